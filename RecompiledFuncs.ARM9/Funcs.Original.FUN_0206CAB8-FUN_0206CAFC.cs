/*
 * Two routines work on a structure passed in R0, counting emulated cycles and handling due
 * scheduler events as they run. FUN_0206CAB8 reads a count stored at R0+1520. For each index it
 * takes the element pointer at R0+484+4*index and fills that element's words at 12, 16 and 20. It
 * uses the element's words at 4 and 8, a word at a fixed address plus 36, and a three-word offset
 * table reached through the element's word at 24. FUN_0206CAFC returns the word at R0+20. Both
 * return through the saved return address and set the Thumb state from its low bit.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206CAB8(RecompContext ctx)
        {
            NoteEntry(33999544u);
            // The caller's return address with the Thumb bit cleared; reaching it ends the routine
            // instead of dispatching further.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at either block start re-enters mid-loop and skips the prologue, so
            // the registers and stack set up earlier are reused.
            if (HasPendingResume)
            {
                if (TakePendingResume(33999550u)) goto block_2;
                if (TakePendingResume(33999596u)) goto block_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33999520u, 3, true);
            NoteBlock(ctx, 33999544u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33999544u);
            uint __target_0 = ctx.R13;
            uint __addr_1 = __target_0 - 24u;
            // Pushes R3-R7 and the return address as six words below the stack pointer, lowest
            // register at the lowest address, matching the pop in the exit path.
            Memory.Write32(__addr_1, ctx.R3);
            Memory.Write32(__addr_1 + 4, ctx.R4);
            Memory.Write32(__addr_1 + 8, ctx.R5);
            Memory.Write32(__addr_1 + 12, ctx.R6);
            Memory.Write32(__addr_1 + 16, ctx.R7);
            Memory.Write32(__addr_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_1, 6, true);
            ctx.R13 = __target_0 - 24u;
            // The index starts at zero and control goes to the test first, so a count of zero runs
            // the body no times.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33999596u, true);
            goto block_5;
        block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33999520u, 1, true) + CPUTiming.FetchCycles(33999552u, 16, true) + CPUTiming.FetchCycles(33999584u, 6, true);
            NoteBlock(ctx, 33999550u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33999550u);
            ctx.R1 = ctx.R6 << 2;
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R1 = 121u;
            ctx.R1 = ctx.R1 << 2;
            // R5 is the element pointer at R0 + 484 + 4*index; for index 2 that is R0 + 492.
            ctx.R5 = Word(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33999608u);
            ctx.R1 = 34605056u;
            ctx.R4 = Word(ctx.R5 + 4u);
            ctx.R6 = ctx.R6 + 1u;
            // Field 12 first gets the base value and is then overwritten with the sum below;
            // fields 16 and 20 follow the same pattern.
            Memory.Write32(ctx.R5 + 12u, ctx.R4);
            ctx.R3 = Word(ctx.R5 + 8u);
            Memory.Write32(ctx.R5 + 16u, ctx.R3);
            ctx.R2 = Word(ctx.R1 + 36u);
            Memory.Write32(ctx.R5 + 20u, ctx.R2);
            // R1 points to a three-word table whose entries are added, in order, to the values for
            // fields 12, 16 and 20.
            ctx.R1 = Word(ctx.R5 + 24u);
            ctx.R7 = Word(ctx.R1);
            ctx.R4 = ctx.R4 + ctx.R7;
            Memory.Write32(ctx.R5 + 12u, ctx.R4);
            ctx.R4 = Word(ctx.R1 + 4u);
            ctx.R3 = ctx.R3 + ctx.R4;
            Memory.Write32(ctx.R5 + 16u, ctx.R3);
            ctx.R1 = Word(ctx.R1 + 8u);
            ctx.R1 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R5 + 20u, ctx.R1);
        block_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33999584u, 5, true);
            ctx.R1 = 95u;
            ctx.R1 = ctx.R1 << 4;
            // The loop bound is the word at R0 + 95*16, which is R0 + 1520.
            ctx.R1 = Word(ctx.R0 + ctx.R1);
            uint __lhs_3 = ctx.R6;
            uint __rhs_4 = ctx.R1;
            uint __sub_6 = __lhs_3 - __rhs_4;
            ctx.N = (int)__sub_6 < 0;
            ctx.Z = __sub_6 == 0u;
            ctx.C = __lhs_3 >= __rhs_4;
            ctx.V = (int)((__lhs_3 ^ __rhs_4) & (__lhs_3 ^ __sub_6)) < 0;
            // N != V means signed less-than, so a count of 3 runs indices 0, 1 and 2. A count with
            // the top bit set is treated as negative and skips the loop.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33999550u, true);
                goto block_2;
            }
            else {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33999584u, 1, true);
                uint __target_7 = ctx.R13;
                uint __addr_8 = __target_7;
                ctx.R3 = Memory.Read32(__addr_8);
                ctx.R4 = Memory.Read32(__addr_8 + 4);
                ctx.R5 = Memory.Read32(__addr_8 + 8);
                ctx.R6 = Memory.Read32(__addr_8 + 12);
                ctx.R7 = Memory.Read32(__addr_8 + 16);
                uint __jump_target_9 = Memory.Read32(__addr_8 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_8, 6, false);
                ctx.R13 = __target_7 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jump_target_9, (__jump_target_9 & 1) != 0u);
                // A popped return address equal to the entry value means a normal return.
                if ((__jump_target_9 & 0xFFFFFFFEu) == target) goto __ReturnFinalize;
                switch (__jump_target_9 & 0xFFFFFFFEu)
                {
                    case 33999550u:
                        goto block_2;
                    case 33999596u:
                        goto block_5;
                    default:
                        // Any other address inside this routine's range is not a block start and
                        // is reported as an error. Addresses outside it are run as an indirect
                        // jump followed by a tail jump toward the original caller.
                        if ((__jump_target_9 & 0xFFFFFFFEu) >= 33999546u && (__jump_target_9 & 0xFFFFFFFEu) <= 33999611u) {
                            throw JumpError("FUN_0206CAB8", 33999606u, __jump_target_9);
                        }
                        uint __tail_target_10 = ctx.R14;
                        IndirectJump(ctx, __jump_target_9);
                        TailJump(ctx, __tail_target_10, target);
                        goto __ReturnFinalize;
                }
            }
        // Sets CPSR bit 5, the Thumb state flag, from bit 0 of R14 and leaves the other bits
        // unchanged.
        __ReturnFinalize:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        public static void FUN_0206CAFC(RecompContext ctx)
        {
            NoteEntry(33999612u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(33999584u, 2, true);
            NoteBlock(ctx, 33999612u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33999612u);
            // The loaded word replaces R0, the only general register this routine changes.
            ctx.R0 = Word(ctx.R0 + 20u);
            uint __target_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target_0, (__target_0 & 1) != 0u);
            // A return to any address but the entry one is handled like FUN_0206CAB8's exit: an
            // address within this routine's two bytes raises an error, any other runs an indirect
            // jump and then a tail jump.
            if ((__target_0 & 0xFFFFFFFEu) != target) {
                if ((__target_0 & 0xFFFFFFFEu) >= 33999614u && (__target_0 & 0xFFFFFFFEu) <= 33999615u) {
                    throw JumpError("FUN_0206CAFC", 33999614u, __target_0);
                }
                uint __tail_target_1 = ctx.R14;
                IndirectJump(ctx, __target_0);
                TailJump(ctx, __tail_target_1, target);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
