/*
 * Runs a series of ARM7 routines as C# methods that work on the registers and flags in a
 * RecompContext. Each method adds its cycle cost to Scheduler.Cycles, runs pending events once
 * that count reaches Scheduler.NextEvent, and then performs the listed loads, flag updates and
 * stores. Methods ending in BX compare the target with the link register saved at entry: a match
 * is a plain return, other targets go to IndirectJump and TailJump, and targets inside the
 * method's own body throw. FUN_037FC1C0 and FUN_037FC258 clear and set bits in pairs of
 * consecutive 32-bit words reached through literal pointers. FUN_037FC288 and static_1_037FC290
 * load a word into R12 and continue into FUN_037FC29C.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.Shifter;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            // 037fc12c LDR r1,[0x037fc140]
            // 037fc130 LDR r2,[0x037fc144]
            // 037fc134 LDR r12,[0x037fc148]
            // 037fc138 MOVS r3,#0x1
            // 037fc13c BX r12
            public static void FUN_037FC12C(RecompContext ctx) {
                NoteEntry(0x037FC12C);
                // Bit 0 of LR only flags Thumb state, so it is masked off to get the plain address
                // that the closing BX compares against to recognise a return.
                uint retAddr_037FC14C = ctx.R14 & ~1u;
                Scheduler.Cycles += 16;
                NoteBlock(ctx, 0x037FC12C);
                // Events run here, before any register is touched, so they see the state at block
                // entry; the same check repeats at the start of every method.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC12C);
                // R1, R2 and R12 are read from the literal words stored right after the code; R12
                // then serves as the branch target below.
                ctx.R1 = Word(0x037FC140);
                ctx.R2 = Word(0x037FC144);
                ctx.R12 = Word(0x037FC148);
                // Only R3 is set here; no flags are updated.
                ctx.R3 = 0x1 /* 1 */;
                /* bx r12 */ {
                    uint t = ctx.R12;                           /* BX 037FC13C */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    // A target equal to the entry LR means the branch simply returns to the
                    // caller, so nothing is dispatched and only the CPSR update below runs.
                    if ((t & ~1u) != retAddr_037FC14C) {
                        // The unsigned subtraction wraps for addresses below start+2, so the test
                        // holds only for 0x037FC12E up to 0x037FC13F (18 bytes); a branch into
                        // this routine's own body cannot be dispatched and throws instead.
                        if ((t & ~1u) - (0x037FC12C + 2) < 18u)
                            throw JumpError("FUN_037FC12C", 0x037FC13C, t);
                        // LR is captured before the dispatch so that TailJump gets the value in
                        // effect at the branch, together with the entry return address.
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_037FC14C);
                    }
                    // Bit 5 of CPSR is the ARM Thumb bit; it is replaced with bit 0 of R14 while
                    // the other bits are kept, and 0xFF is passed as the write mask.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc14c BX lr
            public static void FUN_037FC14C(RecompContext ctx) {
                NoteEntry(0x037FC14C);
                // With a bare BX lr, R14 is not changed between here and the branch, so the
                // comparison below normally matches and the routine just returns.
                uint retAddr_UNK_037FC14C = ctx.R14 & ~1u;
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FC14C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC14C);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC14C */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC14C) {
                        // The own-body window is only 2 bytes here (0x037FC14E..0x037FC14F),
                        // because the routine is a single instruction.
                        if ((t & ~1u) - (0x037FC14C + 2) < 2u)
                            throw JumpError("FUN_037FC14C", 0x037FC14C, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC14C);
                    }
                    // The Thumb bit again follows bit 0 of LR.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc150 BX lr
            public static void FUN_037FC150(RecompContext ctx) {
                NoteEntry(0x037FC150);
                // Same single-instruction return as FUN_037FC14C, at the next word.
                uint retAddr_UNK_037FC150 = ctx.R14 & ~1u;
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FC150);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC150);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC150 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC150) {
                        // The guarded window is 0x037FC152..0x037FC153.
                        if ((t & ~1u) - (0x037FC150 + 2) < 2u)
                            throw JumpError("FUN_037FC150", 0x037FC150, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC150);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc154 LDR r1,[0x037fc164]
            // 037fc158 LDR r2,[0x037fc168]
            // 037fc15c LDR r12,[0x037fc16c]
            // 037fc160 BX r12
            public static void FUN_037FC154(RecompContext ctx) {
                NoteEntry(0x037FC154);
                uint retAddr_037FC170 = ctx.R14 & ~1u;
                // 14 cycles cover the four instructions; unlike its neighbours, this routine
                // leaves R3 untouched, so the target receives whatever the caller had in R3.
                Scheduler.Cycles += 14;
                NoteBlock(ctx, 0x037FC154);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC154);
                // Literal words at 0x037FC164..0x037FC16C give R1, R2 and the branch target in
                // R12.
                ctx.R1 = Word(0x037FC164);
                ctx.R2 = Word(0x037FC168);
                ctx.R12 = Word(0x037FC16C);
                /* bx r12 */ {
                    uint t = ctx.R12;                           /* BX 037FC160 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_037FC170) {
                        // The window 0x037FC156..0x037FC163 covers the 14 bytes after the first
                        // halfword.
                        if ((t & ~1u) - (0x037FC154 + 2) < 14u)
                            throw JumpError("FUN_037FC154", 0x037FC160, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_037FC170);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc170 LDR r1,[0x037fc184]
            // 037fc174 LDR r2,[0x037fc188]
            // 037fc178 LDR r12,[0x037fc18c]
            // 037fc17c MOVS r3,#0x0
            // 037fc180 BX r12
            public static void FUN_037FC170(RecompContext ctx) {
                NoteEntry(0x037FC170);
                uint retAddr_037FC190 = ctx.R14 & ~1u;
                // Same pattern as FUN_037FC12C, but R3 is cleared to 0 before branching.
                Scheduler.Cycles += 16;
                NoteBlock(ctx, 0x037FC170);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC170);
                // The literals at 0x037FC184..0x037FC18C supply R1, R2 and the target.
                ctx.R1 = Word(0x037FC184);
                ctx.R2 = Word(0x037FC188);
                ctx.R12 = Word(0x037FC18C);
                ctx.R3 = 0x0 /* 0 */;
                /* bx r12 */ {
                    uint t = ctx.R12;                           /* BX 037FC180 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_037FC190) {
                        // Targets from 0x037FC172 through 0x037FC183 throw.
                        if ((t & ~1u) - (0x037FC170 + 2) < 18u)
                            throw JumpError("FUN_037FC170", 0x037FC180, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_037FC190);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc190 LDR r1,[0x037fc1a4]
            // 037fc194 LDR r2,[0x037fc1a8]
            // 037fc198 LDR r12,[0x037fc1ac]
            // 037fc19c MOVS r3,#0x0
            // 037fc1a0 BX r12
            public static void FUN_037FC190(RecompContext ctx) {
                NoteEntry(0x037FC190);
                uint retAddr_037FC1B0 = ctx.R14 & ~1u;
                // Another copy of the load-three-literals-and-branch pattern with R3 = 0, using
                // its own literal words at 0x037FC1A4..0x037FC1AC.
                Scheduler.Cycles += 16;
                NoteBlock(ctx, 0x037FC190);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC190);
                ctx.R1 = Word(0x037FC1A4);
                ctx.R2 = Word(0x037FC1A8);
                ctx.R12 = Word(0x037FC1AC);
                ctx.R3 = 0x0 /* 0 */;
                /* bx r12 */ {
                    uint t = ctx.R12;                           /* BX 037FC1A0 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_037FC1B0) {
                        // Targets from 0x037FC192 through 0x037FC1A3 throw.
                        if ((t & ~1u) - (0x037FC190 + 2) < 18u)
                            throw JumpError("FUN_037FC190", 0x037FC1A0, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_037FC1B0);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc1b0 BX lr
            public static void FUN_037FC1B0(RecompContext ctx) {
                NoteEntry(0x037FC1B0);
                uint retAddr_UNK_037FC1B0 = ctx.R14 & ~1u;
                // Single BX lr; the 2-cycle charge covers it before the jump cycles are added.
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FC1B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC1B0);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC1B0 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC1B0) {
                        // Only 0x037FC1B2..0x037FC1B3 count as the own body.
                        if ((t & ~1u) - (0x037FC1B0 + 2) < 2u)
                            throw JumpError("FUN_037FC1B0", 0x037FC1B0, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC1B0);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc1b4 BX lr
            public static void FUN_037FC1B4(RecompContext ctx) {
                NoteEntry(0x037FC1B4);
                uint retAddr_UNK_037FC1B4 = ctx.R14 & ~1u;
                // Another single-instruction return, identical in shape to FUN_037FC1B0.
                Scheduler.Cycles += 2;
                NoteBlock(ctx, 0x037FC1B4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC1B4);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC1B4 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC1B4) {
                        // Own-body window 0x037FC1B6..0x037FC1B7.
                        if ((t & ~1u) - (0x037FC1B4 + 2) < 2u)
                            throw JumpError("FUN_037FC1B4", 0x037FC1B4, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC1B4);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc1b8 LDRH r0,[r0, #0x4]
            // 037fc1bc BX lr
            public static void FUN_037FC1B8(RecompContext ctx) {
                NoteEntry(0x037FC1B8);
                uint retAddr_UNK_037FC1B8 = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                NoteBlock(ctx, 0x037FC1B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC1B8);
                // R0 is read as a pointer, and the 16-bit value at offset 4 replaces it with its
                // upper bits zeroed; e.g. R0 = 0x02000000 yields the halfword at 0x02000004.
                ctx.R0 = Halfword(ctx.R0 + 0x4);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC1BC */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC1B8) {
                        // Window 0x037FC1BA..0x037FC1BF covers both instructions.
                        if ((t & ~1u) - (0x037FC1B8 + 2) < 6u)
                            throw JumpError("FUN_037FC1B8", 0x037FC1BC, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC1B8);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Takes one set bit out of two consecutive 32-bit words: it scans the first word from
            /// bit 31 down, then the second word if the first is zero, clears the first set bit it
            /// finds and returns R0 = 0x80 + index for the first word or 0xA0 + index for the
            /// second, where index counts from bit 31. If both words are zero, R0 is the literal at
            /// 0x037FC254 and nothing is written. Example: first word 0x00F00000 gives index 8, so
            /// R0 = 0x88 and the word becomes 0x00700000. Pending resumes and internal BX targets
            /// re-enter at the matching labels.
            /// </summary>
            public static void FUN_037FC1C0(RecompContext ctx) {
                NoteEntry(0x037FC1C0);
                uint retAddr_UNK_037FC1C0 = ctx.R14 & ~1u;
                // Each address below starts one block of the routine; a resume taken for one of
                // them skips the entry setup and continues at its label.
                if (HasPendingResume) {
                    if (TakePendingResume(0x037FC1D0)) goto Resume;
                    if (TakePendingResume(0x037FC1EC)) goto Resume0;
                    if (TakePendingResume(0x037FC208)) goto Resume1;
                    if (TakePendingResume(0x037FC224)) goto Resume2;
                    if (TakePendingResume(0x037FC234)) goto Resume3;
                }
                Scheduler.Cycles += 12;
                NoteBlock(ctx, 0x037FC1C0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC1C0);
                // R3 holds the pointer to the first bitmap word and is kept for the write-back; R2
                // is the bit index and R0 the single-bit probe mask.
                ctx.R3 = Word(0x037FC250);
                ctx.R1 = Word(ctx.R3);
                ctx.R2 = 0x0 /* 0 */;
                ctx.R0 = 0x80000000 /* 2147483648 */;
            // Because the loop jumps back here, NoteBlock and the event check run on every probe,
            // so a long scan can be interrupted by events.
            Resume:
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FC1D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC1D0);
                {
                    uint and1 = ctx.R1 & ctx.R0;
                    ctx.Z = (and1 == 0);
                    // A clear bit moves to the next one down; after 32 misses R2 equals 0x20 and
                    // the scan stops with R0 already shifted 31 times.
                    if (ctx.Z) {
                        Scheduler.Cycles += 6;
                        // Each miss costs 18 cycles in total (4+6+4+4).
                        ctx.R2 = ctx.R2 + 0x1;
                        uint r7 = ctx.R2 - 0x20;
                        ctx.Z = (r7 == 0);
                        if (ctx.Z) {
                            Scheduler.Cycles += 4;
                        } else {
                            Scheduler.Cycles += 4;
                            ctx.R0 = ctx.R0 >> 1;
                            Scheduler.Cycles += 4;
                            goto Resume;
                        }
                    } else {
                        Scheduler.Cycles += 4;
                    }
                }
            // This is the ARM CMP R2,#0x20; all four flags are set, and only Z is used below.
            Resume0:
                Scheduler.Cycles += 6;
                uint and2 = ctx.R2;
                uint sub3 = 0x20;
                uint sr = and2 - sub3;
                ctx.N = (int)sr < 0;
                ctx.Z = (sr == 0);
                ctx.C = and2 >= sub3;
                ctx.V = (int)((and2 ^ sub3) & (and2 ^ sr)) < 0;
                // A hit in the first word gives base 0x80, which Resume3 adds to the bit index.
                if (!ctx.Z) ctx.R0 = 0x80 /* 128 */;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto Resume3;
                }
                {
                    Scheduler.Cycles += 10;
                    // The first word was empty, so R3 moves 4 bytes on to the second word and the
                    // scan restarts from bit 31.
                    ctx.R3 = ctx.R3 + 0x4;
                    ctx.R1 = Word(ctx.R3);
                    ctx.R2 = 0x0 /* 0 */;
                    ctx.R0 = 0x80000000 /* 2147483648 */;
                }
            // The same probe loop, now over the second word.
            Resume1:
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FC208);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC208);
                {
                    uint and4 = ctx.R1 & ctx.R0;
                    ctx.Z = (and4 == 0);
                    if (ctx.Z) {
                        Scheduler.Cycles += 6;
                        ctx.R2 = ctx.R2 + 0x1;
                        uint r7 = ctx.R2 - 0x20;
                        ctx.Z = (r7 == 0);
                        if (ctx.Z) {
                            Scheduler.Cycles += 4;
                        } else {
                            Scheduler.Cycles += 4;
                            ctx.R0 = ctx.R0 >> 1;
                            Scheduler.Cycles += 4;
                            goto Resume1;
                        }
                    } else {
                        Scheduler.Cycles += 4;
                    }
                }
            // R2 is 0x20 here only when the second word was empty too.
            Resume2:
                Scheduler.Cycles += 8;
                uint and5 = ctx.R2;
                uint sub6 = 0x20;
                uint sr7 = and5 - sub6;
                ctx.N = (int)sr7 < 0;
                ctx.Z = (sr7 == 0);
                ctx.C = and5 >= sub6;
                ctx.V = (int)((and5 ^ sub6) & (and5 ^ sr7)) < 0;
                // R0 is loaded before the conditional return, so on the empty case the caller
                // receives this literal word instead of a bit number.
                ctx.R0 = Word(0x037FC254);
                if (ctx.Z) {
                    /* bx lr */ {
                        uint t = ctx.R14;                           /* BX 037FC22C */
                        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                        // Return targets that land on one of the labelled blocks continue inside
                        // this method; other addresses between 0x037FC1C2 and 0x037FC24F throw.
                        if ((t & ~1u) != retAddr_UNK_037FC1C0) {
                            switch(t & ~1u) {
                                case 0x037FC1D0: goto Resume;
                                case 0x037FC1EC: goto Resume0;
                                case 0x037FC208: goto Resume1;
                                case 0x037FC224: goto Resume2;
                                case 0x037FC234: goto Resume3;
                            }
                            if ((t & ~1u) - (0x037FC1C0 + 2) < 142u)
                                throw JumpError("FUN_037FC1C0", 0x037FC22C, t);
                            uint retLr = ctx.R14;
                            IndirectJump(ctx, t);
                            TailJump(ctx, retLr, retAddr_UNK_037FC1C0);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
                Scheduler.Cycles += 2;
                // A hit in the second word uses base 0xA0, so indices 0..31 map to 0xA0..0xBF.
                ctx.R0 = 0xA0 /* 160 */;
            Resume3:
                do {
                    // The loop body runs once per entry, because it always leaves through the
                    // return below or a goto.
                    Scheduler.Cycles += 18;
                    // R2 is below 32 on every path that reaches here, so the shift gives exactly
                    // one bit; e.g. R2 = 3 gives R1 = 0x10000000.
                    ctx.R0 = ctx.R0 + ctx.R2;
                    ctx.R1 = 0x80000000 /* 2147483648 */;
                    ctx.R1 = LSR(ctx.R1, ctx.R2 & 0xFF);
                    ctx.R2 = Word(ctx.R3);
                    // Clearing the found bit is a read-modify-write of the word at R3, the first
                    // or second word depending on the path taken.
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    Write32(ctx.R3, ctx.R2);
                    /* bx lr */ {
                        uint t = ctx.R14;                           /* BX 037FC24C */
                        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                        if ((t & ~1u) != retAddr_UNK_037FC1C0) {
                            switch(t & ~1u) {
                                case 0x037FC1D0: goto Resume;
                                case 0x037FC1EC: goto Resume0;
                                case 0x037FC208: goto Resume1;
                                case 0x037FC224: goto Resume2;
                                case 0x037FC234: goto Resume3;
                            }
                            if ((t & ~1u) - (0x037FC1C0 + 2) < 142u)
                                throw JumpError("FUN_037FC1C0", 0x037FC24C, t);
                            uint retLr = ctx.R14;
                            IndirectJump(ctx, t);
                            TailJump(ctx, retLr, retAddr_UNK_037FC1C0);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                } while (true);
            }

            // 037fc258 LDR r3,[0x037fc284]
            // 037fc25c CMP r0,#0xa0
            // 037fc260 ADDPL r3,r3,#0x4
            // 037fc264 SUBPL r0,r0,#0xa0
            // 037fc268 SUBMI r0,r0,#0x80
            // 037fc26c MOV r1,#0x80000000
            // 037fc270 MOV r1,r1, LSR r0
            // 037fc274 LDR r2,[r3, #0x0]
            // 037fc278 ORR r2,r2,r1
            // 037fc27c STR r2,[r3, #0x0]
            // 037fc280 BX lr
            public static void FUN_037FC258(RecompContext ctx) {
                // Sets one bit in a pair of 32-bit words selected by a number in R0: 0xA0 and up
                // choose the second word at bit R0-0xA0, smaller numbers choose the first word at
                // bit R0-0x80, with bit 0 meaning 0x80000000. Example: R0 = 0xA3 sets 0x10000000
                // in the second word; R0 = 0x85 sets 0x04000000 in the first.
                NoteEntry(0x037FC258);
                uint retAddr_UNK_037FC258 = ctx.R14 & ~1u;
                Scheduler.Cycles += 28;
                NoteBlock(ctx, 0x037FC258);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC258);
                // R3 points to the first of the two words; the literal address 0x037FC284 is this
                // routine's own.
                ctx.R3 = Word(0x037FC284);
                uint sub1 = ctx.R0;
                uint sub2 = 0xA0;
                uint sr3 = sub1 - sub2;
                ctx.N = (int)sr3 < 0;
                ctx.Z = (sr3 == 0);
                ctx.C = sub1 >= sub2;
                ctx.V = (int)((sub1 ^ sub2) & (sub1 ^ sr3)) < 0;
                // The word and offset are chosen from the sign of R0-0xA0 (N flag), not from the
                // carry, matching the PL/MI conditions.
                if (!ctx.N) ctx.R3 = ctx.R3 + 0x4;
                if (!ctx.N) ctx.R0 = ctx.R0 - 0xA0 /* 160 */;
                if (ctx.N) ctx.R0 = ctx.R0 - 0x80 /* 128 */;
                ctx.R1 = 0x80000000 /* 2147483648 */;
                // Only the low byte of R0 is used as the shift amount, as with ARM
                // register-specified shifts.
                ctx.R1 = LSR(ctx.R1, ctx.R0 & 0xFF);
                ctx.R2 = Word(ctx.R3);
                ctx.R2 = ctx.R2 | ctx.R1;
                // OR-ing and storing back leaves every other bit of the word unchanged.
                Write32(ctx.R3, ctx.R2);
                /* bx lr */ {
                    uint t = ctx.R14;                           /* BX 037FC280 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                    if ((t & ~1u) != retAddr_UNK_037FC258) {
                        // Own-body window 0x037FC25A..0x037FC283.
                        if ((t & ~1u) - (0x037FC258 + 2) < 42u)
                            throw JumpError("FUN_037FC258", 0x037FC280, t);
                        uint retLr = ctx.R14;
                        IndirectJump(ctx, t);
                        TailJump(ctx, retLr, retAddr_UNK_037FC258);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            // 037fc288 LDR r12,[r0]
            // 037fc28c B func_037fc29c
            public static void FUN_037FC288(RecompContext ctx) {
                NoteEntry(0x037FC288);
                uint retAddr_UNK_037FC288 = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                NoteBlock(ctx, 0x037FC288);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC288);
                // R12 receives the word that R0 points to before control passes to FUN_037FC29C.
                ctx.R12 = Word(ctx.R0);
                Scheduler.Cycles += 4;
                // LR is saved before the call so TailJump can compare it with the entry return
                // address once FUN_037FC29C returns.
                uint ls2 = ctx.R14;
                Funcs.FUN_037FC29C(ctx);
                TailJump(ctx, ls2, retAddr_UNK_037FC288);
            }

            // 037fc290 CMP r12,r1
            // 037fc294 BXEQ lr
            // 037fc298 LDR r12,[r12, #0x64]
            public static void static_1_037FC290(RecompContext ctx) {
                NoteEntry(0x037FC290);
                uint retAddr_UNK_037FC290 = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FC290);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC290);
                // This is CMP R12,R1; the flags are set for later code, and Z alone picks the
                // early return.
                uint r3 = ctx.R12;
                uint tst = ctx.R1;
                uint subt = r3 - tst;
                ctx.N = (int)subt < 0;
                ctx.Z = (subt == 0);
                ctx.C = r3 >= tst;
                ctx.V = (int)((r3 ^ tst) & (r3 ^ subt)) < 0;
                // If R12 already equals R1, the routine returns right away and neither reads
                // memory nor continues.
                if (ctx.Z) {
                    /* bx lr */ {
                        uint t = ctx.R14;                           /* BX 037FC294 */
                        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                        if ((t & ~1u) != retAddr_UNK_037FC290) {
                            if ((t & ~1u) - (0x037FC290 + 2) < 10u)
                                throw JumpError("static_1_037FC290", 0x037FC294, t);
                            uint retLr = ctx.R14;
                            IndirectJump(ctx, t);
                            TailJump(ctx, retLr, retAddr_UNK_037FC290);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
                Scheduler.Cycles += 4;
                // Otherwise R12 is replaced by the word at offset 0x64 of the address it held, and
                // execution continues in FUN_037FC29C with the registers otherwise unchanged.
                ctx.R12 = Word(ctx.R12 + 0x64);
                Funcs.FUN_037FC29C(ctx);
            }

        }
    }
}
