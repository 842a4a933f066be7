/*
 * Runs one guest routine on the emulated ARM9 context. It saves R4–R6 and the return address on
 * the emulated stack and reserves a 16-byte frame, then calls FUN_020A532C and fills the frame
 * with that result and the incoming R0. It passes the frame to FUN_02032D04 and that call's low 16
 * bits to FUN_020BDC98. Only when FUN_020BDC98 returns 0 does it call FUN_02032D04 again and then
 * FUN_02060440. R0 is 0 on both exit paths, and cycles are charged block by block as the code
 * runs.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020369D4(RecompContext ctx) {
                NoteEntry(0x020369D4);
                                {
    // _target is the caller's return address with the Thumb bit cleared. The epilogue compares
    // each popped return address against it to decide whether this is a plain return to the
    // caller.
    uint _target = ctx.R14 & ~1u;
    // When a resume is pending, the first call-site address that TakePendingResume accepts picks
    // the label to jump to. This skips the prologue and every step before that call, so guest
    // registers and the stack frame must already hold what they held then.
    if (HasPendingResume) {
        if (TakePendingResume(0x020369DEu)) goto afterCall_0;
        if (TakePendingResume(0x020369F2u)) goto afterCall_1;
        if (TakePendingResume(0x02036A04u)) goto afterCall_2;
        if (TakePendingResume(0x02036A10u)) goto afterCall_3;
        if (TakePendingResume(0x02036A1Cu)) goto afterCall_4;
    }
    // Fetch cycles for the entry block are charged and HandleEvents gets a chance to run before
    // any guest register or memory is changed.
    Cycles += FetchCycles(0x020369C0, 5, true);
    NoteBlock(ctx, 0x020369D4);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020369D4);
    {
        // Stores R4, R5, R6 and R14 in ascending order from R13-16; the epilogue reads them back
        // at the same offsets.
        uint _signedAddr = (ctx.R13)-16;
        Write32(_signedAddr, ctx.R4);
        Write32(_signedAddr+4, ctx.R5);
        Write32(_signedAddr+8, ctx.R6);
        Write32(_signedAddr+12, ctx.R14);
    }
    Cycles -= SequentialSaving((ctx.R13)-16, 4, true);
    // The first subtraction covers the four pushed words and the second reserves a 16-byte local
    // frame, so R13 ends 32 bytes lower and the epilogue adds 16 twice.
    ctx.R13 = ctx.R13-16;
    ctx.R13 = ctx.R13-16;
    {
        // The first argument is copied into R4 so it survives the call; adding 0 always leaves C
        // and V false.
        uint _t1 = ctx.R0;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.N = (int)_result < 0;
        ctx.Z = _result == 0;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R4 = _result;
    }
    Cycles += JumpCycles(0x020A532C, true);
    // Bit 0 of the return address is set, marking a Thumb return, while PushActiveCall and
    // TryResumeAt use the call-site address without that bit.
    ctx.R14 = 0x020369DFu;
    PushActiveCall(0x020369DEu);
    Funcs.FUN_020A532C(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x020369DEu)) return;
    }
    afterCall_0: ;
    Cycles += FetchCycles(0x020369C0, 1, true) + FetchCycles(0x020369E0, 9, true);
    // R5 keeps the frame base. The frame gets the FUN_020A532C result at offsets 0 and 8 and the
    // saved first argument at 4 and 12, and then the frame address goes to FUN_02032D04 in R0 with
    // R1 = 0.
    ctx.R5 = ctx.R13;
    Write32(ctx.R13+8, (ctx.R0));
    Write32(ctx.R13, (ctx.R0));
    {
        uint _t1 = ctx.R5;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R0 = _result;
    }
    ctx.R1 = 0;
    Write32(ctx.R13+12, (ctx.R4));
    Write32(ctx.R13+4, (ctx.R4));
    {
        uint _t2 = 0;
        ctx.N = (int)_t2 < 0;
        ctx.Z = _t2 == 0;
        // R4 is cleared here and later becomes R1 for the second FUN_02032D04 call.
        ctx.R4 = _t2;
    }
    Cycles += JumpCycles(0x02032D04, true);
    ctx.R14 = 0x020369F3u;
    PushActiveCall(0x020369F2u);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x020369F2u)) return;
    }
    afterCall_1: ;
    Cycles += FetchCycles(0x020369E0, 7, true) + FetchCycles(0x02036A00, 2, true);
    // Keeps only the low 16 bits of the result in R2: 0x12345678 becomes 0x56780000 and then
    // 0x00005678.
    ctx.R0 = ctx.R0 << 16;
    ctx.R2 = ctx.R0 >> 16;
    Cycles += ReadWordCycles(0x02036A24);
    // R0 becomes the word loaded from 0x0219C0D0 plus 16. R6 keeps 0x1004 so the same value
    // reaches FUN_02060440 later.
    ctx.R0 = 0x0219C0D0;
    Cycles += ReadWordCycles(0x02036A28);
    ctx.R6 = 0x1004;
    ctx.R0 = Word(ctx.R0);
    ctx.R1 = ctx.R6;
    {
        uint _t1 = ctx.R0;
        uint _t2 = 16;
        uint _result = _t1 + _t2;
        ctx.N = (int)_result < 0;
        ctx.Z = _result == 0;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R0 = _result;
    }
    Cycles += JumpCycles(0x020BDC98, true);
    ctx.R14 = 0x02036A05u;
    PushActiveCall(0x02036A04u);
    Funcs.FUN_020BDC98(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A04u)) return;
    }
    afterCall_2: ;
    Cycles += FetchCycles(0x02036A00, 2, true);
    {
        // Compares the FUN_020BDC98 result with 0, so C is always set. Any nonzero result jumps
        // straight to the epilogue and bypasses the remaining two calls.
        uint _t1 = ctx.R0;
        uint _t2 = 0;
        uint _result = _t1 - _t2;
        ctx.Z = _result == 0;
        ctx.C = (_t1 >= _t2);
        ctx.V = (int)((_t1 ^ _t2) & (_t1 ^ _result)) < 0;
    }
    if (!ctx.Z) {
    Cycles += JumpCycles(0x02036A1Cu, true);
        goto afterCall_4;
    }
    Cycles += FetchCycles(0x02036A00, 4, true);
    ctx.R0 = ctx.R5;
    {
        uint _t1 = ctx.R4;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.N = (int)_result < 0;
        ctx.Z = _result == 0;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R1 = _result;
    }
    Cycles += JumpCycles(0x02032D04, true);
    ctx.R14 = 0x02036A11u;
    PushActiveCall(0x02036A10u);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A10u)) return;
    }
    afterCall_3: ;
    Cycles += FetchCycles(0x02036A00, 6, true);
    // The second FUN_02032D04 result is cut to 16 bits for R1, and R0 takes 0x1004 from R6.
    ctx.R1 = ctx.R0;
    ctx.R1 = ctx.R1 << 16;
    {
        uint _t1 = ctx.R6;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R0 = _result;
    }
    {
        uint _result = ctx.R1 >> 16;
        ctx.N = (int)_result < 0;
        ctx.Z = _result == 0;
        // R1 was just shifted left by 16, so its bit 15 is 0 and C always ends false here.
        ctx.C = (ctx.R1 & (1u << (((16)-1)&31))) != 0;
        ctx.R1 = _result;
    }
    Cycles += JumpCycles(0x02060440, true);
    ctx.R14 = 0x02036A1Du;
    PushActiveCall(0x02036A1Cu);
    Funcs.FUN_02060440(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A1Cu)) return;
    }
    afterCall_4: ;
    uint _popPC1;
    for (;;) {
    Cycles += 1 + FetchCycles(0x02036A00, 2, true) + FetchCycles(0x02036A20, 1, true);
    {
        uint _t2 = 0;
        ctx.N = (int)_t2 < 0;
        ctx.Z = _t2 == 0;
        // Both paths meet here, so the routine returns 0 in R0 whichever branch ran.
        ctx.R0 = _t2;
    }
    // Drops the local frame first, then reads R4–R6 and the return address from where the prologue
    // stored them.
    ctx.R13 = ctx.R13 + 16;
    uint _tmp6 = ctx.R13;
    ctx.R4 = Read32(_tmp6+0);
    ctx.R5 = Read32(_tmp6+4);
    ctx.R6 = Read32(_tmp6+8);
    _popPC1 = (Read32(_tmp6+12));
    Cycles -= SequentialSaving(_tmp6, 4, false);
    ctx.R13 = ctx.R13 + 16;
    Cycles += JumpCycles(_popPC1, (_popPC1 & 1) != 0);
    // A return address equal to the caller's ends the routine, and 0x02036A1C reruns this
    // epilogue. Any other address inside this routine's range raises JumpError. One outside the
    // range goes to IndirectJump and then TailJump with the caller's R14 and _target.
    if ((_popPC1 & ~1u) == _target) break;
    else if ((_popPC1 & ~1u) == 0x02036A1Cu) continue;
    else if ((_popPC1 & ~1u) >= 0x020369D6 && (_popPC1 & ~1u) < 0x02036A2C) throw JumpError("FUN_020369D4", 0x02036A20, _popPC1);
    else { uint _ibt = ctx.R14; IndirectJump(ctx, _popPC1); TailJump(ctx, _ibt, _target); }
    break;
    }
    // CPSR bit 5, the Thumb state bit, is set to bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_popPC1 & 1u) << 5), 0xFF);
}

            }
        }
    }
}
