/*
 * Runs one ARM9 routine against a shared register context, memory and cycle scheduler. It pushes
 * R2–R6 and R14, makes six helper calls (the fifth only when the third returns a negative value),
 * then pops the frame and returns to the popped address. Every call site sets R14 to its own
 * address plus one and brackets the call with PushActiveCall/PopActiveCall. After each call, an
 * unwind that does not resume here leaves through exit and skips the epilogue. A pending resume on
 * entry jumps straight to the label after the matching call, skipping the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    public static void FUN_0206A2E0(RecompContext ctx) {
    Recomp.NoteEntry(33989344U);
    // The caller's return address with bit 0 cleared; the epilogue compares the popped address
    // against it to choose a plain return or a jump.
    uint addrmask = ctx.R14 & 0xfffffffeu;
    // Resume sites are tested in call order and the first match wins; each address is the site
    // that the matching call's R14 points at, minus one.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33989364U)) goto L_label0;
        if (Recomp.TakePendingResume(33989376U)) goto L_label1;
        if (Recomp.TakePendingResume(33989384U)) goto L_label2;
        if (Recomp.TakePendingResume(33989396U)) goto L_label3;
        if (Recomp.TakePendingResume(33989408U)) goto L_label4;
        if (Recomp.TakePendingResume(33989418U)) goto L_label5;
        if (Recomp.TakePendingResume(33989440U)) goto L_label6;
    }
    Scheduler.Cycles += (long)(1L + FetchCycles(33989344U, 10, true));
    Recomp.NoteBlock(ctx, 33989344U);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33989344U);
    uint d1 = ctx.R13;
    // Frame of six words: R2 at the lowest address, R14 at +0x14. SP drops by 0x18 only after all
    // writes.
    uint d2 = d1 - 0x18;
    Memory.Write32(d2, ctx.R2);
    Memory.Write32(d2 + 4, ctx.R3);
    Memory.Write32(d2 + 8, ctx.R4);
    Memory.Write32(d2 + 0xc, ctx.R5);
    Memory.Write32(d2 + 0x10, ctx.R6);
    Memory.Write32(d2 + 0x14, ctx.R14);
    Scheduler.Cycles -= SequentialSaving(d2, 6, true);
    ctx.R13 = d1 - 0x18;
    // The incoming R1 and R0 are kept in the saved registers R4 and R5 so they survive the calls
    // below.
    ctx.R4 = ctx.R1;
    ctx.R3 = ctx.R4;
    ctx.R3 = ctx.R3 + 0x14;
    ctx.R5 = ctx.R0;
    // Adding zero copies R2 into R6 for later use as an argument. In this form C and V always come
    // out false.
    uint _a1 = ctx.R2;
    uint _a2 = 0x0;
    uint _r2 = _a1 + _a2;
    ctx.N = (int)_r2 < 0;
    ctx.Z = _r2 == 0;
    ctx.C = _r2 < _a1;
    ctx.V = (int)((_a1 ^ _r2) & (_a2 ^ _r2)) < 0;
    ctx.R6 = _r2;
    // Arguments are Word(R4) plus the two words at offsets 0x14 and 0x18 from the incoming R1; the
    // second call repeats this with offsets 8 and 0xC.
    ctx.R0 = Word(ctx.R4);
    ctx.R1 = Memory.Read32(ctx.R3);
    ctx.R2 = Memory.Read32(ctx.R3 + 4);
    Scheduler.Cycles -= SequentialSaving(ctx.R3, 2, false);
    ctx.R3 = ctx.R3 + 8;
    Scheduler.Cycles += (long)(JumpCycles(34233132U, true));
    // Bit 0 is set in the return address, and the epilogue copies that bit into the Thumb flag.
    ctx.R14 = 33989365U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33989364U);
    Funcs.FUN_020A5B2C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    // Without a resume at this site, the routine stops here and leaves its frame on the stack.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989364U)) goto exit;
    L_label0:
    Scheduler.Cycles += (long)(1L + FetchCycles(33989344U, 6, true));
    ctx.R3 = ctx.R4;
    uint _a3 = ctx.R3;
    uint _a4 = 0x8;
    uint _r3 = _a3 + _a4;
    ctx.N = (int)_r3 < 0;
    ctx.Z = _r3 == 0;
    ctx.C = _r3 < _a3;
    ctx.V = (int)((_a3 ^ _r3) & (_a4 ^ _r3)) < 0;
    ctx.R3 = _r3;
    ctx.R0 = Word(ctx.R4);
    ctx.R1 = Memory.Read32(ctx.R3);
    ctx.R2 = Memory.Read32(ctx.R3 + 4);
    Scheduler.Cycles -= SequentialSaving(ctx.R3, 2, false);
    ctx.R3 = ctx.R3 + 8;
    Scheduler.Cycles += (long)(JumpCycles(34233132U, true));
    ctx.R14 = 33989377U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33989376U);
    Funcs.FUN_020A5B2C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989376U)) goto exit;
    L_label1:
    Scheduler.Cycles += (long)( FetchCycles(33989376U, 4, true));
    // R1 receives the R2 value saved in R6 at entry.
    ctx.R0 = Word(ctx.R4);
    uint _a5 = ctx.R6;
    uint _a6 = 0x0;
    uint _r4 = _a5 + _a6;
    ctx.N = (int)_r4 < 0;
    ctx.Z = _r4 == 0;
    ctx.C = _r4 < _a5;
    ctx.V = (int)((_a5 ^ _r4) & (_a6 ^ _r4)) < 0;
    ctx.R1 = _r4;
    ctx.R14 = 33989385U;
    Scheduler.Cycles += (long)(JumpCycles(34227344U, true));
    LibRecomp.ARM9.Recomp.PushActiveCall(33989384U);
    Funcs.FUN_020A4490(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989384U)) goto exit;
    L_label2:
    Scheduler.Cycles += (long)( FetchCycles(33989376U, 6, true));
    ctx.R0 = Word(ctx.R4);
    ctx.R1 = 0x2U;
    ctx.R2 = 0x1U;
    ctx.R3 = 0x1U;
    uint _mv = 0x1U;
    ctx.N = ((int)_mv) < 0;
    ctx.Z = _mv == 0;
    ctx.R14 = 33989397U;
    Scheduler.Cycles += (long)(JumpCycles(34233248U, true));
    LibRecomp.ARM9.Recomp.PushActiveCall(33989396U);
    Funcs.FUN_020A5BA0(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989396U)) goto exit;
    L_label3:
    Scheduler.Cycles += (long)( FetchCycles(33989376U, 2, true));
    // N equals V exactly when R0 is signed non-negative. For example, R0 = -1 gives N true and V
    // false, so the else branch runs.
    uint _a7 = ctx.R0;
    uint _a8 = 0x0;
    uint _r5 = _a7 - _a8;
    ctx.N = (int)_r5 < 0;
    ctx.Z = _r5 == 0;
    ctx.C = _a7 >= _a8;
    ctx.V = (int)((_a7 ^ _a8) & (_a7 ^ _r5)) < 0;
    if (ctx.N == ctx.V) {
      Scheduler.Cycles += (long)(JumpCycles(33989408U, true));
    } else {
      Scheduler.Cycles += (long)( FetchCycles(33989376U, 4, true));
      Scheduler.Cycles += (long)( ReadWordCycles(33989444U));
      ctx.R1 = 34604556U;
      // R0 points at SP+4, inside the saved frame.
      ctx.R0 = ctx.R13 + 0x4;
      Scheduler.Cycles += (long)(JumpCycles(34286780U, true));
      ctx.R14 = 33989409U;
      LibRecomp.ARM9.Recomp.PushActiveCall(33989408U);
      Funcs.FUN_020B2CBC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989408U)) goto exit;
    }
    L_label4:
    Scheduler.Cycles += (long)( FetchCycles(33989408U, 5, true));
    ctx.R1 = 0x1U;
    ctx.R0 = ctx.R13;
    uint _a9 = 0x1U;
    ctx.N = ((int)_a9) < 0;
    ctx.Z = _a9 == 0;
    ctx.R6 = _a9;
    Scheduler.Cycles += (long)(JumpCycles(33660176U, true));
    ctx.R14 = 33989419U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33989418U);
    Funcs.FUN_02019D10(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989418U)) goto exit;
    L_label5:
    Scheduler.Cycles += (long)( FetchCycles(33989408U, 11, true));
    // Reads the byte at the address returned in R0 and stores it at SP-4, below the frame, without
    // moving SP.
    ctx.R1 = ctx.R0;
    ctx.R2 = ctx.R13;
    ctx.R1 = Memory.Read8(ctx.R1);
    ctx.R2 = ctx.R2 - 4U;
    ctx.R0 = ctx.R5;
    Memory.Write8(ctx.R2, (byte)ctx.R1);
    ctx.R1 = Word(ctx.R2);
    ctx.R2 = Word(ctx.R4);
    uint _a10 = ctx.R6;
    uint _a11 = 0x2U;
    // R6 is 1 here, so R3 becomes 0xFFFFFFFF, with N set and C clear.
    uint _r6 = _a10 - _a11;
    ctx.N = (int)_r6 < 0;
    ctx.Z = _r6 == 0;
    ctx.C = _a10 >= _a11;
    ctx.V = (int)((_a10 ^ _a11) & (_a10 ^ _r6)) < 0;
    ctx.R3 = _r6;
    Scheduler.Cycles += (long)(JumpCycles(33989448U, true));
    ctx.R14 = 33989441U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33989440U);
    Funcs.FUN_0206A348(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989440U)) goto exit;
    L_label6:
    Scheduler.Cycles += (long)(1L + FetchCycles(33989440U, 1, true));
    // Pops in push order; R0 keeps the last callee's result.
    uint l0 = ctx.R13;
    uint l1 = l0;
    ctx.R2 = Memory.Read32(l1);
    ctx.R3 = Memory.Read32(l1 + 4);
    ctx.R4 = Memory.Read32(l1 + 8);
    ctx.R5 = Memory.Read32(l1 + 12);
    ctx.R6 = Memory.Read32(l1 + 16);
    uint lr_call = Memory.Read32(l1 + 20);
    Scheduler.Cycles -= SequentialSaving(l1, 6, false);
    ctx.R13 = l0 + 0x18;
    Scheduler.Cycles += (long)(JumpCycles(lr_call,(lr_call & 1) != 0));
    // The popped address differs from the entry R14, so it is dispatched: one internal address
    // resumes at label 4, other addresses inside this routine throw, and anything else goes
    // through an indirect then tail jump.
    if ((lr_call & 0xfffffffeu) != addrmask) {
      if ((lr_call & 0xfffffffeu) == 33989408) goto L_label4;
      if ((lr_call & 0xfffffffeu) >= 33989346 && (lr_call & 0xfffffffeu) <= 33989447) throw Recomp.JumpError("FUN_0206A2E0", 33989440, lr_call);
      uint _call_from = ctx.R14;
      Recomp.IndirectJump(ctx, lr_call);
      Recomp.TailJump(ctx, _call_from, addrmask); return;
    }
    // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((lr_call & 1U) << 5), 0xff);
    // Unwinding lands here with the frame and CPSR left untouched.
    exit:;
    }
    }
}
