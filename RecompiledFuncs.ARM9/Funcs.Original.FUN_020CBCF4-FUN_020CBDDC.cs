using System;
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9 { public static partial class Funcs { public static partial class Original {
/// <summary>
/// Claims one entry in a table of 32 records of 24 bytes at 35305756 and returns in R0 its index, 2
/// for request type 5, or -1 when entries 3 to 31 are all busy. Bit 1 of the halfword at +20 marks
/// an entry busy.
/// </summary>
public static void FUN_020CBCF4(RecompContext ctx) {
NoteEntry(34389236);
// A popped return address equal to this value is a plain return to the caller; any other value is
// treated as a jump.
var next = ctx.R14 & ~1U;
// After an unwind, execution re-enters at the label that matches the recorded resume address,
// skipping the prologue.
if (HasPendingResume) {
if (TakePendingResume(34389258)) goto L0;
if (TakePendingResume(34389280)) goto L1;
if (TakePendingResume(34389298)) goto L2;
if (TakePendingResume(34389312)) goto L3;
if (TakePendingResume(34389314)) goto L4;
if (TakePendingResume(34389320)) goto L5;
if (TakePendingResume(34389328)) goto L6;
if (TakePendingResume(34389346)) goto L7;
if (TakePendingResume(34389354)) goto L8;
}
Cycles += FetchCycles(34389216, 6, true) + FetchCycles(34389248, 1, true);
NoteBlock(ctx, 34389236);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389236);
var tmp = ctx.R13;
tmp = tmp-16;
Write32(tmp + 0, ctx.R3);
Write32(tmp + 4, ctx.R4);
Write32(tmp + 8, ctx.R5);
Write32(tmp + 12, ctx.R14);
ctx.R13 = ctx.R13 - 16;
Cycles -= SequentialSaving(tmp, 4, true);
ctx.R1 = 0U;
ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1); //ldrsh r0, [r0, r1]
ctx.R2 = 0U;
// R2 = 0xFFFFFFFF is the -1 result, kept when the search finds no free entry.
ctx.R2 = ~ctx.R2;
var diff = ctx.R0 - 5U; //subs r12, r0, #5
ctx.Z = diff == 0U;
// Type 5 always takes the fixed entry at 35305804 = 35305756 + 2*24 (index 2), without checking
// its busy bit.
if (ctx.Z) {
Cycles += JumpCycles(34389320, true);
goto L5;
}
Cycles += FetchCycles(34389248, 4, true);
// The general search starts at index 3, so entries 0 to 2 are never handed out here.
ctx.R4 = 3U;
Cycles += ReadWordCycles(34389360);
ctx.R0 = 35305756U;
ctx.R1 = 24U;
Cycles += JumpCycles(34389314, true);
goto L4;
L0:
Cycles += FetchCycles(34389248, 7, true);
NoteBlock(ctx, 34389258);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389258);
ctx.R3 = ctx.R4;
ctx.R3 = ctx.R1 * ctx.R3; //muls r3, r1, r3
ctx.R5 = ctx.R0 + ctx.R3; //adds r5, r0, r3
ctx.R3 = Halfword(ctx.R5 + 20U);
// Shifting left 30 and then right 31 isolates bit 1 of the flags; nonzero means busy, so the
// search moves on.
ctx.R3 = ctx.R3 << 30;
var flag = ctx.R3 >> 31;
ctx.Z = flag == 0U;
ctx.R3 = flag;
if (!ctx.Z) {
Cycles += JumpCycles(34389312, true);
goto L3;
}
Cycles += FetchCycles(34389248, 4, true);
var tmp1 = ctx.R5;
var tmp2 = 0U;
var tmp3 = tmp1+tmp2;
ctx.C = tmp3 < tmp1; //adds r0, r5, #0
ctx.V = ((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0U;
ctx.R0 = tmp3;
var tmp4 = 0U;
ctx.N = tmp4 >> 31 != 0U;
ctx.Z = tmp4 == 0U;
ctx.R1 = tmp4;
Cycles += JumpCycles(33683664, true);
ctx.R14 = 34389281U;
PushActiveCall(34389280);
Funcs.FUN_0201F8D0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34389280)) return;
L1:
Cycles += FetchCycles(34389280, 9, true);
ctx.R1 = Halfword(ctx.R5 + 20U); //ldrh r1, [r5, #0x14]
ctx.R0 = 1U;
// Clearing and then setting bit 0 leaves it set whatever its earlier value.
ctx.R1 = ctx.R1 & ~ctx.R0; //bics r1, r0
ctx.R0 = 1U;
ctx.R0 = ctx.R0 | ctx.R1; //orrs r0, r1
Write16(ctx.R5 + 20U, (ushort)(ctx.R0)); //strh r0, [r5, #0x14]
var tmp5 = ctx.R5;
var tmp6 = 0U;
var tmp7 = tmp5+tmp6;
ctx.N = tmp7 >> 31 != 0U;
ctx.Z = tmp7 == 0U;
ctx.C = tmp7 < tmp5; //adds r0, r5, #0
ctx.V = ((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) >> 31 != 0U;
ctx.R0 = tmp7;
Cycles += JumpCycles(34389368, true);
ctx.R14 = 34389299U;
PushActiveCall(34389298);
// The reset clears flag bits 0 and 1, so the busy bit must be set after this call returns, not
// before.
Funcs.FUN_020CBD78(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34389298)) return;
L2:
Cycles += FetchCycles(34389280, 7, true);
ctx.R1 = Halfword(ctx.R5 + 20U); //ldrh r1, [r5, #0x14]
ctx.R0 = 2U;
ctx.R0 = ctx.R0 | ctx.R1; //orrs r0, r1
Write16(ctx.R5 + 20U, (ushort)(ctx.R0)); //strh r0, [r5, #0x14]
ctx.R0 = ctx.R4 << 16; //lsls r0, r4, #0x10
// Sign-extends the low 16 bits; an index from 3 to 31 is unchanged.
ctx.R2 = (uint)((int)(ctx.R0) >> 16); //asrs r2, r0, #0x10
Cycles += JumpCycles(34389354, true);
goto L8;
L3:
Cycles += FetchCycles(34389312, 1, true);
ctx.R4 = ctx.R4 + 1U;
L4:
Cycles += FetchCycles(34389312, 2, true);
var tmp8 = ctx.R4;
var tmp9 = 32U;
var tmp10 = tmp8-tmp9;
ctx.N = tmp10 >> 31 != 0U;
ctx.V = ((tmp8 ^ tmp9) & (tmp8 ^ tmp10)) >> 31 != 0U;
// N != V after R4 - 32 is a signed less-than. Leaving the loop returns -1 from R2.
if (ctx.N != ctx.V) {
Cycles += JumpCycles(34389258, true);
goto L0;
}
Cycles += FetchCycles(34389312, 1, true);
Cycles += JumpCycles(34389354, true);
goto L8;
L5:
Cycles += FetchCycles(34389312, 4, true);
Cycles += ReadWordCycles(34389364);
ctx.R4 = 35305804U;
var tmp11 = ctx.R4;
var tmp12 = 0U;
var tmp13 = tmp11+tmp12;
ctx.N = tmp13 >> 31 != 0U;
ctx.Z = tmp13 == 0U;
ctx.C = tmp13 < tmp11; //adds r0, r4, #0
ctx.V = ((tmp11 ^ tmp13) & (tmp12 ^ tmp13)) >> 31 != 0U;
ctx.R0 = tmp13;
Cycles += JumpCycles(33683664, true);
ctx.R14 = 34389329U;
PushActiveCall(34389328);
Funcs.FUN_0201F8D0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34389328)) return;
L6:
Cycles += FetchCycles(34389312, 8, true);
Cycles += FetchCycles(34389344, 1, true);
ctx.R1 = Halfword(ctx.R4 + 20U);
ctx.R0 = 1U;
ctx.R1 = ctx.R1 & ~ctx.R0; //bics r1, r0
ctx.R0 = 1U;
ctx.R0 = ctx.R0 | ctx.R1; //orrs r0, r1
Write16(ctx.R4 + 20U, (ushort)(ctx.R0)); //strh r0, [r4, #0x14]
var tmp14 = ctx.R4;
var tmp15 = 0U;
var tmp16 = tmp14+tmp15;
ctx.N = tmp16 >> 31 != 0U;
ctx.Z = tmp16 == 0U;
ctx.C = tmp16 < tmp14; //adds r0, r4, #0
ctx.V = ((tmp14 ^ tmp16) & (tmp15 ^ tmp16)) >> 31 != 0U;
ctx.R0 = tmp16;
Cycles += JumpCycles(34389368, true);
ctx.R14 = 34389347U;
PushActiveCall(34389346);
Funcs.FUN_020CBD78(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34389346)) return;
L7:
Cycles += FetchCycles(34389344, 4, true);
ctx.R0 = Halfword(ctx.R4 + 20U);
// The 2 serves both as the busy-bit mask and as the returned index of the fixed type-5 entry.
ctx.R2 = 2U;
ctx.R0 = ctx.R0 | ctx.R2; //orrs r0, r2
Write16(ctx.R4 + 20U, (ushort)(ctx.R0)); //strh r0, [r4, #0x14]
L8:
uint tmp22;
do {
Cycles += 1 + FetchCycles(34389344, 2, true);
var tmp17 = ctx.R2;
var tmp18 = 0U;
var tmp19 = tmp17+tmp18;
ctx.N = tmp19 >> 31 != 0U;
ctx.Z = tmp19 == 0U;
ctx.C = tmp19 < tmp17; //adds r0, r2, #0
ctx.V = ((tmp17 ^ tmp19) & (tmp18 ^ tmp19)) >> 31 != 0U;
ctx.R0 = tmp19;
var tmp20 = ctx.R13;
var tmp21 = tmp20;
ctx.R3 = Read32(tmp21); //ldmia r3, { r3, r4, r5, lr }
ctx.R4 = Read32(tmp21 + 4);
ctx.R5 = Read32(tmp21 + 8);
tmp22 = Read32(tmp21 + 12);
Cycles -= SequentialSaving(tmp21, 4, false);
ctx.R13 = tmp20 + 16;
Cycles += JumpCycles(tmp22, (tmp22 & 1) != 0U);
if ((tmp22 & ~1U) == next) goto L9;
switch (tmp22 & ~1U) {
case 34389258: goto L0;
case 34389312: goto L3;
case 34389314: goto L4;
case 34389320: goto L5;
}
}
while ((tmp22 & ~1U) == 34389354U);
// A return address inside this routine's own range (34389238 to 34389367) that matches none of the
// labels above cannot be resumed, so it throws.
if ((tmp22 & ~1U) - 34389238U < 130) {
throw JumpError("FUN_020CBCF4", 34389356, tmp22);
}
var tmp23 = ctx.R14; //bx lr
IndirectJump(ctx, tmp22);
TailJump(ctx, tmp23, next);
L9:
ctx.WriteCPSR(ctx.CPSR & ~32U | (tmp22 & 1U) << 5, 255);
}

/// <summary>
/// Resets the entry at R0. The word at +4 becomes 0, the byte at +16 becomes 0xFF, the halfwords at
/// +12, +14, +10 and +8 become 0xFFFF, and flag bits 0 and 1 are cleared. It then tail-jumps to
/// 33683697 with R0 still pointing at the entry.
/// </summary>
public static void FUN_020CBD78(RecompContext ctx) {
NoteEntry(34389368);
var next = ctx.R14 & ~1U;
Cycles += FetchCycles(34389344, 4, true) + FetchCycles(34389376, 16, true) + FetchCycles(34389408, 11, true);
NoteBlock(ctx, 34389368);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389368);
ctx.R2 = 0U;
ctx.R2 = ~ctx.R2;
ctx.R1 = 0U;
Write32(ctx.R0 + 4, ctx.R1); //str r1, [r0, #4]
Write8(ctx.R0 + 16, (byte)(ctx.R2)); //strb r2, [r0, #0x10]
Write16(ctx.R0 + 12, (ushort)(ctx.R2)); //strh r2, [r0, #0xc]
ctx.R1 = 12U; //movs r1, #0xc
ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1); //ldrsh r1, [r0, r1]
ctx.R2 = Halfword(ctx.R0 + 20U);
// Each halfword is copied from the one written just before it through a signed load, so all four
// end as 0xFFFF.
Write16(ctx.R0 + 14, (ushort)(ctx.R1)); //strh r1, [r0, #0xe]
ctx.R1 = 14U; //movs r1, #0xe
ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1); //ldrsh r1, [r0, r1]
Write16(ctx.R0 + 10, (ushort)(ctx.R1)); //strh r1, [r0, #0xa]
ctx.R1 = 10U; //movs r1, #0xa
ctx.R1 = SignedHalfword(ctx.R0 + ctx.R1); //ldrsh r1, [r0, r1]
Write16(ctx.R0 + 8, (ushort)(ctx.R1)); //strh r1, [r0, #8]
ctx.R1 = 2U; //movs r1, #2
ctx.R2 = ctx.R2 & ~ctx.R1; //bics r2, r1
Write16(ctx.R0 + 20, (ushort)(ctx.R2)); //strh r2, [r0, #0x14]
ctx.R3 = Halfword(ctx.R0 + 20U); //ldrh r3, [r0, #0x14]
ctx.R2 = 1U; //movs r2, #1
var tmp1 = ctx.R3;
var tmp2 = 0U;
var tmp3 = tmp1+tmp2;
ctx.V = ((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) >> 31 != 0U; //adds r1, r3, #0
ctx.R1 = tmp3;
// Bit 0 receives a copy of bit 1, which was just cleared, so bit 0 ends as 0.
ctx.R1 = ctx.R1 & ~ctx.R2; //bics r1, r2
ctx.R2 = ctx.R3 << 30; //lsls r2, r3, #0x1e
// This is a logical shift, but the ands below keeps only bit 0, so the result matches the
// arithmetic shift.
var bit = ctx.R2 >> 31; //asrs r3, r2, #0x1f
ctx.C = (ctx.R2 & 1073741824) != 0U;
ctx.R3 = bit;
ctx.R2 = 1U; //movs r2, #1
ctx.R2 = ctx.R2 & ctx.R3; //ands r2, r3
var tmp4 = ctx.R1;
var tmp5 = ctx.R2;
var tmp6 = tmp4|tmp5;
ctx.N = tmp6 >> 31 != 0U;
ctx.Z = tmp6 == 0U;
ctx.R1 = tmp6;
Cycles += ReadWordCycles(34389432);
ctx.R3 = 33683697U;
Write16(ctx.R0 + 20U, (ushort)(ctx.R1)); //strh r1, [r0, #0x14]
// Bit 0 of 33683697 is set, so the jump enters Thumb code at 33683696.
Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0U);
if ((ctx.R3 & ~1U) != next) {
if ((ctx.R3 & ~1U) - 34389370U < 66) {
throw JumpError("FUN_020CBD78", 34389428, ctx.R3);
}
var tmp7 = ctx.R14; //bx r3
IndirectJump(ctx, ctx.R3);
TailJump(ctx, tmp7, next);
}
ctx.WriteCPSR(ctx.CPSR & ~32U | (ctx.R14 & 1U) << 5, 255);
}

/// <summary>
/// Returns in R0 the address of entry 1 (35305780) when the word at 35305256 + 28 is nonzero, and
/// of entry 0 (35305756) otherwise.
/// </summary>
public static void FUN_020CBDBC(RecompContext ctx) {
NoteEntry(34389436);
var next = ctx.R14 & ~1U;
if (!HasPendingResume || !TakePendingResume(34389448)) {
Cycles += FetchCycles(34389408, 2, true) + FetchCycles(34389440, 3, true);
NoteBlock(ctx, 34389436);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389436);
Cycles += ReadWordCycles(34389460);
ctx.R0 = 35305256U;
ctx.R2 = 1U;
ctx.R0 = Word(ctx.R0 + 28U);
var tmp1 = ctx.R0;
ctx.Z = tmp1 == 0U;
if (!ctx.Z) {
Cycles += JumpCycles(34389448, true);
}
else {
Cycles += FetchCycles(34389440, 1, true);
ctx.R2 = 0U;
}
}
while (true) {
Cycles += FetchCycles(34389440, 5, true);
ctx.R0 = 24U;
Cycles += ReadWordCycles(34389464);
ctx.R1 = 35305756U;
var tmp2 = ctx.R2 * ctx.R0; //muls r2, r0, r2
ctx.R0 = tmp2;
var tmp3 = ctx.R1;
var tmp4 = ctx.R0;
var tmp5 = tmp3+tmp4;
ctx.N = tmp5 >> 31 != 0U;
ctx.Z = tmp5 == 0U;
ctx.C = tmp5 < tmp3; //adds r0, r1, r0
ctx.V = ((tmp3 ^ tmp5) & (tmp4 ^ tmp5)) >> 31 != 0U;
ctx.R0 = tmp5;
var tmp6 = ctx.R14;
Cycles += JumpCycles(tmp6, (tmp6 & 1) != 0U);
if ((tmp6 & ~1U) != next) {
if ((tmp6 & ~1U) == 34389448U) continue;
if ((tmp6 & ~1U) - 34389438U < 30) {
throw JumpError("FUN_020CBDBC", 34389456, tmp6);
}
var tmp7 = ctx.R14; //bx lr
IndirectJump(ctx, tmp6);
TailJump(ctx, tmp7, next);
}
break;
}
ctx.WriteCPSR(ctx.CPSR & ~32U | (ctx.R14 & 1U) << 5, 255);
}

/// <summary>
/// Resets all 32 entries in order from 0 to 31 and calls FUN_0201F8E8 with each entry address.
/// Besides the fields the single-entry reset writes, this also zeroes the bytes at +18 and +17.
/// </summary>
public static void FUN_020CBDDC(RecompContext ctx) {
NoteEntry(34389468);
var next = ctx.R14 & ~1U;
if (HasPendingResume) {
if (TakePendingResume(34389478)) goto L0;
if (TakePendingResume(34389554)) goto L1;
}
Cycles += FetchCycles(34389440, 2, true) + FetchCycles(34389472, 3, true);
NoteBlock(ctx, 34389468);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389468);
var tmp = ctx.R13;
tmp = tmp-24;
Write32(tmp + 0, ctx.R3);
Write32(tmp + 4, ctx.R4);
Write32(tmp + 8, ctx.R5);
Write32(tmp + 12, ctx.R6);
Write32(tmp + 16, ctx.R7);
Write32(tmp + 20, ctx.R14);
ctx.R13 = ctx.R13 - 24;
Cycles -= SequentialSaving(tmp, 6, true);
ctx.R5 = 0U;
// The zero in R7 serves as both the +4 word and the +18 byte.
ctx.R7 = ctx.R5;
// R6 and R4 hold the masks for flag bits 1 and 0.
ctx.R6 = 2U;
ctx.R4 = 1U;
L0:
Cycles += FetchCycles(34389472, 13, true) + FetchCycles(34389504, 16, true) + FetchCycles(34389536, 9, true);
NoteBlock(ctx, 34389478);
if (Cycles >= NextEvent) HandleEvents(ctx, 34389478);
ctx.R0 = 24U;
ctx.R1 = ctx.R5;
ctx.R1 = ctx.R0 * ctx.R1; //muls r1, r0, r1
Cycles += ReadWordCycles(34389564);
ctx.R0 = 35305756U;
// For example, index 5 gives 35305756 + 5*24 = 35305876.
ctx.R3 = ctx.R0 + ctx.R1; //adds r3, r0, r1
ctx.R0 = 0U;
ctx.R0 = ~ctx.R0;
Write8(ctx.R3 + 16, (byte)(ctx.R0)); //strb r0, [r3, #0x10]
Write32(ctx.R3 + 4, ctx.R7); //str r7, [r3, #4]
Write16(ctx.R3 + 12, (ushort)(ctx.R0)); //strh r0, [r3, #0xc]
ctx.R0 = 12U; //movs r0, #0xc
ctx.R0 = SignedHalfword(ctx.R3 + ctx.R0); //ldrsh r0, [r3, r0]
Write16(ctx.R3 + 14, (ushort)(ctx.R0)); //strh r0, [r3, #0xe]
ctx.R0 = 14U; //movs r0, #0xe
ctx.R0 = SignedHalfword(ctx.R3 + ctx.R0); //ldrsh r0, [r3, r0]
Write16(ctx.R3 + 10, (ushort)(ctx.R0)); //strh r0, [r3, #0xa]
ctx.R0 = 10U; //movs r0, #0xa
ctx.R0 = SignedHalfword(ctx.R3 + ctx.R0); //ldrsh r0, [r3, r0]
Write16(ctx.R3 + 8, (ushort)(ctx.R0)); //strh r0, [r3, #8]
ctx.R0 = Halfword(ctx.R3 + 20U); //ldrh r0, [r3, #0x14]
ctx.R0 = ctx.R0 & ~ctx.R6; //bics r0, r6
Write16(ctx.R3 + 20U, (ushort)(ctx.R0)); //strh r0, [r3, #0x14]
ctx.R0 = Halfword(ctx.R3 + 20U); //ldrh r0, [r3, #0x14]
ctx.R2 = ctx.R0;
ctx.R0 = ctx.R0 << 30; //lsls r0, r0, #0x1e
ctx.R1 = ctx.R0 >> 31; //asrs r1, r0, #0x1f
ctx.R0 = 1U; //movs r0, #1
ctx.R2 = ctx.R2 & ~ctx.R4; //bics r2, r4
ctx.R0 = ctx.R0 & ctx.R1; //ands r0, r1
ctx.R0 = ctx.R0 | ctx.R2; //orrs r0, r2
Write16(ctx.R3 + 20U, (ushort)(ctx.R0)); //strh r0, [r3, #0x14]
Write8(ctx.R3 + 18U, (byte)(ctx.R7)); //strb r7, [r3, #0x12]
ctx.R0 = 18U; //movs r0, #0x12
ctx.R0 = (uint)(sbyte)Read8(ctx.R3 + ctx.R0); //ldrsb r0, [r3, r0]
Write8(ctx.R3 + 17U, (byte)(ctx.R0)); //strb r0, [r3, #0x11]
var tmp4 = ctx.R3;
var tmp5 = 0U;
var tmp6 = tmp4+tmp5;
ctx.N = tmp6 >> 31 != 0U;
ctx.Z = tmp6 == 0U;
ctx.C = tmp6 < tmp4; //adds r0, r3, #0
ctx.V = ((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) >> 31 != 0U;
ctx.R0 = tmp6;
Cycles += JumpCycles(33683688, true);
ctx.R14 = 34389555U;
PushActiveCall(34389554);
Funcs.FUN_0201F8E8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34389554)) return;
L1:
Cycles += FetchCycles(34389536, 3, true);
ctx.R5 = ctx.R5 + 1U;
var tmp7 = ctx.R5;
var tmp8 = 32U;
var tmp9 = tmp7-tmp8;
ctx.N = tmp9 >> 31 != 0U;
ctx.Z = tmp9 == 0U;
ctx.C = tmp7 >= tmp8;
ctx.V = ((tmp7 ^ tmp8) & (tmp7 ^ tmp9)) >> 31 != 0U;
// This is a signed compare. The last pass has R5 = 31, and the loop exits once R5 reaches 32.
if (ctx.N != ctx.V) {
Cycles += JumpCycles(34389478, true);
goto L0;
}
Cycles += 1 + FetchCycles(34389536, 1, true);
var tmp10 = ctx.R13;
var tmp11 = tmp10;
ctx.R3 = Read32(tmp11); //ldmia r3, { r3, r4, r5, r6, r7, lr }
ctx.R4 = Read32(tmp11 + 4);
ctx.R5 = Read32(tmp11 + 8);
ctx.R6 = Read32(tmp11 + 12);
ctx.R7 = Read32(tmp11 + 16);
var tmp12 = Read32(tmp11 + 20);
Cycles -= SequentialSaving(tmp11, 6, false);
ctx.R13 = tmp10 + 24;
Cycles += JumpCycles(tmp12, (tmp12 & 1) != 0U);
if ((tmp12 & ~1U) != next) {
if ((tmp12 & ~1U) == 34389478U) goto L0;
if ((tmp12 & ~1U) - 34389470U < 98) {
throw JumpError("FUN_020CBDDC", 34389560, tmp12);
}
var tmp13 = ctx.R14; //bx lr
IndirectJump(ctx, tmp12);
TailJump(ctx, tmp13, next);
}
ctx.WriteCPSR(ctx.CPSR & ~32U | (tmp12 & 1U) << 5, 255);
}
}}}
