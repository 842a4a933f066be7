/*
 * Calls FUN_020C9EE4(5, 0), stores the result in the word at 0x0219F914, and then checks that
 * stored word against six rising thresholds: 100, 1000, 3333, 5555, 7777 and 10000. For each
 * threshold the word reaches, it calls FUN_020C9EE4(2, n), with n running from 21 to 26. Only when
 * that call returns zero does it call FUN_020C9F60 twice, first as (n, 1, 0) and then as (1, 2,
 * n). The body works at register level: registers, flags and the stack live in the shared
 * RecompContext and Memory, and each step adds its cost to Scheduler.Cycles. Each call site is
 * wrapped in PushActiveCall/PopActiveCall and followed by a resume label, so an unwinding run can
 * leave early and later re-enter straight at that label.
 */
using System;

using NTRModern;
using NTRModern.ARM9;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /*
        * Starting address: 0x0207C8B4
        */
        public static void FUN_0207C8B4(RecompContext ctx)
        {
            NoteEntry(0x0207C8B4);
            // The caller's return address with the Thumb bit cleared, captured before anything
            // changes R14. The epilogue compares the popped return address against this to tell a
            // normal return from a diverted one.
            var restoreTarget = ctx.R14 & ~1u;
            // When a resume is pending, execution jumps straight to the label just after the
            // matching call site. This skips the prologue and the cycle charge, so the stack frame
            // pushed on the first entry must still be in place.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0207C8C0)) goto resume_0x0207C8C0;
                if (TakePendingResume(0x0207C8D4)) goto resume_0x0207C8D4;
                if (TakePendingResume(0x0207C8E2)) goto resume_0x0207C8E2;
                if (TakePendingResume(0x0207C8EC)) goto resume_0x0207C8EC;
                if (TakePendingResume(0x0207C902)) goto resume_0x0207C902;
                if (TakePendingResume(0x0207C910)) goto resume_0x0207C910;
                if (TakePendingResume(0x0207C91A)) goto resume_0x0207C91A;
                if (TakePendingResume(0x0207C92E)) goto resume_0x0207C92E;
                if (TakePendingResume(0x0207C93C)) goto resume_0x0207C93C;
                if (TakePendingResume(0x0207C946)) goto resume_0x0207C946;
                if (TakePendingResume(0x0207C95A)) goto resume_0x0207C95A;
                if (TakePendingResume(0x0207C968)) goto resume_0x0207C968;
                if (TakePendingResume(0x0207C972)) goto resume_0x0207C972;
                if (TakePendingResume(0x0207C986)) goto resume_0x0207C986;
                if (TakePendingResume(0x0207C994)) goto resume_0x0207C994;
                if (TakePendingResume(0x0207C99E)) goto resume_0x0207C99E;
                if (TakePendingResume(0x0207C9B2)) goto resume_0x0207C9B2;
                if (TakePendingResume(0x0207C9C0)) goto resume_0x0207C9C0;
                if (TakePendingResume(0x0207C9CA)) goto resume_0x0207C9CA;
            }
            // Charges the fetch cost of the six-instruction entry block first. Then, if the
            // running cycle count has reached the next scheduled event, those events are handled
            // before any register or memory work.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8A0, 6, true);
            NoteBlock(ctx, 0x0207C8B4);
            if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207C8B4);
            // Push of R3–R7 and R14 into 24 bytes below the current SP: R3 at SP-24 up to R14 at
            // SP-4. The epilogue pops them in the same order.
            uint sp1 = ctx.R13;
            uint t14_36 = sp1 - 24;
            Memory.Write32(t14_36, ctx.R3);
            Memory.Write32(t14_36 + 4, ctx.R4);
            Memory.Write32(t14_36 + 8, ctx.R5);
            Memory.Write32(t14_36 + 12, ctx.R6);
            Memory.Write32(t14_36 + 16, ctx.R7);
            Memory.Write32(t14_36 + 20, ctx.R14);
            // Stored as sequential accesses, so the saving for a burst of six words is taken back
            // off the count.
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(t14_36, 6, true);
            ctx.R13 = sp1 - 24;
            // First call's arguments are R0 = 5 and R1 = 0. R5 is zeroed with a flag-setting move
            // (N clear, Z set). The first group later uses that zero in R5 as its third argument.
            ctx.R0 = 5;
            ctx.R1 = 0;
            uint t0_37 = 0;
            ctx.N = ((int)t0_37) < 0;
            ctx.Z = t0_37 == 0;
            ctx.R5 = t0_37;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            // Return address of the call with bit 0 set, marking a Thumb return. It matches the
            // label pushed by PushActiveCall minus that bit.
            ctx.R14 = 0x0207C8C1;
            PushActiveCall(0x0207C8C0);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            // If an unwind is under way and this site is not where it should resume, the method
            // returns at once and leaves the frame on the stack.
            if (IsUnwinding && !TryResumeAt(0x0207C8C0)) return;
            resume_0x0207C8C0: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8C0, 4, true);
            // Charges the literal-pool word read that supplies the address 0x0219F914. R4 keeps
            // that address as the pointer for every later threshold read, until R4 is reused at
            // the 10000 group.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0207C9CC);
            ctx.R4 = 0x0219F914;
            uint t0_38 = ctx.R0;
            uint t1_39 = 100;
            // Flags of a compare of the call result with 100. C is set when R0 >= 100 as unsigned
            // values, so a result such as 0xFFFFFFFF counts as above every threshold.
            uint t12_40 = t0_38 - t1_39;
            ctx.C = t0_38 >= t1_39;
            ctx.V = (((t0_38 ^ t1_39) & (t0_38 ^ t12_40)) & 0x80000000) != 0;
            // The result is stored before the branch, so the word at 0x0219F914 is written whether
            // or not any group runs.
            Memory.Write32(ctx.R4, ctx.R0);
            // Below 100 (for example 40), the whole 21 group is skipped and control goes to the
            // 1000 check.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C8EC, true);
                goto resume_0x0207C8EC;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8C0, 6, true);
            // Arguments (2, 21) for the check call. Copies go to R6 = 2 and R7 = 21 because R0 and
            // R1 are not kept across the call.
            ctx.R0 = 2;
            ctx.R1 = 21;
            ctx.R6 = 2;
            uint t3r_41 = 21;
            ctx.N = ((int)t3r_41) < 0;
            ctx.Z = t3r_41 == 0;
            ctx.R7 = t3r_41;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C8D5;
            PushActiveCall(0x0207C8D4);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C8D4)) return;
            resume_0x0207C8D4: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8C0, 2, true);
            // Only a zero result lets the two FUN_020C9F60 calls run. Any other value jumps to the
            // next threshold check.
            uint t3r_42 = ctx.R0;
            ctx.Z = t3r_42 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C8EC, true);
                goto resume_0x0207C8EC;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8C0, 4, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8E0, 1, true);
            // First call of the pair is (21, 1, 0): R0 comes from R7, and R2 is R5 plus zero,
            // where R5 still holds the 0 set at entry. The add mirrors a flag-setting register
            // move.
            ctx.R0 = ctx.R7;
            ctx.R1 = 1;
            uint t0_43 = ctx.R5;
            uint t2_44 = 0;
            uint t0r_45 = t0_43 + t2_44;
            ctx.N = ((int)t0r_45) < 0;
            ctx.Z = t0r_45 == 0;
            ctx.C = t0r_45 < t0_43;
            ctx.V = (((t0_43 ^ t0r_45) & (t2_44 ^ t0r_45)) & 0x80000000) != 0;
            ctx.R2 = t0r_45;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C8E3;
            PushActiveCall(0x0207C8E2);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C8E2)) return;
            resume_0x0207C8E2: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8E0, 5, true);
            // Second call of the pair is (1, 2, 21): R1 comes from R6 and R2 from R7.
            ctx.R0 = 1;
            ctx.R1 = ctx.R6;
            uint t5_46 = ctx.R7;
            uint t6_47 = 0;
            uint t5r_48 = t5_46 + t6_47;
            ctx.N = ((int)t5r_48) < 0;
            ctx.Z = t5r_48 == 0;
            ctx.C = t5r_48 < t5_46;
            ctx.V = (((t5_46 ^ t5r_48) & (t6_47 ^ t5r_48)) & 0x80000000) != 0;
            ctx.R2 = t5r_48;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C8ED;
            PushActiveCall(0x0207C8EC);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C8EC)) return;
            // Reached by falling through, by the two skip branches of the 21 group, by a pending
            // resume, or by the epilogue switch.
            resume_0x0207C8EC: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8E0, 5, true);
            // 250 shifted left by 2 gives 1000, the second threshold.
            ctx.R0 = 250;
            // The stored word is read again from memory here, not taken from a register. Any
            // change the called functions made to it is therefore seen.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 2;
            uint t0_49 = ctx.R1;
            uint t1_50 = ctx.R0;
            uint t12_51 = t0_49 - t1_50;
            ctx.C = t0_49 >= t1_50;
            ctx.V = (((t0_49 ^ t1_50) & (t0_49 ^ t12_51)) & 0x80000000) != 0;
            // Same unsigned test as before: a stored value of 500 skips the 22 group, while 4000
            // enters it.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C91A, true);
                goto resume_0x0207C91A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C8E0, 5, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C900, 1, true);
            // From this group on, R5 holds 2 and R6 holds n. That is a different register split
            // from the 21 group, which used R6 and R7.
            ctx.R0 = 2;
            ctx.R1 = 22;
            ctx.R5 = 2;
            uint t3r_52 = 22;
            ctx.N = ((int)t3r_52) < 0;
            ctx.Z = t3r_52 == 0;
            ctx.R6 = t3r_52;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C903;
            PushActiveCall(0x0207C902);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C902)) return;
            resume_0x0207C902: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C900, 2, true);
            uint t3r_53 = ctx.R0;
            ctx.Z = t3r_53 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C91A, true);
                goto resume_0x0207C91A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C900, 5, true);
            // R0 = R6 + 0 = 22. The third argument is an explicit zero, because R5 now holds 2
            // rather than 0.
            uint t1_54 = ctx.R6;
            uint t2_55 = 0;
            uint t1r_56 = t1_54 + t2_55;
            ctx.C = t1r_56 < t1_54;
            ctx.V = (((t1_54 ^ t1r_56) & (t2_55 ^ t1r_56)) & 0x80000000) != 0;
            ctx.R0 = t1r_56;
            ctx.R1 = 1;
            uint t2_57 = 0;
            ctx.N = ((int)t2_57) < 0;
            ctx.Z = t2_57 == 0;
            ctx.R2 = t2_57;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C911;
            PushActiveCall(0x0207C910);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C910)) return;
            resume_0x0207C910: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C900, 5, true);
            // Second call of the pair is (1, 2, 22), taken from R5 and R6.
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            uint t3_58 = ctx.R6;
            uint t5_59 = 0;
            uint t3r_60 = t3_58 + t5_59;
            ctx.N = ((int)t3r_60) < 0;
            ctx.Z = t3r_60 == 0;
            ctx.C = t3r_60 < t3_58;
            ctx.V = (((t3_58 ^ t3r_60) & (t5_59 ^ t3r_60)) & 0x80000000) != 0;
            ctx.R2 = t3r_60;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C91B;
            PushActiveCall(0x0207C91A);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C91A)) return;
            // Third threshold. 3333 comes from the literal read charged at 0x0207C9D0.
            resume_0x0207C91A: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C900, 3, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C920, 1, true);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0207C9D0);
            ctx.R0 = 3333;
            uint t0_61 = ctx.R1;
            uint t1_62 = ctx.R0;
            uint t12_63 = t0_61 - t1_62;
            ctx.C = t0_61 >= t1_62;
            ctx.V = (((t0_61 ^ t1_62) & (t0_61 ^ t12_63)) & 0x80000000) != 0;
            // Worked case: a stored value of 4000 passes 100, 1000 and 3333 but fails 5555. So the
            // 21, 22 and 23 groups are tried and the rest are skipped.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C946, true);
                goto resume_0x0207C946;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C920, 6, true);
            // Group 23 follows the same pattern: check call (2, 23), and on a zero result the pair
            // (23, 1, 0) then (1, 2, 23).
            ctx.R0 = 2;
            ctx.R1 = 23;
            ctx.R5 = 2;
            uint t3r_64 = 23;
            ctx.N = ((int)t3r_64) < 0;
            ctx.Z = t3r_64 == 0;
            ctx.R6 = t3r_64;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C92F;
            PushActiveCall(0x0207C92E);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C92E)) return;
            resume_0x0207C92E: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C920, 2, true);
            // A nonzero result from FUN_020C9EE4(2, 23) skips to the 5555 check.
            uint t3r_65 = ctx.R0;
            ctx.Z = t3r_65 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C946, true);
                goto resume_0x0207C946;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C920, 5, true);
            uint t1_66 = ctx.R6;
            uint t2_67 = 0;
            uint t1r_68 = t1_66 + t2_67;
            ctx.C = t1r_68 < t1_66;
            ctx.V = (((t1_66 ^ t1r_68) & (t2_67 ^ t1r_68)) & 0x80000000) != 0;
            ctx.R0 = t1r_68;
            ctx.R1 = 1;
            uint t2_69 = 0;
            ctx.N = ((int)t2_69) < 0;
            ctx.Z = t2_69 == 0;
            ctx.R2 = t2_69;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C93D;
            PushActiveCall(0x0207C93C);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C93C)) return;
            resume_0x0207C93C: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C920, 2, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C940, 3, true);
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            uint t3_70 = ctx.R6;
            uint t5_71 = 0;
            uint t3r_72 = t3_70 + t5_71;
            ctx.N = ((int)t3r_72) < 0;
            ctx.Z = t3r_72 == 0;
            ctx.C = t3r_72 < t3_70;
            ctx.V = (((t3_70 ^ t3r_72) & (t5_71 ^ t3r_72)) & 0x80000000) != 0;
            ctx.R2 = t3r_72;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C947;
            PushActiveCall(0x0207C946);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C946)) return;
            // Fourth threshold, 5555, read from the literal at 0x0207C9D4.
            resume_0x0207C946: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C940, 4, true);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0207C9D4);
            ctx.R0 = 5555;
            uint t0_73 = ctx.R1;
            uint t1_74 = ctx.R0;
            uint t12_75 = t0_73 - t1_74;
            ctx.C = t0_73 >= t1_74;
            ctx.V = (((t0_73 ^ t1_74) & (t0_73 ^ t12_75)) & 0x80000000) != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C972, true);
                goto resume_0x0207C972;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C940, 6, true);
            // Group 24: check call (2, 24), with R5 = 2 and R6 = 24 kept for the pair.
            ctx.R0 = 2;
            ctx.R1 = 24;
            ctx.R5 = 2;
            uint t3r_76 = 24;
            ctx.N = ((int)t3r_76) < 0;
            ctx.Z = t3r_76 == 0;
            ctx.R6 = t3r_76;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C95B;
            PushActiveCall(0x0207C95A);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C95A)) return;
            resume_0x0207C95A: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C940, 2, true);
            uint t3r_77 = ctx.R0;
            ctx.Z = t3r_77 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C972, true);
                goto resume_0x0207C972;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C940, 1, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C960, 4, true);
            // First call of the pair is (24, 1, 0).
            uint t1_78 = ctx.R6;
            uint t2_79 = 0;
            uint t1r_80 = t1_78 + t2_79;
            ctx.C = t1r_80 < t1_78;
            ctx.V = (((t1_78 ^ t1r_80) & (t2_79 ^ t1r_80)) & 0x80000000) != 0;
            ctx.R0 = t1r_80;
            ctx.R1 = 1;
            uint t2_81 = 0;
            ctx.N = ((int)t2_81) < 0;
            ctx.Z = t2_81 == 0;
            ctx.R2 = t2_81;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C969;
            PushActiveCall(0x0207C968);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C968)) return;
            resume_0x0207C968: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C960, 5, true);
            // Second call of the pair is (1, 2, 24).
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            uint t3_82 = ctx.R6;
            uint t5_83 = 0;
            uint t3r_84 = t3_82 + t5_83;
            ctx.N = ((int)t3r_84) < 0;
            ctx.Z = t3r_84 == 0;
            ctx.C = t3r_84 < t3_82;
            ctx.V = (((t3_82 ^ t3r_84) & (t5_83 ^ t3r_84)) & 0x80000000) != 0;
            ctx.R2 = t3r_84;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C973;
            PushActiveCall(0x0207C972);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C972)) return;
            // Fifth threshold, 7777, read from the literal at 0x0207C9D8.
            resume_0x0207C972: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C960, 4, true);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0207C9D8);
            ctx.R0 = 7777;
            uint t0_85 = ctx.R1;
            uint t1_86 = ctx.R0;
            uint t12_87 = t0_85 - t1_86;
            ctx.C = t0_85 >= t1_86;
            ctx.V = (((t0_85 ^ t1_86) & (t0_85 ^ t12_87)) & 0x80000000) != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C99E, true);
                goto resume_0x0207C99E;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C960, 3, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C980, 3, true);
            // Group 25: check call (2, 25), with R5 = 2 and R6 = 25 kept for the pair.
            ctx.R0 = 2;
            ctx.R1 = 25;
            ctx.R5 = 2;
            uint t3r_88 = 25;
            ctx.N = ((int)t3r_88) < 0;
            ctx.Z = t3r_88 == 0;
            ctx.R6 = t3r_88;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C987;
            PushActiveCall(0x0207C986);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C986)) return;
            resume_0x0207C986: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C980, 2, true);
            uint t3r_89 = ctx.R0;
            ctx.Z = t3r_89 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C99E, true);
                goto resume_0x0207C99E;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C980, 5, true);
            // First call of the pair is (25, 1, 0); the second follows as (1, 2, 25).
            uint t1_90 = ctx.R6;
            uint t2_91 = 0;
            uint t1r_92 = t1_90 + t2_91;
            ctx.C = t1r_92 < t1_90;
            ctx.V = (((t1_90 ^ t1r_92) & (t2_91 ^ t1r_92)) & 0x80000000) != 0;
            ctx.R0 = t1r_92;
            ctx.R1 = 1;
            uint t2_93 = 0;
            ctx.N = ((int)t2_93) < 0;
            ctx.Z = t2_93 == 0;
            ctx.R2 = t2_93;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C995;
            PushActiveCall(0x0207C994);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C994)) return;
            resume_0x0207C994: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C980, 5, true);
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            uint t3_94 = ctx.R6;
            uint t5_95 = 0;
            uint t3r_96 = t3_94 + t5_95;
            ctx.N = ((int)t3r_96) < 0;
            ctx.Z = t3r_96 == 0;
            ctx.C = t3r_96 < t3_94;
            ctx.V = (((t3_94 ^ t3r_96) & (t5_95 ^ t3r_96)) & 0x80000000) != 0;
            ctx.R2 = t3r_96;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C99F;
            PushActiveCall(0x0207C99E);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C99E)) return;
            // Last threshold, 10000, read from the literal at 0x0207C9DC. This compare sets all
            // four flags, but only C decides the branch.
            resume_0x0207C99E: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C980, 1, true);
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C9A0, 3, true);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0207C9DC);
            ctx.R0 = 10000;
            uint t1_97 = ctx.R1;
            uint t3r_98 = ctx.R0;
            uint t0r_99 = t1_97 - t3r_98;
            ctx.N = ((int)t0r_99) < 0;
            ctx.Z = t0r_99 == 0;
            ctx.C = t1_97 >= t3r_98;
            ctx.V = (((t1_97 ^ t3r_98) & (t1_97 ^ t0r_99)) & 0x80000000) != 0;
            // Below 10000, control goes straight to the epilogue.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C9CA, true);
                goto resume_0x0207C9CA;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C9A0, 6, true);
            ctx.R0 = 2;
            ctx.R1 = 26;
            ctx.R5 = 2;
            uint t3r_100 = 26;
            ctx.N = ((int)t3r_100) < 0;
            ctx.Z = t3r_100 == 0;
            // R4 is overwritten with 26 here. That is only allowed because no threshold read
            // through R4 comes after this point.
            ctx.R4 = t3r_100;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207C9B3;
            PushActiveCall(0x0207C9B2);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C9B2)) return;
            resume_0x0207C9B2: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C9A0, 2, true);
            // A compare of R0 with 0. It sets every flag, but only Z is tested, so the effect is
            // the same zero check as in the earlier groups.
            uint t3r_101 = ctx.R0;
            uint t2_102 = 0;
            uint t3r_103 = t3r_101 - t2_102;
            ctx.N = ((int)t3r_103) < 0;
            ctx.Z = t3r_103 == 0;
            ctx.C = t3r_101 >= t2_102;
            ctx.V = (((t3r_101 ^ t2_102) & (t3r_101 ^ t3r_103)) & 0x80000000) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0207C9CA, true);
                goto resume_0x0207C9CA;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C9A0, 5, true);
            // First call of the pair is (26, 1, 0), with R0 taken from R4.
            uint t1_104 = ctx.R4;
            uint t2_105 = 0;
            uint t1r_106 = t1_104 + t2_105;
            ctx.C = t1r_106 < t1_104;
            ctx.V = (((t1_104 ^ t1r_106) & (t2_105 ^ t1r_106)) & 0x80000000) != 0;
            ctx.R0 = t1r_106;
            ctx.R1 = 1;
            uint t2_107 = 0;
            ctx.N = ((int)t2_107) < 0;
            ctx.Z = t2_107 == 0;
            ctx.R2 = t2_107;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C9C1;
            PushActiveCall(0x0207C9C0);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C9C0)) return;
            resume_0x0207C9C0: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0207C9C0, 5, true);
            // Second call of the pair is (1, 2, 26), built from R5 and R4.
            ctx.R0 = 1;
            ctx.R1 = ctx.R5;
            uint t3_108 = ctx.R4;
            uint t5_109 = 0;
            uint t3r_110 = t3_108 + t5_109;
            ctx.N = ((int)t3r_110) < 0;
            ctx.Z = t3r_110 == 0;
            ctx.C = t3r_110 < t3_108;
            ctx.V = (((t3_108 ^ t3r_110) & (t5_109 ^ t3r_110)) & 0x80000000) != 0;
            ctx.R2 = t3r_110;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C9F60, true);
            ctx.R14 = 0x0207C9CB;
            PushActiveCall(0x0207C9CA);
            global::RecompiledFuncs.ARM9.Funcs.FUN_020C9F60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207C9CA)) return;
            resume_0x0207C9CA: ;
            // The do/while(false) holds the pop so that break can leave it for the CPSR update.
            // The jumps out of the switch re-enter the body instead.
            do
            {
                // Charges one cycle on top of the fetch of the pop instruction.
                Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x0207C9C0, 1, true);
                var t14_120 = ctx.R13;
                ctx.R3 = Memory.Read32(t14_120);
                ctx.R4 = Memory.Read32(t14_120 + 4);
                ctx.R5 = Memory.Read32(t14_120 + 8);
                ctx.R6 = Memory.Read32(t14_120 + 12);
                ctx.R7 = Memory.Read32(t14_120 + 16);
                // The sixth popped word is the saved R14. It is not written back to R14 but used
                // as the address to continue at.
                var t11 = Memory.Read32(t14_120 + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(t14_120, 6, false);
                // SP goes back up by the 24 bytes the prologue took, leaving it as it was on
                // entry.
                ctx.R13 = t14_120 + 24;
                // The jump cost depends on the popped address's bit 0, which marks a Thumb target.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(t11, (t11 & 1) != 0u);
                // The normal case: the popped address equals the return address captured on entry,
                // so the method simply returns.
                if ((t11 & ~1u) == restoreTarget) break;
                // A popped address that matches one of the branch-target labels in this method
                // continues inside it at that label.
                switch (t11 & ~1u)
                {
                    case 0x0207C8EC: goto resume_0x0207C8EC;
                    case 0x0207C91A: goto resume_0x0207C91A;
                    case 0x0207C946: goto resume_0x0207C946;
                    case 0x0207C972: goto resume_0x0207C972;
                    case 0x0207C99E: goto resume_0x0207C99E;
                    case 0x0207C9CA: goto resume_0x0207C9CA;
                    default:
                        // Any other address inside this method's range is not a known entry point,
                        // so a JumpError is raised, naming the epilogue address and the popped
                        // target.
                        if ((t11 & ~1u) >= 0x0207C8B6 && (t11 & ~1u) <= 0x0207C9DF) throw JumpError("FUN_0207C8B4", 0x0207C9CA, t11);
                        // Outside this method, the current R14 is saved and control goes to the
                        // popped address. TailJump then receives that saved R14 and the caller's
                        // return address.
                        var t14_125 = ctx.R14;
                        IndirectJump(ctx, t11);
                        TailJump(ctx, t14_125, restoreTarget);
                        break;
                }
            } while (false);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14. The other bits are kept,
            // and the result is written back with mask 0xFF.
            var t14_121 = ctx.CPSR & ~0x20u;
            var t15_130 = t14_121 | ((ctx.R14 & 1) << 5);
            ctx.WriteCPSR(t15_130, 0xFF);
        }
    }
}
