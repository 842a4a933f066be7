/*
 * Counts the entries of the 20-byte table at offset 32 of 0x021324D0 whose leading halfword is
 * nonzero, and returns that count in R0. R3 is the index, R4 the base and R5 the signed count from
 * offset 52. All three are pushed with R14 on entry and restored before the return, so the
 * caller's R3 to R5 keep their values. A count of zero or below returns 0.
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
/// <summary>0203DBD8</summary>
public static void FUN_0203DBD8(RecompContext ctx)
{
    UInt32 outLR, sp, addr, target, callerLR;
    Recomp.NoteEntry(33807320);
    outLR = ctx.R14 & 4294967294;
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203DBE8)) goto code_0203DBE8;
        if (Recomp.TakePendingResume(0x0203DBF4)) goto code_0203DBF4;
        if (Recomp.TakePendingResume(0x0203DBF6)) goto code_0203DBF6;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBC0, 4, true) + CPUTiming.FetchCycles(0x0203DBE0, 4, true);
    Recomp.NoteBlock(ctx, 0x0203DBD8);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DBD8);
    sp = ctx.R13;
    addr = sp - 16;
    Memory.Write32(addr, ctx.R3);
    Memory.Write32(addr + 4, ctx.R4);
    Memory.Write32(addr + 8, ctx.R5);
    Memory.Write32(addr + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
    ctx.R13 = sp - 16;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DBFC);
    ctx.R1 = 0x021324D0;
    // R0 is the running total and R3 is the loop index; both start at zero.
    ctx.R0 = 0;
    ctx.R3 = 0;
    ctx.R4 = Loads.Word(ctx.R1 + (UInt32)(32));
    ctx.R5 = Loads.Word(ctx.R1 + (UInt32)(52));
    ctx.R1 = 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBF6, true); // b
    goto code_0203DBF6;

    code_0203DBE8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBE0, 5, true);
    Recomp.NoteBlock(ctx, 0x0203DBE8);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DBE8);
    ctx.R2 = ctx.R3;
    ctx.R2 = ctx.R1 * ctx.R2;
    ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
    ctx.Z = (ctx.R2 == 0);
    // An entry with a zero halfword branches past the increment, so only nonzero halfwords are
    // counted.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBF4, true); // beq
        goto code_0203DBF4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBE0, 1, true);
    ctx.R0 = ctx.R0 + 1;

    code_0203DBF4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBE0, 1, true);
    // Both paths reach this index increment, whether or not the entry was counted.
    ctx.R3 = ctx.R3 + 1;

    code_0203DBF6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBE0, 2, true);
    ctx.Z = (ctx.R3 - ctx.R5 == 0);
    ctx.N = ctx.R3 - ctx.R5 >= 0x80000000;
    ctx.C = ctx.R3 >= ctx.R5;
    ctx.V = (((ctx.R3 ^ ctx.R5) & (ctx.R3 ^ (ctx.R3 - ctx.R5))) & 0x80000000) != 0;
    // The loop repeats while R3 is below R5 as signed values. For example, with a count of 3 and
    // halfwords 5, 0 and 7, the loop runs three times and returns 2.
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBE8, true); // blt
        goto code_0203DBE8;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DBE0, 1, true);
    sp = ctx.R13;
    addr = sp;
    ctx.R3 = Memory.Read32(addr);
    ctx.R4 = Memory.Read32(addr + 4);
    ctx.R5 = Memory.Read32(addr + 8);
    target = Memory.Read32(addr + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
    ctx.R13 = sp + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    // A popped address equal to the caller's return address is the normal exit.
    if ((target & 4294967294) == outLR) goto done;
    switch (target & 4294967294) {
        case 0x0203DBE8: goto code_0203DBE8;
        case 0x0203DBF4: goto code_0203DBF4;
        case 0x0203DBF6: goto code_0203DBF6;
    }
    // Targets in 0x0203DBDA..0x0203DBFF that are not block starts throw.
    if ((target & 4294967294) - 0x0203DBDA < 38) throw Recomp.JumpError("FUN_0203DBD8", 0x0203DBFA, target);
    callerLR = ctx.R14;
    Recomp.IndirectJump(ctx, target);
    Recomp.TailJump(ctx, callerLR, outLR);

    done:
    ctx.WriteCPSR(ctx.CPSR & 4294967263 | (ctx.R14 & 1) << 5, 255);
}
}
}
