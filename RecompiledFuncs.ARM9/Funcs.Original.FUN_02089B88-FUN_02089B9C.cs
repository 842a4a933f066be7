/*
 * Two routines run emulated ARM code against a shared RecompContext. They charge fetch and branch
 * cycles to Scheduler.Cycles, and at block heads they call Recomp.HandleEvents once the count
 * reaches Scheduler.NextEvent. FUN_02089B88 sorts the signed value in R0 into 0, 1 or 2.
 * FUN_02089B9C uses a selector byte read from memory to choose one of three results: -1; a count
 * of nonzero halfword entries passed to FUN_02087190; or a weighted choice among nine 20-byte
 * slots, made by matching FUN_02087190's result against running weight totals. Both honour pending
 * resume points on entry, return by comparing the final return address with the one seen on entry,
 * and after each nested call return early when an unwind is in progress that does not resume at
 * that call site.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns in R0 a bucket of the signed value in R0: 0 below 20, 1 from 20 to 99, 2
        /// otherwise, with N and Z following the result. For example, R0 = 50 gives 50-20 = 30,
        /// which is not less, then 50-100 is negative with no overflow, so the result is 1. R0 =
        /// 0xFFFFFFFF counts as -1 and gives 0.
        /// </summary>
        public static void FUN_02089B88(RecompContext ctx) {
            Recomp.NoteEntry(34118536u);
            // Return address captured at entry with the Thumb bit cleared; each exit compares the
            // live R14 with it to decide whether a plain return is enough.
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // While an unwind is being resumed, control re-enters at the matching internal block
            // instead of running from the top; each TakePendingResume call tests one block
            // address.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34118548u))
                    goto label_2;
                if (Recomp.TakePendingResume(34118552u))
                    goto label_3;
            }
            // Charges fetch cycles, notes the block and services due scheduler events before the
            // comparison runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true);
            Recomp.NoteBlock(ctx, 34118536u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34118536u);
            uint r0 = ctx.R0;
            const uint num1 = 20;
            uint num2 = r0 - num1;
            // Flags are set as an ARM CMP would set them; N differing from V afterwards means R0
            // is signed-less-than 20, which sends control to the block that returns 0.
            ctx.N = (int) num2 < 0;
            ctx.C = r0 >= num1;
            ctx.V = (int) ((r0 ^ num1) & (r0 ^ num2)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118552u, true);
                goto label_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true);
            uint r0_1 = ctx.R0;
            const uint rm = 100;
            uint num3 = r0_1 - rm;
            ctx.N = (int) num3 < 0;
            ctx.C = r0_1 >= rm;
            ctx.V = (int) ((r0_1 ^ rm) & (r0_1 ^ num3)) < 0;
            uint num4;
            uint num5;
            uint num6;
            // Signed R0 below 100 goes to label_2, which returns 1; otherwise the else branch
            // returns 2.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118548u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true);
                num4 = 2;
                ctx.N = (int) num4 < 0;
                ctx.Z = num4 == 0U;
                ctx.R0 = num4;
                num5 = ctx.R14;
                // The return goes through R14, and its cost depends on whether bit 0 selects Thumb
                // state.
                Scheduler.Cycles += CPUTiming.JumpCycles(num5, (num5 & 1U) != 0U);
                // A return address that differs from the entry one is handled in three ways: one
                // of this routine's own blocks is re-entered directly, an address inside the
                // routine's body that is not a block start raises JumpError, and any other address
                // is run through IndirectJump and then TailJump toward the entry return address.
                if ((num5 & 0xFFFFFFFEu) != num) {
                    uint num7 = num5 & 0xFFFFFFFEu;
                    switch (num7) {
                        case 34118548:
                            goto label_2;
                        case 34118552:
                            goto label_3;
                        default:
                            if ((num5 & 0xFFFFFFFEu) - 34118538U <= 17U)
                                throw Recomp.JumpError("FUN_02089B88", 34118546u, num5);
                            num6 = ctx.R14;
                            Recomp.IndirectJump(ctx, num5);
                            Recomp.TailJump(ctx, num6, num);
                            break;
                    }
                }
                // Sets the CPSR Thumb flag (bit 5) from bit 0 of R14, as a BX to the return
                // address would.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1U) << 5, byte.MaxValue);
                return;
            }
          // Resume block at 34118548: returns 1.
          label_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true);
            const uint num8 = 1;
            ctx.N = (int) num8 < 0;
            ctx.Z = num8 == 0U;
            ctx.R0 = num8;
            uint num9 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(num9, (num9 & 1U) != 0U);
            if ((num9 & 0xFFFFFFFEu) != num) {
                uint num10 = num9 & 0xFFFFFFFEu;
                switch (num10) {
                    case 34118548:
                        goto label_2;
                    case 34118552:
                        goto label_3;
                    default:
                        if ((num9 & 0xFFFFFFFEu) - 34118538U <= 17U)
                            throw Recomp.JumpError("FUN_02089B88", 34118550u, num9);
                        uint r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, num9);
                        Recomp.TailJump(ctx, r14, num);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1U) << 5, byte.MaxValue);
            return;
          // Returns 0. The loop repeats only when the return address lands on this same block
          // again, and it goes to label_2 when it lands on the block that returns 1.
          label_3:
            uint num11;
            uint num13;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true);
                uint num12 = 0;
                ctx.N = (int) num12 < 0;
                ctx.Z = num12 == 0U;
                ctx.R0 = num12;
                num11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(num11, (num11 & 1U) != 0U);
                if ((num11 & 0xFFFFFFFEu) == num)
                    goto label_4;
                num13 = num11 & 0xFFFFFFFEu;
                if (num13 == 34118548U)
                    goto label_2;
            } while (num13 == 34118552U);
            if ((num11 & 0xFFFFFFFEu) - 34118538U <= 17U)
                throw Recomp.JumpError("FUN_02089B88", 34118554u, num11);
            uint r14_1 = ctx.R14;
            Recomp.IndirectJump(ctx, num11);
            Recomp.TailJump(ctx, r14_1, num);
          label_4:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1U) << 5, byte.MaxValue);
        }

        /// <summary>
        /// Pushes R4–R7 and R14 and reserves 92 bytes of locals, with the caller's R0 at [sp]. It
        /// then branches on a selector byte; whichever path runs leaves its result in R0 when
        /// label_20 pops the frame.
        /// </summary>
        public static void FUN_02089B9C(RecompContext ctx) {
            Recomp.NoteEntry(34118556u);
            // Entry return address without the Thumb bit; the epilogue compares the popped return
            // address with it.
            uint num1 = ctx.R14 & 0xFFFFFFFEu;
            // Each listed block address maps to its label, so an unwind can restart inside the
            // routine without rerunning the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34118606u))
                    goto label_3;
                if (Recomp.TakePendingResume(34118622u))
                    goto label_4;
                if (Recomp.TakePendingResume(34118646u))
                    goto label_5;
                if (Recomp.TakePendingResume(34118678u))
                    goto label_6;
                if (Recomp.TakePendingResume(34118684u))
                    goto label_7;
                if (Recomp.TakePendingResume(34118688u))
                    goto label_8;
                if (Recomp.TakePendingResume(34118690u))
                    goto label_9;
                if (Recomp.TakePendingResume(34118702u))
                    goto label_10;
                if (Recomp.TakePendingResume(34118718u))
                    goto label_11;
                if (Recomp.TakePendingResume(34118724u))
                    goto label_12;
                if (Recomp.TakePendingResume(34118738u))
                    goto label_13;
                if (Recomp.TakePendingResume(34118740u))
                    goto label_14;
                if (Recomp.TakePendingResume(34118746u))
                    goto label_15;
                if (Recomp.TakePendingResume(34118754u))
                    goto label_16;
                if (Recomp.TakePendingResume(34118770u))
                    goto label_17;
                if (Recomp.TakePendingResume(34118782u))
                    goto label_18;
                if (Recomp.TakePendingResume(34118784u))
                    goto label_19;
                if (Recomp.TakePendingResume(34118788u))
                    goto label_20;
            }
            // Charges fetch cycles for the entry instructions in two spans before the block is
            // noted and due events are handled.
            Scheduler.Cycles += CPUTiming.FetchCycles(34118528u, 2, true) + CPUTiming.FetchCycles(34118560u, 12, true);
            Recomp.NoteBlock(ctx, 34118556u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34118556u);
            uint r13_1 = ctx.R13;
            // Stores R4–R7 and R14 as a descending push, lowest register at the lowest address, 20
            // bytes below the old SP; SequentialSaving then refunds cycles for the five sequential
            // stores.
            uint addr1 = r13_1 - 20U;
            Memory.Write32(addr1, ctx.R4);
            Memory.Write32(addr1 + 4U, ctx.R5);
            Memory.Write32(addr1 + 8U, ctx.R6);
            Memory.Write32(addr1 + 12U, ctx.R7);
            Memory.Write32(addr1 + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 5, true);
            ctx.R13 = r13_1 - 20U;
            // Reserves 92 bytes: [sp] holds the incoming R0, sp+4 starts the buffer passed to
            // FUN_0203C8C0, and sp+20 and sp+56 each hold a nine-word array.
            ctx.R13 -= 92U;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118792u);
            ctx.R0 = 35282072U;
            ctx.R4 = 0U;
            // Loads an index word and scales it by 176 into R1; R1 stays live as a record offset
            // that label_3 and label_15 use.
            ctx.R2 = Loads.Word(ctx.R0 + 100U);
            ctx.R0 = 176U;
            ctx.R1 = ctx.R2;
            uint num2 = ctx.R0 * ctx.R1;
            ctx.R1 = num2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118796u);
            ctx.R0 = 35282677U;
            Memory.Write32(ctx.R13 + 16U, ctx.R4);
            // Selector byte read at the record offset. Values above 4, tested unsigned by C && !Z,
            // go straight to the -1 result.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            uint r0_1 = ctx.R0;
            const uint rm1 = 4;
            uint num3 = r0_1 - rm1;
            ctx.Z = num3 == 0U;
            ctx.C = r0_1 >= rm1;
            ctx.V = (int) ((r0_1 ^ rm1) & (r0_1 ^ num3)) < 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118784u, true);
                goto label_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118560u, 4, true) + CPUTiming.FetchCycles(34118592u, 2, true);
            uint r0_2 = ctx.R0;
            uint r0_3 = ctx.R0;
            // Jump-table dispatch: R0 is doubled to index halfword entries, and the entry is
            // sign-extended and added to 34118598 to form the target. Only three targets are
            // handled; any other raises SwitchError.
            uint r0_4 = r0_2 + r0_3;
            ctx.V = (int) ((r0_2 ^ r0_4) & (r0_3 ^ r0_4)) < 0;
            ctx.R0 = r0_4;
            ctx.R0 += 34118590U;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6U);
            ctx.R0 <<= 16;
            uint shift = (uint) ((int) ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 32768U) != 0U;
            ctx.R0 = shift;
            uint num4 = 34118598U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(num4, true);
            switch (num4 & 0xFFFFFFFEu) {
                case 34118606:
                    goto label_3;
                case 34118746:
                    goto label_15;
                case 34118784:
                    goto label_19;
                default:
                    throw Recomp.SwitchError("FUN_02089B9C", 34118594u, num4);
            }
          // Sets up the slot scan. R7 points at a 598-byte record chosen by a signed halfword read
          // at the same record offset. R5 (running weight total) and R6 (slot index) start at 0,
          // and R4, still 0, counts recorded slots.
          label_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118592u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118800u);
            ctx.R2 = 35282666U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118804u);
            ctx.R0 = 35265420U;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118808u);
            ctx.R1 = 598U;
            ctx.R5 = ctx.R4;
            uint num5 = ctx.R2 * ctx.R1;
            ctx.R1 = num5;
            ctx.R6 = ctx.R4;
            ctx.R7 = ctx.R0 + ctx.R1;
          // Loop head over slots 0–8, each 20 bytes from R7. A slot is skipped when its halfword
          // at +20 is zero or its byte at +26 is 100 or more (unsigned).
          label_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118592u, 1, true) + CPUTiming.FetchCycles(34118624u, 5, true);
            Recomp.NoteBlock(ctx, 34118622u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34118622u);
            ctx.R0 = 20U;
            uint num6 = ctx.R6 * ctx.R0;
            ctx.R0 = num6;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R0 + 20U);
            uint num7 = ctx.R1;
            ctx.Z = num7 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118702u, true);
                goto label_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118624u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R0 + 26U);
            uint r0_5 = ctx.R0;
            const uint rm2 = 100;
            uint num8 = r0_5 - rm2;
            ctx.N = (int) num8 < 0;
            ctx.Z = num8 == 0U;
            ctx.C = r0_5 >= rm2;
            ctx.V = (int) ((r0_5 ^ rm2) & (r0_5 ^ num8)) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118702u, true);
                goto label_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118624u, 3, true);
            // Calls FUN_0203C8C0 with R0 = sp+4 and R1 holding the slot's nonzero halfword. R14
            // gets the return address with bit 0 set, so the return resumes in Thumb state at
            // label_5.
            ctx.R0 = ctx.R13 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 34118647U;
            Recomp.PushActiveCall(34118646u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and does not resume at this call site, the routine
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34118646u))
                return;
          label_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118624u, 5, true);
            // Reads the byte at sp+6 in the local buffer and rebases it by 11. Unsigned, anything
            // outside 11..19 exceeds 8, so the slot is recorded with no added weight.
            ctx.R0 = ctx.R13 + 4U;
            ctx.R0 = Memory.Read8(ctx.R0 + 2U);
            ctx.R0 -= 11U;
            uint r0_6 = ctx.R0;
            const uint rm3 = 8;
            uint num9 = r0_6 - rm3;
            ctx.Z = num9 == 0U;
            ctx.C = r0_6 >= rm3;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118690u, true);
                goto label_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118656u, 6, true);
            // Byte jump table indexed by the rebased value. A byte shifted up 16 and
            // arithmetically back is never negative, so the target is 34118670 plus the byte; only
            // three targets are accepted.
            ctx.R0 += 34118662U;
            ctx.R0 = Memory.Read8(ctx.R0 + 6U);
            ctx.R0 <<= 16;
            ctx.R0 = (uint) ((int) ctx.R0 >> 16);
            uint num10 = 34118670U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(num10, true);
            switch (num10 & 0xFFFFFFFEu) {
                case 34118678:
                    goto label_6;
                case 34118684:
                    goto label_7;
                case 34118688:
                    goto label_8;
                default:
                    throw Recomp.SwitchError("FUN_02089B9C", 34118666u, num10);
            }
          label_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118656u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            uint num11 = ctx.R0 - 1U;
            ctx.Z = num11 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118690u, true);
                goto label_9;
            }
          // Weight 2 is added here, while label_8 adds weight 1.
          label_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118656u, 2, true);
            ctx.R5 += 2U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34118690u, true);
            goto label_9;
          label_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 1, true);
            ++ctx.R5;
          // Records the slot: sp+20[R4] gets the running total R5, sp+56[R4] gets the slot index
          // R6, then R4 counts it. Because R5 is cumulative the totals never decrease; for
          // example, weights 2, 0, 1 give totals 2, 2, 3.
          label_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 6, true);
            ctx.R0 = ctx.R4 << 2;
            ctx.R1 = ctx.R13 + 20U;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R5);
            ctx.R1 = ctx.R13 + 56U;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ++ctx.R4;
          // Advances to the next slot; the signed test R6 < 9 limits the loop to nine slots,
          // matching the nine-word arrays.
          label_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 3, true);
            ++ctx.R6;
            uint num12 = ctx.R6;
            const uint rm4 = 9;
            uint num13 = num12 - rm4;
            ctx.N = (int) num13 < 0;
            ctx.V = (int) ((num12 ^ rm4) & (num12 ^ num13)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118622u, true);
                goto label_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 2, true);
            uint r4 = ctx.R4;
            const uint num14 = 0;
            uint num15 = r4 - num14;
            ctx.Z = num15 == 0U;
            ctx.C = r4 >= num14;
            ctx.V = (int) ((r4 ^ num14) & (r4 ^ num15)) < 0;
            // With no recorded slot the result is -1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118784u, true);
                goto label_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 3, true);
            uint r5 = ctx.R5;
            const uint num16 = 1;
            // Passes the total weight plus one in R0 to FUN_02087190; the returned R0 is then
            // matched against the running totals.
            uint num17 = r5 + num16;
            ctx.N = (int) num17 < 0;
            ctx.Z = num17 == 0U;
            ctx.C = num17 < r5;
            ctx.V = (int) ((r5 ^ num17) & (num16 ^ num17)) < 0;
            ctx.R0 = num17;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
            ctx.R14 = 34118719U;
            Recomp.PushActiveCall(34118718u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34118718u))
                return;
          // R5 now walks the recorded entries from 0, with R2 as the base of the totals array.
          label_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118688u, 1, true) + CPUTiming.FetchCycles(34118720u, 2, true);
            ctx.R5 = 0U;
            ctx.R2 = ctx.R13 + 20U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34118740u, true);
            goto label_14;
          label_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 4, true);
            // Each pass of the matching loop is a block head, so scheduler events can run between
            // iterations.
            Recomp.NoteBlock(ctx, 34118724u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34118724u);
            ctx.R3 = ctx.R5 << 2;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R3);
            uint r0_7 = ctx.R0;
            uint r1_1 = ctx.R1;
            uint num18 = r0_7 - r1_1;
            ctx.N = (int) num18 < 0;
            ctx.Z = num18 == 0U;
            ctx.C = r0_7 >= r1_1;
            ctx.V = (int) ((r0_7 ^ r1_1) & (r0_7 ^ num18)) < 0;
            // An entry is skipped while the returned value is signed-greater than its total; the
            // first entry whose total is at least the value yields its slot index from sp+56. With
            // totals 2, 2, 3 and a returned 3, entries 0 and 1 are passed and entry 2's slot index
            // is returned; a zero-weight entry is never chosen because an earlier equal total
            // wins.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118738u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 3, true);
                ctx.R0 = ctx.R13 + 56U;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(34118788u, true);
                goto label_20;
            }
          label_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 1, true);
            ++ctx.R5;
          label_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 2, true);
            uint r5_1 = ctx.R5;
            uint r4_1 = ctx.R4;
            uint num19 = r5_1 - r4_1;
            ctx.N = (int) num19 < 0;
            ctx.C = r5_1 >= r4_1;
            ctx.V = (int) ((r5_1 ^ r4_1) & (r5_1 ^ num19)) < 0;
            // When every entry is passed, as with a returned value above the final total, the
            // result falls to -1.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118724u, true);
                goto label_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34118784u, true);
            goto label_19;
          // Second selector path: counts how many of six 6-byte entries have a nonzero halfword at
          // offset 112 from the record base R3. That count is passed in R0 to FUN_02087190, whose
          // R0 becomes the result.
          label_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118720u, 3, true) + CPUTiming.FetchCycles(34118752u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34118812u);
            ctx.R2 = 35282664U;
            ctx.R0 = ctx.R4;
            ctx.R3 = ctx.R2 + ctx.R1;
            ctx.R1 = 6U;
          label_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118752u, 7, true);
            Recomp.NoteBlock(ctx, 34118754u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34118754u);
            ctx.R2 = ctx.R0;
            uint num20 = ctx.R1 * ctx.R2;
            ctx.R2 = num20;
            ctx.R2 = ctx.R3 + ctx.R2;
            ctx.R2 += 112U;
            ctx.R2 = Loads.Halfword(ctx.R2);
            uint num21 = ctx.R2;
            ctx.Z = num21 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118770u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34118752u, 1, true);
                ++ctx.R4;
            }
          label_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118752u, 3, true);
            ++ctx.R0;
            uint r0_8 = ctx.R0;
            const uint rm5 = 6;
            uint num22 = r0_8 - rm5;
            ctx.N = (int) num22 < 0;
            ctx.V = (int) ((r0_8 ^ rm5) & (r0_8 ^ num22)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34118754u, true);
                goto label_16;
            }
            // The count is copied into R0 with flags set; a count of zero is still passed on.
            Scheduler.Cycles += CPUTiming.FetchCycles(34118752u, 3, true);
            uint r4_2 = ctx.R4;
            const uint num23 = 0;
            uint num24 = r4_2 + num23;
            ctx.N = (int) num24 < 0;
            ctx.Z = num24 == 0U;
            ctx.C = num24 < r4_2;
            ctx.V = (int) ((r4_2 ^ num24) & (num23 ^ num24)) < 0;
            ctx.R0 = num24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
            ctx.R14 = 34118783U;
            Recomp.PushActiveCall(34118782u);
            Funcs.FUN_02087190(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34118782u))
                return;
          // Leaves FUN_02087190's R0 as the result.
          label_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118752u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34118788u, true);
            goto label_20;
          // Result -1 (all bits set), with N set and Z clear.
          label_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34118784u, 2, true);
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            ctx.N = (int) ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
          // Epilogue: drops the 92-byte locals, pops R4–R7 and the saved return address, and
          // returns through it. A return address back into the routine re-enters the matching
          // label, and 34118788 reruns this epilogue. An address inside the body that is not a
          // block start raises JumpError; others go through IndirectJump and TailJump.
          label_20:
            uint num26;
            uint num27;
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34118784u, 2, true);
                ctx.R13 += 92U;
                uint addr = ctx.R13;
                uint r13 = addr;
                ctx.R4 = Memory.Read32(r13);
                ctx.R5 = Memory.Read32(r13 + 4U);
                ctx.R6 = Memory.Read32(r13 + 8U);
                ctx.R7 = Memory.Read32(r13 + 12U);
                num26 = Memory.Read32(r13 + 16U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 5, false);
                ctx.R13 = addr + 20U;
                Scheduler.Cycles += CPUTiming.JumpCycles(num26, (num26 & 1U) != 0U);
                if ((num26 & 0xFFFFFFFEu) == num1)
                    goto label_21;
                num27 = num26 & 0xFFFFFFFEu;
                switch (num27) {
                    case 34118606:
                        goto label_3;
                    case 34118622:
                        goto label_4;
                    case 34118678:
                        goto label_6;
                    case 34118684:
                        goto label_7;
                    case 34118688:
                        goto label_8;
                    case 34118690:
                        goto label_9;
                    case 34118702:
                        goto label_10;
                    case 34118724:
                        goto label_12;
                    case 34118738:
                        goto label_13;
                    case 34118740:
                        goto label_14;
                    case 34118746:
                        goto label_15;
                    case 34118754:
                        goto label_16;
                    case 34118770:
                        goto label_17;
                    case 34118784:
                        goto label_19;
                    default:
                        break;
                }
            } while (num27 == 34118788U);
            if ((num26 & 0xFFFFFFFEu) - 34118558U <= 257U)
                throw Recomp.JumpError("FUN_02089B9C", 34118790u, num26);
            uint r14_1 = ctx.R14;
            Recomp.IndirectJump(ctx, num26);
            Recomp.TailJump(ctx, r14_1, num1);
          // Thumb state for the caller comes from bit 0 of the popped return address, as a pop
          // into PC would select it.
          label_21:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (num26 & 1U) << 5, byte.MaxValue);
        }
    }
}
