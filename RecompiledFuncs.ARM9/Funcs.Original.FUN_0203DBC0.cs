/*
 * Clears the leading halfword of entry R0 in the 20-byte table reached through offset 32 of
 * 0x021324D0. It does nothing when R0 is not below the count at offset 52 in a signed compare. It
 * uses no stack and returns directly through R14.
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
/// <summary>0203DBC0</summary>
public static void FUN_0203DBC0(RecompContext ctx)
{
    UInt32 outLR, target, callerLR;
    Recomp.NoteEntry(33807296);
    outLR = ctx.R14 & 4294967294;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0203DBD2)) goto code_0203DBD2;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBC0, 4, true);
    Recomp.NoteBlock(ctx, 0x0203DBC0);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DBC0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DBD4);
    ctx.R1 = 0x021324D0;
    ctx.R2 = Loads.Word(ctx.R1 + (UInt32)(52));
    ctx.Z = (ctx.R0 - ctx.R2 == 0);
    ctx.N = ctx.R0 - ctx.R2 >= 0x80000000;
    ctx.C = ctx.R0 >= ctx.R2;
    ctx.V = (((ctx.R0 ^ ctx.R2) & (ctx.R0 ^ (ctx.R0 - ctx.R2))) & 0x80000000) != 0;
    // bge is taken when N equals V, meaning R0 is at or above the count as signed values. For
    // example, with a count of 4, an index of 4 returns without writing.
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DBD2, true); // bge
        goto code_0203DBD2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBC0, 5, true);
    ctx.R2 = Loads.Word(ctx.R1 + (UInt32)(32));
    ctx.R1 = 20;
    ctx.R3 = 0;
    ctx.R1 = ctx.R0 * ctx.R1;
    ctx.N = ctx.R1 >= 0x80000000;
    ctx.Z = (ctx.R1 == 0);
    // This stores 16 zero bits at base + R0*20, for example at offset 40 for index 2. The
    // remaining 18 bytes of the entry are not touched.
    Memory.Write16(ctx.R2 + ctx.R1, (UInt16)(ctx.R3));

    code_0203DBD2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DBC0, 1, true);
    target = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    if ((target & 4294967294) == outLR) goto done;
    switch (target & 4294967294) {
        case 0x0203DBD2: goto code_0203DBD2;
    }
    // Targets in 0x0203DBC2..0x0203DBD7 other than the return block throw.
    if ((target & 4294967294) - 0x0203DBC2 < 22) throw Recomp.JumpError("FUN_0203DBC0", 0x0203DBD2, target);
    callerLR = ctx.R14;
    Recomp.IndirectJump(ctx, target);
    Recomp.TailJump(ctx, callerLR, outLR);

    done:
    ctx.WriteCPSR(ctx.CPSR & 4294967263 | (ctx.R14 & 1) << 5, 255);
}
}
}
