using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

[SuppressMessage("ReSharper", "TailRecursiveCall")]
[SuppressMessage("ReSharper", "InconsistentNaming")]
// ReSharper disable once ClassNeverInstantiated.Global
public static partial class Funcs {
public static partial class Original {
// Stack 0x18, pool data refs 0, has_indirect 0
// Leaf: false, Uses FP: false, Uses Vec: false
// Register pressure: GPRs 8, VFP 0, Vec 0
// Callees: FUN_020185C8
public static void FUN_020C17A4(RecompContext ctx) {
    NoteEntry(0x20C17A4);
    // The return address without its Thumb bit; the exit compares the popped return address with
    // it to spot a changed return path.
    uint FLAGS_VERIFY = ctx.R14 & ~1U;
    // After an unwind, execution resumes just after whichever of the two calls was interrupted,
    // skipping the code before it.
    if (HasPendingResume) {
        if (TakePendingResume(0x20C17BE)) goto L0;
        if (TakePendingResume(0x20C17CE)) goto L1;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C17A0, 13, true);
    NoteBlock(ctx, 0x20C17A4);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C17A4);
    var var_218 = ctx.R13;
    // Saves R3-R7 and R14 in the 24 bytes below R13, matching the SUB R13, #0x18 that follows.
    var output_10 = var_218 - 4 * 6;
    Write32(output_10, ctx.R3);
    Write32(output_10 + 4 * 1, ctx.R4);
    Write32(output_10 + 4 * 2, ctx.R5);
    Write32(output_10 + 4 * 3, ctx.R6);
    Write32(output_10 + 4 * 4, ctx.R7);
    Write32(output_10 + 4 * 5, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(output_10, 6, true);
    ctx.R13 = var_218 - 24U; // SUB R13, R13, #0x18
    ctx.R3 = Word(ctx.R0 + 8U); // LDR R3, [R0, #0x8]
    ctx.R2 = Word(ctx.R1 + 8U); // LDR R2, [R1, #0x8]
    ctx.R7 = ctx.R3 - ctx.R2; // SUB R7, R3, R2
    ctx.R2 = Word(ctx.R0); // LDR R2, [R0]
    ctx.R0 = Word(ctx.R1); // LDR R0, [R1]
    // Sign-extends the offset-8 difference into a 64-bit R7:R4 pair.
    ctx.R4 = (uint)((int)ctx.R7 >> 31); // ASR R4, R7, #0x1f
    ctx.R0 = ctx.R2 - ctx.R0; // SUB R0, R2, R0
    ctx.R1 = (uint)((int)ctx.R0 >> 31); // ASR R1, R0, #0x1f
    // R0:R1 and R2:R3 both hold the offset-0 difference, so the callee receives it as both
    // operands; its 64-bit result comes back in R0:R1.
    ctx.R2 = ctx.R0; // MOV R2, R0
    var data = ctx.R1;
    var input = 0U;
    var @out_R3 = data + input;
    ctx.N = (int)@out_R3 < 0;
    ctx.Z = @out_R3 == 0;
    ctx.C = @out_R3 < data;
    ctx.V = (int)((data ^ @out_R3) & (input ^ @out_R3)) < 0;
    ctx.R3 = @out_R3; // ADC R3, R1, #0x0
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8, false);
    ctx.R14 = 0x20C17BF;
    PushActiveCall(0x20C17BE);
    RecompiledFuncs.ARM9.Funcs.FUN_020185C8(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x20C17BE)) return;
    L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C17A0, 1, true) + CPUTiming.FetchCycles(0x20C17C0, 7, true);
    ctx.R6 = ctx.R0; // MOV R6, R0
    ctx.R5 = ctx.R1; // MOV R5, R1
    ctx.R0 = ctx.R7; // MOV R0, R7
    ctx.R1 = ctx.R4; // MOV R1, R4
    ctx.R2 = ctx.R7; // MOV R2, R7
    var data_1 = ctx.R4;
    var input_1 = 0U;
    var @out_R3_1 = data_1 + input_1;
    ctx.N = (int)@out_R3_1 < 0;
    ctx.Z = @out_R3_1 == 0;
    ctx.C = @out_R3_1 < data_1;
    ctx.V = (int)((data_1 ^ @out_R3_1) & (input_1 ^ @out_R3_1)) < 0;
    ctx.R3 = @out_R3_1; // ADC R3, R4, #0x0
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8, false);
    ctx.R14 = 0x20C17CF;
    PushActiveCall(0x20C17CE);
    RecompiledFuncs.ARM9.Funcs.FUN_020185C8(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x20C17CE)) return;
    L1:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C17C0, 9, true) + CPUTiming.FetchCycles(0x20C17E0, 6, true);
    // R4 = 2 << 10 = 0x800, half of 1.0 (0x1000) in 20.12, added before the shift to round to
    // nearest; R7 = 0 carries into the high word.
    ctx.R4 = 2; // MOV R4, #0x2
    ctx.R7 = 0; // MOV R7, #0x0
    ctx.R4 = ctx.R4 << 10; // LSL R4, R4, #0xa
    var data_2 = ctx.R6;
    var input_2 = ctx.R4;
    var @out_R2 = data_2 + input_2;
    ctx.C = @out_R2 < data_2;
    ctx.R2 = @out_R2; // ADDS R2, R6, R4
    ctx.R5 = ctx.R5 + ctx.R7 + (uint)(ctx.C ? 1 : 0); // ADCS R5, R5, R7
    // (hi << 20) | (lo >> 12) keeps the low 32 bits of the 64-bit value shifted right by 12.
    // Example: 0x1000 squared is 0x1000000; adding 0x800 and shifting gives 0x1000, which is 1.0.
    ctx.R3 = ctx.R5 << 20; // LSL R3, R5, #0x14
    ctx.R2 = ctx.R2 >> 12; // LSR R2, R2, #0xc
    ctx.R2 = ctx.R2 | ctx.R3; // ORR R2, R2, R3
    var data_3 = ctx.R0;
    var input_3 = ctx.R4;
    var @out_R3_2 = data_3 + input_3;
    ctx.C = @out_R3_2 < data_3;
    ctx.R3 = @out_R3_2; // ADDS R3, R0, R4
    ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0); // ADCS R1, R1, R7
    ctx.R0 = ctx.R1 << 20; // LSL R0, R1, #0x14
    ctx.R1 = ctx.R3 >> 12; // LSR R1, R3, #0xc
    ctx.R1 = ctx.R1 | ctx.R0; // ORR R1, R1, R0
    var data_4 = ctx.R2;
    var input_4 = ctx.R1;
    var @out_R0 = data_4 + input_4;
    // The final ADDS sets every flag, and the caller sees them.
    ctx.N = (int)@out_R0 < 0;
    ctx.Z = @out_R0 == 0;
    ctx.C = @out_R0 < data_4;
    ctx.V = (int)((data_4 ^ @out_R0) & (input_4 ^ @out_R0)) < 0;
    ctx.R0 = @out_R0; // ADDS R0, R2, R1
    var p_4 = ctx.R13;
    var addr = p_4;
    ctx.R3 = Read32(addr); // LDR R3, [R13], #0x4
    ctx.R4 = Read32(addr + 4 * 1); // LDR R4, [R13], #0x4
    ctx.R5 = Read32(addr + 4 * 2); // LDR R5, [R13], #0x4
    ctx.R6 = Read32(addr + 4 * 3); // LDR R6, [R13], #0x4
    ctx.R7 = Read32(addr + 4 * 4); // LDR R7, [R13], #0x4
    var temp = Read32(addr + 4 * 5); // LDR R14, [R13], #0x4
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
    ctx.R13 = p_4 + 4 * 6;
    Scheduler.Cycles += CPUTiming.JumpCycles(temp, (temp & 1) != 0);
    var FLAGS = temp & ~1U;
    if (FLAGS != FLAGS_VERIFY) {
        // A return address inside this routine's own range is treated as an error rather than
        // followed.
        if (FLAGS - 0x20C17A6 < 70) throw JumpError("FUN_020C17A4", 0x20C17EA, temp);
        var local_14 = ctx.R14;
        IndirectJump(ctx, temp);
        TailJump(ctx, local_14, FLAGS_VERIFY);
    }
    // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((temp & 1) << 5), 0xff);
}
} // Original
} // Funcs
