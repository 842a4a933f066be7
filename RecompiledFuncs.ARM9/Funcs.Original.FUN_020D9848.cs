/*
 * Runs the routine at 0x020D9848 on the emulated ARM9 state in ctx. It saves R4–R7 and LR,
 * reserves 316 bytes of locals, and makes a fixed chain of calls, passing arguments in R0–R3 and
 * extra ones in the four words at the stack bottom, as the ARM calling convention does. Data moves
 * through stack buffers (sp+136, +72, +60, +36, +32) and through a structure whose address is the
 * word at 34741492+36. Three result tests can skip parts of the chain, and one path ends in a loop
 * that is left only by unwinding. Every call returns to a label that both the resume table at
 * entry and the dispatch in the epilogue can jump to, and each block adds its fetch and load
 * timings to Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020D9848
        public static void FUN_020D9848(RecompContext ctx)
        {
            // Entry address 34445384 is 0x020D9848. It is reported before anything else, so the
            // runtime sees the entry even when the call only resumes partway through.
            Recomp.NoteEntry(34445384U);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // return target with this value to tell a normal return from a jump to some other
            // place.
            uint __entry_lr = ctx.R14 & 4294967294U;
            // When the runtime has a resume point pending, each known resume address is tried in
            // turn, and the first one taken jumps straight into the body. In that case the
            // prologue does not run again, so the saved registers and the 316-byte frame must
            // already be in place from the earlier pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34445394U)) goto __resume_34445394;
                if (Recomp.TakePendingResume(34445404U)) goto __resume_34445404;
                if (Recomp.TakePendingResume(34445410U)) goto __resume_34445410;
                if (Recomp.TakePendingResume(34445420U)) goto __resume_34445420;
                if (Recomp.TakePendingResume(34445428U)) goto __resume_34445428;
                if (Recomp.TakePendingResume(34445470U)) goto __resume_34445470;
                if (Recomp.TakePendingResume(34445490U)) goto __resume_34445490;
                if (Recomp.TakePendingResume(34445500U)) goto __resume_34445500;
                if (Recomp.TakePendingResume(34445512U)) goto __resume_34445512;
                if (Recomp.TakePendingResume(34445538U)) goto __resume_34445538;
                if (Recomp.TakePendingResume(34445550U)) goto __resume_34445550;
                if (Recomp.TakePendingResume(34445556U)) goto __resume_34445556;
                if (Recomp.TakePendingResume(34445570U)) goto __resume_34445570;
                if (Recomp.TakePendingResume(34445592U)) goto __resume_34445592;
                if (Recomp.TakePendingResume(34445602U)) goto __resume_34445602;
                if (Recomp.TakePendingResume(34445620U)) goto __resume_34445620;
                if (Recomp.TakePendingResume(34445642U)) goto __resume_34445642;
                if (Recomp.TakePendingResume(34445654U)) goto __resume_34445654;
                if (Recomp.TakePendingResume(34445668U)) goto __resume_34445668;
                if (Recomp.TakePendingResume(34445684U)) goto __resume_34445684;
                if (Recomp.TakePendingResume(34445714U)) goto __resume_34445714;
                if (Recomp.TakePendingResume(34445722U)) goto __resume_34445722;
                if (Recomp.TakePendingResume(34445746U)) goto __resume_34445746;
                if (Recomp.TakePendingResume(34445754U)) goto __resume_34445754;
                if (Recomp.TakePendingResume(34445758U)) goto __resume_34445758;
                if (Recomp.TakePendingResume(34445760U)) goto __resume_34445760;
                if (Recomp.TakePendingResume(34445766U)) goto __resume_34445766;
                if (Recomp.TakePendingResume(34445788U)) goto __resume_34445788;
                if (Recomp.TakePendingResume(34445794U)) goto __resume_34445794;
                if (Recomp.TakePendingResume(34445804U)) goto __resume_34445804;
                if (Recomp.TakePendingResume(34445812U)) goto __resume_34445812;
                if (Recomp.TakePendingResume(34445828U)) goto __resume_34445828;
                if (Recomp.TakePendingResume(34445840U)) goto __resume_34445840;
                if (Recomp.TakePendingResume(34445850U)) goto __resume_34445850;
                if (Recomp.TakePendingResume(34445856U)) goto __resume_34445856;
            }
            // The first argument is the 32-byte-aligned block holding the instructions (34445376 =
            // 32 × 1076418), and the count is how many were fetched. Later blocks that cross a
            // 32-byte boundary are charged in two parts; for example, the block after the second
            // call charges 2 fetches at 34445376 and 1 at 34445408.
            Cycles += CPUTiming.FetchCycles(34445376U, 5, true /* ARM */);
            Recomp.NoteBlock(ctx, 34445384U);
            // Pending events are handled once the cycle counter reaches NextEvent. This is done
            // here at entry and again on each pass of the wait loop further down.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34445384U);
            // Pushes R4–R7 and LR as five words (20 bytes) in ascending address order, R4 lowest.
            // The epilogue pops them in the same order. R4–R7 hold values across every call below,
            // so they must be restored before the routine returns.
            uint __sp_0 = ctx.R13;
            uint __sp_1 = __sp_0 - 20U;
            Write32(__sp_1, ctx.R4);
            Write32(__sp_1 + 4U, ctx.R5);
            Write32(__sp_1 + 8U, ctx.R6);
            Write32(__sp_1 + 12U, ctx.R7);
            Write32(__sp_1 + 16U, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__sp_1, 5, true /* ARM */);
            ctx.R13 = __sp_0 - 20U;
            // Reserves 316 bytes of locals on top of the 20 saved bytes. The epilogue adds the
            // same 316 back before popping, so the two amounts must change together.
            ctx.R13 = ctx.R13 - 316U;
            // The timing of a word load from 34445860 is charged, and the loaded value appears as
            // the constant on the next line. Each later ReadWordCycles/constant pair works the
            // same way, with the literal addresses rising by 4.
            Cycles += CPUTiming.ReadWordCycles(34445860U);
            ctx.R0 = 2529834194U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            // The return address is the call site 34445394 plus 1. Bit 0 set marks it as a Thumb
            // return (see the comment at the end), and the epilogue's masking removes that bit
            // again.
            ctx.R14 = 34445395U;
            // Direct calls are wrapped in PushActiveCall/PopActiveCall. Afterwards, if the runtime
            // is unwinding and does not choose to resume at this call site, the routine returns at
            // once and skips everything that follows. Indirect calls through LookupFunc do the
            // same check but have no push/pop around them.
            Recomp.PushActiveCall(34445394U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445394U)) return;
__resume_34445394:
            Cycles += CPUTiming.FetchCycles(34445376U, 5, true /* ARM */);
            // R5 = sp+136 is kept for later. R1 gets the same address through an add of zero, and
            // R2 = 32, so the callee receives a 32-byte buffer at sp+136. An add of zero always
            // leaves C and V false, and N/Z are set from the value moved.
            ctx.R5 = ctx.R13 + 136U;
            uint __V1 = ctx.R5;
            uint __Result1 = 0U;
            uint __Result0 = __V1 + __Result1;
            ctx.C = __Result0 < __V1;
            ctx.V = (((int)(__V1 ^ __Result0) & (int)(__Result1 ^ __Result0)) < 0);
            ctx.R1 = __Result0;
            uint __Result2 = 32U;
            ctx.N = (int)(__Result2) < 0;
            ctx.Z = (int)(__Result2) == 0;
            ctx.R2 = __Result2;
            Cycles += CPUTiming.JumpCycles(34010364U, true /* ARM */);
            ctx.R14 = 34445405U;
            Recomp.PushActiveCall(34445404U);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445404U)) return;
__resume_34445404:
            Cycles += CPUTiming.FetchCycles(34445376U, 2, true /* ARM */) + CPUTiming.FetchCycles(34445408U, 1, true /* ARM */);
            Cycles += CPUTiming.ReadWordCycles(34445864U);
            ctx.R0 = 698368439U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            ctx.R14 = 34445411U;
            Recomp.PushActiveCall(34445410U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445410U)) return;
__resume_34445410:
            Cycles += CPUTiming.FetchCycles(34445408U, 5, true /* ARM */);
            // Repeats the previous pair for a second 32-byte buffer at sp+72. R4 keeps that
            // address until it is stored into the structure at sp+60.
            ctx.R4 = ctx.R13 + 72U;
            uint __V0 = ctx.R4;
            uint __Result4 = 0U;
            uint __Result3 = __V0 + __Result4;
            ctx.C = __Result3 < __V0;
            ctx.V = (((int)(__V0 ^ __Result3) & (int)(__Result4 ^ __Result3)) < 0);
            ctx.R1 = __Result3;
            uint __Result5 = 32U;
            ctx.N = (int)(__Result5) < 0;
            ctx.Z = (int)(__Result5) == 0;
            ctx.R2 = __Result5;
            Cycles += CPUTiming.JumpCycles(34010364U, true /* ARM */);
            ctx.R14 = 34445421U;
            Recomp.PushActiveCall(34445420U);
            Funcs.FUN_0206F4FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445420U)) return;
__resume_34445420:
            Cycles += CPUTiming.FetchCycles(34445408U, 4, true /* ARM */);
            // Calls FUN_02019D10 with R0 = sp+60 and R1 = 12, which covers a 12-byte local at
            // sp+60..71. It ends just below the sp+72 buffer.
            ctx.R0 = ctx.R13 + 60U;
            uint __Result6 = 12U;
            ctx.N = (int)(__Result6) < 0;
            ctx.Z = (int)(__Result6) == 0;
            ctx.R1 = __Result6;
            Cycles += CPUTiming.JumpCycles(33660176U, true /* ARM */);
            ctx.R14 = 34445429U;
            Recomp.PushActiveCall(34445428U);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445428U)) return;
__resume_34445428:
            Cycles += CPUTiming.FetchCycles(34445408U, 6, true /* ARM */) + CPUTiming.FetchCycles(34445440U, 15, true /* ARM */);
            // Fills the 12-byte local after its call: sp+64 gets the sp+72 buffer address and
            // sp+60 gets the sp+136 buffer address. So the two earlier buffers are reached through
            // this block when sp+60 is passed to FUN_0205CA40 later.
            Write32(ctx.R13 + 64U, ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(34445868U);
            // From here on, R4 is the fixed base 34741492. Every later access goes through the
            // word at R4+36, loaded again each time rather than cached, so any change a callee
            // makes to that word is picked up.
            ctx.R4 = 34741492U;
            Write32(ctx.R13 + 60U, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R4 + 36U);
            ctx.R0 = 0U;
            ctx.R1 = ctx.R1 + 34U;
            // Clears the byte at offset 34 of the structure pointed to by R4+36. The same byte is
            // cleared again at three later points in the routine.
            Write8(ctx.R1, (byte)ctx.R0);
            ctx.R5 = Loads.Word(ctx.R4 + 36U);
            // Reads fields of that structure: the unsigned halfwords at +30 and +28, the word at
            // +20 into R6, and the signed halfwords at +26 and +24. Three of them are spilled to
            // sp+24, sp+20 and sp+16 because R0–R3 are overwritten by the call to FUN_02058A74.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30U);
            ctx.R6 = Loads.Word(ctx.R5 + 20U);
            ctx.R7 = Loads.Halfword(ctx.R5 + 28U);
            Write32(ctx.R13 + 24U, ctx.R0);
            ctx.R0 = 26U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Write32(ctx.R13 + 20U, ctx.R0);
            ctx.R0 = 24U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Write32(ctx.R13 + 16U, ctx.R0);
            uint __V2 = ctx.R6;
            uint __Result8 = 4U;
            uint __Result7 = __V2 + __Result8;
            ctx.N = (int)(__Result7) < 0;
            ctx.Z = (int)(__Result7) == 0;
            ctx.C = __Result7 < __V2;
            ctx.V = (((int)(__V2 ^ __Result7) & (int)(__Result8 ^ __Result7)) < 0);
            // Passes R6+4, the address 4 bytes into the object whose pointer was read from +20.
            // The same address is passed again to the indirect call after FUN_02058A74 returns.
            ctx.R0 = __Result7;
            Cycles += CPUTiming.JumpCycles(33917556U, true /* ARM */);
            ctx.R14 = 34445471U;
            Recomp.PushActiveCall(34445470U);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445470U)) return;
__resume_34445470:
            Cycles += CPUTiming.FetchCycles(34445440U, 1, true /* ARM */) + CPUTiming.FetchCycles(34445472U, 9, true /* ARM */);
            ctx.R0 = Loads.Word(ctx.R13 + 24U);
            // Fills the stack argument slots: sp+0 gets the halfword from +28 and sp+4 gets the
            // one from +30. R2 and R3 get the signed halfwords from +24 and +26, and R1 is 0.
            Write32(ctx.R13, ctx.R7);
            Write32(ctx.R13 + 4U, ctx.R0);
            uint __V3 = ctx.R6;
            uint __Result10 = 4U;
            uint __Result9 = __V3 + __Result10;
            ctx.C = __Result9 < __V3;
            ctx.V = (((int)(__V3 ^ __Result9) & (int)(__Result10 ^ __Result9)) < 0);
            ctx.R0 = __Result9;
            // Finds the call target through two loads: the word at R6+24, then the word at +8 of
            // what it points to. Because R6 is overwritten here, R0 must already hold R6+4 before
            // these loads run.
            ctx.R6 = Loads.Word(ctx.R6 + 24U);
            ctx.R2 = Loads.Word(ctx.R13 + 16U);
            ctx.R3 = Loads.Word(ctx.R13 + 20U);
            ctx.R6 = Loads.Word(ctx.R6 + 8U);
            uint __Result11 = 0U;
            ctx.N = (int)(__Result11) < 0;
            ctx.Z = (int)(__Result11) == 0;
            ctx.R1 = __Result11;
            uint __dst = ctx.R6;
            ctx.R14 = 34445491U;
            // The target's bit 0 decides whether the jump timing is charged as Thumb or ARM.
            Cycles += CPUTiming.JumpCycles(__dst, (__dst & 1) != 0);
            ctx.R14 = 34445491U;
            Recomp.LookupFunc(__dst).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445490U)) return;
__resume_34445490:
            Cycles += CPUTiming.FetchCycles(34445472U, 5, true /* ARM */);
            uint __Result12 = 0U;
            ctx.N = (int)(__Result12) < 0;
            ctx.Z = (int)(__Result12) == 0;
            ctx.R0 = __Result12;
            // After the indirect call, the word at +40 of the structure (R5 still points to it) is
            // set to 0.
            Write32(ctx.R5 + 40U, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34445872U);
            ctx.R0 = 3800183669U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            ctx.R14 = 34445501U;
            Recomp.PushActiveCall(34445500U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445500U)) return;
__resume_34445500:
            Cycles += CPUTiming.FetchCycles(34445472U, 2, true /* ARM */) + CPUTiming.FetchCycles(34445504U, 4, true /* ARM */);
            uint __V5 = ctx.R0;
            uint __Result14 = 0U;
            uint __Result13 = __V5 + __Result14;
            ctx.C = __Result13 < __V5;
            ctx.V = (((int)(__V5 ^ __Result13) & (int)(__Result14 ^ __Result13)) < 0);
            // Keeps the result of FUN_020624A8 in R5 across the next call. R5 is one of the
            // registers saved at entry, so it must survive FUN_02024758, which is called with R0 =
            // 8 and R1 = 1. R6 = 1 is kept for the call that may follow.
            ctx.R5 = __Result13;
            ctx.R0 = 8U;
            ctx.R1 = 1U;
            uint __Result22 = 1U;
            ctx.N = (int)(__Result22) < 0;
            ctx.Z = (int)(__Result22) == 0;
            ctx.R6 = __Result22;
            Cycles += CPUTiming.JumpCycles(33703768U, true /* ARM */);
            ctx.R14 = 34445513U;
            Recomp.PushActiveCall(34445512U);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445512U)) return;
__resume_34445512:
            Cycles += CPUTiming.FetchCycles(34445504U, 2, true /* ARM */);
            uint __V7 = ctx.R5;
            uint __Result16 = 0U;
            uint __Result15 = __V7 - __Result16;
            ctx.Z = __Result15 == 0;
            ctx.C = __V7 >= __Result16;
            ctx.V = (((int)(__V7 ^ __Result16) & (int)(__V7 ^ __Result15)) < 0);
            // A zero result from FUN_020624A8 skips the FUN_0206FC38 call and goes straight on to
            // FUN_020D9298.
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445538U, true /* ARM */);
            } else {
            Cycles += CPUTiming.FetchCycles(34445504U, 10, true /* ARM */) + CPUTiming.FetchCycles(34445536U, 1, true /* ARM */);
            ctx.R0 = 0U;
            // When the result is nonzero, FUN_0206FC38 gets R0 = that result, R1 = 0, R2 = 1 and
            // R3 = 0, with stack arguments 0, 0, 1, 0 at sp+0..12.
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 4U, ctx.R0);
            Write32(ctx.R13 + 8U, ctx.R6);
            Write32(ctx.R13 + 12U, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0U;
            uint __V4 = ctx.R6;
            uint __Result18 = 0U;
            uint __Result17 = __V4 + __Result18;
            ctx.C = __Result17 < __V4;
            ctx.V = (((int)(__V4 ^ __Result17) & (int)(__Result18 ^ __Result17)) < 0);
            ctx.R2 = __Result17;
            uint __Result19 = 0U;
            ctx.N = (int)(__Result19) < 0;
            ctx.Z = (int)(__Result19) == 0;
            ctx.R3 = __Result19;
            Cycles += CPUTiming.JumpCycles(34012216U, true /* ARM */);
            ctx.R14 = 34445539U;
            Recomp.PushActiveCall(34445538U);
            Funcs.FUN_0206FC38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445538U)) return;
            }
__resume_34445538:
            Cycles += CPUTiming.FetchCycles(34445536U, 6, true /* ARM */);
            // FUN_020D9298 gets three stack addresses, sp+32, sp+28 and sp+200, with R3 = 1. The
            // word later read from sp+32 is used as an argument to FUN_020D90A0.
            ctx.R0 = ctx.R13 + 32U;
            ctx.R1 = ctx.R13 + 28U;
            ctx.R2 = ctx.R13 + 200U;
            uint __Result20 = 1U;
            ctx.N = (int)(__Result20) < 0;
            ctx.Z = (int)(__Result20) == 0;
            ctx.R3 = __Result20;
            Cycles += CPUTiming.JumpCycles(34443928U, true /* ARM */);
            ctx.R14 = 34445551U;
            Recomp.PushActiveCall(34445550U);
            Funcs.FUN_020D9298(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445550U)) return;
__resume_34445550:
            Cycles += CPUTiming.FetchCycles(34445536U, 2, true /* ARM */);
            uint __V8 = ctx.R0;
            uint __Result21 = 0U;
            uint __Result26 = __V8 - __Result21;
            ctx.N = (int)(__Result26) < 0;
            ctx.Z = (int)(__Result26) == 0;
            ctx.C = __V8 >= __Result21;
            ctx.V = (((int)(__V8 ^ __Result21) & (int)(__V8 ^ __Result26)) < 0);
            // If FUN_020D9298 returns nonzero, the routine goes on. If it returns zero, it jumps
            // to the epilogue label 34445856, which skips every remaining call, including
            // FUN_02025118.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445556U, true /* ARM */);
            } else {
            Cycles += CPUTiming.FetchCycles(34445536U, 1, true /* ARM */);
            Cycles += CPUTiming.JumpCycles(34445856U, true /* ARM */);
            goto __resume_34445856;
            }
__resume_34445556:
            Cycles += CPUTiming.FetchCycles(34445536U, 6, true /* ARM */) + CPUTiming.FetchCycles(34445568U, 1, true /* ARM */);
            // Clears the byte at +34 of the structure again and sets R5 = 0. R5 stays 0 through
            // the following calls, so it can fill all four stack argument slots and R1–R3.
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            ctx.R5 = 0U;
            uint __V10 = ctx.R0;
            uint __Result25 = 34U;
            uint __Result24 = __V10 + __Result25;
            ctx.N = (int)(__Result24) < 0;
            ctx.Z = (int)(__Result24) == 0;
            ctx.C = __Result24 < __V10;
            ctx.V = (((int)(__V10 ^ __Result24) & (int)(__Result25 ^ __Result24)) < 0);
            ctx.R0 = __Result24;
            Write8(ctx.R0, (byte)ctx.R5);
            Cycles += CPUTiming.ReadWordCycles(34445876U);
            ctx.R0 = 2072732367U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            ctx.R14 = 34445571U;
            Recomp.PushActiveCall(34445570U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445570U)) return;
__resume_34445570:
            Cycles += CPUTiming.FetchCycles(34445568U, 2, true /* ARM */);
            uint __V11 = ctx.R0;
            uint __Result28 = 0U;
            uint __Result27 = __V11 - __Result28;
            ctx.Z = __Result27 == 0;
            ctx.C = __V11 >= __Result28;
            ctx.V = (((int)(__V11 ^ __Result28) & (int)(__V11 ^ __Result27)) < 0);
            // Same pattern as before: a zero from FUN_020624A8 skips FUN_0206FC38. This time every
            // argument passed to FUN_0206FC38 is 0, apart from R0, which still holds the nonzero
            // result.
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445592U, true /* ARM */);
            } else {
            Cycles += CPUTiming.FetchCycles(34445568U, 9, true /* ARM */);
            Write32(ctx.R13, ctx.R5);
            Write32(ctx.R13 + 4U, ctx.R5);
            Write32(ctx.R13 + 8U, ctx.R5);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            uint __V9 = ctx.R5;
            uint __Result30 = 0U;
            uint __Result29 = __V9 + __Result30;
            ctx.N = (int)(__Result29) < 0;
            ctx.Z = (int)(__Result29) == 0;
            ctx.C = __Result29 < __V9;
            ctx.V = (((int)(__V9 ^ __Result29) & (int)(__Result30 ^ __Result29)) < 0);
            ctx.R3 = __Result29;
            Write32(ctx.R13 + 12U, ctx.R5);
            Cycles += CPUTiming.JumpCycles(34012216U, true /* ARM */);
            ctx.R14 = 34445593U;
            Recomp.PushActiveCall(34445592U);
            Funcs.FUN_0206FC38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445592U)) return;
            }
__resume_34445592:
            Cycles += CPUTiming.FetchCycles(34445568U, 4, true /* ARM */) + CPUTiming.FetchCycles(34445600U, 1, true /* ARM */);
            // FUN_0205CA40 gets the 12-byte local at sp+60 (which holds the two buffer addresses)
            // with R1 = R2 = 1.
            ctx.R0 = ctx.R13 + 60U;
            ctx.R1 = 1U;
            uint __Result31 = 1U;
            ctx.N = (int)(__Result31) < 0;
            ctx.Z = (int)(__Result31) == 0;
            ctx.R2 = __Result31;
            Cycles += CPUTiming.JumpCycles(33933888U, true /* ARM */);
            ctx.R14 = 34445603U;
            Recomp.PushActiveCall(34445602U);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445602U)) return;
__resume_34445602:
            Cycles += CPUTiming.FetchCycles(34445600U, 2, true /* ARM */);
            uint __V12 = ctx.R0;
            uint __Result33 = 0U;
            uint __Result32 = __V12 - __Result33;
            ctx.Z = __Result32 == 0;
            ctx.C = __V12 >= __Result33;
            ctx.V = (((int)(__V12 ^ __Result33) & (int)(__V12 ^ __Result32)) < 0);
            // A nonzero result from FUN_0205CA40 jumps to 34445794. That skips the second attempt,
            // the sp+36 work and FUN_020D89A4, and goes straight to the closing calls.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445794U, true /* ARM */);
                goto __resume_34445794;
            }
            Cycles += CPUTiming.FetchCycles(34445600U, 7, true /* ARM */);
            // A second round that repeats the byte clear and the FUN_020624A8/FUN_0206FC38 pair
            // with a different constant key.
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            ctx.R5 = 0U;
            uint __V14 = ctx.R0;
            uint __Result36 = 34U;
            uint __Result35 = __V14 + __Result36;
            ctx.N = (int)(__Result35) < 0;
            ctx.Z = (int)(__Result35) == 0;
            ctx.C = __Result35 < __V14;
            ctx.V = (((int)(__V14 ^ __Result35) & (int)(__Result36 ^ __Result35)) < 0);
            ctx.R0 = __Result35;
            Write8(ctx.R0, (byte)ctx.R5);
            Cycles += CPUTiming.ReadWordCycles(34445880U);
            ctx.R0 = 210522713U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            ctx.R14 = 34445621U;
            Recomp.PushActiveCall(34445620U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445620U)) return;
__resume_34445620:
            Cycles += CPUTiming.FetchCycles(34445600U, 2, true /* ARM */);
            uint __V15 = ctx.R0;
            uint __Result38 = 0U;
            uint __Result37 = __V15 - __Result38;
            ctx.Z = __Result37 == 0;
            ctx.C = __V15 >= __Result38;
            ctx.V = (((int)(__V15 ^ __Result38) & (int)(__V15 ^ __Result37)) < 0);
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445642U, true /* ARM */);
            } else {
            Cycles += CPUTiming.FetchCycles(34445600U, 4, true /* ARM */) + CPUTiming.FetchCycles(34445632U, 5, true /* ARM */);
            Write32(ctx.R13, ctx.R5);
            Write32(ctx.R13 + 4U, ctx.R5);
            Write32(ctx.R13 + 8U, ctx.R5);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            uint __V13 = ctx.R5;
            uint __Result40 = 0U;
            uint __Result39 = __V13 + __Result40;
            ctx.N = (int)(__Result39) < 0;
            ctx.Z = (int)(__Result39) == 0;
            ctx.C = __Result39 < __V13;
            ctx.V = (((int)(__V13 ^ __Result39) & (int)(__Result40 ^ __Result39)) < 0);
            ctx.R3 = __Result39;
            Write32(ctx.R13 + 12U, ctx.R5);
            Cycles += CPUTiming.JumpCycles(34012216U, true /* ARM */);
            ctx.R14 = 34445643U;
            Recomp.PushActiveCall(34445642U);
            Funcs.FUN_0206FC38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445642U)) return;
            }
__resume_34445642:
            Cycles += CPUTiming.FetchCycles(34445632U, 6, true /* ARM */);
            ctx.R0 = ctx.R13 + 60U;
            ctx.R1 = 1U;
            ctx.R2 = 1U;
            uint __Result41 = 1U;
            ctx.N = (int)(__Result41) < 0;
            ctx.Z = (int)(__Result41) == 0;
            // R6 = 1 is set again here. It is used below as the second argument to FUN_020D896C,
            // as the bit OR'd into the halfword at 34740234, and as R3 for FUN_020D91C8.
            ctx.R6 = __Result41;
            Cycles += CPUTiming.JumpCycles(33933888U, true /* ARM */);
            ctx.R14 = 34445655U;
            Recomp.PushActiveCall(34445654U);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445654U)) return;
__resume_34445654:
            Cycles += CPUTiming.FetchCycles(34445632U, 2, true /* ARM */);
            uint __V16 = ctx.R0;
            uint __Result43 = 0U;
            uint __Result42 = __V16 - __Result43;
            ctx.Z = __Result42 == 0;
            ctx.C = __V16 >= __Result43;
            ctx.V = (((int)(__V16 ^ __Result43) & (int)(__V16 ^ __Result42)) < 0);
            // A second nonzero result from FUN_0205CA40 takes the same jump to 34445794 as the
            // first one.
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445794U, true /* ARM */);
                goto __resume_34445794;
            }
            Cycles += CPUTiming.FetchCycles(34445632U, 3, true /* ARM */) + CPUTiming.FetchCycles(34445664U, 2, true /* ARM */);
            // R7 = sp+36 is a local that FUN_020D896C gets with R1 = 1. The same address is passed
            // to FUN_020D90A0, and on the path through 34445788 it is passed to FUN_020D89A4 as
            // well.
            ctx.R7 = ctx.R13 + 36U;
            ctx.R0 = ctx.R7;
            uint __V17 = ctx.R6;
            uint __Result45 = 0U;
            uint __Result44 = __V17 + __Result45;
            ctx.N = (int)(__Result44) < 0;
            ctx.Z = (int)(__Result44) == 0;
            ctx.C = __Result44 < __V17;
            ctx.V = (((int)(__V17 ^ __Result44) & (int)(__Result45 ^ __Result44)) < 0);
            ctx.R1 = __Result44;
            Cycles += CPUTiming.JumpCycles(34441580U, true /* ARM */);
            ctx.R14 = 34445669U;
            Recomp.PushActiveCall(34445668U);
            Funcs.FUN_020D896C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445668U)) return;
__resume_34445668:
            Cycles += CPUTiming.FetchCycles(34445664U, 8, true /* ARM */);
            Cycles += CPUTiming.ReadWordCycles(34445884U);
            // Sets bit 0 of the halfword at 34740234 before calling FUN_020D90A0 (R0 = sp+36, R1 =
            // word at sp+32), and clears it again right after the call. For example, 0x0004
            // becomes 0x0005 for the call and then 0x0004 again.
            ctx.R5 = 34740234U;
            ctx.R1 = Loads.Word(ctx.R13 + 32U);
            ctx.R0 = Loads.Halfword(ctx.R5);
            ctx.R0 = ctx.R0 | ctx.R6;
            Write16(ctx.R5, (ushort)ctx.R0);
            uint __V18 = ctx.R7;
            uint __Result47 = 0U;
            uint __Result46 = __V18 + __Result47;
            ctx.N = (int)(__Result46) < 0;
            ctx.Z = (int)(__Result46) == 0;
            ctx.C = __Result46 < __V18;
            ctx.V = (((int)(__V18 ^ __Result46) & (int)(__Result47 ^ __Result46)) < 0);
            ctx.R0 = __Result46;
            Cycles += CPUTiming.JumpCycles(34443424U, true /* ARM */);
            ctx.R14 = 34445685U;
            Recomp.PushActiveCall(34445684U);
            Funcs.FUN_020D90A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445684U)) return;
__resume_34445684:
            Cycles += CPUTiming.FetchCycles(34445664U, 6, true /* ARM */) + CPUTiming.FetchCycles(34445696U, 9, true /* ARM */);
            ctx.R1 = Loads.Halfword(ctx.R5);
            Cycles += CPUTiming.ReadWordCycles(34445888U);
            // 65534 is 0xFFFE, so the AND clears only bit 0 and leaves bits 1–15 of the halfword
            // unchanged.
            ctx.R0 = 65534U;
            ctx.R3 = ctx.R6;
            ctx.R0 = ctx.R0 & ctx.R1;
            Write16(ctx.R5, (ushort)ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(34445892U);
            ctx.R1 = 35250668U;
            ctx.R0 = 3U;
            // R1 = the word stored at 35250668, plus 33 << 4 = 528. FUN_020D91C8 is called with R0
            // = 3, R1 = that address, R2 = 0 and R3 = 1. The same word + 528 is computed again
            // before FUN_0206A638.
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = 33U;
            ctx.R1 = ctx.R1 << 4;
            uint __V19 = ctx.R2;
            uint __Result48 = ctx.R1;
            uint __Result49 = __V19 + __Result48;
            ctx.C = __Result49 < __V19;
            ctx.V = (((int)(__V19 ^ __Result49) & (int)(__Result48 ^ __Result49)) < 0);
            ctx.R1 = __Result49;
            ctx.R2 = 0U;
            uint __Result50 = 0U;
            ctx.N = (int)(__Result50) < 0;
            ctx.Z = (int)(__Result50) == 0;
            // R5 = 0 is kept across the next two calls. After them it is the byte stored at +34
            // and the R1 argument of the indirect call.
            ctx.R5 = __Result50;
            Cycles += CPUTiming.JumpCycles(34443720U, true /* ARM */);
            ctx.R14 = 34445715U;
            Recomp.PushActiveCall(34445714U);
            Funcs.FUN_020D91C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445714U)) return;
__resume_34445714:
            Cycles += CPUTiming.FetchCycles(34445696U, 4, true /* ARM */);
            // FUN_0205ED48 gets R0 = 1 (from R6) and R1 = 0. The closing sequence calls it again
            // with the same values.
            uint __V20 = ctx.R6;
            uint __Result52 = 0U;
            uint __Result51 = __V20 + __Result52;
            ctx.C = __Result51 < __V20;
            ctx.V = (((int)(__V20 ^ __Result51) & (int)(__Result52 ^ __Result51)) < 0);
            ctx.R0 = __Result51;
            uint __Result53 = 0U;
            ctx.N = (int)(__Result53) < 0;
            ctx.Z = (int)(__Result53) == 0;
            ctx.R1 = __Result53;
            Cycles += CPUTiming.JumpCycles(33942856U, true /* ARM */);
            ctx.R14 = 34445723U;
            Recomp.PushActiveCall(34445722U);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445722U)) return;
__resume_34445722:
            Cycles += CPUTiming.FetchCycles(34445696U, 3, true /* ARM */) + CPUTiming.FetchCycles(34445728U, 3, true /* ARM */);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            ctx.R0 = ctx.R0 + 34U;
            Write8(ctx.R0, (byte)ctx.R5);
            // The word at sp+56 decides the path. If it is zero, the routine goes to 34445760. If
            // it is nonzero, it calls the structure's method and then enters the wait loop below,
            // which does not come back.
            ctx.R0 = Loads.Word(ctx.R13 + 56U);
            uint __V22 = ctx.R0;
            uint __Result55 = 0U;
            uint __Result54 = __V22 - __Result55;
            ctx.N = ((int)(__Result54) < 0);
            ctx.Z = (__Result54) == 0;
            ctx.C = (__V22) >= (__Result55);
            ctx.V = (((int)(__V22 ^ __Result55) & (int)(__V22 ^ __Result54)) < 0);
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445760U, true /* ARM */);
                goto __resume_34445760;
            }
            Cycles += CPUTiming.FetchCycles(34445728U, 6, true /* ARM */);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            uint __V21 = ctx.R5;
            uint __Result57 = 0U;
            uint __Result56 = __V21 + __Result57;
            ctx.N = (int)(__Result56) < 0;
            ctx.Z = (int)(__Result56) == 0;
            ctx.C = __Result56 < __V21;
            ctx.V = (((int)(__V21 ^ __Result56) & (int)(__Result57 ^ __Result56)) < 0);
            ctx.R1 = __Result56;
            // The object is the word at +20 of the structure. Its first word points to a table,
            // and the word at +12 of that table is the call target. The object itself is passed in
            // R0, with R1 = 0.
            ctx.R0 = Loads.Word(ctx.R0 + 20U);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12U);
            uint __dst1 = ctx.R2;
            ctx.R14 = 34445747U;
            Cycles += CPUTiming.JumpCycles(__dst1, (__dst1 & 1) != 0);
            ctx.R14 = 34445747U;
            Recomp.LookupFunc(__dst1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445746U)) return;
__resume_34445746:
            Cycles += CPUTiming.FetchCycles(34445728U, 4, true /* ARM */);
            uint __V23 = ctx.R5;
            uint __Result59 = 0U;
            uint __Result58 = __V23 + __Result59;
            ctx.C = __Result58 < __V23;
            ctx.V = (((int)(__V23 ^ __Result58) & (int)(__Result59 ^ __Result58)) < 0);
            ctx.R0 = __Result58;
            uint __Result60 = 74U;
            ctx.N = (int)(__Result60) < 0;
            ctx.Z = (int)(__Result60) == 0;
            ctx.R1 = __Result60;
            // FUN_0205CEA8 is called with R0 = 0 and R1 = 74, and then the wait loop begins.
            Cycles += CPUTiming.JumpCycles(33935016U, true /* ARM */);
            ctx.R14 = 34445755U;
            Recomp.PushActiveCall(34445754U);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445754U)) return;
__resume_34445754:
            Cycles += CPUTiming.FetchCycles(34445728U, 2, true /* ARM */);
            // No branch leaves this loop. Each pass handles due events and calls FUN_020249A8, and
            // the only way out is the unwinding return after that call.
            Recomp.NoteBlock(ctx, 34445754U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34445754U);
            Cycles += CPUTiming.JumpCycles(33704360U, true /* ARM */);
            ctx.R14 = 34445759U;
            Recomp.PushActiveCall(34445758U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445758U)) return;
__resume_34445758:
            Cycles += CPUTiming.FetchCycles(34445728U, 1, true /* ARM */);
            Cycles += CPUTiming.JumpCycles(34445754U, true /* ARM */);
            goto __resume_34445754;
__resume_34445760:
            Cycles += CPUTiming.FetchCycles(34445760U, 3, true /* ARM */);
            Cycles += CPUTiming.ReadWordCycles(34445896U);
            // Reached when the word at sp+56 is zero. It repeats the FUN_020624A8 test with
            // another constant, and a nonzero result calls FUN_0206FC38 with stack argument sp+8 =
            // R6 (1) and every other argument 0.
            ctx.R0 = 2464729082U;
            Cycles += CPUTiming.JumpCycles(33957032U, true /* ARM */);
            ctx.R14 = 34445767U;
            Recomp.PushActiveCall(34445766U);
            Funcs.FUN_020624A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445766U)) return;
__resume_34445766:
            Cycles += CPUTiming.FetchCycles(34445760U, 2, true /* ARM */);
            uint __V24 = ctx.R0;
            uint __Result62 = 0U;
            uint __Result61 = __V24 - __Result62;
            ctx.N = (int)(__Result61) < 0;
            ctx.Z = (int)(__Result61) == 0;
            ctx.C = __V24 >= __Result62;
            ctx.V = (((int)(__V24 ^ __Result62) & (int)(__V24 ^ __Result61)) < 0);
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34445788U, true /* ARM */);
            } else {
            Cycles += CPUTiming.FetchCycles(34445760U, 9, true /* ARM */);
            Write32(ctx.R13, ctx.R5);
            Write32(ctx.R13 + 4U, ctx.R5);
            Write32(ctx.R13 + 8U, ctx.R6);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            uint __V25 = ctx.R5;
            uint __Result64 = 0U;
            uint __Result63 = __V25 + __Result64;
            ctx.N = (int)(__Result63) < 0;
            ctx.Z = (int)(__Result63) == 0;
            ctx.C = __Result63 < __V25;
            ctx.V = (((int)(__V25 ^ __Result63) & (int)(__Result64 ^ __Result63)) < 0);
            ctx.R3 = __Result63;
            Write32(ctx.R13 + 12U, ctx.R5);
            Cycles += CPUTiming.JumpCycles(34012216U, true /* ARM */);
            ctx.R14 = 34445789U;
            Recomp.PushActiveCall(34445788U);
            Funcs.FUN_0206FC38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445788U)) return;
            }
__resume_34445788:
            Cycles += CPUTiming.FetchCycles(34445760U, 2, true /* ARM */) + CPUTiming.FetchCycles(34445792U, 1, true /* ARM */);
            // FUN_020D89A4 gets the sp+36 local that FUN_020D896C set up. This call runs only on
            // paths that went through FUN_020D896C.
            ctx.R0 = ctx.R13 + 36U;
            Cycles += CPUTiming.JumpCycles(34441636U, true /* ARM */);
            ctx.R14 = 34445795U;
            Recomp.PushActiveCall(34445794U);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445794U)) return;
__resume_34445794:
            Cycles += CPUTiming.FetchCycles(34445792U, 5, true /* ARM */);
            // The closing calls start here, reached both by falling through and by the two early
            // jumps from the FUN_0205CA40 tests. FUN_02024700 is called with R0 = 8, R1 = 3, R2 =
            // 0.
            ctx.R0 = 8U;
            ctx.R1 = 3U;
            uint __Result65 = 0U;
            ctx.N = (int)(__Result65) < 0;
            ctx.Z = (int)(__Result65) == 0;
            ctx.R2 = __Result65;
            Cycles += CPUTiming.JumpCycles(33703680U, true /* ARM */);
            ctx.R14 = 34445805U;
            Recomp.PushActiveCall(34445804U);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445804U)) return;
__resume_34445804:
            Cycles += CPUTiming.FetchCycles(34445792U, 4, true /* ARM */);
            ctx.R0 = 1U;
            uint __Result66 = 0U;
            ctx.N = (int)(__Result66) < 0;
            ctx.Z = (int)(__Result66) == 0;
            ctx.R1 = __Result66;
            Cycles += CPUTiming.JumpCycles(33942856U, true /* ARM */);
            ctx.R14 = 34445813U;
            Recomp.PushActiveCall(34445812U);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445812U)) return;
__resume_34445812:
            Cycles += CPUTiming.FetchCycles(34445792U, 6, true /* ARM */) + CPUTiming.FetchCycles(34445824U, 2, true /* ARM */);
            Cycles += CPUTiming.ReadWordCycles(34445892U);
            // Recomputes the word at 35250668 + 528, the same address that was passed to
            // FUN_020D91C8, and passes it to FUN_0206A638 with R1 = 0.
            ctx.R0 = 35250668U;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33U;
            ctx.R0 = ctx.R0 << 4;
            uint __V26 = ctx.R1;
            uint __Result67 = ctx.R0;
            uint __Result68 = __V26 + __Result67;
            ctx.C = __Result68 < __V26;
            ctx.V = (((int)(__V26 ^ __Result68) & (int)(__Result67 ^ __Result68)) < 0);
            ctx.R0 = __Result68;
            uint __Result69 = 0U;
            ctx.N = (int)(__Result69) < 0;
            ctx.Z = (int)(__Result69) == 0;
            ctx.R1 = __Result69;
            Cycles += CPUTiming.JumpCycles(33990200U, true /* ARM */);
            ctx.R14 = 34445829U;
            Recomp.PushActiveCall(34445828U);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445828U)) return;
__resume_34445828:
            Cycles += CPUTiming.FetchCycles(34445824U, 6, true /* ARM */);
            // Calls the same table method at +12 of the object at +20 again, with R1 = 0. The
            // pointers are loaded afresh from R4+36 because earlier callees may have changed them.
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            uint __Result70 = 0U;
            ctx.N = (int)(__Result70) < 0;
            ctx.Z = (int)(__Result70) == 0;
            ctx.R1 = __Result70;
            ctx.R0 = Loads.Word(ctx.R0 + 20U);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12U);
            uint __dst0 = ctx.R2;
            ctx.R14 = 34445841U;
            Cycles += CPUTiming.JumpCycles(__dst0, (__dst0 & 1) != 0);
            ctx.R14 = 34445841U;
            Recomp.LookupFunc(__dst0).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445840U)) return;
__resume_34445840:
            Cycles += CPUTiming.FetchCycles(34445824U, 5, true /* ARM */);
            ctx.R0 = 0U;
            ctx.R1 = 0U;
            uint __Result71 = 0U;
            ctx.N = (int)(__Result71) < 0;
            ctx.Z = (int)(__Result71) == 0;
            ctx.R2 = __Result71;
            // FUN_0205C15C is called with R0 = R1 = R2 = 0. After it, FUN_02025118 gets the
            // structure pointer from R4+36 as its only argument.
            Cycles += CPUTiming.JumpCycles(33931612U, true /* ARM */);
            ctx.R14 = 34445851U;
            Recomp.PushActiveCall(34445850U);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445850U)) return;
__resume_34445850:
            Cycles += CPUTiming.FetchCycles(34445824U, 3, true /* ARM */);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            Cycles += CPUTiming.JumpCycles(33706264U, true /* ARM */);
            ctx.R14 = 34445857U;
            Recomp.PushActiveCall(34445856U);
            Funcs.FUN_02025118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34445856U)) return;
__resume_34445856:
            Cycles += 1 + CPUTiming.FetchCycles(34445856U, 2, true /* ARM */);
            ctx.R13 = ctx.R13 + 316U;
            uint __sp_2 = ctx.R13;
            uint __sp_3 = __sp_2;
            ctx.R4 = Read32(__sp_3);
            ctx.R5 = Read32(__sp_3 + 4U);
            ctx.R6 = Read32(__sp_3 + 8U);
            ctx.R7 = Read32(__sp_3 + 12U);
            // The popped LR is kept in __t0 instead of R14, so that the jump target can be checked
            // before control leaves the routine.
            uint __t0 = Read32(__sp_3 + 16U);
            Cycles -= CPUTiming.SequentialSaving(__sp_3, 5, false /* ARM (approximation) */);
            ctx.R13 = __sp_2 + 20U;
            Cycles += CPUTiming.JumpCycles(__t0, (__t0 & 1) != 0);
            // A popped target equal to the entry LR (bit 0 ignored) is a normal return. It skips
            // the dispatch and only updates the T flag below.
            if ((__t0 & 4294967294U) == __entry_lr) goto __return;
            // A popped target that matches one of this routine's own resume addresses continues at
            // that label inside the routine, without returning to the caller.
            switch (__t0 & 4294967294U) {
                case 34445490: goto __resume_34445490;
                case 34445538: goto __resume_34445538;
                case 34445556: goto __resume_34445556;
                case 34445592: goto __resume_34445592;
                case 34445642: goto __resume_34445642;
                case 34445746: goto __resume_34445746;
                case 34445754: goto __resume_34445754;
                case 34445760: goto __resume_34445760;
                case 34445788: goto __resume_34445788;
                case 34445794: goto __resume_34445794;
                case 34445840: goto __resume_34445840;
                case 34445856: goto __resume_34445856;
                default: break;
            }
            // A target between 34445386 and 34445899 that is not one of the listed labels is
            // inside this routine's span but cannot be reached from here, so it raises a JumpError
            // naming the routine and the popped address.
            if (((__t0 & 4294967294U) >= 34445386U && (__t0 & 4294967294U) <= 34445899U)) throw Recomp.JumpError("FUN_020D9848", 34445858U, __t0);
            // R14 is read before IndirectJump runs, so TailJump gets the value R14 held after the
            // epilogue, even if the jump changes ctx.
            uint __nextPC = ctx.R14;
            // Any other target is left to the runtime: IndirectJump goes to it, and then TailJump
            // continues from the saved R14 with respect to the entry LR.
            Recomp.IndirectJump(ctx, __t0);
            Recomp.TailJump(ctx, __nextPC, __entry_lr);
// 4294967263 is 0xFFFFFFDF, so only CPSR bit 5 (the T flag) changes. It is set from bit 0 of the
// return address: an odd return address resumes in Thumb state.
__return:
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((__t0 & 1U) << 5), 255);
        }
    }
}
