/*
 * Runs one Thumb routine on the RecompContext registers and emulated Memory, adding to
 * Scheduler.Cycles for every fetch, literal load and jump. After saving r3–r7 and r14 and
 * reserving 96 bytes of locals, it makes a fixed series of calls and finds a record at index × 598
 * from a literal base. It then loops: FUN_0203FC2C picks a 20-byte entry inside that record, and
 * an inner loop retries FUN_02042DC4 before a chain of follow-up calls. Most failures load a
 * literal into R0, call FUN_0203C0D8 and leave through a shared exit. Every call site is also a
 * resume point that the entry can jump to directly.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0204D3CC(RecompContext ctx) {
            Recomp.NoteEntry(0x204d3cc);
            // R14 is overwritten by the first bl below, so the caller's return address is captured
            // now with its Thumb bit cleared. The epilogue compares the popped target with this
            // value to tell a plain return from a jump somewhere else.
            uint retAddr = (ctx.R14 & ~1u);
            // When a resume is pending, each listed address is offered to TakePendingResume in
            // ascending order, and control jumps to the first one it accepts. That jump skips the
            // prologue, so the stack frame, R13 and the other ctx registers are used as they
            // already stand. If no address matches, execution falls through and starts from the
            // top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x204d3d4u))
                    goto L_0204d3d4;
                if (Recomp.TakePendingResume(0x204d3dcu))
                    goto L_0204d3dc;
                if (Recomp.TakePendingResume(0x204d3e2u))
                    goto L_0204d3e2;
                if (Recomp.TakePendingResume(0x204d3f0u))
                    goto L_0204d3f0;
                if (Recomp.TakePendingResume(0x204d3f4u))
                    goto L_0204d3f4;
                if (Recomp.TakePendingResume(0x204d3f8u))
                    goto L_0204d3f8;
                if (Recomp.TakePendingResume(0x204d3fcu))
                    goto L_0204d3fc;
                if (Recomp.TakePendingResume(0x204d3feu))
                    goto L_0204d3fe;
                if (Recomp.TakePendingResume(0x204d402u))
                    goto L_0204d402;
                if (Recomp.TakePendingResume(0x204d404u))
                    goto L_0204d404;
                if (Recomp.TakePendingResume(0x204d408u))
                    goto L_0204d408;
                if (Recomp.TakePendingResume(0x204d414u))
                    goto L_0204d414;
                if (Recomp.TakePendingResume(0x204d41au))
                    goto L_0204d41a;
                if (Recomp.TakePendingResume(0x204d420u))
                    goto L_0204d420;
                if (Recomp.TakePendingResume(0x204d428u))
                    goto L_0204d428;
                if (Recomp.TakePendingResume(0x204d42cu))
                    goto L_0204d42c;
                if (Recomp.TakePendingResume(0x204d438u))
                    goto L_0204d438;
                if (Recomp.TakePendingResume(0x204d44au))
                    goto L_0204d44a;
                if (Recomp.TakePendingResume(0x204d454u))
                    goto L_0204d454;
                if (Recomp.TakePendingResume(0x204d45eu))
                    goto L_0204d45e;
                if (Recomp.TakePendingResume(0x204d464u))
                    goto L_0204d464;
                if (Recomp.TakePendingResume(0x204d468u))
                    goto L_0204d468;
                if (Recomp.TakePendingResume(0x204d46cu))
                    goto L_0204d46c;
                if (Recomp.TakePendingResume(0x204d482u))
                    goto L_0204d482;
                if (Recomp.TakePendingResume(0x204d496u))
                    goto L_0204d496;
                if (Recomp.TakePendingResume(0x204d498u))
                    goto L_0204d498;
                if (Recomp.TakePendingResume(0x204d4b0u))
                    goto L_0204d4b0;
                if (Recomp.TakePendingResume(0x204d4bcu))
                    goto L_0204d4bc;
                if (Recomp.TakePendingResume(0x204d4c4u))
                    goto L_0204d4c4;
                if (Recomp.TakePendingResume(0x204d4cau))
                    goto L_0204d4ca;
                if (Recomp.TakePendingResume(0x204d4d2u))
                    goto L_0204d4d2;
                if (Recomp.TakePendingResume(0x204d4dcu))
                    goto L_0204d4dc;
                if (Recomp.TakePendingResume(0x204d4e0u))
                    goto L_0204d4e0;
                if (Recomp.TakePendingResume(0x204d4e8u))
                    goto L_0204d4e8;
                if (Recomp.TakePendingResume(0x204d4f2u))
                    goto L_0204d4f2;
                if (Recomp.TakePendingResume(0x204d4f8u))
                    goto L_0204d4f8;
                if (Recomp.TakePendingResume(0x204d506u))
                    goto L_0204d506;
                if (Recomp.TakePendingResume(0x204d50cu))
                    goto L_0204d50c;
                if (Recomp.TakePendingResume(0x204d514u))
                    goto L_0204d514;
                if (Recomp.TakePendingResume(0x204d520u))
                    goto L_0204d520;
                if (Recomp.TakePendingResume(0x204d52cu))
                    goto L_0204d52c;
                if (Recomp.TakePendingResume(0x204d532u))
                    goto L_0204d532;
                if (Recomp.TakePendingResume(0x204d534u))
                    goto L_0204d534;
                if (Recomp.TakePendingResume(0x204d542u))
                    goto L_0204d542;
                if (Recomp.TakePendingResume(0x204d548u))
                    goto L_0204d548;
                if (Recomp.TakePendingResume(0x204d54au))
                    goto L_0204d54a;
                if (Recomp.TakePendingResume(0x204d552u))
                    goto L_0204d552;
                if (Recomp.TakePendingResume(0x204d55au))
                    goto L_0204d55a;
                if (Recomp.TakePendingResume(0x204d566u))
                    goto L_0204d566;
                if (Recomp.TakePendingResume(0x204d56eu))
                    goto L_0204d56e;
                if (Recomp.TakePendingResume(0x204d574u))
                    goto L_0204d574;
                if (Recomp.TakePendingResume(0x204d57cu))
                    goto L_0204d57c;
                if (Recomp.TakePendingResume(0x204d584u))
                    goto L_0204d584;
                if (Recomp.TakePendingResume(0x204d58au))
                    goto L_0204d58a;
                if (Recomp.TakePendingResume(0x204d592u))
                    goto L_0204d592;
                if (Recomp.TakePendingResume(0x204d5a2u))
                    goto L_0204d5a2;
                if (Recomp.TakePendingResume(0x204d5a6u))
                    goto L_0204d5a6;
                if (Recomp.TakePendingResume(0x204d5aeu))
                    goto L_0204d5ae;
                if (Recomp.TakePendingResume(0x204d5b0u))
                    goto L_0204d5b0;
                if (Recomp.TakePendingResume(0x204d5b4u))
                    goto L_0204d5b4;
                if (Recomp.TakePendingResume(0x204d5b6u))
                    goto L_0204d5b6;
                if (Recomp.TakePendingResume(0x204d5bcu))
                    goto L_0204d5bc;
                if (Recomp.TakePendingResume(0x204d5c0u))
                    goto L_0204d5c0;
                if (Recomp.TakePendingResume(0x204d5c4u))
                    goto L_0204d5c4;
                if (Recomp.TakePendingResume(0x204d5cau))
                    goto L_0204d5ca;
                if (Recomp.TakePendingResume(0x204d5d0u))
                    goto L_0204d5d0;
                if (Recomp.TakePendingResume(0x204d5d4u))
                    goto L_0204d5d4;
                if (Recomp.TakePendingResume(0x204d5e2u))
                    goto L_0204d5e2;
                if (Recomp.TakePendingResume(0x204d5e8u))
                    goto L_0204d5e8;
                if (Recomp.TakePendingResume(0x204d5ecu))
                    goto L_0204d5ec;
                if (Recomp.TakePendingResume(0x204d5f2u))
                    goto L_0204d5f2;
                if (Recomp.TakePendingResume(0x204d5fau))
                    goto L_0204d5fa;
                if (Recomp.TakePendingResume(0x204d616u))
                    goto L_0204d616;
                if (Recomp.TakePendingResume(0x204d61cu))
                    goto L_0204d61c;
                if (Recomp.TakePendingResume(0x204d626u))
                    goto L_0204d626;
                if (Recomp.TakePendingResume(0x204d62au))
                    goto L_0204d62a;
                if (Recomp.TakePendingResume(0x204d632u))
                    goto L_0204d632;
                if (Recomp.TakePendingResume(0x204d63au))
                    goto L_0204d63a;
                if (Recomp.TakePendingResume(0x204d642u))
                    goto L_0204d642;
                if (Recomp.TakePendingResume(0x204d644u))
                    goto L_0204d644;
                if (Recomp.TakePendingResume(0x204d648u))
                    goto L_0204d648;
            }
            // Each block charges fetch cycles for every 32-byte-aligned region it occupies, so the
            // first argument is always a multiple of 0x20. A block that crosses a boundary charges
            // both regions: the block at 0x204d3dc charges 2 in 0x204d3c0 and 1 in 0x204d3e0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3c0, 4, true);
            Recomp.NoteBlock(ctx, 0x204d3cc);
            // Scheduler events are serviced only at block starts that carry this check. These are
            // the entry and the targets of backward jumps (0x204d3f8, 0x204d3fc, 0x204d3fe,
            // 0x204d46c, 0x204d514, 0x204d5b0, 0x204d5c4), so every pass of either loop reaches at
            // least one of them.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d3cc);
            // push {r3, r4, r5, r6, r7, r14}
            uint sp_1 = ctx.R13;
            // The six registers go to ascending addresses below the old stack pointer, lowest
            // register first, so r14 lands at sp_1 - 4. The epilogue reads them back in the same
            // order from the restored R13.
            uint ea_1 = sp_1 - 0x18;
            Memory.Write32(ea_1, ctx.R3);
            Memory.Write32(ea_1 + 4, ctx.R4);
            Memory.Write32(ea_1 + 8, ctx.R5);
            Memory.Write32(ea_1 + 12, ctx.R6);
            Memory.Write32(ea_1 + 16, ctx.R7);
            Memory.Write32(ea_1 + 20, ctx.R14);
            // The six back-to-back stores reduce the cycle count by what SequentialSaving returns,
            // which is subtracted here rather than added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_1, 6, true);
            ctx.R13 = sp_1 - 0x18;
            // The 96 bytes of locals are laid out as follows. Words 0–16 are outgoing stack
            // arguments for FUN_0204CF84. Offset 20 holds the selector's low byte, 24 a loop-exit
            // flag, 28 the record index and 32 the constant -1. Offset 36 is a word whose address
            // goes to FUN_02042DC4. Offsets 40, 60 and 80 are buffers passed by address.
            ctx.R13 = ctx.R13 - 0x60;
            // PIPELINE: charge bl to 0x20a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // Return addresses are written with bit 0 set (0x204d3d5 for the call at 0x204d3d4) to
            // mark a Thumb return. PushActiveCall instead gets the even address, which is also the
            // name of the resume label after the call.
            ctx.R14 = 0x204d3d5;
            Recomp.PushActiveCall(0x204d3d4);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // This pattern follows every call. If the callee began an unwind and TryResumeAt
            // rejects this site, the function returns at once, without restoring the saved
            // registers, R13 or CPSR. Otherwise execution continues at the label just below, as
            // after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d3d4)) return;
            L_0204d3d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3c0, 4, true);
            // R0 = 1 is the argument to FUN_0205C7B4, and R6 = 1 is kept. Every failure path that
            // stores R6 as the halfword at base+2 runs either before 0x204d4bc overwrites R6 or
            // after 0x204d55a resets it to 1, so those stores write 1.
            ctx.R0 = (uint)1;
            uint t_1 = (uint)1;
            ctx.N = (int)t_1 < 0;
            ctx.Z = t_1 == 0;
            ctx.R6 = t_1;
            // PIPELINE: charge bl to 0x205c7b4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x204d3dd;
            Recomp.PushActiveCall(0x204d3dc);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d3dc)) return;
            L_0204d3dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3c0, 2, true) + CPUTiming.FetchCycles(0x204d3e0, 1, true);
            // FUN_0205C264 gets 1 here and 0 at the shared exit, matching the 1 and 0 that
            // FUN_0205C7B4 gets at 0x204d3d4 and 0x204d63a.
            uint t_2 = (uint)1;
            ctx.N = (int)t_2 < 0;
            ctx.Z = t_2 == 0;
            ctx.R0 = t_2;
            // PIPELINE: charge bl to 0x205c264
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c264, true);
            ctx.R14 = 0x204d3e3;
            Recomp.PushActiveCall(0x204d3e2);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d3e2)) return;
            L_0204d3e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 7, true);
            // R5 becomes 0 and stays unchanged until the outer loop, so the early exit at
            // 0x204d45e–0x204d464 passes 0 both as FUN_0205C7B4's argument and as the return
            // value. The same zero is stored to the word at sp+36 and as the halfword at base+2.
            uint t_3 = (uint)0;
            ctx.N = (int)t_3 < 0;
            ctx.Z = t_3 == 0;
            ctx.R5 = t_3;
            // ReadWordCycles charges the literal-pool read, while the loaded value is written as a
            // constant on the next line. The word at 0x204d650 is the base used by every halfword
            // store at +2 and by the word store at +20 in this function.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write32(ctx.R13 + 36, ctx.R5);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d654);
            ctx.R0 = 108771283u;
            // PIPELINE: charge bl to 0x203c160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204d3f1;
            Recomp.PushActiveCall(0x204d3f0);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d3f0)) return;
            L_0204d3f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 2, true);
            // PIPELINE: charge bl to 0x203c2f8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x204d3f5;
            Recomp.PushActiveCall(0x204d3f4);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d3f4)) return;
            L_0204d3f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 2, true);
            // FUN_0203C2F8's result is compared with 2. Any other value continues at 0x204d404.
            // Exactly 2 falls into 0x204d3f8, which stores R6 (1) at base+2 and leaves through the
            // FUN_0203C0D8 tail.
            uint t_4 = ctx.R0;
            uint t_5 = (uint)2;
            uint t_6 = t_4 - t_5;
            ctx.N = (int)t_6 < 0;
            ctx.Z = t_6 == 0;
            // These follow ARM subtraction flags: C means no borrow (R0 >= 2 unsigned), and V
            // means the operands differ in sign while the result's sign differs from R0's. Only Z
            // is tested here.
            ctx.C = t_4 >= t_5;
            ctx.V = (int)((t_4 ^ t_5) & (t_4 ^ t_6)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d404, true);
            goto L_0204d404;
            }
            // This failure tail is also reached when FUN_02040428 returns a negative index. It
            // writes R6 as the halfword at base+2, then falls through 0x204d3fc and 0x204d3fe.
            L_0204d3f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 2, true);
            Recomp.NoteBlock(ctx, 0x204d3f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d3f8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            // Also reached from 0x204d496 when FUN_0203FC2C fails with a negative value other than
            // -99. It loads the literal that FUN_0203C0D8 receives below.
            L_0204d3fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 1, true);
            Recomp.NoteBlock(ctx, 0x204d3fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d3fc);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d658);
            ctx.R0 = 2675107433u;
            // This is the common tail. Callers load a literal into R0, FUN_0203C0D8 is called with
            // it, and control goes to the shared exit at 0x204d63a. Five branches jump here
            // directly with their own literal, in addition to the fall-through from 0x204d3fc.
            L_0204d3fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d3e0, 1, true) + CPUTiming.FetchCycles(0x204d400, 1, true);
            Recomp.NoteBlock(ctx, 0x204d3fe);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d3fe);
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d403;
            Recomp.PushActiveCall(0x204d402);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d402)) return;
            L_0204d402:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d63a, true);
            goto L_0204d63a;
            L_0204d404:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 2, true);
            // PIPELINE: charge bl to 0x203d358
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203d358, true);
            ctx.R14 = 0x204d409;
            Recomp.PushActiveCall(0x204d408);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d408)) return;
            L_0204d408:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 2, true);
            // If FUN_0203D358 returns 0, the failure path runs: R6 is stored at base+2, a literal
            // is loaded, and control goes to the shared tail. Any nonzero result continues at
            // 0x204d414.
            uint t_7 = ctx.R0;
            uint t_8 = (uint)0;
            uint t_9 = t_7 - t_8;
            ctx.N = (int)t_9 < 0;
            ctx.Z = t_9 == 0;
            ctx.C = t_7 >= t_8;
            ctx.V = (int)((t_7 ^ t_8) & (t_7 ^ t_9)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d414, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d65c);
            ctx.R0 = 3900036863u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fe, true);
            goto L_0204d3fe;
            }
            L_0204d414:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d660);
            ctx.R0 = 1980842844u;
            // PIPELINE: charge bl to 0x203c160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204d41b;
            Recomp.PushActiveCall(0x204d41a);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d41a)) return;
            L_0204d41a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d400, 3, true);
            // Adding 0 is how a flag-setting register move is expressed. R0 gets R6 (1), N and Z
            // follow the value, and C and V always end up clear, because t < t and (t ^ t) are
            // both false or zero.
            uint t_10 = ctx.R6;
            uint t_11 = (uint)0;
            uint t_12 = t_10 + t_11;
            ctx.N = (int)t_12 < 0;
            ctx.Z = t_12 == 0;
            ctx.C = t_12 < t_10;
            ctx.V = (int)((t_10 ^ t_12) & (t_11 ^ t_12)) < 0;
            ctx.R0 = t_12;
            // PIPELINE: charge bl to 0x2040428
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2040428, true);
            ctx.R14 = 0x204d421;
            Recomp.PushActiveCall(0x204d420);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d420)) return;
            L_0204d420:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 3, true);
            // The result of FUN_02040428 is saved at sp+28 and reused as the record index. It is
            // the second argument to FUN_0203E30C and FUN_0203FC2C and the first to FUN_0204CF84.
            // The N == V test below is a signed >= 0 check: 0 or more continues, while a value
            // such as -1 (N set, V clear) goes to 0x204d3f8.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            uint t_13 = ctx.R0;
            uint t_14 = (uint)0;
            uint t_15 = t_13 - t_14;
            ctx.N = (int)t_15 < 0;
            ctx.Z = t_15 == 0;
            ctx.C = t_13 >= t_14;
            ctx.V = (int)((t_13 ^ t_14) & (t_13 ^ t_15)) < 0;
            if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d428, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3f8, true);
            goto L_0204d3f8;
            }
            L_0204d428:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 2, true);
            // PIPELINE: charge bl to 0x203d32c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203d32c, true);
            ctx.R14 = 0x204d42d;
            Recomp.PushActiveCall(0x204d42c);
            Funcs.FUN_0203D32C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d42c)) return;
            L_0204d42c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 2, true);
            uint t_16 = ctx.R0;
            uint t_17 = (uint)0;
            uint t_18 = t_16 - t_17;
            ctx.N = (int)t_18 < 0;
            ctx.Z = t_18 == 0;
            ctx.C = t_16 >= t_17;
            ctx.V = (int)((t_16 ^ t_17) & (t_16 ^ t_18)) < 0;
            // Here a zero result continues, and a nonzero one stores R6 at base+2 and exits
            // through the shared tail. This is the opposite sense to the FUN_0203D358 check above.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d438, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d664);
            ctx.R0 = 4011332326u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fe, true);
            goto L_0204d3fe;
            }
            L_0204d438:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d420, 4, true) + CPUTiming.FetchCycles(0x204d440, 5, true);
            // R4 = literal base + index × 598, computed modulo 2^32; for index 3 that is base +
            // 1794. R4 stays the record pointer for the rest of the function. The add updates only
            // C and V, and N and Z come from the move of 13 below, which is FUN_0203E30C's first
            // argument.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d668);
            ctx.R1 = 598u;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d66c);
            ctx.R2 = 35265420u;
            uint t_19 = ctx.R0 * ctx.R1;
            ctx.R1 = t_19;
            uint t_20 = ctx.R2;
            uint t_21 = ctx.R1;
            uint t_22 = t_20 + t_21;
            ctx.C = t_22 < t_20;
            ctx.V = (int)((t_20 ^ t_22) & (t_21 ^ t_22)) < 0;
            ctx.R4 = t_22;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            uint t_23 = (uint)13;
            ctx.N = (int)t_23 < 0;
            ctx.Z = t_23 == 0;
            ctx.R0 = t_23;
            // PIPELINE: charge bl to 0x203e30c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203e30c, true);
            ctx.R14 = 0x204d44b;
            Recomp.PushActiveCall(0x204d44a);
            Funcs.FUN_0203E30C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d44a)) return;
            L_0204d44a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d440, 3, true);
            uint t_24 = ctx.R0;
            uint t_25 = (uint)0;
            uint t_26 = t_24 - t_25;
            ctx.N = (int)t_26 < 0;
            ctx.Z = t_26 == 0;
            ctx.C = t_24 >= t_25;
            ctx.V = (int)((t_24 ^ t_25) & (t_24 ^ t_26)) < 0;
            // The literal is loaded after the compare and does not touch the flags, so the branch
            // still tests FUN_0203E30C's result. Both paths pass this R0 to their next call:
            // FUN_0203C0D8 on zero, FUN_0203C160 on nonzero.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d670);
            ctx.R0 = 679199661u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d468, true);
            goto L_0204d468;
            }
            // A zero result takes a short exit. It calls FUN_0203C0D8 twice, writes R6 at base+2
            // and calls FUN_0205C7B4 with R5 (0). It then joins the exit at 0x204d644, skipping
            // the FUN_0205C7B4 call at 0x204d63a.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d440, 2, true);
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d455;
            Recomp.PushActiveCall(0x204d454);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d454)) return;
            L_0204d454:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d440, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d674);
            ctx.R0 = 2023304525u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d45f;
            Recomp.PushActiveCall(0x204d45e);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d45e)) return;
            L_0204d45e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d440, 1, true) + CPUTiming.FetchCycles(0x204d460, 2, true);
            uint t_27 = ctx.R5;
            uint t_28 = (uint)0;
            uint t_29 = t_27 + t_28;
            ctx.N = (int)t_29 < 0;
            ctx.Z = t_29 == 0;
            ctx.C = t_29 < t_27;
            ctx.V = (int)((t_27 ^ t_29) & (t_28 ^ t_29)) < 0;
            ctx.R0 = t_29;
            // PIPELINE: charge bl to 0x205c7b4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x204d465;
            Recomp.PushActiveCall(0x204d464);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d464)) return;
            L_0204d464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d460, 2, true);
            uint t_30 = ctx.R5;
            uint t_31 = (uint)0;
            uint t_32 = t_30 + t_31;
            ctx.N = (int)t_32 < 0;
            ctx.Z = t_32 == 0;
            ctx.C = t_32 < t_30;
            ctx.V = (int)((t_30 ^ t_32) & (t_31 ^ t_32)) < 0;
            ctx.R0 = t_32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d644, true);
            goto L_0204d644;
            L_0204d468:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d460, 2, true);
            // PIPELINE: charge bl to 0x203c160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204d46d;
            Recomp.PushActiveCall(0x204d46c);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d46c)) return;
            // This is the outer loop head. Each pass resets the flag at sp+24 to 1, writes 13 as
            // the word at base+20, clears R5, and asks FUN_0203FC2C(11, index, 0) for an entry
            // selector. The loop is re-entered from 0x204d532, 0x204d616 (FUN_0204CF84 nonzero)
            // and 0x204d61c (flag cleared).
            L_0204d46c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d460, 10, true) + CPUTiming.FetchCycles(0x204d480, 1, true);
            Recomp.NoteBlock(ctx, 0x204d46c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d46c);
            ctx.R0 = (uint)1;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            ctx.R1 = (uint)13;
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = (uint)11;
            ctx.R2 = (uint)0;
            uint t_33 = (uint)0;
            ctx.N = (int)t_33 < 0;
            ctx.Z = t_33 == 0;
            ctx.R5 = t_33;
            // PIPELINE: charge bl to 0x203fc2c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203fc2c, true);
            ctx.R14 = 0x204d483;
            Recomp.PushActiveCall(0x204d482);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d482)) return;
            L_0204d482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d480, 2, true);
            // Only N and V are computed for this signed >= 0 test, while Z and C keep their
            // earlier values. A non-negative selector continues at 0x204d498.
            uint t_34 = ctx.R0;
            uint t_35 = (uint)0;
            uint t_36 = t_34 - t_35;
            ctx.N = (int)t_36 < 0;
            ctx.V = (int)((t_34 ^ t_35) & (t_34 ^ t_36)) < 0;
            if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d498, true);
            goto L_0204d498;
            }
            // On a negative result, R5 becomes 0 - 99 = 0xFFFFFF9D (-99), and the flag value 1
            // from sp+24 is written at base+2. Exactly -99 loads one literal and exits via
            // 0x204d3fe. Any other negative value, such as -1, goes via 0x204d496 to 0x204d3fc,
            // which loads a different literal. The exit at 0x204d63a zeroes R5 again.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d480, 6, true);
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R1 = 34590188u;
            ctx.R5 = ctx.R5 - 99u;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
            uint t_37 = ctx.R0;
            uint t_38 = ctx.R5;
            uint t_39 = t_37 - t_38;
            ctx.N = (int)t_39 < 0;
            ctx.Z = t_39 == 0;
            ctx.C = t_37 >= t_38;
            ctx.V = (int)((t_37 ^ t_38) & (t_37 ^ t_39)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d496, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d480, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d674);
            ctx.R0 = 2023304525u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fe, true);
            goto L_0204d3fe;
            }
            L_0204d496:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d480, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fc, true);
            goto L_0204d3fc;
            L_0204d498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d480, 4, true) + CPUTiming.FetchCycles(0x204d4a0, 2, true);
            // The selector is split into two parts. R7 gets bits 8 and up through an arithmetic
            // shift, and the low byte goes to R0 and sp+20. For 0x0105, R7 = 1 and the low byte is
            // 5. On the path from 0x204d482 the value is non-negative.
            ctx.R7 = (uint)((int)ctx.R0 >> 8);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            uint t_40 = ctx.R7;
            ctx.Z = t_40 == 0;
            // R7 chooses the table: zero picks the 20-byte entries starting at record+20, and
            // nonzero picks those at record+200. R5 = low byte × 20 is kept as the entry offset.
            // The entry's first halfword goes to R1. For low byte 5 and R7 = 0, R5 = 100 and the
            // halfword is read at R4+120.
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d4b0, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4a0, 6, true);
            ctx.R1 = (uint)20;
            ctx.R5 = ctx.R0;
            uint t_41 = ctx.R1 * ctx.R5;
            ctx.R5 = t_41;
            ctx.R0 = ctx.R4 + ctx.R5;
            ctx.R1 = Loads.Halfword(ctx.R0 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d4bc, true);
            goto L_0204d4bc;
            }
            L_0204d4b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4a0, 6, true);
            ctx.R1 = (uint)20;
            ctx.R5 = ctx.R0;
            uint t_42 = ctx.R1 * ctx.R5;
            ctx.R5 = t_42;
            ctx.R0 = ctx.R4 + ctx.R5;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            L_0204d4bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4a0, 2, true) + CPUTiming.FetchCycles(0x204d4c0, 2, true);
            // R6 now holds sp+80, which is passed with the halfword in R1 to FUN_0203C8C0 and then
            // to FUN_020750A0. That call's result becomes the second argument of FUN_02025A28(10,
            // …). R6 is replaced by the entry pointer at 0x204d4e0.
            ctx.R6 = ctx.R13 + 80;
            uint t_43 = ctx.R6;
            uint t_44 = (uint)0;
            uint t_45 = t_43 + t_44;
            ctx.N = (int)t_45 < 0;
            ctx.Z = t_45 == 0;
            ctx.C = t_45 < t_43;
            ctx.V = (int)((t_43 ^ t_45) & (t_44 ^ t_45)) < 0;
            ctx.R0 = t_45;
            // PIPELINE: charge bl to 0x203c8c0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0, true);
            ctx.R14 = 0x204d4c5;
            Recomp.PushActiveCall(0x204d4c4);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d4c4)) return;
            L_0204d4c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4c0, 3, true);
            uint t_46 = ctx.R6;
            uint t_47 = (uint)0;
            uint t_48 = t_46 + t_47;
            ctx.N = (int)t_48 < 0;
            ctx.Z = t_48 == 0;
            ctx.C = t_48 < t_46;
            ctx.V = (int)((t_46 ^ t_48) & (t_47 ^ t_48)) < 0;
            ctx.R0 = t_48;
            // PIPELINE: charge bl to 0x20750a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750a0, true);
            ctx.R14 = 0x204d4cb;
            Recomp.PushActiveCall(0x204d4ca);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d4ca)) return;
            L_0204d4ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4c0, 4, true);
            uint t_49 = ctx.R0;
            uint t_50 = (uint)0;
            uint t_51 = t_49 + t_50;
            ctx.C = t_51 < t_49;
            ctx.V = (int)((t_49 ^ t_51) & (t_50 ^ t_51)) < 0;
            ctx.R1 = t_51;
            uint t_52 = (uint)10;
            ctx.N = (int)t_52 < 0;
            ctx.Z = t_52 == 0;
            ctx.R0 = t_52;
            // PIPELINE: charge bl to 0x2025a28
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x204d4d3;
            Recomp.PushActiveCall(0x204d4d2);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d4d2)) return;
            L_0204d4d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4c0, 2, true);
            // The table choice is repeated because the calls overwrote R0. R5 still holds the
            // offset from 0x204d498, so R6 becomes the same entry address that was read above.
            uint t_53 = ctx.R7;
            ctx.Z = t_53 == 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d4dc, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4c0, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d4e0, true);
            goto L_0204d4e0;
            }
            L_0204d4dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4c0, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200u;
            L_0204d4e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 4, true);
            uint t_54 = ctx.R0;
            uint t_55 = ctx.R5;
            uint t_56 = t_54 + t_55;
            ctx.N = (int)t_56 < 0;
            ctx.Z = t_56 == 0;
            ctx.C = t_56 < t_54;
            ctx.V = (int)((t_54 ^ t_56) & (t_55 ^ t_56)) < 0;
            ctx.R6 = t_56;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d678);
            ctx.R0 = 18248650u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d4e9;
            Recomp.PushActiveCall(0x204d4e8);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d4e8)) return;
            L_0204d4e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 3, true);
            // Byte 6 of the entry is compared unsigned with 20. Values 0–19 continue at 0x204d4f2,
            // while 20 or more (for example 200) load a literal and exit through 0x204d3fe.
            ctx.R0 = Memory.Read8(ctx.R6 + 6);
            uint t_57 = ctx.R0;
            uint t_58 = (uint)20;
            uint t_59 = t_57 - t_58;
            ctx.N = (int)t_59 < 0;
            ctx.Z = t_59 == 0;
            ctx.C = t_57 >= t_58;
            ctx.V = (int)((t_57 ^ t_58) & (t_57 ^ t_59)) < 0;
            if (!ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d4f2, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d67c);
            ctx.R0 = 2552177264u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fe, true);
            goto L_0204d3fe;
            }
            L_0204d4f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 3, true);
            uint t_60 = ctx.R6;
            uint t_61 = (uint)0;
            uint t_62 = t_60 + t_61;
            ctx.N = (int)t_62 < 0;
            ctx.Z = t_62 == 0;
            ctx.C = t_62 < t_60;
            ctx.V = (int)((t_60 ^ t_62) & (t_61 ^ t_62)) < 0;
            ctx.R0 = t_62;
            // PIPELINE: charge bl to 0x203e234
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203e234, true);
            ctx.R14 = 0x204d4f9;
            Recomp.PushActiveCall(0x204d4f8);
            Funcs.FUN_0203E234(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d4f8)) return;
            L_0204d4f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 2, true);
            // FUN_0203E234(entry) must return 0 to continue. Any other result writes the constant
            // 1 from R1 at base+2 and exits through the shared tail. R6 cannot be used for that
            // store here, because it holds the entry pointer.
            uint t_63 = ctx.R0;
            uint t_64 = (uint)0;
            uint t_65 = t_63 - t_64;
            ctx.N = (int)t_65 < 0;
            ctx.Z = t_65 == 0;
            ctx.C = t_63 >= t_64;
            ctx.V = (int)((t_63 ^ t_64) & (t_63 ^ t_65)) < 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d506, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d4e0, 2, true) + CPUTiming.FetchCycles(0x204d500, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            uint t_66 = (uint)1;
            ctx.N = (int)t_66 < 0;
            ctx.Z = t_66 == 0;
            ctx.R1 = t_66;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d680);
            ctx.R0 = 2937610605u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d3fe, true);
            goto L_0204d3fe;
            }
            L_0204d506:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d500, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d684);
            ctx.R0 = 828437228u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d50d;
            Recomp.PushActiveCall(0x204d50c);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d50c)) return;
            L_0204d50c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d500, 4, true);
            // The value 0 - 1 is formed as ~1 + 1, so sp+32 gets 0xFFFFFFFF. Each inner-loop
            // result is compared against this -1.
            ctx.R0 = (uint)1;
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            // This is the inner loop head, which calls FUN_02042DC4(2, sp+60, entry, sp+36). A
            // result of -1 goes to 0x204d52c, as does any other result while the word at sp+36 is
            // 0. A result other than -1 with a nonzero word goes to 0x204d534. The loop is
            // re-entered from 0x204d548.
            L_0204d514:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d500, 6, true);
            Recomp.NoteBlock(ctx, 0x204d514);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d514);
            ctx.R0 = (uint)2;
            ctx.R1 = ctx.R13 + 60;
            uint t_67 = ctx.R6;
            uint t_68 = (uint)0;
            uint t_69 = t_67 + t_68;
            ctx.N = (int)t_69 < 0;
            ctx.Z = t_69 == 0;
            ctx.C = t_69 < t_67;
            ctx.V = (int)((t_67 ^ t_69) & (t_68 ^ t_69)) < 0;
            ctx.R2 = t_69;
            ctx.R3 = ctx.R13 + 36;
            // PIPELINE: charge bl to 0x2042dc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2042dc4, true);
            ctx.R14 = 0x204d521;
            Recomp.PushActiveCall(0x204d520);
            Funcs.FUN_02042DC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d520)) return;
            L_0204d520:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            uint t_70 = ctx.R0;
            uint t_71 = ctx.R1;
            uint t_72 = t_70 - t_71;
            ctx.N = (int)t_72 < 0;
            ctx.Z = t_72 == 0;
            ctx.C = t_70 >= t_71;
            ctx.V = (int)((t_70 ^ t_71) & (t_70 ^ t_72)) < 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d52c, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            uint t_73 = ctx.R1;
            uint t_74 = (uint)0;
            uint t_75 = t_73 - t_74;
            ctx.N = (int)t_75 < 0;
            ctx.Z = t_75 == 0;
            ctx.C = t_73 >= t_74;
            ctx.V = (int)((t_73 ^ t_74) & (t_73 ^ t_75)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d534, true);
            goto L_0204d534;
            }
            }
            // This path gives up on the current entry. It calls FUN_0203C0D8 with a literal and
            // restarts the outer loop at 0x204d46c, which requests a new selector.
            L_0204d52c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d688);
            ctx.R0 = 2141654903u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d533;
            Recomp.PushActiveCall(0x204d532);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d532)) return;
            L_0204d532:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d46c, true);
            goto L_0204d46c;
            // R1 = ~1 = 0xFFFFFFFE (-2). A result of exactly -2 calls FUN_0203C0D8 twice with two
            // literals and retries FUN_02042DC4 from 0x204d514. Any other value continues at
            // 0x204d54a.
            L_0204d534:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 4, true);
            ctx.R1 = (uint)1;
            ctx.R1 = ~ctx.R1;
            uint t_76 = ctx.R0;
            uint t_77 = ctx.R1;
            uint t_78 = t_76 - t_77;
            ctx.N = (int)t_78 < 0;
            ctx.Z = t_78 == 0;
            ctx.C = t_76 >= t_77;
            ctx.V = (int)((t_76 ^ t_77) & (t_76 ^ t_78)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d54a, true);
            goto L_0204d54a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d520, 2, true) + CPUTiming.FetchCycles(0x204d540, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d68c);
            ctx.R0 = 4205345994u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d543;
            Recomp.PushActiveCall(0x204d542);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d542)) return;
            L_0204d542:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d540, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d690);
            ctx.R0 = 679509410u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d549;
            Recomp.PushActiveCall(0x204d548);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d548)) return;
            L_0204d548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d540, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d514, true);
            goto L_0204d514;
            // FUN_0203DC3C is called twice, first as (sp+40, entry) and then as (entry, sp+60), so
            // the entry swaps sides. At 0x204d62a the sp+40 buffer is passed again with the entry
            // first.
            L_0204d54a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d540, 4, true);
            ctx.R0 = ctx.R13 + 40;
            uint t_79 = ctx.R6;
            uint t_80 = (uint)0;
            uint t_81 = t_79 + t_80;
            ctx.N = (int)t_81 < 0;
            ctx.Z = t_81 == 0;
            ctx.C = t_81 < t_79;
            ctx.V = (int)((t_79 ^ t_81) & (t_80 ^ t_81)) < 0;
            ctx.R1 = t_81;
            // PIPELINE: charge bl to 0x203dc3c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203dc3c, true);
            ctx.R14 = 0x204d553;
            Recomp.PushActiveCall(0x204d552);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d552)) return;
            L_0204d552:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d540, 4, true);
            uint t_82 = ctx.R6;
            uint t_83 = (uint)0;
            uint t_84 = t_82 + t_83;
            ctx.N = (int)t_84 < 0;
            ctx.Z = t_84 == 0;
            ctx.C = t_84 < t_82;
            ctx.V = (int)((t_82 ^ t_84) & (t_83 ^ t_84)) < 0;
            ctx.R0 = t_84;
            ctx.R1 = ctx.R13 + 60;
            // PIPELINE: charge bl to 0x203dc3c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203dc3c, true);
            ctx.R14 = 0x204d55b;
            Recomp.PushActiveCall(0x204d55a);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d55a)) return;
            L_0204d55a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d540, 3, true) + CPUTiming.FetchCycles(0x204d560, 3, true);
            // R0 = entry, R1 = 1 and R2 = 0 are the arguments for FUN_020772E4, and R6 is reset to
            // 1 in the same step. The later base+2 stores, FUN_0203D064's first argument and the
            // stack word at sp+8 therefore all get 1. Because R6 no longer holds the entry,
            // 0x204d61c has to rebuild it.
            uint t_85 = ctx.R6;
            uint t_86 = (uint)0;
            uint t_87 = t_85 + t_86;
            ctx.C = t_87 < t_85;
            ctx.V = (int)((t_85 ^ t_87) & (t_86 ^ t_87)) < 0;
            ctx.R0 = t_87;
            ctx.R1 = (uint)1;
            ctx.R2 = (uint)0;
            uint t_88 = (uint)1;
            ctx.N = (int)t_88 < 0;
            ctx.Z = t_88 == 0;
            ctx.R6 = t_88;
            // PIPELINE: charge bl to 0x20772e4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20772e4, true);
            ctx.R14 = 0x204d567;
            Recomp.PushActiveCall(0x204d566);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d566)) return;
            L_0204d566:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d560, 4, true);
            // FUN_02025A68 is called with 12 and the word at sp+36. Then FUN_020750A0 gets the
            // sp+80 buffer again, and its result goes to FUN_02025A28 with 10, as at 0x204d4ca.
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            uint t_89 = (uint)12;
            ctx.N = (int)t_89 < 0;
            ctx.Z = t_89 == 0;
            ctx.R0 = t_89;
            // PIPELINE: charge bl to 0x2025a68
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a68, true);
            ctx.R14 = 0x204d56f;
            Recomp.PushActiveCall(0x204d56e);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d56e)) return;
            L_0204d56e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d560, 3, true);
            ctx.R0 = ctx.R13 + 80;
            // PIPELINE: charge bl to 0x20750a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750a0, true);
            ctx.R14 = 0x204d575;
            Recomp.PushActiveCall(0x204d574);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d574)) return;
            L_0204d574:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d560, 4, true);
            uint t_90 = ctx.R0;
            uint t_91 = (uint)0;
            uint t_92 = t_90 + t_91;
            ctx.C = t_92 < t_90;
            ctx.V = (int)((t_90 ^ t_92) & (t_91 ^ t_92)) < 0;
            ctx.R1 = t_92;
            uint t_93 = (uint)10;
            ctx.N = (int)t_93 < 0;
            ctx.Z = t_93 == 0;
            ctx.R0 = t_93;
            // PIPELINE: charge bl to 0x2025a28
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x204d57d;
            Recomp.PushActiveCall(0x204d57c);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d57c)) return;
            L_0204d57c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d560, 2, true) + CPUTiming.FetchCycles(0x204d580, 2, true);
            // FUN_02025A28 is called again, this time with 0 and a literal, after which
            // FUN_0203C0D8 gets another literal.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d694);
            ctx.R1 = 34598508u;
            uint t_94 = (uint)0;
            ctx.N = (int)t_94 < 0;
            ctx.Z = t_94 == 0;
            ctx.R0 = t_94;
            // PIPELINE: charge bl to 0x2025a28
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x204d585;
            Recomp.PushActiveCall(0x204d584);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d584)) return;
            L_0204d584:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d580, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d68c);
            ctx.R0 = 4205345994u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d58b;
            Recomp.PushActiveCall(0x204d58a);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d58a)) return;
            L_0204d58a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d580, 4, true);
            uint t_95 = ctx.R4;
            uint t_96 = (uint)0;
            uint t_97 = t_95 + t_96;
            ctx.C = t_97 < t_95;
            ctx.V = (int)((t_95 ^ t_97) & (t_96 ^ t_97)) < 0;
            ctx.R0 = t_97;
            uint t_98 = (uint)2;
            ctx.N = (int)t_98 < 0;
            ctx.Z = t_98 == 0;
            ctx.R1 = t_98;
            // PIPELINE: charge bl to 0x2076a18
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076a18, true);
            ctx.R14 = 0x204d593;
            Recomp.PushActiveCall(0x204d592);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d592)) return;
            L_0204d592:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d580, 2, true);
            // FUN_02076A18(record, 2) decides the branch. A result of 0 or more continues at
            // 0x204d5b6. A negative result writes 1 at base+2, calls FUN_02076A18(record, 2)
            // again, passes that result through FUN_0200DFB8, and leaves via 0x204d5b0. The flag
            // at sp+24 is still 1 there, so 0x204d632 ends the loop.
            uint t_99 = ctx.R0;
            uint t_100 = (uint)0;
            uint t_101 = t_99 - t_100;
            ctx.N = (int)t_101 < 0;
            ctx.Z = t_101 == 0;
            ctx.C = t_99 >= t_100;
            ctx.V = (int)((t_99 ^ t_100) & (t_99 ^ t_101)) < 0;
            if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5b6, true);
            goto L_0204d5b6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d580, 5, true) + CPUTiming.FetchCycles(0x204d5a0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            ctx.R1 = (uint)2;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            uint t_102 = ctx.R4;
            uint t_103 = (uint)0;
            uint t_104 = t_102 + t_103;
            ctx.N = (int)t_104 < 0;
            ctx.Z = t_104 == 0;
            ctx.C = t_104 < t_102;
            ctx.V = (int)((t_102 ^ t_104) & (t_103 ^ t_104)) < 0;
            ctx.R0 = t_104;
            // PIPELINE: charge bl to 0x2076a18
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076a18, true);
            ctx.R14 = 0x204d5a3;
            Recomp.PushActiveCall(0x204d5a2);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5a2)) return;
            L_0204d5a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 2, true);
            // PIPELINE: charge bl to 0x200dfb8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200dfb8, true);
            ctx.R14 = 0x204d5a7;
            Recomp.PushActiveCall(0x204d5a6);
            Funcs.FUN_0200DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5a6)) return;
            L_0204d5a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 4, true);
            // The value returned by FUN_0200DFB8 becomes the second argument of FUN_0203D064, and
            // R6 (1) is the first.
            ctx.R1 = ctx.R0;
            uint t_105 = ctx.R6;
            uint t_106 = (uint)0;
            uint t_107 = t_105 + t_106;
            ctx.N = (int)t_107 < 0;
            ctx.Z = t_107 == 0;
            ctx.C = t_107 < t_105;
            ctx.V = (int)((t_105 ^ t_107) & (t_106 ^ t_107)) < 0;
            ctx.R0 = t_107;
            // PIPELINE: charge bl to 0x203d064
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203d064, true);
            ctx.R14 = 0x204d5af;
            Recomp.PushActiveCall(0x204d5ae);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5ae)) return;
            L_0204d5ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d698);
            ctx.R0 = 2377075804u;
            // This FUN_0203C0D8 call is shared by the FUN_02076A18 failure and by the too-small
            // result at 0x204d5d4. Both then go to 0x204d61c with the flag at sp+24 still 1, which
            // exits after the entry is written back.
            L_0204d5b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 2, true);
            Recomp.NoteBlock(ctx, 0x204d5b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d5b0);
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d5b5;
            Recomp.PushActiveCall(0x204d5b4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5b4)) return;
            L_0204d5b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d61c, true);
            goto L_0204d61c;
            L_0204d5b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 3, true);
            // This repeats the pair used at 0x204d3e2: FUN_0203C160 is called with a literal, then
            // FUN_0203C2F8 with whatever R0 that call returns, and the result is checked against
            // 2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d69c);
            ctx.R0 = 3983066553u;
            // PIPELINE: charge bl to 0x203c160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204d5bd;
            Recomp.PushActiveCall(0x204d5bc);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5bc)) return;
            L_0204d5bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5a0, 2, true);
            // PIPELINE: charge bl to 0x203c2f8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x204d5c1;
            Recomp.PushActiveCall(0x204d5c0);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5c0)) return;
            L_0204d5c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 2, true);
            // A result of 2 goes to 0x204d5c4, which clears the flag at sp+24 so that 0x204d632
            // loops back to 0x204d46c. Any other value goes to FUN_02075834.
            uint t_108 = ctx.R0;
            uint t_109 = (uint)2;
            uint t_110 = t_108 - t_109;
            ctx.N = (int)t_110 < 0;
            ctx.Z = t_110 == 0;
            ctx.C = t_108 >= t_109;
            ctx.V = (int)((t_108 ^ t_109) & (t_108 ^ t_110)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5d0, true);
            goto L_0204d5d0;
            }
            // This label is reached when FUN_0203C2F8 returns 2 at either of its two checks, at
            // 0x204d5c0 or at 0x204d5ec.
            L_0204d5c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 3, true);
            Recomp.NoteBlock(ctx, 0x204d5c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x204d5c4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d6a0);
            ctx.R0 = 1952551939u;
            // PIPELINE: charge bl to 0x203c0d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204d5cb;
            Recomp.PushActiveCall(0x204d5ca);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5ca)) return;
            L_0204d5ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 3, true);
            ctx.R0 = (uint)0;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d61c, true);
            goto L_0204d61c;
            L_0204d5d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 2, true);
            // PIPELINE: charge bl to 0x2075834
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075834, true);
            ctx.R14 = 0x204d5d5;
            Recomp.PushActiveCall(0x204d5d4);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5d4)) return;
            L_0204d5d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 3, true);
            // FUN_02075834's result is compared unsigned with the word at sp+36. At least that
            // word (50 against 30) continues at 0x204d5e2. A smaller result (20 against 30) writes
            // 1 at base+2 and leaves through 0x204d5b0.
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            uint t_111 = ctx.R0;
            uint t_112 = ctx.R1;
            uint t_113 = t_111 - t_112;
            ctx.N = (int)t_113 < 0;
            ctx.Z = t_113 == 0;
            ctx.C = t_111 >= t_112;
            ctx.V = (int)((t_111 ^ t_112) & (t_111 ^ t_113)) < 0;
            if (ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5e2, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5c0, 3, true) + CPUTiming.FetchCycles(0x204d5e0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d650);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d6a4);
            ctx.R0 = 57058453u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5b0, true);
            goto L_0204d5b0;
            }
            L_0204d5e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204d6a8);
            ctx.R0 = 2591028527u;
            // PIPELINE: charge bl to 0x203c160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204d5e9;
            Recomp.PushActiveCall(0x204d5e8);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5e8)) return;
            L_0204d5e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 2, true);
            // PIPELINE: charge bl to 0x203c2f8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x204d5ed;
            Recomp.PushActiveCall(0x204d5ec);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5ec)) return;
            L_0204d5ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 2, true);
            uint t_114 = ctx.R0;
            uint t_115 = (uint)2;
            uint t_116 = t_114 - t_115;
            ctx.N = (int)t_116 < 0;
            ctx.Z = t_116 == 0;
            ctx.C = t_114 >= t_115;
            ctx.V = (int)((t_114 ^ t_115) & (t_114 ^ t_116)) < 0;
            // This is the second check of FUN_0203C2F8 against 2. Equal goes back to 0x204d5c4,
            // which clears the flag and loops again; any other value goes on to 0x204d5f2.
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5f2, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d5c4, true);
            goto L_0204d5c4;
            }
            L_0204d5f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 4, true);
            // R0 = 0 minus the word at sp+36, a reverse subtract, so with 30 stored there
            // FUN_02075840 receives 0xFFFFFFE2 (-30). The flags describe 0 - value, so C is set
            // only when the word is 0.
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            uint t_117 = ctx.R0;
            uint t_118 = (uint)0;
            uint t_119 = t_118 - t_117;
            ctx.N = (int)t_119 < 0;
            ctx.Z = t_119 == 0;
            ctx.C = t_118 >= t_117;
            ctx.V = (int)((t_118 ^ t_117) & (t_118 ^ t_119)) < 0;
            ctx.R0 = t_119;
            // PIPELINE: charge bl to 0x2075840
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840, true);
            ctx.R14 = 0x204d5fb;
            Recomp.PushActiveCall(0x204d5fa);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d5fa)) return;
            L_0204d5fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d5e0, 3, true) + CPUTiming.FetchCycles(0x204d600, 11, true);
            // Five stack arguments are laid out at sp+0..16: 0, 0, R6 (1), sp+40 and sp+60. The
            // register arguments are the index from sp+28, R7 (the selector's upper part), the low
            // byte from sp+20, and 0.
            ctx.R0 = (uint)0;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R0 = ctx.R13 + 40;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R13 + 60;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            uint t_120 = ctx.R7;
            uint t_121 = (uint)0;
            uint t_122 = t_120 + t_121;
            ctx.C = t_122 < t_120;
            ctx.V = (int)((t_120 ^ t_122) & (t_121 ^ t_122)) < 0;
            ctx.R1 = t_122;
            uint t_123 = (uint)0;
            ctx.N = (int)t_123 < 0;
            ctx.Z = t_123 == 0;
            ctx.R3 = t_123;
            // PIPELINE: charge bl to 0x204cf84
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204cf84, true);
            ctx.R14 = 0x204d617;
            Recomp.PushActiveCall(0x204d616);
            Funcs.FUN_0204CF84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d616)) return;
            L_0204d616:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d600, 2, true);
            // A zero result from FUN_0204CF84 exits via 0x204d63a, and a nonzero one restarts the
            // outer loop. This compare writes only Z, C and V, leaving N at its earlier value.
            uint t_124 = ctx.R0;
            uint t_125 = (uint)0;
            uint t_126 = t_124 - t_125;
            ctx.Z = t_126 == 0;
            ctx.C = t_124 >= t_125;
            ctx.V = (int)((t_124 ^ t_125) & (t_124 ^ t_126)) < 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d63a, true);
            goto L_0204d63a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d600, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d46c, true);
            goto L_0204d46c;
            // The entry address is rebuilt from R4, R7 and R5 as at 0x204d4d2, because R6 was
            // reset to 1 at 0x204d55a. It is then passed with sp+40 to FUN_0203DC3C.
            L_0204d61c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d600, 2, true);
            uint t_127 = ctx.R7;
            ctx.Z = t_127 == 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d626, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d62a, true);
            goto L_0204d62a;
            }
            L_0204d626:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 200u;
            L_0204d62a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 4, true);
            uint t_128 = ctx.R0;
            uint t_129 = ctx.R5;
            uint t_130 = t_128 + t_129;
            ctx.N = (int)t_130 < 0;
            ctx.Z = t_130 == 0;
            ctx.C = t_130 < t_128;
            ctx.V = (int)((t_128 ^ t_130) & (t_129 ^ t_130)) < 0;
            ctx.R0 = t_130;
            ctx.R1 = ctx.R13 + 40;
            // PIPELINE: charge bl to 0x203dc3c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203dc3c, true);
            ctx.R14 = 0x204d633;
            Recomp.PushActiveCall(0x204d632);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d632)) return;
            L_0204d632:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 3, true);
            // The flag at sp+24 decides the outcome. If it is nonzero (set at 0x204d46c and
            // untouched on the 0x204d5b0 paths), the function exits. If it is zero (cleared at
            // 0x204d5ca), the outer loop restarts.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            uint t_131 = ctx.R0;
            uint t_132 = (uint)0;
            uint t_133 = t_131 - t_132;
            ctx.Z = t_133 == 0;
            ctx.C = t_131 >= t_132;
            ctx.V = (int)((t_131 ^ t_132) & (t_131 ^ t_133)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d63a, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204d46c, true);
            goto L_0204d46c;
            }
            // This is the shared exit. R5 is zeroed, FUN_0205C7B4(0) and FUN_0205C264(0) run, and
            // R5 becomes the return value in R0, so every path through here returns 0.
            L_0204d63a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d620, 3, true) + CPUTiming.FetchCycles(0x204d640, 1, true);
            ctx.R0 = (uint)0;
            uint t_134 = (uint)0;
            ctx.N = (int)t_134 < 0;
            ctx.Z = t_134 == 0;
            ctx.R5 = t_134;
            // PIPELINE: charge bl to 0x205c7b4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x204d643;
            Recomp.PushActiveCall(0x204d642);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d642)) return;
            L_0204d642:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d640, 1, true);
            uint t_135 = (uint)0;
            ctx.N = (int)t_135 < 0;
            ctx.Z = t_135 == 0;
            ctx.R0 = t_135;
            L_0204d644:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204d640, 2, true);
            // PIPELINE: charge bl to 0x205c264
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c264, true);
            ctx.R14 = 0x204d649;
            Recomp.PushActiveCall(0x204d648);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204d648)) return;
            L_0204d648:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x204d640, 3, true);
            uint t_136 = ctx.R5;
            uint t_137 = (uint)0;
            uint t_138 = t_136 + t_137;
            ctx.N = (int)t_138 < 0;
            ctx.Z = t_138 == 0;
            ctx.C = t_138 < t_136;
            ctx.V = (int)((t_136 ^ t_138) & (t_137 ^ t_138)) < 0;
            ctx.R0 = t_138;
            // Releasing the 96 bytes of locals leaves R13 at the saved r3. After the six-word pop
            // R13 is 24 bytes higher, which equals its value on entry.
            ctx.R13 = ctx.R13 + 96;
            // pop {r3, r4, r5, r6, r7, r14}
            uint sp_2 = ctx.R13;
            uint ea_2 = sp_2;
            ctx.R3 = Memory.Read32(ea_2);
            ctx.R4 = Memory.Read32(ea_2 + 4u);
            ctx.R5 = Memory.Read32(ea_2 + 8u);
            ctx.R6 = Memory.Read32(ea_2 + 12u);
            ctx.R7 = Memory.Read32(ea_2 + 16u);
            // The saved r14 slot is read into target rather than into R14, so the return goes
            // through the checks below. R14 keeps the value set by the last call.
            uint target = Memory.Read32(ea_2 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_2, 6, false);
            ctx.R13 = sp_2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
            // A target equal to the caller's return address skips this block and goes straight to
            // the CPSR update and return. Any other target is first matched against this
            // function's block labels.
            if ((target & ~1u) != retAddr) {
                switch (target & ~1u) {
                    case 0x204d3f8u: goto L_0204d3f8;
                    case 0x204d3fcu: goto L_0204d3fc;
                    case 0x204d3feu: goto L_0204d3fe;
                    case 0x204d404u: goto L_0204d404;
                    case 0x204d414u: goto L_0204d414;
                    case 0x204d428u: goto L_0204d428;
                    case 0x204d438u: goto L_0204d438;
                    case 0x204d468u: goto L_0204d468;
                    case 0x204d46cu: goto L_0204d46c;
                    case 0x204d496u: goto L_0204d496;
                    case 0x204d498u: goto L_0204d498;
                    case 0x204d4b0u: goto L_0204d4b0;
                    case 0x204d4bcu: goto L_0204d4bc;
                    case 0x204d4dcu: goto L_0204d4dc;
                    case 0x204d4e0u: goto L_0204d4e0;
                    case 0x204d4f2u: goto L_0204d4f2;
                    case 0x204d506u: goto L_0204d506;
                    case 0x204d514u: goto L_0204d514;
                    case 0x204d52cu: goto L_0204d52c;
                    case 0x204d534u: goto L_0204d534;
                    case 0x204d54au: goto L_0204d54a;
                    case 0x204d5b0u: goto L_0204d5b0;
                    case 0x204d5b6u: goto L_0204d5b6;
                    case 0x204d5c4u: goto L_0204d5c4;
                    case 0x204d5d0u: goto L_0204d5d0;
                    case 0x204d5e2u: goto L_0204d5e2;
                    case 0x204d5f2u: goto L_0204d5f2;
                    case 0x204d61cu: goto L_0204d61c;
                    case 0x204d626u: goto L_0204d626;
                    case 0x204d62au: goto L_0204d62a;
                    case 0x204d63au: goto L_0204d63a;
                    case 0x204d644u: goto L_0204d644;
                }
                // A target that is not in the switch but lies in [0x204d3ce, 0x204d6ac), which
                // covers the body up to four bytes past the last literal-pool word at 0x204d6a8,
                // raises JumpError. For example, 0x204d400 - 0x204d3ce = 0x32 < 0x2de, so it
                // throws. The entry 0x204d3cc wraps to a large value and passes on.
                if ((target & ~1u) - 0x204d3ceu < 0x2deu) {
                    throw Recomp.JumpError("FUN_0204D3CC", 0x204d64cu, target);
                }
                // A target outside the function goes through IndirectJump. TailJump then receives
                // the current R14 and the caller's return address that was saved at entry.
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkReg, retAddr);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the popped target,
            // not from the current R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }
    }
}
