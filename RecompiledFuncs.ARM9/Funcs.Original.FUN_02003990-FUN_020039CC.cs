/*
 * Both methods run ARM Thumb routines on the register state in RecompContext as switch-driven
 * block machines, and each call site is also a resume point that a pending resume can enter
 * directly. FUN_02003990 takes a record in R0 and, while the word at offset 0x88 is non-zero, gets
 * an entry from FUN_02003098, resets two of its fields and passes it to FUN_02003494. FUN_020039CC
 * brackets its work between FUN_02004984 and FUN_02004998, with the first call's result handed to
 * the second. Between those calls it claims or re-counts the record in R0 against the word at
 * 0x02113AA4 and returns 1 or 0 in R0. Each method pushes a frame into emulated memory, charges
 * Scheduler.Cycles per block and ends in an epilogue that dispatches on the popped return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // address: 02003990
            public static void FUN_02003990(RecompContext ctx)
            {
                // When the epilogue is reached from the entry test or from the loop, R0 is 0 on
                // return, because both exits are taken only when the loaded word is zero.
                Recomp.NoteEntry(0x02003990U);
                // Captured before any call overwrites R14. Bit 0 (the Thumb flag) is cleared so
                // the epilogue can compare against the popped target with its own bit 0 cleared.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
                int block = 0;
                // Each resume address is the start of a block: 0x020039A4 is the loop head,
                // 0x020039AA and 0x020039BC follow the two calls, and 0x020039C6 is the epilogue.
                // With no pending resume, or with none of these matching, block stays 0 and
                // execution starts at the function entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020039A4U))
                    {
                        block = 1;
                    }
                    else if (Recomp.TakePendingResume(0x020039AAU))
                    {
                        block = 2;
                    }
                    else if (Recomp.TakePendingResume(0x020039BCU))
                    {
                        block = 3;
                    }
                    else if (Recomp.TakePendingResume(0x020039C6U))
                    {
                        block = 4;
                    }
                }

                // Every case sets block and breaks back to this dispatch. Only a return or a
                // thrown jump error leaves the loop.
                while (true)
                {
                    switch (block)
                    {
                        case 0:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003980U, 6, true);
                            Recomp.NoteBlock(ctx, 0x02003990U);
                            // Pending scheduler events are serviced only at block entries that
                            // call NoteBlock, once the cycle count reaches NextEvent.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x02003990U);
                            }
                            uint sp = ctx.R13;
                            // The six words are stored lowest first: R3, R4, R5, R6, R7 and then
                            // R14. Block 4 reads them back at the same offsets, so the layout of
                            // the two must match.
                            uint frame = sp - 24U;
                            Memory.Write32(frame, ctx.R3);
                            Memory.Write32(frame + 4U, ctx.R4);
                            Memory.Write32(frame + 8U, ctx.R5);
                            Memory.Write32(frame + 12U, ctx.R6);
                            Memory.Write32(frame + 16U, ctx.R7);
                            Memory.Write32(frame + 20U, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                            ctx.R13 = sp - 24U;
                            // The caller's R0 is kept in R5 so the offset 0x88 word can be
                            // reloaded after each pair of calls.
                            ctx.R5 = ctx.R0;
                            ctx.R0 = ctx.R0 + 0x88U;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            // This is a compare with zero. All four flags are set, but only Z is
                            // consumed below.
                            uint lhs = ctx.R0;
                            uint rhs = 0U;
                            uint difference = lhs - rhs;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                            // A zero word at offset 0x88 skips the loop and goes straight to the
                            // epilogue.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020039C6U, true);
                                block = 4;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003980U, 2, true) + CPUTiming.FetchCycles(0x020039A0U, 2, true);
                            // R4, R6 and R7 are set once here and are never reloaded inside the
                            // loop, so the loop relies on the callees leaving them unchanged.
                            ctx.R4 = ctx.R5;
                            // Charges the cycles of the word read at 0x020039C8, the load that
                            // supplies the 0x00FFFFFF constant set next.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020039C8U);
                            ctx.R7 = 0x00FFFFFFU;
                            ctx.R4 = ctx.R4 + 0x88U;
                            ctx.R6 = 0U;
                            block = 1;
                            break;
                        }
                        case 1:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039A0U, 3, true);
                            Recomp.NoteBlock(ctx, 0x020039A4U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x020039A4U);
                            }
                            // Adding zero is a flag-setting move, so R0 becomes R5 + 0x88, the
                            // address of the field rather than its value.
                            uint operand = ctx.R4;
                            uint addend = 0U;
                            uint sum = operand + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0U;
                            ctx.C = sum < operand;
                            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                            ctx.R0 = sum;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003098U, true);
                            // The return address has bit 0 set to mark Thumb state. PushActiveCall
                            // and PopActiveCall bracket the call with the call-site address
                            // 0x020039AA.
                            ctx.R14 = 0x020039ABU;
                            Recomp.PushActiveCall(0x020039AAU);
                            Funcs.FUN_02003098(ctx);
                            Recomp.PopActiveCall();
                            // If an unwind is in progress after the call and TryResumeAt does not
                            // accept this call site, the method returns at once and skips the rest
                            // of its blocks.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020039AAU))
                            {
                                return;
                            }
                            block = 2;
                            break;
                        }
                        case 2:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039A0U, 9, true);
                            // R0 now holds what FUN_02003098 returned, and it is used as a record
                            // base at offsets 0x8 and 0xC.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0xCU);
                            ctx.R1 = 0xFFU;
                            uint shifted = ctx.R1 << 24;
                            // The carry of a left shift by 24 is bit 8 of the source. For 0xFF
                            // that bit is 0, so C is false and R1 becomes 0xFF000000.
                            ctx.C = ((ctx.R1 & 0x100U) != 0);
                            ctx.R1 = shifted;
                            ctx.R1 = ctx.R1 & ctx.R2;
                            Memory.Write32(ctx.R0 + 0x8U, ctx.R6);
                            // The top byte of the 0xC word is kept and the low 24 bits are forced
                            // to ones. For example, 0x12345678 becomes 0x12000000 | 0x00FFFFFF =
                            // 0x12FFFFFF. The 0x8 word was just set to 0 from R6.
                            uint masked = ctx.R1 | ctx.R7;
                            ctx.N = (int)masked < 0;
                            ctx.Z = masked == 0U;
                            ctx.R1 = masked;
                            Memory.Write32(ctx.R0 + 0xCU, ctx.R1);
                            // FUN_02003494 is called with R0 still pointing to the same entry and
                            // R1 holding the value just stored at offset 0xC.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003494U, true);
                            ctx.R14 = 0x020039BDU;
                            Recomp.PushActiveCall(0x020039BCU);
                            Funcs.FUN_02003494(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020039BCU))
                            {
                                return;
                            }
                            block = 3;
                            break;
                        }
                        case 3:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039A0U, 2, true) + CPUTiming.FetchCycles(0x020039C0U, 3, true);
                            // The offset 0x88 word is reloaded on every pass. The loop repeats
                            // while it is non-zero, so it ends only when the calls leave that word
                            // at zero.
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 0x88U;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            uint lhs = ctx.R0;
                            uint rhs = 0U;
                            uint difference = lhs - rhs;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020039A4U, true);
                                block = 1;
                                break;
                            }
                            block = 4;
                            break;
                        }
                        case 4:
                        {
                            // Epilogue: pops the six-word frame pushed in block 0 and branches on
                            // the saved R14.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020039C0U, 1, true);
                            uint sp = ctx.R13;
                            uint frame = sp;
                            ctx.R3 = Memory.Read32(frame);
                            ctx.R4 = Memory.Read32(frame + 4U);
                            ctx.R5 = Memory.Read32(frame + 8U);
                            ctx.R6 = Memory.Read32(frame + 12U);
                            ctx.R7 = Memory.Read32(frame + 16U);
                            uint target = Memory.Read32(frame + 20U);
                            // Credits back cycles for the six sequential reads, mirroring the
                            // credit taken for the pushes.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                            ctx.R13 = sp + 24U;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                            uint next = target & 0xFFFFFFFEU;
                            // The normal return. Bit 5 of the CPSR (the T bit) is rewritten from
                            // bit 0 of the target, as an interworking branch would do.
                            if (next == returnAddress)
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 0x1U) << 5), 0xFF);
                                return;
                            }
                            // A target inside this method resumes the block that starts there.
                            // 0x020039C6 is this epilogue itself, so the break leaves block at 4
                            // and the pop runs again.
                            if (next == 0x020039A4U)
                            {
                                block = 1;
                                break;
                            }
                            if (next == 0x020039C6U)
                            {
                                break;
                            }
                            // The unsigned subtraction wraps addresses below the start to large
                            // values. This covers 0x02003992 up to 0x02003992 + 58 - 1 =
                            // 0x020039CB, which is any other address inside this method that no
                            // block begins at.
                            if (next - 0x02003992U < 58U)
                            {
                                throw Recomp.JumpError("FUN_02003990", 0x020039C6U, target);
                            }
                            // For any other target, R14 is saved before IndirectJump runs the
                            // target. TailJump is then given that link and the entry return
                            // address, and finally the T bit is set from the target.
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, link, returnAddress);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 0x1U) << 5), 0xFF);
                            return;
                        }
                    }
                }
            }

            // address: 020039cc
            public static void FUN_020039CC(RecompContext ctx)
            {
                // Takes a record in R0 and returns 1 in R0 when its 0x8 word was zero or already
                // equals the word at 0x02113AA4. Otherwise it returns 0. The claim or count update
                // happens between calls to FUN_02004984 and FUN_02004998.
                Recomp.NoteEntry(0x020039CCU);
                // Saved before the calls replace R14, with bit 0 cleared so it can be compared
                // with the popped target in block 6.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
                int block = 0;
                // The six resume addresses map to blocks 1 to 6 in order: after each of the three
                // calls, the two join points and the skip to block 4. No match starts at the
                // entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020039D4U))
                    {
                        block = 1;
                    }
                    else if (Recomp.TakePendingResume(0x02003A06U))
                    {
                        block = 2;
                    }
                    else if (Recomp.TakePendingResume(0x02003A0AU))
                    {
                        block = 3;
                    }
                    else if (Recomp.TakePendingResume(0x02003A24U))
                    {
                        block = 4;
                    }
                    else if (Recomp.TakePendingResume(0x02003A26U))
                    {
                        block = 5;
                    }
                    else if (Recomp.TakePendingResume(0x02003A2CU))
                    {
                        block = 6;
                    }
                }

                while (true)
                {
                    switch (block)
                    {
                        case 0:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039C0U, 4, true);
                            Recomp.NoteBlock(ctx, 0x020039CCU);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x020039CCU);
                            }
                            uint sp = ctx.R13;
                            // The frame holds four words, R4, R5, R6 and R14, which block 6 pops
                            // at the same offsets.
                            uint frame = sp - 16U;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4U, ctx.R5);
                            Memory.Write32(frame + 8U, ctx.R6);
                            Memory.Write32(frame + 12U, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                            ctx.R13 = sp - 16U;
                            // Flag-setting move of the record pointer into R5. These flags are
                            // overwritten before any are read.
                            uint operand = ctx.R0;
                            uint addend = 0U;
                            uint sum = operand + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0U;
                            ctx.C = sum < operand;
                            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                            ctx.R5 = sum;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984U, false);
                            ctx.R14 = 0x020039D5U;
                            Recomp.PushActiveCall(0x020039D4U);
                            // The value FUN_02004984 returns in R0 is kept in R4 and becomes the
                            // argument to FUN_02004998 in block 5.
                            Funcs.FUN_02004984(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020039D4U))
                            {
                                return;
                            }
                            block = 1;
                            break;
                        }
                        case 1:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039C0U, 6, true);
                            ctx.R4 = ctx.R0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003A30U);
                            ctx.R0 = 0x02113AA0U;
                            // R1 is the record's 0x8 word and R0 is the word at 0x02113AA4. Both
                            // are compared or stored below.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x8U);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4U);
                            uint stored = ctx.R1;
                            ctx.Z = stored == 0U;
                            // A non-zero 0x8 word goes to the comparison in block 3. A zero word
                            // takes the claim path that follows.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003A0AU, true);
                                block = 3;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020039E0U, 16, true) + CPUTiming.FetchCycles(0x02003A00U, 3, true);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCU);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003A34U);
                            ctx.R2 = 0x00FFFFFFU;
                            ctx.R3 = ctx.R1;
                            ctx.R3 = ctx.R3 & ctx.R2;
                            ctx.R1 = 1U;
                            // R1 = 1 << 28 = 0x10000000, which is ORed over the low 24 bits of the
                            // 0xC word.
                            ctx.R1 = ctx.R1 << 28;
                            ctx.R6 = ctx.R3;
                            ctx.R6 = ctx.R6 | ctx.R1;
                            // 0x00FFFFFF << 24 keeps only the low byte's ones, giving the mask
                            // 0xFF000000.
                            ctx.R1 = ctx.R2 << 24;
                            ctx.R3 = ctx.R6;
                            ctx.R3 = ctx.R3 & ctx.R1;
                            // The stored value is 0x10000000 | ((old + 1) & 0xFFFFFF), so the top
                            // byte becomes 0x10 and the count wraps within 24 bits. For example,
                            // 0xAB00FFFF becomes 0x10010000, and 0x10FFFFFF becomes 0x10000000.
                            ctx.R1 = ctx.R6 + 1U;
                            ctx.R1 = ctx.R1 & ctx.R2;
                            ctx.R1 = ctx.R1 | ctx.R3;
                            Memory.Write32(ctx.R5 + 0xCU, ctx.R1);
                            uint operand = ctx.R5;
                            uint addend = 0U;
                            uint sum = operand + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0U;
                            ctx.C = sum < operand;
                            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                            ctx.R1 = sum;
                            // The 0x8 word takes the 0x02113AA4 value. FUN_02003AE0 then receives
                            // that value in R0 and the record in R1.
                            Memory.Write32(ctx.R5 + 0x8U, ctx.R0);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003AE0U, true);
                            ctx.R14 = 0x02003A07U;
                            Recomp.PushActiveCall(0x02003A06U);
                            Funcs.FUN_02003AE0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003A06U))
                            {
                                return;
                            }
                            block = 2;
                            break;
                        }
                        case 2:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003A00U, 2, true);
                            Recomp.NoteBlock(ctx, 0x02003A06U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x02003A06U);
                            }
                            // Both successful paths join here to return 1.
                            ctx.R5 = 1U;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003A26U, true);
                            block = 5;
                            break;
                        }
                        case 3:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003A00U, 2, true);
                            // Only equality is tested. A 0x8 word that differs from the 0x02113AA4
                            // value leads to block 4 and a result of 0.
                            uint difference = ctx.R1 - ctx.R0;
                            ctx.Z = difference == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003A24U, true);
                                block = 4;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003A00U, 9, true) + CPUTiming.FetchCycles(0x02003A20U, 2, true);
                            // On a match the top byte is kept and the low 24 bits are incremented
                            // with wrap. For example, 0x20FFFFFF becomes 0x20000000, and
                            // 0x20000004 becomes 0x20000005.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xCU);
                            ctx.R0 = 0xFFU;
                            ctx.R2 = ctx.R1;
                            ctx.R0 = ctx.R0 << 24;
                            ctx.R2 = ctx.R2 & ctx.R0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003A34U);
                            ctx.R0 = 0x00FFFFFFU;
                            ctx.R1 = ctx.R1 + 1U;
                            ctx.R0 = ctx.R0 & ctx.R1;
                            ctx.R0 = ctx.R0 | ctx.R2;
                            Memory.Write32(ctx.R5 + 0xCU, ctx.R0);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003A06U, true);
                            block = 2;
                            break;
                        }
                        case 4:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003A20U, 1, true);
                            // The failure result. The 0x8 and 0xC words are left unchanged on this
                            // path.
                            ctx.R5 = 0U;
                            block = 5;
                            break;
                        }
                        case 5:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003A20U, 3, true);
                            // Passes the value saved from FUN_02004984 back to FUN_02004998, so
                            // the second call is made on every path.
                            uint operand = ctx.R4;
                            uint addend = 0U;
                            uint sum = operand + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0U;
                            ctx.C = sum < operand;
                            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                            ctx.R0 = sum;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998U, false);
                            ctx.R14 = 0x02003A2DU;
                            Recomp.PushActiveCall(0x02003A2CU);
                            Funcs.FUN_02004998(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003A2CU))
                            {
                                return;
                            }
                            block = 6;
                            break;
                        }
                        case 6:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02003A20U, 2, true);
                            // R5 holds 1 or 0 from blocks 2 or 4 and becomes the return value in
                            // R0 before R5 itself is restored from the frame.
                            uint operand = ctx.R5;
                            uint addend = 0U;
                            uint sum = operand + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0U;
                            ctx.C = sum < operand;
                            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                            ctx.R0 = sum;
                            uint sp = ctx.R13;
                            uint frame = sp;
                            ctx.R4 = Memory.Read32(frame);
                            ctx.R5 = Memory.Read32(frame + 4U);
                            ctx.R6 = Memory.Read32(frame + 8U);
                            uint target = Memory.Read32(frame + 12U);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                            ctx.R13 = sp + 16U;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                            uint next = target & 0xFFFFFFFEU;
                            // Normal return, with the CPSR T bit taken from bit 0 of the popped
                            // target.
                            if (next == returnAddress)
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 0x1U) << 5), 0xFF);
                                return;
                            }
                            // Popped targets that begin a block in this method continue at that
                            // block instead of returning.
                            if (next == 0x02003A06U)
                            {
                                block = 2;
                                break;
                            }
                            if (next == 0x02003A0AU)
                            {
                                block = 3;
                                break;
                            }
                            if (next == 0x02003A24U)
                            {
                                block = 4;
                                break;
                            }
                            if (next == 0x02003A26U)
                            {
                                block = 5;
                                break;
                            }
                            // This covers 0x020039CE through 0x020039CE + 106 - 1 = 0x02003A37.
                            // Any address in that range that no block begins at raises the jump
                            // error.
                            if (next - 0x020039CEU < 106U)
                            {
                                throw Recomp.JumpError("FUN_020039CC", 0x02003A2EU, target);
                            }
                            // Targets outside the method go through IndirectJump and then TailJump
                            // with the saved link and entry return address, and the T bit is
                            // written last.
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, link, returnAddress);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 0x1U) << 5), 0xFF);
                            return;
                        }
                    }
                }
            }
        }
    }
}
