/*
 * Runs two ARM Thumb routines at guest addresses against a RecompContext register set and emulated
 * memory, adding fetch, load and jump cycles to the Scheduler and handling events that fall due at
 * block entries. FUN_02071AF0 fills a 64-byte stack buffer through FUN_0200FBC4, gets a value from
 * FUN_02026998 and, if it is nonzero, initialises fields at that address before storing it, or
 * zero, at R0+0x48. FUN_02071B6C walks a counted list of 420-byte entries reached through the word
 * at R0+0x28, updating each entry, then calls FUN_02071BF0 with that R0. Both routines save R3–R7
 * and LR in a 24-byte frame.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS8601
#pragma warning disable CS8602

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
#region 0x02071AF0

/// <summary>
/// Takes the parent structure in R0; R1 is kept for result+36 and the low halfword of R2 for
/// parent+0x44.
/// </summary>
public static void FUN_02071AF0(RecompContext ctx)
{
    // 34020080 is 0x02071AF0 written in decimal; entry, block and resume ids all use this form.
    Recomp.NoteEntry(34020080);
    uint lr = ctx.R14 & 0xFFFFFFFE;
    // Each id is a call's return address without its Thumb bit, in decimal: 34020106 is
    // 0x02071B0A, matching R14 = 0x02071B0B set before FUN_0200FBC4. A pending resume that matches
    // an id continues right after that call instead of from the top.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(34020106)) goto L0;
        if (Recomp.TakePendingResume(34020114)) goto L1;
        if (Recomp.TakePendingResume(34020120)) goto L2;
        if (Recomp.TakePendingResume(34020142)) goto L3;
        if (Recomp.TakePendingResume(34020162)) goto L4;
        if (Recomp.TakePendingResume(34020188)) goto L5;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071AE0, 8, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B00, 5, true);
    Recomp.NoteBlock(ctx, 34020080);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 34020080);
    uint stackTop = ctx.R13;
    uint frame = stackTop - 24;
    // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest address, which is
    // the layout the epilogue reads back.
    Memory.Write32(frame, ctx.R3); Memory.Write32(frame + 4, ctx.R4); Memory.Write32(frame + 8, ctx.R5); Memory.Write32(frame + 12, ctx.R6); Memory.Write32(frame + 16, ctx.R7); Memory.Write32(frame + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackTop - 24;
    // Reserves a 64-byte local area; R13 then points at it, and it is passed to FUN_0200FBC4 in R0
    // and to FUN_0200FD34 in R1.
    ctx.R13 -= 64;
    ctx.R5 = ctx.R0;
    ctx.R0 = ctx.R0 + 0x44;
    // Only the low 16 bits of R2 are stored, so the reload below passes the truncated value, e.g.
    // R2 = 0x12345 arrives as 0x2345.
    Memory.Write16(ctx.R0, (ushort)ctx.R2);
    ctx.R2 = ctx.R5;
    ctx.R2 = ctx.R2 + 0x44;
    // A flag-setting move: R7 takes R1 unchanged and holds it until it is stored at result+36.
    var subtmp = ctx.R1; var subresult = subtmp + (uint)(-0);
    ctx.N = (int)(subresult) < 0; ctx.Z = subresult == 0; ctx.C = subresult < subtmp;
    ctx.V = ((int)(subtmp ^ subresult) & (int)((uint)(-0) ^ subresult)) < 0;
    ctx.R7 = subresult;
    ctx.R2 = Loads.Halfword(ctx.R2);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02071B64);
    ctx.R1 = 0x02102035;
    ctx.R0 = ctx.R13;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
    ctx.R14 = 0x02071B0Bu;
    Recomp.PushActiveCall(34020106);
    Funcs.FUN_0200FBC4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020106)) return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B00, 4, true);
    ctx.R0 = 0x73;
    // R0 becomes the complement of 0x73, 0xFFFFFF8C, as the argument to FUN_02026998.
    var subtmp2 = (uint)(~ctx.R0); var subresult2 = subtmp2 - 0;
    ctx.N = (int)(subresult2) < 0; ctx.Z = subresult2 == 0;
    ctx.R0 = subresult2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
    ctx.R14 = 0x02071B13u;
    Recomp.PushActiveCall(34020114);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020114)) return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B00, 3, true);
    var addtmp = ctx.R0; var addresult = addtmp + (uint)(0);
    ctx.N = (int)(addresult) < 0; ctx.Z = addresult == 0; ctx.C = addresult < addtmp;
    ctx.V = ((int)(addtmp ^ addresult) & (int)((uint)(0) ^ addresult)) < 0;
    // R4 keeps FUN_02026998's result; it is tested for zero once FUN_02026E04 returns and, if
    // nonzero, is the object filled in below.
    ctx.R4 = addresult;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
    ctx.R14 = 0x02071B19u;
    Recomp.PushActiveCall(34020120);
    Funcs.FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020120)) return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B00, 4, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B20, 2, true);
    ctx.R1 = 0x74;
    // These stores use R0 as returned by FUN_02026E04, not R4: 0x74 goes at offset 0 and 1 at
    // offset 4.
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R1 = 0x01;
    Memory.Write32(ctx.R0 + 4u, ctx.R1);
    var subtmp3 = ctx.R4; var subresult3 = subtmp3 - (uint)(0);
    ctx.N = (int)(subresult3) < 0; ctx.Z = subresult3 == 0; ctx.C = subtmp3 >= (uint)(0);
    ctx.V = ((int)(subtmp3 ^ (uint)(0)) & (int)(subtmp3 ^ subresult3)) < 0;
    // A zero R4 skips all initialisation, so L5 stores 0 at R5+0x48.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071B5C, true);
        goto L5;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B20, 5, true);
    ctx.R6 = Loads.Word(ctx.R5 + 24u);
    ctx.R0 = ctx.R4;
    // R6 is the word at R5+24 plus 0x20, kept for result+44.
    var addtmp2 = ctx.R6; var addresult2 = addtmp2 + (uint)(0x20);
    ctx.N = (int)(addresult2) < 0; ctx.Z = addresult2 == 0; ctx.C = addresult2 < addtmp2;
    ctx.V = ((int)(addtmp2 ^ addresult2) & (int)((uint)(0x20) ^ addresult2)) < 0;
    ctx.R6 = addresult2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
    ctx.R14 = 0x02071B2Fu;
    Recomp.PushActiveCall(34020142);
    Funcs.FUN_02025094(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020142)) return;
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B20, 9, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B40, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02071B68);
    ctx.R0 = 0x021020D0;
    ctx.R1 = ctx.R13;
    // After FUN_02025094 has run with R0 = R4, this writes 0x021020D0 to the object's first word,
    // the parent R5 at +24 and 0 at +28.
    Memory.Write32(ctx.R4, ctx.R0);
    Memory.Write32(ctx.R4 + 24u, ctx.R5);
    ctx.R0 = 0;
    Memory.Write32(ctx.R4 + 28u, ctx.R0);
    ctx.R0 = ctx.R4;
    // FUN_0200FD34 gets R4+0x34 in R0 and the 64-byte stack buffer in R1.
    var addtmp3 = ctx.R0; var addresult3 = addtmp3 + (uint)(0x34);
    ctx.N = (int)(addresult3) < 0; ctx.Z = addresult3 == 0; ctx.C = addresult3 < addtmp3;
    ctx.V = ((int)(addtmp3 ^ addresult3) & (int)((uint)(0x34) ^ addresult3)) < 0;
    ctx.R0 = addresult3;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
    ctx.R14 = 0x02071B43u;
    Recomp.PushActiveCall(34020162);
    Funcs.FUN_0200FD34(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020162)) return;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B40, 13, true);
    ctx.R0 = 130;
    Memory.Write32(ctx.R4 + 36u, ctx.R7);
    // 130 << 10 is 0x20800 (133120), stored at result+40.
    ctx.R0 = ctx.R0 << 10;
    Memory.Write32(ctx.R4 + 40u, ctx.R0);
    Memory.Write32(ctx.R4 + 44u, ctx.R6);
    ctx.R0 = 0;
    Memory.Write16(ctx.R4 + 48u, (ushort)ctx.R0);
    Memory.Write16(ctx.R4 + 50u, (ushort)ctx.R0);
    var addtmp4 = ctx.R4; var addresult4 = addtmp4 + (uint)(0); ctx.C = addresult4 < addtmp4; ctx.V = ((int)(addtmp4 ^ addresult4) & (int)((uint)(0) ^ addresult4)) < 0;
    ctx.R0 = addresult4;
    ctx.R1 = 0;
    // R1 and R2 are both zero for FUN_020247D8, with R0 = R4.
    uint andtmp = 0; var andresult = andtmp & (uint)(0); ctx.N = (int)(andresult) < 0; ctx.Z = andresult == 0;
    ctx.R2 = andresult;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
    ctx.R14 = 0x02071B5Du;
    Recomp.PushActiveCall(34020188);
    Funcs.FUN_020247D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020188)) return;
L5:
    while (true)
    {
        // The loop lets a return address equal to this block's own id rerun the epilogue; every
        // other path reaches the return or a throw.
        Scheduler.Cycles += (long)1.00 + CPUTiming.FetchCycles(0x02071B40, 2, true) + CPUTiming.FetchCycles(0x02071B60, 1, true);
        Memory.Write32(ctx.R5 + 0x48u, ctx.R4);
        // Releases the 64-byte local area first, so restoreBase points at the six pushed words.
        ctx.R13 = ctx.R13 + 64;
        uint restoreTop = ctx.R13;
        uint restoreBase = restoreTop;
        ctx.R3 = Memory.Read32(restoreBase); ctx.R4 = Memory.Read32(restoreBase + 4); ctx.R5 = Memory.Read32(restoreBase + 8); ctx.R6 = Memory.Read32(restoreBase + 12); ctx.R7 = Memory.Read32(restoreBase + 16);
        uint returnAddress = Memory.Read32(restoreBase + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
        ctx.R13 = restoreTop + (uint)24;
        Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
        // A popped return address that differs from the entry LR is a jump. 34020188 (0x02071B5C)
        // reruns L5, other addresses from 34020082 to 34020203 throw, and any other address goes
        // through IndirectJump and TailJump.
        if ((returnAddress & ~1u) != lr)
        {
            if ((returnAddress & ~1u) == 34020188)
                continue;
            if ((returnAddress & ~1u) >= 34020082 && (returnAddress & ~1u) < 34020204)
                throw Recomp.JumpError(nameof(FUN_02071AF0), 0x02071B60, returnAddress);
            var savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, savedLr, lr);
        }
        var cpsr = ctx.CPSR;
        // Bit 0 of the return address selects Thumb state through CPSR bit 5 (0x20).
        ctx.WriteCPSR(((cpsr & ~0x20u) | ((returnAddress & 1) << 5)), 0b11111111);
        return;
    }
}
#endregion
#region 0x02071B6C

/// <summary>
/// Takes in R0 a structure whose word at +0x28 points at a count word, with 420-byte entries
/// starting at offset 0x1C.
/// </summary>
public static void FUN_02071B6C(RecompContext ctx)
{
    Recomp.NoteEntry(34020204);
    uint lr = ctx.R14 & 0xFFFFFFFE;
    if (Recomp.HasPendingResume)
    {
        // Ids use the same form, e.g. 34020220 is 0x02071B7C, the return address 0x02071B7D of
        // FUN_02026FFC without its Thumb bit.
        if (Recomp.TakePendingResume(34020216)) goto L0;
        if (Recomp.TakePendingResume(34020220)) goto L1;
        if (Recomp.TakePendingResume(34020228)) goto L2;
        if (Recomp.TakePendingResume(34020260)) goto L3;
        if (Recomp.TakePendingResume(34020282)) goto L4;
        if (Recomp.TakePendingResume(34020288)) goto L5;
        if (Recomp.TakePendingResume(34020306)) goto L6;
        if (Recomp.TakePendingResume(34020318)) goto L7;
        if (Recomp.TakePendingResume(34020328)) goto L8;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B60, 6, true);
    Recomp.NoteBlock(ctx, 34020204);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 34020204);
    uint stackTop = ctx.R13;
    uint frame = stackTop - 24;
    // Same six-word frame as the routine above, with no extra local area.
    Memory.Write32(frame, ctx.R3); Memory.Write32(frame + 4, ctx.R4); Memory.Write32(frame + 8, ctx.R5); Memory.Write32(frame + 12, ctx.R6); Memory.Write32(frame + 16, ctx.R7); Memory.Write32(frame + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
    ctx.R13 = stackTop - 24;
    ctx.R5 = ctx.R0;
    ctx.R0 = Loads.Word(ctx.R5 + 0x28);
    ctx.R4 = 0;
    // R7 is the entry count. With R4 = 0, the jump to L7 tests 0 < R7 before the first pass, so a
    // zero count runs no iteration.
    ctx.R7 = Loads.Word(ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BDE, true);
    goto L7;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B60, 2, true);
    Recomp.NoteBlock(ctx, 34020216);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 34020216);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026FFC, true);
    ctx.R14 = 0x02071B7Du;
    Recomp.PushActiveCall(34020220);
    Funcs.FUN_02026FFC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020220)) return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B60, 2, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B80, 2, true);
    // R1 = 0x32 << 4 = 0x320 (800); C is bit 28, the last bit shifted out.
    ctx.R1 = 0x32;
    var lsltmp = ctx.R1 << 4;
    ctx.N = (int)(lsltmp) < 0; ctx.Z = lsltmp == 0;
    ctx.C = (ctx.R1 & (uint)(0x10000000)) != 0;
    ctx.R1 = lsltmp;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
    ctx.R14 = 0x02071B85u;
    Recomp.PushActiveCall(34020228);
    Funcs.FUN_020187F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020228)) return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071B80, 14, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BA0, 1, true);
    // Uses R1 as FUN_020187F4 leaves it: half of it shifted left by 12, e.g. R1 = 6 gives 3 << 12
    // = 0x3000, stored at entry+0x2C.
    ctx.R0 = ctx.R1 >> 1;
    ctx.R2 = ctx.R0 << 12;
    ctx.R0 = 0x69;
    ctx.R1 = Loads.Word(ctx.R5 + 0x28);
    // 0x69 << 2 = 420 is the entry stride; R3 = 420 * R4 stays the current entry's offset until
    // L6.
    ctx.R0 = ctx.R0 << 2;
    ctx.R3 = ctx.R4;
    var multmp = ctx.R0 * ctx.R3; ctx.R3 = multmp;
    ctx.R1 = ctx.R1 + (uint)(0x1c);
    // R1 becomes the entry base, list + 0x1C + 420 * R4, and keeps it through L3 to L5.
    ctx.R1 = ctx.R1 + ctx.R3;
    Memory.Write32(ctx.R1 + 0x2c, ctx.R2);
    ctx.R2 = Loads.Word(ctx.R1 + 0x4);
    // 420 - 6 = 414 (0x19E), the offset of the halfword read in the block pointed to by entry+4.
    ctx.R0 = ctx.R0 - (uint)(0x6);
    ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R0);
    var subtmp = ctx.R0; var subresult = subtmp - (uint)(0x1); ctx.Z = subresult == 0; ctx.C = subtmp >= (uint)(0x1);
    // A halfword of 1 skips the per-bit stores and reaches L5 with R0 still 1.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BC0, true);
        goto L5;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BA0, 1, true);
    ctx.R2 = 0;
L3:
    Scheduler.Cycles += (long)1.00 + CPUTiming.FetchCycles(0x02071BA0, 6, true);
    Recomp.NoteBlock(ctx, 34020260);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 34020260);
    ctx.R0 = 0x26;
    ctx.R6 = 0x1;
    ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
    // R6 = 1 << R2 selects bit R2 of the signed halfword at entry+0x26.
    ctx.R6 = Shifter.LSL(ctx.R6, ctx.R2 & 0xFF);
    var andtmp2 = ctx.R0 & ctx.R6; ctx.Z = andtmp2 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BBA, true);
        goto L4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BA0, 5, true);
    // For a set bit, loads the pointer at entry+0x10+4*R2 and writes entry+0x2C's value through
    // it, e.g. bit 2 uses the pointer at entry+0x18.
    ctx.R6 = ctx.R2 << 2;
    ctx.R6 = ctx.R1 + ctx.R6;
    ctx.R0 = Loads.Word(ctx.R1 + 0x2c);
    ctx.R6 = Loads.Word(ctx.R6 + 0x10);
    Memory.Write32(ctx.R6, ctx.R0);
    goto L4;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BA0, 3, true);
    ctx.R2 = ctx.R2 + (uint)(0x1);
    // Unsigned test against 5, so bits 0 through 4 are visited before control falls to L5.
    var andtmp3 = ctx.R2; ctx.C = andtmp3 >= (uint)(0x5);
    if (!ctx.C)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BA4, true);
        goto L3;
    }
    goto L5;
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BC0, 5, true);
    ctx.R0 = 0x26;
    ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
    ctx.R0 = 0x1;
    // R0 is 1 on both paths into L5. If bit 0 is set, 1 is written as a halfword at offset 0x19C
    // (0x67 << 2) of the block at entry+4.
    var andtmp4 = ctx.R2 & ctx.R0; ctx.Z = andtmp4 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BD2, true);
        goto L6;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BC0, 4, true);
    ctx.R2 = Loads.Word(ctx.R1 + 0x4);
    ctx.R1 = 0x67;
    ctx.R1 = ctx.R1 << 2;
    Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
    goto L6;
L6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BC0, 6, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02071BEC);
    // R4 advances, then the word at 0x02101FFC+4 is copied to list + R3 + 0x4C, i.e. entry+0x30,
    // since R3 still holds 420 times the old R4.
    ctx.R0 = 0x02101FFC;
    ctx.R4 = ctx.R4 + (uint)(0x1);
    ctx.R1 = Loads.Word(ctx.R0 + 0x4);
    ctx.R0 = Loads.Word(ctx.R5 + 0x28);
    ctx.R0 = ctx.R0 + ctx.R3;
    Memory.Write32(ctx.R0 + 0x4c, ctx.R1);
    goto L7;
L7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BC0, 1, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BE0, 1, true);
    // An unsigned R4 < R7 starts another pass at L0.
    var subtmp2 = ctx.R4; var subresult3 = subtmp2 - ctx.R7;
    ctx.N = (int)(subresult3) < 0; ctx.Z = subresult3 == 0; ctx.C = subtmp2 >= ctx.R7;
    ctx.V = ((int)(subtmp2 ^ ctx.R7) & (int)(subtmp2 ^ subresult3)) < 0;
    if (!ctx.C)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071B78, true);
        goto L0;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02071BE0, 3, true);
    // After the last entry, FUN_02071BF0 runs with R0 = R5.
    var addtmp = ctx.R5; var addresult = addtmp + (uint)(0x0); ctx.N = (int)(addresult) < 0; ctx.Z = addresult == 0; ctx.C = addresult < addtmp; ctx.V = ((int)(addtmp ^ addresult) & (int)((uint)(0x0) ^ addresult)) < 0;
    ctx.R0 = addresult;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02071BF0, true);
    ctx.R14 = 0x02071BE9u;
    Recomp.PushActiveCall(34020328);
    Funcs.FUN_02071BF0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34020328)) return;
L8:
    Scheduler.Cycles += (long)1.00 + CPUTiming.FetchCycles(0x02071BE0, 1, true);
    uint restoreTop = ctx.R13;
    uint restoreBase = restoreTop;
    ctx.R3 = Memory.Read32(restoreBase); ctx.R4 = Memory.Read32(restoreBase + 4); ctx.R5 = Memory.Read32(restoreBase + 8); ctx.R6 = Memory.Read32(restoreBase + 12); ctx.R7 = Memory.Read32(restoreBase + 16);
    uint returnAddress = Memory.Read32(restoreBase + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
    ctx.R13 = restoreTop + (uint)24;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
    if ((returnAddress & ~1u) != lr)
    {
        // Return addresses matching a block start in this routine resume at that label; other
        // addresses from 34020206 to 34020335 throw, and any other address goes through
        // IndirectJump.
        if ((returnAddress & ~1u) <= 34020282)
        {
            switch (returnAddress & ~1u) {
            case 34020216: goto L0;
            case 34020260: goto L3;
            case 34020282: goto L4;
            }
        }
        else
        {
            switch (returnAddress & ~1u) {
            case 34020288: goto L5;
            case 34020306: goto L6;
            case 34020318: goto L7;
            }
        }
        if ((returnAddress & ~1u) >= 34020206 && (returnAddress & ~1u) < 34020336)
            throw Recomp.JumpError(nameof(FUN_02071B6C), 0x02071BE8, returnAddress);
        var savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddress);
        Recomp.TailJump(ctx, savedLr, lr);
    }
    var cpsr = ctx.CPSR;
    ctx.WriteCPSR(((cpsr & ~0x20u) | ((returnAddress & 1) << 5)), 0b11111111);
}
#endregion
    }
}
