/*
 * Searches a table of 132-byte records for the first one whose first byte equals ctx.R1, and
 * leaves that record's address in R0, or 0 if none matches. On entry R0 points at a header: the
 * halfword there is the record count, and the records start 8 bytes further on. Each block adds
 * its cost to Scheduler.Cycles and runs pending events once NextEvent is reached. A pending resume
 * can enter at one of three inner labels instead of the top. Both exits pop R4–R6 and LR from the
 * emulated stack, and a popped return address other than the entry LR is routed to a local label
 * or an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0206BC34 @ 0206BC34
        public static void FUN_0206BC34(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0206BC34u);
            /* push {r4, r5, r6, lr} */
            uint _returnTarget = ctx.R14 & ~1u;

            // Resuming skips the push and register setup, so ctx must already hold the values that
            // were live at that label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206BC42u))
                    goto L_0206BC42;
                if (Recomp.TakePendingResume(0x0206BC50u))
                    goto L_0206BC50;
                if (Recomp.TakePendingResume(0x0206BC56u))
                    goto L_0206BC56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BC20u, 6, true) + CPUTiming.FetchCycles(0x0206BC40u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206BC34u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206BC34u);
            }
            // Pushes R4, R5, R6 and LR to the four words below the stack pointer, lowest register
            // at the lowest address, which matches the order both exits read them back.
            uint r13_1_0, r13_1;
            r13_1_0 = ctx.R13;
            r13_1 = r13_1_0 - 16;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4, ctx.R5);
            Memory.Write32(r13_1 + 8, ctx.R6);
            Memory.Write32(r13_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = r13_1_0 - 16;
            /* mov r2, r0 */
            ctx.R2 = ctx.R0;
            /* add r2, #8 */
            ctx.R2 = ctx.R2 + 8u;
            /* mov r6, #0 */
            ctx.R6 = 0u;
            /* ldrh r0, [r0] */
            ctx.R0 = Loads.Halfword(ctx.R0);
            /* mov r4, #132 */
            ctx.R4 = 132u;
            // The bound test runs before any record is read, so a count of 0 returns 0 without
            // touching the table.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BC56u, true);
            goto L_0206BC56;

            L_0206BC42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BC40u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206BC42u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206BC42u);
            }
            /* mov r5, r6 */
            ctx.R5 = ctx.R6;
            // Record offset is index times 132; for index 2 that is 264, so the key byte is read
            // at header + 8 + 264.
            uint mulTmp;
            /* mul r5, r4 */
            mulTmp = ctx.R4 * ctx.R5;
            ctx.R5 = mulTmp;
            /* ldrb r3, [r2, r5] */
            ctx.R3 = Memory.Read8(ctx.R2 + ctx.R5);
            /* cmp r1, r3 */
            uint cmpA1 = ctx.R1;
            uint cmpB1 = ctx.R3;
            // Only Z is updated because the following bne reads nothing else.
            uint cmpRes1 = cmpA1 - cmpB1;
            ctx.Z = cmpRes1 == 0;
            /* bne 0206bc50 */
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BC50u, true);
                goto L_0206BC50;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206BC40u, 2, true);
            uint add2Lhs, add2Rhs;
            uint r13_1_8, r13_1_11;
            add2Lhs = ctx.R2;
            add2Rhs = ctx.R5;
            uint add2Res;
            // R0 becomes the matching record's address, with flags set as an adds would set them.
            add2Res = add2Lhs + add2Rhs;
            ctx.N = ((int)add2Res) < 0;
            ctx.Z = add2Res == 0;
            ctx.C = add2Res < add2Lhs;
            ctx.V = (int)((add2Lhs ^ add2Res) & (add2Rhs ^ add2Res)) < 0;
            ctx.R0 = add2Res;
            r13_1_8 = ctx.R13;
            r13_1_11 = r13_1_8;
            ctx.R4 = Memory.Read32(r13_1_11);
            ctx.R5 = Memory.Read32(r13_1_11 + 4);
            ctx.R6 = Memory.Read32(r13_1_11 + 8);
            uint r14_2;
            r14_2 = Memory.Read32(r13_1_11 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1_11, 4, false);
            ctx.R13 = r13_1_8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0);
            // A popped address equal to the entry LR is a normal return; any other address is
            // dispatched below.
            if ((r14_2 & ~1u) != _returnTarget)
            {
                uint __target = r14_2 & ~1u;
                switch (__target)
                {
                    case 0x0206BC42u: goto L_0206BC42;
                    case 0x0206BC50u: goto L_0206BC50;
                    case 0x0206BC56u: goto L_0206BC56;
                }
                // A target inside this function's range that is not one of the labels cannot be
                // continued here, so it raises a jump error.
                if ((__target - 0x0206BC36u) < 0x28u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206BC34", 0x0206BC4Eu, r14_2);
                uint __lr;
                __lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, _returnTarget);
            }
            // Copies bit 0 of ctx.R14 into the CPSR T bit (bit 5), which selects Thumb or ARM
            // state for the return.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

            L_0206BC50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BC40u, 3, true);
            /* add r3, r6, #1 */
            ctx.R3 = ctx.R6 + 1u;
            /* lsl r3, r3, #16 */
            ctx.R3 = ctx.R3 << 16;
            /* lsr r6, r3, #16 */
            ctx.R6 = ctx.R3 >> 16;
            L_0206BC56:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206BC40u, 2, true);
                uint subLhs1;
                uint subRhs1;
                subLhs1 = ctx.R6;
                subRhs1 = ctx.R0;
                uint subRes1;
                subRes1 = subLhs1 - subRhs1;
                // C is set when the index is at least the count (unsigned). With a count of 3,
                // indices 0 to 2 are scanned, and at 3 the loop falls through and returns 0.
                ctx.C = subLhs1 >= subRhs1;
                ctx.V = (int)((subLhs1 ^ subRhs1) & (subLhs1 ^ subRes1)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BC42u, true);
                    goto L_0206BC42;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206BC40u, 2, true);
                /* mov r0, #0 */
                ctx.R0 = 0u;
                // Flags follow from the movs of 0, so Z ends set and N clear.
                ctx.N = ((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                uint r13_2_13, r13_2_16;
                uint r14_3;
                r13_2_13 = ctx.R13;
                r13_2_16 = r13_2_13;
                ctx.R4 = Memory.Read32(r13_2_16);
                ctx.R5 = Memory.Read32(r13_2_16 + 4);
                ctx.R6 = Memory.Read32(r13_2_16 + 8);
                r14_3 = Memory.Read32(r13_2_16 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2_16, 4, false);
                ctx.R13 = r13_2_13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1u) != 0);
                if ((r14_3 & ~1u) == _returnTarget)
                {
                    goto L_0206BC66;
                }
                else
                {
                    {
                        uint __target3 = r14_3 & ~1u;
                        switch (__target3)
                        {
                            case 0x0206BC42u: goto L_0206BC42;
                            case 0x0206BC50u: goto L_0206BC50;
                        }
                    }
                    // A return address of 0x0206BC56 matches no case, so it falls through and the
                    // loop repeats the bound test.
                    if ((r14_3 & ~1u) != 0x0206BC56u)
                    {
                        if ((r14_3 & ~1u) - 0x0206BC36u < 0x28u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206BC34", 0x0206BC5Cu, r14_3);
                        uint __lr;
                        __lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_3);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, _returnTarget);
                        // After the tail jump, control leaves the loop and reaches the common CPSR
                        // update and return.
                        break;
                    }
                }
            } while (true);
            L_0206BC66:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return; /* bx lr */
        }
    }
}
