/*
 * Takes a value in R0, keeps its low seven bits shifted up by eight in R1, and calls FUN_02006050
 * with R0 = 5 and R2 = 0. It returns 1 in R0 if that call gives back a non-negative R0 and 0 if
 * the result is negative, with N and Z matching the result. R4 and the return address are pushed
 * on entry and popped on exit, and the popped address, not R14, decides where control goes. Labels
 * after the call let the runtime resume here.
 */
namespace RecompiledFuncs.ARM9;

using System;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020095EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020095ECu);
            uint stackPortion_1 = ctx.R14 &~1u;
            if (Recomp.HasPendingResume) {
                // Resuming at 0x02009602 assumes the call has already returned and that the pushed
                // R4 and return address are still on the stack.
                if (Recomp.TakePendingResume(0x02009602u)) goto @L02009602;
                if (Recomp.TakePendingResume(0x02009608u)) goto @L02009608;
            }
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095E0u), 10, true) + Timing.FetchCycles((uint)(0x02009600u), 1, true);
            Recomp.NoteBlock(ctx, 0x020095ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020095ECu);
            uint sp = ctx.R13;
            uint addr = sp - 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= Timing.SequentialSaving((uint)(addr), 2, true);
            ctx.R13 = sp - 8;
            uint lhs = ctx.R0;
            uint rhs = 0u;
            uint add_result_1 = lhs + rhs;
            ctx.V = (int)((lhs ^ add_result_1) & (rhs ^ add_result_1)) < 0;
            ctx.R1 = add_result_1;
            // R1 becomes (R0 << 8) & 0x7F00, keeping only bits 0 to 6 of the input; 0x27 gives
            // 0x2700, and 0xA7 also gives 0x2700.
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = 0x7F;
            uint value = ctx.R1 << 8;
            // The carry out of shifting 0x7F left by 8 is bit 24, which is clear.
            ctx.C = (ctx.R1 & 0x1000000) != 0;
            ctx.R1 = value;
            ctx.R1 = (ctx.R1 & ctx.R2);
            ctx.R0 = 5;
            ctx.R2 = 0;
            uint value_1 = 0u;
            ctx.N = ((int)(value_1)) < 0;
            ctx.Z = value_1 == 0;
            // R4 holds the default result 0 and is changed to 1 only after the call, when the
            // call's result is non-negative.
            ctx.R4 = value_1;
            Scheduler.Cycles += Timing.JumpCycles((uint)(0x02006050u), true);
            // Bit 0 of this return address marks a Thumb return to 0x02009602, and the active-call
            // record lets the runtime resume there.
            ctx.R14 = 0x02009603;
            Recomp.PushActiveCall(0x02009602u);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding after the call, the method returns at once unless
            // Recomp.TryResumeAt accepts 0x02009602.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009602u)) return;
            @L02009602:
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x02009600u), 2, true);
            uint lhs_1 = ctx.R0;
            uint rhs_1 = 0u;
            uint sub_result_1 = lhs_1 - rhs_1;
            ctx.N = ((int)(sub_result_1)) < 0;
            ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ sub_result_1)) < 0;
            // Comparing with 0 leaves V clear, so N != V means R0 is negative and R4 stays 0;
            // otherwise R4 becomes 1.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += Timing.JumpCycles((uint)(0x02009608u), true);
            } else {
                Scheduler.Cycles += Timing.FetchCycles((uint)(0x02009600u), 1, true);
                ctx.R4 = 1;
            }
            @L02009608:
            for (;;) {
                Scheduler.Cycles += 1 + Timing.FetchCycles((uint)(0x02009600u), 2, true);
                uint add_result_2 = ctx.R4;
                uint rhs_2 = 0u;
                uint add_result_3 = add_result_2 + rhs_2;
                ctx.N = ((int)(add_result_3)) < 0;
                ctx.Z = add_result_3 == 0;
                ctx.C = add_result_3 < add_result_2;
                ctx.V = (int)((add_result_2 ^ add_result_3) & (rhs_2 ^ add_result_3)) < 0;
                ctx.R0 = add_result_3;
                uint sp_1 = ctx.R13;
                uint addr_1 = sp_1;
                ctx.R4 = Memory.Read32(addr_1);
                // The return target is the R14 value pushed on entry, so changing that stack slot
                // changes where control goes.
                uint dest = Memory.Read32(addr_1 + 4);
                Scheduler.Cycles -= Timing.SequentialSaving((uint)(addr_1), 2, false);
                ctx.R13 = sp_1 + 8;
                Scheduler.Cycles += Timing.JumpCycles(dest, (dest & 1) != 0);
                if ((dest &~1u) != stackPortion_1) {
                    // A popped target equal to 0x02009608 re-enters this epilogue, which pops
                    // another 8 bytes.
                    if ((dest &~1u) == 0x02009608u) continue;
                    if ((dest &~1u) - 0x020095EEu < 0x1Eu) throw Recomp.JumpError("FUN_020095EC", 0x0200960Au, dest);
                    uint stackPortion_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, dest);
                    Recomp.TailJump(ctx, stackPortion_2, stackPortion_1);
                }
                // The Thumb bit comes from the popped address, not from R14, which the call set to
                // 0x02009603.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dest & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
