/*
 * Two routines operate on the guest ARM register file in RecompContext and read and write guest
 * memory through Memory and Loads. FUN_020A8A90 takes an object pointer in R0 and runs five
 * counted loops over arrays held in that object, calling a helper once for each element. It then
 * sums several of the object's counts into a byte total, calls the function found through the
 * object's first word, and passes the total to FUN_020A8C00. FUN_020A8B4C passes its R0 pointer,
 * and two offsets into it, to four helpers in a fixed order, then returns that pointer in R0. Both
 * routines charge cycles to Scheduler as they go, can be re-entered at a call site through the
 * pending-resume labels, and end by checking the popped return address against the one they were
 * entered with.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

// Recompiled functions
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point at an object whose words at offsets 40 to 96 hold array bases and
        /// element counts. R4, R5 and R6 are saved on entry and restored on exit. R0 to R2 and the
        /// flags are left holding working values.
        /// </summary>
        public static void FUN_020A8A90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a8a90);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to tell a plain return from any other
            // jump.
            uint savedMode = ctx.R14 & 0xfffffffe;
            // When the scheduler is resuming a suspended call chain, control jumps straight to the
            // label after the call or branch being resumed. That skips the prologue, because the
            // registers and stack already hold the state they had at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a8a98)) goto resume_target_020a8a98;
                if (Recomp.TakePendingResume(0x020a8aa2)) goto resume_target_020a8aa2;
                if (Recomp.TakePendingResume(0x020a8aa4)) goto resume_target_020a8aa4;
                if (Recomp.TakePendingResume(0x020a8aae)) goto resume_target_020a8aae;
                if (Recomp.TakePendingResume(0x020a8ab8)) goto resume_target_020a8ab8;
                if (Recomp.TakePendingResume(0x020a8aba)) goto resume_target_020a8aba;
                if (Recomp.TakePendingResume(0x020a8ac4)) goto resume_target_020a8ac4;
                if (Recomp.TakePendingResume(0x020a8ace)) goto resume_target_020a8ace;
                if (Recomp.TakePendingResume(0x020a8ad0)) goto resume_target_020a8ad0;
                if (Recomp.TakePendingResume(0x020a8adc)) goto resume_target_020a8adc;
                if (Recomp.TakePendingResume(0x020a8ae8)) goto resume_target_020a8ae8;
                if (Recomp.TakePendingResume(0x020a8aea)) goto resume_target_020a8aea;
                if (Recomp.TakePendingResume(0x020a8af6)) goto resume_target_020a8af6;
                if (Recomp.TakePendingResume(0x020a8b02)) goto resume_target_020a8b02;
                if (Recomp.TakePendingResume(0x020a8b04)) goto resume_target_020a8b04;
                if (Recomp.TakePendingResume(0x020a8b42)) goto resume_target_020a8b42;
                if (Recomp.TakePendingResume(0x020a8b4a)) goto resume_target_020a8b4a;
            }
            // Each block adds its instruction fetch cost first. HandleEvents runs only once the
            // running cycle count has reached the next scheduled event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8a80, 4, true);
            Recomp.NoteBlock(ctx, 0x020a8a90);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8a90);
            uint var_sp = ctx.R13;
            // Pushes R4, R5, R6 and LR as four words below SP, in ascending order. The epilogue
            // pops them back in the same layout.
            uint var_34_r13 = var_sp - (uint)(16);
            Memory.Write32(var_34_r13, ctx.R4);
            Memory.Write32(var_34_r13 + 4, ctx.R5);
            Memory.Write32(var_34_r13 + 8, ctx.R6);
            Memory.Write32(var_34_r13 + 12, ctx.R14);
            // Four consecutive stores cost less than four separate ones, so the sequential saving
            // is taken off the total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_34_r13, 4, true);
            ctx.R13 = var_sp - (uint)(16);
            // R5 keeps the object pointer for the whole routine, because R0 is overwritten by each
            // element address and by whatever the helpers return.
            ctx.R5 = ctx.R0;
            ctx.R4 = (uint)(0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8aa4, true);
            // The loop is entered at its test, so a count of zero or below runs the body no times.
            goto resume_target_020a8aa4;
        resume_target_020a8a98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8a80, 4, true) + CPUTiming.FetchCycles(0x020a8aa0, 1, true);
            Recomp.NoteBlock(ctx, 0x020a8a98);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8a98);
            // The element address is base plus index times 8. With the base word at +60 = 0x1000
            // and R4 = 2, R0 becomes 0x1010.
            ctx.R1 = Loads.Word(ctx.R5 + 60u);
            ctx.R0 = (uint)(ctx.R4 << 3);
            uint tmp_20a8aa0 = ctx.R1;
            uint tmp_20a8aa0_2 = ctx.R0;
            uint tmp_20a8aa0_3 = tmp_20a8aa0 + tmp_20a8aa0_2;
            ctx.N = (int)tmp_20a8aa0_3 < 0;
            ctx.Z = tmp_20a8aa0_3 == 0;
            // C is the unsigned carry out of the addition, and V is signed overflow. Both flags
            // are set because a flag-setting add updates them, even though nothing here reads
            // them.
            ctx.C = tmp_20a8aa0_3 < tmp_20a8aa0;
            ctx.V = (int)((tmp_20a8aa0 ^ tmp_20a8aa0_3) & (tmp_20a8aa0_2 ^ tmp_20a8aa0_3)) < 0;
            ctx.R0 = tmp_20a8aa0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            // The return address has bit 0 set so that a return lands back in Thumb state.
            ctx.R14 = (uint)(0x020a8aa3);
            Recomp.PushActiveCall(0x020a8aa2);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, control returns at once unless this call site is
            // the resume point. In that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8aa2)) return;
        resume_target_020a8aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_target_020a8aa4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 3, true);
            // The count is loaded again on every pass, so a helper that changes the word at +56
            // also changes how many times the loop runs.
            ctx.R0 = Loads.Word(ctx.R5 + 56u);
            uint rm_20a8aa8 = ctx.R4;
            uint rn_20a8aa8 = ctx.R0;
            uint result_20a8aa8 = rm_20a8aa8 - rn_20a8aa8;
            ctx.N = (int)result_20a8aa8 < 0;
            ctx.V = (int)((rm_20a8aa8 ^ rn_20a8aa8) & (rm_20a8aa8 ^ result_20a8aa8)) < 0;
            // N differs from V exactly when R4 is less than the count as signed numbers. Because
            // of that, a negative count also ends the loop right away.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8a98, true);
                goto resume_target_020a8a98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 2, true);
            // R4 is reset before each new loop, because it serves as the index for all five of
            // them.
            ctx.R4 = (uint)(0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8aba, true);
            goto resume_target_020a8aba;
        resume_target_020a8aae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 5, true);
            Recomp.NoteBlock(ctx, 0x020a8aae);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8aae);
            // The second loop uses the same shape: the count comes from +64, the base from +68,
            // elements are 8 bytes apart, and the same helper is called for each one.
            ctx.R1 = Loads.Word(ctx.R5 + 68u);
            ctx.R0 = (uint)(ctx.R4 << 3);
            uint tmp_20a8ac0 = ctx.R1;
            uint tmp_20a8ac0_2 = ctx.R0;
            uint tmp_20a8ac0_3 = tmp_20a8ac0 + tmp_20a8ac0_2;
            ctx.N = (int)tmp_20a8ac0_3 < 0;
            ctx.Z = tmp_20a8ac0_3 == 0;
            ctx.C = tmp_20a8ac0_3 < tmp_20a8ac0;
            ctx.V = (int)((tmp_20a8ac0 ^ tmp_20a8ac0_3) & (tmp_20a8ac0_2 ^ tmp_20a8ac0_3)) < 0;
            ctx.R0 = tmp_20a8ac0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a8ab9);
            Recomp.PushActiveCall(0x020a8ab8);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8ab8)) return;
        resume_target_020a8ab8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_target_020a8aba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8aa0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 64u);
            uint rm_20a8abc = ctx.R4;
            uint rn_20a8abc = ctx.R0;
            uint result_20a8abc = rm_20a8abc - rn_20a8abc;
            ctx.N = (int)result_20a8abc < 0;
            ctx.V = (int)((rm_20a8abc ^ rn_20a8abc) & (rm_20a8abc ^ result_20a8abc)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8aae, true);
                goto resume_target_020a8aae;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 2, true);
            ctx.R4 = (uint)(0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ad0, true);
            goto resume_target_020a8ad0;
        resume_target_020a8ac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 5, true);
            Recomp.NoteBlock(ctx, 0x020a8ac4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8ac4);
            // Third loop: the count comes from +72, the base from +76, with an 8-byte stride.
            ctx.R1 = Loads.Word(ctx.R5 + 76u);
            ctx.R0 = (uint)(ctx.R4 << 3);
            uint tmp_20a8ae6 = ctx.R1;
            uint tmp_20a8ae6_2 = ctx.R0;
            uint tmp_20a8ae6_3 = tmp_20a8ae6 + tmp_20a8ae6_2;
            ctx.N = (int)tmp_20a8ae6_3 < 0;
            ctx.Z = tmp_20a8ae6_3 == 0;
            ctx.C = tmp_20a8ae6_3 < tmp_20a8ae6;
            ctx.V = (int)((tmp_20a8ae6 ^ tmp_20a8ae6_3) & (tmp_20a8ae6_2 ^ tmp_20a8ae6_3)) < 0;
            ctx.R0 = tmp_20a8ae6_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a8acf);
            Recomp.PushActiveCall(0x020a8ace);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8ace)) return;
        resume_target_020a8ace:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_target_020a8ad0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 72u);
            uint rm_20a8ae2 = ctx.R4;
            uint rn_20a8ae2 = ctx.R0;
            uint result_20a8ae2 = rm_20a8ae2 - rn_20a8ae2;
            ctx.N = (int)result_20a8ae2 < 0;
            ctx.V = (int)((rm_20a8ae2 ^ rn_20a8ae2) & (rm_20a8ae2 ^ result_20a8ae2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8ac4, true);
                goto resume_target_020a8ac4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 3, true);
            ctx.R4 = (uint)(0);
            // R6 holds the stride for the next loop. Its elements are 20 bytes apart, so the
            // address is computed with a multiply instead of a shift.
            ctx.R6 = (uint)(20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8aea, true);
            goto resume_target_020a8aea;
        resume_target_020a8adc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ac0, 2, true) + CPUTiming.FetchCycles(0x020a8ae0, 4, true);
            Recomp.NoteBlock(ctx, 0x020a8adc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8adc);
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R5 + 84u);
            // For index 3 the offset is 20 × 3 = 60, which is added to the base word at +84. The
            // 32-bit multiply wraps if the product overflows.
            uint result_20a8ae2_mul = ctx.R6 * ctx.R0;
            ctx.R0 = result_20a8ae2_mul;
            uint tmp_20a8afc = ctx.R1;
            uint tmp_20a8afc_2 = ctx.R0;
            uint tmp_20a8afc_3 = tmp_20a8afc + tmp_20a8afc_2;
            ctx.N = (int)tmp_20a8afc_3 < 0;
            ctx.Z = tmp_20a8afc_3 == 0;
            ctx.C = tmp_20a8afc_3 < tmp_20a8afc;
            ctx.V = (int)((tmp_20a8afc ^ tmp_20a8afc_3) & (tmp_20a8afc_2 ^ tmp_20a8afc_3)) < 0;
            ctx.R0 = tmp_20a8afc_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a89e0, true);
            ctx.R14 = (uint)(0x020a8ae9);
            Recomp.PushActiveCall(0x020a8ae8);
            // This loop runs the count at +80 and calls a different helper for each element.
            Funcs.FUN_020A89E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8ae8)) return;
        resume_target_020a8ae8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ae0, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_target_020a8aea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ae0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 80u);
            uint rm_20a8af8 = ctx.R4;
            uint rn_20a8af8 = ctx.R0;
            uint result_20a8af8 = rm_20a8af8 - rn_20a8af8;
            ctx.N = (int)result_20a8af8 < 0;
            ctx.V = (int)((rm_20a8af8 ^ rn_20a8af8) & (rm_20a8af8 ^ result_20a8af8)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8adc, true);
                goto resume_target_020a8adc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ae0, 3, true);
            ctx.R4 = (uint)(0);
            // R6 is set to 20 again because the callee may have overwritten it. The fifth loop
            // also uses a 20-byte stride.
            ctx.R6 = (uint)(20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8b04, true);
            goto resume_target_020a8b04;
        resume_target_020a8af6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8ae0, 5, true) + CPUTiming.FetchCycles(0x020a8b00, 1, true);
            Recomp.NoteBlock(ctx, 0x020a8af6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8af6);
            ctx.R0 = ctx.R4;
            // Fifth loop: the base comes from +44 and the count from +40.
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            uint result_20a8afc_mul = ctx.R6 * ctx.R0;
            ctx.R0 = result_20a8afc_mul;
            uint tmp_20a8b3a = ctx.R1;
            uint tmp_20a8b3a_2 = ctx.R0;
            uint tmp_20a8b3a_3 = tmp_20a8b3a + tmp_20a8b3a_2;
            ctx.N = (int)tmp_20a8b3a_3 < 0;
            ctx.Z = tmp_20a8b3a_3 == 0;
            ctx.C = tmp_20a8b3a_3 < tmp_20a8b3a;
            ctx.V = (int)((tmp_20a8b3a ^ tmp_20a8b3a_3) & (tmp_20a8b3a_2 ^ tmp_20a8b3a_3)) < 0;
            ctx.R0 = tmp_20a8b3a_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a8b03);
            Recomp.PushActiveCall(0x020a8b02);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b02)) return;
        resume_target_020a8b02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b00, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_target_020a8b04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b00, 3, true);
            // The count ends up in R1 on the final, failing test. The summation below starts from
            // that value instead of loading it again.
            ctx.R1 = Loads.Word(ctx.R5 + 40u);
            uint rm_20a8b3c = ctx.R4;
            uint rn_20a8b3c = ctx.R1;
            uint result_20a8b3c = rm_20a8b3c - rn_20a8b3c;
            ctx.N = (int)result_20a8b3c < 0;
            ctx.V = (int)((rm_20a8b3c ^ rn_20a8b3c) & (rm_20a8b3c ^ result_20a8b3c)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8af6, true);
                goto resume_target_020a8af6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b00, 11, true) + CPUTiming.FetchCycles(0x020a8b20, 16, true) + CPUTiming.FetchCycles(0x020a8b40, 1, true);
            // This builds a byte total: 20 × (count at +40 + count at +80), plus 8 × the counts at
            // +56, +64, +72 and +48, plus 108, plus 8 × (word at +96 − 1). Example: counts 2, 1,
            // 3, 0, 0, 2 and a word of 1 at +96 give 60 + 24 + 108 + 0 + 0 + 0 + 16 = 208.
            ctx.R0 = Loads.Word(ctx.R5 + 80u);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)(20);
            ctx.R2 = ctx.R1;
            uint result_20a8b78 = ctx.R0 * ctx.R2;
            ctx.R2 = result_20a8b78;
            ctx.R0 = Loads.Word(ctx.R5 + 56u);
            ctx.R0 = (uint)(ctx.R0 << 3);
            ctx.R1 = ctx.R2 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 96u);
            ctx.R1 = ctx.R1 + (uint)(108);
            // When the word at +96 is zero, the subtraction wraps, and adding 0xFFFFFFF8 takes 8
            // off the total modulo 2^32.
            ctx.R0 = ctx.R0 - (uint)(1);
            ctx.R0 = (uint)(ctx.R0 << 3);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 64u);
            ctx.R0 = (uint)(ctx.R0 << 3);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 72u);
            ctx.R0 = (uint)(ctx.R0 << 3);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 48u);
            ctx.R0 = (uint)(ctx.R0 << 3);
            // R4 keeps the total across the indirect call below. That works because R4 is
            // callee-saved.
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 88u);
            // R6 = 4 × the word at +88. With a value of 5, the final argument is 208 + 20 = 228.
            ctx.R6 = (uint)(ctx.R0 << 2);
            // Adding zero copies R5 into R0 and sets N and Z from the pointer, so the call
            // receives the object as its first argument.
            uint rn_20a8b94 = ctx.R5;
            uint rm_20a8b94 = 0;
            uint result_20a8b94 = rn_20a8b94 + rm_20a8b94;
            ctx.N = (int)result_20a8b94 < 0;
            ctx.Z = result_20a8b94 == 0;
            ctx.C = result_20a8b94 < rn_20a8b94;
            ctx.V = (int)((rn_20a8b94 ^ result_20a8b94) & (rm_20a8b94 ^ result_20a8b94)) < 0;
            ctx.R0 = result_20a8b94;
            // The first word of the object points at a table, and the table's first word is the
            // function to call.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint branch_20a8b98 = ctx.R1;
            ctx.R14 = (uint)(0x020a8b43);
            // The target's bit 0 decides whether the jump is charged as a Thumb or an ARM branch.
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_20a8b98, (branch_20a8b98 & 1) != 0);
            ctx.R14 = (uint)(0x020a8b43);
            // The target is known only at run time, so it is resolved through LookupFunc. For that
            // reason no PushActiveCall or PopActiveCall pair brackets it.
            Recomp.LookupFunc(branch_20a8b98)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b42)) return;
        resume_target_020a8b42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b40, 4, true);
            // FUN_020A8C00 receives the object in R0 and, in R1, the total from the words at +40
            // to +96 plus 4 × the word at +88.
            ctx.R0 = ctx.R5;
            uint rn_20a8b98 = ctx.R4;
            uint rm_20a8b98 = ctx.R6;
            uint result_20a8b98 = rn_20a8b98 + rm_20a8b98;
            ctx.N = (int)result_20a8b98 < 0;
            ctx.Z = result_20a8b98 == 0;
            ctx.C = result_20a8b98 < rn_20a8b98;
            ctx.V = (int)((rn_20a8b98 ^ result_20a8b98) & (rm_20a8b98 ^ result_20a8b98)) < 0;
            ctx.R1 = result_20a8b98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8c00, true);
            ctx.R14 = (uint)(0x020a8b4b);
            Recomp.PushActiveCall(0x020a8b4a);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b4a)) return;
        resume_target_020a8b4a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a8b40, 1, true);
            uint sp = ctx.R13;
            uint addr_20a8b88 = sp;
            // Pops R4, R5 and R6 from the layout the prologue pushed. The fourth word is the saved
            // LR, which is used as the branch target.
            ctx.R4 = Memory.Read32(addr_20a8b88);
            ctx.R5 = Memory.Read32(addr_20a8b88 + 4);
            ctx.R6 = Memory.Read32(addr_20a8b88 + 8);
            uint branch_target = Memory.Read32(addr_20a8b88 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_20a8b88, 4, false);
            ctx.R13 = sp + (uint)(16);
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_target, (branch_target & 1) != 0);
            // If the popped address matches the entry return address, the routine is simply
            // returning. Any other value means the saved LR was changed while the routine ran.
            if ((branch_target & ~1u) != savedMode)
            {
                // A target that is one of this routine's own labels continues locally, as a jump
                // back into the routine.
                switch (branch_target & ~1u)
                {
                    case 0x020a8a98: goto resume_target_020a8a98;
                    case 0x020a8aa4: goto resume_target_020a8aa4;
                    case 0x020a8aae: goto resume_target_020a8aae;
                    case 0x020a8aba: goto resume_target_020a8aba;
                    case 0x020a8ac4: goto resume_target_020a8ac4;
                    case 0x020a8ad0: goto resume_target_020a8ad0;
                    case 0x020a8adc: goto resume_target_020a8adc;
                    case 0x020a8aea: goto resume_target_020a8aea;
                    case 0x020a8af6: goto resume_target_020a8af6;
                    case 0x020a8b04: goto resume_target_020a8b04;
                    case 0x020a8b42: goto resume_target_020a8b42;
                }
                // A target inside the routine's range that is not a known label cannot be reached
                // here, so it is reported as a jump error.
                if ((branch_target & ~1u) >= 0x020a8a92 && (branch_target & ~1u) <= 0x020a8b4b)
                    throw Recomp.JumpError(nameof(FUN_020A8A90), 0x020a8b4a, branch_target);
                uint return_addr = ctx.R14;
                // A target outside the routine runs through the indirect dispatcher. Control then
                // passes on to the return address the routine was entered with.
                Recomp.IndirectJump(ctx, branch_target);
                Recomp.TailJump(ctx, return_addr, savedMode);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is rewritten from bit 0 of the return
            // address, and the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((branch_target & 0x1u) << 5), 0xff);
        }

        /// <summary>
        /// Takes an object pointer in R0, saves R4 and LR, and calls four helpers on that object in
        /// a fixed order. It returns the same pointer in R0.
        /// </summary>
        public static void FUN_020A8B4C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a8b4c);
            // Used in the epilogue, as in the routine above, to tell a plain return from any other
            // jump.
            uint savedMode = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                // Resuming at one of these labels depends on R4 already holding the object pointer
                // saved in the frame.
                if (Recomp.TakePendingResume(0x020a8b56)) goto resume_target_020a8b56;
                if (Recomp.TakePendingResume(0x020a8b5e)) goto resume_target_020a8b5e;
                if (Recomp.TakePendingResume(0x020a8b64)) goto resume_target_020a8b64;
                if (Recomp.TakePendingResume(0x020a8b6a)) goto resume_target_020a8b6a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b40, 5, true);
            Recomp.NoteBlock(ctx, 0x020a8b4c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a8b4c);
            uint var_sp = ctx.R13;
            // Pushes R4 and then LR as two words. The epilogue pops them in the same order.
            uint var_14_r13 = var_sp - (uint)(8);
            Memory.Write32(var_14_r13, ctx.R4);
            Memory.Write32(var_14_r13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_14_r13, 2, true);
            ctx.R13 = var_sp - (uint)(8);
            // R4 holds the object because R0 is overwritten by each call and by each computed
            // field address.
            ctx.R4 = ctx.R0;
            uint rn_20a8b50 = ctx.R0;
            // The first helper call receives the address 20 bytes into the object. For an object
            // at 0x2000 that is 0x2014.
            uint rm_20a8b50 = 20;
            uint result_20a8b50 = rn_20a8b50 + rm_20a8b50;
            ctx.N = (int)result_20a8b50 < 0;
            ctx.Z = result_20a8b50 == 0;
            ctx.C = result_20a8b50 < rn_20a8b50;
            ctx.V = (int)((rn_20a8b50 ^ result_20a8b50) & (rm_20a8b50 ^ result_20a8b50)) < 0;
            ctx.R0 = result_20a8b50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a8b57);
            Recomp.PushActiveCall(0x020a8b56);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b56)) return;
        resume_target_020a8b56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b40, 4, true);
            // R0 is rebuilt from R4 because the previous call may have changed it. This call
            // receives the address 12 bytes into the object.
            ctx.R0 = ctx.R4;
            uint rn_20a8b34 = ctx.R0;
            uint rm_20a8b34 = 12;
            uint result_20a8b34 = rn_20a8b34 + rm_20a8b34;
            ctx.N = (int)result_20a8b34 < 0;
            ctx.Z = result_20a8b34 == 0;
            ctx.C = result_20a8b34 < rn_20a8b34;
            ctx.V = (int)((rn_20a8b34 ^ result_20a8b34) & (rm_20a8b34 ^ result_20a8b34)) < 0;
            ctx.R0 = result_20a8b34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = (uint)(0x020a8b5f);
            Recomp.PushActiveCall(0x020a8b5e);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b5e)) return;
        resume_target_020a8b5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b40, 1, true) + CPUTiming.FetchCycles(0x020a8b60, 2, true);
            // Adding zero copies R4 into R0, so FUN_020A8E5C receives the object pointer itself.
            uint rn_20a8b60 = ctx.R4;
            uint rm_20a8b60 = 0;
            uint result_20a8b60 = rn_20a8b60 + rm_20a8b60;
            ctx.N = (int)result_20a8b60 < 0;
            ctx.Z = result_20a8b60 == 0;
            ctx.C = result_20a8b60 < rn_20a8b60;
            ctx.V = (int)((rn_20a8b60 ^ result_20a8b60) & (rm_20a8b60 ^ result_20a8b60)) < 0;
            ctx.R0 = result_20a8b60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8e5c, true);
            ctx.R14 = (uint)(0x020a8b65);
            Recomp.PushActiveCall(0x020a8b64);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b64)) return;
        resume_target_020a8b64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a8b60, 3, true);
            // FUN_0205799C also receives the object pointer, copied from R4 after the previous
            // call.
            uint rn_20a8b64 = ctx.R4;
            uint rm_20a8b64 = 0;
            uint result_20a8b64 = rn_20a8b64 + rm_20a8b64;
            ctx.N = (int)result_20a8b64 < 0;
            ctx.Z = result_20a8b64 == 0;
            ctx.C = result_20a8b64 < rn_20a8b64;
            ctx.V = (int)((rn_20a8b64 ^ result_20a8b64) & (rm_20a8b64 ^ result_20a8b64)) < 0;
            ctx.R0 = result_20a8b64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = (uint)(0x020a8b6b);
            Recomp.PushActiveCall(0x020a8b6a);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8b6a)) return;
        resume_target_020a8b6a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a8b60, 2, true);
            // Before the pop, the object pointer is placed in R0 as the return value, and Z is set
            // only if the pointer is zero.
            uint rn_20a8b6c = ctx.R4;
            uint rm_20a8b6c = 0;
            uint result_20a8b6c = rn_20a8b6c + rm_20a8b6c;
            ctx.N = (int)result_20a8b6c < 0;
            ctx.Z = result_20a8b6c == 0;
            ctx.C = result_20a8b6c < rn_20a8b6c;
            ctx.V = (int)((rn_20a8b6c ^ result_20a8b6c) & (rm_20a8b6c ^ result_20a8b6c)) < 0;
            ctx.R0 = result_20a8b6c;
            uint sp = ctx.R13;
            uint addr_20a8b6e = sp;
            ctx.R4 = Memory.Read32(addr_20a8b6e);
            // The second popped word is the saved LR, which is used as the branch target.
            uint branch_target = Memory.Read32(addr_20a8b6e + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_20a8b6e, 2, false);
            ctx.R13 = sp + (uint)(8);
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_target, (branch_target & 1) != 0);
            // A plain return passes straight to the CPSR update below. Any other target is either
            // reported as an error or dispatched indirectly.
            if ((branch_target & ~1u) != savedMode)
            {
                // This routine has no local labels to branch back to, so any target inside its own
                // range is an error.
                if ((branch_target & ~1u) >= 0x020a8b4e && (branch_target & ~1u) <= 0x020a8b6d)
                    throw Recomp.JumpError(nameof(FUN_020A8B4C), 0x020a8b6c, branch_target);
                uint return_addr = ctx.R14;
                Recomp.IndirectJump(ctx, branch_target);
                Recomp.TailJump(ctx, return_addr, savedMode);
            }
            // The Thumb bit of CPSR follows bit 0 of the return address, and all other CPSR bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((branch_target & 0x1u) << 5), 0xff);
        }

    }
}
