/*
 * Branches to the routine at the literal word 33935017 with the incoming R0 moved to R1 and R0 set
 * to 0. FUN_0207951C shares the target but passes 1. There is no frame, so that routine returns
 * straight to this method's caller.
 */
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02079510(RecompContext ctx) {
            Recomp.NoteEntry(0x02079510);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x02079510
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079500u, 4, true);
                Recomp.NoteBlock(ctx, 0x02079510);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02079510);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079518u);
                ctx.R3 = 33935017;
                {
                    // The copy into R1 updates only C and V; N and Z come from the zero written to
                    // R0 next.
                    uint lEax = ctx.R0;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R1 = lResult;
                }
                {
                    // Clearing R0 sets Z and clears N.
                    uint lResult = 0x00000000;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.R0 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    if ((lValue & ~1u) != returnTarget) {
                        // Targets from 0x02079512 through the next 10 bytes throw; any other
                        // target is run through IndirectJump and TailJump.
                        if ((lValue & ~1u) - 0x02079512u < 10) {
                            throw Recomp.JumpError("FUN_02079510", 0x02079516, lValue);
                        }
                        uint lLink = ctx.R14;
                        Recomp.IndirectJump(ctx, lValue);
                        Recomp.TailJump(ctx, lLink, returnTarget);
                    }
                }
                // Bit 0 of R14 sets the Thumb bit in CPSR.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) |
                    ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
