/*
 * Runs a set of guest ARM7 routines at fixed addresses, each working on the registers in a
 * RecompContext and on emulated memory, charging Scheduler.Cycles per block and handing control to
 * HandleEvents once the count reaches NextEvent. FUN_037FBDBC reads a halfword and zeroes it.
 * FUN_037FBD88, FUN_037FBDD4, FUN_037FBE0C and FUN_037FBE48 each call it first, then replace, set
 * bits in or clear bits in a word, and write the saved halfword back. FUN_037FBD40 fills three
 * 12-byte-stride tables around a call to Funcs.FUN_037FBDD4, and FUN_037FBCA4 walks 25 bits of R0
 * to fill records and table words. Every routine ends by testing its final R14 against the entry
 * return address and rejects any jump into its own body. A call that can unwind is bracketed by
 * PushActiveCall and PopActiveCall, and TakePendingResume lets a resumed call skip straight past
 * it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Writes zero to three words: the two consecutive words at the address stored at
        /// 0x037FBC9C, and the word at the address stored at 0x037FBCA0. It reads no input
        /// registers and leaves R0 and R1 holding those two addresses and R2 holding zero.
        /// </summary>
        public static void FUN_037FBC80(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBC80u);
            // Entry R14 with bit 0 cleared. A final target equal to this is a plain return, and
            // any other target is treated as an indirect jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // The block's fixed cost is charged before the event check, so an event that this
            // block brings due is handled before the block's stores.
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x037FBC80u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FBC80u);
            }
            ctx.R0 = Loads.Word(0x037FBC9Cu);
            ctx.R2 = 0u;
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            ctx.R1 = Loads.Word(0x037FBCA0u);
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R1, ctx.R2);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Unsigned wraparound makes this a single range test. Targets 0x037FBC82 through
                // 0x037FBC9B, inside this routine, give a value below 26 and raise JumpError,
                // while any address below 0x037FBC82 wraps to a huge value and passes.
                if ((target & 0xFFFFFFFEu) - 0x037FBC82u < 26u) {
                    throw Recomp.JumpError("FUN_037FBC80", 0x037FBC98u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb-state bit, and keeps the other
            // CPSR bits. For example, R14 = 0x02000001 sets bit 5 and R14 = 0x02000000 clears it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// For each set bit among the low 25 bits of R0, with R9 as the bit index, stores R1
        /// somewhere. Indices 3..6 and 8..11 fill a 12-byte record at R7 with the words R1, 1, 0.
        /// Index 0 fills the same kind of record at R5. Every other index writes R1 to the single
        /// word at R4 + index*4, and cleared bits leave memory unchanged.
        /// </summary>
        public static void FUN_037FBCA4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBCA4u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Selects which section runs next: 0 to 4 match the section addresses tested below,
            // and -1 means start at the prologue.
            int block = -1;
            // A pending resume at one of the section addresses skips the prologue and enters the
            // loop at that section, using whatever registers ctx already holds.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FBCCCu)) {
                    block = 0;
                } else if (Recomp.TakePendingResume(0x037FBCF0u)) {
                    block = 1;
                } else if (Recomp.TakePendingResume(0x037FBD08u)) {
                    block = 2;
                } else if (Recomp.TakePendingResume(0x037FBD14u)) {
                    block = 3;
                } else if (Recomp.TakePendingResume(0x037FBD1Cu)) {
                    block = 4;
                }
            }
            if (block < 0) {
                Scheduler.Cycles += 26L;
                Recomp.NoteBlock(ctx, 0x037FBCA4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBCA4u);
                }
                uint sp = ctx.R13;
                // Stores R4-R10 and R14 as eight words, lowest register at the lowest address, and
                // only then lowers R13 by 32. The epilogue reads them back in this same layout.
                uint pushFrame = sp - 32u;
                Memory.Write32(pushFrame, ctx.R4);
                Memory.Write32(pushFrame + 4u, ctx.R5);
                Memory.Write32(pushFrame + 8u, ctx.R6);
                Memory.Write32(pushFrame + 12u, ctx.R7);
                Memory.Write32(pushFrame + 16u, ctx.R8);
                Memory.Write32(pushFrame + 20u, ctx.R9);
                Memory.Write32(pushFrame + 24u, ctx.R10);
                Memory.Write32(pushFrame + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 8);
                ctx.R13 = sp - 32u;
                // Loop setup: R4, R5 and R7 are base addresses read from fixed words, and R9 is
                // the bit index starting at 0. R2 and R3 both hold the record size 12, and R12 = 1
                // and R14 = 0 become the second and third words of every record written in section
                // 3.
                ctx.R4 = Loads.Word(0x037FBD34u);
                ctx.R8 = 0u;
                ctx.R2 = 12u;
                ctx.R5 = Loads.Word(0x037FBD38u);
                ctx.R7 = Loads.Word(0x037FBD3Cu);
                ctx.R14 = ctx.R8;
                ctx.R9 = ctx.R8;
                ctx.R12 = 1u;
                ctx.R3 = ctx.R2;
                block = 0;
            }
            while (true) {
                if (block == 0) {
                    Scheduler.Cycles += 4L;
                    Recomp.NoteBlock(ctx, 0x037FBCCCu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x037FBCCCu);
                    }
                    // Bit 0 of R0 is always the bit for index R9, because R0 shifts right once per
                    // pass. A clear bit goes straight to section 4, the increment.
                    ctx.Z = (ctx.R0 & 1u) == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += 4L;
                        block = 4;
                    } else {
                        Scheduler.Cycles += 6L;
                        // R10 = R8 = 0 means no record unless a later step sets it.
                        ctx.R10 = ctx.R8;
                        uint index = ctx.R9;
                        uint diff8 = index - 8u;
                        // N and V take the sign and signed overflow of R9 - 8, so N != V holds
                        // exactly when R9 < 8 as a signed value.
                        ctx.N = (int)diff8 < 0;
                        ctx.V = (int)((index ^ 8u) & (index ^ diff8)) < 0;
                        // Defaults to section 1. Indices below 8 and indices 12 and up both land
                        // there, because only the 8..11 case below overrides it.
                        block = 1;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += 4L;
                        } else {
                            Scheduler.Cycles += 8L;
                            uint upper = ctx.R9;
                            uint diff11 = upper - 11u;
                            ctx.N = (int)diff11 < 0;
                            ctx.Z = diff11 == 0u;
                            ctx.V = (int)((upper ^ 11u) & (upper ^ diff11)) < 0;
                            // Here R9 >= 8, and Z or N != V adds R9 <= 11. Indices 8..11 map to
                            // records 0..3 at R7; for example, R9 = 10 gives R10 = (10 - 8) * 12 +
                            // R7 = R7 + 24.
                            if (ctx.Z || ctx.N != ctx.V) {
                                ctx.R6 = ctx.R9 - 8u;
                                Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R3);
                                ctx.R10 = ctx.R6 * ctx.R3 + ctx.R7;
                                Scheduler.Cycles += 4L;
                                block = 3;
                            }
                        }
                    }
                }
                if (block == 1) {
                    Scheduler.Cycles += 4L;
                    uint index = ctx.R9;
                    uint diff3 = index - 3u;
                    ctx.N = (int)diff3 < 0;
                    ctx.V = (int)((index ^ 3u) & (index ^ diff3)) < 0;
                    block = 2;
                    // The same signed compare, now against 3: indices below 3 go straight to
                    // section 2.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += 4L;
                    } else {
                        Scheduler.Cycles += 8L;
                        uint upper = ctx.R9;
                        uint diff6 = upper - 6u;
                        ctx.N = (int)diff6 < 0;
                        ctx.Z = diff6 == 0u;
                        ctx.V = (int)((upper ^ 6u) & (upper ^ diff6)) < 0;
                        // Indices 3..6 map to records 4..7 at R7 through (R9 + 1) * 12; for
                        // example, R9 = 5 gives R7 + 72. Together with section 0, each record 0..7
                        // at R7 is reached by exactly one index, and indices 7 and up fall to
                        // section 2.
                        if (ctx.Z || ctx.N != ctx.V) {
                            ctx.R6 = ctx.R9 + 1u;
                            Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R2);
                            ctx.R10 = ctx.R6 * ctx.R2 + ctx.R7;
                            Scheduler.Cycles += 4L;
                            block = 3;
                        }
                    }
                }
                if (block == 2) {
                    Scheduler.Cycles += 6L;
                    // Index 0 selects the record at R5. Every other index reaching here (1, 2, 7,
                    // 12..24) writes R1 into the word table at R4, so R9 = 14 writes R4 + 56, and
                    // leaves R10 zero so section 3 writes nothing.
                    ctx.Z = ctx.R9 == 0u;
                    if (!ctx.Z) {
                        Memory.Write32(ctx.R4 + (ctx.R9 << 2), ctx.R1);
                    } else {
                        ctx.R10 = ctx.R5;
                    }
                    block = 3;
                }
                if (block == 3) {
                    Scheduler.Cycles += 4L;
                    // A zero R10 skips the record, which includes index 0 when R5 holds zero.
                    // Otherwise R1, R12 and R14 go to R10, R10 + 4 and R10 + 8.
                    ctx.Z = ctx.R10 == 0u;
                    if (!ctx.Z) {
                        uint entry = ctx.R10;
                        Memory.Write32(entry, ctx.R1);
                        Memory.Write32(entry + 4u, ctx.R12);
                        Memory.Write32(entry + 8u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(entry, 3);
                    }
                    block = 4;
                }
                // Section 4 advances the index and shifts R0 so the next bit sits at bit 0. The
                // loop repeats while R9 < 25 as a signed compare, so a run from the prologue makes
                // 25 passes.
                Scheduler.Cycles += 8L;
                ctx.R9 = ctx.R9 + 1u;
                uint count = ctx.R9;
                uint remaining = count - 25u;
                ctx.N = (int)remaining < 0;
                ctx.Z = remaining == 0u;
                ctx.C = count >= 25u;
                ctx.V = (int)((count ^ 25u) & (count ^ remaining)) < 0;
                ctx.R0 = ctx.R0 >> 1;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 4L;
                    block = 0;
                    continue;
                }
                Scheduler.Cycles += 6L;
                // Restores R4-R10 and R14 from the prologue's frame and raises R13 by 32, so the
                // caller's registers survive the loop's use of them.
                uint popFrame = ctx.R13;
                ctx.R4 = Memory.Read32(popFrame);
                ctx.R5 = Memory.Read32(popFrame + 4u);
                ctx.R6 = Memory.Read32(popFrame + 8u);
                ctx.R7 = Memory.Read32(popFrame + 12u);
                ctx.R8 = Memory.Read32(popFrame + 16u);
                ctx.R9 = Memory.Read32(popFrame + 20u);
                ctx.R10 = Memory.Read32(popFrame + 24u);
                ctx.R14 = Memory.Read32(popFrame + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 8);
                ctx.R13 = popFrame + 32u;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint destination = target & 0xFFFFFFFEu;
                if (destination == returnAddress) {
                    break;
                }
                // A return target that lands on a section address continues that section in this
                // loop instead of leaving the method.
                if (destination == 0x037FBCCCu) {
                    block = 0;
                    continue;
                }
                if (destination == 0x037FBCF0u) {
                    block = 1;
                    continue;
                }
                if (destination == 0x037FBD08u) {
                    block = 2;
                    continue;
                }
                if (destination == 0x037FBD14u) {
                    block = 3;
                    continue;
                }
                if (destination == 0x037FBD1Cu) {
                    block = 4;
                    continue;
                }
                // Any other target from 0x037FBCA6 through 0x037FBD33 lands mid-section and raises
                // JumpError.
                if (destination - 0x037FBCA6u < 142u) {
                    throw Recomp.JumpError("FUN_037FBCA4", 0x037FBD30u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Takes an index in R0 and words in R1 and R2, and stores R1 and R2 at offset R0 * 12 in
        /// two tables. It then sets the bit 1 &lt;&lt; (R0 + 3) in a word through
        /// Funcs.FUN_037FBDD4 and writes 1 at the same offset in a third table. For example, R0 = 2
        /// gives offset 24 and bit 0x20.
        /// </summary>
        public static void FUN_037FBD40(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBD40u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // When a pending resume matches 0x037FBD6C, the prologue, table stores and call are
            // skipped and only the tail runs. The tail then uses R4, R5 and R13 as they stand in
            // ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FBD6Cu)) {
                Scheduler.Cycles += 28L;
                Recomp.NoteBlock(ctx, 0x037FBD40u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBD40u);
                }
                uint sp = ctx.R13;
                uint pushFrame = sp - 16u;
                Memory.Write32(pushFrame, ctx.R3);
                Memory.Write32(pushFrame + 4u, ctx.R4);
                Memory.Write32(pushFrame + 8u, ctx.R5);
                Memory.Write32(pushFrame + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 4);
                ctx.R13 = sp - 16u;
                ctx.R3 = 12u;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R3);
                ctx.R5 = ctx.R0 * ctx.R3;
                ctx.R4 = Loads.Word(0x037FBD7Cu);
                ctx.R3 = Loads.Word(0x037FBD80u);
                Memory.Write32(ctx.R4 + ctx.R5, ctx.R1);
                // R0 becomes the bit mask passed to the call. The shift count is R0 + 3 masked to
                // 8 bits.
                ctx.R0 = ctx.R0 + 3u;
                ctx.R4 = 1u;
                ctx.R0 = Shifter.LSL(ctx.R4, ctx.R0 & 255u);
                Memory.Write32(ctx.R3 + ctx.R5, ctx.R2);
                Scheduler.Cycles += 4L;
                // R14 is set to the address just after the call, so the callee's return matches.
                // If the call ends in unwinding that cannot resume at 0x037FBD6C, the method
                // returns at once, skipping the tail and the stack restore.
                ctx.R14 = 0x037FBD6Cu;
                Recomp.PushActiveCall(0x037FBD6Cu);
                Funcs.FUN_037FBDD4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBD6Cu)) {
                    return;
                }
            }
            // The tail stores R4 at offset R5, so it relies on the call leaving R4 = 1 and R5
            // intact. FUN_037FBDD4 below restores R4 from its own frame and does not write R5.
            Scheduler.Cycles += 12L;
            ctx.R0 = Loads.Word(0x037FBD84u);
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R4);
            uint popFrame = ctx.R13;
            ctx.R3 = Memory.Read32(popFrame);
            ctx.R4 = Memory.Read32(popFrame + 4u);
            ctx.R5 = Memory.Read32(popFrame + 8u);
            ctx.R14 = Memory.Read32(popFrame + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 4);
            ctx.R13 = popFrame + 16u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Targets from 0x037FBD42 through 0x037FBD7B lie inside this routine and raise
                // JumpError.
                if ((target & 0xFFFFFFFEu) - 0x037FBD42u < 58u) {
                    throw Recomp.JumpError("FUN_037FBD40", 0x037FBD78u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Calls Funcs.FUN_037FBDBC and then replaces the word at the address stored at 0x037FBDB8
        /// with the R0 argument. It writes the halfword returned by the call to the address 8 bytes
        /// below that word and returns the previous word in R0.
        /// </summary>
        public static void FUN_037FBD88(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBD88u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FBD94u)) {
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037FBD88u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBD88u);
                }
                uint sp = ctx.R13;
                uint pushFrame = sp - 8u;
                Memory.Write32(pushFrame, ctx.R4);
                Memory.Write32(pushFrame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 2);
                ctx.R13 = sp - 8u;
                // R4 carries the argument across the call, because the call returns its own result
                // in R0.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x037FBD94u;
                Recomp.PushActiveCall(0x037FBD94u);
                Funcs.FUN_037FBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBD94u)) {
                    return;
                }
            }
            Scheduler.Cycles += 26L;
            ctx.R1 = Loads.Word(0x037FBDB8u);
            // The old word is read before the store so that it can be returned. R1 ends up holding
            // the halfword at R2 as it was before the write-back.
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1 - 8u;
            Memory.Write32(ctx.R1, ctx.R4);
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = ctx.R3;
            uint popFrame = ctx.R13;
            ctx.R4 = Memory.Read32(popFrame);
            ctx.R14 = Memory.Read32(popFrame + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 2);
            ctx.R13 = popFrame + 8u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Targets from 0x037FBD8A through 0x037FBDB7 raise JumpError.
                if ((target & 0xFFFFFFFEu) - 0x037FBD8Au < 46u) {
                    throw Recomp.JumpError("FUN_037FBD88", 0x037FBDB4u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Reads the halfword at the address stored at 0x037FBDD0 into R0 and writes zero there.
        /// The callers above keep that old value and later write it back, and R2 is left holding
        /// the address.
        /// </summary>
        public static void FUN_037FBDBC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBDBCu);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x037FBDBCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x037FBDBCu);
            }
            ctx.R2 = Loads.Word(0x037FBDD0u);
            ctx.R1 = 0u;
            // The read must come before the zero store, or the routine would return 0.
            ctx.R0 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                if ((target & 0xFFFFFFFEu) - 0x037FBDBEu < 18u) {
                    throw Recomp.JumpError("FUN_037FBDBC", 0x037FBDCCu, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Like FUN_037FBD88, but ORs the R0 argument into the word at the address stored at
        /// 0x037FBE08 instead of replacing it. For example, an old word 0x05 with R0 = 0x20 stores
        /// 0x25 and returns 0x05 in R0.
        /// </summary>
        public static void FUN_037FBDD4(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBDD4u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FBDE0u)) {
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037FBDD4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBDD4u);
                }
                uint sp = ctx.R13;
                uint pushFrame = sp - 8u;
                Memory.Write32(pushFrame, ctx.R4);
                Memory.Write32(pushFrame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 2);
                ctx.R13 = sp - 8u;
                // The argument moves to R4 because R0 is overwritten by the call's result, which
                // is the halfword written back below.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x037FBDE0u;
                Recomp.PushActiveCall(0x037FBDE0u);
                Funcs.FUN_037FBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBDE0u)) {
                    return;
                }
            }
            Scheduler.Cycles += 28L;
            ctx.R12 = Loads.Word(0x037FBE08u);
            ctx.R3 = Loads.Word(ctx.R12);
            ctx.R2 = ctx.R12 - 8u;
            ctx.R1 = ctx.R3 | ctx.R4;
            Memory.Write32(ctx.R12, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = ctx.R3;
            uint popFrame = ctx.R13;
            ctx.R4 = Memory.Read32(popFrame);
            ctx.R14 = Memory.Read32(popFrame + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 2);
            ctx.R13 = popFrame + 8u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Targets from 0x037FBDD6 through 0x037FBE07 raise JumpError.
                if ((target & 0xFFFFFFFEu) - 0x037FBDD6u < 50u) {
                    throw Recomp.JumpError("FUN_037FBDD4", 0x037FBE04u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Clears the bits given in R0 from the word at the address stored at 0x037FBE44, around
        /// the same halfword save and write-back. For example, an old word 0x25 with R0 = 0x20
        /// stores 0x05 and returns 0x25.
        /// </summary>
        public static void FUN_037FBE0C(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBE0Cu);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FBE18u)) {
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037FBE0Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBE0Cu);
                }
                uint sp = ctx.R13;
                uint pushFrame = sp - 8u;
                Memory.Write32(pushFrame, ctx.R4);
                Memory.Write32(pushFrame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 2);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x037FBE18u;
                Recomp.PushActiveCall(0x037FBE18u);
                Funcs.FUN_037FBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBE18u)) {
                    return;
                }
            }
            Scheduler.Cycles += 30L;
            ctx.R12 = Loads.Word(0x037FBE44u);
            // Inverting the argument turns it into a keep-mask for the AND below.
            ctx.R1 = ~ctx.R4;
            ctx.R3 = Loads.Word(ctx.R12);
            ctx.R2 = ctx.R12 - 8u;
            ctx.R1 = ctx.R3 & ctx.R1;
            Memory.Write32(ctx.R12, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = ctx.R3;
            uint popFrame = ctx.R13;
            ctx.R4 = Memory.Read32(popFrame);
            ctx.R14 = Memory.Read32(popFrame + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 2);
            ctx.R13 = popFrame + 8u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Targets from 0x037FBE0E through 0x037FBE43 raise JumpError.
                if ((target & 0xFFFFFFFEu) - 0x037FBE0Eu < 54u) {
                    throw Recomp.JumpError("FUN_037FBE0C", 0x037FBE40u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Works like FUN_037FBD88, with the word address read from 0x037FBE78 and the halfword
        /// written 12 bytes below it instead of 8.
        /// </summary>
        public static void FUN_037FBE48(RecompContext ctx) {
            Recomp.NoteEntry(0x037FBE48u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FBE54u)) {
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037FBE48u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x037FBE48u);
                }
                uint sp = ctx.R13;
                uint pushFrame = sp - 8u;
                Memory.Write32(pushFrame, ctx.R4);
                Memory.Write32(pushFrame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushFrame, 2);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x037FBE54u;
                Recomp.PushActiveCall(0x037FBE54u);
                Funcs.FUN_037FBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBE54u)) {
                    return;
                }
            }
            Scheduler.Cycles += 26L;
            ctx.R1 = Loads.Word(0x037FBE78u);
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1 - 12u;
            Memory.Write32(ctx.R1, ctx.R4);
            ctx.R1 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = ctx.R3;
            uint popFrame = ctx.R13;
            ctx.R4 = Memory.Read32(popFrame);
            ctx.R14 = Memory.Read32(popFrame + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 2);
            ctx.R13 = popFrame + 8u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress) {
                // Targets from 0x037FBE4A through 0x037FBE77 raise JumpError.
                if ((target & 0xFFFFFFFEu) - 0x037FBE4Au < 46u) {
                    throw Recomp.JumpError("FUN_037FBE48", 0x037FBE74u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
