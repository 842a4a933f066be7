/*
 * Runs a guest Thumb routine at 0x02009D68 against the emulated register context. In that routine,
 * r0 points to a structure whose word at offset 4 holds flag bits, r1 is forwarded to a polling
 * call, and r2 is a pass count kept on the stack. On the first run it sets flag 0x2, polls
 * FUN_0200602C with 0xB until it returns nonzero, and calls itself with r1 = 0 and r2 = 1. Each
 * pass then sets flag 0x20, polls FUN_02006050 until its result is not negative, and waits for
 * flag 0x20 to clear between calls to FUN_02004984 and FUN_02004998. It returns 1 in r0 when the
 * word the structure's first word points to is zero, else 0. Cycle costs go to Scheduler
 * throughout, and the call return points and branch targets double as labels a pending resume can
 * re-enter.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0 to ctx.R2 and the result leaves in ctx.R0; R3 to R7 are saved
        /// on entry and reloaded from the stack before the return.
        /// </summary>
        public static void FUN_02009D68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02009D68);
            // Expected return address with bit 0 cleared; the epilogue compares the popped return
            // address against it to pick the plain return over the dispatch switch.
            uint targetAddress = ctx.R14 & ~1u;
            // With a resume pending, control jumps straight to the first listed address that
            // TakePendingResume accepts, skipping the prologue and register saves below. The list
            // holds every call return point and branch target in the routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02009D88)) goto L_02009D88;
                if (Recomp.TakePendingResume(0x02009D90)) goto L_02009D90;
                if (Recomp.TakePendingResume(0x02009D96)) goto L_02009D96;
                if (Recomp.TakePendingResume(0x02009D9E)) goto L_02009D9E;
                if (Recomp.TakePendingResume(0x02009DA2)) goto L_02009DA2;
                if (Recomp.TakePendingResume(0x02009DAC)) goto L_02009DAC;
                if (Recomp.TakePendingResume(0x02009DB4)) goto L_02009DB4;
                if (Recomp.TakePendingResume(0x02009DB8)) goto L_02009DB8;
                if (Recomp.TakePendingResume(0x02009DC2)) goto L_02009DC2;
                if (Recomp.TakePendingResume(0x02009DCA)) goto L_02009DCA;
                if (Recomp.TakePendingResume(0x02009DD4)) goto L_02009DD4;
                if (Recomp.TakePendingResume(0x02009DDE)) goto L_02009DDE;
                if (Recomp.TakePendingResume(0x02009DE8)) goto L_02009DE8;
                if (Recomp.TakePendingResume(0x02009DEC)) goto L_02009DEC;
                if (Recomp.TakePendingResume(0x02009DF0)) goto L_02009DF0;
                if (Recomp.TakePendingResume(0x02009DFC)) goto L_02009DFC;
                if (Recomp.TakePendingResume(0x02009E02)) goto L_02009E02;
                if (Recomp.TakePendingResume(0x02009E08)) goto L_02009E08;
                if (Recomp.TakePendingResume(0x02009E0E)) goto L_02009E0E;
                if (Recomp.TakePendingResume(0x02009E16)) goto L_02009E16;
                if (Recomp.TakePendingResume(0x02009E28)) goto L_02009E28;
                if (Recomp.TakePendingResume(0x02009E30)) goto L_02009E30;
            }
            // Charges the entry block's fetch cost, then lets due scheduler events run before any
            // register or memory state changes, once Cycles has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D60, 9, true);
            Recomp.NoteBlock(ctx, 0x02009D68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009D68);
            // Pushes R3 to R7 and R14 as six words below R13, lowest address first, matching the
            // pop order in the epilogue; SequentialSaving is subtracted for the six consecutive
            // stores.
            uint stSavePoint = ctx.R13;
            uint stPtr = stSavePoint - 24;
            Memory.Write32(stPtr, ctx.R3);
            Memory.Write32(stPtr + 4, ctx.R4);
            Memory.Write32(stPtr + 8, ctx.R5);
            Memory.Write32(stPtr + 12, ctx.R6);
            Memory.Write32(stPtr + 16, ctx.R7);
            Memory.Write32(stPtr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stPtr, 6, true);
            ctx.R13 = stSavePoint - 24;
            //sub r13, r13, #0x8
            ctx.R13 = ctx.R13 - 8;
            //mov r5, r0
            ctx.R5 = ctx.R0;
            //add r4, r1, #0x0
            uint addi_rn = ctx.R1;
            const uint addi_imm = 0x0;
            uint addi_result = addi_rn + addi_imm;
            // Adding zero leaves the result equal to the operand, so C always comes out false and
            // V zero; only the register copy has an effect.
            ctx.C = addi_result < addi_rn;
            ctx.V = ((addi_rn ^ addi_result) & (addi_imm ^ addi_result)) >> 31 != 0;
            ctx.R4 = addi_result;
            //ldr r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 0X4);
            //mov r0, #0x2
            ctx.R0 = 0x2;
            //str r2, [r13, #0x0]
            Memory.Write32(ctx.R13, ctx.R2);
            //tst r1, r0
            uint tst_result = ctx.R1 & ctx.R0;
            // Bit 0x2 of the flags word at [r5+4] already set sends control straight to
            // 0x02009DAC, skipping the one-time setup, the polling and the nested call.
            ctx.Z = tst_result == 0;
            //bne 0x02009dac
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DAC, true);
                goto L_02009DAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D60, 3, true) + CPUTiming.FetchCycles(0x02009D80, 4, true);
            //ldr r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 0X4);
            //orr r0, r1
            uint orr_rd = ctx.R0;
            // Sets bit 0x2 before any polling, so the nested call made at 0x02009DA2 finds it set
            // and branches past this block.
            uint orr_result = orr_rd | ctx.R1;
            ctx.R0 = orr_result;
            //str r0, [r5, #0x4]
            Memory.Write32(ctx.R5 + 0X4, ctx.R0);
            //mov r0, #0xb
            ctx.R0 = 0xB;
            //mov r1, #0x1
            uint mov_result = 0x1;
            ctx.N = (mov_result >> 31) != 0;
            ctx.Z = mov_result == 0;
            ctx.R1 = mov_result;
            //bl 0x0200602c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200602C, true);
            // R14 gets the return address with bit 0 set to mark Thumb state; PushActiveCall and
            // TryResumeAt use the same address without that bit.
            ctx.R14 = 0x02009D89;
            Recomp.PushActiveCall(0x02009D88);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt returns false, this frame returns at once
            // without running the epilogue, so the saved registers are not reloaded here; a true
            // result continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009D88))
                return;
        L_02009D88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D80, 2, true);
            //cmp r0, #0x0
            uint cmp_rn = ctx.R0;
            uint cmp_imm = 0x0;
            uint cmp_result = cmp_rn - cmp_imm;
            // Only Z is computed for this compare; a nonzero result from FUN_0200602C skips the
            // retry loop, and zero enters it.
            ctx.Z = cmp_result == 0;
            //bne 0x02009da2
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DA2, true);
                goto L_02009DA2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D80, 2, true);
            //mov r6, #0x32
            ctx.R6 = 0x32;
            //mov r7, #0xb
            ctx.R7 = 0xB;
        // Retry loop: calls FUN_02004A00 with 0x32, then FUN_0200602C with 0xB and 1, and repeats
        // until that returns nonzero. R6 and R7 carry the two constants across the calls.
        L_02009D90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D80, 3, true);
            // Loop heads record the block and check the scheduler on every entry, so a long spin
            // still lets events run.
            Recomp.NoteBlock(ctx, 0x02009D90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009D90);
            //add r0, r6, #0x0
            uint add_rn = ctx.R6;
            const uint add_imm = 0x0;
            uint add_result = add_rn + add_imm;
            ctx.N = (add_result >> 31) != 0;
            ctx.Z = add_result == 0;
            ctx.C = add_result < add_rn;
            ctx.V = ((add_rn ^ add_result) & (add_imm ^ add_result)) >> 31 != 0;
            ctx.R0 = add_result;
            //bl 0x02004a00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02009D97;
            Recomp.PushActiveCall(0x02009D96);
            Funcs.FUN_02004A00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009D96))
                return;
        L_02009D96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D80, 4, true);
            //add r0, r7, #0x0
            uint add_rn_1 = ctx.R7;
            const uint add_imm_1 = 0x0;
            uint add_result_1 = add_rn_1 + add_imm_1;
            ctx.C = add_result_1 < add_rn_1;
            ctx.V = ((add_rn_1 ^ add_result_1) & (add_imm_1 ^ add_result_1)) >> 31 != 0;
            ctx.R0 = add_result_1;
            //mov r1, #0x1
            uint mov_result_1 = 0x1;
            ctx.N = (mov_result_1 >> 31) != 0;
            ctx.Z = mov_result_1 == 0;
            ctx.R1 = mov_result_1;
            //bl 0x0200602c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200602C, true);
            ctx.R14 = 0x02009D9F;
            Recomp.PushActiveCall(0x02009D9E);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009D9E))
                return;
        L_02009D9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009D80, 1, true) + CPUTiming.FetchCycles(0x02009DA0, 1, true);
            //cmp r0, #0x0
            uint cmp_rn_1 = ctx.R0;
            uint cmp_imm_1 = 0x0;
            uint cmp_result_1 = cmp_rn_1 - cmp_imm_1;
            ctx.Z = cmp_result_1 == 0;
            //beq 0x02009d90
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009D90, true);
                goto L_02009D90;
            }
        // Calls this same routine with r0 = the structure, r1 = 0 and r2 = 1. Because bit 0x2 is
        // now set, the nested run jumps to 0x02009DAC and makes exactly one pass. Its r0 result is
        // dropped because r0 is reloaded at 0x02009DAC.
        L_02009DA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DA0, 5, true);
            //add r0, r5, #0x0
            uint add_rn_2 = ctx.R5;
            const uint add_imm_2 = 0x0;
            uint add_result_2 = add_rn_2 + add_imm_2;
            ctx.C = add_result_2 < add_rn_2;
            ctx.V = ((add_rn_2 ^ add_result_2) & (add_imm_2 ^ add_result_2)) >> 31 != 0;
            ctx.R0 = add_result_2;
            //mov r1, #0x0
            ctx.R1 = 0x0;
            //mov r2, #0x1
            uint mov_result_3 = 0x1;
            ctx.N = (mov_result_3 >> 31) != 0;
            ctx.Z = mov_result_3 == 0;
            ctx.R2 = mov_result_3;
            //bl 0x02009d68
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009D68, true);
            // R14 = 0x02009DAD becomes the nested call's targetAddress 0x02009DAC, so its epilogue
            // comes back here by the plain return path.
            ctx.R14 = 0x02009DAD;
            Recomp.PushActiveCall(0x02009DAC);
            Funcs.FUN_02009D68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DAC))
                return;
        // Calls FUN_02003BB8 with the structure's first word and 0x60, then FUN_02003BDC with
        // whatever R0 that call left; this runs once per invocation, before the passes.
        L_02009DAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DA0, 4, true);
            //ldr r0, [r5, #0x0]
            ctx.R0 = Loads.Word(ctx.R5);
            //mov r1, #0x60
            uint mov_result_4 = 0x60;
            ctx.N = (mov_result_4 >> 31) != 0;
            ctx.Z = mov_result_4 == 0;
            ctx.R1 = mov_result_4;
            //bl 0x02003bb8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8, false);
            ctx.R14 = 0x02009DB5;
            Recomp.PushActiveCall(0x02009DB4);
            Funcs.FUN_02003BB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DB4))
                return;
        L_02009DB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DA0, 2, true);
            //bl 0x02003bdc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BDC, false);
            ctx.R14 = 0x02009DB9;
            Recomp.PushActiveCall(0x02009DB8);
            Funcs.FUN_02003BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DB8))
                return;
        L_02009DB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DA0, 4, true) + CPUTiming.FetchCycles(0x02009DC0, 1, true);
            // Copies the word at 0x02113AA0 + 4 into the structure at offset 0x51C. Both constants
            // are loaded from literal words at 0x02009E34 and 0x02009E38, which is why
            // ReadWordCycles is charged for those addresses. R7 is also set to 0xB for the polling
            // loop.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009E34);
            //ldr r0, =0x02113aa0
            ctx.R0 = 0x02113AA0;
            //mov r7, #0xb
            ctx.R7 = 0xB;
            //ldr r1, [r0, #0x4]
            ctx.R1 = Loads.Word(ctx.R0 + 0X4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009E38);
            //ldr r0, =0x51c
            ctx.R0 = 0x51C;
            //str r1, [r5, r0]
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
        // Head of each pass: sets bit 0x20 in the flags word, which the wait at 0x02009DFC later
        // spins on. Passes restart here while the countdown at [sp] stays positive.
        L_02009DC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 4, true);
            Recomp.NoteBlock(ctx, 0x02009DC2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009DC2);
            //ldr r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 0X4);
            //mov r0, #0x20
            ctx.R0 = 0x20;
            //orr r0, r1
            uint orr_rd_1 = ctx.R0;
            uint orr_result_1 = orr_rd_1 | ctx.R1;
            ctx.R0 = orr_result_1;
            //str r0, [r5, #0x4]
            Memory.Write32(ctx.R5 + 0X4, ctx.R0);
        // Polls FUN_02006050 with r0 = 0xB from R7, r1 = the caller's r1 and r2 = 1 until it
        // returns a value that is not negative as a signed word.
        L_02009DCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 5, true);
            Recomp.NoteBlock(ctx, 0x02009DCA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009DCA);
            //mov r0, r7
            ctx.R0 = ctx.R7;
            //add r1, r4, #0x0
            uint add_rn_3 = ctx.R4;
            const uint add_imm_3 = 0x0;
            uint add_result_3 = add_rn_3 + add_imm_3;
            ctx.C = add_result_3 < add_rn_3;
            ctx.V = ((add_rn_3 ^ add_result_3) & (add_imm_3 ^ add_result_3)) >> 31 != 0;
            ctx.R1 = add_result_3;
            //mov r2, #0x1
            uint mov_result_5 = 0x1;
            ctx.N = (mov_result_5 >> 31) != 0;
            ctx.Z = mov_result_5 == 0;
            ctx.R2 = mov_result_5;
            //bl 0x02006050
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            ctx.R14 = 0x02009DD5;
            Recomp.PushActiveCall(0x02009DD4);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DD4))
                return;
        L_02009DD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 2, true);
            //cmp r0, #0x0
            uint cmp_rn_2 = ctx.R0;
            uint cmp_imm_2 = 0x0;
            uint cmp_result_2 = cmp_rn_2 - cmp_imm_2;
            ctx.N = (cmp_result_2 >> 31) != 0;
            // Comparing against zero always leaves V at 0, so blt reduces to bit 31 of the result:
            // 0xFFFFFFFF loops again, while 0 or 0x7FFFFFFF moves on.
            ctx.V = ((cmp_rn_2 ^ cmp_imm_2) & (cmp_rn_2 ^ cmp_result_2)) >> 31 != 0;
            //blt 0x02009dca
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DCA, true);
                goto L_02009DCA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 2, true);
            //cmp r4, #0x0
            uint cmp_rn_3 = ctx.R4;
            uint cmp_imm_3 = 0x0;
            uint cmp_result_3 = cmp_rn_3 - cmp_imm_3;
            ctx.N = (cmp_result_3 >> 31) != 0;
            ctx.Z = cmp_result_3 == 0;
            ctx.C = cmp_rn_3 >= cmp_imm_3;
            ctx.V = ((cmp_rn_3 ^ cmp_imm_3) & (cmp_rn_3 ^ cmp_result_3)) >> 31 != 0;
            //bne 0x02009dec
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DEC, true);
                goto L_02009DEC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 1, true);
            //ldr r6, [r5, #0x0]
            ctx.R6 = Loads.Word(ctx.R5);
        // Same poll as above, but r1 is the structure's first word, loaded into R6 once before the
        // loop; it repeats while FUN_02006050 returns a negative value.
        L_02009DDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DC0, 1, true) + CPUTiming.FetchCycles(0x02009DE0, 4, true);
            Recomp.NoteBlock(ctx, 0x02009DDE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009DDE);
            //mov r0, #0xb
            ctx.R0 = 0xB;
            //add r1, r6, #0x0
            uint add_rn_4 = ctx.R6;
            const uint add_imm_4 = 0x0;
            uint add_result_4 = add_rn_4 + add_imm_4;
            ctx.C = add_result_4 < add_rn_4;
            ctx.V = ((add_rn_4 ^ add_result_4) & (add_imm_4 ^ add_result_4)) >> 31 != 0;
            ctx.R1 = add_result_4;
            //mov r2, #0x1
            uint mov_result_6 = 0x1;
            ctx.N = (mov_result_6 >> 31) != 0;
            ctx.Z = mov_result_6 == 0;
            ctx.R2 = mov_result_6;
            //bl 0x02006050
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050, true);
            ctx.R14 = 0x02009DE9;
            Recomp.PushActiveCall(0x02009DE8);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DE8))
                return;
        L_02009DE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DE0, 2, true);
            //cmp r0, #0x0
            uint cmp_rn_4 = ctx.R0;
            uint cmp_imm_4 = 0x0;
            uint cmp_result_4 = cmp_rn_4 - cmp_imm_4;
            ctx.N = (cmp_result_4 >> 31) != 0;
            ctx.Z = cmp_result_4 == 0;
            ctx.C = cmp_rn_4 >= cmp_imm_4;
            ctx.V = ((cmp_rn_4 ^ cmp_imm_4) & (cmp_rn_4 ^ cmp_result_4)) >> 31 != 0;
            //blt 0x02009dde
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DDE, true);
                goto L_02009DDE;
            }
        // FUN_02004984's result goes to [sp+4], so it survives the wait loop and can be passed to
        // FUN_02004998 at 0x02009E08.
        L_02009DEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DE0, 2, true);
            //bl 0x02004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02009DF1;
            Recomp.PushActiveCall(0x02009DF0);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009DF0))
                return;
        L_02009DF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DE0, 5, true);
            //str r0, [r13, #0x4]
            Memory.Write32(ctx.R13 + 0X4, ctx.R0);
            //ldr r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 0X4);
            //mov r0, #0x20
            ctx.R0 = 0x20;
            //tst r1, r0
            uint tst_result_1 = ctx.R0 & ctx.R1;
            // Bit 0x20 already clear skips the wait; otherwise R6 keeps the 0x20 mask for the loop
            // test.
            ctx.N = (tst_result_1 >> 31) != 0;
            ctx.Z = tst_result_1 == 0;
            //beq 0x02009e08
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009E08, true);
                goto L_02009E08;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DE0, 1, true);
            //mov r6, #0x20
            ctx.R6 = 0x20;
        // Wait loop: calls FUN_02003460 with 0, rereads the flags word and repeats while bit 0x20
        // is set. Nothing in this routine clears the bit, so the loop ends only when a reread
        // after the call finds it clear.
        L_02009DFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009DE0, 2, true) + CPUTiming.FetchCycles(0x02009E00, 1, true);
            Recomp.NoteBlock(ctx, 0x02009DFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02009DFC);
            //mov r0, #0x0
            uint mov_result_7 = 0x0;
            ctx.N = (mov_result_7 >> 31) != 0;
            ctx.Z = mov_result_7 == 0;
            ctx.R0 = mov_result_7;
            //bl 0x02003460
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460, true);
            ctx.R14 = 0x02009E03;
            Recomp.PushActiveCall(0x02009E02);
            Funcs.FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009E02))
                return;
        L_02009E02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E00, 3, true);
            //ldr r0, [r5, #0x4]
            ctx.R0 = Loads.Word(ctx.R5 + 0X4);
            //tst r0, r6
            uint tst_result_2 = ctx.R0 & ctx.R6;
            ctx.N = (tst_result_2 >> 31) != 0;
            ctx.Z = tst_result_2 == 0;
            //bne 0x02009dfc
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DFC, true);
                goto L_02009DFC;
            }
        // Passes the value saved at [sp+4] to FUN_02004998, pairing it with the FUN_02004984 call
        // made before the wait.
        L_02009E08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E00, 3, true);
            //ldr r0, [r13, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0X4);
            //bl 0x02004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02009E0F;
            Recomp.PushActiveCall(0x02009E0E);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009E0E))
                return;
        // Calls FUN_02003B80 with the same arguments as the FUN_02003BB8 call at 0x02009DAC (the
        // structure's first word and 0x60), but once per pass rather than once per invocation.
        L_02009E0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E00, 4, true);
            //ldr r0, [r5, #0x0]
            ctx.R0 = Loads.Word(ctx.R5);
            //mov r1, #0x60
            uint mov_result_8 = 0x60;
            ctx.N = (mov_result_8 >> 31) != 0;
            ctx.Z = mov_result_8 == 0;
            ctx.R1 = mov_result_8;
            //bl 0x02003b80
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
            ctx.R14 = 0x02009E17;
            Recomp.PushActiveCall(0x02009E16);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009E16))
                return;
        // Reads the word that the structure's first word points to; R1 keeps it through to the
        // result test at 0x02009E28.
        L_02009E16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E00, 4, true);
            //ldr r0, [r5, #0x0]
            ctx.R0 = Loads.Word(ctx.R5);
            //ldr r1, [r0, #0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            //cmp r1, #0x4
            uint sub_rn = ctx.R1;
            const uint sub_imm = 0x4;
            uint sub_result = sub_rn - sub_imm;
            // Only Z is set here, so any value other than 4 ends the passes at once, regardless of
            // the remaining count.
            ctx.Z = sub_result == 0;
            //bne 0x02009e28
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009E28, true);
                goto L_02009E28;
            }
            // With the value equal to 4, the pass count saved from the caller's r2 at [sp] is
            // decremented and written back.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E00, 1, true) + CPUTiming.FetchCycles(0x02009E20, 4, true);
            //ldr r0, [r13, #0x0]
            ctx.R0 = Loads.Word(ctx.R13);
            //sub r0, r0, #0x1
            uint sub_rn_1 = ctx.R0;
            const uint sub_imm_1 = 0x1;
            uint sub_result_1 = sub_rn_1 - sub_imm_1;
            ctx.R0 = sub_result_1;
            //str r0, [r13, #0x0]
            Memory.Write32(ctx.R13, ctx.R0);
            //cmp r0, #0x0
            uint cmp_rn_6 = ctx.R0;
            uint cmp_imm_6 = 0x0;
            uint cmp_result_6 = cmp_rn_6 - cmp_imm_6;
            ctx.N = (cmp_result_6 >> 31) != 0;
            ctx.Z = cmp_result_6 == 0;
            // V is always 0 against zero, so bgt loops when the new count is nonzero with bit 31
            // clear. For r2 = 3 the counts go 2, 1, 0, allowing three passes. An r2 of 0 or 1
            // gives one pass, since 0 decrements to 0xFFFFFFFF, which reads as negative.
            ctx.V = ((cmp_rn_6 ^ cmp_imm_6) & (cmp_rn_6 ^ cmp_result_6)) >> 31 != 0;
            //bgt 0x02009dc2
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009DC2, true);
                goto L_02009DC2;
            }
        // Return value: 1 when R1, the word read at 0x02009E16, is zero, and 0 otherwise. Leaving
        // after the countdown always has R1 equal to 4, so that path returns 0.
        L_02009E28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E20, 3, true);
            //mov r0, #0x1
            ctx.R0 = 0x1;
            //cmp r1, #0x0
            uint cmp_rn_5 = ctx.R1;
            uint cmp_imm_5 = 0x0;
            uint cmp_result_5 = cmp_rn_5 - cmp_imm_5;
            ctx.N = (cmp_result_5 >> 31) != 0;
            ctx.Z = cmp_result_5 == 0;
            ctx.C = cmp_rn_5 >= cmp_imm_5;
            ctx.V = ((cmp_rn_5 ^ cmp_imm_5) & (cmp_rn_5 ^ cmp_result_5)) >> 31 != 0;
            //beq 0x02009e30
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009E30, true);
                goto L_02009E30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009E20, 1, true);
            //mov r0, #0x0
            uint mov_result_9 = 0x0;
            ctx.N = (mov_result_9 >> 31) != 0;
            ctx.Z = mov_result_9 == 0;
            ctx.R0 = mov_result_9;
        // Drops the 8-byte local frame, then pops R3 to R7 and the return address in push order,
        // leaving R13 back at its value on entry.
        L_02009E30:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009E20, 2, true);
            //add r13, r13, #0x8
            ctx.R13 = ctx.R13 + 8;
            uint stPtr_1 = ctx.R13;
            ctx.R3 = Memory.Read32(stPtr_1);
            ctx.R4 = Memory.Read32(stPtr_1 + 4);
            ctx.R5 = Memory.Read32(stPtr_1 + 8);
            ctx.R6 = Memory.Read32(stPtr_1 + 12);
            ctx.R7 = Memory.Read32(stPtr_1 + 16);
            uint retAddr = Memory.Read32(stPtr_1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stPtr_1, 6, false);
            ctx.R13 = stPtr_1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
            // A popped address equal to the one expected at entry takes the plain return; anything
            // else goes through the switch.
            if ((retAddr & ~1u) == targetAddress)
                goto L_Return;
            switch (retAddr & ~1u)
            {
                default:
                {
                    // Addresses from 0x02009D6A through 0x02009E3B lie inside this routine, and
                    // one there that is not a listed label raises JumpError. Outside that range,
                    // IndirectJump moves control to the address and TailJump then continues with
                    // the R14 value held beforehand.
                    if ((retAddr & ~1u) - 0x02009D6A < 210) throw Recomp.JumpError("FUN_02009D68", 0x02009E32, retAddr);
                    uint realRegLR = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, realRegLR, targetAddress);
                    break;
                }
                // A popped address that lands on a branch target or call return point in this
                // routine continues at that label within the current call.
                case 0x02009D90:
                    goto L_02009D90;
                case 0x02009DA2:
                    goto L_02009DA2;
                case 0x02009DAC:
                    goto L_02009DAC;
                case 0x02009DC2:
                    goto L_02009DC2;
                case 0x02009DCA:
                    goto L_02009DCA;
                case 0x02009DDE:
                    goto L_02009DDE;
                case 0x02009DEC:
                    goto L_02009DEC;
                case 0x02009DFC:
                    goto L_02009DFC;
                case 0x02009E08:
                    goto L_02009E08;
                case 0x02009E28:
                    goto L_02009E28;
                case 0x02009E30:
                    goto L_02009E30;
            }
        // Rewrites CPSR bit 5, the Thumb state bit, from bit 0 of the popped return address; for
        // example, 0x02009DAD sets it and 0x02009DAC clears it.
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (retAddr & 1U) << 5, 0xFF);
        }
    }
}
