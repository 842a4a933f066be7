/*
 * Compares two zero-terminated byte strings whose addresses arrive in R0 and R1. It leaves in R0
 * the difference of the first unequal byte pair, or 0 when both strings end together. FUN_0200FE04
 * works as a block dispatcher: a switch on the guest address of the current block, where each case
 * either sets the next block and continues, or hands off to PopAndReturn_0200FE04, which restores
 * the registers pushed on entry and decides whether to keep looping, jump elsewhere or return. If
 * both start addresses share the same low two bits, bytes are compared singly up to a word
 * boundary and then four at a time; otherwise every byte is compared singly. Every block charges
 * its timing to Scheduler.Cycles, and loop heads call Recomp.NoteBlock and service due events.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and result travel in ctx registers: R0 and R1 hold the two string
            /// addresses on entry, and R0 holds the result on return. R3–R6 are saved on the stack
            /// and restored before each exit, while R1, R2 and the flags are left changed.
            /// </summary>
            public static void FUN_0200FE04(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200FE04u);
                // The return address with its Thumb bit cleared, kept so PopAndReturn_0200FE04 can
                // tell an ordinary return (target equal to this) from a branch elsewhere.
                uint ra = ctx.R14 & ~1u;
                // Starting block; it stays at the entry unless a pending resume names one of the
                // blocks below.
                uint block = 0x0200FE04u;
                if (Recomp.HasPendingResume)
                {
                    // Candidates are tried in address order and the first that
                    // Recomp.TakePendingResume accepts wins. The list matches the block targets
                    // PopAndReturn_0200FE04 can branch to, and the entry block is not among them.
                    if (Recomp.TakePendingResume(0x0200FE14u)) block = 0x0200FE14u;
                    else if (Recomp.TakePendingResume(0x0200FE30u)) block = 0x0200FE30u;
                    else if (Recomp.TakePendingResume(0x0200FE34u)) block = 0x0200FE34u;
                    else if (Recomp.TakePendingResume(0x0200FE46u)) block = 0x0200FE46u;
                    else if (Recomp.TakePendingResume(0x0200FE50u)) block = 0x0200FE50u;
                    else if (Recomp.TakePendingResume(0x0200FE54u)) block = 0x0200FE54u;
                    else if (Recomp.TakePendingResume(0x0200FE58u)) block = 0x0200FE58u;
                    else if (Recomp.TakePendingResume(0x0200FE6Eu)) block = 0x0200FE6Eu;
                    else if (Recomp.TakePendingResume(0x0200FE80u)) block = 0x0200FE80u;
                    else if (Recomp.TakePendingResume(0x0200FE86u)) block = 0x0200FE86u;
                    else if (Recomp.TakePendingResume(0x0200FE94u)) block = 0x0200FE94u;
                    else if (Recomp.TakePendingResume(0x0200FE9Eu)) block = 0x0200FE9Eu;
                    else if (Recomp.TakePendingResume(0x0200FEB0u)) block = 0x0200FEB0u;
                }

                // Each pass runs one block. A case either sets block and continues, or leaves
                // through PopAndReturn_0200FE04, so the loop ends only by return or exception.
                while (true)
                {
                    // Case labels are the guest addresses of block starts. Blocks that end by
                    // setting block without a jump charge fall straight into the next address.
                    switch (block)
                    {
                        case 0x0200FE04u:
                            // Charges fetch time for the block's instructions and records the
                            // block. If the cycle count has reached Scheduler.NextEvent, pending
                            // events run before any work.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE00u, 5, true);
                            Recomp.NoteBlock(ctx, 0x0200FE04u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FE04u);
                            {
                                // Pushes R3–R6 as four words below the stack pointer, R3 at the
                                // lowest address, matching the layout PopAndReturn_0200FE04 reads
                                // back. For example, R13 = 0x027E0000 stores R3 at 0x027DFFF0 and
                                // leaves R13 at 0x027DFFF0.
                                uint words_m = ctx.R13;
                                uint m = words_m - 16;

                                Memory.Write32(m + 0, ctx.R3);
                                Memory.Write32(m + 4, ctx.R4);
                                Memory.Write32(m + 8, ctx.R5);
                                Memory.Write32(m + 12, ctx.R6);
                                // The four stores are consecutive, so the saving that
                                // CPUTiming.SequentialSaving reports for them is taken back off
                                // the cycle count.
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(m, 4, true);
                                ctx.R13 = words_m - 16;
                            }
                            // Reads the first byte of each string; their unsigned difference goes
                            // into R2, and only Z is updated from it.
                            ctx.R3 = Memory.Read8(ctx.R0);
                            ctx.R2 = Memory.Read8(ctx.R1);
                            {
                                uint v0 = ctx.R3;
                                uint v1 = ctx.R2;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.R2 = result_m;
                            }
                            // Equal first bytes continue to the alignment check. Different ones
                            // fall through and return the difference.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE14u, true);
                                block = 0x0200FE14u;
                                continue;
                            }
                            // Return path: one extra cycle plus three fetches are charged before
                            // the pop.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE00u, 3, true);
                            {
                                // Copies the difference into R0 with flags set as an addition of
                                // zero, so C and V always come out false. The result is a 32-bit
                                // two's complement value: 0x41 − 0x43 gives 0xFFFFFFFE, which
                                // reads as −2 when signed.
                                uint v1_ar1 = ctx.R2;
                                uint v2 = 0u;
                                uint result_ar1 = v1_ar1 + v2;

                                ctx.N = (int)result_ar1 < 0;
                                ctx.Z = result_ar1 == 0;
                                ctx.C = result_ar1 < v1_ar1;
                                ctx.V = (int)((v1_ar1 ^ result_ar1) & (v2 ^ result_ar1)) < 0;
                                ctx.R0 = result_ar1;
                            }
                            // If the return target maps to a block of this function, the loop goes
                            // on there; otherwise the method returns to its caller.
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE12u, ref block)) continue;
                            return;

                        case 0x0200FE14u:
                            // R5 and R4 take the low two bits of the R0 and R1 addresses. R2 keeps
                            // the mask 3, which block 0x0200FE30 later uses as the base of a
                            // count.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE00u, 6, true) + CPUTiming.FetchCycles(0x0200FE20u, 1, true);
                            ctx.R2 = 0x3u;
                            ctx.R5 = ctx.R0;
                            ctx.R4 = ctx.R1;
                            ctx.R5 = ctx.R5 & ctx.R2;
                            ctx.R4 = ctx.R4 & ctx.R2;
                            {
                                uint v0 = ctx.R4;
                                uint v1 = ctx.R5;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                            }
                            // Different alignments can never reach a common word boundary, so the
                            // whole comparison goes byte by byte from 0x0200FE94. There, the
                            // already matched first byte still in R3 is tested for zero.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE94u, true);
                                block = 0x0200FE94u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE20u, 2, true);
                            // If both addresses are already word aligned, control goes straight to
                            // the word loop, which rereads the first byte as part of the first
                            // word.
                            ctx.Z = ctx.R5 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE58u, true);
                                block = 0x0200FE58u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE20u, 2, true);
                            {
                                // Unaligned but equal first bytes: if that byte is zero, both
                                // strings are empty and the result is 0.
                                uint v0 = ctx.R3;
                                uint v1 = 0u;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.C = v0 >= v1;
                                ctx.V = (int)((v0 ^ v1) & (v0 ^ result_m)) < 0;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE30u, true);
                                block = 0x0200FE30u;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE20u, 3, true);
                            {
                                uint v2 = 0u;

                                // Returns 0 with N clear and Z set, the flag state of moving the
                                // constant zero.
                                ctx.N = (int)v2 < 0;
                                ctx.Z = v2 == 0;
                                ctx.R0 = v2;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE2Eu, ref block)) continue;
                            return;

                        case 0x0200FE30u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE20u, 2, true);
                            {
                                // R4 = 3 − offset is the number of bytes left before the next word
                                // boundary, after the one already compared. Offset 1 gives 2, so
                                // the bytes at offsets 2 and 3 are checked in the loop, and the
                                // increment in 0x0200FE54 then reaches offset 4. Offset 3 gives 0,
                                // which skips straight there.
                                uint v1 = ctx.R2;
                                uint v2 = ctx.R5;
                                uint result_m = v1 - v2;

                                ctx.Z = result_m == 0;
                                ctx.R4 = result_m;
                            }
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE54u, true);
                                block = 0x0200FE54u;
                                continue;
                            }
                            // Falls into the byte loop that walks up to the word boundary.
                            block = 0x0200FE34u;
                            continue;

                        case 0x0200FE34u:
                            // Alignment loop head: the pointers advance before each read, so each
                            // pass examines the byte after the last one compared.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE20u, 6, true);
                            Recomp.NoteBlock(ctx, 0x0200FE34u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FE34u);
                            ctx.R0 = ctx.R0 + 1;
                            ctx.R1 = ctx.R1 + 1;
                            ctx.R3 = Memory.Read8(ctx.R0);
                            ctx.R2 = Memory.Read8(ctx.R1);
                            {
                                uint v0 = ctx.R3;
                                uint v1 = ctx.R2;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.R2 = result_m;
                            }
                            // A mismatch returns the difference, just as the entry block does. A
                            // match goes on to the terminator check at 0x0200FE46.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE46u, true);
                                block = 0x0200FE46u;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE40u, 3, true);
                            {
                                uint v1_ar1 = ctx.R2;
                                uint v2 = 0u;
                                uint result_ar1 = v1_ar1 + v2;

                                ctx.N = (int)result_ar1 < 0;
                                ctx.Z = result_ar1 == 0;
                                ctx.C = result_ar1 < v1_ar1;
                                ctx.V = (int)((v1_ar1 ^ result_ar1) & (v2 ^ result_ar1)) < 0;
                                ctx.R0 = result_ar1;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE44u, ref block)) continue;
                            return;

                        case 0x0200FE46u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE40u, 2, true);
                            {
                                // A matched zero byte means both strings ended together, so the
                                // result is 0.
                                uint v0 = ctx.R3;
                                uint v1 = 0u;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.C = v0 >= v1;
                                ctx.V = (int)((v0 ^ v1) & (v0 ^ result_m)) < 0;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE50u, true);
                                block = 0x0200FE50u;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE40u, 3, true);
                            {
                                uint v2 = 0u;

                                ctx.N = (int)v2 < 0;
                                ctx.Z = v2 == 0;
                                ctx.R0 = v2;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE4Eu, ref block)) continue;
                            return;

                        case 0x0200FE50u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE40u, 2, true);
                            {
                                // Counts down the bytes left before the boundary. At zero, both
                                // pointers still rest on the last byte before the boundary.
                                uint v1 = ctx.R4;
                                uint result_m = v1 - 1;

                                ctx.Z = result_m == 0;
                                ctx.R4 = result_m;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE34u, true);
                                block = 0x0200FE34u;
                                continue;
                            }
                            block = 0x0200FE54u;
                            continue;

                        case 0x0200FE54u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE40u, 2, true);
                            // Steps both pointers onto the first word boundary. The boundary is
                            // the same for both strings because their low bits agree.
                            ctx.R0 = ctx.R0 + 1;
                            ctx.R1 = ctx.R1 + 1;
                            block = 0x0200FE58u;
                            continue;

                        case 0x0200FE58u:
                            // Charges a word read at 0x0200FEBC alongside loading the constant
                            // 0x01010101 into R4. R5 then becomes 0x01010101 << 7 = 0x80808080.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE40u, 4, true) + CPUTiming.FetchCycles(0x0200FE60u, 4, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FEBCu);
                            ctx.R4 = 0x1010101u;
                            ctx.R3 = Loads.Word(ctx.R0);
                            ctx.R5 = ctx.R4 << 7;
                            // Zero-byte test: (word − 0x01010101) & ~word & 0x80808080 is nonzero
                            // exactly when the word holds a zero byte. For example, 0x41424344
                            // yields 0, while 0x41004243 yields 0x00800000.
                            ctx.R6 = ctx.R3 - ctx.R4;
                            ctx.R6 = ctx.R6 & ~ctx.R3;
                            ctx.R2 = Loads.Word(ctx.R1);
                            ctx.Z = (ctx.R5 & ctx.R6) == 0;
                            // A word holding a terminator is finished byte by byte from
                            // 0x0200FE86, starting at the word's first byte.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE86u, true);
                                block = 0x0200FE86u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE60u, 2, true);
                            // No terminator but the words differ: 0x0200FE80 backs up one byte so
                            // that the byte loop's pre-increment lands on this word's first byte.
                            ctx.Z = ctx.R3 - ctx.R2 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE80u, true);
                                block = 0x0200FE80u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE60u, 1, true);
                            // Keeps 0x80808080 in R2 as the top-bit mask for the fast loop below;
                            // R4 still holds 0x01010101.
                            ctx.R2 = ctx.R4 << 7;
                            block = 0x0200FE6Eu;
                            continue;

                        case 0x0200FE6Eu:
                            // Word loop head: both pointers move by 4, and the next pair of words
                            // is loaded before the test.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE60u, 7, true);
                            Recomp.NoteBlock(ctx, 0x0200FE6Eu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FE6Eu);
                            ctx.R0 = ctx.R0 + 4;
                            ctx.R3 = Loads.Word(ctx.R0);
                            ctx.R1 = ctx.R1 + 4;
                            ctx.R5 = ctx.R3 - ctx.R4;
                            ctx.R6 = Loads.Word(ctx.R1);
                            // This test skips the & ~word step, so it fires on every word the full
                            // test would catch. It also fires for some words with no zero byte,
                            // such as one holding 0x90, which becomes 0x8F after the subtraction.
                            // Any hit goes to the byte path at 0x0200FE86, which compares to the
                            // end and reaches the same result, only more slowly.
                            ctx.Z = (ctx.R5 & ctx.R2) == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE86u, true);
                                block = 0x0200FE86u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE60u, 2, true);
                            // Equal words with no terminator loop on to the next pair. Unequal
                            // words fall through to 0x0200FE80.
                            ctx.Z = ctx.R3 - ctx.R6 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE6Eu, true);
                                block = 0x0200FE6Eu;
                                continue;
                            }
                            block = 0x0200FE80u;
                            continue;

                        case 0x0200FE80u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE80u, 3, true);
                            // R3 still holds the first string's current word, which has no zero
                            // byte and so is nonzero. Block 0x0200FE94 therefore goes into the
                            // byte loop, whose increment undoes this decrement.
                            ctx.R0 = ctx.R0 - 1;
                            ctx.R1 = ctx.R1 - 1;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE94u, true);
                            block = 0x0200FE94u;
                            continue;

                        case 0x0200FE86u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE80u, 4, true);
                            // Compares the bytes at the current pointers. R3 is overwritten with
                            // the first string's byte, so 0x0200FE94 tests that byte rather than
                            // the word.
                            ctx.R3 = Memory.Read8(ctx.R0);
                            ctx.R2 = Memory.Read8(ctx.R1);
                            {
                                uint v0 = ctx.R3;
                                uint v1 = ctx.R2;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.R2 = result_m;
                            }
                            // An equal byte goes to the terminator check at 0x0200FE94; an unequal
                            // one returns the difference.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE94u, true);
                                block = 0x0200FE94u;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE80u, 3, true);
                            {
                                uint v1_ar1 = ctx.R2;
                                uint v2 = 0u;
                                uint result_ar1 = v1_ar1 + v2;

                                ctx.N = (int)result_ar1 < 0;
                                ctx.Z = result_ar1 == 0;
                                ctx.C = result_ar1 < v1_ar1;
                                ctx.V = (int)((v1_ar1 ^ result_ar1) & (v2 ^ result_ar1)) < 0;
                                ctx.R0 = result_ar1;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE92u, ref block)) continue;
                            return;

                        case 0x0200FE94u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE80u, 2, true);
                            {
                                // Shared terminator check, reached from the alignment mismatch,
                                // from 0x0200FE80 with a nonzero word, or from 0x0200FE86 with a
                                // matched byte. A zero in R3 means both strings ended, so the
                                // result is 0.
                                uint v0 = ctx.R3;
                                uint v1 = 0u;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.C = v0 >= v1;
                                ctx.V = (int)((v0 ^ v1) & (v0 ^ result_m)) < 0;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE9Eu, true);
                                block = 0x0200FE9Eu;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FE80u, 3, true);
                            {
                                uint v2 = 0u;

                                ctx.N = (int)v2 < 0;
                                ctx.Z = v2 == 0;
                                ctx.R0 = v2;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FE9Cu, ref block)) continue;
                            return;

                        case 0x0200FE9Eu:
                            // Byte loop head for the rest of any comparison that leaves the word
                            // path: advance, read one byte from each string, subtract.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FE80u, 1, true) + CPUTiming.FetchCycles(0x0200FEA0u, 5, true);
                            Recomp.NoteBlock(ctx, 0x0200FE9Eu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FE9Eu);
                            ctx.R0 = ctx.R0 + 1;
                            ctx.R1 = ctx.R1 + 1;
                            ctx.R3 = Memory.Read8(ctx.R0);
                            ctx.R2 = Memory.Read8(ctx.R1);
                            {
                                uint v0 = ctx.R3;
                                uint v1 = ctx.R2;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.R2 = result_m;
                            }
                            // Equal bytes go on to the zero check at 0x0200FEB0. The first unequal
                            // pair returns its difference; for example, "ab" against "ac" stops at
                            // the second byte with 0x62 − 0x63.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FEB0u, true);
                                block = 0x0200FEB0u;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FEA0u, 3, true);
                            {
                                uint v1_ar1 = ctx.R2;
                                uint v2 = 0u;
                                uint result_ar1 = v1_ar1 + v2;

                                ctx.N = (int)result_ar1 < 0;
                                ctx.Z = result_ar1 == 0;
                                ctx.C = result_ar1 < v1_ar1;
                                ctx.V = (int)((v1_ar1 ^ result_ar1) & (v2 ^ result_ar1)) < 0;
                                ctx.R0 = result_ar1;
                            }
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FEAEu, ref block)) continue;
                            return;

                        case 0x0200FEB0u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FEA0u, 2, true);
                            {
                                // A nonzero matched byte repeats the byte loop. A zero byte ends
                                // both strings and returns 0.
                                uint v0 = ctx.R3;
                                uint v1 = 0u;
                                uint result_m = v0 - v1;

                                ctx.Z = result_m == 0;
                                ctx.C = v0 >= v1;
                                ctx.V = (int)((v0 ^ v1) & (v0 ^ result_m)) < 0;
                            }
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE9Eu, true);
                                block = 0x0200FE9Eu;
                                continue;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FEA0u, 3, true);
                            {
                                uint v2 = 0u;

                                ctx.N = (int)v2 < 0;
                                ctx.Z = v2 == 0;
                                ctx.R0 = v2;
                            }
                            // Final exit of the routine. pc is the address reported if the return
                            // target lands inside the function but not on a block start.
                            if (PopAndReturn_0200FE04(ctx, ra, 0x0200FEB8u, ref block)) continue;
                            return;
                    }
                }
            }

            // Restores R3-R6 and returns through LR; yields true when LR points back into FUN_0200FE04.
            private static bool PopAndReturn_0200FE04(RecompContext ctx, uint ra, uint pc, ref uint block)
            {
                // Reads R3–R6 back from the layout the entry block pushed, so R13 must still be
                // where that push left it. The stack pointer then moves back up by 16.
                uint words_restore2 = ctx.R13;
                uint restore_addr2 = words_restore2;

                ctx.R3 = Memory.Read32(restore_addr2 + 0);
                ctx.R4 = Memory.Read32(restore_addr2 + 4);
                ctx.R5 = Memory.Read32(restore_addr2 + 8);
                ctx.R6 = Memory.Read32(restore_addr2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restore_addr2, 4, false);
                ctx.R13 = words_restore2 + 16;

                // The return target is taken from R14, not from the stack.
                uint lr_restore2 = ctx.R14;

                // Bit 0 of the return address chooses Thumb or ARM timing for the jump charge.
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_restore2, (lr_restore2 & 1u) != 0);
                uint target = lr_restore2 & ~1u;
                // A target equal to ra is the ordinary return; anything else is treated as a
                // branch.
                if (target != ra)
                {
                    switch (target)
                    {
                        case 0x0200FE14u:
                        case 0x0200FE30u:
                        case 0x0200FE34u:
                        case 0x0200FE46u:
                        case 0x0200FE50u:
                        case 0x0200FE54u:
                        case 0x0200FE58u:
                        case 0x0200FE6Eu:
                        case 0x0200FE80u:
                        case 0x0200FE86u:
                        case 0x0200FE94u:
                        case 0x0200FE9Eu:
                        case 0x0200FEB0u:
                            // A target naming a block of this function resumes the dispatcher loop
                            // there through the ref parameter.
                            block = target;
                            return true;
                    }
                    // Unsigned range check covering 0x0200FE06 through 0x0200FEBF: an address in
                    // that span that is not a block start cannot be entered and raises
                    // Recomp.JumpError. The entry 0x0200FE04 itself wraps to 0xFFFFFFFE here, so
                    // it is left to the indirect jump.
                    if (target - 0x0200FE06u < 0xBAu)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200FE04), pc, lr_restore2);
                    }

                    // Captures R14 before Recomp.IndirectJump runs, so Recomp.TailJump receives
                    // that value together with the entry return address ra.
                    uint r = ctx.R14;

                    Recomp.IndirectJump(ctx, lr_restore2);
                    Recomp.TailJump(ctx, r, ra);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 under mask 0xFF, so
                // execution continues in the instruction set the return address selects. Returning
                // false tells FUN_0200FE04 to leave.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return false;
            }
        }
    }
}
