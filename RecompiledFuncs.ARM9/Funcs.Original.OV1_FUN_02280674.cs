/*
 * Classifies the record whose address arrives in R0 by running a recompiled ARM9 routine against
 * the emulated CPU state in ctx, and leaves a small result code in R0. Control enters at the top,
 * or straight into one of the internal blocks when a resume is pending. The routine then tests
 * words at offsets 32, 36, 0, 4 and 8 of the record in a fixed priority order, and the first rule
 * that matches picks the code. Every exit pops the saved R3–R5 and the return address, then
 * returns to the caller, re-enters a block of this routine, or hands off through IndirectJump.
 * Cycle counting runs alongside each block and can pass control to the scheduler's HandleEvents.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The input is ctx.R0 and the output is ctx.R0. R3, R4 and R5 are restored from the stack
        /// on every exit. R1 and R2 may be left holding the words from offsets 0 and 36. The codes
        /// in priority order are 16, 0, 1, 2, 3, 4, 5, 6, 7, 8 and 9, and 18 is returned when
        /// nothing matched.
        /// </summary>
        public static void OV1_FUN_02280674(RecompContext ctx) {
            // The caller's return address with bit 0 cleared. Popped return addresses are compared
            // against it with their own bit 0 cleared, so the Thumb bit of a branch target never
            // affects the match.
            var lr = ctx.R14 & ~(1u << 0);
            NoteEntry(36177524u);
            // When a resume is pending, each internal block address is offered to
            // TakePendingResume in turn. The first one that returns true jumps straight into that
            // block, which skips the entry checks and the push. If none returns true, execution
            // starts from the top. A block entered this way reads R1, R2, R3 and R13 as they stand
            // in ctx, so those registers must already hold what the earlier blocks loaded and the
            // frame pushed at entry.
            if (HasPendingResume) {
                if (TakePendingResume(36177536u)) goto dyn_jump_36177536_0;
                if (TakePendingResume(36177546u)) goto dyn_jump_36177546_0;
                if (TakePendingResume(36177578u)) goto dyn_jump_36177578_0;
                if (TakePendingResume(36177588u)) goto dyn_jump_36177588_0;
                if (TakePendingResume(36177598u)) goto dyn_jump_36177598_0;
                if (TakePendingResume(36177602u)) goto dyn_jump_36177602_0;
                if (TakePendingResume(36177610u)) goto dyn_jump_36177610_0;
                if (TakePendingResume(36177620u)) goto dyn_jump_36177620_0;
                if (TakePendingResume(36177630u)) goto dyn_jump_36177630_0;
                if (TakePendingResume(36177634u)) goto dyn_jump_36177634_0;
                if (TakePendingResume(36177648u)) goto dyn_jump_36177648_0;
                if (TakePendingResume(36177662u)) goto dyn_jump_36177662_0;
                if (TakePendingResume(36177666u)) goto dyn_jump_36177666_0;
                if (TakePendingResume(36177676u)) goto dyn_jump_36177676_0;
                if (TakePendingResume(36177686u)) goto dyn_jump_36177686_0;
                if (TakePendingResume(36177690u)) goto dyn_jump_36177690_0;
                if (TakePendingResume(36177698u)) goto dyn_jump_36177698_0;
                if (TakePendingResume(36177706u)) goto dyn_jump_36177706_0;
                if (TakePendingResume(36177718u)) goto dyn_jump_36177718_0;
            }
            // Charges the entry block's instruction fetch before anything runs. Every FetchCycles
            // call in this routine passes a 32-byte aligned base (36177504, 36177536, 36177568 and
            // so on), not the block's own address.
            Cycles += FetchCycles(36177504u, 4, true);
            NoteBlock(ctx, 36177524u);
            // Once the running cycle count reaches NextEvent, pending events are handled at this
            // block boundary, before the block's stores happen.
            if (Cycles >= NextEvent) HandleEvents(ctx, 36177524u);
            var sp = ctx.R13;
            // Pushes R3, R4, R5 and R14 as a 16-byte frame, with R3 at the lowest address and the
            // return address at the top. Every exit reads it back at offsets 0, 4, 8 and 12 in the
            // same order.
            var addr_36177510 = sp - 16u;
            Write32(addr_36177510, ctx.R3);
            Write32(addr_36177510 + 4u, ctx.R4);
            Write32(addr_36177510 + 8u, ctx.R5);
            Write32(addr_36177510 + 12u, ctx.R14);
            // The four stores are consecutive words, so SequentialSaving's amount is subtracted
            // once for the whole burst. R13 is lowered only after the writes, which used the
            // precomputed address.
            Cycles -= SequentialSaving(addr_36177510, 4, true);
            ctx.R13 = sp - 16u;
            // The word at offset 32 stays in R3 until the exit. The rule that yields 9 tests it
            // again without reloading it.
            ctx.R3 = Word(ctx.R0 + 32u);
            var tmp_36177516 = ctx.R3;
            var tmp_36177518 = 21u;
            var tmp_36177520 = tmp_36177516 - tmp_36177518;
            // Flags follow ARM compare semantics: N is the sign of the difference, C means no
            // borrow (R3 >= 21 unsigned), and V means the signed subtraction overflowed.
            ctx.N = ((int)tmp_36177520) < 0;
            ctx.Z = tmp_36177520 == 0;
            ctx.C = tmp_36177516 >= tmp_36177518;
            ctx.V = ((tmp_36177516 ^ tmp_36177518) & (tmp_36177516 ^ tmp_36177520)) >> 31 != 0;
            // Z set or N not equal to V is the signed less-than-or-equal condition. R3 = 21 sets
            // Z, and R3 = 0xFFFFFFFF reads as -1, which sets N with V clear; both values go on to
            // the next rule. R3 = 22 leaves Z, N and V clear, so the else branch returns 16.
            if (ctx.Z || ctx.N != ctx.V) {
                // On the taken branch only the jump cost is charged. Control leaves the if and
                // lands on the label at 36177536 directly below, because the else branch always
                // returns.
                Cycles += JumpCycles(36177536u, true);
            } else {
                Cycles += 1u + FetchCycles(36177504u, 2, true);
                // Result 16 for any R3 above 21 as a signed value. N and Z are set from the moved
                // constant the way a flag-setting move does, so Z ends clear.
                var tmp_36177530 = 16u;
                ctx.N = ((int)tmp_36177530) < 0;
                ctx.Z = tmp_36177530 == 0;
                ctx.R0 = tmp_36177530;
                // The epilogue reloads R3–R5 from the frame and takes the saved return address
                // from offset 12 without writing it to any register. It then releases the 16
                // bytes, and SequentialSaving is subtracted again for the four-word burst.
                var tmp_36177534 = ctx.R13;
                var addr_36177532 = tmp_36177534;
                ctx.R3 = Read32(addr_36177532);
                ctx.R4 = Read32(addr_36177532 + 4u);
                ctx.R5 = Read32(addr_36177532 + 8u);
                var tmp_36177536 = Read32(addr_36177532 + 12u);
                Cycles -= SequentialSaving(addr_36177532, 4, false);
                ctx.R13 = tmp_36177534 + 16u;
                // The jump cost depends on whether the popped target has bit 0 set.
                Cycles += JumpCycles(tmp_36177536, (tmp_36177536 & (1u << 0)) != 0);
                // In the normal case the popped address equals the caller's return address. The
                // CPSR T bit (bit 5) is then rewritten from bit 0 of R14 under write mask 0xff,
                // and the C# method returns.
                if ((tmp_36177536 & ~(1u << 0)) == lr) {
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
                // A popped address other than the caller's is matched against the routine's block
                // starts. A match continues inside this method at that block, with R0 already
                // holding the code just chosen.
                switch (tmp_36177536 & ~(1u << 0)) {
                    case 36177536u: goto dyn_jump_36177536_0;
                    case 36177546u: goto dyn_jump_36177546_0;
                    case 36177578u: goto dyn_jump_36177578_0;
                    case 36177588u: goto dyn_jump_36177588_0;
                    case 36177598u: goto dyn_jump_36177598_0;
                    case 36177602u: goto dyn_jump_36177602_0;
                    case 36177610u: goto dyn_jump_36177610_0;
                    case 36177620u: goto dyn_jump_36177620_0;
                    case 36177630u: goto dyn_jump_36177630_0;
                    case 36177634u: goto dyn_jump_36177634_0;
                    case 36177648u: goto dyn_jump_36177648_0;
                    case 36177662u: goto dyn_jump_36177662_0;
                    case 36177666u: goto dyn_jump_36177666_0;
                    case 36177676u: goto dyn_jump_36177676_0;
                    case 36177686u: goto dyn_jump_36177686_0;
                    case 36177690u: goto dyn_jump_36177690_0;
                    case 36177698u: goto dyn_jump_36177698_0;
                    case 36177706u: goto dyn_jump_36177706_0;
                    case 36177718u: goto dyn_jump_36177718_0;
                    default:
                        // Unsigned wraparound makes this one range test for 36177526 <= target <
                        // 36177734. A target inside the routine's own code that is not a block
                        // start cannot be reached, so it is raised as JumpError. For example,
                        // 36177540 - 36177526 = 14, which is under 208, so it throws. 36177400
                        // wraps to a value near 2^32 and falls through.
                        if ((tmp_36177536 & ~(1u << 0)) - 36177526u < 208u) {
                            // Each exit passes its own address constant as the second argument, so
                            // the error shows which return produced the bad target.
                            throw JumpError("OV1_FUN_02280674", 36177534u, tmp_36177536);
                        }
                        // A target outside the routine goes to IndirectJump. TailJump then
                        // receives the R14 captured before that call, together with lr.
                        var tmp_36177538 = ctx.R14;
                        IndirectJump(ctx, tmp_36177536);
                        TailJump(ctx, tmp_36177538, lr);
                        break;
                }
                // After an outside jump, T is taken from R14 as it stands once IndirectJump and
                // TailJump have run.
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            // This is the rule for result 0, reached only when R3 <= 21 as a signed value. It
            // loads offset 36 into R2, and the rules for 3, 7, 8 and 9 compare that same R2 later
            // without reloading it.
            dyn_jump_36177536_0:
            Cycles += FetchCycles(36177536u, 3, true);
            ctx.R2 = Word(ctx.R0 + 36u);
            var tmp_36177540 = ctx.R2;
            var tmp_36177542 = 8u;
            var tmp_36177544 = tmp_36177540 - tmp_36177542;
            // N is not computed here. Only Z feeds the branch, and N keeps whatever the previous
            // compare left.
            ctx.Z = tmp_36177544 == 0;
            ctx.C = tmp_36177540 >= tmp_36177542;
            ctx.V = ((tmp_36177540 ^ tmp_36177542) & (tmp_36177540 ^ tmp_36177544)) >> 31 != 0;
            // Any R2 other than 8 moves on to the nibble rule. R2 = 8 outranks every later rule
            // and returns 0.
            if (!ctx.Z) {
                Cycles += JumpCycles(36177546u, true);
            } else {
                Cycles += 1u + FetchCycles(36177536u, 2, true);
                // Result 0. On this exit the flag-setting move leaves Z set, unlike every other
                // exit.
                var tmp_36177554 = 0u;
                ctx.N = ((int)tmp_36177554) < 0;
                ctx.Z = tmp_36177554 == 0;
                ctx.R0 = tmp_36177554;
                var tmp_36177558 = ctx.R13;
                var addr_36177556 = tmp_36177558;
                ctx.R3 = Read32(addr_36177556);
                ctx.R4 = Read32(addr_36177556 + 4u);
                ctx.R5 = Read32(addr_36177556 + 8u);
                var tmp_36177560 = Read32(addr_36177556 + 12u);
                Cycles -= SequentialSaving(addr_36177556, 4, false);
                ctx.R13 = tmp_36177558 + 16u;
                Cycles += JumpCycles(tmp_36177560, (tmp_36177560 & (1u << 0)) != 0);
                if ((tmp_36177560 & ~(1u << 0)) == lr) {
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
                switch (tmp_36177560 & ~(1u << 0)) {
                    case 36177536u: goto dyn_jump_36177536_0;
                    case 36177546u: goto dyn_jump_36177546_0;
                    case 36177578u: goto dyn_jump_36177578_0;
                    case 36177588u: goto dyn_jump_36177588_0;
                    case 36177598u: goto dyn_jump_36177598_0;
                    case 36177602u: goto dyn_jump_36177602_0;
                    case 36177610u: goto dyn_jump_36177610_0;
                    case 36177620u: goto dyn_jump_36177620_0;
                    case 36177630u: goto dyn_jump_36177630_0;
                    case 36177634u: goto dyn_jump_36177634_0;
                    case 36177648u: goto dyn_jump_36177648_0;
                    case 36177662u: goto dyn_jump_36177662_0;
                    case 36177666u: goto dyn_jump_36177666_0;
                    case 36177676u: goto dyn_jump_36177676_0;
                    case 36177686u: goto dyn_jump_36177686_0;
                    case 36177690u: goto dyn_jump_36177690_0;
                    case 36177698u: goto dyn_jump_36177698_0;
                    case 36177706u: goto dyn_jump_36177706_0;
                    case 36177718u: goto dyn_jump_36177718_0;
                    default:
                        if ((tmp_36177560 & ~(1u << 0)) - 36177526u < 208u) {
                            // The address constant here differs from the other exits and marks
                            // this as the result-0 return.
                            throw JumpError("OV1_FUN_02280674", 36177544u, tmp_36177560);
                        }
                        var tmp_36177562 = ctx.R14;
                        IndirectJump(ctx, tmp_36177560);
                        TailJump(ctx, tmp_36177562, lr);
                        break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            // Result 1 requires the low four bits of all three words at offsets 0, 4 and 8 to
            // equal 7. For example, word0 = 0x27 gives 0x27 & 15 = 7 and passes, while word0 =
            // 0x28 gives 8 and drops to the pair rules.
            dyn_jump_36177546_0:
            Cycles += FetchCycles(36177536u, 6, true);
            // The full word at offset 0 stays in R1, and every pair rule below compares against it
            // directly. R4 holds the mask 15.
            ctx.R1 = Word(ctx.R0);
            ctx.R4 = 15u;
            ctx.R5 = ctx.R1;
            ctx.R5 = ctx.R5 & ctx.R4;
            var tmp_36177548 = ctx.R5;
            var tmp_36177550 = 7u;
            var tmp_36177552 = tmp_36177548 - tmp_36177550;
            // Only Z is produced, because the branch after it checks nothing else.
            ctx.Z = tmp_36177552 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177578u, true);
            } else {
                Cycles += FetchCycles(36177536u, 4, true);
                // The word at offset 4 is masked with R4, which still holds 15 at this point.
                ctx.R5 = Word(ctx.R0 + 4u);
                ctx.R5 = ctx.R5 & ctx.R4;
                var tmp_36177566 = ctx.R5;
                var tmp_36177568 = 7u;
                var tmp_36177570 = tmp_36177566 - tmp_36177568;
                ctx.Z = tmp_36177570 == 0;
                if (!ctx.Z) {
                    Cycles += JumpCycles(36177578u, true);
                } else {
                    // This block crosses a 32-byte boundary, so its fetch is charged in two parts:
                    // one instruction against 36177536 and three against 36177568.
                    Cycles += FetchCycles(36177536u, 1, true) + FetchCycles(36177568u, 3, true);
                    ctx.R5 = Word(ctx.R0 + 8u);
                    // Mask and value swap roles here. R4 becomes the masked word from offset 8 and
                    // no longer holds 15, but the pop restores the caller's R4 on every exit, and
                    // the pair rules reload R4 themselves.
                    ctx.R4 = ctx.R4 & ctx.R5;
                    var tmp_36177574 = ctx.R4;
                    var tmp_36177576 = 7u;
                    var tmp_36177578 = tmp_36177574 - tmp_36177576;
                    ctx.Z = tmp_36177578 == 0;
                    ctx.C = tmp_36177574 >= tmp_36177576;
                    ctx.V = ((tmp_36177574 ^ tmp_36177576) & (tmp_36177574 ^ tmp_36177578)) >> 31 != 0;
                    if (!ctx.Z) {
                        Cycles += JumpCycles(36177578u, true);
                    } else {
                        Cycles += 1u + FetchCycles(36177568u, 2, true);
                        // Result 1 when all three nibbles are 7.
                        var tmp_36177586 = 1u;
                        ctx.N = ((int)tmp_36177586) < 0;
                        ctx.Z = tmp_36177586 == 0;
                        ctx.R0 = tmp_36177586;
                        var tmp_36177590 = ctx.R13;
                        var addr_36177588 = tmp_36177590;
                        ctx.R3 = Read32(addr_36177588);
                        ctx.R4 = Read32(addr_36177588 + 4u);
                        ctx.R5 = Read32(addr_36177588 + 8u);
                        var tmp_36177592 = Read32(addr_36177588 + 12u);
                        Cycles -= SequentialSaving(addr_36177588, 4, false);
                        ctx.R13 = tmp_36177590 + 16u;
                        Cycles += JumpCycles(tmp_36177592, (tmp_36177592 & (1u << 0)) != 0);
                        if ((tmp_36177592 & ~(1u << 0)) == lr) {
                            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                            return;
                        }
                        switch (tmp_36177592 & ~(1u << 0)) {
                            case 36177536u: goto dyn_jump_36177536_0;
                            case 36177546u: goto dyn_jump_36177546_0;
                            case 36177578u: goto dyn_jump_36177578_0;
                            case 36177588u: goto dyn_jump_36177588_0;
                            case 36177598u: goto dyn_jump_36177598_0;
                            case 36177602u: goto dyn_jump_36177602_0;
                            case 36177610u: goto dyn_jump_36177610_0;
                            case 36177620u: goto dyn_jump_36177620_0;
                            case 36177630u: goto dyn_jump_36177630_0;
                            case 36177634u: goto dyn_jump_36177634_0;
                            case 36177648u: goto dyn_jump_36177648_0;
                            case 36177662u: goto dyn_jump_36177662_0;
                            case 36177666u: goto dyn_jump_36177666_0;
                            case 36177676u: goto dyn_jump_36177676_0;
                            case 36177686u: goto dyn_jump_36177686_0;
                            case 36177690u: goto dyn_jump_36177690_0;
                            case 36177698u: goto dyn_jump_36177698_0;
                            case 36177706u: goto dyn_jump_36177706_0;
                            case 36177718u: goto dyn_jump_36177718_0;
                            default:
                                if ((tmp_36177592 & ~(1u << 0)) - 36177526u < 208u) {
                                    // The address constant here identifies the result-1 return.
                                    throw JumpError("OV1_FUN_02280674", 36177576u, tmp_36177592);
                                }
                                var tmp_36177594 = ctx.R14;
                                IndirectJump(ctx, tmp_36177592);
                                TailJump(ctx, tmp_36177594, lr);
                                break;
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                        return;
                    }
                }
            }
            // The pair rule for result 2 accepts word0 and word4 as 33 and 43 in either order.
            // This half checks word0 = 33 with word4 = 43. A mismatch in either part falls through
            // to the reversed check rather than leaving the rule.
            dyn_jump_36177578_0:
            Cycles += FetchCycles(36177568u, 2, true);
            var tmp_36177580 = ctx.R1 - 33u;
            ctx.Z = tmp_36177580 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177588u, true);
            } else {
                Cycles += FetchCycles(36177568u, 3, true);
                // Offset 4 is reloaded for each pair test. If the nibble rule failed on word0, it
                // never read offset 4, so no register is sure to hold that word.
                ctx.R4 = Word(ctx.R0 + 4u);
                var tmp_36177584 = ctx.R4;
                var tmp_36177586 = 43u;
                var tmp_36177588 = tmp_36177584 - tmp_36177586;
                ctx.Z = tmp_36177588 == 0;
                ctx.C = tmp_36177584 >= tmp_36177586;
                ctx.V = ((tmp_36177584 ^ tmp_36177586) & (tmp_36177584 ^ tmp_36177588)) >> 31 != 0;
                // Both parts matched, so the reversed check is skipped and control goes straight
                // to the shared result-2 exit.
                if (ctx.Z) {
                    Cycles += JumpCycles(36177598u, true);
                    goto dyn_jump_36177598_0;
                }
            }
            // This is the reversed half: word0 = 43 with word4 = 33. Failing either part leads on
            // to the result-3 rule.
            dyn_jump_36177588_0:
            Cycles += FetchCycles(36177568u, 2, true);
            var tmp_36177602 = ctx.R1 - 43u;
            ctx.Z = tmp_36177602 == 0;
            // Word0 is not 43, so the rest of this pair rule is skipped.
            if (!ctx.Z) {
                Cycles += JumpCycles(36177602u, true);
                goto dyn_jump_36177602_0;
            }
            Cycles += FetchCycles(36177568u, 3, true);
            ctx.R4 = Word(ctx.R0 + 4u);
            var tmp_36177596 = ctx.R4;
            var tmp_36177598 = 33u;
            var tmp_36177600 = tmp_36177596 - tmp_36177598;
            ctx.Z = tmp_36177600 == 0;
            ctx.C = tmp_36177596 >= tmp_36177598;
            ctx.V = ((tmp_36177596 ^ tmp_36177598) & (tmp_36177596 ^ tmp_36177600)) >> 31 != 0;
            // When word4 is 33, control falls through into the result-2 exit directly below.
            if (!ctx.Z) {
                Cycles += JumpCycles(36177602u, true);
                goto dyn_jump_36177602_0;
            }
            // The shared exit for both orders of the 33/43 pair returns 2. For example, word0 = 43
            // with word4 = 33 fails the first half because 43 is not 33, then passes here.
            dyn_jump_36177598_0:
            Cycles += 1u + FetchCycles(36177568u, 1, true) + FetchCycles(36177600u, 1, true);
            var tmp_36177606 = 2u;
            ctx.N = ((int)tmp_36177606) < 0;
            ctx.Z = tmp_36177606 == 0;
            ctx.R0 = tmp_36177606;
            var tmp_36177610 = ctx.R13;
            var addr_36177608 = tmp_36177610;
            ctx.R3 = Read32(addr_36177608);
            ctx.R4 = Read32(addr_36177608 + 4u);
            ctx.R5 = Read32(addr_36177608 + 8u);
            var tmp_36177612 = Read32(addr_36177608 + 12u);
            Cycles -= SequentialSaving(addr_36177608, 4, false);
            ctx.R13 = tmp_36177610 + 16u;
            Cycles += JumpCycles(tmp_36177612, (tmp_36177612 & (1u << 0)) != 0);
            if ((tmp_36177612 & ~(1u << 0)) == lr) {
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            switch (tmp_36177612 & ~(1u << 0)) {
                case 36177536u: goto dyn_jump_36177536_0;
                case 36177546u: goto dyn_jump_36177546_0;
                case 36177578u: goto dyn_jump_36177578_0;
                case 36177588u: goto dyn_jump_36177588_0;
                case 36177598u: goto dyn_jump_36177598_0;
                case 36177602u: goto dyn_jump_36177602_0;
                case 36177610u: goto dyn_jump_36177610_0;
                case 36177620u: goto dyn_jump_36177620_0;
                case 36177630u: goto dyn_jump_36177630_0;
                case 36177634u: goto dyn_jump_36177634_0;
                case 36177648u: goto dyn_jump_36177648_0;
                case 36177662u: goto dyn_jump_36177662_0;
                case 36177666u: goto dyn_jump_36177666_0;
                case 36177676u: goto dyn_jump_36177676_0;
                case 36177686u: goto dyn_jump_36177686_0;
                case 36177690u: goto dyn_jump_36177690_0;
                case 36177698u: goto dyn_jump_36177698_0;
                case 36177706u: goto dyn_jump_36177706_0;
                case 36177718u: goto dyn_jump_36177718_0;
                default:
                    if ((tmp_36177612 & ~(1u << 0)) - 36177526u < 208u) {
                        // The address constant here identifies the result-2 return.
                        throw JumpError("OV1_FUN_02280674", 36177600u, tmp_36177612);
                    }
                    var tmp_36177614 = ctx.R14;
                    IndirectJump(ctx, tmp_36177612);
                    TailJump(ctx, tmp_36177614, lr);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
            return;
            // Result 3 when R2, the word at offset 36, is 7. This rule comes after the 33/43 pair,
            // so a record matching that pair returns 2 even with R2 = 7.
            dyn_jump_36177602_0:
            Cycles += FetchCycles(36177600u, 2, true);
            var tmp_36177603 = ctx.R2;
            var tmp_36177604 = 7u;
            var tmp_36177605 = tmp_36177603 - tmp_36177604;
            ctx.Z = tmp_36177605 == 0;
            ctx.C = tmp_36177603 >= tmp_36177604;
            ctx.V = ((tmp_36177603 ^ tmp_36177604) & (tmp_36177603 ^ tmp_36177605)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177610u, true);
            } else {
                Cycles += 1u + FetchCycles(36177600u, 2, true);
                var tmp_36177624 = 3u;
                ctx.N = ((int)tmp_36177624) < 0;
                ctx.Z = tmp_36177624 == 0;
                // Result 3. R2 was loaded in the result-0 rule and is reused here unchanged.
                ctx.R0 = tmp_36177624;
                var tmp_36177628 = ctx.R13;
                var addr_36177626 = tmp_36177628;
                ctx.R3 = Read32(addr_36177626);
                ctx.R4 = Read32(addr_36177626 + 4u);
                ctx.R5 = Read32(addr_36177626 + 8u);
                var tmp_36177630 = Read32(addr_36177626 + 12u);
                Cycles -= SequentialSaving(addr_36177626, 4, false);
                ctx.R13 = tmp_36177628 + 16u;
                Cycles += JumpCycles(tmp_36177630, (tmp_36177630 & (1u << 0)) != 0);
                if ((tmp_36177630 & ~(1u << 0)) == lr) {
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
                switch (tmp_36177630 & ~(1u << 0)) {
                    case 36177536u: goto dyn_jump_36177536_0;
                    case 36177546u: goto dyn_jump_36177546_0;
                    case 36177578u: goto dyn_jump_36177578_0;
                    case 36177588u: goto dyn_jump_36177588_0;
                    case 36177598u: goto dyn_jump_36177598_0;
                    case 36177602u: goto dyn_jump_36177602_0;
                    case 36177610u: goto dyn_jump_36177610_0;
                    case 36177620u: goto dyn_jump_36177620_0;
                    case 36177630u: goto dyn_jump_36177630_0;
                    case 36177634u: goto dyn_jump_36177634_0;
                    case 36177648u: goto dyn_jump_36177648_0;
                    case 36177662u: goto dyn_jump_36177662_0;
                    case 36177666u: goto dyn_jump_36177666_0;
                    case 36177676u: goto dyn_jump_36177676_0;
                    case 36177686u: goto dyn_jump_36177686_0;
                    case 36177690u: goto dyn_jump_36177690_0;
                    case 36177698u: goto dyn_jump_36177698_0;
                    case 36177706u: goto dyn_jump_36177706_0;
                    case 36177718u: goto dyn_jump_36177718_0;
                    default:
                        if ((tmp_36177630 & ~(1u << 0)) - 36177526u < 208u) {
                            throw JumpError("OV1_FUN_02280674", 36177608u, tmp_36177630);
                        }
                        var tmp_36177632 = ctx.R14;
                        IndirectJump(ctx, tmp_36177630);
                        TailJump(ctx, tmp_36177632, lr);
                        break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            // The pair rule for result 4 uses 129 and 139 in either order, tested the same way as
            // the 33/43 pair. This half checks word0 = 129 with word4 = 139.
            dyn_jump_36177610_0:
            Cycles += FetchCycles(36177600u, 2, true);
            var tmp_36177611 = ctx.R1 - 129u;
            ctx.Z = tmp_36177611 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177620u, true);
            } else {
                Cycles += FetchCycles(36177600u, 3, true);
                ctx.R4 = Word(ctx.R0 + 4u);
                var tmp_36177616 = ctx.R4;
                var tmp_36177618 = 139u;
                var tmp_36177620 = tmp_36177616 - tmp_36177618;
                ctx.Z = tmp_36177620 == 0;
                ctx.C = tmp_36177616 >= tmp_36177618;
                ctx.V = ((tmp_36177616 ^ tmp_36177618) & (tmp_36177616 ^ tmp_36177620)) >> 31 != 0;
                // Both parts matched, so the reversed half is skipped.
                if (ctx.Z) {
                    Cycles += JumpCycles(36177630u, true);
                    goto dyn_jump_36177630_0;
                }
            }
            // This is the reversed half: word0 = 139 with word4 = 129. Any mismatch moves on to
            // the 257/267 pair.
            dyn_jump_36177620_0:
            Cycles += FetchCycles(36177600u, 2, true);
            var tmp_36177634 = ctx.R1 - 139u;
            ctx.Z = tmp_36177634 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177634u, true);
                goto dyn_jump_36177634_0;
            }
            Cycles += FetchCycles(36177600u, 3, true);
            ctx.R4 = Word(ctx.R0 + 4u);
            var tmp_36177635 = ctx.R4;
            var tmp_36177636 = 129u;
            var tmp_36177637 = tmp_36177635 - tmp_36177636;
            ctx.Z = tmp_36177637 == 0;
            ctx.C = tmp_36177635 >= tmp_36177636;
            ctx.V = ((tmp_36177635 ^ tmp_36177636) & (tmp_36177635 ^ tmp_36177637)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177634u, true);
                goto dyn_jump_36177634_0;
            }
            // The shared exit for both orders of the 129/139 pair returns 4.
            dyn_jump_36177630_0:
            Cycles += 1u + FetchCycles(36177600u, 1, true) + FetchCycles(36177632u, 1, true);
            var tmp_36177638 = 4u;
            ctx.N = ((int)tmp_36177638) < 0;
            ctx.Z = tmp_36177638 == 0;
            ctx.R0 = tmp_36177638;
            var tmp_36177642 = ctx.R13;
            var addr_36177640 = tmp_36177642;
            ctx.R3 = Read32(addr_36177640);
            ctx.R4 = Read32(addr_36177640 + 4u);
            ctx.R5 = Read32(addr_36177640 + 8u);
            var tmp_36177644 = Read32(addr_36177640 + 12u);
            Cycles -= SequentialSaving(addr_36177640, 4, false);
            ctx.R13 = tmp_36177642 + 16u;
            Cycles += JumpCycles(tmp_36177644, (tmp_36177644 & (1u << 0)) != 0);
            if ((tmp_36177644 & ~(1u << 0)) == lr) {
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            switch (tmp_36177644 & ~(1u << 0)) {
                case 36177536u: goto dyn_jump_36177536_0;
                case 36177546u: goto dyn_jump_36177546_0;
                case 36177578u: goto dyn_jump_36177578_0;
                case 36177588u: goto dyn_jump_36177588_0;
                case 36177598u: goto dyn_jump_36177598_0;
                case 36177602u: goto dyn_jump_36177602_0;
                case 36177610u: goto dyn_jump_36177610_0;
                case 36177620u: goto dyn_jump_36177620_0;
                case 36177630u: goto dyn_jump_36177630_0;
                case 36177634u: goto dyn_jump_36177634_0;
                case 36177648u: goto dyn_jump_36177648_0;
                case 36177662u: goto dyn_jump_36177662_0;
                case 36177666u: goto dyn_jump_36177666_0;
                case 36177676u: goto dyn_jump_36177676_0;
                case 36177686u: goto dyn_jump_36177686_0;
                case 36177690u: goto dyn_jump_36177690_0;
                case 36177698u: goto dyn_jump_36177698_0;
                case 36177706u: goto dyn_jump_36177706_0;
                case 36177718u: goto dyn_jump_36177718_0;
                default:
                    if ((tmp_36177644 & ~(1u << 0)) - 36177526u < 208u) {
                        throw JumpError("OV1_FUN_02280674", 36177632u, tmp_36177644);
                    }
                    var tmp_36177646 = ctx.R14;
                    IndirectJump(ctx, tmp_36177644);
                    TailJump(ctx, tmp_36177646, lr);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
            return;
            // The pair rule for result 5 uses 257 and 267, which an 8-bit Thumb move immediate
            // cannot hold. ReadWordCycles therefore charges a word read at 36177724 for the
            // constant placed in R4.
            dyn_jump_36177634_0:
            Cycles += FetchCycles(36177632u, 3, true);
            Cycles += ReadWordCycles(36177724u);
            ctx.R4 = 257u;
            var tmp_36177660 = ctx.R1;
            var tmp_36177662 = ctx.R4;
            var tmp_36177664 = tmp_36177660 - tmp_36177662;
            ctx.Z = tmp_36177664 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177648u, true);
            } else {
                Cycles += FetchCycles(36177632u, 4, true);
                ctx.R5 = Word(ctx.R0 + 4u);
                // The partner value is derived, not loaded: 257 + 10 = 267 is what word4 must
                // equal.
                ctx.R4 = ctx.R4 + 10u;
                var tmp_36177652 = ctx.R5;
                var tmp_36177654 = ctx.R4;
                var tmp_36177656 = tmp_36177652 - tmp_36177654;
                ctx.Z = tmp_36177656 == 0;
                ctx.C = tmp_36177652 >= tmp_36177654;
                ctx.V = ((tmp_36177652 ^ tmp_36177654) & (tmp_36177652 ^ tmp_36177656)) >> 31 != 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(36177662u, true);
                    goto dyn_jump_36177662_0;
                }
            }
            // This is the reversed half. R4 = 267 is charged as a read at 36177728, and 267 - 10 =
            // 257 is then expected at offset 4.
            dyn_jump_36177648_0:
            Cycles += FetchCycles(36177632u, 3, true);
            Cycles += ReadWordCycles(36177728u);
            ctx.R4 = 267u;
            var tmp_36177674 = ctx.R1;
            var tmp_36177676 = ctx.R4;
            var tmp_36177678 = tmp_36177674 - tmp_36177676;
            ctx.Z = tmp_36177678 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177666u, true);
                goto dyn_jump_36177666_0;
            }
            Cycles += FetchCycles(36177632u, 4, true);
            ctx.R5 = Word(ctx.R0 + 4u);
            ctx.R4 = ctx.R4 - 10u;
            var tmp_36177679 = ctx.R5;
            var tmp_36177680 = ctx.R4;
            var tmp_36177681 = tmp_36177679 - tmp_36177680;
            ctx.Z = tmp_36177681 == 0;
            ctx.C = tmp_36177679 >= tmp_36177680;
            ctx.V = ((tmp_36177679 ^ tmp_36177680) & (tmp_36177679 ^ tmp_36177681)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177666u, true);
                goto dyn_jump_36177666_0;
            }
            // The shared exit for both orders of the 257/267 pair returns 5.
            dyn_jump_36177662_0:
            Cycles += 1u + FetchCycles(36177632u, 1, true) + FetchCycles(36177664u, 1, true);
            var tmp_36177682 = 5u;
            ctx.N = ((int)tmp_36177682) < 0;
            ctx.Z = tmp_36177682 == 0;
            ctx.R0 = tmp_36177682;
            var tmp_36177686 = ctx.R13;
            var addr_36177684 = tmp_36177686;
            ctx.R3 = Read32(addr_36177684);
            ctx.R4 = Read32(addr_36177684 + 4u);
            ctx.R5 = Read32(addr_36177684 + 8u);
            var tmp_36177688 = Read32(addr_36177684 + 12u);
            Cycles -= SequentialSaving(addr_36177684, 4, false);
            ctx.R13 = tmp_36177686 + 16u;
            Cycles += JumpCycles(tmp_36177688, (tmp_36177688 & (1u << 0)) != 0);
            if ((tmp_36177688 & ~(1u << 0)) == lr) {
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            switch (tmp_36177688 & ~(1u << 0)) {
                case 36177536u: goto dyn_jump_36177536_0;
                case 36177546u: goto dyn_jump_36177546_0;
                case 36177578u: goto dyn_jump_36177578_0;
                case 36177588u: goto dyn_jump_36177588_0;
                case 36177598u: goto dyn_jump_36177598_0;
                case 36177602u: goto dyn_jump_36177602_0;
                case 36177610u: goto dyn_jump_36177610_0;
                case 36177620u: goto dyn_jump_36177620_0;
                case 36177630u: goto dyn_jump_36177630_0;
                case 36177634u: goto dyn_jump_36177634_0;
                case 36177648u: goto dyn_jump_36177648_0;
                case 36177662u: goto dyn_jump_36177662_0;
                case 36177666u: goto dyn_jump_36177666_0;
                case 36177676u: goto dyn_jump_36177676_0;
                case 36177686u: goto dyn_jump_36177686_0;
                case 36177690u: goto dyn_jump_36177690_0;
                case 36177698u: goto dyn_jump_36177698_0;
                case 36177706u: goto dyn_jump_36177706_0;
                case 36177718u: goto dyn_jump_36177718_0;
                default:
                    if ((tmp_36177688 & ~(1u << 0)) - 36177526u < 208u) {
                        // The address constant here identifies the result-5 return.
                        throw JumpError("OV1_FUN_02280674", 36177664u, tmp_36177688);
                    }
                    var tmp_36177690 = ctx.R14;
                    IndirectJump(ctx, tmp_36177688);
                    TailJump(ctx, tmp_36177690, lr);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
            return;
            // The pair rule for result 6 uses 65 and 75 in either order. This half checks word0 =
            // 65 with word4 = 75.
            dyn_jump_36177666_0:
            Cycles += FetchCycles(36177664u, 2, true);
            var tmp_36177665 = ctx.R1 - 65u;
            ctx.Z = tmp_36177665 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177676u, true);
            } else {
                Cycles += FetchCycles(36177664u, 3, true);
                ctx.R4 = Word(ctx.R0 + 4u);
                var tmp_36177668 = ctx.R4;
                var tmp_36177670 = 75u;
                var tmp_36177672 = tmp_36177668 - tmp_36177670;
                ctx.Z = tmp_36177672 == 0;
                ctx.C = tmp_36177668 >= tmp_36177670;
                ctx.V = ((tmp_36177668 ^ tmp_36177670) & (tmp_36177668 ^ tmp_36177672)) >> 31 != 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(36177686u, true);
                    goto dyn_jump_36177686_0;
                }
            }
            // This is the reversed half: word0 = 75 with word4 = 65.
            dyn_jump_36177676_0:
            Cycles += FetchCycles(36177664u, 2, true);
            var tmp_36177694 = ctx.R1 - 75u;
            ctx.Z = tmp_36177694 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177690u, true);
                goto dyn_jump_36177690_0;
            }
            Cycles += FetchCycles(36177664u, 3, true);
            // This half loads offset 4 into R0 itself, so the record address is gone from here on.
            // The rules that follow read only R2 and R3, which were loaded earlier, and every exit
            // overwrites R0 with a code.
            ctx.R0 = Word(ctx.R0 + 4u);
            var tmp_36177691 = ctx.R0;
            var tmp_36177692 = 65u;
            var tmp_36177693 = tmp_36177691 - tmp_36177692;
            ctx.Z = tmp_36177693 == 0;
            ctx.C = tmp_36177691 >= tmp_36177692;
            ctx.V = ((tmp_36177691 ^ tmp_36177692) & (tmp_36177691 ^ tmp_36177693)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177690u, true);
                goto dyn_jump_36177690_0;
            }
            // The shared exit for both orders of the 65/75 pair returns 6.
            dyn_jump_36177686_0:
            Cycles += 1u + FetchCycles(36177664u, 2, true);
            var tmp_36177702 = 6u;
            ctx.N = ((int)tmp_36177702) < 0;
            ctx.Z = tmp_36177702 == 0;
            ctx.R0 = tmp_36177702;
            var tmp_36177706 = ctx.R13;
            var addr_36177704 = tmp_36177706;
            ctx.R3 = Read32(addr_36177704);
            ctx.R4 = Read32(addr_36177704 + 4u);
            ctx.R5 = Read32(addr_36177704 + 8u);
            var tmp_36177708 = Read32(addr_36177704 + 12u);
            Cycles -= SequentialSaving(addr_36177704, 4, false);
            ctx.R13 = tmp_36177706 + 16u;
            Cycles += JumpCycles(tmp_36177708, (tmp_36177708 & (1u << 0)) != 0);
            if ((tmp_36177708 & ~(1u << 0)) == lr) {
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            switch (tmp_36177708 & ~(1u << 0)) {
                case 36177536u: goto dyn_jump_36177536_0;
                case 36177546u: goto dyn_jump_36177546_0;
                case 36177578u: goto dyn_jump_36177578_0;
                case 36177588u: goto dyn_jump_36177588_0;
                case 36177598u: goto dyn_jump_36177598_0;
                case 36177602u: goto dyn_jump_36177602_0;
                case 36177610u: goto dyn_jump_36177610_0;
                case 36177620u: goto dyn_jump_36177620_0;
                case 36177630u: goto dyn_jump_36177630_0;
                case 36177634u: goto dyn_jump_36177634_0;
                case 36177648u: goto dyn_jump_36177648_0;
                case 36177662u: goto dyn_jump_36177662_0;
                case 36177666u: goto dyn_jump_36177666_0;
                case 36177676u: goto dyn_jump_36177676_0;
                case 36177686u: goto dyn_jump_36177686_0;
                case 36177690u: goto dyn_jump_36177690_0;
                case 36177698u: goto dyn_jump_36177698_0;
                case 36177706u: goto dyn_jump_36177706_0;
                case 36177718u: goto dyn_jump_36177718_0;
                default:
                    if ((tmp_36177708 & ~(1u << 0)) - 36177526u < 208u) {
                        throw JumpError("OV1_FUN_02280674", 36177688u, tmp_36177708);
                    }
                    var tmp_36177710 = ctx.R14;
                    IndirectJump(ctx, tmp_36177708);
                    TailJump(ctx, tmp_36177710, lr);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
            return;
            // Result 7 when R2, the word at offset 36, is 6.
            dyn_jump_36177690_0:
            Cycles += FetchCycles(36177664u, 2, true);
            var tmp_36177696 = ctx.R2;
            var tmp_36177698 = 6u;
            var tmp_36177700 = tmp_36177696 - tmp_36177698;
            ctx.Z = tmp_36177700 == 0;
            ctx.C = tmp_36177696 >= tmp_36177698;
            ctx.V = ((tmp_36177696 ^ tmp_36177698) & (tmp_36177696 ^ tmp_36177700)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177698u, true);
            } else {
                Cycles += 1u + FetchCycles(36177664u, 1, true) + FetchCycles(36177696u, 1, true);
                var tmp_36177710 = 7u;
                ctx.N = ((int)tmp_36177710) < 0;
                ctx.Z = tmp_36177710 == 0;
                // Result 7.
                ctx.R0 = tmp_36177710;
                var tmp_36177714 = ctx.R13;
                var addr_36177712 = tmp_36177714;
                ctx.R3 = Read32(addr_36177712);
                ctx.R4 = Read32(addr_36177712 + 4u);
                ctx.R5 = Read32(addr_36177712 + 8u);
                var tmp_36177716 = Read32(addr_36177712 + 12u);
                Cycles -= SequentialSaving(addr_36177712, 4, false);
                ctx.R13 = tmp_36177714 + 16u;
                Cycles += JumpCycles(tmp_36177716, (tmp_36177716 & (1u << 0)) != 0);
                if ((tmp_36177716 & ~(1u << 0)) == lr) {
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
                switch (tmp_36177716 & ~(1u << 0)) {
                    case 36177536u: goto dyn_jump_36177536_0;
                    case 36177546u: goto dyn_jump_36177546_0;
                    case 36177578u: goto dyn_jump_36177578_0;
                    case 36177588u: goto dyn_jump_36177588_0;
                    case 36177598u: goto dyn_jump_36177598_0;
                    case 36177602u: goto dyn_jump_36177602_0;
                    case 36177610u: goto dyn_jump_36177610_0;
                    case 36177620u: goto dyn_jump_36177620_0;
                    case 36177630u: goto dyn_jump_36177630_0;
                    case 36177634u: goto dyn_jump_36177634_0;
                    case 36177648u: goto dyn_jump_36177648_0;
                    case 36177662u: goto dyn_jump_36177662_0;
                    case 36177666u: goto dyn_jump_36177666_0;
                    case 36177676u: goto dyn_jump_36177676_0;
                    case 36177686u: goto dyn_jump_36177686_0;
                    case 36177690u: goto dyn_jump_36177690_0;
                    case 36177698u: goto dyn_jump_36177698_0;
                    case 36177706u: goto dyn_jump_36177706_0;
                    case 36177718u: goto dyn_jump_36177718_0;
                    default:
                        if ((tmp_36177716 & ~(1u << 0)) - 36177526u < 208u) {
                            throw JumpError("OV1_FUN_02280674", 36177696u, tmp_36177716);
                        }
                        var tmp_36177718 = ctx.R14;
                        IndirectJump(ctx, tmp_36177716);
                        TailJump(ctx, tmp_36177718, lr);
                        break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            // Result 8 when R2 is 5. R2 has already failed the tests for 8 and 7 by this point.
            dyn_jump_36177698_0:
            Cycles += FetchCycles(36177696u, 2, true);
            var tmp_36177699 = ctx.R2;
            var tmp_36177701 = 5u;
            var tmp_36177703 = tmp_36177699 - tmp_36177701;
            ctx.Z = tmp_36177703 == 0;
            ctx.C = tmp_36177699 >= tmp_36177701;
            ctx.V = ((tmp_36177699 ^ tmp_36177701) & (tmp_36177699 ^ tmp_36177703)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177706u, true);
            } else {
                Cycles += 1u + FetchCycles(36177696u, 2, true);
                var tmp_36177720 = 8u;
                ctx.N = ((int)tmp_36177720) < 0;
                ctx.Z = tmp_36177720 == 0;
                // Result 8.
                ctx.R0 = tmp_36177720;
                var tmp_36177724 = ctx.R13;
                var addr_36177722 = tmp_36177724;
                ctx.R3 = Read32(addr_36177722);
                ctx.R4 = Read32(addr_36177722 + 4u);
                ctx.R5 = Read32(addr_36177722 + 8u);
                var tmp_36177726 = Read32(addr_36177722 + 12u);
                Cycles -= SequentialSaving(addr_36177722, 4, false);
                ctx.R13 = tmp_36177724 + 16u;
                Cycles += JumpCycles(tmp_36177726, (tmp_36177726 & (1u << 0)) != 0);
                if ((tmp_36177726 & ~(1u << 0)) == lr) {
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
                switch (tmp_36177726 & ~(1u << 0)) {
                    case 36177536u: goto dyn_jump_36177536_0;
                    case 36177546u: goto dyn_jump_36177546_0;
                    case 36177578u: goto dyn_jump_36177578_0;
                    case 36177588u: goto dyn_jump_36177588_0;
                    case 36177598u: goto dyn_jump_36177598_0;
                    case 36177602u: goto dyn_jump_36177602_0;
                    case 36177610u: goto dyn_jump_36177610_0;
                    case 36177620u: goto dyn_jump_36177620_0;
                    case 36177630u: goto dyn_jump_36177630_0;
                    case 36177634u: goto dyn_jump_36177634_0;
                    case 36177648u: goto dyn_jump_36177648_0;
                    case 36177662u: goto dyn_jump_36177662_0;
                    case 36177666u: goto dyn_jump_36177666_0;
                    case 36177676u: goto dyn_jump_36177676_0;
                    case 36177686u: goto dyn_jump_36177686_0;
                    case 36177690u: goto dyn_jump_36177690_0;
                    case 36177698u: goto dyn_jump_36177698_0;
                    case 36177706u: goto dyn_jump_36177706_0;
                    case 36177718u: goto dyn_jump_36177718_0;
                    default:
                        if ((tmp_36177726 & ~(1u << 0)) - 36177526u < 208u) {
                            throw JumpError("OV1_FUN_02280674", 36177704u, tmp_36177726);
                        }
                        var tmp_36177728 = ctx.R14;
                        IndirectJump(ctx, tmp_36177726);
                        TailJump(ctx, tmp_36177728, lr);
                        break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                return;
            }
            // Result 9 requires both R3 = 21, the top of the range the entry test let through, and
            // R2 = 2. For example, R3 = 21 with R2 = 2 returns 9, while R3 = 20 with R2 = 2 falls
            // to 18.
            dyn_jump_36177706_0:
            Cycles += FetchCycles(36177696u, 2, true);
            var tmp_36177707 = ctx.R3;
            var tmp_36177709 = 21u;
            var tmp_36177711 = tmp_36177707 - tmp_36177709;
            ctx.Z = tmp_36177711 == 0;
            ctx.C = tmp_36177707 >= tmp_36177709;
            ctx.V = ((tmp_36177707 ^ tmp_36177709) & (tmp_36177707 ^ tmp_36177711)) >> 31 != 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(36177718u, true);
            } else {
                Cycles += FetchCycles(36177696u, 2, true);
                var tmp_36177730 = ctx.R2;
                var tmp_36177732 = 2u;
                var tmp_36177734 = tmp_36177730 - tmp_36177732;
                ctx.Z = tmp_36177734 == 0;
                ctx.C = tmp_36177730 >= tmp_36177732;
                ctx.V = ((tmp_36177730 ^ tmp_36177732) & (tmp_36177730 ^ tmp_36177734)) >> 31 != 0;
                // R3 matched, but any R2 other than 2 drops to the fallback.
                if (!ctx.Z) {
                    Cycles += JumpCycles(36177718u, true);
                } else {
                    Cycles += 1u + FetchCycles(36177696u, 2, true);
                    var tmp_36177744 = 9u;
                    ctx.N = ((int)tmp_36177744) < 0;
                    ctx.Z = tmp_36177744 == 0;
                    // Result 9.
                    ctx.R0 = tmp_36177744;
                    var tmp_36177748 = ctx.R13;
                    var addr_36177746 = tmp_36177748;
                    ctx.R3 = Read32(addr_36177746);
                    ctx.R4 = Read32(addr_36177746 + 4u);
                    ctx.R5 = Read32(addr_36177746 + 8u);
                    var tmp_36177750 = Read32(addr_36177746 + 12u);
                    Cycles -= SequentialSaving(addr_36177746, 4, false);
                    ctx.R13 = tmp_36177748 + 16u;
                    Cycles += JumpCycles(tmp_36177750, (tmp_36177750 & (1u << 0)) != 0);
                    if ((tmp_36177750 & ~(1u << 0)) == lr) {
                        ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                        return;
                    }
                    switch (tmp_36177750 & ~(1u << 0)) {
                        case 36177536u: goto dyn_jump_36177536_0;
                        case 36177546u: goto dyn_jump_36177546_0;
                        case 36177578u: goto dyn_jump_36177578_0;
                        case 36177588u: goto dyn_jump_36177588_0;
                        case 36177598u: goto dyn_jump_36177598_0;
                        case 36177602u: goto dyn_jump_36177602_0;
                        case 36177610u: goto dyn_jump_36177610_0;
                        case 36177620u: goto dyn_jump_36177620_0;
                        case 36177630u: goto dyn_jump_36177630_0;
                        case 36177634u: goto dyn_jump_36177634_0;
                        case 36177648u: goto dyn_jump_36177648_0;
                        case 36177662u: goto dyn_jump_36177662_0;
                        case 36177666u: goto dyn_jump_36177666_0;
                        case 36177676u: goto dyn_jump_36177676_0;
                        case 36177686u: goto dyn_jump_36177686_0;
                        case 36177690u: goto dyn_jump_36177690_0;
                        case 36177698u: goto dyn_jump_36177698_0;
                        case 36177706u: goto dyn_jump_36177706_0;
                        case 36177718u: goto dyn_jump_36177718_0;
                        default:
                            if ((tmp_36177750 & ~(1u << 0)) - 36177526u < 208u) {
                                // The address constant here identifies the result-9 return.
                                throw JumpError("OV1_FUN_02280674", 36177716u, tmp_36177750);
                            }
                            var tmp_36177752 = ctx.R14;
                            IndirectJump(ctx, tmp_36177750);
                            TailJump(ctx, tmp_36177752, lr);
                            break;
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
                    return;
                }
            }
            // The fallback code 18 covers every record that no earlier rule matched, including any
            // R3 up to 21 that fails all the field tests.
            dyn_jump_36177718_0:
            Cycles += 1u + FetchCycles(36177696u, 2, true);
            var tmp_36177756 = 18u;
            ctx.N = ((int)tmp_36177756) < 0;
            ctx.Z = tmp_36177756 == 0;
            ctx.R0 = tmp_36177756;
            var tmp_36177760 = ctx.R13;
            var addr_36177758 = tmp_36177760;
            ctx.R3 = Read32(addr_36177758);
            ctx.R4 = Read32(addr_36177758 + 4u);
            ctx.R5 = Read32(addr_36177758 + 8u);
            var tmp_36177762 = Read32(addr_36177758 + 12u);
            Cycles -= SequentialSaving(addr_36177758, 4, false);
            ctx.R13 = tmp_36177760 + 16u;
            Cycles += JumpCycles(tmp_36177762, (tmp_36177762 & (1u << 0)) != 0);
            // The caller-return case goes through the label below instead of returning early,
            // because the method ends right after that label.
            if ((tmp_36177762 & ~(1u << 0)) == lr) {
                goto dyn_jump_36177718_1;
            }
            switch (tmp_36177762 & ~(1u << 0)) {
                case 36177536u: goto dyn_jump_36177536_0;
                case 36177546u: goto dyn_jump_36177546_0;
                case 36177578u: goto dyn_jump_36177578_0;
                case 36177588u: goto dyn_jump_36177588_0;
                case 36177598u: goto dyn_jump_36177598_0;
                case 36177602u: goto dyn_jump_36177602_0;
                case 36177610u: goto dyn_jump_36177610_0;
                case 36177620u: goto dyn_jump_36177620_0;
                case 36177630u: goto dyn_jump_36177630_0;
                case 36177634u: goto dyn_jump_36177634_0;
                case 36177648u: goto dyn_jump_36177648_0;
                case 36177662u: goto dyn_jump_36177662_0;
                case 36177666u: goto dyn_jump_36177666_0;
                case 36177676u: goto dyn_jump_36177676_0;
                case 36177686u: goto dyn_jump_36177686_0;
                case 36177690u: goto dyn_jump_36177690_0;
                case 36177698u: goto dyn_jump_36177698_0;
                case 36177706u: goto dyn_jump_36177706_0;
                case 36177718u: goto dyn_jump_36177718_0;
                default:
                    if ((tmp_36177762 & ~(1u << 0)) - 36177526u < 208u) {
                        // The address constant here identifies the fallback return.
                        throw JumpError("OV1_FUN_02280674", 36177720u, tmp_36177762);
                    }
                    var tmp_36177764 = ctx.R14;
                    IndirectJump(ctx, tmp_36177762);
                    TailJump(ctx, tmp_36177764, lr);
                    break;
            }
            // This common tail serves both the caller return and the outside jump of the fallback
            // exit. T is set from bit 0 of R14 under mask 0xff.
            dyn_jump_36177718_1:
            ctx.WriteCPSR(ctx.CPSR & ~(0x1u << 5) | ((ctx.R14 & (0x1u << 0)) << 5), 0xff);
        }
    }
}
