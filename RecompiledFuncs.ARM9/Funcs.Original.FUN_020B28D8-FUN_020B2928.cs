/*
 * Two ARM9 routines run against a RecompContext, and both follow the same sequence. Each saves
 * R1–R7 and R14 in a 32-byte stack frame. It then calls FUN_020A532C, FUN_020A5B2C, FUN_020A4458,
 * a middle helper and FUN_020A5518, reloading R0 before each call from the word at address
 * 35289072. It finishes with FUN_020A5334 and returns 0 or 1 in R0. The routines differ only in
 * that middle helper (FUN_020A4490 versus FUN_020A44F0) and in their own call-site addresses.
 * Scheduler.Cycles is charged for fetches, loads and branches, and each call is bracketed by
 * PushActiveCall/PopActiveCall so that a pending resume can re-enter at the label after that call.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Recompiled functions.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// Takes a pointer in R0 and values in R1 and R2. The incoming R1 goes to FUN_020A4458, the
        /// incoming R2 goes to FUN_020A4490, and the words at R0+4 and R0+8 go to FUN_020A5B2C.
        /// Returns 1 in R0 when FUN_020A5518 returns a value with bit 31 clear, otherwise 0.
        /// </summary>
        public static void FUN_020B28D8(RecompContext ctx)
        {
            Recomp.NoteEntry(34285784);
            // Caller's return address with bit 0 cleared; the exit path compares it with the
            // popped return target to choose between a plain return and a redirected jump.
            uint _jal_pending_ = ctx.R14 & ~(uint)1;
            // A pending resume skips the prologue and jumps to the label right after the matching
            // call site, so R4–R7, R13 and the frame must still hold what they held when that call
            // was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34285802u)) goto L0;
                if (Recomp.TakePendingResume(34285814u)) goto L1;
                if (Recomp.TakePendingResume(34285824u)) goto L2;
                if (Recomp.TakePendingResume(34285832u)) goto L3;
                if (Recomp.TakePendingResume(34285840u)) goto L4;
                if (Recomp.TakePendingResume(34285846u)) goto L5;
                if (Recomp.TakePendingResume(34285856u)) goto L6;
            }
            // Entry fetch time is charged first; if the total reaches NextEvent, events are
            // handled here once, not between the calls below.
            Scheduler.Cycles += CPUTiming.FetchCycles(34285760u, 4, true) + CPUTiming.FetchCycles(34285792u, 5, true);
            Recomp.NoteBlock(ctx, 34285784u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34285784u);
            }

            uint _saved_r13_ = ctx.R13;
            // Eight words are pushed with the lowest register at the lowest address. For example,
            // R13 = 4096 puts R1 at 4064 and R14 at 4092, and leaves R13 = 4064.
            uint _addr = ctx.R13 - 32;
            Memory.Write32(_addr, (uint)ctx.R1);
            Memory.Write32(_addr + 4, (uint)ctx.R2);
            Memory.Write32(_addr + 8, (uint)ctx.R3);
            Memory.Write32(_addr + 12, (uint)ctx.R4);
            Memory.Write32(_addr + 16, (uint)ctx.R5);
            Memory.Write32(_addr + 20, (uint)ctx.R6);
            Memory.Write32(_addr + 24, (uint)ctx.R7);
            Memory.Write32(_addr + 28, (uint)ctx.R14);
            // The eight writes are billed as one sequential burst by subtracting the
            // SequentialSaving amount from what was charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
            ctx.R13 = _saved_r13_ - (uint)(8 * 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285860u);
            // R4 holds this address for the whole body, and the word stored there is reloaded into
            // R0 before each call, so a change made by one callee is seen by the next.
            ctx.R4 = 35289072u;
            // R6 keeps the incoming R0 pointer for the loads after the first call.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4);
            {
                // R7 = R1 + 0 keeps the incoming R1 for FUN_020A4458; only C and V are written,
                // and adding zero leaves both false.
                var _a = ctx.R1;
                var _b = 0u;
                var _result = _a + _b;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R7 = _result;
            }
            // Stores the incoming R2 in the bottom frame slot, over the saved copy of R1, so at
            // exit R1 is restored to this R2 value.
            Memory.Write32(ctx.R13, (uint)ctx.R2);
            {
                // R5 starts at 0 and becomes R0 on return unless the FUN_020A5518 check sets it to
                // 1.
                var _result = 0u;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.R5 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The return address is the call site plus one; bit 0 marks Thumb state, and the
            // resume checks use the even call-site address.
            ctx.R14 = 34285803u;
            Recomp.PushActiveCall(34285802u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this call site cannot take the resume, the function
            // leaves at once; otherwise it continues at L0 as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285802u)) return;
        L0:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285792u, 6, true);
            {
                var _a = ctx.R6;
                var _b = 4u;
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R3 = _result;
            }
            // The first call's R0 result goes in the second slot, over the saved R2. It is reread
            // as R1 for FUN_020A5334 and ends up restored into R2 at exit.
            Memory.Write32(ctx.R13 + 4, (uint)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            // Loads the words at R6+4 and R6+8 into R1 and R2 and leaves R3 = R6+12. For example,
            // R6 = 4096 reads 4100 and 4104 and sets R3 = 4108.
            _addr = ctx.R3;
            ctx.R1 = Memory.Read32(_addr);
            ctx.R2 = Memory.Read32(_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
            ctx.R3 = _addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, true);
            ctx.R14 = 34285815u;
            Recomp.PushActiveCall(34285814u);
            FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285814u)) return;
        L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285792u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R7;
            {
                // R2 = R5 - 1; R5 is still 0 here, so R2 becomes 0xFFFFFFFF and C is cleared.
                var _a = ctx.R5;
                var _b = 1u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
                ctx.R2 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
            ctx.R14 = 34285825u;
            Recomp.PushActiveCall(34285824u);
            FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285824u)) return;
        L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285824u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            // R1 = the incoming R2 that was stored at [R13].
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 34285833u;
            Recomp.PushActiveCall(34285832u);
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285832u)) return;
        L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285824u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            {
                // R1 = R5 - 3, which is 0xFFFFFFFD while R5 is 0.
                var _a = ctx.R5;
                var _b = 3u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231576u, true);
            ctx.R14 = 34285841u;
            Recomp.PushActiveCall(34285840u);
            FUN_020A5518(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285840u)) return;
        L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285824u, 2, true);
            {
                // Compares FUN_020A5518's R0 with 0. V is always false for a zero operand, so N !=
                // V reduces to bit 31 of R0 being set.
                var _a = ctx.R0;
                var _b = 0u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
            }
            // Signed less-than: a negative R0 takes the branch and leaves R5 = 0. For example, R0
            // = 0xFFFFFFFF keeps 0, while R0 = 0 or 5 sets R5 = 1.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34285846u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34285824u, 1, true);
                {
                    var _result = 1u;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.R5 = _result;
                }
            }
        // L5 is also entered from the exit path when the popped return target equals this label's
        // address.
        L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285824u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285860u);
            // The constant address is rebuilt directly rather than taken from R4, so this block
            // does not depend on R4 when entered from the exit path.
            ctx.R0 = 35289072u;
            // R1 = the first call's result, saved at [R13+4].
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231092u, true);
            ctx.R14 = 34285857u;
            Recomp.PushActiveCall(34285856u);
            FUN_020A5334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285856u)) return;
        L6:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285856u, 2, true);
            {
                // R0 = R5, the 0 or 1 result, with flags set by adding zero.
                var _a = ctx.R5;
                var _b = 0u;
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R0 = _result;
            }
            // Pops the eight words in push order; the eighth becomes the return target and is not
            // written back to R14.
            _addr = ctx.R13;
            ctx.R1 = Memory.Read32(_addr);
            ctx.R2 = Memory.Read32(_addr + 4);
            ctx.R3 = Memory.Read32(_addr + 8);
            ctx.R4 = Memory.Read32(_addr + 12);
            ctx.R5 = Memory.Read32(_addr + 16);
            ctx.R6 = Memory.Read32(_addr + 20);
            ctx.R7 = Memory.Read32(_addr + 24);
            uint _jalm_target_ = Memory.Read32(_addr + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
            ctx.R13 = _addr + (uint)(8 * 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(_jalm_target_, (_jalm_target_ & 1) != 0);
            // When the popped target matches the caller's return address, the function just
            // returns, after setting the Thumb state bit.
            if ((_jalm_target_ & ~(uint)1) != _jal_pending_)
            {
                // A target equal to L5's address re-enters the body at L5 without redoing the
                // prologue.
                if ((_jalm_target_ & ~(uint)1) == 34285846u) goto L5;
                // Any other target in the 78-byte window 34285786..34285863 has no label to
                // continue at, so it raises JumpError. For example, 34285800 - 34285786 = 14 < 78
                // throws, while a target below the window wraps to a large unsigned value and
                // passes.
                if ((_jalm_target_ & ~(uint)1) - 34285786u < 78u) throw Recomp.JumpError("FUN_020B28D8", 34285858u, _jalm_target_);
                // Targets outside the window run through IndirectJump. TailJump then receives the
                // R14 value read before that jump, together with the caller's return address.
                uint _rawLR_FUN_020B28D8_0 = ctx.R14;
                Recomp.IndirectJump(ctx, _jalm_target_);
                Recomp.TailJump(ctx, _rawLR_FUN_020B28D8_0, _jal_pending_);
            }
            // CPSR bit 5 (the T bit) is cleared and then set from bit 0 of the target, so
            // execution continues in the state encoded in the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jalm_target_ & 1u) << 5), 255);
        }

        /// <summary>
        /// Same sequence as FUN_020B28D8, using this routine's own call-site addresses. The only
        /// other difference is that the stored incoming R2 goes to FUN_020A44F0 instead of
        /// FUN_020A4490.
        /// </summary>
        public static void FUN_020B2928(RecompContext ctx)
        {
            Recomp.NoteEntry(34285864);
            uint _jal_pending_ = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34285882u)) goto L0;
                if (Recomp.TakePendingResume(34285894u)) goto L1;
                if (Recomp.TakePendingResume(34285904u)) goto L2;
                if (Recomp.TakePendingResume(34285912u)) goto L3;
                if (Recomp.TakePendingResume(34285920u)) goto L4;
                if (Recomp.TakePendingResume(34285926u)) goto L5;
                if (Recomp.TakePendingResume(34285936u)) goto L6;
            }
            // Entry fetch cost is charged as one run of nine fetches before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(34285856u, 9, true);
            Recomp.NoteBlock(ctx, 34285864u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34285864u);
            }

            uint _saved_r13_ = ctx.R13;
            uint _addr = ctx.R13 - 32;
            Memory.Write32(_addr, (uint)ctx.R1);
            Memory.Write32(_addr + 4, (uint)ctx.R2);
            Memory.Write32(_addr + 8, (uint)ctx.R3);
            Memory.Write32(_addr + 12, (uint)ctx.R4);
            Memory.Write32(_addr + 16, (uint)ctx.R5);
            Memory.Write32(_addr + 20, (uint)ctx.R6);
            Memory.Write32(_addr + 24, (uint)ctx.R7);
            Memory.Write32(_addr + 28, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
            ctx.R13 = _saved_r13_ - (uint)(8 * 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285940u);
            ctx.R4 = 35289072u;
            // As in the first routine, R6 keeps the pointer, R7 the incoming R1, and [R13] the
            // incoming R2.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4);
            {
                var _a = ctx.R1;
                var _b = 0u;
                var _result = _a + _b;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R7 = _result;
            }
            Memory.Write32(ctx.R13, (uint)ctx.R2);
            {
                var _result = 0u;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.R5 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34285883u;
            Recomp.PushActiveCall(34285882u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285882u)) return;
        L0:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285856u, 3, true) + CPUTiming.FetchCycles(34285888u, 3, true);
            {
                var _a = ctx.R6;
                var _b = 4u;
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R3 = _result;
            }
            // The first call's result goes in the slot at R13+4 for FUN_020A5334 and is restored
            // into R2 at exit.
            Memory.Write32(ctx.R13 + 4, (uint)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            _addr = ctx.R3;
            ctx.R1 = Memory.Read32(_addr);
            ctx.R2 = Memory.Read32(_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
            ctx.R3 = _addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, true);
            ctx.R14 = 34285895u;
            Recomp.PushActiveCall(34285894u);
            FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285894u)) return;
        L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285888u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R7;
            {
                var _a = ctx.R5;
                var _b = 1u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
                ctx.R2 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
            ctx.R14 = 34285905u;
            Recomp.PushActiveCall(34285904u);
            FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285904u)) return;
        L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285888u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            // R1 = the incoming R2 from [R13], passed to FUN_020A44F0.
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227440u, true);
            ctx.R14 = 34285913u;
            Recomp.PushActiveCall(34285912u);
            FUN_020A44F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285912u)) return;
        L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285888u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4);
            {
                var _a = ctx.R5;
                var _b = 3u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231576u, true);
            ctx.R14 = 34285921u;
            Recomp.PushActiveCall(34285920u);
            FUN_020A5518(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285920u)) return;
        L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285920u, 2, true);
            {
                var _a = ctx.R0;
                var _b = 0u;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _result) & 0x80000000) != 0;
            }
            // A negative R0 from FUN_020A5518 leaves R5 = 0; zero or positive sets it to 1.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34285926u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34285920u, 1, true);
                {
                    var _result = 1u;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.R5 = _result;
                }
            }
        L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34285920u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34285940u);
            ctx.R0 = 35289072u;
            // R1 = the first call's result kept at [R13+4].
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231092u, true);
            ctx.R14 = 34285937u;
            Recomp.PushActiveCall(34285936u);
            FUN_020A5334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34285936u)) return;
        L6:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34285920u, 2, true);
            {
                var _a = ctx.R5;
                var _b = 0u;
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (((_a ^ _result) & (_b ^ _result)) & 0x80000000) != 0;
                ctx.R0 = _result;
            }
            _addr = ctx.R13;
            ctx.R1 = Memory.Read32(_addr);
            ctx.R2 = Memory.Read32(_addr + 4);
            ctx.R3 = Memory.Read32(_addr + 8);
            ctx.R4 = Memory.Read32(_addr + 12);
            ctx.R5 = Memory.Read32(_addr + 16);
            ctx.R6 = Memory.Read32(_addr + 20);
            ctx.R7 = Memory.Read32(_addr + 24);
            // The eighth popped word is the return target, checked below against the caller's
            // return address.
            uint _jalm_target_ = Memory.Read32(_addr + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
            ctx.R13 = _addr + (uint)(8 * 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(_jalm_target_, (_jalm_target_ & 1) != 0);
            if ((_jalm_target_ & ~(uint)1) != _jal_pending_)
            {
                // Same L5 re-entry rule as in the first routine, using this routine's L5 address.
                if ((_jalm_target_ & ~(uint)1) == 34285926u) goto L5;
                // The window here is 34285866..34285943; targets in it other than L5 raise
                // JumpError.
                if ((_jalm_target_ & ~(uint)1) - 34285866u < 78u) throw Recomp.JumpError("FUN_020B2928", 34285938u, _jalm_target_);
                uint _rawLR_FUN_020B2928_0 = ctx.R14;
                Recomp.IndirectJump(ctx, _jalm_target_);
                Recomp.TailJump(ctx, _rawLR_FUN_020B2928_0, _jal_pending_);
            }
            // Sets CPSR bit 5 from bit 0 of the return target before returning to the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jalm_target_ & 1u) << 5), 255);
        }
    }
}
