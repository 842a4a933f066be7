/*
 * Polls a halfword at a fixed address, calling FUN_020249A8 between attempts, up to a signed
 * attempt count passed in R0. It returns 1 in R0 as soon as the halfword reads nonzero, and 0 once
 * the count reaches zero. R1 acts as a switch: when it is zero the halfword is never read, so
 * every attempt ends in a call and the result is 0. R4, R5, R6 and LR are saved on entry, and both
 * exits restore them before returning through the saved LR. A pending resume can re-enter at any
 * of four block labels, bypassing that prologue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02074E74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02074E74);
                // Caller's return address with bit 0 cleared; each exit compares the popped return
                // address against it to choose between a plain return and a jump elsewhere.
                uint _recompLRBase = ctx.R14 &  ~1u;
                // Re-entering at a label skips the register saves, so the stack frame and R4–R6
                // must already hold the values from the interrupted run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02074E7E)) goto L_02074E7E;
                    if (Recomp.TakePendingResume(0x02074E8C)) goto L_02074E8C;
                    if (Recomp.TakePendingResume(0x02074E90)) goto L_02074E90;
                    if (Recomp.TakePendingResume(0x02074E92)) goto L_02074E92;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E60, 5, true);
                Recomp.NoteBlock(ctx, 0x02074E74);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074E74);
                uint spEntry = ctx.R13;
                // Four words, R4, R5, R6 and LR from low to high; both exits read them back at the
                // same offsets and add 16 to SP.
                uint spSave = spEntry - 16;
                Memory.Write32(spSave + 0, ctx.R4);
                Memory.Write32(spSave + 4, ctx.R5);
                Memory.Write32(spSave + 8, ctx.R6);
                Memory.Write32(spSave + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave, 4, true);
                ctx.R13 = spEntry - 16;
                // R5 becomes the remaining attempt count. R4 keeps R1, which is only ever tested
                // against zero.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074E9C);
                // Fixed address whose halfword is read on each attempt while R4 is nonzero.
                ctx.R6 = 0x0212919Cu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02074E92, true);
                // The count test runs before the first attempt, so a count of zero or below
                // returns 0 without a read or a call.
                goto L_02074E92;
            L_02074E7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E60, 1, true) + CPUTiming.FetchCycles(0x02074E80, 1, true);
                Recomp.NoteBlock(ctx, 0x02074E7E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074E7E);
                // Subtracting zero always leaves C set and V clear, so only Z decides the branch.
                uint r4Value = ctx.R4;
                uint r4Zero = 0x00000000u;
                uint r4Diff = r4Value - r4Zero;
                ctx.N = (int)r4Diff < 0;
                ctx.Z = r4Diff == 0;
                ctx.C = r4Value >= r4Zero;
                ctx.V = (int)((r4Value ^ r4Zero) & (r4Value ^ r4Diff)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074E8C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E80, 3, true);
                    // Zero-extended halfword from R6; any nonzero value ends the loop with 1, and
                    // zero falls through to the call and countdown.
                    ctx.R0 = Loads.Halfword(ctx.R6);
                    uint halfValue = ctx.R0;
                    uint halfZero = 0x0000u;
                    uint halfDiff = halfValue - halfZero;
                    ctx.N = (int)halfDiff < 0;
                    ctx.Z = halfDiff == 0;
                    ctx.C = halfValue >= halfZero;
                    ctx.V = (int)((halfValue ^ halfZero) & (halfValue ^ halfDiff)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02074E8C, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02074E80, 2, true);
                        // Success exit: R0 is 1 and the saved registers are restored.
                        uint successValue = 0x00000001u;
                        ctx.N = (int)successValue < 0;
                        ctx.Z = successValue == 0;
                        ctx.R0 = successValue;
                        uint spPopSuccess = ctx.R13;
                        uint popBaseSuccess = spPopSuccess;
                        ctx.R4 = Memory.Read32(popBaseSuccess + 0);
                        ctx.R5 = Memory.Read32(popBaseSuccess + 4);
                        ctx.R6 = Memory.Read32(popBaseSuccess + 8);
                        uint returnTargetSuccess = Memory.Read32(popBaseSuccess + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseSuccess, 4, false);
                        ctx.R13 = spPopSuccess + 16;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTargetSuccess, (returnTargetSuccess & 1) != 0);
                        // A return address other than the entry LR is dispatched to a block label
                        // of this function when it matches one.
                        if ((returnTargetSuccess & ~1u) != _recompLRBase) {
                        uint alignedTargetSuccess = returnTargetSuccess &  ~1u;
                        switch (alignedTargetSuccess)
                        {
                            case 0x02074E7E: goto L_02074E7E;
                            case 0x02074E8C: goto L_02074E8C;
                            case 0x02074E92: goto L_02074E92;
                        }
                        // Targets inside this function's 42-byte span that are not block labels
                        // throw; any other target leaves through an indirect jump.
                        if ((returnTargetSuccess & ~1u) - 0x02074E76u < 42) { throw Recomp.JumpError("FUN_02074E74", 0x02074E8Au, returnTargetSuccess); }
                        uint savedLRSuccess = ctx.R14;
                        Recomp.IndirectJump(ctx, returnTargetSuccess);
                        Recomp.TailJump(ctx, savedLRSuccess, _recompLRBase);
                        }
                        // Copies bit 0 of the popped return address into CPSR bit 5, so
                        // the caller resumes in the instruction set its return address
                        // encodes.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTargetSuccess & 1) << 5), 0xFF);
                        return;
                    }
                }
            L_02074E8C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E80, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                // Return address with bit 0 set, so the call comes back in Thumb state at the
                // decrement.
                ctx.R14 = 0x02074E91u;
                Recomp.PushActiveCall(0x02074E90);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function returns without
                // decrementing or restoring its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074E90)) return;
            L_02074E90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E80, 1, true);
                // One attempt is used up after each call. Example: with R0 = 3 and a halfword that
                // stays zero, FUN_020249A8 runs three times and R5 goes 2, 1, 0 before the
                // function returns 0.
                ctx.R5 = ctx.R5 - 1;
            L_02074E92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074E80, 2, true);
                uint r5Value = ctx.R5;
                uint r5Zero = 0x00000000u;
                uint r5Diff = r5Value - r5Zero;
                ctx.N = (int)r5Diff < 0;
                ctx.Z = r5Diff == 0;
                ctx.C = r5Value >= r5Zero;
                ctx.V = (int)((r5Value ^ r5Zero) & (r5Value ^ r5Diff)) < 0;
                // With V always clear here, this is a signed R5 > 0 test. A count of 0x80000000 is
                // negative, so it returns 0 at once.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074E7E, true);
                    goto L_02074E7E;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02074E80, 2, true);
                // Count-exhausted exit: R0 is 0 and the saved registers are restored the same way
                // as on success.
                uint timeoutValue = 0x00000000u;
                ctx.N = (int)timeoutValue < 0;
                ctx.Z = timeoutValue == 0;
                ctx.R0 = timeoutValue;
                uint spPopTimeout = ctx.R13;
                uint popBaseTimeout = spPopTimeout;
                ctx.R4 = Memory.Read32(popBaseTimeout + 0);
                ctx.R5 = Memory.Read32(popBaseTimeout + 4);
                ctx.R6 = Memory.Read32(popBaseTimeout + 8);
                uint returnTargetTimeout = Memory.Read32(popBaseTimeout + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseTimeout, 4, false);
                ctx.R13 = spPopTimeout + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTargetTimeout, (returnTargetTimeout & 1) != 0);
                // Uses the same return-target dispatch and error range as the success exit,
                // reporting a different source address.
                if ((returnTargetTimeout & ~1u) != _recompLRBase) {
                uint alignedTargetTimeout = returnTargetTimeout &  ~1u;
                switch (alignedTargetTimeout)
                {
                    case 0x02074E7E: goto L_02074E7E;
                    case 0x02074E8C: goto L_02074E8C;
                    case 0x02074E92: goto L_02074E92;
                }
                if ((returnTargetTimeout & ~1u) - 0x02074E76u < 42) { throw Recomp.JumpError("FUN_02074E74", 0x02074E98u, returnTargetTimeout); }
                uint savedLRTimeout = ctx.R14;
                Recomp.IndirectJump(ctx, returnTargetTimeout);
                Recomp.TailJump(ctx, savedLRTimeout, _recompLRBase);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((returnTargetTimeout & 1) << 5), 0xFF);
            }
        }
    }
}
