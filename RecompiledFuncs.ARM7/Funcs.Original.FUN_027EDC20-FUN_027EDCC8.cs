/*
 * Checks a structure passed in R0 against a shared block, records it there on success, and returns
 * a status in R0. The shared block is reached by reading the word at 0x027EDD00 as an address and
 * then loading the pointer stored at that address. FUN_027EDC20 is the full routine.
 * static_2_027EDCA4 and FUN_027EDCC8 enter the same machine code at the loop body and at the loop
 * test, and each repeats the code from there to the shared epilogue at 0x027EDCF8. Only
 * FUN_027EDC20 pushes the guest stack frame, so the other two need R4–R8 and the six saved words
 * to be in place already. All three charge Scheduler.Cycles as they run and can restart mid-body
 * through the pending-resume labels after an unwind.
 */
using global::System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // arm7:027edc20
            public static void FUN_027EDC20(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EDC20);
                // This is the caller's return address with bit 0 cleared. The epilogue compares
                // the popped LR with it to choose between an ordinary return and a redirected
                // jump.
                uint ctx_r14_27edc20 = ctx.R14 & ~1u;
                // When a resume is pending after an unwind, each recorded address is offered to
                // TakePendingResume in turn. Execution jumps to the label of the first one it
                // accepts and skips the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027EDCA4U)) goto L_27EDCA4;
                    if (Recomp.TakePendingResume(0x027EDCACU)) goto L_27EDCAC;
                    if (Recomp.TakePendingResume(0x027EDCB8U)) goto L_27EDCB8;
                    if (Recomp.TakePendingResume(0x027EDCC8U)) goto L_27EDCC8;
                    if (Recomp.TakePendingResume(0x027EDCD0U)) goto L_27EDCD0;
                    if (Recomp.TakePendingResume(0x027EDCF4U)) goto L_27EDCF4;
                    if (Recomp.TakePendingResume(0x027EDCF8U)) goto L_27EDCF8;
                }
                // 027edc20: push {r4, r5, r6, r7, r8, lr}
                Scheduler.Cycles += 96L;
                Recomp.NoteBlock(ctx, 0x027EDC20);
                // Scheduler events are serviced once the cycle count reaches the next event,
                // before this block changes any guest state.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EDC20);
                uint new_r13_27edc20 = ctx.R13;
                // Six words are stored below the old stack pointer, with R4 lowest and LR highest
                // (R4 at SP-24 up to LR at SP-4). This is the layout the epilogue pops back at
                // offsets +0 to +20.
                Memory.Write32(new_r13_27edc20 - 24, ctx.R4);
                Memory.Write32(new_r13_27edc20 - 20, ctx.R5);
                Memory.Write32(new_r13_27edc20 - 16, ctx.R6);
                Memory.Write32(new_r13_27edc20 - 12, ctx.R7);
                Memory.Write32(new_r13_27edc20 - 8, ctx.R8);
                Memory.Write32(new_r13_27edc20 - 4, ctx.R14);
                // The cycles reported by CPUTiming.SequentialSaving for the six-word burst are
                // refunded from the flat 96 charged above.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_r13_27edc20 - 24, 6);
                // SP is lowered only after every store, so all six writes use the pre-push base.
                ctx.R13 = new_r13_27edc20 - 24;
                // 027edc24: ldr r2, [pc, #212]
                ctx.R2 = Loads.Word(0x027EDD00);
                // 027edc28: mov r5, r1
                ctx.R5 = ctx.R1;
                // 027edc2c: ldr r3, [r2]
                ctx.R3 = Loads.Word(ctx.R2);
                // 027edc30: mov r1, #18
                ctx.R1 = 18;
                // 027edc34: strh r1, [r5, #2]
                Memory.Write16((ctx.R5 + 2), (ushort)ctx.R1);
                // 027edc38: ldr r2, [r2]
                ctx.R2 = Loads.Word(ctx.R2);
                // 027edc3c: add r1, r3, #4
                ctx.R1 = ctx.R3 + 4u;
                // 027edc40: add r2, r2, #768
                ctx.R2 = ctx.R2 + 768u;
                // 027edc44: ldrh r2, [r2, #76]
                ctx.R2 = Loads.Halfword((ctx.R2 + 76u));
                // 027edc48: mov r6, r0
                ctx.R6 = ctx.R0;
                // 027edc4c: cmp r2, #32
                {
                    // R2 holds the halfword at P+844 (P+768+76), where P is the shared-block
                    // pointer; by now 18 has already been stored at arg1+2. Flags follow ARM
                    // subtraction: C is set when there is no borrow and V on signed overflow. Any
                    // value other than 32 leaves through the ne path with 1.
                    uint lhs = ctx.R2;
                    uint rhs = 32;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edc50: add r4, r1, #1024
                ctx.R4 = ctx.R1 + 1024u;
                // 027edc54: movne r0, #1
                if (!ctx.Z) ctx.R0 = 1;
                // 027edc58: bne #0x027edcf8
                if (!(ctx.Z))
                {
                    // In the not-equal case R0 already holds 1, and the shared epilogue returns it
                    // unchanged.
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edc5c: ldrh r0, [r6, #18]
                Scheduler.Cycles += 18L;
                // The halfword at arg0+18 must be at most 3. The unsigned hi test (C set and Z
                // clear) rejects larger values with 5.
                ctx.R0 = Loads.Halfword((ctx.R6 + 18u));
                // 027edc60: cmp r0, #3
                {
                    // For example, 4 gives 4-3 = 1, so C is set, Z is clear, hi holds and 5 is
                    // returned. 3 gives zero, which sets Z, so it passes.
                    uint lhs = ctx.R0;
                    uint rhs = 3;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edc64: movhi r0, #5
                if (ctx.C && !ctx.Z) ctx.R0 = 5;
                // 027edc68: bhi #0x027edcf8
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edc6c: ldrh r0, [r6, #20]
                Scheduler.Cycles += 18L;
                // The halfword at arg0+20 is limited to 63 by the same unsigned hi test.
                ctx.R0 = Loads.Halfword((ctx.R6 + 20u));
                // 027edc70: cmp r0, #63
                {
                    uint lhs = ctx.R0;
                    uint rhs = 63;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edc74: movhi r0, #5
                if (ctx.C && !ctx.Z) ctx.R0 = 5;
                // 027edc78: bhi #0x027edcf8
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edc7c: ldrh r0, [r6, #22]
                Scheduler.Cycles += 18L;
                // The halfword at arg0+22 must lie in 1..1000. Zero is rejected first by the eq
                // test and values above 1000 by the hi test, both with 5.
                ctx.R0 = Loads.Halfword((ctx.R6 + 22u));
                // 027edc80: cmp r0, #0
                {
                    // Comparing with 0 always sets C, so only Z decides the outcome here.
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edc84: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edc88: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edc8c: cmp r0, #1000
                Scheduler.Cycles += 12L;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 1000;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edc90: movhi r0, #5
                if (ctx.C && !ctx.Z) ctx.R0 = 5;
                // 027edc94: bhi #0x027edcf8
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edc98: mov r8, #0
                Scheduler.Cycles += 12L;
                // R8 counts loop passes and R7 points at the 16-byte area starting at arg0+24.
                // Branching to the test at 0x027EDCC8 starts the loop with the count at 0.
                ctx.R8 = 0;
                // 027edc9c: add r7, r6, #24
                ctx.R7 = ctx.R6 + 24u;
                // 027edca0: b #0x027edcc8
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCC8;
                }
            L_27EDCA4: ;
                // 027edca4: add r0, r7, r8
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027EDCA4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EDCA4);
                // The address of byte R8 of that area, not the byte's value, is passed to
                // FUN_027EB898.
                ctx.R0 = ctx.R7 + ctx.R8;
                // 027edca8: bl #0x027eb898
                Scheduler.Cycles += 22L;
                // LR gets the guest's return address, and the active-call stack gets the same
                // address so an unwind can identify where to resume.
                ctx.R14 = 0x027EDCAC;
                Recomp.PushActiveCall(0x027EDCAC);
                Funcs.FUN_027EB898(ctx);
                Recomp.PopActiveCall();
                // If an unwind is still in progress after the call and cannot resume here, the
                // routine returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCAC)) return;
            L_27EDCAC: ;
                // 027edcac: cmp r0, #0
                Scheduler.Cycles += 8L;
                {
                    // A zero from FUN_027EB898 ends the loop early with R8 equal to the number of
                    // completed passes. For example, zero at index 5 leaves R8 = 5.
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcb0: beq #0x027edcd0
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCD0;
                }
                // 027edcb4: bl #0x027eb028
                Scheduler.Cycles += 4L;
                // FUN_027EB028 receives the nonzero result of FUN_027EB898 in R0 unchanged.
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EDCB8;
                Recomp.PushActiveCall(0x027EDCB8);
                Funcs.FUN_027EB028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCB8)) return;
            L_27EDCB8: ;
                // 027edcb8: cmp r0, #0
                Scheduler.Cycles += 12L;
                {
                    // A zero result from FUN_027EB028 aborts the whole routine with 5, even
                    // partway through the loop.
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcbc: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edcc0: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edcc4: add r8, r8, #1
                Scheduler.Cycles += 4L;
                ctx.R8 = ctx.R8 + 1u;
            L_27EDCC8: ;
                // 027edcc8: cmp r8, #16
                Scheduler.Cycles += 8L;
                {
                    // The loop runs at most 16 times. lo (C clear) continues for R8 = 0..15 and
                    // falls through when R8 reaches 16.
                    uint lhs = ctx.R8;
                    uint rhs = 16;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edccc: blo #0x027edca4
                if (!(ctx.C))
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCA4;
                }
            // This point is reached both when the loop finishes (R8 = 16) and on early exit. R8 =
            // 0 means the very first FUN_027EB898 call returned zero, which yields 5.
            L_27EDCD0: ;
                // 027edcd0: cmp r8, #0
                Scheduler.Cycles += 12L;
                {
                    uint lhs = ctx.R8;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcd4: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edcd8: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edcdc: str r6, [r4, #24]!
                Scheduler.Cycles += 80L;
                // R4 is P+1028, so arg0 and arg1 go to P+1052 and P+1056. For example, P =
                // 0x02800000 stores them at 0x0280041C and 0x02800420.
                Memory.Write32(ctx.R4 + 24u, ctx.R6);
                // 027edce0: str r5, [r4, #4]
                Memory.Write32(ctx.R4 + 28u, ctx.R5);
                // 027edce4: mov r6, #128
                ctx.R6 = 128;
                // 027edce8: strh r6, [r4]
                Memory.Write16(ctx.R4, (ushort)ctx.R6);
                // 027edcec: strh r6, [r5, #4]
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R6);
                // 027edcf0: bl #0x027ee338
                Scheduler.Cycles += 22L;
                // FUN_027EE338 is called only after every check has passed and at least one loop
                // pass has completed.
                ctx.R14 = 0x027EDCF4;
                Recomp.PushActiveCall(0x027EDCF4);
                Funcs.FUN_027EE338(ctx);
                Recomp.PopActiveCall();
                // The unwind handling here matches the earlier calls: without a resume at
                // 0x027EDCF4, the routine returns immediately.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCF4)) return;
            L_27EDCF4: ;
                // 027edcf4: mov r0, r6
                Scheduler.Cycles += 4L;
                // The success result is whatever R6 holds after the call. R6 was set to 128 just
                // before it.
                ctx.R0 = ctx.R6;
            // This is the single exit for every status, with R0 already holding 1, 5 or the
            // success value.
            L_27EDCF8: ;
                // The loop exists so that a popped return address of 0x027EDCF8 re-enters this
                // same exit through continue and pops another frame.
                do
                {
                    // 027edcf8: pop {r4, r5, r6, r7, r8, lr}
                    Scheduler.Cycles += 10L;
                    uint ctx_r13_27edcf8 = ctx.R13;
                    ctx.R4 = Memory.Read32(ctx_r13_27edcf8 + 0);
                    ctx.R5 = Memory.Read32(ctx_r13_27edcf8 + 4);
                    ctx.R6 = Memory.Read32(ctx_r13_27edcf8 + 8);
                    ctx.R7 = Memory.Read32(ctx_r13_27edcf8 + 12);
                    ctx.R8 = Memory.Read32(ctx_r13_27edcf8 + 16);
                    ctx.R14 = Memory.Read32(ctx_r13_27edcf8 + 20);
                    // The sequential-access refund for the six-word read mirrors the one taken in
                    // the prologue.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_r13_27edcf8 + 0, 6);
                    ctx.R13 = ctx_r13_27edcf8 + 24;
                    // 027edcfc: bx lr
                    uint ctx_r14_27edcf8 = ctx.R14;
                    // The jump cost depends on the target address and on whether bit 0 selects
                    // Thumb state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx_r14_27edcf8, (ctx_r14_27edcf8 & 1u) != 0u);
                    // A popped LR equal to the entry LR is the ordinary return to the caller.
                    if ((ctx_r14_27edcf8 & ~1u) == ctx_r14_27edc20) goto after_1;
                    // Return addresses that have a label in this routine continue there instead of
                    // leaving.
                    switch (ctx_r14_27edcf8 & ~1u)
                    {
                        case 0x027EDCA4U: goto L_27EDCA4;
                        case 0x027EDCC8U: goto L_27EDCC8;
                        case 0x027EDCD0U: goto L_27EDCD0;
                        case 0x027EDCF8U: continue;
                        default:
                        // Any other address from 0x027EDC22 to 0x027EDCFF lies inside this routine
                        // but has no label, so it throws (0x027EDC22 + 222 = 0x027EDD00).
                        // Addresses below 0x027EDC22 wrap to a huge unsigned difference and fall
                        // through to the indirect path.
                        if ((ctx_r14_27edcf8 & ~1u) - 0x027EDC22u < 222u) throw Recomp.JumpError("FUN_027EDC20", 0x027EDCFC, ctx_r14_27edcf8);
                        {
                            // An address outside the routine runs through IndirectJump. TailJump
                            // then receives the LR as it stands after that jump together with the
                            // entry LR.
                            uint ctx_static_rtl_27edcf8 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx_r14_27edcf8);
                            Recomp.TailJump(ctx, ctx_static_rtl_27edcf8, ctx_r14_27edc20);
                        }
                        break;
                    }
                after_1: ;
                    break;
                } while (true);
                // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of R14, so a return
                // address with bit 0 set continues in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
                return;
            }

            // arm7:027edca4
            public static void static_2_027EDCA4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EDCA4);
                // No prologue follows. R4–R8 must already hold the full routine's values, and the
                // six words pushed by FUN_027EDC20 must sit at R13, because the epilogue pops
                // them.
                uint ctx_r14_27edca4 = ctx.R14 & ~1u;
                // L_27EDCA4 is absent from this list because it is this function's own entry
                // point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027EDCACU)) goto L_27EDCAC;
                    if (Recomp.TakePendingResume(0x027EDCB8U)) goto L_27EDCB8;
                    if (Recomp.TakePendingResume(0x027EDCD0U)) goto L_27EDCD0;
                    if (Recomp.TakePendingResume(0x027EDCF4U)) goto L_27EDCF4;
                    if (Recomp.TakePendingResume(0x027EDCF8U)) goto L_27EDCF8;
                }
            L_27EDCA4: ;
                // 027edca4: add r0, r7, r8
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027EDCA4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EDCA4);
                // R7 + R8 selects the next byte address of the area at arg0+24, as in the full
                // routine.
                ctx.R0 = ctx.R7 + ctx.R8;
                // 027edca8: bl #0x027eb898
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EDCAC;
                Recomp.PushActiveCall(0x027EDCAC);
                Funcs.FUN_027EB898(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function returns before
                // popping the frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCAC)) return;
            L_27EDCAC: ;
                // 027edcac: cmp r0, #0
                Scheduler.Cycles += 8L;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcb0: beq #0x027edcd0
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    // A zero result jumps to the count check with R8 holding the passes completed
                    // before this call.
                    goto L_27EDCD0;
                }
                // 027edcb4: bl #0x027eb028
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EDCB8;
                Recomp.PushActiveCall(0x027EDCB8);
                Funcs.FUN_027EB028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCB8)) return;
            L_27EDCB8: ;
                // 027edcb8: cmp r0, #0
                Scheduler.Cycles += 12L;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcbc: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edcc0: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    // A zero from FUN_027EB028 returns 5 through the shared exit.
                    goto L_27EDCF8;
                }
                // 027edcc4: add r8, r8, #1
                Scheduler.Cycles += 12L;
                // The increment and loop test here share one charge of 12, equal to the 4 plus 8
                // charged separately in FUN_027EDC20.
                ctx.R8 = ctx.R8 + 1u;
                // 027edcc8: cmp r8, #16
                {
                    uint lhs = ctx.R8;
                    uint rhs = 16;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edccc: blo #0x027edca4
                if (!(ctx.C))
                {
                    Scheduler.Cycles += 22L;
                    // Looping back stays inside this function through the label rather than
                    // calling it again.
                    goto L_27EDCA4;
                }
            // R8 = 0 is reachable here only by an early exit on the first pass, which returns 5.
            L_27EDCD0: ;
                // 027edcd0: cmp r8, #0
                Scheduler.Cycles += 12L;
                {
                    uint lhs = ctx.R8;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcd4: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edcd8: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edcdc: str r6, [r4, #24]!
                Scheduler.Cycles += 80L;
                // The same stores as in the full routine put arg0 and arg1 at P+1052 and P+1056,
                // with R4 = P+1028.
                Memory.Write32(ctx.R4 + 24u, ctx.R6);
                // 027edce0: str r5, [r4, #4]
                Memory.Write32(ctx.R4 + 28u, ctx.R5);
                // 027edce4: mov r6, #128
                ctx.R6 = 128;
                // 027edce8: strh r6, [r4]
                Memory.Write16(ctx.R4, (ushort)ctx.R6);
                // 027edcec: strh r6, [r5, #4]
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R6);
                // 027edcf0: bl #0x027ee338
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EDCF4;
                Recomp.PushActiveCall(0x027EDCF4);
                Funcs.FUN_027EE338(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCF4)) return;
            L_27EDCF4: ;
                // 027edcf4: mov r0, r6
                Scheduler.Cycles += 4L;
                ctx.R0 = ctx.R6;
            // This exit is shared by the 5 results and the success result.
            L_27EDCF8: ;
                do
                {
                    // 027edcf8: pop {r4, r5, r6, r7, r8, lr}
                    Scheduler.Cycles += 10L;
                    uint ctx_r13_27edcf8 = ctx.R13;
                    ctx.R4 = Memory.Read32(ctx_r13_27edcf8 + 0);
                    ctx.R5 = Memory.Read32(ctx_r13_27edcf8 + 4);
                    ctx.R6 = Memory.Read32(ctx_r13_27edcf8 + 8);
                    ctx.R7 = Memory.Read32(ctx_r13_27edcf8 + 12);
                    ctx.R8 = Memory.Read32(ctx_r13_27edcf8 + 16);
                    ctx.R14 = Memory.Read32(ctx_r13_27edcf8 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_r13_27edcf8 + 0, 6);
                    ctx.R13 = ctx_r13_27edcf8 + 24;
                    // 027edcfc: bx lr
                    uint ctx_r14_27edcf8 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx_r14_27edcf8, (ctx_r14_27edcf8 & 1u) != 0u);
                    // A popped LR equal to the LR captured on entry to this function is a plain
                    // return.
                    if ((ctx_r14_27edcf8 & ~1u) == ctx_r14_27edca4) goto after_1;
                    switch (ctx_r14_27edcf8 & ~1u)
                    {
                        case 0x027EDCD0U: goto L_27EDCD0;
                        case 0x027EDCF8U: continue;
                        default:
                        // Only 0x027EDCD0 and 0x027EDCF8 have labels on this path. Other addresses
                        // from 0x027EDCA6 to 0x027EDCFF throw, since 0x027EDCA6 + 90 = 0x027EDD00.
                        if ((ctx_r14_27edcf8 & ~1u) - 0x027EDCA6u < 90u) throw Recomp.JumpError("static_2_027EDCA4", 0x027EDCFC, ctx_r14_27edcf8);
                        {
                            uint ctx_static_rtl_27edcf8 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx_r14_27edcf8);
                            Recomp.TailJump(ctx, ctx_static_rtl_27edcf8, ctx_r14_27edca4);
                        }
                        break;
                    }
                after_1: ;
                    break;
                } while (true);
                // The Thumb state bit is restored from bit 0 of the popped LR, as in the full
                // routine.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
                return;
            }

            // arm7:027edcc8
            public static void FUN_027EDCC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EDCC8);
                // As with static_2_027EDCA4, there is no prologue. The saved frame and R4–R8 must
                // already be in place from FUN_027EDC20.
                uint ctx_r14_27edcc8 = ctx.R14 & ~1u;
                // Only the points after FUN_027EE338 and the exit can be resumed, because the loop
                // body runs in static_2_027EDCA4.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027EDCF4U)) goto L_27EDCF4;
                    if (Recomp.TakePendingResume(0x027EDCF8U)) goto L_27EDCF8;
                }
                // 027edcc8: cmp r8, #16
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027EDCC8);
                // Events are serviced before the loop test changes any flags.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EDCC8);
                {
                    // This compares the pass count with 16, the loop limit.
                    uint lhs = ctx.R8;
                    uint rhs = 16;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edccc: blo #0x027edca4
                if (!(ctx.C))
                {
                    // For R8 below 16, the remaining loop runs inside static_2_027EDCA4, which
                    // also pops the frame and returns. TailJump then gets the LR left by that call
                    // and this function's entry LR, and this function returns without reaching its
                    // own epilogue.
                    Scheduler.Cycles += 22L;
                    {
                        uint ctx_static_rtl_27edcc8 = ctx.R14;
                        Funcs.static_2_027EDCA4(ctx);
                        Recomp.TailJump(ctx, ctx_static_rtl_27edcc8, ctx_r14_27edcc8);
                    }
                    return;
                }
                // 027edcd0: cmp r8, #0
                Scheduler.Cycles += 12L;
                {
                    // Execution reaches this point only with R8 at least 16, so the zero test
                    // never takes the 5 exit on this path.
                    uint lhs = ctx.R8;
                    uint rhs = 0;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                }
                // 027edcd4: moveq r0, #5
                if (ctx.Z) ctx.R0 = 5;
                // 027edcd8: beq #0x027edcf8
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_27EDCF8;
                }
                // 027edcdc: str r6, [r4, #24]!
                Scheduler.Cycles += 80L;
                // The same stores as in the full routine put arg0 and arg1 at P+1052 and P+1056.
                Memory.Write32(ctx.R4 + 24u, ctx.R6);
                // 027edce0: str r5, [r4, #4]
                Memory.Write32(ctx.R4 + 28u, ctx.R5);
                // 027edce4: mov r6, #128
                ctx.R6 = 128;
                // 027edce8: strh r6, [r4]
                Memory.Write16(ctx.R4, (ushort)ctx.R6);
                // 027edcec: strh r6, [r5, #4]
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R6);
                // 027edcf0: bl #0x027ee338
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027EDCF4;
                Recomp.PushActiveCall(0x027EDCF4);
                Funcs.FUN_027EE338(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the function returns without
                // popping the frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDCF4)) return;
            L_27EDCF4: ;
                // 027edcf4: mov r0, r6
                Scheduler.Cycles += 4L;
                // R6 was set to 128 before the call, and its value after the call is returned as
                // the success result.
                ctx.R0 = ctx.R6;
            L_27EDCF8: ;
                do
                {
                    // 027edcf8: pop {r4, r5, r6, r7, r8, lr}
                    Scheduler.Cycles += 10L;
                    uint ctx_r13_27edcf8 = ctx.R13;
                    ctx.R4 = Memory.Read32(ctx_r13_27edcf8 + 0);
                    ctx.R5 = Memory.Read32(ctx_r13_27edcf8 + 4);
                    ctx.R6 = Memory.Read32(ctx_r13_27edcf8 + 8);
                    ctx.R7 = Memory.Read32(ctx_r13_27edcf8 + 12);
                    ctx.R8 = Memory.Read32(ctx_r13_27edcf8 + 16);
                    ctx.R14 = Memory.Read32(ctx_r13_27edcf8 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx_r13_27edcf8 + 0, 6);
                    ctx.R13 = ctx_r13_27edcf8 + 24;
                    // 027edcfc: bx lr
                    uint ctx_r14_27edcf8 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx_r14_27edcf8, (ctx_r14_27edcf8 & 1u) != 0u);
                    // A popped LR that matches this function's entry LR returns normally.
                    if ((ctx_r14_27edcf8 & ~1u) == ctx_r14_27edcc8) goto after_1;
                    switch (ctx_r14_27edcf8 & ~1u)
                    {
                        case 0x027EDCF8U: continue;
                        default:
                        // 0x027EDCF8 is the only labelled target here. Addresses from 0x027EDCCA
                        // to 0x027EDCFF throw, since 0x027EDCCA + 54 = 0x027EDD00.
                        if ((ctx_r14_27edcf8 & ~1u) - 0x027EDCCAu < 54u) throw Recomp.JumpError("FUN_027EDCC8", 0x027EDCFC, ctx_r14_27edcf8);
                        {
                            uint ctx_static_rtl_27edcf8 = ctx.R14;
                            Recomp.IndirectJump(ctx, ctx_r14_27edcf8);
                            Recomp.TailJump(ctx, ctx_static_rtl_27edcf8, ctx_r14_27edcc8);
                        }
                        break;
                    }
                after_1: ;
                    break;
                } while (true);
                // The Thumb state bit follows bit 0 of the popped LR before returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
                return;
            }
        }
    }
}
