/*
 * Runs a group of small ARM routines against a shared RecompContext register file, charging cycles
 * to the Scheduler and servicing due events at each entry. FUN_0206A450 saves R4 and R14 on the
 * emulated stack, calls FUN_020B2560 twice with R0+16 and then R0+4, and returns the incoming R0.
 * When a pending resume matches one of its call-site keys, it skips ahead past one or both calls.
 * The eleven routines from FUN_0206A464 to FUN_0206A4DC each put a fixed code in R0 and branch to
 * the same address held in R3, while FUN_0206A4E8 only loads a constant into R0 and returns. Every
 * routine ends by comparing its branch target with the entry R14: it then returns, throws on a
 * target inside its own body, or hands off through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R4 carries the incoming R0 through both calls. With R0 = 0x1000, the calls get 0x1010
        /// and then 0x1004 in R0, and 0x1000 is returned.
        /// </summary>
        public static void FUN_0206A450(RecompContext ctx)
        {
            NoteEntry(33989712);
            // Bit 0 is cleared so the final check compares addresses only; the Thumb bit of the
            // target is applied separately at the very end.
            uint returnAddress = ctx.R14 & ~1u;
            // Stage 0 runs from the top, stage 1 resumes just after the first call and stage 2
            // just after the second.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                // The keys are tried in order, so at most one is taken; if neither matches,
                // resumeStage stays 0 and the routine runs from the top.
                if (TakePendingResume(33989722)) resumeStage = 1;
                else if (TakePendingResume(33989728)) resumeStage = 2;
            }
            if (resumeStage < 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33989696, 5, true);
                NoteBlock(ctx, 33989712);
                // Events are serviced only once the cycle counter reaches the next scheduled
                // event, and before any register or memory work of this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989712);
                uint sp = ctx.R13;
                // R4 goes to sp-8 and R14 to sp-4; the epilogue reads them back from R13 in the
                // same order, so R13 must point at this frame again by then.
                uint addr = sp - 8;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                // The discount for the two sequential stores is subtracted from the counter after
                // the writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8;
                // R4 keeps the incoming R0 for the second call's argument and for the return
                // value.
                ctx.R4 = ctx.R0;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 16;
                    // C is set on unsigned wraparound, and V is set when both operands share a
                    // sign the result lacks. For example, R0 = 0x7FFFFFF8 gives 0x80000008 with N
                    // and V set and C clear, while R0 = 0xFFFFFFF8 gives 8 with C set.
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
                // 33989723 is the call-site key 33989722 with bit 0 set; the unwind checks below
                // use the even key.
                ctx.R14 = 33989723;
                PushActiveCall(33989722);
                FUN_020B2560(ctx);
                PopActiveCall();
                // If an unwind is in progress and this call site does not accept the resume, the
                // routine returns at once, with R13 still lowered by 8 and the saved words not
                // read back.
                if (IsUnwinding && !TryResumeAt(33989722)) return;
            }
            if (resumeStage < 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33989696, 3, true);
                {
                    // The second argument is the saved first argument plus 4, and it follows the
                    // same flag rules as the first add.
                    uint lhs = ctx.R4;
                    uint rhs = 4;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
                ctx.R14 = 33989729;
                PushActiveCall(33989728);
                FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33989728)) return;
            }
            // Normal and resumed paths meet here; the extra 1 is charged on top of fetching the
            // last two instructions.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33989728, 2, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 0;
                // Adding 0 copies R4 into R0, with N and Z taken from it. C and V always end
                // clear, because the result equals lhs.
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            uint frame = ctx.R13;
            // The return target comes from the frame, not from R14, because this routine set R14
            // for each of its calls.
            ctx.R4 = Memory.Read32(frame);
            uint lr = Memory.Read32(frame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
            ctx.R13 = frame + 8;
            // The jump cost depends on the target and on its bit 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            // When the popped target matches the entry return address, nothing more runs;
            // otherwise control is handed off.
            if ((lr & ~1u) != returnAddress) {
                // A target inside this routine, from 33989714 up to 33989731, is not followed and
                // raises a JumpError instead.
                if ((lr & ~1u) is >= 33989714 and < 33989714 + 18) throw JumpError("FUN_0206A450", 33989730, lr);
                // R14 is captured before IndirectJump runs with the same ctx, and TailJump then
                // gets both that value and the entry return address.
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            // Bit 5 of CPSR is the Thumb bit. Only that bit changes, and it is copied from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 1 in R0 and branches to 33988701, loaded into R3. N and Z are set from the
        /// constant, so both end clear; C and V are left as they were.
        /// </summary>
        public static void FUN_0206A464(RecompContext ctx)
        {
            NoteEntry(33989732);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989728, 3, true);
            NoteBlock(ctx, 33989732);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989732);
            // A word read is charged for loading R3, on top of fetching three instructions.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989740);
            ctx.R3 = 33988701;
            ctx.N = (int)1 < 0;
            ctx.Z = 1 == 0;
            ctx.R0 = 1;
            // R3, not R14, is the branch target, so unless R3 matches the caller's return address,
            // the routine leaves through IndirectJump and TailJump with the entry R14.
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                // The self-range check covers 33989734 to 33989743.
                if ((lr & ~1u) is >= 33989734 and < 33989734 + 10) throw JumpError("FUN_0206A464", 33989736, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            // Here the Thumb bit comes from bit 0 of R14, not from the R3 target.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Works like FUN_0206A464 but passes code 2 in R0; its self-range check covers 33989746 to
        /// 33989755.
        /// </summary>
        public static void FUN_0206A470(RecompContext ctx)
        {
            NoteEntry(33989744);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989728, 3, true);
            NoteBlock(ctx, 33989744);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989744);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989752);
            ctx.R3 = 33988701;
            ctx.N = (int)2 < 0;
            ctx.Z = 2 == 0;
            ctx.R0 = 2;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989746 and < 33989746 + 10) throw JumpError("FUN_0206A470", 33989748, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 3 in R0 and branches to the shared R3 address.
        /// </summary>
        public static void FUN_0206A47C(RecompContext ctx)
        {
            NoteEntry(33989756);
            uint returnAddress = ctx.R14 & ~1u;
            // The three fetches are charged in two parts, two from base 33989728 and one from base
            // 33989760.
            Scheduler.Cycles += CPUTiming.FetchCycles(33989728, 2, true) + CPUTiming.FetchCycles(33989760, 1, true);
            NoteBlock(ctx, 33989756);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989756);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989764);
            ctx.R3 = 33988701;
            ctx.N = (int)3 < 0;
            ctx.Z = 3 == 0;
            ctx.R0 = 3;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989758 and < 33989758 + 10) throw JumpError("FUN_0206A47C", 33989760, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 4 in R0; a target from 33989770 to 33989779 raises a JumpError.
        /// </summary>
        public static void FUN_0206A488(RecompContext ctx)
        {
            NoteEntry(33989768);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989760, 3, true);
            NoteBlock(ctx, 33989768);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989768);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989776);
            ctx.R3 = 33988701;
            ctx.N = (int)4 < 0;
            ctx.Z = 4 == 0;
            ctx.R0 = 4;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989770 and < 33989770 + 10) throw JumpError("FUN_0206A488", 33989772, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 5 in R0; a target from 33989782 to 33989791 raises a JumpError.
        /// </summary>
        public static void FUN_0206A494(RecompContext ctx)
        {
            NoteEntry(33989780);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989760, 3, true);
            NoteBlock(ctx, 33989780);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989780);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989788);
            ctx.R3 = 33988701;
            ctx.N = (int)5 < 0;
            ctx.Z = 5 == 0;
            ctx.R0 = 5;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989782 and < 33989782 + 10) throw JumpError("FUN_0206A494", 33989784, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 6 in R0; the codes jump from 6 here to 11 in the next routine.
        /// </summary>
        public static void FUN_0206A4A0(RecompContext ctx)
        {
            NoteEntry(33989792);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989792, 3, true);
            NoteBlock(ctx, 33989792);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989792);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989800);
            ctx.R3 = 33988701;
            ctx.N = (int)6 < 0;
            ctx.Z = 6 == 0;
            ctx.R0 = 6;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989794 and < 33989794 + 10) throw JumpError("FUN_0206A4A0", 33989796, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 11 in R0; a target from 33989806 to 33989815 raises a JumpError.
        /// </summary>
        public static void FUN_0206A4AC(RecompContext ctx)
        {
            NoteEntry(33989804);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989792, 3, true);
            NoteBlock(ctx, 33989804);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989804);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989812);
            ctx.R3 = 33988701;
            ctx.N = (int)11 < 0;
            ctx.Z = 11 == 0;
            ctx.R0 = 11;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989806 and < 33989806 + 10) throw JumpError("FUN_0206A4AC", 33989808, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 12 in R0; a target from 33989818 to 33989827 raises a JumpError.
        /// </summary>
        public static void FUN_0206A4B8(RecompContext ctx)
        {
            NoteEntry(33989816);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989792, 3, true);
            NoteBlock(ctx, 33989816);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989816);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989824);
            ctx.R3 = 33988701;
            ctx.N = (int)12 < 0;
            ctx.Z = 12 == 0;
            ctx.R0 = 12;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989818 and < 33989818 + 10) throw JumpError("FUN_0206A4B8", 33989820, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 13 in R0; a target from 33989830 to 33989839 raises a JumpError.
        /// </summary>
        public static void FUN_0206A4C4(RecompContext ctx)
        {
            NoteEntry(33989828);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989824, 3, true);
            NoteBlock(ctx, 33989828);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989828);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989836);
            ctx.R3 = 33988701;
            ctx.N = (int)13 < 0;
            ctx.Z = 13 == 0;
            ctx.R0 = 13;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989830 and < 33989830 + 10) throw JumpError("FUN_0206A4C4", 33989832, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 14 in R0; a target from 33989842 to 33989851 raises a JumpError.
        /// </summary>
        public static void FUN_0206A4D0(RecompContext ctx)
        {
            NoteEntry(33989840);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989824, 3, true);
            NoteBlock(ctx, 33989840);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989840);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989848);
            ctx.R3 = 33988701;
            ctx.N = (int)14 < 0;
            ctx.Z = 14 == 0;
            ctx.R0 = 14;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989842 and < 33989842 + 10) throw JumpError("FUN_0206A4D0", 33989844, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Passes code 15 in R0, the last of the codes that go to the shared R3 address.
        /// </summary>
        public static void FUN_0206A4DC(RecompContext ctx)
        {
            NoteEntry(33989852);
            uint returnAddress = ctx.R14 & ~1u;
            // As in FUN_0206A47C, the fetch charge is split, two instructions from base 33989824
            // and one from base 33989856.
            Scheduler.Cycles += CPUTiming.FetchCycles(33989824, 2, true) + CPUTiming.FetchCycles(33989856, 1, true);
            NoteBlock(ctx, 33989852);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989852);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989860);
            ctx.R3 = 33988701;
            ctx.N = (int)15 < 0;
            ctx.Z = 15 == 0;
            ctx.R0 = 15;
            uint lr = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            if ((lr & ~1u) != returnAddress) {
                if ((lr & ~1u) is >= 33989854 and < 33989854 + 10) throw JumpError("FUN_0206A4DC", 33989856, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Puts the constant 35250728 in R0 and returns through R14, leaving every flag unchanged.
        /// </summary>
        public static void FUN_0206A4E8(RecompContext ctx)
        {
            NoteEntry(33989864);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33989856, 2, true);
            NoteBlock(ctx, 33989864);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33989864);
            // A word read is charged for loading the constant, on top of fetching two
            // instructions.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33989868);
            ctx.R0 = 35250728;
            uint lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0u);
            // lr is R14 itself, so while R14 is unchanged since entry, the masked target equals
            // returnAddress and the hand-off branch is skipped.
            if ((lr & ~1u) != returnAddress) {
                // This body is shorter, so the self-range covers only 33989866 to 33989871.
                if ((lr & ~1u) is >= 33989866 and < 33989866 + 6) throw JumpError("FUN_0206A4E8", 33989866, lr);
                uint tailLr = ctx.R14;
                IndirectJump(ctx, lr);
                TailJump(ctx, tailLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
