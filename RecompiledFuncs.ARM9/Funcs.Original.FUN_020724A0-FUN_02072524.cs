/*
 * Three emulated Thumb routines that run against a shared RecompContext (registers, flags, stack
 * pointer) and charge their cost to Scheduler.Cycles as they go. FUN_020724A0 calls one function
 * through a pointer table reached from the object in r0, then calls FUN_020713E8 with that same
 * object. FUN_020724B4 runs only when a flag bit is set and a field is still zero; it stores r1
 * into that field and makes a call. It then walks a two-level loop that calls FUN_0202FFB0 once
 * per inner entry, and finishes by calling FUN_020339F4. FUN_02072524 makes three indirect calls
 * through pointers kept at fixed offsets in the object passed in r0. Each routine saves registers
 * with a push and returns with a pop. Labels named resume_XXXX let a pending resume re-enter the
 * routine part-way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Function at 0x020724a0.
            /// </summary>
            public static void FUN_020724A0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020724a0);
                // The caller's return address with the Thumb bit cleared. The final pop compares
                // the popped PC against it to tell a normal return from any other jump.
                var __return_target = ctx.R14 & ~1u;
                // When a resume is pending for one of this routine's call-return addresses,
                // control jumps straight past that call. The entry cycle charge, the push and the
                // steps before it are all skipped. This only works because the saved registers and
                // stack are still in place from the earlier run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020724aa)) goto resume_020724AA;
                    if (Recomp.TakePendingResume(0x020724b0)) goto resume_020724B0;
                }
                // Each block adds its instruction-fetch cost before doing any work. This one
                // covers the five instructions up to the first call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724a0, 5, true);
                Recomp.NoteBlock(ctx, 0x020724a0);
                // Once the accumulated cycles reach the next scheduled event, pending events are
                // serviced before the block's instructions run, so event timing keeps pace with
                // execution.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020724a0);
                // push {r4, r14}
                {
                    // The stack grows downward. r4 goes to the lower address and r14 to the one
                    // above it, and the pop near the end reads them back from the same two slots.
                    var addr = ctx.R13 - 8u;
                    Memory.Write32(addr + 0, ctx.R4);
                    Memory.Write32(addr + 4, ctx.R14);
                    // A two-word sequential store is cheaper than two separate accesses.
                    // SequentialSaving returns the difference, and that amount is subtracted here.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = ctx.R13 - 8u;
                }
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // adds r4, r0, #0
                {
                    // Adding zero copies r0 into r4 so the object pointer survives the call. With
                    // rhs at 0, result never drops below lhs and the sign test never fires, so C
                    // and V always end up false here.
                    var lhs = ctx.R0;
                    var rhs = 0u;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R4 = result;
                }
                // ldr r1, [r1, #24]
                ctx.R1 = Loads.Word(ctx.R1 + 24u);
                // blx r1
                var callTarget = ctx.R1;
                // The return address is 0x020724AA with bit 0 set to mark Thumb state. The resume
                // check after the call uses the same address without that bit.
                ctx.R14 = 0x020724abu;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                ctx.R14 = 0x020724abu;
                // The target is the word at offset 24 of the table that the object's first word
                // points to. r0 still holds the object when the call is made.
                Recomp.LookupFunc(callTarget)(ctx);
                // When the callee leaves Recomp unwinding and TryResumeAt does not accept this
                // return point, the method returns at once and skips the rest of the body.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020724aa)) return;
            resume_020724AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724a0, 3, true);
                // adds r0, r4, #0
                {
                    var lhs = ctx.R4;
                    var rhs = 0u;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // r0 was just restored from r4, so FUN_020713E8 receives the same object as the
                // indirect call. PushActiveCall and PopActiveCall bracket the direct call with its
                // return address.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020713e8, true);
                ctx.R14 = 0x020724b1u;
                Recomp.PushActiveCall(0x020724b0);
                Funcs.FUN_020713E8(ctx); // bl FUN_020713e8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020724b0)) return;
            resume_020724B0:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020724a0, 1, true);
                // pop {r4, pc}
                uint returnAddress;
                {
                    // The pop reads r4 and the return address back from the slots the push wrote,
                    // then releases the 8 bytes.
                    var addr = ctx.R13;
                    ctx.R4 = Memory.Read32(addr + 0);
                    returnAddress = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = ctx.R13 + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    // A popped PC equal to the entry return target is the ordinary return. It
                    // skips the switch and falls through to the Thumb-bit update below.
                    if ((returnAddress & ~1u) != __return_target)
                    {
                        // A PC inside this routine must be a known resume point, and addresses in
                        // the routine's own range are rejected with JumpError. A PC outside the
                        // routine becomes an indirect jump, followed by a tail jump that uses the
                        // current r14 and the entry return target.
                        switch (returnAddress & ~1u)
                        {
                            case 0x020724aa:
                                goto resume_020724AA;
                            case >= 0x020724a2 and <= 0x020724b1:
                                throw Recomp.JumpError("FUN_020724A0", 0x020724b0u, returnAddress);
                        }
                        var target = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, target, __return_target);
                    }
                }
                // Sets CPSR bit 5, the Thumb bit, from bit 0 of the current the return address.
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((returnAddress & 1u) << 5), 255);
            }

            /// <summary>
            /// Function at 0x020724b4.
            /// </summary>
            public static void FUN_020724B4(RecompContext ctx)
            {
                // The steps are the same as in FUN_020724A0: note the entry, capture the return
                // target, and re-enter at a pending resume point if there is one.
                Recomp.NoteEntry(0x020724b4);
                var __return_target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // There are seven resume points in all. Three are call returns (CE, 06, 20)
                    // and four are loop heads and branch targets (D8, F0, 08, 10), which the pop's
                    // switch can also reach.
                    if (Recomp.TakePendingResume(0x020724ce)) goto resume_020724CE;
                    if (Recomp.TakePendingResume(0x020724d8)) goto resume_020724D8;
                    if (Recomp.TakePendingResume(0x020724f0)) goto resume_020724F0;
                    if (Recomp.TakePendingResume(0x02072506)) goto resume_02072506;
                    if (Recomp.TakePendingResume(0x02072508)) goto resume_02072508;
                    if (Recomp.TakePendingResume(0x02072510)) goto resume_02072510;
                    if (Recomp.TakePendingResume(0x02072520)) goto resume_02072520;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724a0, 6, true);
                Recomp.NoteBlock(ctx, 0x020724b4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020724b4);
                // push {r1, r2, r3, r4, r5, r6, r7, r14}
                {
                    // r1, r2 and r3 are saved in the three lowest slots, at sp+0, sp+4 and sp+8.
                    // The body later overwrites those slots with loop bounds and a table entry, so
                    // the final pop reloads r1–r3 with those values, not the caller's, whenever
                    // the body ran.
                    var addr = ctx.R13 - 32u;
                    Memory.Write32(addr + 0, ctx.R1);
                    Memory.Write32(addr + 4, ctx.R2);
                    Memory.Write32(addr + 8, ctx.R3);
                    Memory.Write32(addr + 12, ctx.R4);
                    Memory.Write32(addr + 16, ctx.R5);
                    Memory.Write32(addr + 20, ctx.R6);
                    Memory.Write32(addr + 24, ctx.R7);
                    Memory.Write32(addr + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
                    ctx.R13 = ctx.R13 - 32u;
                }
                // movs r5, r0
                {
                    // r5 keeps the object pointer that was passed in r0 for the rest of the
                    // routine.
                    var lhs = ctx.R0;
                    var rhs = 0u;
                    var result = lhs + rhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R5 = result;
                }
                // ldr r0, [r5, #28]
                ctx.R0 = Loads.Word(ctx.R5 + 28u);
                // lsls r0, r0, #31
                ctx.R0 = ctx.R0 << 31;
                // lsrs r0, r0, #31
                {
                    var result = ctx.R0 >> 31;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    // After the left shift, bit 30 is always zero, so C is always false here.
                    ctx.C = (ctx.R0 & 0x40000000u) != 0;
                    ctx.R0 = result;
                }
                // beq 0x02072520
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02072520, true);
                    goto resume_02072520;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724c0, 3, true);
                // ldr r0, [r5, #36]
                ctx.R0 = Loads.Word(ctx.R5 + 36u);
                // cmp r0, #0
                {
                    var lhs = ctx.R0;
                    var rhs = 0u;
                    var result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // bne 0x02072520
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02072520, true);
                    goto resume_02072520;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724c0, 4, true);
                // ldr r0, [r5, #40]
                ctx.R0 = Loads.Word(ctx.R5 + 40u);
                // str r1, [r5, #36]
                Memory.Write32(ctx.R5 + 36u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f704, true);
                ctx.R14 = 0x020724cfu;
                Recomp.PushActiveCall(0x020724ce);
                Funcs.FUN_0202F704(ctx); // bl FUN_0202f704
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020724ce)) return;
            resume_020724CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724c0, 5, true);
                // ldr r0, [r5, #40]
                ctx.R0 = Loads.Word(ctx.R5 + 40u);
                // movs r4, #0
                ctx.R4 = 0u;
                // ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                // str r0, [r13, #8]
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072510, true);
                // Control enters the outer loop at its test, so a count of 0 runs no iterations
                // but still reaches the final call.
                goto resume_02072510;
            // This is the top of the outer loop body, entered for each r4 below the count.
            resume_020724D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724c0, 4, true) + CPUTiming.FetchCycles(0x020724e0, 8, true);
                Recomp.NoteBlock(ctx, 0x020724d8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020724d8);
                // ldr r1, [r5, #52]
                ctx.R1 = Loads.Word(ctx.R5 + 52u);
                // lsls r0, r4, #2
                ctx.R0 = ctx.R4 << 2;
                // ldr r0, [r1, r0]
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                // movs r7, r4
                ctx.R7 = ctx.R4;
                // str r0, [r13, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + 4u);
                // movs r6, #1
                ctx.R6 = 1u;
                // str r0, [r13]
                Memory.Write32(ctx.R13, ctx.R0);
                // movs r0, #105
                ctx.R0 = 105u;
                // lsls r0, r0, #2
                ctx.R0 = ctx.R0 << 2;
                // muls r7, r0, r7
                ctx.R7 = ctx.R0 * ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072508, true);
                // The inner loop starts with r6 = 1 and enters at its test. An entry whose bound
                // is 0 or 1 makes no calls.
                goto resume_02072508;
            // This is the inner loop body, run for each r6 from 1 up to the bound minus 1.
            resume_020724F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020724e0, 8, true) + CPUTiming.FetchCycles(0x02072500, 3, true);
                Recomp.NoteBlock(ctx, 0x020724f0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020724f0);
                // ldr r0, [r13, #4]
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                // ldr r1, [r0, #8]
                ctx.R1 = Loads.Word(ctx.R0 + 8u);
                // movs r0, #80
                ctx.R0 = 80u;
                // muls r0, r6, r0
                ctx.R0 = ctx.R6 * ctx.R0;
                // adds r0, r1, r0
                ctx.R0 = ctx.R1 + ctx.R0;
                // ldr r1, [r5, #40]
                ctx.R1 = Loads.Word(ctx.R5 + 40u);
                // ldr r0, [r0, #8]
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                // adds r1, r1, #4
                ctx.R1 = ctx.R1 + 4u;
                // adds r1, r1, r7
                {
                    var lhs = ctx.R1;
                    var rhs = ctx.R7;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    // The second argument r1 is the word at offset 40, plus 4, plus r7. For outer
                    // index 1 that is the offset-40 word + 424.
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ffb0, true);
                ctx.R14 = 0x02072507u;
                Recomp.PushActiveCall(0x02072506);
                Funcs.FUN_0202FFB0(ctx); // bl FUN_0202ffb0
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072506)) return;
            resume_02072506:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072500, 1, true);
                // adds r6, r6, #1
                ctx.R6 = ctx.R6 + 1u;
            resume_02072508:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072500, 3, true);
                // ldr r0, [r13]
                ctx.R0 = Loads.Word(ctx.R13);
                // cmp r6, r0
                ctx.C = ctx.R6 >= ctx.R0;
                // blo 0x020724f0
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020724f0, true);
                    goto resume_020724F0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072500, 1, true);
                // adds r4, r4, #1
                ctx.R4 = ctx.R4 + 1u;
            resume_02072510:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072500, 3, true);
                // ldr r0, [r13, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                // cmp r4, r0
                ctx.C = ctx.R4 >= ctx.R0;
                // blo 0x020724d8
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020724d8, true);
                    goto resume_020724D8;
                }
                // After both loops finish, the code sets up the final call: r0 is the word at
                // offset 24 plus 32, and r1 is 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072500, 5, true);
                // ldr r0, [r5, #24]
                ctx.R0 = Loads.Word(ctx.R5 + 24u);
                // movs r1, #1
                ctx.R1 = 1u;
                // adds r0, #32
                {
                    var lhs = ctx.R0;
                    var rhs = 32u;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339f4, true);
                ctx.R14 = 0x02072521u;
                Recomp.PushActiveCall(0x02072520);
                Funcs.FUN_020339F4(ctx); // bl FUN_020339f4
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072520)) return;
            // All early exits and the normal path meet here, so FUN_020339F4 runs only on the path
            // that passed both entry checks.
            resume_02072520:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02072520, 1, true);
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                uint returnAddress;
                {
                    // The eight saved words are read back in push order, and the last one is the
                    // return address.
                    var addr = ctx.R13;
                    ctx.R1 = Memory.Read32(addr + 0);
                    ctx.R2 = Memory.Read32(addr + 4);
                    ctx.R3 = Memory.Read32(addr + 8);
                    ctx.R4 = Memory.Read32(addr + 12);
                    ctx.R5 = Memory.Read32(addr + 16);
                    ctx.R6 = Memory.Read32(addr + 20);
                    ctx.R7 = Memory.Read32(addr + 24);
                    returnAddress = Memory.Read32(addr + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
                    ctx.R13 = ctx.R13 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & ~1u) != __return_target)
                    {
                        // The loop heads and the final-call return point are valid targets. Any
                        // other address in this routine's range throws JumpError, naming this
                        // routine.
                        switch (returnAddress & ~1u)
                        {
                            case 0x020724d8:
                                goto resume_020724D8;
                            case 0x020724f0:
                                goto resume_020724F0;
                            case 0x02072508:
                                goto resume_02072508;
                            case 0x02072510:
                                goto resume_02072510;
                            case 0x02072520:
                                goto resume_02072520;
                            case >= 0x020724b6 and <= 0x02072521:
                                throw Recomp.JumpError("FUN_020724B4", 0x02072520u, returnAddress);
                        }
                        var target = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, target, __return_target);
                    }
                }
                // As in the other two routines, bit 0 of the return address decides the Thumb bit
                // written to CPSR.
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((returnAddress & 1u) << 5), 255);
            }

            /// <summary>
            /// Function at 0x02072524.
            /// </summary>
            public static void FUN_02072524(RecompContext ctx)
            {
                // The entry steps match the other two routines, with three resume points, one
                // after each indirect call.
                Recomp.NoteEntry(0x02072524);
                var __return_target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02072534)) goto resume_02072534;
                    if (Recomp.TakePendingResume(0x02072540)) goto resume_02072540;
                    if (Recomp.TakePendingResume(0x0207254a)) goto resume_0207254A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072520, 8, true);
                Recomp.NoteBlock(ctx, 0x02072524);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072524);
                // push {r3, r4, r5, r14}
                {
                    // r3 is pushed along with r4, r5 and r14, and restored on return.
                    var addr = ctx.R13 - 16u;
                    Memory.Write32(addr + 0, ctx.R3);
                    Memory.Write32(addr + 4, ctx.R4);
                    Memory.Write32(addr + 8, ctx.R5);
                    Memory.Write32(addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                    ctx.R13 = ctx.R13 - 16u;
                }
                // movs r4, #6
                ctx.R4 = 6u;
                // movs r5, r0
                ctx.R5 = ctx.R0;
                // lsls r4, r4, #8
                ctx.R4 = ctx.R4 << 8;
                // adds r0, r5, r4
                {
                    var lhs = ctx.R5;
                    var rhs = ctx.R4;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // ldr r1, [r1]
                ctx.R1 = Loads.Word(ctx.R1);
                // blx r1
                var firstTarget = ctx.R1;
                ctx.R14 = 0x02072535u;
                Scheduler.Cycles += CPUTiming.JumpCycles(firstTarget, (firstTarget & 1u) != 0u);
                ctx.R14 = 0x02072535u;
                // The call goes through LookupFunc on the loaded address. r14 holds 0x02072535,
                // the Thumb-marked return point that matches resume_02072534.
                Recomp.LookupFunc(firstTarget)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072534)) return;
            resume_02072534:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072520, 6, true);
                // adds r0, r4, #0
                ctx.R0 = ctx.R4;
                // adds r0, #80
                ctx.R0 = ctx.R0 + 80u;
                // adds r0, r5, r0
                {
                    var lhs = ctx.R5;
                    var rhs = ctx.R0;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // ldr r1, [r1]
                ctx.R1 = Loads.Word(ctx.R1);
                // blx r1
                var secondTarget = ctx.R1;
                ctx.R14 = 0x02072541u;
                Scheduler.Cycles += CPUTiming.JumpCycles(secondTarget, (secondTarget & 1u) != 0u);
                ctx.R14 = 0x02072541u;
                // The second call uses the same pattern: its target is the first word of the
                // object whose pointer sits at object + 0x650, and r0 is that field's address.
                Recomp.LookupFunc(secondTarget)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072540)) return;
            resume_02072540:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072540, 5, true);
                // adds r4, #160
                ctx.R4 = ctx.R4 + 160u;
                // adds r0, r5, r4
                {
                    var lhs = ctx.R5;
                    var rhs = ctx.R4;
                    var result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // ldr r1, [r1]
                ctx.R1 = Loads.Word(ctx.R1);
                // blx r1
                var thirdTarget = ctx.R1;
                ctx.R14 = 0x0207254bu;
                Scheduler.Cycles += CPUTiming.JumpCycles(thirdTarget, (thirdTarget & 1u) != 0u);
                ctx.R14 = 0x0207254bu;
                // The third call uses the same pattern at object + 0x6A0. After this call returns,
                // the routine only pops and returns.
                Recomp.LookupFunc(thirdTarget)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207254a)) return;
            resume_0207254A:
                Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02072540, 1, true);
                // pop {r3, r4, r5, pc}
                uint returnAddress;
                {
                    // The pop restores r3, r4 and r5 from the push slots, so the working offsets
                    // in r4 and r5 do not leak to the caller.
                    var addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr + 0);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    returnAddress = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = ctx.R13 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & ~1u) != __return_target)
                    {
                        switch (returnAddress & ~1u)
                        {
                            // The three call-return points are valid targets, and anything else in
                            // the routine's range throws JumpError.
                            case 0x02072534:
                                goto resume_02072534;
                            case 0x02072540:
                                goto resume_02072540;
                            case 0x0207254a:
                                goto resume_0207254A;
                            case >= 0x02072526 and <= 0x0207254b:
                                throw Recomp.JumpError("FUN_02072524", 0x0207254au, returnAddress);
                        }
                        var target = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, target, __return_target);
                    }
                }
                // The CPSR Thumb bit is taken from bit 0 of the popped return address, as in the
                // other two routines.
                ctx.WriteCPSR((ctx.CPSR & (~(uint)0x20)) | ((returnAddress & 1u) << 5), 255);
            }
        }
    }
}
