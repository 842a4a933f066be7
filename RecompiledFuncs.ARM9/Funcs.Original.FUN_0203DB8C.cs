/*
 * Finds the first table entry whose leading halfword equals the value passed in R0. It returns 255
 * minus the byte at offset 5 of that entry, or 255 when no entry matches. It walks the 20-byte
 * entries from the pointer at offset 32 of 0x021324D0 up to the signed count at offset 52. The
 * index is kept in R4, the count in R5 and the base in R6; these are saved with R14 on entry.
 * Entries whose halfword is zero are skipped, so an R0 of zero yields 255. The match path and the
 * no-match path each pop the saved registers and return on their own.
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
/// <summary>0203DB8C</summary>
public static void FUN_0203DB8C(RecompContext ctx)
{
    UInt32 sp, addr, outLR, target, callerLR;
    // 33807244 is the entry address 0x0203DB8C written in decimal.
    Recomp.NoteEntry(33807244);
    outLR = ctx.R14 & 4294967294;
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0203DB9A)) goto code_0203DB9A;
        if (Recomp.TakePendingResume(0x0203DBB2)) goto code_0203DBB2;
        if (Recomp.TakePendingResume(0x0203DBB4)) goto code_0203DBB4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB80, 7, true);
    Recomp.NoteBlock(ctx, 0x0203DB8C);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DB8C);
    sp = ctx.R13;
    // Four words are pushed, R4 at the lowest address and R14 at the highest. Both return paths
    // read them back at these same offsets.
    addr = sp - 16;
    Memory.Write32(addr, ctx.R4);
    Memory.Write32(addr + 4, ctx.R5);
    Memory.Write32(addr + 8, ctx.R6);
    Memory.Write32(addr + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
    ctx.R13 = sp - 16;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DBBC);
    ctx.R1 = 0x021324D0;
    ctx.R4 = 0;
    ctx.R6 = Loads.Word(ctx.R1 + (UInt32)(32));
    ctx.R5 = Loads.Word(ctx.R1 + (UInt32)(52));
    ctx.R1 = 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBB4, true); // b
    goto code_0203DBB4;

    code_0203DB9A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DB80, 3, true)
        + CPUTiming.FetchCycles(0x0203DBA0, 2, true);
    Recomp.NoteBlock(ctx, 0x0203DB9A);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DB9A);
    ctx.R3 = ctx.R4;
    ctx.R3 = ctx.R1 * ctx.R3;
    // R3 keeps the entry offset, index*20, so the match path can reuse it to reach byte 5 of the
    // same entry.
    ctx.R2 = Loads.Halfword(ctx.R6 + ctx.R3);
    ctx.Z = (ctx.R2 == 0);
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBB2, true); // beq
        goto code_0203DBB2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBA0, 2, true);
    // R0 still holds the caller's argument here, because nothing in the loop writes R0 before a
    // match is found.
    ctx.Z = (ctx.R0 - ctx.R2 == 0);
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBB2, true); // bne
        goto code_0203DBB2;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DBA0, 5, true);
    ctx.R0 = ctx.R6 + ctx.R3;
    ctx.R1 = Memory.Read8(ctx.R0 + (UInt32)(5));
    ctx.R0 = 255;
    // For example, a stored byte of 64 returns 191, and a byte of 255 returns 0. C is set because
    // 255 is never below a byte value.
    ctx.R0 = ctx.R0 - ctx.R1;
    ctx.Z = (ctx.R0 == 0);
    ctx.N = ctx.R0 >= 0x80000000;
    ctx.C = 255u >= ctx.R1;
    ctx.V = (((255u ^ ctx.R1) & (255u ^ ctx.R0)) & 0x80000000) != 0;
    sp = ctx.R13;
    addr = sp;
    ctx.R4 = Memory.Read32(addr);
    ctx.R5 = Memory.Read32(addr + 4);
    ctx.R6 = Memory.Read32(addr + 8);
    target = Memory.Read32(addr + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
    ctx.R13 = sp + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    if ((target & 4294967294) == outLR) goto done;
    switch (target & 4294967294) {
        case 0x0203DB9A: goto code_0203DB9A;
        case 0x0203DBB2: goto code_0203DBB2;
        case 0x0203DBB4: goto code_0203DBB4;
    }
    // Addresses from 0x0203DB8E to 0x0203DBBF that are not block starts throw. Lower addresses
    // wrap in the unsigned subtraction and are treated as outside targets.
    if ((target & 4294967294) - 0x0203DB8E < 50) throw Recomp.JumpError("FUN_0203DB8C", 0x0203DBB0, target);
    callerLR = ctx.R14;
    Recomp.IndirectJump(ctx, target);
    Recomp.TailJump(ctx, callerLR, outLR);
    // This branch bypasses the no-match code and goes straight to the shared CPSR update.
    goto done;

    code_0203DBB2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBA0, 1, true);
    ctx.R4 = ctx.R4 + 1;

    code_0203DBB4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBA0, 2, true);
    ctx.N = ctx.R4 - ctx.R5 >= 0x80000000;
    ctx.C = ctx.R4 >= ctx.R5;
    ctx.V = (((ctx.R4 ^ ctx.R5) & (ctx.R4 ^ (ctx.R4 - ctx.R5))) & 0x80000000) != 0;
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB9A, true); // blt
        goto code_0203DB9A;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DBA0, 2, true);
    ctx.N = false;
    ctx.Z = false;
    // No entry matched, so 255 is returned; a matched entry whose byte is 0 returns the same
    // value.
    ctx.R0 = 255;
    sp = ctx.R13;
    addr = sp;
    ctx.R4 = Memory.Read32(addr);
    ctx.R5 = Memory.Read32(addr + 4);
    ctx.R6 = Memory.Read32(addr + 8);
    target = Memory.Read32(addr + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
    ctx.R13 = sp + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    if ((target & 4294967294) == outLR) goto done;
    switch (target & 4294967294) {
        case 0x0203DB9A: goto code_0203DB9A;
        case 0x0203DBB2: goto code_0203DBB2;
        case 0x0203DBB4: goto code_0203DBB4;
    }
    if ((target & 4294967294) - 0x0203DB8E < 50) throw Recomp.JumpError("FUN_0203DB8C", 0x0203DBBA, target);
    callerLR = ctx.R14;
    Recomp.IndirectJump(ctx, target);
    Recomp.TailJump(ctx, callerLR, outLR);

    done:
    ctx.WriteCPSR(ctx.CPSR & 4294967263 | (ctx.R14 & 1) << 5, 255);
}
}
}
