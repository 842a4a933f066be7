/*
 * Runs a guest routine against the shared register context `ctx`, passing arguments and results
 * between the guest routines it calls through R0–R5. It saves R3–R5 and LR on the emulated stack,
 * reserves 16 bytes of locals, and then calls a chain of guest routines. If the third call returns
 * zero, it skips straight to the epilogue. Otherwise it sets bit 0 of the halfword at offset 0x13A
 * into the object returned by `FUN_020281F0`. Each call is followed by a `retN` label, so an
 * unwinding run can re-enter and continue after the interrupted call. Every path returns 0 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {
public static void FUN_020375C0(RecompContext ctx) {
NoteEntry(0x20375C0);
// Caller's return address with bit 0 cleared, kept so the epilogue can compare it with the address
// popped from the stack.
uint lr1 = ctx.R14 & ~1u;
// On re-entry after an unwind, this jumps to the label after the pending call site and skips the
// prologue entirely.
if (HasPendingResume) {
    if (TakePendingResume(0x20375CA)) goto ret0;
    if (TakePendingResume(0x20375DE)) goto ret1;
    if (TakePendingResume(0x20375EE)) goto ret2;
    if (TakePendingResume(0x20375F8)) goto ret3;
    if (TakePendingResume(0x20375FE)) goto ret4;
    if (TakePendingResume(0x2037604)) goto ret5;
    if (TakePendingResume(0x2037612)) goto ret6;
    if (TakePendingResume(0x2037624)) goto ret7;
}
Scheduler.Cycles += FetchCycles(0x20375C0u, 5, true);
NoteBlock(ctx, 0x20375C0u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20375C0u);
    // Pushes R3, R4, R5 and LR at `sp-16`, `sp-12`, `sp-8` and `sp-4`, with R3 at the lowest
    // address.
    var a_sp = ctx.R13;
    var v_sp = a_sp - 16u;
    Write32(v_sp, ctx.R3);
    Write32(v_sp + 4, ctx.R4);
    Write32(v_sp + 8, ctx.R5);
    Write32(v_sp + 12, ctx.R14);
    Scheduler.Cycles -= SequentialSaving(v_sp, 4, true);
    ctx.R13 = a_sp - 16u;
    // Reserves a further 16 bytes of locals, so the frame is 32 bytes in total and `R13` points at
    // the locals.
    ctx.R13 = ctx.R13 - 16u;
    var _tmp = ctx.R0;
    var _tmp2 = 0x0u;
    var _tmp3 = _tmp + _tmp2;
    ctx.N = (int)_tmp3 < 0;
    ctx.Z = _tmp3 == 0;
    ctx.C = _tmp3 < _tmp;
    ctx.V = (int)((_tmp ^ _tmp3) & (_tmp2 ^ _tmp3)) < 0;
    // Keeps the incoming R0 in R4 so it survives the call.
    ctx.R4 = _tmp3;
    {
        Scheduler.Cycles += JumpCycles(0x20A532C, true);
        // Return address with bit 0 set. After the call, if an unwind cannot resume here, the
        // method returns and leaves the frame for the resume path.
        ctx.R14 = 0x20375cb;
        PushActiveCall(0x20375CA);
        FUN_020A532C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x20375CA)) return;
}
ret0:
    Scheduler.Cycles += FetchCycles(0x20375C0u, 10, true);
    // R0 is set to point at the locals. The call's result is stored at `[sp]` and `[sp+8]`, and
    // the saved argument at `[sp+4]` and `[sp+12]`. R1 and R4 are set to 0 before the next call.
    ctx.R1 = ctx.R13;
    Write32(ctx.R13 + 8, ctx.R0);
    Write32(ctx.R13, ctx.R0);
    var _tmp4 = ctx.R1;
    var _tmp5 = 0x0u;
    var _tmp6 = _tmp4 + _tmp5;
    ctx.C = _tmp6 < _tmp4;
    ctx.V = (int)((_tmp4 ^ _tmp6) & (_tmp5 ^ _tmp6)) < 0;
    ctx.R0 = _tmp6;
    ctx.R1 = 0x0u;
    Write32(ctx.R13 + 12, ctx.R4);
    Write32(ctx.R13 + 4, ctx.R4);
    var _tmp7 = 0x0u;
    ctx.N = (int)_tmp7 < 0;
    ctx.Z = _tmp7 == 0;
    ctx.R4 = _tmp7;
    {
        Scheduler.Cycles += JumpCycles(0x2032D04, true);
        ctx.R14 = 0x20375df;
        PushActiveCall(0x20375DE);
        FUN_02032D04(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x20375DE)) return;
}
ret1:
    Scheduler.Cycles += FetchCycles(0x20375C0u, 1, true) + FetchCycles(0x20375E0u, 7, true);
    // Keeps only the low 16 bits of the result; for example, 0x12345678 becomes 0x5678 in R2.
    ctx.R0 <<= 16;
    ctx.R2 = ctx.R0 >> 16;
    Scheduler.Cycles += ReadWordCycles(0x203762Cu);
    ctx.R0 = 0x219C0D0u;
    Scheduler.Cycles += ReadWordCycles(0x2037630u);
    ctx.R1 = 0x1004u;
    // R0 is loaded from the word at that address, then increased by 0x10, and R1 holds 0x1004 for
    // the call.
    ctx.R0 = Word(ctx.R0);
    var _tmp8 = ctx.R0;
    var _tmp9 = 0x10u;
    var _tmp10 = _tmp8 + _tmp9;
    ctx.N = (int)_tmp10 < 0;
    ctx.Z = _tmp10 == 0;
    ctx.C = _tmp10 < _tmp8;
    ctx.V = (int)((_tmp8 ^ _tmp10) & (_tmp9 ^ _tmp10)) < 0;
    ctx.R0 = _tmp10;
    {
        Scheduler.Cycles += JumpCycles(0x20BDC98, true);
        ctx.R14 = 0x20375ef;
        PushActiveCall(0x20375EE);
        FUN_020BDC98(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x20375EE)) return;
}
ret2:
    Scheduler.Cycles += FetchCycles(0x20375E0u, 2, true);
    var _tmp11 = ctx.R0;
    var _tmp12 = 0x0u;
    var _tmp13 = _tmp11 + _tmp12;
    ctx.Z = _tmp13 == 0;
    ctx.C = _tmp13 < _tmp11;
    ctx.V = (int)((_tmp11 ^ _tmp13) & (_tmp12 ^ _tmp13)) < 0;
    ctx.R5 = _tmp13;
    // A zero result skips all remaining calls and goes to the epilogue.
    if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x2037624, true);
    goto ret7;
    }
    Scheduler.Cycles += FetchCycles(0x20375E0u, 3, true);
    // R4 is 0 at this point, so the call receives 0 in R0.
    var _tmp14 = ctx.R4;
    var _tmp15 = 0x0u;
    var _tmp16 = _tmp14 + _tmp15;
    ctx.N = (int)_tmp16 < 0;
    ctx.Z = _tmp16 == 0;
    ctx.C = _tmp16 < _tmp14;
    ctx.V = (int)((_tmp14 ^ _tmp16) & (_tmp15 ^ _tmp16)) < 0;
    ctx.R0 = _tmp16;
    {
        Scheduler.Cycles += JumpCycles(0x20281F0, false);
        ctx.R14 = 0x20375f9;
        PushActiveCall(0x20375F8);
        FUN_020281F0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x20375F8)) return;
}
ret3:
    Scheduler.Cycles += FetchCycles(0x20375E0u, 3, true);
    // R0 still holds the pointer returned by `FUN_020281F0`, and R1 takes the word at offset 0x2C
    // of the `FUN_020BDC98` result in R5.
    ctx.R1 = Word(ctx.R5 + 0x2Cu);
    {
        Scheduler.Cycles += JumpCycles(0x2034EB0, true);
        ctx.R14 = 0x20375ff;
        PushActiveCall(0x20375FE);
        FUN_02034EB0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x20375FE)) return;
}
ret4:
    Scheduler.Cycles += FetchCycles(0x20375E0u, 1, true) + FetchCycles(0x2037600u, 2, true);
    var _tmp17 = ctx.R4;
    var _tmp18 = 0x0u;
    var _tmp19 = _tmp17 + _tmp18;
    ctx.N = (int)_tmp19 < 0;
    ctx.Z = _tmp19 == 0;
    ctx.C = _tmp19 < _tmp17;
    ctx.V = (int)((_tmp17 ^ _tmp19) & (_tmp18 ^ _tmp19)) < 0;
    ctx.R0 = _tmp19;
    {
        Scheduler.Cycles += JumpCycles(0x20281F0, false);
        ctx.R14 = 0x2037605;
        PushActiveCall(0x2037604);
        FUN_020281F0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2037604)) return;
}
ret5:
    Scheduler.Cycles += FetchCycles(0x2037600u, 7, true);
    // R4 becomes 0x49 << 2 = 0x124. R1 is the word at `R5+0x124`, and R0 becomes `R5+0xF4`.
    ctx.R4 = 0x49u;
    ctx.R5 = ctx.R0;
    ctx.R4 <<= 2;
    ctx.R1 = Word(ctx.R5 + ctx.R4);
    var _tmp20 = ctx.R0;
    var _tmp21 = 0xF4u;
    var _tmp22 = _tmp20 + _tmp21;
    ctx.N = (int)_tmp22 < 0;
    ctx.Z = _tmp22 == 0;
    ctx.C = _tmp22 < _tmp20;
    ctx.V = (int)((_tmp20 ^ _tmp22) & (_tmp21 ^ _tmp22)) < 0;
    ctx.R0 = _tmp22;
    {
        Scheduler.Cycles += JumpCycles(0x2029164, false);
        ctx.R14 = 0x2037613;
        PushActiveCall(0x2037612);
        FUN_02029164(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x2037612)) return;
}
ret6:
    Scheduler.Cycles += FetchCycles(0x2037600u, 7, true) + FetchCycles(0x2037620u, 2, true);
    // The offset is 0x124 + 0x16 = 0x13A. Clearing bit 0 and then ORing in 1 sets bit 0 of that
    // halfword and leaves the other bits unchanged.
    ctx.R0 = ctx.R4;
    ctx.R0 += 0x16u;
    ctx.R1 = Halfword(ctx.R5 + ctx.R0);
    ctx.R0 = 0x1u;
    var _tmp23 = ctx.R4;
    var _tmp24 = 0x16u;
    var _tmp25 = _tmp23 + _tmp24;
    ctx.C = _tmp25 < _tmp23;
    ctx.V = (int)((_tmp23 ^ _tmp25) & (_tmp24 ^ _tmp25)) < 0;
    ctx.R4 = _tmp25;
    ctx.R1 &= ~ctx.R0;
    ctx.R0 = 0x1u;
    ctx.R0 |= ctx.R1;
    Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
ret7:
    Scheduler.Cycles += 1 + FetchCycles(0x2037620u, 3, true);
    var _tmp26 = 0x0u;
    ctx.N = (int)_tmp26 < 0;
    ctx.Z = _tmp26 == 0;
    ctx.R0 = _tmp26;
    ctx.R13 = ctx.R13 + 16u;
    var _tmp27 = ctx.R13;
    var _tmp28 = _tmp27;
    ctx.R3 = Read32(_tmp28);
    ctx.R4 = Read32(_tmp28 + 4);
    ctx.R5 = Read32(_tmp28 + 8);
    var _tmp29 = Read32(_tmp28 + 12);
    Scheduler.Cycles -= SequentialSaving(_tmp28, 4, false);
    ctx.R13 = _tmp27 + 16u;
    Scheduler.Cycles += JumpCycles(_tmp29, (_tmp29 & 1) != 0);
    // If the popped address differs from the entry LR, the epilogue address loops back here. An
    // address from 0x20375C2 up to 0x2037633 throws, and any other address is followed as an
    // indirect jump.
    if ((_tmp29 & ~1u) != lr1) {
        if ((_tmp29 & ~1u) == 0x2037624) goto ret7;
        if ((_tmp29 & ~1u) - 0x20375C2 < 114) throw JumpError("FUN_020375C0", 0x2037628, _tmp29);
        var _lr = ctx.R14; IndirectJump(ctx, _tmp29); TailJump(ctx, _lr, lr1);
    }
    // Sets CPSR bit 5 (0x20) from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((_tmp29 & 1u) << 5), 0xFF);
}
}
}
