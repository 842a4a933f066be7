/*
 * Emulates a short ARM7 routine that charges cycles, services any due scheduler events, then tests
 * R1 against zero. When R1 is zero it returns through R14 and takes the Thumb state from that
 * address's low bit; otherwise it continues in FUN_037FB7C0.
 */
using System;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FB7B8(RecompContext ctx)
        {
            NoteEntry(0x037fb7b8);
            global::System.UInt32 local_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037fb7b8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x037fb7b8);
            // These are the flags of a compare of R1 with zero, so C is always set and V is always
            // clear.
            ctx.N = ((Int32)(ctx.R1)) - ((Int32)(0U)) < 0;
            ctx.Z = ctx.R1 == 0U;
            ctx.C = ctx.R1 >= 0U;
            ctx.V = ((Int32)((ctx.R1 ^ 0U) & (ctx.R1 ^ (ctx.R1 - 0U)))) < 0;
            if (ctx.Z)
            {
                global::System.UInt32 local_r1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(local_r1, (local_r1 & 1) != 0);
                if ((ctx.R14 & ~1U) != (local_lr & ~1U))
                {
                    // A target inside this routine's own range, past its entry, raises a jump
                    // error instead of being dispatched.
                    if ((ctx.R14 & ~1U) - (0x037fb7ba & ~1U) <= (0x037fb7bf & ~1U) - (0x037fb7ba & ~1U) && ((ctx.R14 & ~1U) >= 0x037fb7ba))
                        throw JumpError("FUN_037FB7B8", 0x037fb7bc, ctx.R14);
                    global::System.UInt32 local_r11_1 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, local_r1);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, local_r11_1, local_lr);
                }
                // CPSR bit 5 takes R14's low bit, as a BX return would.
                ctx.WriteCPSR(((ctx.CPSR & ~0x20U) | (((Boolean)((ctx.R14 & 1) != 0) ? 1U : 0U) << 5)), mask: 0xFF);
                return;
            }
            // A nonzero R1 falls through into the next routine.
            Funcs.FUN_037FB7C0(ctx);
        }
    }
}
