/*
 * Runs a Thumb routine against the emulated ARM9 state in ctx. It saves R4–R7 and LR on the
 * emulated stack and reserves 52 bytes of locals. It then calls a fixed chain of routines that
 * hand results to each other through R0 and stack slots, and it returns 0 in R0. Every call site
 * is bracketed by PushActiveCall/PopActiveCall. A later entry with a pending resume jumps straight
 * to the label after the matching call instead of rerunning the prologue. Scheduler.Cycles is
 * charged for fetches, jumps and memory bursts throughout, and the epilogue decides from the
 * popped PC whether to return, tail-jump or throw.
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
public static void FUN_0203AAE4(RecompContext ctx)
{
    Recomp.NoteEntry(0x0203AAE4u);
    // __funcEntry is the LR value on entry with the Thumb bit cleared. The epilogue compares the
    // popped PC against it to tell a plain return from a jump elsewhere.
    uint __funcEntry = ctx.R14 & ~1u;
    // When a resume is pending, the first call-site address that TakePendingResume accepts sends
    // control to the label just after that call. L0–L10 match these eleven addresses in order, and
    // the prologue is skipped.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x0203AAEEu)) goto L0;
        if (Recomp.TakePendingResume(0x0203AB04u)) goto L1;
        if (Recomp.TakePendingResume(0x0203AB0Eu)) goto L2;
        if (Recomp.TakePendingResume(0x0203AB16u)) goto L3;
        if (Recomp.TakePendingResume(0x0203AB20u)) goto L4;
        if (Recomp.TakePendingResume(0x0203AB2Au)) goto L5;
        if (Recomp.TakePendingResume(0x0203AB34u)) goto L6;
        if (Recomp.TakePendingResume(0x0203AB3Eu)) goto L7;
        if (Recomp.TakePendingResume(0x0203AB48u)) goto L8;
        if (Recomp.TakePendingResume(0x0203AB5Au)) goto L9;
        if (Recomp.TakePendingResume(0x0203AB60u)) goto L10;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AAE0u, 5, true);
    Recomp.NoteBlock(ctx, 0x0203AAE4u);
    // Events are checked only here, after the entry block has been charged; the blocks after each
    // call do not check again.
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x0203AAE4u);
    // Pushes R4–R7 and LR as a 20-byte block below SP, with R4 at the lowest address. The pop at
    // the end reads them back in the same order.
    uint __sp = ctx.R13;
    uint __addr = __sp - 20u;
    Memory.Write32(__addr + 0u, ctx.R4);
    Memory.Write32(__addr + 4u, ctx.R5);
    Memory.Write32(__addr + 8u, ctx.R6);
    Memory.Write32(__addr + 12u, ctx.R7);
    Memory.Write32(__addr + 16u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, true);
    // SP drops by 20 for the saved registers and then by 52 for locals, giving a 72-byte frame.
    // The epilogue undoes this in reverse: +52, then +20.
    ctx.R13 = __sp - 20u;
    ctx.R13 = (uint)((int)ctx.R13 - 52);
    {
        // Adding zero copies R0 into R5. It sets N and Z from the value, and it always clears C
        // and V, because the sum equals __aSum and has no carry or sign change.
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R5 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
    // The return address has bit 0 set, so the callee comes back in Thumb state.
    ctx.R14 = 0x0203AAEFu;
    // bl FUN_020a532c
    Recomp.PushActiveCall(0x0203AAEEu);
    Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AAEEu))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AAE0u, 9, true) + CPUTiming.FetchCycles(0x0203AB00u, 2, true);
    // R4 points at SP+12 and R5 will point at SP+4. The entry R0 (held in R5) is stored at SP+0x18
    // and SP+0x10, and the first callee's R0 at SP+0x14 and SP+0x0C. SP+0x0C..0x1B therefore holds
    // two (result, entry value) pairs.
    ctx.R4 = ctx.R13 + 12u;
    Memory.Write32((uint)(ctx.R13 + 0x18), ctx.R5);
    Memory.Write32((uint)(ctx.R13 + 0x10), ctx.R5);
    ctx.R5 = ctx.R13 + 4u;
    Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0);
    Memory.Write32((uint)(ctx.R13 + 0x0C), ctx.R0);
    // FUN_02032F88 receives R0 = SP+4, R1 = SP+12 and R2 = 0.
    ctx.R0 = ctx.R5;
    {
        uint __aSum = ctx.R4;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R1 = __sumVal;
    }
    {
        // Moving an immediate updates only N and Z. C and V keep the values the preceding add
        // left.
        uint __bSum = 0u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R2 = __bSum;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032F88u, true);
    ctx.R14 = 0x0203AB05u;
    // bl FUN_02032f88
    Recomp.PushActiveCall(0x0203AB04u);
    Funcs.FUN_02032F88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB04u))
        return;
L1:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AB00u, 5, true);
    // R7 = SP+28 is the base pointer handed in R0 to FUN_020B25C4, the three FUN_020B2B70 calls
    // and FUN_020B2560.
    ctx.R7 = ctx.R13 + 28u;
    {
        uint __aSum = ctx.R7;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    {
        // Loads the two words at SP+4, which FUN_02032F88 was given as R0, into R1 and R2, with
        // write-back advancing R5 by 8.
        uint __val = ctx.R5;
        uint __ldmAddr = __val;
        ctx.R1 = Memory.Read32(__ldmAddr);
        ctx.R2 = Memory.Read32(__ldmAddr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmAddr, 2, false);
        ctx.R5 = __val + 8u;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B25C4u, true);
    ctx.R14 = 0x0203AB0Fu;
    // bl FUN_020b25c4
    Recomp.PushActiveCall(0x0203AB0Eu);
    Funcs.FUN_020B25C4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB0Eu))
        return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB00u, 4, true);
    // Three calls to FUN_02032D04 follow, each with R0 = SP+12 (kept in R4) and R1 = 1, 2 and 3 in
    // turn. Their results go to R5, R6 and R4, overwriting R4 only after its last use as that
    // pointer.
    ctx.R0 = ctx.R4;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    {
        uint __bSum = 1u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R1 = __bSum;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203AB17u;
    // bl FUN_02032d04
    Recomp.PushActiveCall(0x0203AB16u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB16u))
        return;
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB00u, 5, true);
    ctx.R5 = ctx.R0;
    ctx.R0 = ctx.R4;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    {
        uint __bSum = 2u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R1 = __bSum;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203AB21u;
    // bl FUN_02032d04
    Recomp.PushActiveCall(0x0203AB20u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB20u))
        return;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB20u, 5, true);
    ctx.R6 = ctx.R0;
    ctx.R0 = ctx.R4;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    {
        uint __bSum = 3u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R1 = __bSum;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
    ctx.R14 = 0x0203AB2Bu;
    // bl FUN_02032d04
    Recomp.PushActiveCall(0x0203AB2Au);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB2Au))
        return;
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB20u, 5, true);
    ctx.R4 = ctx.R0;
    // The cycle cost of a literal-pool load is charged, but the loaded constant is placed straight
    // into R1.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203AB68u);
    ctx.R1 = 0x020FBAD8u;
    // Three calls to FUN_020B2B70 share R0 = R7 (SP+28), with R1 constants two apart. Their
    // results go to SP+0x28, 0x2C and 0x30, a contiguous three-word block at SP+40 that is passed
    // on in L8.
    ctx.R0 = ctx.R7;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
    ctx.R14 = 0x0203AB35u;
    // bl FUN_020b2b70
    Recomp.PushActiveCall(0x0203AB34u);
    Funcs.FUN_020B2B70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB34u))
        return;
L6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB20u, 5, true);
    Memory.Write32((uint)(ctx.R13 + 0x28), ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203AB6Cu);
    ctx.R1 = 0x020FBADAu;
    ctx.R0 = ctx.R7;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
    ctx.R14 = 0x0203AB3Fu;
    // bl FUN_020b2b70
    Recomp.PushActiveCall(0x0203AB3Eu);
    Funcs.FUN_020B2B70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB3Eu))
        return;
L7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB20u, 1, true) + CPUTiming.FetchCycles(0x0203AB40u, 4, true);
    Memory.Write32((uint)(ctx.R13 + 0x2C), ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203AB70u);
    ctx.R1 = 0x020FBADCu;
    ctx.R0 = ctx.R7;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
    ctx.R14 = 0x0203AB49u;
    // bl FUN_020b2b70
    Recomp.PushActiveCall(0x0203AB48u);
    Funcs.FUN_020B2B70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB48u))
        return;
L8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB40u, 9, true);
    Memory.Write32((uint)(ctx.R13 + 0x30), ctx.R0);
    {
        // Shifting the first FUN_02032D04 result left by 24 and then arithmetically right by 24
        // sign-extends its low byte. For example, 0x000000F0 becomes 0xFFFFFFF0 (−16), and
        // 0x0000017F becomes 0x7F.
        uint __aSum = ctx.R5;
        uint __bSum = 24u;
        ctx.R1 = __aSum << (int)(__bSum & 0x1F);
    }
    // FUN_0205F37C receives R0 = SP+40 (the three stored words), R1 = that signed byte, R2 = the
    // second FUN_02032D04 result and R3 = 1. The third result is stored at SP+0, where a fifth
    // argument is passed on the stack.
    ctx.R0 = ctx.R13 + 40u;
    ctx.R1 = (uint)(((int)ctx.R1) >> 24);
    {
        uint __aSum = ctx.R6;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R2 = __sumVal;
    }
    {
        uint __bSum = 1u;
        ctx.N = (int)__bSum < 0;
        ctx.Z = __bSum == 0;
        ctx.R3 = __bSum;
    }
    // This store must happen before the call, because SP+0 is read as the stack argument.
    Memory.Write32((uint)(ctx.R13 + 0x00), ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F37Cu, true);
    ctx.R14 = 0x0203AB5Bu;
    // bl FUN_0205f37c
    Recomp.PushActiveCall(0x0203AB5Au);
    Funcs.FUN_0205F37C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB5Au))
        return;
L9:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AB40u, 3, true);
    ctx.R0 = ctx.R7;
    {
        uint __aSum = ctx.R0;
        uint __bSum = 0u;
        uint __sumVal = __aSum + __bSum;
        ctx.N = (int)__sumVal < 0;
        ctx.Z = __sumVal == 0;
        ctx.C = __sumVal < __aSum;
        ctx.V = ((__aSum ^ __sumVal) & (__bSum ^ __sumVal)) >> 31 != 0;
        ctx.R0 = __sumVal;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
    ctx.R14 = 0x0203AB61u;
    // bl FUN_020b2560
    Recomp.PushActiveCall(0x0203AB60u);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203AB60u))
        return;
L10:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AB60u, 3, true);
    // R0 is cleared twice. The flag-setting move also sets Z and clears N, and the routine returns
    // 0.
    ctx.R0 = 0u;
    {
        uint __val = 0u;
        ctx.N = (int)__val < 0;
        ctx.Z = __val == 0;
        ctx.R0 = __val;
    }
    // Releasing the 52 bytes of locals puts SP on the saved block. The pop restores R4–R7, takes
    // the saved LR as the new PC, and leaves SP where it was on entry.
    ctx.R13 = ctx.R13 + 52u;
    {
        uint __val = ctx.R13;
        uint __ldmAddr = __val;
        ctx.R4 = Memory.Read32(__ldmAddr);
        ctx.R5 = Memory.Read32(__ldmAddr + 4u);
        ctx.R6 = Memory.Read32(__ldmAddr + 8u);
        ctx.R7 = Memory.Read32(__ldmAddr + 12u);
        uint __pcVal = Memory.Read32(__ldmAddr + 16u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldmAddr, 5, false);
        ctx.R13 = __val + 20u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__pcVal, (__pcVal & 1u) != 0);
        // Popping the LR held on entry is a normal return. Any other target in [0x0203AAE6,
        // 0x0203AB74) throws JumpError; subtracting the base wraps lower addresses to large
        // values, so one unsigned compare checks both ends. Targets outside that range go to
        // IndirectJump and then TailJump with the current LR.
        if ((__pcVal & ~1u) != __funcEntry)
        {
            if ((__pcVal & ~1u) - 0x0203AAE6u < 0x8Eu)
                throw Recomp.JumpError("FUN_0203AAE4", 0x0203AB64u, __pcVal);
            uint __tailLr = ctx.R14;
            Recomp.IndirectJump(ctx, __pcVal);
            Recomp.TailJump(ctx, __tailLr, __funcEntry);
        }
        // Reached on both the return path and after a tail jump. Bit 0 of the popped PC sets the
        // CPSR T bit (bit 5), so an odd target resumes in Thumb state and an even one in ARM
        // state.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((__pcVal & 1u) >> 0) << 5), 0xFF);
        return;
    }
}
}
}
}
