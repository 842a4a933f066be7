/*
 * Runs the guest ARM Thumb routine at 0x02003118 against the register context ctx, keeping the
 * guest stack, flags and cycle count in step. It saves R4–R6 and LR, then reads state near
 * 0x02113A84. It leaves at once if the word at offset 4 is nonzero. A nonzero halfword at offset
 * 30, or FUN_020049E8 returning 18, makes it store 1 to the halfword at 0x02113AA0 and return.
 * Otherwise it loads a word through the pointer at offset 8 and asks FUN_020034F8 for a value; if
 * that value passes its checks, it calls up to two optional handler pointers and FUN_02003744 with
 * it. Each call is followed by an unwinding check so the scheduler can stop the routine and later
 * resume it at one of its labels.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003118(RecompContext ctx)
        {
            NoteEntry(0x02003118);
            // Caller's return address with bit 0 cleared. At each exit, a popped address equal to
            // this means an ordinary return; any other address is treated as a jump.
            uint _0x020031EA = (ctx.R14 & 4294967294);
            // TakePendingResume is tried against each resume label in turn. The first match jumps
            // there; if none matches, the routine starts from the top.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0200312E)) goto label_0x0200312E;
                if (TakePendingResume(0x02003132)) goto label_0x02003132;
                if (TakePendingResume(0x02003138)) goto label_0x02003138;
                if (TakePendingResume(0x02003140)) goto label_0x02003140;
                if (TakePendingResume(0x02003156)) goto label_0x02003156;
                if (TakePendingResume(0x0200315A)) goto label_0x0200315A;
                if (TakePendingResume(0x02003168)) goto label_0x02003168;
                if (TakePendingResume(0x02003174)) goto label_0x02003174;
                if (TakePendingResume(0x0200317E)) goto label_0x0200317E;
            }
            Cycles += FetchCycles(0x02003100, 4, true);
            Cycles += FetchCycles(0x02003120, 1, true);
            NoteBlock(ctx, 0x02003118);
            // Lets due events run before the block body once the cycle counter has reached
            // NextEvent.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x02003118);
            }
            uint _r13_pre_push = ctx.R13;
            // Pushes R4, R5, R6 and LR as four words below SP, lowest register at the lowest
            // address. Both exits pop the same layout and add 16 back.
            uint _sp_update_0 = _r13_pre_push - 16;
            Write32(_sp_update_0, ctx.R4);
            Write32(_sp_update_0 + 4, ctx.R5);
            Write32(_sp_update_0 + 8, ctx.R6);
            Write32(_sp_update_0 + 12, ctx.R14);
            Cycles -= SequentialSaving(_sp_update_0, 4, true);
            ctx.R13 = _r13_pre_push - 16;
            Cycles += ReadWordCycles(0x02003180);
            // R4 holds this base address until 0x02003138 replaces it. R6 gets 0x02113AA0 just
            // below and keeps it for the store of 1 and for the second handler lookup.
            ctx.R4 = 0x02113A84;
            ctx.R0 = Word((ctx.R4 + 4));
            {
                // Compare with zero: only Z drives the branch. C comes out set and V clear for any
                // value.
                uint _v = ctx.R0;
                uint _b = (0);
                uint _r = _v - _b;
                ctx.N = (Int32)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _v >= _b;
                ctx.V = (Int32)((_v ^ _b) & (_v ^ _r)) < 0;
            }
            // A nonzero word at base+4 skips all work and goes straight to the pop and return.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x0200317E, true);
                goto label_0x0200317E;
            }
            Cycles += FetchCycles(0x02003120, 4, true);
            ctx.R0 = Halfword((ctx.R4 + 30));
            Cycles += ReadWordCycles(0x02003184);
            ctx.R6 = 0x02113AA0;
            {
                uint _v = ctx.R0;
                uint _b = (0);
                uint _r = _v - _b;
                ctx.N = (Int32)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _v >= _b;
                ctx.V = (Int32)((_v ^ _b) & (_v ^ _r)) < 0;
            }
            // A nonzero halfword at base+30 skips FUN_020049E8 and goes to the store of 1.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02003132, true);
                goto label_0x02003132;
            }
            Cycles += FetchCycles(0x02003120, 2, true);
            Cycles += JumpCycles(0x020049E8, false);
            // R14 gets the return address with bit 0 set, marking a Thumb return. Execution
            // continues at the label for the even address.
            ctx.R14 = 0x0200312F;
            PushActiveCall(0x0200312E);
            Funcs.FUN_020049E8(ctx);
            PopActiveCall();
            // On an unwind request, the resume point 0x02003156 is tried first, then this call's
            // own return label. If neither claims it, the routine returns so the unwind carries on
            // outward. Each later call site repeats this pattern.
            if (IsUnwinding)
            {
                if (TryResumeAt(0x02003156)) goto label_0x02003156;
                if (!TryResumeAt(0x0200312E)) return;
            }
        label_0x0200312E:;
            Cycles += FetchCycles(0x02003120, 2, true);
            uint _0x02003214 = ctx.R0;
            uint _0x02003216 = (18);
            uint _0x02003218 = _0x02003214 - _0x02003216;
            ctx.N = (Int32)_0x02003218 < 0; ctx.Z = _0x02003218 == 0; ctx.C = _0x02003214 >= _0x02003216; ctx.V = (Int32)((_0x02003214 ^ _0x02003216) & (_0x02003214 ^ _0x02003218)) < 0;
            // Any result other than 18 goes to the main path at 0x02003138. For example, a result
            // of 18 gives 18 - 18 = 0, so Z is set and the store of 1 runs.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02003138, true);
                goto label_0x02003138;
            }
        label_0x02003132:;
            Cycles += 1 + FetchCycles(0x02003120, 3, true);
            uint _0x02003226 = (1);
            ctx.N = (Int32)_0x02003226 < 0; ctx.Z = _0x02003226 == 0; ctx.R0 = _0x02003226;
            // Stores the low 16 bits of R0, here 1, at the address in R6 (0x02113AA0).
            Write16(ctx.R6, ((UInt16)(ctx.R0)));
            uint _r13_pre_push_0 = ctx.R13;
            uint _sp_read_0 = _r13_pre_push_0;
            ctx.R4 = Read32(_sp_read_0);
            ctx.R5 = Read32(_sp_read_0 + 4);
            ctx.R6 = Read32(_sp_read_0 + 8);
            uint _r14_ret = Read32(_sp_read_0 + 12);
            Cycles -= SequentialSaving(_sp_read_0, 4, false);
            ctx.R13 = _r13_pre_push_0 + 16;
            Cycles += JumpCycles(_r14_ret, (_r14_ret & 1) != 0);
            // A popped address that is not the caller's is mapped to a label in this routine. An
            // in-range address that matches no label throws; anything else goes through
            // IndirectJump, then TailJump with the saved LR.
            if ((_r14_ret & 4294967294) != _0x020031EA)
            {
                switch (_r14_ret & 4294967294)
                {
                case 0x02003132: goto label_0x02003132;
                case 0x02003138: goto label_0x02003138;
                case 0x02003156: goto label_0x02003156;
                case 0x0200315A: goto label_0x0200315A;
                case 0x02003168: goto label_0x02003168;
                case 0x02003174: goto label_0x02003174;
                case 0x0200317E: goto label_0x0200317E;
                }
                // The unsigned subtraction makes addresses below 0x0200311A wrap to huge values.
                // This single comparison therefore tests 0x0200311A <= address < 0x02003188.
                if ((_r14_ret & 4294967294) - 0x0200311A < 0x6E) throw JumpError("FUN_02003118", 0x02003136, _r14_ret);
                uint _lr_1 = ctx.R14;
                IndirectJump(ctx, _r14_ret);
                TailJump(ctx, _lr_1, _0x020031EA);
                if (IsUnwinding && TryResumeAt(0x02003156)) goto label_0x02003156;
            }
            // 4294967263 is 0xFFFFFFDF, so only bit 5 of CPSR changes. It takes bit 0 of the return
            // address.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263) | ((_r14_ret & 1) << 5)), 0xFF);
            return;
        label_0x02003138:;
            Cycles += FetchCycles(0x02003120, 4, true);
            // Loads the pointer at base+8, then the word it points to, into R4. R4 no longer holds
            // the base from here on.
            ctx.R0 = Word((ctx.R4 + 8));
            ctx.R4 = Word((ctx.R0));
            Cycles += JumpCycles(0x020034F8, true);
            ctx.R14 = 0x02003141;
            PushActiveCall(0x02003140);
            Funcs.FUN_020034F8(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (TryResumeAt(0x02003156)) goto label_0x02003156;
                if (!TryResumeAt(0x02003140)) return;
            }
        label_0x02003140:;
            Cycles += FetchCycles(0x02003140, 3, true);
            // FUN_020034F8's result is kept in R5. The routine ends early if it equals R4 or is
            // zero.
            ctx.R5 = ctx.R0;
            {
                uint _v = ctx.R4;
                uint _b = ctx.R5;
                uint _r = _v - _b;
                ctx.N = (Int32)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _v >= _b;
                ctx.V = (Int32)((_v ^ _b) & (_v ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0200317E, true);
                goto label_0x0200317E;
            }
            Cycles += FetchCycles(0x02003140, 2, true);
            uint _0x0200324E = (ctx.R5);
            uint _0x02003250 = (0);
            uint _0x02003252 = _0x0200324E - _0x02003250;
            ctx.N = (Int32)_0x02003252 < 0; ctx.Z = _0x02003252 == 0; ctx.C = _0x0200324E >= _0x02003250; ctx.V = (Int32)((_0x0200324E ^ _0x02003250) & (_0x0200324E ^ _0x02003252)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0200317E, true);
                goto label_0x0200317E;
            }
            Cycles += FetchCycles(0x02003140, 3, true);
            ctx.R0 = Word((ctx.R4 + 100));
            // Only Z is updated here. A word of 2 at R4+100 gives 2 - 2 = 0 and skips the
            // FUN_020036F8 check.
            uint _0x0200325A = (ctx.R0 - 2);
            ctx.Z = _0x0200325A == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0200315A, true);
                goto label_0x0200315A;
            }
            Cycles += FetchCycles(0x02003140, 3, true);
            uint _0x0200325C = (ctx.R4);
            uint _0x0200325E = (0);
            // Adding zero copies R4 into R0 as FUN_020036F8's argument and sets N and Z from it. C
            // and V always end clear.
            uint _0x02003260 = _0x0200325C + _0x0200325E;
            ctx.N = (Int32)_0x02003260 < 0; ctx.Z = _0x02003260 == 0; ctx.C = _0x02003260 < _0x0200325C; ctx.V = (Int32)((_0x0200325C ^ _0x02003260) & (_0x0200325E ^ _0x02003260)) < 0;
            ctx.R0 = _0x02003260;
            Cycles += JumpCycles(0x020036F8, false);
            ctx.R14 = 0x02003157;
            PushActiveCall(0x02003156);
            Funcs.FUN_020036F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02003156))
            {
                return;
            }
        label_0x02003156:;
            Cycles += FetchCycles(0x02003140, 2, true);
            uint _0x0200324C = (ctx.R0);
            uint _0x0200324E_0 = (0);
            uint _0x02003250_0 = _0x0200324C - _0x0200324E_0;
            ctx.N = (Int32)_0x02003250_0 < 0; ctx.Z = _0x02003250_0 == 0; ctx.C = _0x0200324C >= _0x0200324E_0; ctx.V = (Int32)((_0x0200324C ^ _0x0200324E_0) & (_0x0200324C ^ _0x02003250_0)) < 0;
            // A nonzero result from FUN_020036F8 ends the routine without calling either handler.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x0200317E, true);
                goto label_0x0200317E;
            }
        label_0x0200315A:;
            Cycles += FetchCycles(0x02003140, 3, true) + FetchCycles(0x02003160, 1, true);
            Cycles += ReadWordCycles(0x02003180);
            ctx.R0 = 0x02113A84;
            // R2 is the word stored at 0x02113A84 itself. Zero means no first handler, and its
            // call is skipped.
            ctx.R2 = Word((ctx.R0));
            uint _0x02003274 = (ctx.R2);
            ctx.Z = _0x02003274 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02003168, true);
                goto label_0x02003168;
            }
            Cycles += FetchCycles(0x02003160, 3, true);
            ctx.R0 = ctx.R4;
            uint _0x02003282 = (ctx.R5);
            uint _0x02003284 = (0);
            uint _0x02003286 = _0x02003282 + _0x02003284;
            ctx.N = (Int32)_0x02003286 < 0; ctx.Z = _0x02003286 == 0; ctx.C = _0x02003286 < _0x02003282; ctx.V = (Int32)((_0x02003282 ^ _0x02003286) & (_0x02003284 ^ _0x02003286)) < 0;
            ctx.R1 = _0x02003286;
            uint _0x0200328C = (ctx.R2);
            ctx.R14 = 0x02003169;
            Cycles += JumpCycles(_0x0200328C, (_0x0200328C & 1) != 0);
            ctx.R14 = 0x02003169;
            // Calls the address in R2 through LookupFunc with R0 = R4 and R1 = R5. Bit 0 of that
            // address selects the instruction-set flag passed to JumpCycles.
            LookupFunc(_0x0200328C)(ctx);
            if (IsUnwinding)
            {
                if (TryResumeAt(0x02003156)) goto label_0x02003156;
                if (!TryResumeAt(0x02003168)) return;
            }
        label_0x02003168:;
            Cycles += FetchCycles(0x02003160, 3, true);
            // The second optional handler is read from R6 + 12 (0x02113AAC while R6 holds
            // 0x02113AA0). When nonzero, it is called the same way with R0 = R4 and R1 = R5.
            ctx.R2 = Word((ctx.R6 + 12));
            uint _0x02003278 = (ctx.R2);
            ctx.Z = _0x02003278 == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02003174, true);
                goto label_0x02003174;
            }
            Cycles += FetchCycles(0x02003160, 3, true);
            ctx.R0 = ctx.R4;
            uint _0x02003290 = (ctx.R5);
            uint _0x02003292 = (0);
            uint _0x02003294 = _0x02003290 + _0x02003292;
            ctx.N = (Int32)_0x02003294 < 0; ctx.Z = _0x02003294 == 0; ctx.C = _0x02003294 < _0x02003290; ctx.V = (Int32)((_0x02003290 ^ _0x02003294) & (_0x02003292 ^ _0x02003294)) < 0;
            ctx.R1 = _0x02003294;
            uint _0x0200329A = (ctx.R2);
            ctx.R14 = 0x02003175;
            Cycles += JumpCycles(_0x0200329A, (_0x0200329A & 1) != 0);
            ctx.R14 = 0x02003175;
            LookupFunc(_0x0200329A)(ctx);
            if (IsUnwinding)
            {
                if (TryResumeAt(0x02003156)) goto label_0x02003156;
                if (!TryResumeAt(0x02003174)) return;
            }
        label_0x02003174:;
            Cycles += FetchCycles(0x02003160, 5, true);
            Cycles += ReadWordCycles(0x02003180);
            ctx.R0 = 0x02113A84;
            // Records R5 at base+32 (0x02113AA4) and then passes it to FUN_02003744 in R0.
            Write32((ctx.R0 + 32), ctx.R5);
            uint _0x020032A6 = (ctx.R5);
            uint _0x020032A8 = (0);
            uint _0x020032AA = _0x020032A6 + _0x020032A8;
            ctx.N = (Int32)_0x020032AA < 0; ctx.Z = _0x020032AA == 0; ctx.C = _0x020032AA < _0x020032A6; ctx.V = (Int32)((_0x020032A6 ^ _0x020032AA) & (_0x020032A8 ^ _0x020032AA)) < 0;
            ctx.R0 = _0x020032AA;
            Cycles += JumpCycles(0x02003744, false);
            ctx.R14 = 0x0200317F;
            PushActiveCall(0x0200317E);
            Funcs.FUN_02003744(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (TryResumeAt(0x02003156)) goto label_0x02003156;
                if (!TryResumeAt(0x0200317E)) return;
            }
        label_0x0200317E:;
            uint _r14_ret_0;
            // The do/while(false) gives break a target. A return to the caller breaks out to the
            // CPSR update; other addresses dispatch as at the earlier exit.
            do
            {
                Cycles += 1 + FetchCycles(0x02003160, 1, true);
                uint _r13_pre_push_1 = ctx.R13;
                uint _sp_read_1 = _r13_pre_push_1;
                ctx.R4 = Read32(_sp_read_1);
                ctx.R5 = Read32(_sp_read_1 + 4);
                ctx.R6 = Read32(_sp_read_1 + 8);
                _r14_ret_0 = Read32(_sp_read_1 + 12);
                Cycles -= SequentialSaving(_sp_read_1, 4, false);
                ctx.R13 = _r13_pre_push_1 + 16;
                Cycles += JumpCycles(_r14_ret_0, (_r14_ret_0 & 1) != 0);
                if ((_r14_ret_0 & 4294967294) == _0x020031EA) break;
                switch (_r14_ret_0 & 4294967294)
                {
                case 0x02003132: goto label_0x02003132;
                case 0x02003138: goto label_0x02003138;
                case 0x02003156: goto label_0x02003156;
                case 0x0200315A: goto label_0x0200315A;
                case 0x02003168: goto label_0x02003168;
                case 0x02003174: goto label_0x02003174;
                case 0x0200317E: goto label_0x0200317E;
                }
                if ((_r14_ret_0 & 4294967294) - 0x0200311A < 0x6E) throw JumpError("FUN_02003118", 0x0200317E, _r14_ret_0);
                uint _lr_2 = ctx.R14;
                IndirectJump(ctx, _r14_ret_0);
                TailJump(ctx, _lr_2, _0x020031EA);
                if (IsUnwinding && TryResumeAt(0x02003156))
                {
                    goto label_0x02003156;
                }
            }
            while (false);
            // Sets the Thumb bit from the address popped at this exit, as at the earlier one.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263) | ((_r14_ret_0 & 1) << 5)), 0xFF);
        }
    }
}
