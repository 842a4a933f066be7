/*
 * Runs three guest Thumb routines against a shared RecompContext, emulated memory and cycle
 * counter. Each one pushes registers on the emulated stack, adds fetch and jump cycles as it goes,
 * makes its calls through a fixed push/call/pop sequence, then pops the saved return address and
 * returns through it. FUN_020BAC38 reads a signed halfword from the object in R1 and, for values 9
 * to 16 only, reads a table entry through the word at offset 16 of R0 and passes it to two calls.
 * FUN_020BAC88 stores two call results into the object in R0 and makes four more calls.
 * FUN_020BACD0 writes a constant into its object, makes four calls and returns that object in R0.
 * After every call an unwind may leave the routine, and a pending resume on a later entry jumps
 * straight back in after the matching call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using M = Memory;
using S = Scheduler;
using T = CPUTiming;
using L = Loads;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold a structure whose word at offset 16 is a table base, and R1 an object
        /// whose signed halfword at offset 4 selects the entry; R4 and LR are saved for the whole
        /// body.
        /// </summary>
        public static void FUN_020BAC38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BAC38U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a plain return from any other jump.
            uint _ret = ctx.R14 & ~1U;
            // With a resume pending, each call-site address is tried in turn, and the first one
            // taken jumps to the code after that call, skipping the prologue and the cycle charges
            // below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BAC5AU)) goto R_020BAC5A;
                if (Recomp.TakePendingResume(0x020BAC62U)) goto R_020BAC62;
                if (Recomp.TakePendingResume(0x020BAC64U)) goto R_020BAC64;
                if (Recomp.TakePendingResume(0x020BAC7EU)) goto R_020BAC7E;
                if (Recomp.TakePendingResume(0x020BAC86U)) goto R_020BAC86;
            }
            // Cycles for the fetched instructions are added first; this entry point is the only
            // place this routine checks whether a scheduled event is due.
            S.Cycles += T.FetchCycles(0x020BAC20U, 4, true)+ T.FetchCycles(0x020BAC40U, 3, true);
            Recomp.NoteBlock(ctx, 0x020BAC38U);
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020BAC38U);
            // Pushes R4 at the lower address and LR above it as one 8-byte block; the
            // SequentialSaving amount is taken off the two-word store charge, and SP is lowered
            // only after both writes.
            uint __sp_save = ctx.R13;
            uint __addr = (__sp_save  - 8U);
            M.Write32(__addr, (uint)(ctx.R4));
            M.Write32(__addr + 4, (uint)(ctx.R14));
            S.Cycles -= T.SequentialSaving(__addr, 2, true);
            ctx.R13 = __sp_save  - 8U;
            // R0 moves to R2 and R1 to R4, where the object survives the later calls; R0 is then
            // reused for the offset 4 of the halfword load.
            ctx.R2 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = 4U;
            // The load is sign-extended, so a stored 0xFFFF reads as -1 and counts as below 9.
            ctx.R1 = L.SignedHalfword(ctx.R4 + ctx.R0);
            {
                // Only N and V are kept: N != V means signed less-than, so any value under 9,
                // negatives included, goes to the second range test.
                uint _op1 = ctx.R1;
                uint _op2 = 9U;
                uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0;
            }
            if (ctx.N != ctx.V) { S.Cycles += T.JumpCycles(0x020BAC64U, true); goto R_020BAC64; }
            S.Cycles += T.FetchCycles(0x020BAC40U, 2, true);
            {
                // N == V with Z clear means signed greater-than 12, which also goes to the second
                // range test; only 9 through 12 fall through.
                uint _op1 = ctx.R1;
                uint _op2 = 12U;
                uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) { S.Cycles += T.JumpCycles(0x020BAC64U, true); goto R_020BAC64; }
            S.Cycles += T.FetchCycles(0x020BAC40U, 8, true);
            // The index is value minus 9, doubled for halfword entries, at offset 56 from the base
            // word read at R2+16. For value 11: (11-9)*2 = 4, so the halfword at base+60 is read.
            ctx.R1 = ctx.R1 - 9U;
            ctx.R2 = L.Word(ctx.R2 + 16U);
            ctx.R1 = ctx.R1 << 1;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = L.Halfword(ctx.R1 + 56U);
            {
                // Adding zero copies R4 into R0 as the first argument; N and Z follow the value,
                // while C and V always come out clear.
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            // LR gets the return address with bit 0 set for Thumb, and the call site is pushed for
            // resume tracking. After the call, an active unwind leaves this routine unless
            // TryResumeAt accepts this site.
            S.Cycles += T.JumpCycles(0x020D04F4U, true);
            ctx.R14 = 0x020BAC5BU;
            Recomp.PushActiveCall(0x020BAC5AU);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC5AU)) return;
            R_020BAC5A:
            S.Cycles += T.FetchCycles(0x020BAC40U, 3, true)+ T.FetchCycles(0x020BAC60U, 1, true);
            {
                // R0 is set back to the object. N and Z are left to the move of 1 into R1 just
                // below, so FUN_020D051C gets (object, 1).
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }
            {
                uint _v = 1U;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            S.Cycles += T.JumpCycles(0x020D051CU, true);
            ctx.R14 = 0x020BAC63U;
            Recomp.PushActiveCall(0x020BAC62U);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC62U)) return;
            R_020BAC62:
            S.Cycles += 1L+ T.FetchCycles(0x020BAC60U, 1, true);
            // Pops R4 and the return address from the 8-byte frame and raises SP past it, undoing
            // the entry push.
            uint __sp = ctx.R13;
            __addr = __sp;
            ctx.R4 = M.Read32(__addr);
            uint __dst = M.Read32(__addr + 4);
            S.Cycles -= T.SequentialSaving(__addr, 2, false);
            ctx.R13 = __sp + 8U;
            S.Cycles += T.JumpCycles(__dst, (__dst & 1) != 0);
            // A popped address other than the caller's is dispatched. The two in-routine labels
            // are jumped to, any other address inside this routine's range throws a JumpError, and
            // an outside address goes through IndirectJump and then TailJump with the current LR
            // and _ret.
            if ((__dst & ~1U) != _ret)
            {
                switch (__dst & ~1U)
                {
                    case 0x020BAC64: goto R_020BAC64;
                    case 0x020BAC86: goto R_020BAC86;
                    default:
                        if ((__dst & ~1U) >= 0x020BAC3AU && (__dst & ~1U) <= 0x020BAC86U) throw Recomp.JumpError("FUN_020BAC38", 0x020BAC62U, __dst);
                        uint _tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __dst);
                        Recomp.TailJump(ctx, _tmp_lr, _ret);
                        break;
                }
            }
            // Only bit 5 of the CPSR (the Thumb state bit) changes, taking bit 0 of the return
            // address. The rest of the low byte is written back as read.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((__dst & 1) << 5), 0xFF);
            return;
            // Second range test, reached when the value is below 9 or above 12. On those branch
            // paths, R1 still holds the sign-extended value and R2 the R0 passed in.
            R_020BAC64:
            S.Cycles += T.FetchCycles(0x020BAC60U, 2, true);
            {
                // Signed less-than 13 goes straight to the epilogue, so values under 9 end there
                // with no call.
                uint _op1 = ctx.R1;
                uint _op2 = 13U;
                uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _op1 >= _op2;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0;
            }
            if (ctx.N != ctx.V) { S.Cycles += T.JumpCycles(0x020BAC86U, true); goto R_020BAC86; }
            S.Cycles += T.FetchCycles(0x020BAC60U, 2, true);
            {
                // Signed greater-than 16 also goes to the epilogue, so a value of 20 makes no call
                // at all.
                uint _op1 = ctx.R1;
                uint _op2 = 16U;
                uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _op1 >= _op2;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V) { S.Cycles += T.JumpCycles(0x020BAC86U, true); goto R_020BAC86; }
            S.Cycles += T.FetchCycles(0x020BAC60U, 9, true);
            // Same scheme with index value minus 13 and base offset 64. For value 16: (16-13)*2 =
            // 6, giving base+70. Values 9 through 16 together read consecutive halfwords from
            // base+56 to base+70.
            ctx.R1 = ctx.R1 - 13U;
            ctx.R2 = L.Word(ctx.R2 + 16U);
            ctx.R1 = ctx.R1 << 1;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = ctx.R1 + 64U;
            ctx.R1 = L.Halfword(ctx.R1);
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            // Same call pair as in the first range: the looked-up halfword goes to FUN_020D04F4,
            // then 1 goes to FUN_020D051C.
            S.Cycles += T.JumpCycles(0x020D04F4U, true);
            ctx.R14 = 0x020BAC7FU;
            Recomp.PushActiveCall(0x020BAC7EU);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC7EU)) return;
            R_020BAC7E:
            S.Cycles += T.FetchCycles(0x020BAC60U, 1, true)+ T.FetchCycles(0x020BAC80U, 3, true);
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }
            {
                uint _v = 1U;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            S.Cycles += T.JumpCycles(0x020D051CU, true);
            ctx.R14 = 0x020BAC87U;
            Recomp.PushActiveCall(0x020BAC86U);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC86U)) return;
            R_020BAC86:
            uint _dst;
            // The body runs once: it either breaks out to the CPSR write or leaves by goto. When
            // the popped address equals this label's own, the goto re-enters the loop and pops
            // another frame.
            while (true)
            {
                S.Cycles += 1L+ T.FetchCycles(0x020BAC80U, 1, true);
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R4 = M.Read32(_addr);
                _dst = M.Read32(_addr + 4);
                S.Cycles -= T.SequentialSaving(_addr, 2, false);
                ctx.R13 = _sp + 8U;
                S.Cycles += T.JumpCycles(_dst, (_dst & 1) != 0);
                if ((_dst & ~1U) == _ret) break;
                switch (_dst & ~1U)
                {
                    case 0x020BAC64: goto R_020BAC64;
                    case 0x020BAC86: goto R_020BAC86;
                    default:
                        if ((_dst & ~1U) >= 0x020BAC3AU && (_dst & ~1U) <= 0x020BAC86U) throw Recomp.JumpError("FUN_020BAC38", 0x020BAC86U, _dst);
                        uint _tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _dst);
                        Recomp.TailJump(ctx, _tmp_lr, _ret);
                        break;
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((_dst & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Works on the object passed in R0, which R4 keeps throughout. Two call results are stored
        /// into it, it is passed to three routines, and a final call takes seven arguments.
        /// </summary>
        public static void FUN_020BAC88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BAC88U);
            uint _ret = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BAC94U)) goto R_020BAC94;
                if (Recomp.TakePendingResume(0x020BAC9AU)) goto R_020BAC9A;
                if (Recomp.TakePendingResume(0x020BACA2U)) goto R_020BACA2;
                if (Recomp.TakePendingResume(0x020BACACU)) goto R_020BACAC;
                if (Recomp.TakePendingResume(0x020BACC2U)) goto R_020BACC2;
            }
            S.Cycles += T.FetchCycles(0x020BAC80U, 6, true);
            Recomp.NoteBlock(ctx, 0x020BAC88U);
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020BAC88U);
            // Pushes R3, R4 and LR as a 12-byte block; R3 is restored from it on exit.
            uint __sp_save = ctx.R13;
            uint __addr = (__sp_save  - 12U);
            M.Write32(__addr, (uint)(ctx.R3));
            M.Write32(__addr + 4, (uint)(ctx.R4));
            M.Write32(__addr + 8, (uint)(ctx.R14));
            S.Cycles -= T.SequentialSaving(__addr, 3, true);
            ctx.R13 = __sp_save  - 12U;
            // Reserves 12 more bytes below the saved registers for the three stack arguments of
            // the final call.
            ctx.R13 = ctx.R13 - 12U;
            {
                uint _op1 = ctx.R0;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R4 = _r32;
            }



            // Adds the cost of a word read at 0x020BACC8 and puts a fixed constant in R0, the only
            // argument given to FUN_020261A8. FUN_020BACD0 passes the same constant to
            // FUN_020261C4.
            S.Cycles += T.ReadWordCycles(0x020BACC8U);
            ctx.R0 = 35216216U;
            S.Cycles += T.JumpCycles(0x020261A8U, true);
            ctx.R14 = 0x020BAC95U;
            Recomp.PushActiveCall(0x020BAC94U);
            Funcs.FUN_020261A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC94U)) return;
            R_020BAC94:
            S.Cycles += T.FetchCycles(0x020BAC80U, 3, true);
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            S.Cycles += T.JumpCycles(0x020D09B4U, true);
            ctx.R14 = 0x020BAC9BU;
            Recomp.PushActiveCall(0x020BAC9AU);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BAC9AU)) return;
            R_020BAC9A:
            S.Cycles += T.FetchCycles(0x020BAC80U, 3, true)+ T.FetchCycles(0x020BACA0U, 1, true);
            // The R0 result of FUN_020D09B4 goes to object offset 12; the result of FUN_020D09BC
            // goes to offset 16 below.
            M.Write32(ctx.R4 + 12U, ctx.R0);
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            S.Cycles += T.JumpCycles(0x020D09BCU, true);
            ctx.R14 = 0x020BACA3U;
            Recomp.PushActiveCall(0x020BACA2U);
            Funcs.FUN_020D09BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACA2U)) return;
            R_020BACA2:
            S.Cycles += T.FetchCycles(0x020BACA0U, 5, true);
            M.Write32(ctx.R4 + 16U, ctx.R0);
            // FUN_020D0730 gets a second fixed constant in R1 along with the object in R0.
            S.Cycles += T.ReadWordCycles(0x020BACCCU);
            ctx.R1 = 34549196U;
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            S.Cycles += T.JumpCycles(0x020D0730U, true);
            ctx.R14 = 0x020BACADU;
            Recomp.PushActiveCall(0x020BACACU);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACACU)) return;
            R_020BACAC:
            S.Cycles += T.FetchCycles(0x020BACA0U, 10, true)+ T.FetchCycles(0x020BACC0U, 1, true);
            {
                // Fills the reserved slots at SP, SP+4 and SP+8 with 32, 20 and 1, the arguments
                // after the four register ones (1, 1, 0, 4).
                uint _v = 32U;
                M.Write32(ctx.R13, (uint)(_v));
                ctx.R0 = _v;
            }
            {
                uint _v = 20U;
                M.Write32(ctx.R13 + 4, (uint)(_v));
                ctx.R0 = _v;
            }
            ctx.R0 = 1U;
            ctx.R1 = 1U;
            ctx.R2 = 0U;
            {
                uint _v = 4U;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R3 = _v;
            }
            {
                // The third slot is written from R0 after R0 becomes 1; storing it before that
                // would put 20 there instead.
                uint _v = ctx.R0;
                M.Write32(ctx.R13 + 8, (uint)(_v));
                ctx.R0 = _v;
            }
            S.Cycles += T.JumpCycles(0x020B63ACU, true);
            ctx.R14 = 0x020BACC3U;
            Recomp.PushActiveCall(0x020BACC2U);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACC2U)) return;
            R_020BACC2:
            S.Cycles += 1L+ T.FetchCycles(0x020BACC0U, 2, true);
            // Releases the argument area first, so SP points at the saved R3, R4 and LR for the
            // pop.
            ctx.R13 = ctx.R13 + 12U;
            uint __sp = ctx.R13;
            __addr = __sp;
            ctx.R3 = M.Read32(__addr);
            ctx.R4 = M.Read32(__addr + 4);
            uint __dst = M.Read32(__addr + 8);
            S.Cycles -= T.SequentialSaving(__addr, 3, false);
            ctx.R13 = __sp + 12U;
            S.Cycles += T.JumpCycles(__dst, (__dst & 1) != 0);
            // There are no in-routine labels to dispatch to here, so any mismatched address inside
            // this routine's range throws.
            if ((__dst & ~1U) != _ret)
            {
                switch (__dst & ~1U)
                {
                    default:
                        if ((__dst & ~1U) >= 0x020BAC8AU && (__dst & ~1U) <= 0x020BACCEU) throw Recomp.JumpError("FUN_020BAC88", 0x020BACC4U, __dst);
                        uint _tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __dst);
                        Recomp.TailJump(ctx, _tmp_lr, _ret);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((__dst & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Takes an object pointer in R0, writes a fixed word at offset 0, passes it through
        /// several calls and returns the same pointer in R0.
        /// </summary>
        public static void FUN_020BACD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BACD0U);
            uint _ret = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BACDEU)) goto R_020BACDE;
                if (Recomp.TakePendingResume(0x020BACE2U)) goto R_020BACE2;
                if (Recomp.TakePendingResume(0x020BACE8U)) goto R_020BACE8;
                if (Recomp.TakePendingResume(0x020BACEEU)) goto R_020BACEE;
            }
            S.Cycles += T.FetchCycles(0x020BACC0U, 7, true);
            Recomp.NoteBlock(ctx, 0x020BACD0U);
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020BACD0U);
            uint __sp_save = ctx.R13;
            uint __addr = (__sp_save  - 8U);
            M.Write32(__addr, (uint)(ctx.R4));
            M.Write32(__addr + 4, (uint)(ctx.R14));
            S.Cycles -= T.SequentialSaving(__addr, 2, true);
            ctx.R13 = __sp_save  - 8U;
            S.Cycles += T.ReadWordCycles(0x020BACF4U);
            ctx.R1 = 34651592U;
            {
                // R4 = R0 keeps the object across the calls. Adding zero clears C and V, and the
                // move of 0 into R1 sets N and Z afterwards.
                uint _op1 = ctx.R0;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R4 = _r32;
            }
            // The constant becomes the object's first word before any call runs.
            M.Write32(ctx.R4, (uint)ctx.R1);
            {
                uint _v = 0U;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // FUN_020D08F4 gets the object in R0, which is still unchanged, and 0 in R1.
            S.Cycles += T.JumpCycles(0x020D08F4U, true);
            ctx.R14 = 0x020BACDFU;
            Recomp.PushActiveCall(0x020BACDEU);
            Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACDEU)) return;
            R_020BACDE:
            S.Cycles += T.FetchCycles(0x020BACC0U, 1, true)+ T.FetchCycles(0x020BACE0U, 1, true);
            // No argument is set for FUN_020CFC74; it runs with the registers FUN_020D08F4 left.
            S.Cycles += T.JumpCycles(0x020CFC74U, true);
            ctx.R14 = 0x020BACE3U;
            Recomp.PushActiveCall(0x020BACE2U);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACE2U)) return;
            R_020BACE2:
            S.Cycles += T.FetchCycles(0x020BACE0U, 3, true);
            S.Cycles += T.ReadWordCycles(0x020BACF8U);
            // The same constant FUN_020BAC88 gives FUN_020261A8 goes here to FUN_020261C4.
            ctx.R0 = 35216216U;
            S.Cycles += T.JumpCycles(0x020261C4U, true);
            ctx.R14 = 0x020BACE9U;
            Recomp.PushActiveCall(0x020BACE8U);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACE8U)) return;
            R_020BACE8:
            S.Cycles += T.FetchCycles(0x020BACE0U, 3, true);
            {
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }



            S.Cycles += T.JumpCycles(0x020CF3B4U, true);
            ctx.R14 = 0x020BACEFU;
            Recomp.PushActiveCall(0x020BACEEU);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BACEEU)) return;
            R_020BACEE:
            S.Cycles += 1L+ T.FetchCycles(0x020BACE0U, 2, true);
            {
                // R0 is reloaded from R4, so the caller gets back the pointer it passed whatever
                // FUN_020CF3B4 returned.
                uint _op1 = ctx.R4;
                uint _op2 = 0U;
                ulong _r64 = (ulong)_op1 + _op2;
                uint _r32 = (uint)_r64;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _r64 > 0xFFFFFFFFUL;
                ctx.V = (int)((_op1 ^ _r32) & (_op2 ^ _r32)) < 0;
                ctx.R0 = _r32;
            }
            uint __sp = ctx.R13;
            __addr = __sp;
            ctx.R4 = M.Read32(__addr);
            uint __dst = M.Read32(__addr + 4);
            S.Cycles -= T.SequentialSaving(__addr, 2, false);
            ctx.R13 = __sp + 8U;
            S.Cycles += T.JumpCycles(__dst, (__dst & 1) != 0);
            // Same exit dispatch as in FUN_020BAC88, checked against this routine's address range.
            if ((__dst & ~1U) != _ret)
            {
                switch (__dst & ~1U)
                {
                    default:
                        if ((__dst & ~1U) >= 0x020BACD2U && (__dst & ~1U) <= 0x020BACFAU) throw Recomp.JumpError("FUN_020BACD0", 0x020BACF0U, __dst);
                        uint _tmp_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __dst);
                        Recomp.TailJump(ctx, _tmp_lr, _ret);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((__dst & 1) << 5), 0xFF);
            return;
        }
    }
}
