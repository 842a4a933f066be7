/*
 * Branches to the routine at the literal word 33936689 with R0 set to 1, leaving the other
 * argument registers untouched. This is the same as FUN_02079528 except for that value. There is
 * no frame, so that routine returns straight to this method's caller.
 */
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02079534(RecompContext ctx) {
            Recomp.NoteEntry(0x02079534);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x02079534
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079520u, 3, true);
                Recomp.NoteBlock(ctx, 0x02079534);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02079534);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207953Cu);
                ctx.R3 = 33936689;
                {
                    // R0 = 1 clears both N and Z; C and V keep their prior values.
                    uint lResult = 0x00000001;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.R0 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    if ((lValue & ~1u) != returnTarget) {
                        // Targets from 0x02079536 through the next 10 bytes throw; others go
                        // through IndirectJump and TailJump.
                        if ((lValue & ~1u) - 0x02079536u < 10) {
                            throw Recomp.JumpError("FUN_02079534", 0x02079538, lValue);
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
