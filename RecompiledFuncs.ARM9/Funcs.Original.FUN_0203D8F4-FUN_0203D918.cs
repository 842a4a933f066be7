/*
 * Two Thumb routines run against a shared register context and emulated memory, and both read the
 * table at 0x21A0BCC, whose entries are 0x70 (112) bytes apart. FUN_0203D8F4 scans the first 32
 * entries and returns in R0 how many have a nonzero halfword at offset 16. FUN_0203D918 takes an
 * entry index in R0 and gets a destination record from FUN_020B4BDC. It fills that record from the
 * entry through several helper calls, then calls FUN_020B4C30 with R0 = 1. Both charge cycles to
 * Scheduler.Cycles, handle due events at block starts, can resume at a mid-function label, and end
 * by dispatching on the popped return address.
 */
namespace RecompiledFuncs.ARM9;
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
/// <summary>Function 0x0203D8F4</summary>
public static void FUN_0203D8F4(RecompContext ctx)
{
Recomp.NoteEntry(0x0203D8F4);
// The return address with its Thumb bit cleared; the final pop compares against it to tell an
// ordinary return from a jump elsewhere.
uint __tco_entry = ctx.R14 & ~1u;
// When a resume is pending for one of this routine's block addresses, control continues at the
// matching label and skips the prologue and register setup.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0203D8FE)) goto L0;
    if (Recomp.TakePendingResume(0x0203D90C)) goto L1;
}

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D8E0u, 5, true);
// 0x0203D8F4
Recomp.NoteBlock(ctx, 0x0203D8F4);
// Events that are due by the current cycle count are handled before the block runs; the same check
// opens each block marked with NoteBlock.
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D8F4);
    {
        // Pushes R4 and LR, with R13 lowered by 8 only after both words are written.
        var t_3 = ctx.R13;
        var a_4 = t_3 - 8u;
        Memory.Write32(a_4, ctx.R4);
        Memory.Write32(a_4 + 4u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(a_4, 2, true);
        ctx.R13 = t_3 - 8u;
    }
    {
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D914u);
        // R3 is the table base, R0 the running count, R4 the index starting at 0, and R1 the 0x70
        // stride.
        ctx.R3 = (0x21A0BCCu);
        ctx.R0 = (0x0u);
        ctx.R4 = (0x0u);
        ctx.R1 = (0x70u);
    }
L0: // 0x0203D8FE
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D8E0u, 1, true) + CPUTiming.FetchCycles(0x0203D900u, 5, true);
Recomp.NoteBlock(ctx, 0x0203D8FE);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D8FE);
    {
        // Entry address = base + index * 0x70; for index 2 that is 0x21A0BCC + 224 = 0x21A0CAC,
        // and the halfword read sits 16 bytes further on.
        ctx.R2 = (uint)(ctx.R4);
        ctx.R2 = ctx.R1 * ctx.R2;
        ctx.R2 = ctx.R3 + ctx.R2;
    }
    {
        uint val7;
        ctx.R2 = Loads.Halfword(ctx.R2 + 16u);
        val7 = ctx.R2;
        ctx.Z = (val7 == 0u);
    }
    // A zero halfword leaves the count unchanged; a nonzero one adds 1.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D90Cu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D900u, 1, true);
        ctx.R0 = ctx.R0 + 1u;
    }
L1: // 0x0203D90C
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D900u, 3, true);
    ctx.R4 = ctx.R4 + 1u;
    {
        uint val8;
        {
            // Compares the index with 32; N != V is the signed less-than test, so the loop runs
            // for indices 0 to 31 and R0 ends between 0 and 32.
            val8 = ((ctx.R4 - 32u));
            ctx.N = ((int)(val8) < 0);
            ctx.Z = (val8 == 0u);
            ctx.C = (ctx.R4 >= 32u);
            ctx.V = (((int)((ctx.R4 ^ 32u) & (ctx.R4 ^ val8)) < 0));
        };
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D8FEu, true);
        goto L0;
    }
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203D900u, 1, true);
    {
        // Pops the saved R4 and the return address, leaving the count in R0 as the result.
        var a_8 = ctx.R13;
        uint pcu = a_8;
        ctx.R4 = Memory.Read32(pcu);
        uint t8 = Memory.Read32(pcu + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pcu, 2, false);
        ctx.R13 = a_8 + 8u;
        {
            uint tgt8 = t8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt8, (tgt8 & 1u) != 0u);
            // A target other than the entry return address is a nonlocal return: known labels
            // continue here, any other address from 0x0203D8F6 to 0x0203D917 raises a jump error,
            // and anything else goes through IndirectJump and then TailJump with the saved R14.
            if ((tgt8 & ~1u) != __tco_entry) {
                if ((tgt8 & ~1u) == 0x0203D8FEu) goto L0;
                if ((tgt8 & ~1u) == 0x0203D90Cu) goto L1;
                if (((tgt8 & ~1u) - 0x0203D8F6u) < 0x22u) throw Recomp.JumpError("FUN_0203D8F4", 0x0203D912u, tgt8);
                uint ec = ctx.R14;
                Recomp.IndirectJump(ctx, tgt8);
                Recomp.TailJump(ctx, ec, __tco_entry);
            }
        }
    }
    // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so a Thumb caller stays in
    // Thumb state.
    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
}

/// <summary>Function 0x0203D918</summary>
public static void FUN_0203D918(RecompContext ctx)
{
Recomp.NoteEntry(0x0203D918);
uint __tco_entry = ctx.R14 & ~1u;
// There are thirteen resume points, one for each label that follows a call or a branch.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0203D926)) goto L0;
    if (Recomp.TakePendingResume(0x0203D94A)) goto L1;
    if (Recomp.TakePendingResume(0x0203D94E)) goto L2;
    if (Recomp.TakePendingResume(0x0203D95C)) goto L3;
    if (Recomp.TakePendingResume(0x0203D966)) goto L4;
    if (Recomp.TakePendingResume(0x0203D96E)) goto L5;
    if (Recomp.TakePendingResume(0x0203D992)) goto L6;
    if (Recomp.TakePendingResume(0x0203D9A0)) goto L7;
    if (Recomp.TakePendingResume(0x0203D9C0)) goto L8;
    if (Recomp.TakePendingResume(0x0203D9CE)) goto L9;
    if (Recomp.TakePendingResume(0x0203D9D4)) goto L10;
    if (Recomp.TakePendingResume(0x0203D9DE)) goto L11;
    if (Recomp.TakePendingResume(0x0203D9E4)) goto L12;
}

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D900u, 4, true) + CPUTiming.FetchCycles(0x0203D920u, 3, true);
// 0x0203D918
Recomp.NoteBlock(ctx, 0x0203D918);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D918);
    {
        // Saves R4 to R7 and LR in 20 bytes, then reserves 36 more bytes for locals; [sp] holds a
        // running pointer, and sp+4, sp+12 and sp+20 are areas handed to helpers.
        var t_3 = ctx.R13;
        var a_4 = t_3 - 20u;
        Memory.Write32(a_4, ctx.R4);
        Memory.Write32(a_4 + 4u, ctx.R5);
        Memory.Write32(a_4 + 8u, ctx.R6);
        Memory.Write32(a_4 + 12u, ctx.R7);
        Memory.Write32(a_4 + 16u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(a_4, 5, true);
        ctx.R13 = t_3 - 20u;
    }
    {
        ctx.R13 = ctx.R13 - (36u);
    }
    {
        // R5 keeps the entry index passed in R0; adding zero only sets C and V.
        uint rn9 = ctx.R0, op29 = 0u;
        uint res9 = unchecked(rn9 + op29);
        ctx.C = res9 < rn9;
        ctx.V = ((int)((rn9 ^ res9) & (op29 ^ res9)) < 0);
        ctx.R5 = res9;
    }
    ctx.R6 = 0u;
    {
        // FUN_020B4BDC is called with R0 = 0, and the R0 it returns becomes R4, the record that
        // every later store targets.
        uint res10 = (0u);
        ctx.N = ((int)(res10) < 0);
        ctx.Z = (res10 == 0u);
        ctx.R0 = res10;
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
        ctx.R14 = 0x0203D927u;
        Recomp.PushActiveCall(0x0203D926);
        Funcs.FUN_020B4BDC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D926)) return;
    }
L0: // 0x0203D926
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D920u, 4, true);
    ctx.R4 = ctx.R0;
    {
        // R6 is still 0 here, so R0 = 0xFFFFFFFF; an index of 0xFFFFFFFF skips all filling and
        // goes straight to the closing FUN_020B4C30 call.
        ctx.R0 = ctx.R6 - 1u;
        uint res14 = ctx.R5 - ctx.R0;
        ctx.Z = (res14 == 0u);
        ctx.C = ctx.R5 >= ctx.R0;
        ctx.V = (((int)((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ res14)) < 0));
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9DEu, true);
        goto L11;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D920u, 9, true) + CPUTiming.FetchCycles(0x0203D940u, 5, true);
    {
        ctx.R0 = ctx.R4;
        ctx.R1 = 1u;
        ctx.R0 = ctx.R0 + 64u;
        Memory.Write16(ctx.R0, (ushort)ctx.R1);
    }
    {
        ctx.R0 = 112u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D9E8u);
        ctx.R1 = (0x21A0BCCu);
    }
    {
        // R5 switches from index to entry address, 0x21A0BCC + index * 112; for example, index 3
        // gives 0x21A0BCC + 336 = 0x21A0D1C.
        ctx.R0 = ctx.R5 * ctx.R0;
    }
    {
        ctx.R5 = ctx.R1 + ctx.R0;
    }
    {
        // The byte at entry+13 goes to record+0, and R0 = record+2 with R1 = entry are the
        // arguments to FUN_0203C1A0.
        ctx.R0 = Memory.Read8(ctx.R5 + 13u);
    }
    {
        ctx.R1 = ctx.R5;
    }
    {
        Memory.Write16(ctx.R4, (ushort)ctx.R0);
    }
    {
        uint add18;
        uint op18 = (2u);
        add18 = ctx.R4 + op18;
        ctx.N = ((int)(add18) < 0);
        ctx.Z = (add18 == 0u);
        ctx.C = add18 < ctx.R4;
        ctx.V = (((int)((ctx.R4 ^ add18) & (op18 ^ add18)) < 0));
        ctx.R0 = add18;
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
        ctx.R14 = 0x0203D94Bu;
        Recomp.PushActiveCall(0x0203D94A);
        Funcs.FUN_0203C1A0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D94A)) return;
    }
L1: // 0x0203D94A
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D940u, 2, true);
    {
        // R4 and R5 are callee-saved under the ARM calling convention, so they still hold the
        // record and the entry after the helper returns.
        ctx.R0 = Memory.Read8(ctx.R5 + 12u);
    }
    {
        Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R0);
    }
L2: // 0x0203D94E
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D940u, 6, true);
Recomp.NoteBlock(ctx, 0x0203D94E);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D94E);
    {
        // Slot loop for R6 = 0, 1, 2: R2 is the byte offset 2*R6, R0 = entry + 2*R6, and the
        // halfword at entry+42+2*R6 is read into R1.
        ctx.R2 = ctx.R6 << 1;
        ctx.R0 = ctx.R5 + ctx.R2;
    }
    {
        ctx.R1 = Loads.Halfword(ctx.R0 + 42u);
    }
    {
        uint val20;
        // [sp] keeps entry + 2*R6 for later in the same pass, because R0 is reused for helper
        // arguments.
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.Z = ((val20 = ctx.R1) == (0x0u));
    }
    // A zero slot value is replaced with 0x21E before it is stored and passed on.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D95Cu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D940u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D9ECu);
        ctx.R1 = (0x21Eu);
    }
L3: // 0x0203D95C
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D940u, 2, true) + CPUTiming.FetchCycles(0x0203D960u, 3, true);
    {
        // R7 = record + 2*R6 addresses this slot's fields at offsets 16, 32, 38 and 44.
        uint op22 = (ctx.R2);
        uint add22 = ctx.R4 + op22;
        ctx.N = ((int)(add22) < 0);
        ctx.Z = (add22 == 0u);
        ctx.C = add22 < ctx.R4;
        ctx.V = (((int)((ctx.R4 ^ add22) & (op22 ^ add22)) < 0));
        ctx.R7 = add22;
    }
    // FUN_0203C8C0 gets R0 = sp+20 and R1 = the slot value just stored.
    ctx.R0 = ctx.R13 + 20u;
    {
        Memory.Write16(ctx.R7 + 16u, (ushort)ctx.R1);
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
        ctx.R14 = 0x0203D967u;
        Recomp.PushActiveCall(0x0203D966);
        Funcs.FUN_0203C8C0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D966)) return;
    }
L4: // 0x0203D966
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D960u, 4, true);
    {
        // FUN_02075D84 is called with R0 = sp+12 and R1 = sp+20.
        ctx.R0 = ctx.R13 + 12u;
        ctx.R1 = ctx.R13 + 20u;
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D84u, true);
        ctx.R14 = 0x0203D96Fu;
        Recomp.PushActiveCall(0x0203D96E);
        Funcs.FUN_02075D84(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D96E)) return;
    }
L5: // 0x0203D96E
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D960u, 9, true) + CPUTiming.FetchCycles(0x0203D980u, 9, true);
    {
        ctx.R0 = ctx.R13 + 12u;
        // The byte at sp+16 selects a 12-byte row of the table at 0x20EB644, and byte 1 of that
        // row goes to record+32+2*R6; a byte value of 2 reads 0x20EB644 + 24 + 1.
        ctx.R1 = Memory.Read8(ctx.R0 + 4u);
    }
    {
        ctx.R0 = (0xCu);
        ctx.R2 = ctx.R1;
        ctx.R2 = ctx.R0 * ctx.R2;
    }
    {
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D9F0u);
        ctx.R0 = (0x20EB644u);
        ctx.R1 = ctx.R13 + 20u;
    }
    {
        ctx.R0 = ctx.R0 + ctx.R2;
    }
    {
        ctx.R0 = Memory.Read8(ctx.R0 + 1u);
    }
    {
        Memory.Write16(ctx.R7 + 32u, (ushort)ctx.R0);
    }
    {
        // [sp] is advanced by 84 and written back, so the halfword at entry+84+2*R6 is copied to
        // record+38+2*R6.
        ctx.R0 = Loads.Word(ctx.R13);
    }
    {
        uint rn34 = ctx.R0, op34 = 84u;
        uint res34 = unchecked(rn34 + op34);
        ctx.N = ((int)(res34) < 0);
        ctx.Z = (res34 == 0u);
        ctx.C = res34 < rn34;
        ctx.V = ((int)((rn34 ^ res34) & (op34 ^ res34)) < 0);
        ctx.R0 = res34;
        Memory.Write32(ctx.R13, ctx.R0);
    }
    {
        ctx.R0 = Loads.Halfword(ctx.R0);
    }
    {
        Memory.Write16(ctx.R7 + 38u, (ushort)ctx.R0);
    }
    {
        // The second FUN_02075D84 call uses R0 = sp+4, while R1 still holds sp+20 from before the
        // table lookup.
        ctx.R0 = ctx.R13 + 4u;
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D84u, true);
        ctx.R14 = 0x0203D993u;
        Recomp.PushActiveCall(0x0203D992);
        Funcs.FUN_02075D84(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D992)) return;
    }
L6: // 0x0203D992
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D980u, 6, true);
    {
        ctx.R0 = ctx.R13 + 4u;
        // Byte 5 of the sp+4 area, that is sp+9, becomes record+44+2*R6.
        ctx.R0 = Memory.Read8(ctx.R0 + 5u);
    }
    {
        ctx.R6 = ctx.R6 + 1u;
    }
    {
        // A signed R6 < 3 repeats the slot loop.
        uint rn35 = ctx.R6, op35 = 3u;
        uint res35 = unchecked(rn35 - op35);
        ctx.N = ((int)(res35) < 0);
        ctx.V = (((int)((rn35 ^ op35) & (rn35 ^ res35)) < 0));
    }
    {
        Memory.Write16(ctx.R7 + 44u, (ushort)ctx.R0);
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D94Eu, true);
        goto L2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D980u, 1, true);
    {
        // Slots 3 to 7 are copied straight from entry+42+2*R3 to record+16+2*R3, with no 0x21E
        // substitution and no helper calls; the loop stops once R3 reaches 8.
        ctx.R3 = (3u);
    }
L7: // 0x0203D9A0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9A0u, 8, true);
Recomp.NoteBlock(ctx, 0x0203D9A0);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D9A0);
    {
        ctx.R2 = ctx.R3 << 1;
        ctx.R0 = ctx.R5 + ctx.R2;
    }
    {
        ctx.R1 = Loads.Halfword(ctx.R0 + 42u);
    }
    {
        ctx.R0 = ctx.R4 + ctx.R2;
        ctx.R3 = ctx.R3 + 1u;
    }
    {
        Memory.Write16(ctx.R0 + 16u, (ushort)ctx.R1);
    }
    {
        uint rn37 = ctx.R3, op37 = 8u;
        uint res37 = unchecked(rn37 - op37);
        ctx.N = ((int)(res37) < 0);
        ctx.V = (((int)((rn37 ^ op37) & (rn37 ^ res37)) < 0));
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9A0u, true);
        goto L7;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9A0u, 8, true);
    {
        // The halfword at entry+92 goes to record+50; then R2 indexes six values, R3 = 100 is the
        // read offset, and R6 and R7 hold 100 for the subtraction and the upper clamp.
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 92u;
    }
    {
        ctx.R0 = Loads.Halfword(ctx.R0);
        ctx.R2 = (0u);
        ctx.R7 = 100u;
    }
    {
        Memory.Write16(ctx.R4 + 50u, (ushort)ctx.R0);
    }
    {
        ctx.R3 = 100u;
        ctx.R6 = 100u;
    }
L8: // 0x0203D9C0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 6, true);
Recomp.NoteBlock(ctx, 0x0203D9C0);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D9C0);
    {
        ctx.R1 = ctx.R2 << 1;
        ctx.R0 = ctx.R5 + ctx.R1;
    }
    {
        // Each signed halfword at entry+100+2*R2 becomes 100 minus itself, clamped to 0..100: 30
        // gives 70, -20 gives 120 which is cut to 100, and 150 gives -50 which is raised to 0.
        ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
    }
    {
        ctx.R0 = ctx.R6 - ctx.R0;
        uint rn39 = ctx.R0, op39 = 100u;
        uint res39 = unchecked(rn39 - op39);
        ctx.N = ((int)(res39) < 0);
        ctx.Z = (res39 == 0u);
        ctx.V = (((int)((rn39 ^ op39) & (rn39 ^ res39)) < 0));
    }
    // This is a signed less-or-equal test, so only results above 100 are replaced by R7.
    if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9CEu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 1, true);
        ctx.R0 = ctx.R7;
    }
L9: // 0x0203D9CE
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 2, true);
    {
        uint rn41 = ctx.R0, op41 = 0u;
        uint res41 = unchecked(rn41 - op41);
        ctx.N = ((int)(res41) < 0);
        ctx.V = (((int)((rn41 ^ op41) & (rn41 ^ res41)) < 0));
    }
    // A signed R0 >= 0 keeps its value; a negative result becomes 0.
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9D4u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 1, true);
        ctx.R0 = 0u;
    }
L10: // 0x0203D9D4
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 5, true);
    {
        // The clamped value lands at record+52+2*R2, so six values fill record+52 to record+63,
        // and the loop ends when R2 reaches 6.
        ctx.R1 = ctx.R4 + ctx.R1;
        ctx.R2 = ctx.R2 + 1u;
    }
    {
        Memory.Write16(ctx.R1 + 52u, (ushort)ctx.R0);
    }
    {
        uint rn42 = ctx.R2, op42 = 6u;
        uint res42 = unchecked(rn42 - op42);
        ctx.N = ((int)(res42) < 0);
        ctx.C = rn42 >= op42;
        ctx.V = (((int)((rn42 ^ op42) & (rn42 ^ res42)) < 0));
    }
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9C0u, true);
        goto L8;
    }
L11: // 0x0203D9DE
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D9C0u, 1, true) + CPUTiming.FetchCycles(0x0203D9E0u, 2, true);
    {
        // This point is reached either after filling or directly for index 0xFFFFFFFF;
        // FUN_020B4C30 is called with R0 = 1.
        uint res43 = (0x1u);
        ctx.N = ((int)(res43) < 0);
        ctx.Z = (res43 == 0u);
        ctx.R0 = res43;
    }
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30u, true);
        ctx.R14 = 0x0203D9E5u;
        Recomp.PushActiveCall(0x0203D9E4);
        Funcs.FUN_020B4C30(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D9E4)) return;
    }
L12: // 0x0203D9E4
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203D9E0u, 2, true);
    {
        // Releases the 36 bytes of locals before the five saved words are popped.
        ctx.R13 = ctx.R13 + 36u;
    }
    uint tgt47;
    {
        uint ptr46 = ctx.R13;
        ctx.R4 = Memory.Read32(ptr46);
        ctx.R5 = Memory.Read32(ptr46 + 4u);
        ctx.R6 = Memory.Read32(ptr46 + 8u);
        ctx.R7 = Memory.Read32(ptr46 + 12u);
        uint t46 = Memory.Read32(ptr46 + 16u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr46, 5, false);
        ctx.R13 = ptr46 + 20u;
        tgt47 = t46;
        Scheduler.Cycles += CPUTiming.JumpCycles(tgt47, (tgt47 & 1u) != 0u);
        // The same return dispatch as the first routine, except that the error range here is
        // 0x0203D91A to 0x0203D9F3.
        if ((tgt47 & ~1u) != __tco_entry) {
            if ((tgt47 & ~1u) == 0x0203D94Eu) goto L2;
            if ((tgt47 & ~1u) == 0x0203D95Cu) goto L3;
            if ((tgt47 & ~1u) == 0x0203D9A0u) goto L7;
            if ((tgt47 & ~1u) == 0x0203D9C0u) goto L8;
            if ((tgt47 & ~1u) == 0x0203D9CEu) goto L9;
            if ((tgt47 & ~1u) == 0x0203D9D4u) goto L10;
            if ((tgt47 & ~1u) == 0x0203D9DEu) goto L11;
            if (((tgt47 & ~1u) - 0x0203D91Au) < 0xDAu) throw Recomp.JumpError("FUN_0203D918", 0x0203D9E6u, tgt47);
            uint ec = ctx.R14;
            Recomp.IndirectJump(ctx, tgt47);
            Recomp.TailJump(ctx, ec, __tco_entry);
        }
    }
    // The T bit is set from bit 0 of the popped target.
    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tgt47 & 1u) << 5), 0xFF);
}
}
}
