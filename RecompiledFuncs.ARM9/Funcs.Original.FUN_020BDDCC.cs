/*
 * Runs one emulated routine on the register context ctx, taking an object pointer in R0 and an
 * output pointer in R3 and leaving 1 or 0 in R0 on a normal exit. It fills a three-word block on
 * its stack through two helper calls, and FUN_020BE540 can end the routine early with 0. Otherwise
 * four offset probes through FUN_020BDD0C each may end it with 0. If all four return zero, the
 * largest of their four result words is written through the output pointer and its distance to the
 * block's second word decides the result. Every call is bracketed by PushActiveCall/PopActiveCall
 * and a resume check, and a pending resume jumps straight to the point after a given call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static unsafe partial class Original
    {
        /// <summary>
        /// The frame is 20 bytes of saved R4-R7 and R14 plus 68 bytes: sp+0 holds the fifth probe
        /// argument, sp+4 the entry R3, and sp+8 a complemented halfword. sp+12 is a word the
        /// probes get by address. sp+16 is the first 12-byte buffer, sp+28..sp+40 are four probe
        /// result slots, sp+44 is a saved copy of the block, and sp+56 is the working block.
        /// </summary>
        public static void FUN_020BDDCC(RecompContext ctx)
        {
            Recomp.NoteEntry(34332108);
            // The entry return address with bit 0 cleared; the epilogue compares the popped
            // address against it to tell a plain return to the caller from any other destination.
            uint @as = ctx.R14 & 4294967294U;
            // Each TakePendingResume is tried with the return point of one call, and the first
            // match jumps to the label after that call. This skips the prologue, and the code
            // after every label reads its frame through ctx.R13, so the context must already hold
            // the state it had when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34332122))
                    goto L_0;
                if (Recomp.TakePendingResume(34332134))
                    goto L_1;
                if (Recomp.TakePendingResume(34332166))
                    goto L_2;
                if (Recomp.TakePendingResume(34332172))
                    goto L_3;
                if (Recomp.TakePendingResume(34332228))
                    goto L_4;
                if (Recomp.TakePendingResume(34332256))
                    goto L_5;
                if (Recomp.TakePendingResume(34332272))
                    goto L_6;
                if (Recomp.TakePendingResume(34332294))
                    goto L_7;
                if (Recomp.TakePendingResume(34332322))
                    goto L_8;
                if (Recomp.TakePendingResume(34332328))
                    goto L_9;
                if (Recomp.TakePendingResume(34332336))
                    goto L_10;
                if (Recomp.TakePendingResume(34332362))
                    goto L_11;
                if (Recomp.TakePendingResume(34332368))
                    goto L_12;
                if (Recomp.TakePendingResume(34332376))
                    goto L_13;
                if (Recomp.TakePendingResume(34332402))
                    goto L_14;
                if (Recomp.TakePendingResume(34332408))
                    goto L_15;
                if (Recomp.TakePendingResume(34332416))
                    goto L_16;
                if (Recomp.TakePendingResume(34332442))
                    goto L_17;
                if (Recomp.TakePendingResume(34332448))
                    goto L_18;
                if (Recomp.TakePendingResume(34332454))
                    goto L_19;
                if (Recomp.TakePendingResume(34332466))
                    goto L_20;
                if (Recomp.TakePendingResume(34332488))
                    goto L_21;
                if (Recomp.TakePendingResume(34332498))
                    goto L_22;
                if (Recomp.TakePendingResume(34332506))
                    goto L_23;
                if (Recomp.TakePendingResume(34332510))
                    goto L_24;
                if (Recomp.TakePendingResume(34332512))
                    goto L_25;
                if (Recomp.TakePendingResume(34332526))
                    goto L_26;
                if (Recomp.TakePendingResume(34332528))
                    goto L_27;
            }
            // Charges the first block's fetch cycles, notes the block, and services scheduler
            // events before any work if the count has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34332096, 7, true);
            Recomp.NoteBlock(ctx, 34332108);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34332108);
            // Pushes R4-R7 and R14 at R13-20 in ascending order; the epilogue pops them from the
            // same offsets, so the two must stay in step.
            uint r13_1 = ctx.R13;
            uint r13_2 = r13_1 - 20;
            Memory.Write32(r13_2, ctx.R4);
            Memory.Write32(r13_2 + 4, ctx.R5);
            Memory.Write32(r13_2 + 8, ctx.R6);
            Memory.Write32(r13_2 + 12, ctx.R7);
            Memory.Write32(r13_2 + 16, ctx.R14);
            // SequentialSaving is subtracted because the five stores are consecutive; the frame
            // then grows by a further 68 bytes for the locals.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 5, true);
            ctx.R13 = r13_1 - 20;
            ctx.R13 = ctx.R13 - 68;
            // R5 keeps the object pointer for the whole routine; offsets 20, 28, 30 and 36 are
            // read from it later.
            ctx.R5 = ctx.R0;
            uint r2_3 = ctx.R2;
            uint r0_1 = 0;
            // Adding zero with flags is a flag-setting copy of the entry R2 into R4, which is kept
            // for the second call; the flags are overwritten before any branch reads them.
            uint r2_1 = r2_3 + r0_1;
            ctx.N = ((int) r2_1) < 0;
            ctx.Z = (r2_1 == 0);
            ctx.C = r2_1 < r2_3;
            ctx.V = (int) ((r2_3 ^ r2_1) & (r0_1 ^ r2_1)) < 0;
            ctx.R4 = r2_1;
            // The entry R3 is saved at sp+4 and read back only after all four probes, as the
            // address the final maximum is written through.
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            // Each call follows one pattern: charge the jump, put the return point with bit 0 set
            // into R14, push the active call, call, pop. If the stack is unwinding, the routine
            // returns unless TryResumeAt accepts this return point, in which case it carries on at
            // the next label.
            Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
            ctx.R14 = 34332123;
            Recomp.PushActiveCall(34332122);
            // FUN_0206067C gets R0-R2 as they arrived, with R0 still the object pointer.
            Funcs.FUN_0206067C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332122))
                return;
        L_0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332096, 3, true) + CPUTiming.FetchCycles(34332128, 3, true);
            // FUN_0202CBC0 is called with the buffer at sp+16, the first call's R0 result, and the
            // entry R2 kept in R4.
            ctx.R6 = ctx.R13 + 16;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R6;
            uint r4_2 = ctx.R4;
            uint r2_5 = 0;
            uint r2_4 = r4_2 + r2_5;
            ctx.N = ((int) r2_4) < 0;
            ctx.Z = (r2_4 == 0);
            ctx.C = r2_4 < r4_2;
            ctx.V = (int) ((r4_2 ^ r2_4) & (r2_5 ^ r2_4)) < 0;
            ctx.R2 = r2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33737664, true);
            ctx.R14 = 34332135;
            Recomp.PushActiveCall(34332134);
            Funcs.FUN_0202CBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332134))
                return;
        L_1:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34332128, 13, true) + CPUTiming.FetchCycles(34332160, 3, true);
            // Copies the three words at sp+16 into the working block at sp+56. R4 is left pointing
            // at sp+56, because it is set from R2 before R2 advances.
            ctx.R2 = ctx.R13 + 56;
            uint r6_1 = ctx.R6;
            uint addr_1 = r6_1;
            ctx.R0 = Memory.Read32(addr_1);
            ctx.R1 = Memory.Read32(addr_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, false);
            ctx.R6 = r6_1 + 8;
            ctx.R4 = ctx.R2;
            uint r2_2 = ctx.R2;
            uint addr_2 = r2_2;
            Memory.Write32(addr_2, ctx.R0);
            Memory.Write32(addr_2 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, true);
            ctx.R2 = r2_2 + 8;
            // The third word moves from sp+24 to sp+64, completing the 12-byte copy.
            ctx.R0 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R2, ctx.R0);
            // Shifting left 29 then right 31 pulls bit 2 of the halfword at object+36 into R7 as 0
            // or 1, and the bit is then cleared. For example, 0x000E gives R7 = 1 and stores
            // 0x000A. The bit stays cleared only for the FUN_020BE540 call, and both paths after
            // it restore it from R7.
            ctx.R1 = Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = ctx.R1 << 29;
            ctx.R7 = ctx.R0 >> 31;
            ctx.R0 = 4;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 36, (ushort) ctx.R1);
            // FUN_020BE540 gets the object pointer and the working block at sp+56.
            ctx.R0 = ctx.R5;
            uint r4_3 = ctx.R4;
            uint r2_7 = 0;
            uint r1_2 = r4_3 + r2_7;
            ctx.N = ((int) r1_2) < 0;
            ctx.Z = (r1_2 == 0);
            ctx.C = r1_2 < r4_3;
            ctx.V = (int) ((r4_3 ^ r1_2) & (r2_7 ^ r1_2)) < 0;
            ctx.R1 = r1_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34334016, true);
            ctx.R14 = 34332167;
            Recomp.PushActiveCall(34332166);
            Funcs.FUN_020BE540(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332166))
                return;
        L_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332160, 2, true);
            uint r0_5 = ctx.R0;
            uint r2_9 = 0;
            uint r2_8 = r0_5 - r2_9;
            ctx.Z = (r2_8 == 0);
            ctx.V = (int) ((r0_5 ^ r2_9) & (r0_5 ^ r2_8)) < 0;
            // A zero result continues into the probes. A nonzero result goes to L_25, which
            // restores bit 2 and returns 0.
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332172, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332160, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332512, true);
                goto L_25;
            }
        L_3:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34332160, 10, true) + CPUTiming.FetchCycles(34332192, 12, true);
            // The halfword at object+28 is complemented and stored as 16 bits at sp+8; that
            // address becomes the fifth argument of every probe.
            ctx.R0 = Loads.Halfword(ctx.R5 + 28);
            ctx.R2 = ctx.R13 + 44;
            ctx.R1 = ~ctx.R0;
            ctx.R0 = ctx.R13 + 8;
            Memory.Write16(ctx.R0, (ushort) ctx.R1);
            // Copies the working block at sp+56 to sp+44, so every probe restarts from the same
            // saved values.
            uint r4_5 = ctx.R4;
            uint r1_5 = r4_5;
            uint addr_3 = r1_5;
            ctx.R0 = Memory.Read32(addr_3);
            ctx.R1 = Memory.Read32(addr_3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 2, false);
            ctx.R4 = r4_5 + 8;
            uint r2_13 = ctx.R2;
            uint addr_4 = r2_13;
            Memory.Write32(addr_4, ctx.R0);
            Memory.Write32(addr_4 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_4, 2, true);
            ctx.R2 = r2_13 + 8;
            ctx.R0 = Loads.Word(ctx.R4);
            // sp+12 becomes the block's second word plus 819 (1000 gives 1819); its address is
            // passed as R3 to each probe.
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332532);
            ctx.R0 = 819;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // R6 gets word 0 of the structure pointed to by object+20. R4 gets its word at +8 plus
            // 307 (500 gives 807). These are the offsets the probes apply to the block's first and
            // third words.
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332536);
            ctx.R0 = 307;
            uint r1_9 = ctx.R1;
            uint r0_9 = ctx.R0;
            uint r0_8 = r1_9 + r0_9;
            ctx.V = (int) ((r1_9 ^ r0_8) & (r0_9 ^ r0_8)) < 0;
            ctx.R4 = r0_8;
            // Bit 2 of the halfword at object+30 decides the offsets. When it is clear, they are
            // used as loaded. When it is set, each goes through FUN_020185C8 and a rounding shift.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            ctx.R0 = ctx.R0 << 29;
            uint r0_11 = ctx.R0 >> 31;
            ctx.Z = (r0_11 == 0);
            ctx.R0 = r0_11;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332272, true);
                goto L_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34332192, 4, true) + CPUTiming.FetchCycles(34332224, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332540);
            // R6 is passed as a sign-extended pair, R0 = R6 and R1 = R6 >> 31 arithmetic (0 or
            // 0xFFFFFFFF), with 3686 in R2 and 0 in R3.
            ctx.R2 = 3686;
            ctx.R1 = (uint) ((int) ctx.R6 >> 31);
            uint r6_2 = ctx.R6;
            uint r3_2 = 0;
            uint r0_13 = r6_2 + r3_2;
            ctx.C = r0_13 < r6_2;
            ctx.V = (int) ((r6_2 ^ r0_13) & (r3_2 ^ r0_13)) < 0;
            ctx.R0 = r0_13;
            uint r3_3 = 0;
            ctx.N = ((int) r3_3) < 0;
            ctx.Z = (r3_3 == 0);
            ctx.R3 = r3_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34332229;
            Recomp.PushActiveCall(34332228);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332228))
                return;
        L_4:;
            // Adds 2048 (2 << 10) to the returned R0, carrying into R1. ORing R2 >> 12 with R1 <<
            // 20 then yields bits 12..43 of the 64-bit sum, a right shift by 12 rounded to
            // nearest. For example, R1:R0 = 0:10000 gives 12048 >> 12 = 2, and 0:14336 gives 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(34332224, 14, true);
            ctx.R2 = 2;
            ctx.R2 = ctx.R2 << 10;
            uint r0_15 = ctx.R0;
            uint r2_15 = ctx.R2;
            uint r2_14 = r0_15 + r2_15;
            ctx.C = r2_14 < r0_15;
            ctx.R2 = r2_14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332544);
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? (uint) 1 : (uint) 0);
            ctx.R0 = ctx.R1 << 20;
            ctx.R6 = ctx.R2 >> 12;
            ctx.R6 = ctx.R6 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332540);
            // The same sign-extended call is made for the third-word offset in R4.
            ctx.R2 = 3686;
            ctx.R1 = (uint) ((int) ctx.R4 >> 31);
            uint r4_7 = ctx.R4;
            uint r3_5 = 0;
            uint r0_17 = r4_7 + r3_5;
            ctx.C = r0_17 < r4_7;
            ctx.V = (int) ((r4_7 ^ r0_17) & (r3_5 ^ r0_17)) < 0;
            ctx.R0 = r0_17;
            uint r3_8 = 0;
            ctx.N = ((int) r3_8) < 0;
            ctx.Z = (r3_8 == 0);
            ctx.R3 = r3_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34332257;
            Recomp.PushActiveCall(34332256);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332256))
                return;
        L_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332256, 8, true);
            ctx.R2 = 2;
            ctx.R2 = ctx.R2 << 10;
            uint r0_19 = ctx.R0;
            uint r2_20 = ctx.R2;
            uint r2_19 = r0_19 + r2_20;
            ctx.C = r2_19 < r0_19;
            ctx.R2 = r2_19;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332544);
            // Same rounding shift as for R6, here with the add-with-carry overflow flag also
            // computed; the result replaces R4.
            ctx.R0 = 0;
            uint r1_13 = ctx.R1;
            uint r2_23 = ctx.R0;
            uint r3_10 = (uint) (ctx.C ? 1 : 0);
            uint r3_9 = r1_13 + r2_23 + r3_10;
            uint r2_22 = r2_23 ^ r3_9;
            ctx.V = (int) ((r1_13 ^ r3_9) & (r2_22)) < 0;
            ctx.R1 = r3_9;
            ctx.R0 = ctx.R1 << 20;
            ctx.R4 = ctx.R2 >> 12;
            ctx.R4 = ctx.R4 | ctx.R0;
        L_6:;
            // Restores bit 2 of object+36 from R7: it clears mask 4 and ORs R7 << 31 >> 29, which
            // is R7 << 2, so R7 = 1 sets 4 again.
            Scheduler.Cycles += CPUTiming.FetchCycles(34332256, 8, true) + CPUTiming.FetchCycles(34332288, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 36);
            ctx.R1 = 4;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R7 << 31;
            uint r0_24 = ctx.R1 >> 29;
            ctx.C = (ctx.R1 & 268435456) != 0;
            ctx.R1 = r0_24;
            uint r0_21 = ctx.R0 | ctx.R1;
            ctx.N = ((int) r0_21) < 0;
            ctx.Z = (r0_21 == 0);
            ctx.R0 = r0_21;
            Memory.Write16(ctx.R5 + 36, (ushort) ctx.R0);
            // Before each probe, FUN_02029164 is called with the working block at sp+56 and the
            // saved copy at sp+44.
            ctx.R0 = ctx.R13 + 56;
            ctx.R1 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 34332295;
            Recomp.PushActiveCall(34332294);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332294))
                return;
        L_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332288, 13, true) + CPUTiming.FetchCycles(34332320, 1, true);
            // The first probe subtracts R6 from the block's word 0 and R4 from its word 2 (sp+64);
            // word 1 is not changed by these steps.
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            // R7 is reused as the pointer sp+8 from here on; the bit 2 it held is no longer needed
            // because L_6 already restored it.
            ctx.R7 = ctx.R13 + 8;
            ctx.R0 = ctx.R0 - ctx.R6;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            ctx.R1 = ctx.R13 + 56;
            ctx.R0 = ctx.R0 - ctx.R4;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            // Probe arguments are R0 = object, R1 = working block, R2 = this probe's result slot
            // (sp+28 here), R3 = sp+12, and the stack word at sp+0 = sp+8.
            uint r5_2 = ctx.R5;
            uint r2_25 = 0;
            uint r0_28 = r5_2 + r2_25;
            ctx.N = ((int) r0_28) < 0;
            ctx.Z = (r0_28 == 0);
            ctx.C = r0_28 < r5_2;
            ctx.V = (int) ((r5_2 ^ r0_28) & (r2_25 ^ r0_28)) < 0;
            ctx.R0 = r0_28;
            ctx.R2 = ctx.R13 + 28;
            ctx.R3 = ctx.R13 + 12;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34331916, true);
            ctx.R14 = 34332323;
            Recomp.PushActiveCall(34332322);
            Funcs.FUN_020BDD0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332322))
                return;
        L_8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332320, 2, true);
            uint r0_30 = ctx.R0;
            uint r2_28 = 0;
            uint r2_27 = r0_30 - r2_28;
            ctx.N = ((int) r2_27) < 0;
            ctx.Z = (r2_27 == 0);
            ctx.C = r0_30 >= r2_28;
            ctx.V = (int) ((r0_30 ^ r2_28) & (r0_30 ^ r2_27)) < 0;
            // A nonzero probe result goes to L_26 and returns 0; zero moves on to the next probe.
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332328, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332320, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332526, true);
                goto L_26;
            }
        L_9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332320, 4, true);
            ctx.R0 = ctx.R13 + 56;
            ctx.R1 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 34332337;
            Recomp.PushActiveCall(34332336);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332336))
                return;
        // The second probe adds R6 to word 0 and subtracts R4 from word 2, with result slot sp+32.
        L_10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332320, 8, true) + CPUTiming.FetchCycles(34332352, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.R1 = ctx.R13 + 56;
            ctx.R0 = ctx.R0 + ctx.R6;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            ctx.R2 = ctx.R13 + 32;
            ctx.R0 = ctx.R0 - ctx.R4;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            uint r5_4 = ctx.R5;
            uint r2_32 = 0;
            uint r0_32 = r5_4 + r2_32;
            ctx.N = ((int) r0_32) < 0;
            ctx.Z = (r0_32 == 0);
            ctx.C = r0_32 < r5_4;
            ctx.V = (int) ((r5_4 ^ r0_32) & (r2_32 ^ r0_32)) < 0;
            ctx.R0 = r0_32;
            ctx.R3 = ctx.R13 + 12;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34331916, true);
            ctx.R14 = 34332363;
            Recomp.PushActiveCall(34332362);
            Funcs.FUN_020BDD0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332362))
                return;
        // Same test as after the first probe: nonzero returns 0.
        L_11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332352, 2, true);
            uint r0_34 = ctx.R0;
            uint r2_35 = 0;
            uint r2_34 = r0_34 - r2_35;
            ctx.N = ((int) r2_34) < 0;
            ctx.Z = (r2_34 == 0);
            ctx.C = r0_34 >= r2_35;
            ctx.V = (int) ((r0_34 ^ r2_35) & (r0_34 ^ r2_34)) < 0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332368, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332352, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332526, true);
                goto L_26;
            }
        L_12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332352, 4, true);
            ctx.R0 = ctx.R13 + 56;
            ctx.R1 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 34332377;
            Recomp.PushActiveCall(34332376);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332376))
                return;
        // The third probe subtracts R6 from word 0 and adds R4 to word 2, with result slot sp+36.
        L_13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332352, 4, true) + CPUTiming.FetchCycles(34332384, 9, true);
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.R1 = ctx.R13 + 56;
            ctx.R0 = ctx.R0 - ctx.R6;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            ctx.R2 = ctx.R13 + 36;
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            uint r5_6 = ctx.R5;
            uint r2_37 = 0;
            uint r0_36 = r5_6 + r2_37;
            ctx.N = ((int) r0_36) < 0;
            ctx.Z = (r0_36 == 0);
            ctx.C = r0_36 < r5_6;
            ctx.V = (int) ((r5_6 ^ r0_36) & (r2_37 ^ r0_36)) < 0;
            ctx.R0 = r0_36;
            ctx.R3 = ctx.R13 + 12;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34331916, true);
            ctx.R14 = 34332403;
            Recomp.PushActiveCall(34332402);
            Funcs.FUN_020BDD0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332402))
                return;
        // Nonzero after the third probe also returns 0.
        L_14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332384, 2, true);
            uint r0_38 = ctx.R0;
            uint r2_39 = 0;
            uint r2_38 = r0_38 - r2_39;
            ctx.N = ((int) r2_38) < 0;
            ctx.Z = (r2_38 == 0);
            ctx.C = r0_38 >= r2_39;
            ctx.V = (int) ((r0_38 ^ r2_39) & (r0_38 ^ r2_38)) < 0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332408, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332384, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332526, true);
                goto L_26;
            }
        L_15:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332384, 4, true);
            ctx.R0 = ctx.R13 + 56;
            ctx.R1 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
            ctx.R14 = 34332417;
            Recomp.PushActiveCall(34332416);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332416))
                return;
        // The fourth probe adds both offsets, with result slot sp+40, so the four probes cover the
        // sign pairs (-,-), (+,-), (-,+) and (+,+).
        L_16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332416, 13, true);
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.R1 = ctx.R13 + 56;
            ctx.R0 = ctx.R0 + ctx.R6;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            ctx.R2 = ctx.R13 + 40;
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            uint r5_8 = ctx.R5;
            uint r2_41 = 0;
            uint r0_40 = r5_8 + r2_41;
            ctx.N = ((int) r0_40) < 0;
            ctx.Z = (r0_40 == 0);
            ctx.C = r0_40 < r5_8;
            ctx.V = (int) ((r5_8 ^ r0_40) & (r2_41 ^ r0_40)) < 0;
            ctx.R0 = r0_40;
            ctx.R3 = ctx.R13 + 12;
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34331916, true);
            ctx.R14 = 34332443;
            Recomp.PushActiveCall(34332442);
            Funcs.FUN_020BDD0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332442))
                return;
        // Only when all four probes return zero does control reach the maximum search.
        L_17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332416, 2, true);
            uint r0_42 = ctx.R0;
            uint r2_43 = 0;
            uint r2_42 = r0_42 - r2_43;
            ctx.Z = (r2_42 == 0);
            ctx.C = r0_42 >= r2_43;
            ctx.V = (int) ((r0_42 ^ r2_43) & (r0_42 ^ r2_42)) < 0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332448, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332416, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332526, true);
                goto L_26;
            }
        L_18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332448, 3, true);
            // R3 starts at 2 << 30 = 0x80000000, the smallest signed int, so the first slot read
            // can only keep or raise it; R2 is the slot index from 0.
            ctx.R3 = 2;
            ctx.R3 = ctx.R3 << 30;
            ctx.R2 = 0;
        L_19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332448, 5, true);
            // Events are checked at the loop head, so a due event is serviced on every iteration.
            Recomp.NoteBlock(ctx, 34332454);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34332454);
            // Reads the slot at sp+28 + index * 4.
            ctx.R1 = ctx.R2 << 2;
            ctx.R0 = ctx.R13 + 28;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint r3_12 = ctx.R3;
            uint r0_44 = ctx.R0;
            uint r0_43 = r3_12 - r0_44;
            ctx.N = ((int) r0_43) < 0;
            ctx.V = (int) ((r3_12 ^ r0_44) & (r3_12 ^ r0_43)) < 0;
            // N equal to V after R3 - R0 means R3 >= R0 as signed values, so R3 is kept; otherwise
            // the slot value replaces it. Slots 5, -3, 12, 7 end with R3 = 12.
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332466, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332448, 1, true);
                ctx.R3 = ctx.R0;
            }
        L_20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332448, 3, true);
            // The index is incremented and the loop repeats while it is below 4 as a signed
            // compare, so all four slots are visited.
            ctx.R2 = ctx.R2 + 1;
            uint r2_45 = ctx.R2;
            uint r0_46 = 4;
            uint r0_45 = r2_45 - r0_46;
            ctx.N = ((int) r0_45) < 0;
            ctx.V = (int) ((r2_45 ^ r0_46) & (r2_45 ^ r0_45)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332454, true);
                goto L_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34332448, 4, true) + CPUTiming.FetchCycles(34332480, 3, true);
            // The maximum is stored at sp+12 and written through the entry R3 pointer saved at
            // sp+4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write32(ctx.R13 + 12, ctx.R3);
            Memory.Write32(ctx.R0, ctx.R3);
            // If bit 2 of object+30 is set, the routine returns 1 without the distance test.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            ctx.R0 = ctx.R0 << 29;
            uint r0_48 = ctx.R0 >> 31;
            ctx.Z = (r0_48 == 0);
            ctx.C = (ctx.R0 & 1073741824) != 0;
            ctx.R0 = r0_48;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332488, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34332506, true);
                goto L_23;
            }
        L_21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 4, true);
            // R1 becomes the maximum minus the block's current second word (sp+60), negated when
            // negative to give the absolute difference. For example, a maximum of 3000 against
            // 1819 gives 1181.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            uint r1_20 = ctx.R1 - ctx.R0;
            ctx.N = ((int) r1_20) < 0;
            ctx.R1 = r1_20;
            if (!ctx.N)
                Scheduler.Cycles += CPUTiming.JumpCycles(34332498, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 1, true);
                ctx.R1 = 0U - ctx.R1;
            }
        L_22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 4, true);
            // Compares the difference with 2048 (2 << 10). A signed value of 2048 or more goes to
            // L_24 and returns 0; anything lower falls to L_23 and returns 1, so 1181 gives 1 and
            // 2500 gives 0.
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 10;
            uint r1_22 = ctx.R1;
            uint r0_51 = ctx.R0;
            uint r0_49 = r1_22 - r0_51;
            ctx.N = ((int) r0_49) < 0;
            ctx.C = r1_22 >= r0_51;
            ctx.V = (int) ((r1_22 ^ r0_51) & (r1_22 ^ r0_49)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332510, true);
                goto L_24;
            }
        // The only exit that leaves 1 in R0.
        L_23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 2, true);
            uint r0_53 = 1;
            ctx.N = ((int) r0_53) < 0;
            ctx.Z = (r0_53 == 0);
            ctx.R0 = r0_53;
            Scheduler.Cycles += CPUTiming.JumpCycles(34332528, true);
            goto L_27;
        // Forwards to the shared zero exit.
        L_24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332480, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34332526, true);
            goto L_26;
        // Reached when FUN_020BE540 returned nonzero; bit 2 of object+36 is put back from R7 as in
        // L_6 before returning 0.
        L_25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332512, 7, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = 4;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R7 << 31;
            uint r0_55 = ctx.R0 >> 29;
            ctx.C = (ctx.R0 & 268435456) != 0;
            ctx.R0 = r0_55;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5 + 36, (ushort) ctx.R0);
        // Shared exit for every path that returns 0.
        L_26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34332512, 1, true);
            uint r0_57 = (uint) 0;
            ctx.N = ((int) r0_57) < 0;
            ctx.Z = (r0_57 == 0);
            ctx.R0 = r0_57;
        // Releases the 68 bytes, then pops R4-R7 and the saved R14 into r12 from the same offsets
        // the prologue used.
        L_27:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34332512, 2, true);
            ctx.R13 = ctx.R13 + 68;
            uint r13_8 = ctx.R13;
            uint addr_5 = r13_8;
            ctx.R4 = Memory.Read32(addr_5);
            ctx.R5 = Memory.Read32(addr_5 + 4);
            ctx.R6 = Memory.Read32(addr_5 + 8);
            ctx.R7 = Memory.Read32(addr_5 + 12);
            uint r12 = Memory.Read32(addr_5 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5, 5, false);
            ctx.R13 = r13_8 + 20;
            // The jump is charged with the state given by bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(r12, (r12 & 1) != 0);
            // The usual case: the popped address, with bit 0 cleared, equals the entry R14, so
            // this is a plain return.
            if ((r12 & 4294967294U) == @as)
                goto L_28;
            // A popped address equal to one of this routine's own points continues at the matching
            // label.
            switch (r12 & 4294967294U)
            {
                case 34332172U:
                    goto L_3;
                case 34332272U:
                    goto L_6;
                case 34332328U:
                    goto L_9;
                case 34332368U:
                    goto L_12;
                case 34332408U:
                    goto L_15;
                case 34332448U:
                    goto L_18;
                case 34332454U:
                    goto L_19;
                case 34332466U:
                    goto L_20;
                case 34332488U:
                    goto L_21;
                case 34332498U:
                    goto L_22;
                case 34332506U:
                    goto L_23;
                case 34332510U:
                    goto L_24;
                case 34332512U:
                    goto L_25;
                case 34332526U:
                    goto L_26;
                case 34332528U:
                    goto L_27;
                default:
                    // Any other address inside 34332110..34332547, the range these targets lie in,
                    // throws JumpError naming this routine. Addresses outside it go to
                    // IndirectJump, then TailJump with R14 read before the jump and the entry
                    // address.
                    if ((r12 & ~1u) - 34332110u < 438u)
                        throw Recomp.JumpError("FUN_020BDDCC", 34332530U, r12);
                    uint ____RET = (uint) ctx.R14;
                    Recomp.IndirectJump(ctx, (uint) r12);
                    Recomp.TailJump(ctx, ____RET, @as);
                    break;
            }
        // Both the plain return and the default case's indirect-jump path end here, so the state
        // bit is always taken from the popped r12.
        L_28:;
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (r12 & 1U) << 5, 0xFF);
        }
    }
}
