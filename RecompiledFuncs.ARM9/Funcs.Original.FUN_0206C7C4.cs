/*
 * Returns in R0 the word stored at offset 0x40 of the structure R0 points to. FUN_0206C7C8 uses
 * that offset as the base of an array of 0x30-byte entries, so on such an object the result is the
 * array's address.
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
        // Entry: 0206C7C4
        public static void FUN_0206C7C4(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7C4);
            // Saved so that a normal return to the original caller ends as a plain C# return.
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x0206C7C0, 2, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7C4);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7C4);
            }

            // ldr r0,[r0,#0x40]
            ctx.R0 = Word(ctx.R0 + 0x40u);

            // bx r14  (returns; thumb bit drives return state)
            {
                uint _t = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                if ((_t & ~1u) != _entry_rejoinPC) {
                    // A return into 0x0206C7C6 or 0x0206C7C7 would land mid-function with no label
                    // to resume at, so it throws.
                    if ((_t & ~1u) - 0x0206C7C6u < 0x2u) {
                        throw Recomp.JumpError("FUN_0206C7C4", 0x0206C7C6u, _t);
                    }
                    uint _retLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _retLR, _entry_rejoinPC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xff);
            }
            return;
        }
    }
}
