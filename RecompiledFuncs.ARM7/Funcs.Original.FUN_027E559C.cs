/*
 * Runs one pass of a loop body over the guest ARM7 registers in ctx, with R7 as the counter and R8
 * as the base of a structure it edits. If R4 is below 2 (signed), it hands off to
 * static_2_027E553C instead. Otherwise it calls FUN_037FE584 and saves that result at SP+20. When
 * the halfword at R8+386 shares bits with R11, it clears those bits there and at R8+134, sets a
 * bit in R5, zeros an 8-byte entry and runs a chain of helper calls. Both branches pass the saved
 * result to FUN_037FE598, then add 1 to R7 and continue in FUN_027E56B8.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_027E559C(RecompContext ctx) {
            Recomp.NoteEntry(0x027E559CU);
            // This is R14 at entry with bit 0 (the Thumb flag) cleared. It is kept so the early
            // exit can pass it to TailJump along with the guest return address.
            var              lr_entry = ctx.R14 & 0xFFFFFFFEU;
            // After an unwind in the middle of a call, execution re-enters at the label just after
            // that call. Each TakePendingResume tests one resume address in order, and the first
            // match jumps there, skipping the cycle charge and the R4 check.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E55A8U)) goto L_027E55A8;
                if (Recomp.TakePendingResume(0x027E5618U)) goto L_027E5618;
                if (Recomp.TakePendingResume(0x027E5620U)) goto L_027E5620;
                if (Recomp.TakePendingResume(0x027E562CU)) goto L_027E562C;
                if (Recomp.TakePendingResume(0x027E5668U)) goto L_027E5668;
                if (Recomp.TakePendingResume(0x027E5680U)) goto L_027E5680;
                if (Recomp.TakePendingResume(0x027E5684U)) goto L_027E5684;
                if (Recomp.TakePendingResume(0x027E5698U)) goto L_027E5698;
                if (Recomp.TakePendingResume(0x027E56ACU)) goto L_027E56AC;
                if (Recomp.TakePendingResume(0x027E56B0U)) goto L_027E56B0;
                if (Recomp.TakePendingResume(0x027E56B4U)) goto L_027E56B4;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027E559CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E559CU);
            // CMP R4, #2 sets all four flags, and N != V below means R4 < 2 as signed values. For
            // example, R4 = 1 gives -1 with N set and V clear, so the early exit is taken. R4 = 2
            // gives Z with N clear, so the loop body runs.
            var      cmpLhs = ctx.R4;
            const uint cmpRhs = 2U;
            var      cmpResult = cmpLhs - cmpRhs;
            ctx.N = (int)cmpResult < (int)0;
            ctx.Z = cmpResult == 0U;
            ctx.C = cmpLhs     >= cmpRhs;
            ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < (int)0;
            uint returnAddress;
            // R14 is read before static_2_027E553C runs so the tail jump uses the return address
            // held at entry to the hand-off.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                returnAddress = ctx.R14;
                Funcs.static_2_027E553C(ctx);
                Recomp.TailJump(ctx, returnAddress, lr_entry);
                return;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // Each guest call sets R14 to the address of the next instruction and pushes it as the
            // active call. An unwind can then resume at the matching label. If unwinding and
            // TryResumeAt refuses that address, the method returns at once and touches no more
            // state.
            ctx.R14 = 0x027E55A8U;
            Recomp.PushActiveCall(0x027E55A8U);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E55A8U)) return;
        L_027E55A8:
            Scheduler.Cycles += 36;
            ctx.R1 = ctx.R8 + 0x100U;
            ctx.R2 = Loads.Halfword(ctx.R1 + 130);
            // The FUN_037FE584 result is parked at SP+20 because R0 is reused for FUN_037FE878's
            // first argument before FUN_037FE598 needs the result again.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            uint testResult   = ctx.R2 & ctx.R11;
            ctx.N = (int)testResult < 0;
            ctx.Z = testResult == 0U;
            // TST R2, R11. If no bit of R11 is set in the halfword at R8+386, nothing is cleared
            // and control jumps to L_027E56B0. That path calls FUN_037FE598 with R0 still
            // unchanged.
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E56B0;
            }
            Scheduler.Cycles += 160;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R4 = 1;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R3 = Loads.Word(ctx.R13 + 4);
            // Builds 1 << (low byte of the word at SP+4) and keeps only its low 16 bits before
            // ORing it into R5. For example, 3 adds bit 8. A shift of 16 to 31 leaves the low half
            // zero, so R5 is unchanged.
            ctx.R3 = Shifter.LSL(ctx.R4, ctx.R3 & 255);
            ctx.R3 = ctx.R3 << 16;
            ctx.R5 = ctx.R5 | ctx.R3 >> 16;
            ctx.R3 = ~ctx.R11;
            ctx.R3 = ctx.R3 << 16;
            ctx.R2 = ctx.R2 & ctx.R3 >> 16;
            Memory.Write16(ctx.R1 + 130, (ushort)ctx.R2);
            ctx.R1   = Loads.Word(ctx.R13 + 4);
            ctx.R4   = Loads.Halfword(ctx.R8 + 134);
            ctx.R2   = ctx.R8 + (ctx.R1 << 3);
            ctx.R1   = ctx.R4 & ctx.R3 >> 16;
            Memory.Write16(ctx.R8 + 134, (ushort)ctx.R1);
            ctx.R1 = 0;
            Memory.Write32(ctx.R2 + 1848, ctx.R1);
            ctx.R4 = 6;
            Memory.Write32(ctx.R2 + 1852, ctx.R1);
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5618U;
            Recomp.PushActiveCall(0x027E5618U);
            Funcs.FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5618U)) return;
        L_027E5618:
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5620U;
            Recomp.PushActiveCall(0x027E5620U);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5620U)) return;
        L_027E5620:
            Scheduler.Cycles += 8;
            // CMP R10, #1. Only R10 == 1 takes the path that fills a record obtained from
            // FUN_038050B8. Any other value goes to L_027E5684.
            var modeLhs  = ctx.R10;
            const uint modeRhs = 1U;
            var modeResult  = modeLhs - modeRhs;
            ctx.N = (int)modeResult < (int)0;
            ctx.Z = modeResult == 0U;
            ctx.C = modeLhs     >= modeRhs;
            ctx.V = (int)((modeLhs ^ modeRhs) & (modeLhs ^ modeResult)) < (int)0;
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
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E562CU)) return;
        L_027E562C:
            Scheduler.Cycles += 134;
            ctx.R2 = ctx.R4;
            ctx.R4 = ctx.R0;
            ctx.R0 = 8;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = 0;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = 9;
            Memory.Write16(ctx.R4 + 8, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R4 + 10U;
            Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write16(ctx.R4 + 16, (ushort)ctx.R0);
            ctx.R0 = ctx.R13 + 24U;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E5668U;
            Recomp.PushActiveCall(0x027E5668U);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5668U)) return;
        L_027E5668:
            Scheduler.Cycles += 56;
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
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5680U)) return;
        L_027E5680:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L_027E5698;
        L_027E5684:
            Scheduler.Cycles += 20;
            // This is the path for R10 != 1. It calls FUN_027E56E4 with R0 = 1, R1 = the low 16
            // bits of the counter R7, and R2 = SP+24.
            ctx.R1 = ctx.R7 << 16;
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R2 = ctx.R13 + 24U;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E5698U;
            Recomp.PushActiveCall(0x027E5698U);
            Funcs.FUN_027E56E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5698U)) return;
        L_027E5698:
            Scheduler.Cycles += 8;
            var flagLhs  = ctx.R6;
            const uint flagRhs = 0U;
            var flagResult  = flagLhs - flagRhs;
            ctx.N = (int)flagResult < (int)0;
            ctx.Z = flagResult == 0U;
            ctx.C = flagLhs     >= flagRhs;
            ctx.V = (int)((flagLhs ^ flagRhs) & (flagLhs ^ flagResult)) < (int)0;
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
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E56ACU)) return;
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
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E56B4U)) return;
        L_027E56B4:
            Scheduler.Cycles += 4;
            // Every path ends here. It adds 1 to R7 and continues in FUN_027E56B8, which compares
            // R7 with 16.
            ctx.R7 = ctx.R7 + 1U;
            Funcs.FUN_027E56B8(ctx);
        }
    }
}
