/*
 * Runs one ARM9 routine against the shared RecompContext. It saves R4–R7 and R14 on the emulated
 * stack, reserves 36 bytes of locals, then reads a word through the third argument and, if needed,
 * a word through the second. Comparing those words with fixed constants picks one of five paths.
 * Each path hands the arguments and stack locals to other Funcs routines and normally leaves 0 or
 * 1 in R0 through the shared epilogue at L32. Scheduler.Cycles is charged for each instruction
 * group, and only the entry, L0 and L1 blocks give pending events a chance to run.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in R0–R3. R0 is kept in R7 and passed as the first argument to most
        /// helpers. R1 is kept in R4 and read as a pointer. R2 and R3 are spilled to sp+4 and sp+8
        /// so they outlive the calls that clobber R0–R3.
        /// </summary>
        public static void FUN_020AF9A4(RecompContext ctx)
        {
            // Registered before the resume check, so a resumed entry is noted the same way as a
            // fresh call.
            Recomp.NoteEntry(34273700);
            // The incoming return address with bit 0 cleared. The epilogue compares the popped
            // return word against it to decide between a plain return and a dispatch.
            uint _ret0 = ctx.R14 & 4294967294u;
            // When a resume is pending, execution jumps straight to the matching label instead of
            // running the prologue again. Labels L0 through L32 each have an entry here; L33 has
            // none.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34273724)) goto L0;
                if (Recomp.TakePendingResume(34273728)) goto L1;
                if (Recomp.TakePendingResume(34273732)) goto L2;
                if (Recomp.TakePendingResume(34273754)) goto L3;
                if (Recomp.TakePendingResume(34273782)) goto L4;
                if (Recomp.TakePendingResume(34273794)) goto L5;
                if (Recomp.TakePendingResume(34273802)) goto L6;
                if (Recomp.TakePendingResume(34273810)) goto L7;
                if (Recomp.TakePendingResume(34273826)) goto L8;
                if (Recomp.TakePendingResume(34273832)) goto L9;
                if (Recomp.TakePendingResume(34273838)) goto L10;
                if (Recomp.TakePendingResume(34273852)) goto L11;
                if (Recomp.TakePendingResume(34273854)) goto L12;
                if (Recomp.TakePendingResume(34273866)) goto L13;
                if (Recomp.TakePendingResume(34273874)) goto L14;
                if (Recomp.TakePendingResume(34273882)) goto L15;
                if (Recomp.TakePendingResume(34273898)) goto L16;
                if (Recomp.TakePendingResume(34273910)) goto L17;
                if (Recomp.TakePendingResume(34273916)) goto L18;
                if (Recomp.TakePendingResume(34273920)) goto L19;
                if (Recomp.TakePendingResume(34273926)) goto L20;
                if (Recomp.TakePendingResume(34273928)) goto L21;
                if (Recomp.TakePendingResume(34273946)) goto L22;
                if (Recomp.TakePendingResume(34273966)) goto L23;
                if (Recomp.TakePendingResume(34273974)) goto L24;
                if (Recomp.TakePendingResume(34273984)) goto L25;
                if (Recomp.TakePendingResume(34273996)) goto L26;
                if (Recomp.TakePendingResume(34274002)) goto L27;
                if (Recomp.TakePendingResume(34274004)) goto L28;
                if (Recomp.TakePendingResume(34274010)) goto L29;
                if (Recomp.TakePendingResume(34274018)) goto L30;
                if (Recomp.TakePendingResume(34274028)) goto L31;
                if (Recomp.TakePendingResume(34274030)) goto L32;
            }
            // The block cost is added before the event check, so HandleEvents sees the cycles for
            // this block as already spent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34273696, 11, true);
            Recomp.NoteBlock(ctx, 34273700);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34273700);
            // Pushes five words below the incoming stack pointer. For example, with R13 = 1000 the
            // registers go to 980, 984, 988, 992 and 996, in the order R4, R5, R6, R7, R14.
            uint _alsav0 = ctx.R13;
            uint _a0 = _alsav0 - 20u;
            Memory.Write32(_a0, ctx.R4);
            Memory.Write32(_a0 + 4, ctx.R5);
            Memory.Write32(_a0 + 8, ctx.R6);
            Memory.Write32(_a0 + 12, ctx.R7);
            Memory.Write32(_a0 + 16, ctx.R14);
            // Subtracted rather than added: the discount for a sequential five-word store is taken
            // off the running total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0, 5, true);
            ctx.R13 = _alsav0 - 20u;
            // 36 more bytes hold the locals: sp+0 is the extra stack argument for helpers, sp+4
            // and sp+8 keep R2 and R3, and sp+12, sp+20 and sp+28 each start a two-word local. In
            // the example above R13 ends at 944.
            ctx.R13 = ctx.R13 - 36u;
            ctx.R5 = ctx.R2;
            // The first selector is the word that R2 points to. R5 is used only as a scratch copy
            // of the constant for the comparison.
            ctx.R6 = Loads.Word(ctx.R5);
            // The constant on the next line comes from a word stored in code. Only the cost of
            // reading it is charged here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274036);
            ctx.R5 = 16777217u;
            ctx.R7 = ctx.R0;
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            Memory.Write32(ctx.R13 + 8, ctx.R3);
            // All four flags are set as for a CMP, but the branch only tests Z.
            uint __v0 = ctx.R6, __v1 = ctx.R5, __v2 = __v0 - __v1;
            ctx.N = (int)(__v2) < 0;
            ctx.Z = __v2 == 0;
            ctx.C = __v0 >= __v1;
            ctx.V = ((__v0 ^ __v1) & (__v0 ^ __v2)) >> 31 != 0u;
            // Any mismatch moves on to the second selector. A match falls into L0 with R0 still
            // the caller's R0, and the routine then returns 0.
            if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(34273732, true); goto L2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273696, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274040);
            ctx.R1 = 34645050u;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273696, 2, true);
            Recomp.NoteBlock(ctx, 34273724);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34273724);
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
            // The return address is the resume point with bit 0 set. The callee's epilogue copies
            // that bit into CPSR bit 5, so the caller's instruction-set state is kept.
            ctx.R14 = 34273729u;
            // Each call is bracketed by Push/PopActiveCall. If unwinding is in progress afterwards
            // and TryResumeAt does not claim this return point, the routine returns at once
            // without running its epilogue.
            Recomp.PushActiveCall(34273728);
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273728))
                return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 2, true);
            Recomp.NoteBlock(ctx, 34273728);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34273728);
            // Sets R0 = 0 with flags and goes to the epilogue. L27 and every path that reaches L0
            // end here too.
            uint _rd0 = 0u;
            ctx.N = (int)(_rd0) < 0;
            ctx.Z = _rd0 == 0;
            ctx.R0 = _rd0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34274030, true);
            goto L32;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 4, true);
            // The second selector is the first word of the structure that R1 (kept in R4) points
            // to. It is tested against three constants; anything else goes to L28.
            ctx.R6 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274044);
            ctx.R5 = 134234112u;
            uint __v3 = ctx.R6, __v4 = ctx.R5, __v5 = __v3 - __v4;
            ctx.Z = __v5 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34273928, true); goto L21; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274048);
            ctx.R2 = 167772192u;
            __v3 = ctx.R6; __v4 = ctx.R2; __v5 = __v3 - __v4;
            ctx.Z = __v5 == 0;
            // Only Z is set for the first two tests, because only equality matters. The third test
            // also fills C and V but still branches on Z.
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34273754, true); goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274052);
            ctx.R2 = 167804928u;
            __v3 = ctx.R6; __v4 = ctx.R2; __v5 = __v3 - __v4;
            ctx.Z = __v5 == 0;
            ctx.C = __v3 >= __v4;
            ctx.V = ((__v3 ^ __v4) & (__v3 ^ __v5)) >> 31 != 0u;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34273854, true); goto L12; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 1, true);
            // The fall-through block is a single unconditional branch, so the "no constant
            // matched" case always lands at L28.
            Scheduler.Cycles += CPUTiming.JumpCycles(34274004, true);
            goto L28;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273728, 3, true) + CPUTiming.FetchCycles(34273760, 2, true);
            // Loads the word at offset 24 of the object that R4+4 points to. R5 is preset to 1 so
            // that, if this word is zero, L10 takes its "call FUN_020AC33C" branch without running
            // the steps below.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R5 = 1u;
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            uint __v6 = ctx.R0, __v7 = 0u, __v8 = __v6 - __v7;
            ctx.Z = __v8 == 0;
            ctx.C = __v6 >= __v7;
            ctx.V = ((__v6 ^ __v7) & (__v6 ^ __v8)) >> 31 != 0u;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34273838, true); goto L10; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273760, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274036);
            // The local at sp+28 is filled with the same constant compared in the prologue, plus a
            // zero second word. R6 = 0 is kept for use at L8.
            ctx.R0 = 16777217u;
            uint _rd1 = 0u;
            ctx.N = (int)(_rd1) < 0;
            ctx.Z = _rd1 == 0;
            ctx.R6 = _rd1;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = ctx.R13 + 28;
            Memory.Write32(ctx.R13 + 32, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692, true);
            ctx.R14 = 34273783u;
            Recomp.PushActiveCall(34273782);
            // Arguments: R0 = the object at R4+4, R1 = the caller's R2 from sp+4, R2 = the address
            // of the sp+28 local.
            FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273782))
                return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273760, 2, true);
            uint __v9 = ctx.R0, __v10 = 0u, __v11 = __v9 - __v10;
            ctx.N = (int)(__v11) < 0;
            ctx.Z = __v11 == 0;
            ctx.C = __v9 >= __v10;
            ctx.V = ((__v9 ^ __v10) & (__v9 ^ __v11)) >> 31 != 0u;
            // A nonzero result skips the work below and goes to L9 with R5 still 1.
            if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(34273832, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273760, 3, true) + CPUTiming.FetchCycles(34273792, 1, true);
            // Adding zero to copy a register can never carry or overflow, so these copies always
            // clear C and V. Here R0 = the caller's R0 and R1 = the caller's R1.
            ctx.R0 = ctx.R7;
            uint __v12 = ctx.R4, __v13 = 0u, __v14 = __v12 + __v13;
            ctx.N = (int)(__v14) < 0;
            ctx.Z = __v14 == 0;
            ctx.C = __v14 < __v12;
            ctx.V = (((__v12 ^ __v14) & (__v13 ^ __v14)) >> 31) != 0u;
            ctx.R1 = __v14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273795u;
            Recomp.PushActiveCall(34273794);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273794))
                return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273792, 4, true);
            // The same helper runs again with the caller's R2 and then, at L6, the caller's R3. R0
            // is the caller's R0 each time.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint __v15 = ctx.R7, __v16 = 0u, __v17 = __v15 + __v16;
            ctx.N = (int)(__v17) < 0;
            ctx.Z = __v17 == 0;
            ctx.C = __v17 < __v15;
            ctx.V = (((__v15 ^ __v17) & (__v16 ^ __v17)) >> 31) != 0u;
            ctx.R0 = __v17;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273803u;
            Recomp.PushActiveCall(34273802);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273802))
                return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273792, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint __v18 = ctx.R7, __v19 = 0u, __v20 = __v18 + __v19;
            ctx.N = (int)(__v20) < 0;
            ctx.Z = __v20 == 0;
            ctx.C = __v20 < __v18;
            ctx.V = (((__v18 ^ __v20) & (__v19 ^ __v20)) >> 31) != 0u;
            ctx.R0 = __v20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273811u;
            Recomp.PushActiveCall(34273810);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273810))
                return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273792, 7, true) + CPUTiming.FetchCycles(34273824, 1, true);
            // The address of the sp+28 local is stored at sp+0. That is where the callee finds an
            // argument beyond the four passed in registers.
            ctx.R0 = ctx.R13 + 28;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            uint __v21 = ctx.R7, __v22 = 0u, __v23 = __v21 + __v22;
            ctx.C = __v23 < __v21;
            ctx.V = (((__v21 ^ __v23) & (__v22 ^ __v23)) >> 31) != 0u;
            ctx.R0 = __v23;
            // R0 = the caller's R0, R1 = the object at R4+4, and R2 and R3 are the fixed values 13
            // and 3.
            ctx.R2 = 13u;
            uint _rd2 = 3u;
            ctx.N = (int)(_rd2) < 0;
            ctx.Z = _rd2 == 0;
            ctx.R3 = _rd2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476, true);
            ctx.R14 = 34273827u;
            Recomp.PushActiveCall(34273826);
            FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273826))
                return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 2, true);
            uint __v24 = ctx.R0, __v25 = 0u, __v26 = __v24 - __v25;
            ctx.N = (int)(__v26) < 0;
            ctx.Z = __v26 == 0;
            ctx.C = __v24 >= __v25;
            ctx.V = ((__v24 ^ __v25) & (__v24 ^ __v26)) >> 31 != 0u;
            // A zero result leaves R5 at 1, so L10 calls FUN_020AC33C. A nonzero result copies R6
            // (0) into R5, so L10 skips that call. Both ways reach L9 and return 1.
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273832, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 1, true);
                uint __v27 = ctx.R6, __v28 = 0u, __v29 = __v27 + __v28;
                ctx.N = (int)(__v29) < 0;
                ctx.Z = __v29 == 0;
                ctx.C = __v29 < __v27;
                ctx.V = (((__v27 ^ __v29) & (__v28 ^ __v29)) >> 31) != 0u;
                ctx.R5 = __v29;
            }
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 3, true);
            // The sp+28 local is handed to FUN_020A414C on every path that filled it, including
            // the early exit from L4.
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273839u;
            Recomp.PushActiveCall(34273838);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273838))
                return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 2, true);
            uint __v30 = ctx.R5, __v31 = 0u, __v32 = __v30 - __v31;
            ctx.N = (int)(__v32) < 0;
            ctx.Z = __v32 == 0;
            ctx.C = __v30 >= __v31;
            ctx.V = ((__v30 ^ __v31) & (__v30 ^ __v32)) >> 31 != 0u;
            // Both outcomes end at L31, so this path always returns 1 whether or not FUN_020AC33C
            // runs.
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34274028, true); goto L31; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 5, true);
            // R0 = the object at R4+4, and R1 and R2 are the caller's R2 and R3 reloaded from the
            // stack.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259772, true);
            ctx.R14 = 34273853u;
            Recomp.PushActiveCall(34273852);
            FUN_020AC33C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273852))
                return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274028, true);
            goto L31;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273824, 1, true) + CPUTiming.FetchCycles(34273856, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274036);
            ctx.R2 = 16777217u;
            uint _rd3 = 0u;
            ctx.N = (int)(_rd3) < 0;
            ctx.Z = _rd3 == 0;
            // R5 = 0 is the value this path returns if the FUN_020AFCAC call at L15 gives zero.
            ctx.R5 = _rd3;
            Memory.Write32(ctx.R13 + 20, ctx.R2);
            Memory.Write32(ctx.R13 + 24, ctx.R5);
            // R0 and R1 are still the caller's values: nothing on the way from entry through L2 to
            // here writes them.
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273867u;
            Recomp.PushActiveCall(34273866);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273866))
                return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273856, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint __v33 = ctx.R7, __v34 = 0u, __v35 = __v33 + __v34;
            ctx.N = (int)(__v35) < 0;
            ctx.Z = __v35 == 0;
            ctx.C = __v35 < __v33;
            ctx.V = (((__v33 ^ __v35) & (__v34 ^ __v35)) >> 31) != 0u;
            ctx.R0 = __v35;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273875u;
            Recomp.PushActiveCall(34273874);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273874))
                return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273856, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint __v36 = ctx.R7, __v37 = 0u, __v38 = __v36 + __v37;
            ctx.N = (int)(__v38) < 0;
            ctx.Z = __v38 == 0;
            ctx.C = __v38 < __v36;
            ctx.V = (((__v36 ^ __v38) & (__v37 ^ __v38)) >> 31) != 0u;
            ctx.R0 = __v38;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273883u;
            Recomp.PushActiveCall(34273882);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273882))
                return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273856, 3, true) + CPUTiming.FetchCycles(34273888, 5, true);
            // R6 keeps the address of the sp+20 local across the calls that follow. It is also
            // stored at sp+0 as the extra argument.
            ctx.R6 = ctx.R13 + 20;
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            uint __v39 = ctx.R7, __v40 = 0u, __v41 = __v39 + __v40;
            ctx.C = __v41 < __v39;
            ctx.V = (((__v39 ^ __v41) & (__v40 ^ __v41)) >> 31) != 0u;
            ctx.R0 = __v41;
            ctx.R2 = 13u;
            uint _rd4 = 3u;
            ctx.N = (int)(_rd4) < 0;
            ctx.Z = _rd4 == 0;
            ctx.R3 = _rd4;
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476, true);
            ctx.R14 = 34273899u;
            Recomp.PushActiveCall(34273898);
            FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273898))
                return;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273888, 2, true);
            uint __v42 = ctx.R0;
            ctx.Z = __v42 == 0u;
            // A nonzero result releases the local at L19 and returns 1. A zero result first calls
            // FUN_020B30B4 with R0 = the caller's R0 and R1 = a fixed value.
            if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(34273920, true); goto L19; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273888, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274056);
            ctx.R1 = 34645079u;
            uint __v43 = ctx.R7, __v44 = 0u, __v45 = __v43 + __v44;
            ctx.N = (int)(__v45) < 0;
            ctx.Z = __v45 == 0;
            ctx.C = __v45 < __v43;
            ctx.V = (((__v43 ^ __v45) & (__v44 ^ __v45)) >> 31) != 0u;
            ctx.R0 = __v45;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
            ctx.R14 = 34273911u;
            Recomp.PushActiveCall(34273910);
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273910))
                return;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273888, 3, true);
            // Passes the sp+20 local to FUN_020A414C before returning.
            uint __v46 = ctx.R6, __v47 = 0u, __v48 = __v46 + __v47;
            ctx.N = (int)(__v48) < 0;
            ctx.Z = __v48 == 0;
            ctx.C = __v48 < __v46;
            ctx.V = (((__v46 ^ __v48) & (__v47 ^ __v48)) >> 31) != 0u;
            ctx.R0 = __v48;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273917u;
            Recomp.PushActiveCall(34273916);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273916))
                return;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273888, 2, true);
            // Returns R5, which L12 set to 0.
            uint __v49 = ctx.R5, __v50 = 0u, __v51 = __v49 + __v50;
            ctx.N = (int)(__v51) < 0;
            ctx.Z = __v51 == 0;
            ctx.C = __v51 < __v49;
            ctx.V = (((__v49 ^ __v51) & (__v50 ^ __v51)) >> 31) != 0u;
            ctx.R0 = __v51;
            Scheduler.Cycles += CPUTiming.JumpCycles(34274030, true);
            goto L32;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273920, 3, true);
            // Same release of the sp+20 local as at L17, but this branch ends at L31 and returns
            // 1.
            uint __v52 = ctx.R6, __v53 = 0u, __v54 = __v52 + __v53;
            ctx.N = (int)(__v54) < 0;
            ctx.Z = __v54 == 0;
            ctx.C = __v54 < __v52;
            ctx.V = (((__v52 ^ __v54) & (__v53 ^ __v54)) >> 31) != 0u;
            ctx.R0 = __v54;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273927u;
            Recomp.PushActiveCall(34273926);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273926))
                return;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273920, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274028, true);
            goto L31;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273920, 9, true);
            // Reads a byte at sp+56: 36 bytes of locals plus 20 bytes of saved registers, so this
            // is the first byte above this routine's frame. It goes into sp+0 as the extra
            // argument.
            ctx.R0 = ctx.R13 + 56;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R7;
            // R1 = the word at offset 140 of the R7 structure. R2 and R3 still hold the caller's
            // R2 and R3 when FUN_020A82DC is called.
            uint __v55 = ctx.R1, __v56 = 140u, __v57 = __v55 + __v56;
            ctx.N = (int)(__v57) < 0;
            ctx.Z = __v57 == 0;
            ctx.C = __v57 < __v55;
            ctx.V = (((__v55 ^ __v57) & (__v56 ^ __v57)) >> 31) != 0u;
            ctx.R1 = __v57;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34243292, true);
            ctx.R14 = 34273947u;
            Recomp.PushActiveCall(34273946);
            FUN_020A82DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273946))
                return;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273920, 2, true);
            uint __v58 = ctx.R0, __v59 = 0u, __v60 = __v58 - __v59;
            ctx.Z = __v60 == 0;
            ctx.C = __v58 >= __v59;
            ctx.V = ((__v58 ^ __v59) & (__v58 ^ __v60)) >> 31 != 0u;
            // A nonzero result returns 1 straight away.
            if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(34274028, true); goto L31; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273920, 1, true) + CPUTiming.FetchCycles(34273952, 4, true);
            // Reads the byte at offset 84 of the object at R4+4. When it is nonzero, R1 is set to
            // a fixed value and L0 is reused, so FUN_020B30B4 runs and the routine returns 0.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 + 84u;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint __v61 = ctx.R0, __v62 = 0u, __v63 = __v61 - __v62;
            ctx.Z = __v63 == 0;
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(34273966, true); goto L23; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273952, 3, true);
            uint __v64 = ctx.R7, __v65 = 0u, __v66 = __v64 + __v65;
            ctx.N = (int)(__v66) < 0;
            ctx.Z = __v66 == 0;
            ctx.C = __v66 < __v64;
            ctx.V = (((__v64 ^ __v66) & (__v65 ^ __v66)) >> 31) != 0u;
            ctx.R0 = __v66;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274060);
            ctx.R1 = 34645132u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34273724, true);
            goto L0;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273952, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint __v67 = ctx.R7, __v68 = 0u, __v69 = __v67 + __v68;
            ctx.N = (int)(__v69) < 0;
            ctx.Z = __v69 == 0;
            ctx.C = __v69 < __v67;
            ctx.V = (((__v67 ^ __v69) & (__v68 ^ __v69)) >> 31) != 0u;
            ctx.R0 = __v69;
            // R0 = the caller's R0 and R1 = the caller's R2. The result becomes the second
            // argument to FUN_020A410C.
            Scheduler.Cycles += CPUTiming.JumpCycles(34287916, true);
            ctx.R14 = 34273975u;
            Recomp.PushActiveCall(34273974);
            FUN_020B312C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273974))
                return;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273952, 5, true);
            // R4 no longer needs the caller's R1, so it now holds the address of the sp+12 local
            // across the next three calls.
            ctx.R4 = ctx.R13 + 12;
            ctx.R1 = ctx.R0;
            uint __v70 = ctx.R4, __v71 = 0u, __v72 = __v70 + __v71;
            ctx.N = (int)(__v72) < 0;
            ctx.Z = __v72 == 0;
            ctx.C = __v72 < __v70;
            ctx.V = (((__v70 ^ __v72) & (__v71 ^ __v72)) >> 31) != 0u;
            ctx.R0 = __v72;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226444, true);
            ctx.R14 = 34273985u;
            Recomp.PushActiveCall(34273984);
            FUN_020A410C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273984))
                return;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273984, 6, true);
            // The second word of the local that FUN_020A410C filled, plus 28, is passed to
            // FUN_020B30B4 as R2.
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274064);
            ctx.R1 = 34645192u;
            ctx.R0 = ctx.R7;
            uint __v73 = ctx.R2, __v74 = 28u, __v75 = __v73 + __v74;
            ctx.N = (int)(__v75) < 0;
            ctx.Z = __v75 == 0;
            ctx.C = __v75 < __v73;
            ctx.V = (((__v73 ^ __v75) & (__v74 ^ __v75)) >> 31) != 0u;
            ctx.R2 = __v75;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
            ctx.R14 = 34273997u;
            Recomp.PushActiveCall(34273996);
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34273996))
                return;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273984, 3, true);
            uint __v76 = ctx.R4, __v77 = 0u, __v78 = __v76 + __v77;
            ctx.N = (int)(__v78) < 0;
            ctx.Z = __v78 == 0;
            ctx.C = __v78 < __v76;
            ctx.V = (((__v76 ^ __v78) & (__v77 ^ __v78)) >> 31) != 0u;
            ctx.R0 = __v78;
            // The sp+12 local goes to FUN_020A414C. L27 then jumps to L1, which returns 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34274003u;
            Recomp.PushActiveCall(34274002);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34274002))
                return;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273984, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273728, true);
            goto L1;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273984, 3, true);
            uint __v79 = ctx.R4, __v80 = 0u, __v81 = __v79 + __v80;
            ctx.N = (int)(__v81) < 0;
            ctx.Z = __v81 == 0;
            ctx.C = __v81 < __v79;
            ctx.V = (((__v79 ^ __v81) & (__v80 ^ __v81)) >> 31) != 0u;
            ctx.R0 = __v81;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34274011u;
            Recomp.PushActiveCall(34274010);
            FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34274010))
                return;
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273984, 3, true) + CPUTiming.FetchCycles(34274016, 1, true);
            uint __v82 = ctx.R0, __v83 = 0u, __v84 = __v82 + __v83;
            ctx.N = (int)(__v84) < 0;
            ctx.Z = __v84 == 0;
            ctx.C = __v84 < __v82;
            ctx.V = (((__v82 ^ __v84) & (__v83 ^ __v84)) >> 31) != 0u;
            ctx.R4 = __v84;
            // The second FUN_020A8D40 call uses the caller's R2. Its result stays in R0 until L30
            // moves it to R3.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34274019u;
            Recomp.PushActiveCall(34274018);
            FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34274018))
                return;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34274016, 5, true);
            // Sets up FUN_020B30B4(caller's R0, fixed value, first result, second result) and
            // reuses L0, so this path returns 0.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34274068);
            ctx.R1 = 34645011u;
            uint __v85 = ctx.R4, __v86 = 0u, __v87 = __v85 + __v86;
            ctx.N = (int)(__v87) < 0;
            ctx.Z = __v87 == 0;
            ctx.C = __v87 < __v85;
            ctx.V = (((__v85 ^ __v87) & (__v86 ^ __v87)) >> 31) != 0u;
            ctx.R2 = __v87;
            Scheduler.Cycles += CPUTiming.JumpCycles(34273724, true);
            goto L0;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34274016, 1, true);
            // Sets R0 = 1 with flags, for every path that ends at L31.
            uint _rd5 = 1u;
            ctx.N = (int)(_rd5) < 0;
            ctx.Z = _rd5 == 0;
            ctx.R0 = _rd5;
        L32:
            uint _alv0;
            // The epilogue loops only when the popped return word names one of the labels below,
            // which then runs and comes back here.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34274016, 2, true);
                // Frees the 36 bytes of locals so that R13 points at the five saved words again.
                ctx.R13 = ctx.R13 + 36u;
                uint _alspr0 = ctx.R13;
                uint _a1 = _alspr0;
                ctx.R4 = Memory.Read32(_a1);
                ctx.R5 = Memory.Read32(_a1 + 4);
                ctx.R6 = Memory.Read32(_a1 + 8);
                ctx.R7 = Memory.Read32(_a1 + 12);
                // The saved R14 is popped into _alv0 rather than R15, so the code can decide where
                // control goes next.
                _alv0 = Memory.Read32(_a1 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a1, 5, false);
                // Restores R13 to its value on entry, 20 bytes above the saved block.
                ctx.R13 = _alspr0 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_alv0, (_alv0 & 1u) != 0u);
                // A match with the entry return address is a plain return. Control leaves the loop
                // and reaches L33.
                if ((_alv0 & ~1u) == _ret0)
                    break;
                // A popped address that is one of this routine's branch targets resumes inside the
                // routine.
                switch (_alv0 & ~1u)
                {
                    case 34273724: goto L0;
                    case 34273728: goto L1;
                    case 34273732: goto L2;
                    case 34273754: goto L3;
                    case 34273832: goto L9;
                    case 34273838: goto L10;
                    case 34273854: goto L12;
                    case 34273920: goto L19;
                    case 34273928: goto L21;
                    case 34273966: goto L23;
                    case 34274004: goto L28;
                    case 34274028: goto L31;
                    case 34274030: goto L32;
                    default:
                        // The unsigned subtraction covers only addresses from 34273702 up to
                        // 34274071. For example, 34273710 gives 8, which is below 370, so it
                        // throws. The entry address 34273700 wraps to a huge value and goes to
                        // IndirectJump instead.
                        if ((_alv0 & ~1u) - 34273702u < 370u)
                            throw Recomp.JumpError("FUN_020AF9A4", 34274032, _alv0);
                        // Any other address is run through IndirectJump. TailJump then receives
                        // the R14 value from before that jump together with the entry return
                        // address, and the method finishes at L33.
                        uint _alret0 = ctx.R14;
                        Recomp.IndirectJump(ctx, _alv0);
                        Recomp.TailJump(ctx, _alret0, _ret0);
                        goto L33;
                }
            } while (true);
        // Sets CPSR bit 5, the instruction-set state bit, from bit 0 of the return address: 1 sets
        // it and 0 clears it. The mask 255 is passed along with the write.
        L33:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_alv0 & 1u) << 5), 255);
        }
    }
}
