/*
 * Looks up a 32-bit word in the table at 0x020EF850, indexed by R0. It returns that word in R0,
 * leaves the byte offset in R1, and returns through R14, charging fetch, load and jump cycles to
 * the scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_02076124(RecompContext ctx) {
            NoteEntry(0x02076124);
            var return1020 = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += FetchCycles(0x02076120, 4, true);
            NoteBlock(ctx, 0x02076124);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076124);
            uint tmp20 = ctx.R0 << 2;
            ctx.N = (tmp20 >> 31) != 0;
            ctx.Z = tmp20 == 0;
            // C is the last bit shifted out, which is bit 30 of the incoming R0.
            ctx.C = ((ctx.R0 >> (32 - 2)) & 1) != 0;

            ctx.R1 = tmp20;
            Scheduler.Cycles += ReadWordCycles(0x0207612C);
            ctx.R0 = 0x020EF850;
            // Example: R0 = 3 gives offset 12, so the word at 0x020EF85C is loaded.
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            var lr1021 = ctx.R14;
            Scheduler.Cycles += JumpCycles(lr1021, (lr1021 & 1) != 0);
            if ((lr1021 & 0xFFFFFFFE) != return1020) {
                if ((lr1021 & 0xFFFFFFFE) >= 0x02076126 && (lr1021 & 0xFFFFFFFE) < 0x02076130) throw JumpError("FUN_02076124", 0x0207612A, lr1021);
                var lr_1021 = ctx.R14;
                IndirectJump(ctx, lr1021);
                TailJump(ctx, lr_1021, return1020);
            }
            // Thumb state (CPSR bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
