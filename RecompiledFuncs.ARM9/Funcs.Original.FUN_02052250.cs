/*
 * Runs one ARM9 Thumb routine against the emulated register file in ctx and emulated memory,
 * charging fetch, load and branch cycles to the scheduler as it goes. It pushes R4–R7 and the
 * return address, reserves a 228-byte frame, hands a 224-byte buffer at SP+4 to FUN_02019D10, then
 * returns -1 at once if the word at offset 56 of the R6 base is nonzero. Otherwise it calls
 * FUN_0205212C and FUN_0204318C, and may loop back depending on the sign of that result, a word
 * left at SP and results of 2 from FUN_02045974, before running one of two four-call cleanup
 * sequences with identical arguments. R0 ends as the non-negative FUN_0204318C result on one path
 * and -1 on the others. Calls can unwind and later resume at labelled points, so the entry checks
 * for a pending resume before the prologue runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Each basic block is a label, and every call is wrapped in PushActiveCall/PopActiveCall
        /// so an unwind can stop and later re-enter right after that call site. Registers, flags
        /// and the stack live in ctx and emulated memory, so all state between blocks passes
        /// through them rather than C# locals, except lr.
        /// </summary>
        public static void FUN_02052250(RecompContext ctx)
        {
            Recomp.NoteEntry(33890896);
            // lr keeps the caller's return address with bit 0 cleared; the epilogue compares the
            // popped return address against it to decide whether this is a normal return.
            uint lr = ctx.R14 & ~1U;
            // Each TakePendingResume probes one address: the return points of calls made here
            // (33890910 is the FUN_02019D10 call, whose R14 is set to 33890911 with the Thumb bit)
            // and branch targets inside the routine. The first match jumps to its label; if none
            // match, execution starts from the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33890910)) goto L_0;
                if (Recomp.TakePendingResume(33890924)) goto L_1;
                if (Recomp.TakePendingResume(33890928)) goto L_2;
                if (Recomp.TakePendingResume(33890936)) goto L_3;
                if (Recomp.TakePendingResume(33890950)) goto L_4;
                if (Recomp.TakePendingResume(33890964)) goto L_5;
                if (Recomp.TakePendingResume(33890968)) goto L_6;
                if (Recomp.TakePendingResume(33890970)) goto L_7;
                if (Recomp.TakePendingResume(33890986)) goto L_8;
                if (Recomp.TakePendingResume(33890990)) goto L_9;
                if (Recomp.TakePendingResume(33891006)) goto L_10;
                if (Recomp.TakePendingResume(33891008)) goto L_11;
                if (Recomp.TakePendingResume(33891020)) goto L_12;
                if (Recomp.TakePendingResume(33891024)) goto L_13;
                if (Recomp.TakePendingResume(33891040)) goto L_14;
                if (Recomp.TakePendingResume(33891054)) goto L_15;
                if (Recomp.TakePendingResume(33891064)) goto L_16;
                if (Recomp.TakePendingResume(33891074)) goto L_17;
                if (Recomp.TakePendingResume(33891080)) goto L_18;
                if (Recomp.TakePendingResume(33891088)) goto L_19;
                if (Recomp.TakePendingResume(33891092)) goto L_20;
                if (Recomp.TakePendingResume(33891104)) goto L_21;
                if (Recomp.TakePendingResume(33891114)) goto L_22;
                if (Recomp.TakePendingResume(33891120)) goto L_23;
                if (Recomp.TakePendingResume(33891128)) goto L_24;
                if (Recomp.TakePendingResume(33891130)) goto L_25;
            }
            // The event check runs after the block's fetch cycles are added, so scheduled events
            // fire at block boundaries rather than in the middle of a block.
            Scheduler.Cycles += CPUTiming.FetchCycles(33890880, 7, true);
            Recomp.NoteBlock(ctx, 33890896);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33890896);
            // Prologue push: R4–R7 and R14 go to the 20 bytes below SP in ascending order, and the
            // epilogue reads them back at the same offsets. SequentialSaving discounts the five
            // stores for being sequential.
            var ptr = ctx.R13;
            var addr = ptr - 20U;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4U, ctx.R5);
            Memory.Write32(addr + 8U, ctx.R6);
            Memory.Write32(addr + 12U, ctx.R7);
            Memory.Write32(addr + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
            ctx.R13 = ptr - 20U;
            // Local frame of 228 bytes: the word at SP is exchanged with FUN_0204318C, and SP+4
            // starts a 224-byte buffer, so 4 + 224 = 228 fills the frame exactly.
            ctx.R13 = ctx.R13 - 228U;

            // FUN_02019D10 receives the buffer address in R0 and its length 224 in R1.
            ctx.R0 = ctx.R13 + 4U;

            ctx.R1 = 224U;

            {
                // R4 is also set to 224; the early-exit path later turns it into the return value.
                var tmp = (uint)224;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R4 = tmp;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
            // R14 holds the return address with bit 0 set to mark Thumb state. If the call is
            // unwinding and TryResumeAt cannot resume here, this routine returns at once so the
            // unwind moves outward; otherwise control falls into L_0 as after a normal return.
            ctx.R14 = 33890911U;
            Recomp.PushActiveCall(33890910);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890910)) return;
        L_0:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890880, 1, true) + CPUTiming.FetchCycles(33890912, 3, true);
            // ReadWordCycles charges the literal-pool load, while the loaded value is written as a
            // constant; R6 stays the base for the words at offsets 56 and 60 for the rest of the
            // routine.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891136U);
            ctx.R6 = 34809040U;

            ctx.R0 = Loads.Word(ctx.R6 + 56U);

            {
                // CMP R0, #0: only Z is tested next, and a zero word at offset 56 continues into
                // the main work at L_1.
                var a = ctx.R0;
                var b = (uint)0;
                var result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            if (ctx.Z)
            {
                // Taken branches add JumpCycles for the target before the goto, here and at every
                // other branch.
                Scheduler.Cycles += CPUTiming.JumpCycles(33890924, true);
                goto L_1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33890912, 3, true);
            // Nonzero word at offset 56 is the early exit: R4 still holds 224, so 224 - 225 wraps
            // to 0xFFFFFFFF, which the ADDS with zero copies into R0 as -1.
            ctx.R4 = ctx.R4 - 225U;
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33891130, true);
            goto L_25;

        L_1:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890912, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891140U);
            // R7 is the base for the halfword at offset 2, written as 1 while the L_2 sequence
            // runs and as 0 on later paths. The code relies on R4 = 1 surviving the calls below,
            // since it is stored at R6+60 and passed in R0 afterwards.
            ctx.R7 = 34590188U;

            {
                var tmp = (uint)1;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R4 = tmp;
            }
        // Loop head, re-entered from L_10 whenever the retry check below succeeds.
        L_2:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890912, 4, true);
            Recomp.NoteBlock(ctx, 33890928);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33890928);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891144U);
            ctx.R0 = 1500748295U;

            // Write16 stores only the low 16 bits of R4.
            Memory.Write16(ctx.R7 + 2U, (ushort)ctx.R4);

            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33890937U;
            Recomp.PushActiveCall(33890936);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890936)) return;
        L_3:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890912, 4, true) + CPUTiming.FetchCycles(33890944, 3, true);
            // The word at SP is zeroed and its address passed in R1, so FUN_0204318C can leave a
            // value there for L_7 to read back; R2 is 0 and the word at R6+60 is set to R4 (1)
            // before the call.
            ctx.R0 = 0U;

            Memory.Write32(ctx.R13, ctx.R0);

            ctx.R1 = ctx.R13;

            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
            }

            Memory.Write32(ctx.R6 + 60U, ctx.R4);

            Scheduler.Cycles += CPUTiming.JumpCycles(33829260, true);
            ctx.R14 = 33890951U;
            Recomp.PushActiveCall(33890950);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890950)) return;
        L_4:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890944, 2, true);
            {
                // MOVS R5, R0 keeps the call's result in R5 for the eventual return and sets N
                // from its sign; a non-negative result goes to L_7.
                var tmp = (int)ctx.R0;
                ctx.N = tmp < 0;
                ctx.R5 = (uint)tmp;
            }

            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890970, true);
                goto L_7;
            }

            // Negative result: stores 1 at offset 60 again and calls FUN_0204318C with R0 = 1, R1
            // = 0, R2 = 0, then jumps to the failure cleanup at L_20. L_13 enters L_5 with the
            // same arguments.
            Scheduler.Cycles += CPUTiming.FetchCycles(33890944, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891136U);
            ctx.R0 = 34809040U;

            ctx.R1 = 0U;

            Memory.Write32(ctx.R0 + 60U, ctx.R4);

            {
                // ADDS R0, R4, #0 copies R4 into R0; adding zero leaves C and V false.
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
            }
        L_5:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890944, 2, true);
            Recomp.NoteBlock(ctx, 33890964);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33890964);

            Scheduler.Cycles += CPUTiming.JumpCycles(33829260, true);
            ctx.R14 = 33890969U;
            Recomp.PushActiveCall(33890968);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890968)) return;
        L_6:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890944, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33891092, true);
            goto L_20;

        L_7:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890944, 3, true);
            // Reads back the word at SP left by the FUN_0204318C call at L_3; zero skips straight
            // to L_11.
            ctx.R0 = Loads.Word(ctx.R13);

            {
                var a = ctx.R0;
                var b = (uint)0;
                var result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33891008, true);
                goto L_11;
            }

            // Nonzero word: the halfword at R7+2 is cleared, FUN_02052178 is called with a
            // constant in R0, and FUN_02045974's result is then compared with 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(33890976, 5, true);
            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R0 = tmp;
            }

            Memory.Write16(ctx.R7 + 2U, (ushort)ctx.R0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891148U);
            ctx.R0 = 779397777U;

            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33890987U;
            Recomp.PushActiveCall(33890986);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890986)) return;
        L_8:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890976, 2, true);

            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33890991U;
            Recomp.PushActiveCall(33890990);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890990)) return;
        L_9:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890976, 2, true);
            {
                var a = ctx.R0;
                var b = (uint)2;
                var result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            // A result other than 2 falls to L_11. A result of 2 calls FUN_0204318C with R0 = 1,
            // R1 = 0, R2 = 0 and jumps back to L_2, so this loop repeats for as long as the
            // callees keep leaving a nonzero word at SP and returning 2.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33891008, true);
                goto L_11;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33890976, 6, true);

            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            ctx.R1 = 0U;

            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
            }

            Memory.Write32(ctx.R6 + 60U, ctx.R4);

            Scheduler.Cycles += CPUTiming.JumpCycles(33829260, true);
            ctx.R14 = 33891007U;
            Recomp.PushActiveCall(33891006);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891006)) return;
        L_10:

            Scheduler.Cycles += CPUTiming.FetchCycles(33890976, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890928, true);
            goto L_2;

        L_11:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891008, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891140U);
            // From here R4 is 0, so the later FUN_0204318C call gets R1 = R2 = 0 from R4, and the
            // halfword at base+2 is cleared before FUN_02052178 runs with a second constant.
            ctx.R0 = 34590188U;

            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R4 = tmp;
            }

            Memory.Write16(ctx.R0 + 2U, (ushort)ctx.R4);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891152U);
            ctx.R0 = 3078486827U;

            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33891021U;
            Recomp.PushActiveCall(33891020);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891020)) return;
        L_12:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891008, 2, true);

            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33891025U;
            Recomp.PushActiveCall(33891024);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891024)) return;
        L_13:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891008, 2, true);
            {
                // Only Z is produced, as only the equality test with 2 is read.
                var a = ctx.R0;
                var b = (uint)2;
                var result = a - b;
                ctx.Z = result == 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33891040, true);
                goto L_14;
            }

            // Result 2: stores 1 at offset 60 and jumps to L_5 with R0 = 1 and R1 = R2 = 0, which
            // calls FUN_0204318C and then takes the failure cleanup at L_20.
            Scheduler.Cycles += CPUTiming.FetchCycles(33891008, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891136U);
            ctx.R1 = 34809040U;

            ctx.R0 = 1U;

            Memory.Write32(ctx.R1 + 60U, ctx.R0);

            ctx.R1 = ctx.R4;
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R2 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33890964, true);
            goto L_5;

        L_14:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891040, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33891136U);
            ctx.R1 = 34809040U;

            ctx.R0 = 1U;

            Memory.Write32(ctx.R1 + 60U, ctx.R0);

            ctx.R1 = ctx.R4;
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R2 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33829260, true);
            ctx.R14 = 33891055U;
            Recomp.PushActiveCall(33891054);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891054)) return;
        L_15:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891040, 5, true);

            ctx.R0 = 4U;

            ctx.R1 = 2U;

            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R2 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33891065U;
            Recomp.PushActiveCall(33891064);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891064)) return;
        L_16:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891040, 4, true) + CPUTiming.FetchCycles(33891072, 1, true);
            // R0 takes R4 (0) before R4 is repointed at the SP+4 buffer; R4 then carries the
            // buffer pointer into FUN_020B3CA8.
            ctx.R0 = ctx.R4;

            ctx.R4 = ctx.R13 + 4U;

            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R1 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34051992, true);
            ctx.R14 = 33891075U;
            Recomp.PushActiveCall(33891074);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891074)) return;
        L_17:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891072, 3, true);
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34290856, true);
            ctx.R14 = 33891081U;
            Recomp.PushActiveCall(33891080);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891080)) return;
        L_18:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891072, 4, true);
            ctx.R0 = 4U;

            {
                var tmp = (int)2;
                ctx.N = tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R1 = (uint)tmp;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33703728, true);
            ctx.R14 = 33891089U;
            Recomp.PushActiveCall(33891088);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891088)) return;
        L_19:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891072, 2, true);
            {
                // Returns R5, the non-negative FUN_0204318C result from L_3, since every path
                // reaching here went through L_7.
                var a = ctx.R5;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33891130, true);
            goto L_25;

        L_20:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891072, 6, true);
            // Failure cleanup makes the same four calls with the same arguments as the success
            // path; R5 is zeroed so that L_24 yields 0 - 1 = 0xFFFFFFFF, that is -1.
            ctx.R0 = 4U;

            ctx.R1 = 2U;

            ctx.R2 = 0U;

            {
                var tmp = (uint)0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R5 = tmp;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33891105U;
            Recomp.PushActiveCall(33891104);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891104)) return;
        L_21:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891104, 5, true);
            ctx.R4 = ctx.R13 + 4U;

            ctx.R0 = 0U;
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R1 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34051992, true);
            ctx.R14 = 33891115U;
            Recomp.PushActiveCall(33891114);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891114)) return;
        L_22:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891104, 3, true);
            {
                var a = ctx.R4;
                var b = (uint)0;
                var result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34290856, true);
            ctx.R14 = 33891121U;
            Recomp.PushActiveCall(33891120);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891120)) return;
        L_23:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891104, 4, true);
            ctx.R0 = 4U;

            {
                var tmp = (int)2;
                ctx.N = tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R1 = (uint)tmp;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33703728, true);
            ctx.R14 = 33891129U;
            Recomp.PushActiveCall(33891128);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33891128)) return;
        L_24:

            Scheduler.Cycles += CPUTiming.FetchCycles(33891104, 1, true);
            {
                // SUBS R0, R5, #1 with R5 = 0 gives 0xFFFFFFFF, N set and C clear, then falls into
                // the epilogue.
                var a = ctx.R5;
                var b = (uint)1;
                var result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
                ctx.R0 = result;
            }

        L_25:
            do
            {
                // Epilogue: frees the 228-byte frame, then pops R4–R7 and the return address from
                // the 20 bytes the prologue saved, with one extra cycle on top of the fetch cost.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33891104, 2, true);
                ctx.R13 = ctx.R13 + 228U;
                var sp = ctx.R13;
                var ret = sp;
                ctx.R4 = Memory.Read32(ret);
                ctx.R5 = Memory.Read32(ret + 4U);
                ctx.R6 = Memory.Read32(ret + 8U);
                ctx.R7 = Memory.Read32(ret + 12U);
                var jump = Memory.Read32(ret + 16U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret, 5, false);
                ctx.R13 = sp + 20U;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);
                // A popped address equal to the caller's return address, bit 0 ignored, is a
                // normal return.
                if ((jump & ~1U) == lr)
                {
                    // CPSR bit 5 is the ARM Thumb state bit. It is set from bit 0 of the popped
                    // return address before control goes back to the caller.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (jump & 1U) << 5, 255);
                    return;
                }
                // Addresses of blocks inside this routine jump to their label, so a return address
                // pointing back into the routine continues here.
                switch (jump & ~1U)
                {
                    case 33890924: goto L_1;
                    case 33890928: goto L_2;
                    case 33890964: goto L_5;
                    case 33890970: goto L_7;
                    case 33891008: goto L_11;
                    case 33891040: goto L_14;
                    case 33891092: goto L_20;
                    case 33891130: goto L_25;
                    default:
                        // Other addresses from 33890898 up to 33891155 (offset below 258) have no
                        // label and raise JumpError. The subtraction is unsigned, so an address
                        // below the range wraps to a large value and fails the test, e.g. 33890800
                        // - 33890898 = 4294967198.
                        if ((jump & ~1U) - 33890898U < 258U) throw Recomp.JumpError("FUN_02052250", 33891132, jump);
                        // Targets outside the routine go to IndirectJump, then TailJump continues
                        // using the R14 saved before that jump and the caller's lr.
                        var ra = ctx.R14;
                        Recomp.IndirectJump(ctx, jump);
                        Recomp.TailJump(ctx, ra, lr);
                        return;
                }
            } while (false);
        }
    }
}
