/*
 * Runs a short Thumb routine with a cycle-count model. It saves r3 and lr, calls FUN_020C9EE4 with
 * r0=0x24 and r1=0, and stores the low byte of its result at 0x021A9B04. It then calls
 * FUN_020C9F14 with r0=0x25 and stores that byte at 0x021A9B03, then pops and returns. Resume
 * points let execution re-enter right after either call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Numerics;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020786B8
        public static void FUN_020786B8(RecompContext ctx)
        {

Recomp.NoteEntry(0x020786B8u);

{
    // Entry return address with the Thumb bit cleared; the final pop compares against it to choose
    // a plain return or an onward jump.
    uint originalPC = ctx.R14 & ~1u;
    int resumePoint = 0;
    if (Recomp.HasPendingResume)
    {
        // A pending resume matching a call's return address skips the work already done. Resuming
        // at 0x020786C2 gives 1, and 0x020786CE gives 2.
        if (Recomp.TakePendingResume(0x020786C2u)) resumePoint = 1;
        else if (Recomp.TakePendingResume(0x020786CEu)) resumePoint = 2;
    }

    // Only a fresh entry charges entry cycles, handles due events and pushes the stack.
    if (resumePoint == 0)
    {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020786A0u, 4, true) + CPUTiming.FetchCycles(0x020786C0u, 1, true);
        Recomp.NoteBlock(ctx, 0x020786B8u);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020786B8u);
        }

        // push {r3,lr}
        uint stackTop = ctx.R13;
        uint pushBase = stackTop - 8u;
        NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
        NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
        ctx.R13 = stackTop - 8u;

        // mov r0, 24h / movs r1, 0h
        ctx.R0 = 0x00000024;
        ctx.N = false;
        // Mirrors movs r1,0 setting flags: zero result, so Z is set and N is clear.
        ctx.Z = true;
        ctx.R1 = 0x00000000;

        // bl FUN_020C9EE4
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, true);
        // Return address 0x020786C2 with bit 0 set to mark Thumb state.
        ctx.R14 = 0x020786C3;
        Recomp.PushActiveCall(0x020786C2u);
        FUN_020C9EE4(ctx);
        Recomp.PopActiveCall();
        // While unwinding, return unless this call site is the resume target.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020786C2u)) return;
    }

    if (resumePoint <= 1)
    {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020786C0u, 6, true);

        // strb r0, [r1]
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020786D4u);
        ctx.R1 = 0x021A9B04;
        // Only the low byte of the callee's r0 is stored.
        NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);

        // mov r0, 25h / movs r1, 0h
        ctx.R0 = 0x00000025;
        ctx.N = false;
        ctx.Z = true;
        ctx.R1 = 0x00000000;

        // bl FUN_020C9F14
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F14u, true);
        ctx.R14 = 0x020786CF;
        Recomp.PushActiveCall(0x020786CEu);
        FUN_020C9F14(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020786CEu)) return;
    }

    NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020786C0u, 3, true);

    // strb r0, [r1]
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020786D8u);
    ctx.R1 = 0x021A9B03;
    NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);

    // pop {r3,pc}
    uint popBase = ctx.R13;
    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
    uint jumpTarget = NTRModern.ARM9.Memory.Read32(popBase + 4u);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
    ctx.R13 = popBase + 8u;

    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
    // A popped address other than the entry return address continues elsewhere via an indirect
    // jump.
    if ((jumpTarget & ~1u) != originalPC)
    {
        // A target inside this routine's own body is an error.
        if ((jumpTarget & ~1u) >= 0x020786BA && (jumpTarget & ~1u) <= 0x020786DB)
        {
            throw Recomp.JumpError("FUN_020786B8", 0x020786D2, jumpTarget);
        }

        uint addr = ctx.R14;
        Recomp.IndirectJump(ctx, jumpTarget);
        Recomp.TailJump(ctx, addr, originalPC);
    }
    // Copies bit 0 of the return address into CPSR bit 5, the Thumb flag.
    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((jumpTarget & 1u) << 5), 0x000000FF);
    return;
}
        }
    }
}
