/*
 * OV2_FUN_0228341C takes a base pointer in r0 and calls FUN_02026E04 with it. From the block that
 * call returns in r0, it reads a stride (first word) and a count (second word). It then walks
 * count elements starting at the base, stride bytes apart. For each element it loads the element's
 * first word, then the word at that address, and calls the routine found there with the element in
 * r0. After the walk it calls FUN_02026CE8 with the base pointer and restores r3–r7 and the return
 * address from the guest stack. Across the calls, r7 holds the base, r4 the current element, r5
 * the remaining count and r6 the stride.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// 0x0228341c  len=76
    /// </summary>
    public static void OV2_FUN_0228341C(RecompContext ctx)
    {
        Recomp.NoteEntry(0x0228341c);
        var savedReturnAddress = ctx.R14 & ~1u;
        // Resume points cover the block after each call, plus the loop's two entry blocks at
        // 0x0228342c and 0x02283438.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02283424)) goto branchTarget_00;
            if (Recomp.TakePendingResume(0x0228342c)) goto branchTarget_01;
            if (Recomp.TakePendingResume(0x02283434)) goto branchTarget_02;
            if (Recomp.TakePendingResume(0x02283438)) goto branchTarget_03;
            if (Recomp.TakePendingResume(0x02283442)) goto branchTarget_04;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283400, 2, thumb: true) + CPUTiming.FetchCycles(0x02283420, 2, thumb: true);
        Recomp.NoteBlock(ctx, 0x0228341c);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x0228341c);
        }
        var sp = ctx.R13;
        Memory.Write32(sp - 24, ctx.R3);
        Memory.Write32(sp - 20, ctx.R4);
        Memory.Write32(sp - 16, ctx.R5);
        Memory.Write32(sp - 12, ctx.R6);
        Memory.Write32(sp - 8, ctx.R7);
        Memory.Write32(sp - 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 24, 6, true);
        ctx.R13 = sp - 24;
        // adds r7, r0, #0
        {
            // r7 keeps the base pointer for the walk and the final call; r0 still holds the same
            // value when FUN_02026E04 is called.
            var rn = ctx.R0;
            var op2 = 0u;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R7 = (uint)sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, thumb: true);
        ctx.R14 = 0x02283425;
        Recomp.PushActiveCall(0x02283424);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283424)) return;
    branchTarget_00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283420, 4, thumb: true);
        // Control enters at the count test, so a count of zero calls nothing.
        ctx.R4 = ctx.R7;
        // ldr r6, [r0]
        ctx.R6 = Loads.Word(ctx.R0);
        // ldr r5, [r0, #4]
        ctx.R5 = Loads.Word(ctx.R0 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02283438, thumb: true);
        goto branchTarget_03;
    branchTarget_01:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283420, 4, thumb: true);
        // Events are checked at the top of every round, so the scheduler is serviced during a long
        // walk.
        Recomp.NoteBlock(ctx, 0x0228342c);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x0228342c);
        }
        // adds r0, r4, #0
        {
            var rn = ctx.R4;
            var op2 = 0u;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        // ldr r1, [r0]
        ctx.R1 = Loads.Word(ctx.R0);
        // ldr r1, [r1]
        ctx.R1 = Loads.Word(ctx.R1);
        // blx r1
        Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, thumb: (ctx.R1 & 1) != 0);
        ctx.R14 = 0x02283435;
        LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283434)) return;
    branchTarget_02:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283420, 2, thumb: true);
        // add r4, r6
        ctx.R4 = ctx.R4 + ctx.R6;
        // sub r5, r5, #1
        ctx.R5 = ctx.R5 - 1;
    branchTarget_03:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283420, 2, thumb: true);
        // Only Z is taken from r5 here, and the loop repeats while r5 is non-zero.
        ctx.Z = ctx.R5 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228342c, thumb: true);
            goto branchTarget_01;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283420, 2, thumb: true) + CPUTiming.FetchCycles(0x02283440, 1, thumb: true);
        {
            // After the walk the base pointer goes to FUN_02026CE8 in r0.
            var rn = ctx.R7;
            var op2 = 0u;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, thumb: true);
        ctx.R14 = 0x02283443;
        Recomp.PushActiveCall(0x02283442);
        Funcs.FUN_02026CE8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02283442)) return;
    branchTarget_04:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02283440, 1, thumb: true);
        var spBefore = ctx.R13;
        var savePtr = spBefore;
        ctx.R3 = Memory.Read32(savePtr);
        ctx.R4 = Memory.Read32(savePtr + 4);
        ctx.R5 = Memory.Read32(savePtr + 8);
        ctx.R6 = Memory.Read32(savePtr + 12);
        ctx.R7 = Memory.Read32(savePtr + 16);
        var pcVal = Memory.Read32(savePtr + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(savePtr, 6, false);
        ctx.R13 = spBefore + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(pcVal, thumb: (pcVal & 1) != 0);
        // Popped addresses 0x0228342c, 0x02283434 and 0x02283438 re-enter the loop; others inside
        // the method raise a jump error, and outside ones become an indirect jump, then a tail
        // jump.
        if ((pcVal & ~1u) != savedReturnAddress)
        {
            switch (pcVal & ~1u)
            {
            case 0x0228342c:
                goto branchTarget_01;
            case 0x02283434:
                goto branchTarget_02;
            case 0x02283438:
                goto branchTarget_03;
            default:
                if ((pcVal & ~1u) is >= 0x0228341e and <= 0x02283443) throw Recomp.JumpError("OV2_FUN_0228341C", 0x2283442, pcVal);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, pcVal);
                Recomp.TailJump(ctx, tailTarget, savedReturnAddress);
                break;
            }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pcVal & 1u) << 5), 0xFF);
        return;
    }
}
}
