/*
 * Emulates one Thumb routine of the ARM9 core. It takes an object pointer in R0, stores a fixed
 * word into the object's first word, and calls through the entry 16 bytes into the table that word
 * points to. It then passes members at fixed offsets to other routines and returns the same
 * pointer in R0. R4 carries the pointer across every call and is saved with the return address in
 * an 8-byte stack frame that is popped at the end. Labels L0 to L10 follow each call, so a pending
 * resume can re-enter just after any of them, and each block charges its cycles to the scheduler.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to hold the object pointer, R13 a stack with 8 bytes free below it, and
            /// R14 the return address with bit 0 marking a Thumb caller. On return, R0 equals the
            /// incoming R0, and R4 and R13 are restored from the frame.
            /// </summary>
            public static void FUN_020ACA68(RecompContext ctx)
            {
                NoteEntry(34261608u);
                // _el keeps the caller's return address with bit 0 cleared. At the end it is
                // compared with the popped return address to tell a plain return from a jump
                // elsewhere.
                uint _el = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the first matching return address sends control to the
                // label after that call, skipping the prologue and all earlier calls. If none
                // matches, execution falls through to a normal entry.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34261622u)) goto L0;
                    if (TakePendingResume(34261646u)) goto L1;
                    if (TakePendingResume(34261654u)) goto L2;
                    if (TakePendingResume(34261662u)) goto L3;
                    if (TakePendingResume(34261670u)) goto L4;
                    if (TakePendingResume(34261678u)) goto L5;
                    if (TakePendingResume(34261686u)) goto L6;
                    if (TakePendingResume(34261694u)) goto L7;
                    if (TakePendingResume(34261702u)) goto L8;
                    if (TakePendingResume(34261710u)) goto L9;
                    if (TakePendingResume(34261716u)) goto L10;
                }
                // Charge the first block's fetch cost, then let the scheduler run any due events
                // before the frame is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(34261600u, 7, true);
                NoteBlock(ctx, 34261608u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34261608u);
                // Push R4 to SP-8 and R14 to SP-4, the same order L10 reads them back. SP itself
                // changes only after both writes.
                uint _en = ctx.R13;
                uint _eo = _en;
                _eo -= 8;
                Memory.Write32(_eo, ctx.R4);
                Memory.Write32(_eo + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_eo, 2, true);
                ctx.R13 = _en - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34261720u);
                // The fixed word in R1 is stored into the object's first word below. The indirect
                // call reads it back through R0, which still equals R4, so the call target is the
                // word 16 bytes past that fixed address.
                ctx.R1 = 34645360u;
                uint _ep = ctx.R0;
                uint _eq = 0u;
                // Adding 0 copies R0 into R4 and sets N and Z from it. C and V always come out
                // false. Every later call rebuilds its argument from R4.
                uint _er = _ep + _eq;
                ctx.N = (int) _er < 0;
                ctx.Z = _er == 0u;
                ctx.C = _er < _ep;
                ctx.V = (int)((_ep ^ _er) & (_eq ^ _er)) < 0;
                ctx.R4 = _er;
                Memory.Write32(ctx.R4, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 16);
                uint _es = ctx.R1;
                // The link value is the address after the call with bit 0 set, so returning into
                // it resumes in Thumb state at L0.
                ctx.R14 = 34261623u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_es, (_es & 1) != 0);
                ctx.R14 = 34261623u;
                LookupFunc(_es)(ctx);
                // If a callee has started unwinding, go on only when the resume targets this
                // return point; otherwise leave at once.
                if (IsUnwinding && !TryResumeAt(34261622u)) return;
                L0: Scheduler.Cycles += CPUTiming.FetchCycles(34261600u, 5, true);
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                // 2 << 30 is 0x80000000, so this tests bit 31 of the word at offset 4. When that
                // bit is set, the call to FUN_020ABB38 is skipped and control goes to L1.
                ctx.R0 = ctx.R0 << 30;
                uint _et = ctx.R0 & ctx.R1;
                ctx.Z = _et == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34261646u, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34261632u, 7, true);
                ctx.R0 = ctx.R4;
                // R0 becomes the word at offset 140 of the object plus 68, and R1 the object
                // itself. For example, a stored word of 0x02100000 gives R0 = 0x02100044.
                ctx.R0 = ctx.R0 + 140;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R4;
                uint _eu = ctx.R0;
                uint _ev = 68u;
                uint _ew = _eu + _ev;
                ctx.N = (int) _ew < 0;
                ctx.Z = _ew == 0u;
                ctx.C = _ew < _eu;
                ctx.V = (int)((_eu ^ _ew) & (_ev ^ _ew)) < 0;
                ctx.R0 = _ew;
                Scheduler.Cycles += CPUTiming.JumpCycles(34257720u, true);
                ctx.R14 = 34261647u;
                PushActiveCall(34261646u);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261646u)) return;
                // From here each block passes R4 plus a fixed offset in R0, in falling order: 120,
                // 108, 88, 80, 64, 56, 48, 24 and finally 0.
                L1: Scheduler.Cycles += CPUTiming.FetchCycles(34261632u, 4, true);
                ctx.R0 = ctx.R4;
                uint _ex = ctx.R0;
                uint _ey = 120u;
                uint _ez = _ex + _ey;
                ctx.N = (int) _ez < 0;
                ctx.Z = _ez == 0u;
                ctx.C = _ez < _ex;
                ctx.V = (int)((_ex ^ _ez) & (_ey ^ _ez)) < 0;
                ctx.R0 = _ez;
                Scheduler.Cycles += CPUTiming.JumpCycles(34252636u, true);
                ctx.R14 = 34261655u;
                PushActiveCall(34261654u);
                Funcs.FUN_020AA75C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261654u)) return;
                L2: Scheduler.Cycles += CPUTiming.FetchCycles(34261632u, 4, true);
                ctx.R0 = ctx.R4;
                uint _fa = ctx.R0;
                uint _fb = 108u;
                uint _fc = _fa + _fb;
                ctx.N = (int) _fc < 0;
                ctx.Z = _fc == 0u;
                ctx.C = _fc < _fa;
                ctx.V = (int)((_fa ^ _fc) & (_fb ^ _fc)) < 0;
                ctx.R0 = _fc;
                Scheduler.Cycles += CPUTiming.JumpCycles(34261240u, true);
                ctx.R14 = 34261663u;
                PushActiveCall(34261662u);
                Funcs.FUN_020AC8F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261662u)) return;
                // This block's instructions span two fetch addresses, so it is charged one fetch
                // from the first and three from the second.
                L3: Scheduler.Cycles += CPUTiming.FetchCycles(34261632u, 1, true) + CPUTiming.FetchCycles(34261664u, 3, true);
                ctx.R0 = ctx.R4;
                uint _fd = ctx.R0;
                uint _fe = 88u;
                uint _ff = _fd + _fe;
                ctx.N = (int) _ff < 0;
                ctx.Z = _ff == 0u;
                ctx.C = _ff < _fd;
                ctx.V = (int)((_fd ^ _ff) & (_fe ^ _ff)) < 0;
                ctx.R0 = _ff;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34261671u;
                PushActiveCall(34261670u);
                // FUN_020A414C is called in turn on the members at offsets 88, 80, 64, 56 and 48,
                // each with a fresh R0 built from R4.
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261670u)) return;
                L4: Scheduler.Cycles += CPUTiming.FetchCycles(34261664u, 4, true);
                ctx.R0 = ctx.R4;
                uint _fg = ctx.R0;
                uint _fh = 80u;
                uint _fi = _fg + _fh;
                ctx.N = (int) _fi < 0;
                ctx.Z = _fi == 0u;
                ctx.C = _fi < _fg;
                ctx.V = (int)((_fg ^ _fi) & (_fh ^ _fi)) < 0;
                ctx.R0 = _fi;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34261679u;
                PushActiveCall(34261678u);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261678u)) return;
                L5: Scheduler.Cycles += CPUTiming.FetchCycles(34261664u, 4, true);
                ctx.R0 = ctx.R4;
                uint _fj = ctx.R0;
                uint _fk = 64u;
                uint _fl = _fj + _fk;
                ctx.N = (int) _fl < 0;
                ctx.Z = _fl == 0u;
                ctx.C = _fl < _fj;
                ctx.V = (int)((_fj ^ _fl) & (_fk ^ _fl)) < 0;
                ctx.R0 = _fl;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34261687u;
                PushActiveCall(34261686u);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261686u)) return;
                L6: Scheduler.Cycles += CPUTiming.FetchCycles(34261664u, 4, true);
                ctx.R0 = ctx.R4;
                uint _fm = ctx.R0;
                uint _fn = 56u;
                uint _fo = _fm + _fn;
                ctx.N = (int) _fo < 0;
                ctx.Z = _fo == 0u;
                ctx.C = _fo < _fm;
                ctx.V = (int)((_fm ^ _fo) & (_fn ^ _fo)) < 0;
                ctx.R0 = _fo;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34261695u;
                PushActiveCall(34261694u);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261694u)) return;
                L7: Scheduler.Cycles += CPUTiming.FetchCycles(34261664u, 1, true) + CPUTiming.FetchCycles(34261696u, 3, true);
                ctx.R0 = ctx.R4;
                uint _fp = ctx.R0;
                uint _fq = 48u;
                uint _fr = _fp + _fq;
                ctx.N = (int) _fr < 0;
                ctx.Z = _fr == 0u;
                ctx.C = _fr < _fp;
                ctx.V = (int)((_fp ^ _fr) & (_fq ^ _fr)) < 0;
                ctx.R0 = _fr;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
                ctx.R14 = 34261703u;
                PushActiveCall(34261702u);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261702u)) return;
                L8: Scheduler.Cycles += CPUTiming.FetchCycles(34261696u, 4, true);
                ctx.R0 = ctx.R4;
                uint _fs = ctx.R0;
                uint _ft = 24u;
                uint _fu = _fs + _ft;
                ctx.N = (int) _fu < 0;
                ctx.Z = _fu == 0u;
                ctx.C = _fu < _fs;
                ctx.V = (int)((_fs ^ _fu) & (_ft ^ _fu)) < 0;
                ctx.R0 = _fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227784u, true);
                ctx.R14 = 34261711u;
                PushActiveCall(34261710u);
                Funcs.FUN_020A4648(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261710u)) return;
                L9: Scheduler.Cycles += CPUTiming.FetchCycles(34261696u, 3, true);
                uint _fv = ctx.R4;
                uint _fw = 0u;
                // The last call gets the object pointer itself, copied through a zero add that
                // sets N and Z the same way as the entry copy.
                uint _fx = _fv + _fw;
                ctx.N = (int) _fx < 0;
                ctx.Z = _fx == 0u;
                ctx.C = _fx < _fv;
                ctx.V = (int)((_fv ^ _fx) & (_fw ^ _fx)) < 0;
                ctx.R0 = _fx;
                Scheduler.Cycles += CPUTiming.JumpCycles(34246236u, true);
                ctx.R14 = 34261717u;
                PushActiveCall(34261716u);
                Funcs.FUN_020A8E5C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34261716u)) return;
                // R0 is loaded with the object pointer as the return value. Then R4 and the saved
                // return address are popped and SP goes back up by 8.
                L10: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34261696u, 2, true);
                uint _fy = ctx.R4;
                uint _fz = 0u;
                uint _ga = _fy + _fz;
                ctx.N = (int) _ga < 0;
                ctx.Z = _ga == 0u;
                ctx.C = _ga < _fy;
                ctx.V = (int)((_fy ^ _ga) & (_fz ^ _ga)) < 0;
                ctx.R0 = _ga;
                uint _gb = ctx.R13;
                uint _gc = _gb;
                ctx.R4 = Memory.Read32(_gc);
                uint _gd = Memory.Read32(_gc + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_gc, 2, false);
                ctx.R13 = _gb + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_gd, (_gd & 1) != 0);
                // A popped address equal to the caller's return address goes straight to the CPSR
                // update and returns. Any other address is dispatched below.
                if ((_gd & 0xFFFFFFFEu) != _el)
                {
                    switch (_gd & 0xFFFFFFFEu)
                    {
                        // The return points after the first two calls re-enter this function at L0
                        // or L1.
                        case 34261622: goto L0;
                        case 34261646: goto L1;
                        // Any other address from 34261610 to 34261723 lies inside this function
                        // but is not a known entry, so it throws. Lower addresses wrap in the
                        // unsigned subtraction: 34261600 - 34261610 becomes 4294967286, which
                        // fails the test.
                        case var _ge when (_ge - 34261610u < 114u):
                            throw JumpError("FUN_020ACA68", 34261718u, _gd);
                        default:
                            // For an address outside this function, R14 is saved before the jump
                            // so TailJump can carry on toward the caller's return address held in
                            // _el.
                            uint _gf = ctx.R14;
                            IndirectJump(ctx, _gd);
                            TailJump(ctx, _gf, _el);
                            break;
                    }
                }
                // Set the CPSR Thumb bit (bit 5) from bit 0 of the return address. The mask clears
                // bit 5 first, so an ARM return leaves it at 0.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_gd & 1) << 5, 0xFF);
            }
        }
    }
}
