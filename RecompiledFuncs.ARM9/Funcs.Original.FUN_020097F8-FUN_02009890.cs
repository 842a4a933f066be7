/*
 * Three ARM9 Thumb routines run here as C# over a RecompContext. Each one charges fetch and memory
 * cycles to the shared Cycles counter and lets HandleEvents run once Cycles reaches NextEvent.
 * Each saves registers to a guest stack frame and restores them before returning to the address
 * saved in R14. Every call site has a resume label, so an unwinding run or a pending resume
 * re-enters the method just after that call instead of replaying the prologue. FUN_020097F8
 * reduces three words of a record through four calls to FUN_020185E8, FUN_02009858 dispatches
 * through a function pointer held in its argument, and FUN_02009890 turns a halfword test into 1
 * or 0.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Reads three words from the record at R0 and combines them through four calls to
        /// FUN_020185E8. It returns in R0 the R1 result of the last call, which is passed 7, with N
        /// and Z set from it.
        /// </summary>
        public static void FUN_020097F8(RecompContext ctx)
        {
            NoteEntry(33593336u);
            // Keeps the caller's return address without its Thumb bit, so the epilogue can tell a
            // plain return from a jump elsewhere by comparing the popped address against it.
            uint @return = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                // Each key is a call-site address. A match skips the prologue and continues just
                // after that call, so it relies on the registers and stack frame left by the
                // interrupted run.
                if (TakePendingResume(33593360u)) goto resume0;
                if (TakePendingResume(33593368u)) goto resume1;
                if (TakePendingResume(33593378u)) goto resume2;
                if (TakePendingResume(33593392u)) goto resume3;
                if (TakePendingResume(33593428u)) goto resume4;
            }

            Cycles += FetchCycles(33593312u, 4, true) + FetchCycles(33593344u, 6, true);
            NoteBlock(ctx, 33593336u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33593336u);
            // Pushes R3–R7 and LR as six words below the stack pointer, lowest register at the
            // lowest address, in the same order the epilogue pops them. SequentialSaving refunds
            // cycles for the sequential stores.
            uint _frame = ctx.R13 - 24u;
            Write32(_frame, ctx.R3);
            Write32(_frame + 4u, ctx.R4);
            Write32(_frame + 8u, ctx.R5);
            Write32(_frame + 12u, ctx.R6);
            Write32(_frame + 16u, ctx.R7);
            Write32(_frame + 20u, ctx.R14);
            Cycles -= SequentialSaving(_frame, 6, true);
            ctx.R13 = _frame;
            ctx.R1 = 125u;
            ctx.R2 = Word(ctx.R0);
            // R1 = 125 << 4 = 2000, so R5 becomes the record's first word plus 2000.
            ctx.R1 = ctx.R1 << (int)(uint)((byte)(4 & 31));
            ctx.R5 = ctx.R2 + ctx.R1;
            ctx.R1 = Word(ctx.R0 + 4u);
            ctx.R7 = Word(ctx.R0 + 8u);
            ctx.R4 = ctx.R1 - 2u;
            { uint _lhs = ctx.R4; uint _t_ = _lhs - 1u; ctx.N = (int)_t_ < 0; ctx.V = (int)((_lhs ^ 1u) & (_lhs ^ _t_)) < 0; }
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(33593360u, true);
            }
            else
            {
                Cycles += FetchCycles(33593344u, 2, true);
                ctx.R4 = ctx.R4 + 12u;
                ctx.R5 = ctx.R5 - 1u;
            }
            resume0:;
            // The first call gets R5 and 100, and its R0 result is kept in R6.
            Cycles += FetchCycles(33593344u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 100u;
            ctx.N = false;
            ctx.Z = false;
            Cycles += JumpCycles(33654248u, false);
            // R14 is the call-site address plus 1, so the callee returns in Thumb state.
            // PushActiveCall records the even address, which is also this call's resume key.
            ctx.R14 = 33593369u;
            PushActiveCall(33593368u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            // If the machine is unwinding and this call site does not take the resume, the method
            // returns at once without its epilogue, leaving its frame on the guest stack.
            if (IsUnwinding && !TryResumeAt(33593368u))
            {
                return;
            }
            resume1:;
            Cycles += FetchCycles(33593344u, 4, true) + FetchCycles(33593376u, 1, true);
            // The second call gets the same R5 and 100, but this time its R1 result is kept, moved
            // into R5.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 100u;
            ctx.N = false;
            ctx.Z = false;
            Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 33593379u;
            PushActiveCall(33593378u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593378u))
            {
                return;
            }
            resume2:;
            Cycles += FetchCycles(33593376u, 7, true);
            ctx.R0 = 26u;
            // R0 = R4 * 26 - 2, with C and V taken from the subtraction, and it is passed with 10.
            // For R4 = 11, R0 = 286 - 2 = 284.
            ctx.R0 = ctx.R4 * ctx.R0;
            ctx.R5 = ctx.R1;
            { uint _lhs = ctx.R0; uint _t_ = _lhs - 2u; ctx.C = _lhs >= 2u; ctx.V = (int)((_lhs ^ 2u) & (_lhs ^ _t_)) < 0; ctx.R0 = _t_; }
            ctx.R1 = 10u;
            ctx.N = false;
            ctx.Z = false;
            Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 33593393u;
            PushActiveCall(33593392u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593392u))
            {
                return;
            }
            resume3:;
            Cycles += FetchCycles(33593376u, 8, true) + FetchCycles(33593408u, 10, true);
            // The arithmetic shift by 1 followed by a logical shift by 30 yields 3 for negative R6
            // and 0 otherwise. Adding it before the arithmetic shift by 2 makes R2 = R6 / 4
            // rounded toward zero. For R6 = -5 the bias is 3 and R2 = -2 >> 2 = -1; for R6 = 10
            // the bias is 0 and R2 = 2.
            ctx.R1 = (uint)((int)(ctx.R6) >> 1);
            ctx.R1 = ctx.R1 >> 30;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R2 = (uint)((int)(ctx.R1) >> 2);
            // The same bias trick puts R5 / 4, rounded toward zero, in R1.
            ctx.R1 = (uint)((int)(ctx.R5) >> 1);
            ctx.R1 = ctx.R1 >> 30;
            ctx.R1 = ctx.R5 + ctx.R1;
            // Accumulates word[R0+8] kept in R7, the third call's R0, R5, R5/4 and R6/4. It then
            // adds 5*R6, built as (R6 << 2) + R6, and that final add sets C and V.
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R1 = (uint)((int)(ctx.R1) >> 2);
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R2 + ctx.R0;
            ctx.R0 = ctx.R6 << (int)(uint)((byte)(2 & 31));
            ctx.R0 = ctx.R6 + ctx.R0;
            { uint _lhs = ctx.R1; uint _rhs = ctx.R0; uint _t_ = _lhs + _rhs; ctx.C = _t_ < _lhs; ctx.V = (int)((_lhs ^ _t_) & (_rhs ^ _t_)) < 0; ctx.R0 = _t_; }
            // The total goes to the last call together with 7.
            ctx.R1 = 7u;
            ctx.N = false;
            ctx.Z = false;
            Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 33593429u;
            PushActiveCall(33593428u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593428u))
            {
                return;
            }
            resume4:;
            Cycles += 1L + FetchCycles(33593408u, 2, true);
            // The last call's R1 becomes the return value in R0, with N and Z taken from it and C
            // and V cleared.
            ctx.R0 = ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            // Pops R3–R7 and the saved LR from the six slots the prologue wrote, then releases the
            // 24 bytes.
            uint _sp = ctx.R13;
            ctx.R3 = Read32(_sp);
            ctx.R4 = Read32(_sp + 4u);
            ctx.R5 = Read32(_sp + 8u);
            ctx.R6 = Read32(_sp + 12u);
            ctx.R7 = Read32(_sp + 16u);
            uint _branchAddr49 = Read32(_sp + 20u);
            Cycles -= SequentialSaving(_sp, 6, false);
            ctx.R13 = _sp + 24u;
            Cycles += JumpCycles(_branchAddr49, (_branchAddr49 & 1) != 0);
            // A popped address other than the entry's return address is a non-local transfer. The
            // resume0 address re-enters this method, and any other address inside the routine's
            // range raises JumpError. An address outside runs through IndirectJump, then TailJump
            // receives the R14 saved before that jump together with the entry return address.
            if ((_branchAddr49 & 0xFFFFFFFE) != @return)
            {
                if ((_branchAddr49 & 0xFFFFFFFE) == 33593360)
                    goto resume0;
                if ((_branchAddr49 & 0xFFFFFFFE) >= 33593338 && (_branchAddr49 & 0xFFFFFFFE) <= 33593431)
                    throw JumpError("FUN_020097F8", 33593430u, _branchAddr49);
                var _s48 = ctx.R14;
                IndirectJump(ctx, _branchAddr49);
                TailJump(ctx, _s48, @return);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_branchAddr49 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Keeps the object from R0 in R4, calls the function pointer at word[R4+52] with
        /// word[R4+56] as its argument, and branches on whether that call returns zero.
        /// </summary>
        public static void FUN_02009858(RecompContext ctx)
        {
            NoteEntry(33593432u);
            uint @return = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                if (TakePendingResume(33593444u)) goto resume0;
                if (TakePendingResume(33593456u)) goto resume1;
                if (TakePendingResume(33593460u)) goto resume2;
                if (TakePendingResume(33593478u)) goto resume3;
            }

            Cycles += FetchCycles(33593408u, 4, true) + FetchCycles(33593440u, 2, true);
            NoteBlock(ctx, 33593432u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33593432u);
            uint _frame = ctx.R13 - 12u;
            Write32(_frame, ctx.R3);
            Write32(_frame + 4u, ctx.R4);
            Write32(_frame + 8u, ctx.R14);
            Cycles -= SequentialSaving(_frame, 3, true);
            ctx.R13 = _frame;
            // Four more bytes below the pushed registers form a scratch slot. The zero path fills
            // it before its call, and both paths release it before popping.
            ctx.R13 = ctx.R13 - 4u;
            ctx.R4 = ctx.R0;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = Word((ctx.R4 + 56u));
            ctx.R1 = Word((ctx.R4 + 52u));
            // The call target comes from guest memory and is resolved through LookupFunc. Its call
            // site is still the resume key that is checked at entry.
            var _branchTarget50 = ctx.R1;
            ctx.R14 = 33593445u;
            Cycles += JumpCycles(_branchTarget50, (_branchTarget50 & 1) != 0);
            ctx.R14 = 33593445u;
            LookupFunc(_branchTarget50).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(33593444u))
            {
                return;
            }
            resume0:;
            Cycles += FetchCycles(33593440u, 2, true);
            // Only Z is recomputed from the result. Zero jumps to the resume2 block; nonzero calls
            // FUN_02004D20 with the object and 1.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33593460u, true);
                goto resume2;
            }
            Cycles += FetchCycles(33593440u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 1u;
            ctx.N = false;
            ctx.Z = false;
            Cycles += JumpCycles(33574176u, true);
            ctx.R14 = 33593457u;
            PushActiveCall(33593456u);
            Funcs.FUN_02004D20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593456u))
            {
                return;
            }
            resume1:;
            // Releases the scratch slot, then pops R3, R4 and the return address. R0 is whatever
            // FUN_02004D20 left there.
            Cycles += 1L + FetchCycles(33593440u, 2, true);
            ctx.R13 = ctx.R13 + 4u;
            uint _sp51 = ctx.R13;
            ctx.R3 = Read32(_sp51);
            ctx.R4 = Read32(_sp51 + 4u);
            var _out52 = Read32(_sp51 + 8u);
            Cycles -= SequentialSaving(_sp51, 3, false);
            ctx.R13 = _sp51 + 12u;
            Cycles += JumpCycles(_out52, (_out52 & 1) != 0);
            if ((_out52 & 0xFFFFFFFE) != @return)
            {
                // Re-entry is accepted at the address after the pointer call and at the zero-path
                // block; any other address in the routine raises JumpError.
                if ((_out52 & 0xFFFFFFFE) == 33593444)
                    goto resume0;
                if ((_out52 & 0xFFFFFFFE) == 33593460)
                    goto resume2;
                if ((_out52 & 0xFFFFFFFE) >= 33593434 && (_out52 & 0xFFFFFFFE) <= 33593487)
                    throw JumpError("FUN_02009858", 33593458u, _out52);
                var _s53 = ctx.R14;
                IndirectJump(ctx, _out52);
                TailJump(ctx, _s53, @return);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_out52 & 1) << 5, 0xff);
            return;
            resume2:;
            Cycles += FetchCycles(33593440u, 6, true) + FetchCycles(33593472u, 3, true);
            // Leaves the original object pointer in the scratch slot at the stack pointer during
            // the call, while R0 becomes the object plus 12.
            Write32((ctx.R13), (ctx.R4));
            ctx.R4 = ctx.R4 + 12u;
            ctx.R2 = 192u;
            // R3 comes from a literal word, so ReadWordCycles charges that read. Its value is this
            // method's own entry address plus 1, a Thumb-mode pointer to FUN_02009858.
            Cycles += ReadWordCycles(33593484u);
            ctx.R3 = 33593433u;
            ctx.R0 = ctx.R4;
            ctx.R1 = 192u;
            { uint _lhs = ctx.R2; uint _t_ = _lhs + 71u; ctx.N = (int)_t_ < 0; ctx.Z = _t_ == 0; ctx.C = _t_ < _lhs; ctx.V = (int)((_lhs ^ _t_) & (71u ^ _t_)) < 0; ctx.R2 = _t_; }
            Cycles += JumpCycles(33572776u, true);
            ctx.R14 = 33593479u;
            PushActiveCall(33593478u);
            Funcs.FUN_020047A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593478u))
            {
                return;
            }
            resume3:;
            // R0 from FUN_020047A8 is returned unchanged after the same pop sequence.
            Cycles += 1L + FetchCycles(33593472u, 2, true);
            ctx.R13 = ctx.R13 + 4u;
            uint _sp54 = ctx.R13;
            ctx.R3 = Read32(_sp54);
            ctx.R4 = Read32(_sp54 + 4u);
            var _out55 = Read32(_sp54 + 8u);
            Cycles -= SequentialSaving(_sp54, 3, false);
            ctx.R13 = _sp54 + 12u;
            Cycles += JumpCycles(_out55, (_out55 & 1) != 0);
            if ((_out55 & 0xFFFFFFFE) != @return)
            {
                if ((_out55 & 0xFFFFFFFE) == 33593444)
                    goto resume0;
                if ((_out55 & 0xFFFFFFFE) == 33593460)
                    goto resume2;
                if ((_out55 & 0xFFFFFFFE) >= 33593434 && (_out55 & 0xFFFFFFFE) <= 33593487)
                    throw JumpError("FUN_02009858", 33593480u, _out55);
                var _s56 = ctx.R14;
                IndirectJump(ctx, _out55);
                TailJump(ctx, _s56, @return);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_out55 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Calls FUN_02002ECC with the halfword read at address R0 and returns the logical negation
        /// of its result. It returns 1 with Z clear when the callee returned 0, and 0 with Z set
        /// otherwise.
        /// </summary>
        public static void FUN_02009890(RecompContext ctx)
        {
            NoteEntry(33593488u);
            uint @return = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                if (TakePendingResume(33593496u)) goto resume0;
                if (TakePendingResume(33593504u)) goto resume1;
            }

            Cycles += FetchCycles(33593472u, 4, true);
            NoteBlock(ctx, 33593488u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 33593488u);
            // Pushes only R3 and LR, an 8-byte frame.
            uint _frame = ctx.R13 - 8u;
            Write32(_frame, ctx.R3);
            Write32(_frame + 4u, ctx.R14);
            Cycles -= SequentialSaving(_frame, 2, true);
            ctx.R13 = _frame;
            ctx.R0 = Halfword((ctx.R0));
            Cycles += JumpCycles(33566412u, true);
            ctx.R14 = 33593497u;
            PushActiveCall(33593496u);
            Funcs.FUN_02002ECC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593496u))
            {
                return;
            }
            resume0:;
            Cycles += FetchCycles(33593472u, 2, true);
            ctx.Z = ctx.R0 == 0;
            // C is forced true and V false, as a compare of R0 with 0 leaves them. A nonzero
            // result branches to resume1.
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33593504u, true);
                goto resume1;
            }
            // The zero path returns 1 through its own copy of the pop-and-return sequence.
            Cycles += 1L + FetchCycles(33593472u, 2, true);
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = false;
            uint _sp58 = ctx.R13;
            ctx.R3 = Read32(_sp58);
            var _out59 = Read32(_sp58 + 4u);
            Cycles -= SequentialSaving(_sp58, 2, false);
            ctx.R13 = _sp58 + 8u;
            Cycles += JumpCycles(_out59, (_out59 & 1) != 0);
            if ((_out59 & 0xFFFFFFFE) != @return)
            {
                if ((_out59 & 0xFFFFFFFE) == 33593504)
                    goto resume1;
                // Only resume1 is a valid in-routine re-entry address; any other address within
                // the routine's range raises JumpError.
                if ((_out59 & 0xFFFFFFFE) >= 33593490 && (_out59 & 0xFFFFFFFE) <= 33593507)
                    throw JumpError("FUN_02009890", 33593502u, _out59);
                var _s60 = ctx.R14;
                IndirectJump(ctx, _out59);
                TailJump(ctx, _s60, @return);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_out59 & 1) << 5, 0xff);
            return;
            resume1:;
            // The nonzero path returns 0 with Z set, through a second copy of the same epilogue.
            Cycles += 1L + FetchCycles(33593504u, 2, true);
            ctx.R0 = 0u;
            ctx.N = false;
            ctx.Z = true;
            uint _sp61 = ctx.R13;
            ctx.R3 = Read32(_sp61);
            var _out62 = Read32(_sp61 + 4u);
            Cycles -= SequentialSaving(_sp61, 2, false);
            ctx.R13 = _sp61 + 8u;
            Cycles += JumpCycles(_out62, (_out62 & 1) != 0);
            if ((_out62 & 0xFFFFFFFE) != @return)
            {
                if ((_out62 & 0xFFFFFFFE) == 33593504)
                    goto resume1;
                if ((_out62 & 0xFFFFFFFE) >= 33593490 && (_out62 & 0xFFFFFFFE) <= 33593507)
                    throw JumpError("FUN_02009890", 33593506u, _out62);
                var _s63 = ctx.R14;
                IndirectJump(ctx, _out62);
                TailJump(ctx, _s63, @return);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_out62 & 1) << 5, 0xff);
        }
    }
}
