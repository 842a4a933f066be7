/*
 * Runs an ARM7 start-up sequence against the register and flag set in RecompContext, so that
 * emulated memory, mode stacks and a result halfword are set up before control passes on.
 * FUN_02380000 leads. It zero-fills a range, sets stack pointers in three CPU modes and copies two
 * word blocks. It then calls FUN_02380100 to walk a copy-and-clear table, zero-fills a second
 * range, and calls FUN_0238015C to probe memory and store a result code. Each labelled block adds
 * its cost to Cycles and calls NoteBlock, and it runs HandleEvents once Cycles reaches NextEvent.
 * A pending resume can re-enter a method at any of its labels, so all state lives in ctx, in
 * memory or in Cycles rather than in locals.
 */
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fixed start-up path. Two loops read their bounds from literal words, the called
            /// methods run in order, and the method ends by jumping to an address loaded from a
            /// literal word.
            /// </summary>
            public static void FUN_02380000(RecompContext ctx)
            {
                NoteEntry(0x02380000);
                // The return address with the Thumb bit cleared. A final jump equal to it is a
                // plain return, and any other target goes through the label switch or
                // IndirectJump.
                uint _state_func_return = ctx.R14 & ~1u;
                // Resuming jumps straight into the block whose address is taken, skipping the
                // set-up above it, which must already be reflected in ctx and memory.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02380020))
                        goto L0;
                    if (TakePendingResume(0x02380068))
                        goto L1;
                    if (TakePendingResume(0x02380080))
                        goto L2;
                    if (TakePendingResume(0x02380094))
                        goto L3;
                    if (TakePendingResume(0x023800A4))
                        goto L4;
                    if (TakePendingResume(0x023800B4))
                        goto L5;
                }
                // Every block follows the same pattern: charge its cycles, record it, then let due
                // events run before any of its loads or stores.
                Cycles += 50;
                NoteBlock(ctx, 0x02380000);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380000);
                ctx.R12 = 0x04000000;
                Write32(ctx.R12 + 0x208, ctx.R12);
                ctx.R1 = Word(0x023800CC);
                ctx.R0 = 0x03800000;
                // R1 becomes 0x03800000 unless that minus the loaded start is negative as a signed
                // value. For example, a start of 0x03700000 gives a positive difference, so R1 is
                // raised to 0x03800000; a start of 0x03900000 is kept.
                uint stackDiff = ctx.R0 - ctx.R1;
                ctx.N = (int)stackDiff < 0;
                if (!ctx.N)
                    ctx.R1 = ctx.R0;
                ctx.R2 = Word(0x023800D0);
                ctx.R0 = 0;

            L0:
                Cycles += 12;
                NoteBlock(ctx, 0x02380020);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380020);
                uint clearCur = ctx.R1;
                uint clearEnd = ctx.R2;
                uint clearDiff = clearCur - clearEnd;
                ctx.N = (int)clearDiff < 0;
                // Signed overflow of R1 - R2. N != V then means R1 < R2 as signed values, which
                // keeps the loop running.
                ctx.V = (int)((clearCur ^ clearEnd) & (clearCur ^ clearDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += 14;
                    Write32(ctx.R1, ctx.R0);
                    ctx.R1 = ctx.R1 + 4;
                }
                // Each conditional step re-tests the same flags, so the zero store, the 4-byte
                // advance and the branch back happen together. With R1 >= R2 on entry nothing is
                // written.
                if (ctx.N != ctx.V)
                {
                    Cycles += 22;
                    goto L0;
                }
                Cycles += 70;
                // Mode bits 0x13 select Supervisor mode, so the following R13 load sets that
                // mode's stack pointer.
                ctx.R0 = 0x13;
                ctx.WriteCPSR(ctx.R0, 1);
                NoteBlock(ctx, 0x02380034);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380034);
                ctx.R13 = Word(0x023800D4);
                // Mode 0x12 selects IRQ mode. Its stack pointer is set to the word loaded into R0.
                ctx.R0 = 0x12;
                ctx.WriteCPSR(ctx.R0, 1);
                NoteBlock(ctx, 0x02380040);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380040);
                ctx.R0 = Word(0x023800D8);
                ctx.R13 = ctx.R0;
                ctx.R1 = Word(0x023800DC);
                // R1 is the IRQ stack top minus a loaded size. It becomes the System-mode stack
                // base, 4 bytes lower, once mode 0x1F is entered.
                ctx.R1 = ctx.R0 - ctx.R1;
                ctx.R0 = 0x1F;
                ctx.WriteCPSR(ctx.R0, 15);
                NoteBlock(ctx, 0x02380058);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380058);
                ctx.R13 = ctx.R1 - 4;
                ctx.R0 = Word(0x023800E0);
                ctx.R1 = Word(0x023800E4);
                // The copy covers 0x160 bytes, that is 88 words, starting at the destination in
                // R1.
                ctx.R2 = ctx.R1 + 0x160;

            L1:
                Cycles += 32;
                NoteBlock(ctx, 0x02380068);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380068);
                uint copySource = ctx.R0;
                ctx.R0 = copySource + 4;
                ctx.R3 = Word(copySource);
                Write32(ctx.R1, ctx.R3);
                ctx.R1 = ctx.R1 + 4;
                // Signed compare on the running destination: words are copied while R1 is below
                // R2, and the test comes after the copy, so at least one word moves.
                uint copyDiff = ctx.R1 - ctx.R2;
                ctx.N = (int)copyDiff < 0;
                if (ctx.N)
                {
                    Cycles += 22;
                    goto L1;
                }
                Cycles += 10;
                ctx.R0 = Word(0x023800E8);
                // R1 still points just past the first block, so these 0x20 bytes (8 words) land
                // directly after it.
                ctx.R2 = ctx.R1 + 0x20;

            L2:
                Cycles += 32;
                NoteBlock(ctx, 0x02380080);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380080);
                uint vectorSource = ctx.R0;
                ctx.R0 = vectorSource + 4;
                ctx.R3 = Word(vectorSource);
                Write32(ctx.R1, ctx.R3);
                ctx.R1 = ctx.R1 + 4;
                uint vectorCur = ctx.R1;
                uint vectorEnd = ctx.R2;
                uint vectorDiff = vectorCur - vectorEnd;
                ctx.N = (int)vectorDiff < 0;
                ctx.Z = vectorDiff == 0;
                ctx.C = vectorCur >= vectorEnd;
                ctx.V = (int)((vectorCur ^ vectorEnd) & (vectorCur ^ vectorDiff)) < 0;
                if (ctx.N)
                {
                    Cycles += 22;
                    goto L2;
                }
                Cycles += 4;
                Cycles += 22;
                // R14 holds the resume address for the call. If an unwind passes through and
                // cannot resume here, this method returns at once.
                ctx.R14 = 0x02380094;
                PushActiveCall(0x02380094);
                Funcs.FUN_02380100(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02380094))
                    return;

            L3:
                Cycles += 22;
                ctx.R0 = Word(0x023800EC);
                // R0 points to a structure whose words at offsets 12 and 16 give the start and end
                // of the next zero-fill.
                ctx.R1 = Word(ctx.R0 + 12);
                ctx.R2 = Word(ctx.R0 + 16);
                ctx.R0 = 0;

            L4:
                Cycles += 12;
                NoteBlock(ctx, 0x023800A4);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x023800A4);
                uint bssCur = ctx.R1;
                uint bssEnd = ctx.R2;
                uint bssDiff = bssCur - bssEnd;
                ctx.N = (int)bssDiff < 0;
                ctx.Z = bssDiff == 0;
                ctx.C = bssCur >= bssEnd;
                ctx.V = (int)((bssCur ^ bssEnd) & (bssCur ^ bssDiff)) < 0;
                // Unlike the first clear, this loop compares unsigned: C clear means R1 < R2.
                // Equal bounds write nothing.
                if (!ctx.C)
                {
                    Cycles += 14;
                    Write32(ctx.R1, ctx.R0);
                    ctx.R1 = ctx.R1 + 4;
                }
                if (!ctx.C)
                {
                    Cycles += 22;
                    goto L4;
                }
                Cycles += 4;
                Cycles += 22;
                ctx.R14 = 0x023800B4;
                PushActiveCall(0x023800B4);
                Funcs.FUN_0238015C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x023800B4))
                    return;

            L5:
                Cycles += 46;
                // Stores the word loaded from 0x023800F4 at the address loaded from 0x023800F0,
                // then jumps to a loaded target with R14 set to another loaded word.
                ctx.R1 = Word(0x023800F0);
                ctx.R0 = Word(0x023800F4);
                Write32(ctx.R1, ctx.R0);
                ctx.R1 = Word(0x023800F8);
                ctx.R14 = Word(0x023800FC);
                uint jumpTarget = ctx.R1;
                Cycles += JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                // A target equal to the caller's return address falls through to a plain return.
                // Otherwise a target matching one of this method's labels continues there.
                if ((jumpTarget & ~1u) != _state_func_return)
                {
                    switch (jumpTarget & ~1u)
                    {
                        case 0x02380020:
                            goto L0;
                        case 0x02380068:
                            goto L1;
                        case 0x02380080:
                            goto L2;
                        case 0x023800A4:
                            goto L4;
                    }
                    // Unsigned range test covering 0x02380002 to 0x023800CB. For example, target
                    // 0x02380050 gives 0x4E < 0xCA and throws; 0x02380000 wraps to a large value
                    // and goes to IndirectJump.
                    if ((jumpTarget & ~1u) - 0x02380002 < 0xCA)
                        throw JumpError("FUN_02380000", 0x023800C8, jumpTarget);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, linkRegister, _state_func_return);
                }
                // Bit 5 of CPSR (Thumb state) is taken from bit 0 of the return address, as on an
                // exchange return.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (jumpTarget & 1u) << 5, 255);
            }

            /// <summary>
            /// Walks a table of three-word entries: destination, copy size and clear size. It
            /// copies words from one shared source stream and zero-fills after each copy. The walk
            /// stops when the entry pointer equals the table end.
            /// </summary>
            public static void FUN_02380100(RecompContext ctx)
            {
                NoteEntry(0x02380100);
                uint _state_func_return = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02380110))
                        goto L0;
                    if (TakePendingResume(0x02380124))
                        goto L1;
                    if (TakePendingResume(0x02380140))
                        goto L2;
                    if (TakePendingResume(0x02380150))
                        goto L3;
                }
                Cycles += 24;
                NoteBlock(ctx, 0x02380100);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380100);
                ctx.R0 = Word(0x02380154);
                // The header holds the table start (R1), the table end (R2) and the source pointer
                // (R3). R3 advances across all entries and is never reset.
                ctx.R1 = Word(ctx.R0);
                ctx.R2 = Word(ctx.R0 + 4);
                ctx.R3 = Word(ctx.R0 + 8);

            L0:
                Cycles += 8;
                NoteBlock(ctx, 0x02380110);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380110);
                uint tableCur = ctx.R1;
                uint tableEnd = ctx.R2;
                uint tableDiff = tableCur - tableEnd;
                ctx.N = (int)tableDiff < 0;
                ctx.Z = tableDiff == 0;
                ctx.C = tableCur >= tableEnd;
                ctx.V = (int)((tableCur ^ tableEnd) & (tableCur ^ tableDiff)) < 0;
                // Only exact equality ends the walk here. A table whose start equals its end
                // processes no entry.
                if (ctx.Z)
                {
                    Cycles += 22;
                    goto L3;
                }
                Cycles += 16;
                uint destinationEntry = ctx.R1;
                ctx.R1 = destinationEntry + 4;
                ctx.R4 = Word(destinationEntry);
                uint sizeEntry = ctx.R1;
                ctx.R1 = sizeEntry + 4;
                ctx.R5 = Word(sizeEntry);
                ctx.R6 = ctx.R4 + ctx.R5;

            L1:
                Cycles += 16;
                NoteBlock(ctx, 0x02380124);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380124);
                // Signed test against R6 = destination + size. A size of 6 copies two words,
                // because R4 reaches destination+8 before the test fails, so odd sizes copy up to
                // the next word.
                uint copyDiff = ctx.R4 - ctx.R6;
                ctx.N = (int)copyDiff < 0;
                if (ctx.N)
                {
                    Cycles += 2;
                    uint copySource = ctx.R3;
                    ctx.R3 = copySource + 4;
                    ctx.R7 = Word(copySource);
                }
                if (ctx.N)
                {
                    Cycles += 14;
                    Write32(ctx.R4, ctx.R7);
                    ctx.R4 = ctx.R4 + 4;
                }
                if (ctx.N)
                {
                    Cycles += 22;
                    goto L1;
                }
                Cycles += 14;
                uint clearSizeEntry = ctx.R1;
                ctx.R1 = clearSizeEntry + 4;
                ctx.R5 = Word(clearSizeEntry);
                // The clear runs from wherever the copy stopped, for the entry's clear size.
                ctx.R6 = ctx.R4 + ctx.R5;
                ctx.R7 = 0;

            L2:
                Cycles += 12;
                NoteBlock(ctx, 0x02380140);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380140);
                uint clearCur = ctx.R4;
                uint clearEnd = ctx.R6;
                uint clearDiff = clearCur - clearEnd;
                ctx.N = (int)clearDiff < 0;
                ctx.Z = clearDiff == 0;
                ctx.C = clearCur >= clearEnd;
                ctx.V = (int)((clearCur ^ clearEnd) & (clearCur ^ clearDiff)) < 0;
                // Unsigned: zeroes words while R4 < R6, so a clear size of 0 writes nothing.
                if (!ctx.C)
                {
                    Cycles += 14;
                    Write32(ctx.R4, ctx.R7);
                    ctx.R4 = ctx.R4 + 4;
                }
                if (!ctx.C)
                {
                    Cycles += 22;
                    goto L2;
                }
                Cycles += 4;
                // Z is from the last compare in the clear loop. The next entry is read only if R4
                // ended exactly on R6; a clear size of 6 leaves R4 at R6+2, so the walk ends here.
                if (ctx.Z)
                {
                    Cycles += 22;
                    goto L0;
                }

            L3:
                Cycles += 4;
                Cycles += 22;
                // FUN_02380158 returns through R14. TailJump then receives the saved link value
                // and this method's return address.
                uint linkRegister = ctx.R14;
                Funcs.FUN_02380158(ctx);
                TailJump(ctx, linkRegister, _state_func_return);
            }

            /// <summary>
            /// Returns to the address in R14, or jumps indirectly if it differs from the address
            /// recorded on entry.
            /// </summary>
            public static void FUN_02380158(RecompContext ctx)
            {
                NoteEntry(0x02380158);
                uint _state_func_return = ctx.R14 & ~1u;
                Cycles += 4;
                NoteBlock(ctx, 0x02380158);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380158);
                uint jumpTarget = ctx.R14;
                Cycles += JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                if ((jumpTarget & ~1u) != _state_func_return)
                {
                    // Covers only 0x0238015A and 0x0238015B. Any other address outside the plain
                    // return goes to IndirectJump.
                    if ((jumpTarget & ~1u) - 0x0238015A < 2)
                        throw JumpError("FUN_02380158", 0x02380158, jumpTarget);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, linkRegister, _state_func_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Probes memory and stores a result code. 1 or 2 means the halfword or word read-back
            /// matched both test values. 4 or 8 reflects the 0x55/0xAA byte test. Bit 0x8000 is
            /// added from a flag test, and the result is written as a halfword.
            /// </summary>
            public static void FUN_0238015C(RecompContext ctx)
            {
                NoteEntry(0x0238015C);
                uint _state_func_return = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0238019C))
                        goto L0;
                    if (TakePendingResume(0x023801C0))
                        goto L1;
                    if (TakePendingResume(0x023801E4))
                        goto L2;
                    if (TakePendingResume(0x023801EC))
                        goto L3;
                    if (TakePendingResume(0x02380210))
                        goto L4;
                    if (TakePendingResume(0x02380228))
                        goto L5;
                    if (TakePendingResume(0x02380248))
                        goto L6;
                    if (TakePendingResume(0x0238025C))
                        goto L7;
                }
                Cycles += 38;
                NoteBlock(ctx, 0x0238015C);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x0238015C);
                // Pushes R14 onto the full-descending stack; it is popped back before the return.
                uint stackPointer = ctx.R13;
                Write32(stackPointer - 4, ctx.R14);
                ctx.R13 = stackPointer - 4;
                ctx.R2 = Word(0x02380284);
                ctx.R0 = Word(ctx.R2);
                // Z is set when bit 31 of the word read through the 0x02380284 pointer is clear,
                // and then the optional field update is skipped.
                ctx.Z = (ctx.R0 & 0x80000000u) == 0;
                if (ctx.Z)
                {
                    Cycles += 22;
                }
                else
                {
                    Cycles += 86;
                    ctx.R2 = Word(0x02380288);
                    ctx.R3 = Word(0x0238028C);
                    ctx.R0 = Halfword(ctx.R3);
                    Write16(ctx.R2 + 8, (ushort)ctx.R0);
                    ctx.R3 = Word(0x02380290);
                    ctx.R0 = Read8(ctx.R3);
                    ctx.R3 = Word(0x02380294);
                    ctx.R1 = Halfword(ctx.R3);
                    ctx.R1 = ctx.R1 & 0x80;
                    // Bit 7 of the halfword moves to bit 6 and is ORed into the byte. For example,
                    // byte 0x03 with bit 7 set becomes 0x43.
                    ctx.R0 = ctx.R0 | ctx.R1 >> 1;
                    Write8(ctx.R2 + 9, (byte)ctx.R0);
                }

            L0:
                Cycles += 74;
                ctx.R2 = Word(0x02380288);
                ctx.R3 = Word(0x02380298);
                // Copies 6 bytes (a word from offset 4 and a halfword from offset 8) into the
                // block at the 0x02380298 pointer.
                ctx.R0 = Word(ctx.R2 + 4);
                Write32(ctx.R3, ctx.R0);
                ctx.R0 = Halfword(ctx.R2 + 8);
                Write16(ctx.R3 + 4, (ushort)ctx.R0);
                ctx.R1 = 0;
                ctx.R2 = Word(0x0238029C);
                // R3 is the probe address 0x400000 below R2. Each value written to R2 is compared
                // against the halfword read there.
                ctx.R3 = ctx.R2 - 0x400000;

            L1:
                Cycles += 32;
                NoteBlock(ctx, 0x023801C0);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x023801C0);
                Write16(ctx.R2, (ushort)ctx.R1);
                ctx.R12 = Halfword(ctx.R3);
                // A mismatch for either test value (0, then 1) falls into the next probe. Both
                // matching gives result 1.
                ctx.Z = (ctx.R1 - ctx.R12) == 0;
                if (!ctx.Z)
                {
                    Cycles += 22;
                }
                else
                {
                    Cycles += 12;
                    ctx.R1 = ctx.R1 + 1;
                    ctx.Z = (ctx.R1 - 2) == 0;
                    if (!ctx.Z)
                    {
                        Cycles += 22;
                        goto L1;
                    }
                    Cycles += 8;
                    ctx.R0 = 1;
                    Cycles += 22;
                    goto L7;
                }

            L2:
                Cycles += 8;
                ctx.R1 = 0;
                // Second probe, 0x800000 below R2, comparing a full word instead of a halfword.
                // Both matches give result 2.
                ctx.R3 = ctx.R3 - 0x400000;

            L3:
                Cycles += 32;
                NoteBlock(ctx, 0x023801EC);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x023801EC);
                Write16(ctx.R2, (ushort)ctx.R1);
                ctx.R12 = Word(ctx.R3);
                ctx.Z = (ctx.R1 - ctx.R12) == 0;
                if (!ctx.Z)
                {
                    Cycles += 22;
                }
                else
                {
                    Cycles += 12;
                    ctx.R1 = ctx.R1 + 1;
                    ctx.Z = (ctx.R1 - 2) == 0;
                    if (!ctx.Z)
                    {
                        Cycles += 22;
                        goto L3;
                    }
                    Cycles += 8;
                    ctx.R0 = 2;
                    Cycles += 22;
                    goto L7;
                }

            L4:
                Cycles += 42;
                // Third probe at R2 + 0xB000000. The original byte there is kept in R2 so it can
                // be put back.
                ctx.R3 = ctx.R2 + 0xB000000;
                ctx.R0 = 4;
                ctx.R2 = Read8(ctx.R3);
                ctx.R1 = 0x55;
                Write8(ctx.R3, (byte)ctx.R1);
                ctx.R12 = Word(0x023802A0);

            L5:
                Cycles += 8;
                NoteBlock(ctx, 0x02380228);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380228);
                uint firstDelay = ctx.R12;
                // Counts R12 down by 4 while it was at least 4. For example, R12 = 10 passes
                // through 10, 6 and 2, which is three passes.
                ctx.C = firstDelay >= 4;
                ctx.R12 = firstDelay - 4;
                if (ctx.C)
                {
                    Cycles += 22;
                    goto L5;
                }
                Cycles += 14;
                ctx.R1 = Read8(ctx.R3);
                // A failed 0x55 read-back ends with R0 still 4.
                ctx.Z = (ctx.R1 - 0x55) == 0;
                if (!ctx.Z)
                {
                    Cycles += 22;
                    goto L7;
                }
                Cycles += 28;
                ctx.R1 = 0xAA;
                Write8(ctx.R3, (byte)ctx.R1);
                ctx.R12 = Word(0x023802A0);

            L6:
                Cycles += 8;
                NoteBlock(ctx, 0x02380248);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02380248);
                uint secondDelay = ctx.R12;
                ctx.C = secondDelay >= 4;
                ctx.R12 = secondDelay - 4;
                if (ctx.C)
                {
                    Cycles += 22;
                    goto L6;
                }
                Cycles += 14;
                ctx.R1 = Read8(ctx.R3);
                ctx.Z = (ctx.R1 - 0xAA) == 0;
                // Only an 0xAA read-back upgrades the code to 8; otherwise R0 stays 4.
                if (ctx.Z)
                    ctx.R0 = 8;

            L7:
                Cycles += 76;
                // On the byte-probe path this restores the byte saved before the 0x55/0xAA writes.
                Write8(ctx.R3, (byte)ctx.R2);
                ctx.R3 = Word(0x023802A4);
                ctx.R1 = Halfword(ctx.R3);
                // Masking with 0xA000 and comparing to 0x8000 requires bit 15 set and bit 13
                // clear. For example, 0xA000 fails and 0x8123 passes, so 8 would become 0x8008.
                ctx.R1 = ctx.R1 & 0xA000;
                uint flagValue = ctx.R1;
                uint flagMask = 0x8000;
                uint flagDiff = flagValue - flagMask;
                ctx.N = (int)flagDiff < 0;
                ctx.Z = flagDiff == 0;
                ctx.C = flagValue >= flagMask;
                ctx.V = (int)((flagValue ^ flagMask) & (flagValue ^ flagDiff)) < 0;
                if (ctx.Z)
                    ctx.R0 = ctx.R0 | 0x8000;
                ctx.R2 = Word(0x0238029C);
                Write16(ctx.R2, (ushort)ctx.R0);
                uint stackTop = ctx.R13;
                // Pops the R14 pushed on entry, which restores R13 to its value at entry.
                ctx.R14 = Read32(stackTop);
                ctx.R13 = stackTop + 4;
                uint jumpTarget = ctx.R14;
                Cycles += JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                if ((jumpTarget & ~1u) != _state_func_return)
                {
                    switch (jumpTarget & ~1u)
                    {
                        case 0x0238019C:
                            goto L0;
                        case 0x023801C0:
                            goto L1;
                        case 0x023801E4:
                            goto L2;
                        case 0x023801EC:
                            goto L3;
                        case 0x02380210:
                            goto L4;
                        case 0x02380228:
                            goto L5;
                        case 0x02380248:
                            goto L6;
                        case 0x0238025C:
                            goto L7;
                    }
                    // Unsigned range test over this method's body, 0x0238015E to 0x02380283. A
                    // target in it that matches no label throws.
                    if ((jumpTarget & ~1u) - 0x0238015E < 0x126)
                        throw JumpError("FUN_0238015C", 0x02380280, jumpTarget);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, linkRegister, _state_func_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
