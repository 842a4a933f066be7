/*
 * These methods run five small Thumb routines from ARM9 memory on a RecompContext that holds the
 * registers R0-R14, the N/Z/C/V flags and the CPSR. Each method adds estimated cycles to
 * Scheduler.Cycles through CPUTiming, and runs Recomp.HandleEvents once Cycles reaches
 * Scheduler.NextEvent. Calls to other routines set R14 to a return address with bit 0 set and are
 * wrapped in PushActiveCall/PopActiveCall. A pending resume can re-enter a method at a label that
 * matches one of those return addresses. Each return compares the popped or LR target with the LR
 * seen at entry before it hands control anywhere else. Three of the routines branch on the signed
 * halfword at 0x021AB728 + 4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns at once if R0 is -1, or if the signed halfword at 0x020F922C + R0*2 is -1.
        /// Otherwise it may consult FUN_020CBA8C, depending on R2 and on the halfword at
        /// 0x021AB72C. It then calls FUN_020CC770 with R0 = table entry, R1 = caller's R1 and R2 =
        /// caller's R3, unless FUN_020CBA8C returned nonzero.
        /// </summary>
        public static void FUN_020CCCA0(RecompContext ctx) // 020CCCA0 - 020CCCE4
        {
            Recomp.NoteEntry(0x020CCCA0);
            var returnAddress = ctx.R14 & ~1U;
            // A resume jumps straight to a label after a call or branch, skipping the entry cycle
            // charge and the push. The pop at 0x020CCCDA then reads the four words already at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CCCC4))
                    goto resume_020CCCC4;
                if (Recomp.TakePendingResume(0x020CCCCC))
                    goto resume_020CCCCC;
                if (Recomp.TakePendingResume(0x020CCCD0))
                    goto resume_020CCCD0;
                if (Recomp.TakePendingResume(0x020CCCDA))
                    goto resume_020CCCDA;
            }
            // The entry block is charged for 7 fetches from 0x020CCCA0 before the event check, so
            // events due within those cycles run before any register or memory change.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCA0, 7, true);
            Recomp.NoteBlock(ctx, 0x020CCCA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CCCA0);
            // Store32(R13-0x10, R4), Store32(R13-0xc, R5), Store32(R13-0x8, R6), Store32(R13-0x4, LR)
            var entryStack = ctx.R13;
            // R4 goes at SP-0x10, R5 at -0xC, R6 at -0x8 and LR at -0x4, the same order the
            // epilogue reads back from the lowered R13.
            var pushBase = entryStack - 0x10;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 0x4, ctx.R5);
            Memory.Write32(pushBase + 0x8, ctx.R6);
            Memory.Write32(pushBase + 0xC, ctx.R14);
            // Four sequential word writes cost less than four separate ones, so SequentialSaving
            // is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            // R13 = R13 - 0x10
            ctx.R13 = entryStack - 0x10;
            // R5 = R1
            ctx.R5 = ctx.R1;
            // R1 = 0x0
            ctx.R1 = 0x0;
            // R1 = ~R1
            ctx.R1 = ~ctx.R1;
            // R6 = R3
            ctx.R6 = ctx.R3;
            // Compare R0 and R1
            var indexLeft = ctx.R0;
            var indexRight = ctx.R1;
            // R1 is 0xFFFFFFFF here, so only R0 = 0xFFFFFFFF (-1) gives a zero difference and
            // takes the early return with R0 unchanged.
            var indexDiff = indexLeft - indexRight;
            ctx.N = (int)indexDiff < 0;
            ctx.Z = indexDiff == 0;
            ctx.C = indexLeft >= indexRight;
            // V is signed overflow of the subtraction: operands of different sign and a result
            // whose sign differs from the left one. For example, 0x80000000 - 1 = 0x7FFFFFFF sets
            // V.
            ctx.V = (int)((indexLeft ^ indexRight) & (indexLeft ^ indexDiff)) < 0;
            // if R0 == R1 then 0x020CCCDA
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCDA, true);
                goto resume_020CCCDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCCDC);
            // R3 = 0x020F922C
            ctx.R3 = 0x020F922C;
            // R4 = R0 << 0x01
            ctx.R4 = ctx.R0 << 0x01;
            // R4 = (short)M[R3 + R4, 2]
            ctx.R4 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
            // Compare R4 and R1
            var entryLeft = ctx.R4;
            // The halfword is sign-extended, so an entry of 0xFFFF becomes 0xFFFFFFFF and matches
            // R1. That case returns without calling anything, and R0 keeps the caller's index.
            var entryRight = ctx.R1;
            var entryDiff = entryLeft - entryRight;
            ctx.N = (int)entryDiff < 0;
            ctx.Z = entryDiff == 0;
            ctx.C = entryLeft >= entryRight;
            ctx.V = (int)((entryLeft ^ entryRight) & (entryLeft ^ entryDiff)) < 0;
            // if R4 == R1 then 0x020CCCDA
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCDA, true);
                goto resume_020CCCDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCA0, 4, true) + CPUTiming.FetchCycles(0x020CCCC0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCCE0);
            // R3 = 0x021AB728
            ctx.R3 = 0x021AB728;
            // R1 = 0x4
            ctx.R1 = 0x4;
            // R1 = (short)M[R3 + R1, 2]
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            // Compare R1 with 3
            var modeDiff = ctx.R1 - 0x3;
            // Only Z is computed because only the equality test reads it. R1 here is the halfword
            // at 0x021AB72C, not the earlier -1.
            ctx.Z = modeDiff == 0;
            // if R1 != 3 then 0x020CCCC4
            if (!ctx.Z)
            {
                // When the halfword is not 3, R2 keeps the value the caller passed. A caller with
                // R2 = 0 then goes straight to FUN_020CC770, and a caller with nonzero R2 goes
                // through FUN_020CBA8C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCC4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCC0, 1, true);
                // R2 = 0x0
                ctx.R2 = 0x0;
            }
            // This label is reached by fall-through from both arms above, by a resume, or by an
            // epilogue target of 0x020CCCC4.
            resume_020CCCC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCC0, 2, true);
            // Compare R2 and 0
            var flagLeft = ctx.R2;
            var flagRight = 0U;
            var flagDiff = flagLeft - flagRight;
            ctx.N = (int)flagDiff < 0;
            ctx.Z = flagDiff == 0;
            ctx.C = flagLeft >= flagRight;
            ctx.V = (int)((flagLeft ^ flagRight) & (flagLeft ^ flagDiff)) < 0;
            // if R2 == 0 then 0x020CCCD0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCD0, true);
                goto resume_020CCCD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCC0, 2, true);
            // bl FUN_020CBA8C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBA8C, true);
            // Bit 0 of the stored return address marks Thumb state. 0x020CCCCD returns to
            // 0x020CCCCC, which is also the key for PushActiveCall and TryResumeAt.
            ctx.R14 = 0x020CCCCD;
            Recomp.PushActiveCall(0x020CCCCC);
            Funcs.FUN_020CBA8C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, the method
            // returns with its four pushed words still at R13 and without the pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCCCC))
                return;
            resume_020CCCCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCC0, 2, true);
            // Compare R0 and 0
            var resultLeft = ctx.R0;
            var resultRight = 0U;
            var resultDiff = resultLeft - resultRight;
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0;
            ctx.C = resultLeft >= resultRight;
            ctx.V = (int)((resultLeft ^ resultRight) & (resultLeft ^ resultDiff)) < 0;
            // if R0 != 0 then 0x020CCCDA
            if (!ctx.Z)
            {
                // A nonzero result from FUN_020CBA8C skips FUN_020CC770 and is returned unchanged
                // in R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCDA, true);
                goto resume_020CCCDA;
            }
            resume_020CCCD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCC0, 5, true);
            // R0 = R4
            ctx.R0 = ctx.R4;
            // R1 = R5
            ctx.R1 = ctx.R5;
            // R2 = R6 + 0x00000000
            var sumLeft = ctx.R6;
            var sumRight = 0U;
            var sum = sumLeft + sumRight;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            // Adding 0 can never carry or overflow, so C and V are cleared. N and Z follow R6,
            // which becomes R2.
            ctx.C = sum < sumLeft;
            ctx.V = (int)((sumLeft ^ sum) & (sumRight ^ sum)) < 0;
            ctx.R2 = sum;
            // bl FUN_020CC770
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC770, true);
            // R0 (table entry), R1 (caller's R1) and R2 (caller's R3) are the inputs FUN_020CC770
            // finds in the context. R4-R6 survive the call because the epilogue reloads them from
            // the stack.
            ctx.R14 = 0x020CCCDB;
            Recomp.PushActiveCall(0x020CCCDA);
            Funcs.FUN_020CC770(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCCDA))
                return;
            resume_020CCCDA:
            // R4 = M[SP + 0x00, 4], R5 = M[SP + 0x04, 4], R6 = M[SP + 0x08, 4], PC = M[SP + 0x0c, 4]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCCC0, 1, true);
            // All four paths that reach here (R0 = -1, entry = -1, nonzero FUN_020CBA8C result, or
            // after FUN_020CC770) pop the same frame. R0 holds whatever the path left there.
            var popStack = ctx.R13;
            var popBase = popStack;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 0x4);
            ctx.R6 = Memory.Read32(popBase + 0x8);
            var target = Memory.Read32(popBase + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
            // R13 = R13 + 0x10
            ctx.R13 = popStack + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
            // The usual case is a popped LR equal to the entry LR without bit 0. Then only the
            // CPSR update below runs and the method returns.
            if ((target & ~1U) != returnAddress)
            {
                switch (target & ~1U)
                {
                    case 0x020CCCC4: goto resume_020CCCC4;
                    case 0x020CCCD0: goto resume_020CCCD0;
                    case 0x020CCCDA: goto resume_020CCCDA;
                }
                // The unsigned subtraction makes one test cover 0x020CCCA2 up to but not including
                // 0x020CCCE4. For a target of 0x020CCCB0, 0x0E < 0x42 throws. For a target below
                // 0x020CCCA2 the difference wraps to a huge value and the test fails.
                if ((target & ~1U) - 0x020CCCA2 < 0x42)
                {
                    throw Recomp.JumpError("FUN_020CCCA0", 0x020CCCDA, target);
                }
                var savedLr = ctx.R14;
                // A target outside this routine is passed to Recomp.IndirectJump, and
                // Recomp.TailJump then gets the LR from before that jump together with the entry
                // return address.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address. For example, the
            // return address = 0x020CCCDB sets it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Returns R0 = 1 when the signed halfword at 0x021AB72C equals 2, and 0 for every other
        /// value. It touches no stack and calls nothing.
        /// </summary>
        public static void FUN_020CCCE4(RecompContext ctx) // 020CCCE4 - 020CCCFC
        {
            Recomp.NoteEntry(0x020CCCE4);
            var returnAddress = ctx.R14 & ~1U;
            // The normal path runs when no resume is pending, or when the pending resume is not at
            // 0x020CCCF2. Only a resume taken at 0x020CCCF2 skips straight to the return-0 block.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020CCCF2))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCE0, 5, true);
                Recomp.NoteBlock(ctx, 0x020CCCE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020CCCE4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCCF8);
                // R1 = 0x021AB728
                ctx.R1 = 0x021AB728;
                // R0 = 0x4
                ctx.R0 = 0x4;
                // R0 = (short)M[R1 + R0, 2]
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                // Compare R0 with 2
                var mode = ctx.R0;
                var expected = 2U;
                var modeDiff = mode - expected;
                ctx.Z = modeDiff == 0;
                ctx.C = mode >= expected;
                ctx.V = (int)((mode ^ expected) & (mode ^ modeDiff)) < 0;
                // if R0 != 2 then 0x020CCCF2
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCF2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCE0, 2, true);
                    // R0 = 0x1
                    var one = 1U;
                    ctx.N = (int)one < 0;
                    ctx.Z = one == 0;
                    ctx.R0 = one;
                    // bx LR
                    var target = ctx.R14;
                    // R14 is not written in this method, so the target is normally the entry LR
                    // and the return goes ahead without a jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                    if ((target & ~1U) != returnAddress)
                    {
                        if ((target & ~1U) == 0x020CCCF2)
                            goto resume_020CCCF2;
                        // The guarded span is 0x020CCCE6 up to but not including 0x020CCCFC
                        // (0x020CCCE6 + 0x16). Targets in that span other than 0x020CCCF2 throw.
                        if ((target & ~1U) - 0x020CCCE6 < 0x16)
                        {
                            throw Recomp.JumpError("FUN_020CCCE4", 0x020CCCF0, target);
                        }
                        var savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                    return;
                }
            }
            // The loop lets a target of 0x020CCCF2 rerun this block, which sets R0 = 0 again,
            // through continue instead of a goto into the block.
            resume_020CCCF2:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCE0, 2, true);
                // R0 = 0x0
                var zero = 0U;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R0 = zero;
                // bx LR
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                if ((target & ~1U) != returnAddress)
                {
                    if ((target & ~1U) == 0x020CCCF2)
                        continue;
                    if ((target & ~1U) - 0x020CCCE6 < 0x16)
                    {
                        throw Recomp.JumpError("FUN_020CCCE4", 0x020CCCF4, target);
                    }
                    var savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_020CBDBC and then FUN_020CC678, and returns the logical negation of the second
        /// result: R0 = 1 if it returned 0, otherwise R0 = 0.
        /// </summary>
        public static void FUN_020CCCFC(RecompContext ctx) // 020CCCFC - 020CCD14
        {
            // Declared before the labels because both return paths assign it and the final CPSR
            // write after the loop reads it.
            uint target;
            Recomp.NoteEntry(0x020CCCFC);
            var returnAddress = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CCD02))
                    goto resume_020CCD02;
                if (Recomp.TakePendingResume(0x020CCD06))
                    goto resume_020CCD06;
                if (Recomp.TakePendingResume(0x020CCD0E))
                    goto resume_020CCD0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCCE0, 2, true) + CPUTiming.FetchCycles(0x020CCD00, 1, true);
            Recomp.NoteBlock(ctx, 0x020CCCFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CCCFC);
            // Store32(R13-0x8, R3), Store32(R13-0x4, LR)
            var entryStack = ctx.R13;
            // R3 and LR are pushed as a pair. The pop later reloads R3, so the caller's R3 comes
            // back after both calls.
            var pushBase = entryStack - 0x8;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            // R13 = R13 - 0x8
            ctx.R13 = entryStack - 0x8;
            // bl FUN_020CBDBC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBC, true);
            ctx.R14 = 0x020CCD03;
            Recomp.PushActiveCall(0x020CCD02);
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCD02))
                return;
            resume_020CCD02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD00, 2, true);
            // bl FUN_020CC678
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC678, true);
            ctx.R14 = 0x020CCD07;
            Recomp.PushActiveCall(0x020CCD06);
            // R0-R2, and R3 as the first callee leaves it, pass unchanged from FUN_020CBDBC into
            // FUN_020CC678. No register is set between the two calls apart from R14.
            Funcs.FUN_020CC678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCD06))
                return;
            resume_020CCD06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD00, 2, true);
            // Compare R0 and 0
            var resultLeft = ctx.R0;
            var resultRight = 0U;
            var resultDiff = resultLeft - resultRight;
            ctx.Z = resultDiff == 0;
            ctx.C = resultLeft >= resultRight;
            ctx.V = (int)((resultLeft ^ resultRight) & (resultLeft ^ resultDiff)) < 0;
            // if R0 != 0 then 0x020CCD0E
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD0E, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCD00, 2, true);
                // R0 = 0x1
                var one = 1U;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0;
                ctx.R0 = one;
                // R3 = M[SP + 0x00, 4], PC = M[SP + 0x04, 4]
                var popStack = ctx.R13;
                var popBase = popStack;
                ctx.R3 = Memory.Read32(popBase);
                target = Memory.Read32(popBase + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
                // R13 = R13 + 0x8
                ctx.R13 = popStack + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                if ((target & ~1U) != returnAddress)
                {
                    if ((target & ~1U) == 0x020CCD0E)
                        goto resume_020CCD0E;
                    // The guarded span is 0x020CCCFE up to but not including 0x020CCD12
                    // (0x020CCCFE + 0x14). A target of 0x020CCD0E is let through to the return-0
                    // block instead.
                    if ((target & ~1U) - 0x020CCCFE < 0x14)
                    {
                        throw Recomp.JumpError("FUN_020CCCFC", 0x020CCD0C, target);
                    }
                    var savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1U) << 5), 0xFF);
                return;
            }
            resume_020CCD0E:
            while (true)
            {
                // The extra 1 cycle is charged on the pop path, as on each stack return in these
                // methods, and not on the bx LR returns.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCD00, 2, true);
                // R0 = 0x0
                var zero = 0U;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R0 = zero;
                // R3 = M[SP + 0x00, 4], PC = M[SP + 0x04, 4]
                var popStack = ctx.R13;
                var popBase = popStack;
                ctx.R3 = Memory.Read32(popBase);
                target = Memory.Read32(popBase + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
                // R13 = R13 + 0x8
                ctx.R13 = popStack + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                if ((target & ~1U) != returnAddress)
                {
                    if ((target & ~1U) == 0x020CCD0E)
                        continue;
                    if ((target & ~1U) - 0x020CCCFE < 0x14)
                    {
                        throw Recomp.JumpError("FUN_020CCCFC", 0x020CCD10, target);
                    }
                    var savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// If the halfword at 0x021AB72C is not 2, it returns -1. Otherwise it calls FUN_020CBDBC,
        /// loads the signed halfword at the returned R0 + 8, and calls FUN_020CBACC with that value
        /// in R0 and 8 in R1, returning its R0.
        /// </summary>
        public static void FUN_020CCD14(RecompContext ctx) // 020CCD14 - 020CCD44
        {
            Recomp.NoteEntry(0x020CCD14);
            var returnAddress = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CCD24))
                    goto resume_020CCD24;
                if (Recomp.TakePendingResume(0x020CCD26))
                    goto resume_020CCD26;
                if (Recomp.TakePendingResume(0x020CCD30))
                    goto resume_020CCD30;
                if (Recomp.TakePendingResume(0x020CCD34))
                    goto resume_020CCD34;
                if (Recomp.TakePendingResume(0x020CCD3C))
                    goto resume_020CCD3C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD00, 6, true);
            Recomp.NoteBlock(ctx, 0x020CCD14);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CCD14);
            // Store32(R13-0x8, R3), Store32(R13-0x4, LR)
            var entryStack = ctx.R13;
            var pushBase = entryStack - 0x8;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            // R13 = R13 - 0x8
            ctx.R13 = entryStack - 0x8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCD40);
            // R1 = 0x021AB728
            ctx.R1 = 0x021AB728;
            // R0 = 0x4
            ctx.R0 = 0x4;
            // R0 = (short)M[R1 + R0, 2]
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // Compare R0 with 2
            var modeDiff = ctx.R0 - 0x2;
            // The test works out the same 1-or-0 value as FUN_020CCCE4, inline: the equal arm sets
            // R0 = 1 and the other arm falls to R0 = 0.
            ctx.Z = modeDiff == 0;
            // if R0 != 2 then 0x020CCD24
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD24, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD20, 2, true);
                // R0 = 0x1
                ctx.R0 = 0x1;
                // The jump skips the R0 = 0 at 0x020CCD24, so the 1 reaches the test at
                // 0x020CCD26.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD26, true);
                goto resume_020CCD26;
            }
            resume_020CCD24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD20, 1, true);
            // R0 = 0x0
            ctx.R0 = 0x0;
            // R0 here is only 0 or 1 on the normal path, but a resume or epilogue jump can arrive
            // with any R0.
            resume_020CCD26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD20, 2, true);
            // Compare R0 and 0
            var flagLeft = ctx.R0;
            var flagRight = 0U;
            var flagDiff = flagLeft - flagRight;
            ctx.N = (int)flagDiff < 0;
            ctx.Z = flagDiff == 0;
            ctx.C = flagLeft >= flagRight;
            ctx.V = (int)((flagLeft ^ flagRight) & (flagLeft ^ flagDiff)) < 0;
            // if R0 != 0 then 0x020CCD30
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD30, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCD20, 3, true);
                // R0 = 0x0
                ctx.R0 = 0x0;
                // R0 = ~R0
                var inverted = ~ctx.R0;
                ctx.N = (int)inverted < 0;
                ctx.Z = inverted == 0;
                ctx.R0 = inverted;
                // R3 = M[SP + 0x00, 4], PC = M[SP + 0x04, 4]
                var earlyStack = ctx.R13;
                var earlyBase = earlyStack;
                ctx.R3 = Memory.Read32(earlyBase);
                var earlyTarget = Memory.Read32(earlyBase + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(earlyBase, 2, false);
                // R13 = R13 + 0x8
                ctx.R13 = earlyStack + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(earlyTarget, (earlyTarget & 1U) != 0);
                if ((earlyTarget & ~1U) != returnAddress)
                {
                    // The labels 0x020CCD24, 0x020CCD26 and 0x020CCD30 are the only places in this
                    // routine that a popped target can re-enter.
                    switch (earlyTarget & ~1U)
                    {
                        case 0x020CCD24: goto resume_020CCD24;
                        case 0x020CCD26: goto resume_020CCD26;
                        case 0x020CCD30: goto resume_020CCD30;
                    }
                    // The guarded span is 0x020CCD16 up to but not including 0x020CCD44
                    // (0x020CCD16 + 0x2E). A target of 0x020CCD34 is in that span and has no case,
                    // so it throws.
                    if ((earlyTarget & ~1U) - 0x020CCD16 < 0x2E)
                    {
                        throw Recomp.JumpError("FUN_020CCD14", 0x020CCD2E, earlyTarget);
                    }
                    var earlySavedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, earlyTarget);
                    Recomp.TailJump(ctx, earlySavedLr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((earlyTarget & 1U) << 5), 0xFF);
                return;
            }
            resume_020CCD30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD20, 2, true);
            // bl FUN_020CBDBC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBDBC, true);
            ctx.R14 = 0x020CCD35;
            Recomp.PushActiveCall(0x020CCD34);
            // FUN_020CBDBC gets R0 = 1 and R1 = 0x021AB728 from the test above. On the resume path
            // it gets whatever registers were restored.
            Funcs.FUN_020CBDBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCD34))
                return;
            resume_020CCD34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD20, 4, true);
            // R1 = 0x8
            var offset = 8U;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            // R1 stays 8 after the halfword load below. For a returned R0 of 0x02100000, the load
            // reads 0x02100008, and FUN_020CBACC receives that sign-extended halfword together
            // with R1 = 8.
            ctx.R1 = offset;
            // R0 = (short)M[R0 + R1, 2]
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // bl FUN_020CBACC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBACC, true);
            ctx.R14 = 0x020CCD3D;
            Recomp.PushActiveCall(0x020CCD3C);
            Funcs.FUN_020CBACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCD3C))
                return;
            resume_020CCD3C:
            // R3 = M[SP + 0x00, 4], PC = M[SP + 0x04, 4]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCD20, 1, true);
            // The frame popped here is the same one the -1 path pops. R0 is left as FUN_020CBACC
            // returned it.
            var popStack = ctx.R13;
            var popBase = popStack;
            ctx.R3 = Memory.Read32(popBase);
            var target = Memory.Read32(popBase + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
            // R13 = R13 + 0x8
            ctx.R13 = popStack + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
            if ((target & ~1U) != returnAddress)
            {
                switch (target & ~1U)
                {
                    case 0x020CCD24: goto resume_020CCD24;
                    case 0x020CCD26: goto resume_020CCD26;
                    case 0x020CCD30: goto resume_020CCD30;
                }
                // The range and the switch match the early-return check, so a target is handled
                // the same way whichever path pops it.
                if ((target & ~1U) - 0x020CCD16 < 0x2E)
                {
                    throw Recomp.JumpError("FUN_020CCD14", 0x020CCD3C, target);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Loads the Thumb address 0x020CC6F1 into R3 and branches there without pushing or setting
        /// LR, so the routine at 0x020CC6F0 sees this method's R0-R2 and returns to the caller's
        /// LR.
        /// </summary>
        public static void FUN_020CCD44(RecompContext ctx) // 020CCD44 - 020CCD4C
        {
            Recomp.NoteEntry(0x020CCD44);
            var returnAddress = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCD40, 2, true);
            Recomp.NoteBlock(ctx, 0x020CCD44);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CCD44);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCD48);
            // R3 = 0x020CC6F1
            ctx.R3 = 0x020CC6F1;
            // bx R3
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
            // A return without a jump happens only when the caller's LR, without bit 0, is
            // 0x020CC6F0. Otherwise control always goes through IndirectJump.
            if ((target & ~1U) != returnAddress)
            {
                // 0x020CC6F0 - 0x020CCD46 wraps to a value far above 6, so the constant target
                // never throws. Only 0x020CCD46 to 0x020CCD4B would.
                if ((target & ~1U) - 0x020CCD46 < 0x6)
                {
                    throw Recomp.JumpError("FUN_020CCD44", 0x020CCD46, target);
                }
                var savedLr = ctx.R14;
                // The LR passed to TailJump is the caller's, untouched here, and the caller's
                // R0-R2 are passed unchanged to the jump target.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
