/*
 * Four routines that act on an emulated ARM9 register context. Two of them pack 16-bit fields from
 * their register arguments into words and write those words to fixed addresses. One computes four
 * fixed-point values through FUN_020185C8 and streams them, with halfword fields of a record, into
 * one fixed address. The last sets up a block at R0 through two calls and direct stores. Each
 * routine adds cycle costs to NTRModern.ARM9.Scheduler.Cycles as it goes, lets HandleEvents run in
 * its first block once Cycles reaches NextEvent, and ends by checking its return target against
 * the link value it was entered with. The two routines that make calls split their bodies into
 * stages, so a pending resume at one call site skips the work before that call and carries on
 * after it.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes bits 8 to 23 of R0 and of R1, packs them as the low and high halves of one
            /// word, and writes that word to address 67110024. For R0 = 0x00123456 and R1 =
            /// 0x00ABCDEF the written word is 0xABCD1234. R1 returns that word, and R0 and R2 are
            /// overwritten.
            /// </summary>
            public static void FUN_020C3FA4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34357156u);
                // Link value with bit 0 cleared. The epilogue compares the real return target with
                // it to choose between a plain return and an indirect jump.
                uint returnAddress = ctx.R14 & 4294967294u;
                // Charges the fetch cost of the routine's instructions first; if the total has
                // reached NextEvent, pending scheduler events run before any register work.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357152u, 14, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34357156u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34357156u);
                }
                // A left shift by 8 followed by an arithmetic right shift by 16 keeps bits 8 to
                // 23, sign-extended. The next left and logical right shift by 16 keep only the low
                // half, which drops the sign copy again.
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R0 << 16;
                ctx.R2 = ctx.R0 >> 16;
                // Same bit 8 to 23 extraction for R1, ending with a left shift so the field sits
                // in the upper half.
                ctx.R0 = ctx.R1 << 8;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 << 16;
                // Flag-setting register copy. Adding zero can never carry or overflow, so C and V
                // end cleared; N and Z are set from the OR result below.
                uint moveSource = ctx.R2;
                uint moveZero = 0u;
                uint moveResult = moveSource + moveZero;
                ctx.C = moveResult < moveSource;
                ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                ctx.R1 = moveResult;
                uint orResult = ctx.R1 | ctx.R0;
                ctx.N = (int)orResult < 0;
                ctx.Z = orResult == 0u;
                ctx.R1 = orResult;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357184u);
                ctx.R0 = 67110024u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                // Return sequence: bit 0 of the target selects the timing mode that JumpCycles
                // charges.
                uint returnTarget = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A target other than the entry link is still accepted. One that lands inside this
                // routine's own body (from two bytes past the entry, for 30 bytes) raises a
                // JumpError. The unsigned subtraction wraps lower targets to large values, so
                // those pass the check and go through IndirectJump and TailJump.
                if ((returnTarget & 4294967294u) != returnAddress) {
                    if ((returnTarget & 4294967294u) - 34357158u < 30u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C3FA4", 34357182u, returnTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                // Copies bit 0 of the return target into CPSR bit 5; the mask 4294967263 clears
                // only that bit. This follows the ARM rule that an odd return address resumes in
                // Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Writes two words to address 67110028: first the low halves of R0 (low) and R1 (high)
            /// packed together, then the low half of R2 on its own. For R0 = 0x1111AAAA, R1 =
            /// 0x2222BBBB and R2 = 0x3333CCCC it writes 0xBBBBAAAA and then 0x0000CCCC. R1 is left
            /// holding the address and R3 the low half of R0.
            /// </summary>
            public static void FUN_020C3FC4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34357188u);
                uint returnAddress = ctx.R14 & 4294967294u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357184u, 12, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34357188u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34357188u);
                }
                ctx.R0 = ctx.R0 << 16;
                ctx.R3 = ctx.R0 >> 16;
                ctx.R0 = ctx.R1 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 << 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357212u);
                ctx.R1 = 67110028u;
                ctx.R0 = ctx.R0 | ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                // C takes bit 15 of R0 before the shift, as a logical right shift by 16 does. R0
                // was just shifted left by 16, so that bit is zero and C ends cleared.
                ctx.R0 = ctx.R2 << 16;
                uint shifted = ctx.R0 >> 16;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0u;
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = shifted;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                uint returnTarget = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & 4294967294u) != returnAddress) {
                    // Same self-target check as the routine above, here covering 26 bytes after
                    // entry+2.
                    if ((returnTarget & 4294967294u) - 34357190u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C3FC4", 34357210u, returnTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Keeps the record pointers R0 (in R5) and R1 (in R6) and calls FUN_020185C8 four
            /// times on sign-extended 64-bit pairs of their words. It rounds each 64-bit result to
            /// a 12-bit fixed-point shift, then writes fourteen words in turn to address 67109888;
            /// these mix constants, bits 8 to 23 of the four results, and halfwords of the R0
            /// record. R0 ends as zero.
            /// </summary>
            public static void FUN_020C3FE0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34357216u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // resumeStage counts the call sites already finished. A pending resume at the
                // return point of the first, second, third or fourth FUN_020185C8 call sets it to
                // 1 through 4, and each block below runs only while resumeStage is below its own
                // number.
                int resumeStage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34357240u)) {
                        resumeStage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34357268u)) {
                        resumeStage = 2;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34357306u)) {
                        resumeStage = 3;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34357334u)) {
                        resumeStage = 4;
                    }
                }
                if (resumeStage < 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357216u, 12, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34357216u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34357216u);
                    }
                    // Pushes R1 to R7 and R14 as one 32-byte block, lowest register at the lowest
                    // address. SequentialSaving takes back the cycles saved by sequential access
                    // over the 8 words.
                    uint stackPointer = ctx.R13;
                    uint pushBase = stackPointer - 32u;
                    NTRModern.ARM9.Memory.Write32(pushBase, ctx.R1);
                    NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R2);
                    NTRModern.ARM9.Memory.Write32(pushBase + 8u, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(pushBase + 12u, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushBase + 16u, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(pushBase + 20u, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(pushBase + 24u, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(pushBase + 28u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 8, true);
                    ctx.R13 = stackPointer - 32u;
                    ctx.R6 = ctx.R1;
                    ctx.R5 = ctx.R0;
                    // [SP] is reused as scratch to hold *R1 for the first two calls, and R7 holds
                    // its sign word, so R3:R2 carries it as a signed 64-bit value.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R7 = (uint)((int)ctx.R0 >> 31);
                    // R1:R0 becomes *R5 sign-extended to 64 bits. FUN_020185C8 receives it with
                    // R3:R2, and the next stage reads the 64-bit result back from R1:R0.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                    ctx.R1 = (uint)((int)ctx.R0 >> 31);
                    uint moveSource = ctx.R7;
                    uint moveZero = 0u;
                    uint moveResult = moveSource + moveZero;
                    ctx.N = (int)moveResult < 0;
                    ctx.Z = moveResult == 0u;
                    ctx.C = moveResult < moveSource;
                    ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                    ctx.R3 = moveResult;
                    // At each call site R14 is set to the return point plus one, and
                    // PushActiveCall and PopActiveCall bracket the call. If the callee is
                    // unwinding and TryResumeAt does not match this site, the routine returns
                    // immediately.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                    ctx.R14 = 34357241u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357240u);
                    Funcs.FUN_020185C8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357240u)) {
                        return;
                    }
                }
                if (resumeStage < 2) {
                    // Rounds R1:R0 to nearest and shifts it right by 12. 2<<10 = 2048, half of
                    // 4096, is added to R0 with the carry fed into R1; the low word is then R2>>12
                    // | R1<<20. For R1:R0 = 0:6144 (1.5 × 4096) the sum is 8192 and R4 becomes 2.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357216u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357248u, 10, true);
                    ctx.R2 = 2u;
                    ctx.R2 = ctx.R2 << 10;
                    uint addLeft = ctx.R0;
                    uint addRight = ctx.R2;
                    uint addSum = addLeft + addRight;
                    ctx.C = addSum < addLeft;
                    ctx.R2 = addSum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357476u);
                    ctx.R0 = 0u;
                    ctx.R1 = ctx.R1 + ctx.R0 + (uint)(ctx.C != false ? 1 : 0);
                    ctx.R4 = ctx.R2 >> 12;
                    ctx.R0 = ctx.R1 << 20;
                    ctx.R4 = ctx.R4 | ctx.R0;
                    // Second pair: the word at R5+16 against the same *R1 value still held at
                    // [SP], with R7 as its sign word.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                    ctx.R1 = (uint)((int)ctx.R0 >> 31);
                    uint moveSource = ctx.R7;
                    uint moveZero = 0u;
                    uint moveResult = moveSource + moveZero;
                    ctx.N = (int)moveResult < 0;
                    ctx.Z = moveResult == 0u;
                    ctx.C = moveResult < moveSource;
                    ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                    ctx.R3 = moveResult;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                    ctx.R14 = 34357269u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357268u);
                    Funcs.FUN_020185C8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357268u)) {
                        return;
                    }
                }
                if (resumeStage < 3) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357248u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357280u, 13, true);
                    ctx.R2 = 2u;
                    ctx.R2 = ctx.R2 << 10;
                    uint addLeft = ctx.R0;
                    uint addRight = ctx.R2;
                    uint addSum = addLeft + addRight;
                    ctx.C = addSum < addLeft;
                    ctx.R2 = addSum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357476u);
                    ctx.R0 = 0u;
                    // R7 is reloaded with the word at R6+4, and its sign word goes to [SP+8] for
                    // the third and fourth calls. The second rounded result goes to [SP+4]; only
                    // the second store, with the high bits ORed in, remains there.
                    ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 4u);
                    ctx.R1 = ctx.R1 + ctx.R0 + (uint)(ctx.C != false ? 1 : 0);
                    ctx.R0 = ctx.R2 >> 12;
                    ctx.R1 = ctx.R1 << 20;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    ctx.R0 = (uint)((int)ctx.R7 >> 31);
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                    // Third pair: the word at R5+4 against the word at R6+4.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
                    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                    ctx.R1 = (uint)((int)ctx.R0 >> 31);
                    uint moveSource = ctx.R7;
                    uint moveZero = 0u;
                    uint moveResult = moveSource + moveZero;
                    ctx.N = (int)moveResult < 0;
                    ctx.Z = moveResult == 0u;
                    ctx.C = moveResult < moveSource;
                    ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                    ctx.R2 = moveResult;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                    ctx.R14 = 34357307u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357306u);
                    Funcs.FUN_020185C8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357306u)) {
                        return;
                    }
                }
                if (resumeStage < 4) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357280u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357312u, 11, true);
                    ctx.R2 = 2u;
                    ctx.R2 = ctx.R2 << 10;
                    uint addLeft = ctx.R0;
                    uint addRight = ctx.R2;
                    uint addSum = addLeft + addRight;
                    ctx.C = addSum < addLeft;
                    ctx.R2 = addSum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357476u);
                    ctx.R0 = 0u;
                    // R6 is overwritten with the third rounded result, since the R1 record pointer
                    // is no longer read. Fourth pair: the word at R5+20 against the word at R6+4.
                    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                    ctx.R1 = ctx.R1 + ctx.R0 + (uint)(ctx.C != false ? 1 : 0);
                    ctx.R6 = ctx.R2 >> 12;
                    ctx.R0 = ctx.R1 << 20;
                    ctx.R6 = ctx.R6 | ctx.R0;
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20u);
                    uint moveSource = ctx.R7;
                    uint moveZero = 0u;
                    uint moveResult = moveSource + moveZero;
                    ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                    ctx.R2 = moveResult;
                    uint signBits = (uint)((int)ctx.R0 >> 31);
                    ctx.N = (int)signBits < 0;
                    ctx.Z = signBits == 0u;
                    // Carry takes bit 30, the last bit shifted out by an arithmetic right shift of
                    // 31.
                    ctx.C = (ctx.R0 & 1073741824u) != 0u;
                    ctx.R1 = signBits;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                    ctx.R14 = 34357335u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357334u);
                    Funcs.FUN_020185C8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357334u)) {
                        return;
                    }
                }
                // Final block: rounds the fourth result, then packs the four results and record
                // halfwords into words written one after another to the fixed address loaded into
                // R1.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34357312u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357344u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357376u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357408u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357440u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357472u, 2, true);
                ctx.R2 = 2u;
                ctx.R2 = ctx.R2 << 10;
                uint roundLeft = ctx.R0;
                uint roundRight = ctx.R2;
                uint roundSum = roundLeft + roundRight;
                ctx.C = roundSum < roundLeft;
                ctx.R2 = roundSum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357476u);
                ctx.R0 = 0u;
                ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 26u);
                ctx.R1 = ctx.R1 + ctx.R0 + (uint)(ctx.C != false ? 1 : 0);
                // R3 and, a few steps later, R2 take bits 8 to 23 of the first and fourth rounded
                // results, using the same shift pattern as FUN_020C3FA4.
                ctx.R3 = ctx.R4 << 8;
                ctx.R0 = ctx.R1 << 20;
                ctx.R2 = ctx.R2 >> 12;
                ctx.R2 = ctx.R2 | ctx.R0;
                ctx.R3 = (uint)((int)ctx.R3 >> 16);
                ctx.R2 = ctx.R2 << 8;
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R2 = ctx.R2 << 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357480u);
                ctx.R0 = 572727872u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357484u);
                ctx.R1 = 67109888u;
                ctx.R3 = ctx.R3 << 16;
                // Writes a constant, then 1, then a word with bits 8 to 23 of the third result in
                // the high half and of the first result in the low half. R6 keeps the first
                // result's field for reuse.
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R6 << 8;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R6 = ctx.R3 >> 16;
                ctx.R0 = ctx.R0 << 16;
                ctx.R3 = ctx.R6;
                ctx.R3 = ctx.R3 | ctx.R0;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
                ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 8u);
                ctx.R3 = ctx.R7 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R3 = ctx.R3 | ctx.R4;
                // Halfword at R5+26 in the high half, halfword at R5+8 in the low half.
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
                ctx.R3 = 28u;
                // The signed halfword at R5+28 is written sign-extended to 32 bits; later only its
                // low 16 bits are reused.
                ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                ctx.R3 = ctx.R2 << 16;
                uint copySource = ctx.R6;
                uint copyZero = 0u;
                uint copyResult = copySource + copyZero;
                ctx.V = (int)((copySource ^ copyResult) & (copyZero ^ copyResult)) < 0;
                ctx.R2 = copyResult;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R4);
                // Fourth result's field in the high half, first result's field in the low half.
                ctx.R2 = ctx.R2 | ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357488u);
                ctx.R2 = 572858919u;
                // After a constant word: halfword at R5+12 in the high half, halfword at R5+10 in
                // the low half.
                ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 12u);
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 10u);
                ctx.R6 = ctx.R6 << 16;
                ctx.R6 = ctx.R6 | ctx.R2;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R6);
                // Second result, read back from [SP+4] and reduced to its bits 8 to 23 in the low
                // half.
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                ctx.R2 = ctx.R2 << 16;
                ctx.R6 = ctx.R6 << 8;
                ctx.R6 = (uint)((int)ctx.R6 >> 16);
                ctx.R6 = ctx.R6 << 16;
                ctx.R6 = ctx.R6 >> 16;
                // Next three words: fourth|second; halfword R5+10 high with halfword R5+24 low;
                // then third|second. Each first-named part is the high half.
                ctx.R3 = ctx.R3 | ctx.R6;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 24u);
                ctx.R0 = ctx.R0 | ctx.R6;
                ctx.R2 = ctx.R2 | ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357492u);
                ctx.R0 = 16679u;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                // After a constant: the low half of the signed halfword at R5+28 in the high half,
                // halfword at R5+26 in the low half. C reads bit 16 of a value just masked to 16
                // bits, so it ends cleared.
                ctx.R0 = ctx.R4 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint shifted = ctx.R0 << 16;
                ctx.C = (ctx.R0 & 65536u) != 0u;
                ctx.R0 = shifted;
                ctx.R0 = ctx.R0 | ctx.R7;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                // The last word written is zero, and R0 keeps that zero as the result.
                uint cleared = 0u;
                ctx.N = (int)cleared < 0;
                ctx.Z = cleared == 0u;
                ctx.R0 = cleared;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                // Reloads R1 to R7 from the frame. R1 to R3 get the scratch values stored in the
                // first three slots, not their values on entry. The return target comes from the
                // saved R14 slot, while ctx.R14 still holds the last call's return point.
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R1 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R2 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 20u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 24u);
                uint poppedReturn = NTRModern.ARM9.Memory.Read32(popBase + 28u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 8, false);
                ctx.R13 = stackTop + 32u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1u) != 0u);
                if ((poppedReturn & 4294967294u) != returnAddress) {
                    // Self-target check over the 278 bytes after entry+2.
                    if ((poppedReturn & 4294967294u) - 34357218u < 278u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C3FE0", 34357474u, poppedReturn);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedReturn);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (poppedReturn & 1u) << 5, 255);
            }

            /// <summary>
            /// Treats R0 as a block address and keeps it in R4. It passes that address unchanged to
            /// FUN_02025094 and R4+24 to FUN_0202B040. It then stores constants at offsets 0 and
            /// 24, zero words at 48, 52, 56 and 96, and a zero byte at 100, and returns the same
            /// address in R0.
            /// </summary>
            public static void FUN_020C40F8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34357496u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // A resume pending at the return point of the first or second call sets
                // resumeStage to 1 or 2, skipping the blocks already run.
                int resumeStage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34357504u)) {
                        resumeStage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34357512u)) {
                        resumeStage = 2;
                    }
                }
                if (resumeStage < 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357472u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34357496u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34357496u);
                    }
                    // Saves only R4 and R14 in an 8-byte frame; R4 holds the block address across
                    // both calls.
                    uint stackPointer = ctx.R13;
                    uint pushBase = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // Flag-setting copy of R0 into R4; C and V always end cleared.
                    uint moveSource = ctx.R0;
                    uint moveZero = 0u;
                    uint moveResult = moveSource + moveZero;
                    ctx.N = (int)moveResult < 0;
                    ctx.Z = moveResult == 0u;
                    ctx.C = moveResult < moveSource;
                    ctx.V = (int)((moveSource ^ moveResult) & (moveZero ^ moveResult)) < 0;
                    ctx.R4 = moveResult;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706132u, true);
                    ctx.R14 = 34357505u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357504u);
                    Funcs.FUN_02025094(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357504u)) {
                        return;
                    }
                }
                if (resumeStage < 2) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34357504u, 4, true);
                    // Points R0 at offset 24 of the block for FUN_0202B040, setting N, Z, C and V
                    // as an ADDS would.
                    ctx.R0 = ctx.R4;
                    uint addLeft = ctx.R0;
                    uint addRight = 24u;
                    uint addSum = addLeft + addRight;
                    ctx.N = (int)addSum < 0;
                    ctx.Z = addSum == 0u;
                    ctx.C = addSum < addLeft;
                    ctx.V = (int)((addLeft ^ addSum) & (addRight ^ addSum)) < 0;
                    ctx.R0 = addSum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33730624u, true);
                    ctx.R14 = 34357513u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34357512u);
                    Funcs.FUN_0202B040(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34357512u)) {
                        return;
                    }
                }
                // These stores run after both calls, so any value the callees left at offsets 0
                // and 24 is replaced by the constants.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34357504u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34357536u, 2, true);
                ctx.R1 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357540u);
                ctx.R0 = 34656076u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34357544u);
                ctx.R0 = 34656124u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 52u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R0);
                ctx.R0 = ctx.R4;
                // Byte store of R1's low byte, which is zero, at offset 100.
                ctx.R0 = ctx.R0 + 100u;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 56u, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 96u, ctx.R1);
                // Returns the block address in R0, with flags set as a flag-setting move of it.
                uint resultSource = ctx.R4;
                uint resultZero = 0u;
                uint result = resultSource + resultZero;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < resultSource;
                ctx.V = (int)((resultSource ^ result) & (resultZero ^ result)) < 0;
                ctx.R0 = result;
                // Restores R4 and takes the return target from the saved R14 slot, then releases
                // the 8-byte frame.
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint poppedReturn = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackTop + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1u) != 0u);
                if ((poppedReturn & 4294967294u) != returnAddress) {
                    // Self-target check over the 50 bytes after entry+2.
                    if ((poppedReturn & 4294967294u) - 34357498u < 50u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C40F8", 34357538u, poppedReturn);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedReturn);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (poppedReturn & 1u) << 5, 255);
            }
        }
    }
}
