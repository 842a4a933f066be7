/*
 * Removes an entry from the doubly linked list that FUN_02004750 appends to, using the same
 * layout: prev at +20 and next at +24 in each entry. The splice runs in two halves that fall
 * through labels in order. The first half points next.prev at prev, or moves the tail to prev. The
 * second half points prev.next at next, or moves the head to next. Every exit returns through R14.
 * A pending resume re-enters at the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using MemoryARM9 = global::NTRModern.ARM9.Memory;
using SchedulerARM9 = global::NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x02004774
        public static void FUN_02004774(RecompContext ctx)
        {
            // Unlinks the entry in R0 from the list at 0x02113DE0 (head at +12, tail at +16). A
            // null entry returns at once. The entry's own prev (+20) and next (+24) are read but
            // never written here.
            NoteEntry(0x02004774);
            // FUN_02004774
            uint __naturalTarget = ctx.R14 & ~1u;
            uint indirectNextPC;
            // On a pending resume, control jumps straight to the label with the matching address,
            // skipping the cycle charge, the event check and the null test.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02004784)) goto L_02004784;
                if (TakePendingResume(0x02004788)) goto L_02004788;
                if (TakePendingResume(0x02004790)) goto L_02004790;
                if (TakePendingResume(0x02004794)) goto L_02004794;
            }
            // Cycles are charged before the event check, so a due scheduler event is handled
            // before any list memory is read or written.
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004760, 2, true);
            NoteBlock(ctx, 0x02004774);
            if (SchedulerARM9.Cycles >= SchedulerARM9.NextEvent) HandleEvents(ctx, 0x02004774);
            { uint __lhs = ctx.R0; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            if (ctx.Z)
            {
                // A null entry goes straight to the shared return without touching the head, the
                // tail or any link.
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004794, true);
                goto L_02004794;
            }
            else
            {
                SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004760, 4, true);
                // Both links are read first, so R2 (next) and R1 (prev) serve both halves of the
                // splice.
                ctx.R2 = Loads.Word(ctx.R0 + 24);
                ctx.R1 = Loads.Word(ctx.R0 + 20);
                { uint __lhs = ctx.R2; uint __rhs = 0x00000000; ctx.Z = (__lhs - __rhs) == 0; }
                // With no next, the entry was the tail, and the tail becomes prev.
                if (ctx.Z)
                {
                    SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004784, true);
                }
                else
                {
                    SchedulerARM9.Cycles +=
                        CPUTiming.FetchCycles(0x02004780, 2, true);
                    // next.prev = prev.
                    MemoryARM9.Write32(ctx.R2 + 20, ctx.R1);
                    SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004788, true);
                    goto L_02004788;
                }
            }
        // Reached only when next is null, with R1 still holding prev. The tail becomes prev, which
        // is 0 when the entry was also the head. Example: removing C from A, B, C sets the tail to
        // B.
        L_02004784:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 2, true);
            SchedulerARM9.Cycles += CPUTiming.ReadWordCycles(0x02004798);
            ctx.R0 = 0x02113DE0;
            MemoryARM9.Write32(ctx.R0 + 16, ctx.R1);
        // Second half: prev.next = next, or head = next when there is no predecessor. Removing a
        // sole element leaves both head and tail null.
        L_02004788:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 2, true);
            { uint __lhs = ctx.R1; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            if (ctx.Z)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004790, true);
            }
            else
            {
                SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 2, true);
                // prev.next = next, and the head is left unchanged.
                MemoryARM9.Write32(ctx.R1 + 24, ctx.R2);
                // Nothing was pushed, so the return address comes straight from R14.
                indirectNextPC = ctx.R14;
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
                if ((indirectNextPC & ~1u) != __naturalTarget)
                {
                    // A return address that equals one of this function's labels resumes at that
                    // label instead of leaving.
                    switch (indirectNextPC & ~1u)
                    {
                        case 0x02004784: goto L_02004784;
                        case 0x02004788: goto L_02004788;
                        case 0x02004790: goto L_02004790;
                        case 0x02004794: goto L_02004794;
                    }
                    // 0x02004776 + 38 = 0x0200479C, the start of the next function.
                    if ((indirectNextPC & ~1u) - 0x02004776u < 38)
                        throw JumpError("FUN_02004774", 0x0200478E, indirectNextPC);
                    var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
                }
                // Bit 0 of R14 sets CPSR bit 5, so the caller resumes in Thumb or ARM state to
                // match its return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 255); return;
            }
        // Reached when prev is null. The head becomes next. Example: removing A from A, B, C sets
        // the head to B.
        L_02004790:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 2, true);
            SchedulerARM9.Cycles += CPUTiming.ReadWordCycles(0x02004798);
            ctx.R0 = 0x02113DE0;
            // After this store, or the tail store at L_02004784, R0 holds the list base rather
            // than the entry. Only the path where both links are non-null returns with R0
            // unchanged.
            MemoryARM9.Write32(ctx.R0 + 12, ctx.R2);
        L_02004794:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 1, true);
            indirectNextPC = ctx.R14;
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
            if ((indirectNextPC & ~1u) != __naturalTarget)
            {
                switch (indirectNextPC & ~1u)
                {
                    case 0x02004784: goto L_02004784;
                    case 0x02004788: goto L_02004788;
                    case 0x02004790: goto L_02004790;
                    case 0x02004794: goto L_02004794;
                }
                if ((indirectNextPC & ~1u) - 0x02004776u < 38)
                    throw JumpError("FUN_02004774", 0x02004794, indirectNextPC);
                var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
