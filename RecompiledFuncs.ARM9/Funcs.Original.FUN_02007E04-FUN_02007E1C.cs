/*
 * Two ARM9 routines run against a shared register context. Each adds its blocks' cycle costs to
 * the scheduler, can re-enter at a recorded resume point, and on exit compares the return address
 * with the caller's, with its own labels, or else takes an indirect jump. FUN_02007E04 adds 40 to
 * R0 and stores R1 and R2 at the incoming R0 plus 84 and plus 88, forcing both to zero when either
 * is zero. FUN_02007E1C reads a structure through word[R0+32] and computes a 32-aligned size. When
 * that size fits in R2, it passes two (start, start+length) ranges from that structure through
 * FUN_02006D38, FUN_02006E7C and FUN_02006DD8, together with positions starting at R1 rounded up
 * to 32, and writes those positions back into the structure.
 */
using System;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled original functions.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM9 FUN_02007E04
        /// </summary>
        /// <param name="ctx">Context</param>
        public static void FUN_02007E04(LibRecomp.RecompContext ctx)
        {
            // Records entry before any resume check, so a resumed run is noted as well.
            LibRecomp.ARM9.Recomp.NoteEntry(33586692);
            // Holds the caller's return address with bit 0 cleared; the exit path compares against
            // it to tell a plain return from a jump back into this routine or elsewhere.
            uint eij = ctx.R14 & 4294967294u;
            // When an unwind left a pending resume, control re-enters at the matching label
            // instead of running from the top; a pending address matching neither label falls
            // through to a normal start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33586702))
                {
                    goto L0;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586708))
                {
                    goto L1;
                }
            }
            // Charges the first block's fetch cost before its instructions run; events are
            // serviced only once the running count reaches NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33586692);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33586692);
            
            // R0 stays advanced on return, so the caller sees R0 plus 40, and the stores at R0+44
            // and R0+48 land at the incoming R0 plus 84 and plus 88.
            ctx.R0 = ctx.R0 + 40;
            // Only Z from this compare with zero decides the branch: R2 = 3 goes to L0, while R2 =
            // 0 clears R1 and goes straight to the stores.
            uint eja = ctx.R2;
            uint ejb = 0u;
            uint ejc = eja - ejb;
            ctx.Z = ejc == 0u;
            ctx.C = eja >= ejb;
            ctx.V = (int)((eja ^ ejb) & (eja ^ ejc)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586702, true);
                goto L0;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 2, true);
                // R2 is zero on this path, so R1 is cleared too: R1 = 5 with R2 = 0 stores 0 and
                // 0.
                uint ejd = 0u;
                ctx.N = (int)ejd < 0;
                ctx.Z = ejd == 0u;
                ctx.R1 = ejd;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586708, true);
                goto L1;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 2, true);
            // This mirrors the R2 test, so a zero R1 clears R2: R1 = 0 with R2 = 3 stores 0 and 0,
            // while R1 = 5 with R2 = 3 stores 5 and 3 unchanged.
            uint eje = ctx.R1;
            uint ejf = 0u;
            uint ejg = eje - ejf;
            ctx.N = (int)ejg < 0;
            ctx.Z = ejg == 0u;
            ctx.C = eje >= ejf;
            ctx.V = (int)((eje ^ ejf) & (eje ^ ejg)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586708, true);
                goto L1;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 1, true);
                uint ejh = 0u;
                ctx.N = (int)ejh < 0;
                ctx.Z = ejh == 0u;
                ctx.R2 = ejh;
            }
            // Declared outside the loop because the range check and indirect jump after it need
            // the return address read inside.
            uint eji;
            // The do/while(false) body runs once; a return address equal to L0 or L1 re-enters
            // those labels instead of leaving.
            L1:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 3, true);
                // R1 and R2 are written as the tests above left them: either both zero or both
                // nonzero.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 44, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 48, ctx.R2);
                eji = ctx.R14;
                // The cost of the jump depends on the target and on whether bit 0 selects Thumb
                // state.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eji, (eji & 1) != 0);
                // A return to the address saved at entry is the normal exit and goes to the CPSR
                // update.
                if ((eji & 4294967294u) == eij)
                    goto L2;
                uint ejj = eji & 4294967294u;
                if (ejj == 33586702)
                    goto L0;
                else if (ejj == 33586708)
                    goto L1;
            }
            while (false);
            
            // Unsigned wraparound makes this a single range test. The masked address minus
            // 33586694 is below 20 only for 33586694 through 33586713, so a target in that span
            // that matched no label raises JumpError.
            if ((eji & 4294967294u) - 33586694u < 20u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02007E04", 33586712, eji);
            
            // Any other target leaves through IndirectJump. TailJump then receives the link value
            // read just before it and the entry return address.
            uint ejk = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, eji);
            LibRecomp.ARM9.Recomp.TailJump(ctx, ejk, eij);
            // On the direct path, the R14 read here is the same value just matched against the
            // entry return address.
            L2:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// ARM9 FUN_02007E1C
        /// </summary>
        /// <param name="ctx">Context</param>
        public static void FUN_02007E1C(LibRecomp.RecompContext ctx)
        {
            // The return address in ejl has bit 0 cleared and is the reference for the exit test
            // at the end.
            LibRecomp.ARM9.Recomp.NoteEntry(33586716);
            uint ejl = ctx.R14 & 4294967294u;
            // Twelve resume points map to the labels after each call and branch target. A resume
            // skips the register save, so the stack frame built by the earlier run must still be
            // in place.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33586734))
                {
                    goto L0;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586744))
                {
                    goto L1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586780))
                {
                    goto L2;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586800))
                {
                    goto L3;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586814))
                {
                    goto L4;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586828))
                {
                    goto L5;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586834))
                {
                    goto L6;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586860))
                {
                    goto L7;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586874))
                {
                    goto L8;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586888))
                {
                    goto L9;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586894))
                {
                    goto L10;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33586906))
                {
                    goto L11;
                }
            }
            // Charges the prologue's fetch cost; events run only when the count has reached
            // NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586688, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586720, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33586716);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33586716);
            
            // Saves R3–R7 and the return address as six consecutive words below SP, lowest
            // register at the lowest address; SequentialSaving then subtracts from the charge for
            // the burst.
            uint ejm = ctx.R13;
            uint ejn = ejm - 24u;
            NTRModern.ARM9.Memory.Write32(ejn, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ejn + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ejn + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ejn + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ejn + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ejn + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ejn, 6, true);
            // SP drops 24 for the saved registers and a further 80 for locals. SP+0 holds an extra
            // argument word for FUN_02006D38, SP+4 holds the result, and SP+8 is the address
            // passed as R0 to the helpers.
            ctx.R13 = ejm - 24u;
            ctx.R13 = ctx.R13 - 80u;
            // The incoming R1, R0 and R2 are kept in R7, R6 and R5 so they survive the calls; R5
            // is later replaced by the aligned R7.
            ctx.R7 = ctx.R1;
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R2;
            // A zero R1 skips both FUN_02007F38 and FUN_02007EE0 and goes straight to the size
            // computation.
            uint ejo = ctx.R7;
            uint ejp = 0u;
            uint ejq = ejo - ejp;
            ctx.N = (int)ejq < 0;
            ctx.Z = ejq == 0u;
            ctx.C = ejo >= ejp;
            ctx.V = (int)((ejo ^ ejp) & (ejo ^ ejq)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586744, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586720, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33587000, true);
            // LR gets the resume address plus 1, so the call returns in Thumb state. If an unwind
            // is in progress and cannot resume here, the routine returns at once without popping
            // its frame.
            ctx.R14 = 33586735;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586734);
            Funcs.FUN_02007F38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586734)) return;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586720, 2, true);
            // A zero result from FUN_02007F38 skips FUN_02007EE0; otherwise R0 is reset to the
            // saved first argument, where adding 0 only refreshes the flags.
            uint ejr = ctx.R0;
            ctx.Z = ejr == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586744, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586720, 3, true);
            uint ejs = ctx.R6;
            uint ejt = 0u;
            uint eju = ejs + ejt;
            ctx.N = (int)eju < 0;
            ctx.Z = eju == 0u;
            ctx.C = eju < ejs;
            ctx.V = (int)((ejs ^ eju) & (ejt ^ eju)) < 0;
            ctx.R0 = eju;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586912, true);
            ctx.R14 = 33586745;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586744);
            Funcs.FUN_02007EE0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586744)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586720, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586752, 8, true);
            // R4 = word[R6+32] is used for the rest of the routine. The size is (word[R4+8] +
            // word[R4+16] + 63) & ~31, the sum plus 32 rounded up to 32; for example, 256 + 32
            // gives 351 & ~31 = 320.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R1 + ctx.R0;
            // SP+4 is written three times with the intermediate values; only the last, aligned one
            // is read back at exit as R0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 + 63;
            ctx.R1 = 31;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Unsigned compare with the incoming R2: a size above R2 exits at once with that size
            // in R0 and nothing else written. With size 320, R2 = 300 exits, while R2 = 320
            // continues.
            uint ejv = ctx.R0;
            uint ejw = ctx.R5;
            uint ejx = ejv - ejw;
            ctx.N = (int)ejx < 0;
            ctx.Z = ejx == 0u;
            ctx.C = ejv >= ejw;
            ctx.V = (int)((ejv ^ ejw) & (ejv ^ ejx)) < 0;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586906, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586752, 6, true);
            // R5 becomes the incoming R1 rounded up to a multiple of 32, using the mask 31 still
            // held in R1: 100 + 31 = 131, and 131 & ~31 = 128.
            ctx.R5 = ctx.R7;
            uint ejy = ctx.R5;
            uint ejz = 31u;
            uint eka = ejy + ejz;
            ctx.C = eka < ejy;
            ctx.V = (int)((ejy ^ eka) & (ejz ^ eka)) < 0;
            ctx.R5 = eka;
            // FUN_02006C5C receives the local area at SP+8 in R0, with R1 still 31.
            ctx.R0 = ctx.R13 + 8;
            uint ekb = ctx.R5 & ~ctx.R1;
            ctx.N = (int)ekb < 0;
            ctx.Z = ekb == 0u;
            ctx.R5 = ekb;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582172, true);
            ctx.R14 = 33586781;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586780);
            Funcs.FUN_02006C5C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586780)) return;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586752, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586784, 8, true);
            // First range: R2 = word[R4+4] and R3 = word[R4+4] + word[R4+8], with 0xFFFFFFFF
            // stored at SP beyond R0–R3, R0 = SP+8 and R1 = the incoming R0.
            ctx.R0 = 0u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4);
            ctx.R0 = ~ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            ctx.R0 = ctx.R13 + 8;
            ctx.R1 = ctx.R6;
            uint ekc = ctx.R2;
            uint ekd = ctx.R3;
            uint eke = ekc + ekd;
            ctx.N = (int)eke < 0;
            ctx.Z = eke == 0u;
            ctx.C = eke < ekc;
            ctx.V = (int)((ekc ^ eke) & (ekd ^ eke)) < 0;
            ctx.R3 = eke;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582392, true);
            ctx.R14 = 33586801;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586800);
            Funcs.FUN_02006D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586800)) return;
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586784, 2, true);
            // A zero result skips the rest of this range, but L6 still writes R5 into word[R4+4].
            uint ekf = ctx.R0;
            ctx.Z = ekf == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586834, true);
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586784, 5, true);
            // FUN_02006E7C receives SP+8, the aligned position R5 and the length word[R4+8].
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            ctx.R0 = ctx.R13 + 8;
            uint ekg = ctx.R5;
            uint ekh = 0u;
            uint eki = ekg + ekh;
            ctx.N = (int)eki < 0;
            ctx.Z = eki == 0u;
            ctx.C = eki < ekg;
            ctx.V = (int)((ekg ^ eki) & (ekh ^ eki)) < 0;
            ctx.R1 = eki;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582716, true);
            ctx.R14 = 33586815;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586814);
            Funcs.FUN_02006E7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586814)) return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586784, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586816, 1, true);
            // N == V means R0 >= 0 as a signed value and goes to L5. A negative result first calls
            // FUN_01FF98E8 with R5, 0 and the same length, then still reaches FUN_02006DD8.
            uint ekj = ctx.R0;
            uint ekk = 0u;
            uint ekl = ekj - ekk;
            ctx.N = (int)ekl < 0;
            ctx.Z = ekl == 0u;
            ctx.C = ekj >= ekk;
            ctx.V = (int)((ekj ^ ekk) & (ekj ^ ekl)) < 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586828, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586816, 5, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            uint ekm = ctx.R5;
            uint ekn = 0u;
            uint eko = ekm + ekn;
            ctx.C = eko < ekm;
            ctx.V = (int)((ekm ^ eko) & (ekn ^ eko)) < 0;
            ctx.R0 = eko;
            uint ekp = 0u;
            ctx.N = (int)ekp < 0;
            ctx.Z = ekp == 0u;
            ctx.R1 = ekp;
            // This call is charged a fixed 2 cycles rather than JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 33586829;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586828);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586828)) return;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586816, 3, true);
            // FUN_02006DD8 receives the same SP+8 area and runs only after a nonzero result from
            // FUN_02006D38.
            ctx.R0 = ctx.R13 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582552, true);
            ctx.R14 = 33586835;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586834);
            Funcs.FUN_02006DD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586834)) return;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586816, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586848, 6, true);
            // Word[R4+4] is rewritten with the aligned position, then R5 advances by word[R4+8],
            // so the second position follows the first: R5 = 128 with length 64 gives 192.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4, ctx.R5);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            // The second range repeats the L2–L5 steps with word[R4+12] as start and word[R4+16]
            // as length.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R13 + 8;
            ctx.R1 = ctx.R6;
            uint ekq = ctx.R2;
            uint ekr = ctx.R3;
            uint eks = ekq + ekr;
            ctx.N = (int)eks < 0;
            ctx.Z = eks == 0u;
            ctx.C = eks < ekq;
            ctx.V = (int)((ekq ^ eks) & (ekr ^ eks)) < 0;
            ctx.R3 = eks;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582392, true);
            ctx.R14 = 33586861;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586860);
            Funcs.FUN_02006D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586860)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586848, 2, true);
            // A zero result skips to L10, where word[R4+12] is still updated.
            uint ekt = ctx.R0;
            uint eku = 0u;
            uint ekv = ekt - eku;
            ctx.Z = ekv == 0u;
            ctx.C = ekt >= eku;
            ctx.V = (int)((ekt ^ eku) & (ekt ^ ekv)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586894, true);
                goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586848, 5, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R13 + 8;
            uint ekw = ctx.R5;
            uint ekx = 0u;
            uint eky = ekw + ekx;
            ctx.N = (int)eky < 0;
            ctx.Z = eky == 0u;
            ctx.C = eky < ekw;
            ctx.V = (int)((ekw ^ eky) & (ekx ^ eky)) < 0;
            ctx.R1 = eky;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582716, true);
            ctx.R14 = 33586875;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586874);
            Funcs.FUN_02006E7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586874)) return;
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586848, 2, true);
            uint ekz = ctx.R0;
            uint ela = 0u;
            uint elb = ekz - ela;
            ctx.N = (int)elb < 0;
            ctx.Z = elb == 0u;
            ctx.C = ekz >= ela;
            ctx.V = (int)((ekz ^ ela) & (ekz ^ elb)) < 0;
            // The same signed test applies: a nonnegative R0 skips FUN_01FF98E8.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33586888, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586848, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33586880, 4, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            uint elc = ctx.R5;
            uint eld = 0u;
            uint ele = elc + eld;
            ctx.C = ele < elc;
            ctx.V = (int)((elc ^ ele) & (eld ^ ele)) < 0;
            ctx.R0 = ele;
            uint elf = 0u;
            ctx.N = (int)elf < 0;
            ctx.Z = elf == 0u;
            ctx.R1 = elf;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 33586889;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586888);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586888)) return;
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586880, 3, true);
            ctx.R0 = ctx.R13 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582552, true);
            ctx.R14 = 33586895;
            LibRecomp.ARM9.Recomp.PushActiveCall(33586894);
            Funcs.FUN_02006DD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33586894)) return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33586880, 6, true);
            // Records the second position in word[R4+12] and the incoming R1 in word[R4+28], then
            // sets bit 2 (value 4) in word[R6+20], keeping its other bits.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28, ctx.R7);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 20);
            ctx.R0 = 4u;
            uint elg = ctx.R0 | ctx.R1;
            ctx.N = (int)elg < 0;
            ctx.Z = elg == 0u;
            ctx.R0 = elg;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 20, ctx.R0);
            uint elj;
            // The common exit is also taken directly from the size check. R0 is reloaded from
            // SP+4, so every normal exit returns the aligned size.
            L11:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33586880, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                // Releases the 80-byte area, restores R3–R7 from the six-word save and takes the
                // saved LR as the return target; SP ends 24 above the save address.
                ctx.R13 = ctx.R13 + 80;
                uint elh = ctx.R13;
                uint eli = elh;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(eli);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(eli + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(eli + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(eli + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(eli + 16);
                elj = NTRModern.ARM9.Memory.Read32(eli + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eli, 6, false);
                ctx.R13 = elh + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(elj, (elj & 1) != 0);
                // Matching the entry return address is the normal return; a saved word equal to
                // one of six internal labels re-enters there instead.
                if ((elj & 4294967294u) == ejl)
                    goto L12;
                uint elk = elj & 4294967294u;
                if (elk == 33586744)
                    goto L1;
                else if (elk == 33586828)
                    goto L5;
                else if (elk == 33586834)
                    goto L6;
                else if (elk == 33586888)
                    goto L9;
                else if (elk == 33586894)
                    goto L10;
                else if (elk == 33586906)
                    goto L11;
            }
            while (false);
            
            // Unsigned wraparound makes this one range test for 33586718 through 33586911; a
            // target in that span that matched no label raises JumpError.
            if ((elj & 4294967294u) - 33586718u < 194u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02007E1C", 33586910, elj);
            
            // Other targets go through IndirectJump, then TailJump with the link value read before
            // the jump and the entry return address.
            uint ell = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, elj);
            LibRecomp.ARM9.Recomp.TailJump(ctx, ell, ejl);
            // Bit 0 of the return address sets the T bit in CPSR, so the caller resumes in its own
            // instruction set.
            L12:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((elj & 1) << 5), 0xFF);
            return;
        }
    }
}
