/*
 * Loads the 32-bit word at offset 0x44 from the pointer in R0 and returns it in R0, leaving the
 * flags untouched. FUN_0206C7C8 reads the same offset from its own object as the bound of its
 * second loop.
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
        // Entry: 0206C7C0
        public static void FUN_0206C7C0(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7C0);
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x0206C7C0, 2, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7C0);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7C0);
            }

            // ldr r0,[r0,#0x44]
            ctx.R0 = Word(ctx.R0 + 0x44u);

            // bx r14  (returns; thumb bit drives return state)
            {
                uint _t = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                if ((_t & ~1u) != _entry_rejoinPC) {
                    // Return targets of 0x0206C7C2 or 0x0206C7C3 fall inside this two-instruction
                    // body and have no entry point here, so they raise a jump error. The unsigned
                    // difference wraps for anything below that range.
                    if ((_t & ~1u) - 0x0206C7C2u < 0x2u) {
                        throw Recomp.JumpError("FUN_0206C7C0", 0x0206C7C2u, _t);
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
