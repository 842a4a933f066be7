/*
 * Runs the routine at 0x020D58A0 on the object whose address arrives in R0, keeping that address
 * in R4. It stores the constant 0x021130B8 into the object's first word. If the word at offset 4
 * is nonzero, it passes that word to FUN_020C4764. Then it calls FUN_0202FA5C with the address of
 * offset 8 and FUN_0205799C with the object, and returns the object address in R0. Each call site
 * has a resume label, and a return address popped at the exit can also lead back to the first
 * label.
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
        // Address: 0x020d58a0
        public static void FUN_020D58A0(RecompContext ctx)
        {
            NoteEntry(34429088);
            uint return_addr = ctx.R14 & ~1u;
            // Targets are 0x020D58B2, 0x020D58BA and 0x020D58C0, the return addresses of the three
            // calls.
            if (HasPendingResume)
            {
                if (TakePendingResume(34429106))
                    goto ret_020d58b2;
                if (TakePendingResume(34429114))
                    goto ret_020d58ba;
                if (TakePendingResume(34429120))
                    goto ret_020d58c0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34429088, 7, true);
            NoteBlock(ctx, 34429088);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34429088);
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // The object address must stay in R4 because R0 is overwritten by the constant, by the
            // loaded field and by each call.
            ctx.R4 = ctx.R0;
            // The charge is for reading the constant from its literal word at 0x020D58C4; the
            // value itself is set directly on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d58c4);
            ctx.R0 = 0x021130b8;
            Write32(ctx.R4, ctx.R0);
            // Reads offset 4 after the store to offset 0, so the store does not change the value
            // tested.
            ctx.R0 = Loads.Word(ctx.R4 + 0x0004);
            {
                // A compare with zero: only Z is used below; C is always set because any value is
                // at least 0.
                uint value = ctx.R0;
                uint subtrahend = 0u;
                uint difference = value - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = value >= subtrahend;
                ctx.V = (int)((value ^ subtrahend) & (value ^ difference)) < 0;
            }
            // When the word is zero, FUN_020C4764 is skipped and only the branch cost is charged;
            // both paths meet at ret_020d58b2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34429106, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34429088, 2, true);
                // BL 0x020c4764
                Scheduler.Cycles += CPUTiming.JumpCycles(34359140, true);
                // Returns to 0x020D58B3, the Thumb form of 0x020D58B2, with the field value still
                // in R0 as the argument.
                ctx.R14 = 34429107;
                PushActiveCall(34429106);
                FUN_020C4764(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34429106))
                    return;
            }
        ret_020d58b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34429088, 4, true);
            // R0 becomes R4 + 8, the address of the object's field at offset 8; for an object at
            // 0x02200000 the argument is 0x02200008.
            ctx.R0 = ctx.R4;
            {
                uint operand = ctx.R0;
                uint addend = 0x00000008u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // BL 0x0202fa5c
            Scheduler.Cycles += CPUTiming.JumpCycles(33749596, true);
            ctx.R14 = 34429115;
            PushActiveCall(34429114);
            FUN_0202FA5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429114))
                return;
        ret_020d58ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(34429088, 3, true);
            {
                // Adding zero reloads the object address into R0 as the argument for FUN_0205799C.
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
            ctx.R14 = 34429121;
            PushActiveCall(34429120);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429120))
                return;
        ret_020d58c0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34429120, 2, true);
            {
                // Sets the return value to the object address before R4 is restored from the
                // stack.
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
            // The popped return address is compared against the entry link register with bit 0
            // cleared on both sides.
            if ((popped_pc & ~1u) != return_addr)
            {
                // A return address of 0x020D58B2 re-enters at the label after the first call
                // instead of being treated as an indirect jump.
                if ((popped_pc & ~1u) == 34429106)
                    goto ret_020d58b2;
                // Any other masked address from 0x020D58A2 to 0x020D58C7 throws; addresses outside
                // this span go to IndirectJump and then TailJump.
                if (((popped_pc & ~1u) - 34429090u) < 38u)
                    throw JumpError("FUN_020D58A0", 34429122, popped_pc);
                uint link_addr = ctx.R14;
                IndirectJump(ctx, popped_pc);
                TailJump(ctx, link_addr, return_addr);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit, 0x20.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_pc & 1u) << 5), 0xFF);
        }
    }
}
