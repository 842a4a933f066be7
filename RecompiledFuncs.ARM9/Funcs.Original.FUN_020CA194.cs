/*
 * Fills a two-word record at the address in R0: the first word is FUN_020A532C applied to R1 and
 * the second is R1 itself. The record address comes back in R0. A pending resume at 0x020CA1A0
 * skips the prologue and the call, so R4 and R5 must already hold the values saved before
 * unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CA194(RecompContext ctx)
        {
            NoteEntry(0x020CA194U);
            uint link = ctx.R14 & ~1U;
            if (!(HasPendingResume && TakePendingResume(0x020CA1A0U)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA180, 6, true);

                NoteBlock(ctx, 0x020CA194);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CA194);

                uint __sp_4 = ctx.R13;
                uint __ea_2 = __sp_4 - 16;
                Write32(__ea_2, ctx.R3);
                Write32(__ea_2 + 4, ctx.R4);
                Write32(__ea_2 + 8, ctx.R5);
                Write32(__ea_2 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_2, 4, true);

                ctx.R13 = __sp_4 - 16;
                // R4 keeps the R1 argument and R5 the destination pointer, so both survive the
                // call.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                uint __origA_1 = ctx.R4; uint __origB_1 = 0U; uint __origR_1 = __origA_1 + __origB_1; ctx.N = ((int)__origR_1) < 0; ctx.Z = __origR_1 == 0; ctx.C = __origR_1 < __origA_1; ctx.V = ((int)((__origA_1 ^ __origR_1) & (__origB_1 ^ __origR_1))) < 0; ctx.R0 = __origR_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x020CA1A1;
                PushActiveCall(0x020CA1A0);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CA1A0)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CA1A0, 4, true);

            // Word 0 gets the call result and word 4 the argument, the same pair layout the other
            // function keeps at sp+0 and sp+4.
            Write32(ctx.R5, ctx.R0);
            Write32(ctx.R5 + 4, ctx.R4);
            uint __origA_0 = ctx.R5;
            uint __origB_0 = 0;
            uint __origR_0 = __origA_0 + __origB_0;
            ctx.N = ((int)__origR_0) < 0;
            ctx.Z = __origR_0 == 0;
            ctx.C = __origR_0 < __origA_0;
            ctx.V = ((int)((__origA_0 ^ __origR_0) & (__origB_0 ^ __origR_0))) < 0;
            // Returns the record pointer in R0.
            ctx.R0 = __origR_0;
            uint __sp_9 = ctx.R13;
            uint __ea_4 = __sp_9;
            ctx.R3 = Read32(__ea_4);
            ctx.R4 = Read32(__ea_4 + 4);
            ctx.R5 = Read32(__ea_4 + 8);
            uint lr_11 = Read32(__ea_4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_4, 4, false);
            ctx.R13 = __sp_9 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_11, (lr_11 & 1) != 0);
            if ((lr_11 & ~1U) != link)
            {
                // An address from 0x020CA196 to 0x020CA1A7 lies inside this function but is not a
                // resumable point, so it is raised as a jump error.
                if ((lr_11 & ~1U) - 0x020CA196U < 18) throw JumpError("FUN_020CA194", 0x020CA1A6U, lr_11);
                uint ___ret0 = ctx.R14;
                IndirectJump(ctx, lr_11);
                TailJump(ctx, ___ret0, link);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (lr_11 & 1u) << 5, 0x000000FF);
        }
    }
}
