/*
 * Resets the record used by FUN_0200CBB0, given its address in R0. The fill count at 0x54 and both
 * counter words at 0x58 and 0x5C become zero, and five fixed 32-bit words are written at offsets 0
 * through 0x10, ahead of the 0x40-byte area at 0x14. Calling it before FUN_0200CBB0 starts the
 * fill count at zero, which keeps 0x40 minus the fill from wrapping.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0200CC50(RecompContext ctx) {
                Recomp.NoteEntry(0x0200CC50);
                uint __entryLr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC40, 8, true) + CPUTiming.FetchCycles(0x0200CC60, 7, true);
                Recomp.NoteBlock(ctx, 0x0200CC50);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200CC50);
                }
                // R1 is zero, and adding zero only sets N and Z. That single zero register is then
                // stored into all three fields.
                ctx.R1 = (uint)(0x00000000);
                {
                        uint op1 = ctx.R1;
                        uint op2 = 0x0;
                        uint result = op1 + op2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0x0;
                        ctx.R1 = result;
                    } Memory.Write32(ctx.R0 + 0x58, ctx.R1);
                Memory.Write32(ctx.R0 + 0x5C, ctx.R1);
                Memory.Write32(ctx.R0 + 0x54, ctx.R1);
                // Each constant comes from the literal pool, so one pool read is charged before
                // the value is placed in R1 and stored.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC70);
                ctx.R1 = 0x67452301;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC74);
                ctx.R1 = 0xEFCDAB89;
                Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC78);
                ctx.R1 = 0x98BADCFE;
                Memory.Write32(ctx.R0 + 0x8, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC7C);
                ctx.R1 = 0x10325476;
                Memory.Write32(ctx.R0 + 0xC, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC80);
                ctx.R1 = 0xC3D2E1F0;
                Memory.Write32(ctx.R0 + 0x10, ctx.R1);
                // Returns through LR. A value other than the caller's LR that lies inside this
                // function's range throws JumpError; any other value goes to IndirectJump and
                // TailJump, and CPSR's Thumb bit follows LR's low bit.
                uint lr_snapshot = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_snapshot, (lr_snapshot & 1) != 0);
                if ((lr_snapshot & ~1u) != __entryLr) {
                    if ((lr_snapshot & ~1u) >= 0x0200CC52 && (lr_snapshot & ~1u) < 0x0200CC84) throw Recomp.JumpError("FUN_0200CC50", 0x0200CC6C, lr_snapshot);
                    uint r14_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_snapshot);
                    Recomp.TailJump(ctx, r14_1, __entryLr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
        }
    }
}
