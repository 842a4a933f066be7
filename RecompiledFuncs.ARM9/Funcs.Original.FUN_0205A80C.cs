/*
 * Releases the resources held by a structure whose address arrives in R0, then returns that same
 * address in R0. It writes a fixed word into the structure's first word. It then walks 17 word
 * slots starting at offset 0x380, passing each non-zero slot to FUN_0205A8B4 and zeroing it. After
 * that it passes R5 + 0x1DC and R5 + 0x38 to FUN_0202FA5C, R5 + 0x20 to FUN_02023118 and R5 itself
 * to FUN_020250AC. R5 carries the structure address through the whole body. Each of the five call
 * sites records its return address, so an unwind can re-enter at the matching label, either
 * through the resume table at entry or through TryResumeAt right after the call.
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
        /// <summary>
        /// 0x0205a80c
        /// </summary>
        public static void FUN_0205A80C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205A80Cu);
            /* 0000: push {r3, r4, r5, r6, r7, lr} */
            uint temp_lr = (uint)ctx.R14 & ~1u;
            // With a resume pending, control jumps straight to the label whose address matches and
            // skips the prologue, so the registers are not pushed a second time. The candidate
            // addresses are the loop head, the increment step and the five call return points.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205A81Au)) goto L_0x0205A81A;
                if (Recomp.TakePendingResume(0x0205A828u)) goto L_0x0205A828;
                if (Recomp.TakePendingResume(0x0205A82Eu)) goto L_0x0205A82E;
                if (Recomp.TakePendingResume(0x0205A83Eu)) goto L_0x0205A83E;
                if (Recomp.TakePendingResume(0x0205A846u)) goto L_0x0205A846;
                if (Recomp.TakePendingResume(0x0205A84Eu)) goto L_0x0205A84E;
                if (Recomp.TakePendingResume(0x0205A854u)) goto L_0x0205A854;
            }

            // The fetch count is the number of 2-byte instructions the block has in each
            // 32-byte-aligned window. The seven instructions from 0x0205A80C to 0x0205A818 all lie
            // in the window at 0x0205A800.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A800u, 7, true);
            Recomp.NoteBlock(ctx, 0x0205A80Cu);
            // Pending events run only at block starts, once the cycle total reaches NextEvent. The
            // loop head repeats this check on each of its 17 passes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0205A80Cu);
            uint ptr_sp = ctx.R13;
            // The push stores six words below SP in register order, with R3 at SP-0x18 and LR at
            // SP-4, and then lowers SP by 0x18. The epilogue reads the words back from the same
            // offsets.
            uint temp_sp = ptr_sp - 0x18u;
            Memory.Write32(temp_sp, ctx.R3);
            Memory.Write32(temp_sp + 4u, ctx.R4);
            Memory.Write32(temp_sp + 8u, ctx.R5);
            Memory.Write32(temp_sp + 12u, ctx.R6);
            Memory.Write32(temp_sp + 16u, ctx.R7);
            Memory.Write32(temp_sp + 20u, ctx.R14);
            // The cycle total is reduced by whatever CPUTiming.SequentialSaving reports for a
            // six-word sequential transfer at the new stack address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp, 6, true);
            ctx.R13 = ptr_sp - 0x18u;
            /* 0002: mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* 0004: ldr r0, [0x0205a858] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A858u);
            // The literal-pool load is folded to its constant, and only the read cost at
            // 0x0205A858 is charged. The constant becomes the structure's first word before any
            // slot is released.
            ctx.R0 = 0x020FF8F0u;
            /* 0006: mov r7, 0xe */
            ctx.R7 = 14u;
            /* 0008: str r0, [r5] */
            Memory.Write32(ctx.R5, ctx.R0);
            /* 000a: mov r4, 0x0 */
            ctx.R4 = 0u;
            /* 000c: lsl r7, r7, 0x6 */
            ctx.R7 = ctx.R7 << 6;
// This is the loop head. R4 is the slot index (0 to 16), R6 = R4 * 4, and R7 = 14 << 6 = 0x380 is
// fixed before the loop. The slot therefore lives at R5 + R6 + 0x380; for index 16 that is R5 +
// 0x3C0.
L_0x0205A81A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A800u, 3, true) + CPUTiming.FetchCycles(0x0205A820u, 2, true);
            // This block spans two fetch windows: 0x0205A81A to 0x0205A81E in the one at
            // 0x0205A800, and 0x0205A820 to 0x0205A822 in the next. That split gives the 3 + 2
            // counts charged above.
            Recomp.NoteBlock(ctx, 0x0205A81Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0205A81Au);
            /* 000e: lsl r6, r4, 0x2 */
            ctx.R6 = ctx.R4 << 2;
            /* 0010: add r0, r5, r6 */
            ctx.R0 = unchecked(ctx.R5 + ctx.R6);
            /* 0012: ldr r0, [r0, r7] */
            ctx.R0 = Loads.Word(unchecked(ctx.R0 + ctx.R7));
            /* 0014: cmp r0, 0x0 */
            {
                // Only Z feeds the beq, but cmp sets all four flags. Against 0, C always comes out
                // true and V always false.
                uint t_a = ctx.R0;
                uint t_b = 0u;
                uint t_r = unchecked(t_a - t_b);
                ctx.N = (int)t_r < 0;
                ctx.Z = t_r == 0u;
                ctx.C = t_a >= t_b;
                ctx.V = (((t_a ^ t_b) & (t_a ^ t_r)) >> 31) != 0;
            }
            /* 0016: beq 0x0205a82e */
            if (ctx.Z)
            {
                // An empty slot skips both the call and the zeroing store and goes straight to the
                // index increment.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A82Eu, true);
                goto L_0x0205A82E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A820u, 2, true);
            /* 0018: bl FUN_0205a8b4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A8B4u, true);
            // LR gets the return address with bit 0 set, marking a Thumb return. The active-call
            // record and the resume label use the same address with bit 0 clear.
            ctx.R14 = 0x0205A829u;
            Recomp.PushActiveCall(0x0205A828u);
            Funcs.FUN_0205A8B4(ctx);
            Recomp.PopActiveCall();
            // During an unwind, execution continues at the return label only if TryResumeAt
            // accepts it. Otherwise the method returns at once without its epilogue, leaving SP
            // lowered and the saved words on the stack.
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A828u)) goto L_0x0205A828;
                return;
            }
// R1 is rebuilt from R5 + R6, so this zeroing store relies on R5, R6 and R7 holding the same
// values after FUN_0205A8B4 as before it.
L_0x0205A828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A820u, 3, true);
            /* 001c: add r1, r5, r6 */
            ctx.R1 = unchecked(ctx.R5 + ctx.R6);
            /* 001e: mov r0, 0x0 */
            ctx.R0 = 0u;
            /* 0020: str r0, [r1, r7] */
            Memory.Write32(unchecked(ctx.R1 + ctx.R7), ctx.R0);
L_0x0205A82E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A820u, 3, true);
            /* 0022: add r4, 0x1 */
            ctx.R4 = ctx.R4 + 1u;
            /* 0024: cmp r4, 0x11 */
            {
                // Only N and V are produced because blt reads just those two: it loops while N !=
                // V, that is, while R4 < 17 as a signed value. At R4 = 17 the difference is 0, N
                // and V are both false, and the loop ends after indices 0 to 16.
                uint t_a = ctx.R4;
                uint t_b = 0x11u;
                uint t_r = unchecked(t_a - t_b);
                ctx.N = (int)t_r < 0;
                ctx.V = (((t_a ^ t_b) & (t_a ^ t_r)) >> 31) != 0;
            }
            /* 0026: blt 0x0205a81a */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A81Au, true);
                goto L_0x0205A81A;
            }
            /* 0028: mov r0, 0x77 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A820u, 5, true);
            // 0x77 << 2 = 0x1DC, so the add below yields R5 + 0x1DC as the argument for
            // FUN_0202FA5C.
            ctx.R0 = 0x77u;
            /* 002a: lsl r0, r0, 0x2 */
            ctx.R0 = ctx.R0 << 2;
            /* 002c: add r0, r5, r0 */
            uint t_cglob_29_8_1 = ctx.R5;
            // These are adds-style flags. C is the unsigned carry, detected as a result smaller
            // than the first operand. V is set when both operands share a sign that the result
            // lacks.
            uint ptr_right_cglob__29_8_1 = ctx.R0;
            uint result_cglob__29_8_1 = unchecked(t_cglob_29_8_1 + ptr_right_cglob__29_8_1);
            ctx.N = (int)result_cglob__29_8_1 < 0;
            ctx.Z = result_cglob__29_8_1 == 0u;
            ctx.C = result_cglob__29_8_1 < t_cglob_29_8_1;
            ctx.V = ((((t_cglob_29_8_1 ^ result_cglob__29_8_1) & (ptr_right_cglob__29_8_1 ^ result_cglob__29_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__29_8_1;
            /* 002e: bl FUN_0202fa5c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5Cu, true);
            ctx.R14 = 0x0205A83Fu;
            Recomp.PushActiveCall(0x0205A83Eu);
            Funcs.FUN_0202FA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A83Eu)) goto L_0x0205A83E;
                return;
            }
// FUN_0202FA5C runs a second time, now with R0 = R5 + 0x38.
L_0x0205A83E:
            /* 0032: mov r0, r5 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A820u, 1, true) + CPUTiming.FetchCycles(0x0205A840u, 3, true);
            ctx.R0 = ctx.R5;
            /* 0034: add r0, 0x38 */
            uint t_cglob_35_8_1 = ctx.R0;
            uint ptr_right_cglob__35_8_1 = 56u;
            uint result_cglob__35_8_1 = unchecked(t_cglob_35_8_1 + ptr_right_cglob__35_8_1);
            ctx.N = (int)result_cglob__35_8_1 < 0;
            ctx.Z = result_cglob__35_8_1 == 0u;
            ctx.C = result_cglob__35_8_1 < t_cglob_35_8_1;
            ctx.V = ((((t_cglob_35_8_1 ^ result_cglob__35_8_1) & (ptr_right_cglob__35_8_1 ^ result_cglob__35_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__35_8_1;
            /* 0036: bl FUN_0202fa5c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5Cu, true);
            ctx.R14 = 0x0205A847u;
            Recomp.PushActiveCall(0x0205A846u);
            Funcs.FUN_0202FA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A846u)) goto L_0x0205A846;
                return;
            }
L_0x0205A846:
            /* 003a: mov r0, r5 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A840u, 4, true);
            ctx.R0 = ctx.R5;
            /* 003c: add r0, 0x20 */
            uint t_cglob_3A_8_1 = ctx.R0;
            uint ptr_right_cglob__3A_8_1 = 32u;
            uint result_cglob__3A_8_1 = unchecked(t_cglob_3A_8_1 + ptr_right_cglob__3A_8_1);
            ctx.N = (int)result_cglob__3A_8_1 < 0;
            ctx.Z = result_cglob__3A_8_1 == 0u;
            ctx.C = result_cglob__3A_8_1 < t_cglob_3A_8_1;
            ctx.V = ((((t_cglob_3A_8_1 ^ result_cglob__3A_8_1) & (ptr_right_cglob__3A_8_1 ^ result_cglob__3A_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__3A_8_1;
            /* 003e: bl FUN_02023118 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118u, true);
            ctx.R14 = 0x0205A84Fu;
            Recomp.PushActiveCall(0x0205A84Eu);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A84Eu)) goto L_0x0205A84E;
                return;
            }
// Adding 0 copies R5 into R0, so C and V come out false while N and Z reflect the address itself.
L_0x0205A84E:
            /* 0042: add r0, r5, 0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A840u, 3, true);
            uint t_cglob_40_8_1 = ctx.R5;
            uint ptr_right_cglob__40_8_1 = 0u;
            uint result_cglob__40_8_1 = unchecked(t_cglob_40_8_1 + ptr_right_cglob__40_8_1);
            ctx.N = (int)result_cglob__40_8_1 < 0;
            ctx.Z = result_cglob__40_8_1 == 0u;
            ctx.C = result_cglob__40_8_1 < t_cglob_40_8_1;
            ctx.V = ((((t_cglob_40_8_1 ^ result_cglob__40_8_1) & (ptr_right_cglob__40_8_1 ^ result_cglob__40_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__40_8_1;
            /* 0044: bl FUN_020250ac */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x0205A855u;
            Recomp.PushActiveCall(0x0205A854u);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A854u)) goto L_0x0205A854;
                return;
            }
// R0 is reloaded from R5 after the last call, so the caller gets back the address it passed in,
// regardless of what FUN_020250AC left in R0.
L_0x0205A854:
            /* 0048: add r0, r5, 0x0 */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A840u, 2, true);
            uint t_cglob_46_8_1 = ctx.R5;
            uint ptr_right_cglob__46_8_1 = 0u;
            uint result_cglob__46_8_1 = unchecked(t_cglob_46_8_1 + ptr_right_cglob__46_8_1);
            ctx.N = (int)result_cglob__46_8_1 < 0;
            ctx.Z = result_cglob__46_8_1 == 0u;
            ctx.C = result_cglob__46_8_1 < t_cglob_46_8_1;
            ctx.V = ((((t_cglob_46_8_1 ^ result_cglob__46_8_1) & (ptr_right_cglob__46_8_1 ^ result_cglob__46_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__46_8_1;
            /* 004a: pop {r3, r4, r5, r6, r7, pc} */
            uint ptr_sp48 = ctx.R13;
            // The saved LR comes back as the jump target temp_pc rather than into R14. R3 through
            // R7 regain their values from entry.
            uint temp_sp48 = ptr_sp48;
            ctx.R3 = Memory.Read32(temp_sp48);
            ctx.R4 = Memory.Read32(temp_sp48 + 4u);
            ctx.R5 = Memory.Read32(temp_sp48 + 8u);
            ctx.R6 = Memory.Read32(temp_sp48 + 12u);
            ctx.R7 = Memory.Read32(temp_sp48 + 16u);
            uint temp_pc = Memory.Read32(temp_sp48 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp48, 6, false);
            ctx.R13 = ptr_sp48 + 0x18u;
            // The second argument is true when bit 0 of the popped address is set, matching the
            // true passed for every Thumb target above.
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_pc, (temp_pc & 1u) != 0u);
            // An ordinary return pops the same address LR held at entry, compared with bit 0
            // cleared, and goes straight to the CPSR update. Any other value is treated as a jump.
            if ((temp_pc & ~1u) != temp_lr)
            {
                // Dispatch a switch-based direct basic block jump
                switch(unchecked(temp_pc & ~1u))
                {
                    case 0x0205A81Au:
                        goto L_0x0205A81A;
                    case 0x0205A82Eu:
                        goto L_0x0205A82E;
                }

                // Unsigned subtraction makes this one compare: 0x0205A80E + 0x4E = 0x0205A85C. So
                // an address from 0x0205A80E to 0x0205A85B that is not a loop label throws.
                // Addresses below 0x0205A80E wrap to large values and go to the indirect jump
                // instead.
                if (unchecked((temp_pc & ~1u) - 0x0205A80Eu) < 0x4Eu)
                {
                    throw Recomp.JumpError("FUN_0205A80C", 0x0205A856u, temp_pc);
                }

                // R14 is read before IndirectJump runs, so TailJump receives the link value as it
                // stood after the pop, together with the entry LR.
                uint temp_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_pc);
                Recomp.TailJump(ctx, temp_lr2, temp_lr);
            }

            // CPSR bit 5 (Thumb) is set from bit 0 of the return address, and the other bits are
            // kept.
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u) | ((temp_pc & 1u) << 5), 255);
        }
    }
}
