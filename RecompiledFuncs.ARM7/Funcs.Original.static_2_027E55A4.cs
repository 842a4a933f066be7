/*
 * Enters the FUN_027E559C loop body at 0x027E55A4, starting directly with the FUN_037FE584 call.
 * It skips the R4 < 2 check and keeps no lr_entry. The result is saved at SP+20, and the R11 test
 * picks either the clearing path with its record-building calls or a direct FUN_037FE598 call.
 * Both end by incrementing R7 and continuing in FUN_027E56B8.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void static_2_027E55A4(RecompContext ctx) {
            Recomp.NoteEntry(0x027E55A4U);
            // The resume addresses are tested in order, and the first one TakePendingResume
            // accepts decides the label where a resumed run continues.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E55A8U)) {
                    goto L_027E55A8;
                }
                if (Recomp.TakePendingResume(0x027E5618U)) {
                    goto L_027E5618;
                }
                if (Recomp.TakePendingResume(0x027E5620U)) {
                    goto L_027E5620;
                }
                if (Recomp.TakePendingResume(0x027E562CU)) {
                    goto L_027E562C;
                }
                if (Recomp.TakePendingResume(0x027E5668U)) {
                    goto L_027E5668;
                }
                if (Recomp.TakePendingResume(0x027E5680U)) {
                    goto L_027E5680;
                }
                if (Recomp.TakePendingResume(0x027E5684U)) {
                    goto L_027E5684;
                }
                if (Recomp.TakePendingResume(0x027E5698U)) {
                    goto L_027E5698;
                }
                if (Recomp.TakePendingResume(0x027E56ACU)) {
                    goto L_027E56AC;
                }
                if (Recomp.TakePendingResume(0x027E56B0U)) {
                    goto L_027E56B0;
                }
                if (Recomp.TakePendingResume(0x027E56B4U)) {
                    goto L_027E56B4;
                }
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x027E55A4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027E55A4U);
            }
            Scheduler.Cycles += 4;
            // R14 is set to the address after the call, and the same address is pushed as the
            // active call. If an unwind stops inside FUN_037FE584 and TryResumeAt refuses
            // 0x027E55A8, this method returns without running the rest.
            ctx.R14 = 0x027E55A8U;
            Recomp.PushActiveCall(0x027E55A8U);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E55A8U)) {
                    return;
                }
            }
        L_027E55A8:
            Scheduler.Cycles += 36;
            // R1 = R8 + 256, so the halfword tested against R11 sits at R8 + 386. R1 is kept for
            // the write-back after the bits are cleared.
            ctx.R1 = ctx.R8 + 256;
            ctx.R2 = Loads.Halfword(ctx.R1 + 130);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            var  testResult = ctx.R2 & ctx.R11;
            ctx.N = (int)testResult < 0;
            ctx.Z = testResult     == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E56B0;
            }
            Scheduler.Cycles += 160;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R4 = 1;
            // R0 becomes the sum of the words at SP+12 and SP+16, the first argument for
            // FUN_037FE878.
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R3 = Loads.Word(ctx.R13 + 4);
            ctx.R3 = Shifter.LSL(ctx.R4, ctx.R3 & 255);
            ctx.R3 = ctx.R3 << 16;
            ctx.R5 = ctx.R5 | ctx.R3 >> 16;
            // R3 holds ~R11 in its top half, so R3 >> 16 is the low 16 bits of ~R11. The same mask
            // clears R11's bits in the halfword at R8+386 and, a few lines later, in the one at
            // R8+134.
            ctx.R3 = ~ctx.R11;
            ctx.R3 = ctx.R3 << 16;
            ctx.R2 = ctx.R2 & ctx.R3 >> 16;
            Memory.Write16(ctx.R1 + 130, (ushort)ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R4 = Loads.Halfword(ctx.R8 + 134);
            // R2 = R8 + 8 * (word at SP+4), the start of an 8-byte entry. For example, with 3
            // there, the two zero words go to R8+1872 and R8+1876.
            ctx.R2 = ctx.R8 + (ctx.R1 << 3);
            ctx.R1 = ctx.R4 & ctx.R3 >> 16;
            Memory.Write16(ctx.R8 + 134, (ushort)ctx.R1);
            ctx.R1 = 0;
            Memory.Write32(ctx.R2 + 1848, ctx.R1);
            ctx.R4 = 6;
            Memory.Write32(ctx.R2 + 1852, ctx.R1);
            // FUN_037FE878 receives R0 = the stack sum, R1 = 0 and R2 = 6. R4 is also left holding
            // 6.
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5618U;
            Recomp.PushActiveCall(0x027E5618U);
            Funcs.FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E5618U)) {
                    return;
                }
            }
        L_027E5618:
            Scheduler.Cycles += 10;
            // Reloads the FUN_037FE584 result from SP+20 as FUN_037FE598's argument.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5620U;
            Recomp.PushActiveCall(0x027E5620U);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E5620U)) {
                    return;
                }
            }
        L_027E5620:
            Scheduler.Cycles += 8;
            var modeLhs  = ctx.R10;
            const uint modeRhs = 1;
            var modeResult = modeLhs - modeRhs;
            ctx.N = (int)modeResult < 0;
            ctx.Z = modeResult     == 0;
            ctx.C = modeLhs >= modeRhs;
            ctx.V = (int)((modeLhs ^ modeRhs) & (modeLhs ^ modeResult)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E5684;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E562CU;
            Recomp.PushActiveCall(0x027E562CU);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E562CU)) {
                    return;
                }
            }
        L_027E562C:
            Scheduler.Cycles += 134;
            // The old R4 moves to R2, and FUN_038050B8's returned R0 becomes the record base in
            // R4. The record then receives halfwords 8 at offset 0, 0 at offset 2 and 9 at offset
            // 8.
            ctx.R2 = ctx.R4;
            ctx.R4 = ctx.R0;
            ctx.R0 = 8;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = 0;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = 9;
            Memory.Write16(ctx.R4 + 8, (ushort)ctx.R0);
            // The low halves of the words at SP+8 and SP+4 are stored at record offsets 18 and 16.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R4 + 10;
            Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write16(ctx.R4 + 16, (ushort)ctx.R0);
            // FUN_037FE90C is called with R0 = SP+24, R1 = record + 10 and R2 = the old R4.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5668U;
            Recomp.PushActiveCall(0x027E5668U);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E5668U)) {
                    return;
                }
            }
        L_027E5668:
            Scheduler.Cycles += 56;
            // Copies the halfwords at R8+48 and R8+50 into record offsets 44 and 46, then passes
            // the record base in R0 to FUN_0380506C.
            ctx.R1 = Loads.Halfword(ctx.R8 + 48);
            ctx.R0 = ctx.R4;
            Memory.Write16(ctx.R4 + 44, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R8 + 50);
            Memory.Write16(ctx.R4 + 46, (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5680U;
            Recomp.PushActiveCall(0x027E5680U);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E5680U)) {
                    return;
                }
            }
        L_027E5680:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L_027E5698;
        L_027E5684:
            Scheduler.Cycles += 20;
            ctx.R1 = ctx.R7 << 16;
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R2 = ctx.R13 + 24;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E5698U;
            Recomp.PushActiveCall(0x027E5698U);
            Funcs.FUN_027E56E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E5698U)) {
                    return;
                }
            }
        L_027E5698:
            Scheduler.Cycles += 8;
            // CMP R6, #0. A zero R6 skips FUN_027E840C. Otherwise that call gets the low 16 bits
            // of R11 in R0.
            var flagLhs  = ctx.R6;
            const uint flagRhs = 0;
            var flagResult = flagLhs - flagRhs;
            ctx.N = (int)flagResult < 0;
            ctx.Z = flagResult     == 0;
            ctx.C = flagLhs >= flagRhs;
            ctx.V = (int)((flagLhs ^ flagRhs) & (flagLhs ^ flagResult)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E56B4;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R11 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E56ACU;
            Recomp.PushActiveCall(0x027E56ACU);
            Funcs.FUN_027E840C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E56ACU)) {
                    return;
                }
            }
        L_027E56AC:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L_027E56B4;
        L_027E56B0:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E56B4U;
            Recomp.PushActiveCall(0x027E56B4U);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x027E56B4U)) {
                    return;
                }
            }
        L_027E56B4:
            Scheduler.Cycles += 4;
            // R7 is advanced, and FUN_027E56B8 then compares it with 16.
            ctx.R7 = ctx.R7 + 1;
            Funcs.FUN_027E56B8(ctx);
        }
    }
}
