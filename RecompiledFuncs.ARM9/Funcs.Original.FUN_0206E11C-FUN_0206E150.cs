/*
 * Each method stands in for one short guest routine at a fixed address. It adds instruction-fetch
 * and jump cycle costs to Scheduler.Cycles and services events once they fall due. It then changes
 * registers and flags in the RecompContext as the guest instructions would. It returns by
 * comparing the computed return target with the link register captured at entry. The two longer
 * methods save R4 and R14 on the guest stack, call other routines and pop both values before
 * returning. Pending-resume checks let a method re-enter just after a call that was interrupted by
 * unwinding.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4 and the return address, then calls FUN_0202C4E8 with the incoming R0 plus 0x20.
        /// It then calls FUN_0205799C with the incoming R0, which is kept in R4, and returns that
        /// incoming R0 in R0.
        /// </summary>
        public static void FUN_0206E11C(RecompContext ctx)
        {
            NoteEntry(0x206E11C);
            // The Thumb bit is cleared so that the final comparison against the popped return
            // target ignores which instruction set it names.
            var lr = ctx.R14 & ~1u;
            var resumeAt = 0u;
            // A taken resume at 0x206E126 skips the push and the first call, so execution goes on
            // with the second call. A taken resume at 0x206E12C skips both calls.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x206E126)) resumeAt = 0x206E126;
                else if (TakePendingResume(0x206E12C)) resumeAt = 0x206E12C;
            }
            // A resumeAt of zero means a fresh entry, so the prologue and the first call run.
            if (resumeAt == 0)
            {
            Scheduler.Cycles += FetchCycles(0x206E100, 2, true) + FetchCycles(0x206E120, 3, true);
            NoteBlock(ctx, 0x206E11C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E11C);
            { uint __base_sp = ctx.R13; uint __addr = __base_sp - 8; Memory.Write32(__addr, ctx.R4); Memory.Write32(__addr + 4, ctx.R14); Scheduler.Cycles -= SequentialSaving(__addr, 2, true); ctx.R13 = __base_sp - 8; };
            // R4 holds the incoming R0, so it can be passed to the second call and returned at the
            // end after the first call was given R0 + 0x20.
            ctx.R4 = ctx.R0;
            { uint __op1 = ctx.R0; uint __op2 = 0x20u; uint __r = __op1 + __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __r < __op1; ctx.V = (int)((__op1 ^ __r) & (__op2 ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += JumpCycles(0x202C4E8, true);
            // The return address is the instruction after the call with bit 0 set to mark Thumb,
            // e.g. 0x206E126 | 1 = 0x206E127.
            ctx.R14 = 0x206E127;
            // The call's return point is recorded so that an unwind can resume here through
            // TryResumeAt.
            PushActiveCall(0x206E126);
            Funcs.FUN_0202C4E8(ctx);
            PopActiveCall();
            // While unwinding, the method returns at once unless TryResumeAt accepts this return
            // point.
            if(IsUnwinding && !TryResumeAt(0x206E126)) return;
            }
            // Skipped only when the resume target is the second call's return point, because that
            // call has then already run.
            if (resumeAt != 0x206E12C)
            {
            Scheduler.Cycles += FetchCycles(0x206E120, 3, true);
            { uint __op1 = ctx.R4; uint __op2 = 0x0u; uint __r = __op1 + __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __r < __op1; ctx.V = (int)((__op1 ^ __r) & (__op2 ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += JumpCycles(0x205799C, true);
            ctx.R14 = 0x206E12D;
            PushActiveCall(0x206E12C);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x206E12C)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x206E120, 2, true);
            { uint __op1 = ctx.R4; uint __op2 = 0x0u; uint __r = __op1 + __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __r < __op1; ctx.V = (int)((__op1 ^ __r) & (__op2 ^ __r)) < 0; ctx.R0 = __r; }
            // Pops R4 from SP and the return target from SP+4, then raises SP by 8, restoring the
            // stack depth seen at entry.
            var addr_09 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_09);
            var target_09 = Memory.Read32(addr_09+4);
            Scheduler.Cycles -= SequentialSaving(addr_09, 2, false);
            ctx.R13 = 8 + addr_09;
            Scheduler.Cycles += JumpCycles(target_09, (target_09 & 1) != 0);
            // A popped target equal to the entry link register falls through to an ordinary
            // return.
            if((target_09 & ~1u) != lr)
            {
                // A target inside this method's own address range is rejected with a JumpError.
                if((target_09 & ~1u) >= 0x206E11E && (target_09 & ~1u) <= 0x206E12F) throw JumpError("FUN_0206E11C", 0x206E12E, target_09);
                var ret = ctx.R14;
                // The R14 read just before is passed with the entry lr to TailJump after
                // IndirectJump has run the target.
                IndirectJump(ctx, target_09);
                TailJump(ctx, ret, lr);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address so execution
            // continues in the caller's instruction set.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (target_09 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Saves R4 and R14, calls FUN_0202C4E8 with R0 + 0x20, then restores both and returns the
        /// incoming R0.
        /// </summary>
        public static void FUN_0206E130(RecompContext ctx)
        {
            NoteEntry(0x206E130);
            var lr = ctx.R14 & ~1u;
            // A taken resume at 0x206E13A skips the push and the call, since both ran before the
            // unwind.
            if(!HasPendingResume || !TakePendingResume(0x206E13A))
            {
            Scheduler.Cycles += FetchCycles(0x206E120, 5, true);
            NoteBlock(ctx, 0x206E130);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E130);
            { uint __base_sp = ctx.R13; uint __addr = __base_sp - 8; Memory.Write32(__addr, ctx.R4); Memory.Write32(__addr + 4, ctx.R14); Scheduler.Cycles -= SequentialSaving(__addr, 2, true); ctx.R13 = __base_sp - 8; };
            ctx.R4 = ctx.R0;
            { uint __op1 = ctx.R0; uint __op2 = 0x20u; uint __r = __op1 + __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __r < __op1; ctx.V = (int)((__op1 ^ __r) & (__op2 ^ __r)) < 0; ctx.R0 = __r; }
            Scheduler.Cycles += JumpCycles(0x202C4E8, true);
            ctx.R14 = 0x206E13B;
            PushActiveCall(0x206E13A);
            Funcs.FUN_0202C4E8(ctx);
            PopActiveCall();
            if(IsUnwinding && !TryResumeAt(0x206E13A)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x206E120, 2, true);
            { uint __op1 = ctx.R4; uint __op2 = 0x0u; uint __r = __op1 + __op2; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __r < __op1; ctx.V = (int)((__op1 ^ __r) & (__op2 ^ __r)) < 0; ctx.R0 = __r; }
            var addr_11 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_11);
            var target_11 = Memory.Read32(addr_11+4);
            Scheduler.Cycles -= SequentialSaving(addr_11, 2, false);
            ctx.R13 = 8 + addr_11;
            Scheduler.Cycles += JumpCycles(target_11, (target_11 & 1) != 0);
            if((target_11 & ~1u) != lr)
            {
                // Targets from 0x206E132 to 0x206E13D lie inside this routine and raise a
                // JumpError.
                if((target_11 & ~1u) >= 0x206E132 && (target_11 & ~1u) <= 0x206E13D) throw JumpError("FUN_0206E130", 0x206E13C, target_11);
                var ret = ctx.R14;
                IndirectJump(ctx, target_11);
                TailJump(ctx, ret, lr);
            }
            // The Thumb bit comes from the popped target, not from R14, which still holds the
            // value set for the call.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (target_11 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Returns to R14 without touching any register, charging only fetch and jump cycles.
        /// </summary>
        public static void FUN_0206E140(RecompContext ctx)
        {
            NoteEntry(0x206E140);
            var lr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x206E140, 1, true);
            NoteBlock(ctx, 0x206E140);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E140);
            // The jump cost depends on the target's Thumb bit.
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            // lr was taken from R14 at entry, so this branch runs only if R14 changed in the calls
            // above.
            if((__src & ~1u) != lr)
            {
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Sets R0 to 1 with N and Z cleared, then returns.
        /// </summary>
        public static void FUN_0206E144(RecompContext ctx)
        {
            NoteEntry(0x206E144);
            var lr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x206E140, 2, true);
            NoteBlock(ctx, 0x206E144);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E144);
            { var res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R0 = res; };
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            if((__src & ~1u) != lr)
            {
                if((__src & ~1u) >= 0x206E146 && (__src & ~1u) <= 0x206E147) throw JumpError("FUN_0206E144", 0x206E146, __src);
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Same as FUN_0206E140: a bare return to R14 with only cycle accounting.
        /// </summary>
        public static void FUN_0206E148(RecompContext ctx)
        {
            NoteEntry(0x206E148);
            var lr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x206E140, 1, true);
            NoteBlock(ctx, 0x206E148);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E148);
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            if((__src & ~1u) != lr)
            {
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Loads the word at R0 + 92 into R0 and returns it, e.g. R0 = 0x02100000 reads from
        /// 0x0210005C.
        /// </summary>
        public static void FUN_0206E14C(RecompContext ctx)
        {
            NoteEntry(0x206E14C);
            var lr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x206E140, 2, true);
            NoteBlock(ctx, 0x206E14C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E14C);
            { var __addr = ctx.R0 + 92u; ctx.R0 = Loads.Word(__addr); };
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            if((__src & ~1u) != lr)
            {
                if((__src & ~1u) >= 0x206E14E && (__src & ~1u) <= 0x206E14F) throw JumpError("FUN_0206E14C", 0x206E14E, __src);
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Reads the word at R0 + 4 and returns 1 in R0 if it is nonzero, or 0 if it is zero.
        /// </summary>
        public static void FUN_0206E150(RecompContext ctx)
        {
            NoteEntry(0x206E150);
            var lr = ctx.R14 & ~1u;
            // A taken resume at 0x206E15A skips straight to the zero-result block below.
            if(!HasPendingResume || !TakePendingResume(0x206E15A))
            {
            Scheduler.Cycles += FetchCycles(0x206E140, 3, true);
            NoteBlock(ctx, 0x206E150);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E150);
            { var __addr = ctx.R0 + 4u; ctx.R0 = Loads.Word(__addr); };
            { uint __op1 = ctx.R0; uint __op2 = 0x0u; uint __r = __op1 - __op2; ctx.Z = __r == 0u; ctx.C = __op1 >= __op2; ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __r)) < 0; }
            // Z is set only when the loaded word is zero. Since comparing with zero always sets C
            // and clears V, only Z decides the branch to the zero block.
            if (ctx.Z)
            {
            Scheduler.Cycles += JumpCycles(0x206E15A, true);
            }
            else
            {
            // The word was nonzero, so R0 becomes 1.
            Scheduler.Cycles += FetchCycles(0x206E140, 2, true);
            { var res = 0x1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R0 = res; };
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            // A return target of 0x206E15A that is not the caller's address drops into the zero
            // block below instead of returning. For example, a target of 0x206E15B masks to
            // 0x206E15A, and R0 then ends as 0.
            if((__src & ~1u) != 0x206E15A || (__src & ~1u) == lr)
            {
            if((__src & ~1u) != lr)
            {
                if((__src & ~1u) >= 0x206E152 && (__src & ~1u) <= 0x206E15D) throw JumpError("FUN_0206E150", 0x206E158, __src);
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
            return;
            }
            }
            }
            // The zero block sets R0 to 0 and returns. Each pass charges its fetch and jump cycles
            // again.
            while(true)
            {
            Scheduler.Cycles += FetchCycles(0x206E140, 2, true);
            { var res = 0x0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R0 = res; };
            var __src = ctx.R14; Scheduler.Cycles += JumpCycles(__src, (__src & 1) != 0);
            if((__src & ~1u) != lr)
            {
                // A target equal to this block's own start repeats the block instead of jumping.
                if((__src & ~1u) == 0x206E15A) continue;
                if((__src & ~1u) >= 0x206E152 && (__src & ~1u) <= 0x206E15D) throw JumpError("FUN_0206E150", 0x206E15C, __src);
                var ret = ctx.R14;
                IndirectJump(ctx, __src);
                TailJump(ctx, ret, lr);
            }
            break;
            }
            // The Thumb state follows bit 0 of R14, the address this routine returns to.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
