/*
 * Eight identical stubs, one per 12-byte span of ARM7 code at the address in the method name,
 * charge scheduler cycles and then jump to a 32-bit target read from the word 8 bytes past that
 * address. Each stub records entry and can skip its first block's accounting when a pending resume
 * is taken at address+4. Otherwise it lets due scheduler events run first. A target equal to the
 * return address in R14 ends the call directly, a target of address+4 repeats the load, and a
 * target inside the stub's own span throws. Any other target goes through IndirectJump and then
 * TailJump. Both non-throwing exits then copy bit 0 of R14 into CPSR bit 5.
 */
namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// 58688440 is 0x037F83B8, this method's own address. The other constants are offsets
            /// from it: +4 (58688444) is where a resume or a self-loop re-enters, and +8 (58688448)
            /// is the word holding the jump target.
            /// </summary>
            public static void FUN_037F83B8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688440u);
                // Bit 0 is cleared so the comparisons below ignore the low address bit, which on
                // ARM marks Thumb state; e.g. R14 = 0x02001235 gives 0x02001234.
                uint returnTarget = ctx.R14 & 4294967294u;
                // Short-circuit: TakePendingResume is only asked when a resume is pending. If it
                // accepts address+4, the entry block's cycle charge, NoteBlock call and event
                // check are all skipped, and execution starts in the loop.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688444u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688440u);
                    // Events run only once the counter reaches NextEvent, and before the next 4
                    // cycles are charged, so handlers see the count with just the first 2 cycles
                    // added.
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688440u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                // The loop repeats only when the loaded target is address+4. Each pass charges 4
                // cycles plus the jump cost of the newly loaded word. Loads.Word is called on
                // every pass, so a change to that word is picked up on the next pass.
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688448u);
                    // The jump cost depends on the raw target, low bit included, and is charged
                    // before the target is classified, so even a target that later throws has been
                    // paid for.
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    // A target equal to the masked return address breaks straight to the CPSR
                    // update without calling IndirectJump or TailJump.
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688444u) {
                            continue;
                        }
                        // Unsigned subtraction turns this into a range test. Masked targets
                        // 58688442 through 58688447 fail, which after the +4 case above leaves
                        // address+2 and address+6. E.g. 58688446 − 58688442 = 4 < 6 throws, while
                        // anything below 58688442 wraps to a huge value and falls through to the
                        // indirect jump.
                        if ((target & 4294967294u) - 58688442u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83B8", 58688444u, target);
                        }
                        // R14 is captured before IndirectJump, so TailJump gets the pre-jump value
                        // even if the jump changes ctx.R14.
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        // TailJump receives both the captured R14 and the masked return address
                        // taken on entry.
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    // Reached after the indirect path as well as the direct return, so both paths
                    // finish with the CPSR update.
                    break;
                }
                // 4294967263 is 0xFFFFFFDF, which clears bit 5, and bit 0 of R14 is then shifted
                // into that position. An odd R14 sets the bit and an even one leaves it clear.
                // This reads ctx.R14 as it is now, which after TailJump may differ from
                // linkRegister. The 255 mask is passed unchanged to WriteCPSR.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8, 12 bytes further on. 58688452 is 0x037F83C4. Resume and
            /// self-loop use 58688456, the target word is at 58688460, and masked targets 58688454
            /// to 58688459 throw.
            /// </summary>
            public static void FUN_037F83C4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688452u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688456u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688452u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688452u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688460u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688456u) {
                            continue;
                        }
                        // Of that range, only 58688454 and 58688458 can reach here as masked even
                        // values.
                        if ((target & 4294967294u) - 58688454u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83C4", 58688456u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688464 is 0x037F83D0. Resume and self-loop use
            /// 58688468, the target word is at 58688472, and masked targets 58688466 to 58688471
            /// throw.
            /// </summary>
            public static void FUN_037F83D0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688464u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688468u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688464u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688464u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688472u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688468u) {
                            continue;
                        }
                        if ((target & 4294967294u) - 58688466u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83D0", 58688468u, target);
                        }
                        // Captured before the jump for the same reason as in the first stub.
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688476 is 0x037F83DC. Resume and self-loop use
            /// 58688480, the target word is at 58688484, and masked targets 58688478 to 58688483
            /// throw.
            /// </summary>
            public static void FUN_037F83DC(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688476u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688480u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688476u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688476u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688484u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        // A target equal to address+4 here sends the loop back to reload from
                        // 58688484 and charges another 4 cycles plus the jump cost.
                        if ((target & 4294967294u) == 58688480u) {
                            continue;
                        }
                        if ((target & 4294967294u) - 58688478u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83DC", 58688480u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688488 is 0x037F83E8. Resume and self-loop use
            /// 58688492, the target word is at 58688496, and masked targets 58688490 to 58688495
            /// throw.
            /// </summary>
            public static void FUN_037F83E8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688488u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688492u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688488u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688488u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688496u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        // This comparison uses the masked target, so both 58688492 and 58688493
                        // repeat the loop.
                        if ((target & 4294967294u) == 58688492u) {
                            continue;
                        }
                        if ((target & 4294967294u) - 58688490u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83E8", 58688492u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688500 is 0x037F83F4. Resume and self-loop use
            /// 58688504, the target word is at 58688508, and masked targets 58688502 to 58688507
            /// throw.
            /// </summary>
            public static void FUN_037F83F4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688500u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688504u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688500u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688500u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688508u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688504u) {
                            continue;
                        }
                        if ((target & 4294967294u) - 58688502u < 6u) {
                            // JumpError receives the re-entry address 58688504 and the raw target;
                            // the throw skips the CPSR update.
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F83F4", 58688504u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688512 is 0x037F8400. Resume and self-loop use
            /// 58688516, the target word is at 58688520, and masked targets 58688514 to 58688519
            /// throw.
            /// </summary>
            public static void FUN_037F8400(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688512u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688516u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688512u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688512u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688520u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688516u) {
                            continue;
                        }
                        if ((target & 4294967294u) - 58688514u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F8400", 58688516u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                // As in the first stub, the Thumb bit follows bit 0 of the current R14.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Same steps as FUN_037F83B8. 58688524 is 0x037F840C. Resume and self-loop use
            /// 58688528, the target word is at 58688532, and masked targets 58688526 to 58688531
            /// throw.
            /// </summary>
            public static void FUN_037F840C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(58688524u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58688528u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58688524u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58688524u);
                    }
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                while (true) {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint target = LibRecomp.ARM7.Loads.Word(58688532u);
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, false);
                    if ((target & 4294967294u) != returnTarget) {
                        if ((target & 4294967294u) == 58688528u) {
                            continue;
                        }
                        // E.g. a raw target of 58688531 masks to 58688530, and 58688530 − 58688526
                        // = 4 < 6, so it throws.
                        if ((target & 4294967294u) - 58688526u < 6u) {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037F840C", 58688528u, target);
                        }
                        uint linkRegister = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    }
                    break;
                }
                // Runs after either the direct return or TailJump, never after a throw.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
