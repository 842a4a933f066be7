/*
 * Computes a scaled value from R0 and R1 using emulated ARM registers, flags and cycle counts on a
 * RecompContext. R1 is compared as a signed value. If R1 < 24 or R1 > 104, a linear factor is
 * built from two loaded words, and R0 becomes (R0 * factor) >> 21. If 24 <= R1 <= 104, R0 comes
 * back unchanged. R4 and LR are pushed on the guest stack on entry and popped at the end. The
 * popped address then decides whether to return, re-enter an internal label, or leave through an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;


namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_037FF1B4(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF1B4u);
                // Entry LR with bit 0 cleared. A popped return address equal to this ends the
                // function normally. Any other address goes through the jump handling at the end.
                uint returnTarget = ctx.R14 & ~1u;
                // A pending resume that matches one of the three internal addresses jumps straight
                // to that label, skipping the prologue and the stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FF1CCu)) { goto lab_37FF1CC; }
                    if (Recomp.TakePendingResume(0x037FF1E2u)) { goto lab_37FF1E2; }
                    if (Recomp.TakePendingResume(0x037FF1E6u)) { goto lab_37FF1E6; }
                }
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 0x037FF1B4u);
                // Once the accumulated cycles reach the next scheduled event, events are handled
                // before any register work.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF1B4u);
                }
                // Pushes R4 then LR into an 8-byte frame below SP. The pop loop at lab_37FF1E6
                // reads them back in the same order, so the two must stay paired.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2);
                ctx.R13 = stackPointer - 8;

                // Signed compare of R1 with 24. N == V means R1 >= 24, which falls to the upper
                // check. Otherwise the low-range factor is built.
                uint lowerLhs = ctx.R1;
                uint lowerRhs = 24;
                uint lowerDiff = lowerLhs - lowerRhs;
                ctx.N = (int)lowerDiff < 0;
                ctx.V = (int)((lowerLhs ^ lowerRhs) & (lowerLhs ^ lowerDiff)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    // Low range, with v = word at the address loaded from 0x037FF1EC and c = word
                    // at 0x037FF1F0: factor = ((c - v) << 6) + v * (R1 + 40). For v=100, c=300,
                    // R1=10: 12800 + 5000 = 17800.
                    Scheduler.Cycles += 24;
                    ctx.R2 = Loads.Word(0x037FF1ECu);
                    ctx.R1 = ctx.R1 + 40;
                    ctx.R3 = Loads.Word(ctx.R2);
                    ctx.R2 = Loads.Word(0x037FF1F0u);
                    Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                    ctx.R1 = ctx.R3 * ctx.R1;
                    ctx.R2 = ctx.R2 - ctx.R3;
                    ctx.R2 = ctx.R2 << 6;
                    uint lowBase = ctx.R2;
                    uint lowScaled = ctx.R1;
                    uint lowSum = lowBase + lowScaled;
                    ctx.V = (int)((lowBase ^ lowSum) & (lowScaled ^ lowSum)) < 0;
                    ctx.R1 = lowSum;
                    Scheduler.Cycles += 4;
                    goto lab_37FF1E2;
                }

            lab_37FF1CC:
                Scheduler.Cycles += 4;
                uint upperLhs = ctx.R1;
                uint upperRhs = 104;
                uint upperDiff = upperLhs - upperRhs;
                ctx.N = (int)upperDiff < 0;
                ctx.Z = upperDiff == 0;
                ctx.C = upperLhs >= upperRhs;
                ctx.V = (int)((upperLhs ^ upperRhs) & (upperLhs ^ upperDiff)) < 0;
                // Z set or N != V means R1 <= 104 (signed), so R0 is left as is and only the pop
                // runs.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto lab_37FF1E6;
                }
                // High range: factor = ((v + c) << 6) - v * (R1 - 40). For v=100, c=300, R1=120:
                // 25600 - 8000 = 17600. At R1 = 104 this gives 19200, the same value the low
                // formula gives at R1 = 24.
                Scheduler.Cycles += 24;
                ctx.R2 = Loads.Word(0x037FF1ECu);
                ctx.R1 = ctx.R1 - 40;
                ctx.R4 = Loads.Word(ctx.R2);
                ctx.R2 = Loads.Word(0x037FF1F0u);
                ctx.R2 = ctx.R4 + ctx.R2;
                ctx.R3 = ctx.R2 << 6;
                ctx.R2 = 0 - ctx.R4;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                ctx.R1 = ctx.R2 * ctx.R1;
                uint highBase = ctx.R3;
                uint highScaled = ctx.R1;
                uint highSum = highBase + highScaled;
                ctx.V = (int)((highBase ^ highSum) & (highScaled ^ highSum)) < 0;
                ctx.R1 = highSum;

            // Both ranges end here: R0 = (R0 * factor) arithmetic-shifted right by 21, with C
            // taken from bit 20 of the product. For R0=1000 and factor 17800: 17,800,000 >> 21 =
            // 8.
            lab_37FF1E2:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                ctx.R1 = ctx.R0 * ctx.R1;
                uint shifted = (uint)((int)ctx.R1 >> 21);
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x00100000u) != 0;
                ctx.R0 = shifted;

            // Pops R4, then pops the saved LR into R3 and treats it as the branch target. Targets
            // equal to an internal label re-enter that label, and 0x037FF1E6 repeats the pop
            // itself.
            lab_37FF1E6:
                uint target;
                uint maskedTarget;
                do
                {
                    Scheduler.Cycles += 10;
                    uint popAddress = ctx.R13;
                    ctx.R4 = Memory.Read32(popAddress);
                    ctx.R13 = popAddress + 4;
                    popAddress = ctx.R13;
                    ctx.R3 = Memory.Read32(popAddress);
                    ctx.R13 = popAddress + 4;
                    target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & ~1u) == returnTarget) { goto lab_return; }
                    maskedTarget = target & ~1u;
                    if (maskedTarget == 0x037FF1CCu) { goto lab_37FF1CC; }
                    if (maskedTarget == 0x037FF1E2u) { goto lab_37FF1E2; }
                } while (maskedTarget == 0x037FF1E6u);
                // Any other target in [0x037FF1B6, 0x037FF1EC), inside this function's own range
                // but not a label handled above, raises a jump error.
                if ((target & ~1u) - 0x037FF1B6u < 54u)
                {
                    throw Recomp.JumpError("FUN_037FF1B4", 0x037FF1EAu, target);
                }
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnTarget);

            // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of R14 and leaves the other bits as
            // they were.
            lab_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
