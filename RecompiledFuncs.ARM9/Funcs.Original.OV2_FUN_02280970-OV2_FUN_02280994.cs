/*
 * Two Thumb routines written as C# over a shared RecompContext, which holds the registers, flags
 * and CPSR; memory is reached through Memory and Loads. Each routine adds to Scheduler.Cycles as
 * it goes and calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent. Each direct
 * call is wrapped in PushActiveCall/PopActiveCall and followed by a resume label, so an unwind can
 * either return early or come back in at the label after the call it left from. OV2_FUN_02280970
 * chooses 0x30 or 0xFFFFFFD0 by whether r1 is zero and passes that value to FUN_02026998. It then
 * writes two words at the address FUN_02026E04 returns and returns FUN_02026998's result.
 * OV2_FUN_02280994 makes a fixed series of calls on one object, sets three fields of another and
 * calls through that object's table.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes r1 as input and returns in r0 the value produced by FUN_02026998; r4 is saved
            /// and restored around the body.
            /// </summary>
            public static void OV2_FUN_02280970(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02280970);
                // The caller's return address with the Thumb bit cleared; the pop at the end
                // compares against it to tell a normal return from any other target.
                uint _return_target = ctx.R14 & ~1u;

                // On re-entry after an unwind, a matching pending resume address jumps straight to
                // the label after that call, so the push and the earlier calls are not repeated.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0228097c)) goto resume_0x0228097c;
                    if (Recomp.TakePendingResume(0x0228097e)) goto resume_0x0228097e;
                    if (Recomp.TakePendingResume(0x02280982)) goto resume_0x02280982;
                    if (Recomp.TakePendingResume(0x02280988)) goto resume_0x02280988;
                }

                // The fetch charge uses the 32-byte line holding the code: 0x02280970 rounds down
                // to 0x02280960.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960, 3, true);
                Recomp.NoteBlock(ctx, 0x02280970);
                // Pending scheduled events run at block entry, before the stack is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280970);
                // push {r4, lr}
                {
                    // Follows ARM push order: R4 goes to the lower address sp-8 and R14 to sp-4.
                    // The pop at the end reads them back in the same layout.
                    uint addr = (uint)(ctx.R13 - 8);
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = (uint)(ctx.R13 - 8);
                }
                // cmp r1, #0x0
                {
                    // Only Z decides the branch below; C is set as "no borrow", so it is true for
                    // any r1 when comparing with 0.
                    uint op1 = ctx.R1;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 - op2);
                    ctx.Z = (res == 0);
                    ctx.C = (op1 >= op2);
                    ctx.V = unchecked((int)((op1 ^ op2) & (op1 ^ res))) < 0;
                }
                // beq 0x0228097c
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0228097c, true);
                }
                else
                {
                    // r1 is nonzero. r0 becomes ~0x2F = 0xFFFFFFD0, which is -48 as a signed
                    // value, and the 0x30 load is skipped.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960, 3, true);
                    // mov r0, #0x2F
                    ctx.R0 = 0x2Fu;
                    // mvn r0, r0
                    ctx.R0 = ~ctx.R0;
                    {
                        // NZ from ctx.R0
                        ctx.N = unchecked((int)(ctx.R0) < 0);
                        // For 0xFFFFFFD0, N ends true and Z false.
                        ctx.Z = (ctx.R0 == 0);
                    }

                    // b 0x0228097e
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0228097e, true);
                    goto resume_0x0228097e;
                }
                // Reached only by falling through when r1 is zero, giving r0 = 0x30 (48) with N
                // and Z both false.
                resume_0x0228097c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960, 1, true);
                // mov r0, #0x30
                ctx.R0 = 0x30u;
                {
                    ctx.N = unchecked((int)(ctx.R0) < 0);
                    ctx.Z = (ctx.R0 == 0);
                }

                // Both paths meet here with r0 holding either 0x30 or 0xFFFFFFD0 as the argument
                // to FUN_02026998.
                resume_0x0228097e:

                // blx FUN_02026998
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960, 1, true) + CPUTiming.FetchCycles(0x02280980, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                // Bit 0 set on the return address marks a Thumb return; the same address without
                // the bit is the resume point registered below.
                ctx.R14 = 0x02280982 | 1u;
                Recomp.PushActiveCall(0x02280982);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at 0x02280982, the method returns
                // at once so the unwind passes to its caller. Otherwise execution continues at the
                // label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280982)) return;

                resume_0x02280982:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980, 3, true);
                // add r4, r0, #0
                {
                    // FUN_02026998's result is kept in r4 so it survives the next call. Adding 0
                    // leaves C and V false.
                    uint op1 = ctx.R0;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    ctx.N = unchecked((int)(res) < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R4 = res;
                }
                // blx FUN_02026E04
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
                ctx.R14 = 0x02280988 | 1u;
                Recomp.PushActiveCall(0x02280988);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280988)) return;

                resume_0x02280988:
                // mov r1, #0x30
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02280980, 6, true);
                // r0 here is the address returned by FUN_02026E04. The word 0x30 goes to that
                // address and the word 1 goes 4 bytes above it.
                ctx.R1 = 0x30u;
                // str r1, [r0]
                Memory.Write32(ctx.R0, ctx.R1);
                // mov r1, #0x1
                ctx.R1 = 0x1u;
                // str r1, [r0, #0x4]
                Memory.Write32((uint)(ctx.R0 + 0x4u), ctx.R1);
                // add r0, r4, #0
                {
                    // Copies the saved FUN_02026998 result back into r0 as this routine's return
                    // value.
                    uint op1 = ctx.R4;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    ctx.N = unchecked((int)(res) < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R0 = res;
                }

                // pop {r4, pc}
                {
                    // The pop mirrors the push: R4 comes from sp and the return address from sp+4,
                    // then sp moves up 8.
                    uint addr = (uint)(ctx.R13);
                    ctx.R4 = Memory.Read32(addr);
                    uint _popped_pc = Memory.Read32(addr + 4);

                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (uint)(ctx.R13 + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1) != 0);
                    // A popped address equal to _return_target is a normal return and skips this
                    // block.
                    if ((_popped_pc & ~1u) != _return_target) {
                        switch (_popped_pc & ~1u) {
                        case 0x0228097c: goto resume_0x0228097c;
                        case 0x0228097e: goto resume_0x0228097e;
                        }
                        // The window runs from 0x02280972 to 0x02280993, one halfword past the
                        // entry up to the next routine. For example, 0x02280980 falls inside it
                        // without being a resume label and throws, while the entry 0x02280970 lies
                        // below the window and goes to IndirectJump.
                        if ((_popped_pc & ~1u) >= 0x02280972u && (_popped_pc & ~1u) < 0x02280972u + 0x22u) {
                            throw Recomp.JumpError("OV2_FUN_02280970", 0x02280992, _popped_pc);
                        }

                        // R14 is captured before IndirectJump runs and is passed with the original
                        // return target to TailJump, which continues the return.
                        uint _tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _popped_pc);
                        Recomp.TailJump(ctx, _tail_lr, _return_target);
                    }
                    // Bit 5 of CPSR (Thumb state) is rewritten from bit 0 of the return address,
                    // and the other bits are kept.
                    ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u) | ((_popped_pc & 1u) << 5), 255);
                }
                ;
            }

            /// <summary>
            /// Takes no register input that the body reads before overwriting it. It uses a 24-byte
            /// frame whose lowest slots also carry stack arguments to FUN_02052030.
            /// </summary>
            public static void OV2_FUN_02280994(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02280994);
                // Saved return address without the Thumb bit, checked against the popped address
                // at the end.
                uint _return_target = ctx.R14 & ~1u;

                if (Recomp.HasPendingResume) {
                    // Seven resume points, one after each call and one after the indirect call
                    // through the object table.
                    if (Recomp.TakePendingResume(0x0228099c)) goto resume_0x0228099c;
                    if (Recomp.TakePendingResume(0x022809a6)) goto resume_0x022809a6;
                    if (Recomp.TakePendingResume(0x022809b6)) goto resume_0x022809b6;
                    if (Recomp.TakePendingResume(0x022809c6)) goto resume_0x022809c6;
                    if (Recomp.TakePendingResume(0x022809dc)) goto resume_0x022809dc;
                    if (Recomp.TakePendingResume(0x022809f6)) goto resume_0x022809f6;
                    if (Recomp.TakePendingResume(0x022809fc)) goto resume_0x022809fc;
                }

                // 0x02280994 lies in the 32-byte line starting at 0x02280980.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980, 4, true);
                Recomp.NoteBlock(ctx, 0x02280994);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280994);
                // push {r0, r1, r2, r4, r5, lr}
                {
                    // Six words are stored from sp-24 upward with R14 highest. The slots at sp and
                    // sp+4 are later overwritten as stack arguments.
                    uint addr = (uint)(ctx.R13 - 24);
                    Memory.Write32(addr, ctx.R1);
                    Memory.Write32(addr + 4, ctx.R2);
                    Memory.Write32(addr + 8, ctx.R3);
                    Memory.Write32(addr + 12, ctx.R4);
                    Memory.Write32(addr + 16, ctx.R5);
                    Memory.Write32(addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                    ctx.R13 = (uint)(ctx.R13 - 24);
                }
                // mov r0, #0x1
                ctx.R0 = 0x1u;
                {
                    ctx.N = unchecked((int)(ctx.R0) < 0);
                    ctx.Z = (ctx.R0 == 0);
                }

                // blx FUN_02026F84
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026f84, true);
                // r0 = 1 is the only value set up for FUN_02026F84.
                ctx.R14 = 0x0228099c | 1u;
                Recomp.PushActiveCall(0x0228099c);
                Funcs.FUN_02026F84(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228099c)) return;

                resume_0x0228099c:

                // ldr r0, [0x02280a00]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980, 2, true) + CPUTiming.FetchCycles(0x022809a0, 3, true);
                // The literal-pool word at 0x02280a00 is charged as a read, but its value is
                // applied directly as the constant below; the same pattern follows each later ldr
                // from 0x02280a0x.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a00);
                ctx.R0 = 0x02121cf4u;
                // ldr r4, [r0, #44]
                ctx.R4 = Loads.Word(ctx.R0 + 0x2cu);
                // add r0, r4, #0
                {
                    uint op1 = ctx.R4;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    ctx.N = unchecked((int)(res) < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R0 = res;
                }

                // blx FUN_0203C118
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c118, true);
                ctx.R14 = 0x022809a6 | 1u;
                Recomp.PushActiveCall(0x022809a6);
                Funcs.FUN_0203C118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809a6)) return;

                resume_0x022809a6:
                // ldr r0, [0x02280a04]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022809a0, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a04);
                // Under the ARM calling convention, the word stored at [sp] below is
                // FUN_02052030's fifth argument, after r0-r3.
                ctx.R0 = 0x02284038u;
                // mov r1, #0x58
                ctx.R1 = 0x58u;
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // add r0, r4, #0
                {
                    uint op1 = ctx.R4;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    // Adding 0 keeps r4 unchanged and clears C and V. N and Z are then set from r3
                    // = 1 below.
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R0 = res;
                }
                // mov r2, #0x52
                ctx.R2 = 0x52u;
                // mov r3, #0x1
                ctx.R3 = 0x1u;
                {
                    // First FUN_02052030 call: r0 = object, r1 = 0x58, r2 = 0x52, r3 = 1, [sp] =
                    // 0x02284038.
                    ctx.N = unchecked((int)(ctx.R3) < 0);
                    ctx.Z = (ctx.R3 == 0);
                }

                // blx FUN_02052030
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052030, true);
                ctx.R14 = 0x022809b6 | 1u;
                Recomp.PushActiveCall(0x022809b6);
                Funcs.FUN_02052030(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809b6)) return;

                resume_0x022809b6:
                // ldr r0, [0x02280a08]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022809a0, 5, true) + CPUTiming.FetchCycles(0x022809c0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a08);
                // Second call differs only in r2 = 0x62 and [sp] = 0x02284048.
                ctx.R0 = 0x02284048u;
                // mov r1, #0x58
                ctx.R1 = 0x58u;

                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // add r0, r4, #0
                {
                    uint op1 = ctx.R4;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R0 = res;
                }
                // mov r2, #0x62
                ctx.R2 = 0x62u;
                // mov r3, #0x1
                ctx.R3 = 0x1u;
                {
                    ctx.N = unchecked((int)(ctx.R3) < 0);
                    ctx.Z = (ctx.R3 == 0);
                }

                // blx FUN_02052030
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052030, true);
                ctx.R14 = 0x022809c6 | 1u;
                Recomp.PushActiveCall(0x022809c6);
                Funcs.FUN_02052030(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809c6)) return;

                resume_0x022809c6:
                // ldr r0, [0x02280a0c]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022809c0, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a0c);
                // Third call passes [sp] = 0x02284050 and r2 = 0x7D.
                ctx.R0 = 0x02284050u;
                // ldr r5, [0x02280a10]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a10);
                // r5 = 0x022840c0 serves as a base from here on: the word at +4 becomes a stack
                // argument and the word at +8 is an object pointer.
                ctx.R5 = 0x022840c0u;
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // ldr r0, [r5, #0x4]
                ctx.R0 = Loads.Word(ctx.R5 + 0x4u);
                // mov r1, #0x58
                ctx.R1 = 0x58u;

                // str r0, [sp, #0x4]
                Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                // add r0, r4, #0
                {
                    uint op1 = ctx.R4;
                    uint op2 = 0x0u;
                    uint res = (uint)(op1 + op2);
                    ctx.C = (res < op1);
                    ctx.V = unchecked((int)((op1 ^ res) & (op2 ^ res))) < 0;
                    ctx.R0 = res;
                }
                // mov r2, #0x7D
                ctx.R2 = 0x7du;
                // mov r3, #0x1
                ctx.R3 = 0x1u;
                {
                    ctx.N = unchecked((int)(ctx.R3) < 0);
                    ctx.Z = (ctx.R3 == 0);
                }

                // blx FUN_02052030
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052030, true);
                ctx.R14 = 0x022809dc | 1u;
                Recomp.PushActiveCall(0x022809dc);
                Funcs.FUN_02052030(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809dc)) return;

                resume_0x022809dc:

                // ldr r0, [r5, #0x8]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022809c0, 2, true) + CPUTiming.FetchCycles(0x022809e0, 11, true);
                // r0 is the object pointer held at r5+8. It is reloaded before each store below,
                // so each store uses the pointer currently held there.
                ctx.R0 = Loads.Word(ctx.R5 + 0x8u);
                // mov r2, #0x12
                ctx.R2 = 0x12u;
                // lsl r2, r2, #14
                {
                    // 0x12 << 14 = 0x48000. C takes bit 18 of 0x12, which is zero, so C ends
                    // false; N and Z are also false.
                    uint rm = ctx.R2;
                    uint shift = 0xeu;
                    uint res = rm << (int)shift;
                    ctx.N = unchecked((int)(res) < 0);
                    ctx.Z = (res == 0);
                    ctx.C = (shift != 0) ? ((rm & (1u << (int)(32 - shift))) != 0) : ctx.C;
                    ctx.R2 = res;
                }
                // str r2, [r0, #0x40]
                Memory.Write32(ctx.R0 + 0x40u, ctx.R2);
                // ldr r1, [0x02280a14]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280a14);
                // The object's fields receive 0x48000 at +0x40, 0x112000 at +0x3c and 0x48000
                // again at +0x38.
                ctx.R1 = 0x00112000u;
                // ldr r0, [r5, #0x8]
                ctx.R0 = Loads.Word(ctx.R5 + 0x8u);
                // str r1, [r0, #0x3c]
                Memory.Write32(ctx.R0 + 0x3cu, ctx.R1);
                // ldr r0, [r5, #0x8]
                ctx.R0 = Loads.Word(ctx.R5 + 0x8u);
                // str r2, [r0, #0x38]
                Memory.Write32(ctx.R0 + 0x38u, ctx.R2);
                // ldr r0, [r5, #0x8]
                ctx.R0 = Loads.Word(ctx.R5 + 0x8u);
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // ldr r1, [r1, #0x2c]
                ctx.R1 = Loads.Word(ctx.R1 + 0x2cu);
                {
                    // blx r1
                    uint _target = ctx.R1;

                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    // 0x022809f6 | 1, the Thumb return address for the indirect call.
                    ctx.R14 = 0x022809f7;
                    // The target address is resolved to a handler at run time; an unwind that
                    // cannot resume at 0x022809f6 makes the method return.
                    Recomp.LookupFunc(_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809f6)) return;
                }
                ;
                resume_0x022809f6:
                // mov r0, #0x1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022809e0, 3, true);
                // r0 = 1 is the argument to OV2_FUN_022802E8.
                ctx.R0 = 0x1u;
                {
                    ctx.N = unchecked((int)(ctx.R0) < 0);
                    ctx.Z = (ctx.R0 == 0);
                }
                // bl OV2_FUN_022802e8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022802e8, true);
                ctx.R14 = 0x022809fc | 1u;
                Recomp.PushActiveCall(0x022809fc);
                Funcs.OV2_FUN_022802E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022809fc)) return;

                resume_0x022809fc:
                // pop {r0, r1, r2, r4, r5}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x022809e0, 1, true);
                {
                    uint addr = (uint)(ctx.R13);
                    // Reloads the saved words in push order; sp+20 holds the return address.
                    ctx.R1 = Memory.Read32(addr);
                    ctx.R2 = Memory.Read32(addr + 4);
                    ctx.R3 = Memory.Read32(addr + 8);
                    ctx.R4 = Memory.Read32(addr + 12);
                    ctx.R5 = Memory.Read32(addr + 16);
                    uint _popped_pc = Memory.Read32(addr + 20);

                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = (uint)(ctx.R13 + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1) != 0);
                    if ((_popped_pc & ~1u) != _return_target) {
                        switch (_popped_pc & ~1u) {
                        case 0x022809f6: goto resume_0x022809f6;
                        }
                        // The window covers 0x02280996 up to 0x02280A17, ending just past the last
                        // literal word at 0x02280a14. A popped address inside it that is not
                        // 0x022809f6 throws, while any address outside it is handed to
                        // IndirectJump and TailJump.
                        if ((_popped_pc & ~1u) >= 0x02280996u && (_popped_pc & ~1u) < 0x02280996u + 0x82u) {
                            throw Recomp.JumpError("OV2_FUN_02280994", 0x022809fc, _popped_pc);
                        }

                        uint _tail_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _popped_pc);
                        Recomp.TailJump(ctx, _tail_lr, _return_target);
                    }
                    // Same Thumb-bit update as in OV2_FUN_02280970: CPSR bit 5 takes bit 0 of the
                    // popped address, and all other bits are kept.
                    ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u) | ((_popped_pc & 1u) << 5), 255);
                }
                ;
            }
        }
    }
}
