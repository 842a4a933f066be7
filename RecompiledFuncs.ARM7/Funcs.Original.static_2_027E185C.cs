/*
 * Fetches an entry pointer into stack slot SP+64 through FUN_037FCD2C, checks the halfword at
 * entry offset 12, and dispatches on its value, fetching again while a shared state check fails.
 * Handlers update a state block reached through a pointer chain from a fixed address and kept in
 * R8. They often fill a buffer returned by FUN_038050B8 with halfwords, then tail-jump to one of
 * several continuation routines. Guest registers and flags live in ctx, and Scheduler.Cycles is
 * charged per block. Every non-tail call is followed by an unwind check, and its resume point is
 * dispatched at entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes every input from ctx: R13 is the base of the scratch slots between SP+0 and
            /// SP+64, and R4 and R5 are read many times but never assigned here, so they keep the
            /// values the caller left. The method ends in one of four ways: a Recomp.TailJump, the
            /// SwitchError throw, an early return while unwinding, or falling off the end after the
            /// last TailJump.
            /// </summary>
            public static void static_2_027E185C(RecompContext ctx) {
                // Tells the runtime this routine has been entered before any block runs, so the
                // entry is recorded even when execution resumes mid-body.
                Recomp.NoteEntry(41818204);
                // Bit 0 of the link register is cleared, because on ARM it only marks Thumb state
                // and is not part of the return address. Every TailJump below receives this saved
                // value as the caller's return address.
                uint savedCallerLr_41818204 = ctx.R14 & ~1U;
                // When a call below unwound out of this method earlier, re-entry finds a pending
                // resume. Each key is the return address that was stored in R14 before that call,
                // so the first key TakePendingResume accepts sends control to the label just after
                // the matching call. All register state is in ctx, so no C# local has to survive
                // the jump. Adding a call means adding its key and label here.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(41818224)) goto L1;
                    if (Recomp.TakePendingResume(41818240)) goto L2;
                    if (Recomp.TakePendingResume(41818244)) goto L3;
                    if (Recomp.TakePendingResume(41818276)) goto L4;
                    if (Recomp.TakePendingResume(41818384)) goto L5;
                    if (Recomp.TakePendingResume(41818396)) goto L6;
                    if (Recomp.TakePendingResume(41818424)) goto L7;
                    if (Recomp.TakePendingResume(41818440)) goto L8;
                    if (Recomp.TakePendingResume(41818444)) goto L9;
                    if (Recomp.TakePendingResume(41818460)) goto L10;
                    if (Recomp.TakePendingResume(41818464)) goto L11;
                    if (Recomp.TakePendingResume(41818468)) goto L12;
                    if (Recomp.TakePendingResume(41818484)) goto L13;
                    if (Recomp.TakePendingResume(41818500)) goto L14;
                    if (Recomp.TakePendingResume(41818516)) goto L15;
                    if (Recomp.TakePendingResume(41818520)) goto L16;
                    if (Recomp.TakePendingResume(41818704)) goto L17;
                    if (Recomp.TakePendingResume(41818712)) goto L18;
                    if (Recomp.TakePendingResume(41818716)) goto L19;
                    if (Recomp.TakePendingResume(41818724)) goto L20;
                    if (Recomp.TakePendingResume(41818728)) goto L21;
                    if (Recomp.TakePendingResume(41818736)) goto L22;
                    if (Recomp.TakePendingResume(41818748)) goto L23;
                    if (Recomp.TakePendingResume(41818800)) goto L24;
                    if (Recomp.TakePendingResume(41818824)) goto L25;
                    if (Recomp.TakePendingResume(41818848)) goto L26;
                    if (Recomp.TakePendingResume(41818852)) goto L27;
                    if (Recomp.TakePendingResume(41818856)) goto L28;
                    if (Recomp.TakePendingResume(41818864)) goto L29;
                    if (Recomp.TakePendingResume(41818888)) goto L30;
                    if (Recomp.TakePendingResume(41818892)) goto L31;
                    if (Recomp.TakePendingResume(41818916)) goto L32;
                    if (Recomp.TakePendingResume(41818928)) goto L33;
                    if (Recomp.TakePendingResume(41818932)) goto L34;
                    if (Recomp.TakePendingResume(41818980)) goto L35;
                    if (Recomp.TakePendingResume(41818984)) goto L36;
                    if (Recomp.TakePendingResume(41819004)) goto L37;
                    if (Recomp.TakePendingResume(41819008)) goto L38;
                    if (Recomp.TakePendingResume(41819072)) goto L39;
                    if (Recomp.TakePendingResume(41819096)) goto L40;
                    if (Recomp.TakePendingResume(41819112)) goto L41;
                    if (Recomp.TakePendingResume(41819148)) goto L42;
                    if (Recomp.TakePendingResume(41819184)) goto L43;
                    if (Recomp.TakePendingResume(41819200)) goto L44;
                    if (Recomp.TakePendingResume(41819212)) goto L45;
                    if (Recomp.TakePendingResume(41819248)) goto L46;
                    if (Recomp.TakePendingResume(41819252)) goto L47;
                    if (Recomp.TakePendingResume(41819304)) goto L48;
                    if (Recomp.TakePendingResume(41819352)) goto L49;
                    if (Recomp.TakePendingResume(41819360)) goto L50;
                    if (Recomp.TakePendingResume(41819380)) goto L51;
                    if (Recomp.TakePendingResume(41819384)) goto L52;
                    if (Recomp.TakePendingResume(41819424)) goto L53;
                    if (Recomp.TakePendingResume(41819444)) goto L54;
                    if (Recomp.TakePendingResume(41819468)) goto L55;
                    if (Recomp.TakePendingResume(41819472)) goto L56;
                    if (Recomp.TakePendingResume(41819492)) goto L57;
                    if (Recomp.TakePendingResume(41819496)) goto L58;
                    if (Recomp.TakePendingResume(41819820)) goto L59;
                    if (Recomp.TakePendingResume(41819840)) goto L60;
                    if (Recomp.TakePendingResume(41819844)) goto L61;
                    if (Recomp.TakePendingResume(41819848)) goto L62;
                    if (Recomp.TakePendingResume(41819860)) goto L63;
                    if (Recomp.TakePendingResume(41819932)) goto L64;
                    if (Recomp.TakePendingResume(41819948)) goto L65;
                    if (Recomp.TakePendingResume(41819964)) goto L66;
                    if (Recomp.TakePendingResume(41819968)) goto L67;
                    if (Recomp.TakePendingResume(41819996)) goto L68;
                    if (Recomp.TakePendingResume(41820004)) goto L69;
                    if (Recomp.TakePendingResume(41820104)) goto L70;
                    if (Recomp.TakePendingResume(41820108)) goto L71;
                    if (Recomp.TakePendingResume(41820140)) goto L72;
                    if (Recomp.TakePendingResume(41820264)) goto L73;
                    if (Recomp.TakePendingResume(41820392)) goto L74;
                    if (Recomp.TakePendingResume(41820400)) goto L75;
                    if (Recomp.TakePendingResume(41820432)) goto L76;
                    if (Recomp.TakePendingResume(41820436)) goto L77;
                    if (Recomp.TakePendingResume(41820468)) goto L78;
                    if (Recomp.TakePendingResume(41820512)) goto L79;
                    if (Recomp.TakePendingResume(41820528)) goto L80;
                    if (Recomp.TakePendingResume(41820544)) goto L81;
                    if (Recomp.TakePendingResume(41820588)) goto L82;
                    if (Recomp.TakePendingResume(41820612)) goto L83;
                    if (Recomp.TakePendingResume(41820632)) goto L84;
                    if (Recomp.TakePendingResume(41820660)) goto L85;
                    if (Recomp.TakePendingResume(41820664)) goto L86;
                    if (Recomp.TakePendingResume(41820676)) goto L87;
                    if (Recomp.TakePendingResume(41820700)) goto L88;
                    if (Recomp.TakePendingResume(41820724)) goto L89;
                    if (Recomp.TakePendingResume(41820744)) goto L90;
                    if (Recomp.TakePendingResume(41820800)) goto L91;
                    if (Recomp.TakePendingResume(41820804)) goto L92;
                    if (Recomp.TakePendingResume(41820808)) goto L93;
                    if (Recomp.TakePendingResume(41820868)) goto L94;
                }
                L0:
                Scheduler.Cycles += 22L;
                Recomp.NoteBlock(ctx, 41818204);
                // Pending scheduler events run here once the accumulated cycle count reaches
                // NextEvent. Because this sits at the loop head, a long run of fetches cannot
                // starve the scheduler. The same check appears at the other NoteBlock points (L10,
                // L11, L15, L26).
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 41818204); }
                ctx.R0 = Loads.Word(41822192);
                ctx.R1 = ctx.R13 + (uint)64;
                ctx.R0 = ctx.R0 + (uint)40;
                ctx.R2 = (uint)1;
                Scheduler.Cycles += 4L;
                // bl 037FCD2C
                ctx.R14 = 41818224;
                Recomp.PushActiveCall(41818224);
                Funcs.FUN_037FCD2C(ctx);
                Recomp.PopActiveCall();
                // When TryResumeAt accepts the address, execution simply continues at the label
                // below as if the call had returned normally.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818224)) return;
                L1:
                Scheduler.Cycles += 14L;
                // R9 becomes the entry pointer for the rest of the method. All later R9-relative
                // loads (offsets 12 through 46) read fields of this entry.
                ctx.R9 = Loads.Word(ctx.R13 + (uint)64);
                uint ctx_flagSource_1 = ctx.R9;
                uint ctx_flagOther_1 = (uint)0;
                uint ctx_flagResult_1 = ctx_flagSource_1 - ctx_flagOther_1;
                ctx.N = (int)ctx_flagResult_1 < 0;
                ctx.Z = ctx_flagResult_1 == 0;
                ctx.C = ctx_flagSource_1 >= ctx_flagOther_1;
                ctx.V = (int)((ctx_flagSource_1 ^ ctx_flagOther_1) & (ctx_flagSource_1 ^ ctx_flagResult_1)) < 0;
                // A non-zero pointer goes on to classification at L3. Zero means nothing was
                // fetched, so FUN_037FC730 runs and the method leaves through FUN_027E2934.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L3;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818240;
                Recomp.PushActiveCall(41818240);
                // Only the empty-fetch path reaches this call; no registers are prepared for it
                // here.
                Funcs.FUN_037FC730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818240)) return;
                L2:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                // Every tail branch captures the current R14 before calling the target. It hands
                // both that value and the return address saved at entry to Recomp.TailJump, then
                // returns, so the target's result is handled by the runtime rather than by code
                // after the call.
                uint ctx_jumpTarget_2 = ctx.R14;
                // b 027e2934
                Funcs.FUN_027E2934(ctx);
                // The method returns right after TailJump, so nothing after a branch target runs
                // in this frame.
                Recomp.TailJump(ctx, ctx_jumpTarget_2, savedCallerLr_41818204);
                return;
                L3:
                Scheduler.Cycles += 26L;
                // Splits the 16-bit field at entry offset 12. R1 keeps the low byte for the bit-7
                // test at L4, and R0 keeps only the high byte in place. For 0x0185, R1 = 0x85 and
                // R0 = 0x0100.
                ctx.R0 = Loads.Halfword(ctx.R9 + (uint)12);
                ctx.R1 = ctx.R0 & (uint)255;
                ctx.R0 = ctx.R0 & (uint)65280;
                ctx.R0 = ctx.R0 << 16;
                // Shifting left then right by 16 leaves R0 unchanged but sets Z when the high byte
                // is zero, like a flag-setting LSR. C takes bit 15, which is the bit shifted out.
                uint ctx_regResult_69 = ctx.R0 >> 16;
                ctx.Z = ctx_regResult_69 == 0;
                ctx.C = (ctx.R0 & 32768u) != 0;
                ctx.R0 = ctx_regResult_69;
                // A high byte of 0 goes straight to L4. Otherwise only a high byte of exactly 1
                // (R0 == 256) continues. For example, 0x0285 gives R0 = 0x0200, which leaves
                // through static_2_027E291C.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 8L;
                    uint ctx_flagSource_12 = ctx.R0;
                    uint ctx_flagOther_12 = (uint)256;
                    uint ctx_flagResult_12 = ctx_flagSource_12 - ctx_flagOther_12;
                    ctx.N = (int)ctx_flagResult_12 < 0;
                    ctx.Z = ctx_flagResult_12 == 0;
                    ctx.C = ctx_flagSource_12 >= ctx_flagOther_12;
                    ctx.V = (int)((ctx_flagSource_12 ^ ctx_flagOther_12) & (ctx_flagSource_12 ^ ctx_flagResult_12)) < 0;
                    if(!ctx.Z) {
                        Scheduler.Cycles += 22L;
                        uint ctx_jumpTarget_23 = ctx.R14;
                        // b 027e291c
                        Funcs.static_2_027E291C(ctx);
                        Recomp.TailJump(ctx, ctx_jumpTarget_23, savedCallerLr_41818204);
                        return;
                    }
                }
                L4:
                Scheduler.Cycles += 8L;
                // Bit 7 of the low byte must be set, or the entry leaves through
                // static_2_027E291C. 0x0185 passes (0x85 has bit 7), while 0x0105 does not.
                uint ctx_regSource_27 = ctx.R1 & 128u;
                ctx.N = (int)ctx_regSource_27 < 0;
                ctx.Z = ctx_regSource_27 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_28 = ctx.R14;
                    // b 027e291c
                    Funcs.static_2_027E291C(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_28, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 36L;
                // Follows a pointer from a fixed address and tests the word at offset 1356 of the
                // block it points to.
                ctx.R0 = Loads.Word(41822196);
                ctx.R0 = Loads.Word(ctx.R0 + (uint)1356);
                uint ctx_flagSource_30 = ctx.R0;
                uint ctx_flagOther_30 = (uint)0;
                uint ctx_flagResult_30 = ctx_flagSource_30 - ctx_flagOther_30;
                ctx.N = (int)ctx_flagResult_30 < 0;
                ctx.Z = ctx_flagResult_30 == 0;
                ctx.C = ctx_flagSource_30 >= ctx_flagOther_30;
                ctx.V = (int)((ctx_flagSource_30 ^ ctx_flagOther_30) & (ctx_flagSource_30 ^ ctx_flagResult_30)) < 0;
                // These four conditional blocks all depend on the Z flag from the previous
                // compare. If the word at 1356 is non-zero, they reload the same base and take R8
                // from offset 1360. They then read R8's first halfword into R3 and compare it with
                // 1, which overwrites Z. R8 and R3 are therefore valid only when the first word
                // was non-zero.
                if(!ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(41822196);
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R8 = Loads.Word(ctx.R0 + (uint)1360);
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Loads.Halfword(ctx.R8);
                }
                if(!ctx.Z) {
                    uint ctx_flagSource_37 = ctx.R3;
                    uint ctx_flagOther_37 = (uint)1;
                    uint ctx_flagResult_37 = ctx_flagSource_37 - ctx_flagOther_37;
                    ctx.N = (int)ctx_flagResult_37 < 0;
                    ctx.Z = ctx_flagResult_37 == 0;
                    ctx.C = ctx_flagSource_37 >= ctx_flagOther_37;
                    ctx.V = (int)((ctx_flagSource_37 ^ ctx_flagOther_37) & (ctx_flagSource_37 ^ ctx_flagResult_37)) < 0;
                }
                // Goes back to fetch another entry when the word at offset 1356 is zero, or when
                // the halfword at R8 equals 1. Past this point, R8 is the state block and R3 holds
                // that block's first halfword.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L0;
                }
                Scheduler.Cycles += 20L;
                // R2 reloads the whole 16-bit field, not only the low byte. It is compared against
                // a word read from a fixed address. The conditions below use signed ARM tests: GT
                // is !Z with N==V, and GE is N==V.
                ctx.R2 = Loads.Halfword(ctx.R9 + (uint)12);
                ctx.R1 = Loads.Word(41822200);
                uint ctx_flagSource_43 = ctx.R2;
                uint ctx_flagOther_43 = ctx.R1;
                uint ctx_flagResult_43 = ctx_flagSource_43 - ctx_flagOther_43;
                ctx.N = (int)ctx_flagResult_43 < 0;
                ctx.Z = ctx_flagResult_43 == 0;
                ctx.C = ctx_flagSource_43 >= ctx_flagOther_43;
                ctx.V = (int)((ctx_flagSource_43 ^ ctx_flagOther_43) & (ctx_flagSource_43 ^ ctx_flagResult_43)) < 0;
                // A field above the fixed word goes to the L6 range checks.
                if(!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += 22L;
                    goto L6;
                }
                Scheduler.Cycles += 4L;
                // Having failed GT, GE here means the field equals the fixed word, which is
                // handled at L68.
                if(ctx.N == ctx.V) {
                    Scheduler.Cycles += 22L;
                    goto L68;
                }
                Scheduler.Cycles += 8L;
                // From here the field is below the fixed word.
                uint ctx_flagSource_48 = ctx.R2;
                uint ctx_flagOther_48 = (uint)141;
                uint ctx_flagResult_48 = ctx_flagSource_48 - ctx_flagOther_48;
                ctx.N = (int)ctx_flagResult_48 < 0;
                ctx.Z = ctx_flagResult_48 == 0;
                ctx.V = (int)((ctx_flagSource_48 ^ ctx_flagOther_48) & (ctx_flagSource_48 ^ ctx_flagResult_48)) < 0;
                // A field greater than 141 (but still below the fixed word) falls out of this
                // block into L5. The else branch handles fields up to 141.
                if(!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 8L;
                    // R0 = field − 132 becomes the jump-table index. Negative means below 132,
                    // which exits, so the table only ever sees indexes 0 through 9 (fields 132 to
                    // 141).
                    uint ctx_flagSource_50 = ctx.R2;
                    uint ctx_flagOther_50 = (uint)132;
                    uint ctx_flagResult_50 = ctx_flagSource_50 - ctx_flagOther_50;
                    ctx.N = (int)ctx_flagResult_50 < 0;
                    ctx.Z = ctx_flagResult_50 == 0;
                    ctx.C = ctx_flagSource_50 >= ctx_flagOther_50;
                    ctx.V = (int)((ctx_flagSource_50 ^ ctx_flagOther_50) & (ctx_flagSource_50 ^ ctx_flagResult_50)) < 0;
                    ctx.R0 = ctx_flagResult_50;
                    // N is the sign of field − 132, so any field below 132 leaves through
                    // FUN_027E2910.
                    if(ctx.N) {
                        Scheduler.Cycles += 22L;
                        uint ctx_jumpTarget_52 = ctx.R14;
                        // b 027e2910
                        Funcs.FUN_027E2910(ctx);
                        Recomp.TailJump(ctx, ctx_jumpTarget_52, savedCallerLr_41818204);
                        return;
                    }
                    Scheduler.Cycles += 14L;
                    // Reads a 16-bit offset from guest memory at 41818364 + 2·index and adds it to
                    // 41818368 to form the branch target. For field 135, index 3 reads the
                    // halfword at 41818370. The cycle cost of the indirect jump is charged before
                    // the dispatch.
                    ctx.R0 = 41818360 + (ctx.R0 << 1);
                    ctx.R0 = Loads.Halfword(ctx.R0 + (uint)4);
                    uint ctx_jumpTarget_57 = 41818368 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jumpTarget_57, false);
                    // The target is matched after clearing bit 0, so any computed address that is
                    // not among these five labels throws.
                    switch (ctx_jumpTarget_57 & ~1U) {
                    case 0x027E1948: goto L8;
                    case 0x027E1964: goto L12;
                    case 0x027E1BE8: goto L41;
                    case 0x027E1D4C: goto L55;
                    case 0x027E1D64: goto L57;
                    // A table entry that points anywhere not handled here raises a SwitchError
                    // naming this method and the table address, rather than continuing at an
                    // unknown label.
                    default: throw Recomp.SwitchError("static_2_027E185C", 0x027E18F8, ctx_jumpTarget_57);
                    }
                }
                // Reached only for fields between 142 and the fixed word.
                L5:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_60 = ctx.R2;
                uint ctx_flagOther_60 = (uint)384;
                uint ctx_flagResult_60 = ctx_flagSource_60 - ctx_flagOther_60;
                ctx.N = (int)ctx_flagResult_60 < 0;
                ctx.Z = ctx_flagResult_60 == 0;
                ctx.C = ctx_flagSource_60 >= ctx_flagOther_60;
                ctx.V = (int)((ctx_flagSource_60 ^ ctx_flagOther_60) & (ctx_flagSource_60 ^ ctx_flagResult_60)) < 0;
                // Exactly 384 is handled at L59; any other value in this band exits through
                // FUN_027E2910.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L59;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_62 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_62, savedCallerLr_41818204);
                return;
                // The field is above the fixed word; R0 is the fixed word plus 3.
                L6:
                Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R1 + (uint)3;
                uint ctx_flagSource_65 = ctx.R2;
                uint ctx_flagOther_65 = ctx.R0;
                uint ctx_flagResult_65 = ctx_flagSource_65 - ctx_flagOther_65;
                ctx.N = (int)ctx_flagResult_65 < 0;
                ctx.Z = ctx_flagResult_65 == 0;
                ctx.C = ctx_flagSource_65 >= ctx_flagOther_65;
                ctx.V = (int)((ctx_flagSource_65 ^ ctx_flagOther_65) & (ctx_flagSource_65 ^ ctx_flagResult_65)) < 0;
                // A field more than 3 above the fixed word goes on to L7.
                if(!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 4L;
                    // Equal to fixed word + 3 leaves through static_2_027E25E8. A field 1 or 2
                    // above the fixed word falls to the 388 check.
                    if(ctx.N == ctx.V) {
                        Scheduler.Cycles += 22L;
                        uint ctx_jumpTarget_69 = ctx.R14;
                        // b 027e25e8
                        Funcs.static_2_027E25E8(ctx);
                        Recomp.TailJump(ctx, ctx_jumpTarget_69, savedCallerLr_41818204);
                        return;
                    }
                    // Only a field of exactly 388 continues, to L90.
                    Scheduler.Cycles += 8L;
                    uint ctx_flagSource_70 = ctx.R2;
                    uint ctx_flagOther_70 = (uint)388;
                    uint ctx_flagResult_70 = ctx_flagSource_70 - ctx_flagOther_70;
                    ctx.N = (int)ctx_flagResult_70 < 0;
                    ctx.Z = ctx_flagResult_70 == 0;
                    ctx.C = ctx_flagSource_70 >= ctx_flagOther_70;
                    ctx.V = (int)((ctx_flagSource_70 ^ ctx_flagOther_70) & (ctx_flagSource_70 ^ ctx_flagResult_70)) < 0;
                    if(ctx.Z) {
                        Scheduler.Cycles += 22L;
                        goto L90;
                    }
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_73 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_73, savedCallerLr_41818204);
                    return;
                }
                // The field is more than 3 above the fixed word. Exactly 4 above leaves through
                // static_2_027E2830, and anything larger through FUN_027E2910.
                L7:
                Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R1 + (uint)4;
                uint ctx_flagSource_76 = ctx.R2;
                uint ctx_flagOther_76 = ctx.R0;
                uint ctx_flagResult_76 = ctx_flagSource_76 - ctx_flagOther_76;
                ctx.N = (int)ctx_flagResult_76 < 0;
                ctx.Z = ctx_flagResult_76 == 0;
                ctx.C = ctx_flagSource_76 >= ctx_flagOther_76;
                ctx.V = (int)((ctx_flagSource_76 ^ ctx_flagOther_76) & (ctx_flagSource_76 ^ ctx_flagResult_76)) < 0;
                // For example, with a fixed word of 100: a field of 104 takes static_2_027E2830,
                // 103 takes static_2_027E25E8, and 110 takes FUN_027E2910.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_77 = ctx.R14;
                    // b 027e2830
                    Funcs.static_2_027E2830(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_77, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_79 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_79, savedCallerLr_41818204);
                return;
                // First jump-table target. It fetches a buffer from FUN_038050B8 (R0) and fills a
                // three-halfword record ending at L10.
                L8:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818444;
                Recomp.PushActiveCall(41818444);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818444)) return;
                L9:
                Scheduler.Cycles += 44L;
                // The record holds 128 at +0, R5 at +2 and, through L10, R1 at +4. Here R1 is 19,
                // and the L55 and L57 paths reuse this tail with 18 and 17.
                ctx.R1 = (uint)128;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R5);
                ctx.R1 = (uint)19;
                // Shared tail that stores R1 at offset 4. Callers must arrive with R0 holding the
                // buffer and R1 holding the value to write.
                L10:
                Scheduler.Cycles += 18L;
                Recomp.NoteBlock(ctx, 41818460);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 41818460); }
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R1);
                // Join point for every record built for FUN_027E290C. Each jump here arrives with
                // R0 holding the buffer returned by FUN_038050B8, which the tail-jump target
                // receives.
                L11:
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 41818464);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 41818464); }
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_85 = ctx.R14;
                // b 027e290c
                Funcs.FUN_027E290C(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_85, savedCallerLr_41818204);
                return;
                L12:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_91 = ctx.R3;
                uint ctx_flagOther_91 = (uint)7;
                uint ctx_flagResult_91 = ctx_flagSource_91 - ctx_flagOther_91;
                ctx.N = (int)ctx_flagResult_91 < 0;
                ctx.Z = ctx_flagResult_91 == 0;
                ctx.C = ctx_flagSource_91 >= ctx_flagOther_91;
                ctx.V = (int)((ctx_flagSource_91 ^ ctx_flagOther_91) & (ctx_flagSource_91 ^ ctx_flagResult_91)) < 0;
                // The Z from the compare with 7 skips the second test, so 7 and 9 both reach L13.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 8L;
                    uint ctx_flagSource_93 = ctx.R3;
                    uint ctx_flagOther_93 = (uint)9;
                    uint ctx_flagResult_93 = ctx_flagSource_93 - ctx_flagOther_93;
                    ctx.N = (int)ctx_flagResult_93 < 0;
                    ctx.Z = ctx_flagResult_93 == 0;
                    ctx.C = ctx_flagSource_93 >= ctx_flagOther_93;
                    ctx.V = (int)((ctx_flagSource_93 ^ ctx_flagOther_93) & (ctx_flagSource_93 ^ ctx_flagResult_93)) < 0;
                    if(!ctx.Z) {
                        Scheduler.Cycles += 22L;
                        goto L28;
                    }
                }
                // Copies six bytes from entry offset 16 into SP+56..SP+61. The loop below compares
                // these bytes with each stored six-byte entry.
                L13:
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R9 + (uint)16;
                ctx.R1 = ctx.R13 + (uint)56;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818500;
                Recomp.PushActiveCall(41818500);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818500)) return;
                // R7 = 0 means no match yet, and R6 is the zero-based loop index. R10 = R8 + 256
                // makes R10 + 130 address the halfword bitmask at R8 + 386.
                L14:
                Scheduler.Cycles += 16L;
                ctx.R7 = (uint)0;
                ctx.R6 = ctx.R7;
                ctx.R10 = ctx.R8 + (uint)256;
                Scheduler.Cycles += 22L;
                goto L21;
                // Loop body. FUN_037FE584 is called at the top of each iteration, and its result,
                // kept at SP+16, is passed to FUN_037FE598 on both exits (L17 and L19), so the two
                // calls stay paired.
                L15:
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 41818516);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 41818516); }
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818520;
                Recomp.PushActiveCall(41818520);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818520)) return;
                L16:
                Scheduler.Cycles += 38L;
                // SP+16 holds the FUN_037FE584 result until it is handed to FUN_037FE598, because
                // R0 is reused meanwhile.
                Memory.Write32(ctx.R13 + (uint)16, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R10 + (uint)130);
                ctx.R1 = ctx.R6 + (uint)1;
                // Tests bit R6+1 of the mask at R8+386 using R4 shifted by that amount. Loop index
                // 2 tests R4 << 3. A clear bit skips the entry without comparing bytes.
                uint ctx_regResult_108 = ctx.R0 & Shifter.LSL(ctx.R4, ctx.R1 & 255u);
                ctx.N = (int)ctx_regResult_108 < 0;
                ctx.Z = ctx_regResult_108 == 0;
                ctx.C = Shifter.LSLCarry(ctx.R4, ctx.R1 & 255u, ctx.C);
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L19;
                }
                Scheduler.Cycles += 92L;
                ctx.R0 = (uint)6;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                // Each stored entry is six bytes, so loop index 2 starts at R8 + 296 + 12 = R8 +
                // 308.
                uint ctx_regResult_114 = ctx.R6 * ctx.R0;
                ctx.R2 = ctx_regResult_114;
                ctx.R0 = ctx.R8 + ctx.R2;
                // Compares six bytes one at a time. Each later load and compare runs only while Z
                // is still set, so the first mismatch leaves Z clear and skips the rest. The sixth
                // compare has its operands swapped, but only equality is tested.
                ctx.R11 = Memory.Read8(ctx.R13 + (uint)56);
                ctx.R3 = Memory.Read8(ctx.R0 + (uint)296);
                uint ctx_flagSource_122 = ctx.R11;
                uint ctx_flagOther_122 = ctx.R3;
                uint ctx_flagResult_122 = ctx_flagSource_122 - ctx_flagOther_122;
                ctx.N = (int)ctx_flagResult_122 < 0;
                ctx.Z = ctx_flagResult_122 == 0;
                ctx.C = ctx_flagSource_122 >= ctx_flagOther_122;
                ctx.V = (int)((ctx_flagSource_122 ^ ctx_flagOther_122) & (ctx_flagSource_122 ^ ctx_flagResult_122)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R11 = Memory.Read8(ctx.R13 + (uint)57);
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Memory.Read8(ctx.R0 + (uint)297);
                }
                if(ctx.Z) {
                    uint ctx_flagSource_128 = ctx.R11;
                    uint ctx_flagOther_128 = ctx.R3;
                    uint ctx_flagResult_128 = ctx_flagSource_128 - ctx_flagOther_128;
                    ctx.N = (int)ctx_flagResult_128 < 0;
                    ctx.Z = ctx_flagResult_128 == 0;
                    ctx.C = ctx_flagSource_128 >= ctx_flagOther_128;
                    ctx.V = (int)((ctx_flagSource_128 ^ ctx_flagOther_128) & (ctx_flagSource_128 ^ ctx_flagResult_128)) < 0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R11 = Memory.Read8(ctx.R13 + (uint)58);
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Memory.Read8(ctx.R0 + (uint)298);
                }
                if(ctx.Z) {
                    uint ctx_flagSource_130 = ctx.R11;
                    uint ctx_flagOther_130 = ctx.R3;
                    uint ctx_flagResult_130 = ctx_flagSource_130 - ctx_flagOther_130;
                    ctx.N = (int)ctx_flagResult_130 < 0;
                    ctx.Z = ctx_flagResult_130 == 0;
                    ctx.C = ctx_flagSource_130 >= ctx_flagOther_130;
                    ctx.V = (int)((ctx_flagSource_130 ^ ctx_flagOther_130) & (ctx_flagSource_130 ^ ctx_flagResult_130)) < 0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R11 = Memory.Read8(ctx.R13 + (uint)59);
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Memory.Read8(ctx.R0 + (uint)299);
                }
                if(ctx.Z) {
                    uint ctx_flagSource_132 = ctx.R11;
                    uint ctx_flagOther_132 = ctx.R3;
                    uint ctx_flagResult_132 = ctx_flagSource_132 - ctx_flagOther_132;
                    ctx.N = (int)ctx_flagResult_132 < 0;
                    ctx.Z = ctx_flagResult_132 == 0;
                    ctx.C = ctx_flagSource_132 >= ctx_flagOther_132;
                    ctx.V = (int)((ctx_flagSource_132 ^ ctx_flagOther_132) & (ctx_flagSource_132 ^ ctx_flagResult_132)) < 0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R11 = Memory.Read8(ctx.R13 + (uint)60);
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Memory.Read8(ctx.R0 + (uint)300);
                }
                if(ctx.Z) {
                    uint ctx_flagSource_134 = ctx.R11;
                    uint ctx_flagOther_134 = ctx.R3;
                    uint ctx_flagResult_134 = ctx_flagSource_134 - ctx_flagOther_134;
                    ctx.N = (int)ctx_flagResult_134 < 0;
                    ctx.Z = ctx_flagResult_134 == 0;
                    ctx.C = ctx_flagSource_134 >= ctx_flagOther_134;
                    ctx.V = (int)((ctx_flagSource_134 ^ ctx_flagOther_134) & (ctx_flagSource_134 ^ ctx_flagResult_134)) < 0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Memory.Read8(ctx.R0 + (uint)301);
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 2L;
                    ctx.R3 = Memory.Read8(ctx.R13 + (uint)61);
                }
                if(ctx.Z) {
                    uint ctx_flagSource_136 = ctx.R3;
                    uint ctx_flagOther_136 = ctx.R0;
                    uint ctx_flagResult_136 = ctx_flagSource_136 - ctx_flagOther_136;
                    ctx.N = (int)ctx_flagResult_136 < 0;
                    ctx.Z = ctx_flagResult_136 == 0;
                    ctx.C = ctx_flagSource_136 >= ctx_flagOther_136;
                    ctx.V = (int)((ctx_flagSource_136 ^ ctx_flagOther_136) & (ctx_flagSource_136 ^ ctx_flagResult_136)) < 0;
                }
                // Any mismatching byte moves on to the next index.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L19;
                }
                // All six bytes matched. R7 becomes the slot number (index + 1, cut to 16 bits),
                // so it is non-zero and marks the match for L22.
                Scheduler.Cycles += 138L;
                ctx.R0 = ctx.R1 << 16;
                ctx.R3 = ctx.R8 + (uint)256;
                ctx.R7 = ctx.R0 >> 16;
                // ~(R4 << slot), cut to 16 bits, clears that slot's bit in both halfword masks, at
                // R8+386 and R8+134. For slot 3, bit 3 is removed from each.
                ctx.R0 = ~Shifter.LSL(ctx.R4, ctx.R7 & 255u);
                ctx.R6 = Loads.Halfword(ctx.R3 + (uint)130);
                ctx.R0 = ctx.R0 << 16;
                ctx.R6 = ctx.R6 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R3 + (uint)130, (ushort)ctx.R6);
                // R6 now holds mask data instead of the loop index. This is safe only because the
                // loop exits after a match.
                ctx.R6 = Loads.Halfword(ctx.R8 + (uint)134);
                ctx.R1 = (uint)0;
                ctx.R0 = ctx.R6 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R8 + (uint)134, (ushort)ctx.R0);
                // Clears the slot's eight-byte pair at R8 + 1848 + 8·slot. Slot 3 clears words at
                // R8+1872 and R8+1876.
                ctx.R3 = ctx.R8 + (ctx.R7 << 3);
                Memory.Write32(ctx.R3 + (uint)1848, ctx.R1);
                ctx.R0 = ctx.R8 + (uint)296;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R2 = (uint)6;
                Memory.Write32(ctx.R3 + (uint)1852, ctx.R1);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818704;
                Recomp.PushActiveCall(41818704);
                Funcs.FUN_037FE878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818704)) return;
                // Closes the pair for the matching iteration, then leaves the loop at L22 with R7
                // set.
                L17:
                Scheduler.Cycles += 10L;
                ctx.R0 = Loads.Word(ctx.R13 + (uint)16);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818712;
                Recomp.PushActiveCall(41818712);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818712)) return;
                // The match exits the loop here instead of incrementing R6.
                L18:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                goto L22;
                // No match for this index. The saved FUN_037FE584 result is handed to FUN_037FE598
                // before advancing.
                L19:
                Scheduler.Cycles += 10L;
                ctx.R0 = Loads.Word(ctx.R13 + (uint)16);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818724;
                Recomp.PushActiveCall(41818724);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818724)) return;
                L20:
                Scheduler.Cycles += 4L;
                // Advances to the next index. R6 runs 0 through 14, covering slot bits 1 to 15.
                ctx.R6 = ctx.R6 + (uint)1;
                // Loop test entered first from L14. A signed R6 < 15 repeats the body, so at most
                // 15 entries are checked.
                L21:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_155 = ctx.R6;
                uint ctx_flagOther_155 = (uint)15;
                uint ctx_flagResult_155 = ctx_flagSource_155 - ctx_flagOther_155;
                ctx.N = (int)ctx_flagResult_155 < 0;
                ctx.Z = ctx_flagResult_155 == 0;
                ctx.C = ctx_flagSource_155 >= ctx_flagOther_155;
                ctx.V = (int)((ctx_flagSource_155 ^ ctx_flagOther_155) & (ctx_flagSource_155 ^ ctx_flagResult_155)) < 0;
                // N != V is the signed less-than condition from the compare.
                if(ctx.N != ctx.V) {
                    Scheduler.Cycles += 22L;
                    goto L15;
                }
                // R7 is 0 only when no entry matched. In that case nothing else happens and the
                // method exits through FUN_027E2910.
                L22:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_156 = ctx.R7;
                uint ctx_flagOther_156 = (uint)0;
                uint ctx_flagResult_156 = ctx_flagSource_156 - ctx_flagOther_156;
                ctx.N = (int)ctx_flagResult_156 < 0;
                ctx.Z = ctx_flagResult_156 == 0;
                ctx.C = ctx_flagSource_156 >= ctx_flagOther_156;
                ctx.V = (int)((ctx_flagSource_156 ^ ctx_flagOther_156) & (ctx_flagSource_156 ^ ctx_flagResult_156)) < 0;
                // A matched slot is reported in a record from FUN_038050B8, built in R6.
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_157 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_157, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818748;
                Recomp.PushActiveCall(41818748);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818748)) return;
                // Record layout: 8 at +0, R5 at +2, 9 at +8, the six entry bytes at +10 (copied
                // below), the slot number at +16, and the entry's halfword at 22 at +18.
                L23:
                Scheduler.Cycles += 124L;
                ctx.R6 = ctx.R0;
                ctx.R0 = (uint)8;
                Memory.Write16(ctx.R6, (ushort)ctx.R0);
                Memory.Write16(ctx.R6 + (uint)2, (ushort)ctx.R5);
                ctx.R0 = (uint)9;
                Memory.Write16(ctx.R6 + (uint)8, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R0 = ctx.R9 + (uint)16;
                // The slot number (R7) is written after the entry halfword so that both are in
                // place before FUN_037FE90C fills +10 to +15.
                Memory.Write16(ctx.R6 + (uint)18, (ushort)ctx.R1);
                Memory.Write16(ctx.R6 + (uint)16, (ushort)ctx.R7);
                ctx.R1 = ctx.R6 + (uint)10;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818800;
                Recomp.PushActiveCall(41818800);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818800)) return;
                // Copies the state block halfwords at 48 and 50 into record offsets 44 and 46,
                // then passes the record in R0 to FUN_0380506C.
                L24:
                Scheduler.Cycles += 56L;
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)48);
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R6 + (uint)44, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)50);
                Memory.Write16(ctx.R6 + (uint)46, (ushort)ctx.R1);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818824;
                Recomp.PushActiveCall(41818824);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818824)) return;
                // Only when the word at R8+12 equals 1 does FUN_027E840C run, with the slot's
                // 16-bit mask in R0. Any other value exits directly.
                L25:
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(ctx.R8 + (uint)12);
                uint ctx_flagSource_170 = ctx.R0;
                uint ctx_flagOther_170 = (uint)1;
                uint ctx_flagResult_170 = ctx_flagSource_170 - ctx_flagOther_170;
                ctx.N = (int)ctx_flagResult_170 < 0;
                ctx.Z = ctx_flagResult_170 == 0;
                ctx.C = ctx_flagSource_170 >= ctx_flagOther_170;
                ctx.V = (int)((ctx_flagSource_170 ^ ctx_flagOther_170) & (ctx_flagSource_170 ^ ctx_flagResult_170)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_171 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_171, savedCallerLr_41818204);
                    return;
                }
                // For slot 5 this gives R0 = (R4 << 5) & 0xFFFF.
                Scheduler.Cycles += 14L;
                ctx.R0 = Shifter.LSL(ctx.R4, ctx.R7 & 255u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                // Shared call into FUN_027E840C. It is entered from L25 with a slot mask in R0, or
                // from L40 with R0 = 1, and both then exit through FUN_027E2910.
                L26:
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 41818848);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 41818848); }
                Scheduler.Cycles += 22L;
                ctx.R14 = 41818852;
                Recomp.PushActiveCall(41818852);
                Funcs.FUN_027E840C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818852)) return;
                L27:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_177 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_177, savedCallerLr_41818204);
                return;
                // State halfwords other than 7 and 9 land here. R7 starts as R5 and becomes 1 if
                // the word at R8+12 was 1, and L40 uses it to decide whether FUN_027E840C runs.
                L28:
                Scheduler.Cycles += 8L;
                ctx.R7 = ctx.R5;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818864;
                Recomp.PushActiveCall(41818864);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818864)) return;
                // R6 keeps the FUN_037FE584 result for the FUN_037FE598 call at L36, since R0 is
                // reused in between.
                L29:
                Scheduler.Cycles += 22L;
                ctx.R1 = ctx.R8 + (uint)256;
                ctx.R1 = Loads.Halfword(ctx.R1 + (uint)130);
                ctx.R6 = ctx.R0;
                uint ctx_flagSource_183 = ctx.R1;
                uint ctx_flagOther_183 = (uint)0;
                uint ctx_flagResult_183 = ctx_flagSource_183 - ctx_flagOther_183;
                ctx.N = (int)ctx_flagResult_183 < 0;
                ctx.Z = ctx_flagResult_183 == 0;
                ctx.C = ctx_flagSource_183 >= ctx_flagOther_183;
                ctx.V = (int)((ctx_flagSource_183 ^ ctx_flagOther_183) & (ctx_flagSource_183 ^ ctx_flagResult_183)) < 0;
                // An empty slot mask at R8+386 releases the pair and exits at once. R0 still holds
                // the FUN_037FE584 result for that call.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L31;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818888;
                Recomp.PushActiveCall(41818888);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818888)) return;
                L30:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_190 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_190, savedCallerLr_41818204);
                return;
                // If the word at R8+12 is 1, it is replaced with R5, R7 is set to 1, and three
                // helper routines run before the reset at L34. Otherwise the code goes straight to
                // L34.
                L31:
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(ctx.R8 + (uint)12);
                uint ctx_flagSource_191 = ctx.R0;
                uint ctx_flagOther_191 = (uint)1;
                uint ctx_flagResult_191 = ctx_flagSource_191 - ctx_flagOther_191;
                ctx.N = (int)ctx_flagResult_191 < 0;
                ctx.Z = ctx_flagResult_191 == 0;
                ctx.C = ctx_flagSource_191 >= ctx_flagOther_191;
                ctx.V = (int)((ctx_flagSource_191 ^ ctx_flagOther_191) & (ctx_flagSource_191 ^ ctx_flagResult_191)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L34;
                }
                // Setting R7 = 1 here guarantees the FUN_027E840C call at L40, even if R5 is zero.
                Scheduler.Cycles += 26L;
                Memory.Write32(ctx.R8 + (uint)12, ctx.R5);
                ctx.R7 = (uint)1;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41818916;
                Recomp.PushActiveCall(41818916);
                Funcs.FUN_027E6790(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818916)) return;
                L32:
                Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41818928;
                Recomp.PushActiveCall(41818928);
                Funcs.FUN_027E80C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818928)) return;
                L33:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41818932;
                Recomp.PushActiveCall(41818932);
                Funcs.FUN_027E1618(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818932)) return;
                // Resets the state block. It stores R5 into both slot masks, the words at 16, 20,
                // 28 and 408, and the halfword at 406.
                L34:
                Scheduler.Cycles += 146L;
                ctx.R0 = ctx.R8 + (uint)256;
                Memory.Write16(ctx.R0 + (uint)130, (ushort)ctx.R5);
                Memory.Write16(ctx.R8 + (uint)134, (ushort)ctx.R5);
                Memory.Write32(ctx.R8 + (uint)20, ctx.R5);
                Memory.Write32(ctx.R8 + (uint)16, ctx.R5);
                Memory.Write32(ctx.R8 + (uint)28, ctx.R5);
                Memory.Write32(ctx.R8 + (uint)408, ctx.R5);
                // R0 is R8 + 256 here, so R0 + 150 is offset 406 of the state block.
                Memory.Write16(ctx.R0 + (uint)150, (ushort)ctx.R5);
                // Hands 80 bytes starting at R8+412, with R5 as the value argument, to
                // FUN_037FE878.
                ctx.R0 = ctx.R8 + (uint)412;
                ctx.R1 = ctx.R5;
                ctx.R2 = (uint)80;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41818980;
                Recomp.PushActiveCall(41818980);
                Funcs.FUN_037FE878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818980)) return;
                L35:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41818984;
                Recomp.PushActiveCall(41818984);
                Funcs.FUN_027E1730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41818984)) return;
                L36:
                Scheduler.Cycles += 48L;
                Memory.Write16(ctx.R8 + (uint)194, (ushort)ctx.R5);
                ctx.R1 = (uint)3;
                // R6 is the FUN_037FE584 result kept since L29, so this call closes that pair.
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R8 + (uint)0, (ushort)ctx.R1);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819004;
                Recomp.PushActiveCall(41819004);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819004)) return;
                L37:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819008;
                Recomp.PushActiveCall(41819008);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819008)) return;
                // Second record: 12 at +0, R5 at +2, 9 at +8, and the entry halfword at 22 at +12.
                // The halfword at R8+392 goes to +10, and six bytes from R8+394 to +16.
                L38:
                Scheduler.Cycles += 138L;
                ctx.R6 = ctx.R0;
                ctx.R0 = (uint)12;
                Memory.Write16(ctx.R6, (ushort)ctx.R0);
                Memory.Write16(ctx.R6 + (uint)2, (ushort)ctx.R5);
                ctx.R0 = (uint)9;
                Memory.Write16(ctx.R6 + (uint)8, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R0 = ctx.R8 + (uint)256;
                Memory.Write16(ctx.R6 + (uint)12, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + (uint)136);
                ctx.R0 = ctx.R8 + (uint)138;
                Memory.Write16(ctx.R6 + (uint)10, (ushort)ctx.R1);
                ctx.R0 = ctx.R0 + (uint)256;
                ctx.R1 = ctx.R6 + (uint)16;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819072;
                Recomp.PushActiveCall(41819072);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819072)) return;
                L39:
                Scheduler.Cycles += 56L;
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)48);
                ctx.R0 = ctx.R6;
                Memory.Write16(ctx.R6 + (uint)22, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)50);
                Memory.Write16(ctx.R6 + (uint)24, (ushort)ctx.R1);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819096;
                Recomp.PushActiveCall(41819096);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819096)) return;
                // If R7 is non-zero, FUN_027E840C runs with R0 = 1 through L26. Otherwise the
                // method exits.
                L40:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_192 = ctx.R7;
                uint ctx_flagOther_192 = (uint)0;
                uint ctx_flagResult_192 = ctx_flagSource_192 - ctx_flagOther_192;
                ctx.N = (int)ctx_flagResult_192 < 0;
                ctx.Z = ctx_flagResult_192 == 0;
                ctx.C = ctx_flagSource_192 >= ctx_flagOther_192;
                ctx.V = (int)((ctx_flagSource_192 ^ ctx_flagOther_192) & (ctx_flagSource_192 ^ ctx_flagResult_192)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_193 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_193, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 8L;
                ctx.R0 = (uint)1;
                Scheduler.Cycles += 22L;
                goto L26;
                // Third jump-table target. The slot number comes from entry offset 22 and must be
                // 1 to 15. Zero fails the first test, and 16 or more fails the unsigned test
                // below.
                L41:
                Scheduler.Cycles += 14L;
                ctx.R6 = Loads.Halfword(ctx.R9 + (uint)22);
                uint ctx_flagSource_200 = ctx.R6;
                uint ctx_flagOther_200 = (uint)0;
                uint ctx_flagResult_200 = ctx_flagSource_200 - ctx_flagOther_200;
                ctx.N = (int)ctx_flagResult_200 < 0;
                ctx.Z = ctx_flagResult_200 == 0;
                ctx.C = ctx_flagSource_200 >= ctx_flagOther_200;
                ctx.V = (int)((ctx_flagSource_200 ^ ctx_flagOther_200) & (ctx_flagSource_200 ^ ctx_flagResult_200)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_201 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_201, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_203 = ctx.R6;
                uint ctx_flagOther_203 = (uint)16;
                uint ctx_flagResult_203 = ctx_flagSource_203 - ctx_flagOther_203;
                ctx.N = (int)ctx_flagResult_203 < 0;
                ctx.Z = ctx_flagResult_203 == 0;
                ctx.C = ctx_flagSource_203 >= ctx_flagOther_203;
                ctx.V = (int)((ctx_flagSource_203 ^ ctx_flagOther_203) & (ctx_flagSource_203 ^ ctx_flagResult_203)) < 0;
                // C after comparing with 16 is the unsigned ≥ test, so 16 and every larger value
                // exit.
                if(ctx.C) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_205 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_205, savedCallerLr_41818204);
                    return;
                }
                // When the halfword at R8+246 is zero, a record is built through FUN_027E16C8
                // (L42). Otherwise the slot is filled at L46.
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)246);
                uint ctx_flagSource_208 = ctx.R0;
                uint ctx_flagOther_208 = (uint)0;
                uint ctx_flagResult_208 = ctx_flagSource_208 - ctx_flagOther_208;
                ctx.N = (int)ctx_flagResult_208 < 0;
                ctx.Z = ctx_flagResult_208 == 0;
                ctx.C = ctx_flagSource_208 >= ctx_flagOther_208;
                ctx.V = (int)((ctx_flagSource_208 ^ ctx_flagOther_208) & (ctx_flagSource_208 ^ ctx_flagResult_208)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L46;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41819148;
                Recomp.PushActiveCall(41819148);
                Funcs.FUN_027E16C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819148)) return;
                // R6 takes the FUN_027E16C8 result, which replaces the slot number. A zero result
                // sets R0 = 0 and jumps to L44, where that zero leads to the fixed record at L45.
                L42:
                Scheduler.Cycles += 12L;
                uint ctx_regSource_215 = ctx.R0;
                ctx.N = (int)ctx_regSource_215 < 0;
                ctx.Z = ctx_regSource_215 == 0;
                ctx.R6 = ctx_regSource_215;
                if(ctx.Z) {
                    ctx.R0 = (uint)0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L44;
                }
                // For a non-zero result, writes the word 34 at the returned address and copies six
                // entry bytes to +4. It then passes the result to FUN_037FCCA0 with a word from a
                // fixed address in R0 and R2 = 0.
                Scheduler.Cycles += 38L;
                ctx.R0 = (uint)34;
                Memory.Write32(ctx.R6, ctx.R0);
                ctx.R0 = ctx.R9 + (uint)16;
                ctx.R1 = ctx.R6 + (uint)4;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819184;
                Recomp.PushActiveCall(41819184);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819184)) return;
                // R1 = R6 passes the filled record as the second argument.
                L43:
                Scheduler.Cycles += 18L;
                ctx.R1 = ctx.R6;
                ctx.R0 = Loads.Word(41822204);
                ctx.R2 = (uint)0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819200;
                Recomp.PushActiveCall(41819200);
                Funcs.FUN_037FCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819200)) return;
                // A non-zero R0 exits. A zero R0, from either FUN_027E16C8 or FUN_037FCCA0,
                // produces the record at L45.
                L44:
                Scheduler.Cycles += 8L;
                uint ctx_flagSource_216 = ctx.R0;
                uint ctx_flagOther_216 = (uint)0;
                uint ctx_flagResult_216 = ctx_flagSource_216 - ctx_flagOther_216;
                ctx.N = (int)ctx_flagResult_216 < 0;
                ctx.Z = ctx_flagResult_216 == 0;
                ctx.C = ctx_flagSource_216 >= ctx_flagOther_216;
                ctx.V = (int)((ctx_flagSource_216 ^ ctx_flagOther_216) & (ctx_flagSource_216 ^ ctx_flagResult_216)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_217 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_217, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819212;
                Recomp.PushActiveCall(41819212);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819212)) return;
                // Writes the record 128, 8, 22, 34 as halfwords at +0 to +6. It joins L11 with R0
                // still pointing at it.
                L45:
                Scheduler.Cycles += 92L;
                ctx.R1 = (uint)128;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = (uint)8;
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R1);
                ctx.R1 = (uint)22;
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R1);
                ctx.R1 = (uint)34;
                Memory.Write16(ctx.R0 + (uint)6, (ushort)ctx.R1);
                Scheduler.Cycles += 22L;
                goto L11;
                // Fills slot R6. The FUN_037FE584 result is kept in R7 for FUN_037FE598 at L49.
                L46:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819252;
                Recomp.PushActiveCall(41819252);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819252)) return;
                // ORs the slot's bit into the mask at R8+386, the same mask the L16 loop tests.
                L47:
                Scheduler.Cycles += 88L;
                ctx.R1 = ctx.R8 + (uint)256;
                ctx.R7 = ctx.R0;
                ctx.R0 = Shifter.LSL(ctx.R4, ctx.R6 & 255u);
                ctx.R3 = Loads.Halfword(ctx.R1 + (uint)130);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R3 | (ctx.R0 >> 16);
                Memory.Write16(ctx.R1 + (uint)130, (ushort)ctx.R0);
                ctx.R2 = ~Shifter.LSL(ctx.R4, ctx.R6 & 255u);
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)134);
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = ctx.R1 & (ctx.R0 >> 16);
                Memory.Write16(ctx.R8 + (uint)134, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819304;
                Recomp.PushActiveCall(41819304);
                Funcs.FUN_037FDADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819304)) return;
                // The FUN_037FDADC results in R0 and R1 are combined with R4 and R5 and stored as
                // the slot's eight-byte pair at R8 + 1848 + 8·slot.
                L48:
                Scheduler.Cycles += 76L;
                ctx.R2 = ctx.R0 | ctx.R4;
                ctx.R0 = ctx.R8 + (ctx.R6 << 3);
                Memory.Write32(ctx.R0 + (uint)1848, ctx.R2);
                ctx.R1 = ctx.R1 | ctx.R5;
                Memory.Write32(ctx.R0 + (uint)1852, ctx.R1);
                ctx.R3 = ctx.R8 + (uint)296;
                // Slot k owns the six-byte entry at R8 + 296 + 6·(k−1), which matches the loop's
                // index (k−1). Slot 4 copies the entry bytes to R8+314, and its pair sits at
                // R8+1880.
                ctx.R2 = ctx.R6 - (uint)1;
                ctx.R1 = (uint)6;
                Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R1);
                uint ctx_regResult_242 = ctx.R2 * ctx.R1 + ctx.R3;
                ctx.R1 = ctx_regResult_242;
                ctx.R0 = ctx.R9 + (uint)16;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819352;
                Recomp.PushActiveCall(41819352);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819352)) return;
                // Closes the FUN_037FE584/FUN_037FE598 pair for this path.
                L49:
                Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819360;
                Recomp.PushActiveCall(41819360);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819360)) return;
                // Passes R4, the slot's 16-byte area at R8 + 504 + 16·slot, and length 16 to
                // FUN_037FE7CC. Slot 4 uses R8+568.
                L50:
                Scheduler.Cycles += 20L;
                ctx.R1 = ctx.R8 + (uint)504;
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R1 + (ctx.R6 << 4);
                ctx.R2 = (uint)16;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819380;
                Recomp.PushActiveCall(41819380);
                Funcs.FUN_037FE7CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819380)) return;
                L51:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819384;
                Recomp.PushActiveCall(41819384);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819384)) return;
                // Builds a record with the same header as the one at L23: 8 at +0, R5 at +2, the
                // entry bytes at +10 and the slot at +16. Offset +8 holds 7 instead of 9.
                L52:
                Scheduler.Cycles += 82L;
                ctx.R7 = ctx.R0;
                ctx.R0 = (uint)8;
                Memory.Write16(ctx.R7, (ushort)ctx.R0);
                Memory.Write16(ctx.R7 + (uint)2, (ushort)ctx.R5);
                ctx.R0 = (uint)7;
                Memory.Write16(ctx.R7 + (uint)8, (ushort)ctx.R0);
                ctx.R2 = (uint)6;
                ctx.R0 = ctx.R9 + (uint)16;
                ctx.R1 = ctx.R7 + (uint)10;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819424;
                Recomp.PushActiveCall(41819424);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819424)) return;
                // Adds 24 bytes from entry offset 34 at record offset 20, through FUN_037FE7E4.
                L53:
                Scheduler.Cycles += 34L;
                Memory.Write16(ctx.R7 + (uint)16, (ushort)ctx.R6);
                ctx.R0 = ctx.R9 + (uint)34;
                ctx.R1 = ctx.R7 + (uint)20;
                ctx.R2 = (uint)24;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819444;
                Recomp.PushActiveCall(41819444);
                Funcs.FUN_037FE7E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819444)) return;
                // Copies the state block halfwords at 48 and 50 to +44 and +46. R0 = R7 makes the
                // record the buffer that L11 requires.
                L54:
                Scheduler.Cycles += 56L;
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)48);
                ctx.R0 = ctx.R7;
                Memory.Write16(ctx.R7 + (uint)44, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)50);
                Memory.Write16(ctx.R7 + (uint)46, (ushort)ctx.R1);
                Scheduler.Cycles += 22L;
                goto L11;
                // Fourth jump-table target. Builds the record 128, R5, 18 through the shared tail
                // at L10.
                L55:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819472;
                Recomp.PushActiveCall(41819472);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819472)) return;
                L56:
                Scheduler.Cycles += 48L;
                ctx.R1 = (uint)128;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R5);
                ctx.R1 = (uint)18;
                Scheduler.Cycles += 22L;
                goto L10;
                // Fifth jump-table target. Same as L55 but with 17 at offset 4.
                L57:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819496;
                Recomp.PushActiveCall(41819496);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819496)) return;
                L58:
                Scheduler.Cycles += 48L;
                ctx.R1 = (uint)128;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R5);
                ctx.R1 = (uint)17;
                Scheduler.Cycles += 22L;
                goto L10;
                // Field equal to 384. Requires a non-zero word at R8+16, then runs three helpers
                // in turn, passing the entry byte at 31 to the first.
                L59:
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(ctx.R8 + (uint)16);
                uint ctx_flagSource_888 = ctx.R0;
                uint ctx_flagOther_888 = (uint)0;
                uint ctx_flagResult_888 = ctx_flagSource_888 - ctx_flagOther_888;
                ctx.N = (int)ctx_flagResult_888 < 0;
                ctx.Z = ctx_flagResult_888 == 0;
                ctx.C = ctx_flagSource_888 >= ctx_flagOther_888;
                ctx.V = (int)((ctx_flagSource_888 ^ ctx_flagOther_888) & (ctx_flagSource_888 ^ ctx_flagResult_888)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_889 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_889, savedCallerLr_41818204);
                    return;
                }
                // R0 is a single byte from entry offset 31, passed to FUN_027E2980.
                Scheduler.Cycles += 10L;
                ctx.R0 = Memory.Read8(ctx.R9 + (uint)31);
                Scheduler.Cycles += 22L;
                ctx.R14 = 41819840;
                Recomp.PushActiveCall(41819840);
                Funcs.FUN_027E2980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819840)) return;
                L60:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41819844;
                Recomp.PushActiveCall(41819844);
                Funcs.FUN_027E14F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819844)) return;
                L61:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41819848;
                Recomp.PushActiveCall(41819848);
                Funcs.FUN_027E1574(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819848)) return;
                // Saves the FUN_027E1574 result at R8+188, then passes entry address +46 to
                // FUN_027E1290. A result of 1 exits.
                L62:
                Scheduler.Cycles += 26L;
                Memory.Write16(ctx.R8 + (uint)188, (ushort)ctx.R0);
                ctx.R0 = ctx.R9 + (uint)46;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41819860;
                Recomp.PushActiveCall(41819860);
                Funcs.FUN_027E1290(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819860)) return;
                // This test uses a plain subtract with flags rather than a compare, but the
                // outcome is the same equality check against 1.
                L63:
                Scheduler.Cycles += 8L;
                uint ctx_regSource_899 = ctx.R0;
                uint ctx_regOther_899 = (uint)1;
                uint ctx_regResult_899 = ctx_regSource_899 - ctx_regOther_899;
                ctx.N = (int)ctx_regResult_899 < 0;
                ctx.Z = ctx_regResult_899 == 0;
                ctx.C = ctx_regSource_899 >= ctx_regOther_899;
                ctx.V = (int)((ctx_regSource_899 ^ ctx_regOther_899) & (ctx_regSource_899 ^ ctx_regResult_899)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_900 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_900, savedCallerLr_41818204);
                    return;
                }
                // Entry halfword 22 is compared unsigned against a word from a fixed address.
                Scheduler.Cycles += 20L;
                ctx.R1 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R0 = Loads.Word(41822216);
                uint ctx_flagSource_903 = ctx.R1;
                uint ctx_flagOther_903 = ctx.R0;
                uint ctx_flagResult_903 = ctx_flagSource_903 - ctx_flagOther_903;
                ctx.N = (int)ctx_flagResult_903 < 0;
                ctx.Z = ctx_flagResult_903 == 0;
                ctx.C = ctx_flagSource_903 >= ctx_flagOther_903;
                ctx.V = (int)((ctx_flagSource_903 ^ ctx_flagOther_903) & (ctx_flagSource_903 ^ ctx_flagResult_903)) < 0;
                // C && !Z is the unsigned higher condition, so a length strictly greater than the
                // fixed limit exits. An equal length continues.
                if(ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_904 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_904, savedCallerLr_41818204);
                    return;
                }
                // XOR with 1 flips bit 0 of the halfword at R8+174, so values 0 and 1 alternate.
                // The flipped value picks the word at R8+176 or R8+180 as the destination R6.
                Scheduler.Cycles += 70L;
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)174);
                ctx.R0 = ctx.R9 + (uint)16;
                ctx.R1 = ctx.R1 ^ (uint)1;
                Memory.Write16(ctx.R8 + (uint)174, (ushort)ctx.R1);
                ctx.R2 = Loads.Halfword(ctx.R8 + (uint)174);
                ctx.R1 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R2 = ctx.R8 + (ctx.R2 << 2);
                ctx.R6 = Loads.Word(ctx.R2 + (uint)176);
                // The length is the entry halfword plus 45, rounded down to even by clearing bit
                // 0. Lengths 19 and 20 both give 64, and 21 gives 66.
                ctx.R1 = ctx.R1 + (uint)45;
                ctx.R2 = ctx.R1 & ~(uint)1;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819932;
                Recomp.PushActiveCall(41819932);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819932)) return;
                // Two six-byte copies place entry bytes 40 to 45 at R6+24 and bytes 46 to 51 at
                // R6+30. They run after the larger copy, so these bytes are written last.
                L64:
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R9 + (uint)40;
                ctx.R1 = ctx.R6 + (uint)24;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819948;
                Recomp.PushActiveCall(41819948);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819948)) return;
                L65:
                Scheduler.Cycles += 16L;
                ctx.R2 = (uint)6;
                ctx.R0 = ctx.R9 + (uint)46;
                ctx.R1 = ctx.R6 + (uint)30;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819964;
                Recomp.PushActiveCall(41819964);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819964)) return;
                L66:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41819968;
                Recomp.PushActiveCall(41819968);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41819968)) return;
                // Record: 17 at +0, R5 at +2, 15 at +4, and the destination pointer R6 as a word
                // at +8. It then joins L11.
                L67:
                Scheduler.Cycles += 84L;
                ctx.R1 = (uint)17;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R5);
                ctx.R1 = (uint)15;
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R1);
                Memory.Write32(ctx.R0 + (uint)8, ctx.R6);
                Scheduler.Cycles += 22L;
                goto L11;
                // Field equal to the fixed word. The byte at entry offset 31 is passed to
                // FUN_027E2980.
                L68:
                Scheduler.Cycles += 10L;
                ctx.R0 = Memory.Read8(ctx.R9 + (uint)31);
                Scheduler.Cycles += 22L;
                ctx.R14 = 41820004;
                Recomp.PushActiveCall(41820004);
                Funcs.FUN_027E2980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820004)) return;
                // Keeps the smaller value at R8+190. The store runs only when the old halfword is
                // unsigned higher than the new result. For old 40 and result 25, 25 is stored; for
                // old 20, nothing changes.
                L69:
                Scheduler.Cycles += 28L;
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)190);
                uint ctx_flagSource_930 = ctx.R1;
                uint ctx_flagOther_930 = ctx.R0;
                uint ctx_flagResult_930 = ctx_flagSource_930 - ctx_flagOther_930;
                ctx.Z = ctx_flagResult_930 == 0;
                ctx.C = ctx_flagSource_930 >= ctx_flagOther_930;
                if(ctx.C && !ctx.Z) {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R8 + (uint)190, (ushort)ctx.R0);
                }
                // A zero word at R8+12 exits without touching any buffer.
                ctx.R0 = Loads.Word(ctx.R8 + (uint)12);
                uint ctx_flagSource_932 = ctx.R0;
                uint ctx_flagOther_932 = (uint)0;
                uint ctx_flagResult_932 = ctx_flagSource_932 - ctx_flagOther_932;
                ctx.N = (int)ctx_flagResult_932 < 0;
                ctx.Z = ctx_flagResult_932 == 0;
                ctx.C = ctx_flagSource_932 >= ctx_flagOther_932;
                ctx.V = (int)((ctx_flagSource_932 ^ ctx_flagOther_932) & (ctx_flagSource_932 ^ ctx_flagResult_932)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_933 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_933, savedCallerLr_41818204);
                    return;
                }
                // A halfword at R8+96 equal to 1 is replaced with R5; any other value is left
                // alone.
                Scheduler.Cycles += 118L;
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)96);
                uint ctx_regResult_934 = ctx.R0 - (uint)1;
                ctx.Z = ctx_regResult_934 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R8 + (uint)96, (ushort)ctx.R5);
                }
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)142);
                Memory.Write32(ctx.R13 + (uint)20, ctx.R0);
                // Flips bit 0 at R8+112 to alternate between the destination words at R8+116 and
                // R8+120. L93 reads this index without flipping it.
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)112);
                ctx.R0 = ctx.R0 ^ (uint)1;
                Memory.Write16(ctx.R8 + (uint)112, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R8 + (uint)112);
                ctx.R0 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R1 = ctx.R8 + (ctx.R1 << 2);
                ctx.R6 = Loads.Word(ctx.R1 + (uint)116);
                // The copy length is the entry halfword at 22 plus 48, capped by the halfword at
                // R8+114 using an unsigned lower test. A length of 100 with a cap of 128 gives
                // 148, which is cut to 128.
                ctx.R2 = ctx.R0 + (uint)48;
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)114);
                ctx.R1 = ctx.R6;
                uint ctx_flagSource_940 = ctx.R0;
                uint ctx_flagOther_940 = ctx.R2;
                uint ctx_flagResult_940 = ctx_flagSource_940 - ctx_flagOther_940;
                ctx.N = (int)ctx_flagResult_940 < 0;
                ctx.Z = ctx_flagResult_940 == 0;
                ctx.C = ctx_flagSource_940 >= ctx_flagOther_940;
                ctx.V = (int)((ctx_flagSource_940 ^ ctx_flagOther_940) & (ctx_flagSource_940 ^ ctx_flagResult_940)) < 0;
                if(!ctx.C) {
                    ctx.R2 = ctx.R0;
                }
                ctx.R0 = ctx.R9 + (uint)16;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820104;
                Recomp.PushActiveCall(41820104);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820104)) return;
                L70:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820108;
                Recomp.PushActiveCall(41820108);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820108)) return;
                L71:
                Scheduler.Cycles += 36L;
                Memory.Write32(ctx.R13 + (uint)24, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)132);
                ctx.R11 = (uint)0;
                uint ctx_flagSource_943 = ctx.R0;
                uint ctx_flagOther_943 = (uint)1;
                uint ctx_flagResult_943 = ctx_flagSource_943 - ctx_flagOther_943;
                ctx.N = (int)ctx_flagResult_943 < 0;
                ctx.Z = ctx_flagResult_943 == 0;
                ctx.C = ctx_flagSource_943 >= ctx_flagOther_943;
                ctx.V = (int)((ctx_flagSource_943 ^ ctx_flagOther_943) & (ctx_flagSource_943 ^ ctx_flagResult_943)) < 0;
                // Only when the old value was 1 does FUN_037FDE80 run, with a fixed-address word
                // as its argument.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 14L;
                    ctx.R11 = (uint)1;
                    ctx.R0 = Loads.Word(41822220);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 41820140;
                    Recomp.PushActiveCall(41820140);
                    Funcs.FUN_037FDE80(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820140)) return;
                }
                // Sets R8+132 to 1 and copies buffer halfword 10 to R8+130. R7 becomes the flag
                // from bit 13 (8192) of entry halfword 24, and that flag is also stored at R8+144.
                L72:
                Scheduler.Cycles += 208L;
                ctx.R7 = (uint)1;
                Memory.Write16(ctx.R8 + (uint)132, (ushort)ctx.R7);
                ctx.R0 = Loads.Halfword(ctx.R6 + (uint)10);
                ctx.R14 = Loads.Word(41822224);
                Memory.Write16(ctx.R8 + (uint)130, (ushort)ctx.R0);
                ctx.R10 = Loads.Halfword(ctx.R9 + (uint)24);
                ctx.R0 = (uint)0;
                // The AND sets Z from bit 13 alone. For 0x2400, R7 stays 1; for 0x0400, it becomes
                // 0.
                uint ctx_regSource_951 = ctx.R10 & (uint)8192;
                ctx.N = (int)ctx_regSource_951 < 0;
                ctx.Z = ctx_regSource_951 == 0;
                ctx.C = false;
                if(ctx.Z) {
                    ctx.R7 = (uint)0;
                }
                // SP+0 and SP+8 are zeroed. SP+8 becomes the bits-13-and-14 flag at L73, and SP+0
                // is a zeroed slot in place when FUN_037FDD9C runs.
                Memory.Write16(ctx.R8 + (uint)144, (ushort)ctx.R7);
                Memory.Write32(ctx.R13 + (uint)0, ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R6 + (uint)10);
                ctx.R1 = Loads.Halfword(ctx.R6 + (uint)12);
                Memory.Write32(ctx.R13 + (uint)8, ctx.R0);
                // The difference of buffer halfwords 10 and 12 is kept to 16 bits, so 10 − 20
                // wraps to 65526. It is then offset by 128 and scaled by 16. For 300 and 200 the
                // value is (100 + 128) × 16 = 3648.
                ctx.R1 = ctx.R2 - ctx.R1;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 + (uint)128;
                ctx.R1 = ctx.R1 << 4;
                // R12 is the sign word of R1. R1 is at most (65535 + 128) × 16 = 1,050,608, so R12
                // is always 0 and the multiply-accumulate that follows adds nothing.
                ctx.R12 = (uint)((int)ctx.R1 >> 31);
                Scheduler.Cycles += 2L + CPUTiming.UnsignedMultiply(ctx.R14);
                // Forms the 64-bit product of R1 and the fixed multiplier in R2:R3 (high in R2),
                // charging cycles by multiplier size.
                ulong ctx_mulResult_974 = (ulong)ctx.R1 * (ulong)ctx.R14;
                ctx.R3 = (uint)ctx_mulResult_974;
                ctx.R2 = (uint)(ctx_mulResult_974 >> 32);
                Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R14);
                uint ctx_regResult_976 = ctx.R12 * ctx.R14 + ctx.R2;
                ctx.R2 = ctx_regResult_976;
                // Two double-word logical shifts, by 6 then by 10, shift the 64-bit product right
                // by 16. The result is in R2 (high) and R1 (low). With a multiplier of 65536, 3648
                // comes back as 3648.
                ctx.R1 = ctx.R3 >> 6;
                ctx.R1 = ctx.R1 | (ctx.R2 << 26);
                ctx.R3 = ctx.R2 >> 6;
                ctx.R1 = ctx.R1 >> 10;
                // R0 and R3 are two more fixed-address words passed alongside the shifted product
                // to FUN_037FDD9C.
                ctx.R0 = Loads.Word(41822220);
                ctx.R2 = ctx.R3 >> 10;
                ctx.R1 = ctx.R1 | (ctx.R3 << 22);
                ctx.R3 = Loads.Word(41822228);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820264;
                Recomp.PushActiveCall(41820264);
                Funcs.FUN_037FDD9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820264)) return;
                // Sets SP+8 to 1 only when bits 13 and 14 (0x6000) of entry halfword 24 are both
                // set.
                L73:
                Scheduler.Cycles += 98L;
                ctx.R0 = ctx.R10 & (uint)24576;
                uint ctx_regSource_977 = ctx.R0 - (uint)24576;
                ctx.Z = ctx_regSource_977 == 0;
                if(ctx.Z) {
                    ctx.R0 = (uint)1;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R13 + (uint)8, ctx.R0);
                }
                // R8+142 becomes 1 exactly when bit 10 (1024) is set, and 0 otherwise.
                ctx.R0 = ctx.R10 & (uint)1024;
                uint ctx_regSource_978 = ctx.R0 - (uint)1024;
                ctx.Z = ctx_regSource_978 == 0;
                if(ctx.Z) {
                    ctx.R0 = (uint)1;
                }
                if(!ctx.Z) {
                    ctx.R0 = (uint)0;
                }
                // Overwrites the value saved at SP+20 earlier. SP+20 still holds the old one for
                // L75.
                Memory.Write16(ctx.R8 + (uint)142, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + (uint)8);
                // R10 no longer holds the entry flags. It is the constant 12 that the records at
                // L82 and L87 write at offset 4, so it must survive the calls in between.
                ctx.R10 = (uint)12;
                uint ctx_regSource_979 = ctx.R0;
                ctx.Z = ctx_regSource_979 == 0;
                if(!ctx.Z) {
                    ctx.R0 = (uint)1;
                }
                if(ctx.Z) {
                    ctx.R0 = (uint)0;
                }
                // R8+140 becomes 1 when SP+8 was set. For flags 0x6400 the flags at 144, 140 and
                // 142 all end up 1; for 0x2000 only 144 does.
                Memory.Write16(ctx.R8 + (uint)140, (ushort)ctx.R0);
                uint ctx_regSource_980 = ctx.R7;
                uint ctx_regOther_980 = (uint)0;
                uint ctx_regResult_980 = ctx_regSource_980 - ctx_regOther_980;
                ctx.N = (int)ctx_regResult_980 < 0;
                ctx.Z = ctx_regResult_980 == 0;
                ctx.C = ctx_regSource_980 >= ctx_regOther_980;
                ctx.V = (int)((ctx_regSource_980 ^ ctx_regOther_980) & (ctx_regSource_980 ^ ctx_regResult_980)) < 0;
                // The block below runs only when bit 13 was set (R7 non-zero).
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 30L;
                    // Computes (buffer halfword 44 − 102) / 4, rounded toward zero. The shifts add
                    // 3 only when the difference is negative. Then 32 is subtracted. For 330: 228
                    // / 4 = 57, giving 25. For 100: −2 rounds to 0, giving −32, which skips the
                    // update.
                    ctx.R0 = Loads.Halfword(ctx.R6 + (uint)44);
                    ctx.R1 = ctx.R0 - (uint)102;
                    ctx.R0 = (uint)((int)ctx.R1 >> 1);
                    ctx.R0 = ctx.R1 + (ctx.R0 >> 30);
                    ctx.R0 = (uint)((int)ctx.R0 >> 2);
                    uint ctx_regSource_991 = ctx.R0;
                    uint ctx_regOther_991 = (uint)32;
                    uint ctx_regResult_991 = ctx_regSource_991 - ctx_regOther_991;
                    ctx.N = (int)ctx_regResult_991 < 0;
                    ctx.Z = ctx_regResult_991 == 0;
                    ctx.C = ctx_regSource_991 >= ctx_regOther_991;
                    ctx.V = (int)((ctx_regSource_991 ^ ctx_regOther_991) & (ctx_regSource_991 ^ ctx_regResult_991)) < 0;
                    ctx.R1 = ctx_regResult_991;
                    if(ctx.N) {
                        Scheduler.Cycles += 22L;
                    } else {
                        Scheduler.Cycles += 22L;
                        ctx.R0 = Loads.Halfword(ctx.R8 + (uint)50);
                        uint ctx_regSource_992 = ctx.R1;
                        uint ctx_regOther_992 = (uint)512;
                        uint ctx_regResult_992 = ctx_regSource_992 - ctx_regOther_992;
                        ctx.N = (int)ctx_regResult_992 < 0;
                        ctx.Z = ctx_regResult_992 == 0;
                        ctx.V = (int)((ctx_regSource_992 ^ ctx_regOther_992) & (ctx_regSource_992 ^ ctx_regResult_992)) < 0;
                        // Signed GT clamps the value to 512. For 2400 the steps give 574 − 32 =
                        // 542, which becomes 512.
                        if(!ctx.Z && ctx.N == ctx.V) {
                            ctx.R1 = (uint)512;
                        }
                        uint ctx_regSource_993 = ctx.R1;
                        uint ctx_regOther_993 = ctx.R0;
                        uint ctx_regResult_993 = ctx_regSource_993 - ctx_regOther_993;
                        ctx.N = (int)ctx_regResult_993 < 0;
                        ctx.Z = ctx_regResult_993 == 0;
                        ctx.C = ctx_regSource_993 >= ctx_regOther_993;
                        ctx.V = (int)((ctx_regSource_993 ^ ctx_regOther_993) & (ctx_regSource_993 ^ ctx_regResult_993)) < 0;
                        // FUN_027E1820 runs only when the clamped value differs from the halfword
                        // at R8+50, and it receives that value cut to 16 bits.
                        if(ctx.Z) {
                            Scheduler.Cycles += 22L;
                        } else {
                            Scheduler.Cycles += 12L;
                            ctx.R0 = ctx.R1 << 16;
                            ctx.R0 = ctx.R0 >> 16;
                            Scheduler.Cycles += 22L;
                            ctx.R14 = 41820392;
                            Recomp.PushActiveCall(41820392);
                            Funcs.FUN_027E1820(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820392)) return;
                        }
                    }
                }
                // Closes the pair opened at L70 with the FUN_037FE584 result saved at SP+24.
                L74:
                Scheduler.Cycles += 10L;
                ctx.R0 = Loads.Word(ctx.R13 + (uint)24);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820400;
                Recomp.PushActiveCall(41820400);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820400)) return;
                // Skips to L78 unless R8+132 was 1 on entry to L71 (R11 set).
                L75:
                Scheduler.Cycles += 8L;
                uint ctx_regSource_999 = ctx.R11;
                ctx.Z = ctx_regSource_999 == 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L78;
                }
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Word(ctx.R13 + (uint)20);
                uint ctx_regSource_1001 = ctx.R0;
                uint ctx_regOther_1001 = (uint)1;
                uint ctx_regResult_1001 = ctx_regSource_1001 - ctx_regOther_1001;
                ctx.N = (int)ctx_regResult_1001 < 0;
                ctx.Z = ctx_regResult_1001 == 0;
                ctx.C = ctx_regSource_1001 >= ctx_regOther_1001;
                ctx.V = (int)((ctx_regSource_1001 ^ ctx_regOther_1001) & (ctx_regSource_1001 ^ ctx_regResult_1001)) < 0;
                // FUN_027E80C4 runs with R0 = 1 and R1 = 0 only when the saved old R8+142 value
                // was 1.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 12L;
                    ctx.R0 = ctx.R11;
                    ctx.R1 = (uint)0;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41820432;
                    Recomp.PushActiveCall(41820432);
                    Funcs.FUN_027E80C4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820432)) return;
                }
                // Record: 14 at +0, 9 at +2, 13 at +4, and R5 as a word at +8, passed to
                // FUN_0380506C.
                L76:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820436;
                Recomp.PushActiveCall(41820436);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820436)) return;
                // The constants are written in order through R1, which is reused for each
                // halfword.
                L77:
                Scheduler.Cycles += 88L;
                ctx.R1 = (uint)14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = (uint)9;
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R1);
                ctx.R1 = (uint)13;
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R1);
                Memory.Write32(ctx.R0 + (uint)8, ctx.R5);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820468;
                Recomp.PushActiveCall(41820468);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820468)) return;
                // Without bit 13 (R7 = 0), a buffer halfword 6 of at least 2 only updates R8+94
                // from bit 15 of buffer halfword 48, and the count is not decremented. With bit 13
                // set, L79 runs.
                L78:
                Scheduler.Cycles += 8L;
                uint ctx_regSource_1005 = ctx.R7;
                uint ctx_regOther_1005 = (uint)0;
                uint ctx_regResult_1005 = ctx_regSource_1005 - ctx_regOther_1005;
                ctx.N = (int)ctx_regResult_1005 < 0;
                ctx.Z = ctx_regResult_1005 == 0;
                ctx.C = ctx_regSource_1005 >= ctx_regOther_1005;
                ctx.V = (int)((ctx_regSource_1005 ^ ctx_regOther_1005) & (ctx_regSource_1005 ^ ctx_regResult_1005)) < 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 14L;
                    ctx.R0 = Loads.Halfword(ctx.R6 + (uint)6);
                    uint ctx_regSource_1007 = ctx.R0;
                    uint ctx_regOther_1007 = (uint)2;
                    uint ctx_regResult_1007 = ctx_regSource_1007 - ctx_regOther_1007;
                    ctx.N = (int)ctx_regResult_1007 < 0;
                    ctx.Z = ctx_regResult_1007 == 0;
                    ctx.C = ctx_regSource_1007 >= ctx_regOther_1007;
                    ctx.V = (int)((ctx_regSource_1007 ^ ctx_regOther_1007) & (ctx_regSource_1007 ^ ctx_regResult_1007)) < 0;
                    // Unsigned lower: a count of 0 or 1 exits without touching R8+94.
                    if(!ctx.C) {
                        Scheduler.Cycles += 22L;
                        uint ctx_jumpTarget_1008 = ctx.R14;
                        // b 027e2910
                        Funcs.FUN_027E2910(ctx);
                        Recomp.TailJump(ctx, ctx_jumpTarget_1008, savedCallerLr_41818204);
                        return;
                    }
                    // R8+94 becomes 1 when bit 15 (32768) of buffer halfword 48 is set, and 0
                    // otherwise.
                    Scheduler.Cycles += 40L;
                    ctx.R0 = Loads.Halfword(ctx.R6 + (uint)48);
                    uint ctx_regResult_1009 = ctx.R0 & (uint)32768;
                    ctx.N = (int)ctx_regResult_1009 < 0;
                    ctx.Z = ctx_regResult_1009 == 0;
                    ctx.C = false;
                    if(!ctx.Z) {
                        ctx.R0 = (uint)1;
                    }
                    if(ctx.Z) {
                        ctx.R0 = (uint)0;
                    }
                    Memory.Write16(ctx.R8 + (uint)94, (ushort)ctx.R0);
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_1010 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_1010, savedCallerLr_41818204);
                    return;
                }
                // Copies entry bytes 40 to 45 to buffer +24 and bytes 46 to 51 to buffer +30. This
                // is the same pair of copies as at L64.
                L79:
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R9 + (uint)40;
                ctx.R1 = ctx.R6 + (uint)24;
                ctx.R2 = (uint)6;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820528;
                Recomp.PushActiveCall(41820528);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820528)) return;
                L80:
                Scheduler.Cycles += 16L;
                ctx.R2 = (uint)6;
                ctx.R0 = ctx.R9 + (uint)46;
                ctx.R1 = ctx.R6 + (uint)30;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820544;
                Recomp.PushActiveCall(41820544);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820544)) return;
                // A count below 2 goes to L86, which zeroes it through R5 and sends a different
                // record.
                L81:
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R6 + (uint)6);
                uint ctx_regSource_1022 = ctx.R0;
                uint ctx_regOther_1022 = (uint)2;
                uint ctx_regResult_1022 = ctx_regSource_1022 - ctx_regOther_1022;
                ctx.N = (int)ctx_regResult_1022 < 0;
                ctx.Z = ctx_regResult_1022 == 0;
                ctx.C = ctx_regSource_1022 >= ctx_regOther_1022;
                ctx.V = (int)((ctx_regSource_1022 ^ ctx_regOther_1022) & (ctx_regSource_1022 ^ ctx_regResult_1022)) < 0;
                if(!ctx.C) {
                    Scheduler.Cycles += 22L;
                    goto L86;
                }
                // Takes 2 from the count and stores it back, then sets R8+94 from bit 15 of buffer
                // halfword 48. For a count of 5, the stored value becomes 3.
                Scheduler.Cycles += 62L;
                ctx.R0 = ctx.R0 - (uint)2;
                Memory.Write16(ctx.R6 + (uint)6, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R6 + (uint)48);
                uint ctx_regSource_1023 = ctx.R0 & (uint)32768;
                ctx.N = (int)ctx_regSource_1023 < 0;
                ctx.Z = ctx_regSource_1023 == 0;
                ctx.C = false;
                if(!ctx.Z) {
                    ctx.R0 = (uint)1;
                }
                if(ctx.Z) {
                    ctx.R0 = (uint)0;
                }
                Memory.Write16(ctx.R8 + (uint)94, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820588;
                Recomp.PushActiveCall(41820588);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820588)) return;
                // Record: 14 at +0, R5 at +2, R10 (12) at +4, and the buffer pointer R6 at +8.
                L82:
                Scheduler.Cycles += 80L;
                ctx.R1 = (uint)14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R5);
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R10);
                Memory.Write32(ctx.R0 + (uint)8, ctx.R6);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820612;
                Recomp.PushActiveCall(41820612);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820612)) return;
                // The decremented count decides the next step. Zero skips to L88; otherwise
                // FUN_027E8610 runs with that count.
                L83:
                Scheduler.Cycles += 14L;
                ctx.R7 = Loads.Halfword(ctx.R6 + (uint)6);
                uint ctx_regSource_1026 = ctx.R7;
                uint ctx_regOther_1026 = (uint)0;
                uint ctx_regResult_1026 = ctx_regSource_1026 - ctx_regOther_1026;
                ctx.N = (int)ctx_regResult_1026 < 0;
                ctx.Z = ctx_regResult_1026 == 0;
                ctx.C = ctx_regSource_1026 >= ctx_regOther_1026;
                ctx.V = (int)((ctx_regSource_1026 ^ ctx_regOther_1026) & (ctx_regSource_1026 ^ ctx_regResult_1026)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    goto L88;
                }
                Scheduler.Cycles += 10L;
                ctx.R0 = Memory.Read8(ctx.R9 + (uint)31);
                Scheduler.Cycles += 22L;
                ctx.R14 = 41820632;
                Recomp.PushActiveCall(41820632);
                Funcs.FUN_027E2980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820632)) return;
                // Alongside R0 to R3, SP+0 gets the remaining count and SP+4 the buffer pointer
                // just before the call. R3 carries the FUN_027E2980 result, R1 buffer halfword 48,
                // and R2 buffer +50.
                L84:
                Scheduler.Cycles += 58L;
                Memory.Write32(ctx.R13 + (uint)0, ctx.R7);
                Memory.Write32(ctx.R13 + (uint)4, ctx.R6);
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Halfword(ctx.R6 + (uint)48);
                ctx.R2 = ctx.R6 + (uint)50;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41820660;
                Recomp.PushActiveCall(41820660);
                Funcs.FUN_027E8610(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820660)) return;
                L85:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                goto L88;
                // With a count below 2, the count and R8+94 are both set from R5, and a record is
                // sent.
                L86:
                Scheduler.Cycles += 40L;
                Memory.Write16(ctx.R6 + (uint)6, (ushort)ctx.R5);
                Memory.Write16(ctx.R8 + (uint)94, (ushort)ctx.R5);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820676;
                Recomp.PushActiveCall(41820676);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820676)) return;
                // Unlike L82, offset 2 receives R1 (14) rather than R5, so this record holds 14,
                // 14, 12 and the buffer pointer.
                L87:
                Scheduler.Cycles += 80L;
                ctx.R1 = (uint)14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)2, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + (uint)4, (ushort)ctx.R10);
                Memory.Write32(ctx.R0 + (uint)8, ctx.R6);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820700;
                Recomp.PushActiveCall(41820700);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820700)) return;
                // Exits early when both words at R8+1980 and R8+1976 equal R5. The second compare
                // runs only if the first set Z.
                L88:
                Scheduler.Cycles += 24L;
                ctx.R0 = Loads.Word(ctx.R8 + (uint)1980);
                ctx.R1 = Loads.Word(ctx.R8 + (uint)1976);
                uint ctx_regSource_1032 = ctx.R0;
                uint ctx_regOther_1032 = ctx.R5;
                uint ctx_regResult_1032 = ctx_regSource_1032 - ctx_regOther_1032;
                ctx.N = (int)ctx_regResult_1032 < 0;
                ctx.Z = ctx_regResult_1032 == 0;
                ctx.C = ctx_regSource_1032 >= ctx_regOther_1032;
                ctx.V = (int)((ctx_regSource_1032 ^ ctx_regOther_1032) & (ctx_regSource_1032 ^ ctx_regResult_1032)) < 0;
                if(ctx.Z) {
                    uint ctx_regSource_1033 = ctx.R1;
                    uint ctx_regOther_1033 = ctx.R5;
                    uint ctx_regResult_1033 = ctx_regSource_1033 - ctx_regOther_1033;
                    ctx.N = (int)ctx_regResult_1033 < 0;
                    ctx.Z = ctx_regResult_1033 == 0;
                    ctx.C = ctx_regSource_1033 >= ctx_regOther_1033;
                    ctx.V = (int)((ctx_regSource_1033 ^ ctx_regOther_1033) & (ctx_regSource_1033 ^ ctx_regResult_1033)) < 0;
                }
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_1034 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_1034, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820724;
                Recomp.PushActiveCall(41820724);
                Funcs.FUN_037FDADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820724)) return;
                L89:
                Scheduler.Cycles += 48L;
                ctx.R1 = ctx.R1 | ctx.R5;
                ctx.R0 = ctx.R0 | (uint)1;
                Memory.Write32(ctx.R8 + (uint)1848, ctx.R0);
                Memory.Write32(ctx.R8 + (uint)1852, ctx.R1);
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_1038 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_1038, savedCallerLr_41818204);
                return;
                // Field equal to 388. SP+40 is cleared, and a zero word at R8+12 exits.
                L90:
                Scheduler.Cycles += 36L;
                ctx.R0 = (uint)0;
                Memory.Write32(ctx.R13 + (uint)40, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R8 + (uint)12);
                uint ctx_regSource_1043 = ctx.R0;
                uint ctx_regOther_1043 = (uint)0;
                uint ctx_regResult_1043 = ctx_regSource_1043 - ctx_regOther_1043;
                ctx.N = (int)ctx_regResult_1043 < 0;
                ctx.Z = ctx_regResult_1043 == 0;
                ctx.C = ctx_regSource_1043 >= ctx_regOther_1043;
                ctx.V = (int)((ctx_regSource_1043 ^ ctx_regOther_1043) & (ctx_regSource_1043 ^ ctx_regResult_1043)) < 0;
                if(ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_1044 = ctx.R14;
                    // b 027e2910
                    Funcs.FUN_027E2910(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_1044, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R9 + (uint)18);
                uint ctx_regSource_1045 = ctx.R0;
                uint ctx_regOther_1045 = (uint)0;
                uint ctx_regResult_1045 = ctx_regSource_1045 - ctx_regOther_1045;
                ctx.N = (int)ctx_regResult_1045 < 0;
                ctx.Z = ctx_regResult_1045 == 0;
                ctx.C = ctx_regSource_1045 >= ctx_regOther_1045;
                ctx.V = (int)((ctx_regSource_1045 ^ ctx_regOther_1045) & (ctx_regSource_1045 ^ ctx_regResult_1045)) < 0;
                // Goes to L91 when entry halfword 18 is non-zero. Otherwise L91 needs R8+102 equal
                // to 1 and entry halfword 16 non-zero, and any other case goes to L93.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                } else {
                    Scheduler.Cycles += 14L;
                    ctx.R1 = Loads.Halfword(ctx.R8 + (uint)102);
                    uint ctx_regResult_1046 = ctx.R1 - (uint)1;
                    ctx.Z = ctx_regResult_1046 == 0;
                    if(!ctx.Z) {
                        Scheduler.Cycles += 22L;
                        goto L93;
                    }
                    Scheduler.Cycles += 14L;
                    ctx.R0 = Loads.Halfword(ctx.R9 + (uint)16);
                    uint ctx_regSource_1047 = ctx.R0;
                    uint ctx_regOther_1047 = (uint)0;
                    uint ctx_regResult_1047 = ctx_regSource_1047 - ctx_regOther_1047;
                    ctx.N = (int)ctx_regResult_1047 < 0;
                    ctx.Z = ctx_regResult_1047 == 0;
                    ctx.C = ctx_regSource_1047 >= ctx_regOther_1047;
                    ctx.V = (int)((ctx_regSource_1047 ^ ctx_regOther_1047) & (ctx_regSource_1047 ^ ctx_regResult_1047)) < 0;
                    if(ctx.Z) {
                        Scheduler.Cycles += 22L;
                        goto L93;
                    }
                }
                // Calls FUN_027E2994 without setting any argument registers, then exits through
                // FUN_027E2910.
                L91:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41820804;
                Recomp.PushActiveCall(41820804);
                Funcs.FUN_027E2994(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820804)) return;
                L92:
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_1048 = ctx.R14;
                // b 027e2910
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_1048, savedCallerLr_41818204);
                return;
                // R1 still holds the halfword from R8+102. It is replaced with R5 only when
                // non-zero, so a zero value stays zero.
                L93:
                Scheduler.Cycles += 70L;
                uint ctx_regResult_1049 = ctx.R1;
                ctx.Z = ctx_regResult_1049 == 0;
                if(!ctx.Z) {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R8 + (uint)102, (ushort)ctx.R5);
                }
                // Copy length is the product of entry halfwords 22 and 20, plus 10, capped by
                // R8+114 unsigned. For 4 × 6 the length is 34; a cap of 30 would cut it to 30.
                ctx.R2 = Loads.Halfword(ctx.R9 + (uint)22);
                ctx.R1 = Loads.Halfword(ctx.R9 + (uint)20);
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)112);
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R1);
                uint ctx_regResult_1050 = ctx.R2 * ctx.R1;
                ctx.R1 = ctx_regResult_1050;
                ctx.R0 = ctx.R8 + (ctx.R0 << 2);
                ctx.R6 = Loads.Word(ctx.R0 + (uint)116);
                ctx.R2 = ctx.R1 + (uint)10;
                ctx.R0 = Loads.Halfword(ctx.R8 + (uint)114);
                ctx.R1 = ctx.R6;
                uint ctx_regSource_1052 = ctx.R0;
                uint ctx_regOther_1052 = ctx.R2;
                uint ctx_regResult_1052 = ctx_regSource_1052 - ctx_regOther_1052;
                ctx.N = (int)ctx_regResult_1052 < 0;
                ctx.Z = ctx_regResult_1052 == 0;
                ctx.C = ctx_regSource_1052 >= ctx_regOther_1052;
                ctx.V = (int)((ctx_regSource_1052 ^ ctx_regOther_1052) & (ctx_regSource_1052 ^ ctx_regResult_1052)) < 0;
                if(!ctx.C) {
                    ctx.R2 = ctx.R0;
                }
                ctx.R0 = ctx.R9 + (uint)16;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41820868;
                Recomp.PushActiveCall(41820868);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41820868)) return;
                // Reloads the state block through the same pointer chain that produced R8. It
                // keeps that pointer at SP+12 and its halfword at 190 in R10 for the branch
                // target.
                L94:
                Scheduler.Cycles += 50L;
                ctx.R0 = Loads.Word(41822196);
                ctx.R1 = Loads.Halfword(ctx.R6);
                ctx.R0 = Loads.Word(ctx.R0 + (uint)1360);
                uint ctx_regSource_1053 = ctx.R1;
                uint ctx_regOther_1053 = (uint)0;
                uint ctx_regResult_1053 = ctx_regSource_1053 - ctx_regOther_1053;
                ctx.N = (int)ctx_regResult_1053 < 0;
                ctx.Z = ctx_regResult_1053 == 0;
                ctx.C = ctx_regSource_1053 >= ctx_regOther_1053;
                ctx.V = (int)((ctx_regSource_1053 ^ ctx_regOther_1053) & (ctx_regSource_1053 ^ ctx_regResult_1053)) < 0;
                ctx.R10 = Loads.Halfword(ctx.R0 + (uint)190);
                Memory.Write32(ctx.R13 + (uint)12, ctx.R0);
                // A non-zero first halfword in the filled buffer leaves through static_2_027E2328.
                if(!ctx.Z) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_1054 = ctx.R14;
                    // b 027e2328
                    Funcs.static_2_027E2328(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_1054, savedCallerLr_41818204);
                    return;
                }
                Scheduler.Cycles += 14L;
                ctx.R0 = Loads.Halfword(ctx.R9 + (uint)20);
                uint ctx_regSource_1055 = ctx.R0;
                uint ctx_regOther_1055 = (uint)1;
                uint ctx_regResult_1055 = ctx_regSource_1055 - ctx_regOther_1055;
                ctx.N = (int)ctx_regResult_1055 < 0;
                ctx.Z = ctx_regResult_1055 == 0;
                ctx.C = ctx_regSource_1055 >= ctx_regOther_1055;
                ctx.V = (int)((ctx_regSource_1055 ^ ctx_regOther_1055) & (ctx_regSource_1055 ^ ctx_regResult_1055)) < 0;
                // A zero entry halfword at 20 (unsigned below 1) also leaves through
                // static_2_027E2328.
                if(!ctx.C) {
                    Scheduler.Cycles += 22L;
                    uint ctx_jumpTarget_1056 = ctx.R14;
                    // b 027e2328
                    Funcs.static_2_027E2328(ctx);
                    Recomp.TailJump(ctx, ctx_jumpTarget_1056, savedCallerLr_41818204);
                    return;
                }
                // R7 = 0 and R11 = entry address + 26 are set immediately before the tail jump and
                // are not read again here, so they are left for FUN_027E2314.
                Scheduler.Cycles += 12L;
                ctx.R7 = (uint)0;
                ctx.R11 = ctx.R9 + (uint)26;
                Scheduler.Cycles += 22L;
                uint ctx_jumpTarget_1057 = ctx.R14;
                // b 027e2314
                Funcs.FUN_027E2314(ctx);
                Recomp.TailJump(ctx, ctx_jumpTarget_1057, savedCallerLr_41818204);
            }
        }
    }
}
