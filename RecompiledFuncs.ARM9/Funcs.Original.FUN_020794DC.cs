/*
 * Computes R1 = 35265420 + R0 * 598 and branches through R3 to the routine at the literal word
 * 33708585 with R0 = 13. FUN_020794F8 uses the same target and R0 value with a different base and
 * multiplier. No stack is used, so the routine returns directly to this method's caller.
 */
using NTRModern;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020794DC(RecompContext ctx) {
            Recomp.NoteEntry(0x020794DC);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x020794DC
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794C0u, 2, true) + CPUTiming.FetchCycles(0x020794E0u, 6, true);
                Recomp.NoteBlock(ctx, 0x020794DC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020794DC);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020794ECu);
                ctx.R1 = 598;
                ctx.R3 = ctx.R0;
                {
                    // Multiplies R0 by 598 and keeps the low 32 bits; R0 = 2 gives 1196.
                    uint lEax = ctx.R3;
                    uint lEdx = ctx.R1;
                    ctx.R1 = lEax * lEdx;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020794F0u);
                // The base and the target are both literal words, each charged as a data read.
                ctx.R2 = 35265420;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020794F4u);
                ctx.R3 = 33708585;
                ctx.R0 = 0x0000000D;
                {
                    // Adding the base gives R1, with flags set from the sum; R0 = 2 yields
                    // 35266616.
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
                        // Targets from 0x020794DE through the next 26 bytes throw; others go
                        // through IndirectJump and TailJump.
                        if ((lValue & ~1u) - 0x020794DEu < 26) {
                            throw Recomp.JumpError("FUN_020794DC", 0x020794EA, lValue);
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
