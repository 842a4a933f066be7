/*
 * Runs a recompiled ARM9 Thumb routine that takes an object pointer in R0 and two output pointers
 * in R1 and R2, and acts on the two-bit field in bits 7-8 of the object's word at offset 0x64.
 * When the field is 2 and a signed byte in the structure pointed to by offset 0x4C is nonzero, it
 * calls FUN_01FF9A60, writes the words at 0x4C and 0x54 through the two output pointers, makes two
 * or three more calls and sets the field to 3. When the field is 3 and the byte in the structure
 * at 0x48 is nonzero, it copies bits 0-9 of a halfword from the 0x4C structure into the 0x48
 * structure, makes two calls, clears offsets 0x54 and 0x4C and sets the field to 0. Any other
 * field value, or a zero byte, restores the saved registers and returns. R4, R5 and R6 hold values
 * across the calls and are saved in a 16-byte frame that each of the three return paths pops and
 * checks against the entry return address; each call site can also be re-entered through the
 * pending-resume check at the top.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;
using Timing = LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202C814(RecompContext ctx)
        {
            NoteEntry(0x0202C814u);
            // The Thumb bit is cleared here so this value can be compared directly with the popped
            // return addresses, which are masked the same way before comparison.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the first address TakePendingResume accepts picks the
            // label to continue at; the jump skips the register save, so the code after each label
            // relies on R5 and the stack frame being as they were when execution left.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202C82Cu))
                {
                    goto L_0202C82C;
                }
                if (TakePendingResume(0x0202C842u))
                {
                    goto L_0202C842;
                }
                if (TakePendingResume(0x0202C858u))
                {
                    goto L_0202C858;
                }
                if (TakePendingResume(0x0202C868u))
                {
                    goto L_0202C868;
                }
                if (TakePendingResume(0x0202C876u))
                {
                    goto L_0202C876;
                }
                if (TakePendingResume(0x0202C886u))
                {
                    goto L_0202C886;
                }
                if (TakePendingResume(0x0202C8FAu))
                {
                    goto L_0202C8FA;
                }
                if (TakePendingResume(0x0202C904u))
                {
                    goto L_0202C904;
                }
                if (TakePendingResume(0x0202C90Eu))
                {
                    goto L_0202C90E;
                }
            }
            // Fetch cycles for the first block are charged before anything else, and HandleEvents
            // runs any scheduled events once the cycle count reaches the next event time.
            Sched.Cycles += Timing.FetchCycles(0x0202C800u, 6, true) + Timing.FetchCycles(0x0202C820u, 3, true);
            NoteBlock(ctx, 0x0202C814u);
            if (Sched.Cycles >= Sched.NextEvent)
            {
                HandleEvents(ctx, 0x0202C814u);
            }
            // Saves R4, R5, R6 and LR into a 16-byte frame below SP, lowest register at the lowest
            // address as Thumb PUSH does; SequentialSaving then discounts the four sequential
            // stores.
            uint sp = ctx.R13;
            uint frame = sp - 0x10u;
            Mem.Write32(frame, ctx.R4);
            Mem.Write32(frame + 0x4u, ctx.R5);
            Mem.Write32(frame + 0x8u, ctx.R6);
            Mem.Write32(frame + 0xCu, ctx.R14);
            Sched.Cycles -= Timing.SequentialSaving(frame, 4, true);
            // SP is lowered only after the stores; each exit reads the frame back from SP and adds
            // 0x10.
            ctx.R13 = sp - 0x10u;
            // R5 keeps the object pointer and R4 and R6 keep the pointers from R1 and R2; the code
            // reads them after each call, so it depends on the callees preserving R4-R6 as ARM
            // procedure calls do.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 0x64u);
            ctx.R4 = ctx.R1;
            // Shifting left 23 then right 30 keeps only bits 7 and 8: a word of 0x100 becomes
            // 0x80000000, then 2.
            ctx.R0 <<= 23;
            ctx.R0 >>= 30;
            ctx.R6 = ctx.R2;
            // A compare with 2 where only Z is kept; equal sends the mode-2 work to L_0202C82C.
            uint rsbResult = ctx.R0 - 0x02u;
            ctx.Z = rsbResult == 0;
            if (ctx.Z)
            {
                Sched.Cycles += Timing.JumpCycles(0x0202C82Cu, true);
                goto L_0202C82C;
            }

            Sched.Cycles += Timing.FetchCycles(0x0202C820u, 2, true);
            uint modeValue = ctx.R0;
            uint modeThree = 0x03u;
            uint modeDifference = modeValue - modeThree;
            ctx.N = (int)modeDifference < 0;
            ctx.Z = modeDifference == 0;
            ctx.C = modeValue >= modeThree;
            // V follows Thumb CMP, set when the operand signs differ and the result's sign differs
            // from the first operand; only Z drives the branch, and equal to 3 goes to L_0202C886,
            // while any other value falls through to the plain return.
            ctx.V = ((int)((modeValue ^ modeThree) & (modeValue ^ modeDifference)) < 0);
            if (ctx.Z)
            {
                Sched.Cycles += Timing.JumpCycles(0x0202C886u, true);
                goto L_0202C886;
            }

            Sched.Cycles += 1 + Timing.FetchCycles(0x0202C820u, 1, true);
            // Pops R4-R6 and the return address back from the frame; nothing else has changed on
            // this path.
            uint popSp = ctx.R13;
            uint popBase = popSp;
            ctx.R4 = Mem.Read32(popBase);
            ctx.R5 = Mem.Read32(popBase + 0x4u);
            ctx.R6 = Mem.Read32(popBase + 0x8u);
            uint popReturn = Mem.Read32(popBase + 0xCu);
            Sched.Cycles -= Timing.SequentialSaving(popBase, 4, false);
            ctx.R13 = popSp + 0x10u;
            Sched.Cycles += Timing.JumpCycles(popReturn, (popReturn & 0x01) != 0);
            // A popped address different from the caller's is handled as a jump: known local
            // labels are matched first, an unmatched address inside this function throws, and
            // anything else goes through IndirectJump and then TailJump toward the original
            // caller.
            if ((popReturn & unchecked((uint)~0x01L)) != returnAddress)
            {
                uint popTarget = popReturn & unchecked((uint)~0x01L);
                if (popTarget <= 0x0202C868u)
                {
                    switch (popTarget)
                    {
                        case 0x0202C82C:
                        {
                            goto L_0202C82C;
                        }
                        case 0x0202C868:
                        {
                            goto L_0202C868;
                        }
                    }
                }
                else
                {
                    switch (popTarget)
                    {
                        case 0x0202C886:
                        {
                            goto L_0202C886;
                        }
                        case 0x0202C90Eu:
                        {
                            goto L_0202C90E;
                        }
                    }
                }

                // The subtract-and-compare is unsigned, so addresses below 0x0202C816 wrap to
                // large values and only 0x0202C816 to 0x0202C917 pass; for example 0x0202C900
                // gives 0xEA, which is below 0x102.
                if ((popReturn & unchecked((uint)~0x01L)) - 0x0202C816u < 0x0102u)
                {
                    throw JumpError("FUN_0202C814", 0x0202C82Au, popReturn);
                }

                // The link register is read before IndirectJump runs, and TailJump gets that value
                // together with the entry return address.
                uint popLink = ctx.R14;
                IndirectJump(ctx, popReturn);
                TailJump(ctx, popLink, returnAddress);
            }

            // Clears the Thumb state bit (bit 5, mask 0xFFFFFFDF) and sets it from the low bit of
            // the popped return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (popReturn & 0x01u) << 5, 0xFF);
            return;

        L_0202C82C:
            Sched.Cycles += Timing.FetchCycles(0x0202C820u, 5, true);
            // Reads the signed byte at offset 2 of the structure pointed to by the word at 0x4C;
            // the sbyte cast sign-extends, so 0xFF becomes 0xFFFFFFFF and counts as nonzero, while
            // zero skips straight to the common exit.
            ctx.R1 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R0 = 0x02u;
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R1 + ctx.R0);
            uint firstCount = ctx.R0;
            uint firstZero = 0x00u;
            uint firstDifference = firstCount - firstZero;
            ctx.N = (int)firstDifference < 0;
            ctx.Z = firstDifference == 0;
            ctx.C = firstCount >= firstZero;
            ctx.V = ((int)((firstCount ^ firstZero) & (firstCount ^ firstDifference)) < 0);
            if (ctx.Z)
            {
                Sched.Cycles += Timing.JumpCycles(0x0202C90Eu, true);
                goto L_0202C90E;
            }

            Sched.Cycles += Timing.FetchCycles(0x0202C820u, 5, true) + Timing.FetchCycles(0x0202C840u, 1, true);
            // Argument setup for FUN_01FF9A60: R0 = object+0x24, R1 = object+4 with C and V set as
            // Thumb ADDS does, and R2 = 0x20 with N and Z from the move.
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x24u;
            uint sourceBase = ctx.R5;
            uint sourceOffset = 0x04u;
            uint sourceAddress = sourceBase + sourceOffset;
            ctx.C = sourceAddress < sourceBase;
            ctx.V = ((int)((sourceBase ^ sourceAddress) & (sourceOffset ^ sourceAddress)) < 0);
            ctx.R1 = sourceAddress;
            uint copySize = 0x20u;
            ctx.N = (int)copySize < 0;
            ctx.Z = copySize == 0;
            ctx.R2 = copySize;
            Sched.Cycles += 2;
            // LR gets the return address with bit 0 set to mark Thumb state, while PushActiveCall
            // records the same address without that bit as the resume point.
            ctx.R14 = 0x0202C843u;
            PushActiveCall(0x0202C842u);
            Funcs.FUN_01FF9A60(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this address, the
            // function returns at once, skipping the rest of its work and the frame pop.
            if (IsUnwinding && !TryResumeAt(0x0202C842u))
            {
                return;
            }

        L_0202C842:
            Sched.Cycles += Timing.FetchCycles(0x0202C840u, 11, true);
            // The word at 0x4C is stored through the R1 pointer and the word at 0x54 through the
            // R2 pointer, then R0, R1, R2 and R3 are loaded as arguments for FUN_02029BE4.
            ctx.R0 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R3 = 0x02u;
            Mem.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x54u);
            ctx.R2 = 0x00u;
            Mem.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x48u);
            ctx.R1 = Loads.Word(ctx.R5 + 0x58u);
            // LSLS by 30 turns 2 into 0x80000000, setting N and clearing Z; C takes bit 2 of the
            // old value, the last bit shifted out, which is 0 for 2.
            uint firstShifted = ctx.R3 << 30;
            ctx.N = (int)firstShifted < 0;
            ctx.Z = firstShifted == 0;
            ctx.C = ((ctx.R3 & 0x04u) != 0);
            ctx.R3 = firstShifted;
            Sched.Cycles += Timing.JumpCycles(0x02029BE4u, true);
            ctx.R14 = 0x0202C859u;
            PushActiveCall(0x0202C858u);
            Funcs.FUN_02029BE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202C858u))
            {
                return;
            }

        L_0202C858:
            Sched.Cycles += Timing.FetchCycles(0x0202C840u, 4, true);
            // Shifting left 27 then right 31 isolates bit 4 of the word at 0x64; when it is set,
            // the call to FUN_02022F58 is skipped. C takes bit 3 of the original word, the last
            // bit shifted out.
            ctx.R0 = Loads.Word(ctx.R5 + 0x64u);
            ctx.R0 <<= 27;
            uint flagBit = ctx.R0 >> 31;
            ctx.N = (int)flagBit < 0;
            ctx.Z = flagBit == 0;
            ctx.C = ((ctx.R0 & 0x40000000u) != 0);
            ctx.R0 = flagBit;
            if (!ctx.Z)
            {
                Sched.Cycles += Timing.JumpCycles(0x0202C868u, true);
                goto L_0202C868;
            }

            Sched.Cycles += Timing.FetchCycles(0x0202C860u, 4, true);
            // Reached only when bit 4 is clear; calls FUN_02022F58 with the words at 0x44 and
            // 0x5C.
            ctx.R0 = Loads.Word(ctx.R5 + 0x44u);
            ctx.R1 = Loads.Word(ctx.R5 + 0x5Cu);
            Sched.Cycles += Timing.JumpCycles(0x02022F58u, true);
            ctx.R14 = 0x0202C869u;
            PushActiveCall(0x0202C868u);
            Funcs.FUN_02022F58(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202C868u))
            {
                return;
            }

        L_0202C868:
            Sched.Cycles += Timing.FetchCycles(0x0202C860u, 7, true);
            // Both outcomes of the bit-4 test arrive here; R2 = 0 and R3 = 0x80000000 are set the
            // same way as before the earlier call, now with the words at 0x50 and 0x5C for
            // FUN_02029B08.
            ctx.R3 = 0x02u;
            ctx.R0 = Loads.Word(ctx.R5 + 0x50u);
            ctx.R1 = Loads.Word(ctx.R5 + 0x5Cu);
            ctx.R2 = 0x00u;
            uint secondShifted = ctx.R3 << 30;
            ctx.N = (int)secondShifted < 0;
            ctx.Z = secondShifted == 0;
            ctx.C = ((ctx.R3 & 0x04u) != 0);
            ctx.R3 = secondShifted;
            Sched.Cycles += Timing.JumpCycles(0x02029B08u, true);
            ctx.R14 = 0x0202C877u;
            PushActiveCall(0x0202C876u);
            Funcs.FUN_02029B08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202C876u))
            {
                return;
            }

        L_0202C876:
            Sched.Cycles += 1 + Timing.FetchCycles(0x0202C860u, 5, true) + Timing.FetchCycles(0x0202C880u, 3, true);
            // Rewrites the mode field: the mask 0xFFFFFE7F clears bits 7-8, then 6 << 6 = 0x180
            // sets both, so the field reads 3 and a later call on the same object takes the
            // L_0202C886 branch.
            ctx.R1 = Loads.Word(ctx.R5 + 0x64u);
            Sched.Cycles += Timing.ReadWordCycles(0x0202C910u);
            ctx.R0 = 0xFFFFFE7Fu;
            // Similar to bic.w r1, r1, #0x180
            ctx.R1 &= ctx.R0;
            ctx.R0 = 0x06u;
            uint modeBits = ctx.R0 << 6;
            ctx.C = ((ctx.R0 & 0x04000000u) != 0);
            ctx.R0 = modeBits;
            uint mergedFlags = ctx.R0 | ctx.R1;
            ctx.N = (int)mergedFlags < 0;
            ctx.Z = mergedFlags == 0;
            ctx.R0 = mergedFlags;
            Mem.Write32(ctx.R5 + 0x64u, ctx.R0);
            // The same pop and return-address check as the early exit, with a different address
            // passed to JumpError.
            uint exitSp = ctx.R13;
            uint exitBase = exitSp;
            ctx.R4 = Mem.Read32(exitBase);
            ctx.R5 = Mem.Read32(exitBase + 0x4u);
            ctx.R6 = Mem.Read32(exitBase + 0x8u);
            uint exitReturn = Mem.Read32(exitBase + 0xCu);
            Sched.Cycles -= Timing.SequentialSaving(exitBase, 4, false);
            ctx.R13 = exitSp + 0x10u;
            Sched.Cycles += Timing.JumpCycles(exitReturn, (exitReturn & 0x01) != 0);
            uint exitLink;
            if ((exitReturn & unchecked((uint)~0x01L)) != returnAddress)
            {
                uint exitTarget = exitReturn & unchecked((uint)~0x01L);
                if (exitTarget <= 0x0202C868u)
                {
                    switch (exitTarget)
                    {
                        case 0x0202C82C:
                        {
                            goto L_0202C82C;
                        }
                        case 0x0202C868:
                        {
                            goto L_0202C868;
                        }
                    }
                }
                else
                {
                    switch (exitTarget)
                    {
                        case 0x0202C886:
                        {
                            goto L_0202C886;
                        }
                        case 0x0202C90Eu:
                        {
                            goto L_0202C90E;
                        }
                    }
                }

                if ((exitReturn & unchecked((uint)~0x01L)) - 0x0202C816u < 0x0102u)
                {
                    throw JumpError("FUN_0202C814", 0x0202C884u, exitReturn);
                }

                exitLink = ctx.R14;
                IndirectJump(ctx, exitReturn);
                TailJump(ctx, exitLink, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (exitReturn & 0x01u) << 5, 0xFF);
            return;

        L_0202C886:
            Sched.Cycles += Timing.FetchCycles(0x0202C880u, 5, true);
            // Mode-3 path: tests the signed byte at offset 2 of the 0x48 structure, and R1 keeps
            // that structure pointer for the first halfword write below.
            ctx.R1 = Loads.Word(ctx.R5 + 0x48u);
            ctx.R0 = 0x02u;
            ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R1 + ctx.R0);
            uint secondCount = ctx.R0;
            uint secondZero = 0x00u;
            uint secondDifference = secondCount - secondZero;
            ctx.N = (int)secondDifference < 0;
            ctx.Z = secondDifference == 0;
            ctx.C = secondCount >= secondZero;
            ctx.V = ((int)((secondCount ^ secondZero) & (secondCount ^ secondDifference)) < 0);
            if (ctx.Z)
            {
                Sched.Cycles += Timing.JumpCycles(0x0202C90Eu, true);
                goto L_0202C90E;
            }

            Sched.Cycles += Timing.FetchCycles(0x0202C880u, 8, true) + Timing.FetchCycles(0x0202C8A0u, 16, true) +
                            Timing.FetchCycles(0x0202C8C0u, 16, true) + Timing.FetchCycles(0x0202C8E0u, 13, true);
            // The next four read-modify-writes copy the halfword at offset 6 of the 0x4C structure
            // into the 0x48 structure field by field: bits 0-2 (mask 7), 3-5 (0x38), 6-8 (0x1C0)
            // and 9 (0x200); destination bits 10-15 are kept.
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x06u);
            ctx.R2 = 0x07u;
            Sched.Cycles += Timing.ReadWordCycles(0x0202C914u);
            // R4 = 0xFFFFFE3F clears bits 6-8 here; minus 0x40 it gives 0xFFFFFDFF for the bit-9
            // field, and after the calls plus 0x40 it gives 0xFFFFFE7F to clear the mode field.
            ctx.R4 = 0xFFFFFE3Fu;
            // Similar to bic.w r0, r0, #0x7
            ctx.R0 &= ~ctx.R2;
            ctx.R2 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x06u);
            ctx.R2 <<= 29;
            ctx.R3 = ctx.R2 >> 29;
            ctx.R2 = 0x07u;
            ctx.R2 &= ctx.R3;
            ctx.R0 |= ctx.R2;
            Mem.Write16(ctx.R1 + 0x06u, (ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 0x48u);
            ctx.R2 = 0x38u;
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x06u);
            ctx.R0 &= ~ctx.R2;
            ctx.R2 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x06u);
            // Shifting left 26 and right 29 moves bits 3-5 down to 0-2, then left 29 and right 26
            // moves them back with all other bits cleared; a halfword of 0x0028 yields 0x28.
            ctx.R2 <<= 26;
            ctx.R2 >>= 29;
            ctx.R2 <<= 29;
            ctx.R2 >>= 26;
            ctx.R0 |= ctx.R2;
            Mem.Write16(ctx.R1 + 0x06u, (ushort)ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R1 = Loads.Word(ctx.R5 + 0x48u);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x06u);
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x06u);
            // The same two-step shift with 23 and 29 isolates bits 6-8; the mask from R4 is
            // applied to the destination between the shifts.
            ctx.R2 <<= 23;
            ctx.R2 >>= 29;
            ctx.R2 <<= 29;
            ctx.R0 &= ctx.R4;
            ctx.R2 >>= 23;
            ctx.R0 |= ctx.R2;
            Mem.Write16(ctx.R1 + 0x06u, (ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 0x48u);
            ctx.R0 = ctx.R4;
            ctx.R2 = Loads.Halfword(ctx.R1 + 0x06u);
            uint maskValue = ctx.R0;
            uint maskStep = 0x40u;
            uint maskResult = maskValue - maskStep;
            ctx.V = ((int)((maskValue ^ maskStep) & (maskValue ^ maskResult)) < 0);
            ctx.R0 = maskResult;
            ctx.R0 &= ctx.R2;
            ctx.R2 = Loads.Word(ctx.R5 + 0x4Cu);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x06u);
            // Shifting left 22 and right 31 leaves bit 9 alone in bit 0, then left 31 and right 22
            // puts it back at bit 9.
            ctx.R2 <<= 22;
            ctx.R2 >>= 31;
            ctx.R2 <<= 31;
            uint attributeBit = ctx.R2 >> 22;
            ctx.C = ((ctx.R2 & 0x00200000u) != 0);
            ctx.R2 = attributeBit;
            uint mergedAttributes = ctx.R0 | ctx.R2;
            ctx.N = (int)mergedAttributes < 0;
            ctx.Z = mergedAttributes == 0;
            ctx.R0 = mergedAttributes;
            Mem.Write16(ctx.R1 + 0x06u, (ushort)ctx.R0);
            // The word at 0x70 is copied to 0x7C before FUN_0202364C is called with the word at
            // 0x54.
            ctx.R0 = Loads.Word(ctx.R5 + 0x70u);
            Mem.Write32(ctx.R5 + 0x7Cu, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x54u);
            Sched.Cycles += Timing.JumpCycles(0x0202364Cu, true);
            ctx.R14 = 0x0202C8FBu;
            PushActiveCall(0x0202C8FAu);
            Funcs.FUN_0202364C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202C8FAu))
            {
                return;
            }

        L_0202C8FA:
            Sched.Cycles += Timing.FetchCycles(0x0202C8E0u, 3, true) + Timing.FetchCycles(0x0202C900u, 2, true);
            // MOVS R6, #0 sets N and Z; R6 must stay zero across FUN_02023664, because it is
            // stored into 0x4C afterwards. That call gets the word at 0x4C after 0x54 has been
            // cleared.
            uint zeroValue = 0x00u;
            ctx.N = (int)zeroValue < 0;
            ctx.Z = zeroValue == 0;
            ctx.R6 = zeroValue;
            ctx.R0 = Loads.Word(ctx.R5 + 0x4Cu);
            Mem.Write32(ctx.R5 + 0x54u, ctx.R6);
            Sched.Cycles += Timing.JumpCycles(0x02023664u, true);
            ctx.R14 = 0x0202C905u;
            PushActiveCall(0x0202C904u);
            Funcs.FUN_02023664(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202C904u))
            {
                return;
            }

        L_0202C904:
            Sched.Cycles += Timing.FetchCycles(0x0202C900u, 5, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x64u);
            // 0xFFFFFE3F plus 0x40 gives 0xFFFFFE7F, which clears bits 7-8, so the mode field goes
            // back to 0 and a later entry takes the plain return.
            uint restoreBase = ctx.R4;
            uint restoreStep = 0x40u;
            uint restoredMask = restoreBase + restoreStep;
            ctx.C = restoredMask < restoreBase;
            ctx.V = ((int)((restoreBase ^ restoredMask) & (restoreStep ^ restoredMask)) < 0);
            ctx.R4 = restoredMask;
            uint clearedFlags = ctx.R0 & ctx.R4;
            ctx.N = (int)clearedFlags < 0;
            ctx.Z = clearedFlags == 0;
            ctx.R0 = clearedFlags;
            Mem.Write32(ctx.R5 + 0x4Cu, ctx.R6);
            Mem.Write32(ctx.R5 + 0x64u, ctx.R0);
        // The common exit, reached directly from either zero-byte check as well as by falling
        // through from the mode-3 path.
        L_0202C90E:
            Sched.Cycles += 1 + Timing.FetchCycles(0x0202C900u, 1, true);
            uint finalSp = ctx.R13;
            uint finalBase = finalSp;
            ctx.R4 = Mem.Read32(finalBase);
            ctx.R5 = Mem.Read32(finalBase + 0x4u);
            ctx.R6 = Mem.Read32(finalBase + 0x8u);
            uint finalReturn = Mem.Read32(finalBase + 0xCu);
            Sched.Cycles -= Timing.SequentialSaving(finalBase, 4, false);
            ctx.R13 = finalSp + 0x10u;
            Sched.Cycles += Timing.JumpCycles(finalReturn, (finalReturn & 0x01) != 0);
            if ((finalReturn & unchecked((uint)~0x01L)) != returnAddress)
            {
                uint finalTarget = finalReturn & unchecked((uint)~0x01L);
                if (finalTarget <= 0x0202C868u)
                {
                    switch (finalTarget)
                    {
                        case 0x0202C82C:
                        {
                            goto L_0202C82C;
                        }
                        case 0x0202C868:
                        {
                            goto L_0202C868;
                        }
                    }
                }
                else if (finalTarget == 0x0202C886u)
                {
                    goto L_0202C886;
                }
                else if (finalTarget == 0x0202C90Eu)
                {
                    goto L_0202C90E;
                }

                if ((finalReturn & unchecked((uint)~0x01L)) - 0x0202C816u < 0x0102u)
                {
                    throw JumpError("FUN_0202C814", 0x0202C90Eu, finalReturn);
                }

                uint finalLink = ctx.R14;
                IndirectJump(ctx, finalReturn);
                TailJump(ctx, finalLink, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (finalReturn & 0x01u) << 5, 0xFF);
        }
    }
}
