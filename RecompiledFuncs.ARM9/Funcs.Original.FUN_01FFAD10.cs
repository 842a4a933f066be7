/*
 * Decodes a 16-bit selector in R3 into 32-bit words at the output pointer in R0, choosing one of
 * two record formats by bit 15 and returning 0 or 1 in R0. With bit 15 set, the low 15 bits index
 * 6-byte records at R1. Nine words at R0 are cleared, then a ±4096 value and the record's two
 * other halfwords (possibly negated) are scattered to word slots named by a 4-byte entry of a byte
 * table. With bit 15 clear, the low 15 bits index 10-byte records at R2, and five halfwords are
 * split into their upper bits and a packed 13-bit signed value built from their low 3 bits. R3–R6
 * are saved on the stack and restored on both exits, R1 and R2 are left changed, and cycle
 * counting plus the resume labels L0–L4 let a pending resume re-enter mid-block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_01FFAD10(RecompContext ctx) {
                NoteEntry(33533200u);
                // The entry link with bit 0 cleared; both exits compare R14 against it to decide
                // between a plain return and a jump elsewhere.
                uint returnAddress = ctx.R14 & 4294967294U;
                // A pending resume jumps straight to its saved block label, skipping the prologue,
                // so the stack push is not repeated.
                if (HasPendingResume) {
                    if (TakePendingResume(33533270u)) goto L0;
                    if (TakePendingResume(33533272u)) goto L1;
                    if (TakePendingResume(33533304u)) goto L2;
                    if (TakePendingResume(33533324u)) goto L3;
                    if (TakePendingResume(33533338u)) goto L4;
                }
                Scheduler.Cycles += 6;
                NoteBlock(ctx, 33533200u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33533200u);
                uint stackPointer = ctx.R13;
                // R3–R6 go to the 16 bytes just below SP, lowest register at the lowest address,
                // and SP then drops by 16.
                uint pushAddress = stackPointer - 16u;
                Memory.Write32(pushAddress, ctx.R3);
                Memory.Write32(pushAddress + 4u, ctx.R4);
                Memory.Write32(pushAddress + 8u, ctx.R5);
                Memory.Write32(pushAddress + 12u, ctx.R6);
                Scheduler.Cycles -= SequentialSaving((pushAddress), 4, true);
                ctx.R13 = stackPointer - 16u;
                ctx.R4 = 2u;
                // 2 << 14 is 32768, the bit-15 mask; R4 still holds it at L4, where R4 − 1 = 32767
                // masks the index.
                ctx.R4 = ctx.R4 << 14;
                ctx.R5 = ctx.R3;
                uint modeBit = ctx.R5 & ctx.R4;
                ctx.Z = modeBit == 0u;
                // Bit 15 clear selects the 10-byte record format at L4.
                if (ctx.Z) {
                    Scheduler.Cycles += 2;
                    goto L4;
                }
                Scheduler.Cycles += 27;
                ctx.R2 = 0u;
                // Clearing words R0 through R0+32 first means any slot the table entry does not
                // name reads as 0.
                Memory.Write32(ctx.R0 + 32u, ctx.R2);
                Memory.Write32(ctx.R0 + 28u, ctx.R2);
                Memory.Write32(ctx.R0 + 24u, ctx.R2);
                Memory.Write32(ctx.R0 + 20u, ctx.R2);
                Memory.Write32(ctx.R0 + 16u, ctx.R2);
                Memory.Write32(ctx.R0 + 12u, ctx.R2);
                Memory.Write32(ctx.R0 + 8u, ctx.R2);
                Memory.Write32(ctx.R0 + 4u, ctx.R2);
                Memory.Write32(ctx.R0, ctx.R2);
                // The index is R3 & 32767 times 6, built as R3 * 3 then doubled; selector 32770
                // gives index 2, offset 12, so the record starts at R1 + 12.
                ctx.R2 = ctx.R4 - 1u;
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = ctx.R3 << 1;
                ctx.R2 = ctx.R3 + ctx.R2;
                ctx.R5 = ctx.R2 << 1;
                ctx.R2 = ctx.R1 + ctx.R5;
                // Record layout: flag halfword at +0, a value at +2 kept in R4, and a value at +4
                // kept in R3, all sign-extended.
                ctx.R5 = SignedHalfword(ctx.R1 + ctx.R5);
                ctx.R3 = 2u;
                ctx.R4 = SignedHalfword(ctx.R2 + ctx.R3);
                ctx.R3 = 4u;
                ctx.R1 = 15u;
                uint addLeft = ctx.R5;
                uint addRight = 0u;
                // Adding zero clears V; R6 then keeps the flag halfword's low nibble as the table
                // entry number.
                uint addSum = addLeft + addRight;
                ctx.V = (int)((addLeft ^ addSum) & (addRight ^ addSum)) < 0;
                ctx.R6 = addSum;
                ctx.R6 = ctx.R6 & ctx.R1;
                ctx.R1 = 16u;
                ctx.R3 = SignedHalfword(ctx.R2 + ctx.R3);
                // Flag bit 4 picks the sign: set gives R5 = 4294963200, the 32-bit pattern of
                // −4096; clear falls to L0, where 16 << 8 gives 4096.
                uint flag16 = ctx.R5 & ctx.R1;
                ctx.Z = flag16 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 2;
                }
                else {
                    Scheduler.Cycles += 3;
                    ctx.R5 = 4294963200u;
                    Scheduler.Cycles += 2;
                    goto L1;
                }
                L0: Scheduler.Cycles += 1;
                ctx.R5 = ctx.R1 << 8;
                L1: Scheduler.Cycles += 17;
                // R1 = nibble * 4 serves both as the word offset for the ±4096 value and as the
                // offset of the 4-byte table entry; nibble 5 writes R0+20 and reads table bytes 20
                // to 23.
                ctx.R1 = ctx.R6 << 2;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
                // Entry byte 0 names the word slot for the +2 value; each table byte is shifted
                // left 2 to become a byte offset from R0.
                ctx.R5 = 34482664u;
                ctx.R5 = Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R5 = ctx.R5 << 2;
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R4);
                // Entry byte 1 receives the +4 value before any negation.
                ctx.R5 = 34482665u;
                ctx.R5 = Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R5 = ctx.R5 << 2;
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R3);
                ctx.R5 = 0u;
                // Flag bit 5 negates R3 before entry byte 2 uses it, so the slots for bytes 1 and
                // 2 can hold opposite signs of one value.
                ctx.R6 = SignedHalfword(ctx.R2 + ctx.R5);
                ctx.R5 = 32u;
                uint flag32 = ctx.R5 & ctx.R6;
                ctx.Z = flag32 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 2;
                }
                else {
                    Scheduler.Cycles += 1;
                    uint negateSource = ctx.R3;
                    uint negateZero = 0u;
                    uint negateResult = negateZero - negateSource;
                    ctx.V = (int)((negateZero ^ negateSource) & (negateZero ^ negateResult)) < 0;
                    ctx.R3 = negateResult;
                }
                L2: Scheduler.Cycles += 10;
                ctx.R5 = 34482666u;
                ctx.R5 = Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R5 = ctx.R5 << 2;
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R3);
                ctx.R3 = 0u;
                // Flag bit 6 negates R4, the +2 value, before entry byte 3 uses it.
                ctx.R3 = SignedHalfword(ctx.R2 + ctx.R3);
                ctx.R2 = 64u;
                uint flag64 = ctx.R2 & ctx.R3;
                ctx.Z = flag64 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 2;
                }
                else {
                    Scheduler.Cycles += 1;
                    uint negateSource2 = ctx.R4;
                    uint negateZero2 = 0u;
                    uint negateResult2 = negateZero2 - negateSource2;
                    ctx.V = (int)((negateZero2 ^ negateSource2) & (negateZero2 ^ negateResult2)) < 0;
                    ctx.R4 = negateResult2;
                }
                L3: Scheduler.Cycles += 9;
                ctx.R2 = 34482667u;
                ctx.R1 = Memory.Read8(ctx.R2 + ctx.R1);
                uint shiftedIndex = ctx.R1 << 2;
                // C mirrors the carry of a left shift by 2, bit 30 of the pre-shift value, which
                // is 0 for a byte.
                ctx.C = (ctx.R1 & 1073741824u) != 0u;
                ctx.R1 = shiftedIndex;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
                // This format returns 0, with N cleared and Z set.
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
                // Restores R3–R6 from the stack and releases the 16 bytes.
                uint popStack = ctx.R13;
                uint popAddress = popStack;
                ctx.R3 = Memory.Read32((popAddress));
                ctx.R4 = Memory.Read32((popAddress + 4u));
                ctx.R5 = Memory.Read32((popAddress + 8u));
                ctx.R6 = Memory.Read32((popAddress + 12u));
                Scheduler.Cycles -= SequentialSaving(popAddress, 4, false);
                ctx.R13 = popStack + 16u;
                uint linkTarget = ctx.R14;
                Scheduler.Cycles += JumpCycles(linkTarget, (linkTarget & 1u) != 0u);
                // A changed link is matched against this function's labels; an unmatched address
                // inside the function body throws, and any other goes to IndirectJump then
                // TailJump.
                if ((linkTarget & 4294967294U) != returnAddress) {
                    uint target = linkTarget & 4294967294U;
                    switch (target) {
                        case 33533270u: goto L0;
                        case 33533272u: goto L1;
                        case 33533304u: goto L2;
                        case 33533324u: goto L3;
                        case 33533338u: goto L4;
                        default: break;
                    }
                    // The body range here runs from 33533202 up to 33533467.
                    if ((linkTarget & 4294967294U) - 33533202u < 266u) throw JumpError("FUN_01FFAD10", 33533336u, linkTarget);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, linkTarget);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                // Copies R14 bit 0 into CPSR bit 5, the Thumb bit, so the return resumes in the
                // instruction state the link names.
                ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1u) << 5, 255);
                return;
                L4: Scheduler.Cycles += 56;
                // The index is R3 & 32767 times 10, built as R3 * 5 then doubled; index 3 gives
                // offset 30, so the record starts at R2 + 30.
                ctx.R1 = ctx.R4 - 1u;
                ctx.R3 = ctx.R3 & ctx.R1;
                ctx.R1 = ctx.R3 << 2;
                ctx.R1 = ctx.R3 + ctx.R1;
                ctx.R3 = ctx.R1 << 1;
                ctx.R4 = ctx.R2 + ctx.R3;
                ctx.R1 = 8u;
                // The halfword at +8 is read first because its low 3 bits become the top group of
                // the packed value.
                ctx.R6 = SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R2 = SignedHalfword(ctx.R2 + ctx.R3);
                ctx.R1 = 7u;
                ctx.R5 = ctx.R6;
                ctx.R3 = ctx.R2;
                ctx.R5 = ctx.R5 & ctx.R1;
                // Each stored word is a halfword shifted right arithmetically by 3, keeping its
                // sign: −9 gives −2.
                ctx.R2 = (uint)((int)ctx.R2 >> 3);
                ctx.R5 = ctx.R5 << 16;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = 2u;
                // Shifting left 16 then arithmetic right 13 moves the packed bits up 3 places to
                // make room for the next 3-bit group.
                ctx.R5 = (uint)((int)ctx.R5 >> 13);
                ctx.R3 = ctx.R3 & ctx.R1;
                // Final packing order, high to low: +8, +0, +2, +4, +6 halfword groups in bits
                // 12–14, 9–11, 6–8, 3–5 and 0–2.
                ctx.R3 = ctx.R3 | ctx.R5;
                ctx.R3 = ctx.R3 << 16;
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2);
                ctx.R5 = (uint)((int)ctx.R3 >> 13);
                ctx.R6 = (uint)((int)ctx.R6 >> 3);
                ctx.R3 = ctx.R2;
                ctx.R2 = (uint)((int)ctx.R2 >> 3);
                Memory.Write32(ctx.R0 + 4u, ctx.R2);
                ctx.R2 = 4u;
                ctx.R3 = ctx.R3 & ctx.R1;
                ctx.R3 = ctx.R3 | ctx.R5;
                ctx.R3 = ctx.R3 << 16;
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2);
                ctx.R5 = (uint)((int)ctx.R3 >> 13);
                // Word R0+16 holds the +8 halfword shifted right by 3.
                Memory.Write32(ctx.R0 + 16u, ctx.R6);
                uint addLeft2 = ctx.R2;
                uint addRight2 = 0u;
                // Adding zero clears V and leaves R3 as a copy of the +4 halfword.
                uint addSum2 = addLeft2 + addRight2;
                ctx.V = (int)((addLeft2 ^ addSum2) & (addRight2 ^ addSum2)) < 0;
                ctx.R3 = addSum2;
                ctx.R2 = (uint)((int)ctx.R2 >> 3);
                Memory.Write32(ctx.R0 + 8u, ctx.R2);
                ctx.R2 = 6u;
                ctx.R3 = ctx.R3 & ctx.R1;
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2);
                ctx.R3 = ctx.R3 | ctx.R5;
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = (uint)((int)ctx.R3 >> 13);
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R3;
                ctx.R1 = ctx.R1 << 16;
                // Sign-extends from bit 15, which is 0 here since only 15 bits were packed.
                ctx.R3 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = (uint)((int)ctx.R2 >> 3);
                Memory.Write32(ctx.R0 + 12u, ctx.R1);
                // Keeps bits 0–12 with bit 12 as the sign, so only the lowest bit of the +8 group
                // survives; with every low group equal to 1, 4681 packs, bit 12 is set, and −3511
                // is stored at R0+20.
                ctx.R1 = ctx.R3 << 19;
                uint signExtended = (uint)((int)ctx.R1 >> 19);
                ctx.C = (ctx.R1 & 262144u) != 0u;
                ctx.R1 = signExtended;
                Memory.Write32(ctx.R0 + 20u, ctx.R1);
                // This format returns 1, with N and Z cleared.
                uint result2 = 1u;
                ctx.N = (int)result2 < 0;
                ctx.Z = result2 == 0u;
                ctx.R0 = result2;
                uint popStack2 = ctx.R13;
                uint popAddress2 = popStack2;
                ctx.R3 = Memory.Read32((popAddress2));
                ctx.R4 = Memory.Read32((popAddress2 + 4u));
                ctx.R5 = Memory.Read32((popAddress2 + 8u));
                ctx.R6 = Memory.Read32((popAddress2 + 12u));
                Scheduler.Cycles -= SequentialSaving(popAddress2, 4, false);
                ctx.R13 = popStack2 + 16u;
                uint linkTarget2 = ctx.R14;
                Scheduler.Cycles += JumpCycles(linkTarget2, (linkTarget2 & 1u) != 0u);
                if ((linkTarget2 & 4294967294U) != returnAddress) {
                    uint target = linkTarget2 & 4294967294U;
                    switch (target) {
                        case 33533270u: goto L0;
                        case 33533272u: goto L1;
                        case 33533304u: goto L2;
                        case 33533324u: goto L3;
                        case 33533338u: goto L4;
                        default: break;
                    }
                    // The same body-range check as the first exit; only the address passed to
                    // JumpError differs.
                    if ((linkTarget2 & 4294967294U) - 33533202u < 266u) throw JumpError("FUN_01FFAD10", 33533446u, linkTarget2);
                    uint linkRegister2 = ctx.R14;
                    IndirectJump(ctx, linkTarget2);
                    TailJump(ctx, linkRegister2, returnAddress);
                }
                // The Thumb bit is again taken from R14 bit 0 before returning.
                ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
