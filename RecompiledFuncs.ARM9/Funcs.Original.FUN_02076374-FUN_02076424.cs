/*
 * Recompiled Thumb routines that build or read a small descriptor and a table of two-byte entries
 * that starts 0x230 bytes into an object. FUN_02076424 fills a 16-byte descriptor: two fixed
 * constants, the value 2, and base+0x230. FUN_02076408 builds such a descriptor on its stack and
 * passes it to FUN_020758B8. FUN_020763EC reads one table entry by index, and FUN_020763E4 returns
 * a halfword count found through the pointer at offset 0x10. FUN_02076374 has FUN_02076248 fill a
 * stack buffer, then calls two function pointers reached through that buffer once per index to
 * search for a key. The routines charge cycles to Scheduler, keep the guest stack in emulated
 * memory, and return by checking the return address against the caller's LR.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Searches indexed entries for a key. R0 is an object whose first word is passed to
            /// FUN_02076248, R1 is the key (kept at sp+0), R2 is an optional byte output, and R3 is
            /// an optional word output (kept at sp+4). When something matches, it returns 1, writes
            /// the low byte of the summed values of matching entries to *R2 and writes the last
            /// matching index to *R3, skipping any null pointer. When nothing matches, it returns 0
            /// and writes nothing.
            /// </summary>
            public static void FUN_02076374(RecompContext ctx)
            {
                NoteEntry(0x2076374);
                var __rt = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the recorded return label
                // and skips the prologue.
                if (HasPendingResume) { if (TakePendingResume(0x207638C)) goto resume_207638C; if (TakePendingResume(0x2076396)) goto resume_2076396; if (TakePendingResume(0x20763A0)) goto resume_20763A0; if (TakePendingResume(0x20763AC)) goto resume_20763AC; if (TakePendingResume(0x20763BC)) goto resume_20763BC; if (TakePendingResume(0x20763BE)) goto resume_20763BE; if (TakePendingResume(0x20763D2)) goto resume_20763D2; if (TakePendingResume(0x20763DA)) goto resume_20763DA; if (TakePendingResume(0x20763DE)) goto resume_20763DE; if (TakePendingResume(0x20763E0)) goto resume_20763E0; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2076360, 6, true) + CPUTiming.FetchCycles(0x2076380, 6, true); NoteBlock(ctx, 0x2076374); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2076374);
// Pushes R4–R7 and LR (20 bytes). The next sub then reserves 0x24 bytes of locals: sp+0 holds the
// key, sp+4 the R3 pointer, sp+8 the count, sp+0xC the first callback result, and sp+0x10 the
// buffer filled by FUN_02076248.
var tmp1a = ctx.R13;
ctx.R13 = tmp1a - 0x14;
Memory.Write32(ctx.R13, ctx.R4);
Memory.Write32(ctx.R13 + 4, ctx.R5);
Memory.Write32(ctx.R13 + 8, ctx.R6);
Memory.Write32(ctx.R13 + 12, ctx.R7);
Memory.Write32(ctx.R13 + 16, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
ctx.R13 = tmp1a - 0x14;
ctx.R13 -= 0x24;
ctx.R5 = ctx.R0;
Memory.Write32(ctx.R13 + 0, ctx.R1);
ctx.R4 = 0;
ctx.R1 = Word(ctx.R5);
ctx.R0 = ctx.R13 + 0x10;
ctx.R7 = ctx.R2;
Memory.Write32(ctx.R13 + 4, ctx.R3);
// R6 = 0 - 1 = 0xFFFFFFFF is the "no match" marker tested after the loop. R4 = 0 starts the byte
// sum.
var tmp1b = ctx.R4;
var tmp1c = 1u;
var tmp1d = tmp1b - tmp1c;
ctx.N = (int)tmp1d < 0;
ctx.Z = tmp1d == 0;
ctx.C = tmp1b >= tmp1c;
ctx.V = (int)((tmp1b ^ tmp1c) & (tmp1b ^ tmp1d)) < 0;
ctx.R6 = tmp1d;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2076248, true);
// LR gets the return address with bit 0 set (Thumb). PushActiveCall records this call site for
// unwinding.
ctx.R14 = 0x0207638d;
PushActiveCall(0x207638C);
FUN_02076248(ctx);
PopActiveCall();
// If an unwind is in progress and this call site is not its target, returns at once so the unwind
// keeps moving up.
if (IsUnwinding && !TryResumeAt(0x207638C)) return;
resume_207638C:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2076380, 5, true);
// Reads the word at buffer offset 0x10, then the halfword at +0x20 of what that word points to.
// This is the loop count, kept at sp+8. R5 becomes the index and control enters at the loop test,
// so a count of 0 never runs the body.
var tmp21 = ctx.R13 + 0x20;
ctx.R0 = Word(tmp21);
ctx.R5 = 0;
var tmp24 = ctx.R0 + 0x20;
ctx.R0 = Halfword(tmp24);
Memory.Write32(ctx.R13 + 8, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(0x20763BE, true); goto resume_20763BE;
resume_2076396:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2076380, 5, true);
NoteBlock(ctx, 0x2076396); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2076396);
// In the loop body, R0 is the buffer and R1 the index. It calls the function at offset 8 of the
// table that the buffer's first word points to, and the result is saved at sp+0xC.
var tmp28 = ctx.R13;
ctx.R0 = tmp28 + 0x10;
ctx.R2 = Word(ctx.R0);
var tmp2a = ctx.R5;
var tmp2b = 0u;
var tmp2c = tmp2a + tmp2b;
ctx.N = (int)tmp2c < 0;
ctx.Z = tmp2c == 0;
ctx.C = tmp2c < tmp2a;
ctx.V = (int)((tmp2a ^ tmp2c) & (tmp2b ^ tmp2c)) < 0;
ctx.R1 = tmp2c;
var tmp2f = ctx.R2 + 8;
ctx.R2 = Word(tmp2f);
var tmp31 = ctx.R2;
ctx.R14 = 0x020763a1;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp31, (tmp31 & 1) != 0);
ctx.R14 = 0x020763a1;
// LookupFunc maps the guest address read from the table to its recompiled function.
Recomp.LookupFunc(tmp31)(ctx);
if (IsUnwinding && !TryResumeAt(0x20763A0)) return;
resume_20763A0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763A0, 6, true);
var tmp37 = ctx.R13 + 0xc;
Memory.Write32(tmp37, ctx.R0);
// Calls the second callback, at table offset 0xC, with the same buffer and index. The table
// pointer is reloaded because R2 is not preserved across the first call.
ctx.R0 = ctx.R13 + 0x10;
ctx.R2 = Word(ctx.R0);
var tmp3a = ctx.R5;
var tmp3b = 0u;
var tmp3c = tmp3a + tmp3b;
ctx.N = (int)tmp3c < 0;
ctx.Z = tmp3c == 0;
ctx.C = tmp3c < tmp3a;
ctx.V = (int)((tmp3a ^ tmp3c) & (tmp3b ^ tmp3c)) < 0;
ctx.R1 = tmp3c;
var tmp3f = ctx.R2 + 0xc;
ctx.R2 = Word(tmp3f);
var tmp41 = ctx.R2;
ctx.R14 = 0x020763ad;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp41, (tmp41 & 1) != 0);
ctx.R14 = 0x020763ad;
Recomp.LookupFunc(tmp41)(ctx);
if (IsUnwinding && !TryResumeAt(0x20763AC)) return;
resume_20763AC:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763A0, 4, true);
// Compares the first callback's result with the key from sp+0. A mismatch skips straight to the
// index increment.
ctx.R2 = ctx.R13;
var tmp49 = ctx.R2 + 0xc;
ctx.R2 = Word(tmp49);
ctx.R1 = Word(ctx.R13);
var tmp4b = ctx.R2;
var tmp4c = ctx.R1;
var tmp4d = tmp4b - tmp4c;
ctx.Z = tmp4d == 0;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20763BC, true); goto resume_20763BC; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763A0, 4, true);
// On a match, adds the second callback's result to R4 and keeps only the low byte by shifting left
// and then logically right by 24. For example, 0xF0 + 0x20 = 0x110 becomes 0x10. R6 takes this
// index, so after the loop it holds the last match.
ctx.R0 = ctx.R4 + ctx.R0;
var tmp50 = ctx.R0 << 24;
ctx.R0 = tmp50;
var tmp52 = ctx.R0 >> 24;
ctx.R4 = tmp52;
ctx.R6 = ctx.R5;
resume_20763BC:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763A0, 1, true);
var tmp56 = ctx.R5 + 1;
ctx.R5 = tmp56;
resume_20763BE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763A0, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 2, true);
// The loop runs while index < count as a signed compare, because N != V after index - count means
// "less than".
var tmp59 = ctx.R13 + 0x8;
ctx.R0 = Word(tmp59);
var tmp5b = ctx.R5;
var tmp5c = ctx.R0;
var tmp5d = tmp5b - tmp5c;
ctx.N = (int)tmp5d < 0;
ctx.V = (int)((tmp5b ^ tmp5c) & (tmp5b ^ tmp5d)) < 0;
if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2076396, true); goto resume_2076396; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 4, true);
// Compares R6 with ~0 = 0xFFFFFFFF. If it is still equal, no index matched and the function
// returns 0 without touching either output.
ctx.R0 = 0;
var tmp66 = ~ctx.R0;
ctx.R0 = tmp66;
var tmp68 = ctx.R6;
var tmp69 = ctx.R0;
var tmp6a = tmp68 - tmp69;
ctx.Z = tmp6a == 0;
ctx.C = tmp68 >= tmp69;
ctx.V = (int)((tmp68 ^ tmp69) & (tmp68 ^ tmp6a)) < 0;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20763DE, true); goto resume_20763DE; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 2, true);
// A null byte-output pointer skips the write of the summed low byte.
var tmp6f = ctx.R7;
ctx.Z = tmp6f == 0;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20763D2, true); goto resume_20763D2; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 1, true);
Memory.Write8(ctx.R7, (byte)ctx.R4);
resume_20763D2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 3, true);
// If the pointer saved from R3 is non-null, it receives the last matching index as a full word.
var tmp73 = ctx.R13 + 0x4;
ctx.R0 = Word(tmp73);
var tmp75 = ctx.R0;
var tmp76 = 0u;
var tmp77 = tmp75 - tmp76;
ctx.Z = tmp77 == 0;
ctx.C = tmp75 >= tmp76;
ctx.V = (int)((tmp75 ^ tmp76) & (tmp75 ^ tmp77)) < 0;
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20763DA, true); goto resume_20763DA; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 1, true);
Memory.Write32(ctx.R0, ctx.R6);
resume_20763DA:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 2, true);
// Returns 1 for "found". The next label returns 0 for "not found".
var tmp7a = 1u;
ctx.N = (int)tmp7a < 0;
ctx.Z = tmp7a == 0;
ctx.R0 = tmp7a;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20763E0, true); goto resume_20763E0;
resume_20763DE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x20763C0, 1, true);
var tmp7e = 0u;
ctx.N = (int)tmp7e < 0;
ctx.Z = tmp7e == 0;
ctx.R0 = tmp7e;
resume_20763E0:
uint tmp87;
while (true)
{
// The epilogue frees the 0x24 bytes of locals and pops R4–R7 and the return address. A popped
// address equal to the caller's LR returns normally. An address that is one of this function's own
// labels re-enters the body through the switch.
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20763E0, 2, true);
ctx.R13 += 0x24;
var tmp81 = ctx.R13;
var tmp82 = tmp81;
ctx.R4 = Memory.Read32(tmp82);
ctx.R5 = Memory.Read32(tmp82 + 4);
ctx.R6 = Memory.Read32(tmp82 + 8);
ctx.R7 = Memory.Read32(tmp82 + 12);
tmp87 = Memory.Read32(tmp82 + 16);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp82, 5, false);
ctx.R13 = tmp81 + 0x14;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp87, (tmp87 & 1) != 0);
if ((tmp87 & ~1u) == __rt) goto after_call;
switch (tmp87 & ~1u)
{
case 0x2076396: goto resume_2076396;
case 0x20763a0: goto resume_20763A0;
case 0x20763ac: goto resume_20763AC;
case 0x20763bc: goto resume_20763BC;
case 0x20763be: goto resume_20763BE;
case 0x20763d2: goto resume_20763D2;
case 0x20763da: goto resume_20763DA;
case 0x20763de: goto resume_20763DE;
case 0x20763e0: continue;
// Any other target inside this function's range is not a valid label and raises JumpError. Targets
// outside the range run as an indirect jump, followed by a tail jump back toward the caller.
default: if ((tmp87 & ~1u) - 0x2076376 < 0x6e) throw JumpError("FUN_02076374", 0x20763E2, tmp87); var tmp8a = ctx.R14; IndirectJump(ctx, tmp87); TailJump(ctx, tmp8a, __rt); goto after_call;
}
}
// Sets or clears the Thumb bit (CPSR bit 5) from bit 0 of the return address, as an ARM BX does.
after_call:
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp87 & 1u) << 5), 255);
            }
            /// <summary>
            /// Returns in R0 the halfword at offset 0x20 of the object that R0+0x10 points to.
            /// FUN_02076374 reads its loop count the same way. There is no stack frame; it returns
            /// directly through LR.
            /// </summary>
            public static void FUN_020763E4(RecompContext ctx)
            {
                NoteEntry(0x20763E4);
                var __rt = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20763E0, 3, true); NoteBlock(ctx, 0x20763E4); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20763E4);
var tmpe = ctx.R0 + 0x10;
ctx.R0 = Word(tmpe);
var tmp10 = ctx.R0 + 0x20;
ctx.R0 = Halfword(tmp10);
var tmp12 = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp12, (tmp12 & 1) != 0);
if ((tmp12 & ~1u) != __rt) { if ((tmp12 & ~1u) - 0x20763E6 < 0x4) throw JumpError("FUN_020763E4", 0x20763E8, tmp12); var tmp15 = ctx.R14; IndirectJump(ctx, tmp12); TailJump(ctx, tmp15, __rt); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Reads entry R1 from a table of two-byte entries that starts 0x230 bytes into the
            /// object that R0's first word points to. The first byte is widened and stored as a
            /// word to *R2, and the second byte is stored to *R3. R0 returns the second byte. For
            /// example, index 3 reads base+0x236 and base+0x237.
            /// </summary>
            public static void FUN_020763EC(RecompContext ctx)
            {
                NoteEntry(0x20763EC);
                var __rt = ctx.R14 & ~1u;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20763E0, 10, true) + CPUTiming.FetchCycles(0x2076400, 4, true); NoteBlock(ctx, 0x20763EC); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20763EC);
var tmp19 = ctx.R13;
ctx.R13 = tmp19 - 0x10;
Memory.Write32(ctx.R13, ctx.R3);
Memory.Write32(ctx.R13 + 4, ctx.R4);
Memory.Write32(ctx.R13 + 8, ctx.R5);
Memory.Write32(ctx.R13 + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
ctx.R13 = tmp19 - 0x10;
ctx.R4 = Word(ctx.R0);
// Doubling the index gives the entry's byte offset, since each entry is two bytes.
ctx.R1 <<= 1;
ctx.R5 = ctx.R4 + ctx.R1;
// 0x23 << 4 = 0x230 is the table start. The later 0x230 + 1 = 0x231 addresses each entry's second
// byte.
ctx.R4 = 0x23;
ctx.R4 <<= 4;
var tmp21 = ctx.R5 + ctx.R4;
ctx.R5 = Memory.Read8(tmp21);
Memory.Write32(ctx.R2, ctx.R5);
// Reloads the base pointer from *R0, because R0 itself was not overwritten and R4 now holds the
// table offset.
ctx.R0 = Word(ctx.R0);
ctx.R1 = ctx.R0 + ctx.R1;
var tmp25 = ctx.R4;
var tmp26 = 1u;
var tmp27 = tmp25 + tmp26;
ctx.N = (int)tmp27 < 0;
ctx.Z = tmp27 == 0;
ctx.C = tmp27 < tmp25;
ctx.V = (int)((tmp25 ^ tmp27) & (tmp26 ^ tmp27)) < 0;
ctx.R0 = tmp27;
var tmp2a = ctx.R1 + ctx.R0;
ctx.R0 = Memory.Read8(tmp2a);
Memory.Write8(ctx.R3, (byte)ctx.R0);
var tmp2d = ctx.R13;
var tmp2e = tmp2d;
ctx.R3 = Memory.Read32(tmp2e);
ctx.R4 = Memory.Read32(tmp2e + 4);
ctx.R5 = Memory.Read32(tmp2e + 8);
var tmp32 = Memory.Read32(tmp2e + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2e, 4, false);
ctx.R13 = tmp2d + 0x10;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp32, (tmp32 & 1) != 0);
// Pops R3–R5 and the return address. A return address that differs from the caller's LR is either
// rejected, if it falls inside this function, or taken as an indirect jump.
if ((tmp32 & ~1u) != __rt) { if ((tmp32 & ~1u) - 0x20763EE < 0x1a) throw JumpError("FUN_020763EC", 0x2076406, tmp32); var tmp35 = ctx.R14; IndirectJump(ctx, tmp32); TailJump(ctx, tmp35, __rt); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Builds a 16-byte descriptor on the stack from the first word of the object at R0,
            /// using FUN_02076424, then passes its address to FUN_020758B8. The descriptor lives
            /// only until this function returns.
            /// </summary>
            public static void FUN_02076408(RecompContext ctx)
            {
                NoteEntry(0x2076408);
                var __rt = ctx.R14 & ~1u;
                if (HasPendingResume) { if (TakePendingResume(0x2076418)) goto resume_2076418; if (TakePendingResume(0x207641E)) goto resume_207641E; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2076400, 8, true); NoteBlock(ctx, 0x2076408); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2076408);
var tmp3c = ctx.R13;
ctx.R13 = tmp3c - 0x8;
Memory.Write32(ctx.R13, ctx.R4);
Memory.Write32(ctx.R13 + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
ctx.R13 = tmp3c - 0x8;
ctx.R13 -= 0x10;
ctx.R1 = ctx.R0;
// R4 keeps the descriptor address across the first call, because R4 is callee-saved and R0 is not.
ctx.R4 = ctx.R13;
ctx.R1 = Word(ctx.R1);
var tmp42 = ctx.R4;
var tmp43 = 0u;
var tmp44 = tmp42 + tmp43;
ctx.N = (int)tmp44 < 0;
ctx.Z = tmp44 == 0;
ctx.C = tmp44 < tmp42;
ctx.V = (int)((tmp42 ^ tmp44) & (tmp43 ^ tmp44)) < 0;
ctx.R0 = tmp44;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2076424, true);
ctx.R14 = 0x02076419;
PushActiveCall(0x2076418);
FUN_02076424(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x2076418)) return;
resume_2076418:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2076400, 3, true);
// Passes the same stack descriptor address to FUN_020758B8.
var tmp4a = ctx.R4;
var tmp4b = 0u;
var tmp4c = tmp4a + tmp4b;
ctx.N = (int)tmp4c < 0;
ctx.Z = tmp4c == 0;
ctx.C = tmp4c < tmp4a;
ctx.V = (int)((tmp4a ^ tmp4c) & (tmp4b ^ tmp4c)) < 0;
ctx.R0 = tmp4c;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20758B8, true);
ctx.R14 = 0x0207641f;
PushActiveCall(0x207641E);
FUN_020758B8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x207641E)) return;
resume_207641E:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2076400, 1, true) + CPUTiming.FetchCycles(0x2076420, 1, true);
// Frees the 0x10-byte descriptor, then pops R4 and the return address.
ctx.R13 += 0x10;
var tmp55 = ctx.R13;
var tmp56 = tmp55;
ctx.R4 = Memory.Read32(tmp56);
var tmp59 = Memory.Read32(tmp56 + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp56, 2, false);
ctx.R13 = tmp55 + 0x8;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp59, (tmp59 & 1) != 0);
if ((tmp59 & ~1u) != __rt) { if ((tmp59 & ~1u) - 0x207640A < 0x18) throw JumpError("FUN_02076408", 0x2076420, tmp59); var tmp5c = ctx.R14; IndirectJump(ctx, tmp59); TailJump(ctx, tmp5c, __rt); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp59 & 1u) << 5), 255);
            }
            /// <summary>
            /// Fills the 16 bytes at R0: fixed constants at +0 and +4, the value 2 at +8, and R1 +
            /// 0x230 at +12. For example, R1 = 0x1000 stores 0x1230. The +12 word points at the
            /// same two-byte table that FUN_020763EC indexes.
            /// </summary>
            public static void FUN_02076424(RecompContext ctx)
            {
                NoteEntry(0x2076424);
                var __rt = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2076420, 11, true); NoteBlock(ctx, 0x2076424); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2076424);
// Charges the cycles for loading the constant from its literal word before using it.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207643C);
ctx.R2 = 0x2105f10;
Memory.Write32(ctx.R0, ctx.R2);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076440);
ctx.R2 = 0x219f760;
Memory.Write32(ctx.R0 + 4, ctx.R2);
ctx.R2 = 2;
Memory.Write32(ctx.R0 + 8, ctx.R2);
// 0x23 << 4 = 0x230. The add also sets the flags, as the Thumb ADDS does.
ctx.R2 = 0x23;
ctx.R2 <<= 4;
var tmp71 = ctx.R1;
var tmp72 = ctx.R2;
var tmp73 = tmp71 + tmp72;
ctx.N = (int)tmp73 < 0;
ctx.Z = tmp73 == 0;
ctx.C = tmp73 < tmp71;
ctx.V = (int)((tmp71 ^ tmp73) & (tmp72 ^ tmp73)) < 0;
ctx.R1 = tmp73;
Memory.Write32(ctx.R0 + 12, ctx.R1);
var tmp77 = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp77, (tmp77 & 1) != 0);
if ((tmp77 & ~1u) != __rt) { if ((tmp77 & ~1u) - 0x2076426 < 0x1e) throw JumpError("FUN_02076424", 0x2076438, tmp77); var tmp7a = ctx.R14; IndirectJump(ctx, tmp77); TailJump(ctx, tmp7a, __rt); }
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
