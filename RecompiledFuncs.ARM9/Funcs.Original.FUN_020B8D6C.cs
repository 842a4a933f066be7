/*
 * Loads 0x020F0C3C into R1 and jumps to FUN_020D0730 in Thumb state (0x020D0731) without pushing
 * anything. R0 and R14 are left as the caller set them, so the jump keeps the caller's return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    static public partial class Funcs {
        static public partial class Original {
            static public void FUN_020B8D6C(RecompContext ctx) {
                NoteEntry(0x020B8D6Cu);
                uint expectedReturn = (uint)ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B8D60u, 3, true);
                NoteBlock(ctx, 0x020B8D6Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020B8D6Cu);
                }
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B8D74u);
                ctx.R1 = 0x020F0C3Cu;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B8D78u);
                // The constant is outside 0x020B8D6E to 0x020B8D7B, so the throw below is never
                // taken. The jump goes through IndirectJump unless the caller's return address is
                // itself 0x020D0730.
                ctx.R3 = 0x020D0731u;
                var jumpTarget = (uint)(ctx.R3);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != expectedReturn) {
                    if ((jumpTarget & ~1u) - 0x020B8D6Eu < 0xEu) { throw JumpError("FUN_020B8D6C", 0x020B8D70u, jumpTarget); }
                    var returnAddr = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, returnAddr, expectedReturn);
                }
                // Reached only when the target equals the caller's return address. The Thumb bit
                // then follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
