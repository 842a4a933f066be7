/*
 * Two Thumb routines run as C# against a shared RecompContext. Registers, flags and the stack live
 * in ctx, memory is reached through Memory and Loads, and Scheduler.Cycles is charged for fetches,
 * jumps and multi-word transfers. FUN_020A8EA8 reads the word at offset 0x18 of the object in R0;
 * when it is nonzero, it passes that word to FUN_020AC2EC along with an 8-byte entry address from
 * a table reached through R1+0x8c, and otherwise it returns 0. FUN_020A8EC8 stores R1 into offset
 * 0x18 of the object in R0. Before the store it walks offset-0x18 links from R1 to make sure they
 * never reach R0, then adjusts a count at offset 4 of the new and old values and calls a function
 * pointer of the old value when its count falls to zero. Each routine saves registers on entry and
 * compares the popped return address with the caller's link register, which decides between a
 * plain return, a jump to one of its own blocks, an error, or an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Function at ARM9=020a8ea8..020a8ec8.
        public static void FUN_020A8EA8(RecompContext ctx)
        {
            // Declared at method scope because both pop sites assign it and the CPSR write after
            // the loop at the end reads it.
            uint __popped_pc;
            Recomp.NoteEntry(0x020a8ea8);
            // The caller's return address with the Thumb bit cleared, taken before the bl below
            // overwrites R14; every pop compares the popped PC against it to recognise an ordinary
            // return.
            uint entryLrCleared = ctx.R14 & ~1u;
            // With a resume pending, control enters at the matching block instead of the start:
            // 0x020a8ec2 follows the call and 0x020a8ec4 is the return-0 path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a8ec2)) goto block_020a8ec2;
                if (Recomp.TakePendingResume(0x020a8ec4)) goto block_020a8ec4;
            }
            // The fetch cost is added before the event check, so an event that falls due within
            // these fetches is handled at entry.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ea0, 4, true);
            Recomp.NoteBlock(ctx, 0x020a8ea8); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a8ea8);
            // ea8                    push       {r4,r14}
            {
                // R4 goes to SP-8 and R14 to SP-4 (for SP 0x1000, at 0x0FF8 and 0x0FFC), and SP is
                // lowered afterwards, in the layout both pops read back.
                uint __r13 = ctx.R13;
                uint addr = (__r13 - 0x8);
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = __r13 - 0x8;
            }
            // eaa                    ldr        r0,[r0,#0x18]
            ctx.R0 = Loads.Word((ctx.R0 + 0x18u));
            // eac                    cmp        r0,#0x0
            {
                // Z is set when the field loaded from offset 0x18 is zero; C always comes out
                // true, because every unsigned value is at least 0.
                uint __rn = ctx.R0;
                uint __imm = (0x0u);
                uint result = __rn - __imm;
                ctx.Z = (result == 0);
                ctx.C = (__rn >= __imm);
                ctx.V = ((int)((__rn ^ __imm) & (__rn ^ result)) < 0);
            }
            // eae                    beq        LAB_020a8ec4
            if (ctx.Z)
            {
                // A zero field skips the call entirely, and the function returns 0 through
                // block_020a8ec4.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8ec4, true);
                goto block_020a8ec4;
            }
            // eb0                    add        r1,#0x8c
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ea0, 8, true) + (long)CPUTiming.FetchCycles(0x020a8ec0, 1, true);
            // R1+0x8c is dereferenced three times, leaving R4 as the table base; R1 then becomes
            // R4 + R2*8, so R2 = 3 gives R4+24, the fourth 8-byte entry. The callee receives that
            // field in R0, the entry address in R1 and the caller's R3 in R2.
            ctx.R1 = (ctx.R1 + 0x8cu);
            // eb2                    ldr        r1,[r1,#0x0]
            ctx.R1 = Loads.Word(ctx.R1);
            // eb4                    ldr        r1,[r1,#0x0]
            ctx.R1 = Loads.Word(ctx.R1);
            // eb6                    ldr        r4,[r1,#0x0]
            ctx.R4 = Loads.Word(ctx.R1);
            // eb8                    lsl        r1,r2,#0x3
            ctx.R1 = ctx.R2 << 3;
            // eba                    add        r1,r4,r1
            ctx.R1 = ctx.R4 + ctx.R1;
            // ebc                    add        r2,r3,#0x0
            {
                // This copies R3 into R2 while setting flags; with a zero addend the result equals
                // R3, so C and V always come out false.
                uint __rn = ctx.R3;
                uint __rm = 0u;
                uint result = __rn + __rm;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = result < __rn;
                ctx.V = ((int)((__rn ^ result) & (__rm ^ result)) < 0);
                ctx.R2 = result;
            }
            // ebe                    bl         FUN_020ac2ec
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020ac2ec, true);
            // 0x020a8ec3 is the resume address 0x020a8ec2 with bit 0 set, which marks a Thumb
            // return.
            ctx.R14 = 0x020a8ec3;
            // R0 then holds FUN_020AC2EC's result, which the following pop leaves untouched, so it
            // becomes this function's result. If an unwind is in progress and cannot resume at
            // 0x020a8ec2, the method returns at once.
            Recomp.PushActiveCall(0x020a8ec2); Funcs.FUN_020AC2EC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8ec2)) return;
        block_020a8ec2:
            // ec2                    pop        {r4,r15}
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020a8ec0, 1, true);
            {
                // R4 and the saved return address are read from SP and SP+4, and then SP is raised
                // by 8, undoing the push.
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                __popped_pc = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 0x8;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__popped_pc, (__popped_pc & 1u) != 0);
                // A popped PC equal to the caller's return address is the ordinary path; any other
                // value is matched against this function's blocks, rejected, or handed to
                // IndirectJump.
                if ((__popped_pc & ~1u) != entryLrCleared)
                {
                    // Only the start of the return-0 block is accepted as an internal target from
                    // this pop.
                    if ((__popped_pc & ~1u) == 0x020a8ec4) goto block_020a8ec4;
                    // The unsigned subtraction folds both bounds into one test: targets from
                    // 0x020a8eaa to 0x020a8ec7 lie inside this function but are not accepted block
                    // starts, so they throw. A target below 0x020a8eaa wraps to a large value and
                    // reaches IndirectJump.
                    if ((__popped_pc & ~1u) - 0x020a8eaa < 30u)
                    {
                        throw Recomp.JumpError("FUN_020A8EA8", 0x020a8ec2, __popped_pc);
                    }
                    // R14 is read before IndirectJump runs, and it is passed to TailJump together
                    // with the entry return address.
                    uint saved_ret_ = ctx.R14;
                    Recomp.IndirectJump(ctx, __popped_pc);
                    Recomp.TailJump(ctx, saved_ret_, entryLrCleared);
                }
                // CPSR bit 5 is the Thumb flag, taken here from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (__popped_pc & 1u) << 5, 0xFF);
            }
            // Reached with R0 still holding FUN_020AC2EC's result.
            return;
        block_020a8ec4:
            while (true)
            {
                // The block sits in a loop, so a popped PC equal to its own start re-runs it
                // through continue.
                Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020a8ec0, 2, true);
                // ec4                    mov        r0,#0x0
                {
                    // This 0 is the result whenever the word at offset 0x18 was zero; N ends up
                    // false and Z true.
                    uint __result = (0x0u);
                    ctx.N = ((int)__result < 0);
                    ctx.Z = (__result == 0);
                    ctx.R0 = __result;
                }
                // ec6                    pop        {r4,r15}
                {
                    uint addr = ctx.R13;
                    ctx.R4 = Memory.Read32(addr);
                    __popped_pc = Memory.Read32(addr + 4u);
                    Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 0x8;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(__popped_pc, (__popped_pc & 1u) != 0);
                    if ((__popped_pc & ~1u) != entryLrCleared)
                    {
                        // A popped PC equal to 0x020a8ec4 re-runs this block from the top.
                        if ((__popped_pc & ~1u) == 0x020a8ec4) continue;
                        // The range test matches the first pop; 0x020a8ec6 names this pop site in
                        // the error.
                        if ((__popped_pc & ~1u) - 0x020a8eaa < 30u)
                        {
                            throw Recomp.JumpError("FUN_020A8EA8", 0x020a8ec6, __popped_pc);
                        }
                        uint saved_ret_ = ctx.R14;
                        Recomp.IndirectJump(ctx, __popped_pc);
                        Recomp.TailJump(ctx, saved_ret_, entryLrCleared);
                    }
                }
                // Every path except continue reaches break, including the one after the tail jump,
                // and then the CPSR write below.
                break;
            }
            // CPSR bit 5 takes bit 0 of the popped PC, just as at the first pop site.
            ctx.WriteCPSR(ctx.CPSR & ~32u | (__popped_pc & 1u) << 5, 0xFF);
        }

        // Function at ARM9=020a8ec8..020a8f14.
        public static void FUN_020A8EC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a8ec8);
            // Captured before any call replaces R14, for comparison at each of the three pop
            // sites.
            uint entryLrCleared = ctx.R14 & ~1u;
            // Five resumable block starts can be entered directly, covering every branch target
            // plus the address after the indirect call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a8ed8)) goto block_020a8ed8;
                if (Recomp.TakePendingResume(0x020a8ee2)) goto block_020a8ee2;
                if (Recomp.TakePendingResume(0x020a8ef0)) goto block_020a8ef0;
                if (Recomp.TakePendingResume(0x020a8f0a)) goto block_020a8f0a;
                if (Recomp.TakePendingResume(0x020a8f0e)) goto block_020a8f0e;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ec0, 6, true);
            Recomp.NoteBlock(ctx, 0x020a8ec8); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a8ec8);
            // ec8                    push       {r3,r4,r5,r14}
            {
                // R3, R4, R5 and R14 go to SP-16, SP-12, SP-8 and SP-4, and SP drops by 16.
                uint __r13 = ctx.R13;
                uint addr = (__r13 - 0x10);
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4u, ctx.R4);
                Memory.Write32(addr + 8u, ctx.R5);
                Memory.Write32(addr + 12u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = __r13 - 0x10;
            }
            // eca                    mov        r5,r0
            ctx.R5 = ctx.R0;
            // ecc                    mov        r4,r1
            ctx.R4 = ctx.R1;
            // ece                    mov        r0,r4
            ctx.R0 = ctx.R4;
            // ed0                    cmp        r4,r5
            {
                // When R1 equals R0, storing the object into itself returns 0 at once, without
                // touching any count.
                uint __rn = ctx.R4;
                uint __rm = ctx.R5;
                uint result = __rn - __rm;
                ctx.Z = (result == 0);
                ctx.C = (__rn >= __rm);
                ctx.V = ((int)((__rn ^ __rm) & (__rn ^ result)) < 0);
            }
            // ed2                    bne        LAB_020a8ee2
            if (!ctx.Z)
            {
                // Otherwise the link walk starts at block_020a8ee2, with R0 holding R1.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8ee2, true);
                goto block_020a8ee2;
            }
            // ed4                    mov        r0,#0x0
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020a8ec0, 2, true);
            {
                // This 0 signals that the store was refused.
                uint __result = (0x0u);
                ctx.N = ((int)__result < 0);
                ctx.Z = (__result == 0);
                ctx.R0 = __result;
            }
            // ed6                    pop        {r3,r4,r5,r15}
            {
                // Restores R3 to R5 and the return address from the four slots written at entry,
                // then raises SP by 16.
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                uint __popped_pc = Memory.Read32(addr + 12u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 0x10;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__popped_pc, (__popped_pc & 1u) != 0);
                if ((__popped_pc & ~1u) != entryLrCleared)
                {
                    // Popped targets that are block starts resume inside this method instead of
                    // leaving it.
                    switch (__popped_pc & ~1u)
                    {
                        case 0x020a8ed8: goto block_020a8ed8;
                        case 0x020a8ee2: goto block_020a8ee2;
                        case 0x020a8ef0: goto block_020a8ef0;
                        case 0x020a8f0a: goto block_020a8f0a;
                        case 0x020a8f0e: goto block_020a8f0e;
                    }
                    // This rejects targets from 0x020a8eca up to 0x020a8f13, the interior of this
                    // function, that are not listed block starts.
                    if ((__popped_pc & ~1u) - 0x020a8eca < 74u)
                    {
                        throw Recomp.JumpError("FUN_020A8EC8", 0x020a8ed6, __popped_pc);
                    }
                    uint saved_ret_ = ctx.R14;
                    Recomp.IndirectJump(ctx, __popped_pc);
                    Recomp.TailJump(ctx, saved_ret_, entryLrCleared);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | (__popped_pc & 1u) << 5, 0xFF);
            }
            return;
        block_020a8ed8:
            // ed8                    ldr        r0,[r0,#0x18]
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ec0, 3, true);
            Recomp.NoteBlock(ctx, 0x020a8ed8); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a8ed8);
            // Each pass follows one link: R0 becomes the word at offset 0x18 of the current node.
            ctx.R0 = Loads.Word((ctx.R0 + 0x18u));
            // eda                    cmp        r0,r5
            {
                // Meeting R0's original object (R5) anywhere on the chain refuses the store. For
                // example, if R1's field 0x18 already equals R5, storing R1 into R5 would leave
                // each pointing at the other.
                uint __rn = ctx.R0;
                uint __rm = ctx.R5;
                uint result = __rn - __rm;
                ctx.Z = (result == 0);
                ctx.C = (__rn >= __rm);
                ctx.V = ((int)((__rn ^ __rm) & (__rn ^ result)) < 0);
            }
            // edc                    bne        LAB_020a8ee2
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8ee2, true);
                goto block_020a8ee2;
            }
            // ede                    mov        r0,#0x0
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020a8ec0, 1, true) + (long)CPUTiming.FetchCycles(0x020a8ee0, 1, true);
            {
                uint __result = (0x0u);
                ctx.N = ((int)__result < 0);
                ctx.Z = (__result == 0);
                ctx.R0 = __result;
            }
            // ee0                    pop        {r3,r4,r5,r15}
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                uint __popped_pc = Memory.Read32(addr + 12u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 0x10;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__popped_pc, (__popped_pc & 1u) != 0);
                if ((__popped_pc & ~1u) != entryLrCleared)
                {
                    switch (__popped_pc & ~1u)
                    {
                        case 0x020a8ed8: goto block_020a8ed8;
                        case 0x020a8ee2: goto block_020a8ee2;
                        case 0x020a8ef0: goto block_020a8ef0;
                        case 0x020a8f0a: goto block_020a8f0a;
                        case 0x020a8f0e: goto block_020a8f0e;
                    }
                    if ((__popped_pc & ~1u) - 0x020a8eca < 74u)
                    {
                        throw Recomp.JumpError("FUN_020A8EC8", 0x020a8ee0, __popped_pc);
                    }
                    uint saved_ret_ = ctx.R14;
                    Recomp.IndirectJump(ctx, __popped_pc);
                    Recomp.TailJump(ctx, saved_ret_, entryLrCleared);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | (__popped_pc & 1u) << 5, 0xFF);
            }
            return;
        block_020a8ee2:
            // ee2                    cmp        r0,#0x0
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ee0, 2, true);
            {
                // A nonzero link continues the walk at block_020a8ed8; a zero link ends it and
                // lets the store go ahead.
                uint __rn = ctx.R0;
                ctx.Z = (__rn == 0);
            }
            // ee4                    bne        LAB_020a8ed8
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8ed8, true);
                goto block_020a8ed8;
            }
            // ee6                    cmp        r4,#0x0
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ee0, 2, true);
            {
                // A zero new value skips the increment but is still stored at the end.
                uint __rn = ctx.R4;
                ctx.Z = (__rn == 0);
            }
            // ee8                    beq        LAB_020a8ef0
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8ef0, true);
                goto block_020a8ef0;
            }
            // eea                    ldr        r0,[r4,#0x4]
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ee0, 3, true);
            // The new value's count at offset 4 is raised before the old one is lowered. If both
            // are the same object with count 1, the count goes 1 to 2 to 1 and no call is made; in
            // the other order it would reach 0 first.
            ctx.R0 = Loads.Word((ctx.R4 + 0x4u));
            // eec                    add        r0,#0x1
            ctx.R0 = ctx.R0 + 0x1u;
            // eee                    str        r0,[r4,#0x4]
            Memory.Write32((ctx.R4 + 0x4u), ctx.R0);
        block_020a8ef0:
            // ef0                    ldr        r1,[r5,#0x18]
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ee0, 3, true);
            // R1 is the value currently stored in R5's field; if it is zero, there is nothing to
            // release and the code goes straight to the store.
            ctx.R1 = Loads.Word((ctx.R5 + 0x18u));
            // ef2                    cmp        r1,#0x0
            {
                uint __rn = ctx.R1;
                uint __imm = (0x0u);
                uint result = __rn - __imm;
                ctx.Z = (result == 0);
                ctx.C = (__rn >= __imm);
                ctx.V = ((int)((__rn ^ __imm) & (__rn ^ result)) < 0);
            }
            // ef4                    beq        LAB_020a8f0e
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8f0e, true);
                goto block_020a8f0e;
            }
            // ef6                    ldr        r0,[r1,#0x4]
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8ee0, 5, true) + (long)CPUTiming.FetchCycles(0x020a8f00, 2, true);
            // The old value's count at offset 4 is lowered, and the old pointer is then reloaded
            // into R0 to serve as the call's first argument.
            ctx.R0 = Loads.Word((ctx.R1 + 0x4u));
            // ef8                    sub        r0,#0x1
            ctx.R0 = ctx.R0 - 0x1u;
            // efa                    str        r0,[r1,#0x4]
            Memory.Write32((ctx.R1 + 0x4u), ctx.R0);
            // efc                    ldr        r0,[r5,#0x18]
            ctx.R0 = Loads.Word((ctx.R5 + 0x18u));
            // efe                    ldr        r1,[r0,#0x4]
            ctx.R1 = Loads.Word((ctx.R0 + 0x4u));
            // f00                    cmp        r1,#0x0
            {
                // A count still above zero skips the call.
                uint __rn = ctx.R1;
                uint __imm = (0x0u);
                uint result = __rn - __imm;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (__rn >= __imm);
                ctx.V = ((int)((__rn ^ __imm) & (__rn ^ result)) < 0);
            }
            // f02                    bne        LAB_020a8f0a
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020a8f0a, true);
                goto block_020a8f0a;
            }
            // f04                    ldr        r1,[r0,#0x0]
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8f00, 3, true);
            // The callee is the word at offset 8 of the table whose address is the old object's
            // first word.
            ctx.R1 = Loads.Word(ctx.R0);
            // f06                    ldr        r1,[r1,#0x8]
            ctx.R1 = Loads.Word((ctx.R1 + 0x8u));
            // f08                    blx        r1
            {
                uint target = ctx.R1;
                // 0x020a8f0b is 0x020a8f0a with bit 0 set, marking a Thumb return.
                ctx.R14 = 0x020a8f0b;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 0x020a8f0b;
                // LookupFunc resolves the target address to a method, which then runs on the same
                // ctx.
                Recomp.LookupFunc(target)(ctx);
            }
            // An unwind that cannot resume at 0x020a8f0a ends this method here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8f0a)) return;
        block_020a8f0a:
            // f0a                    mov        r0,#0x0
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020a8f00, 2, true);
            // Only the path that made the call reaches here; the field is cleared and then falls
            // into the store below.
            ctx.R0 = 0u;
            // f0c                    str        r0,[r5,#0x18]
            Memory.Write32((ctx.R5 + 0x18u), ctx.R0);
        block_020a8f0e:
            // f0e                    str        r4,[r5,#0x18]
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020a8f00, 3, true);
            // The new value R4, possibly 0, replaces the field, and the 1 placed in R0 reports
            // that the store was made.
            Memory.Write32((ctx.R5 + 0x18u), ctx.R4);
            // f10                    mov        r0,#0x1
            {
                uint __result = (0x1u);
                ctx.N = ((int)__result < 0);
                ctx.Z = (__result == 0);
                ctx.R0 = __result;
            }
            // f12                    pop        {r3,r4,r5,r15}
            {
                // This pop returns 1 to the caller when it takes the ordinary path.
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                uint __popped_pc = Memory.Read32(addr + 12u);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 0x10;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(__popped_pc, (__popped_pc & 1u) != 0);
                if ((__popped_pc & ~1u) != entryLrCleared)
                {
                    switch (__popped_pc & ~1u)
                    {
                        case 0x020a8ed8: goto block_020a8ed8;
                        case 0x020a8ee2: goto block_020a8ee2;
                        case 0x020a8ef0: goto block_020a8ef0;
                        case 0x020a8f0a: goto block_020a8f0a;
                        case 0x020a8f0e: goto block_020a8f0e;
                    }
                    if ((__popped_pc & ~1u) - 0x020a8eca < 74u)
                    {
                        throw Recomp.JumpError("FUN_020A8EC8", 0x020a8f12, __popped_pc);
                    }
                    uint saved_ret_ = ctx.R14;
                    Recomp.IndirectJump(ctx, __popped_pc);
                    Recomp.TailJump(ctx, saved_ret_, entryLrCleared);
                }
                // CPSR bit 5 is set from bit 0 of the popped PC, so the caller resumes in the
                // state that address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (__popped_pc & 1u) << 5, 0xFF);
            }
        }
    }
}
