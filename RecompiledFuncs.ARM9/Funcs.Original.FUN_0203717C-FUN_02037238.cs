/*
 * Two guest-CPU routines run here as host methods on a shared RecompContext, and ctx and guest
 * memory hold every register, flag and stack word. FUN_0203717C saves R3–R7 and R14. It collects
 * three 16-bit values from FUN_02032D04 and uses them in two lookups that start from the pointer
 * word at 35242192. If every result is nonzero, it passes a word reached through the first lookup
 * to FUN_02032ADC, FUN_02032AA8 and FUN_020BF1B8, then polls a status bit until it is set and
 * finishes with another FUN_02032AA8 call. FUN_02037238 runs the FUN_020BDCB4 then FUN_020249A8
 * pair once; the same pair is the body of the polling loop. Both routines return 0 in R0, and each
 * call site has a label just after it so that a pending resume can re-enter there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203717C(RecompContext ctx)
        {
            Recomp.NoteEntry(33780092);
            // r9 keeps the link register from entry with its low bit cleared. The epilogue
            // compares the popped return address against it to recognise an ordinary return.
            var r9 = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call tests one call-site address.
            // The first match jumps to the label right after that call, skipping the prologue, so
            // execution goes on with whatever registers and stack ctx already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33780102)) goto label_0x203717C_r1;
                if (Recomp.TakePendingResume(33780120)) goto label_0x203717C_r2;
                if (Recomp.TakePendingResume(33780132)) goto label_0x203717C_r3;
                if (Recomp.TakePendingResume(33780148)) goto label_0x203717C_r4;
                if (Recomp.TakePendingResume(33780160)) goto label_0x203717C_r5;
                if (Recomp.TakePendingResume(33780174)) goto label_0x203717C_r6;
                if (Recomp.TakePendingResume(33780198)) goto label_0x203717C_r7;
                if (Recomp.TakePendingResume(33780208)) goto label_0x203717C_r8;
                if (Recomp.TakePendingResume(33780218)) goto label_0x203717C_r9;
                if (Recomp.TakePendingResume(33780224)) goto label_0x203717C_r10;
                if (Recomp.TakePendingResume(33780232)) goto label_0x203717C_r11;
                if (Recomp.TakePendingResume(33780236)) goto label_0x203717C_r12;
                if (Recomp.TakePendingResume(33780250)) goto label_0x203717C_r13;
                if (Recomp.TakePendingResume(33780252)) goto label_0x203717C_r14;
                if (Recomp.TakePendingResume(33780266)) goto label_0x203717C_r15;
            }
            // Fetch cycles are charged before the event check, so if the budget already reaches
            // NextEvent, HandleEvents runs before the routine touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780064, 2, true);
			Scheduler.Cycles += CPUTiming.FetchCycles(33780096, 3, true);
            Recomp.NoteBlock(ctx, 33780092);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780092);
            var r13_2 = ctx.R13;
            var r13_1 = r13_2 - 24;
            // Pushes R3–R7 and R14 as one 24-byte block with the lowest register at the lowest
            // address. The epilogue pops this same layout.
            Write32(r13_1, ctx.R3);
            Write32(r13_1 + 4, ctx.R4);
            Write32(r13_1 + 8, ctx.R5);
            Write32(r13_1 + 12, ctx.R6);
            Write32(r13_1 + 16, ctx.R7);
            Write32(r13_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
			ctx.R13 = r13_2 - 24;
            // The 16 bytes below the saved registers form a local block. Its address is passed to
            // FUN_02032D04 three times.
            ctx.R13 = ctx.R13 - 16;
            // Moves the argument into R4 through an add of zero. N and Z follow the value, while C
            // and V always come out clear because the sum equals the input.
            var r0_12 = ctx.R0;
            var r0_13 = r0_12 + 0;
            ctx.N = (int)(r0_13) < 0;
            ctx.Z = (r0_13) == 0;
            ctx.C = r0_13 < r0_12;
            ctx.V = (int)((r0_12 ^ r0_13) & (0 ^ r0_13)) < 0;
            ctx.R4 = r0_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
			// R14 is set to the address after the call plus 1, and the set low bit marks a Thumb
			// return; for example, call site 33780102 gives 33780103.
			ctx.R14 = 33780103;
            // PushActiveCall and PopActiveCall bracket the call with its site address. If an
            // unwind is running afterwards and TryResumeAt does not claim this site, the method
            // returns at once without running the rest.
            Recomp.PushActiveCall(33780102);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780102)) return;
            label_0x203717C_r1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780096, 9, true);
			// Fills the local block as [SP]=result, [SP+4]=argument, [SP+8]=result,
			// [SP+12]=argument, then passes its address in R0 with R1 = 1.
			Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            ctx.R1 = 1;
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R4);
            ctx.N = (int)(1) < 0;
            ctx.Z = (1) == 0;
            // R7 is read back after later calls as the value 1, as an argument and to build the
            // offset 256.
            ctx.R7 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33780121;
            Recomp.PushActiveCall(33780120);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780120)) return;
            label_0x203717C_r2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780096, 4, true) + CPUTiming.FetchCycles(33780128, 2, true);
			// Keeps only the low 16 bits of the result: shifting left and then right by 16 clears
			// the top half, so 0x12345678 becomes 0x5678.
			ctx.R0 <<= 16; var ir0_3 = (ctx.R0 >> 16) & 0xFFFF;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R4 = ir0_3;
            ctx.R0 = ctx.R13;
            ctx.N = (int)(0) < 0;
            ctx.Z = (0) == 0;
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33780133;
            Recomp.PushActiveCall(33780132);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780132)) return;
            label_0x203717C_r3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780128, 8, true);
			ctx.R0 <<= 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33780272);
			// R6 holds the address 35242192 for the rest of the routine, and the word stored there
			// is read again each time it is needed, here and in the polling loop.
			ctx.R6 = 35242192u;
            ctx.R1 = (ctx.R0 >> 16) & 0xFFFF;
            // FUN_020BDC98 gets the loaded word plus 16 in R0, the second 16-bit value in R1 and
            // the first in R2.
            ctx.R0 = Word(ctx.R6);
            ctx.R2 = ctx.R4;
            var r0_18 = ctx.R0;
            var r0_19 = r0_18 + 16;
            ctx.N = (int)(r0_19) < 0;
            ctx.Z = (r0_19) == 0;
            ctx.C = r0_19 < r0_18;
            ctx.V = (int)((r0_18 ^ r0_19) & (16 ^ r0_19)) < 0;
            ctx.R0 = r0_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800, true);
            ctx.R14 = 33780149;
            Recomp.PushActiveCall(33780148);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780148)) return;
            label_0x203717C_r4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780128, 2, true);
			// R5 takes the FUN_020BDC98 result, and zero skips straight to the exit. The closing
			// FUN_02032AA8 call therefore runs only on paths that pass all three zero checks.
			var r5_6 = ctx.R0;
            var r5_7 = r5_6 + 0;
            ctx.Z = (r5_7) == 0;
            ctx.C = r5_7 < r5_6;
            ctx.V = (int)((r5_6 ^ r5_7) & (0 ^ r5_7)) < 0;
            ctx.R5 = r5_7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780266, true);
				goto label_0x203717C_r15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780128, 4, true);
			ctx.R0 = ctx.R13;
            ctx.N = (int)(2) < 0;
            ctx.Z = (2) == 0;
            ctx.R1 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33780161;
            Recomp.PushActiveCall(33780160);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780160)) return;
            label_0x203717C_r5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780160, 7, true);
			// The third 16-bit value goes to R2 for FUN_02030C2C. R1 is 4112 and R0 is the word at
			// offset 12 of what the pointer at 35242192 points to.
			ctx.R0 <<= 16; var ir0_28 = (ctx.R0 >> 16) & 0xFFFF;
            ctx.N = (int)(ir0_28) < 0;
            ctx.Z = (ir0_28) == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R2 = ir0_28;
            ctx.R0 = Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33780276);
			ctx.R1 = 4112;
            ctx.R0 = Word(ctx.R0 + 12);
            // The false argument charges this call as a non-Thumb target, matching how the
            // epilogue passes the return address's low bit to JumpCycles.
            Scheduler.Cycles += CPUTiming.JumpCycles(33754156, false);
			ctx.R14 = 33780175;
            Recomp.PushActiveCall(33780174);
            Funcs.FUN_02030C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780174)) return;
            label_0x203717C_r6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780160, 3, true);
			// R4 takes the FUN_02030C2C result, and R5 is replaced by the word at offset 40 of the
			// first lookup. If either is zero, the routine exits with no further calls.
			var r4_17 = ctx.R0;
            var r4_18 = r4_17 + 0;
            ctx.Z = (r4_18) == 0;
            ctx.C = r4_18 < r4_17;
            ctx.V = (int)((r4_17 ^ r4_18) & (0 ^ r4_18)) < 0;
            ctx.R4 = r4_18;
            ctx.R5 = Word(ctx.R5 + 40);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780266, true);
				goto label_0x203717C_r15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780160, 2, true);
			var r5_14 = ctx.R5;
            var r5_15 = r5_14 - 0;
            ctx.Z = (r5_15) == 0;
            ctx.C = r5_14 >= 0;
            ctx.V = (int)((r5_14 ^ 0) & (r5_14 ^ r5_15)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780266, true);
				goto label_0x203717C_r15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780160, 4, true) + CPUTiming.FetchCycles(33780192, 3, true);
			// Extracts bits 23–24 of the word at offset 16 of R4. The left shift by 7 brings bit
			// 24 to the top and the right shift by 30 keeps two bits, so 0x01800000 gives 3.
			ctx.R1 = Word(ctx.R4 + 16);
            ctx.R0 = ctx.R5;
            ctx.R1 <<= 7;
            var r0_40 = ctx.R0;
            // FUN_02032ADC receives R5 + 68 in R0 and the 2-bit field in R1.
            var r0_41 = r0_40 + 68;
            ctx.V = (int)((r0_40 ^ r0_41) & (68 ^ r0_41)) < 0;
            ctx.R0 = r0_41;
            var ir1_2 = (ctx.R1 >> 30) & 0x3;
            ctx.N = (int)(ir1_2) < 0;
            ctx.Z = (ir1_2) == 0;
            ctx.C = (ctx.R1 & 0x20000000) != 0;
            ctx.R1 = ir1_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
			ctx.R14 = 33780199;
            Recomp.PushActiveCall(33780198);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780198)) return;
            label_0x203717C_r7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780192, 5, true);
			// Calls FUN_02032AA8 with R0 = R5, R1 = R7 (1) and R2 = 0. The call after the loop
			// passes R1 = 0 instead.
			ctx.R0 = ctx.R5;
            var r0_46 = ctx.R7;
            var r0_47 = r0_46 + 0;
            ctx.C = r0_47 < r0_46;
            ctx.V = (int)((r0_46 ^ r0_47) & (0 ^ r0_47)) < 0;
            ctx.R1 = r0_47;
            ctx.N = (int)(0) < 0;
            ctx.Z = (0) == 0;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960, true);
			ctx.R14 = 33780209;
            Recomp.PushActiveCall(33780208);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780208)) return;
            label_0x203717C_r8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780192, 5, true);
			// FUN_020BF1B8 receives R5, the address R4 + 4 and R7 (1).
			ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4 + 4;
            var r0_56 = ctx.R7;
            var r0_57 = r0_56 + 0;
            ctx.N = (int)(r0_57) < 0;
            ctx.Z = (r0_57) == 0;
            ctx.C = r0_57 < r0_56;
            ctx.V = (int)((r0_56 ^ r0_57) & (0 ^ r0_57)) < 0;
            ctx.R2 = r0_57;
            Scheduler.Cycles += CPUTiming.JumpCycles(34337208, true);
			ctx.R14 = 33780219;
            Recomp.PushActiveCall(33780218);
            Funcs.FUN_020BF1B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780218)) return;
            label_0x203717C_r9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780192, 3, true);
			// R4 becomes 256, from R7 (1) plus 255, which is the offset of the polled word.
			// Control jumps straight to the check at r12, so the loop body runs only while the bit
			// is still clear.
			ctx.R4 = ctx.R7;
            ctx.R4 = ctx.R4 + 255;
            Scheduler.Cycles += CPUTiming.JumpCycles(33780236, true);
			goto label_0x203717C_r12;
            label_0x203717C_r10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 4, true);
			Recomp.NoteBlock(ctx, 33780224);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780224);
            ctx.R0 = Word(ctx.R6);
            var r0_67 = ctx.R0;
            var r0_68 = r0_67 + 16;
            ctx.N = (int)(r0_68) < 0;
            ctx.Z = (r0_68) == 0;
            ctx.C = r0_68 < r0_67;
            ctx.V = (int)((r0_67 ^ r0_68) & (16 ^ r0_68)) < 0;
            ctx.R0 = r0_68;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331828, true);
            ctx.R14 = 33780233;
            Recomp.PushActiveCall(33780232);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780232)) return;
            label_0x203717C_r11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33780237;
            Recomp.PushActiveCall(33780236);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780236)) return;
            label_0x203717C_r12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 5, true);
			// Tests bit 5 of the word at R5 + 256. Shifting left by 26 moves the bit to bit 31 and
			// shifting right by 31 isolates it, so 0x20 gives 1 and 0x1F gives 0.
			ctx.R0 = Word(ctx.R5 + ctx.R4);
            ctx.R0 <<= 26;
            ctx.R0 >>= 31;
            var r0_88 = ctx.R0 - 1;
            ctx.Z = (r0_88) == 0;
            // A set bit falls into r13, which zeroes R0 and leaves the loop. A clear bit puts R7
            // (1) in R0 so that r14 branches back to the loop body.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780250, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 2, true);
				ctx.R0 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33780252, true);
				goto label_0x203717C_r14;
            }
            label_0x203717C_r13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 1, true);
			ctx.R0 = 0;
            label_0x203717C_r14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780224, 2, true);
			var r0_94 = ctx.R0;
            ctx.Z = (r0_94) == 0;
            // Nonzero R0 means the bit was still clear, so control returns to r10. There is no
            // pass limit, and the loop ends only when the bit reads as set.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780224, true);
				goto label_0x203717C_r10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780256, 5, true);
			// Once the bit is set, FUN_02032AA8 runs again on R5 with R1 and R2 both 0.
			var r0_99 = ctx.R5;
            var r0_100 = r0_99 + 0;
            ctx.C = r0_100 < r0_99;
            ctx.V = (int)((r0_99 ^ r0_100) & (0 ^ r0_100)) < 0;
            ctx.R0 = r0_100;
            ctx.R1 = 0;
            ctx.N = (int)(0) < 0;
            ctx.Z = (0) == 0;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960, true);
			ctx.R14 = 33780267;
            Recomp.PushActiveCall(33780266);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780266)) return;
            label_0x203717C_r15:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33780256, 3, true);
            ctx.N = (int)(0) < 0;
            ctx.Z = (0) == 0;
			ctx.R0 = 0;
            ctx.R13 = ctx.R13 + 16;
            var r13_14 = ctx.R13;
            var r13_15 = r13_14;
            ctx.R3 = Read32(r13_15);
            ctx.R4 = Read32(r13_15 + 4);
            ctx.R5 = Read32(r13_15 + 8);
            ctx.R6 = Read32(r13_15 + 12);
            ctx.R7 = Read32(r13_15 + 16);
            var r14_1 = Read32(r13_15 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_15, 6, false);
			ctx.R13 = r13_14 + 24;
            // If the target equals the entry R14, ignoring the low bit, it is an ordinary return.
            // The switch sends the five in-routine block starts to their labels. Any other target
            // from 0x203717E up to 0x2037238 throws JumpError, and a target outside that range
            // goes through IndirectJump and then TailJump.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
			if ((r14_1 & ~1u) == r9) goto label_0x203725E_r15;
            var r15_10 = r14_1 & ~1u;
            switch (r15_10)
            {
                case 0x2037200: goto label_0x203717C_r10;
                case 0x203720C: goto label_0x203717C_r12;
                case 0x203721A: goto label_0x203717C_r13;
                case 0x203721C: goto label_0x203717C_r14;
                case 0x203722A: goto label_0x203717C_r15;
            }
            if ((r14_1 & ~1u) >= 0x203717E && (r14_1 & ~1u) < 0x2037238) throw Recomp.JumpError("FUN_0203717C", 33780270, r14_1);
            var r15_11 = ctx.R14; Recomp.IndirectJump(ctx, r14_1); Recomp.TailJump(ctx, r15_11, r9);
label_0x203725E_r15:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14_1 & 1u) << 5, 255);
            return;
        }

        /// <summary>
        /// Calls FUN_020A532C with the caller's R0–R3 unchanged, then FUN_020BDCB4 with the word at
        /// 35242192 plus 16, then FUN_020249A8, and returns 0. It saves only R3 and R14, in an
        /// 8-byte frame.
        /// </summary>
        public static void FUN_02037238(RecompContext ctx)
        {
            Recomp.NoteEntry(33780280);
            var r9 = ctx.R14 & ~1u;
            // Uses the same resume scheme as FUN_0203717C, with three call sites.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33780286)) goto label_0x2037238_r1;
                if (Recomp.TakePendingResume(33780296)) goto label_0x2037238_r2;
                if (Recomp.TakePendingResume(33780300)) goto label_0x2037238_r3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780256, 3, true);
            Recomp.NoteBlock(ctx, 33780280);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780280);
            var r13_2 = ctx.R13;
            var r13_1 = r13_2 - 8;
            Write32(r13_1, ctx.R3);
            Write32(r13_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
			ctx.R13 = r13_2 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
			ctx.R14 = 33780287;
            Recomp.PushActiveCall(33780286);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780286)) return;
            label_0x2037238_r1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780256, 1, true) + CPUTiming.FetchCycles(33780288, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33780304);
			// Reads the pointer word at 35242192 again, as the polling loop does, and passes it
			// plus 16.
			ctx.R0 = 35242192;
            ctx.R0 = Word(ctx.R0);
            var r0_9 = ctx.R0;
            var r0_10 = r0_9 + 16;
            ctx.N = (int)(r0_10) < 0;
            ctx.Z = (r0_10) == 0;
            ctx.C = r0_10 < r0_9;
            ctx.V = (int)((r0_9 ^ r0_10) & (16 ^ r0_10)) < 0;
            ctx.R0 = r0_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331828, true);
            ctx.R14 = 33780297;
            Recomp.PushActiveCall(33780296);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780296)) return;
            label_0x2037238_r2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780288, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
			ctx.R14 = 33780301;
            Recomp.PushActiveCall(33780300);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780300)) return;
            label_0x2037238_r3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33780288, 2, true);
            ctx.N = (int)(0) < 0;
            ctx.Z = (0) == 0;
            ctx.R0 = 0;
            var r13_6 = ctx.R13;
            var r13_7 = r13_6;
            ctx.R3 = Read32(r13_7);
            var r14_1 = Read32(r13_7 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 2, false);
			ctx.R13 = r13_6 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
			// Dispatch works as in FUN_0203717C's epilogue, but with no in-routine targets. Any
			// address from 0x203723A up to 0x2037254 throws JumpError.
			if ((r14_1 & ~1u) == r9) goto label_0x20372A6_r5;
            if ((r14_1 & ~1u) >= 0x203723A && (r14_1 & ~1u) < 0x2037254) throw Recomp.JumpError("FUN_02037238", 33780302, r14_1);
            var r15_7 = ctx.R14; Recomp.IndirectJump(ctx, r14_1); Recomp.TailJump(ctx, r15_7, r9);
label_0x20372A6_r5:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r14_1 & 1u) << 5, 255);
            return;
        }
    }
}
