/*
 * Runs a short Thumb routine on ctx. It saves R4 and LR, reserves 16 bytes of locals, keeps the
 * entry R0 in R4, and calls three routines in order before returning 0. The first callee's result
 * and the entry value are written as two (result, entry value) pairs at SP+0 and SP+8. SP is then
 * passed as R0, with R1 = 0, to FUN_02032D04, whose outgoing registers feed FUN_0205F770
 * unchanged. Resume handling, cycle charging and the return check work as in FUN_0203AAE4.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_0203AB74(RecompContext ctx)
{
    Recomp.NoteEntry(0x0203AB74u);
    // The entry LR with bit 0 cleared is the expected return target checked in the epilogue.
    uint __funcEntry = ctx.R14 & ~1u;
    // A pending resume skips the prologue and continues after the call whose address
    // TakePendingResume accepts; L0–L2 follow the three calls.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x0203AB7Eu)) goto L0;
        if (Recomp.TakePendingResume(0x0203AB90u)) goto L1;
        if (Recomp.TakePendingResume(0x0203AB94u)) goto L2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB60u, 5, true);
    Recomp.NoteBlock(ctx, 0x0203AB74u);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x0203AB74u);
    uint __sp = ctx.R13;
    uint __addr = __sp - 8u;
    Memory.Write32(__addr + 0u, ctx.R4);
    Memory.Write32(__addr + 4u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
    // The frame is 8 bytes of saved R4 and LR plus 16 bytes of locals. The epilogue adds 16 and
    // then pops 8.
    ctx.R13 = __sp - 8u;
    ctx.R13 = (uint)((int)ctx.R13 - 16);
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R4 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
    ctx.R14 = 0x0203AB7Fu;
    // bl FUN_020a532c
    Recomp.PushActiveCall(0x0203AB7Eu);
    Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB7Eu))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB60u, 1, true) + CPUTiming.FetchCycles(0x0203AB80u, 8, true);
    // Layout: SP+0 and SP+8 get the FUN_020A532C result, and SP+4 and SP+0xC get the entry R0 kept
    // in R4.
    ctx.R1 = ctx.R13;
    Memory.Write32((uint)(ctx.R13 + 0x08), ctx.R0);
    Memory.Write32((uint)(ctx.R13 + 0x00), ctx.R0);
    {
        // Copies SP into R0 through an add of zero, which clears C and V. The immediate move below
        // then sets N and Z and makes R1 = 0.
        uint __aSum = ctx.R1;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    {
        uint __bSum = 0u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R1 = __bSum;
    }
    Memory.Write32((uint)(ctx.R13 + 0x0C), ctx.R4);
    Memory.Write32((uint)(ctx.R13 + 0x04), ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203AB91u;
    // bl FUN_02032d04
    Recomp.PushActiveCall(0x0203AB90u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB90u))
        return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB80u, 2, true);
    // No registers are set up here, so FUN_0205F770 receives whatever FUN_02032D04 returned in
    // them.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F770u, true);
    ctx.R14 = 0x0203AB95u;
    // bl FUN_0205f770
    Recomp.PushActiveCall(0x0203AB94u);
    Funcs.FUN_0205F770(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB94u))
        return;
L2:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AB80u, 3, true);
    // R0 is cleared, and the flag-setting move leaves Z set and N clear.
    ctx.R0 = 0u;
    {
        uint __val = 0u;
        ctx.N = (int)__val < 0;
        ctx.Z = __val == 0;
        ctx.R0 = __val;
    }
    ctx.R13 = ctx.R13 + 16u;
    {
        uint __val = ctx.R13;
        uint __ldmAddr = __val;
        ctx.R4 = Memory.Read32(__ldmAddr);
        uint __pcVal = Memory.Read32(__ldmAddr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmAddr, 2, false);
        ctx.R13 = __val + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__pcVal, (__pcVal & 1u) != 0);
        // A target other than the entry LR that falls in [0x0203AB76, 0x0203AB9A), the 0x24 bytes
        // just past the entry, throws JumpError. Other targets are run through IndirectJump and
        // then TailJump.
        if ((__pcVal & ~1u) != __funcEntry)
        {
            if ((__pcVal & ~1u) - 0x0203AB76u < 0x24u)
                throw Recomp.JumpError("FUN_0203AB74", 0x0203AB98u, __pcVal);
            uint __tailLr = ctx.R14;
            Recomp.IndirectJump(ctx, __pcVal);
            Recomp.TailJump(ctx, __tailLr, __funcEntry);
        }
        // The T bit follows bit 0 of the popped PC on both the return and the tail-jump path.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__pcVal & 1u) >> 0) << 5), 0xFF);
        return;
    }
}
}
}
}
