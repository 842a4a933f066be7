/*
 * Emulates one Thumb routine on the ARM9 against guest memory. It saves R4–R7 and LR, reserves a
 * 388-byte frame, and returns early when a word reached from 0x0227E2B8 is zero. Otherwise it
 * scans the 32-byte records of a buffer from FUN_0202DD10 for one whose first halfword matches the
 * argument. It then walks a sequence twice through FUN_020326DC, FUN_020DA3AC and FUN_02032774:
 * once to count entries into the halfword at 0x0227E25A, once to fill a word array of that length.
 * Array entries are then passed to FUN_020DA0D8 and cleared, either all of them or a number of
 * picks capped by the byte at 0x0227E23C.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// R0 carries the key compared against record halfwords and R14 the caller's return address. Guest
/// registers and flags live in ctx, and control leaves early whenever a callee reports an unwind
/// that cannot resume here.
/// </summary>
public static void FUN_020DA428(RecompContext ctx) {
NoteEntry(0x020DA428U);
// Bit 0 only marks Thumb state, so it is cleared before the popped return target is compared with
// it at the epilogue.
uint returnAddress = ctx.R14 & ~1U;
// When resuming after an unwind, execution continues at the recorded label instead of rerunning
// the prologue; each address listed matches a label below.
if (HasPendingResume) {
if (TakePendingResume(0x020DA43CU)) goto L_020DA43C;
if (TakePendingResume(0x020DA446U)) goto L_020DA446;
if (TakePendingResume(0x020DA454U)) goto L_020DA454;
if (TakePendingResume(0x020DA45AU)) goto L_020DA45A;
if (TakePendingResume(0x020DA464U)) goto L_020DA464;
if (TakePendingResume(0x020DA46CU)) goto L_020DA46C;
if (TakePendingResume(0x020DA478U)) goto L_020DA478;
if (TakePendingResume(0x020DA47AU)) goto L_020DA47A;
if (TakePendingResume(0x020DA48CU)) goto L_020DA48C;
if (TakePendingResume(0x020DA48EU)) goto L_020DA48E;
if (TakePendingResume(0x020DA490U)) goto L_020DA490;
if (TakePendingResume(0x020DA496U)) goto L_020DA496;
if (TakePendingResume(0x020DA49CU)) goto L_020DA49C;
if (TakePendingResume(0x020DA4A2U)) goto L_020DA4A2;
if (TakePendingResume(0x020DA4B0U)) goto L_020DA4B0;
if (TakePendingResume(0x020DA4BAU)) goto L_020DA4BA;
if (TakePendingResume(0x020DA4C6U)) goto L_020DA4C6;
if (TakePendingResume(0x020DA4D2U)) goto L_020DA4D2;
if (TakePendingResume(0x020DA4DAU)) goto L_020DA4DA;
if (TakePendingResume(0x020DA4E2U)) goto L_020DA4E2;
if (TakePendingResume(0x020DA4E8U)) goto L_020DA4E8;
if (TakePendingResume(0x020DA4F4U)) goto L_020DA4F4;
if (TakePendingResume(0x020DA502U)) goto L_020DA502;
if (TakePendingResume(0x020DA504U)) goto L_020DA504;
if (TakePendingResume(0x020DA51CU)) goto L_020DA51C;
if (TakePendingResume(0x020DA528U)) goto L_020DA528;
if (TakePendingResume(0x020DA52EU)) goto L_020DA52E;
if (TakePendingResume(0x020DA538U)) goto L_020DA538;
if (TakePendingResume(0x020DA544U)) goto L_020DA544;
if (TakePendingResume(0x020DA550U)) goto L_020DA550;
if (TakePendingResume(0x020DA558U)) goto L_020DA558;
if (TakePendingResume(0x020DA560U)) goto L_020DA560;
if (TakePendingResume(0x020DA564U)) goto L_020DA564;
if (TakePendingResume(0x020DA572U)) goto L_020DA572;
if (TakePendingResume(0x020DA584U)) goto L_020DA584;
if (TakePendingResume(0x020DA588U)) goto L_020DA588;
if (TakePendingResume(0x020DA58EU)) goto L_020DA58E;
if (TakePendingResume(0x020DA59CU)) goto L_020DA59C;
if (TakePendingResume(0x020DA5A4U)) goto L_020DA5A4;
if (TakePendingResume(0x020DA5A6U)) goto L_020DA5A6;
if (TakePendingResume(0x020DA5AAU)) goto L_020DA5AA;
if (TakePendingResume(0x020DA5ACU)) goto L_020DA5AC;
if (TakePendingResume(0x020DA5B6U)) goto L_020DA5B6;
if (TakePendingResume(0x020DA5BAU)) goto L_020DA5BA;
if (TakePendingResume(0x020DA5C2U)) goto L_020DA5C2;
if (TakePendingResume(0x020DA5C8U)) goto L_020DA5C8;
if (TakePendingResume(0x020DA5CEU)) goto L_020DA5CE;
if (TakePendingResume(0x020DA5D4U)) goto L_020DA5D4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA420U, 9, true);
NoteBlock(ctx, 0x020DA428U);
// Pending scheduler events run once the cycle budget is reached, before this block changes guest
// state; the same check recurs at each loop head.
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA428U);
uint stackTop = ctx.R13;
// Push of R4–R7 and LR: five words, lowest register at the lowest address, matching the reload
// order at the epilogue.
uint frame = stackTop - 20U;
Write32(frame, ctx.R4);
Write32(frame + 4U, ctx.R5);
Write32(frame + 8U, ctx.R6);
Write32(frame + 12U, ctx.R7);
Write32(frame + 16U, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
ctx.R13 = stackTop - 20U;
// Locals: SP+0 is the stacked fifth argument for FUN_020326DC, SP+4 the record count, SP+8 a
// scaled index, SP+12 and SP+48 structures filled by FUN_020DA3AC, SP+84 to SP+192 the
// FUN_020326DC slots, SP+228 the one given to FUN_0202E01C.
ctx.R13 -= 388U;
// R5 keeps the argument across the calls below; R6 stays 0x0227E238 throughout, so R6+34 is the
// halfword counter at 0x0227E25A.
ctx.R5 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5D8U);
ctx.R0 = 0x0227E2B8U;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5DCU);
ctx.R6 = 0x0227E238U;
ctx.R2 = Loads.Word(ctx.R0 + 100U);
ctx.R1 = Loads.Word(ctx.R2 + 12U);
// Compare only: if the word at offset 12 of the object read from offset 100 is zero, nothing is
// done and the epilogue runs directly.
SubFlags(ctx, ctx.R1, 0U);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA43CU, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA420U, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5D4U, true);
goto L_020DA5D4;
}
L_020DA43C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA420U, 2, true) + CPUTiming.FetchCycles(0x020DA440U, 3, true);
// The argument is stored at offset 112 of the 0x0227E2B8 block, then passed as R1 with the word at
// offset 12 as R0.
Write32(ctx.R0 + 112U, ctx.R5);
ctx.R0 = Loads.Word(ctx.R2 + 12U);
ctx.R1 = AddFlags(ctx, ctx.R5, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02031B80U, false);
if (!Call(ctx, 0x020DA446U, Funcs.FUN_02031B80)) return;
L_020DA446:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA440U, 7, true);
ctx.R7 = ctx.R13 + 228U;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E0U);
ctx.R1 = 0x02113790U;
ctx.R0 = AddFlagsCV(ctx, ctx.R7, 0U);
ctx.R2 = 0U;
// R4 becomes zero here and serves as the record index for the scan below.
ctx.R4 = MoveFlags(ctx, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01CU, true);
if (!Call(ctx, 0x020DA454U, Funcs.FUN_0202E01C)) return;
L_020DA454:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA440U, 3, true);
ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACU, true);
if (!Call(ctx, 0x020DA45AU, Funcs.FUN_0202E0AC)) return;
L_020DA45A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA440U, 3, true) + CPUTiming.FetchCycles(0x020DA460U, 2, true);
// The returned size is divided by 32 into a record count, e.g. 160 gives 5, kept at SP+4 because
// R0 is reused.
ctx.R0 = ctx.R0 >> 5;
Write32(ctx.R13 + 4U, ctx.R0);
ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACU, true);
if (!Call(ctx, 0x020DA464U, Funcs.FUN_0202E0AC)) return;
L_020DA464:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA460U, 4, true);
ctx.R0 = ctx.R7;
// R4 is still zero, so R1 is 0xFFFFFFFF; the result in R0 is the record buffer kept in R7.
ctx.R1 = SubFlags(ctx, ctx.R4, 1U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10U, true);
if (!Call(ctx, 0x020DA46CU, Funcs.FUN_0202DD10)) return;
L_020DA46C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA460U, 6, true);
ctx.R7 = AddFlagsCV(ctx, ctx.R0, 0U);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E4U);
ctx.R0 = 0x0227E23AU;
ctx.R1 = 0U;
// FUN_01FF98E8 gets 0x0227E23A, 0 and 32 before the search, whether or not a record matches later.
ctx.R2 = MoveFlags(ctx, 32U);
Scheduler.Cycles += 2;
if (!Call(ctx, 0x020DA478U, Funcs.FUN_01FF98E8)) return;
L_020DA478:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA460U, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA490U, true);
goto L_020DA490;
L_020DA47A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA460U, 3, true) + CPUTiming.FetchCycles(0x020DA480U, 1, true);
NoteBlock(ctx, 0x020DA47AU);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA47AU);
// Records are 32 bytes, so index 3 reads the halfword at R7+96; only Z is computed because the
// branch needs equality only.
ctx.R1 = ctx.R4 << 5;
ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R1);
ctx.Z = ctx.R5 - ctx.R0 == 0U;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA48EU, true);
goto L_020DA48E;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 5, true);
// On a match the record address, 0x0227E23A and 32 go to FUN_01FF9A60, and the scan ends without
// incrementing R4.
ctx.R0 = AddFlagsCV(ctx, ctx.R7, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E4U);
ctx.R1 = 0x0227E23AU;
ctx.R2 = MoveFlags(ctx, 32U);
Scheduler.Cycles += 2;
if (!Call(ctx, 0x020DA48CU, Funcs.FUN_01FF9A60)) return;
L_020DA48C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA496U, true);
goto L_020DA496;
L_020DA48E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 1, true);
ctx.R4 = ctx.R4 + 1U;
L_020DA490:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 3, true);
ctx.R0 = Loads.Word(ctx.R13 + 4U);
// Signed less-than test (N differs from V): the loop runs while R4 is below the count, so a count
// of 0 skips the body entirely.
SubFlagsNV(ctx, ctx.R4, ctx.R0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA47AU, true);
goto L_020DA47A;
}
L_020DA496:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 3, true);
// Both the match and no-match paths reach here and pass the record buffer to FUN_02026CE8.
ctx.R0 = AddFlags(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8U, true);
if (!Call(ctx, 0x020DA49CU, Funcs.FUN_02026CE8)) return;
L_020DA49C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA480U, 2, true) + CPUTiming.FetchCycles(0x020DA4A0U, 1, true);
ctx.R0 = ctx.R13 + 228U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040U, true);
if (!Call(ctx, 0x020DA4A2U, Funcs.FUN_0202E040)) return;
L_020DA4A2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4A0U, 7, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E8U);
ctx.R0 = 0x0219C0D0U;
ctx.R7 = MoveFlags(ctx, 0U);
ctx.R0 = Loads.Word(ctx.R0);
// R5 now holds the word at offset 12 of the object pointed to by 0x0219C0D0, and the counter at
// 0x0227E25A is reset to 0 before counting.
ctx.R5 = Loads.Word(ctx.R0 + 12U);
Write16(ctx.R6 + 34U, (ushort)ctx.R7);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02062660U, true);
if (!Call(ctx, 0x020DA4B0U, Funcs.FUN_02062660)) return;
L_020DA4B0:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4A0U, 2, true);
// A nonzero result from FUN_02062660 makes FUN_02030CE8(R5) the source passed to FUN_020326DC;
// zero passes R5+164 directly. The two paths also use different frame slots, SP+84 or SP+120, kept
// in R4.
ctx.Z = ctx.R0 == 0U;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA4C6U, true);
goto L_020DA4C6;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4A0U, 3, true);
ctx.R0 = AddFlags(ctx, ctx.R5, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02030CE8U, false);
if (!Call(ctx, 0x020DA4BAU, Funcs.FUN_02030CE8)) return;
L_020DA4BA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4A0U, 3, true) + CPUTiming.FetchCycles(0x020DA4C0U, 3, true);
ctx.R1 = ctx.R0;
ctx.R0 = 1U;
ctx.R4 = ctx.R13 + 84U;
Write32(ctx.R13, ctx.R0);
ctx.R0 = ctx.R4;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA4D2U, true);
goto L_020DA4D2;
L_020DA4C6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4C0U, 6, true);
ctx.R0 = 1U;
ctx.R1 = ctx.R5;
ctx.R4 = ctx.R13 + 120U;
Write32(ctx.R13, ctx.R0);
ctx.R0 = ctx.R4;
ctx.R1 = ctx.R1 + 164U;
L_020DA4D2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4C0U, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5ECU);
// Arguments: R0 the frame slot, R1 the source, R2 4104, R3 zero from R7, and 1 stacked at SP+0.
ctx.R2 = 4104U;
ctx.R3 = AddFlags(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020326DCU, false);
if (!Call(ctx, 0x020DA4DAU, Funcs.FUN_020326DC)) return;
L_020DA4DA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4C0U, 3, true) + CPUTiming.FetchCycles(0x020DA4E0U, 1, true);
ctx.R0 = ctx.R13 + 12U;
ctx.R1 = AddFlags(ctx, ctx.R4, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA3ACU, true);
if (!Call(ctx, 0x020DA4E2U, Funcs.FUN_020DA3AC)) return;
L_020DA4E2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4E0U, 3, true);
ctx.R7 = 1U;
// R4 points at the SP+12 structure so the loop test can read its halfword at offset 30, i.e.
// SP+42.
ctx.R4 = ctx.R13 + 12U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA4F4U, true);
goto L_020DA4F4;
L_020DA4E8:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4E0U, 6, true);
NoteBlock(ctx, 0x020DA4E8U);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA4E8U);
ctx.R0 = Loads.Halfword(ctx.R6 + 34U);
ctx.R0 = AddFlags(ctx, ctx.R0, 1U);
// Each step adds one to the halfword at 0x0227E25A before FUN_02032774 advances the SP+12
// structure; the 16-bit store wraps at 65536.
Write16(ctx.R6 + 34U, (ushort)ctx.R0);
ctx.R0 = ctx.R13 + 12U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774U, false);
if (!Call(ctx, 0x020DA4F4U, Funcs.FUN_02032774)) return;
L_020DA4F4:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4E0U, 5, true);
ctx.R0 = Loads.Halfword(ctx.R4 + 30U);
// Shifting left then right by 31 isolates bit 0; when set, R0 becomes 0 and counting stops,
// otherwise R0 is R7 (1) and another step follows. A set bit before the first step leaves the
// count at 0.
ctx.R0 = ctx.R0 << 31;
ctx.R0 = ctx.R0 >> 31;
ctx.Z = ctx.R0 - 1U == 0U;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA502U, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA4E0U, 1, true) + CPUTiming.FetchCycles(0x020DA500U, 1, true);
ctx.R0 = ctx.R7;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA504U, true);
goto L_020DA504;
}
L_020DA502:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 1, true);
ctx.R0 = 0U;
L_020DA504:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 2, true);
ctx.Z = ctx.R0 == 0U;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA4E8U, true);
goto L_020DA4E8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 5, true);
ctx.R0 = 0U;
// The halfword at 0x0227E238 is cleared before the count is checked; with a count of 0 the routine
// returns leaving it 0.
Write16(ctx.R6, (ushort)ctx.R0);
ctx.R0 = Loads.Halfword(ctx.R6 + 34U);
SubFlags(ctx, ctx.R0, 0U);
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5D4U, true);
goto L_020DA5D4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E4U);
ctx.R0 = 0x0227E23AU;
SubFlags(ctx, ctx.R0, 0U);
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5D4U, true);
goto L_020DA5D4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA384U, true);
if (!Call(ctx, 0x020DA51CU, Funcs.FUN_020DA384)) return;
L_020DA51C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA500U, 2, true) + CPUTiming.FetchCycles(0x020DA520U, 4, true);
// The FUN_020DA384 result becomes the halfword at 0x0227E238. The count shifted left by 2 and
// negated then goes to FUN_02026C94, whose result, kept in R4, is the array the loops below index
// in 4-byte steps.
Write16(ctx.R6, (ushort)ctx.R0);
ctx.R0 = Loads.Halfword(ctx.R6 + 34U);
ctx.R0 = ctx.R0 << 2;
ctx.R0 = SubFlags(ctx, 0U, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94U, true);
if (!Call(ctx, 0x020DA528U, Funcs.FUN_02026C94)) return;
L_020DA528:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA520U, 3, true);
ctx.R4 = AddFlags(ctx, ctx.R0, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02062660U, true);
if (!Call(ctx, 0x020DA52EU, Funcs.FUN_02062660)) return;
L_020DA52E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA520U, 2, true);
// The same FUN_02062660 choice as in the counting pass picks the source for a second walk, now
// with frame slots SP+156 or SP+192 in R7.
ctx.Z = ctx.R0 == 0U;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA544U, true);
goto L_020DA544;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA520U, 3, true);
ctx.R0 = AddFlags(ctx, ctx.R5, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02030CE8U, false);
if (!Call(ctx, 0x020DA538U, Funcs.FUN_02030CE8)) return;
L_020DA538:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA520U, 4, true) + CPUTiming.FetchCycles(0x020DA540U, 2, true);
ctx.R1 = ctx.R0;
ctx.R0 = 1U;
ctx.R7 = ctx.R13 + 156U;
Write32(ctx.R13, ctx.R0);
ctx.R0 = AddFlagsCV(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA550U, true);
goto L_020DA550;
L_020DA544:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA540U, 6, true);
ctx.R0 = 1U;
ctx.R5 = ctx.R5 + 164U;
ctx.R7 = ctx.R13 + 192U;
Write32(ctx.R13, ctx.R0);
ctx.R0 = ctx.R7;
ctx.R1 = AddFlagsCV(ctx, ctx.R5, 0U);
L_020DA550:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA540U, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5ECU);
ctx.R2 = 4104U;
// R3 is 0 here, as in the first pass where R7 held 0.
ctx.R3 = MoveFlags(ctx, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020326DCU, false);
if (!Call(ctx, 0x020DA558U, Funcs.FUN_020326DC)) return;
L_020DA558:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA540U, 4, true);
ctx.R0 = ctx.R13 + 48U;
ctx.R1 = AddFlags(ctx, ctx.R7, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA3ACU, true);
if (!Call(ctx, 0x020DA560U, Funcs.FUN_020DA3AC)) return;
L_020DA560:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA560U, 2, true);
// The second walk writes the word at SP+80, offset 32 of the SP+48 structure, into array slot R5
// for each step; e.g. R5=2 writes at R4+8.
ctx.R5 = 0U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA572U, true);
goto L_020DA572;
L_020DA564:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA560U, 7, true);
NoteBlock(ctx, 0x020DA564U);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA564U);
ctx.R1 = Loads.Word(ctx.R13 + 80U);
ctx.R0 = ctx.R5 << 2;
Write32(ctx.R4 + ctx.R0, ctx.R1);
ctx.R0 = ctx.R13 + 48U;
ctx.R5 = AddFlags(ctx, ctx.R5, 1U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02032774U, false);
if (!Call(ctx, 0x020DA572U, Funcs.FUN_02032774)) return;
L_020DA572:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA560U, 3, true);
ctx.R1 = Loads.Halfword(ctx.R6 + 34U);
// The bound is reread from 0x0227E25A on every pass, so the array receives exactly the counted
// number of entries.
SubFlagsNV(ctx, ctx.R5, ctx.R1);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA564U, true);
goto L_020DA564;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA560U, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E4U);
ctx.R0 = 0x0227E23AU;
ctx.R0 = Read8(ctx.R0 + 2U);
// Signed compare of the count with the byte at 0x0227E23C: a count at or below it takes the path
// handling every entry, a larger count only that many picks.
SubFlagsNZV(ctx, ctx.R1, ctx.R0);
if (ctx.Z || ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5B6U, true);
goto L_020DA5B6;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 2, true);
// Outer loop: R5 counts picks up to the byte limit.
ctx.R5 = 0U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5ACU, true);
goto L_020DA5AC;
L_020DA584:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 2, true);
NoteBlock(ctx, 0x020DA584U);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA584U);
// Inner loop: up to 100 tries per pick, counted in R7.
ctx.R7 = 0U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5A6U, true);
goto L_020DA5A6;
L_020DA588:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 3, true);
NoteBlock(ctx, 0x020DA588U);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA588U);
ctx.R0 = Loads.Halfword(ctx.R6 + 34U);
// FUN_02034920 gets the count in R0; its result times 4 is the byte offset of the slot tried,
// saved at SP+8 because the next call clobbers R0.
Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920U, true);
if (!Call(ctx, 0x020DA58EU, Funcs.FUN_02034920)) return;
L_020DA58E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 5, true);
ctx.R0 = ctx.R0 << 2;
Write32(ctx.R13 + 8U, ctx.R0);
ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
SubFlags(ctx, ctx.R0, 0U);
// A zero slot costs one try; a nonzero slot is passed to FUN_020DA0D8 and then zeroed, so it
// cannot be picked again, and the pick ends.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5A4U, true);
goto L_020DA5A4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA0D8U, true);
if (!Call(ctx, 0x020DA59CU, Funcs.FUN_020DA0D8)) return;
L_020DA59C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA580U, 2, true) + CPUTiming.FetchCycles(0x020DA5A0U, 2, true);
ctx.R0 = Loads.Word(ctx.R13 + 8U);
ctx.R1 = 0U;
Write32(ctx.R4 + ctx.R0, ctx.R1);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5AAU, true);
goto L_020DA5AA;
L_020DA5A4:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 1, true);
ctx.R7 = ctx.R7 + 1U;
L_020DA5A6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 2, true);
SubFlags(ctx, ctx.R7, 100U);
// After 100 tries that all hit zero slots the pick ends with nothing handled, and the outer count
// still advances.
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA588U, true);
goto L_020DA588;
}
L_020DA5AA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 1, true);
ctx.R5 = ctx.R5 + 1U;
L_020DA5AC:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA5E4U);
ctx.R0 = 0x0227E23AU;
ctx.R0 = Read8(ctx.R0 + 2U);
SubFlagsNV(ctx, ctx.R5, ctx.R0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA584U, true);
goto L_020DA584;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5CEU, true);
goto L_020DA5CE;
L_020DA5B6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 2, true);
ctx.R5 = 0U;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5C8U, true);
goto L_020DA5C8;
L_020DA5BA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5A0U, 3, true) + CPUTiming.FetchCycles(0x020DA5C0U, 1, true);
NoteBlock(ctx, 0x020DA5BAU);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DA5BAU);
// Inlined LSL by 2 with flags: C takes bit 30 of R5, the last bit shifted out; e.g. R5=3 gives
// offset 12 with C clear.
uint scaledIndex = ctx.R5 << 2;
ctx.N = (int)scaledIndex < 0;
ctx.Z = scaledIndex == 0U;
ctx.C = (ctx.R5 & (1U << 30)) != 0U;
ctx.R7 = scaledIndex;
// Every slot from 0 to count-1 is passed to FUN_020DA0D8 and then zeroed.
ctx.R0 = Loads.Word(ctx.R4 + ctx.R7);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA0D8U, true);
if (!Call(ctx, 0x020DA5C2U, Funcs.FUN_020DA0D8)) return;
L_020DA5C2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5C0U, 3, true);
ctx.R0 = 0U;
Write32(ctx.R4 + ctx.R7, ctx.R0);
ctx.R5 = ctx.R5 + 1U;
L_020DA5C8:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5C0U, 3, true);
ctx.R0 = Loads.Halfword(ctx.R6 + 34U);
SubFlagsNV(ctx, ctx.R5, ctx.R0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5BAU, true);
goto L_020DA5BA;
}
L_020DA5CE:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA5C0U, 3, true);
// Both paths end by passing the array to FUN_02026CE8, as the record buffer was earlier.
ctx.R0 = AddFlags(ctx, ctx.R4, 0U);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8U, true);
if (!Call(ctx, 0x020DA5D4U, Funcs.FUN_02026CE8)) return;
L_020DA5D4:;
// Also reached directly from the early exits; the 388-byte frame is released before the saved
// registers are reloaded.
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DA5C0U, 2, true);
ctx.R13 = ctx.R13 + 388U;
uint restoreBase = ctx.R13;
ctx.R4 = Read32(restoreBase);
ctx.R5 = Read32(restoreBase + 4U);
ctx.R6 = Read32(restoreBase + 8U);
ctx.R7 = Read32(restoreBase + 12U);
// The saved LR is loaded as a jump target rather than into a register, like a pop into PC.
uint jumpTarget = Read32(restoreBase + 16U);
Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 5, false);
ctx.R13 = restoreBase + 20U;
Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
// A normal return compares without the Thumb bit; any other target is dispatched to a label here
// or handed off.
if ((jumpTarget & ~1U) == returnAddress) goto L_Return;
switch (jumpTarget & ~1U) {
case 0x020DA43CU: goto L_020DA43C;
case 0x020DA47AU: goto L_020DA47A;
case 0x020DA48EU: goto L_020DA48E;
case 0x020DA490U: goto L_020DA490;
case 0x020DA496U: goto L_020DA496;
case 0x020DA4C6U: goto L_020DA4C6;
case 0x020DA4D2U: goto L_020DA4D2;
case 0x020DA4E8U: goto L_020DA4E8;
case 0x020DA4F4U: goto L_020DA4F4;
case 0x020DA502U: goto L_020DA502;
case 0x020DA504U: goto L_020DA504;
case 0x020DA544U: goto L_020DA544;
case 0x020DA550U: goto L_020DA550;
case 0x020DA564U: goto L_020DA564;
case 0x020DA572U: goto L_020DA572;
case 0x020DA584U: goto L_020DA584;
case 0x020DA588U: goto L_020DA588;
case 0x020DA5A4U: goto L_020DA5A4;
case 0x020DA5A6U: goto L_020DA5A6;
case 0x020DA5AAU: goto L_020DA5AA;
case 0x020DA5ACU: goto L_020DA5AC;
case 0x020DA5B6U: goto L_020DA5B6;
case 0x020DA5BAU: goto L_020DA5BA;
case 0x020DA5C8U: goto L_020DA5C8;
case 0x020DA5CEU: goto L_020DA5CE;
case 0x020DA5D4U: goto L_020DA5D4;
}
// A target inside this routine's span, 0x020DA42A through 0x020DA5EF, with no label above raises
// JumpError; targets outside it go through IndirectJump and TailJump.
if ((jumpTarget & ~1U) - 0x020DA42AU < 454U) throw JumpError("FUN_020DA428", 0x020DA5D6U, jumpTarget);
uint linkRegister = ctx.R14;
IndirectJump(ctx, jumpTarget);
TailJump(ctx, linkRegister, returnAddress);
L_Return:;
// Bit 0 of the popped address sets the CPSR T bit (bit 5), so returning to an address with bit 0
// set continues in Thumb state.
ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jumpTarget & 1U) << 5), 255);

// Sets LR to the site with bit 0 set, the Thumb return address, and marks the site active while
// the callee runs. Returns false only when an unwind is in progress and cannot resume at this
// site, which makes the caller return at once.
static bool Call(RecompContext c, uint site, Action<RecompContext> target) {
c.R14 = site + 1U;
PushActiveCall(site);
target(c);
PopActiveCall();
return !(IsUnwinding && !TryResumeAt(site));
}

// Sets N and Z only; C and V keep their previous values.
static uint MoveFlags(RecompContext c, uint value) {
c.N = (int)value < 0;
c.Z = value == 0U;
return value;
}

// Full NZCV for addition: C is the unsigned carry (r wraps below a), V is set when both operands
// share a sign the result lacks, e.g. 0x7FFFFFFF+1.
static uint AddFlags(RecompContext c, uint a, uint b) {
uint r = a + b;
c.N = (int)r < 0;
c.Z = r == 0U;
c.C = r < a;
c.V = (int)((a ^ r) & (b ^ r)) < 0;
return r;
}

// Updates only C and V; N and Z keep earlier values.
static uint AddFlagsCV(RecompContext c, uint a, uint b) {
uint r = a + b;
c.C = r < a;
c.V = (int)((a ^ r) & (b ^ r)) < 0;
return r;
}

// C means no borrow (a >= b unsigned); V is set when the operand signs differ and the result's
// sign differs from a, e.g. 0x80000000-1.
static uint SubFlags(RecompContext c, uint a, uint b) {
uint r = a - b;
c.N = (int)r < 0;
c.Z = r == 0U;
c.C = a >= b;
c.V = (int)((a ^ b) & (a ^ r)) < 0;
return r;
}

// Partial compare forms write only the flags tested afterwards: N and V for signed less-than, plus
// Z for less-or-equal.
static void SubFlagsNV(RecompContext c, uint a, uint b) {
uint r = a - b;
c.N = (int)r < 0;
c.V = (int)((a ^ b) & (a ^ r)) < 0;
}

static void SubFlagsNZV(RecompContext c, uint a, uint b) {
uint r = a - b;
c.N = (int)r < 0;
c.Z = r == 0U;
c.V = (int)((a ^ b) & (a ^ r)) < 0;
}
}
}
}
}
