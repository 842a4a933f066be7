/*
 * Runs a guest routine on the emulated ARM9 state in ctx. It reads the word that R0 points to and
 * tests whether bits 16–30 are all ones, then runs one of two call sequences over a 188-byte stack
 * frame. Both sequences meet in a final call made on the second argument. Cycles are charged to
 * Scheduler.Cycles throughout, and due events run before the body starts. Each call registers its
 * return point, so an unwinding callee makes this method return and a later entry with a pending
 * resume jumps to the matching label. The return address popped at the end selects a plain return,
 * a jump back into a label, an error, or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
using static Funcs;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202D6C4(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D6C4);
            // _start keeps the caller's return address with the Thumb bit cleared; the exit code
            // compares the popped return address with it to tell a plain return from any other
            // jump.
            uint _start = ctx.R14 & ~(uint)1;
            // When a resume is pending, the first address that TakePendingResume accepts chooses
            // the label to re-enter at, skipping the prologue and the cycle and event checks above
            // those labels.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202D6E4)) goto Resume_0202D6E4;
                if (Recomp.TakePendingResume(0x0202D6F0)) goto Resume_0202D6F0;
                if (Recomp.TakePendingResume(0x0202D6F6)) goto Resume_0202D6F6;
                if (Recomp.TakePendingResume(0x0202D700)) goto Resume_0202D700;
                if (Recomp.TakePendingResume(0x0202D706)) goto Resume_0202D706;
                if (Recomp.TakePendingResume(0x0202D708)) goto Label_0202d708;
                if (Recomp.TakePendingResume(0x0202D710)) goto Resume_0202D710;
                if (Recomp.TakePendingResume(0x0202D716)) goto Resume_0202D716;
                if (Recomp.TakePendingResume(0x0202D720)) goto Resume_0202D720;
                if (Recomp.TakePendingResume(0x0202D726)) goto Label_0202d726;
                if (Recomp.TakePendingResume(0x0202D730)) goto Resume_0202D730;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D6C0, 11, true);
            Recomp.NoteBlock(ctx, 0x0202D6C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D6C4);
            uint sp = ctx.R13;
            uint r13sub4 = sp - 20;
            // Pushes R4–R7 and LR below SP as a 20-byte block, lowest register at the lowest
            // address; the epilogue reads them back in the same layout.
            Write32(r13sub4, ctx.R4);
            Write32(r13sub4 + 4, ctx.R5);
            Write32(r13sub4 + 8, ctx.R6);
            Write32(r13sub4 + 12, ctx.R7);
            Write32(r13sub4 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13sub4, 5, true);
            ctx.R13 = sp - 20;
            // Reserves 188 bytes of locals, so the frame spans SP to SP+207: scratch at SP, a
            // region at SP+52, and a 72-byte region from SP+116 (R4) up to the saved registers.
            ctx.R13 = ctx.R13 - (uint)(188);
            ctx.R2 = ctx.R0;
            // R5 keeps the second argument across all calls and is used again only as the first
            // argument of the final call.
            ctx.R5 = ctx.R1;
            // R1 still holds this word when FUN_020D0D60 is called on the not-equal path.
            ctx.R1 = Loads.Word(ctx.R2);
            // Charges a word read at 0x0202D734, the pool slot that supplies the 32767 on the next
            // line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)(0x0202D734));
            ctx.R0 = (uint)(32767);
            // Takes bits 16–30 of the word and compares them with 0x7FFF. For 0xFFFF1234 the
            // shifted 0xFFFF masks to 0x7FFF, Z is set and control goes to Label_0202d708; for
            // 0x00051234 the field is 5 and the path below runs.
            ctx.R3 = ctx.R1 >> 16;
            ctx.R3 = ctx.R3 & ctx.R0;
            uint r1 = ctx.R3 - ctx.R0;
            ctx.Z = r1 == 0;
            // R4 points at the buffer that each later call receives in R0, except FUN_0202D23C and
            // the final call.
            ctx.R4 = ctx.R13 + 116;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D708, true);
                goto Label_0202d708;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D6C0, 3, true) + CPUTiming.FetchCycles(0x0202D6E0, 2, true);
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R4;
            // Copies SP into R2 through a flag-setting add of zero: the value is unchanged, N and
            // Z follow it, and C and V always come out false. The later blocks of this shape work
            // the same way.
            uint tw = (uint)ctx.R6;
            uint tw2 = 0;
            uint tw3 = tw + tw2;
            ctx.N = (int)tw3 < 0;
            ctx.Z = tw3 == 0;
            ctx.C = tw3 < tw;
            ctx.V = (int)((tw ^ tw3) & (tw2 ^ tw3)) < 0;
            ctx.R2 = tw3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0D60, true);
            // Bit 0 of the return address marks a Thumb return; PushActiveCall and TryResumeAt are
            // given the same address with bit 0 clear.
            ctx.R14 = (uint)(0x0202D6E5);
            Recomp.PushActiveCall(0x0202D6E4);
            // Arguments: R0 the buffer, R1 the word read above, and R2 the scratch base at SP.
            Funcs.FUN_020D0D60(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and no resume is taken here, the method
            // returns without restoring registers or SP; re-entry through the pending-resume
            // checks above can continue at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D6E4)) return;
            Resume_0202D6E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D6E0, 6, true);
            // R7 = SP+52 names the second region; the 0x40 put in R2 equals the 64 bytes from
            // there up to the buffer at SP+116.
            ctx.R7 = ctx.R13 + 52;
            ctx.R0 = ctx.R4;
            uint timp = (uint)ctx.R7;
            uint timp2 = 0;
            uint timp3 = timp + timp2;
            ctx.C = timp3 < timp;
            ctx.V = (int)((timp ^ timp3) & (timp2 ^ timp3)) < 0;
            ctx.R1 = timp3;
            ctx.R2 = (uint)(0x40);
            r1 = ctx.R2;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CA8, true);
            ctx.R14 = (uint)(0x0202D6F1);
            Recomp.PushActiveCall(0x0202D6F0);
            Funcs.FUN_02006CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D6F0)) return;
            Resume_0202D6F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D6E0, 3, true);
            uint _twp = (uint)ctx.R7;
            uint _twp2 = 0;
            uint _twp3 = _twp + _twp2;
            ctx.N = (int)_twp3 < 0;
            ctx.Z = _twp3 == 0;
            ctx.C = _twp3 < _twp;
            ctx.V = (int)((_twp ^ _twp3) & (_twp2 ^ _twp3)) < 0;
            ctx.R0 = _twp3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D23C, true);
            ctx.R14 = (uint)(0x0202D6F7);
            Recomp.PushActiveCall(0x0202D6F6);
            // FUN_0202D23C gets only the SP+52 region; its R0 result becomes R1 of the next call.
            Funcs.FUN_0202D23C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D6F6)) return;
            Resume_0202D6F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D6E0, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4;
            uint _otp = (uint)ctx.R6;
            uint _otp2 = 0;
            uint _otp3 = _otp + _otp2;
            ctx.N = (int)_otp3 < 0;
            ctx.Z = _otp3 == 0;
            ctx.C = _otp3 < _otp;
            ctx.V = (int)((_otp ^ _otp3) & (_otp2 ^ _otp3)) < 0;
            ctx.R2 = _otp3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E74, true);
            ctx.R14 = (uint)(0x0202D701);
            Recomp.PushActiveCall(0x0202D700);
            // Arguments: the buffer, the result of FUN_0202D23C, and the scratch base at SP.
            Funcs.FUN_020D0E74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D700)) return;
            Resume_0202D700:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D700, 3, true);
            uint _atp = (uint)ctx.R4;
            uint _atp2 = 0;
            uint _atp3 = _atp + _atp2;
            ctx.N = (int)_atp3 < 0;
            ctx.Z = _atp3 == 0;
            ctx.C = _atp3 < _atp;
            ctx.V = (int)((_atp ^ _atp3) & (_atp2 ^ _atp3)) < 0;
            ctx.R0 = _atp3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E6C, true);
            ctx.R14 = (uint)(0x0202D707);
            Recomp.PushActiveCall(0x0202D706);
            Funcs.FUN_020D0E6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D706)) return;
            Resume_0202D706:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D700, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D726, true);
            // Skips the equal-field path and joins the final call.
            goto Label_0202d726;
            // Reached when the field equals 0x7FFF, on a resume at 0x0202D708, or when the popped
            // return address points here.
            Label_0202d708:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D700, 4, true);
            ctx.R0 = ctx.R4;
            // On the branch from entry, R2 still holds the first argument copied at the start, so
            // FUN_0202D738 gets the buffer in R0 and the first argument's pointer in R1.
            uint _tch = (uint)ctx.R2;
            uint _tch2 = 0;
            uint _tch3 = _tch + _tch2;
            ctx.N = (int)_tch3 < 0;
            ctx.Z = _tch3 == 0;
            ctx.C = _tch3 < _tch;
            ctx.V = (int)((_tch ^ _tch3) & (_tch2 ^ _tch3)) < 0;
            ctx.R1 = _tch3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D738, true);
            ctx.R14 = (uint)(0x0202D711);
            Recomp.PushActiveCall(0x0202D710);
            Funcs.FUN_0202D738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D710)) return;
            Resume_0202D710:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D700, 3, true);
            uint _rcr = (uint)ctx.R4;
            uint _rcr2 = 0;
            uint _rcr3 = _rcr + _rcr2;
            ctx.N = (int)_rcr3 < 0;
            ctx.Z = _rcr3 == 0;
            ctx.C = _rcr3 < _rcr;
            ctx.V = (int)((_rcr ^ _rcr3) & (_rcr2 ^ _rcr3)) < 0;
            ctx.R0 = _rcr3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CD0, true);
            ctx.R14 = (uint)(0x0202D717);
            Recomp.PushActiveCall(0x0202D716);
            Funcs.FUN_02006CD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D716)) return;
            Resume_0202D716:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D700, 5, true);
            uint _uch = (uint)ctx.R4;
            uint _uch2 = 0;
            uint _uch3 = _uch + _uch2;
            ctx.C = _uch3 < _uch;
            ctx.V = (int)((_uch ^ _uch3) & (_uch2 ^ _uch3)) < 0;
            ctx.R0 = _uch3;
            // R7 is never set on this path, so the SP+52 address is rebuilt from SP.
            ctx.R1 = ctx.R13 + 52;
            ctx.R2 = (uint)(0x40);
            r1 = ctx.R2;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CA8, true);
            ctx.R14 = (uint)(0x0202D721);
            Recomp.PushActiveCall(0x0202D720);
            Funcs.FUN_02006CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D720)) return;
            Resume_0202D720:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D720, 3, true);
            uint _vch = (uint)ctx.R4;
            uint _vch2 = 0;
            uint _vch3 = _vch + _vch2;
            ctx.N = (int)_vch3 < 0;
            ctx.Z = _vch3 == 0;
            ctx.C = _vch3 < _vch;
            ctx.V = (int)((_vch ^ _vch3) & (_vch2 ^ _vch3)) < 0;
            ctx.R0 = _vch3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006DD8, true);
            ctx.R14 = (uint)(0x0202D727);
            Recomp.PushActiveCall(0x0202D726);
            Funcs.FUN_02006DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D726)) return;
            // Join point, reached by falling through after FUN_02006DD8, by the jump from the
            // other path, or by a resume at 0x0202D726, which lands here without the unwinding
            // check above.
            Label_0202d726:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D720, 5, true);
            uint _wch = (uint)ctx.R5;
            uint _wch2 = 0;
            uint _wch3 = _wch + _wch2;
            ctx.C = _wch3 < _wch;
            ctx.V = (int)((_wch ^ _wch3) & (_wch2 ^ _wch3)) < 0;
            ctx.R0 = _wch3;
            // Final call: R0 the second argument, R1 a pointer 4 bytes into the SP+52 region, R2
            // zero.
            ctx.R1 = ctx.R13 + 56;
            ctx.R2 = 0;
            r1 = ctx.R2;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DF4C, true);
            ctx.R14 = (uint)(0x0202D731);
            Recomp.PushActiveCall(0x0202D730);
            Funcs.FUN_0202DF4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D730)) return;
            Resume_0202D730:
            Scheduler.Cycles += (long)(1) + CPUTiming.FetchCycles(0x0202D720, 2, true);
            // Drops the 188 bytes of locals, then reads R4–R7 and the saved LR back from the
            // 20-byte block written in the prologue.
            ctx.R13 = ctx.R13 + (uint)(188);
            uint _xch = (uint)ctx.R13;
            uint _xch2 = _xch;
            ctx.R4 = Read32(_xch2);
            ctx.R5 = Read32(_xch2 + 4);
            ctx.R6 = Read32(_xch2 + 8);
            ctx.R7 = Read32(_xch2 + 12);
            uint _xch4 = Read32(_xch2 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_xch2, 5, false);
            ctx.R13 = _xch + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_xch4, (_xch4 & 1) != 0);
            // A return address equal to the entry LR is a normal return; one matching either label
            // re-enters this body there.
            if ((_xch4 & ~(uint)1) != _start) switch (_xch4 & ~(uint)1) {
                case 0x0202D708: goto Label_0202d708;
                case 0x0202D726: goto Label_0202d726;
                default: {
                    // Unsigned subtraction folds both bounds into one test. Addresses 0x0202D6C6
                    // to 0x0202D737 give a difference below 0x72 and throw. An address below
                    // 0x0202D6C6 wraps to a huge value and goes on to the indirect jump.
                    if ((_xch4 & ~(uint)1) - 0x0202D6C6 < 0x72) throw Recomp.JumpError("FUN_0202D6C4", 0x0202D732, _xch4);
                    // Keeps R14 as it stood before IndirectJump; TailJump receives it together
                    // with _start.
                    uint _savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _xch4);
                    Recomp.TailJump(ctx, _savedLr, _start);
                    break;
                }
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address, and the
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_xch4 & 1) << 5), 0xFF);
        }
    }
}
