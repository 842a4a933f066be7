/*
 * Compares two byte records addressed by R0 and R1 and returns 1 or 0 in R0, as a Thumb routine
 * that saves R3 to R6 on the emulated stack. The byte at offset 5 of each record decides the first
 * case: both zero gives 1, and exactly one zero gives 0. When both are nonzero, the signed
 * halfwords at offset 2 must match. The first min(count) bytes from offset 5 must match, with each
 * count read from offset 4. Any extra bytes of the record with the larger count must be zero.
 * Control moves through a switch on the emulated block address, and the nested PopAndReturn helper
 * restores registers and either ends the loop or hands back another block to run.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Inputs are the record pointers in R0 and R1 and the return address in R14. The
            /// result is left in R0, and R3 to R6 and R13 are restored before returning.
            /// </summary>
            public static void FUN_020127D0(RecompContext ctx) {
                Recomp.NoteEntry(0x20127D0u);
                // The Thumb bit is cleared so PopAndReturn can compare a popped target against the
                // address the caller originally supplied.
                uint fnReturn = ctx.R14 & ~1u;
                uint block = 0x20127D0u;

                // After an interruption, the scheduler can ask to restart at one of the internal
                // block addresses. Each TakePendingResume call consumes a match, and if none
                // matches, execution starts from the entry block.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20127E4u)) {
                        block = 0x20127E4u;
                    } else if (Recomp.TakePendingResume(0x20127EAu)) {
                        block = 0x20127EAu;
                    } else if (Recomp.TakePendingResume(0x20127FCu)) {
                        block = 0x20127FCu;
                    } else if (Recomp.TakePendingResume(0x2012812u)) {
                        block = 0x2012812u;
                    } else if (Recomp.TakePendingResume(0x2012818u)) {
                        block = 0x2012818u;
                    } else if (Recomp.TakePendingResume(0x201282Au)) {
                        block = 0x201282Au;
                    } else if (Recomp.TakePendingResume(0x2012830u)) {
                        block = 0x2012830u;
                    } else if (Recomp.TakePendingResume(0x2012836u)) {
                        block = 0x2012836u;
                    } else if (Recomp.TakePendingResume(0x201283Cu)) {
                        block = 0x201283Cu;
                    } else if (Recomp.TakePendingResume(0x201284Au)) {
                        block = 0x201284Au;
                    } else if (Recomp.TakePendingResume(0x2012852u)) {
                        block = 0x2012852u;
                    } else if (Recomp.TakePendingResume(0x2012858u)) {
                        block = 0x2012858u;
                    } else if (Recomp.TakePendingResume(0x201285Au)) {
                        block = 0x201285Au;
                    }
                }

                // Each case sets block to the next address to run. Zero, as returned by
                // PopAndReturn on a normal return, ends the loop.
                while (block != 0u) {
                    switch (block) {
                        case 0x20127D0u: {
                            // Every block charges instruction fetch cycles as it runs and adds
                            // JumpCycles only when an emulated branch is taken, so cycle totals
                            // differ between the taken and fall-through paths.
                            Cycles += CPUTiming.FetchCycles(0x20127C0u, 4, true);
                            Recomp.NoteBlock(ctx, 0x20127D0u);
                            // Events are checked only at the entry and at the heads of the two
                            // byte loops, which bounds how long the loops can run without the
                            // scheduler getting control.
                            if (Cycles >= NextEvent) {
                                Recomp.HandleEvents(ctx, 0x20127D0u);
                            }

                            // This is the stack push of R3 to R6, which PopAndReturn undoes. The
                            // stack pointer is only committed after all four stores.
                            uint sp = ctx.R13 - 16u;
                            Write32(sp, ctx.R3);
                            Write32(sp + 4u, ctx.R4);
                            Write32(sp + 8u, ctx.R5);
                            Write32(sp + 12u, ctx.R6);
                            // Cycles charged for the four stores are reduced by the
                            // sequential-access saving that CPUTiming reports for them.
                            Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                            ctx.R13 = sp;
                            // R3 keeps the first record's offset-5 byte, because the block at
                            // 0x20127EA tests it again.
                            ctx.R3 = Read8(ctx.R0 + 5u);
                            ctx.Z = ctx.R3 == 0u;

                            // A nonzero byte in the first record takes the path where both records
                            // may be compared fully.
                            if (!ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x20127EAu, true);
                                block = 0x20127EAu;
                                break;
                            }
                            Cycles += CPUTiming.FetchCycles(0x20127C0u, 3, true);

                            ctx.R0 = Read8(ctx.R1 + 5u);
                            ctx.Z = ctx.R0 == 0u;
                            // C and V take the values a compare against zero leaves, which keeps
                            // the flag state consistent for any code that reads it later.
                            ctx.C = true;
                            ctx.V = false;

                            if (!ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x20127E4u, true);
                                block = 0x20127E4u;
                                break;
                            }
                            Cycles += 1L + CPUTiming.FetchCycles(0x20127C0u, 1, true) + CPUTiming.FetchCycles(0x20127E0u, 2, true);

                            ctx.N = false;
                            ctx.Z = false;
                            // Both offset-5 bytes are zero, so the result is 1.
                            ctx.R0 = 1u;
                            block = PopAndReturn(0x20127E2u);
                            break;
                        }

                        case 0x20127E4u: {
                            Cycles += 1L + CPUTiming.FetchCycles(0x20127E0u, 3, true);

                            ctx.N = false;
                            ctx.Z = true;
                            // The first record's byte was zero but the second's was not, so the
                            // result is 0.
                            ctx.R0 = 0u;
                            block = PopAndReturn(0x20127E8u);
                            break;
                        }

                        case 0x20127EAu: {
                            Cycles += CPUTiming.FetchCycles(0x20127E0u, 3, true);

                            // The second record's offset-5 byte is nonzero only when both records
                            // start with nonzero bytes, and that case goes on to the full
                            // comparison.
                            ctx.R2 = Read8(ctx.R1 + 5u);
                            ctx.Z = ctx.R2 == 0u;

                            if (!ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x20127FCu, true);
                                block = 0x20127FCu;
                                break;
                            }
                            Cycles += CPUTiming.FetchCycles(0x20127E0u, 3, true);

                            ctx.R0 = 1u;
                            ctx.N = (int)ctx.R3 < 0;
                            ctx.Z = ctx.R3 == 0u;
                            ctx.C = true;
                            ctx.V = false;

                            // When reached from the entry block, R3 is the nonzero byte loaded
                            // there, so this branch is not taken and the block returns 0. Only a
                            // resumed R3 of zero returns the 1 set just above.
                            if (ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x201285Au, true);
                                block = 0x201285Au;
                                break;
                            }
                            Cycles += 1L + CPUTiming.FetchCycles(0x20127E0u, 3, true);

                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            block = PopAndReturn(0x20127FAu);
                            break;
                        }

                        case 0x20127FCu: {
                            Cycles += CPUTiming.FetchCycles(0x20127E0u, 2, true) + CPUTiming.FetchCycles(0x2012800u, 3, true);

                            ctx.R2 = 2u;
                            // Both halfwords are sign-extended, so, for example, 0xFFFF compares
                            // equal to 0xFFFF but is treated as -1 in the flags.
                            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
                            uint left = ctx.R3;
                            uint right = ctx.R2;
                            ctx.Z = left - right == 0u;
                            ctx.C = left >= right;
                            ctx.V = Overflow(left, right);

                            // Unequal halfwords go to 0x2012858, which sets R0 to 0 and then
                            // returns.
                            if (!ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x2012858u, true);
                                block = 0x2012858u;
                                break;
                            }
                            Cycles += CPUTiming.FetchCycles(0x2012800u, 5, true);

                            // R4 keeps the first record's count at offset 4, because 0x2012830
                            // later compares it with the smaller count.
                            ctx.R4 = Read8(ctx.R0 + 4u);
                            ctx.R2 = Read8(ctx.R1 + 4u);
                            ctx.R3 = ctx.R4;
                            left = ctx.R4;
                            right = ctx.R2;
                            ctx.N = (int)(left - right) < 0;
                            ctx.Z = left - right == 0u;
                            ctx.V = Overflow(left, right);

                            // This selects R3 = min(R4, R2) with a signed test. For example, R4 =
                            // 5 and R2 = 3 give 5 - 3 = 2 with N and V clear, so the else path
                            // sets R3 = 3. R4 = 2 and R2 = 7 set N, so R3 stays 2.
                            if (ctx.Z || ctx.N != ctx.V) {
                                Cycles += CPUTiming.JumpCycles(0x2012812u, true);
                            } else {
                                Cycles += CPUTiming.FetchCycles(0x2012800u, 1, true);
                                ctx.R3 = ctx.R2;
                            }
                            // Both paths continue at the same block, and only the cycle charge
                            // differs.
                            block = 0x2012812u;
                            break;
                        }

                        case 0x2012812u: {
                            Cycles += CPUTiming.FetchCycles(0x2012800u, 3, true);

                            // R2 becomes the byte index shared by both loops and is never reset
                            // between them.
                            ctx.R2 = 0u;
                            ctx.N = (int)ctx.R3 < 0;
                            ctx.Z = ctx.R3 == 0u;
                            ctx.V = false;

                            // When R3 is a loaded byte, this signed test is taken only for a count
                            // of zero, which skips the common-prefix loop.
                            if (ctx.Z || ctx.N != ctx.V) {
                                Cycles += CPUTiming.JumpCycles(0x2012830u, true);
                                block = 0x2012830u;
                                break;
                            }
                            block = 0x2012818u;
                            break;
                        }

                        case 0x2012818u: {
                            Cycles += CPUTiming.FetchCycles(0x2012800u, 4, true) + CPUTiming.FetchCycles(0x2012820u, 2, true);
                            Recomp.NoteBlock(ctx, 0x2012818u);
                            if (Cycles >= NextEvent) {
                                Recomp.HandleEvents(ctx, 0x2012818u);
                            }

                            // The bytes at offset 5 plus R2 of each record are compared. Index 0
                            // repeats the bytes already checked at entry.
                            ctx.R5 = ctx.R0 + ctx.R2;
                            ctx.R6 = Read8(ctx.R5 + 5u);
                            ctx.R5 = ctx.R1 + ctx.R2;
                            ctx.R5 = Read8(ctx.R5 + 5u);
                            uint left = ctx.R6;
                            uint right = ctx.R5;
                            ctx.Z = left - right == 0u;
                            ctx.C = left >= right;
                            ctx.V = Overflow(left, right);

                            // Any mismatch in the shared prefix returns 0 immediately.
                            if (ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x201282Au, true);
                                block = 0x201282Au;
                                break;
                            }
                            Cycles += 1L + CPUTiming.FetchCycles(0x2012820u, 3, true);

                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            block = PopAndReturn(0x2012828u);
                            break;
                        }

                        case 0x201282Au: {
                            Cycles += CPUTiming.FetchCycles(0x2012820u, 3, true);

                            // The loop repeats while the incremented index is signed-less-than the
                            // smaller count. With R3 = 3, indexes 0, 1 and 2 are compared.
                            ctx.R2 = ctx.R2 + 1u;
                            uint left = ctx.R2;
                            uint right = ctx.R3;
                            ctx.N = (int)(left - right) < 0;
                            ctx.V = Overflow(left, right);

                            if (ctx.N != ctx.V) {
                                Cycles += CPUTiming.JumpCycles(0x2012818u, true);
                                block = 0x2012818u;
                                break;
                            }
                            block = 0x2012830u;
                            break;
                        }

                        case 0x2012830u: {
                            Cycles += CPUTiming.FetchCycles(0x2012820u, 2, true);

                            // If the smaller count equals the first record's count, R0 is switched
                            // to the second record. R0 then addresses the record whose count is at
                            // least as large, and its tail is checked next.
                            ctx.Z = ctx.R3 - ctx.R4 == 0u;

                            if (!ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x2012836u, true);
                            } else {
                                Cycles += CPUTiming.FetchCycles(0x2012820u, 1, true);
                                ctx.R0 = ctx.R1;
                            }
                            block = 0x2012836u;
                            break;
                        }

                        case 0x2012836u: {
                            Cycles += CPUTiming.FetchCycles(0x2012820u, 3, true);

                            // R1 is overwritten with that record's count. After this point, only
                            // R0 still addresses a record.
                            ctx.R1 = Read8(ctx.R0 + 4u);
                            uint left = ctx.R2;
                            uint right = ctx.R1;
                            ctx.N = (int)(left - right) < 0;
                            ctx.C = left >= right;
                            ctx.V = Overflow(left, right);

                            // With equal counts, R2 already equals the count here, so no tail
                            // remains and the result is 1.
                            if (ctx.N == ctx.V) {
                                Cycles += CPUTiming.JumpCycles(0x2012852u, true);
                                block = 0x2012852u;
                                break;
                            }
                            block = 0x201283Cu;
                            break;
                        }

                        case 0x201283Cu: {
                            Cycles += CPUTiming.FetchCycles(0x2012820u, 2, true) + CPUTiming.FetchCycles(0x2012840u, 2, true);
                            Recomp.NoteBlock(ctx, 0x201283Cu);
                            if (Cycles >= NextEvent) {
                                Recomp.HandleEvents(ctx, 0x201283Cu);
                            }

                            // Every byte in the longer record past the shared prefix must be zero
                            // for the result to be 1.
                            ctx.R1 = ctx.R0 + ctx.R2;
                            ctx.R1 = Read8(ctx.R1 + 5u);
                            ctx.Z = ctx.R1 == 0u;
                            ctx.C = true;
                            ctx.V = false;

                            if (ctx.Z) {
                                Cycles += CPUTiming.JumpCycles(0x201284Au, true);
                                block = 0x201284Au;
                                break;
                            }
                            Cycles += 1L + CPUTiming.FetchCycles(0x2012840u, 3, true);

                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            block = PopAndReturn(0x2012848u);
                            break;
                        }

                        case 0x201284Au: {
                            Cycles += CPUTiming.FetchCycles(0x2012840u, 4, true);

                            // The count is reloaded from the record on each pass rather than kept
                            // in a register.
                            ctx.R1 = Read8(ctx.R0 + 4u);
                            ctx.R2 = ctx.R2 + 1u;
                            uint left = ctx.R2;
                            uint right = ctx.R1;
                            ctx.N = (int)(left - right) < 0;
                            ctx.C = left >= right;
                            ctx.V = Overflow(left, right);

                            if (ctx.N != ctx.V) {
                                Cycles += CPUTiming.JumpCycles(0x201283Cu, true);
                                block = 0x201283Cu;
                                break;
                            }
                            block = 0x2012852u;
                            break;
                        }

                        case 0x2012852u: {
                            Cycles += 1L + CPUTiming.FetchCycles(0x2012840u, 3, true);

                            ctx.N = false;
                            ctx.Z = false;
                            ctx.R0 = 1u;
                            block = PopAndReturn(0x2012856u);
                            break;
                        }

                        case 0x2012858u: {
                            Cycles += CPUTiming.FetchCycles(0x2012840u, 1, true);

                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            // R0 is cleared here so the shared pop block returns 0 for mismatched
                            // halfwords.
                            block = 0x201285Au;
                            break;
                        }

                        case 0x201285Au: {
                            Cycles += 1L + CPUTiming.FetchCycles(0x2012840u, 2, true);

                            block = PopAndReturn(0x201285Cu);
                            break;
                        }
                    }
                }

                // This emulates popping R3 to R6 and branching to R14. The faultAddress argument
                // only identifies the calling block in a jump error.
                uint PopAndReturn(uint faultAddress) {
                    uint sp = ctx.R13;
                    ctx.R3 = Read32(sp);
                    ctx.R4 = Read32(sp + 4u);
                    ctx.R5 = Read32(sp + 8u);
                    ctx.R6 = Read32(sp + 12u);
                    // The pop charges no cycles of its own here. It only credits back the
                    // sequential-access saving for the four reads.
                    Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16u;

                    // The branch target comes from R14, not from the stack, so the return goes
                    // wherever LR points.
                    uint target = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);

                    // When LR still equals the caller's return address, this is an ordinary
                    // return. It then skips straight to the CPSR update and returns 0 to end the
                    // dispatch loop.
                    if ((target & ~1u) != fnReturn) {
                        uint local = target & ~1u;
                        // A target that is a known block start inside this function continues the
                        // dispatch loop there instead of leaving.
                        if (local is 0x20127E4u or 0x20127EAu or 0x20127FCu or 0x2012812u or 0x2012818u
                            or 0x201282Au or 0x2012830u or 0x2012836u or 0x201283Cu or 0x201284Au
                            or 0x2012852u or 0x2012858u or 0x201285Au) {
                            return local;
                        }

                        // This catches any target in 0x20127D2 up to 0x201285D that is not a block
                        // start. Unsigned wraparound makes addresses below 0x20127D2 produce huge
                        // values that fail the test. For example, 0x2012800 gives 0x2E, which is
                        // under 0x8C, so a jump error is thrown.
                        if (local - 0x20127D2u < 0x8Cu) {
                            throw Recomp.JumpError("FUN_020127D0", faultAddress, target);
                        }

                        // LR is saved before IndirectJump, which may change ctx.R14. TailJump then
                        // receives the value as it was at the branch.
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnAddress, fnReturn);
                    }
                    // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of R14, as a
                    // branch-and-exchange return does. The 255 passed is the mask argument of
                    // WriteCPSR.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return 0u;
                }

                // This gives the V flag for the subtraction left - right. It is set only when the
                // operands differ in sign and the result's sign differs from left's.
                static bool Overflow(uint left, uint right) {
                    // For example, left = 0x80000000 and right = 1 give 0x7FFFFFFF. Both XOR terms
                    // have the top bit set, so the cast is negative and the function returns true.
                    return (int)((left ^ right) & (left ^ (left - right))) < 0;
                }
            }
        }
    }
}
