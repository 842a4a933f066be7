/*
 * Runs the ARM9 routine at 0x020058B8 against the RecompContext registers, emulated memory and the
 * scheduler's cycle count, treating the R0 word on entry as a flag argument kept at [SP]. It
 * brackets its work with FUN_02004984 and FUN_02004998 and reads a record based at 0x02113E34. If
 * the word at +8 is non-zero, it loops through FUN_02005790, FUN_02003BB8 and FUN_02006050 until
 * the count at +28 is below 8 and FUN_02006050 returns a non-negative value. It then stores the +8
 * word into a word table at 0x02113E58, clears +8 and +12, bumps the counters at +28 and +32, and
 * may call FUN_02005B14. Labels named after guest addresses let a pending resume, or a popped
 * return address, re-enter the routine mid-way.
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
        /// Detected calling conventions:
        /// - r0: function parameter
        /// </summary>
        public static void FUN_020058B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020058B8);
            // savedState is the caller's return address with bit 0 cleared. Each frame pop
            // compares its popped address with this value to tell a plain return from a jump
            // somewhere else.
            uint savedState = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, each TakePendingResume probes one address and the first
            // match jumps to its label. The list holds every call-return site and every branch
            // target in the routine, so entry can land in any block without re-running the
            // prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020058C0)) goto Resumepoint_0x20058C0;
                if (Recomp.TakePendingResume(0x020058CE)) goto Resumepoint_0x20058CE;
                if (Recomp.TakePendingResume(0x020058D2)) goto Resumepoint_0x20058D2;
                if (Recomp.TakePendingResume(0x020058E4)) goto Resumepoint_0x20058E4;
                if (Recomp.TakePendingResume(0x020058E8)) goto Resumepoint_0x20058E8;
                if (Recomp.TakePendingResume(0x020058EA)) goto Resumepoint_0x20058EA;
                if (Recomp.TakePendingResume(0x020058F0)) goto Resumepoint_0x20058F0;
                if (Recomp.TakePendingResume(0x02005902)) goto Resumepoint_0x2005902;
                if (Recomp.TakePendingResume(0x02005906)) goto Resumepoint_0x2005906;
                if (Recomp.TakePendingResume(0x02005910)) goto Resumepoint_0x2005910;
                if (Recomp.TakePendingResume(0x0200591C)) goto Resumepoint_0x200591C;
                if (Recomp.TakePendingResume(0x0200592E)) goto Resumepoint_0x200592E;
                if (Recomp.TakePendingResume(0x02005932)) goto Resumepoint_0x2005932;
                if (Recomp.TakePendingResume(0x02005936)) goto Resumepoint_0x2005936;
                if (Recomp.TakePendingResume(0x0200593C)) goto Resumepoint_0x200593C;
                if (Recomp.TakePendingResume(0x02005942)) goto Resumepoint_0x2005942;
                if (Recomp.TakePendingResume(0x02005946)) goto Resumepoint_0x2005946;
                if (Recomp.TakePendingResume(0x02005952)) goto Resumepoint_0x2005952;
                if (Recomp.TakePendingResume(0x0200595E)) goto Resumepoint_0x200595E;
                if (Recomp.TakePendingResume(0x02005962)) goto Resumepoint_0x2005962;
                if (Recomp.TakePendingResume(0x02005972)) goto Resumepoint_0x2005972;
                if (Recomp.TakePendingResume(0x02005976)) goto Resumepoint_0x2005976;
                if (Recomp.TakePendingResume(0x0200598C)) goto Resumepoint_0x200598C;
                if (Recomp.TakePendingResume(0x020059A4)) goto Resumepoint_0x20059A4;
                if (Recomp.TakePendingResume(0x020059B0)) goto Resumepoint_0x20059B0;
            }
            // Block-head cycle charge. HandleEvents runs here and at 0x020058EA and 0x02005936,
            // the two loop heads, so scheduled events are served on each loop pass and not only
            // once per call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058A0, 4, true);
            Recomp.NoteBlock(ctx, 0x020058B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020058B8);
            // Emulates a push of R3-R7 and LR: six words from SP-24 upward, with LR in the top
            // slot at SP-4. SequentialSaving is subtracted as a rebate for the sequential stores,
            // and SP is lowered only after all six writes.
            uint _currentStack0 = ctx.R13;
            uint _stackPointer = _currentStack0 - 24;
            Memory.Write32(_stackPointer, ctx.R3); Memory.Write32(_stackPointer + 4, ctx.R4); Memory.Write32(_stackPointer + 8, ctx.R5); Memory.Write32(_stackPointer + 12, ctx.R6); Memory.Write32(_stackPointer + 16, ctx.R7); Memory.Write32(_stackPointer + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackPointer, 6, true);
            ctx.R13 = _currentStack0 - 24;
            // Overwrites the lowest slot, the saved R3, with the argument in R0. The bit tests
            // below read this word at [SP]: bit 0 after 0x020058D2 and 0x0200591C, and bit 1 after
            // 0x020059A4. Each pop later loads it into R3.
            Memory.Write32(ctx.R13, ctx.R0);

            // Call pattern used throughout. Charge the jump, set R14 to the return site with bit 0
            // set (0x020058C1 returns to 0x020058C0), push the site, call, then pop it. If the
            // callee is unwinding and this site cannot resume, the routine returns at once and
            // leaves its guest frame on the stack.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x020058C1;
            Recomp.PushActiveCall(0x020058C0);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // The site address passed to PushActiveCall and TryResumeAt is also the name of the
            // label that follows and an entry in the resume list. All three must stay equal if a
            // call site changes.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020058C0)) return;
            Resumepoint_0x20058C0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058C0, 5, true);
            // The result of FUN_02004984 is kept in R5 and later handed back to FUN_02004998. R4
            // becomes the base 0x02113E34 for the fields at +8, +12, +24, +28 and +32.
            // ReadWordCycles charges the literal read at 0x020059B4, while the value itself is
            // used as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020059B4);
            ctx.R4 = 0x02113E34;
            ctx.R5 = ctx.R0;
            // Emulates CMP R1,#0 on the word at +8 and sets all four flags as the guest
            // subtraction would. Only Z picks the branch: a non-zero word goes to 0x020058D2.
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            uint _frameBias0 = ctx.R1;
            uint _frameBias1 = 0x0;
            uint _frameBias2 = _frameBias0 - _frameBias1;
            // V follows the subtraction overflow rule: the operands differ in sign and the
            // result's sign differs from the first operand. With 0 as the second operand it is
            // always false, and C is always true.
            ctx.N = (int)_frameBias2 < 0;
            ctx.Z = _frameBias2 == 0;
            ctx.C = _frameBias0 >= _frameBias1;
            ctx.V = (((_frameBias0 ^ _frameBias1) & (_frameBias0 ^ _frameBias2)) & 0x80000000) != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020058D2, true);
                goto Resumepoint_0x20058D2;
            }
            // The word at +8 is zero. R0 still holds FUN_02004984's result and goes straight to
            // FUN_02004998, after which the routine returns 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058C0, 2, true);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020058CF;
            Recomp.PushActiveCall(0x020058CE);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020058CE)) return;
            Resumepoint_0x20058CE:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020058C0, 2, true);
            // Returns 1, with N and Z set as a flag-setting move would set them.
            uint _returnValue3 = 1;
            ctx.N = (int)_returnValue3 < 0; ctx.Z = _returnValue3 == 0;
            ctx.R0 = _returnValue3;
            uint _currentStack4 = ctx.R13;
            uint _framePointer = _currentStack4;
            // Each pop reads the frame bottom-up: the argument word at [SP] into R3, then R4-R7,
            // then the saved LR at SP+20 as the return address. SP rises by 24 afterwards.
            ctx.R3 = Memory.Read32(_framePointer); ctx.R4 = Memory.Read32(_framePointer + 4); ctx.R5 = Memory.Read32(_framePointer + 8); ctx.R6 = Memory.Read32(_framePointer + 12); ctx.R7 = Memory.Read32(_framePointer + 16);
            uint _return5 = Memory.Read32(_framePointer + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_framePointer, 6, false);
            ctx.R13 = _currentStack4 + 24;
            // The jump is charged with the popped address and its bit 0 before the address is
            // examined.
            Scheduler.Cycles += CPUTiming.JumpCycles(_return5, (_return5 & 1) != 0);
            // A popped address that differs from savedState is treated as a jump. A known label in
            // this routine is entered directly. Any other even address from 0x020058BA to
            // 0x020059BE throws JumpError; the unsigned subtraction makes lower addresses wrap
            // high. For example, 0x020058B8 gives 0xFFFFFFFE and skips the throw. Every remaining
            // address goes through IndirectJump and then TailJump.
            if ((_return5 & 0xFFFFFFFE) != savedState) {
                switch (_return5 & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_return5 & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x020058D0, _return5);
                // _funcPtr captures R14 before IndirectJump runs, and TailJump receives it
                // together with savedState.
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _return5);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return address on return.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_return5 & 0x1) << 5, 0xFF);
            return;
            Resumepoint_0x20058D2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058C0, 3, true);
            // Compares the count at +28 with 8. N != V is the signed less-than test, so 7 or
            // below, negatives included, goes to 0x02005906. For example, 5 - 8 = -3 sets N with V
            // clear and branches, while 8 leaves N = V = false and falls through.
            ctx.R1 = Loads.Word(ctx.R4 + 28);
            uint _frameBias9 = ctx.R1;
            uint _frameBias10 = 0x8;
            uint _frameBias11 = _frameBias9 - _frameBias10;
            ctx.N = (int)_frameBias11 < 0;
            ctx.C = _frameBias9 >= _frameBias10;
            ctx.V = (((_frameBias9 ^ _frameBias10) & (_frameBias9 ^ _frameBias11)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005906, true);
                goto Resumepoint_0x2005906;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058C0, 4, true);
            // The count is 8 or more. Bit 0 of the argument word chooses the loop at 0x020058E8
            // when set, or an immediate exit returning 0 when clear. R2 = 1 here is also the value
            // copied into R6 at 0x020058E8 on the fall-in path.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R2 = 0x1;
            uint _bitSource12 = ctx.R1;
            uint _bitSource13 = ctx.R2;
            uint _bitBase14 = _bitSource12 & _bitSource13;
            ctx.N = (int)_bitBase14 < 0;
            ctx.Z = _bitBase14 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020058E8, true);
                goto Resumepoint_0x20058E8;
            }
            // Bit 0 is clear. R0 is still FUN_02004984's result and goes to FUN_02004998 before
            // the routine returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 2, true);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020058E5;
            Recomp.PushActiveCall(0x020058E4);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020058E4)) return;
            Resumepoint_0x20058E4:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020058E0, 2, true);
            // The only exit whose R0 is a constant 0.
            uint _returnValue15 = 0;
            ctx.N = (int)_returnValue15 < 0; ctx.Z = _returnValue15 == 0;
            ctx.R0 = _returnValue15;
            uint _currentStack16 = ctx.R13;
            uint _framePointer17 = _currentStack16;
            ctx.R3 = Memory.Read32(_framePointer17); ctx.R4 = Memory.Read32(_framePointer17 + 4); ctx.R5 = Memory.Read32(_framePointer17 + 8); ctx.R6 = Memory.Read32(_framePointer17 + 12); ctx.R7 = Memory.Read32(_framePointer17 + 16);
            uint _return18 = Memory.Read32(_framePointer17 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_framePointer17, 6, false);
            ctx.R13 = _currentStack16 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_return18, (_return18 & 1) != 0);
            if ((_return18 & 0xFFFFFFFE) != savedState) {
                switch (_return18 & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_return18 & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x020058E6, _return18);
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _return18);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_return18 & 0x1) << 5, 0xFF);
            return;
            Resumepoint_0x20058E8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 1, true);
            // R6 takes R2, which is 1 when reached from the bit test above. R6 is then
            // FUN_02005790's argument on each pass and the return value after 0x02005902.
            ctx.R6 = ctx.R2;
            Resumepoint_0x20058EA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 3, true);
            // Loop head with an event check. Adding 0 emulates a flag-setting move, so R0 = R6
            // with C and V always false. For example, R6 = 1 gives N = Z = C = V = false.
            Recomp.NoteBlock(ctx, 0x020058EA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020058EA);
            uint _frameBias21 = ctx.R6;
            uint _frameBias22 = 0x0;
            uint _frameBias23 = _frameBias21 + _frameBias22;
            ctx.N = (int)_frameBias23 < 0;
            ctx.Z = _frameBias23 == 0;
            ctx.C = _frameBias23 < _frameBias21;
            ctx.V = (((_frameBias21 ^ _frameBias23) & (_frameBias22 ^ _frameBias23)) & 0x80000000) != 0;
            ctx.R0 = _frameBias23;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
            ctx.R14 = 0x020058F1;
            Recomp.PushActiveCall(0x020058F0);
            Funcs.FUN_02005790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020058F0)) return;
            Resumepoint_0x20058F0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 3, true);
            // Repeats FUN_02005790 while +28 is still 8 or more, signed, when N == V after
            // subtracting 8. This compare writes only N and V, which is all the signed test reads.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint _frameBias24 = ctx.R0;
            uint _frameBias25 = 0x8;
            uint _frameBias26 = _frameBias24 - _frameBias25;
            ctx.N = (int)_frameBias26 < 0;
            ctx.V = (((_frameBias24 ^ _frameBias25) & (_frameBias24 ^ _frameBias26)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020058EA, true);
                goto Resumepoint_0x20058EA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 3, true);
            // Once +28 drops below 8, a non-zero +8 word continues at 0x02005906. A zero word ends
            // the loop: R5 goes to FUN_02004998 and R6 becomes the return value.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            uint _frameBias27 = ctx.R0;
            uint _frameBias28 = 0x0;
            uint _frameBias29 = _frameBias27 - _frameBias28;
            ctx.Z = _frameBias29 == 0;
            ctx.V = (((_frameBias27 ^ _frameBias28) & (_frameBias27 ^ _frameBias29)) & 0x80000000) != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005906, true);
                goto Resumepoint_0x2005906;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058E0, 2, true) + CPUTiming.FetchCycles(0x02005900, 1, true);
            uint _frameBias30 = ctx.R5;
            uint _frameBias31 = 0x0;
            uint _frameBias32 = _frameBias30 + _frameBias31;
            ctx.N = (int)_frameBias32 < 0;
            ctx.Z = _frameBias32 == 0;
            ctx.C = _frameBias32 < _frameBias30;
            ctx.V = (((_frameBias30 ^ _frameBias32) & (_frameBias31 ^ _frameBias32)) & 0x80000000) != 0;
            ctx.R0 = _frameBias32;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02005903;
            Recomp.PushActiveCall(0x02005902);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005902)) return;
            Resumepoint_0x2005902:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005900, 2, true);
            // Returns R6 moved with flags, which is 1 on the path through 0x020058E8. The pop then
            // follows the same savedState dispatch as every other exit.
            uint _frameBias33 = ctx.R6;
            uint _frameBias34 = 0x0;
            uint _frameBias35 = _frameBias33 + _frameBias34;
            ctx.N = (int)_frameBias35 < 0;
            ctx.Z = _frameBias35 == 0;
            ctx.C = _frameBias35 < _frameBias33;
            ctx.V = (((_frameBias33 ^ _frameBias35) & (_frameBias34 ^ _frameBias35)) & 0x80000000) != 0;
            ctx.R0 = _frameBias35;
            uint _currentStack36 = ctx.R13;
            uint _nextFrame = _currentStack36;
            ctx.R3 = Memory.Read32(_nextFrame); ctx.R4 = Memory.Read32(_nextFrame + 4); ctx.R5 = Memory.Read32(_nextFrame + 8); ctx.R6 = Memory.Read32(_nextFrame + 12); ctx.R7 = Memory.Read32(_nextFrame + 16);
            uint _resumeState = Memory.Read32(_nextFrame + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_nextFrame, 6, false);
            ctx.R13 = _currentStack36 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_resumeState, (_resumeState & 0x1) != 0);
            if ((_resumeState & 0xFFFFFFFE) != savedState) {
                switch (_resumeState & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_resumeState & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x02005904, _resumeState);
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _resumeState);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_resumeState & 0x1) << 5, 0xFF);
            return;
            Resumepoint_0x2005906:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005900, 5, true);
            // Sets R0 = 0x02114100 and R1 = 6 << 10 = 0x1800 for FUN_02003BB8. C is read from bit
            // 22 of R1, the last bit shifted out by LSL #10, before R1 is overwritten. For 6 that
            // bit is 0, so C is false.
            ctx.R1 = 0x6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020059B8);
            ctx.R0 = 0x02114100;
            uint _shiftSource90 = ctx.R1;
            uint _shiftSource91 = 0xA;
            uint _shiftBase92 = _shiftSource90 << (int)_shiftSource91;
            ctx.N = (int)_shiftBase92 < 0;
            ctx.Z = _shiftBase92 == 0;
            ctx.C = (ctx.R1 & 0x400000) != 0;
            ctx.R1 = _shiftBase92;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8, false);
            ctx.R14 = 0x02005911;
            Recomp.PushActiveCall(0x02005910);
            Funcs.FUN_02003BB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005910)) return;
            Resumepoint_0x2005910:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005900, 6, true);
            // Arguments for FUN_02006050 are R0 = 7, R1 = the word at +8 and R2 = 0. R6 is cleared
            // with flags, so the exits reached from here return 0 unless the loop body changes R6.
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            ctx.R0 = 0x7;
            ctx.R2 = 0x0;
            uint _frameBias93 = 0x0;
            ctx.N = (int)_frameBias93 < 0;
            ctx.Z = _frameBias93 == 0;
            ctx.R6 = _frameBias93;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            ctx.R14 = 0x0200591D;
            Recomp.PushActiveCall(0x0200591C);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200591C)) return;
            Resumepoint_0x200591C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005900, 2, true);
            // Compares FUN_02006050's result with 0. V is always false here, so N == V means
            // non-negative; that case goes to 0x02005976 to record the +8 word. A negative result
            // checks bit 0 of the argument.
            uint _frameBias94 = ctx.R0;
            uint _frameBias95 = 0x0;
            uint _frameBias99 = _frameBias94 - _frameBias95;
            ctx.N = (int)_frameBias99 < 0;
            ctx.V = (((_frameBias94 ^ _frameBias95) & (_frameBias94 ^ _frameBias99)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005976, true);
                goto Resumepoint_0x2005976;
            }
            // Bit 0 set goes to 0x02005932 and the retry loop. Bit 0 clear hands R5 to
            // FUN_02004998 and returns R6, which is 0 from the block after 0x02005910.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005920, 4, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x1;
            uint _bitSource100 = ctx.R0;
            uint _bitSource101 = ctx.R1;
            uint _bitBase102 = _bitSource100 & _bitSource101;
            ctx.Z = _bitBase102 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005932, true);
                goto Resumepoint_0x2005932;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005920, 3, true);
            uint _frameBias103 = ctx.R5;
            uint _frameBias104 = 0x0;
            uint _frameBias105 = _frameBias103 + _frameBias104;
            ctx.N = (int)_frameBias105 < 0;
            ctx.Z = _frameBias105 == 0;
            ctx.C = _frameBias105 < _frameBias103;
            ctx.V = (((_frameBias103 ^ _frameBias105) & (_frameBias104 ^ _frameBias105)) & 0x80000000) != 0;
            ctx.R0 = _frameBias105;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200592F;
            Recomp.PushActiveCall(0x0200592E);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200592E)) return;
            Resumepoint_0x200592E:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005920, 2, true);
            uint _frameBias118 = ctx.R6;
            uint _frameBias119 = 0x0;
            uint _frameBias120 = _frameBias118 + _frameBias119;
            ctx.N = (int)_frameBias120 < 0;
            ctx.Z = _frameBias120 == 0;
            ctx.C = _frameBias120 < _frameBias118;
            ctx.V = (((_frameBias118 ^ _frameBias120) & (_frameBias119 ^ _frameBias120)) & 0x80000000) != 0;
            ctx.R0 = _frameBias120;
            uint _currentStack121 = ctx.R13;
            uint _nextFrame122 = _currentStack121;
            ctx.R3 = Memory.Read32(_nextFrame122); ctx.R4 = Memory.Read32(_nextFrame122 + 4); ctx.R5 = Memory.Read32(_nextFrame122 + 8); ctx.R6 = Memory.Read32(_nextFrame122 + 12); ctx.R7 = Memory.Read32(_nextFrame122 + 16);
            uint _resumeState123 = Memory.Read32(_nextFrame122 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_nextFrame122, 6, false);
            ctx.R13 = _currentStack121 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_resumeState123, (_resumeState123 & 0x1) != 0);
            if ((_resumeState123 & 0xFFFFFFFE) != savedState) {
                switch (_resumeState123 & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_resumeState123 & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x02005930, _resumeState123);
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _resumeState123);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_resumeState123 & 0x1) << 5, 0xFF);
            return;
            Resumepoint_0x2005932:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005920, 2, true);
            // R7 = 7 becomes the R0 argument for FUN_02006050 in the retry check at 0x02005962,
            // matching the 7 passed after 0x02005910.
            ctx.R7 = 0x7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005962, true);
            goto Resumepoint_0x2005962;
            Resumepoint_0x2005936:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005920, 3, true);
            // Retry body with an event check on each pass. It hands R5 to FUN_02004998, calls
            // FUN_02005790 with R6 (0 when entered from the 0x02005906 path), then calls
            // FUN_02004984 again.
            Recomp.NoteBlock(ctx, 0x02005936);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005936);
            uint _frameBias40 = ctx.R5;
            uint _frameBias41 = 0x0;
            uint _frameBias42 = _frameBias40 + _frameBias41;
            ctx.N = (int)_frameBias42 < 0;
            ctx.Z = _frameBias42 == 0;
            ctx.C = _frameBias42 < _frameBias40;
            ctx.V = (((_frameBias40 ^ _frameBias42) & (_frameBias41 ^ _frameBias42)) & 0x80000000) != 0;
            ctx.R0 = _frameBias42;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200593D;
            Recomp.PushActiveCall(0x0200593C);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200593C)) return;
            Resumepoint_0x200593C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005920, 2, true) + CPUTiming.FetchCycles(0x02005940, 1, true);
            uint _frameBias43 = ctx.R6;
            uint _frameBias44 = 0x0;
            uint _frameBias45 = _frameBias43 + _frameBias44;
            ctx.N = (int)_frameBias45 < 0;
            ctx.Z = _frameBias45 == 0;
            ctx.C = _frameBias45 < _frameBias43;
            ctx.V = (((_frameBias43 ^ _frameBias45) & (_frameBias44 ^ _frameBias45)) & 0x80000000) != 0;
            ctx.R0 = _frameBias45;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
            ctx.R14 = 0x02005943;
            Recomp.PushActiveCall(0x02005942);
            Funcs.FUN_02005790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005942)) return;
            Resumepoint_0x2005942:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005940, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02005947;
            Recomp.PushActiveCall(0x02005946);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005946)) return;
            Resumepoint_0x2005946:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005940, 6, true);
            // R5 takes the fresh FUN_02004984 result, so the next FUN_02004998 call on any path
            // receives the latest value. FUN_02003BB8 then gets 0x02114100 and 0x1800 again, as at
            // 0x02005906.
            uint _frameBias87 = ctx.R0;
            uint _frameBias88 = 0x0;
            uint _frameBias89 = _frameBias87 + _frameBias88;
            ctx.V = (((_frameBias87 ^ _frameBias89) & (_frameBias88 ^ _frameBias89)) & 0x80000000) != 0;
            ctx.R5 = _frameBias89;
            ctx.R1 = 0x6;
            // Same literal-read charge as at 0x02005906, since both loads of 0x02114100 use the
            // pool word at 0x020059B8.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020059B8);
            ctx.R0 = 0x02114100;
            uint _shiftSource134 = ctx.R1;
            uint _shiftSource135 = 0xA;
            uint _shiftBase136 = _shiftSource134 << (int)_shiftSource135;
            ctx.N = (int)_shiftBase136 < 0;
            ctx.Z = _shiftBase136 == 0;
            ctx.C = (ctx.R1 & 0x400000) != 0;
            ctx.R1 = _shiftBase136;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8, false);
            ctx.R14 = 0x02005953;
            Recomp.PushActiveCall(0x02005952);
            Funcs.FUN_02003BB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005952)) return;
            Resumepoint_0x2005952:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005940, 3, true);
            // A non-zero +8 word goes on to the checks at 0x02005962. A zero word hands R5 to
            // FUN_02004998 and returns 1.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            uint _frameBias128 = ctx.R0;
            ctx.Z = _frameBias128 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005962, true);
                goto Resumepoint_0x2005962;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005940, 3, true);
            uint _frameBias131 = ctx.R5;
            uint _frameBias132 = 0x0;
            uint _frameBias133 = _frameBias131 + _frameBias132;
            ctx.N = (int)_frameBias133 < 0;
            ctx.Z = _frameBias133 == 0;
            ctx.C = _frameBias133 < _frameBias131;
            ctx.V = (((_frameBias131 ^ _frameBias133) & (_frameBias132 ^ _frameBias133)) & 0x80000000) != 0;
            ctx.R0 = _frameBias133;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200595F;
            Recomp.PushActiveCall(0x0200595E);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200595E)) return;
            Resumepoint_0x200595E:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005940, 1, true) + CPUTiming.FetchCycles(0x02005960, 1, true);
            uint _returnValue78 = 1;
            ctx.N = (int)_returnValue78 < 0; ctx.Z = _returnValue78 == 0;
            ctx.R0 = _returnValue78;
            uint _currentStack79 = ctx.R13;
            uint _framePointer80 = _currentStack79;
            ctx.R3 = Memory.Read32(_framePointer80); ctx.R4 = Memory.Read32(_framePointer80 + 4); ctx.R5 = Memory.Read32(_framePointer80 + 8); ctx.R6 = Memory.Read32(_framePointer80 + 12); ctx.R7 = Memory.Read32(_framePointer80 + 16);
            uint _return81 = Memory.Read32(_framePointer80 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_framePointer80, 6, false);
            ctx.R13 = _currentStack79 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_return81, (_return81 & 1) != 0);
            if ((_return81 & 0xFFFFFFFE) != savedState) {
                switch (_return81 & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_return81 & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x02005960, _return81);
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _return81);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_return81 & 0x1) << 5, 0xFF);
            return;
            Resumepoint_0x2005962:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005960, 3, true);
            // Loop check. While +28 is 8 or more, the body at 0x02005936 runs again; below 8,
            // FUN_02006050 gets another try.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint _frameBias49 = ctx.R0;
            uint _frameBias50 = 0x8;
            uint _frameBias51 = _frameBias49 - _frameBias50;
            ctx.N = (int)_frameBias51 < 0;
            ctx.V = (((_frameBias49 ^ _frameBias50) & (_frameBias49 ^ _frameBias51)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005936, true);
                goto Resumepoint_0x2005936;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005960, 5, true);
            ctx.R1 = Loads.Word(ctx.R4 + 8);
            // R0 = R7 (7 on the paths shown) and R1 = the word at +8. R2 is cleared with MOVS
            // semantics, so this step leaves N false and Z true, while C and V come from the R7
            // move.
            uint _frameBias55 = ctx.R7;
            uint _frameBias56 = 0x0;
            uint _frameBias57 = _frameBias55 + _frameBias56;
            ctx.C = _frameBias57 < _frameBias55;
            ctx.V = (((_frameBias55 ^ _frameBias57) & (_frameBias56 ^ _frameBias57)) & 0x80000000) != 0;
            ctx.R0 = _frameBias57;
            uint _frameBias58 = 0x0;
            ctx.N = (int)_frameBias58 < 0;
            ctx.Z = _frameBias58 == 0;
            ctx.R2 = _frameBias58;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            ctx.R14 = 0x02005973;
            Recomp.PushActiveCall(0x02005972);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005972)) return;
            Resumepoint_0x2005972:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005960, 2, true);
            // A negative FUN_02006050 result repeats the body at 0x02005936. Zero or positive
            // falls into 0x02005976.
            uint _frameBias107 = ctx.R0;
            uint _frameBias108 = 0x0;
            uint _frameBias109 = _frameBias107 - _frameBias108;
            ctx.N = (int)_frameBias109 < 0;
            ctx.V = (((_frameBias107 ^ _frameBias108) & (_frameBias107 ^ _frameBias109)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005936, true);
                goto Resumepoint_0x2005936;
            }
            Resumepoint_0x2005976:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005960, 5, true) + CPUTiming.FetchCycles(0x02005980, 4, true);
            // Stores the +8 word into the table at 0x02113E58, indexed by the count at +24 (slot =
            // base + index * 4), then increments the index. For example, index 3 writes to
            // 0x02113E64 and stores 4 back to +24.
            ctx.R1 = Loads.Word(ctx.R4 + 24);
            ctx.R3 = Loads.Word(ctx.R4 + 8);
            // The table base is charged as a read of the literal at 0x020059BC.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020059BC);
            ctx.R0 = 0x02113E58;
            ctx.R2 = ctx.R1 << 2;
            Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
            ctx.R0 = ctx.R1 + 1;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            // The index stays in 0..8 when it starts there. A new value greater than 8 (not Z and
            // N == V) is reset to 0; anything up to 8 skips to 0x0200598C. For example, index 8
            // writes slot 8, becomes 9 and resets to 0, while index 7 becomes 8 and stays.
            uint _frameBias169 = ctx.R0;
            uint _frameBias170 = 0x8;
            uint _frameBias171 = _frameBias169 - _frameBias170;
            ctx.N = (int)_frameBias171 < 0;
            ctx.Z = _frameBias171 == 0;
            ctx.V = (((_frameBias169 ^ _frameBias170) & (_frameBias169 ^ _frameBias171)) & 0x80000000) != 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200598C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005980, 2, true);
                ctx.R0 = 0x0;
                Memory.Write32(ctx.R4 + 24, ctx.R0);
            }
            Resumepoint_0x200598C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005980, 10, true) + CPUTiming.FetchCycles(0x020059A0, 2, true);
            // Clears the words at +8 and +12 and increments the counters at +28 and +32, with no
            // wrap. The +28 value is what the compares with 8 after 0x020058D2, 0x020058F0 and
            // 0x02005962 read on later calls.
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            uint _frameBias143 = ctx.R5;
            uint _frameBias144 = 0x0;
            uint _frameBias145 = _frameBias143 + _frameBias144;
            ctx.N = (int)_frameBias145 < 0;
            ctx.Z = _frameBias145 == 0;
            ctx.C = _frameBias145 < _frameBias143;
            ctx.V = (((_frameBias143 ^ _frameBias145) & (_frameBias144 ^ _frameBias145)) & 0x80000000) != 0;
            // R5, the latest FUN_02004984 result, goes to FUN_02004998.
            ctx.R0 = _frameBias145;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020059A5;
            Recomp.PushActiveCall(0x020059A4);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020059A4)) return;
            Resumepoint_0x20059A4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020059A0, 4, true);
            // Bit 1 of the argument word decides whether FUN_02005B14 is called, with R0 as
            // FUN_02004998 left it. Either way the routine returns 1.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x2;
            uint _bitSource146 = ctx.R0;
            uint _bitSource147 = ctx.R1;
            uint _bitBase148 = _bitSource146 & _bitSource147;
            ctx.N = (int)_bitBase148 < 0;
            ctx.Z = _bitBase148 == 0;
            // Z set, meaning bit 1 is clear, only charges the branch. Both paths meet at
            // 0x020059B0, which is also the return site for FUN_02005B14.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020059B0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020059A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B14, true);
                ctx.R14 = 0x020059B1;
                Recomp.PushActiveCall(0x020059B0);
                Funcs.FUN_02005B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020059B0)) return;
            }
            Resumepoint_0x20059B0:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020059A0, 2, true);
            // Final exit returns 1 through the same pop and return-address dispatch as the other
            // exits.
            uint _returnValue160 = 1;
            ctx.N = (int)_returnValue160 < 0; ctx.Z = _returnValue160 == 0;
            ctx.R0 = _returnValue160;
            uint _currentStack161 = ctx.R13;
            uint _nextFrame162 = _currentStack161;
            ctx.R3 = Memory.Read32(_nextFrame162); ctx.R4 = Memory.Read32(_nextFrame162 + 4); ctx.R5 = Memory.Read32(_nextFrame162 + 8); ctx.R6 = Memory.Read32(_nextFrame162 + 12); ctx.R7 = Memory.Read32(_nextFrame162 + 16);
            uint _resumeState163 = Memory.Read32(_nextFrame162 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_nextFrame162, 6, false);
            ctx.R13 = _currentStack161 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_resumeState163, (_resumeState163 & 0x1) != 0);
            if ((_resumeState163 & 0xFFFFFFFE) != savedState) {
                switch (_resumeState163 & 0xFFFFFFFE) {
                case 0x020058D2: goto Resumepoint_0x20058D2;
                case 0x020058E8: goto Resumepoint_0x20058E8;
                case 0x020058EA: goto Resumepoint_0x20058EA;
                case 0x02005906: goto Resumepoint_0x2005906;
                case 0x02005932: goto Resumepoint_0x2005932;
                case 0x02005936: goto Resumepoint_0x2005936;
                case 0x02005962: goto Resumepoint_0x2005962;
                case 0x02005976: goto Resumepoint_0x2005976;
                case 0x0200598C: goto Resumepoint_0x200598C;
                case 0x020059B0: goto Resumepoint_0x20059B0;
                }
                if ((_resumeState163 & 0xFFFFFFFE) - 0x020058BA < 0x106) throw Recomp.JumpError("FUN_020058B8", 0x020059B2, _resumeState163);
                uint _funcPtr = ctx.R14;
                Recomp.IndirectJump(ctx, _resumeState163);
                Recomp.TailJump(ctx, _funcPtr, savedState);
            }
            // A popped address equal to savedState ends here. The Thumb bit is copied from bit 0
            // of that address, and the method then ends.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (_resumeState163 & 0x1) << 5, 0xFF);
        }
    }
}
