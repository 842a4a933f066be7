/*
 * Validates a four-word record pointed to by R0 and turns its first three words into one count,
 * returned in R0. If any check fails it returns 0xFFFFFFFF instead. The first word must be below
 * 100, the second 1 to 12 and the third 1 to 31, and the fourth must be signed-less-than 7; the
 * fourth is not used otherwise. The count is first*365 plus (first+3)>>2, plus third-1, plus a
 * word from a table at 0x20F9ED8 indexed by the second word, plus one when the second word is at
 * least 3 and the first is a multiple of four. Emulated registers, stack and cycles live in ctx,
 * Memory and Scheduler, and the function returns through the emulated LR.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entered with R0 holding the record address; on return R0 holds the result, R3 and R4 are
        /// restored from the stack, and R1 and R2 are left holding whatever record words were
        /// loaded into them.
        /// </summary>
        public static void FUN_0200960C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200960Cu);
            // Return address with the Thumb bit cleared; each exit compares the final LR against
            // it to choose between a plain C# return and an emulated jump elsewhere.
            uint entryLR = ctx.R14 & ~1u;
            // While an unwind is being resumed, control jumps straight to the matching label
            // instead of running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2009636u)) goto L_2009636;
                if (Recomp.TakePendingResume(0x200963Eu)) goto L_200963E;
                if (Recomp.TakePendingResume(0x2009654u)) goto L_2009654;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009600u, 4, true);
            Recomp.NoteBlock(ctx, 0x200960Cu);
            // Lets pending emulated events run once the cycle count reaches the next scheduled
            // event, before the body executes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200960Cu);
            {
                // Emulates pushing R3 and R4: two words stored below SP and SP lowered by 8; both
                // epilogues pop them back in the same order.
                uint _addr = ctx.R13;
                uint _sp = _addr - 8u;
                Memory.Write32(_sp + 0, ctx.R3);
                Memory.Write32(_sp + 4, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);
                ctx.R13 = _addr - 8u;
            }
            // First word of the record; unsigned values of 100 or more fail. Flags are set as the
            // emulated compare would set them, so the CPSR matches the original instruction.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.C = ctx.R2 >= 100u;
            ctx.V = (int)((ctx.R2 ^ 100u) & (ctx.R2 ^ (ctx.R2 - 100u))) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009600u, 3, true);
            // Second word must lie in 1..12: below 1 fails here, and the next check fails unsigned
            // values above 12 (C set and Z clear).
            ctx.R1 = Loads.Word(ctx.R0 + 4u);
            ctx.C = ctx.R1 >= 1u;
            ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ (ctx.R1 - 1u))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009600u, 2, true);
            ctx.C = ctx.R1 >= 12u;
            ctx.Z = ctx.R1 == 12u;
            ctx.V = (int)((ctx.R1 ^ 12u) & (ctx.R1 ^ (ctx.R1 - 12u))) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009600u, 1, true) + CPUTiming.FetchCycles(0x2009620u, 2, true);
            // Third word must lie in 1..31, checked the same way as the second.
            ctx.R3 = Loads.Word(ctx.R0 + 8u);
            ctx.C = ctx.R3 >= 1u;
            ctx.V = (int)((ctx.R3 ^ 1u) & (ctx.R3 ^ (ctx.R3 - 1u))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009620u, 2, true);
            ctx.C = ctx.R3 >= 31u;
            ctx.Z = ctx.R3 == 31u;
            ctx.V = (int)((ctx.R3 ^ 31u) & (ctx.R3 ^ (ctx.R3 - 31u))) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009620u, 3, true);
            // Fourth word: N==V after the compare means signed value >= 7, so 7 or more fails
            // while any negative value passes. Only this check reads it, and R0 no longer holds
            // the record address afterwards.
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            ctx.N = (int)(ctx.R0 - 7u) < 0;
            ctx.C = ctx.R0 >= 7u;
            ctx.V = (int)((ctx.R0 ^ 7u) & (ctx.R0 ^ (ctx.R0 - 7u))) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009620u, 2, true);
            // Second word is tested against 1..12 again; since the earlier checks already passed,
            // this always branches to L_200963E.
            ctx.C = ctx.R1 >= 1u;
            ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ (ctx.R1 - 1u))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009636u, true);
                goto L_2009636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009620u, 2, true);
            ctx.C = ctx.R1 >= 12u;
            ctx.Z = ctx.R1 == 12u;
            ctx.V = (int)((ctx.R1 ^ 12u) & (ctx.R1 ^ (ctx.R1 - 12u))) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200963Eu, true);
                goto L_200963E;
            }
        // Failure exit: R0 = ~0 = 0xFFFFFFFF with N set and Z clear, then R3 and R4 are popped and
        // control returns through LR.
        L_2009636:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2009620u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                uint _addr = ctx.R13;
                uint _sp = _addr + 0u;
                ctx.R3 = Memory.Read32(_sp + 0);
                ctx.R4 = Memory.Read32(_sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _addr + 8u;
            }
            {
                uint _addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0u);
            }
            // A LR that differs from the entry value is followed to a known label here; any other
            // address inside this function is an error, and anything outside is handed to the
            // indirect jump handling.
            if ((ctx.R14 & ~1u) != entryLR)
            {
                switch (ctx.R14 & ~1u)
                {
                    case 0x2009636u: goto L_2009636;
                    case 0x200963Eu: goto L_200963E;
                    case 0x2009654u: goto L_2009654;
                    default: break;
                }
                // Unsigned subtraction makes this one range test covering 0x200960E..0x200966B.
                if ((ctx.R14 & ~1u) - 0x200960Eu < 0x5Eu)
                    throw Recomp.JumpError("FUN_0200960C", 0x200963Cu, ctx.R14);
                uint _target = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _target, entryLR);
            }
            {
                // Copies LR bit 0 into CPSR bit 5 so the caller resumes in ARM or Thumb state as
                // the return address selects.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 >> 0) & 1u) << 5, 0xFF);
                return;
            }
        // Success path. R4 = third word - 1, and R3 adds the table word at 0x20F9ED8 + second*4;
        // for second = 3 and third = 1 that is 0 + entry[3].
        L_200963E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009620u, 1, true) + CPUTiming.FetchCycles(0x2009640u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009664u);
            ctx.R0 = 0x20F9ED8u;
            ctx.R4 = ctx.R3 - 0x1u;
            ctx.R3 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            ctx.R3 = ctx.R4 + ctx.R0;
            // The extra one is added only when the second word is at least 3 and the first word
            // has its low two bits clear, that is, is a multiple of four.
            ctx.C = ctx.R1 >= 3u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009654u, true);
                goto L_2009654;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009640u, 3, true);
            ctx.R0 = 3u;
            ctx.Z = (ctx.R0 & ctx.R2) == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2009654u, true);
                goto L_2009654;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009640u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
        // Result = first*365 + R3 + (first+3)>>2, where (first+3)>>2 counts the multiples of four
        // from 0 to first-1. With first = 4, second = 3, third = 1: 1460 + (entry[3] + 1) + 1 =
        // 1462 + entry[3].
        L_2009654:;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2009640u, 6, true) + CPUTiming.FetchCycles(0x2009660u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009668u);
                ctx.R0 = 365u;
                ctx.R0 = ctx.R2 * ctx.R0;
                ctx.R1 = ctx.R3 + ctx.R0;
                ctx.R0 = ctx.R2 + 3u;
                ctx.R0 = ctx.R0 >> 2;
                // Flags are those of the final ADDS and are computed before R0 is overwritten, so
                // they use the operands from before the add.
                ctx.N = (int)(ctx.R1 + ctx.R0) < 0;
                ctx.Z = ctx.R1 + ctx.R0 == 0u;
                ctx.C = ctx.R1 + ctx.R0 < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ (ctx.R1 + ctx.R0)) & (ctx.R0 ^ (ctx.R1 + ctx.R0))) < 0;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    uint _addr = ctx.R13;
                    uint _sp = _addr + 0u;
                    ctx.R3 = Memory.Read32(_sp + 0);
                    ctx.R4 = Memory.Read32(_sp + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                    ctx.R13 = _addr + 8u;
                }
                {
                    uint _addr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0u);
                }
                // A return to the entry LR leaves through L_200966C; the loop repeats this tail
                // only when the popped return address is this block's own start.
                if ((ctx.R14 & ~1u) == entryLR) goto L_200966C;
                switch (ctx.R14 & ~1u)
                {
                    case 0x2009636u: goto L_2009636;
                    case 0x200963Eu: goto L_200963E;
                    default: break;
                }
            }
            while ((ctx.R14 & ~1u) == 0x2009654u);
            if ((ctx.R14 & ~1u) - 0x200960Eu < 0x5Eu)
                throw Recomp.JumpError("FUN_0200960C", 0x2009662u, ctx.R14);
            uint _target2 = ctx.R14;
            Recomp.IndirectJump(ctx, _target2);
            Recomp.TailJump(ctx, _target2, entryLR);
        L_200966C:;
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 >> 0) & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
