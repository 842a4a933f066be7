/*
 * Runs one ARM7 routine as a block dispatcher: pc selects a case, each case adds its cycle cost to
 * the scheduler, works on the shared ctx registers and memory, then sets pc to the next block,
 * calls out, or leaves. Calls go through CallReturned, which puts the continuation address in R14
 * and makes the method return early when an unwind cannot resume at that address. A pending resume
 * makes the method restart at the matching block instead of the entry. Each nonzero status
 * halfword read at offset 4 of a callee's result leads into the shared path at 0x027E46F4 or
 * 0x027E46F8, which calls FUN_027E4A6C and tail-calls static_2_027E4A48. Otherwise the routine
 * updates halfwords in the structure at R7, builds a byte list from bits of R10 on the stack, and
 * ends by tail-calling FUN_027E4A3C or FUN_027E4A0C.
 */
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the register file and flags; R4, R5, R6, R7, R8, R10, R11 and R13 are read
        /// by some block before any block sets them, with R7 used as a base for halfword stores and
        /// R13 as the stack pointer for the areas at offsets 24, 30, 46, 78 and 112.
        /// </summary>
        public static void static_2_027E46D4(LibRecomp.RecompContext ctx)
        {
            // The entry is noted before resume handling, so it is recorded even when execution
            // continues at a later block.
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E46D4u);
            // Captured up front because CallReturned overwrites ctx.R14 before every call; bit 0
            // is cleared since in ARM interworking it marks Thumb state rather than part of the
            // address, e.g. 0x027E1235 becomes 0x027E1234.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint pc = 0x027E46D4u;

            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                // Holds every case label except the entry, in address order, so a resume can land
                // on any block start and not only right after a call.
                uint[] resumePoints =
                {
                    0x027E46E4u, 0x027E46F4u, 0x027E46F8u, 0x027E46FCu, 0x027E4700u, 0x027E4718u,
                    0x027E4728u, 0x027E473Cu, 0x027E4758u, 0x027E4770u, 0x027E4774u, 0x027E4798u,
                    0x027E47A8u, 0x027E47B4u, 0x027E47C8u, 0x027E47D4u, 0x027E47DCu, 0x027E47E4u,
                    0x027E47E8u, 0x027E4804u, 0x027E481Cu, 0x027E4828u, 0x027E483Cu, 0x027E485Cu,
                    0x027E4860u, 0x027E4898u, 0x027E48CCu, 0x027E48E4u, 0x027E48E8u, 0x027E4920u,
                    0x027E493Cu,
                };
                foreach (uint point in resumePoints)
                {
                    // Each point is offered to TakePendingResume in turn and the first accepted
                    // one wins; if none is accepted, pc stays at the entry and the routine runs
                    // from the start.
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Each case breaks out of the switch with a new pc, returns, or tail-calls and
            // returns; the loop itself ends only through a return.
            while (true)
            {
                switch (pc)
                {
                    case 0x027E46D4u:
                        // Each block adds its own cost first; a further 22, or 4 before the
                        // FUN_037F and FUN_0380 calls, is added before most calls and jumps to a
                        // block that does not directly follow.
                        NTRModern.ARM7.Scheduler.Cycles += 30L;
                        // Only the blocks at 0x027E46D4, 0x027E46F4, 0x027E46F8 and the loop at
                        // 0x027E4860 call CheckEvents; the others add cycles without checking
                        // NextEvent.
                        CheckEvents(0x027E46D4u);
                        ctx.R0 = 2u;
                        // After 2 is stored at R7+230, R0 is reused as the argument: the address
                        // of the SP+112 area that most later calls also receive.
                        NTRModern.ARM7.Memory.Write16(ctx.R7 + 230u, (ushort)ctx.R0);
                        ctx.R0 = ctx.R13 + 112u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        // If CallReturned reports an unwind that cannot resume at 0x027E46E4, the
                        // method returns here; otherwise R0 holds the pointer whose halfwords the
                        // next block reads.
                        if (!CallReturned(Funcs.FUN_027E3828, 0x027E46E4u)) return;
                        pc = 0x027E46E4u;
                        break;

                    case 0x027E46E4u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        // A zero at offset 4 moves on to the offset 6 check; a nonzero value puts
                        // 776 in R0 and takes the shared path.
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E4700u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        ctx.R0 = 776u;
                        pc = 0x027E46F4u;
                        break;

                    case 0x027E46F4u:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        CheckEvents(0x027E46F4u);
                        // Every path reaching this block has already set R0; R2 is set to 1 and
                        // control falls into the call at 0x027E46F8.
                        ctx.R2 = 1u;
                        pc = 0x027E46F8u;
                        break;

                    case 0x027E46F8u:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        // The path from 0x027E4758 enters here directly with R0 and R2 both
                        // already 1.
                        CheckEvents(0x027E46F8u);
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E4A6C, 0x027E46FCu)) return;
                        pc = 0x027E46FCu;
                        break;

                    case 0x027E46FCu:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        // After FUN_027E4A6C returns, the routine leaves through static_2_027E4A48
                        // instead of going back to the dispatch loop.
                        TailCall(Funcs.static_2_027E4A48);
                        return;

                    case 0x027E4700u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        // R0 still points at the structure from FUN_027E3828; only a value of 16
                        // at offset 6 takes the FUN_027E13B4 path, any other value jumps to
                        // 0x027E4774.
                        ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 6u);
                        Compare(ctx, ctx.R0, 16u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E4774u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        ctx.R0 = 38u;
                        ctx.R1 = ctx.R13 + 112u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        // FUN_027E13B4 receives 38 in R0 and the SP+112 area in R1.
                        if (!CallReturned(Funcs.FUN_027E13B4, 0x027E4718u)) return;
                        pc = 0x027E4718u;
                        break;

                    case 0x027E4718u:
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        // A zero result leaves at once through static_2_027E4A48 without the
                        // FUN_027E4A6C call of the shared path.
                        Compare(ctx, ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            TailCall(Funcs.static_2_027E4A48);
                            return;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        ctx.R0 = ctx.R13 + 112u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E37B4, 0x027E4728u)) return;
                        pc = 0x027E4728u;
                        break;

                    case 0x027E4728u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 10L;
                            // The value placed in R0 for this path is read from the word at
                            // 0x027E4A60 rather than given as a constant.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E4A60u);
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E46F4u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E473Cu;
                        break;

                    case 0x027E473Cu:
                        NTRModern.ARM7.Scheduler.Cycles += 42L;
                        ctx.R0 = 3u;
                        // Writes 3 to the halfword at R7 itself; the block at 0x027E483C later
                        // overwrites it with 5.
                        NTRModern.ARM7.Memory.Write16(ctx.R7, (ushort)ctx.R0);
                        ctx.R1 = 1u;
                        ctx.R0 = ctx.R13 + 112u;
                        ctx.R2 = 0u;
                        // R3 copies R1, so FUN_027E2CFC receives SP+112, 1, 0 and 1 in R0 to R3.
                        ctx.R3 = ctx.R1;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E2CFC, 0x027E4758u)) return;
                        pc = 0x027E4758u;
                        break;

                    case 0x027E4758u:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        // R0 is set to 1 before the test and serves both branches: the nonzero
                        // path copies it into R2 and joins 0x027E46F8, the zero path stores it at
                        // R7+198.
                        ctx.R0 = 1u;
                        Compare(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 8L;
                            ctx.R2 = ctx.R0;
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E46F8u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E4770u;
                        break;

                    case 0x027E4770u:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        NTRModern.ARM7.Memory.Write16(ctx.R7 + 198u, (ushort)ctx.R0);
                        pc = 0x027E4774u;
                        break;

                    case 0x027E4774u:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        ctx.R0 = ctx.R7 + 256u;
                        ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 238u);
                        // Only Z is set from R5 here; N, C and V keep earlier values. The paths
                        // below bring the halfword at R7+494 in line with R5: with R5 = 0 and a
                        // stored 1, FUN_027E349C is called with R1 = 0 and 0 is stored; with R5
                        // nonzero and a stored 0, it is called with R1 = 1 and 1 is stored. Any
                        // other combination goes straight to 0x027E47E8.
                        ctx.Z = ctx.R5 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E47B4u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        Compare(ctx, ctx.R0, 1u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E47E8u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        ctx.R0 = ctx.R13 + 112u;
                        ctx.R1 = 0u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E349C, 0x027E4798u)) return;
                        pc = 0x027E4798u;
                        break;

                    case 0x027E4798u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4L;
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E47D4u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E47A8u;
                        break;

                    case 0x027E47A8u:
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        // R1 is set to R7+256 so that the store at offset 238 in 0x027E47E4 lands
                        // on R7+494.
                        ctx.R1 = ctx.R7 + 256u;
                        ctx.R0 = 0u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E47E4u;
                        break;

                    case 0x027E47B4u:
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        Compare(ctx, ctx.R0, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E47E8u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        ctx.R0 = ctx.R13 + 112u;
                        ctx.R1 = 1u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E349C, 0x027E47C8u)) return;
                        pc = 0x027E47C8u;
                        break;

                    case 0x027E47C8u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E47DCu;
                            break;
                        }
                        pc = 0x027E47D4u;
                        break;

                    case 0x027E47D4u:
                        NTRModern.ARM7.Scheduler.Cycles += 10L;
                        // Both FUN_027E349C paths share this block, reading their R0 value from
                        // the word at 0x027E4A64.
                        ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E4A64u);
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E46F4u;
                        break;

                    case 0x027E47DCu:
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        ctx.R1 = ctx.R7 + 256u;
                        ctx.R0 = 1u;
                        pc = 0x027E47E4u;
                        break;

                    case 0x027E47E4u:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        // Common store for both paths: R0 is 0 or 1 here, and R1 + 238 is R7+494.
                        NTRModern.ARM7.Memory.Write16(ctx.R1 + 238u, (ushort)ctx.R0);
                        pc = 0x027E47E8u;
                        break;

                    case 0x027E47E8u:
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        // Only R6 equal to 1 runs the SP+46 setup; R6 is then reused to hold that
                        // area's address.
                        Compare(ctx, ctx.R6, 1u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E483Cu;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 20L;
                        ctx.R6 = ctx.R13 + 46u;
                        ctx.R1 = 255u;
                        ctx.R0 = ctx.R6;
                        ctx.R2 = 32u;
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        // First FUN_037FE878 call: R0 = SP+46, R1 = 255, R2 = 32.
                        if (!CallReturned(Funcs.FUN_037FE878, 0x027E4804u)) return;
                        pc = 0x027E4804u;
                        break;

                    case 0x027E4804u:
                        NTRModern.ARM7.Scheduler.Cycles += 8L;
                        Compare(ctx, ctx.R11, 32u);
                        // C set with Z clear is the unsigned higher-than test, so R11 above 32
                        // skips the second call and R11 up to 32 runs it with R1 = 0 and R2 = R11;
                        // e.g. R11 = 32 calls, R11 = 33 skips.
                        if (ctx.C && !ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                        }
                        else
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 16L;
                            ctx.R0 = ctx.R6;
                            ctx.R2 = ctx.R11;
                            ctx.R1 = 0u;
                            NTRModern.ARM7.Scheduler.Cycles += 4L;
                            if (!CallReturned(Funcs.FUN_037FE878, 0x027E481Cu)) return;
                        }
                        pc = 0x027E481Cu;
                        break;

                    case 0x027E481Cu:
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        // The SP+46 address is recomputed from R13 rather than taken from R6.
                        ctx.R1 = ctx.R13 + 46u;
                        ctx.R0 = ctx.R13 + 112u;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E3428, 0x027E4828u)) return;
                        pc = 0x027E4828u;
                        break;

                    case 0x027E4828u:
                        NTRModern.ARM7.Scheduler.Cycles += 14L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 10L;
                            // The R0 value for this path comes from the word at 0x027E4A68.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E4A68u);
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E46F4u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E483Cu;
                        break;

                    case 0x027E483Cu:
                        NTRModern.ARM7.Scheduler.Cycles += 46L;
                        ctx.R9 = 0u;
                        ctx.R0 = 5u;
                        ctx.R6 = ctx.R13 + 30u;
                        // R9 starts at 0 as the count of bytes in the SP+30 list; 5 replaces the 3
                        // that the path through 0x027E473C wrote at R7.
                        NTRModern.ARM7.Memory.Write16(ctx.R7, (ushort)ctx.R0);
                        ctx.R0 = ctx.R6;
                        ctx.R1 = ctx.R9;
                        ctx.R2 = 16u;
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        // FUN_037FE878 is called on SP+30 with R1 = 0 and R2 = 16 before the loop
                        // below writes into that area.
                        if (!CallReturned(Funcs.FUN_037FE878, 0x027E485Cu)) return;
                        pc = 0x027E485Cu;
                        break;

                    case 0x027E485Cu:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        // R1 is the bit index and starts at 1, so bit 0 of R10 is never examined.
                        ctx.R1 = 1u;
                        pc = 0x027E4860u;
                        break;

                    case 0x027E4860u:
                        // Walks bits 1 to 14 of R10 and appends the index of each set bit as a
                        // byte at SP+30, counting in R9; e.g. R10 = 0x0A (bits 1 and 3) writes
                        // bytes 1 and 3 to SP+30 and SP+31 and leaves R9 = 2. CheckEvents runs on
                        // every pass.
                        while (true)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 46L;
                            CheckEvents(0x027E4860u);
                            ctx.R0 = 1u;
                            ctx.Z = (ctx.R10 & LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 255u)) == 0u;
                            if (!ctx.Z)
                            {
                                // The new count is computed before the store so the byte goes at
                                // the old R9 offset; shifting left then right by 16 keeps the low
                                // 16 bits, so 0xFFFF would wrap to 0.
                                ctx.R0 = ctx.R9 + 1u;
                                ctx.R0 = ctx.R0 << 16;
                                NTRModern.ARM7.Scheduler.Cycles += 14L;
                                NTRModern.ARM7.Memory.Write8(ctx.R6 + ctx.R9, (byte)ctx.R1);
                                ctx.R9 = ctx.R0 >> 16;
                            }
                            ctx.R0 = ctx.R1 + 1u;
                            ctx.R0 = ctx.R0 << 16;
                            ctx.R1 = ctx.R0 >> 16;
                            // Compare sets C when R1 is 15 or more (unsigned), so the loop exits
                            // after index 14 has been handled.
                            Compare(ctx, ctx.R1, 15u);
                            if (ctx.C)
                            {
                                break;
                            }
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 12L;
                        // FUN_037FB7B8 gets R8 - 64 and 66; its result in R0 is used by the next
                        // block.
                        ctx.R0 = ctx.R8 - 64u;
                        ctx.R1 = 66u;
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        if (!CallReturned(Funcs.FUN_037FB7B8, 0x027E4898u)) return;
                        pc = 0x027E4898u;
                        break;

                    case 0x027E4898u:
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 96L;
                        ctx.R1 = ctx.R13 + 78u;
                        uint stack = ctx.R13;
                        // The words at SP, SP+4, SP+8 and SP+12 get SP+78, R5, SP+30 and the word
                        // read from SP+16 before FUN_027E2D54 runs.
                        NTRModern.ARM7.Memory.Write32(stack, ctx.R1);
                        NTRModern.ARM7.Memory.Write32(stack + 4u, ctx.R5);
                        // The sequential-store timing for the two words above is taken back from
                        // the 96 cycles added at the start of the block.
                        NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(stack, 2);
                        ctx.R1 = ctx.R0;
                        ctx.R3 = ctx.R13 + 30u;
                        NTRModern.ARM7.Memory.Write32(ctx.R13 + 8u, ctx.R3);
                        ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R13 + 16u);
                        ctx.R1 = ctx.R8 - (ctx.R1 << 1);
                        NTRModern.ARM7.Memory.Write32(ctx.R13 + 12u, ctx.R3);
                        ctx.R0 = ctx.R13 + 112u;
                        ctx.R1 = ctx.R1 + 94u;
                        ctx.R2 = ctx.R13 + 24u;
                        ctx.R3 = ctx.R4;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        if (!CallReturned(Funcs.FUN_027E2D54, 0x027E48CCu)) return;
                        pc = 0x027E48CCu;
                        break;
                    }

                    case 0x027E48CCu:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        // The returned structure is kept in R5, which later blocks read at offsets
                        // 8 and 10; a nonzero value at offset 4 takes the shared path with 2 in
                        // R0.
                        ctx.R5 = ctx.R0;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 4u);
                        Compare(ctx, ctx.R1, 0u);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 8L;
                            ctx.R0 = 2u;
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            pc = 0x027E46F4u;
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E48E4u;
                        break;

                    case 0x027E48E4u:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        if (!CallReturned(Funcs.FUN_038050B8, 0x027E48E8u)) return;
                        pc = 0x027E48E8u;
                        break;

                    case 0x027E48E8u:
                        NTRModern.ARM7.Scheduler.Cycles += 18L;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 8u);
                        // R6 keeps the FUN_038050B8 result; when offset 8 of the R5 structure is
                        // zero, four halfwords of the R6 structure are set (38 at 0, 0 at 2, 4 at
                        // 8, 0 at 14) and the routine tail-calls FUN_027E4A3C.
                        ctx.R6 = ctx.R0;
                        Compare(ctx, ctx.R1, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 96L;
                            ctx.R0 = 38u;
                            NTRModern.ARM7.Memory.Write16(ctx.R6, (ushort)ctx.R0);
                            ctx.R0 = 0u;
                            NTRModern.ARM7.Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                            ctx.R0 = 4u;
                            NTRModern.ARM7.Memory.Write16(ctx.R6 + 8u, (ushort)ctx.R0);
                            ctx.R0 = 0u;
                            NTRModern.ARM7.Memory.Write16(ctx.R6 + 14u, (ushort)ctx.R0);
                            // The int cast makes this an arithmetic shift that keeps the sign bit:
                            // 0x14 becomes 0x0A and 0xFFFFFFFE becomes 0xFFFFFFFF.
                            ctx.R0 = (uint)((int)ctx.R10 >> 1);
                            NTRModern.ARM7.Scheduler.Cycles += 22L;
                            TailCall(Funcs.FUN_027E4A3C);
                            return;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        pc = 0x027E4920u;
                        break;

                    case 0x027E4920u:
                        NTRModern.ARM7.Scheduler.Cycles += 30L;
                        // R9 is loaded from R7+388 before R7 is cleared, and R2 takes R8 before R8
                        // becomes R5+10, so FUN_037FE7CC receives 0, that word and the old R8;
                        // reordering these lines would change its arguments.
                        ctx.R9 = LibRecomp.ARM7.Loads.Word(ctx.R7 + 388u);
                        ctx.R7 = 0u;
                        ctx.R2 = ctx.R8;
                        ctx.R0 = ctx.R7;
                        ctx.R1 = ctx.R9;
                        ctx.R8 = ctx.R5 + 10u;
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        if (!CallReturned(Funcs.FUN_037FE7CC, 0x027E493Cu)) return;
                        pc = 0x027E493Cu;
                        break;

                    case 0x027E493Cu:
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        NTRModern.ARM7.Scheduler.Cycles += 22L;
                        // This path ends by tail-calling FUN_027E4A0C; no block follows it.
                        TailCall(Funcs.FUN_027E4A0C);
                        return;

                    // Taken only if pc holds an address that is no block start; the method then
                    // returns without a tail jump.
                    default:
                        return;
                }
            }

            // The test is >=, so reaching NextEvent exactly is enough to let HandleEvents run for
            // this address.
            void CheckEvents(uint address)
            {
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, address);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, address);
                }
            }

            // Works like a branch with link: R14 gets the continuation address and the call is
            // tracked as active while target runs. It returns false only when an unwind is in
            // progress and TryResumeAt does not accept resumeAt, which makes the caller return at
            // once.
            bool CallReturned(System.Action<LibRecomp.RecompContext> target, uint resumeAt)
            {
                ctx.R14 = resumeAt;
                LibRecomp.ARM7.Recomp.PushActiveCall(resumeAt);
                target(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                return !(LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(resumeAt));
            }

            // R14 is saved before target runs, since target may change it, and both that value and
            // the entry returnAddress go to TailJump afterwards.
            void TailCall(System.Action<LibRecomp.RecompContext> target)
            {
                uint linkRegister = ctx.R14;
                target(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }

            // Sets flags as an ARM compare does: N and Z from left - right, C when no borrow
            // occurs (left >= right unsigned), V on signed overflow; e.g. 0x80000000 - 1 gives
            // 0x7FFFFFFF, so N is clear while C and V are set.
            static void Compare(LibRecomp.RecompContext context, uint left, uint right)
            {
                uint result = left - right;
                context.N = (int)result < 0;
                context.Z = result == 0u;
                context.C = left >= right;
                // Overflow needs operands of different sign and a result whose sign differs from
                // left; both XORs then have bit 31 set.
                context.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
        }
    }
}
