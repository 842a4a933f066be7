/*
 * Three Thumb routines run against an emulated ARM9 register context. Each one saves registers on
 * the guest stack, works through guest memory loads, stores and calls, then pops the saved return
 * address and returns to it. OV2_FUN_02283388 takes an object pointer in r0 and a count in r1. If
 * the word at offset 4 is non-zero, it runs r1 rounds (none if r1 is zero or negative as a signed
 * value); each round calls FUN_020CCAA0 and OV2_FUN_02283470 and clears a slot of a word array at
 * offset 36. It then lowers the words at offsets 4, 8 and 12 by the count. OV2_FUN_022833D8 passes
 * three addresses inside the object to FUN_02023118. OV2_FUN_022833FC stores a fixed word at the
 * object's start, hands the word at offset 60 (if non-zero) to OV2_FUN_0228341C, then zeroes it;
 * these last two return the object pointer in r0. Every call site adds jump cycles to the
 * scheduler's count, and each method can be re-entered mid-body when a resume is pending, or left
 * early while the call stack is unwinding.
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
    /// 0x02283388  len=80  NESTED CALLER
    /// </summary>
    public static void OV2_FUN_02283388(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02283388);
        // The caller's return address with the Thumb bit cleared; the epilogue compares the popped
        // return address against it to tell a plain return from a jump elsewhere.
        var savedReturnAddress = ctx.R14 & ~1u;
        // On a pending resume, control goes straight to the block matching the recorded address,
        // skipping the prologue and cycle charge below, so the frame pushed on the first pass must
        // still be in place.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x0228339a)) goto branchTarget_02;
            if (Recomp.TakePendingResume(0x022833a8)) goto branchTarget_03;
            if (Recomp.TakePendingResume(0x022833b4)) goto branchTarget_04;
            if (Recomp.TakePendingResume(0x022833be)) goto branchTarget_05;
            if (Recomp.TakePendingResume(0x022833d4)) goto branchTarget_06;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283380, 6, thumb: true);
        Recomp.NoteBlock(ctx, 0x02283388);
        // Pending scheduler events are serviced once the cycle count reaches the next event time,
        // before any of this block's stores.
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02283388);
        }
        // Push of r3–r7 and lr as six words from sp-24 up to sp-4, lr at the top; the epilogue
        // reads them back at the same offsets, so both sides must keep the same layout.
        var sp = ctx.R13;
        Memory.Write32(sp - 24, ctx.R3);
        Memory.Write32(sp - 20, ctx.R4);
        Memory.Write32(sp - 16, ctx.R5);
        Memory.Write32(sp - 12, ctx.R6);
        Memory.Write32(sp - 8, ctx.R7);
        Memory.Write32(sp - 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 24, 6, true);
        ctx.R13 = sp - 24;
        // r5 keeps the object pointer and r4 the count for the rest of the body, since r0 and r1
        // are overwritten by call arguments and results.
        ctx.R5 = ctx.R0;
        ctx.R0 = Loads.Word(ctx.R5 + 4);
        ctx.R4 = ctx.R1;
        {
            // Flags for cmp r0, #0 on the word at offset 4; only Z is used, and a zero word sends
            // control straight to the epilogue, leaving offsets 4, 8 and 12 unchanged.
            var val1 = ctx.R0;
            var val2 = (uint)0;
            var result = val1 - val2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = val1 >= val2;
            ctx.V = ((val1 ^ val2) & (val1 ^ result)) >> 31 != 0;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022833d4, thumb: true);
            goto branchTarget_06;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283380, 3, thumb: true);
        // r6 is the round counter and r7 holds zero; control enters at the loop test, so a count
        // of zero runs no rounds.
        ctx.R6 = 0;
        ctx.R7 = ctx.R6;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x022833be, thumb: true);
        goto branchTarget_05;
    branchTarget_02:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283380, 3, thumb: true) + CPUTiming.FetchCycles(0x022833a0, 4, thumb: true);
        Recomp.NoteBlock(ctx, 0x0228339a);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x0228339a);
        }
        // Stores r7 into the word at sp, the slot the prologue filled with r3; it becomes the
        // stack argument of FUN_020CCAA0, whose register arguments are r0 = 0x29, r1 = r2 = r7 and
        // r3 = 0x10.
        Memory.Write32(ctx.R13, ctx.R7);
        ctx.R0 = 0x29;
        ctx.R1 = ctx.R7;
        {
            var rn = ctx.R7;
            var op2 = 0 + 0u;
            ulong sum = (ulong)rn + op2;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R2 = (uint)sum;
        }
        // movs r3, #0x10
        ctx.N = (16u & 0x80000000u) != 0;
        ctx.Z = 16 == 0;
        ctx.R3 = 0x10;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, thumb: true);
        // lr gets the address after the call with bit 0 set for Thumb, the value the callee
        // returns through.
        ctx.R14 = 0x022833a9;
        Recomp.PushActiveCall(0x022833a8);
        Funcs.FUN_020CCAA0(ctx);
        Recomp.PopActiveCall();
        // If the call left the stack unwinding and this call site is not where it should resume,
        // the method returns at once without running its epilogue.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022833a8)) return;
    branchTarget_03:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833a0, 6, thumb: true);
        // Slot address is r5 + 36 + 4 × (word at offset 4), reloaded from memory after the call
        // rather than kept in a register; with that word equal to 3 the slot is r5 + 48, and its
        // contents go to OV2_FUN_02283470 in r0.
        ctx.R0 = Loads.Word(ctx.R5 + 4);
        // lsl r0, r0, #2
        ctx.R0 = ctx.R0 << 2;
        // add r0, r5, r0
        {
            var rn = ctx.R5;
            // shifted: r0 = r0 << 2
            var op2 = ctx.R0;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        ctx.R0 = Loads.Word(ctx.R0 + 36);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02283470, thumb: true);
        ctx.R14 = 0x022833b5;
        Recomp.PushActiveCall(0x022833b4);
        Funcs.OV2_FUN_02283470(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022833b4)) return;
    branchTarget_04:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833a0, 5, thumb: true);
        // After the counter is bumped, the same slot address is rebuilt from offset 4 and the zero
        // in r7 is written into it.
        ctx.R0 = Loads.Word(ctx.R5 + 4);
        // add r6, r6, #1
        ctx.R6 = ctx.R6 + 1;
        // lsl r0, r0, #2
        ctx.R0 = ctx.R0 << 2;
        // add r0, r5, r0
        ctx.R0 = ctx.R5 + ctx.R0;
        // str.w r7, [r0, #36]
        Memory.Write32(ctx.R0 + 36, ctx.R7);
    branchTarget_05:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833a0, 1, thumb: true) + CPUTiming.FetchCycles(0x022833c0, 1, thumb: true);
        {
            // cmp r6, r4 followed by a signed less-than branch: N != V means r6 < r4 as signed
            // values. With r4 = 2 the body runs for r6 = 0 and 1 and falls through at 2; with r4
            // negative, 0 < r4 fails at once.
            var val1 = ctx.R6;
            var val2 = ctx.R4;
            var result = val1 - val2;
            ctx.N = (int)result < 0;
            ctx.V = ((val1 ^ val2) & (val1 ^ result)) >> 31 != 0;
        }
        if (ctx.N != ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228339a, thumb: true);
            goto branchTarget_02;
        }
        // After the rounds, the count is taken off the words at offsets 4, 8 and 12, and only the
        // last subtraction sets flags; a count of 3 turns 5 at offset 4 into 2, and a negative
        // count raises all three.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833c0, 9, thumb: true);
        ctx.R0 = Loads.Word(ctx.R5 + 4);
        // sub r0, r0, r4
        ctx.R0 = ctx.R0 - ctx.R4;
        Memory.Write32(ctx.R5 + 4, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5 + 8);
        // sub r0, r0, r4
        ctx.R0 = ctx.R0 - ctx.R4;
        Memory.Write32(ctx.R5 + 8, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5 + 12);
        // subs r0, r0, r4
        {
            var val1 = ctx.R0;
            var val2 = ctx.R4;
            var result = val1 - val2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = val1 >= val2;
            ctx.V = ((val1 ^ val2) & (val1 ^ result)) >> 31 != 0;
            ctx.R0 = result;
        }
        Memory.Write32(ctx.R5 + 12, ctx.R0);
    // Epilogue: reloads r3–r7 and the return address from the frame and frees its 24 bytes; the
    // while loop lets the switch below jump back to this label and pop again.
    branchTarget_06:
        while (true)
        {
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x022833c0, 1, thumb: true);
        var spBefore = ctx.R13;
        var savePtr = spBefore;
        // When any round ran, r3 comes back as the last value stored at sp, not the r3 held on
        // entry.
        ctx.R3 = Memory.Read32(savePtr);
        ctx.R4 = Memory.Read32(savePtr + 4);
        ctx.R5 = Memory.Read32(savePtr + 8);
        ctx.R6 = Memory.Read32(savePtr + 12);
        ctx.R7 = Memory.Read32(savePtr + 16);
        var pcVal = Memory.Read32(savePtr + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(savePtr, 6, false);
        ctx.R13 = spBefore + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(pcVal, thumb: (pcVal & 1) != 0);
        // For a popped address other than the caller's, the three listed cases are this method's
        // own block starts and jump back into it. Any other address inside the method's range
        // raises a jump error, and one outside it is dispatched as an indirect jump, followed by a
        // tail jump toward the saved return address.
        if ((pcVal & ~1u) != savedReturnAddress)
        {
            switch (pcVal & ~1u)
            {
            case 0x0228339a:
                goto branchTarget_02;
            case 0x022833be:
                goto branchTarget_05;
            case 0x022833d4:
                goto branchTarget_06;
            default:
                if ((pcVal & ~1u) is >= 0x0228338A and <= 0x022833d7) throw Recomp.JumpError("OV2_FUN_02283388", 0x22833d4, pcVal);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, pcVal);
                Recomp.TailJump(ctx, tailTarget, savedReturnAddress);
                break;
            }
        }
        // Bit 5 of CPSR, the Thumb state bit, is taken from bit 0 of the return address before
        // returning.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pcVal & 1u) << 5), 0xFF);
        return;
        }
    }
    /// <summary>
    /// 0x022833d8  len=36  NESTED CALLER
    /// </summary>
    public static void OV2_FUN_022833D8(RecompContext ctx)
    {
        Recomp.NoteEntry(0x022833d8);
        var savedReturnAddress = ctx.R14 & ~1u;
        // Each resume address is the instruction after one of the three calls, so a resumed run
        // skips the calls already made.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x022833e6)) goto branchTarget_00;
            if (Recomp.TakePendingResume(0x022833ee)) goto branchTarget_01;
            if (Recomp.TakePendingResume(0x022833f6)) goto branchTarget_02;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833c0, 4, thumb: true) + CPUTiming.FetchCycles(0x022833e0, 3, thumb: true);
        Recomp.NoteBlock(ctx, 0x022833d8);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x022833d8);
        }
        var sp = ctx.R13;
        Memory.Write32(sp - 8, ctx.R4);
        Memory.Write32(sp - 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 8, 2, true);
        ctx.R13 = sp - 8;
        // r4 keeps the object pointer across the three calls. The first argument is r4 + 0x43 × 4,
        // that is r4 + 268; the next two are r4 + 240 and r4 + 212, so FUN_02023118 sees the three
        // addresses in descending order.
        ctx.R4 = ctx.R0;
        ctx.R0 = 0x43;
        // lsl.w r0, r0, #2
        ctx.R0 = ctx.R0 << 2;
        // adds r0, r4, r0
        {
            var rn = ctx.R4;
            var op2 = ctx.R0;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, thumb: true);
        ctx.R14 = 0x022833e7;
        Recomp.PushActiveCall(0x022833e6);
        Funcs.FUN_02023118(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022833e6)) return;
    branchTarget_00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833e0, 4, thumb: true);
        ctx.R0 = ctx.R4;
        // adds r0, r0, #240
        {
            var rn = ctx.R0;
            var op2 = 240u;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, thumb: true);
        ctx.R14 = 0x022833ef;
        Recomp.PushActiveCall(0x022833ee);
        Funcs.FUN_02023118(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022833ee)) return;
    branchTarget_01:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833e0, 4, thumb: true);
        ctx.R0 = ctx.R4;
        // adds.w r0, r0, #212
        {
            var rn = ctx.R0;
            var op2 = 212u;
            ulong sum = (ulong)rn + op2;
            ctx.N = ((uint)sum & (uint)0x80000000) != 0;
            ctx.Z = (uint)sum == 0;
            ctx.C = sum > 0xFFFFFFFF;
            ctx.V = (int)((((rn ^ (uint)sum) & (op2 ^ (uint)sum)) >> 31) & 1) != 0;
            ctx.R0 = (uint)sum;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, thumb: true);
        ctx.R14 = 0x022833f7;
        Recomp.PushActiveCall(0x022833f6);
        Funcs.FUN_02023118(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x022833f6)) return;
    branchTarget_02:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x022833e0, 2, thumb: true);
        // r0 = r4 is the return value; the adds form also sets flags from the pointer, Z if it is
        // zero.
        ctx.R0 = ctx.R4;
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
        var spBefore = ctx.R13;
        var savePtr = spBefore;
        ctx.R4 = Memory.Read32(savePtr);
        var pcVal = Memory.Read32(savePtr + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(savePtr, 2, false);
        ctx.R13 = spBefore + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(pcVal, thumb: (pcVal & 1) != 0);
        // This method has no block it can jump back into, so any popped address inside its range
        // raises a jump error; outside addresses go through the indirect jump and tail jump.
        if ((pcVal & ~1u) != savedReturnAddress)
        {
            switch (pcVal & ~1u)
            {
            default:
                if ((pcVal & ~1u) is >= 0x022833da and <= 0x022833fb) throw Recomp.JumpError("OV2_FUN_022833D8", 0x22833f8, pcVal);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, pcVal);
                Recomp.TailJump(ctx, tailTarget, savedReturnAddress);
                break;
            }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((pcVal & 1u) << 5), 0xFF);
        return;
    }
    /// <summary>
    /// 0x022833fc  len=32  NESTED CALLER
    /// </summary>
    public static void OV2_FUN_022833FC(RecompContext ctx)
    {
        Recomp.NoteEntry(0x022833fc);
        var savedReturnAddress = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x0228340e)) goto branchTarget_00;
            if (Recomp.TakePendingResume(0x02283412)) goto branchTarget_01;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x022833e0, 2, thumb: true) + CPUTiming.FetchCycles(0x02283400, 5, thumb: true);
        Recomp.NoteBlock(ctx, 0x022833fc);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x022833fc);
        }
        var sp = ctx.R13;
        Memory.Write32(sp - 8, ctx.R4);
        Memory.Write32(sp - 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 8, 2, true);
        ctx.R13 = sp - 8;
        // r4 holds the object pointer for the rest of the body and is returned in r0.
        ctx.R4 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02283418);
        // ldr r0, =0x02283a04
        ctx.R0 = 0x02283a04;
        Memory.Write32(ctx.R4, ctx.R0);
        // A zero at offset 60 skips both the call and the clearing store; otherwise the word
        // itself goes to OV2_FUN_0228341C in r0, and offset 60 is zeroed only after that call
        // returns.
        ctx.R0 = Loads.Word(ctx.R4 + 60);
        {
            var val1 = ctx.R0;
            var val2 = (uint)0;
            var result = val1 - val2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = val1 >= val2;
            ctx.V = ((val1 ^ val2) & (val1 ^ result)) >> 31 != 0;
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02283412, thumb: true);
            goto branchTarget_01;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283400, 2, thumb: true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0228341c, thumb: true);
        ctx.R14 = 0x0228340f;
        Recomp.PushActiveCall(0x0228340e);
        Funcs.OV2_FUN_0228341C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228340e)) return;
    branchTarget_00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02283400, 2, thumb: true);
        ctx.R0 = 0;
        Memory.Write32(ctx.R4 + 60, ctx.R0);
    branchTarget_01:
        while (true)
        {
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02283400, 2, thumb: true);
        // The return value is the object pointer, with flags set from it by the adds.
        ctx.R0 = ctx.R4;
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
        var spBefore = ctx.R13;
        var savePtr = spBefore;
        ctx.R4 = Memory.Read32(savePtr);
        var pcVal = Memory.Read32(savePtr + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(savePtr, 2, false);
        ctx.R13 = spBefore + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(pcVal, thumb: (pcVal & 1) != 0);
        // 0x02283412 is the only block start this method can jump back to; other addresses in its
        // range raise a jump error.
        if ((pcVal & ~1u) != savedReturnAddress)
        {
            switch (pcVal & ~1u)
            {
            case 0x02283412:
                goto branchTarget_01;
            default:
                if ((pcVal & ~1u) is >= 0x022833fe and <= 0x0228341b) throw Recomp.JumpError("OV2_FUN_022833FC", 0x2283414, pcVal);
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
}
