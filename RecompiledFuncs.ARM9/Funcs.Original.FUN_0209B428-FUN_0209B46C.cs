/*
 * Two Thumb routines run on a recompiled CPU context. The first takes the magnitude of R0 and
 * passes words from a fixed six-word block to FUN_020185C8. It adds the R0:R1 that call returns,
 * with carry, into the block, may call again, and returns a difference in R0. The second stores a
 * byte at offset 0x6C of the structure in R0 and sets or clears bit 5 of the word at 0x68
 * according to R2. Both charge cycles to the scheduler, can resume mid-body at recorded addresses,
 * and check the return address against the caller's link before setting the CPSR Thumb bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

// ReSharper disable InconsistentNaming, RedundantAssignment, RedundantCast
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Computes |R0| into R5, updates the block at R6, and returns R2 minus R5 in R0; R4-R6 are
        /// saved and restored around the body.
        /// </summary>
        public static void FUN_0209B428(RecompContext ctx)
        {
            Recomp.NoteEntry(34190376);
            // The caller's link with the Thumb bit cleared; at exit it decides between a plain
            // return and an indirect jump.
            uint returnTarget = ctx.R14 & 0xfffffffe;
            // A recorded resume address jumps straight to its label and skips the prologue, so the
            // 16-byte frame must already be on the stack for the later pop to read.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34190388))
                {
                    goto L_0209b434;
                }
                if (Recomp.TakePendingResume(34190404))
                {
                    goto L_0209b444;
                }
                if (Recomp.TakePendingResume(34190432))
                {
                    goto L_0209b460;
                }
                if (Recomp.TakePendingResume(34190434))
                {
                    goto L_0209b478;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34190368, 3, true);
            Recomp.NoteBlock(ctx, 34190376);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34190376);
            }
            // Pushes R4, R5, R6 and LR in ascending addresses; the epilogue reads back the same
            // layout before raising SP by 16.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = stackPointer - 16;
            // Adding zero only produces flags: N gives the sign of R0, and V is always false
            // because the sum equals the input.
            uint value = ctx.R0;
            uint addend = 0;
            uint sum = value + addend;
            ctx.N = (int)sum < 0;
            ctx.V = (int)((uint)(value ^ sum) & (addend ^ sum)) < 0;
            ctx.R5 = sum;
            // Multiplying by 0xFFFFFFFF negates modulo 2^32, e.g. R0 = 0xFFFFFFFB (-5) gives R5 =
            // 5; 0x80000000 stays 0x80000000.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34190368, 3, true);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                uint product = ctx.R0 * ctx.R5;
                ctx.R5 = product;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34190388, true);
            }
            L_0209b434:
            Scheduler.Cycles += CPUTiming.FetchCycles(34190368, 6, true) + CPUTiming.FetchCycles(34190400, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34190440);
            // R6 points at a fixed block whose words at offsets 0 through 20 are read and written
            // below.
            ctx.R6 = 34739496;
            // R4 = 2 * R5, e.g. 5 gives 10; it is zero only when R5 is 0 or 0x80000000, and C
            // takes the bit shifted out.
            uint shifted = ctx.R5 << 1;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (int)ctx.R5 < 0;
            ctx.R4 = shifted;
            // Arguments: R0:R1 from offsets 8 and 12, R2:R3 from offsets 0 and 4.
            ctx.R0 = Loads.Word(ctx.R6 + 8);
            ctx.R1 = Loads.Word(ctx.R6 + 12);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R3 = Loads.Word(ctx.R6 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            // The link value is the resume address with bit 0 set for Thumb; the pushed call site
            // lets an unwind re-enter at L_0209b444.
            ctx.R14 = 34190405;
            Recomp.PushActiveCall((uint)34190404);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            // While unwinding toward another frame, this one returns at once and leaves the
            // context untouched.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34190404))
            {
                return;
            }
            L_0209b444:
            Scheduler.Cycles += CPUTiming.FetchCycles(34190400, 8, true);
            ctx.R3 = Loads.Word(ctx.R6 + 16);
            ctx.R2 = Loads.Word(ctx.R6 + 20);
            uint low = ctx.R3;
            uint lowAddend = ctx.R0;
            // 64-bit add of the returned R0:R1 to the words at 16 and 20, e.g. low 0xFFFFFFFF + 1
            // gives 0 with a carry of 1 into the high word.
            uint lowSum = low + lowAddend;
            ctx.C = lowSum < low;
            ctx.R0 = lowSum;
            uint high = ctx.R2;
            ctx.R2 = high + ctx.R1 + (ctx.C ? 1u : 0u);
            // The sum overwrites offsets 0 and 4, the words that were passed as R2:R3.
            Memory.Write32(ctx.R6, ctx.R0);
            Memory.Write32(ctx.R6 + 4, ctx.R2);
            uint remaining = ctx.R4;
            ctx.Z = remaining == 0;
            // With R4 zero the second call is skipped, and R2 keeps the new high word as the value
            // from which R5 is subtracted.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34190434, true);
                goto L_0209b478;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34190400, 6, true);
            // Second call gets R0 = new high word, R1 = 0, R2 = R4, R3 = 0.
            ctx.R0 = ctx.R2;
            ctx.R1 = 0;
            ctx.R3 = 0;
            uint count = ctx.R4;
            uint zero = 0;
            uint countSum = count + zero;
            ctx.N = (int)countSum < 0;
            ctx.Z = countSum == 0;
            ctx.C = countSum < count;
            ctx.V = (int)((uint)(count ^ countSum) & (zero ^ countSum)) < 0;
            ctx.R2 = countSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34190433;
            Recomp.PushActiveCall((uint)34190432);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34190432))
            {
                return;
            }
            L_0209b460:
            Scheduler.Cycles += CPUTiming.FetchCycles(34190432, 1, true);
            // The R1 returned by the second call becomes the minuend.
            ctx.R2 = ctx.R1;
            L_0209b478:
            uint returnAddress;
            uint target;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34190432, 2, true);
                uint left = ctx.R2;
                uint right = ctx.R5;
                // R0 = R2 - R5 is the result; the flags follow ARM subtraction, with C meaning no
                // borrow.
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = (int)((uint)(left ^ right) & (left ^ difference)) < 0;
                ctx.R0 = difference;
                uint savedSp = ctx.R13;
                uint frameBase = savedSp;
                // Restores the caller's R4-R6, so the R5 used just above is lost, and takes the
                // return address from the frame.
                ctx.R4 = Memory.Read32(frameBase);
                ctx.R5 = Memory.Read32(frameBase + 4);
                ctx.R6 = Memory.Read32(frameBase + 8);
                returnAddress = Memory.Read32(frameBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 4, false);
                ctx.R13 = savedSp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A match with the caller's link is the normal return path.
                if ((returnAddress & ~1u) == returnTarget)
                {
                    goto L_return;
                }
                target = returnAddress & ~1u;
                // Return address 34190388 re-enters at L_0209b434, and 34190434 repeats the
                // subtraction and another 16-byte pop.
                if (target == 34190388)
                {
                    goto L_0209b434;
                }
            } while (target == 34190434);
            // Any other address inside this function's own range cannot be dispatched and raises
            // JumpError; outside addresses go through IndirectJump and then TailJump.
            if ((returnAddress & ~1u) - 34190378u < 0x42)
            {
                throw Recomp.JumpError("FUN_0209B428", 34190436, returnAddress);
            }
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, linkRegister, returnTarget);
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, as an ARM
            // interworking return does.
            L_return:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnAddress & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Stores R1's low byte at R0+0x6C and mirrors whether R2 is nonzero into bit 5 of the word
        /// at R0+0x68.
        /// </summary>
        public static void FUN_0209B46C(RecompContext ctx)
        {
            Recomp.NoteEntry(34190444);
            uint returnTarget = ctx.R14 & 0xfffffffe;
            // Resuming at 34190458 skips the byte store and the flag computation, so R3 must
            // already hold the flag.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34190458))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34190432, 6, true);
                Recomp.NoteBlock(ctx, 34190444);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34190444);
                }
                ctx.R3 = ctx.R0;
                ctx.R3 = ctx.R3 + (uint)0x6c;
                Memory.Write8(ctx.R3, (byte)(ctx.R1));
                // R3 becomes 1 unless R2 is zero, e.g. R2 = 7 gives 1 and R2 = 0 gives 0; V is
                // always false when subtracting zero.
                ctx.R3 = 1;
                uint flag = ctx.R2;
                uint zero = 0;
                uint difference = flag - zero;
                ctx.Z = difference == 0;
                ctx.V = (int)((uint)(flag ^ zero) & (flag ^ difference)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34190432, 1, true);
                    ctx.R3 = 0;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34190458, true);
                }
            }
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34190432, 3, true) + CPUTiming.FetchCycles(34190464, 7, true);
                // Reads the word at offset 0x68 and clears bit 5 so the new flag can be ORed in.
                ctx.R2 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = 0x20;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // The shifts keep only bit 0 of R3 and move it to bit 5: R3 = 1 becomes 0x80000000
                // and then 0x20, and R3 = 0 stays 0; C takes bit 25, the last bit shifted out.
                ctx.R1 = ctx.R3 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                uint shifted = ctx.R1 >> 26;
                ctx.C = (ctx.R1 & 0x2000000) != 0;
                ctx.R1 = shifted;
                uint combined = ctx.R1 | ctx.R2;
                ctx.N = (int)combined < 0;
                ctx.Z = combined == 0;
                ctx.R1 = combined;
                // Only bit 5 of the stored word differs from what was read.
                Memory.Write32(ctx.R0 + 104, ctx.R1);
                // A leaf routine: it returns through R14 directly, with no stack frame.
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != returnTarget)
                {
                    // Address 34190458 repeats the bit update, other in-range addresses throw, and
                    // outside ones are followed by indirect and tail jumps.
                    if ((returnAddress & ~1u) == 34190458)
                    {
                        continue;
                    }
                    if ((returnAddress & ~1u) - 34190446u < 0x20)
                    {
                        throw Recomp.JumpError("FUN_0209B46C", 34190476, returnAddress);
                    }
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, linkRegister, returnTarget);
                }

                break;
            } while (true);

            // The Thumb bit in CPSR is taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
