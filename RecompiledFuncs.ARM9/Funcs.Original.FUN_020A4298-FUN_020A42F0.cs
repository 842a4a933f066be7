/*
 * Runs two guest ARM routines against a RecompContext register file, charging Scheduler.Cycles as
 * blocks run and routing calls and returns through Recomp. FUN_020A4298 saves R1–R7 and LR and
 * calls FUN_020A8BA0 with 0xA4, then passes that result through FUN_020AC82C and FUN_020AD184. If
 * FUN_020AD184 returns nonzero, it runs three calls over a stack buffer and returns the
 * FUN_020A8BA0 result; otherwise it calls a function found through that result, hands the result
 * to FUN_020A8C00 and returns 0. FUN_020A42F0 returns 2, 1 or 0 depending on which of two words in
 * the object at R0 is nonzero. Both methods can be re-entered part-way through, because Recomp's
 * pending-resume state selects the label after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020A4298
        public static void FUN_020A4298
            (RecompContext ctx) {
            // NoteEntry receives this method's own address (34226840 is 0x020A4298). savedLR keeps
            // the caller's return address with bit 0 cleared, so each exit can tell an ordinary
            // return from a redirected one.
            Recomp.NoteEntry(34226840);
            uint savedLR = ctx.R14 & 0xFFFFFFFE;
            bool resume = Recomp.HasPendingResume;
            // With a resume pending, each TakePendingResume probe names the address just after one
            // call site, for example 34226856 = entry + 16 for the first call. The first match
            // jumps to its label, so the prologue and its stack stores are not repeated.
            if (resume) {
                if (Recomp.TakePendingResume(34226856))
                    goto resume_0;
                if (Recomp.TakePendingResume(34226866))
                    goto resume_1;
                if (Recomp.TakePendingResume(34226876))
                    goto resume_2;
                if (Recomp.TakePendingResume(34226890))
                    goto resume_3;
                if (Recomp.TakePendingResume(34226898))
                    goto resume_4;
                if (Recomp.TakePendingResume(34226904))
                    goto resume_5;
                if (Recomp.TakePendingResume(34226908))
                    goto resume_6;
                if (Recomp.TakePendingResume(34226916))
                    goto resume_7;
                if (Recomp.TakePendingResume(34226924))
                    goto resume_8;
            }
            // Fetch cycles are charged for the entry block before it is noted. Events are checked
            // only here and are serviced once Cycles has reached Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34226816, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34226848, 4, true);
            Recomp.NoteBlock(ctx, 34226840);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34226840);
            }

            // Stores R1–R7 and LR as eight words below SP, lowest register at the lowest address,
            // like PUSH {r1-r7, lr}. The slots that hold R1–R3 at the new SP are later passed to
            // callees as a buffer.
            Memory.Write32(ctx.R13 - 32, ctx.R1);
            Memory.Write32(ctx.R13 - 32 + 4, ctx.R2);
            Memory.Write32(ctx.R13 - 32 + 8, ctx.R3);
            Memory.Write32(ctx.R13 - 32 + 12, ctx.R4);
            Memory.Write32(ctx.R13 - 32 + 16, ctx.R5);
            Memory.Write32(ctx.R13 - 32 + 20, ctx.R6);
            Memory.Write32(ctx.R13 - 32 + 24, ctx.R7);
            Memory.Write32(ctx.R13 - 32 + 28, ctx.R14);
            // The 8-word sequential store is credited back through SequentialSaving. SP drops by
            // 32 only after every store, so all offsets above are relative to the old SP.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 32, 8, true);
            ctx.R13 = ctx.R13 - 32;

            // R5 keeps the incoming object pointer for later calls. R6 gets the word at
            // object+0x8C; for an object at 0x02100000 that is the word at 0x0210008C.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 0x8C;
            ctx.R6 = Loads.Word(ctx.R0);
            // R0 = 0xA4 is the first argument to FUN_020A8BA0, and R1 still holds the caller's R1.
            ctx.R0 = 0xA4;
            {
                // Adds zero, so the sum equals the operand: C and V always come out false and only
                // N and Z reflect the value. This keeps the caller's R1 in R7 across the calls;
                // the same flag-setting move recurs below.
                uint operand = ctx.R1;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R7 = sum;
            }
            // Each direct call charges jump cycles for the callee and sets R14 to the return point
            // with bit 0 set (34226857 = 34226856 | 1, the Thumb marker). It also brackets the
            // call with PushActiveCall and PopActiveCall.
            Scheduler.Cycles += CPUTiming.JumpCycles(34245536, true);
            ctx.R14 = 34226857;
            Recomp.PushActiveCall(34226856);
            Funcs.FUN_020A8BA0
                (ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, execution continues at the next label only when
            // TryResumeAt accepts this return point. Otherwise the method returns at once and the
            // unwinding passes outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226856))
                return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226848, 2, true);

            // R4 holds FUN_020A8BA0's result for the rest of the method. A zero result skips
            // FUN_020AC82C but still falls through to resume_1, so FUN_020AD184 runs with R0 = 0.
            ctx.Z = (ctx.R0 == 0x00000000);
            ctx.R4 = ctx.R0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34226866, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34226848, 3, true);

                {
                    // For a nonzero result, FUN_020AC82C gets the result in R0 and the word read
                    // from object+0x8C in R1.
                    uint operand = ctx.R6;
                    uint immediate = 0;
                    uint sum = operand + immediate;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0x00000000;
                    ctx.C = sum < operand;
                    ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                    ctx.R1 = sum;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34261036, true);
                ctx.R14 = 34226867;
                Recomp.PushActiveCall(34226866);
                Funcs.FUN_020AC82C
                    (ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226866))
                    return;
            }
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226848, 5, true);

            // FUN_020AD184 gets the result in R0, the original object in R1 and the caller's
            // original R1 (kept in R7) in R2.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            {
                uint operand = ctx.R7;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R2 = sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34263428, true);
            ctx.R14 = 34226877;
            Recomp.PushActiveCall(34226876);
            Funcs.FUN_020AD184
                (ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226876))
                return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226848, 2, true);

            // A zero return from FUN_020AD184 takes the path at resume_6, which ends by returning
            // 0. A nonzero return runs the three buffer calls below.
            ctx.Z = (ctx.R0 == 0x00000000);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34226908, true);
                goto resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34226880, 5, true);

            // R6 = SP points at the frame's lowest slots, where R1–R3 were saved. FUN_020A4258
            // gets that buffer in R0 and the result in R1.
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R6;
            {
                uint operand = ctx.R4;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R1 = sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34226776, true);
            ctx.R14 = 34226891;
            Recomp.PushActiveCall(34226890);
            Funcs.FUN_020A4258
                (ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226890))
                return;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226880, 4, true);

            // FUN_020B0008 gets the original object in R0 and the same stack buffer in R1.
            ctx.R0 = ctx.R5;
            {
                uint operand = ctx.R6;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R1 = sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34226899;
            Recomp.PushActiveCall(34226898);
            Funcs.FUN_020B0008
                (ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226898))
                return;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226880, 3, true);

            {
                // FUN_020A414C gets only the buffer, in R0.
                uint operand = ctx.R6;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R0 = sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34226905;
            Recomp.PushActiveCall(34226904);
            Funcs.FUN_020A414C
                (ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226904))
                return;
            resume_5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34226880, 2, true);

            {
                // Copying R4 to R0 makes FUN_020A8BA0's result the return value of this path.
                uint operand = ctx.R4;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R0 = sum;
            }
            {
                // Pops the frame like POP {r1-r7, pc}. R1–R3 are reloaded from the buffer slots,
                // so they return whatever the three calls left there, and SP returns to its entry
                // value.
                uint frame = ctx.R13;
                ctx.R1 = Memory.Read32(frame);
                ctx.R2 = Memory.Read32(frame + 4);
                ctx.R3 = Memory.Read32(frame + 8);
                ctx.R4 = Memory.Read32(frame + 12);
                ctx.R5 = Memory.Read32(frame + 16);
                ctx.R6 = Memory.Read32(frame + 20);
                ctx.R7 = Memory.Read32(frame + 24);
                uint addrPCSource = Memory.Read32(frame + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
                ctx.R13 = frame + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(addrPCSource, (addrPCSource & 1) == 1);
                // A popped address equal to savedLR is an ordinary return. An address at a known
                // label jumps there directly; any other address from 34226842 up to 34226928 (the
                // next method's entry) raises JumpError; anything else goes through IndirectJump
                // and then TailJump.
                if (((addrPCSource & 0xFFFFFFFE)) != savedLR) {
                    switch (addrPCSource & 0xFFFFFFFE) {
                        case 34226866: goto resume_1;
                        case 34226908: goto resume_6;
                        case 34226916: goto resume_7;
                    }
                    if ((addrPCSource & 0xFFFFFFFE) >= 34226842 && (addrPCSource & 0xFFFFFFFE) < 34226928) {
                        throw Recomp.JumpError("FUN_020A4298", 34226906, addrPCSource);
                    }
                    else {
                        uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, addrPCSource);
                        Recomp.TailJump(ctx, callerLR, savedLR);
                    }
                }
                // Only CPSR bit 5 (mask 0x20) changes; it is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((addrPCSource & 1) << 5), 255);
            }
            return;
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226880, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34226912, 2, true);

            {
                // R0 = R4, then R1 is loaded twice, first the word at R4 and then the word it
                // points to. For example, if R4's first word is 0x02200000 and that address holds
                // 0x02030001, the call goes to 0x02030001, and bit 0 selects Thumb timing.
                uint operand = ctx.R4;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R0 = sum;
            }
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            {
                uint callTarget = ctx.R1;
                ctx.R14 = 34226917;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) == 1);
                ctx.R14 = 34226917;
                // LookupFunc resolves the guest address to a callable method. The unwinding check
                // after it works as for the direct calls, with resume_7 as its return point.
                Recomp.LookupFunc(callTarget)
                    (ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226916))
                return;
            resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226912, 4, true);

            {
                uint operand = ctx.R4;
                uint immediate = 0;
                uint sum = operand + immediate;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0x00000000;
                ctx.C = sum < operand;
                ctx.V = (int)(((operand ^ sum) & (immediate ^ sum)) & 0x80000000) != 0;
                ctx.R0 = sum;
            }
            // N and Z are cleared, as a flag-setting move of 0xA4 leaves them. FUN_020A8C00 then
            // gets R4 in R0 and 0xA4 in R1, the same constant passed to FUN_020A8BA0 at the start.
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 0xA4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245632, true);
            ctx.R14 = 34226925;
            Recomp.PushActiveCall(34226924);
            Funcs.FUN_020A8C00
                (ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226924))
                return;
            resume_8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34226912, 2, true);

            // This path always returns 0, with Z set to match a flag-setting move of zero.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0x00000000;
            {
                // Same epilogue and return-address dispatch as the success path, but it reports
                // 34226926 to JumpError.
                uint frame = ctx.R13;
                ctx.R1 = Memory.Read32(frame);
                ctx.R2 = Memory.Read32(frame + 4);
                ctx.R3 = Memory.Read32(frame + 8);
                ctx.R4 = Memory.Read32(frame + 12);
                ctx.R5 = Memory.Read32(frame + 16);
                ctx.R6 = Memory.Read32(frame + 20);
                ctx.R7 = Memory.Read32(frame + 24);
                uint returnAddress = Memory.Read32(frame + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
                ctx.R13 = frame + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) == 1);
                if (((returnAddress & 0xFFFFFFFE)) != savedLR) {
                    switch (returnAddress & 0xFFFFFFFE) {
                        case 34226866: goto resume_1;
                        case 34226908: goto resume_6;
                        case 34226916: goto resume_7;
                    }
                    if ((returnAddress & 0xFFFFFFFE) >= 34226842 && (returnAddress & 0xFFFFFFFE) < 34226928) {
                        throw Recomp.JumpError("FUN_020A4298", 34226926, returnAddress);
                    }
                    else {
                        uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, callerLR, savedLR);
                    }
                }
                // Only bit 5 changes, set from bit 0 of the popped address, as in the success
                // path.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((returnAddress & 1) << 5), 255);
            }
        }

        // 0x020A42F0
        public static void FUN_020A42F0
            (RecompContext ctx) {
            // Leaf routine: it has no stack frame, returns its result in R0 and returns straight
            // through R14. NoteEntry gets 34226928, which is 0x020A42F0.
            Recomp.NoteEntry(34226928);
            uint savedLR = ctx.R14 & 0xFFFFFFFE;
            bool resume = Recomp.HasPendingResume;
            if (resume) {
                // The two resume targets are the test-block labels, 34226942 (entry + 14) and
                // 34226952 (entry + 24).
                if (Recomp.TakePendingResume(34226942))
                    goto resume_0;
                if (Recomp.TakePendingResume(34226952))
                    goto resume_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34226912, 5, true);
            Recomp.NoteBlock(ctx, 34226928);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34226928);
            }

            // Reads the word at R0+0x94 into R1. R0 stays the object pointer for the second read
            // at resume_0.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x94;
            ctx.R1 = Loads.Word(ctx.R1);
            {
                // Compare with zero: Z is set only for a zero word, C is always set because any
                // unsigned value is >= 0, and V is always false. N is left unchanged.
                uint value = ctx.R1;
                uint immediate = 0x00000000;
                uint difference = value - immediate;
                ctx.Z = difference == 0x00000000;
                ctx.C = value >= immediate;
                ctx.V = (int)(((value ^ immediate) & (value ^ difference)) & 0x80000000) != 0;
            }

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34226942, true);
            }
            else {
                // A nonzero word at +0x94 returns 2, with N and Z cleared.
                Scheduler.Cycles += CPUTiming.FetchCycles(34226912, 2, true);

                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 0x00000002;
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) == 1);
                // Return dispatch works as in FUN_020A4298, but the JumpError range is 34226930 up
                // to 34226956. This method never writes R14 itself, so a mismatch with savedLR
                // arises only if R14 changed outside it.
                if (((returnAddress & 0xFFFFFFFE)) != savedLR) {
                    switch (returnAddress & 0xFFFFFFFE) {
                        case 34226942: goto resume_0;
                        case 34226952: goto resume_1;
                    }
                    if ((returnAddress & 0xFFFFFFFE) >= 34226930 && (returnAddress & 0xFFFFFFFE) < 34226956) {
                        throw Recomp.JumpError("FUN_020A42F0", 34226940, returnAddress);
                    }
                    else {
                        uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, callerLR, savedLR);
                    }
                }
                // The T bit comes from R14 directly rather than from a popped word.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34226912, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34226944, 2, true);

            // When the word at +0x94 is zero, reads the word at R0+100 (0x64). If that word is
            // nonzero the method returns 1; for example, +0x94 = 0 and +0x64 = 5 gives 1.
            ctx.R0 = Loads.Word(ctx.R0 + 100);
            {
                uint value = ctx.R0;
                uint immediate = 0x00000000;
                uint difference = value - immediate;
                ctx.Z = difference == 0x00000000;
                ctx.C = value >= immediate;
                ctx.V = (int)(((value ^ immediate) & (value ^ difference)) & 0x80000000) != 0;
            }

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34226952, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34226944, 2, true);

                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 0x00000001;
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) == 1);
                if (((returnAddress & 0xFFFFFFFE)) != savedLR) {
                    switch (returnAddress & 0xFFFFFFFE) {
                        case 34226942: goto resume_0;
                        case 34226952: goto resume_1;
                    }
                    if ((returnAddress & 0xFFFFFFFE) >= 34226930 && (returnAddress & 0xFFFFFFFE) < 34226956) {
                        throw Recomp.JumpError("FUN_020A42F0", 34226950, returnAddress);
                    }
                    else {
                        uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, callerLR, savedLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            resume_1:
            do {
                // When both words are zero the method returns 0 with Z set. The do/while(false)
                // only scopes this block's locals.
                Scheduler.Cycles += CPUTiming.FetchCycles(34226944, 2, true);

                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0x00000000;
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) == 1);
                if (((returnAddress & 0xFFFFFFFE)) != savedLR) {
                    switch (returnAddress & 0xFFFFFFFE) {
                        case 34226942: goto resume_0;
                        case 34226952: goto resume_1;
                    }
                    if ((returnAddress & 0xFFFFFFFE) >= 34226930 && (returnAddress & 0xFFFFFFFE) < 34226956) {
                        throw Recomp.JumpError("FUN_020A42F0", 34226954, returnAddress);
                    }
                    else {
                        uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, callerLR, savedLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            while (false);
        }
    }
}
