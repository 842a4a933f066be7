/*
 * Emulates three ARM9 routines on a shared RecompContext, charging Scheduler.Cycles for fetches,
 * loads and jumps as it goes. FUN_02033028 builds a 40-byte record on the emulated stack from the
 * results of FUN_020281F0 and six FUN_02032D04 calls. It passes part of that record, with the
 * object in R5, to FUN_020330B4, then calls a handler read from that object's table while bit 2 of
 * its halfword at offset 314 is cleared. FUN_020330B4 sets bit 0 of the destination's word at +4,
 * copies fields into it and calls helpers, and FUN_02033104 jumps to a fixed target. Each call
 * site marks a resume label so an unwinding scheduler can re-enter mid-routine.
 */
using System;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {

// Original function: FUN_02033028
public static void FUN_02033028(RecompContext ctx) {
    NoteEntry(0x02033028);

    // Caller's return address with bit 0 cleared (bit 0 is the Thumb flag); the epilogue compares
    // the popped return address with it to decide between a normal return and an indirect jump.
    uint _previousThumb = ctx.R14 & 4294967294;
    // When the scheduler unwound during a call, re-entry jumps straight past that call; the
    // prologue is skipped because the stack and registers already hold the in-progress state.
    if (HasPendingResume) {
        if (TakePendingResume(0x02033032)) goto L_02033032;
        if (TakePendingResume(0x02033044)) goto L_02033044;
        if (TakePendingResume(0x0203304e)) goto L_0203304e;
        if (TakePendingResume(0x02033058)) goto L_02033058;
        if (TakePendingResume(0x02033064)) goto L_02033064;
        if (TakePendingResume(0x02033070)) goto L_02033070;
        if (TakePendingResume(0x0203307c)) goto L_0203307c;
        if (TakePendingResume(0x02033086)) goto L_02033086;
        if (TakePendingResume(0x02033092)) goto L_02033092;
        if (TakePendingResume(0x020330a4)) goto L_020330a4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033020, 5, true);

    NoteBlock(ctx, 0x02033028);
    // Pending events run before any stack write, so handlers see the registers as they were on
    // entry.
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02033028);
    // Pushes R3–R7 and LR as six words with R3 at the lowest address; e.g. with SP 0x1000, R3 goes
    // to 0x0FE8, LR to 0x0FFC, and SP ends at 0x0FE8. The epilogue reads them back in the same
    // order.
    uint blockStart_3 = ctx.R13;
    uint saveAddr_3 = blockStart_3 - 24;
    Write32(saveAddr_3, ctx.R3);
    Write32(saveAddr_3 + 4, ctx.R4);
    Write32(saveAddr_3 + 8, ctx.R5);
    Write32(saveAddr_3 + 12, ctx.R6);
    Write32(saveAddr_3 + 16, ctx.R7);
    Write32(saveAddr_3 + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr_3, 6, true);
    ctx.R13 = blockStart_3 - 24;

    // Reserves 40 bytes of locals for the record whose fields sit at SP+0 through SP+36.
    ctx.R13 = ctx.R13 - 40;
    // Moves the argument into R4 so it survives the calls; flags come from an add of zero, so C
    // and V always end false.
    uint x_0203302c_0 = ctx.R0;
    uint rhs_0203302c_0 = 0u;
    ulong full_0203302c_0 = (ulong)x_0203302c_0 + (ulong)rhs_0203302c_0;
    uint result_0203302c_0 = (uint)full_0203302c_0;
    ctx.N = (int)result_0203302c_0 < 0;
    ctx.Z = result_0203302c_0 == 0;
    ctx.C = full_0203302c_0 > uint.MaxValue;
    ctx.V = (int)((x_0203302c_0 ^ result_0203302c_0) & (rhs_0203302c_0 ^ result_0203302c_0)) < 0;
    ctx.R4 = result_0203302c_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
    // Return address is the resume label with bit 0 set, marking a Thumb return (0x02033032 | 1).
    ctx.R14 = 0x02033033; // Return address for function call
    // PushActiveCall records where to resume; if the callee leaves the scheduler unwinding and
    // TryResumeAt does not claim this address, the method returns at once so the unwind
    // propagates.
    PushActiveCall(0x02033032);
    Funcs.FUN_020A532C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033032)) return; // Scheduler resume checkpoint
    L_02033032:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033020, 7, true) + CPUTiming.FetchCycles(0x02033040, 2, true);
    // Fills the record: SP+0 and SP+8 get the first call's result, SP+4 and SP+12 the saved
    // argument. R7 keeps the record base for the calls below, and R0 = 0 is the next call's
    // argument.
    Write32(ctx.R13 + 8, ctx.R0);
    Write32(ctx.R13, ctx.R0);
    ctx.R7 = ctx.R13;
    ctx.R0 = 0;
    Write32(ctx.R13 + 12, ctx.R4);
    Write32(ctx.R13 + 4, ctx.R4);
    uint imm_02033052_1397439024_0 = 0u;
    ctx.N = (int)imm_02033052_1397439024_0 < 0;
    ctx.Z = imm_02033052_1397439024_0 == 0u;
    // R6 = 0 is stored later as the halfword at record+24.
    ctx.R6 = imm_02033052_1397439024_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0, false);
    ctx.R14 = 0x02033045; // Return address for function call
    PushActiveCall(0x02033044);
    Funcs.FUN_020281F0(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033044)) return; // Scheduler resume checkpoint
    L_02033044:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033040, 5, true);
    // R5 keeps the FUN_020281F0 result; it becomes the object passed to FUN_020330B4, whose
    // halfword at +314 and table pointer are used later.
    ctx.R5 = ctx.R0;
    // Each FUN_02032D04 call gets R0 = record base and an index in R1 (0 to 5). Results land at
    // +16 (word), +20 (halfword), +22 (halfword), +28, +32 and +36 (words).
    uint x_02033064_0 = ctx.R7;
    uint rhs_02033064_0 = 0u;
    ulong full_02033064_0 = (ulong)x_02033064_0 + (ulong)rhs_02033064_0;
    uint result_02033064_0 = (uint)full_02033064_0;
    ctx.C = result_02033064_0 < x_02033064_0;
    ctx.V = (int)((x_02033064_0 ^ result_02033064_0) & (rhs_02033064_0 ^ result_02033064_0)) < 0;
    ctx.R0 = result_02033064_0;
    uint imm_0203306a_0_0 = 0u;
    ctx.N = (int)imm_0203306a_0_0 < 0;
    ctx.Z = imm_0203306a_0_0 == 0u;
    ctx.R1 = imm_0203306a_0_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x0203304f; // Return address for function call
    PushActiveCall(0x0203304e);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0203304e)) return; // Scheduler resume checkpoint
    L_0203304e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033040, 5, true);
    Write32(ctx.R13 + 16, ctx.R0);
    uint x_02033078_0 = ctx.R7;
    uint rhs_02033078_0 = 0u;
    ulong full_02033078_0 = (ulong)x_02033078_0 + (ulong)rhs_02033078_0;
    uint result_02033078_0 = (uint)full_02033078_0;
    ctx.C = result_02033078_0 < x_02033078_0;
    ctx.V = (int)((x_02033078_0 ^ result_02033078_0) & (rhs_02033078_0 ^ result_02033078_0)) < 0;
    ctx.R0 = result_02033078_0;
    uint imm_0203307e_1397439377_0 = 1u;
    ctx.N = (int)imm_0203307e_1397439377_0 < 0;
    ctx.Z = imm_0203307e_1397439377_0 == 0u;
    ctx.R1 = imm_0203307e_1397439377_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x02033059; // Return address for function call
    PushActiveCall(0x02033058);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033058)) return; // Scheduler resume checkpoint
    L_02033058:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033040, 4, true) + CPUTiming.FetchCycles(0x02033060, 2, true);
    // R4 is reused as the record base; its earlier value is already stored in the record.
    ctx.R4 = ctx.R13;
    Write16(ctx.R4 + 20, (ushort)ctx.R0);
    uint x_02033092_0 = ctx.R7;
    uint rhs_02033092_0 = 0u;
    ulong full_02033092_0 = (ulong)x_02033092_0 + (ulong)rhs_02033092_0;
    uint result_02033092_0 = (uint)full_02033092_0;
    ctx.C = result_02033092_0 < x_02033092_0;
    ctx.V = (int)((x_02033092_0 ^ result_02033092_0) & (rhs_02033092_0 ^ result_02033092_0)) < 0;
    ctx.R0 = result_02033092_0;
    uint imm_02033098_0_0 = 2u;
    ctx.N = (int)imm_02033098_0_0 < 0;
    ctx.Z = imm_02033098_0_0 == 0u;
    ctx.R1 = imm_02033098_0_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x02033065; // Return address for function call
    PushActiveCall(0x02033064);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033064)) return; // Scheduler resume checkpoint
    L_02033064:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033060, 6, true);
    uint base_0203309c = ctx.R4;
    Write16(base_0203309c + 22, (ushort)ctx.R0);
    // Zero from R6 fills the halfword between the index-2 result and the word at +28.
    Write16(base_0203309c + 24, (ushort)ctx.R6);
    uint x_020330a0_0 = ctx.R7;
    uint rhs_020330a0_0 = 0u;
    ulong full_020330a0_0 = (ulong)x_020330a0_0 + (ulong)rhs_020330a0_0;
    uint result_020330a0_0 = (uint)full_020330a0_0;
    ctx.C = result_020330a0_0 < x_020330a0_0;
    ctx.V = (int)((x_020330a0_0 ^ result_020330a0_0) & (rhs_020330a0_0 ^ result_020330a0_0)) < 0;
    ctx.R0 = result_020330a0_0;
    uint imm_020330a6_1397439367_0 = 3u;
    ctx.N = (int)imm_020330a6_1397439367_0 < 0;
    ctx.Z = imm_020330a6_1397439367_0 == 0u;
    ctx.R1 = imm_020330a6_1397439367_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x02033071; // Return address for function call
    PushActiveCall(0x02033070);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033070)) return; // Scheduler resume checkpoint
    L_02033070:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033060, 6, true);
    Write32(ctx.R13 + 28, ctx.R0);
    uint x_020330b0_0 = ctx.R7;
    uint rhs_020330b0_0 = 0u;
    ulong full_020330b0_0 = (ulong)x_020330b0_0 + (ulong)rhs_020330b0_0;
    uint result_020330b0_0 = (uint)full_020330b0_0;
    ctx.C = result_020330b0_0 < x_020330b0_0;
    ctx.V = (int)((x_020330b0_0 ^ result_020330b0_0) & (rhs_020330b0_0 ^ result_020330b0_0)) < 0;
    ctx.R0 = result_020330b0_0;
    // Index 4 goes in R1, and R6 also takes 4, the bit mask set again at the end.
    ctx.R1 = 4;
    uint imm_020330b8_4_0 = 4u;
    ctx.N = (int)imm_020330b8_4_0 < 0;
    ctx.Z = imm_020330b8_4_0 == 0u;
    ctx.R6 = imm_020330b8_4_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x0203307d; // Return address for function call
    PushActiveCall(0x0203307c);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0203307c)) return; // Scheduler resume checkpoint
    L_0203307c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033060, 2, true) + CPUTiming.FetchCycles(0x02033080, 3, true);
    Write32(ctx.R13 + 32, ctx.R0);
    uint x_020330c2_0 = ctx.R7;
    uint rhs_020330c2_0 = 0u;
    ulong full_020330c2_0 = (ulong)x_020330c2_0 + (ulong)rhs_020330c2_0;
    uint result_020330c2_0 = (uint)full_020330c2_0;
    ctx.C = result_020330c2_0 < x_020330c2_0;
    ctx.V = (int)((x_020330c2_0 ^ result_020330c2_0) & (rhs_020330c2_0 ^ result_020330c2_0)) < 0;
    ctx.R0 = result_020330c2_0;
    uint imm_020330c8_1397439379_0 = 5u;
    ctx.N = (int)imm_020330c8_1397439379_0 < 0;
    ctx.Z = imm_020330c8_1397439379_0 == 0u;
    ctx.R1 = imm_020330c8_1397439379_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
    ctx.R14 = 0x02033087; // Return address for function call
    PushActiveCall(0x02033086);
    Funcs.FUN_02032D04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033086)) return; // Scheduler resume checkpoint
    L_02033086:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033080, 6, true);
    Write32(ctx.R13 + 36, ctx.R0);
    // Arguments for FUN_020330B4: R0 = record+16 (source), R1 = R5 (destination), R2 = 1 so its
    // second helper call runs.
    ctx.R0 = ctx.R13 + 16;
    uint x_020330d0_0 = ctx.R5;
    uint rhs_020330d0_0 = 0u;
    ulong full_020330d0_0 = (ulong)x_020330d0_0 + (ulong)rhs_020330d0_0;
    uint result_020330d0_0 = (uint)full_020330d0_0;
    ctx.C = result_020330d0_0 < x_020330d0_0;
    ctx.V = (int)((x_020330d0_0 ^ result_020330d0_0) & (rhs_020330d0_0 ^ result_020330d0_0)) < 0;
    ctx.R1 = result_020330d0_0;
    uint imm_020330da_0_0 = 1u;
    ctx.N = (int)imm_020330da_0_0 < 0;
    ctx.Z = imm_020330da_0_0 == 0u;
    ctx.R2 = imm_020330da_0_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020330b4, true);
    ctx.R14 = 0x02033093; // Return address for function call
    PushActiveCall(0x02033092);
    Funcs.FUN_020330B4(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x02033092)) return; // Scheduler resume checkpoint
    L_02033092:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033080, 7, true) + CPUTiming.FetchCycles(0x020330a0, 2, true);
    // Charges the literal-pool load that supplies the offset 314.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020330b0);
    ctx.R4 = 314;
    ctx.R0 = 4u;
    // Clears bit 2 of the halfword at R5+314 before the indirect call; e.g. 0x000F becomes 0x000B.
    ctx.R1 = Halfword(ctx.R5 + ctx.R4);
    ctx.R1 = ctx.R1 & ~ctx.R0;
    uint base_020330e6 = ctx.R5;
    uint x_020330e6_0 = base_020330e6;
    uint rhs_020330e6_0 = 0u;
    ulong full_020330e6_0 = (ulong)x_020330e6_0 + (ulong)rhs_020330e6_0;
    uint result_020330e6_0 = (uint)full_020330e6_0;
    ctx.N = (int)result_020330e6_0 < 0;
    ctx.Z = result_020330e6_0 == 0;
    ctx.C = full_020330e6_0 > uint.MaxValue;
    ctx.V = (int)((x_020330e6_0 ^ result_020330e6_0) & (rhs_020330e6_0 ^ result_020330e6_0)) < 0;
    // R0 = R5 gives the handler the object as its first argument.
    ctx.R0 = result_020330e6_0;
    Write16(ctx.R5 + ctx.R4, (ushort)ctx.R1);
    // Loads the object's first word as a table pointer, then its entry at +8; bit 0 of that entry
    // selects Thumb timing.
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 8u);
    uint target_020330f4 = ctx.R1;
    ctx.R14 = 0x020330a5; // Return address for function call
    Scheduler.Cycles += CPUTiming.JumpCycles(target_020330f4, (target_020330f4 & 1) != 0);
    ctx.R14 = 0x020330a5; // Return address for resolved call
    // LookupFunc resolves the address at run time; unlike the direct calls, no PushActiveCall is
    // recorded.
    LookupFunc(target_020330f4)(ctx);
    if (IsUnwinding && !TryResumeAt(0x020330a4)) return; // Call returning into current function
    L_020330a4:
    uint mdLoad_02033114_3_0;
    // The loop repeats only when the popped return address is the label after the indirect call,
    // rerunning the body from there; every other case leaves on the first pass.
    while (true) { // Return to caller via inferred loop
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020330a0, 6, true);
        // Sets bit 2 again from R6 = 4, so 0x000B becomes 0x000F.
        ctx.R0 = Halfword(ctx.R5 + ctx.R4);
        ctx.R0 = ctx.R0 | ctx.R6;
        Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
        uint imm_02033108_0_0 = 0u;
        ctx.N = (int)imm_02033108_0_0 < 0;
        ctx.Z = imm_02033108_0_0 == 0u;
        // Returns 0 in R0.
        ctx.R0 = imm_02033108_0_0;
        // Drops the 40-byte locals first so the six saved words are at SP.
        ctx.R13 = ctx.R13 + 40;
        uint base_02033116 = ctx.R13;
        ctx.R3 = Read32(base_02033116);
        ctx.R4 = Read32(base_02033116 + 4);
        ctx.R5 = Read32(base_02033116 + 8);
        ctx.R6 = Read32(base_02033116 + 12);
        ctx.R7 = Read32(base_02033116 + 16);
        // The saved LR is read into a local and only used as the jump target, never put back into
        // R14.
        mdLoad_02033114_3_0 = Read32(base_02033116 + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(base_02033116, 6, false);
        ctx.R13 = base_02033116 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(mdLoad_02033114_3_0, (mdLoad_02033114_3_0 & 1u) != 0);
        if ((mdLoad_02033114_3_0 & 4294967294) != _previousThumb) {
            if ((mdLoad_02033114_3_0 & 4294967294) == 0x020330a4) {
                continue;
            }
            // A mismatched target inside this routine (0x0203302a up to 0x8a bytes on) raises
            // JumpError; targets elsewhere run through IndirectJump and then TailJump with the
            // current R14.
            if ((mdLoad_02033114_3_0 & 4294967294) - 0x0203302a < 0x8a) {
                throw JumpError("FUN_02033028", 0x020330ae, mdLoad_02033114_3_0);
            }
            uint tmpLR = ctx.R14;
            IndirectJump(ctx, mdLoad_02033114_3_0);
            TailJump(ctx, tmpLR, _previousThumb);
        }
        break;
    }
    // Restore CPU mode variables
    ctx.WriteCPSR((ctx.CPSR & 0b11111111111111111111111111011111) | ((mdLoad_02033114_3_0 & 1) << 5), 0b11111111);

}

// Original function: FUN_020330B4
public static void FUN_020330B4(RecompContext ctx) {
    NoteEntry(0x020330b4);

    // As in FUN_02033028, this keeps the caller's return address without its Thumb bit for the
    // exit comparison.
    uint _previousThumb = ctx.R14 & 4294967294;
    // Two resume labels, one after each helper call.
    if (HasPendingResume) {
        if (TakePendingResume(0x020330e6)) goto L_020330e6;
        if (TakePendingResume(0x02033102)) goto L_02033102;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020330a0, 6, true) + CPUTiming.FetchCycles(0x020330c0, 16, true) + CPUTiming.FetchCycles(0x020330e0, 3, true);

    NoteBlock(ctx, 0x020330b4);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020330b4);
    // Same six-word push of R3–R7 and LR as FUN_02033028; this routine reserves no locals.
    uint blockStart_30 = ctx.R13;
    uint saveAddr_30 = blockStart_30 - 24;
    Write32(saveAddr_30, ctx.R3);
    Write32(saveAddr_30 + 4, ctx.R4);
    Write32(saveAddr_30 + 8, ctx.R5);
    Write32(saveAddr_30 + 12, ctx.R6);
    Write32(saveAddr_30 + 16, ctx.R7);
    Write32(saveAddr_30 + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr_30, 6, true);
    ctx.R13 = blockStart_30 - 24;

    // R4 = destination object, R5 = source pointer, R6 = flag deciding the second helper call.
    ctx.R4 = ctx.R1;
    ctx.R5 = ctx.R0;
    // Reads the word at R4+4, clears bit 0 and sets it again, so only bit 0 is forced on; e.g.
    // 0x10 becomes 0x11.
    ctx.R0 = Loads.Word(ctx.R4 + 4u);
    ctx.R1 = 1u;
    ctx.R0 = ctx.R0 & ~ctx.R1;
    ctx.R3 = ctx.R0;
    ctx.R7 = 1u;
    ctx.R3 = ctx.R3 | ctx.R7;
    Write32(ctx.R4 + 4u, ctx.R3);
    ctx.R6 = ctx.R2;
    ctx.R0 = 1u;
    // R3 keeps that word with bit 0 clear so the second store can set it again.
    ctx.R3 = ctx.R3 & ~ctx.R1;
    // Copies the source's first word to R4+256 (R0 = 1 + 255).
    ctx.R2 = Loads.Word(ctx.R5);
    ctx.R0 = ctx.R0 + 255;
    Write32(ctx.R4 + ctx.R0, ctx.R2);
    ctx.R0 = ctx.R3;
    ctx.R0 = ctx.R0 | ctx.R7;
    Write32(ctx.R4 + 4u, ctx.R0);
    // R0 = R4 + 260 (65 << 2) and R1 = R5 + 4 are the destination and source passed to
    // FUN_0203C018.
    ctx.R0 = 65;
    ctx.R0 = ctx.R0 << 2;
    ctx.R0 = ctx.R4 + ctx.R0;
    uint x_0203312a_0 = ctx.R5;
    uint rhs_0203312a_0 = 4u;
    ulong full_0203312a_0 = (ulong)x_0203312a_0 + (ulong)rhs_0203312a_0;
    uint result_0203312a_0 = (uint)full_0203312a_0;
    ctx.N = (int)result_0203312a_0 < 0;
    ctx.Z = result_0203312a_0 == 0;
    ctx.C = full_0203312a_0 > uint.MaxValue;
    ctx.V = (int)((x_0203312a_0 ^ result_0203312a_0) & (rhs_0203312a_0 ^ result_0203312a_0)) < 0;
    ctx.R1 = result_0203312a_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c018, true);
    ctx.R14 = 0x020330e7; // Return address for function call
    PushActiveCall(0x020330e6);
    Funcs.FUN_0203C018(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020330e6)) return; // Scheduler resume checkpoint
    L_020330e6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020330e0, 2, true);
    // Compares the flag with zero; Z set skips the second helper and goes straight to the
    // epilogue. FUN_02033028 passes 1, so that call takes the else branch.
    uint x_0203312e_0 = ctx.R6;
    uint rhs_0203312e_0 = 0u;
    uint result_0203312e_0 = x_0203312e_0 - rhs_0203312e_0;
    ctx.N = (int)result_0203312e_0 < 0;
    ctx.Z = result_0203312e_0 == 0;
    ctx.C = x_0203312e_0 >= rhs_0203312e_0;
    ctx.V = (int)((x_0203312e_0 ^ rhs_0203312e_0) & (x_0203312e_0 ^ result_0203312e_0)) < 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02033102, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020330e0, 11, true) + CPUTiming.FetchCycles(0x02033100, 1, true);
        // Sets bit 0 of the word at R4+4 again after FUN_0203C018 returns.
        ctx.R1 = Loads.Word(ctx.R4 + 4u);
        ctx.R0 = 1u;
        ctx.R1 = ctx.R1 & ~ctx.R0;
        ctx.R0 = ctx.R1;
        ctx.R0 = ctx.R0 | ctx.R7;
        Write32(ctx.R4 + 4u, ctx.R0);
        // Passes R4+244 and R5+12 to FUN_02029164; with the caller's record at SP+16, that source
        // word is the index-3 result at record+28.
        ctx.R4 = ctx.R4 + 244;
        ctx.R5 = ctx.R5 + 12;
        ctx.R0 = ctx.R4;
        uint x_02033126_0 = ctx.R5;
        uint rhs_02033126_0 = 0u;
        ulong full_02033126_0 = (ulong)x_02033126_0 + (ulong)rhs_02033126_0;
        uint result_02033126_0 = (uint)full_02033126_0;
        ctx.N = (int)result_02033126_0 < 0;
        ctx.Z = result_02033126_0 == 0;
        ctx.C = full_02033126_0 > uint.MaxValue;
        ctx.V = (int)((x_02033126_0 ^ result_02033126_0) & (rhs_02033126_0 ^ result_02033126_0)) < 0;
        ctx.R1 = result_02033126_0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
        ctx.R14 = 0x02033103; // Return address for function call
        PushActiveCall(0x02033102);
        Funcs.FUN_02029164(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02033102)) return; // Scheduler resume checkpoint
    }
    // Both branches join here; R0 is returned as whatever the last helper left in it.
    L_02033102:
    uint mdLoad_0203312a_2_0;
    // The same pop-and-check exit as FUN_02033028, repeating only when the popped address is
    // 0x02033102.
    while (true) { // Return to caller via inferred loop
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02033100, 1, true);
        uint base_02033124 = ctx.R13;
        ctx.R3 = Read32(base_02033124);
        ctx.R4 = Read32(base_02033124 + 4);
        ctx.R5 = Read32(base_02033124 + 8);
        ctx.R6 = Read32(base_02033124 + 12);
        ctx.R7 = Read32(base_02033124 + 16);
        mdLoad_0203312a_2_0 = Read32(base_02033124 + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(base_02033124, 6, false);
        ctx.R13 = base_02033124 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(mdLoad_0203312a_2_0, (mdLoad_0203312a_2_0 & 1u) != 0);
        if ((mdLoad_0203312a_2_0 & 4294967294) != _previousThumb) {
            if ((mdLoad_0203312a_2_0 & 4294967294) == 0x02033102) {
                continue;
            }
            // Mismatched targets inside 0x020330b6 up to 0x4e bytes on raise JumpError; others go
            // through IndirectJump and TailJump.
            if ((mdLoad_0203312a_2_0 & 4294967294) - 0x020330b6 < 0x4e) {
                throw JumpError("FUN_020330B4", 0x02033102, mdLoad_0203312a_2_0);
            }
            uint tmpLR = ctx.R14;
            IndirectJump(ctx, mdLoad_0203312a_2_0);
            TailJump(ctx, tmpLR, _previousThumb);
        }
        break;
    }
    // Restore CPU mode variables
    ctx.WriteCPSR((ctx.CPSR & 0b11111111111111111111111111011111) | ((mdLoad_0203312a_2_0 & 1) << 5), 0b11111111);

}

// Original function: FUN_02033104
public static void FUN_02033104(RecompContext ctx) {
    NoteEntry(0x02033104);

    // Used only for the comparison with the jump target below.
    uint _previousThumb = ctx.R14 & 4294967294;
    // No registers are pushed; the routine ends in a jump rather than a return.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02033100, 9, true);

    NoteBlock(ctx, 0x02033104);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02033104);
    // Forces bit 0 of the word at R0+4 on, keeping its other bits.
    ctx.R3 = Loads.Word(ctx.R0 + 4u);
    ctx.R2 = 1u;
    ctx.R3 = ctx.R3 & ~ctx.R2;
    ctx.R2 = 1u;
    ctx.R2 = ctx.R2 | ctx.R3;
    Write32(ctx.R0 + 4u, ctx.R2);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02033118);
    // The constant in R3 is the jump target, and R0 advances by 244 to become its argument. R14 is
    // not changed, so the target runs with the caller's return address.
    ctx.R3 = 33722724;
    uint x_0203310c_0 = ctx.R0;
    uint rhs_0203310c_0 = 244u;
    ulong full_0203310c_0 = (ulong)x_0203310c_0 + (ulong)rhs_0203310c_0;
    uint result_0203310c_0 = (uint)full_0203310c_0;
    ctx.N = (int)result_0203310c_0 < 0;
    ctx.Z = result_0203310c_0 == 0;
    ctx.C = full_0203310c_0 > uint.MaxValue;
    ctx.V = (int)((x_0203310c_0 ^ result_0203310c_0) & (rhs_0203310c_0 ^ result_0203310c_0)) < 0;
    ctx.R0 = result_0203310c_0;
    uint target_02033110 = ctx.R3;
    Scheduler.Cycles += CPUTiming.JumpCycles(target_02033110, (target_02033110 & 1) != 0);
    // When the target differs from the caller's return address, targets inside 0x02033106 up to
    // 0x16 bytes on raise JumpError, and others run through IndirectJump and then TailJump.
    if ((target_02033110 & 4294967294) != _previousThumb) {
        if ((target_02033110 & 4294967294) - 0x02033106 < 0x16) {
            throw JumpError("FUN_02033104", 0x02033114, target_02033110);
        }
        uint tmpLR = ctx.R14;
        IndirectJump(ctx, target_02033110);
        TailJump(ctx, tmpLR, _previousThumb);
    }
    // Restore CPU mode variables
    ctx.WriteCPSR((ctx.CPSR & 0b11111111111111111111111111011111) | ((ctx.R14 & 1) << 5), 0b11111111);

}

}
}
}
