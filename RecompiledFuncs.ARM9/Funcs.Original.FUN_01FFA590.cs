/*
 * Runs an ARM9 routine as a loop over labelled blocks that read and write registers in a shared
 * RecompContext, charging cycles to the scheduler as it goes. The routine picks an entry from a
 * table of two-component entries, using R1 with its low 12 bits dropped as the position, and
 * writes the two results to the words at the caller's R0 (kept in R5) and R0+4. Bits of the header
 * word at R2 choose whether each position step maps to a whole, half or quarter entry, and whether
 * entries hold signed halfwords or words. Positions between entries are filled by averaging
 * neighbours or by 3:1 weighting. Entry pushes six registers onto the stack at R13, and the shared
 * return helper pops them and decides where control goes next.
 */
using Cpu = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Block labels at which a pending resume may restart the function, tried in this order at
        /// entry; 33531444 and 33531474 are the labels just after the two FUN_020185C8 calls.
        /// </summary>
        private static readonly uint[] FUN_01FFA590_ResumePoints = {
            33531330u, 33531334u, 33531338u, 33531354u, 33531372u,
            33531376u, 33531424u, 33531444u, 33531474u, 33531494u,
            33531498u, 33531500u, 33531524u, 33531538u, 33531578u,
        };

        /// <summary>
        /// Inputs as read below: R0 is the output address, R1 the position, R2 the header address,
        /// and R3 the table base to which the word at R2+4 is added. The return helper restores R3
        /// to R7 from the stack.
        /// </summary>
        public static void FUN_01FFA590(LibRecomp.RecompContext ctx) {
            Cpu.NoteEntry(33531280u);
            // Captures the return address with bit 0 cleared before any call block overwrites
            // ctx.R14; the return helper compares the popped address against this value to detect
            // a plain return.
            uint R14 = ctx.R14 & ~1u;
            uint block = 33531280u;
            // With a resume pending, the first listed point that TakePendingResume accepts becomes
            // the starting block; if none does, execution starts at the entry block.
            if (Cpu.HasPendingResume) {
                foreach (uint point in FUN_01FFA590_ResumePoints) {
                    if (Cpu.TakePendingResume(point)) {
                        block = point;
                        break;
                    }
                }
            }
            // Each case runs one block and sets block to its successor; 0 from the return helper
            // ends the loop.
            while (block != 0u) {
                switch (block) {
                    case 33531280u: {
                        // Charges the block's base cost first; when the running count reaches
                        // NextEvent, HandleEvents runs before any of the block's memory work.
                        NTRModern.ARM9.Scheduler.Cycles += 10;
                        Cpu.NoteBlock(ctx, 33531280u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            Cpu.HandleEvents(ctx, 33531280u);
                        }
                        // Stores R3 to R7 and R14 in six consecutive words below R13 and then
                        // lowers R13 by 0x18 (6 × 4). The return helper reads them back in the
                        // same order.
                        uint r13 = ctx.R13;
                        uint address = r13 - 0x18;
                        NTRModern.ARM9.Memory.Write32(address, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(address + 4, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(address + 8, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(address + 12, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(address + 16, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(address + 20, ctx.R14);
                        // Subtracts the sequential-access saving for the six-word store from the
                        // cycles already charged.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 6, true);
                        ctx.R13 = r13 - 0x18;
                        // R5 keeps the output address for the rest of the function; R4 becomes the
                        // table base, R3 plus the word at R2+4.
                        ctx.R5 = ctx.R0;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
                        // The arithmetic shift drops the low 12 bits of R1 and keeps its sign, so
                        // a negative position compares as a large unsigned value in the range
                        // checks below. Example: R1 = 0x5800 gives index 5.
                        ctx.R6 = (uint)((int)ctx.R1 >> 12);
                        ctx.R4 = ctx.R3 + ctx.R0;
                        ctx.R0 = 3;
                        // R1 now holds the header word and stays live through later blocks, which
                        // test its bit 29 to choose halfword or word entries.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                        // 3 << 30 masks bits 31 and 30; when both are clear, the index is used
                        // unchanged and control goes straight to the single-entry block 33531500.
                        ctx.R0 = ctx.R0 << 30;
                        ctx.Z = (ctx.R0 & ctx.R1) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531500u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 8;
                        // R0 becomes bits 16 to 28 of the header, used below as the upper bound
                        // for the index checks.
                        ctx.R0 = 0x1FFF0000;
                        ctx.R2 = 1;
                        ctx.R0 = ctx.R0 & ctx.R1;
                        // Bit 30 set selects half steps; when it is clear, bit 31 is set and
                        // quarter steps are handled at 33531338.
                        ctx.R2 = ctx.R2 << 30;
                        ctx.R0 = ctx.R0 >> 16;
                        ctx.Z = (ctx.R2 & ctx.R1) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531338u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        ctx.R2 = 1;
                        // An even index maps to the single entry index/2 at 33531334; an odd index
                        // falls on a midpoint.
                        ctx.Z = (ctx.R2 & ctx.R6) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531334u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        uint left = ctx.R6;
                        uint right = ctx.R0;
                        // !C || Z means R6 <= R0 unsigned. Example: R6 = 5 and R0 = 10 go to
                        // 33531330, which averages entries 2 and 3.
                        ctx.Z = left - right == 0;
                        ctx.C = left >= right;
                        if (!ctx.C || ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531330u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        // Odd index above the bound: R6 becomes R0/2 + 1 and that single entry is
                        // copied. Example: R6 = 13 and R0 = 10 give entry 6.
                        ctx.R0 = ctx.R0 >> 1;
                        ctx.R6 = ctx.R0 + 1;
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531500u;
                        break;
                    }

                    case 33531330u: {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        // The first entry of the pair is index/2 rounded down; 33531538 averages
                        // it with the next one.
                        ctx.R2 = ctx.R6 >> 1;
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531538u;
                        break;
                    }

                    case 33531334u: {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        // Even index under half steps copies entry index/2, e.g. index 4 gives
                        // entry 2.
                        ctx.R6 = ctx.R6 >> 1;
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531500u;
                        break;
                    }

                    case 33531338u: {
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        // R2 keeps the index modulo 4. Zero means an exact entry, index/4, which
                        // is copied via 33531498.
                        ctx.R2 = 3;
                        uint logicalResult = ctx.R2 & ctx.R6;
                        ctx.Z = logicalResult == 0;
                        ctx.R2 = logicalResult;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531498u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        uint left = ctx.R6;
                        uint right = ctx.R0;
                        // In range (R6 <= R0 unsigned) goes to 33531354 for the fraction.
                        // Otherwise R6 becomes R0/4 plus the index modulo 4. Example: R6 = 13 and
                        // R0 = 10 give 2 + 1, entry 3.
                        ctx.Z = left - right == 0;
                        ctx.C = left >= right;
                        if (!ctx.C || ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531354u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        ctx.R0 = ctx.R0 >> 2;
                        ctx.R6 = ctx.R0 + ctx.R2;
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531500u;
                        break;
                    }

                    case 33531354u: {
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        ctx.R0 = 1;
                        // The index modulo 4 is 1, 2 or 3 here. Bit 0 clear means 2, a midpoint
                        // averaged via 33531494.
                        ctx.Z = (ctx.R0 & ctx.R6) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531494u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        ctx.R0 = 2;
                        ctx.Z = (ctx.R0 & ctx.R6) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531372u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 3;
                        // For modulo 3, R2 = index/4 and R3 = R2 + 1, so block 33531376 gives
                        // entry R3 three times the weight of R2. Example: index 7 gives 3 × entry
                        // 2 + entry 1.
                        ctx.R2 = ctx.R6 >> 2;
                        ctx.R3 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R2, 1);
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531376u;
                        break;
                    }

                    case 33531372u: {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        // For modulo 1, R3 = index/4 and R2 = R3 + 1, so the earlier entry gets
                        // weight 3. Example: index 5 gives 3 × entry 1 + entry 2.
                        ctx.R3 = ctx.R6 >> 2;
                        ctx.R2 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R3, 1);
                        block = 33531376u;
                        break;
                    }

                    case 33531376u: {
                        NTRModern.ARM9.Scheduler.Cycles += 4;
                        ctx.R0 = 2;
                        ctx.R0 = ctx.R0 << 28;
                        // Bit 29 of the header selects four-byte entries of two signed halfwords.
                        // When it is clear, 33531424 handles eight-byte entries of two words.
                        ctx.Z = (ctx.R0 & ctx.R1) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531424u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 21;
                        ctx.R1 = ctx.R3 << 2;
                        ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                        ctx.R0 = ctx.R2 << 2;
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        // R2 = (3 × R6 + R3) >> 2 with an arithmetic shift, rounding toward
                        // negative infinity. Example: 10 and 2 give 32 >> 2 = 8.
                        ctx.R2 = ctx.R6 << 1;
                        ctx.R2 = ctx.R6 + ctx.R2;
                        ctx.R2 = ctx.R3 + ctx.R2;
                        ctx.R2 = (uint)((int)ctx.R2 >> 2);
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R2);
                        // The second component uses the halfwords at offset 2 of the same two
                        // entries, combined the same way and written to R5+4.
                        ctx.R2 = ctx.R4 + ctx.R1;
                        ctx.R1 = 2;
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                        ctx.R0 = ctx.R4 + ctx.R0;
                        ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
                        ctx.R0 = ctx.R2 << 1;
                        ctx.R0 = ctx.R2 + ctx.R0;
                        ctx.R0 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R1, ctx.R0);
                        ctx.R0 = FUN_01FFA590_ShiftRightSetFlags(ctx, ctx.R0, 2);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
                        // Pops the saved registers and continues wherever the popped return
                        // address leads.
                        block = FUN_01FFA590_Return(ctx, R14, 33531422u);
                        break;
                    }

                    case 33531424u: {
                        NTRModern.ARM9.Scheduler.Cycles += 10;
                        // Word entries are eight bytes, so indices shift by 3. The offset of entry
                        // R3 is saved at [R13] because it is needed again after the call; R7 keeps
                        // the offset of entry R2.
                        ctx.R0 = ctx.R3 << 3;
                        ctx.R7 = ctx.R2 << 3;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R7);
                        // Before the call, R1:R0 becomes the sign-extended entry word and R3:R2
                        // the constant 3. N and Z are set to fixed values, and C is taken from bit
                        // 30 of the word.
                        uint signWord = (uint)((int)ctx.R0 >> 31);
                        ctx.C = (ctx.R0 & 0x40000000u) != 0;
                        ctx.R1 = signWord;
                        ctx.R2 = 3;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R3 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                        // The return address 33531445 has bit 0 set. PushActiveCall and
                        // PopActiveCall bracket the call with the resume label 33531444.
                        ctx.R14 = 33531445u;
                        Cpu.PushActiveCall(33531444u);
                        Funcs.FUN_020185C8(ctx);
                        Cpu.PopActiveCall();
                        // If IsUnwinding is set after the call and TryResumeAt rejects 33531444,
                        // the function returns at once, without the register restore the return
                        // helper would do.
                        if (Cpu.IsUnwinding && !Cpu.TryResumeAt(33531444u)) {
                            return;
                        }
                        block = 33531444u;
                        break;
                    }

                    case 33531444u: {
                        NTRModern.ARM9.Scheduler.Cycles += 15;
                        // Adds the sign-extended R6 to the pair R1:R0 with carry into the high
                        // word, then keeps bits 2 to 33 of the sum: the low word >> 2, with the
                        // high word's low two bits placed on top. Example: a sum of 0x1_00000008
                        // gives 0x40000002.
                        ctx.R2 = (uint)((int)ctx.R6 >> 31);
                        uint lowSum = ctx.R0 + ctx.R6;
                        ctx.C = lowSum < ctx.R0;
                        ctx.R3 = lowSum;
                        ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 1u : 0u);
                        ctx.R0 = ctx.R1 << 30;
                        ctx.R1 = ctx.R3 >> 2;
                        ctx.R1 = ctx.R1 | ctx.R0;
                        // Reloads the saved offset of entry R3 to fetch its second word at +4 for
                        // the second call.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
                        ctx.R0 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R4, ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
                        ctx.R2 = 3;
                        uint signWord = (uint)((int)ctx.R0 >> 31);
                        ctx.C = (ctx.R0 & 0x40000000u) != 0;
                        ctx.R1 = signWord;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R3 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                        ctx.R14 = 33531475u;
                        Cpu.PushActiveCall(33531474u);
                        Funcs.FUN_020185C8(ctx);
                        Cpu.PopActiveCall();
                        if (Cpu.IsUnwinding && !Cpu.TryResumeAt(33531474u)) {
                            return;
                        }
                        block = 33531474u;
                        break;
                    }

                    case 33531474u: {
                        NTRModern.ARM9.Scheduler.Cycles += 11;
                        // Repeats the 64-bit sum and shift for the second component, using the
                        // second word of entry R2 (offset in R7), and writes it to R5+4. Flags are
                        // recorded as the shift and OR leave them.
                        ctx.R2 = ctx.R4 + ctx.R7;
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
                        ctx.R2 = (uint)((int)ctx.R3 >> 31);
                        uint lowSum = ctx.R0 + ctx.R3;
                        ctx.C = lowSum < ctx.R0;
                        ctx.R3 = lowSum;
                        uint carryIn = ctx.C ? 1u : 0u;
                        uint highSum = ctx.R1 + ctx.R2 + carryIn;
                        ctx.V = (int)((ctx.R1 ^ highSum) & (ctx.R2 ^ highSum)) < 0;
                        ctx.R1 = highSum;
                        ctx.R0 = ctx.R1 << 30;
                        uint shifted = ctx.R3 >> 2;
                        ctx.C = (ctx.R3 & 2u) != 0;
                        ctx.R1 = shifted;
                        uint combined = ctx.R1 | ctx.R0;
                        ctx.N = (int)combined < 0;
                        ctx.Z = combined == 0;
                        ctx.R1 = combined;
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R1);
                        block = FUN_01FFA590_Return(ctx, R14, 33531492u);
                        break;
                    }

                    case 33531494u: {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        // Midpoint under quarter steps: the pair to average starts at index/4.
                        // Example: index 6 gives entries 1 and 2.
                        ctx.R2 = ctx.R6 >> 2;
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        block = 33531538u;
                        break;
                    }

                    case 33531498u: {
                        NTRModern.ARM9.Scheduler.Cycles += 1;
                        // An exact quarter step copies entry index/4, e.g. index 8 gives entry 2.
                        ctx.R6 = ctx.R6 >> 2;
                        block = 33531500u;
                        break;
                    }

                    case 33531500u: {
                        // Copies one entry unchanged. With bit 29 set, the entry is two signed
                        // halfwords at index × 4, each widened to a word; otherwise 33531524
                        // copies the two words at index × 8.
                        NTRModern.ARM9.Scheduler.Cycles += 4;
                        ctx.R0 = 2;
                        ctx.R0 = ctx.R0 << 28;
                        ctx.Z = (ctx.R0 & ctx.R1) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531524u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 9;
                        ctx.R1 = ctx.R6 << 2;
                        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R1);
                        uint baseValue = ctx.R4;
                        uint offset = ctx.R1;
                        uint sum = baseValue + offset;
                        // Flags here are recorded from the address add; N and Z are then set to
                        // fixed values.
                        ctx.C = sum < baseValue;
                        ctx.V = (int)((baseValue ^ sum) & (offset ^ sum)) < 0;
                        ctx.R1 = sum;
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R0 = 2;
                        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
                        block = FUN_01FFA590_Return(ctx, R14, 33531522u);
                        break;
                    }

                    case 33531524u: {
                        NTRModern.ARM9.Scheduler.Cycles += 8;
                        // For an eight-byte entry, the words at +0 and +4 go to R5 and R5+4.
                        ctx.R1 = ctx.R6 << 3;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R1);
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                        uint baseValue = ctx.R4;
                        uint offset = ctx.R1;
                        uint sum = baseValue + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseValue;
                        ctx.V = (int)((baseValue ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
                        block = FUN_01FFA590_Return(ctx, R14, 33531536u);
                        break;
                    }

                    case 33531538u: {
                        NTRModern.ARM9.Scheduler.Cycles += 4;
                        ctx.R0 = 2;
                        ctx.R0 = ctx.R0 << 28;
                        ctx.Z = (ctx.R0 & ctx.R1) == 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += 2;
                            block = 33531578u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 17;
                        // Averages entry R2 with the next entry four bytes on: (first + second) >>
                        // 1 with an arithmetic shift for each halfword component. Example: -3 and
                        // 0 give -2.
                        ctx.R0 = ctx.R2 << 2;
                        ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R2 = ctx.R4 + ctx.R0;
                        ctx.R0 = 4;
                        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R0 = ctx.R1 + ctx.R0;
                        ctx.R0 = (uint)((int)ctx.R0 >> 1);
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                        ctx.R0 = 2;
                        ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R0 = 6;
                        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R0 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R1, ctx.R0);
                        ctx.R0 = FUN_01FFA590_ShiftRightSetFlags(ctx, ctx.R0, 1);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
                        block = FUN_01FFA590_Return(ctx, R14, 33531576u);
                        break;
                    }

                    case 33531578u: {
                        NTRModern.ARM9.Scheduler.Cycles += 14;
                        // Word form of the average: entries are eight bytes, so the neighbour's
                        // components sit at +8 and +12.
                        ctx.R0 = ctx.R2 << 3;
                        ctx.R2 = ctx.R4 + ctx.R0;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8);
                        ctx.R0 = ctx.R1 + ctx.R0;
                        ctx.R0 = (uint)((int)ctx.R0 >> 1);
                        NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 12);
                        ctx.R0 = FUN_01FFA590_AddSetOverflow(ctx, ctx.R1, ctx.R0);
                        ctx.R0 = FUN_01FFA590_ShiftRightSetFlags(ctx, ctx.R0, 1);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
                        block = FUN_01FFA590_Return(ctx, R14, 33531602u);
                        break;
                    }

                    // A block value with no case ends the function without popping the saved
                    // registers.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// A wrapping 32-bit add that records only signed overflow in V; C, N and Z keep their
        /// values. Example: 0x7FFFFFFF + 1 sets V.
        /// </summary>
        private static uint FUN_01FFA590_AddSetOverflow(LibRecomp.RecompContext ctx, uint left, uint right) {
            uint sum = left + right;
            ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
            return sum;
        }

        private static uint FUN_01FFA590_ShiftRightSetFlags(LibRecomp.RecompContext ctx, uint value, int amount) {
            // Arithmetic right shift that sets N and Z from the result and C from the last bit
            // shifted out, bit amount−1 of the input. Callers pass 1 or 2. Example: 7 >> 2 gives
            // 1, with C set from bit 1.
            uint result = (uint)((int)value >> amount);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = (value & (1u << (amount - 1))) != 0;
            return result;
        }

        private static uint FUN_01FFA590_Return(LibRecomp.RecompContext ctx, uint returnTarget, uint errorAddress) {
            // Reads back the six words pushed at entry, in the same order, and raises R13 by 0x18.
            // The sixth word is the address to continue at, with bit 0 carrying the mode.
            uint r13 = ctx.R13;
            uint address = r13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(address + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(address + 16);
            uint newPC = NTRModern.ARM9.Memory.Read32(address + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 6, false);
            ctx.R13 = r13 + 0x18;
            // Charges the jump cost, passing whether bit 0 of the popped address is set.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
            uint target = newPC & ~1u;
            // A popped address equal to the entry-time R14 is a plain return; any other address is
            // dispatched here.
            if (target != returnTarget) {
                // Block starts of this function continue the dispatch loop, with no CPSR write.
                switch (target) {
                    case 33531330u:
                    case 33531334u:
                    case 33531338u:
                    case 33531354u:
                    case 33531372u:
                    case 33531376u:
                    case 33531424u:
                    case 33531494u:
                    case 33531498u:
                    case 33531500u:
                    case 33531524u:
                    case 33531538u:
                    case 33531578u:
                        return target;
                }
                // Other targets from 33531282 up to but not including 33531608 are not block
                // starts and throw, reporting errorAddress and the popped address.
                if (target - 33531282u < 326u) {
                    throw Cpu.JumpError("FUN_01FFA590", errorAddress, newPC);
                }
                // Targets outside that range go through IndirectJump, then TailJump with the R14
                // read beforehand and the expected return target. The CPSR write and the loop end
                // below also apply afterwards.
                uint returnAddress = ctx.R14;
                Cpu.IndirectJump(ctx, newPC);
                Cpu.TailJump(ctx, returnAddress, returnTarget);
            }
            // Sets CPSR bit 5 from bit 0 of the return address. Returning 0 ends the dispatch loop.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (newPC & 1u) << 5, 255);
            return 0u;
        }
    }

}
