/*
 * Emulates two ARM9 Thumb routines on a RecompContext, tracking guest registers, flags, stack
 * memory and scheduler cycles step by step. FUN_0202D768 takes a record pointer in R0 and a second
 * pointer in R1, reserves a 0xC0-byte stack frame, and chooses one of two call chains from bits
 * 16–30 of the record's first word. Both chains end by restoring R4–R6 and returning through the
 * saved link value. FUN_0202D7E0 advances R0 by 4 and branches into FUN_0202D768, so it produces
 * that routine's result. Each guest call is wrapped in PushActiveCall/PopActiveCall and can be
 * resumed at the instruction after it through the pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Emulates the guest routine at 0x0202D768. The first word at R0 picks the path, and R1 is
        /// passed on to FUN_020D0E74 (plus 4) or FUN_0202DF4C. The caller's R13 needs 0xD0 bytes of
        /// usable stack below it.
        /// </summary>
        public static void FUN_0202D768(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202d768);
            // Bit 0 is cleared so the epilogue can recognise a plain return to the caller; the
            // Thumb bit is handled separately.
            uint thumb_return = ctx.R14 & 0xFFFFFFFE;
            // While an unwound call chain is being resumed, this jumps straight to the label after
            // the matching call site, skipping the prologue. If no address matches, execution
            // falls into the normal entry path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202d788))
                    goto L_TakePending;
                if (Recomp.TakePendingResume(0x0202d792))
                    goto L_TakePending_1;
                if (Recomp.TakePendingResume(0x0202d798))
                    goto L_TakePending_2;
                if (Recomp.TakePendingResume(0x0202d79a))
                    goto L_TakePending_3;
                if (Recomp.TakePendingResume(0x0202d7a2))
                    goto L_TakePending_4;
                if (Recomp.TakePendingResume(0x0202d7a8))
                    goto L_TakePending_5;
                if (Recomp.TakePendingResume(0x0202d7b4))
                    goto L_TakePending_6;
                if (Recomp.TakePendingResume(0x0202d7ba))
                    goto L_TakePending_7;
                if (Recomp.TakePendingResume(0x0202d7c0))
                    goto L_TakePending_8;
                if (Recomp.TakePendingResume(0x0202d7c6))
                    goto L_TakePending_9;
                if (Recomp.TakePendingResume(0x0202d7c8))
                    goto L_TakePending_10;
                if (Recomp.TakePendingResume(0x0202d7d8))
                    goto L_TakePending_11;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d760, 11, true);
            Recomp.NoteBlock(ctx, 0x0202d768);
            // Pending scheduler events are serviced before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202d768);
            uint sp = ctx.R13;
            // Pushes R4, R5, R6 and LR in ascending order starting at R13-16, the same order the
            // epilogue pops them. The subtraction below applies the sequential-access discount for
            // these four stores.
            Memory.Write32(sp - 16, ctx.R4);
            uint bp = sp - 16 + 4;
            Memory.Write32(bp, ctx.R5);
            uint bp_1 = bp + 4;
            Memory.Write32(bp_1, ctx.R6);
            uint bp_2 = bp_1 + 4;
            Memory.Write32(bp_2, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 16, 4, true);
            ctx.R13 = sp - 16;
            // Reserves a 0xC0-byte local frame. Example: an entry R13 of 0x02FFE000 puts the saved
            // registers at 0x02FFDFF0–0x02FFDFFC and R13 at 0x02FFDF30, giving a work area at R4 =
            // 0x02FFDF64 and, on the other path, a buffer at 0x02FFDFB0.
            ctx.R13 = ctx.R13 - 0xC0;
            ctx.R2 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202d7dc);
            ctx.R0 = 0x7FFF;
            // Takes bits 16–30 and masks off bit 31. Example: 0x7FFF1234 and 0xFFFF0000 both give
            // 0x7FFF and take the branch, while 0x00010000 gives 1 and falls through.
            ctx.R3 = ctx.R1 >> 16;
            ctx.R3 = ctx.R3 & ctx.R0;
            uint sub_res = ctx.R3 - ctx.R0;
            ctx.Z = sub_res == 0;
            // R4 is set before the branch because both paths pass R13+0x34 as the work-area
            // pointer.
            ctx.R4 = ctx.R13 + 0x34;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d79a, true);
                goto L_TakePending_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d760, 1, true) + CPUTiming.FetchCycles(0x0202d780, 4, true);
            // Fall-through path: R6 and R2 both hold the frame base R13, which the next two calls
            // receive as their third argument.
            ctx.R6 = ctx.R13;
            ctx.R0 = ctx.R4;
            // Adding zero reproduces a flag-setting register move. N and Z follow the value, while
            // C and V always come out false because adding 0 can neither carry nor overflow.
            uint add_x = ctx.R6;
            uint add_y = 0;
            uint add_res = add_x + add_y;
            ctx.N = (int)add_res < 0;
            ctx.Z = add_res == 0;
            ctx.C = add_res < add_x;
            ctx.V = ((add_x ^ add_res) & (add_y ^ add_res)) >> 31 != 0;
            ctx.R2 = add_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0d60, true);
            // LR gets the return address with bit 0 set, marking a Thumb return, just as the guest
            // branch-with-link would.
            ctx.R14 = 0x0202d789;
            Recomp.PushActiveCall(0x0202d788);
            Funcs.FUN_020D0D60(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not the resume target, return at
            // once and leave guest state untouched; otherwise continue at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d788))
                return;
        L_TakePending:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d780, 5, true);
            ctx.R0 = ctx.R4;
            // The second argument is the incoming R1, saved in R5, advanced by 4.
            ctx.R1 = ctx.R5 + 4;
            uint add_x_1 = ctx.R6;
            uint add_y_1 = 0;
            uint add_res_1 = add_x_1 + add_y_1;
            ctx.N = (int)add_res_1 < 0;
            ctx.Z = add_res_1 == 0;
            ctx.C = add_res_1 < add_x_1;
            ctx.V = ((add_x_1 ^ add_res_1) & (add_y_1 ^ add_res_1)) >> 31 != 0;
            ctx.R2 = add_res_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0e74, true);
            ctx.R14 = 0x0202d793;
            Recomp.PushActiveCall(0x0202d792);
            Funcs.FUN_020D0E74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d792))
                return;
        L_TakePending_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d780, 3, true);
            uint add_x_2 = ctx.R4;
            uint add_y_2 = 0;
            uint add_res_2 = add_x_2 + add_y_2;
            ctx.N = (int)add_res_2 < 0;
            ctx.Z = add_res_2 == 0;
            ctx.C = add_res_2 < add_x_2;
            ctx.V = ((add_x_2 ^ add_res_2) & (add_y_2 ^ add_res_2)) >> 31 != 0;
            ctx.R0 = add_res_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0e6c, true);
            ctx.R14 = 0x0202d799;
            Recomp.PushActiveCall(0x0202d798);
            Funcs.FUN_020D0E6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d798))
                return;
        L_TakePending_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d780, 1, true);
            // After FUN_020D0E6C this path goes straight to the epilogue and skips the other chain
            // entirely.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d7d8, true);
            goto L_TakePending_11;
        L_TakePending_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d780, 3, true) + CPUTiming.FetchCycles(0x0202d7a0, 1, true);
            ctx.R0 = ctx.R4;
            uint add_x_3 = ctx.R2;
            uint add_y_3 = 0;
            uint add_res_3 = add_x_3 + add_y_3;
            ctx.N = (int)add_res_3 < 0;
            ctx.Z = add_res_3 == 0;
            ctx.C = add_res_3 < add_x_3;
            ctx.V = ((add_x_3 ^ add_res_3) & (add_y_3 ^ add_res_3)) >> 31 != 0;
            ctx.R1 = add_res_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d738, true);
            ctx.R14 = 0x0202d7a3;
            Recomp.PushActiveCall(0x0202d7a2);
            Funcs.FUN_0202D738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7a2))
                return;
        L_TakePending_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7a0, 3, true);
            uint add_x_4 = ctx.R4;
            uint add_y_4 = 0;
            uint add_res_4 = add_x_4 + add_y_4;
            ctx.N = (int)add_res_4 < 0;
            ctx.Z = add_res_4 == 0;
            ctx.C = add_res_4 < add_x_4;
            ctx.V = ((add_x_4 ^ add_res_4) & (add_y_4 ^ add_res_4)) >> 31 != 0;
            ctx.R0 = add_res_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006cd0, true);
            ctx.R14 = 0x0202d7a9;
            Recomp.PushActiveCall(0x0202d7a8);
            Funcs.FUN_02006CD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7a8))
                return;
        L_TakePending_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7a0, 6, true);
            // R6 now points to a second local area at R13+0x80. FUN_02006CA8 receives the work
            // area, this area and the count 0x40, which is the size of the space up to the saved
            // registers at R13+0xC0.
            ctx.R6 = ctx.R13 + 0x80;
            ctx.R0 = ctx.R4;
            uint add_x_5 = ctx.R6;
            uint add_y_5 = 0;
            uint add_res_5 = add_x_5 + add_y_5;
            // C and V come from the zero add, but N and Z are then overwritten by the move of
            // 0x40.
            ctx.C = add_res_5 < add_x_5;
            ctx.V = ((add_x_5 ^ add_res_5) & (add_y_5 ^ add_res_5)) >> 31 != 0;
            ctx.R1 = add_res_5;
            uint add_x_6 = 0x40;
            ctx.N = (int)add_x_6 < 0;
            ctx.Z = add_x_6 == 0;
            ctx.R2 = add_x_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006ca8, true);
            ctx.R14 = 0x0202d7b5;
            Recomp.PushActiveCall(0x0202d7b4);
            Funcs.FUN_02006CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7b4))
                return;
        L_TakePending_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7a0, 3, true);
            uint add_x_7 = ctx.R4;
            uint add_y_7 = 0;
            uint add_res_6 = add_x_7 + add_y_7;
            ctx.N = (int)add_res_6 < 0;
            ctx.Z = add_res_6 == 0;
            ctx.C = add_res_6 < add_x_7;
            ctx.V = ((add_x_7 ^ add_res_6) & (add_y_7 ^ add_res_6)) >> 31 != 0;
            ctx.R0 = add_res_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006dd8, true);
            ctx.R14 = 0x0202d7bb;
            Recomp.PushActiveCall(0x0202d7ba);
            Funcs.FUN_02006DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7ba))
                return;
        L_TakePending_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7a0, 3, true);
            // FUN_0200FD20 is given the R13+0x80 area, and its R0 result is used below as an
            // offset into that area.
            uint add_x_8 = ctx.R6;
            uint add_y_8 = 0;
            uint add_res_7 = add_x_8 + add_y_8;
            ctx.N = (int)add_res_7 < 0;
            ctx.Z = add_res_7 == 0;
            ctx.C = add_res_7 < add_x_8;
            ctx.V = ((add_x_8 ^ add_res_7) & (add_y_8 ^ add_res_7)) >> 31 != 0;
            ctx.R0 = add_res_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, true);
            ctx.R14 = 0x0202d7c1;
            Recomp.PushActiveCall(0x0202d7c0);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7c0))
                return;
        L_TakePending_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7c0, 3, true);
            // R2 becomes area base plus the returned offset. R0 is zeroed so the loop's load
            // address R2+R0 is just R2, and the scan starts at that byte.
            ctx.R2 = ctx.R6 + ctx.R0;
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d7c8, true);
            goto L_TakePending_10;
        L_TakePending_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7c0, 1, true);
            // The backward branch makes this a block boundary, so events are polled on every
            // iteration.
            Recomp.NoteBlock(ctx, 0x0202d7c6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202d7c6);
            // Steps one byte back. The loop exits only when a byte equal to 47 is found.
            ctx.R2 = ctx.R2 - 1;
        L_TakePending_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7c0, 3, true);
            // The byte is sign-extended, so stored values 0x80–0xFF read as negative and never
            // equal 47.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            uint sub_res_2 = ctx.R1 - 47;
            ctx.Z = sub_res_2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d7c6, true);
                goto L_TakePending_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7c0, 5, true);
            // Example: area at 0x02FFDFB0, returned offset 5, byte 47 at offset 2. The loop reads
            // offsets 5, 4, 3 and 2, then stops with R2 = 0x02FFDFB2. FUN_0202DF4C then gets R1 =
            // 0x02FFDFB3 (the byte after the match), R0 = the incoming R1 and R2 = 0.
            ctx.R1 = ctx.R2 + 1;
            uint add_x_9 = ctx.R5;
            uint add_y_9 = 0;
            uint add_res_8 = add_x_9 + add_y_9;
            ctx.C = add_res_8 < add_x_9;
            ctx.V = ((add_x_9 ^ add_res_8) & (add_y_9 ^ add_res_8)) >> 31 != 0;
            ctx.R0 = add_res_8;
            uint mov_x = 0;
            ctx.N = (int)mov_x < 0;
            ctx.Z = mov_x == 0;
            ctx.R2 = mov_x;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202df4c, true);
            ctx.R14 = 0x0202d7d9;
            Recomp.PushActiveCall(0x0202d7d8);
            Funcs.FUN_0202DF4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202d7d8))
                return;
        L_TakePending_11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202d7c0, 2, true);
            // Releases the 0xC0 frame, then pops R4–R6 and the return address from the four words
            // written in the prologue.
            ctx.R13 = ctx.R13 + 0xC0;
            uint pop_sp = ctx.R13;
            uint pop_base = pop_sp;
            ctx.R4 = Memory.Read32(pop_base);
            uint bp_3 = pop_base + 4;
            ctx.R5 = Memory.Read32(bp_3);
            uint bp_4 = bp_3 + 4;
            ctx.R6 = Memory.Read32(bp_4);
            uint bp_5 = bp_4 + 4;
            uint bp_6 = bp_5;
            uint ret_addr = Memory.Read32(bp_6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 4, false);
            ctx.R13 = pop_sp + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
            // A return to the caller's own LR ends normally: CPSR bit 5, the Thumb state bit, is
            // set from bit 0 of the popped address.
            if ((ret_addr & 0xFFFFFFFE) == thumb_return)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ret_addr & 1) << 5), 0xFF);
                return;
            }
            // A popped address that matches one of this routine's labels continues there, inside
            // this method.
            switch (ret_addr & 0xFFFFFFFE)
            {
                case 0x0202d79a:
                    goto L_TakePending_3;
                case 0x0202d7c6:
                    goto L_TakePending_9;
                case 0x0202d7c8:
                    goto L_TakePending_10;
                case 0x0202d7d8:
                    goto L_TakePending_11;
            }
            // Any other address in 0x0202D76A–0x0202D7DF has no label to land on, so it raises a
            // jump error instead of running mid-routine.
            if ((ret_addr & 0xFFFFFFFE) >= 0x0202d76a && (ret_addr & 0xFFFFFFFE) - 0x0202d76a < 0x76)
                throw Recomp.JumpError("FUN_0202D768", 0x0202d7da, ret_addr);
            // For any address outside this routine, control is dispatched indirectly. TailJump
            // then completes using the saved LR and the expected return, and the Thumb bit is
            // updated last.
            uint save_r14 = ctx.R14;
            Recomp.IndirectJump(ctx, ret_addr);
            Recomp.TailJump(ctx, save_r14, thumb_return);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ret_addr & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Emulates the routine at 0x0202D7E0. It adds 4 to R0 and branches to 0x0202D769, the
        /// Thumb entry of FUN_0202D768. LR is left unchanged, so that routine returns directly to
        /// this one's caller.
        /// </summary>
        public static void FUN_0202D7E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202d7e0);
            uint thumb_return = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202d7e0, 3, true);
            Recomp.NoteBlock(ctx, 0x0202d7e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202d7e0);
            // Charged for loading the branch target from a literal at 0x0202D7E8.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202d7e8);
            // Bit 0 of this target selects Thumb state for the branch.
            ctx.R3 = 0x0202d769;
            uint add_x = ctx.R0;
            uint add_y = 4;
            uint add_res = add_x + add_y;
            ctx.N = (int)add_res < 0;
            ctx.Z = add_res == 0;
            ctx.C = add_res < add_x;
            ctx.V = ((add_x ^ add_res) & (add_y ^ add_res)) >> 31 != 0;
            ctx.R0 = add_res;
            uint jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            // If the target equals the caller's return address, the branch is treated as a return,
            // and the Thumb bit is taken from LR.
            if ((jump_target & 0xFFFFFFFE) == thumb_return)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            // A target in 0x0202D7E2–0x0202D7EB would land mid-routine, so it raises a jump error.
            if ((jump_target & 0xFFFFFFFE) >= 0x0202d7e2 && (jump_target & 0xFFFFFFFE) - 0x0202d7e2 < 0xA)
                throw Recomp.JumpError("FUN_0202D7E0", 0x0202d7e4, jump_target);
            uint save_r14 = ctx.R14;
            // The usual case: dispatch to the target through IndirectJump, then let TailJump
            // finish with the original LR, since this routine keeps no frame of its own.
            Recomp.IndirectJump(ctx, jump_target);
            Recomp.TailJump(ctx, save_r14, thumb_return);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
