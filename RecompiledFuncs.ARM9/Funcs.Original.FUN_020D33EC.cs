/*
 * Runs one guest routine against the emulated registers in ctx. It saves R3, R4, R5 and R14 on the
 * guest stack and reads a word from a fixed guest address plus 88. If that word is not all ones,
 * it passes it in R0 to FUN_020CCBC0 and then stores all ones back there. Cycle costs accumulate
 * in Scheduler.Cycles, and pending events run once they reach Scheduler.NextEvent. A pending
 * resume can enter directly at L0 or L1, skipping the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D33EC(RecompContext ctx)
        {
            Recomp.NoteEntry(34419692u);
            // Clearing bit 0 lets the popped return address be compared with the entry R14
            // whatever its Thumb bit.
            uint branch_target_84 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                // A resume jumps mid-routine and relies on the stack frame and R4, R5 being set up
                // by the earlier pass.
                if (Recomp.TakePendingResume(34419712u)) goto L0;
                if (Recomp.TakePendingResume(34419714u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419680u, 7, true);
            Recomp.NoteBlock(ctx, 34419692u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34419692u);
            uint temp_addr_0 = ctx.R13;
            uint temp_addr_1 = temp_addr_0 - 16u;
            Memory.Write32(temp_addr_1, ctx.R3);
            Memory.Write32(temp_addr_1 + 4u, ctx.R4);
            Memory.Write32(temp_addr_1 + 8u, ctx.R5);
            Memory.Write32(temp_addr_1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_1, 4, true);
            ctx.R13 = temp_addr_0 - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34419716u);
            ctx.R4 = 36154744u;
            ctx.R5 = 0u;
            ctx.R0 = Loads.Word(ctx.R4 + 88u);
            // R5 becomes 0xFFFFFFFF; it is both the compared value and the word written back after
            // the call.
            ctx.R5 = ~ctx.R5;
            uint cmp_lhs = ctx.R0;
            uint cmp_rhs = ctx.R5;
            // Flags follow ARM CMP: for R0 = 5, 5 - 0xFFFFFFFF wraps to 6, so Z and C are false
            // and the call path runs.
            uint cmp_result = cmp_lhs - cmp_rhs;
            ctx.N = ((int)(cmp_result)) < 0;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_result))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34419714u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34419680u, 3, true);
            ctx.R1 = 0u;
            ctx.N = ((int)(ctx.R1)) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393024u, true);
            // Bit 0 set in this return address marks a Thumb-state return.
            ctx.R14 = 34419713u;
            Recomp.PushActiveCall(34419712u);
            Funcs.FUN_020CCBC0(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and no resume is possible at L0, this exits without the
            // store or the pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34419712u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34419712u, 1, true);
            Memory.Write32(ctx.R4 + 88u, ctx.R5);
            L1:
            uint temp_tail_6;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34419712u, 1, true);
                uint temp_addr_2 = ctx.R13;
                uint temp_addr_3 = temp_addr_2;
                ctx.R3 = Memory.Read32(temp_addr_3);
                ctx.R4 = Memory.Read32(temp_addr_3 + 4u);
                ctx.R5 = Memory.Read32(temp_addr_3 + 8u);
                temp_tail_6 = Memory.Read32(temp_addr_3 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_3, 4, false);
                ctx.R13 = temp_addr_2 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_tail_6, (temp_tail_6 & 1u) != 0u);
                // A popped address equal to the entry R14 ends the loop normally; one equal to L1
                // repeats the pop.
                if ((temp_tail_6 & 4294967294u) != branch_target_84)
                {
                    if ((temp_tail_6 & 4294967294u) == 34419714u) continue;
                    // Unsigned subtraction makes this one check cover masked targets 34419694
                    // through 34419719; lower targets wrap to large values and pass.
                    if ((temp_tail_6 & 4294967294u) - 34419694u < 26u) throw Recomp.JumpError("FUN_020D33EC", 34419714u, temp_tail_6);
                    uint saved_return = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_tail_6);
                    // Any other target runs through IndirectJump, then TailJump continues with the
                    // R14 saved just before.
                    Recomp.TailJump(ctx, saved_return, branch_target_84);
                }
                break;
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (temp_tail_6 & 1u) << 5, 255);
        }
    }
}
