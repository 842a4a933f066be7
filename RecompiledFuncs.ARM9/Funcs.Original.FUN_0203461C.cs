/*
 * Runs the Thumb routine at 0x0203461C on the emulated ARM9 state in ctx, adding each block's
 * cycle cost to Scheduler.Cycles as it goes. It pushes R3–R7 and R14, reserves 32 bytes of locals,
 * and makes a fixed chain of calls whose results choose later branches. Those results are kept in
 * R4–R7 and in stack slots. The chain includes two virtual calls through the object read from
 * 0x0219C0D0, a loop of at most 400 passes, and a signed lookup from R4 to R5. Every call site has
 * a resume label, so a pending resume or an unwind can re-enter the body partway through. Both
 * routes into the epilogue set R4 = 1 first, so the routine returns 1.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Context = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Address: 0x0203461c
        /// </summary>
        /// <param name="ctx"></param>
        public static void FUN_0203461C(Context ctx) {
            // Entry is noted before the resume dispatch, so it is recorded on a resumed entry as
            // well as on a fresh call. Either way, target on the next line is read from R14.
            NoteEntry(0x0203461Cu);
            // The Thumb bit is cleared so the check after the pop compares addresses only.
            var target = ctx.R14 & ~1u;
            // callTarget holds the function pointer read from memory for each of the two indirect
            // calls. It only matters between its assignment and the LookupFunc call that follows.
            uint callTarget;
            // returnTarget receives the word popped from the R14 slot at sp+20 in the epilogue.
            // Its bit 0 picks the timing of the return jump and the Thumb state written to CPSR.
            uint returnTarget;
            // A pending resume enters at the label recorded for an interrupted call and skips the
            // prologue. The 56-byte frame (24 saved + 32 locals) must therefore still be on the
            // emulated stack, because all state between calls lives in ctx registers and stack
            // slots. target above comes from R14 at that entry, so the return check at the end
            // compares against that value.
            if (HasPendingResume) {
                // Each test names one label below. That label is either the point right after a
                // call (the call's R14 value without the Thumb bit) or the start of a block that
                // some branch targets. The tests run in ascending address order, and the first
                // match jumps.
                if (TakePendingResume(0x02034626u)) goto resume_0x02034626;
                if (TakePendingResume(0x0203463Eu)) goto resume_0x0203463E;
                if (TakePendingResume(0x02034648u)) goto resume_0x02034648;
                if (TakePendingResume(0x02034650u)) goto resume_0x02034650;
                if (TakePendingResume(0x0203465Eu)) goto resume_0x0203465E;
                if (TakePendingResume(0x0203466Au)) goto resume_0x0203466A;
                if (TakePendingResume(0x0203466Eu)) goto resume_0x0203466E;
                if (TakePendingResume(0x0203467Eu)) goto resume_0x0203467E;
                if (TakePendingResume(0x0203468Cu)) goto resume_0x0203468C;
                if (TakePendingResume(0x02034692u)) goto resume_0x02034692;
                if (TakePendingResume(0x0203469Au)) goto resume_0x0203469A;
                if (TakePendingResume(0x0203469Eu)) goto resume_0x0203469E;
                if (TakePendingResume(0x020346A2u)) goto resume_0x020346A2;
                if (TakePendingResume(0x020346B2u)) goto resume_0x020346B2;
                if (TakePendingResume(0x020346B6u)) goto resume_0x020346B6;
                if (TakePendingResume(0x020346B8u)) goto resume_0x020346B8;
                if (TakePendingResume(0x020346C2u)) goto resume_0x020346C2;
                if (TakePendingResume(0x020346E8u)) goto resume_0x020346E8;
                if (TakePendingResume(0x020346F0u)) goto resume_0x020346F0;
                if (TakePendingResume(0x020346F8u)) goto resume_0x020346F8;
                if (TakePendingResume(0x020346FEu)) goto resume_0x020346FE;
                if (TakePendingResume(0x0203470Cu)) goto resume_0x0203470C;
                if (TakePendingResume(0x02034716u)) goto resume_0x02034716;
                if (TakePendingResume(0x02034718u)) goto resume_0x02034718;
                if (TakePendingResume(0x02034720u)) goto resume_0x02034720;
                if (TakePendingResume(0x02034728u)) goto resume_0x02034728;
                if (TakePendingResume(0x0203472Au)) goto resume_0x0203472A;
                if (TakePendingResume(0x02034732u)) goto resume_0x02034732;
                if (TakePendingResume(0x0203473Cu)) goto resume_0x0203473C;
                if (TakePendingResume(0x02034746u)) goto resume_0x02034746;
                if (TakePendingResume(0x0203474Cu)) goto resume_0x0203474C;
                if (TakePendingResume(0x02034768u)) goto resume_0x02034768;
                if (TakePendingResume(0x02034776u)) goto resume_0x02034776;
                if (TakePendingResume(0x02034780u)) goto resume_0x02034780;
                if (TakePendingResume(0x02034792u)) goto resume_0x02034792;
                if (TakePendingResume(0x0203479Eu)) goto resume_0x0203479E;
                if (TakePendingResume(0x020347A0u)) goto resume_0x020347A0;
                if (TakePendingResume(0x020347AAu)) goto resume_0x020347AA;
                if (TakePendingResume(0x020347B4u)) goto resume_0x020347B4;
                if (TakePendingResume(0x020347C6u)) goto resume_0x020347C6;
                if (TakePendingResume(0x020347C8u)) goto resume_0x020347C8;
                if (TakePendingResume(0x020347CEu)) goto resume_0x020347CE;
                if (TakePendingResume(0x020347D8u)) goto resume_0x020347D8;
                if (TakePendingResume(0x020347EAu)) goto resume_0x020347EA;
                if (TakePendingResume(0x020347ECu)) goto resume_0x020347EC;
                if (TakePendingResume(0x020347EEu)) goto resume_0x020347EE;
                if (TakePendingResume(0x020347F2u)) goto resume_0x020347F2;
                if (TakePendingResume(0x02034802u)) goto resume_0x02034802;
                if (TakePendingResume(0x02034806u)) goto resume_0x02034806;
                if (TakePendingResume(0x0203481Au)) goto resume_0x0203481A;
                if (TakePendingResume(0x02034820u)) goto resume_0x02034820;
                if (TakePendingResume(0x02034828u)) goto resume_0x02034828;
                if (TakePendingResume(0x0203482Eu)) goto resume_0x0203482E;
                if (TakePendingResume(0x0203483Eu)) goto resume_0x0203483E;
                if (TakePendingResume(0x02034846u)) goto resume_0x02034846;
                if (TakePendingResume(0x02034856u)) goto resume_0x02034856;
                if (TakePendingResume(0x0203485Eu)) goto resume_0x0203485E;
                if (TakePendingResume(0x02034862u)) goto resume_0x02034862;
                if (TakePendingResume(0x02034866u)) goto resume_0x02034866;
                if (TakePendingResume(0x02034868u)) goto resume_0x02034868;
                if (TakePendingResume(0x0203486Cu)) goto resume_0x0203486C;
                if (TakePendingResume(0x0203486Eu)) goto resume_0x0203486E;
                if (TakePendingResume(0x02034870u)) goto resume_0x02034870;
                if (TakePendingResume(0x02034872u)) goto resume_0x02034872;
                if (TakePendingResume(0x02034874u)) goto resume_0x02034874;
                if (TakePendingResume(0x02034876u)) goto resume_0x02034876;
                if (TakePendingResume(0x0203487Au)) goto resume_0x0203487A;
                if (TakePendingResume(0x0203487Cu)) goto resume_0x0203487C;
                if (TakePendingResume(0x0203488Au)) goto resume_0x0203488A;
                if (TakePendingResume(0x02034890u)) goto resume_0x02034890;
                if (TakePendingResume(0x02034898u)) goto resume_0x02034898;
                if (TakePendingResume(0x0203489Au)) goto resume_0x0203489A;
                if (TakePendingResume(0x020348ACu)) goto resume_0x020348AC;
                if (TakePendingResume(0x020348B8u)) goto resume_0x020348B8;
                if (TakePendingResume(0x020348BEu)) goto resume_0x020348BE;
                if (TakePendingResume(0x020348C2u)) goto resume_0x020348C2;
                if (TakePendingResume(0x020348D0u)) goto resume_0x020348D0;
                // When no listed address matches, control falls out of this block and starts the
                // routine from the top, running the event check and the prologue as on a normal
                // call.
                if (TakePendingResume(0x020348DAu)) goto resume_0x020348DA;
            }
            // Events due by now run before the prologue, while the registers are still as the
            // caller left them.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034600, 2, true) + CPUTiming.FetchCycles(0x02034620, 3, true);
            // The cost added just above is two fetches in the block at 0x02034600 (0x0203461C and
            // 0x0203461E) and three in the block at 0x02034620. It is added before the event
            // check, so it counts toward NextEvent.
            Recomp.NoteBlock(ctx, 0x0203461c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203461c);
        { var _sp = ctx.R13; _sp -= 24u;
                 // The stores follow Thumb push order, R3 lowest and R14 highest, so the
                 // epilogue's pop reads R3 from sp+0 up to the return address at sp+20. The 24
                 // bytes are six words of four bytes each.
                 Write32(_sp, ctx.R3); Write32(_sp + 4u, ctx.R4); Write32(_sp + 8u, ctx.R5); Write32(_sp + 12u, ctx.R6); Write32(_sp + 16u, ctx.R7); Write32(_sp + 20u, ctx.R14);
                // The six stores form one sequential run, and the amount SequentialSaving gives
                // for that run is taken off the cycle count rather than added to it.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                // R13 is lowered only after every store has used the local _sp copy. With the next
                // 32-byte step, sp+0 to sp+31 become the locals and sp+32 to sp+55 the saved
                // words.
                ctx.R13 -= 24u; }
            // 32 bytes of locals. sp+0 is the fifth argument for FUN_020CCAA0 and FUN_020633DC.
            // sp+4 and sp+12 are flags. sp+8 keeps the pointer from the virtual call at offset 40.
            // sp+16 and sp+24 hold the FUN_020A532C result, and sp+20 and sp+28 the incoming R0.
            ctx.R13 = ctx.R13 - 32u;
            // The incoming R0 moves to R4 because the call below overwrites R0, and R4 is
            // preserved across calls under the ARM calling convention.
            ctx.R4 = 0u + ctx.R0; { var _set_a_0 = ctx.R0; var _set_b_0 = 0u; var _set_res_0 = _set_a_0 + _set_b_0; ctx.N = (int)_set_res_0 < 0; ctx.Z = _set_res_0 == 0u; ctx.C = _set_res_0 < _set_a_0; ctx.V = ((int)((_set_a_0 ^ _set_res_0) & (_set_b_0 ^ _set_res_0)) < 0); ctx.R4 = _set_res_0; };
            // Direct calls charge the jump cost of the known callee address with the flag true.
            // The indirect calls compute the same flag from bit 0 of their target.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // R14 gets the next address with bit 0 set, marking Thumb code. Push/PopActiveCall
            // bracket the call so an interrupted callee can resume at 0x02034626.
            ctx.R14 = 0x02034627;
            PushActiveCall(0x02034626);
            // FUN_020A532C receives the incoming R0 unchanged, because the copy above went to R4
            // and left R0 alone. Its result returns in R0.
            ARM9.Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If an unwind cannot resume here, the routine returns at once with its frame still
            // pushed, which the entry path above relies on. The same check follows every call
            // below.
            if (IsUnwinding && !TryResumeAt(0x02034626)) return;
        // A resume or an unwind resumed at 0x02034626 lands here and skips the call. It continues
        // with whatever R0 holds at that point as though it were the call's result.
        resume_0x02034626:;
            // Twelve fetches cover the halfword instructions from 0x02034626 up to 0x0203463C, the
            // last one before the next call at 0x0203463E.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034620, 12, true);
            // R1 is set to 1 here and shifted to 256 only after the FUN_020A532C result has been
            // saved, so R0 stays untouched until the stores below.
            ctx.R1 = 0u + 1u;
            // FUN_02032D04 is later passed sp+16 as a pointer, so these four slots are visible to
            // it and their offsets should not move.
            Write32(ctx.R13 + 24u, ctx.R0);
            // Both signed range tests later read the value stored at sp+16. One chooses R7. The
            // other, at 0x020347F2, chooses between the lookup table and FUN_02032D04 with R1 = 2.
            Write32(ctx.R13 + 16u, ctx.R0);
            // Loading the constant is charged as a word read at 0x020348E0. The second load of
            // 0x0219C0D0, before the virtual call, charges the same address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E0);
            ctx.R0 = 0u + 0x0219C0D0u;
            // R1 = 1 << 8 = 256, and R0 becomes the word at 0x0219C0D0 plus 16.
            ctx.R1 = ctx.R1 << 8;
            // R0 becomes the pointer stored at 0x0219C0D0. That pointer is read again before the
            // call through offset 40, so the call sees the pointer as it is then, not as it was
            // here.
            ctx.R0 = Word(ctx.R0);
            // FUN_020BDC98 is called with R0 = that pointer plus 16, R1 = 256 and R2 = 0.
            ctx.R2 = 0u + 0u;
            { var _set_a_1 = ctx.R0; var _set_b_1 = 16u; var _set_res_1 = _set_a_1 + _set_b_1; ctx.N = (int)_set_res_1 < 0; ctx.Z = _set_res_1 == 0u; ctx.C = _set_res_1 < _set_a_1; ctx.V = ((int)((_set_a_1 ^ _set_res_1) & (_set_b_1 ^ _set_res_1)) < 0); ctx.R0 = _set_res_1; };
            // sp+20 keeps the incoming R0 for both FUN_020A4490 calls at the exits. R4 also held
            // it, but later results overwrite R4.
            Write32(ctx.R13 + 28u, ctx.R4);
            Write32(ctx.R13 + 20u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 0x0203463F;
            PushActiveCall(0x0203463E);
            ARM9.Funcs.FUN_020BDC98(ctx);
            PopActiveCall();
            // R0 now holds the FUN_020BDC98 result. It is tested for zero and, when non-zero,
            // serves as the object for the virtual call.
            if (IsUnwinding && !TryResumeAt(0x0203463E)) return;
        resume_0x0203463E:;
            // The compare at 0x0203463E lies in the 0x02034620 block and the branch at 0x02034640
            // in the next one, so one fetch is charged in each.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034620, 1, true) + CPUTiming.FetchCycles(0x02034640, 1, true);
            { var _set_a_2 = ctx.R0; var _set_b_2 = 0u; var _set_res_2 = _set_a_2 - _set_b_2; ctx.N = (int)_set_res_2 < 0; ctx.Z = _set_res_2 == 0u; ctx.C = _set_a_2 >= _set_b_2; ctx.V = ((int)((_set_a_2 ^ _set_b_2) & (_set_a_2 ^ _set_res_2)) < 0); };
            // A zero result skips the virtual call and joins at 0x02034648, which sets R0 to 0 on
            // both routes.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034648, true); goto resume_0x02034648; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034640, 3, true);
            // R1 becomes the first word of the returned object, and then the word 48 bytes into
            // what that first word points at. R0 is left as the object, so the callee receives it
            // as its first argument.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 48u);
            callTarget = ctx.R1;
            ctx.R14 = 0x02034649;
            // The target comes from memory and may be ARM or Thumb, so bit 0 sets its cost.
            // LookupFunc maps the address to a native routine. These calls are not bracketed by
            // Push/PopActiveCall.
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
            ctx.R14 = 0x02034649;
            // The unwind check after this call uses 0x02034648, the same label the zero branch
            // joins, so both routes continue identically from there.
            Recomp.LookupFunc(callTarget)(ctx);
            if (IsUnwinding && !TryResumeAt(0x02034648)) return;
        resume_0x02034648:;
            // Four fetches cover 0x02034648 to 0x0203464E: the zero, the store and both halves of
            // the call instruction to FUN_020620FC.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034640, 4, true);
            { var _set_res_3 = 0u; ctx.N = (int)_set_res_3 < 0; ctx.Z = _set_res_3 == 0u; ctx.R0 = _set_res_3; };
            // sp+4 starts at 0. It is read back as the fallback for R7 and again at 0x02034746.
            // Only the 289 path sets it to 1, after FUN_020C9E84.
            Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020620FC, true);
            ctx.R14 = 0x02034651;
            PushActiveCall(0x02034650);
            // FUN_020620FC is called with R0 = 0, the same zero just stored at sp+4.
            ARM9.Funcs.FUN_020620FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034650)) return;
        resume_0x02034650:;
            // Six fetches cover 0x02034650 to 0x0203465A: the copy to R6, the load, the move, the
            // subtract, the compare and the branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034640, 6, true);
            // R6 keeps the FUN_020620FC result until 0x0203487C. It is compared with R4 and
            // passed, cut to 16 bits, to FUN_020C9E84.
            ctx.R6 = 0u + ctx.R0;
            // No call has been handed the address sp+16 yet, so this reads the FUN_020A532C result
            // stored above.
            ctx.R0 = Word(ctx.R13 + 16u);
            // R7 = 1 is the default, and it survives when the signed test below branches.
            ctx.R7 = 0u + 1u;
            // [sp+16] − 1 is compared signed with 1. A value of 3 or more keeps R7 = 1. A value of
            // 2, 1, 0 or a negative loads R7 from sp+4, which is 0 here. Because 1 is subtracted
            // first, 0x80000000 wraps to 0x7FFFFFFF and keeps R7 = 1.
            ctx.R0 = ctx.R0 - 1u; { var _set_a_4 = ctx.R0; var _set_b_4 = 0u + 1u; var _set_res_4 = _set_a_4 - _set_b_4; ctx.N = (int)_set_res_4 < 0; ctx.Z = _set_res_4 == 0u; ctx.V = ((int)((_set_a_4 ^ _set_b_4) & (_set_a_4 ^ _set_res_4)) < 0); }
            // !Z && N == V is the signed greater-than condition, so the branch is taken when
            // [sp+16] − 1 > 1.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203465E, true); goto resume_0x0203465E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034640, 1, true);
            // sp+4 was written as 0 at 0x02034648, and the code in between does not store to it,
            // so this path leaves R7 = 0.
            ctx.R7 = Word(ctx.R13 + 4u);
        resume_0x0203465E:;
            // One fetch each is charged for 0x0203465E in the 0x02034640 block and for 0x02034660
            // in the next.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034640, 1, true) + CPUTiming.FetchCycles(0x02034660, 1, true);
            { var _set_a_5 = ctx.R7; var _set_b_5 = 0u + 0u; var _set_res_5 = _set_a_5 - _set_b_5; ctx.Z = _set_res_5 == 0u; ctx.C = _set_a_5 >= _set_b_5; ctx.V = ((int)((_set_a_5 ^ _set_b_5) & (_set_a_5 ^ _set_res_5)) < 0); };
            // R7 == 0 goes to the 289 test. Otherwise FUN_02032D04 runs with sp+16 and R1 = 1, and
            // its result becomes R4.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203466E, true); goto resume_0x0203466E; }
            // This is the first of three FUN_02032D04 calls. All three pass sp+16 and differ in
            // R1: 1 here, 0 at 0x020346B8, and 2 when [sp+16] is 4 or above.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034660, 4, true);
            // R0 is the address of the slot, not its value.
            ctx.R0 = ctx.R13 + 16u;
            { var _set_res_6 = 1u; ctx.N = (int)_set_res_6 < 0; ctx.Z = _set_res_6 == 0u; ctx.R1 = _set_res_6; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x0203466B;
            PushActiveCall(0x0203466A);
            ARM9.Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203466A)) return;
        resume_0x0203466A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034660, 2, true);
            { var _set_a_7 = ctx.R0; var _set_b_7 = 0u; var _set_res_7 = _set_a_7 + _set_b_7; ctx.C = _set_res_7 < _set_a_7; ctx.V = ((int)((_set_a_7 ^ _set_res_7) & (_set_b_7 ^ _set_res_7)) < 0); ctx.R4 = _set_res_7; };
            // R4 takes the result, and the path jumps past the 289 and −1 handling to 0x020346B8,
            // leaving sp+4 at 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020346B8, true);
            goto resume_0x020346B8;
        resume_0x0203466E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034660, 3, true);
            // 289 is charged as a literal read at 0x020348E4, and the two later loads of 289 into
            // R4 charge the same address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E4);
            // The branch falls through only when R6 is exactly 289.
            ctx.R0 = 0u + 289u;
            { var _set_a_8 = ctx.R6; var _set_b_8 = 0u + ctx.R0; var _set_res_8 = _set_a_8 - _set_b_8; ctx.N = (int)_set_res_8 < 0; ctx.Z = _set_res_8 == 0u; ctx.C = _set_a_8 >= _set_b_8; ctx.V = ((int)((_set_a_8 ^ _set_b_8) & (_set_a_8 ^ _set_res_8)) < 0); }
            // Any other R6 continues at 0x0203469E with R0 still 289, and that is the R0
            // FUN_020D864C receives.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203469E, true); goto resume_0x0203469E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034660, 5, true);
            // FUN_020C9E14 gets R0 = 31 and R1 = 0. R5 keeps the same 31 so it can be passed again
            // as R1 after the call.
            ctx.R0 = 0u + 31u;
            ctx.R1 = 0u + 0u;
            { var _set_res_9 = 31u; ctx.N = (int)_set_res_9 < 0; ctx.Z = _set_res_9 == 0u; ctx.R5 = _set_res_9; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e14, true);
            ctx.R14 = 0x0203467F;
            PushActiveCall(0x0203467E);
            ARM9.Funcs.FUN_020C9E14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203467E)) return;
        resume_0x0203467E:;
            // One fetch each is charged for 0x0203467E in the 0x02034660 block and for 0x02034680
            // in the next. The flag block after moves the result into R4 and sets Z for the zero
            // test.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034660, 1, true) + CPUTiming.FetchCycles(0x02034680, 1, true);
            { var _set_a_10 = ctx.R0; var _set_b_10 = 0u + 0u; var _set_res_10 = _set_a_10 + _set_b_10; ctx.Z = _set_res_10 == 0u; ctx.C = _set_res_10 < _set_a_10; ctx.V = ((int)((_set_a_10 ^ _set_res_10) & (_set_b_10 ^ _set_res_10)) < 0); ctx.R4 = _set_res_10; };
            // A zero result goes to the shared exit, which returns 1.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034692, true); goto resume_0x02034692; }
            // FUN_020C9E84 gets R0 = 0, R1 = 31 from R5 and R2 = 0. At its two later call sites,
            // R0 is instead the low 16 bits of R6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034680, 5, true);
            ctx.R0 = 0u + 0u;
            { var _set_a_11 = ctx.R5; var _set_b_11 = 0u; var _set_res_11 = _set_a_11 + _set_b_11; ctx.C = _set_res_11 < _set_a_11; ctx.V = ((int)((_set_a_11 ^ _set_res_11) & (_set_b_11 ^ _set_res_11)) < 0); ctx.R1 = _set_res_11; };
            { var _set_res_12 = 0u; ctx.N = (int)_set_res_12 < 0; ctx.Z = _set_res_12 == 0u; ctx.R2 = _set_res_12; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e84, true);
            ctx.R14 = 0x0203468D;
            PushActiveCall(0x0203468C);
            ARM9.Funcs.FUN_020C9E84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203468C)) return;
        resume_0x0203468C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034680, 3, true);
            // sp+4 = 1 marks that this branch ran. At 0x02034746, a non-zero sp+4 skips the
            // selection block.
            ctx.R0 = 0u + 1u;
            Write32(ctx.R13 + 4u, ctx.R0);
            // R4 reaches 0x020346B8 holding one of three values: the FUN_020C9E14 result on this
            // path, the FUN_02032D04 result on the R7 path, or the FUN_020D864C result when that
            // is not −1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020346B8, true);
            goto resume_0x020346B8;
        resume_0x02034692:;
            // Four fetches cover 0x02034692 to 0x02034698: the load, the move and both halves of
            // the call to FUN_020A4490.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034680, 4, true);
            Recomp.NoteBlock(ctx, 0x02034692);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034692);
            // Shared exit: FUN_020A4490 gets the incoming R0 from sp+20 and R1 = 0. This label is
            // also reached from 0x020346B6 in the −1 case. Like every block here entered by a
            // backward branch, it runs the event check.
            ctx.R0 = Word(ctx.R13 + 20u);
            { var _set_res_13 = 0u; ctx.N = (int)_set_res_13 < 0; ctx.Z = _set_res_13 == 0u; ctx.R1 = _set_res_13; };
            // FUN_020A4490 receives R1 = 0 on this exit and R1 = 1 on the exit at 0x020348D0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
            ctx.R14 = 0x0203469B;
            PushActiveCall(0x0203469A);
            ARM9.Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203469A)) return;
        resume_0x0203469A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034680, 2, true);
            // R4 = 1 becomes the return value in the epilogue.
            ctx.R4 = 0u + 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020348DA, true);
            // The jump goes straight to the epilogue, past 0x020348D0. On this exit FUN_020A4490
            // runs only once and FUN_020633DC does not run.
            goto resume_0x020348DA;
        resume_0x0203469E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034680, 1, true) + CPUTiming.FetchCycles(0x020346A0, 1, true);
            // No argument is set in this block, so FUN_020D864C sees the registers as the 289 test
            // left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d864c, true);
            ctx.R14 = 0x020346A3;
            PushActiveCall(0x020346A2);
            ARM9.Funcs.FUN_020D864C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346A2)) return;
        resume_0x020346A2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346A0, 5, true);
            // R4 keeps the FUN_020D864C result. When that result is not −1, it is carried to the
            // R4 == R6 test at 0x02034746 and possibly into the lookup.
            ctx.R4 = 0u + ctx.R0;
            ctx.R0 = 0u + 0u;
            // R0 = ~0 = 0xFFFFFFFF. Only a FUN_020D864C result of −1 falls through to
            // FUN_020345BC, FUN_02034900 and the early exit. Any other result stays in R4.
            ctx.R0 = ~ctx.R0;
            { var _set_a_14 = ctx.R4; var _set_b_14 = 0u + ctx.R0; var _set_res_14 = _set_a_14 - _set_b_14; ctx.N = (int)_set_res_14 < 0; ctx.Z = _set_res_14 == 0u; ctx.C = _set_a_14 >= _set_b_14; ctx.V = ((int)((_set_a_14 ^ _set_b_14) & (_set_a_14 ^ _set_res_14)) < 0); }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020346B8, true); goto resume_0x020346B8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E8);
            // FUN_020345BC receives an address in R0. Here it is 0x020FBB2E; on the sp+12 path it
            // is 0x020FBB45, before FUN_02034900 runs again.
            ctx.R0 = 0u + 0x020FBB2Eu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020345bc, true);
            ctx.R14 = 0x020346B3;
            PushActiveCall(0x020346B2);
            ARM9.Funcs.FUN_020345BC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346B2)) return;
        resume_0x020346B2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346A0, 2, true);
            // FUN_02034900 is called with no registers set here, so it sees R0 as FUN_020345BC
            // returned it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034900, true);
            ctx.R14 = 0x020346B7;
            PushActiveCall(0x020346B6);
            ARM9.Funcs.FUN_02034900(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346B6)) return;
        resume_0x020346B6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346A0, 1, true);
            // After FUN_02034900, the −1 path rejoins the exit at 0x02034692 and returns 1 without
            // reaching the loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034692, true);
            goto resume_0x02034692;
        resume_0x020346B8:;
            // Four fetches in the 0x020346A0 block and one in the 0x020346C0 block cover
            // 0x020346B8 through both halves of the call at 0x020346BE.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346A0, 4, true) + CPUTiming.FetchCycles(0x020346C0, 1, true);
            // R5 = 0 is both the later argument to FUN_020345E0 and FUN_020C2B28 and the starting
            // loop counter.
            ctx.R0 = ctx.R13 + 16u;
            // R1 = 0 selects the second FUN_02032D04 variant, with R0 again the address sp+16.
            ctx.R1 = 0u + 0u;
            { var _set_res_15 = 0u; ctx.N = (int)_set_res_15 < 0; ctx.Z = _set_res_15 == 0u; ctx.R5 = _set_res_15; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x020346C3;
            PushActiveCall(0x020346C2);
            ARM9.Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346C2)) return;
        resume_0x020346C2:;
            // The FUN_02032D04 result waits in R12 while R0–R3 are loaded for the virtual call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346C0, 15, true) + CPUTiming.FetchCycles(0x020346E0, 4, true);
            // R12 holds the result only until it is folded into R2 below. It is not read after the
            // virtual call.
            ctx.R12 = 0u + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E0);
            // R0 is reloaded with the literal 0x0219C0D0, the same pointer cell used for
            // FUN_020BDC98.
            ctx.R0 = 0u + 0x0219C0D0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348EC);
            ctx.R1 = 0u + 0x020FBB40u;
            // R2 = 1 and R3 = 3 are byte offsets into the table at 0x020FBB40, so the bytes read
            // are at 0x020FBB41 and 0x020FBB43.
            ctx.R2 = 0u + 1u;
            // Both table bytes are read signed, so 0x80–0xFF become negative 32-bit values. The
            // byte at offset 1 goes in R1 to the virtual call.
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);
            // 0x020FBB40 is loaded twice from the same literal word at 0x020348EC, and each load
            // is charged separately.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348EC);
            ctx.R2 = 0u + 0x020FBB40u;
            ctx.R3 = 0u + 3u;
            ctx.R2 = (uint)(sbyte)Read8(ctx.R2 + ctx.R3);
            // R0 becomes the object itself. Unlike the FUN_020BDC98 call, no 16 is added, so the
            // virtual call gets the object's base address.
            ctx.R0 = Word(ctx.R0);
            // R3 = byte << 8. A byte of 0x02 gives 0x200, while a negative byte keeps its high
            // bits all set until the final 16-bit cut.
            ctx.R3 = ctx.R2 << 8;
            // Builds a 16-bit value: the low half of R12 ORed with the signed byte at 0x020FBB43
            // shifted left by 8, then cut to 16 bits. Bits 8–15 of R12 stay in and overlap the
            // byte. Example: R12 = 0x0005 with byte 0x02 gives 0x0205. Byte 0xFF sign-extends to
            // 0xFFFFFF00 and still gives 0xFF05 after the cut.
            ctx.R2 = 0u + ctx.R12;
            // Shifting left and then right by 16 keeps only the low half of R12, so 0x12345678
            // becomes 0x5678.
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            // With a negative byte, the OR sets bits 16–31. The two shifts that follow clear them
            // again.
            ctx.R2 = ctx.R2 | ctx.R3;
            // R3 becomes the object's first word, the table that the offset-40 read indexes.
            ctx.R3 = Word(ctx.R0);
            ctx.R2 = ctx.R2 << 16;
            // The function pointer sits at offset 40 of the table whose address is the first word
            // of the object read from 0x0219C0D0. The object stays in R0 as the first argument.
            ctx.R3 = Word(ctx.R3 + 40u);
            { var _shift_val = ctx.R2; var _shift_res = _shift_val >> 16; ctx.N = (int)_shift_res < 0; ctx.Z = _shift_res == 0u; ctx.C = (_shift_val & 0x8000u) != 0u; ctx.R2 = _shift_res; }
            // At the call, R3 still equals the target. The callee therefore sees R0 = object, R1 =
            // the byte at offset 1, R2 = the 16-bit value and R3 = its own address.
            callTarget = ctx.R3;
            ctx.R14 = 0x020346E9;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
            ctx.R14 = 0x020346E9;
            Recomp.LookupFunc(callTarget)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020346E8)) return;
        resume_0x020346E8:;
            // Three fetches cover the store, the compare and the branch from 0x020346E8 to
            // 0x020346EC.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346E0, 3, true);
            // The returned pointer stays at sp+8 for FUN_02033404, the loop and FUN_02033450. Zero
            // skips all of them and goes to the exit with R1 = 1.
            Write32(ctx.R13 + 8u, ctx.R0);
            { var _set_a_16 = ctx.R0; var _set_b_16 = 0u + 0u; var _set_res_16 = _set_a_16 - _set_b_16; ctx.Z = _set_res_16 == 0u; ctx.C = _set_a_16 >= _set_b_16; ctx.V = ((int)((_set_a_16 ^ _set_b_16) & (_set_a_16 ^ _set_res_16)) < 0); }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020346F0, true); goto resume_0x020346F0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346E0, 1, true);
            // Leaving here skips FUN_020345E0 and everything up to the exit. 0x020348D0 sets R4 =
            // 1 for the return.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020348D0, true);
            goto resume_0x020348D0;
        resume_0x020346F0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346E0, 4, true);
            // R0 and R1 both come from R5, which is 0 here, so FUN_020345E0 gets 0 and 0. Its
            // second call, after the loop, gets 0 and 1.
            ctx.R0 = 0u + ctx.R5;
            { var _set_a_17 = 0u + ctx.R5; var _set_b_17 = 0u + 0u; var _set_res_17 = _set_a_17 + _set_b_17; ctx.N = (int)_set_res_17 < 0; ctx.Z = _set_res_17 == 0u; ctx.C = _set_res_17 < _set_a_17; ctx.V = ((int)((_set_a_17 ^ _set_res_17) & (_set_b_17 ^ _set_res_17)) < 0); ctx.R1 = _set_res_17; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020345e0, true);
            ctx.R14 = 0x020346F9;
            PushActiveCall(0x020346F8);
            ARM9.Funcs.FUN_020345E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346F8)) return;
        resume_0x020346F8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346E0, 3, true);
            { var _set_a_18 = 0u + ctx.R5; var _set_b_18 = 0u + 0u; var _set_res_18 = _set_a_18 + _set_b_18; ctx.N = (int)_set_res_18 < 0; ctx.Z = _set_res_18 == 0u; ctx.C = _set_res_18 < _set_a_18; ctx.V = ((int)((_set_a_18 ^ _set_res_18) & (_set_b_18 ^ _set_res_18)) < 0); ctx.R0 = _set_res_18; };
            // FUN_020C2B28 gets R0 = 0 from R5.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2b28, true);
            ctx.R14 = 0x020346FF;
            PushActiveCall(0x020346FE);
            ARM9.Funcs.FUN_020C2B28(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020346FE)) return;
        resume_0x020346FE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020346E0, 1, true) + CPUTiming.FetchCycles(0x02034700, 6, true);
            // FUN_020CCAA0 gets 50, 0, 0 and 16 in R0–R3, plus a fifth argument of 0 at sp+0.
            ctx.R0 = 0u + 50u;
            // R1 and R2 copy R5, so they are 0 only while R5 still holds its starting 0. Moving
            // the counter setup would change these arguments.
            ctx.R1 = 0u + ctx.R5;
            { var _set_a_19 = ctx.R5; var _set_b_19 = 0u; var _set_res_19 = _set_a_19 + _set_b_19; ctx.C = _set_res_19 < _set_a_19; ctx.V = ((int)((_set_a_19 ^ _set_res_19) & (_set_b_19 ^ _set_res_19)) < 0); ctx.R2 = _set_res_19; };
            { var _set_res_20 = 16u; ctx.N = (int)_set_res_20 < 0; ctx.Z = _set_res_20 == 0u; ctx.R3 = _set_res_20; };
            Write32(ctx.R13 + 0u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x0203470D;
            PushActiveCall(0x0203470C);
            ARM9.Funcs.FUN_020CCAA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203470C)) return;
        resume_0x0203470C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034700, 5, true);
            // FUN_02033404 gets the pointer from sp+8, with R1 = R2 = 0 from R5.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = 0u + ctx.R5;
            { var _set_a_21 = ctx.R5; var _set_b_21 = 0u; var _set_res_21 = _set_a_21 + _set_b_21; ctx.N = (int)_set_res_21 < 0; ctx.Z = _set_res_21 == 0u; ctx.C = _set_res_21 < _set_a_21; ctx.V = ((int)((_set_a_21 ^ _set_res_21) & (_set_b_21 ^ _set_res_21)) < 0); ctx.R2 = _set_res_21; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
            ctx.R14 = 0x02034717;
            PushActiveCall(0x02034716);
            ARM9.Funcs.FUN_02033404(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034716)) return;
        resume_0x02034716:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034700, 1, true);
            // The jump goes to the bound test, not the body, so the body at 0x02034718 runs only
            // after R5 has been checked against 400.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203472A, true);
            goto resume_0x0203472A;
        resume_0x02034718:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034700, 4, true);
            // The body starts with an event check because it is reached by a backward jump from
            // the bound test.
            Recomp.NoteBlock(ctx, 0x02034718);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034718);
            // The word at [sp+8] + 8 is read again on each pass, so changes to it between passes
            // are seen.
            ctx.R0 = Word(ctx.R13 + 8u);
            // The word at offset 8 of the object from sp+8 is the only argument to FUN_0203356C.
            ctx.R0 = Word(ctx.R0 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356c, true);
            ctx.R14 = 0x02034721;
            PushActiveCall(0x02034720);
            ARM9.Funcs.FUN_0203356C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034720)) return;
        resume_0x02034720:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 2, true);
            { var _set_a_22 = 0u + ctx.R0; var _set_b_22 = 0u + 0u; var _set_res_22 = _set_a_22 - _set_b_22; ctx.N = (int)_set_res_22 < 0; ctx.Z = _set_res_22 == 0u; ctx.C = _set_a_22 >= _set_b_22; ctx.V = ((int)((_set_a_22 ^ _set_b_22) & (_set_a_22 ^ _set_res_22)) < 0); }
            // A non-zero result leaves the loop at once, so that pass is not counted in R5.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034732, true); goto resume_0x02034732; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x02034729;
            PushActiveCall(0x02034728);
            // FUN_020249A8 is called with R0 = 0, the value FUN_0203356C just returned.
            ARM9.Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034728)) return;
        resume_0x02034728:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 1, true);
            // The counter advances only after FUN_020249A8, that is, when FUN_0203356C returned 0.
            ctx.R5 = ctx.R5 + 1u;
        // This test is first entered from 0x02034716 with R5 = 0, so the body always runs at least
        // once. After 400 zero results, R5 is 400 and the test falls through.
        resume_0x0203472A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 4, true);
            // The bound is 25 << 4 = 400, compared signed, so there are at most 400 passes. A
            // non-zero result from FUN_0203356C leaves early at 0x02034732.
            ctx.R0 = 0u + 25u;
            ctx.R0 = ctx.R0 << 4;
            { var _set_a_23 = 0u + ctx.R5; var _set_b_23 = ctx.R0; var _set_res_23 = _set_a_23 - _set_b_23; ctx.N = (int)_set_res_23 < 0; ctx.Z = _set_res_23 == 0u; ctx.C = _set_a_23 >= _set_b_23; ctx.V = ((int)((_set_a_23 ^ _set_b_23) & (_set_a_23 ^ _set_res_23)) < 0); }
            // N != V is the signed less-than condition, so R5 values from 0 to 399 loop again.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034718, true); goto resume_0x02034718; }
        resume_0x02034732:;
            // Both loop exits arrive here: an early non-zero FUN_0203356C result, or the bound
            // being reached.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 5, true);
            // FUN_02024700 gets 8, 3 and 0. On the R4 == R6 path, FUN_02024758 later gets the same
            // 8 and 3.
            ctx.R0 = 0u + 8u;
            ctx.R1 = 0u + 3u;
            { var _set_res_24 = 0u; ctx.N = (int)_set_res_24 < 0; ctx.Z = _set_res_24 == 0u; ctx.R2 = _set_res_24; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x0203473D;
            PushActiveCall(0x0203473C);
            ARM9.Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203473C)) return;
        resume_0x0203473C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034720, 2, true) + CPUTiming.FetchCycles(0x02034740, 3, true);
            // FUN_020345E0 gets 0 and 1 this time, and R5 is set to 1 alongside. R5 keeps that 1
            // into the lookup unless FUN_02032D04 replaces it.
            ctx.R0 = 0u + 0u;
            ctx.R1 = 0u + 1u;
            { var _set_res_25 = 1u; ctx.N = (int)_set_res_25 < 0; ctx.Z = _set_res_25 == 0u; ctx.R5 = _set_res_25; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020345e0, true);
            ctx.R14 = 0x02034747;
            PushActiveCall(0x02034746);
            ARM9.Funcs.FUN_020345E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034746)) return;
        resume_0x02034746:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034740, 3, true);
            // sp+8 still holds the pointer from the virtual call at offset 40; this routine's code
            // does not change it during the loop.
            ctx.R0 = Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033450, true);
            ctx.R14 = 0x0203474D;
            PushActiveCall(0x0203474C);
            ARM9.Funcs.FUN_02033450(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203474C)) return;
        resume_0x0203474C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034740, 4, true);
            ctx.R0 = 0u + 0u;
            // sp+12 starts at 0. It is set to 1 on every path that calls FUN_020C9EC4 or reaches
            // 0x020347EE, and at 0x0203489A it decides whether the FUN_02001890 block runs.
            Write32(ctx.R13 + 12u, ctx.R0);
            // R7 != 0, sp+4 != 0 or R4 == R6 each skip the selection block and leave R4 unchanged.
            ctx.Z = ctx.R7 == 0u;
            // R7 is 0 only on the route through 0x0203466E, and sp+4 is 0 there only when R6 was
            // not 289. The selection block therefore runs only when FUN_020D864C returned
            // something other than −1 and that value differs from R6.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034740, 3, true);
            ctx.R0 = Word(ctx.R13 + 4u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034740, 2, true);
            { var _set_a_26 = 0u + ctx.R4; var _set_b_26 = ctx.R6; var _set_res_26 = _set_a_26 - _set_b_26; ctx.Z = _set_res_26 == 0u; ctx.C = _set_a_26 >= _set_b_26; ctx.V = ((int)((_set_a_26 ^ _set_b_26) & (_set_a_26 ^ _set_res_26)) < 0); };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034740, 1, true) + CPUTiming.FetchCycles(0x02034760, 4, true);
            // R7 = 30 replaces the earlier flag and is passed as R1 to FUN_020C9EC4 on two
            // branches below.
            ctx.R0 = 0u + 30u;
            ctx.R1 = 0u + 0u;
            { var _set_res_27 = 30u; ctx.N = (int)_set_res_27 < 0; ctx.Z = _set_res_27 == 0u; ctx.R7 = _set_res_27; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e54, true);
            ctx.R14 = 0x02034769;
            PushActiveCall(0x02034768);
            ARM9.Funcs.FUN_020C9E54(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034768)) return;
        resume_0x02034768:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034760, 2, true);
            { var _set_a_28 = 0u + ctx.R0; var _set_b_28 = 0u + 0u; var _set_res_28 = _set_a_28 - _set_b_28; ctx.Z = _set_res_28 == 0u; ctx.V = ((int)((_set_a_28 ^ _set_b_28) & (_set_a_28 ^ _set_res_28)) < 0); }
            // The FUN_020C9E54 result picks the branch: 0 stays here, 1 goes to 0x020347A0, and
            // any other value goes to 0x020347C8.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347A0, true); goto resume_0x020347A0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034760, 5, true);
            // 199 << 2 = 796 is FUN_020C9E64's argument. The flag block also puts bit 30 of 199,
            // which is 0, into C.
            ctx.R0 = 0u + 199u;
            { var _shift_val = ctx.R0; ctx.C = (_shift_val & 0x40000000u) != 0u; ctx.R0 = _shift_val << 2; }
            { var _set_res_29 = 0u; ctx.N = (int)_set_res_29 < 0; ctx.Z = _set_res_29 == 0u; ctx.R1 = _set_res_29; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02034777;
            PushActiveCall(0x02034776);
            ARM9.Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034776)) return;
        resume_0x02034776:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034760, 2, true);
            { var _set_a_30 = 0u + ctx.R0; var _set_b_30 = 0u + 0u; var _set_res_30 = _set_a_30 - _set_b_30; ctx.Z = _set_res_30 == 0u; ctx.C = _set_a_30 >= _set_b_30; ctx.V = ((int)((_set_a_30 ^ _set_b_30) & (_set_a_30 ^ _set_res_30)) < 0); }
            // A zero FUN_020C9E64 result leaves the block with R4, R5 and sp+12 unchanged.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034760, 3, true);
            { var _set_res_31 = 4u; ctx.N = (int)_set_res_31 < 0; ctx.Z = _set_res_31 == 0u; ctx.R0 = _set_res_31; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x02034781;
            PushActiveCall(0x02034780);
            ARM9.Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034780)) return;
        resume_0x02034780:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034780, 2, true);
            ctx.Z = ctx.R0 == 0u;
            // A non-zero FUN_02034920 result also leaves without setting sp+12 or changing R4.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034780, 7, true);
            // FUN_020C9EC4 gets R0 = R5 = 1 (set at 0x0203473C), R1 = R7 = 30 and R2 = 0.
            ctx.R0 = 0u + ctx.R5;
            { var _set_a_32 = ctx.R7; var _set_b_32 = 0u; var _set_res_32 = _set_a_32 + _set_b_32; ctx.C = _set_res_32 < _set_a_32; ctx.V = ((int)((_set_a_32 ^ _set_res_32) & (_set_b_32 ^ _set_res_32)) < 0); ctx.R1 = _set_res_32; };
            { var _set_res_33 = 0u; ctx.N = (int)_set_res_33 < 0; ctx.Z = _set_res_33 == 0u; ctx.R2 = _set_res_33; };
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E4);
            // R4 = 289 here becomes R5 = 43 in the table, unless [sp+16] is 4 or above.
            ctx.R4 = 0u + 289u;
            // sp+12 is written from R5, which is 1, matching the constant 1 stored on the other
            // branches.
            Write32(ctx.R13 + 12u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ec4, true);
            ctx.R14 = 0x02034793;
            PushActiveCall(0x02034792);
            ARM9.Funcs.FUN_020C9EC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034792)) return;
        resume_0x02034792:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034780, 6, true);
            // R6 is cut to its low 16 bits: 0x00012345 becomes 0x2345.
            ctx.R0 = ctx.R6 << 16;
            { var _shift_val = ctx.R0; ctx.C = (_shift_val & 0x8000u) != 0u; ctx.R0 = _shift_val >> 16; }
            // FUN_020C9E84 gets the low half of R6, then 31 and 0.
            ctx.R1 = 0u + 31u;
            { var _set_res_34 = 0u; ctx.N = (int)_set_res_34 < 0; ctx.Z = _set_res_34 == 0u; ctx.R2 = _set_res_34; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e84, true);
            ctx.R14 = 0x0203479F;
            PushActiveCall(0x0203479E);
            ARM9.Funcs.FUN_020C9E84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203479E)) return;
        resume_0x0203479E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034780, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true);
            goto resume_0x020347F2;
        resume_0x020347A0:;
            // R0 still holds the FUN_020C9E54 result, because the zero test branched here without
            // another call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 2, true);
            { var _set_a_35 = 0u + ctx.R0; var _set_b_35 = 0u + 1u; var _set_res_35 = _set_a_35 - _set_b_35; ctx.Z = _set_res_35 == 0u; ctx.C = _set_a_35 >= _set_b_35; ctx.V = ((int)((_set_a_35 ^ _set_b_35) & (_set_a_35 ^ _set_res_35)) < 0); }
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347C8, true); goto resume_0x020347C8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 3, true);
            { var _set_res_36 = 73u; ctx.N = (int)_set_res_36 < 0; ctx.Z = _set_res_36 == 0u; ctx.R0 = _set_res_36; };
            // FUN_020D8618 gets 73.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8618, true);
            ctx.R14 = 0x020347AB;
            PushActiveCall(0x020347AA);
            ARM9.Funcs.FUN_020D8618(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347AA)) return;
        resume_0x020347AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 2, true);
            { var _set_a_37 = 0u + ctx.R0; var _set_b_37 = 0u + 0u; var _set_res_37 = _set_a_37 - _set_b_37; ctx.Z = _set_res_37 == 0u; ctx.C = _set_a_37 >= _set_b_37; ctx.V = ((int)((_set_a_37 ^ _set_b_37) & (_set_a_37 ^ _set_res_37)) < 0); }
            // A zero FUN_020D8618 result leaves the block unchanged, and so does a non-zero
            // FUN_02034920 result after it.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 3, true);
            { var _set_res_38 = 4u; ctx.N = (int)_set_res_38 < 0; ctx.Z = _set_res_38 == 0u; ctx.R0 = _set_res_38; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x020347B5;
            PushActiveCall(0x020347B4);
            ARM9.Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347B4)) return;
        resume_0x020347B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347A0, 4, true) + CPUTiming.FetchCycles(0x020347C0, 3, true);
            // FUN_020C9EC4 gets the constant 2 here rather than R5, with R1 = 30 and R2 = 0. R4 =
            // 190 later looks up to R5 = 2.
            ctx.R0 = 0u + 2u;
            { var _set_a_39 = ctx.R7; var _set_b_39 = 0u; var _set_res_39 = _set_a_39 + _set_b_39; ctx.C = _set_res_39 < _set_a_39; ctx.V = ((int)((_set_a_39 ^ _set_res_39) & (_set_b_39 ^ _set_res_39)) < 0); ctx.R1 = _set_res_39; };
            ctx.R2 = 0u + 0u;
            { var _set_res_40 = 190u; ctx.N = (int)_set_res_40 < 0; ctx.Z = _set_res_40 == 0u; ctx.R4 = _set_res_40; };
            Write32(ctx.R13 + 12u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ec4, true);
            ctx.R14 = 0x020347C7;
            PushActiveCall(0x020347C6);
            ARM9.Funcs.FUN_020C9EC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347C6)) return;
        resume_0x020347C6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true);
            goto resume_0x020347F2;
        resume_0x020347C8:;
            // Other FUN_020C9E54 results try FUN_02034920 with 16 first. Only a zero result goes
            // on to try FUN_02034920 with 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 3, true);
            { var _set_res_41 = 16u; ctx.N = (int)_set_res_41 < 0; ctx.Z = _set_res_41 == 0u; ctx.R0 = _set_res_41; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x020347CF;
            PushActiveCall(0x020347CE);
            ARM9.Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347CE)) return;
        resume_0x020347CE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 2, true);
            { var _set_a_42 = 0u + ctx.R0; var _set_b_42 = 0u + 0u; var _set_res_42 = _set_a_42 - _set_b_42; ctx.Z = _set_res_42 == 0u; ctx.C = _set_a_42 >= _set_b_42; ctx.V = ((int)((_set_a_42 ^ _set_b_42) & (_set_a_42 ^ _set_res_42)) < 0); }
            // A non-zero result from FUN_02034920 with 16 leaves R4, R5 and sp+12 unchanged.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347F2, true); goto resume_0x020347F2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 3, true);
            { var _set_res_43 = 2u; ctx.N = (int)_set_res_43 < 0; ctx.Z = _set_res_43 == 0u; ctx.R0 = _set_res_43; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
            ctx.R14 = 0x020347D9;
            PushActiveCall(0x020347D8);
            ARM9.Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347D8)) return;
        resume_0x020347D8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 2, true);
            { var _set_a_44 = 0u + ctx.R0; var _set_b_44 = 0u + 0u; var _set_res_44 = _set_a_44 - _set_b_44; ctx.Z = _set_res_44 == 0u; ctx.V = ((int)((_set_a_44 ^ _set_b_44) & (_set_a_44 ^ _set_res_44)) < 0); }
            // A non-zero result gives R4 = 190. A zero result gives R4 = 289 after FUN_020C9E84.
            // Both set sp+12 to 1.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020347EC, true); goto resume_0x020347EC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347C0, 2, true) + CPUTiming.FetchCycles(0x020347E0, 5, true);
            ctx.R0 = ctx.R6 << 16;
            { var _shift_val = ctx.R0; ctx.C = (_shift_val & 0x8000u) != 0u; ctx.R0 = _shift_val >> 16; }
            ctx.R1 = 0u + 31u;
            { var _set_res_45 = 0u; ctx.N = (int)_set_res_45 < 0; ctx.Z = _set_res_45 == 0u; ctx.R2 = _set_res_45; };
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348E4);
            // R4 = 289 is set before FUN_020C9E84 is called, which relies on R4 surviving the
            // call.
            ctx.R4 = 0u + 289u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e84, true);
            ctx.R14 = 0x020347EB;
            PushActiveCall(0x020347EA);
            ARM9.Funcs.FUN_020C9E84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020347EA)) return;
        resume_0x020347EA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020347EE, true);
            goto resume_0x020347EE;
        resume_0x020347EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347E0, 1, true);
            // R4 = 190 looks up to R5 = 2. Unlike the 0x020347A0 branch, this route makes no
            // FUN_020C9EC4 call.
            ctx.R4 = 0u + 190u;
        resume_0x020347EE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347E0, 2, true);
            ctx.R0 = 0u + 1u;
            // Both final routes of the 0x020347C8 branch reach this sp+12 = 1.
            Write32(ctx.R13 + 12u, ctx.R0);
        resume_0x020347F2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347E0, 4, true);
            // R5 arrives here as 1 from 0x0203473C. The selection block reads R5 but never assigns
            // it.
            ctx.R0 = Word(ctx.R13 + 16u);
            // [sp+16] − 1 is compared signed with 2, so only values of 3 or below reach the table.
            // 4 and above take R5 from FUN_02032D04 with sp+16 and R1 = 2. A value of 0 becomes −1
            // and also reaches the table.
            ctx.R0 = ctx.R0 - 1u;
            { var _set_a_46 = ctx.R0; var _set_b_46 = 0u + 2u; var _set_res_46 = _set_a_46 - _set_b_46; ctx.N = (int)_set_res_46 < 0; ctx.Z = _set_res_46 == 0u; ctx.C = _set_a_46 >= _set_b_46; ctx.V = ((int)((_set_a_46 ^ _set_b_46) & (_set_a_46 ^ _set_res_46)) < 0); }
            // Z || N != V is the signed less-or-equal condition.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034806, true); goto resume_0x02034806; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020347E0, 3, true) + CPUTiming.FetchCycles(0x02034800, 1, true);
            // The third FUN_02032D04 call uses R1 = 2, with R0 again the address sp+16.
            ctx.R0 = ctx.R13 + 16u;
            { var _set_res_47 = 2u; ctx.N = (int)_set_res_47 < 0; ctx.Z = _set_res_47 == 0u; ctx.R1 = _set_res_47; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x02034803;
            PushActiveCall(0x02034802);
            ARM9.Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034802)) return;
        resume_0x02034802:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 2, true);
            // The table is skipped, so R5 is this result as returned.
            ctx.R5 = 0u + ctx.R0;
            // The jump bypasses the lookup and goes to the R4 == R6 test, with R4 as the earlier
            // blocks left it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034806:;
            // Signed lookup on R4 that picks R5: 3→1, 49→4, 76→2, 164→5, 171→1, 190→2, 203→2,
            // 289→43, 310→2, 325→4, 332→5. Any other value, negatives included, leaves R5 as it
            // arrived. On the path through 0x02034746 that value is 1. Several keys share one
            // result block through the small labels that only jump on.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 2, true);
            { var _set_a_48 = 0u + ctx.R4; var _set_b_48 = 0u + 190u; var _set_res_48 = _set_a_48 - _set_b_48; ctx.N = (int)_set_res_48 < 0; ctx.Z = _set_res_48 == 0u; ctx.V = ((int)((_set_a_48 ^ _set_b_48) & (_set_a_48 ^ _set_res_48)) < 0); };
            // Each step tests "greater than" first. When that fails, N == V can only mean equal,
            // so the second branch is an equality test. Keys above 190 go to 0x0203482E, and
            // exactly 190 gives R5 = 2.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203482E, true); goto resume_0x0203482E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 1, true);
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487A, true); goto resume_0x0203487A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 2, true);
            { var _set_a_49 = 0u + ctx.R4; var _set_b_49 = 0u + 76u; var _set_res_49 = _set_a_49 - _set_b_49; ctx.N = (int)_set_res_49 < 0; ctx.Z = _set_res_49 == 0u; ctx.V = ((int)((_set_a_49 ^ _set_b_49) & (_set_a_49 ^ _set_res_49)) < 0); };
            // 76 splits the keys below 190. Greater goes to 0x02034820 for 164 and 171, equal
            // gives R5 = 2 through 0x0203486E, and smaller values go on to test 3 and 49.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034820, true); goto resume_0x02034820; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 1, true);
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203486E, true); goto resume_0x0203486E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 2, true);
            { var _set_a_50 = 0u + ctx.R4; var _set_b_50 = 0u + 3u; var _set_res_50 = _set_a_50 - _set_b_50; ctx.N = (int)_set_res_50 < 0; ctx.Z = _set_res_50 == 0u; ctx.V = ((int)((_set_a_50 ^ _set_b_50) & (_set_a_50 ^ _set_res_50)) < 0); };
            // Above 3, only 49 can match, giving R5 = 4 through 0x02034868. 3 itself gives R5 = 1
            // at 0x02034862.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203481A, true); goto resume_0x0203481A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 1, true);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034862, true); goto resume_0x02034862; }
            // Values below 3, including negatives under the signed compare, end the lookup with R5
            // unchanged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203481A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 2, true);
            { var _set_res_51 = ctx.R4 - 49u; ctx.Z = _set_res_51 == 0u; };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034868, true); goto resume_0x02034868; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034820:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 2, true);
            { var _set_a_52 = 0u + ctx.R4; var _set_b_52 = 0u + 164u; var _set_res_52 = _set_a_52 - _set_b_52; ctx.N = (int)_set_res_52 < 0; ctx.Z = _set_res_52 == 0u; ctx.V = ((int)((_set_a_52 ^ _set_b_52) & (_set_a_52 ^ _set_res_52)) < 0); };
            // Between 76 and 190, 164 gives R5 = 5 at 0x0203485E and 171 reaches R5 = 1 through
            // 0x02034866. Other values leave R5 alone.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034828, true); goto resume_0x02034828; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203485E, true); goto resume_0x0203485E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034828:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 2, true);
            { var _set_res_53 = ctx.R4 - 171u; ctx.Z = _set_res_53 == 0u; };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034866, true); goto resume_0x02034866; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203482E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348F0);
            // R1 carries a moving bound. It is 310 here, 310 − 21 = 289 at 0x0203483E, and 310 +
            // 15 = 325 or 310 + 22 = 332 further on. Changing this one constant moves all four
            // keys.
            ctx.R1 = 0u + 310u;
            { var _set_a_54 = 0u + ctx.R4; var _set_b_54 = 0u + ctx.R1; var _set_res_54 = _set_a_54 - _set_b_54; ctx.N = (int)_set_res_54 < 0; ctx.Z = _set_res_54 == 0u; ctx.V = ((int)((_set_a_54 ^ _set_b_54) & (_set_a_54 ^ _set_res_54)) < 0); };
            // Values above 310 go to 0x02034846 for 325 and 332. 310 itself goes through
            // 0x02034870 to R5 = 2.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034846, true); goto resume_0x02034846; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034870, true); goto resume_0x02034870; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 2, true);
            { var _set_a_55 = 0u + ctx.R4; var _set_b_55 = 0u + 203u; var _set_res_55 = _set_a_55 - _set_b_55; ctx.N = (int)_set_res_55 < 0; ctx.Z = _set_res_55 == 0u; ctx.V = ((int)((_set_a_55 ^ _set_b_55) & (_set_a_55 ^ _set_res_55)) < 0); };
            // Between 190 and 310, 203 gives R5 = 2 through 0x0203486C. Above 203, only 289 can
            // match.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203483E, true); goto resume_0x0203483E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203486C, true); goto resume_0x0203486C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203483E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034820, 1, true) + CPUTiming.FetchCycles(0x02034840, 2, true);
            // 289 = 310 − 21. A match gives R5 = 43.
            ctx.R1 = ctx.R1 - 21u;
            { var _set_res_56 = ctx.R4 - ctx.R1; ctx.Z = _set_res_56 == 0u; };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034876, true); goto resume_0x02034876; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034846:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 4, true);
            ctx.R0 = 0u + ctx.R1;
            // R0 = 310 + 15 = 325 is the split point. R1 is then raised to the same 325 for the
            // equality test below, or by 22 to 332 on the upper side.
            ctx.R0 = ctx.R0 + 15u;
            { var _set_a_57 = 0u + ctx.R4; var _set_b_57 = 0u + ctx.R0; var _set_res_57 = _set_a_57 - _set_b_57; ctx.N = (int)_set_res_57 < 0; ctx.Z = _set_res_57 == 0u; ctx.V = ((int)((_set_a_57 ^ _set_b_57) & (_set_a_57 ^ _set_res_57)) < 0); };
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034856, true); goto resume_0x02034856; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 3, true);
            // R1 becomes 325, the same as R0, and a match goes through 0x02034872 to R5 = 4.
            ctx.R1 = ctx.R1 + 15u;
            { var _set_res_58 = ctx.R4 - ctx.R1; ctx.Z = _set_res_58 == 0u; };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034872, true); goto resume_0x02034872; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034856:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 3, true);
            // R1 is still 310 here because 325 was built in R0, so adding 22 gives 332. A match
            // reaches R5 = 5 through 0x02034874.
            ctx.R1 = ctx.R1 + 22u;
            { var _set_res_59 = ctx.R4 - ctx.R1; ctx.Z = _set_res_59 == 0u; };
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02034874, true); goto resume_0x02034874; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203485E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034840, 1, true) + CPUTiming.FetchCycles(0x02034860, 1, true);
            Recomp.NoteBlock(ctx, 0x0203485E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203485E);
            // R5 = 5 serves key 164 and, by the backward jump from 0x02034874, key 332. That
            // backward entry is why this block checks events.
            ctx.R5 = 0u + 5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034862:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 2, true);
            Recomp.NoteBlock(ctx, 0x02034862);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034862);
            // R5 = 1 serves key 3 and, through 0x02034866, key 171.
            ctx.R5 = 0u + 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x02034866:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034862, true);
            goto resume_0x02034862;
        resume_0x02034868:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 2, true);
            Recomp.NoteBlock(ctx, 0x02034868);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02034868);
            // R5 = 4 serves key 49 and, through 0x02034872, key 325.
            ctx.R5 = 0u + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203486C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487A, true);
            goto resume_0x0203487A;
        resume_0x0203486E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487A, true);
            goto resume_0x0203487A;
        resume_0x02034870:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487A, true);
            goto resume_0x0203487A;
        resume_0x02034872:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034868, true);
            goto resume_0x02034868;
        resume_0x02034874:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203485E, true);
            goto resume_0x0203485E;
        resume_0x02034876:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 2, true);
            // Only key 289 reaches R5 = 43.
            ctx.R5 = 0u + 43u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203487C, true);
            goto resume_0x0203487C;
        resume_0x0203487A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 1, true);
            // R5 = 2 serves 190 directly and 76, 203 and 310 through their forwarding labels.
            ctx.R5 = 0u + 2u;
        resume_0x0203487C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034860, 2, true);
            { var _set_res_60 = ctx.R4 - ctx.R6; ctx.Z = _set_res_60 == 0u; };
            // R4 == R6 means the key equals the FUN_020620FC result. That path calls FUN_020624FC,
            // FUN_020D8588 and FUN_02024758 and skips FUN_020633DC. Any other R4 goes to the sp+12
            // test.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203489A, true); goto resume_0x0203489A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034880, 5, true);
            { var _set_a_61 = ctx.R5; var _set_b_61 = 0u; var _set_res_61 = _set_a_61 + _set_b_61; ctx.C = _set_res_61 < _set_a_61; ctx.V = ((int)((_set_a_61 ^ _set_res_61) & (_set_b_61 ^ _set_res_61)) < 0); ctx.R0 = _set_res_61; };
            // R4 = 0 is set so that R0 = R4 − 1 = 0xFFFFFFFF for FUN_020D8588. This relies on
            // FUN_020624FC leaving R4 intact.
            ctx.R4 = 0u + 0u;
            { var _set_res_62 = 0u; ctx.N = (int)_set_res_62 < 0; ctx.Z = _set_res_62 == 0u; ctx.R1 = _set_res_62; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020624fc, true);
            ctx.R14 = 0x0203488B;
            PushActiveCall(0x0203488A);
            ARM9.Funcs.FUN_020624FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203488A)) return;
        resume_0x0203488A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034880, 3, true);
            { var _set_a_63 = ctx.R4; var _set_b_63 = 1u; var _set_res_63 = _set_a_63 - _set_b_63; ctx.N = (int)_set_res_63 < 0; ctx.Z = _set_res_63 == 0u; ctx.C = _set_a_63 >= _set_b_63; ctx.V = ((int)((_set_a_63 ^ _set_b_63) & (_set_a_63 ^ _set_res_63)) < 0); ctx.R0 = _set_res_63; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8588, true);
            ctx.R14 = 0x02034891;
            PushActiveCall(0x02034890);
            ARM9.Funcs.FUN_020D8588(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034890)) return;
        resume_0x02034890:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034880, 4, true);
            ctx.R0 = 0u + 8u;
            { var _set_res_64 = 3u; ctx.N = (int)_set_res_64 < 0; ctx.Z = _set_res_64 == 0u; ctx.R1 = _set_res_64; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x02034899;
            PushActiveCall(0x02034898);
            ARM9.Funcs.FUN_02024758(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02034898)) return;
        resume_0x02034898:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034880, 1, true);
            // This path ends at 0x020348D0, where R4 = 0 is replaced by 1 before the return.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020348D0, true);
            goto resume_0x020348D0;
        resume_0x0203489A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02034880, 3, true);
            // sp+12 is non-zero only if the selection block reached FUN_020C9EC4 or 0x020347EE.
            // Otherwise FUN_020633DC runs directly.
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020348C2, true); goto resume_0x020348C2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348A0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348F4);
            // R6's earlier value is not read after 0x0203487C, so R6 now holds 0x04000050 across
            // both FUN_02001890 calls.
            ctx.R6 = 0u + 0x04000050u;
            // The first FUN_02001890 call gets R6, 4 and 0.
            ctx.R1 = 0u + 4u;
            { var _set_a_65 = ctx.R6; var _set_b_65 = 0u + 0u; var _set_res_65 = _set_a_65 + _set_b_65; ctx.C = _set_res_65 < _set_a_65; ctx.V = ((int)((_set_a_65 ^ _set_res_65) & (_set_b_65 ^ _set_res_65)) < 0); ctx.R0 = _set_res_65; };
            { var _set_res_66 = 0u; ctx.N = (int)_set_res_66 < 0; ctx.Z = _set_res_66 == 0u; ctx.R2 = _set_res_66; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890, true);
            ctx.R14 = 0x020348AD;
            PushActiveCall(0x020348AC);
            ARM9.Funcs.FUN_02001890(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348AC)) return;
        resume_0x020348AC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348A0, 6, true);
            // The second call gets the same R6 with R1 = 1 and R2 = 1 − 17 = 0xFFFFFFF0, which is
            // −16 as a signed value.
            ctx.R2 = 0u + 1u;
            ctx.R0 = 0u + ctx.R6;
            ctx.R1 = 0u + 1u;
            { var _set_a_67 = ctx.R2; var _set_b_67 = 0u + 17u; var _set_res_67 = _set_a_67 - _set_b_67; ctx.N = (int)_set_res_67 < 0; ctx.Z = _set_res_67 == 0u; ctx.C = _set_a_67 >= _set_b_67; ctx.V = ((int)((_set_a_67 ^ _set_b_67) & (_set_a_67 ^ _set_res_67)) < 0); ctx.R2 = _set_res_67; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890, true);
            ctx.R14 = 0x020348B9;
            PushActiveCall(0x020348B8);
            ARM9.Funcs.FUN_02001890(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348B8)) return;
        resume_0x020348B8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020348F8);
            // FUN_020345BC gets 0x020FBB45 this time. FUN_02034900 then runs with no arguments
            // set, as on the −1 path.
            ctx.R0 = 0u + 0x020FBB45u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020345BC, true);
            ctx.R14 = 0x020348BF;
            PushActiveCall(0x020348BE);
            ARM9.Funcs.FUN_020345BC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348BE)) return;
        resume_0x020348BE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348A0, 1, true) + CPUTiming.FetchCycles(0x020348C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034900, true);
            ctx.R14 = 0x020348C3;
            PushActiveCall(0x020348C2);
            ARM9.Funcs.FUN_02034900(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348C2)) return;
        resume_0x020348C2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348C0, 7, true);
            // FUN_020633DC gets R4, R5, 0 and 0, plus 0 at sp+0 as the fifth argument.
            ctx.R2 = 0u + 0u;
            // R4 is the key the lookup used, and R5 is the value the lookup chose or kept, or the
            // FUN_02032D04 result when the lookup was skipped.
            ctx.R0 = 0u + ctx.R4;
            { var _set_a_68 = ctx.R5; var _set_b_68 = 0u; var _set_res_68 = _set_a_68 + _set_b_68; ctx.C = _set_res_68 < _set_a_68; ctx.V = ((int)((_set_a_68 ^ _set_res_68) & (_set_b_68 ^ _set_res_68)) < 0); ctx.R1 = _set_res_68; };
            { var _set_res_69 = 0u; ctx.N = (int)_set_res_69 < 0; ctx.Z = _set_res_69 == 0u; ctx.R3 = _set_res_69; };
            Write32(ctx.R13 + 0u, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020633dc, true);
            ctx.R14 = 0x020348D1;
            PushActiveCall(0x020348D0);
            ARM9.Funcs.FUN_020633DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348D0)) return;
        resume_0x020348D0:;
            // Five fetches cover 0x020348D0 through both halves of the call at 0x020348D6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020348C0, 5, true);
            // FUN_020A4490 again gets the incoming R0 from sp+20, this time with R1 = 1.
            ctx.R0 = Word(ctx.R13 + 20u);
            // R4 = 1 is set before the call, relying on it surviving the call, and becomes the
            // return value.
            ctx.R1 = 0u + 1u;
            { var _set_res_70 = 1u; ctx.N = (int)_set_res_70 < 0; ctx.Z = _set_res_70 == 0u; ctx.R4 = _set_res_70; };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
            ctx.R14 = 0x020348DB;
            PushActiveCall(0x020348DA);
            ARM9.Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020348DA)) return;
        resume_0x020348DA:;
            // One cycle is charged on top of the three fetches for this last block.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020348C0, 3, true);
            { var _set_a_71 = ctx.R4; var _set_b_71 = 0u; var _set_res_71 = _set_a_71 + _set_b_71; ctx.N = (int)_set_res_71 < 0; ctx.Z = _set_res_71 == 0u; ctx.C = _set_res_71 < _set_a_71; ctx.V = ((int)((_set_a_71 ^ _set_res_71) & (_set_b_71 ^ _set_res_71)) < 0); ctx.R0 = _set_res_71; };
            // Freeing the locals first leaves sp on the six saved words.
            ctx.R13 = ctx.R13 + 32u;
            { var _sp = ctx.R13;
                // R3 comes back from sp+0 together with R4–R7, so all five return to the caller's
                // values. The sp+20 word goes to returnTarget rather than R14.
                ctx.R3 = Read32(_sp); ctx.R4 = Read32(_sp + 4u); ctx.R5 = Read32(_sp + 8u); ctx.R6 = Read32(_sp + 12u); ctx.R7 = Read32(_sp + 16u); returnTarget = Read32(_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                // sp rises by 32 and then by 24, the same 56 bytes taken at entry, so R13 ends
                // where the caller had it.
                ctx.R13 = _sp + 24u; }
            // Bit 0 of the popped word picks Thumb or ARM timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            // A popped return address equal to the entry R14, with the Thumb bit ignored, is the
            // normal return. Any other value means the slot at sp+20 was rewritten, and it is
            // dispatched below.
            if ((returnTarget & ~1u) == target) goto returned;
            // Addresses inside this routine continue at the matching label.
            switch (returnTarget & ~1u) {
                // The cases list the labels that branches target plus the two points after the
                // indirect calls. Labels reached only by returning from a direct call are absent,
                // so a popped address naming one of them raises JumpError below.
                case 0x02034648u: goto resume_0x02034648;
                case 0x0203465Eu: goto resume_0x0203465E;
                case 0x0203466Eu: goto resume_0x0203466E;
                case 0x02034692u: goto resume_0x02034692;
                case 0x0203469Eu: goto resume_0x0203469E;
                case 0x020346B8u: goto resume_0x020346B8;
                case 0x020346E8u: goto resume_0x020346E8;
                case 0x020346F0u: goto resume_0x020346F0;
                case 0x02034718u: goto resume_0x02034718;
                case 0x0203472Au: goto resume_0x0203472A;
                case 0x02034732u: goto resume_0x02034732;
                case 0x020347A0u: goto resume_0x020347A0;
                case 0x020347C8u: goto resume_0x020347C8;
                case 0x020347ECu: goto resume_0x020347EC;
                case 0x020347EEu: goto resume_0x020347EE;
                case 0x020347F2u: goto resume_0x020347F2;
                case 0x02034806u: goto resume_0x02034806;
                case 0x0203481Au: goto resume_0x0203481A;
                case 0x02034820u: goto resume_0x02034820;
                case 0x02034828u: goto resume_0x02034828;
                case 0x0203482Eu: goto resume_0x0203482E;
                case 0x0203483Eu: goto resume_0x0203483E;
                case 0x02034846u: goto resume_0x02034846;
                case 0x02034856u: goto resume_0x02034856;
                case 0x0203485Eu: goto resume_0x0203485E;
                case 0x02034862u: goto resume_0x02034862;
                case 0x02034866u: goto resume_0x02034866;
                case 0x02034868u: goto resume_0x02034868;
                case 0x0203486Cu: goto resume_0x0203486C;
                case 0x0203486Eu: goto resume_0x0203486E;
                case 0x02034870u: goto resume_0x02034870;
                case 0x02034872u: goto resume_0x02034872;
                case 0x02034874u: goto resume_0x02034874;
                case 0x02034876u: goto resume_0x02034876;
                case 0x0203487Au: goto resume_0x0203487A;
                case 0x0203487Cu: goto resume_0x0203487C;
                case 0x0203489Au: goto resume_0x0203489A;
                case 0x020348C2u: goto resume_0x020348C2;
                case 0x020348D0u: goto resume_0x020348D0;
                case 0x020348DAu: goto resume_0x020348DA;
            }
            // 0x0203461E + 734 = 0x020348FC. An address in that range that is not a label above
            // has no entry point and raises JumpError. Addresses outside the range go to
            // IndirectJump, then TailJump with the current R14 and the entry target.
            if ((returnTarget & ~1u) - 0x0203461Eu < 734u) throw JumpError("FUN_0203461C", 0x020348DEu, returnTarget);
            { var _lr = ctx.R14; IndirectJump(ctx, returnTarget); TailJump(ctx, _lr, target); }
        // The CPSR T bit, bit 5, is set from bit 0 of the popped word: an odd address sets it and
        // an even address clears it. The IndirectJump and TailJump pair above also falls through
        // to this write.
        returned:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 0xFF);
        }
    }
}
