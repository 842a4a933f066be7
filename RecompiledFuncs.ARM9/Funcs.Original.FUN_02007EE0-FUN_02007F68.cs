/*
 * Emulates seven guest routines at fixed addresses from 0x02007ee0 upward. Each one is a static
 * method that works on a shared RecompContext (registers and NZCV flags), on guest memory through
 * Memory and Loads, and on a global cycle count in Scheduler. Every method charges CPUTiming
 * cycles, services scheduler events that have come due, and then runs its body. Calls to other
 * routines set R14 to a link value, are bracketed by PushActiveCall and PopActiveCall, and can
 * return early while unwinding; a later entry then jumps straight to the matching label. Returns
 * go through an address taken from R14 or the stack: the caller's address exits normally,
 * addresses inside the method go to its labels or throw JumpError, and any other address goes to
 * IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable IDE1006 // Naming Styles

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and returns in R0 either 0 or the word found at R4+28,
        /// where R4 is the pointer loaded from R0+32. When bit value 2 of the word at R0+20 is set,
        /// it calls FUN_02006AB4. If FUN_02007F38 then reports bit value 4 set, it clears that bit,
        /// takes the word at +28, copies +20 to +4 and +24 to +12, and zeroes +28. A nonzero
        /// FUN_02006AB4 result then leads to a call to FUN_02006B24.
        /// </summary>
        public static void FUN_02007EE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007ee0U);
            // This is R14 at entry with bit 0 cleared; a later return address that matches it ends
            // the method normally instead of being dispatched.
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            // On re-entry after an unwind, execution jumps directly to the label after the
            // interrupted call and skips the prologue, so R13 and the saved words are used as they
            // stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007ef2U)) goto L_ret02007ef2;
                if (Recomp.TakePendingResume(0x02007ef4U)) goto L_ret02007ef4;
                if (Recomp.TakePendingResume(0x02007f00U)) goto L_ret02007f00;
                if (Recomp.TakePendingResume(0x02007f08U)) goto L_ret02007f08;
                if (Recomp.TakePendingResume(0x02007f22U)) goto L_ret02007f22;
                if (Recomp.TakePendingResume(0x02007f2cU)) goto L_ret02007f2c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ee0U, 7, true);
            Recomp.NoteBlock(ctx, 0x02007ee0U);
            // Scheduler events that have come due are serviced before the block body runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007ee0U);
            var r13 = ctx.R13;
            var r13p = (uint)(r13 - 24U);
            // Saves R3–R7 and R14 upward from R13-24, with the lowest register at the lowest
            // address. For example, R13 = 0x1000 puts R3 at 0x0FE8 and R14 at 0x0FFC, and the
            // epilogue reads them back in the same layout.
            Memory.Write32(r13p, ctx.R3);
            Memory.Write32(r13p + 4, ctx.R4);
            Memory.Write32(r13p + 8, ctx.R5);
            Memory.Write32(r13p + 12, ctx.R6);
            Memory.Write32(r13p + 16, ctx.R7);
            Memory.Write32(r13p + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p, 6, true);
            ctx.R13 = (uint)(r13 - 24U);
            // R5 keeps the object pointer for the whole routine because R0 is reused for arguments
            // and results.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 20U);
            ctx.R0 = 2U;
            // R6 holds the return value and stays 0 unless the bit-4 branch below loads it.
            ctx.R6 = 0U;
            var andResult = ctx.R0 & ctx.R1;
            ctx.Z = andResult == 0;
            // Both arms leave R0 as 0 or 1 following bit value 2: a clear bit gives R0 = R6 = 0 at
            // L_ret02007ef2, and a set bit gives R0 = 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007ef2U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ee0U, 2, true);
                ctx.R0 = 1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007ef4U, true);
                goto L_ret02007ef4;
            }
            L_ret02007ef2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ee0U, 1, true);
            ctx.R0 = ctx.R6;
            L_ret02007ef4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ee0U, 2, true);
            var ti = ctx.R0;
            ctx.Z = ti == 0U;
            // With the bit clear nothing else runs, and the epilogue returns R6, which is 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f2cU, true);
                goto L_ret02007f2c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007ee0U, 4, true);
            var addOp1 = ctx.R5;
            var addOp2 = (uint)(0U);
            // Adding zero copies R5 into R0 and sets N and Z from the value. C and V always end up
            // false, because a sum with 0 never wraps; the later add-zero blocks work the same
            // way.
            var addResult = (uint)(addOp1 + addOp2);
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0;
            ctx.C = addResult < addOp1;
            ctx.V = (int)((addOp1 ^ addResult) & (addOp2 ^ addResult)) < 0;
            ctx.R0 = addResult;
            // R4 takes the pointer at +32, which the bit-4 branch below dereferences after the two
            // calls.
            ctx.R4 = Loads.Word(ctx.R5 + 32U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006ab4U, true);
            // The link value is the resume address plus 1, with bit 0 marking a Thumb return.
            // PushActiveCall and TryResumeAt use the even address 0x02007f00, which names
            // L_ret02007f00.
            ctx.R14 = 0x02007f01U;
            Recomp.PushActiveCall(0x02007f00U);
            Funcs.FUN_02006AB4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not accept this address, the method
            // returns at once and leaves the rest of the unwind to its own caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f00U))
                return;
            L_ret02007f00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f00U, 4, true);
            // R7 keeps FUN_02006AB4's result and later decides whether FUN_02006B24 runs.
            ctx.R7 = ctx.R0;
            var addOp3 = ctx.R5;
            var addOp4 = (uint)(0U);
            var addResult2 = (uint)(addOp3 + addOp4);
            ctx.N = (int)addResult2 < 0;
            ctx.Z = addResult2 == 0;
            ctx.C = addResult2 < addOp3;
            ctx.V = (int)((addOp3 ^ addResult2) & (addOp4 ^ addResult2)) < 0;
            ctx.R0 = addResult2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f38U, true);
            ctx.R14 = 0x02007f09U;
            Recomp.PushActiveCall(0x02007f08U);
            Funcs.FUN_02007F38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f08U))
                return;
            L_ret02007f08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f00U, 2, true);
            var ti5 = ctx.R0;
            ctx.Z = ti5 == 0U;
            // FUN_02007F38 returns 1 when bit value 4 of the word at R5+20 is set and 0 otherwise.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f22U, true);
                goto L_ret02007f22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f00U, 10, true) + CPUTiming.FetchCycles(0x02007f20U, 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 20U);
            ctx.R0 = 4U;
            // Clears bit value 4 by masking with ~4; for example, 0x0000000E becomes 0x0000000A.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5 + 20U, ctx.R1);
            // Takes the word at R4+28 as the return value before it is zeroed below; swapping
            // these two steps would return 0.
            ctx.R6 = Loads.Word(ctx.R4 + 28U);
            ctx.R0 = Loads.Word(ctx.R4 + 20U);
            Memory.Write32(ctx.R4 + 4U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 24U);
            Memory.Write32(ctx.R4 + 12U, ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 28U, ctx.R0);
            // This label is also reached straight from the bit-4 test when FUN_02007F38 returns 0,
            // so the R7 check runs in both cases.
            L_ret02007f22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f20U, 2, true);
            var ti6 = ctx.R7;
            ctx.Z = ti6 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f2cU, true);
                goto L_ret02007f2c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f20U, 3, true);
            var addOp5 = ctx.R5;
            var addOp6 = (uint)(0U);
            var addResult3 = (uint)(addOp5 + addOp6);
            ctx.N = (int)addResult3 < 0;
            ctx.Z = addResult3 == 0;
            ctx.C = addResult3 < addOp5;
            ctx.V = (int)((addOp5 ^ addResult3) & (addOp6 ^ addResult3)) < 0;
            ctx.R0 = addResult3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006b24U, true);
            ctx.R14 = 0x02007f2dU;
            Recomp.PushActiveCall(0x02007f2cU);
            Funcs.FUN_02006B24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f2cU))
                return;
            // Declared before the label so that the loop, the range check and L_exit all see the
            // popped return address.
            uint switch5, jumpTarget;
            L_ret02007f2c:
            do
            {
                // In the epilogue, R0 = R6 becomes the return value, the six saved words are
                // reloaded, and R13 moves back up by 24.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007f20U, 2, true);
                var addOp7 = ctx.R6;
                var addOp8 = (uint)(0U);
                var addResult4 = (uint)(addOp7 + addOp8);
                ctx.N = (int)addResult4 < 0;
                ctx.Z = addResult4 == 0;
                ctx.C = addResult4 < addOp7;
                ctx.V = (int)((addOp7 ^ addResult4) & (addOp8 ^ addResult4)) < 0;
                ctx.R0 = addResult4;
                var r13_4 = ctx.R13;
                var r13p2 = r13_4;
                ctx.R3 = Memory.Read32(r13p2);
                ctx.R4 = Memory.Read32(r13p2 + 4);
                ctx.R5 = Memory.Read32(r13p2 + 8);
                ctx.R6 = Memory.Read32(r13p2 + 12);
                ctx.R7 = Memory.Read32(r13p2 + 16);
                // The saved R14 is not put back in a register; it becomes the return address.
                switch5 = Memory.Read32(r13p2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p2, 6, false);
                ctx.R13 = r13_4 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(switch5, (switch5 & 1) != 0);
                if ((switch5 & ~1U) == returnTarget)
                    goto L_exit;
                jumpTarget = switch5 & ~1U;
                // A return address inside this routine jumps to the matching label, and 0x02007f2c
                // repeats the epilogue through the loop condition.
                if (jumpTarget <= 0x02007ef4U)
                {
                    switch (jumpTarget)
                    {
                        case 0x02007ef2U:
                            goto L_ret02007ef2;
                        case 0x02007ef4U:
                            goto L_ret02007ef4;
                    }
                }
                else if (jumpTarget == 0x02007f22U)
                {
                    goto L_ret02007f22;
                }
            } while (jumpTarget == 0x02007f2cU);
            // Unsigned subtraction lets one check cover 0x02007ee2 through 0x02007f2f. For
            // example, 0x02007f2f gives 77 < 78, while an address below 0x02007ee2 wraps to a huge
            // value and fails the check. Any address in this range without a label throws.
            if ((switch5 & ~1U) - 0x02007ee2 < 78)
            {
                throw Recomp.JumpError("FUN_02007EE0", 0x02007f2eU, switch5);
            }
            else
            {
                // Any other target runs as an indirect jump, and TailJump receives R14 as it stood
                // before that jump, along with the caller's address.
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch5);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            // Sets CPSR bit 5 (Thumb) from bit 0 of the return address as it stands here and keeps
            // every other bit.
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((switch5 & 1) << 5)), 255);
        }

        /// <summary>
        /// Loads the pointer at R0+32, reads the word it points to, and returns that word plus R1
        /// in R0, with NZCV set from the addition. For example, a word of 0x100 with R1 = 8 gives
        /// 0x108.
        /// </summary>
        public static void FUN_02007F30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f30U);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f20U, 4, true);
            Recomp.NoteBlock(ctx, 0x02007f30U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f30U);
            ctx.R0 = Loads.Word(ctx.R0 + 32U);
            ctx.R0 = Loads.Word(ctx.R0);
            var addOp1 = ctx.R0;
            var addOp2 = ctx.R1;
            var addResult = (uint)(addOp1 + addOp2);
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0;
            // C is the unsigned carry; for example, 0xFFFFFFF0 + 0x20 = 0x10 wraps below an
            // operand and sets C. V is set when both operands share a sign that the result lacks.
            ctx.C = addResult < addOp1;
            ctx.V = (int)((addOp1 ^ addResult) & (addOp2 ^ addResult)) < 0;
            ctx.R0 = addResult;
            // Returns through R14 directly, because nothing was pushed.
            var switch6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(switch6, (switch6 & 1) != 0);
            if ((switch6 & ~1U) == returnTarget)
                goto L_exit;
            // Covers 0x02007f32 through 0x02007f37; this routine has no labels, so all of them
            // throw.
            if ((switch6 & ~1U) - 0x02007f32 < 6)
            {
                throw Recomp.JumpError("FUN_02007F30", 0x02007f36U, switch6);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch6);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            // With no stack pop, the Thumb bit comes from R14 itself.
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Returns 1 in R0 when bit value 4 of the word at R0+20 is set and 0 when it is clear, and
        /// sets N and Z from that result. FUN_02007EE0 uses it for this test.
        /// </summary>
        public static void FUN_02007F38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f38U);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            if (Recomp.HasPendingResume)
            {
                // 0x02007f44 is also where the clear-bit path branches, so resuming there returns
                // 0.
                if (Recomp.TakePendingResume(0x02007f44U)) goto L_ret02007f44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f20U, 4, true);
            Recomp.NoteBlock(ctx, 0x02007f38U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f38U);
            ctx.R1 = Loads.Word(ctx.R0 + 20U);
            ctx.R0 = 4U;
            var andResult = ctx.R0 & ctx.R1;
            ctx.Z = andResult == 0;
            // A clear bit branches to L_ret02007f44 to return 0; a set bit falls through and
            // returns 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f44U, true);
                goto L_ret02007f44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 2, true);
            ctx.R0 = 1U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            var switch7 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(switch7, (switch7 & 1) != 0);
            if ((switch7 & ~1U) == returnTarget)
                goto L_exit;
            // A return address of 0x02007f44 lands on this routine's own zero-returning block.
            if ((switch7 & ~1U) == 0x02007f44U)
                goto L_ret02007f44;
            // Covers 0x02007f3a through 0x02007f47; apart from 0x02007f44, which is handled just
            // above, these addresses throw.
            if ((switch7 & ~1U) - 0x02007f3a < 14)
            {
                throw Recomp.JumpError("FUN_02007F38", 0x02007f42U, switch7);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch7);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((ctx.R14 & 1) << 5)), 255);
            // Keeps the set-bit path from running on into the zero-returning block below.
            return;
            L_ret02007f44:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 2, true);
                ctx.R0 = 0U;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                var switch8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(switch8, (switch8 & 1) != 0);
                if ((switch8 & ~1U) == returnTarget)
                    goto L_exitLoop;
                if ((switch8 & ~1U) == 0x02007f44U)
                    continue;
                if ((switch8 & ~1U) - 0x02007f3a < 14)
                {
                    throw Recomp.JumpError("FUN_02007F38", 0x02007f46U, switch8);
                }
                else
                {
                    var switchR14 = ctx.R14;
                    Recomp.IndirectJump(ctx, switch8);
                    Recomp.TailJump(ctx, switchR14, returnTarget);
                }
                break;
            }
            L_exitLoop:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Returns the word at R0+36 in R0 and leaves the flags unchanged.
        /// </summary>
        public static void FUN_02007F48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f48U);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 2, true);
            Recomp.NoteBlock(ctx, 0x02007f48U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f48U);
            ctx.R0 = Loads.Word(ctx.R0 + 36U);
            var switch9 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(switch9, (switch9 & 1) != 0);
            if ((switch9 & ~1U) == returnTarget)
                goto L_exit;
            // Only 0x02007f4a and 0x02007f4b fall in this two-byte range, and both throw.
            if ((switch9 & ~1U) - 0x02007f4a < 2)
            {
                throw Recomp.JumpError("FUN_02007F48", 0x02007f4aU, switch9);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch9);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Returns 0 in R0 with N cleared and Z set; C and V are left as they were.
        /// </summary>
        public static void FUN_02007F4C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f4cU);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 2, true);
            Recomp.NoteBlock(ctx, 0x02007f4cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f4cU);
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            var switch10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(switch10, (switch10 & 1) != 0);
            if ((switch10 & ~1U) == returnTarget)
                goto L_exit;
            // The check covers 0x02007f4e and 0x02007f4f.
            if ((switch10 & ~1U) - 0x02007f4e < 2)
            {
                throw Recomp.JumpError("FUN_02007F4C", 0x02007f4eU, switch10);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch10);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((ctx.R14 & 1) << 5)), 255);
        }

        /// <summary>
        /// Calls FUN_0200A92C with its R0 argument, then calls FUN_02006B68 with the same pointer
        /// in R0. R1 is 5 when FUN_0200A92C returned nonzero and 0 when it returned zero. R4 and
        /// the return address are saved in an 8-byte frame.
        /// </summary>
        public static void FUN_02007F50(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f50U);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007f58U)) goto L_ret02007f58;
                if (Recomp.TakePendingResume(0x02007f60U)) goto L_ret02007f60;
                if (Recomp.TakePendingResume(0x02007f66U)) goto L_ret02007f66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 4, true);
            Recomp.NoteBlock(ctx, 0x02007f50U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f50U);
            var r13 = ctx.R13;
            var r13p = (uint)(r13 - 8U);
            Memory.Write32(r13p, ctx.R4);
            Memory.Write32(r13p + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p, 2, true);
            ctx.R13 = (uint)(r13 - 8U);
            // R4 keeps the argument across the first call so it can be passed again to
            // FUN_02006B68.
            var addOp1 = ctx.R0;
            var addOp2 = (uint)(0U);
            var addResult = (uint)(addOp1 + addOp2);
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0;
            ctx.C = addResult < addOp1;
            ctx.V = (int)((addOp1 ^ addResult) & (addOp2 ^ addResult)) < 0;
            ctx.R4 = addResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a92cU, true);
            ctx.R14 = 0x02007f59U;
            Recomp.PushActiveCall(0x02007f58U);
            Funcs.FUN_0200A92C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f58U))
                return;
            L_ret02007f58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 3, true);
            // R1 is set to 5 first and is overwritten with 0 only when the result is zero; for
            // example, a result of 3 keeps R1 = 5.
            ctx.R1 = 5U;
            var ti7 = ctx.R0;
            ctx.Z = ti7 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007f60U, true);
                goto L_ret02007f60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f40U, 1, true);
            ctx.R1 = 0U;
            L_ret02007f60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f60U, 3, true);
            var addOp3 = ctx.R4;
            var addOp4 = (uint)(0U);
            var addResult2 = (uint)(addOp3 + addOp4);
            ctx.N = (int)addResult2 < 0;
            ctx.Z = addResult2 == 0;
            ctx.C = addResult2 < addOp3;
            ctx.V = (int)((addOp3 ^ addResult2) & (addOp4 ^ addResult2)) < 0;
            ctx.R0 = addResult2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006b68U, true);
            ctx.R14 = 0x02007f67U;
            Recomp.PushActiveCall(0x02007f66U);
            Funcs.FUN_02006B68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f66U))
                return;
            L_ret02007f66:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007f60U, 1, true);
            var r13_2 = ctx.R13;
            var r13p2 = r13_2;
            ctx.R4 = Memory.Read32(r13p2);
            var pop11 = Memory.Read32(r13p2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p2, 2, false);
            ctx.R13 = r13_2 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop11, (pop11 & 1) != 0);
            if ((pop11 & ~1U) == returnTarget)
                goto L_exit;
            // A return to 0x02007f60 repeats the FUN_02006B68 call with R4 as just reloaded from
            // the stack.
            if ((pop11 & ~1U) == 0x02007f60U)
                goto L_ret02007f60;
            // Covers 0x02007f52 through 0x02007f67; in-routine targets other than 0x02007f60
            // throw.
            if ((pop11 & ~1U) - 0x02007f52 < 22)
            {
                throw Recomp.JumpError("FUN_02007F50", 0x02007f66U, pop11);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, pop11);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((pop11 & 1) << 5)), 255);
        }

        /// <summary>
        /// Writes three words to the stack: FUN_02007F50's entry address with bit 0 set, the R0
        /// argument, and the value 1. It then calls FUN_0200A724 with R0 = the word read from
        /// 0x02115c18, R1 = the incoming R2 and R2 = the incoming R1, and finally returns R4 + 255
        /// in R0.
        /// </summary>
        public static void FUN_02007F68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007f68U);
            var returnTarget = ctx.R14 & 0xFFFFFFFEU;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007f84U)) goto L_ret02007f84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f60U, 12, true) + CPUTiming.FetchCycles(0x02007f80U, 2, true);
            Recomp.NoteBlock(ctx, 0x02007f68U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007f68U);
            var r13 = ctx.R13;
            // Pushes R4, R5 and R14 in 12 bytes; R13 then drops another 12 bytes for the three
            // outgoing words at R13, R13+4 and R13+8.
            var r13p = (uint)(r13 - 12U);
            Memory.Write32(r13p, ctx.R4);
            Memory.Write32(r13p + 4, ctx.R5);
            Memory.Write32(r13p + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p, 3, true);
            ctx.R13 = (uint)(r13 - 12U);
            ctx.R13 = (uint)(ctx.R13 - 12U);
            // R5 keeps the incoming R1, because R1 is overwritten with the address constant before
            // its value is moved into R2.
            ctx.R5 = ctx.R1;
            // Charges a word read at 0x02007f8c for the constant loaded next; 0x02007f90 below is
            // charged the same way.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007f8cU);
            // 0x02007f51 is FUN_02007F50's entry address, 0x02007f50, with bit 0 set.
            ctx.R1 = 0x02007f51U;
            ctx.R4 = 1U;
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007f90U);
            ctx.R0 = 0x02115c18U;
            Memory.Write32(ctx.R13 + 8, ctx.R4);
            ctx.R1 = ctx.R2;
            // R0 receives the word stored at 0x02115c18, not the address itself.
            ctx.R0 = Loads.Word(ctx.R0);
            var addOp1_2 = ctx.R5;
            var addOp2_2 = (uint)(0U);
            var addResult3 = (uint)(addOp1_2 + addOp2_2);
            ctx.N = (int)addResult3 < 0;
            ctx.Z = addResult3 == 0;
            ctx.C = addResult3 < addOp1_2;
            ctx.V = (int)((addOp1_2 ^ addResult3) & (addOp2_2 ^ addResult3)) < 0;
            ctx.R2 = addResult3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a724U, true);
            ctx.R14 = 0x02007f85U;
            Recomp.PushActiveCall(0x02007f84U);
            Funcs.FUN_0200A724(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007f84U))
                return;
            L_ret02007f84:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007f80U, 4, true);
            // R4 was 1 before the call; if FUN_0200A724 leaves R4 as it found it, R0 becomes 1 +
            // 255 = 256.
            ctx.R4 = ctx.R4 + 255U;
            var addOp1_3 = ctx.R4;
            var addOp2_3 = (uint)(0U);
            var addResult4 = (uint)(addOp1_3 + addOp2_3);
            ctx.N = (int)addResult4 < 0;
            ctx.Z = addResult4 == 0;
            ctx.C = addResult4 < addOp1_3;
            ctx.V = (int)((addOp1_3 ^ addResult4) & (addOp2_3 ^ addResult4)) < 0;
            ctx.R0 = addResult4;
            // Releases the 12-byte argument area before popping, so that R13 points at the saved
            // R4 again.
            ctx.R13 = ctx.R13 + 12U;
            var r13_3 = ctx.R13;
            var r13p2 = r13_3;
            ctx.R4 = Memory.Read32(r13p2);
            ctx.R5 = Memory.Read32(r13p2 + 4);
            var switch12 = Memory.Read32(r13p2 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13p2, 3, false);
            ctx.R13 = r13_3 + 12U;
            Scheduler.Cycles += CPUTiming.JumpCycles(switch12, (switch12 & 1) != 0);
            if ((switch12 & ~1U) == returnTarget)
                goto L_exit;
            // Covers 0x02007f6a through 0x02007f93; this routine has no labels, so all of them
            // throw.
            if ((switch12 & ~1U) - 0x02007f6a < 42)
            {
                throw Recomp.JumpError("FUN_02007F68", 0x02007f8aU, switch12);
            }
            else
            {
                var switchR14 = ctx.R14;
                Recomp.IndirectJump(ctx, switch12);
                Recomp.TailJump(ctx, switchR14, returnTarget);
            }
            L_exit:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x00000020UL) | ((switch12 & 1) << 5)), 255);
        }
    }
}
