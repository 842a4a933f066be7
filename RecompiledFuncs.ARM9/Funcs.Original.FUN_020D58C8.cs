/*
 * Runs the routine at 0x020D58C8 on the object whose address arrives in R0, keeping that address
 * in R4. It stores the constant 0x021130C8 into the object's first word and passes the word at
 * offset 8 to FUN_02026CE8. It then calls FUN_0205799C with the object and returns the object
 * address in R0. R4 and the link register are pushed for the call sequence, and a pending resume
 * can re-enter after either call.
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
        // Address: 0x020d58c8
        public static void FUN_020D58C8(RecompContext ctx)
        {
            NoteEntry(34429128);
            uint return_addr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // 34429142 is 0x020D58D6 and 34429148 is 0x020D58DC, the return addresses of the
                // two calls.
                if (TakePendingResume(34429142))
                    goto ret_020d58d6;
                if (TakePendingResume(34429148))
                    goto ret_020d58dc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34429120, 7, true);
            NoteBlock(ctx, 34429128);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34429128);
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            {
                // Adding zero copies the object address into R4 so that it survives the calls; C
                // and V are cleared.
                uint operand = ctx.R0;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R4 = sum;
            }
            // The charge is for reading the literal word at 0x020D58E0; R0 then receives the
            // constant directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d58e0);
            ctx.R0 = 0x021130c8;
            Write32(ctx.R4, ctx.R0);
            // The word at offset 8 goes into R0 and is passed to FUN_02026CE8 with no zero test.
            ctx.R0 = Loads.Word(ctx.R4 + 0x0008);
            // BL 0x02026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            // 34429143 is 0x020D58D7: the return address 0x020D58D6 with the Thumb bit set.
            ctx.R14 = 34429143;
            PushActiveCall(34429142);
            FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429142))
                return;
        ret_020d58d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34429120, 3, true);
            {
                // Reloads R0 from R4, because the callee's result in R0 is not kept.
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
            ctx.R14 = 34429149;
            PushActiveCall(34429148);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429148))
                return;
        ret_020d58dc:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34429120, 2, true);
            {
                // The return value is the object address passed in, whatever FUN_0205799C left in
                // R0.
                uint operand = ctx.R4;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // R4 is restored before SP moves back up 8 bytes, which matches the two-word push at
            // entry.
            ctx.R4 = Read32(ctx.R13 + 0);
            uint popped_pc = Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1u) != 0);
            if ((popped_pc & ~1u) != return_addr)
            {
                // A mismatched return address from 0x020D58CA to 0x020D58E3 throws; one outside
                // that span is followed with IndirectJump and then TailJump.
                if (((popped_pc & ~1u) - 34429130u) < 26u)
                    throw JumpError("FUN_020D58C8", 34429150, popped_pc);
                uint link_addr = ctx.R14;
                IndirectJump(ctx, popped_pc);
                TailJump(ctx, link_addr, return_addr);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit, 0x20.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_pc & 1u) << 5), 0xFF);
        }
    }
}
