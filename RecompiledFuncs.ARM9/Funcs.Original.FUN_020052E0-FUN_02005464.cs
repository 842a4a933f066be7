/*
 * Runs a resumable byte-stream decoder and a small wrapper that calls two routines in turn, both
 * as ARM9 code expressed in C# over the registers of a RecompContext and memory reached through
 * NTRModern.ARM9.Memory. FUN_020052E0 reads a state record at R0 and consumes up to R2 input bytes
 * from R1. It writes decoded bytes through the record's output pointer and stores the state back,
 * so a later call continues where this one stopped. Blocks charge their fetch and branch cycles to
 * the scheduler, and BeginBlock lets pending events run. Both functions honor pending resume
 * addresses and return by jumping to R14 or a popped link value, falling back to indirect and tail
 * jumps when that target is not the caller's return address.
 */
using System;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Addresses of the FUN_020052E0 blocks other than its entry, in the order they are tried
        /// when a pending resume is taken. The exit block also searches it to decide whether a
        /// return target is one of this function's own blocks, which is then run in place.
        /// </summary>
        private static readonly uint[] Fun020052E0Blocks =
        {
            33575680u, 33575696u, 33575736u, 33575792u, 33575820u,
            33575836u, 33575848u, 33575860u, 33575872u, 33575884u,
            33575892u, 33575928u, 33575952u, 33575972u, 33575996u,
        };

        /// <summary>
        /// Records the block, then hands control to HandleEvents once the scheduler's cycle count
        /// has reached its next event time. Callers add the block's fetch cycles before calling, so
        /// the check already includes them.
        /// </summary>
        private static void BeginBlock(RecompContext ctx, uint address)
        {
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, address);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, address);
            }
        }

        /// <summary>
        /// Computes left - right and sets N, Z and V as an ARM subtract with flags does, with C
        /// meaning no borrow. C is written only when setCarry is true. Example: 0x80000000 - 1
        /// gives 0x7FFFFFFF with V set and C set.
        /// </summary>
        private static uint SubtractWithFlags(RecompContext ctx, uint left, uint right, bool setCarry = true)
        {
            uint result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            if (setCarry)
            {
                ctx.C = left >= right;
            }
            // V is set when the operands differ in sign and the result's sign differs from left's
            // sign, the rule for signed overflow in a subtraction.
            ctx.V = ((left ^ right) & (left ^ result) & 0x80000000u) != 0u;
            return result;
        }

        /// <summary>
        /// Each bit of the flag byte in R5, taken from bit 7 down, chooses between one literal
        /// input byte and a copy of earlier output bytes. All progress lives in the record at R0,
        /// so running out of input only pauses decoding.
        /// </summary>
        public static void FUN_020052E0(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33575648u);
            // The low bit is cleared so later comparisons ignore the Thumb marker.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 33575648u;
            // The entry block is the default; a pending resume picks the first table address that
            // TakePendingResume accepts.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                foreach (uint resume in Fun020052E0Blocks)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(resume))
                    {
                        block = resume;
                        break;
                    }
                }
            }
            // Each case is one block and ends by setting block and continuing; only the exit block
            // returns or throws.
            while (true)
            {
                switch (block)
                {
                    case 33575648u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575648u, 8, false);
                        BeginBlock(ctx, 33575648u);
                        // Pushes R4 through R11 into the 32 bytes below R13, lowest register at
                        // the lowest address, because all of them are reused for decoder state.
                        // The exit block pops them from the same offsets.
                        uint stack = ctx.R13;
                        uint frame = stack - 32u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R8);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R9);
                        NTRModern.ARM9.Memory.Write32(frame + 24u, ctx.R10);
                        NTRModern.ARM9.Memory.Write32(frame + 28u, ctx.R11);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 8, true);
                        ctx.R13 = stack - 32u;
                        // Record layout: +0 output pointer (R3), +4 output bytes still wanted
                        // (R4), +8 pending copy header (R7), +15 flag byte (R5), +16 flag bits
                        // left (R6), +17 header stage (R8), +18 header mode (R11).
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 15u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 16u);
                        ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
                        ctx.R8 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 17u);
                        ctx.R11 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 18u);
                        block = 33575680u;
                        continue;
                    }
                    case 33575680u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575680u, 2, false);
                        BeginBlock(ctx, 33575680u);
                        // Exits when R4, read as signed, is zero or negative (Z set, or N differs
                        // from V), meaning the requested output has been produced.
                        SubtractWithFlags(ctx, ctx.R4, 0u);
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575680u, 2, false);
                        // With no flag bits left, a new flag byte is loaded first in the block at
                        // 33575972.
                        ctx.Z = ctx.R6 == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575972u, false);
                            block = 33575972u;
                            continue;
                        }
                        block = 33575696u;
                        continue;
                    }
                    case 33575696u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575680u, 2, false);
                        BeginBlock(ctx, 33575696u);
                        // Out of input (R2 is zero), so the state is saved and the function exits.
                        // A later call with more input resumes at the same flag bit.
                        SubtractWithFlags(ctx, ctx.R2, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575680u, 2, false);
                        // Bit 7 set selects a copy from earlier output; bit 7 clear selects one
                        // literal byte.
                        ctx.Z = (ctx.R5 & 0x80u) == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575736u, false);
                            block = 33575736u;
                            continue;
                        }
                        // Literal: moves one input byte to the output, using up one unit of R2 and
                        // one of R4.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33575712u, 6, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R9 = NTRModern.ARM9.Memory.Read8(source);
                        ctx.R4--;
                        ctx.R2--;
                        uint target = ctx.R3;
                        // The old target byte is read before the write and left in R9, as a swap
                        // instruction returns it. R9 is reloaded before its next use.
                        uint previous = NTRModern.ARM9.Memory.Read8(target);
                        NTRModern.ARM9.Memory.Write8(target, (byte)ctx.R9);
                        ctx.R9 = previous;
                        ctx.R3++;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575952u, false);
                        block = 33575952u;
                        continue;
                    }
                    case 33575736u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575712u, 2, false);
                        BeginBlock(ctx, 33575736u);
                        // Stage zero means the header bytes before the last are already in R7, so
                        // only the final byte is read, in the block at 33575892.
                        ctx.Z = ctx.R8 == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575892u, false);
                            block = 33575892u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575744u, 2, false);
                        // A mode other than 1 uses a two-byte header. Mode 1 uses two to four
                        // bytes, with the first byte deciding how many.
                        ctx.Z = ctx.R11 - 1u == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575872u, false);
                            block = 33575872u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575744u, 2, false);
                        // Mode 1 counts the stage down: a stage that becomes 0 adds the last count
                        // byte (33575848), one that becomes 1 adds the middle byte (33575836), and
                        // any other value reads the first byte here.
                        uint stage = ctx.R8 - 1u;
                        ctx.Z = stage == 0u;
                        ctx.R8 = stage;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575848u, false);
                            block = 33575848u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575744u, 2, false);
                        ctx.Z = ctx.R8 - 1u == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575836u, false);
                            block = 33575836u;
                            continue;
                        }
                        // If the first byte's top three bits are not all zero, the count sits in
                        // its high nibble. Example: 0x35 gives R7 = 0x45, so the count is 4 and
                        // the offset high nibble 5, and stage 0 goes straight to the final byte.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575744u, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575776u, 1, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R7 = NTRModern.ARM9.Memory.Read8(source);
                        ctx.Z = (ctx.R7 & 0xE0u) == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575792u, false);
                            block = 33575792u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575776u, 3, false);
                        ctx.R7 = ctx.R7 + 16u;
                        ctx.R8 = 0u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575884u, false);
                        block = 33575884u;
                        continue;
                    }
                    case 33575792u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575776u, 3, false);
                        // When the top three bits are zero, bit 4 chooses between a base of 272
                        // and a base of 272 + 4096, which later header bytes are added to.
                        ctx.R10 = 272u;
                        ctx.Z = (ctx.R7 & 16u) == 0u;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575820u, false);
                            block = 33575820u;
                            continue;
                        }
                        // Bit 4 set: the low nibble goes to bits 16-19 over base 4368, and the
                        // stage stays at 2, so a middle byte, a last count byte and the final byte
                        // follow. Example: first byte 0x12 gives R7 = 0x21110.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575776u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575808u, 3, false);
                        ctx.R7 = ctx.R7 & 0xFu;
                        ctx.R10 = ctx.R10 + 4096u;
                        ctx.R7 = ctx.R10 + (ctx.R7 << 16);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575860u, false);
                        block = 33575860u;
                        continue;
                    }
                    case 33575820u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575808u, 4, false);
                        // Bit 4 clear: the low nibble goes to bits 8-11 over base 272 and the
                        // stage becomes 1. Example: first byte 0x05, then 0x3A added in the block
                        // at 33575848, gives R7 = 0x64A, a count of 100 and an offset high nibble
                        // of 0xA.
                        ctx.R7 = ctx.R7 & 0xFu;
                        ctx.R7 = ctx.R10 + (ctx.R7 << 8);
                        ctx.R8 = 1u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575860u, false);
                        block = 33575860u;
                        continue;
                    }
                    case 33575836u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575808u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575840u, 2, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R10 = NTRModern.ARM9.Memory.Read8(source);
                        // The middle byte lands in bits 8-15 of the header.
                        ctx.R7 = ctx.R7 + (ctx.R10 << 8);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575860u, false);
                        block = 33575860u;
                        continue;
                    }
                    case 33575848u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575840u, 3, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R10 = NTRModern.ARM9.Memory.Read8(source);
                        // The last count byte is added unshifted; its low nibble becomes the
                        // offset's high nibble when the final byte is read.
                        ctx.R7 = ctx.R7 + ctx.R10;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575884u, false);
                        block = 33575884u;
                        continue;
                    }
                    case 33575860u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575840u, 2, false);
                        // Each header byte uses up one input byte. If that empties the input, the
                        // partial header in R7 and the stage in R8 are stored, and the next call
                        // continues them.
                        ctx.R2 = SubtractWithFlags(ctx, ctx.R2, 1u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575840u, 1, false);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575736u, false);
                        block = 33575736u;
                        continue;
                    }
                    case 33575872u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575872u, 3, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R7 = NTRModern.ARM9.Memory.Read8(source);
                        ctx.R7 = ctx.R7 + 48u;
                        ctx.R8 = 0u;
                        block = 33575884u;
                        continue;
                    }
                    case 33575884u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575872u, 2, false);
                        // Same input check after a header byte that leads straight to the final
                        // byte; R8 is already 0 here, so a resumed call goes directly to the final
                        // byte.
                        ctx.R2 = SubtractWithFlags(ctx, ctx.R2, 1u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        block = 33575892u;
                        continue;
                    }
                    case 33575892u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575872u, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575904u, 6, false);
                        // Final header byte: offset R9 = ((R7 & 0xF) << 8 | byte) + 1, count R7 =
                        // R7 >> 4, and the stage resets to 3 for the next copy. Example: R7 = 0x45
                        // with byte 0x10 gives offset 0x511 and count 4.
                        ctx.R9 = ctx.R7 & 0xFu;
                        ctx.R10 = ctx.R9 << 8;
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R9 = NTRModern.ARM9.Memory.Read8(source);
                        ctx.R8 = 3u;
                        ctx.R2--;
                        ctx.R9 |= ctx.R10;
                        ctx.R9++;
                        // A count of zero skips the copy loop and goes to the end-of-item checks.
                        uint shifted = (uint)((int)ctx.R7 >> 4);
                        ctx.Z = shifted == 0u;
                        ctx.R7 = shifted;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575952u, false);
                            block = 33575952u;
                            continue;
                        }
                        block = 33575928u;
                        continue;
                    }
                    case 33575928u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33575904u, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575936u, 4, false);
                        BeginBlock(ctx, 33575928u);
                        // Copies the byte R9 positions back in the output, one per pass. With
                        // offset 1 this repeats the last byte. Each pass also lowers R4, and the
                        // loop runs while the count, read as signed, stays above zero.
                        ctx.R10 = NTRModern.ARM9.Memory.Read8(ctx.R3 - ctx.R9);
                        ctx.R4--;
                        uint target = ctx.R3;
                        uint previous = NTRModern.ARM9.Memory.Read8(target);
                        NTRModern.ARM9.Memory.Write8(target, (byte)ctx.R10);
                        ctx.R10 = previous;
                        ctx.R3++;
                        // The count decrement leaves C as it was.
                        ctx.R7 = SubtractWithFlags(ctx, ctx.R7, 1u, setCarry: false);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575928u, false);
                            block = 33575928u;
                            continue;
                        }
                        block = 33575952u;
                        continue;
                    }
                    case 33575952u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575936u, 2, false);
                        // After each literal or copy, the function exits if R4 is exactly zero.
                        // Otherwise the next flag bit is shifted into bit 7.
                        SubtractWithFlags(ctx, ctx.R4, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575936u, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33575968u, 1, false);
                        ctx.R5 = ctx.R5 << 1;
                        // R6 counts unused flag bits; when it reaches zero, a new flag byte is
                        // loaded.
                        uint bitsLeft = ctx.R6 - 1u;
                        ctx.Z = bitsLeft == 0u;
                        ctx.R6 = bitsLeft;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575696u, false);
                            block = 33575696u;
                            continue;
                        }
                        block = 33575972u;
                        continue;
                    }
                    case 33575972u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575968u, 2, false);
                        // Loading a flag byte needs input too. With none left, the function exits
                        // with R6 at zero, so the next call loads the flag byte first.
                        SubtractWithFlags(ctx, ctx.R2, 0u);
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575996u, false);
                            block = 33575996u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33575968u, 4, false);
                        uint source = ctx.R1;
                        ctx.R1 = source + 1u;
                        ctx.R5 = NTRModern.ARM9.Memory.Read8(source);
                        // Eight bits, used from bit 7 downward as R5 shifts left.
                        ctx.R6 = 8u;
                        ctx.R2--;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33575680u, false);
                        block = 33575680u;
                        continue;
                    }
                    case 33575996u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33575968u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33576000u, 8, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33576032u, 1, false);
                        // Stores the state back at the offsets it was read from. The byte fields
                        // are truncated, so bits that shifting pushed above bit 7 of R5 are
                        // dropped.
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 15u, (byte)ctx.R5);
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 16u, (byte)ctx.R6);
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 8u, ctx.R7);
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 17u, (byte)ctx.R8);
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + 18u, (byte)ctx.R11);
                        // The remaining output count is returned in R0.
                        ctx.R0 = ctx.R4;
                        uint stack = ctx.R13;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(stack);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(stack + 4u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(stack + 8u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(stack + 12u);
                        ctx.R8 = NTRModern.ARM9.Memory.Read32(stack + 16u);
                        ctx.R9 = NTRModern.ARM9.Memory.Read32(stack + 20u);
                        ctx.R10 = NTRModern.ARM9.Memory.Read32(stack + 24u);
                        ctx.R11 = NTRModern.ARM9.Memory.Read32(stack + 28u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack, 8, false);
                        ctx.R13 = stack + 32u;
                        // The return goes to R14. Its low bit marks a Thumb target and is copied
                        // into CPSR bit 5 before returning.
                        uint jumpTarget = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                        uint targetAddress = jumpTarget & 0xFFFFFFFEu;
                        // A target equal to the entry return address is a plain return. A target
                        // in the block table continues here, a target elsewhere inside this
                        // function throws, and any other target runs as an indirect jump followed
                        // by a tail jump.
                        if (targetAddress != returnAddress)
                        {
                            if (Array.IndexOf(Fun020052E0Blocks, targetAddress) >= 0)
                            {
                                block = targetAddress;
                                continue;
                            }
                            // Unsigned subtraction makes this a single range test for 33575650
                            // through 33576035. Lower addresses wrap around, so 33575648 gives
                            // 0xFFFFFFFE and fails the test.
                            if (targetAddress - 33575650u < 386u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020052E0", 33576032u, jumpTarget);
                            }
                            uint link = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves R3 and the link register, calls FUN_02004D44 with R0 = 3 and then FUN_02005050
        /// with R0 = 0, then restores R3 and returns through the saved link value.
        /// </summary>
        public static void FUN_02005464(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33576036u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 0 means a normal entry. 33576044 resumes after the first call, and 33576050 resumes
            // after the second.
            uint resumeAt = 0u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33576044u))
                {
                    resumeAt = 33576044u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33576050u))
                {
                    resumeAt = 33576050u;
                }
            }
            // Only a normal entry pushes the frame; a resumed run pops from whatever R13 the
            // context holds.
            if (resumeAt == 0u)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33576032u, 4, true);
                BeginBlock(ctx, 33576036u);
                uint stack = ctx.R13;
                uint frame = stack - 8u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stack - 8u;
                // Sets R0, N and Z as a move with flags of 3 does; C and V are left unchanged.
                uint value = 3u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574212u, true);
                // The link is the address after the call with bit 0 set, so the callee's return
                // marks Thumb state.
                ctx.R14 = 33576045u;
                // The call is bracketed by PushActiveCall and PopActiveCall with its resume
                // address. If unwinding is still in progress afterward and TryResumeAt does not
                // accept that address, this function returns at once without popping its frame.
                LibRecomp.ARM9.Recomp.PushActiveCall(33576044u);
                Funcs.FUN_02004D44(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33576044u))
                {
                    return;
                }
            }
            // Skipped only when resuming after the second call; resuming after the first call
            // enters here directly.
            if (resumeAt != 33576050u)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33576032u, 3, true);
                uint value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574992u, true);
                ctx.R14 = 33576051u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33576050u);
                Funcs.FUN_02005050(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33576050u))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33576032u, 1, true);
            // Pops R3 and the saved link value; the return uses the popped value, not R14.
            uint savedStack = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(savedStack);
            uint jumpTarget = NTRModern.ARM9.Memory.Read32(savedStack + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(savedStack, 2, false);
            ctx.R13 = savedStack + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
            if ((jumpTarget & 0xFFFFFFFEu) != returnAddress)
            {
                // Popped targets from 33576038 through 33576051 lie inside this function and
                // throw. Unsigned wrap-around excludes lower addresses.
                if ((jumpTarget & 0xFFFFFFFEu) - 33576038u < 14u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02005464", 33576050u, jumpTarget);
                }
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }
            // CPSR bit 5 is set from bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget & 1u) << 5), 255);
        }
    }
}
