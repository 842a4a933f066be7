using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
public static void FUN_02027C68(RecompContext ctx) {
Recomp.NoteEntry(0x02027C68u);
// This is the caller's return address with the Thumb bit cleared. The popped address is compared
// with it at the end.
uint entry_thumb = ctx.R14 & ~1u;
// A pending resume jumps to the label after the matching call and skips the prologue and its cycle
// charges.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x02027CECu)) goto L_02027CECu;
if (Recomp.TakePendingResume(0x02027D80u)) goto L_02027D80u;
if (Recomp.TakePendingResume(0x02027EACu)) goto L_02027EACu;
if (Recomp.TakePendingResume(0x02027EFCu)) goto L_02027EFCu;
if (Recomp.TakePendingResume(0x02027F9Cu)) goto L_02027F9Cu;
if (Recomp.TakePendingResume(0x02027FF8u)) goto L_02027FF8u;
}
// Fetch cycles are charged per 32-byte block. The first block starts at 0x02027C60, but entry is
// at 0x02027C68, so it holds 6 words instead of 8.
Scheduler.Cycles += CPUTiming.FetchCycles(0x02027C60u, 6, false)+CPUTiming.FetchCycles(0x02027C80u, 8, false)+CPUTiming.FetchCycles(0x02027CA0u, 8, false)+CPUTiming.FetchCycles(0x02027CC0u, 8, false)+CPUTiming.FetchCycles(0x02027CE0u, 3, false);
Recomp.NoteBlock(ctx, 0x02027C68u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02027C68u);
uint sp = ctx.R13;
uint frame = sp-28;
Memory.Write32(frame, ctx.R4);
Memory.Write32(frame+4, ctx.R5);
Memory.Write32(frame+8, ctx.R6);
Memory.Write32(frame+12, ctx.R7);
Memory.Write32(frame+16, ctx.R8);
Memory.Write32(frame+20, ctx.R9);
Memory.Write32(frame+24, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 7, true);
ctx.R13 = sp-28;
// sub         sp, sp, #0x2c
ctx.R13 = ctx.R13 - 44;
// mov         r9, r1
ctx.R9 = ctx.R1;
// ldr         r5, [r0, #0xe8]
ctx.R5 = Loads.Word(ctx.R0 + 232);
// str         r0, [sp]
uint addr;
addr = ctx.R13;
Memory.Write32(addr, ctx.R0);
// ldr         r0, [r9, #4]
ctx.R0 = Loads.Word(ctx.R9 + 4);
// ldr         r1, [r5, #0xc4]
ctx.R1 = Loads.Word(ctx.R5 + 196);
// add         r0, #0x9a
ctx.R0 = ctx.R0 + 154;
// add         r4, r0, #0x100
ctx.R4 = ctx.R0 + 256;
// ldr         r6, [r9]
ctx.R6 = Loads.Word(ctx.R9);
// R4 holds [R9+4] + 410 (154 then 256). Each row is a signed 64-bit multiply-accumulate of [R9],
// R4 and [R9+8] with three table words at R5, shifted right 12 and offset by a fourth word.
ulong prod1;
prod1 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R1;
ctx.R1 = (uint)prod1;
ctx.R0 = (uint)(prod1 >> 32);
// str         r6, [sp, #0x14]
addr = ctx.R13 + 20;
Memory.Write32(addr, ctx.R6);
// ldr         r6, [r9, #8]
ctx.R6 = Loads.Word(ctx.R9 + 8);
// ldr         r7, [r5, #0xb4]
ctx.R7 = Loads.Word(ctx.R5 + 180);
// str         r6, [sp, #0xc]
addr = ctx.R13 + 12;
Memory.Write32(addr, ctx.R6);
// ldr         r6, [sp, #0x14]
ctx.R6 = Loads.Word(ctx.R13 + 20);
// ldr         r8, [r5, #0xd4]
ctx.R8 = Loads.Word(ctx.R5 + 212);
ulong prod2;
prod2 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R7 + ((ulong)ctx.R0 << 32 | (uint)ctx.R1);
ctx.R1 = (uint)prod2;
ctx.R0 = (uint)(prod2 >> 32);
// ldr         r6, [sp, #0xc]
ctx.R6 = Loads.Word(ctx.R13 + 12);
// ldr         r7, [r5, #0xe4]
ctx.R7 = Loads.Word(ctx.R5 + 228);
// After this last term, shifting the low word right 12 and ORing in high << 20 gives the low 32
// bits of the 64-bit sum shifted right 12. For example, 0x1000 * 0x1000 = 0x1000000 becomes
// 0x1000.
ulong prod3;
prod3 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R8 + ((ulong)ctx.R0 << 32 | (uint)ctx.R1);
ctx.R1 = (uint)prod3;
ctx.R0 = (uint)(prod3 >> 32);
// lsr         r1, r1, #0xc
ctx.R1 = ctx.R1 >> 12;
// orr         r1, r0, lsl, #0x14
ctx.R1 = ctx.R1 | ctx.R0 << 20;
// add         r0, r1, r7
ctx.R0 = ctx.R1 + ctx.R7;
// ldr         r1, [sp, #0x14]
ctx.R1 = Loads.Word(ctx.R13 + 20);
// str         r2, [sp, #4]
addr = ctx.R13 + 4;
Memory.Write32(addr, ctx.R2);
// asr         r1, r1, #0x1f
ctx.R1 = (uint)((int)ctx.R1 >> 31);
// str         r1, [sp, #0x18]
addr = ctx.R13 + 24;
// The sign words (0 or all ones) of [R9] and [R9+8] are kept at sp+24 and sp+16. Later rows
// multiply unsigned and correct the high word with them.
Memory.Write32(addr, ctx.R1);
// mov         r1, r6
ctx.R1 = ctx.R6;
// asr         r1, r1, #0x1f
ctx.R1 = (uint)((int)ctx.R1 >> 31);
// str         r3, [sp, #8]
addr = ctx.R13 + 8;
Memory.Write32(addr, ctx.R3);
// str         r1, [sp, #0x10]
addr = ctx.R13 + 16;
Memory.Write32(addr, ctx.R1);
Scheduler.Cycles += 2;
ctx.R14 = 0x02027CECu;
Recomp.PushActiveCall(0x02027CECu);
FUN_01FF8F58(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
// While unwinding, TryResumeAt decides whether this frame continues. If it returns false, the
// method returns at once without running the epilogue.
if (!Recomp.TryResumeAt(0x02027CECu)) return;
}
// Counting restarts inside the block at 0x02027CE0. 0x02027CEC to 0x02027CFF is 5 words.
L_02027CECu:

Scheduler.Cycles += CPUTiming.FetchCycles(0x02027CE0u, 5, false)+CPUTiming.FetchCycles(0x02027D00u, 8, false)+CPUTiming.FetchCycles(0x02027D20u, 8, false)+CPUTiming.FetchCycles(0x02027D40u, 8, false)+CPUTiming.FetchCycles(0x02027D60u, 8, false);
// ldr         r0, [r5, #0xb8]
ctx.R0 = Loads.Word(ctx.R5 + 184);
// ldr         r2, [r5, #0xa8]
ctx.R2 = Loads.Word(ctx.R5 + 168);
ulong prod4;
prod4 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R0;
ctx.R7 = (uint)prod4;
ctx.R6 = (uint)(prod4 >> 32);
// ldr         r0, [sp, #0x14]
ctx.R0 = Loads.Word(ctx.R13 + 20);
// ldr         r3, [r5, #0xc8]
ctx.R3 = Loads.Word(ctx.R5 + 200);
ulong prod5;
prod5 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R2 + ((ulong)ctx.R6 << 32 | ctx.R7);
ctx.R7 = (uint)prod5;
ctx.R6 = (uint)(prod5 >> 32);
// ldr         r0, [sp, #0xc]
ctx.R0 = Loads.Word(ctx.R13 + 12);
// ldr         r1, [r5, #0xd8]
ctx.R1 = Loads.Word(ctx.R5 + 216);
ulong prod6;
prod6 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R3 + ((ulong)ctx.R6 << 32 | ctx.R7);
ctx.R7 = (uint)prod6;
ctx.R6 = (uint)(prod6 >> 32);
// lsr         r0, r7, #0xc
ctx.R0 = ctx.R7 >> 12;
// orr         r0, r6, lsl, #0x14
ctx.R0 = ctx.R0 | ctx.R6 << 20;
// add         r6, r0, r1
ctx.R6 = ctx.R0 + ctx.R1;
// ldr         r0, [r5, #0xbc]
ctx.R0 = Loads.Word(ctx.R5 + 188);
// ldr         r2, [r5, #0xac]
ctx.R2 = Loads.Word(ctx.R5 + 172);
ulong prod7;
prod7 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R0;
ctx.R8 = (uint)prod7;
ctx.R7 = (uint)(prod7 >> 32);
// ldr         r0, [sp, #0x14]
ctx.R0 = Loads.Word(ctx.R13 + 20);
// ldr         r3, [r5, #0xcc]
ctx.R3 = Loads.Word(ctx.R5 + 204);
ulong prod8;
prod8 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R2 + ((ulong)ctx.R7 << 32 | ctx.R8);
ctx.R8 = (uint)prod8;
ctx.R7 = (uint)(prod8 >> 32);
// ldr         r0, [sp, #0xc]
ctx.R0 = Loads.Word(ctx.R13 + 12);
// ldr         r1, [r5, #0xdc]
ctx.R1 = Loads.Word(ctx.R5 + 220);
ulong prod9;
prod9 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R3 + ((ulong)ctx.R7 << 32 | ctx.R8);
ctx.R8 = (uint)prod9;
ctx.R7 = (uint)(prod9 >> 32);
// lsr         r0, r8, #0xc
ctx.R0 = ctx.R8 >> 12;
// orr         r0, r7, lsl, #0x14
ctx.R0 = ctx.R0 | ctx.R7 << 20;
// add         r7, r0, r1
ctx.R7 = ctx.R0 + ctx.R1;
// ldr         r0, [r5, #0xc0]
ctx.R0 = Loads.Word(ctx.R5 + 192);
// ldr         r2, [r5, #0xb0]
ctx.R2 = Loads.Word(ctx.R5 + 176);
ulong prod10;
prod10 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R0;
ctx.R12 = (uint)prod10;
ctx.R8 = (uint)(prod10 >> 32);
// ldr         r0, [sp, #0x14]
ctx.R0 = Loads.Word(ctx.R13 + 20);
// ldr         r3, [r5, #0xd0]
ctx.R3 = Loads.Word(ctx.R5 + 208);
ulong prod11;
prod11 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R2 + ((ulong)ctx.R8 << 32 | ctx.R12);
ctx.R12 = (uint)prod11;
ctx.R8 = (uint)(prod11 >> 32);
// ldr         r0, [sp, #0xc]
ctx.R0 = Loads.Word(ctx.R13 + 12);
// ldr         r1, [r5, #0xe0]
ctx.R1 = Loads.Word(ctx.R5 + 224);
ulong prod12;
prod12 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R3 + ((ulong)ctx.R8 << 32 | ctx.R12);
ctx.R12 = (uint)prod12;
ctx.R8 = (uint)(prod12 >> 32);
// lsr         r0, r12, #0xc
ctx.R0 = ctx.R12 >> 12;
// orr         r0, r8, lsl, #0x14
ctx.R0 = ctx.R0 | ctx.R8 << 20;
// add         r8, r0, r1
ctx.R8 = ctx.R0 + ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02001528u, true);
ctx.R14 = 0x02027D80u;
Recomp.PushActiveCall(0x02027D80u);
FUN_02001528(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
if (!Recomp.TryResumeAt(0x02027D80u)) return;
}
L_02027D80u:

Scheduler.Cycles += CPUTiming.FetchCycles(0x02027D80u, 8, false)+CPUTiming.FetchCycles(0x02027DA0u, 8, false)+CPUTiming.FetchCycles(0x02027DC0u, 8, false)+CPUTiming.FetchCycles(0x02027DE0u, 8, false)+CPUTiming.FetchCycles(0x02027E00u, 8, false)+CPUTiming.FetchCycles(0x02027E20u, 8, false)+CPUTiming.FetchCycles(0x02027E40u, 8, false)+CPUTiming.FetchCycles(0x02027E60u, 8, false)+CPUTiming.FetchCycles(0x02027E80u, 8, false)+CPUTiming.FetchCycles(0x02027EA0u, 1, false);
// ldr         r2, [r9, #4]
ctx.R2 = Loads.Word(ctx.R9 + 4);
// mov         r3, #0x80, lsl, #24
ctx.R3 = 2147483648u;
// str         r2, [sp, #0x24]
addr = ctx.R13 + 36;
Memory.Write32(addr, ctx.R2);
// asr         r2, r8, #0x1f
ctx.R2 = (uint)((int)ctx.R8 >> 31);
// str         r2, [sp, #0x1c]
addr = ctx.R13 + 28;
Memory.Write32(addr, ctx.R2);
ctx.R2 = ctx.R3 - 2147483649u;
// str         r2, [sp, #0x28]
addr = ctx.R13 + 40;
Memory.Write32(addr, ctx.R2);
ctx.R2 = (uint)((int)ctx.R3 >> 11);
// asr         r3, r7, #0x1f
ctx.R3 = (uint)((int)ctx.R7 >> 31);
// str         r3, [sp, #0x20]
addr = ctx.R13 + 32;
Memory.Write32(addr, ctx.R3);
// The constant comes from a literal word at 0x0202805C. Only its load time is charged; its value
// is written inline.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202805Cu);
ctx.R3 = 0x04000454u;
ctx.R12 = 0u;
addr = ctx.R3;
Memory.Write32(addr, ctx.R12);
// After FUN_02001528, R1:R0 are read as one 64-bit factor and multiplied by signed R6. The
// unsigned product is corrected by R0 times R6's sign word (0 or all ones) and by R1 * R6. The
// result is the low 64 bits of the signed product.
ulong prod13;
prod13 = (ulong)ctx.R0 * (ulong)ctx.R6;
ctx.R14 = (uint)prod13;
ctx.R12 = (uint)(prod13 >> 32);
// asr         r9, r6, #0x1f
ctx.R9 = (uint)((int)ctx.R6 >> 31);
uint acc1;
acc1 = (ctx.R0 * ctx.R9 + ctx.R12);
ctx.R12 = acc1;
uint acc2;
acc2 = (ctx.R1 * ctx.R6 + ctx.R12);
ctx.R12 = acc2;
uint lhs1;
lhs1 = ctx.R14;
uint rhs1;
// Adding 0x80000000 to the low word and carrying into the high word rounds to the nearest multiple
// of 2^32, and only the high word is kept. For example, 0x1_8000_0000 gives 2.
rhs1 = 2147483648u;
uint sum1;
sum1 = lhs1 + rhs1;
ctx.C = sum1 < lhs1;
ctx.R14 = sum1;
ctx.R9 = ctx.R12 + (uint)(ctx.C ? 1 : 0);
// asr         r6, r9, #0x1f
ctx.R6 = (uint)((int)ctx.R9 >> 31);
// lsl         r12, r6, #0x13
ctx.R12 = ctx.R6 << 19;
ulong prod14;
prod14 = (ulong)ctx.R0 * (ulong)ctx.R8;
ctx.R6 = (uint)prod14;
ctx.R14 = (uint)(prod14 >> 32);
uint lhs2;
lhs2 = ctx.R6;
uint rhs2;
rhs2 = 2147483648u;
uint sum2;
sum2 = lhs2 + rhs2;
ctx.C = sum2 < lhs2;
ctx.R6 = sum2;
// ldr         r6, [sp, #0x1c]
ctx.R6 = Loads.Word(ctx.R13 + 28);
// orr         r12, r12, r9, lsr, #0xd
ctx.R12 = ctx.R12 | ctx.R9 >> 13;
uint acc3;
acc3 = (ctx.R0 * ctx.R6 + ctx.R14);
ctx.R14 = acc3;
uint acc4;
acc4 = (ctx.R1 * ctx.R8 + ctx.R14);
ctx.R14 = acc4;
ctx.R6 = ctx.R14 + (uint)(ctx.C ? 1 : 0);
// mov         r8, #0x800
ctx.R8 = 2048u;
uint lhs3;
lhs3 = ctx.R8;
uint rhs3;
rhs3 = ctx.R9 << 19;
uint sum3;
sum3 = lhs3 + rhs3;
ctx.C = sum3 < lhs3;
ctx.R14 = sum3;
ctx.R8 = ctx.R12 + (uint)(ctx.C ? 1 : 0);
// lsr         r12, r14, #0xc
ctx.R12 = ctx.R14 >> 12;
// orr         r12, r8, lsl, #0x14
ctx.R12 = ctx.R12 | ctx.R8 << 20;
// add         r6, #0x1000
ctx.R6 = ctx.R6 + 4096;
// ldr         r3, [sp]
ctx.R3 = Loads.Word(ctx.R13);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202805Cu);
ctx.R8 = 0x04000454u;
// add         r9, r12, r9, lsl, #2
ctx.R9 = ctx.R12 + (ctx.R9 << 2);
addr = ctx.R8 + 28;
Memory.Write32(addr, ctx.R9);
// asr         r6, r6, #1
ctx.R6 = (uint)((int)ctx.R6 >> 1);
// ldr         r8, [sp, #0x28]
ctx.R8 = Loads.Word(ctx.R13 + 40);
ulong prod15;
prod15 = (ulong)ctx.R6 * (ulong)ctx.R2;
ctx.R14 = (uint)prod15;
ctx.R12 = (uint)(prod15 >> 32);
uint acc5;
acc5 = (ctx.R6 * ctx.R8 + ctx.R12);
ctx.R12 = acc5;
// asr         r9, r6, #0x1f
ctx.R9 = (uint)((int)ctx.R6 >> 31);
uint lhs4;
lhs4 = ctx.R14;
uint rhs4;
rhs4 = 2048u;
uint sum4;
sum4 = lhs4 + rhs4;
ctx.C = sum4 < lhs4;
ctx.R6 = sum4;
uint acc6;
acc6 = (ctx.R9 * ctx.R2 + ctx.R12);
ctx.R12 = acc6;
ctx.R2 = ctx.R12 + (uint)(ctx.C ? 1 : 0);
// lsr         r6, r6, #0xc
ctx.R6 = ctx.R6 >> 12;
// orr         r6, r2, lsl, #0x14
ctx.R6 = ctx.R6 | ctx.R2 << 20;
// ldr         r2, [sp, #8]
ctx.R2 = Loads.Word(ctx.R13 + 8);
// ldr         r3, [r3, #0xe8]
ctx.R3 = Loads.Word(ctx.R3 + 232);
// add         r8, r6, r2
ctx.R8 = ctx.R6 + ctx.R2;
ulong prod16;
prod16 = (ulong)ctx.R0 * (ulong)ctx.R7;
ctx.R2 = (uint)prod16;
ctx.R9 = (uint)(prod16 >> 32);
uint lhs5;
lhs5 = ctx.R2;
uint rhs5;
rhs5 = 2147483648u;
uint sum5;
sum5 = lhs5 + rhs5;
ctx.C = sum5 < lhs5;
ctx.R2 = sum5;
// ldr         r2, [sp, #0x20]
ctx.R2 = Loads.Word(ctx.R13 + 32);
uint acc7;
acc7 = (ctx.R0 * ctx.R2 + ctx.R9);
ctx.R9 = acc7;
uint acc8;
acc8 = (ctx.R1 * ctx.R7 + ctx.R9);
ctx.R9 = acc8;
ctx.R2 = ctx.R9 + (uint)(ctx.C ? 1 : 0);
// Multiplying by 393216, rounding and shifting right 12 gives R2 * 96. For example, R2 = 5 writes
// 480.
ctx.R0 = 393216u;
ulong prod17;
prod17 = (ulong)ctx.R2 * (ulong)ctx.R0;
ctx.R9 = (uint)prod17;
ctx.R7 = (uint)(prod17 >> 32);
// asr         r1, r2, #0x1f
ctx.R1 = (uint)((int)ctx.R2 >> 31);
uint acc9;
acc9 = (ctx.R1 * ctx.R0 + ctx.R7);
ctx.R7 = acc9;
uint lhs6;
lhs6 = ctx.R9;
uint rhs6;
rhs6 = 2048u;
uint sum6;
sum6 = lhs6 + rhs6;
ctx.C = sum6 < lhs6;
ctx.R1 = sum6;
ctx.R0 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
// lsr         r1, r1, #0xc
ctx.R1 = ctx.R1 >> 12;
// orr         r1, r0, lsl, #0x14
ctx.R1 = ctx.R1 | ctx.R0 << 20;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202805Cu);
ctx.R0 = 0x04000454u;
addr = ctx.R0 + 28;
Memory.Write32(addr, ctx.R1);
addr = ctx.R0 + 28;
Memory.Write32(addr, ctx.R8);
// ldr         r1, [r3, #0xf8]
ctx.R1 = Loads.Word(ctx.R3 + 248);
// ldr         r0, [sp, #0x24]
ctx.R0 = Loads.Word(ctx.R13 + 36);
uint cmpLhs;
cmpLhs = ctx.R0;
uint cmpRhs;
cmpRhs = ctx.R1;
uint cmpDiff;
// subs        r0, r0, r1
cmpDiff = cmpLhs - cmpRhs;
ctx.N = (int)cmpDiff < 0;
ctx.Z = cmpDiff == 0;
ctx.C = cmpLhs >= cmpRhs;
ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpDiff)) < 0;
ctx.R0 = cmpDiff;
// When the values are equal, the call and the scaling are skipped. 524288 is what that path yields
// when the scaled product is zero: (0 + 4096) * 128 = 524288.
if (ctx.Z) ctx.R2 = 524288u;
if (ctx.Z)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02027EFCu, false);
goto L_02027EFCu;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02027EA0u, 2, false);
// This runs only when the values differ. R0 holds their difference and R1 the word at [R3+0x100]
// for FUN_01FF8F20.
ctx.R1 = Loads.Word(ctx.R3 + 256);
Scheduler.Cycles += 2;
ctx.R14 = 0x02027EACu;
Recomp.PushActiveCall(0x02027EACu);
FUN_01FF8F20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
if (!Recomp.TryResumeAt(0x02027EACu)) return;
}
L_02027EACu:

Scheduler.Cycles += CPUTiming.FetchCycles(0x02027EA0u, 5, false)+CPUTiming.FetchCycles(0x02027EC0u, 8, false)+CPUTiming.FetchCycles(0x02027EE0u, 7, false);
// ldr         r1, [sp]
ctx.R1 = Loads.Word(ctx.R13);
// ldr         r1, [r1, #0xe8]
ctx.R1 = Loads.Word(ctx.R1 + 232);
// ldr         r1, [r1, #0x10c]
ctx.R1 = Loads.Word(ctx.R1 + 268);
ulong prod18;
prod18 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R1;
ctx.R2 = (uint)prod18;
ctx.R1 = (uint)(prod18 >> 32);
ctx.R0 = 2048u;
uint lhs7;
lhs7 = ctx.R2;
uint rhs7;
rhs7 = ctx.R0;
uint sum7;
sum7 = lhs7 + rhs7;
ctx.C = sum7 < lhs7;
ctx.R2 = sum7;
ctx.R0 = 0u;
// adc         r0, r1, #0
ctx.R0 = ctx.R1 + ctx.R0 + (uint)(ctx.C ? 1 : 0);
// lsr         r1, r2, #0xc
ctx.R1 = ctx.R2 >> 12;
// orr         r1, r0, lsl, #0x14
ctx.R1 = ctx.R1 | ctx.R0 << 20;
// add         r3, r1, #0x1000
ctx.R3 = ctx.R1 + 4096;
// asr         r0, r3, #0x1f
ctx.R0 = (uint)((int)ctx.R3 >> 31);
// lsl         r1, r0, #0x13
ctx.R1 = ctx.R0 << 19;
ctx.R0 = 2048u;
uint lhs8;
lhs8 = ctx.R0;
uint rhs8;
rhs8 = ctx.R3 << 19;
uint sum8;
sum8 = lhs8 + rhs8;
ctx.C = sum8 < lhs8;
ctx.R2 = sum8;
// orr         r1, r1, r3, lsr, #0xd
ctx.R1 = ctx.R1 | ctx.R3 >> 13;
ctx.R0 = 0u;
ctx.R0 = ctx.R1 + ctx.R0 + (uint)(ctx.C ? 1 : 0);
// lsr         r2, r2, #0xc
ctx.R2 = ctx.R2 >> 12;
// orr         r2, r0, lsl, #0x14
ctx.R2 = ctx.R2 | ctx.R0 << 20;
L_02027EFCu:

Scheduler.Cycles += CPUTiming.FetchCycles(0x02027EE0u, 1, false)+CPUTiming.FetchCycles(0x02027F00u, 8, false)+CPUTiming.FetchCycles(0x02027F20u, 8, false)+CPUTiming.FetchCycles(0x02027F40u, 8, false)+CPUTiming.FetchCycles(0x02027F60u, 8, false)+CPUTiming.FetchCycles(0x02027F80u, 7, false);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028060u);
ctx.R1 = 0x0400046Cu;
// ldr         r0, [sp, #4]
ctx.R0 = Loads.Word(ctx.R13 + 4);
// The same rule applies here: R2 twice, then 4096, to 0x0400046C, in this order.
addr = ctx.R1;
Memory.Write32(addr, ctx.R2);
// lsl         r3, r0, #0xc
ctx.R3 = ctx.R0 << 12;
addr = ctx.R1;
Memory.Write32(addr, ctx.R2);
ctx.R0 = 4096u;
addr = ctx.R1;
Memory.Write32(addr, ctx.R0);
// ldr         r9, [r5, #0xb4]
ctx.R9 = Loads.Word(ctx.R5 + 180);
// ldr         r7, [sp, #0x14]
ctx.R7 = Loads.Word(ctx.R13 + 20);
// asr         r8, r9, #0x1f
ctx.R8 = (uint)((int)ctx.R9 >> 31);
ulong prod19;
prod19 = (ulong)ctx.R7 * (ulong)ctx.R9;
ctx.R1 = (uint)prod19;
ctx.R0 = (uint)(prod19 >> 32);
uint acc10;
acc10 = (ctx.R7 * ctx.R8 + ctx.R0);
ctx.R0 = acc10;
// asr         r7, r3, #0x1f
ctx.R7 = (uint)((int)ctx.R3 >> 31);
// lsl         r8, r7, #8
ctx.R8 = ctx.R7 << 8;
// ldr         r7, [sp, #0x18]
ctx.R7 = Loads.Word(ctx.R13 + 24);
// orr         r8, r8, r3, lsr, #0x18
ctx.R8 = ctx.R8 | ctx.R3 >> 24;
uint acc11;
acc11 = (ctx.R7 * ctx.R9 + ctx.R0);
ctx.R0 = acc11;
ctx.R7 = 2048u;
uint lhs9;
lhs9 = ctx.R7;
uint rhs9;
rhs9 = ctx.R3 << 8;
uint sum9;
sum9 = lhs9 + rhs9;
ctx.C = sum9 < lhs9;
ctx.R7 = sum9;
ctx.R3 = ctx.R8 + (uint)(ctx.C ? 1 : 0);
// lsr         r7, r7, #0xc
ctx.R7 = ctx.R7 >> 12;
// orr         r7, r3, lsl, #0x14
ctx.R7 = ctx.R7 | ctx.R3 << 20;
// add         r4, r4, r7
ctx.R4 = ctx.R4 + ctx.R7;
// ldr         r3, [r5, #0xc4]
ctx.R3 = Loads.Word(ctx.R5 + 196);
// ldr         r2, [r5, #0xd4]
ctx.R2 = Loads.Word(ctx.R5 + 212);
ulong prod20;
prod20 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R3 + ((ulong)ctx.R0 << 32 | (uint)ctx.R1);
ctx.R1 = (uint)prod20;
ctx.R0 = (uint)(prod20 >> 32);
// ldr         r3, [sp, #0xc]
ctx.R3 = Loads.Word(ctx.R13 + 12);
// asr         r8, r2, #0x1f
ctx.R8 = (uint)((int)ctx.R2 >> 31);
ulong prod21;
prod21 = (ulong)ctx.R3 * (ulong)ctx.R2;
ctx.R12 = (uint)prod21;
ctx.R9 = (uint)(prod21 >> 32);
uint lhs10;
lhs10 = ctx.R12;
uint rhs10;
rhs10 = ctx.R1;
uint sum10;
sum10 = lhs10 + rhs10;
ctx.N = (int)sum10 < 0;
ctx.Z = sum10 == 0;
ctx.C = sum10 < lhs10;
ctx.V = (int)((lhs10 ^ sum10) & (rhs10 ^ sum10)) < 0;
ctx.R3 = sum10;
// ldr         r1, [sp, #0xc]
ctx.R1 = Loads.Word(ctx.R13 + 12);
// ldr         r7, [r5, #0xe4]
ctx.R7 = Loads.Word(ctx.R5 + 228);
// mla         r9, r1, r8, r9
ctx.R9 = ctx.R1 * ctx.R8 + ctx.R9;
// ldr         r1, [sp, #0x10]
ctx.R1 = Loads.Word(ctx.R13 + 16);
uint acc12;
acc12 = (ctx.R1 * ctx.R2 + ctx.R9);
ctx.R9 = acc12;
// adc         r0, r9, r0
ctx.R0 = ctx.R9 + ctx.R0 + (uint)(ctx.C ? 1 : 0);
// lsr         r1, r3, #0xc
ctx.R1 = ctx.R3 >> 12;
// orr         r1, r0, lsl, #0x14
ctx.R1 = ctx.R1 | ctx.R0 << 20;
// add         r0, r1, r7
ctx.R0 = ctx.R1 + ctx.R7;
Scheduler.Cycles += 2;
ctx.R14 = 0x02027F9Cu;
Recomp.PushActiveCall(0x02027F9Cu);
FUN_01FF8F58(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
if (!Recomp.TryResumeAt(0x02027F9Cu)) return;
}
L_02027F9Cu:

Scheduler.Cycles += CPUTiming.FetchCycles(0x02027F80u, 1, false)+CPUTiming.FetchCycles(0x02027FA0u, 8, false)+CPUTiming.FetchCycles(0x02027FC0u, 8, false)+CPUTiming.FetchCycles(0x02027FE0u, 6, false);
// ldr         r7, [r5, #0xd0]
ctx.R7 = Loads.Word(ctx.R5 + 208);
// ldr         r3, [r5, #0xb0]
ctx.R3 = Loads.Word(ctx.R5 + 176);
// ldr         r9, [sp, #0xc]
ctx.R9 = Loads.Word(ctx.R13 + 12);
// asr         r12, r7, #0x1f
ctx.R12 = (uint)((int)ctx.R7 >> 31);
// ldr         r1, [r5, #0xc0]
ctx.R1 = Loads.Word(ctx.R5 + 192);
// ldr         r0, [r5, #0xe0]
ctx.R0 = Loads.Word(ctx.R5 + 224);
ulong prod22;
prod22 = (ulong)ctx.R9 * (ulong)ctx.R7;
ctx.R8 = (uint)prod22;
ctx.R5 = (uint)(prod22 >> 32);
uint acc13;
acc13 = (ctx.R9 * ctx.R12 + ctx.R5);
ctx.R5 = acc13;
// ldr         r9, [sp, #0x10]
ctx.R9 = Loads.Word(ctx.R13 + 16);
// asr         r2, r3, #0x1f
ctx.R2 = (uint)((int)ctx.R3 >> 31);
uint acc14;
acc14 = (ctx.R9 * ctx.R7 + ctx.R5);
ctx.R5 = acc14;
// ldr         r7, [sp, #0x14]
ctx.R7 = Loads.Word(ctx.R13 + 20);
ulong prod23;
prod23 = (ulong)ctx.R7 * (ulong)ctx.R3;
ctx.R12 = (uint)prod23;
ctx.R9 = (uint)(prod23 >> 32);
uint acc15;
acc15 = (ctx.R7 * ctx.R2 + ctx.R9);
ctx.R9 = acc15;
// ldr         r2, [sp, #0x18]
ctx.R2 = Loads.Word(ctx.R13 + 24);
uint acc16;
acc16 = (ctx.R2 * ctx.R3 + ctx.R9);
ctx.R9 = acc16;
ulong prod24;
prod24 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R1 + ((ulong)ctx.R9 << 32 | (uint)ctx.R12);
ctx.R12 = (uint)prod24;
ctx.R9 = (uint)(prod24 >> 32);
uint lhs11;
lhs11 = ctx.R8;
uint rhs11;
rhs11 = ctx.R12;
uint sum11;
sum11 = lhs11 + rhs11;
ctx.N = (int)sum11 < 0;
ctx.Z = sum11 == 0;
ctx.C = sum11 < lhs11;
ctx.V = (int)((lhs11 ^ sum11) & (rhs11 ^ sum11)) < 0;
ctx.R2 = sum11;
// adc         r1, r5, r9
ctx.R1 = ctx.R5 + ctx.R9 + (uint)(ctx.C ? 1 : 0);
// lsr         r2, r2, #0xc
ctx.R2 = ctx.R2 >> 12;
// orr         r2, r1, lsl, #0x14
ctx.R2 = ctx.R2 | ctx.R1 << 20;
// add         r4, r2, r0
ctx.R4 = ctx.R2 + ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02001528u, true);
ctx.R14 = 0x02027FF8u;
Recomp.PushActiveCall(0x02027FF8u);
FUN_02001528(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
if (!Recomp.TryResumeAt(0x02027FF8u)) return;
}
L_02027FF8u:

Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x02027FE0u, 2, false)+CPUTiming.FetchCycles(0x02028000u, 8, false)+CPUTiming.FetchCycles(0x02028020u, 8, false)+CPUTiming.FetchCycles(0x02028040u, 7, false);
ulong prod25;
prod25 = (ulong)ctx.R0 * (ulong)ctx.R4;
ctx.R8 = (uint)prod25;
ctx.R7 = (uint)(prod25 >> 32);
// asr         r5, r4, #0x1f
ctx.R5 = (uint)((int)ctx.R4 >> 31);
uint acc17;
acc17 = (ctx.R0 * ctx.R5 + ctx.R7);
ctx.R7 = acc17;
ctx.R2 = 2147483648u;
ctx.R3 = ctx.R2 - 2147483649u;
uint acc18;
acc18 = (ctx.R1 * ctx.R4 + ctx.R7);
ctx.R7 = acc18;
uint lhs12;
lhs12 = ctx.R8;
uint rhs12;
rhs12 = 2147483648u;
uint sum12;
sum12 = lhs12 + rhs12;
ctx.C = sum12 < lhs12;
ctx.R8 = sum12;
ctx.R0 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
ctx.R0 = ctx.R0 + 4096;
// asr         r5, r0, #1
ctx.R5 = (uint)((int)ctx.R0 >> 1);
ctx.R2 = (uint)((int)ctx.R2 >> 11);
ulong prod26;
prod26 = (ulong)ctx.R5 * (ulong)ctx.R2;
ctx.R4 = (uint)prod26;
ctx.R1 = (uint)(prod26 >> 32);
// mla         r1, r5, r3, r1
ctx.R1 = ctx.R5 * ctx.R3 + ctx.R1;
// asr         r0, r5, #0x1f
ctx.R0 = (uint)((int)ctx.R5 >> 31);
// mla         r1, r0, r2, r1
ctx.R1 = ctx.R0 * ctx.R2 + ctx.R1;
uint lhs13;
uint sum13;
lhs13 = ctx.R4;
uint rhs13;
rhs13 = 2048u;
sum13 = lhs13 + rhs13;
ctx.N = (int)sum13 < 0;
ctx.Z = sum13 == 0;
ctx.C = sum13 < lhs13;
ctx.V = (int)((lhs13 ^ sum13) & (rhs13 ^ sum13)) < 0;
ctx.R2 = sum13;
// adc         r0, r1, #0
ctx.R0 = ctx.R1 + (uint)(ctx.C ? 1 : 0);
// lsr         r1, r2, #0xc
ctx.R1 = ctx.R2 >> 12;
// orr         r1, r0, lsl, #0x14
ctx.R1 = ctx.R1 | ctx.R0 << 20;
// sub         r0, r6, r1
ctx.R0 = ctx.R6 - ctx.R1;
// rsb         r0, r0, #0
ctx.R0 = 0u - ctx.R0;
// lsl         r0, r0, #0x10
ctx.R0 = ctx.R0 << 16;
// asr         r0, r0, #0x10
ctx.R0 = (uint)((int)ctx.R0 >> 16);
// add         sp, #0x2c
ctx.R13 = ctx.R13 + 44;
frame = ctx.R13;
ctx.R4 = Memory.Read32(frame);
ctx.R5 = Memory.Read32(frame+4);
ctx.R6 = Memory.Read32(frame+8);
ctx.R7 = Memory.Read32(frame+12);
ctx.R8 = Memory.Read32(frame+16);
ctx.R9 = Memory.Read32(frame+20);
uint target = Memory.Read32(frame+24);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 7, false);
ctx.R13 = frame+28;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
// Control returns normally only when the popped address, with the Thumb bit cleared, equals the
// caller's return address from entry. 0x02027EFC has a label and re-enters there. Any other
// address inside this body raises a jump error, and everything else is dispatched indirectly.
if ((target & ~1u) != entry_thumb)
{
if ((target & ~1u) == 0x02027EFCu) goto L_02027EFCu;
// 0x02027C6A + 0x3FA = 0x02028064. This unsigned subtraction catches every address in the body
// after the entry, and it wraps to a huge value for anything below.
if ((target & ~1u) - 0x02027C6Au < 0x3FAu) throw Recomp.JumpError("FUN_02027C68", 0x02028058u, target);
uint link = ctx.R14;
Recomp.IndirectJump(ctx, target);
Recomp.TailJump(ctx, link, entry_thumb);
}
// Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the popped address, so the caller resumes in
// the instruction set its return address encodes.
ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((target & 1u)<<5), 0xFF);
}
}
}
}
