/*
 * Swaps R0 with the word at address R1 and returns the old memory word in R0, then returns through
 * LR without using the stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020051A0(RecompContext ctx) {
                Recomp.NoteEntry(0x020051A0);
                uint __resume_lr = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020051A0, 2, false);
                Recomp.NoteBlock(ctx, 0x020051A0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020051A0);
                }
                uint tmp = ctx.R1;
                // The old word is read before the new one is written, so the returned R0 holds the
                // value from before the swap.
                uint tmp2 = Loads.Word(tmp);
                Memory.Write32(tmp, ctx.R0);
                ctx.R0 = tmp2;
                tmp = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 0x1) != 0);
                // A return address inside this function's own few bytes raises JumpError. Any
                // other non-matching target is followed with IndirectJump and TailJump.
                if ((tmp & ~1u) != __resume_lr) {
                    if ((tmp & ~1u) - 0x020051A2 < 6) {
                        throw Recomp.JumpError("FUN_020051A0", 0x020051A4, tmp);
                    }
                    uint _r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, _r14, __resume_lr);
                }
                // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of LR.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
