/*
 * Emulates three ARM Thumb routines that share one object layout: a word at offset 0x28 of the
 * object in R0 points to a table whose first word is an element count, followed by elements 420
 * bytes apart starting 4 bytes in. FUN_02071378 returns the address of element R1, or 0 when R1 is
 * not below the count. FUN_02071390 walks every element, either calling FUN_02033A48 or calling a
 * function pointer found through each element, and R1 chooses which. FUN_020713E8 passes the words
 * at 0x28 and 0x24 to two other routines and then clears 0x24; it and FUN_02071390 do nothing
 * unless bit 0 of the word at 0x1C is set. Each routine charges fetch and branch cycles to
 * Scheduler.Cycles, runs due events at block starts, saves registers on the guest stack at R13,
 * and can be entered mid-body through Recomp's pending-resume checks at the labels after each
 * call.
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
        /// Bounds-checked element lookup taking the object in R0 and an index in R1, with the
        /// result in R0. Example: with a count of 5 and R1 = 2 the result is table + 4 + 2 * 420 =
        /// table + 844; with R1 of 5 or more the result is 0. It returns through R14 as a Thumb BX
        /// LR would.
        /// </summary>
        public static void FUN_02071378(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02071378U);
            // Return address with the Thumb bit masked off; every exit compares its branch target
            // against this to choose between a plain return and a jump elsewhere.
            uint mm3_entryReturn = ctx.R14 & 0xFFFFFFFEU;
            uint mm3_02071380;
            // The zero-return block is the only resume point listed here, so a resumed call skips
            // the lookup entirely.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0207138CU))
            {
                goto L_0207138C;
            }
            // Cycles for the block's fetch are charged first, then due scheduler events run if the
            // total has reached NextEvent, all before the block touches guest memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071360U, 4, true);
            Recomp.NoteBlock(ctx, 0x02071378U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071378U);
            }
            // R2 = table pointer from offset 0x28 of the object; R0 = element count held in the
            // table's first word.
            ctx.R2 = Loads.Word((ctx.R0 + 0x28U));
            ctx.R0 = Loads.Word((ctx.R2 + 0U));
            uint mm3_0207137c;
            uint mm3_0207137e;
            uint mm3_02071380_temp = ctx.R0;
            uint mm3_0207137e_temp = ctx.R1;
            // Unsigned compare of count with index: C is set when count >= index, so the zero
            // branch is taken when the index is at or past the count, which includes any index
            // that is negative as a signed value.
            mm3_02071380 = mm3_02071380_temp - mm3_0207137e_temp;
            ctx.Z = mm3_02071380 == 0;
            ctx.C = mm3_02071380_temp >= mm3_0207137e_temp;
            ctx.V = (int)((mm3_02071380_temp ^ mm3_0207137e_temp) & (mm3_02071380_temp ^ mm3_02071380)) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207138CU, true);
                goto L_0207138C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071380U, 6, true);
            // 105 << 2 = 420, the stride between elements; element R1 lives at table + 4 + R1 *
            // 420, where the 4 skips the count word.
            ctx.R0 = 105;
            ctx.R0 = ctx.R0 << 2;
            mm3_0207137c = ctx.R0;
            ctx.R2 = ctx.R2 + 4U;
            mm3_0207137e = ctx.R1 * mm3_0207137c;
            ctx.R0 = mm3_0207137e;
            uint mm3_02071382_temp = ctx.R2;
            uint mm3_02071382_temp2 = ctx.R0;
            mm3_02071380 = mm3_02071382_temp + mm3_02071382_temp2;
            // Flags come from the add as a Thumb ADDS would set them; the product and the sum wrap
            // modulo 2^32.
            ctx.N = (int)mm3_02071380 < 0;
            ctx.Z = mm3_02071380 == 0;
            ctx.C = mm3_02071380 < mm3_02071382_temp;
            ctx.V = (int)((mm3_02071382_temp ^ mm3_02071380) & (mm3_02071382_temp2 ^ mm3_02071380)) < 0;
            ctx.R0 = mm3_02071380;
            // Return through R14: a match with the entry return address is an ordinary return;
            // otherwise the target is either this routine's own label, an unlabeled address inside
            // the routine (an error), or code elsewhere reached by an indirect jump followed by a
            // tail jump.
            uint mm3_0207138A = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_0207138A, (mm3_0207138A & 1U) != 0U);
            if ((mm3_0207138A & 0xFFFFFFFEU) != mm3_entryReturn)
            {
                if ((mm3_0207138A & 0xFFFFFFFEU) == 0x0207138CU)
                {
                    goto L_0207138C;
                }
                // 0x0207137A plus 22 covers 0x0207137A through 0x0207138F, the body of this
                // routine; only 0x0207138C inside it can be entered directly.
                if ((mm3_0207138A & 0xFFFFFFFEU) - 0x0207137AU < 22U)
                {
                    throw Recomp.JumpError("FUN_02071378", 0x0207138AU, mm3_0207138A);
                }
                uint mm3_0207138A_link = ctx.R14;
                Recomp.IndirectJump(ctx, mm3_0207138A);
                Recomp.TailJump(ctx, mm3_0207138A_link, mm3_entryReturn);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is cleared and then set from bit 0 of the
            // return address, following the interworking rule of BX.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (ctx.R14 & 1U) << 5, 255);
            return;
        // Out-of-range result: R0 = 0 with N clear and Z set, as MOVS #0 leaves them; on the
        // branch from the compare, C and V keep the compare's values.
        L_0207138C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071380U, 2, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            uint mm3_0207138E = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_0207138E, (mm3_0207138E & 1U) != 0U);
            if ((mm3_0207138E & 0xFFFFFFFEU) != mm3_entryReturn)
            {
                if ((mm3_0207138E & 0xFFFFFFFEU) == 0x0207138CU)
                {
                    goto L_0207138C;
                }
                if ((mm3_0207138E & 0xFFFFFFFEU) - 0x0207137AU < 22U)
                {
                    throw Recomp.JumpError("FUN_02071378", 0x0207138EU, mm3_0207138E);
                }
                uint mm3_0207138E_link = ctx.R14;
                Recomp.IndirectJump(ctx, mm3_0207138E);
                Recomp.TailJump(ctx, mm3_0207138E_link, mm3_entryReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (ctx.R14 & 1U) << 5, 255);
        }

        /// <summary>
        /// Walks every element of the table at offset 0x28 of the object in R0, only when bit 0 of
        /// the word at 0x1C is set. With R1 nonzero each element address goes to FUN_02033A48 with
        /// R1 = 3; with R1 zero each element's own function pointer is called with the element in
        /// R0. The count is read once before either loop, so it stays fixed for the whole walk, and
        /// a count of 0 runs no iterations.
        /// </summary>
        public static void FUN_02071390(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02071390U);
            uint mm3_entryReturn = ctx.R14 & 0xFFFFFFFEU;
            // Resume points are the labels after each call plus the loop-test and exit labels;
            // each TakePendingResume is tried in turn and the first that accepts decides where
            // execution continues.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020713ACU))
                {
                    goto L_020713AC;
                }
                if (Recomp.TakePendingResume(0x020713BCU))
                {
                    goto L_020713BC;
                }
                if (Recomp.TakePendingResume(0x020713BEU))
                {
                    goto L_020713BE;
                }
                if (Recomp.TakePendingResume(0x020713C4U))
                {
                    goto L_020713C4;
                }
                if (Recomp.TakePendingResume(0x020713D0U))
                {
                    goto L_020713D0;
                }
                if (Recomp.TakePendingResume(0x020713E0U))
                {
                    goto L_020713E0;
                }
                if (Recomp.TakePendingResume(0x020713E2U))
                {
                    goto L_020713E2;
                }
                if (Recomp.TakePendingResume(0x020713E6U))
                {
                    goto L_020713E6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071380U, 6, true);
            Recomp.NoteBlock(ctx, 0x02071390U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071390U);
            }
            // Pushes R3 through R7 and LR as one six-word block, lowest register at the lowest
            // address, then lowers R13 by 0x18; both exits pop the same layout.
            uint mm3_02071394 = ctx.R13;
            uint mm3_02071396 = mm3_02071394 - 0x18U;
            Memory.Write32(mm3_02071396, ctx.R3);
            Memory.Write32(mm3_02071396 + 0x4U, ctx.R4);
            Memory.Write32(mm3_02071396 + 0x8U, ctx.R5);
            Memory.Write32(mm3_02071396 + 0xcU, ctx.R6);
            Memory.Write32(mm3_02071396 + 0x10U, ctx.R7);
            Memory.Write32(mm3_02071396 + 0x14U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mm3_02071396, 6, true);
            ctx.R13 = mm3_02071394 - 0x18;
            // Adding 0 copies R0 into R5, which holds the object for the rest of the routine
            // because R5 is callee-saved across the calls below.
            uint mm3_02071396_temp = ctx.R0;
            uint mm3_02071396_temp2 = 0;
            uint mm3_02071398 = mm3_02071396_temp + mm3_02071396_temp2;
            ctx.V = (int)((mm3_02071396_temp ^ mm3_02071398) & (mm3_02071396_temp2 ^ mm3_02071398)) < 0;
            ctx.R5 = mm3_02071398;
            // Shifting left 31 and then right 31 isolates bit 0 of the word at 0x1C; when that bit
            // is clear, Z is set and the routine goes straight to the exit with R0 = 0.
            ctx.R0 = Loads.Word((ctx.R5 + 0x1cU));
            ctx.R0 = ctx.R0 << 0x1f;
            uint mm3_02071398_temp = ctx.R0 >> 0x1f;
            ctx.N = (int)mm3_02071398_temp < 0;
            ctx.Z = mm3_02071398_temp == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = mm3_02071398_temp;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020713E6U, true);
                goto L_020713E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071380U, 2, true);
            // R1 chooses the loop: zero selects the function-pointer loop at 0x020713C4, any other
            // value selects the FUN_02033A48 loop.
            uint mm3_020713A4_temp = ctx.R1;
            ctx.Z = mm3_020713A4_temp == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020713C4U, true);
                goto L_020713C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713A0U, 6, true);
            // Loop setup: R6 = element count, R7 = 420 stride, R4 = index from 0; entry is at the
            // compare, so a count of 0 never runs the body.
            ctx.R0 = Loads.Word((ctx.R5 + 0x28U));
            ctx.R7 = 105;
            ctx.R4 = 0;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R7 << 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020713BEU, true);
            goto L_020713BE;
        // Loop body: re-reads the table pointer each pass and passes element R4 in R0 with R1 = 3;
        // for R4 = 1 that address is table + 424.
        L_020713AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713A0U, 8, true);
            Recomp.NoteBlock(ctx, 0x020713ACU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020713ACU);
            }
            ctx.R0 = Loads.Word((ctx.R5 + 0x28U));
            ctx.R1 = ctx.R0 + 0x4U;
            ctx.R0 = ctx.R4;
            uint mm3_020713CE = ctx.R7 * ctx.R0;
            ctx.R0 = mm3_020713CE;
            uint mm3_020713D0_temp = ctx.R1;
            uint mm3_020713D0_temp2 = ctx.R0;
            mm3_020713CE = mm3_020713D0_temp + mm3_020713D0_temp2;
            ctx.C = mm3_020713CE < mm3_020713D0_temp;
            ctx.V = (int)((mm3_020713D0_temp ^ mm3_020713CE) & (mm3_020713D0_temp2 ^ mm3_020713CE)) < 0;
            ctx.R0 = mm3_020713CE;
            ctx.R1 = 0x3U;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033A48U, true);
            // Bit 0 of 0x020713BD makes the callee return in Thumb state to 0x020713BC;
            // PushActiveCall and PopActiveCall bracket the call with that site.
            ctx.R14 = 0x020713BDU;
            Recomp.PushActiveCall(0x020713BCU);
            Funcs.FUN_02033A48(ctx);
            Recomp.PopActiveCall();
            // If Recomp is unwinding and does not accept this site as the resume point, the
            // routine returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020713BCU)) { return; }
        L_020713BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713A0U, 1, true);
            ctx.R4 = ctx.R4 + 0x1U;
        L_020713BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713A0U, 1, true) + CPUTiming.FetchCycles(0x020713C0U, 1, true);
            uint mm3_020713D4 = ctx.R4;
            uint mm3_020713D6 = ctx.R6;
            uint mm3_020713D8 = mm3_020713D4 - mm3_020713D6;
            ctx.N = (int)mm3_020713D8 < 0;
            ctx.Z = mm3_020713D8 == 0;
            ctx.C = mm3_020713D4 >= mm3_020713D6;
            ctx.V = (int)((mm3_020713D4 ^ mm3_020713D6) & (mm3_020713D4 ^ mm3_020713D8)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020713ACU, true);
                goto L_020713AC;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020713C0U, 1, true);
            // Pops the six saved words; the return target is the LR saved at slot 0x14, not the
            // current R14, which each call inside the loop overwrote.
            uint mm3_020713DC = ctx.R13;
            uint mm3_020713DE = mm3_020713DC;
            ctx.R3 = Memory.Read32(mm3_020713DE);
            ctx.R4 = Memory.Read32(mm3_020713DE + 0x4U);
            ctx.R5 = Memory.Read32(mm3_020713DE + 0x8U);
            ctx.R6 = Memory.Read32(mm3_020713DE + 0xcU);
            ctx.R7 = Memory.Read32(mm3_020713DE + 0x10U);
            uint mm3_020713E4 = Memory.Read32(mm3_020713DE + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mm3_020713DE, 6, false);
            ctx.R13 = mm3_020713DC + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_020713E4, (mm3_020713E4 & 1U) != 0U);
            if ((mm3_020713E4 & 0xFFFFFFFEU) != mm3_entryReturn)
            {
                // A popped address equal to one of this routine's labels continues there; any
                // other address from 0x02071392 through 0x020713E7 falls inside the routine
                // without a label and raises JumpError.
                switch (mm3_020713E4 & 0xFFFFFFFEU)
                {
                    case 0x020713ACU:
                        goto L_020713AC;
                    case 0x020713BEU:
                        goto L_020713BE;
                    case 0x020713C4U:
                        goto L_020713C4;
                    case 0x020713D0U:
                        goto L_020713D0;
                    case 0x020713E0U:
                        goto L_020713E0;
                    case 0x020713E2U:
                        goto L_020713E2;
                    case 0x020713E6U:
                        goto L_020713E6;
                }
                if ((mm3_020713E4 & 0xFFFFFFFEU) - 0x02071392U < 86U)
                {
                    throw Recomp.JumpError("FUN_02071390", 0x020713C2U, mm3_020713E4);
                }
                uint mm3_020713E4_link = ctx.R14;
                Recomp.IndirectJump(ctx, mm3_020713E4);
                Recomp.TailJump(ctx, mm3_020713E4_link, mm3_entryReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (mm3_020713E4 & 1U) << 5, 255);
            return;
        // Setup for the function-pointer loop, with the same registers as the first loop: R6
        // count, R7 = 420, R4 = 0, entering at the compare at 0x020713E2.
        L_020713C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713C0U, 6, true);
            ctx.R0 = Loads.Word((ctx.R5 + 0x28U));
            ctx.R7 = 105;
            ctx.R4 = 0;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R7 << 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020713E2U, true);
            goto L_020713E2;
        L_020713D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713C0U, 8, true);
            Recomp.NoteBlock(ctx, 0x020713D0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020713D0U);
            }
            // Computes the address of element R4, loads the element's first word as a pointer,
            // then takes the word at 0x18 of that pointer as the call target; LookupFunc maps the
            // guest address to a host routine, which runs with the element in R0.
            ctx.R0 = Loads.Word((ctx.R5 + 0x28U));
            ctx.R1 = ctx.R0 + 0x4U;
            ctx.R0 = ctx.R4;
            uint mm3_0207142B = ctx.R7 * ctx.R0;
            ctx.R0 = mm3_0207142B;
            uint mm3_0207142D_temp = ctx.R1;
            uint mm3_0207142D_temp2 = ctx.R0;
            mm3_0207142B = mm3_0207142D_temp + mm3_0207142D_temp2;
            ctx.N = (int)mm3_0207142B < 0;
            ctx.Z = mm3_0207142B == 0;
            ctx.C = mm3_0207142B < mm3_0207142D_temp;
            ctx.V = (int)((mm3_0207142D_temp ^ mm3_0207142B) & (mm3_0207142D_temp2 ^ mm3_0207142B)) < 0;
            ctx.R0 = mm3_0207142B;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((ctx.R1 + 0x18U));
            uint mm3_0207142E = ctx.R1;
            // Bit 0 of 0x020713E1 makes the callee return in Thumb state to 0x020713E0; unlike the
            // FUN_02033A48 call, this call is not bracketed by PushActiveCall.
            ctx.R14 = 0x020713E1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_0207142E, (mm3_0207142E & 1U) != 0U);
            ctx.R14 = 0x020713E1U;
            Recomp.LookupFunc(mm3_0207142E)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020713E0U)) { return; }
        L_020713E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713E0U, 1, true);
            ctx.R4 = ctx.R4 + 0x1U;
        // Loop test for the function-pointer walk; once R4 reaches R6 it falls through to the
        // shared exit, which a clear bit 0 at 0x1C also reaches.
        L_020713E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713E0U, 2, true);
            uint mm3_02071434 = ctx.R4;
            uint mm3_02071436 = ctx.R6;
            uint mm3_02071438 = mm3_02071434 - mm3_02071436;
            ctx.N = (int)mm3_02071438 < 0;
            ctx.Z = mm3_02071438 == 0;
            ctx.C = mm3_02071434 >= mm3_02071436;
            ctx.V = (int)((mm3_02071434 ^ mm3_02071436) & (mm3_02071434 ^ mm3_02071438)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020713D0U, true);
                goto L_020713D0;
            }
        // Shared epilogue for the function-pointer loop and the early exit, with the same pop and
        // return dispatch as the first loop's exit.
        L_020713E6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020713E0U, 1, true);
            uint mm3_0207143C = ctx.R13;
            uint mm3_0207143E = mm3_0207143C;
            ctx.R3 = Memory.Read32(mm3_0207143E);
            ctx.R4 = Memory.Read32(mm3_0207143E + 0x4U);
            ctx.R5 = Memory.Read32(mm3_0207143E + 0x8U);
            ctx.R6 = Memory.Read32(mm3_0207143E + 0xcU);
            ctx.R7 = Memory.Read32(mm3_0207143E + 0x10U);
            uint mm3_02071442 = Memory.Read32(mm3_0207143E + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mm3_0207143E, 6, false);
            ctx.R13 = mm3_0207143C + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_02071442, (mm3_02071442 & 1U) != 0U);
            if ((mm3_02071442 & 0xFFFFFFFEU) != mm3_entryReturn)
            {
                switch (mm3_02071442 & 0xFFFFFFFEU)
                {
                    case 0x020713ACU:
                        goto L_020713AC;
                    case 0x020713BEU:
                        goto L_020713BE;
                    case 0x020713C4U:
                        goto L_020713C4;
                    case 0x020713D0U:
                        goto L_020713D0;
                    case 0x020713E0U:
                        goto L_020713E0;
                    case 0x020713E2U:
                        goto L_020713E2;
                    case 0x020713E6U:
                        goto L_020713E6;
                }
                if ((mm3_02071442 & 0xFFFFFFFEU) - 0x02071392U < 86U)
                {
                    throw Recomp.JumpError("FUN_02071390", 0x020713E6U, mm3_02071442);
                }
                uint mm3_02071442_link = ctx.R14;
                Recomp.IndirectJump(ctx, mm3_02071442);
                Recomp.TailJump(ctx, mm3_02071442_link, mm3_entryReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (mm3_02071442 & 1U) << 5, 255);
        }

        /// <summary>
        /// Passes the word at 0x28 of the object in R0 to FUN_0202F6E0, then the word at 0x24 to
        /// FUN_0202F410, then stores 0 at 0x24. All of this happens only when bit 0 at 0x1C is set
        /// and the word at 0x24 is nonzero, so a second call after a completed one skips both
        /// calls. R0 is 0 on every return path: the isolated bit, the loaded zero, or the explicit
        /// MOVS #0.
        /// </summary>
        public static void FUN_020713E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020713E8U);
            uint mm3_entryReturn = ctx.R14 & 0xFFFFFFFEU;
            uint mm3_0207142D;
            uint mm3_0207142F;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02071400U))
                {
                    goto L_02071400;
                }
                if (Recomp.TakePendingResume(0x02071406U))
                {
                    goto L_02071406;
                }
                if (Recomp.TakePendingResume(0x0207140AU))
                {
                    goto L_0207140A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713E0U, 6, true);
            Recomp.NoteBlock(ctx, 0x020713E8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020713E8U);
            }
            // Saves only R4 and LR (8 bytes); R4 holds the object across both calls.
            uint mm3_020713EC = ctx.R13;
            uint mm3_020713EE = mm3_020713EC - 0x8U;
            Memory.Write32(mm3_020713EE, ctx.R4);
            Memory.Write32(mm3_020713EE + 0x4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mm3_020713EE, 2, true);
            ctx.R13 = mm3_020713EC - 0x8;
            uint mm3_020713EE_temp = ctx.R0;
            uint mm3_020713EE_temp2 = 0;
            uint mm3_020713F0 = mm3_020713EE_temp + mm3_020713EE_temp2;
            ctx.V = (int)((mm3_020713EE_temp ^ mm3_020713F0) & (mm3_020713EE_temp2 ^ mm3_020713F0)) < 0;
            ctx.R4 = mm3_020713F0;
            ctx.R0 = Loads.Word((ctx.R4 + 0x1cU));
            ctx.R0 = ctx.R0 << 0x1f;
            uint mm3_020713F0_temp = ctx.R0 >> 0x1f;
            ctx.N = (int)mm3_020713F0_temp < 0;
            ctx.Z = mm3_020713F0_temp == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = mm3_020713F0_temp;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207140AU, true);
                goto L_0207140A;
            }
            // Second guard compares the word at 0x24 with 0; when it is zero, both calls and the
            // store are skipped.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713E0U, 3, true);
            ctx.R0 = Loads.Word((ctx.R4 + 0x24U));
            uint mm3_020713F2_temp = ctx.R0;
            uint mm3_020713F2_temp2 = 0;
            uint mm3_020713F2 = mm3_020713F2_temp - mm3_020713F2_temp2;
            ctx.N = (int)mm3_020713F2 < 0;
            ctx.Z = mm3_020713F2 == 0;
            ctx.C = mm3_020713F2_temp >= mm3_020713F2_temp2;
            ctx.V = (int)((mm3_020713F2_temp ^ mm3_020713F2_temp2) & (mm3_020713F2_temp ^ mm3_020713F2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207140AU, true);
                goto L_0207140A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020713E0U, 3, true);
            // R0 = word at 0x28, the field that FUN_02071378 and FUN_02071390 read as the table
            // pointer.
            ctx.R0 = Loads.Word((ctx.R4 + 0x28U));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F6E0U, true);
            ctx.R14 = 0x02071401U;
            Recomp.PushActiveCall(0x02071400U);
            Funcs.FUN_0202F6E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02071400U)) { return; }
        L_02071400:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071400U, 3, true);
            // Reloads the word at 0x24 after the first call rather than reusing an earlier value,
            // so a change made by FUN_0202F6E0 is seen here.
            ctx.R0 = Loads.Word((ctx.R4 + 0x24U));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410U, true);
            ctx.R14 = 0x02071407U;
            Recomp.PushActiveCall(0x02071406U);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02071406U)) { return; }
        L_02071406:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071400U, 2, true);
            // Stores 0 at 0x24 only after both calls have returned.
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            mm3_0207142D = ctx.R0;
            Memory.Write32((ctx.R4 + 0x24U), mm3_0207142D);
        L_0207140A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02071400U, 1, true);
            // Pops R4 and the saved LR; the saved LR is the return target because the two calls
            // overwrote R14.
            uint mm3_0207140E = ctx.R13;
            uint mm3_02071410 = mm3_0207140E;
            ctx.R4 = Memory.Read32(mm3_02071410);
            mm3_0207142F = Memory.Read32(mm3_02071410 + 0x4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mm3_02071410, 2, false);
            ctx.R13 = mm3_0207140E + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(mm3_0207142F, (mm3_0207142F & 1U) != 0U);
            if ((mm3_0207142F & 0xFFFFFFFEU) != mm3_entryReturn)
            {
                if ((mm3_0207142F & 0xFFFFFFFEU) == 0x0207140AU)
                {
                    goto L_0207140A;
                }
                // 0x020713EA plus 34 covers 0x020713EA through 0x0207140B; 0x0207140A is the only
                // label in that range, and any other address there raises JumpError.
                if ((mm3_0207142F & 0xFFFFFFFEU) - 0x020713EAU < 34U)
                {
                    throw Recomp.JumpError("FUN_020713E8", 0x0207140AU, mm3_0207142F);
                }
                uint mm3_0207142F_link = ctx.R14;
                Recomp.IndirectJump(ctx, mm3_0207142F);
                Recomp.TailJump(ctx, mm3_0207142F_link, mm3_entryReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (mm3_0207142F & 1U) << 5, 255);
        }
    }
}
