/*
 * Branches to the routine at the literal word 33935017 with the incoming R0 in R1 and R0 set to 1.
 * This differs from FUN_02079510 only in that value. There is no frame, so that routine returns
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
        public static void FUN_0207951C(RecompContext ctx) {
            Recomp.NoteEntry(0x0207951C);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x0207951C
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079500u, 2, true) + CPUTiming.FetchCycles(0x02079520u, 2, true);
                Recomp.NoteBlock(ctx, 0x0207951C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0207951C);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079524u);
                ctx.R3 = 33935017;
                {
                    // The copy into R1 updates only C and V, before R0 is overwritten.
                    uint lEax = ctx.R0;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R1 = lResult;
                }
                {
                    // R0 = 1 clears both N and Z.
                    uint lResult = 0x00000001;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.R0 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    if ((lValue & ~1u) != returnTarget) {
                        // Targets from 0x0207951E through the next 10 bytes throw; a target equal
                        // to the caller's return address only sets the Thumb bit.
                        if ((lValue & ~1u) - 0x0207951Eu < 10) {
                            throw Recomp.JumpError("FUN_0207951C", 0x02079522, lValue);
                        }
                        uint lLink = ctx.R14;
                        Recomp.IndirectJump(ctx, lValue);
                        Recomp.TailJump(ctx, lLink, returnTarget);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) |
                    ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
