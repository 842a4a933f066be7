/*
 * Three record-lookup routines and two pointer-fixing helpers for the ARM9 recompiled code, each
 * run against the shared register and flag state in RecompContext. FUN_0201B574, FUN_0201B5A4 and
 * FUN_0201B5D4 share one shape. Each saves R3–R5 and LR, keeps the caller's output pointer from R1
 * in R5, puts a fixed constant in R1 and calls FUN_0201B624. If that call returns zero in R0, the
 * routine stores 0 through R5 and returns 0. Otherwise it runs a second routine on R0+8, stores
 * R0+8 through R5 and returns 1. Every routine adds its estimated cost to Scheduler.Cycles and may
 * hand control to pending events at entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Entry takes R0 as the argument passed on to FUN_0201B624 and R1 as the address that receives the
/// result pointer. It returns 1 in R0 after storing the found pointer plus 8, or 0 after storing 0
/// when the lookup returns zero.
/// </summary>
public static void FUN_0201B574(RecompContext ctx) {
Recomp.NoteEntry(0x0201B574);
// This is the caller's return address with the Thumb bit cleared, kept so a popped return address
// can be matched against it later.
uint lr = ctx.R14 & 0xFFFFFFFEu;
// When an earlier unwind left a resume point in this routine, control jumps straight to the label
// after the matching call. Prologue work is skipped because the stacked registers are already in
// place.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x0201B57E)) goto L_0201B57E;
if (Recomp.TakePendingResume(0x0201B588)) goto L_0201B588;
if (Recomp.TakePendingResume(0x0201B590)) goto L_0201B590;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B560u, 5, true);
Recomp.NoteBlock(ctx, 0x0201B574);
// Pending scheduler events are serviced once per entry, before any guest state changes.
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B574);
uint sp = ctx.R13;
// The four registers are pushed as a full-descending block: R3 lands at SP-16 and LR at SP-4. The
// matching pops later read them back in the same order.
uint ea_2_3 = sp - 16;
Write32(ea_2_3, ctx.R3);
Write32(ea_2_3 + 4, ctx.R4);
Write32(ea_2_3 + 8, ctx.R5);
Write32(ea_2_3 + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_2_3, 4, true);
ctx.R13 = sp - 16;
// Adding zero is a flag-setting register copy. N and Z follow the value, and C and V always come
// out false. R5 keeps the output pointer across the call because R1 is overwritten next.
uint s_4_17 = ctx.R1;
uint imm_4_26 = 0u;
uint r_4_32 = s_4_17 + imm_4_26;
ctx.N = (int)r_4_32 < 0;
ctx.Z = r_4_32 == 0u;
ctx.C = r_4_32 < s_4_17;
ctx.V = (int)((s_4_17 ^ r_4_32) & (imm_4_26 ^ r_4_32)) < 0;
ctx.R5 = r_4_32;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B598);
// The constant is passed to FUN_0201B624 in R1 as its second argument. Its cycle cost is charged
// as a word load from the literal pool.
ctx.R1 = 0x43484152u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B624, true);
// The return address carries bit 0 set, so the return lands in Thumb state at 0x0201B57E.
ctx.R14 = 0x0201B57Fu;
Recomp.PushActiveCall(0x0201B57E);
Funcs.FUN_0201B624(ctx);
Recomp.PopActiveCall();
// During an unwind, the routine returns at once unless this call site is the recorded resume
// point, in which case execution carries on at the label below.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B57E)) return;
L_0201B57E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B560u, 1, true) + CPUTiming.FetchCycles(0x0201B580u, 1, true);
// The lookup result moves to R4, and Z records whether it is zero. This copy leaves N as it was.
uint s_10_17 = ctx.R0;
uint imm_10_26 = 0u;
uint r_10_32 = s_10_17 + imm_10_26;
ctx.Z = r_10_32 == 0u;
ctx.C = r_10_32 < s_10_17;
ctx.V = (int)((s_10_17 ^ r_10_32) & (imm_10_26 ^ r_10_32)) < 0;
ctx.R4 = r_10_32;
// A zero result takes the failure path, which writes 0 to the output slot and returns 0.
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B590, true);
    goto L_0201B590;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B580u, 3, true);
uint s_12_13 = ctx.R0;
uint imm_12_24 = 0x8u;
// FUN_0201B59C receives the address 8 bytes past the lookup result.
uint r_12_33 = s_12_13 + imm_12_24;
ctx.N = (int)r_12_33 < 0;
ctx.Z = r_12_33 == 0u;
ctx.C = r_12_33 < s_12_13;
ctx.V = (int)((s_12_13 ^ r_12_33) & (imm_12_24 ^ r_12_33)) < 0;
ctx.R0 = r_12_33;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B59C, true);
ctx.R14 = 0x0201B589u;
Recomp.PushActiveCall(0x0201B588);
Funcs.FUN_0201B59C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B588)) return;
L_0201B588:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B580u, 4, true);
uint s_15_13 = ctx.R4;
uint imm_15_24 = 0x8u;
// R4 becomes the same result+8 address that was passed to the helper. It is then stored through
// the saved output pointer, so for a result of 0x02200000 the caller receives 0x02200008.
uint r_15_33 = s_15_13 + imm_15_24;
ctx.C = r_15_33 < s_15_13;
ctx.V = (int)((s_15_13 ^ r_15_33) & (imm_15_24 ^ r_15_33)) < 0;
ctx.R4 = r_15_33;
Write32(ctx.R5, ctx.R4);
// The value 1 in R0 is the success return value.
uint imm_16_24 = 0x1u;
ctx.N = (int)imm_16_24 < 0;
ctx.Z = imm_16_24 == 0u;
ctx.R0 = imm_16_24;
uint sp_17_19 = ctx.R13;
uint ea_17_20 = sp_17_19;
ctx.R3 = Read32(ea_17_20);
ctx.R4 = Read32(ea_17_20 + 4u);
ctx.R5 = Read32(ea_17_20 + 8u);
// The saved LR is popped straight into the program counter, so where the routine returns depends
// on that stacked word.
uint pop_lr_17_15 = Read32(ea_17_20 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_17_20, 4, false);
ctx.R13 = sp_17_19 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_17_15, (pop_lr_17_15 & 1u) != 0);
// The normal case is a return to the caller, which is only recognised when the popped address
// equals the entry LR with bit 0 ignored.
if ((pop_lr_17_15 & 0xFFFFFFFEu) == lr) goto RETf;
// A popped address equal to the failure block's own start is sent there instead of jumping out.
if ((pop_lr_17_15 & 0xFFFFFFFEu) == 0x0201B590u) goto L_0201B590;
// The unsigned subtraction turns this into a range test. Any target from 0x0201B576 up to
// 0x0201B59B, other than the handled label, cannot be reached from here and raises JumpError.
// Addresses below the start wrap to huge values and fail the test.
if ((pop_lr_17_15 & 0xFFFFFFFEu) - 0x0201B576u < 0x26u) throw Recomp.JumpError("FUN_0201B574", 0x0201B58Eu, pop_lr_17_15);
{
    // Any other target is run through the indirect dispatcher, and TailJump then hands control
    // back toward the caller's return address.
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_17_15);
    Recomp.TailJump(ctx, retAddr, lr);
}
RETf:
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_17_15 & 1u) << 5, 0xff);
return;
L_0201B590:
uint pop_lr_21_15;
// The loop lets a popped return address that points back at this block re-run it without a goto
// out of the loop.
while (true) {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B580u, 3, true);
uint imm_19_24 = 0x0u;
ctx.N = (int)imm_19_24 < 0;
ctx.Z = imm_19_24 == 0u;
ctx.R0 = imm_19_24;
// On failure the output slot is cleared before returning 0 in R0.
Write32(ctx.R5, ctx.R0);
uint sp_21_16 = ctx.R13;
uint ea_21_17 = sp_21_16;
ctx.R3 = Read32(ea_21_17);
ctx.R4 = Read32(ea_21_17 + 4u);
ctx.R5 = Read32(ea_21_17 + 8u);
pop_lr_21_15 = Read32(ea_21_17 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_21_17, 4, false);
ctx.R13 = sp_21_16 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_21_15, (pop_lr_21_15 & 1u) != 0);
if ((pop_lr_21_15 & 0xFFFFFFFEu) == lr) break;
if ((pop_lr_21_15 & 0xFFFFFFFEu) == 0x0201B590u) continue;
if ((pop_lr_21_15 & 0xFFFFFFFEu) - 0x0201B576u < 0x26u) throw Recomp.JumpError("FUN_0201B574", 0x0201B594u, pop_lr_21_15);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_21_15);
    Recomp.TailJump(ctx, retAddr, lr);
}
break;
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_21_15 & 1u) << 5, 0xff);
}
/// <summary>
/// A leaf routine that turns the relative offset stored at R0+0x14 into an absolute address by
/// adding R0 and writing it back. For R0 = 0x02200008 and a stored 0x40, the field becomes
/// 0x02200048. Calling it twice on the same block adds R0 twice. Nothing is pushed, so the return
/// goes through R14 directly.
/// </summary>
public static void FUN_0201B59C(RecompContext ctx) {
Recomp.NoteEntry(0x0201B59C);
uint lr = ctx.R14 & 0xFFFFFFFEu;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B580u, 2, true) + CPUTiming.FetchCycles(0x0201B5A0u, 2, true);
Recomp.NoteBlock(ctx, 0x0201B59C);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B59C);
// The value read here and written back below is the relative offset stored at R0+0x14.
ctx.R1 = Loads.Word(ctx.R0 + 0x14);
uint s26_2_5 = ctx.R1;
uint imm26_2_10 = ctx.R0;
uint r26_2_16 = s26_2_5 + imm26_2_10;
ctx.N = (int)r26_2_16 < 0;
ctx.Z = r26_2_16 == 0u;
ctx.C = r26_2_16 < s26_2_5;
ctx.V = (int)((s26_2_5 ^ r26_2_16) & (imm26_2_10 ^ r26_2_16)) < 0;
ctx.R1 = r26_2_16;
Write32(ctx.R0 + 0x14, ctx.R1);
uint pop_lr_3_20 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_3_20, (pop_lr_3_20 & 1u) != 0);
if ((pop_lr_3_20 & 0xFFFFFFFEu) == lr) goto RETf;
// Targets from 0x0201B59E to 0x0201B5A3 lie inside this short routine and raise JumpError rather
// than being dispatched.
if ((pop_lr_3_20 & 0xFFFFFFFEu) - 0x0201B59Eu < 0x6u) throw Recomp.JumpError("FUN_0201B59C", 0x0201B5A2u, pop_lr_3_20);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_3_20);
    Recomp.TailJump(ctx, retAddr, lr);
}
RETf:
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
}
/// <summary>
/// This routine has the same contract as FUN_0201B574, with FUN_0201B5CC as the follow-up call on
/// the result plus 8.
/// </summary>
public static void FUN_0201B5A4(RecompContext ctx) {
Recomp.NoteEntry(0x0201B5A4);
uint lr = ctx.R14 & 0xFFFFFFFEu;
if (Recomp.HasPendingResume) {
// The three resume labels are the return points of the two calls and the start of the failure
// block.
if (Recomp.TakePendingResume(0x0201B5AE)) goto L_0201B5AE;
if (Recomp.TakePendingResume(0x0201B5B8)) goto L_0201B5B8;
if (Recomp.TakePendingResume(0x0201B5C0)) goto L_0201B5C0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5A0u, 5, true);
Recomp.NoteBlock(ctx, 0x0201B5A4);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B5A4);
uint sp_3_0 = ctx.R13;
uint ea_3_1 = sp_3_0 - 16;
Write32(ea_3_1, ctx.R3);
Write32(ea_3_1 + 4, ctx.R4);
Write32(ea_3_1 + 8, ctx.R5);
Write32(ea_3_1 + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_3_1, 4, true);
ctx.R13 = sp_3_0 - 16;
uint s_5_4 = ctx.R1;
uint imm_5_13 = 0u;
uint r_5_19 = s_5_4 + imm_5_13;
ctx.N = (int)r_5_19 < 0;
ctx.Z = r_5_19 == 0u;
ctx.C = r_5_19 < s_5_4;
ctx.V = (int)((s_5_4 ^ r_5_19) & (imm_5_13 ^ r_5_19)) < 0;
ctx.R5 = r_5_19;
// The R1 constant is the same word as in FUN_0201B574, so both routines pass FUN_0201B624 the same
// second argument.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B5C8);
ctx.R1 = 0x43484152u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B624, true);
ctx.R14 = 0x0201B5AFu;
Recomp.PushActiveCall(0x0201B5AE);
Funcs.FUN_0201B624(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B5AE)) return;
L_0201B5AE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5A0u, 2, true);
uint s_11_13 = ctx.R0;
uint imm_11_22 = 0u;
uint r_11_28 = s_11_13 + imm_11_22;
ctx.Z = r_11_28 == 0u;
ctx.C = r_11_28 < s_11_13;
ctx.V = (int)((s_11_13 ^ r_11_28) & (imm_11_22 ^ r_11_28)) < 0;
ctx.R4 = r_11_28;
// A zero from FUN_0201B624 leads to the failure path, which stores 0 and returns 0.
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5C0, true);
    goto L_0201B5C0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5A0u, 3, true);
uint s_13_9 = ctx.R0;
uint imm_13_20 = 0x8u;
uint r_13_29 = s_13_9 + imm_13_20;
ctx.N = (int)r_13_29 < 0;
ctx.Z = r_13_29 == 0u;
ctx.C = r_13_29 < s_13_9;
ctx.V = (int)((s_13_9 ^ r_13_29) & (imm_13_20 ^ r_13_29)) < 0;
ctx.R0 = r_13_29;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5CC, true);
ctx.R14 = 0x0201B5B9u;
Recomp.PushActiveCall(0x0201B5B8);
// FUN_0201B5CC applies the same offset-to-address fixup as FUN_0201B59C to the field at
// result+0x1C.
Funcs.FUN_0201B5CC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B5B8)) return;
L_0201B5B8:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B5A0u, 4, true);
uint s_16_9 = ctx.R4;
uint imm_16_20 = 0x8u;
uint r_16_29 = s_16_9 + imm_16_20;
ctx.C = r_16_29 < s_16_9;
ctx.V = (int)((s_16_9 ^ r_16_29) & (imm_16_20 ^ r_16_29)) < 0;
ctx.R4 = r_16_29;
// The caller's slot receives result+8, the address that was just fixed up.
Write32(ctx.R5, ctx.R4);
uint imm_17_20 = 0x1u;
ctx.N = (int)imm_17_20 < 0;
ctx.Z = imm_17_20 == 0u;
ctx.R0 = imm_17_20;
uint sp_18_15 = ctx.R13;
uint ea_18_16 = sp_18_15;
ctx.R3 = Read32(ea_18_16);
ctx.R4 = Read32(ea_18_16 + 4u);
ctx.R5 = Read32(ea_18_16 + 8u);
uint pop_lr_18_11 = Read32(ea_18_16 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_18_16, 4, false);
ctx.R13 = sp_18_15 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_18_11, (pop_lr_18_11 & 1u) != 0);
if ((pop_lr_18_11 & 0xFFFFFFFEu) == lr) goto RETf;
if ((pop_lr_18_11 & 0xFFFFFFFEu) == 0x0201B5C0u) goto L_0201B5C0;
// The guarded range is 0x0201B5A6 up to 0x0201B5CB, that is 0x26 bytes from just after the entry.
if ((pop_lr_18_11 & 0xFFFFFFFEu) - 0x0201B5A6u < 0x26u) throw Recomp.JumpError("FUN_0201B5A4", 0x0201B5BEu, pop_lr_18_11);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_18_11);
    Recomp.TailJump(ctx, retAddr, lr);
}
RETf:
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_18_11 & 1u) << 5, 0xff);
return;
L_0201B5C0:
uint pop_lr_22_11;
while (true) {
// The failure block's fetch cost is charged from the 0x0201B5C0 fetch line, because that is where
// its instructions begin.
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B5C0u, 3, true);
uint imm_20_20 = 0x0u;
ctx.N = (int)imm_20_20 < 0;
ctx.Z = imm_20_20 == 0u;
ctx.R0 = imm_20_20;
Write32(ctx.R5, ctx.R0);
uint sp_22_15 = ctx.R13;
uint ea_22_16 = sp_22_15;
ctx.R3 = Read32(ea_22_16);
ctx.R4 = Read32(ea_22_16 + 4u);
ctx.R5 = Read32(ea_22_16 + 8u);
pop_lr_22_11 = Read32(ea_22_16 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_22_16, 4, false);
ctx.R13 = sp_22_15 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_22_11, (pop_lr_22_11 & 1u) != 0);
if ((pop_lr_22_11 & 0xFFFFFFFEu) == lr) break;
if ((pop_lr_22_11 & 0xFFFFFFFEu) == 0x0201B5C0u) continue;
if ((pop_lr_22_11 & 0xFFFFFFFEu) - 0x0201B5A6u < 0x26u) throw Recomp.JumpError("FUN_0201B5A4", 0x0201B5C4u, pop_lr_22_11);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_22_11);
    Recomp.TailJump(ctx, retAddr, lr);
}
break;
}
// The Thumb bit is taken from the popped return address.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_22_11 & 1u) << 5, 0xff);
}
/// <summary>
/// This routine is the same fixup as FUN_0201B59C. It replaces the word at R0+0x14 with that word
/// plus R0 and returns through R14 without touching the stack.
/// </summary>
public static void FUN_0201B5CC(RecompContext ctx) {
Recomp.NoteEntry(0x0201B5CC);
uint lr = ctx.R14 & 0xFFFFFFFEu;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5C0u, 4, true);
Recomp.NoteBlock(ctx, 0x0201B5CC);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B5CC);
ctx.R1 = Loads.Word(ctx.R0 + 0x14);
uint s26_3_5 = ctx.R1;
uint imm26_3_10 = ctx.R0;
uint r26_3_16 = s26_3_5 + imm26_3_10;
ctx.N = (int)r26_3_16 < 0;
ctx.Z = r26_3_16 == 0u;
ctx.C = r26_3_16 < s26_3_5;
ctx.V = (int)((s26_3_5 ^ r26_3_16) & (imm26_3_10 ^ r26_3_16)) < 0;
ctx.R1 = r26_3_16;
// The sum is written back in place, so the stored field now holds an absolute address.
Write32(ctx.R0 + 0x14, ctx.R1);
uint pop_lr_4_24 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_4_24, (pop_lr_4_24 & 1u) != 0);
if ((pop_lr_4_24 & 0xFFFFFFFEu) == lr) goto RETf;
// Targets from 0x0201B5CE to 0x0201B5D3 fall inside this routine and raise JumpError.
if ((pop_lr_4_24 & 0xFFFFFFFEu) - 0x0201B5CEu < 0x6u) throw Recomp.JumpError("FUN_0201B5CC", 0x0201B5D2u, pop_lr_4_24);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_4_24);
    Recomp.TailJump(ctx, retAddr, lr);
}
RETf:
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
}
/// <summary>
/// This routine follows the same pattern as the other two lookups. It passes a different constant
/// to FUN_0201B624 and calls FUN_0201B5FC on the result plus 8.
/// </summary>
public static void FUN_0201B5D4(RecompContext ctx) {
Recomp.NoteEntry(0x0201B5D4);
uint lr = ctx.R14 & 0xFFFFFFFEu;
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x0201B5DE)) goto L_0201B5DE;
if (Recomp.TakePendingResume(0x0201B5E8)) goto L_0201B5E8;
if (Recomp.TakePendingResume(0x0201B5F0)) goto L_0201B5F0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5C0u, 5, true);
Recomp.NoteBlock(ctx, 0x0201B5D4);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B5D4);
uint sp_5_0 = ctx.R13;
uint ea_5_1 = sp_5_0 - 16;
Write32(ea_5_1, ctx.R3);
Write32(ea_5_1 + 4, ctx.R4);
Write32(ea_5_1 + 8, ctx.R5);
Write32(ea_5_1 + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_5_1, 4, true);
ctx.R13 = sp_5_0 - 16;
uint s_7_4 = ctx.R1;
uint imm_7_13 = 0u;
uint r_7_19 = s_7_4 + imm_7_13;
ctx.N = (int)r_7_19 < 0;
ctx.Z = r_7_19 == 0u;
ctx.C = r_7_19 < s_7_4;
ctx.V = (int)((s_7_4 ^ r_7_19) & (imm_7_13 ^ r_7_19)) < 0;
ctx.R5 = r_7_19;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201B5F8);
// This constant differs from the one loaded in FUN_0201B574 and FUN_0201B5A4, and it is the only
// input to FUN_0201B624 that differs among these three routines.
ctx.R1 = 0x504C5454u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B624, true);
ctx.R14 = 0x0201B5DFu;
Recomp.PushActiveCall(0x0201B5DE);
Funcs.FUN_0201B624(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B5DE)) return;
L_0201B5DE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5C0u, 1, true) + CPUTiming.FetchCycles(0x0201B5E0u, 1, true);
uint s_13_13 = ctx.R0;
uint imm_13_22 = 0u;
uint r_13_28 = s_13_13 + imm_13_22;
ctx.Z = r_13_28 == 0u;
ctx.C = r_13_28 < s_13_13;
ctx.V = (int)((s_13_13 ^ r_13_28) & (imm_13_22 ^ r_13_28)) < 0;
ctx.R4 = r_13_28;
// A zero result takes the failure block, which stores 0 through R5 and returns 0.
if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5F0, true);
    goto L_0201B5F0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B5E0u, 3, true);
uint s_15_9 = ctx.R0;
uint imm_15_20 = 0x8u;
uint r_15_29 = s_15_9 + imm_15_20;
ctx.N = (int)r_15_29 < 0;
ctx.Z = r_15_29 == 0u;
ctx.C = r_15_29 < s_15_9;
ctx.V = (int)((s_15_9 ^ r_15_29) & (imm_15_20 ^ r_15_29)) < 0;
ctx.R0 = r_15_29;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5FC, true);
ctx.R14 = 0x0201B5E9u;
Recomp.PushActiveCall(0x0201B5E8);
// FUN_0201B5FC receives result+8 in R0, and R4 still holds the unadjusted result for the store
// that follows.
Funcs.FUN_0201B5FC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B5E8)) return;
L_0201B5E8:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B5E0u, 4, true);
uint s_18_9 = ctx.R4;
uint imm_18_20 = 0x8u;
uint r_18_29 = s_18_9 + imm_18_20;
ctx.C = r_18_29 < s_18_9;
ctx.V = (int)((s_18_9 ^ r_18_29) & (imm_18_20 ^ r_18_29)) < 0;
ctx.R4 = r_18_29;
// The pointer stored for the caller is result+8, which is independent of anything FUN_0201B5FC
// returns.
Write32(ctx.R5, ctx.R4);
uint imm_19_20 = 0x1u;
ctx.N = (int)imm_19_20 < 0;
ctx.Z = imm_19_20 == 0u;
ctx.R0 = imm_19_20;
uint sp_20_15 = ctx.R13;
uint ea_20_16 = sp_20_15;
ctx.R3 = Read32(ea_20_16);
ctx.R4 = Read32(ea_20_16 + 4u);
ctx.R5 = Read32(ea_20_16 + 8u);
uint pop_lr_20_11 = Read32(ea_20_16 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_20_16, 4, false);
ctx.R13 = sp_20_15 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_20_11, (pop_lr_20_11 & 1u) != 0);
if ((pop_lr_20_11 & 0xFFFFFFFEu) == lr) goto RETf;
if ((pop_lr_20_11 & 0xFFFFFFFEu) == 0x0201B5F0u) goto L_0201B5F0;
// The range check covers 0x0201B5D6 up to 0x0201B5FB. A hit other than the failure label raises
// JumpError with the pop site 0x0201B5EE.
if ((pop_lr_20_11 & 0xFFFFFFFEu) - 0x0201B5D6u < 0x26u) throw Recomp.JumpError("FUN_0201B5D4", 0x0201B5EEu, pop_lr_20_11);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_20_11);
    Recomp.TailJump(ctx, retAddr, lr);
}
RETf:
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_20_11 & 1u) << 5, 0xff);
return;
L_0201B5F0:
uint pop_lr_24_11;
while (true) {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B5E0u, 3, true);
uint imm_22_20 = 0x0u;
ctx.N = (int)imm_22_20 < 0;
ctx.Z = imm_22_20 == 0u;
ctx.R0 = imm_22_20;
// This store of 0 makes the output slot hold a defined value whenever the lookup fails.
Write32(ctx.R5, ctx.R0);
uint sp_24_15 = ctx.R13;
uint ea_24_16 = sp_24_15;
ctx.R3 = Read32(ea_24_16);
ctx.R4 = Read32(ea_24_16 + 4u);
ctx.R5 = Read32(ea_24_16 + 8u);
pop_lr_24_11 = Read32(ea_24_16 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_24_16, 4, false);
ctx.R13 = sp_24_15 + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_lr_24_11, (pop_lr_24_11 & 1u) != 0);
// A match with the caller's return address leaves the loop and restores the Thumb state below.
if ((pop_lr_24_11 & 0xFFFFFFFEu) == lr) break;
if ((pop_lr_24_11 & 0xFFFFFFFEu) == 0x0201B5F0u) continue;
if ((pop_lr_24_11 & 0xFFFFFFFEu) - 0x0201B5D6u < 0x26u) throw Recomp.JumpError("FUN_0201B5D4", 0x0201B5F4u, pop_lr_24_11);
{
    uint retAddr = ctx.R14;
    Recomp.IndirectJump(ctx, pop_lr_24_11);
    Recomp.TailJump(ctx, retAddr, lr);
}
break;
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pop_lr_24_11 & 1u) << 5, 0xff);
}
}
}
