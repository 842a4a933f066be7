/*
 * Emulates an ARM9 routine that fills the record at R0 from the two halfwords at offsets 0x10 and
 * 0x12 of the record at R1. A jump table indexed by R2 picks one of four layouts, and R3 is used
 * as a flag. Each layout writes 16-bit values at offsets 8 to 28 of the destination, some of them
 * negated or scaled by 16 or 32, and one layout also swaps two words and calls FUN_0202B234 and
 * FUN_0202B228 on field pairs. Every path then multiplies four words by 4096 and, when R3 is
 * nonzero, calls FUN_0202B234 once more. Guest registers, flags, memory and the cycle count are
 * shared through ctx and the NTRModern statics.
 */
#pragma warning disable CS0253// Possible unintended reference comparison; right hand side needs cast

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
/*
* --------------------------------------------------------------
* Function: FUN_0202B0BC
* Returns: unit
* --------------------------------------------------------------
*/
// @ 0x0202B0BC: 
public static void FUN_0202B0BC(LibRecomp.RecompContext ctx) {
    LibRecomp.ARM9.Recomp.NoteEntry(0x0202B0BCu);
    // Holds the caller's return address with the Thumb bit cleared; the epilogue compares the
    // popped return address against it to tell a normal return from a jump elsewhere.
    uint LR = ctx.R14 & 0xFFFFFFFE;
    // When the runtime holds a pending resume, control re-enters at the label whose guest address
    // matches and skips the prologue; 0x0202B1A2 maps to the epilogue.
    if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B0E6u)) goto LONG_JUMP_000;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B0FEu)) goto LONG_JUMP_001;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B104u)) goto LONG_JUMP_002;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B11Au)) goto LONG_JUMP_003;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B146u)) goto LONG_JUMP_004;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B158u)) goto LONG_JUMP_005;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B15Au)) goto LONG_JUMP_006;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B15Cu)) goto LONG_JUMP_007;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B16Eu)) goto LONG_JUMP_008;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B17Au)) goto LONG_JUMP_009;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202B1A2u)) goto after_BL;

    }
    // Charges fetch cycles for the first block, then lets the scheduler run any due events before
    // guest state changes.
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0A0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0C0u, 11, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202B0BCu);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202B0BCu);
    // Pushes R3, R4, R5 and the return address as four words; the epilogue pops them in the same
    // order, so both must stay in step.
    ctx.R13 = (ctx.R13 - 16);
    NTRModern.ARM9.Memory.Write32((ctx.R13), ctx.R3);
    NTRModern.ARM9.Memory.Write32((ctx.R13 + 4), ctx.R4);
    NTRModern.ARM9.Memory.Write32((ctx.R13 + 8), ctx.R5);
    NTRModern.ARM9.Memory.Write32((ctx.R13 + 12), ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((ctx.R13), 4, true);
    // From here R4 points to the destination record and R5 holds the fourth argument, which later
    // selects the extra transforms.
    ctx.R4 = ctx.R0;
    ctx.R0 = ctx.R1;
    ctx.R5 = ctx.R3;
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x00000012);
    ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x00000010);
    ctx.R0 = 0;
    // Clears words 0 and 4 of the destination and stores the source halfwords, zero-extended, as
    // words 16 and 20; when R2 is out of range, only these fields are set before the final
    // scaling.
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 4), ctx.R0);
    NTRModern.ARM9.Memory.Write32((ctx.R4), ctx.R0);
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 16), ctx.R3);
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 20), ctx.R1);
    uint tmp_0 = ctx.R2;
    uint tmp_1 = 0x00000003;
    uint tmp_2 = tmp_0 - tmp_1;
    // Unsigned compare with 3: only when R2 is above 3 (C set, Z clear) is the jump table skipped,
    // so a value that is negative as a signed int also takes this exit.
    ctx.Z = (tmp_2 == 0);
    ctx.C = (tmp_0 >= tmp_1);
    if (ctx.C && !ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B17Au, true);
        goto LONG_JUMP_009;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0C0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0E0u, 1, true);
    // Reads an offset byte from the table at 0x0202B0E2 + R2, passes it through the 16-bit shift
    // pair and adds it to 0x0202B0E4 to form the case target; any target not listed below throws
    // SwitchError.
    ctx.R2 = (ctx.R2 + 0x0202B0DCu);
    ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + 0x00000006);
    ctx.R2 = (ctx.R2 << 16);
    tmp_0 = ctx.R2;
    tmp_1 = 0x00000010;
    tmp_2 = (uint)((int)tmp_0 >> (int)tmp_1);
    ctx.R2 = tmp_2;
    uint tmp_3 = 0x0202B0E4u + ctx.R2;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_3, true);
    switch (tmp_3 & 0xFFFFFFFE) {
        case 0x0202B0E6:
            goto LONG_JUMP_000;
            break;
        case 0x0202B104:
            goto LONG_JUMP_002;
            break;
        case 0x0202B11A:
            goto LONG_JUMP_003;
            break;
        case 0x0202B15C:
            goto LONG_JUMP_007;
            break;
        default:
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0202B0BC", 0x0202B0E0u, tmp_3);
    }
LONG_JUMP_000:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0E0u, 12, true);
    // R0 is still 0 here, so this chain of store and signed reload leaves fields 28, 12, 10 and 8
    // all zero.
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 28), (ushort)ctx.R0);
    ctx.R0 = 0x0000001C;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 12), (ushort)ctx.R0);
    ctx.R0 = 0x0000000C;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 10), (ushort)ctx.R0);
    ctx.R0 = 0x0000000A;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 8), (ushort)ctx.R0);
    // Scales the offset-0x10 halfword by 32 and keeps the low 16 bits, e.g. 0x0010 becomes 0x0200
    // while 0x0800 wraps to 0.
    ctx.R0 = ctx.R3 << 0x5;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 24), (ushort)ctx.R0);
LONG_JUMP_001:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B0E0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B100u, 2, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202B0FEu);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202B0FEu);
    // Field 26 gets the offset-0x12 halfword times 32; LONG_JUMP_000 falls through to here, and
    // LONG_JUMP_003 reaches it through LONG_JUMP_006 when R5 is zero.
    ctx.R0 = ctx.R1 << 0x5;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 26), (ushort)ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B17Au, true);
    goto LONG_JUMP_009;
LONG_JUMP_002:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B100u, 11, true);
    // Zeroes fields 28 and 12, sets field 24 to the offset-0x10 halfword times 16 and field 8 to
    // its negation, e.g. 0x0010 gives 0x0100 and 0xFF00.
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 28), (ushort)ctx.R0);
    ctx.R0 = 0x0000001C;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 12), (ushort)ctx.R0);
    ctx.R0 = ctx.R3 << 0x4;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 24), (ushort)ctx.R0);
    ctx.R0 = 0x00000018;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    ctx.R0 = 0x00000000 - ctx.R0;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 8), (ushort)ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B16Eu, true);
    goto LONG_JUMP_008;
LONG_JUMP_003:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B100u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B120u, 10, true);
    // Sets fields 28, 12, 24 and 8 as LONG_JUMP_002 does, but works in R2 so that R0 stays 0 for
    // the store to field 10.
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 28), (ushort)ctx.R0);
    ctx.R2 = 0x0000001C;
    ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 12), (ushort)ctx.R2);
    ctx.R2 = ctx.R3 << 0x4;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 24), (ushort)ctx.R2);
    ctx.R2 = 0x00000018;
    ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R2);
    ctx.R2 = 0x00000000 - ctx.R2;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 8), (ushort)ctx.R2);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 10), (ushort)ctx.R0);
    // A zero R5 ends this case with the plain times-32 value in field 26; otherwise field 26 gets
    // the negated times-32 value and two helper calls follow.
    tmp_0 = ctx.R5;
    ctx.Z = (tmp_0 == 0);
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B15Au, true);
        goto LONG_JUMP_006;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B120u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B140u, 3, true);
    ctx.R0 = ctx.R1 << 0x5;
    ctx.R0 = 0x00000000 - ctx.R0;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 26), (ushort)ctx.R0);
    // Passes pointers to fields 8 and 24 in R0 and R1.
    ctx.R0 = ctx.R4;
    ctx.R1 = ctx.R4;
    ctx.R0 = (ctx.R0 + 8);
    uint l_R1 = ctx.R1;
    uint tmp_5 = 0x00000018;
    uint tmp_6 = (uint)l_R1 + tmp_5;
    ctx.N = ((int)(tmp_6) < 0);
    ctx.Z = (tmp_6 == 0);
    ctx.C = (tmp_6 < l_R1);
    ctx.V = ((((l_R1 ^ tmp_6) & (tmp_5 ^ tmp_6)) >> 31) != 0);
    ctx.R1 = tmp_6;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B234u, true);
    // The return address has bit 0 set to mark Thumb state. The active-call push and pop bracket
    // the call, and if the runtime is unwinding and cannot resume here, the method returns at
    // once.
    ctx.R14 = 0x0202B147u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0202B146u);
    Funcs.FUN_0202B234(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202B146u)) return;
LONG_JUMP_004:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B140u, 9, true);
    // Swaps the values now held in words 0 and 16 of the destination, then passes pointers to
    // words 4 and 20 to FUN_0202B228.
    ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4));
    ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 16));
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 16), ctx.R1);
    ctx.R1 = ctx.R4;
    NTRModern.ARM9.Memory.Write32((ctx.R4), ctx.R0);
    ctx.R0 = (ctx.R4 + 4);
    uint l_R1_0 = ctx.R1;
    uint tmp_9 = 0x00000014;
    uint tmp_10 = (uint)l_R1_0 + tmp_9;
    ctx.N = ((int)(tmp_10) < 0);
    ctx.Z = (tmp_10 == 0);
    ctx.C = (tmp_10 < l_R1_0);
    ctx.V = ((((l_R1_0 ^ tmp_10) & (tmp_9 ^ tmp_10)) >> 31) != 0);
    ctx.R1 = tmp_10;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B228u, true);
    ctx.R14 = 0x0202B159u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0202B158u);
    Funcs.FUN_0202B228(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202B158u)) return;
LONG_JUMP_005:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B140u, 1, true);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B17Au, true);
    goto LONG_JUMP_009;
LONG_JUMP_006:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B140u, 1, true);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B0FEu, true);
    goto LONG_JUMP_001;
LONG_JUMP_007:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B140u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B160u, 7, true);
    // Zeroes fields 28, 12 and 8, sets field 24 to the offset-0x10 halfword times 32, then falls
    // into LONG_JUMP_008.
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 28), (ushort)ctx.R0);
    ctx.R0 = 0x0000001C;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 12), (ushort)ctx.R0);
    ctx.R0 = 0x0000000C;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 8), (ushort)ctx.R0);
    ctx.R0 = ctx.R3 << 0x5;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 24), (ushort)ctx.R0);
LONG_JUMP_008:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B160u, 6, true);
    // Field 26 gets the offset-0x12 halfword times 16 and field 10 its negation; LONG_JUMP_002
    // jumps here and LONG_JUMP_007 falls through.
    ctx.R0 = ctx.R1 << 0x4;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 26), (ushort)ctx.R0);
    ctx.R0 = 0x0000001A;
    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
    ctx.R0 = 0x00000000 - ctx.R0;
    NTRModern.ARM9.Memory.Write16((ctx.R4 + 10), (ushort)ctx.R0);
LONG_JUMP_009:
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B160u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B180u, 11, true);
    // Shifts words 0, 16, 4 and 20 left by 12, multiplying each by 4096 and dropping the top bits,
    // e.g. 16 becomes 0x10000; every path, including R2 above 3, passes here.
    ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4));
    ctx.R0 = ctx.R0 << 0xC;
    NTRModern.ARM9.Memory.Write32((ctx.R4), ctx.R0);
    ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 16));
    ctx.R0 = ctx.R0 << 0xC;
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 16), ctx.R0);
    ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 4));
    ctx.R0 = ctx.R0 << 0xC;
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 4), ctx.R0);
    ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R4 + 20));
    ctx.R0 = ctx.R0 << 0xC;
    NTRModern.ARM9.Memory.Write32((ctx.R4 + 20), ctx.R0);
    // Only the Z flag of this compare is read: a zero R5 skips the final call.
    tmp_0 = ctx.R5;
    tmp_1 = 0x00000000;
    tmp_2 = tmp_0 - tmp_1;
    ctx.N = ((int)(tmp_2) < 0);
    ctx.Z = (tmp_2 == 0);
    ctx.C = (tmp_0 >= tmp_1);
    ctx.V = ((((tmp_0 ^ tmp_1) & (tmp_0 ^ tmp_2)) >> 31) != 0);
    if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B1A2u, true);
        goto after_BL;
    }
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B180u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B1A0u, 1, true);
    // Passes pointers to fields 10 and 26; R4 is overwritten here, but the epilogue restores it
    // from the stack.
    ctx.R0 = ctx.R4;
    ctx.R4 = (ctx.R4 + 26);
    ctx.R0 = (ctx.R0 + 10);
    uint l_R4 = ctx.R4;
    tmp_5 = 0x00000000;
    tmp_6 = (uint)l_R4 + tmp_5;
    ctx.N = ((int)(tmp_6) < 0);
    ctx.Z = (tmp_6 == 0);
    ctx.C = (tmp_6 < l_R4);
    ctx.V = ((((l_R4 ^ tmp_6) & (tmp_5 ^ tmp_6)) >> 31) != 0);
    ctx.R1 = tmp_6;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B234u, true);
    ctx.R14 = 0x0202B1A3u;
    LibRecomp.ARM9.Recomp.PushActiveCall(0x0202B1A2u);
    Funcs.FUN_0202B234(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202B1A2u)) return;
after_BL:
    uint g_R14 = 0;
    do {
    NTRModern.ARM9.Scheduler.Cycles += 0x00000001 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202B1A0u, 1, true);
    // Pops R3, R4, R5 and the return address that the prologue pushed, and credits the
    // sequential-load saving.
    uint tmp_160 = ctx.R13;
    uint tmp_161 = tmp_160;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(tmp_161);
    ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp_161 + 4);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp_161 + 8);
    g_R14 = NTRModern.ARM9.Memory.Read32(tmp_161 + 12);
    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_161, 4, false);
    ctx.R13 = (tmp_160 + 16);
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(g_R14, (g_R14 & 1) != 0);
    // A popped address equal to the entry LR is the normal return; an address matching one of this
    // method's labels re-enters that label.
    if ((g_R14 & 0xFFFFFFFE) == LR) break;
    switch (g_R14 & 0xFFFFFFFE) {
        case 0x0202B0E6:
            goto LONG_JUMP_000;
            break;
        case 0x0202B0FE:
            goto LONG_JUMP_001;
            break;
        case 0x0202B104:
            goto LONG_JUMP_002;
            break;
        case 0x0202B11A:
            goto LONG_JUMP_003;
            break;
        case 0x0202B15A:
            goto LONG_JUMP_006;
            break;
        case 0x0202B15C:
            goto LONG_JUMP_007;
            break;
        case 0x0202B16E:
            goto LONG_JUMP_008;
            break;
        case 0x0202B17A:
            goto LONG_JUMP_009;
            break;
        case 0x0202B1A2:
            goto after_BL;
            break;
        default:
            {
                // An address inside this method's range that is not a known label throws
                // JumpError; any other address is handed to IndirectJump and then TailJump.
                if ((g_R14 & 0xFFFFFFFE) >= 0x0202B0BEu && (g_R14 & 0xFFFFFFFE) <= 0x0202B1A3u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202B0BC", 0x0202B1A2u, g_R14);
                }
                uint tmp_163 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, g_R14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_163, LR); // tail jump
            }
            break;
    }
    } while (false);
    // Sets the T bit (bit 5) from bit 0 of the popped return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((g_R14 & 0x00000001) << 5), 0xFF);
}
    }
}
