/*
 * Runs two guest ARM9 Thumb routines against the registers, flags and stack held in a
 * RecompContext, charging fetch, load/store and branch cycles to the shared Scheduler.Cycles
 * counter. FUN_020B0370 builds a 24-byte frame with two scratch words, calls FUN_020A52C4 and,
 * when that leaves a non-negative R0, calls FUN_020A5080 and then FUN_020B03B8 with the scratch
 * words as arguments. FUN_020B03B8 updates a structure addressed by R0 when its byte at offset 20
 * is nonzero and its word at offset 8 differs from R1, leaving 0 or 1 in R0 on its normal exits.
 * Both routines share one shape. At entry, a pending-resume check may jump straight to a point
 * after a call. Each call is wrapped in PushActiveCall/PopActiveCall plus an unwind check, and
 * each return pops the saved LR and compares it with the caller's R14 before leaving.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and keeps it in R5 across all calls. It returns in R0 one of
        /// three values: R6 - 2 when the first call leaves R0 negative; the R4 value when
        /// FUN_020B03B8 returns nonzero; or the result of FUN_020A5B64 otherwise.
        /// </summary>
        public static void FUN_020B0370(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B0370);
            // The caller's return address with the Thumb bit cleared; every pop compares the saved
            // LR against it to tell a plain return from a redirected one.
            uint target = ctx.R14 & ~1u;
            uint pop_return;
            // Each listed address is either the point just after a call (a resume_ label) or a
            // branch target inside the routine. The first one TakePendingResume accepts is jumped
            // to directly, skipping the prologue, so the frame already on the guest stack is
            // reused rather than pushed again.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0384)) {
                    goto resume_0x020B0384;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B038C)) {
                    goto label_0x020B038C;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0396)) {
                    goto resume_0x020B0396;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B039E)) {
                    goto resume_0x020B039E;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03AA)) {
                    goto resume_0x020B03AA;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03AC)) {
                    goto label_0x020B03AC;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0360, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B0370);
            // Pending events are serviced only here at entry, before any guest register or memory
            // is changed by this routine.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B0370);
            // Pushes R2-R6 and LR as six words, lowest register at the lowest address, then lowers
            // SP by 24. The R2 and R3 slots at SP+0 and SP+4 double as scratch words for the calls
            // below.
            uint sp = ctx.R13;
            uint sp2 = sp - 24;
            NTRModern.ARM9.Memory.Write32(sp2 + 0, ctx.R2);
            NTRModern.ARM9.Memory.Write32(sp2 + 4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp2 + 8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp2 + 12, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp2 + 16, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp2 + 20, ctx.R14);
            // For this six-word store, the amount SequentialSaving returns is taken back from the
            // cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp2, 6, true);
            ctx.R13 = sp - 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B03B0);
            ctx.R3 = 0x80000002u;
            ctx.R4 = 0;
            ctx.R1 = 1;
            ctx.R2 = ctx.R13 + 4;
            // Copies the incoming R0 into R5 so it survives the calls. Because an add of zero
            // never carries or overflows, C and V both end up false.
            uint add3_op0 = ctx.R0;
            uint add3_op1 = 0;
            uint add3_result = add3_op0 + add3_op1;
            ctx.C = add3_result < add3_op0;
            ctx.V = (int)((add3_op0 ^ add3_result) & (add3_op1 ^ add3_result)) < 0;
            ctx.R5 = add3_result;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
            // Moving 1 clears N and Z. R6 = 1 is what later yields the negative return value.
            uint sp3 = 1;
            ctx.N = (int)sp3 < 0;
            ctx.Z = sp3 == 0;
            ctx.R6 = 1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A52C4, true);
            // The return address is 0x020B0384 with bit 0 set to mark Thumb; the same address is
            // registered with PushActiveCall and listed in the entry dispatch, so a resumed call
            // lands on resume_0x020B0384.
            ctx.R14 = 0x020B0385;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B0384);
            Funcs.FUN_020A52C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at this call site, the routine
            // returns at once without popping its frame or touching R13.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B0384))
                return;
            resume_0x020B0384:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 2, true);
            // This is a signed compare of R0 with 0. N == V holds exactly when R0 >= 0 as a signed
            // value. For example, R0 = 0xFFFFFFFE (-2) gives N = 1 and V = 0, so it falls through
            // to the negative path.
            uint eor_op0 = ctx.R0;
            uint eor_op1 = 0;
            uint eor_result = eor_op0 - eor_op1;
            ctx.N = (int)eor_result < 0;
            ctx.V = (int)((eor_op0 ^ eor_op1) & (eor_op0 ^ eor_result)) < 0;
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B038C, true);
                goto label_0x020B038C;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 2, true);
            {
                // The subtraction computes R0 = R6 - 2. With R6 still 1 from entry, 1 - 2 wraps to
                // 0xFFFFFFFF (-1), setting N = 1 and C = 0.
                uint add_op0 = ctx.R6;
                uint add_op1 = 0x2;
                uint add_result = add_op0 - add_op1;
                ctx.N = (int)add_result < 0;
                ctx.Z = add_result == 0;
                ctx.C = add_op0 >= add_op1;
                ctx.V = (int)((add_op0 ^ add_op1) & (add_op0 ^ add_result)) < 0;
                ctx.R0 = add_result;
                // Restores R2-R6 and reads the saved LR. R2 and R3 come back holding whatever is
                // in the two scratch words, not the caller's original R2 and R3.
                uint ldm_addr = ctx.R13;
                uint range18 = ctx.R13;
                ctx.R2 = NTRModern.ARM9.Memory.Read32(ldm_addr + 0);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(ldm_addr + 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ldm_addr + 8);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ldm_addr + 12);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ldm_addr + 16);
                uint pop_target = NTRModern.ARM9.Memory.Read32(ldm_addr + 20);
                pop_return = pop_target;
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(range18, 6, false);
                ctx.R13 = range18 + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop_target, (pop_target & 1) != 0);
                // A popped address equal to the entry target is an ordinary return, which goes
                // straight to the Thumb-bit update.
                if ((pop_target & ~1u) != target) {
                    uint pop_raw60 = pop_target & ~1u;
                    // A popped address that names a label inside this routine continues execution
                    // there instead of leaving.
                    switch (pop_raw60) {
                    case 0x020B038Cu:
                        goto label_0x020B038C;
                    case 0x020B03ACu:
                        goto label_0x020B03AC;
                    }
                    // The single unsigned compare covers 0x020B0372 through 0x020B03B7, since
                    // addresses below 0x020B0372 wrap to huge values. For example, 0x020B0380
                    // gives 0xE < 0x46 and throws, while 0x020B03B8 gives 0x46 and does not. Any
                    // other address inside the routine that is not a label is an error.
                    if ((pop_target & ~1u) - 0x020B0372u < 0x46u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0370", 0x020B038A, pop_target);
                    }
                    // Any address outside the routine is run through IndirectJump, and TailJump is
                    // then given the LR as it stood before that jump together with the entry
                    // target.
                    uint pop_lr_call56 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, pop_lr_call56, target);
                }
                goto label_done;
            }
            // Reached when the first call left R0 >= 0. It passes the original argument in R0, 2
            // in R1, and a pointer to the scratch word at SP+0 in R2.
            label_0x020B038C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 5, true);
            uint add4_op0 = ctx.R5;
            uint add4_op1 = 0;
            uint add4_result = add4_op0 + add4_op1;
            ctx.C = add4_result < add4_op0;
            ctx.V = (int)((add4_op0 ^ add4_result) & (add4_op1 ^ add4_result)) < 0;
            ctx.R0 = add4_result;
            uint mov_imm = 2;
            ctx.N = (int)mov_imm < 0;
            ctx.Z = mov_imm == 0;
            ctx.R1 = mov_imm;
            ctx.R2 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5080, true);
            ctx.R14 = 0x020B0397;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B0396);
            Funcs.FUN_020A5080(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B0396))
                return;
            resume_0x020B0396:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 4, true);
            // The second scratch word goes in R0 and the first in R1, so FUN_020B03B8 receives
            // SP+4's word as its structure pointer and SP+0's word as its value.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B03B8, true);
            ctx.R14 = 0x020B039F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B039E);
            Funcs.FUN_020B03B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B039E))
                return;
            resume_0x020B039E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0380, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03A0, 1, true);
            // FUN_020B03B8 leaves 0 or 1 in R0 on its normal exits. On a nonzero result the
            // FUN_020A5B64 call is skipped, and R4, set to 0 at entry, becomes the return value.
            uint uxtb_op0 = ctx.R0;
            ctx.Z = uxtb_op0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B03AC, true);
                goto label_0x020B03AC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03A0, 4, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B03B4);
            ctx.R1 = 0x0210A795;
            // The original argument, kept in R5, is passed again in R0 alongside the constant
            // loaded into R1.
            uint add2_op0 = ctx.R5;
            uint add2_op1 = 0;
            uint add2_result = add2_op0 + add2_op1;
            ctx.N = (int)add2_result < 0;
            ctx.Z = add2_result == 0;
            ctx.C = add2_result < add2_op0;
            ctx.V = (int)((add2_op0 ^ add2_result) & (add2_op1 ^ add2_result)) < 0;
            ctx.R0 = add2_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020B03AB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B03AA);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B03AA))
                return;
            resume_0x020B03AA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03A0, 1, true);
            // The result of FUN_020A5B64 becomes the return value through R4.
            ctx.R4 = ctx.R0;
            label_0x020B03AC:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03A0, 2, true);
            uint add5_op0 = ctx.R4;
            uint add5_op1 = 0;
            uint add5_result = add5_op0 + add5_op1;
            ctx.N = (int)add5_result < 0;
            ctx.Z = add5_result == 0;
            ctx.C = add5_result < add5_op0;
            ctx.V = (int)((add5_op0 ^ add5_result) & (add5_op1 ^ add5_result)) < 0;
            ctx.R0 = add5_result;
            // This pop mirrors the early one: it restores R2-R6 from the frame and frees 24 bytes.
            uint ldm_addr2 = ctx.R13;
            uint range18_2 = ctx.R13;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 0);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 8);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 12);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 16);
            uint pop_target2 = NTRModern.ARM9.Memory.Read32(ldm_addr2 + 20);
            pop_return = pop_target2;
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(range18_2, 6, false);
            ctx.R13 = range18_2 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop_target2, (pop_target2 & 1) != 0);
            // It applies the same redirect rules as the early pop. A popped address that names
            // 0x020B038C or 0x020B03AC re-enters the routine rather than returning.
            if ((pop_target2 & ~1u) == target) {
                goto label_done;
            }
            else {
                uint pop_raw60_2 = pop_target2 & ~1u;
                if (pop_raw60_2 == 0x020B038Cu) {
                    goto label_0x020B038C;
                }
                else if (pop_raw60_2 == 0x020B03ACu) {
                    goto label_0x020B03AC;
                }
            }
            // The range check matches the early pop; only the address given to JumpError
            // (0x020B03AE rather than 0x020B038A) differs, which identifies which pop raised it.
            if ((pop_target2 & ~1u) - 0x020B0372u < 0x46u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0370", 0x020B03AE, pop_target2);
            }
            uint pop_lr_call122 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_target2);
            LibRecomp.ARM9.Recomp.TailJump(ctx, pop_lr_call122, target);
            // Bit 5 of the CPSR (the Thumb state bit) is rewritten from bit 0 of the popped return
            // address.
            label_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop_return & 1u) << 5), 255);
        }

        /// <summary>
        /// R0 is a structure pointer and R1 a new value. If the byte at offset 20 is zero it
        /// returns 0 without changes. If the word at offset 8 already equals the value it returns 1
        /// without changes. Otherwise it hands the value and words at offsets 8 and 0x10 to four
        /// calls, then stores the new value at 8, the first call's result at 0x10, and clamps the
        /// words at 4 and 0xC down to the value, returning 1.
        /// </summary>
        public static void FUN_020B03B8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B03B8);
            // The caller's return address without the Thumb bit, which each of the two pops checks
            // against.
            uint target = ctx.R14 & ~1u;
            uint pop_target;
            // These are the nine re-entry points, combining call resume sites and internal branch
            // targets, tried in order with the first accepted one winning.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03C8)) {
                    goto label_0x020B03C8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03D4)) {
                    goto resume_0x020B03D4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03DE)) {
                    goto resume_0x020B03DE;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03EC)) {
                    goto label_0x020B03EC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03F0)) {
                    goto label_0x020B03F0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03F4)) {
                    goto resume_0x020B03F4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B03FC)) {
                    goto resume_0x020B03FC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0408)) {
                    goto label_0x020B0408;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B0412)) {
                    goto label_0x020B0412;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03A0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B03B8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B03B8);
            // Pushes R4, R5, R6 and LR as four words (16 bytes); SP drops only after the stores.
            uint sp = ctx.R13;
            uint sp2 = sp - 16;
            NTRModern.ARM9.Memory.Write32(sp2 + 0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp2 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp2 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp2 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp2, 4, true);
            ctx.R13 = sp - 16;
            // R5 keeps the structure pointer and R4 the new value for the whole routine. Read8
            // returns the byte at offset 20 zero-extended, so the test is byte == 0.
            ctx.R5 = ctx.R0;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 20);
            ctx.R4 = ctx.R1;
            uint cmp_op0 = ctx.R0;
            uint cmp_op1 = 0;
            uint cmp_result = cmp_op0 - cmp_op1;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_op0 >= cmp_op1;
            ctx.V = (int)((cmp_op0 ^ cmp_op1) & (cmp_op0 ^ cmp_result)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B03C8, true);
                goto label_0x020B03C8;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 2, true);
            {
                // This is the early exit when the flag byte is zero: R0 = 0 and nothing in the
                // structure is written.
                uint mov_imm5 = 0;
                ctx.N = (int)mov_imm5 < 0;
                ctx.Z = mov_imm5 == 0;
                ctx.R0 = mov_imm5;
                uint ldm_addr = ctx.R13;
                uint range18 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ldm_addr + 0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ldm_addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ldm_addr + 8);
                pop_target = NTRModern.ARM9.Memory.Read32(ldm_addr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(range18, 4, false);
                ctx.R13 = range18 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop_target, (pop_target & 1) != 0);
                if ((pop_target & ~1u) != target) {
                    uint pop_raw60 = pop_target & ~1u;
                    switch (pop_raw60) {
                    case 0x020B03C8u:
                        goto label_0x020B03C8;
                    case 0x020B03EC:
                        goto label_0x020B03EC;
                    case 0x020B03F0:
                        goto label_0x020B03F0;
                    case 0x020B0408:
                        goto label_0x020B0408;
                    case 0x020B0412:
                        goto label_0x020B0412;
                    }
                    // The unsigned range covers 0x020B03BA through 0x020B0415. For example,
                    // 0x020B0400 gives 0x46 < 0x5C and throws.
                    if ((pop_target & ~1u) - 0x020B03BAu < 0x5Cu) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B03B8", 0x020B03C6, pop_target);
                    }
                    uint pop_lr_call56 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, pop_lr_call56, target);
                }
                goto label_done;
            }
            // If the word at offset 8 already equals the new value, every update is skipped and
            // the routine returns 1. For example, [R5+8] = 6 with R4 = 6 jumps to
            // label_0x020B0412.
            label_0x020B03C8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x8);
            uint cmp2_op0 = ctx.R4;
            uint cmp2_op1 = ctx.R0;
            uint cmp2_result = cmp2_op0 - cmp2_op1;
            ctx.Z = cmp2_result == 0;
            ctx.C = cmp2_op0 >= cmp2_op1;
            ctx.V = (int)((cmp2_op0 ^ cmp2_op1) & (cmp2_op0 ^ cmp2_result)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0412, true);
                goto label_0x020B0412;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 3, true);
            // FUN_020A6258 is called with the new value in R0.
            uint add_op0 = ctx.R4;
            uint add_op1 = 0;
            uint add_result = add_op0 + add_op1;
            ctx.N = (int)add_result < 0;
            ctx.Z = add_result == 0;
            ctx.C = add_result < add_op0;
            ctx.V = (int)((add_op0 ^ add_result) & (add_op1 ^ add_result)) < 0;
            ctx.R0 = add_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A6258, true);
            ctx.R14 = 0x020B03D5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B03D4);
            Funcs.FUN_020A6258(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B03D4))
                return;
            resume_0x020B03D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 5, true);
            // The result from FUN_020A6258 is kept in R6 for the later store to offset 0x10, and
            // is passed on in R0 to FUN_0200E480 with R1 = 0 and R2 = the new value.
            ctx.R1 = 0;
            ctx.R2 = ctx.R4;
            uint add2_op0 = ctx.R0;
            uint add2_op1 = 0;
            uint add2_result = add2_op0 + add2_op1;
            ctx.N = (int)add2_result < 0;
            ctx.Z = add2_result == 0;
            ctx.C = add2_result < add2_op0;
            ctx.V = (int)((add2_op0 ^ add2_result) & (add2_op1 ^ add2_result)) < 0;
            ctx.R6 = add2_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E480, true);
            ctx.R14 = 0x020B03DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B03DE);
            Funcs.FUN_0200E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B03DE))
                return;
            resume_0x020B03DE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 2, true);
            // This is a signed compare of [R5+4] with the new value; the branch is taken when
            // [R5+4] <= R4. Both paths set R0 = R6 and R1 = [R5+0x10], and R2 ends up as the
            // smaller of the two. For example, [R5+4] = 10 and R4 = 6 gives R2 = 6, while [R5+4] =
            // 4 gives R2 = 4.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4);
            uint cmp3_op0 = ctx.R2;
            uint cmp3_op1 = ctx.R4;
            uint cmp3_result = cmp3_op0 - cmp3_op1;
            ctx.N = (int)cmp3_result < 0;
            ctx.Z = cmp3_result == 0;
            ctx.V = (int)((cmp3_op0 ^ cmp3_op1) & (cmp3_op0 ^ cmp3_result)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B03EC, true);
                goto label_0x020B03EC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 4, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x10);
            uint add3_op0 = ctx.R4;
            uint add3_op1 = 0;
            uint add3_result = add3_op0 + add3_op1;
            ctx.N = (int)add3_result < 0;
            ctx.Z = add3_result == 0;
            ctx.C = add3_result < add3_op0;
            ctx.V = (int)((add3_op0 ^ add3_result) & (add3_op1 ^ add3_result)) < 0;
            ctx.R2 = add3_result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B03F0, true);
            goto label_0x020B03F0;
            label_0x020B03EC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 2, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x10);
            uint add4_op0 = ctx.R6;
            uint add4_op1 = 0;
            uint add4_result = add4_op0 + add4_op1;
            ctx.N = (int)add4_result < 0;
            ctx.Z = add4_result == 0;
            ctx.C = add4_result < add4_op0;
            ctx.V = (int)((add4_op0 ^ add4_result) & (add4_op1 ^ add4_result)) < 0;
            ctx.R0 = add4_result;
            // FUN_0200E468 runs with R0 = result of FUN_020A6258, R1 = current word at 0x10, R2 =
            // signed minimum from above.
            label_0x020B03F0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E468, true);
            ctx.R14 = 0x020B03F5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B03F4);
            Funcs.FUN_0200E468(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B03F4))
                return;
            resume_0x020B03F4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x10);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x8);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A6260, true);
            ctx.R14 = 0x020B03FD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B03FC);
            Funcs.FUN_020A6260(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B03FC))
                return;
            resume_0x020B03FC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B03E0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0400, 3, true);
            // The new value is stored at 8 and the new result at 0x10. The word at offset 4 is
            // lowered to the new value only when it is larger in signed terms. For example, [R5+4]
            // = 10 with R4 = 6 becomes 6, while 4 stays 4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x4);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x10, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x8, ctx.R4);
            uint cmp4_op0 = ctx.R0;
            uint cmp4_op1 = ctx.R4;
            uint cmp4_result = cmp4_op0 - cmp4_op1;
            ctx.N = (int)cmp4_result < 0;
            ctx.Z = cmp4_result == 0;
            ctx.V = (int)((cmp4_op0 ^ cmp4_op1) & (cmp4_op0 ^ cmp4_result)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0408, true);
                goto label_0x020B0408;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0400, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x4, ctx.R4);
            label_0x020B0408:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0400, 4, true);
            // The word at 0xC is lowered to the word at 8, now equal to the new value, when it is
            // larger in signed terms. For example, [R5+0xC] = 9 with [R5+8] = 6 stores 6, while 5
            // is left alone.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xC);
            uint cmp5_op0 = ctx.R0;
            uint cmp5_op1 = ctx.R1;
            uint cmp5_result = cmp5_op0 - cmp5_op1;
            ctx.N = (int)cmp5_result < 0;
            ctx.Z = cmp5_result == 0;
            ctx.C = cmp5_op0 >= cmp5_op1;
            ctx.V = (int)((cmp5_op0 ^ cmp5_op1) & (cmp5_op0 ^ cmp5_result)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0412, true);
                goto label_0x020B0412;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0400, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0xC, ctx.R1);
            label_0x020B0412:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0400, 2, true);
            {
                // R0 = 1 is the result for every path that passed the flag-byte test, whether or
                // not the structure changed.
                uint mov_imm5 = 1;
                ctx.N = (int)mov_imm5 < 0;
                ctx.Z = mov_imm5 == 0;
                ctx.R0 = mov_imm5;
                uint ldm_addr = ctx.R13;
                uint range18 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ldm_addr + 0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ldm_addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ldm_addr + 8);
                pop_target = NTRModern.ARM9.Memory.Read32(ldm_addr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(range18, 4, false);
                ctx.R13 = range18 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop_target, (pop_target & 1) != 0);
                if ((pop_target & ~1u) != target) {
                    uint pop_raw60 = pop_target & ~1u;
                    switch (pop_raw60) {
                    case 0x020B03C8u:
                        goto label_0x020B03C8;
                    case 0x020B03EC:
                        goto label_0x020B03EC;
                    case 0x020B03F0:
                        goto label_0x020B03F0;
                    case 0x020B0408:
                        goto label_0x020B0408;
                    case 0x020B0412:
                        goto label_0x020B0412;
                    }
                    if ((pop_target & ~1u) - 0x020B03BAu < 0x5Cu) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B03B8", 0x020B0414, pop_target);
                    }
                    uint pop_lr_call122 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, pop_lr_call122, target);
                }
                goto label_done;
            }
            // pop_target holds the LR read by whichever pop ran last, so the Thumb bit set here
            // follows the address actually returned to.
            label_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pop_target & 1u) << 5), 255);
        }
    }
}
