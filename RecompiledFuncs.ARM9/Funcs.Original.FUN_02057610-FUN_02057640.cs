/*
 * Two routines that run guest ARM9 Thumb code on a shared RecompContext. Each one pushes its
 * callee-saved registers and R14 to emulated memory and reserves a local frame. It then calls
 * other Funcs routines, passing arguments in R0/R1 and taking results in R0, and finally pops and
 * returns a value in R0. Each call is wrapped in PushActiveCall/PopActiveCall and followed by a
 * resume label, so a pending resume can re-enter after that call without redoing the prologue. On
 * exit, the popped return word either matches the entry R14 and returns normally, or is dispatched
 * as a jump.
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
        /// Function at 0x02057610.
        /// </summary>
        public static void FUN_02057610(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02057610);
            // Bit 0 is cleared so a Thumb return address such as 0x0205761b compares equal to the
            // popped word after the same masking at the exit check.
            uint returnAddr = ctx.R14 & 0xFFFFFFFE;
            // A pending resume jumps straight past the prologue to the label after the matching
            // call, so it relies on R13 and the frame already holding the values from the first
            // entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205761a)) goto resume_0205761a;
                if (Recomp.TakePendingResume(0x0205762c)) goto resume_0205762c;
                if (Recomp.TakePendingResume(0x02057630)) goto resume_02057630;
                if (Recomp.TakePendingResume(0x02057638)) goto resume_02057638;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057600, 5, true);
            Recomp.NoteBlock(ctx, 0x02057610);
            // Events are serviced once the accumulated cycle count reaches the scheduler's next
            // deadline, before any register is pushed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02057610);
            // Pushes R4 then R14: R4 lands at the lower address and R14 at +4, the order the
            // epilogue reads them back.
            uint oldSP = ctx.R13;
            uint newSP = oldSP - 8;
            Memory.Write32(newSP, ctx.R4);
            Memory.Write32(newSP + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, true);
            ctx.R13 = oldSP - 8;
            // A 16-byte frame. Words +0 and +8 later hold the first callee's result, and words +4
            // and +12 hold the caller's R0.
            ctx.R13 -= 16;
            // Copies R0 into R4 and sets flags as for adding zero, so C and V always end false.
            // For example, R0 = 0x80000000 gives N = 1 and Z = 0.
            uint add_op1 = ctx.R0;
            uint add_op2 = 0;
            uint add_result = add_op1 + add_op2;
            ctx.N = (int)add_result < 0;
            ctx.Z = add_result == 0;
            ctx.C = add_result < add_op1;
            ctx.V = (int)((add_op1 ^ add_result) & (add_op2 ^ add_result)) < 0;
            ctx.R4 = add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
            // The odd value marks a Thumb return to 0x0205761a, the same address given to
            // PushActiveCall and used as the resume label.
            ctx.R14 = 0x205761b;
            Recomp.PushActiveCall(0x0205761a);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this method returns early unless TryResumeAt accepts this return
            // point, in which case it continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205761a)) return;
            resume_0205761a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057600, 3, true) + CPUTiming.FetchCycles(0x02057620, 6, true);
            // R1 and then R0 receive the frame address, so the next callee gets a pointer to the
            // 16-byte frame.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            uint add_op1_0 = ctx.R1;
            uint add_op2_0 = 0;
            uint add_result_0 = add_op1_0 + add_op2_0;
            // Only C and V are set here. N and Z are overwritten by the zero load just below,
            // which leaves Z = 1 and N = 0.
            ctx.C = add_result_0 < add_op1_0;
            ctx.V = (int)((add_op1_0 ^ add_result_0) & (add_op2_0 ^ add_result_0)) < 0;
            ctx.R0 = add_result_0;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            uint ands_imm = 0;
            ctx.N = (int)ands_imm < 0;
            ctx.Z = ands_imm == 0;
            ctx.R1 = ands_imm;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x205762d;
            Recomp.PushActiveCall(0x0205762c);
            // Called with R0 = frame base and R1 = 0. Its R0 result goes straight into
            // FUN_020CA00C at the next call.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205762c)) return;
            resume_0205762c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057620, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ca00c, true);
            ctx.R14 = 0x2057631;
            Recomp.PushActiveCall(0x02057630);
            Funcs.FUN_020CA00C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057630)) return;
            resume_02057630:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057620, 4, true);
            uint add_op1_1 = ctx.R0;
            uint add_op2_1 = 0;
            uint add_result_1 = add_op1_1 + add_op2_1;
            ctx.N = (int)add_result_1 < 0;
            ctx.Z = add_result_1 == 0;
            ctx.C = add_result_1 < add_op1_1;
            ctx.V = (int)((add_op1_1 ^ add_result_1) & (add_op2_1 ^ add_result_1)) < 0;
            // The result of FUN_020CA00C becomes the second argument, and the caller's original R0
            // is reloaded from frame word +4 as the first.
            ctx.R1 = add_result_1;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
            ctx.R14 = 0x2057639;
            Recomp.PushActiveCall(0x02057638);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057638)) return;
            resume_02057638:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02057620, 3, true);
            // The method always returns 1 in R0, whatever FUN_020A4490 produced.
            uint ands_imm_0 = 1;
            ctx.N = (int)ands_imm_0 < 0;
            ctx.Z = ands_imm_0 == 0;
            ctx.R0 = ands_imm_0;
            // Releases the 16-byte frame first, so the pop reads the R4 and R14 words pushed in
            // the prologue.
            ctx.R13 = ctx.R13 + 16;
            uint addr = ctx.R13;
            uint popAddr = addr;
            ctx.R4 = Memory.Read32(popAddr);
            uint value = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            // When the popped target differs from the entry return address, a target inside this
            // method's own range raises JumpError. Any other target is taken as an indirect jump
            // followed by a tail jump back toward returnAddr.
            if ((value & 0xFFFFFFFE) != returnAddr)
            {
                if ((value & 0xFFFFFFFE) >= 0x02057612 && (value & 0xFFFFFFFE) < 0x0205763e) throw Recomp.JumpError("FUN_02057610", 0x0205763c, value);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, linkReg, returnAddr);
            }
            // Bit 0 of the return address is copied into CPSR bit 5 (0x20), the Thumb state bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (value & 0x1u) << 5, 0xFF);
        }

        /// <summary>
        /// Function at 0x02057640.
        /// </summary>
        public static void FUN_02057640(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02057640);
            uint returnAddr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205764a)) goto resume_0205764a;
                if (Recomp.TakePendingResume(0x0205765c)) goto resume_0205765c;
                if (Recomp.TakePendingResume(0x02057668)) goto resume_02057668;
                if (Recomp.TakePendingResume(0x02057670)) goto resume_02057670;
                if (Recomp.TakePendingResume(0x0205767e)) goto resume_0205767e;
                if (Recomp.TakePendingResume(0x02057684)) goto resume_02057684;
                if (Recomp.TakePendingResume(0x0205768c)) goto resume_0205768c;
                if (Recomp.TakePendingResume(0x02057694)) goto resume_02057694;
                if (Recomp.TakePendingResume(0x02057698)) goto resume_02057698;
                if (Recomp.TakePendingResume(0x020576a0)) goto resume_020576a0;
                if (Recomp.TakePendingResume(0x020576a8)) goto resume_020576a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057640, 5, true);
            Recomp.NoteBlock(ctx, 0x02057640);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02057640);
            uint oldSP = ctx.R13;
            // Pushes R4, R5, R6 and R14 in ascending order, 16 bytes in all, matching the four
            // reads in the epilogue.
            uint newSP = oldSP - 16;
            Memory.Write32(newSP, ctx.R4);
            Memory.Write32(newSP + 4, ctx.R5);
            Memory.Write32(newSP + 8, ctx.R6);
            Memory.Write32(newSP + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 4, true);
            ctx.R13 = oldSP - 16;
            // A 272-byte frame. Words +0 to +12 are filled below, and the 256 bytes from +16 up to
            // the saved registers are used as a buffer on one path.
            ctx.R13 -= 272;
            uint add_op1 = ctx.R0;
            uint add_op2 = 0;
            uint add_result = add_op1 + add_op2;
            ctx.N = (int)add_result < 0;
            ctx.Z = add_result == 0;
            ctx.C = add_result < add_op1;
            ctx.V = (int)((add_op1 ^ add_result) & (add_op2 ^ add_result)) < 0;
            ctx.R4 = add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
            ctx.R14 = 0x205764b;
            Recomp.PushActiveCall(0x0205764a);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205764a)) return;
            resume_0205764a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057640, 9, true);
            // R5 keeps the frame base so it can serve as R0 for both FUN_02032D04 calls.
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            uint add_op1_0 = ctx.R5;
            uint add_op2_0 = 0;
            uint add_result_0 = add_op1_0 + add_op2_0;
            ctx.C = add_result_0 < add_op1_0;
            ctx.V = (int)((add_op1_0 ^ add_result_0) & (add_op2_0 ^ add_result_0)) < 0;
            ctx.R0 = add_result_0;
            uint ands_imm = 0;
            ctx.N = (int)ands_imm < 0;
            ctx.Z = ands_imm == 0;
            ctx.R1 = ands_imm;
            // The caller's R0 (held in R4) is stored at +12 and +4. Word +4 is reloaded later as
            // the first argument of FUN_020A5B64 or FUN_020A4490.
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x205765d;
            Recomp.PushActiveCall(0x0205765c);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205765c)) return;
            resume_0205765c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057640, 2, true) + CPUTiming.FetchCycles(0x02057660, 4, true);
            // The first FUN_02032D04 result (R1 = 0) is kept in R4, and the second call is made
            // with R1 = 1.
            ctx.R4 = ctx.R0;
            uint add_op1_1 = ctx.R5;
            uint add_op2_1 = 0;
            uint add_result_1 = add_op1_1 + add_op2_1;
            ctx.C = add_result_1 < add_op1_1;
            ctx.V = (int)((add_op1_1 ^ add_result_1) & (add_op2_1 ^ add_result_1)) < 0;
            ctx.R0 = add_result_1;
            ctx.R1 = 1;
            uint ands_imm_0 = 1;
            ctx.N = (int)ands_imm_0 < 0;
            ctx.Z = ands_imm_0 == 0;
            // R5 = 1 is the default return value. It survives to the epilogue on the 0x02057698
            // path and is replaced only on the buffer path.
            ctx.R5 = ands_imm_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            ctx.R14 = 0x2057669;
            Recomp.PushActiveCall(0x02057668);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057668)) return;
            resume_02057668:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057660, 4, true);
            // The second FUN_02032D04 result is kept in R6, and the first result is passed to
            // FUN_020CA00C.
            ctx.R6 = ctx.R0;
            uint add_op1_2 = ctx.R4;
            uint add_op2_2 = 0;
            uint add_result_2 = add_op1_2 + add_op2_2;
            ctx.N = (int)add_result_2 < 0;
            ctx.Z = add_result_2 == 0;
            ctx.C = add_result_2 < add_op1_2;
            ctx.V = (int)((add_op1_2 ^ add_result_2) & (add_op2_2 ^ add_result_2)) < 0;
            ctx.R0 = add_result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ca00c, true);
            ctx.R14 = 0x2057671;
            Recomp.PushActiveCall(0x02057670);
            Funcs.FUN_020CA00C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057670)) return;
            resume_02057670:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057660, 2, true);
            // Compares R6 with FUN_020CA00C's result; N != V means R6 < R0 as signed values. For
            // example, R6 = 2 and R0 = 5 give 0xFFFFFFFD with N = 1 and V = 0, so it branches. R6
            // = 0x80000000 and R0 = 1 give N = 0 and V = 1, so it also branches.
            uint cmp_op1 = ctx.R6;
            uint cmp_op2 = ctx.R0;
            uint cmp_result = cmp_op1 - cmp_op2;
            ctx.N = (int)cmp_result < 0;
            ctx.V = (int)((cmp_op1 ^ cmp_op2) & (cmp_op1 ^ cmp_result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057698, true);
                goto resume_02057698;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057660, 5, true);
            // Otherwise R4 points at the 256-byte buffer at frame +16. The address constant in R1
            // comes from the word read at 0x020576b0 that is charged above.
            ctx.R4 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020576b0);
            ctx.R1 = 0x20ff384;
            uint add_op1_3 = ctx.R4;
            uint add_op2_3 = 0;
            uint add_result_3 = add_op1_3 + add_op2_3;
            ctx.N = (int)add_result_3 < 0;
            ctx.Z = add_result_3 == 0;
            ctx.C = add_result_3 < add_op1_3;
            ctx.V = (int)((add_op1_3 ^ add_result_3) & (add_op2_3 ^ add_result_3)) < 0;
            ctx.R0 = add_result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34, true);
            ctx.R14 = 0x205767f;
            Recomp.PushActiveCall(0x0205767e);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205767e)) return;
            resume_0205767e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057660, 1, true) + CPUTiming.FetchCycles(0x02057680, 2, true);
            uint add_op1_4 = ctx.R4;
            uint add_op2_4 = 0;
            uint add_result_4 = add_op1_4 + add_op2_4;
            ctx.N = (int)add_result_4 < 0;
            ctx.Z = add_result_4 == 0;
            ctx.C = add_result_4 < add_op1_4;
            ctx.V = (int)((add_op1_4 ^ add_result_4) & (add_op2_4 ^ add_result_4)) < 0;
            ctx.R0 = add_result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, true);
            ctx.R14 = 0x2057685;
            Recomp.PushActiveCall(0x02057684);
            // Called with only the buffer address. Its R0 result is added to R4 below to form the
            // destination for FUN_0200FBC4.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057684)) return;
            resume_02057684:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057680, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020576b4);
            // The second constant comes from the word at 0x020576b4. R0 becomes buffer plus the
            // value returned by FUN_0200FD20.
            ctx.R1 = 0x20ff3b9;
            uint add_op1_5 = ctx.R4;
            uint add_op2_5 = ctx.R0;
            uint add_result_5 = add_op1_5 + add_op2_5;
            ctx.N = (int)add_result_5 < 0;
            ctx.Z = add_result_5 == 0;
            ctx.C = add_result_5 < add_op1_5;
            ctx.V = (int)((add_op1_5 ^ add_result_5) & (add_op2_5 ^ add_result_5)) < 0;
            ctx.R0 = add_result_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, true);
            ctx.R14 = 0x205768d;
            Recomp.PushActiveCall(0x0205768c);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205768c)) return;
            resume_0205768c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057680, 4, true);
            // FUN_020A5B64 receives the caller's original R0 from +4 and the buffer in R1. Its
            // result becomes the return value.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint add_op1_6 = ctx.R4;
            uint add_op2_6 = 0;
            uint add_result_6 = add_op1_6 + add_op2_6;
            ctx.N = (int)add_result_6 < 0;
            ctx.Z = add_result_6 == 0;
            ctx.C = add_result_6 < add_op1_6;
            ctx.V = (int)((add_op1_6 ^ add_result_6) & (add_op2_6 ^ add_result_6)) < 0;
            ctx.R1 = add_result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);
            ctx.R14 = 0x2057695;
            Recomp.PushActiveCall(0x02057694);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057694)) return;
            resume_02057694:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057680, 2, true);
            ctx.R5 = ctx.R0;
            // This path skips the 0x02057698 block and goes straight to the shared epilogue label,
            // which also serves as a resume point.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020576a8, true);
            goto resume_020576a8;
            resume_02057698:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057680, 4, true);
            // Reached when R6 < R0: FUN_020C9F44 gets the first FUN_02032D04 result in R0 and the
            // second in R1.
            ctx.R0 = ctx.R4;
            uint add_op1_7 = ctx.R6;
            uint add_op2_7 = 0;
            uint add_result_7 = add_op1_7 + add_op2_7;
            ctx.N = (int)add_result_7 < 0;
            ctx.Z = add_result_7 == 0;
            ctx.C = add_result_7 < add_op1_7;
            ctx.V = (int)((add_op1_7 ^ add_result_7) & (add_op2_7 ^ add_result_7)) < 0;
            ctx.R1 = add_result_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9f44, true);
            ctx.R14 = 0x20576a1;
            Recomp.PushActiveCall(0x020576a0);
            Funcs.FUN_020C9F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020576a0)) return;
            resume_020576a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020576a0, 4, true);
            uint add_op1_8 = ctx.R0;
            uint add_op2_8 = 0;
            uint add_result_8 = add_op1_8 + add_op2_8;
            ctx.N = (int)add_result_8 < 0;
            ctx.Z = add_result_8 == 0;
            ctx.C = add_result_8 < add_op1_8;
            ctx.V = (int)((add_op1_8 ^ add_result_8) & (add_op2_8 ^ add_result_8)) < 0;
            ctx.R1 = add_result_8;
            // FUN_020C9F44's result is passed as R1, with the caller's original R0 as R0. On this
            // path R5 still holds 1.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, true);
            ctx.R14 = 0x20576a9;
            Recomp.PushActiveCall(0x020576a8);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020576a8)) return;
            resume_020576a8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020576a0, 3, true);
            uint add_op1_9 = ctx.R5;
            uint add_op2_9 = 0;
            uint add_result_9 = add_op1_9 + add_op2_9;
            ctx.N = (int)add_result_9 < 0;
            ctx.Z = add_result_9 == 0;
            ctx.C = add_result_9 < add_op1_9;
            ctx.V = (int)((add_op1_9 ^ add_result_9) & (add_op2_9 ^ add_result_9)) < 0;
            ctx.R0 = add_result_9;
            // Releases the 272-byte frame so the four pops read the words pushed in the prologue,
            // restoring R4 to R6 for the caller.
            ctx.R13 = ctx.R13 + 272;
            uint addr = ctx.R13;
            uint popAddr = addr;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            ctx.R6 = Memory.Read32(popAddr + 8);
            uint value = Memory.Read32(popAddr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = addr + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            if ((value & 0xFFFFFFFE) != returnAddr)
            {
                // A popped target equal to one of the two internal branch targets resumes there.
                // Any other target inside the method raises JumpError.
                if ((value & 0xFFFFFFFE) == 0x02057698) goto resume_02057698;
                if ((value & 0xFFFFFFFE) == 0x020576a8) goto resume_020576a8;
                if ((value & 0xFFFFFFFE) >= 0x02057642 && (value & 0xFFFFFFFE) < 0x020576b8) throw Recomp.JumpError("FUN_02057640", 0x020576ac, value);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, linkReg, returnAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (value & 0x1u) << 5, 0xFF);
        }
    }
}
