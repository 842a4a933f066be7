/*
 * Fills nine 32-bit words at the address passed in R0 from one or two 16-bit entries of a table,
 * picking the entries from the integer part of R1. The word that R2 points at controls the choice:
 * its top two bits select whole, half or quarter steps, and its bits 16 to 28 give a bound. The
 * table starts at the incoming R3 plus the second word behind R2, and each entry is passed to
 * FUN_01FFAD10 with two pointers built from R3. When two entries are used, the second goes into a
 * stack buffer and is blended into the output, either 3:1 or 1:1, before FUN_01FF90FC runs on the
 * three-word groups. Any nonzero result from FUN_01FFAD10 replaces the last group with the cross
 * product of the first two. Each call site records a resume address, which lets the method be
 * re-entered at a block through the pending-resume checks, and each exit pops a return address and
 * sends control wherever it points.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads its inputs from ctx: R0 is the nine-word output, R1 is the value whose bits
            /// above 12 select the entry, R2 points at the control word and the table offset, and
            /// R3 is the base that the table and the two call pointers are measured from. R3 to R7
            /// are pushed on entry and popped again on every exit.
            /// </summary>
            public static void FUN_01FFA7FC(RecompContext ctx)
            {
                // Reports entry under the method's own start address, which is the same address
                // used as the first resume key and block address below.
                NoteEntry(33531900);
                // The caller's return address with bit 0 cleared; each epilogue compares the
                // popped return address against it to choose between a plain return and a jump to
                // some other address.
                uint entryLR = ctx.R14 & ~1u;
                // Resume dispatch: each TakePendingResume checks one address and the first match
                // jumps straight into that block, skipping the push and the frame setup. The
                // resumed block therefore needs ctx registers and the 96-byte frame to be as they
                // were when the method was left. When nothing matches, control falls through to
                // the normal prologue.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33531934))
                    {
                        goto block_0;
                    }
                    if (TakePendingResume(33531964))
                    {
                        goto block_1;
                    }
                    if (TakePendingResume(33531968))
                    {
                        goto block_2;
                    }
                    if (TakePendingResume(33531972))
                    {
                        goto block_3;
                    }
                    if (TakePendingResume(33531980))
                    {
                        goto block_4;
                    }
                    if (TakePendingResume(33531990))
                    {
                        goto block_5;
                    }
                    if (TakePendingResume(33531998))
                    {
                        goto block_6;
                    }
                    if (TakePendingResume(33532014))
                    {
                        goto block_7;
                    }
                    if (TakePendingResume(33532020))
                    {
                        goto block_8;
                    }
                    if (TakePendingResume(33532038))
                    {
                        goto block_9;
                    }
                    if (TakePendingResume(33532060))
                    {
                        goto block_10;
                    }
                    if (TakePendingResume(33532142))
                    {
                        goto block_11;
                    }
                    if (TakePendingResume(33532152))
                    {
                        goto block_12;
                    }
                    if (TakePendingResume(33532202))
                    {
                        goto block_13;
                    }
                    if (TakePendingResume(33532206))
                    {
                        goto block_14;
                    }
                    if (TakePendingResume(33532266))
                    {
                        goto block_15;
                    }
                    if (TakePendingResume(33532270))
                    {
                        goto block_16;
                    }
                    if (TakePendingResume(33532274))
                    {
                        goto block_17;
                    }
                    if (TakePendingResume(33532298))
                    {
                        goto block_18;
                    }
                    if (TakePendingResume(33532320))
                    {
                        goto block_19;
                    }
                    if (TakePendingResume(33532378))
                    {
                        goto block_20;
                    }
                    if (TakePendingResume(33532388))
                    {
                        goto block_21;
                    }
                    if (TakePendingResume(33532426))
                    {
                        goto block_22;
                    }
                    if (TakePendingResume(33532430))
                    {
                        goto block_23;
                    }
                    if (TakePendingResume(33532490))
                    {
                        goto block_24;
                    }
                    if (TakePendingResume(33532508))
                    {
                        goto block_25;
                    }
                    if (TakePendingResume(33532572))
                    {
                        goto block_26;
                    }
                    if (TakePendingResume(33532582))
                    {
                        goto block_27;
                    }
                }
                // Charges the entry block, then lets HandleEvents run once the cycle count has
                // reached Scheduler.NextEvent, before any guest memory is touched.
                Scheduler.Cycles += 16L;
                NoteBlock(ctx, 33531900u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33531900u);
                }
                {
                    // Pushes R3, R4, R5, R6, R7 and R14 upward from the new stack pointer, 24
                    // bytes in all. Every epilogue reads them back in this same order and treats
                    // the R14 slot as the return target.
                    uint oldSP = ctx.R13;
                    uint newSP = oldSP - 24;
                    Memory.Write32(newSP + 0, ctx.R3);
                    Memory.Write32(newSP + 4, ctx.R4);
                    Memory.Write32(newSP + 8, ctx.R5);
                    Memory.Write32(newSP + 12, ctx.R6);
                    Memory.Write32(newSP + 16, ctx.R7);
                    Memory.Write32(newSP + 20, ctx.R14);
                    // Takes back from the cycle count what CPUTiming.SequentialSaving reports for
                    // six consecutive word stores at this address.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);
                    ctx.R13 = (uint)(oldSP - 24);
                }
                // Reserves a 96-byte frame. [SP] holds a byte offset into the table and [SP+4]
                // holds a second entry index. [SP+8] and [SP+12] hold the two call offsets, and
                // [SP+16] and [SP+20] are scratch space for the cross product. Nine words from
                // SP+24 and nine words from SP+60 take the second entry's output.
                ctx.R13 = (uint)(ctx.R13 - 96);
                // R5 keeps the incoming R3 base and R4 keeps the output pointer for the rest of
                // the method; both are read again after each call.
                ctx.R5 = ctx.R3;
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 12);
                // Arithmetic shift drops 12 fraction bits: R1 = 0x5800 gives index 5. A negative
                // R1 gives a value such as 0xFFFFFFFF, which every unsigned comparison below
                // treats as larger than any bound.
                ctx.R3 = (uint)((int)ctx.R1 >> 12);
                // Keeps the words at base+12 and base+16 on the stack, because R0 is reused. Each
                // call later receives R5 plus these two values as R1 and R2.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 16);
                // R1 is the control word; its bits are tested below and it is not needed after
                // block_0.
                ctx.R1 = Loads.Word(ctx.R2);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R2 + 4);
                // R6 is the table base: the incoming R3 plus the second word behind R2. Entries
                // are halfwords, so index k is read at R6 + 2k.
                ctx.R6 = ctx.R5 + ctx.R0;
                // Builds the mask 0xC0000000. When both top bits of the control word are clear,
                // control goes to block_24, which uses R3 as the entry index with no comparison
                // against the bound.
                ctx.R0 = 3;
                ctx.R0 = ctx.R0 << 30;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                }
                else
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += 2;
                    goto block_24;
                }
                // Extracts bits 16 to 28 as the bound in R0, so a control word of 0x400A0000 gives
                // bound 10 with bit 30 set. With bit 30 set, the method uses half steps from here.
                // With bit 30 clear, only bit 31 can have brought control here, and block_3
                // handles quarter steps.
                block_0:
                Scheduler.Cycles += 8;
                ctx.R0 = 0x1FFF0000;
                ctx.R2 = 1;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R2 = ctx.R2 << 30;
                ctx.R0 = ctx.R0 >> 16;
                ctx.Z = (ctx.R1 & ctx.R2) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    goto block_3;
                }
                Scheduler.Cycles += 3;
                // Half steps: an even R3 goes to block_2 and selects the single entry R3 / 2.
                ctx.R1 = 1;
                ctx.Z = (ctx.R1 & ctx.R3) == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    goto block_2;
                }
                Scheduler.Cycles += 2;
                {
                    // An odd R3 is compared with the bound. The branch is taken only when R3 is
                    // above it as unsigned, that is, with C set and Z clear. With bound 10 and R3
                    // = 11, the single entry is (10 >> 1) + 1 = 6. R3 = 7 or R3 = 10 goes on to
                    // block_1.
                    uint oldVal = ctx.R3;
                    uint subVal = ctx.R0;
                    uint resultVal = (uint)(oldVal - subVal);
                    ctx.Z = resultVal == 0;
                    ctx.C = oldVal >= subVal;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 3;
                    ctx.R0 = ctx.R0 >> 1;
                    ctx.R3 = ctx.R0 + 1;
                    Scheduler.Cycles += 2;
                    goto block_24;
                }
                else Scheduler.Cycles += 2;
                // Odd index within the bound: block_17 blends entries R3 >> 1 and the next entry
                // 1:1. For R3 = 7, R0 = 3, so entries 3 and 4 are used.
                block_1:
                Scheduler.Cycles += 2;
                ctx.R0 = ctx.R3 >> 1;
                Scheduler.Cycles += 2;
                goto block_17;
                // Even half-step index: for R3 = 6 the single entry 3 is read in block_24.
                block_2:
                Scheduler.Cycles += 2;
                ctx.R3 = ctx.R3 >> 1;
                Scheduler.Cycles += 2;
                goto block_24;
                // Quarter steps: R1 = R3 & 3 is the quarter within an entry. When it is zero,
                // block_16 reads the single entry R3 >> 2. R1 is kept because block_4 adds it.
                block_3:
                Scheduler.Cycles += 3;
                ctx.R1 = 3;
                ctx.R1 = ctx.R1 & ctx.R3;
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                }
                else
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += 2;
                    goto block_16;
                }
                block_4:
                Scheduler.Cycles += 2;
                {
                    // Same unsigned check as the half-step case. Above the bound, the entry is
                    // (bound >> 2) + quarter, so bound 20 and R3 = 23 give 5 + 3 = entry 8.
                    uint oldVal = ctx.R3;
                    uint subVal = ctx.R0;
                    uint resultVal = (uint)(oldVal - subVal);
                    ctx.Z = resultVal == 0;
                    ctx.C = oldVal >= subVal;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 3;
                    ctx.R0 = ctx.R0 >> 2;
                    ctx.R3 = ctx.R0 + ctx.R1;
                    Scheduler.Cycles += 2;
                    goto block_24;
                }
                else Scheduler.Cycles += 2;
                // Quarter 2 has bit 0 clear, so block_15 blends the two neighbouring entries 1:1.
                // Quarters 1 and 3 go on to the 3:1 blend.
                block_5:
                Scheduler.Cycles += 3;
                ctx.R0 = 1;
                ctx.Z = (ctx.R0 & ctx.R3) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                }
                else
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += 2;
                    goto block_15;
                }
                // R7 is cleared because blocks 9 and 10 OR both call results into it. For quarter
                // 3, the first entry is (R3 >> 2) + 1 and the second, kept at [SP+4], is R3 >> 2.
                // R3 = 11 therefore gives entry 3 weighted 3 and entry 2 weighted 1.
                block_6:
                Scheduler.Cycles += 4;
                ctx.R0 = 2;
                ctx.R7 = 0;
                ctx.Z = (ctx.R0 & ctx.R3) == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = ctx.R3 >> 2;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R3 = ctx.R0 + 1;
                    Scheduler.Cycles += 2;
                    goto block_8;
                }
                else Scheduler.Cycles += 2;
                // For quarter 1, the first entry is R3 >> 2 and the second is one above it. R3 = 9
                // gives entry 2 weighted 3 and entry 3 weighted 1.
                block_7:
                Scheduler.Cycles += 3;
                ctx.R3 = ctx.R3 >> 2;
                ctx.R0 = ctx.R3 + 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // Writes the first entry's result straight into the output. R3 is doubled into a
                // byte offset because the entries are 2 bytes wide. The call receives R0 = output,
                // R1 = base + [SP+8], R2 = base + [SP+12] and R3 = the halfword entry.
                block_8:
                Scheduler.Cycles += 9;
                ctx.R3 = ctx.R3 << 1;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R3);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5 + ctx.R1;
                {
                    uint _left = ctx.R5;
                    uint _right = ctx.R2;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R2 = _sum;
                }
                Scheduler.Cycles += 2;
                // The return address is the call-site address plus one. Its bit 0 is the same bit
                // that the epilogues below move into CPSR bit 5 when they return.
                ctx.R14 = 33532039u;
                // PushActiveCall and PopActiveCall bracket the call with this call-site address.
                PushActiveCall(33532038u);
                Funcs.FUN_01FFAD10(ctx);
                PopActiveCall();
                // If unwinding is under way when the callee returns, the method goes on only when
                // TryResumeAt accepts this call site. Otherwise it returns at once, leaving the
                // frame and the pushed registers on the guest stack.
                if (IsUnwinding && !TryResumeAt(33532038u))
                {
                    return;
                }
                // Reloads the second index from [SP+4] and sends that entry's result to the
                // nine-word buffer at SP+60. The first call's return value is ORed into R7 first.
                block_9:
                Scheduler.Cycles += 11;
                ctx.R3 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R3 = ctx.R3 << 1;
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R7 = ctx.R7 | ctx.R0;
                ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R3);
                ctx.R0 = ctx.R13 + 60;
                ctx.R1 = ctx.R5 + ctx.R1;
                {
                    uint _left = ctx.R5;
                    uint _right = ctx.R2;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R2 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532061u;
                PushActiveCall(33532060u);
                Funcs.FUN_01FFAD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532060u))
                {
                    return;
                }
                // Blends 3:1. Each of the first six output words becomes 3 * out + tmp, with the
                // tripling done as (x << 1) + x and wrapping modulo 2^32. For example, out = 100
                // and tmp = 40 give 340.
                block_10:
                Scheduler.Cycles += 41;
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R7 = ctx.R7 | ctx.R0;
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 60);
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 64);
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 4, ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 68);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 72);
                ctx.R1 = Loads.Word(ctx.R4 + 16);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 76);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 80);
                // FUN_01FF90FC receives the first three-word group of the output in both R0 and
                // R1.
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                {
                    // Adding zero copies the pointer into R1 and sets N and Z from it. C and V
                    // always come out false, because adding zero can neither carry nor overflow.
                    uint _left = ctx.R4;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R0 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532143u;
                PushActiveCall(33532142u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532142u))
                {
                    return;
                }
                // Same call for the second group, which starts 12 bytes into the output.
                block_11:
                Scheduler.Cycles += 5;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 12;
                {
                    uint _left = ctx.R0;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532153u;
                PushActiveCall(33532152u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532152u))
                {
                    return;
                }
                // If either lookup returned nonzero, block_14 builds the third group as a cross
                // product. Otherwise words 24 to 32 are also blended 3:1 against SP+84 to SP+92,
                // and that group goes to FUN_01FF90FC.
                block_12:
                Scheduler.Cycles += 2;
                ctx.Z = ctx.R7 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    goto block_14;
                }
                Scheduler.Cycles += 23;
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                ctx.R2 = Loads.Word(ctx.R13 + 84);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 24, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 28);
                ctx.R2 = Loads.Word(ctx.R13 + 88);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 32);
                ctx.R2 = Loads.Word(ctx.R13 + 92);
                ctx.R0 = ctx.R1 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write32(ctx.R4 + 32, ctx.R0);
                // R4 is moved onto the third group for the call; the epilogue reloads R4 from the
                // stack, so the change does not reach the caller.
                ctx.R4 = ctx.R4 + 24;
                ctx.R0 = ctx.R4;
                {
                    uint _left = ctx.R4;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532203u;
                PushActiveCall(33532202u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532202u))
                {
                    return;
                }
                // Drops the 96-byte frame first, so that the pushed words sit at the new stack
                // pointer for the pop.
                block_13:
                Scheduler.Cycles += 3;
                ctx.R13 = ctx.R13 + 96;
                {
                    uint oldSP = ctx.R13;
                    uint spBase = oldSP;
                    ctx.R3 = Memory.Read32(spBase + 0);
                    ctx.R4 = Memory.Read32(spBase + 4);
                    ctx.R5 = Memory.Read32(spBase + 8);
                    ctx.R6 = Memory.Read32(spBase + 12);
                    ctx.R7 = Memory.Read32(spBase + 16);
                    uint _jumpTarget = Memory.Read32(spBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                    ctx.R13 = (uint)(oldSP + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                    // A popped address other than entryLR means the saved slot no longer holds the
                    // caller's address. A block address of this method jumps back into it, an
                    // unknown address inside the method throws JumpError, and any other address is
                    // run through IndirectJump.
                    if ((_jumpTarget & ~1u) != entryLR)
                    {
                        uint _target = (_jumpTarget & ~1u);
                        switch (_target)
                        {
                            case 33531934: goto block_0;
                            case 33531964: goto block_1;
                            case 33531968: goto block_2;
                            case 33531972: goto block_3;
                            case 33531980: goto block_4;
                            case 33531990: goto block_5;
                            case 33531998: goto block_6;
                            case 33532014: goto block_7;
                            case 33532020: goto block_8;
                            case 33532206: goto block_14;
                            case 33532266: goto block_15;
                            case 33532270: goto block_16;
                            case 33532274: goto block_17;
                            case 33532430: goto block_23;
                            case 33532490: goto block_24;
                            case 33532572: goto block_26;
                        }
                        // The bounds cover this method's own code from just past its entry, so a
                        // target there that no label matches cannot be entered.
                        if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532204u, _jumpTarget); }
                        {
                            uint _savedLR = ctx.R14;
                            // After IndirectJump, TailJump receives the R14 value from before the
                            // jump together with entryLR.
                            IndirectJump(ctx, _jumpTarget);
                            TailJump(ctx, _savedLR, entryLR);
                        }
                    }
                    // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                    return;
                }
                // Overwrites words 24, 28 and 32 with the cross product of (w0, w1, w2) and (w3,
                // w4, w5), each component shifted right arithmetically by 12. With w0 = 4096, w4 =
                // 4096 and the other words zero, the result is (0, 0, 4096). Only the low 32 bits
                // of each product are kept.
                block_14:
                Scheduler.Cycles += 31;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R6 = Loads.Word(ctx.R4 + 16);
                ctx.R5 = Loads.Word(ctx.R4 + 20);
                ctx.R7 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                // w4 is saved at [SP+16] because R6 is overwritten by a product before w4 is
                // needed for the third component.
                Memory.Write32(ctx.R13 + 16, ctx.R6);
                {
                    uint prodL58 = ctx.R5 * ctx.R7;
                    ctx.R7 = prodL58;
                    uint prodL60 = ctx.R1 * ctx.R6;
                    ctx.R6 = prodL60;
                    // The first component is (w1 * w5 - w2 * w4) >> 12.
                    ctx.R6 = (uint)(ctx.R7 - ctx.R6);
                    ctx.R6 = (uint)((int)ctx.R6 >> 12);
                    Memory.Write32(ctx.R4 + 24, ctx.R6);
                    ctx.R3 = Loads.Word(ctx.R4);
                    ctx.R6 = ctx.R1;
                    ctx.R2 = Loads.Word(ctx.R4 + 12);
                    ctx.R1 = ctx.R3;
                    uint prodL65 = ctx.R5 * ctx.R1;
                    ctx.R1 = prodL65;
                    uint prodL67 = ctx.R2 * ctx.R6;
                    ctx.R6 = prodL67;
                    // The second component is (w2 * w3 - w0 * w5) >> 12.
                    ctx.R1 = (uint)(ctx.R6 - ctx.R1);
                    ctx.R1 = (uint)((int)ctx.R1 >> 12);
                    Memory.Write32(ctx.R4 + 28, ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R13 + 16);
                    ctx.R5 = ctx.R3;
                    // Products for the third component, w0 * w4 and w3 * w1, which are subtracted
                    // below.
                    uint prodL70 = ctx.R1 * ctx.R5;
                    ctx.R5 = prodL70;
                    ctx.R1 = ctx.R0;
                    uint prodL72 = ctx.R2 * ctx.R1;
                    ctx.R1 = prodL72;
                }
                {
                    // inline_subtract: subtract operands
                    uint _left = ctx.R5;
                    uint _right = ctx.R1;
                    uint _result = unchecked(_left - _right);
                    ctx.V = ((int)((_left ^ _right) & (_left ^ _result)) < 0);
                    ctx.R0 = _result;
                }
                {
                    // The shift sets C from bit 11, the last bit shifted out, and sets N and Z
                    // from the shifted value.
                    uint _val = (uint)((int)ctx.R0 >> 12);
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = ((ctx.R0 & 0x800) != 0);
                    ctx.R0 = _val;
                }
                // The frame is released before the last store, which addresses through R4 rather
                // than the stack pointer.
                ctx.R13 = ctx.R13 + 96;
                Memory.Write32(ctx.R4 + 32, ctx.R0);
                {
                    uint oldSP = ctx.R13;
                    uint spBase = oldSP;
                    ctx.R3 = Memory.Read32(spBase + 0);
                    ctx.R4 = Memory.Read32(spBase + 4);
                    ctx.R5 = Memory.Read32(spBase + 8);
                    ctx.R6 = Memory.Read32(spBase + 12);
                    ctx.R7 = Memory.Read32(spBase + 16);
                    uint _jumpTarget = Memory.Read32(spBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                    ctx.R13 = (uint)(oldSP + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                    if ((_jumpTarget & ~1u) != entryLR)
                    {
                        uint _target = (_jumpTarget & ~1u);
                        switch (_target)
                        {
                            case 33531934: goto block_0;
                            case 33531964: goto block_1;
                            case 33531968: goto block_2;
                            case 33531972: goto block_3;
                            case 33531980: goto block_4;
                            case 33531990: goto block_5;
                            case 33531998: goto block_6;
                            case 33532014: goto block_7;
                            case 33532020: goto block_8;
                            case 33532206: goto block_14;
                            case 33532266: goto block_15;
                            case 33532270: goto block_16;
                            case 33532274: goto block_17;
                            case 33532430: goto block_23;
                            case 33532490: goto block_24;
                            case 33532572: goto block_26;
                        }
                        if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532264u, _jumpTarget); }
                        {
                            uint _savedLR = ctx.R14;
                            IndirectJump(ctx, _jumpTarget);
                            TailJump(ctx, _savedLR, entryLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                    return;
                }
                // Quarter 2: R3 = 10 gives R0 = 2, and block_17 blends entries 2 and 3 at equal
                // weight.
                block_15:
                Scheduler.Cycles += 2;
                ctx.R0 = ctx.R3 >> 2;
                Scheduler.Cycles += 2;
                goto block_17;
                // Quarter 0: R3 = 12 gives the single entry 3.
                block_16:
                Scheduler.Cycles += 2;
                ctx.R3 = ctx.R3 >> 2;
                Scheduler.Cycles += 2;
                goto block_24;
                // The byte offset of the lower entry is kept at [SP] so that block_18 can read the
                // next entry at that offset plus 2. The first call writes directly into the
                // output.
                block_17:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R0 << 1;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R3 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R3);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5 + ctx.R1;
                {
                    uint _left = ctx.R5;
                    uint _right = ctx.R2;
                    uint _sum = unchecked(_left + _right);
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R2 = _sum;
                }
                // N and Z are set as for a result of zero, matching the cleared R7, while C and V
                // keep the values from the add above.
                ctx.N = false;
                ctx.Z = true;
                ctx.R7 = 0;
                Scheduler.Cycles += 2;
                ctx.R14 = 33532299u;
                PushActiveCall(33532298u);
                Funcs.FUN_01FFAD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532298u))
                {
                    return;
                }
                // Reads the entry 2 bytes past the saved offset and sends its result to the
                // nine-word buffer at SP+24.
                block_18:
                Scheduler.Cycles += 11;
                ctx.R3 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R3 = ctx.R6 + ctx.R3;
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R7 = ctx.R7 | ctx.R0;
                ctx.R3 = Loads.Halfword(ctx.R3 + 2);
                ctx.R0 = ctx.R13 + 24;
                ctx.R1 = ctx.R5 + ctx.R1;
                {
                    uint _left = ctx.R5;
                    uint _right = ctx.R2;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R2 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532321u;
                PushActiveCall(33532320u);
                Funcs.FUN_01FFAD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532320u))
                {
                    return;
                }
                // Blends 1:1: each of the first six output words has the matching word from SP+24
                // added to it, with no tripling, before the two groups go to FUN_01FF90FC.
                block_19:
                Scheduler.Cycles += 29;
                ctx.R7 = ctx.R7 | ctx.R0;
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 4, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 16);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                ctx.R0 = ctx.R4;
                {
                    uint _left = ctx.R4;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532379u;
                PushActiveCall(33532378u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532378u))
                {
                    return;
                }
                block_20:
                Scheduler.Cycles += 5;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 12;
                {
                    uint _left = ctx.R0;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532389u;
                PushActiveCall(33532388u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532388u))
                {
                    return;
                }
                // A nonzero result from either lookup selects the cross product in block_23.
                // Otherwise words 24 to 32 gain SP+48 to SP+56, and R0 points at that group while
                // R4 itself stays unchanged.
                block_21:
                Scheduler.Cycles += 2;
                ctx.Z = ctx.R7 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    goto block_23;
                }
                Scheduler.Cycles += 17;
                ctx.R2 = Loads.Word(ctx.R4 + 24);
                ctx.R1 = Loads.Word(ctx.R13 + 48);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R4 + 24, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + 28);
                ctx.R1 = Loads.Word(ctx.R13 + 52);
                ctx.R0 = ctx.R0 + 24;
                ctx.R1 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R4 + 28, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + 32);
                ctx.R1 = Loads.Word(ctx.R13 + 56);
                ctx.R1 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R4 + 32, ctx.R1);
                {
                    uint _left = ctx.R0;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532427u;
                PushActiveCall(33532426u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532426u))
                {
                    return;
                }
                // The 1:1 path ends here; the frame is dropped and the six pushed words are popped
                // as in the other exits.
                block_22:
                Scheduler.Cycles += 3;
                ctx.R13 = ctx.R13 + 96;
                {
                    uint oldSP = ctx.R13;
                    uint spBase = oldSP;
                    ctx.R3 = Memory.Read32(spBase + 0);
                    ctx.R4 = Memory.Read32(spBase + 4);
                    ctx.R5 = Memory.Read32(spBase + 8);
                    ctx.R6 = Memory.Read32(spBase + 12);
                    ctx.R7 = Memory.Read32(spBase + 16);
                    uint _jumpTarget = Memory.Read32(spBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                    ctx.R13 = (uint)(oldSP + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                    if ((_jumpTarget & ~1u) != entryLR)
                    {
                        uint _target = (_jumpTarget & ~1u);
                        switch (_target)
                        {
                            case 33531934: goto block_0;
                            case 33531964: goto block_1;
                            case 33531968: goto block_2;
                            case 33531972: goto block_3;
                            case 33531980: goto block_4;
                            case 33531990: goto block_5;
                            case 33531998: goto block_6;
                            case 33532014: goto block_7;
                            case 33532020: goto block_8;
                            case 33532206: goto block_14;
                            case 33532266: goto block_15;
                            case 33532270: goto block_16;
                            case 33532274: goto block_17;
                            case 33532430: goto block_23;
                            case 33532490: goto block_24;
                            case 33532572: goto block_26;
                        }
                        if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532428u, _jumpTarget); }
                        {
                            uint _savedLR = ctx.R14;
                            IndirectJump(ctx, _jumpTarget);
                            TailJump(ctx, _savedLR, entryLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                    return;
                }
                // The same cross product as block_14, except that w4 is kept at [SP+20]. The
                // buffer at SP+24 has already been consumed by this point.
                block_23:
                Scheduler.Cycles += 31;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R6 = Loads.Word(ctx.R4 + 16);
                ctx.R5 = Loads.Word(ctx.R4 + 20);
                ctx.R7 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                Memory.Write32(ctx.R13 + 20, ctx.R6);
                {
                    uint prodL58 = ctx.R5 * ctx.R7;
                    ctx.R7 = prodL58;
                    uint prodL60 = ctx.R1 * ctx.R6;
                    ctx.R6 = prodL60;
                    ctx.R6 = (uint)(ctx.R7 - ctx.R6);
                    ctx.R6 = (uint)((int)ctx.R6 >> 12);
                    Memory.Write32(ctx.R4 + 24, ctx.R6);
                    ctx.R3 = Loads.Word(ctx.R4);
                    ctx.R6 = ctx.R1;
                    ctx.R2 = Loads.Word(ctx.R4 + 12);
                    ctx.R1 = ctx.R3;
                    uint prodL65 = ctx.R5 * ctx.R1;
                    ctx.R1 = prodL65;
                    uint prodL67 = ctx.R2 * ctx.R6;
                    ctx.R6 = prodL67;
                    ctx.R1 = (uint)(ctx.R6 - ctx.R1);
                    ctx.R1 = (uint)((int)ctx.R1 >> 12);
                    Memory.Write32(ctx.R4 + 28, ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R13 + 20);
                    ctx.R5 = ctx.R3;
                    uint prodL70 = ctx.R1 * ctx.R5;
                    ctx.R5 = prodL70;
                    ctx.R1 = ctx.R0;
                    uint prodL72 = ctx.R2 * ctx.R1;
                    ctx.R1 = prodL72;
                }
                {
                    // inline_subtract: subtract operands
                    uint _left = ctx.R5;
                    uint _right = ctx.R1;
                    uint _result = unchecked(_left - _right);
                    ctx.V = ((int)((_left ^ _right) & (_left ^ _result)) < 0);
                    ctx.R0 = _result;
                }
                {
                    uint _val = (uint)((int)ctx.R0 >> 12);
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = ((ctx.R0 & 0x800) != 0);
                    ctx.R0 = _val;
                }
                ctx.R13 = ctx.R13 + 96;
                Memory.Write32(ctx.R4 + 32, ctx.R0);
                {
                    uint oldSP = ctx.R13;
                    uint spBase = oldSP;
                    ctx.R3 = Memory.Read32(spBase + 0);
                    ctx.R4 = Memory.Read32(spBase + 4);
                    ctx.R5 = Memory.Read32(spBase + 8);
                    ctx.R6 = Memory.Read32(spBase + 12);
                    ctx.R7 = Memory.Read32(spBase + 16);
                    uint _jumpTarget = Memory.Read32(spBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                    ctx.R13 = (uint)(oldSP + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                    if ((_jumpTarget & ~1u) != entryLR)
                    {
                        uint _target = (_jumpTarget & ~1u);
                        switch (_target)
                        {
                            case 33531934: goto block_0;
                            case 33531964: goto block_1;
                            case 33531968: goto block_2;
                            case 33531972: goto block_3;
                            case 33531980: goto block_4;
                            case 33531990: goto block_5;
                            case 33531998: goto block_6;
                            case 33532014: goto block_7;
                            case 33532020: goto block_8;
                            case 33532206: goto block_14;
                            case 33532266: goto block_15;
                            case 33532270: goto block_16;
                            case 33532274: goto block_17;
                            case 33532430: goto block_23;
                            case 33532490: goto block_24;
                            case 33532572: goto block_26;
                        }
                        if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532488u, _jumpTarget); }
                        {
                            uint _savedLR = ctx.R14;
                            IndirectJump(ctx, _jumpTarget);
                            TailJump(ctx, _savedLR, entryLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                    return;
                }
                // Reads the single entry at index R3. Control arrives here from the path with no
                // flag bits, from the clamped and even half-step cases, and from the quarter-0
                // case. R3 = 5 reads the halfword at table + 10.
                block_24:
                Scheduler.Cycles += 9;
                ctx.R3 = ctx.R3 << 1;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R3);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5 + ctx.R1;
                {
                    uint _left = ctx.R5;
                    uint _right = ctx.R2;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R2 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532509u;
                PushActiveCall(33532508u);
                Funcs.FUN_01FFAD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532508u))
                {
                    return;
                }
                // A nonzero result leads to the same cross product written inline, with w4 held in
                // R12 instead of a stack slot, followed by a return.
                block_25:
                Scheduler.Cycles += 2;
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 31;
                    ctx.R0 = Loads.Word(ctx.R4 + 4);
                    ctx.R6 = Loads.Word(ctx.R4 + 16);
                    ctx.R5 = Loads.Word(ctx.R4 + 20);
                    ctx.R7 = ctx.R0;
                    ctx.R1 = Loads.Word(ctx.R4 + 8);
                    ctx.R12 = ctx.R6;
                    uint prodL58 = ctx.R5 * ctx.R7;
                    ctx.R7 = prodL58;
                    uint prodL60 = ctx.R1 * ctx.R6;
                    ctx.R6 = prodL60;
                    ctx.R6 = (uint)(ctx.R7 - ctx.R6);
                    ctx.R6 = (uint)((int)ctx.R6 >> 12);
                    Memory.Write32(ctx.R4 + 24, ctx.R6);
                    ctx.R3 = Loads.Word(ctx.R4);
                    ctx.R6 = ctx.R1;
                    ctx.R2 = Loads.Word(ctx.R4 + 12);
                    ctx.R1 = ctx.R3;
                    uint prodL65 = ctx.R5 * ctx.R1;
                    ctx.R1 = prodL65;
                    uint prodL67 = ctx.R2 * ctx.R6;
                    ctx.R6 = prodL67;
                    ctx.R1 = (uint)(ctx.R6 - ctx.R1);
                    ctx.R1 = (uint)((int)ctx.R1 >> 12);
                    Memory.Write32(ctx.R4 + 28, ctx.R1);
                    ctx.R1 = ctx.R12;
                    ctx.R5 = ctx.R3;
                    uint prodL70 = ctx.R1 * ctx.R5;
                    ctx.R5 = prodL70;
                    ctx.R1 = ctx.R0;
                    uint prodL72 = ctx.R2 * ctx.R1;
                    ctx.R1 = prodL72;
                    {
                        // inline_subtract: subtract operands
                        uint _left = ctx.R5;
                        uint _right = ctx.R1;
                        uint _result = unchecked(_left - _right);
                        ctx.V = ((int)((_left ^ _right) & (_left ^ _result)) < 0);
                        ctx.R0 = _result;
                    }
                    {
                        uint _val = (uint)((int)ctx.R0 >> 12);
                        ctx.N = (int)_val < 0;
                        ctx.Z = _val == 0;
                        ctx.C = ((ctx.R0 & 0x800) != 0);
                        ctx.R0 = _val;
                    }
                    // The frame is released before the final store, which goes through R4.
                    ctx.R13 = ctx.R13 + 96;
                    Memory.Write32(ctx.R4 + 32, ctx.R0);
                    {
                        uint oldSP = ctx.R13;
                        uint spBase = oldSP;
                        ctx.R3 = Memory.Read32(spBase + 0);
                        ctx.R4 = Memory.Read32(spBase + 4);
                        ctx.R5 = Memory.Read32(spBase + 8);
                        ctx.R6 = Memory.Read32(spBase + 12);
                        ctx.R7 = Memory.Read32(spBase + 16);
                        uint _jumpTarget = Memory.Read32(spBase + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                        ctx.R13 = (uint)(oldSP + 24);
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                        if ((_jumpTarget & ~1u) != entryLR)
                        {
                            uint _target = (_jumpTarget & ~1u);
                            switch (_target)
                            {
                                case 33531934: goto block_0;
                                case 33531964: goto block_1;
                                case 33531968: goto block_2;
                                case 33531972: goto block_3;
                                case 33531980: goto block_4;
                                case 33531990: goto block_5;
                                case 33531998: goto block_6;
                                case 33532014: goto block_7;
                                case 33532020: goto block_8;
                                case 33532206: goto block_14;
                                case 33532266: goto block_15;
                                case 33532270: goto block_16;
                                case 33532274: goto block_17;
                                case 33532430: goto block_23;
                                case 33532490: goto block_24;
                                case 33532572: goto block_26;
                            }
                            if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532570u, _jumpTarget); }
                            {
                                uint _savedLR = ctx.R14;
                                IndirectJump(ctx, _jumpTarget);
                                TailJump(ctx, _savedLR, entryLR);
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                        return;
                    }
                }
                else Scheduler.Cycles += 2;
                // A zero result leaves the first two groups exactly as FUN_01FFAD10 wrote them;
                // only the third group, at output + 24, goes to FUN_01FF90FC.
                block_26:
                Scheduler.Cycles += 5;
                ctx.R4 = ctx.R4 + 24;
                ctx.R0 = ctx.R4;
                {
                    uint _left = ctx.R4;
                    uint _right = 0;
                    uint _sum = unchecked(_left + _right);
                    ctx.N = (int)(_sum) < 0;
                    ctx.Z = (_sum) == 0;
                    ctx.C = (_sum) < _left;
                    ctx.V = ((int)((_left ^ _sum) & (_right ^ _sum)) < 0);
                    ctx.R1 = _sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 33532583u;
                PushActiveCall(33532582u);
                Funcs.FUN_01FF90FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33532582u))
                {
                    return;
                }
                // The last exit. It pops and dispatches like the others, but no return statement
                // follows here because the method body ends.
                block_27:
                Scheduler.Cycles += 3;
                ctx.R13 = ctx.R13 + 96;
                {
                    uint oldSP = ctx.R13;
                    uint spBase = oldSP;
                    ctx.R3 = Memory.Read32(spBase + 0);
                    ctx.R4 = Memory.Read32(spBase + 4);
                    ctx.R5 = Memory.Read32(spBase + 8);
                    ctx.R6 = Memory.Read32(spBase + 12);
                    ctx.R7 = Memory.Read32(spBase + 16);
                    uint _jumpTarget = Memory.Read32(spBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 6, false);
                    ctx.R13 = (uint)(oldSP + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1) != 0);
                    if ((_jumpTarget & ~1u) != entryLR)
                    {
                        uint _target = (_jumpTarget & ~1u);
                        switch (_target)
                        {
                            case 33531934: goto block_0;
                            case 33531964: goto block_1;
                            case 33531968: goto block_2;
                            case 33531972: goto block_3;
                            case 33531980: goto block_4;
                            case 33531990: goto block_5;
                            case 33531998: goto block_6;
                            case 33532014: goto block_7;
                            case 33532020: goto block_8;
                            case 33532206: goto block_14;
                            case 33532266: goto block_15;
                            case 33532270: goto block_16;
                            case 33532274: goto block_17;
                            case 33532430: goto block_23;
                            case 33532490: goto block_24;
                            case 33532572: goto block_26;
                        }
                        if ((_jumpTarget & ~1u) >= 33531902 && (_jumpTarget & ~1u) < 33532592) { throw JumpError("FUN_01FFA7FC", 33532584u, _jumpTarget); }
                        {
                            uint _savedLR = ctx.R14;
                            IndirectJump(ctx, _jumpTarget);
                            TailJump(ctx, _savedLR, entryLR);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jumpTarget & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
