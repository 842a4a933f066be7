/*
 * Carries out an ARM9 routine on the register context ctx, keeping R0 in R5 as a base pointer and
 * charging Scheduler.Cycles as it goes. It makes two passes. Each one calls FUN_0202E19C on R5+8
 * with an 8-byte stack buffer, branches on the buffer's first word against five constants, and
 * repeats until FUN_0202E10C and FUN_0202E090 return the same value. The first pass records three
 * sizes in the frame. The second carves slices from the value FUN_02026998 returns and stores
 * their addresses and counts at offsets from R5. A final loop rebases 32-byte entries, and every
 * call site can be resumed by address.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x0206f238
        public static void FUN_0206F238(LibRecomp.RecompContext ctx) {
            // Records entry at 34009656, the decimal form of 0x0206F238. Every decimal address
            // below maps to the label with the same hex value; for example, 34009680 is
            // 0x0206F250, 24 bytes further on.
            LibRecomp.ARM9.Recomp.NoteEntry(34009656u);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped LR
            // against it to tell a plain return from a jump elsewhere; for example, R14 =
            // 0x02001235 gives ret = 0x02001234.
            var ret = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, each TakePendingResume probes one address, and the first
            // match jumps straight to its label and skips the prologue. Registers and the stack
            // frame must therefore already hold what that point expects. The list covers every
            // label in the method, including each address just after a call. If none matches,
            // execution falls through and starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009680)) goto L_0x0206F250;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009692)) goto L_0x0206F25C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009698)) goto L_0x0206F262;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009708)) goto L_0x0206F26C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009728)) goto L_0x0206F280;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009736)) goto L_0x0206F288;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009746)) goto L_0x0206F292;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009754)) goto L_0x0206F29A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009760)) goto L_0x0206F2A0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009762)) goto L_0x0206F2A2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009764)) goto L_0x0206F2A4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009770)) goto L_0x0206F2AA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009774)) goto L_0x0206F2AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009780)) goto L_0x0206F2B4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009784)) goto L_0x0206F2B8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009790)) goto L_0x0206F2BE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009792)) goto L_0x0206F2C0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009802)) goto L_0x0206F2CA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009808)) goto L_0x0206F2D0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009816)) goto L_0x0206F2D8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009824)) goto L_0x0206F2E0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009826)) goto L_0x0206F2E2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009846)) goto L_0x0206F2F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009850)) goto L_0x0206F2FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009852)) goto L_0x0206F2FC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009864)) goto L_0x0206F308;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009870)) goto L_0x0206F30E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009880)) goto L_0x0206F318;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009900)) goto L_0x0206F32C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009908)) goto L_0x0206F334;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009918)) goto L_0x0206F33E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009926)) goto L_0x0206F346;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009932)) goto L_0x0206F34C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009944)) goto L_0x0206F358;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009946)) goto L_0x0206F35A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009952)) goto L_0x0206F360;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009958)) goto L_0x0206F366;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009982)) goto L_0x0206F37E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34009994)) goto L_0x0206F38A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010012)) goto L_0x0206F39C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010036)) goto L_0x0206F3B4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010044)) goto L_0x0206F3BC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010050)) goto L_0x0206F3C2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010058)) goto L_0x0206F3CA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010068)) goto L_0x0206F3D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010070)) goto L_0x0206F3D6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010078)) goto L_0x0206F3DE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010102)) goto L_0x0206F3F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010104)) goto L_0x0206F3F8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34010124)) goto L_0x0206F40C;
            }
            // Charges fetch cycles for the opening block, then runs HandleEvents if Cycles has
            // reached NextEvent, so a due event is serviced before any register or memory is
            // changed.
            NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009632, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009664, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009656u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009656u);
            // Pushes R3, R4, R5, R6, R7 and LR as six words from sp-24 upward, with R3 at the
            // lowest address and LR at sp-4. The epilogue pops them from the same offsets, so the
            // layout and the R13 arithmetic at both ends must stay in step.
            var old_sp = ctx.R13;
            uint sp = (uint)(old_sp - 24u);
            NTRModern.ARM9.Memory.Write32(sp, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(sp + 20u, ctx.R14);
            // Deducts the saving that SequentialSaving reports for the six consecutive stores made
            // just above.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, true);
            // R13 drops twice: 24 bytes for the saved registers and 24 more for locals. [sp] holds
            // the incoming R2, [sp+4] and [sp+8] hold values set in the first pass, [sp+12] is
            // scratch, and sp+16 to sp+23 is the 8-byte buffer whose two words drive both passes.
            ctx.R13 = old_sp - 24u;
            ctx.R13 = ctx.R13 - 24u;
            // The incoming R1 is kept in R4 only until it is passed to FUN_0202D894. After that,
            // R4 is reused for call results and later as the slice cursor.
            ctx.R4 = ctx.R1;
            ctx.R1 = 0u;
            // Zeroes [sp+8], the slot the first pass fills when the first word equals 1413697614.
            // If no such record is seen, it stays 0 and adds nothing to the later sum.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
            ctx.R1 = 0u;
            // R5 = R0 + 0 keeps the incoming R0 as the base pointer for the whole routine. Adding
            // zero can never carry or overflow, so C and V come out false; for example, R0 =
            // 0xFFFFFFFF gives 0xFFFFFFFF, which is not below R0, so C = false.
            var tmp_8rkt7o = ctx.R0;
            var tmp_tfi1x0 = (uint)(0u);
            var tmp_u88yjr = (uint)(tmp_8rkt7o + tmp_tfi1x0);
            ctx.C = (uint)tmp_u88yjr < (uint)(tmp_8rkt7o);
            ctx.V = (int)((int)(tmp_8rkt7o ^ tmp_u88yjr) & (int)(tmp_tfi1x0 ^ tmp_u88yjr)) < 0;
            ctx.R5 = tmp_u88yjr;
            // [sp] keeps the incoming R2 until the end, where a zero value leads to the
            // FUN_02060398 call. [sp+4] is zeroed just after it, like [sp+8].
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            // R7 starts at 0 and ends the first pass holding the size recorded for the 1129464660
            // case. N and Z come from this zero, not from the add above.
            var tmp_bxbk8m = (uint)(0u);
            ctx.N = ((int)tmp_bxbk8m) < 0;
            ctx.Z = tmp_bxbk8m == 0u;
            ctx.R7 = tmp_bxbk8m;
            // Each call follows one pattern: charge the jump, put the return address with bit 0
            // set into R14 (34009681 = 34009680 + 1), record the call site, then pop it
            // afterwards. FUN_0206F434 receives R0 = the base pointer, R1 = 0 and R2 = the
            // caller's R2.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010164, true);
            ctx.R14 = 34009681u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009680u);
            Funcs.FUN_0206F434(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress, TryResumeAt decides whether this function
            // carries on at the label below. If it does not, the method returns at once with ctx
            // as it stands.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009680)) return;
L_0x0206F250:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009664, 6, true);
            // FUN_0202D894 gets R0 = base + 8, R1 = the caller's R1 and R2 = 0. Base + 8 is also
            // what every later helper call receives through R6.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 8u;
            var tmp_5pejs1 = ctx.R4;
            var tmp_pf7qnj = (uint)(0u);
            var tmp_szg6dl = (uint)(tmp_5pejs1 + tmp_pf7qnj);
            ctx.C = (uint)tmp_szg6dl < (uint)(tmp_5pejs1);
            ctx.V = (int)((int)(tmp_5pejs1 ^ tmp_szg6dl) & (int)(tmp_pf7qnj ^ tmp_szg6dl)) < 0;
            ctx.R1 = tmp_szg6dl;
            var tmp_6hl9bq = (uint)(0u);
            ctx.N = ((int)tmp_6hl9bq) < 0;
            ctx.Z = tmp_6hl9bq == 0u;
            ctx.R2 = tmp_6hl9bq;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948, true);
            ctx.R14 = 34009693u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009692u);
            Funcs.FUN_0202D894(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009692)) return;
L_0x0206F25C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009664, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 1, true);
            // R6 = base + 8 for the first pass. Control enters at the loop test at L_0x0206F2CA,
            // so the body runs only if the two helpers disagree at the start.
            ctx.R6 = ctx.R5;
            ctx.R6 = ctx.R6 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009802, true);
            goto L_0x0206F2CA;
L_0x0206F262:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 5, true);
            // First-pass loop head. Events are polled here as well, since this block is reached
            // again on every iteration.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009698u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009698u);
            var tmp_po5nkj = ctx.R6;
            var tmp_kvo1v1 = (uint)(0u);
            var tmp_iygle3 = (uint)(tmp_po5nkj + tmp_kvo1v1);
            ctx.C = (uint)tmp_iygle3 < (uint)(tmp_po5nkj);
            ctx.V = (int)((int)(tmp_po5nkj ^ tmp_iygle3) & (int)(tmp_kvo1v1 ^ tmp_iygle3)) < 0;
            ctx.R0 = tmp_iygle3;
            // FUN_0202E19C gets R0 = base + 8, R1 = sp+16 and R2 = 8. Afterwards, the word at
            // sp+16 selects the case and the word at sp+20 is passed on as an amount.
            ctx.R1 = ctx.R13 + 16u;
            var tmp_kzf4s6 = (uint)(8u);
            ctx.N = ((int)tmp_kzf4s6) < 0;
            ctx.Z = tmp_kzf4s6 == 0u;
            ctx.R2 = tmp_kzf4s6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 34009709u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009708u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009708)) return;
L_0x0206F26C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 4, true);
            // The first word is matched against five constants by unsigned compares arranged as a
            // search tree. The order is B = 1129464660 < C = 1162690894 < A = 1279410508 < D =
            // 1413697614 < E = 1415071060. The tree tests A first, then B or D, then C or E. A
            // value matching none goes straight to the loop test without calling FUN_0202E178.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            // The constant's load is charged as a word read at 34010128. The other four constants
            // are charged at 34010132 to 34010144, in four-byte steps.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010128u);
            ctx.R1 = 1279410508u;
            var tmp_l1it9l = ctx.R0;
            var tmp_mnqsuu = ctx.R1;
            var tmp_niotmn = (uint)(tmp_l1it9l - tmp_mnqsuu);
            ctx.N = ((int)tmp_niotmn) < 0;
            ctx.Z = tmp_niotmn == 0u;
            ctx.C = (uint)tmp_l1it9l >= (uint)tmp_mnqsuu;
            ctx.V = (int)((int)(tmp_l1it9l ^ tmp_mnqsuu) & (int)(tmp_l1it9l ^ tmp_niotmn)) < 0;
            // C set with Z clear means word > A (unsigned), so only D or E can still match.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009736, true);
                goto L_0x0206F288;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 1, true);
            // C still set after the test above means the word equals A.
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009754, true);
                goto L_0x0206F29A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010132u);
            // Word < A: next it is compared with B.
            ctx.R1 = 1129464660u;
            var tmp_drfgrp = ctx.R0;
            var tmp_5i1x8w = ctx.R1;
            var tmp_damttr = (uint)(tmp_drfgrp - tmp_5i1x8w);
            ctx.N = ((int)tmp_damttr) < 0;
            ctx.Z = tmp_damttr == 0u;
            ctx.C = (uint)tmp_drfgrp >= (uint)tmp_5i1x8w;
            ctx.V = (int)((int)(tmp_drfgrp ^ tmp_5i1x8w) & (int)(tmp_drfgrp ^ tmp_damttr)) < 0;
            // B < word < A, where only C can match.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009728, true);
                goto L_0x0206F280;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 1, true);
            // The word equals B.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009784, true);
                goto L_0x0206F2B8;
            }
            // Word < B matches nothing, so control skips to the loop test.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009696, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009802, true);
            goto L_0x0206F2CA;
L_0x0206F280:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010136u);
            // Only equality with C is checked here; anything else between B and A is skipped.
            ctx.R1 = 1162690894u;
            var tmp_27npue = ctx.R0;
            var tmp_gp59xz = ctx.R1;
            var tmp_pszhj1 = (uint)(tmp_27npue - tmp_gp59xz);
            ctx.N = ((int)tmp_pszhj1) < 0;
            ctx.Z = tmp_pszhj1 == 0u;
            ctx.C = (uint)tmp_27npue >= (uint)tmp_gp59xz;
            ctx.V = (int)((int)(tmp_27npue ^ tmp_gp59xz) & (int)(tmp_27npue ^ tmp_pszhj1)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009774, true);
                goto L_0x0206F2AE;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009802, true);
            goto L_0x0206F2CA;
L_0x0206F288:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010140u);
            // Word > A: next it is compared with D.
            ctx.R1 = 1413697614u;
            var tmp_8v2ipt = ctx.R0;
            var tmp_syvpww = ctx.R1;
            var tmp_qc2zz4 = (uint)(tmp_8v2ipt - tmp_syvpww);
            ctx.N = ((int)tmp_qc2zz4) < 0;
            ctx.Z = tmp_qc2zz4 == 0u;
            ctx.C = (uint)tmp_8v2ipt >= (uint)tmp_syvpww;
            ctx.V = (int)((int)(tmp_8v2ipt ^ tmp_syvpww) & (int)(tmp_8v2ipt ^ tmp_qc2zz4)) < 0;
            // Above D, only E can match.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009746, true);
                goto L_0x0206F292;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 1, true);
            // Equal to D takes the D case. Anything between A and D matches nothing.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009764, true);
                goto L_0x0206F2A4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009802, true);
            goto L_0x0206F2CA;
L_0x0206F292:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010144u);
            ctx.R1 = 1415071060u;
            // Only Z is needed here, so N, C and V keep the values from the D compare.
            var tmp_0tn9lj = (uint)(ctx.R0 - ctx.R1);
            ctx.Z = tmp_0tn9lj == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009762, true);
                goto L_0x0206F2A2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009802, true);
            goto L_0x0206F2CA;
L_0x0206F29A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009728, 3, true);
            // A case: FUN_0206F424 gets R0 = sp+20, the address of the second word. Its R0 result
            // is not kept in this pass.
            ctx.R0 = ctx.R13 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010148, true);
            ctx.R14 = 34009761u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009760u);
            Funcs.FUN_0206F424(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009760)) return;
L_0x0206F2A0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009792, true);
            goto L_0x0206F2C0;
L_0x0206F2A2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009792, true);
            goto L_0x0206F2C0;
L_0x0206F2A4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 3, true);
            // D case: the FUN_0206F424 result for sp+20 is saved at [sp+8] and later sizes the D
            // slice.
            ctx.R0 = ctx.R13 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010148, true);
            ctx.R14 = 34009771u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009770u);
            Funcs.FUN_0206F424(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009770)) return;
L_0x0206F2AA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009792, true);
            goto L_0x0206F2C0;
L_0x0206F2AE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 3, true);
            // C case: the FUN_0206F424 result is saved at [sp+4] and later sizes the C slice.
            ctx.R0 = ctx.R13 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010148, true);
            ctx.R14 = 34009781u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009780u);
            Funcs.FUN_0206F424(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009780)) return;
L_0x0206F2B4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009792, true);
            goto L_0x0206F2C0;
L_0x0206F2B8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 3, true);
            // B case: the FUN_0206F424 result goes to R7 and falls into the shared call.
            ctx.R0 = ctx.R13 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010148, true);
            ctx.R14 = 34009791u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009790u);
            Funcs.FUN_0206F424(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009790)) return;
L_0x0206F2BE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009760, 1, true);
            ctx.R7 = ctx.R0;
L_0x0206F2C0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009792, 5, true);
            // Shared tail of the five matched cases: FUN_0202E178 gets R0 = base + 8, R1 = the
            // second word and R2 = 1. Control then falls into the loop test.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            var tmp_kib8ln = ctx.R6;
            var tmp_hezlan = (uint)(0u);
            var tmp_orlhhk = (uint)(tmp_kib8ln + tmp_hezlan);
            ctx.C = (uint)tmp_orlhhk < (uint)(tmp_kib8ln);
            ctx.V = (int)((int)(tmp_kib8ln ^ tmp_orlhhk) & (int)(tmp_hezlan ^ tmp_orlhhk)) < 0;
            ctx.R0 = tmp_orlhhk;
            var tmp_jc7xt4 = (uint)(1u);
            ctx.N = ((int)tmp_jc7xt4) < 0;
            ctx.Z = tmp_jc7xt4 == 0u;
            ctx.R2 = tmp_jc7xt4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743224, true);
            ctx.R14 = 34009803u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009802u);
            Funcs.FUN_0202E178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009802)) return;
L_0x0206F2CA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009792, 3, true);
            // Loop test: FUN_0202E10C's result is kept in R4 and compared with FUN_0202E090's
            // result; both calls are given base + 8.
            var tmp_zcsg3o = ctx.R6;
            var tmp_9hr4yr = (uint)(0u);
            var tmp_tuhkw3 = (uint)(tmp_zcsg3o + tmp_9hr4yr);
            ctx.N = ((int)tmp_tuhkw3) < 0;
            ctx.Z = tmp_tuhkw3 == 0u;
            ctx.C = (uint)tmp_tuhkw3 < (uint)(tmp_zcsg3o);
            ctx.V = (int)((int)(tmp_zcsg3o ^ tmp_tuhkw3) & (int)(tmp_9hr4yr ^ tmp_tuhkw3)) < 0;
            ctx.R0 = tmp_tuhkw3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743116, true);
            ctx.R14 = 34009809u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009808u);
            Funcs.FUN_0202E10C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009808)) return;
L_0x0206F2D0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009792, 4, true);
            ctx.R4 = ctx.R0;
            var tmp_e23ng9 = ctx.R6;
            var tmp_2nqww1 = (uint)(0u);
            var tmp_hzk5kp = (uint)(tmp_e23ng9 + tmp_2nqww1);
            ctx.N = ((int)tmp_hzk5kp) < 0;
            ctx.Z = tmp_hzk5kp == 0u;
            ctx.C = (uint)tmp_hzk5kp < (uint)(tmp_e23ng9);
            ctx.V = (int)((int)(tmp_e23ng9 ^ tmp_hzk5kp) & (int)(tmp_2nqww1 ^ tmp_hzk5kp)) < 0;
            ctx.R0 = tmp_hzk5kp;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742992, true);
            ctx.R14 = 34009817u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009816u);
            Funcs.FUN_0202E090(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009816)) return;
L_0x0206F2D8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009792, 2, true);
            // R0 becomes 1 when the two results are equal and 0 otherwise. The test that follows
            // sends 0 back to the loop body, so the pass ends only on equality.
            var tmp_mgcjo7 = (uint)(ctx.R4 - ctx.R0);
            ctx.Z = tmp_mgcjo7 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009824, true);
                goto L_0x0206F2E0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009792, 2, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009826, true);
            goto L_0x0206F2E2;
L_0x0206F2E0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 1, true);
            ctx.R0 = 0u;
L_0x0206F2E2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 2, true);
            var tmp_qgrco1 = ctx.R0;
            ctx.Z = tmp_qgrco1 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009698, true);
                goto L_0x0206F262;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 6, true);
            // After the first pass, the three recorded sizes are summed as [sp+8] + [sp+4] + R7;
            // for example, 0x40 + 0x100 + 0x20 = 0x160.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R7 + ctx.R0;
            var tmp_6pccn7 = ctx.R0;
            var tmp_no7uh4 = (uint)(0u);
            var tmp_ldawj2 = (uint)(tmp_6pccn7 - tmp_no7uh4);
            ctx.N = ((int)tmp_ldawj2) < 0;
            ctx.Z = tmp_ldawj2 == 0u;
            ctx.C = (uint)tmp_6pccn7 >= (uint)tmp_no7uh4;
            ctx.V = (int)((int)(tmp_6pccn7 ^ tmp_no7uh4) & (int)(tmp_6pccn7 ^ tmp_ldawj2)) < 0;
            // The compare against 0 is signed. A sum of 0, or one with bit 31 set such as
            // 0x80000000, takes the branch and leaves R4 = 0 without calling FUN_02026998.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009850, true);
                goto L_0x0206F2FA;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 34009847u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009846u);
            // FUN_02026998 gets the positive sum in R0. Its R0 result becomes the cursor R4 that
            // the second pass advances.
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009846)) return;
L_0x0206F2F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 2, true);
            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009852, true);
            goto L_0x0206F2FC;
L_0x0206F2FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 1, true);
            ctx.R4 = 0u;
L_0x0206F2FC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009824, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009856, 4, true);
            // The cursor start is stored at [base + 4] before the second pass moves R4, so that
            // field keeps the first address after all slices are taken. FUN_0202E128 then gets R0
            // = base + 8 and R1 = 0.
            ctx.R0 = ctx.R5;
            var tmp_zwhma5 = ctx.R0;
            var tmp_y42g6a = (uint)(8u);
            var tmp_mzimhx = (uint)(tmp_zwhma5 + tmp_y42g6a);
            ctx.C = (uint)tmp_mzimhx < (uint)(tmp_zwhma5);
            ctx.V = (int)((int)(tmp_zwhma5 ^ tmp_mzimhx) & (int)(tmp_y42g6a ^ tmp_mzimhx)) < 0;
            ctx.R0 = tmp_mzimhx;
            var tmp_g0fhh6 = (uint)(0u);
            ctx.N = ((int)tmp_g0fhh6) < 0;
            ctx.Z = tmp_g0fhh6 == 0u;
            ctx.R1 = tmp_g0fhh6;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743144, true);
            ctx.R14 = 34009865u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009864u);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009864)) return;
L_0x0206F308:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009856, 3, true);
            // Second pass: the same base + 8 goes in R6, and the pass is entered at its loop test
            // at L_0x0206F3BC.
            ctx.R6 = ctx.R5;
            ctx.R6 = ctx.R6 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F30E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009856, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009870u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009870u);
            var tmp_z10xmj = ctx.R6;
            var tmp_789tun = (uint)(0u);
            var tmp_h61myk = (uint)(tmp_z10xmj + tmp_789tun);
            ctx.C = (uint)tmp_h61myk < (uint)(tmp_z10xmj);
            ctx.V = (int)((int)(tmp_z10xmj ^ tmp_h61myk) & (int)(tmp_789tun ^ tmp_h61myk)) < 0;
            ctx.R0 = tmp_h61myk;
            ctx.R1 = ctx.R13 + 16u;
            var tmp_e0kjbq = (uint)(8u);
            ctx.N = ((int)tmp_e0kjbq) < 0;
            ctx.Z = tmp_e0kjbq == 0u;
            ctx.R2 = tmp_e0kjbq;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 34009881u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009880u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009880)) return;
L_0x0206F318:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009856, 4, true);
            // Same search tree as the first pass, though each compare computes only Z and C. The
            // matched cases now place data and store fields instead of recording sizes.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010128u);
            ctx.R1 = 1279410508u;
            var tmp_crw7l6 = ctx.R0;
            var tmp_7wht1z = ctx.R1;
            var tmp_u4q3s5 = (uint)(tmp_crw7l6 - tmp_7wht1z);
            ctx.Z = tmp_u4q3s5 == 0u;
            ctx.C = (uint)tmp_crw7l6 >= (uint)tmp_7wht1z;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009908, true);
                goto L_0x0206F334;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009926, true);
                goto L_0x0206F346;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010132u);
            ctx.R1 = 1129464660u;
            var tmp_j985r2 = ctx.R0;
            var tmp_iguvb1 = ctx.R1;
            var tmp_vaq5bd = (uint)(tmp_j985r2 - tmp_iguvb1);
            ctx.Z = tmp_vaq5bd == 0u;
            ctx.C = (uint)tmp_j985r2 >= (uint)tmp_iguvb1;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009900, true);
                goto L_0x0206F32C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010012, true);
                goto L_0x0206F39C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F32C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010136u);
            ctx.R1 = 1162690894u;
            var tmp_x9spn7 = (uint)(ctx.R0 - ctx.R1);
            ctx.Z = tmp_x9spn7 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009994, true);
                goto L_0x0206F38A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F334:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010140u);
            ctx.R1 = 1413697614u;
            var tmp_2af592 = ctx.R0;
            var tmp_7xmkt8 = ctx.R1;
            var tmp_45rmvg = (uint)(tmp_2af592 - tmp_7xmkt8);
            ctx.Z = tmp_45rmvg == 0u;
            ctx.C = (uint)tmp_2af592 >= (uint)tmp_7xmkt8;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009918, true);
                goto L_0x0206F33E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009958, true);
                goto L_0x0206F366;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F33E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009888, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34010144u);
            ctx.R1 = 1415071060u;
            var tmp_0ppw8m = (uint)(ctx.R0 - ctx.R1);
            ctx.Z = tmp_0ppw8m == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009946, true);
                goto L_0x0206F35A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F346:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 3, true);
            // A case: writes 0 to [base + 168] through the shared store at L_0x0206F34C, then
            // calls FUN_0202E178 as the first pass did.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 168u;
            ctx.R0 = 0u;
L_0x0206F34C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 6, true);
            // Events are polled at this join, which both the A and E cases enter.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34009932u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34009932u);
            // R1 holds the field address and R0 the value to store. The FUN_0202E178 call on the
            // second word follows.
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            var tmp_g2aalt = ctx.R6;
            var tmp_petujb = (uint)(0u);
            var tmp_u2srti = (uint)(tmp_g2aalt + tmp_petujb);
            ctx.C = (uint)tmp_u2srti < (uint)(tmp_g2aalt);
            ctx.V = (int)((int)(tmp_g2aalt ^ tmp_u2srti) & (int)(tmp_petujb ^ tmp_u2srti)) < 0;
            ctx.R0 = tmp_u2srti;
            var tmp_fnt81m = (uint)(1u);
            ctx.N = ((int)tmp_fnt81m) < 0;
            ctx.Z = tmp_fnt81m == 0u;
            ctx.R2 = tmp_fnt81m;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743224, true);
            ctx.R14 = 34009945u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009944u);
            Funcs.FUN_0202E178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009944)) return;
L_0x0206F358:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F35A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009920, 3, true);
            // E case: the FUN_0202E10C result for base + 8 is written to [base + 172] through the
            // shared store.
            var tmp_h3rqib = ctx.R6;
            var tmp_5dcjjv = (uint)(0u);
            var tmp_wivv8a = (uint)(tmp_h3rqib + tmp_5dcjjv);
            ctx.N = ((int)tmp_wivv8a) < 0;
            ctx.Z = tmp_wivv8a == 0u;
            ctx.C = (uint)tmp_wivv8a < (uint)(tmp_h3rqib);
            ctx.V = (int)((int)(tmp_h3rqib ^ tmp_wivv8a) & (int)(tmp_5dcjjv ^ tmp_wivv8a)) < 0;
            ctx.R0 = tmp_wivv8a;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743116, true);
            ctx.R14 = 34009953u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009952u);
            Funcs.FUN_0202E10C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009952)) return;
L_0x0206F360:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009952, 3, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 172u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009932, true);
            goto L_0x0206F34C;
L_0x0206F366:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009952, 12, true);
            // D case: the cursor R4 is stored at [base + 180], then R4 advances by the first-pass
            // size in [sp+8]. FUN_0202E19C gets R0 = base + 8, R1 = the slice start reloaded from
            // [base + 180], and R2 = the second word.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R1 = ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R1 + 180u;
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            var tmp_cpemcg = ctx.R6;
            var tmp_8rmhnw = (uint)(0u);
            var tmp_hc7wbk = (uint)(tmp_cpemcg + tmp_8rmhnw);
            ctx.N = ((int)tmp_hc7wbk) < 0;
            ctx.Z = tmp_hc7wbk == 0u;
            ctx.C = (uint)tmp_hc7wbk < (uint)(tmp_cpemcg);
            ctx.V = (int)((int)(tmp_cpemcg ^ tmp_hc7wbk) & (int)(tmp_8rmhnw ^ tmp_hc7wbk)) < 0;
            ctx.R0 = tmp_hc7wbk;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 34009983u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34009982u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34009982)) return;
L_0x0206F37E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009952, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34009984, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            // The count at [base + 184] is the second word shifted right by 5, so 96 gives 3 and
            // any remainder below 32 is dropped (100 also gives 3). The rebasing loop uses this
            // count as its number of 32-byte entries.
            ctx.R1 = ctx.R0 >> 5;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010044, true);
            goto L_0x0206F3BC;
L_0x0206F38A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009984, 9, true);
            // C case: the cursor is stored at [base + 188] and R4 advances by [sp+4]. R1 = base +
            // 188, so the shared read at L_0x0206F3B4 reloads that slice start.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 188u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R5;
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R6;
            var tmp_i0w32y = ctx.R1;
            var tmp_khbcom = (uint)(188u);
            var tmp_t1fo4c = (uint)(tmp_i0w32y + tmp_khbcom);
            ctx.N = ((int)tmp_t1fo4c) < 0;
            ctx.Z = tmp_t1fo4c == 0u;
            ctx.C = (uint)tmp_t1fo4c < (uint)(tmp_i0w32y);
            ctx.V = (int)((int)(tmp_i0w32y ^ tmp_t1fo4c) & (int)(tmp_khbcom ^ tmp_t1fo4c)) < 0;
            ctx.R1 = tmp_t1fo4c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010036, true);
            goto L_0x0206F3B4;
L_0x0206F39C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34009984, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34010016, 10, true);
            // B case: [base + 196] = second word >> 3 (64 gives 8), [base + 192] = the cursor, and
            // R4 then advances by R7.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            ctx.R1 = ctx.R0 >> 3;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 196u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 192u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R1 = ctx.R5;
            ctx.R4 = ctx.R4 + ctx.R7;
            ctx.R0 = ctx.R6;
            var tmp_2ffjmf = ctx.R1;
            var tmp_z3vx5l = (uint)(192u);
            var tmp_q3f944 = (uint)(tmp_2ffjmf + tmp_z3vx5l);
            ctx.N = ((int)tmp_q3f944) < 0;
            ctx.Z = tmp_q3f944 == 0u;
            ctx.C = (uint)tmp_q3f944 < (uint)(tmp_2ffjmf);
            ctx.V = (int)((int)(tmp_2ffjmf ^ tmp_q3f944) & (int)(tmp_z3vx5l ^ tmp_q3f944)) < 0;
            ctx.R1 = tmp_q3f944;
L_0x0206F3B4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010016, 4, true);
            // Shared read for C and B: R1 is loaded from the field just written. FUN_0202E19C gets
            // R0 = base + 8, R1 = the slice start and R2 = the second word.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 34010045u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34010044u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34010044)) return;
L_0x0206F3BC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010016, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 1, true);
            // Second-pass loop test: FUN_0202E10C's result is parked at [sp+12] because R4 is busy
            // as the cursor. It is then compared with FUN_0202E090's result, and equality ends the
            // pass.
            var tmp_jh9ptg = ctx.R6;
            var tmp_l40fgf = (uint)(0u);
            var tmp_2vrnvl = (uint)(tmp_jh9ptg + tmp_l40fgf);
            ctx.N = ((int)tmp_2vrnvl) < 0;
            ctx.Z = tmp_2vrnvl == 0u;
            ctx.C = (uint)tmp_2vrnvl < (uint)(tmp_jh9ptg);
            ctx.V = (int)((int)(tmp_jh9ptg ^ tmp_2vrnvl) & (int)(tmp_l40fgf ^ tmp_2vrnvl)) < 0;
            ctx.R0 = tmp_2vrnvl;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743116, true);
            ctx.R14 = 34010051u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34010050u);
            Funcs.FUN_0202E10C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34010050)) return;
L_0x0206F3C2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            var tmp_xdhhl0 = ctx.R6;
            var tmp_55pj18 = (uint)(0u);
            var tmp_x8kib0 = (uint)(tmp_xdhhl0 + tmp_55pj18);
            ctx.N = ((int)tmp_x8kib0) < 0;
            ctx.Z = tmp_x8kib0 == 0u;
            ctx.C = (uint)tmp_x8kib0 < (uint)(tmp_xdhhl0);
            ctx.V = (int)((int)(tmp_xdhhl0 ^ tmp_x8kib0) & (int)(tmp_55pj18 ^ tmp_x8kib0)) < 0;
            ctx.R0 = tmp_x8kib0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742992, true);
            ctx.R14 = 34010059u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34010058u);
            Funcs.FUN_0202E090(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34010058)) return;
L_0x0206F3CA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            var tmp_vlzdx6 = (uint)(ctx.R1 - ctx.R0);
            ctx.Z = tmp_vlzdx6 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010068, true);
                goto L_0x0206F3D4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 2, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010070, true);
            goto L_0x0206F3D6;
L_0x0206F3D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 1, true);
            ctx.R0 = 0u;
L_0x0206F3D6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 2, true);
            var tmp_fominm = ctx.R0;
            ctx.Z = tmp_fominm == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34009870, true);
                goto L_0x0206F30E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 2, true);
            // After the second pass, R2 is the entry index for the rebasing loop. It starts at the
            // condition, so a count of 0 processes no entries.
            ctx.R2 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010104, true);
            goto L_0x0206F3F8;
L_0x0206F3DE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010048, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34010080, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34010078u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34010078u);
            // Rebasing loop head: R1 = [base + 180], the start of the D slice, whose entries are
            // 32 bytes apart.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // Entry offset = index << 5, so index 2 reads the word at R1 + 64.
            ctx.R0 = ctx.R2 << 5;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            var tmp_u3c23f = ctx.R4;
            ctx.Z = tmp_u3c23f == 0u;
            // A zero word is left unchanged. Any other word is replaced by itself plus [base +
            // 188]; for example, 0x10 with 0x02100000 there becomes 0x02100010.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010102, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010080, 5, true);
                ctx.R3 = ctx.R5;
                ctx.R3 = ctx.R3 + 188u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                ctx.R3 = ctx.R3 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R3);
            }
L_0x0206F3F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010080, 1, true);
            ctx.R2 = ctx.R2 + 1u;
L_0x0206F3F8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010080, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(34010112, 1, true);
            // The loop continues while index < [base + 184], compared as signed. N != V means the
            // signed difference is negative; index 2 against count 3 gives -1 and loops again.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            var tmp_6u7pbf = ctx.R2;
            var tmp_fzyzg9 = ctx.R0;
            var tmp_789tc2 = (uint)(tmp_6u7pbf - tmp_fzyzg9);
            ctx.N = ((int)tmp_789tc2) < 0;
            ctx.V = (int)((int)(tmp_6u7pbf ^ tmp_fzyzg9) & (int)(tmp_6u7pbf ^ tmp_789tc2)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010078, true);
                goto L_0x0206F3DE;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010112, 3, true);
            // The caller's R2, saved at [sp] on entry. Only a zero value leads to FUN_02060398,
            // which then receives R0 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            var tmp_w7othk = ctx.R0;
            var tmp_j1sq0q = (uint)(0u);
            var tmp_hep5kf = (uint)(tmp_w7othk - tmp_j1sq0q);
            ctx.N = ((int)tmp_hep5kf) < 0;
            ctx.Z = tmp_hep5kf == 0u;
            ctx.C = (uint)tmp_w7othk >= (uint)tmp_j1sq0q;
            ctx.V = (int)((int)(tmp_w7othk ^ tmp_j1sq0q) & (int)(tmp_w7othk ^ tmp_hep5kf)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010124, true);
                goto L_0x0206F40C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34010112, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33948568, true);
            ctx.R14 = 34010125u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34010124u);
            Funcs.FUN_02060398(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34010124)) return;
L_0x0206F40C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34010112, 2, true);
            // Drops the 24-byte locals area, then pops R3 to R7 and the saved LR from the same six
            // slots the prologue filled.
            ctx.R13 = ctx.R13 + 24u;
            var pop_base = ctx.R13;
            uint pop_sp = (uint)pop_base;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(pop_sp);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(pop_sp + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(pop_sp + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(pop_sp + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(pop_sp + 16u);
            uint value = NTRModern.ARM9.Memory.Read32(pop_sp + 20u);
            // Deducts the sequential saving for the six loads, as the prologue did for the stores.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pop_sp, 6, false);
            // R13 = pop_base + 24, which equals the entry value when R13 was left unchanged across
            // the calls.
            ctx.R13 = pop_base + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1) != 0);
            // A popped LR equal to the caller's return address, ignoring bit 0, is a plain return.
            if ((value & 0xFFFFFFFE) == ret) {
                goto endFunction;
            }
            // Any other popped value that names one of this method's labels continues there, so a
            // saved LR pointing back inside the routine still runs.
            switch (value & 0xFFFFFFFEu) {
                case 34009698:
                    goto L_0x0206F262;
                case 34009728:
                    goto L_0x0206F280;
                case 34009736:
                    goto L_0x0206F288;
                case 34009746:
                    goto L_0x0206F292;
                case 34009754:
                    goto L_0x0206F29A;
                case 34009762:
                    goto L_0x0206F2A2;
                case 34009764:
                    goto L_0x0206F2A4;
                case 34009774:
                    goto L_0x0206F2AE;
                case 34009784:
                    goto L_0x0206F2B8;
                case 34009792:
                    goto L_0x0206F2C0;
                case 34009802:
                    goto L_0x0206F2CA;
                case 34009824:
                    goto L_0x0206F2E0;
                case 34009826:
                    goto L_0x0206F2E2;
                case 34009850:
                    goto L_0x0206F2FA;
                case 34009852:
                    goto L_0x0206F2FC;
                case 34009870:
                    goto L_0x0206F30E;
                case 34009900:
                    goto L_0x0206F32C;
                case 34009908:
                    goto L_0x0206F334;
                case 34009918:
                    goto L_0x0206F33E;
                case 34009926:
                    goto L_0x0206F346;
                case 34009932:
                    goto L_0x0206F34C;
                case 34009946:
                    goto L_0x0206F35A;
                case 34009958:
                    goto L_0x0206F366;
                case 34009994:
                    goto L_0x0206F38A;
                case 34010012:
                    goto L_0x0206F39C;
                case 34010036:
                    goto L_0x0206F3B4;
                case 34010044:
                    goto L_0x0206F3BC;
                case 34010068:
                    goto L_0x0206F3D4;
                case 34010070:
                    goto L_0x0206F3D6;
                case 34010078:
                    goto L_0x0206F3DE;
                case 34010102:
                    goto L_0x0206F3F6;
                case 34010104:
                    goto L_0x0206F3F8;
                case 34010124:
                    goto L_0x0206F40C;
            }
            // Values from 34009658 to 34010147 that are not labels cannot be entered and raise
            // JumpError. Unsigned subtraction makes lower addresses wrap to large numbers:
            // 34009656 - 34009658 = 0xFFFFFFFE, which fails the test. 34010148 gives exactly 490,
            // which is also outside the range.
            if ((value & 0xFFFFFFFEu) - 34009658u < 490u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F238", 34010126u, value);
            }
            // Any other value is an outside address. IndirectJump runs the code there, then
            // TailJump gets the R14 from before that jump together with ret.
            var saved_lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, value);
            LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, ret);
// Both the plain return and the path after TailJump arrive here, so the Thumb bit is set from the
// popped value either way.
endFunction:;
            // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((uint)((uint)((uint)(ctx.CPSR & (~32u))) | (uint)(((uint)(value & 1u)) << 5)), 255);
        }
    }
}
