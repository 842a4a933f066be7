/*
 * Puts 0 in R0, with Z set and N clear, and returns through R14, charging fetch and jump cycles
 * and running any due scheduler events first.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inferred address range: 0x020337BC – 0x020337C0
            /// </summary>
            public static void FUN_020337BC(RecompContext ctx)
            {
                NoteEntry(33765308);
                uint saved_cpsr = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles((uint)33765280, 2, true);
                Recomp.NoteBlock(ctx, (uint)33765308);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)33765308);
                var var0000 = 0u;
                ctx.N = (int)(var0000) < 0;
                ctx.Z = var0000 == 0;
                ctx.R0 = var0000;
                var var0001 = ctx.R14;
                Scheduler.Cycles += JumpCycles(var0001, (int)(var0001 & 1) != 0);
                // If R14 no longer matches its entry value, an address inside this two-byte method
                // throws JumpError and any other goes through IndirectJump and TailJump; otherwise
                // CPSR bit 5 takes R14's bit 0.
                if ((var0001 & ~1) != saved_cpsr) {
                    if ((var0001 & ~1) >= 33765310 && (var0001 & ~1) < 33765312) throw JumpError("FUN_020337BC", (uint)33765310, var0001);
                    var var0002 = ctx.R14;
                    Recomp.IndirectJump(ctx, var0001);
                    Recomp.TailJump(ctx, var0002, saved_cpsr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
