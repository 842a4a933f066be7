/*
 * Runs one Thumb routine for the emulated ARM9 CPU by working on the registers and flags in a
 * RecompContext. It uses Write32, Word and Read32 for memory and adds time to the shared Cycles
 * counter. r0 holds an input address, and two helper calls lead to a two-word stack buffer at
 * sp+4. If the first buffer word is not 0x08001000, r0 and a fixed constant go to FUN_020A5B64. If
 * it is, FUN_020A42F0's result on the second word picks between that same call (results 0 and 1,
 * each with its own constant) and a longer sequence that returns 1 or -1. Each call site records
 * its return point with PushActiveCall, so a pending resume can reenter at any label, and the
 * final pop either returns, branches locally or hands off to IndirectJump.
 */
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {
    /// <summary>
    /// Arguments and results pass through ctx: r0 carries the input address in and the result out,
    /// and r14 must hold the caller's return address, because the popped value at the end is
    /// compared against it.
    /// </summary>
    public static void FUN_020A7CDC(RecompContext ctx) {
        NoteEntry(0x020A7CDC);
        // Bit 0 of the link value marks Thumb state, and clearing it lets the check after the pop
        // match whether or not that bit is set. For example, r14 = 0x02001235 gives 0x02001234.
        uint RETURN_ADDRESS = ctx.R14 & ~(uint)1;
        // A pending resume jumps straight to one of the method's labels and skips the prologue.
        // The frame and the registers in ctx must therefore already match the state at that point.
        if (HasPendingResume) {
            if (TakePendingResume(0x020A7CE8)) goto L_020A7CE8;
            if (TakePendingResume(0x020A7CF2)) goto L_020A7CF2;
            if (TakePendingResume(0x020A7D02)) goto L_020A7D02;
            if (TakePendingResume(0x020A7D10)) goto L_020A7D10;
            if (TakePendingResume(0x020A7D16)) goto L_020A7D16;
            if (TakePendingResume(0x020A7D1C)) goto L_020A7D1C;
            if (TakePendingResume(0x020A7D22)) goto L_020A7D22;
            if (TakePendingResume(0x020A7D2A)) goto L_020A7D2A;
            if (TakePendingResume(0x020A7D38)) goto L_020A7D38;
            if (TakePendingResume(0x020A7D4A)) goto L_020A7D4A;
            if (TakePendingResume(0x020A7D58)) goto L_020A7D58;
            if (TakePendingResume(0x020A7D60)) goto L_020A7D60;
            if (TakePendingResume(0x020A7D66)) goto L_020A7D66;
            if (TakePendingResume(0x020A7D72)) goto L_020A7D72;
            if (TakePendingResume(0x020A7D78)) goto L_020A7D78;
            if (TakePendingResume(0x020A7D7C)) goto L_020A7D7C;
            if (TakePendingResume(0x020A7D84)) goto L_020A7D84;
            if (TakePendingResume(0x020A7D90)) goto L_020A7D90;
            if (TakePendingResume(0x020A7D96)) goto L_020A7D96;
            if (TakePendingResume(0x020A7D9A)) goto L_020A7D9A;
            if (TakePendingResume(0x020A7D9E)) goto L_020A7D9E;
            if (TakePendingResume(0x020A7DA2)) goto L_020A7DA2;
            if (TakePendingResume(0x020A7DAA)) goto L_020A7DAA;
            if (TakePendingResume(0x020A7DAC)) goto L_020A7DAC;
        }
        // Entry -- STMDB r13!, {r3-r6, r14}
            Cycles += FetchCycles(0x020A7CC0, 2, true) + FetchCycles(0x020A7CE0, 4, true);
            NoteBlock(ctx, 0x020A7CDC);
            // This is the only NextEvent check in the method, and it runs before any register or
            // stack change.
            if ((Cycles >= NextEvent)) HandleEvents(ctx, 0x020A7CDC);
            uint r13_1 = ctx.R13;
            // Five words of 4 bytes make 0x14. r3 goes at the lowest address and r14 at r13_2+16,
            // which is the layout the closing pop reads back.
            uint r13_2 = r13_1 - 0x14;
            Write32(r13_2, ctx.R3);
            Write32(r13_2 + 4, ctx.R4);
            Write32(r13_2 + 8, ctx.R5);
            Write32(r13_2 + 12, ctx.R6);
            Write32(r13_2 + 16, ctx.R14);
            // The saving for a five-word sequential store is taken back from Cycles after the
            // writes.
            Cycles -= SequentialSaving(r13_2, 5, true);
            ctx.R13 = r13_1 - 0x14;
        // SUB r13, r13, #0xc
        ctx.R13 = ctx.R13 - 0xc;
        // ADD r5, r0, #0x0
        {
            // Adding zero copies r0 while setting N and Z from the value. C and V always come out
            // false, since result equals lhs and lhs ^ result is zero. r5 keeps the input address
            // for the rest of the method.
            uint lhs = ctx.R0;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R5 = result;
        }
        // LDR r1, [r5, #0x28]
        ctx.R1 = Word(ctx.R5 + 0x28);
        // BL FUN_020b0034
        Cycles += JumpCycles(0x020B0034, true);
        // r14 gets the return point with bit 0 set for Thumb, while PushActiveCall records the
        // same address without it. If the Scheduler is unwinding after the call and TryResumeAt
        // does not take this point, the method returns at once without its epilogue.
        ctx.R14 = 0x020A7CE9;
PushActiveCall(0x020A7CE8);
Funcs.FUN_020B0034(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7CE8)) return;
L_020A7CE8:
        // ADD r6, r13, #0x4
        Cycles += FetchCycles(0x020A7CE0, 5, true);
        // r6 holds the address of the local buffer at sp+4 until the L_020A7D1C path rewrites it.
        ctx.R6 = ctx.R13 + 0x4;
        // MOV r1, r0
        ctx.R1 = ctx.R0;
        // ADD r0, r6, #0
        {
            uint lhs = ctx.R6;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // BL FUN_020a46e4
        Cycles += JumpCycles(0x020A46E4, true);
        // FUN_020A46E4 gets the buffer address in r0 and FUN_020B0034's result in r1. The words at
        // sp+4 and sp+8 are read after it returns.
        ctx.R14 = 0x020A7CF3;
PushActiveCall(0x020A7CF2);
Funcs.FUN_020A46E4(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7CF2)) return;
L_020A7CF2:
        // LDR r1, [r13, #0x4]
        Cycles += FetchCycles(0x020A7CE0, 4, true);
        ctx.R1 = Word(ctx.R13 + 0x4);
        // LDR r0, =0x08001000
        Cycles += ReadWordCycles(0x020A7DB0);
        // The constant comes from the literal word at 0x020A7DB0, which is why ReadWordCycles is
        // charged for that address.
        ctx.R0 = 0x8001000;
        // CMP r1, r0
        ctx.Z = (ctx.R1 - ctx.R0) == 0;
        // BNE LAB_020a7d9a
        if (!ctx.Z) {
            // Any first word other than 0x08001000 goes to L_020A7D9A, which sends r5 and
            // 0x021094C7 to FUN_020A5B64.
            Cycles += JumpCycles(0x020A7D9A, true);
            goto L_020A7D9A;
        }
        // LDR r4, [r13, #0x8]
        Cycles += FetchCycles(0x020A7CE0, 3, true) + FetchCycles(0x020A7D00, 1, true);
        // r4 takes the second buffer word and is the main operand for the calls on the matching
        // path.
        ctx.R4 = Word(ctx.R13 + 0x8);
        // ADD r0, r4, #0x0
        {
            uint lhs = ctx.R4;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // BL FUN_020a42f0
        Cycles += JumpCycles(0x020A42F0, true);
        ctx.R14 = 0x020A7D03;
PushActiveCall(0x020A7D02);
Funcs.FUN_020A42F0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D02)) return;
L_020A7D02:
        // CMP r0, #0x2
        Cycles += FetchCycles(0x020A7D00, 2, true);
        // Results are tested in the order 2, 0, 1, and 2 and any value outside 0..2 both reach
        // L_020A7D1C. For example, r0 = 5 fails all three tests and takes the unconditional branch
        // there.
        ctx.Z = (ctx.R0 - 0x2) == 0;
        // BEQ LAB_020a7d1c
        if (ctx.Z) {
            Cycles += JumpCycles(0x020A7D1C, true);
            goto L_020A7D1C;
        }
        // CMP r0, #0x0
        Cycles += FetchCycles(0x020A7D00, 2, true);
        ctx.Z = (ctx.R0) == 0;
        // BEQ LAB_020a7d10
        if (ctx.Z) {
            // No goto is needed here: the else branch always jumps away, so leaving this if falls
            // onto L_020A7D10.
            Cycles += JumpCycles(0x020A7D10, true);
        } else {
            // CMP r0, #0x1
            Cycles += FetchCycles(0x020A7D00, 2, true);
            ctx.Z = (ctx.R0 - 0x1) == 0;
            // BEQ LAB_020a7d16
            if (ctx.Z) {
                Cycles += JumpCycles(0x020A7D16, true);
                goto L_020A7D16;
            }
            // B LAB_020a7d1c
            Cycles += FetchCycles(0x020A7D00, 1, true);
            Cycles += JumpCycles(0x020A7D1C, true);
            goto L_020A7D1C;
        }
L_020A7D10:
        // ADD r0, r5, #0x0
        Cycles += FetchCycles(0x020A7D00, 3, true);
        {
            uint lhs = ctx.R5;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // LDR r1, =0x021094d7
        Cycles += ReadWordCycles(0x020A7DB4);
        // r0 is still r5, and this constant belongs to result 0. L_020A7D9E then makes the shared
        // FUN_020A5B64 call.
        ctx.R1 = 0x21094D7;
        // B LAB_020a7d9e
        Cycles += JumpCycles(0x020A7D9E, true);
        goto L_020A7D9E;
L_020A7D16:
        // ADD r0, r5, #0x0
        Cycles += FetchCycles(0x020A7D00, 3, true);
        {
            uint lhs = ctx.R5;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // LDR r1, =0x021094f3
        Cycles += ReadWordCycles(0x020A7DB8);
        // Result 1 differs from result 0 only in this constant.
        ctx.R1 = 0x21094F3;
        // B LAB_020a7d9e
        Cycles += JumpCycles(0x020A7D9E, true);
        goto L_020A7D9E;
L_020A7D1C:
        // ADD r0, r5, #0x0
        Cycles += FetchCycles(0x020A7D00, 2, true) + FetchCycles(0x020A7D20, 1, true);
        {
            uint lhs = ctx.R5;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // BL FUN_020a532c
        Cycles += JumpCycles(0x020A532C, true);
        ctx.R14 = 0x020A7D23;
PushActiveCall(0x020A7D22);
Funcs.FUN_020A532C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D22)) return;
L_020A7D22:
        // MOV r6, #0x1
        Cycles += FetchCycles(0x020A7D20, 3, true);
        // r6 becomes a flag: 1 when FUN_020A532C returned a signed value above 1, and 0 otherwise.
        ctx.R6 = 0x1;
        // CMP r0, #0x1
        {
            uint lhs = ctx.R0;
            uint rhs = 1;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // Only N, Z and V are computed, which are the flags BGT reads. For example, r0 = 2
            // gives result 1 with all three clear, so r6 stays 1. r0 = 1 sets Z, and r0 =
            // 0xFFFFFFFF sets N with V clear; both lead to r6 = 0.
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
        // BGT LAB_020a7d2a
        if (!ctx.Z && ctx.N == ctx.V) {
            Cycles += JumpCycles(0x020A7D2A, true);
        } else {
            // MOV r6, #0x0
            Cycles += FetchCycles(0x020A7D20, 1, true);
            ctx.R6 = 0x0;
        }
L_020A7D2A:
        // CMP r6, #0x0
        Cycles += FetchCycles(0x020A7D20, 2, true);
        ctx.Z = (ctx.R6) == 0;
        // BEQ LAB_020a7d38
        if (ctx.Z) {
            Cycles += JumpCycles(0x020A7D38, true);
        } else {
            // MOV r0, r4
            Cycles += FetchCycles(0x020A7D20, 5, true);
            // With the flag set, FUN_020A6210 runs with r0 = r4, r1 = r5 and r2 = 2 before the
            // shared step.
            ctx.R0 = ctx.R4;
            // ADD r1, r5, #0x0
            uint lhs = ctx.R5;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // MOV r2, #0x2
            ctx.R2 = 0x2;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            // BL FUN_020a6210
            Cycles += JumpCycles(0x020A6210, true);
            ctx.R14 = 0x020A7D39;
PushActiveCall(0x020A7D38);
Funcs.FUN_020A6210(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D38)) return;
        }
L_020A7D38:
        // MOV r0, #0x0
        Cycles += FetchCycles(0x020A7D20, 4, true) + FetchCycles(0x020A7D40, 5, true);
        // The zero stored at [sp] is FUN_020A5C2C's fifth argument, passed on the stack after
        // r0–r3 as the ARM calling convention does. It sits in the 12-byte local area reserved at
        // entry.
        ctx.R0 = 0x0;
        // STR r0, [r13, #0x0]
        Write32(ctx.R13, ctx.R0);
        // MOV r1, r6
        ctx.R1 = ctx.R6;
        // ADD r0, r4, #0x0
        {
            uint lhs = ctx.R4;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // MOV r2, #0x1
        ctx.R2 = 0x1;
        // MOV r3, #0x1
        ctx.R3 = 0x1;
        // MOV r6, #0x1
        ctx.R6 = 0x1;
        // r6 has already been copied to r1, so resetting it to 1 means every later use of r6 on
        // this path sees 1, whatever the flag was.
        ctx.N = (int)ctx.R6 < 0;
        ctx.Z = ctx.R6 == 0;
        // BL FUN_020a5c2c
        Cycles += JumpCycles(0x020A5C2C, true);
        ctx.R14 = 0x020A7D4B;
PushActiveCall(0x020A7D4A);
Funcs.FUN_020A5C2C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D4A)) return;
L_020A7D4A:
        // CMP r0, #0x0
        Cycles += FetchCycles(0x020A7D40, 2, true);
        {
            uint lhs = ctx.R0;
            uint rhs = 0;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
        // BLT LAB_020a7d7c
        if (ctx.N != ctx.V) {
            Cycles += JumpCycles(0x020A7D7C, true);
            goto L_020A7D7C;
        }
        // MOV r0, r5
        Cycles += FetchCycles(0x020A7D40, 5, true);
        ctx.R0 = ctx.R5;
        // MOV r1, r4
        ctx.R1 = ctx.R4;
        // SUB r2, r6, #0x2
        {
            // r6 is 1 here, so r2 becomes 0xFFFFFFFF (-1), N is set and C is clear because 1 < 2.
            // This call gets r5 and r4 in the opposite order from the call at L_020A7D2A.
            uint lhs = ctx.R6;
            uint rhs = 2;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R2 = result;
        }
        // BL FUN_020a6210
        Cycles += JumpCycles(0x020A6210, true);
        ctx.R14 = 0x020A7D59;
PushActiveCall(0x020A7D58);
Funcs.FUN_020A6210(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D58)) return;
L_020A7D58:
        // MOV r0, r4
        Cycles += FetchCycles(0x020A7D40, 4, true);
        ctx.R0 = ctx.R4;
        // ADD r1, r6, #0x0
        {
            uint lhs = ctx.R6;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
        }
        // BL FUN_020a5368
        Cycles += JumpCycles(0x020A5368, true);
        ctx.R14 = 0x020A7D61;
PushActiveCall(0x020A7D60);
Funcs.FUN_020A5368(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D60)) return;
L_020A7D60:
        // ADD r0, r4, #0x0
        Cycles += FetchCycles(0x020A7D60, 3, true);
        {
            uint lhs = ctx.R4;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // BL FUN_020a42f0
        Cycles += JumpCycles(0x020A42F0, true);
        ctx.R14 = 0x020A7D67;
PushActiveCall(0x020A7D66);
Funcs.FUN_020A42F0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D66)) return;
L_020A7D66:
        // CMP r0, #0x0
        Cycles += FetchCycles(0x020A7D60, 2, true);
        {
            // FUN_020A5334 with r4 and 1 runs only when FUN_020A42F0 now returns 0 for r4; any
            // nonzero result skips it.
            uint lhs = ctx.R0;
            uint rhs = 0;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
        // BNE LAB_020a7d72
        if (!ctx.Z) {
            Cycles += JumpCycles(0x020A7D72, true);
        } else {
            // MOV r0, r4
            Cycles += FetchCycles(0x020A7D60, 4, true);
            ctx.R0 = ctx.R4;
            // ADD r1, r6, #0x0
            uint lhs = ctx.R6;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // BL FUN_020a5334
            Cycles += JumpCycles(0x020A5334, true);
            ctx.R14 = 0x020A7D73;
PushActiveCall(0x020A7D72);
Funcs.FUN_020A5334(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D72)) return;
        }
L_020A7D72:
        // ADD r0, r13, #0x4
        Cycles += FetchCycles(0x020A7D60, 3, true);
        // Every path that runs to the end passes the buffer at sp+4 to FUN_020A414C before
        // returning. This path then returns 1.
        ctx.R0 = ctx.R13 + 0x4;
        // BL FUN_020a414c
        Cycles += JumpCycles(0x020A414C, true);
        ctx.R14 = 0x020A7D79;
PushActiveCall(0x020A7D78);
Funcs.FUN_020A414C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D78)) return;
L_020A7D78:
        // MOV r0, #0x1
        Cycles += FetchCycles(0x020A7D60, 2, true);
        ctx.R0 = 0x1;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0;
        // B LAB_020a7dac
        Cycles += JumpCycles(0x020A7DAC, true);
        goto L_020A7DAC;
L_020A7D7C:
        // MOV r0, r4
        Cycles += FetchCycles(0x020A7D60, 2, true) + FetchCycles(0x020A7D80, 2, true);
        // The negative-result path calls FUN_020A5334 with r4 and 1 unconditionally, unlike the
        // path at L_020A7D66.
        ctx.R0 = ctx.R4;
        // ADD r1, r6, #0x0
        {
            uint lhs = ctx.R6;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
        }
        // BL FUN_020a5334
        Cycles += JumpCycles(0x020A5334, true);
        ctx.R14 = 0x020A7D85;
PushActiveCall(0x020A7D84);
Funcs.FUN_020A5334(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D84)) return;
L_020A7D84:
        // ADD r5, #0x38
        Cycles += FetchCycles(0x020A7D80, 6, true);
        // Both addresses advance by 0x38 bytes, so FUN_020A4174 receives r5 + 0x38 in r0 and r4 +
        // 0x38 in r1.
        ctx.R5 = ctx.R5 + 0x38;
        // ADD r4, #0x38
        ctx.R4 = ctx.R4 + 0x38;
        // MOV r0, r5
        ctx.R0 = ctx.R5;
        // ADD r1, r4, #0x0
        {
            uint lhs = ctx.R4;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
        }
        // BL FUN_020a4174
        Cycles += JumpCycles(0x020A4174, true);
        ctx.R14 = 0x020A7D91;
PushActiveCall(0x020A7D90);
Funcs.FUN_020A4174(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D90)) return;
L_020A7D90:
        // ADD r0, r13, #0x4
        Cycles += FetchCycles(0x020A7D80, 3, true);
        ctx.R0 = ctx.R13 + 0x4;
        // BL FUN_020a414c
        Cycles += JumpCycles(0x020A414C, true);
        ctx.R14 = 0x020A7D97;
PushActiveCall(0x020A7D96);
Funcs.FUN_020A414C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7D96)) return;
L_020A7D96:
        // SUB r0, r6, #0x2
        Cycles += FetchCycles(0x020A7D80, 2, true);
        {
            // r6 is 1 on this path, so r0 = 1 - 2 = 0xFFFFFFFF, which is returned as -1.
            uint lhs = ctx.R6;
            uint rhs = 2;
            uint result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // B LAB_020a7dac
        Cycles += JumpCycles(0x020A7DAC, true);
        goto L_020A7DAC;
L_020A7D9A:
        // LDR r1, =0x021094c7
        Cycles += FetchCycles(0x020A7D80, 2, true);
        Cycles += ReadWordCycles(0x020A7DBC);
        // With r0 = r5 and r1 = 0x021094C7, this path joins the result-0 and result-1 paths at
        // L_020A7D9E.
        ctx.R1 = 0x21094C7;
        // ADD r0, r5, #0x0
        {
            uint lhs = ctx.R5;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
L_020A7D9E:
        // BL FUN_020a5b64
        Cycles += FetchCycles(0x020A7D80, 1, true) + FetchCycles(0x020A7DA0, 1, true);
        Cycles += JumpCycles(0x020A5B64, true);
        ctx.R14 = 0x020A7DA3;
PushActiveCall(0x020A7DA2);
Funcs.FUN_020A5B64(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7DA2)) return;
L_020A7DA2:
        // MOV r4, r0
        Cycles += FetchCycles(0x020A7DA0, 4, true);
        // r4 keeps FUN_020A5B64's result across the FUN_020A414C call, which takes r0, and is
        // copied back to r0 as the return value.
        ctx.R4 = ctx.R0;
        // ADD r0, r6, #0x0
        {
            // r6 still holds sp+4 on every path reaching here, because only the L_020A7D1C path
            // rewrites it and that path never joins this one.
            uint lhs = ctx.R6;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
        // BL FUN_020a414c
        Cycles += JumpCycles(0x020A414C, true);
        ctx.R14 = 0x020A7DAB;
PushActiveCall(0x020A7DAA);
Funcs.FUN_020A414C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020A7DAA)) return;
L_020A7DAA:
        // ADD r0, r4, #0x0
        Cycles += FetchCycles(0x020A7DA0, 1, true);
        {
            uint lhs = ctx.R4;
            uint rhs = 0;
            uint result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
        }
L_020A7DAC:
        // ADD r13, #0xc
        Cycles += 1 + FetchCycles(0x020A7DA0, 2, true);
        // Dropping the 12-byte local area leaves r13 pointing at the five words saved at entry.
        ctx.R13 = ctx.R13 + 0xc;
        // LDMIA r13!, {r3-r6, r15}
        uint sp = ctx.R13;
        // r3–r6 come back from the entry stores, and the fifth word becomes the next program
        // counter value.
        ctx.R3 = Read32(sp);
        ctx.R4 = Read32(sp + 4);
        ctx.R5 = Read32(sp + 8);
        ctx.R6 = Read32(sp + 12);
        uint value = Read32(sp + 16);
        Cycles -= SequentialSaving(sp, 5, false);
        ctx.R13 = sp + 20;
        Cycles += JumpCycles(value, (value & 1) != 0);
        // A popped value equal to the caller's return address, ignoring bit 0, ends the method
        // normally.
        if ((value & ~(uint)1) == RETURN_ADDRESS) goto L_Return;
        // The other accepted targets are branch labels inside this method, so control stays here.
        switch (value & ~(uint)1) {
            case 0x020A7D10: goto L_020A7D10;
            case 0x020A7D16: goto L_020A7D16;
            case 0x020A7D1C: goto L_020A7D1C;
            case 0x020A7D2A: goto L_020A7D2A;
            case 0x020A7D38: goto L_020A7D38;
            case 0x020A7D72: goto L_020A7D72;
            case 0x020A7D7C: goto L_020A7D7C;
            case 0x020A7D9A: goto L_020A7D9A;
            case 0x020A7D9E: goto L_020A7D9E;
            case 0x020A7DAC: goto L_020A7DAC;
        }
        // Unsigned subtraction maps 0x020A7CDE..0x020A7DBF onto 0..0xE1, and lower addresses wrap
        // to large values. For example, 0x020A7D40 gives 0x62 and throws, because it lies inside
        // the method but is not a listed label.
        if ((value & ~(uint)1) - 0x020A7CDE < 0xE2) throw JumpError("FUN_020A7CDC", 0x020A7DAE, value);
        // r14 is captured before IndirectJump, so TailJump receives the link value as it stood
        // after the pop, together with the caller's return address.
        uint r14 = ctx.R14;
        IndirectJump(ctx, value);
        TailJump(ctx, r14, RETURN_ADDRESS);
// Bit 5 of CPSR is the Thumb flag. The 0xFFFFFFDF mask clears it, then bit 0 of the return address
// sets it. For example, the return address = 0x020A7DAB leaves Thumb set.
L_Return:
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (value & 1) << 5, 0xFF);
    }
}
}
