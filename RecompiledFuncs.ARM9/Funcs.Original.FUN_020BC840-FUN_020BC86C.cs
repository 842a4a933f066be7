/*
 * Emulates two ARM9 bitmap routines on a register context, given a base pointer in R0 and a signed
 * bit index n in R1: FUN_020BC840 tests a bit and FUN_020BC86C sets one. Both address the 32-bit
 * words that start four bytes past the base. Each adds fetch, memory and jump cycles to the shared
 * scheduler counter, and runs pending events once that counter reaches NextEvent. Both return
 * through R14 or its stacked copy, pass any other target to IndirectJump and TailJump, and end by
 * copying bit 0 of R14 into the CPSR Thumb bit.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns 1 in R0 if bit n of the bitmap is set, else 0; R1, R2 and R3 are clobbered.
            /// </summary>
            public static void FUN_020BC840(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34326592u);
                // Caller's return address with bit 0 cleared; a return to exactly this address
                // ends the routine normally.
                uint ptr = ctx.R14 & 4294967294u;
                // When a pending resume is taken for address 34326632, the body and its cycle
                // charge are skipped and control goes straight to the return loop.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34326632u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(34326592u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34326624u, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34326592u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34326592u);
                    }
                    // This sequence is a signed divide by 32 that rounds toward zero: the top five
                    // bits of the sign add 31 only for negative n before the arithmetic shift. For
                    // n = 37 the word index is 1, so the byte offset is 4; for n = -1, (-1 + 31)
                    // >> 5 gives 0.
                    ctx.R2 = (uint)((int)ctx.R1 >> 4);
                    ctx.R2 = ctx.R2 >> 27;
                    ctx.R2 = ctx.R1 + ctx.R2;
                    ctx.R2 = (uint)((int)ctx.R2 >> 5);
                    ctx.R2 = ctx.R2 << 2;
                    ctx.R0 = ctx.R0 + ctx.R2;
                    // The sign bit, shift left by 27, subtract and rotate right by 27 give n % 32
                    // with the sign of n. For n = 37 this is 5; for n = -1 the rotate gives -2,
                    // and adding the sign bit below yields -1.
                    ctx.R2 = ctx.R1 >> 31;
                    ctx.R1 = ctx.R1 << 27;
                    // Reads the bitmap word at the base plus 4 plus the word offset.
                    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                    uint minuend = ctx.R1;
                    uint subtrahend = ctx.R2;
                    uint difference = minuend - subtrahend;
                    ctx.C = minuend >= subtrahend;
                    ctx.R1 = difference;
                    ctx.R0 = 27u;
                    ctx.R1 = LibRecomp.Shifter.ROR(ctx.R1, ctx.R0 & 0xFF);
                    ctx.R0 = ctx.R2 + ctx.R1;
                    uint word = ctx.R3;
                    uint offset = 0u;
                    uint sum = word + offset;
                    ctx.C = sum < word;
                    ctx.R1 = sum;
                    // Moves the selected bit down to bit 0; for n = 37 this reads bit 5.
                    ctx.R1 = LibRecomp.Shifter.LSR(ctx.R1, ctx.R0 & 0xFF);
                    ctx.R0 = 1u;
                    ctx.R1 = ctx.R1 & ctx.R0;
                    uint bit = ctx.R1;
                    uint one = 1u;
                    // Compares the isolated bit with 1 as an ARM CMP does, so Z is set only when
                    // the bit was 1.
                    uint result = bit - one;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = bit >= one;
                    ctx.V = ((int)((bit ^ one) & (bit ^ result)) < 0);
                    // A set bit leaves R0 at 1 and charges only the branch cost; a clear bit costs
                    // one more fetch and returns 0.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34326632u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34326624u, 1, true);
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R0 = zero;
                    }
                }
                // A target equal to the caller's address exits the loop, and one equal to 34326632
                // repeats it. One inside this routine raises JumpError, and any other goes through
                // IndirectJump and then TailJump before the loop ends.
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34326624u, 1, true);
                    uint target = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 4294967294u) != ptr)
                    {
                        if ((target & 4294967294u) == 34326632u)
                        {
                            continue;
                        }
                        if ((target & 4294967294u) - 34326594u < 40u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BC840", 34326632u, target);
                        }
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, ptr);
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb state flag, from bit 0 of R14 and keeps every other
                // bit.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 255);
            }

            /// <summary>
            /// Sets bit n in the bitmap and returns the updated word in R0, saving and restoring
            /// R4-R6 on the emulated stack. It has no pending-resume check.
            /// </summary>
            public static void FUN_020BC86C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34326636u);
                uint ptr = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += 3 + LibRecomp.ARM9.CPUTiming.FetchCycles(34326624u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34326656u, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34326636u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34326636u);
                }
                // Pushes R4, R5, R6 and R14 at ascending addresses below SP; the sequential-access
                // saving is subtracted from the cycle count.
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 16;
                NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddress + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(pushAddress + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(pushAddress + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 4, true);
                ctx.R13 = stackPointer - 16;
                // Same divide and remainder sequence as the test routine: R3 becomes the byte
                // offset 4*(n/32), and R1 becomes n % 32 after the add.
                ctx.R4 = ctx.R0 + 4;
                ctx.R0 = (uint)((int)ctx.R1 >> 4);
                ctx.R0 = ctx.R0 >> 27;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 5);
                ctx.R3 = ctx.R0 << 2;
                ctx.R6 = ctx.R1 >> 31;
                ctx.R5 = ctx.R1 << 27;
                uint minuend = ctx.R5;
                uint subtrahend = ctx.R6;
                uint difference = minuend - subtrahend;
                ctx.C = minuend >= subtrahend;
                ctx.R5 = difference;
                ctx.R1 = 27u;
                ctx.R5 = LibRecomp.Shifter.ROR(ctx.R5, ctx.R1 & 0xFF);
                ctx.R0 = 1u;
                uint augend = ctx.R6;
                uint addend = ctx.R5;
                uint sum = augend + addend;
                ctx.C = sum < augend;
                ctx.V = ((int)((augend ^ sum) & (addend ^ sum)) < 0);
                ctx.R1 = sum;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R3);
                // Builds the mask 1 << (n % 32). For n = 37 it is 0x20, which is ORed into the
                // word at base + 8 and stored back.
                uint shifted = LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R0, ctx.R1 & 0xFF, ctx.C);
                ctx.R0 = shifted;
                uint merged = ctx.R0 | ctx.R2;
                ctx.N = (int)merged < 0;
                ctx.Z = merged == 0;
                ctx.R0 = merged;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);
                // Restores R4-R6 and takes the return target from the stacked R14 slot, not from
                // the live register.
                uint popPointer = ctx.R13;
                uint addr = popPointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 8);
                uint target = NTRModern.ARM9.Memory.Read32(addr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = popPointer + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target inside this routine is reported through JumpError; any other foreign
                // target is followed.
                if ((target & 4294967294u) != ptr)
                {
                    if ((target & 4294967294u) - 34326638u < 36u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BC86C", 34326672u, target);
                    }
                    uint link = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, link, ptr);
                }
                // The Thumb flag comes from the live R14, not from the popped target.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
