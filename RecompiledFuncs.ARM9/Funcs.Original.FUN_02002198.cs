/*
 * Runs a guest Thumb routine that takes an address in R0, an offset in R1 and a length in R2, maps
 * the offset through a descriptor at a fixed guest address, and passes the mapped address, the R0
 * address and the length to helper routines. A span that crosses the descriptor's limit is split
 * into two helper calls. Before each call, a word at a second fixed address is tested: all ones
 * selects FUN_01FF97E4 with register arguments only, and any other value selects FUN_02004DA4 or
 * FUN_02004F68, with that word in R0 and more arguments in a 12-byte stack area. Every block
 * charges Scheduler.Cycles, and a pending resume at entry jumps straight to the label for its
 * address.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02002198
            /// Address: 0x02002198
            /// </summary>
            public static void FUN_02002198(RecompContext ctx) {
                Recomp.NoteEntry(33563032);
                // Bit 0 (the Thumb bit) is cleared so that each epilogue can compare its popped
                // target against this value; a match means an ordinary return to the caller.
                uint returnAddress = ctx.R14 & ~1U;
                // Each TakePendingResume call tests one guest address, and the first match jumps
                // into the middle of the routine, skipping the prologue and every step before that
                // label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33563050)) goto L_00; // 0x020021aa
                    if (Recomp.TakePendingResume(33563056)) goto L_01; // 0x020021b0
                    if (Recomp.TakePendingResume(33563066)) goto L_02; // 0x020021ba
                    if (Recomp.TakePendingResume(33563076)) goto L_03; // 0x020021c4
                    if (Recomp.TakePendingResume(33563112)) goto L_04; // 0x020021e8
                    if (Recomp.TakePendingResume(33563114)) goto L_05; // 0x020021ea
                    if (Recomp.TakePendingResume(33563124)) goto L_06; // 0x020021f4
                    if (Recomp.TakePendingResume(33563156)) goto L_07; // 0x02002214
                    if (Recomp.TakePendingResume(33563160)) goto L_08; // 0x02002218
                    if (Recomp.TakePendingResume(33563170)) goto L_09; // 0x02002222
                    if (Recomp.TakePendingResume(33563174)) goto L_10; // 0x02002226
                    if (Recomp.TakePendingResume(33563204)) goto L_11; // 0x02002244
                    if (Recomp.TakePendingResume(33563208)) goto L_12; // 0x02002248
                    if (Recomp.TakePendingResume(33563218)) goto L_13; // 0x02002252
                }
                // The whole prologue block is charged before it runs, and events may run before
                // any register is saved.
                Scheduler.Cycles += FetchCycles(0x2002180u, 4, true) + FetchCycles(0x20021A0u, 5, true);
                Recomp.NoteBlock(ctx, 33563032);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33563032);
                }
                // Pushes R4–R7 and LR as five words below SP, with the lowest register at the
                // lowest address; every epilogue reads them back in that order at offsets 0 to 16.
                uint stackTop = ctx.R13;
                uint frameBase = stackTop - 0x14u;
                Memory.Write32(frameBase, ctx.R4);
                Memory.Write32(frameBase + 4, ctx.R5);
                Memory.Write32(frameBase + 8, ctx.R6);
                Memory.Write32(frameBase + 12, ctx.R7);
                Memory.Write32(frameBase + 16, ctx.R14);
                // SequentialSaving returns a discount for the five back-to-back stores, so it is
                // subtracted rather than added.
                Scheduler.Cycles -= SequentialSaving(frameBase, 5, true);
                // SP drops by 20 for the saved registers and then by 12 more, which leaves [SP],
                // [SP+4] and [SP+8] as argument slots for FUN_02004DA4 and FUN_02004F68.
                ctx.R13 = stackTop - 0x14u;
                ctx.R13 -= 0xCu;
                // R1 is about to become the descriptor address, so the offset moves to R3 first;
                // R5 keeps the incoming R0 and R6 keeps the length for the rest of the routine.
                ctx.R3 = ctx.R1;
                Scheduler.Cycles += ReadWordCycles(0x2002258u);
                ctx.R1 = 34683360u;
                ctx.R5 = ctx.R0;
                // R7 holds the descriptor's word at +24, which is the base for offsets at or above
                // the limit; zero means there is no second region.
                ctx.R7 = Loads.Word(ctx.R1 + 24u);
                ctx.R6 = ctx.R2;
                uint wrapValue = ctx.R7;
                ctx.Z = wrapValue == 0;

                // With a zero second base, no limit check is made and the whole span maps from the
                // word at +4.
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020021B0u, true);
                    goto L_01;
                }

                L_00: // 0x020021aa
                Scheduler.Cycles += FetchCycles(0x20021A0u, 3, true);
                Recomp.NoteBlock(ctx, 33563050);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33563050);
                }
                // Mapped address = first base + offset; for example, base A with offset 0x10 gives
                // A+0x10, which L_10 uses as one span.
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R2 = ctx.R0 + ctx.R3;
                Scheduler.Cycles += JumpCycles(0x02002226u, true);
                goto L_10;

                L_01: // 0x020021b0
                Scheduler.Cycles += FetchCycles(0x20021A0u, 4, true);
                // R0 becomes the limit at +28, and R2 the end of the span (offset + length),
                // compared unsigned.
                ctx.R0 = Loads.Word(ctx.R1 + 28u);
                ctx.R2 = ctx.R3 + ctx.R6;
                uint rangeEnd = ctx.R2;
                uint bufferLimit = ctx.R0;
                ctx.C = rangeEnd >= bufferLimit;

                // An end below the limit sends the span to L_00; for example, offset 0x10 and
                // length 0x20 with limit 0x100 give end 0x30, which takes the single-span path.
                if (ctx.C) {
                    Scheduler.Cycles += JumpCycles(0x020021BAu, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x20021A0u, 1, true);
                    Scheduler.Cycles += JumpCycles(0x020021AAu, true);
                    goto L_00;
                }

                L_02: // 0x020021ba
                Scheduler.Cycles += FetchCycles(0x20021A0u, 2, true);
                uint startOffset = ctx.R3;
                uint startLimit = ctx.R0;
                // Reached only when the end is at or past the limit; this test separates a span
                // lying wholly past the limit from one that straddles it.
                ctx.C = startOffset >= startLimit;

                if (!ctx.C) {
                    Scheduler.Cycles += JumpCycles(0x020021C4u, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x20021A0u, 1, true) + FetchCycles(0x20021C0u, 2, true);
                    // Past the limit, the address is the second base plus (offset − limit); for
                    // example, base B with offset 0x120 and limit 0x100 gives B+0x20.
                    ctx.R1 = ctx.R7 + ctx.R3;
                    ctx.R2 = ctx.R1 - ctx.R0;
                    Scheduler.Cycles += JumpCycles(0x02002226u, true);
                    goto L_10;
                }

                L_03: // 0x020021c4
                Scheduler.Cycles += FetchCycles(0x20021C0u, 8, true);
                // A straddling span: R4 = limit − offset is the part below the limit. For example,
                // offset 0xF0 with limit 0x100 gives R4 = 0x10, and the rest of the length comes
                // from the second region.
                ctx.R4 = ctx.R0 - ctx.R3;
                Scheduler.Cycles += ReadWordCycles(0x200225Cu);
                ctx.R0 = 34578020u;
                // The first base is read while R1 still holds the descriptor address; the next
                // line overwrites R1, so the two loads cannot be swapped.
                ctx.R2 = Loads.Word(ctx.R1 + 4u);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 0;
                // R0 = ~0, so the comparison tests whether the word loaded into R1 is all ones.
                ctx.R0 = ~ctx.R0;
                uint channelDiff = ctx.R1 - ctx.R0;
                ctx.Z = channelDiff == 0;

                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020021EAu, true);
                    goto L_05;
                }

                Scheduler.Cycles += FetchCycles(0x20021C0u, 2, true);
                uint firstPart = ctx.R4;
                uint threshold = 48;
                uint thresholdDiff = firstPart - threshold;
                ctx.Z = thresholdDiff == 0;
                ctx.C = firstPart >= threshold;
                // This is the unsigned lower-or-same test: C clear or Z set means R4 <= 48. For
                // example, R4 = 48 sets Z and goes to L_05, while R4 = 49 calls FUN_02004DA4.
                bool lowerOrSame = !ctx.C || ctx.Z;

                if (lowerOrSame) {
                    Scheduler.Cycles += JumpCycles(0x020021EAu, true);
                    goto L_05;
                }

                Scheduler.Cycles += FetchCycles(0x20021C0u, 4, true) + FetchCycles(0x20021E0u, 4, true);
                // Only the first stack slot is filled for FUN_02004DA4; the registers are R0 = the
                // tested word, R1 = the caller's address, R2 = first base + offset, and R3 = the
                // first-part length.
                ctx.R0 = 1;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R2 = ctx.R2 + ctx.R3;
                ctx.R1 = ctx.R5;
                uint countIn = ctx.R4;
                uint zeroA = 0;
                uint countOut = countIn + zeroA;
                // Adding zero copies R4 and sets the flags as an adds does: N and Z follow the
                // value, while C and V always come out clear.
                ctx.N = (int)countOut < 0;
                ctx.Z = countOut == 0;
                ctx.C = countOut < countIn;
                ctx.V = (int)((countIn ^ countOut) & (zeroA ^ countOut)) < 0;
                ctx.R3 = countOut;
                Scheduler.Cycles += JumpCycles(0x02004DA4u, true);
                // The odd link value is the return address with the Thumb bit set. The active-call
                // entry lets an unwind that cannot resume at this call site return immediately.
                ctx.R14 = 33563113;
                Recomp.PushActiveCall(33563112);
                Funcs.FUN_02004DA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563112)) {
                    return;
                }

                // After FUN_02004DA4 the FUN_01FF97E4 step is skipped, and control goes straight
                // to the second part.
                L_04: // 0x020021e8
                Scheduler.Cycles += FetchCycles(0x20021E0u, 1, true);
                Scheduler.Cycles += JumpCycles(0x020021F4u, true);
                goto L_06;

                L_05: // 0x020021ea
                Scheduler.Cycles += FetchCycles(0x20021E0u, 5, true);
                // First part through FUN_01FF97E4: R0 = the caller's address, R1 = first base +
                // offset, R2 = the first-part length.
                ctx.R1 = ctx.R2 + ctx.R3;
                ctx.R0 = ctx.R5;
                uint lengthIn = ctx.R4;
                uint zeroB = 0;
                uint lengthOut = lengthIn + zeroB;
                ctx.N = (int)lengthOut < 0;
                ctx.Z = lengthOut == 0;
                ctx.C = lengthOut < lengthIn;
                ctx.V = (int)((lengthIn ^ lengthOut) & (zeroB ^ lengthOut)) < 0;
                ctx.R2 = lengthOut;
                Scheduler.Cycles += 2;
                ctx.R14 = 33563125;
                Recomp.PushActiveCall(33563124);
                Funcs.FUN_01FF97E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563124)) {
                    return;
                }

                // The second part re-reads the word at the fixed address and makes the same
                // all-ones test to choose its helper.
                L_06: // 0x020021f4
                Scheduler.Cycles += FetchCycles(0x20021E0u, 6, true);
                Scheduler.Cycles += ReadWordCycles(0x200225Cu);
                ctx.R0 = 34578020u;
                ctx.R1 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ~ctx.R1;
                uint channelDiffB = ctx.R0 - ctx.R1;
                ctx.Z = channelDiffB == 0;

                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02002218u, true);
                    goto L_08;
                }

                Scheduler.Cycles += FetchCycles(0x2002200u, 10, true);
                ctx.R1 = 0;
                // The stack slots receive 0, 0 and 1. R1 = caller's address + R4 continues past
                // the first part, R2 = the second base (the second region starts at its offset 0),
                // and R3 = length − R4.
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R1 = ctx.R5 + ctx.R4;
                ctx.R2 = ctx.R7;
                uint totalA = ctx.R6;
                uint partA = ctx.R4;
                uint restA = totalA - partA;
                ctx.N = (int)restA < 0;
                ctx.Z = restA == 0;
                ctx.C = totalA >= partA;
                // C is set when no borrow occurs; for example, length 0x20 with R4 = 0x10 gives R3
                // = 0x10 with C set.
                ctx.V = (int)((totalA ^ partA) & (totalA ^ restA)) < 0;
                ctx.R3 = restA;
                Scheduler.Cycles += JumpCycles(0x02004F68u, true);
                ctx.R14 = 33563157;
                Recomp.PushActiveCall(33563156);
                Funcs.FUN_02004F68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563156)) {
                    return;
                }

                L_07: // 0x02002214
                Scheduler.Cycles += 0x01u + FetchCycles(0x2002200u, 2, true);
                // The epilogue releases the 12-byte argument area, restores R4–R7, and reads the
                // saved LR as the jump target.
                ctx.R13 = ctx.R13 + 12;
                uint popBaseA = ctx.R13;
                uint popAddrA = popBaseA;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddrA);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddrA + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddrA + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddrA + 12u);
                uint targetA = NTRModern.ARM9.Memory.Read32(popAddrA + 16u);
                Scheduler.Cycles -= SequentialSaving(popAddrA, 5, false);
                ctx.R13 = popBaseA + 20u;
                Scheduler.Cycles += JumpCycles(targetA, (targetA & 1u) != 0u);
                uint alignedA;

                // A target other than the caller's return address is dispatched to a matching
                // local label when one exists.
                if ((targetA & ~1U) != returnAddress) {
                    alignedA = targetA & ~1U;

                    if (alignedA <= 0x020021C4U) {
                        switch (alignedA) {
                            case 0x020021AA: goto L_00;
                            case 0x020021B0: goto L_01;
                            case 0x020021BA: goto L_02;
                            case 0x020021C4: goto L_03;
                        };
                    } else if (alignedA <= 0x020021F4U) {
                        switch (alignedA) {
                            case 0x020021EA: goto L_05;
                            case 0x020021F4: goto L_06;
                        };
                    } else {
                        switch (alignedA) {
                            case 0x02002218: goto L_08;
                            case 0x02002226: goto L_10;
                            case 0x02002248: goto L_12;
                        };
                    }

                    // Addresses in 0x0200219A to 0x0200225F that match no label throw an error.
                    // For example, 0x020021A0 gives 6 < 198, while an address below 0x0200219A
                    // wraps to a large unsigned value and goes to IndirectJump.
                    if ((targetA & ~1U) - 0x200219AU < 198) throw Recomp.JumpError(nameof(FUN_02002198), 33563158, targetA);
                    uint savedLinkA = ctx.R14;
                    // Control leaves through IndirectJump to the target, and TailJump is given the
                    // link value from before that jump together with the caller's return address.
                    Recomp.IndirectJump(ctx, targetA);
                    Recomp.TailJump(ctx, savedLinkA, returnAddress);
                }

                // Only CPSR bit 5 (Thumb) changes; it is set from bit 0 of the return address. The
                // mask keeps every other bit.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((targetA & 1U) << 5), 255);
                // Return to the caller after CPSR's Thumb bit has been set to match the target.
                return;

            // The FUN_01FF97E4 form of the second part uses the same three values as the other
            // path, placed in R0, R1 and R2, and no stack slots.
            L_08: // 0x02002218
                Scheduler.Cycles += FetchCycles(0x2002200u, 4, true) + FetchCycles(0x2002220u, 1, true);
                ctx.R0 = ctx.R5 + ctx.R4;
                ctx.R1 = ctx.R7;
                uint totalB = ctx.R6;
                uint partB = ctx.R4;
                uint restB = totalB - partB;
                ctx.N = (int)restB < 0;
                ctx.Z = restB == 0;
                ctx.C = totalB >= partB;
                ctx.V = (int)((totalB ^ partB) & (totalB ^ restB)) < 0;
                ctx.R2 = restB;
                Scheduler.Cycles += 2;
                ctx.R14 = 33563171;
                Recomp.PushActiveCall(33563170);
                Funcs.FUN_01FF97E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563170)) {
                    return;
                }

            // Same epilogue as after the FUN_02004F68 second-part call: restore registers and
            // return or dispatch.
            L_09: // 0x02002222
                Scheduler.Cycles += 0x01u + FetchCycles(0x2002220u, 2, true);
                ctx.R13 = ctx.R13 + 12;
                uint popBaseB = ctx.R13;
                uint popAddrB = popBaseB;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddrB);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddrB + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddrB + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddrB + 12u);
                uint targetB = NTRModern.ARM9.Memory.Read32(popAddrB + 16u);
                Scheduler.Cycles -= SequentialSaving(popAddrB, 5, false);
                ctx.R13 = popBaseB + 20u;
                Scheduler.Cycles += JumpCycles(targetB, (targetB & 1u) != 0u);
                uint alignedB;

                if ((targetB & ~1U) != returnAddress) {
                    alignedB = targetB & ~1U;

                    if (alignedB <= 0x020021C4U) {
                        switch (alignedB) {
                            case 0x020021AA: goto L_00;
                            case 0x020021B0: goto L_01;
                            case 0x020021BA: goto L_02;
                            case 0x020021C4: goto L_03;
                        };
                    } else if (alignedB <= 0x020021F4U) {
                        switch (alignedB) {
                            case 0x020021EA: goto L_05;
                            case 0x020021F4: goto L_06;
                        };
                    } else {
                        switch (alignedB) {
                            case 0x02002218: goto L_08;
                            case 0x02002226: goto L_10;
                            case 0x02002248: goto L_12;
                        };
                    }

                    if ((targetB & ~1U) - 0x200219AU < 198) throw Recomp.JumpError(nameof(FUN_02002198), 33563172, targetB);
                    uint savedLinkB = ctx.R14;
                    Recomp.IndirectJump(ctx, targetB);
                    Recomp.TailJump(ctx, savedLinkB, returnAddress);
                }

                // CPSR bit 5 takes bit 0 of the target, as in the first epilogue.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((targetB & 1U) << 5), 255);
                return;

            // Single-span tail shared by the linear and past-limit cases: R2 already holds the
            // mapped address computed in L_00 or L_02.
            L_10: // 0x02002226
                Scheduler.Cycles += FetchCycles(0x2002220u, 6, true);
                Scheduler.Cycles += ReadWordCycles(0x200225Cu);
                ctx.R0 = 34578020u;
                ctx.R1 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ~ctx.R1;
                uint channelDiffC = ctx.R0 - ctx.R1;
                ctx.Z = channelDiffC == 0;

                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02002248u, true);
                    goto L_12;
                }

                Scheduler.Cycles += FetchCycles(0x2002220u, 7, true) + FetchCycles(0x2002240u, 2, true);
                ctx.R1 = 0;
                // The stack slots receive 0, 0 and 1; R0 still holds the tested word, R1 = the
                // caller's address, and R3 = the full length.
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R1 = ctx.R5;
                uint sizeC = ctx.R6;
                uint zeroC = 0;
                uint sizeOutC = sizeC + zeroC;
                ctx.N = (int)sizeOutC < 0;
                ctx.Z = sizeOutC == 0;
                ctx.C = sizeOutC < sizeC;
                ctx.V = (int)((sizeC ^ sizeOutC) & (zeroC ^ sizeOutC)) < 0;
                ctx.R3 = sizeOutC;
                Scheduler.Cycles += JumpCycles(0x02004F68u, true);
                ctx.R14 = 33563205;
                Recomp.PushActiveCall(33563204);
                Funcs.FUN_02004F68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563204)) {
                    return;
                }

                L_11: // 0x02002244
                Scheduler.Cycles += 0x01u + FetchCycles(0x2002240u, 2, true);
                // Epilogue after the single-span FUN_02004F68 call.
                ctx.R13 = ctx.R13 + 12;
                uint popBaseC = ctx.R13;
                uint popAddrC = popBaseC;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddrC);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddrC + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddrC + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddrC + 12u);
                uint targetC = NTRModern.ARM9.Memory.Read32(popAddrC + 16u);
                Scheduler.Cycles -= SequentialSaving(popAddrC, 5, false);
                ctx.R13 = popBaseC + 20u;
                Scheduler.Cycles += JumpCycles(targetC, (targetC & 1u) != 0u);
                uint alignedC;

                if ((targetC & ~1U) != returnAddress) {
                    alignedC = targetC & ~1U;

                    if (alignedC <= 0x020021C4U) {
                        switch (alignedC) {
                            case 0x020021AA: goto L_00;
                            case 0x020021B0: goto L_01;
                            case 0x020021BA: goto L_02;
                            case 0x020021C4: goto L_03;
                        };
                    } else if (alignedC <= 0x020021F4U) {
                        switch (alignedC) {
                            case 0x020021EA: goto L_05;
                            case 0x020021F4: goto L_06;
                        };
                    } else {
                        switch (alignedC) {
                            case 0x02002218: goto L_08;
                            case 0x02002226: goto L_10;
                            case 0x02002248: goto L_12;
                        };
                    }

                    if ((targetC & ~1U) - 0x200219AU < 198) throw Recomp.JumpError(nameof(FUN_02002198), 33563206, targetC);
                    uint savedLinkC = ctx.R14;
                    Recomp.IndirectJump(ctx, targetC);
                    Recomp.TailJump(ctx, savedLinkC, returnAddress);
                }

                // CPSR bit 5 takes bit 0 of the target.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((targetC & 1U) << 5), 255);
                return;

            L_12: // 0x02002248
                Scheduler.Cycles += FetchCycles(0x2002240u, 5, true);
                // The single-span FUN_01FF97E4 call gets R0 = the caller's address, R1 = the
                // mapped address and R2 = the full length.
                ctx.R1 = ctx.R2;
                ctx.R0 = ctx.R5;
                uint sizeD = ctx.R6;
                uint zeroD = 0;
                uint sizeOutD = sizeD + zeroD;
                ctx.N = (int)sizeOutD < 0;
                ctx.Z = sizeOutD == 0;
                ctx.C = sizeOutD < sizeD;
                ctx.V = (int)((sizeD ^ sizeOutD) & (zeroD ^ sizeOutD)) < 0;
                ctx.R2 = sizeOutD;
                Scheduler.Cycles += 2;
                ctx.R14 = 33563219;
                Recomp.PushActiveCall(33563218);
                Funcs.FUN_01FF97E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33563218)) {
                    return;
                }

            L_13: // 0x02002252
                Scheduler.Cycles += 0x01u + FetchCycles(0x2002240u, 2, true);
                // The last epilogue matches the other three, with its own error code for an
                // unmatched in-range target.
                ctx.R13 = ctx.R13 + 12;
                uint popBaseD = ctx.R13;
                uint popAddrD = popBaseD;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddrD);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddrD + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddrD + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddrD + 12u);
                uint targetD = NTRModern.ARM9.Memory.Read32(popAddrD + 16u);
                Scheduler.Cycles -= SequentialSaving(popAddrD, 5, false);
                ctx.R13 = popBaseD + 20u;
                Scheduler.Cycles += JumpCycles(targetD, (targetD & 1u) != 0u);

                if ((targetD & ~1U) != returnAddress) {
                    uint alignedD = targetD & ~1U;

                    if (alignedD <= 0x020021C4U) {
                        switch (alignedD) {
                            case 0x020021AA: goto L_00;
                            case 0x020021B0: goto L_01;
                            case 0x020021BA: goto L_02;
                            case 0x020021C4: goto L_03;
                        };
                    } else if (alignedD <= 0x020021F4U) {
                        switch (alignedD) {
                            case 0x020021EA: goto L_05;
                            case 0x020021F4: goto L_06;
                        };
                    } else {
                        switch (alignedD) {
                            case 0x02002218: goto L_08;
                            case 0x02002226: goto L_10;
                            case 0x02002248: goto L_12;
                        };
                    }

                    if ((targetD & ~1U) - 0x200219AU < 198) throw Recomp.JumpError(nameof(FUN_02002198), 33563220, targetD);
                    uint savedLinkD = ctx.R14;
                    Recomp.IndirectJump(ctx, targetD);
                    Recomp.TailJump(ctx, savedLinkD, returnAddress);
                }

                // CPSR bit 5 takes bit 0 of the target before the routine returns.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((targetD & 1U) << 5), 255);
                return;
            }
        }
    }
}
