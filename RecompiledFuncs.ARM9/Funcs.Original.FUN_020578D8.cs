/*
 * Searches the 8-byte-entry table at 0x21351A0 (count in the word at 0x2135180 + 8) for a slot for
 * the unsigned key in R0 and stores that key with the value from R1. A binary search over first
 * words, shaped like the one in FUN_02057898, leaves its last midpoint in R4. A second loop then
 * walks R5 from the last index down to R4, calling FUN_0200E468 once for each slot. Finally the
 * key and value are written into slot R4, the count goes up by one, and R4 is returned in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020578D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20578D8);
            var _entry_r14 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20578EC))
                    goto loc_20578EC;
                if (Recomp.TakePendingResume(0x2057902))
                    goto loc_2057902;
                if (Recomp.TakePendingResume(0x2057908))
                    goto loc_2057908;
                if (Recomp.TakePendingResume(0x205790E))
                    goto loc_205790E;
                if (Recomp.TakePendingResume(0x2057922))
                    goto loc_2057922;
                if (Recomp.TakePendingResume(0x2057924))
                    goto loc_2057924;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578C0, 4, true) + CPUTiming.FetchCycles(0x20578E0, 6, true);
            Recomp.NoteBlock(ctx, 0x20578D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20578D8);
            var _old_r13 = ctx.R13;
            var _sp_1 = _old_r13 - 0x18U;
            Memory.Write32(_sp_1 + 0x0U, ctx.R3);
            Memory.Write32(_sp_1 + 0x4U, ctx.R4);
            Memory.Write32(_sp_1 + 0x8U, ctx.R5);
            Memory.Write32(_sp_1 + 0xCU, ctx.R6);
            Memory.Write32(_sp_1 + 0x10U, ctx.R7);
            Memory.Write32(_sp_1 + 0x14U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 6, true);
            ctx.R13 = _old_r13 - 0x18U;
            // The key and value are held in R6 and R7 because R0 and R1 are reused for addresses
            // and call arguments.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057940);
            ctx.R0 = 0x2135180U;
            ctx.R7 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 0x8U);
            ctx.R2 = 0U;
            // R2 and R3 are the bounds 0 and count-1, and R5 starts the later walk at the last
            // index. R4 is zeroed so that an empty table, where the search never runs, still gives
            // slot 0.
            ctx.R5 = ctx.R0 - 1U;
            ctx.R3 = ctx.R5;
            ctx.R4 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2057908, true);
            goto loc_2057908;
            
            loc_20578EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578E0, 9, true);
            Recomp.NoteBlock(ctx, 0x20578EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20578EC);
            ctx.R1 = ctx.R2 + ctx.R3;
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            // The midpoint is (lo+hi)/2 rounded toward zero; for lo 0 and hi 2 it is 1.
            ctx.R4 = (uint)((int)ctx.R0 >> 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057944);
            ctx.R0 = 0x21351A0U;
            ctx.R1 = ctx.R4 << 3;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.C = ctx.R0 >= ctx.R6;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2057902, true);
                goto loc_2057902;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578E0, 1, true) + CPUTiming.FetchCycles(0x2057900, 1, true);
            // The entry is below the key, so the high bound becomes mid-1.
            ctx.R3 = ctx.R4 - 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2057908, true);
            goto loc_2057908;
            
            loc_2057902:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057900, 2, true);
            var _cmp_1 = ctx.R0 - ctx.R6;
            ctx.Z = _cmp_1 == 0;
            ctx.C = ctx.R0 >= ctx.R6;
            // This point is reached with entry >= key. Only a strictly greater entry falls through
            // to set lo to mid+1; an equal entry returns to the loop test with both bounds
            // unchanged.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2057908, true);
                goto loc_2057908;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057900, 1, true);
            ctx.R2 = ctx.R4 + 1U;
            
            loc_2057908:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057900, 2, true);
            var _cmp_2 = ctx.R2 - ctx.R3;
            ctx.N = (Int32)(_cmp_2) < 0;
            ctx.Z = _cmp_2 == 0;
            ctx.V = ((ctx.R2 ^ ctx.R3) & (ctx.R2 ^ _cmp_2)) >> 31 != 0;
            // The search runs while lo <= hi as signed values; C is not recomputed because this
            // test does not read it.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20578EC, true);
                goto loc_20578EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057900, 1, true);
            // When the search ends, R4 holds the last midpoint examined, and that midpoint, not
            // the low bound, becomes the insert slot.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2057924, true);
            goto loc_2057924;
            
            loc_205790E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057900, 9, true) + CPUTiming.FetchCycles(0x2057920, 1, true);
            Recomp.NoteBlock(ctx, 0x205790E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205790E);
            // FUN_0200E468 is called with R0 = address of slot R5+1, R1 = address of slot R5 and
            // R2 = 8, the entry size. Because R5 counts downward, the top slot is visited first.
            ctx.R0 = ctx.R5 + 1U;
            ctx.R1 = ctx.R0 << 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057944);
            ctx.R0 = 0x21351A0U;
            ctx.R2 = ctx.R5 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057944);
            ctx.R1 = 0x21351A0U;
            var _sum_1 = ctx.R1 + ctx.R2;
            ctx.C = _sum_1 < ctx.R1;
            ctx.V = ((ctx.R1 ^ _sum_1) & (ctx.R2 ^ _sum_1)) >> 31 != 0;
            ctx.R1 = _sum_1;
            var _imm_1 = 8U;
            ctx.N = (Int32)(_imm_1) < 0;
            ctx.Z = _imm_1 == 0;
            ctx.R2 = _imm_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200E468, true);
            // LR is set to the Thumb resume point 0x2057923 and the call is bracketed by
            // PushActiveCall and PopActiveCall. If an unwind is under way and resuming at
            // loc_2057922 is refused, this method returns at once.
            ctx.R14 = 0x2057923U;
            Recomp.PushActiveCall(0x2057922);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2057922))
                return;
            
            loc_2057922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057920, 1, true);
            ctx.R5 = ctx.R5 - 1U;
            
            loc_2057924:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057920, 2, true);
            var _cmp_3 = ctx.R5 - ctx.R4;
            ctx.N = (Int32)(_cmp_3) < 0;
            ctx.V = ((ctx.R5 ^ ctx.R4) & (ctx.R5 ^ _cmp_3)) >> 31 != 0;
            // The walk continues while R5 >= R4 as signed values, so each slot from count-1 down
            // to R4 is passed once. With an empty table R5 is -1 and no call is made.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205790E, true);
                goto loc_205790E;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057920, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057948);
            // The value goes to the second word of slot R4 and the key to the first word, then the
            // count goes up by one. For example, with first words 30, 20, 10 and key 15: mid 1
            // holds 20 so lo becomes 2, and mid 2 holds 10 so hi becomes 1. The search stops with
            // R4 at 2, one call covers slots 3 and 2, and 15 is stored in slot 2 with the count
            // now 4.
            ctx.R0 = 0x21351A4U;
            ctx.R1 = ctx.R4 << 3;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057944);
            ctx.R0 = 0x21351A0U;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057940);
            ctx.R0 = 0x2135180U;
            ctx.R1 = Loads.Word(ctx.R0 + 0x8U);
            ctx.R1 = ctx.R1 + 1U;
            Memory.Write32(ctx.R0 + 0x8U, ctx.R1);
            var _sum_2 = ctx.R4 + 0U;
            ctx.N = (Int32)(_sum_2) < 0;
            ctx.Z = _sum_2 == 0;
            ctx.C = _sum_2 < ctx.R4;
            ctx.V = ((ctx.R4 ^ _sum_2) & (0U ^ _sum_2)) >> 31 != 0;
            // R0 returns the insert slot through an add of zero, so N and Z reflect it and C and V
            // are clear.
            ctx.R0 = _sum_2;
            var _sp_2 = ctx.R13;
            ctx.R3 = Memory.Read32(_sp_2 + 0x0U);
            ctx.R4 = Memory.Read32(_sp_2 + 0x4U);
            ctx.R5 = Memory.Read32(_sp_2 + 0x8U);
            ctx.R6 = Memory.Read32(_sp_2 + 0xCU);
            ctx.R7 = Memory.Read32(_sp_2 + 0x10U);
            var _ret_1 = Memory.Read32(_sp_2 + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 6, false);
            ctx.R13 = _sp_2 + 0x18U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_1, (_ret_1 & 1) != 0);
            if ((_ret_1 & ~1U) == _entry_r14)
            {
                // Here the Thumb bit written to CPSR comes from the popped return address rather
                // than from R14.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_ret_1 & 1U) << 5, 0xFF);
                return;
            }
            var _target_1 = _ret_1 & ~1U;
            switch (_target_1)
            {
                case 0x20578EC: goto loc_20578EC;
                case 0x2057902: goto loc_2057902;
                case 0x2057908: goto loc_2057908;
                case 0x205790E: goto loc_205790E;
                case 0x2057924: goto loc_2057924;
            }
            // Unlisted targets inside 0x20578DA..0x205794B raise JumpError; other addresses leave
            // through IndirectJump and TailJump.
            if ((_ret_1 & ~1U) - 0x20578DAU < 0x72U)
                throw Recomp.JumpError("FUN_020578D8", 0x205793C, _ret_1);
            var _current_lr_1 = ctx.R14;
            Recomp.IndirectJump(ctx, _ret_1);
            Recomp.TailJump(ctx, _current_lr_1, _entry_r14);
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_ret_1 & 1U) << 5, 0xFF);
        }
    }
}
