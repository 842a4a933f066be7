/*
 * Branches to the routine whose address is the literal word loaded into R3, passing the incoming
 * R0 in R1 and 11 in R0. It builds no stack frame and leaves R14 alone, so that routine returns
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
        public static void FUN_020794D0(RecompContext ctx) {
            Recomp.NoteEntry(0x020794D0);
            uint returnTarget = ctx.R14 & ~1u;


            // Block 0: 0x020794D0
        block_0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020794C0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020794D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020794D0);
                }
                // Loading the literal is charged as a data read before its value lands in R3.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020794D8u);
                ctx.R3 = 33708649;
                {
                    // The copy into R1 updates only C and V; N and Z come from the move of 11 that
                    // follows.
                    uint lEax = ctx.R0;
                    uint lEdx = 0x00000000;
                    uint lResult = lEax + lEdx;
                    ctx.C = lResult < lEax;
                    ctx.V = ((lEax ^ lResult) & (lEdx ^ lResult)) >> 31 != 0;
                    ctx.R1 = lResult;
                }
                {
                    // R0 is set to 11, so N is cleared and Z is cleared.
                    uint lResult = 0x0000000B;
                    ctx.N = (int)lResult < 0;
                    ctx.Z = lResult == 0;
                    ctx.R0 = lResult;
                }
                {
                    uint lValue = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lValue, (lValue & 1) != 0);
                    // A target equal to the caller's return address needs no jump.
                    if ((lValue & ~1u) != returnTarget) {
                        if ((lValue & ~1u) - 0x020794D2u < 10) {
                            throw Recomp.JumpError("FUN_020794D0", 0x020794D6, lValue);
                        }
                        // Any other target outside 0x020794D2 through 0x020794DB runs through
                        // IndirectJump, then TailJump with the prior R14.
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
