/*
 * Does nothing but return to its caller: one fetch is charged, pending scheduler events get their
 * turn, and control goes back to the address in R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry: 0206C7B0
        public static void FUN_0206C7B0(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7B0);
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x0206C7A0, 1, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7B0);
            // Events are handled only once the global cycle counter has reached the next scheduled
            // event.
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7B0);
            }

            // bx r14  (returns; thumb bit drives return state)
            {
                uint _t = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                // Bit 0 is cleared on both sides, so a caller in either state still matches the
                // address saved at entry.
                if ((_t & ~1u) != _entry_rejoinPC) {
                    uint _retLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _retLR, _entry_rejoinPC);
                }
                // Shifting R14 left by 5 puts its bit 0 on CPSR bit 5, so an odd return address
                // leaves the CPU in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xff);
            }
            return;
        }
    }
}
