/*
 * Runs one emulated routine as straight-line C#. It saves R4–R6 and LR on the emulated stack,
 * calls FUN_020A8BA0 with 44, and calls FUN_020AC0DC only when that result is nonzero. On either
 * path it then clears the word at R4 + 24 and pops the frame. Each block adds its cycle cost to
 * the scheduler, and both call sites double as resume labels, so an unwound call can re-enter just
 * after it. The popped LR decides between a plain return, rerunning the tail, or an indirect tail
 * jump.
 */
using System.Numerics;
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTR = NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 and R1 and returns in R0 the object FUN_020A8BA0 gave for 44. That object gets
        /// FUN_020AC0DC with R1 = entry R0 and R2 = entry R1, then its word at +24 cleared. A zero
        /// from FUN_020A8BA0 is returned as zero.
        /// </summary>
        public static void FUN_020AD250(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20ad250);
            // Bit 0 is masked off so the popped LR can be matched by address alone; a caller R14
            // of 0x2001235 gives 0x2001234.
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each TakePendingResume tests one call site. A hit jumps past the prologue, so
                // the pushed frame and R4–R6 must already be in place.
                if (Recomp.TakePendingResume(0x20ad25c)) { goto _000;}
                if (Recomp.TakePendingResume(0x20ad268)) { goto _001;}
            }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad240, 6, true);
            Recomp.NoteBlock(ctx, 0x20ad250);
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20ad250);
            }
            {
                // Saves R4–R6 and LR, 16 bytes. The pop below reads the same four words, so both
                // must change together.
                uint stackOperand = ctx.R13; uint stackAddress = stackOperand - 16u;
                NTR.Memory.Write32(stackAddress, ctx.R4);
                NTR.Memory.Write32(stackAddress + 4u, ctx.R5);
                NTR.Memory.Write32(stackAddress + 8u, ctx.R6);
                NTR.Memory.Write32(stackAddress + 12u, ctx.R14);
                NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 4, true);
                ctx.R13 = stackOperand - 16u;
            }
            // The arguments move to R5 and R6 because the call may overwrite R0–R3.
            ctx.R5 = ctx.R0;
            ctx.R0 = 44u;
            {
                uint addend = ctx.R1; uint sum = addend + 0u;
                // Adding 0 copies R1 into R6 and sets N and Z from it, while C and V always come
                // out clear. With R1 = 0x80000000, N is set and Z is not.
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R6 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8ba0, true);
            // 0x20ad25d is the call site 0x20ad25c with bit 0 set.
            ctx.R14 = 0x20ad25d;
            Recomp.PushActiveCall(0x20ad25c);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding past this site, the method returns at once and the 16-byte
            // frame stays on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad25c)) { return; }
            _000:
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad240, 2, true);
            ctx.R4 = ctx.R0;
            // Only Z is updated here; N, C and V keep what the earlier flag-setting steps left.
            ctx.Z = ctx.R4 == 0u;
            // A zero result skips FUN_020AC0DC and goes straight to the tail at _001.
            if (ctx.Z) { NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad268, true); goto _001; }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad260, 4, true);
            // The saved first argument goes to R1 and the second to R2, behind the object in R0.
            ctx.R1 = ctx.R5;
            {
                uint addend = ctx.R6; uint sum = addend + 0u;
                ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                ctx.R2 = sum;
            }
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac0dc, true);
            ctx.R14 = 0x20ad269;
            Recomp.PushActiveCall(0x20ad268);
            Funcs.FUN_020AC0DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad268)) { return; }
            _001:
            uint jumpTarget;
            while (true)
            {
                NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ad260, 4, true);
                ctx.R0 = 0u;
                NTR.Memory.Write32(ctx.R4 + 24u, ctx.R0);
                {
                    // The object, or 0 on the skip path, is copied to R0 as the return value
                    // before R4 is restored.
                    uint addend = ctx.R4; uint sum = addend + 0u;
                    ctx.N = (int)sum < 0; ctx.Z = sum == 0u; ctx.C = sum < addend; ctx.V = (int)((addend ^ sum) & (0u ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                {
                    uint stackOperand = ctx.R13; uint stackAddress = stackOperand;
                    ctx.R4 = NTR.Memory.Read32(stackAddress);
                    ctx.R5 = NTR.Memory.Read32(stackAddress + 4u);
                    ctx.R6 = NTR.Memory.Read32(stackAddress + 8u);
                    // The fourth word is the LR saved at entry; it becomes the jump target instead
                    // of a register value.
                    jumpTarget = NTR.Memory.Read32(stackAddress + 12u);
                    NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 4, false);
                    ctx.R13 = stackOperand + 16u;
                    NTR.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                    // A match is a plain return, so control breaks out of the loop and only the
                    // CPSR update follows.
                    if ((jumpTarget & ~1u) != returnAddress)
                    {
                        switch (jumpTarget & ~1u)
                        {
                            // A target of 0x20ad268 reruns the tail from the loop top, with the R4
                            // just popped and a further 16-byte pop.
                            case 0x20ad268: continue;
                            default:
                                // The bound is inclusive, covering 0x20ad252..0x20ad26f, this body
                                // without a label. An address below 0x20ad252 wraps and counts as
                                // outside.
                                if ((jumpTarget & ~1u) - 0x20ad252 <= 0x1d)
                                {
                                    throw Recomp.JumpError("FUN_020AD250", 0x20ad26e, jumpTarget);
                                }
                                {
                                    // TailJump gets R14 as it stood before IndirectJump ran,
                                    // paired with the caller's return address.
                                    uint callerReturn = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpTarget);
                                    Recomp.TailJump(ctx, callerReturn, returnAddress);
                                }
                                break;
                        }
                    }
                }
                break;
            }
            // Bit 0 of the popped address becomes CPSR bit 5, the ARM Thumb-state bit, so
            // 0x2001235 sets it and 0x2001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1u) << 5), 0xFF);
        }
    }
}
