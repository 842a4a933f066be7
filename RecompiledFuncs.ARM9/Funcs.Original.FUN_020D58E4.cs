/*
 * Runs the routine at 0x020D58E4: it clears the word at 0x0227ADB8 and calls FUN_020D1298 with its
 * R0 argument unchanged, R1 set to 0x0227AD78 and R2 set to 0. It then calls FUN_0205799C with the
 * same argument and returns that argument in R0. The argument is kept in R4, which is pushed on
 * entry and restored from the stack at the end. Resume labels follow both calls.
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
        // Address: 0x020d58e4
        public static void FUN_020D58E4(RecompContext ctx)
        {
            NoteEntry(34429156);
            uint return_addr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // Resume targets are 0x020D58F2 and 0x020D58F8; a taken one skips the prologue and
                // the store.
                if (TakePendingResume(34429170))
                    goto ret_020d58f2;
                if (TakePendingResume(34429176))
                    goto ret_020d58f8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34429152, 7, true);
            NoteBlock(ctx, 34429156);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34429156);
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // The charge is for reading the literal word at 0x020D58FC that holds the base address
            // set into R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d58fc);
            ctx.R1 = 0x0227ad78;
            ctx.R2 = 0u;
            {
                // Adding zero copies the argument into R4 and sets N and Z from it; C and V come
                // out false.
                uint operand = ctx.R0;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R4 = sum;
            }
            // Stores R2 = 0 at 0x0227AD78 + 0x40 = 0x0227ADB8 before the call; R1 and R2 still
            // hold these values when FUN_020D1298 is entered.
            Write32(ctx.R1 + 0x40, ctx.R2);
            // BL 0x020d1298
            Scheduler.Cycles += CPUTiming.JumpCycles(34411160, true);
            // 34429171 is 0x020D58F3, the odd Thumb form of the return address.
            ctx.R14 = 34429171;
            PushActiveCall(34429170);
            FUN_020D1298(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429170))
                return;
        ret_020d58f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34429152, 3, true);
            {
                // R0 is reloaded from R4 after the first call, so FUN_0205799C receives the
                // original argument.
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
            ctx.R14 = 34429177;
            PushActiveCall(34429176);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34429176))
                return;
        ret_020d58f8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34429152, 2, true);
            {
                // R0 again takes the saved argument as the return value.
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
            // When the popped address differs from the entry link register, a target from
            // 0x020D58E6 to 0x020D58FF throws; other targets go to IndirectJump and then TailJump.
            if ((popped_pc & ~1u) != return_addr)
            {
                if (((popped_pc & ~1u) - 34429158u) < 26u)
                    throw JumpError("FUN_020D58E4", 34429178, popped_pc);
                uint link_addr = ctx.R14;
                IndirectJump(ctx, popped_pc);
                TailJump(ctx, link_addr, return_addr);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit, 0x20.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_pc & 1u) << 5), 0xFF);
        }
    }
}
