/*
 * Inserts the record at R0 into a doubly linked list whose head pointer is the word at
 * 0x02113DE0+12, in order of the unsigned word at record offset 12 and, among equal words, the
 * signed halfword at offset 16. Each record links back through offset 20 and forward through
 * offset 24. The walk starts at the head and advances until it meets a node that must follow the
 * new record, then splices the record in before that node. If the record lands at the front, the
 * head word is rewritten and FUN_02004804 is called. An empty list, or a walk that runs past the
 * tail, hands the record to FUN_02004750 instead.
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
        // Address: 0x02004704
        public static void FUN_02004704(RecompContext ctx)
        {
            NoteEntry(0x02004704);
            // FUN_02004704
            uint __naturalTarget = ctx.R14 & ~1u;
            uint indirectNextPC;
            // On re-entry to resume after an unwind, jumps straight to the matching block or
            // call-return point instead of running from the top.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02004714)) goto L_02004714;
                if (TakePendingResume(0x02004726)) goto L_02004726;
                if (TakePendingResume(0x02004736)) goto L_02004736;
                if (TakePendingResume(0x0200473E)) goto L_0200473E;
                if (TakePendingResume(0x02004740)) goto L_02004740;
                if (TakePendingResume(0x02004746)) goto L_02004746;
                if (TakePendingResume(0x0200474A)) goto L_0200474A;
            }
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004700, 5, true);
            NoteBlock(ctx, 0x02004704);
            // Runs pending scheduler events once the cycle count reaches the next event time; the
            // loop head at L_02004714 repeats this check, so a long list walk still lets events
            // run.
            if (SchedulerARM9.Cycles >= SchedulerARM9.NextEvent) HandleEvents(ctx, 0x02004704);

            // stmdb r13!, { r4-r6, r14 }
            uint stmdb_address = ctx.R13 - 16;
            // Pushes R4–R6 and the return address with the lowest register at the lowest address,
            // the layout the three ldmia pops below expect; R4–R6 are used as scratch here and
            // must be restored for the caller.
            MemoryARM9.Write32(stmdb_address, ctx.R4);
            MemoryARM9.Write32(stmdb_address + 4, ctx.R5);
            MemoryARM9.Write32(stmdb_address + 8, ctx.R6);
            MemoryARM9.Write32(stmdb_address + 12, ctx.R14);
            SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(stmdb_address, 4, true);
            ctx.R13 = ctx.R13 - 16;
            SchedulerARM9.Cycles += CPUTiming.ReadWordCycles(0x0200474C);
            ctx.R1 = 0x02113DE0;
            // R1 = head pointer read from the list base; it becomes the walk cursor.
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            { uint __lhs = ctx.R1; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            // Empty list: skip the walk and append through FUN_02004750.
            if (ctx.Z)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004746, true);
                goto L_02004746;
            }
            else
            {
                SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004700, 3, true);
                // R2 = the new record's unsigned key at offset 12; R3 and R4 both hold 16, the
                // offset of the signed halfword tiebreaker in the cursor and the new record.
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                ctx.R3 = 0x00000010;
                ctx.R4 = 0x00000010;
            }
        L_02004714:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004700, 3, true);
            NoteBlock(ctx, 0x02004714);
            if (SchedulerARM9.Cycles >= SchedulerARM9.NextEvent) HandleEvents(ctx, 0x02004714);
            // Loop head: R5 = the cursor's key, compared unsigned against the new key; only the
            // carry flag is needed.
            ctx.R5 = Loads.Word(ctx.R1 + 12);
            { uint __lhs = ctx.R5; uint __rhs = ctx.R2; ctx.C = __lhs >= __rhs; }
            // Cursor key smaller than the new key: the new record belongs later, so advance.
            if (!ctx.C)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004740, true);
                goto L_02004740;
            }
            else
            {
                SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004700, 2, true);
                { uint __lhs = ctx.R5; uint __rhs = ctx.R2; uint __a = (uint)(__lhs - __rhs); ctx.Z = __a == 0; }
                // Cursor key strictly larger: insert before the cursor.
                if (!ctx.Z)
                {
                    SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004726, true);
                    goto L_02004726;
                }
                else
                {
                    SchedulerARM9.Cycles +=
                        CPUTiming.FetchCycles(0x02004700, 1, true)
                        + CPUTiming.FetchCycles(0x02004720, 3, true);
                    // Equal keys: compare the signed halfwords at offset 16 of the cursor and the
                    // new record.
                    ctx.R6 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
                    ctx.R5 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
                    { uint __lhs = ctx.R6; uint __rhs = ctx.R5; uint __result = (uint)(__lhs - __rhs); ctx.N = (int)__result < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
                    // Signed less-or-equal (Z or N≠V): advance while the cursor's halfword is at
                    // most the new one, so the new record goes after every equal entry. E.g.
                    // cursor 3, new 5 advances; cursor 7, new 5 inserts before the cursor.
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004740, true);
                        goto L_02004740;
                    }
                }
            }
        L_02004726:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004720, 6, true);
            // Splice before the cursor: R2 = the cursor's back link; the new record takes that
            // back link and points forward to the cursor, and the cursor points back to the new
            // record.
            ctx.R2 = Loads.Word(ctx.R1 + 20);
            MemoryARM9.Write32(ctx.R0 + 20, ctx.R2);
            MemoryARM9.Write32(ctx.R0 + 24, ctx.R1);
            MemoryARM9.Write32(ctx.R1 + 20, ctx.R0);
            { uint __lhs = ctx.R2; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            // A null predecessor means the cursor was the head, so the head word must be replaced.
            if (ctx.Z)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004736, true);
                goto L_02004736;
            }
            else
            {
                SchedulerARM9.Cycles +=
                    CPUTiming.FetchCycles(0x02004720, 2, true)
                    + 1;
                // Otherwise the predecessor's forward link now points at the new record,
                // completing the splice.
                MemoryARM9.Write32(ctx.R2 + 24, ctx.R0);
                // ldmia r13!, { r4-r6, r15 }
                { uint __pop_addr_4 = ctx.R13; ctx.R4 = MemoryARM9.Read32(__pop_addr_4); ctx.R5 = MemoryARM9.Read32(__pop_addr_4 + 4); ctx.R6 = MemoryARM9.Read32(__pop_addr_4 + 8); indirectNextPC = MemoryARM9.Read32(__pop_addr_4 + 12); SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(__pop_addr_4, 4, false); }
                ctx.R13 = ctx.R13 + 16;
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
                // A popped address other than the caller's link register goes to a local label,
                // raises JumpError if it lies elsewhere in 0x02004706–0x0200474F (0x02004706+74 =
                // 0x02004750; lower addresses wrap to large values and fail the test), or is
                // passed to IndirectJump and then TailJump.
                if ((indirectNextPC & ~1u) != __naturalTarget)
                {
                    switch (indirectNextPC & ~1u)
                    {
                        case 0x02004714: goto L_02004714;
                        case 0x02004726: goto L_02004726;
                        case 0x02004736: goto L_02004736;
                        case 0x02004740: goto L_02004740;
                        case 0x02004746: goto L_02004746;
                    }
                    if ((indirectNextPC & ~1u) - 0x02004706u < 74)
                        throw JumpError("FUN_02004704", 0x02004734, indirectNextPC);
                    var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
                }
                // Sets the CPSR Thumb bit (0x20) from bit 0 of the popped return address, as on
                // an interworking return.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indirectNextPC & 1) << 5), 255); return;
            }
        L_02004736:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004720, 4, true);
            SchedulerARM9.Cycles += CPUTiming.ReadWordCycles(0x0200474C);
            // R1 held the cursor, so the list base is reloaded before the new record is stored as
            // head.
            ctx.R1 = 0x02113DE0;
            MemoryARM9.Write32(ctx.R1 + 12, ctx.R0);
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004804, true);
            // bl FUN_02004804
            ctx.R14 = 0x0200473F;
            PushActiveCall(0x0200473E);
            Funcs.FUN_02004804(ctx);
            PopActiveCall();
            // If an unwind is under way and this return point is not accepted, leave at once; a
            // later re-entry comes back here through the pending-resume checks at the top.
            if (IsUnwinding && !TryResumeAt(0x0200473E)) return;
        L_0200473E:
            SchedulerARM9.Cycles +=
                1
                + CPUTiming.FetchCycles(0x02004720, 1, true);
            // ldmia r13!, { r4-r6, r15 }
            { uint __pop_addr_4 = ctx.R13; ctx.R4 = MemoryARM9.Read32(__pop_addr_4); ctx.R5 = MemoryARM9.Read32(__pop_addr_4 + 4); ctx.R6 = MemoryARM9.Read32(__pop_addr_4 + 8); indirectNextPC = MemoryARM9.Read32(__pop_addr_4 + 12); SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(__pop_addr_4, 4, false); }
            ctx.R13 = ctx.R13 + 16;
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
            if ((indirectNextPC & ~1u) != __naturalTarget)
            {
                switch (indirectNextPC & ~1u)
                {
                    case 0x02004714: goto L_02004714;
                    case 0x02004726: goto L_02004726;
                    case 0x02004736: goto L_02004736;
                    case 0x02004740: goto L_02004740;
                    case 0x02004746: goto L_02004746;
                }
                if ((indirectNextPC & ~1u) - 0x02004706u < 74)
                    throw JumpError("FUN_02004704", 0x0200473E, indirectNextPC);
                var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indirectNextPC & 1) << 5), 255); return;
        L_02004740:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004740, 3, true);
            // Advance: cursor = its forward link at offset 24; a non-null link repeats the loop.
            ctx.R1 = Loads.Word(ctx.R1 + 24);
            { uint __lhs = ctx.R1; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            if (!ctx.Z)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004714, true);
                goto L_02004714;
            }
        // Reached on an empty list or after the tail was passed; R1 is zero here, and FUN_02004750
        // reloads the list base itself.
        L_02004746:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004740, 2, true);
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004750, true);
            // bl FUN_02004750
            ctx.R14 = 0x0200474B;
            PushActiveCall(0x0200474A);
            Funcs.FUN_02004750(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200474A)) return;
        L_0200474A:
            SchedulerARM9.Cycles +=
                1
                + CPUTiming.FetchCycles(0x02004740, 1, true);
            // ldmia r13!, { r4-r6, r15 }
            { uint __pop_addr_4 = ctx.R13; ctx.R4 = MemoryARM9.Read32(__pop_addr_4); ctx.R5 = MemoryARM9.Read32(__pop_addr_4 + 4); ctx.R6 = MemoryARM9.Read32(__pop_addr_4 + 8); indirectNextPC = MemoryARM9.Read32(__pop_addr_4 + 12); SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(__pop_addr_4, 4, false); }
            ctx.R13 = ctx.R13 + 16;
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
            if ((indirectNextPC & ~1u) != __naturalTarget)
            {
                switch (indirectNextPC & ~1u)
                {
                    case 0x02004714: goto L_02004714;
                    case 0x02004726: goto L_02004726;
                    case 0x02004736: goto L_02004736;
                    case 0x02004740: goto L_02004740;
                    case 0x02004746: goto L_02004746;
                }
                if ((indirectNextPC & ~1u) - 0x02004706u < 74)
                    throw JumpError("FUN_02004704", 0x0200474A, indirectNextPC);
                var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indirectNextPC & 1) << 5), 255); return;
        }
    }
}
