/*
 * Runs one guest Thumb routine on the shared RecompContext. It saves R3–R7 and LR, reserves a
 * 56-byte frame, and then loops on the value passed as the first stack argument. Each pass calls
 * FUN_020185E8 with that value and 10. The R1 result picks a word from a table based on the second
 * stack argument, and that word goes into the object reached through R6+156. The pass then writes
 * three words at R6+388, +392 and +396, built from R1 - 10*counter, R2 and R3, and hands R6 to
 * FUN_020308E4. The loop ends once the running value is below 10, and the epilogue dispatches on
 * the popped return address.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // OV3_FUN_02280334
        public static void OV3_FUN_02280334(RecompContext ctx) {
            NoteEntry(0x02280334);
            // Return address with the Thumb bit cleared. At exit, a popped LR equal to this is a
            // plain return to the caller and leaves through L_Exit instead of the dispatch switch.
            uint _ract = ctx.R14 & ~1u;
            uint t0, t1, t2, target, saved;
            // While a suspended call chain is being resumed, control jumps straight to the
            // matching label and skips the prologue. The frame already on the guest stack is
            // reused as it stands.
            if (HasPendingResume) {
                if (TakePendingResume(0x0228035A)) goto L_0228035A;
                if (TakePendingResume(0x02280362)) goto L_02280362;
                if (TakePendingResume(0x0228036E)) goto L_0228036E;
                if (TakePendingResume(0x02280392)) goto L_02280392;
                if (TakePendingResume(0x022803A6)) goto L_022803A6;
                if (TakePendingResume(0x022803AE)) goto L_022803AE;
                if (TakePendingResume(0x022803B0)) goto L_022803B0;
                if (TakePendingResume(0x022803B6)) goto L_022803B6;
                if (TakePendingResume(0x022803C0)) goto L_022803C0;
                if (TakePendingResume(0x022803C4)) goto L_022803C4;
                if (TakePendingResume(0x022803D2)) goto L_022803D2;
                if (TakePendingResume(0x022803DC)) goto L_022803DC;
                if (TakePendingResume(0x022803DE)) goto L_022803DE;
                if (TakePendingResume(0x022803E4)) goto L_022803E4;
                if (TakePendingResume(0x022803EC)) goto L_022803EC;
                if (TakePendingResume(0x022803F0)) goto L_022803F0;
                if (TakePendingResume(0x022803FE)) goto L_022803FE;
                if (TakePendingResume(0x02280408)) goto L_02280408;
                if (TakePendingResume(0x0228040A)) goto L_0228040A;
                if (TakePendingResume(0x02280410)) goto L_02280410;
                if (TakePendingResume(0x02280418)) goto L_02280418;
                if (TakePendingResume(0x0228041C)) goto L_0228041C;
                if (TakePendingResume(0x02280424)) goto L_02280424;
                if (TakePendingResume(0x02280430)) goto L_02280430;
                if (TakePendingResume(0x02280436)) goto L_02280436;
            }
            // Fetch cost of the prologue is charged and pending events are handled before any
            // stack write happens.
            Cycles += FetchCycles(0x02280320, 6, true)
                + FetchCycles(0x02280340, 13, true);
            NoteBlock(ctx, 0x02280334);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02280334);
            t1 = ctx.R13;
            t0 = t1 - 24u;
            // Pushes R3–R7 and LR as six words below SP, with R3 at the lowest address.
            // SequentialSaving then credits back cycles for the burst transfer.
            Write32(t0, ctx.R3);
            Write32((t0 + 4u), ctx.R4);
            Write32((t0 + 8u), ctx.R5);
            Write32((t0 + 12u), ctx.R6);
            Write32((t0 + 16u), ctx.R7);
            Write32((t0 + 20u), ctx.R14);
            Cycles -= SequentialSaving(t0, 6, true);
            ctx.R13 = t1 - 24u;
            // SP now sits 80 below its entry value. The caller's stack arguments are therefore at
            // SP+80 (loaded into R7 as the running value) and SP+84 (the table base).
            ctx.R13 = ctx.R13 - 56u;
            // R6 keeps the incoming R0 for the whole routine. The object loads at R6+156, the base
            // in R5 and the FUN_020308E4 argument all come from it.
            ctx.R6 = ctx.R0;
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R7 = Word(ctx.R13 + 80u);
            Write32(ctx.R13 + 84u, ctx.R0);
            ctx.R0 = ctx.R2;
            // R2 and R3 are shifted left 12 once and kept at SP+20 and SP+16, so each pass reuses
            // them. For example, R2 = 5 is stored as 20480.
            ctx.R0 = ctx.R0 << 12;
            Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 << 12;
            Write32(ctx.R13 + 16u, ctx.R0);
            // 22<<4 is 352, so R5 = R6 + 352 and the stores at R5+36, +40 and +44 land at R6+388,
            // +392 and +396. R5 is not changed inside the loop, so every pass writes the same
            // three words.
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;
            // Unshifted R1, R2 and R3 go to SP, SP+4 and SP+8. The sign tests below use these raw
            // values.
            Write32(ctx.R13, ctx.R1);
            Write32(ctx.R13 + 4u, ctx.R2);
            Write32(ctx.R13 + 8u, ctx.R3);
            // R4 counts passes from 0 and scales the 10-unit step taken off the first coordinate.
            ctx.R4 = 0u;
            ctx.R5 = ctx.R6 + ctx.R0;
        L_0228035A:
            Cycles += FetchCycles(0x02280340, 3, true)
                + FetchCycles(0x02280360, 1, true);
            NoteBlock(ctx, 0x0228035A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0228035A);
            // Loop head: R0 gets the running value R7 and R1 gets 10. The flag updates copy the
            // guest ADDS/MOVS and are not tested before the call.
            t0 = ctx.R7;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.C = t2 < t0;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R0 = t2;
            t0 = 10u;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.R1 = t0;
            Cycles += JumpCycles(0x020185E8, false);
            // LR is set to the return address with bit 0 set to mark Thumb. PushActiveCall records
            // this call site so an unwind can come back at L_02280362.
            ctx.R14 = 0x02280363u;
            PushActiveCall(0x02280362);
            FUN_020185E8(ctx);
            PopActiveCall();
            // If the callee leaves the scheduler unwinding and this site cannot take the resume,
            // the routine returns at once without the epilogue. The guest frame stays on the stack
            // for the later resume.
            if (IsUnwinding && !TryResumeAt(0x02280362)) return;
        L_02280362:
            Cycles += FetchCycles(0x02280360, 6, true);
            // FUN_020185E8's R1 result is parked at SP+12. It is needed as FUN_0200FBC4's third
            // argument and again as the table index, and R1 is overwritten before then.
            Write32(ctx.R13 + 12u, ctx.R1);
            Cycles += ReadWordCycles(0x0228043C);
            // Constant read from the literal pool at 0x0228043C. It is passed together with the
            // buffer at SP+24, which lies inside the 56-byte frame, and the parked result.
            ctx.R1 = 36185369u;
            ctx.R2 = Word(ctx.R13 + 12u);
            ctx.R0 = ctx.R13 + 24u;
            Cycles += JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x0228036Fu;
            PushActiveCall(0x0228036E);
            FUN_0200FBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0228036E)) return;
        L_0228036E:
            Cycles += FetchCycles(0x02280360, 9, true)
                + FetchCycles(0x02280380, 9, true);
            // Table lookup reads the word at secondArg + 4*result + 3704; a result of 3 reads
            // secondArg + 3716. That word goes to offset 8 of the object reached by two loads from
            // R6+156. The same object's address + 4 is then passed to FUN_0202E928.
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R1 = ctx.R0 + ctx.R1;
            Cycles += ReadWordCycles(0x02280440);
            ctx.R0 = 3704u;
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 156u;
            ctx.R1 = Word(ctx.R1);
            ctx.R1 = Word(ctx.R1);
            Write32(ctx.R1 + 8u, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 156u;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0);
            t0 = ctx.R0;
            t1 = 4u;
            t2 = t0 + t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.C = t2 < t0;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R0 = t2;
            Cycles += JumpCycles(0x0202E928, true);
            ctx.R14 = 0x02280393u;
            PushActiveCall(0x02280392);
            FUN_0202E928(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280392)) return;
        L_02280392:
            Cycles += FetchCycles(0x02280380, 7, true);
            // First coordinate is [SP] - 10*R4, so R1 = 100 on pass 2 gives 80. A signed
            // greater-than-zero result (Z clear and N equal to V) goes to L_022803B0, and zero or
            // negative falls through.
            ctx.R0 = 10u;
            ctx.R1 = ctx.R4;
            t0 = ctx.R0 * ctx.R1;
            ctx.R1 = t0;
            ctx.R0 = Word(ctx.R13);
            ctx.R0 = ctx.R0 - ctx.R1;
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 - t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.V = (((t0 ^ t1) & (t0 ^ t2)) >> 31) != 0u;
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Cycles += JumpCycles(0x022803B0, true);
                goto L_022803B0;
            }
            Cycles += FetchCycles(0x022803A0, 3, true);
            // Both branches shift the difference left 12, so 80 becomes 327680, and pass it to
            // FUN_020182C8. C takes bit 20, the last bit shifted out, just as guest LSLS #12 sets
            // it.
            t0 = ctx.R0 << 12;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R0 & 0x100000u) != 0u);
            ctx.R0 = t0;
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022803A7u;
            PushActiveCall(0x022803A6);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803A6)) return;
        L_022803A6:
            Cycles += FetchCycles(0x022803A0, 4, true);
            // Non-positive path: FUN_020182C8's result stays in R0 and R1 becomes 63<<24 for the
            // call to FUN_02019174.
            ctx.R1 = 63u;
            t0 = ctx.R1 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R1 & 0x100u) != 0u);
            ctx.R1 = t0;
            Cycles += JumpCycles(0x02019174, false);
            ctx.R14 = 0x022803AFu;
            PushActiveCall(0x022803AE);
            FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803AE)) return;
        L_022803AE:
            Cycles += FetchCycles(0x022803A0, 1, true);
            Cycles += JumpCycles(0x022803C0, true);
            goto L_022803C0;
        L_022803B0:
            Cycles += FetchCycles(0x022803A0, 3, true);
            t0 = ctx.R0 << 12;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R0 & 0x100000u) != 0u);
            ctx.R0 = t0;
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022803B7u;
            PushActiveCall(0x022803B6);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803B6)) return;
        L_022803B6:
            Cycles += FetchCycles(0x022803A0, 5, true);
            // Positive path swaps the roles: the result moves to R1 and R0 becomes 63<<24, then
            // FUN_02018F44 is called.
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R1 = t2;
            ctx.R0 = 63u;
            t0 = ctx.R0 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R0 & 0x100u) != 0u);
            ctx.R0 = t0;
            Cycles += JumpCycles(0x02018F44, false);
            ctx.R14 = 0x022803C1u;
            PushActiveCall(0x022803C0);
            FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803C0)) return;
        L_022803C0:
            Cycles += FetchCycles(0x022803C0, 2, true);
            // Both paths for a coordinate meet here. FUN_020189D8's R0 result is the value stored,
            // at R5+36 for the first coordinate.
            Cycles += JumpCycles(0x020189D8, false);
            ctx.R14 = 0x022803C5u;
            PushActiveCall(0x022803C4);
            FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803C4)) return;
        L_022803C4:
            Cycles += FetchCycles(0x022803C0, 4, true);
            Write32(ctx.R5 + 36u, ctx.R0);
            // Second coordinate uses the raw R2 at SP+4 for the sign test and the pre-shifted
            // SP+20 value for the call. Zero or negative (Z set or N different from V) takes
            // L_022803DE. The C set here is never tested.
            ctx.R0 = Word(ctx.R13 + 4u);
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 - t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.C = t0 >= t1;
            ctx.V = (((t0 ^ t1) & (t0 ^ t2)) >> 31) != 0u;
            if (ctx.Z || (ctx.N != ctx.V)) {
                Cycles += JumpCycles(0x022803DE, true);
                goto L_022803DE;
            }
            Cycles += FetchCycles(0x022803C0, 3, true);
            // Positive R2: the shifted value passes through FUN_020182C8 and then becomes
            // FUN_02018F44's R1, with R0 set to 63<<24.
            ctx.R0 = Word(ctx.R13 + 20u);
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022803D3u;
            PushActiveCall(0x022803D2);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803D2)) return;
        L_022803D2:
            Cycles += FetchCycles(0x022803C0, 5, true);
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R1 = t2;
            ctx.R0 = 63u;
            t0 = ctx.R0 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R0 & 0x100u) != 0u);
            ctx.R0 = t0;
            Cycles += JumpCycles(0x02018F44, false);
            ctx.R14 = 0x022803DDu;
            PushActiveCall(0x022803DC);
            FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803DC)) return;
        L_022803DC:
            Cycles += FetchCycles(0x022803C0, 1, true);
            Cycles += JumpCycles(0x022803EC, true);
            goto L_022803EC;
        L_022803DE:
            Cycles += FetchCycles(0x022803C0, 1, true)
                + FetchCycles(0x022803E0, 2, true);
            // Zero or negative R2: same shifted value, but FUN_02019174 receives it in R0 and gets
            // 63<<24 in R1.
            ctx.R0 = Word(ctx.R13 + 20u);
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022803E5u;
            PushActiveCall(0x022803E4);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803E4)) return;
        L_022803E4:
            Cycles += FetchCycles(0x022803E0, 4, true);
            ctx.R1 = 63u;
            t0 = ctx.R1 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R1 & 0x100u) != 0u);
            ctx.R1 = t0;
            Cycles += JumpCycles(0x02019174, false);
            ctx.R14 = 0x022803EDu;
            PushActiveCall(0x022803EC);
            FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803EC)) return;
        L_022803EC:
            Cycles += FetchCycles(0x022803E0, 2, true);
            Cycles += JumpCycles(0x020189D8, false);
            ctx.R14 = 0x022803F1u;
            PushActiveCall(0x022803F0);
            FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803F0)) return;
        L_022803F0:
            Cycles += FetchCycles(0x022803E0, 4, true);
            // Result for the second coordinate, stored at R5+40. The third coordinate repeats the
            // pattern using the raw R3 at SP+8 and the shifted value at SP+16.
            Write32(ctx.R5 + 40u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8u);
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 - t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.C = t0 >= t1;
            ctx.V = (((t0 ^ t1) & (t0 ^ t2)) >> 31) != 0u;
            if (ctx.Z || (ctx.N != ctx.V)) {
                Cycles += JumpCycles(0x0228040A, true);
                goto L_0228040A;
            }
            Cycles += FetchCycles(0x022803E0, 3, true);
            ctx.R0 = Word(ctx.R13 + 16u);
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x022803FFu;
            PushActiveCall(0x022803FE);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x022803FE)) return;
        L_022803FE:
            Cycles += FetchCycles(0x022803E0, 1, true)
                + FetchCycles(0x02280400, 4, true);
            t0 = ctx.R0;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R1 = t2;
            ctx.R0 = 63u;
            t0 = ctx.R0 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R0 & 0x100u) != 0u);
            ctx.R0 = t0;
            Cycles += JumpCycles(0x02018F44, false);
            ctx.R14 = 0x02280409u;
            PushActiveCall(0x02280408);
            FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280408)) return;
        L_02280408:
            Cycles += FetchCycles(0x02280400, 1, true);
            Cycles += JumpCycles(0x02280418, true);
            goto L_02280418;
        L_0228040A:
            Cycles += FetchCycles(0x02280400, 3, true);
            ctx.R0 = Word(ctx.R13 + 16u);
            Cycles += JumpCycles(0x020182C8, false);
            ctx.R14 = 0x02280411u;
            PushActiveCall(0x02280410);
            FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280410)) return;
        L_02280410:
            Cycles += FetchCycles(0x02280400, 4, true);
            ctx.R1 = 63u;
            t0 = ctx.R1 << 24;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.C = ((ctx.R1 & 0x100u) != 0u);
            ctx.R1 = t0;
            Cycles += JumpCycles(0x02019174, false);
            ctx.R14 = 0x02280419u;
            PushActiveCall(0x02280418);
            FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280418)) return;
        L_02280418:
            Cycles += FetchCycles(0x02280400, 2, true);
            Cycles += JumpCycles(0x020189D8, false);
            ctx.R14 = 0x0228041Du;
            PushActiveCall(0x0228041C);
            FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0228041C)) return;
        L_0228041C:
            Cycles += FetchCycles(0x02280400, 2, true)
                + FetchCycles(0x02280420, 2, true);
            // Third result goes to R5+44. R0 then becomes R6 through ADDS #0, so FUN_020308E4
            // receives the object only after all three words are in place.
            Write32(ctx.R5 + 44u, ctx.R0);
            t0 = ctx.R6;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.C = t2 < t0;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R0 = t2;
            Cycles += JumpCycles(0x020308E4, true);
            ctx.R14 = 0x02280425u;
            PushActiveCall(0x02280424);
            FUN_020308E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280424)) return;
        L_02280424:
            Cycles += FetchCycles(0x02280420, 2, true);
            // Loop exit test is signed R7 < 10 (N different from V). With R7 = 7 at entry, the
            // body runs once with R4 = 0.
            t0 = ctx.R7;
            t1 = 10u;
            t2 = t0 - t1;
            ctx.N = (t2 >> 31) != 0u;
            ctx.Z = t2 == 0u;
            ctx.C = t0 >= t1;
            ctx.V = (((t0 ^ t1) & (t0 ^ t2)) >> 31) != 0u;
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles(0x02280436, true);
                goto L_02280436;
            }
            Cycles += FetchCycles(0x02280420, 4, true);
            // FUN_020185E8 is called again with (R7, 10). This time its R0 result becomes the new
            // running value and R4 is incremented before jumping back to the loop head.
            t0 = ctx.R7;
            t1 = 0u;
            t2 = t0 + t1;
            ctx.C = t2 < t0;
            ctx.V = (((t0 ^ t2) & (t1 ^ t2)) >> 31) != 0u;
            ctx.R0 = t2;
            t0 = 10u;
            ctx.N = (t0 >> 31) != 0u;
            ctx.Z = t0 == 0u;
            ctx.R1 = t0;
            Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x02280431u;
            PushActiveCall(0x02280430);
            FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02280430)) return;
        L_02280430:
            Cycles += FetchCycles(0x02280420, 3, true);
            ctx.R7 = ctx.R0;
            ctx.R4 = ctx.R4 + 1u;
            Cycles += JumpCycles(0x0228035A, true);
            goto L_0228035A;
        L_02280436:
            Cycles += 1L + FetchCycles(0x02280420, 2, true);
            // Epilogue drops the 56-byte frame, pops R3–R7 and the saved LR into target, and
            // releases 24 bytes, leaving SP as it was at entry.
            ctx.R13 = ctx.R13 + 56u;
            t0 = ctx.R13;
            ctx.R3 = Read32(t0);
            ctx.R4 = Read32(t0 + 4u);
            ctx.R5 = Read32(t0 + 8u);
            ctx.R6 = Read32(t0 + 12u);
            ctx.R7 = Read32(t0 + 16u);
            target = Read32(t0 + 20u);
            Cycles -= SequentialSaving(t0, 6, false);
            ctx.R13 = t0 + 24u;
            Cycles += JumpCycles(target, (target & 1u) != 0u);
            // Normal return: target matches the entry LR. L_Exit copies target bit 0 into CPSR bit
            // 5, the Thumb state.
            if ((target & ~1u) == _ract) goto L_Exit;
            // A popped address naming a label in this routine continues there instead of leaving.
            switch (target & ~1u) {
                case 0x0228035A: goto L_0228035A;
                case 0x022803B0: goto L_022803B0;
                case 0x022803C0: goto L_022803C0;
                case 0x022803DE: goto L_022803DE;
                case 0x022803EC: goto L_022803EC;
                case 0x0228040A: goto L_0228040A;
                case 0x02280418: goto L_02280418;
                case 0x02280436: goto L_02280436;
                default: break;
            }
            // Unsigned subtraction lets one compare cover 0x02280336 to 0x02280443, since a target
            // below the start wraps to a huge value. An in-range target with no label throws
            // JumpError, citing the pop at 0x02280438.
            if ((target & ~1u) - 0x02280336u < 270u) throw JumpError(nameof(OV3_FUN_02280334), 0x02280438u, target);
            // Any other target runs through IndirectJump. TailJump then gets the R14 from before
            // that jump together with _ract.
            saved = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, saved, _ract);
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~32u | (target & 1u) << 5), 255);
        }
    }
}
