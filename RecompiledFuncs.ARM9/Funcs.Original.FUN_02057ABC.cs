/*
 * Fills a 16-byte record at the address in R0 and returns that address in R0. Word 0 gets
 * 0x020FF4A8 and word 12 gets the caller's R1 before FUN_020043AC is called. The result
 * FUN_020043AC leaves in R0 (low) and R1 (high) is then stored at words 4 and 8. R4 carries the
 * record address across the call and is saved and restored with the return address.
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
        public static void FUN_02057ABC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2057ABCu);
            uint lr = ctx.R14 & ~1u;
            uint sp;
            uint tmp_1;
            uint tmp_2;
            uint tmp_3;
            uint tmp_4;
            uint tmp_5;
            // The only call site is 0x2057ACA. A pending resume there skips the prologue and the
            // call and goes straight to the stores, using R4 and SP from ctx; every other case
            // runs from the start.
            if ((!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2057ACAu)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2057AA0u, 2, true) + CPUTiming.FetchCycles(0x2057AC0u, 5, true);
                Recomp.NoteBlock(ctx, 0x2057ABCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2057ABCu);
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
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x2057AD4u);
                ctx.R0 = 0x020FF4A8u;
                Memory.Write32(ctx.R4 + 12u, ctx.R1);
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x20043ACu, true);
                ctx.R14 = 0x2057ACBu;
                Recomp.PushActiveCall(0x2057ACAu);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();
                // If TryResumeAt fails, the routine returns with its two-word push still on the
                // stack and words 4 and 8 of the record unwritten.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x2057ACAu))
                    {
                        return;
                    }
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057AC0u, 4, true);
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            Memory.Write32(ctx.R4 + 8u, ctx.R1);
            // R0 = record address as the return value.
            tmp_5 = ctx.R4;
            tmp_1 = 0u;
            tmp_2 = tmp_5 + tmp_1;
            ctx.N = (int)tmp_2 < 0;
            ctx.Z = tmp_2 == 0u;
            ctx.C = tmp_2 < tmp_5;
            ctx.V = ((int)((tmp_5 ^ tmp_2) & (tmp_1 ^ tmp_2))) < 0;
            ctx.R0 = tmp_2;
            tmp_3 = ctx.R13;
            tmp_4 = tmp_3;
            ctx.R4 = Memory.Read32(tmp_4);
            tmp_5 = Memory.Read32(tmp_4 + 4u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp_4, 2, false);
            ctx.R13 = tmp_3 + 8u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(tmp_5, (tmp_5 & 1u) != 0);
            if ((tmp_5 & ~1u) != lr)
            {
                // Mismatched return targets in 0x2057ABE..0x2057AD7 throw JumpError.
                if ((tmp_5 & ~1u) - 0x2057ABEu < 0x1Au)
                {
                    throw Recomp.JumpError("FUN_02057ABC",0x2057AD0u,tmp_5);
                }
                uint original_lr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_5);
                Recomp.TailJump(ctx, original_lr, lr);
            }
            // For example, a return to 0x2057AA9 has bit 0 set, so CPSR bit 5 is set.
            ctx.WriteCPSR((ctx.CPSR & ~0b10_0000u) | (tmp_5 & 1) << 5, 0b1111_1111);
        }
    }
}
