/*
 * Two Thumb routines run on the emulated registers in ctx and on emulated memory, adding to
 * Scheduler.Cycles for each block and handling events once the count reaches Scheduler.NextEvent.
 * Both pass FUN_02057784 a stack slot in R0, counts in R1 and R2 and their own R0 argument in R3.
 * They take its R0 result as a status and then read back from that slot. FUN_020B0CA0 builds a
 * value from a first byte plus a table-chosen number of further bytes. FUN_020B0D10 returns the
 * sign-extended low byte of a halfword. Both can resume after an interrupted call and share one
 * epilogue pattern: pop, return, jump back inside, throw or hand off.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 a value read through FUN_02057784 one byte at a time, with its argument
        /// kept in R7 and passed as R3 on each call. A first byte below 128 is returned as is.
        /// Otherwise its top four bits pick a word n from the table at 34540200, a mask from the
        /// byte table at 34646390 plus n, and n - 1 further bytes, each adding its low six bits.
        /// Returns 0 when a call does not report 1 or n is 0.
        /// </summary>
        public static void FUN_020B0CA0(RecompContext ctx)
        {
            // Records entry at this function's address, 34278560 (0x020B0CA0).
            Recomp.NoteEntry(34278560u);
            uint uVar2;
            uint ps_LR_234;
            uint ctx_R0_17;
            uint ps_LR;
            uint ctx_R0_13;
            uint ctx_R5_328;
            uint ctx_R14_0;
            // Caller's return address with the Thumb bit cleared, so each epilogue can tell a
            // plain return from other popped addresses.
            ps_LR = ctx.R14 & 4294967294u;
            // When an earlier run unwound out of a nested call, this jumps to the label just after
            // that call. Each address tested here is a call's return point or a branch target in
            // this body.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34278576u))
                    goto L0;
                if (Recomp.TakePendingResume(34278584u))
                    goto L1;
                if (Recomp.TakePendingResume(34278608u))
                    goto L2;
                if (Recomp.TakePendingResume(34278620u))
                    goto L3;
                if (Recomp.TakePendingResume(34278634u))
                    goto L4;
                if (Recomp.TakePendingResume(34278642u))
                    goto L5;
                if (Recomp.TakePendingResume(34278654u))
                    goto L6;
                if (Recomp.TakePendingResume(34278658u))
                    goto L7;
            }
            // Charges fetch cycles for the block, then gives pending events a chance to run before
            // any register is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(34278560u, 8 , true);
            Recomp.NoteBlock(ctx, 34278560u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34278560u);
            // Pushes R3-R7 and LR as six words below SP, with the lowest address holding R3. The
            // lowest word doubles as the one-byte buffer that FUN_02057784 fills.
            uVar2 = ctx.R13;
            Memory.Write32(uVar2 - 24, ctx.R3);
            Memory.Write32(uVar2 - 20, ctx.R4);
            Memory.Write32(uVar2 - 16, ctx.R5);
            Memory.Write32(uVar2 - 12, ctx.R6);
            Memory.Write32(uVar2 - 8, ctx.R7);
            Memory.Write32(uVar2 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2 - 24, 6, true);
            ctx.R13 = ctx.R13 - 24;
            // The argument is kept in R7 because R0 is reused for the buffer pointer and the call
            // result. R7 is then copied into R3 before each call.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R13;
            ctx.R1 = 1u;
            ctx.R2 = 1u;
            ctx_R5_328 = ctx.R7;
            ctx_R0_17 = 0u;
            // A flag-setting move: R3 takes the argument, and N and Z follow its value. C and V
            // come out clear because zero is added.
            ctx.R3 = ctx_R5_328 + ctx_R0_17;
            ctx.N = (int)(uint)ctx.R3 < 0;
            ctx.Z = (uint)ctx.R3 == 0u;
            ctx.C = (uint)ctx.R3 < (uint)ctx_R5_328;
            ctx.V = (int)((ctx_R5_328 ^ ctx.R3) & (ctx_R0_17 ^ ctx.R3)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708u , true);
            // Return address 0x020B0CB0 with bit 0 set, marking Thumb state. It matches the resume
            // address checked after the call.
            ctx.R14 = 34278577u;
            Recomp.PushActiveCall(34278576u);
            Funcs.FUN_02057784(ctx);
            Recomp.PopActiveCall();
            // While unwinding, control stays here only if this return point is the resume target.
            // Otherwise the unwind continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278576u))
                return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278560u, 2 , true);
            ctx_R5_328 = ctx.R0;
            ctx_R0_17 = 1u;
            ps_LR_234 = ctx_R5_328 - ctx_R0_17;
            ctx.Z = ps_LR_234 == 0u;
            ctx.C = ctx_R5_328 >= ctx_R0_17;
            ctx.V = (int)((ctx_R5_328 ^ ctx_R0_17) & (ctx_R5_328 ^ ps_LR_234)) < 0;
            // Z here means the call returned exactly 1. Any other value, including 0 or 2, takes
            // the failure path, which returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278584u , true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278560u, 2 , true);
                ctx_R0_17 = 0u;
                ctx.N = (int)(uint)ctx_R0_17 < 0;
                ctx.Z = 0u == 0u;
                ctx.R0 = ctx_R0_17;
                // Failure epilogue: pops the six saved words, restores R3-R7 from them and takes
                // the saved LR as the return target.
                uVar2 = ctx.R13;
                ctx_R0_13 = uVar2;
                ctx.R3 = Memory.Read32(ctx_R0_13);
                ctx.R4 = Memory.Read32(ctx_R0_13 + 4);
                ctx.R5 = Memory.Read32(ctx_R0_13 + 8);
                ctx.R6 = Memory.Read32(ctx_R0_13 + 12);
                ctx.R7 = Memory.Read32(ctx_R0_13 + 16);
                ps_LR_234 = Memory.Read32(ctx_R0_13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_13, 6, false);
                ctx.R13 = uVar2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_234, (ps_LR_234 & 1u) != 0);
                if ((ps_LR_234 & 4294967294u) == ps_LR)
                {
                    // The popped address equals the caller's return, so this is a plain return. The
                    // mask 0xffffffdf clears CPSR bit 5, the Thumb state bit, and bit 0 of the
                    // popped address is then copied into it.
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                    return;
                }
                // A popped address that is not the caller's return is matched against this
                // function's branch targets, and control jumps back to that label.
                switch ((uint)(ps_LR_234 & 4294967294u))
                {
                    default:
                            // Any other address inside this body (0x020B0CA2 up to, but not
                            // including, 0x020B0D10) is not a known label, so it is reported as a
                            // bad jump. Addresses outside are run as an indirect jump followed by
                            // a tail jump.
                            if ((ps_LR_234 & 4294967294u) - 34278562u < 110u)
                                throw Recomp.JumpError("FUN_020B0CA0", 34278582u, ps_LR_234);
                            uint ctx_R14_26 = ctx.R14;
                            Recomp.IndirectJump(ctx, ps_LR_234);
                            Recomp.TailJump(ctx, ctx_R14_26, ps_LR);
                            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                            return;
                    case 34278584U:
                        goto L1;
                    case 34278608U:
                        goto L2;
                    case 34278620U:
                        goto L3;
                    case 34278642U:
                        goto L5;
                    case 34278654U:
                        goto L6;
                    case 34278658U:
                        goto L7;
                }
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278560u, 4 , true);
            ctx.R0 = ctx.R13;
            // Reads the first byte back from the stack buffer, giving a value from 0 to 255.
            ctx.R4 = Memory.Read8(ctx.R0);
            uint ctx_R4_0 = ctx.R4;
            uint ctx_R0_9 = 128u;
            uint ctx_R0_8 = ctx_R4_0 - ctx_R0_9;
            ctx.N = (int)(uint)ctx_R0_8 < 0;
            ctx.V = (int)((ctx_R4_0 ^ ctx_R0_9) & (ctx_R4_0 ^ ctx_R0_8)) < 0;
            // N != V is a signed less-than, so bytes 0-127 return unchanged. For example, byte 65
            // skips to L7 and returns 65.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278658u , true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278592u, 6 , true);
            // Top four bits times four give a word offset; reaching here means the byte is at
            // least 128, so the index is 8-15. For example, byte 195 gives 195 >> 4 = 12 and
            // offset 48, so the word at 34540248 is loaded.
            ctx.R0 = (uint)((int)ctx.R4 >> 4);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34278664u);
            ctx.R0 = 34540200u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx_R14_0 = ctx.R1;
            uint ctx_R0_10 = 0u;
            uint ctx_R0_7 = ctx_R14_0 - ctx_R0_10;
            ctx.Z = (uint)ctx_R0_7 == 0u;
            ctx.C = (uint)ctx_R14_0 >= (uint)ctx_R0_10;
            ctx.V = (int)((ctx_R14_0 ^ ctx_R0_10) & (ctx_R14_0 ^ ctx_R0_7)) < 0;
            // A nonzero table word n goes on to the decoding step. A zero word falls through and
            // returns 0 without reading more bytes.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278608u , true);
                goto L2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278592u, 2 , true);
            ctx_R0_9 = 0u;
            ctx.N = (int)(uint)ctx_R0_9 < 0;
            ctx.Z = ctx_R0_9 == 0u;
            ctx.R0 = ctx_R0_9;
            uVar2 = ctx.R13;
            ctx_R0_13 = uVar2;
            ctx.R3 = Memory.Read32(ctx_R0_13);
            ctx.R4 = Memory.Read32(ctx_R0_13 + 4);
            ctx.R5 = Memory.Read32(ctx_R0_13 + 8);
            ctx.R6 = Memory.Read32(ctx_R0_13 + 12);
            ctx.R7 = Memory.Read32(ctx_R0_13 + 16);
            ps_LR_234 = Memory.Read32(ctx_R0_13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_13, 6, false);
            ctx.R13 = uVar2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_234, (ps_LR_234 & 1u) != 0);
            if ((ps_LR_234 & 4294967294u) == ps_LR)
            {
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                return;
            }
            switch ((uint)(ps_LR_234 & 4294967294u))
            {
                default:
                        if ((ps_LR_234 & 4294967294u) - 34278562u < 110u)
                            throw Recomp.JumpError("FUN_020B0CA0", 34278606u, ps_LR_234);
                        uint ctx_R14_27 = ctx.R14;
                        Recomp.IndirectJump(ctx, ps_LR_234);
                        Recomp.TailJump(ctx, ctx_R14_27, ps_LR);
                        ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                        return;
                case 34278584U:
                    goto L1;
                case 34278608U:
                    goto L2;
                case 34278620U:
                    goto L3;
                case 34278642U:
                    goto L5;
                case 34278654U:
                    goto L6;
                case 34278658U:
                    goto L7;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278592u, 6 , true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34278668u);
            // Loads the mask byte at 34646390 + n and keeps only those bits of the first byte in
            // R4. R6 = n - 1 is the number of further bytes, and R5 counts them from 0.
            ctx.R0 = 34646390u;
            ctx.R5 = 0u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            uint ctx_R0_12 = ctx.R0;
            ctx.R6 = ctx.R1 - 1u;
            ctx.R4 = ctx.R4 & ctx_R0_12;
            // Enters the loop at its test, so n = 1 gives R6 = 0 and returns the masked byte
            // without another call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34278654u , true);
            goto L6;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278592u, 2 , true) + CPUTiming.FetchCycles(34278624u, 5 , true);
            Recomp.NoteBlock(ctx, 34278620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34278620u);
            ctx.R0 = ctx.R13;
            ctx.R1 = 1u;
            ctx.R2 = 1u;
            // R3 gets the saved argument again, as in the first call.
            uint ctx_R5 = ctx.R7;
            ctx_R4_0 = 0u;
            ctx.R3 = ctx_R5 + ctx_R4_0;
            ctx.V = (int)((ctx_R5 ^ ctx.R3) & (ctx_R4_0 ^ ctx.R3)) < 0;
            // Shifts the partial value left six bits before each further byte, making room for
            // that byte's low six bits. C receives bit 26, the last bit shifted out.
            uint ctx_R4_1 = ctx.R4 << 6;
            ctx.N = (int)(uint)ctx_R4_1 < 0;
            ctx.Z = ctx_R4_1 == 0u;
            ctx.C = (ctx.R4 & 67108864u) != 0;
            ctx.R4 = ctx_R4_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708u , true);
            ctx.R14 = 34278635u;
            Recomp.PushActiveCall(34278634u);
            Funcs.FUN_02057784(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278634u))
                return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278624u, 2 , true);
            ctx_R0_13 = ctx.R0;
            uint ctx_R0_11 = 1u;
            uint ctx_R0_6 = ctx_R0_13 - ctx_R0_11;
            ctx.Z = (uint)ctx_R0_6 == 0u;
            ctx.C = (uint)ctx_R0_13 >= (uint)ctx_R0_11;
            ctx.V = (int)((ctx_R0_13 ^ ctx_R0_11) & (ctx_R0_13 ^ ctx_R0_6)) < 0;
            // Same status test as the first call: only a result of 1 reaches L5. Anything else
            // unwinds the frame and returns 0, discarding the partial value.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278642u , true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278624u, 2 , true);
                ctx_R0_11 = 0u;
                ctx.N = (int)(uint)ctx_R0_11 < 0;
                ctx.Z = ctx_R0_11 == 0u;
                ctx.R0 = ctx_R0_11;
                uVar2 = ctx.R13;
                ctx_R0_13 = uVar2;
                ctx.R3 = Memory.Read32(ctx_R0_13);
                ctx.R4 = Memory.Read32(ctx_R0_13 + 4);
                ctx.R5 = Memory.Read32(ctx_R0_13 + 8);
                ctx.R6 = Memory.Read32(ctx_R0_13 + 12);
                ctx.R7 = Memory.Read32(ctx_R0_13 + 16);
                ps_LR_234 = Memory.Read32(ctx_R0_13 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_13, 6, false);
                ctx.R13 = uVar2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_234, (ps_LR_234 & 1u) != 0);
                if ((ps_LR_234 & 4294967294u) == ps_LR)
                {
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                    return;
                }
                switch ((uint)(ps_LR_234 & 4294967294u))
                {
                    default:
                            if ((ps_LR_234 & 4294967294u) - 34278562u < 110u)
                                throw Recomp.JumpError("FUN_020B0CA0", 34278640u, ps_LR_234);
                            uint ctx_R14_28 = ctx.R14;
                            Recomp.IndirectJump(ctx, ps_LR_234);
                            Recomp.TailJump(ctx, ctx_R14_28, ps_LR);
                            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                            return;
                    case 34278584U:
                        goto L1;
                    case 34278608U:
                        goto L2;
                    case 34278620U:
                        goto L3;
                    case 34278642U:
                        goto L5;
                    case 34278654U:
                        goto L6;
                    case 34278658U:
                        goto L7;
                }
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278624u, 6 , true);
            ctx.R0 = ctx.R13;
            // Reads the new byte and ORs its low six bits (mask 63) into R4, then counts the byte
            // in R5.
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 63u;
            ctx.R5 = ctx.R5 + 1u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R4 = ctx.R4 | ctx.R0;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278624u, 1 , true) + CPUTiming.FetchCycles(34278656u, 1 , true);
            ctx_R5 = ctx.R5;
            ctx_R0_6 = ctx.R6;
            ctx_R0_7 = ctx_R5 - ctx_R0_6;
            ctx.N = (int)(uint)ctx_R0_7 < 0;
            ctx.V = (int)((ctx_R5 ^ ctx_R0_6) & (ctx_R5 ^ ctx_R0_7)) < 0;
            // Signed R5 < R6 repeats the loop. With n = 3 (R6 = 2), the loop reads two bytes, so
            // the result is ((first & mask) << 12) | ((b1 & 63) << 6) | (b2 & 63).
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278620u , true);
                goto L3;
            }
            L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278656u, 2 , true);
            // Moves the built value into R0 for return, setting N and Z from it.
            uint ctx_R4 = ctx.R4;
            ctx_R0_6 = 0u;
            ctx_R0_7 = ctx_R4 + ctx_R0_6;
            ctx.N = (int)(uint)ctx_R0_7 < 0;
            ctx.Z = (uint)ctx_R0_7 == 0u;
            ctx.C = (uint)ctx_R0_7 < (uint)ctx_R4;
            ctx.V = (int)((ctx_R4 ^ ctx_R0_7) & (ctx_R0_6 ^ ctx_R0_7)) < 0;
            ctx.R0 = ctx_R0_7;
            uVar2 = ctx.R13;
            ctx_R0_13 = uVar2;
            ctx.R3 = Memory.Read32(ctx_R0_13);
            ctx.R4 = Memory.Read32(ctx_R0_13 + 4);
            ctx.R5 = Memory.Read32(ctx_R0_13 + 8);
            ctx.R6 = Memory.Read32(ctx_R0_13 + 12);
            ctx.R7 = Memory.Read32(ctx_R0_13 + 16);
            ps_LR_234 = Memory.Read32(ctx_R0_13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_13, 6, false);
            ctx.R13 = uVar2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_234, (ps_LR_234 & 1u) != 0);
            if ((ps_LR_234 & 4294967294u) == ps_LR)
            {
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                return;
            }
            switch ((uint)(ps_LR_234 & 4294967294u))
            {
                default:
                        if ((ps_LR_234 & 4294967294u) - 34278562u < 110u)
                            throw Recomp.JumpError("FUN_020B0CA0", 34278660u, ps_LR_234);
                        uint ctx_R14_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, ps_LR_234);
                        Recomp.TailJump(ctx, ctx_R14_2, ps_LR);
                        ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_234 & 1u) << 5, 255);
                        return;
                case 34278584U:
                    goto L1;
                case 34278608U:
                    goto L2;
                case 34278620U:
                    goto L3;
                case 34278642U:
                    goto L5;
                case 34278654U:
                    goto L6;
                case 34278658U:
                    goto L7;
            }
        }

        /// <summary>
        /// Calls FUN_02057784 with the stack slot, R1 = 2, R2 = 1 and R3 = the argument. It then
        /// returns in R0 the low byte of the halfword at the slot, sign-extended, or 0 when the
        /// call's result is not positive.
        /// </summary>
        public static void FUN_020B0D10(RecompContext ctx)
        {
            Recomp.NoteEntry(34278672u);
            uint uVar1;
            uint ps_LR_235;
            uint ctx_R0_17;
            uint ps_LR;
            uint ctx_R2_2;
            // Caller's return address without the Thumb bit, compared against the popped LR in
            // each epilogue.
            ps_LR = ctx.R14 & 4294967294u;
            // Resumes at the label after the interrupted call, or at one of the branch targets,
            // when an unwind is pending.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34278688u))
                    goto L0;
                if (Recomp.TakePendingResume(34278694u))
                    goto L1;
                if (Recomp.TakePendingResume(34278708u))
                    goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34278656u, 8 , true);
            Recomp.NoteBlock(ctx, 34278672u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34278672u);
            // Pushes R2, R3, R4 and LR as four words below SP. The lowest two bytes then serve as
            // the buffer read back after the call.
            uVar1 = ctx.R13;
            Memory.Write32(uVar1 - 16, ctx.R2);
            Memory.Write32(uVar1 - 12, ctx.R3);
            Memory.Write32(uVar1 - 8, ctx.R4);
            Memory.Write32(uVar1 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar1 - 16, 4, true);
            ctx.R13 = ctx.R13 - 16;
            ctx_R2_2 = ctx.R0;
            ctx_R0_17 = 0u;
            // R3 takes the argument for the call. R4 starts at 1 as the success flag that L0 may
            // clear.
            ctx.R3 = ctx_R2_2 + ctx_R0_17;
            ctx.C = (uint)ctx.R3 < (uint)ctx_R2_2;
            ctx.V = (int)((ctx_R2_2 ^ ctx.R3) & (ctx_R0_17 ^ ctx.R3)) < 0;
            ctx.R0 = ctx.R13;
            ctx.R1 = 2u;
            ctx.R2 = 1u;
            ctx_R0_17 = 1u;
            ctx.N = (int)(uint)ctx_R0_17 < 0;
            ctx.Z = ctx_R0_17 == 0u;
            ctx.R4 = ctx_R0_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33912708u , true);
            ctx.R14 = 34278689u;
            Recomp.PushActiveCall(34278688u);
            Funcs.FUN_02057784(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34278688u))
                return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278688u, 2 , true);
            ps_LR_235 = ctx.R0;
            ctx_R0_17 = 0u;
            uint ctx_R0_12 = ps_LR_235 - ctx_R0_17;
            ctx.N = (int)(uint)ctx_R0_12 < 0;
            ctx.Z = (uint)ctx_R0_12 == 0u;
            ctx.V = (int)((ps_LR_235 ^ ctx_R0_17) & (ps_LR_235 ^ ctx_R0_12)) < 0;
            // Keeps R4 = 1 only when the result is greater than zero as a signed value. Zero or a
            // negative result such as 0xFFFFFFFF sets R4 = 0, which leads to a return of 0.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278694u , true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34278688u, 1 , true);
                ctx.R4 = 0u;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34278688u, 2 , true);
            ps_LR_235 = ctx.R4;
            ctx_R0_17 = 0u;
            uint ctx_R0_10 = ps_LR_235 - ctx_R0_17;
            ctx.Z = (uint)ctx_R0_10 == 0u;
            ctx.C = (uint)ps_LR_235 >= (uint)ctx_R0_17;
            ctx.V = (int)((ps_LR_235 ^ ctx_R0_17) & (ps_LR_235 ^ ctx_R0_10)) < 0;
            // A cleared flag skips the read and goes to L2, which returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34278708u , true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278688u, 5 , true);
                ctx.R0 = ctx.R13;
                // Shifting left 24 and then arithmetically right 24 keeps the low byte with its
                // sign. For example, halfword 0x0180 gives 0xFFFFFF80 (-128), and 0x1234 gives
                // 0x34.
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 24;
                uint ctx_R0_2 = (uint)((int)ctx.R0 >> 24);
                ctx.N = (int)(uint)ctx_R0_2 < 0;
                ctx.Z = ctx_R0_2 == 0u;
                ctx.C = (ctx.R0 & 8388608u) != 0;
                ctx.R0 = ctx_R0_2;
                uVar1 = ctx.R13;
                ctx_R0_12 = uVar1;
                ctx.R2 = Memory.Read32(ctx_R0_12);
                ctx.R3 = Memory.Read32(ctx_R0_12 + 4);
                ctx.R4 = Memory.Read32(ctx_R0_12 + 8);
                ps_LR_235 = Memory.Read32(ctx_R0_12 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_12, 4, false);
                ctx.R13 = uVar1 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_235, (ps_LR_235 & 1u) != 0);
                // A popped address equal to the caller's return is a plain return. Any other
                // address is checked against this function's two labels.
                if ((ps_LR_235 & 4294967294u) == ps_LR)
                {
                    ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_235 & 1u) << 5, 255);
                    return;
                }
                switch ((uint)(ps_LR_235 & 4294967294u))
                {
                    default:
                            // Addresses from 0x020B0D12 up to, but not including, 0x020B0D38 lie
                            // inside this body but match no label, so they throw. Addresses
                            // outside are handed to IndirectJump and TailJump.
                            if ((ps_LR_235 & 4294967294u) - 34278674u < 38u)
                                throw Recomp.JumpError("FUN_020B0D10", 34278706u, ps_LR_235);
                            uint ctx_R14_32 = ctx.R14;
                            Recomp.IndirectJump(ctx, ps_LR_235);
                            Recomp.TailJump(ctx, ctx_R14_32, ps_LR);
                            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_235 & 1u) << 5, 255);
                            return;
                    case 34278694U:
                        goto L1;
                    case 34278708U:
                        goto L2;
                }
            }
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34278688u, 2 , true);
            // Failure result: R0 = 0, with Z set and N clear.
            ps_LR_235 = 0u;
            ctx.N = (int)(uint)ps_LR_235 < 0;
            ctx.Z = ps_LR_235 == 0u;
            ctx.R0 = ps_LR_235;
            uVar1 = ctx.R13;
            ctx_R0_12 = uVar1;
            ctx.R2 = Memory.Read32(ctx_R0_12);
            ctx.R3 = Memory.Read32(ctx_R0_12 + 4);
            ctx.R4 = Memory.Read32(ctx_R0_12 + 8);
            ps_LR_235 = Memory.Read32(ctx_R0_12 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_R0_12, 4, false);
            ctx.R13 = uVar1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(ps_LR_235, (ps_LR_235 & 1u) != 0);
            // Same dispatch as the other epilogues, with the plain-return case falling through.
            // Both that case and the hand-off reach the shared CPSR update below.
            if ((ps_LR_235 & 4294967294u) != ps_LR)
            {
                switch ((uint)(ps_LR_235 & 4294967294u))
                {
                    case 34278694U:
                        goto L1;
                    case 34278708U:
                        goto L2;
                    default:
                        if ((ps_LR_235 & 4294967294u) - 34278674u < 38u)
                            throw Recomp.JumpError("FUN_020B0D10", 34278710u, ps_LR_235);
                        uint ctx_R14_29 = ctx.R14;
                        Recomp.IndirectJump(ctx, ps_LR_235);
                        Recomp.TailJump(ctx, ctx_R14_29, ps_LR);
                        break;
                }
            }
            // Copies bit 0 of the popped address into the Thumb bit for every path that leaves
            // through this point.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ps_LR_235 & 1u) << 5, 255);
        }
    }
}
