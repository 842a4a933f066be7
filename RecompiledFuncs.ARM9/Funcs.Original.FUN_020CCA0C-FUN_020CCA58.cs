/*
 * Emulates two Thumb routines on the ARM9 register context ctx, charging every fetch, load and
 * branch to Scheduler.Cycles and checking for events at the start of each block. FUN_020CCA0C
 * looks up a signed halfword for the value in R0 in a table at 0x20F922C. It then scans 24-byte
 * records 2 to 31 at 0x21AB91C for one whose halfwords at offsets 8 and 10 match that value and
 * the offset-10 halfword behind the R0 left by FUN_020CBA58, and returns the index or -1.
 * FUN_020CCA58 compares a halfword slot at 0x21AB760 with the sign-extended low halfword of R0: if
 * the slot holds -1 the value goes to FUN_0202164C after FUN_02021680; if it holds the value,
 * FUN_02021634 runs and the slot is copied to 0x21AB762 and reset to -1; otherwise nothing
 * changes. Both methods save registers on the emulated stack, can resume at labelled return points
 * after an unwind, and leave by comparing the popped return address with the caller's R14.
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
            /// Takes R0 as an index and, after calling FUN_020CBA58, returns in R0 the first record
            /// index in 2..31 that matches, or 0xFFFFFFFF (-1) when none does. R3-R7 are restored
            /// from the stack on both exits.
            /// </summary>
            public static void FUN_020CCA0C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20CCA0Cu);
                // The caller's return address with the Thumb bit cleared. Each exit compares the
                // popped return target against it to tell an ordinary return from a jump
                // elsewhere.
                uint returnNonThumb = ctx.R14 & ~(uint)1;
                // When an unwind is being resumed, execution re-enters at whichever return point
                // is pending instead of rerunning the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20CCA14u))
                    {
                        goto Jump_0x20CCA14;
                    }
                    if (Recomp.TakePendingResume(0x20CCA26u))
                    {
                        goto Jump_0x20CCA26;
                    }
                    if (Recomp.TakePendingResume(0x20CCA42u))
                    {
                        goto Jump_0x20CCA42;
                    }
                    if (Recomp.TakePendingResume(0x20CCA44u))
                    {
                        goto Jump_0x20CCA44;
                    }
                }
                // Cycle costs are added to Scheduler.Cycles as code is fetched. Once they reach
                // NextEvent, pending events are handled before the block runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA00u, 4, true);
                Recomp.NoteBlock(ctx, 0x20CCA0Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x20CCA0Cu);
                uint sp = ctx.R13;
                // Push of R3-R7 and LR: six words stored upward from SP - 24, so LR sits at SP - 4
                // and the pops below read them back in the same order.
                uint pushAddress = sp - 24u;
                Memory.Write32(pushAddress, ctx.R3);
                Memory.Write32(pushAddress + 4u, ctx.R4);
                Memory.Write32(pushAddress + 8u, ctx.R5);
                Memory.Write32(pushAddress + 12u, ctx.R6);
                Memory.Write32(pushAddress + 16u, ctx.R7);
                Memory.Write32(pushAddress + 20u, ctx.R14);
                // Multi-register transfers are charged by adding fetch costs first and then
                // subtracting the sequential-access saving for the six words.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 6, true);
                ctx.R13 = sp - 24u;
                // Copies R0 into R4 with flags set as by an add of 0: N and Z follow the value,
                // while C and V always come out clear. R4 keeps the argument across the call.
                uint entry = ctx.R0;
                uint entryResult = entry + 0u;
                ctx.N = (int)entryResult < 0;
                ctx.Z = entryResult == 0u;
                ctx.C = entryResult < entry;
                ctx.V = (int)((entry ^ entryResult) & entryResult) < 0;
                ctx.R4 = entryResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CBA58u, true);
                // LR is set to the return point with bit 0 set so the callee returns in Thumb
                // state. The active-call record lets an unwind resume at 0x20CCA14.
                ctx.R14 = 0x20CCA15u;
                Recomp.PushActiveCall(0x20CCA14u);
                Funcs.FUN_020CBA58(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, the method
                // leaves at once and skips its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CCA14u))
                    return;
            Jump_0x20CCA14:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA00u, 6, true) + CPUTiming.FetchCycles(0x20CCA20u, 3, true);
                // Halfword table lookup: R3 = signed halfword at 0x20F922C + 2*arg. For arg 3 that
                // reads 0x20F9232.
                ctx.R1 = ctx.R4 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CCA50u);
                ctx.R2 = 0x20F922Cu;
                ctx.R6 = 2u;
                ctx.R2 = ctx.R2 + ctx.R1;
                ctx.R1 = 0u;
                ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CCA54u);
                // R4 is the base of the record array, R1 = 8 is the offset of the first compared
                // halfword, and R6 = 2 is the first index. Control enters the loop at its bound
                // check.
                ctx.R4 = 0x21AB91Cu;
                ctx.R1 = 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA44u, true);
                goto Jump_0x20CCA44;
            Jump_0x20CCA26:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA20u, 6, true);
                Recomp.NoteBlock(ctx, 0x20CCA26u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x20CCA26u);
                ctx.R2 = 24u;
                // Record address R5 = 0x21AB91C + 24*index. For index 5 that is 0x21AB994, whose
                // halfword at +8 is compared with R3.
                ctx.R2 = ctx.R6 * ctx.R2;
                ctx.R5 = ctx.R4 + ctx.R2;
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.Z = ctx.R2 - ctx.R3 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA42u, true);
                    goto Jump_0x20CCA42;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA20u, 6, true);
                ctx.R2 = 10u;
                ctx.R7 = 10u;
                // Second test: the signed halfword at offset 10 of the address left in R0 by
                // FUN_020CBA58 must equal the one at offset 10 of the record. R0 is not changed
                // inside the loop, so every record is checked against the same value.
                ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                ctx.R5 = Loads.SignedHalfword(ctx.R5 + ctx.R7);
                ctx.Z = ctx.R2 - ctx.R5 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA42u, true);
                    goto Jump_0x20CCA42;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20CCA20u, 1, true) + CPUTiming.FetchCycles(0x20CCA40u, 1, true);
                // Match found: R0 = index, with flags set as by an add of 0. Then R3-R7 are
                // restored and the saved LR is popped as the return target.
                uint foundIndex = ctx.R6;
                uint foundResult = foundIndex + 0u;
                ctx.N = (int)foundResult < 0;
                ctx.Z = foundResult == 0u;
                ctx.C = foundResult < foundIndex;
                ctx.V = (int)((foundIndex ^ foundResult) & foundResult) < 0;
                ctx.R0 = foundResult;
                uint foundSp = ctx.R13;
                uint foundPopAddress = foundSp;
                ctx.R3 = Memory.Read32(foundPopAddress);
                ctx.R4 = Memory.Read32(foundPopAddress + 4u);
                ctx.R5 = Memory.Read32(foundPopAddress + 8u);
                ctx.R6 = Memory.Read32(foundPopAddress + 12u);
                ctx.R7 = Memory.Read32(foundPopAddress + 16u);
                uint foundTarget = Memory.Read32(foundPopAddress + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(foundPopAddress, 6, false);
                ctx.R13 = foundSp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(foundTarget, (foundTarget & 1u) != 0u);
                // A popped target equal to the caller's return address is a normal return. Other
                // targets inside the routine jump to their labels, anything else in
                // 0x20CCA0E..0x20CCA57 is an error, and outside addresses run through an indirect
                // jump followed by a tail jump toward the caller.
                if ((foundTarget & ~(uint)1) != returnNonThumb)
                {
                    if ((foundTarget & ~(uint)1) == 0x20CCA26u)
                        goto Jump_0x20CCA26;
                    if ((foundTarget & ~(uint)1) == 0x20CCA42u)
                        goto Jump_0x20CCA42;
                    if ((foundTarget & ~(uint)1) == 0x20CCA44u)
                        goto Jump_0x20CCA44;
                    if ((foundTarget & ~(uint)1) - 0x20CCA0Eu < 74u)
                        throw Recomp.JumpError("FUN_020CCA0C", 0x20CCA40u, foundTarget);
                    uint foundJumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, foundTarget);
                    Recomp.TailJump(ctx, foundJumpReturn, returnNonThumb);
                }
                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address,
                // and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((foundTarget & 1u) << 5), 255);
                return;
            Jump_0x20CCA42:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA40u, 1, true);
                // Mismatch path: advance to the next record.
                ctx.R6 = ctx.R6 + 1u;
            Jump_0x20CCA44:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA40u, 2, true);
                // Loop bound: a signed compare of index with 32, taken when N != V, meaning index
                // < 32. Indices 2 through 31 (30 records) are scanned before falling through.
                uint index = ctx.R6;
                uint indexDiff = index - 32u;
                ctx.N = (int)indexDiff < 0;
                ctx.C = index >= 32u;
                ctx.V = (int)((index ^ 32u) & (index ^ indexDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA26u, true);
                    goto Jump_0x20CCA26;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20CCA40u, 3, true);
                // No match: R0 = ~0 = 0xFFFFFFFF, returned as -1. N and Z are set from it, while C
                // and V keep their values.
                ctx.R0 = 0u;
                uint notFound = ~ctx.R0;
                ctx.N = (int)notFound < 0;
                ctx.Z = notFound == 0u;
                ctx.R0 = notFound;
                uint endSp = ctx.R13;
                uint endPopAddress = endSp;
                ctx.R3 = Memory.Read32(endPopAddress);
                ctx.R4 = Memory.Read32(endPopAddress + 4u);
                ctx.R5 = Memory.Read32(endPopAddress + 8u);
                ctx.R6 = Memory.Read32(endPopAddress + 12u);
                ctx.R7 = Memory.Read32(endPopAddress + 16u);
                uint endTarget = Memory.Read32(endPopAddress + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(endPopAddress, 6, false);
                ctx.R13 = endSp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(endTarget, (endTarget & 1u) != 0u);
                if ((endTarget & ~(uint)1) != returnNonThumb)
                {
                    if ((endTarget & ~(uint)1) == 0x20CCA26u)
                        goto Jump_0x20CCA26;
                    if ((endTarget & ~(uint)1) == 0x20CCA42u)
                        goto Jump_0x20CCA42;
                    if ((endTarget & ~(uint)1) == 0x20CCA44u)
                        goto Jump_0x20CCA44;
                    if ((endTarget & ~(uint)1) - 0x20CCA0Eu < 74u)
                        throw Recomp.JumpError("FUN_020CCA0C", 0x20CCA4Cu, endTarget);
                    uint endJumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, endTarget);
                    Recomp.TailJump(ctx, endJumpReturn, returnNonThumb);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((endTarget & 1u) << 5), 255);
            }

            /// <summary>
            /// Takes a value in R0 whose low halfword, sign-extended, is compared with the signed
            /// halfword at 0x21AB728 + 56. R4-R6 are pushed on entry and restored on every exit.
            /// </summary>
            public static void FUN_020CCA58(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20CCA58u);
                uint returnNonThumb = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20CCA78u))
                    {
                        goto Jump_0x20CCA78;
                    }
                    if (Recomp.TakePendingResume(0x20CCA82u))
                    {
                        goto Jump_0x20CCA82;
                    }
                    if (Recomp.TakePendingResume(0x20CCA8Au))
                    {
                        goto Jump_0x20CCA8A;
                    }
                    if (Recomp.TakePendingResume(0x20CCA96u))
                    {
                        goto Jump_0x20CCA96;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA40u, 4, true) + CPUTiming.FetchCycles(0x20CCA60u, 5, true);
                Recomp.NoteBlock(ctx, 0x20CCA58u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x20CCA58u);
                uint sp = ctx.R13;
                // Pushes R4, R5, R6 and LR as four words from SP - 16.
                uint pushAddress = sp - 16u;
                Memory.Write32(pushAddress, ctx.R4);
                Memory.Write32(pushAddress + 4u, ctx.R5);
                Memory.Write32(pushAddress + 8u, ctx.R6);
                Memory.Write32(pushAddress + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 4, true);
                ctx.R13 = sp - 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CCA98u);
                // R6 is the block base and R4 = 56 is the offset of the slot halfword at
                // 0x21AB760. R5 keeps the argument across the calls.
                ctx.R6 = 0x21AB728u;
                ctx.R4 = 56u;
                ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R4);
                ctx.R5 = ctx.R0;
                // R0 = 56 - 57 = 0xFFFFFFFF, the -1 sentinel. A slot that loads as -1 (stored
                // 0xFFFF) branches to 0x20CCA82.
                ctx.R0 = 56u;
                ctx.R0 = ctx.R0 - 57u;
                ctx.Z = ctx.R1 - ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA82u, true);
                    goto Jump_0x20CCA82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA60u, 4, true);
                // Sign-extends the argument's low halfword: 0x00012345 becomes 0x2345, and
                // 0x0000FFFF becomes 0xFFFFFFFF. A slot holding a value other than this one leaves
                // through 0x20CCA96 without changes.
                ctx.R0 = ctx.R5 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint current = ctx.R1;
                uint requested = ctx.R0;
                uint compare = current - requested;
                ctx.N = (int)compare < 0;
                ctx.Z = compare == 0u;
                ctx.C = current >= requested;
                ctx.V = (int)((current ^ requested) & (current ^ compare)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCA96u, true);
                    goto Jump_0x20CCA96;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA60u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CCA9Cu);
                // Slot matches: FUN_02021634 is called with R0 = 0x21AB758, which lies 48 bytes
                // into the same block.
                ctx.R0 = 0x21AB758u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021634u, true);
                ctx.R14 = 0x20CCA79u;
                Recomp.PushActiveCall(0x20CCA78u);
                Funcs.FUN_02021634(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CCA78u))
                    return;
            Jump_0x20CCA78:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20CCA60u, 4, true) + CPUTiming.FetchCycles(0x20CCA80u, 1, true);
                // Reads the slot at R6 + R4 again and computes R4 - 57, which is -1 when R4 is
                // still 56. The read happens before offset 56 is overwritten, so offset 58
                // receives the slot's value and offset 56 then becomes 0xFFFF.
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R4);
                uint offset = ctx.R4;
                uint offsetResult = offset - 57u;
                ctx.N = (int)offsetResult < 0;
                ctx.Z = offsetResult == 0u;
                ctx.C = offset >= 57u;
                ctx.V = (int)((offset ^ 57u) & (offset ^ offsetResult)) < 0;
                ctx.R4 = offsetResult;
                Memory.Write16(ctx.R6 + 58u, (ushort)ctx.R0);
                Memory.Write16(ctx.R6 + 56u, (ushort)ctx.R4);
                uint storeSp = ctx.R13;
                uint storePopAddress = storeSp;
                ctx.R4 = Memory.Read32(storePopAddress);
                ctx.R5 = Memory.Read32(storePopAddress + 4u);
                ctx.R6 = Memory.Read32(storePopAddress + 8u);
                uint storeTarget = Memory.Read32(storePopAddress + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storePopAddress, 4, false);
                ctx.R13 = storeSp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(storeTarget, (storeTarget & 1u) != 0u);
                // Same return test as the other exits. Inside-routine targets other than 0x20CCA82
                // and 0x20CCA96 in 0x20CCA5A..0x20CCA9F raise a jump error.
                if ((storeTarget & ~(uint)1) != returnNonThumb)
                {
                    if ((storeTarget & ~(uint)1) == 0x20CCA82u)
                        goto Jump_0x20CCA82;
                    if ((storeTarget & ~(uint)1) == 0x20CCA96u)
                        goto Jump_0x20CCA96;
                    if ((storeTarget & ~(uint)1) - 0x20CCA5Au < 70u)
                        throw Recomp.JumpError("FUN_020CCA58", 0x20CCA80u, storeTarget);
                    uint storeJumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, storeTarget);
                    Recomp.TailJump(ctx, storeJumpReturn, returnNonThumb);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((storeTarget & 1u) << 5), 255);
                return;
            Jump_0x20CCA82:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA80u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20CCA9Cu);
                // Empty-slot path: R0 = R4 = 0x21AB758 for FUN_02021680. R4 keeps the address for
                // the next call.
                ctx.R4 = 0x21AB758u;
                uint state = ctx.R4;
                uint stateResult = state + 0u;
                ctx.N = (int)stateResult < 0;
                ctx.Z = stateResult == 0u;
                ctx.C = stateResult < state;
                ctx.V = (int)((state ^ stateResult) & stateResult) < 0;
                ctx.R0 = stateResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2021680u, true);
                ctx.R14 = 0x20CCA8Bu;
                Recomp.PushActiveCall(0x20CCA8Au);
                Funcs.FUN_02021680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CCA8Au))
                    return;
            Jump_0x20CCA8A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20CCA80u, 6, true);
                // Arguments for FUN_0202164C: R0 = 0x21AB758 again, R1 = the sign-extended low
                // halfword of the argument, and R2 = 0. C takes bit 15 of the pre-shift value, the
                // last bit an arithmetic shift right by 16 discards; the zero move sets Z and
                // clears N.
                ctx.R1 = ctx.R5 << 16;
                uint stateAddress = ctx.R4;
                uint stateCopy = stateAddress + 0u;
                ctx.V = (int)((stateAddress ^ stateCopy) & stateCopy) < 0;
                ctx.R0 = stateCopy;
                uint shifted = (uint)((int)ctx.R1 >> 16);
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = shifted;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R2 = zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202164Cu, true);
                ctx.R14 = 0x20CCA97u;
                Recomp.PushActiveCall(0x20CCA96u);
                Funcs.FUN_0202164C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20CCA96u))
                    return;
            Jump_0x20CCA96:;
                // Shared exit for the no-match path and for the return from FUN_0202164C: restores
                // R4-R6 and pops the return target.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20CCA80u, 1, true);
                uint endSp = ctx.R13;
                uint endPopAddress = endSp;
                ctx.R4 = Memory.Read32(endPopAddress);
                ctx.R5 = Memory.Read32(endPopAddress + 4u);
                ctx.R6 = Memory.Read32(endPopAddress + 8u);
                uint endTarget = Memory.Read32(endPopAddress + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(endPopAddress, 4, false);
                ctx.R13 = endSp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(endTarget, (endTarget & 1u) != 0u);
                if ((endTarget & ~(uint)1) != returnNonThumb)
                {
                    if ((endTarget & ~(uint)1) == 0x20CCA82u)
                        goto Jump_0x20CCA82;
                    if ((endTarget & ~(uint)1) == 0x20CCA96u)
                        goto Jump_0x20CCA96;
                    if ((endTarget & ~(uint)1) - 0x20CCA5Au < 70u)
                        throw Recomp.JumpError("FUN_020CCA58", 0x20CCA96u, endTarget);
                    uint endJumpReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, endTarget);
                    Recomp.TailJump(ctx, endJumpReturn, returnNonThumb);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((endTarget & 1u) << 5), 255);
            }
        }
    }
}
