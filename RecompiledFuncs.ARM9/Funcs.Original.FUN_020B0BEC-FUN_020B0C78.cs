/*
 * Runs two ARM9 routines directly against a RecompContext: registers and condition values live in
 * ctx, the stack lives in Memory, and every step adds its cost to Scheduler.Cycles. FUN_020B0BEC
 * saves six registers and makes a chain of calls, each with R0 set from R5, which holds the entry
 * R0. It picks between two calls by whether the entry R2 is zero, and on a negative call result
 * jumps to Block_14, which calls FUN_020A5334 and returns 0. FUN_020B0C78 passes a stack slot's
 * address to FUN_02057784 and returns that slot's first byte sign-extended, or 0. Each call site
 * sets R14 to its resume address with bit 0 set and brackets the call with PushActiveCall and
 * PopActiveCall, and the pending-resume checks at entry can re-enter at those same labels.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps entry R0, R1 and R2 in R5, R6 and R4, and the result of FUN_020A532C in R7. It
        /// returns through the saved return word at either of two pop-and-return blocks.
        /// </summary>
        public static void FUN_020B0BEC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34278380);
            // Bit 0 is masked off so the exits below can compare it against the popped return word
            // whatever that word's low bit is.
            uint returnAddress = ctx.R14 & ~1U;
            // Each TakePendingResume address is tried in order, and the first one that returns
            // true jumps to the label for that address. Three of them (34278466, 34278472,
            // 34278502) land on Block_21, Block_22 and Block_14, because those blocks start at
            // those addresses.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278392)) goto Resume_34278392;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278400)) goto Resume_34278400;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278412)) goto Resume_34278412;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278426)) goto Resume_34278426;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278438)) goto Resume_34278438;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278444)) goto Resume_34278444;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278452)) goto Resume_34278452;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278464)) goto Resume_34278464;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278466)) goto Block_21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278472)) goto Block_22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278486)) goto Resume_34278486;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278498)) goto Resume_34278498;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278502)) goto Block_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278510)) goto Resume_34278510;
            }
            // The block's fetch cost is added before the event check, so a block that crosses
            // Scheduler.NextEvent gets its events handled before its body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(34278368, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34278380);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34278380);
            }

            // Makes room for six words (6 × 4 = 24) and stores R3 to R7 and R14 at rising offsets.
            // For example, with R13 = 1000 the words go to 976 through 996, and the saved R14 sits
            // at 996, where both exits read their jump target.
            ctx.R13 = ctx.R13 - 24;
            Memory.Write32((ctx.R13), (ctx.R3));
            Memory.Write32((ctx.R13 + 4), (ctx.R4));
            Memory.Write32((ctx.R13 + 8), (ctx.R5));
            Memory.Write32((ctx.R13 + 12), (ctx.R6));
            Memory.Write32((ctx.R13 + 16), (ctx.R7));
            Memory.Write32((ctx.R13 + 20), (ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // R5 and R6 keep the entry R0 and R1 for the whole routine, since R0 and R1 are
            // reloaded before each call.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            {
                // Copies R2 into R4 and sets N and Z from it. Because dest equals tmp, C (dest <
                // tmp) and V (an XOR of equal values) always come out false.
                uint tmp = ctx.R2;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R4 = dest;
            }
            // This charges the branch to the callee. R14 gets the resume address 34278392 plus 1,
            // so the callee's return carries bit 0 set and lands on Resume_34278392. If unwinding
            // is active and TryResumeAt does not accept this address, the method returns at once,
            // leaving the rest of the body unrun.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 34278393;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278392);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278392)) return;
            Resume_34278392:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278368, 4, true);
            // R7 holds FUN_020A532C's R0 result until Block_14 passes it as R1 to FUN_020A5334.
            ctx.R7 = ctx.R0;
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34230112, true);
            ctx.R14 = 34278401;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278400);
            Funcs.FUN_020A4F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278400)) return;
            Resume_34278400:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278400, 6, true);
            ctx.R2 = 0;
            // Charges a word read from 34278516 but writes the constant 34646576 straight into R1
            // without touching Memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34278516);
            ctx.R1 = 34646576;
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            {
                // R2 was just set to 0, so its complement is 0xFFFFFFFF. N ends up set and Z
                // clear.
                uint dest = ~ctx.R2;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.R2 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227288, true);
            ctx.R14 = 34278413;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278412);
            Funcs.FUN_020A4458(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278412)) return;
            Resume_34278412:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278400, 7, true);
            // Builds 0xFFFFFFFE in three steps: 0, its complement 0xFFFFFFFF, then minus 1. That
            // is -2 as a signed value.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            ctx.R1 = ctx.R1 - 1;
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            Memory.Write32((ctx.R13), (ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(34232408, true);
            ctx.R14 = 34278427;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278426);
            Funcs.FUN_020A5858(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278426)) return;
            Resume_34278426:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278400, 2, true);
            {
                // Comparing R0 with 0 leaves dest equal to tmp, so V is always false here. N != V
                // therefore means bit 31 of R0 is set, and that negative result sends control to
                // Block_14.
                uint tmp = ctx.R0;
                uint dest = tmp - 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.V = ((tmp ^ 0) & (tmp ^ dest)) >= 2147483648U;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278502, true);
                goto Block_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278400, 1, true) + CPUTiming.FetchCycles(34278432, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231244, true);
            ctx.R14 = 34278439;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278438);
            Funcs.FUN_020A53CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278438)) return;
            Resume_34278438:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278432, 3, true);
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34230100, true);
            ctx.R14 = 34278445;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278444);
            Funcs.FUN_020A4F54(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278444)) return;
            Resume_34278444:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278432, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint tmp = ctx.R6;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R1 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227440, true);
            ctx.R14 = 34278453;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278452);
            Funcs.FUN_020A44F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278452)) return;
            Resume_34278452:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278432, 2, true);
            // Only Z is updated, from R4 (the entry R2). When it is zero, Block_21 calls
            // FUN_020A4448. Otherwise FUN_020A4490 is called with R1 = 1, and both paths meet at
            // Block_22.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278466, true);
                goto Block_21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278432, 4, true);
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            {
                uint dest = 1;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.R1 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 34278465;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278464);
            Funcs.FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278464)) return;
            Resume_34278464:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278464, 1, true);
            // Skips Block_21 so the path that called FUN_020A4490 joins the other path at Block_22
            // without also calling FUN_020A4448.
            Scheduler.Cycles += CPUTiming.JumpCycles(34278472, true);
            goto Block_22;
            Block_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278464, 3, true);
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227272, true);
            ctx.R14 = 34278473;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278472);
            Funcs.FUN_020A4448(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278472)) return;
            Block_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278464, 7, true);
            {
                uint tmp = ctx.R5;
                uint dest = tmp + 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            ctx.R1 = 3;
            ctx.R2 = 1;
            ctx.R3 = 0;
            {
                uint dest = 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.R4 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34233248, true);
            ctx.R14 = 34278487;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278486);
            Funcs.FUN_020A5BA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278486)) return;
            Resume_34278486:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278464, 2, true);
            {
                uint tmp = ctx.R0;
                uint dest = tmp - 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.V = ((tmp ^ 0) & (tmp ^ dest)) >= 2147483648U;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278502, true);
                goto Block_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278464, 3, true) + CPUTiming.FetchCycles(34278496, 1, true);
            ctx.R0 = ctx.R5;
            {
                uint tmp = ctx.R4;
                uint dest = tmp - 2;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = tmp >= 2;
                ctx.V = ((tmp ^ 2) & (tmp ^ dest)) >= 2147483648U;
                ctx.R1 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231244, true);
            ctx.R14 = 34278499;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278498);
            Funcs.FUN_020A53CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278498)) return;
            Resume_34278498:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278496, 2, true);
            {
                // The return value is R4 copied into R0, set before the saved registers are
                // reloaded.
                uint tmp = ctx.R4;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R0 = dest;
            }
            {
                // Reloads R3 to R7 from the six-word frame and takes the jump target from the
                // saved R14 slot, then releases the 24 bytes.
                ctx.R3 = Memory.Read32((ctx.R13));
                ctx.R4 = Memory.Read32((ctx.R13 + 4));
                ctx.R5 = Memory.Read32((ctx.R13 + 8));
                ctx.R6 = Memory.Read32((ctx.R13 + 12));
                ctx.R7 = Memory.Read32((ctx.R13 + 16));
                uint target = Memory.Read32((ctx.R13 + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                // A target equal to the caller's return address is a plain return. Any other
                // target is first matched against this routine's own block addresses.
                if ((target & ~1U) != returnAddress)
                {
                    switch (target & ~1U)
                    {
                        case 34278466:
                            goto Block_21;
                        case 34278472:
                            goto Block_22;
                        case 34278502:
                            goto Block_14;
                    }
                    // The unsigned subtraction wraps addresses below 34278382 to huge values, so
                    // one comparison covers both bounds of 34278382 up to 34278519. For example, a
                    // target of 34278380 gives 4294967294, which is not below 138, so it goes to
                    // IndirectJump. Targets inside the range that match no label raise JumpError.
                    if ((target & ~1U) - 34278382 < 138)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0BEC", 34278500, target);
                    }
                    // Saves R14 before IndirectJump runs the target, so TailJump gets the link
                    // value from before the jump. Control then falls through to the CPSR write
                    // below.
                    uint lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lr, returnAddress);
                }
                // CPSR bit 5 is the Thumb flag, and it is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((target & 1U) << 5), 255);
                return;
            }
            Block_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278496, 4, true);
            ctx.R0 = ctx.R5;
            {
                uint tmp = ctx.R7;
                uint dest = tmp + 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R1 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231092, true);
            ctx.R14 = 34278511;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278510);
            Funcs.FUN_020A5334(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278510)) return;
            Resume_34278510:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278496, 2, true);
            {
                // Zeroes R0 as the return value and sets N false and Z true.
                uint dest = 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.R0 = dest;
            }
            {
                ctx.R3 = Memory.Read32((ctx.R13));
                ctx.R4 = Memory.Read32((ctx.R13 + 4));
                ctx.R5 = Memory.Read32((ctx.R13 + 8));
                ctx.R6 = Memory.Read32((ctx.R13 + 12));
                ctx.R7 = Memory.Read32((ctx.R13 + 16));
                uint target = Memory.Read32((ctx.R13 + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                if ((target & ~1U) != returnAddress)
                {
                    switch (target & ~1U)
                    {
                        case 34278466:
                            goto Block_21;
                        case 34278472:
                            goto Block_22;
                        case 34278502:
                            goto Block_14;
                    }
                    if ((target & ~1U) - 34278382 < 138)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0BEC", 34278512, target);
                    }
                    uint lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((target & 1U) << 5), 255);
            }
        }
        /// <summary>
        /// Returns, in R0, the sign-extended first byte of a stack slot filled by FUN_02057784, or
        /// 0 when that call's result is not positive. The routine is built from a four-word frame
        /// holding R2, R3, R4 and R14.
        /// </summary>
        public static void FUN_020B0C78(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34278520);
            uint returnAddress = ctx.R14 & ~1U;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278536)) goto Resume_34278536;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278542)) goto Resume_34278542;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34278554)) goto Resume_34278554;
            }
            // Charges the fetch of two instruction groups at once before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(34278496, 4, true) + CPUTiming.FetchCycles(34278528, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34278520);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34278520);
            }

            // Pushes four words (16 bytes). The word at R13, saved from R2, later doubles as the
            // buffer whose address goes to FUN_02057784.
            ctx.R13 = ctx.R13 - 16;
            Memory.Write32((ctx.R13), (ctx.R2));
            Memory.Write32((ctx.R13 + 4), (ctx.R3));
            Memory.Write32((ctx.R13 + 8), (ctx.R4));
            Memory.Write32((ctx.R13 + 12), (ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            {
                // R3 takes the entry R0, with C and V cleared as in every plus-zero copy.
                uint tmp = ctx.R0;
                uint dest = tmp + 0;
                ctx.C = dest < tmp;
                ctx.V = ((tmp ^ dest) & (0U ^ dest)) >= 2147483648U;
                ctx.R3 = dest;
            }
            ctx.R0 = ctx.R13;
            ctx.R1 = 1;
            ctx.R2 = 1;
            {
                uint dest = 1;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.R4 = dest;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708, true);
            ctx.R14 = 34278537;
            LibRecomp.ARM9.Recomp.PushActiveCall(34278536);
            Funcs.FUN_02057784(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34278536)) return;
            Resume_34278536:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278528, 2, true);
            {
                uint tmp = ctx.R0;
                uint dest = tmp - 0;
                ctx.N = (dest & 2147483648U) != 0;
                ctx.Z = dest == 0;
                ctx.V = ((tmp ^ 0) & (tmp ^ dest)) >= 2147483648U;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278542, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34278528, 1, true);
                ctx.R4 = 0;
            }
            // Both branches above meet here, and a pending resume at 34278542 enters here as well.
            Resume_34278542:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278528, 2, true);
            {
                uint tmp = ctx.R4;
                uint dest = tmp - 0;
                ctx.Z = dest == 0;
                // C is always true, since an unsigned value is never below 0. Only Z decides the
                // branch.
                ctx.C = tmp >= 0;
                ctx.V = ((tmp ^ 0) & (tmp ^ dest)) >= 2147483648U;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278554, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278528, 4, true);
                // Reads the byte at R13 + 0 and sign-extends it. For example, a byte of 0xFF gives
                // R0 = 0xFFFFFFFF and 0x7F gives 127. This happens before the pop, because the pop
                // releases that slot.
                ctx.R1 = ctx.R13;
                {
                    uint dest = 0;
                    ctx.N = (dest & 2147483648U) != 0;
                    ctx.Z = dest == 0;
                    ctx.R0 = dest;
                }
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                // The restored R2 is whatever FUN_02057784 left in the buffer word, not
                // necessarily the entry R2.
                ctx.R2 = Memory.Read32((ctx.R13));
                ctx.R3 = Memory.Read32((ctx.R13 + 4));
                ctx.R4 = Memory.Read32((ctx.R13 + 8));
                uint target = Memory.Read32((ctx.R13 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                if ((target & ~1U) != returnAddress)
                {
                    switch (target & ~1U)
                    {
                        case 34278542:
                            goto Resume_34278542;
                        case 34278554:
                            goto Resume_34278554;
                    }
                    if ((target & ~1U) - 34278522 < 36)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0C78", 34278552, target);
                    }
                    uint lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((target & 1U) << 5), 255);
                return;
            }
            Resume_34278554:
            uint exitTarget;
            // The loop pops a frame and checks where its target leads. It returns to the caller on
            // a match with returnAddress, and jumps back to Resume_34278542 for that address. For
            // 34278554 it runs this block again and pops the next frame. Any other target leaves
            // the loop.
            uint exitAddress;
            do
            {
                // Sets the zero return value before the pop, so every pass through the loop leaves
                // R0 = 0.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278528, 2, true);
                {
                    uint dest = 0;
                    ctx.N = (dest & 2147483648U) != 0;
                    ctx.Z = dest == 0;
                    ctx.R0 = dest;
                }
                ctx.R2 = Memory.Read32((ctx.R13));
                ctx.R3 = Memory.Read32((ctx.R13 + 4));
                ctx.R4 = Memory.Read32((ctx.R13 + 8));
                exitTarget = Memory.Read32((ctx.R13 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(exitTarget, (exitTarget & 1U) != 0);
                if ((exitTarget & ~1U) == returnAddress)
                {
                    goto ReturnToCaller;
                }
                exitAddress = exitTarget & ~1U;
                if (exitAddress == 34278542)
                {
                    goto Resume_34278542;
                }
            } while (exitAddress == 34278554);
            // Only targets outside this routine's range reach IndirectJump. After TailJump,
            // control runs on into ReturnToCaller.
            if ((exitTarget & ~1U) - 34278522 < 36)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0C78", 34278556, exitTarget);
            }
            uint exitLr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, exitTarget);
            LibRecomp.ARM9.Recomp.TailJump(ctx, exitLr, returnAddress);
            // Both a plain return and the path through TailJump end here. Bit 5 of CPSR is set
            // from bit 0 of the popped exitTarget.
            ReturnToCaller:
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((exitTarget & 1U) << 5), 255);
        }
    }
}
