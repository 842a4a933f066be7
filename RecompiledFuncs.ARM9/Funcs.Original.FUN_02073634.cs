/*
 * Keeps a mode word at R2+8 in step with a flag at R1+32, then picks a status code for R2+12 from
 * other fields of the R1 block. If the flag is 0 and the mode isn't 6, or the flag is 1 and the
 * mode isn't 14, the mode becomes 6 or 14. In that case FUN_0206A638 then runs twice on the R2
 * block, first with R1 = 0 and then with R1 = 1. Next, R1+40 is copied to R2+60, and the selector
 * at R1+36 picks the code set 104/105/108 or 106/107/109, or leaves R2+12 alone. R3, R4, R5 and LR
 * are pushed on the guest stack, and each return block pops them again.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R1 points at the source block and R2 at the target block. R5 and R4 keep these
        /// pointers across the two calls, because the callee receives its own arguments in R0 and
        /// R1.
        /// </summary>
        public static void FUN_02073634(RecompContext ctx)
        {
            NoteEntry(34027060u);
            // Each return block compares its popped target against this entry address with the
            // Thumb bit cleared.
            var __frameLR = ctx.R14 & 0xFFFFFFFEu;
            // While an unwind is being resumed, execution re-enters at whichever label
            // TakePendingResume accepts, skipping the prologue push. The addresses tested match
            // the labels below, including the two points right after the FUN_0206A638 calls.
            if (HasPendingResume) { if (TakePendingResume(34027078u)) goto L_02073646; if (TakePendingResume(34027088u)) goto L_02073650; if (TakePendingResume(34027096u)) goto L_02073658; if (TakePendingResume(34027106u)) goto L_02073662; if (TakePendingResume(34027114u)) goto L_0207366A; if (TakePendingResume(34027130u)) goto L_0207367A; if (TakePendingResume(34027142u)) goto L_02073686; if (TakePendingResume(34027154u)) goto L_02073692; if (TakePendingResume(34027160u)) goto L_02073698; if (TakePendingResume(34027172u)) goto L_020736A4; if (TakePendingResume(34027184u)) goto L_020736B0; }
            Cycles += FetchCycles(34027040u, 6, thumb: true); /* 02073634 */
            NoteBlock(ctx, 34027060u);
            // Scheduler events get a chance to run before the push changes the guest stack.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34027060u);
            /* 02073634 */ var __pushSP = ctx.R13; var __pushBase = __pushSP - 16u;
            /* 02073634 */ Write32(__pushBase, ctx.R3);
            /* 02073634 */ Write32(__pushBase + 4u, ctx.R4);
            /* 02073634 */ Write32(__pushBase + 8u, ctx.R5);
            /* 02073634 */ Write32(__pushBase + 12u, ctx.R14);
            /* 02073634 */ Cycles -= SequentialSaving(__pushBase, 4, true);
            /* 02073634 */ ctx.R13 = __pushSP - 16u;
            /* 02073636 */ ctx.R4 = ctx.R2;
            /* 02073638 */ ctx.R0 = Word(ctx.R4 + 8u);
            /* 0207363A */ ctx.R5 = ctx.R1;
            /* 0207363C */ var __default_r0 = ctx.R0;
            /* 0207363C */ var __default_out = __default_r0 - 6u;
            // Mode 6 jumps ahead without loading the flag. The path at L_02073646 loads it itself
            // before testing it.
            ctx.Z = __default_out == 0u;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027078u, true); goto L_02073646; }
            Cycles += FetchCycles(34027072u, 3, thumb: true);
            /* 02073640 */ ctx.R1 = Word(ctx.R5 + 32u);
            /* 02073642 */ var __big__ = ctx.R1;
            // A flag of 0 with a mode other than 6 goes straight to the write block, where R1 = 0
            // selects mode 6.
            ctx.Z = __big__ == 0u;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027088u, true); goto L_02073650; }
            // Reached with mode 6 from the first test, or with any mode other than 6 whose flag is
            // nonzero.
            L_02073646:
            Cycles += FetchCycles(34027072u, 2, thumb: true);
            /* 02073646 */ var __tmp_74 = ctx.R0;
            /* 02073646 */ var __default_out_74 = __tmp_74 - 14u;
            // Mode 14 needs no change here, so the mode write and both calls are skipped.
            ctx.Z = __default_out_74 == 0u;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027114u, true); goto L_0207366A; }
            Cycles += FetchCycles(34027072u, 3, thumb: true);
            /* 0207364A */ ctx.R1 = Word(ctx.R5 + 32u);
            /* 0207364C */ var __default_r1_74 = ctx.R1;
            /* 0207364C */ var __default_out_74b = __default_r1_74 - 1u;
            // Only a flag of exactly 1 continues to the write. For example, mode 6 with flag 1
            // becomes 14, while mode 6 with flag 0 or 2 stays unchanged and makes no calls.
            ctx.Z = __default_out_74b == 0u;
            if (!ctx.Z) /*BNE*/{ Cycles += JumpCycles(34027114u, true); goto L_0207366A; }
            // R0 starts at 14 and drops to 6 only when the flag in R1 is 0. The two ways into this
            // block therefore give flag 0 → mode 6 and flag 1 → mode 14.
            L_02073650:
            Cycles += FetchCycles(34027072u, 3, thumb: true);
            /* 02073650 */ ctx.R0 = 14u;
            /* 02073652 */ var __tmp_75 = ctx.R1;
            /* 02073652 */ var __big_75 = __tmp_75;
            ctx.Z = __big_75 == 0u;
            if (!ctx.Z) /*BNE*/{ Cycles += JumpCycles(34027096u, true); } else /*BEQ*/{ Cycles += FetchCycles(34027072u, 1, thumb: true);
            /* 02073656 */ ctx.R0 = 6u; }
            // The new mode is written back to R2+8 before either call runs. The first call then
            // gets R0 = the R2 block and R1 = 0.
            L_02073658:
            Cycles += FetchCycles(34027072u, 4, thumb: true) + FetchCycles(34027104u, 1, thumb: true);
            /* 02073658 */ Write32(ctx.R4 + 8u, ctx.R0);
            /* 0207365A */ var __tmp_77 = ctx.R4;
            /* 0207365A */ var __default_r0_77 = __tmp_77;
            /* 0207365A */ var __default_r1_77 = 0u;
            /* 0207365A */ var __default_out_77 = __default_r0_77 + __default_r1_77;
            // Adding 0 acts as a flag-setting register move, so C and V always come out clear
            // here.
            ctx.C = __default_out_77 < __default_r0_77;
            ctx.V = (int)((__default_r0_77 ^ __default_out_77) & (__default_r1_77 ^ __default_out_77)) < 0;
            /* 0207365A */ ctx.R0 = __default_out_77;
            /* 0207365C */ var __tmp_78 = 0u;
            /* 0207365C */ var __big_78 = __tmp_78;
            ctx.N = (int)__big_78 < 0; ctx.Z = __big_78 == 0u;
            /* 0207365C */ ctx.R1 = __big_78;
            // Charges the branch cost to FUN_0206A638 before making the call.
            Cycles += JumpCycles(33990200u, true);
            /* 0207365E */ ctx.R14 = 34027107u;
            // R14 holds the next instruction's address with the Thumb bit set. If an unwind is in
            // progress and TryResumeAt does not accept this return point, the routine returns at
            // once without running any of its pop blocks.
            PushActiveCall(34027106u); Funcs.FUN_0206A638(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(34027106u)) return;
            // The second call gets the same R2 block in R0, now with R1 = 1.
            L_02073662:
            Cycles += FetchCycles(34027104u, 4, thumb: true);
            /* 02073662 */ var __default_r0_79 = ctx.R4;
            /* 02073662 */ var __default_r1_79 = 0u;
            /* 02073662 */ var __default_out_79 = __default_r0_79 + __default_r1_79;
            // As with the first call, C and V end up clear from adding 0.
            ctx.C = __default_out_79 < __default_r0_79;
            ctx.V = (int)((__default_r0_79 ^ __default_out_79) & (__default_r1_79 ^ __default_out_79)) < 0;
            /* 02073662 */ ctx.R0 = __default_out_79;
            /* 02073664 */ var __tmp_79 = 1u;
            /* 02073664 */ var __big_79 = __tmp_79;
            ctx.N = (int)__big_79 < 0; ctx.Z = __big_79 == 0u;
            /* 02073664 */ ctx.R1 = __big_79;
            Cycles += JumpCycles(33990200u, true);
            /* 02073666 */ ctx.R14 = 34027115u;
            // This call uses the same unwind check, keyed to its own return point.
            PushActiveCall(34027114u); Funcs.FUN_0206A638(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(34027114u)) return;
            // The no-change path and the path through both calls meet here. From this point on the
            // mode word is no longer used.
            L_0207366A:
            Cycles += FetchCycles(34027104u, 5, thumb: true);
            /* 0207366A */ ctx.R0 = Word(ctx.R5 + 40u);
            /* 0207366C */ Write32(ctx.R4 + 60u, ctx.R0);
            /* 0207366E */ ctx.R0 = Word(ctx.R5 + 36u);
            /* 02073670 */ var __tmp_80 = ctx.R0;
            /* 02073670 */ var __big_80 = __tmp_80;
            // A selector of 0 at R1+36 picks the codes 104, 105 and 108.
            ctx.Z = __big_80 == 0u;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027130u, true); goto L_0207367A; }
            Cycles += FetchCycles(34027104u, 2, thumb: true);
            /* 02073674 */ var __tmp_81 = ctx.R0;
            /* 02073674 */ var __default_r0_81 = __tmp_81;
            /* 02073674 */ var __default_r1_81 = 1u;
            /* 02073674 */ var __default_out_81 = __default_r0_81 - __default_r1_81;
            // A selector of 1 picks the codes 106, 107 and 109. Any other selector falls through
            // to the return below with R0 still holding the selector, and R2+12 unchanged.
            ctx.N = (int)__default_out_81 < 0; ctx.Z = __default_out_81 == 0u; ctx.C = __default_r0_81 >= __default_r1_81; ctx.V = (int)((__default_r0_81 ^ __default_r1_81) & (__default_r0_81 ^ __default_out_81)) < 0;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027160u, true); goto L_02073698; }
            Cycles += 1;
            Cycles += FetchCycles(34027104u, 1, thumb: true);
            /* 02073678 */ var __popSP_1 = ctx.R13;
            /* 02073678 */ ctx.R3 = Read32(__popSP_1);
            /* 02073678 */ ctx.R4 = Read32(__popSP_1 + 4u);
            /* 02073678 */ ctx.R5 = Read32(__popSP_1 + 8u);
            /* 02073678 */ var __target_1 = Read32(__popSP_1 + 12u);
            // The same sequential-access adjustment the push applied is taken again for the
            // four-word pop.
            Cycles -= SequentialSaving(__popSP_1, 4, false);
            /* 02073678 */ ctx.R13 = __popSP_1 + 16u;
            Cycles += JumpCycles(__target_1, (__target_1 & 1u) != 0u);
            // A popped target that differs from the entry LR continues at the matching label if it
            // is one of this routine's labels. A target elsewhere inside the body (0x02073636 up
            // to 0x020736B6) raises JumpError. Any other target goes through IndirectJump and then
            // TailJump.
            if ((__target_1 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_1 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_1 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027128u, __target_1); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_1); TailJump(ctx, __returnTarget, __frameLR); }
            // Thumb state follows bit 0 of the popped target, as BX would set it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_1 & 1u) << 5), 0xFFu);
            return;
            // Selector 0: the value at R1+40 and the word at R1+44 decide the code.
            L_0207367A:
            Cycles += FetchCycles(34027104u, 3, thumb: true);
            /* 0207367A */ ctx.R0 = Word(ctx.R5 + 40u);
            /* 0207367C */ var __tmp_82 = ctx.R0;
            /* 0207367C */ var __default_r0_82 = __tmp_82;
            /* 0207367C */ var __default_r1_82 = 100u;
            /* 0207367C */ var __default_out_82 = __default_r0_82 - __default_r1_82;
            // This is a signed compare against 100, and BGE tests only N == V, so Z is not
            // computed. For example, 99 or any negative value gives code 104, while 100 moves on
            // to the R1+44 test.
            ctx.N = (int)__default_out_82 < 0; ctx.C = __default_r0_82 >= __default_r1_82; ctx.V = (int)((__default_r0_82 ^ __default_r1_82) & (__default_r0_82 ^ __default_out_82)) < 0;
            if (ctx.N == ctx.V) /*BGE*/{ Cycles += JumpCycles(34027142u, true); goto L_02073686; }
            Cycles += 1;
            Cycles += FetchCycles(34027136u, 3, thumb: true);
            /* 02073680 */ var __big_82 = 104u;
            // Code 104 means the selector is 0 and the value is below 100. R0 keeps the code on
            // return.
            ctx.N = (int)__big_82 < 0; ctx.Z = __big_82 == 0u;
            /* 02073680 */ ctx.R0 = __big_82;
            /* 02073682 */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 02073684 */ var __popSP_2 = ctx.R13;
            /* 02073684 */ ctx.R3 = Read32(__popSP_2);
            /* 02073684 */ ctx.R4 = Read32(__popSP_2 + 4u);
            /* 02073684 */ ctx.R5 = Read32(__popSP_2 + 8u);
            /* 02073684 */ var __target_2 = Read32(__popSP_2 + 12u);
            // This return block restores R3 to R5 and pops the target just like the one after the
            // selector test.
            Cycles -= SequentialSaving(__popSP_2, 4, false);
            /* 02073684 */ ctx.R13 = __popSP_2 + 16u;
            Cycles += JumpCycles(__target_2, (__target_2 & 1u) != 0u);
            if ((__target_2 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_2 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_2 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027140u, __target_2); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_2); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_2 & 1u) << 5), 0xFFu);
            return;
            // Selector 0 with a value of at least 100: the word at R1+44 decides between 105 and
            // 108.
            L_02073686:
            Cycles += FetchCycles(34027136u, 3, thumb: true);
            /* 02073686 */ ctx.R0 = Word(ctx.R5 + 44u);
            /* 02073688 */ var __tmp_83 = ctx.R0;
            /* 02073688 */ var __default_r0_83 = __tmp_83;
            /* 02073688 */ var __default_r1_83 = 0u;
            /* 02073688 */ var __default_out_83 = __default_r0_83 - __default_r1_83;
            // A nonzero word at R1+44 gives 105; zero branches to 108.
            ctx.Z = __default_out_83 == 0u;
            ctx.C = __default_r0_83 >= __default_r1_83; ctx.V = (int)((__default_r0_83 ^ __default_r1_83) & (__default_r0_83 ^ __default_out_83)) < 0;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027154u, true); goto L_02073692; }
            Cycles += 1;
            Cycles += FetchCycles(34027136u, 3, thumb: true);
            /* 0207368C */ var __big_83 = 105u;
            // Code 105 means selector 0, a value of at least 100, and a nonzero R1+44.
            ctx.N = (int)__big_83 < 0; ctx.Z = __big_83 == 0u;
            /* 0207368C */ ctx.R0 = __big_83;
            /* 0207368E */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 02073690 */ var __popSP_3 = ctx.R13;
            /* 02073690 */ ctx.R3 = Read32(__popSP_3);
            /* 02073690 */ ctx.R4 = Read32(__popSP_3 + 4u);
            /* 02073690 */ ctx.R5 = Read32(__popSP_3 + 8u);
            /* 02073690 */ var __target_3 = Read32(__popSP_3 + 12u);
            Cycles -= SequentialSaving(__popSP_3, 4, false);
            /* 02073690 */ ctx.R13 = __popSP_3 + 16u;
            Cycles += JumpCycles(__target_3, (__target_3 & 1u) != 0u);
            if ((__target_3 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_3 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_3 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027152u, __target_3); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_3); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_3 & 1u) << 5), 0xFFu);
            return;
            // Code 108 means selector 0, a value of at least 100, and R1+44 equal to zero. This is
            // the last case in that set.
            L_02073692:
            Cycles += 1;
            Cycles += FetchCycles(34027136u, 3, thumb: true);
            /* 02073692 */ var __big_84 = 108u;
            ctx.N = (int)__big_84 < 0; ctx.Z = __big_84 == 0u;
            /* 02073692 */ ctx.R0 = __big_84;
            /* 02073694 */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 02073696 */ var __popSP_4 = ctx.R13;
            /* 02073696 */ ctx.R3 = Read32(__popSP_4);
            /* 02073696 */ ctx.R4 = Read32(__popSP_4 + 4u);
            /* 02073696 */ ctx.R5 = Read32(__popSP_4 + 8u);
            /* 02073696 */ var __target_4 = Read32(__popSP_4 + 12u);
            Cycles -= SequentialSaving(__popSP_4, 4, false);
            /* 02073696 */ ctx.R13 = __popSP_4 + 16u;
            Cycles += JumpCycles(__target_4, (__target_4 & 1u) != 0u);
            if ((__target_4 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_4 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_4 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027158u, __target_4); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_4); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_4 & 1u) << 5), 0xFFu);
            return;
            // Selector 1 reads the same two fields, but its codes are 106, 107 and 109.
            L_02073698:
            Cycles += FetchCycles(34027136u, 3, thumb: true);
            /* 02073698 */ ctx.R0 = Word(ctx.R5 + 40u);
            /* 0207369A */ var __tmp_85 = ctx.R0;
            /* 0207369A */ var __default_r0_85 = __tmp_85;
            /* 0207369A */ var __default_r1_85 = 100u;
            /* 0207369A */ var __default_out_85 = __default_r0_85 - __default_r1_85;
            // This is the same signed test against 100 as for selector 0. A value below 100 gives
            // 106.
            ctx.N = (int)__default_out_85 < 0; ctx.C = __default_r0_85 >= __default_r1_85; ctx.V = (int)((__default_r0_85 ^ __default_r1_85) & (__default_r0_85 ^ __default_out_85)) < 0;
            if (ctx.N == ctx.V) /*BGE*/{ Cycles += JumpCycles(34027172u, true); goto L_020736A4; }
            Cycles += 1;
            Cycles += FetchCycles(34027136u, 1, thumb: true) + FetchCycles(34027168u, 2, thumb: true);
            /* 0207369E */ var __big_85 = 106u;
            // Code 106 means selector 1 and a value below 100.
            ctx.N = (int)__big_85 < 0; ctx.Z = __big_85 == 0u;
            /* 0207369E */ ctx.R0 = __big_85;
            /* 020736A0 */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 020736A2 */ var __popSP_5 = ctx.R13;
            /* 020736A2 */ ctx.R3 = Read32(__popSP_5);
            /* 020736A2 */ ctx.R4 = Read32(__popSP_5 + 4u);
            /* 020736A2 */ ctx.R5 = Read32(__popSP_5 + 8u);
            /* 020736A2 */ var __target_5 = Read32(__popSP_5 + 12u);
            Cycles -= SequentialSaving(__popSP_5, 4, false);
            /* 020736A2 */ ctx.R13 = __popSP_5 + 16u;
            Cycles += JumpCycles(__target_5, (__target_5 & 1u) != 0u);
            if ((__target_5 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_5 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_5 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027170u, __target_5); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_5); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_5 & 1u) << 5), 0xFFu);
            return;
            // Selector 1 with a value of at least 100: R1+44 decides between 107 and 109.
            L_020736A4:
            Cycles += FetchCycles(34027168u, 3, thumb: true);
            /* 020736A4 */ ctx.R0 = Word(ctx.R5 + 44u);
            /* 020736A6 */ var __tmp_86 = ctx.R0;
            /* 020736A6 */ var __default_r0_86 = __tmp_86;
            /* 020736A6 */ var __default_r1_86 = 0u;
            /* 020736A6 */ var __default_out_86 = __default_r0_86 - __default_r1_86;
            // A nonzero R1+44 gives 107; zero gives 109. For example, selector 1 with value 150
            // and R1+44 = 0 ends with R2+12 = 109 and R0 = 109.
            ctx.Z = __default_out_86 == 0u;
            ctx.C = __default_r0_86 >= __default_r1_86; ctx.V = (int)((__default_r0_86 ^ __default_r1_86) & (__default_r0_86 ^ __default_out_86)) < 0;
            if (ctx.Z) /*BEQ*/{ Cycles += JumpCycles(34027184u, true); goto L_020736B0; }
            Cycles += 1;
            Cycles += FetchCycles(34027168u, 3, thumb: true);
            /* 020736AA */ var __big_86 = 107u;
            // Code 107 means selector 1, a value of at least 100, and a nonzero R1+44.
            ctx.N = (int)__big_86 < 0; ctx.Z = __big_86 == 0u;
            /* 020736AA */ ctx.R0 = __big_86;
            /* 020736AC */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 020736AE */ var __popSP_6 = ctx.R13;
            /* 020736AE */ ctx.R3 = Read32(__popSP_6);
            /* 020736AE */ ctx.R4 = Read32(__popSP_6 + 4u);
            /* 020736AE */ ctx.R5 = Read32(__popSP_6 + 8u);
            /* 020736AE */ var __target_6 = Read32(__popSP_6 + 12u);
            Cycles -= SequentialSaving(__popSP_6, 4, false);
            /* 020736AE */ ctx.R13 = __popSP_6 + 16u;
            Cycles += JumpCycles(__target_6, (__target_6 & 1u) != 0u);
            if ((__target_6 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_6 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_6 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027182u, __target_6); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_6); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_6 & 1u) << 5), 0xFFu);
            return;
            // Code 109 means selector 1, a value of at least 100, and R1+44 equal to zero.
            L_020736B0:
            Cycles += 1;
            Cycles += FetchCycles(34027168u, 3, thumb: true);
            /* 020736B0 */ var __big_87 = 109u;
            ctx.N = (int)__big_87 < 0; ctx.Z = __big_87 == 0u;
            /* 020736B0 */ ctx.R0 = __big_87;
            /* 020736B2 */ Write32(ctx.R4 + 12u, ctx.R0);
            /* 020736B4 */ var __popSP_7 = ctx.R13;
            /* 020736B4 */ ctx.R3 = Read32(__popSP_7);
            /* 020736B4 */ ctx.R4 = Read32(__popSP_7 + 4u);
            /* 020736B4 */ ctx.R5 = Read32(__popSP_7 + 8u);
            /* 020736B4 */ var __target_7 = Read32(__popSP_7 + 12u);
            Cycles -= SequentialSaving(__popSP_7, 4, false);
            /* 020736B4 */ ctx.R13 = __popSP_7 + 16u;
            Cycles += JumpCycles(__target_7, (__target_7 & 1u) != 0u);
            // The target is checked against the label list and body range as in the other return
            // blocks.
            if ((__target_7 & 0xFFFFFFFEu) != __frameLR) { var __cmp = __target_7 & 0xFFFFFFFEu; if (__cmp == 0x02073646u) goto L_02073646; if (__cmp == 0x02073650u) goto L_02073650; if (__cmp == 0x02073658u) goto L_02073658; if (__cmp == 0x0207366Au) goto L_0207366A; if (__cmp == 0x0207367Au) goto L_0207367A; if (__cmp == 0x02073686u) goto L_02073686; if (__cmp == 0x02073692u) goto L_02073692; if (__cmp == 0x02073698u) goto L_02073698; if (__cmp == 0x020736A4u) goto L_020736A4; if (__cmp == 0x020736B0u) goto L_020736B0; if ((__target_7 & 0xFFFFFFFEu) - 0x02073636u < 0x80u) throw JumpError("FUN_02073634", 34027188u, __target_7); var __returnTarget = ctx.R14; IndirectJump(ctx, __target_7); TailJump(ctx, __returnTarget, __frameLR); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target_7 & 1u) << 5), 0xFFu);
            // Returns with R0 holding the code just stored.
            return;
        }
    }
}
