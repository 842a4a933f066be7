/*
 * Runs a group of ARM7 routines against the emulated register context ctx, reading and writing
 * guest memory through Loads and Memory and charging each block to Scheduler.Cycles. FUN_027F574C
 * and FUN_027F5840 push a register frame, then run counted loops split across a loop-test routine
 * (FUN_027F57B0, FUN_027F588C) and a loop-body routine (static_2_027F578C, static_2_027F586C) that
 * call each other until the count in R6 reaches zero. Those pieces share state only through ctx
 * registers and the frame on the guest stack, so a body or test routine must run with its entry
 * routine's frame still pushed. FUN_027F57F0 polls through two trampolines until two status bits
 * clear.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Counts the halfword at R2+0x30 down over four passes, where R2 is 0x23C past the pointer
        /// read through the literal at 0x027F5748. When a decrement lands on zero, the halfword at
        /// R2 is also cleared. R2 is not advanced between passes, so a starting count of 3 goes 2,
        /// 1, 0 (and clears [R2]), and the fourth pass sees zero and does nothing. A count of 6
        /// ends at 2 with no clear.
        /// </summary>
        public static void FUN_027F5704(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F5704);
            // Bit 0 is masked off so a Thumb-tagged link value still matches; every bx below
            // compares against this to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, entry jumps straight to the label the resume names instead
            // of starting from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F5718))
                    goto L027F5718;
                if (Recomp.TakePendingResume(0x027F5738))
                    goto L027F5738;
            }
            Scheduler.Cycles += 24;
            Recomp.NoteBlock(ctx, 0x027F5704);
            // Once the cycle count reaches the next scheduled event, events are handled before the
            // block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F5704);
            }
            // Two loads follow a pointer chain: the literal word holds an address, and the word at
            // that address is the base to which 0x23C is added.
            ctx.R0 = Loads.Word(0x027F5748);
            /* mov r3, #0x0 */
            ctx.R3 = 0u;
            /* ldr r0, [r0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* add r2, r0, #0x23c */
            ctx.R2 = ctx.R0 + 0x23Cu;
            /* mov r0, r3 */
            ctx.R0 = ctx.R3;
            // Loop head for each pass; R3 is the pass counter and R0 stays zero as the value
            // stored when the count runs out.
            L027F5718:
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x027F5718);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F5718);
            }
            /* ldrh r1, [r2, #0x30] */
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x30u);
            // A zero count skips both the decrement and the clear, so the halfword never wraps
            // below zero.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 36;
                /* sub r1, r1, #0x1 */
                ctx.R1 = unchecked(ctx.R1 - 0x1u);
                /* strh r1, [r2, #0x30] */
                Memory.Write16(ctx.R2 + 0x30u, (ushort)ctx.R1);
                /* ldrh r1, [r2, #0x30] */
                ctx.R1 = Loads.Halfword(ctx.R2 + 0x30u);
                // The halfword is read back after the store, so the zero test sees the value
                // actually in guest memory.
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z)
                {
                    // Only a decrement that reaches zero clears [R2]; later passes see zero and
                    // skip.
                    Scheduler.Cycles += 14;
                    /* strh r0, [r2] */
                    Memory.Write16(ctx.R2, (ushort)ctx.R0);
                }
            }
            // The do/while re-enters the tail only if the bx below returns into this routine at
            // this label.
            L027F5738:
            do
            {
                Scheduler.Cycles += 12;
                /* add r3, r3, #0x1 */
                ctx.R3 = unchecked(ctx.R3 + 0x1u);
                /* cmp r3, #0x4 */
                uint cmp_4_lhs = ctx.R3;
                uint cmp_4_rhs_imm = 0x4u;
                uint sub_4 = cmp_4_lhs - cmp_4_rhs_imm;
                ctx.N = (int)(sub_4) < 0;
                ctx.Z = sub_4 == 0u;
                // C is unsigned R3 >= 4, so !C keeps looping for R3 = 1, 2 and 3 and stops after
                // the fourth pass.
                ctx.C = cmp_4_lhs >= cmp_4_rhs_imm;
                ctx.V = (int)(((cmp_4_lhs ^ cmp_4_rhs_imm) & (cmp_4_lhs ^ sub_4)) & 0x80000000u) != 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto L027F5718;
                }
                Scheduler.Cycles += 4;
                /* bx r14 */
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
                // If R14 no longer equals the entry return address but points at the loop head,
                // execution continues there instead of leaving.
                if ((ctx.R14 & 0xFFFFFFFEu) != returnAddress && (ctx.R14 & 0xFFFFFFFEu) == 0x027F5718)
                    goto L027F5718;
            } while ((ctx.R14 & 0xFFFFFFFEu) != returnAddress && (ctx.R14 & 0xFFFFFFFEu) == 0x027F5738);
            if ((ctx.R14 & 0xFFFFFFFEu) != returnAddress)
            {
                // A target inside this routine's own code that is not one of its labels cannot be
                // reached by jumping, so it raises JumpError.
                if ((ctx.R14 & 0xFFFFFFFEu) is >= 0x027F5706 and <= 0x027F5747)
                    throw Recomp.JumpError("FUN_027F5704", 0x027F5744, ctx.R14);
                uint bxLr_5 = ctx.R14;
                // Any other foreign target runs through IndirectJump, then TailJump settles the
                // return against the saved link value.
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, bxLr_5, returnAddress);
            }
            // Bit 5 of CPSR is the Thumb flag; bx sets it from bit 0 of the target address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Validates a halfword length and processes that many bytes, returning 2 in R0 for a
        /// length outside the accepted range, otherwise 0 or 1 from FUN_027F57B0. R0 on entry is an
        /// optional output address kept in R4. The pushed frame is popped by FUN_027F57E0 on every
        /// exit path.
        /// </summary>
        public static void FUN_027F574C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F574C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F5778))
                    goto L027F5778;
                if (Recomp.TakePendingResume(0x027F5780))
                    goto L027F5780;
            }
            Scheduler.Cycles += 54;
            Recomp.NoteBlock(ctx, 0x027F574C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F574C);
            }
            /* stmdb sp!, {r3, r4, r5, r6, r7, r14} */
            Memory.Write32(ctx.R13 - 24, ctx.R3);
            Memory.Write32(ctx.R13 - 20, ctx.R4);
            Memory.Write32(ctx.R13 - 16, ctx.R5);
            Memory.Write32(ctx.R13 - 12, ctx.R6);
            Memory.Write32(ctx.R13 - 8, ctx.R7);
            // Six words go below R13 in ascending register order, matching the order FUN_027F57E0
            // reads them back.
            Memory.Write32(ctx.R13 - 4, ctx.R14);
            // The multiple-store timing is taken off the cycle count after the writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24, 6);
            ctx.R13 = ctx.R13 - 24;
            // Same pointer chain as FUN_027F57B0 uses: the literal gives an address, the word
            // there is a base, and the word at base+0x318 points at the block whose halfword at +2
            // becomes the length in R6.
            ctx.R1 = Loads.Word(0x027F57E8);
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            /* ldr r0, [r1] */
            ctx.R0 = Loads.Word(ctx.R1);
            /* ldr r1, [r0, #0x318] */
            ctx.R1 = Loads.Word(ctx.R0 + 0x318);
            /* ldrh r6, [r1, #0x2] */
            ctx.R6 = Loads.Halfword(ctx.R1 + 0x2);
            uint sub_0 = ctx.R6 - 0xA4u;
            ctx.N = (int)(sub_0) < 0;
            ctx.Z = sub_0 == 0;
            ctx.C = ctx.R6 >= 0xA4u;
            ctx.V = (int)(((ctx.R6 ^ 0xA4u) & (ctx.R6 ^ sub_0)) & 0x80000000u) != 0;
            // Lengths below 0xA4 fail this unsigned test and fall to the label that returns 2; for
            // example R6 = 0x10 returns 2.
            if (ctx.C)
            {
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(0x027F57EC);
                uint cmp_1_lhs = ctx.R6;
                uint cmp_1_rhs = ctx.R0;
                uint sub_1 = cmp_1_lhs - cmp_1_rhs;
                ctx.N = (int)(sub_1) < 0;
                ctx.Z = sub_1 == 0;
                ctx.C = cmp_1_lhs >= cmp_1_rhs;
                ctx.V = (int)(((cmp_1_lhs ^ cmp_1_rhs) & (cmp_1_lhs ^ sub_1)) & 0x80000000u) != 0;
                // !C or Z means R6 <= the limit from the literal at 0x027F57EC, so only lengths
                // from 0xA4 up to that limit enter the loop; longer ones return 2.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L027F5780;
                }
            }
            else
            {
                Scheduler.Cycles += 22;
            }
            // Error exit: R0 = 2, then the shared epilogue pops the frame and returns.
            L027F5778:
            /* mov r0, #0x2 */
            ctx.R0 = 2u;
            Scheduler.Cycles += 8;
            /* b 0x027f57e0 */
            if (true)
            {
                Scheduler.Cycles += 22;
                uint ti_0 = ctx.R14;
                Funcs.FUN_027F57E0(ctx);
                Recomp.TailJump(ctx, ti_0, returnAddress);
                return;
            }
            // Loop setup: R7 walks the block from offset 2 (first call is made with R7 at offset 3
            // after the increment order below), and R5 starts the running value at zero.
            L027F5780:
            /* add r7, r1, #0x2 */
            ctx.R7 = (uint)(ctx.R1 + 0x2u);
            // R5 is the running value carried through every call to FUN_027EB938.
            ctx.R5 = 0u;
            Scheduler.Cycles += 12;
            /* b 0x027f57b0 */
            if (true)
            {
                Scheduler.Cycles += 22;
                uint tj_0 = ctx.R14;
                Funcs.FUN_027F57B0(ctx);
                Recomp.TailJump(ctx, tj_0, returnAddress);
                return;
            }
        }

        /// <summary>
        /// One loop iteration: passes the current address in R7 to FUN_027EB898, keeps the low byte
        /// of its result, and passes that byte with the low 16 bits of R5 to FUN_027EB938, whose
        /// result becomes the new R5. R7 then points one further and R6 drops by one before control
        /// returns to the loop test. It has no return address of its own and relies on the frame
        /// from FUN_027F574C.
        /// </summary>
        public static void static_2_027F578C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F578C);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F5794))
                    goto L027F5794;
                if (Recomp.TakePendingResume(0x027F57A8))
                    goto L027F57A8;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027F578C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F578C);
            }
            /* mov r0, r7 */
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22;
            /* bl 0x027eb898 */
            ctx.R14 = 0x027F5794;
            Recomp.PushActiveCall(0x027F5794);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F5794))
                    return;
            }
            // Resume point after FUN_027EB898, reached either by falling through or by a pending
            // resume.
            L027F5794:
            /* mov r1, r5, lsl #16 */
            ctx.R1 = ctx.R5 << 16;
            Scheduler.Cycles += 20;
            /* and r0, r0, #0xff */
            ctx.R0 = ctx.R0 & 0xFFu;
            /* add r7, r7, #0x1 */
            ctx.R7 = unchecked(ctx.R7 + 0x1u);
            /* mov r1, r1, lsr #16 */
            ctx.R1 = ctx.R1 >> 16;
            Scheduler.Cycles += 22;
            /* bl 0x027eb938 */
            ctx.R14 = 0x027F57A8;
            Recomp.PushActiveCall(0x027F57A8);
            Funcs.FUN_027EB938(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F57A8))
                    return;
            }
            // Resume point after FUN_027EB938; its R0 result is the new running value.
            L027F57A8:
            Scheduler.Cycles += 8;
            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* sub r6, r6, #0x1 */
            ctx.R6 = unchecked(ctx.R6 - 0x1u);
            /* b 0x027f57b0 */
            if (true)
            {
                Funcs.FUN_027F57B0(ctx);
                return;
            }
        }

        /// <summary>
        /// Loop test and result for FUN_027F574C: while R6 is nonzero it runs another iteration. At
        /// zero it re-reads the halfword at offset 0 of the same block, optionally stores it with
        /// R5 to the address in R4, and sets R0 to 0 when R5 equals it or 1 otherwise.
        /// </summary>
        public static void FUN_027F57B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F57B0);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027F57B0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F57B0);
            }
            uint cmp_2_lhs = ctx.R6;
            uint cmp_2_rhs = 0x0u;
            uint sub_2 = cmp_2_lhs - cmp_2_rhs;
            ctx.N = (int)(sub_2) < 0;
            ctx.Z = sub_2 == 0;
            ctx.C = cmp_2_lhs >= cmp_2_rhs;
            ctx.V = (int)(((cmp_2_lhs ^ cmp_2_rhs) & (cmp_2_lhs ^ sub_2)) & 0x80000000u) != 0;
            // Any nonzero R6 continues; because R6 is unsigned a count of zero would stop here
            // immediately.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint tk_0 = ctx.R14;
                Funcs.static_2_027F578C(ctx);
                Recomp.TailJump(ctx, tk_0, returnAddress);
                return;
            }
            Scheduler.Cycles += 48;
            ctx.R0 = Loads.Word(0x027F57E8);
            /* cmp r4, #0x0 */
            ctx.Z = ctx.R4 == 0u;
            /* ldr r0, [r0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* ldr r0, [r0, #0x318] */
            ctx.R0 = Loads.Word(ctx.R0 + 0x318);
            /* ldrh r1, [r0] */
            ctx.R1 = Loads.Halfword(ctx.R0);
            if (!ctx.Z)
            {
                /* orr r0, r1, r5, lsl #16 */
                ctx.R0 = ctx.R1 | (ctx.R5 << 16);
            }
            // A zero R4 means no output address was given, so nothing is written.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                /* str r0, [r4] */
                Memory.Write32(ctx.R4, ctx.R0);
            }
            /* mov r0, #0x1 */
            ctx.R0 = 1u;
            /* cmp r5, r1 */
            uint cmp_18_lhs = ctx.R5;
            uint cmp_18_rhs = ctx.R1;
            uint sub_18 = cmp_18_lhs - cmp_18_rhs;
            ctx.N = (int)(sub_18) < 0;
            ctx.Z = sub_18 == 0;
            ctx.C = cmp_18_lhs >= cmp_18_rhs;
            ctx.V = (int)(((cmp_18_lhs ^ cmp_18_rhs) & (cmp_18_lhs ^ sub_18)) & 0x80000000u) != 0;
            // A match between the final running value and the halfword returns 0; any difference
            // leaves 1.
            if (ctx.Z)
            {
                ctx.R0 = 0u;
            }
            /* b 0x027f57e0 */
            if (true)
            {
                Funcs.FUN_027F57E0(ctx);
                return;
            }
        }

        /// <summary>
        /// Shared epilogue for FUN_027F574C: pops the six words that routine pushed, in the same
        /// order, and returns through the restored R14. R13 must point at that frame on entry.
        /// </summary>
        public static void FUN_027F57E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F57E0);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x027F57E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F57E0);
            }
            /* ldmia sp!, {r3, r4, r5, r6, r7, r14} */
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            ctx.R14 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6);
            ctx.R13 = ctx.R13 + 24;
            /* bx r14 */
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            if ((ctx.R14 & 0xFFFFFFFEu) != returnAddress)
            {
                // A target inside this short epilogue that is not its start is reported as a jump
                // error.
                if ((ctx.R14 & 0xFFFFFFFEu) is >= 0x027F57E2 and <= 0x027F57E7)
                    throw Recomp.JumpError("FUN_027F57E0", 0x027F57E4, ctx.R14);
                uint bxLr_24 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, bxLr_24, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Polls until the status word at the stack top has both bit 5 and bit 0 clear. Each round
        /// calls FUN_027F5828 with R0 pointing at the first pushed slot; when bit 5 is set it also
        /// calls FUN_027F5834 before polling again. That slot first held the saved R2, and the pop
        /// loads R2 from it, so R2 returns holding the last status word.
        /// </summary>
        public static void FUN_027F57F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F57F0);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F57F8))
                    goto L027F57F8;
                if (Recomp.TakePendingResume(0x027F5800))
                    goto L027F5800;
                if (Recomp.TakePendingResume(0x027F5810))
                    goto L027F5810;
                if (Recomp.TakePendingResume(0x027F5814))
                    goto L027F5814;
            }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x027F57F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F57F0);
            }
            /* stmdb sp!, {r2, r3, r4, r14} */
            Memory.Write32(ctx.R13 - 16, ctx.R2);
            Memory.Write32(ctx.R13 - 12, ctx.R3);
            Memory.Write32(ctx.R13 - 8, ctx.R4);
            Memory.Write32(ctx.R13 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4);
            ctx.R13 = ctx.R13 - 16;
            /* add r4, sp, #0x0 */
            ctx.R4 = (uint)(ctx.R13 + 0x0u);
            L027F57F8:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027F57F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F57F8);
            }
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            /* bl 0x027f5828 */
            ctx.R14 = 0x027F5800;
            Recomp.PushActiveCall(0x027F5800);
            Funcs.FUN_027F5828(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F5800))
                    return;
            }
            L027F5800:
            Scheduler.Cycles += 14;
            /* ldr r0, [sp] */
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
            /* tst r0, #0x20 */
            uint res_1 = ctx.R0 & 0x20u;
            ctx.N = (int)(res_1) < 0;
            ctx.Z = res_1 == 0;
            // Bit 5 clear skips the second call and goes on to test bit 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L027F5814;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            /* bl 0x027f5834 */
            ctx.R14 = 0x027F5810;
            Recomp.PushActiveCall(0x027F5810);
            Funcs.FUN_027F5834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F5810))
                    return;
            }
            // After FUN_027F5834 returns, polling always starts over from the first call.
            L027F5810:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            /* b 0x027f57f8 */
            if (true)
                goto L027F57F8;
            L027F5814:
            do
            {
                Scheduler.Cycles += 14;
                /* ldr r0, [sp] */
                ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
                /* tst r0, #0x1 */
                uint res_3 = ctx.R0 & 0x1u;
                ctx.N = (int)(res_3) < 0;
                ctx.Z = res_3 == 0;
                // Bit 0 set sends control back to poll again; only a word with bits 5 and 0 both
                // clear reaches the pop.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L027F57F8;
                }
                Scheduler.Cycles += 10;
                /* ldmia sp!, {r2, r3, r4, r14} */
                ctx.R2 = Memory.Read32(ctx.R13 + 0);
                ctx.R3 = Memory.Read32(ctx.R13 + 4);
                ctx.R4 = Memory.Read32(ctx.R13 + 8);
                ctx.R14 = Memory.Read32(ctx.R13 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 4);
                ctx.R13 = ctx.R13 + 0x10u;
                /* bx r14 */
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
                // A pop that yields a link value pointing at the poll loop head re-enters it
                // instead of leaving.
                if ((ctx.R14 & 0xFFFFFFFEu) != returnAddress && (ctx.R14 & 0xFFFFFFFEu) == 0x027F57F8)
                    goto L027F57F8;
            } while ((ctx.R14 & 0xFFFFFFFEu) != returnAddress && (ctx.R14 & 0xFFFFFFFEu) == 0x027F5814);
            if ((ctx.R14 & 0xFFFFFFFEu) != returnAddress)
            {
                if ((ctx.R14 & 0xFFFFFFFEu) is >= 0x027F57F2 and <= 0x027F5827)
                    throw Recomp.JumpError("FUN_027F57F0", 0x027F5824, ctx.R14);
                uint bxLr_44 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, bxLr_44, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Trampoline that jumps to the address stored in the literal word at 0x027F5830, leaving
        /// R0 and the other argument registers as the caller set them.
        /// </summary>
        public static void FUN_027F5828(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F5828);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x027F5828);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F5828);
            }
            /* ldr r12, [pc, #0x0] */
            ctx.R12 = Loads.Word(0x027F5830);
            /* bx r12 */
            uint bxLr_0 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(bxLr_0, (bxLr_0 & 1u) != 0u);
            // Only a target equal to the caller's return address is treated as a plain return; any
            // other goes through IndirectJump.
            if ((bxLr_0 & 0xFFFFFFFEu) != returnAddress)
            {
                if ((bxLr_0 & 0xFFFFFFFEu) is >= 0x027F582A and <= 0x027F582F)
                    throw Recomp.JumpError("FUN_027F5828", 0x027F582C, bxLr_0);
                uint tl_0 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R12);
                Recomp.TailJump(ctx, tl_0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Trampoline that jumps to the address stored in the literal word at 0x027F583C, passing
        /// the caller's registers through unchanged.
        /// </summary>
        public static void FUN_027F5834(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F5834);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x027F5834);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F5834);
            }
            /* ldr r12, [pc, #0x0] */
            ctx.R12 = Loads.Word(0x027F583C);
            /* bx r12 */
            uint bxLr_0 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(bxLr_0, (bxLr_0 & 1u) != 0u);
            if ((bxLr_0 & 0xFFFFFFFEu) != returnAddress)
            {
                if ((bxLr_0 & 0xFFFFFFFEu) is >= 0x027F5836 and <= 0x027F583B)
                    throw Recomp.JumpError("FUN_027F5834", 0x027F5838, bxLr_0);
                uint tl_0 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R12);
                Recomp.TailJump(ctx, tl_0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Runs R1 iterations that pair a FUN_027EB898 call on a running source address with a
        /// FUN_027EB86C call on a running address starting at R2. The source starts at the word at
        /// +0x318 in the block found through the literal at 0x027F589C, plus R0, minus 0x2A. If
        /// that word is zero, control passes to static_2_027F5894 with the four-word frame still
        /// pushed.
        /// </summary>
        public static void FUN_027F5840(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F5840);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 52;
            Recomp.NoteBlock(ctx, 0x027F5840);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F5840);
            }
            /* stmdb sp!, {r4, r5, r6, r14} */
            Memory.Write32(ctx.R13 - 16, ctx.R4);
            Memory.Write32(ctx.R13 - 12, ctx.R5);
            Memory.Write32(ctx.R13 - 8, ctx.R6);
            Memory.Write32(ctx.R13 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4);
            ctx.R13 = ctx.R13 - 16;
            // The two loads that follow read a base address through the literal, then the word at
            // base+0x318.
            ctx.R3 = Loads.Word(0x027F589C);
            /* mov r6, r1 */
            ctx.R6 = ctx.R1;
            /* ldr r1, [r3] */
            ctx.R1 = Loads.Word(ctx.R3);
            /* mov r5, r2 */
            ctx.R5 = ctx.R2;
            /* ldr r1, [r1, #0x318] */
            ctx.R1 = Loads.Word(ctx.R1 + 0x318);
            /* cmp r1, #0x0 */
            uint cmp_37_lhs = ctx.R1;
            uint cmp_37_rhs_imm = 0x0u;
            uint sub_37 = cmp_37_lhs - cmp_37_rhs_imm;
            ctx.N = (int)(sub_37) < 0;
            ctx.Z = sub_37 == 0u;
            ctx.C = cmp_37_lhs >= cmp_37_rhs_imm;
            ctx.V = (int)(((cmp_37_lhs ^ cmp_37_rhs_imm) & (cmp_37_lhs ^ sub_37)) & 0x80000000u) != 0;
            // A zero word here skips the loop entirely.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint tz_0 = ctx.R14;
                Funcs.static_2_027F5894(ctx);
                Recomp.TailJump(ctx, tz_0, returnAddress);
                return;
            }
            Scheduler.Cycles += 12;
            /* add r0, r1, r0 */
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            /* sub r4, r0, #0x2a */
            ctx.R4 = (uint)(ctx.R0 - 0x2Au);
            Scheduler.Cycles += 22;
            /* b 0x027f588c */
            if (true)
            {
                uint tb_0 = ctx.R14;
                Funcs.FUN_027F588C(ctx);
                Recomp.TailJump(ctx, tb_0, returnAddress);
                return;
            }
        }

        /// <summary>
        /// One iteration of the FUN_027F5840 loop: the FUN_027EB898 result for address R4 goes in
        /// R1 and R5 goes in R0 for FUN_027EB86C; then R4 and R5 advance by one and R6 drops by
        /// one. It relies on the frame pushed by FUN_027F5840.
        /// </summary>
        public static void static_2_027F586C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F586C);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F5874))
                    goto L027F5874;
                if (Recomp.TakePendingResume(0x027F5884))
                    goto L027F5884;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027F586C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F586C);
            }
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            /* bl 0x027eb898 */
            ctx.R14 = 0x027F5874;
            Recomp.PushActiveCall(0x027F5874);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F5874))
                    return;
            }
            // The result of FUN_027EB898 becomes the second argument of FUN_027EB86C.
            L027F5874:
            Scheduler.Cycles += 16;
            /* mov r1, r0 */
            ctx.R1 = ctx.R0;
            /* mov r0, r5 */
            ctx.R0 = ctx.R5;
            /* add r4, r4, #0x1 */
            ctx.R4 = unchecked(ctx.R4 + 0x1u);
            Scheduler.Cycles += 22;
            /* bl 0x027eb86c */
            ctx.R14 = 0x027F5884;
            Recomp.PushActiveCall(0x027F5884);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027F5884))
                    return;
            }
            L027F5884:
            Scheduler.Cycles += 8;
            /* add r5, r5, #0x1 */
            ctx.R5 = unchecked(ctx.R5 + 0x1u);
            /* sub r6, r6, #0x1 */
            ctx.R6 = unchecked(ctx.R6 - 0x1u);
            /* b 0x027f588c */
            if (true)
            {
                Funcs.FUN_027F588C(ctx);
                return;
            }
        }

        /// <summary>
        /// Loop test and exit for FUN_027F5840: nonzero R6 runs another iteration, zero pops R4,
        /// R5, R6 and R14 and returns. With R1 = 3 on entry, the body runs three times with R4 at
        /// 0x1006, 0x1007 and 0x1008 in the example above.
        /// </summary>
        public static void FUN_027F588C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F588C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027F588C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F588C);
            }
            uint cmp_3_lhs = ctx.R6;
            uint cmp_3_rhs = 0x0u;
            uint sub_3 = cmp_3_lhs - cmp_3_rhs;
            ctx.N = (int)(sub_3) < 0;
            ctx.Z = sub_3 == 0;
            ctx.C = cmp_3_lhs >= cmp_3_rhs;
            ctx.V = (int)(((cmp_3_lhs ^ cmp_3_rhs) & (cmp_3_lhs ^ sub_3)) & 0x80000000u) != 0;
            // R6 counts down from the caller's R1; a starting count of zero runs no iterations.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint tm_0 = ctx.R14;
                Funcs.static_2_027F586C(ctx);
                Recomp.TailJump(ctx, tm_0, returnAddress);
                return;
            }
            Scheduler.Cycles += 10;
            /* ldmia sp!, {r4, r5, r6, r14} */
            ctx.R4 = Memory.Read32(ctx.R13 + 0);
            ctx.R5 = Memory.Read32(ctx.R13 + 4);
            ctx.R6 = Memory.Read32(ctx.R13 + 8);
            ctx.R14 = Memory.Read32(ctx.R13 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 4);
            ctx.R13 = ctx.R13 + 0x10u;
            /* bx r14 */
            uint bxLr_15 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bxLr_15, (bxLr_15 & 1u) != 0u);
            if ((bxLr_15 & 0xFFFFFFFEu) != returnAddress)
            {
                // A return target inside this routine that is not its start is reported as a jump
                // error.
                if ((bxLr_15 & 0xFFFFFFFEu) is >= 0x027F588E and <= 0x027F589B)
                    throw Recomp.JumpError("FUN_027F588C", 0x027F5898, bxLr_15);
                uint tn_0 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, tn_0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
