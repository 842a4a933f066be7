/*
 * Runs one Thumb routine of the ARM9 core against a RecompContext. Registers live in ctx, memory
 * goes through Word, SignedHalfword, Read8, Read32 and Write32, and every step adds its modelled
 * cost to Scheduler.Cycles. The one method runs a prologue that builds a 48-byte frame, then a
 * fixed run of call pairs fed by halfwords from the object's table, then six counted loops over
 * index ranges, a closing call, and an epilogue that returns through the saved link word. Each
 * call is wrapped in PushActiveCall and PopActiveCall and followed by an unwinding check, and each
 * return point is also a label that the resume dispatch at entry can jump to. State passes between
 * steps in registers, not locals, so R4 to R7 must come through every callee unchanged for the
 * later steps to be right.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Pushes values from a table held by the object in R0 into setter routines, one
            /// numbered range after another. The object stays in R5 for the whole call. The table
            /// pointer is re-read from the word at object+12 before every access and never cached,
            /// so each step uses whatever that word holds after the previous setter has run. Most
            /// steps are a pair of calls. The first selects with (object, index). The second is a
            /// setter whose first argument is whatever the select call left in R0, because R0 is
            /// not reloaded between the two. Reordering or merging pairs therefore changes what
            /// each setter receives.
            /// </summary>
            public static void FUN_020B7448(RecompContext ctx) {
                // NoteEntry runs before the resume dispatch, so it is given 0x020B7448 on a
                // resumed run as well as on a fresh call.
                NoteEntry(0x020B7448);
                // The caller's return address with its Thumb bit cleared. The epilogue compares
                // the popped address against it to tell a plain return from a redirected one.
                uint entry_target = ctx.R14 & ~1u;
                // Resume dispatch. Each address is either a call's return point (the value put in
                // R14, minus its Thumb bit) or a branch or loop target. A resumed run jumps
                // straight to its label, so the prologue is skipped and the 48-byte frame at R13
                // must already be in place. Any label added below must be added to this list too,
                // or a resume aimed at it is not taken here.
                if (Recomp.HasPendingResume) {
                    // The 67 checks map one to one onto the 67 labels in the body, in address
                    // order. A resume skips the entry fetch charge, NoteBlock and the event check
                    // below. It also relies on R4 to R7 holding what they held when the run was
                    // left, because the body reads R5 as the object and R4 as the current index
                    // without reloading them.
                    if (Recomp.TakePendingResume(0x020B7454)) goto L_0x020B7454;
                    if (Recomp.TakePendingResume(0x020B745E)) goto L_0x020B745E;
                    if (Recomp.TakePendingResume(0x020B746A)) goto L_0x020B746A;
                    // 0x020B7472 is the return point of the index-19 FUN_020D0918 call, so a
                    // resume here goes straight to sign-extending R4 for FUN_020CFDA4. R4 must
                    // still hold the capped table+4 value.
                    if (Recomp.TakePendingResume(0x020B7472)) goto L_0x020B7472;
                    if (Recomp.TakePendingResume(0x020B747A)) goto L_0x020B747A;
                    if (Recomp.TakePendingResume(0x020B7488)) goto L_0x020B7488;
                    if (Recomp.TakePendingResume(0x020B7490)) goto L_0x020B7490;
                    if (Recomp.TakePendingResume(0x020B7498)) goto L_0x020B7498;
                    if (Recomp.TakePendingResume(0x020B74A4)) goto L_0x020B74A4;
                    if (Recomp.TakePendingResume(0x020B74AC)) goto L_0x020B74AC;
                    if (Recomp.TakePendingResume(0x020B74B6)) goto L_0x020B74B6;
                    if (Recomp.TakePendingResume(0x020B74BE)) goto L_0x020B74BE;
                    if (Recomp.TakePendingResume(0x020B74C8)) goto L_0x020B74C8;
                    if (Recomp.TakePendingResume(0x020B74D0)) goto L_0x020B74D0;
                    // 0x020B74DA follows the index-25 setter, which reads table+14, so a resume
                    // here goes on to the index-23 pair and then to the first range.
                    if (Recomp.TakePendingResume(0x020B74DA)) goto L_0x020B74DA;
                    if (Recomp.TakePendingResume(0x020B74E2)) goto L_0x020B74E2;
                    // 0x020B74F4 is the head of the first range. A resume here starts a pass with
                    // whatever index R4 holds, and it needs R6 = -36 and R7 = 1 as set before the
                    // loop.
                    if (Recomp.TakePendingResume(0x020B74EC)) goto L_0x020B74EC;
                    if (Recomp.TakePendingResume(0x020B74F4)) goto L_0x020B74F4;
                    if (Recomp.TakePendingResume(0x020B74FC)) goto L_0x020B74FC;
                    if (Recomp.TakePendingResume(0x020B7508)) goto L_0x020B7508;
                    if (Recomp.TakePendingResume(0x020B7510)) goto L_0x020B7510;
                    if (Recomp.TakePendingResume(0x020B7516)) goto L_0x020B7516;
                    if (Recomp.TakePendingResume(0x020B7522)) goto L_0x020B7522;
                    if (Recomp.TakePendingResume(0x020B753C)) goto L_0x020B753C;
                    if (Recomp.TakePendingResume(0x020B7542)) goto L_0x020B7542;
                    if (Recomp.TakePendingResume(0x020B754A)) goto L_0x020B754A;
                    if (Recomp.TakePendingResume(0x020B754E)) goto L_0x020B754E;
                    if (Recomp.TakePendingResume(0x020B7556)) goto L_0x020B7556;
                    // 0x020B7558 is where both paths of the second range meet. R1 already holds 1
                    // or 0 for FUN_020D0674 when control arrives here.
                    if (Recomp.TakePendingResume(0x020B7558)) goto L_0x020B7558;
                    if (Recomp.TakePendingResume(0x020B755C)) goto L_0x020B755C;
                    if (Recomp.TakePendingResume(0x020B7568)) goto L_0x020B7568;
                    if (Recomp.TakePendingResume(0x020B758E)) goto L_0x020B758E;
                    if (Recomp.TakePendingResume(0x020B7596)) goto L_0x020B7596;
                    if (Recomp.TakePendingResume(0x020B759E)) goto L_0x020B759E;
                    if (Recomp.TakePendingResume(0x020B75A0)) goto L_0x020B75A0;
                    if (Recomp.TakePendingResume(0x020B75A4)) goto L_0x020B75A4;
                    if (Recomp.TakePendingResume(0x020B75D0)) goto L_0x020B75D0;
                    if (Recomp.TakePendingResume(0x020B75E0)) goto L_0x020B75E0;
                    if (Recomp.TakePendingResume(0x020B75F2)) goto L_0x020B75F2;
                    if (Recomp.TakePendingResume(0x020B75FA)) goto L_0x020B75FA;
                    if (Recomp.TakePendingResume(0x020B7602)) goto L_0x020B7602;
                    if (Recomp.TakePendingResume(0x020B7608)) goto L_0x020B7608;
                    if (Recomp.TakePendingResume(0x020B7610)) goto L_0x020B7610;
                    if (Recomp.TakePendingResume(0x020B7612)) goto L_0x020B7612;
                    if (Recomp.TakePendingResume(0x020B7616)) goto L_0x020B7616;
                    // 0x020B7618 is the mode-3 test. A resume here compares whatever R0 holds
                    // against 3.
                    if (Recomp.TakePendingResume(0x020B7618)) goto L_0x020B7618;
                    if (Recomp.TakePendingResume(0x020B7624)) goto L_0x020B7624;
                    if (Recomp.TakePendingResume(0x020B762C)) goto L_0x020B762C;
                    if (Recomp.TakePendingResume(0x020B7634)) goto L_0x020B7634;
                    if (Recomp.TakePendingResume(0x020B763A)) goto L_0x020B763A;
                    if (Recomp.TakePendingResume(0x020B7642)) goto L_0x020B7642;
                    if (Recomp.TakePendingResume(0x020B7646)) goto L_0x020B7646;
                    // 0x020B7654 is the return point of the flag-0 FUN_020D051C call. It is also
                    // the target that modes 2 and 3 jump to after FUN_020D04D0. Either way, the
                    // next step is the fourth range's index increment.
                    if (Recomp.TakePendingResume(0x020B764E)) goto L_0x020B764E;
                    if (Recomp.TakePendingResume(0x020B7654)) goto L_0x020B7654;
                    if (Recomp.TakePendingResume(0x020B765C)) goto L_0x020B765C;
                    if (Recomp.TakePendingResume(0x020B7672)) goto L_0x020B7672;
                    if (Recomp.TakePendingResume(0x020B7674)) goto L_0x020B7674;
                    if (Recomp.TakePendingResume(0x020B767C)) goto L_0x020B767C;
                    if (Recomp.TakePendingResume(0x020B767E)) goto L_0x020B767E;
                    if (Recomp.TakePendingResume(0x020B7686)) goto L_0x020B7686;
                    if (Recomp.TakePendingResume(0x020B768E)) goto L_0x020B768E;
                    if (Recomp.TakePendingResume(0x020B76A4)) goto L_0x020B76A4;
                    if (Recomp.TakePendingResume(0x020B76A6)) goto L_0x020B76A6;
                    if (Recomp.TakePendingResume(0x020B76AE)) goto L_0x020B76AE;
                    if (Recomp.TakePendingResume(0x020B76B0)) goto L_0x020B76B0;
                    if (Recomp.TakePendingResume(0x020B76B8)) goto L_0x020B76B8;
                    // If HasPendingResume is set but no check matches, control falls through to
                    // the full prologue, as on a fresh call.
                    if (Recomp.TakePendingResume(0x020B76C4)) goto L_0x020B76C4;
                }
                // Fetch cost is charged per 32-byte line. Every base here is a multiple of 0x20,
                // so a straight run that crosses a line boundary is charged in two parts, one per
                // line.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7440, 6, true);
                // NoteBlock and the event check appear together at entry and at 0x020B74F4,
                // 0x020B7522, 0x020B7568, 0x020B75D0, 0x020B7612, 0x020B765C and 0x020B768E. Each
                // of those seven labels is reached by a goto that jumps backwards. No other label
                // is noted.
                NoteBlock(ctx, 0x020B7448);
                // Events are checked on entry and again at each loop head. Long passes through the
                // ranges can then let scheduled events fire between iterations, not only once per
                // call.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B7448);
                // The entry R13 is copied once so that the five stores and the first stack-pointer
                // update all use one base.
                uint FUN_020B7448_r13 = ctx.R13;
                // R4-R7 and LR are saved as five words from R13-20 up to R13-4, lowest register at
                // the lowest address. The epilogue reads them back in the same layout.
                uint FUN_020B7448_addr = FUN_020B7448_r13 - 20;
                // Worked example: with R13 = 0x1000 on entry, R4 goes to 0x0FEC, R7 to 0x0FF8 and
                // the link word to 0x0FFC. After both subtractions R13 is 0x0FD0, so [SP] is
                // 0x0FD0 and the buffer runs from 0x0FDC to 0x0FEB, just below the saved R4.
                Write32(FUN_020B7448_addr, ctx.R4);
                Write32(FUN_020B7448_addr + 4, ctx.R5);
                Write32(FUN_020B7448_addr + 8, ctx.R6);
                Write32(FUN_020B7448_addr + 12, ctx.R7);
                // R14 is stored as it arrived, with bit 0 kept, because JumpCycles and WriteCPSR
                // in the epilogue read that bit from the popped word.
                Write32(FUN_020B7448_addr + 16, ctx.R14);
                // The library's saving for five consecutive word stores is taken off the count.
                // The epilogue does the same for the five loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_020B7448_addr, 5, true);
                // R13 moves only after all five stores, so each store is addressed from the entry
                // value and none depends on the new stack pointer.
                ctx.R13 = FUN_020B7448_r13 - 20;
                // 28 bytes of locals, for a 48-byte frame in all. [SP], [SP+4] and [SP+8] hold the
                // offsets used by the fourth range. SP+12 to SP+27 is the buffer.
                ctx.R13 = ctx.R13 - 28;
                // R0 goes to R5 through an add of zero, which also sets the flags. R0 itself still
                // holds the object, so the index-20 call below receives it without a reload.
                uint FUN_020B7448_adds_t0 = ctx.R0;
                uint FUN_020B7448_adds_t1 = 0;
                uint FUN_020B7448_adds_result = FUN_020B7448_adds_t0 + FUN_020B7448_adds_t1;
                // Adding zero can never carry or overflow, so C and V always come out false here.
                ctx.C = FUN_020B7448_adds_result < FUN_020B7448_adds_t0;
                ctx.V = (int)((FUN_020B7448_adds_t0 ^ FUN_020B7448_adds_result) & (FUN_020B7448_adds_t1 ^ FUN_020B7448_adds_result)) < 0;
                // From here on R5 is the only copy of the object. Every later step reads it after
                // a call, so the body relies on each callee leaving R5 unchanged.
                ctx.R5 = FUN_020B7448_adds_result;
                // Each constant load sets N and Z from its value and leaves C and V alone. After
                // 20, N and Z are both false, and C and V stay false from the add above.
                uint FUN_020B7448_t0 = 20;
                ctx.N = (int)FUN_020B7448_t0 < 0;
                ctx.Z = FUN_020B7448_t0 == 0;
                // Index 20 is selected first. The setter after it takes the signed halfword at
                // table+6.
                ctx.R1 = FUN_020B7448_t0;
                // The branch to the callee is charged before the call, so the callee's own costs
                // are added after it. The fetch after the return is charged at the label that
                // follows.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                // R14 gets the return address with bit 0 set, which marks a Thumb return.
                // PushActiveCall and the resume labels use the address without that bit.
                ctx.R14 = 0x020B7454u + 1;
                // The return point pushed here is the same address that the unwinding check and
                // the resume list use for this call. All three must change together if the call
                // moves.
                Recomp.PushActiveCall(0x020B7454);
                Funcs.FUN_020D0918(ctx);
                // PopActiveCall runs as soon as the callee returns and before IsUnwinding is read.
                // The active-call stack is back at this function's depth whether or not unwinding
                // is under way.
                Recomp.PopActiveCall();
                // While unwinding, this returns at once unless TryResumeAt accepts this call's
                // return point. In that case execution carries on at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7454)) return;
                // Reached after the index-20 call returns, or directly by a resume. The fetch
                // charge that follows covers five halfwords, 0x020B7454 up to 0x020B745E.
                L_0x020B7454:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7440, 5, true);
                // The table pointer is fetched fresh from object+12 after the call. A callee that
                // rewrites that word therefore changes which table the index-20 setter reads.
                ctx.R2 = Word(ctx.R5 + 12);
                uint FUN_020B7448_t2 = 6;
                ctx.N = (int)FUN_020B7448_t2 < 0;
                ctx.Z = FUN_020B7448_t2 == 0;
                ctx.R1 = FUN_020B7448_t2;
                // Table fields are read as signed halfwords, so every comparison on them below is
                // signed.
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                // Worked example: if table+6 holds 0xFFFE, R1 is 0xFFFFFFFE, that is -2, when
                // FUN_020CFDA4 is called. R0 is still FUN_020D0918's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
                ctx.R14 = 0x020B745Eu + 1;
                Recomp.PushActiveCall(0x020B745E);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B745E)) return;
                L_0x020B745E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7440, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7460, 4, true);
                ctx.R1 = Word(ctx.R5 + 12);
                // R0 is overwritten with the offset 4, so FUN_020CFDA4's result is dropped here.
                ctx.R0 = 4;
                // table+4 is capped at 3. A value above 3 becomes 3, and 3 or less passes
                // unchanged, negatives included. For example 7 becomes 3 and -2 stays -2.
                ctx.R4 = SignedHalfword(ctx.R1 + ctx.R0);
                // This compare does not update C. The branch below reads only N, Z and V.
                uint FUN_020B7448_cmp0 = ctx.R4;
                uint FUN_020B7448_cmp1 = 3;
                uint FUN_020B7448_cmp_result = FUN_020B7448_cmp0 - FUN_020B7448_cmp1;
                ctx.N = (int)FUN_020B7448_cmp_result < 0;
                ctx.Z = FUN_020B7448_cmp_result == 0;
                ctx.V = (int)((FUN_020B7448_cmp0 ^ FUN_020B7448_cmp1) & (FUN_020B7448_cmp0 ^ FUN_020B7448_cmp_result)) < 0;
                // Z || N != V is signed "less than or equal", so only a value above 3 reaches the
                // else branch.
                if (ctx.Z || ctx.N != ctx.V) {
                    // The taken branch is charged as a jump to 0x020B746A. The other path charges
                    // the one halfword of the clamp instead and no jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B746A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7460, 1, true);
                    // Worked example: table+4 = 5 gives 5 - 3 = 2, so N, Z and V are all false,
                    // the branch is not taken and R4 becomes 3. table+4 = 3 gives Z true, so the
                    // branch is taken and R4 stays 3.
                    ctx.R4 = 3;
                }
                // Both clamp paths meet here, with R4 holding any negative halfword or a value
                // from 0 to 3.
                L_0x020B746A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7460, 4, true);
                // R0 still holds the offset 4 from the load above, so it must be reset to the
                // object before the index-19 call.
                uint FUN_020B7448_adds_t0_2 = ctx.R5;
                uint FUN_020B7448_adds_t1_2 = 0;
                uint FUN_020B7448_adds_result_2 = FUN_020B7448_adds_t0_2 + FUN_020B7448_adds_t1_2;
                ctx.C = FUN_020B7448_adds_result_2 < FUN_020B7448_adds_t0_2;
                ctx.V = (int)((FUN_020B7448_adds_t0_2 ^ FUN_020B7448_adds_result_2) & (FUN_020B7448_adds_t1_2 ^ FUN_020B7448_adds_result_2)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_2;
                uint FUN_020B7448_t3 = 19;
                ctx.N = (int)FUN_020B7448_t3 < 0;
                ctx.Z = FUN_020B7448_t3 == 0;
                // R4, holding the capped value, is not an argument of this call. It is read again
                // only after the call returns, so it must come through FUN_020D0918 unchanged.
                ctx.R1 = FUN_020B7448_t3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B7472u + 1;
                Recomp.PushActiveCall(0x020B7472);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7472)) return;
                L_0x020B7472:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7460, 4, true);
                // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword. For
                // a value read as a signed halfword and capped at 3, this leaves it as it was.
                ctx.R1 = ctx.R4 << 16;
                // The arithmetic shift also sets C from bit 15 of the shifted word, the last bit
                // shifted out. No branch in this method reads C.
                uint FUN_020B7448_asr_1 = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)FUN_020B7448_asr_1 < 0;
                ctx.Z = FUN_020B7448_asr_1 == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = FUN_020B7448_asr_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
                ctx.R14 = 0x020B747Au + 1;
                Recomp.PushActiveCall(0x020B747A);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B747A)) return;
                // The buffer part starts here. It charges three halfwords in the 0x020B7460 line
                // and four in the 0x020B7480 line.
                L_0x020B747A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7460, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7480, 4, true);
                // R7 points at the local buffer at SP+12, which runs up to the saved registers at
                // SP+28. The buffer is passed with the halfword at table+0 to FUN_02035AE4, and
                // then alone to FUN_020750A0.
                ctx.R7 = ctx.R13 + 12;
                // The table is fetched again, separate from the table+4 load, because FUN_020D0918
                // and FUN_020CFDA4 ran in between.
                ctx.R1 = Word(ctx.R5 + 12);
                // R6 = 0 is the offset for both reads of table+0 in this part. The first range
                // replaces it.
                ctx.R6 = 0;
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
                uint FUN_020B7448_adds_t0_3 = ctx.R7;
                uint FUN_020B7448_adds_t1_3 = 0;
                uint FUN_020B7448_adds_result_3 = FUN_020B7448_adds_t0_3 + FUN_020B7448_adds_t1_3;
                ctx.N = (int)FUN_020B7448_adds_result_3 < 0;
                ctx.Z = FUN_020B7448_adds_result_3 == 0;
                ctx.C = FUN_020B7448_adds_result_3 < FUN_020B7448_adds_t0_3;
                ctx.V = (int)((FUN_020B7448_adds_t0_3 ^ FUN_020B7448_adds_result_3) & (FUN_020B7448_adds_t1_3 ^ FUN_020B7448_adds_result_3)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_3;
                // FUN_02035AE4 gets the buffer address in R0 and the table+0 halfword in R1. R7
                // keeps the buffer address so it can be passed again to FUN_020750A0 after the
                // index-21 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
                ctx.R14 = 0x020B7488u + 1;
                Recomp.PushActiveCall(0x020B7488);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7488)) return;
                L_0x020B7488:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7480, 4, true);
                // R0 is reset to the object after FUN_02035AE4 returns. Index 21 goes to
                // FUN_020D0924, a different routine from the FUN_020D0918 and FUN_020D090C used
                // for the other indices.
                uint FUN_020B7448_adds_t0_4 = ctx.R5;
                uint FUN_020B7448_adds_t1_4 = 0;
                uint FUN_020B7448_adds_result_4 = FUN_020B7448_adds_t0_4 + FUN_020B7448_adds_t1_4;
                ctx.C = FUN_020B7448_adds_result_4 < FUN_020B7448_adds_t0_4;
                ctx.V = (int)((FUN_020B7448_adds_t0_4 ^ FUN_020B7448_adds_result_4) & (FUN_020B7448_adds_t1_4 ^ FUN_020B7448_adds_result_4)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_4;
                uint FUN_020B7448_t4 = 21;
                ctx.N = (int)FUN_020B7448_t4 < 0;
                ctx.Z = FUN_020B7448_t4 == 0;
                ctx.R1 = FUN_020B7448_t4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
                ctx.R14 = 0x020B7490u + 1;
                Recomp.PushActiveCall(0x020B7490);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7490)) return;
                L_0x020B7490:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7480, 4, true);
                // The result of FUN_020D0924(object, 21) is kept in R4 across the buffer call. It
                // becomes the first argument of FUN_020CFEEC. The second argument is table+0
                // again, and the third is FUN_020750A0's result.
                ctx.R4 = ctx.R0;
                // R0 is set back to the buffer address because it held FUN_020D0924's result,
                // which has just been moved to R4.
                uint FUN_020B7448_adds_t0_5 = ctx.R7;
                uint FUN_020B7448_adds_t1_5 = 0;
                uint FUN_020B7448_adds_result_5 = FUN_020B7448_adds_t0_5 + FUN_020B7448_adds_t1_5;
                ctx.N = (int)FUN_020B7448_adds_result_5 < 0;
                ctx.Z = FUN_020B7448_adds_result_5 == 0;
                ctx.C = FUN_020B7448_adds_result_5 < FUN_020B7448_adds_t0_5;
                ctx.V = (int)((FUN_020B7448_adds_t0_5 ^ FUN_020B7448_adds_result_5) & (FUN_020B7448_adds_t1_5 ^ FUN_020B7448_adds_result_5)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0, true);
                ctx.R14 = 0x020B7498u + 1;
                Recomp.PushActiveCall(0x020B7498);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7498)) return;
                L_0x020B7498:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7480, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74A0, 2, true);
                // Order matters here. FUN_020750A0's result is copied to R2 before R0 is loaded
                // from R4, or it would be lost.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R2 = ctx.R0;
                // With R6 still 0 from above, this reads table+0 again through the freshly loaded
                // pointer. Any change the intervening calls made to object+12 or to that halfword
                // is picked up.
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
                uint FUN_020B7448_adds_t0_6 = ctx.R4;
                uint FUN_020B7448_adds_t1_6 = 0;
                uint FUN_020B7448_adds_result_6 = FUN_020B7448_adds_t0_6 + FUN_020B7448_adds_t1_6;
                ctx.N = (int)FUN_020B7448_adds_result_6 < 0;
                ctx.Z = FUN_020B7448_adds_result_6 == 0;
                ctx.C = FUN_020B7448_adds_result_6 < FUN_020B7448_adds_t0_6;
                ctx.V = (int)((FUN_020B7448_adds_t0_6 ^ FUN_020B7448_adds_result_6) & (FUN_020B7448_adds_t1_6 ^ FUN_020B7448_adds_result_6)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEEC, true);
                ctx.R14 = 0x020B74A4u + 1;
                Recomp.PushActiveCall(0x020B74A4);
                // R0 is the FUN_020D0924 result, R1 the table+0 halfword and R2 the FUN_020750A0
                // result.
                Funcs.FUN_020CFEEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74A4)) return;
                L_0x020B74A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74A0, 4, true);
                // R0 is set to the object for the index-22 call. The fixed block for indices 22 to
                // 25 uses FUN_020D090C then FUN_020D04F4, the same pair the first range uses.
                uint FUN_020B7448_adds_t0_7 = ctx.R5;
                uint FUN_020B7448_adds_t1_7 = 0;
                uint FUN_020B7448_adds_result_7 = FUN_020B7448_adds_t0_7 + FUN_020B7448_adds_t1_7;
                ctx.C = FUN_020B7448_adds_result_7 < FUN_020B7448_adds_t0_7;
                ctx.V = (int)((FUN_020B7448_adds_t0_7 ^ FUN_020B7448_adds_result_7) & (FUN_020B7448_adds_t1_7 ^ FUN_020B7448_adds_result_7)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_7;
                // The index order and the table offset order differ: 22 reads +8, 24 reads +12, 25
                // reads +14, and 23 reads +10. Keep each index with its offset when moving these
                // pairs.
                uint FUN_020B7448_t5 = 22;
                ctx.N = (int)FUN_020B7448_t5 < 0;
                ctx.Z = FUN_020B7448_t5 == 0;
                ctx.R1 = FUN_020B7448_t5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B74ACu + 1;
                Recomp.PushActiveCall(0x020B74AC);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74AC)) return;
                L_0x020B74AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74A0, 5, true);
                ctx.R2 = Word(ctx.R5 + 12);
                uint FUN_020B7448_t6 = 8;
                ctx.N = (int)FUN_020B7448_t6 < 0;
                ctx.Z = FUN_020B7448_t6 == 0;
                ctx.R1 = FUN_020B7448_t6;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B74B6u + 1;
                Recomp.PushActiveCall(0x020B74B6);
                // FUN_020D04F4 always follows a FUN_020D090C call, here, in the first range and in
                // modes 2 and 3. Its R0 is what that call returned, and its R1 here is the
                // halfword at table+8.
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74B6)) return;
                L_0x020B74B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74A0, 4, true);
                uint FUN_020B7448_adds_t0_8 = ctx.R5;
                uint FUN_020B7448_adds_t1_8 = 0;
                uint FUN_020B7448_adds_result_8 = FUN_020B7448_adds_t0_8 + FUN_020B7448_adds_t1_8;
                ctx.C = FUN_020B7448_adds_result_8 < FUN_020B7448_adds_t0_8;
                ctx.V = (int)((FUN_020B7448_adds_t0_8 ^ FUN_020B7448_adds_result_8) & (FUN_020B7448_adds_t1_8 ^ FUN_020B7448_adds_result_8)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_8;
                uint FUN_020B7448_t7 = 24;
                ctx.N = (int)FUN_020B7448_t7 < 0;
                ctx.Z = FUN_020B7448_t7 == 0;
                ctx.R1 = FUN_020B7448_t7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B74BEu + 1;
                Recomp.PushActiveCall(0x020B74BE);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74BE)) return;
                L_0x020B74BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74A0, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74C0, 4, true);
                ctx.R2 = Word(ctx.R5 + 12);
                uint FUN_020B7448_t8 = 12;
                ctx.N = (int)FUN_020B7448_t8 < 0;
                ctx.Z = FUN_020B7448_t8 == 0;
                ctx.R1 = FUN_020B7448_t8;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B74C8u + 1;
                Recomp.PushActiveCall(0x020B74C8);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74C8)) return;
                L_0x020B74C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74C0, 4, true);
                uint FUN_020B7448_adds_t0_9 = ctx.R5;
                uint FUN_020B7448_adds_t1_9 = 0;
                uint FUN_020B7448_adds_result_9 = FUN_020B7448_adds_t0_9 + FUN_020B7448_adds_t1_9;
                ctx.C = FUN_020B7448_adds_result_9 < FUN_020B7448_adds_t0_9;
                ctx.V = (int)((FUN_020B7448_adds_t0_9 ^ FUN_020B7448_adds_result_9) & (FUN_020B7448_adds_t1_9 ^ FUN_020B7448_adds_result_9)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_9;
                uint FUN_020B7448_t9 = 25;
                ctx.N = (int)FUN_020B7448_t9 < 0;
                ctx.Z = FUN_020B7448_t9 == 0;
                ctx.R1 = FUN_020B7448_t9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B74D0u + 1;
                Recomp.PushActiveCall(0x020B74D0);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74D0)) return;
                L_0x020B74D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74C0, 5, true);
                ctx.R2 = Word(ctx.R5 + 12);
                uint FUN_020B7448_t10 = 14;
                ctx.N = (int)FUN_020B7448_t10 < 0;
                ctx.Z = FUN_020B7448_t10 == 0;
                ctx.R1 = FUN_020B7448_t10;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B74DAu + 1;
                Recomp.PushActiveCall(0x020B74DA);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74DA)) return;
                L_0x020B74DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74C0, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74E0, 1, true);
                uint FUN_020B7448_adds_t0_10 = ctx.R5;
                uint FUN_020B7448_adds_t1_10 = 0;
                uint FUN_020B7448_adds_result_10 = FUN_020B7448_adds_t0_10 + FUN_020B7448_adds_t1_10;
                ctx.C = FUN_020B7448_adds_result_10 < FUN_020B7448_adds_t0_10;
                ctx.V = (int)((FUN_020B7448_adds_t0_10 ^ FUN_020B7448_adds_result_10) & (FUN_020B7448_adds_t1_10 ^ FUN_020B7448_adds_result_10)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_10;
                uint FUN_020B7448_t11 = 23;
                ctx.N = (int)FUN_020B7448_t11 < 0;
                ctx.Z = FUN_020B7448_t11 == 0;
                ctx.R1 = FUN_020B7448_t11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B74E2u + 1;
                Recomp.PushActiveCall(0x020B74E2);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74E2)) return;
                L_0x020B74E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74E0, 5, true);
                ctx.R2 = Word(ctx.R5 + 12);
                uint FUN_020B7448_t12 = 10;
                ctx.N = (int)FUN_020B7448_t12 < 0;
                ctx.Z = FUN_020B7448_t12 == 0;
                ctx.R1 = FUN_020B7448_t12;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B74ECu + 1;
                Recomp.PushActiveCall(0x020B74EC);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74EC)) return;
                L_0x020B74EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74E0, 4, true);
                // First range, indices 26 to 31. R6 = 1 - 37 = -36, so index i reads table + 2*i -
                // 36. Index 26 reads +16 and index 31 reads +26. R7 = 1 is the flag passed to
                // FUN_020D051C on every pass.
                ctx.R6 = 1;
                ctx.R4 = 26;
                ctx.R7 = 1;
                // Worked example: as a uint, 1 - 37 is 0xFFFFFFDC. Adding it to table + 2*index
                // wraps modulo 2^32, so index 27 with a table at 0x2000 reads 0x2000 + 54 - 36 =
                // 0x2012.
                ctx.R6 = ctx.R6 - 37;
                L_0x020B74F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74E0, 4, true);
                // The head is noted and events are checked on every pass, the first included,
                // before the select call.
                NoteBlock(ctx, 0x020B74F4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B74F4);
                // R0 is reset to the object at the head of each pass, because the call that ended
                // the previous pass or block left its own R0.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_11 = ctx.R4;
                uint FUN_020B7448_adds_t1_11 = 0;
                uint FUN_020B7448_adds_result_11 = FUN_020B7448_adds_t0_11 + FUN_020B7448_adds_t1_11;
                ctx.N = (int)FUN_020B7448_adds_result_11 < 0;
                ctx.Z = FUN_020B7448_adds_result_11 == 0;
                ctx.C = FUN_020B7448_adds_result_11 < FUN_020B7448_adds_t0_11;
                ctx.V = (int)((FUN_020B7448_adds_t0_11 ^ FUN_020B7448_adds_result_11) & (FUN_020B7448_adds_t1_11 ^ FUN_020B7448_adds_result_11)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B74FCu + 1;
                Recomp.PushActiveCall(0x020B74FC);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B74FC)) return;
                L_0x020B74FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B74E0, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7500, 4, true);
                // The table pointer is reloaded after the select call, so R6's fixed -36 is added
                // to the current table + 2*index.
                ctx.R2 = Word(ctx.R5 + 12);
                ctx.R1 = ctx.R4 << 1;
                uint FUN_020B7448_adds_t0_12 = ctx.R2;
                uint FUN_020B7448_adds_t1_12 = ctx.R1;
                uint FUN_020B7448_adds_result_12 = FUN_020B7448_adds_t0_12 + FUN_020B7448_adds_t1_12;
                ctx.N = (int)FUN_020B7448_adds_result_12 < 0;
                ctx.Z = FUN_020B7448_adds_result_12 == 0;
                ctx.C = FUN_020B7448_adds_result_12 < FUN_020B7448_adds_t0_12;
                ctx.V = (int)((FUN_020B7448_adds_t0_12 ^ FUN_020B7448_adds_result_12) & (FUN_020B7448_adds_t1_12 ^ FUN_020B7448_adds_result_12)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_12;
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B7508u + 1;
                Recomp.PushActiveCall(0x020B7508);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7508)) return;
                L_0x020B7508:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7500, 4, true);
                // The index is selected a second time because FUN_020D051C takes its first
                // argument from the select call just before it. Reusing R0 from FUN_020D04F4 would
                // not give the same thing.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_13 = ctx.R4;
                uint FUN_020B7448_adds_t1_13 = 0;
                uint FUN_020B7448_adds_result_13 = FUN_020B7448_adds_t0_13 + FUN_020B7448_adds_t1_13;
                ctx.N = (int)FUN_020B7448_adds_result_13 < 0;
                ctx.Z = FUN_020B7448_adds_result_13 == 0;
                ctx.C = FUN_020B7448_adds_result_13 < FUN_020B7448_adds_t0_13;
                ctx.V = (int)((FUN_020B7448_adds_t0_13 ^ FUN_020B7448_adds_result_13) & (FUN_020B7448_adds_t1_13 ^ FUN_020B7448_adds_result_13)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7510u + 1;
                Recomp.PushActiveCall(0x020B7510);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7510)) return;
                L_0x020B7510:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7500, 3, true);
                // R7 holds 1 through this whole range and is copied into R1 by an add of zero. R0
                // is left as the second FUN_020D090C call returned it.
                uint FUN_020B7448_adds_t0_14 = ctx.R7;
                uint FUN_020B7448_adds_t1_14 = 0;
                uint FUN_020B7448_adds_result_14 = FUN_020B7448_adds_t0_14 + FUN_020B7448_adds_t1_14;
                ctx.N = (int)FUN_020B7448_adds_result_14 < 0;
                ctx.Z = FUN_020B7448_adds_result_14 == 0;
                ctx.C = FUN_020B7448_adds_result_14 < FUN_020B7448_adds_t0_14;
                ctx.V = (int)((FUN_020B7448_adds_t0_14 ^ FUN_020B7448_adds_result_14) & (FUN_020B7448_adds_t1_14 ^ FUN_020B7448_adds_result_14)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
                ctx.R14 = 0x020B7516u + 1;
                Recomp.PushActiveCall(0x020B7516);
                // FUN_020D051C gets R1 = 1 from this range and from modes 2 and 3. It gets R1 = 0
                // only from the flag-0 block of the fourth range.
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7516)) return;
                L_0x020B7516:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7500, 3, true);
                // Loop tests are signed "less than or equal" on the incremented index. This one
                // makes six passes, 26 through 31.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_2 = ctx.R4;
                uint FUN_020B7448_cmp1_2 = 31;
                uint FUN_020B7448_cmp_result_2 = FUN_020B7448_cmp0_2 - FUN_020B7448_cmp1_2;
                ctx.N = (int)FUN_020B7448_cmp_result_2 < 0;
                ctx.Z = FUN_020B7448_cmp_result_2 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_2 ^ FUN_020B7448_cmp1_2) & (FUN_020B7448_cmp0_2 ^ FUN_020B7448_cmp_result_2)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B74F4, true);
                    goto L_0x020B74F4;
                }
                // The exit path charges two halfwords in the 0x020B7500 line and one in the
                // 0x020B7520 line before the second range starts.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7500, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7520, 1, true);
                // Second range, indices 32 to 35. Index i reads table + 2*(i-32) + 28, so 32 reads
                // +28 and 35 reads +34. R7 = 32 - 33 = -1 is the value tested against.
                ctx.R4 = 32;
                ctx.R7 = ctx.R4;
                ctx.R7 = ctx.R7 - 33;
                L_0x020B7522:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7520, 9, true);
                NoteBlock(ctx, 0x020B7522);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B7522);
                // Worked example: index 34 gives (34 - 32) * 2 = 4. With the table at 0x2000 the
                // slot is read from 0x2000 + 4 + 28 = 0x2020, which is table+32.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 32;
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = 28;
                // The slot value is read into R6 before any call and kept there. FUN_020D0680
                // therefore gets the value as read at the head of the pass, even if the select
                // call changes the table.
                ctx.R6 = SignedHalfword(ctx.R1 + ctx.R0);
                // SignedHalfword turns 0xFFFF into 0xFFFFFFFF, so it matches R7 = -1 exactly. A -1
                // slot skips FUN_020D0680 and sends only flag 0 to FUN_020D0674. Any other value
                // is passed to FUN_020D0680 first and then flag 1.
                uint FUN_020B7448_test_1 = ctx.R6 - ctx.R7;
                ctx.Z = FUN_020B7448_test_1 == 0;
                // Only Z is computed for this test, from R6 - R7. The branch needs nothing else.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B754E, true);
                    goto L_0x020B754E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7520, 4, true);
                // Both paths begin with FUN_020D08F4(object, index). The value path calls it a
                // second time before FUN_020D0674, so each setter gets R0 from its own select
                // call.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_15 = ctx.R4;
                uint FUN_020B7448_adds_t1_15 = 0;
                uint FUN_020B7448_adds_result_15 = FUN_020B7448_adds_t0_15 + FUN_020B7448_adds_t1_15;
                ctx.N = (int)FUN_020B7448_adds_result_15 < 0;
                ctx.Z = FUN_020B7448_adds_result_15 == 0;
                ctx.C = FUN_020B7448_adds_result_15 < FUN_020B7448_adds_t0_15;
                ctx.V = (int)((FUN_020B7448_adds_t0_15 ^ FUN_020B7448_adds_result_15) & (FUN_020B7448_adds_t1_15 ^ FUN_020B7448_adds_result_15)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_15;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B753Cu + 1;
                Recomp.PushActiveCall(0x020B753C);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B753C)) return;
                L_0x020B753C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7520, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 1, true);
                // FUN_020D0680 gets R0 from FUN_020D08F4 and R1 = the slot value. The add of zero
                // only copies R6 and sets flags.
                uint FUN_020B7448_adds_t0_16 = ctx.R6;
                uint FUN_020B7448_adds_t1_16 = 0;
                uint FUN_020B7448_adds_result_16 = FUN_020B7448_adds_t0_16 + FUN_020B7448_adds_t1_16;
                ctx.N = (int)FUN_020B7448_adds_result_16 < 0;
                ctx.Z = FUN_020B7448_adds_result_16 == 0;
                ctx.C = FUN_020B7448_adds_result_16 < FUN_020B7448_adds_t0_16;
                ctx.V = (int)((FUN_020B7448_adds_t0_16 ^ FUN_020B7448_adds_result_16) & (FUN_020B7448_adds_t1_16 ^ FUN_020B7448_adds_result_16)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0680, true);
                ctx.R14 = 0x020B7542u + 1;
                Recomp.PushActiveCall(0x020B7542);
                Funcs.FUN_020D0680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7542)) return;
                L_0x020B7542:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_17 = ctx.R4;
                uint FUN_020B7448_adds_t1_17 = 0;
                uint FUN_020B7448_adds_result_17 = FUN_020B7448_adds_t0_17 + FUN_020B7448_adds_t1_17;
                ctx.N = (int)FUN_020B7448_adds_result_17 < 0;
                ctx.Z = FUN_020B7448_adds_result_17 == 0;
                ctx.C = FUN_020B7448_adds_result_17 < FUN_020B7448_adds_t0_17;
                ctx.V = (int)((FUN_020B7448_adds_t0_17 ^ FUN_020B7448_adds_result_17) & (FUN_020B7448_adds_t1_17 ^ FUN_020B7448_adds_result_17)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_17;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B754Au + 1;
                Recomp.PushActiveCall(0x020B754A);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B754A)) return;
                L_0x020B754A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 2, true);
                // R1 = 1 is set after the second select returns. Control then jumps over the -1
                // path to the shared FUN_020D0674 call.
                uint FUN_020B7448_t13 = 1;
                ctx.N = (int)FUN_020B7448_t13 < 0;
                ctx.Z = FUN_020B7448_t13 == 0;
                ctx.R1 = FUN_020B7448_t13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7558, true);
                goto L_0x020B7558;
                L_0x020B754E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_18 = ctx.R4;
                uint FUN_020B7448_adds_t1_18 = 0;
                uint FUN_020B7448_adds_result_18 = FUN_020B7448_adds_t0_18 + FUN_020B7448_adds_t1_18;
                ctx.N = (int)FUN_020B7448_adds_result_18 < 0;
                ctx.Z = FUN_020B7448_adds_result_18 == 0;
                ctx.C = FUN_020B7448_adds_result_18 < FUN_020B7448_adds_t0_18;
                ctx.V = (int)((FUN_020B7448_adds_t0_18 ^ FUN_020B7448_adds_result_18) & (FUN_020B7448_adds_t1_18 ^ FUN_020B7448_adds_result_18)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
                ctx.R14 = 0x020B7556u + 1;
                Recomp.PushActiveCall(0x020B7556);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7556)) return;
                L_0x020B7556:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 1, true);
                // On the -1 path FUN_020D08F4 runs once, and R1 = 0 flows into the shared call at
                // 0x020B7558 without a jump.
                uint FUN_020B7448_t14 = 0;
                ctx.N = (int)FUN_020B7448_t14 < 0;
                ctx.Z = FUN_020B7448_t14 == 0;
                ctx.R1 = FUN_020B7448_t14;
                L_0x020B7558:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0674, true);
                ctx.R14 = 0x020B755Cu + 1;
                Recomp.PushActiveCall(0x020B755C);
                Funcs.FUN_020D0674(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B755C)) return;
                L_0x020B755C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7540, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7560, 1, true);
                // Four passes, 32 through 35. When R4 reaches 36, the compare 36 - 35 = 1 ends the
                // loop.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_3 = ctx.R4;
                uint FUN_020B7448_cmp1_3 = 35;
                uint FUN_020B7448_cmp_result_3 = FUN_020B7448_cmp0_3 - FUN_020B7448_cmp1_3;
                ctx.N = (int)FUN_020B7448_cmp_result_3 < 0;
                ctx.Z = FUN_020B7448_cmp_result_3 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_3 ^ FUN_020B7448_cmp1_3) & (FUN_020B7448_cmp0_3 ^ FUN_020B7448_cmp_result_3)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7522, true);
                    goto L_0x020B7522;
                }
                // Three halfwords of the 0x020B7560 line are charged on the way out, covering the
                // setup of the third range.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7560, 3, true);
                // Third range, indices 15 to 18. It reads the same four slots at table+28..+34 as
                // the second range, again tested against R7 = -1.
                ctx.R4 = 15;
                // R7 is formed from the start index as 15 - 16 = -1, the same way the second range
                // forms it from 32 - 33.
                ctx.R7 = ctx.R4;
                ctx.R7 = ctx.R7 - 16;
                L_0x020B7568:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7560, 9, true);
                NoteBlock(ctx, 0x020B7568);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B7568);
                // Worked example: index 17 gives (17 - 15) * 2 = 4, so R1 becomes table+4 and the
                // slot is read at table+32. That is the same slot index 34 reads in the second
                // range.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 15;
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = 28;
                // Unlike the second range, the slot value goes into R0 and is only compared, not
                // passed on. R1 keeps table + 2*(index-15) as the base for the partner read.
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                uint FUN_020B7448_test_2 = ctx.R0 - ctx.R7;
                ctx.Z = FUN_020B7448_test_2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7596, true);
                    goto L_0x020B7596;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7560, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 1, true);
                // The partner offset 36 is added to the same R1 base, so index 15 reads table+36
                // and index 18 reads table+42.
                ctx.R0 = 36;
                // Partner halfword at table+36..+42. It reaches the setter as value+1 only when
                // the slot at table+28..+34 is not -1 and this value is 0 to 3. So 0 becomes 1 and
                // 3 becomes 4. A -1 slot, a negative value, or 4 and above all send 0.
                ctx.R6 = SignedHalfword(ctx.R1 + ctx.R0);
                // This compare with 0 updates N and V only. Z is left from the -1 test, and the
                // branch reads N and V.
                uint FUN_020B7448_cmp0_4 = ctx.R6;
                uint FUN_020B7448_cmp1_4 = 0;
                uint FUN_020B7448_cmp_result_4 = FUN_020B7448_cmp0_4 - FUN_020B7448_cmp1_4;
                ctx.N = (int)FUN_020B7448_cmp_result_4 < 0;
                ctx.V = (int)((FUN_020B7448_cmp0_4 ^ FUN_020B7448_cmp1_4) & (FUN_020B7448_cmp0_4 ^ FUN_020B7448_cmp_result_4)) < 0;
                // Signed test: N != V after comparing with 0 means the value is negative.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7596, true);
                    goto L_0x020B7596;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 2, true);
                // Worked example: a partner value of 3 gives Z true and is kept. A value of 4
                // gives 1, with Z false and N equal to V, so it jumps to the 0 path.
                uint FUN_020B7448_cmp0_5 = ctx.R6;
                uint FUN_020B7448_cmp1_5 = 3;
                uint FUN_020B7448_cmp_result_5 = FUN_020B7448_cmp0_5 - FUN_020B7448_cmp1_5;
                ctx.N = (int)FUN_020B7448_cmp_result_5 < 0;
                ctx.Z = FUN_020B7448_cmp_result_5 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_5 ^ FUN_020B7448_cmp1_5) & (FUN_020B7448_cmp0_5 ^ FUN_020B7448_cmp_result_5)) < 0;
                // Signed "greater than": !Z with N == V means the value is above 3.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7596, true);
                    goto L_0x020B7596;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 4, true);
                // Both paths call FUN_020D0918 with (object, index). The range checks decide only
                // what R1 carries to FUN_020CFDA4, not whether the select call runs.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_19 = ctx.R4;
                uint FUN_020B7448_adds_t1_19 = 0;
                uint FUN_020B7448_adds_result_19 = FUN_020B7448_adds_t0_19 + FUN_020B7448_adds_t1_19;
                ctx.N = (int)FUN_020B7448_adds_result_19 < 0;
                ctx.Z = FUN_020B7448_adds_result_19 == 0;
                ctx.C = FUN_020B7448_adds_result_19 < FUN_020B7448_adds_t0_19;
                ctx.V = (int)((FUN_020B7448_adds_t0_19 ^ FUN_020B7448_adds_result_19) & (FUN_020B7448_adds_t1_19 ^ FUN_020B7448_adds_result_19)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B758Eu + 1;
                Recomp.PushActiveCall(0x020B758E);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B758E)) return;
                L_0x020B758E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 4, true);
                // R6 + 1 sets only V here. N, Z and C come from the shift pair below. R6 was read
                // before the select call, so a change the callee makes to the table does not
                // affect the value sent.
                uint FUN_020B7448_adds_t0_20 = ctx.R6;
                uint FUN_020B7448_adds_t1_20 = 1;
                uint FUN_020B7448_adds_result_20 = FUN_020B7448_adds_t0_20 + FUN_020B7448_adds_t1_20;
                ctx.V = (int)((FUN_020B7448_adds_t0_20 ^ FUN_020B7448_adds_result_20) & (FUN_020B7448_adds_t1_20 ^ FUN_020B7448_adds_result_20)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_20;
                // Sign-extends value+1 from 16 bits. For the 0..3 that reach here this gives 1..4
                // unchanged.
                ctx.R1 = ctx.R1 << 16;
                uint FUN_020B7448_asr_2 = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)FUN_020B7448_asr_2 < 0;
                ctx.Z = FUN_020B7448_asr_2 == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = FUN_020B7448_asr_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B75A0, true);
                goto L_0x020B75A0;
                L_0x020B7596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 4, true);
                // Every reject case lands here: a -1 slot, a negative partner value, or one above
                // 3.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_21 = ctx.R4;
                uint FUN_020B7448_adds_t1_21 = 0;
                uint FUN_020B7448_adds_result_21 = FUN_020B7448_adds_t0_21 + FUN_020B7448_adds_t1_21;
                ctx.N = (int)FUN_020B7448_adds_result_21 < 0;
                ctx.Z = FUN_020B7448_adds_result_21 == 0;
                ctx.C = FUN_020B7448_adds_result_21 < FUN_020B7448_adds_t0_21;
                ctx.V = (int)((FUN_020B7448_adds_t0_21 ^ FUN_020B7448_adds_result_21) & (FUN_020B7448_adds_t1_21 ^ FUN_020B7448_adds_result_21)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B759Eu + 1;
                Recomp.PushActiveCall(0x020B759E);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B759E)) return;
                L_0x020B759E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7580, 1, true);
                // R1 = 0 falls straight into the shared FUN_020CFDA4 call with no jump charge.
                uint FUN_020B7448_t15 = 0;
                ctx.N = (int)FUN_020B7448_t15 < 0;
                ctx.Z = FUN_020B7448_t15 == 0;
                ctx.R1 = FUN_020B7448_t15;
                L_0x020B75A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
                ctx.R14 = 0x020B75A4u + 1;
                Recomp.PushActiveCall(0x020B75A4);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B75A4)) return;
                L_0x020B75A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75A0, 3, true);
                // Four passes, 15 through 18. When R4 becomes 19, the compare 19 - 18 = 1 ends the
                // loop.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_6 = ctx.R4;
                uint FUN_020B7448_cmp1_6 = 18;
                uint FUN_020B7448_cmp_result_6 = FUN_020B7448_cmp0_6 - FUN_020B7448_cmp1_6;
                ctx.N = (int)FUN_020B7448_cmp_result_6 < 0;
                ctx.Z = FUN_020B7448_cmp_result_6 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_6 ^ FUN_020B7448_cmp1_6) & (FUN_020B7448_cmp0_6 ^ FUN_020B7448_cmp_result_6)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7568, true);
                    goto L_0x020B7568;
                }
                // Leaving the loop charges the last 11 halfwords of the 0x020B75A0 line and 8 of
                // the 0x020B75C0 line. Together they cover the setup of the fourth range up to its
                // head at 0x020B75D0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75A0, 11, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75C0, 8, true);
                // Fourth range, indices 36 to 39. R6 = table + 2*index, so index 36 gives
                // table+72. The three stack slots hold offsets back from R6. [SP] ends as 36-72-8
                // = -44, giving table+28..+34. [SP+8] and [SP+4] both end as 36-72+8 = -28, giving
                // table+44..+50. Each slot's first store is replaced by its second. R7 = 36-72+35
                // = -1.
                ctx.R4 = 36;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 72;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 72;
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 - 72;
                ctx.R7 = ctx.R4;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 - 8;
                ctx.R7 = ctx.R7 - 72;
                Write32(ctx.R13, ctx.R0);
                ctx.R7 = ctx.R7 + 35;
                L_0x020B75D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75C0, 7, true);
                NoteBlock(ctx, 0x020B75D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B75D0);
                // R6 is formed once per pass from the table pointer read here. Every read in this
                // pass, including those after the select calls, goes through it, so a change a
                // callee makes to object+12 shows up only on the next pass.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R0 = ctx.R4 << 1;
                ctx.R6 = ctx.R1 + ctx.R0;
                // [SP] holds -44, so the slot for index 37 is table + 74 - 44 = table+30.
                ctx.R0 = Word(ctx.R13);
                // Same -1 test as in the second range, on table+28..+34. A slot holding -1 only
                // sends flag 0 through FUN_020D051C for this index.
                ctx.R0 = SignedHalfword(ctx.R6 + ctx.R0);
                uint FUN_020B7448_test_3 = ctx.R0 - ctx.R7;
                ctx.Z = FUN_020B7448_test_3 == 0;
                // A slot that is not -1 goes on to the mode read at 0x020B75E0. Both outcomes are
                // charged as a jump, and the -1 case also pays one halfword before its jump to
                // 0x020B7646.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B75E0, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75C0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7646, true);
                    goto L_0x020B7646;
                }
                L_0x020B75E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75E0, 5, true);
                ctx.R0 = 35;
                // ~35 is -36, so this reads table+36..+42 for the current index. The value 2 or 3
                // selects one of the two paths below. Any other value takes the flag-0 path.
                ctx.R0 = ~ctx.R0;
                ctx.R0 = SignedHalfword(ctx.R6 + ctx.R0);
                // R0 keeps the mode value through this test, and the mode-3 test at 0x020B7618
                // reads it again. Nothing may overwrite R0 between the two.
                uint FUN_020B7448_test_4 = ctx.R0 - 2;
                ctx.Z = FUN_020B7448_test_4 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7618, true);
                    goto L_0x020B7618;
                }
                // Mode 2: the halfword at table+44..+50 goes to FUN_020D04F4, then flag 1 goes to
                // FUN_020D051C, then 3 goes to FUN_020D04D0. Each setter is preceded by its own
                // FUN_020D090C(object, index).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75E0, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_22 = ctx.R4;
                uint FUN_020B7448_adds_t1_22 = 0;
                uint FUN_020B7448_adds_result_22 = FUN_020B7448_adds_t0_22 + FUN_020B7448_adds_t1_22;
                ctx.N = (int)FUN_020B7448_adds_result_22 < 0;
                ctx.Z = FUN_020B7448_adds_result_22 == 0;
                ctx.C = FUN_020B7448_adds_result_22 < FUN_020B7448_adds_t0_22;
                ctx.V = (int)((FUN_020B7448_adds_t0_22 ^ FUN_020B7448_adds_result_22) & (FUN_020B7448_adds_t1_22 ^ FUN_020B7448_adds_result_22)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B75F2u + 1;
                Recomp.PushActiveCall(0x020B75F2);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B75F2)) return;
                L_0x020B75F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75E0, 4, true);
                // [SP+4] holds -28, so index 38 reads table + 76 - 28 = table+48. The read goes
                // through R6, not a fresh table load.
                ctx.R1 = Word(ctx.R13 + 4);
                ctx.R1 = SignedHalfword(ctx.R6 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B75FAu + 1;
                Recomp.PushActiveCall(0x020B75FA);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B75FA)) return;
                L_0x020B75FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B75E0, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 1, true);
                // R0 is reloaded with the object before each select, because it still holds
                // FUN_020D04F4's return.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_23 = ctx.R4;
                uint FUN_020B7448_adds_t1_23 = 0;
                uint FUN_020B7448_adds_result_23 = FUN_020B7448_adds_t0_23 + FUN_020B7448_adds_t1_23;
                ctx.N = (int)FUN_020B7448_adds_result_23 < 0;
                ctx.Z = FUN_020B7448_adds_result_23 == 0;
                ctx.C = FUN_020B7448_adds_result_23 < FUN_020B7448_adds_t0_23;
                ctx.V = (int)((FUN_020B7448_adds_t0_23 ^ FUN_020B7448_adds_result_23) & (FUN_020B7448_adds_t1_23 ^ FUN_020B7448_adds_result_23)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7602u + 1;
                Recomp.PushActiveCall(0x020B7602);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7602)) return;
                L_0x020B7602:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 3, true);
                uint FUN_020B7448_t16 = 1;
                ctx.N = (int)FUN_020B7448_t16 < 0;
                ctx.Z = FUN_020B7448_t16 == 0;
                ctx.R1 = FUN_020B7448_t16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
                ctx.R14 = 0x020B7608u + 1;
                Recomp.PushActiveCall(0x020B7608);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7608)) return;
                L_0x020B7608:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_24 = ctx.R4;
                uint FUN_020B7448_adds_t1_24 = 0;
                uint FUN_020B7448_adds_result_24 = FUN_020B7448_adds_t0_24 + FUN_020B7448_adds_t1_24;
                ctx.N = (int)FUN_020B7448_adds_result_24 < 0;
                ctx.Z = FUN_020B7448_adds_result_24 == 0;
                ctx.C = FUN_020B7448_adds_result_24 < FUN_020B7448_adds_t0_24;
                ctx.V = (int)((FUN_020B7448_adds_t0_24 ^ FUN_020B7448_adds_result_24) & (FUN_020B7448_adds_t1_24 ^ FUN_020B7448_adds_result_24)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7610u + 1;
                Recomp.PushActiveCall(0x020B7610);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7610)) return;
                L_0x020B7610:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 1, true);
                // R1 = 3 is set after the third select returns, and control falls into the shared
                // tail without a jump.
                uint FUN_020B7448_t17 = 3;
                ctx.N = (int)FUN_020B7448_t17 < 0;
                ctx.Z = FUN_020B7448_t17 == 0;
                ctx.R1 = FUN_020B7448_t17;
                // Shared tail of modes 2 and 3. R1 must already hold 3 or 4 when control arrives
                // here, from either path.
                L_0x020B7612:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 2, true);
                NoteBlock(ctx, 0x020B7612);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B7612);
                // FUN_020D04D0 gets R0 from the select call just before the fall-through or jump,
                // and R1 = 3 or 4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04D0, true);
                ctx.R14 = 0x020B7616u + 1;
                Recomp.PushActiveCall(0x020B7616);
                Funcs.FUN_020D04D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7616)) return;
                L_0x020B7616:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7654, true);
                goto L_0x020B7654;
                // Mode 3 runs the same steps as mode 2 and reads the same halfword through [SP+8].
                // Only the final value passed to FUN_020D04D0 differs: 4 instead of 3.
                L_0x020B7618:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 2, true);
                // R0 still holds the mode value read at 0x020B75E0. A value other than 2 or 3
                // falls to the flag-0 block at 0x020B7646.
                uint FUN_020B7448_test_5 = ctx.R0 - 3;
                ctx.Z = FUN_020B7448_test_5 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7646, true);
                    goto L_0x020B7646;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7600, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7620, 2, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_25 = ctx.R4;
                uint FUN_020B7448_adds_t1_25 = 0;
                uint FUN_020B7448_adds_result_25 = FUN_020B7448_adds_t0_25 + FUN_020B7448_adds_t1_25;
                ctx.N = (int)FUN_020B7448_adds_result_25 < 0;
                ctx.Z = FUN_020B7448_adds_result_25 == 0;
                ctx.C = FUN_020B7448_adds_result_25 < FUN_020B7448_adds_t0_25;
                ctx.V = (int)((FUN_020B7448_adds_t0_25 ^ FUN_020B7448_adds_result_25) & (FUN_020B7448_adds_t1_25 ^ FUN_020B7448_adds_result_25)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7624u + 1;
                Recomp.PushActiveCall(0x020B7624);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7624)) return;
                L_0x020B7624:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7620, 4, true);
                // [SP+8] holds the same -28 as [SP+4], so mode 3 passes the same table+44..+50
                // halfword that mode 2 would pass for this index.
                ctx.R1 = Word(ctx.R13 + 8);
                ctx.R1 = SignedHalfword(ctx.R6 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
                ctx.R14 = 0x020B762Cu + 1;
                Recomp.PushActiveCall(0x020B762C);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B762C)) return;
                L_0x020B762C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7620, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_26 = ctx.R4;
                uint FUN_020B7448_adds_t1_26 = 0;
                uint FUN_020B7448_adds_result_26 = FUN_020B7448_adds_t0_26 + FUN_020B7448_adds_t1_26;
                ctx.N = (int)FUN_020B7448_adds_result_26 < 0;
                ctx.Z = FUN_020B7448_adds_result_26 == 0;
                ctx.C = FUN_020B7448_adds_result_26 < FUN_020B7448_adds_t0_26;
                ctx.V = (int)((FUN_020B7448_adds_t0_26 ^ FUN_020B7448_adds_result_26) & (FUN_020B7448_adds_t1_26 ^ FUN_020B7448_adds_result_26)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_26;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7634u + 1;
                Recomp.PushActiveCall(0x020B7634);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7634)) return;
                L_0x020B7634:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7620, 3, true);
                uint FUN_020B7448_t18 = 1;
                ctx.N = (int)FUN_020B7448_t18 < 0;
                ctx.Z = FUN_020B7448_t18 == 0;
                ctx.R1 = FUN_020B7448_t18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
                ctx.R14 = 0x020B763Au + 1;
                Recomp.PushActiveCall(0x020B763A);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B763A)) return;
                L_0x020B763A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7620, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 1, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_27 = ctx.R4;
                uint FUN_020B7448_adds_t1_27 = 0;
                uint FUN_020B7448_adds_result_27 = FUN_020B7448_adds_t0_27 + FUN_020B7448_adds_t1_27;
                ctx.N = (int)FUN_020B7448_adds_result_27 < 0;
                ctx.Z = FUN_020B7448_adds_result_27 == 0;
                ctx.C = FUN_020B7448_adds_result_27 < FUN_020B7448_adds_t0_27;
                ctx.V = (int)((FUN_020B7448_adds_t0_27 ^ FUN_020B7448_adds_result_27) & (FUN_020B7448_adds_t1_27 ^ FUN_020B7448_adds_result_27)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B7642u + 1;
                Recomp.PushActiveCall(0x020B7642);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7642)) return;
                L_0x020B7642:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 2, true);
                // R1 = 4 is set here, and the goto goes back up to the shared tail, so the tail's
                // event check also runs on this path.
                uint FUN_020B7448_t19 = 4;
                ctx.N = (int)FUN_020B7448_t19 < 0;
                ctx.Z = FUN_020B7448_t19 == 0;
                ctx.R1 = FUN_020B7448_t19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7612, true);
                goto L_0x020B7612;
                L_0x020B7646:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 4, true);
                // The flag-0 block serves a -1 slot and any mode other than 2 or 3. It makes one
                // select with (object, index), then calls FUN_020D051C with R1 = 0, and falls into
                // the increment.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_28 = ctx.R4;
                uint FUN_020B7448_adds_t1_28 = 0;
                uint FUN_020B7448_adds_result_28 = FUN_020B7448_adds_t0_28 + FUN_020B7448_adds_t1_28;
                ctx.N = (int)FUN_020B7448_adds_result_28 < 0;
                ctx.Z = FUN_020B7448_adds_result_28 == 0;
                ctx.C = FUN_020B7448_adds_result_28 < FUN_020B7448_adds_t0_28;
                ctx.V = (int)((FUN_020B7448_adds_t0_28 ^ FUN_020B7448_adds_result_28) & (FUN_020B7448_adds_t1_28 ^ FUN_020B7448_adds_result_28)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                ctx.R14 = 0x020B764Eu + 1;
                Recomp.PushActiveCall(0x020B764E);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B764E)) return;
                L_0x020B764E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 3, true);
                uint FUN_020B7448_t20 = 0;
                ctx.N = (int)FUN_020B7448_t20 < 0;
                ctx.Z = FUN_020B7448_t20 == 0;
                ctx.R1 = FUN_020B7448_t20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
                ctx.R14 = 0x020B7654u + 1;
                Recomp.PushActiveCall(0x020B7654);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7654)) return;
                L_0x020B7654:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 3, true);
                // Four passes, 36 through 39. When R4 becomes 40, the compare 40 - 39 = 1 ends the
                // loop.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_7 = ctx.R4;
                uint FUN_020B7448_cmp1_7 = 39;
                uint FUN_020B7448_cmp_result_7 = FUN_020B7448_cmp0_7 - FUN_020B7448_cmp1_7;
                ctx.N = (int)FUN_020B7448_cmp_result_7 < 0;
                ctx.Z = FUN_020B7448_cmp_result_7 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_7 ^ FUN_020B7448_cmp1_7) & (FUN_020B7448_cmp0_7 ^ FUN_020B7448_cmp_result_7)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B75D0, true);
                    goto L_0x020B75D0;
                }
                // Fifth range, indices 1 to 7. A byte flag at table + 52 + (index-1) covers
                // +52..+58. A nonzero flag sends index-1 and a zero flag sends index+13. Index 1
                // sends 0 or 14, and index 7 sends 6 or 20.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 1, true);
                ctx.R4 = 1;
                L_0x020B765C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7640, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 5, true);
                NoteBlock(ctx, 0x020B765C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B765C);
                // Worked example: index 3 gives R6 = 2, so the flag is the byte at table + 2 + 52
                // = table+54.
                ctx.R0 = Word(ctx.R5 + 12);
                ctx.R6 = ctx.R4 - 1;
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R0 = ctx.R0 + 52;
                // Only zero versus nonzero matters for the branch, so it does not matter whether
                // Read8 extends the byte.
                ctx.R0 = Read8(ctx.R0);
                uint FUN_020B7448_test_6 = ctx.R0;
                ctx.Z = FUN_020B7448_test_6 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7674, true);
                    goto L_0x020B7674;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 4, true);
                // Both paths call FUN_020D0918(object, index). They differ only in whether 14 is
                // added to R6 afterwards.
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_29 = ctx.R4;
                uint FUN_020B7448_adds_t1_29 = 0;
                uint FUN_020B7448_adds_result_29 = FUN_020B7448_adds_t0_29 + FUN_020B7448_adds_t1_29;
                ctx.N = (int)FUN_020B7448_adds_result_29 < 0;
                ctx.Z = FUN_020B7448_adds_result_29 == 0;
                ctx.C = FUN_020B7448_adds_result_29 < FUN_020B7448_adds_t0_29;
                ctx.V = (int)((FUN_020B7448_adds_t0_29 ^ FUN_020B7448_adds_result_29) & (FUN_020B7448_adds_t1_29 ^ FUN_020B7448_adds_result_29)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B7672u + 1;
                Recomp.PushActiveCall(0x020B7672);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7672)) return;
                L_0x020B7672:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 1, true);
                // A nonzero flag skips the +14, so R6 stays index-1 for FUN_020CFDA4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B767E, true);
                goto L_0x020B767E;
                L_0x020B7674:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_30 = ctx.R4;
                uint FUN_020B7448_adds_t1_30 = 0;
                uint FUN_020B7448_adds_result_30 = FUN_020B7448_adds_t0_30 + FUN_020B7448_adds_t1_30;
                ctx.N = (int)FUN_020B7448_adds_result_30 < 0;
                ctx.Z = FUN_020B7448_adds_result_30 == 0;
                ctx.C = FUN_020B7448_adds_result_30 < FUN_020B7448_adds_t0_30;
                ctx.V = (int)((FUN_020B7448_adds_t0_30 ^ FUN_020B7448_adds_result_30) & (FUN_020B7448_adds_t1_30 ^ FUN_020B7448_adds_result_30)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_30;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B767Cu + 1;
                Recomp.PushActiveCall(0x020B767C);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B767C)) return;
                L_0x020B767C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 1, true);
                // R6 is index-1 here, so adding 14 gives index+13.
                uint FUN_020B7448_adds_t0_31 = ctx.R6;
                uint FUN_020B7448_adds_t1_31 = 14;
                uint FUN_020B7448_adds_result_31 = FUN_020B7448_adds_t0_31 + FUN_020B7448_adds_t1_31;
                ctx.V = (int)((FUN_020B7448_adds_t0_31 ^ FUN_020B7448_adds_result_31) & (FUN_020B7448_adds_t1_31 ^ FUN_020B7448_adds_result_31)) < 0;
                ctx.R6 = FUN_020B7448_adds_result_31;
                L_0x020B767E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7660, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7680, 3, true);
                // Passes R6 sign-extended from 16 bits. For the values this range produces, 0 to
                // 20, it is unchanged.
                ctx.R1 = ctx.R6 << 16;
                uint FUN_020B7448_asr_3 = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)FUN_020B7448_asr_3 < 0;
                ctx.Z = FUN_020B7448_asr_3 == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = FUN_020B7448_asr_3;
                // FUN_020CFDA4 gets R0 from this pass's FUN_020D0918 call and R1 = index-1 or
                // index+13.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
                ctx.R14 = 0x020B7686u + 1;
                Recomp.PushActiveCall(0x020B7686);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7686)) return;
                L_0x020B7686:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7680, 3, true);
                // Seven passes, 1 through 7. After index 7, R4 = 8 fails the test and the sixth
                // range begins.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_8 = ctx.R4;
                uint FUN_020B7448_cmp1_8 = 7;
                uint FUN_020B7448_cmp_result_8 = FUN_020B7448_cmp0_8 - FUN_020B7448_cmp1_8;
                ctx.N = (int)FUN_020B7448_cmp_result_8 < 0;
                ctx.Z = FUN_020B7448_cmp_result_8 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_8 ^ FUN_020B7448_cmp1_8) & (FUN_020B7448_cmp0_8 ^ FUN_020B7448_cmp_result_8)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B765C, true);
                    goto L_0x020B765C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7680, 1, true);
                // Sixth range, indices 8 to 14, with the same body as the fifth. Flags are at
                // table+59..+65. Index 8 sends 7 or 21, and index 14 sends 13 or 27.
                ctx.R4 = 8;
                // The sixth range keeps the same offset 52 added to index-1, so its flags follow
                // straight on from the fifth range's: index 7 read +58 and index 8 reads +59.
                L_0x020B768E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7680, 7, true);
                NoteBlock(ctx, 0x020B768E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B768E);
                ctx.R0 = Word(ctx.R5 + 12);
                ctx.R6 = ctx.R4 - 1;
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R0 = ctx.R0 + 52;
                ctx.R0 = Read8(ctx.R0);
                uint FUN_020B7448_test_7 = ctx.R0;
                ctx.Z = FUN_020B7448_test_7 == 0;
                // A zero flag goes to the +14 path. For example, index 10 sends 9 when its flag is
                // nonzero and 23 when it is zero.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B76A6, true);
                    goto L_0x020B76A6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7680, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 2, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_32 = ctx.R4;
                uint FUN_020B7448_adds_t1_32 = 0;
                uint FUN_020B7448_adds_result_32 = FUN_020B7448_adds_t0_32 + FUN_020B7448_adds_t1_32;
                ctx.N = (int)FUN_020B7448_adds_result_32 < 0;
                ctx.Z = FUN_020B7448_adds_result_32 == 0;
                ctx.C = FUN_020B7448_adds_result_32 < FUN_020B7448_adds_t0_32;
                ctx.V = (int)((FUN_020B7448_adds_t0_32 ^ FUN_020B7448_adds_result_32) & (FUN_020B7448_adds_t1_32 ^ FUN_020B7448_adds_result_32)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_32;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B76A4u + 1;
                Recomp.PushActiveCall(0x020B76A4);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B76A4)) return;
                L_0x020B76A4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B76B0, true);
                goto L_0x020B76B0;
                L_0x020B76A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 4, true);
                ctx.R0 = ctx.R5;
                uint FUN_020B7448_adds_t0_33 = ctx.R4;
                uint FUN_020B7448_adds_t1_33 = 0;
                uint FUN_020B7448_adds_result_33 = FUN_020B7448_adds_t0_33 + FUN_020B7448_adds_t1_33;
                ctx.N = (int)FUN_020B7448_adds_result_33 < 0;
                ctx.Z = FUN_020B7448_adds_result_33 == 0;
                ctx.C = FUN_020B7448_adds_result_33 < FUN_020B7448_adds_t0_33;
                ctx.V = (int)((FUN_020B7448_adds_t0_33 ^ FUN_020B7448_adds_result_33) & (FUN_020B7448_adds_t1_33 ^ FUN_020B7448_adds_result_33)) < 0;
                ctx.R1 = FUN_020B7448_adds_result_33;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
                ctx.R14 = 0x020B76AEu + 1;
                Recomp.PushActiveCall(0x020B76AE);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B76AE)) return;
                L_0x020B76AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 1, true);
                uint FUN_020B7448_adds_t0_34 = ctx.R6;
                uint FUN_020B7448_adds_t1_34 = 14;
                uint FUN_020B7448_adds_result_34 = FUN_020B7448_adds_t0_34 + FUN_020B7448_adds_t1_34;
                ctx.V = (int)((FUN_020B7448_adds_t0_34 ^ FUN_020B7448_adds_result_34) & (FUN_020B7448_adds_t1_34 ^ FUN_020B7448_adds_result_34)) < 0;
                ctx.R6 = FUN_020B7448_adds_result_34;
                L_0x020B76B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 4, true);
                ctx.R1 = ctx.R6 << 16;
                uint FUN_020B7448_asr_4 = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)FUN_020B7448_asr_4 < 0;
                ctx.Z = FUN_020B7448_asr_4 == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = FUN_020B7448_asr_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
                ctx.R14 = 0x020B76B8u + 1;
                Recomp.PushActiveCall(0x020B76B8);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B76B8)) return;
                L_0x020B76B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 3, true);
                // Seven passes, 8 through 14. After index 14, R4 is 15 and the loop ends.
                ctx.R4 = ctx.R4 + 1;
                uint FUN_020B7448_cmp0_9 = ctx.R4;
                uint FUN_020B7448_cmp1_9 = 14;
                uint FUN_020B7448_cmp_result_9 = FUN_020B7448_cmp0_9 - FUN_020B7448_cmp1_9;
                ctx.N = (int)FUN_020B7448_cmp_result_9 < 0;
                ctx.Z = FUN_020B7448_cmp_result_9 == 0;
                ctx.V = (int)((FUN_020B7448_cmp0_9 ^ FUN_020B7448_cmp1_9) & (FUN_020B7448_cmp0_9 ^ FUN_020B7448_cmp_result_9)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B768E, true);
                    goto L_0x020B768E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76A0, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B76C0, 2, true);
                // R0 is set to the object for the closing call, because it still holds whatever
                // the last FUN_020CFDA4 call left.
                uint FUN_020B7448_adds_t0_35 = ctx.R5;
                uint FUN_020B7448_adds_t1_35 = 0;
                uint FUN_020B7448_adds_result_35 = FUN_020B7448_adds_t0_35 + FUN_020B7448_adds_t1_35;
                ctx.N = (int)FUN_020B7448_adds_result_35 < 0;
                ctx.Z = FUN_020B7448_adds_result_35 == 0;
                ctx.C = FUN_020B7448_adds_result_35 < FUN_020B7448_adds_t0_35;
                ctx.V = (int)((FUN_020B7448_adds_t0_35 ^ FUN_020B7448_adds_result_35) & (FUN_020B7448_adds_t1_35 ^ FUN_020B7448_adds_result_35)) < 0;
                ctx.R0 = FUN_020B7448_adds_result_35;
                // Closing call with the object alone. It runs once, after every range.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D093C, true);
                ctx.R14 = 0x020B76C4u + 1;
                Recomp.PushActiveCall(0x020B76C4);
                Funcs.FUN_020D093C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B76C4)) return;
                L_0x020B76C4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B76C0, 2, true);
                // The locals are released first so that R13 points at the saved registers again
                // before they are read back.
                ctx.R13 = ctx.R13 + 28;
                // Continuing the entry example, R13 goes from 0x0FD0 to 0x0FEC here and back to
                // 0x1000 after the pops.
                uint FUN_020B7448_pop_r13 = ctx.R13;
                uint FUN_020B7448_pop_addr = FUN_020B7448_pop_r13;
                // R4 to R7 get the caller's values back from the slots the prologue wrote, so the
                // caller sees them as they were, whatever the body did with them.
                ctx.R4 = Read32(FUN_020B7448_pop_addr);
                ctx.R5 = Read32(FUN_020B7448_pop_addr + 4);
                ctx.R6 = Read32(FUN_020B7448_pop_addr + 8);
                ctx.R7 = Read32(FUN_020B7448_pop_addr + 12);
                // The return address comes from the saved stack slot, not from R14. Whatever sits
                // in that slot when the epilogue runs decides where control goes.
                uint FUN_020B7448_ret = Read32(FUN_020B7448_pop_addr + 16);
                // The third argument is false here and true in the prologue. Both calls are given
                // the same base and five words, 0x0FEC in the entry example.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_020B7448_pop_addr, 5, false);
                ctx.R13 = FUN_020B7448_pop_r13 + 20;
                // The jump cost is charged with the Thumb flag taken from bit 0 of the popped
                // word, before that word is compared with the entry return address.
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020B7448_ret, (FUN_020B7448_ret & 1u) != 0u);
                // A popped address equal to the entry return address is a plain return and needs
                // nothing more here.
                if ((FUN_020B7448_ret & ~1u) != entry_target) {
                    // Only branch and loop targets are accepted as a redirected return. Call
                    // return points are not listed, so a return into the middle of a call site
                    // falls to the range check below.
                    switch (FUN_020B7448_ret & ~1u) {
                        // A matched case carries on in this body with R4 to R7 as just popped and
                        // R13 at its entry value. It then reaches this epilogue again unless an
                        // unwinding check returns first.
                        case 0x020B746A: goto L_0x020B746A;
                        case 0x020B74F4: goto L_0x020B74F4;
                        case 0x020B7522: goto L_0x020B7522;
                        case 0x020B754E: goto L_0x020B754E;
                        case 0x020B7558: goto L_0x020B7558;
                        case 0x020B7568: goto L_0x020B7568;
                        case 0x020B7596: goto L_0x020B7596;
                        case 0x020B75A0: goto L_0x020B75A0;
                        case 0x020B75D0: goto L_0x020B75D0;
                        case 0x020B75E0: goto L_0x020B75E0;
                        case 0x020B7612: goto L_0x020B7612;
                        case 0x020B7618: goto L_0x020B7618;
                        case 0x020B7646: goto L_0x020B7646;
                        case 0x020B7654: goto L_0x020B7654;
                        case 0x020B765C: goto L_0x020B765C;
                        case 0x020B7674: goto L_0x020B7674;
                        case 0x020B767E: goto L_0x020B767E;
                        case 0x020B768E: goto L_0x020B768E;
                        case 0x020B76A6: goto L_0x020B76A6;
                        case 0x020B76B0: goto L_0x020B76B0;
                        // Any other address, whether outside this function or inside it but not
                        // listed above, goes to the range check and then to IndirectJump.
                        default:
                            // 0x020B744A + 638 = 0x020B76C8, so any unlisted address from the
                            // second instruction through the last one throws rather than landing
                            // mid-body.
                            if ((FUN_020B7448_ret & ~1u) - 0x020B744Au < 638u) {
                                // JumpError is given this function's name, 0x020B76C6 and the
                                // popped word with bit 0 still set, and the result is thrown.
                                throw Recomp.JumpError("FUN_020B7448", 0x020B76C6, FUN_020B7448_ret);
                            }
                            // R14 is read before IndirectJump so that TailJump gets the value it
                            // held when this point was reached.
                            uint FUN_020B7448_ret_saved = ctx.R14;
                            // After TailJump the switch breaks out, so the CPSR update below still
                            // runs on this path as on a plain return.
                            Recomp.IndirectJump(ctx, FUN_020B7448_ret);
                            Recomp.TailJump(ctx, FUN_020B7448_ret_saved, entry_target);
                            break;
                    }
                }
                // Sets CPSR bit 5 (0x20), the Thumb state bit, from bit 0 of the return address and
                // keeps every other bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((FUN_020B7448_ret & 1u) << 5), 0xFF);
            }
        }
    }
}
