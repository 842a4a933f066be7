/*
 * Looks up a 16-bit key in a table of 8-byte entries by binary search, emulating one ARM9 Thumb
 * routine on a RecompContext. The count is read from 34767436 and entries start at 34767440, with
 * the key as the halfword at offset 0. R0 holds the key and R1 an optional pointer that receives
 * an index. On a match R0 returns the entry's address; otherwise R0 is 0 and *R1 gets the position
 * where the key would sort. Each block adds its fetch and jump cycles to Scheduler.Cycles, and
 * both exits pop the saved registers before returning.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020257EC(RecompContext ctx)
        {
            Recomp.NoteEntry(33708012U);
            // r14 keeps the caller's return address with the Thumb bit cleared, so each exit can
            // tell a normal return from a popped address that points elsewhere.
            uint r14 = ctx.R14 & 4294967294U;
            // When execution is being resumed inside this routine, the matching TakePendingResume
            // picks the label to continue from instead of running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33708028U))
                {
                    goto L_020257FC;
                }
                if (Recomp.TakePendingResume(33708050U))
                {
                    goto L_02025812;
                }
                if (Recomp.TakePendingResume(33708056U))
                {
                    goto L_02025818;
                }
                if (Recomp.TakePendingResume(33708066U))
                {
                    goto L_02025822;
                }
                if (Recomp.TakePendingResume(33708068U))
                {
                    goto L_02025824;
                }
                if (Recomp.TakePendingResume(33708078U))
                {
                    goto L_0202582E;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708000U, 8, true);
            Recomp.NoteBlock(ctx, 33708012U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708012U);
            // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest address,
            // matching the pops at both exits.
            uint r13_pre_push = ctx.R13;
            uint newsp = r13_pre_push - 24U;
            Memory.Write32(newsp, ctx.R3);
            Memory.Write32(newsp + 4U, ctx.R4);
            Memory.Write32(newsp + 8U, ctx.R5);
            Memory.Write32(newsp + 12U, ctx.R6);
            Memory.Write32(newsp + 16U, ctx.R7);
            Memory.Write32(newsp + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newsp, 6, true);
            ctx.R13 = r13_pre_push - 24U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708084U);
            // Sets low bound R2 = 0, high bound R3 = count - 1 and R7 = 0. With an empty table R3
            // becomes 0xFFFFFFFF (-1 signed), so the loop test at L_02025824 fails at once and the
            // insertion index stays 0.
            ctx.R3 = 34767436U;
            ctx.R2 = 0U;
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R7 = 0U;
            ctx.R3 = ctx.R3 - 1U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708088U);
            ctx.R6 = 34767440U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708068U, true);
            goto L_02025824;
        L_020257FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708000U, 2, true) + CPUTiming.FetchCycles(33708032U, 6, true);
            Recomp.NoteBlock(ctx, 33708028U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708028U);
            // Midpoint: adding the sign bit before the arithmetic shift rounds toward zero for
            // negative sums. For low 0 and high 5 the sum 5 gives mid 2 and byte offset R4 = 16.
            ctx.R5 = ctx.R2 + ctx.R3;
            ctx.R4 = ctx.R5 >> 31;
            ctx.R4 = ctx.R5 + ctx.R4;
            ctx.R7 = (uint)((int)ctx.R4 >> 1);
            ctx.R4 = ctx.R7 << 3;
            ctx.R5 = Loads.Halfword(ctx.R6 + ctx.R4);
            var resultU255 = ctx.R5 - ctx.R0;
            ctx.Z = resultU255 == 0U;
            // A mismatch goes on to the ordering test; a match leaves R7 as the found index.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708056U, true);
                goto L_02025818;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708032U, 2, true);
            // A null R1 skips the store, so a caller that only needs the entry address may pass 0.
            uint r1_in = ctx.R1;
            ctx.Z = r1_in == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708050U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33708032U, 1, true);
                Memory.Write32(ctx.R1, ctx.R7);
            }
        L_02025812:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33708032U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708088U);
            // Returns R0 = table base + mid*8, the matched entry, with flags set as an ARM adds
            // would set them; with the base at 34767440 this is never 0, so 0 can mean not found.
            ctx.R0 = 34767440U;
            uint r0_in = ctx.R0;
            uint rhs_u246 = ctx.R4;
            uint result_u246 = r0_in + rhs_u246;
            ctx.N = (int)result_u246 < 0;
            ctx.Z = result_u246 == 0U;
            ctx.C = result_u246 < r0_in;
            ctx.V = (int)((r0_in ^ result_u246) & (rhs_u246 ^ result_u246)) < 0;
            ctx.R0 = result_u246;
            // Pop restores R3–R7 and loads the saved return address into epbl.
            uint sp = ctx.R13;
            uint epbk = sp;
            ctx.R3 = Memory.Read32(epbk);
            ctx.R4 = Memory.Read32(epbk + 4U);
            ctx.R5 = Memory.Read32(epbk + 8U);
            ctx.R6 = Memory.Read32(epbk + 12U);
            ctx.R7 = Memory.Read32(epbk + 16U);
            uint epbl = Memory.Read32(epbk + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(epbk, 6, false);
            ctx.R13 = sp + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(epbl, (epbl & 1U) != 0U);
            // A popped address other than the one captured on entry is treated as a jump. A known
            // label here continues there, any other address in the 78-byte span starting at
            // 33708014 throws, and the rest go through IndirectJump then TailJump.
            if ((epbl & 4294967294U) != r14)
            {
                switch ((epbl & 4294967294U))
                {
                case 33708028: goto L_020257FC;
                case 33708050: goto L_02025812;
                case 33708056: goto L_02025818;
                case 33708066: goto L_02025822;
                case 33708068: goto L_02025824;
                case 33708078: goto L_0202582E;
                }
                uint epbm;
                if (((epbl & 4294967294U) - 33708014U) < 78U)
                {
                    throw Recomp.JumpError("FUN_020257EC", 33708054U, epbl);
                }
                epbm = ctx.R14;
                Recomp.IndirectJump(ctx, epbl);
                Recomp.TailJump(ctx, epbm, r14);
            }
            // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
            return;
        L_02025818:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708032U, 2, true);
            uint r5_in = ctx.R5;
            uint r0_throughout_u253 = ctx.R0;
            // Unsigned compare of the entry's key with the sought key: if larger, high becomes mid
            // - 1; if smaller, low and R7 become mid + 1. So R7 ends as the first index with a
            // larger key; keys 10, 20, 30 searched for 25 end with R7 = 2.
            ctx.C = r5_in >= r0_throughout_u253;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708066U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33708032U, 2, true) + CPUTiming.FetchCycles(33708064U, 1, true);
                ctx.R7 = ctx.R7 + 1U;
                ctx.R2 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708068U, true);
                goto L_02025824;
            }
        L_02025822:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708064U, 1, true);
            ctx.R3 = ctx.R7 - 1U;
        L_02025824:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708064U, 2, true);
            uint r3_in_u245 = ctx.R3;
            uint r2_in_u245 = ctx.R2;
            // Loops while high - low is non-negative as a signed value (N equals V), i.e. while
            // high >= low.
            uint result_u245 = r3_in_u245 - r2_in_u245;
            ctx.N = (int)result_u245 < 0;
            ctx.V = (int)((r3_in_u245 ^ r2_in_u245) & (r3_in_u245 ^ result_u245)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708028U, true);
                goto L_020257FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708064U, 2, true);
            uint r1_in_u244 = ctx.R1;
            // Not found: when R1 is non-null, stores the insertion index R7 there.
            uint val_u244 = 0U;
            uint result_u244 = r1_in_u244 - val_u244;
            ctx.Z = result_u244 == 0U;
            ctx.C = r1_in_u244 >= val_u244;
            ctx.V = (int)((r1_in_u244 ^ val_u244) & (r1_in_u244 ^ result_u244)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708078U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33708064U, 1, true);
                Memory.Write32(ctx.R1, ctx.R7);
            }
        L_0202582E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33708064U, 2, true);
            // R0 = 0 reports not found, with Z set from it; the pop and return below follow the
            // same rules as the found exit.
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            uint epbn = ctx.R13;
            uint epbo = epbn;
            ctx.R3 = Memory.Read32(epbo);
            ctx.R4 = Memory.Read32(epbo + 4U);
            ctx.R5 = Memory.Read32(epbo + 8U);
            ctx.R6 = Memory.Read32(epbo + 12U);
            ctx.R7 = Memory.Read32(epbo + 16U);
            uint epbp = Memory.Read32(epbo + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(epbo, 6, false);
            ctx.R13 = epbn + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(epbp, (epbp & 1U) != 0U);
            if ((epbp & 4294967294U) != r14)
            {
                switch ((epbp & 4294967294U))
                {
                case 33708028: goto L_020257FC;
                case 33708050: goto L_02025812;
                case 33708056: goto L_02025818;
                case 33708066: goto L_02025822;
                case 33708068: goto L_02025824;
                case 33708078: goto L_0202582E;
                }
                uint epbq;
                if (((epbp & 4294967294U) - 33708014U) < 78U)
                {
                    throw Recomp.JumpError("FUN_020257EC", 33708080U, epbp);
                }
                epbq = ctx.R14;
                Recomp.IndirectJump(ctx, epbp);
                Recomp.TailJump(ctx, epbq, r14);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
