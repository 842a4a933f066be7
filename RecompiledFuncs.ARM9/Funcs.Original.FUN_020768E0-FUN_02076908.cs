/*
 * Runs three Thumb routines on a RecompContext, which holds the guest registers and flags; guest
 * memory goes through Memory and Loads, and time is counted in Scheduler.Cycles. FUN_020768E0
 * makes two calls through the word table that the object in R0 points to, using the entries at
 * 0x10 and 0x14. FUN_020768FC returns the address of a 4-byte slot in a fixed table. FUN_02076908
 * adds up fields of one 598-byte record into a score and may call FUN_02079684 when the score
 * reaches 1000. At each call site in the two functions that make calls, Recomp can unwind and
 * later re-enter through a label keyed by the guest return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x020768E0 (34040032)
            public static void FUN_020768E0(RecompContext ctx)
            {
                // Each entry is logged first, so it is recorded even when the call is a resume
                // rather than a fresh start.
                Recomp.NoteEntry(34040032u);
                // The caller's return address with the Thumb bit cleared is kept. The epilogue
                // compares the popped PC against it to tell a normal return from a jump.
                uint ret = ctx.R14 & ~1u;
                // A resume after unwinding skips the prologue entirely. It jumps straight to the
                // point after the call that was interrupted, and the guest stack and registers are
                // expected to hold that frame already.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34040046u))
                        goto After_bl_0;
                    if (Recomp.TakePendingResume(34040058u))
                        goto After_bl_1;
                }

                // The whole first block of 7 halfword instructions is charged before any of it
                // runs. Pending scheduler events are then serviced if the count has reached
                // NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34040032u, 7, true);

                Recomp.NoteBlock(ctx, 34040032u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34040032u);

                // Push {r3-r5, lr}
                uint sp = ctx.R13;
                // Emulates push {r3-r5, lr}: four words are stored at ascending addresses below
                // SP, with the lowest register lowest. SP is moved only after all four writes.
                uint a = sp - 16u;
                Memory.Write32(a + 0u, ctx.R3); // 0x020768E0 push: {r3-r5, lr}
                Memory.Write32(a + 4u, ctx.R4);
                Memory.Write32(a + 8u, ctx.R5);
                Memory.Write32(a + 12u, ctx.R14);
                // Sequential accesses cost less than separate ones, so the saving for a 4-word
                // burst is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 4, true);
                ctx.R13 = sp - 16u;
                // R3 gets the first word of the object at R0 (a table pointer), then the word at
                // table+0x10, which becomes the call target.
                ctx.R3 = Loads.Word(ctx.R0 + 0u);	// ldr r3, [r0]
                ctx.R5 = ctx.R0;	// mov r5, r0
                ctx.R3 = Loads.Word(ctx.R3 + 16u);	// ldr r3, [r3, #0x10]
                ctx.R2 = 0u;	// mov r2, #0
                // adds r4, r1, #0 copies the incoming R1 into R4 and sets N, Z, C and V. Adding
                // zero never carries, so C and V come out clear.
                uint a2 = ctx.R1;
                uint b = 0u;
                uint r = a2 + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a2;
                ctx.V = (int)((a2 ^ r) & (b ^ r)) < 0;
                ctx.R4 = r;	// adds r4, r1, r2
                // blx sets LR to the return address 0x020768EE with bit 0 set, which keeps Thumb
                // state. The callee is looked up by its guest address at run time, because the
                // target is read from memory.
                uint target = ctx.R3;	// blx r3
                ctx.R14 = 34040047u;	// blx r3
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) == 1u);
                ctx.R14 = 34040047u;	// blx r3
                Recomp.LookupFunc(target)(ctx);
                    // If the callee started an unwind, this frame either claims the resume point
                    // at the call's return address and continues below, or returns at once and
                    // lets the unwind carry on to its callers.
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34040046u))
                            return;
                    }
                    // This is the resume point for the first call. The code after it depends only
                    // on R4, R5 and memory, not on what the callee left in R0 to R3.
                    After_bl_0: ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(34040032u, 6, true);
                // R5 kept the object pointer across the call and R4 kept the original R1. The
                // second call gets the same object and first argument, and again R2 = 0.
                ctx.R0 = ctx.R5;	// mov r0, r5
                ctx.R3 = Loads.Word(ctx.R0 + 0u);	// ldr r3, [r0]
                uint a3 = ctx.R4;
                uint b2 = 0u;
                uint r2 = a3 + b2;
                ctx.C = r2 < a3;
                ctx.V = (int)((a3 ^ r2) & (b2 ^ r2)) < 0;
                ctx.R1 = r2;	// adds r1, r4, r2
                // The second target is the table entry at offset 0x14. The table is fetched again
                // from the object, because the first call may have replaced it.
                ctx.R3 = Loads.Word(ctx.R3 + 20u);	// ldr r3, [r3, #0x14]
                uint b3 = 0u;
                uint r3 = b3;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0u;
                ctx.R2 = r3;	// movs r2, #0
                uint target2 = ctx.R3;	// blx r3
                ctx.R14 = 34040059u;	// blx r3
                Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1u) == 1u);
                ctx.R14 = 34040059u;	// blx r3
                Recomp.LookupFunc(target2)(ctx);
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34040058u))
                            return;
                    }
                    After_bl_1: ;
                    // Pop {r3-r5, lr}
                    uint target3;
                    // This is the epilogue, pop {r3-r5, pc}. It loops because a popped PC equal to
                    // the address of this pop (0x020768FA) re-enters the pop itself.
                    do
                    {
                        // The extra 1 is the internal cycle of a load-multiple, added on top of
                        // the instruction fetch.
                        Scheduler.Cycles += (1 + CPUTiming.FetchCycles(34040032u, 1, true));
                        var sp2 = ctx.R13;
                        var b4 = sp2;
                        ctx.R3 = Memory.Read32(b4 + 0u);	// pop {r3-r5, pc}
                        ctx.R4 = Memory.Read32(b4 + 4u);	// pop {r3-r5, pc}
                        ctx.R5 = Memory.Read32(b4 + 8u);	// pop {r3-r5, pc}
                        target3 = Memory.Read32(b4 + 12u);	// pop {r3-r5, pc}
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(b4, 4, false);
                        ctx.R13 = sp2 + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1u) == 1u);
                        // Bit 0 of the popped PC selects the Thumb state and is ignored when the
                        // address is compared.
                        var tClean = target3 & ~1u;
                        // The normal case: the value saved by push matches the caller's LR, so the
                        // function simply returns.
                        if (tClean == ret)
                            goto Return_1;
                        if (tClean == 34040046u)
                            goto After_bl_0;
                        // A popped PC can point back inside this function, for example on a
                        // resumed stack. 0x020768EE resumes after the first call, and 0x020768FA
                        // repeats the pop.
                        if (tClean == 34040058u)
                            continue;
                        // Any other address inside this function's body cannot be reached at an
                        // instruction boundary that the code supports, so it raises a jump error.
                        if ((tClean >= 34040034u && tClean <= 34040058u))
                            throw Recomp.JumpError("FUN_020768E0", 34040058u, target3);
                        // A target outside the function is run as an indirect jump. TailJump then
                        // handles the return back toward ret with the LR that was saved before the
                        // jump.
                        var saveR14 = ctx.R14;
                        Recomp.IndirectJump(ctx, target3);
                        Recomp.TailJump(ctx, saveR14, ret);
                        break;
                    } while (true);
                // The T bit (bit 5) of CPSR is set from bit 0 of the popped PC. This is the state
                // switch that pop {pc} performs.
                Return_1:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target3 & 1u) << 5), 255);
            }

            // 0x020768FC (34040060)
            public static void FUN_020768FC(RecompContext ctx)
            {
                // The function is a leaf with no calls and no stack frame, so it has no resume
                // table and no epilogue loop.
                Recomp.NoteEntry(34040060u);
                uint ret = ctx.R14 & ~1u;
                // The four instructions sit in two fetch lines (0x020768E0 and 0x02076900), so
                // each line is charged for two of them.
                Scheduler.Cycles += CPUTiming.FetchCycles(34040032u, 2, true) + CPUTiming.FetchCycles(34040064u, 2, true);

                Recomp.NoteBlock(ctx, 34040060u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34040060u);

                // The cycles for the literal-pool word load are added before R2 gets that
                // constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34040068u);
                ctx.R2 = 35257464u;	// ldr r2, =0x219FC78
                // The result is base + R1*4. For example, R1 = 3 gives 0x219FC78 + 12 = 0x219FC84.
                // Shifting left by 2 drops the top two bits of R1, so very large indices wrap.
                ctx.R0 = ctx.R1 << 2;	// lsls r0, r1, #2
                uint a = ctx.R2;
                uint b = ctx.R0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;	// adds r0, r2, r0
                uint target = ctx.R14;	// bx LR
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) == 1u);
                // bx lr either returns normally or, for a foreign LR, goes through the
                // indirect-jump path below.
                if ((target & ~1u) == ret) goto Return_2;
                // The range check covers this function's own instruction addresses, 0x020768FE up
                // to the end of its literal word.
                if (( (target & ~1u) >= 34040062u && (target & ~1u) < 34040072u))
                    throw Recomp.JumpError("FUN_020768FC", 34040066u, target);
                // R2 still holds the table base when the function returns, and R0 holds the slot
                // address.
                var saveR14 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, saveR14, ret);
                Return_2:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02076908 (34040072)
            public static void FUN_02076908(RecompContext ctx)
            {
                // All thirteen labels below can be re-entry points, either after a call or at the
                // heads of loop blocks. A pending resume picks the one that matches its saved
                // address.
                Recomp.NoteEntry(34040072u);
                uint ret = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34040106u))
                        goto After_bl_0;
                    if (Recomp.TakePendingResume(34040110u))
                        goto After_bl_1;
                    if (Recomp.TakePendingResume(34040124u))
                        goto After_bl_2;
                    if (Recomp.TakePendingResume(34040134u))
                        goto After_bl_3;
                    if (Recomp.TakePendingResume(34040142u))
                        goto After_bl_4;
                    if (Recomp.TakePendingResume(34040158u))
                        goto After_bl_5;
                    if (Recomp.TakePendingResume(34040166u))
                        goto After_bl_6;
                    if (Recomp.TakePendingResume(34040172u))
                        goto After_bl_7;
                    if (Recomp.TakePendingResume(34040174u))
                        goto After_ldr_8;
                    if (Recomp.TakePendingResume(34040192u))
                        goto After_bl_9;
                    if (Recomp.TakePendingResume(34040204u))
                        goto After_ramRead_10;
                    if (Recomp.TakePendingResume(34040220u))
                        goto After_adds_11;
                    if (Recomp.TakePendingResume(34040252u))
                        goto After_bl_12;
                }

                // The prologue block spans two fetch lines, 12 instructions in the first and 2 in
                // the second, and it is charged all at once.
                Scheduler.Cycles += CPUTiming.FetchCycles(34040064u, 12, true) + CPUTiming.FetchCycles(34040096u, 2, true);

                Recomp.NoteBlock(ctx, 34040072u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34040072u);

                // Push {r3-r7, lr}
                uint sp = ctx.R13;
                // Emulates push {r3-r7, lr}: six words below SP. The sub that follows reserves
                // another 40 bytes of locals, so the frame is 64 bytes.
                uint a = sp - 24u;
                Memory.Write32(a + 0u, ctx.R3); // 0x02076908 push: {r3-r7, lr}
                Memory.Write32(a + 4u, ctx.R4);
                Memory.Write32(a + 8u, ctx.R5);
                Memory.Write32(a + 12u, ctx.R6);
                Memory.Write32(a + 16u, ctx.R7);
                Memory.Write32(a + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 6, true);
                ctx.R13 = sp - 24u;
                ctx.R13 = ctx.R13 - 40u;	// sub sp, #0x28
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34040260u);
                ctx.R1 = 598u;	// ldr r1, =0x256
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34040264u);
                // The record address is 0x21A1B8C + R0*598. For R0 = 2 that is 0x21A1B8C + 1196 =
                // 0x21A2038. The product wraps modulo 2^32.
                ctx.R2 = 35265420u;	// ldr r2, =0x21A1B8C
                uint a2 = ctx.R0;
                var b = ctx.R1;
                uint r = a2 * b;
                ctx.R1 = r;	// muls r1, r0
                ctx.R0 = ctx.R2 + ctx.R1;	// adds r0, r2, r1
                // The halfword at record+0x14 decides whether the first call is made. R1 still
                // holds this value when FUN_0203C8C0 is called.
                ctx.R1 = Loads.Halfword(ctx.R0 + 20u);	// ldrh r1, [r0, #0x14]
                ctx.R7 = 0u;	// movs r7, #0
                // The record pointer is kept at [sp]. Every later block reloads it from there
                // instead of keeping it in a register.
                Memory.Write32(ctx.R13 + 0u, ctx.R0);	// str r0, [sp]
                Memory.Write32(ctx.R13 + 36u, ctx.R7);	// str r7, [sp, #0x24]
                // There are three accumulators: R7 collects words from the first call, R4 collects
                // bytes and the inner-loop values, and R5 collects a byte per active entry.
                ctx.R4 = 0u;	// movs r4, #0
                ctx.R5 = 0u;	// movs r5, #0
                // Comparing with 0 sets Z exactly when the halfword is zero. A zero field skips
                // the call and its addition and goes straight to the next check.
                uint a3 = ctx.R1;
                var b2 = 0u;
                var r2 = a3 - b2;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0u;
                ctx.C = a3 >= b2;
                ctx.V = (int)((a3 ^ b2) & (a3 ^ r2)) < 0;
                // beq $207692E
                if (ctx.Z)
                {
                    // A branch that is taken is charged the jump cost to its target address. A
                    // branch that is not taken is charged the fetch cost of the instructions that
                    // fall through.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040110u, true);
                    goto After_bl_1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040096u, 3, true);
                // sp+24 is the buffer handed to FUN_0203C8C0. The word at sp+28, inside that area,
                // is read back after the call.
                ctx.R0 = ctx.R13 + 24u;	// add r0, sp, #0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 34040107u;	// bl $203C8C0
                // Named calls are tracked on the active-call stack under their return address. An
                // unwind can then find this frame and resume it at After_bl_0.
                Recomp.PushActiveCall(34040106u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34040106u))
                        return;
                }
                After_bl_0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040096u, 2, true);
                // The word at sp+28 is added to R7. This is the only place R7 grows, so R7 stays 0
                // when the halfword at record+0x14 is zero.
                ctx.R0 = Loads.Word(ctx.R13 + 28u);	// ldr r0, [sp, #0x1C]
                ctx.R7 = ctx.R7 + ctx.R0;	// add r7, r0
                After_bl_1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040096u, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0u);	// ldr r0, [sp]
                // The second check uses the halfword at record+0x3C. When it is nonzero,
                // FUN_0203C8C0 and then FUN_02075F14 run, and one result byte is added to R4.
                ctx.R1 = Loads.Halfword(ctx.R0 + 60u);	// ldrh r1, [r0, #0x3c]
                uint a4 = ctx.R1;
                var b3 = 0u;
                var r3 = a4 - b3;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0u;
                ctx.C = a4 >= b3;
                ctx.V = (int)((a4 ^ b3) & (a4 ^ r3)) < 0;
                // beq $207694E
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040142u, true);
                    goto After_bl_4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040096u, 3, true);
                ctx.R0 = ctx.R13 + 24u;	// add r0, sp, #0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 34040125u;	// bl $203C8C0
                Recomp.PushActiveCall(34040124u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34040124u))
                        return;
                }
                After_bl_2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040096u, 2, true) + CPUTiming.FetchCycles(34040128u, 3, true);
                // R0 = sp+14 is computed as sp+12 plus 2, with flags. R1 = sp+24 passes the buffer
                // filled by the previous call.
                ctx.R0 = ctx.R13 + 12u;	// add r0, sp, #0xc
                uint a5 = ctx.R0;
                var b4 = 2u;
                uint r4 = a5 + b4;
                ctx.N = (int)r4 < 0;
                ctx.Z = r4 == 0u;
                ctx.C = r4 < a5;
                ctx.V = (int)((a5 ^ r4) & (b4 ^ r4)) < 0;
                ctx.R0 = r4;	// adds r0, #2
                ctx.R1 = ctx.R13 + 24u;	// add r1, sp, #0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(34037524u, true);
                ctx.R14 = 34040135u;	// bl $2075F14
                Recomp.PushActiveCall(34040134u);
                Funcs.FUN_02075F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34040134u))
                        return;
                }
                After_bl_3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040128u, 4, true);
                // The same sp+14 pointer is rebuilt, because R0 was overwritten by the call. The
                // byte at sp+14+9 = sp+23 is then zero-extended and added to R4.
                ctx.R0 = ctx.R13 + 12u;	// add r0, sp, #0xc
                ctx.R0 = ctx.R0 + 2u;	// adds r0, #2
                ctx.R0 = Memory.Read8(ctx.R0 + 9u);	// ldrb r0, [r0, #9]
                ctx.R4 = ctx.R4 + ctx.R0;	// add r4, r0
                After_bl_4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040128u, 5, true);
                // The third check uses the halfword at record+0x50 and follows the same pattern.
                // Its output area is sp+4, so the byte at sp+13 is added.
                ctx.R0 = Loads.Word(ctx.R13 + 0u);	// ldr r0, [sp]
                ctx.R0 = ctx.R0 + 80u;	// adds r0, #0x50
                ctx.R1 = Loads.Halfword(ctx.R0 + 0u);	// ldrh r1, [r0]
                uint a6 = ctx.R1;
                var b5 = 0u;
                var r5 = a6 - b5;
                ctx.N = (int)r5 < 0;
                ctx.Z = r5 == 0u;
                ctx.C = a6 >= b5;
                ctx.V = (int)((a6 ^ b5) & (a6 ^ r5)) < 0;
                // beq $207696C
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040172u, true);
                    goto After_bl_7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040128u, 3, true);
                ctx.R0 = ctx.R13 + 24u;	// add r0, sp, #0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 34040159u;	// bl $203C8C0
                Recomp.PushActiveCall(34040158u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34040158u))
                        return;
                }
                After_bl_5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040128u, 1, true) + CPUTiming.FetchCycles(34040160u, 3, true);
                ctx.R0 = ctx.R13 + 4u;	// add r0, sp, #4
                ctx.R1 = ctx.R13 + 24u;	// add r1, sp, #0x18
                Scheduler.Cycles += CPUTiming.JumpCycles(34037524u, true);
                ctx.R14 = 34040167u;	// bl $2075F14
                Recomp.PushActiveCall(34040166u);
                Funcs.FUN_02075F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34040166u))
                        return;
                }
                After_bl_6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040160u, 3, true);
                ctx.R0 = ctx.R13 + 4u;	// add r0, sp, #4
                ctx.R0 = Memory.Read8(ctx.R0 + 9u);	// ldrb r0, [r0, #9]
                ctx.R4 = ctx.R4 + ctx.R0;	// add r4, r0
                After_bl_7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040160u, 1, true);
                // R2 is the outer loop index over 8 entries, 0 to 7. Each pass starts a fresh
                // block at After_ldr_8.
                ctx.R2 = 0u;	// movs r2, #0
                After_ldr_8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040160u, 8, true);
                // The loop head is a block boundary, so every pass logs the block and services due
                // events. Long loops still let the scheduler run.
                Recomp.NoteBlock(ctx, 34040174u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34040174u);
                // Entry address = record + R2*20. For R2 = 3 that is record+60, so the halfword
                // tested is at record+80.
                ctx.R0 = 20u;	// movs r0, #0x14
                ctx.R1 = ctx.R2;	// mov r1, r2
                uint a7 = ctx.R0;
                var b6 = ctx.R1;
                uint r6 = a7 * b6;
                ctx.R1 = r6;	// muls r1, r0
                ctx.R0 = Loads.Word(ctx.R13 + 0u);	// ldr r0, [sp]
                ctx.R6 = ctx.R0 + ctx.R1;	// adds r6, r0, r1
                // A zero halfword at entry+0x14 marks the entry as empty. Its three bytes and its
                // trailing byte are then skipped.
                ctx.R0 = Loads.Halfword(ctx.R6 + 20u);	// ldrh r0, [r6, #0x14]
                uint a8 = ctx.R0;
                ctx.Z = a8 == 0u;
                // beq $207699C
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040220u, true);
                    goto After_adds_11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040160u, 1, true);
                ctx.R3 = 0u;	// movs r3, #0
                // The inner loop over R3 = 0..2 reads the signed bytes at entry+0x16, +0x17 and
                // +0x18.
                After_bl_9: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040192u, 5, true);
                Recomp.NoteBlock(ctx, 34040192u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34040192u);
                ctx.R1 = ctx.R6 + ctx.R3;	// adds r1, r6, r3
                ctx.R0 = 22u;	// movs r0, #0x16
                // The byte is sign-extended to 32 bits, and the bge below branches on the sign
                // alone, since V is always clear when comparing with 0.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);	// ldrsb r0, [r1, r0]
                uint a9 = ctx.R0;
                var b8 = 0u;
                var r8 = a9 - b8;
                ctx.N = (int)r8 < 0;
                ctx.V = (int)((a9 ^ b8) & (a9 ^ r8)) < 0;
                // bge $207698C
                if (ctx.N == ctx.V)
                {
                    // The taken bge skips the negate, so a non-negative byte is kept as it is.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040204u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34040192u, 1, true);
                    // A negative byte is negated, so the value added is its magnitude. For
                    // example, -5 becomes 5.
                    ctx.R0 = 0u - ctx.R0;	// negs r0, r0
                }
                After_ramRead_10: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040192u, 6, true);
                // The shift pair sign-extends the low 8 bits again. Values from 0 to 127 are
                // unchanged, but -128 negates to 128 and comes back as -128.
                ctx.R0 = ctx.R0 << 24;	// lsls r0, r0, #0x18
                ctx.R0 = (uint)((int)ctx.R0 >> 24);	// asrs r0, r0, #0x18
                // R3 counts up to 3 with a signed compare. When R3 is 3 the loop ends, so exactly
                // three bytes per active entry go into R4.
                ctx.R3 = ctx.R3 + 1u;	// adds r3, #1
                ctx.R4 = ctx.R4 + ctx.R0;	// add r4, r0
                uint a10 = ctx.R3;
                var b9 = 3u;
                var r9 = a10 - b9;
                ctx.N = (int)r9 < 0;
                ctx.V = (int)((a10 ^ b9) & (a10 ^ r9)) < 0;
                // blt $2076980
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040192u, true);
                    goto After_bl_9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040192u, 2, true);
                // After the three bytes, the unsigned byte at entry+0x19 is added to R5.
                ctx.R0 = Memory.Read8(ctx.R6 + 25u);	// ldrb r0, [r6, #0x19]
                ctx.R5 = ctx.R5 + ctx.R0;	// add r5, r0
                After_adds_11: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34040192u, 2, true) + CPUTiming.FetchCycles(34040224u, 1, true);
                // This is also where empty entries land. R2 is incremented and the loop goes back
                // to After_ldr_8 while R2 < 8.
                ctx.R2 = ctx.R2 + 1u;	// adds r2, r2, #1
                uint a11 = ctx.R2;
                var b10 = 8u;
                var r10 = a11 - b10;
                ctx.N = (int)r10 < 0;
                ctx.V = (int)((a11 ^ b10) & (a11 ^ r10)) < 0;
                // blt $207696E
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040174u, true);
                    goto After_ldr_8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34040224u, 10, true);
                ctx.R0 = 10u;	// movs r0, #0xa
                uint a12 = ctx.R4;
                var b11 = ctx.R0;
                uint r11 = a12 * b11;
                ctx.R0 = r11;	// muls r0, r4
                // Score = R7 + 10*R4 + 100*R5. For example, R7 = 5, R4 = 12 and R5 = 3 give 5 +
                // 120 + 300 = 425.
                ctx.R1 = ctx.R7 + ctx.R0;	// adds r1, r7, r0
                ctx.R0 = 100u;	// movs r0, #0x64
                uint a13 = ctx.R5;
                var b12 = ctx.R0;
                uint r12 = a13 * b12;
                ctx.R0 = r12;	// muls r0, r5
                ctx.R4 = ctx.R1 + ctx.R0;	// adds r4, r1, r0
                // 250 << 2 builds the constant 1000. Thumb movs can only load 8-bit immediates, so
                // the value is built with a shift.
                ctx.R0 = 250u;	// mov r0, #0xfa
                ctx.R0 = ctx.R0 << 2;	// lsls r0, r0, #2
                // The compare is signed, so a score that has wrapped negative also counts as below
                // 1000 and skips the call.
                uint a14 = ctx.R4;
                var b13 = ctx.R0;
                var r13 = a14 - b13;
                ctx.N = (int)r13 < 0;
                ctx.C = a14 >= b13;
                ctx.V = (int)((a14 ^ b13) & (a14 ^ r13)) < 0;
                // blt $20769BC
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34040252u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34040224u, 3, true);
                    // When the score is 1000 or more, FUN_02079684 is called with R0 = 37. The
                    // score in R4 is then still used as the return value.
                    uint r14 = 37u;
                    ctx.N = (int)r14 < 0;
                    ctx.Z = r14 == 0u;
                    ctx.R0 = r14;	// movs r0, #0x25
                    Scheduler.Cycles += CPUTiming.JumpCycles(34051716u, true);
                    ctx.R14 = 34040253u;	// bl $2079684
                    Recomp.PushActiveCall(34040252u);
                    Funcs.FUN_02079684(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(34040252u))
                            return;
                    }
                }
                // This is the epilogue: R0 = R4, the 40 bytes of locals are released, and pop
                // {r3-r7, pc} runs. It is also the resume point after the FUN_02079684 call.
                After_bl_12: ;
                    uint target;
                    do
                    {
                        // The cost covers the last fetches and the extra load-multiple cycle. It
                        // is charged again each time a popped PC loops back to this point.
                        Scheduler.Cycles += (1 + CPUTiming.FetchCycles(34040224u, 2, true) + CPUTiming.FetchCycles(34040256u, 1, true));
                        uint a15 = ctx.R4;
                        var b15 = 0u;
                        uint r15 = a15 + b15;
                        ctx.N = (int)r15 < 0;
                        ctx.Z = r15 == 0u;
                        ctx.C = r15 < a15;
                        ctx.V = (int)((a15 ^ r15) & (b15 ^ r15)) < 0;
                        ctx.R0 = r15;	// adds r0, r4, #0
                        // SP is raised past the locals before the pop. The six saved words are
                        // then read from the address where the prologue pushed them.
                        ctx.R13 = ctx.R13 + 40u;	// add sp, #0x28
                        // Pop {r3-r7, pc}
                        var sp2 = ctx.R13;
                        var b14 = sp2;
                        ctx.R3 = Memory.Read32(b14 + 0u);	// pop {r3-r7, pc}
                        ctx.R4 = Memory.Read32(b14 + 4u);	// pop {r3-r7, pc}
                        ctx.R5 = Memory.Read32(b14 + 8u);	// pop {r3-r7, pc}
                        ctx.R6 = Memory.Read32(b14 + 12u);	// pop {r3-r7, pc}
                        ctx.R7 = Memory.Read32(b14 + 16u);	// pop {r3-r7, pc}
                        target = Memory.Read32(b14 + 20u);	// pop {r3-r7, pc}
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(b14, 6, false);
                        ctx.R13 = sp2 + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) == 1u);
                        // The popped PC is compared without its Thumb bit: first with the caller's
                        // LR, then with the loop and block heads inside this function.
                        var tClean = target & ~1u;
                        if (tClean == ret) goto Return_23;
                        if (tClean == 34040110u) { goto After_bl_1; }
                        if (tClean == 34040142u) { goto After_bl_4; }
                        if (tClean == 34040172u) { goto After_bl_7; }
                        if (tClean == 34040174u) { goto After_ldr_8; }
                        if (tClean == 34040192u) { goto After_bl_9; }
                        if (tClean == 34040204u) { goto After_ramRead_10; }
                        if (tClean == 34040220u) { goto After_adds_11; }
                        // A popped PC equal to 0x020769BC is the epilogue itself, so the loop
                        // repeats the pop.
                        if (tClean == 34040252u) { continue; }
                        // Any other address between 0x0207690A and the end of the literal pool at
                        // 0x020769CC is not at a supported entry point, so it raises a jump error.
                        if (( tClean >= 34040074u && tClean < 34040268u))
                            throw Recomp.JumpError("FUN_02076908", 34040256u, target);
                        var saveR14 = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, saveR14, ret);
                        break;
                    } while (true);
                // On a normal return, the Thumb state comes from bit 0 of the popped PC, the same
                // way as in the other epilogues.
                Return_23:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5), 255);
            }
        }
    }
}
