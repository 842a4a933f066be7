/*
 * Reads a pair of 32-bit values for a fixed-point position from a table and writes them to the two
 * words at R0, interpolating linearly between neighbouring entries. On entry R1 holds the position
 * (integer index above bit 12), R2 points at a flag word and a byte offset into the table, and R3
 * points at a header whose halfword at +4 is the entry count and whose word at +8 holds a wrap
 * flag in bit 1. Flag bits 31 and 30 choose whether a stored entry covers one, two or four
 * positions below the index held in bits 16 to 28, and bit 29 chooses signed halfword pairs over
 * word pairs. Guest blocks run as a state machine keyed by pc, starting at the entry or at a
 * pending resume point. Each exit goes through Return, which pops the saved registers and then
 * leaves, continues at a resume point or jumps elsewhere.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest addresses inside this function where execution can continue: Return hands back any
        /// of these, and the entry code starts at one when a pending resume matches it.
        /// </summary>
        private static readonly uint[] ResumePoints_01FFA6D8 =
        {
            0x01FFA702U, 0x01FFA706U, 0x01FFA70AU, 0x01FFA716U, 0x01FFA72CU, 0x01FFA73AU, 0x01FFA75AU,
            0x01FFA76AU, 0x01FFA778U, 0x01FFA788U, 0x01FFA78AU, 0x01FFA794U, 0x01FFA7B4U, 0x01FFA7C6U,
        };

        public static void FUN_01FFA6D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FFA6D8U);
            // Return address with the Thumb bit cleared; Return compares the popped address
            // against it to tell a normal return from a jump elsewhere.
            var entryLr = ctx.R14 & ~1U;
            uint pc = 0x01FFA6D8U;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // becomes the starting block; if none does, execution starts at the entry.
            if (Recomp.HasPendingResume) {
                foreach (uint resumePoint in ResumePoints_01FFA6D8)
                {
                    if (Recomp.TakePendingResume(resumePoint))
                    {
                        pc = resumePoint;
                        break;
                    }
                }
            }

            // Restores the saved registers and returns the block to continue at, or 0 once the function has returned.
            static uint Return(RecompContext ctx, uint entryLr, uint errorAddress)
            {
                // Pops the frame pushed at entry: R3 to R7 from the first five words and the
                // return target from the sixth, then releases the 24 bytes.
                uint r13 = ctx.R13;
                ctx.R3 = Memory.Read32(r13);
                ctx.R4 = Memory.Read32(r13 + 4);
                ctx.R5 = Memory.Read32(r13 + 8);
                ctx.R6 = Memory.Read32(r13 + 12);
                ctx.R7 = Memory.Read32(r13 + 16);
                uint target = Memory.Read32(r13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 6, false);
                ctx.R13 = r13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint address = target & ~(uint)1;
                // A target equal to the caller's return address is a normal return; any other
                // target is dispatched first.
                if (address != entryLr)
                {
                    if (Array.IndexOf(ResumePoints_01FFA6D8, address) >= 0)
                    {
                        return address;
                    }
                    // Unsigned subtraction makes this a single range check: an address from
                    // 0x01FFA6DA up to 0x01FFA7FB that is not a resume point raises JumpError with
                    // the address passed in by the calling block.
                    if (address - 0x01FFA6DAU < 290U) {
                        throw Recomp.JumpError("FUN_01FFA6D8", errorAddress, target);
                    }
                    // A target outside this function goes through IndirectJump, and TailJump is
                    // then given the LR read before that call together with entryLr.
                    uint returnLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnLr, entryLr);
                }
                // The CPSR Thumb bit (bit 5) is set from bit 0 of the popped
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1U) << 5));
                // 0 tells the dispatcher loop to return from FUN_01FFA6D8.
                return 0;
            }

            // Each case is one guest block: it adds its cycle cost, does its work and sets pc to
            // the next block, and the loop ends only when Return yields 0.
            while (true)
            {
                switch (pc)
                {
                    case 0x01FFA6D8U:
                    {
                        Scheduler.Cycles += 10;
                        Recomp.NoteBlock(ctx, 0x01FFA6D8U);
                        // Pending scheduler events are serviced only here, before the frame is
                        // pushed.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FFA6D8U);
                        uint r13 = ctx.R13;
                        uint r13_1 = r13 - 24;
                        // Pushes R3 to R7 and LR in ascending order, the same offsets Return reads
                        // back.
                        Memory.Write32(r13_1, ctx.R3);
                        Memory.Write32(r13_1 + 4, ctx.R4);
                        Memory.Write32(r13_1 + 8, ctx.R5);
                        Memory.Write32(r13_1 + 12, ctx.R6);
                        Memory.Write32(r13_1 + 16, ctx.R7);
                        Memory.Write32(r13_1 + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
                        ctx.R13 = r13 - 24;
                        // The position moves to R4; the descriptor at R2 supplies the table offset
                        // at +4 and, at +0, the flag word kept in R5 for all later tests.
                        ctx.R4 = ctx.R1;
                        ctx.R1 = Loads.Word(ctx.R2 + 4);
                        ctx.R5 = Loads.Word(ctx.R2);
                        ctx.R2 = Loads.Halfword(ctx.R3 + 4);
                        // Arithmetic shift keeps the index signed; for position 0x2800 the index
                        // is 2, and the low 12 bits 0x800 are the fraction used later.
                        ctx.R6 = (uint)((int)ctx.R4 >> 12);
                        // R1 becomes the table base: header pointer plus the descriptor's byte
                        // offset.
                        ctx.R1 = ctx.R3 + ctx.R1;
                        --ctx.R2;
                        // An index equal to count minus one is the last entry, which has no
                        // following entry to interpolate towards unless the table wraps.
                        uint tmp0001 = ctx.R6 - ctx.R2;
                        ctx.Z = tmp0001 == 0;
                        if (ctx.Z == false)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA73AU;
                            break;
                        }
                        Scheduler.Cycles += 4;
                        // 3 << 30 is the mask 0xC0000000; with bits 31 and 30 both clear the index
                        // is used unchanged.
                        ctx.R2 = 3;
                        ctx.R2 <<= 30;
                        uint tmp0003 = ctx.R2 & ctx.R5;
                        ctx.Z = tmp0003 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA70AU;
                            break;
                        }
                        Scheduler.Cycles += 4;
                        // Bit 30 set folds the index as (i >> 1) + (i & 1), R7 being the mask;
                        // only bit 31 set (block 0x01FFA702) folds it as (i >> 2) + (i & 3). For i
                        // = 5 with bit 30 that gives 2 + 1 = 3.
                        ctx.R2 = 1;
                        ctx.R2 <<= 30;
                        uint tmp0004 = ctx.R2 & ctx.R5;
                        ctx.Z = tmp0004 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA702U;
                            break;
                        }
                        Scheduler.Cycles += 3;
                        ctx.R2 = ctx.R6 >> 1;
                        ctx.R7 = 1;
                        Scheduler.Cycles += 2;
                        pc = 0x01FFA706U;
                        break;
                    }
                    case 0x01FFA702U:
                        Scheduler.Cycles += 2;
                        ctx.R2 = ctx.R6 >> 2;
                        ctx.R7 = 3;
                        pc = 0x01FFA706U;
                        break;
                    case 0x01FFA706U:
                        Scheduler.Cycles += 2;
                        ctx.R6 &= ctx.R7;
                        ctx.R6 = ctx.R2 + ctx.R6;
                        pc = 0x01FFA70AU;
                        break;
                    case 0x01FFA70AU:
                    {
                        Scheduler.Cycles += 4;
                        // Bit 1 of the header word at +8 makes the last entry interpolate towards
                        // entry 0 (R2 = 0 is the next index) with a 12-bit fraction; otherwise
                        // that entry is returned as stored. R3 is free to become the offset 2
                        // because R1 already holds the table base.
                        ctx.R2 = Loads.Word(ctx.R3 + 8);
                        ctx.R3 = 2;
                        uint tmp0005 = ctx.R2 & ctx.R3;
                        ctx.Z = tmp0005 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA716U;
                        }
                        else
                        {
                            Scheduler.Cycles += 2;
                            ctx.R2 = 0;
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA78AU;
                        }
                        break;
                    }
                    case 0x01FFA716U:
                    {
                        Scheduler.Cycles += 4;
                        ctx.R2 = 2;
                        ctx.R2 <<= 28;
                        // Bit 29 (2 << 28) selects 4-byte entries of two signed halfwords,
                        // sign-extended into the two output words; when clear, block 0x01FFA72C
                        // reads two 32-bit words from an 8-byte entry.
                        uint tmp0006 = ctx.R2 & ctx.R5;
                        ctx.Z = tmp0006 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA72CU;
                            break;
                        }
                        Scheduler.Cycles += 8;
                        ctx.R4 = ctx.R6 << 2;
                        ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                        uint tmp0007 = ctx.R1;
                        uint tmp0008 = ctx.R4;
                        uint tmpff001 = tmp0007 + tmp0008;
                        ctx.N = (int)tmpff001 < 0;
                        ctx.Z = tmpff001 == 0;
                        // Flags are set the way the guest add sets them; R1 then holds the entry
                        // address for the load of the second halfword at +2.
                        ctx.C = tmpff001 < tmp0007;
                        ctx.V = (int)((tmp0007 ^ tmpff001) & (tmp0008 ^ tmpff001)) < 0;
                        ctx.R1 = tmpff001;
                        ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
                        Memory.Write32(ctx.R0, ctx.R2);
                        Memory.Write32(ctx.R0 + 4, ctx.R1);
                        // The third argument is the guest address reported if Return finds a jump
                        // into this function's interior.
                        pc = Return(ctx, entryLr, 0x01FFA72AU);
                        if (pc == 0) return;
                        break;
                    }
                    case 0x01FFA72CU:
                    {
                        Scheduler.Cycles += 8;
                        // For index 3 the two words are read at R1 + 24 and R1 + 28.
                        ctx.R3 = ctx.R6 << 3;
                        ctx.R2 = Loads.Word(ctx.R1 + ctx.R3);
                        uint tmp0009 = ctx.R1;
                        uint tmp0010 = ctx.R3;
                        uint tmpff004 = tmp0009 + tmp0010;
                        ctx.N = (int)tmpff004 < 0;
                        ctx.Z = tmpff004 == 0;
                        ctx.C = tmpff004 < tmp0009;
                        ctx.V = (int)((tmp0009 ^ tmpff004) & (tmp0010 ^ tmpff004)) < 0;
                        ctx.R1 = tmpff004;
                        ctx.R1 = Loads.Word(ctx.R1 + 4);
                        Memory.Write32(ctx.R0, ctx.R2);
                        Memory.Write32(ctx.R0 + 4, ctx.R1);
                        pc = Return(ctx, entryLr, 0x01FFA738U);
                        if (pc == 0) return;
                        break;
                    }
                    case 0x01FFA73AU:
                    {
                        // With bits 31 and 30 clear, block 0x01FFA788 interpolates between entry i
                        // and i + 1 using a 12-bit fraction.
                        Scheduler.Cycles += 4;
                        ctx.R2 = 3;
                        ctx.R2 <<= 30;
                        uint tmp0011 = ctx.R2 & ctx.R5;
                        ctx.Z = tmp0011 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA788U;
                            break;
                        }
                        Scheduler.Cycles += 9;
                        // 0x1FFF0000 isolates bits 16 to 28 of the flag word; shifted down, R2 is
                        // the index below which packed entries apply.
                        ctx.R3 = 536805376;
                        ctx.R2 = ctx.R5;
                        ctx.R7 = 1;
                        ctx.R2 &= ctx.R3;
                        ctx.R7 <<= 30;
                        ctx.R2 >>= 16;
                        uint tmp0013 = ctx.R7 & ctx.R5;
                        ctx.Z = tmp0013 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA76AU;
                            break;
                        }
                        Scheduler.Cycles += 2;
                        uint tmp0014 = ctx.R6;
                        uint tmp0015 = ctx.R2;
                        // With bit 30 set and the index below that threshold, block 0x01FFA75A
                        // steps in pairs of positions.
                        ctx.C = tmp0014 >= tmp0015;
                        if (ctx.C == false)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA75AU;
                        }
                        else
                        {
                            Scheduler.Cycles += 2;
                            ctx.R6 = ctx.R2 >> 1;
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA788U;
                        }
                        break;
                    }
                    case 0x01FFA75AU:
                        // Pair step: the fraction is the low 13 bits of the position, the index is
                        // halved, R7 = 2 scales the base value and R3 = 1 is the final shift,
                        // giving a0 + frac * (a1 - a0) / 8192.
                        Scheduler.Cycles += 8;
                        ctx.R3 >>= 16;
                        ctx.R6 >>= 1;
                        ctx.R3 &= ctx.R4;
                        ctx.R12 = ctx.R3;
                        ctx.R2 = ctx.R6 + 1;
                        ctx.R7 = 2;
                        ctx.R3 = 1;
                        Scheduler.Cycles += 2;
                        pc = 0x01FFA794U;
                        break;
                    case 0x01FFA76AU:
                    {
                        Scheduler.Cycles += 2;
                        uint tmp0016 = ctx.R6;
                        uint tmp0017 = ctx.R2;
                        // Only bit 31 set: below the threshold block 0x01FFA778 steps in fours; at
                        // or above it the index folds as (i >> 2) + (i & 3) and a plain 12-bit
                        // interpolation follows.
                        ctx.C = tmp0016 >= tmp0017;
                        if (ctx.C == false)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA778U;
                        }
                        else
                        {
                            Scheduler.Cycles += 5;
                            ctx.R2 = 3;
                            ctx.R3 = ctx.R6 >> 2;
                            ctx.R2 &= ctx.R6;
                            ctx.R6 = ctx.R3 + ctx.R2;
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA788U;
                        }
                        break;
                    }
                    case 0x01FFA778U:
                        // Four-position step: 14-bit fraction, index quartered, scale 4 and shift
                        // 2, giving a0 + frac * (a1 - a0) / 16384.
                        Scheduler.Cycles += 9;
                        ctx.R3 = 16383;
                        ctx.R6 >>= 2;
                        ctx.R3 &= ctx.R4;
                        ctx.R12 = ctx.R3;
                        ctx.R2 = ctx.R6 + 1;
                        ctx.R7 = 4;
                        ctx.R3 = 2;
                        Scheduler.Cycles += 2;
                        pc = 0x01FFA794U;
                        break;
                    case 0x01FFA788U:
                        Scheduler.Cycles += 1;
                        ctx.R2 = ctx.R6 + 1;
                        pc = 0x01FFA78AU;
                        break;
                    case 0x01FFA78AU:
                        // Plain step: 12-bit fraction in R12, scale 1 and shift 0.
                        Scheduler.Cycles += 6;
                        ctx.R3 = 4095;
                        ctx.R7 = 1;
                        ctx.R3 &= ctx.R4;
                        ctx.R12 = ctx.R3;
                        ctx.R3 = 0;
                        pc = 0x01FFA794U;
                        break;
                    case 0x01FFA794U:
                    {
                        // Loads both components of entry R6 into R14 and R4 and of entry R2 into
                        // R5 and R2; bit 29 again chooses 4-byte halfword entries over 8-byte word
                        // entries (block 0x01FFA7B4).
                        Scheduler.Cycles += 4;
                        ctx.R4 = 2;
                        ctx.R4 <<= 28;
                        uint tmp0019 = ctx.R4 & ctx.R5;
                        ctx.Z = tmp0019 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            pc = 0x01FFA7B4U;
                            break;
                        }
                        Scheduler.Cycles += 12;
                        ctx.R4 = ctx.R6 << 2;
                        ctx.R5 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                        ctx.R2 <<= 2;
                        ctx.R14 = ctx.R5;
                        ctx.R5 = ctx.R1 + ctx.R4;
                        ctx.R4 = 2;
                        ctx.R4 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                        ctx.R5 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
                        ctx.R2 = ctx.R1 + ctx.R2;
                        ctx.R1 = 2;
                        ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                        Scheduler.Cycles += 2;
                        pc = 0x01FFA7C6U;
                        break;
                    }
                    case 0x01FFA7B4U:
                        Scheduler.Cycles += 9;
                        ctx.R4 = ctx.R6 << 3;
                        ctx.R5 = Loads.Word(ctx.R1 + ctx.R4);
                        ctx.R2 <<= 3;
                        ctx.R14 = ctx.R5;
                        ctx.R4 = ctx.R1 + ctx.R4;
                        ctx.R5 = Loads.Word(ctx.R1 + ctx.R2);
                        ctx.R1 = ctx.R1 + ctx.R2;
                        ctx.R4 = Loads.Word(ctx.R4 + 4);
                        ctx.R2 = Loads.Word(ctx.R1 + 4);
                        pc = 0x01FFA7C6U;
                        break;
                    case 0x01FFA7C6U:
                    {
                        // Each component is (R7 * a0 + ((R12 * (a1 - a0)) >> 12)) >> R3 with
                        // arithmetic shifts. Plain step, a0 = 100, a1 = 300, fraction 0x800: 100 +
                        // (2048 * 200 >> 12) = 200; a pair step with fraction 0x1000 gives (200 +
                        // 200) >> 1 = 200.
                        Scheduler.Cycles += 24;
                        ctx.R1 = ctx.R14;
                        ctx.R6 = ctx.R1;
                        ctx.R1 = ctx.R14;
                        ctx.R5 -= ctx.R1;
                        ctx.R1 = ctx.R12;
                        uint tmp0020 = ctx.R1 * ctx.R5;
                        ctx.R5 = tmp0020;
                        uint tmp0021 = ctx.R7 * ctx.R6;
                        ctx.R6 = tmp0021;
                        ctx.R1 = (uint)((int)ctx.R5 >> 12);
                        uint tmp0022 = ctx.R6;
                        uint tmp0023 = ctx.R1;
                        uint tmpff007 = tmp0022 + tmp0023;
                        ctx.C = tmpff007 < tmp0022;
                        ctx.R1 = tmpff007;
                        ctx.R1 = Shifter.ASR(ctx.R1, ctx.R3 & 0xFF);
                        // The first component goes to [R0]; the second, built the same way from R4
                        // and R2, goes to [R0 + 4], and its final shift also sets N, Z and C in
                        // ctx.
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R1 = ctx.R4;
                        ctx.R4 = ctx.R2 - ctx.R4;
                        ctx.R2 = ctx.R12;
                        uint tmp0024 = ctx.R2 * ctx.R4;
                        ctx.R4 = tmp0024;
                        uint tmp0025 = ctx.R7 * ctx.R1;
                        ctx.R1 = tmp0025;
                        ctx.R2 = (uint)((int)ctx.R4 >> 12);
                        uint tmp0026 = ctx.R1;
                        uint tmp0027 = ctx.R2;
                        uint tmpff008 = tmp0026 + tmp0027;
                        ctx.C = tmpff008 < tmp0026;
                        ctx.V = (int)((tmp0026 ^ tmpff008) & (tmp0027 ^ tmpff008)) < 0;
                        ctx.R1 = tmpff008;
                        uint tmpff009 = Shifter.ASR(ctx.R1, ctx.R3 & 0xFF);
                        ctx.N = (int)tmpff009 < 0;
                        ctx.Z = tmpff009 == 0;
                        ctx.C = Shifter.ASRCarry(ctx.R1, ctx.R3 & 0xFF, ctx.C);
                        ctx.R1 = tmpff009;
                        Memory.Write32(ctx.R0 + 4, ctx.R1);
                        pc = Return(ctx, entryLr, 0x01FFA7EEU);
                        if (pc == 0) return;
                        break;
                    }
                }
            }
        }
    }
}
