/*
 * Emulates two guest-CPU routines on a RecompContext, charging CPU cycles to Scheduler.Cycles and
 * keeping the N/Z/C/V flags in step with each emulated instruction. FUN_020A6148 is a state
 * machine: each switch case is a block labelled with the decimal form of the guest address where
 * it starts, and resumePoint moves control between blocks, through calls to other Funcs routines
 * and back. It saves R4–R7 and the return address, reserves a 44-byte local frame, and fills slots
 * at sp+20, sp+28 and sp+36 either by storing to them or by passing their addresses to callees.
 * Both of its ending sequences pass those three slots to FUN_020A414C, then restore the saved
 * registers and return a result in R0. FUN_020A6208 sets R0 to 0xFFFFFFFF and returns.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The first argument arrives in R0 and is kept in R5; the second, in R1, chooses which
            /// of two calls starts the routine. The result is left in R0.
            /// </summary>
            public static void FUN_020A6148(RecompContext ctx)
            {
                Recomp.NoteEntry(34234696);
                // EXITPOINT is the caller's return address with the Thumb bit cleared. The
                // epilogue compares the popped return address against it to decide between a plain
                // return and an emulated jump.
                uint EXITPOINT = ctx.R14 & ~1u;
                // Each case label is a guest address written in decimal. For example, 0x020A6148
                // is 34234696, the entry block, and 0x020A615E is 34234718, as the pairs in the
                // epilogue's jump table show.
                uint resumePoint = 34234696;
                // When a resume is pending, the chain asks Recomp to claim each return point in
                // turn. The first one it accepts becomes the starting block; if none is accepted,
                // execution starts at the entry block.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34234716)) { resumePoint = 34234716; }
                    else if (Recomp.TakePendingResume(34234718)) { resumePoint = 34234718; }
                    else if (Recomp.TakePendingResume(34234722)) { resumePoint = 34234722; }
                    else if (Recomp.TakePendingResume(34234732)) { resumePoint = 34234732; }
                    else if (Recomp.TakePendingResume(34234742)) { resumePoint = 34234742; }
                    else if (Recomp.TakePendingResume(34234770)) { resumePoint = 34234770; }
                    else if (Recomp.TakePendingResume(34234772)) { resumePoint = 34234772; }
                    else if (Recomp.TakePendingResume(34234778)) { resumePoint = 34234778; }
                    else if (Recomp.TakePendingResume(34234784)) { resumePoint = 34234784; }
                    else if (Recomp.TakePendingResume(34234790)) { resumePoint = 34234790; }
                    else if (Recomp.TakePendingResume(34234794)) { resumePoint = 34234794; }
                    else if (Recomp.TakePendingResume(34234818)) { resumePoint = 34234818; }
                    else if (Recomp.TakePendingResume(34234824)) { resumePoint = 34234824; }
                    else if (Recomp.TakePendingResume(34234838)) { resumePoint = 34234838; }
                    else if (Recomp.TakePendingResume(34234846)) { resumePoint = 34234846; }
                    else if (Recomp.TakePendingResume(34234848)) { resumePoint = 34234848; }
                    else if (Recomp.TakePendingResume(34234854)) { resumePoint = 34234854; }
                    else if (Recomp.TakePendingResume(34234860)) { resumePoint = 34234860; }
                    else if (Recomp.TakePendingResume(34234866)) { resumePoint = 34234866; }
                    else if (Recomp.TakePendingResume(34234868)) { resumePoint = 34234868; }
                }

                // The loop runs until a block returns or throws; every block ends by setting
                // resumePoint and continuing, so blocks can also jump backward.
                while (true)
                {
                    switch (resumePoint)
                    {
                        // Entry block: pushes registers, sets up the frame and chooses between the
                        // two opening calls.
                        case 34234696:
                        {
                            Cycles += CPUTiming.FetchCycles(0x20A6140u, 5, true);
                            Recomp.NoteBlock(ctx, 34234696);
                            // Pending scheduler events are serviced only at block heads that call
                            // HandleEvents, here and at 34234772, once the cycle count has reached
                            // NextEvent.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34234696); }
                            var r13 = ctx.R13;
                            // The five words R4, R5, R6, R7 and R14 take 20 bytes below the old
                            // stack pointer, lowest register at the lowest address. The epilogue
                            // reads them back in the same order.
                            var stackaddr = r13 - 20u;
                            Memory.Write32(stackaddr, ctx.R4);
                            Memory.Write32(stackaddr + 4, ctx.R5);
                            Memory.Write32(stackaddr + 8, ctx.R6);
                            Memory.Write32(stackaddr + 12, ctx.R7);
                            Memory.Write32(stackaddr + 16, ctx.R14);
                            Cycles -= CPUTiming.SequentialSaving(stackaddr, 5, true);
                            ctx.R13 = r13 - 20u;
                            // 44 more bytes of locals: sp+0 to sp+12 hold outgoing arguments for
                            // FUN_020AD700, and sp+16 to sp+36 are local slots.
                            ctx.R13 = ctx.R13 - 44;
                            // R5 keeps the first argument for the whole routine and is copied back
                            // into R0 before several later calls.
                            ctx.R5 = ctx.R0;
                            var r1_0 = ctx.R1;
                            // This is a compare of R1 with 0. C always ends set and V always ends
                            // clear, so the signed less-than test N != V reduces to R1's top bit.
                            var sign = r1_0 >= ((0u));
                            var r1_1 = r1_0 - 0u;
                            ctx.N = (int)r1_1 < 0;
                            ctx.Z = r1_1 == 0;
                            ctx.C = sign;
                            ctx.V = (int)((r1_0 ^ 0u) & (r1_0 ^ r1_1)) < 0;
                            // For example, R1 = 0xFFFFFFFF gives N true and V false, so control
                            // goes to 34234718, which calls FUN_020B0028 with R1 unchanged.
                            var branch = (ctx.N != ctx.V);
                            if (branch)
                            {
                                Cycles += CPUTiming.JumpCycles(0x20A615Eu, true);
                                resumePoint = 34234718;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(0x20A6140u, 5, true);
                            // On the non-negative path R1 becomes R1 + word[R5+40] − 1. For
                            // example, R1 = 3 with 10 at R5+40 gives 12, and C ends set because 13
                            // ≥ 1.
                            ctx.R2 = Word(ctx.R5 + 40u);
                            var r1_2 = ctx.R1 + ctx.R2;
                            ctx.R1 = r1_2;
                            var r1_3 = r1_2;
                            var sign_0 = r1_3 >= ((1u));
                            var r1_4 = r1_3 - 1u;
                            ctx.N = (int)r1_4 < 0;
                            ctx.Z = r1_4 == 0;
                            ctx.C = sign_0;
                            ctx.V = (int)((r1_3 ^ 1u) & (r1_3 ^ r1_4)) < 0;
                            ctx.R1 = r1_4;
                            Cycles += CPUTiming.JumpCycles(0x20B0034u, true);
                            // The return address handed to the callee is the next block's address
                            // with bit 0 set for Thumb: 0x020A615D & ~1 is 0x020A615C, which is
                            // 34234716.
                            ctx.R14 = 0x020A615D;
                            Recomp.PushActiveCall(34234716);
                            Funcs.FUN_020B0034(ctx);
                            Recomp.PopActiveCall();
                            // If the callee leaves Recomp unwinding, TryResumeAt decides whether
                            // this frame continues at the return block. When it does not, the
                            // routine returns at once without running its epilogue.
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234716)) { return; }
                            }
                            resumePoint = 34234716;
                            continue;
                        }
                        // The return point after FUN_020B0034 only joins the shared path at
                        // 34234722, skipping the other opening call.
                        case 34234716:
                        {
                            Cycles += CPUTiming.FetchCycles(0x20A6140u, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x20A6162u, true);
                            resumePoint = 34234722;
                            continue;
                        }
                        // Opening call for a negative R1. R0 still holds the first argument and R1
                        // the negative value.
                        case 34234718:
                        {
                            Cycles += CPUTiming.FetchCycles(0x20A6140u, 1, true) + CPUTiming.FetchCycles(34234720, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x20B0028u, true);
                            ctx.R14 = 0x020A6163;
                            Recomp.PushActiveCall(34234722);
                            Funcs.FUN_020B0028(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234722)) { return; }
                            }
                            resumePoint = 34234722;
                            continue;
                        }
                        // Both opening calls meet here. The value each leaves in R0 becomes R1,
                        // and the address of the local slot at sp+36, also kept in R7, becomes R0
                        // for FUN_020A46E4.
                        case 34234722:
                        {
                            Cycles += CPUTiming.FetchCycles(34234720, 5, true);
                            // R7 holds sp+36 until the end so that both ending sequences can pass
                            // the same slot to FUN_020A414C.
                            ctx.R7 = ctx.R13 + 36u;
                            var r1_5 = ctx.R0;
                            ctx.R1 = r1_5;
                            var r0_0 = ctx.R7;
                            var r0_1 = r0_0 + 0u;
                            ctx.N = (int)r0_1 < 0;
                            ctx.Z = r0_1 == 0;
                            ctx.C = r0_1 < r0_0;
                            ctx.V = (int)((r0_0 ^ r0_1) & (0u ^ r0_1)) < 0;
                            ctx.R0 = r0_1;
                            Cycles += CPUTiming.JumpCycles(0x20A46E4u, true);
                            ctx.R14 = 0x020A616D;
                            Recomp.PushActiveCall(34234732);
                            Funcs.FUN_020A46E4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234732)) { return; }
                            }
                            resumePoint = 34234732;
                            continue;
                        }
                        // Calls FUN_020B0028 a second time with the first argument and R1 = ~0 =
                        // 0xFFFFFFFF. N ends set and Z clear from the MVN, while C and V come from
                        // the +0 move and stay clear.
                        case 34234732:
                        {
                            Cycles += CPUTiming.FetchCycles(34234720, 5, true);
                            ctx.R1 = 0u;
                            var r0_2 = ctx.R5;
                            var r0_3 = r0_2 + 0u;
                            ctx.C = r0_3 < r0_2;
                            ctx.V = (int)((r0_2 ^ r0_3) & (0u ^ r0_3)) < 0;
                            ctx.R0 = r0_3;
                            var r1_6 = ~ctx.R1;
                            ctx.N = (int)r1_6 < 0;
                            ctx.Z = r1_6 == 0;
                            ctx.R1 = r1_6;
                            Cycles += CPUTiming.JumpCycles(0x20B0028u, true);
                            ctx.R14 = 0x020A6177;
                            Recomp.PushActiveCall(34234742);
                            Funcs.FUN_020B0028(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234742)) { return; }
                            }
                            resumePoint = 34234742;
                            continue;
                        }
                        // Sets up two pairs of words: 0x01000001 at sp+28 and sp+20, and 0 at
                        // sp+32 and sp+24. R4 is zeroed here and is the value later moved to R0 on
                        // the direct path.
                        case 34234742:
                        {
                            Cycles += CPUTiming.FetchCycles(34234720, 5, true) + CPUTiming.FetchCycles(34234752, 5, true);
                            Cycles += CPUTiming.ReadWordCycles(0x020A61F8u);
                            ctx.R1 = 0x01000001;
                            ctx.R4 = ((0u));
                            Memory.Write32(ctx.R13 + 28, ctx.R1);
                            Memory.Write32(ctx.R13 + 20, ctx.R1);
                            ctx.R2 = Word(ctx.R13 + 36u);
                            Cycles += CPUTiming.ReadWordCycles(0x020A61FCu);
                            ctx.R1 = 0x08001000;
                            Memory.Write32(ctx.R13 + 32, ctx.R4);
                            Memory.Write32(ctx.R13 + 24, ctx.R4);
                            // Only Z is updated by this compare. The word stored at sp+36 by
                            // FUN_020A46E4 is compared with 0x08001000, and any other value takes
                            // the FUN_020AD700 path at 34234794.
                            var zero = ctx.R2 - ctx.R1 == 0;
                            ctx.Z = zero;
                            if (!zero)
                            {
                                Cycles += CPUTiming.JumpCycles(0x20A61AAu, true);
                                resumePoint = 34234794;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(34234752, 4, true);
                            Cycles += CPUTiming.ReadWordCycles(0x020A6200u);
                            // Equal case: FUN_020A5B64 is called with the first argument in R0 and
                            // 34639661 in R1, and its result is saved in R4 at 34234770 as this
                            // path's return value.
                            ctx.R1 = 34639661;
                            var r0_4 = ctx.R5;
                            var r0_5 = r0_4 + 0u;
                            ctx.N = (int)r0_5 < 0;
                            ctx.Z = r0_5 == 0;
                            ctx.C = r0_5 < r0_4;
                            ctx.V = (int)((r0_4 ^ r0_5) & (0u ^ r0_5)) < 0;
                            ctx.R0 = r0_5;
                            Cycles += CPUTiming.JumpCycles(0x20A5B64u, true);
                            ctx.R14 = 0x020A6193;
                            Recomp.PushActiveCall(34234770);
                            Funcs.FUN_020A5B64(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234770)) { return; }
                            }
                            resumePoint = 34234770;
                            continue;
                        }
                        // The result of FUN_020A5B64 is moved into R4 with flags set. C and V stay
                        // clear because the move adds zero.
                        case 34234770:
                        {
                            Cycles += CPUTiming.FetchCycles(34234752, 1, true);
                            var r0_6 = ctx.R0;
                            var r0_7 = r0_6 + 0u;
                            ctx.N = (int)r0_7 < 0;
                            ctx.Z = r0_7 == 0;
                            ctx.C = r0_7 < r0_6;
                            ctx.V = (int)((r0_6 ^ r0_7) & (0u ^ r0_7)) < 0;
                            ctx.R4 = r0_7;
                            resumePoint = 34234772;
                            continue;
                        }
                        // First ending sequence. It is reached from the FUN_020A5B64 path and, as
                        // a backward jump, from 34234846, and it passes sp+20, sp+28 and sp+36 to
                        // FUN_020A414C in that order.
                        case 34234772:
                        {
                            Cycles += CPUTiming.FetchCycles(34234752, 3, true);
                            Recomp.NoteBlock(ctx, 34234772);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34234772); }
                            // R0 is rebuilt from sp before each FUN_020A414C call, so these calls
                            // work on the frame's fixed slots, whatever value the previous call
                            // left in R0.
                            ctx.R0 = ctx.R13 + 20u;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A619B;
                            Recomp.PushActiveCall(34234778);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234778)) { return; }
                            }
                            resumePoint = 34234778;
                            continue;
                        }
                        case 34234778:
                        {
                            Cycles += CPUTiming.FetchCycles(34234752, 3, true);
                            ctx.R0 = ctx.R13 + 28u;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A61A1;
                            Recomp.PushActiveCall(34234784);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234784)) { return; }
                            }
                            resumePoint = 34234784;
                            continue;
                        }
                        case 34234784:
                        {
                            Cycles += CPUTiming.FetchCycles(34234784, 3, true);
                            var r0_8 = ctx.R7;
                            var r0_9 = r0_8 + 0u;
                            ctx.N = (int)r0_9 < 0;
                            ctx.Z = r0_9 == 0;
                            ctx.C = r0_9 < r0_8;
                            ctx.V = (int)((r0_8 ^ r0_9) & (0u ^ r0_9)) < 0;
                            ctx.R0 = r0_9;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A61A7;
                            Recomp.PushActiveCall(34234790);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234790)) { return; }
                            }
                            resumePoint = 34234790;
                            continue;
                        }
                        // After the three FUN_020A414C calls, R0 = R4 is the return value, and
                        // control goes to the shared epilogue at 34234868.
                        case 34234790:
                        {
                            Cycles += CPUTiming.FetchCycles(34234784, 2, true);
                            var r0_10 = ctx.R4;
                            var r0_11 = r0_10 + 0u;
                            ctx.N = (int)r0_11 < 0;
                            ctx.Z = r0_11 == 0;
                            ctx.C = r0_11 < r0_10;
                            ctx.V = (int)((r0_10 ^ r0_11) & (0u ^ r0_11)) < 0;
                            ctx.R0 = r0_11;
                            Cycles += CPUTiming.JumpCycles(0x20A61F4u, true);
                            resumePoint = 34234868;
                            continue;
                        }
                        // Not-equal case: builds the four stacked arguments for FUN_020AD700, with
                        // the register arguments R0 = first argument, R1 = sp+36, R2 = sp+28 and
                        // R3 = sp+20.
                        case 34234794:
                        {
                            Cycles += CPUTiming.FetchCycles(34234784, 11, true) + CPUTiming.FetchCycles(34234816, 1, true);
                            // sp+0 receives whatever R0 holds here, which is the value
                            // FUN_020B0028 returned at 34234742, since that block does not write
                            // R0.
                            Memory.Write32(ctx.R13, ctx.R0);
                            Cycles += CPUTiming.ReadWordCycles(0x020A6204u);
                            // The constant 666 goes to sp+8 as an argument and stays in R6, so
                            // that 34234824 can compare it with the word at sp+16.
                            ctx.R6 = 666;
                            Memory.Write32(ctx.R13 + 4, ctx.R4);
                            Memory.Write32(ctx.R13 + 8, ctx.R6);
                            ctx.R0 = ctx.R13 + 16u;
                            // sp+12 holds the address sp+16, so FUN_020AD700 receives a pointer to
                            // the local slot that 34234824 later reads.
                            Memory.Write32(ctx.R13 + 12, ctx.R0);
                            ctx.R0 = ctx.R5;
                            var r0_12 = ctx.R7;
                            var r0_13 = r0_12 + 0u;
                            ctx.N = (int)r0_13 < 0;
                            ctx.Z = r0_13 == 0;
                            ctx.C = r0_13 < r0_12;
                            ctx.V = (int)((r0_12 ^ r0_13) & (0u ^ r0_13)) < 0;
                            ctx.R1 = r0_13;
                            ctx.R2 = ctx.R13 + 28u;
                            ctx.R3 = ctx.R13 + 20u;
                            Cycles += CPUTiming.JumpCycles(0x20AD700u, true);
                            ctx.R14 = 0x020A61C3;
                            Recomp.PushActiveCall(34234818);
                            Funcs.FUN_020AD700(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234818)) { return; }
                            }
                            resumePoint = 34234818;
                            continue;
                        }
                        // A zero result from FUN_020AD700 goes straight to the second ending
                        // sequence at 34234848. Any nonzero result goes on to inspect the word at
                        // sp+16.
                        case 34234818:
                        {
                            Cycles += CPUTiming.FetchCycles(34234816, 2, true);
                            var r0_14 = ctx.R0;
                            var sign_8 = r0_14 >= ((0u));
                            var r0_15 = r0_14 - 0u;
                            var zero_0 = r0_15 == 0;
                            ctx.N = (int)r0_15 < 0;
                            ctx.Z = zero_0;
                            ctx.C = sign_8;
                            ctx.V = (int)((r0_14 ^ 0u) & (r0_14 ^ r0_15)) < 0;
                            if (!zero_0)
                            {
                                Cycles += CPUTiming.JumpCycles(0x20A61C8u, true);
                                resumePoint = 34234824;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(34234816, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x20A61E0u, true);
                            resumePoint = 34234848;
                            continue;
                        }
                        // If the word at sp+16 equals 666, which is still in R6, control goes to
                        // 34234848. Otherwise FUN_020B0008 is called on sp+28 and then on sp+20
                        // before control loops back.
                        case 34234824:
                        {
                            Cycles += CPUTiming.FetchCycles(34234816, 3, true);
                            ctx.R0 = Word(ctx.R13 + 16u);
                            var r0_16 = ctx.R0;
                            var sign_9 = r0_16 >= ctx.R6;
                            var r0_17 = r0_16 - ctx.R6;
                            var zero_1 = r0_17 == 0;
                            ctx.N = (int)r0_17 < 0;
                            ctx.Z = zero_1;
                            ctx.C = sign_9;
                            ctx.V = (int)((r0_16 ^ ctx.R6) & (r0_16 ^ r0_17)) < 0;
                            if (zero_1)
                            {
                                Cycles += CPUTiming.JumpCycles(0x20A61E0u, true);
                                resumePoint = 34234848;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(34234816, 4, true);
                            var r0_18 = ctx.R5;
                            var r0_19 = r0_18 + 0u;
                            ctx.N = (int)r0_19 < 0;
                            ctx.Z = r0_19 == 0;
                            ctx.C = r0_19 < r0_18;
                            ctx.V = (int)((r0_18 ^ r0_19) & (0u ^ r0_19)) < 0;
                            ctx.R0 = r0_19;
                            // The slots at sp+28 and sp+20 are passed to FUN_020B0008 in that
                            // order, each with the first argument in R0.
                            ctx.R1 = ctx.R13 + 28u;
                            Cycles += CPUTiming.JumpCycles(0x20B0008u, true);
                            ctx.R14 = 0x020A61D7;
                            Recomp.PushActiveCall(34234838);
                            Funcs.FUN_020B0008(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234838)) { return; }
                            }
                            resumePoint = 34234838;
                            continue;
                        }
                        case 34234838:
                        {
                            Cycles += CPUTiming.FetchCycles(34234816, 4, true);
                            var r0_20 = ctx.R5;
                            var r0_21 = r0_20 + 0u;
                            ctx.N = (int)r0_21 < 0;
                            ctx.Z = r0_21 == 0;
                            ctx.C = r0_21 < r0_20;
                            ctx.V = (int)((r0_20 ^ r0_21) & (0u ^ r0_21)) < 0;
                            ctx.R0 = r0_21;
                            ctx.R1 = ctx.R13 + 20u;
                            Cycles += CPUTiming.JumpCycles(0x20B0008u, true);
                            ctx.R14 = 0x020A61DF;
                            Recomp.PushActiveCall(34234846);
                            Funcs.FUN_020B0008(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234846)) { return; }
                            }
                            resumePoint = 34234846;
                            continue;
                        }
                        // Jumps back to 34234772, so this path finishes through the first ending
                        // sequence and returns R0 = R4. In this routine R4 was last set to 0 at
                        // 34234742 on this path.
                        case 34234846:
                        {
                            Cycles += CPUTiming.FetchCycles(34234816, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x20A6194u, true);
                            resumePoint = 34234772;
                            continue;
                        }
                        // Second ending sequence. It passes the same three slots as 34234772, in
                        // the same order, but returns R4 − 1 instead of R4.
                        case 34234848:
                        {
                            Cycles += CPUTiming.FetchCycles(34234848, 3, true);
                            ctx.R0 = ctx.R13 + 20u;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A61E7;
                            Recomp.PushActiveCall(34234854);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234854)) { return; }
                            }
                            resumePoint = 34234854;
                            continue;
                        }
                        case 34234854:
                        {
                            Cycles += CPUTiming.FetchCycles(34234848, 3, true);
                            ctx.R0 = ctx.R13 + 28u;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A61ED;
                            Recomp.PushActiveCall(34234860);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234860)) { return; }
                            }
                            resumePoint = 34234860;
                            continue;
                        }
                        case 34234860:
                        {
                            Cycles += CPUTiming.FetchCycles(34234848, 3, true);
                            var r0_22 = ctx.R7;
                            var r0_23 = r0_22 + 0u;
                            ctx.N = (int)r0_23 < 0;
                            ctx.Z = r0_23 == 0;
                            ctx.C = r0_23 < r0_22;
                            ctx.V = (int)((r0_22 ^ r0_23) & (0u ^ r0_23)) < 0;
                            ctx.R0 = r0_23;
                            Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
                            ctx.R14 = 0x020A61F3;
                            Recomp.PushActiveCall(34234866);
                            Funcs.FUN_020A414C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding)
                            {
                                if (!Recomp.TryResumeAt(34234866)) { return; }
                            }
                            resumePoint = 34234866;
                            continue;
                        }
                        // R0 = R4 − 1 with flags from the subtraction. With R4 as last set in this
                        // routine, 0 − 1 gives 0xFFFFFFFF, N set and C clear.
                        case 34234866:
                        {
                            Cycles += CPUTiming.FetchCycles(34234848, 1, true);
                            var r0_24 = ctx.R4;
                            var sign_13 = r0_24 >= 1u;
                            var r0_25 = r0_24 - 1u;
                            ctx.N = (int)r0_25 < 0;
                            ctx.Z = r0_25 == 0;
                            ctx.C = sign_13;
                            ctx.V = (int)((r0_24 ^ 1u) & (r0_24 ^ r0_25)) < 0;
                            ctx.R0 = r0_25;
                            resumePoint = 34234868;
                            continue;
                        }
                        // Shared epilogue: frees the 44-byte locals, reloads R4–R7 and the saved
                        // return address from the 20 bytes pushed at entry, and returns.
                        case 34234868:
                        {
                            // One extra cycle is charged on top of the fetch cost for this block.
                            Cycles += 1;
                            Cycles += CPUTiming.FetchCycles(34234848, 2, true);
                            ctx.R13 = ctx.R13 + 44u;
                            var r13_2 = ctx.R13;
                            var dstaddr = (r13_2);
                            ctx.R4 = Memory.Read32(dstaddr);
                            ctx.R5 = Memory.Read32(dstaddr + 4);
                            ctx.R6 = Memory.Read32(dstaddr + 8);
                            ctx.R7 = Memory.Read32(dstaddr + 12);
                            var addr = Memory.Read32(dstaddr + 16);
                            // SequentialSaving is subtracted once for the five-word burst,
                            // matching the charge taken for the push at entry.
                            Cycles -= CPUTiming.SequentialSaving(dstaddr, 5, false);
                            // The stack pointer returns to its value on entry: 44 + 20 bytes are
                            // released, matching the two subtractions in the entry block.
                            ctx.R13 = r13_2 + 20u;
                            Cycles += CPUTiming.JumpCycles(addr, ((addr & 0x1) != 0));
                            // A plain return to the caller skips this block. A different popped
                            // address is handled as a jump: first to a known block of this
                            // routine, otherwise out through Recomp.
                            if ((addr & ~1u) != EXITPOINT)
                            {
                                var tmpaddr = addr & ~1u;
                                // Jump to every place we may have jumped into in this function.
                                if (tmpaddr == 0x020A615E/* FUN_020A6148 [+22] */) { resumePoint = 34234718; continue; }
                                if (tmpaddr == 0x020A6162/* FUN_020A6148 [+26] */) { resumePoint = 34234722; continue; }
                                if (tmpaddr == 0x020A6194/* FUN_020A6148 [+76] */) { resumePoint = 34234772; continue; }
                                if (tmpaddr == 0x020A61AA/* FUN_020A6148 [+98] */) { resumePoint = 34234794; continue; }
                                if (tmpaddr == 0x020A61C8/* FUN_020A6148 [+128] */) { resumePoint = 34234824; continue; }
                                if (tmpaddr == 0x020A61E0/* FUN_020A6148 [+152] */) { resumePoint = 34234848; continue; }
                                if (tmpaddr == 0x020A61F4/* FUN_020A6148 [+172] */) { resumePoint = 34234868; continue; }
                                // There's nowhere to resume to.
                                if (tmpaddr >= 0x020A614A && tmpaddr < 0x020A6208) {
                                    throw Recomp.JumpError("FUN_020A6148", 0x020A61F6/* near 0x20a61f4 [+174] */, addr);
                                }
                                // The original R14 is kept, and TailJump is called with it and
                                // EXITPOINT after IndirectJump has run code at the foreign
                                // address.
                                var backup = ctx.R14;
                                Recomp.IndirectJump(ctx, addr);
                                Recomp.TailJump(ctx, backup, EXITPOINT);
                            }
                            // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from
                            // bit 0 of the return address.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((addr & 1) << 5), 255);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Puts 0xFFFFFFFF in R0 (a move of 0 followed by an MVN), with N set and Z clear, and
            /// returns through R14.
            /// </summary>
            public static void FUN_020A6208(RecompContext ctx)
            {
                Recomp.NoteEntry(34234888);
                // As in FUN_020A6148, EXITPOINT is the return address without its Thumb bit. Here
                // it is compared with R14 as it stands after the body runs.
                uint EXITPOINT = ctx.R14 & ~1u;
                Cycles += CPUTiming.FetchCycles(34234880, 3, true);
                Recomp.NoteBlock(ctx, 34234888);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34234888); }
                ctx.R0 = ((0u));
                var r0_0 = ~ctx.R0;
                ctx.N = (int)r0_0 < 0;
                ctx.Z = r0_0 == 0;
                ctx.R0 = r0_0;
                var lr = ctx.R14;
                Cycles += CPUTiming.JumpCycles(lr, ((lr & 0x1) != 0));
                // R14 is not written in this body, so the return matches EXITPOINT unless the
                // calls above change ctx.R14. Any other value is dispatched as a jump.
                if ((lr & ~1u) != EXITPOINT)
                {
                    var tmpaddr = lr & ~1u;
                    var addr = lr;
                    // There's nowhere to resume to.
                    if (tmpaddr >= 0x020A620A && tmpaddr < 0x020A620E) {
                        throw Recomp.JumpError("FUN_020A6208", 0x020A620C/* near 0x20a620c */, addr);
                    }
                    var backup = ctx.R14;
                    Recomp.IndirectJump(ctx, lr);
                    Recomp.TailJump(ctx, backup, EXITPOINT);
                }
                // The Thumb state bit is set from bit 0 of R14, so returning to an address with
                // bit 0 set keeps the CPU in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
