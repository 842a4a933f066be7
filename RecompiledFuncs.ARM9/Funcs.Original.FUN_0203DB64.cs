/*
 * Scans a table of 20-byte entries and returns in R0 the index of the first entry whose leading
 * halfword is zero, or 0xFFFFFFFF when no entry has one. The table pointer comes from offset 32 of
 * the structure at 0x021324D0, and the signed entry count comes from offset 52; the other
 * functions here use the same two fields. R4 and the return address are pushed around the loop.
 * The popped address decides whether control goes back to the caller, re-enters a block of this
 * function, or leaves through an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
/// <summary>0203DB64</summary>
public static void FUN_0203DB64(RecompContext ctx)
{
    UInt32 sp, addr, outLR, target, callerLR;
    // 33807204 is the entry address 0x0203DB64 written in decimal.
    Recomp.NoteEntry(33807204);
    outLR = ctx.R14 & 4294967294;
    // When the runtime is resuming part-way through, control goes straight to the saved block
    // instead of re-running the prologue.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203DB72)) goto code_0203DB72;
        if (Recomp.TakePendingResume(0x0203DB7E)) goto code_0203DB7E;
        if (Recomp.TakePendingResume(0x0203DB86)) goto code_0203DB86;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB60, 7, true);
    Recomp.NoteBlock(ctx, 0x0203DB64);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DB64);
    sp = ctx.R13;
    // R4 goes at sp-8 and R14 at sp-4, the same offsets the pop at code_0203DB86 reads back.
    addr = sp - 8;
    Memory.Write32(addr, ctx.R4);
    Memory.Write32(addr + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
    ctx.R13 = sp - 8;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DB88);
    ctx.R1 = 0x021324D0;
    ctx.R0 = 0;
    ctx.R3 = Loads.Word(ctx.R1 + (UInt32)(32));
    ctx.R4 = Loads.Word(ctx.R1 + (UInt32)(52));
    // R1 is the entry stride, so entry i starts at the table pointer plus i*20; index 3, for
    // example, is at offset 60.
    ctx.R1 = 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB7E, true); // b
    goto code_0203DB7E;

    code_0203DB72:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB60, 5, true);
    Recomp.NoteBlock(ctx, 0x0203DB72);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DB72);
    ctx.R2 = ctx.R0;
    ctx.R2 = ctx.R1 * ctx.R2;
    ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
    ctx.N = ctx.R2 >= 0x80000000;
    ctx.Z = (ctx.R2 == 0);
    ctx.C = true;
    ctx.V = false;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB86, true); // beq
        goto code_0203DB86;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB60, 1, true);
    ctx.R0 = ctx.R0 + 1;

    code_0203DB7E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB60, 1, true)
        + CPUTiming.FetchCycles(0x0203DB80, 1, true);
    // This is a signed compare of index R0 against count R4, and blt repeats while N differs from
    // V. A count of zero or below skips the loop and yields 0xFFFFFFFF.
    ctx.N = ctx.R0 - ctx.R4 >= 0x80000000;
    ctx.C = ctx.R0 >= ctx.R4;
    ctx.V = (((ctx.R0 ^ ctx.R4) & (ctx.R0 ^ (ctx.R0 - ctx.R4))) & 0x80000000) != 0;
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB72, true); // blt
        goto code_0203DB72;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB80, 2, true);
    ctx.R0 = 0;
    ctx.R0 = ~ctx.R0;
    ctx.N = ctx.R0 >= 0x80000000;
    ctx.Z = (ctx.R0 == 0);

    code_0203DB86:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DB80, 1, true);
    sp = ctx.R13;
    addr = sp;
    ctx.R4 = Memory.Read32(addr);
    target = Memory.Read32(addr + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
    ctx.R13 = sp + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    // A popped address equal to the caller's return address, with the Thumb bit cleared, is the
    // normal exit.
    if ((target & 4294967294) == outLR) goto done;
    switch (target & 4294967294) {
        case 0x0203DB72: goto code_0203DB72;
        case 0x0203DB7E: goto code_0203DB7E;
        case 0x0203DB86: goto code_0203DB86;
    }
    // The unsigned subtraction makes addresses below 0x0203DB66 wrap to large values. So this
    // throws only for targets in 0x0203DB66..0x0203DB8B that are not block starts.
    if ((target & 4294967294) - 0x0203DB66 < 38) throw Recomp.JumpError("FUN_0203DB64", 0x0203DB86, target);
    callerLR = ctx.R14;
    Recomp.IndirectJump(ctx, target);
    Recomp.TailJump(ctx, callerLR, outLR);

    // The mask 0xFFFFFFDF clears CPSR bit 5, the Thumb state bit, and bit 0 of R14 is then copied
    // into it.
    done:
    ctx.WriteCPSR(ctx.CPSR & 4294967263 | (ctx.R14 & 1) << 5, 255);
}
}
}
