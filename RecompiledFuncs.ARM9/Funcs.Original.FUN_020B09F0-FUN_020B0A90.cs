/*
 * Runs four Thumb routines on a RecompContext, keeping its registers and condition flags, guest
 * memory and the shared Scheduler cycle count in step as each block executes. FUN_020B0A28 is a
 * leaf test: it returns 1 in R0 when word +12 of the structure in R0 plus the count in R1 is not
 * greater, as signed numbers, than word +4, and 0 otherwise. FUN_020B09F0 and FUN_020B0A3C call
 * that test first. They then pass words +16 and +12 and the count to FUN_0200E468 and advance word
 * +12. On a failed test, FUN_020B09F0 cuts the count to what lies below word +4 or returns 0,
 * while FUN_020B0A3C raises word +4 and may first call FUN_020B03B8. FUN_020B0A90 writes a
 * constant into a structure's first word and calls FUN_020A6260; every routine can be re-entered
 * mid-body through the pending-resume checks and checks each popped return address against the
 * caller's R14.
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
        /// Takes a structure pointer in R0, a value in R1 and a count in R2, and returns in R0 the
        /// count used or 0. Example: with word +4 = 100 and word +12 = 90, a count of 20 fails the
        /// FUN_020B0A28 test because 110 &gt; 100, so it is cut to 100 - 90 = 10. FUN_020B0A28 then
        /// receives R1's value, word +16 plus 90, and 10, word +12 ends at 100 and 10 is returned.
        /// </summary>
        public static void FUN_020B09F0(RecompContext ctx)
        {
            Recomp.NoteEntry(34277872u);
            // target is the caller's return address with its Thumb bit cleared, so each epilogue
            // can compare the popped address with it; for example R14 = 0x1001 gives 0x1000.
            uint target = ctx.R14 & 4294967294u;
            // A pending resume restarts the routine at a block after its prologue, so the stack
            // and R4 to R6 must already hold what the skipped code set; the first
            // TakePendingResume that returns true picks the block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34277886u))
                {
                    goto LAB_020b0a08_fb00;
                }

                if (Recomp.TakePendingResume(34277904u))
                {
                    goto LAB_020b0a10_fb00;
                }

                if (Recomp.TakePendingResume(34277918u))
                {
                    goto LAB_020b0a1e_fb00;
                }
            }

            // The fetch cost of the block is charged before it runs, and pending events are
            // handled only here at entry, not in the later blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(34277856u, 7, true); // 020b09f0_fb00
            Recomp.NoteBlock(ctx, 34277872u); // 020b09f0_fb00
            if (Scheduler.Cycles >= Scheduler.NextEvent) // 020b09f0_fb00
            {
                Recomp.HandleEvents(ctx, 34277872u);
            }

            // R4, R5, R6 and R14 are pushed as one descending block, R4 lowest and the return
            // address on top, which is the order the epilogues read them back in.
            uint stackBase = ctx.R13;
            uint stackAddress = stackBase - 16u;
            Memory.Write32(stackAddress, ctx.R4); // 020b09f0_fb00
            Memory.Write32(stackAddress + 4u, ctx.R5); // 020b09f0_fb00
            Memory.Write32(stackAddress + 8u, ctx.R6); // 020b09f0_fb00
            Memory.Write32(stackAddress + 12u, ctx.R14); // 020b09f0_fb00
            // The value SequentialSaving returns for the four-word transfer is taken off the cycle
            // count; the pops call it with false instead of true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 4, true); // 020b09f0_fb00
            ctx.R13 = stackBase - 16u;
            // The count goes to R4 and R1's value to R6, both kept across the calls, and the count
            // is also placed in R1 as FUN_020B0A28's second argument, with R0 still the structure
            // pointer.
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R1;
            ctx.R1 = ctx.R4;
            // R0 is copied into R5 by adding zero, like a flag-setting move: N and Z follow the
            // value, while C and V always end false because adding zero can neither carry nor
            // overflow.
            uint a = ctx.R0;
            uint b = 0u;
            uint r = a + b;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (int)(((uint)a ^ r) & (b ^ r)) < 0;
            ctx.R5 = r;
            // R14 is set to the resume address plus one, with bit 0 marking Thumb state for the
            // return, and PushActiveCall and PopActiveCall bracket the call with that same resume
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(34277928u, true); // 020b09f0_fb00
            ctx.R14 = 34277887u;
            Recomp.PushActiveCall(34277886u);
            Funcs.FUN_020B0A28(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding after the call and TryResumeAt does not take this resume
            // address, the rest of the routine is skipped and control returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277886u))
            {
                return;
            }

// R0 is FUN_020B0A28's answer; nonzero means the requested count is used unchanged and goes
// straight to the call block.
LAB_020b0a08_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277856u, 1, true) +
                                 CPUTiming.FetchCycles(34277888u, 1, true); // 020b0a08_fb00
            uint tmp0 = ctx.R0;
            ctx.Z = tmp0 == 0u;
            if (ctx.Z == false) // 020b0a08_fb00
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34277904u, true); // 020b0a08_fb00
                goto LAB_020b0a10_fb00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34277888u, 5, true); // 020b0a08_fb00
            ctx.R1 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            // R4 becomes word +4 minus word +12, replacing the count. The signed greater-than test
            // (Z clear and N equal to V) sends any positive difference to the call block. Example:
            // 100 - 90 = 10 continues with 10, while a difference of 0 or below falls through and
            // returns 0.
            ctx.R4 = ctx.R1 - ctx.R0;
            uint lhs = ctx.R4;
            uint rhs = 0u;
            uint diff = lhs - rhs;
            ctx.N = (int)(diff) < 0;
            ctx.Z = diff == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)(((uint)lhs ^ rhs) & (lhs ^ diff)) < 0;
            if (ctx.Z == false && ctx.N == ctx.V) // 020b0a08_fb00
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34277904u, true); // 020b0a08_fb00
                goto LAB_020b0a10_fb00;
            }

            // R0 is set to 0 as the result, then R4, R5, R6 and the return address are read back
            // from where the prologue stored them and R13 rises by 16.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277888u, 2, true); // 020b0a08_fb00
            uint tmp1 = 0u;
            ctx.N = (int)(tmp1) < 0;
            ctx.Z = tmp1 == 0u;
            ctx.R0 = tmp1;
            uint stackBase_0 = ctx.R13;
            uint stackEnd_0 = stackBase_0;
            ctx.R4 = Memory.Read32(stackEnd_0); // 020b0a08_fb00
            ctx.R5 = Memory.Read32(stackEnd_0 + 4u); // 020b0a08_fb00
            ctx.R6 = Memory.Read32(stackEnd_0 + 8u); // 020b0a08_fb00
            uint jumpAddress_0 = Memory.Read32(stackEnd_0 + 12u); // 020b0a08_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackEnd_0, 4, false); // 020b0a08_fb00
            ctx.R13 = stackBase_0 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_0,
                (jumpAddress_0 & 1u) != 0u); // 020b0a08_fb00
            // A popped address equal to target is an ordinary return. Otherwise a known block
            // address continues inside this routine, an address elsewhere in the routine's span
            // raises JumpError, and anything else goes through IndirectJump and then TailJump.
            if ((jumpAddress_0 & ~1u) != target)
            {
                if ((jumpAddress_0 & ~1u) == 34277904u)
                {
                    goto LAB_020b0a10_fb00;
                }

                // The unsigned subtraction makes the span test a single comparison: addresses
                // below 34277874 wrap to huge values and fail. Only the 54 addresses from 34277874
                // up to, but not including, 34277928, where FUN_020B0A28 begins, are reported.
                if ((jumpAddress_0 & ~1u) - 34277874u < 0x36u)
                {
                    throw Recomp.JumpError("FUN_020B09F0", 34277902u, jumpAddress_0);
                }

                // The current R14 is captured before IndirectJump and handed to TailJump with
                // target; after TailJump returns, execution still falls through to the Thumb-bit
                // update.
                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddress_0);
                Recomp.TailJump(ctx, returnTarget, target);
            }

            // CPSR bit 5 (Thumb state) takes bit 0 of the return address, as an interworking branch
            // to the return address would.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (jumpAddress_0 & 1u) << 5, 255); // 020b0a08_fb00
            return;

// FUN_0200E468 receives R6 in R0, the sum of words +16 and +12 in R1, and the count in R2; the
// count is either the requested one or the reduced difference, depending on the path taken.
LAB_020b0a10_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277888u, 7, true); // 020b0a10_fb00
            ctx.R2 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R2 + ctx.R1;
            uint lhs_0 = ctx.R4;
            uint rhs_0 = 0u;
            uint r_0 = lhs_0 + rhs_0;
            ctx.N = (int)(r_0) < 0;
            ctx.Z = r_0 == 0u;
            ctx.C = r_0 < lhs_0;
            ctx.V = (int)(((uint)lhs_0 ^ r_0) & (rhs_0 ^ r_0)) < 0;
            ctx.R2 = r_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true); // 020b0a10_fb00
            ctx.R14 = 34277919u;
            Recomp.PushActiveCall(34277918u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277918u))
            {
                return;
            }

// Word +12 is advanced by the count, so a later FUN_020B0A28 test on this structure sees the new
// value. The count is then returned in R0 and R4 to R6 are restored.
LAB_020b0a1e_fb00:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277888u, 1, true) +
                                 CPUTiming.FetchCycles(34277920u, 4, true); // 020b0a1e_fb00
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            uint lhs_1 = ctx.R4;
            uint rhs_1 = 0u;
            uint r_1 = lhs_1 + rhs_1;
            ctx.N = (int)(r_1) < 0;
            ctx.Z = r_1 == 0u;
            ctx.C = r_1 < lhs_1;
            ctx.V = (int)(((uint)lhs_1 ^ r_1) & (rhs_1 ^ r_1)) < 0;
            ctx.R0 = r_1;
            uint stackBase_1 = ctx.R13;
            uint stackEnd_1 = stackBase_1;
            ctx.R4 = Memory.Read32(stackEnd_1); // 020b0a1e_fb00
            ctx.R5 = Memory.Read32(stackEnd_1 + 4u); // 020b0a1e_fb00
            ctx.R6 = Memory.Read32(stackEnd_1 + 8u); // 020b0a1e_fb00
            uint jumpAddress_1 = Memory.Read32(stackEnd_1 + 12u); // 020b0a1e_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackEnd_1, 4, false); // 020b0a1e_fb00
            ctx.R13 = stackBase_1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_1,
                (jumpAddress_1 & 1u) != 0u); // 020b0a1e_fb00
            // The return check repeats the earlier epilogue's, with this block's own address
            // passed to JumpError.
            if ((jumpAddress_1 & ~1u) != target)
            {
                if ((jumpAddress_1 & ~1u) == 34277904u)
                {
                    goto LAB_020b0a10_fb00;
                }

                if ((jumpAddress_1 & ~1u) - 34277874u < 0x36u)
                {
                    throw Recomp.JumpError("FUN_020B09F0", 34277926u, jumpAddress_1);
                }

                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddress_1);
                Recomp.TailJump(ctx, returnTarget, target);
            }

            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (jumpAddress_1 & 1u) << 5, 255); // 020b0a1e_fb00
        }

        /// <summary>
        /// Leaf test with a structure pointer in R0 and a count in R1; it pushes nothing and
        /// returns straight through R14, leaving R1 and R2 changed. Example: word +12 = 10, count 5
        /// and word +4 = 20 give 15 - 20 = -5, so N is set, V is clear and R0 becomes 1. With word
        /// +4 = 12 the difference is 3 and R0 becomes 0.
        /// </summary>
        public static void FUN_020B0A28(RecompContext ctx)
        {
            Recomp.NoteEntry(34277928u);
            uint target = ctx.R14 & 4294967294u;
            // The only resume point is the block that returns 0, which needs nothing but R14.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34277942u))
            {
                goto LAB_020b0a36_fb00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34277920u, 5, true); // 020b0a28_fb00
            Recomp.NoteBlock(ctx, 34277928u); // 020b0a28_fb00
            if (Scheduler.Cycles >= Scheduler.NextEvent) // 020b0a28_fb00
            {
                Recomp.HandleEvents(ctx, 34277928u);
            }

            // Both loads use R0 as the base, so word +12 has to be fetched before R0 is
            // overwritten with word +4.
            ctx.R2 = Loads.Word(ctx.R0 + 12u);
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R1 = ctx.R2 + ctx.R1;
            uint lhs = ctx.R1;
            uint rhs = ctx.R0;
            uint r = lhs - rhs;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0;
            ctx.C = lhs >= rhs;
            // V is set when the operands differ in sign and the result's sign differs from lhs, so
            // the signed greater-than test stays right even when the subtraction overflows.
            ctx.V = (int)(((uint)lhs ^ rhs) & (lhs ^ r)) < 0;
            if (ctx.Z == false && ctx.N == ctx.V) // 020b0a28_fb00
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34277942u, true); // 020b0a28_fb00
                goto LAB_020b0a36_fb00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34277920u, 2, true); // 020b0a28_fb00
            uint tmp0 = 1u;
            ctx.N = (int)(tmp0) < 0;
            ctx.Z = tmp0 == 0u;
            ctx.R0 = tmp0;
            // With no frame pushed, R14 itself is the return address; the error span covers the 16
            // addresses from 34277930 up to, but not including, 34277946.
            uint jumpAddress_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_0,
                (jumpAddress_0 & 1u) != 0u); // 020b0a28_fb00
            if ((jumpAddress_0 & ~1u) != target)
            {
                if ((jumpAddress_0 & ~1u) == 34277942u)
                {
                    goto LAB_020b0a36_fb00;
                }

                if ((jumpAddress_0 & ~1u) - 34277930u < 0x10u)
                {
                    throw Recomp.JumpError("FUN_020B0A28", 34277940u, jumpAddress_0);
                }

                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddress_0);
                Recomp.TailJump(ctx, returnTarget, target);
            }

            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255); // 020b0a28_fb00
            return;

// The loop repeats only through the goto, when the return address is this block's own address; an
// ordinary return leaves through break.
LAB_020b0a36_fb00:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34277920u, 2, true); // 020b0a36_fb00
                uint tmp1 = 0u;
                ctx.N = (int)(tmp1) < 0;
                ctx.Z = tmp1 == 0u;
                ctx.R0 = tmp1;
                uint jumpAddress_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_1,
                    (jumpAddress_1 & 1u) != 0u); // 020b0a36_fb00
                if ((jumpAddress_1 & ~1u) != target)
                {
                    if ((jumpAddress_1 & ~1u) == 34277942u)
                    {
                        goto LAB_020b0a36_fb00;
                    }

                    if ((jumpAddress_1 & ~1u) - 34277930u < 0x10u)
                    {
                        throw Recomp.JumpError("FUN_020B0A28", 34277944u, jumpAddress_1);
                    }

                    uint returnTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpAddress_1);
                    Recomp.TailJump(ctx, returnTarget, target);
                }

                break;
            }

            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255); // 020b0a36_fb00
        }

        /// <summary>
        /// Takes a structure pointer in R0, a value in R1 and a count in R2, and always ends by
        /// calling FUN_0200E468 and returning the count. When the FUN_020B0A28 test fails, word +4
        /// is raised by R6, the amount by which word +12 plus the count exceeds it. If that total
        /// is also above word +8, FUN_020B03B8 is first called with the structure and the larger of
        /// the total and twice word +4.
        /// </summary>
        public static void FUN_020B0A3C(RecompContext ctx)
        {
            Recomp.NoteEntry(34277948u);
            uint target = ctx.R14 & 4294967294u;
            // The six resume addresses are the three points after calls plus three block starts;
            // the block starts also appear in the epilogue's switch.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34277962u))
                {
                    goto LAB_020b0a4a_fb00;
                }

                if (Recomp.TakePendingResume(34277992u))
                {
                    goto LAB_020b0a62_fb00;
                }

                if (Recomp.TakePendingResume(34277996u))
                {
                    goto LAB_020b0a66_fb00;
                }

                if (Recomp.TakePendingResume(34278000u))
                {
                    goto LAB_020b0aa8_fb00;
                }

                if (Recomp.TakePendingResume(34278006u))
                {
                    goto LAB_020b0aae_fb00;
                }

                if (Recomp.TakePendingResume(34278020u))
                {
                    goto LAB_020b0abc_fb00;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34277920u, 2, true) +
                                 CPUTiming.FetchCycles(34277952u, 5, true); // 020b0a3c_fb00
            Recomp.NoteBlock(ctx, 34277948u); // 020b0a3c_fb00
            if (Scheduler.Cycles >= Scheduler.NextEvent) // 020b0a3c_fb00
            {
                Recomp.HandleEvents(ctx, 34277948u);
            }

            // Six words are pushed, R3 lowest and the return address highest, and R13 drops by 24;
            // the one epilogue reads them back in the same order.
            uint stackBase = ctx.R13;
            uint stackAddress = stackBase - 24u;
            Memory.Write32(stackAddress, ctx.R3); // 020b0a3c_fb00
            Memory.Write32(stackAddress + 4u, ctx.R4); // 020b0a3c_fb00
            Memory.Write32(stackAddress + 8u, ctx.R5); // 020b0a3c_fb00
            Memory.Write32(stackAddress + 12u, ctx.R6); // 020b0a3c_fb00
            Memory.Write32(stackAddress + 16u, ctx.R7); // 020b0a3c_fb00
            Memory.Write32(stackAddress + 20u, ctx.R14); // 020b0a3c_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 6, true); // 020b0a3c_fb00
            ctx.R13 = stackBase - 24u;
            // The count is held in R4, R1's value in R7 and the structure in R5 across all three
            // calls.
            ctx.R4 = ctx.R2;
            ctx.R7 = ctx.R1;
            ctx.R1 = ctx.R4;
            uint a = ctx.R0;
            uint b = 0u;
            uint r = a + b;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (int)(((uint)a ^ r) & (b ^ r)) < 0;
            ctx.R5 = r;
            Scheduler.Cycles += CPUTiming.JumpCycles(34277928u, true); // 020b0a3c_fb00
            ctx.R14 = 34277963u;
            Recomp.PushActiveCall(34277962u);
            Funcs.FUN_020B0A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277962u))
            {
                return;
            }

LAB_020b0a4a_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277952u, 2, true); // 020b0a4a_fb00
            // A nonzero answer skips every adjustment and goes straight to the FUN_0200E468 call.
            uint tmp0 = ctx.R0;
            ctx.Z = tmp0 == 0u;
            if (ctx.Z == false) // 020b0a4a_fb00
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278006u, true); // 020b0a4a_fb00
                goto LAB_020b0aae_fb00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34277952u, 8, true); // 020b0a4a_fb00
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            // R6 is word +12 plus the count minus word +4, and R1 = word +4 + R6, which is word
            // +12 plus the count again; that total is compared, signed, with word +8. Example: +4
            // = 100, +12 = 90, count 20 and +8 = 150 give R6 = 10 and R1 = 110, which is not above
            // 150, so only word +4 changes.
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R6 = ctx.R1 - ctx.R0;
            ctx.R2 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = ctx.R0 + ctx.R6;
            uint lhs = ctx.R1;
            uint rhs = ctx.R2;
            uint diff = lhs - rhs;
            ctx.N = (int)(diff) < 0;
            ctx.Z = diff == 0;
            ctx.V = (int)(((uint)lhs ^ rhs) & (lhs ^ diff)) < 0;
            if (ctx.Z == false && ctx.N == ctx.V) // 020b0a4a_fb00
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34277952u, 1, true) +
                                     CPUTiming.FetchCycles(34277984u, 2, true); // 020b0a4a_fb00
                // R2 becomes twice word +4, and the total is compared with it. Example: a total of
                // 110 with word +4 = 100 is not above 200, so FUN_020B03B8 gets 200; a total of
                // 250 is above 200 and is passed itself.
                ctx.R2 = ctx.R0 << 1;
                uint lhs_0 = ctx.R1;
                uint rhs_0 = ctx.R2;
                uint r_0 = lhs_0 - rhs_0;
                ctx.N = (int)(r_0) < 0;
                ctx.Z = r_0 == 0;
                ctx.V = (int)(((uint)lhs_0 ^ rhs_0) & (lhs_0 ^ r_0)) < 0;
                if (ctx.Z == false && ctx.N == ctx.V) // 020b0a4a_fb00
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34277984u, 2, true); // 020b0a4a_fb00
                    // R0 takes the structure pointer, and R1 still holds the total.
                    uint lhs_1 = ctx.R5;
                    uint rhs_1 = 0u;
                    uint r_1 = lhs_1 + rhs_1;
                    ctx.N = (int)(r_1) < 0;
                    ctx.Z = r_1 == 0u;
                    ctx.C = r_1 < lhs_1;
                    ctx.V = (int)(((uint)lhs_1 ^ r_1) & (rhs_1 ^ r_1)) < 0;
                    ctx.R0 = r_1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34277996u, true); // 020b0a4a_fb00
                    goto LAB_020b0a66_fb00;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(34277992u, true); // 020b0a4a_fb00
                goto LAB_020b0a62_fb00;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34278000u, true); // 020b0a4a_fb00
            goto LAB_020b0aa8_fb00;

LAB_020b0a62_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277984u, 2, true); // 020b0a62_fb00
            // R0 takes the structure pointer and R1 the doubled value from R2.
            ctx.R0 = ctx.R5;
            uint lhs_3 = ctx.R2;
            uint rhs_3 = 0u;
            uint r_3 = lhs_3 + rhs_3;
            ctx.N = (int)(r_3) < 0;
            ctx.Z = r_3 == 0u;
            ctx.C = r_3 < lhs_3;
            ctx.V = (int)(((uint)lhs_3 ^ r_3) & (rhs_3 ^ r_3)) < 0;
            ctx.R1 = r_3;

// Both growth paths meet here and call FUN_020B03B8 with the structure in R0 and the chosen value
// in R1.
LAB_020b0a66_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277984u, 2, true); // 020b0a66_fb00
            Scheduler.Cycles += CPUTiming.JumpCycles(34276280u, true); // 020b0a66_fb00
            ctx.R14 = 34278001u;
            Recomp.PushActiveCall(34278000u);
            Funcs.FUN_020B03B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278000u))
            {
                return;
            }

// Word +4 is loaded fresh from memory after the call, not taken from a register, and R6 is added
// to it.
LAB_020b0aa8_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277984u, 3, true); // 020b0aa8_fb00
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            ctx.R0 = ctx.R0 + ctx.R6;
            Memory.Write32(ctx.R5 + 4u, ctx.R0);

// FUN_0200E468 receives the sum of words +16 and +12 in R0, R7's value in R1 and the count in R2,
// so the first two arguments are swapped compared with FUN_020B09F0's call.
LAB_020b0aae_fb00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34277984u, 5, true) +
                                 CPUTiming.FetchCycles(34278016u, 2, true); // 020b0aae_fb00
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            ctx.R2 = ctx.R4;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint lhs_4 = ctx.R7;
            uint rhs_4 = 0u;
            uint r_4 = lhs_4 + rhs_4;
            ctx.N = (int)(r_4) < 0;
            ctx.Z = r_4 == 0u;
            ctx.C = r_4 < lhs_4;
            ctx.V = (int)(((uint)lhs_4 ^ r_4) & (rhs_4 ^ r_4)) < 0;
            ctx.R1 = r_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true); // 020b0aae_fb00
            ctx.R14 = 34278021u;
            Recomp.PushActiveCall(34278020u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278020u))
            {
                return;
            }

// Word +12 is advanced by the count and the count is returned in R0; then R3 to R7 and the return
// address are popped and R13 rises by 24.
LAB_020b0abc_fb00:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278016u, 5, true); // 020b0abc_fb00
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            uint lhs_5 = ctx.R4;
            uint rhs_5 = 0u;
            uint r_5 = lhs_5 + rhs_5;
            ctx.N = (int)(r_5) < 0;
            ctx.Z = r_5 == 0u;
            ctx.C = r_5 < lhs_5;
            ctx.V = (int)(((uint)lhs_5 ^ r_5) & (rhs_5 ^ r_5)) < 0;
            ctx.R0 = r_5;
            uint stackBase_0 = ctx.R13;
            uint stackEnd_0 = stackBase_0;
            ctx.R3 = Memory.Read32(stackEnd_0); // 020b0abc_fb00
            ctx.R4 = Memory.Read32(stackEnd_0 + 4u); // 020b0abc_fb00
            ctx.R5 = Memory.Read32(stackEnd_0 + 8u); // 020b0abc_fb00
            ctx.R6 = Memory.Read32(stackEnd_0 + 12u); // 020b0abc_fb00
            ctx.R7 = Memory.Read32(stackEnd_0 + 16u); // 020b0abc_fb00
            uint jumpAddress_0 = Memory.Read32(stackEnd_0 + 20u); // 020b0abc_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackEnd_0, 6, false); // 020b0abc_fb00
            ctx.R13 = stackBase_0 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_0,
                (jumpAddress_0 & 1u) != 0u); // 020b0abc_fb00
            if ((jumpAddress_0 & ~1u) != target)
            {
                uint returnTarget;
                // The switch lists the block addresses a return may land on inside this routine.
                // Any other address among the 80 from 34277950 up to, but not including, 34278030
                // raises JumpError.
                switch (jumpAddress_0 & ~1u)
                {
                    case 34277992u: goto LAB_020b0a62_fb00;
                    case 34277996u: goto LAB_020b0a66_fb00;
                    case 34278000u: goto LAB_020b0aa8_fb00;
                    case 34278006u: goto LAB_020b0aae_fb00;
                    default: break;
                }

                if ((jumpAddress_0 & ~1u) - 34277950u < 0x50u)
                {
                    throw Recomp.JumpError("FUN_020B0A3C", 34278028u, jumpAddress_0);
                }

                returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddress_0);
                Recomp.TailJump(ctx, returnTarget, target);
            }

            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (jumpAddress_0 & 1u) << 5, 255); // 020b0abc_fb00
        }

        /// <summary>
        /// Takes a structure pointer in R0, writes a fixed constant into its first word, calls
        /// FUN_020A6260 with word +16 in R0 and word +8 in R1, and returns the same pointer in R0.
        /// </summary>
        public static void FUN_020B0A90(RecompContext ctx)
        {
            Recomp.NoteEntry(34278032u);
            uint target = ctx.R14 & 4294967294u;
            uint stackBase;
            uint stackAddress;
            uint a;
            uint b;
            uint r;
            // The only resume point is after the call, and there R4 must already hold the pointer
            // saved before it.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34278048u))
            {
                goto LAB_020b0aa8_fb00;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34278016u, 8, true); // 020b0a90_fb00
            Recomp.NoteBlock(ctx, 34278032u); // 020b0a90_fb00
            if (Scheduler.Cycles >= Scheduler.NextEvent) // 020b0a90_fb00
            {
                Recomp.HandleEvents(ctx, 34278032u);
            }

            // R4 and the return address are pushed and R13 drops by 8, so R4 can hold the pointer
            // across the call.
            stackBase = ctx.R13;
            stackAddress = stackBase - 8u;
            Memory.Write32(stackAddress, ctx.R4); // 020b0a90_fb00
            Memory.Write32(stackAddress + 4u, ctx.R14); // 020b0a90_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 2, true); // 020b0a90_fb00
            ctx.R13 = stackBase - 8u;
            a = ctx.R0;
            b = 0u;
            r = a + b;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (int)(((uint)a ^ r) & (b ^ r)) < 0;
            ctx.R4 = r;
            // The read cost of the constant is charged at a fixed address before the constant is
            // placed in R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34278052u); // 020b0a90_fb00
            ctx.R0 = 34646084u;
            // Words +8 and +16 lie apart from word 0, so the store between the two loads does not
            // change the arguments.
            ctx.R1 = Loads.Word(ctx.R4 + 8u);
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 16u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34234976u, true); // 020b0a90_fb00
            ctx.R14 = 34278049u;
            Recomp.PushActiveCall(34278048u);
            Funcs.FUN_020A6260(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278048u))
            {
                return;
            }

LAB_020b0aa8_fb00:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278048u, 2, true); // 020b0aa8_fb00
            uint a_0 = ctx.R4;
            uint b_0 = 0u;
            uint r_0 = a_0 + b_0;
            ctx.N = (int)(r_0) < 0;
            ctx.Z = r_0 == 0u;
            ctx.C = r_0 < a_0;
            ctx.V = (int)(((uint)a_0 ^ r_0) & (b_0 ^ r_0)) < 0;
            ctx.R0 = r_0;
            uint stackBase_0 = ctx.R13;
            uint stackEnd_0 = stackBase_0;
            ctx.R4 = Memory.Read32(stackEnd_0); // 020b0aa8_fb00
            uint jumpAddress_0 = Memory.Read32(stackEnd_0 + 4u); // 020b0aa8_fb00
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackEnd_0, 2, false); // 020b0aa8_fb00
            ctx.R13 = stackBase_0 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress_0,
                (jumpAddress_0 & 1u) != 0u); // 020b0aa8_fb00
            if ((jumpAddress_0 & ~1u) != target)
            {
                // No labelled block in this routine is a return destination, so any address among
                // the 22 from 34278034 up to, but not including, 34278056 raises JumpError.
                if ((jumpAddress_0 & ~1u) - 34278034u < 0x16u)
                {
                    throw Recomp.JumpError("FUN_020B0A90", 34278050u, jumpAddress_0);
                }

                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddress_0);
                Recomp.TailJump(ctx, returnTarget, target);
            }

            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (jumpAddress_0 & 1u) << 5, 255); // 020b0aa8_fb00
        }
    }
}
