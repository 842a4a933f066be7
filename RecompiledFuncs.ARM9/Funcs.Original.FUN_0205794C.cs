/*
 * Removes the entry at index R0 from the 8-byte-entry table at 0x21351A0. It first decrements the
 * count word at 0x2135180 + 8, then, for each index from R0 up to one below the new count, calls
 * FUN_0200E468 with the address of that slot, the address of the next slot, and 8. R3–R7 and LR
 * are saved on entry. The method returns with R0 holding the count it last read.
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
        public static void FUN_0205794C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205794C);
            var _entry_r14 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205795E))
                    goto loc_205795E;
                if (Recomp.TakePendingResume(0x205796E))
                    goto loc_205796E;
                if (Recomp.TakePendingResume(0x2057970))
                    goto loc_2057970;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057940, 9, true);
            Recomp.NoteBlock(ctx, 0x205794C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205794C);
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
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2057978);
            ctx.R6 = 0x2135180U;
            // R5 is the running slot index, R6 the base of the count word, R4 the table base, and
            // R7 the size 8 passed on every call.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R6 + 0x8U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205797C);
            ctx.R4 = 0x21351A0U;
            ctx.R0 = ctx.R0 - 1U;
            // The count is decremented and stored before any call, so the loop bound is the new
            // count. The decrement happens even when R0 is at or past that bound, in which case no
            // call is made.
            Memory.Write32(ctx.R6 + 0x8U, ctx.R0);
            ctx.R7 = 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2057970, true);
            goto loc_2057970;
            
            loc_205795E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057940, 1, true) + CPUTiming.FetchCycles(0x2057960, 7, true);
            Recomp.NoteBlock(ctx, 0x205795E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205795E);
            ctx.R1 = ctx.R5 + 1U;
            ctx.R0 = ctx.R5 << 3;
            ctx.R1 = ctx.R1 << 3;
            // R0 gets the address of slot R5 and R1 that of slot R5+1, each computed as table base
            // plus index*8.
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = ctx.R4 + ctx.R1;
            var _sum_1 = ctx.R7 + 0U;
            ctx.N = (Int32)(_sum_1) < 0;
            ctx.Z = _sum_1 == 0;
            ctx.C = _sum_1 < ctx.R7;
            ctx.V = ((ctx.R7 ^ _sum_1) & (0U ^ _sum_1)) >> 31 != 0;
            ctx.R2 = _sum_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200E468, true);
            ctx.R14 = 0x205796FU;
            Recomp.PushActiveCall(0x205796E);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and resuming at loc_205796E is refused, the method returns
            // at once without restoring the saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205796E))
                return;
            
            loc_205796E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057960, 1, true);
            ctx.R5 = ctx.R5 + 1U;
            
            loc_2057970:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2057960, 3, true);
            // The count is reloaded from memory on each pass because R0 is overwritten as a call
            // argument. For example, count 4 and index 1 give a new count of 3 and calls for slots
            // 1 and 2; the loop ends when R5 reaches 3.
            ctx.R0 = Loads.Word(ctx.R6 + 0x8U);
            var _cmp_1 = ctx.R5 - ctx.R0;
            ctx.N = (Int32)(_cmp_1) < 0;
            ctx.Z = _cmp_1 == 0;
            ctx.C = ctx.R5 >= ctx.R0;
            ctx.V = ((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ _cmp_1)) >> 31 != 0;
            // The loop continues while R5 < count as signed values, tested through N != V.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205795E, true);
                goto loc_205795E;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2057960, 1, true);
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
            // A return address equal to the entry LR returns normally, with the Thumb bit taken
            // from that address. Any other address goes to a local block, raises JumpError if it
            // lies inside 0x205794E..0x205797F, or otherwise passes through IndirectJump and
            // TailJump.
            if ((_ret_1 & ~1U) == _entry_r14)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_ret_1 & 1U) << 5, 0xFF);
                return;
            }
            var _target_1 = _ret_1 & ~1U;
            switch (_target_1)
            {
                case 0x205795E: goto loc_205795E;
                case 0x2057970: goto loc_2057970;
            }
            if ((_ret_1 & ~1U) - 0x205794EU < 0x32U)
                throw Recomp.JumpError("FUN_0205794C", 0x2057976, _ret_1);
            var _current_lr_1 = ctx.R14;
            Recomp.IndirectJump(ctx, _ret_1);
            Recomp.TailJump(ctx, _current_lr_1, _entry_r14);
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_ret_1 & 1U) << 5, 0xFF);
        }
    }
}
