/*
 * Seven entry points run a small ARM7 routine group on a shared RecompContext. Each one charges
 * Scheduler.Cycles per block, runs scheduler events once the count reaches Scheduler.NextEvent,
 * and moves values between registers, the stack at R13 and Memory. Calls to other Funcs sit
 * between PushActiveCall and PopActiveCall with a label, and after each call an unwinding run
 * stops unless TryResumeAt accepts that label. On entry, a pending resume label chosen through
 * TakePendingResume picks the stage to restart from, so the steps before that label are skipped.
 * Each method ends with a jump to a target taken from the stack or from a literal word: a match
 * with the caller's link value returns and updates the Thumb bit, a target inside the method's own
 * range throws JumpError, and any other target goes through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the full routine: a signed check of R3 against 78, then four calls in fixed order
        /// (FUN_038049C8, FUN_03804564, FUN_038049D4, FUN_03802258) with stack arguments and memory
        /// updates between them, then the stack epilogue.
        /// </summary>
        public static void FUN_03804B22(RecompContext ctx)
        {
            NoteEntry(58739490u);
            // The caller's link value with bit 0 cleared, so it can be compared with popped
            // targets whatever their Thumb bit; for example R14 = 58739501 gives 58739500.
            uint ret = ctx.R14 & ~1u;
            // Stage 0 runs from the entry, and stage N resumes just after the Nth call, because
            // each resume label is the same label that was pushed with that call through
            // PushActiveCall.
            int stage = 0;
            if (HasPendingResume)
            {
                // Labels are tried in call order, and the first one TakePendingResume accepts sets
                // the stage; if none matches, stage stays 0 and the whole body runs.
                if (TakePendingResume(58739500u))
                {
                    stage = 1;
                }
                else if (TakePendingResume(58739506u))
                {
                    stage = 2;
                }
                else if (TakePendingResume(58739530u))
                {
                    stage = 3;
                }
                else if (TakePendingResume(58739542u))
                {
                    stage = 4;
                }
            }
            if (stage == 0)
            {
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 58739490u);
                // Scheduler events are handled at block entry, once the running cycle count has
                // reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58739490u);
                }
                {
                    // Flags are set as an ARM compare of R3 with 78: N from the sign of the
                    // difference, Z on equality, C when there is no borrow (unsigned R3 >= 78),
                    // and V on signed overflow.
                    uint a = ctx.R3;
                    const uint b = 78u;
                    uint sub = a - b;
                    ctx.N = (int)sub < 0;
                    ctx.Z = sub == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ sub)) < 0);
                }
                // N differing from V means R3 < 78 as signed integers. For R3 = 10 the difference
                // is -68, so N = 1 and V = 0 and the branch is taken; for R3 = 100 the difference
                // is 22, both flags are 0, and the calls below run.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    // R14 is captured before static_1_03804AFC runs, so TailJump gets the link
                    // value as it stood at the branch together with this method's return address;
                    // nothing after this point runs on this path.
                    uint retFromBranch = ctx.R14;
                    Funcs.static_1_03804AFC(ctx);
                    Recomp.TailJump(ctx, retFromBranch, ret);
                    return;
                }
                Scheduler.Cycles += 8;
                // The argument for the first call is the word at the top of the stack.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += 4;
                // R14 is set to the label plus one, so bit 0 marks a Thumb return, and the same
                // label goes to PushActiveCall so that an unwinding run can restart just after
                // this call.
                ctx.R14 = 58739501u;
                PushActiveCall(58739500u);
                Funcs.FUN_038049C8(ctx);
                PopActiveCall();
                // While unwinding, the method returns at once unless TryResumeAt accepts this
                // label; when it is accepted, execution carries on with the next stage.
                if (IsUnwinding && !TryResumeAt(58739500u))
                {
                    return;
                }
            }
            if (stage <= 1)
            {
                Scheduler.Cycles += 8;
                // R0 is reloaded from the top of the stack instead of being reused, so
                // FUN_03804564 gets the stack word whatever FUN_038049C8 left in R0.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739507u;
                PushActiveCall(58739506u);
                Funcs.FUN_03804564(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739506u))
                {
                    return;
                }
            }
            if (stage <= 2)
            {
                Scheduler.Cycles += 28;
                // R2 gets a pointer from a literal word, and the byte at R2 + 5 is rewritten so
                // that only its bit 0 changes.
                ctx.R2 = Loads.Word(58739564u);
                ctx.R0 = 1u;
                ctx.R1 = Memory.Read8(ctx.R2 + 5u);
                ctx.R1 &= ~ctx.R0;
                // Shifting R4 left and then right by 24 keeps its low byte, and masking with 1
                // leaves bit 0 of R4. C takes bit 23 of the left-shifted value, which is always 0
                // after a shift by 24, so C ends clear.
                ctx.R0 = ctx.R4 << 24;
                uint asr = ctx.R0 >> 24;
                ctx.C = (ctx.R0 & 8388608) != 0;
                ctx.R3 = asr;
                ctx.R0 = 1u;
                ctx.R3 &= ctx.R0;
                // The byte's cleared bit 0 is replaced with bit 0 of R4, and N and Z reflect the
                // new value. For a stored byte of 6 and R4 = 3, clearing bit 0 leaves 6, R4
                // supplies 1, and 7 is written back; with R4 = 2 the byte stays 6.
                uint orr = ctx.R1 | ctx.R3;
                ctx.N = (int)orr < 0;
                ctx.Z = orr == 0;
                ctx.R1 = orr;
                Memory.Write8(ctx.R2 + 5u, (byte)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739531u;
                PushActiveCall(58739530u);
                Funcs.FUN_038049D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739530u))
                {
                    return;
                }
            }
            if (stage <= 3)
            {
                Scheduler.Cycles += 18;
                // R1 gets a pointer from a literal word, and FUN_03802258 gets the stack word at
                // R13 + 8 in R0.
                ctx.R1 = Loads.Word(58739568u);
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                // Only the low 16 bits of R6 are stored at the literal pointer.
                Memory.Write16(ctx.R1, (ushort)ctx.R6);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739543u;
                PushActiveCall(58739542u);
                Funcs.FUN_03802258(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739542u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 12;
            // The epilogue first drops 16 bytes of locals, then pops five words into R3 through R7
            // in ascending address order, and SequentialSaving takes back cycles for the
            // sequential loads.
            ctx.R13 += 16u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R4 = Memory.Read32(p + 4);
                ctx.R5 = Memory.Read32(p + 8);
                ctx.R6 = Memory.Read32(p + 12);
                ctx.R7 = Memory.Read32(p + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 5);
            }
            // R13 steps past the five popped words, and one more word is popped as the return
            // target; R4 to R7 keep their restored values, but R3 is overwritten by the target.
            ctx.R13 += 20u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R13 += 4u;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address ends in the normal return below.
                if ((target & ~1u) != ret)
                {
                    // The unsigned subtraction catches targets inside this method's own range.
                    // Anything below 58739492 wraps to a huge value, so only targets from 58739492
                    // to 58739549 throw; for example 58739500 gives 8, which is below 58, and
                    // throws.
                    if ((target & ~1u) - 58739492u < 58u)
                    {
                        throw Recomp.JumpError("FUN_03804B22", 58739548u, target);
                    }
                    uint retFromJump = ctx.R14;
                    // Any other target is dispatched through IndirectJump, and TailJump then gets
                    // the link value from before that jump together with ret.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retFromJump, ret);
                }
            }
            // Bit 0 of the popped return address sets or clears the Thumb bit (0x20) of CPSR, and
            // all other CPSR bits are kept. For example, a return address of 58739501 is odd, so
            // the Thumb bit ends up set.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R3 & 1u) << 5), 255);
        }

        /// <summary>
        /// Runs the same stages as FUN_03804B22 but without the compare of R3 against 78, so it
        /// never branches to static_1_03804AFC; its entry block is charged 8 cycles instead of 4.
        /// </summary>
        public static void static_1_03804B26(RecompContext ctx)
        {
            NoteEntry(58739494u);
            uint ret = ctx.R14 & ~1u;
            int stage = 0;
            // The resume labels are the same four as in FUN_03804B22, so a resumed run picks the
            // same stage whichever of the two methods is entered.
            if (HasPendingResume)
            {
                if (TakePendingResume(58739500u))
                {
                    stage = 1;
                }
                else if (TakePendingResume(58739506u))
                {
                    stage = 2;
                }
                else if (TakePendingResume(58739530u))
                {
                    stage = 3;
                }
                else if (TakePendingResume(58739542u))
                {
                    stage = 4;
                }
            }
            if (stage == 0)
            {
                Scheduler.Cycles += 8;
                NoteBlock(ctx, 58739494u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58739494u);
                }
                // R0 gets the word at the top of the stack as the argument to FUN_038049C8.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739501u;
                PushActiveCall(58739500u);
                Funcs.FUN_038049C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739500u))
                {
                    return;
                }
            }
            if (stage <= 1)
            {
                Scheduler.Cycles += 8;
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739507u;
                PushActiveCall(58739506u);
                Funcs.FUN_03804564(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739506u))
                {
                    return;
                }
            }
            if (stage <= 2)
            {
                Scheduler.Cycles += 28;
                ctx.R2 = Loads.Word(58739564u);
                ctx.R0 = 1u;
                ctx.R1 = Memory.Read8(ctx.R2 + 5u);
                ctx.R1 &= ~ctx.R0;
                // As in FUN_03804B22, R3 ends as bit 0 of R4, C ends clear, and only bit 0 of the
                // byte at R2 + 5 is replaced.
                ctx.R0 = ctx.R4 << 24;
                uint asr = ctx.R0 >> 24;
                ctx.C = (ctx.R0 & 8388608) != 0;
                ctx.R3 = asr;
                ctx.R0 = 1u;
                ctx.R3 &= ctx.R0;
                uint orr = ctx.R1 | ctx.R3;
                ctx.N = (int)orr < 0;
                ctx.Z = orr == 0;
                ctx.R1 = orr;
                Memory.Write8(ctx.R2 + 5u, (byte)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739531u;
                PushActiveCall(58739530u);
                Funcs.FUN_038049D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739530u))
                {
                    return;
                }
            }
            if (stage <= 3)
            {
                Scheduler.Cycles += 18;
                ctx.R1 = Loads.Word(58739568u);
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                // The halfword at the literal pointer receives the low 16 bits of R6, and
                // FUN_03802258 gets the word at R13 + 8.
                Memory.Write16(ctx.R1, (ushort)ctx.R6);
                Scheduler.Cycles += 4;
                ctx.R14 = 58739543u;
                PushActiveCall(58739542u);
                Funcs.FUN_03802258(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739542u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 12;
            // The epilogue matches FUN_03804B22: 16 bytes of locals are dropped, R3 to R7 are
            // popped, and then the return target is popped into R3.
            ctx.R13 += 16u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R4 = Memory.Read32(p + 4);
                ctx.R5 = Memory.Read32(p + 8);
                ctx.R6 = Memory.Read32(p + 12);
                ctx.R7 = Memory.Read32(p + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 5);
            }
            ctx.R13 += 20u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R13 += 4u;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != ret)
                {
                    // The self-range check starts at 58739496 and covers 54 addresses, so targets
                    // from 58739496 to 58739549 throw JumpError.
                    if ((target & ~1u) - 58739496u < 54u)
                    {
                        throw Recomp.JumpError("static_1_03804B26", 58739548u, target);
                    }
                    uint retFromJump = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retFromJump, ret);
                }
            }
            // The Thumb bit follows bit 0 of the popped target left in R3.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R3 & 1u) << 5), 255);
        }

        /// <summary>
        /// Runs only the epilogue of the two methods above: after the entry block it drops 16
        /// bytes, pops R3 through R7 and then pops the return target, with no calls in between.
        /// </summary>
        public static void static_1_03804B56(RecompContext ctx)
        {
            NoteEntry(58739542u);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 58739542u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 58739542u);
            }
            ctx.R13 += 16u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R4 = Memory.Read32(p + 4);
                ctx.R5 = Memory.Read32(p + 8);
                ctx.R6 = Memory.Read32(p + 12);
                ctx.R7 = Memory.Read32(p + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 5);
            }
            ctx.R13 += 20u;
            {
                uint p = ctx.R13;
                ctx.R3 = Memory.Read32(p);
                ctx.R13 += 4u;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != ret)
                {
                    // Only targets from 58739544 to 58739549 count as inside this method and
                    // throw.
                    if ((target & ~1u) - 58739544u < 6u)
                    {
                        throw Recomp.JumpError("static_1_03804B56", 58739548u, target);
                    }
                    uint retFromJump = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, retFromJump, ret);
                }
            }
            // Unlike the two methods above, the Thumb bit here comes from bit 0 of R14 rather than
            // from the popped word in R3.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Jumps through a pointer stored at a literal word: it returns if the pointer matches the
        /// caller's return address and otherwise dispatches to it.
        /// </summary>
        public static void FUN_03804B74(RecompContext ctx)
        {
            NoteEntry(58739572u);
            uint ret = ctx.R14 & ~1u;
            // A resume at 58739576 skips the entry block and its cycle charges and goes straight
            // to the loop; any other case runs the entry block first.
            if (!HasPendingResume || !TakePendingResume(58739576u))
            {
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 58739572u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58739572u);
                }
                Scheduler.Cycles += 4;
            }
            while (true)
            {
                Scheduler.Cycles += 4;
                {
                    // The target is read fresh from the literal word on each pass, and JumpCycles
                    // gets false as its second argument here, while the popped targets elsewhere
                    // pass bit 0 of the target.
                    uint target = Loads.Word(58739580u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & ~1u) != ret)
                    {
                        // A target equal to the loop's own label repeats the load and jump, so the
                        // loop ends only by returning, throwing or dispatching elsewhere.
                        if ((target & ~1u) == 58739576u)
                        {
                            continue;
                        }
                        // Any other target from 58739574 to 58739579 throws JumpError.
                        if ((target & ~1u) - 58739574u < 6u)
                        {
                            throw Recomp.JumpError("FUN_03804B74", 58739576u, target);
                        }
                        uint retFromJump = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retFromJump, ret);
                    }
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R3 and R14, then checks the low six bits of R1. A value of 1 stores R1 and the
        /// constant 1 into two fields reached through a literal pointer, and any other value calls
        /// FUN_037F8400. Both paths then pop the saved words and return to, or jump through, the
        /// popped link value.
        /// </summary>
        public static void FUN_03804B80(RecompContext ctx)
        {
            NoteEntry(58739584u);
            uint ret = ctx.R14 & ~1u;
            // resumed skips the entry block, and callNext says whether FUN_037F8400 must still
            // run. A resume at 58739604 runs the call again, while a resume at 58739608 continues
            // after it and goes straight to the pops.
            bool resumed = false;
            bool callNext = false;
            if (HasPendingResume)
            {
                if (TakePendingResume(58739604u))
                {
                    resumed = true;
                    callNext = true;
                }
                else if (TakePendingResume(58739608u))
                {
                    resumed = true;
                }
            }
            if (!resumed)
            {
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 58739584u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58739584u);
                }
                {
                    // R3 goes to the lower address and R14 to the word above it, and R13 then
                    // moves down by the 8 bytes written.
                    uint bottom = ctx.R13;
                    uint p = bottom - 8u;
                    Memory.Write32(p, ctx.R3);
                    Memory.Write32(p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 2);
                }
                ctx.R13 -= 8u;
                // Only the low six bits of R1 are compared with 1. For R1 = 65, 65 AND 63 is 1 and
                // Z is set; for R1 = 2 the result is 2 and the call path is taken.
                ctx.R0 = 63u;
                ctx.R0 &= ctx.R1;
                {
                    uint a = ctx.R0;
                    const uint b = 1u;
                    uint sub = a - b;
                    ctx.N = (int)sub < 0;
                    ctx.Z = sub == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ sub)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 12;
                    // R0 gets the base pointer from a literal word. R1 goes to offset 24, and then
                    // 1 goes to offset 40, with N and Z set as for a move of 1.
                    ctx.R0 = Loads.Word(58739616u);
                    Memory.Write32(ctx.R0 + 24u, ctx.R1);
                    {
                        uint v = 1u;
                        ctx.N = (int)v < 0;
                        ctx.Z = v == 0;
                        ctx.R1 = v;
                    }
                    Memory.Write32(ctx.R0 + 40u, ctx.R1);
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    callNext = true;
                }
            }
            while (true)
            {
                if (callNext)
                {
                    // On the non-matching path, R0 still holds R1 AND 63 when FUN_037F8400 is
                    // called.
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 58739609u;
                    PushActiveCall(58739608u);
                    Funcs.FUN_037F8400(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(58739608u))
                    {
                        return;
                    }
                }
                uint target;
                uint dest;
                do
                {
                    Scheduler.Cycles += 10;
                    uint p = ctx.R13;
                    // The first pop reads the saved R3 slot and the second overwrites R3 with the
                    // saved R14, so R3 ends as the return target and the saved R3 value is
                    // discarded.
                    ctx.R3 = Memory.Read32(p);
                    ctx.R13 += 4u;
                    uint p2 = ctx.R13;
                    ctx.R3 = Memory.Read32(p2);
                    ctx.R13 += 4u;
                    target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    dest = target & ~1u;
                } while (dest != ret && dest == 58739608u);
                if (dest == ret)
                {
                    break;
                }
                // A target equal to the call label sets callNext and goes round again, calling
                // FUN_037F8400 before popping.
                if (dest == 58739604u)
                {
                    callNext = true;
                    continue;
                }
                // Targets from 58739586 to 58739613 lie inside this method and throw; other
                // targets are dispatched through IndirectJump and TailJump, and the loop then
                // ends.
                if ((target & ~1u) - 58739586u < 28u)
                {
                    throw Recomp.JumpError("FUN_03804B80", 58739612u, target);
                }
                uint retFromJump = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retFromJump, ret);
                break;
            }
            // The Thumb bit follows bit 0 of the popped target in R3.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R3 & 1u) << 5), 255);
        }

        /// <summary>
        /// Saves R3 and R14 and checks the low six bits of R1 against 2. On a match it calls
        /// FUN_03804BD4 with R0 = 0, then FUN_037FEDF4 and FUN_03804698. On both paths FUN_037F8400
        /// is called last, before the saved words are popped and the popped link value is returned
        /// to or jumped to.
        /// </summary>
        public static void FUN_03804BA4(RecompContext ctx)
        {
            NoteEntry(58739620u);
            uint ret = ctx.R14 & ~1u;
            // Stages 1 to 3 resume after the three match-only calls, stage 4 starts at the
            // FUN_037F8400 call, and stage 5 resumes after that call and goes straight to the
            // pops.
            int stage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(58739636u))
                {
                    stage = 1;
                }
                else if (TakePendingResume(58739640u))
                {
                    stage = 2;
                }
                else if (TakePendingResume(58739644u))
                {
                    stage = 3;
                }
                else if (TakePendingResume(58739646u))
                {
                    stage = 4;
                }
                else if (TakePendingResume(58739650u))
                {
                    stage = 5;
                }
            }
            if (stage == 0)
            {
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 58739620u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58739620u);
                }
                {
                    uint bottom = ctx.R13;
                    uint p = bottom - 8u;
                    Memory.Write32(p, ctx.R3);
                    Memory.Write32(p + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 2);
                }
                ctx.R13 -= 8u;
                // For R1 = 66, 66 AND 63 is 2 and the match path runs; for R1 = 3 the result is 3
                // and the method skips to stage 4.
                ctx.R0 = 63u;
                ctx.R0 &= ctx.R1;
                {
                    uint a = ctx.R0;
                    const uint b = 2u;
                    uint sub = a - b;
                    ctx.N = (int)sub < 0;
                    ctx.Z = sub == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ sub)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 6;
                    {
                        // R0 is set to 0, with N cleared and Z set, before FUN_03804BD4 is called.
                        uint v = 0u;
                        ctx.N = (int)v < 0;
                        ctx.Z = v == 0;
                        ctx.R0 = v;
                    }
                    Scheduler.Cycles += 4;
                    ctx.R14 = 58739637u;
                    PushActiveCall(58739636u);
                    Funcs.FUN_03804BD4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(58739636u))
                    {
                        return;
                    }
                }
                else
                {
                    Scheduler.Cycles += 4;
                    // Setting stage 4 skips the three match-only calls and the two-cycle block,
                    // going straight to the FUN_037F8400 call in the loop.
                    stage = 4;
                }
            }
            if (stage <= 1)
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58739641u;
                PushActiveCall(58739640u);
                // R0 is not reloaded between these calls, so FUN_037FEDF4 and FUN_03804698 each
                // get whatever R0 holds after the call before them.
                Funcs.FUN_037FEDF4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739640u))
                {
                    return;
                }
            }
            if (stage <= 2)
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 58739645u;
                PushActiveCall(58739644u);
                Funcs.FUN_03804698(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58739644u))
                {
                    return;
                }
            }
            if (stage <= 3)
            {
                // This block only charges cycles; it runs on the match path and after a resume at
                // 58739644.
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
            }
            while (true)
            {
                // Each pass with stage at most 4 calls FUN_037F8400; stage is 5 only after a
                // resume just past that call.
                if (stage <= 4)
                {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 58739651u;
                    PushActiveCall(58739650u);
                    Funcs.FUN_037F8400(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(58739650u))
                    {
                        return;
                    }
                }
                Scheduler.Cycles += 10;
                {
                    uint p = ctx.R13;
                    // As in FUN_03804B80, the second pop overwrites R3, leaving the saved R14
                    // value as the target.
                    ctx.R3 = Memory.Read32(p);
                    ctx.R13 += 4u;
                    uint p2 = ctx.R13;
                    ctx.R3 = Memory.Read32(p2);
                    ctx.R13 += 4u;
                    uint target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & ~1u) != ret)
                    {
                        // A target at the label of the FUN_037F8400 block resets stage to 4 and
                        // runs that call again before the next pops.
                        if ((target & ~1u) == 58739646u)
                        {
                            stage = 4;
                            continue;
                        }
                        // Targets from 58739622 to 58739655 lie inside this method and throw
                        // JumpError.
                        if ((target & ~1u) - 58739622u < 34u)
                        {
                            throw Recomp.JumpError("FUN_03804BA4", 58739654u, target);
                        }
                        uint retFromJump = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retFromJump, ret);
                    }
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R3 & 1u) << 5), 255);
        }

        /// <summary>
        /// Copies R1 into R0 with flags set and jumps through a pointer held in a literal word,
        /// returning normally when the pointer matches the caller's return address.
        /// </summary>
        public static void FUN_03804BC8(RecompContext ctx)
        {
            NoteEntry(58739656u);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 58739656u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 58739656u);
            }
            ctx.R3 = Loads.Word(58739664u);
            {
                // Adding 0 leaves R0 equal to R1 and sets N and Z from it, while C and V always
                // end clear because a + 0 never wraps. For R1 = 0, Z is set; for R1 = 2147483648,
                // N is set.
                uint a = ctx.R1;
                const uint b = 0u;
                uint sum = unchecked(a + b);
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < a;
                ctx.V = (((uint)((a ^ sum) & (b ^ sum)) >> 31) != 0);
                ctx.R0 = sum;
            }
            // The jump target is the R3 value loaded from the literal word, not a stack word, and
            // nothing is popped here.
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != ret)
            {
                // Only targets from 58739658 to 58739661 count as inside this method and throw
                // JumpError.
                if ((target & ~1u) - 58739658u < 4u)
                {
                    throw Recomp.JumpError("FUN_03804BC8", 58739660u, target);
                }
                uint retFromJump = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retFromJump, ret);
            }
            // The Thumb bit follows bit 0 of R14 rather than bit 0 of the jump target in R3.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
