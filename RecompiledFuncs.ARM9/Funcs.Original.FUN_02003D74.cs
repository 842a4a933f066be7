/*
 * Runs one ARM routine as a loop over numbered code blocks, each case updating the register
 * context, condition flags and the shared cycle counter. On a fresh entry it pushes r3 and the
 * link register, checks r0 against 6, and either dispatches through a halfword jump table or goes
 * straight to the zero-result exit. When a resume is pending, it starts instead at the first
 * resume point the scheduler hands back. Most blocks load a value into r0 and leave through
 * PopReturn, which restores the pushed frame and then ends the call, continues at another block or
 * hands off through an indirect jump. One block calls FUN_02003788 and picks up after it, so its
 * call bracketing and unwinding check must stay in that order.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003D74(RecompContext ctx)
        {
            NoteEntry(33570164);
            // Bit 0 of the link register only marks the instruction set, so it is cleared here and
            // PopReturn compares the popped target against this masked value.
            var returnAddr = ctx.R14 & ~1u;

            // Pops r3 and pc; true when pc lands on a block of this function.
            bool PopReturn(uint popAddress, out uint next)
            {
                // Reads the frame the entry block wrote: r3 at sp and the return target at sp+4,
                // then releases both words by moving sp up 8.
                var sp = ctx.R13;
                ctx.R3 = Read32(sp);
                var target = Read32(sp + 4);
                Cycles -= SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8;
                Cycles += JumpCycles(target, (target & 1) != 0);
                next = target & ~1u;
                // A target equal to the caller's return address skips this branch and falls
                // through to the CPSR update and a false result, which makes the caller return.
                if (next != returnAddr)
                {
                    // Popped targets that are blocks of this routine return true, so the dispatch
                    // loop continues at them without touching CPSR.
                    if (next is 33570196u or 33570200u or 33570212u or 33570228u or 33570234u or 33570240u
                        or 33570268u or 33570276u or 33570280u or 33570284u or 33570288u or 33570290u)
                        return true;
                    // The unsigned subtraction also catches targets below the routine, because
                    // they wrap to huge values. For example, 33570170 gives 4, which is under 158,
                    // so it throws as a jump into the middle of the routine rather than onto a
                    // block.
                    if (next - 33570166 < 158)
                        throw JumpError("FUN_02003D74", popAddress, target);
                    // Any other target is run through IndirectJump, and TailJump then returns
                    // using the saved link register and this routine's return address.
                    var linkReg = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, linkReg, returnAddr);
                }
                // Copies bit 0 of the popped return address into the T bit (0x20) of CPSR, so
                // execution continues in the instruction set the return address marks.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 0x1u) << 5, 0xff);
                return false;
            }

            uint block = 0;
            // Takes the first resume point in list order that the scheduler accepts; block stays 0
            // when none matches, which selects the normal entry path.
            if (HasPendingResume)
            {
                ReadOnlySpan<uint> resumePoints =
                [
                    33570196, 33570200, 33570212, 33570216, 33570228, 33570234, 33570240,
                    33570268, 33570276, 33570280, 33570284, 33570288, 33570290,
                ];
                foreach (var point in resumePoints)
                {
                    if (TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Block 0 is the normal entry. It charges fetch cycles, lets pending scheduler events
            // run before any state changes, then pushes the 8-byte frame PopReturn expects.
            if (block == 0)
            {
                Cycles += FetchCycles(33570144, 3, true);
                NoteBlock(ctx, 33570164);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 33570164);
                var stackTop = ctx.R13;
                var frame = stackTop - 8;
                // r3 goes in the lower word and the link register in the upper word, the same
                // order PopReturn reads them back.
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R14);
                Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8;
                var region = ctx.R0;
                var limit = 6u;
                // Sets the flags of an unsigned compare of r0 with 6 for the range check below.
                var limitDiff = region - limit;
                ctx.Z = limitDiff == 0;
                ctx.C = region >= limit;
                ctx.V = (((region ^ limit) & (region ^ limitDiff)) >> 31) != 0;
                // Carry set and zero clear means r0 is above 6 unsigned. For example, r0 = 7 gives
                // a difference of 1, so it goes to the zero-result exit, and any negative r0 also
                // lands there because it compares as a large unsigned value. Values 0 to 6 use the
                // table.
                if (ctx.C && !ctx.Z)
                {
                    Cycles += JumpCycles(33570288, true);
                    block = 33570288;
                }
                else
                {
                    Cycles += FetchCycles(33570144, 3, true) + FetchCycles(33570176, 3, true);
                    var index = ctx.R0;
                    // Each table entry is two bytes, so the index is doubled. Index 3 reads the
                    // halfword at 33570176 + 6 + 6 = 33570188.
                    var doubled = index + index;
                    ctx.V = (((index ^ doubled) & (index ^ doubled)) >> 31) != 0;
                    ctx.R0 = doubled;
                    ctx.R0 = ctx.R0 + 33570176;
                    ctx.R0 = Halfword(ctx.R0 + 6);
                    // Shifting left 16 and then arithmetic right 16 sign-extends the halfword, so
                    // table entries can hold negative offsets.
                    ctx.R0 = ctx.R0 << 16;
                    var offset = (uint)((int)ctx.R0 >> 16);
                    ctx.N = (int)offset < 0;
                    ctx.Z = offset == 0;
                    // Carry takes the last bit shifted out by the arithmetic right shift, which is
                    // bit 15 of the already shifted value.
                    ctx.C = (ctx.R0 & 0x8000) != 0;
                    ctx.R0 = offset;
                    // The signed offset is added to the table base to form the block to jump to.
                    var tableTarget = 33570184 + ctx.R0;
                    Cycles += JumpCycles(tableTarget, true);
                    block = tableTarget & ~1u;
                    // Only these seven blocks are legal table targets; any other offset throws
                    // rather than entering an arbitrary case.
                    if (block is not (33570196u or 33570200u or 33570234u or 33570240u or 33570280u or 33570284u or 33570288u))
                        throw SwitchError("FUN_02003D74", 33570180, tableTarget);
                }
            }

            while (true)
            {
                switch (block)
                {
                    case 33570196:
                    {
                        Cycles += 1 + FetchCycles(33570176, 2, true);
                        Cycles += ReadWordCycles(33570292);
                        ctx.R0 = 37617664;
                        if (!PopReturn(33570198, out block))
                            return;
                        continue;
                    }
                    case 33570200:
                    {
                        Cycles += FetchCycles(33570176, 4, true);
                        Cycles += ReadWordCycles(33570296);
                        ctx.R0 = 34684152;
                        // Loads the word 4 bytes past that base. A nonzero word leads on to the
                        // call block, and zero returns 0 with the Z flag set.
                        ctx.R0 = Word(ctx.R0 + 4);
                        var value = ctx.R0;
                        var zero = 0u;
                        var diff = value - zero;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = value >= zero;
                        ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                        if (!ctx.Z)
                        {
                            Cycles += JumpCycles(33570212, true);
                            block = 33570212;
                            continue;
                        }
                        Cycles += 1 + FetchCycles(33570208, 2, true);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0;
                        if (!PopReturn(33570210, out block))
                            return;
                        continue;
                    }
                    case 33570212:
                    {
                        Cycles += FetchCycles(33570208, 2, true);
                        Cycles += JumpCycles(33568648, true);
                        // The return address has bit 0 set to mark the instruction set and points
                        // at the block after the call, which the dispatcher resumes at next.
                        ctx.R14 = 33570217;
                        // Registers this call site so that an unwind can later resume here;
                        // PopActiveCall must follow the call before the unwinding check.
                        PushActiveCall(33570216);
                        Funcs.FUN_02003788(ctx);
                        PopActiveCall();
                        // While unwinding, the routine continues at 33570216 only if the scheduler
                        // resumes there; otherwise it returns and lets the unwind proceed.
                        if (IsUnwinding && !TryResumeAt(33570216))
                            return;
                        block = 33570216;
                        continue;
                    }
                    case 33570216:
                    {
                        Cycles += FetchCycles(33570208, 4, true);
                        ctx.R1 = 15;
                        // Keeps the low four bits of the called function's result in r0. A value
                        // of 1 returns 0, and anything else goes to the shifted-constant block.
                        ctx.R0 = ctx.R0 & ctx.R1;
                        var value = ctx.R0;
                        var one = 1u;
                        var diff = value - one;
                        ctx.Z = diff == 0;
                        ctx.C = value >= one;
                        ctx.V = (((value ^ one) & (value ^ diff)) >> 31) != 0;
                        if (!ctx.Z)
                        {
                            Cycles += JumpCycles(33570228, true);
                            block = 33570228;
                            continue;
                        }
                        Cycles += 1 + FetchCycles(33570208, 2, true);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0;
                        if (!PopReturn(33570226, out block))
                            return;
                        continue;
                    }
                    case 33570228:
                    {
                        Cycles += 1 + FetchCycles(33570208, 3, true);
                        ctx.R0 = 39;
                        // 39 shifted left 20 gives 40894464 in r0. Carry is bit 12 of the
                        // unshifted value, the last bit a left shift of 20 moves out.
                        var shifted = ctx.R0 << 20;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        ctx.C = (ctx.R0 & 0x1000) != 0;
                        ctx.R0 = shifted;
                        if (!PopReturn(33570232, out block))
                            return;
                        continue;
                    }
                    case 33570234:
                    {
                        Cycles += 1 + FetchCycles(33570208, 3, true);
                        ctx.R0 = 2;
                        // 2 shifted left 24 gives 33554432. Carry is bit 8 of the unshifted value,
                        // the last bit a left shift of 24 moves out.
                        var shifted = ctx.R0 << 24;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        ctx.C = (ctx.R0 & 0x100) != 0;
                        ctx.R0 = shifted;
                        if (!PopReturn(33570238, out block))
                            return;
                        continue;
                    }
                    case 33570240:
                    {
                        Cycles += FetchCycles(33570240, 9, true);
                        ctx.R1 = 254;
                        Cycles += ReadWordCycles(33570300);
                        ctx.R0 = 41811968;
                        // 254 shifted left 6 is 16256, so r2 becomes 41811968 + 16256 - 1024 =
                        // 41827200. The block at 33570276 reads r2 as its left operand.
                        ctx.R1 = ctx.R1 << 6;
                        ctx.R2 = ctx.R0 + ctx.R1;
                        Cycles += ReadWordCycles(33570304);
                        ctx.R1 = 1024;
                        ctx.R2 = ctx.R2 - ctx.R1;
                        Cycles += ReadWordCycles(33570308);
                        ctx.R1 = 0;
                        var value = ctx.R1;
                        var zero = 0u;
                        var diff = value - zero;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                        if (!ctx.Z)
                        {
                            Cycles += JumpCycles(33570268, true);
                            block = 33570268;
                            continue;
                        }
                        Cycles += FetchCycles(33570240, 3, true);
                        Cycles += ReadWordCycles(33570312);
                        ctx.R1 = 41812096;
                        var left = ctx.R0;
                        var right = ctx.R1;
                        // With r0 = 41811968 and r1 = 41812096 the subtraction borrows, so carry
                        // is clear and control falls through to return r1 plus 0, which is
                        // 41812096.
                        var cmpDiff = left - right;
                        ctx.N = (int)cmpDiff < 0;
                        ctx.Z = cmpDiff == 0;
                        ctx.C = left >= right;
                        ctx.V = (((left ^ right) & (left ^ cmpDiff)) >> 31) != 0;
                        if (ctx.C)
                        {
                            Cycles += JumpCycles(33570290, true);
                            block = 33570290;
                            continue;
                        }
                        Cycles += 1 + FetchCycles(33570240, 2, true);
                        var addend = ctx.R1;
                        var addZero = 0u;
                        var sum = addend + addZero;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addend;
                        ctx.V = (((addend ^ sum) & (addZero ^ sum)) >> 31) != 0;
                        ctx.R0 = sum;
                        if (!PopReturn(33570266, out block))
                            return;
                        continue;
                    }
                    case 33570268:
                    {
                        Cycles += FetchCycles(33570240, 1, true);
                        // N equal to V is a signed greater-or-equal test on the flags left by the
                        // last compare, which sends control to the block that returns r2 minus r1.
                        if (ctx.N == ctx.V)
                        {
                            Cycles += JumpCycles(33570276, true);
                            block = 33570276;
                            continue;
                        }
                        Cycles += 1 + FetchCycles(33570240, 1, true) + FetchCycles(33570272, 2, true);
                        Cycles += ReadWordCycles(33570312);
                        ctx.R0 = 41812096;
                        var left = ctx.R0;
                        var right = ctx.R1;
                        var diff = left - right;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = left >= right;
                        ctx.V = (((left ^ right) & (left ^ diff)) >> 31) != 0;
                        // Returns 41812096 minus r1 in r0, with flags set as for a compare.
                        ctx.R0 = diff;
                        if (!PopReturn(33570274, out block))
                            return;
                        continue;
                    }
                    case 33570276:
                    {
                        Cycles += 1 + FetchCycles(33570272, 2, true);
                        var left = ctx.R2;
                        var right = ctx.R1;
                        var diff = left - right;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = left >= right;
                        ctx.V = (((left ^ right) & (left ^ diff)) >> 31) != 0;
                        // Returns r2 minus r1 in r0, with the same compare flags.
                        ctx.R0 = diff;
                        if (!PopReturn(33570278, out block))
                            return;
                        continue;
                    }
                    case 33570280:
                    {
                        Cycles += 1 + FetchCycles(33570272, 2, true);
                        Cycles += ReadWordCycles(33570316);
                        ctx.R0 = 50329216;
                        if (!PopReturn(33570282, out block))
                            return;
                        continue;
                    }
                    case 33570284:
                    {
                        Cycles += 1 + FetchCycles(33570272, 2, true);
                        Cycles += ReadWordCycles(33570320);
                        ctx.R0 = 58687488;
                        if (!PopReturn(33570286, out block))
                            return;
                        continue;
                    }
                    case 33570288:
                    {
                        Cycles += FetchCycles(33570272, 1, true);
                        // Sets r0 to 0 with Z set and falls into the shared exit block, so
                        // out-of-range inputs return 0.
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0;
                        block = 33570290;
                        continue;
                    }
                    case 33570290:
                    {
                        Cycles += 1 + FetchCycles(33570272, 1, true);
                        // Shared exit for the zero-result path and the carry-set compare,
                        // returning whatever r0 already holds.
                        if (!PopReturn(33570290, out block))
                            return;
                        continue;
                    }
                }
            }
        }
    }
}
