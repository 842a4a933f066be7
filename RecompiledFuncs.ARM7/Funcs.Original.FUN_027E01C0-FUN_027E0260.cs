/*
 * Thirteen routines each run a short stretch of ARM7 code against a RecompContext, using Cycles as
 * the shared clock and NextEvent as the point where HandleEvents must run. Each takes R14 with bit
 * 0 cleared as its return point. Unless TakePendingResume claims a resume inside the routine, each
 * charges entry cycles and services due events. Most then fetch a jump target, either from a fixed
 * memory word or from a constant loaded into R12, and loop when it names their own resume point.
 * They throw JumpError for any other address inside themselves, and otherwise pass control to
 * IndirectJump followed by TailJump. FUN_027E0260 instead bounds-checks R0 against 41 and uses a
 * byte offset to choose between blocks that return 1 or 0, and every routine that leaves normally
 * copies bit 0 of R14 into CPSR bit 5.
 */
using LibRecomp;
using System;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Jumps through the word stored at 0x027E01C8. It returns to the caller when that word
            /// with bit 0 cleared equals R14 with bit 0 cleared; otherwise it hands control to that
            /// address through IndirectJump and TailJump.
            /// </summary>
            public static void FUN_027E01C0(RecompContext ctx) {
                NoteEntry(0x027E01C0);
                // All target comparisons below are made with bit 0 cleared, so a stored word of
                // 0x027E01C5 is treated as 0x027E01C4.
                uint restoredPC = ctx.R14 & ~1u;
                // A pending resume taken at 0x027E01C4 restarts directly in the loop, skipping the
                // 2 + 22 entry cycles, NoteBlock and the event check.
                if (!HasPendingResume || !TakePendingResume(0x027E01C4)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E01C0);
                    // Events are serviced only here, once Cycles has reached NextEvent. The loop
                    // below never checks the clock again, however many times it repeats.
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E01C0);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    // The target comes from memory, so whatever word sits at 0x027E01C8 when the
                    // routine runs decides where control goes. JumpCycles is passed false whatever
                    // the word's bit 0 is.
                    uint pc_00 = Word(0x027E01C8);
                    Cycles += JumpCycles(pc_00, false);
                    // A target equal to the return point is a plain return: the loop breaks and
                    // only the CPSR update runs.
                    if ((pc_00 & ~1u) != restoredPC) {
                        // A target naming this routine's own resume address re-enters the loop.
                        // That re-reads the word and charges another 6 cycles plus the jump cost
                        // on each pass.
                        if ((pc_00 & ~1u) == 0x027e01c4) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e01c2 && (pc_00 & ~1u) < 0x027e01c8) {
                            // Any other address from 0x027E01C2 up to but not including 0x027E01C8
                            // has no block to run, so JumpError is raised, reporting 0x027E01C4.
                            throw JumpError("FUN_027E01C0", 0x027E01C4, pc_00);
                        }
                        // R14 is read before IndirectJump runs, so TailJump gets the link value as
                        // it stood when the jump was taken, together with restoredPC.
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                // Copies bit 0 of R14 into CPSR bit 5 and keeps the other bits. An odd R14 such as
                // 0x02001235 sets bit 5, and an even R14 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Same shape as FUN_027E01C0, but the target word is read from 0x027E01D4 and the
            /// resume point is 0x027E01D0.
            /// </summary>
            public static void FUN_027E01CC(RecompContext ctx) {
                NoteEntry(0x027E01CC);
                uint restoredPC = ctx.R14 & ~1u;
                // Taking the resume at 0x027E01D0 skips the entry charge and event check entirely.
                if (!HasPendingResume || !TakePendingResume(0x027E01D0)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E01CC);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E01CC);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E01D4);
                    Cycles += JumpCycles(pc_00, false);
                    // When the masked word equals the masked R14, the loop breaks straight to the
                    // CPSR update.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e01d0) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e01ce && (pc_00 & ~1u) < 0x027e01d4) {
                            throw JumpError("FUN_027E01CC", 0x027E01D0, pc_00);
                        }
                        // The link value is captured before IndirectJump and given to TailJump
                        // along with the expected return point.
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E01E0, looping on the resume address 0x027E01DC and
            /// returning when the word matches R14 with bit 0 cleared.
            /// </summary>
            public static void FUN_027E01D8(RecompContext ctx) {
                NoteEntry(0x027E01D8);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E01DC)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E01D8);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E01D8);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E01E0);
                    Cycles += JumpCycles(pc_00, false);
                    // Comparison is on bit-0-cleared values, so R14 = 0x02000101 matches a stored
                    // word of 0x02000100.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e01dc) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e01da && (pc_00 & ~1u) < 0x027e01e0) {
                            throw JumpError("FUN_027E01D8", 0x027E01DC, pc_00);
                        }
                        // The value R14 held at this point is handed to TailJump once IndirectJump
                        // returns.
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E01EC, resuming at 0x027E01E8. Its checks and exits
            /// follow the same order as the other word-loading routines.
            /// </summary>
            public static void FUN_027E01E4(RecompContext ctx) {
                NoteEntry(0x027E01E4);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E01E8)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E01E4);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E01E4);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E01EC);
                    Cycles += JumpCycles(pc_00, false);
                    // A stored word of 0x027E01E9 masks to 0x027E01E8 and loops, while 0x027E01E6
                    // throws.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e01e8) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e01e6 && (pc_00 & ~1u) < 0x027e01ec) {
                            throw JumpError("FUN_027E01E4", 0x027E01E8, pc_00);
                        }
                        // The link is saved before IndirectJump so TailJump can compare it against
                        // restoredPC.
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Loads a fixed odd constant into R12 and jumps to it, instead of reading a memory
            /// word.
            /// </summary>
            public static void FUN_027E01F0(RecompContext ctx) {
                NoteEntry(0x027E01F0);
                uint restoredPC = ctx.R14 & ~1u;
                // A resume at 0x027E01F4 is the only one accepted; taking it bypasses the entry
                // charge.
                if (!HasPendingResume || !TakePendingResume(0x027E01F4)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E01F0);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E01F0);
                    }
                    Cycles += 22;
                }
                while (true) {
                    // Each pass charges 30 cycles, rather than the 6 used by the routines that
                    // load a word.
                    Cycles += 30;
                    // The constant is written to R12, which this routine never restores, so it is
                    // still there when control moves on.
                    ctx.R12 = 0x037FEB1D;
                    uint pc_00 = ctx.R12;
                    // Here the jump cost depends on bit 0 of the target. This constant is odd, so
                    // JumpCycles gets true, and the comparisons use it with bit 0 cleared.
                    Cycles += JumpCycles(pc_00, (pc_00 & 1) != 0);
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e01f4) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e01f2 && (pc_00 & ~1u) < 0x027e0200) {
                            throw JumpError("FUN_027E01F0", 0x027E01F8, pc_00);
                        }
                        // Because the constant is fixed, this branch is reached whenever
                        // restoredPC differs from it with bit 0 cleared.
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Loads a different odd constant into R12 and jumps to it, with its resume point at
            /// 0x027E0204.
            /// </summary>
            public static void FUN_027E0200(RecompContext ctx) {
                NoteEntry(0x027E0200);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E0204)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0200);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0200);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 30;
                    // Writing R12 before the jump leaves this value in the register for the code
                    // that runs next.
                    ctx.R12 = 0x037FEBD1;
                    uint pc_00 = ctx.R12;
                    // The odd constant makes JumpCycles receive true.
                    Cycles += JumpCycles(pc_00, (pc_00 & 1) != 0);
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e0204) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e0202 && (pc_00 & ~1u) < 0x027e0210) {
                            throw JumpError("FUN_027E0200", 0x027E0208, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E0218, resuming at 0x027E0214.
            /// </summary>
            public static void FUN_027E0210(RecompContext ctx) {
                NoteEntry(0x027E0210);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E0214)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0210);
                    // Only this entry check services events; repeated loop passes add cycles
                    // without checking NextEvent.
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0210);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E0218);
                    Cycles += JumpCycles(pc_00, false);
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e0214) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e0212 && (pc_00 & ~1u) < 0x027e0218) {
                            throw JumpError("FUN_027E0210", 0x027E0214, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E0224, resuming at 0x027E0220, and returns if the
            /// word matches the caller's return point.
            /// </summary>
            public static void FUN_027E021C(RecompContext ctx) {
                NoteEntry(0x027E021C);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E0220)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E021C);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E021C);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E0224);
                    Cycles += JumpCycles(pc_00, false);
                    // A word of 0x027E0221 loops, because masking gives the resume address
                    // 0x027E0220.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e0220) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e021e && (pc_00 & ~1u) < 0x027e0224) {
                            throw JumpError("FUN_027E021C", 0x027E0220, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Loads an odd constant into R12 and jumps to it, with its resume point at 0x027E022C.
            /// </summary>
            public static void FUN_027E0228(RecompContext ctx) {
                NoteEntry(0x027E0228);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E022C)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0228);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0228);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 30;
                    ctx.R12 = 0x037FED9D;
                    uint pc_00 = ctx.R12;
                    // The constant's bit 0 is set, so the jump is costed with true.
                    Cycles += JumpCycles(pc_00, (pc_00 & 1) != 0);
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e022c) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e022a && (pc_00 & ~1u) < 0x027e0238) {
                            throw JumpError("FUN_027E0228", 0x027E0230, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Loads another odd constant into R12 and jumps to it, resuming at 0x027E023C.
            /// </summary>
            public static void FUN_027E0238(RecompContext ctx) {
                NoteEntry(0x027E0238);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E023C)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0238);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0238);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 30;
                    ctx.R12 = 0x037FED89;
                    uint pc_00 = ctx.R12;
                    // The constant is odd, so JumpCycles gets true and comparisons use the value
                    // with bit 0 cleared.
                    Cycles += JumpCycles(pc_00, (pc_00 & 1) != 0);
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e023c) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e023a && (pc_00 & ~1u) < 0x027e0248) {
                            throw JumpError("FUN_027E0238", 0x027E0240, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E0250, resuming at 0x027E024C.
            /// </summary>
            public static void FUN_027E0248(RecompContext ctx) {
                NoteEntry(0x027E0248);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E024C)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0248);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0248);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E0250);
                    Cycles += JumpCycles(pc_00, false);
                    // When the stored word equals the caller's return point with bit 0 cleared,
                    // nothing is called and the routine returns.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e024c) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e024a && (pc_00 & ~1u) < 0x027e0250) {
                            throw JumpError("FUN_027E0248", 0x027E024C, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Jumps through the word at 0x027E025C, resuming at 0x027E0258.
            /// </summary>
            public static void FUN_027E0254(RecompContext ctx) {
                NoteEntry(0x027E0254);
                uint restoredPC = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x027E0258)) {
                    Cycles += 2;
                    NoteBlock(ctx, 0x027E0254);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x027E0254);
                    }
                    Cycles += 22;
                }
                while (true) {
                    Cycles += 6;
                    uint pc_00 = Word(0x027E025C);
                    Cycles += JumpCycles(pc_00, false);
                    // If the word does not match, it either loops, throws, or hands off to
                    // IndirectJump and TailJump.
                    if ((pc_00 & ~1u) != restoredPC) {
                        if ((pc_00 & ~1u) == 0x027e0258) {
                            continue;
                        }
                        else if ((pc_00 & ~1u) >= 0x027e0256 && (pc_00 & ~1u) < 0x027e025c) {
                            throw JumpError("FUN_027E0254", 0x027E0258, pc_00);
                        }
                        uint restoredReturn = ctx.R14;
                        IndirectJump(ctx, pc_00);
                        TailJump(ctx, restoredReturn, restoredPC);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }

            /// <summary>
            /// Returns 0 in R0 when R0 is above 41 unsigned. For R0 from 0 to 41 it reads a byte at
            /// 0x027E0270 + R0 and adds it to 0x027E0272, which must land on the block returning 1
            /// or the block returning 0.
            /// </summary>
            public static void FUN_027E0260(RecompContext ctx) {
                NoteEntry(0x027E0260);
                uint restoredPC = ctx.R14 & ~1u;
                // The variable block holds the address of the next block to run. It starts at the
                // entry unless a resume at one of the two return blocks is taken.
                uint block = 0x027E0260;
                if (HasPendingResume) {
                    // Resumes are tried in order: 0x027E029A first, then 0x027E029E. If neither is
                    // taken, execution starts at the entry block.
                    if (TakePendingResume(0x027E029A)) {
                        block = 0x027E029A;
                    } else if (TakePendingResume(0x027E029E)) {
                        block = 0x027E029E;
                    }
                }
                // Shared by all three blocks to hold a jump target with bit 0 cleared before it is
                // checked against the two block addresses.
                uint tailTarget;
                while (true) {
                    if (block == 0x027E0260) {
                        Cycles += 4;
                        NoteBlock(ctx, 0x027E0260);
                        if (Cycles >= NextEvent) {
                            HandleEvents(ctx, 0x027E0260);
                        }
                        uint tmp0 = ctx.R0;
                        uint tmp1 = 41;
                        // Flags are set as for comparing R0 with 41: C when R0 >= 41 unsigned, Z
                        // when they are equal. N is left unchanged.
                        uint tmp2 = tmp0 - tmp1;
                        ctx.Z = ((tmp2 == 0));
                        ctx.C = ((tmp0 >= tmp1));
                        ctx.V = ((tmp0 ^ tmp1) & (tmp0 ^ tmp2) & 0x80000000) != 0;
                        // C set with Z clear means R0 > 41 unsigned. R0 = 42 or R0 = 0xFFFFFFFF
                        // goes to the 0-returning block, while R0 = 41 falls through.
                        if (ctx.C && !ctx.Z) {
                            Cycles += 18;
                            block = 0x027E029E;
                            continue;
                        }
                        Cycles += 14;
                        // Adding zero keeps R0 the same, and by the overflow formula it always
                        // leaves V clear.
                        uint val_08 = ctx.R0;
                        uint val_09 = 0;
                        uint added_00 = val_08 + val_09;
                        ctx.V = ((val_08 ^ added_00) & (val_09 ^ added_00) & 0x80000000) != 0;
                        ctx.R0 = added_00;
                        // R0 + 0x027E026A + 6 reads the byte at 0x027E0270 + R0, so R0 = 0 reads
                        // 0x027E0270 and R0 = 41 reads 0x027E0299.
                        ctx.R0 = ctx.R0 + 0x027E026A;
                        ctx.R0 = Read8(ctx.R0 + 6);
                        // The left shift followed by an arithmetic right shift of 16 sign-extends
                        // the low halfword. A byte never has bit 15 set, so R0 keeps the byte
                        // value, and C ends clear because the shifted value's low 16 bits are
                        // zero.
                        ctx.R0 = ctx.R0 << 16;
                        uint shifted_00 = (uint)(((int)(ctx.R0)) >> 16);
                        ctx.C = ((ctx.R0 & 0x8000u) != 0);
                        ctx.R0 = shifted_00;
                        // The byte is a forward offset from 0x027E0272: an offset of 0x28 gives
                        // 0x027E029A, and 0x2C gives 0x027E029E.
                        uint target = 0x027E0272 + ctx.R0;
                        Cycles += JumpCycles(target, true);
                        tailTarget = target & ~1u;
                        // Only those two targets are accepted. Any other sum raises SwitchError
                        // reporting 0x027E026E.
                        if (tailTarget == 0x027e029a || tailTarget == 0x027e029e) {
                            block = tailTarget;
                            continue;
                        }
                        throw SwitchError("FUN_027E0260", 0x027E026E, target);
                    } else if (block == 0x027E029A) {
                        Cycles += 4;
                        // Returns 1 in R0 with N and Z cleared. C and V keep whatever the entry
                        // block or the caller left.
                        uint node_00 = 1;
                        ctx.N = ((int)(node_00)) < 0;
                        ctx.Z = ((node_00 == 0));
                        ctx.R0 = node_00;
                        uint tr_00 = ctx.R14;
                        // Returns through R14. When R14 matches restoredPC, the loop breaks to the
                        // CPSR update.
                        Cycles += JumpCycles(tr_00, (tr_00 & 1) != 0);
                        if (((((tr_00)) & ~1u) != restoredPC)) {
                            tailTarget = tr_00 & ~1u;
                            // A link pointing at either return block runs that block again,
                            // without the entry cycle charge or an event check.
                            if (tailTarget == 0x027e029a || tailTarget == 0x027e029e) {
                                block = tailTarget;
                                continue;
                            }
                            // Any other address from 0x027E0262 up to before 0x027E02A4 raises
                            // JumpError reporting 0x027E029C.
                            if ((tr_00 & ~1u) >= 0x027e0262 && (tr_00 & ~1u) < 0x027e02a4) {
                                throw JumpError("FUN_027E0260", 0x027E029C, tr_00);
                            }
                            uint tr_01 = ctx.R14;
                            IndirectJump(ctx, tr_00);
                            TailJump(ctx, tr_01, restoredPC);
                        }
                        break;
                    } else {
                        Cycles += 4;
                        // Returns 0 in R0 with Z set and N clear. This block is reached for R0 >
                        // 41, for a resume at 0x027E029E, or for an offset that lands on
                        // 0x027E029E.
                        uint node_01 = 0;
                        ctx.N = ((int)(node_01)) < 0;
                        ctx.Z = ((node_01 == 0));
                        ctx.R0 = node_01;
                        uint tr_02 = ctx.R14;
                        Cycles += JumpCycles(tr_02, (tr_02 & 1) != 0);
                        if ((tr_02 & ~1u) != restoredPC) {
                            tailTarget = tr_02 & ~1u;
                            if (tailTarget == 0x027e029a || tailTarget == 0x027e029e) {
                                block = tailTarget;
                                continue;
                            }
                            if ((tr_02 & ~1u) >= 0x027e0262 && (tr_02 & ~1u) < 0x027e02a4) {
                                // Same interior range as the other block, but errors report
                                // 0x027E02A0.
                                throw JumpError("FUN_027E0260", 0x027E02A0, tr_02);
                            }
                            uint tr_03 = ctx.R14;
                            IndirectJump(ctx, tr_02);
                            TailJump(ctx, tr_03, restoredPC);
                        }
                        break;
                    }
                }
                // Reached only after one of the return blocks breaks out. It sets CPSR bit 5 from
                // bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
