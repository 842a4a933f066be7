/*
 * Compares two zero-terminated byte strings without regard to ASCII letter case and leaves 1 in R0
 * when they match, otherwise 0, while keeping the cycle count and CPU flags the emulated routine
 * would produce. Entry saves R3–R7 and the return address, keeps the second pointer from R1 in R4,
 * and calls FUN_0202D264, whose R0 result serves as the first pointer; a zero result returns 0 at
 * once. The blocks after that form a loop in which each pass reads one byte from each string,
 * folds a–z to A–Z and records their difference in R7. The `block` variable picks the next block,
 * and PopFrame either leaves the method or sends control back into the loop.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using System;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS8981, CS0649

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202D290(RecompContext ctx)
        {
            NoteEntry(0x202d290u);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here to compare
            // it with plain block addresses when the saved return address is popped.
            var entryReturn = ctx.R14 & 0xfffffffeu;
            var block = 0x202d290u;
            // After an unwind, resume at whichever of these block addresses is pending instead of
            // running the entry block again.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x202d298u))
                    block = 0x202d298u;
                else if (TakePendingResume(0x202d2a6u))
                    block = 0x202d2a6u;
                else if (TakePendingResume(0x202d2acu))
                    block = 0x202d2acu;
                else if (TakePendingResume(0x202d2b4u))
                    block = 0x202d2b4u;
                else if (TakePendingResume(0x202d2c2u))
                    block = 0x202d2c2u;
                else if (TakePendingResume(0x202d2d0u))
                    block = 0x202d2d0u;
                else if (TakePendingResume(0x202d2d2u))
                    block = 0x202d2d2u;
                else if (TakePendingResume(0x202d2e8u))
                    block = 0x202d2e8u;
                else if (TakePendingResume(0x202d2eau))
                    block = 0x202d2eau;
            }

            // Undoes the entry push. It returns true only when the popped address is this call's
            // own return address, so the caller should return. It returns false after pointing
            // `block` at one of this method's blocks. A target in neither of those sets is either
            // rejected or dispatched as an indirect jump.
            bool PopFrame(uint errorAddress)
            {
                var stack = ctx.R13;
                uint frame = stack;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4);
                ctx.R5 = Memory.Read32(frame + 8);
                ctx.R6 = Memory.Read32(frame + 12);
                ctx.R7 = Memory.Read32(frame + 16);
                var target = Memory.Read32(frame + 20);
                // The six-word load from the frame costs cycles, charged here through the
                // sequential-access timing helper.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                ctx.R13 = stack + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                var targetBlock = target & 0xfffffffeu;
                if (targetBlock != entryReturn)
                {
                    switch (targetBlock)
                    {
                        case 0x202d2a6u:
                        case 0x202d2acu:
                        case 0x202d2b4u:
                        case 0x202d2c2u:
                        case 0x202d2d0u:
                        case 0x202d2d2u:
                        case 0x202d2e8u:
                        case 0x202d2eau:
                            block = targetBlock;
                            return false;
                    }
                    // The unsigned subtraction turns the test into a range check from 0x202d292 to
                    // 0x202d2eb (0x202d292 + 90 = 0x202d2ec). Any other address inside this method
                    // that is not a known block start cannot be entered.
                    if (targetBlock - 0x202d292u < 90)
                        throw JumpError("FUN_0202D290", errorAddress, target);
                    var returnAddress = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, returnAddress, entryReturn);
                }
                // CPSR bit 5 is the Thumb flag, and it is set from bit 0 of the
                // popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                return true;
            }

            while (true)
            {
                switch (block)
                {
                    case 0x202d290u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d280, 4, true);
                        NoteBlock(ctx, 0x202d290u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            HandleEvents(ctx, 0x202d290u);
                        // The frame is six words: R3–R7 at offsets 0–16 and the return address at
                        // offset 20, matching what PopFrame reads back.
                        var stack = ctx.R13;
                        var frame = stack - 24;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R5);
                        Memory.Write32(frame + 12, ctx.R6);
                        Memory.Write32(frame + 16, ctx.R7);
                        Memory.Write32(frame + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stack - 24;
                        var source = ctx.R1;
                        // Adding zero moves R1 into R4 and sets the flags the way an add would.
                        // Because the sum equals the source, C and V always come out clear.
                        var copy = source + 0u;
                        ctx.N = (int)copy < 0;
                        ctx.Z = copy == 0;
                        ctx.C = copy < source;
                        ctx.V = (int)((source ^ copy) & (0u ^ copy)) < 0;
                        // The second pointer goes into R4, a register the ARM calling convention
                        // keeps across calls; R1 is not kept, so it could change during the call.
                        ctx.R4 = copy;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202d264, true);
                        // Bit 0 is set in the return address so that the return lands in Thumb
                        // state at 0x202d298.
                        ctx.R14 = 0x202d299u;
                        PushActiveCall(0x202d298u);
                        Funcs.FUN_0202D264(ctx);
                        PopActiveCall();
                        // If an unwind is running and this method is not the place to resume,
                        // control goes back to the caller so the unwind can continue.
                        if (IsUnwinding && !TryResumeAt(0x202d298u))
                            return;
                        block = 0x202d298u;
                        break;
                    }
                    case 0x202d298u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d280, 2, true);
                        var first = ctx.R0;
                        var test = first - 0u;
                        ctx.Z = test == 0;
                        // An unsigned value is never below zero, so C is always set for this
                        // compare with zero.
                        ctx.C = first >= 0u;
                        ctx.V = (int)((first ^ 0u) & (first ^ test)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2e8, true);
                            block = 0x202d2e8u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d280, 2, true) + CPUTiming.FetchCycles(0x202d2a0, 3, true);
                        // R3, R2 and R6 are zero offsets for the byte loads, so every load reads
                        // the byte at the current pointer itself. R7 starts at zero so that two
                        // empty strings count as equal.
                        ctx.R7 = 0u;
                        ctx.R2 = ctx.R7;
                        ctx.R6 = ctx.R7;
                        ctx.R3 = ctx.R7;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2d2, true);
                        block = 0x202d2d2u;
                        break;
                    }
                    case 0x202d2a6u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 2, true);
                        NoteBlock(ctx, 0x202d2a6u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            HandleEvents(ctx, 0x202d2a6u);
                        // R1 is the byte just loaded from the first string. The pointer moves on
                        // only when that byte is not zero, so after its terminator the string
                        // keeps giving 0.
                        var current = ctx.R1;
                        ctx.Z = current == 0;
                        if (ctx.Z)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2acu, true);
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 1, true);
                            ctx.R0 += 1u;
                        }
                        block = 0x202d2acu;
                        break;
                    }
                    case 0x202d2acu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 3, true);
                        // This is a signed byte load, so bytes 0x80–0xFF become negative. For
                        // example, 0xE9 becomes -23, which fails the lower-bound test below and is
                        // left unchanged.
                        ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R6);
                        var other = ctx.R5;
                        ctx.Z = other == 0u;
                        if (ctx.Z)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2b4, true);
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 1, true);
                            // Like the first string, the second pointer stops at its terminator,
                            // so a shorter string keeps giving 0 while the longer one goes on.
                            ctx.R4 += 1u;
                        }
                        block = 0x202d2b4u;
                        break;
                    }
                    case 0x202d2b4u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 2, true);
                        var ch = ctx.R1;
                        // A signed compare with 97 ('a'). N differing from V means the byte is
                        // below 'a', so no case change is made.
                        var belowLower = ch - 97u;
                        ctx.N = (int)belowLower < 0;
                        ctx.V = (int)((ch ^ 97u) & (ch ^ belowLower)) < 0;
                        if (ctx.N != ctx.V)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2c2, true);
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 2, true);
                            var chAgain = ctx.R1;
                            var aboveLower = chAgain - 122u;
                            ctx.N = (int)aboveLower < 0;
                            ctx.Z = aboveLower == 0;
                            ctx.V = (int)((chAgain ^ 122u) & (chAgain ^ aboveLower)) < 0;
                            // Not zero and N equal to V means the byte is above 122 ('z'), so it
                            // is also left as it is.
                            if (!ctx.Z && ctx.N == ctx.V)
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2c2, true);
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2a0, 2, true) + CPUTiming.FetchCycles(0x202d2c0, 1, true);
                                // Subtracting 32 turns a lowercase letter into uppercase, for
                                // example 'q' (113) into 'Q' (81). The shift pair then
                                // sign-extends the low byte again.
                                ctx.R1 -= 32u;
                                ctx.R1 = ctx.R1 << 24;
                                ctx.R1 = (uint)((int)ctx.R1 >> 24);
                            }
                        }
                        block = 0x202d2c2u;
                        break;
                    }
                    case 0x202d2c2u:
                    {
                        // The same case folding as the previous block, applied here to the byte
                        // from the second string in R5.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 2, true);
                        var ch = ctx.R5;
                        var belowLower = ch - 97u;
                        ctx.N = (int)belowLower < 0;
                        ctx.V = (int)((ch ^ 97u) & (ch ^ belowLower)) < 0;
                        if (ctx.N != ctx.V)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2d0, true);
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 2, true);
                            var chAgain = ctx.R5;
                            var aboveLower = chAgain - 122u;
                            ctx.N = (int)aboveLower < 0;
                            ctx.Z = aboveLower == 0;
                            ctx.V = (int)((chAgain ^ 122u) & (chAgain ^ aboveLower)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V)
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2d0, true);
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 3, true);
                                ctx.R5 -= 32u;
                                ctx.R5 = ctx.R5 << 24;
                                ctx.R5 = (uint)((int)ctx.R5 >> 24);
                            }
                        }
                        block = 0x202d2d0u;
                        break;
                    }
                    case 0x202d2d0u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 1, true);
                        // R7 keeps only the difference of the most recent pair. For example, 'A'
                        // (65) against 'C' (67) gives 0xFFFFFFFE, and 'b' against 'B' gives 0
                        // after folding.
                        ctx.R7 = ctx.R1 - ctx.R5;
                        block = 0x202d2d2u;
                        break;
                    }
                    case 0x202d2d2u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 3, true);
                        // The loop goes on while either string still has a byte. With "ab" and
                        // "a", the last pass compares 'B' (66) with 0, so R7 is 66 when both reads
                        // give 0.
                        ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R3);
                        var current = ctx.R1;
                        ctx.Z = current == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2a6, true);
                            block = 0x202d2a6u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 3, true);
                        ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2);
                        var other = ctx.R5;
                        ctx.Z = other == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2a6, true);
                            block = 0x202d2a6u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2c0, 1, true) + CPUTiming.FetchCycles(0x202d2e0, 2, true);
                        // R0 is set to 1 before the test, so the path to 0x202d2ea returns 1 when
                        // the last difference is zero.
                        ctx.R0 = 1u;
                        var difference = ctx.R7;
                        var test = difference - 0u;
                        ctx.N = (int)test < 0;
                        ctx.Z = test == 0;
                        ctx.C = difference >= 0u;
                        ctx.V = (int)((difference ^ 0u) & (difference ^ test)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x202d2eau, true);
                            block = 0x202d2eau;
                            break;
                        }
                        // A nonzero difference replaces R0 with 0. In the "ab" and "a" case above,
                        // R7 is 66, so the result is 0. The extra cycle matches the one charged on
                        // the other return path.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202d2e0, 2, true);
                        var result = 0u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        // If PopFrame sent control back into one of this method's blocks, the loop
                        // runs on from the new `block` value.
                        if (PopFrame(0x202d2e6u))
                            return;
                        break;
                    }
                    case 0x202d2e8u:
                    {
                        // This path is taken when FUN_0202D264 returned zero. R0 is already zero
                        // here, but the move also sets the N and Z flags.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x202d2e0, 1, true);
                        var result = 0u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        block = 0x202d2eau;
                        break;
                    }
                    case 0x202d2eau:
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202d2e0, 1, true);
                        if (PopFrame(0x202d2eau))
                            return;
                        break;
                    }
                }
            }
        }
    }
}
