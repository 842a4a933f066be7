/*
 * Four Thumb routines run against a shared RecompContext, adding to Scheduler.Cycles as they
 * fetch, load and branch and calling HandleEvents at entry once the count reaches NextEvent. The
 * first picks one of two callees from bit 2 of the halfword at R0+172. The middle two store a
 * constant word at R0, build an argument for a callee and return R0 unchanged. The last folds two
 * halfword sources into current, newly set and repeat masks plus a countdown, all held in fixed
 * memory. On return, each compares the target address with the entry LR: a match writes the T bit
 * and returns, a label address re-enters the routine, another address inside the routine throws
 * JumpError, and anything else goes through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        #region Address map

        public static partial class Original {
            public static void FUN_02024BE4(RecompContext ctx) {
                NoteEntry(0x02024BE4);
                // Caller's return address with the Thumb bit cleared; each epilogue compares the
                // popped or LR target against it to recognise a plain return.
                UInt32 new_value = ctx.R14 & 0xFFFFFFFE;

                // 0x02024BF6 and 0x02024BFC follow the two calls, and 0x02024BF8 starts the else
                // path, so a suspended run re-enters past the prologue without pushing again.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02024BF6)) goto L0;
                    if (TakePendingResume(0x02024BF8)) goto L1;
                    if (TakePendingResume(0x02024BFC)) goto L2;
                }
                Scheduler.Cycles += FetchCycles(0x02024BE0, 7, true);
                NoteBlock(ctx, 0x02024BE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02024BE4);
                UInt32 R13_0 = ctx.R13;
                // Adding ~7U is subtracting 8 in 32-bit wraparound, reserving two words for R3 and
                // LR; SP is written back only after both stores.
                UInt32 R13_1 = R13_0 + ~7U;
                Memory.Write32(R13_1, ctx.R3);
                Memory.Write32(R13_1 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(R13_1, 2, true);
                ctx.R13 = R13_0 + ~7U;
                ctx.R1 = ctx.R0;
                UInt32 op1_1 = ctx.R1;
                UInt32 op2_1 = 172;
                UInt32 new_value_1 = unchecked(op1_1 + op2_1);
                ctx.V = ((Int32)((op1_1 ^ new_value_1) & (op2_1 ^ new_value_1)) < 0);
                ctx.R1 = new_value_1;
                // Example: halfword 0x0004 shifted left 29 is 0x80000000, then right 31 gives 1,
                // so FUN_020D6220 runs; 0x0003 gives 0 and Z sends control to L1.
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R1 = unchecked(ctx.R1 << 29);
                UInt32 new_value_2 = unchecked(ctx.R1 >> 31);
                ctx.N = ((Int32)new_value_2 < 0);
                ctx.Z = (new_value_2 == 0);
                // Carry is the last bit shifted out by the right shift, which is bit 1 of the
                // loaded halfword.
                ctx.C = ((ctx.R1 & 0x40000000) != 0);
                ctx.R1 = new_value_2;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02024BF8, true);
                    goto L1;
                }
                Scheduler.Cycles += FetchCycles(0x02024BE0, 2, true);
                Scheduler.Cycles += JumpCycles(0x020D6220, true);
                // The odd LR marks a Thumb return to 0x02024BF6, the same address PushActiveCall
                // records so an unwind can come back here.
                ctx.R14 = 0x02024BF7;
                PushActiveCall(0x02024BF6);
                Funcs.FUN_020D6220(ctx);
                PopActiveCall();
                // While unwinding, the routine returns at once unless this call site is the resume
                // target, in which case it falls into L0.
                if (IsUnwinding && !TryResumeAt(0x02024BF6)) return;
                L0:
                Scheduler.Cycles += 1 + FetchCycles(0x02024BE0, 1, true);
                UInt32 address = ctx.R13;
                UInt32 address_1 = address;
                // R3 is restored and the popped PC stays in new_value_3 rather than going straight
                // into a register, so it can be checked first.
                ctx.R3 = Memory.Read32(address_1);
                UInt32 new_value_3 = Memory.Read32(address_1 + 4);
                Scheduler.Cycles -= SequentialSaving(address_1, 2, false);
                ctx.R13 = address + 8;
                Scheduler.Cycles += JumpCycles(new_value_3, (new_value_3 & 1) != 0);
                // Example: a popped 0x02024BFA gives 0x02024BFA - 0x02024BE6 = 20 < 24 and throws,
                // while 0x02024BE4 wraps to a huge value and goes to IndirectJump.
                if ((new_value_3 & 0xFFFFFFFE) != new_value) {
                    if ((new_value_3 & 0xFFFFFFFE) == 0x02024BF8) goto L1;
                    if ((new_value_3 & 0xFFFFFFFE) - 0x02024BE6U < 24) throw JumpError("FUN_02024BE4", 0x02024BF6, new_value_3);
                    UInt32 tmp = ctx.R14;
                    IndirectJump(ctx, new_value_3);
                    TailJump(ctx, tmp, new_value);
                }
                // Bit 0 of the return address is copied into CPSR bit 5 (T), so execution continues
                // in the caller's instruction set.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((new_value_3 & 1) << 5), 255);
                return;
                // Reached when bit 2 is clear, or when a popped PC equals 0x02024BF8.
                L1:
                Scheduler.Cycles += FetchCycles(0x02024BE0, 2, true);
                Scheduler.Cycles += JumpCycles(0x020D6830, true);
                ctx.R14 = 0x02024BFD;
                PushActiveCall(0x02024BFC);
                Funcs.FUN_020D6830(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02024BFC)) return;
                L2:
                Scheduler.Cycles += 1 + FetchCycles(0x02024BE0, 1, true);
                UInt32 address_2 = ctx.R13;
                UInt32 address_3 = address_2;
                ctx.R3 = Memory.Read32(address_3);
                UInt32 new_value_4 = Memory.Read32(address_3 + 4);
                Scheduler.Cycles -= SequentialSaving(address_3, 2, false);
                ctx.R13 = address_2 + 8;
                Scheduler.Cycles += JumpCycles(new_value_4, (new_value_4 & 1) != 0);
                // A popped 0x02024BF8 here re-enters L1 and calls FUN_020D6830 again; errors
                // report the second call site.
                if ((new_value_4 & 0xFFFFFFFE) != new_value) {
                    if ((new_value_4 & 0xFFFFFFFE) == 0x02024BF8) goto L1;
                    if ((new_value_4 & 0xFFFFFFFE) - 0x02024BE6U < 24) throw JumpError("FUN_02024BE4", 0x02024BFC, new_value_4);
                    UInt32 tmp_1 = ctx.R14;
                    IndirectJump(ctx, new_value_4);
                    TailJump(ctx, tmp_1, new_value);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((new_value_4 & 1) << 5), 255);
            }

            public static void FUN_02024C00(RecompContext ctx) {
                NoteEntry(0x02024C00);
                UInt32 new_value = ctx.R14 & 0xFFFFFFFE;
                // There is only one resume point, after the call, so a matching resume skips the
                // prologue and both stores.
                if (!HasPendingResume || !TakePendingResume(0x02024C10)) {
                    Scheduler.Cycles += FetchCycles(0x02024C00, 8, true);
                    NoteBlock(ctx, 0x02024C00);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        HandleEvents(ctx, 0x02024C00);
                    UInt32 R13_0 = ctx.R13;
                    UInt32 R13_1 = R13_0 + ~7U;
                    Memory.Write32(R13_1, ctx.R4);
                    Memory.Write32(R13_1 + 4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(R13_1, 2, true);
                    ctx.R13 = R13_0 + ~7U;
                    // R4 is the pushed register, so the object pointer survives the call and is
                    // restored to R0 afterwards.
                    ctx.R4 = ctx.R0;
                    Scheduler.Cycles += ReadWordCycles(0x02024C14);
                    ctx.R0 = 0x020FAA7C;
                    // R1 goes to offset 4 first, then the constant word to offset 0.
                    Memory.Write32(ctx.R4 + 4, ctx.R1);
                    Memory.Write32(ctx.R4, ctx.R0);
                    UInt32 op1_1 = ctx.R4;
                    UInt32 op2_1 = 4;
                    // R0+4 becomes the callee's argument; flags are set as by ADDS.
                    UInt32 new_value_1 = unchecked(op1_1 + op2_1);
                    ctx.N = ((Int32)new_value_1 < 0);
                    ctx.Z = (new_value_1 == 0);
                    ctx.C = new_value_1 < op1_1;
                    ctx.V = ((Int32)((op1_1 ^ new_value_1) & (op2_1 ^ new_value_1)) < 0);
                    ctx.R0 = new_value_1;
                    Scheduler.Cycles += JumpCycles(0x02024F78, true);
                    ctx.R14 = 0x02024C11;
                    PushActiveCall(0x02024C10);
                    Funcs.FUN_02024F78(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02024C10)) return;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x02024C00, 2, true);
                UInt32 op1_2 = ctx.R4;
                UInt32 op2_2 = 0;
                // Adding zero copies R4 into R0 so the caller gets back the pointer it passed; C
                // and V always come out false.
                UInt32 new_value_2 = unchecked(op1_2 + op2_2);
                ctx.N = ((Int32)new_value_2 < 0);
                ctx.Z = (new_value_2 == 0);
                ctx.C = new_value_2 < op1_2;
                ctx.V = ((Int32)((op1_2 ^ new_value_2) & (op2_2 ^ new_value_2)) < 0);
                ctx.R0 = new_value_2;
                UInt32 address = ctx.R13;
                UInt32 address_1 = address;
                ctx.R4 = Memory.Read32(address_1);
                UInt32 new_value_3 = Memory.Read32(address_1 + 4);
                Scheduler.Cycles -= SequentialSaving(address_1, 2, false);
                ctx.R13 = address + 8;
                Scheduler.Cycles += JumpCycles(new_value_3, (new_value_3 & 1) != 0);
                if ((new_value_3 & 0xFFFFFFFE) != new_value) {
                    // No labels exist here, so any popped PC from 0x02024C02 to 0x02024C17 that
                    // isn't the entry return throws.
                    if ((new_value_3 & 0xFFFFFFFE) - 0x02024C02U < 22) throw JumpError("FUN_02024C00", 0x02024C12, new_value_3);
                    UInt32 tmp = ctx.R14;
                    IndirectJump(ctx, new_value_3);
                    TailJump(ctx, tmp, new_value);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((new_value_3 & 1) << 5), 255);
            }

            public static void FUN_02024C18(RecompContext ctx) {
                NoteEntry(0x02024C18);
                UInt32 new_value = ctx.R14 & 0xFFFFFFFE;
                if (!HasPendingResume || !TakePendingResume(0x02024C2C)) {
                    // The prologue block spans two fetch regions and is charged as 4 fetches at
                    // 0x02024C00 plus 6 at 0x02024C20.
                    Scheduler.Cycles += FetchCycles(0x02024C00, 4, true) + FetchCycles(0x02024C20, 6, true);
                    NoteBlock(ctx, 0x02024C18);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        HandleEvents(ctx, 0x02024C18);
                    UInt32 R13_0 = ctx.R13;
                    UInt32 R13_1 = R13_0 + ~7U;
                    Memory.Write32(R13_1, ctx.R4);
                    Memory.Write32(R13_1 + 4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(R13_1, 2, true);
                    ctx.R13 = R13_0 + ~7U;
                    ctx.R4 = ctx.R0;
                    Scheduler.Cycles += ReadWordCycles(0x02024C30);
                    ctx.R0 = 0x020FAA7C;
                    Scheduler.Cycles += ReadWordCycles(0x02024C34);
                    ctx.R1 = 0x021218DC;
                    // Only offset 0 is written; the word at offset 4 is read back as an index.
                    Memory.Write32(ctx.R4, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    // Each index step is 32 bytes: index 3 gives 0x021218DC + 0x60 = 0x0212193C,
                    // and indexes of 0x08000000 or more lose high bits in the shift.
                    ctx.R0 = unchecked(ctx.R0 << 5);
                    UInt32 op1_2 = ctx.R1;
                    UInt32 op2_2 = ctx.R0;
                    UInt32 new_value_1 = unchecked(op1_2 + op2_2);
                    ctx.N = ((Int32)new_value_1 < 0);
                    ctx.Z = (new_value_1 == 0);
                    ctx.C = new_value_1 < op1_2;
                    ctx.V = ((Int32)((op1_2 ^ new_value_1) & (op2_2 ^ new_value_1)) < 0);
                    ctx.R0 = new_value_1;
                    Scheduler.Cycles += JumpCycles(0x02024F0C, true);
                    ctx.R14 = 0x02024C2D;
                    PushActiveCall(0x02024C2C);
                    Funcs.FUN_02024F0C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02024C2C)) return;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x02024C20, 2, true);
                // As in FUN_02024C00, R0 is set back to the original pointer with flags from ADDS
                // #0.
                UInt32 op1_3 = ctx.R4;
                UInt32 op2_3 = 0;
                UInt32 new_value_2 = unchecked(op1_3 + op2_3);
                ctx.N = ((Int32)new_value_2 < 0);
                ctx.Z = (new_value_2 == 0);
                ctx.C = new_value_2 < op1_3;
                ctx.V = ((Int32)((op1_3 ^ new_value_2) & (op2_3 ^ new_value_2)) < 0);
                ctx.R0 = new_value_2;
                UInt32 address = ctx.R13;
                UInt32 address_1 = address;
                ctx.R4 = Memory.Read32(address_1);
                UInt32 new_value_3 = Memory.Read32(address_1 + 4);
                Scheduler.Cycles -= SequentialSaving(address_1, 2, false);
                ctx.R13 = address + 8;
                Scheduler.Cycles += JumpCycles(new_value_3, (new_value_3 & 1) != 0);
                if ((new_value_3 & 0xFFFFFFFE) != new_value) {
                    // Popped targets from 0x02024C1A to 0x02024C37 throw, since the routine has no
                    // labels.
                    if ((new_value_3 & 0xFFFFFFFE) - 0x02024C1AU < 30) throw JumpError("FUN_02024C18", 0x02024C2E, new_value_3);
                    UInt32 tmp = ctx.R14;
                    IndirectJump(ctx, new_value_3);
                    TailJump(ctx, tmp, new_value);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((new_value_3 & 1) << 5), 255);
            }

            public static void FUN_02024C38(RecompContext ctx) {
                NoteEntry(0x02024C38);
                UInt32 new_value = ctx.R14 & 0xFFFFFFFE;

                // There are no calls here; L0, L1 and L2 are only reachable as resume points or as
                // LR targets matched in the epilogues.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02024C8C)) goto L0;
                    if (TakePendingResume(0x02024C98)) goto L1;
                    if (TakePendingResume(0x02024CB0)) goto L2;
                }
                // All 36 straight-line fetches across three regions are charged up front, and each
                // branch then adds its own fetches.
                Scheduler.Cycles += FetchCycles(0x02024C20, 4, true) + FetchCycles(0x02024C40, 16, true) + FetchCycles(0x02024C60, 16, true);
                NoteBlock(ctx, 0x02024C38);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02024C38);
                Scheduler.Cycles += ReadWordCycles(0x02024CB4);
                ctx.R0 = 0x04000130;
                Scheduler.Cycles += ReadWordCycles(0x02024CB8);
                ctx.R1 = 0x02FFFFA8;
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1);
                // R2 is the OR of both sources, so after the XOR with 0x2FFF (0x02FFFFA8 >> 12)
                // and the mask, a bit in R0 is set only where both sources had it clear; for
                // example OR 0x03FF gives 0x2C00.
                ctx.R2 = unchecked(ctx.R2 | ctx.R0);
                ctx.R0 = unchecked(ctx.R1 >> 12);
                ctx.R2 = unchecked(ctx.R2 ^ ctx.R0);
                ctx.R0 = unchecked(ctx.R0 & ctx.R2);
                ctx.R0 = unchecked(ctx.R0 << 16);
                ctx.R0 = unchecked(ctx.R0 >> 16);
                // When bit 5 is set, bit 4 is cleared, and when bit 6 is set, bit 7 is cleared:
                // 0x0030 becomes 0x0020 and 0x00C0 becomes 0x0040.
                ctx.R1 = 0x20;
                ctx.R1 = unchecked(ctx.R1 & ctx.R0);
                // The value is 0 or 0x20, so the arithmetic shift gives 0 or 0x10 with no sign
                // fill.
                ctx.R1 = unchecked((uint)((Int32)ctx.R1 >> 1));
                ctx.R2 = ~ctx.R1;
                ctx.R1 = 0x40;
                ctx.R1 = unchecked(ctx.R1 & ctx.R0);
                ctx.R1 = unchecked(ctx.R1 << 1);
                ctx.R1 = ~ctx.R1;
                ctx.R0 = unchecked(ctx.R0 & ctx.R1);
                ctx.R0 = unchecked(ctx.R0 & ctx.R2);
                Scheduler.Cycles += ReadWordCycles(0x02024CBC);
                ctx.R1 = 0x0212919C;
                ctx.R0 = unchecked(ctx.R0 << 16);
                ctx.R0 = unchecked(ctx.R0 >> 16);
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R3 = ctx.R0;
                // R3 keeps the bits set now but clear in the previous mask at 0x0212919C: previous
                // 0x0001 and current 0x0003 give 0x0002.
                ctx.R2 = unchecked(ctx.R2 ^ ctx.R0);
                ctx.R3 = unchecked(ctx.R3 & ctx.R2);
                Scheduler.Cycles += ReadWordCycles(0x02024CC0);
                ctx.R2 = 0x0212919A;
                // The current mask is stored as next call's previous mask, and the newly set bits
                // go to 0x0212919A.
                Memory.Write16(ctx.R1, (UInt16)ctx.R0);
                Memory.Write16(ctx.R2, (UInt16)ctx.R3);
                // Reading back the halfword just written gives R3 truncated to 16 bits for the
                // zero test.
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R3 = 0;
                Scheduler.Cycles += ReadWordCycles(0x02024CC4);
                ctx.R1 = 0x0212919E;
                UInt32 op1 = ctx.R2;
                ctx.Z = (op1 == 0);
                // 0x0212919E is cleared on every call before it can receive newly set bits or a
                // repeat.
                Memory.Write16(ctx.R1, (UInt16)ctx.R3);
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02024C8C, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x02024C80, 6, true);
                    // On new bits, 0x0212919E takes them and the countdown at 0x02129198 is loaded
                    // with 8 times the halfword at 0x020FAC9C; a value of 5 gives 40.
                    Memory.Write16(ctx.R1, (UInt16)ctx.R2);
                    Scheduler.Cycles += ReadWordCycles(0x02024CC8);
                    ctx.R1 = 0x020FAC9C;
                    ctx.R1 = Loads.Halfword(ctx.R1);
                    ctx.R2 = unchecked(ctx.R1 << 3);
                    Scheduler.Cycles += ReadWordCycles(0x02024CCC);
                    ctx.R1 = 0x02129198;
                    Memory.Write16(ctx.R1, (UInt16)ctx.R2);
                }
                // R0 still holds the current mask here.
                L0:
                Scheduler.Cycles += FetchCycles(0x02024C80, 2, true);
                UInt32 op1_1 = ctx.R0;
                UInt32 op2_1 = 0;
                UInt32 new_value_1 = unchecked(op1_1 - op2_1);
                ctx.Z = (new_value_1 == 0);
                ctx.C = op1_1 >= op2_1;
                ctx.V = ((Int32)((op1_1 ^ op2_1) & (op1_1 ^ new_value_1)) < 0);
                // With nothing held, the countdown is zeroed and the routine returns through R14,
                // since it never pushed anything.
                if (ctx.Z) {
                    Scheduler.Cycles += FetchCycles(0x02024C80, 4, true);
                    Scheduler.Cycles += ReadWordCycles(0x02024CCC);
                    ctx.R0 = 0x02129198;
                    UInt32 new_value_2 = 0;
                    ctx.N = ((Int32)new_value_2 < 0);
                    ctx.Z = (new_value_2 == 0);
                    ctx.R1 = new_value_2;
                    Memory.Write16(ctx.R0, (UInt16)ctx.R1);
                    UInt32 op1_2 = ctx.R14;
                    Scheduler.Cycles += JumpCycles(op1_2, (op1_2 & 1) != 0);
                    if ((op1_2 & 0xFFFFFFFE) != new_value) {
                        UInt32 new_value_3 = op1_2 & 0xFFFFFFFE;
                        switch (new_value_3) {
                            case 0x02024C8C:
                                goto L0;
                            case 0x02024C98:
                                goto L1;
                            case 0x02024CB0:
                                goto L2;
                        }
                        // 0x02024C3A + 150 covers the targets up to 0x02024CCF; label addresses
                        // are matched by the switch before this check.
                        if ((op1_2 & 0xFFFFFFFE) - 0x02024C3AU < 150) throw JumpError("FUN_02024C38", 0x02024C96, op1_2);
                        UInt32 tmp = ctx.R14;
                        IndirectJump(ctx, op1_2);
                        TailJump(ctx, tmp, new_value);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                    return;
                } else {
                    Scheduler.Cycles += JumpCycles(0x02024C98, true);
                }
                // Every call with bits held decrements the countdown, including the call that
                // loaded it; with a value of 5, the first repeat comes on the 40th call and then
                // on every 5th call after that.
                L1:
                Scheduler.Cycles += FetchCycles(0x02024C80, 4, true) + FetchCycles(0x02024CA0, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x02024CCC);
                ctx.R2 = 0x02129198;
                ctx.R1 = Loads.Halfword(ctx.R2);
                // A countdown already at 0 is stored as 0xFFFF, so it then needs 65535 more
                // decrements.
                ctx.R1 = ctx.R1 - 1;
                Memory.Write16(ctx.R2, (UInt16)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2);
                UInt32 op1_3 = ctx.R1;
                UInt32 op2_3 = 0;
                UInt32 new_value_4 = unchecked(op1_3 - op2_3);
                ctx.N = ((Int32)new_value_4 < 0);
                ctx.Z = (new_value_4 == 0);
                ctx.C = op1_3 >= op2_3;
                ctx.V = ((Int32)((op1_3 ^ op2_3) & (op1_3 ^ new_value_4)) < 0);
                // On reaching zero, the countdown reloads with the unscaled value and 0x0212919E
                // gets the whole current mask, replacing any newly set bits stored earlier in the
                // call.
                if (ctx.Z) {
                    Scheduler.Cycles += FetchCycles(0x02024CA0, 5, true);
                    Scheduler.Cycles += ReadWordCycles(0x02024CC8);
                    ctx.R1 = 0x020FAC9C;
                    ctx.R1 = Loads.Halfword(ctx.R1);
                    Memory.Write16(ctx.R2, (UInt16)ctx.R1);
                    Scheduler.Cycles += ReadWordCycles(0x02024CC4);
                    ctx.R1 = 0x0212919E;
                    Memory.Write16(ctx.R1, (UInt16)ctx.R0);
                } else {
                    Scheduler.Cycles += JumpCycles(0x02024CB0, true);
                }
                L2:
                UInt32 op1_4;
                UInt32 new_value_5;
                // A plain return leaves through the first test; 0x02024CB0 is L2 itself, so that
                // target repeats the loop, while the L0 and L1 addresses re-enter those blocks.
                do {
                    Scheduler.Cycles += FetchCycles(0x02024CA0, 1, true);
                    op1_4 = ctx.R14;
                    Scheduler.Cycles += JumpCycles(op1_4, (op1_4 & 1) != 0);
                    if ((op1_4 & 0xFFFFFFFE) == new_value) {
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                        return;
                    }
                    new_value_5 = op1_4 & 0xFFFFFFFE;
                    switch (new_value_5) {
                        case 0x02024C8C:
                            goto L0;
                        case 0x02024C98:
                            goto L1;
                    }
                } while (new_value_5 == 0x02024CB0);
                // Targets left over inside the routine's range throw, and the others are handed to
                // IndirectJump and TailJump.
                if ((op1_4 & 0xFFFFFFFE) - 0x02024C3AU < 150) throw JumpError("FUN_02024C38", 0x02024CB0, op1_4);
                UInt32 tmp_1 = ctx.R14;
                IndirectJump(ctx, op1_4);
                TailJump(ctx, tmp_1, new_value);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
        }

        #endregion
    }
}
