/*
 * Entered at 0x3804118, the loop test of the routine at 0x038040B0, it relies on the stack frame
 * and the R5 count that routine set up. A non-zero R5 hands the next piece to static_1_038040CE
 * and then tail-returns. A zero R5 pops R1–R7 and the saved return address and returns through it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // 0x03804118
        public static void FUN_03804118(RecompContext ctx) {
            Recomp.NoteEntry(0x03804118u);
            uint ra = ctx.R14 & ~1u;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x03804118u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3804118u);
            uint t0 = ctx.R5;
            uint t1 = 0u;
            // Subtracting zero sets Z only when the remaining count is zero, and C always comes
            // out true.
            uint t2 = unchecked(t0 - t1);
            ctx.N = (int)t2 < 0;
            ctx.Z = t2 == 0u;
            ctx.C = t0 >= t1;
            ctx.V = unchecked((int)(((t0 ^ t1) & (t0 ^ t2))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 4L;
                // R14 is captured before the call and later passed to TailJump along with ra.
                uint tr0 = ctx.R14;
                Funcs.static_1_038040CE(ctx);
                Recomp.TailJump(ctx, tr0, ra);
                return;
            }
            Scheduler.Cycles += 10L;
            uint t3 = ctx.R13;
            uint t4 = t3;
            // Same epilogue as the routine at 0x038040B0: seven registers, then the saved return
            // address into R3.
            ctx.R1 = Memory.Read32(t4);
            ctx.R2 = Memory.Read32(unchecked(t4 + 4u));
            ctx.R3 = Memory.Read32(unchecked(t4 + 8u));
            ctx.R4 = Memory.Read32(unchecked(t4 + 12u));
            ctx.R5 = Memory.Read32(unchecked(t4 + 16u));
            ctx.R6 = Memory.Read32(unchecked(t4 + 20u));
            ctx.R7 = Memory.Read32(unchecked(t4 + 24u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 7);
            ctx.R13 = unchecked(t3 + 28u);
            uint t5 = ctx.R13;
            uint t6 = t5;
            ctx.R3 = Memory.Read32(t6);
            ctx.R13 = unchecked(t5 + 4u);
            uint t7 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t7, (t7 & 1u) != 0);
            if ((t7 & ~1u) != ra) {
                // A return target other than ra that lies in 0x380411A–0x3804121 raises a jump
                // error. Any other target goes through IndirectJump and TailJump.
                if (unchecked((t7 & ~1u) - 0x380411Au) < 0x8u) {
                    throw Recomp.JumpError(name: "FUN_03804118", pc: 0x3804120u, target: t7);
                }
                uint t8 = ctx.R14;
                Recomp.IndirectJump(ctx, t7);
                Recomp.TailJump(ctx, t8, ra);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
        }
    }
}
