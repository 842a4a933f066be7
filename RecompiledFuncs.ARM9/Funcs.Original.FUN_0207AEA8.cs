/*
 * Moves three bytes from R1's address to R0's address, a halfword at offset 0 and a byte at offset
 * 2, leaving those values in R2 and R1. Cycle charging, event handling and the return through R14
 * follow the same scheme as FUN_0207AE9C.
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
        public static void FUN_0207AEA8(RecompContext ctx) {
            NoteEntry(0x207aea8u);
            // This is the return address with the Thumb bit cleared. A final target equal to it is
            // an ordinary return that falls through to the CPSR update.
            uint low = ctx.R14 & 0xfffffffeU;
            Cycles += FetchCycles(0x207aea0u, 5, true);
            NoteBlock(ctx, (0x207aea8u));
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, (0x207aea8u));
            }
            ctx.R2 = Halfword(ctx.R1 + 0u);
            ctx.R1 = Read8(ctx.R1 + 2u);
            Write16(ctx.R0 + 0u,(ushort)ctx.R2);
            Write8(ctx.R0 + 2u,(byte)ctx.R1);
            uint tmp_1 = ctx.R14;
            Cycles += JumpCycles((tmp_1),(tmp_1 & 1U) != 0);
            if ((tmp_1 & 0xfffffffeU) != low) {
                // Targets from 0x207aeaa through 0x207aeb1 land inside this routine and throw.
                if ((tmp_1 & 0xfffffffeU) - 0x207aeaau < 8u) {
                    throw JumpError("FUN_0207AEA8", 0x207aeb0u, tmp_1);
                }
                uint tmp_30 = ctx.R14;
                IndirectJump(ctx, tmp_1);
                TailJump(ctx, tmp_30, low);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
