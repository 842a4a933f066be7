/*
 * Runs one guest routine as a state machine over numbered basic blocks, holding the guest
 * registers and flags in the context object and guest memory behind Memory and Loads. The entry
 * block saves ten registers, reserves a 696-byte local area and reads a status halfword through a
 * pointer taken from a fixed address. It then either fills a short record from FUN_038050B8 and
 * hands it to FUN_0380506C, or runs a longer sequence. That sequence fills local buffers, calls
 * several helpers and finishes by storing 7 into the status halfword. Every path ends in the
 * epilogue block, which restores the registers and picks where control goes next; pending resumes
 * can start at any block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Each block adds its own cycle cost to Scheduler.Cycles and sets the next block number.
        /// Any call that reports a failed unwind makes the method return at once, leaving registers
        /// and stack as they are.
        /// </summary>
        public static void FUN_027E3DF0(RecompContext ctx) { Recomp.NoteEntry(41827824u);
            const int EpilogueBlock = 25;
            const int EntryBlock = 26;
            const int DoneBlock = -1;

            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // restored R14 against it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // EntryBlock is 26 and sits outside the resume table, so a fresh call always starts
            // with the prologue.
            int block = EntryBlock;
            // Resuming skips the prologue, so the frame and the registers R4–R11 must already hold
            // what that block expects.
            if (Recomp.HasPendingResume) {
                // Index i resumes at block i.
                uint[] resumePoints = {
                    41827880u, 41827884u, 41827892u, 41827904u, 41827908u, 41827944u, 41827956u,
                    41827968u, 41827984u, 41828004u, 41828020u, 41828036u, 41828040u, 41828044u,
                    41828084u, 41828104u, 41828128u, 41828140u, 41828160u, 41828268u, 41828288u,
                    41828320u, 41828356u, 41828360u, 41828400u, 41828404u,
                };
                // The first entry that TakePendingResume accepts picks the block; if none matches,
                // execution starts at EntryBlock as usual.
                for (int i = 0; i < resumePoints.Length; i++) {
                    if (Recomp.TakePendingResume(resumePoints[i])) {
                        block = i;
                        break;
                    }
                }
            }

            // Blocks only hand off by setting block, so a block can be entered both by falling
            // through from the block above it and by a branch.
            while (block != DoneBlock) {
                switch (block) {
                case EntryBlock: {
                    Scheduler.Cycles += 64;
                    Checkpoint(ctx, 41827824u);
                    uint sp = ctx.R13;
                    // The ten registers take 10 × 4 = 40 bytes below the incoming SP, R3 lowest
                    // and R14 highest, which is the layout the epilogue reads back.
                    uint frame = sp - 40u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R4);
                    Memory.Write32(frame + 8u, ctx.R5);
                    Memory.Write32(frame + 12u, ctx.R6);
                    Memory.Write32(frame + 16u, ctx.R7);
                    Memory.Write32(frame + 20u, ctx.R8);
                    Memory.Write32(frame + 24u, ctx.R9);
                    Memory.Write32(frame + 28u, ctx.R10);
                    Memory.Write32(frame + 32u, ctx.R11);
                    Memory.Write32(frame + 36u, ctx.R14);
                    // Stored as one sequential burst, so the saving that CPUTiming reports for the
                    // ten words is taken back off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 10);
                    ctx.R13 = sp - 40u;
                    // The 696-byte local area holds the outgoing stack arguments at SP+0..23, a
                    // 32-byte buffer at SP+24, a 128-byte buffer at SP+56 and R11's area starting
                    // at SP+184 (56 + 128 = 184).
                    ctx.R13 = ctx.R13 - 696u;
                    ctx.R1 = Loads.Word(41828416u);
                    ctx.R11 = ctx.R13 + 184u;
                    // R7 keeps this record pointer for the rest of the routine; the blocks rely on
                    // R4–R11 keeping their values across the calls.
                    ctx.R7 = Loads.Word(ctx.R1 + 1360u);
                    // R4 = 1, R5 = 0 and R6 = 8 act as constants that later blocks store or pass
                    // as arguments.
                    ctx.R4 = 1u;
                    ctx.R1 = Loads.Halfword(ctx.R7);
                    ctx.R6 = 8u;
                    // Only a status halfword equal to 2 can lead to the long path; any other value
                    // goes to block 0.
                    Compare(ctx, ctx.R1, 2u);
                    ctx.R5 = 0u;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = 0;
                    } else {
                        Scheduler.Cycles += 14;
                        ctx.R1 = Loads.Word(ctx.R7 + 200u);
                        // Sets N and Z the way a flag-setting AND would; with status 2, an even
                        // word at R7+200 (bit 0 clear) leads to block 4 and an odd one goes to
                        // block 0.
                        uint bit = ctx.R1 & 1u;
                        ctx.N = (int)bit < 0;
                        ctx.Z = bit == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += 22;
                            block = 4;
                        } else {
                            block = 0;
                        }
                    }
                    break;
                }
                case 0:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    // On return R0 is taken as the address of a record; blocks 1 and 2 write
                    // halfwords into it.
                    if (!Call(ctx, 41827884u, Funcs.FUN_038050B8)) {
                        return;
                    }
                    block = 1;
                    break;
                case 1:
                    Scheduler.Cycles += 22;
                    // Writes the constant 8 from R6 into the record's first halfword.
                    Memory.Write16(ctx.R0, (ushort)ctx.R6);
                    ctx.R1 = 3u;
                    block = 2;
                    break;
                // Shared tail for the short path: R1 is 3 when arriving from block 1 and 6 from
                // block 5, and that value lands at record offset 2 with zero at offset 8 before
                // FUN_0380506C is called.
                case 2:
                    Scheduler.Cycles += 40;
                    Checkpoint(ctx, 41827892u);
                    Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                    Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R5);
                    Scheduler.Cycles += 4;
                    if (!Call(ctx, 41827904u, Funcs.FUN_0380506C)) {
                        return;
                    }
                    block = 3;
                    break;
                case 3:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    block = EpilogueBlock;
                    break;
                case 4: {
                    Scheduler.Cycles += 40;
                    // R1 = R7 + 256 is still in use in block 6, which writes through R1 + 136,
                    // that is R7 + 392.
                    ctx.R1 = ctx.R7 + 256u;
                    ctx.R2 = Loads.Halfword(ctx.R1 + 26u);
                    ctx.R9 = ctx.R4;
                    ctx.R3 = Loads.Halfword(ctx.R1 + 246u);
                    // R9 is 1, so R2 = 1 shifted left by the low byte of the halfword at R7+282;
                    // for example a halfword of 3 gives R2 = 8.
                    ctx.R2 = Shifter.LSL(ctx.R9, ctx.R2 & 255u);
                    ctx.R8 = Loads.Word(ctx.R0 + 4u);
                    // Tests the bit one below R2's set bit: with R2 = 8 this is R3 & 4. C gets
                    // R2's bit 0, the bit shifted out by that right shift.
                    uint tested = ctx.R3 & (uint)((int)ctx.R2 >> 1);
                    ctx.N = (int)tested < 0;
                    ctx.Z = tested == 0u;
                    ctx.C = (ctx.R2 & 1u) != 0u;
                    // A set bit takes the long path at block 6; a clear bit builds the short
                    // record with code 6 through block 5.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = 6;
                        break;
                    }
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    if (!Call(ctx, 41827944u, Funcs.FUN_038050B8)) {
                        return;
                    }
                    block = 5;
                    break;
                }
                // Same record setup as block 1, but R1 = 6, then it jumps into block 2 to finish.
                case 5:
                    Scheduler.Cycles += 26;
                    Memory.Write16(ctx.R0, (ushort)ctx.R6);
                    ctx.R1 = 6u;
                    Scheduler.Cycles += 22;
                    block = 2;
                    break;
                case 6:
                    Scheduler.Cycles += 40;
                    // R9 is still 1 here, so 1 goes to R7+230 and zero goes to R7+392.
                    Memory.Write16(ctx.R7 + 230u, (ushort)ctx.R9);
                    Memory.Write16(ctx.R1 + 136u, (ushort)ctx.R5);
                    Scheduler.Cycles += 4;
                    if (!Call(ctx, 41827968u, Funcs.FUN_037FE584)) {
                        return;
                    }
                    block = 7;
                    break;
                case 7:
                    Scheduler.Cycles += 44;
                    ctx.R1 = ctx.R7 + 256u;
                    Memory.Write16(ctx.R1 + 130u, (ushort)ctx.R5);
                    Memory.Write16(ctx.R7 + 134u, (ushort)ctx.R5);
                    Scheduler.Cycles += 4;
                    // FUN_037FE584 and FUN_037FE598 are called with no arguments set up here, so
                    // they get whatever R0–R3 hold at that point.
                    if (!Call(ctx, 41827984u, Funcs.FUN_037FE598)) {
                        return;
                    }
                    block = 8;
                    break;
                case 8:
                    Scheduler.Cycles += 34;
                    ctx.R2 = ctx.R7 + 256u;
                    // Calls FUN_027E13B4 with R0 = 8 and R1 = the local area at SP+184; a zero
                    // result ends the routine through the epilogue in block 9.
                    ctx.R1 = ctx.R11;
                    ctx.R0 = ctx.R6;
                    Memory.Write16(ctx.R2 + 238u, (ushort)ctx.R9);
                    Scheduler.Cycles += 22;
                    if (!Call(ctx, 41828004u, Funcs.FUN_027E13B4)) {
                        return;
                    }
                    block = 9;
                    break;
                case 9:
                    Scheduler.Cycles += 8;
                    Compare(ctx, ctx.R0, 0u);
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = EpilogueBlock;
                        break;
                    }
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R11;
                    Scheduler.Cycles += 22;
                    // R0 is set to the SP+184 area again before FUN_027E37B4; the halfword at
                    // offset 4 of what it returns chooses between block 11 and block 13.
                    if (!Call(ctx, 41828020u, Funcs.FUN_027E37B4)) {
                        return;
                    }
                    block = 10;
                    break;
                case 10:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    Compare(ctx, ctx.R1, 0u);
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = 13;
                        break;
                    }
                    Scheduler.Cycles += 4;
                    // On the path from block 4, R9 is 1, so R0 becomes 772 − 1 = 771 as the
                    // argument for block 11.
                    ctx.R0 = 772u - ctx.R9;
                    block = 11;
                    break;
                // Common exit taken from blocks 10, 14 and 19: R0 already holds 771, 1 or 9 when
                // FUN_027E4044 is called, and the epilogue follows.
                case 11:
                    Scheduler.Cycles += 4;
                    Checkpoint(ctx, 41828036u);
                    Scheduler.Cycles += 22;
                    if (!Call(ctx, 41828040u, Funcs.FUN_027E4044)) {
                        return;
                    }
                    block = 12;
                    break;
                case 12:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    block = EpilogueBlock;
                    break;
                case 13:
                    Scheduler.Cycles += 40;
                    // R8 holds the word loaded from R0+4 back in block 4; if it is zero, R9
                    // becomes 0 instead of 1.
                    Compare(ctx, ctx.R8, 0u);
                    if (ctx.Z) {
                        ctx.R9 = ctx.R5;
                    }
                    // Shifting left then right by 16 keeps only the low 16 bits; for example
                    // 0x12345 becomes 0x2345.
                    ctx.R0 = ctx.R9 << 16;
                    ctx.R8 = ctx.R0 >> 16;
                    ctx.R10 = 0u;
                    ctx.R0 = ctx.R11;
                    ctx.R1 = ctx.R8;
                    ctx.R2 = ctx.R10;
                    ctx.R3 = ctx.R4;
                    Scheduler.Cycles += 22;
                    // Called as FUN_027E2CFC(SP+184 area, R8, 0, 1); R10 stays 0 and block 20
                    // later uses it as its default.
                    if (!Call(ctx, 41828084u, Funcs.FUN_027E2CFC)) {
                        return;
                    }
                    block = 14;
                    break;
                case 14:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    Compare(ctx, ctx.R1, 0u);
                    // A zero halfword at the result's offset 4 continues the long path; a nonzero
                    // one sends R0 = 1 to block 11.
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = 15;
                    } else {
                        Scheduler.Cycles += 8;
                        ctx.R0 = ctx.R4;
                        Scheduler.Cycles += 22;
                        block = 11;
                    }
                    break;
                case 15:
                    Scheduler.Cycles += 38;
                    ctx.R0 = ctx.R10;
                    ctx.R1 = ctx.R13 + 56u;
                    // From here on R9 points at R7 + 232, and blocks 16 to 21 read its fields.
                    ctx.R9 = ctx.R7 + 232u;
                    ctx.R2 = 128u;
                    Memory.Write16(ctx.R7 + 198u, (ushort)ctx.R8);
                    Scheduler.Cycles += 4;
                    // Called with 0, the 128-byte buffer at SP+56 and the length 128.
                    if (!Call(ctx, 41828128u, Funcs.FUN_037FE7CC)) {
                        return;
                    }
                    block = 16;
                    break;
                case 16:
                    Scheduler.Cycles += 12;
                    ctx.R0 = ctx.R13 + 56u;
                    ctx.R1 = ctx.R9;
                    Scheduler.Cycles += 22;
                    // FUN_027E12F0 receives the SP+56 buffer and the R7+232 pointer.
                    if (!Call(ctx, 41828140u, Funcs.FUN_027E12F0)) {
                        return;
                    }
                    block = 17;
                    break;
                case 17:
                    Scheduler.Cycles += 20;
                    ctx.R8 = ctx.R13 + 24u;
                    ctx.R0 = ctx.R10;
                    ctx.R1 = ctx.R8;
                    ctx.R2 = 32u;
                    Scheduler.Cycles += 4;
                    // The same helper is called with 0, SP+24 and 32, covering the 32 bytes just
                    // below the SP+56 buffer.
                    if (!Call(ctx, 41828160u, Funcs.FUN_037FE7CC)) {
                        return;
                    }
                    block = 18;
                    break;
                case 18:
                    Scheduler.Cycles += 260;
                    ctx.R3 = Loads.Word(ctx.R9 + 8u);
                    ctx.R2 = ctx.R8;
                    // The first four halfwords of the SP+24 buffer get the low and high halves of
                    // the word at R9+8, the halfword at R9+12, and zero from R10.
                    Memory.Write16(ctx.R13 + 24u, (ushort)ctx.R3);
                    ctx.R0 = ctx.R11;
                    ctx.R11 = Loads.Word(ctx.R9 + 8u);
                    ctx.R8 = 2u;
                    ctx.R11 = ctx.R11 >> 16;
                    Memory.Write16(ctx.R13 + 26u, (ushort)ctx.R11);
                    ctx.R11 = Loads.Halfword(ctx.R9 + 12u);
                    ctx.R3 = 3u;
                    Memory.Write16(ctx.R13 + 28u, (ushort)ctx.R11);
                    Memory.Write16(ctx.R13 + 30u, (ushort)ctx.R10);
                    // SP+0..20 holds six stack arguments for FUN_027E2FF0: 2, the halfword at
                    // R9+50, 3, 3, a computed length and the SP+56 buffer address.
                    Memory.Write32(ctx.R13, ctx.R8);
                    ctx.R8 = Loads.Halfword(ctx.R9 + 50u);
                    ctx.R1 = 32u;
                    Memory.Write32(ctx.R13 + 4u, ctx.R8);
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    Memory.Write32(ctx.R13 + 12u, ctx.R3);
                    ctx.R3 = Loads.Halfword(ctx.R9 + 4u);
                    ctx.R3 = ctx.R3 + 16u;
                    // The halfword at R9+4 plus 16 is cut to 16 bits, so 0xFFF8 wraps to 0x0008.
                    ctx.R3 = ctx.R3 << 16;
                    ctx.R3 = ctx.R3 >> 16;
                    Memory.Write32(ctx.R13 + 16u, ctx.R3);
                    ctx.R3 = ctx.R13 + 56u;
                    Memory.Write32(ctx.R13 + 20u, ctx.R3);
                    // Register arguments are the SP+184 area in R0, 32 in R1, the SP+24 buffer in
                    // R2 and the halfword at R9+24 in R3.
                    ctx.R3 = Loads.Halfword(ctx.R9 + 24u);
                    Scheduler.Cycles += 22;
                    if (!Call(ctx, 41828268u, Funcs.FUN_027E2FF0)) {
                        return;
                    }
                    block = 19;
                    break;
                case 19:
                    Scheduler.Cycles += 14;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    Compare(ctx, ctx.R1, 0u);
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        block = 20;
                    } else {
                        Scheduler.Cycles += 8;
                        // A nonzero halfword at the result's offset 4 aborts with code 9 through
                        // block 11.
                        ctx.R0 = 9u;
                        Scheduler.Cycles += 22;
                        block = 11;
                    }
                    break;
                case 20:
                    Scheduler.Cycles += 36;
                    // R10 is still 0 from block 13, so the halfword at R9+52 passes unchanged when
                    // the flag at R9+20 is zero and gets 42 added when it is nonzero; the sum is
                    // cut to 16 bits.
                    ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
                    Compare(ctx, ctx.R0, 0u);
                    ctx.R0 = Loads.Halfword(ctx.R9 + 52u);
                    if (!ctx.Z) {
                        ctx.R10 = 42u;
                    }
                    ctx.R0 = ctx.R0 + ctx.R10;
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = ctx.R0 >> 16;
                    Scheduler.Cycles += 22;
                    if (!Call(ctx, 41828320u, Funcs.FUN_027E1764)) {
                        return;
                    }
                    block = 21;
                    break;
                case 21:
                    Scheduler.Cycles += 40;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
                    ctx.R1 = 6u;
                    Compare(ctx, ctx.R0, 0u);
                    // Here the flag test works the other way round: a zero flag at R9+20 adds 0
                    // and a nonzero one adds 6 to the halfword at R9+54 before FUN_027E17AC.
                    ctx.R0 = Loads.Halfword(ctx.R9 + 54u);
                    if (ctx.Z) {
                        ctx.R1 = 0u;
                    }
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = ctx.R0 >> 16;
                    Scheduler.Cycles += 22;
                    if (!Call(ctx, 41828356u, Funcs.FUN_027E17AC)) {
                        return;
                    }
                    block = 22;
                    break;
                case 22:
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    // Fetches a fresh record for the success result in the same way as the short
                    // path.
                    if (!Call(ctx, 41828360u, Funcs.FUN_038050B8)) {
                        return;
                    }
                    block = 23;
                    break;
                case 23:
                    Scheduler.Cycles += 128;
                    ctx.R1 = 7u;
                    // The status halfword at R7 becomes 7. The record then gets 8, 0 and 0 at
                    // offsets 0, 2 and 8, plus copies of R7+48 and R7+50 at offsets 44 and 46.
                    Memory.Write16(ctx.R7, (ushort)ctx.R1);
                    Memory.Write16(ctx.R0, (ushort)ctx.R6);
                    Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R5);
                    Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R5);
                    ctx.R1 = Loads.Halfword(ctx.R7 + 48u);
                    Memory.Write16(ctx.R0 + 44u, (ushort)ctx.R1);
                    ctx.R1 = Loads.Halfword(ctx.R7 + 50u);
                    Memory.Write16(ctx.R0 + 46u, (ushort)ctx.R1);
                    Scheduler.Cycles += 4;
                    if (!Call(ctx, 41828400u, Funcs.FUN_0380506C)) {
                        return;
                    }
                    block = 24;
                    break;
                case 24:
                    Scheduler.Cycles += 18;
                    // After FUN_0380506C returns, R4's constant 1 is stored at R7+194, which marks
                    // that the long path finished.
                    Memory.Write16(ctx.R7 + 194u, (ushort)ctx.R4);
                    block = EpilogueBlock;
                    break;
                case EpilogueBlock: {
                    Scheduler.Cycles += 14;
                    // Removing the 696-byte local area leaves SP on the ten words the entry block
                    // saved, R3 first and R14 last.
                    ctx.R13 = ctx.R13 + 696u;
                    uint top = ctx.R13;
                    ctx.R3 = Memory.Read32(top);
                    ctx.R4 = Memory.Read32(top + 4u);
                    ctx.R5 = Memory.Read32(top + 8u);
                    ctx.R6 = Memory.Read32(top + 12u);
                    ctx.R7 = Memory.Read32(top + 16u);
                    ctx.R8 = Memory.Read32(top + 20u);
                    ctx.R9 = Memory.Read32(top + 24u);
                    ctx.R10 = Memory.Read32(top + 28u);
                    ctx.R11 = Memory.Read32(top + 32u);
                    ctx.R14 = Memory.Read32(top + 36u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 10);
                    // The extra 40 brings SP back to its value on entry.
                    ctx.R13 = top + 40u;
                    uint target = ctx.R14;
                    // Jump timing depends on the target's low bit, which selects Thumb or ARM
                    // state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint address = target & 0xFFFFFFFEu;
                    // A restored R14 equal to the captured return address is an ordinary return
                    // and ends the loop.
                    if (address == returnAddress) {
                        block = DoneBlock;
                        break;
                    }
                    // A return address that matches one of this routine's own resume points
                    // restarts that block instead of leaving.
                    block = ReturnBlock(address);
                    if (block >= 0) {
                        break;
                    }
                    // Unsigned wraparound turns this into a single range test: any other address
                    // from 41827826 up to 41827826 + 589 lies inside this routine without being a
                    // known block, and is reported as a jump error.
                    if (address - 41827826u < 590u) {
                        throw Recomp.JumpError("FUN_027E3DF0", 41828412u, target);
                    }
                    uint link = ctx.R14;
                    // Targets outside the routine are dispatched indirectly, then TailJump gets
                    // the restored link value and the original return address.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                    block = DoneBlock;
                    break;
                }
                }
            }
            // Copies bit 0 of R14 into CPSR bit 5 (mask 0xFFFFFFDF clears it first), so the
            // processor state after return matches the Thumb bit of the address it returned
            // through.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);

            // Records the block address and, once the cycle count reaches the scheduler's next
            // event, lets pending events run before the block continues.
            static void Checkpoint(RecompContext ctx, uint address) {
                Recomp.NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, address);
                }
            }

            // Sets N, Z, C and V the way an ARM subtract-compare does; for example 1 vs 2 gives
            // result 0xFFFFFFFF, so N is set and Z and C are clear.
            static void Compare(RecompContext ctx, uint left, uint right) {
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                // Signed overflow happens only when the operands differ in sign and the result's
                // sign differs from left's; for example 0x80000000 − 1 sets V.
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }

            // Sets the link register to the point after the call and keeps the active-call stack
            // balanced around the callee.
            static bool Call(RecompContext ctx, uint returnTo, Action<RecompContext> target) {
                ctx.R14 = returnTo;
                Recomp.PushActiveCall(returnTo);
                target(ctx);
                Recomp.PopActiveCall();
                // False only while unwinding to a point this call cannot resume at; the caller
                // then returns at once.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnTo);
            }

            // Maps a return address to the block that resumes there, or −1 if this routine has no
            // such block; this is a subset of the resume table above.
            static int ReturnBlock(uint address) => address switch {
                41827880u => 0,
                41827892u => 2,
                41827908u => 4,
                41827956u => 6,
                41828036u => 11,
                41828044u => 13,
                41828104u => 15,
                41828288u => 20,
                41828404u => 25,
                _ => -1,
            };
        }
    }
}
