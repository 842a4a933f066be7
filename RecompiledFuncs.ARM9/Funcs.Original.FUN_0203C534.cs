/*
 * Runs the Thumb routine at 0x0203C534 on the CPU state held in RecompContext. It saves R4–R7 and
 * LR, reserves a 100-byte stack frame, and passes its two inputs (R0, R1) to a fixed chain of
 * twenty calls, along with frame slots, literal constants and one global word. Each call site has
 * a label. A pending resume on entry jumps straight to the matching label, and after a call an
 * unwinding that this site does not accept makes the method return at once. Fetch, literal-load,
 * jump and stack-transfer cycles are added to Scheduler.Cycles as it goes. The epilogue restores
 * registers and returns, or dispatches when the popped return address differs from the one seen on
 * entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs arrive in ctx.R0 and ctx.R1, and the caller's return address in ctx.R14. R4–R7
        /// and R13 are read back before the final return. R0–R3 and the flags hold whatever the
        /// last callee and flag updates left.
        /// </summary>
        public static void FUN_0203C534(RecompContext ctx) {
            Recomp.NoteEntry(0x0203C534);
            // The caller's return address with bit 0 (the Thumb bit) cleared. The epilogue
            // compares the popped LR against it to choose between a plain return and a redirected
            // jump.
            uint nextPc = ctx.R14 & 0xFFFFFFFE;
            // Each call-site address is offered in order, and the first one TakePendingResume
            // accepts jumps past that call, skipping the prologue. So the frame and R4–R7 must
            // already be as they were when that call was made. If none matches, execution falls
            // through to a full run from the entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203C542)) goto R203C542;
                if (Recomp.TakePendingResume(0x0203C546)) goto R203C546;
                if (Recomp.TakePendingResume(0x0203C550)) goto R203C550;
                if (Recomp.TakePendingResume(0x0203C55C)) goto R203C55C;
                if (Recomp.TakePendingResume(0x0203C562)) goto R203C562;
                if (Recomp.TakePendingResume(0x0203C56C)) goto R203C56C;
                if (Recomp.TakePendingResume(0x0203C576)) goto R203C576;
                if (Recomp.TakePendingResume(0x0203C586)) goto R203C586;
                if (Recomp.TakePendingResume(0x0203C590)) goto R203C590;
                if (Recomp.TakePendingResume(0x0203C598)) goto R203C598;
                if (Recomp.TakePendingResume(0x0203C59E)) goto R203C59E;
                if (Recomp.TakePendingResume(0x0203C5A4)) goto R203C5A4;
                if (Recomp.TakePendingResume(0x0203C5B2)) goto R203C5B2;
                if (Recomp.TakePendingResume(0x0203C5B8)) goto R203C5B8;
                if (Recomp.TakePendingResume(0x0203C5C4)) goto R203C5C4;
                if (Recomp.TakePendingResume(0x0203C5CA)) goto R203C5CA;
                if (Recomp.TakePendingResume(0x0203C5D0)) goto R203C5D0;
                if (Recomp.TakePendingResume(0x0203C5D6)) goto R203C5D6;
                if (Recomp.TakePendingResume(0x0203C5DC)) goto R203C5DC;
                if (Recomp.TakePendingResume(0x0203C5E2)) goto R203C5E2;
            }
            // Fetch cost is split by the 0x20-aligned address each halfword falls in. Six
            // halfwords from 0x0203C534 to 0x0203C53F fall in the line at 0x0203C520, and the last
            // halfword of the first call instruction falls at 0x0203C540.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C520, 6, thumb: true) + CPUTiming.FetchCycles(0x0203C540, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x0203C534);
            // Pending scheduler events are serviced before any register is pushed, with 0x0203C534
            // given as the current address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203C534);
            uint entrySp = ctx.R13;
            // PUSH {R4-R7, LR} places the lowest register at the lowest address. With SP = 0x1000,
            // R4 goes to 0x0FEC and LR to 0x0FFC, and SP ends at 0x0FEC.
            uint pushBase = entrySp - 20u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R7);
            Memory.Write32(pushBase + 16, ctx.R14);
            // The five word writes are back to back, so CPUTiming.SequentialSaving returns a
            // credit that is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = entrySp - 20u;
            // Reserves 100 bytes of locals. The slots used below sit at SP+0, +12, +24, +36, +64,
            // +76 and +88. Each has 12 bytes before the next slot or the saved registers, except
            // SP+36, which has 28 bytes up to SP+64.
            ctx.R13 = ctx.R13 - 100;
            // The first input is kept in R5 until it is passed as R2 to the first FUN_020B28D8
            // call.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5E8);
            // The value of the literal word at 0x0203C5E8 is written in directly. ReadWordCycles
            // above still charges for the load.
            ctx.R0 = 34593265u;
            uint src1 = ctx.R1;
            uint imm1 = 0u;
            // ADDS Rd, Rs, #0 acts as a flag-setting move. With a zero immediate the sum equals
            // the source, so C and V always come out false, and N and Z follow the value. Here the
            // second input is copied into R4 and kept there until the second FUN_020B28D8 call.
            uint res1 = src1 + imm1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < src1;
            ctx.V = (int)((src1 ^ res1) & (imm1 ^ res1)) < 0;
            ctx.R4 = res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057A40, thumb: true);
            // LR is set to the return site with bit 0 set for Thumb. The same site, without bit 0,
            // is recorded as the active call and serves as the label for resuming.
            ctx.R14 = 0x0203C543;
            Recomp.PushActiveCall(0x0203C542);
            Funcs.FUN_02057A40(ctx);
            Recomp.PopActiveCall();
            // If an unwinding is in progress and TryResumeAt does not accept this site, the method
            // returns at once. The 120 bytes below the entry SP stay allocated and R4–R7 are not
            // restored.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C542)) return;
            R203C542:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C540, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, thumb: true);
            ctx.R14 = 0x0203C547;
            Recomp.PushActiveCall(0x0203C546);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C546)) return;
            R203C546:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C540, 5, thumb: true);
            // R6 holds the address of the SP+88 slot through to the last call. The callee receives
            // in R1 the R0 result of FUN_020B2EE0, which itself was handed the R0 result of
            // FUN_02057A40.
            ctx.R6 = ctx.R13 + 88u;
            ctx.R1 = ctx.R0;
            uint src2 = ctx.R6;
            uint imm2 = 0u;
            uint res2 = src2 + imm2;
            ctx.N = (int)res2 < 0;
            ctx.Z = res2 == 0;
            ctx.C = res2 < src2;
            ctx.V = (int)((src2 ^ res2) & (imm2 ^ res2)) < 0;
            ctx.R0 = res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2590, thumb: true);
            ctx.R14 = 0x0203C551;
            Recomp.PushActiveCall(0x0203C550);
            Funcs.FUN_020B2590(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C550)) return;
            R203C550:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C540, 6, thumb: true);
            // R7 holds the SP+76 slot. The next call receives it in R0 with the SP+88 slot in R1,
            // and it is passed again as R3 to FUN_02038B3C.
            ctx.R7 = ctx.R13 + 76u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5EC);
            // The literal at 0x0203C5EC is used three times in this routine, each time as R2
            // alongside the SP+88 slot in R1.
            ctx.R2 = 34593282u;
            ctx.R0 = ctx.R7;
            uint src3 = ctx.R6;
            uint imm3 = 0u;
            uint res3 = src3 + imm3;
            ctx.N = (int)res3 < 0;
            ctx.Z = res3 == 0;
            ctx.C = res3 < src3;
            ctx.V = (int)((src3 ^ res3) & (imm3 ^ res3)) < 0;
            ctx.R1 = res3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, thumb: true);
            ctx.R14 = 0x0203C55D;
            Recomp.PushActiveCall(0x0203C55C);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C55C)) return;
            R203C55C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C540, 2, thumb: true) + CPUTiming.FetchCycles(0x0203C560, 1, thumb: true);
            // The SP+64 slot is set up here. The two FUN_020B28D8 calls that follow each give it a
            // different literal in R1, the first with the first input in R2 and the second with
            // the second input in R2.
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8C, thumb: true);
            ctx.R14 = 0x0203C563;
            Recomp.PushActiveCall(0x0203C562);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C562)) return;
            R203C562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C560, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5F0);
            ctx.R1 = 34593290u;
            ctx.R0 = ctx.R13 + 64u;
            uint src4 = ctx.R5;
            uint imm4 = 0u;
            uint res4 = src4 + imm4;
            ctx.N = (int)res4 < 0;
            ctx.Z = res4 == 0;
            ctx.C = res4 < src4;
            ctx.V = (int)((src4 ^ res4) & (imm4 ^ res4)) < 0;
            ctx.R2 = res4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, thumb: true);
            ctx.R14 = 0x0203C56D;
            Recomp.PushActiveCall(0x0203C56C);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C56C)) return;
            R203C56C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C560, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5F4);
            ctx.R1 = 34593293u;
            ctx.R0 = ctx.R13 + 64u;
            uint src5 = ctx.R4;
            uint imm5 = 0u;
            uint res5 = src5 + imm5;
            ctx.N = (int)res5 < 0;
            ctx.Z = res5 == 0;
            ctx.C = res5 < src5;
            ctx.V = (int)((src5 ^ res5) & (imm5 ^ res5)) < 0;
            ctx.R2 = res5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, thumb: true);
            ctx.R14 = 0x0203C577;
            Recomp.PushActiveCall(0x0203C576);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C576)) return;
            R203C576:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C560, 5, thumb: true) + CPUTiming.FetchCycles(0x0203C580, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5F8);
            // R1 first gets the address from the literal at 0x0203C5F8. Loads.Word then replaces
            // it with the word stored there, so the callee receives that word's current value, not
            // the address.
            ctx.R1 = 35289072u;
            // R4 is reused for the SP+36 slot, since the second input is no longer needed. This
            // slot is passed again to FUN_0203961C and FUN_02038B5C.
            ctx.R4 = ctx.R13 + 36u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R4;
            // FUN_02038B3C receives the SP+36 slot, the global word, the SP+88 slot and the SP+76
            // slot, in R0 to R3 in that order.
            ctx.R2 = ctx.R6;
            uint src6 = ctx.R7;
            uint imm6 = 0u;
            uint res6 = src6 + imm6;
            ctx.N = (int)res6 < 0;
            ctx.Z = res6 == 0;
            ctx.C = res6 < src6;
            ctx.V = (int)((src6 ^ res6) & (imm6 ^ res6)) < 0;
            ctx.R3 = res6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, thumb: true);
            ctx.R14 = 0x0203C587;
            Recomp.PushActiveCall(0x0203C586);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C586)) return;
            R203C586:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C580, 5, thumb: true);
            // R5 is reused for the SP+24 slot. It is filled by FUN_020395E4 from the SP+64 slot,
            // then given to FUN_0203961C together with SP+36.
            ctx.R5 = ctx.R13 + 24u;
            uint src7 = ctx.R5;
            uint imm7 = 0u;
            uint res7 = src7 + imm7;
            ctx.N = (int)res7 < 0;
            ctx.Z = res7 == 0;
            ctx.C = res7 < src7;
            ctx.V = (int)((src7 ^ res7) & (imm7 ^ res7)) < 0;
            ctx.R0 = res7;
            ctx.R1 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020395E4, thumb: true);
            ctx.R14 = 0x0203C591;
            Recomp.PushActiveCall(0x0203C590);
            Funcs.FUN_020395E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C590)) return;
            R203C590:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C580, 4, thumb: true);
            ctx.R0 = ctx.R4;
            uint src8 = ctx.R5;
            uint imm8 = 0u;
            uint res8 = src8 + imm8;
            ctx.N = (int)res8 < 0;
            ctx.Z = res8 == 0;
            ctx.C = res8 < src8;
            ctx.V = (int)((src8 ^ res8) & (imm8 ^ res8)) < 0;
            ctx.R1 = res8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203961C, thumb: true);
            ctx.R14 = 0x0203C599;
            Recomp.PushActiveCall(0x0203C598);
            Funcs.FUN_0203961C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C598)) return;
            // Rest point after FUN_0203961C. From here the SP+24 slot and then the SP+36 slot are
            // each passed once more and not used again.
            R203C598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C580, 3, thumb: true);
            uint src9 = ctx.R5;
            uint imm9 = 0u;
            uint res9 = src9 + imm9;
            ctx.N = (int)res9 < 0;
            ctx.Z = res9 == 0;
            ctx.C = res9 < src9;
            ctx.V = (int)((src9 ^ res9) & (imm9 ^ res9)) < 0;
            ctx.R0 = res9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C59F;
            Recomp.PushActiveCall(0x0203C59E);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C59E)) return;
            R203C59E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C580, 1, thumb: true) + CPUTiming.FetchCycles(0x0203C5A0, 2, thumb: true);
            uint src10 = ctx.R4;
            uint imm10 = 0u;
            uint res10 = src10 + imm10;
            ctx.N = (int)res10 < 0;
            ctx.Z = res10 == 0;
            ctx.C = res10 < src10;
            ctx.V = (int)((src10 ^ res10) & (imm10 ^ res10)) < 0;
            ctx.R0 = res10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, thumb: true);
            ctx.R14 = 0x0203C5A5;
            Recomp.PushActiveCall(0x0203C5A4);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5A4)) return;
            R203C5A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5A0, 7, thumb: true);
            // R4 now holds the SP+12 slot, which FUN_020B29AC receives with the SP+88 slot, the
            // 0x0203C5EC literal and R3 = 0.
            ctx.R4 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5EC);
            ctx.R2 = 34593282u;
            ctx.R0 = ctx.R4;
            uint src11 = ctx.R6;
            uint imm11 = 0u;
            uint res11 = src11 + imm11;
            // C and V come from the zero-immediate add and so are false. N and Z are then set from
            // the zero loaded into R3, leaving N false and Z true before the call.
            ctx.C = res11 < src11;
            ctx.V = (int)((src11 ^ res11) & (imm11 ^ res11)) < 0;
            ctx.R1 = res11;
            uint zero11 = 0u;
            ctx.N = (int)zero11 < 0;
            ctx.Z = zero11 == 0;
            ctx.R3 = zero11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B29AC, thumb: true);
            ctx.R14 = 0x0203C5B3;
            Recomp.PushActiveCall(0x0203C5B2);
            Funcs.FUN_020B29AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5B2)) return;
            R203C5B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5A0, 3, thumb: true);
            uint src12 = ctx.R4;
            uint imm12 = 0u;
            uint res12 = src12 + imm12;
            ctx.N = (int)res12 < 0;
            ctx.Z = res12 == 0;
            ctx.C = res12 < src12;
            ctx.V = (int)((src12 ^ res12) & (imm12 ^ res12)) < 0;
            ctx.R0 = res12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C5B9;
            Recomp.PushActiveCall(0x0203C5B8);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5B8)) return;
            R203C5B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5A0, 4, thumb: true) + CPUTiming.FetchCycles(0x0203C5C0, 2, thumb: true);
            // R4 now holds SP itself, the lowest slot, which is filled the same way as the SP+76
            // slot before it is passed to FUN_020B27D8.
            ctx.R4 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C5EC);
            ctx.R2 = 34593282u;
            ctx.R0 = ctx.R4;
            uint src13 = ctx.R6;
            uint imm13 = 0u;
            uint res13 = src13 + imm13;
            ctx.N = (int)res13 < 0;
            ctx.Z = res13 == 0;
            ctx.C = res13 < src13;
            ctx.V = (int)((src13 ^ res13) & (imm13 ^ res13)) < 0;
            ctx.R1 = res13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, thumb: true);
            ctx.R14 = 0x0203C5C5;
            Recomp.PushActiveCall(0x0203C5C4);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5C4)) return;
            R203C5C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5C0, 3, thumb: true);
            uint src14 = ctx.R4;
            uint imm14 = 0u;
            uint res14 = src14 + imm14;
            ctx.N = (int)res14 < 0;
            ctx.Z = res14 == 0;
            ctx.C = res14 < src14;
            ctx.V = (int)((src14 ^ res14) & (imm14 ^ res14)) < 0;
            ctx.R0 = res14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8, thumb: true);
            ctx.R14 = 0x0203C5CB;
            Recomp.PushActiveCall(0x0203C5CA);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5CA)) return;
            R203C5CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5C0, 3, thumb: true);
            uint src15 = ctx.R4;
            uint imm15 = 0u;
            uint res15 = src15 + imm15;
            ctx.N = (int)res15 < 0;
            ctx.Z = res15 == 0;
            ctx.C = res15 < src15;
            ctx.V = (int)((src15 ^ res15) & (imm15 ^ res15)) < 0;
            ctx.R0 = res15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C5D1;
            Recomp.PushActiveCall(0x0203C5D0);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5D0)) return;
            R203C5D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5C0, 3, thumb: true);
            // FUN_020B2560 receives each of the slots at SP+24, SP+12, SP, SP+64, SP+76 and SP+88
            // exactly once, each after its last other use. The last three are done in that order.
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C5D7;
            Recomp.PushActiveCall(0x0203C5D6);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5D6)) return;
            R203C5D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5C0, 3, thumb: true);
            uint src16 = ctx.R7;
            uint imm16 = 0u;
            uint res16 = src16 + imm16;
            ctx.N = (int)res16 < 0;
            ctx.Z = res16 == 0;
            ctx.C = res16 < src16;
            ctx.V = (int)((src16 ^ res16) & (imm16 ^ res16)) < 0;
            ctx.R0 = res16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C5DD;
            Recomp.PushActiveCall(0x0203C5DC);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5DC)) return;
            R203C5DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C5C0, 2, thumb: true) + CPUTiming.FetchCycles(0x0203C5E0, 1, thumb: true);
            uint src17 = ctx.R6;
            uint imm17 = 0u;
            uint res17 = src17 + imm17;
            ctx.N = (int)res17 < 0;
            ctx.Z = res17 == 0;
            ctx.C = res17 < src17;
            ctx.V = (int)((src17 ^ res17) & (imm17 ^ res17)) < 0;
            ctx.R0 = res17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, thumb: true);
            ctx.R14 = 0x0203C5E3;
            Recomp.PushActiveCall(0x0203C5E2);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C5E2)) return;
            R203C5E2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203C5E0, 2, thumb: true);
            // Releasing the 100-byte frame makes SP point at the saved R4 again. This relies on
            // every callee leaving SP as it found it.
            ctx.R13 = ctx.R13 + 100u;
            uint restoreSp = ctx.R13;
            uint popBase = restoreSp;
            ctx.R4 = Memory.Read32(popBase + 0);
            ctx.R5 = Memory.Read32(popBase + 4);
            ctx.R6 = Memory.Read32(popBase + 8);
            ctx.R7 = Memory.Read32(popBase + 12);
            // The saved LR is not written back to R14. It is used only to decide where control
            // goes next.
            uint retAddr = Memory.Read32(popBase + 16);
            // The pop gets the same sequential-access credit as the push, computed for five reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            // SP returns to the value it had on entry.
            ctx.R13 = restoreSp + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, thumb: (retAddr & 1) != 0);
            // A match with nextPc means a plain return to the caller. Any other value is handled
            // as a jump.
            if ((retAddr & 0xFFFFFFFE) != nextPc) {
                // A target inside this routine, from just past the entry through the last literal
                // word ending at 0x0203C5FB, cannot be reached this way and raises an error naming
                // the POP at 0x0203C5E4.
                if ((retAddr & 0xFFFFFFFE) is >= 0x0203C536 and <= 0x0203C5FB) throw Recomp.JumpError(nameof(FUN_0203C534), 0x0203C5E4, retAddr);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                // After the indirect jump, TailJump is given the LR value from before that jump
                // and the address the caller expects to resume at.
                Recomp.TailJump(ctx, savedLr, nextPc);
            }
            // Only bit 5, the Thumb state bit, is replaced, taking its value from bit 0 of the
            // return address. All other CPSR bits pass through from the current value.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((retAddr & 1) << 5), 0xFF);
        }
    }
}
