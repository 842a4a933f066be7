/*
 * Appends a 20-byte record to a table whose 16-bit count sits at offset 0 of the structure passed
 * in R0. The record at base + count*20 receives the sixth argument as a halfword at +4 and two
 * flag bits at +6. FUN_02029164 is then called with the record's +8 address and the incoming R1,
 * and the incoming R2 is stored as a word at +0x14. The count then rises by one, wrapping at 256.
 * R3–R7 and LR are saved on the stack around the body and restored before returning. Labels after
 * each branch and after the call let a pending resume re-enter mid-body.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C2694(RecompContext ctx)
{
    NoteEntry(0x020c2694);
    // Entry return address with the Thumb bit cleared, compared at the end with the popped address
    // to decide whether to return straight to the caller.
    uint resumeMask = ctx.R14 & 0xfffffffeu;
    if (HasPendingResume)
    {
        if (TakePendingResume(0x020c26b0)) goto L0x020c26b0;
        if (TakePendingResume(0x020c26d2)) goto L0x020c26d2;
        if (TakePendingResume(0x020c2700)) goto L0x020c2700;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2680, 6, true) + CPUTiming.FetchCycles(0x020c26a0, 7, true);
    NoteBlock(ctx, 0x020c2694);
    // Scheduled events run once the cycle counter reaches the next event time.
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020c2694);
    uint var0 = ctx.R13;
    uint addr = var0 - 0x18u;
    Memory.Write32(addr + 0x00u, ctx.R3);
    Memory.Write32(addr + 0x04u, ctx.R4);
    Memory.Write32(addr + 0x08u, ctx.R5);
    Memory.Write32(addr + 0x0cu, ctx.R6);
    Memory.Write32(addr + 0x10u, ctx.R7);
    Memory.Write32(addr + 0x14u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
    ctx.R13 = var0 - 0x18u;
    ctx.R4 = ctx.R0;
    ctx.R6 = ctx.R2;
    ctx.R2 = Halfword(ctx.R4 + 0x0u);
    ctx.R12 = ctx.R1;
    ctx.R1 = 0x14u;
    // Record offset is count*20: a count of 2 gives 40, so the next store lands at base+44.
    uint prod = ctx.R2 * ctx.R1;
    ctx.R1 = prod;
    // After the 0x18-byte push, sp+0x1c is the caller's sp+4, i.e. the sixth argument.
    ctx.R0 = Word(ctx.R13 + 0x1cu);
    ctx.R1 = ctx.R4 + ctx.R1;
    ctx.R5 = 0x1u;
    Memory.Write16(ctx.R1 + 0x4u, (ushort)ctx.R0);
    uint rhs = ctx.R3;
    ctx.Z = rhs == 0u;
    // R5 becomes the bit-0 flag: it stays 1 when R3 is nonzero and is cleared to 0 otherwise.
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c26b0, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c26a0, 1, true);
        ctx.R5 = 0x0u;
    }
L0x020c26b0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c26a0, 8, true) + CPUTiming.FetchCycles(0x020c26c0, 8, true);
    ctx.R0 = Halfword(ctx.R4 + 0x0u);
    ctx.R1 = 0x14u;
    ctx.R2 = ctx.R4 + 0x6u;
    uint prod2 = ctx.R0 * ctx.R1;
    ctx.R1 = prod2;
    ctx.R0 = Halfword(ctx.R2 + ctx.R1);
    ctx.R3 = 0x1u;
    // Bit 0 of the flags halfword at record+6 is cleared and replaced by R5's low bit; the other
    // bits are kept.
    ctx.R0 = ctx.R0 & ~ctx.R3;
    ctx.R3 = ctx.R5 << 16;
    ctx.R5 = ctx.R3 >> 16;
    ctx.R3 = 0x1u;
    ctx.R5 = ctx.R5 & ctx.R3;
    ctx.R0 = ctx.R0 | ctx.R5;
    Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
    // sp+0x18 is the caller's sp+0, the fifth argument; R3 keeps the value 1 unless this argument
    // is zero.
    ctx.R0 = Word(ctx.R13 + 0x18u);
    uint rhs2 = ctx.R0;
    ctx.Z = rhs2 == 0u;
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020c26d2, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020c26c0, 1, true);
        ctx.R3 = 0x0u;
    }
L0x020c26d2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020c26c0, 7, true) + CPUTiming.FetchCycles(0x020c26e0, 16, true);
    ctx.R0 = Halfword(ctx.R4 + 0x0u);
    ctx.R7 = 0x14u;
    ctx.R5 = ctx.R4 + 0x6u;
    ctx.R2 = ctx.R0;
    uint prod3 = ctx.R7 * ctx.R2;
    ctx.R2 = prod3;
    ctx.R1 = Halfword(ctx.R5 + ctx.R2);
    ctx.R0 = 0x2u;
    ctx.R1 = ctx.R1 & ~ctx.R0;
    ctx.R0 = ctx.R3 << 16;
    ctx.R0 = ctx.R0 >> 16;
    // Shifting left 31 then right 30 moves bit 0 to bit 1, so R3=1 gives 2 and R3=0 gives 0; only
    // bit 1 of the flags changes here.
    ctx.R0 = ctx.R0 << 31;
    ctx.R0 = ctx.R0 >> 30;
    ctx.R0 = ctx.R0 | ctx.R1;
    Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R0);
    ctx.R0 = Halfword(ctx.R4 + 0x0u);
    ctx.R2 = ctx.R4;
    ctx.R2 = ctx.R2 + 0x8u;
    ctx.R1 = ctx.R0;
    uint prod4 = ctx.R7 * ctx.R1;
    ctx.R1 = prod4;
    uint rhs3 = ctx.R2;
    uint lhs = ctx.R1;
    // R0 = base+8+count*20 is the pointer handed to FUN_02029164, with R1 restored from R12 to the
    // incoming R1; flags are set as an ADDS would set them.
    uint sum = rhs3 + lhs;
    ctx.N = (int)sum < 0;
    ctx.Z = sum == 0u;
    ctx.C = sum < rhs3;
    ctx.V = (int)((rhs3 ^ sum) & (lhs ^ sum)) < 0;
    ctx.R0 = sum;
    ctx.R1 = ctx.R12;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
    // Bit 0 of the link value marks a Thumb return; the label after the call is where a resume
    // re-enters.
    ctx.R14 = 0x020c2701u;
    PushActiveCall(0x020c2700);
    Funcs.FUN_02029164(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x020c2700)) return;
L0x020c2700:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c2700, 11, true);
    ctx.R0 = Halfword(ctx.R4 + 0x0u);
    ctx.R1 = ctx.R0;
    uint prod5 = ctx.R7 * ctx.R1;
    ctx.R1 = prod5;
    ctx.R0 = ctx.R4 + ctx.R1;
    Memory.Write32(ctx.R0 + 0x14u, ctx.R6);
    ctx.R0 = Halfword(ctx.R4 + 0x0u);
    uint lhs2 = ctx.R0;
    uint rhs4 = 0x1u;
    uint sum2 = lhs2 + rhs4;
    ctx.V = (int)((lhs2 ^ sum2) & (rhs4 ^ sum2)) < 0;
    ctx.R0 = sum2;
    // Keeping the low 8 bits wraps the count, so 255 becomes 0 rather than 256.
    ctx.R0 = ctx.R0 << 24;
    uint var20 = ctx.R0 >> 24;
    ctx.N = (int)var20 < 0;
    ctx.Z = var20 == 0u;
    ctx.C = (ctx.R0 & 0x800000u) != 0u;
    ctx.R0 = var20;
    Memory.Write16(ctx.R4 + 0x0u, (ushort)ctx.R0);
    uint var21 = ctx.R13;
    uint addr2 = var21;
    ctx.R3 = Memory.Read32(addr2 + 0x00u);
    ctx.R4 = Memory.Read32(addr2 + 0x04u);
    ctx.R5 = Memory.Read32(addr2 + 0x08u);
    ctx.R6 = Memory.Read32(addr2 + 0x0cu);
    ctx.R7 = Memory.Read32(addr2 + 0x10u);
    uint var22 = Memory.Read32(addr2 + 0x14u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
    ctx.R13 = var21 + 0x18u;
    Scheduler.Cycles += CPUTiming.JumpCycles(var22, (var22 & 1u) != 0u);
    // A different popped address is sent to a known label, rejected if it falls inside this
    // function's range, or otherwise followed as an indirect jump and then a tail jump back.
    if ((var22 & 0xfffffffeu) != resumeMask)
    {
        switch (var22 & 0xfffffffeu)
        {
        case 0x020c26b0: goto L0x020c26b0;
        case 0x020c26d2: goto L0x020c26d2;
        }
        if (((var22 & 0xfffffffeu) - 0x020c2696u) < 0x80u)
        {
            throw JumpError("FUN_020C2694", 0x020c2714u, var22);
        }
        uint var23 = ctx.R14;
        IndirectJump(ctx, var22);
        TailJump(ctx, var23, resumeMask);
    }
    // The Thumb bit (CPSR bit 5) follows bit 0 of the popped return address.
    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (var22 & 0x1u) << 0x5, 0xff);
}
    }
}
