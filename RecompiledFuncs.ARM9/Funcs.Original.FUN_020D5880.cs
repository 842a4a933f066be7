/*
 * Runs the routine at 0x020D5880 on the shared register context: it keeps its R0 argument in R4
 * across calls to FUN_020250AC and then FUN_0205799C, passing that argument in R0 to each, and
 * returns it in R0. R4 and the entry link register are pushed on the emulated stack first and
 * popped at the end. Scheduler.Cycles grows with each block and each branch, and pending events
 * are handled at entry. A pending resume can re-enter right after either call site, skipping the
 * prologue.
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
        // Address: 0x020d5880
        public static void FUN_020D5880(RecompContext ctx)
        {
            NoteEntry(34429056);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here; the exit
            // check then compares plain addresses.
            uint return_addr = ctx.R14 & ~1u;
            // Each resume target is the return address of one call below (34429064 is 0x020D5888,
            // 34429070 is 0x020D588E); a taken resume jumps to its label with the stack frame
            // assumed to be already in place.
            if (HasPendingResume)
            {
                if (TakePendingResume(34429064))
                    goto ret_020d5888;
                if (TakePendingResume(34429070))
                    goto ret_020d588e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34429056, 4, true);
            NoteBlock(ctx, 34429056);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34429056);
            // Pushes R4 then the link register, 8 bytes, so the pop at the end can restore R4 and
            // read the return address from SP+4.
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            {
                // This is an add of zero, so it copies R0 into R4 and sets N and Z from the value;
                // because the addend is 0 the sum never wraps, which leaves C and V false.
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
            // 34429065 is 0x020D5889: the return address with bit 0 set for Thumb, while
            // PushActiveCall and the resume checks use the even address.
            ctx.R14 = 34429065;
            PushActiveCall(34429064);
            FUN_020250AC(ctx);
            PopActiveCall();
            // If the callee leaves an unwind in progress and this call site does not claim it, the
            // method returns at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(34429064))
                return;
        ret_020d5888:
            Scheduler.Cycles += CPUTiming.FetchCycles(34429056, 3, true);
            {
                uint operand = ctx.R4;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // BL 0x0205799c
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 34429071;
            PushActiveCall(34429070);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429070))
                return;
        ret_020d588e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34429056, 2, true);
            {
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
            // A popped address other than the entry link register is treated as a jump: an address
            // from 0x020D5882 to 0x020D5891 throws, and any other one goes through IndirectJump
            // and then TailJump.
            if ((popped_pc & ~1u) != return_addr)
            {
                // Unsigned wraparound makes one compare cover the range: with popped_pc
                // 0x020D5889, the masked value minus 0x020D5882 is 6, which is under 16, so it
                // throws.
                if (((popped_pc & ~1u) - 34429058u) < 16u)
                    throw JumpError("FUN_020D5880", 34429072, popped_pc);
                uint link_addr = ctx.R14;
                IndirectJump(ctx, popped_pc);
                TailJump(ctx, link_addr, return_addr);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit, bit 5 (0x20).
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_pc & 1u) << 5), 0xFF);
        }
    }
}
