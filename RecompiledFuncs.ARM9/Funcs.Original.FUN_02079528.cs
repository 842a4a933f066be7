/*
 * Branches to the routine at the literal word 33936689 with R0 set to 0 and R1 and R2 left as the
 * caller gave them. FUN_02079534 is the same except that it passes 1. There is no frame, so that
 * routine returns straight to this method's caller.
 */
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02079528(RecompContext ctx) {
            Recomp.NoteEntry(0x02079528);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x02079528
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079520u, 3, true);
                Recomp.NoteBlock(ctx, 0x02079528);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02079528);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079530u);
                ctx.R3 = 33936689;
                {
                    // Zero in R0 sets Z and clears N; C and V keep their prior values.
                    uint lResult = 0x00000000;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.R0 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    // A target equal to the caller's return address skips the jump.
                    if ((lValue & ~1u) != returnTarget) {
                        // Targets from 0x0207952A through the next 10 bytes throw; any other
                        // target goes through IndirectJump and TailJump.
                        if ((lValue & ~1u) - 0x0207952Au < 10) {
                            throw Recomp.JumpError("FUN_02079528", 0x0207952C, lValue);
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
