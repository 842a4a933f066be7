/*
 * Runs a guest routine whose first half matches the routine at 0x020369D4 except that it saves R3
 * instead of R6. It saves R3–R5 and the return address, reserves a 16-byte frame and calls
 * FUN_020A532C. It fills the frame with that result and the incoming R0, then calls FUN_02032D04
 * and FUN_020BDC98. A zero result from FUN_020BDC98 ends the routine. Otherwise that result is
 * kept as a base, FUN_02032D04 runs again with R1 = 1, and one word is stored through a pointer
 * read from the base. R0 is 0 on every exit.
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
            public static void FUN_02036A2C(RecompContext ctx) {
                NoteEntry(0x02036A2C);
                                {
    // _target is the caller's return address without the Thumb bit, used by the epilogue to
    // recognise a plain return.
    uint _target = ctx.R14 & ~1u;
    // Six addresses are checked. 0x02036A72 and 0x02036A74 are not call sites but the labels of
    // the store and the epilogue, so a pending resume there lands directly on them.
    if (HasPendingResume) {
        if (TakePendingResume(0x02036A36u)) goto afterCall_0;
        if (TakePendingResume(0x02036A48u)) goto afterCall_1;
        if (TakePendingResume(0x02036A58u)) goto afterCall_2;
        if (TakePendingResume(0x02036A66u)) goto afterCall_3;
        if (TakePendingResume(0x02036A72u)) goto afterCall_4;
        if (TakePendingResume(0x02036A74u)) goto afterCall_5;
    }
    Cycles += FetchCycles(0x02036A20, 5, true);
    NoteBlock(ctx, 0x02036A2C);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x02036A2C);
    {
        // Saves R3, R4, R5 and R14 from R13-16 upward, and the epilogue restores them in the same
        // order.
        uint _signedAddr = (ctx.R13)-16;
        Write32(_signedAddr, ctx.R3);
        Write32(_signedAddr+4, ctx.R4);
        Write32(_signedAddr+8, ctx.R5);
        Write32(_signedAddr+12, ctx.R14);
    }
    Cycles -= SequentialSaving((ctx.R13)-16, 4, true);
    ctx.R13 = ctx.R13-16;
    // Together with the previous line, R13 drops 32 bytes: 16 for the saved registers and 16 for
    // the frame whose base R5 takes below.
    ctx.R13 = ctx.R13-16;
    {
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
    ctx.R14 = 0x02036A37u;
    PushActiveCall(0x02036A36u);
    Funcs.FUN_020A532C(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A36u)) return;
    }
    afterCall_0: ;
    Cycles += FetchCycles(0x02036A20, 5, true) + FetchCycles(0x02036A40, 4, true);
    // Frame layout: the FUN_020A532C result goes at offsets 0 and 8 and the first argument, kept
    // in R4, at 4 and 12. The frame address goes to FUN_02032D04 in R0 with 0 in R1.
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
    {
        uint _t2 = 0;
        ctx.N = (int)_t2 < 0;
        ctx.Z = _t2 == 0;
        ctx.R1 = _t2;
    }
    Write32(ctx.R13+12, (ctx.R4));
    Write32(ctx.R13+4, (ctx.R4));
    Cycles += JumpCycles(0x02032D04, true);
    ctx.R14 = 0x02036A49u;
    PushActiveCall(0x02036A48u);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A48u)) return;
    }
    afterCall_1: ;
    Cycles += FetchCycles(0x02036A40, 8, true);
    // R2 gets the zero-extended low half of the FUN_02032D04 result, so 0xABCD1234 gives 0x1234.
    // R1 is 0x1004, and R0 becomes the word at 0x0219C0D0 plus 16.
    ctx.R0 = ctx.R0 << 16;
    ctx.R2 = ctx.R0 >> 16;
    Cycles += ReadWordCycles(0x02036A7C);
    ctx.R0 = 0x0219C0D0;
    Cycles += ReadWordCycles(0x02036A80);
    ctx.R1 = 0x1004;
    ctx.R0 = Word(ctx.R0);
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
    ctx.R14 = 0x02036A59u;
    PushActiveCall(0x02036A58u);
    Funcs.FUN_020BDC98(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A58u)) return;
    }
    afterCall_2: ;
    Cycles += FetchCycles(0x02036A40, 2, true);
    {
        // The FUN_020BDC98 result moves to R4 and sets Z. A zero result skips everything after it,
        // including the store, and returns 0.
        uint _t1 = ctx.R0;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.Z = _result == 0;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R4 = _result;
    }
    if (ctx.Z) {
    Cycles += JumpCycles(0x02036A74u, true);
        goto afterCall_5;
    }
    Cycles += FetchCycles(0x02036A40, 2, true) + FetchCycles(0x02036A60, 3, true);
    {
        // R5 is reused: its frame address goes to R0, and then R5 becomes 1, which the zero branch
        // below turns into 256.
        uint _t1 = ctx.R5;
        uint _t2 = 0;
        uint _result = _t1 + _t2;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R0 = _result;
    }
    ctx.R1 = 1;
    {
        uint _t2 = 1;
        ctx.N = (int)_t2 < 0;
        ctx.Z = _t2 == 0;
        ctx.R5 = _t2;
    }
    Cycles += JumpCycles(0x02032D04, true);
    ctx.R14 = 0x02036A67u;
    PushActiveCall(0x02036A66u);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding) {
        if (!TryResumeAt(0x02036A66u)) return;
    }
    afterCall_3: ;
    Cycles += FetchCycles(0x02036A60, 4, true);
    // R1 is the word at R4+40 plus 68, and the store writes at R1+72. A loaded word of 0x02100000
    // therefore gives the target address 0x0210008C.
    ctx.R1 = Word(ctx.R4+40);
    ctx.R1 = ctx.R1 + 68;
    {
        // A nonzero result from the second FUN_02032D04 call is stored as it is. A zero result is
        // replaced by R5 + 255 = 1 + 255 = 256. Neither branch changes R1.
        uint _t1 = ctx.R0;
        uint _t2 = 0;
        uint _result = _t1 - _t2;
        ctx.Z = _result == 0;
        ctx.C = (_t1 >= _t2);
        ctx.V = (int)((_t1 ^ _t2) & (_t1 ^ _result)) < 0;
    }
    if (!ctx.Z) {
    Cycles += JumpCycles(0x02036A72u, true);
    } else {
    Cycles += FetchCycles(0x02036A60, 2, true);
    ctx.R0 = ctx.R5;
    {
        uint _t1 = ctx.R0;
        uint _t2 = 255;
        uint _result = _t1 + _t2;
        ctx.C = (_result < _t1);
        ctx.V = (int)((_t1 ^ _result) & (_t2 ^ _result)) < 0;
        ctx.R0 = _result;
    }
    }
    
    afterCall_4: ;
    Cycles += FetchCycles(0x02036A60, 1, true);
    // Reached from both branches, and from the epilogue when a popped return address is
    // 0x02036A72.
    Write32(ctx.R1+72, (ctx.R0));
    afterCall_5: ;
    uint _popPC1;
    for (;;) {
    Cycles += 1 + FetchCycles(0x02036A60, 3, true);
    {
        uint _t2 = 0;
        ctx.N = (int)_t2 < 0;
        ctx.Z = _t2 == 0;
        // R0 is 0 on every exit, including the early one taken when FUN_020BDC98 returns 0.
        ctx.R0 = _t2;
    }
    // Drops the local frame, then reloads R3–R5 and the return address from the slots written by
    // the prologue.
    ctx.R13 = ctx.R13 + 16;
    uint _tmp6 = ctx.R13;
    ctx.R3 = Read32(_tmp6+0);
    ctx.R4 = Read32(_tmp6+4);
    ctx.R5 = Read32(_tmp6+8);
    _popPC1 = (Read32(_tmp6+12));
    Cycles -= SequentialSaving(_tmp6, 4, false);
    ctx.R13 = ctx.R13 + 16;
    Cycles += JumpCycles(_popPC1, (_popPC1 & 1) != 0);
    // The caller's address ends the routine. 0x02036A72 goes back to the store, and 0x02036A74
    // reruns the epilogue. Other in-range addresses raise JumpError, and outside ones go through
    // IndirectJump and TailJump.
    if ((_popPC1 & ~1u) == _target) break;
    else if ((_popPC1 & ~1u) == 0x02036A72u) goto afterCall_4;
    else if ((_popPC1 & ~1u) == 0x02036A74u) continue;
    else if ((_popPC1 & ~1u) >= 0x02036A2E && (_popPC1 & ~1u) < 0x02036A84) throw JumpError("FUN_02036A2C", 0x02036A78, _popPC1);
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
