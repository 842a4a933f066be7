/*
 * Appends the record at R0 to the tail of the list based at 0x02113DE0. The old tail pointer at
 * +16 becomes the record's back link at offset 20, its forward link at offset 24 is cleared, and
 * the tail pointer is set to the record. If the old tail was null, the list was empty, so the head
 * word at +12 is also set to the record and FUN_02004804 is called. Otherwise the old tail's
 * forward link is pointed at the new record.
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
        // Address: 0x02004750
        public static void FUN_02004750(RecompContext ctx)
        {
            NoteEntry(0x02004750);
            // FUN_02004750
            uint __naturalTarget = ctx.R14 & ~1u;
            uint indirectNextPC;
            if (HasPendingResume)
            {
                // Resume points for re-entry after an unwind: the head-update block and the return
                // from FUN_02004804.
                if (TakePendingResume(0x02004766)) goto L_02004766;
                if (TakePendingResume(0x0200476C)) goto L_0200476C;
            }
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004740, 8, true) + CPUTiming.FetchCycles(0x02004760, 1, true);
            NoteBlock(ctx, 0x02004750);
            if (SchedulerARM9.Cycles >= SchedulerARM9.NextEvent) HandleEvents(ctx, 0x02004750);

            // stmdb r13!, { r3, r14 }
            uint stmdb_address = ctx.R13 - 8;
            // Saves R3, which this function uses for the old tail, together with the return
            // address.
            MemoryARM9.Write32(stmdb_address, ctx.R3);
            MemoryARM9.Write32(stmdb_address + 4, ctx.R14);
            SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(stmdb_address, 2, true);
            ctx.R13 = ctx.R13 - 8;
            SchedulerARM9.Cycles += CPUTiming.ReadWordCycles(0x02004770);
            ctx.R1 = 0x02113DE0;
            ctx.R2 = 0x00000000;
            // R3 = current tail pointer; R2 = 0 is the forward link the new tail receives.
            ctx.R3 = Loads.Word(ctx.R1 + 16);
            MemoryARM9.Write32(ctx.R0 + 20, ctx.R3);
            MemoryARM9.Write32(ctx.R0 + 24, ctx.R2);
            // The tail pointer names the new record before the old tail's forward link is updated.
            MemoryARM9.Write32(ctx.R1 + 16, ctx.R0);
            { uint __lhs = ctx.R3; uint __rhs = 0x00000000; ctx.N = (int)((__lhs - __rhs)) < 0; ctx.Z = (__lhs - __rhs) == 0; ctx.C = __lhs >= __rhs; ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ (__lhs - __rhs))) < 0; }
            // A null old tail means the list was empty.
            if (ctx.Z)
            {
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004766, true);
            }
            else
            {
                SchedulerARM9.Cycles +=
                    1
                    + CPUTiming.FetchCycles(0x02004760, 2, true);
                // Link the old tail forward to the new record, then return.
                MemoryARM9.Write32(ctx.R3 + 24, ctx.R0);
                // ldmia r13!, { r3, r15 }
                { uint __pop_addr_2 = ctx.R13; ctx.R3 = MemoryARM9.Read32(__pop_addr_2); indirectNextPC = MemoryARM9.Read32(__pop_addr_2 + 4); SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(__pop_addr_2, 2, false); }
                ctx.R13 = ctx.R13 + 8;
                SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
                if ((indirectNextPC & ~1u) != __naturalTarget)
                {
                    switch (indirectNextPC & ~1u)
                    {
                        case 0x02004766: goto L_02004766;
                    }
                    // Addresses from 0x02004752 through 0x02004773 (0x02004752+34 = 0x02004774)
                    // that are not the resume label raise JumpError.
                    if ((indirectNextPC & ~1u) - 0x02004752u < 34)
                        throw JumpError("FUN_02004750", 0x02004764, indirectNextPC);
                    var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indirectNextPC & 1) << 5), 255); return;
            }
        L_02004766:
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004760, 3, true);
            // Empty list: the new record also becomes the head.
            MemoryARM9.Write32(ctx.R1 + 12, ctx.R0);
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(0x02004804, true);
            // bl FUN_02004804
            ctx.R14 = 0x0200476D;
            PushActiveCall(0x0200476C);
            Funcs.FUN_02004804(ctx);
            PopActiveCall();
            // During an unwind that does not resume here, return at once; re-entry continues
            // through the check at the top.
            if (IsUnwinding && !TryResumeAt(0x0200476C)) return;
        L_0200476C:
            SchedulerARM9.Cycles += 1 + CPUTiming.FetchCycles(0x02004760, 1, true);
            // ldmia r13!, { r3, r15 }
            { uint __pop_addr_2 = ctx.R13; ctx.R3 = MemoryARM9.Read32(__pop_addr_2); indirectNextPC = MemoryARM9.Read32(__pop_addr_2 + 4); SchedulerARM9.Cycles -= CPUTiming.SequentialSaving(__pop_addr_2, 2, false); }
            ctx.R13 = ctx.R13 + 8;
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
            if ((indirectNextPC & ~1u) != __naturalTarget)
            {
                switch (indirectNextPC & ~1u)
                {
                    case 0x02004766: goto L_02004766;
                }
                if ((indirectNextPC & ~1u) - 0x02004752u < 34)
                    throw JumpError("FUN_02004750", 0x0200476C, indirectNextPC);
                var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((indirectNextPC & 1) << 5), 255); return;
        }
    }
}
