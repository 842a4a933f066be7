/*
 * Advances a small state machine for emulated ARM7 code whose 16-bit state value lives 1028 bytes
 * into a structure reached through a fixed literal pointer. The function acts only when that value
 * is 80 or 83. For 80 it calls FUN_027F2170. A zero result moves the state to 83 and calls
 * FUN_037F84F4 with R0=2 and R1=3; a nonzero result moves it to 81 and calls FUN_027F1AEC, then
 * FUN_027EB650. For 83 it calls FUN_027F1754, FUN_027F16F0 and FUN_027F1A60, clears the state to 0
 * and calls FUN_027EE5DC. R4 holds the state address across every call, which is why R4–R6 and R14
 * are pushed first and popped in block 10.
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
            /// All inputs and outputs pass through ctx. R13 must point to guest stack memory with
            /// 16 writable bytes below it, and the caller's R14 is the return address that block 10
            /// compares against.
            /// </summary>
            public static void FUN_027EE140(RecompContext ctx)
            {
                Recomp.NoteEntry(41869632U);
                // Bit 0 only marks a Thumb return, so it is cleared before the address is compared
                // with the popped R14; for example an R14 of 5 gives 4.
                var returnAddress = ctx.R14 & 4294967294U;
                // A value of -1 starts at the prologue; any other value enters mid-function and
                // skips the push.
                var block = -1;
                // Each known re-entry address is tried in order, and the first one
                // TakePendingResume accepts picks the block that starts there. 41869680, 41869736
                // and 41869768 are the branch targets of blocks 0, 3 and 6; the others equal the
                // R14 value set before each call. If none matches, block stays -1.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41869680U))
                    {
                        block = 0;
                    }
                    else if (Recomp.TakePendingResume(41869692U))
                    {
                        block = 1;
                    }
                    else if (Recomp.TakePendingResume(41869732U))
                    {
                        block = 2;
                    }
                    else if (Recomp.TakePendingResume(41869736U))
                    {
                        block = 3;
                    }
                    else if (Recomp.TakePendingResume(41869748U))
                    {
                        block = 4;
                    }
                    else if (Recomp.TakePendingResume(41869764U))
                    {
                        block = 5;
                    }
                    else if (Recomp.TakePendingResume(41869768U))
                    {
                        block = 6;
                    }
                    else if (Recomp.TakePendingResume(41869780U))
                    {
                        block = 7;
                    }
                    else if (Recomp.TakePendingResume(41869788U))
                    {
                        block = 8;
                    }
                    else if (Recomp.TakePendingResume(41869804U))
                    {
                        block = 9;
                    }
                    else if (Recomp.TakePendingResume(41869812U))
                    {
                        block = 10;
                    }
                }

                // Each case sets block and breaks out of the switch, so the loop acts as the
                // dispatcher; only the return statements and the JumpError throw leave it.
                while (true)
                {
                    switch (block)
                    {
                        case -1:
                        {
                            // Cycles are charged before any guest state changes, so HandleEvents
                            // sees registers exactly as they were at entry.
                            Scheduler.Cycles += 56;
                            Recomp.NoteBlock(ctx, 41869632U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 41869632U);
                            }
                            var stackPointer = ctx.R13;
                            // The four words are stored upward from SP-16, the same layout an ARM
                            // full-descending push of R4, R5, R6 and R14 produces; block 10 reads
                            // them back in the same order.
                            var frame = stackPointer - 16U;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4U, ctx.R5);
                            Memory.Write32(frame + 8U, ctx.R6);
                            Memory.Write32(frame + 12U, ctx.R14);
                            // SequentialSaving gives back part of the 56 cycles charged above,
                            // because the four stores form one sequential burst.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
                            ctx.R13 = stackPointer - 16U;
                            // R2 becomes the structure pointer and R1 the state halfword at
                            // R2+1028. R4 is built as R2+4+1024, which is the same address; for
                            // R2=4096 both are 5124, so every later write through R4 updates the
                            // halfword that was read here.
                            ctx.R0 = Loads.Word(41869820U);
                            ctx.R2 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R2 + 1024U;
                            ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
                            ctx.R0 = ctx.R2 + 4U;
                            var lhs = ctx.R1;
                            var rhs = 80U;
                            var diff = lhs - rhs;
                            // The flags are set the way an ARM CMP sets them, as R1 minus the
                            // constant, but only Z is tested in this block.
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            // R4 is computed after the compare because an add does not touch the
                            // flags, so Z still reflects the comparison with 80.
                            ctx.R4 = ctx.R0 + 1024U;
                            // State 80 goes to block 0.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 22;
                                block = 0;
                                break;
                            }
                            Scheduler.Cycles += 8;
                            lhs = ctx.R1;
                            rhs = 83U;
                            diff = lhs - rhs;
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                            // State 83 goes to block 6; any other value, including 0 and 81, goes
                            // straight to the epilogue with no memory changed apart from the push.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 22;
                                block = 6;
                                break;
                            }
                            Scheduler.Cycles += 4;
                            Scheduler.Cycles += 22;
                            block = 10;
                            break;
                        }
                        case 0:
                        {
                            Scheduler.Cycles += 14;
                            // The argument for FUN_027F2170 is the word stored 24 bytes past the
                            // state field, plus 16.
                            ctx.R0 = Loads.Word(ctx.R4 + 24U);
                            ctx.R0 = ctx.R0 + 16U;
                            Scheduler.Cycles += 22;
                            // R14 is set to the address of block 1, so a resume at that address
                            // lands right after the call. If an unwind is in progress and
                            // TryResumeAt does not claim this address, the function returns at
                            // once without running block 10, leaving the saved registers on the
                            // guest stack. Every call below follows the same pattern.
                            ctx.R14 = 41869692U;
                            Recomp.PushActiveCall(41869692U);
                            Funcs.FUN_027F2170(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869692U))
                            {
                                return;
                            }
                            block = 1;
                            break;
                        }
                        case 1:
                        {
                            Scheduler.Cycles += 8;
                            // R0 now holds FUN_027F2170's result: nonzero goes to block 3 and sets
                            // state 81, while zero falls through and sets state 83.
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
                            // Writes 8 into the halfword 4 bytes past the pointer held at R4+28;
                            // FUN_027EE204 writes 7 into the same field.
                            ctx.R0 = Loads.Word(ctx.R4 + 28U);
                            ctx.R1 = 8U;
                            Memory.Write16(ctx.R0 + 4U, (ushort)ctx.R1);
                            // With the state set to 83, the next call to this function takes the
                            // second branch; R0=2 and R1=3 are the arguments for FUN_037F84F4.
                            ctx.R2 = 83U;
                            ctx.R0 = 2U;
                            ctx.R1 = 3U;
                            Memory.Write16(ctx.R4, (ushort)ctx.R2);
                            Scheduler.Cycles += 4;
                            ctx.R14 = 41869732U;
                            Recomp.PushActiveCall(41869732U);
                            Funcs.FUN_037F84F4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869732U))
                            {
                                return;
                            }
                            block = 2;
                            break;
                        }
                        case 2:
                        {
                            // Only charges cycles before falling into the epilogue.
                            Scheduler.Cycles += 4;
                            Scheduler.Cycles += 22;
                            block = 10;
                            break;
                        }
                        case 3:
                        {
                            Scheduler.Cycles += 26;
                            // Block -1 has no branch for state 81, so later calls made while the
                            // state is 81 return without doing anything.
                            ctx.R1 = 81U;
                            Memory.Write16(ctx.R4, (ushort)ctx.R1);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869748U;
                            Recomp.PushActiveCall(41869748U);
                            Funcs.FUN_027F1AEC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869748U))
                            {
                                return;
                            }
                            block = 4;
                            break;
                        }
                        case 4:
                        {
                            Scheduler.Cycles += 22;
                            // FUN_027EB650 gets the halfword 24 bytes into the object whose
                            // pointer sits at R4+24, and a word from a fixed literal in R1. R0 is
                            // reused for the pointer and then for the halfword.
                            ctx.R0 = Loads.Word(ctx.R4 + 24U);
                            ctx.R1 = Loads.Word(41869824U);
                            ctx.R0 = Loads.Halfword(ctx.R0 + 24U);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869764U;
                            Recomp.PushActiveCall(41869764U);
                            Funcs.FUN_027EB650(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869764U))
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
                            block = 10;
                            break;
                        }
                        case 6:
                        {
                            Scheduler.Cycles += 12;
                            // R6 and R5 are callee-saved under the ARM calling convention, so the
                            // 1 set here stays valid for the three calls that follow.
                            ctx.R6 = 1U;
                            ctx.R0 = ctx.R6;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869780U;
                            Recomp.PushActiveCall(41869780U);
                            Funcs.FUN_027F1754(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869780U))
                            {
                                return;
                            }
                            block = 7;
                            break;
                        }
                        case 7:
                        {
                            Scheduler.Cycles += 8;
                            // R0 is reloaded because it held the previous call's result.
                            ctx.R0 = ctx.R6;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869788U;
                            Recomp.PushActiveCall(41869788U);
                            Funcs.FUN_027F16F0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869788U))
                            {
                                return;
                            }
                            block = 8;
                            break;
                        }
                        case 8:
                        {
                            Scheduler.Cycles += 16;
                            // R5=0 serves both as FUN_027F1A60's second argument and as the value
                            // block 9 stores into the state.
                            ctx.R5 = 0U;
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869804U;
                            Recomp.PushActiveCall(41869804U);
                            Funcs.FUN_027F1A60(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869804U))
                            {
                                return;
                            }
                            block = 9;
                            break;
                        }
                        case 9:
                        {
                            Scheduler.Cycles += 22;
                            // After the state is cleared to 0, the next call to this function goes
                            // straight to the epilogue; the write happens before FUN_027EE5DC
                            // runs.
                            Memory.Write16(ctx.R4, (ushort)ctx.R5);
                            Scheduler.Cycles += 22;
                            ctx.R14 = 41869812U;
                            Recomp.PushActiveCall(41869812U);
                            Funcs.FUN_027EE5DC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41869812U))
                            {
                                return;
                            }
                            block = 10;
                            break;
                        }
                        case 10:
                        {
                            Scheduler.Cycles += 10;
                            var stackPointer = ctx.R13;
                            // Pops R4, R5, R6 and R14 from the addresses the prologue used, and SP
                            // returns to its entry value.
                            ctx.R4 = Memory.Read32(stackPointer);
                            ctx.R5 = Memory.Read32(stackPointer + 4U);
                            ctx.R6 = Memory.Read32(stackPointer + 8U);
                            ctx.R14 = Memory.Read32(stackPointer + 12U);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 4);
                            ctx.R13 = stackPointer + 16U;
                            var target = ctx.R14;
                            // JumpCycles receives the Thumb flag taken from bit 0 of the popped
                            // address.
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                            var alignedTarget = target & 4294967294U;
                            // A normal return is when the popped R14 matches the caller's R14,
                            // both with bit 0 cleared.
                            if (alignedTarget != returnAddress)
                            {
                                // A popped address that equals a block start inside this function
                                // continues at that block instead of returning. This includes
                                // 41869812, the start of block 10 itself.
                                if (alignedTarget == 41869680U)
                                {
                                    block = 0;
                                    break;
                                }
                                if (alignedTarget == 41869736U)
                                {
                                    block = 3;
                                    break;
                                }
                                if (alignedTarget == 41869768U)
                                {
                                    block = 6;
                                    break;
                                }
                                if (alignedTarget == 41869812U)
                                {
                                    block = 10;
                                    break;
                                }
                                // The unsigned subtraction wraps addresses below 41869634 to large
                                // values, so the test matches only the 186 bytes starting there;
                                // an address in that range that is not a known block start throws
                                // JumpError.
                                if (alignedTarget - 41869634U < 186U)
                                {
                                    throw Recomp.JumpError("FUN_027EE140", 41869816U, target);
                                }
                                // Any other address is entered through IndirectJump, then TailJump
                                // runs with the popped link and the caller's return address, and
                                // execution then falls through to the CPSR update below.
                                var link = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, link, returnAddress);
                            }
                            // Clears CPSR bit 5, the ARM Thumb bit, and then sets it from bit 0 of
                            // the current R14; an odd R14 selects Thumb state and an even one
                            // selects ARM state.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
