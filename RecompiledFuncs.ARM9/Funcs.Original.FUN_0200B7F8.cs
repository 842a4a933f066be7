/*
 * Runs the Thumb routine at 0x0200B7F8 against the register file in ctx and emulated ARM9 memory,
 * charging fetch, load and jump cycles to Scheduler as it goes. It saves r3–r7 and lr on the
 * emulated stack, keeps the two arguments in r6 and r5, calls FUN_0200AC9C and FUN_0200ACE8, and
 * returns FUN_0200ACE8's result when that is nonzero. Otherwise it calls FUN_02003B80, reads a
 * halfword through the pointer at r4+4, ANDs it with r5, and returns 7 when that value has no bit
 * in common with 0xFFFE. If there is a common bit, it calls FUN_0200AB88 and FUN_0200ABE0 and
 * returns FUN_0200ABE0's result, or 2 when that result is zero. Each call site records an
 * active-call address, so an unwinding callee can later re-enter this method through the
 * pending-resume gotos at the top.
 */
using LibRecomp;
using ARM9Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ctx carries r0–r15, the flags and CPSR; r0 and r1 are the inputs, and r0 holds the
            /// result at either pop.
            /// </summary>
            public static void FUN_0200B7F8(RecompContext ctx)
            {
                // The caller's return address with the Thumb bit cleared, for example lr
                // 0x02001235 gives 0x02001234; both pops compare their popped pc against it to
                // tell an ordinary return from a jump elsewhere.
                uint cpsrField = ctx.R14 & 0xFFFFFFFE;
                // Reports entry to Recomp with this routine's address before anything else runs,
                // including on a resume.
                LibRecomp.ARM9.Recomp.NoteEntry(0x0200b7f8);
                // apply pending state before function body if returning from a nested call
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // When a nested call unwound earlier, the pending resume names the instruction
                    // after that call; the first matching TakePendingResume sends control straight
                    // to that label, skipping the push because the frame was written on the first
                    // pass.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b802)) goto resume_0200b802;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b80e)) goto resume_0200b80e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b81e)) goto resume_0200b81e;
                    // 0x0200b830 and 0x0200b848 are not call return points; they are the two
                    // labels that a popped pc can also dispatch to inside this method.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b830)) goto resume_0200b830;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b838)) goto resume_0200b838;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b842)) goto resume_0200b842;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200b848)) goto resume_0200b848;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b7e0, 4, true) + CPUTiming.FetchCycles(0x0200b800, 1, true);
                Recomp.NoteBlock(ctx, 0x0200b7f8);
                // Pending scheduler events run once the cycle count reaches NextEvent, before any
                // register or memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200b7f8);
                }
                    // 0200B7F8: push {r3-r7, r14}
                    uint SP_200b7f8 = ctx.R13;
                    // The 24-byte frame holds six registers, lowest register at lowest address;
                    // with SP 0x027E3000, r3 goes to 0x027E2FE8 and lr to 0x027E2FFC.
                    var addr_200b7f8 = SP_200b7f8 - 24u;
                    ARM9Memory.Write32(addr_200b7f8 + 0x0, ctx.R3);
                    ARM9Memory.Write32(addr_200b7f8 + 0x4, ctx.R4);
                    ARM9Memory.Write32(addr_200b7f8 + 0x8, ctx.R5);
                    ARM9Memory.Write32(addr_200b7f8 + 0xc, ctx.R6);
                    ARM9Memory.Write32(addr_200b7f8 + 0x10, ctx.R7);
                    ARM9Memory.Write32(addr_200b7f8 + 0x14, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_200b7f8, 6, true);
                    // SP drops only after all six writes, so every address above is relative to
                    // the SP at entry.
                    ctx.R13 = SP_200b7f8 - 24;
                    // 0200B7FA: mov r6, r0
                    ctx.R6 = ctx.R0;
                    // 0200B7FC: add r5, r1, #0
                    {
                        // add r5, r1, #0 copies the second argument into r5 and sets flags; with a
                        // zero operand, C and V always come out false, and N and Z follow r1.
                        uint tmp_200b800_op1 = ctx.R1;
                        uint tmp_200b800_op2 = 0u;
                        uint tmp_200b800 = tmp_200b800_op1 + tmp_200b800_op2;
                        ctx.N = (((int)tmp_200b800) < 0);
                        ctx.Z = tmp_200b800 == 0;
                        ctx.C = tmp_200b800 < tmp_200b800_op1;
                        ctx.V = (((int)((tmp_200b800_op1 ^ tmp_200b800) & (tmp_200b800_op2 ^ tmp_200b800))) < 0);
                        ctx.R5 = tmp_200b800;
                    }
                    // 0200B7FE: bl #0x200ac9c
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ac9c, true);
                    // Bit 0 set in the return address marks Thumb state; a callee that pops it
                    // gets 0x0200b802 once bit 0 is masked, the same value passed to
                    // PushActiveCall.
                    ctx.R14 = 0x0200b803;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b802);
                    Funcs.FUN_0200AC9C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee left Recomp unwinding and this site is not the resume point,
                    // the method returns at once and its caller makes the same check; when
                    // TryResumeAt succeeds, execution continues at the label below.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b802)) return;
resume_0200b802:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b800, 6, true);
                    // 0200B802: add r4, r0, #0
                    {
                        // r4 holds FUN_0200AC9C's result for the rest of the routine and is used
                        // later as a pointer, through the word at r4+4.
                        uint tmp_200b80c_op1 = ctx.R0;
                        uint tmp_200b80c_op2 = 0u;
                        uint tmp_200b80c = tmp_200b80c_op1 + tmp_200b80c_op2;
                        ctx.C = tmp_200b80c < tmp_200b80c_op1;
                        ctx.V = (((int)((tmp_200b80c_op1 ^ tmp_200b80c) & (tmp_200b80c_op2 ^ tmp_200b80c))) < 0);
                        ctx.R4 = tmp_200b80c;
                    }
                    // 0200B804: mov r0, #2
                    ctx.R0 = 2u;
                    // 0200B806: mov r1, #7
                    ctx.R1 = 7u;
                    // 0200B808: mov r2, #9
                    {
                        // FUN_0200ACE8 is called with r0 = 2, r1 = 7 and r2 = 9.
                        uint tmp_200b818 = 9u;
                        ctx.N = (((int)tmp_200b818) < 0);
                        ctx.Z = tmp_200b818 == 0;
                        ctx.R2 = tmp_200b818;
                    }
                    // 0200B80A: bl #0x200ace8
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ace8, true);
                    ctx.R14 = 0x0200b80f;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b80e);
                    Funcs.FUN_0200ACE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b80e)) return;
resume_0200b80e:
                    // 0200B80E: cmp r0, #0
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b800, 2, true);
                    {
                        // cmp r0, #0 on FUN_0200ACE8's result; Z is set only when it returned
                        // zero.
                        uint tmp_200b820_op1 = ctx.R0;
                        uint tmp_200b820_op2 = 0u;
                        uint tmp_200b820 = tmp_200b820_op1 - tmp_200b820_op2;
                        ctx.N = (((int)tmp_200b820) < 0);
                        ctx.Z = tmp_200b820 == 0;
                        ctx.C = tmp_200b820_op1 >= tmp_200b820_op2;
                        ctx.V = (((int)((tmp_200b820_op1 ^ tmp_200b820_op2) & (tmp_200b820_op1 ^ tmp_200b820))) < 0);
                    }
                    // 0200B810: bne #0x200b848
                    if (!ctx.Z)
                    {
                        // A nonzero result skips everything else and goes to the final pop with r0
                        // unchanged, so the caller gets that same value back.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b848, true);
                        goto resume_0200b848;
                    }
                    // This point is reached only when FUN_0200ACE8 returned zero.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b800, 6, true);
                    // 0200B812: ldr r0, [r4, #4]
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                    // The Thumb pc for this load is (0x0200b814 + 4) aligned down to 4, which is
                    // 0x0200b818, plus 0x34, giving the 0x0200b84c read charged here.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b84c);
                    // 0200B814: ldr r7, [pc, #0x34]
                    ctx.R7 = 386u;
                    // 0200B816: mov r1, #2
                    ctx.R1 = 2u;
                    // 0200B818: add r0, r0, r7
                    {
                        // Example: a word 0x02100000 at r4+4 gives r0 = 0x02100182, the first
                        // argument to FUN_02003B80, with r1 = 2.
                        uint tmp_200b830_op1 = ctx.R0;
                        uint tmp_200b830_op2 = ctx.R7;
                        uint tmp_200b830 = tmp_200b830_op1 + tmp_200b830_op2;
                        ctx.N = (((int)tmp_200b830) < 0);
                        ctx.Z = tmp_200b830 == 0;
                        ctx.C = tmp_200b830 < tmp_200b830_op1;
                        ctx.V = (((int)((tmp_200b830_op1 ^ tmp_200b830) & (tmp_200b830_op2 ^ tmp_200b830))) < 0);
                        ctx.R0 = tmp_200b830;
                    }
                    // JumpCycles gets false here, unlike for the bl calls, because blx with an
                    // immediate from Thumb enters ARM state at 0x02003b80.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80, false);
                    // Bit 0 set so the return lands back in Thumb state at 0x0200b81e.
                    ctx.R14 = 0x0200b81f;
                    // 0200B81A: blx #0x2003b80
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b81e);
                    Funcs.FUN_02003B80(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b81e)) return;
resume_0200b81e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b800, 1, true) + CPUTiming.FetchCycles(0x0200b820, 6, true);
                    // 0200B81E: ldr r0, [r4, #4]
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
                    // 0200B820: ldrh r0, [r0, r7]
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
                    // 0200B822: add r1, r0, #0
                    {
                        // r0 is reloaded from r4+4 instead of being reused, because the call
                        // returned its own r0; the halfword at that base plus r7 lands in r1 and
                        // is then ANDed with the second argument from r5.
                        uint tmp_200b83c_op1 = ctx.R0;
                        uint tmp_200b83c_op2 = 0u;
                        uint tmp_200b83c = tmp_200b83c_op1 + tmp_200b83c_op2;
                        ctx.C = tmp_200b83c < tmp_200b83c_op1;
                        ctx.V = (((int)((tmp_200b83c_op1 ^ tmp_200b83c) & (tmp_200b83c_op2 ^ tmp_200b83c))) < 0);
                        ctx.R1 = tmp_200b83c;
                    }
                    // The literal read is at (0x0200b824 + 4) aligned down to 4, which is
                    // 0x0200b828, plus 0x28, giving 0x0200b850.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b850);
                    // 0200B824: ldr r0, [pc, #0x28]
                    ctx.R0 = 65534u;
                    // 0200B826: and r1, r5
                    ctx.R1 = ctx.R1 & ctx.R5;
                    // 0200B828: tst r0, r1
                    uint lhs_200b848 = ctx.R0;
                    // tst only computes the AND, and no register receives it. Halfword 0x0003 with
                    // r5 = 1 gives 0xFFFE & 1 = 0, so the routine returns 7; with r5 = 2 the
                    // result is 2 and control goes to 0x0200b830.
                    uint rhs_200b848 = ctx.R1;
                    uint tmp_200b848 = lhs_200b848 & rhs_200b848;
                    // 0200B82A: bne #0x200b830
                    ctx.Z = tmp_200b848 == 0;
                    // A nonzero AND falls through after the else block into resume_0200b830.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b830, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b820, 2, true);
                        // 0200B82C: mov r0, #7
                        uint tmp_200b850_w0 = 7u;
                        ctx.N = (((int)tmp_200b850_w0) < 0);
                        ctx.Z = tmp_200b850_w0 == 0;
                        ctx.R0 = tmp_200b850_w0;
                        // 0200B82E: pop {r3-r7, r15}
                        uint SP_200b854 = ctx.R13;
                        // This first pop returns 7: it reads the six words the push wrote, r3–r7
                        // and then the return target at +0x14, and moves SP back up by 24.
                        var addr_200b854 = SP_200b854 + 0u;
                        ctx.R3 = ARM9Memory.Read32(addr_200b854 + 0x0);
                        ctx.R4 = ARM9Memory.Read32(addr_200b854 + 0x4);
                        ctx.R5 = ARM9Memory.Read32(addr_200b854 + 0x8);
                        ctx.R6 = ARM9Memory.Read32(addr_200b854 + 0xc);
                        ctx.R7 = ARM9Memory.Read32(addr_200b854 + 0x10);
                        uint target_200b854 = ARM9Memory.Read32(addr_200b854 + 0x14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_200b854, 6, false);
                        ctx.R13 = SP_200b854 + 24;
                        // Bit 0 of the popped target chooses Thumb or ARM timing for the jump.
                        Scheduler.Cycles += CPUTiming.JumpCycles(target_200b854, (target_200b854 & 1) != 0);
                        // A popped target equal to the entry lr, bit 0 ignored, is an ordinary
                        // return and goes to the CPSR update; anything else is handled as a jump.
                        if ((target_200b854 & 0xFFFFFFFE) != cpsrField)
                        {
                            // Targets that name a label in this method continue there instead of
                            // leaving.
                            switch (target_200b854 & 0xFFFFFFFE)
                            {
                                case 0x0200b830:
                                    goto resume_0200b830;
                                case 0x0200b848:
                                    goto resume_0200b848;
                            }
                            // Unsigned subtraction makes this a range test. Targets from
                            // 0x0200b7fa through 0x0200b7fa + 89 that have no label raise
                            // JumpError; for example, 0x0200b850 gives 86. A lower target wraps
                            // around: 0x0200b7f8 gives 0xFFFFFFFE and is handled as external.
                            if ((target_200b854 & 0xFFFFFFFE) - 0x0200b7fa < 90u)
                            {
                                throw Recomp.JumpError(
                    "FUN_0200B7F8",
                    0x0200b82e,
                    target_200b854
                );
                            }
                            // ctx.R14 is captured before IndirectJump runs code at the target, so
                            // TailJump receives the earlier lr together with the entry return
                            // address.
                            uint lr_200b854 = ctx.R14;
                            Recomp.IndirectJump(ctx, target_200b854);
                            Recomp.TailJump(ctx, lr_200b854, cpsrField);
                        }
                        // The T bit (bit 5) is copied from bit 0 of the return address. For
                        // example, the return address = 0x0200b81f gives 1 << 5 = 0x20.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_200b854 & 1u) << 5), 0xFF);
                        return;
                    }
// Reached by falling through when the tst finds a common bit, or by a pop or pending resume naming
// 0x0200b830.
resume_0200b830:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b820, 4, true);
                    // 0200B830: mov r0, #13
                    ctx.R0 = 13u;
                    // 0200B832: add r1, r6, #0
                    {
                        // FUN_0200AB88 gets r0 = 13 and, as r1, the first argument kept in r6; its
                        // return value is not used.
                        uint tmp_200b858_op1 = ctx.R6;
                        uint tmp_200b858_op2 = 0u;
                        uint tmp_200b858 = tmp_200b858_op1 + tmp_200b858_op2;
                        ctx.N = (((int)tmp_200b858) < 0);
                        ctx.Z = tmp_200b858 == 0;
                        ctx.C = tmp_200b858 < tmp_200b858_op1;
                        ctx.V = (((int)((tmp_200b858_op1 ^ tmp_200b858) & (tmp_200b858_op2 ^ tmp_200b858))) < 0);
                        ctx.R1 = tmp_200b858;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ab88, true);
                    ctx.R14 = 0x0200b839;
                    // 0200B834: bl #0x200ab88
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b838);
                    Funcs.FUN_0200AB88(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b838)) return;
resume_0200b838:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b820, 4, true) + CPUTiming.FetchCycles(0x0200b840, 1, true);
                    // 0200B838: mov r0, #13
                    ctx.R0 = 13u;
                    // 0200B83A: mov r1, #1
                    ctx.R1 = 1u;
                    // 0200B83C: add r2, r5, #0
                    {
                        // FUN_0200ABE0 gets r0 = 13, r1 = 1 and, as r2, the second argument from
                        // r5; its result decides the return value.
                        uint tmp_200b868_op1 = ctx.R5;
                        uint tmp_200b868_op2 = 0u;
                        uint tmp_200b868 = tmp_200b868_op1 + tmp_200b868_op2;
                        ctx.N = (((int)tmp_200b868) < 0);
                        ctx.Z = tmp_200b868 == 0;
                        ctx.C = tmp_200b868 < tmp_200b868_op1;
                        ctx.V = (((int)((tmp_200b868_op1 ^ tmp_200b868) & (tmp_200b868_op2 ^ tmp_200b868))) < 0);
                        ctx.R2 = tmp_200b868;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200abe0, true);
                    ctx.R14 = 0x0200b843;
                    // 0200B83E: bl #0x200abe0
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0200b842);
                    Funcs.FUN_0200ABE0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200b842)) return;
resume_0200b842:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b840, 2, true);
                    // 0200B842: cmp r0, #0
                    {
                        // A nonzero result from FUN_0200ABE0 is returned unchanged, and a zero
                        // result is replaced by 2 below.
                        uint tmp_200b870_op1 = ctx.R0;
                        uint tmp_200b870_op2 = 0u;
                        uint tmp_200b870 = tmp_200b870_op1 - tmp_200b870_op2;
                        ctx.N = (((int)tmp_200b870) < 0);
                        ctx.Z = tmp_200b870 == 0;
                        ctx.C = tmp_200b870_op1 >= tmp_200b870_op2;
                        ctx.V = (((int)((tmp_200b870_op1 ^ tmp_200b870_op2) & (tmp_200b870_op1 ^ tmp_200b870))) < 0);
                    }
                    // 0200B844: bne #0x200b848
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b848, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b840, 1, true);
                        // 0200B846: mov r0, #2
                        uint tmp_200b878_w0 = 2u;
                        ctx.N = (((int)tmp_200b878_w0) < 0);
                        ctx.Z = tmp_200b878_w0 == 0;
                        ctx.R0 = tmp_200b878_w0;
                    }
// Shared exit, reached after a nonzero FUN_0200ACE8 result, after either outcome of the last
// compare, or by a resume; r0 already holds the return value.
resume_0200b848:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b840, 1, true);
                    // 0200B848: pop {r3-r7, r15}
                    uint SP_200b87c = ctx.R13;
                    // Uses the same frame layout as the push, with r3 at the current SP and the
                    // return target at +0x14.
                    var addr_200b87c = SP_200b87c + 0u;
                    ctx.R3 = ARM9Memory.Read32(addr_200b87c + 0x0);
                    ctx.R4 = ARM9Memory.Read32(addr_200b87c + 0x4);
                    ctx.R5 = ARM9Memory.Read32(addr_200b87c + 0x8);
                    ctx.R6 = ARM9Memory.Read32(addr_200b87c + 0xc);
                    ctx.R7 = ARM9Memory.Read32(addr_200b87c + 0x10);
                    uint target_200b87c = ARM9Memory.Read32(addr_200b87c + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_200b87c, 6, false);
                    ctx.R13 = SP_200b87c + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_200b87c, (target_200b87c & 1) != 0);
                    // Same return check as in the first pop; a match means a plain return to the
                    // caller.
                    if ((target_200b87c & 0xFFFFFFFE) != cpsrField)
                    {
                        switch (target_200b87c & 0xFFFFFFFE)
                        {
                            case 0x0200b830:
                                goto resume_0200b830;
                            case 0x0200b848:
                                goto resume_0200b848;
                        }
                        // Same range test as before, with the error reported at this pop's
                        // address, 0x0200b848.
                        if ((target_200b87c & 0xFFFFFFFE) - 0x0200b7fa < 90u)
                        {
                            throw Recomp.JumpError(
                    "FUN_0200B7F8",
                    0x0200b848,
                    target_200b87c
                );
                        }
                        uint lr_200b87c = ctx.R14;
                        Recomp.IndirectJump(ctx, target_200b87c);
                        Recomp.TailJump(ctx, lr_200b87c, cpsrField);
                    }
                    // Example: a popped target with bit 0 clear, such as 0x02000100, clears T, and
                    // one with bit 0 set keeps Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_200b87c & 1u) << 5), 0xFF);
            }
        }
    }
}
