/*
 * Checks eight unsigned inputs against fixed bounds and against each other, then runs two
 * operations through the memory-mapped words from 0x04000280 to 0x040002A0, polling until each one
 * finishes. It writes four signed halfwords through the pointer passed in R0, and returns 0 in R0
 * when every range test passes or 1 on any rejection. The value returned by FUN_02004984 is kept
 * at sp+0x14 and passed back to FUN_02004998 exactly once on every path that reaches that call.
 * Control moves by goto between labels named after guest addresses, with ctx holding the emulated
 * registers and flags. Each exit pops the saved registers and then either returns to the caller,
 * jumps to another label here, or hands off through Recomp.IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The arguments are R0 (output pointer, later R4), R1 (later R5), R2 (later R7), R3 (later
        /// R6), and five halfwords on the caller's stack that are read at sp+0x30, +0x34, +0x38,
        /// +0x3C and +0x40 once the frame is set up. On success the output gets halfwords at +0,
        /// +2, +4 and +6, and R0 is 0.
        /// </summary>
        public static void FUN_02008530(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008530U);
            // The caller's return address without its Thumb bit. Each exit compares the popped
            // return target against it to decide whether this is an ordinary return to the caller.
            uint entryReturn = ctx.R14 & ~1U;
            uint targetRaw;
            // An unwinding pass that stopped inside this method re-enters here. TakePendingResume
            // is tried for each resume label in turn, and the first match jumps straight to that
            // label, skipping the prologue and its stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008558U)) goto loc_02008558;
                if (Recomp.TakePendingResume(0x0200855EU)) goto loc_0200855E;
                if (Recomp.TakePendingResume(0x0200857CU)) goto loc_0200857C;
                if (Recomp.TakePendingResume(0x02008582U)) goto loc_02008582;
                if (Recomp.TakePendingResume(0x02008594U)) goto loc_02008594;
                if (Recomp.TakePendingResume(0x0200859AU)) goto loc_0200859A;
                if (Recomp.TakePendingResume(0x0200859EU)) goto loc_0200859E;
                if (Recomp.TakePendingResume(0x020085DEU)) goto loc_020085DE;
                if (Recomp.TakePendingResume(0x0200860EU)) goto loc_0200860E;
                if (Recomp.TakePendingResume(0x02008614U)) goto loc_02008614;
                if (Recomp.TakePendingResume(0x0200861AU)) goto loc_0200861A;
                if (Recomp.TakePendingResume(0x0200863CU)) goto loc_0200863C;
                if (Recomp.TakePendingResume(0x02008642U)) goto loc_02008642;
                if (Recomp.TakePendingResume(0x02008648U)) goto loc_02008648;
                if (Recomp.TakePendingResume(0x02008652U)) goto loc_02008652;
                if (Recomp.TakePendingResume(0x02008662U)) goto loc_02008662;
                if (Recomp.TakePendingResume(0x0200866EU)) goto loc_0200866E;
                if (Recomp.TakePendingResume(0x02008674U)) goto loc_02008674;
                if (Recomp.TakePendingResume(0x02008698U)) goto loc_02008698;
                if (Recomp.TakePendingResume(0x0200869EU)) goto loc_0200869E;
            }
            // Cycles for the entry block are added first, then the block is noted, and pending
            // scheduler events run before any guest state changes if the cycle count has reached
            // NextEvent.
            Scheduler.Cycles += FetchCycles(0x02008520U, 8, true) + FetchCycles(0x02008540U, 2, true);
            Recomp.NoteBlock(ctx, 0x02008530U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02008530U);
            // Pushes R4–R7 and LR in ascending order into the 20 bytes below the current SP, so R4
            // lands at the lowest address and LR at +16. Every exit reads them back in the same
            // layout.
            uint pushBase_02008530 = ctx.R13;
            uint pushSp_02008530 = pushBase_02008530 - 0x00000014U;
            Memory.Write32(pushSp_02008530, ctx.R4);
            Memory.Write32(pushSp_02008530 + 4U, ctx.R5);
            Memory.Write32(pushSp_02008530 + 8U, ctx.R6);
            Memory.Write32(pushSp_02008530 + 12U, ctx.R7);
            Memory.Write32(pushSp_02008530 + 16U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushSp_02008530, 5, true);
            ctx.R13 = pushBase_02008530 - 0x00000014U;
            // Reserves 0x1C bytes of locals. Together with the 0x14-byte push this makes 0x30, so
            // the caller's stack arguments sit at sp+0x30 for the rest of the method.
            ctx.R13 -= 0x0000001CU;
            // The register arguments move into callee-saved R4–R7 so they survive the calls below.
            // R1 is then reused as the bound 1 << 12 = 0x1000.
            ctx.R5 = ctx.R1;
            ctx.R1 = 0x00000001U;
            ctx.R1 <<= 12;
            ctx.R4 = ctx.R0;
            ctx.R7 = ctx.R2;
            ctx.R6 = ctx.R3;
            // An unsigned compare (C set means left >= right). R5 >= 0x1000 goes to the return-1
            // exit; for example, R5 = 0x1000 sets C and is rejected, while 0xFFF passes.
            uint left_1 = ctx.R5;
            uint right_1 = ctx.R1;
            uint result_1 = unchecked(left_1 - right_1);
            ctx.C = left_1 >= right_1;
            ctx.V = ((left_1 ^ right_1) & (left_1 ^ result_1)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x02008558U, true);
                goto loc_02008558;
            }
            Scheduler.Cycles += FetchCycles(0x02008540U, 2, true);
            // The second register argument gets the same 0x1000 bound.
            uint left_2 = ctx.R7;
            uint right_2 = ctx.R1;
            uint result_2 = unchecked(left_2 - right_2);
            ctx.C = left_2 >= right_2;
            ctx.V = ((left_2 ^ right_2) & (left_2 ^ result_2)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x02008558U, true);
                goto loc_02008558;
            }
            Scheduler.Cycles += FetchCycles(0x02008540U, 4, true);
            // R0 points at the caller's stack arguments, and the halfword at +4 (sp+0x34) is
            // bounded by 0x1000.
            ctx.R0 = ctx.R13 + 0x00000030U;
            ctx.R3 = Loads.Halfword(ctx.R0 + 0x00000004U);
            uint left_3 = ctx.R3;
            uint right_3 = ctx.R1;
            uint result_3 = unchecked(left_3 - right_3);
            ctx.C = left_3 >= right_3;
            ctx.V = ((left_3 ^ right_3) & (left_3 ^ result_3)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x02008558U, true);
                goto loc_02008558;
            }
            Scheduler.Cycles += FetchCycles(0x02008540U, 4, true);
            // The halfword at sp+0x38 is bounded by 0x1000 too, and a copy is kept in R12 for the
            // equality test at 0x02008582. Only a value below the bound branches on; otherwise
            // execution falls into the return-1 exit.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000008U);
            ctx.R12 = ctx.R0;
            uint left_4 = ctx.R0;
            uint right_4 = ctx.R1;
            uint result_4 = unchecked(left_4 - right_4);
            ctx.C = left_4 >= right_4;
            ctx.V = ((left_4 ^ right_4) & (left_4 ^ result_4)) >> 31 != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0200855EU, true);
                goto loc_0200855E;
            }
        // Rejection exit: frees the locals, returns 1 in R0, and sets N and Z as a flag-setting
        // move would (N clear, Z clear).
        loc_02008558:
            Scheduler.Cycles += 1 + FetchCycles(0x02008540U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_02008558 = 0x00000001U;
            ctx.N = (int)value_02008558 < 0;
            ctx.Z = value_02008558 == 0;
            ctx.R0 = value_02008558;
            // Pops R4–R7 and the saved LR from the push layout, then moves SP past the 20 bytes.
            uint popAddr_02008558 = ctx.R13;
            uint popBase_02008558 = popAddr_02008558;
            ctx.R4 = Memory.Read32(popBase_02008558);
            ctx.R5 = Memory.Read32(popBase_02008558 + 4U);
            ctx.R6 = Memory.Read32(popBase_02008558 + 8U);
            ctx.R7 = Memory.Read32(popBase_02008558 + 12U);
            uint target_02008558 = Memory.Read32(popBase_02008558 + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_02008558, 5, false);
            ctx.R13 = popAddr_02008558 + 20U;
            Scheduler.Cycles += JumpCycles(target_02008558, (target_02008558 & 1U) != 0U);
            // When the popped target is not the caller's return address, it is first matched
            // against the labels in this method that can be reached this way.
            if ((target_02008558 & ~1U) != entryReturn)
            {
                targetRaw = target_02008558 & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                // A target between 0x02008532 and 0x020086B3 that is not one of those labels
                // cannot be continued, so the exception built by Recomp.JumpError is thrown. The
                // unsigned subtraction handles both ends of the range: addresses below the start
                // wrap to large values.
                if ((target_02008558 & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x0200855CU, target_02008558);
                // Any other target runs through IndirectJump, and TailJump then carries on toward
                // the caller's entryReturn.
                uint returnAddr_02008558 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02008558);
                Recomp.TailJump(ctx, returnAddr_02008558, entryReturn);
            }
            // Bit 5, the Thumb bit, is set from bit 0 of the popped return address so
            // execution continues in the caller's instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_02008558 & 1U) << 5), 255);
            return;

        // On the direct path R1 still holds 0x1000, so R0 = 0x1000 >> 4 = 0x100 becomes the bound
        // for the third register argument (R6).
        loc_0200855E:
            Scheduler.Cycles += FetchCycles(0x02008540U, 1, true) + FetchCycles(0x02008560U, 2, true);
            ctx.R0 = ctx.R1 >> 4;
            uint left_5 = ctx.R6;
            uint right_5 = ctx.R0;
            uint result_5 = unchecked(left_5 - right_5);
            ctx.C = left_5 >= right_5;
            ctx.V = ((left_5 ^ right_5) & (left_5 ^ result_5)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0200857CU, true);
                goto loc_0200857C;
            }
            Scheduler.Cycles += FetchCycles(0x02008560U, 5, true);
            // The halfword at sp+0x3C gets the same 0x100 bound, and R1 is shifted to 0x100 to
            // serve as the right operand.
            ctx.R0 = ctx.R13 + 0x00000030U;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x0000000CU);
            ctx.R1 = ctx.R1 >> 4;
            uint left_6 = ctx.R0;
            uint right_6 = ctx.R1;
            uint result_6 = unchecked(left_6 - right_6);
            ctx.C = left_6 >= right_6;
            ctx.V = ((left_6 ^ right_6) & (left_6 ^ result_6)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0200857CU, true);
                goto loc_0200857C;
            }
            Scheduler.Cycles += FetchCycles(0x02008560U, 4, true);
            // R1 becomes the stack-argument base again, and the halfword at sp+0x30 (kept in R2)
            // must be below 0xC0.
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            uint left_7 = ctx.R2;
            uint right_7 = 0x000000C0U;
            uint result_7 = unchecked(left_7 - right_7);
            ctx.C = left_7 >= right_7;
            ctx.V = ((left_7 ^ right_7) & (left_7 ^ result_7)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0200857CU, true);
                goto loc_0200857C;
            }
            Scheduler.Cycles += FetchCycles(0x02008560U, 3, true);
            // The halfword at sp+0x40 (now in R1) must also be below 0xC0. Only then does
            // execution continue at 0x02008582; failing either test falls into the return-1 exit.
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x00000010U);
            uint left_8 = ctx.R1;
            uint right_8 = 0x000000C0U;
            uint result_8 = unchecked(left_8 - right_8);
            ctx.C = left_8 >= right_8;
            ctx.V = ((left_8 ^ right_8) & (left_8 ^ result_8)) >> 31 != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x02008582U, true);
                goto loc_02008582;
            }
        // A second copy of the rejection exit with the same pop and dispatch; only the error
        // address passed to JumpError differs.
        loc_0200857C:
            Scheduler.Cycles += 1 + FetchCycles(0x02008560U, 2, true) + FetchCycles(0x02008580U, 1, true);
            ctx.R13 += 0x0000001CU;
            uint value_0200857C = 0x00000001U;
            ctx.N = (int)value_0200857C < 0;
            ctx.Z = value_0200857C == 0;
            ctx.R0 = value_0200857C;
            uint popAddr_0200857C = ctx.R13;
            uint popBase_0200857C = popAddr_0200857C;
            ctx.R4 = Memory.Read32(popBase_0200857C);
            ctx.R5 = Memory.Read32(popBase_0200857C + 4U);
            ctx.R6 = Memory.Read32(popBase_0200857C + 8U);
            ctx.R7 = Memory.Read32(popBase_0200857C + 12U);
            uint target_0200857C = Memory.Read32(popBase_0200857C + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_0200857C, 5, false);
            ctx.R13 = popAddr_0200857C + 20U;
            Scheduler.Cycles += JumpCycles(target_0200857C, (target_0200857C & 1U) != 0U);
            if ((target_0200857C & ~1U) != entryReturn)
            {
                targetRaw = target_0200857C & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_0200857C & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x02008580U, target_0200857C);
                uint returnAddr_0200857C = ctx.R14;
                Recomp.IndirectJump(ctx, target_0200857C);
                Recomp.TailJump(ctx, returnAddr_0200857C, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_0200857C & 1U) << 5), 255);
            return;

        // Four equality tests, each sending a matching pair to the return-1 exit. The pairs are R6
        // with sp+0x3C, sp+0x30 with sp+0x40, R5 with sp+0x34, and R7 with sp+0x38. The
        // differences of these pairs are what later get written to 0x04000290 and 0x04000298.
        loc_02008582:
            Scheduler.Cycles += FetchCycles(0x02008580U, 2, true);
            uint left_9 = ctx.R6;
            uint right_9 = ctx.R0;
            uint result_9 = unchecked(left_9 - right_9);
            ctx.Z = result_9 == 0;
            ctx.C = left_9 >= right_9;
            ctx.V = ((left_9 ^ right_9) & (left_9 ^ result_9)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02008594U, true);
                goto loc_02008594;
            }
            Scheduler.Cycles += FetchCycles(0x02008580U, 2, true);
            uint left_10 = ctx.R2;
            uint right_10 = ctx.R1;
            uint result_10 = unchecked(left_10 - right_10);
            ctx.Z = result_10 == 0;
            ctx.C = left_10 >= right_10;
            ctx.V = ((left_10 ^ right_10) & (left_10 ^ result_10)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02008594U, true);
                goto loc_02008594;
            }
            Scheduler.Cycles += FetchCycles(0x02008580U, 2, true);
            uint left_11 = ctx.R5;
            uint right_11 = ctx.R3;
            uint result_11 = unchecked(left_11 - right_11);
            ctx.Z = result_11 == 0;
            ctx.C = left_11 >= right_11;
            ctx.V = ((left_11 ^ right_11) & (left_11 ^ result_11)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02008594U, true);
                goto loc_02008594;
            }
            Scheduler.Cycles += FetchCycles(0x02008580U, 3, true);
            // R0 is reloaded from R12 because the R0 compared earlier now holds the sp+0x3C value.
            // Only a non-equal R7 reaches the main work at 0x0200859A.
            ctx.R0 = ctx.R12;
            uint left_12 = ctx.R7;
            uint right_12 = ctx.R0;
            uint result_12 = unchecked(left_12 - right_12);
            ctx.N = (int)result_12 < 0;
            ctx.Z = result_12 == 0;
            ctx.C = left_12 >= right_12;
            ctx.V = ((left_12 ^ right_12) & (left_12 ^ result_12)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200859AU, true);
                goto loc_0200859A;
            }
        // The return-1 exit for the equality tests.
        loc_02008594:
            Scheduler.Cycles += 1 + FetchCycles(0x02008580U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_02008594 = 0x00000001U;
            ctx.N = (int)value_02008594 < 0;
            ctx.Z = value_02008594 == 0;
            ctx.R0 = value_02008594;
            uint popAddr_02008594 = ctx.R13;
            uint popBase_02008594 = popAddr_02008594;
            ctx.R4 = Memory.Read32(popBase_02008594);
            ctx.R5 = Memory.Read32(popBase_02008594 + 4U);
            ctx.R6 = Memory.Read32(popBase_02008594 + 8U);
            ctx.R7 = Memory.Read32(popBase_02008594 + 12U);
            uint target_02008594 = Memory.Read32(popBase_02008594 + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_02008594, 5, false);
            ctx.R13 = popAddr_02008594 + 20U;
            Scheduler.Cycles += JumpCycles(target_02008594, (target_02008594 & 1U) != 0U);
            if ((target_02008594 & ~1U) != entryReturn)
            {
                targetRaw = target_02008594 & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_02008594 & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x02008598U, target_02008594);
                uint returnAddr_02008594 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02008594);
                Recomp.TailJump(ctx, returnAddr_02008594, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_02008594 & 1U) << 5), 255);
            return;

        // FUN_02004984 is called with the return address 0x0200859F; bit 0 set means the call
        // returns to Thumb code.
        loc_0200859A:
            Scheduler.Cycles += FetchCycles(0x02008580U, 2, true);
            Scheduler.Cycles += JumpCycles(0x02004984U, false);
            ctx.R14 = 0x0200859FU;
            Recomp.PushActiveCall(0x0200859EU);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding and this frame cannot resume at 0x0200859E, the method
            // returns at once so the unwind can propagate.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200859EU)) return;
        loc_0200859E:
            Scheduler.Cycles += FetchCycles(0x02008580U, 1, true) + FetchCycles(0x020085A0U, 16, true) + FetchCycles(0x020085C0U, 15, true);
            // The value FUN_02004984 returned is kept at sp+0x14 and handed back to FUN_02004998
            // on each later path.
            Memory.Write32(ctx.R13 + 0x00000014U, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020086A8U);
            // The halfword at 0x04000280 is cleared before any operands are written; R3 = 0 is
            // also reused below for the upper word.
            ctx.R0 = 0x04000280U;
            ctx.R3 = 0x00000000U;
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            // The first left operand, (R5 - sp+0x34) << 8, goes to 0x04000290. The sp+0x34 value
            // is also cached at sp+0xC for the later derivation. Example: R5 = 0x100 and 0x80 give
            // 0x80 << 8 = 0x8000.
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x00000004U);
            Memory.Write32(ctx.R13 + 0x0000000CU, ctx.R1);
            ctx.R1 = ctx.R5 - ctx.R1;
            ctx.R1 <<= 8;
            Memory.Write32(ctx.R0 + 0x00000010U, ctx.R1);
            // The first right operand, R6 - sp+0x3C, goes to 0x04000298 with a zero upper word at
            // 0x0400029C. The sp+0x3C value is cached at sp+0x10.
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x0000000CU);
            Memory.Write32(ctx.R13 + 0x00000010U, ctx.R1);
            ctx.R2 = ctx.R6 - ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 += 0x00000018U;
            Memory.Write32(ctx.R1, ctx.R2);
            Memory.Write32(ctx.R1 + 4U, ctx.R3);
            // The values needed for the second operation are prepared now and parked in locals:
            // sp+0x38 goes to sp+0, R3 = R7 - sp+0x38, and sp+0x40 goes to sp+8.
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x00000008U);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = ctx.R7 - ctx.R1;
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x00000010U);
            Memory.Write32(ctx.R13 + 0x00000008U, ctx.R1);
            // sp+0x30 is cached at sp+4, and the second right operand, sp+0x30 - sp+0x40, is
            // stored at sp+0x18.
            ctx.R1 = ctx.R13 + 0x00000030U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000008U);
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R13 + 0x00000018U, ctx.R1);
            Memory.Write32(ctx.R13 + 0x00000004U, ctx.R2);
            // 0x04000280 >> 11 = 0x8000, so R1 masks bit 15 of the halfword polled below.
            ctx.R1 = ctx.R0 >> 11;
        // The loop spins while bit 15 of the halfword at 0x04000280 is set. It notes the block and
        // runs due events on each pass, so scheduled events can change that halfword and end the
        // wait.
        loc_020085DE:
            Scheduler.Cycles += FetchCycles(0x020085C0U, 1, true) + FetchCycles(0x020085E0U, 2, true);
            Recomp.NoteBlock(ctx, 0x020085DEU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020085DEU);
            ctx.R2 = Loads.Halfword(ctx.R0);
            uint test_020085DE = ctx.R2 & ctx.R1;
            ctx.Z = test_020085DE == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020085DEU, true);
                goto loc_020085DE;
            }
            // R2 receives the first result word from 0x040002A0.
            Scheduler.Cycles += FetchCycles(0x020085E0U, 14, true) + FetchCycles(0x02008600U, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            ctx.R1 = 0x040002A0U;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = 0x00000000U;
            // The second operation is started before the first result is range-checked. The
            // halfword at 0x04000280 is cleared, then 0x040002A0 - 0x10 = 0x04000290 receives (R7
            // - sp+0x38) << 8.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            ctx.R0 = 0x040002A0U;
            ctx.R1 = ctx.R3 << 8;
            ctx.R0 -= 0x00000010U;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            // 0x040002A0 - 8 = 0x04000298 receives the second right operand from sp+0x18, and
            // 0x0400029C receives a zero upper word.
            ctx.R0 = 0x040002A0U;
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000018U);
            ctx.R0 -= 0x00000008U;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000000U;
            Memory.Write32(ctx.R0 + 4U, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            // 0x040002A0 >> 11 = 0x8000. Signed GE (N == V) sends R2 >= 0x8000 to the failure
            // path; the next test sends R2 >= 0xFFFF8000 (-0x8000) onward. Together they accept
            // only -0x8000..0x7FFF; for example, 0x12345 fails the first test.
            ctx.R0 = 0x040002A0U;
            ctx.R0 >>= 11;
            uint left_13 = ctx.R2;
            uint right_13 = ctx.R0;
            uint result_13 = unchecked(left_13 - right_13);
            ctx.N = (int)result_13 < 0;
            ctx.Z = result_13 == 0;
            ctx.C = left_13 >= right_13;
            ctx.V = ((left_13 ^ right_13) & (left_13 ^ result_13)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0200860EU, true);
                goto loc_0200860E;
            }
            Scheduler.Cycles += FetchCycles(0x02008600U, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020086B0U);
            ctx.R1 = 0xFFFF8000U;
            uint left_14 = ctx.R2;
            uint right_14 = ctx.R1;
            uint result_14 = unchecked(left_14 - right_14);
            ctx.N = (int)result_14 < 0;
            ctx.Z = result_14 == 0;
            ctx.C = left_14 >= right_14;
            ctx.V = ((left_14 ^ right_14) & (left_14 ^ result_14)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0200861AU, true);
                goto loc_0200861A;
            }
        // Failure after the first result: FUN_02004998 receives the value saved at sp+0x14, and
        // then the method returns 1 even though the second operation was started.
        loc_0200860E:
            Scheduler.Cycles += FetchCycles(0x02008600U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000014U);
            Scheduler.Cycles += JumpCycles(0x02004998U, false);
            ctx.R14 = 0x02008615U;
            Recomp.PushActiveCall(0x02008614U);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008614U)) return;
        // The return-1 exit for the path above, and the resume point after its call.
        loc_02008614:
            Scheduler.Cycles += 1 + FetchCycles(0x02008600U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_02008614 = 0x00000001U;
            ctx.N = (int)value_02008614 < 0;
            ctx.Z = value_02008614 == 0;
            ctx.R0 = value_02008614;
            uint popAddr_02008614 = ctx.R13;
            uint popBase_02008614 = popAddr_02008614;
            ctx.R4 = Memory.Read32(popBase_02008614);
            ctx.R5 = Memory.Read32(popBase_02008614 + 4U);
            ctx.R6 = Memory.Read32(popBase_02008614 + 8U);
            ctx.R7 = Memory.Read32(popBase_02008614 + 12U);
            uint target_02008614 = Memory.Read32(popBase_02008614 + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_02008614, 5, false);
            ctx.R13 = popAddr_02008614 + 20U;
            Scheduler.Cycles += JumpCycles(target_02008614, (target_02008614 & 1U) != 0U);
            if ((target_02008614 & ~1U) != entryReturn)
            {
                targetRaw = target_02008614 & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_02008614 & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x02008618U, target_02008614);
                uint returnAddr_02008614 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02008614);
                Recomp.TailJump(ctx, returnAddr_02008614, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_02008614 & 1U) << 5), 255);
            return;

        // The first result is stored at output+4, R3 = (R5 + sp+0x34) << 8, and R5 is reused as
        // the offset 4.
        loc_0200861A:
            Scheduler.Cycles += FetchCycles(0x02008600U, 3, true) + FetchCycles(0x02008620U, 12, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x0000000CU);
            Memory.Write16(ctx.R4 + 0x00000004U, (ushort)ctx.R2);
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R5 = 0x00000004U;
            ctx.R3 = ctx.R0 << 8;
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000010U);
            // The halfword just written is read back sign-extended, so a result such as 0xFFFF8000
            // is used as -0x8000 in the multiply.
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R6 + ctx.R0;
            // R0 = R3 - result * (R6 + sp+0x3C). Shifting left by 9 and then arithmetically right
            // by 16 keeps bits 22..7 as a signed halfword. Example: R3 = 0x18000, result 0x40, sum
            // 0x30 gives 0x18000 - 0xC00 = 0x17400, which becomes 0x2E8.
            uint product_0200861A = ctx.R2 * ctx.R0;
            ctx.R0 = product_0200861A;
            ctx.R0 = ctx.R3 - ctx.R0;
            ctx.R0 <<= 9;
            ctx.R2 = (uint)((int)ctx.R0 >> 16);
            // 4 << 13 = 0x8000 bounds the derived value from above, and R1 still holds 0xFFFF8000
            // from the earlier test as the lower bound, both compared signed.
            ctx.R0 = ctx.R5 << 13;
            uint left_15 = ctx.R2;
            uint right_15 = ctx.R0;
            uint result_15 = unchecked(left_15 - right_15);
            ctx.N = (int)result_15 < 0;
            ctx.Z = result_15 == 0;
            ctx.C = left_15 >= right_15;
            ctx.V = ((left_15 ^ right_15) & (left_15 ^ result_15)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0200863CU, true);
                goto loc_0200863C;
            }
            Scheduler.Cycles += FetchCycles(0x02008620U, 2, true);
            uint left_16 = ctx.R2;
            uint right_16 = ctx.R1;
            uint result_16 = unchecked(left_16 - right_16);
            ctx.N = (int)result_16 < 0;
            ctx.Z = result_16 == 0;
            ctx.C = left_16 >= right_16;
            ctx.V = ((left_16 ^ right_16) & (left_16 ^ result_16)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02008648U, true);
                goto loc_02008648;
            }
        // Failure after the derived value: the saved value is passed to FUN_02004998, and the
        // method returns 1.
        loc_0200863C:
            Scheduler.Cycles += FetchCycles(0x02008620U, 2, true) + FetchCycles(0x02008640U, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000014U);
            Scheduler.Cycles += JumpCycles(0x02004998U, false);
            ctx.R14 = 0x02008643U;
            Recomp.PushActiveCall(0x02008642U);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008642U)) return;
        loc_02008642:
            Scheduler.Cycles += 1 + FetchCycles(0x02008640U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_02008642 = 0x00000001U;
            ctx.N = (int)value_02008642 < 0;
            ctx.Z = value_02008642 == 0;
            ctx.R0 = value_02008642;
            uint popAddr_02008642 = ctx.R13;
            uint popBase_02008642 = popAddr_02008642;
            ctx.R4 = Memory.Read32(popBase_02008642);
            ctx.R5 = Memory.Read32(popBase_02008642 + 4U);
            ctx.R6 = Memory.Read32(popBase_02008642 + 8U);
            ctx.R7 = Memory.Read32(popBase_02008642 + 12U);
            uint target_02008642 = Memory.Read32(popBase_02008642 + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_02008642, 5, false);
            ctx.R13 = popAddr_02008642 + 20U;
            Scheduler.Cycles += JumpCycles(target_02008642, (target_02008642 & 1U) != 0U);
            if ((target_02008642 & ~1U) != entryReturn)
            {
                targetRaw = target_02008642 & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_02008642 & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x02008646U, target_02008642);
                uint returnAddr_02008642 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02008642);
                Recomp.TailJump(ctx, returnAddr_02008642, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_02008642 & 1U) << 5), 255);
            return;

        // The first derived halfword goes to output+0. R2 and R0 are both loaded with 0x040002A0,
        // then R2 drops by 0x20 to 0x04000280 for polling.
        loc_02008648:
            Scheduler.Cycles += FetchCycles(0x02008640U, 5, true);
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            ctx.R2 = 0x040002A0U;
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            ctx.R0 = 0x040002A0U;
            uint left_17 = ctx.R2;
            uint right_17 = 0x00000020U;
            uint result_17 = unchecked(left_17 - right_17);
            ctx.V = ((left_17 ^ right_17) & (left_17 ^ result_17)) >> 31 != 0;
            ctx.R2 = result_17;
            // R0 becomes the 0x8000 mask. C takes bit 10 of 0x040002A0, which is shifted out,
            // matching the carry a logical shift right by 11 produces.
            uint shifted_02008648 = ctx.R0 >> 11;
            ctx.C = (ctx.R0 & 0x00000400U) != 0U;
            ctx.R0 = shifted_02008648;
        // The loop waits for bit 15 of 0x04000280 to clear for the second operation, with event
        // handling on each pass as in the first loop.
        loc_02008652:
            Scheduler.Cycles += FetchCycles(0x02008640U, 3, true);
            Recomp.NoteBlock(ctx, 0x02008652U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02008652U);
            ctx.R1 = Loads.Halfword(ctx.R2);
            uint test_02008652 = ctx.R1 & ctx.R0;
            ctx.N = (int)test_02008652 < 0;
            ctx.Z = test_02008652 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02008652U, true);
                goto loc_02008652;
            }
            // R6 keeps 0x040002A0 for later bounds, and R5 takes the second result before
            // FUN_02004998 receives the saved value. The later range tests therefore run after
            // that call.
            Scheduler.Cycles += FetchCycles(0x02008640U, 4, true) + FetchCycles(0x02008660U, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x020086ACU);
            ctx.R6 = 0x040002A0U;
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000014U);
            ctx.R5 = Loads.Word(ctx.R6);
            Scheduler.Cycles += JumpCycles(0x02004998U, false);
            ctx.R14 = 0x02008663U;
            Recomp.PushActiveCall(0x02008662U);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008662U)) return;
        // The second result gets the same -0x8000..0x7FFF test as the first, using 0x040002A0 >>
        // 11 = 0x8000 and then 0xFFFF8000.
        loc_02008662:
            Scheduler.Cycles += FetchCycles(0x02008660U, 3, true);
            ctx.R0 = ctx.R6 >> 11;
            uint left_18 = ctx.R5;
            uint right_18 = ctx.R0;
            uint result_18 = unchecked(left_18 - right_18);
            ctx.N = (int)result_18 < 0;
            ctx.C = left_18 >= right_18;
            ctx.V = ((left_18 ^ right_18) & (left_18 ^ result_18)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0200866EU, true);
                goto loc_0200866E;
            }
            Scheduler.Cycles += FetchCycles(0x02008660U, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020086B0U);
            ctx.R0 = 0xFFFF8000U;
            uint left_19 = ctx.R5;
            uint right_19 = ctx.R0;
            uint result_19 = unchecked(left_19 - right_19);
            ctx.N = (int)result_19 < 0;
            ctx.C = left_19 >= right_19;
            ctx.V = ((left_19 ^ right_19) & (left_19 ^ result_19)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02008674U, true);
                goto loc_02008674;
            }
        // The return-1 exit for a second result out of range. FUN_02004998 has already been called
        // on this path.
        loc_0200866E:
            Scheduler.Cycles += 1 + FetchCycles(0x02008660U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_0200866E = 0x00000001U;
            ctx.N = (int)value_0200866E < 0;
            ctx.Z = value_0200866E == 0;
            ctx.R0 = value_0200866E;
            uint popAddr_0200866E = ctx.R13;
            uint popBase_0200866E = popAddr_0200866E;
            ctx.R4 = Memory.Read32(popBase_0200866E);
            ctx.R5 = Memory.Read32(popBase_0200866E + 4U);
            ctx.R6 = Memory.Read32(popBase_0200866E + 8U);
            ctx.R7 = Memory.Read32(popBase_0200866E + 12U);
            uint target_0200866E = Memory.Read32(popBase_0200866E + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_0200866E, 5, false);
            ctx.R13 = popAddr_0200866E + 20U;
            Scheduler.Cycles += JumpCycles(target_0200866E, (target_0200866E & 1U) != 0U);
            if ((target_0200866E & ~1U) != entryReturn)
            {
                targetRaw = target_0200866E & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_0200866E & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x02008672U, target_0200866E);
                uint returnAddr_0200866E = ctx.R14;
                Recomp.IndirectJump(ctx, target_0200866E);
                Recomp.TailJump(ctx, returnAddr_0200866E, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_0200866E & 1U) << 5), 255);
            return;

        // The second result is stored at output+6. R2 = (R7 + sp+0x38) << 8 uses the value cached
        // at sp+0.
        loc_02008674:
            Scheduler.Cycles += FetchCycles(0x02008660U, 6, true) + FetchCycles(0x02008680U, 10, true);
            ctx.R1 = Loads.Word(ctx.R13);
            Memory.Write16(ctx.R4 + 0x00000006U, (ushort)ctx.R5);
            ctx.R1 = ctx.R7 + ctx.R1;
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = 0x00000006U;
            // The stored halfword is read back sign-extended and multiplied by sp+0x30 + sp+0x40,
            // taken from sp+4 and sp+8.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R5 = Loads.Word(ctx.R13 + 0x00000004U);
            ctx.R3 = Loads.Word(ctx.R13 + 0x00000008U);
            ctx.R3 = ctx.R5 + ctx.R3;
            uint product_02008674 = ctx.R1 * ctx.R3;
            ctx.R3 = product_02008674;
            // The same <<9 then >>16 signed step turns the difference into bits 22..7, a signed
            // halfword, just as for the first derived value.
            ctx.R1 = ctx.R2 - ctx.R3;
            ctx.R1 <<= 9;
            ctx.R2 = (uint)((int)ctx.R1 >> 16);
            // R1 = 0x040002A0 >> 11 = 0x8000 is the upper bound, and R0 still holds 0xFFFF8000
            // from the result test as the lower bound.
            ctx.R1 = ctx.R6 >> 11;
            uint left_20 = ctx.R2;
            uint right_20 = ctx.R1;
            uint result_20 = unchecked(left_20 - right_20);
            ctx.N = (int)result_20 < 0;
            ctx.C = left_20 >= right_20;
            ctx.V = ((left_20 ^ right_20) & (left_20 ^ result_20)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02008698U, true);
                goto loc_02008698;
            }
            Scheduler.Cycles += FetchCycles(0x02008680U, 2, true);
            uint left_21 = ctx.R2;
            uint right_21 = ctx.R0;
            uint result_21 = unchecked(left_21 - right_21);
            ctx.N = (int)result_21 < 0;
            ctx.C = left_21 >= right_21;
            ctx.V = ((left_21 ^ right_21) & (left_21 ^ result_21)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0200869EU, true);
                goto loc_0200869E;
            }
        // The return-1 exit for a second derived value out of range.
        loc_02008698:
            Scheduler.Cycles += 1 + FetchCycles(0x02008680U, 3, true);
            ctx.R13 += 0x0000001CU;
            uint value_02008698 = 0x00000001U;
            ctx.N = (int)value_02008698 < 0;
            ctx.Z = value_02008698 == 0;
            ctx.R0 = value_02008698;
            uint popAddr_02008698 = ctx.R13;
            uint popBase_02008698 = popAddr_02008698;
            ctx.R4 = Memory.Read32(popBase_02008698);
            ctx.R5 = Memory.Read32(popBase_02008698 + 4U);
            ctx.R6 = Memory.Read32(popBase_02008698 + 8U);
            ctx.R7 = Memory.Read32(popBase_02008698 + 12U);
            uint target_02008698 = Memory.Read32(popBase_02008698 + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_02008698, 5, false);
            ctx.R13 = popAddr_02008698 + 20U;
            Scheduler.Cycles += JumpCycles(target_02008698, (target_02008698 & 1U) != 0U);
            if ((target_02008698 & ~1U) != entryReturn)
            {
                targetRaw = target_02008698 & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_02008698 & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x0200869CU, target_02008698);
                uint returnAddr_02008698 = ctx.R14;
                Recomp.IndirectJump(ctx, target_02008698);
                Recomp.TailJump(ctx, returnAddr_02008698, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_02008698 & 1U) << 5), 255);
            return;

        // Success: the second derived halfword goes to output+2, completing the four output
        // fields.
        loc_0200869E:
            Scheduler.Cycles += 1 + FetchCycles(0x02008680U, 1, true) + FetchCycles(0x020086A0U, 3, true);
            Memory.Write16(ctx.R4 + 0x00000002U, (ushort)ctx.R2);
            // Returns 0 in R0, and Z is set as a flag-setting move of zero would set it.
            uint value_0200869E = 0x00000000U;
            ctx.N = (int)value_0200869E < 0;
            ctx.Z = value_0200869E == 0;
            ctx.R0 = value_0200869E;
            // The success exit frees the locals and then pops in the same layout as the rejection
            // exits.
            ctx.R13 += 0x0000001CU;
            uint popAddr_0200869E = ctx.R13;
            uint popBase_0200869E = popAddr_0200869E;
            ctx.R4 = Memory.Read32(popBase_0200869E);
            ctx.R5 = Memory.Read32(popBase_0200869E + 4U);
            ctx.R6 = Memory.Read32(popBase_0200869E + 8U);
            ctx.R7 = Memory.Read32(popBase_0200869E + 12U);
            uint target_0200869E = Memory.Read32(popBase_0200869E + 16U);
            Scheduler.Cycles -= SequentialSaving(popBase_0200869E, 5, false);
            ctx.R13 = popAddr_0200869E + 20U;
            Scheduler.Cycles += JumpCycles(target_0200869E, (target_0200869E & 1U) != 0U);
            if ((target_0200869E & ~1U) != entryReturn)
            {
                targetRaw = target_0200869E & ~1U;
                switch (targetRaw)
                {
                    case 0x02008558U: goto loc_02008558;
                    case 0x0200855EU: goto loc_0200855E;
                    case 0x0200857CU: goto loc_0200857C;
                    case 0x02008582U: goto loc_02008582;
                    case 0x02008594U: goto loc_02008594;
                    case 0x0200859AU: goto loc_0200859A;
                    case 0x020085DEU: goto loc_020085DE;
                    case 0x0200860EU: goto loc_0200860E;
                    case 0x0200861AU: goto loc_0200861A;
                    case 0x0200863CU: goto loc_0200863C;
                    case 0x02008648U: goto loc_02008648;
                    case 0x02008652U: goto loc_02008652;
                    case 0x0200866EU: goto loc_0200866E;
                    case 0x02008674U: goto loc_02008674;
                    case 0x02008698U: goto loc_02008698;
                    case 0x0200869EU: goto loc_0200869E;
                }
                if ((target_0200869E & ~1U) - 0x02008532U < 0x182U)
                    throw Recomp.JumpError("FUN_02008530", 0x020086A4U, target_0200869E);
                uint returnAddr_0200869E = ctx.R14;
                Recomp.IndirectJump(ctx, target_0200869E);
                Recomp.TailJump(ctx, returnAddr_0200869E, entryReturn);
            }
            // The method ends after the mode bit is set from the popped target, just as the other
            // exits do before their return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_0200869E & 1U) << 5), 255);
        }
    }
}
