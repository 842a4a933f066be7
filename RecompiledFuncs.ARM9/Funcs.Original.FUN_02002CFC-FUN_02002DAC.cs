/*
 * Three routines translated from ARM9 Thumb code keep the guest registers in a RecompContext and
 * add emulated cycles to Scheduler.Cycles. FUN_02002CFC runs its body at most once, guarded by a
 * flag word at 0x2113A80. That body calls FUN_02002DAC, waits on a halfword near 0x2FFFFF0 through
 * FUN_0200056A, fills words near 0x2FFFFB0, sets two bits in the halfword at 0x4000204, and then
 * calls FUN_02002E00 and FUN_02002DAC again. FUN_02002DAC sets R3 to zero and calls FUN_02002D80,
 * which repeats FUN_02002E0C with the same four arguments, calling FUN_0200056A between tries, as
 * long as FUN_02002E0C returns a positive value. Each call site records a resume address, so an
 * unwind can re-enter a function at the label that follows that call.
 */
#pragma warning disable CS8081
#nullable enable
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.CP15;
using static NTRModern.ARM9.Scheduler;
#pragma warning disable CS0109

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
public static partial class Original
{
#region function at 02002CFC
#region id
//02002CFC
#endregion
public static void FUN_02002CFC(RecompContext ctx)
{
    Recomp.NoteEntry(33565948u);
    
    // vRet is the caller's return address with the Thumb bit cleared; the epilogue compares the
    // popped LR against it to choose between a plain return and an indirect jump.
    var vRet = ctx.R14 & ~1U;
    // Each resume candidate is a call's return address without bit 0 (R14 0x2002D19 becomes
    // 33565976), so resuming jumps to the label after that call and skips the prologue and every
    // step before that call.
    if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(33565976u)) goto L0;
    if (Recomp.TakePendingResume(33565986u)) goto L1;
    if (Recomp.TakePendingResume(33565992u)) goto L2;
    if (Recomp.TakePendingResume(33565998u)) goto L3;
    if (Recomp.TakePendingResume(33566022u)) goto L4;
    if (Recomp.TakePendingResume(33566052u)) goto L5;
    if (Recomp.TakePendingResume(33566062u)) goto L6;
    }
    Scheduler.Cycles += FetchCycles(0x2002CE0,2,true) + FetchCycles(0x2002D00,3,true);
    Recomp.NoteBlock(ctx,33565948u);
    // Due events are serviced once the running cycle count reaches the scheduler's next deadline.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33565948u);
    var v0 = ctx.R13;
    // This pushes R3, R4, R5 and LR: four words below SP with R3 at the lowest address, and SP
    // drops by 0x10 only after the stores.
    var v50 = v0 - 0x10U;
    Write32(v50,ctx.R3);
    Write32(v50 + 0x4U,ctx.R4);
    Write32(v50 + 0x8U,ctx.R5);
    Write32(v50 + 0xCU,ctx.R14);
    Scheduler.Cycles -= SequentialSaving(v50,4,true);
    ctx.R13 = v0 - 0x10U;
    Scheduler.Cycles += ReadWordCycles(0x2002D70);
    ctx.R0 = 0x2113A80U;
    ctx.R1 = Word(ctx.R0);
    var v51 = ctx.R1;
    var v52 = 0x0U;
    var v53 = v51 - v52;
    ctx.N = (Int32)v53 < 0;
    ctx.Z = v53 == 0;
    ctx.C = v51 >= v52;
    ctx.V = (((Int32)v51 ^ (Int32)v52) & ((Int32)v51 ^ (Int32)v53)) < 0;
    // A nonzero flag sends control straight to the epilogue; otherwise the flag is set to 1 just
    // below, so any later call skips the body.
    if (!(ctx.Z)) {
        Scheduler.Cycles += JumpCycles(0x2002D6E,true);
        goto L6;
    }
    Scheduler.Cycles += FetchCycles(0x2002D00,9,true);
    Scheduler.Cycles += ReadWordCycles(0x2002D74);
    ctx.R5 = 0x2FFFFF0U;
    ctx.R1 = 0x1U;
    Write32(ctx.R0,ctx.R1);
    ctx.R2 = 0x0U;
    // The zero stored at 0x2FFFFF0 goes to the word that R5 keeps as its base; the halfword at
    // offset 6 from it is polled later.
    Write32(ctx.R5,ctx.R2);
    ctx.R0 = 0x7EU;
    var v54 = ctx.R5;
    var v55 = 0x0U;
    // Adding 0 copies R5 into R1 with ADDS flags; for 0x2FFFFF0 this leaves N, Z, C and V all
    // clear.
    var v56 = v54 + v55;
    ctx.N = (Int32)v56 < 0;
    ctx.Z = v56 == 0;
    ctx.C = v56 < v54;
    ctx.V = (((Int32)v54 ^ (Int32)v56) & ((Int32)v55 ^ (Int32)v56)) < 0;
    ctx.R1 = v56;
    Scheduler.Cycles += JumpCycles(0x2002DAC,true);
    ctx.R14 = 0x2002D19U;
    Recomp.PushActiveCall(33565976u);
    // The callee receives R0=0x7E, R1=0x2FFFFF0, and R2 still holding 0 from the store above.
    Funcs.FUN_02002DAC(ctx);
    Recomp.PopActiveCall();
    // If a callee started unwinding, return unless this call site is the resume target.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33565976u)) return;
L0:
    Scheduler.Cycles += FetchCycles(0x2002D00,3,true);
    // The halfword at 0x2FFFFF6 decides the wait: if it is zero, the loop is skipped entirely.
    ctx.R0 = Halfword(ctx.R5 + 0x6U);
    var v57 = ctx.R0;
    ctx.Z = v57 == 0;
    if (ctx.Z) {
        Scheduler.Cycles += JumpCycles(0x2002D2E,true);
        goto L3;
    }
    Scheduler.Cycles += FetchCycles(0x2002D00,1,true) + FetchCycles(0x2002D20,1,true);
    ctx.R4 = 0x1U;
    // 1 << 10 = 1024, the value passed in R0 to FUN_0200056A on every pass of the wait loop.
    ctx.R4 = ctx.R4 << 10;
L1:
    Scheduler.Cycles += FetchCycles(0x2002D20,3,true);
    Recomp.NoteBlock(ctx,33565986u);
    // Every pass of the wait loop notes the block and services due events before calling again.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33565986u);
    var v58 = ctx.R4;
    var v59 = 0x0U;
    var v60 = v58 + v59;
    ctx.N = (Int32)v60 < 0;
    ctx.Z = v60 == 0;
    ctx.C = v60 < v58;
    ctx.V = (((Int32)v58 ^ (Int32)v60) & ((Int32)v59 ^ (Int32)v60)) < 0;
    ctx.R0 = v60;
    Scheduler.Cycles += JumpCycles(0x200056A,true);
    ctx.R14 = 0x2002D29U;
    Recomp.PushActiveCall(33565992u);
    Funcs.FUN_0200056A(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33565992u)) return;
L2:
    Scheduler.Cycles += FetchCycles(0x2002D20,3,true);
    // The loop repeats while the halfword at 0x2FFFFF6 stays nonzero.
    ctx.R0 = Halfword(ctx.R5 + 0x6U);
    var v61 = ctx.R0;
    ctx.Z = v61 == 0;
    if (!(ctx.Z)) {
        Scheduler.Cycles += JumpCycles(0x2002D22,true);
        goto L1;
    }
L3:
    Scheduler.Cycles += FetchCycles(0x2002D20,9,true) + FetchCycles(0x2002D40,3,true);
    ctx.R0 = 0x0U;
    Scheduler.Cycles += ReadWordCycles(0x2002D78);
    ctx.R4 = 0x2FFFFB0U;
    // ~0 gives 0xFFFFFFFF, which is stored at 0x2FFFFB0; shifting it left by 16 gives 0xFFFF0000,
    // which is stored at 0x2FFFFB4.
    ctx.R0 = ~ctx.R0;
    Write32(ctx.R4,ctx.R0);
    ctx.R0 = ctx.R0 << 16;
    ctx.R1 = ctx.R4;
    Write32(ctx.R4 + 0x4U,ctx.R0);
    ctx.R0 = 0x0U;
    var v62 = ctx.R1;
    var v63 = 0x10U;
    // The call gets R0=0, R1=0x2FFFFB0+0x10=0x2FFFFC0 and R2=0x28 (40); the flags follow ADDS and
    // then MOVS, so MOVS sets N and Z last.
    var v64 = v62 + v63;
    ctx.C = v64 < v62;
    ctx.V = (((Int32)v62 ^ (Int32)v64) & ((Int32)v63 ^ (Int32)v64)) < 0;
    ctx.R1 = v64;
    var v65 = 0x28U;
    ctx.N = (Int32)v65 < 0;
    ctx.Z = v65 == 0;
    ctx.R2 = v65;
    // A fixed 2 cycles is charged here instead of JumpCycles.
    Scheduler.Cycles += 2;
    ctx.R14 = 0x2002D47U;
    Recomp.PushActiveCall(33566022u);
    Funcs.FUN_01FF97D0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566022u)) return;
L4:
    Scheduler.Cycles += FetchCycles(0x2002D40,13,true) + FetchCycles(0x2002D60,2,true);
    Scheduler.Cycles += ReadWordCycles(0x2002D7C);
    ctx.R2 = 0x4000204U;
    // R4 becomes 0x2FFFFB0+0x40 = 0x2FFFFF0, the same base as R5, for both remaining calls.
    ctx.R4 = ctx.R4 + 0x40U;
    ctx.R1 = Halfword(ctx.R2);
    // 0x4000204 >> 15 = 0x800, so the first read-modify-write sets bit 11 and the second sets bit
    // 7 (0x80); each write is a 16-bit store of the value just read with the bit ORed in.
    ctx.R0 = ctx.R2 >> 15;
    ctx.R0 = ctx.R0 | ctx.R1;
    Write16(ctx.R2,(ushort)(ctx.R0));
    ctx.R1 = Halfword(ctx.R2);
    ctx.R0 = 128U;
    ctx.R0 = ctx.R0 | ctx.R1;
    Write16(ctx.R2,(ushort)(ctx.R0));
    ctx.R0 = 0x7EU;
    var v66 = ctx.R4;
    var v67 = 0x0U;
    var v68 = v66 + v67;
    ctx.C = v68 < v66;
    ctx.V = (((Int32)v66 ^ (Int32)v68) & ((Int32)v67 ^ (Int32)v68)) < 0;
    ctx.R1 = v68;
    var v69 = 0x0U;
    ctx.N = (Int32)v69 < 0;
    ctx.Z = v69 == 0;
    ctx.R2 = v69;
    Scheduler.Cycles += JumpCycles(0x2002E00,true);
    ctx.R14 = 0x2002D65U;
    Recomp.PushActiveCall(33566052u);
    // FUN_02002E00 is called with R0=0x7E, R1=0x2FFFFF0, R2=0.
    Funcs.FUN_02002E00(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566052u)) return;
L5:
    Scheduler.Cycles += FetchCycles(0x2002D60,5,true);
    ctx.R0 = 0x7FU;
    var v70 = ctx.R4;
    var v71 = 0x0U;
    var v72 = v70 + v71;
    ctx.C = v72 < v70;
    ctx.V = (((Int32)v70 ^ (Int32)v72) & ((Int32)v71 ^ (Int32)v72)) < 0;
    ctx.R1 = v72;
    var v73 = 0x0U;
    ctx.N = (Int32)v73 < 0;
    ctx.Z = v73 == 0;
    ctx.R2 = v73;
    Scheduler.Cycles += JumpCycles(0x2002DAC,true);
    ctx.R14 = 0x2002D6FU;
    Recomp.PushActiveCall(33566062u);
    // FUN_02002DAC is called again with the same base, now with R0=0x7F.
    Funcs.FUN_02002DAC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566062u)) return;
L6:
    Scheduler.Cycles += 1 + FetchCycles(0x2002D60,1,true);
    uint v100;
    uint v99;
    uint v98;
    uint v97;
    uint v96;
    uint v95;
    v95 = ctx.R13;
    v96 = v95;
    // The pop restores R3–R5, takes the saved LR as the jump target and raises SP by 16.
    ctx.R3 = Read32(v96);
    ctx.R4 = Read32(v96 + 4u);
    ctx.R5 = Read32(v96 + 8u);
    v97 = Read32(v96 + 12u);
    Scheduler.Cycles -= SequentialSaving(v96,4,false);
    ctx.R13 = v95+16;
    v98 = v97;
    Scheduler.Cycles += JumpCycles(v98,(v97 & 1) != 0);
    // A target equal to vRet is an ordinary return; at L7, bit 0 of the popped value is copied
    // into the CPSR T bit (bit 5).
    if ((v98 & ~1u) == vRet) goto L7;
	v99 = v98 & ~1u;
    // A target that equals one of this function's labels continues at that label.
    switch (v99) {
    case 33565986: goto L1;
    case 33565998: goto L3;
    case 33566062: goto L6;
	}
	// The unsigned subtraction folds a range test into one compare. Any target from 33565950 up to
	// but not including 33566080 (0x2002CFE–0x2002D7F) lies inside this body but matched no label,
	// so it raises a jump error. Lower addresses wrap to huge values and fail the test.
	if ((v98 & ~1u)-33565950u < 130u) throw Recomp.JumpError("FUN_02002CFC",33566062u,v98);
    v100 = ctx.R14;
    // For any other target, control passes through IndirectJump, then TailJump with the pre-jump
    // LR and vRet.
    Recomp.IndirectJump(ctx,v98);
    Recomp.TailJump(ctx,v100,vRet);
    L7:
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((v98 & 1) << 5)),0xFF);
}
#endregion
#region function at 02002D80
#region id
//02002D80
#endregion
public static void FUN_02002D80(RecompContext ctx)
{
    Recomp.NoteEntry(33566080u);
    
    var vRet = ctx.R14 & ~1U;
    if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(33566094u)) goto L0;
    if (Recomp.TakePendingResume(33566098u)) goto L1;
    if (Recomp.TakePendingResume(33566106u)) goto L2;
    if (Recomp.TakePendingResume(33566118u)) goto L3;
    if (Recomp.TakePendingResume(33566122u)) goto L4;
    }
    Scheduler.Cycles += FetchCycles(0x2002D80,7,true);
    Recomp.NoteBlock(ctx,33566080u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33566080u);
    var v74 = ctx.R13;
    var v75 = v74 - 0x18U;
    // This pushes R3–R7 and LR, 24 bytes, so R4–R7 can hold the arguments across calls.
    Write32(v75,ctx.R3);
    Write32(v75 + 0x4U,ctx.R4);
    Write32(v75 + 0x8U,ctx.R5);
    Write32(v75 + 0xCU,ctx.R6);
    Write32(v75 + 0x10U,ctx.R7);
    Write32(v75 + 0x14U,ctx.R14);
    Scheduler.Cycles -= SequentialSaving(v75,6,true);
    ctx.R13 = v74 - 0x18U;
    // The incoming R0–R3 are parked in R5, R4, R6 and R7 so every retry passes identical
    // arguments.
    ctx.R5 = ctx.R0;
    ctx.R4 = ctx.R1;
    ctx.R6 = ctx.R2;
    var v76 = ctx.R3;
    var v77 = 0x0U;
    var v78 = v76 + v77;
    ctx.N = (Int32)v78 < 0;
    ctx.Z = v78 == 0;
    ctx.C = v78 < v76;
    ctx.V = (((Int32)v76 ^ (Int32)v78) & ((Int32)v77 ^ (Int32)v78)) < 0;
    ctx.R7 = v78;
    Scheduler.Cycles += JumpCycles(0x2002E0C,true);
    ctx.R14 = 0x2002D8FU;
    Recomp.PushActiveCall(33566094u);
    Funcs.FUN_02002E0C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566094u)) return;
L0:
    Scheduler.Cycles += FetchCycles(0x2002D80,2,true);
    var v79 = ctx.R0;
    var v80 = 0x0U;
    var v81 = v79 - v80;
    ctx.N = (Int32)v81 < 0;
    ctx.Z = v81 == 0;
    ctx.C = v79 >= v80;
    ctx.V = (((Int32)v79 ^ (Int32)v80) & ((Int32)v79 ^ (Int32)v81)) < 0;
    // This is a signed compare with zero: Z, or N≠V, means the result is ≤ 0 and the function
    // returns at once. For example, 0 or 0xFFFFFFFF returns, while 1 enters the loop.
    if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += JumpCycles(0x2002DAA,true);
        goto L4;
    }
L1:
    Scheduler.Cycles += FetchCycles(0x2002D80,4,true);
    Recomp.NoteBlock(ctx,33566098u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33566098u);
    ctx.R0 = 0x1U;
    var v82 = ctx.R0 << 10;
    ctx.N = (Int32)v82 < 0;
    ctx.Z = v82 == 0;
    // The carry out of LSL #10 is bit 22 of the operand; with R0=1 it is clear and the result is
    // 1024.
    ctx.C = (ctx.R0 & 1 << 22) != 0;
    ctx.R0 = v82;
    Scheduler.Cycles += JumpCycles(0x200056A,true);
    ctx.R14 = 0x2002D9BU;
    Recomp.PushActiveCall(33566106u);
    Funcs.FUN_0200056A(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566106u)) return;
L2:
    Scheduler.Cycles += FetchCycles(0x2002D80,3,true) + FetchCycles(0x2002DA0,3,true);
    // The saved arguments are reloaded before FUN_02002E0C is retried.
    ctx.R0 = ctx.R5;
    ctx.R1 = ctx.R4;
    ctx.R2 = ctx.R6;
    var v83 = ctx.R7;
    var v84 = 0x0U;
    var v85 = v83 + v84;
    ctx.N = (Int32)v85 < 0;
    ctx.Z = v85 == 0;
    ctx.C = v85 < v83;
    ctx.V = (((Int32)v83 ^ (Int32)v85) & ((Int32)v84 ^ (Int32)v85)) < 0;
    ctx.R3 = v85;
    Scheduler.Cycles += JumpCycles(0x2002E0C,true);
    ctx.R14 = 0x2002DA7U;
    Recomp.PushActiveCall(33566118u);
    Funcs.FUN_02002E0C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566118u)) return;
L3:
    Scheduler.Cycles += FetchCycles(0x2002DA0,2,true);
    var v86 = ctx.R0;
    var v87 = 0x0U;
    var v88 = v86 - v87;
    ctx.N = (Int32)v88 < 0;
    ctx.Z = v88 == 0;
    ctx.C = v86 >= v87;
    ctx.V = (((Int32)v86 ^ (Int32)v87) & ((Int32)v86 ^ (Int32)v88)) < 0;
    // The loop repeats only while the retry result is strictly positive.
    if (!(ctx.Z) && ctx.N == ctx.V) {
        Scheduler.Cycles += JumpCycles(0x2002D92,true);
        goto L1;
    }
L4:
    Scheduler.Cycles += 1 + FetchCycles(0x2002DA0,1,true);
    uint v96;
    uint v95;
    uint v94;
    uint v93;
    uint v92;
    uint v91;
    v91 = ctx.R13;
    v92 = v91;
    // R0 is not restored by the pop, so the caller receives the last FUN_02002E0C result, which on
    // both exit paths is ≤ 0.
    ctx.R3 = Read32(v92);
    ctx.R4 = Read32(v92 + 4u);
    ctx.R5 = Read32(v92 + 8u);
    ctx.R6 = Read32(v92 + 12u);
    ctx.R7 = Read32(v92 + 16u);
    v93 = Read32(v92 + 20u);
    Scheduler.Cycles -= SequentialSaving(v92,6,false);
    ctx.R13 = v91+24;
    v94 = v93;
    Scheduler.Cycles += JumpCycles(v94,(v93 & 1) != 0);
    if ((v94 & ~1u) == vRet) goto L5;
	v95 = v94 & ~1u;
    switch (v95) {
    case 33566098: goto L1;
    case 33566122: goto L4;
	}
	// The same folded range test covers 33566082 up to but not including 33566124
	// (0x2002D82–0x2002DAB).
	if ((v94 & ~1u)-33566082u < 42u) throw Recomp.JumpError("FUN_02002D80",33566122u,v94);
    v96 = ctx.R14;
    Recomp.IndirectJump(ctx,v94);
    Recomp.TailJump(ctx,v96,vRet);
    L5:
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((v94 & 1) << 5)),0xFF);
}
#endregion
#region function at 02002DAC
#region id
//02002DAC
#endregion
public static void FUN_02002DAC(RecompContext ctx)
{
    Recomp.NoteEntry(33566124u);
    
    var vRet = ctx.R14 & ~1U;
    // With a single call site, the resume test is folded into one condition: a resume skips the
    // push and the call and goes straight to the pop.
    if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(33566132u))) {
    Scheduler.Cycles += FetchCycles(0x2002DA0,4,true);
    Recomp.NoteBlock(ctx,33566124u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,33566124u);
    var v1 = ctx.R13;
    var v2 = v1 - 0x8U;
    Write32(v2,ctx.R3);
    Write32(v2 + 0x4U,ctx.R14);
    Scheduler.Cycles -= SequentialSaving(v2,2,true);
    ctx.R13 = v1 - 0x8U;
    // R3 is zeroed as the fourth argument, while R0–R2 pass through to FUN_02002D80 unchanged.
    var v3 = 0x0U;
    ctx.N = (Int32)v3 < 0;
    ctx.Z = v3 == 0;
    ctx.R3 = v3;
    Scheduler.Cycles += JumpCycles(0x2002D80,true);
    ctx.R14 = 0x2002DB5U;
    Recomp.PushActiveCall(33566132u);
    Funcs.FUN_02002D80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33566132u)) return;
    }
    Scheduler.Cycles += 1 + FetchCycles(0x2002DA0,1,true);
    uint v9;
    uint v8;
    uint v7;
    uint v6;
    v6 = ctx.R13;
    v7 = v6;
    // Only R3 and the return address were pushed, so SP rises by 8.
    ctx.R3 = Read32(v7);
    v8 = Read32(v7 + 4u);
    Scheduler.Cycles -= SequentialSaving(v7,2,false);
    ctx.R13 = v6+8;
    v9 = v8;
    Scheduler.Cycles += JumpCycles(v9,(v8 & 1) != 0);
    if ((v9 & ~1u) == vRet) goto L1;
	// Any target from 33566126 to 33566133 lies inside this body and raises a jump error.
	if ((v9 & ~1u)-33566126u < 8u) throw Recomp.JumpError("FUN_02002DAC",33566132u,v9);
    uint v10 = ctx.R14;
    Recomp.IndirectJump(ctx,v9);
    Recomp.TailJump(ctx,v10,vRet);
    L1:
    ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((v9 & 1) << 5)),0xFF);
}
#endregion
}
}
