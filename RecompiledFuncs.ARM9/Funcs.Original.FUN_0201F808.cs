/*
 * Finds the lowest clear bit among bits 0 to 7 of the word at 0x0211EFFC+4, sets it and returns
 * its index in R0. If all eight bits are set it returns 0xFFFFFFFF instead. R3 holds a single-bit
 * mask that moves left one place per step while R0 counts the steps. The loop head at 0x0201F810
 * checks for pending events on each pass. The word is read once for the search and read again just
 * before the write.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F808(RecompContext ctx) {
            NoteEntry(0x0201F808);
            uint funcReturn = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x0201F810)) goto loop_start_0x0201f810;
                if (TakePendingResume(0x0201F820)) goto loop_start_0x0201f820;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F800, 4, true);
            NoteBlock(ctx, 0x0201F808);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F808);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F830);
            ctx.R1 = ((uint)(0x0211EFFC));
            // Start with bit 0: mask R3 = 1, index R0 = 0.
            ctx.R3 = 0x1;
            ctx.R2 = (uint)(Loads.Word(ctx.R1 + 0x4));
            ctx.R0 = 0x0;
        loop_start_0x0201f810:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F800, 3, true);
            NoteBlock(ctx, 0x0201F810);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F810);
            }
            // Adding zero copies R2 into R1 and leaves C and V false.
            uint add_source = ctx.R2;
            uint add_result_77 = (uint)(add_source + 0x0);
            ctx.C = add_result_77 < add_source;
            ctx.V = ((int)((add_source ^ add_result_77) & (0x0 ^ add_result_77))) < 0;
            ctx.R1 = add_result_77;
            uint and_result_78 = (uint)(ctx.R1 & ctx.R3);
            ctx.Z = and_result_78 == 0;
            // A set bit moves on to the next one; a clear bit is taken.
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F820, true);
                goto loop_start_0x0201f820;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F800, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F830);
            // Re-reads the word before ORing in the chosen bit, so the store starts from the value
            // in memory at that point; word 0x07 stops with R0 = 3 and R3 = 8 and stores 0x0F.
            ctx.R1 = ((uint)(0x0211EFFC));
            ctx.R2 = (uint)(Loads.Word(ctx.R1 + 0x4));
            uint orr_result = (uint)(ctx.R2 | ctx.R3);
            ctx.N = ((int)(orr_result)) < 0;
            ctx.Z = orr_result == 0;
            ctx.R2 = orr_result;
            Memory.Write32(ctx.R1 + 0x4, ctx.R2);
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            // If the return address was changed, known loop labels are reached directly; other
            // addresses in 0x0201F80A to 0x0201F834 throw JumpError.
            if (((loadValue & ~1u)) != funcReturn) {
                switch (loadValue & ~1u) {
                    case (0x0201F810): goto loop_start_0x0201f810;
                    case (0x0201F820): goto loop_start_0x0201f820;
                }

                if (((loadValue & ~1u)) - (0x0201F80A) < 0x2A) { // 0x0201f80a to 0x0201f834
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F808", 0x0201F81E, loadValue);
                }
                uint returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue);
                TailJump(ctx, returnAddress, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        loop_start_0x0201f820:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F820, 4, true);
            // Advances to the next bit: the index grows by one and the mask doubles.
            ctx.R0 = ctx.R0 + 1;
            ctx.R3 = ctx.R3 << 1;
            uint cmp_left = ctx.R0;
            uint cmp_right = 0x8;
            uint cmp_result = cmp_left - cmp_right;
            ctx.N = ((int)(cmp_result)) < 0;
            ctx.C = cmp_left >= cmp_right;
            ctx.V = ((int)((cmp_left ^ cmp_right) & (cmp_left ^ cmp_result))) < 0;
            // N differing from V after the compare means R0 is below 8 as a signed value, so the
            // loop covers indices 0 to 7.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F810, true);
                goto loop_start_0x0201f810;
            }
            // All eight bits were set, for example word 0xFF, so R0 = ~0 = 0xFFFFFFFF is returned
            // and the word is left unchanged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F820, 3, true);
            ctx.R0 = 0x0;
            uint mvn_result = (uint)(~(ctx.R0));
            ctx.N = ((int)(mvn_result)) < 0;
            ctx.Z = mvn_result == 0;
            ctx.R0 = mvn_result;
            uint loadValue_2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue_2, (loadValue_2 & 1) != 0);
            if (((loadValue_2 & ~1u)) != funcReturn) {
                if (((loadValue_2 & ~1u)) == 0x0201F810) {
                    goto loop_start_0x0201f810;
                }
                if (((loadValue_2 & ~1u)) == 0x0201F820) {
                    goto loop_start_0x0201f820;
                }

                if (((loadValue_2 & ~1u)) - (0x0201F80A) < 0x2A) { // 0x0201f80a to 0x0201f834
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F808", 0x0201F82C, loadValue_2);
                }
                uint returnAddress_2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue_2);
                TailJump(ctx, returnAddress_2, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
