/*
 * Runs a guest ARM9 Thumb routine on the RecompContext registers. It takes pointers in R0 to R3
 * plus one stacked word, calls FUN_0205BC64 with that stacked word in R0, and then updates the
 * 32-bit value behind the R1 pointer based on the callee's result. A negative result stores -1
 * there, a positive result changes nothing, and a zero result steps the value using bits 0x40 and
 * 0x80 of two halfwords read from fixed addresses. The first halfword steps the value at once,
 * wrapping against the limit word behind the R0 pointer; the second drives a halfword counter
 * behind R3, compared with a halfword threshold behind R2. Every exit pops the six-word frame the
 * prologue built, then either returns, jumps to a label in this method, or hands the popped
 * address to Recomp for an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from ARM9 virtual 0x0205C97C; Thumb.
        /// </summary>
        public static void FUN_0205C97C(RecompContext ctx)
        {
            // Reports entry at this routine's own address. prevLR keeps the caller's return
            // address with the Thumb bit cleared so that every exit can tell a plain return from
            // any other popped target.
            Recomp.NoteEntry(33933692);
            uint prevLR = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each TakePendingResume call offers one resume address of
            // this method. A match skips the prologue and the call and jumps straight to that
            // label. If none match, execution falls through to the normal entry path. The first
            // address, 33933708, is the same value used around the call to FUN_0205BC64 below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33933708))
                {
                    goto L_0205C998;
                }

                if (Recomp.TakePendingResume(33933722))
                {
                    goto L_0205C99A;
                }

                if (Recomp.TakePendingResume(33933746))
                {
                    goto L_0205C9B2;
                }

                if (Recomp.TakePendingResume(33933748))
                {
                    goto L_0205C9B4;
                }

                if (Recomp.TakePendingResume(33933754))
                {
                    goto L_0205C9BA;
                }

                if (Recomp.TakePendingResume(33933776))
                {
                    goto L_0205C9D0;
                }

                if (Recomp.TakePendingResume(33933780))
                {
                    goto L_0205C9D4;
                }

                if (Recomp.TakePendingResume(33933816))
                {
                    goto L_0205C9F0;
                }

                if (Recomp.TakePendingResume(33933826))
                {
                    goto L_0205C9FA;
                }

                if (Recomp.TakePendingResume(33933860))
                {
                    goto L_0205CA1C;
                }

                if (Recomp.TakePendingResume(33933870))
                {
                    goto L_0205CA26;
                }

                if (Recomp.TakePendingResume(33933878))
                {
                    goto L_0205CA36;
                }
            }

            // Charges the fetch cost of the first block, then lets the scheduler run any due
            // events before the block's side effects start.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933664u, 2, true) + CPUTiming.FetchCycles(33933696u, 6, true);
            Recomp.NoteBlock(ctx, 33933692);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33933692);
            }

            // Pushes R3 to R7 and LR as six words, so R3 sits at the lowest address (SP+0) and LR
            // at SP+20. Every epilogue below reads the frame back in this same layout.
            uint spOld_0205C97C = ctx.R13;
            uint spNew_0205C97C = spOld_0205C97C - 0x18u;
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C, ctx.R3);
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(spNew_0205C97C + 20u, ctx.R14);
            // Takes the sequential-access saving for the six-word store back off the cycle count,
            // then commits the new SP. SP moves only after all six writes.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spNew_0205C97C, 6, true);
            ctx.R13 = spOld_0205C97C - 0x18u;
            // R7, R5 and R6 keep the incoming R0, R1 and R2 pointers for the rest of the routine,
            // because the call below may change the argument registers. R0 is reloaded from SP+24,
            // the first word above the new frame, which is the caller's SP at entry and so the
            // first stacked argument.
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 24));
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R2;
            // Copies R3 into R4 as an add of zero and sets the flags. C and V both come out false
            // because nothing is added. R4 now holds the halfword counter pointer.
            uint opD_0205C994 = ctx.R3;
            uint opN_0205C994 = 0x0u;
            uint resD_0205C994 = opD_0205C994 + opN_0205C994;
            ctx.N = (resD_0205C994 & 0x80000000u) != 0;
            ctx.Z = resD_0205C994 == 0u;
            ctx.C = resD_0205C994 < opD_0205C994; // unsigned overflow (CMN/ADDS/SUBS-borrow)
            ctx.V = (((opD_0205C994 ^ resD_0205C994) & (opN_0205C994 ^ resD_0205C994)) & 0x80000000u) != 0;
            ctx.R4 = resD_0205C994;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33930340, true);
            // The return address is 33933708 with bit 0 set, so the callee returns in Thumb state.
            // R1 to R3 still hold their entry values, so FUN_0205BC64 sees the stacked word plus
            // the caller's R1 to R3.
            ctx.R14 = 33933709;
            Recomp.PushActiveCall(33933708);
            Funcs.FUN_0205BC64(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress, execution continues only when TryResumeAt accepts this
            // call site. Otherwise the method returns at once, leaving the frame on the guest
            // stack and skipping the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33933708)) return;
        // Tests the callee's R0 with a compare against zero. Zero goes to L_0205C99A. Signed
        // non-negative (N equals V), which here means strictly positive, jumps to the plain
        // epilogue. A negative value falls through.
        L_0205C998:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933696, 2, true);
            uint opD_0205C99C = ctx.R0;
            uint opN_0205C99C = 0x0u;
            uint resD_0205C99C = opD_0205C99C - opN_0205C99C;
            ctx.N = (resD_0205C99C & 0x80000000u) != 0;
            ctx.Z = resD_0205C99C == 0u;
            ctx.C = opD_0205C99C >= opN_0205C99C;
            ctx.V = (((opD_0205C99C ^ opN_0205C99C) & (opD_0205C99C ^ resD_0205C99C)) & 0x80000000u) != 0;
            if (ctx.Z) // BEQ
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933722, true);
                goto L_0205C99A;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933696, 1, true);
            if (ctx.N == ctx.V) // BGE
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933878, true);
                goto L_0205CA36;
            }
            // Negative-result path: MVN of 0 gives 0xFFFFFFFF, so the value behind the R1 pointer
            // becomes -1. No later step writes R0, so the callee's result stays in R0 for the
            // caller on every path.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933696, 4, true);
            ctx.R1 = 0;
            {
                uint resExtNZ = ~ctx.R1;
                ctx.N = (resExtNZ & 0x80000000u) != 0;
                ctx.Z = resExtNZ == 0u;
                ctx.R1 = resExtNZ;
            }
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5), ctx.R1);
            uint jtIdx_FUN_0205CAA0_T0_a = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_a = jtIdx_FUN_0205CAA0_T0_a;
            // Pops the frame in push order: R3 to R7 get their entry values back and the saved LR
            // becomes the jump target. SP returns to frame base + 24, which is its value at entry.
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a + 16));
            uint jtTgt_FUN_0205CAA0_T0_a = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_a + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_a, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_a) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_a, (jtTgt_FUN_0205CAA0_T0_a & 1u) != 0u);
            // A target equal to prevLR is an ordinary return. Any other target is checked against
            // this method's labels first. An address inside the method's range that is not a label
            // raises JumpError. Anything else goes through IndirectJump and then TailJump, with
            // the current R14 and prevLR.
            if ((jtTgt_FUN_0205CAA0_T0_a & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_a & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                if ((jtTgt_FUN_0205CAA0_T0_a & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_a & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933720, jtTgt_FUN_0205CAA0_T0_a);
                }
                uint tailReturn0_FUN_0205CAA0_a = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_a);
                // Every path that reaches this point ends by copying bit 0 of the popped target
                // into CPSR bit 5, the Thumb state bit, and then returning.
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_a, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_a & 1u) << 5), 0xFF); return; }
        // Zero-result path. R3 gets the halfword at the first fixed address. R1 takes a copy of
        // it, masked with 0x40 and zero-extended through the shift pair. R3 keeps the unmasked
        // halfword for the 0x80 test at L_0205C9BA, and R2 stays 64 for the test at L_0205C9D4.
        L_0205C99A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933696, 3, true) + CPUTiming.FetchCycles(33933728, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33933880);
            ctx.R1 = 34771354;
            ctx.R2 = 64;
            ctx.R3 = Loads.Halfword((uint)(ctx.R1));
            uint opD_0205C9AA = ctx.R3;
            uint opN_0205C9AA = 0x0u;
            uint resD_0205C9AA = opD_0205C9AA + opN_0205C9AA;
            ctx.V = (((opD_0205C9AA ^ resD_0205C9AA) & (opN_0205C9AA ^ resD_0205C9AA)) & 0x80000000u) != 0;
            ctx.R1 = resD_0205C9AA;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 << 16;
            uint resRZ_0205C9AE = ctx.R1 >> 16;
            ctx.Z = resRZ_0205C9AE == 0u;
            ctx.R1 = resRZ_0205C9AE;
            // With bit 0x40 clear, control moves on to the 0x80 test. With the bit set, the stored
            // value is decremented with wrap-around.
            if (ctx.Z) // BEQ
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933754, true);
                goto L_0205C9BA;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933728, 3, true);
            // A stored value that is zero or negative (Z, or N differing from V) takes the reload
            // from the R0 pointer at L_0205C9B2. A positive value jumps straight to the decrement.
            ctx.R1 = Loads.Word((uint)(ctx.R5));
            {
                uint opD_0205C9B2 = ctx.R1;
                uint opN_0205C9B2 = 0x0u;
                uint resD_0205C9B2 = opD_0205C9B2 - opN_0205C9B2;
                ctx.N = (resD_0205C9B2 & 0x80000000u) != 0;
                ctx.Z = resD_0205C9B2 == 0u;
                ctx.V = (((opD_0205C9B2 ^ opN_0205C9B2) & (opD_0205C9B2 ^ resD_0205C9B2)) & 0x80000000u) != 0;
                if (ctx.Z || ctx.N != ctx.V) // BEQ OR BLT
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933746, true);
                    goto L_0205C9B2;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933728, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933748, true);
            goto L_0205C9B4;
        // Wrap case: starts from the limit word, so the decrement below yields limit - 1. Example:
        // stored 0 with limit 5 becomes 4, while stored 3 simply becomes 2.
        L_0205C9B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933728, 1, true);
            ctx.R1 = Loads.Word((uint)(ctx.R7));
        // Subtracts one from R1 and writes the result back to the R1 pointer, then runs the
        // standard epilogue.
        L_0205C9B4:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933728, 3, true);
            uint opD_0205C9B8 = ctx.R1;
            uint opN_0205C9B8 = 0x1u;
            uint resD_0205C9B8 = opD_0205C9B8 - opN_0205C9B8;
            ctx.N = (resD_0205C9B8 & 0x80000000u) != 0;
            ctx.Z = resD_0205C9B8 == 0u;
            ctx.C = opD_0205C9B8 >= opN_0205C9B8;
            ctx.V = (((opD_0205C9B8 ^ opN_0205C9B8) & (opD_0205C9B8 ^ resD_0205C9B8)) & 0x80000000u) != 0;
            ctx.R1 = resD_0205C9B8;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5), ctx.R1);
            uint jtIdx_FUN_0205CAA0_T0_b = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_b = jtIdx_FUN_0205CAA0_T0_b;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b + 16));
            uint jtTgt_FUN_0205CAA0_T0_b = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_b + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_b, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_b) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_b, (jtTgt_FUN_0205CAA0_T0_b & 1u) != 0u);
            if ((jtTgt_FUN_0205CAA0_T0_b & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_b & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                if ((jtTgt_FUN_0205CAA0_T0_b & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_b & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933752, jtTgt_FUN_0205CAA0_T0_b);
                }
                uint tailReturn0_FUN_0205CAA0_b = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_b);
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_b, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_b & 1u) << 5), 0xFF); return; }
        // Bit 0x40 was clear, so the halfword still in R3 is tested for bit 0x80, again masked and
        // zero-extended. R1 is left at 128, which the test at L_0205C9FA reuses.
        L_0205C9BA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933728, 3, true) + CPUTiming.FetchCycles(33933760, 2, true);
            ctx.R1 = 128;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 << 16;
            uint resRZ_0205C9C2 = ctx.R3 >> 16;
            ctx.Z = resRZ_0205C9C2 == 0u;
            ctx.R3 = resRZ_0205C9C2;
            if (ctx.Z) // BEQ
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933780, true);
                goto L_0205C9D4;
            }
            // Increments with wrap-around. R2 = stored + 1 is kept only while it stays
            // signed-below the limit word; otherwise it becomes 0. Example: stored 4 with limit 5
            // gives 5, which is not below 5, so 0 is written.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933760, 5, true);
            ctx.R1 = Loads.Word((uint)(ctx.R5));
            ctx.R2 = ctx.R1 + 0x1u;
            ctx.R1 = Loads.Word((uint)(ctx.R7));
            {
                uint opD_0205C9CE = ctx.R2;
                uint opN_0205C9CE = ctx.R1;
                uint resD_0205C9CE = opD_0205C9CE - opN_0205C9CE;
                ctx.N = (resD_0205C9CE & 0x80000000u) != 0;
                ctx.Z = resD_0205C9CE == 0u;
                ctx.C = opD_0205C9CE >= opN_0205C9CE;
                ctx.V = (((opD_0205C9CE ^ opN_0205C9CE) & (opD_0205C9CE ^ resD_0205C9CE)) & 0x80000000u) != 0;
                if (ctx.N != ctx.V) // BLT
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933776, true);
                    goto L_0205C9D0;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933760, 1, true);
            {
                // Not-below case: sets R2 to zero with the flags that a MOVS of zero produces.
                uint res0_0205C9CE = 0x0u;
                ctx.N = (res0_0205C9CE & 0x80000000u) != 0;
                ctx.Z = res0_0205C9CE == 0u;
                ctx.R2 = res0_0205C9CE;
            }
        // Writes the incremented or wrapped R2 to the R1 pointer, then pops the frame.
        L_0205C9D0:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933760, 2, true);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5), ctx.R2);
            uint jtIdx_FUN_0205CAA0_T0_c = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_c = jtIdx_FUN_0205CAA0_T0_c;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c + 16));
            uint jtTgt_FUN_0205CAA0_T0_c = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_c + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_c, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_c) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_c, (jtTgt_FUN_0205CAA0_T0_c & 1u) != 0u);
            if ((jtTgt_FUN_0205CAA0_T0_c & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_c & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                if ((jtTgt_FUN_0205CAA0_T0_c & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_c & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933778, jtTgt_FUN_0205CAA0_T0_c);
                }
                uint tailReturn0_FUN_0205CAA0_c = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_c);
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_c, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_c & 1u) << 5), 0xFF); return; }
        // Neither bit is set in the first halfword, so R3 now loads the second fixed halfword. On
        // the fall-through path R2 is still 64, so this tests bit 0x40 of the second halfword.
        L_0205C9D4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933760, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33933884);
            ctx.R3 = 34771356;
            ctx.R3 = Loads.Halfword((uint)(ctx.R3));
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R2 = ctx.R2 << 16;
            uint resRZ_0205C9E8 = ctx.R2 >> 16;
            ctx.Z = resRZ_0205C9E8 == 0u;
            ctx.R2 = resRZ_0205C9E8;
            if (ctx.Z) // BEQ
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933826, true);
                goto L_0205C9FA;
            }
            // Bit 0x40 held: the halfword counter behind the R3 pointer goes up by one, truncated
            // to 16 bits, and is read back. It is then compared unsigned with the threshold
            // halfword behind the R2 pointer.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933792, 7, true);
            ctx.R1 = Loads.Halfword((uint)(ctx.R4));
            ctx.R1 = ctx.R1 + 0x1u;
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R1));
            ctx.R2 = Loads.Halfword((uint)(ctx.R4));
            ctx.R1 = Loads.Halfword((uint)(ctx.R6));
            {
                uint opD_0205C9FC = ctx.R2;
                uint opN_0205C9FC = ctx.R1;
                uint resD_0205C9FC = opD_0205C9FC - opN_0205C9FC;
                ctx.N = (resD_0205C9FC & 0x80000000u) != 0;
                ctx.Z = resD_0205C9FC == 0u;
                ctx.C = opD_0205C9FC >= opN_0205C9FC;
                ctx.V = (((opD_0205C9FC ^ opN_0205C9FC) & (opD_0205C9FC ^ resD_0205C9FC)) & 0x80000000u) != 0;
                // A counter at or below the threshold (C clear, or Z set) exits without a step.
                // Example: threshold 12 and counter reaching 12 returns; the next call makes it
                // 13, so the step runs.
                if (!ctx.C || ctx.Z) // BCC OR BEQ
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933878, true);
                    goto L_0205CA36;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933792, 3, true);
            // Decrement without wrap. A stored value of zero is left unchanged by jumping past the
            // write; any other value, negative included, is reduced by one.
            ctx.R1 = Loads.Word((uint)(ctx.R5));
            {
                uint opD_0205CA02 = ctx.R1;
                uint opN_0205CA02 = 0x0u;
                uint resD_0205CA02 = opD_0205CA02 - opN_0205CA02;
                ctx.Z = resD_0205CA02 == 0u;
                ctx.C = opD_0205CA02 >= opN_0205CA02;
                ctx.V = (((opD_0205CA02 ^ opN_0205CA02) & (opD_0205CA02 ^ resD_0205CA02)) & 0x80000000u) != 0;
                if (ctx.Z) // BEQ
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933816, true);
                    goto L_0205C9F0;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933792, 2, true);
            {
                uint opD_0205CA08 = ctx.R1;
                uint opN_0205CA08 = 0x1u;
                uint resD_0205CA08 = opD_0205CA08 - opN_0205CA08;
                ctx.C = opD_0205CA08 >= opN_0205CA08;
                ctx.V = (((opD_0205CA08 ^ opN_0205CA08) & (opD_0205CA08 ^ resD_0205CA08)) & 0x80000000u) != 0;
                ctx.R1 = resD_0205CA08;
            }
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5), ctx.R1);
        // After a step, the counter is reset to 0 and the threshold halfword is set to 12. From
        // then on a step happens when the counter passes 12, that is, on the 13th further call
        // with the bit still set.
        L_0205C9F0:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933792, 4, true) + CPUTiming.FetchCycles(33933824, 1, true);
            ctx.R1 = 0;
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R1));
            ctx.R1 = 0xcu;
            {
                uint resExt_0205CA10 = ctx.R1;
                ctx.N = (resExt_0205CA10 & 0x80000000u) != 0;
                ctx.Z = resExt_0205CA10 == 0u;
                ctx.R1 = resExt_0205CA10;
            }
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R6), (ushort)(ctx.R1));
            uint jtIdx_FUN_0205CAA0_T0_d = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_d = jtIdx_FUN_0205CAA0_T0_d;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d + 16));
            uint jtTgt_FUN_0205CAA0_T0_d = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_d + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_d, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_d) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_d, (jtTgt_FUN_0205CAA0_T0_d & 1u) != 0u);
            if ((jtTgt_FUN_0205CAA0_T0_d & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_d & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                if ((jtTgt_FUN_0205CAA0_T0_d & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_d & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933824, jtTgt_FUN_0205CAA0_T0_d);
                }
                uint tailReturn0_FUN_0205CAA0_d = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_d);
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_d, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_d & 1u) << 5), 0xFF); return; }
        // On this path R1 is still 128 from L_0205C9BA, so the AND tests bit 0x80 of the second
        // halfword in R3. The result is zero-extended through the shift pair before the Z test.
        L_0205C9FA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933824, 4, true);
            ctx.R1 = ctx.R1 & ctx.R3;
            ctx.R1 = ctx.R1 << 16;
            uint resRZ_0205CA04 = ctx.R1 >> 16;
            ctx.Z = resRZ_0205CA04 == 0u;
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = resRZ_0205CA04;
            // With neither bit of the second halfword set, the counter is reset at L_0205CA26.
            // With bit 0x80 set, the counter logic of the 0x40 case repeats, but with an
            // increment.
            if (ctx.Z) // BEQ
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933870, true);
                goto L_0205CA26;
            }
            // Bumps the counter and compares it with the threshold exactly as on the 0x40 path: a
            // 16-bit increment, a re-read, and an exit unless the counter is above the threshold.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933824, 7, true);
            ctx.R1 = Loads.Halfword((uint)(ctx.R4));
            ctx.R1 = ctx.R1 + 0x1u;
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R1));
            ctx.R2 = Loads.Halfword((uint)(ctx.R4));
            ctx.R1 = Loads.Halfword((uint)(ctx.R6));
            {
                uint opD_0205CA3A = ctx.R2;
                uint opN_0205CA3A = ctx.R1;
                uint resD_0205CA3A = opD_0205CA3A - opN_0205CA3A;
                ctx.N = (resD_0205CA3A & 0x80000000u) != 0;
                ctx.Z = resD_0205CA3A == 0u;
                ctx.C = opD_0205CA3A >= opN_0205CA3A;
                ctx.V = (((opD_0205CA3A ^ opN_0205CA3A) & (opD_0205CA3A ^ resD_0205CA3A)) & 0x80000000u) != 0;
                if (!ctx.C || ctx.Z) // BCC OR BEQ
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933878, true);
                    goto L_0205CA36;
                }
            }
            // Increment without wrap. stored + 1 is written only if it is signed-below the limit
            // word; otherwise the value stays as it is. Example: stored 4 with limit 5 gives 5,
            // which is not below 5, so the value stays 4.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933824, 4, true) + CPUTiming.FetchCycles(33933856, 1, true);
            ctx.R1 = Loads.Word((uint)(ctx.R5));
            ctx.R2 = ctx.R1 + 0x1u;
            ctx.R1 = Loads.Word((uint)(ctx.R7));
            {
                uint opD_0205CA3E = ctx.R2;
                uint opN_0205CA3E = ctx.R1;
                uint resD_0205CA3E = opD_0205CA3E - opN_0205CA3E;
                ctx.N = (resD_0205CA3E & 0x80000000u) != 0;
                ctx.C = opD_0205CA3E >= opN_0205CA3E;
                ctx.V = (((opD_0205CA3E ^ opN_0205CA3E) & (opD_0205CA3E ^ resD_0205CA3E)) & 0x80000000u) != 0;
            }
            if (ctx.N == ctx.V) // BGE
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933860, true);
                goto L_0205CA1C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933856, 1, true);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5), ctx.R2);
        // Like L_0205C9F0: after the step, clears the counter and sets the threshold halfword to
        // 12 before popping the frame.
        L_0205CA1C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933856, 5, true);
            ctx.R1 = 0;
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R1));
            ctx.R1 = 0xcu;
            {
                uint resExt_0205CA24 = ctx.R1;
                ctx.N = (resExt_0205CA24 & 0x80000000u) != 0;
                ctx.Z = resExt_0205CA24 == 0u;
                ctx.R1 = resExt_0205CA24;
            }
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R6), (ushort)(ctx.R1));
            uint jtIdx_FUN_0205CAA0_T0_e = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_e = jtIdx_FUN_0205CAA0_T0_e;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e + 16));
            uint jtTgt_FUN_0205CAA0_T0_e = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_e + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_e, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_e) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_e, (jtTgt_FUN_0205CAA0_T0_e & 1u) != 0u);
            if ((jtTgt_FUN_0205CAA0_T0_e & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_e & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                if ((jtTgt_FUN_0205CAA0_T0_e & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_e & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933868, jtTgt_FUN_0205CAA0_T0_e);
                }
                uint tailReturn0_FUN_0205CAA0_e = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_e);
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_e, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_e & 1u) << 5), 0xFF); return; }
        // Neither bit is set in either halfword. The threshold halfword is set to 20 (0x14) and
        // the counter is cleared, so the first step after this needs the counter to pass 20.
        L_0205CA26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33933856, 4, true);
            ctx.R1 = 0x14u;
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R6), (ushort)(ctx.R1));
            {
                uint resExt_0205CA2C = 0x0u;
                ctx.N = (resExt_0205CA2C & 0x80000000u) != 0;
                ctx.Z = resExt_0205CA2C == 0u;
                ctx.R1 = resExt_0205CA2C;
            }
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R1));
        // Shared plain exit, also used by the positive-result and not-yet-due branches. It adds
        // one cycle plus a fetch, pops the frame, and returns or redirects in the same way as the
        // other exits.
        L_0205CA36:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33933856, 1, true);
            uint jtIdx_FUN_0205CAA0_T0_f = ctx.R13;
            uint pil_jtIdx_FUN_0205CAA0_T0_f = jtIdx_FUN_0205CAA0_T0_f;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f + 16));
            uint jtTgt_FUN_0205CAA0_T0_f = NTRModern.ARM9.Memory.Read32((uint)(pil_jtIdx_FUN_0205CAA0_T0_f + 20));
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pil_jtIdx_FUN_0205CAA0_T0_f, 6, false);
            ctx.R13 = (uint)(((int)jtIdx_FUN_0205CAA0_T0_f) + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jtTgt_FUN_0205CAA0_T0_f, (jtTgt_FUN_0205CAA0_T0_f & 1u) != 0u);
            if ((jtTgt_FUN_0205CAA0_T0_f & 0xFFFFFFFEu) != prevLR)
            {
                switch (jtTgt_FUN_0205CAA0_T0_f & 0xFFFFFFFEu)
                {
                    case 33933722:
                        goto L_0205C99A;
                    case 33933746:
                        goto L_0205C9B2;
                    case 33933748:
                        goto L_0205C9B4;
                    case 33933754:
                        goto L_0205C9BA;
                    case 33933776:
                        goto L_0205C9D0;
                    case 33933780:
                        goto L_0205C9D4;
                    case 33933816:
                        goto L_0205C9F0;
                    case 33933826:
                        goto L_0205C9FA;
                    case 33933860:
                        goto L_0205CA1C;
                    case 33933870:
                        goto L_0205CA26;
                    case 33933878:
                        goto L_0205CA36;
                }
                // An address that falls inside this method's range but matches none of the labels
                // above raises JumpError, which reports this exit's own address.
                if ((jtTgt_FUN_0205CAA0_T0_f & 0xFFFFFFFEu) >= 0x0205C97Eu && (jtTgt_FUN_0205CAA0_T0_f & 0xFFFFFFFEu) <= 0x0205CA3Fu)
                {
                    throw Recomp.JumpError("FUN_0205C97C", 33933878, jtTgt_FUN_0205CAA0_T0_f);
                }
                uint tailReturn0_FUN_0205CAA0_f = ctx.R14;
                Recomp.IndirectJump(ctx, jtTgt_FUN_0205CAA0_T0_f);
                Recomp.TailJump(ctx, tailReturn0_FUN_0205CAA0_f, prevLR);
            }
            { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jtTgt_FUN_0205CAA0_T0_f & 1u) << 5), 0xFF); return; }
        }
    }
}
