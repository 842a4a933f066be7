/*
 * Returns in R0 the absolute value of the signed 32-bit word that R0 points to. It uses no stack
 * frame, calls nothing and changes only R0 and the flags. FUN_020272F8 uses it for its magnitude
 * checks against 512.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {

        // Address range: 0x02027388 - 0x02027392
        public static void FUN_02027388(RecompContext ctx) {
            // function prolog
            NoteEntry(0x02027388);
            // The caller's return target with the Thumb bit cleared, compared below with R14.
            uint return_address = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x02027390)) goto L0;
            }
            Scheduler.Cycles += FetchCycles(0x02027380, (byte)3, true);
            NoteBlock(ctx, 0x02027388);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02027388);
            // With V cleared, N == V means the loaded word is zero or positive, and it is returned
            // unchanged; for example, 250 stays 250.
            ctx.R0 = Word(ctx.R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x02027390, true);
            }
            else {
                Scheduler.Cycles += FetchCycles(0x02027380, (byte)1, true);
                // A negative word is negated, so −700 becomes 700. C is set only for a zero
                // operand, and V only when the operand and its negation are both negative.
                uint negated = 0u - ctx.R0;
                ctx.N = (int)negated < 0;
                ctx.Z = negated == 0u;
                ctx.C = ctx.R0 == 0u;
                ctx.V = (int)(ctx.R0 & negated) < 0;
                ctx.R0 = negated;
            }
        L0:
            Scheduler.Cycles += FetchCycles(0x02027380, (byte)1, true);
            // As a leaf, the function returns through R14 directly instead of popping a saved link
            // value.
            uint return_pop = ctx.R14;
            Scheduler.Cycles += JumpCycles(return_pop, (return_pop & 1u) != 0u);
            // An R14 that does not match the return target either resumes at L0, raises JumpError
            // for another address inside the function, or is followed as an indirect jump.
            if ((return_pop & 0xFFFFFFFEu) != return_address) {
                if ((return_pop & 0xFFFFFFFEu) == 0x02027390u) goto L0;
                if ((return_pop & 0xFFFFFFFEu) - 0x0202738au < 0x8u) {
                    throw JumpError("FUN_02027388", 0x02027390, return_pop);
                }
                var gotoR14 = ctx.R14;
                IndirectJump(ctx, return_pop);
                TailJump(ctx, gotoR14, return_address);
            }
            // The Thumb state comes from bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);
        }

    }

}
