/*
 * Emulates the ARM Thumb routine at guest address 0x0202135C on a RecompContext, keeping
 * registers, flags, stack memory and the scheduler's cycle count in step. It saves R3–R7 and LR,
 * reserves 16 bytes of locals, then calls FUN_0201FB78 with its incoming arguments and returns 0
 * if that yields zero. Otherwise it chains FUN_0201FC84, FUN_02020D10 and FUN_02020C84; the last
 * two each get a local slot's address as a fifth stack argument. A nonzero result from either of
 * those last two passes R4 to FUN_0201FBE0 and returns 0. When both return zero, the two slots
 * feed FUN_0201FBE8, three more calls receive the incoming R0, and the routine returns 1.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Calls: FUN_0201FB78, FUN_0201FC84, FUN_02020D10, FUN_0201FBE0, FUN_02020C84, FUN_0201FBE8, FUN_0201F970, FUN_0201F9A0, FUN_0201F9B4
        public static void FUN_0202135C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202135CU);
            // Caller's return address with the Thumb bit cleared; each epilogue compares the
            // popped PC against it to choose between a plain return and a redirected jump.
            var __unwindReturnThumb = ctx.R14 & ~1U;
            // A pending resume skips the prologue and jumps straight to the label just after the
            // matching call site, so the frame and registers are assumed to be in place already.
            if (Recomp.HasPendingResume)
            {
                // Resume-point dispatch for checkpoint/longjmp re-entry.
                if (Recomp.TakePendingResume(0x0202136EU)) goto case0; // resume from call FUN_0201FB78 at 0202136E
                if (Recomp.TakePendingResume(0x02021378U)) goto case1; // resume at branch target 02021378
                if (Recomp.TakePendingResume(0x02021380U)) goto case2; // resume from call FUN_0201FC84 at 02021380
                if (Recomp.TakePendingResume(0x02021392U)) goto case3; // resume from call FUN_02020D10 at 02021392
                if (Recomp.TakePendingResume(0x0202139CU)) goto case4; // resume from call FUN_0201FBE0 at 0202139C
                if (Recomp.TakePendingResume(0x020213A2U)) goto case5; // resume at branch target 020213A2
                if (Recomp.TakePendingResume(0x020213B2U)) goto case6; // resume from call FUN_02020C84 at 020213B2
                if (Recomp.TakePendingResume(0x020213BCU)) goto case7; // resume from call FUN_0201FBE0 at 020213BC
                if (Recomp.TakePendingResume(0x020213C2U)) goto case8; // resume at branch target 020213C2
                if (Recomp.TakePendingResume(0x020213D2U)) goto case9; // resume from call FUN_0201FBE8 at 020213D2
                if (Recomp.TakePendingResume(0x020213DAU)) goto case10; // resume from call FUN_0201F970 at 020213DA
                if (Recomp.TakePendingResume(0x020213E2U)) goto case11; // resume from call FUN_0201F9A0 at 020213E2
                if (Recomp.TakePendingResume(0x020213EAU)) goto case12; // resume from call FUN_0201F9B4 at 020213EA
            }

            // Instruction fetch cost for the entry block is charged before the block is noted, so
            // any due scheduler events run before the guest code does.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021340U, 2, true) + CPUTiming.FetchCycles(0x02021360U, 7, true);
            Recomp.NoteBlock(ctx, 0x0202135CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202135CU);
            var _r13_14014 = ctx.R13;
            // Push of R3–R7 and LR in ascending order: after the further 16-byte drop the saved
            // block sits at sp+16, so the caller's first stack argument is at sp+40 and its second
            // at sp+44.
            var _r13_ = _r13_14014 - 24U;
            Memory.Write32(_r13_, ctx.R3);
            Memory.Write32(_r13_ + 4, ctx.R4);
            Memory.Write32(_r13_ + 8, ctx.R5);
            Memory.Write32(_r13_ + 12, ctx.R6);
            Memory.Write32(_r13_ + 16, ctx.R7);
            Memory.Write32(_r13_ + 20, ctx.R14);
            // Sequential stores cost less than separate ones, so the saving for a six-word burst
            // is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13_, 6, true);
            ctx.R13 = _r13_14014 - 24U;
            ctx.R13 = ctx.R13 - 16U;
            // Incoming R2 is parked at sp+4 so it survives the next calls; it is reloaded later as
            // FUN_02020D10's first argument.
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            ctx.R2 = ctx.R3;
            // R6 keeps the incoming R0 for the three calls near the end, and R7 keeps the incoming
            // R1 for FUN_0201FC84.
            ctx.R6 = ctx.R0;
            var _op1_ = ctx.R1;
            var _dp_ = 0U;
            var _result_ = _op1_ + _dp_;
            // Adding zero copies R1 while setting N and Z from it; with an addend of 0, C and V
            // always come out false.
            ctx.N = (int)_result_ < 0; ctx.Z = _result_ == 0; ctx.C = _result_ < _op1_; ctx.V = (int)((_op1_ ^ _result_) & (_dp_ ^ _result_)) < 0;
            ctx.R7 = _result_;
            // First stack argument; bytes at offsets 6 and 7 from it are passed on near the end.
            ctx.R5 = Loads.Word(ctx.R13 + 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FB78U, true);
            // R14 gets the call-site address with bit 0 set to mark a Thumb return, and
            // PushActiveCall records the site so an unwind can find it.
            ctx.R14 = 0x0202136FU;
            Recomp.PushActiveCall(0x0202136EU);
            Funcs.FUN_0201FB78(ctx);
            Recomp.PopActiveCall();
            // During an unwind whose resume target is not this call site, the routine returns at
            // once instead of running the rest.
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x0202136EU))) return;
            case0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021360U, 2, true);
            var _op1_15806 = ctx.R0;
            var _dp_15807 = 0U;
            var _result_15808 = _op1_15806 + _dp_15807;
            ctx.Z = _result_15808 == 0; ctx.C = _result_15808 < _op1_15806; ctx.V = (int)((_op1_15806 ^ _result_15808) & (_dp_15807 ^ _result_15808)) < 0;
            ctx.R4 = _result_15808;
            // A zero result from FUN_0201FB78 takes the early-exit path that returns 0; any other
            // value continues at case1 and is kept in R4.
            if (!(ctx.Z))
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021378U, true);
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021360U, 3, true);
                // Epilogue: discard the 16 bytes of locals, set R0 to 0, then pop R3–R7 and the
                // return address from the saved block.
                ctx.R13 = ctx.R13 + 16U;
                ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R0 = 0U;
                var _r13_15015 = ctx.R13;
                var _addr_15015 = _r13_15015;
                ctx.R3 = Memory.Read32(_addr_15015);
                ctx.R4 = Memory.Read32(_addr_15015 + 4);
                ctx.R5 = Memory.Read32(_addr_15015 + 8);
                ctx.R6 = Memory.Read32(_addr_15015 + 12);
                ctx.R7 = Memory.Read32(_addr_15015 + 16);
                var _ret_15015 = Memory.Read32(_addr_15015 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_15015, 6, false);
                ctx.R13 = _r13_15015 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret_15015, (_ret_15015 & 1) != 0);
                // A popped address that differs from the entry LR is redirected rather than
                // returned through.
                if (((_ret_15015) & ~1u) != __unwindReturnThumb)
                {
                    switch ((_ret_15015) & ~1u)
                    {
                        // These three addresses are branch targets inside this routine, so they
                        // map directly to their labels.
                        case 0x02021378U: goto case1;
                        case 0x020213A2U: goto case5;
                        case 0x020213C2U: goto case8;
                    }

                    // Any other address inside the routine's range is an error: for example
                    // 0x02021390 − 0x0202135E = 0x32 < 0x92 throws, while 0x02021400 gives 0xA2
                    // and falls through to an indirect jump.
                    if (unchecked((_ret_15015 & ~1u) - 0x0202135EU < 0x92U)) throw Recomp.JumpError("FUN_0202135C", 0x02021376U, _ret_15015);
                    // The current R14 is kept before the indirect jump so TailJump can continue
                    // from it toward the entry return address.
                    var __branchTarget_heap77 = ctx.R14;
                    Recomp.IndirectJump(ctx, _ret_15015);
                    Recomp.TailJump(ctx, __branchTarget_heap77, __unwindReturnThumb);
                }

                // Bit 0 of the return address is copied into CPSR bit 5 before control returns to
                // the caller.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_ret_15015 & 1) << 5, 0xFF);
                return;
            }

            case1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021360U, 4, true);
            // FUN_0201FC84 receives the incoming R1 and the value returned by FUN_0201FB78.
            ctx.R0 = ctx.R7;
            var _op1_15809 = ctx.R4;
            var _dp_15810 = 0U;
            var _result_15811 = _op1_15809 + _dp_15810;
            ctx.N = (int)_result_15811 < 0; ctx.Z = _result_15811 == 0; ctx.C = _result_15811 < _op1_15809; ctx.V = (int)((_op1_15809 ^ _result_15811) & (_dp_15810 ^ _result_15811)) < 0;
            ctx.R1 = _result_15811;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC84U, true);
            ctx.R14 = 0x02021381U;
            Recomp.PushActiveCall(0x02021380U);
            Funcs.FUN_0201FC84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x02021380U))) return;
            case2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021380U, 9, true);
            // R7 now holds FUN_0201FC84's result; the address of local slot sp+8 is stored at
            // [sp], the fifth-argument position.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R13 + 8;
            Memory.Write32(ctx.R13, ctx.R0);
            // Arguments are the saved incoming R2, the constant 6, FUN_0201FC84's result and 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = 0x00000006U;
            var _op1_15812 = ctx.R7;
            var _dp_15813 = 0U;
            var _result_15814 = _op1_15812 + _dp_15813;
            ctx.C = _result_15814 < _op1_15812; ctx.V = (int)((_op1_15812 ^ _result_15814) & (_dp_15813 ^ _result_15814)) < 0;
            ctx.R2 = _result_15814;
            ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D10U, true);
            ctx.R14 = 0x02021393U;
            Recomp.PushActiveCall(0x02021392U);
            Funcs.FUN_02020D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x02021392U))) return;
            case3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021380U, 2, true);
            var _op2_18301 = ctx.R0;
            ctx.Z = _op2_18301 == 0;
            // Zero continues at case5; nonzero passes R4 to FUN_0201FBE0 and returns 0 through the
            // next epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020213A2U, true);
                goto case5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021380U, 3, true);
            var _op1_18302 = ctx.R4;
            var _dp_18303 = 0U;
            var _result_18304 = _op1_18302 + _dp_18303;
            ctx.N = (int)_result_18304 < 0; ctx.Z = _result_18304 == 0; ctx.C = _result_18304 < _op1_18302; ctx.V = (int)((_op1_18302 ^ _result_18304) & (_dp_18303 ^ _result_18304)) < 0;
            ctx.R0 = _result_18304;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBE0U, true);
            ctx.R14 = 0x0202139DU;
            Recomp.PushActiveCall(0x0202139CU);
            Funcs.FUN_0201FBE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x0202139CU))) return;
            case4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021380U, 2, true) + CPUTiming.FetchCycles(0x020213A0U, 1, true);
            // Same pop sequence as the first early exit, returning 0; only the error location
            // given to JumpError differs.
            ctx.R13 = ctx.R13 + 16U;
            ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R0 = 0U;
            var _r13_15016 = ctx.R13;
            var _addr_15016 = _r13_15016;
            ctx.R3 = Memory.Read32(_addr_15016);
            ctx.R4 = Memory.Read32(_addr_15016 + 4);
            ctx.R5 = Memory.Read32(_addr_15016 + 8);
            ctx.R6 = Memory.Read32(_addr_15016 + 12);
            ctx.R7 = Memory.Read32(_addr_15016 + 16);
            var _ret_15016 = Memory.Read32(_addr_15016 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_15016, 6, false);
            ctx.R13 = _r13_15016 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_15016, (_ret_15016 & 1) != 0);
            if (((_ret_15016) & ~1u) != __unwindReturnThumb)
            {
                switch ((_ret_15016) & ~1u)
                {
                    case 0x02021378U: goto case1;
                    case 0x020213A2U: goto case5;
                    case 0x020213C2U: goto case8;
                }

                if (unchecked((_ret_15016 & ~1u) - 0x0202135EU < 0x92U)) throw Recomp.JumpError("FUN_0202135C", 0x020213A0U, _ret_15016);
                var __branchTarget_heap78 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret_15016);
                Recomp.TailJump(ctx, __branchTarget_heap78, __unwindReturnThumb);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_ret_15016 & 1) << 5, 0xFF);
            return;
            case5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213A0U, 8, true);
            // Same call pattern as before, now with slot sp+12 as the fifth argument, the second
            // stack argument in R0 and the constant 1 in R1.
            ctx.R0 = ctx.R13 + 12;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = 0x00000001U;
            var _op1_15817 = ctx.R7;
            var _dp_15818 = 0U;
            var _result_15819 = _op1_15817 + _dp_15818;
            ctx.C = _result_15819 < _op1_15817; ctx.V = (int)((_op1_15817 ^ _result_15819) & (_dp_15818 ^ _result_15819)) < 0;
            ctx.R2 = _result_15819;
            ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C84U, true);
            ctx.R14 = 0x020213B3U;
            Recomp.PushActiveCall(0x020213B2U);
            Funcs.FUN_02020C84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213B2U))) return;
            case6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213A0U, 2, true);
            var _op2_18305 = ctx.R0;
            ctx.Z = _op2_18305 == 0;
            // Zero continues at case8; nonzero frees through FUN_0201FBE0 with R4 and returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020213C2U, true);
                goto case8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213A0U, 3, true);
            var _op1_18306 = ctx.R4;
            var _dp_18307 = 0U;
            var _result_18308 = _op1_18306 + _dp_18307;
            ctx.N = (int)_result_18308 < 0; ctx.Z = _result_18308 == 0; ctx.C = _result_18308 < _op1_18306; ctx.V = (int)((_op1_18306 ^ _result_18308) & (_dp_18307 ^ _result_18308)) < 0;
            ctx.R0 = _result_18308;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBE0U, true);
            ctx.R14 = 0x020213BDU;
            Recomp.PushActiveCall(0x020213BCU);
            Funcs.FUN_0201FBE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213BCU))) return;
            case7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020213A0U, 2, true) + CPUTiming.FetchCycles(0x020213C0U, 1, true);
            // Third copy of the 0-returning epilogue, with its own error location for JumpError.
            ctx.R13 = ctx.R13 + 16U;
            ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R0 = 0U;
            var _r13_15023 = ctx.R13;
            var _addr_15023 = _r13_15023;
            ctx.R3 = Memory.Read32(_addr_15023);
            ctx.R4 = Memory.Read32(_addr_15023 + 4);
            ctx.R5 = Memory.Read32(_addr_15023 + 8);
            ctx.R6 = Memory.Read32(_addr_15023 + 12);
            ctx.R7 = Memory.Read32(_addr_15023 + 16);
            var _ret_15023 = Memory.Read32(_addr_15023 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_15023, 6, false);
            ctx.R13 = _r13_15023 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_15023, (_ret_15023 & 1) != 0);
            if (((_ret_15023) & ~1u) != __unwindReturnThumb)
            {
                switch ((_ret_15023) & ~1u)
                {
                    case 0x02021378U: goto case1;
                    case 0x020213A2U: goto case5;
                    case 0x020213C2U: goto case8;
                }

                if (unchecked((_ret_15023 & ~1u) - 0x0202135EU < 0x92U)) throw Recomp.JumpError("FUN_0202135C", 0x020213C0U, _ret_15023);
                var __branchTarget_heap79 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret_15023);
                Recomp.TailJump(ctx, __branchTarget_heap79, __unwindReturnThumb);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_ret_15023 & 1) << 5, 0xFF);
            return;
            case8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213C0U, 8, true);
            // Both local slots are read back here; R1 becomes the slot-sp+12 value plus the word
            // at offset 24 from it. For example, 0x02100000 with 0x40 stored at 0x02100018 gives
            // 0x02100040.
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R2 + 24);
            ctx.R0 = ctx.R4;
            var _op1_15823 = ctx.R2;
            var _op2_15824 = ctx.R1;
            var _result_15826 = _op1_15823 + _op2_15824;
            // C and V are set by the addition, but N and Z come from the move of 0 into R2 just
            // after it.
            ctx.C = _result_15826 < _op1_15823; ctx.V = (int)((_op1_15823 ^ _result_15826) & (_op2_15824 ^ _result_15826)) < 0;
            ctx.R1 = _result_15826;
            ctx.N = (0U) < 0; ctx.Z = 0 == 0; ctx.R2 = 0U;
            // FUN_0201FBE8 receives R4, the computed address, 0 and the slot-sp+8 value.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FBE8U, true);
            ctx.R14 = 0x020213D3U;
            Recomp.PushActiveCall(0x020213D2U);
            Funcs.FUN_0201FBE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213D2U))) return;
            case9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213C0U, 4, true);
            // The byte at offset 6 of the first stack argument goes with the incoming R0 to
            // FUN_0201F970.
            ctx.R1 = Memory.Read8(ctx.R5 + 6);
            var _op1_15827 = ctx.R6;
            var _dp_15828 = 0U;
            var _result_15829 = _op1_15827 + _dp_15828;
            ctx.N = (int)_result_15829 < 0; ctx.Z = _result_15829 == 0; ctx.C = _result_15829 < _op1_15827; ctx.V = (int)((_op1_15827 ^ _result_15829) & (_dp_15828 ^ _result_15829)) < 0;
            ctx.R0 = _result_15829;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F970U, true);
            ctx.R14 = 0x020213DBU;
            Recomp.PushActiveCall(0x020213DAU);
            Funcs.FUN_0201F970(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213DAU))) return;
            case10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213C0U, 3, true) + CPUTiming.FetchCycles(0x020213E0U, 1, true);
            // The byte at offset 7 of the same argument goes with the incoming R0 to FUN_0201F9A0.
            ctx.R1 = Memory.Read8(ctx.R5 + 7);
            var _op1_15830 = ctx.R6;
            var _dp_15831 = 0U;
            var _result_15832 = _op1_15830 + _dp_15831;
            ctx.N = (int)_result_15832 < 0; ctx.Z = _result_15832 == 0; ctx.C = _result_15832 < _op1_15830; ctx.V = (int)((_op1_15830 ^ _result_15832) & (_dp_15831 ^ _result_15832)) < 0;
            ctx.R0 = _result_15832;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F9A0U, true);
            ctx.R14 = 0x020213E3U;
            Recomp.PushActiveCall(0x020213E2U);
            Funcs.FUN_0201F9A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213E2U))) return;
            case11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020213E0U, 4, true);
            // The second stack argument, earlier passed as R0 to FUN_02020C84, is now passed as R1
            // alongside the incoming R0.
            ctx.R1 = Loads.Word(ctx.R13 + 44);
            var _op1_15833 = ctx.R6;
            var _dp_15834 = 0U;
            var _result_15835 = _op1_15833 + _dp_15834;
            ctx.N = (int)_result_15835 < 0; ctx.Z = _result_15835 == 0; ctx.C = _result_15835 < _op1_15833; ctx.V = (int)((_op1_15833 ^ _result_15835) & (_dp_15834 ^ _result_15835)) < 0;
            ctx.R0 = _result_15835;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F9B4U, true);
            ctx.R14 = 0x020213EBU;
            Recomp.PushActiveCall(0x020213EAU);
            Funcs.FUN_0201F9B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && (!Recomp.TryResumeAt(0x020213EAU))) return;
            case12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020213E0U, 3, true);
            // The success path returns 1; moving 1 leaves N and Z both false.
            var _op1_18316 = 0x00000001U;
            ctx.N = (int)_op1_18316 < 0;
            ctx.Z = _op1_18316 == 0;
            ctx.R0 = _op1_18316;
            // Same pop and redirect handling as the early exits, but R0 is left at 1.
            ctx.R13 = ctx.R13 + 16U;
            var _r13_15033 = ctx.R13;
            var _addr_15033 = _r13_15033;
            ctx.R3 = Memory.Read32(_addr_15033);
            ctx.R4 = Memory.Read32(_addr_15033 + 4);
            ctx.R5 = Memory.Read32(_addr_15033 + 8);
            ctx.R6 = Memory.Read32(_addr_15033 + 12);
            ctx.R7 = Memory.Read32(_addr_15033 + 16);
            var _ret_15033 = Memory.Read32(_addr_15033 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_15033, 6, false);
            ctx.R13 = _r13_15033 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_15033, (_ret_15033 & 1) != 0);
            if (((_ret_15033) & ~1u) != __unwindReturnThumb)
            {
                switch ((_ret_15033) & ~1u)
                {
                    case 0x02021378U: goto case1;
                    case 0x020213A2U: goto case5;
                    case 0x020213C2U: goto case8;
                }

                if (unchecked((_ret_15033 & ~1u) - 0x0202135EU < 0x92U)) throw Recomp.JumpError("FUN_0202135C", 0x020213EEU, _ret_15033);
                var __branchTarget_heap80 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret_15033);
                Recomp.TailJump(ctx, __branchTarget_heap80, __unwindReturnThumb);
            }

            // As in the other epilogues, bit 0 of the popped address selects Thumb or ARM state in
            // CPSR bit 5 before returning.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (_ret_15033 & 1) << 5, 0xFF);
        }
    }
}
