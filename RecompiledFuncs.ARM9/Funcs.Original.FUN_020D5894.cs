/*
 * Runs the routine at 0x020D5894 with one call: it saves its R0 argument in R4, calls FUN_020250AC
 * with that argument, and returns the argument in R0. R4 and the link register are pushed and
 * later popped, cycles are charged to Scheduler.Cycles, and a resume pending for the return site
 * after the call skips straight to the epilogue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020d5894
        public static void FUN_020D5894(RecompContext ctx)
        {
            NoteEntry(34429076);
            uint return_addr = ctx.R14 & ~1u;
            // The prologue and the call run unless a resume is pending and TakePendingResume
            // claims 34429084 (0x020D589C); a pending resume for some other address still runs the
            // whole body.
            if (!HasPendingResume || !TakePendingResume(34429084))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34429056, 4, true);
            NoteBlock(ctx, 34429076);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34429076);
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            {
                uint operand = ctx.R0;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R4 = sum;
            }
            // BL 0x020250ac
            Scheduler.Cycles += CPUTiming.JumpCycles(33706156, true);
            // 34429085 is the odd return address 0x020D589D: the Thumb bit is set.
            ctx.R14 = 34429085;
            PushActiveCall(34429084);
            FUN_020250AC(ctx);
            PopActiveCall();
            // Returns with the frame still pushed if an unwind is under way that this call site
            // does not resume.
            if (IsUnwinding && !TryResumeAt(34429084))
                return;
            }
            // Both the normal path and the resume path arrive here, so the epilogue depends only
            // on R4 and the stacked words.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34429056, 2, true);
            {
                // Adding zero copies R4 into R0 as the return value; C and V come out false.
                uint operand = ctx.R4;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R4 = Read32(ctx.R13 + 0);
            uint popped_pc = Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1u) != 0);
            // An address other than the one in the entry link register leads to a throw if it lies
            // from 0x020D5896 to 0x020D589F, and to an indirect jump otherwise.
            if ((popped_pc & ~1u) != return_addr)
            {
                if (((popped_pc & ~1u) - 34429078u) < 10u)
                    throw JumpError("FUN_020D5894", 34429086, popped_pc);
                uint link_addr = ctx.R14;
                IndirectJump(ctx, popped_pc);
                TailJump(ctx, link_addr, return_addr);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit, 0x20.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_pc & 1u) << 5), 0xFF);
        }
    }
}
