/*
 * Sets R0 to 4 with N and Z flags, then jumps through R3 to a fixed Thumb address, charging
 * emulated cycles and running pending scheduler events first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02069E68(RecompContext ctx) {
                NoteEntry(33988200u); // 0x2069E68
                uint uVar3;
                uint uVar4;
                
                // Return address with bit 0 cleared, for comparison with the cleared jump target.
                uVar3 = ctx.R14 & 0xfffffffe;
                Cycles += FetchCycles(0x2069e60, 3, true);
                NoteBlock(ctx, 0x2069e68);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x2069e68);
                }
                Cycles += ReadWordCycles(0x2069e70);
                ctx.R3 = 0x2069d8d;
                uVar4 = 4;
                ctx.N = (int)(uVar4) < 0;
                ctx.Z = (uVar4) == 0;
                ctx.R0 = (uVar4);
                Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                if (((ctx.R3 & 0xfffffffe) != uVar3)) {
                    // The unsigned subtraction makes one check cover 0x2069E6A through 0x2069E73,
                    // since lower targets wrap to large values.
                    if (((ctx.R3 & 0xfffffffe) - 0x2069e6a) <= 9) throw JumpError("FUN_02069E68", 0x2069e6c, ctx.R3);
                    uint lr = ctx.R14;
                    IndirectJump(ctx, ctx.R3);
                    TailJump(ctx, lr, uVar3);
                }
                // Copies R14 bit 0 into CPSR bit 5, so an odd return address resumes in Thumb
                // state.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 0x00000001) << 5), 0xff);
            }
        }
    }
}
