/*
 * Runs a guest-CPU routine on the register and flag state held in ctx, adding cycle costs to
 * Cycles as it goes and calling other guest routines through Funcs. It pushes R3–R7 and the return
 * address, reserves a 304-byte frame, and builds a 16-byte record at SP+32 from the caller's R0
 * and FUN_020A532C's result for FUN_02032D04. The low halfword of FUN_02032D04's result is looked
 * up through FUN_020BDC98 against a word loaded from 0x219C0D0. A zero lookup fills the buffer at
 * SP+48 and returns FUN_020A5B64's result. A nonzero lookup goes on to FUN_020C0A34 or to building
 * an object that is passed to FUN_020C0FD8. Every call site doubles as a resume label, so
 * execution can re-enter mid-routine after an unwind.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using NTRModern;
 namespace RecompiledFuncs.ARM9; public static partial class Funcs { public static partial class Original { public static void FUN_0203A43C(RecompContext ctx) {
NoteEntry(0x203A43C);
// Return address with bit 0, the Thumb flag, cleared; the exit compares the popped return address
// with it to tell a plain return from a jump elsewhere.
uint _resume = ctx.R14 & ~1u;
// On re-entry after an unwind, control continues at the label just after the call that was in
// progress; each test names one call site's return address and the first match wins.
if (HasPendingResume) {
if (TakePendingResume(0x203A446)) goto L_203A446;
if (TakePendingResume(0x203A45A)) goto L_203A45A;
if (TakePendingResume(0x203A46C)) goto L_203A46C;
if (TakePendingResume(0x203A47A)) goto L_203A47A;
if (TakePendingResume(0x203A480)) goto L_203A480;
if (TakePendingResume(0x203A48A)) goto L_203A48A;
if (TakePendingResume(0x203A492)) goto L_203A492;
if (TakePendingResume(0x203A496)) goto L_203A496;
if (TakePendingResume(0x203A4A2)) goto L_203A4A2;
if (TakePendingResume(0x203A4B0)) goto L_203A4B0;
if (TakePendingResume(0x203A4B2)) goto L_203A4B2;
if (TakePendingResume(0x203A4BA)) goto L_203A4BA;
if (TakePendingResume(0x203A4C0)) goto L_203A4C0;
if (TakePendingResume(0x203A4D0)) goto L_203A4D0;
if (TakePendingResume(0x203A4D8)) goto L_203A4D8;
if (TakePendingResume(0x203A4E0)) goto L_203A4E0;
if (TakePendingResume(0x203A4E8)) goto L_203A4E8;
if (TakePendingResume(0x203A4F6)) goto L_203A4F6;
if (TakePendingResume(0x203A500)) goto L_203A500;
if (TakePendingResume(0x203A50C)) goto L_203A50C;
if (TakePendingResume(0x203A516)) goto L_203A516;
if (TakePendingResume(0x203A522)) goto L_203A522;
if (TakePendingResume(0x203A52C)) goto L_203A52C;
if (TakePendingResume(0x203A538)) goto L_203A538;
if (TakePendingResume(0x203A542)) goto L_203A542;
if (TakePendingResume(0x203A55C)) goto L_203A55C;
}
// Charges the entry block's fetch cost and lets due events run before any guest state changes.
Cycles += FetchCycles(0x203A420, 2, true) + FetchCycles(0x203A440, 3, true);
 NoteBlock(ctx, 0x203A43C); if (Cycles >= NextEvent) HandleEvents(ctx, 0x203A43C);
// Pushes six words, R3 at the lowest address and the return address at SP+20, as an ARM push does;
// SequentialSaving then lowers the charge for the sequential burst.
uint _sp_52b = ctx.R13 - 24u;
Write32(_sp_52b, ctx.R3);
Write32(_sp_52b + 4, ctx.R4);
Write32(_sp_52b + 8, ctx.R5);
Write32(_sp_52b + 12, ctx.R6);
Write32(_sp_52b + 16, ctx.R7);
Write32(_sp_52b + 20, ctx.R14);
Cycles -= SequentialSaving(_sp_52b, 6, true);
ctx.R13 = ctx.R13 - 24u;
// Frame layout above the new SP: four 8-byte pairs at SP..SP+31, a 16-byte record at SP+32..SP+47,
// and a buffer from SP+48 up to the saved registers (304 − 48 = 256 bytes).
ctx.R13 = ctx.R13 - 304u;
uint tmp0 = ctx.R0;
uint imm1 = 0u;
// Adding zero models a flag-setting move: N and Z follow the value, and C and V always come out
// false because r + 0 never wraps and tmp ^ r is zero.
uint r4_2 = tmp0 + imm1;
ctx.N = (int)r4_2 < 0;
ctx.Z = r4_2 == 0;
ctx.C = r4_2 < tmp0;
ctx.V = (int)((tmp0 ^ r4_2) & (imm1 ^ r4_2)) < 0;
ctx.R4 = r4_2;
Cycles += JumpCycles(0x20A532C, true);
// The return address is stored with bit 0 set, which marks a Thumb return.
ctx.R14 = 0x203A447u;
// If the callee starts unwinding and this site does not take the resume, the routine returns at
// once without running its epilogue, so the pushed registers and frame stay in place.
PushActiveCall(0x203A446); Funcs.FUN_020A532C(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A446)) return;
L_203A446:;
Cycles += FetchCycles(0x203A440, 10, true);
// Fills the record at SP+32: words +0 and +8 get FUN_020A532C's result, and words +4 and +12 get
// the caller's original R0, which R4 holds.
ctx.R7 = ctx.R13 + 32u;
Write32(ctx.R13 + 40u, ctx.R0);
Write32(ctx.R13 + 32u, ctx.R0);
uint tmp5 = ctx.R7;
uint imm6 = 0u;
uint r0_7 = tmp5 + imm6;
ctx.C = r0_7 < tmp5;
ctx.V = (int)((tmp5 ^ r0_7) & (imm6 ^ r0_7)) < 0;
ctx.R0 = r0_7;
ctx.R1 = 0u;
Write32(ctx.R13 + 44u, ctx.R4);
Write32(ctx.R13 + 36u, ctx.R4);
// R5 is zeroed here; the shared exit returns R5, so this 0 is the result on paths that do not set
// it again.
uint r5_8 = 0u;
ctx.N = (int)r5_8 < 0;
ctx.Z = r5_8 == 0;
ctx.R5 = r5_8;
Cycles += JumpCycles(0x2032D04, true);
ctx.R14 = 0x203A45Bu;
PushActiveCall(0x203A45A); Funcs.FUN_02032D04(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A45A)) return;
L_203A45A:;
Cycles += FetchCycles(0x203A440, 3, true) + FetchCycles(0x203A460, 6, true);
// FUN_02032D04's result stays in R4 for both branches that follow.
ctx.R4 = ctx.R0;
Cycles += ReadWordCycles(0x203A564);
ctx.R0 = 0x219C0D0u;
// A shift left and then right by 16 keeps only the low halfword. For example, R4 = 0x12345678
// gives R2 = 0x5678.
ctx.R2 = ctx.R4 << 16;
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
Cycles += ReadWordCycles(0x203A568);
ctx.R1 = 0x1004u;
uint mem32_292 = ctx.R0;
uint imm293 = 16u;
// The first argument is the word read from 0x219C0D0 plus 16, and R1 carries 0x1004.
uint r0_294 = mem32_292 + imm293;
ctx.V = (int)((mem32_292 ^ r0_294) & (imm293 ^ r0_294)) < 0;
ctx.R0 = r0_294;
uint r2_15 = ctx.R2 >> 16;
ctx.N = (int)r2_15 < 0;
ctx.Z = r2_15 == 0;
// The carry out of LSR #16 is bit 15 of the operand, and the preceding shift left by 16 always
// leaves that bit zero.
ctx.C = (ctx.R2 & 0x8000) != 0;
ctx.R2 = r2_15;
Cycles += JumpCycles(0x20BDC98, true);
ctx.R14 = 0x203A46Du;
PushActiveCall(0x203A46C); Funcs.FUN_020BDC98(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A46C)) return;
L_203A46C:;
Cycles += FetchCycles(0x203A460, 2, true);
// A nonzero FUN_020BDC98 result goes to L_203A496 as a base address; zero falls through to the
// buffer path.
ctx.Z = ctx.R0 == 0;
if (!ctx.Z)
{
Cycles += JumpCycles(0x203A496, true);
goto L_203A496;
}
Cycles += FetchCycles(0x203A460, 5, true);
// R5 points at the buffer at SP+48 and keeps that value through the next three calls.
ctx.R5 = ctx.R13 + 48u;
Cycles += ReadWordCycles(0x203A56C);
ctx.R1 = 0x20FC30Eu;
uint r5_314 = ctx.R5;
uint imm315 = 0u;
uint r0_316 = r5_314 + imm315;
ctx.N = (int)r0_316 < 0;
ctx.Z = r0_316 == 0;
ctx.C = r0_316 < r5_314;
ctx.V = (int)((r5_314 ^ r0_316) & (imm315 ^ r0_316)) < 0;
ctx.R0 = r0_316;
Cycles += JumpCycles(0x200FD34, true);
ctx.R14 = 0x203A47Bu;
PushActiveCall(0x203A47A); Funcs.FUN_0200FD34(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A47A)) return;
L_203A47A:;
Cycles += FetchCycles(0x203A460, 3, true);
uint mem32_317 = ctx.R5;
uint imm318 = 0u;
uint r0_319 = mem32_317 + imm318;
ctx.N = (int)r0_319 < 0;
ctx.Z = r0_319 == 0;
ctx.C = r0_319 < mem32_317;
ctx.V = (int)((mem32_317 ^ r0_319) & (imm318 ^ r0_319)) < 0;
ctx.R0 = r0_319;
Cycles += JumpCycles(0x200FD20, true);
ctx.R14 = 0x203A481u;
PushActiveCall(0x203A480); Funcs.FUN_0200FD20(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A480)) return;
L_203A480:;
Cycles += FetchCycles(0x203A480, 5, true);
Cycles += ReadWordCycles(0x203A570);
ctx.R1 = 0x20FC32Au;
// The third call writes at the buffer plus FUN_0200FD20's return value. For example, a return of
// 10 targets SP+58. R2 carries FUN_02032D04's result.
ctx.R0 = ctx.R5 + ctx.R0;
uint r4_320 = ctx.R4;
uint imm321 = 0u;
uint r0_322 = r4_320 + imm321;
ctx.N = (int)r0_322 < 0;
ctx.Z = r0_322 == 0;
ctx.C = r0_322 < r4_320;
ctx.V = (int)((r4_320 ^ r0_322) & (imm321 ^ r0_322)) < 0;
ctx.R2 = r0_322;
Cycles += JumpCycles(0x200FBC4, true);
ctx.R14 = 0x203A48Bu;
PushActiveCall(0x203A48A); Funcs.FUN_0200FBC4(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A48A)) return;
L_203A48A:;
Cycles += FetchCycles(0x203A480, 4, true);
// SP+0x24 is word +4 of the record, which is the caller's original R0.
ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x24);
uint mem32_325 = ctx.R5;
uint imm326 = 0u;
uint r1_327 = mem32_325 + imm326;
ctx.N = (int)r1_327 < 0;
ctx.Z = r1_327 == 0;
ctx.C = r1_327 < mem32_325;
ctx.V = (int)((mem32_325 ^ r1_327) & (imm326 ^ r1_327)) < 0;
ctx.R1 = r1_327;
Cycles += JumpCycles(0x20A5B64, true);
ctx.R14 = 0x203A493u;
PushActiveCall(0x203A492); Funcs.FUN_020A5B64(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A492)) return;
L_203A492:;
Cycles += FetchCycles(0x203A480, 2, true);
// FUN_020A5B64's result moves into R5, so the exit returns it in R0.
ctx.R5 = ctx.R0;
Cycles += JumpCycles(0x203A55C, true);
goto L_203A55C;
L_203A496:;
Cycles += FetchCycles(0x203A480, 5, true) + FetchCycles(0x203A4A0, 1, true);
// R6 keeps the word at offset 0x28 of the lookup result; both later branches pass it as the first
// argument.
ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x28);
uint mem32_333 = ctx.R7;
uint imm334 = 0u;
uint r0_335 = mem32_333 + imm334;
ctx.C = r0_335 < mem32_333;
ctx.V = (int)((mem32_333 ^ r0_335) & (imm334 ^ r0_335)) < 0;
ctx.R0 = r0_335;
ctx.R1 = 1u;
// R7 = 1 is the value later stored at +4 of FUN_02026E04's result.
uint r7_23 = 1u;
ctx.N = (int)r7_23 < 0;
ctx.Z = r7_23 == 0;
ctx.R7 = r7_23;
Cycles += JumpCycles(0x2032DFC, true);
ctx.R14 = 0x203A4A3u;
PushActiveCall(0x203A4A2); Funcs.FUN_02032DFC(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4A2)) return;
L_203A4A2:;
Cycles += FetchCycles(0x203A4A0, 3, true);
Cycles += ReadWordCycles(0x203A574);
ctx.R1 = 0x1000001u;
uint _Rd_528 = ctx.R0;
uint _Rn_529 = ctx.R1;
// Only an exact match with 0x1000001 takes the FUN_020C0A34 path. Any other value of
// FUN_02032DFC's result branches to L_203A4B2.
uint _res_530 = _Rd_528 - _Rn_529;
ctx.Z = (_res_530 == 0);
ctx.C = ((uint)(_Rd_528) >= (_Rn_529));
ctx.V = ((int)(((_Rd_528 ^ _Rn_529) & (_Rd_528 ^ _res_530))) < 0);
if (!ctx.Z)
{
Cycles += JumpCycles(0x203A4B2, true);
goto L_203A4B2;
}
Cycles += FetchCycles(0x203A4A0, 4, true);
// Passes R6 together with R5, which was set to 0 at L_203A446, and then exits returning R5.
ctx.R0 = ctx.R6;
uint r5_336 = ctx.R5;
uint imm337 = 0u;
uint r1_338 = r5_336 + imm337;
ctx.N = (int)r1_338 < 0;
ctx.Z = r1_338 == 0;
ctx.C = r1_338 < r5_336;
ctx.V = (int)((r5_336 ^ r1_338) & (imm337 ^ r1_338)) < 0;
ctx.R1 = r1_338;
Cycles += JumpCycles(0x20C0A34, true);
ctx.R14 = 0x203A4B1u;
PushActiveCall(0x203A4B0); Funcs.FUN_020C0A34(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4B0)) return;
L_203A4B0:;
Cycles += FetchCycles(0x203A4A0, 1, true);
Cycles += JumpCycles(0x203A55C, true);
goto L_203A55C;
L_203A4B2:;
Cycles += FetchCycles(0x203A4A0, 4, true);
// 0x48 goes into both R5 and R0. R5 is later stored as the first word of FUN_02026E04's result.
ctx.R5 = 0x48u;
uint tmp339 = 0x48u;
ctx.N = (int)tmp339 < 0;
ctx.Z = tmp339 == 0;
ctx.R0 = tmp339;
Cycles += JumpCycles(0x2026998, true);
ctx.R14 = 0x203A4BBu;
PushActiveCall(0x203A4BA); Funcs.FUN_02026998(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4BA)) return;
L_203A4BA:;
Cycles += FetchCycles(0x203A4A0, 3, true);
uint r0_340 = ctx.R0;
uint imm341 = 0u;
// FUN_02026998's result is kept in R4 and also passed unchanged to FUN_02026E04 in R0.
uint r4_342 = r0_340 + imm341;
ctx.N = (int)r4_342 < 0;
ctx.Z = r4_342 == 0;
ctx.C = r4_342 < r0_340;
ctx.V = (int)((r0_340 ^ r4_342) & (imm341 ^ r4_342)) < 0;
ctx.R4 = r4_342;
Cycles += JumpCycles(0x2026E04, true);
ctx.R14 = 0x203A4C1u;
PushActiveCall(0x203A4C0); Funcs.FUN_02026E04(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4C0)) return;
L_203A4C0:;
Cycles += FetchCycles(0x203A4C0, 4, true);
// Stores R5 and R7, set to 0x48 and 1 before these calls, as the first two words at the address
// FUN_02026E04 returned.
Write32(ctx.R0, ctx.R5);
Write32(ctx.R0 + 4, ctx.R7);
uint r4_343 = ctx.R4;
// A zero R4 skips the four FUN_020B2548 calls on R4+0x10, +0x1C, +0x28 and +0x34.
ctx.Z = r4_343 == 0;
if (ctx.Z)
{
Cycles += JumpCycles(0x203A4E8, true);
goto L_203A4E8;
}
Cycles += FetchCycles(0x203A4C0, 4, true);
ctx.R0 = ctx.R4;
uint r0_344 = ctx.R0;
uint imm345 = 0x10u;
uint r0_346 = r0_344 + imm345;
ctx.N = (int)r0_346 < 0;
ctx.Z = r0_346 == 0;
ctx.C = r0_346 < r0_344;
ctx.V = (int)((r0_344 ^ r0_346) & (imm345 ^ r0_346)) < 0;
ctx.R0 = r0_346;
Cycles += JumpCycles(0x20B2548, true);
ctx.R14 = 0x203A4D1u;
PushActiveCall(0x203A4D0); Funcs.FUN_020B2548(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4D0)) return;
L_203A4D0:;
Cycles += FetchCycles(0x203A4C0, 4, true);
ctx.R0 = ctx.R4;
uint r0_347 = ctx.R0;
uint imm348 = 0x1Cu;
uint r0_349 = r0_347 + imm348;
ctx.N = (int)r0_349 < 0;
ctx.Z = r0_349 == 0;
ctx.C = r0_349 < r0_347;
ctx.V = (int)((r0_347 ^ r0_349) & (imm348 ^ r0_349)) < 0;
ctx.R0 = r0_349;
Cycles += JumpCycles(0x20B2548, true);
ctx.R14 = 0x203A4D9u;
PushActiveCall(0x203A4D8); Funcs.FUN_020B2548(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4D8)) return;
L_203A4D8:;
Cycles += FetchCycles(0x203A4C0, 4, true);
ctx.R0 = ctx.R4;
uint r0_350 = ctx.R0;
uint imm351 = 0x28u;
uint r0_352 = r0_350 + imm351;
ctx.N = (int)r0_352 < 0;
ctx.Z = r0_352 == 0;
ctx.C = r0_352 < r0_350;
ctx.V = (int)((r0_350 ^ r0_352) & (imm351 ^ r0_352)) < 0;
ctx.R0 = r0_352;
Cycles += JumpCycles(0x20B2548, true);
ctx.R14 = 0x203A4E1u;
PushActiveCall(0x203A4E0); Funcs.FUN_020B2548(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4E0)) return;
L_203A4E0:;
Cycles += FetchCycles(0x203A4E0, 4, true);
ctx.R0 = ctx.R4;
uint r0_353 = ctx.R0;
uint imm354 = 0x34u;
uint r0_355 = r0_353 + imm354;
ctx.N = (int)r0_355 < 0;
ctx.Z = r0_355 == 0;
ctx.C = r0_355 < r0_353;
ctx.V = (int)((r0_353 ^ r0_355) & (imm354 ^ r0_355)) < 0;
ctx.R0 = r0_355;
Cycles += JumpCycles(0x20B2548, true);
ctx.R14 = 0x203A4E9u;
PushActiveCall(0x203A4E8); Funcs.FUN_020B2548(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4E8)) return;
L_203A4E8:;
Cycles += FetchCycles(0x203A4E0, 7, true);
// R7 is set back to SP+32 because the path here left it at 1. FUN_02032F88 fills pair 1 at SP from
// the record with index 1.
ctx.R5 = ctx.R13;
ctx.R7 = ctx.R13 + 32u;
ctx.R0 = ctx.R5;
uint r7_356 = ctx.R7;
uint imm357 = 0u;
uint r1_358 = r7_356 + imm357;
ctx.C = r1_358 < r7_356;
ctx.V = (int)((r7_356 ^ r1_358) & (imm357 ^ r1_358)) < 0;
ctx.R1 = r1_358;
uint r2_25 = 1u;
ctx.N = (int)r2_25 < 0;
ctx.Z = r2_25 == 0;
ctx.R2 = r2_25;
Cycles += JumpCycles(0x2032F88, true);
ctx.R14 = 0x203A4F7u;
PushActiveCall(0x203A4F6); Funcs.FUN_02032F88(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A4F6)) return;
L_203A4F6:;
Cycles += 1 + FetchCycles(0x203A4E0, 5, true);
ctx.R0 = ctx.R4;
uint r5_359 = ctx.R5;
// Loads the pair just filled into R1 and R2 for FUN_020B2694 on R4+0x1C. R5 advances by 8 as a
// post-increment load would, but the next block sets it again.
ctx.R1 = Read32(r5_359);
ctx.R2 = Read32(r5_359 + 4);
Cycles -= SequentialSaving(r5_359, 2, false);
ctx.R5 = r5_359 + 8u;
uint tmp360 = ctx.R0;
uint imm361 = 0x1Cu;
uint r0_362 = tmp360 + imm361;
ctx.N = (int)r0_362 < 0;
ctx.Z = r0_362 == 0;
ctx.C = r0_362 < tmp360;
ctx.V = (int)((tmp360 ^ r0_362) & (imm361 ^ r0_362)) < 0;
ctx.R0 = r0_362;
Cycles += JumpCycles(0x20B2694, true);
ctx.R14 = 0x203A501u;
PushActiveCall(0x203A500); Funcs.FUN_020B2694(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A500)) return;
L_203A500:;
Cycles += FetchCycles(0x203A500, 6, true);
// The same pattern repeats for indices 2, 3 and 4, with pairs at SP+8, SP+16 and SP+24 going to
// R4+0x10, R4+0x34 and R4+0x28 in that order.
ctx.R5 = ctx.R13 + 8u;
ctx.R0 = ctx.R5;
uint r7_363 = ctx.R7;
uint imm364 = 0u;
uint r1_365 = r7_363 + imm364;
ctx.C = r1_365 < r7_363;
ctx.V = (int)((r7_363 ^ r1_365) & (imm364 ^ r1_365)) < 0;
ctx.R1 = r1_365;
uint r2_26 = 2u;
ctx.N = (int)r2_26 < 0;
ctx.Z = r2_26 == 0;
ctx.R2 = r2_26;
Cycles += JumpCycles(0x2032F88, true);
ctx.R14 = 0x203A50Du;
PushActiveCall(0x203A50C); Funcs.FUN_02032F88(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A50C)) return;
L_203A50C:;
Cycles += 1 + FetchCycles(0x203A500, 5, true);
ctx.R0 = ctx.R4;
uint r5_366 = ctx.R5;
ctx.R1 = Read32(r5_366);
ctx.R2 = Read32(r5_366 + 4);
Cycles -= SequentialSaving(r5_366, 2, false);
ctx.R5 = r5_366 + 8u;
uint tmp367 = ctx.R0;
uint imm368 = 0x10u;
uint r0_369 = tmp367 + imm368;
ctx.N = (int)r0_369 < 0;
ctx.Z = r0_369 == 0;
ctx.C = r0_369 < tmp367;
ctx.V = (int)((tmp367 ^ r0_369) & (imm368 ^ r0_369)) < 0;
ctx.R0 = r0_369;
Cycles += JumpCycles(0x20B2694, true);
ctx.R14 = 0x203A517u;
PushActiveCall(0x203A516); Funcs.FUN_020B2694(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A516)) return;
L_203A516:;
Cycles += FetchCycles(0x203A500, 5, true) + FetchCycles(0x203A520, 1, true);
ctx.R5 = ctx.R13 + 16u;
ctx.R0 = ctx.R5;
uint r7_370 = ctx.R7;
uint imm371 = 0u;
uint r1_372 = r7_370 + imm371;
ctx.C = r1_372 < r7_370;
ctx.V = (int)((r7_370 ^ r1_372) & (imm371 ^ r1_372)) < 0;
ctx.R1 = r1_372;
uint r2_27 = 3u;
ctx.N = (int)r2_27 < 0;
ctx.Z = r2_27 == 0;
ctx.R2 = r2_27;
Cycles += JumpCycles(0x2032F88, true);
ctx.R14 = 0x203A523u;
PushActiveCall(0x203A522); Funcs.FUN_02032F88(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A522)) return;
L_203A522:;
Cycles += 1 + FetchCycles(0x203A520, 5, true);
ctx.R0 = ctx.R4;
uint r5_373 = ctx.R5;
ctx.R1 = Read32(r5_373);
ctx.R2 = Read32(r5_373 + 4);
Cycles -= SequentialSaving(r5_373, 2, false);
ctx.R5 = r5_373 + 8u;
uint tmp374 = ctx.R0;
uint imm375 = 0x34u;
uint r0_376 = tmp374 + imm375;
ctx.N = (int)r0_376 < 0;
ctx.Z = r0_376 == 0;
ctx.C = r0_376 < tmp374;
ctx.V = (int)((tmp374 ^ r0_376) & (imm375 ^ r0_376)) < 0;
ctx.R0 = r0_376;
Cycles += JumpCycles(0x20B2694, true);
ctx.R14 = 0x203A52Du;
PushActiveCall(0x203A52C); Funcs.FUN_020B2694(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A52C)) return;
L_203A52C:;
Cycles += FetchCycles(0x203A520, 6, true);
ctx.R5 = ctx.R13 + 24u;
ctx.R0 = ctx.R5;
uint r7_377 = ctx.R7;
uint imm378 = 0u;
uint r1_379 = r7_377 + imm378;
ctx.C = r1_379 < r7_377;
ctx.V = (int)((r7_377 ^ r1_379) & (imm378 ^ r1_379)) < 0;
ctx.R1 = r1_379;
uint r2_28 = 4u;
ctx.N = (int)r2_28 < 0;
ctx.Z = r2_28 == 0;
ctx.R2 = r2_28;
Cycles += JumpCycles(0x2032F88, true);
ctx.R14 = 0x203A539u;
PushActiveCall(0x203A538); Funcs.FUN_02032F88(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A538)) return;
L_203A538:;
Cycles += 1 + FetchCycles(0x203A520, 4, true) + FetchCycles(0x203A540, 1, true);
ctx.R0 = ctx.R4;
uint r5_380 = ctx.R5;
ctx.R1 = Read32(r5_380);
ctx.R2 = Read32(r5_380 + 4);
Cycles -= SequentialSaving(r5_380, 2, false);
ctx.R5 = r5_380 + 8u;
uint tmp381 = ctx.R0;
uint imm382 = 0x28u;
uint r0_383 = tmp381 + imm382;
ctx.N = (int)r0_383 < 0;
ctx.Z = r0_383 == 0;
ctx.C = r0_383 < tmp381;
ctx.V = (int)((tmp381 ^ r0_383) & (imm382 ^ r0_383)) < 0;
ctx.R0 = r0_383;
Cycles += JumpCycles(0x20B2694, true);
ctx.R14 = 0x203A543u;
PushActiveCall(0x203A542); Funcs.FUN_020B2694(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A542)) return;
L_203A542:;
Cycles += FetchCycles(0x203A540, 13, true);
// R5 = 0 is both the value stored at R4+64 and R4+68 and the value the exit returns on this path.
ctx.R5 = 0u;
Write32(ctx.R4 + 64u, ctx.R5);
Cycles += ReadWordCycles(0x203A578);
// These code addresses, stored at R4+8 and R4+12, have bit 0 set, which on ARM marks Thumb code.
ctx.R0 = 0x203A581u;
Write32(ctx.R4 + 68u, ctx.R5);
Write32(ctx.R4 + 8u, ctx.R0);
Cycles += ReadWordCycles(0x203A57C);
ctx.R0 = 0x203A785u;
ctx.R1 = ctx.R4;
Write32(ctx.R4 + 12u, ctx.R0);
// Writes 0x10 to word +4 of the object in R4. FUN_020C0FD8 then gets R6 and the object pointer in
// R1.
ctx.R0 = 0x10u;
Write32(ctx.R4 + 4, ctx.R0);
uint tmp384 = ctx.R6;
uint imm385 = 0u;
uint r0_386 = tmp384 + imm385;
ctx.N = (int)r0_386 < 0;
ctx.Z = r0_386 == 0;
ctx.C = r0_386 < tmp384;
ctx.V = (int)((tmp384 ^ r0_386) & (imm385 ^ r0_386)) < 0;
ctx.R0 = r0_386;
Cycles += JumpCycles(0x20C0FD8, true);
ctx.R14 = 0x203A55Du;
PushActiveCall(0x203A55C); Funcs.FUN_020C0FD8(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x203A55C)) return;
L_203A55C:;
Cycles += 1 + FetchCycles(0x203A540, 2, true) + FetchCycles(0x203A560, 1, true);
// The flag-setting move of R5 into R0 sets the return value on every path that reaches this exit.
uint _Rd_529 = ctx.R5;
uint _Rm_530 = 0u;
uint r0_531 = _Rd_529 + _Rm_530;
ctx.N = ((int)(r0_531) < 0);
ctx.Z = (r0_531 == 0);
ctx.C = r0_531 < _Rd_529;
ctx.V = ((int)(((_Rd_529 ^ r0_531) & (_Rm_530 ^ r0_531))) < 0);
ctx.R0 = r0_531;
// Frees the 304-byte frame, then pops the six words that the entry pushed.
ctx.R13 = ctx.R13 + 304u;
uint _sp_532 = ctx.R13;
uint _sp_off533 = _sp_532;
ctx.R3 = Read32(_sp_off533);
ctx.R4 = Read32(_sp_off533 + 4);
ctx.R5 = Read32(_sp_off533 + 8);
ctx.R6 = Read32(_sp_off533 + 12);
ctx.R7 = Read32(_sp_off533 + 16);
uint _off534 = 20u;
// The popped return word. Its bit 0 selects the Thumb state both for JumpCycles and for the CPSR
// update at the end.
uint _Rt_535 = Read32(_sp_off533 + _off534);
Cycles -= SequentialSaving(_sp_off533, 6, false);
ctx.R13 = _sp_532 + 24u;
Cycles += JumpCycles(_Rt_535, (_Rt_535 & 1) != 0);
// A popped address equal to the entry's return address is a plain return.
if ((_Rt_535 & ~1u) == _resume) goto L_return;
uint tmp536 = _Rt_535 & ~1u;
// A popped address that targets a label in this routine resumes there. The first test splits the
// four labels at 0x203A4B2.
if (tmp536 > 0x203A4B2) goto r_537;
switch (tmp536) {
case 0x203A496: goto L_203A496;
case 0x203A4B2: goto L_203A4B2;
}
r_537:;
if (tmp536 == 0x203A4E8) goto L_203A4E8;
if (tmp536 == 0x203A55C) goto L_203A55C;
// The range covers 0x203A43E to 0x203A57F, since 0x203A43E + 0x142 = 0x203A580; an address inside
// it that matched no label throws JumpError. The entry 0x203A43C wraps to 0xFFFFFFFE after the
// subtraction, so it counts as outside.
if (tmp536 - 0x203A43E < 0x142u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203A43C", 0x203A560, _Rt_535);
// Any other target runs through IndirectJump and then TailJump, which gets the current R14 and the
// entry return address.
uint imm538 = ctx.R14;
IndirectJump(ctx, _Rt_535);
TailJump(ctx, imm538, _resume);
L_return:;
// The T bit (0x20) is taken from bit 0 of the return address, and the other CPSR bits are kept.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_Rt_535 & 1) << 5), 0x00FF);
} } }
