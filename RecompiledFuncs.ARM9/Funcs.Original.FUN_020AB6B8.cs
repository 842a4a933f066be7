/*
 * Stores R1 at R0+4 and the word 0x5000002 at R0, charging emulated cycles, then returns through
 * R14 with the Thumb flag taken from its bit 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {

            public static void FUN_020AB6B8(RecompContext ctx) {
                Recomp.NoteEntry(0x020AB6B8);
                // Entry return address without the Thumb bit, compared at exit to detect a changed
                // link register.
                var @R3 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6A0, 4, true); Recomp.NoteBlock(ctx, 0x020AB6B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AB6B8);
                
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB6C0);
                ctx.R2 = 0x5000002;
                Write32(ctx.R0 + 0x4u, ctx.R1);
                Write32(ctx.R0, ctx.R2);
                var @R2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(@R2, (@R2 & 1u) != 0u);
                if ((@R2 & ~1u) != @R3) {
                    // Targets 0x020ab6ba through 0x020ab6c3 fall inside this routine and raise an
                    // error.
                    if ((@R2 & ~1u) - 0x020ab6ba < 0xa) throw Recomp.JumpError("FUN_020AB6B8", 0x020ab6be, @R2);
                    var @LR = ctx.R14;
                    Recomp.IndirectJump(ctx, @R2);
                    Recomp.TailJump(ctx, @LR, @R3);
                }
                // R14 << 5 moves bit 0 into the Thumb flag 0x20, so 0x02001235 sets it and
                // 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 << 5) & 0x20u, 0xff);
                
            }
        }
    }
}
