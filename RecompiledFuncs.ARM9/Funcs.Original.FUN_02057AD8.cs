/*
 * Replaces the 64-bit value at words 4 and 8 of the record in R0 with a fresh FUN_020043AC result
 * minus that value, and returns the record address in R0. Word 0 is rewritten with 0x020FF4A8
 * before the call, and R4 holds the record across it. When FUN_02057ABC has filled the record
 * first, as in FUN_02057A98, the record ends up holding the difference between two FUN_020043AC
 * results.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02057AD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2057AD8u);
            uint lr = ctx.R14 & ~1u;
            uint sp;
            uint tmp_1;
            uint tmp_2;
            uint tmp_3;
            uint tmp_4;
            uint tmp_5;
            // A pending resume at 0x2057AE4 skips straight to the subtraction, with R4 taken from
            // ctx as it stands.
            if ((!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2057AE4u)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2057AC0u, 4, true) + CPUTiming.FetchCycles(0x2057AE0u, 2, true);
                Recomp.NoteBlock(ctx, 0x2057AD8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2057AD8u);
                }
                sp = ctx.R13;
                tmp_1 = sp - 8u;
                Memory.Write32(tmp_1, ctx.R4);
                Memory.Write32(tmp_1 + 4u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_1, 2, true);
                ctx.R13 = sp - 8u;
                tmp_2 = ctx.R0;
                tmp_3 = 0u;
                tmp_4 = tmp_2 + tmp_3;
                ctx.N = (int)tmp_4 < 0;
                ctx.Z = tmp_4 == 0u;
                ctx.C = tmp_4 < tmp_2;
                ctx.V = ((int)((tmp_2 ^ tmp_4) & (tmp_3 ^ tmp_4))) < 0;
                ctx.R4 = tmp_4;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x2057AF4u);
                ctx.R0 = 0x020FF4A8u;
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20043ACu, true);
                ctx.R14 = 0x2057AE5u;
                Recomp.PushActiveCall(0x2057AE4u);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x2057AE4u))
                    {
                        return;
                    }
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057AE0u, 8, true);
            // Computes the 64-bit subtraction new minus stored, low words first. C is set when the
            // low half needs no borrow, and the high half subtracts one more when C is clear. For
            // example, stored 0x1_FFFFFFF0 and new 0x2_00000010 give a low half of 0x10 −
            // 0xFFFFFFF0 = 0x20 with C false, and a high half of 2 − 1 − 1 = 0, so the result is
            // 0x20. A new value below the stored one wraps to a large 64-bit number.
            ctx.R2 = Loads.Word(ctx.R4 + 4u);
            ctx.R3 = Loads.Word(ctx.R4 + 8u);
            tmp_2 = ctx.R0;
            tmp_3 = ctx.R2;
            tmp_4 = tmp_2 - tmp_3;
            ctx.C = tmp_2 >= tmp_3;
            ctx.R0 = tmp_4;
            tmp_5 = ctx.R1;
            tmp_2 = ctx.R3;
            ctx.R1 = tmp_5 - tmp_2 - ((!ctx.C) ? 1u : 0u);
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            Memory.Write32(ctx.R4 + 8u, ctx.R1);
            // R0 = record address as the return value, with flags from that copy.
            tmp_3 = ctx.R4;
            tmp_4 = 0u;
            tmp_5 = tmp_3 + tmp_4;
            ctx.N = (int)tmp_5 < 0;
            ctx.Z = tmp_5 == 0u;
            ctx.C = tmp_5 < tmp_3;
            ctx.V = ((int)((tmp_3 ^ tmp_5) & (tmp_4 ^ tmp_5))) < 0;
            ctx.R0 = tmp_5;
            tmp_1 = ctx.R13;
            tmp_2 = tmp_1;
            ctx.R4 = Memory.Read32(tmp_2);
            tmp_3 = Memory.Read32(tmp_2 + 4u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_2, 2, false);
            ctx.R13 = tmp_1 + 8u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_3, (tmp_3 & 1u) != 0);
            if ((tmp_3 & ~1u) != lr)
            {
                // Mismatched return targets in 0x2057ADA..0x2057AF7 throw JumpError.
                if ((tmp_3 & ~1u) - 0x2057ADAu < 0x1Eu)
                {
                    throw Recomp.JumpError("FUN_02057AD8",0x2057AF2u,tmp_3);
                }
                uint original_lr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_3);
                Recomp.TailJump(ctx, original_lr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0b10_0000u) | (tmp_3 & 1) << 5, 0b1111_1111);
        }
    }
}
