/*
 * Passes its two arguments to FUN_020B2DE8, timed between a 16-byte record set up by FUN_02057ABC
 * and updated by FUN_02057AD8, both given SP in R0. It pushes R0–R6 and the return address as
 * eight words and keeps the frame base in R6. The record occupies the slots where R0–R3 were
 * pushed, so the closing pop loads the record's four words into R0–R3 instead of the entry values.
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
        public static void FUN_02057A98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2057A98u);
            uint lr = ctx.R14 & ~1u;
            // A pending resume at one of the three call sites jumps past that call. The code after
            // it reads SP and R4–R6 from ctx as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2057AA8u))
                {
                    goto RESUME_2057AA8;
                }
                if (Recomp.TakePendingResume(0x2057AB0u))
                {
                    goto RESUME_2057AB0;
                }
                if (Recomp.TakePendingResume(0x2057AB6u))
                {
                    goto RESUME_2057AB6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057A80u, 4, true) + CPUTiming.FetchCycles(0x2057AA0u, 4, true);
            Recomp.NoteBlock(ctx, 0x2057A98u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2057A98u);
            }
            // The eight-word push puts the entry R0 at the new SP and the return address at SP+28.
            // SP..SP+15 are the same bytes FUN_02057ABC writes next.
            uint sp = ctx.R13;
            uint tmp_1 = sp - 32u;
            Memory.Write32(tmp_1, ctx.R0);
            Memory.Write32(tmp_1 + 4u, ctx.R1);
            Memory.Write32(tmp_1 + 8u, ctx.R2);
            Memory.Write32(tmp_1 + 12u, ctx.R3);
            Memory.Write32(tmp_1 + 16u, ctx.R4);
            Memory.Write32(tmp_1 + 20u, ctx.R5);
            Memory.Write32(tmp_1 + 24u, ctx.R6);
            Memory.Write32(tmp_1 + 28u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_1, 8, true);
            ctx.R13 = sp - 32u;
            // R4 keeps the entry R1 and R5 the entry R0 for FUN_020B2DE8, while R6 = SP is the
            // record address. All three are read after calls, which relies on the callees leaving
            // R4–R6 unchanged.
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R13;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x2057AB8u);
            // FUN_02057ABC stores this value at record offset 12.
            ctx.R1 = 0x020FF47Du;
            uint tmp_2 = ctx.R6;
            uint tmp_3 = 0u;
            uint tmp_4 = tmp_2 + tmp_3;
            ctx.N = (int)tmp_4 < 0;
            ctx.Z = tmp_4 == 0u;
            ctx.C = tmp_4 < tmp_2;
            ctx.V = ((int)((tmp_2 ^ tmp_4) & (tmp_3 ^ tmp_4))) < 0;
            ctx.R0 = tmp_4;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2057ABCu, true);
            ctx.R14 = 0x2057AA9u;
            Recomp.PushActiveCall(0x2057AA8u);
            Funcs.FUN_02057ABC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057AA8u))
                {
                    return;
                }
            }
            RESUME_2057AA8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057AA0u, 4, true);
            // FUN_020B2DE8 receives the routine's own arguments in their original order: R0 =
            // entry R0, and R1 = entry R1, copied with flags as an add of 0.
            ctx.R0 = ctx.R5;
            uint tmp_5 = ctx.R4;
            uint tmp_6 = 0u;
            uint tmp_7 = tmp_5 + tmp_6;
            ctx.N = (int)tmp_7 < 0;
            ctx.Z = tmp_7 == 0u;
            ctx.C = tmp_7 < tmp_5;
            ctx.V = ((int)((tmp_5 ^ tmp_7) & (tmp_6 ^ tmp_7))) < 0;
            ctx.R1 = tmp_7;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20B2DE8u, true);
            ctx.R14 = 0x2057AB1u;
            Recomp.PushActiveCall(0x2057AB0u);
            Funcs.FUN_020B2DE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057AB0u))
                {
                    return;
                }
            }
            RESUME_2057AB0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2057AA0u, 3, true);
            uint tmp_8 = ctx.R6;
            uint tmp_9 = 0u;
            uint tmp_10 = tmp_8 + tmp_9;
            ctx.N = (int)tmp_10 < 0;
            ctx.Z = tmp_10 == 0u;
            ctx.C = tmp_10 < tmp_8;
            ctx.V = ((int)((tmp_8 ^ tmp_10) & (tmp_9 ^ tmp_10))) < 0;
            ctx.R0 = tmp_10;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2057AD8u, true);
            ctx.R14 = 0x2057AB7u;
            Recomp.PushActiveCall(0x2057AB6u);
            Funcs.FUN_02057AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x2057AB6u))
                {
                    return;
                }
            }
            RESUME_2057AB6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057AA0u, 1, true);
            // With SP on the record, R0 gets word 0 and R1 and R2 get the 64-bit value as
            // FUN_02057AD8 left it. R3 gets 0x020FF47D, followed by R4–R6 and the return address,
            // and SP ends at its entry value.
            uint tmp_11 = ctx.R13;
            uint tmp_12 = tmp_11;
            ctx.R0 = Memory.Read32(tmp_12);
            ctx.R1 = Memory.Read32(tmp_12 + 4u);
            ctx.R2 = Memory.Read32(tmp_12 + 8u);
            ctx.R3 = Memory.Read32(tmp_12 + 12u);
            ctx.R4 = Memory.Read32(tmp_12 + 16u);
            ctx.R5 = Memory.Read32(tmp_12 + 20u);
            ctx.R6 = Memory.Read32(tmp_12 + 24u);
            uint tmp_13 = Memory.Read32(tmp_12 + 28u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_12, 8, false);
            ctx.R13 = tmp_11 + 32u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_13, (tmp_13 & 1u) != 0);
            // A mismatched return address in 0x2057A9A..0x2057ABB (offset below 0x22) throws
            // JumpError; others go through IndirectJump and TailJump.
            if ((tmp_13 & ~1u) != lr)
            {
                if ((tmp_13 & ~1u) - 0x2057A9Au < 0x22u)
                {
                    throw Recomp.JumpError("FUN_02057A98",0x2057AB6u,tmp_13);
                }
                uint original_lr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_13);
                Recomp.TailJump(ctx, original_lr, lr);
            }
            // CPSR bit 5 follows bit 0 of the return address, as in the other returns.
            ctx.WriteCPSR((ctx.CPSR & ~0b10_0000u) | (tmp_13 & 1) << 5, 0b1111_1111);
        }
    }
}
