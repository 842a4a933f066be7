/*
 * Two ARM9 routines run against a shared RecompContext register file, NTRModern memory and the
 * scheduler's cycle counter, with LibRecomp helpers for timing, calls and jumps. FUN_02069D8C
 * saves R1–R7 and R14 in a 32-byte stack frame and makes a fixed sequence of calls. Two of its
 * loops call FUN_020249A8: one while a halfword stays zero, for at most 60 calls, and one exactly
 * eight times. It then passes a stack buffer to FUN_02041A68 and hands five halfwords from that
 * buffer to FUN_020C9E84. Finally it restores the frame and returns. FUN_02069E5C sets R0 to 0 and
 * branches to the address it puts in R3. Each call site uses one key for its push, its resume
 * check and the entry dispatch, so a pending resume can jump straight past that call.
 */
using System;
using LibRecomp;

// ReSharper disable once CheckNamespace
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the steps in the fixed order described below. Every call passes its arguments in
        /// ctx registers, and every call is bracketed by PushActiveCall/PopActiveCall. The caller's
        /// R0 is kept in R5 and passed to FUN_02076C24 near the end.
        /// </summary>
        public static void FUN_02069D8C(RecompContext ctx)
        {
            // Records entry before any state changes, so the note happens on the resume path as
            // well as on a normal call.
            LibRecomp.ARM9.Recomp.NoteEntry(33987980);
            // Captured before any call overwrites R14. Bit 0 is cleared so the return check at the
            // end ignores the Thumb flag.
            uint __returnTarget = ctx.R14 & ~1U;
            // Each key below is either a call-site key, also used by PushActiveCall and
            // TryResumeAt, or a branch target such as L3, L5, L12 or L20. A match jumps past the
            // prologue, so ctx.R13 must already point at this method's 32-byte frame.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33987990)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33987996)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988004)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988010)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988014)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988026)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988036)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988048)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988054)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988058)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988062)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988066)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988068)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988072)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988084)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988096)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988102)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988112)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988118)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988130)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988136)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988148)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988160)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33988168)) goto L23;
            }
            // Block entry charges the instruction fetches first. Events are handled only once the
            // accumulated cycles reach Scheduler.NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987968, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33987980);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33987980);
            uint __sp1 = ctx.R13;
            // The frame is eight words. R1 sits at the new SP and R14 at SP+28, and the epilogue
            // reads the words back in the same order.
            uint __addr2 = __sp1 - 32U;
            NTRModern.ARM9.Memory.Write32(__addr2, ctx.R1);
            NTRModern.ARM9.Memory.Write32(__addr2 + 4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(__addr2 + 8, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__addr2 + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__addr2 + 16, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__addr2 + 20, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__addr2 + 24, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__addr2 + 28, ctx.R14);
            // A discount for the eight consecutive word stores. It is taken after the cycles for
            // the individual writes have been charged.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr2, 8, true);
            // SP moves only after all stores, so every store address is computed from the old SP.
            ctx.R13 = __sp1 - 32U;
            // R5 = R0 + 0 keeps the incoming argument alive across the calls. Adding zero always
            // leaves C and V false, and N and Z follow the value.
            uint r00_2 = ctx.R0;
            uint r31_2 = 0U;
            uint r30_3 = (r00_2 + r31_2);
            ctx.N = (int)r30_3 < 0;
            ctx.Z = r30_3 == 0;
            ctx.C = r30_3 < r00_2;
            // V is set when both operands share a sign that the result lacks. With a zero operand,
            // (r00 ^ r30) is 0, so V is false.
            ctx.V = (int)((r00_2 ^ r30_3) & (r31_2 ^ r30_3)) < 0;
            ctx.R5 = r30_3;
            // A literal-pool load is charged at its address, but the loaded constant is written
            // straight into R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988172);
            ctx.R0 = 34604968;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032456, true);
            // R14 is the call-site key plus 1. Bit 0 set marks the return as Thumb, which is the
            // same rule the CPSR update at the end applies.
            ctx.R14 = 33987991;
            LibRecomp.ARM9.Recomp.PushActiveCall(33987990);
            Funcs.FUN_02074B48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // When unwinding and this site does not take the resume, the method returns without
            // its epilogue. ctx.R13 then still points at this frame, which the entry dispatch
            // relies on.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987990)) return;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987968, 3, true);
            // R0 = 30 is the only argument set for FUN_020CCD44 here. The later call at L15 passes
            // 60.
            uint r31_5 = 30U;
            ctx.N = (int)r31_5 < 0;
            ctx.Z = r31_5 == 0;
            ctx.R0 = r31_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393412, true);
            ctx.R14 = 33987997;
            LibRecomp.ARM9.Recomp.PushActiveCall(33987996);
            Funcs.FUN_020CCD44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987996)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987968, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 2, true);
            // R0 = 120 and R1 = 3 for FUN_02024758. The same pair is reused with R2 = 0 for
            // FUN_02024700 at L5.
            ctx.R0 = 120;
            uint r31_7 = 3U;
            ctx.N = (int)r31_7 < 0;
            ctx.Z = r31_7 == 0;
            ctx.R1 = r31_7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 33988005;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988004);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988004)) return;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 3, true);
            // R4 = 61 is the countdown for the polling loop, and R6 is the fixed address of the
            // halfword being polled.
            ctx.R4 = 61;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988176);
            ctx.R6 = 34771354;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988014, true);
            // Entering at L4 decrements before the first call, so the first halfword check happens
            // with R4 = 60.
            goto L4;
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33988010);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33988010);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33988015;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988014);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988014)) return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 3, true);
            // Decrement, then a SUBS-style compare with 0 that sets all four flags.
            ctx.R4 -= 1;
            uint r05_18 = ctx.R4;
            uint r30_20 = 0U;
            uint r29_21 = r05_18 - r30_20;
            ctx.N = (int)r29_21 < 0;
            ctx.Z = r29_21 == 0;
            ctx.C = r05_18 >= r30_20;
            ctx.V = (int)((r05_18 ^ r30_20) & (r05_18 ^ r29_21)) < 0;
            // Z or N != V is signed "less or equal". Traced from 61, the reads happen at R4 = 60
            // down to 1, so FUN_020249A8 runs at most 60 times before R4 reaches 0 and exits.
            if (ctx.Z == true || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988026, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 3, true);
            // R6 never changes in this loop, so the same halfword is read every round. A nonzero
            // value falls through to L5.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
            uint r05_25 = ctx.R0;
            uint r30_27 = 0U;
            uint r29_28 = r05_25 - r30_27;
            ctx.N = (int)r29_28 < 0;
            ctx.Z = r29_28 == 0;
            ctx.C = r05_25 >= r30_27;
            ctx.V = (int)((r05_25 ^ r30_27) & (r05_25 ^ r29_28)) < 0;
            // A zero halfword means another round through L3.
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988010, true);
                goto L3;
            }
            // Both loop exits arrive here, either at the count limit or on a nonzero halfword.
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988000, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 2, true);
            ctx.R0 = 120;
            ctx.R1 = 3;
            uint r30_29_31 = 0U;
            ctx.N = (int)r30_29_31 < 0;
            ctx.Z = r30_29_31 == 0;
            ctx.R2 = r30_29_31;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33988037;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988036);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988036)) return;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 6, true);
            // FUN_020CCCA0 receives R0 = 1, R1 = 0, R2 = 1 and R3 = 16.
            ctx.R0 = 1;
            ctx.R1 = 0;
            ctx.R2 = 1;
            uint r30_32_38 = 16U;
            ctx.N = (int)r30_32_38 < 0;
            ctx.Z = r30_32_38 == 0;
            ctx.R3 = r30_32_38;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393248, true);
            ctx.R14 = 33988049;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988048);
            Funcs.FUN_020CCCA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988048)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 3, true);
            // FUN_02074B48 gets R0 = 0 here, where the first call passed a literal constant.
            uint r31_41 = 0U;
            ctx.N = (int)r31_41 < 0;
            ctx.Z = r31_41 == 0;
            ctx.R0 = r31_41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032456, true);
            ctx.R14 = 33988055;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988054);
            Funcs.FUN_02074B48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988054)) return;
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 2, true);
            // No arguments are set before this call, so FUN_0205EA1C sees whatever registers
            // FUN_02074B48 left. The same holds for the next two calls.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942044, true);
            ctx.R14 = 33988059;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988058);
            Funcs.FUN_0205EA1C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988058)) return;
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34330076, true);
            ctx.R14 = 33988063;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988062);
            Funcs.FUN_020BD5DC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988062)) return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988032, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381008, true);
            ctx.R14 = 33988067;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988066);
            Funcs.FUN_020C9CD0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988066)) return;
            L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 1, true);
            // R4 = 8 counts the rounds of the second loop.
            uint r30_45 = 8U;
            ctx.N = (int)r30_45 < 0;
            ctx.Z = r30_45 == 0;
            ctx.R4 = r30_45;
            L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33988068);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33988068);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33988073;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988072);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988072)) return;
            // Each round calls FUN_020249A8 once before the count is tested.
            L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 3, true);
            ctx.R4 -= 1;
            uint r05_51 = ctx.R4;
            uint r30_53 = 0U;
            uint r29_54 = r05_51 - r30_53;
            ctx.N = (int)r29_54 < 0;
            ctx.Z = r29_54 == 0;
            ctx.C = r05_51 >= r30_53;
            ctx.V = (int)((r05_51 ^ r30_53) & (r05_51 ^ r29_54)) < 0;
            // Z false and N == V is signed "greater than". R4 goes 8→7…→0, so the loop calls
            // FUN_020249A8 exactly 8 times.
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988068, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 3, true);
            // Another literal load: the cycles are charged, and the constant lands directly in R0
            // for FUN_02074B48.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988180);
            ctx.R0 = 34604992;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032456, true);
            ctx.R14 = 33988085;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988084);
            Funcs.FUN_02074B48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988084)) return;
            L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988064, 6, true);
            // R6 = SP becomes the base of a stack buffer, and R1 = SP + 0 passes it to
            // FUN_02041A68. The buffer occupies the saved R1–R3 slots, so on return those
            // registers carry buffer contents, not the caller's values.
            ctx.R6 = ctx.R13;
            ctx.R0 = 0;
            uint r06_76 = ctx.R6;
            uint r31_76 = 0U;
            uint r30_77 = (r06_76 + r31_76);
            // Adding zero gives only C and V here. N and Z then come from the move of 0 into R4,
            // which also starts the index used at L20.
            ctx.C = r30_77 < r06_76;
            ctx.V = (int)((r06_76 ^ r30_77) & (r31_76 ^ r30_77)) < 0;
            ctx.R1 = r30_77;
            uint r30_78_82 = 0U;
            ctx.N = (int)r30_78_82 < 0;
            ctx.Z = r30_78_82 == 0;
            ctx.R4 = r30_78_82;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823336, true);
            ctx.R14 = 33988097;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988096);
            Funcs.FUN_02041A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988096)) return;
            L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988096, 3, true);
            // R0 = 60 for FUN_020CCD44.
            uint r30_82 = 60U;
            ctx.N = (int)r30_82 < 0;
            ctx.Z = r30_82 == 0;
            ctx.R0 = r30_82;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393412, true);
            ctx.R14 = 33988103;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988102);
            Funcs.FUN_020CCD44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988102)) return;
            L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988096, 5, true);
            // R0 = 60, R1 = 3, R2 = 0 for FUN_02024700, the same shape as the 120, 3, 0 call at
            // L5.
            ctx.R0 = 60;
            ctx.R1 = 3;
            uint r30_84_89 = 0U;
            ctx.N = (int)r30_84_89 < 0;
            ctx.Z = r30_84_89 == 0;
            ctx.R2 = r30_84_89;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33988113;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988112);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988112)) return;
            L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988096, 3, true);
            uint r31_91 = 0U;
            ctx.N = (int)r31_91 < 0;
            ctx.Z = r31_91 == 0;
            ctx.R0 = r31_91;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34032456, true);
            ctx.R14 = 33988119;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988118);
            Funcs.FUN_02074B48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988118)) return;
            L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988096, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988128, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988184);
            // R0 is replaced by the word stored at the fixed address 35250668. That value plus
            // 144, with R1 = 0, is passed to FUN_0206A638.
            ctx.R0 = 35250668;
            ctx.R1 = 0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint r06_96 = ctx.R0;
            uint r31_96 = 144U;
            uint r30_97 = (r06_96 + r31_96);
            ctx.N = (int)r30_97 < 0;
            ctx.Z = r30_97 == 0;
            ctx.C = r30_97 < r06_96;
            ctx.V = (int)((r06_96 ^ r30_97) & (r31_96 ^ r30_97)) < 0;
            ctx.R0 = r30_97;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33988131;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988130);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988130)) return;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988128, 3, true);
            // The low 16 bits of R4 go to SP+10, the halfword just past the five read by the next
            // loop, which cover SP+0 to SP+9 when R4 starts at 0.
            ctx.R0 = ctx.R13;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 10, (ushort)ctx.R4);
            // R7 = 7 is the constant second argument for every FUN_020C9E84 call in the loop.
            ctx.R7 = 7;
            L20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988128, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33988136);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33988136);
            // The index is scaled by 2 for halfwords. For example, R4 = 3 reads the halfword at
            // SP+6.
            ctx.R0 = ctx.R4 << 1;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + ctx.R0);
            ctx.R1 = ctx.R7;
            uint r04_111 = ctx.R4;
            uint r31_113 = 0U;
            uint r30_114 = (r04_111 + r31_113);
            ctx.N = (int)r30_114 < 0;
            ctx.Z = r30_114 == 0;
            ctx.C = r30_114 < r04_111;
            ctx.V = (int)((r04_111 ^ r30_114) & (r31_113 ^ r30_114)) < 0;
            // R2 passes the current index as the third argument.
            ctx.R2 = r30_114;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381444, true);
            ctx.R14 = 33988149;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988148);
            Funcs.FUN_020C9E84(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988148)) return;
            L21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988128, 3, true);
            // Only N and V are computed for the compare with 5. N != V is signed "less than", so
            // R4 = 0 to 4 gives five calls before R4 = 5 exits.
            ctx.R4 += 1;
            uint r04_119 = ctx.R4;
            uint r30_122 = 5U;
            uint r29_123 = r04_119 - r30_122;
            ctx.N = (int)r29_123 < 0;
            ctx.V = (int)((r04_119 ^ r30_122) & (r04_119 ^ r29_123)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988136, true);
                goto L20;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988128, 3, true);
            // R0 = R5 + 0 passes the argument saved at entry to FUN_02076C24.
            uint r05_128 = ctx.R5;
            uint r30_130 = 0U;
            uint r29_131 = (r05_128 + r30_130);
            ctx.N = (int)r29_131 < 0;
            ctx.Z = r29_131 == 0;
            ctx.C = r29_131 < r05_128;
            ctx.V = (int)((r05_128 ^ r29_131) & (r30_130 ^ r29_131)) < 0;
            ctx.R0 = r29_131;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040868, true);
            ctx.R14 = 33988161;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988160);
            Funcs.FUN_02076C24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988160)) return;
            L22:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988160, 4, true);
            // FUN_02067E70 receives R0 = 0 and R1 = 0.
            ctx.R0 = 0;
            uint r31_134 = 0U;
            ctx.N = (int)r31_134 < 0;
            ctx.Z = r31_134 == 0;
            ctx.R1 = r31_134;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33980016, true);
            ctx.R14 = 33988169;
            LibRecomp.ARM9.Recomp.PushActiveCall(33988168);
            Funcs.FUN_02067E70(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33988168)) return;
            L23:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33988160, 1, true);
            uint __sp145 = ctx.R13;
            uint __addr146 = __sp145;
            // The eight words are read in the order they were stored. The R14 slot becomes the new
            // PC, not R14.
            ctx.R1 = NTRModern.ARM9.Memory.Read32(__addr146);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(__addr146 + 4);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__addr146 + 8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__addr146 + 12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__addr146 + 16);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__addr146 + 20);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__addr146 + 24);
            uint __newPc147 = NTRModern.ARM9.Memory.Read32(__addr146 + 28);
            // The same sequential discount as the prologue, here for the loads.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr146, 8, false);
            // Releasing the frame only after all reads keeps every load address relative to the
            // frame base.
            ctx.R13 = __sp145 + 32U;
            // Bit 0 of the popped address selects Thumb timing for the jump.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__newPc147, (__newPc147 & 1) != 0);
            // A popped address equal to the entry return target is a plain return. Any other
            // address takes the branch below.
            if ((__newPc147 & ~1U) != __returnTarget)
            {
                // The unsigned subtraction covers 33987982 to 33988187. For example, 33988000
                // gives 18, which is in range, while 33987980 wraps to 4294967294 and falls
                // outside.
                if ((__newPc147 & ~1U) == 33988026U || (__newPc147 & ~1U) == 33988014U || (__newPc147 & ~1U) == 33988010U || (__newPc147 & ~1U) == 33988068U || (__newPc147 & ~1U) == 33988136U || (((__newPc147 & ~1U) - 33987982U) < 206U))
                {
                    // These addresses are block heads, so control re-enters this method at the
                    // matching label.
                    if ((__newPc147 & ~1U) == 33988026) goto L5;
                    if ((__newPc147 & ~1U) == 33988014) goto L4;
                    if ((__newPc147 & ~1U) == 33988010) goto L3;
                    if ((__newPc147 & ~1U) == 33988068) goto L12;
                    if ((__newPc147 & ~1U) == 33988136) goto L20;
                    // An address inside this method's range that is not a known label cannot be
                    // dispatched, so the jump is reported as an error.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02069D8C", 33988168U, __newPc147);
                }
                // R14 is saved before IndirectJump can change it, then handed to TailJump with the
                // entry return target.
                uint __tail148 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __newPc147);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tail148, __returnTarget);
            }
            // Bit 5 of CPSR is the Thumb-state bit, and it is rebuilt from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (__newPc147 & 1U) << 5, 0xFF);
    }

        /// <summary>
        /// Sets R0 to 0 and branches to the address in R3 without saving any frame. It returns
        /// directly only when that address, ignoring bit 0, equals the caller's R14.
        /// </summary>
        public static void FUN_02069E5C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33988188);
            // Captured at entry with bit 0 cleared, in the same way as in FUN_02069D8C.
            uint __returnTarget = ctx.R14 & ~1U;
            // Fetch cycles are charged across two fetch addresses, and then the scheduler is
            // checked for due events.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988160, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988192, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33988188);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33988188);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988196);
            // R3 receives a literal constant after its load cycles are charged, and R0 = 0 sets N
            // and Z.
            ctx.R3 = 33987981;
            uint r30_1 = 0U;
            ctx.N = (int)r30_1 < 0;
            ctx.Z = r30_1 == 0;
            ctx.R0 = r30_1;
            // The branch target comes from R3, and bit 0 of it selects the Thumb timing.
            uint __newPc2 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__newPc2, (__newPc2 & 1) != 0);
            if ((__newPc2 & ~1U) != __returnTarget)
            {
                // The range is 33988190 to 33988199. For example, 33987981 with bit 0 cleared is
                // 33987980, which wraps to 4294967086 after subtracting, so it is not an error.
                if ((((__newPc2 & ~1U) - 33988190U) < 10U))
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02069E5C", 33988192U, __newPc2);
                }
                // An address outside that range goes through IndirectJump, followed by TailJump
                // with the saved R14 and the return target.
                uint __tail3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __newPc2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tail3, __returnTarget);
            }
            // On this path the target equals the return target apart from bit 0, and the Thumb bit
            // is taken from R14's bit 0.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
    }

    }
}
