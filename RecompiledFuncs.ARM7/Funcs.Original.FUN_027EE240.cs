/*
 * Advances a 16-bit state value stored 1028 bytes into a structure reached through a fixed literal
 * pointer, acting only when the value is 96 or 99. For 96 it calls FUN_027F2218. A zero result
 * sets the state to 99 and calls FUN_037F84F4 with R0=2 and R1=4; a nonzero result sets it to 97
 * and calls FUN_027F1AEC, then FUN_027EB650. For 99 it calls FUN_027F16F0 and FUN_027F1A60, clears
 * the state to 0 and calls FUN_027EE5DC. R4 carries the state address through all calls, so R4–R6
 * and R14 are saved on entry and restored in block 9.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs and outputs pass through ctx; R13 needs 16 writable guest bytes below it,
            /// and the caller's R14 is the address block 9 treats as a normal return.
            /// </summary>
            public static void FUN_027EE240(RecompContext ctx)
            {
                Recomp.NoteEntry(41869888U);
                // Bit 0 is the Thumb marker and is dropped before comparison; for example an R14
                // of 9 gives 8.
                var returnAddress = ctx.R14 & 4294967294U;
                var block = -1;
                // Each re-entry address is tried in turn, and the first one TakePendingResume
                // accepts selects its block. 41869936, 41869992 and 41870024 start blocks 0, 3 and
                // 6; the rest are the R14 values set before each call. With no match, execution
                // starts at the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41869936U))
                    {
                        block = 0;
                    }
                    else if (Recomp.TakePendingResume(41869948U))
                    {
                        block = 1;
                    }
                    else if (Recomp.TakePendingResume(41869988U))
                    {
                        block = 2;
                    }
                    else if (Recomp.TakePendingResume(41869992U))
                    {
                        block = 3;
                    }
                    else if (Recomp.TakePendingResume(41870004U))
                    {
                        block = 4;
                    }
                    else if (Recomp.TakePendingResume(41870020U))
                    {
                        block = 5;
                    }
                    else if (Recomp.TakePendingResume(41870024U))
                    {
                        block = 6;
                    }
                    else if (Recomp.TakePendingResume(41870036U))
                    {
                        block = 7;
                    }
                    else if (Recomp.TakePendingResume(41870052U))
                    {
                        block = 8;
                    }
                    else if (Recomp.TakePendingResume(41870060U))
                    {
                        block = 9;
                    }
                }

                // The switch runs one block per pass and the loop dispatches the next one; the
                // function leaves only through return or the JumpError throw.
                while (true)
                {
                    switch (block)
                    {
                        case -1:
                        {
                            // Cycles are charged and pending events handled before the push, so
                            // events see the entry register values.
                            Scheduler.Cycles += 56;
                            Recomp.NoteBlock(ctx, 41869888U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 41869888U);
                            }
                            var stackPointer = ctx.R13;
                            // The four words are stored upward from SP-16 like an ARM
                            // full-descending push; SP is lowered only after the stores.
                            var frame = stackPointer - 16U;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4U, ctx.R5);
                            Memory.Write32(frame + 8U, ctx.R6);
                            Memory.Write32(frame + 12U, ctx.R14);
                            // SequentialSaving refunds part of the charged cycles for the
                            // four-word sequential burst.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
                            ctx.R13 = stackPointer - 16U;
                            // R2 is the structure pointer and R1 is the state halfword at R2+1028.
                            // R4 = R2+4+1024 lands on that same address; with R2=8192 both are
                            // 9220, so writes through R4 replace the state.
                            ctx.R0 = Loads.Word(41870068U);
                            ctx.R2 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R2 + 1024U;
                            ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
                            ctx.R0 = ctx.R2 + 4U;
                            var lhs = ctx.R1;
                            var rhs = 96U;
                            var diff = lhs - rhs;
                            // The flags follow an ARM CMP of R1 against the constant; only Z
                            // decides the branch.
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            ctx.R4 = ctx.R0 + 1024U;
                            // State 96 goes to block 0.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 22;
                                block = 0;
                                break;
                            }
                            Scheduler.Cycles += 8;
                            lhs = ctx.R1;
                            rhs = 99U;
                            diff = lhs - rhs;
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            // State 99 goes to block 6, and every other value goes to the epilogue
                            // untouched.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 22;
                                block = 6;
                                break;
                            }
                            Scheduler.Cycles += 4;
                            Scheduler.Cycles += 22;
                            block = 9;
                            break;
                        }
                        case 0:
                        {
                            Scheduler.Cycles += 14;
                            // FUN_027F2218 receives the word at R4+24 plus 16.
                            ctx.R0 = Loads.Word(ctx.R4 + 24U);
                            ctx.R0 = ctx.R0 + 16U;
                            Scheduler.Cycles += 22;
                            // The return address doubles as the resume point for block 1. When an
                            // unwind is running and TryResumeAt rejects this address, the function
                            // returns immediately and skips block 9, so its pushed registers stay
                            // on the guest stack. The later calls repeat this pattern.
                            ctx.R14 = 41869948U;
                            Recomp.PushActiveCall(41869948U);
                            Funcs.FUN_027F2218(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869948U))
                            {
                                return;
                            }
                            block = 1;
                            break;
                        }
                        case 1:
                        {
                            Scheduler.Cycles += 8;
                            // A nonzero result goes to block 3 and sets state 97; zero falls
                            // through and sets state 99.
                            var lhs = ctx.R0;
                            var rhs = 0U;
                            var diff = lhs - rhs;
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += 22;
                                block = 3;
                                break;
                            }
                            Scheduler.Cycles += 62;
                            // Stores 8 into the halfword 4 bytes past the pointer at R4+28, the
                            // same field FUN_027EE2FC sets to 7.
                            ctx.R0 = Loads.Word(ctx.R4 + 28U);
                            ctx.R1 = 8U;
                            Memory.Write16(ctx.R0 + 4U, (ushort)ctx.R1);
                            // State 99 routes the next call to block 6; R0=2 and R1=4 are
                            // FUN_037F84F4's arguments.
                            ctx.R2 = 99U;
                            ctx.R0 = 2U;
                            ctx.R1 = 4U;
                            Memory.Write16(ctx.R4, (ushort)ctx.R2);
                            Scheduler.Cycles += 4;
                            ctx.R14 = 41869988U;
                            Recomp.PushActiveCall(41869988U);
                            Funcs.FUN_037F84F4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869988U))
                            {
                                return;
                            }
                            block = 2;
                            break;
                        }
                        case 2:
                        {
                            // Adds cycles and proceeds to the epilogue.
                            Scheduler.Cycles += 4;
                            Scheduler.Cycles += 22;
                            block = 9;
                            break;
                        }
                        case 3:
                        {
                            Scheduler.Cycles += 26;
                            // No branch in block -1 handles 97, so later calls made while the
                            // state is 97 return without doing anything.
                            ctx.R1 = 97U;
                            Memory.Write16(ctx.R4, (ushort)ctx.R1);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41870004U;
                            Recomp.PushActiveCall(41870004U);
                            Funcs.FUN_027F1AEC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41870004U))
                            {
                                return;
                            }
                            block = 4;
                            break;
                        }
                        case 4:
                        {
                            Scheduler.Cycles += 22;
                            // R0 ends up as the halfword 24 bytes into the object pointed to by
                            // the word at R4+24, and R1 is a fixed literal word; both are
                            // FUN_027EB650's arguments.
                            ctx.R0 = Loads.Word(ctx.R4 + 24U);
                            ctx.R1 = Loads.Word(41870072U);
                            ctx.R0 = Loads.Halfword(ctx.R0 + 24U);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41870020U;
                            Recomp.PushActiveCall(41870020U);
                            Funcs.FUN_027EB650(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41870020U))
                            {
                                return;
                            }
                            block = 5;
                            break;
                        }
                        case 5:
                        {
                            Scheduler.Cycles += 4;
                            Scheduler.Cycles += 22;
                            block = 9;
                            break;
                        }
                        case 6:
                        {
                            Scheduler.Cycles += 12;
                            // R6 is callee-saved under the ARM calling convention, so the 1 stays
                            // valid for both calls; this path has no call matching FUN_027EE140's
                            // FUN_027F1754.
                            ctx.R6 = 1U;
                            ctx.R0 = ctx.R6;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41870036U;
                            Recomp.PushActiveCall(41870036U);
                            Funcs.FUN_027F16F0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41870036U))
                            {
                                return;
                            }
                            block = 7;
                            break;
                        }
                        case 7:
                        {
                            Scheduler.Cycles += 16;
                            // The 0 in R5 survives FUN_027F1A60 and is the value block 8 writes
                            // into the state.
                            ctx.R5 = 0U;
                            // R0 is reloaded because it held FUN_027F16F0's result.
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41870052U;
                            Recomp.PushActiveCall(41870052U);
                            Funcs.FUN_027F1A60(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41870052U))
                            {
                                return;
                            }
                            block = 8;
                            break;
                        }
                        case 8:
                        {
                            Scheduler.Cycles += 22;
                            // Clearing the state to 0 before FUN_027EE5DC means later calls skip
                            // straight to the epilogue.
                            Memory.Write16(ctx.R4, (ushort)ctx.R5);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41870060U;
                            Recomp.PushActiveCall(41870060U);
                            Funcs.FUN_027EE5DC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41870060U))
                            {
                                return;
                            }
                            block = 9;
                            break;
                        }
                        case 9:
                        {
                            Scheduler.Cycles += 10;
                            var stackPointer = ctx.R13;
                            // Restores R4, R5, R6 and R14 from the slots the prologue wrote and
                            // releases the 16 bytes.
                            ctx.R4 = Memory.Read32(stackPointer);
                            ctx.R5 = Memory.Read32(stackPointer + 4U);
                            ctx.R6 = Memory.Read32(stackPointer + 8U);
                            ctx.R14 = Memory.Read32(stackPointer + 12U);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 4);
                            ctx.R13 = stackPointer + 16U;
                            var target = ctx.R14;
                            // JumpCycles is told whether bit 0 of the popped address marks a Thumb
                            // return.
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                            var alignedTarget = target & 4294967294U;
                            // Equality with the caller's return address is the normal exit.
                            if (alignedTarget != returnAddress)
                            {
                                // A popped address that equals one of this function's block
                                // starts, 41870060 included, resumes that block rather than
                                // leaving.
                                if (alignedTarget == 41869936U)
                                {
                                    block = 0;
                                    break;
                                }
                                if (alignedTarget == 41869992U)
                                {
                                    block = 3;
                                    break;
                                }
                                if (alignedTarget == 41870024U)
                                {
                                    block = 6;
                                    break;
                                }
                                if (alignedTarget == 41870060U)
                                {
                                    block = 9;
                                    break;
                                }
                                // The subtraction is unsigned, so an address below 41869890 wraps
                                // large and fails the test; only the 178 bytes from there up that
                                // are not block starts throw JumpError.
                                if (alignedTarget - 41869890U < 178U)
                                {
                                    throw Recomp.JumpError("FUN_027EE240", 41870064U, target);
                                }
                                // Targets outside the function go through IndirectJump and then
                                // TailJump with the popped link, after which execution reaches the
                                // CPSR update.
                                var link = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, link, returnAddress);
                            }
                            // CPSR bit 5, the Thumb bit, is cleared and then set from bit 0 of R14
                            // as it stands now; an even R14 leaves ARM state selected.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
