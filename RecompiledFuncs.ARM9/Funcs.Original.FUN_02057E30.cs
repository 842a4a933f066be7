/*
 * Loads the words at offsets 8 and 12 of the structure R0 points to, clears the top two bits of
 * the second, zeroes R0, and tail-jumps to a fixed address from the literal pool with R1 and R2
 * set up. If that address equals the caller's return address, the function just returns. A target
 * inside its own body raises a jump error.
 */
using System.Numerics;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {

    public static partial class Funcs {

        public static partial class Original {

            /// <summary>
            /// Recompiled function at 0x02057E30
            /// </summary>
            public static void FUN_02057E30(RecompContext ctx) {
                NoteEntry(0x02057E30);
                // Return address without its Thumb bit, compared with the jump target to tell a
                // plain return from a real jump.
                uint R14_last = ctx.R14 & ~1u;
                Cycles += FetchCycles(0x02057E20, 8, true);
                NoteBlock(ctx, 0x02057E30);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x02057E30);
                }
                uint addLhs = ctx.R0;
                uint addRhs = 0u;
                uint addSum = addLhs + addRhs;
                ctx.V = (int)((addLhs ^ addSum) & (addRhs ^ addSum)) < 0;
                ctx.R2 = addSum;
                ctx.R1 = Word(ctx.R2 + 8);
                ctx.R2 = Word(ctx.R2 + 12);
                Cycles += ReadWordCycles(0x02057E40);
                ctx.R3 = 0x01FF979Cu;
                // Shifting left and then right by two clears bits 30 and 31, so 0xC0000005 becomes
                // 5. C takes bit 1 of the left-shifted value, which is the last bit shifted out.
                ctx.R2 = ctx.R2 << 2;
                ctx.R0 = (uint)0;
                uint shifted = ctx.R2 >> 2;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R2 & 2u) != 0u;
                ctx.R2 = shifted;
                uint target = ctx.R3;
                Cycles += JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != R14_last) {
                    if ((target & ~1u) - 0x02057E32u < 18u) {
                        throw JumpError("FUN_02057E30", 0x02057E3Eu, target);
                    }
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, R14_last);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }

        }
    }
}
