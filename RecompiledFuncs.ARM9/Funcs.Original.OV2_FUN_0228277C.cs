/*
 * Runs a fixed sequence of guest Thumb steps over an object addressed by R5, several fixed memory
 * blocks and slots in an existing stack frame, then pops that frame and returns or jumps to the
 * popped address. It walks three 30-entry word tables and one 50-entry table, calling handlers for
 * entries (only non-zero ones, except in the first table). It passes some pointers to FUN_020C4764
 * and zeroes them, and runs indirect per-element calls over arrays reached through FUN_02026E04,
 * closed by FUN_02026CE8. Guest registers, flags and stack live in RecompContext, memory goes
 * through Word and Memory, and each block first adds its cost to Scheduler.Cycles. Each call
 * stores a Thumb return address in R14; if the callee unwinds, the method returns unless
 * TryResumeAt accepts the return point. A later entry with a pending resume jumps straight to the
 * matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

/// <summary>Recompiled method class (ARM9)</summary>
public static partial class Funcs {
    /// <summary>Original recompiled functions</summary>
    public static partial class Original {
        /// <summary>Recompiled method</summary>
        public static void OV2_FUN_0228277C(RecompContext ctx) {
            // Records entry at this routine's start address; the same value is the block key for
            // NoteBlock and HandleEvents just below.
            Recomp.NoteEntry(36185980u);
            // Keeps the caller's return address without the Thumb bit; the epilogue compares the
            // popped PC with it to tell a plain return from a jump elsewhere.
            uint __entry_mode = ctx.R14 & ~1u;
            // When a resume point is pending, control skips the normal start and enters at the
            // label whose address matches; each TakePendingResume tests one address, so at most
            // one goto is taken, and if none matches execution starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(36185990u)) goto L0;
                if (Recomp.TakePendingResume(36185996u)) goto L1;
                if (Recomp.TakePendingResume(36186008u)) goto L2;
                if (Recomp.TakePendingResume(36186010u)) goto L3;
                if (Recomp.TakePendingResume(36186020u)) goto L4;
                if (Recomp.TakePendingResume(36186028u)) goto L5;
                if (Recomp.TakePendingResume(36186040u)) goto L6;
                if (Recomp.TakePendingResume(36186052u)) goto L7;
                if (Recomp.TakePendingResume(36186108u)) goto L8;
                if (Recomp.TakePendingResume(36186118u)) goto L9;
                if (Recomp.TakePendingResume(36186128u)) goto L10;
                if (Recomp.TakePendingResume(36186144u)) goto L11;
                if (Recomp.TakePendingResume(36186160u)) goto L12;
                if (Recomp.TakePendingResume(36186170u)) goto L13;
                if (Recomp.TakePendingResume(36186180u)) goto L14;
                if (Recomp.TakePendingResume(36186188u)) goto L15;
                if (Recomp.TakePendingResume(36186196u)) goto L16;
                if (Recomp.TakePendingResume(36186200u)) goto L17;
                if (Recomp.TakePendingResume(36186210u)) goto L18;
                if (Recomp.TakePendingResume(36186224u)) goto L19;
                if (Recomp.TakePendingResume(36186232u)) goto L20;
                if (Recomp.TakePendingResume(36186240u)) goto L21;
                if (Recomp.TakePendingResume(36186244u)) goto L22;
                if (Recomp.TakePendingResume(36186254u)) goto L23;
                if (Recomp.TakePendingResume(36186256u)) goto L24;
                if (Recomp.TakePendingResume(36186268u)) goto L25;
                if (Recomp.TakePendingResume(36186274u)) goto L26;
                if (Recomp.TakePendingResume(36186292u)) goto L27;
                if (Recomp.TakePendingResume(36186298u)) goto L28;
                if (Recomp.TakePendingResume(36186312u)) goto L29;
                if (Recomp.TakePendingResume(36186316u)) goto L30;
                if (Recomp.TakePendingResume(36186330u)) goto L31;
                if (Recomp.TakePendingResume(36186338u)) goto L32;
                if (Recomp.TakePendingResume(36186346u)) goto L33;
                if (Recomp.TakePendingResume(36186356u)) goto L34;
                if (Recomp.TakePendingResume(36186364u)) goto L35;
                if (Recomp.TakePendingResume(36186372u)) goto L36;
                if (Recomp.TakePendingResume(36186376u)) goto L37;
                if (Recomp.TakePendingResume(36186386u)) goto L38;
                if (Recomp.TakePendingResume(36186398u)) goto L39;
                if (Recomp.TakePendingResume(36186406u)) goto L40;
                if (Recomp.TakePendingResume(36186414u)) goto L41;
                if (Recomp.TakePendingResume(36186418u)) goto L42;
                if (Recomp.TakePendingResume(36186428u)) goto L43;
            }
            // Adds instruction-fetch cost for this block before its work runs; later blocks follow
            // the same pattern, adding ReadWordCycles for literal-pool loads and JumpCycles for
            // taken branches and calls.
            Scheduler.Cycles += FetchCycles(36185952u, 2, true) + FetchCycles(36185984u, 1, true);
            Recomp.NoteBlock(ctx, 36185980u);
            // Lets scheduled events run once the cycle count reaches NextEvent; the same check
            // sits at the head of every loop below, so events also get a chance inside long loops.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36185980u);
            // Reads the word at offset 4 of the object in R5. R5 is read throughout and never
            // assigned here, so it must already hold that base on entry.
            ctx.R0 = Word(ctx.R5 + 4u);
            uint __cmt_0 = ctx.R0;
            uint __cmv_0 = 6u;
            // CMP R0, #6 with all four flags. Example: R0 = 5 gives 0xFFFFFFFF, N true and V
            // false, so N differs from V and OV2_FUN_02280FE6 is called; R0 = 6 gives zero with N
            // and V false, and the call is skipped.
            uint __cmr_0 = __cmt_0 - __cmv_0;
            ctx.N = (int)__cmr_0 < 0;
            ctx.Z = __cmr_0 == 0u;
            ctx.C = __cmt_0 >= __cmv_0;
            ctx.V = (int)((__cmt_0 ^ __cmv_0) & (__cmt_0 ^ __cmr_0)) < 0;
            // Signed greater-or-equal test: 6 and above skip the call, while 0 to 5 and any word
            // with the top bit set make it.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(36185990u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36185984u, 2, true);
                Scheduler.Cycles += JumpCycles(36179942u, true);
                // R14 gets the address after the call with bit 0 set to mark a Thumb return; every
                // call below sets R14 the same way.
                ctx.R14 = 36185991u;
                // Each direct call is bracketed by PushActiveCall with its return address (bit 0
                // clear) and PopActiveCall; the indirect calls made through LookupFunc further
                // down have no such bracket.
                Recomp.PushActiveCall(36185990u);
                Funcs.OV2_FUN_02280FE6(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, this method stops here unless TryResumeAt accepts
                // this return address, in which case execution carries on at the next label as if
                // the call had returned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185990u)) return;
            }
        L0:
            Scheduler.Cycles += FetchCycles(36185984u, 3, true);
            {
                // MOVS R0, #8: R0 becomes FUN_020CCD44's first argument, and only N and Z change
                // because the Thumb move sets just those flags.
                uint __v = 8u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R0 = __v;
            }
            Scheduler.Cycles += JumpCycles(34393412u, true);
            ctx.R14 = 36185997u;
            Recomp.PushActiveCall(36185996u);
            Funcs.FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185996u)) return;
        L1:
            Scheduler.Cycles += FetchCycles(36185984u, 6, true);
            // Arguments for FUN_02024700: R0 = 8, R1 = 3, R2 = 0.
            ctx.R0 = 8u;
            ctx.R1 = 3u;
            ctx.R2 = 0u;
            {
                // R4 is zeroed with a flag-setting move and becomes the first loop's index; R4 is
                // callee-saved under the ARM calling convention, so it is still 0 after the call.
                uint __v = 0u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0u;
                ctx.R4 = __v;
            }
            Scheduler.Cycles += JumpCycles(33703680u, true);
            ctx.R14 = 36186009u;
            Recomp.PushActiveCall(36186008u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186008u)) return;
        L2:
            Scheduler.Cycles += FetchCycles(36185984u, 1, true);
            // The table base comes from a literal pool, so the cost of reading it is charged
            // before R6 is set.
            Scheduler.Cycles += ReadWordCycles(36186096u);
            ctx.R6 = 36192824u;
        L3:
            Scheduler.Cycles += FetchCycles(36185984u, 3, true) + FetchCycles(36186016u, 2, true);
            // Head of the first loop: for R4 = 0 to 29, each word of the table at R6 is passed in
            // R0 to OV2_FUN_02283568, with no zero check, unlike the later loops.
            Recomp.NoteBlock(ctx, 36186010u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186010u);
            {
                // LSLS R0, R4, #2 turns the index into a byte offset; C gets bit 30 of R4, the
                // last bit shifted out, so for indices 0 to 29 C is false.
                uint __ls_val = ctx.R4 << 2;
                ctx.N = (int)__ls_val < 0;
                ctx.Z = __ls_val == 0u;
                ctx.C = (ctx.R4 & 0x40000000u) != 0u;
                ctx.R0 = __ls_val;
            }
            ctx.R0 = Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += ReadWordCycles(36186100u);
            // R7 is set on every pass here but is read only by the next loop; being callee-saved,
            // it survives the calls until then.
            ctx.R7 = 36192464u;
            Scheduler.Cycles += JumpCycles(36189544u, true);
            ctx.R14 = 36186021u;
            Recomp.PushActiveCall(36186020u);
            Funcs.OV2_FUN_02283568(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186020u)) return;
        L4:
            Scheduler.Cycles += FetchCycles(36186016u, 3, true);
            // Index step and loop test. Only N and V are computed because the branch reads nothing
            // else. Example: R4 = 29 becomes 30, the difference is 0 with N and V false, and the
            // loop ends after 30 calls.
            ctx.R4 = ctx.R4 + 1u;
            uint __cmt_1 = ctx.R4;
            uint __cmv_1 = 30u;
            uint __cmr_1 = __cmt_1 - __cmv_1;
            ctx.N = (int)__cmr_1 < 0;
            ctx.V = (int)((__cmt_1 ^ __cmv_1) & (__cmt_1 ^ __cmr_1)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(36186010u, true);
                goto L3;
            }
            Scheduler.Cycles += FetchCycles(36186016u, 1, true);
            // R4 restarts at 0 for the second loop, which visits index 0 to 29 of three tables in
            // step.
            ctx.R4 = 0u;
        L5:
            Scheduler.Cycles += FetchCycles(36186016u, 4, true);
            Recomp.NoteBlock(ctx, 36186028u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186028u);
            // R6 becomes the byte offset R4 * 4 and is shared by all three reads of this pass.
            // Example: R4 = 3 gives 12, so the words at R7 + 12, 36192584 + 12 and 36192704 + 12
            // are checked in turn, and a handler is called only for non-zero ones.
            ctx.R6 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R7 + ctx.R6);
            uint __cw_val_0 = ctx.R0;
            ctx.N = (int)__cw_val_0 < 0;
            ctx.Z = __cw_val_0 == 0u;
            // Compare with zero after the load: the branch uses only Z, and C and V get the fixed
            // values a CMP against 0 produces.
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186040u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186016u, 2, true);
                Scheduler.Cycles += JumpCycles(36189436u, true);
                ctx.R14 = 36186041u;
                Recomp.PushActiveCall(36186040u);
                // Non-zero entries of the R7 table go to OV2_FUN_022834FC, the same handler later
                // used for the word at 36192448 + 12.
                Funcs.OV2_FUN_022834FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186040u)) return;
            }
        L6:
            Scheduler.Cycles += FetchCycles(36186016u, 4, true);
            Scheduler.Cycles += ReadWordCycles(36186104u);
            // Second table of the same pass; its non-zero entries go to OV2_FUN_022834D0.
            ctx.R0 = 36192584u;
            ctx.R0 = Word(ctx.R0 + ctx.R6);
            uint __cw_val_1 = ctx.R0;
            ctx.N = (int)__cw_val_1 < 0;
            ctx.Z = __cw_val_1 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186052u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186048u, 2, true);
                Scheduler.Cycles += JumpCycles(36189392u, true);
                ctx.R14 = 36186053u;
                Recomp.PushActiveCall(36186052u);
                Funcs.OV2_FUN_022834D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186052u)) return;
            }
        L7:
            Scheduler.Cycles += FetchCycles(36186048u, 2, true);
            Scheduler.Cycles += ReadWordCycles(36186092u);
            // R0 is set to the third table's base and control moves to L8, where the same offset
            // in R6 indexes it.
            ctx.R0 = 36192704u;
            Scheduler.Cycles += JumpCycles(36186108u, true);
        L8:
            Scheduler.Cycles += FetchCycles(36186080u, 2, true) + FetchCycles(36186112u, 1, true);
            // Third table: non-zero entries go to OV2_FUN_02283568, the handler the first loop
            // used.
            ctx.R0 = Word(ctx.R0 + ctx.R6);
            uint __cw_val_2 = ctx.R0;
            ctx.N = (int)__cw_val_2 < 0;
            ctx.Z = __cw_val_2 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186118u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186112u, 2, true);
                Scheduler.Cycles += JumpCycles(36189544u, true);
                ctx.R14 = 36186119u;
                Recomp.PushActiveCall(36186118u);
                Funcs.OV2_FUN_02283568(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186118u)) return;
            }
        L9:
            Scheduler.Cycles += FetchCycles(36186112u, 3, true);
            // Ends the second loop after index 29, the same test as the first loop.
            ctx.R4 = ctx.R4 + 1u;
            uint __cmt_2 = ctx.R4;
            uint __cmv_2 = 30u;
            uint __cmr_2 = __cmt_2 - __cmv_2;
            ctx.N = (int)__cmr_2 < 0;
            ctx.V = (int)((__cmt_2 ^ __cmv_2) & (__cmt_2 ^ __cmr_2)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(36186028u, true);
                goto L5;
            }
            Scheduler.Cycles += FetchCycles(36186112u, 2, true);
            Scheduler.Cycles += ReadWordCycles(36186436u);
            // The third loop scans 50 words starting at 36192584, the base the second table used
            // above, with R4 back at 0.
            ctx.R6 = 36192584u;
            ctx.R4 = 0u;
        L10:
            Scheduler.Cycles += FetchCycles(36186112u, 4, true);
            Recomp.NoteBlock(ctx, 36186128u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186128u);
            // R1 holds the byte offset and stays there as the second argument; when the checked
            // word is non-zero, R0 is replaced by the word at the same offset in the table at
            // 36192944 before OV2_FUN_02283594 is called.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R6 + ctx.R1);
            uint __cw_val_3 = ctx.R0;
            ctx.N = (int)__cw_val_3 < 0;
            ctx.Z = __cw_val_3 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186144u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186112u, 4, true);
                Scheduler.Cycles += ReadWordCycles(36186440u);
                ctx.R0 = 36192944u;
                ctx.R0 = Word(ctx.R0 + ctx.R1);
                Scheduler.Cycles += JumpCycles(36189588u, true);
                ctx.R14 = 36186145u;
                Recomp.PushActiveCall(36186144u);
                Funcs.OV2_FUN_02283594(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186144u)) return;
            }
        L11:
            Scheduler.Cycles += FetchCycles(36186144u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint __cmt_3 = ctx.R4;
            // Exits after index 49, so this loop runs 50 times.
            uint __cmv_3 = 50u;
            uint __cmr_3 = __cmt_3 - __cmv_3;
            ctx.N = (int)__cmr_3 < 0;
            ctx.V = (int)((__cmt_3 ^ __cmv_3) & (__cmt_3 ^ __cmr_3)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(36186128u, true);
                goto L10;
            }
            Scheduler.Cycles += FetchCycles(36186144u, 3, true);
            // Stack slots of the existing frame come next: the words at SP + 92 and SP + 88 each
            // go to OV2_FUN_022834A0 when non-zero.
            ctx.R0 = Word(ctx.R13 + 92u);
            uint __cw_val_4 = ctx.R0;
            ctx.N = (int)__cw_val_4 < 0;
            ctx.Z = __cw_val_4 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186160u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186144u, 2, true);
                Scheduler.Cycles += JumpCycles(36189344u, true);
                ctx.R14 = 36186161u;
                Recomp.PushActiveCall(36186160u);
                Funcs.OV2_FUN_022834A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186160u)) return;
            }
        L12:
            Scheduler.Cycles += FetchCycles(36186144u, 3, true);
            ctx.R0 = Word(ctx.R13 + 88u);
            uint __cw_val_5 = ctx.R0;
            ctx.N = (int)__cw_val_5 < 0;
            ctx.Z = __cw_val_5 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186170u, true);
            } else {
                Scheduler.Cycles += FetchCycles(36186144u, 2, true);
                Scheduler.Cycles += JumpCycles(36189344u, true);
                ctx.R14 = 36186171u;
                Recomp.PushActiveCall(36186170u);
                Funcs.OV2_FUN_022834A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186170u)) return;
            }
        L13:
            Scheduler.Cycles += FetchCycles(36186144u, 3, true);
            // The word at SP + 84 decides whether the array pass below runs; zero jumps straight
            // to L18.
            ctx.R0 = Word(ctx.R13 + 84u);
            uint __cmt_4 = ctx.R0;
            uint __cmv_4 = 0u;
            uint __cmr_4 = __cmt_4 - __cmv_4;
            ctx.N = (int)__cmr_4 < 0;
            ctx.Z = __cmr_4 == 0u;
            ctx.C = __cmt_4 >= __cmv_4;
            ctx.V = (int)((__cmt_4 ^ __cmv_4) & (__cmt_4 ^ __cmr_4)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186210u, true);
                goto L18;
            }
            Scheduler.Cycles += FetchCycles(36186176u, 2, true);
            Scheduler.Cycles += JumpCycles(33713668u, true);
            ctx.R14 = 36186181u;
            Recomp.PushActiveCall(36186180u);
            // FUN_02026E04 takes the pointer in R0; its result is read as a two-word record, the
            // word at offset 0 giving the step R7 and the word at offset 4 the count R4.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186180u)) return;
        L14:
            Scheduler.Cycles += FetchCycles(36186176u, 4, true);
            // R6 is reloaded from the stack slot because R0 now holds the call's result; R6 walks
            // the elements starting from that pointer.
            ctx.R6 = Word(ctx.R13 + 84u);
            ctx.R7 = Word(ctx.R0);
            ctx.R4 = Word(ctx.R0 + 4u);
            // Control goes to the test at L17 first, so a count of 0 makes no indirect calls.
            Scheduler.Cycles += JumpCycles(36186200u, true);
            goto L17;
        L15:
            Scheduler.Cycles += FetchCycles(36186176u, 4, true);
            Recomp.NoteBlock(ctx, 36186188u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186188u);
            // ADDS R0, R6, #0 copies the current element into R0 as the call's argument; adding
            // zero always leaves C and V false.
            uint __as_a_0 = ctx.R6;
            uint __as_b_0 = 0u;
            uint __as_r_0 = __as_a_0 + __as_b_0;
            ctx.N = (int)__as_r_0 < 0;
            ctx.Z = __as_r_0 == 0u;
            ctx.C = __as_r_0 < __as_a_0;
            ctx.V = (int)((__as_a_0 ^ __as_r_0) & (__as_b_0 ^ __as_r_0)) < 0;
            ctx.R0 = __as_r_0;
            // Double load: the element's first word points to a table, and that table's first word
            // is the function called. Bit 0 of the target selects the Thumb timing in JumpCycles.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint __jmp_target_0 = ctx.R1;
            Scheduler.Cycles += JumpCycles(__jmp_target_0, (__jmp_target_0 & 1u) != 0u);
            ctx.R14 = 36186197u;
            // The target is found by address through LookupFunc; R14 still carries the return
            // address, and the unwind check after it works as for direct calls.
            Recomp.LookupFunc(__jmp_target_0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186196u)) return;
        L16:
            Scheduler.Cycles += FetchCycles(36186176u, 2, true);
            // Advances by the step and counts down. Example: step 16 and count 3 call the elements
            // at base, base + 16 and base + 32, then R4 reaches 0 and the loop ends.
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L17:
            Scheduler.Cycles += FetchCycles(36186176u, 2, true);
            uint __cmt_5 = ctx.R4;
            uint __cmv_5 = 0u;
            uint __cmr_5 = __cmt_5 - __cmv_5;
            ctx.N = (int)__cmr_5 < 0;
            ctx.Z = __cmr_5 == 0u;
            ctx.C = __cmt_5 >= __cmv_5;
            ctx.V = (int)((__cmt_5 ^ __cmv_5) & (__cmt_5 ^ __cmr_5)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186188u, true);
                goto L15;
            }
            Scheduler.Cycles += FetchCycles(36186176u, 2, true) + FetchCycles(36186208u, 1, true);
            // Once the loop is done, the same stack word goes to FUN_02026CE8; each FUN_02026E04
            // call in this routine is followed this way by FUN_02026CE8 on the same pointer.
            ctx.R0 = Word(ctx.R13 + 84u);
            Scheduler.Cycles += JumpCycles(33713384u, true);
            ctx.R14 = 36186211u;
            Recomp.PushActiveCall(36186210u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186210u)) return;
        L18:
            Scheduler.Cycles += FetchCycles(36186208u, 5, true);
            Scheduler.Cycles += ReadWordCycles(36186444u);
            // Same pattern for the word at 36192448, spilled to SP + 40 so it can be reloaded as
            // the walk base and as FUN_02026CE8's argument; zero skips to L23.
            ctx.R0 = 36192448u;
            ctx.R0 = Word(ctx.R0);
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            uint __cw_val_6 = ctx.R0;
            ctx.N = (int)__cw_val_6 < 0;
            ctx.Z = __cw_val_6 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186254u, true);
                goto L23;
            }
            Scheduler.Cycles += FetchCycles(36186208u, 2, true);
            Scheduler.Cycles += JumpCycles(33713668u, true);
            ctx.R14 = 36186225u;
            Recomp.PushActiveCall(36186224u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186224u)) return;
        L19:
            Scheduler.Cycles += FetchCycles(36186208u, 4, true);
            ctx.R6 = Word(ctx.R13 + 40u);
            ctx.R7 = Word(ctx.R0);
            ctx.R4 = Word(ctx.R0 + 4u);
            Scheduler.Cycles += JumpCycles(36186244u, true);
            goto L22;
        L20:
            Scheduler.Cycles += FetchCycles(36186208u, 4, true);
            Recomp.NoteBlock(ctx, 36186232u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186232u);
            uint __as_a_1 = ctx.R6;
            uint __as_b_1 = 0u;
            uint __as_r_1 = __as_a_1 + __as_b_1;
            ctx.N = (int)__as_r_1 < 0;
            ctx.Z = __as_r_1 == 0u;
            ctx.C = __as_r_1 < __as_a_1;
            ctx.V = (int)((__as_a_1 ^ __as_r_1) & (__as_b_1 ^ __as_r_1)) < 0;
            ctx.R0 = __as_r_1;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint __jmp_target_1 = ctx.R1;
            Scheduler.Cycles += JumpCycles(__jmp_target_1, (__jmp_target_1 & 1u) != 0u);
            ctx.R14 = 36186241u;
            Recomp.LookupFunc(__jmp_target_1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186240u)) return;
        L21:
            Scheduler.Cycles += FetchCycles(36186240u, 2, true);
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L22:
            Scheduler.Cycles += FetchCycles(36186240u, 2, true);
            uint __cmt_6 = ctx.R4;
            uint __cmv_6 = 0u;
            uint __cmr_6 = __cmt_6 - __cmv_6;
            ctx.N = (int)__cmr_6 < 0;
            ctx.Z = __cmr_6 == 0u;
            ctx.C = __cmt_6 >= __cmv_6;
            ctx.V = (int)((__cmt_6 ^ __cmv_6) & (__cmt_6 ^ __cmr_6)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186232u, true);
                goto L20;
            }
            Scheduler.Cycles += FetchCycles(36186240u, 3, true);
            ctx.R0 = Word(ctx.R13 + 40u);
            Scheduler.Cycles += JumpCycles(33713384u, true);
            ctx.R14 = 36186255u;
            Recomp.PushActiveCall(36186254u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186254u)) return;
        L23:
            Scheduler.Cycles += FetchCycles(36186240u, 1, true);
            // Fourth loop: indices 0 to 45 over the word array starting at R5 + 28, 46 object
            // pointers, with no zero check.
            ctx.R4 = 0u;
        L24:
            Scheduler.Cycles += FetchCycles(36186240u, 6, true);
            Recomp.NoteBlock(ctx, 36186256u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186256u);
            // R6 = R5 + index * 4 through a flag-setting add, kept so the same slot can be reread
            // after the indirect call. Example: index 2 reads the word at R5 + 36.
            ctx.R0 = ctx.R4 << 2;
            uint __as_a_3 = ctx.R5;
            uint __as_b_3 = ctx.R0;
            uint __as_r_3 = __as_a_3 + __as_b_3;
            ctx.N = (int)__as_r_3 < 0;
            ctx.Z = __as_r_3 == 0u;
            ctx.C = __as_r_3 < __as_a_3;
            ctx.V = (int)((__as_a_3 ^ __as_r_3) & (__as_b_3 ^ __as_r_3)) < 0;
            ctx.R6 = __as_r_3;
            ctx.R0 = Word(ctx.R6 + 28u);
            // Calls the function stored 24 bytes into the object's table, with the object itself
            // in R0.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 24u);
            uint __jmp_target_7 = ctx.R1;
            Scheduler.Cycles += JumpCycles(__jmp_target_7, (__jmp_target_7 & 1u) != 0u);
            ctx.R14 = 36186269u;
            Recomp.LookupFunc(__jmp_target_7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186268u)) return;
        L25:
            Scheduler.Cycles += FetchCycles(36186240u, 2, true) + FetchCycles(36186272u, 1, true);
            // The same object pointer is then passed to FUN_020C4764.
            ctx.R0 = Word(ctx.R6 + 28u);
            Scheduler.Cycles += JumpCycles(34359140u, true);
            ctx.R14 = 36186275u;
            Recomp.PushActiveCall(36186274u);
            Funcs.FUN_020C4764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186274u)) return;
        L26:
            Scheduler.Cycles += FetchCycles(36186272u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint __cmt_7 = ctx.R4;
            // Exits after index 45, so this loop runs 46 times.
            uint __cmv_7 = 46u;
            uint __cmr_7 = __cmt_7 - __cmv_7;
            ctx.N = (int)__cmr_7 < 0;
            ctx.V = (int)((__cmt_7 ^ __cmv_7) & (__cmt_7 ^ __cmr_7)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(36186256u, true);
                goto L24;
            }
            Scheduler.Cycles += FetchCycles(36186272u, 4, true);
            Scheduler.Cycles += ReadWordCycles(36186444u);
            ctx.R0 = 36192448u;
            // The word at 36192448 + 12 goes to OV2_FUN_022834FC and is then set to zero; when it
            // is already zero, both steps are skipped.
            ctx.R0 = Word(ctx.R0 + 12u);
            uint __cw_val_8 = ctx.R0;
            ctx.N = (int)__cw_val_8 < 0;
            ctx.Z = __cw_val_8 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186298u, true);
                goto L28;
            }
            Scheduler.Cycles += FetchCycles(36186272u, 2, true);
            Scheduler.Cycles += JumpCycles(36189436u, true);
            ctx.R14 = 36186293u;
            Recomp.PushActiveCall(36186292u);
            Funcs.OV2_FUN_022834FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186292u)) return;
        L27:
            Scheduler.Cycles += FetchCycles(36186272u, 3, true);
            Scheduler.Cycles += ReadWordCycles(36186444u);
            ctx.R0 = 36192448u;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
        L28:
            Scheduler.Cycles += FetchCycles(36186272u, 3, true) + FetchCycles(36186304u, 2, true);
            // Thumb move immediates stop at 255, so the offset 264 is built as 66 << 2; R4 keeps
            // it across FUN_020C4764 so the same field can be zeroed afterward.
            ctx.R4 = 66u;
            ctx.R4 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R5 + ctx.R4);
            uint __cmt_8 = ctx.R0;
            uint __cmv_8 = 0u;
            uint __cmr_8 = __cmt_8 - __cmv_8;
            ctx.N = (int)__cmr_8 < 0;
            ctx.Z = __cmr_8 == 0u;
            ctx.C = __cmt_8 >= __cmv_8;
            ctx.V = (int)((__cmt_8 ^ __cmv_8) & (__cmt_8 ^ __cmr_8)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186316u, true);
                goto L30;
            }
            Scheduler.Cycles += FetchCycles(36186304u, 2, true);
            Scheduler.Cycles += JumpCycles(34359140u, true);
            ctx.R14 = 36186313u;
            Recomp.PushActiveCall(36186312u);
            Funcs.FUN_020C4764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186312u)) return;
        L29:
            Scheduler.Cycles += FetchCycles(36186304u, 2, true);
            ctx.R0 = 0u;
            // Zeroes the field at R5 + 264 using the offset still in R4.
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
        L30:
            Scheduler.Cycles += FetchCycles(36186304u, 5, true);
            // The field at R5 + 236 follows the same rule: a non-zero word goes to FUN_020C4764
            // and the field is then set to zero.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 236u;
            ctx.R0 = Word(ctx.R0);
            uint __cmt_9 = ctx.R0;
            uint __cmv_9 = 0u;
            uint __cmr_9 = __cmt_9 - __cmv_9;
            ctx.N = (int)__cmr_9 < 0;
            ctx.Z = __cmr_9 == 0u;
            ctx.C = __cmt_9 >= __cmv_9;
            ctx.V = (int)((__cmt_9 ^ __cmv_9) & (__cmt_9 ^ __cmr_9)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186338u, true);
                goto L32;
            }
            Scheduler.Cycles += FetchCycles(36186304u, 2, true);
            Scheduler.Cycles += JumpCycles(34359140u, true);
            ctx.R14 = 36186331u;
            Recomp.PushActiveCall(36186330u);
            Funcs.FUN_020C4764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186330u)) return;
        L31:
            Scheduler.Cycles += FetchCycles(36186304u, 3, true) + FetchCycles(36186336u, 1, true);
            // R0 is rebuilt as R5 + 236 because the call replaced it; R1 holds the zero to store.
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            uint __as_a_9 = ctx.R0;
            uint __as_b_9 = 236u;
            uint __as_r_9 = __as_a_9 + __as_b_9;
            ctx.N = (int)__as_r_9 < 0;
            ctx.Z = __as_r_9 == 0u;
            ctx.C = __as_r_9 < __as_a_9;
            ctx.V = (int)((__as_a_9 ^ __as_r_9) & (__as_b_9 ^ __as_r_9)) < 0;
            ctx.R0 = __as_r_9;
            Memory.Write32(ctx.R0, ctx.R1);
        L32:
            Scheduler.Cycles += FetchCycles(36186336u, 4, true);
            Scheduler.Cycles += ReadWordCycles(36186448u);
            // Reads the word 44 bytes into the block at 34741492 and passes it to FUN_0203C118.
            ctx.R0 = 34741492u;
            ctx.R0 = Word(ctx.R0 + 44u);
            Scheduler.Cycles += JumpCycles(33800472u, true);
            ctx.R14 = 36186347u;
            Recomp.PushActiveCall(36186346u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186346u)) return;
        L33:
            Scheduler.Cycles += FetchCycles(36186336u, 5, true);
            Scheduler.Cycles += ReadWordCycles(36186444u);
            ctx.R0 = 36192448u;
            // The word at 36192448 + 8 gets the array pass with no zero check: it goes to
            // FUN_02026E04 directly, is spilled to SP + 36 for reuse, and is cleared after
            // FUN_02026CE8.
            ctx.R0 = Word(ctx.R0 + 8u);
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            Scheduler.Cycles += JumpCycles(33713668u, true);
            ctx.R14 = 36186357u;
            Recomp.PushActiveCall(36186356u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186356u)) return;
        L34:
            Scheduler.Cycles += FetchCycles(36186336u, 4, true);
            ctx.R6 = Word(ctx.R13 + 36u);
            ctx.R7 = Word(ctx.R0);
            ctx.R4 = Word(ctx.R0 + 4u);
            Scheduler.Cycles += JumpCycles(36186376u, true);
            goto L37;
        L35:
            Scheduler.Cycles += FetchCycles(36186336u, 2, true) + FetchCycles(36186368u, 2, true);
            Recomp.NoteBlock(ctx, 36186364u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186364u);
            uint __as_a_10 = ctx.R6;
            uint __as_b_10 = 0u;
            uint __as_r_10 = __as_a_10 + __as_b_10;
            ctx.N = (int)__as_r_10 < 0;
            ctx.Z = __as_r_10 == 0u;
            ctx.C = __as_r_10 < __as_a_10;
            ctx.V = (int)((__as_a_10 ^ __as_r_10) & (__as_b_10 ^ __as_r_10)) < 0;
            ctx.R0 = __as_r_10;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint __jmp_target_10 = ctx.R1;
            Scheduler.Cycles += JumpCycles(__jmp_target_10, (__jmp_target_10 & 1u) != 0u);
            ctx.R14 = 36186373u;
            Recomp.LookupFunc(__jmp_target_10)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186372u)) return;
        L36:
            Scheduler.Cycles += FetchCycles(36186368u, 2, true);
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L37:
            Scheduler.Cycles += FetchCycles(36186368u, 2, true);
            uint __cmt_10 = ctx.R4;
            uint __cmv_10 = 0u;
            uint __cmr_10 = __cmt_10 - __cmv_10;
            ctx.N = (int)__cmr_10 < 0;
            ctx.Z = __cmr_10 == 0u;
            ctx.C = __cmt_10 >= __cmv_10;
            ctx.V = (int)((__cmt_10 ^ __cmv_10) & (__cmt_10 ^ __cmr_10)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186364u, true);
                goto L35;
            }
            Scheduler.Cycles += FetchCycles(36186368u, 3, true);
            ctx.R0 = Word(ctx.R13 + 36u);
            Scheduler.Cycles += JumpCycles(33713384u, true);
            ctx.R14 = 36186387u;
            Recomp.PushActiveCall(36186386u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186386u)) return;
        L38:
            Scheduler.Cycles += FetchCycles(36186368u, 6, true);
            Scheduler.Cycles += ReadWordCycles(36186444u);
            ctx.R0 = 36192448u;
            ctx.R1 = 0u;
            // Clears 36192448 + 8 once its pass and FUN_02026CE8 are done.
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            // The last pass uses R5 itself as the pointer: FUN_02026E04 on R5, indirect calls over
            // elements starting at R5, then FUN_02026CE8 on R5.
            uint __as_a_11 = ctx.R5;
            uint __as_b_11 = 0u;
            uint __as_r_11 = __as_a_11 + __as_b_11;
            ctx.N = (int)__as_r_11 < 0;
            ctx.Z = __as_r_11 == 0u;
            ctx.C = __as_r_11 < __as_a_11;
            ctx.V = (int)((__as_a_11 ^ __as_r_11) & (__as_b_11 ^ __as_r_11)) < 0;
            ctx.R0 = __as_r_11;
            Scheduler.Cycles += JumpCycles(33713668u, true);
            ctx.R14 = 36186399u;
            Recomp.PushActiveCall(36186398u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186398u)) return;
        L39:
            Scheduler.Cycles += FetchCycles(36186368u, 1, true) + FetchCycles(36186400u, 3, true);
            ctx.R6 = ctx.R5;
            ctx.R7 = Word(ctx.R0);
            ctx.R4 = Word(ctx.R0 + 4u);
            Scheduler.Cycles += JumpCycles(36186418u, true);
            goto L42;
        L40:
            Scheduler.Cycles += FetchCycles(36186400u, 4, true);
            Recomp.NoteBlock(ctx, 36186406u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36186406u);
            uint __as_a_12 = ctx.R6;
            uint __as_b_12 = 0u;
            uint __as_r_12 = __as_a_12 + __as_b_12;
            ctx.N = (int)__as_r_12 < 0;
            ctx.Z = __as_r_12 == 0u;
            ctx.C = __as_r_12 < __as_a_12;
            ctx.V = (int)((__as_a_12 ^ __as_r_12) & (__as_b_12 ^ __as_r_12)) < 0;
            ctx.R0 = __as_r_12;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            uint __jmp_target_12 = ctx.R1;
            Scheduler.Cycles += JumpCycles(__jmp_target_12, (__jmp_target_12 & 1u) != 0u);
            ctx.R14 = 36186415u;
            Recomp.LookupFunc(__jmp_target_12)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186414u)) return;
        L41:
            Scheduler.Cycles += FetchCycles(36186400u, 2, true);
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L42:
            Scheduler.Cycles += FetchCycles(36186400u, 2, true);
            uint __cmt_11 = ctx.R4;
            // Only Z is computed here because the branch tests nothing else.
            ctx.Z = __cmt_11 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(36186406u, true);
                goto L40;
            }
            Scheduler.Cycles += FetchCycles(36186400u, 3, true);
            uint __as_a_13 = ctx.R5;
            uint __as_b_13 = 0u;
            uint __as_r_13 = __as_a_13 + __as_b_13;
            ctx.N = (int)__as_r_13 < 0;
            ctx.Z = __as_r_13 == 0u;
            ctx.C = __as_r_13 < __as_a_13;
            ctx.V = (int)((__as_a_13 ^ __as_r_13) & (__as_b_13 ^ __as_r_13)) < 0;
            ctx.R0 = __as_r_13;
            Scheduler.Cycles += JumpCycles(33713384u, true);
            ctx.R14 = 36186429u;
            Recomp.PushActiveCall(36186428u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36186428u)) return;
        L43:
            Scheduler.Cycles += 1L + FetchCycles(36186400u, 2, true) + FetchCycles(36186432u, 1, true);
            // R0 takes the word at SP + 140 before the frame is released, so that is the value R0
            // holds when control leaves.
            ctx.R0 = Word(ctx.R13 + 140u);
            // Drops a 400-byte local area, then pops six words into R3 to R7 and the new PC;
            // nothing in this method pushed them, so the frame must exist on entry.
            ctx.R13 = ctx.R13 + 400u;
            uint __pop_addr_45 = ctx.R13;
            uint __pop_sp_45 = __pop_addr_45;
            ctx.R3 = Memory.Read32(__pop_sp_45);
            ctx.R4 = Memory.Read32(__pop_sp_45 + 4u);
            ctx.R5 = Memory.Read32(__pop_sp_45 + 8u);
            ctx.R6 = Memory.Read32(__pop_sp_45 + 12u);
            ctx.R7 = Memory.Read32(__pop_sp_45 + 16u);
            uint __pop_new_pc_45 = Memory.Read32(__pop_sp_45 + 20u);
            // Subtracts the saving SequentialSaving reports for the six consecutive reads, then
            // moves SP past them.
            Scheduler.Cycles -= SequentialSaving(__pop_sp_45, 6, false);
            ctx.R13 = __pop_addr_45 + 24u;
            Scheduler.Cycles += JumpCycles(__pop_new_pc_45, (__pop_new_pc_45 & 1u) != 0u);
            // A popped PC equal to the caller's return address is a plain return. Otherwise a
            // target matching one of this method's labels is reached by goto, one inside this
            // code's range that matches none raises JumpError, and any other goes to IndirectJump
            // and then TailJump.
            if ((__pop_new_pc_45 & ~1u) != __entry_mode) {
                uint resume_retaddr;
                switch (__pop_new_pc_45 & ~1u) {
                    case 36185990: goto L0;
                    case 36186010: goto L3;
                    case 36186028: goto L5;
                    case 36186040: goto L6;
                    case 36186052: goto L7;
                    case 36186108: goto L8;
                    case 36186118: goto L9;
                    case 36186128: goto L10;
                    case 36186144: goto L11;
                    case 36186160: goto L12;
                    case 36186170: goto L13;
                    case 36186188: goto L15;
                    case 36186196: goto L16;
                    case 36186200: goto L17;
                    case 36186210: goto L18;
                    case 36186232: goto L20;
                    case 36186240: goto L21;
                    case 36186244: goto L22;
                    case 36186254: goto L23;
                    case 36186256: goto L24;
                    case 36186268: goto L25;
                    case 36186298: goto L28;
                    case 36186316: goto L30;
                    case 36186338: goto L32;
                    case 36186364: goto L35;
                    case 36186372: goto L36;
                    case 36186376: goto L37;
                    case 36186406: goto L40;
                    case 36186414: goto L41;
                    case 36186418: goto L42;
                }
                // Unsigned range test: targets from 36185982 to 36186451 pass, while one below
                // 36185982 wraps to a huge value and fails. Example: 36186000 gives 18, under 470,
                // and matches no case, so it throws.
                if ((__pop_new_pc_45 & ~1u) - 36185982u < 470u)
                    throw Recomp.JumpError("OV2_FUN_0228277C", 36186432u, __pop_new_pc_45);
                // R14 is saved before IndirectJump so TailJump receives the return address that
                // was live at the jump, together with the entry mode.
                resume_retaddr = ctx.R14;
                Recomp.IndirectJump(ctx, __pop_new_pc_45);
                Recomp.TailJump(ctx, resume_retaddr, __entry_mode);
            }
            // This sets the Thumb bit, bit 5 of CPSR, from bit 0 of the return address and keeps
            // the other bits.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__pop_new_pc_45 & 1u) << 5), 0xFF);
        }
    }
}
