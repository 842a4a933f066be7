/*
 * Copies three bytes from the address in R1 to the address in R0, as a halfword at offset 0 and a
 * byte at offset 2. Before the copy it charges fetch cycles and runs any due scheduler events, and
 * afterwards it returns through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0207AE9C(RecompContext ctx) {
            NoteEntry(0x207ae9cu);
            uint low = ctx.R14 & 0xfffffffeU;
            Cycles += FetchCycles(0x207ae80u, 2, true) + FetchCycles(0x207aea0u, 3, true);
            NoteBlock(ctx, (0x207ae9cu));
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, (0x207ae9cu));
            }
            ctx.R2 = Halfword(ctx.R1 + 0u);
            ctx.R1 = Read8(ctx.R1 + 2u);
            Write16(ctx.R0 + 0u,(ushort)ctx.R2);
            Write8(ctx.R0 + 2u,(byte)ctx.R1);
            uint tmp_1 = ctx.R14;
            Cycles += JumpCycles((tmp_1),(tmp_1 & 1U) != 0);
            if ((tmp_1 & 0xfffffffeU) != low) {
                // Unsigned subtraction wraps any target below 0x207ae9e to a huge value, so only
                // 0x207ae9e through 0x207aea5 throw. For example, 0x207aea0 gives 2 and throws.
                if ((tmp_1 & 0xfffffffeU) - 0x207ae9eu < 8u) {
                    throw JumpError("FUN_0207AE9C", 0x207aea4u, tmp_1);
                }
                uint tmp_30 = ctx.R14;
                IndirectJump(ctx, tmp_1);
                TailJump(ctx, tmp_30, low);
            }
            // Bit 5 of CPSR is the Thumb flag, taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
