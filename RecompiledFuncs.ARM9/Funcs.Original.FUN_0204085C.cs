/*
 * Raises the value in R0 to the count in R1 as a recompiled ARM9 Thumb routine, leaving the
 * product, wrapped to 32 bits, in R0. A count of zero returns 1 directly. Otherwise R3 is seeded
 * with R0 and multiplied by R0 once for each decrement of R1 that stays positive. Control moves
 * between guest basic blocks through the block variable in a dispatch loop, and each block adds
 * its fetch or jump cycles to the scheduler. Exit goes through the local ReturnThroughLr helper,
 * which returns to the caller only when LR still matches the entry return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0204085C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x204085Cu);
            // Bit 0 of LR carries the Thumb state, so it is cleared to compare return targets by
            // address alone.
            uint entryLr = ctx.R14 & ~1u;
            uint block = 0x204085Cu;

            // A resumed call re-enters at an inner block instead of the start. The checks run in
            // order and the first pending address taken wins; with none taken, execution starts at
            // the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2040864u))
                    block = 0x2040864u;
                else if (Recomp.TakePendingResume(0x2040868u))
                    block = 0x2040868u;
                else if (Recomp.TakePendingResume(0x204086Eu))
                    block = 0x204086Eu;
            }

            // bx lr: returns the next block inside this function, or 0 once control has left it
            uint ReturnThroughLr(uint errorPc)
            {
                var bxTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bxTarget, (bxTarget & 1u) != 0);
                var address = bxTarget & ~1u;
                if (address != entryLr)
                {
                    switch (address)
                    {
                        case 0x2040864u:
                        case 0x2040868u:
                        case 0x204086Eu:
                            return address;
                    }
                    // The unsigned subtraction counts only 0x204085E through 0x2040877 as inside
                    // this routine, and a target there that is not a known block start raises a
                    // jump error. Lower addresses wrap to large values and fall through to the
                    // indirect jump.
                    if (address - 0x204085Eu < 0x1Au)
                        throw Recomp.JumpError("FUN_0204085C", errorPc, bxTarget);
                    var tailJumpTarget = ctx.R14;
                    // Targets outside the routine run through the indirect jump, then a tail jump
                    // that carries the original LR and the entry return address.
                    Recomp.IndirectJump(ctx, bxTarget);
                    Recomp.TailJump(ctx, tailJumpTarget, entryLr);
                }
                // Returning to the caller copies LR bit 0 into CPSR bit 5, the Thumb state bit, so
                // execution continues in the state LR names.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
                return 0;
            }

            // Each pass runs the block named by block. A block either sets the next block and
            // breaks back here, or returns once the helper reports that control has left the
            // routine.
            while (true)
            {
                switch (block)
                {
                    case 0x204085Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040840u, 2, true);
                        Recomp.NoteBlock(ctx, 0x204085Cu);
                        // Pending scheduler events are serviced before the block body once the
                        // cycle counter reaches the next event time.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x204085Cu);

                        // cmp r1, #00000000
                        {
                            var rn = ctx.R1;
                            var result = unchecked(rn - 0x0000_0000u);
                            ctx.Z = (result == 0);
                            ctx.C = (rn >= 0x0000_0000u);
                            ctx.V = ((rn ^ 0x0000_0000u) & (rn ^ result) & 0x8000_0000u) != 0;
                        }

                        // A non-zero count goes to the multiply setup. A zero count falls through
                        // and returns 1; for example, R0=7 and R1=0 give R0=1.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2040864u, true);
                            block = 0x2040864u;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040860u, 2, true);
                        // mov #00000001, r0
                        {
                            var value = 0x00000001u;
                            ctx.N = (value & 0x8000_0000u) != 0;
                            ctx.Z = (value == 0);
                            ctx.R0 = value;
                        }

                        // bx lr
                        block = ReturnThroughLr(0x2040862u);
                        if (block == 0)
                            return;
                        break;
                    }

                    case 0x2040864u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040860u, 2, true);
                        // mov r3, r0
                        {
                            var rm = ctx.R0;
                            ctx.R3 = unchecked(rm);
                        }

                        Scheduler.Cycles += CPUTiming.JumpCycles(0x204086Eu, true);
                        block = 0x204086Eu;
                        break;
                    }

                    case 0x2040868u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040860u, 3, true);
                        Recomp.NoteBlock(ctx, 0x2040868u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x2040868u);

                        // mov r2, r3 / mul r2, r0, r2 / mov r3, r2
                        {
                            // The product wraps modulo 2^32; for example, 0x10000 * 0x10000 leaves
                            // R3 as 0.
                            ctx.R2 = ctx.R3;
                            var rs = ctx.R0;
                            var rm = ctx.R2;
                            var result = unchecked(rm * rs);
                            ctx.R2 = result;
                            ctx.R3 = unchecked(ctx.R2);
                        }

                        block = 0x204086Eu;
                        break;
                    }

                    case 0x204086Eu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040860u, 3, true);
                        // sub #00000001, r1, r1 / cmp r1, #00000000
                        {
                            ctx.R1 = unchecked(ctx.R1 - 0x0000_0001u);
                            var rn = ctx.R1;
                            var result = unchecked(rn - 0x0000_0000u);
                            ctx.N = (int)result < 0;
                            ctx.Z = (result == 0);
                            ctx.V = ((rn ^ 0x0000_0000u) & (rn ^ result) & 0x8000_0000u) != 0;
                        }

                        // Subtracting zero never overflows, so V stays false and this signed
                        // greater-than branch is taken only while the decremented count is
                        // positive. For R0=3 and R1=4, R3 goes 3, 9, 27, 81 as R1 falls to 3, 2,
                        // 1, and R1=0 exits with 81. A negative R1 exits on the first pass and
                        // returns R0 unchanged.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2040868u, true);
                            block = 0x2040868u;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2040860u, 2, true);
                        // add r0, r3, #00000000
                        {
                            // Adding zero copies R3 into R0 and sets N and Z from it, with C and V
                            // both cleared.
                            var rs2 = 0x0000_0000u;
                            var rm = ctx.R3;
                            var result = unchecked(rm + rs2);
                            ctx.N = (int)result < 0;
                            ctx.Z = (result == 0);
                            ctx.C = (result < rm);
                            ctx.V = ((rm ^ result) & (rs2 ^ result) & 0x8000_0000u) != 0;
                            ctx.R0 = result;
                        }

                        // bx lr
                        block = ReturnThroughLr(0x2040876u);
                        if (block == 0)
                            return;
                        break;
                    }
                }
            }
        }
    }
}
