/*
 * Runs one Thumb routine of the ARM9 program against a shared register context. Fetch and jump
 * cycles are charged to the global counter, and scheduler events are serviced once that counter
 * reaches NextEvent. The routine calls FUN_020A532C, builds a 16-byte local block on the stack and
 * queries FUN_02032D04 twice with it. From those results it calls FUN_02024730 or FUN_02024610, or
 * neither, and then leaves 0 in R0 in its epilogue. Labels after each call let an unwound call
 * chain resume mid-function, and the epilogue either returns to the caller or dispatches on the
 * popped address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

public static partial class Funcs {
public static partial class Original
{
public static void FUN_0203323C(RecompContext ctx)
{
    NoteEntry(0x0203323Cu);
    // Caller's return address with the Thumb bit cleared; the epilogue compares the popped PC
    // against it to recognise an ordinary return.
    uint r14 = ctx.R14 & ~1u;
    // While a call chain is being resumed, control jumps straight to the label after the recorded
    // call site, skipping the prologue and every earlier step.
    if (HasPendingResume) {
        if (TakePendingResume(0x02033246u)) goto L0;
        if (TakePendingResume(0x02033258u)) goto L1;
        if (TakePendingResume(0x0203325Eu)) goto L2;
        if (TakePendingResume(0x0203326Au)) goto L3;
        if (TakePendingResume(0x02033274u)) goto L4;
        if (TakePendingResume(0x02033284u)) goto L5;
        if (TakePendingResume(0x0203328Eu)) goto L6;
        if (TakePendingResume(0x02033292u)) goto L7;
        if (TakePendingResume(0x02033296u)) goto L8;
        if (TakePendingResume(0x0203329Eu)) goto L9;
        if (TakePendingResume(0x020332A2u)) goto L10;
        if (TakePendingResume(0x020332A4u)) goto L11;
        if (TakePendingResume(0x020332AAu)) goto L12;
        if (TakePendingResume(0x020332B0u)) goto L13;
        if (TakePendingResume(0x020332B4u)) goto L14;
    }
// Charges the fetch cycles of the prologue before the first event check.
Cycles += FetchCycles(0x02033220u, 2, true) + FetchCycles(0x02033240u, 3, true);
NoteBlock(ctx, 0x0203323Cu);
if (Cycles >= NextEvent) { HandleEvents(ctx, 0x0203323Cu); }
{ uint ctx_tmp_7 = ctx.R13; uint addr_109 = ctx_tmp_7 - 0x10; Write32 (addr_109,         ctx.R4); Write32 (addr_109 + 4,  ctx.R5); Write32 (addr_109 + 8,  ctx.R6); Write32 (addr_109 + 12, ctx.R14); Cycles -= SequentialSaving(addr_109, 4, true);  ctx.R13 -= 0x10; }
// The push of R4–R6 and LR has already lowered R13 by 16, so this reserves 16 more bytes of
// locals: a 32-byte frame with the block at offsets 0 to 0xC below the saved registers.
ctx.R13 = ctx.R13 - 0x10;
{ uint ctx_tmp_8 = ctx.R0; uint ctx_tmp_9 = 0; uint result_18 = ctx_tmp_8 + ctx_tmp_9; ctx.N = (int)result_18 < 0; ctx.Z = result_18 == 0; ctx.C = result_18 < ctx_tmp_8; ctx.V = (((~(ctx_tmp_8 ^ ctx_tmp_9)) & (ctx_tmp_8 ^ result_18)) >> 31) != 0; ctx.R4 = result_18; }
Cycles += JumpCycles(0x020A532Cu, true);
// Bit 0 is set to mark the return as Thumb, and 0x02033246 is the call site recorded for resuming.
ctx.R14 = 0x02033247u;
PushActiveCall(0x02033246u);
Funcs.FUN_020A532C(ctx);
PopActiveCall();
// If an unwind is under way and this call site isn't the resume target, the method returns at once
// so the unwind keeps moving up the stack.
if (Recomp.IsUnwinding && !TryResumeAt(0x02033246u)) return;
L0:
Cycles += FetchCycles(0x02033240u, 9, true);
{ uint ctx_tmp_10 = ctx.R13; Write32 (ctx_tmp_10 + 0x8, ctx.R0); Write32 (ctx_tmp_10 + 0, ctx.R0);  ctx.R1 = ctx_tmp_10; }
{ uint ctx_tmp_11 = ctx.R1; uint ctx_tmp_12 = 0x0; uint result_19 = ctx_tmp_11 + ctx_tmp_12; ctx.C = result_19 < ctx_tmp_11; ctx.V = (((~(ctx_tmp_11 ^ ctx_tmp_12)) & (ctx_tmp_11 ^ result_19)) >> 31) != 0; ctx.R0 = result_19; }
// The block now holds the result of FUN_020A532C at offsets 0 and 8 and the original R0 argument
// at 4 and 0xC, and R0 points at the block for the next call.
Write32 (ctx.R13 + 0xC, ctx.R4);
Write32 (ctx.R13 + 0x4, ctx.R4);
{ uint ctx_tmp_41 = 0x1; ctx.N = (int)ctx_tmp_41 < 0; ctx.Z = ctx_tmp_41 == 0; ctx.R1 = ctx_tmp_41; }
Cycles += JumpCycles(0x02032D04u, true);
ctx.R14 = 0x02033259u;
PushActiveCall(0x02033258u);
Funcs.FUN_02032D04(ctx);
PopActiveCall();
if (Recomp.IsUnwinding && !TryResumeAt(0x02033258u)) return;
L1:
Cycles += FetchCycles(0x02033240u, 2, true);
{ uint ctx_tmp_13 = ctx.R0; ctx.Z = ctx_tmp_13 == 0;  ctx.R4 = ctx_tmp_13; }
// A zero result from FUN_02032D04 is replaced by 8, so R4 is never zero past this point.
if (!ctx.Z) { Cycles += JumpCycles(0x0203325Eu, true); } else {
Cycles += FetchCycles(0x02033240u, 1, true);
ctx.R4 = 0x8;
}
L2:
Cycles += FetchCycles(0x02033240u, 1, true) + FetchCycles(0x02033260u, 4, true);
// Reads the block's first word as it stands after FUN_02032D04 returned.
ctx.R0 = Word(ctx.R13);
ctx.R5 = 0x1;
ctx.R0 = ctx.R0 - 0x1;
{ uint ctx_tmp_14 = ctx.R0; uint ctx_tmp_16 = 0x3; uint result_22 = ctx_tmp_14 - ctx_tmp_16; ctx.N = (int)result_22 < 0; ctx.C = ctx_tmp_14 >= ctx_tmp_16; ctx.V = (((ctx_tmp_14 ^ ctx_tmp_16) & (ctx_tmp_14 ^ result_22)) >> 31) != 0; }
// This is a signed test of word − 1 ≥ 3. With a word of 5, 4 − 3 = 1 leaves N equal to V and R5
// stays 1. With a word of 2, 1 − 3 is negative, so N differs from V and R5 becomes 0.
if (ctx.N == ctx.V) { Cycles += JumpCycles(0x0203326Au, true); } else {
Cycles += FetchCycles(0x02033260u, 1, true);
ctx.R5 = 0x0;
}
L3:
Cycles += FetchCycles(0x02033260u, 5, true);
{ uint ctx_tmp_17 = ctx.R13; ctx.R0 = ctx_tmp_17; }
// R6 stays 0 and serves both as the source of the −1 comparand and as the R2 argument on the L7
// path.
ctx.R6 = 0x0;
{ uint ctx_tmp_20 = 0x0; ctx.N = (int)ctx_tmp_20 < 0; ctx.Z = ctx_tmp_20 == 0; ctx.R1 = 0x0; }
Cycles += JumpCycles(0x02032D04u, true);
ctx.R14 = 0x02033275u;
PushActiveCall(0x02033274u);
Funcs.FUN_02032D04(ctx);
PopActiveCall();
if (Recomp.IsUnwinding && !TryResumeAt(0x02033274u)) return;
L4:
Cycles += FetchCycles(0x02033260u, 3, true);
// R1 is 0xFFFFFFFF, so the branches below test the second FUN_02032D04 result for −1, then 0, then
// 1. Any other value goes straight to the epilogue with neither callee run.
ctx.R1 = ctx.R6 - 0x1;
{ uint ctx_tmp_21 = ctx.R0 - ctx.R1; ctx.Z = ctx_tmp_21 == 0; }
if (ctx.Z) { Cycles += JumpCycles(0x02033284u, true); } else {
Cycles += FetchCycles(0x02033260u, 2, true);
{ uint ctx_tmp_18 = ctx.R0; ctx.Z = ctx_tmp_18 == 0; }
if (ctx.Z) { Cycles += JumpCycles(0x02033296u, true); goto L8; }
Cycles += FetchCycles(0x02033260u, 1, true) + FetchCycles(0x02033280u, 1, true);
{ uint ctx_tmp_28 = ctx.R0; uint ctx_tmp_29 = 0x1; uint result_33 = ctx_tmp_28 - ctx_tmp_29; ctx.Z = result_33 == 0; ctx.C = ctx_tmp_28 >= ctx_tmp_29; ctx.V = (((ctx_tmp_28 ^ ctx_tmp_29) & (ctx_tmp_28 ^ result_33)) >> 31) != 0; }
if (ctx.Z) { Cycles += JumpCycles(0x020332AAu, true); goto L12; }
Cycles += FetchCycles(0x02033280u, 1, true);
Cycles += JumpCycles(0x020332B4u, true);
goto L14;
}
L5:
Cycles += FetchCycles(0x02033280u, 2, true);
{ uint ctx_tmp_23 = ctx.R5; ctx.Z = ctx_tmp_23 == 0; }
// For −1, R0 is R4 and R1 is 1 when R5 is set or 3 when it is clear. R2 is then zeroed before
// FUN_02024610.
if (!ctx.Z) { Cycles += JumpCycles(0x0203328Eu, true); } else {
Cycles += FetchCycles(0x02033280u, 3, true);
ctx.R0 = ctx.R4;
ctx.R1 = 0x3;
Cycles += JumpCycles(0x02033292u, true);
goto L7;
}
L6:
Cycles += FetchCycles(0x02033280u, 2, true);
ctx.R0 = ctx.R4;
ctx.R1 = 0x1;
L7:
Cycles += FetchCycles(0x02033280u, 2, true);
{ uint ctx_tmp_24 = ctx.R6; uint ctx_tmp_25 = 0x0; uint result_30 = ctx_tmp_24 + ctx_tmp_25; ctx.N = (int)result_30 < 0; ctx.Z = result_30 == 0; ctx.C = result_30 < ctx_tmp_24; ctx.V = (((~(ctx_tmp_24 ^ ctx_tmp_25)) & (ctx_tmp_24 ^ result_30)) >> 31) != 0; ctx.R2 = result_30; }
Cycles += JumpCycles(0x020332B0u, true);
goto L13;
L8:
Cycles += FetchCycles(0x02033280u, 2, true);
{ uint ctx_tmp_26 = ctx.R5; ctx.Z = ctx_tmp_26 == 0; }
// For 0, the same R1 choice is made, but FUN_02024730 is called with R0 = R4 and R2 left as
// FUN_02032D04 returned it.
if (!ctx.Z) { Cycles += JumpCycles(0x020332A4u, true); goto L11; }
Cycles += FetchCycles(0x02033280u, 2, true);
{ uint ctx_tmp_27 = ctx.R4; uint ctx_tmp_34 = 0x0; uint result_31 = ctx_tmp_27 + ctx_tmp_34; ctx.C = result_31 < ctx_tmp_27; ctx.V = (((~(ctx_tmp_27 ^ ctx_tmp_34)) & (ctx_tmp_27 ^ result_31)) >> 31) != 0; ctx.R0 = result_31; }
{ uint ctx_tmp_31 = 0x3; ctx.N = (int)ctx_tmp_31 < 0; ctx.Z = ctx_tmp_31 == 0; ctx.R1 = ctx_tmp_31; }
L9:
Cycles += FetchCycles(0x02033280u, 1, true) + FetchCycles(0x020332A0u, 1, true);
// This is a new block boundary, so any due events are handled before the call.
NoteBlock(ctx, 0x0203329Eu);
if (Cycles >= NextEvent) { HandleEvents(ctx, 0x0203329Eu); }
Cycles += JumpCycles(0x02024730u, true);
ctx.R14 = 0x020332A3u;
PushActiveCall(0x020332A2u);
Funcs.FUN_02024730(ctx);
PopActiveCall();
if (Recomp.IsUnwinding && !TryResumeAt(0x020332A2u)) return;
L10:
Cycles += FetchCycles(0x020332A0u, 1, true);
Cycles += JumpCycles(0x020332B4u, true);
goto L14;
L11:
Cycles += FetchCycles(0x020332A0u, 3, true);
{ uint ctx_tmp_32 = ctx.R4; uint ctx_tmp_35 = 0x0; uint result_32 = ctx_tmp_32 + ctx_tmp_35; ctx.C = result_32 < ctx_tmp_32; ctx.V = (((~(ctx_tmp_32 ^ ctx_tmp_35)) & (ctx_tmp_32 ^ result_32)) >> 31) != 0; ctx.R0 = result_32; }
{ uint ctx_tmp_33 = 0x1; ctx.N = (int)ctx_tmp_33 < 0; ctx.Z = ctx_tmp_33 == 0; ctx.R1 = ctx_tmp_33; }
Cycles += JumpCycles(0x0203329Eu, true);
goto L9;
// For 1, R1 is 3 whatever R5 holds, and R2 is 1 for FUN_02024610.
L12:
Cycles += FetchCycles(0x020332A0u, 3, true);
{ uint ctx_tmp_36 = ctx.R4; uint ctx_tmp_37 = 0x0; uint result_34 = ctx_tmp_36 + ctx_tmp_37; ctx.C = result_34 < ctx_tmp_36; ctx.V = (((~(ctx_tmp_36 ^ ctx_tmp_37)) & (ctx_tmp_36 ^ result_34)) >> 31) != 0; ctx.R0 = result_34; }
ctx.R1 = 0x3;
{ uint ctx_tmp_38 = 0x1; ctx.N = (int)ctx_tmp_38 < 0; ctx.Z = ctx_tmp_38 == 0; ctx.R2 = ctx_tmp_38; }
L13:
Cycles += FetchCycles(0x020332A0u, 2, true);
Cycles += JumpCycles(0x02024610u, true);
ctx.R14 = 0x020332B5u;
PushActiveCall(0x020332B4u);
Funcs.FUN_02024610(ctx);
PopActiveCall();
if (Recomp.IsUnwinding && !TryResumeAt(0x020332B4u)) return;
// Every path that reaches the epilogue clears R0, so the routine returns 0.
L14:
do {
Cycles += 1 + FetchCycles(0x020332A0u, 3, true);
{ uint ctx_tmp_39 = 0x0; ctx.N = (int)ctx_tmp_39 < 0; ctx.Z = ctx_tmp_39 == 0; ctx.R0 = ctx_tmp_39; }
// Releases the 16 local bytes; the pop then restores R4–R6 and takes PC from the saved LR slot.
ctx.R13 = ctx.R13 + 0x10;
uint r15_26;
{ uint addr_110 = ctx.R13; ctx.R4 = Read32 (addr_110); ctx.R5 = Read32 (addr_110 + 4); ctx.R6 = Read32 (addr_110 + 8); r15_26 = Read32 (addr_110 + 12);          Cycles -= SequentialSaving(addr_110, 4, false); ctx.R13 = addr_110 + 0x10; Cycles += JumpCycles (r15_26, (r15_26 & 1) != 0);             if ((r15_26 & ~1u) == r14) goto L15;
// A popped address other than the caller's may name one of this routine's own labels, which is
// entered directly. Any other address within 0x7C bytes of 0x0203323E raises JumpError. Addresses
// outside that range go through IndirectJump and then TailJump.
switch (r15_26 & ~1u) {
case 0x0203325Eu: goto L2;
case 0x0203326Au: goto L3;
case 0x02033284u: goto L5;
case 0x0203328Eu: goto L6;
case 0x02033292u: goto L7;
case 0x02033296u: goto L8;
case 0x0203329Eu: goto L9;
case 0x020332A4u: goto L11;
case 0x020332AAu: goto L12;
case 0x020332B0u: goto L13;
case 0x020332B4u: goto L14;
}
{ uint r15_27 = r15_26 & ~1u;                                          if (r15_27 - 0x0203323Eu < 0x7C) { throw JumpError(nameof(FUN_0203323C), 0x020332B8u, r15_26); }                                 uint ctx_tmp_40 = ctx.R14; IndirectJump (ctx, r15_26); TailJump (ctx, ctx_tmp_40, r14); } }
// The Thumb state bit is set from bit 0 of the return address.
L15:
ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (r15_26 & 1u) << 5, 0xFF);
} while (false);
}
}
}
