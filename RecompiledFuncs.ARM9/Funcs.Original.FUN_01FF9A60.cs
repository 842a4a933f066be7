/*
 * Copies R2 bytes from the guest address in R0 to the one in R1 using only halfword and word guest
 * memory accesses, emulating ARM9 code against the register and flag state in ctx and charging
 * cycles to the scheduler as it goes. A zero count returns at once, and an odd destination first
 * gets one byte merged into its halfword. After that, source and destination parity pick the path:
 * a byte-shifting loop when they differ in bit 0, a halfword loop when they differ only in bit 1,
 * or a word loop after at most one aligning halfword. Each path ends by merging a possible final
 * odd byte into the destination halfword. Blocks are goto labels named after guest addresses, so a
 * pending resume or an unexpected return target can enter the body mid-copy with ctx holding the
 * loop state, and loop heads poll the scheduler so long copies still let due events run.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// On entry R0 is the source, R1 the destination and R2 the byte count. R0 and R1
            /// advance past the copied bytes, R2 is used up, R3, R12 and the N, Z, C and V flags
            /// serve as scratch, and control returns through R14.
            /// </summary>
            public static void FUN_01FF9A60(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x01FF9A60);
                // Entry return address with bit 0 cleared. Each exit compares R14 against it, so
                // an unchanged link register returns straight to the C# caller instead of going
                // through the dispatch.
                uint save_0x1FF9A5C = ctx.R14 & ~1U;
                // When a resume is pending, the first block address that TakePendingResume
                // accepts, tried in this fixed order, is jumped to directly. That skips the entry
                // count test and the odd-destination step, and the copy continues from whatever R0
                // to R3 and R12 hold in ctx.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9AA0)) goto BLOCK_0x1FF9AA0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9AC0)) goto BLOCK_0x1FF9AC0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9AD8)) goto BLOCK_0x1FF9AD8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9AF4)) goto BLOCK_0x1FF9AF4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B0C)) goto BLOCK_0x1FF9B0C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B20)) goto BLOCK_0x1FF9B20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B40)) goto BLOCK_0x1FF9B40;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B50)) goto BLOCK_0x1FF9B50;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B60)) goto BLOCK_0x1FF9B60;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x01FF9B6C)) goto BLOCK_0x1FF9B6C;
                }
                // The block's cycles are added before the event check so that HandleEvents sees
                // them; the same add, NoteBlock and check pattern repeats at each loop head.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01FF9A60);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01FF9A60);
                // Compares the count with zero the way ARM CMP sets flags. C comes out set and V
                // clear for every value, since nothing lies below zero, so only Z matters next.
                uint countOperand = ctx.R2;
                uint zeroOperand = 0;
                uint countResult = countOperand - zeroOperand;
                ctx.N = (int)countResult < 0;
                ctx.Z = countResult == 0;
                ctx.C = countOperand >= zeroOperand;
                ctx.V = (int)((countOperand ^ zeroOperand) & (countOperand ^ countResult)) < 0;
                // A zero count writes no memory and leaves R0 and R1 untouched.
                if (ctx.Z) {
                    // Exit sequence shared by all seven returns: charge the cost of jumping to
                    // R14, then return normally when R14 still matches the entry value, or
                    // dispatch on the new target otherwise.
                    uint returnTarget1 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget1, (returnTarget1 & 1) != 0);
                    if ((returnTarget1 & ~1U) != save_0x1FF9A5C) {
                        // A target equal to one of this method's block addresses continues inside
                        // this method at the matching label.
                        switch (returnTarget1 & ~1U) {
                            case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                            case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                            case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                            case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                            case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                            case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                            case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                            case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                            case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                            case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                        }
                        // The unsigned subtraction folds a range test into one compare. Targets
                        // from 0x01FF9A62 to 0x01FF9B8F (0x01FF9A62 + 0x12D) lie inside this code
                        // but not on a block start, so they raise JumpError; an address below
                        // 0x01FF9A62 wraps to a huge value and passes on.
                        if ((returnTarget1 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9A64, returnTarget1);
                        uint savedLr1 = ctx.R14;
                        // Any other target is run through IndirectJump, and TailJump then gets the
                        // saved link value and the entry return address. Control afterwards falls
                        // through to the CPSR write and return below.
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget1);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr1, save_0x1FF9A5C);
                    }
                    // Clears CPSR bit 5, the ARM Thumb state bit, and sets it from bit 0 of R14,
                    // so an odd return address selects Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                    return;
                }
                NTRModern.ARM9.Scheduler.Cycles += 2;
                // The copy stores only halfwords and words, so an odd destination byte is written
                // by rewriting the aligned halfword that starts at R1 - 1.
                uint dstOddBit = ctx.R1 & 1;
                ctx.Z = dstOddBit == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 12;
                    // Keeps the low byte of the halfword at R1 - 1. In little-endian memory that
                    // is the byte just before the destination, and it must come through the store
                    // unchanged.
                    ctx.R12 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 - 1);
                    ctx.R12 = ctx.R12 & 0xFF;
                    // The source byte is the high byte of the halfword at R0 - 1 when R0 is odd,
                    // or the low byte of the halfword at R0 when R0 is even. In the even case the
                    // upper bits shifted past bit 15 are dropped by the 16-bit store.
                    uint srcOddBit = ctx.R0 & 1;
                    ctx.Z = srcOddBit == 0;
                    if (!ctx.Z) ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 - 1);
                    if (!ctx.Z) ctx.R3 = ctx.R3 >> 8;
                    if (ctx.Z) ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    // Example: with 0x1234 in the halfword at R1 - 1 and source byte 0xAB, R3
                    // becomes 0x34 | 0xAB00 = 0xAB34, so only the destination byte changes.
                    ctx.R3 = ctx.R12 | (ctx.R3 << 8);
                    NTRModern.ARM9.Memory.Write16(ctx.R1 - 1, (ushort)ctx.R3);
                    // One byte is consumed: both pointers advance and R2 drops by one, with flags
                    // set as ARM SUBS would. R1 is even from here on.
                    ctx.R0 = ctx.R0 + 1;
                    ctx.R1 = ctx.R1 + 1;
                    uint remainingBefore = ctx.R2;
                    uint oneOperand = 1;
                    uint remainingAfter = remainingBefore - oneOperand;
                    ctx.N = (int)remainingAfter < 0;
                    ctx.Z = remainingAfter == 0;
                    ctx.C = remainingBefore >= oneOperand;
                    ctx.V = (int)((remainingBefore ^ oneOperand) & (remainingBefore ^ remainingAfter)) < 0;
                    ctx.R2 = remainingAfter;
                    // A count of one ends here after the single byte.
                    if (ctx.Z) {
                        uint returnTarget2 = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget2, (returnTarget2 & 1) != 0);
                        if ((returnTarget2 & ~1U) != save_0x1FF9A5C) {
                            switch (returnTarget2 & ~1U) {
                                case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                                case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                                case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                                case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                                case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                                case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                                case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                                case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                                case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                                case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                            }
                            // Same range test as the first exit; each exit passes its own site
                            // address to JumpError.
                            if ((returnTarget2 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9A9C, returnTarget2);
                            uint savedLr2 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget2);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr2, save_0x1FF9A5C);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                        return;
                    }
                }
                // R1 is even on every entry from above. The low bit of R1 XOR R0 tells whether R0
                // is even too. The full XOR stays in R12 because the aligned path reads its bit 1.
                BLOCK_0x1FF9AA0:
                NTRModern.ARM9.Scheduler.Cycles += 3;
                ctx.R12 = ctx.R1 ^ ctx.R0;
                uint alignDiffBit = ctx.R12 & 1;
                ctx.Z = alignDiffBit == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9AF4;
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 5;
                    // R0 is odd here, so it is rounded down and the whole aligned halfword loaded.
                    // Its high byte, the next source byte, is carried in R3 into the first store.
                    ctx.R0 = ctx.R0 & ~1U;
                    uint srcNext1 = ctx.R0 + 2;
                    uint srcAddr1 = ctx.R0;
                    ctx.R0 = srcNext1;
                    ctx.R12 = LibRecomp.ARM9.Loads.Halfword(srcAddr1);
                    ctx.R3 = ctx.R12 >> 8;
                    uint countBefore1 = ctx.R2;
                    uint stepOperand1 = 2;
                    // R2 is reduced by 2 ahead of each store, and a borrow means fewer than two
                    // bytes remained. With a count of 1, R2 becomes 0xFFFFFFFF and the loop is
                    // skipped straight to the trailing byte check.
                    uint countAfter1 = countBefore1 - stepOperand1;
                    ctx.C = countBefore1 >= stepOperand1;
                    ctx.V = (int)((countBefore1 ^ stepOperand1) & (countBefore1 ^ countAfter1)) < 0;
                    ctx.R2 = countAfter1;
                    if (!ctx.C) {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        goto BLOCK_0x1FF9AD8;
                    }
                }
                // Shifting loop: each pass loads the next source halfword and stores the carried
                // byte as the low byte and the new halfword's low byte as the high byte. Example:
                // source bytes 11 22 33 at 0x1001, R1 = 0x2000, count 3. R3 = 0x11, and loading
                // 0x3322 gives R12 = 0x332211. The pass stores 0x2211 at 0x2000 and carries 0x33,
                // while R2 goes from 1 to 0xFFFFFFFF.
                BLOCK_0x1FF9AC0:
                NTRModern.ARM9.Scheduler.Cycles += 6;
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01FF9AC0);
                // Polling here lets HandleEvents run between passes of a long copy rather than
                // only at the end.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01FF9AC0);
                uint srcNext2 = ctx.R0 + 2;
                uint srcAddr2 = ctx.R0;
                ctx.R0 = srcNext2;
                ctx.R12 = LibRecomp.ARM9.Loads.Halfword(srcAddr2);
                uint shiftedHalf = ctx.R12 << 8;
                uint mergedHalf = ctx.R3 | shiftedHalf;
                ctx.R12 = mergedHalf;
                uint dstNext1 = ctx.R1 + 2;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R12);
                ctx.R1 = dstNext1;
                // Bits 16 to 23 of the merged value hold the loaded halfword's high byte. It
                // becomes the carry for the next store or for the trailing byte.
                ctx.R3 = ctx.R12 >> 16;
                uint countBefore2 = ctx.R2;
                uint stepOperand2 = 2;
                uint countAfter2 = countBefore2 - stepOperand2;
                ctx.C = countBefore2 >= stepOperand2;
                ctx.V = (int)((countBefore2 ^ stepOperand2) & (countBefore2 ^ countAfter2)) < 0;
                ctx.R2 = countAfter2;
                // The loop repeats while the subtraction did not borrow, that is, while at least
                // two bytes were left before it.
                if (ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9AC0;
                }
                BLOCK_0x1FF9AD8:
                NTRModern.ARM9.Scheduler.Cycles += 2;
                // After the final borrow, R2 sits 2 below the true remainder, but its bit 0 still
                // gives the remainder's parity. 0xFFFFFFFF means one carried byte is still owed
                // and 0xFFFFFFFE means none. N is computed from a 0 or 1 value, so it ends clear.
                uint trailingBit1 = ctx.R2 & 1;
                ctx.N = (int)trailingBit1 < 0;
                ctx.Z = trailingBit1 == 0;
                if (ctx.Z) {
                    uint returnTarget3 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget3, (returnTarget3 & 1) != 0);
                    if ((returnTarget3 & ~1U) != save_0x1FF9A5C) {
                        switch (returnTarget3 & ~1U) {
                            case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                            case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                            case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                            case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                            case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                            case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                            case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                            case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                            case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                            case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                        }
                        if ((returnTarget3 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9ADC, returnTarget3);
                        uint savedLr3 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget3);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr3, save_0x1FF9A5C);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                    return;
                }
                // Writes the carried byte in R3 into the low byte of the halfword at R1 and keeps
                // that halfword's high byte, the first byte past the copy.
                NTRModern.ARM9.Scheduler.Cycles += 5;
                ctx.R12 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                ctx.R12 = ctx.R12 & 0xFF00;
                ctx.R12 = ctx.R12 | ctx.R3;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R12);
                uint returnTarget4 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget4, (returnTarget4 & 1) != 0);
                if ((returnTarget4 & ~1U) != save_0x1FF9A5C) {
                    switch (returnTarget4 & ~1U) {
                        case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                        case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                        case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                        case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                        case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                        case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                        case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                        case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                        case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                        case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                    }
                    if ((returnTarget4 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9AF0, returnTarget4);
                    uint savedLr4 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr4, save_0x1FF9A5C);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                return;
                // Same-parity path. R12 still holds R1 XOR R0 from the parity test, including
                // after a resume here, since it lives in ctx. Bit 1 clear means both addresses
                // share their position within a word, which allows word copies.
                BLOCK_0x1FF9AF4:
                NTRModern.ARM9.Scheduler.Cycles += 2;
                uint halfAlignBit = ctx.R12 & 2;
                ctx.Z = halfAlignBit == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B20;
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    // Bit 1 differs, so only halfwords can line up. R3 gets the even part of the
                    // count, R2 keeps the leftover 0 or 1, and R12 becomes the destination end
                    // address. Example: R2 = 5 gives R3 = 4, R2 = 1 and R12 = R1 + 4.
                    uint evenCount = ctx.R2 & ~1U;
                    ctx.Z = evenCount == 0;
                    ctx.R3 = evenCount;
                    // A count of 0 or 1 skips the loop; a count of 1 is finished by the trailing
                    // byte check.
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += 2;
                        goto BLOCK_0x1FF9B6C;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    ctx.R2 = ctx.R2 - ctx.R3;
                    uint halfCopyEnd = ctx.R3 + ctx.R1;
                    ctx.R12 = halfCopyEnd;
                }
                // Halfword loop: one halfword per pass until R1 reaches R12. R1 starts even and R3
                // is even and nonzero, so R1 lands exactly on the end address.
                BLOCK_0x1FF9B0C:
                NTRModern.ARM9.Scheduler.Cycles += 4;
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01FF9B0C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01FF9B0C);
                uint srcNext3 = ctx.R0 + 2;
                uint srcAddr3 = ctx.R0;
                ctx.R0 = srcNext3;
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(srcAddr3);
                uint dstNext2 = ctx.R1 + 2;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R3);
                ctx.R1 = dstNext2;
                uint dstCurrent1 = ctx.R1;
                uint dstEnd1 = ctx.R12;
                uint endCompare1 = dstCurrent1 - dstEnd1;
                // Unsigned compare as ARM CMP sets C; the loop continues only while R1 is still
                // below R12.
                ctx.C = dstCurrent1 >= dstEnd1;
                ctx.V = (int)((dstCurrent1 ^ dstEnd1) & (dstCurrent1 ^ endCompare1)) < 0;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B0C;
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 1;
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B6C;
                }
                // Word-capable path. Here the count is only compared with 2, and R2 keeps its
                // value; fewer than two bytes go straight to the trailing byte check.
                BLOCK_0x1FF9B20:
                NTRModern.ARM9.Scheduler.Cycles += 2;
                uint countBefore3 = ctx.R2;
                uint stepOperand3 = 2;
                uint countAfter3 = countBefore3 - stepOperand3;
                ctx.C = countBefore3 >= stepOperand3;
                ctx.V = (int)((countBefore3 ^ stepOperand3) & (countBefore3 ^ countAfter3)) < 0;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B6C;
                }
                NTRModern.ARM9.Scheduler.Cycles += 2;
                // Destination bit 1 set means R1 sits mid-word, so one halfword is copied first.
                // Both addresses are then word aligned, since they agree in bits 0 and 1.
                uint dstWordBit = ctx.R1 & 2;
                ctx.Z = dstWordBit == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += 4;
                    uint srcNext4 = ctx.R0 + 2;
                    uint srcAddr4 = ctx.R0;
                    ctx.R0 = srcNext4;
                    ctx.R3 = LibRecomp.ARM9.Loads.Halfword(srcAddr4);
                    uint dstNext3 = ctx.R1 + 2;
                    NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R3);
                    ctx.R1 = dstNext3;
                    uint countBefore4 = ctx.R2;
                    uint stepOperand4 = 2;
                    uint countAfter4 = countBefore4 - stepOperand4;
                    ctx.N = (int)countAfter4 < 0;
                    ctx.Z = countAfter4 == 0;
                    ctx.C = countBefore4 >= stepOperand4;
                    ctx.V = (int)((countBefore4 ^ stepOperand4) & (countBefore4 ^ countAfter4)) < 0;
                    ctx.R2 = countAfter4;
                    // Exactly two bytes were left and both are now copied, so the method returns.
                    if (ctx.Z) {
                        uint returnTarget5 = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget5, (returnTarget5 & 1) != 0);
                        if ((returnTarget5 & ~1U) != save_0x1FF9A5C) {
                            switch (returnTarget5 & ~1U) {
                                case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                                case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                                case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                                case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                                case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                                case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                                case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                                case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                                case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                                case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                            }
                            if ((returnTarget5 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9B3C, returnTarget5);
                            uint savedLr5 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget5);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr5, save_0x1FF9A5C);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                        return;
                    }
                }
                BLOCK_0x1FF9B40:
                NTRModern.ARM9.Scheduler.Cycles += 2;
                // R3 takes the count rounded down to a multiple of 4, and R2 keeps the 0 to 3 byte
                // remainder. Example: R2 = 11 gives R3 = 8, R2 = 3 and R12 = R1 + 8.
                uint wordCount = ctx.R2 & ~3U;
                ctx.Z = wordCount == 0;
                ctx.R3 = wordCount;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B60;
                }
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 - ctx.R3;
                uint wordCopyEnd = ctx.R3 + ctx.R1;
                ctx.R12 = wordCopyEnd;
                // Word loop: four bytes per pass until R1 reaches R12. On the path through the
                // alignment step above, every Word load and Write32 falls on a 4-byte boundary.
                BLOCK_0x1FF9B50:
                NTRModern.ARM9.Scheduler.Cycles += 4;
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01FF9B50);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01FF9B50);
                uint srcNext5 = ctx.R0 + 4;
                uint srcAddr5 = ctx.R0;
                ctx.R0 = srcNext5;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(srcAddr5);
                uint dstNext4 = ctx.R1 + 4;
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
                ctx.R1 = dstNext4;
                uint dstCurrent2 = ctx.R1;
                uint dstEnd2 = ctx.R12;
                uint endCompare2 = dstCurrent2 - dstEnd2;
                ctx.C = dstCurrent2 >= dstEnd2;
                ctx.V = (int)((dstCurrent2 ^ dstEnd2) & (dstCurrent2 ^ endCompare2)) < 0;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                    goto BLOCK_0x1FF9B50;
                }
                BLOCK_0x1FF9B60:
                NTRModern.ARM9.Scheduler.Cycles += 3;
                // Bit 1 of the 0 to 3 byte remainder calls for one more halfword. The next
                // destination address is computed either way, but it is stored only when the
                // halfword is copied.
                uint halfRemainBit = ctx.R2 & 2;
                ctx.Z = halfRemainBit == 0;
                if (!ctx.Z) {
                    uint srcNext6 = ctx.R0 + 2;
                    uint srcAddr6 = ctx.R0;
                    ctx.R0 = srcNext6;
                    ctx.R3 = LibRecomp.ARM9.Loads.Halfword(srcAddr6);
                }
                uint dstNext5 = ctx.R1 + 2;
                if (!ctx.Z) {
                    NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R3);
                    ctx.R1 = dstNext5;
                }
                BLOCK_0x1FF9B6C:
                NTRModern.ARM9.Scheduler.Cycles += 2;
                // Bit 0 of R2 shows whether one final byte is owed. On the halfword and word
                // paths, R2 holds the remainder itself rather than an offset below it as on the
                // shifting path.
                uint trailingBit2 = ctx.R2 & 1;
                ctx.N = (int)trailingBit2 < 0;
                ctx.Z = trailingBit2 == 0;
                if (ctx.Z) {
                    uint returnTarget6 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget6, (returnTarget6 & 1) != 0);
                    if ((returnTarget6 & ~1U) != save_0x1FF9A5C) {
                        switch (returnTarget6 & ~1U) {
                            case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                            case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                            case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                            case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                            case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                            case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                            case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                            case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                            case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                            case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                        }
                        if ((returnTarget6 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9B70, returnTarget6);
                        uint savedLr6 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget6);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr6, save_0x1FF9A5C);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                    return;
                }
                NTRModern.ARM9.Scheduler.Cycles += 7;
                // Merges the last byte: the destination halfword keeps its high byte and takes the
                // low byte of the halfword at R0. Example: destination 0x5678 and source 0x9ABC
                // give 0x56BC. R0 and R2 end up holding the stored value and the kept high byte
                // instead of a pointer and a count.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R2 = ctx.R2 & 0xFF00;
                ctx.R0 = ctx.R0 & 0xFF;
                ctx.R0 = ctx.R2 | ctx.R0;
                NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // Final exit, with the same return dispatch as the others.
                uint returnTarget7 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget7, (returnTarget7 & 1) != 0);
                if ((returnTarget7 & ~1U) != save_0x1FF9A5C) {
                    switch (returnTarget7 & ~1U) {
                        case 0x01FF9AA0: goto BLOCK_0x1FF9AA0;
                        case 0x01FF9AC0: goto BLOCK_0x1FF9AC0;
                        case 0x01FF9AD8: goto BLOCK_0x1FF9AD8;
                        case 0x01FF9AF4: goto BLOCK_0x1FF9AF4;
                        case 0x01FF9B0C: goto BLOCK_0x1FF9B0C;
                        case 0x01FF9B20: goto BLOCK_0x1FF9B20;
                        case 0x01FF9B40: goto BLOCK_0x1FF9B40;
                        case 0x01FF9B50: goto BLOCK_0x1FF9B50;
                        case 0x01FF9B60: goto BLOCK_0x1FF9B60;
                        case 0x01FF9B6C: goto BLOCK_0x1FF9B6C;
                    }
                    if ((returnTarget7 & ~1U) - 0x01FF9A62 <= 0x12D) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9A60", 0x01FF9B8C, returnTarget7);
                    uint savedLr7 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget7);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr7, save_0x1FF9A5C);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) == 1 ? 1U : 0U) << 5, 0xFF);
                return;
            }
        }
    }
}
