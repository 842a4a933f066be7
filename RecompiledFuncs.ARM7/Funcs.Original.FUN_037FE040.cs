/*
 * Returns in R0 the zero-extended halfword found at the address stored in the literal word at
 * 0x037fe04c. Nothing is pushed and no call is made, so there are no resume labels.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 037fe040, Exit: 037fe04c
        /// </summary>
        public static void FUN_037FE040(RecompContext ctx) {
            Recomp.NoteEntry(0x037FE040);
            uint ctx_r14 = ctx.R14 & 0xFFFFFFFE;

            Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 0x037FE040); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE040);
            ctx.R0 = Word(0x037fe04c);
            ctx.R0 = Halfword(ctx.R0);

            // The return goes straight through the unchanged LR. Addresses from 0x037fe042 to
            // 0x037fe04b would raise a jump error.
            uint r14_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
            if ((r14_1 & 0xFFFFFFFE) != ctx_r14) {
                if (((r14_1 & 0xFFFFFFFE) - 0x037fe042) <= 0x009) {
                    // bx has tailcall: jumping inside function, to 0x037FE048
                    throw Recomp.JumpError("FUN_037FE040", 0x037fe048, r14_1);
                } else {
                    uint r14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, r14_2, ctx_r14);
                }
            }
            // The Thumb flag in CPSR is copied from bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
