/*
 * Decides between two paths using a block reached through the pointer stored at 35250668. If that
 * block's first word is zero, or its field at +12 is outside 162..164, it fills a 256-byte stack
 * buffer with three helper calls and returns whatever FUN_020A5B64 gives back for the incoming
 * argument and that buffer. Otherwise it runs a loop that reads a halfword on each pass, moves a
 * row and column cursor over cells 1..12, and edits a value of up to 8 digits that is kept with
 * its digit count in the block. When the loop ends, the value and count are checked against a
 * result of FUN_02032D04, the outcome goes to FUN_020A4490, and the routine returns 1. Every call
 * registers its site for unwinding, and both the resume list at entry and the switch after the
 * final pop can re-enter the body at a labelled block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_020D246C(RecompContext ctx)
{
    Recomp.NoteEntry(34415724u);
    uint entryReturn = ctx.R14 & ~1u;
    // When resuming after an unwind, this jumps straight to the block recorded for the pending
    // address instead of running the prologue again.
    if (Recomp.HasPendingResume) {
    // Each address matches a label below. Jumping there skips the register push and the frame
    // allocation, so R13 must already point at this routine's 284-byte frame when a resume is
    // taken.
    if (Recomp.TakePendingResume(34415734u)) goto block_1;
    if (Recomp.TakePendingResume(34415762u)) goto block_2;
    if (Recomp.TakePendingResume(34415764u)) goto block_3;
    if (Recomp.TakePendingResume(34415778u)) goto block_4;
    if (Recomp.TakePendingResume(34415788u)) goto block_5;
    if (Recomp.TakePendingResume(34415794u)) goto block_6;
    if (Recomp.TakePendingResume(34415802u)) goto block_7;
    if (Recomp.TakePendingResume(34415810u)) goto block_8;
    if (Recomp.TakePendingResume(34415812u)) goto block_9;
    if (Recomp.TakePendingResume(34415830u)) goto block_10;
    if (Recomp.TakePendingResume(34415834u)) goto block_11;
    if (Recomp.TakePendingResume(34415864u)) goto block_12;
    if (Recomp.TakePendingResume(34415886u)) goto block_13;
    if (Recomp.TakePendingResume(34415898u)) goto block_14;
    if (Recomp.TakePendingResume(34415914u)) goto block_15;
    if (Recomp.TakePendingResume(34415926u)) goto block_16;
    if (Recomp.TakePendingResume(34415950u)) goto block_17;
    if (Recomp.TakePendingResume(34415962u)) goto block_18;
    if (Recomp.TakePendingResume(34415984u)) goto block_19;
    if (Recomp.TakePendingResume(34415996u)) goto block_20;
    if (Recomp.TakePendingResume(34416022u)) goto block_21;
    if (Recomp.TakePendingResume(34416048u)) goto block_22;
    if (Recomp.TakePendingResume(34416052u)) goto block_23;
    if (Recomp.TakePendingResume(34416062u)) goto block_24;
    if (Recomp.TakePendingResume(34416064u)) goto block_25;
    if (Recomp.TakePendingResume(34416074u)) goto block_26;
    if (Recomp.TakePendingResume(34416092u)) goto block_27;
    if (Recomp.TakePendingResume(34416100u)) goto block_28;
    if (Recomp.TakePendingResume(34416106u)) goto block_29;
    if (Recomp.TakePendingResume(34416108u)) goto block_30;
    if (Recomp.TakePendingResume(34416126u)) goto block_31;
    if (Recomp.TakePendingResume(34416148u)) goto block_32;
    if (Recomp.TakePendingResume(34416154u)) goto block_33;
    if (Recomp.TakePendingResume(34416160u)) goto block_34;
    if (Recomp.TakePendingResume(34416170u)) goto block_35;
    if (Recomp.TakePendingResume(34416202u)) goto block_36;
    if (Recomp.TakePendingResume(34416228u)) goto block_37;
    if (Recomp.TakePendingResume(34416234u)) goto block_38;
    if (Recomp.TakePendingResume(34416244u)) goto block_39;
    if (Recomp.TakePendingResume(34416258u)) goto block_40;
    if (Recomp.TakePendingResume(34416262u)) goto block_41;
    if (Recomp.TakePendingResume(34416270u)) goto block_42;
    if (Recomp.TakePendingResume(34416290u)) goto block_43;
    if (Recomp.TakePendingResume(34416296u)) goto block_44;
    if (Recomp.TakePendingResume(34416302u)) goto block_45;
    if (Recomp.TakePendingResume(34416304u)) goto block_46;
    if (Recomp.TakePendingResume(34416316u)) goto block_47;
    if (Recomp.TakePendingResume(34416324u)) goto block_48;
    if (Recomp.TakePendingResume(34416332u)) goto block_49;
    if (Recomp.TakePendingResume(34416338u)) goto block_50;
    if (Recomp.TakePendingResume(34416340u)) goto block_51;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415712u, 5, true);
    Recomp.NoteBlock(ctx, 34415724u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34415724u);
    uint sp_N447 = ctx.R13;
    // Pushes R4-R7 and R14: 5 words, 20 bytes. The 284-byte frame below holds [sp] for the fifth
    // call argument, sp+4 for the loop flag, sp+8 for the column, sp+12/sp+20 for the FUN_020A532C
    // result, sp+16/sp+24 for the incoming R0, and sp+28 for a buffer.
    uint spAddr_N447 = sp_N447 - 20u;
    Memory.Write32(spAddr_N447, ctx.R4);
    Memory.Write32(spAddr_N447 + 4u, ctx.R5);
    Memory.Write32(spAddr_N447 + 8u, ctx.R6);
    Memory.Write32(spAddr_N447 + 12u, ctx.R7);
    Memory.Write32(spAddr_N447 + 16u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_N447, 5, true);
    ctx.R13 = sp_N447 - 20u;
    ctx.R13 = ctx.R13 - 284u;
    // R4 keeps the incoming argument across the call, because R0 is overwritten by the result.
    uint _s6 = ctx.R0;
    uint _r7 = 0;
    uint _r8 = _s6 + _r7;
    // Adding zero leaves the value unchanged. N and Z come from the argument, and C and V always
    // end up false, which matches the flags of a plain move.
    ctx.N = (int)_r8 < 0;
    ctx.Z = _r8 == 0u;
    ctx.C = _r8 < _s6;
    ctx.V = (((_s6 ^ _r8) & (_r7 ^ _r8)) & 0x80000000u) != 0;
    ctx.R4 = _r8;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
    // The return address is odd, which marks it as Thumb.
    ctx.R14 = 0x020D2477;
    {
        // The call is bracketed by its site address. This is the same address that TryResumeAt
        // checks after the call and that the resume list at entry checks, so an unwind can restart
        // at block_1. The same pattern repeats for every call below.
        Recomp.PushActiveCall(34415734u);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        // If an unwind is in progress, control stops here unless TryResumeAt accepts this call
        // site.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415734u)) return;
    }
    block_1:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415712u, 5, true) + CPUTiming.FetchCycles(34415744u, 7, true);
    // The frame now holds result, argument, result, argument at sp+12..sp+24. FUN_020D240C builds
    // the same four-word layout at its own sp and also passes it to FUN_02032D04 with R1 = 0, as
    // block_42 does here with sp+12.
    Memory.Write32(ctx.R13 + 20u, ctx.R0);
    Memory.Write32(ctx.R13 + 12u, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416344u);
    ctx.R0 = 35250668u;
    Memory.Write32(ctx.R13 + 24u, ctx.R4);
    // R1 receives the pointer stored at 35250668. The state block used for the rest of the routine
    // sits 576 bytes past the address it holds.
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R0 = 9u;
    ctx.R0 = ctx.R0 << 6;
    Memory.Write32(ctx.R13 + 16u, ctx.R4);
    // R4 = word at 35250668 plus 576 (9 << 6). From here on R4 is the base for fields +0, +12, +32
    // (cell), +36 (value) and +40 (digit count).
    ctx.R4 = ctx.R1 + ctx.R0;
    ctx.R0 = Loads.Word(ctx.R4);
    uint _s12 = ctx.R0;
    ctx.Z = _s12 == 0u;
    // The word at R4 is turned into a 0 or 1 flag in R0: block_2 loads 0 and the other path loads
    // 1. block_3 then branches on that flag, so any nonzero word counts as set.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415762u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415744u, 2, true);
        ctx.R0 = 1;
        Scheduler.Cycles += CPUTiming.JumpCycles(34415764u, true);
        goto block_3;
    }
    block_2:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415744u, 1, true);
    ctx.R0 = 0;
    block_3:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415744u, 2, true);
    uint _s29 = ctx.R0;
    ctx.Z = _s29 == 0u;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415778u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415744u, 3, true);
        // Signed compare: only values 162 through 164 reach the number entry at block_9. Anything
        // else, or a zero word at R4, takes the buffer path at block_4.
        ctx.R0 = Loads.Word(ctx.R4 + 12u);
        uint _s31 = ctx.R0;
        uint _s32 = 162u;
        // Worked values: with 163, 163 - 162 = 1, so the value is not below 162, and 163 - 164 =
        // -1, so it is at most 164 and control goes to block_9. With 165, the second compare gives
        // 1, so it falls through to block_4. With 100, the first compare goes straight to block_4.
        uint _r2970 = _s31 - _s32;
        ctx.N = (int)_r2970 < 0;
        ctx.V = (((_s31 ^ _s32) & (_s31 ^ _r2970)) & 0x80000000u) != 0;
        bool cond32 = ctx.N != ctx.V;
        if (cond32) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34415778u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34415744u, 1, true) + CPUTiming.FetchCycles(34415776u, 1, true);
            uint _s2982 = ctx.R0;
            uint _s2983 = 164u;
            uint _r2985 = _s2982 - _s2983;
            ctx.N = (int)_r2985 < 0;
            ctx.Z = _r2985 == 0u;
            ctx.V = (((_s2982 ^ _s2983) & (_s2982 ^ _r2985)) & 0x80000000u) != 0;
            bool cond2984 = ctx.Z || ctx.N != ctx.V;
            if (cond2984) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34415812u, true);
                goto block_9;
            }
        }
    }
    block_4:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415776u, 5, true);
    // The buffer runs from sp+28 to the end of the 284-byte frame, which is 256 bytes.
    ctx.R4 = ctx.R13 + 28u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416348u);
    // FUN_0200FD34 receives the buffer address in R0 and this constant in R1. R4 holds on to the
    // buffer address, so it stays available after the call.
    ctx.R1 = 34680737u;
    uint _s36 = ctx.R4;
    uint _s37 = 0u;
    uint _r38 = _s36 + _s37;
    ctx.N = (int)_r38 < 0;
    ctx.Z = _r38 == 0u;
    ctx.C = _r38 < _s36;
    ctx.V = (((_s36 ^ _r38) & (_s37 ^ _r38)) & 0x80000000u) != 0;
    ctx.R0 = _r38;
    Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
    ctx.R14 = 0x020D24AD;
    {
        Recomp.PushActiveCall(34415788u);
        Funcs.FUN_0200FD34(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415788u)) return;
    }
    block_5:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415776u, 3, true);
    // R0 may have been changed by the call, so the buffer address is copied back from R4 to become
    // the only argument to FUN_0200FD20.
    uint _s39 = ctx.R4;
    uint _s40 = 0u;
    uint _r41 = _s39 + _s40;
    ctx.N = (int)_r41 < 0;
    ctx.Z = _r41 == 0u;
    ctx.C = _r41 < _s39;
    ctx.V = (((_s39 ^ _r41) & (_s40 ^ _r41)) & 0x80000000u) != 0;
    ctx.R0 = _r41;
    Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
    ctx.R14 = 0x020D24B3;
    {
        Recomp.PushActiveCall(34415794u);
        Funcs.FUN_0200FD20(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415794u)) return;
    }
    block_6:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415776u, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416352u);
    ctx.R1 = 34680708u;
    uint _s43 = ctx.R4;
    // The R0 returned by FUN_0200FD20 is used as an offset into the buffer for the next call.
    uint _s44 = ctx.R0;
    uint _r45 = _s43 + _s44;
    ctx.N = (int)_r45 < 0;
    ctx.Z = _r45 == 0u;
    ctx.C = _r45 < _s43;
    ctx.V = (((_s43 ^ _r45) & (_s44 ^ _r45)) & 0x80000000u) != 0;
    ctx.R0 = _r45;
    Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
    ctx.R14 = 0x020D24BB;
    {
        Recomp.PushActiveCall(34415802u);
        Funcs.FUN_0200FBC4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415802u)) return;
    }
    block_7:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415776u, 3, true) + CPUTiming.FetchCycles(34415808u, 1, true);
    // Whatever FUN_020A5B64 returns in R0 is left unchanged through block_51 and becomes this
    // routine's return value.
    ctx.R0 = Loads.Word(ctx.R13 + 16u);
    // FUN_020A5B64 receives the incoming argument, reloaded from sp+16, in R0 and the buffer start
    // in R1.
    uint _s47 = ctx.R4;
    uint _s48 = 0u;
    uint _r49 = _s47 + _s48;
    ctx.N = (int)_r49 < 0;
    ctx.Z = _r49 == 0u;
    ctx.C = _r49 < _s47;
    ctx.V = (((_s47 ^ _r49) & (_s48 ^ _r49)) & 0x80000000u) != 0;
    ctx.R1 = _r49;
    Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
    ctx.R14 = 0x020D24C3;
    {
        Recomp.PushActiveCall(34415810u);
        Funcs.FUN_020A5B64(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415810u)) return;
    }
    block_8:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415808u, 1, true);
    // This path skips block_50, so the constant 1 loaded there is returned only by the
    // number-entry path.
    Scheduler.Cycles += CPUTiming.JumpCycles(34416340u, true);
    goto block_51;
    block_9:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415808u, 9, true);
    // The initial entry state is cell 1, value 1 - 2 = -1 (the empty marker used below), and digit
    // count 0.
    ctx.R0 = 1;
    Memory.Write32(ctx.R4 + 32u, ctx.R0);
    uint _s51 = ctx.R0;
    uint _s52 = 2u;
    uint _r53 = _s51 - _s52;
    ctx.V = (((_s51 ^ _s52) & (_s51 ^ _r53)) & 0x80000000u) != 0;
    ctx.R0 = _r53;
    Memory.Write32(ctx.R4 + 36u, ctx.R0);
    ctx.R0 = 0;
    Memory.Write32(ctx.R4 + 40u, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416356u);
    // R5 temporarily holds the address of the halfword polled by the wait loop. It is repointed at
    // the value field once the loop ends.
    ctx.R5 = 34771356u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416360u);
    // Mask used by the wait loop below.
    ctx.R6 = 3843u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34415834u, true);
    goto block_11;
    block_10:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415808u, 2, true);
    // Each loop head updates the block note and services scheduler events when the cycle count has
    // reached the next event, so waiting keeps time moving.
    Recomp.NoteBlock(ctx, 34415830u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34415830u);
    Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
    ctx.R14 = 0x020D24DB;
    {
        Recomp.PushActiveCall(34415834u);
        Funcs.FUN_020249A8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34415834u)) return;
    }
    block_11:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415808u, 3, true) + CPUTiming.FetchCycles(34415840u, 2, true);
    // Keeps calling FUN_020249A8 until none of the mask bits are set in the halfword at R5. The
    // entry loop only starts once all of them have cleared.
    ctx.R0 = Loads.Halfword(ctx.R5);
    // The AND and the 16-bit shifts keep only the low halfword of the masked result. For example,
    // 0x0101 & 0x0F03 = 0x0101, which is nonzero, so FUN_020249A8 runs again. 0x00F0 & 0x0F03 = 0,
    // so the wait ends.
    ctx.R0 = ctx.R0 & ctx.R6;
    ctx.R0 = ctx.R0 << 16;
    uint _r67 = ctx.R0 >> 16;
    ctx.N = (int)_r67 < 0;
    ctx.Z = _r67 == 0u;
    ctx.C = (ctx.R0 & 0x8000u) != 0;
    ctx.R0 = _r67;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415830u, true);
        goto block_10;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415840u, 10, true);
    ctx.R0 = 0;
    // sp+8 is the column (0..2), R7 is the row (0..3), and sp+4 is nonzero while the loop runs. R5
    // points at the value and R6 at the count.
    Memory.Write32(ctx.R13 + 8u, ctx.R0);
    ctx.R0 = 1;
    ctx.R6 = ctx.R4;
    ctx.R5 = ctx.R4;
    // R7 starts at row 0 and the column at sp+8 starts at 0. The cell at +32 keeps the 1 written
    // in block_9 until a direction bit changes it.
    ctx.R7 = 0;
    Memory.Write32(ctx.R13 + 4u, ctx.R0);
    ctx.R6 = ctx.R6 + 40;
    ctx.R5 = ctx.R5 + 36;
    Scheduler.Cycles += CPUTiming.JumpCycles(34416262u, true);
    goto block_41;
    block_12:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415840u, 4, true) + CPUTiming.FetchCycles(34415872u, 3, true);
    // The halfword at 34771354 is read once per pass into R0. The tests for bits 64, 128, 16 and
    // 32 use only R1 and R2, so R0 keeps the halfword for every test. If several bits are set in
    // one pass, all of them take effect in this order.
    Recomp.NoteBlock(ctx, 34415864u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34415864u);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416364u);
    ctx.R0 = 34771354u;
    ctx.R1 = 64u;
    ctx.R0 = Loads.Halfword(ctx.R0);
    ctx.R1 = ctx.R1 & ctx.R0;
    ctx.R1 = ctx.R1 << 16;
    uint _r87 = ctx.R1 >> 16;
    ctx.Z = _r87 == 0u;
    ctx.R1 = _r87;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415898u, true);
        goto block_14;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415872u, 3, true);
    // Row wraps from 3 back to 0.
    ctx.R7 = ctx.R7 + 1u;
    // Worked case: row 3 becomes 4, and 4 - 3 is positive and nonzero, so R7 resets to 0. Rows 0
    // to 2 become 1 to 3 and are kept.
    uint _s89 = ctx.R7;
    uint _s90 = 3u;
    uint _r91 = _s89 - _s90;
    ctx.N = (int)_r91 < 0;
    ctx.Z = _r91 == 0u;
    ctx.V = (((_s89 ^ _s90) & (_s89 ^ _r91)) & 0x80000000u) != 0;
    bool cond92 = ctx.Z || ctx.N != ctx.V;
    if (cond92) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415886u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415872u, 1, true);
        ctx.R7 = 0;
    }
    block_13:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415872u, 6, true);
    // Cell = column + 3 * row + 1, using (R7 << 1) + R7 for 3 * R7. For example, row 2 and column
    // 1 give 1 + 6 + 1 = 8. Rows 0..3 and columns 0..2 keep the cell in 1..12.
    ctx.R1 = ctx.R7 << 1;
    ctx.R2 = ctx.R7 + ctx.R1;
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    ctx.R1 = ctx.R1 + ctx.R2;
    uint _s104 = ctx.R1;
    uint _s105 = 1u;
    uint _r106 = _s104 + _s105;
    ctx.V = (((_s104 ^ _r106) & (_s105 ^ _r106)) & 0x80000000u) != 0;
    ctx.R1 = _r106;
    Memory.Write32(ctx.R4 + 32u, ctx.R1);
    block_14:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415872u, 3, true) + CPUTiming.FetchCycles(34415904u, 2, true);
    // Bit 128 moves the row the other way, and the cell is then recomputed with the same formula
    // used in block_13.
    ctx.R1 = 128u;
    ctx.R1 = ctx.R1 & ctx.R0;
    ctx.R1 = ctx.R1 << 16;
    uint _r111 = ctx.R1 >> 16;
    ctx.Z = _r111 == 0u;
    ctx.R1 = _r111;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415926u, true);
        goto block_16;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415904u, 2, true);
    // Row wraps from 0 to 3.
    uint _s113 = ctx.R7 - 1u;
    ctx.N = (int)_s113 < 0;
    ctx.R7 = _s113;
    if (!ctx.N) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415914u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415904u, 1, true);
        ctx.R7 = 3;
    }
    block_15:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415904u, 6, true);
    ctx.R1 = ctx.R7 << 1;
    ctx.R2 = ctx.R7 + ctx.R1;
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    ctx.R1 = ctx.R1 + ctx.R2;
    uint _s115 = ctx.R1;
    uint _s116 = 1u;
    uint _r117 = _s115 + _s116;
    ctx.V = (((_s115 ^ _r117) & (_s116 ^ _r117)) & 0x80000000u) != 0;
    ctx.R1 = _r117;
    Memory.Write32(ctx.R4 + 32u, ctx.R1);
    block_16:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415904u, 5, true);
    // Bit 16 steps the column stored at sp+8. The stored word is updated before the wrap test, so
    // a wrap writes it a second time.
    ctx.R1 = 16u;
    ctx.R1 = ctx.R1 & ctx.R0;
    ctx.R1 = ctx.R1 << 16;
    uint _r119 = ctx.R1 >> 16;
    ctx.Z = _r119 == 0u;
    ctx.R1 = _r119;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415962u, true);
        goto block_18;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415936u, 5, true);
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    // Column wraps from 2 back to 0.
    ctx.R1 = ctx.R1 + 1u;
    Memory.Write32(ctx.R13 + 8u, ctx.R1);
    uint _s121 = ctx.R1;
    uint _s125 = 2u;
    // Column 2 becomes 3, and 3 - 2 = 1 is above zero, so the column resets to 0. The cell is then
    // recomputed from the same row.
    uint _r126 = _s121 - _s125;
    ctx.N = (int)_r126 < 0;
    ctx.Z = _r126 == 0u;
    ctx.V = (((_s121 ^ _s125) & (_s121 ^ _r126)) & 0x80000000u) != 0;
    bool cond127 = ctx.Z || ctx.N != ctx.V;
    if (cond127) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415950u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415936u, 2, true);
        ctx.R1 = 0;
        Memory.Write32(ctx.R13 + 8u, ctx.R1);
    }
    block_17:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415936u, 6, true);
    ctx.R1 = ctx.R7 << 1;
    ctx.R2 = ctx.R7 + ctx.R1;
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    ctx.R1 = ctx.R1 + ctx.R2;
    uint _s129 = ctx.R1;
    uint _s130 = 1u;
    uint _r131 = _s129 + _s130;
    ctx.V = (((_s129 ^ _r131) & (_s130 ^ _r131)) & 0x80000000u) != 0;
    ctx.R1 = _r131;
    Memory.Write32(ctx.R4 + 32u, ctx.R1);
    block_18:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415936u, 3, true) + CPUTiming.FetchCycles(34415968u, 2, true);
    // Bit 32 steps the column down. Column 0 becomes -1, which is negative and becomes 2.
    ctx.R1 = 32u;
    ctx.R1 = ctx.R1 & ctx.R0;
    ctx.R1 = ctx.R1 << 16;
    uint _r133 = ctx.R1 >> 16;
    ctx.Z = _r133 == 0u;
    ctx.R1 = _r133;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415996u, true);
        goto block_20;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34415968u, 4, true);
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    // Column wraps from 0 to 2.
    uint _r137 = ctx.R1 - 1u;
    ctx.N = (int)_r137 < 0;
    ctx.R1 = _r137;
    Memory.Write32(ctx.R13 + 8u, ctx.R1);
    if (!ctx.N) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34415984u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34415968u, 2, true);
        ctx.R1 = 2;
        Memory.Write32(ctx.R13 + 8u, ctx.R1);
    }
    block_19:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415968u, 6, true);
    ctx.R1 = ctx.R7 << 1;
    ctx.R2 = ctx.R7 + ctx.R1;
    ctx.R1 = Loads.Word(ctx.R13 + 8u);
    ctx.R1 = ctx.R1 + ctx.R2;
    uint _s139 = ctx.R1;
    uint _s140 = 1u;
    uint _r141 = _s139 + _s140;
    ctx.V = (((_s139 ^ _r141) & (_s140 ^ _r141)) & 0x80000000u) != 0;
    ctx.R1 = _r141;
    Memory.Write32(ctx.R4 + 32u, ctx.R1);
    block_20:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34415968u, 2, true) + CPUTiming.FetchCycles(34416000u, 3, true);
    // Bit 1 gates the confirm action. When it is clear, R0 becomes 0 and control jumps to
    // block_35, skipping both the cell dispatch and the FUN_020CCAA0 call.
    ctx.R1 = 1u;
    ctx.R0 = ctx.R0 & ctx.R1;
    ctx.R0 = ctx.R0 << 16;
    uint _r143 = ctx.R0 >> 16;
    ctx.Z = _r143 == 0u;
    ctx.R0 = _r143;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416170u, true);
        goto block_35;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416000u, 3, true);
    // Confirm dispatches on the cell: 1 goes to block_26, 2 to block_21, 3 to block_25, and 4..12
    // to block_30.
    ctx.R0 = Loads.Word(ctx.R4 + 32u);
    // R1 = cell - 1 is zero for cell 1. Subtracting 1 again tests for cell 2, and R1 - 2 tests for
    // cell 3. Any other cell, including values outside 1..12, ends up in block_30.
    uint _r147 = ctx.R0 - 1u;
    ctx.Z = _r147 == 0u;
    ctx.R1 = _r147;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416074u, true);
        goto block_26;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416000u, 2, true);
    uint _s149 = ctx.R1 - 1u;
    ctx.Z = _s149 == 0u;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416022u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416000u, 2, true);
        uint _s151 = ctx.R1;
        uint _s152 = 2u;
        uint _r153 = _s151 - _s152;
        ctx.Z = _r153 == 0u;
        ctx.C = _s151 >= _s152;
        ctx.V = (((_s151 ^ _s152) & (_s151 ^ _r153)) & 0x80000000u) != 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34416064u, true);
            goto block_25;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34416000u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34416108u, true);
        goto block_30;
    }
    block_21:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416000u, 5, true) + CPUTiming.FetchCycles(34416032u, 1, true);
    // The digit count is decremented before it is tested. With count 0 it becomes -1, which the
    // test below treats like zero, so the entry resets to empty.
    ctx.R0 = Loads.Word(ctx.R6);
    ctx.R0 = ctx.R0 - 1u;
    Memory.Write32(ctx.R6, ctx.R0);
    // The count is reloaded through R4+40, which is the same word R6 points to, so the test sees
    // the decremented value. For example, a count of 3 becomes 2 and the removal continues.
    ctx.R0 = Loads.Word(ctx.R4 + 40u);
    uint _s156 = ctx.R0;
    uint _s157 = 0u;
    uint _r158 = _s156 - _s157;
    ctx.N = (int)_r158 < 0;
    ctx.Z = _r158 == 0u;
    ctx.C = _s156 >= _s157;
    ctx.V = (((_s156 ^ _s157) & (_s156 ^ _r158)) & 0x80000000u) != 0;
    // Signed at-most-zero covers both 0 and the -1 that a count of 0 turns into.
    bool cond161 = ctx.Z || ctx.N != ctx.V;
    if (cond161) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416052u, true);
        goto block_23;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416032u, 3, true);
    ctx.R0 = Loads.Word(ctx.R4 + 36u);
    uint _s163 = ctx.R0;
    uint _s164 = 0u;
    uint _r165 = _s163 - _s164;
    ctx.N = (int)_r165 < 0;
    ctx.Z = _r165 == 0u;
    ctx.C = _s163 >= _s164;
    ctx.V = (((_s163 ^ _s164) & (_s163 ^ _r165)) & 0x80000000u) != 0;
    bool cond168 = ctx.Z || ctx.N != ctx.V;
    // A value of 0 or less is kept as it is, but the count has already been lowered, and
    // FUN_020CCAA0 is still called through block_33.
    if (cond168) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416062u, true);
        goto block_24;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416032u, 4, true);
    // The value is replaced by FUN_020185E8(value, 10) only while the count is still above 0 and
    // the value is positive.
    ctx.R0 = Loads.Word(ctx.R5);
    // FUN_020185E8 receives the value in R0 and 10 in R1, and its R0 result is stored back through
    // R5.
    uint _r172 = 10u;
    ctx.N = (int)_r172 < 0;
    ctx.Z = _r172 == 0u;
    ctx.R1 = _r172;
    Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
    ctx.R14 = 0x020D25B1;
    {
        Recomp.PushActiveCall(34416048u);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416048u)) return;
    }
    block_22:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416032u, 2, true);
    Memory.Write32(ctx.R5, ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(34416062u, true);
    goto block_24;
    block_23:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416032u, 5, true);
    // With the count at zero, the entry becomes empty: value -1, count 0.
    ctx.R0 = 0;
    ctx.R0 = ~ctx.R0;
    Memory.Write32(ctx.R4 + 36u, ctx.R0);
    ctx.R0 = 0;
    Memory.Write32(ctx.R4 + 40u, ctx.R0);
    block_24:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416032u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34416154u, true);
    goto block_33;
    block_25:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416064u, 5, true);
    // Cell 3 clears the loop flag, so the loop ends after this pass. FUN_020CCAA0 gets 39 here
    // instead of 43.
    ctx.R0 = 0;
    // Storing 0 at sp+4 ends the loop at its next check in block_41. Storing 0 at [sp] sets the
    // fifth argument for the call in block_34.
    Memory.Write32(ctx.R13 + 4u, ctx.R0);
    Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 39;
    Scheduler.Cycles += CPUTiming.JumpCycles(34416160u, true);
    goto block_34;
    block_26:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416064u, 3, true);
    // Cell 1 appends a 0, with at most 8 digits. At 8 digits the press only calls FUN_020CCAA0
    // with 43.
    ctx.R0 = Loads.Word(ctx.R4 + 40u);
    uint _s176 = ctx.R0;
    uint _s177 = 8u;
    uint _r178 = _s176 - _s177;
    // Signed count >= 8 goes to block_29, which leaves both the value and the count unchanged.
    ctx.N = (int)_r178 < 0;
    ctx.C = _s176 >= _s177;
    ctx.V = (((_s176 ^ _s177) & (_s176 ^ _r178)) & 0x80000000u) != 0;
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416106u, true);
        goto block_29;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416064u, 3, true);
    // A value of 0 or more is multiplied by 10. For example, 42 becomes 420 and the count goes up
    // by one.
    ctx.R0 = Loads.Word(ctx.R4 + 36u);
    uint _s181 = ctx.R0;
    uint _s182 = 0u;
    uint _r183 = _s181 - _s182;
    ctx.N = (int)_r183 < 0;
    ctx.V = (((_s181 ^ _s182) & (_s181 ^ _r183)) & 0x80000000u) != 0;
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416092u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416064u, 3, true);
        // An empty value becomes 0, because multiplying -1 by 10 would give -10.
        ctx.R0 = 0;
        Memory.Write32(ctx.R4 + 36u, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(34416100u, true);
        goto block_28;
    }
    block_27:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416064u, 2, true) + CPUTiming.FetchCycles(34416096u, 2, true);
    ctx.R1 = Loads.Word(ctx.R5);
    ctx.R0 = 10u;
    uint _s186 = ctx.R1 * ctx.R0;
    ctx.R0 = _s186;
    Memory.Write32(ctx.R5, ctx.R0);
    block_28:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 3, true);
    // Both the zero-from-empty path and the multiply path end here and raise the count through R6.
    // An empty entry therefore becomes value 0 with count 1.
    ctx.R0 = Loads.Word(ctx.R6);
    uint _s189 = ctx.R0;
    uint _s190 = 1u;
    uint _r191 = _s189 + _s190;
    ctx.C = _r191 < _s189;
    ctx.V = (((_s189 ^ _r191) & (_s190 ^ _r191)) & 0x80000000u) != 0;
    ctx.R0 = _r191;
    Memory.Write32(ctx.R6, ctx.R0);
    block_29:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34416154u, true);
    goto block_33;
    block_30:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 3, true);
    // Cells 4..12 append digits 1..9, where digit = cell - 3. For example, value 42 with cell 7
    // gives 42 * 10 + 4 = 424. The 8-digit cap keeps the value at or below 99,999,999, which fits
    // in a signed 32-bit word.
    ctx.R1 = Loads.Word(ctx.R4 + 40u);
    uint _s193 = ctx.R1;
    uint _s194 = 8u;
    uint _r195 = _s193 - _s194;
    ctx.N = (int)_r195 < 0;
    ctx.C = _s193 >= _s194;
    ctx.V = (((_s193 ^ _s194) & (_s193 ^ _r195)) & 0x80000000u) != 0;
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416154u, true);
        goto block_33;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 3, true);
    // R0 still holds the cell loaded for the dispatch, and block_31 and the empty-value branch
    // take the digit from it. For example, an empty value with cell 5 becomes value 2 with count
    // 1.
    ctx.R1 = Loads.Word(ctx.R4 + 36u);
    uint _s197 = ctx.R1;
    uint _s198 = 0u;
    uint _r199 = _s197 - _s198;
    ctx.N = (int)_r199 < 0;
    ctx.V = (((_s197 ^ _s198) & (_s197 ^ _r199)) & 0x80000000u) != 0;
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416126u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 3, true);
        ctx.R0 = ctx.R0 - 3u;
        Memory.Write32(ctx.R4 + 36u, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(34416148u, true);
        goto block_32;
    }
    block_31:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416096u, 1, true) + CPUTiming.FetchCycles(34416128u, 6, true);
    // The value is multiplied by 10 first, and cell - 3 is then added from a fresh load of the
    // cell. The add is skipped when the cell reads 1.
    ctx.R1 = Loads.Word(ctx.R5);
    ctx.R0 = 10u;
    uint _s202 = ctx.R1 * ctx.R0;
    ctx.R0 = _s202;
    Memory.Write32(ctx.R5, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 32u);
    uint _r205 = ctx.R0 - 1u;
    ctx.Z = _r205 == 0u;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416148u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416128u, 4, true);
        ctx.R1 = Loads.Word(ctx.R5);
        ctx.R0 = ctx.R0 - 3u;
        ctx.R0 = ctx.R1 + ctx.R0;
        Memory.Write32(ctx.R5, ctx.R0);
    }
    block_32:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416128u, 3, true);
    ctx.R0 = Loads.Word(ctx.R6);
    uint _s209 = ctx.R0;
    uint _s210 = 1u;
    uint _r211 = _s209 + _s210;
    ctx.C = _r211 < _s209;
    ctx.V = (((_s209 ^ _r211) & (_s210 ^ _r211)) & 0x80000000u) != 0;
    ctx.R0 = _r211;
    Memory.Write32(ctx.R6, ctx.R0);
    block_33:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416128u, 3, true);
    // Every confirm path except cell 3 reaches this point and sets the fifth argument to 0 with
    // first argument 43.
    ctx.R0 = 0;
    // [sp] is the fifth call argument, placed on the stack after R0-R3.
    Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 43;
    block_34:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416160u, 5, true);
    // In both cases FUN_020CCAA0 gets R1 = 0, R2 = 0, R3 = 16, and the word at [sp]. R0 is 43, or
    // 39 when cell 3 jumps to block_34.
    ctx.R1 = 0;
    ctx.R2 = 0;
    uint _r218 = 16u;
    ctx.N = (int)_r218 < 0;
    ctx.Z = _r218 == 0u;
    ctx.R3 = _r218;
    Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
    ctx.R14 = 0x020D262B;
    {
        Recomp.PushActiveCall(34416170u);
        Funcs.FUN_020CCAA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416170u)) return;
    }
    block_35:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416160u, 7, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34416364u);
    // The halfword is read again because R0 no longer holds it after the confirm path. Bit 2 is
    // tested independently of bit 1, so both can act in the same pass.
    ctx.R0 = 34771354u;
    ctx.R1 = Loads.Halfword(ctx.R0);
    ctx.R0 = 2u;
    ctx.R0 = ctx.R0 & ctx.R1;
    ctx.R0 = ctx.R0 << 16;
    uint _r228 = ctx.R0 >> 16;
    ctx.N = (int)_r228 < 0;
    ctx.Z = _r228 == 0u;
    ctx.C = (ctx.R0 & 0x8000u) != 0;
    ctx.R0 = _r228;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416258u, true);
        goto block_40;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416160u, 3, true);
    // If this button is pressed with count 0, the value becomes -1 and the loop flag is cleared.
    // The screen then ends with an empty entry, and FUN_020CCAA0 is not called.
    ctx.R0 = Loads.Word(ctx.R4 + 40u);
    uint _s229 = ctx.R0;
    uint _s230 = 0u;
    uint _r231 = _s229 - _s230;
    ctx.Z = _r231 == 0u;
    ctx.C = _s229 >= _s230;
    ctx.V = (((_s229 ^ _s230) & (_s229 ^ _r231)) & 0x80000000u) != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416202u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416160u, 1, true) + CPUTiming.FetchCycles(34416192u, 5, true);
        ctx.R0 = 0;
        ctx.R0 = ~ctx.R0;
        Memory.Write32(ctx.R4 + 36u, ctx.R0);
        uint _r236 = 0u;
        ctx.N = (int)_r236 < 0;
        ctx.Z = _r236 == 0u;
        ctx.R0 = _r236;
        // The count stays at 0 and the value is now -1, so block_42 sees the empty marker once the
        // loop exits.
        Memory.Write32(ctx.R13 + 4u, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(34416258u, true);
        goto block_40;
    }
    block_36:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416192u, 6, true);
    // Otherwise this is the same digit removal as cell 2. The difference is that a value of 0 or
    // less skips FUN_020CCAA0 entirely.
    ctx.R0 = Loads.Word(ctx.R6);
    // The count is lowered through R6 before it is tested, the same way as for cell 2.
    ctx.R0 = ctx.R0 - 1u;
    Memory.Write32(ctx.R6, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 40u);
    uint _s238 = ctx.R0;
    uint _s239 = 0u;
    uint _r240 = _s238 - _s239;
    ctx.N = (int)_r240 < 0;
    ctx.Z = _r240 == 0u;
    ctx.C = _s238 >= _s239;
    ctx.V = (((_s238 ^ _s239) & (_s238 ^ _r240)) & 0x80000000u) != 0;
    bool cond242 = ctx.Z || ctx.N != ctx.V;
    if (cond242) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416234u, true);
        goto block_38;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416192u, 3, true);
    ctx.R0 = Loads.Word(ctx.R4 + 36u);
    uint _s244 = ctx.R0;
    uint _s245 = 0u;
    uint _r246 = _s244 - _s245;
    ctx.N = (int)_r246 < 0;
    ctx.Z = _r246 == 0u;
    ctx.C = _s244 >= _s245;
    ctx.V = (((_s244 ^ _s245) & (_s244 ^ _r246)) & 0x80000000u) != 0;
    bool cond249 = ctx.Z || ctx.N != ctx.V;
    if (cond249) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416258u, true);
        goto block_40;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416192u, 2, true) + CPUTiming.FetchCycles(34416224u, 2, true);
    ctx.R0 = Loads.Word(ctx.R5);
    uint _r253 = 10u;
    ctx.N = (int)_r253 < 0;
    ctx.Z = _r253 == 0u;
    ctx.R1 = _r253;
    Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
    ctx.R14 = 0x020D2665;
    {
        Recomp.PushActiveCall(34416228u);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416228u)) return;
    }
    block_37:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416224u, 3, true);
    Memory.Write32(ctx.R5, ctx.R0);
    // After the value update, R0 = 0 becomes the fifth argument stored at [sp] in block_39.
    ctx.R0 = 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34416244u, true);
    goto block_39;
    block_38:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416224u, 5, true);
    ctx.R0 = 0;
    ctx.R0 = ~ctx.R0;
    Memory.Write32(ctx.R4 + 36u, ctx.R0);
    ctx.R0 = 0;
    Memory.Write32(ctx.R4 + 40u, ctx.R0);
    block_39:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416224u, 6, true) + CPUTiming.FetchCycles(34416256u, 1, true);
    // Both paths into block_39 leave R0 at 0, so the fifth argument is always 0 here, and the
    // first argument is 43.
    Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = 43;
    ctx.R1 = 0;
    ctx.R2 = 0;
    uint _r257 = 16u;
    ctx.N = (int)_r257 < 0;
    ctx.Z = _r257 == 0u;
    ctx.R3 = _r257;
    Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
    ctx.R14 = 0x020D2683;
    {
        Recomp.PushActiveCall(34416258u);
        Funcs.FUN_020CCAA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416258u)) return;
    }
    block_40:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416256u, 2, true);
    // Called once per loop pass, just like the wait loop.
    Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
    ctx.R14 = 0x020D2687;
    {
        Recomp.PushActiveCall(34416262u);
        Funcs.FUN_020249A8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416262u)) return;
    }
    block_41:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416256u, 3, true);
    // The loop repeats until sp+4 is cleared, either by cell 3 or by the empty-entry exit.
    ctx.R0 = Loads.Word(ctx.R13 + 4u);
    uint _s259 = ctx.R0;
    uint _s260 = 0u;
    uint _r261 = _s259 - _s260;
    ctx.Z = _r261 == 0u;
    ctx.V = (((_s259 ^ _s260) & (_s259 ^ _r261)) & 0x80000000u) != 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416270u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416256u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34415864u, true);
        goto block_12;
    }
    block_42:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416256u, 6, true);
    ctx.R1 = 0;
    // R5 = value and R6 = count. If the value is -1, the comparison is skipped and R1 still holds
    // 0xFFFFFFFF for FUN_020A4490.
    ctx.R5 = Loads.Word(ctx.R4 + 36u);
    ctx.R1 = ~ctx.R1;
    ctx.R6 = Loads.Word(ctx.R4 + 40u);
    uint _s268 = ctx.R5;
    uint _s269 = ctx.R1;
    uint _r270 = _s268 - _s269;
    ctx.N = (int)_r270 < 0;
    ctx.Z = _r270 == 0u;
    ctx.C = _s268 >= _s269;
    ctx.V = (((_s268 ^ _s269) & (_s268 ^ _r270)) & 0x80000000u) != 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416332u, true);
        goto block_49;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416256u, 3, true) + CPUTiming.FetchCycles(34416288u, 1, true);
    // FUN_02032D04 receives the address of the four-word block at sp+12 and R1 = 0. Its R0 result
    // starts the digit-counting loop.
    ctx.R0 = ctx.R13 + 12u;
    uint _r271 = 0u;
    ctx.N = (int)_r271 < 0;
    ctx.Z = _r271 == 0u;
    ctx.R1 = _r271;
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
    ctx.R14 = 0x020D26A3;
    {
        Recomp.PushActiveCall(34416290u);
        Funcs.FUN_02032D04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416290u)) return;
    }
    block_43:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 3, true);
    // R7 keeps the FUN_02032D04 result for the final value compare. R4 is reused as the loop
    // counter, so the state block base is no longer used after this point.
    ctx.R7 = ctx.R0;
    ctx.R4 = 1;
    Scheduler.Cycles += CPUTiming.JumpCycles(34416304u, true);
    goto block_46;
    block_44:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 3, true);
    Recomp.NoteBlock(ctx, 34416296u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34416296u);
    // R0 still holds the previous result, so each call receives the current number and 10. For
    // example, if the result is 345 and the calls return 34 and then 3, the loop stops with R4 =
    // 3.
    uint _r274 = 10u;
    ctx.N = (int)_r274 < 0;
    ctx.Z = _r274 == 0u;
    ctx.R1 = _r274;
    Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
    ctx.R14 = 0x020D26AF;
    {
        Recomp.PushActiveCall(34416302u);
        Funcs.FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416302u)) return;
    }
    block_45:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 1, true);
    ctx.R4 = ctx.R4 + 1u;
    block_46:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 2, true);
    // R4 counts how many times FUN_020185E8 with 10 is applied before the signed result is 9 or
    // less. The count starts at 1, so a result already at 9 or less gives 1.
    uint _s275 = ctx.R0;
    uint _s276 = 9u;
    uint _r277 = _s275 - _s276;
    ctx.N = (int)_r277 < 0;
    ctx.Z = _r277 == 0u;
    ctx.C = _s275 >= _s276;
    ctx.V = (((_s275 ^ _s276) & (_s275 ^ _r277)) & 0x80000000u) != 0;
    bool cond278 = !ctx.Z && ctx.N == ctx.V;
    if (cond278) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416296u, true);
        goto block_44;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 2, true);
    // A match needs two things: the loop count in R4 must equal the stored digit count, and the
    // result in R7 must equal the value. Typing 0,0,7 gives value 7 with count 3, so it passes
    // only if the loop above also reaches 3.
    uint _r281 = ctx.R4 - ctx.R6;
    ctx.Z = _r281 == 0u;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416316u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 2, true);
        ctx.R0 = 0;
        Scheduler.Cycles += CPUTiming.JumpCycles(34416324u, true);
        goto block_48;
    }
    block_47:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416288u, 2, true) + CPUTiming.FetchCycles(34416320u, 1, true);
    // R0 is preset to 0 and becomes 1 only when R7 equals the value in R5. The earlier count
    // mismatch also leaves R0 at 0.
    ctx.R0 = 0;
    uint _r287 = ctx.R7 - ctx.R5;
    ctx.Z = _r287 == 0u;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416324u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416320u, 1, true);
        ctx.R0 = 1;
    }
    block_48:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416320u, 3, true);
    // R1 = 1 on a match, 0 otherwise.
    ctx.R1 = 1;
    uint _s290 = ctx.R0;
    uint _s291 = 0u;
    uint _r292 = _s290 - _s291;
    ctx.N = (int)_r292 < 0;
    ctx.Z = _r292 == 0u;
    ctx.C = _s290 >= _s291;
    ctx.V = (((_s290 ^ _s291) & (_s290 ^ _r292)) & 0x80000000u) != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34416332u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34416320u, 1, true);
        uint _s293 = 0u;
        ctx.N = (int)_s293 < 0;
        ctx.Z = _s293 == 0u;
        ctx.R1 = _s293;
    }
    block_49:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416320u, 3, true);
    // FUN_020A4490 receives the incoming argument and R1, which is 1 on a match, 0 on a mismatch,
    // or 0xFFFFFFFF when the entry was left empty.
    ctx.R0 = Loads.Word(ctx.R13 + 16u);
    Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
    ctx.R14 = 0x020D26D3;
    {
        Recomp.PushActiveCall(34416338u);
        Funcs.FUN_020A4490(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34416338u)) return;
    }
    block_50:;
    Scheduler.Cycles += CPUTiming.FetchCycles(34416320u, 1, true);
    // Every path through the number entry returns 1.
    uint _s297 = 1u;
    ctx.N = (int)_s297 < 0;
    ctx.Z = _s297 == 0u;
    ctx.R0 = _s297;
    block_51:;
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34416320u, 2, true);
    // This releases the 284-byte frame. The five saved words sit directly above it, with the saved
    // return address last at +16.
    ctx.R13 = ctx.R13 + 284u;
    uint sp_N448 = ctx.R13;
    uint spAddr_N448 = sp_N448;
    // R4 to R7 are restored to the caller's values, so their reuse inside this routine (R4 as the
    // state base and then a counter, R7 as the row and then a result) is not visible to the
    // caller.
    ctx.R4 = Memory.Read32(spAddr_N448);
    ctx.R5 = Memory.Read32(spAddr_N448 + 4u);
    ctx.R6 = Memory.Read32(spAddr_N448 + 8u);
    ctx.R7 = Memory.Read32(spAddr_N448 + 12u);
    uint _n448 = Memory.Read32(spAddr_N448 + 16u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_N448, 5, false);
    ctx.R13 = sp_N448 + 20u;
    // Bit 0 of the popped address selects the Thumb timing for the jump cost.
    Scheduler.Cycles += CPUTiming.JumpCycles(_n448, (_n448 & 1u) != 0u);
    // A normal return to the caller.
    if ((_n448 & ~1u) == entryReturn) goto block_52;
    // A return address that falls inside this routine resumes at the matching block.
    switch (_n448 & ~1u)
    {
    // Only some addresses have a case. Call return sites such as 34415734, the site after the
    // first call, have none here and fall through to the range check below.
    case 34415762: goto block_2;
    case 34415764: goto block_3;
    case 34415778: goto block_4;
    case 34415812: goto block_9;
    case 34415830: goto block_10;
    case 34415834: goto block_11;
    case 34415864: goto block_12;
    case 34415886: goto block_13;
    case 34415898: goto block_14;
    case 34415914: goto block_15;
    case 34415926: goto block_16;
    case 34415950: goto block_17;
    case 34415962: goto block_18;
    case 34415984: goto block_19;
    case 34415996: goto block_20;
    case 34416022: goto block_21;
    case 34416052: goto block_23;
    case 34416062: goto block_24;
    case 34416064: goto block_25;
    case 34416074: goto block_26;
    case 34416092: goto block_27;
    case 34416100: goto block_28;
    case 34416106: goto block_29;
    case 34416108: goto block_30;
    case 34416126: goto block_31;
    case 34416148: goto block_32;
    case 34416154: goto block_33;
    case 34416160: goto block_34;
    case 34416170: goto block_35;
    case 34416202: goto block_36;
    case 34416234: goto block_38;
    case 34416244: goto block_39;
    case 34416258: goto block_40;
    case 34416262: goto block_41;
    case 34416270: goto block_42;
    case 34416296: goto block_44;
    case 34416304: goto block_46;
    case 34416316: goto block_47;
    case 34416324: goto block_48;
    case 34416332: goto block_49;
    case 34416340: goto block_51;
    }
    // An address in 34415726..34416367 (642 bytes) that matches no block is an error rather than a
    // jump.
    if ((_n448 & ~1u) - 34415726u < 642u)
        throw Recomp.JumpError("FUN_020D246C", 34416342u, _n448);
    uint returnTo448 = ctx.R14;
    Recomp.IndirectJump(ctx, _n448);
    // Any other address is entered as an indirect jump, then control returns toward the caller.
    Recomp.TailJump(ctx, returnTo448, entryReturn);
    // The indirect jump path also falls through here, so the CPSR update runs after TailJump as
    // well as on a normal return.
    block_52:;
    // Sets CPSR bit 5 (T) from bit 0 of the return address. The mask 0xFFFFFFDF clears that bit
    // first.
    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_n448 & 0x00000001u) << 5), 0x000000FF);
}
}
}
