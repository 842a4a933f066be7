/*
 * Steps a per-object state machine kept in guest memory. The object pointer comes in R0, and a
 * table at 0x219E240 has 28-byte rows picked by the signed halfword at object offset 4. The code
 * copies scaled row values into the object. When the row allows it, it moves a counter at offset 6
 * up or down once every five calls. It turns that counter into fixed-point values at offsets 88
 * and 92 and packs their integer parts, with row offsets, into the word that offset 16 points to.
 * Last, it calls through a function block reached from offset 32 while toggling bits 0 and 1 of
 * the flag halfword at offset 12.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
public static void FUN_0206C480(RecompContext ctx) {
Recomp.NoteEntry(33997952u);
// Entry return address with bit 0 cleared. Every exit compares the popped return address against
// it to tell an ordinary return from a jump elsewhere.
uint LR_0 = ctx.R14 & 0xFFFFFFFEu;
// Holds the last popped return address; RET copies its bit 0 into the CPSR Thumb bit.
uint RET_TARGET = 0u;
// 0206C480
if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33997976u)) { goto L_0; } if (Recomp.TakePendingResume(33998062u)) { goto L_1; } if (Recomp.TakePendingResume(33998088u)) { goto L_2; } if (Recomp.TakePendingResume(33998090u)) { goto L_3; } if (Recomp.TakePendingResume(33998124u)) { goto L_4; } if (Recomp.TakePendingResume(33998132u)) { goto L_5; } if (Recomp.TakePendingResume(33998134u)) { goto L_6; } if (Recomp.TakePendingResume(33998138u)) { goto L_7; } if (Recomp.TakePendingResume(33998140u)) { goto L_8; } if (Recomp.TakePendingResume(33998144u)) { goto L_9; } if (Recomp.TakePendingResume(33998158u)) { goto L_10; } if (Recomp.TakePendingResume(33998160u)) { goto L_11; } if (Recomp.TakePendingResume(33998188u)) { goto L_12; } if (Recomp.TakePendingResume(33998190u)) { goto L_13; } if (Recomp.TakePendingResume(33998246u)) { goto L_14; } if (Recomp.TakePendingResume(33998252u)) { goto L_15; } if (Recomp.TakePendingResume(33998256u)) { goto L_16; } if (Recomp.TakePendingResume(33998260u)) { goto L_17; } if (Recomp.TakePendingResume(33998270u)) { goto L_18; } if (Recomp.TakePendingResume(33998278u)) { goto L_19; } if (Recomp.TakePendingResume(33998288u)) { goto L_20; } if (Recomp.TakePendingResume(33998290u)) { goto L_21; } if (Recomp.TakePendingResume(33998326u)) { goto L_22; } if (Recomp.TakePendingResume(33998334u)) { goto L_23; } if (Recomp.TakePendingResume(33998362u)) { goto L_24; } if (Recomp.TakePendingResume(33998378u)) { goto L_25; } if (Recomp.TakePendingResume(33998390u)) { goto L_26; } if (Recomp.TakePendingResume(33998424u)) { goto L_27; } if (Recomp.TakePendingResume(33998442u)) { goto L_28; } if (Recomp.TakePendingResume(33998450u)) { goto L_29; } if (Recomp.TakePendingResume(33998482u)) { goto L_30; } }
// Execution starts here when the resume check above matched none of this method's addresses. The
// entry block's cost is added to Scheduler.Cycles, the block is noted, and HandleEvents runs once
// Cycles has reached NextEvent.
Scheduler.Cycles += CPUTiming.FetchCycles(33997952u, 11, true);
Recomp.NoteBlock(ctx, 33997952u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 33997952u);
}
// Pushes R3, R4, R5 and LR as a 16-byte frame below SP, with R3 at the lowest address. Each of the
// three exits pops the same four words in the same order.
uint SP_1 = ctx.R13;
uint ADDR_2 = SP_1 - 16u;
Memory.Write32(ADDR_2, ctx.R3);
Memory.Write32(ADDR_2 + 4u, ctx.R4);
Memory.Write32(ADDR_2 + 8u, ctx.R5);
Memory.Write32(ADDR_2 + 12u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR_2, 4, true);
ctx.R13 = SP_1 - 16u;
// From here on R4 holds the object pointer, and every field access below is relative to it.
ctx.R4 = ctx.R0;
ctx.R0 = 4u;
// Row offset is index * 28 in unsigned 32-bit arithmetic. Index 3 gives 84, so row fields are read
// at 0x219E240 + 84 + field offset. Index -1 gives 0xFFFFFFE4, which after wraparound addresses
// the 28 bytes just before the table.
ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R0 = 28u;
ctx.R2 = ctx.R1;
uint TMP_3 = ctx.R0 * ctx.R2;
ctx.R2 = TMP_3;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998484u);
ctx.R0 = 0x219E240u;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
uint VAL32_4 = ctx.R0;
uint VAL32_5 = 0u;
uint TMP_6 = VAL32_4 - VAL32_5;
ctx.Z = TMP_6 == 0u;
ctx.V = ((int)((VAL32_4 ^ VAL32_5) & (VAL32_4 ^ TMP_6)) < 0);
// A zero first word in the row skips the copying, counter and packing work and goes straight to
// the reduced flag handling at L_27.
if (ctx.Z) { Scheduler.Cycles += CPUTiming.FetchCycles(33997952u, 1, true) + CPUTiming.JumpCycles(33998424u, true);
goto L_27; } else {
Scheduler.Cycles += CPUTiming.JumpCycles(33997976u, true);
}
L_0:;
// Copies row fields into the object. Row offsets 12 and 16, shifted left by 12, go to object
// offsets 20 and 24. Row offset 20, shifted and negated, goes to 28. Row offset 8 goes to 0x9C
// unchanged. A row value of 3 becomes 0x3000 (12288), and at object offset 28 it becomes -12288.
Scheduler.Cycles += CPUTiming.FetchCycles(33997952u, 4, true) + CPUTiming.FetchCycles(33997984u, 16, true) + CPUTiming.FetchCycles(33998016u, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998488u);
ctx.R0 = 0x219E24Cu;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
ctx.R0 = ctx.R0 << 12;
Memory.Write32(ctx.R4 + 20u, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998492u);
ctx.R0 = 0x219E250u;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
ctx.R0 = ctx.R0 << 12;
Memory.Write32(ctx.R4 + 24u, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998496u);
ctx.R0 = 0x219E254u;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
ctx.R0 = ctx.R0 << 12;
ctx.R0 = 0u - ctx.R0;
Memory.Write32(ctx.R4 + 28u, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998500u);
ctx.R0 = 0x219E248u;
ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
ctx.R0 = ctx.R4 + 0x9C;
Memory.Write32(ctx.R0, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998504u);
ctx.R1 = 0x219E258u;
// Row offset 24 is the counter limit. When it is zero, the counter is left alone and L_7 writes 0
// to both offsets 88 and 92.
ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
uint VAL32_7 = ctx.R0;
ctx.Z = VAL32_7 == 0u;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998138u, true);
goto L_7; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998016u, 6, true);
// The halfword at offset 10 counts calls, and the unsigned test sends any value up to 4 to L_3
// without a step. Starting from 0, calls one to four leave it at 1 to 4. The fifth call sees 5,
// resets it to 0 and steps the counter.
ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
ctx.R0 = ctx.R0 + 1u;
Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R0);
ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
uint TMP_8 = ctx.R0;
uint TMP_9 = 4u;
uint TMP_10 = TMP_8 - TMP_9;
ctx.Z = TMP_10 == 0u;
ctx.C = TMP_8 >= TMP_9;
if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998090u, true);
goto L_3; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998016u, 6, true);
ctx.R0 = 0u;
Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R0);
ctx.R3 = 8u;
// Offset 8 is the direction: zero counts up at L_1, and any other value counts down just below.
ctx.R3 = Loads.SignedHalfword(ctx.R4 + ctx.R3);
uint VAL32_11 = ctx.R3;
ctx.Z = VAL32_11 == 0u;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998062u, true);
goto L_1; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998016u, 2, true) + CPUTiming.FetchCycles(33998048u, 5, true);
// Counting down, offset 6 drops by one and stays there while it is still above zero (signed
// compare). Once it reaches zero or below, R0 still holds the 0 just written to offset 10. So the
// direction field and, through L_2, the counter are both set to 0, and later steps count up.
ctx.R1 = 6u;
ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
ctx.R2 = ctx.R2 - 1u;
Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R2);
ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
uint VAL32_12 = ctx.R1;
uint VAL32_13 = 0u;
uint TMP_14 = VAL32_12 - VAL32_13;
ctx.N = ((int)TMP_14 < 0);
ctx.Z = TMP_14 == 0u;
ctx.V = ((int)((VAL32_12 ^ VAL32_13) & (VAL32_12 ^ TMP_14)) < 0);
if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33998090u, true);
goto L_3; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998048u, 2, true);
Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(33998088u, true);
goto L_2;
// Counting up, offset 6 rises by one and is compared (signed) with the sign-extended low half of
// row offset 24, read through R1 and R2 as set earlier. At or above the limit, direction becomes 1
// and L_2 clamps the counter to the limit. Example: limit 3, counter 2 gives 3, so the counter
// stays 3 and counting turns down.
L_1:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998048u, 9, true) + CPUTiming.FetchCycles(33998080u, 1, true);
ctx.R0 = 6u;
ctx.R3 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R3 = ctx.R3 + 1u;
Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R3);
ctx.R3 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
ctx.R0 = ctx.R0 << 16;
ctx.R0 = (uint)((int)ctx.R0 >> 16);
uint VAL32_15 = ctx.R3;
uint VAL32_16 = ctx.R0;
uint TMP_17 = VAL32_15 - VAL32_16;
ctx.N = ((int)TMP_17 < 0);
ctx.V = ((int)((VAL32_15 ^ VAL32_16) & (VAL32_15 ^ TMP_17)) < 0);
if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33998090u, true);
goto L_3; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998080u, 3, true);
ctx.R0 = 1u;
Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
L_2:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998080u, 1, true);
Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
L_3:;
// Shifts the counter at offset 6 left by 12, then chooses the stores by row offset 8. Mode 0
// writes the value to 88 and 0 to 92, mode 1 writes it to both, and mode 2 writes its negation to
// 88 and 0 to 92. Any other mode leaves both fields as they were. Counter 2 gives 8192, so mode 2
// stores -8192.
Scheduler.Cycles += CPUTiming.FetchCycles(33998080u, 11, true) + CPUTiming.FetchCycles(33998112u, 1, true);
ctx.R1 = 4u;
ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
ctx.R0 = 6u;
ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R1 = 28u;
ctx.R3 = ctx.R2;
uint TMP_18 = ctx.R1 * ctx.R3;
ctx.R3 = TMP_18;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998500u);
ctx.R1 = 0x219E248u;
ctx.R0 = ctx.R0 << 12;
ctx.R1 = Loads.Word(ctx.R1 + ctx.R3);
uint VAL32_19 = ctx.R1;
ctx.Z = VAL32_19 == 0u;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998124u, true);
goto L_4; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 2, true);
uint TMP_20 = ctx.R1 - 1u;
ctx.Z = TMP_20 == 0u;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998132u, true);
goto L_5; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 2, true);
uint TMP_21 = ctx.R1 - 2u;
ctx.Z = TMP_21 == 0u;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998134u, true);
goto L_6; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 1, true) + CPUTiming.JumpCycles(33998144u, true);
goto L_9;
L_4:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 4, true);
// L_4 is reached from the mode-0 test and, by a branch back from L_6, from mode 2. Like the entry,
// it notes the block and runs scheduler events once Cycles has reached NextEvent.
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33998124u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33998124u);
}
Memory.Write32(ctx.R4 + 88u, ctx.R0);
ctx.R0 = 0u;
Memory.Write32(ctx.R4 + 92u, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(33998144u, true);
goto L_9;
L_5:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33998140u, true);
goto L_8;
L_6:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 2, true);
ctx.R0 = 0u - ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(33998124u, true);
goto L_4;
// A zero limit arrives here with R0 = 0. Mode 1 joins at L_8 with the shifted counter in R0, so
// offsets 88 and 92 get the same value.
L_7:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 1, true);
ctx.R0 = 0u;
L_8:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998112u, 2, true);
Memory.Write32(ctx.R4 + 92u, ctx.R0);
Memory.Write32(ctx.R4 + 88u, ctx.R0);
L_9:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998144u, 3, true);
// Takes the integer part of offset 92, rounding toward zero. Nonnegative values shift right
// arithmetically by 12; negative ones are negated, shifted and negated back. For -6144 (-0x1800) a
// plain arithmetic shift would give -2, while this path gives -(6144 >> 12) = -1.
ctx.R0 = Loads.Word(ctx.R4 + 92u);
uint VAL32_22 = ctx.R0;
uint VAL32_23 = 0u;
uint TMP_24 = VAL32_22 - VAL32_23;
ctx.N = ((int)TMP_24 < 0);
ctx.V = ((int)((VAL32_22 ^ VAL32_23) & (VAL32_22 ^ TMP_24)) < 0);
if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33998158u, true);
goto L_10; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998144u, 4, true);
ctx.R0 = 0u - ctx.R0;
ctx.R0 = (uint)((int)ctx.R0 >> 12);
ctx.R1 = 0u - ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(33998160u, true);
goto L_11;
L_10:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998144u, 1, true);
ctx.R1 = (uint)((int)ctx.R0 >> 12);
L_11:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998144u, 8, true) + CPUTiming.FetchCycles(33998176u, 2, true);
// R2 becomes row offset 16 plus the integer part of offset 92. R0 keeps the row offset so row
// offset 12 can be read below.
ctx.R0 = 4u;
ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R0 = 28u;
uint TMP_25 = ctx.R2 * ctx.R0;
ctx.R0 = TMP_25;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998492u);
ctx.R2 = 0x219E250u;
ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
ctx.R2 = ctx.R2 + ctx.R1;
// Same rounding toward zero for offset 88; its integer part lands in R5 and is added to row offset
// 12.
ctx.R1 = Loads.Word(ctx.R4 + 88u);
uint VAL32_26 = ctx.R1;
uint VAL32_27 = 0u;
uint TMP_28 = VAL32_26 - VAL32_27;
ctx.N = ((int)TMP_28 < 0);
ctx.V = ((int)((VAL32_26 ^ VAL32_27) & (VAL32_26 ^ TMP_28)) < 0);
if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33998188u, true);
goto L_12; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998176u, 4, true);
ctx.R1 = 0u - ctx.R1;
ctx.R1 = (uint)((int)ctx.R1 >> 12);
ctx.R5 = 0u - ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(33998190u, true);
goto L_13;
L_12:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998176u, 1, true);
ctx.R5 = (uint)((int)ctx.R1 >> 12);
L_13:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998176u, 9, true) + CPUTiming.FetchCycles(33998208u, 14, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998488u);
// Builds the new target word. Bits 0–7 come from R2's low byte, bits 16–24 take the low 9 bits of
// row offset 12 plus R5 (left 23, then right 7), and mask 0xFE00FF00 keeps old bits 8–15 and
// 25–31. Example: R2 = 0x1234 and sum 0x1FF give low byte 0x34 and 0x01FF0000.
ctx.R3 = 0x219E24Cu;
ctx.R2 = ctx.R2 << 24;
ctx.R0 = Loads.Word(ctx.R3 + ctx.R0);
ctx.R1 = Loads.Word(ctx.R4 + 16u);
ctx.R0 = ctx.R0 + ctx.R5;
// R5 is reused for the old target word once its sum has been added into R0.
ctx.R5 = Loads.Word(ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998508u);
ctx.R3 = 4261478144u;
ctx.R0 = ctx.R0 << 23;
ctx.R3 = ctx.R3 & ctx.R5;
ctx.R2 = ctx.R2 >> 24;
ctx.R0 = ctx.R0 >> 7;
ctx.R2 = ctx.R2 | ctx.R3;
ctx.R0 = ctx.R0 | ctx.R2;
Memory.Write32(ctx.R1, ctx.R0);
// Reads row offset 8 again. Modes 0 and 1 call FUN_0206C6BC with the target pointer in R0 and 244
// or 248 in R1, then clear bit 28 of the target word with mask 0xEFFFFFFF. Mode 2 calls it with
// 244 and then sets bit 28. Other modes skip to L_21.
ctx.R0 = 4u;
ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R0 = 28u;
ctx.R2 = ctx.R1;
uint TMP_29 = ctx.R0 * ctx.R2;
ctx.R2 = TMP_29;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998500u);
ctx.R0 = 0x219E248u;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
uint VAL32_30 = ctx.R0;
uint VAL32_31 = 0u;
uint TMP_32 = VAL32_30 - VAL32_31;
ctx.Z = TMP_32 == 0u;
ctx.C = VAL32_30 >= VAL32_31;
ctx.V = ((int)((VAL32_30 ^ VAL32_31) & (VAL32_30 ^ TMP_32)) < 0);
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998246u, true);
goto L_14; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998208u, 2, true);
uint VAL32_33 = ctx.R0;
uint VAL32_34 = 1u;
uint TMP_35 = VAL32_33 - VAL32_34;
ctx.Z = TMP_35 == 0u;
ctx.C = VAL32_33 >= VAL32_34;
ctx.V = ((int)((VAL32_33 ^ VAL32_34) & (VAL32_33 ^ TMP_35)) < 0);
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998252u, true);
goto L_15; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 2, true);
uint VAL32_36 = ctx.R0;
uint VAL32_37 = 2u;
uint TMP_38 = VAL32_36 - VAL32_37;
ctx.Z = TMP_38 == 0u;
ctx.C = VAL32_36 >= VAL32_37;
ctx.V = ((int)((VAL32_36 ^ VAL32_37) & (VAL32_36 ^ TMP_38)) < 0);
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998270u, true);
goto L_18; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 1, true) + CPUTiming.JumpCycles(33998290u, true);
goto L_21;
L_14:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 3, true);
ctx.R0 = Loads.Word(ctx.R4 + 16u);
uint TMP_39 = 244u;
ctx.N = ((int)TMP_39 < 0);
ctx.Z = TMP_39 == 0u;
ctx.R1 = 244u;
Scheduler.Cycles += CPUTiming.JumpCycles(33998256u, true);
goto L_16;
L_15:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 2, true);
ctx.R0 = Loads.Word(ctx.R4 + 16u);
uint TMP_40 = 248u;
ctx.N = ((int)TMP_40 < 0);
ctx.Z = TMP_40 == 0u;
ctx.R1 = 248u;
L_16:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 2, true);
// R14 gets the address of the next instruction with bit 0 set. The call is bracketed by
// PushActiveCall and PopActiveCall. If the runtime is unwinding afterwards, TryResumeAt decides
// whether execution continues at L_17; if it refuses, this method returns at once with its frame
// still on the stack.
Scheduler.Cycles += CPUTiming.JumpCycles(33998524u, true);
ctx.R14 = 33998261u;
LibRecomp.ARM9.Recomp.PushActiveCall(33998260u);
Funcs.FUN_0206C6BC(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding) {
if (!LibRecomp.ARM9.Recomp.TryResumeAt(33998260u)) { return; }
}
L_17:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 5, true);
// The target pointer is read again from offset 16 after the call, so the write at L_20 uses
// whatever offset 16 holds once FUN_0206C6BC returns.
ctx.R2 = Loads.Word(ctx.R4 + 16u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998512u);
ctx.R0 = 4026531839u;
ctx.R1 = Loads.Word(ctx.R2);
ctx.R0 = ctx.R0 & ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(33998288u, true);
goto L_20;
L_18:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998240u, 1, true) + CPUTiming.FetchCycles(33998272u, 3, true);
ctx.R0 = Loads.Word(ctx.R4 + 16u);
uint TMP_41 = 244u;
ctx.N = ((int)TMP_41 < 0);
ctx.Z = TMP_41 == 0u;
ctx.R1 = 244u;
Scheduler.Cycles += CPUTiming.JumpCycles(33998524u, true);
// Same call and unwinding check as above, continuing at L_19, which sets bit 28 instead of
// clearing it.
ctx.R14 = 33998279u;
LibRecomp.ARM9.Recomp.PushActiveCall(33998278u);
Funcs.FUN_0206C6BC(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding) {
if (!LibRecomp.ARM9.Recomp.TryResumeAt(33998278u)) { return; }
}
L_19:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998272u, 5, true);
ctx.R2 = Loads.Word(ctx.R4 + 16u);
ctx.R0 = 1u;
ctx.R1 = Loads.Word(ctx.R2);
ctx.R0 = ctx.R0 << 28;
ctx.R0 = ctx.R0 | ctx.R1;
L_20:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998272u, 1, true);
Memory.Write32(ctx.R2, ctx.R0);
L_21:;
// Row offset 4 picks one of two flag paths; the flag halfword at offset 12 is already loaded into
// R0. Nonzero first makes bit 0 clear, calling the function at byte 24 of the block pointed to by
// object offset 32, then sets bit 1. Zero first makes bit 0 set, through the function at byte 44,
// then clears bit 1.
Scheduler.Cycles += CPUTiming.FetchCycles(33998272u, 7, true) + CPUTiming.FetchCycles(33998304u, 3, true);
ctx.R0 = 4u;
ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
ctx.R0 = 28u;
ctx.R2 = ctx.R1;
uint TMP_42 = ctx.R0 * ctx.R2;
ctx.R2 = TMP_42;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998516u);
ctx.R0 = 0x219E244u;
ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
uint VAL32_43 = ctx.R0;
uint VAL32_44 = 0u;
uint TMP_45 = VAL32_43 - VAL32_44;
ctx.Z = TMP_45 == 0u;
ctx.V = ((int)((VAL32_43 ^ VAL32_44) & (VAL32_43 ^ TMP_45)) < 0);
ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998362u, true);
goto L_24; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998304u, 3, true);
ctx.R0 = ctx.R0 << 31;
uint VAL32_46 = ctx.R0 >> 31;
ctx.Z = VAL32_46 == 0u;
ctx.R0 = VAL32_46;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998334u, true);
goto L_23; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998304u, 5, true);
// The callee receives R0 = object + 32. Its guest address is the word at byte 24 of the block that
// offset 32 points to. LookupFunc turns that address into a handler, and its bit 0 is passed to
// JumpCycles.
ctx.R0 = ctx.R4;
uint VAL32_47 = ctx.R0;
uint VAL32_48 = 32u;
uint TMP_49 = VAL32_47 + VAL32_48;
ctx.N = ((int)TMP_49 < 0);
ctx.Z = TMP_49 == 0u;
ctx.C = TMP_49 < VAL32_47;
ctx.V = ((int)((VAL32_47 ^ TMP_49) & (VAL32_48 ^ TMP_49)) < 0);
ctx.R0 = TMP_49;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 24u);
uint VAL32_50 = ctx.R1;
ctx.R14 = 33998327u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_50, (VAL32_50 & 1u) != 0u);
ctx.R14 = 33998327u;
LibRecomp.ARM9.Recomp.LookupFunc(VAL32_50)(ctx);
if (LibRecomp.ARM9.Recomp.IsUnwinding) {
if (!LibRecomp.ARM9.Recomp.TryResumeAt(33998326u)) { return; }
}
L_22:;
// The flag halfword is read again after the callback, and only bit 0 is cleared before it is
// stored.
Scheduler.Cycles += CPUTiming.FetchCycles(33998304u, 4, true);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 1u;
ctx.R1 = ctx.R1 & ~ctx.R0;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R1);
L_23:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998304u, 1, true) + CPUTiming.FetchCycles(33998336u, 3, true);
// Bit 1 of offset 12 is isolated by shifting left 30 and then right 31. If it is already set, this
// path has nothing more to do and leaves through L_30.
ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = ctx.R0 << 30;
uint VAL32_51 = ctx.R0 >> 31;
ctx.N = ((int)VAL32_51 < 0);
ctx.Z = VAL32_51 == 0u;
ctx.C = (ctx.R0 & 1073741824u) != 0u;
ctx.R0 = VAL32_51;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998482u, true);
goto L_30; }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33998336u, 10, true);
// Clears bits 8 and 9 of the target word (mask 0xFFFFFCFF) and sets bit 1 of offset 12. A later
// call that reaches this test with row offset 4 still nonzero then takes the early exit above.
ctx.R2 = Loads.Word(ctx.R4 + 16u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998520u);
ctx.R0 = 4294966527u;
ctx.R1 = Loads.Word(ctx.R2);
ctx.R0 = ctx.R0 & ctx.R1;
Memory.Write32(ctx.R2, ctx.R0);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 2u;
uint TMP_52 = ctx.R0 | ctx.R1;
ctx.N = ((int)TMP_52 < 0);
ctx.Z = TMP_52 == 0u;
ctx.R0 = TMP_52;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
// Pops R3, R4, R5 and the return address. An address equal to LR_0 is an ordinary return to RET,
// and one naming a label here jumps back into this method. Any other address from 33997954 to
// 33998523 names no block and throws JumpError. Anything else goes to IndirectJump, then TailJump
// with the current R14 and LR_0.
uint SP_53 = ctx.R13;
uint ADDR_54 = SP_53;
ctx.R3 = Memory.Read32(ADDR_54);
ctx.R4 = Memory.Read32(ADDR_54 + 4u);
ctx.R5 = Memory.Read32(ADDR_54 + 8u);
uint VAL32_55 = Memory.Read32(ADDR_54 + 12u);
RET_TARGET = VAL32_55;
Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR_54, 4, false);
ctx.R13 = SP_53 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_55, (VAL32_55 & 1u) != 0u);
if ((VAL32_55 & ~1u) != LR_0) {
switch (VAL32_55 & ~1u) {
case 33997976u: goto L_0;
case 33998062u: goto L_1;
case 33998088u: goto L_2;
case 33998090u: goto L_3;
case 33998124u: goto L_4;
case 33998132u: goto L_5;
case 33998134u: goto L_6;
case 33998138u: goto L_7;
case 33998140u: goto L_8;
case 33998144u: goto L_9;
case 33998158u: goto L_10;
case 33998160u: goto L_11;
case 33998188u: goto L_12;
case 33998190u: goto L_13;
case 33998246u: goto L_14;
case 33998252u: goto L_15;
case 33998256u: goto L_16;
case 33998270u: goto L_18;
case 33998288u: goto L_20;
case 33998290u: goto L_21;
case 33998326u: goto L_22;
case 33998334u: goto L_23;
case 33998362u: goto L_24;
case 33998378u: goto L_25;
case 33998390u: goto L_26;
case 33998424u: goto L_27;
case 33998442u: goto L_28;
case 33998450u: goto L_29;
case 33998482u: goto L_30;
}
if (((VAL32_55 & ~1u) - 33997954u) < 570u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206C480", 33998360u, VAL32_55); }
uint TAIL_56 = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, VAL32_55);
LibRecomp.ARM9.Recomp.TailJump(ctx, TAIL_56, LR_0);
}
goto RET;
L_24:;
// With row offset 4 zero, an already set bit 0 skips the callback.
Scheduler.Cycles += CPUTiming.FetchCycles(33998336u, 3, true);
ctx.R0 = ctx.R0 << 31;
uint VAL32_57 = ctx.R0 >> 31;
ctx.Z = VAL32_57 == 0u;
ctx.R0 = VAL32_57;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998390u, true);
goto L_26; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998368u, 5, true);
ctx.R0 = ctx.R4;
uint VAL32_58 = ctx.R0;
uint VAL32_59 = 32u;
uint TMP_60 = VAL32_58 + VAL32_59;
ctx.N = ((int)TMP_60 < 0);
ctx.Z = TMP_60 == 0u;
ctx.C = TMP_60 < VAL32_58;
ctx.V = ((int)((VAL32_58 ^ TMP_60) & (VAL32_59 ^ TMP_60)) < 0);
ctx.R0 = TMP_60;
// Calls the function at byte 44 of the same block, again with R0 = object + 32, and checks for
// unwinding the same way.
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 44u);
uint VAL32_61 = ctx.R1;
ctx.R14 = 33998379u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_61, (VAL32_61 & 1u) != 0u);
ctx.R14 = 33998379u;
LibRecomp.ARM9.Recomp.LookupFunc(VAL32_61)(ctx);
if (LibRecomp.ARM9.Recomp.IsUnwinding) {
if (!LibRecomp.ARM9.Recomp.TryResumeAt(33998378u)) { return; }
}
L_25:;
// Clearing bit 0 and then ORing it back in leaves the halfword with bit 0 set and every other bit
// unchanged.
Scheduler.Cycles += CPUTiming.FetchCycles(33998368u, 6, true);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 1u;
ctx.R1 = ctx.R1 & ~ctx.R0;
ctx.R0 = 1u;
ctx.R0 = ctx.R0 | ctx.R1;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
L_26:;
// With bit 1 set, bits 8–9 of the target word become 0b10: the mask 0xFFFFFCFF clears them and 2
// << 8 = 0x200 sets bit 9. Bit 1 of offset 12 is then cleared. For example, old bits 8–9 of 0b01
// end up as 0b10.
Scheduler.Cycles += CPUTiming.FetchCycles(33998368u, 4, true);
ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = ctx.R0 << 30;
uint VAL32_62 = ctx.R0 >> 31;
ctx.N = ((int)VAL32_62 < 0);
ctx.Z = VAL32_62 == 0u;
ctx.C = (ctx.R0 & 1073741824u) != 0u;
ctx.R0 = VAL32_62;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998482u, true);
goto L_30; }
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33998368u, 1, true) + CPUTiming.FetchCycles(33998400u, 12, true);
ctx.R2 = Loads.Word(ctx.R4 + 16u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998520u);
ctx.R0 = 4294966527u;
ctx.R1 = Loads.Word(ctx.R2);
ctx.R1 = ctx.R1 & ctx.R0;
ctx.R0 = 2u;
uint TMP_63 = ctx.R0 << 8;
ctx.C = (ctx.R0 & 16777216u) != 0u;
ctx.R0 = TMP_63;
ctx.R0 = ctx.R0 | ctx.R1;
Memory.Write32(ctx.R2, ctx.R0);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 2u;
uint TMP_64 = ctx.R1 & ~ctx.R0;
ctx.N = ((int)TMP_64 < 0);
ctx.Z = TMP_64 == 0u;
ctx.R1 = TMP_64;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R1);
uint SP_65 = ctx.R13;
uint ADDR_66 = SP_65;
ctx.R3 = Memory.Read32(ADDR_66);
ctx.R4 = Memory.Read32(ADDR_66 + 4u);
ctx.R5 = Memory.Read32(ADDR_66 + 8u);
uint VAL32_67 = Memory.Read32(ADDR_66 + 12u);
RET_TARGET = VAL32_67;
Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR_66, 4, false);
ctx.R13 = SP_65 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_67, (VAL32_67 & 1u) != 0u);
if ((VAL32_67 & ~1u) != LR_0) {
switch (VAL32_67 & ~1u) {
case 33997976u: goto L_0;
case 33998062u: goto L_1;
case 33998088u: goto L_2;
case 33998090u: goto L_3;
case 33998124u: goto L_4;
case 33998132u: goto L_5;
case 33998134u: goto L_6;
case 33998138u: goto L_7;
case 33998140u: goto L_8;
case 33998144u: goto L_9;
case 33998158u: goto L_10;
case 33998160u: goto L_11;
case 33998188u: goto L_12;
case 33998190u: goto L_13;
case 33998246u: goto L_14;
case 33998252u: goto L_15;
case 33998256u: goto L_16;
case 33998270u: goto L_18;
case 33998288u: goto L_20;
case 33998290u: goto L_21;
case 33998326u: goto L_22;
case 33998334u: goto L_23;
case 33998362u: goto L_24;
case 33998378u: goto L_25;
case 33998390u: goto L_26;
case 33998424u: goto L_27;
case 33998442u: goto L_28;
case 33998450u: goto L_29;
case 33998482u: goto L_30;
}
// Same pop and dispatch as the exit above, with this exit's own address passed to JumpError.
if (((VAL32_67 & ~1u) - 33997954u) < 570u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206C480", 33998422u, VAL32_67); }
uint TAIL_68 = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, VAL32_67);
LibRecomp.ARM9.Recomp.TailJump(ctx, TAIL_68, LR_0);
}
goto RET;
L_27:;
// L_27 is reached when the row's first word is zero. It runs only the bit-0 callback from byte 24
// and the bit-1 reset of the zero-offset-4 path, then leaves through L_30. The counter, offsets 88
// and 92 and the packed bits are not touched on this path.
Scheduler.Cycles += CPUTiming.FetchCycles(33998400u, 4, true);
ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = ctx.R0 << 31;
uint VAL32_69 = ctx.R0 >> 31;
ctx.Z = VAL32_69 == 0u;
ctx.R0 = VAL32_69;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998450u, true);
goto L_29; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998432u, 5, true);
ctx.R0 = ctx.R4;
uint VAL32_70 = ctx.R0;
uint VAL32_71 = 32u;
uint TMP_72 = VAL32_70 + VAL32_71;
ctx.N = ((int)TMP_72 < 0);
ctx.Z = TMP_72 == 0u;
ctx.C = TMP_72 < VAL32_70;
ctx.V = ((int)((VAL32_70 ^ TMP_72) & (VAL32_71 ^ TMP_72)) < 0);
ctx.R0 = TMP_72;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 24u);
uint VAL32_73 = ctx.R1;
ctx.R14 = 33998443u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_73, (VAL32_73 & 1u) != 0u);
ctx.R14 = 33998443u;
LibRecomp.ARM9.Recomp.LookupFunc(VAL32_73)(ctx);
if (LibRecomp.ARM9.Recomp.IsUnwinding) {
if (!LibRecomp.ARM9.Recomp.TryResumeAt(33998442u)) { return; }
}
L_28:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998432u, 4, true);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 1u;
ctx.R1 = ctx.R1 & ~ctx.R0;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R1);
L_29:;
Scheduler.Cycles += CPUTiming.FetchCycles(33998432u, 4, true);
ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = ctx.R0 << 30;
uint VAL32_74 = ctx.R0 >> 31;
ctx.N = ((int)VAL32_74 < 0);
ctx.Z = VAL32_74 == 0u;
ctx.C = (ctx.R0 & 1073741824u) != 0u;
ctx.R0 = VAL32_74;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33998482u, true);
goto L_30; }
Scheduler.Cycles += CPUTiming.FetchCycles(33998432u, 3, true) + CPUTiming.FetchCycles(33998464u, 9, true);
ctx.R2 = Loads.Word(ctx.R4 + 16u);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33998520u);
ctx.R0 = 4294966527u;
ctx.R1 = Loads.Word(ctx.R2);
ctx.R1 = ctx.R1 & ctx.R0;
ctx.R0 = 2u;
uint TMP_75 = ctx.R0 << 8;
ctx.C = (ctx.R0 & 16777216u) != 0u;
ctx.R0 = TMP_75;
ctx.R0 = ctx.R0 | ctx.R1;
Memory.Write32(ctx.R2, ctx.R0);
ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
ctx.R0 = 2u;
uint TMP_76 = ctx.R1 & ~ctx.R0;
ctx.N = ((int)TMP_76 < 0);
ctx.Z = TMP_76 == 0u;
ctx.R1 = TMP_76;
Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R1);
// Common exit. The do/while handles a popped address equal to L_30 itself: that address has no
// switch case, so the loop pops again from the next frame. Other labels jump into the method as in
// the exits above.
L_30:;
uint SP_77, ADDR_78, VAL32_79;
do { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33998464u, 1, true);
SP_77 = ctx.R13;
ADDR_78 = SP_77;
ctx.R3 = Memory.Read32(ADDR_78);
ctx.R4 = Memory.Read32(ADDR_78 + 4u);
ctx.R5 = Memory.Read32(ADDR_78 + 8u);
VAL32_79 = Memory.Read32(ADDR_78 + 12u);
RET_TARGET = VAL32_79;
Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR_78, 4, false);
ctx.R13 = SP_77 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(VAL32_79, (VAL32_79 & 1u) != 0u);
if ((VAL32_79 & ~1u) == LR_0) { goto L_31; }
switch (VAL32_79 & ~1u) {
case 33997976u: goto L_0;
case 33998062u: goto L_1;
case 33998088u: goto L_2;
case 33998090u: goto L_3;
case 33998124u: goto L_4;
case 33998132u: goto L_5;
case 33998134u: goto L_6;
case 33998138u: goto L_7;
case 33998140u: goto L_8;
case 33998144u: goto L_9;
case 33998158u: goto L_10;
case 33998160u: goto L_11;
case 33998188u: goto L_12;
case 33998190u: goto L_13;
case 33998246u: goto L_14;
case 33998252u: goto L_15;
case 33998256u: goto L_16;
case 33998270u: goto L_18;
case 33998288u: goto L_20;
case 33998290u: goto L_21;
case 33998326u: goto L_22;
case 33998334u: goto L_23;
case 33998362u: goto L_24;
case 33998378u: goto L_25;
case 33998390u: goto L_26;
case 33998424u: goto L_27;
case 33998442u: goto L_28;
case 33998450u: goto L_29;
}
} while ((VAL32_79 & ~1u) == 33998482u);
// After the loop, an address inside this method's range that names no block throws; any other
// address goes to IndirectJump and then TailJump.
if (((VAL32_79 & ~1u) - 33997954u) < 570u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206C480", 33998482u, VAL32_79); }
uint TAIL_80 = ctx.R14;
LibRecomp.ARM9.Recomp.IndirectJump(ctx, VAL32_79);
LibRecomp.ARM9.Recomp.TailJump(ctx, TAIL_80, LR_0);
L_31:;
RET:;
// The CPSR Thumb bit (bit 5) is copied from bit 0 of the popped return address, so an odd return
// address resumes in Thumb state.
ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (RET_TARGET & 1u) << 5, 0xFF);
return;
}
    }
}
