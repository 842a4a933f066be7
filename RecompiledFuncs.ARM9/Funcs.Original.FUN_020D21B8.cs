/*
 * Runs one ARM9 guest routine against a register context (ctx), guest memory and a shared cycle
 * counter, keeping the guest stack, flags and timing in step with each instruction. It saves R4–R7
 * and the return address, calls FUN_020A532C, copies six words from a fixed table into its frame,
 * then calls FUN_02032D04 twice and branches on the result and on the word at R6+28. One path may
 * fill that word from FUN_02026998 and FUN_020D209C and then pick one copied word for
 * FUN_020D2158. The other walks entries through a function pointer each and clears the word. Every
 * path ends by calling FUN_020A4490 with the incoming R0 and returning 1, and labels L0–L19 let a
 * pending resume or an unwind re-enter the body.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and, on the normal exit, leaves 1 in ctx.R0 with R4–R7 and
        /// sp restored to their values on entry.
        /// </summary>
        public static void FUN_020D21B8(RecompContext ctx)
        {
            // The same start value is later passed to NoteBlock and HandleEvents for the first
            // block.
            LibRecomp.ARM9.Recomp.NoteEntry(34415032u);
            // The caller's return value with bit 0 cleared is kept so the epilogue can tell a
            // normal return (the popped value matches) from a redirected one.
            uint R14_reg = ctx.R14 & 4294967294u;
            // Each TakePendingResume call tests one saved point, and the first match jumps
            // straight to its label, skipping the prologue, so ctx.R13 must already point at this
            // routine's frame. Most values equal a PushActiveCall argument below, and the rest are
            // branch targets that also appear in the closing switch.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415044u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415058u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415078u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415086u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415104u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415110u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415128u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415130u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415132u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415148u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415150u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415166u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415168u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415178u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415186u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415194u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415198u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415208u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415212u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34415220u)) goto L19;
            }
            // Fetch costs are added before the block runs, and HandleEvents is called once Cycles
            // has reached NextEvent. This check is made only at block heads such as here, L1 and
            // L14, so loops still give the scheduler a turn.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415008u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34415040u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34415032u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34415032);
            }
            // Pushes R4–R7 and R14 as five words below sp, lowest register at the lowest address,
            // then SequentialSaving gives back cycles for the burst.
            uint sp = ctx.R13;
            uint ptr = sp - 20;
            NTRModern.ARM9.Memory.Write32(ptr, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ptr + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ptr + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ptr + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ptr + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr, 5, true);
            ctx.R13 = sp - 20;
            // Reserves a 44-byte frame. sp+0 holds the word from R6+28 on the L12 path, sp+4 and
            // sp+12 the FUN_020A532C result, sp+8 and sp+16 the incoming R0, and sp+20..sp+43 the
            // six copied words.
            ctx.R13 = ctx.R13 - 44;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34415228u);
            // R6 is the base for every access to the word at R6+28 below.
            ctx.R6 = 36154744u;
            uint Rn = ctx.R0;
            uint shifter_operand = 0u;
            // Moves R0 into R4 with flags, done as an add of zero: C and V always come out false,
            // while N and Z follow the value.
            uint R4 = Rn + shifter_operand;
            ctx.N = (int)R4 < 0;
            ctx.Z = R4 == 0;
            ctx.C = R4 < Rn;
            // V is set when both operands share a sign the sum lacks; with a zero operand the sum
            // equals Rn, so the expression is always zero.
            ctx.V = (int)((Rn ^ R4) & (shifter_operand ^ R4)) < 0;
            ctx.R4 = R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084u, true);
            // The return value is the call-site value plus 1 (34415044 gives 34415045), so bit 0
            // is set, and the epilogue turns bit 0 of a popped return value into CPSR bit 5.
            ctx.R14 = 34415045u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415044u);
            FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While an unwind is in progress this method returns at once, unless TryResumeAt
            // accepts this call site, in which case execution goes on at L0 as after a normal
            // return.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415044u)) return;
            L0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415040u, 7, true);
            // The incoming argument, still in R4, goes to sp+16 and sp+8, and the call result to
            // sp+12 and sp+4; sp+8 is reloaded for the call at L18 and sp+4 at L8.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34415232u);
            // R4 now points at the source table, R3 at sp+20, and R2 counts passes of the copy
            // loop.
            ctx.R4 = 34577532u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R3 = ctx.R13 + 20u;
            ctx.R2 = 3u;
            L1:;
            // Copies two words per pass from R4 to R3, advancing both by 8. With R2 starting at 3
            // the loop runs three times and moves 24 bytes, filling sp+20 up to sp+43, the end of
            // the 44-byte frame.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34415040u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34415058u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34415058);
            }
            uint R4_reg_pre = ctx.R4;
            uint Rn_0 = R4_reg_pre;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(Rn_0);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(Rn_0 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(Rn_0, 2, false);
            ctx.R4 = R4_reg_pre + 8u;
            uint Rn_1 = ctx.R3;
            NTRModern.ARM9.Memory.Write32(Rn_1, ctx.R0);
            NTRModern.ARM9.Memory.Write32(Rn_1 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(Rn_1, 2, true);
            ctx.R3 = Rn_1 + 8u;
            // Only Z is updated by this decrement; it branches back until the third pass brings R2
            // to 0.
            uint R2_post = ctx.R2 - 1;
            ctx.Z = R2_post == 0u;
            ctx.R2 = R2_post;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415058u, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415040u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34415072u, 3, true);
            // R5 keeps sp+4 so the second FUN_02032D04 call below can pass the same pointer in R0.
            ctx.R5 = ctx.R13 + 4u;
            uint Rn_2 = ctx.R5;
            uint shifter_operand_0 = 0u;
            uint R0_reg = Rn_2 + shifter_operand_0;
            ctx.C = R0_reg < Rn_2;
            ctx.V = (int)((Rn_2 ^ R0_reg) & (shifter_operand_0 ^ R0_reg)) < 0;
            ctx.R0 = R0_reg;
            ctx.R1 = 0u;
            uint R4_0 = 0u;
            ctx.N = (int)R4_0 < 0;
            ctx.Z = R4_0 == 0;
            ctx.R4 = R4_0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34415079u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415078u);
            FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415078u)) return;
            L2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415072u, 4, true);
            uint Rn_3 = ctx.R5;
            uint shifter_operand_1 = 0u;
            uint R0_reg_0 = Rn_3 + shifter_operand_1;
            ctx.C = R0_reg_0 < Rn_3;
            ctx.V = (int)((Rn_3 ^ R0_reg_0) & (shifter_operand_1 ^ R0_reg_0)) < 0;
            ctx.R0 = R0_reg_0;
            uint R1 = 0u;
            ctx.N = (int)R1 < 0;
            ctx.Z = R1 == 0;
            ctx.R1 = R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34415087u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415086u);
            FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415086u)) return;
            L3:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415072u, 3, true);
            // The branch uses the second call's result, but R0 is replaced by the word at R6+28
            // before the jump, so L12 receives that word in R0.
            uint shifter_operand_2 = ctx.R0;
            ctx.Z = shifter_operand_2 == 0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 28u);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415168u, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415072u, 2, true);
            // When a non-zero word is already stored at R6+28, the fill below is skipped and
            // control goes to L8.
            uint shifter_operand_3 = ctx.R0;
            ctx.Z = shifter_operand_3 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415132u, true);
                goto L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415072u, 4, true);
            // Passes R4 minus 44 to FUN_02026998, with flags as a subtract: C is set when R4 is at
            // least 44 unsigned.
            ctx.R0 = ctx.R4;
            uint Rn_4 = ctx.R0;
            uint shifter_operand_4 = 44u;
            uint R0_reg_1 = Rn_4 - shifter_operand_4;
            ctx.N = (int)R0_reg_1 < 0;
            ctx.Z = R0_reg_1 == 0;
            ctx.C = Rn_4 >= shifter_operand_4;
            ctx.V = (int)((Rn_4 ^ shifter_operand_4) & (Rn_4 ^ R0_reg_1)) < 0;
            ctx.R0 = R0_reg_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34415105u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415104u);
            FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415104u)) return;
            L4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 3, true);
            uint Rn_5 = ctx.R0;
            uint shifter_operand_5 = 0u;
            // R5 keeps the FUN_02026998 result, and R0 still holds it as the argument of
            // FUN_02026E04.
            uint R5 = Rn_5 + shifter_operand_5;
            ctx.N = (int)R5 < 0;
            ctx.Z = R5 == 0;
            ctx.C = R5 < Rn_5;
            ctx.V = (int)((Rn_5 ^ R5) & (shifter_operand_5 ^ R5)) < 0;
            ctx.R5 = R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34415111u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415110u);
            FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415110u)) return;
            L5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 6, true);
            // Writes 44 and 1 into the first two words at the address FUN_02026E04 returned; L13
            // reads the same two offsets as step and count.
            ctx.R1 = 44u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint shifter_operand_6 = ctx.R5;
            // A zero FUN_02026998 result goes through L7 and is stored at R6+28 as zero; otherwise
            // the result of FUN_020D209C is stored there instead.
            ctx.Z = shifter_operand_6 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415130u, true);
                goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 3, true);
            uint Rn_6 = ctx.R5;
            uint shifter_operand_7 = 0u;
            uint R0_reg_2 = Rn_6 + shifter_operand_7;
            ctx.N = (int)R0_reg_2 < 0;
            ctx.Z = R0_reg_2 == 0;
            ctx.C = R0_reg_2 < Rn_6;
            ctx.V = (int)((Rn_6 ^ R0_reg_2) & (shifter_operand_7 ^ R0_reg_2)) < 0;
            ctx.R0 = R0_reg_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34414748u, true);
            ctx.R14 = 34415129u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415128u);
            FUN_020D209C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415128u)) return;
            L6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 1, true);
            ctx.R5 = ctx.R0;
            L7:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 1, true);
            // Later runs see this stored word at the L3 check, which sends them to L8 instead of
            // the fill.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R5);
            L8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415104u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 2, true);
            // Reloads the word at sp+4, subtracts 1 and compares with 1, and the Z or N≠V test
            // sends values up to 2 to L10. Example: 3 gives 2−1=1, which is not ≤0, so
            // FUN_02032D04(sp+4, 1) runs; 2 gives 0 and jumps.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R0 - 1;
            uint Rn_7 = ctx.R0;
            uint shifter_operand_8 = 1u;
            uint R0_reg_3 = Rn_7 - shifter_operand_8;
            ctx.N = (int)R0_reg_3 < 0;
            ctx.Z = R0_reg_3 == 0;
            ctx.C = Rn_7 >= shifter_operand_8;
            ctx.V = (int)((Rn_7 ^ shifter_operand_8) & (Rn_7 ^ R0_reg_3)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415150u, true);
                goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 4, true);
            ctx.R0 = ctx.R13 + 4u;
            uint R1_0 = 1u;
            ctx.N = (int)R1_0 < 0;
            ctx.Z = R1_0 == 0;
            ctx.R1 = R1_0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34415149u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415148u);
            FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415148u)) return;
            L9:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 1, true);
            // The third FUN_02032D04 result becomes the index tested at L10.
            ctx.R4 = ctx.R0;
            L10:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 2, true);
            // Signed greater-than test against 5: an index above 5 skips the lookup and goes to
            // L18. Example: R4 = 6 gives 1 with N=V=0 and Z clear, so it branches; R4 = 5 gives 0
            // and continues.
            uint Rn_8 = ctx.R4;
            uint shifter_operand_9 = 5u;
            uint R0_reg_4 = Rn_8 - shifter_operand_9;
            ctx.N = (int)R0_reg_4 < 0;
            ctx.Z = R0_reg_4 == 0;
            ctx.C = Rn_8 >= shifter_operand_9;
            ctx.V = (int)((Rn_8 ^ shifter_operand_9) & (Rn_8 ^ R0_reg_4)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415212u, true);
                goto L18;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 6, true);
            // Scales the index by 4 to pick one of the six words copied to sp+20, with C taken
            // from bit 30, the last bit shifted out. Example: R4 = 2 gives R2 = 8 and loads sp+28,
            // the third word, as R1 alongside the R6+28 word in R0.
            uint R2 = ctx.R4 << 2;
            ctx.N = (int)R2 < 0;
            ctx.Z = R2 == 0;
            ctx.C = (ctx.R4 & 1073741824u) != 0u;
            ctx.R2 = R2;
            ctx.R1 = ctx.R13 + 20u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 28u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34414936u, true);
            ctx.R14 = 34415167u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415166u);
            FUN_020D2158(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415166u)) return;
            L11:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415136u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415212u, true);
            goto L18;
            L12:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 3, true);
            // Arrives with R0 holding the word from R6+28, which is saved at sp+0 because the walk
            // and FUN_02026CE8 need it after R0 is overwritten. A zero word goes straight to L18.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            uint shifter_operand_10 = ctx.R0;
            uint R0_reg_5 = 0u;
            uint R0_reg_6 = shifter_operand_10 - R0_reg_5;
            ctx.N = (int)R0_reg_6 < 0;
            ctx.Z = R0_reg_6 == 0;
            ctx.C = shifter_operand_10 >= R0_reg_5;
            ctx.V = (int)((shifter_operand_10 ^ R0_reg_5) & (shifter_operand_10 ^ R0_reg_6)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415212u, true);
                goto L18;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34415179u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415178u);
            FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415178u)) return;
            L13:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 4, true);
            // R4 starts at the saved word, and R7 and R5 are the step and count at the address
            // FUN_02026E04 returned. The jump to L16 tests the count first, so a count of 0 makes
            // no calls.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415198u, true);
            goto L16;
            L14:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34415186u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34415186);
            }
            // Each entry address is passed in R0; its first word points to a word holding the
            // target, which LookupFunc resolves, with bit 0 of the target choosing the jump timing
            // mode.
            uint Rn_9 = ctx.R4;
            uint shifter_operand_11 = 0u;
            uint R0_reg_7 = Rn_9 + shifter_operand_11;
            ctx.N = (int)R0_reg_7 < 0;
            ctx.Z = R0_reg_7 == 0;
            ctx.C = R0_reg_7 < Rn_9;
            ctx.V = (int)((Rn_9 ^ R0_reg_7) & (shifter_operand_11 ^ R0_reg_7)) < 0;
            ctx.R0 = R0_reg_7;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint target_call = ctx.R1;
            ctx.R14 = 34415195u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_call, (target_call & 1u) != 0u);
            ctx.R14 = 34415195u;
            LibRecomp.ARM9.Recomp.LookupFunc(target_call)(ctx);
            // This indirect call pushes no active-call marker, but a resume keyed to this call
            // site still lands at L15.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415194u)) return;
            L15:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 2, true);
            // Moves to the next entry by the step and counts down. Example: step 44 and count 1
            // make one call at the saved word, then R5 reaches 0 and the loop ends.
            ctx.R4 = ctx.R4 + ctx.R7;
            ctx.R5 = ctx.R5 - 1;
            L16:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415168u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34415200u, 1, true);
            uint Rn_10 = ctx.R5;
            uint shifter_operand_12 = 0u;
            uint R0_reg_8 = Rn_10 - shifter_operand_12;
            ctx.N = (int)R0_reg_8 < 0;
            ctx.Z = R0_reg_8 == 0;
            ctx.C = Rn_10 >= shifter_operand_12;
            ctx.V = (int)((Rn_10 ^ shifter_operand_12) & (Rn_10 ^ R0_reg_8)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34415186u, true);
                goto L14;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415200u, 3, true);
            // After the walk, FUN_02026CE8 gets the saved word and R6+28 is cleared, so the L3
            // check reads zero on a later run.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34415209u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415208u);
            FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415208u)) return;
            L17:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415200u, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R0);
            L18:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34415200u, 4, true);
            // Every path meets here: the incoming argument saved at sp+8 goes to FUN_020A4490 with
            // R1 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint R1_1 = 0u;
            ctx.N = (int)R1_1 < 0;
            ctx.Z = R1_1 == 0;
            ctx.R1 = R1_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 34415221u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34415220u);
            FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34415220u)) return;
            L19:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34415200u, 3, true);
            // Sets the return value to 1, releases the 44-byte frame, then pops R4–R7 and the
            // saved return value in the order they were pushed.
            uint R0_1 = 1u;
            ctx.N = (int)R0_1 < 0;
            ctx.Z = R0_1 == 0;
            ctx.R0 = R0_1;
            ctx.R13 = ctx.R13 + 44u;
            uint ptr_0 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ptr_0);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ptr_0 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ptr_0 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ptr_0 + 12);
            uint Rn_11 = NTRModern.ARM9.Memory.Read32(ptr_0 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr_0, 5, false);
            ctx.R13 = ctx.R13 + 20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(Rn_11, (Rn_11 & 1u) != 0u);
            // A popped value equal to the return value saved on entry is the normal case and goes
            // straight to the CPSR update. Any other value that names one of this routine's labels
            // resumes there.
            if ((Rn_11 & 4294967294u) != R14_reg)
            {
                uint mode_R14 = ctx.R14;
                switch (Rn_11 & 4294967294u)
                {
                    case 34415058: goto L1;
                    case 34415130: goto L7;
                    case 34415132: goto L8;
                    case 34415150: goto L10;
                    case 34415168: goto L12;
                    case 34415186: goto L14;
                    case 34415194: goto L15;
                    case 34415198: goto L16;
                    case 34415212: goto L18;
                }
                // Unsigned subtraction makes this a range test: values from 34415034 to 34415235
                // with bit 0 cleared throw, while a value below the start wraps to a large number
                // and is passed to IndirectJump and then TailJump.
                if ((Rn_11 & 0xFFFFFFFEu) - 34415034u < 202u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D21B8", 34415224, Rn_11);
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, Rn_11);
                LibRecomp.ARM9.Recomp.TailJump(ctx, mode_R14, R14_reg);
            }
            // Only CPSR bit 5 is replaced, taken from bit 0 of the return address. All other CPSR
            // bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | (((Rn_11 & 1u) << 5)), 255);
        }
    }
}
