/*
 * Computes R1 = 35261388 + R0 * 112 and branches through R3 to the routine at 33708585 with R0 =
 * 13. This is the same target and R0 value as FUN_020794DC, with a different base and multiplier.
 * No frame is built, so that routine returns straight to this method's caller.
 */
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020794F8(RecompContext ctx) {
            Recomp.NoteEntry(0x020794F8);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x020794F8
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794E0u, 4, true) + CPUTiming.FetchCycles(0x02079500u, 4, true);
                Recomp.NoteBlock(ctx, 0x020794F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020794F8);
                }
                ctx.R3 = ctx.R0;
                ctx.R1 = 112;
                {
                    // Multiplies R0 by 112 and keeps the low 32 bits; R0 = 3 gives 336.
                    uint lEax = ctx.R3;
                    uint lEdx = ctx.R1;
                    ctx.R1 = lEax * lEdx;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079508u);
                ctx.R2 = 35261388;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207950Cu);
                ctx.R3 = 33708585;
                ctx.R0 = 0x0000000D;
                {
                    // Adding the base gives R1 and sets all four flags from the sum; R0 = 3 yields
                    // 35261724.
                    uint lEax = ctx.R2;
                    uint lEdx = ctx.R1;
                    uint lResult = lEax + lEdx;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R1 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    if ((lValue & ~1u) != returnTarget) {
                        // Targets from 0x020794FA through the next 22 bytes throw; others go
                        // through IndirectJump and TailJump.
                        if ((lValue & ~1u) - 0x020794FAu < 22) {
                            throw Recomp.JumpError("FUN_020794F8", 0x02079506, lValue);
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
