/*
 * Runs a Thumb routine that takes one argument in R0, keeps it in R5 throughout, and passes it to
 * a fixed series of calls. It walks a table of 16-byte entries at 0x0210ab7c and stops at the
 * first entry whose first word is zero. For each entry it calls FUN_020A4458, FUN_020A4980,
 * FUN_020A4AF4, FUN_020A4A88 and FUN_020A53D4, passing fields of that entry. After the table it
 * makes six more calls with constant arguments, then returns 0 in R0. R3–R7 and R14 are saved on
 * the stack at entry and restored at exit, and each call's return point is a label that a pending
 * resume or an unwinding call can re-enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and its return address in ctx.R14; on a normal return
        /// ctx.R0 holds 0.
        /// </summary>
        public static void FUN_020B1464(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020b1464);
            // Bit 0 of R14 marks a Thumb return; masking it off lets the popped return address at
            // the end be compared by address alone.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the matching call-return label
            // and skips the prologue, so the stack frame pushed by the earlier entry must still be
            // in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020b1470)) goto loc_020b1470;
                if (Recomp.TakePendingResume(0x020b147a)) goto loc_020b147a;
                if (Recomp.TakePendingResume(0x020b1484)) goto loc_020b1484;
                if (Recomp.TakePendingResume(0x020b148e)) goto loc_020b148e;
                if (Recomp.TakePendingResume(0x020b149a)) goto loc_020b149a;
                if (Recomp.TakePendingResume(0x020b14a4)) goto loc_020b14a4;
                if (Recomp.TakePendingResume(0x020b14a6)) goto loc_020b14a6;
                if (Recomp.TakePendingResume(0x020b14c0)) goto loc_020b14c0;
                if (Recomp.TakePendingResume(0x020b14c8)) goto loc_020b14c8;
                if (Recomp.TakePendingResume(0x020b14d4)) goto loc_020b14d4;
                if (Recomp.TakePendingResume(0x020b14de)) goto loc_020b14de;
                if (Recomp.TakePendingResume(0x020b14e6)) goto loc_020b14e6;
                if (Recomp.TakePendingResume(0x020b14f0)) goto loc_020b14f0;
            }
            // Each block adds its instruction fetches to Scheduler.Cycles and handles any due
            // events before running, so events are serviced only at block boundaries.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1460, 6, true);
            Recomp.NoteBlock(ctx, 0x020b1464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b1464);
            uint _27_ = ctx.R13;
            // Pushes R3–R7 and R14 as a 24-byte frame with the lowest register at the lowest
            // address; the pop at the end reads them back in the same order.
            uint _28_ = _27_ - 24;
            Memory.Write32(_28_, ctx.R3);
            Memory.Write32(_28_ + 4, ctx.R4);
            Memory.Write32(_28_ + 8, ctx.R5);
            Memory.Write32(_28_ + 12, ctx.R6);
            Memory.Write32(_28_ + 16, ctx.R7);
            Memory.Write32(_28_ + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_28_, 6, true);
            ctx.R13 = _27_ - 24;
            // R6 is the table index and starts at 0.
            ctx.R6 = 0;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R6;
            // R7 = 0 - 1 - 2 = 0xFFFFFFFD; it stays unchanged across the loop as the second
            // argument to FUN_020A53D4.
            ctx.R0 -= 1;
            ctx.R7 = ctx.R0;
            ctx.R7 -= 2;
            // Entering the loop at its test means a table whose first word is zero runs no
            // iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b14a6, true);
            goto loc_020b14a6;
            loc_020b1470:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1460, 5, true);
            Recomp.NoteBlock(ctx, 0x020b1470);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b1470);
            // R1 still holds the entry's first word loaded by the loop test, and R2 becomes ~0 =
            // 0xFFFFFFFF, so the call is FUN_020A4458(R5, entry[0], -1).
            ctx.R2 = 0;
            uint _33_ = ctx.R5;
            uint _34_ = 0;
            // Adding zero copies R5 into R0 and can neither carry nor overflow, so C and V always
            // end up false.
            uint _35_ = _33_ + _34_;
            ctx.C = _35_ < _33_;
            ctx.V = (int)((_33_ ^ _35_) & (_34_ ^ _35_)) < 0;
            ctx.R0 = _35_;
            ctx.R2 = ~ctx.R2;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
            // R14 gets the return label with bit 0 set to mark Thumb; the active-call push and pop
            // bracket the callee.
            ctx.R14 = 0x020b147b;
            Recomp.PushActiveCall(0x020b147a);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves an unwind in progress that does not resume at this label, the
            // routine returns at once and leaves its stack frame unpopped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b147a)) return;
            loc_020b147a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1460, 3, true) + CPUTiming.FetchCycles(0x020b1480, 2, true);
            // R4 points at the current entry; this passes entry[1], with R2 = 0, to FUN_020A4980.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            uint _36_ = ctx.R5;
            uint _37_ = 0;
            uint _38_ = _36_ + _37_;
            ctx.C = _38_ < _36_;
            ctx.V = (int)((_36_ ^ _38_) & (_37_ ^ _38_)) < 0;
            ctx.R0 = _38_;
            uint _45_ = 0;
            ctx.N = (int)_45_ < 0;
            ctx.Z = _45_ == 0;
            ctx.R2 = _45_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4980, true);
            ctx.R14 = 0x020b1485;
            Recomp.PushActiveCall(0x020b1484);
            Funcs.FUN_020A4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b1484)) return;
            loc_020b1484:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1480, 5, true);
            // Passes entry[2] and entry[3] in R1 and R2.
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            uint _39_ = ctx.R5;
            uint _40_ = 0;
            uint _41_ = _39_ + _40_;
            ctx.N = (int)_41_ < 0;
            ctx.Z = _41_ == 0;
            ctx.C = _41_ < _39_;
            ctx.V = (int)((_39_ ^ _41_) & (_40_ ^ _41_)) < 0;
            ctx.R0 = _41_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4af4, true);
            ctx.R14 = 0x020b148f;
            Recomp.PushActiveCall(0x020b148e);
            Funcs.FUN_020A4AF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b148e)) return;
            loc_020b148e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1480, 6, true);
            ctx.R1 = 0;
            ctx.R2 = Loads.Word(ctx.R4);
            uint _42_ = ctx.R5;
            uint _43_ = 0;
            uint _44_ = _42_ + _43_;
            ctx.C = _44_ < _42_;
            ctx.V = (int)((_42_ ^ _44_) & (_43_ ^ _44_)) < 0;
            ctx.R0 = _44_;
            // R1 becomes ~0 = -1 and R2 is entry[0], the same word passed earlier to FUN_020A4458.
            ctx.R1 = ~ctx.R1;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4a88, true);
            ctx.R14 = 0x020b149b;
            Recomp.PushActiveCall(0x020b149a);
            Funcs.FUN_020A4A88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b149a)) return;
            loc_020b149a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b1480, 3, true) + CPUTiming.FetchCycles(0x020b14a0, 2, true);
            // Calls FUN_020A53D4(R5, 0xFFFFFFFD, 0) once per entry.
            ctx.R0 = ctx.R5;
            uint _50_ = ctx.R7;
            uint _51_ = 0;
            uint _52_ = _50_ + _51_;
            ctx.C = _52_ < _50_;
            ctx.V = (int)((_50_ ^ _52_) & (_51_ ^ _52_)) < 0;
            ctx.R1 = _52_;
            uint _53_ = 0;
            ctx.N = (int)_53_ < 0;
            ctx.Z = _53_ == 0;
            ctx.R2 = _53_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4, true);
            ctx.R14 = 0x020b14a5;
            Recomp.PushActiveCall(0x020b14a4);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14a4)) return;
            loc_020b14a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14a0, 1, true);
            // Advances to the next entry; R6 counts entries, not bytes.
            ctx.R6 += 1;
            loc_020b14a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14a0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b14f4);
            ctx.R0 = 0x0210ab7c;
            // Entries are 16 bytes apart, so index 2 gives offset 32 and R4 = 0x0210ab9c.
            ctx.R1 = ctx.R6 << 4;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            // A zero first word ends the table; any other value runs the body again.
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b1470, true);
                goto loc_020b1470;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14a0, 7, true);
            // R6 is reused as the constant 0xFFFFFFFF for the calls that follow.
            ctx.R6 = 0;
            ctx.R6 = ~ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b14f8);
            // Calls FUN_020A4458(R5, 0x0210ab70, -1), the same callee as in the loop but with a
            // fixed second argument.
            ctx.R1 = 0x0210ab70;
            ctx.R0 = ctx.R5;
            uint _57_ = ctx.R6;
            uint _58_ = 0;
            uint _59_ = _57_ + _58_;
            ctx.N = (int)_59_ < 0;
            ctx.Z = _59_ == 0;
            ctx.C = _59_ < _57_;
            ctx.V = (int)((_57_ ^ _59_) & (_58_ ^ _59_)) < 0;
            ctx.R2 = _59_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
            ctx.R14 = 0x020b14c1;
            Recomp.PushActiveCall(0x020b14c0);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14c0)) return;
            loc_020b14c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14c0, 4, true);
            uint _64_ = ctx.R5;
            uint _65_ = 0;
            uint _66_ = _64_ + _65_;
            ctx.V = (int)((_64_ ^ _66_) & (_65_ ^ _66_)) < 0;
            ctx.R0 = _66_;
            // 0xFFFFFFFF >> 17 gives R1 = 0x7FFF, and C takes bit 16, the last bit shifted out,
            // which is 1. R2 is not set here, so FUN_020A4490 receives whatever the previous call
            // left in it.
            uint _61_ = ctx.R6 >> 17;
            ctx.N = (int)_61_ < 0;
            ctx.Z = _61_ == 0;
            ctx.C = (ctx.R6 & 65536u) != 0;
            ctx.R1 = _61_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
            ctx.R14 = 0x020b14c9;
            Recomp.PushActiveCall(0x020b14c8);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14c8)) return;
            loc_020b14c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14c0, 6, true);
            // R4 = 0xFFFFFFFD, the same value as R7, and it is held for both later calls to
            // FUN_020A53D4.
            ctx.R4 = ctx.R6;
            ctx.R4 -= 2;
            ctx.R0 = ctx.R5;
            uint _68_ = ctx.R4;
            uint _69_ = 0;
            uint _70_ = _68_ + _69_;
            ctx.C = _70_ < _68_;
            ctx.V = (int)((_68_ ^ _70_) & (_69_ ^ _70_)) < 0;
            ctx.R1 = _70_;
            uint _71_ = 0;
            ctx.N = (int)_71_ < 0;
            ctx.Z = _71_ == 0;
            ctx.R2 = _71_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4, true);
            ctx.R14 = 0x020b14d5;
            Recomp.PushActiveCall(0x020b14d4);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14d4)) return;
            loc_020b14d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14c0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b14fc);
            // Repeats the FUN_020A4458 call with a second fixed address and R2 = -1.
            ctx.R1 = 0x0210ab79;
            ctx.R0 = ctx.R5;
            uint _72_ = ctx.R6;
            uint _73_ = 0;
            uint _74_ = _72_ + _73_;
            ctx.N = (int)_74_ < 0;
            ctx.Z = _74_ == 0;
            ctx.C = _74_ < _72_;
            ctx.V = (int)((_72_ ^ _74_) & (_73_ ^ _74_)) < 0;
            ctx.R2 = _74_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458, true);
            ctx.R14 = 0x020b14df;
            Recomp.PushActiveCall(0x020b14de);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14de)) return;
            loc_020b14de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14c0, 1, true) + CPUTiming.FetchCycles(0x020b14e0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b1500);
            // R1 carries a fixed 32-bit constant to FUN_020A44D4; R2 keeps whatever the previous
            // call left.
            ctx.R1 = 0x40490fdb;
            uint _75_ = ctx.R5;
            uint _76_ = 0;
            uint _77_ = _75_ + _76_;
            ctx.N = (int)_77_ < 0;
            ctx.Z = _77_ == 0;
            ctx.C = _77_ < _75_;
            ctx.V = (int)((_75_ ^ _77_) & (_76_ ^ _77_)) < 0;
            ctx.R0 = _77_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a44d4, true);
            ctx.R14 = 0x020b14e7;
            Recomp.PushActiveCall(0x020b14e6);
            Funcs.FUN_020A44D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14e6)) return;
            loc_020b14e6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b14e0, 5, true);
            ctx.R0 = ctx.R5;
            uint _79_ = ctx.R4;
            uint _80_ = 0;
            uint _81_ = _79_ + _80_;
            ctx.C = _81_ < _79_;
            ctx.V = (int)((_79_ ^ _81_) & (_80_ ^ _81_)) < 0;
            ctx.R1 = _81_;
            uint _78_ = 0;
            ctx.N = (int)_78_ < 0;
            ctx.Z = _78_ == 0;
            ctx.R2 = _78_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4, true);
            ctx.R14 = 0x020b14f1;
            Recomp.PushActiveCall(0x020b14f0);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b14f0)) return;
            loc_020b14f0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b14e0, 2, true);
            // The routine's result is 0 in R0.
            uint _82_ = 0;
            ctx.N = (int)_82_ < 0;
            ctx.Z = _82_ == 0;
            ctx.R0 = _82_;
            uint _83_ = ctx.R13;
            uint _84_ = _83_;
            // Restores the six saved words; the last one is the return target and does not go back
            // into R14.
            ctx.R3 = Memory.Read32(_84_);
            ctx.R4 = Memory.Read32(_84_ + 4);
            ctx.R5 = Memory.Read32(_84_ + 8);
            ctx.R6 = Memory.Read32(_84_ + 12);
            ctx.R7 = Memory.Read32(_84_ + 16);
            uint _85_ = Memory.Read32(_84_ + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_84_, 6, false);
            ctx.R13 = _83_ + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_85_, (_85_ & 1) != 0);
            // A popped target that differs from the entry return address is dispatched. The two
            // loop labels continue in place, and any other address inside this routine's code
            // range raises JumpError. Addresses outside that range go through IndirectJump
            // followed by TailJump toward the original return address.
            if ((_85_ & ~1u) != returnAddress)
            {
                switch (_85_ & ~1u)
                {
                    case 0x020b1470: goto loc_020b1470;
                    case 0x020b14a6: goto loc_020b14a6;
                }
                // Unsigned subtraction makes this a single range test: targets from 0x020b1466 up
                // to 0x020b1503 count as inside, and anything below 0x020b1466 wraps to a huge
                // value and fails.
                if ((_85_ & ~1u) - 0x020b1466u < 158)
                {
                    throw Recomp.JumpError("FUN_020B1464", 0x020b14f2, _85_);
                }
                uint _86_ = ctx.R14;
                Recomp.IndirectJump(ctx, _85_);
                Recomp.TailJump(ctx, _86_, returnAddress);
            }
            // Bit 0 of the target sets the CPSR Thumb bit (bit 5), so a return to an address with
            // bit 0 clear switches to ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_85_ & 1) << 5, 0xFF);
        }
    }
}
