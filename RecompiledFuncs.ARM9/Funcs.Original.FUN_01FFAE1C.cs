/*
 * Runs a recompiled Thumb routine that reads a value from a table of signed halfwords or words,
 * optionally interpolating between neighbouring entries at half or quarter steps. The table base
 * is R0 + R2, R1 holds mode bits plus a 16-bit limit in its low half, R3 is the step index, and
 * the result comes back in R0. Control moves through a switch on emulated addresses, and each case
 * adds its cycle cost to the scheduler. Every exit pops R4/R5 and goes through BranchToLink, which
 * either returns 0 to end the loop, resumes at a listed address, or hands the jump to the
 * recompiler runtime.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/* Functions to use in place of functions in the game. */
public static partial class Funcs
{
    /* Reference the original, non-recompiled versions of functions if needed. */
    public static partial class Original
    {
        /* Address of original function prior to recomp: 0x01FFAE1C */
        public static void FUN_01FFAE1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x1FFAE1C);
            // Caller's return address with the Thumb bit cleared; BranchToLink compares the link
            // target with this to tell a normal return from other jumps.
            uint return1 = ctx.R14 & ~1u;

            /* Addresses inside this function that can be resumed at or returned to. */
            uint[] entryPoints =
            {
                0x1FFAE2E, 0x1FFAE52, 0x1FFAE56, 0x1FFAE5A,
                0x1FFAE6A, 0x1FFAE7C, 0x1FFAE80, 0x1FFAE92,
                0x1FFAE9A, 0x1FFAEA6, 0x1FFAEAA, 0x1FFAEAC,
                0x1FFAEBC, 0x1FFAEC4, 0x1FFAED8, 0x1FFAEE0,
            };

            uint pc = 0x1FFAE1C;
            // A pending resume is consumed only if it names one of the listed addresses; otherwise
            // execution starts at the function entry.
            if (Recomp.HasPendingResume)
            {
                foreach (uint resume in entryPoints)
                {
                    if (Recomp.TakePendingResume(resume))
                    {
                        pc = resume;
                        break;
                    }
                }
            }

            /* pop {r4, r5} */
            void PopR4R5()
            {
                // Reads R4 then R5 from the two words at SP, deducts the sequential-access saving
                // for the two-word burst, and raises SP by 8, undoing the push in the entry block.
                uint sp = ctx.R13;
                ctx.R4 = Read32(sp);
                ctx.R5 = Read32(sp + 4);
                Scheduler.Cycles -= SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8u;
            }

            /* bx lr: returns the address to continue at within this function, or 0 when it is left. */
            uint BranchToLink(uint site)
            {
                uint lr = ctx.R14;
                // Timing is charged before the target is checked, so every exit path pays the
                // branch cost.
                Scheduler.Cycles += JumpCycles(lr, (lr & 1) != 0);
                uint target = lr & ~1u;
                if (target != return1)
                {
                    if (Array.IndexOf(entryPoints, target) >= 0)
                    {
                        return target;
                    }

                    // Unsigned subtraction makes addresses below 0x1FFAE1E wrap to large values,
                    // so this only holds for targets from 0x1FFAE1E up to 0x1FFAEE7, inside this
                    // routine but not at a listed entry point.
                    if (target - 0x1FFAE1Eu < 202u)
                    {
                        throw Recomp.JumpError("FUN_01FFAE1C", site, lr);
                    }

                    // Targets outside the routine go to the runtime as an indirect jump, with the
                    // link value passed on to TailJump together with return1.
                    uint ret = ctx.R14;
                    Recomp.IndirectJump(ctx, lr);
                    Recomp.TailJump(ctx, ret, return1);
                }
                // Bit 0 of the link value becomes the CPSR T bit (bit 5), so a return to an ARM
                // caller leaves Thumb state; returning 0 stops the dispatch loop.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return 0;
            }

            // Each case stands for a basic block at that address and sets pc to the next block; 0
            // means the routine has returned.
            while (pc != 0)
            {
                switch (pc)
                {
                case 0x1FFAE1C:
                {
                    Scheduler.Cycles += 6;
                    Recomp.NoteBlock(ctx, 0x1FFAE1C);
                    // Pending scheduler events are only serviced at the entry block, before any
                    // register or memory state is changed.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x1FFAE1C);
                    }
                    /* push {r4, r5} */
                    uint addr = ctx.R13;
                    // Push stores R4 at SP-8 and R5 at SP-4, the same layout PopR4R5 reads back.
                    uint ea = addr - 8u;
                    Write32(ea, ctx.R4);
                    Write32(ea + 4, ctx.R5);
                    Scheduler.Cycles -= SequentialSaving(ea, 2, true);
                    ctx.R13 = addr - 8u;
                    ctx.R4 = 2u;
                    ctx.R4 = ctx.R4 << 28;
                    ctx.R5 = ctx.R1;
                    ctx.Z = (ctx.R5 & ctx.R4) == 0;
                    // With bit 29 of R1 clear the table path runs; with it set R0 simply gets R2
                    // (as an add of zero, so the flags follow R2) and the routine returns.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE2E;
                        break;
                    }
                    Scheduler.Cycles += 4;
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    PopR4R5();
                    pc = BranchToLink(0x1FFAE2C);
                    break;
                }
                case 0x1FFAE2E:
                {
                    Scheduler.Cycles += 5;
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R2;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    // R2 becomes the table base R0 + R2 for every load below.
                    ctx.R2 = sum;
                    ctx.R0 = 3u;
                    ctx.R0 = ctx.R0 << 30;
                    // Neither bit 31 nor bit 30 set means R3 is a whole-entry index and goes
                    // straight to the single load.
                    ctx.Z = (ctx.R0 & ctx.R1) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEAC;
                        break;
                    }
                    Scheduler.Cycles += 5;
                    // R0 keeps only the low 16 bits of R1, the limit the step index is compared
                    // against.
                    ctx.R0 = ctx.R1 << 16;
                    ctx.R4 = ctx.R4 << 1;
                    ctx.R0 = ctx.R0 >> 16;
                    // R4 is now 0x40000000; bit 30 selects half steps and is tested first, so it
                    // wins when both bits are set, and bit 31 alone selects quarter steps.
                    ctx.Z = (ctx.R4 & ctx.R1) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE5A;
                        break;
                    }
                    Scheduler.Cycles += 3;
                    ctx.R4 = 1u;
                    // An even half-step index lands exactly on an entry, so R3 is halved and read
                    // directly.
                    ctx.Z = (ctx.R4 & ctx.R3) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE56;
                        break;
                    }
                    Scheduler.Cycles += 2;
                    uint left = ctx.R3;
                    uint right = ctx.R0;
                    uint diff = left - right;
                    ctx.Z = diff == 0;
                    ctx.C = left >= right;
                    // Unsigned lower-or-same test: an odd index up to the limit is averaged
                    // between two entries, e.g. R3 = 5 reads entries 2 and 3.
                    if (!ctx.C || ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE52;
                    }
                    else
                    {
                        Scheduler.Cycles += 3;
                        // Past the limit the index is replaced by (limit >> 1) + 1 and read as a
                        // single entry, e.g. limit 10 gives entry 6.
                        ctx.R0 = ctx.R0 >> 1;
                        uint half = ctx.R0;
                        uint one = 1u;
                        uint next = half + one;
                        ctx.V = (int)((half ^ next) & (one ^ next)) < 0;
                        ctx.R3 = next;
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEAC;
                    }
                    break;
                }
                case 0x1FFAE52:
                    Scheduler.Cycles += 2;
                    // R3 >> 1 is the lower of the two entries averaged at 0x1FFAEC4.
                    ctx.R3 = ctx.R3 >> 1;
                    Scheduler.Cycles += 2;
                    pc = 0x1FFAEC4;
                    break;
                case 0x1FFAE56:
                    Scheduler.Cycles += 2;
                    // Even half-step index: entry R3 / 2, e.g. R3 = 6 reads entry 3.
                    ctx.R3 = ctx.R3 >> 1;
                    Scheduler.Cycles += 2;
                    pc = 0x1FFAEAC;
                    break;
                case 0x1FFAE5A:
                {
                    Scheduler.Cycles += 3;
                    ctx.R4 = 3u;
                    // R4 keeps the quarter fraction R3 & 3; zero means the index lands exactly on
                    // entry R3 >> 2.
                    uint masked = ctx.R4 & ctx.R3;
                    ctx.Z = masked == 0;
                    ctx.R4 = masked;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEAA;
                        break;
                    }
                    Scheduler.Cycles += 2;
                    uint left = ctx.R3;
                    uint right = ctx.R0;
                    uint diff = left - right;
                    ctx.Z = diff == 0;
                    ctx.C = left >= right;
                    if (!ctx.C || ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE6A;
                    }
                    else
                    {
                        Scheduler.Cycles += 3;
                        // Past the limit the index becomes (limit >> 2) plus that fraction, read
                        // as a single entry; with limit 8 and R3 = 11 that is entry 2 + 3 = 5.
                        ctx.R0 = ctx.R0 >> 2;
                        uint quarter = ctx.R0;
                        uint offset = ctx.R4;
                        uint next = quarter + offset;
                        ctx.V = (int)((quarter ^ next) & (offset ^ next)) < 0;
                        ctx.R3 = next;
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEAC;
                    }
                    break;
                }
                case 0x1FFAE6A:
                    Scheduler.Cycles += 3;
                    ctx.R0 = 1u;
                    // Fraction 2 is a midpoint and goes to the two-entry average; fractions 1 and
                    // 3 use a 3:1 weighting at 0x1FFAE80.
                    ctx.Z = (ctx.R0 & ctx.R3) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEA6;
                        break;
                    }
                    Scheduler.Cycles += 3;
                    ctx.R0 = 2u;
                    ctx.Z = (ctx.R0 & ctx.R3) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE7C;
                    }
                    else
                    {
                        Scheduler.Cycles += 3;
                        // Fraction 3: R3 is the upper entry and R4 the lower, so the upper one
                        // gets weight 3; e.g. R3 = 7 gives R3 = 2, R4 = 1.
                        ctx.R4 = ctx.R3 >> 2;
                        ctx.R3 = ctx.R4 + 1u;
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE80;
                    }
                    break;
                case 0x1FFAE7C:
                    Scheduler.Cycles += 2;
                    // Fraction 1: R3 is the lower entry and R4 the next, so the lower one gets
                    // weight 3; e.g. R3 = 5 gives R3 = 1, R4 = 2.
                    ctx.R3 = ctx.R3 >> 2;
                    ctx.R4 = ctx.R3 + 1u;
                    pc = 0x1FFAE80;
                    break;
                case 0x1FFAE80:
                    Scheduler.Cycles += 4;
                    ctx.R0 = 1u;
                    ctx.R0 = ctx.R0 << 28;
                    // Bit 28 of R1 selects signed halfword entries (index times 2) over words
                    // (index times 4); the same test recurs before every table load.
                    ctx.Z = (ctx.R0 & ctx.R1) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE92;
                    }
                    else
                    {
                        Scheduler.Cycles += 5;
                        ctx.R0 = ctx.R3 << 1;
                        ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R0 = ctx.R4 << 1;
                        // The address uses R2 as it was before this load overwrites it, since the
                        // sum is formed first.
                        ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAE9A;
                    }
                    break;
                case 0x1FFAE92:
                    Scheduler.Cycles += 4;
                    ctx.R0 = ctx.R3 << 2;
                    ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
                    ctx.R0 = ctx.R4 << 2;
                    ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
                    pc = 0x1FFAE9A;
                    break;
                case 0x1FFAE9A:
                {
                    Scheduler.Cycles += 7;
                    // Computes (3 * R1 + R2) >> 2 with an arithmetic shift, so negative results
                    // round toward minus infinity; e.g. entries 10 and 20 give (30 + 20) >> 2 =
                    // 12.
                    ctx.R0 = ctx.R1 << 1;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R2;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    uint shifted = (uint)((int)ctx.R0 >> 2);
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    // Carry is the last bit shifted out, bit 1 of the sum, as for an arithmetic
                    // shift right by 2.
                    ctx.C = (ctx.R0 & 2u) != 0;
                    ctx.R0 = shifted;
                    PopR4R5();
                    pc = BranchToLink(0x1FFAEA4);
                    break;
                }
                case 0x1FFAEA6:
                    Scheduler.Cycles += 2;
                    ctx.R3 = ctx.R3 >> 2;
                    Scheduler.Cycles += 2;
                    pc = 0x1FFAEC4;
                    break;
                case 0x1FFAEAA:
                    // Quarter index with fraction 0; by 0x1FFAEAC R3 holds a plain entry number on
                    // every path.
                    Scheduler.Cycles += 1;
                    ctx.R3 = ctx.R3 >> 2;
                    pc = 0x1FFAEAC;
                    break;
                case 0x1FFAEAC:
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 1u;
                    ctx.R0 = ctx.R0 << 28;
                    ctx.Z = (ctx.R0 & ctx.R1) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEBC;
                        break;
                    }
                    Scheduler.Cycles += 5;
                    uint index = ctx.R3 << 1;
                    ctx.N = (int)index < 0;
                    ctx.Z = index == 0;
                    // Carry is the bit shifted out by the left shift, bit 31 of R3.
                    ctx.C = (ctx.R3 & 0x80000000u) != 0;
                    ctx.R0 = index;
                    ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                    PopR4R5();
                    pc = BranchToLink(0x1FFAEBA);
                    break;
                }
                case 0x1FFAEBC:
                {
                    Scheduler.Cycles += 5;
                    uint index = ctx.R3 << 2;
                    ctx.N = (int)index < 0;
                    ctx.Z = index == 0;
                    // Shifting left by 2 moves bit 30 of R3 out last, so it becomes the carry.
                    ctx.C = (ctx.R3 & 0x40000000u) != 0;
                    ctx.R0 = index;
                    ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
                    PopR4R5();
                    pc = BranchToLink(0x1FFAEC2);
                    break;
                }
                case 0x1FFAEC4:
                    Scheduler.Cycles += 4;
                    ctx.R0 = 1u;
                    ctx.R0 = ctx.R0 << 28;
                    ctx.Z = (ctx.R0 & ctx.R1) == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAED8;
                    }
                    else
                    {
                        Scheduler.Cycles += 6;
                        ctx.R0 = ctx.R3 << 1;
                        // Reads entries R3 and R3 + 1 (2 bytes apart here, 4 bytes in the word
                        // case); R1 is left holding the address of the first.
                        ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R1 = ctx.R2 + ctx.R0;
                        ctx.R0 = 2u;
                        ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                        Scheduler.Cycles += 2;
                        pc = 0x1FFAEE0;
                    }
                    break;
                case 0x1FFAED8:
                    Scheduler.Cycles += 4;
                    ctx.R0 = ctx.R3 << 2;
                    ctx.R3 = Loads.Word(ctx.R2 + ctx.R0);
                    ctx.R0 = ctx.R2 + ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R0 + 4u);
                    pc = 0x1FFAEE0;
                    break;
                case 0x1FFAEE0:
                {
                    Scheduler.Cycles += 5;
                    uint lhs = ctx.R3;
                    uint rhs = ctx.R0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    // Arithmetic shift by 1 averages the pair, e.g. -3 and 0 give -3 >> 1 = -2;
                    // carry is the bit shifted out.
                    uint shifted = (uint)((int)ctx.R0 >> 1);
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 1u) != 0;
                    ctx.R0 = shifted;
                    PopR4R5();
                    pc = BranchToLink(0x1FFAEE6);
                    break;
                }
                }
            }
        }
    }
}
