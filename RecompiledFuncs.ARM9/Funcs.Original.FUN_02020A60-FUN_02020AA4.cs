/*
 * Two Thumb routines run here against a shared register context, guest memory and a cycle counter.
 * FUN_02020A60 rounds a size in r1 up to a multiple of 32 and adds 32. It passes that size to
 * FUN_0201B4AC and, if the returned address is non-zero, fills the 32 bytes at it with the
 * caller's arguments and calls FUN_0201AF00 and FUN_0201AE24. It then returns the address just
 * past those 32 bytes, or 0 on failure. FUN_02020AA4 takes a structure pointer, queries
 * FUN_0201B514 and FUN_02020BC0 with its fields, and returns either its halfword at offset 0xc
 * minus one or 0xFFFFFFFF. Both routines keep a frame on the guest stack, can restart at any
 * resume point when a resume is pending, and check each popped return address against the entry
 * link register before returning.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{



    public static partial class Original
    {



        /// <summary>0x44 bytes from 33688160<br/>deterministic, side_effecting, not_leaf, complex_cfg</summary>
        public static void FUN_02020A60(RecompContext ctx)
        {
            Recomp.NoteEntry(33688160u);
            // Entry return address with the Thumb bit cleared; each pop compares the popped return
            // address against it to tell a plain return from any other jump.
            var lr = ctx.R14 & ~1u;
            // When a resume is pending, the first matching call-site address jumps straight to the
            // instruction after that call, skipping the prologue because the frame is already on
            // the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33688186u)) goto L_02020a7a;
                if (Recomp.TakePendingResume(33688194u)) goto L_02020a82;
                if (Recomp.TakePendingResume(33688202u)) goto L_02020a8a;
                if (Recomp.TakePendingResume(33688220u)) goto L_02020a9c;
            }
            // Charges fetch cycles for the 13 instructions of the first block; pending scheduler
            // events are checked only here at entry, not after later blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(33688160u, 13, true);
            Recomp.NoteBlock(ctx, 33688160u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33688160u);
            // push	{r3, r4, r5, r6, r7, lr}
            uint base_1 = ctx.R13;
            // Registers are stored lowest first, r3 at SP-0x18 up to lr at SP-0x4, and SP is
            // lowered only after all six writes; both pops read back this same layout.
            uint ptr_1 = base_1 -  0x18u;
            Memory.Write32(ptr_1, ctx.R3);
            Memory.Write32(ptr_1 +  0x4u, ctx.R4);
            Memory.Write32(ptr_1 +  0x8u, ctx.R5);
            Memory.Write32(ptr_1 +  0xcu, ctx.R6);
            Memory.Write32(ptr_1 +  0x10u, ctx.R7);
            Memory.Write32(ptr_1 +  0x14u, ctx.R14);
            // A multi-register store costs less than six separate accesses, so the sequential
            // saving is subtracted from the counter.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 6, true);
            ctx.R13 = base_1 -  0x18u;
            // mov	r5, r0
            ctx.R5 = ctx.R0;
            // mov	r6, r1
            ctx.R6 = ctx.R1;
            // mov	r7, r2
            ctx.R7 = ctx.R2;
            // add	r1, r1, #0x1f
            ctx.R1 = ctx.R1 + 0x1fu;
            // mov	r2, #0x1f
            ctx.R2 = 0x1fu;
            // bic	r1, r1, r2
            ctx.R1 = ctx.R1 & ~ctx.R2;
            // ldr	r0, [r5]
            ctx.R0 = Loads.Word(ctx.R5);
            // add	r1, r1, #0x20
            {
                // With the preceding add and bic, r1 becomes the size rounded up to a multiple of
                // 32 plus 32: a request of 40 gives 71, then 64, then 96; a request of 0 gives 32.
                // Only C and V are updated here; N and Z come from the following movs of 0x20 into
                // r2.
                var var_r1 = ctx.R1;
                var var_imm = 0x20u;
                var var_res = var_r1 + var_imm;
                ctx.C = var_res < var_r1;
                ctx.V = (((var_r1 ^ var_res) & (var_imm ^ var_res)) & 0x80000000) != 0;
                ctx.R1 = var_res;
                // movs	r2, #0x20
                ctx.N = ((int)var_imm) < 0;
                ctx.Z = var_imm == 0;
                ctx.R2 = var_imm;
            }
            // str	r3, [sp]
            Memory.Write32(ctx.R13, ctx.R3);
            // bl	#0x201b4ac
            Scheduler.Cycles += CPUTiming.JumpCycles(33666220u, true);
            // The return address is the call site plus one, so bit 0 marks Thumb state; the call
            // site itself, 33688186, is the value pushed as the active call and used for resuming.
            ctx.R14 = 33688187u;
            Recomp.PushActiveCall(33688186u);
            Funcs.FUN_0201B4AC(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and does not accept this call site as the resume point,
            // the function returns at once with its frame still on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688186u)) return;
            L_02020a7a:
            // adds	r4, r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33688160u, 2, true);
            {
                // Copies the returned address into r4 and sets Z when it is zero, which decides
                // the branch below; N is left untouched.
                var var_r0 = ctx.R0;
                var var_imm = 0u;
                var var_res = var_r0 + var_imm;
                ctx.Z = var_res == 0;
                ctx.C = var_res < var_r0;
                ctx.V = (((var_r0 ^ var_res) & (var_imm ^ var_res)) & 0x80000000) != 0;
                ctx.R4 = var_res;
            }
            // bne	#0x2020a82
            {
                // A non-zero address continues at L_02020a82 to fill the header; a zero result
                // falls through and returns 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33688194u, true);
                    goto L_02020a82;
                }
                // movs	r0, #0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33688160u, 1, true) + CPUTiming.FetchCycles(33688192u, 1, true);
                // Failure value is 0, with Z set and N clear from that zero.
                var var_eq = 0x0u;
                ctx.N = ((int)var_eq) < 0;
                ctx.Z = var_eq == 0;
                ctx.R0 = var_eq;
            }
            // pop	{r3, r4, r5, r6, r7, pc}
            {
                // Restores the five saved registers, reads the saved return address and raises SP
                // by 0x18 to discard the frame.
                var ea = ctx.R13;
                uint ptr_2 = ea;
                ctx.R3 = Memory.Read32(ptr_2);
                ctx.R4 = Memory.Read32(ptr_2 +  0x4u);
                ctx.R5 = Memory.Read32(ptr_2 +  0x8u);
                ctx.R6 = Memory.Read32(ptr_2 +  0xcu);
                ctx.R7 = Memory.Read32(ptr_2 +  0x10u);
                var val_3 = Memory.Read32(ptr_2 +  0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_2, 6, false);
                ctx.R13 = ea +  0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_3, (val_3 & 1) != 0);
                // A return address that differs from the entry lr is treated as a jump. A known
                // label in this function is taken directly. Any other address from 33688162 to
                // 33688225 raises a jump error; the unsigned subtraction wraps lower addresses to
                // large values so they miss this range. Anything else is dispatched as an indirect
                // jump followed by a tail jump.
                if ((val_3 & ~1u) != lr)
                {
                    if ((val_3 & ~1u) == 33688194u) goto L_02020a82;
                    if ((val_3 & ~1u) - 33688162u < 0x40) throw Recomp.JumpError("FUN_02020A60", 33688192u, val_3);
                    var lr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_3);
                    Recomp.TailJump(ctx, lr_2, lr);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address
                // before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_3 & 1) << 5), 255);
                return;
            }
            L_02020a82:
            // adds	r0, r5, #4
            Scheduler.Cycles += CPUTiming.FetchCycles(33688192u, 4, true);
            // r0 becomes the first argument plus 4 and r1 becomes 0 as the arguments for
            // FUN_0201AF00; the block below only refreshes N and Z for that zero.
            uint var_4 = ctx.R5;
            uint var_imm_1u = 0x4u;
            uint var_res_1u = var_4 + var_imm_1u;
            ctx.C = var_res_1u < var_4;
            ctx.V = (((var_4 ^ var_res_1u) & (var_imm_1u ^ var_res_1u)) & 0x80000000) != 0;
            ctx.R0 = var_res_1u;
            // movs	r1, #0
            ctx.R1 = 0u;
            {
                var var_r1 = ctx.R1;
                var var_imm_2 = 0u;
                var var_res_2 = var_r1 + var_imm_2;
                ctx.N = ((int)var_res_2) < 0;
                ctx.Z = var_res_2 == 0;
                ctx.R1 = var_res_2;
            }
            // bl	#0x201af00
            Scheduler.Cycles += CPUTiming.JumpCycles(33664768u, true);
            ctx.R14 = 33688203u;
            Recomp.PushActiveCall(33688202u);
            Funcs.FUN_0201AF00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688202u)) return;
            L_02020a8a:
            // str	r6, [r4, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(33688192u, 9, true);
            // Fills the header at r4: offset 8 gets the caller's r1, 0xc gets r2, 0x10 gets the r3
            // value stored at [sp], and 0x14 gets the word at sp+0x18, which lies just above the
            // saved registers on the caller's stack.
            Memory.Write32(ctx.R4 + 0x8, ctx.R6);
            // ldr	r1, [sp]
            ctx.R1 = Loads.Word(ctx.R13);
            // str	r7, [r4, #0xc]
            Memory.Write32(ctx.R4 + 0xc, ctx.R7);
            // str	r1, [r4, #0x10]
            Memory.Write32(ctx.R4 + 0x10, ctx.R1);
            // ldr	r1, [sp, #0x18]
            ctx.R1 = Loads.Word(ctx.R13 + 0x18);
            // str	r1, [r4, #0x14]
            Memory.Write32(ctx.R4 + 0x14, ctx.R1);
            // adds	r1, r4, #0
            {
                // r1 becomes the header address as the second argument of FUN_0201AE24, while r0
                // is left as whatever FUN_0201AF00 returned.
                var var_r4 = ctx.R4;
                var var_imm_3 = 0u;
                var var_res_3 = var_r4 + var_imm_3;
                ctx.N = ((int)var_res_3) < 0;
                ctx.Z = var_res_3 == 0;
                ctx.C = var_res_3 < var_r4;
                ctx.V = (((var_r4 ^ var_res_3) & (var_imm_3 ^ var_res_3)) & 0x80000000) != 0;
                ctx.R1 = var_res_3;
            }
            // bl	#0x201ae24
            Scheduler.Cycles += CPUTiming.JumpCycles(33664548u, true);
            ctx.R14 = 33688221u;
            Recomp.PushActiveCall(33688220u);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688220u)) return;
            L_02020a9c:
            // add	r4, r4, #0x20
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33688192u, 2, true) + CPUTiming.FetchCycles(33688224u, 1, true);
            // The caller receives the address just past the 32-byte header; an address of 0x1000
            // from FUN_0201B4AC, for example, returns 0x1020.
            ctx.R4 = ctx.R4 + 0x20u;
            // adds	r0, r4, #0
            {
                var var_r4 = ctx.R4;
                var var_imm_4 = 0u;
                var var_res_4 = var_r4 + var_imm_4;
                ctx.N = ((int)var_res_4) < 0;
                ctx.Z = var_res_4 == 0;
                ctx.C = var_res_4 < var_r4;
                ctx.V = (((var_r4 ^ var_res_4) & (var_imm_4 ^ var_res_4)) & 0x80000000) != 0;
                ctx.R0 = var_res_4;
            }
            // pop	{r3, r4, r5, r6, r7, pc}
            {
                uint ea_2 = ctx.R13;
                uint ptr_4 = ea_2;
                ctx.R3 = Memory.Read32(ptr_4);
                ctx.R4 = Memory.Read32(ptr_4 +  0x4u);
                ctx.R5 = Memory.Read32(ptr_4 +  0x8u);
                ctx.R6 = Memory.Read32(ptr_4 +  0xcu);
                ctx.R7 = Memory.Read32(ptr_4 +  0x10u);
                var val_5 = Memory.Read32(ptr_4 +  0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_4, 6, false);
                ctx.R13 = ea_2 +  0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_5, (val_5 & 1) != 0);
                // Same return check as the first exit; only the source address reported in a jump
                // error differs.
                if ((val_5 & ~1u) != lr)
                {
                    if ((val_5 & ~1u) == 33688194u) goto L_02020a82;
                    if ((val_5 & ~1u) - 33688162u < 0x40) throw Recomp.JumpError("FUN_02020A60", 33688224u, val_5);
                    var lr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_5);
                    Recomp.TailJump(ctx, lr_3, lr);
                }
                // Bit 0 of the popped address selects Thumb state, written into CPSR bit 5 before
                // returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_5 & 1) << 5), 255);
                return;
            }
        }



        /// <summary>0x8c bytes from 33688228<br/>deterministic, side_effecting, not_leaf, pure_control</summary>
        public static void FUN_02020AA4(RecompContext ctx)
        {
            Recomp.NoteEntry(33688228u);
            // Entry return address with the Thumb bit cleared, compared against each popped return
            // address as in the routine above.
            var lr = ctx.R14 & ~1u;
            // Resume points cover the return from each of the three calls and also the two branch
            // targets L_02020aba and L_02020ad2.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33688240u)) goto L_02020ab0;
                if (Recomp.TakePendingResume(33688250u)) goto L_02020aba;
                if (Recomp.TakePendingResume(33688256u)) goto L_02020ac0;
                if (Recomp.TakePendingResume(33688270u)) goto L_02020ace;
                if (Recomp.TakePendingResume(33688274u)) goto L_02020ad2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33688224u, 6, true);
            Recomp.NoteBlock(ctx, 33688228u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33688228u);
            // push	{r4, lr}
            uint base_6 = ctx.R13;
            // Saves r4 and lr in an 8-byte frame, with r4 at the lower address; r4 then holds the
            // structure pointer across the calls.
            uint ptr_5 = base_6 -  0x8u;
            Memory.Write32(ptr_5, ctx.R4);
            Memory.Write32(ptr_5 +  0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_5, 2, true);
            ctx.R13 = base_6 -  0x8u;
            // adds	r4, r0, #0
            {
                // Keeps the structure pointer in r4 for the field loads and later calls.
                var var_r0 = ctx.R0;
                var var_imm = 0u;
                var var_res = var_r0 + var_imm;
                ctx.N = ((int)var_res) < 0;
                ctx.Z = var_res == 0;
                ctx.C = var_res < var_r0;
                ctx.V = (((var_r0 ^ var_res) & (var_imm ^ var_res)) & 0x80000000) != 0;
                ctx.R4 = var_res;
            }
            // ldrh	r1, [r4, #0xc]
            ctx.R1 = Loads.Halfword(ctx.R4 + 0xc);
            // ldr	r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // bl	#0x201b514
            Scheduler.Cycles += CPUTiming.JumpCycles(33666324u, true);
            // FUN_0201B514 receives the structure's word at offset 0 in r0 and its halfword at
            // offset 0xc in r1.
            ctx.R14 = 33688241u;
            Recomp.PushActiveCall(33688240u);
            Funcs.FUN_0201B514(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688240u)) return;
            L_02020ab0:
            // cmp	r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33688224u, 2, true);
            {
                var var_r0 = ctx.R0;
                var var_imm = 0u;
                var var_res = var_r0 - var_imm;
                ctx.Z = var_res == 0;
                ctx.C = var_r0 >= var_imm;
                ctx.V = (((var_r0 ^ var_imm) & (var_r0 ^ var_res)) & 0x80000000) != 0;
            }
            // bne	#0x2020aba
            {
                // A zero result from FUN_0201B514 returns 0xFFFFFFFF, built by inverting 0; a
                // non-zero result goes on to FUN_02020BC0 with the structure pointer.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33688250u, true);
                    goto L_02020aba;
                }
                // movs	r0, #0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33688224u, 3, true);
                ctx.R0 = 0u;
                // mvns	r0, r0
                var var_mvn = ~ctx.R0;
                ctx.N = ((int)var_mvn) < 0;
                ctx.Z = var_mvn == 0;
                ctx.R0 = var_mvn;
            }
            // pop	{r4, pc}
            {
                var ea = ctx.R13;
                uint ptr_6 = ea;
                ctx.R4 = Memory.Read32(ptr_6);
                var val_7 = Memory.Read32(ptr_6 +  0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_6, 2, false);
                ctx.R13 = ea +  0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_7, (val_7 & 1) != 0);
                if ((val_7 & ~1u) != lr)
                {
                    // Both branch targets of this function are accepted as jump destinations when
                    // the popped address is not the entry lr; the guarded error range here is
                    // 33688230 to 33688279.
                    switch (val_7 & ~1u)
                    {
                        case 33688250u: goto L_02020aba;
                        case 33688274u: goto L_02020ad2;
                    }
                    if ((val_7 & ~1u) - 33688230u < 0x32) throw Recomp.JumpError("FUN_02020AA4", 33688248u, val_7);
                    var lr_4 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_7);
                    Recomp.TailJump(ctx, lr_4, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_7 & 1) << 5), 255);
                return;
            }
            L_02020aba:
            // adds	r0, r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33688224u, 3, true);
            // Passes the structure pointer to FUN_02020BC0 in r0.
            uint var_5 = ctx.R4;
            uint var_imm_1u = 0u;
            uint var_res_1u = var_5 + var_imm_1u;
            ctx.N = ((int)var_res_1u) < 0;
            ctx.Z = var_res_1u == 0;
            ctx.C = var_res_1u < var_5;
            ctx.V = (((var_5 ^ var_res_1u) & (var_imm_1u ^ var_res_1u)) & 0x80000000) != 0;
            ctx.R0 = var_res_1u;
            // bl	#0x2020bc0
            Scheduler.Cycles += CPUTiming.JumpCycles(33688512u, true);
            ctx.R14 = 33688257u;
            Recomp.PushActiveCall(33688256u);
            Funcs.FUN_02020BC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688256u)) return;
            L_02020ac0:
            // cmp	r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33688256u, 2, true);
            {
                var var_r0 = ctx.R0;
                var var_imm = 0u;
                var var_res = var_r0 - var_imm;
                ctx.Z = var_res == 0;
                ctx.C = var_r0 >= var_imm;
                ctx.V = (((var_r0 ^ var_imm) & (var_r0 ^ var_res)) & 0x80000000) != 0;
            }
            // bne	#0x2020ad2
            {
                // A non-zero result from FUN_02020BC0 jumps to L_02020ad2 and returns the halfword
                // at offset 0xc minus one; zero falls through to FUN_0201B544.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33688274u, true);
                    goto L_02020ad2;
                }
                // ldr	r0, [r4]
                Scheduler.Cycles += CPUTiming.FetchCycles(33688256u, 5, true);
                // FUN_0201B544 receives the structure's first word and 0; r4 is cleared before the
                // call, so the structure pointer is no longer held in it.
                ctx.R0 = Loads.Word(ctx.R4);
                // mov	r1, #0
                ctx.R1 = 0u;
                // movs	r4, #0
                var var_mov = 0u;
                ctx.N = ((int)var_mov) < 0;
                ctx.Z = var_mov == 0;
                ctx.R4 = var_mov;
            }
            // bl	#0x201b544
            Scheduler.Cycles += CPUTiming.JumpCycles(33666372u, true);
            ctx.R14 = 33688271u;
            Recomp.PushActiveCall(33688270u);
            Funcs.FUN_0201B544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33688270u)) return;
            L_02020ace:
            // subs	r0, r4, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33688256u, 2, true);
            {
                // r0 = r4 - 1; with r4 zeroed before the call and unchanged by it, this is 0 - 1 =
                // 0xFFFFFFFF with C cleared, the same value as the first failure exit.
                var var_r4 = ctx.R4;
                var var_imm_2 = 1u;
                var var_res_2 = var_r4 - var_imm_2;
                ctx.N = ((int)var_res_2) < 0;
                ctx.Z = var_res_2 == 0;
                ctx.C = var_r4 >= var_imm_2;
                ctx.V = (((var_r4 ^ var_imm_2) & (var_r4 ^ var_res_2)) & 0x80000000) != 0;
                ctx.R0 = var_res_2;
            }
            // pop	{r4, pc}
            {
                uint ea_2 = ctx.R13;
                uint ptr_7 = ea_2;
                ctx.R4 = Memory.Read32(ptr_7);
                var val_8 = Memory.Read32(ptr_7 +  0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_7, 2, false);
                ctx.R13 = ea_2 +  0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_8, (val_8 & 1) != 0);
                if ((val_8 & ~1u) != lr)
                {
                    switch (val_8 & ~1u)
                    {
                        case 33688250u: goto L_02020aba;
                        case 33688274u: goto L_02020ad2;
                    }
                    if ((val_8 & ~1u) - 33688230u < 0x32) throw Recomp.JumpError("FUN_02020AA4", 33688272u, val_8);
                    var lr_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_8);
                    Recomp.TailJump(ctx, lr_5, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_8 & 1) << 5), 255);
                return;
            }
            L_02020ad2:
            // ldrh	r0, [r4, #0xc]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33688256u, 3, true);
            // Example: a halfword of 5 returns 4, while a halfword of 0 wraps to 0xFFFFFFFF with N
            // set and C cleared. This path is reached when FUN_02020BC0 returned non-zero or by a
            // jump to this label.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0xc);
            // subs	r0, r0, #1
            {
                uint var_2 = ctx.R0;
                uint var_imm_3u = 0x1u;
                uint var_res_3u = var_2 - var_imm_3u;
                ctx.N = ((int)var_res_3u) < 0;
                ctx.Z = var_res_3u == 0;
                ctx.C = var_2 >= var_imm_3u;
                ctx.V = (((var_2 ^ var_imm_3u) & (var_2 ^ var_res_3u)) & 0x80000000) != 0;
                ctx.R0 = var_res_3u;
            }
            // pop	{r4, pc}
            {
                uint ea_3 = ctx.R13;
                uint ptr_8 = ea_3;
                ctx.R4 = Memory.Read32(ptr_8);
                var val_9 = Memory.Read32(ptr_8 +  0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_8, 2, false);
                ctx.R13 = ea_3 +  0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_9, (val_9 & 1) != 0);
                if ((val_9 & ~1u) != lr)
                {
                    switch (val_9 & ~1u)
                    {
                        case 33688250u: goto L_02020aba;
                        case 33688274u: goto L_02020ad2;
                    }
                    if ((val_9 & ~1u) - 33688230u < 0x32) throw Recomp.JumpError("FUN_02020AA4", 33688278u, val_9);
                    var lr_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_9);
                    Recomp.TailJump(ctx, lr_6, lr);
                }
                // Bit 0 of the popped address again selects Thumb state for the CPSR write on a
                // plain return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_9 & 1) << 5), 255);
            }
        }
    }
}
