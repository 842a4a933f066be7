/*
 * Two ARM9 routines run as C# over a shared RecompContext. Each one takes the record number in R0,
 * addresses a 176-byte record at 35282664, picks an index, writes it as a byte at record offset 43
 * and calls FUN_0208E23C with the record number. Both repeat while the loop value stays
 * 0xFFFFFFFE. FUN_0208EBF0 derives the index by counting nonzero halfwords at offset 112 and
 * passing the count through FUN_02087174. FUN_0208EC34 sums weights from a six-word table for
 * those entries, passes the sum through FUN_02087174 and maps the result back to an index with a
 * running total. Both charge emulated cycles, run pending events at block starts, save registers
 * on the emulated stack and can resume at their listed block addresses.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
#pragma warning disable CA1062, IDE1006, RS0037
public static partial class Funcs
{
public static partial class Original
{
/// <summary>
/// Entry R0 is the record number, and the record address is 35282664 + R0*176; for example, R0 = 2
/// gives 35283016. On exit R0 holds the last result of FUN_0208E23C.
/// </summary>
public static void FUN_0208EBF0(RecompContext ctx)
{
    Recomp.NoteEntry(34139120);
    // ret is the caller's return address without bit 0; the exit path compares the popped link
    // value against it to tell a plain return from a jump elsewhere.
    uint ret = ctx.R14 & ~1u;
    if (Recomp.HasPendingResume)
    {
        // Each resume address is the decimal form of the label it jumps to (34139142 = 0x208EC06),
        // so a resumed run skips the prologue and continues with the registers already in ctx.
        if (Recomp.TakePendingResume(34139142)) goto l_0208EC06;
        if (Recomp.TakePendingResume(34139146)) goto l_0208EC0A;
        if (Recomp.TakePendingResume(34139148)) goto l_0208EC0C;
        if (Recomp.TakePendingResume(34139166)) goto l_0208EC1E;
        if (Recomp.TakePendingResume(34139178)) goto l_0208EC2A;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EBE0, 8, true) + CPUTiming.FetchCycles(0x208EC00, 3, true) /* block 0208EBF0 */;
    Recomp.NoteBlock(ctx, 34139120);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139120);
    // Pushes R3–R7 and R14 as six words below SP, with R3 at the lowest address; the epilogue
    // reads them back in the same order.
    uint sp3 = ctx.R13;
    { uint a3 = sp3 - 24; Memory.Write32(a3, ctx.R3); Memory.Write32(a3 + 4, ctx.R4); Memory.Write32(a3 + 8, ctx.R5); Memory.Write32(a3 + 12, ctx.R6); Memory.Write32(a3 + 16, ctx.R7); Memory.Write32(a3 + 20, ctx.R14); }
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp3 - 24, 6, true);
    ctx.R13 = sp3 - 24;
    ctx.R6 = ctx.R0;
    ctx.R0 = (uint)1;
    ctx.R1 = (uint)176;
    // R0 and R4 both become ~1 = 0xFFFFFFFE; seeding R0 with the repeat value makes the test at
    // l_0208EC2A succeed on the first pass, so the body always runs at least once.
    ctx.R0 = ~ctx.R0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208EC30);
    ctx.R2 = (uint)35282664;
    { uint r = ctx.R6 * ctx.R1; ctx.R1 = r; }
    ctx.R5 = ctx.R2 + ctx.R1;
    // R7 = 6 is the byte stride of the halfword entries scanned from record offset 112.
    ctx.R7 = (uint)6;
    ctx.R4 = ctx.R0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC2A, true) /* b 208EC2A */;
    goto l_0208EC2A;
// Counting loop: R0 starts at 0 and rises while the halfword at R5 + 112 + R0*6 is nonzero, so it
// ends as the number of entries before the first zero, and is 0 if the first halfword is zero.
l_0208EC06:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC00, 2, true);
    Recomp.NoteBlock(ctx, 34139142);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139142);
    ctx.R0 = (uint)0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC0C, true) /* b 208EC0C */;
    goto l_0208EC0C;
l_0208EC0A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC00, 1, true);
    Recomp.NoteBlock(ctx, 34139146);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139146);
    ctx.R0 = ctx.R0 + (uint)1;
l_0208EC0C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC00, 7, true);
    ctx.R1 = ctx.R0;
    { uint r = ctx.R7 * ctx.R1; ctx.R1 = r; }
    ctx.R1 = ctx.R5 + ctx.R1;
    ctx.R1 = ctx.R1 + (uint)112;
    ctx.R1 = Loads.Halfword(ctx.R1);
    { uint r = ctx.R1; uint n = (uint)0; uint res = r - n; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = r >= n; ctx.V = (int)((r ^ n) & (r ^ res)) < 0; }
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC0A, true) /* bne 208EC0A */;
        goto l_0208EC0A;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC00, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174, true) /* bl FUN_02087174 */;
    // R14 gets 0x208EC1E with bit 0 set (34139167). If the callee starts unwinding, TryResumeAt
    // either continues at l_0208EC1E or this routine returns at once.
    ctx.R14 = (uint)34139167;
    Recomp.PushActiveCall(34139166);
    Funcs.FUN_02087174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding)
    {
        if (!Recomp.TryResumeAt(34139166)) return;
    }
l_0208EC1E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC00, 1, true) + CPUTiming.FetchCycles(0x208EC20, 5, true);
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + (uint)43;
    // FUN_02087174's result is stored as one byte at record offset 43, so only its low 8 bits are
    // kept.
    Memory.Write8(ctx.R1, (byte)ctx.R0);
    { uint a = ctx.R6, b = (uint)0, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208E23C, true) /* bl FUN_0208E23C */;
    ctx.R14 = (uint)34139179;
    Recomp.PushActiveCall(34139178);
    Funcs.FUN_0208E23C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding)
    {
        if (!Recomp.TryResumeAt(34139178)) return;
    }
// Loop test: a FUN_0208E23C result equal to R4 (0xFFFFFFFE) sends control back to recount and call
// again, and any other value ends the loop.
l_0208EC2A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC20, 2, true);
    { uint a = ctx.R0, b = ctx.R4, r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC06, true) /* beq 208EC06 */;
        goto l_0208EC06;
    }
    // Restores R3–R7 and SP; the popped R14 word decides where control goes next.
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208EC20, 1, true);
    { uint addr = ctx.R13;
    ctx.R3 = Memory.Read32(addr + 0); ctx.R4 = Memory.Read32(addr + 4); ctx.R5 = Memory.Read32(addr + 8); ctx.R6 = Memory.Read32(addr + 12); ctx.R7 = Memory.Read32(addr + 16); uint r14 = Memory.Read32(addr + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr + 0, 6, false); ctx.R13 = addr + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
    // This is the normal return. CPSR bit 5 is cleared, then set from bit 0 of the popped return
    // address.
    if ((r14 & ~1u) == ret)
    {
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1) << 5), 0xff);
        return;
    }
    // When the popped address is not ret, labels inside this routine are re-entered directly, and
    // addresses outside it run through IndirectJump and then TailJump toward ret.
    switch (r14 & ~1u)
    {
        case 0x208EC06u: goto l_0208EC06;
        case 0x208EC0A: goto l_0208EC0A;
        case 0x208EC0C: goto l_0208EC0C;
        case 0x208EC2A: goto l_0208EC2A;
        // The unsigned subtraction makes lower addresses wrap to large values, so only
        // 0x208EBF2..0x208EC33 raise JumpError; e.g. 0x208EC10 gives 30 < 66, while 0x208EBF0
        // gives 0xFFFFFFFE.
        default: if ((r14 & ~1u) - (uint)0x208EBF2 < 66) throw Recomp.JumpError("FUN_0208EBF0", 0x208EC2E, r14);
        {
            uint lr = ctx.R14;
            Recomp.IndirectJump(ctx, r14);
            Recomp.TailJump(ctx, lr, ret);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1) << 5), 0xff);
            return;
        }
    }
    }
}

/// <summary>
/// Entry R0 is the record number, kept in R7, with the same record address as FUN_0208EBF0. The
/// frame holds 20 bytes of saved R4–R7 and R14 plus 28 bytes of locals: [SP] holds the 0xFFFFFFFE
/// marker and SP+4..SP+27 holds a six-word weight copy.
/// </summary>
public static void FUN_0208EC34(RecompContext ctx)
{
    Recomp.NoteEntry(34139188);
    uint ret = ctx.R14 & ~1u;
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(34139200)) goto l_0208EC40;
        if (Recomp.TakePendingResume(34139224)) goto l_0208EC58;
        if (Recomp.TakePendingResume(34139230)) goto l_0208EC5E;
        if (Recomp.TakePendingResume(34139240)) goto l_0208EC68;
        if (Recomp.TakePendingResume(34139258)) goto l_0208EC7A;
        if (Recomp.TakePendingResume(34139266)) goto l_0208EC82;
        if (Recomp.TakePendingResume(34139290)) goto l_0208EC9A;
        if (Recomp.TakePendingResume(34139294)) goto l_0208EC9E;
        if (Recomp.TakePendingResume(34139296)) goto l_0208ECA0;
        if (Recomp.TakePendingResume(34139300)) goto l_0208ECA4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC20, 6, true) /* block 0208EC34 */;
    Recomp.NoteBlock(ctx, 34139188);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139188);
    uint sp4 = ctx.R13;
    { uint a4 = sp4 - 20; Memory.Write32(a4, ctx.R4); Memory.Write32(a4 + 4, ctx.R5); Memory.Write32(a4 + 8, ctx.R6); Memory.Write32(a4 + 12, ctx.R7); Memory.Write32(a4 + 16, ctx.R14); }
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4 - 20, 5, true);
    ctx.R13 = sp4 - 20;
    ctx.R13 = ctx.R13 - (uint)28;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208ECB0);
    // Copies three pairs of words (24 bytes) from the table at 34538416 into SP+4, while R2 counts
    // down 3, 2, 1 and ends the loop at 0.
    ctx.R4 = (uint)34538416;
    ctx.R7 = ctx.R0;
    ctx.R3 = ctx.R13 + (uint)4;
    ctx.R2 = (uint)3;
l_0208EC40:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208EC40, 4, true);
    Recomp.NoteBlock(ctx, 34139200);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139200);
    { uint addr = ctx.R4;
    ctx.R0 = Memory.Read32(addr + 0); ctx.R1 = Memory.Read32(addr + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr + 0, 2, false); }
    ctx.R4 = ctx.R4 + (uint)8;
    { uint addr = ctx.R3;
    Memory.Write32(addr + 0, ctx.R0); Memory.Write32(addr + 4, ctx.R1);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr + 0, 2, true); }
    ctx.R3 = ctx.R3 + (uint)8;
    { uint a = ctx.R2, b = (uint)1; uint res = a - b; ctx.Z = res == 0; ctx.R2 = res; }
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC40, true) /* bne 208EC40 */;
        goto l_0208EC40;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC40, 8, true);
    ctx.R4 = (uint)1;
    ctx.R0 = (uint)176;
    ctx.R4 = ~ctx.R4;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208ECB4);
    ctx.R1 = (uint)35282664;
    { uint r = ctx.R7 * ctx.R0; ctx.R0 = r; }
    ctx.R5 = ctx.R1 + ctx.R0;
    // Stores R4 = 0xFFFFFFFE at [SP]. l_0208ECA4 compares R4 with it, so the first pass always
    // enters the body, and later passes repeat only while R4 still equals the marker.
    Memory.Write32(ctx.R13, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208ECA4, true) /* b 208ECA4 */;
    goto l_0208ECA4;
// Sum loop: R1 indexes the entries, and R0 adds the weight word at SP+4 + R1*4 for each nonzero
// halfword at R5 + 112 + R1*6, stopping at the first zero.
l_0208EC58:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC40, 3, true);
    Recomp.NoteBlock(ctx, 34139224);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139224);
    ctx.R0 = (uint)0;
    ctx.R1 = (uint)0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC68, true) /* b 208EC68 */;
    goto l_0208EC68;
l_0208EC5E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC40, 1, true) + CPUTiming.FetchCycles(0x208EC60, 4, true);
    Recomp.NoteBlock(ctx, 34139230);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139230);
    ctx.R3 = ctx.R1 << 2;
    ctx.R2 = ctx.R13 + (uint)4;
    ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
    ctx.R1 = ctx.R1 + (uint)1;
    ctx.R0 = ctx.R0 + ctx.R2;
l_0208EC68:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC60, 7, true);
    ctx.R2 = (uint)6;
    { uint r = ctx.R1 * ctx.R2; ctx.R2 = r; }
    ctx.R2 = ctx.R5 + ctx.R2;
    ctx.R2 = ctx.R2 + (uint)112;
    ctx.R2 = Loads.Halfword(ctx.R2);
    { uint r = ctx.R2; uint n = (uint)0; uint res = r - n; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = r >= n; ctx.V = (int)((r ^ n) & (r ^ res)) < 0; }
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC5E, true) /* bne 208EC5E */;
        goto l_0208EC5E;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC60, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174, true) /* bl FUN_02087174 */;
    // Same call pattern as above, with R0 = weight sum and R1 = entry count going into
    // FUN_02087174.
    ctx.R14 = (uint)34139259;
    Recomp.PushActiveCall(34139258);
    Funcs.FUN_02087174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding)
    {
        if (!Recomp.TryResumeAt(34139258)) return;
    }
l_0208EC7A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC60, 3, true) + CPUTiming.FetchCycles(0x208EC80, 1, true);
    // FUN_02087174's result becomes the target R2, while R3 is the running weight total and R6 the
    // candidate index, both starting at 0.
    ctx.R2 = ctx.R0;
    ctx.R3 = (uint)0;
    ctx.R6 = (uint)0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208ECA0, true) /* b 208ECA0 */;
    goto l_0208ECA0;
// Picks the first index whose cumulative weight reaches R2, using signed compares. With weights
// 10, 20, 30 and R2 = 25, index 0 gives a total of 10 (25 > 10, so try the next), and index 1
// gives 30, so 1 is chosen.
l_0208EC82:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC80, 6, true);
    Recomp.NoteBlock(ctx, 34139266);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34139266);
    ctx.R1 = ctx.R6 << 2;
    ctx.R0 = ctx.R13 + (uint)4;
    ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
    ctx.R3 = ctx.R3 + ctx.R0;
    { uint a = ctx.R2, b = ctx.R3, r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
    if (!ctx.Z && ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC9E, true) /* bgt 208EC9E */;
        goto l_0208EC9E;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC80, 6, true);
    // The chosen index goes into the byte at record offset 43, the record number goes into R0 for
    // FUN_0208E23C, and that call's result replaces R4.
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + (uint)43;
    Memory.Write8(ctx.R0, (byte)ctx.R6);
    { uint a = ctx.R7, b = (uint)0, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208E23C, true) /* bl FUN_0208E23C */;
    ctx.R14 = (uint)34139291;
    Recomp.PushActiveCall(34139290);
    Funcs.FUN_0208E23C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding)
    {
        if (!Recomp.TryResumeAt(34139290)) return;
    }
l_0208EC9A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC80, 2, true);
    ctx.R4 = ctx.R0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x208ECA4, true) /* b 208ECA4 */;
    goto l_0208ECA4;
l_0208EC9E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208EC80, 1, true);
    ctx.R6 = ctx.R6 + (uint)1;
// The signed test R6 < 6 limits the search to the six weights. If R2 exceeds their total, R4 stays
// 0xFFFFFFFE, so control returns to l_0208EC58 and the sum and FUN_02087174 call run again.
l_0208ECA0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208ECA0, 2, true);
    { uint a = ctx.R6, b = (uint)6; uint r = a - b; ctx.N = (int)r < 0; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC82, true) /* blt 208EC82 */;
        goto l_0208EC82;
    }
l_0208ECA4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x208ECA0, 3, true);
    // The marker is reloaded from [SP] because R0 is reused as scratch throughout.
    ctx.R0 = Loads.Word(ctx.R13);
    { uint a = ctx.R4, b = ctx.R0, r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208EC58, true) /* beq 208EC58 */;
        goto l_0208EC58;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208ECA0, 2, true);
    // Drops the 28-byte local area before popping R4–R7 and the return address. Return handling
    // matches FUN_0208EBF0, with its JumpError range 0x208EC36..0x208ECB7.
    ctx.R13 = ctx.R13 + (uint)28;
    { uint addr = ctx.R13;
    ctx.R4 = Memory.Read32(addr + 0); ctx.R5 = Memory.Read32(addr + 4); ctx.R6 = Memory.Read32(addr + 8); ctx.R7 = Memory.Read32(addr + 12); uint r14 = Memory.Read32(addr + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr + 0, 5, false); ctx.R13 = addr + 20;
    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
    if ((r14 & ~1u) == ret)
    {
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1) << 5), 0xff);
        return;
    }
    switch (r14 & ~1u)
    {
        case 0x208EC40u: goto l_0208EC40;
        case 0x208EC58: goto l_0208EC58;
        case 0x208EC5E: goto l_0208EC5E;
        case 0x208EC68: goto l_0208EC68;
        case 0x208EC82: goto l_0208EC82;
        case 0x208EC9E: goto l_0208EC9E;
        case 0x208ECA0: goto l_0208ECA0;
        case 0x208ECA4: goto l_0208ECA4;
        default: if ((r14 & ~1u) - (uint)0x208EC36 < 130) throw Recomp.JumpError("FUN_0208EC34", 0x208ECAC, r14);
        {
            uint lr = ctx.R14;
            Recomp.IndirectJump(ctx, r14);
            Recomp.TailJump(ctx, lr, ret);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1) << 5), 0xff);
            return;
        }
    }
    }
}

}
}
}
