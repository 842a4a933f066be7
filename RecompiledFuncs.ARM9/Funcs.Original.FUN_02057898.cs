/*
 * Looks up an unsigned key in R0 by binary search over a table of 8-byte entries at 0x21351A0,
 * comparing only each entry's first word, with the entry count read from the word at 0x2135180 +
 * 8. It returns the matching index in R0, or 0xFFFFFFFF when nothing matches. The search moves to
 * higher indices when an entry is larger than the key, so it can only find matches when first
 * words are in descending unsigned order. The loop runs through loc_20578C6, loc_20578A6 and
 * loc_20578BA. Both exits pop the saved registers and check the saved LR against the entry LR.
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
        public static void FUN_02057898(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2057898);
            // The entry LR with its Thumb bit cleared is the value both exits compare the popped
            // return address against, to choose between a plain return and a dispatch.
            var _entry_r14 = ctx.R14 & ~1U;
            // When a resume is pending, control jumps straight to whichever block
            // TakePendingResume accepts, skipping the prologue and the entry block's cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20578A6))
                    goto loc_20578A6;
                if (Recomp.TakePendingResume(0x20578BA))
                    goto loc_20578BA;
                if (Recomp.TakePendingResume(0x20578C2))
                    goto loc_20578C2;
                if (Recomp.TakePendingResume(0x20578C6))
                    goto loc_20578C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057880, 4, true) + CPUTiming.FetchCycles(0x20578A0, 3, true);
            Recomp.NoteBlock(ctx, 0x2057898);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2057898);
            var _old_r13 = ctx.R13;
            // Four words go to SP-16 in the order R3, R4, R5, LR at rising addresses; both exits
            // read back the same offsets, so the two layouts must match.
            var _sp_1 = _old_r13 - 0x10U;
            Memory.Write32(_sp_1 + 0x0U, ctx.R3);
            Memory.Write32(_sp_1 + 0x4U, ctx.R4);
            Memory.Write32(_sp_1 + 0x8U, ctx.R5);
            Memory.Write32(_sp_1 + 0xCU, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_1, 4, true);
            ctx.R13 = _old_r13 - 0x10U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20578D0);
            ctx.R2 = 0x2135180U;
            ctx.R1 = 0U;
            // R1 is the low bound 0 and R2 the high bound count-1. With count 0 the high bound is
            // 0xFFFFFFFF, which is -1 as a signed value, so the first loop test fails and the
            // not-found value is returned.
            ctx.R2 = Loads.Word(ctx.R2 + 0x8U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20578D4);
            ctx.R4 = 0x21351A0U;
            ctx.R2 = ctx.R2 - 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20578C6, true);
            goto loc_20578C6;
            
            loc_20578A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578A0, 8, true);
            Recomp.NoteBlock(ctx, 0x20578A6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20578A6);
            ctx.R5 = ctx.R1 + ctx.R2;
            // Adding the sign bit before the arithmetic shift rounds the midpoint toward zero; for
            // lo 2 and hi 5 the sum 7 gives mid 3.
            ctx.R3 = ctx.R5 >> 31;
            ctx.R3 = ctx.R5 + ctx.R3;
            ctx.R5 = (uint)((int)ctx.R3 >> 1);
            // Shifting by 3 turns mid into the byte offset of its 8-byte entry.
            ctx.R3 = ctx.R5 << 3;
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            ctx.C = ctx.R3 >= ctx.R0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20578BA, true);
                goto loc_20578BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578A0, 2, true);
            // The entry is below the key, so the high bound drops to mid-1.
            ctx.R2 = ctx.R5 - 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20578C6, true);
            goto loc_20578C6;
            
            loc_20578BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578A0, 2, true);
            var _cmp_1 = ctx.R3 - ctx.R0;
            ctx.Z = _cmp_1 == 0;
            ctx.C = ctx.R3 >= ctx.R0;
            // This point is reached only with entry >= key, so the branch to the found exit is
            // taken only when the entry equals the key.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20578C2, true);
                goto loc_20578C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578A0, 1, true) + CPUTiming.FetchCycles(0x20578C0, 1, true);
            // The entry is above the key, so the low bound rises to mid+1. For example, with first
            // words 40, 30, 20, 10 and key 20, mid 1 holds 30 and lo becomes 2; mid (2+3)/2 = 2
            // then holds 20, and index 2 is returned.
            ctx.R1 = ctx.R5 + 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20578C6, true);
            goto loc_20578C6;
            
            loc_20578C2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20578C0, 2, true);
            // R0 receives mid through an add of zero, so N and Z come from mid and C and V are
            // cleared.
            var _sum_1 = ctx.R5 + 0U;
            ctx.N = (Int32)(_sum_1) < 0;
            ctx.Z = _sum_1 == 0;
            ctx.C = _sum_1 < ctx.R5;
            ctx.V = ((ctx.R5 ^ _sum_1) & (0U ^ _sum_1)) >> 31 != 0;
            ctx.R0 = _sum_1;
            var _sp_2 = ctx.R13;
            ctx.R3 = Memory.Read32(_sp_2 + 0x0U);
            ctx.R4 = Memory.Read32(_sp_2 + 0x4U);
            ctx.R5 = Memory.Read32(_sp_2 + 0x8U);
            var _ret_1 = Memory.Read32(_sp_2 + 0xCU);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 4, false);
            ctx.R13 = _sp_2 + 0x10U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_1, (_ret_1 & 1) != 0);
            // A popped return address other than the entry LR goes to a local block if it names
            // one. If it falls elsewhere inside 0x205789A..0x20578D7, JumpError is raised. Any
            // other address continues through IndirectJump and then TailJump.
            if ((_ret_1 & ~1U) != _entry_r14)
            {
                var _target_1 = _ret_1 & ~1U;
                switch (_target_1)
                {
                    case 0x20578A6: goto loc_20578A6;
                    case 0x20578BA: goto loc_20578BA;
                    case 0x20578C2: goto loc_20578C2;
                    case 0x20578C6: goto loc_20578C6;
                }
                if ((_ret_1 & ~1U) - 0x205789AU < 0x3EU)
                    throw Recomp.JumpError("FUN_02057898", 0x20578C4, _ret_1);
                var _current_lr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret_1);
                Recomp.TailJump(ctx, _current_lr_1, _entry_r14);
            }
            // CPSR bit 5, the Thumb state bit, is rewritten from the low bit of R14 before
            // returning.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
            
            loc_20578C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20578C0, 2, true);
            var _cmp_2 = ctx.R1 - ctx.R2;
            ctx.N = (Int32)(_cmp_2) < 0;
            ctx.Z = _cmp_2 == 0;
            ctx.C = ctx.R1 >= ctx.R2;
            ctx.V = ((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ _cmp_2)) >> 31 != 0;
            // The search continues while lo <= hi as signed values: Z covers equality and N != V
            // covers signed less-than.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20578A6, true);
                goto loc_20578A6;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20578C0, 3, true);
            // lo has passed hi without a match, so R0 becomes 0xFFFFFFFF through MOVS 0 then MVN,
            // which leaves N set and Z clear. For example, key 25 against 40, 30, 20, 10 ends
            // here: mid 1 sets lo 2, then mid 2 sets hi 1.
            ctx.R0 = 0U;
            var _mvn_1 = ~ctx.R0;
            ctx.N = (Int32)(_mvn_1) < 0;
            ctx.Z = _mvn_1 == 0;
            ctx.R0 = _mvn_1;
            var _sp_3 = ctx.R13;
            ctx.R3 = Memory.Read32(_sp_3 + 0x0U);
            ctx.R4 = Memory.Read32(_sp_3 + 0x4U);
            ctx.R5 = Memory.Read32(_sp_3 + 0x8U);
            var _ret_2 = Memory.Read32(_sp_3 + 0xCU);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_3, 4, false);
            ctx.R13 = _sp_3 + 0x10U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_2, (_ret_2 & 1) != 0);
            if ((_ret_2 & ~1U) == _entry_r14)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
                return;
            }
            var _target_2 = _ret_2 & ~1U;
            switch (_target_2)
            {
                case 0x20578A6: goto loc_20578A6;
                case 0x20578BA: goto loc_20578BA;
                case 0x20578C2: goto loc_20578C2;
                case 0x20578C6: goto loc_20578C6;
            }
            if ((_ret_2 & ~1U) - 0x205789AU < 0x3EU)
                throw Recomp.JumpError("FUN_02057898", 0x20578CE, _ret_2);
            var _current_lr_2 = ctx.R14;
            Recomp.IndirectJump(ctx, _ret_2);
            Recomp.TailJump(ctx, _current_lr_2, _entry_r14);
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
        }
    }
}
