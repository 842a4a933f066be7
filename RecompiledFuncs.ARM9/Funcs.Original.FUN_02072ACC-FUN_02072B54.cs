/*
 * Two routines work on a CPU context: they take arguments in R0–R2, save callee-saved registers on
 * the stack in memory, and return a result in R0. FUN_02072ACC walks a two-level table reached
 * from the object in R0. For each candidate element it calls FUN_02072B54 with the object address
 * plus 72 and the element pointer; when that call and then FUN_02030D38 both return nonzero, it
 * returns the element's address, and otherwise 0. FUN_02072B54 scans a run of records, moving from
 * one to the next by the amount FUN_02030C80 returns, until it finds one that refers back to the
 * given element or reaches a record whose 3-bit field is 7. Both methods add cycles to
 * Scheduler.Cycles as they go, run pending events once Scheduler.NextEvent is reached, and can be
 * re-entered partway through when a resume is pending. Each ends by popping its saved return
 * address and then either returning to its caller, jumping to one of its own blocks, or handing
 * control elsewhere.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = object, R1 = a value passed on to FUN_02030D38 as its R1, and R2 = a
        /// filter compared with the halfword at offset 4 of each element, where 0 disables the
        /// filter. Output is R0 = the first accepted element's address, or 0.
        /// </summary>
        public static void FUN_02072ACC(RecompContext ctx)
        {
            Recomp.NoteEntry(34024140U);
            // This is the caller's return address with bit 0 cleared; << binds tighter than &, so
            // the mask is 0xFFFFFFFE. The epilogue compares the popped return address with it to
            // tell a plain return from any other target.
            uint kN0Kc = ctx.R14 & 2147483647U << 1;
            // Each pending-resume address matches a label below (34024174 is 0x02072AEE, and so
            // on). Taking one jumps straight into that block and skips the prologue, so the stack
            // frame and registers must already hold what that block expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34024174U))
                {
                    goto label_0x02072aee;
                }
                if (Recomp.TakePendingResume(34024190U))
                {
                    goto label_0x02072afe;
                }
                if (Recomp.TakePendingResume(34024210U))
                {
                    goto label_0x02072b12;
                }
                if (Recomp.TakePendingResume(34024226U))
                {
                    goto label_0x02072b22;
                }
                if (Recomp.TakePendingResume(34024238U))
                {
                    goto label_0x02072b2e;
                }
                if (Recomp.TakePendingResume(34024248U))
                {
                    goto label_0x02072b38;
                }
                if (Recomp.TakePendingResume(34024250U))
                {
                    goto label_0x02072b3a;
                }
                if (Recomp.TakePendingResume(34024258U))
                {
                    goto label_0x02072b42;
                }
                if (Recomp.TakePendingResume(34024264U))
                {
                    goto label_0x02072b48;
                }
                if (Recomp.TakePendingResume(34024266U))
                {
                    goto label_0x02072b4a;
                }
            }
            // Fetch cycles for the entry block are charged first, and due events run before any
            // register or memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(34024128U, 8, true);
            Recomp.NoteBlock(ctx, 34024140U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024140U);
            }
            // R3–R7 and the return address are pushed into the 24 bytes below SP, lowest register
            // at the lowest address; the epilogue reads them back from the same offsets.
            uint WLk8K = ctx.R13;
            uint asDN4 = unchecked(WLk8K - 24U);
            Memory.Write32(asDN4, ctx.R3);
            Memory.Write32(unchecked(asDN4 + 4U), ctx.R4);
            Memory.Write32(unchecked(asDN4 + 8U), ctx.R5);
            Memory.Write32(unchecked(asDN4 + 12U), ctx.R6);
            Memory.Write32(unchecked(asDN4 + 16U), ctx.R7);
            Memory.Write32(unchecked(asDN4 + 20U), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(asDN4, 6, true);
            ctx.R13 = unchecked(WLk8K - 24U);
            // A second 24 bytes hold locals: [SP] = caller's R1, [SP+4] = caller's R2, [SP+8] =
            // element byte offset, [SP+12] = outer count, [SP+16] = inner count, [SP+20] =
            // object+72.
            ctx.R13 = unchecked(ctx.R13 - 24U);
            // R6 keeps the object pointer for the whole search, because R0 is reused as a scratch
            // and result register.
            ctx.R6 = ctx.R0;
            Memory.Write32(unchecked(ctx.R13 + 4U), ctx.R2);
            // The table pointer at offset 124 gates the search: if it is 0, the code jumps
            // straight to label_0x02072b48 and returns 0.
            ctx.R0 = Loads.Word(unchecked(ctx.R6 + 124U));
            Memory.Write32(unchecked(ctx.R13), ctx.R1);
            uint PE0uH = ctx.R0;
            uint vt0uK = 0U;
            uint QQ0uK = unchecked(PE0uH - vt0uK);
            ctx.Z = QQ0uK == 0U;
            ctx.C = PE0uH >= vt0uK;
            ctx.V = (int)((PE0uH ^ vt0uK) & (PE0uH ^ QQ0uK)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024264U, true);
                goto label_0x02072b48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34024128U, 2, true) + CPUTiming.FetchCycles(34024160U, 7, true);
            // The outer count is read through the pointer at offset 112 (two loads) and cached at
            // [SP+12]. R5 is the outer index and starts at 0.
            ctx.R0 = Loads.Word(unchecked(ctx.R6 + 112U));
            ctx.R5 = 0U;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(unchecked(ctx.R13 + 12U), ctx.R0);
            ctx.R0 = ctx.R6;
            // [SP+20] is first written with the object pointer and then overwritten with
            // object+72, which becomes the R0 argument of every FUN_02072B54 call.
            Memory.Write32(unchecked(ctx.R13 + 20U), ctx.R0);
            ctx.R0 = unchecked(ctx.R0 + 72U);
            Memory.Write32(unchecked(ctx.R13 + 20U), ctx.R0);
            // Entry goes to the outer loop test, so a count of 0 returns 0 without reading any
            // table entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(34024258U, true);
            goto label_0x02072b42;
        // Outer loop body: the R5-th word of the table at offset 124 is an entry pointer. Its
        // offset 8 gives the element array base, kept in R7, and its offset 4 gives the inner
        // count, cached at [SP+16]. The inner index R4 starts at 1, so element 0 of each array is
        // never examined.
        label_0x02072aee:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024160U, 8, true);
            Recomp.NoteBlock(ctx, 34024174U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024174U);
            }
            ctx.R1 = Loads.Word(unchecked(ctx.R6 + 124U));
            ctx.R0 = unchecked(ctx.R5 << 2);
            ctx.R0 = Loads.Word(unchecked(ctx.R1 + ctx.R0));
            ctx.R4 = 1U;
            ctx.R7 = Loads.Word(unchecked(ctx.R0 + 8U));
            ctx.R0 = Loads.Word(unchecked(ctx.R0 + 4U));
            Memory.Write32(unchecked(ctx.R13 + 16U), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34024250U, true);
            goto label_0x02072b3a;
        // Inner loop body. A zero filter at [SP+4] skips the id test and goes to label_0x02072b12.
        // Otherwise the halfword at offset 4 of element R4 must equal the filter. Elements are 80
        // bytes apart, so with R7 = 0x1000 and R4 = 2 the halfword read is at 0x10A4.
        label_0x02072afe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024160U, 1, true) + CPUTiming.FetchCycles(34024192U, 2, true);
            Recomp.NoteBlock(ctx, 34024190U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024190U);
            }
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 4U));
            uint Xw0oJ = ctx.R0;
            ctx.Z = Xw0oJ == 0U;
            uint CUkjr;
            uint XQowK;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024210U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34024192U, 7, true);
                ctx.R0 = 80U;
                CUkjr = unchecked(ctx.R4 * ctx.R0);
                ctx.R0 = CUkjr;
                ctx.R0 = unchecked(ctx.R7 + ctx.R0);
                ctx.R1 = Loads.Halfword(unchecked(ctx.R0 + 4U));
                ctx.R0 = Loads.Word(unchecked(ctx.R13 + 4U));
                XQowK = unchecked(ctx.R0 - ctx.R1);
                ctx.Z = XQowK == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34024248U, true);
                    goto label_0x02072b38;
                }
            }
        // The element's byte offset R4*80 is saved at [SP+8] so the accept path can rebuild the
        // element pointer after the calls overwrite R0–R3. Then FUN_02072B54 runs with R0 =
        // object+72 and R1 = element pointer.
        label_0x02072b12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024192U, 7, true) + CPUTiming.FetchCycles(34024224U, 1, true);
            ctx.R0 = 80U;
            uint hp6Vk = unchecked(ctx.R4 * ctx.R0);
            ctx.R0 = hp6Vk;
            Memory.Write32(unchecked(ctx.R13 + 8U), ctx.R0);
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 8U));
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 20U));
            uint Tg3XK = ctx.R7;
            uint cNn7K = ctx.R1;
            uint Bc2Kh = unchecked(Tg3XK + cNn7K);
            ctx.N = (int)Bc2Kh < 0;
            ctx.Z = Bc2Kh == 0U;
            ctx.C = Bc2Kh < Tg3XK;
            ctx.V = (int)((Tg3XK ^ Bc2Kh) & (cNn7K ^ Bc2Kh)) < 0;
            ctx.R1 = Bc2Kh;
            Scheduler.Cycles += CPUTiming.JumpCycles(34024276U, true);
            // R14 is set to 0x02072B23, the next instruction with bit 0 set, so the callee's plain
            // return matches its own masked entry value and resumes in Thumb state at
            // label_0x02072b22.
            ctx.R14 = 34024227U;
            Recomp.PushActiveCall(34024226U);
            Funcs.FUN_02072B54(ctx);
            Recomp.PopActiveCall();
            // If the call unwound instead of returning and this frame cannot resume at the call's
            // return point, the method leaves at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34024226U))
            {
                return;
            }
        // A zero result from FUN_02072B54 rejects the element. Otherwise FUN_02030D38 runs with R0
        // still holding that result, R1 = the caller's original R1 from [SP], and R2 = a fixed
        // constant.
        label_0x02072b22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 2, true);
            uint Gv3qx = ctx.R0;
            uint LXqyb = 0U;
            uint aXqyN = unchecked(Gv3qx - LXqyb);
            ctx.N = (int)aXqyN < 0;
            ctx.Z = aXqyN == 0U;
            ctx.C = Gv3qx >= LXqyb;
            ctx.V = (int)((Gv3qx ^ LXqyb) & (Gv3qx ^ aXqyN)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024248U, true);
                goto label_0x02072b38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 4, true);
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34024272U);
            ctx.R2 = 34611196U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33754424U, false);
            ctx.R14 = 34024239U;
            Recomp.PushActiveCall(34024238U);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34024238U))
            {
                return;
            }
        // A nonzero result from FUN_02030D38 accepts the element. R0 becomes R7 plus the offset
        // saved at [SP+8], which is the element's address, and control goes straight to the
        // epilogue, leaving both loops.
        label_0x02072b2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 2, true);
            uint rpCL = ctx.R0;
            ctx.Z = rpCL == 0U;
            uint mkZjH;
            uint bhbV5;
            uint jfY3K;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024248U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 3, true);
                ctx.R0 = Loads.Word(unchecked(ctx.R13 + 8U));
                mkZjH = ctx.R7;
                bhbV5 = ctx.R0;
                jfY3K = unchecked(mkZjH + bhbV5);
                ctx.N = (int)jfY3K < 0;
                ctx.Z = jfY3K == 0U;
                ctx.C = jfY3K < mkZjH;
                ctx.V = (int)((mkZjH ^ jfY3K) & (bhbV5 ^ jfY3K)) < 0;
                ctx.R0 = jfY3K;
                Scheduler.Cycles += CPUTiming.JumpCycles(34024266U, true);
                goto label_0x02072b4a;
            }
        // The inner index advances here when the filter or either call rejects the element.
        label_0x02072b38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 1, true);
            ctx.R4 = unchecked(ctx.R4 + 1U);
        // The inner loop test is an unsigned compare: the body runs while R4 < the inner count, so
        // a count of 0 or 1 runs no iteration. When the test fails, R5 moves on to the next table
        // entry.
        label_0x02072b3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024224U, 3, true);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 16U));
            uint Km3Hh = ctx.R4;
            uint Xw5AR = ctx.R0;
            ctx.C = Km3Hh >= Xw5AR;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024190U, true);
                goto label_0x02072afe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34024256U, 1, true);
            ctx.R5 = unchecked(ctx.R5 + 1U);
        // The outer loop test is also unsigned: the body runs while R5 < the count cached at
        // [SP+12].
        label_0x02072b42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024256U, 3, true);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 12U));
            uint VBEktB = ctx.R5;
            uint Xw5Af = ctx.R0;
            uint Xw5ge = unchecked(VBEktB - Xw5Af);
            ctx.C = VBEktB >= Xw5Af;
            ctx.V = (int)((VBEktB ^ Xw5Af) & (VBEktB ^ Xw5ge)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024174U, true);
                goto label_0x02072aee;
            }
        // Shared no-match result R0 = 0, reached from the empty-table check or after both loops
        // finish.
        label_0x02072b48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024256U, 1, true);
            uint TRAEb = 0U;
            ctx.N = (int)TRAEb < 0;
            ctx.Z = TRAEb == 0U;
            ctx.R0 = TRAEb;
        // The epilogue frees the 24-byte locals area and pops R3–R7 and the return address. A
        // popped address equal to this block's own address, 0x02072B4A, repeats the epilogue;
        // addresses of the other listed blocks jump there; any other address leaves the loop.
        label_0x02072b4a:
            uint gv1kV;
            uint EWc6K;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34024256U, 2, true);
                ctx.R13 = unchecked(ctx.R13 + 24U);
                uint Tx3O = ctx.R13;
                uint chzJb = Tx3O;
                ctx.R3 = Memory.Read32(chzJb);
                ctx.R4 = Memory.Read32(unchecked(chzJb + 4U));
                ctx.R5 = Memory.Read32(unchecked(chzJb + 8U));
                ctx.R6 = Memory.Read32(unchecked(chzJb + 12U));
                ctx.R7 = Memory.Read32(unchecked(chzJb + 16U));
                gv1kV = Memory.Read32(unchecked(chzJb + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(chzJb, 6, false);
                ctx.R13 = unchecked(Tx3O + 24U);
                Scheduler.Cycles += CPUTiming.JumpCycles(gv1kV, (gv1kV & 1U) != 0U);
                // Plain return: the popped address, with bit 0 cleared, equals the caller's return
                // address saved at entry.
                if (unchecked(gv1kV & 2147483647U << 1) == kN0Kc)
                {
                    goto label_0x02072b5c;
                }
                EWc6K = unchecked(gv1kV & 2147483647U << 1);
                if (EWc6K <= 34024248U)
                {
                    if (EWc6K <= 34024190U)
                    {
                        switch (EWc6K)
                        {
                            case 34024174:
                                goto label_0x02072aee;
                            case 34024190:
                                goto label_0x02072afe;
                        }
                        break;
                    }
                    switch (EWc6K)
                    {
                        case 34024210:
                            goto label_0x02072b12;
                        case 34024248:
                            goto label_0x02072b38;
                    }
                    break;
                }
                if (EWc6K <= 34024258U)
                {
                    switch (EWc6K)
                    {
                        case 34024250:
                            goto label_0x02072b3a;
                        case 34024258:
                            goto label_0x02072b42;
                    }
                    break;
                }
                switch (EWc6K)
                {
                    case 34024264:
                        goto label_0x02072b48;
                }
            }
            while (EWc6K == 34024266U);
            // An unmatched target inside this method's body, from 0x02072ACE up to the entry of
            // FUN_02072B54, raises JumpError. A target outside it goes through IndirectJump and
            // then TailJump.
            if (unchecked((gv1kV & 2147483647U << 1) - 34024142U) < 134U)
            {
                throw Recomp.JumpError("FUN_02072ACC", 34024268U, gv1kV);
            }
            // R14 is read before IndirectJump runs, and TailJump gets that value together with the
            // masked entry return address.
            uint GlyQF = ctx.R14;
            Recomp.IndirectJump(ctx, gv1kV);
            Recomp.TailJump(ctx, GlyQF, kN0Kc);
        // Bit 5 of CPSR is the Thumb state bit. The exit replaces it with bit 0 of the return
        // address and keeps the other bits.
        label_0x02072b5c:
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (gv1kV & 1U) << 5, 0xff);
        }

        /// <summary>
        /// Scans records starting 164 bytes past the pointer found at offset 12 of the block at
        /// offset 24 of the object in R0, looking for one that refers back to the element pointer
        /// in R1. Returns that record's address in R0, or 0 when the table pointer at offset 52 is
        /// 0 or a record whose 3-bit field is 7 ends the scan.
        /// </summary>
        public static void FUN_02072B54(RecompContext ctx)
        {
            Recomp.NoteEntry(34024276U);
            // This is the same masked caller return address as in FUN_02072ACC; both exits use it
            // to detect a plain return.
            uint fWWd3 = ctx.R14 & 2147483647U << 1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34024300U))
                {
                    goto label_0x02072bbc;
                }
                if (Recomp.TakePendingResume(34024346U))
                {
                    goto label_0x02072bfa;
                }
                if (Recomp.TakePendingResume(34024352U))
                {
                    goto label_0x02072bfe;
                }
                if (Recomp.TakePendingResume(34024354U))
                {
                    goto label_0x02072c02;
                }
                if (Recomp.TakePendingResume(34024368U))
                {
                    goto label_0x02072c10;
                }
                if (Recomp.TakePendingResume(34024370U))
                {
                    goto label_0x02072c14;
                }
                if (Recomp.TakePendingResume(34024374U))
                {
                    goto label_0x02072c18;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34024256U, 6, true);
            Recomp.NoteBlock(ctx, 34024276U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024276U);
            }
            // R3–R7 and the return address are pushed in 24 bytes. There is no separate locals
            // area, so both exits pop directly from SP.
            uint atBOG = ctx.R13;
            uint CVzC0 = unchecked(atBOG - 24U);
            Memory.Write32(CVzC0, ctx.R3);
            Memory.Write32(unchecked(CVzC0 + 4U), ctx.R4);
            Memory.Write32(unchecked(CVzC0 + 8U), ctx.R5);
            Memory.Write32(unchecked(CVzC0 + 12U), ctx.R6);
            Memory.Write32(unchecked(CVzC0 + 16U), ctx.R7);
            Memory.Write32(unchecked(CVzC0 + 20U), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(CVzC0, 6, true);
            ctx.R13 = unchecked(atBOG - 24U);
            // For the whole scan, R5 holds the object and R6 holds the element pointer being
            // searched for.
            ctx.R5 = ctx.R0;
            // A zero table pointer at offset 52 ends at label_0x02072c18 with result 0, because
            // the match step indexes that table.
            ctx.R0 = Loads.Word(unchecked(ctx.R5 + 52U));
            ctx.R6 = ctx.R1;
            uint F7nie = ctx.R0;
            uint cPvFT = 0U;
            uint haTiF = unchecked(F7nie - cPvFT);
            ctx.Z = haTiF == 0U;
            ctx.C = F7nie >= cPvFT;
            ctx.V = (int)((F7nie ^ cPvFT) & (F7nie ^ haTiF)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024374U, true);
                goto label_0x02072c18;
            }
            // R7 = 65 << 6 = 4160, a halfword value that keeps a record from being compared. R4
            // starts at the record pointer read from offset 12 of the block at offset 24, plus
            // 164.
            Scheduler.Cycles += CPUTiming.FetchCycles(34024288U, 6, true);
            ctx.R0 = Loads.Word(unchecked(ctx.R5 + 24U));
            ctx.R7 = 65U;
            ctx.R4 = Loads.Word(unchecked(ctx.R0 + 12U));
            ctx.R7 = unchecked(ctx.R7 << 6);
            ctx.R4 = unchecked(ctx.R4 + 164U);
            // Entry goes to the loop test, so a first record whose field is 7 yields 0 without any
            // compare.
            Scheduler.Cycles += CPUTiming.JumpCycles(34024354U, true);
            goto label_0x02072c02;
        // Loop body. The shift pair extracts bits 28–30 of the word at offset 16: for 0x60000000,
        // << 1 gives 0xC0000000 and >> 29 gives 6. Only a record with value 6 and a halfword at
        // offset 2 other than 4160 is compared; any other record is skipped.
        label_0x02072bbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024288U, 5, true);
            Recomp.NoteBlock(ctx, 34024300U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34024300U);
            }
            ctx.R0 = Loads.Word(unchecked(ctx.R4 + 16U));
            ctx.R0 = unchecked(ctx.R0 << 1);
            ctx.R0 = unchecked(ctx.R0 >> 29);
            uint jd5Yc = unchecked(ctx.R0 - 6U);
            ctx.Z = jd5Yc == 0U;
            uint HeHIA, nbLk7, UdFus, VZZtH, WtTiz, XMEvv, tdmaP, nXt0K, miThW, BKtsf, swDgo;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024346U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34024288U, 3, true);
                ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 2U));
                HeHIA = unchecked(ctx.R0 - ctx.R7);
                ctx.Z = HeHIA == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34024346U, true);
                }
                else
                {
                    // The element a record refers to is rebuilt here. The byte at record+44
                    // indexes the word table at object offset 52, that entry's word at offset 8 is
                    // an array base, and the byte at record+45 selects an 80-byte element. For
                    // bytes 2 and 3 this gives base of table[2] plus 240.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34024288U, 2, true) + CPUTiming.FetchCycles(34024320U, 11, true);
                    ctx.R1 = ctx.R4;
                    ctx.R1 = unchecked(ctx.R1 + 20U);
                    ctx.R2 = Memory.Read8(unchecked(ctx.R1 + 24U));
                    ctx.R0 = Loads.Word(unchecked(ctx.R5 + 52U));
                    ctx.R2 = unchecked(ctx.R2 << 2);
                    ctx.R0 = Loads.Word(unchecked(ctx.R0 + ctx.R2));
                    ctx.R2 = Memory.Read8(unchecked(ctx.R1 + 25U));
                    ctx.R1 = 80U;
                    ctx.R0 = Loads.Word(unchecked(ctx.R0 + 8U));
                    nbLk7 = unchecked(ctx.R2 * ctx.R1);
                    ctx.R1 = nbLk7;
                    ctx.R0 = unchecked(ctx.R0 + ctx.R1);
                    UdFus = unchecked(ctx.R0 - ctx.R6);
                    // If the rebuilt address equals R6, the record matches and is returned;
                    // otherwise it is skipped.
                    ctx.Z = UdFus == 0U;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34024346U, true);
                    }
                    else
                    {
                        // Match exit: R0 = the record address, then R3–R7 and the return address
                        // are popped. An address other than the caller's is matched against this
                        // method's blocks, raises JumpError if it lies within 100 bytes from
                        // 34024278, and otherwise goes to IndirectJump and TailJump.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34024320U, 2, true);
                        VZZtH = ctx.R4;
                        WtTiz = 0U;
                        XMEvv = unchecked(VZZtH + WtTiz);
                        ctx.N = (int)XMEvv < 0;
                        ctx.Z = XMEvv == 0U;
                        ctx.C = XMEvv < VZZtH;
                        ctx.V = (int)((VZZtH ^ XMEvv) & (WtTiz ^ XMEvv)) < 0;
                        ctx.R0 = XMEvv;
                        tdmaP = ctx.R13;
                        nXt0K = tdmaP;
                        ctx.R3 = Memory.Read32(nXt0K);
                        ctx.R4 = Memory.Read32(unchecked(nXt0K + 4U));
                        ctx.R5 = Memory.Read32(unchecked(nXt0K + 8U));
                        ctx.R6 = Memory.Read32(unchecked(nXt0K + 12U));
                        ctx.R7 = Memory.Read32(unchecked(nXt0K + 16U));
                        miThW = Memory.Read32(unchecked(nXt0K + 20U));
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(nXt0K, 6, false);
                        ctx.R13 = unchecked(tdmaP + 24U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(miThW, (miThW & 1U) != 0U);
                        if (unchecked(miThW & 2147483647U << 1) != fWWd3)
                        {
                            BKtsf = unchecked(miThW & 2147483647U << 1);
                            if (BKtsf <= 34024354U)
                            {
                                switch (BKtsf)
                                {
                                    case 34024300:
                                        goto label_0x02072bbc;
                                    case 34024346:
                                        goto label_0x02072bfa;
                                    case 34024354:
                                        goto label_0x02072c02;
                                }
                            }
                            else
                            {
                                switch (BKtsf)
                                {
                                    case 34024368:
                                        goto label_0x02072c10;
                                    case 34024370:
                                        goto label_0x02072c14;
                                    case 34024374:
                                        goto label_0x02072c18;
                                }
                            }
                            if (unchecked((miThW & 2147483647U << 1) - 34024278U) < 100U)
                            {
                                throw Recomp.JumpError("FUN_02072B54", 34024344U, miThW);
                            }
                            swDgo = ctx.R14;
                            Recomp.IndirectJump(ctx, miThW);
                            Recomp.TailJump(ctx, swDgo, fWWd3);
                        }
                        // This is reached only when the popped address is the caller's, and the
                        // method returns here rather than falling into the skip path below.
                        ctx.WriteCPSR(ctx.CPSR & 4294967263U | (miThW & 1U) << 5, 0xff);
                        return;
                    }
                }
            }
        // Skip path: FUN_02030C80 is called with R0 = the current record, and the value it returns
        // in R0 is added to R4. Records are therefore walked by whatever length that call reports.
        // R14 is set to the call's resume address with bit 0 set.
        label_0x02072bfa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024320U, 3, true);
            uint waOyl = ctx.R4;
            uint Rtrg9 = 0U;
            uint RB11n = unchecked(waOyl + Rtrg9);
            ctx.N = (int)RB11n < 0;
            ctx.Z = RB11n == 0U;
            ctx.C = RB11n < waOyl;
            ctx.V = (int)((waOyl ^ RB11n) & (Rtrg9 ^ RB11n)) < 0;
            ctx.R0 = RB11n;
            Scheduler.Cycles += CPUTiming.JumpCycles(33754240U, false);
            ctx.R14 = 34024353U;
            Recomp.PushActiveCall(34024352U);
            Funcs.FUN_02030C80(ctx);
            Recomp.PopActiveCall();
            // As in FUN_02072ACC, an unwind that cannot resume at label_0x02072bfe leaves without
            // popping the saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34024352U))
            {
                return;
            }
        label_0x02072bfe:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024352U, 1, true);
            ctx.R4 = unchecked(ctx.R4 + ctx.R0);
        // Loop test: a record whose bits 28–30 equal 7 sets R0 to 0, and any other value sets R0
        // to 1. The branch on R0 at label_0x02072c14 then either runs the body or ends the scan.
        label_0x02072c02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024352U, 5, true);
            ctx.R0 = Loads.Word(unchecked(ctx.R4 + 16U));
            ctx.R0 = unchecked(ctx.R0 << 1);
            ctx.R0 = unchecked(ctx.R0 >> 29);
            uint v95W6 = unchecked(ctx.R0 - 7U);
            ctx.Z = v95W6 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024368U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34024352U, 2, true);
                ctx.R0 = 1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34024370U, true);
                goto label_0x02072c14;
            }
        label_0x02072c10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024352U, 1, true);
            ctx.R0 = 0U;
        label_0x02072c14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34024352U, 2, true);
            uint VkN1r = ctx.R0;
            uint lAk7b = 0U;
            uint k9F8l = unchecked(VkN1r - lAk7b);
            ctx.Z = k9F8l == 0U;
            ctx.C = VkN1r >= lAk7b;
            ctx.V = (int)((VkN1r ^ lAk7b) & (VkN1r ^ k9F8l)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34024300U, true);
                goto label_0x02072bbc;
            }
        // No-match exit: R0 = 0, then the same pop and return dispatch as the match exit. A popped
        // address of 34024374, this block's own address, repeats the exit; other unmatched
        // addresses within 100 bytes from 34024278 raise JumpError.
        label_0x02072c18:
            uint OnD7L;
            uint eIDgJ;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34024352U, 2, true);
                uint XkSrh = 0U;
                ctx.N = (int)XkSrh < 0;
                ctx.Z = XkSrh == 0U;
                ctx.R0 = XkSrh;
                uint SwtSU = ctx.R13;
                uint gnN2V = SwtSU;
                ctx.R3 = Memory.Read32(gnN2V);
                ctx.R4 = Memory.Read32(unchecked(gnN2V + 4U));
                ctx.R5 = Memory.Read32(unchecked(gnN2V + 8U));
                ctx.R6 = Memory.Read32(unchecked(gnN2V + 12U));
                ctx.R7 = Memory.Read32(unchecked(gnN2V + 16U));
                OnD7L = Memory.Read32(unchecked(gnN2V + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(gnN2V, 6, false);
                ctx.R13 = unchecked(SwtSU + 24U);
                Scheduler.Cycles += CPUTiming.JumpCycles(OnD7L, (OnD7L & 1U) != 0U);
                if (unchecked(OnD7L & 2147483647U << 1) == fWWd3)
                {
                    goto label_0x02072c20;
                }
                eIDgJ = unchecked(OnD7L & 2147483647U << 1);
                if (eIDgJ <= 34024354U)
                {
                    switch (eIDgJ)
                    {
                        case 34024300:
                            goto label_0x02072bbc;
                        case 34024346:
                            goto label_0x02072bfa;
                        case 34024354:
                            goto label_0x02072c02;
                    }
                    break;
                }
                switch (eIDgJ)
                {
                    case 34024368:
                        goto label_0x02072c10;
                    case 34024370:
                        goto label_0x02072c14;
                }
            }
            while (eIDgJ == 34024374U);
            if (unchecked((OnD7L & 2147483647U << 1) - 34024278U) < 100U)
            {
                throw Recomp.JumpError("FUN_02072B54", 34024376U, OnD7L);
            }
            // As in the match exit, R14 is captured before IndirectJump and passed to TailJump
            // with the masked entry return address.
            uint gepKP = ctx.R14;
            Recomp.IndirectJump(ctx, OnD7L);
            Recomp.TailJump(ctx, gepKP, fWWd3);
        label_0x02072c20:
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (OnD7L & 1U) << 5, 0xff);
        }
    }
}
