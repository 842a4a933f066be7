/*
 * Returns straight to the caller and does no register work. It charges one fetch, lets due
 * scheduler events run, then charges the jump and follows R14.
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
        // Entry: 0206C7AC
        public static void FUN_0206C7AC(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7AC);
            // This is the return address seen at entry, with the Thumb bit cleared. A return that
            // matches it can finish as an ordinary C# return.
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x0206C7A0, 1, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7AC);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7AC);
            }

            // bx r14  (returns; thumb bit drives return state)
            {
                uint _t = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                // Any other target is dispatched through IndirectJump and TailJump instead.
                if ((_t & ~1u) != _entry_rejoinPC) {
                    uint _retLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _retLR, _entry_rejoinPC);
                }
                // Moves bit 0 of R14 into CPSR bit 5, the Thumb flag. For example, R14 =
                // 0x02001235 sets it and 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xff);
            }
            return;
        }
    }
}
