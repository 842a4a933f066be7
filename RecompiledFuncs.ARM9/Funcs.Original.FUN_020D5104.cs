using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D5104(RecompContext ctx)
            {
                // Records entry at this function's address before any cycles are charged or a
                // resumed run is picked up.
                Recomp.NoteEntry(0x20D5104);
                // Clears bit 0, the Thumb bit, so the exit check below can compare it against a
                // jump target whose bit 0 is also cleared.
                uint returnAddress_e0 = ctx.R14 & 0xFFFFFFFEu;

            // A pending resume at 0x20D5120 skips the first block and enters the loop directly.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20D5120))
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D5100, 9, true);
                Recomp.NoteBlock(ctx, 0x20D5104);
                // Pending scheduler events run once the cycle count reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20D5104);
                }
                ctx.R1 = Loads.Word(ctx.R0 + 0x1Cu);
                ctx.R1 = Loads.Halfword(ctx.R1 + 0x28u);
                // Worked example: a halfword of 0x0005 gives R3 = 0 and R2 = 0x80000000; rotating
                // right by 31 brings that bit back to 1, so R1 = 1. An even halfword such as
                // 0x0004 gives 0.
                ctx.R3 = ctx.R1 >> 31;
                ctx.R2 = ctx.R1 << 31;
                uint minuend = ctx.R2;
                uint subtrahend = ctx.R3;
                uint difference = minuend - subtrahend;
                ctx.C = minuend >= subtrahend;
                ctx.R2 = difference;
                ctx.R1 = 0x1Fu;
                ctx.R2 = Shifter.ROR(ctx.R2, ctx.R1 & 0xFFu);
                uint augend = ctx.R3;
                uint addend = ctx.R2;
                uint sum = augend + addend;
                ctx.Z = sum == 0;
                ctx.R1 = sum;
                // Z is set only when the traced result is zero, so the subtraction of 0x1000 below
                // runs only for a nonzero result.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5120, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20D5100, 5, true);
                    ctx.R1 = 0x1u;
                    ctx.R2 = Loads.Word(ctx.R0 + 0x20u);
                    ctx.R1 = ctx.R1 << 12;
                    ctx.R1 = ctx.R2 - ctx.R1;
                    Memory.Write32(ctx.R0 + 0x20u, ctx.R1);
                }
            }

            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D5120, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D5134);
                // Adds the word at 0x227AD78 + 0x34 to the word at R0 + 0x24.
                ctx.R1 = 0x227AD78u;
                ctx.R2 = Loads.Word(ctx.R0 + 0x24u);
                ctx.R1 = Loads.Word(ctx.R1 + 0x34u);
                uint left = ctx.R2;
                uint right = ctx.R1;
                uint result = left + right;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R1 = result;
                Memory.Write32(ctx.R0 + 0x24u, ctx.R1);
                ctx.R1 = 0x19u;
                uint shifted = ctx.R1 << 14;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // C takes bit 18 of 0x19, the last bit shifted out by the left shift of 14. That
                // bit is 0, and the value stored is 0x64000.
                ctx.C = (ctx.R1 & 0x40000u) != 0;
                ctx.R1 = shifted;
                Memory.Write32(ctx.R0 + 0x28u, ctx.R1);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0);
                // Returning to the caller ends the loop. A jump to 0x20D5120 repeats the loop. Any
                // other target inside this function raises an error, and targets elsewhere are
                // dispatched through IndirectJump and TailJump.
                if ((target & ~0x1u) != returnAddress_e0)
                {
                if ((target & ~0x1u) == 0x20D5120u)
                {
                    continue;
                }
                if ((target & ~0x1u) - 0x20D5106u < 0x32u)
                {
                    throw Recomp.JumpError("FUN_020D5104", 0x20D5130, target);
                }
                uint r14_real = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, r14_real, returnAddress_e0);
                }
                break;
            }

            // Sets the CPSR T bit, bit 5, from bit 0 of R14, so the CPU state follows the return
            // target's Thumb bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 0x1u)) << 5), 0xFF);
            }
        }
    }
}
