/*
 * Four ARM9 routines run as C# against a shared RecompContext register set and the emulated
 * memory. One counts the set bits in the 64-bit value R1:R0, and one reports bit 31 of R1. One
 * sorts the R1:R0 bit pattern into five codes by its 0x7FF00000 exponent field and its remaining
 * bits, and one calls a function pointer read through a fixed table address. Each routine charges
 * fetches, literal loads and branches to the global Cycles counter, and runs HandleEvents once
 * Cycles reaches NextEvent. Each ends by comparing its return target with the R14 it had on entry.
 * In three of them, HasPendingResume and TakePendingResume let a resumed call jump straight to a
 * saved point inside the body.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 the number of set bits in the 64-bit value with high word R1 and low
            /// word R0. It uses the pairwise-sum method, doing each step as a 64-bit operation with
            /// carries between the words, and R4 and R5 serve as scratch saved on the stack.
            /// Example: R1:R0 = 0:0xFF becomes 0xAA after the first step, 0x44 after the second,
            /// 0x08 after the nibble step, and finally R0 = 8.
            /// </summary>
            public static void FUN_0200E290(RecompContext ctx)
            {
                NoteEntry(0x0200E290u);
                // Entry return address with the Thumb bit cleared; a later return to exactly this
                // address counts as an ordinary return to the caller.
                uint lr = ctx.R14 & ~1u;
                // The body has no branches, so the fetch cost of every instruction is charged up
                // front, one FetchCycles call per 32-byte block. The counts are 2-byte
                // instructions per block: 0x0200E290 to 0x0200E2A0 holds 8.
                Cycles += 1L + FetchCycles(0x0200E280u, 8, true) + FetchCycles(0x0200E2A0u, 16, true) + FetchCycles(0x0200E2C0u, 16, true) + FetchCycles(0x0200E2E0u, 11, true);
                NoteBlock(ctx, 0x0200E290u);
                // Pending scheduler events are serviced before any register or memory change, so
                // they see the state at routine entry.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200E290u);
                // Push R4 then R5 below SP, lower address first. SP moves only after both writes,
                // and Cycles drop by SequentialSaving for the two-word burst.
                uint _pushsp = ctx.R13;
                uint _pushbase = _pushsp - 8u;
                Write32(_pushbase + 0u, ctx.R4);
                Write32(_pushbase + 4u, ctx.R5);
                Cycles -= SequentialSaving(_pushbase, 2, true);
                ctx.R13 = _pushsp - 8u;
                // First step: R4 becomes the low word of the value shifted right by one, with bit
                // 0 of R1 carried into bit 31.
                ctx.R2 = ctx.R1 << 31;
                ctx.R4 = ctx.R0 >> 1;
                ctx.R4 |= ctx.R2;
                // Charges the literal-pool read that supplies 0x55555555, the alternate-bit mask
                // loaded next.
                Cycles += ReadWordCycles(0x0200E2F8u);
                ctx.R2 = 1431655765u;
                ctx.R3 = ctx.R1 >> 1;
                ctx.R3 &= ctx.R2;
                // Subtracts ((x >> 1) & 0x55555555 in both words) from x. The low word goes first,
                // and C set means no borrow. Afterwards each 2-bit field holds its own bit count,
                // 0 to 2.
                ctx.R2 &= ctx.R4;
                {
                    uint a = ctx.R0;
                    uint b = ctx.R2;
                    uint r = a - b;
                    ctx.C = a >= b;
                    ctx.R5 = r;
                }
                // The high word subtracts one more exactly when the low-word subtraction wrapped
                // (C clear).
                ctx.R1 = ctx.R1 - ctx.R3 - (ctx.C ? 0u : 1u);
                ctx.R0 = ctx.R5;
                Cycles += ReadWordCycles(0x0200E2FCu);
                // 0x33333333 is the mask for the second step, which sums pairs of 2-bit counts
                // into 4-bit fields holding 0 to 4.
                ctx.R4 = 858993459u;
                ctx.R2 = ctx.R1;
                // R5:R1 becomes the value shifted right by 2, with bits 1:0 of the high word
                // moving into bits 31:30 of the low word. R2:R0 keeps the unshifted copy, and both
                // are masked before the add.
                ctx.R3 = ctx.R1 << 30;
                ctx.R5 = ctx.R5 >> 2;
                ctx.R5 |= ctx.R3;
                ctx.R1 = ctx.R1 >> 2;
                ctx.R3 = ctx.R5;
                ctx.R2 &= ctx.R4;
                ctx.R0 &= ctx.R4;
                ctx.R1 &= ctx.R4;
                ctx.R3 &= ctx.R4;
                {
                    // Low words are added first so that their carry can feed the high-word add
                    // that follows.
                    uint a = ctx.R0;
                    uint b = ctx.R3;
                    uint r = a + b;
                    ctx.C = r < a;
                    ctx.R3 = r;
                }
                ctx.R2 = ctx.R2 + ctx.R1 + (ctx.C ? 1u : 0u);
                // Third step: add the value shifted right by 4 across both words, so each byte's
                // low nibble collects that byte's total, 0 to 8.
                ctx.R0 = ctx.R2 << 28;
                ctx.R1 = ctx.R3 >> 4;
                ctx.R1 |= ctx.R0;
                ctx.R0 = ctx.R2 >> 4;
                {
                    uint a = ctx.R3;
                    uint b = ctx.R1;
                    uint r = a + b;
                    ctx.C = r < a;
                    ctx.R3 = r;
                }
                ctx.R2 = ctx.R2 + ctx.R0 + (ctx.C ? 1u : 0u);
                Cycles += ReadWordCycles(0x0200E300u);
                // 0x0F0F0F0F keeps one count per byte and drops the partial sums left in the high
                // nibbles.
                ctx.R1 = 252645135u;
                ctx.R0 = ctx.R2;
                ctx.R3 = ctx.R3 & ctx.R1;
                ctx.R0 &= ctx.R1;
                // Adding the value shifted right by 8 and then by 16 leaves byte 0 of the low word
                // holding bytes 0-3's total and byte 0 of the high word holding bytes 4-7's. The
                // higher bytes keep partial sums that the final mask removes.
                ctx.R1 = ctx.R0 << 24;
                ctx.R2 = ctx.R3 >> 8;
                ctx.R2 |= ctx.R1;
                ctx.R1 = ctx.R0 >> 8;
                {
                    uint a = ctx.R3;
                    uint b = ctx.R2;
                    uint r = a + b;
                    ctx.C = r < a;
                    ctx.R3 = r;
                }
                ctx.R0 = ctx.R0 + ctx.R1 + (ctx.C ? 1u : 0u);
                ctx.R1 = ctx.R0 << 16;
                ctx.R2 = ctx.R3 >> 16;
                ctx.R2 |= ctx.R1;
                ctx.R1 = ctx.R0 >> 16;
                {
                    uint a = ctx.R3;
                    uint b = ctx.R2;
                    uint r = a + b;
                    ctx.C = r < a;
                    ctx.R2 = r;
                }
                ctx.R0 = ctx.R0 + ctx.R1 + (ctx.C ? 1u : 0u);
                {
                    // Adds the two word totals; the largest result is 64, which fits in the low
                    // byte kept below.
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint r = a + b;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                // Keeps only the low byte, the count 0 to 64. N ends clear and Z is set only for
                // an all-zero input. C ends clear, since bit 23 of a value shifted left by 24 is
                // always zero.
                ctx.R0 = ctx.R0 << 24;
                uint _t186 = ctx.R0 >> 24;
                ctx.N = (int)_t186 < 0;
                ctx.Z = _t186 == 0u;
                ctx.C = (ctx.R0 & (1u << 23)) != 0u;
                ctx.R0 = _t186;
                // Pop R4 and R5 from the slots written at entry, restoring the caller's values,
                // and release the 8 bytes.
                uint _ldmsp = ctx.R13;
                uint _ldmbase = _ldmsp;
                ctx.R4 = Read32(_ldmbase + 0u);
                ctx.R5 = Read32(_ldmbase + 4u);
                Cycles -= SequentialSaving(_ldmbase, 2, false);
                ctx.R13 = _ldmsp + 8u;
                // If the return target no longer matches the entry address, a target inside this
                // routine's own code throws JumpError. Any other target runs through IndirectJump,
                // then TailJump with the original R14 and the entry address.
                uint _bxTarget = ctx.R14;
                Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                if ((_bxTarget & ~1u) != lr)
                {
                    if ((_bxTarget & ~1u) >= 0x0200E292u && (_bxTarget & ~1u) < 0x0200E304u)
                        throw JumpError("FUN_0200E290", 0x0200E2F4u, _bxTarget);
                    uint _origLR = ctx.R14;
                    IndirectJump(ctx, _bxTarget);
                    TailJump(ctx, _origLR, lr);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so a caller
                // entered with bit 0 set continues in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
            }

            /// <summary>
            /// Returns R0 = 1 when bit 31 of R1, the high word of R1:R0, is set, and 0 otherwise.
            /// It reads R1 back from the copy of R0-R3 pushed at entry. Example: R1 = 0x80000000
            /// gives 1, and R1 = 0x7FFFFFFF gives 0.
            /// </summary>
            public static void FUN_0200E304(RecompContext ctx)
            {
                NoteEntry(0x0200E304u);
                uint lr = ctx.R14 & ~1u;
                // A resume at 0x0200E316 skips the prologue and lands on the return-0 path. That
                // path still adds 16 to SP, so it expects the 16-byte frame to be in place.
                if (!HasPendingResume || !TakePendingResume(0x0200E316u))
                {
                    Cycles += FetchCycles(0x0200E300u, 6, true);
                    NoteBlock(ctx, 0x0200E304u);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200E304u);
                    uint _pushsp = ctx.R13;
                    uint _pushbase = _pushsp - 16u;
                    Write32(_pushbase + 0u, ctx.R0);
                    Write32(_pushbase + 4u, ctx.R1);
                    Write32(_pushbase + 8u, ctx.R2);
                    Write32(_pushbase + 12u, ctx.R3);
                    Cycles -= SequentialSaving(_pushbase, 4, true);
                    ctx.R13 = _pushsp - 16u;
                    // R0 = 2 << 30 = 0x80000000, the bit-31 mask. C takes bit 2 of the original 2,
                    // which is 0.
                    ctx.R0 = 2u;
                    ctx.R1 = Word(ctx.R13 + 4u);
                    {
                        uint r = ctx.R0 << 30;
                        ctx.C = (ctx.R0 & (1u << 2)) != 0u;
                        ctx.R0 = r;
                    }
                    {
                        // The AND only sets flags; a zero result (bit 31 of R1 clear) branches to
                        // the return-0 block.
                        uint r = ctx.R0 & ctx.R1;
                        ctx.Z = r == 0;
                        if (ctx.Z)
                        {
                            Cycles += JumpCycles(0x0200E316u, true);
                            goto L00e31c_31;
                        }
                    }
                    Cycles += FetchCycles(0x0200E300u, 3, true);
                    {
                        uint r = 1u;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.R0 = r;
                    }
                    // Releases the frame by moving SP only, without reloading R0-R3, so the result
                    // in R0 survives.
                    ctx.R13 = ctx.R13 + 16u;
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        // A return aimed at the return-0 block's address continues into that block
                        // here instead of failing.
                        if ((_bxTarget & ~1u) == 0x0200E316u) goto L00e31c_31;
                        if ((_bxTarget & ~1u) >= 0x0200E306u && (_bxTarget & ~1u) < 0x0200E31Cu)
                            throw JumpError("FUN_0200E304", 0x0200E314u, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
                    return;
                }
                L00e31c_31:
                while (true)
                {
                    // Return-0 block, reached by branch or by resume. The loop repeats only when
                    // the return target is this block's own address, 0x0200E316.
                    Cycles += FetchCycles(0x0200E300u, 3, true);
                    {
                        uint r = 0u;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.R0 = r;
                    }
                    ctx.R13 = ctx.R13 + 16u;
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        if ((_bxTarget & ~1u) == 0x0200E316u) continue;
                        if ((_bxTarget & ~1u) >= 0x0200E306u && (_bxTarget & ~1u) < 0x0200E31Cu)
                            throw JumpError("FUN_0200E304", 0x0200E31Au, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
            }

            /// <summary>
            /// Classifies R1:R0 by its bit fields and returns a code in R0. An all-ones exponent
            /// field (R1 &amp; 0x7FF00000) gives 1 if any fraction bit is set and 2 if none is. A
            /// zero exponent gives 3 if every fraction bit is clear and 5 otherwise, and any other
            /// exponent gives 4. Read as an IEEE 754 double, these codes are NaN, infinity, zero,
            /// subnormal and normal.
            /// </summary>
            public static void FUN_0200E31C(RecompContext ctx)
            {
                NoteEntry(0x0200E31Cu);
                uint lr = ctx.R14 & ~1u;
                // Each resume address is the start of one block below, so a resumed call jumps
                // into that block past the prologue and the push.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0200E338u)) goto L00e356_33;
                    if (TakePendingResume(0x0200E33Eu)) goto L00e35c_32;
                    if (TakePendingResume(0x0200E344u)) goto L00e35c_35;
                    if (TakePendingResume(0x0200E350u)) goto L00e36c_56;
                    if (TakePendingResume(0x0200E356u)) goto L00e36c_57;
                    if (TakePendingResume(0x0200E35Cu)) goto L00e36c_61;
                }
                // Only the instructions up to the first conditional branch are charged here; each
                // later block charges its own fetches when reached.
                Cycles += FetchCycles(0x0200E300u, 2, true) + FetchCycles(0x0200E320u, 4, true);
                NoteBlock(ctx, 0x0200E31Cu);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200E31Cu);
                uint _pushsp = ctx.R13;
                uint _pushbase = _pushsp - 16u;
                Write32(_pushbase + 0u, ctx.R0);
                Write32(_pushbase + 4u, ctx.R1);
                Write32(_pushbase + 8u, ctx.R2);
                Write32(_pushbase + 12u, ctx.R3);
                Cycles -= SequentialSaving(_pushbase, 4, true);
                ctx.R13 = _pushsp - 16u;
                // R2 takes the pushed copy of R1, the high word holding the exponent field and the
                // top 20 fraction bits.
                ctx.R2 = Word(ctx.R13 + 4u);
                Cycles += ReadWordCycles(0x0200E364u);
                // 0x7FF00000 is the 11-bit exponent field of the high word.
                ctx.R0 = 2146435072u;
                {
                    // Adding zero copies R2 into R1 and refreshes C and V before the masking test.
                    uint a = ctx.R2;
                    uint b = 0u;
                    uint r = a + b;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R1 = r;
                }
                {
                    // An all-zero exponent goes to the zero/subnormal tests at 0x0200E344.
                    uint r = ctx.R1 & ctx.R0;
                    ctx.Z = r == 0;
                    ctx.R1 = r;
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(0x0200E344u, true);
                        goto L00e35c_35;
                    }
                }
                Cycles += FetchCycles(0x0200E320u, 2, true);
                {
                    // Compares against the full mask, so any exponent other than all ones returns
                    // 4. Example: R1 = 0x3FF00000 gives R1 & mask = 0x3FF00000, not 0x7FF00000, so
                    // the result is 4.
                    uint a = ctx.R1;
                    uint b = ctx.R0;
                    uint r = a - b;
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x0200E35Cu, true);
                    goto L00e36c_61;
                }
                Cycles += FetchCycles(0x0200E320u, 3, true);
                Cycles += ReadWordCycles(0x0200E368u);
                // 0xFFFFF selects the fraction bits held in the high word.
                ctx.R0 = 1048575u;
                {
                    // Any nonzero high fraction bit returns 1 at once, without reading the low
                    // word.
                    uint r = ctx.R0 & ctx.R2;
                    ctx.Z = r == 0;
                    if (!ctx.Z)
                    {
                        Cycles += JumpCycles(0x0200E338u, true);
                        goto L00e356_33;
                    }
                }
                Cycles += FetchCycles(0x0200E320u, 3, true);
                // The low word comes from the pushed copy of R0. Zero means every fraction bit is
                // clear, giving 2; otherwise control falls through to return 1. Example: R1:R0 =
                // 0x7FF00000:0 gives 2.
                ctx.R0 = Word(ctx.R13);
                {
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint r = a - b;
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(0x0200E33Eu, true);
                        goto L00e35c_32;
                    }
                }
                // Return-1 block: set R0, drop the 16-byte frame, return.
                L00e356_33:
                Cycles += FetchCycles(0x0200E320u, 3, true);
                {
                    uint r = 1u;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.R0 = r;
                }
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    // A return target equal to one of the six block addresses jumps to that block.
                    // Other targets inside the method's range throw JumpError, and the rest go
                    // through IndirectJump and TailJump. Every later block repeats this dispatch.
                    if ((_bxTarget & ~1u) != lr)
                    {
                        uint _m = _bxTarget & ~1u;
                        if (_m > 0x0200E35Cu) goto _d186;
                        else if (_m == 0x0200E35Cu) goto L00e36c_61;
                        else if (_m == 0x0200E356u) goto L00e36c_57;
                        else if (_m == 0x0200E350u) goto L00e36c_56;
                        else if (_m == 0x0200E344u) goto L00e35c_35;
                        else if (_m == 0x0200E33Eu) goto L00e35c_32;
                        else if (_m == 0x0200E338u) goto L00e356_33;
                        else goto _d186;
                        _d186:
                        if ((_bxTarget & ~1u) >= 0x0200E31Eu && (_bxTarget & ~1u) < 0x0200E36Cu)
                            throw JumpError("FUN_0200E31C", 0x0200E33Cu, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
                }
                return;
                // Return-2 block; its fetch cost is split across the 32-byte boundary at
                // 0x0200E340.
                L00e35c_32:
                Cycles += FetchCycles(0x0200E320u, 1, true);
                Cycles += FetchCycles(0x0200E340u, 2, true);
                {
                    uint r = 2u;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.R0 = r;
                }
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        uint _m = _bxTarget & ~1u;
                        if (_m > 0x0200E35Cu) goto _d187;
                        else if (_m == 0x0200E35Cu) goto L00e36c_61;
                        else if (_m == 0x0200E356u) goto L00e36c_57;
                        else if (_m == 0x0200E350u) goto L00e36c_56;
                        else if (_m == 0x0200E344u) goto L00e35c_35;
                        else if (_m == 0x0200E33Eu) goto L00e35c_32;
                        else if (_m == 0x0200E338u) goto L00e356_33;
                        else goto _d187;
                        _d187:
                        if ((_bxTarget & ~1u) >= 0x0200E31Eu && (_bxTarget & ~1u) < 0x0200E36Cu)
                            throw JumpError("FUN_0200E31C", 0x0200E342u, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
                }
                return;
                // Exponent-zero path with the same fraction tests as above: a nonzero fraction
                // gives 5 and an all-zero value gives 3. Example: R1:R0 = 0:0 gives 3, and 0:1
                // gives 5.
                L00e35c_35:
                Cycles += FetchCycles(0x0200E340u, 3, true);
                Cycles += ReadWordCycles(0x0200E368u);
                ctx.R0 = 1048575u;
                {
                    uint r = ctx.R0 & ctx.R2;
                    ctx.Z = r == 0;
                    if (!ctx.Z)
                    {
                        Cycles += JumpCycles(0x0200E350u, true);
                        goto L00e36c_56;
                    }
                }
                Cycles += FetchCycles(0x0200E340u, 3, true);
                ctx.R0 = Word(ctx.R13);
                {
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint r = a - b;
                    ctx.Z = r == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(0x0200E356u, true);
                        goto L00e36c_57;
                    }
                }
                // Return-5 block, reached from either nonzero fraction test on the exponent-zero
                // path.
                L00e36c_56:
                Cycles += FetchCycles(0x0200E340u, 3, true);
                {
                    uint r = 5u;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.R0 = r;
                }
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        uint _m = _bxTarget & ~1u;
                        if (_m > 0x0200E35Cu) goto _d188;
                        else if (_m == 0x0200E35Cu) goto L00e36c_61;
                        else if (_m == 0x0200E356u) goto L00e36c_57;
                        else if (_m == 0x0200E350u) goto L00e36c_56;
                        else if (_m == 0x0200E344u) goto L00e35c_35;
                        else if (_m == 0x0200E33Eu) goto L00e35c_32;
                        else if (_m == 0x0200E338u) goto L00e356_33;
                        else goto _d188;
                        _d188:
                        if ((_bxTarget & ~1u) >= 0x0200E31Eu && (_bxTarget & ~1u) < 0x0200E36Cu)
                            throw JumpError("FUN_0200E31C", 0x0200E354u, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
                }
                return;
                // Return-3 block. The sign bit is never tested, so 0x80000000:0 also gives 3.
                L00e36c_57:
                Cycles += FetchCycles(0x0200E340u, 3, true);
                {
                    uint r = 3u;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0;
                    ctx.R0 = r;
                }
                ctx.R13 = ctx.R13 + 16u;
                {
                    uint _bxTarget = ctx.R14;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        uint _m = _bxTarget & ~1u;
                        if (_m > 0x0200E35Cu) goto _d189;
                        else if (_m == 0x0200E35Cu) goto L00e36c_61;
                        else if (_m == 0x0200E356u) goto L00e36c_57;
                        else if (_m == 0x0200E350u) goto L00e36c_56;
                        else if (_m == 0x0200E344u) goto L00e35c_35;
                        else if (_m == 0x0200E33Eu) goto L00e35c_32;
                        else if (_m == 0x0200E338u) goto L00e356_33;
                        else goto _d189;
                        _d189:
                        if ((_bxTarget & ~1u) >= 0x0200E31Eu && (_bxTarget & ~1u) < 0x0200E36Cu)
                            throw JumpError("FUN_0200E31C", 0x0200E35Au, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
                }
                return;
                // Return-4 block for an exponent that is neither zero nor all ones. The loop
                // repeats only when the return target is this block's own address.
                L00e36c_61:
                while (true)
                {
                    Cycles += FetchCycles(0x0200E340u, 2, true) + FetchCycles(0x0200E360u, 1, true);
                    {
                        uint r = 4u;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.R0 = r;
                    }
                    ctx.R13 = ctx.R13 + 16u;
                    {
                        uint _bxTarget = ctx.R14;
                        Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                        if ((_bxTarget & ~1u) != lr)
                        {
                            uint _m = _bxTarget & ~1u;
                            if (_m > 0x0200E35Cu) goto _d190;
                            else if (_m == 0x0200E35Cu) goto L00e36c_61;
                            else if (_m == 0x0200E356u) goto L00e36c_57;
                            else if (_m == 0x0200E350u) goto L00e36c_56;
                            else if (_m == 0x0200E344u) goto L00e35c_35;
                            else if (_m == 0x0200E33Eu) goto L00e35c_32;
                            else if (_m == 0x0200E338u) goto L00e356_33;
                            else goto _d190;
                            _d190:
                            if ((_bxTarget & ~1u) >= 0x0200E31Eu && (_bxTarget & ~1u) < 0x0200E36Cu)
                                throw JumpError("FUN_0200E31C", 0x0200E360u, _bxTarget);
                            uint _origLR = ctx.R14;
                            IndirectJump(ctx, _bxTarget);
                            TailJump(ctx, _origLR, lr);
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
            }

            /// <summary>
            /// Calls a function whose address is read through two loads starting at 0x020FA260 + 8,
            /// then returns to its own caller. R3 and R14 are saved around the call and restored
            /// afterwards, so R0-R2 come back as the callee left them. The restored R14 becomes the
            /// return target.
            /// </summary>
            public static void FUN_0200E36C(RecompContext ctx)
            {
                // Declared outside the branch so the popped return address reaches the final CPSR
                // write on both entry paths.
                uint _bxTarget;
                NoteEntry(0x0200E36Cu);
                uint lr = ctx.R14 & ~1u;
                // A resume at 0x0200E376, the point just after the call, skips the push and the
                // call and goes straight to the pop.
                if (!HasPendingResume || !TakePendingResume(0x0200E376u))
                {
                    Cycles += FetchCycles(0x0200E360u, 5, true);
                    NoteBlock(ctx, 0x0200E36Cu);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200E36Cu);
                    uint _pushsp = ctx.R13;
                    uint _pushbase = _pushsp - 8u;
                    Write32(_pushbase + 0u, ctx.R3);
                    Write32(_pushbase + 4u, ctx.R14);
                    Cycles -= SequentialSaving(_pushbase, 2, true);
                    ctx.R13 = _pushsp - 8u;
                    Cycles += ReadWordCycles(0x0200E378u);
                    // The word at offset 8 from this fixed address is a pointer, and the word it
                    // points to is the callee's address.
                    ctx.R3 = 0x020FA260u;
                    ctx.R3 = Word(ctx.R3 + 8u);
                    ctx.R3 = Word(ctx.R3);
                    _bxTarget = ctx.R3;
                    // The callee's return address is 0x0200E376 with bit 0 set, so the callee
                    // returns in Thumb state.
                    ctx.R14 = 0x0200E377u;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    ctx.R14 = 0x0200E377u;
                    // LookupFunc maps the emulated address to its C# method, which runs on the
                    // same context.
                    LookupFunc(_bxTarget)(ctx);
                    // If unwinding is in progress and control cannot resume at 0x0200E376, this
                    // method returns at once without popping its frame.
                    if (IsUnwinding && !TryResumeAt(0x0200E376u)) return;
                }
                while (true)
                {
                    // Epilogue: pop R3 and the saved R14 into the return target. A target equal to
                    // the post-call point 0x0200E376 runs the pop again.
                    Cycles += 1L + FetchCycles(0x0200E360u, 1, true);
                    uint _ldmsp = ctx.R13;
                    uint _ldmbase = _ldmsp;
                    ctx.R3 = Read32(_ldmbase + 0u);
                    _bxTarget = Read32(_ldmbase + 4u);
                    Cycles -= SequentialSaving(_ldmbase, 2, false);
                    ctx.R13 = _ldmsp + 8u;
                    Cycles += JumpCycles(_bxTarget, (_bxTarget & 1u) != 0u);
                    if ((_bxTarget & ~1u) != lr)
                    {
                        if ((_bxTarget & ~1u) == 0x0200E376u) continue;
                        if ((_bxTarget & ~1u) >= 0x0200E36Eu && (_bxTarget & ~1u) < 0x0200E37Cu)
                            throw JumpError("FUN_0200E36C", 0x0200E376u, _bxTarget);
                        uint _origLR = ctx.R14;
                        IndirectJump(ctx, _bxTarget);
                        TailJump(ctx, _origLR, lr);
                    }
                    break;
                }
                // Thumb state follows bit 0 of the popped return address rather than ctx.R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_bxTarget & 1u)) << 5), 0x000000FF);
            }
        }
    }
}
