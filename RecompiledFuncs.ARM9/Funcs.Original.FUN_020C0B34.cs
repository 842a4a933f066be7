/*
 * An object pointer arrives in R0 and stays in R4. The signed halfword at object+452 is checked
 * and then used to pick a handler label through a table of guest halfwords. The handlers read and
 * rewrite countdown halfwords on the object, compare the object's position with a target reached
 * through pointers on the object, and call other guest routines. Every handler ends in the shared
 * epilogue at L_34344750, which drops the 72-byte guest frame and either returns or continues at
 * the popped address. The handlers keep flag words and position copies in the frame's local bytes,
 * and they rely on R4, R5 and R6 keeping their values across callees. Every call is followed by an
 * unwind check, and the resume list at entry lets execution re-enter at any call's return point
 * with the guest frame already in place.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Per-frame update for the object whose address arrives in R0. The state halfword at
            /// object+452 selects a handler. Values 0-3 are handled and anything else returns at
            /// once. The handlers run countdowns at +456, +458 and +460, test the object's position
            /// against a target position, and call further game routines. Guest registers and flags
            /// live in ctx, and every block charges its emulated cycles to Scheduler.Cycles so
            /// event timing stays faithful.
            /// </summary>
            public static void FUN_020C0B34(RecompContext ctx) {
                // 34343732 is the routine's guest address 0x020C0B34 written in decimal, the
                // address that appears in its name. Every address literal in this file uses the
                // same decimal form, including label names, call targets, cycle-charge addresses
                // and the resume and dispatch lists.
                Recomp.NoteEntry(34343732);
                // The caller's return address with bit 0 cleared. Bit 0 only marks Thumb state.
                // The epilogue compares the popped return address with this value to tell a plain
                // return from a jump elsewhere.
                uint r14 = ctx.R14 & ~1u;
                // Re-entry after an unwind. The runtime names a resume address and control jumps
                // straight to the matching label, skipping the prologue, because the frame and
                // saved registers are already on the guest stack. This list and the epilogue's
                // dispatch name the same labels.
                if (Recomp.HasPendingResume) {
                    // The list runs in ascending address order. It includes the return point of
                    // every call in the routine, so an unwind raised inside any callee can
                    // re-enter just after that call. The first entry, 34343750, is the jump-table
                    // block and not a call return point.
                    if (Recomp.TakePendingResume(34343750u)) goto L_34343750;
                    if (Recomp.TakePendingResume(34343770u)) goto L_34343770;
                    if (Recomp.TakePendingResume(34343784u)) goto L_34343784;
                    if (Recomp.TakePendingResume(34343800u)) goto L_34343800;
                    if (Recomp.TakePendingResume(34343836u)) goto L_34343836;
                    if (Recomp.TakePendingResume(34343854u)) goto L_34343854;
                    if (Recomp.TakePendingResume(34343860u)) goto L_34343860;
                    if (Recomp.TakePendingResume(34343882u)) goto L_34343882;
                    if (Recomp.TakePendingResume(34343900u)) goto L_34343900;
                    if (Recomp.TakePendingResume(34343906u)) goto L_34343906;
                    if (Recomp.TakePendingResume(34343914u)) goto L_34343914;
                    if (Recomp.TakePendingResume(34343938u)) goto L_34343938;
                    if (Recomp.TakePendingResume(34343956u)) goto L_34343956;
                    if (Recomp.TakePendingResume(34343962u)) goto L_34343962;
                    if (Recomp.TakePendingResume(34343970u)) goto L_34343970;
                    if (Recomp.TakePendingResume(34343994u)) goto L_34343994;
                    if (Recomp.TakePendingResume(34344012u)) goto L_34344012;
                    if (Recomp.TakePendingResume(34344018u)) goto L_34344018;
                    if (Recomp.TakePendingResume(34344026u)) goto L_34344026;
                    if (Recomp.TakePendingResume(34344050u)) goto L_34344050;
                    if (Recomp.TakePendingResume(34344056u)) goto L_34344056;
                    if (Recomp.TakePendingResume(34344060u)) goto L_34344060;
                    if (Recomp.TakePendingResume(34344072u)) goto L_34344072;
                    if (Recomp.TakePendingResume(34344110u)) goto L_34344110;
                    if (Recomp.TakePendingResume(34344164u)) goto L_34344164;
                    if (Recomp.TakePendingResume(34344176u)) goto L_34344176;
                    if (Recomp.TakePendingResume(34344188u)) goto L_34344188;
                    if (Recomp.TakePendingResume(34344202u)) goto L_34344202;
                    if (Recomp.TakePendingResume(34344216u)) goto L_34344216;
                    if (Recomp.TakePendingResume(34344228u)) goto L_34344228;
                    if (Recomp.TakePendingResume(34344238u)) goto L_34344238;
                    if (Recomp.TakePendingResume(34344244u)) goto L_34344244;
                    if (Recomp.TakePendingResume(34344254u)) goto L_34344254;
                    if (Recomp.TakePendingResume(34344256u)) goto L_34344256;
                    if (Recomp.TakePendingResume(34344260u)) goto L_34344260;
                    if (Recomp.TakePendingResume(34344270u)) goto L_34344270;
                    if (Recomp.TakePendingResume(34344286u)) goto L_34344286;
                    if (Recomp.TakePendingResume(34344288u)) goto L_34344288;
                    if (Recomp.TakePendingResume(34344302u)) goto L_34344302;
                    if (Recomp.TakePendingResume(34344316u)) goto L_34344316;
                    if (Recomp.TakePendingResume(34344352u)) goto L_34344352;
                    if (Recomp.TakePendingResume(34344370u)) goto L_34344370;
                    if (Recomp.TakePendingResume(34344376u)) goto L_34344376;
                    if (Recomp.TakePendingResume(34344398u)) goto L_34344398;
                    if (Recomp.TakePendingResume(34344416u)) goto L_34344416;
                    if (Recomp.TakePendingResume(34344422u)) goto L_34344422;
                    if (Recomp.TakePendingResume(34344430u)) goto L_34344430;
                    if (Recomp.TakePendingResume(34344454u)) goto L_34344454;
                    if (Recomp.TakePendingResume(34344472u)) goto L_34344472;
                    if (Recomp.TakePendingResume(34344478u)) goto L_34344478;
                    if (Recomp.TakePendingResume(34344486u)) goto L_34344486;
                    if (Recomp.TakePendingResume(34344510u)) goto L_34344510;
                    if (Recomp.TakePendingResume(34344528u)) goto L_34344528;
                    if (Recomp.TakePendingResume(34344534u)) goto L_34344534;
                    if (Recomp.TakePendingResume(34344542u)) goto L_34344542;
                    if (Recomp.TakePendingResume(34344566u)) goto L_34344566;
                    if (Recomp.TakePendingResume(34344572u)) goto L_34344572;
                    if (Recomp.TakePendingResume(34344576u)) goto L_34344576;
                    if (Recomp.TakePendingResume(34344588u)) goto L_34344588;
                    if (Recomp.TakePendingResume(34344604u)) goto L_34344604;
                    if (Recomp.TakePendingResume(34344622u)) goto L_34344622;
                    if (Recomp.TakePendingResume(34344650u)) goto L_34344650;
                    if (Recomp.TakePendingResume(34344654u)) goto L_34344654;
                    if (Recomp.TakePendingResume(34344680u)) goto L_34344680;
                    if (Recomp.TakePendingResume(34344708u)) goto L_34344708;
                    if (Recomp.TakePendingResume(34344710u)) goto L_34344710;
                    if (Recomp.TakePendingResume(34344740u)) goto L_34344740;
                    if (Recomp.TakePendingResume(34344750u)) goto L_34344750;
                }
                // Fetch costs of the prologue are charged first, so the event check below already
                // counts them.
                Scheduler.Cycles += CPUTiming.FetchCycles(34343712u, 6, true) + CPUTiming.FetchCycles(34343744u, 2, true);
                // NoteBlock and the event check run only on a fresh entry. A resumed entry jumps
                // past them and also past the prologue's fetch charge above.
                Recomp.NoteBlock(ctx, 34343732u);
                // Events that are due run before the object is touched, matching where the
                // handheld would service them.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34343732u);
                // sp3 is the stack pointer on entry and sp4 the lowest push slot, 20 bytes below
                // it. With an entry sp of 0x02100000, for example, R4 is stored at 0x020FFFEC and
                // the link register at 0x020FFFFC.
                uint sp3 = ctx.R13;
                uint sp4 = sp3 - 20u;
                // Push R4-R7 and the link register in ascending order into the 20 bytes below the
                // old stack pointer. The epilogue pops the same five slots in the same order, so
                // offsets and order must stay matched.
                Memory.Write32(sp4 + 0u, ctx.R4); Memory.Write32(sp4 + 4u, ctx.R5); Memory.Write32(sp4 + 8u, ctx.R6); Memory.Write32(sp4 + 12u, ctx.R7); Memory.Write32(sp4 + 16u, ctx.R14);
                // Five consecutive words form one burst transfer, so the sequential-access saving
                // is credited back.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4, 5, true);
                // R13 moves down to the lowest saved slot only after all five stores and the
                // sequential-saving credit. The stores therefore address the slots through sp4 and
                // not through R13.
                ctx.R13 = sp3 - 20u;
                // Reserves 52 bytes of locals, for a 72-byte frame in all. Stack +0/+4/+8 and
                // +12/+16 hold cascaded match flags, and +20/+24 a two-word pair. Stack +28..+36
                // and +40..+48 hold three-word copies of the target position.
                ctx.R13 = (uint)(ctx.R13 - 52);
                // The object pointer is copied from R0 into R4 here. R4 keeps it for nearly the
                // whole routine, while R0 is reused for call arguments and results. Only the final
                // blocks add 68 or 140 to R4, just before they leave through the epilogue.
                ctx.R5 = 113u;
                ctx.R4 = ctx.R0;
                // 113 << 2 = 452, the offset of the state halfword. R5 keeps 452 on most paths,
                // and other fields are reached from it: +4 gives 456, +6 gives 458, +8 gives 460
                // and +24 gives 476.
                ctx.R5 = (uint)(ctx.R5 << 2);
                // Sign-extended, so a stored 0xFFFF reads as -1.
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
                // sp6 to sp8 are scratch copies for the flag computation, with sp8 = state - 3.
                // State 3 sets both Z and C. State 5 gives 2, with C set and Z clear. State 0
                // underflows to 0xFFFFFFFD, so N is set and C is clear.
                uint sp6 = ctx.R1;
                uint sp7 = 3u;
                uint sp8 = (uint)(sp6 - sp7);
                // Flags of CMP R1, #3, kept in ctx so later flag readers see what the handheld
                // would.
                ctx.N = ((int)sp8 < 0);
                ctx.Z = (sp8 == 0);
                ctx.C = (sp6 >= sp7);
                ctx.V = (((int)(sp6 ^ sp7) & (int)(sp6 ^ sp8)) < 0);
                // Unsigned higher-than test. Any state above 3 leaves through the epilogue without
                // touching the object, and so does any negative state, since -1 compares as
                // 0xFFFFFFFF.
                if (!(ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343750u, true);
                    goto L_34343750;
                }
                // Charges one more fetch plus the taken-branch cost to the exit.
                Scheduler.Cycles += CPUTiming.FetchCycles(34343744u, 1, true) + CPUTiming.JumpCycles(34344750u, true);
                // The out-of-range exit skips the table block entirely. No object field is
                // written, and R5 still holds 452 when the epilogue runs.
                goto L_34344750;
            L_34343750:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343744u, 6, true);
                // sp10 and sp11 are both the state, so sp13 is twice the state, one halfword step
                // per state. The doubled value is kept in R1 before the table base is added.
                uint sp10 = ctx.R1;
                uint sp11 = ctx.R1;
                // The state is doubled to index a table of halfword offsets, and V is set as the
                // ADD would set it. State 2, for example, reads the halfword at 34343756 + 4 + 6 =
                // 34343766.
                uint sp13 = (uint)(sp10 + sp11);
                ctx.V = (((int)(sp10 ^ sp13) & (int)(sp11 ^ sp13)) < 0);
                ctx.R1 = sp13;
                // Adding the table base and then reading at +6 puts state 0's entry at 34343762
                // and state 3's entry at 34343768. Each entry is two bytes after the previous one.
                ctx.R1 = (uint)(ctx.R1 + 34343756u);
                ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
                // Shifting left 16 and then arithmetically right 16 sign-extends the table entry,
                // so an entry can encode a backward offset.
                ctx.R1 = (uint)(ctx.R1 << 16);
                // sp14 is the sign-extended entry. An entry of 0xFFFE, for example, becomes -2,
                // and adding that to 34343764 yields an address below the base.
                uint sp14 = (uint)(((int)ctx.R1 >> 16));
                ctx.N = ((int)sp14 < 0);
                ctx.Z = (sp14 == 0);
                // C receives bit 15 of the left-shifted word, which is the last bit an arithmetic
                // shift right by 16 moves out. That bit is always 0 here, because the left shift
                // has just cleared the low 16 bits.
                ctx.C = ((ctx.R1 & 32768u) != 0);
                ctx.R1 = sp14;
                // The handler address is 34343764 plus the offset. The branch cost is charged
                // before dispatch. Only the four listed handlers are accepted; any other target
                // throws a SwitchError naming this routine.
                uint branchTarget4 = 34343764u + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget4, true);
                // Bit 0 is masked off before matching, so a Thumb-tagged target still finds its
                // label.
                uint sp15 = branchTarget4 & ~1u;
                // The four accepted targets lie 6, 20, 492 and 886 bytes past 34343764. The check
                // uses sp15, the target with bit 0 cleared, but the error below reports the
                // unmasked branchTarget4.
                if (sp15 == 34343770) goto L_34343770;
                if (sp15 == 34343784) goto L_34343784;
                if (sp15 == 34344256) goto L_34344256;
                if (sp15 == 34344650) goto L_34344650;
                throw Recomp.SwitchError("FUN_020C0B34", 34343760, branchTarget4);
            L_34343770:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343744u, 3, true) + CPUTiming.FetchCycles(34343776u, 4, true);
                // R1 = 0 serves both halfword stores. R0 is rebuilt from R5 = 452 for each one,
                // giving the countdown at 456 and then the one at 458.
                ctx.R1 = 0u;
                ctx.R0 = ctx.R5 + 4u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5 + 6u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                // The state is written last, after both counters are cleared. Control then falls
                // straight into L_34343784, so the position check that follows also runs during
                // this same call.
                ctx.R0 = 1u;
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
            L_34343784:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343776u, 8, true);
                // 119 << 2 = 476. The word at object+476 is a pointer, and the word 44 bytes into
                // the block it points to becomes R5. R5 is the target pointer used by every test
                // below, so from here on R5 no longer holds 452.
                ctx.R0 = 119u;
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R5 = Loads.Word(ctx.R0 + 44u);
                // R0 = object; adding 0 only sets flags. The object's first word points to a table
                // of routines, and the entry at +28 is called with the object in R0. Its result is
                // kept in R6 and selects which of four alignment tests applies.
                uint sp17 = ctx.R4;
                uint sp18 = 0u;
                uint sp19 = (uint)(sp17 + sp18);
                ctx.N = ((int)sp19 < 0);
                ctx.Z = (sp19 == 0);
                ctx.C = (sp19 < sp17);
                ctx.V = (((int)(sp17 ^ sp19) & (int)(sp18 ^ sp19)) < 0);
                ctx.R0 = sp19;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                uint branchTarget7 = ctx.R1;
                // The link value has bit 0 set so the callee returns in Thumb state. It is stored
                // again after the cycle charge.
                ctx.R14 = 34343801u;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget7, (branchTarget7 & 1) != 0);
                ctx.R14 = 34343801u;
                // LookupFunc maps the guest address to a native routine. JumpCycles reads bit 0 of
                // the target to choose the Thumb or ARM branch cost.
                Recomp.LookupFunc(branchTarget7)(ctx);
                // While unwinding, return at once unless the runtime resumes at this call's return
                // point. The resume table at the top re-enters at the label just below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34343800u)) return;
            L_34343800:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343776u, 4, true) + CPUTiming.FetchCycles(34343808u, 8, true);
                // Stack +12, stack +16 and R12 all start at 1 and act as three cascaded flags. R2
                // = object + 68 + 48 = object+116, whose words +0 and +8 are compared with the
                // target's words +0 and +8. R0 is the running match result and starts at 0.
                ctx.R6 = ctx.R0;
                ctx.R0 = 1u;
                ctx.R2 = ctx.R4;
                ctx.R12 = ctx.R0;
                ctx.R0 = 1u;
                ctx.R2 = (uint)(ctx.R2 + 68u);
                // Stack +16 and +12 are written from the same R0 = 1. R12 already took its 1 from
                // R0 before R0 was reset to 0 for the running match result.
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R2 = (uint)(ctx.R2 + 48u);
                ctx.R0 = 0u;
                // The first test applies only when R6 is 0. Any other value reaches the R6 == 2
                // test with R0 still 0.
                uint sp20 = ctx.R6;
                ctx.Z = (sp20 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343860u, true);
                    goto L_34343860;
                }
                // Absolute difference of the +0 words: the result is negated when the subtraction
                // came out negative. For example, 5000 - 12000 = -7000 becomes 7000.
                Scheduler.Cycles += CPUTiming.FetchCycles(34343808u, 5, true);
                // R3 reads the object's +0 word at object+116 and R1 reads the target's +0 word.
                // R7 is cleared from R0 = 0 here, so a value left in R7 by a caller cannot count
                // as a pass.
                ctx.R3 = Loads.Word(ctx.R2);
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R7 = ctx.R0;
                uint sp22 = ctx.R3;
                uint sp23 = ctx.R1;
                uint sp24 = (uint)(sp22 - sp23);
                ctx.N = ((int)sp24 < 0);
                ctx.R3 = sp24;
                // Only the negative case pays the extra fetch for the negate, and the positive
                // case pays a taken branch instead. A difference of exactly 0x80000000 is
                // unchanged by the negation and stays 0x80000000.
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343808u, 1, true);
                    ctx.R3 = 0u - ctx.R3;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343836u, true);
                }
            L_34343836:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343808u, 2, true) + CPUTiming.FetchCycles(34343840u, 2, true);
                // 2 << 12 = 8192. Signed less-than (N != V) passes for absolute differences of
                // 8191 or less.
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                // A 0x80000000 difference still tests as less than 8192. The subtraction overflows
                // and sets V while N stays clear, so N != V holds. A difference of 8192 gives 0,
                // which leaves N and V both clear and fails.
                uint sp26 = ctx.R3;
                uint sp27 = ctx.R1;
                uint sp28 = (uint)(sp26 - sp27);
                ctx.N = ((int)sp28 < 0);
                ctx.V = (((int)(sp26 ^ sp27) & (int)(sp26 ^ sp28)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 4, true);
                    // The second condition for R6 == 0 is that the object's +8 word is signed-less
                    // than the target's. Equal values fail.
                    ctx.R3 = Loads.Word(ctx.R2 + 8u);
                    ctx.R1 = Loads.Word(ctx.R5 + 8u);
                    uint sp29 = ctx.R3;
                    uint sp30 = ctx.R1;
                    uint sp31 = (uint)(sp29 - sp30);
                    ctx.N = ((int)sp31 < 0);
                    ctx.V = (((int)(sp29 ^ sp30) & (int)(sp29 ^ sp31)) < 0);
                    // N != V is the signed less-than result of the object's +8 word minus the
                    // target's. For -50 against 10, the difference of -60 sets N with V clear, so
                    // R7 becomes 1.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34343854u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343854u, true);
                }
            L_34343854:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 2, true);
                // R7 = 1 only when both conditions held, and it is what turns R0 into 1.
                uint sp32 = ctx.R7;
                ctx.Z = (sp32 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343860u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34343860:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 2, true);
                // A match skips the rest of this group, so stack +12 keeps its 1.
                uint sp33 = ctx.R0;
                ctx.Z = (sp33 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343914u, true);
                    goto L_34343914;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 3, true);
                // R6 == 2 uses the same 8192 window on the +0 words, but the object's +8 word must
                // be strictly greater than the target's.
                ctx.R0 = 0u;
                // sp34 serves only as a zero test, and Z is the one flag written, because the
                // branch reads nothing else. R0 was cleared just above, so a skipped test leaves
                // R0 at 0.
                uint sp34 = ctx.R6 - 2u;
                ctx.Z = (sp34 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343906u, true);
                    goto L_34343906;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343840u, 1, true) + CPUTiming.FetchCycles(34343872u, 4, true);
                // This is the same absolute-difference step as in the R6 == 0 case, on the same
                // object+116 and target words. R7 is again reset from R0 = 0 before the window
                // check.
                ctx.R3 = Loads.Word(ctx.R2);
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R7 = ctx.R0;
                uint sp36 = ctx.R3;
                uint sp37 = ctx.R1;
                uint sp38 = (uint)(sp36 - sp37);
                ctx.N = ((int)sp38 < 0);
                ctx.R3 = sp38;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343872u, 1, true);
                    ctx.R3 = 0u - ctx.R3;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343882u, true);
                }
            L_34343882:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343872u, 4, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp40 = ctx.R3;
                uint sp41 = ctx.R1;
                uint sp42 = (uint)(sp40 - sp41);
                ctx.N = ((int)sp42 < 0);
                ctx.V = (((int)(sp40 ^ sp41) & (int)(sp40 ^ sp42)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343872u, 4, true);
                    ctx.R3 = Loads.Word(ctx.R2 + 8u);
                    ctx.R1 = Loads.Word(ctx.R5 + 8u);
                    uint sp43 = ctx.R3;
                    uint sp44 = ctx.R1;
                    uint sp45 = (uint)(sp43 - sp44);
                    ctx.N = ((int)sp45 < 0);
                    ctx.Z = (sp45 == 0);
                    ctx.V = (((int)(sp43 ^ sp44) & (int)(sp43 ^ sp45)) < 0);
                    // Greater-than needs Z clear and N equal to V. Equal +8 words therefore fail
                    // here, just as they fail the less-than test of the R6 == 0 case.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34343872u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34343900u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343900u, true);
                }
            L_34343900:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343872u, 2, true);
                uint sp46 = ctx.R7;
                ctx.Z = (sp46 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343906u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34343906:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 2, true);
                // No match in either case clears stack +12.
                uint sp47 = ctx.R0;
                ctx.Z = (sp47 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343914u, true);
                    goto L_34343914;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 2, true);
                ctx.R0 = 0u;
                // Writing 0 to stack +12 is the only way this pair of tests reports failure,
                // because the word was preset to 1. A match reaches L_34343914 without touching
                // it.
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
            L_34343914:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 3, true);
                // The flag is read back from the stack rather than kept in a register. Both ways
                // into this label, the match jump and the fall-through after the clear, therefore
                // test the same stored word.
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                uint sp48 = ctx.R0;
                ctx.Z = (sp48 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343970u, true);
                    goto L_34343970;
                }
                // R6 == 1 applies the window to the +8 words, and the object's +0 word must be
                // strictly greater than the target's.
                Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 3, true);
                ctx.R0 = 0u;
                // Reaching this test means stack +12 is 0, so neither the R6 == 0 test nor the R6
                // == 2 test matched.
                uint sp49 = ctx.R6 - 1u;
                ctx.Z = (sp49 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343962u, true);
                    goto L_34343962;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343904u, 5, true);
                ctx.R3 = Loads.Word(ctx.R2 + 8u);
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R7 = ctx.R0;
                uint sp51 = ctx.R3;
                uint sp52 = ctx.R1;
                uint sp53 = (uint)(sp51 - sp52);
                ctx.N = ((int)sp53 < 0);
                ctx.R3 = sp53;
                // A negative difference again takes the one-fetch negate, so R3 ends up holding
                // the distance between the two +8 words.
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 1, true);
                    ctx.R3 = 0u - ctx.R3;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343938u, true);
                }
            L_34343938:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 4, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp54 = ctx.R3;
                uint sp55 = ctx.R1;
                uint sp56 = (uint)(sp54 - sp55);
                ctx.N = ((int)sp56 < 0);
                ctx.V = (((int)(sp54 ^ sp55) & (int)(sp54 ^ sp56)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 4, true);
                    ctx.R3 = Loads.Word(ctx.R2);
                    ctx.R1 = Loads.Word(ctx.R5);
                    uint sp57 = ctx.R3;
                    uint sp58 = ctx.R1;
                    uint sp59 = (uint)(sp57 - sp58);
                    ctx.N = ((int)sp59 < 0);
                    ctx.Z = (sp59 == 0);
                    ctx.V = (((int)(sp57 ^ sp58) & (int)(sp57 ^ sp59)) < 0);
                    // This is again strictly greater: an object +0 word equal to the target's
                    // leaves R7 at 0, and the group then clears stack +16.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34343956u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343956u, true);
                }
            L_34343956:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 2, true);
                uint sp60 = ctx.R7;
                ctx.Z = (sp60 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343962u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34343962:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 2, true);
                uint sp61 = ctx.R0;
                ctx.Z = (sp61 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343970u, true);
                    goto L_34343970;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343936u, 1, true) + CPUTiming.FetchCycles(34343968u, 1, true);
                ctx.R0 = 0u;
                // Stack +16 is cleared only after stack +12 was already 0 and the R6 == 1 test
                // also failed, so each flag depends on all the flags before it.
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
            L_34343970:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343968u, 3, true);
                // A nonzero stack +16 jumps straight to L_34344026, where R12 still holds its
                // preset 1. A match in any earlier test therefore ends as an overall match.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                uint sp62 = ctx.R0;
                ctx.Z = (sp62 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344026u, true);
                    goto L_34344026;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343968u, 3, true);
                ctx.R0 = 0u;
                // The last test is for R6 == 3. The +8 words must be within the 8192 window, and
                // the object's +0 word must be signed-less than the target's.
                uint sp63 = ctx.R6 - 3u;
                ctx.Z = (sp63 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344018u, true);
                    goto L_34344018;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34343968u, 5, true);
                ctx.R3 = Loads.Word(ctx.R2 + 8u);
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R7 = ctx.R0;
                uint sp65 = ctx.R3;
                uint sp66 = ctx.R1;
                uint sp67 = (uint)(sp65 - sp66);
                ctx.N = ((int)sp67 < 0);
                ctx.R3 = sp67;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34343968u, 1, true);
                    ctx.R3 = 0u - ctx.R3;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34343994u, true);
                }
            L_34343994:
                Scheduler.Cycles += CPUTiming.FetchCycles(34343968u, 3, true) + CPUTiming.FetchCycles(34344000u, 1, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp68 = ctx.R3;
                uint sp69 = ctx.R1;
                uint sp70 = (uint)(sp68 - sp69);
                ctx.N = ((int)sp70 < 0);
                ctx.V = (((int)(sp68 ^ sp69) & (int)(sp68 ^ sp70)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 4, true);
                    ctx.R3 = Loads.Word(ctx.R2);
                    ctx.R1 = Loads.Word(ctx.R5);
                    uint sp71 = ctx.R3;
                    uint sp72 = ctx.R1;
                    uint sp73 = (uint)(sp71 - sp72);
                    ctx.N = ((int)sp73 < 0);
                    ctx.V = (((int)(sp71 ^ sp72) & (int)(sp71 ^ sp73)) < 0);
                    // This is signed less-than through N != V. Equal +0 words fail, because the
                    // zero difference leaves N and V both clear.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344012u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344012u, true);
                }
            L_34344012:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 2, true);
                uint sp74 = ctx.R7;
                ctx.Z = (sp74 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344018u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34344018:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 2, true);
                uint sp75 = ctx.R0;
                ctx.Z = (sp75 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344026u, true);
                    goto L_34344026;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 2, true);
                ctx.R0 = 0u;
                // R12 = 0 is the overall no-match result. When R6 is outside 0 to 3, every test is
                // skipped and R0 stays 0 throughout, so all three flags are cleared and this line
                // is reached.
                ctx.R12 = ctx.R0;
            L_34344026:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344000u, 3, true);
                // R12 is moved into R0 so its value can be tested. Zero sends the object to the
                // countdown path at L_34344110, and a nonzero value continues to the copy and the
                // call below.
                ctx.R0 = ctx.R12;
                uint sp76 = ctx.R0;
                ctx.Z = (sp76 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344110u, true);
                    goto L_34344110;
                }
                // Copy the target's three words (+0, +4, +8) to stack +40..+48. The two-word load
                // and store credit back their sequential savings.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34344032u, 7, true);
                // sp77 and sp78 keep the old R5, so the two-word read starts at the target's first
                // word. R5 then advances by 8 to the target's third word.
                uint sp77 = ctx.R5;
                uint sp78 = sp77;
                ctx.R0 = Memory.Read32(sp78);
                ctx.R1 = Memory.Read32(sp78 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp78, 2, false);
                ctx.R5 = (uint)(sp77 + 8u);
                // R3 points at the 12-byte local copy at stack +40. After the two-word store it
                // moves to +48, the slot for the third word.
                ctx.R3 = (uint)(ctx.R13 + 40);
                uint sp79 = ctx.R3;
                uint sp80 = sp79;
                Memory.Write32(sp80 + 0u, ctx.R0); Memory.Write32(sp80 + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp80, 2, true);
                ctx.R3 = (uint)(sp79 + 8u);
                ctx.R0 = Loads.Word(ctx.R5);
                // Z is taken from R6 before the store; the store does not change flags. When R6 is
                // 0 or 2, the copied +0 word is replaced with the object's own. When R6 is 1 or 3,
                // the copied +8 word is replaced. Either way the copy takes the object's value on
                // the word the 8192 window was checked on and the target's value on the other.
                uint sp81 = ctx.R6;
                ctx.Z = (sp81 == 0);
                Memory.Write32(ctx.R3, ctx.R0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344050u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344032u, 2, true);
                    uint sp82 = ctx.R6 - 2u;
                    ctx.Z = (sp82 == 0);
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344056u, true);
                        goto L_34344056;
                    }
                }
            L_34344050:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344032u, 3, true);
                // R2 still points at object+116, so R0 becomes the object's own +0 word, which
                // replaces the copy's first word.
                ctx.R0 = Loads.Word(ctx.R2);
                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344060u, true);
                goto L_34344060;
            L_34344056:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344032u, 2, true);
                // R2 + 8 is object+124, the object's own +8 word, which goes into the copy's third
                // slot at stack +48.
                ctx.R0 = Loads.Word(ctx.R2 + 8u);
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
            L_34344060:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344032u, 2, true) + CPUTiming.FetchCycles(34344064u, 4, true);
                // FUN_020BF1B8 receives R0 = object, R1 = the adjusted copy at stack +40, and R2 =
                // 1. R5 = 1 is set at the same time, and the code after the call adds 255 to it,
                // so that code expects R5 to still hold 1 when the callee returns.
                uint sp83 = ctx.R4;
                uint sp84 = 0u;
                uint sp85 = (uint)(sp83 + sp84);
                ctx.C = (sp85 < sp83);
                ctx.V = (((int)(sp83 ^ sp85) & (int)(sp84 ^ sp85)) < 0);
                ctx.R0 = sp85;
                ctx.R1 = (uint)(ctx.R13 + 40);
                ctx.R2 = 1u;
                uint sp86 = 1u;
                ctx.N = ((int)sp86 < 0);
                ctx.Z = (sp86 == 0);
                ctx.R5 = sp86;
                Scheduler.Cycles += CPUTiming.JumpCycles(34337208u, true);
                ctx.R14 = 34344073u;
                // Each direct call is bracketed by Push/PopActiveCall with the address of its
                // return point, the same address later given to TryResumeAt.
                Recomp.PushActiveCall(34344072);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344072u)) return;
            L_34344072:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344064u, 12, true) + CPUTiming.FetchCycles(34344096u, 7, true);
                // R0 = 1 + 255 = 256. BIC clears bit 4 (the value 16) of the word at object+256,
                // and R5 = 1 + 255 gives the same offset 256 for the store.
                ctx.R0 = 1u;
                ctx.R0 = (uint)(ctx.R0 + 255u);
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R0 = 16u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R5 = (uint)(ctx.R5 + 255u);
                // 114 << 2 = 456. This path reloads that countdown with 35 and sets the word at
                // object+140 to 82. The state at 456 - 4 = 452 is set to 2 last.
                ctx.R0 = 114u;
                // The word at object+256 is stored first. The countdown at 456, the word at
                // object+140 and the state at 452 are written after it, in that order.
                Memory.Write32(ctx.R4 + ctx.R5, ctx.R1);
                ctx.R1 = 35u;
                ctx.R0 = (uint)(ctx.R0 << 2);
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R2 = 82u;
                ctx.R1 = (uint)(ctx.R1 + 140u);
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = 2u;
                // The subtraction sets all four flags from 456 - 4. Only the store below reads R0,
                // which then holds 452.
                uint sp88 = (uint)ctx.R0;
                uint sp89 = 4u;
                uint sp90 = (uint)(sp88 - sp89);
                ctx.N = ((int)sp90 < 0);
                ctx.Z = (sp90 == 0);
                ctx.C = (sp88 >= sp89);
                ctx.V = (((int)(sp88 ^ sp89) & (int)(sp88 ^ sp90)) < 0);
                ctx.R0 = sp90;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344110:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344096u, 8, true);
                // No match: R5 is set back to 456 (114 << 2), because the load at L_34343784
                // replaced it with the target pointer.
                ctx.R5 = 114u;
                ctx.R5 = (uint)(ctx.R5 << 2);
                // The countdown is read sign-extended and reduced by 1 before it is stored. A
                // countdown of 0 becomes -1, and the halfword store writes 0xFFFF.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
                ctx.R0 = (uint)(ctx.R0 - 1u);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
                // The countdown is reloaded after the store, so the compare sees the stored 16-bit
                // value. A countdown of -32768 wraps to 32767 through the store, and the reload
                // then sees it as positive.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
                uint sp91 = (uint)ctx.R0;
                uint sp92 = 0u;
                uint sp93 = (uint)(sp91 - sp92);
                ctx.N = ((int)sp93 < 0);
                ctx.Z = (sp93 == 0);
                ctx.C = (sp91 >= sp92);
                ctx.V = (((int)(sp91 ^ sp92) & (int)(sp91 ^ sp93)) < 0);
                // This is signed greater-than. A countdown still above 0 leaves through the shared
                // exit at L_34344286, with nothing else changed.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344286u, true);
                    goto L_34344286;
                }
                // The countdown reached 0 or below, so the halfword at 458 counts one more expiry.
                // Counts 1-8 reload the countdown at L_34344216. Count 9 switches to state 3.
                Scheduler.Cycles += CPUTiming.FetchCycles(34344096u, 1, true) + CPUTiming.FetchCycles(34344128u, 7, true);
                // The expiry count at 458 is read, incremented, stored and reloaded in the same
                // way, so the compare below works on the stored halfword.
                ctx.R0 = ctx.R5 + 2u;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R1 = ctx.R0 + 1u;
                ctx.R0 = ctx.R5 + 2u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint sp94 = (uint)ctx.R0;
                uint sp95 = 8u;
                uint sp96 = (uint)(sp94 - sp95);
                ctx.N = ((int)sp96 < 0);
                ctx.Z = (sp96 == 0);
                ctx.C = (sp94 >= sp95);
                ctx.V = (((int)(sp94 ^ sp95) & (int)(sp94 ^ sp96)) < 0);
                // This is signed less-or-equal. A count that wrapped from 32767 to -32768 through
                // the store also counts as at most 8 and is reloaded.
                if (ctx.Z || !(ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344216u, true);
                    goto L_34344216;
                }
                // Set the state at 456 - 4 = 452 to 3 and reset 458 to 0. R6 = 2 << 14 = 32768
                // stays in a callee-saved register across both calls below and later gives 32768
                // >> 7 = 256.
                Scheduler.Cycles += CPUTiming.FetchCycles(34344128u, 9, true) + CPUTiming.FetchCycles(34344160u, 2, true);
                ctx.R6 = 2u;
                ctx.R1 = 3u;
                ctx.R0 = ctx.R5 - 4u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 0u;
                ctx.R0 = ctx.R5 + 2u;
                ctx.R6 = (uint)(ctx.R6 << 14);
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                // R0 receives 32768 through an add of 0, which also sets the flags from it. R1
                // still holds 0 from the store just above when FUN_0209B428 is called.
                uint sp98 = ctx.R6;
                uint sp99 = 0u;
                uint sp100 = (uint)(sp98 + sp99);
                ctx.N = ((int)sp100 < 0);
                ctx.Z = (sp100 == 0);
                ctx.C = (sp100 < sp98);
                ctx.V = (((int)(sp98 ^ sp100) & (int)(sp99 ^ sp100)) < 0);
                ctx.R0 = sp100;
                Scheduler.Cycles += CPUTiming.JumpCycles(34190376u, true);
                ctx.R14 = 34344165u;
                Recomp.PushActiveCall(34344164);
                Funcs.FUN_0209B428(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344164u)) return;
            L_34344164:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344160u, 6, true);
                // Stack +20 = the object's word at +116 plus the first result. This is the first
                // word of the pair later passed to FUN_020C0F38.
                ctx.R1 = Loads.Word(ctx.R4 + 116u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                // R6 still holds 32768 after the first call, and it is copied to R0 again, so both
                // calls receive the same input.
                uint sp101 = ctx.R6;
                uint sp102 = 0u;
                uint sp103 = (uint)(sp101 + sp102);
                ctx.N = ((int)sp103 < 0);
                ctx.Z = (sp103 == 0);
                ctx.C = (sp103 < sp101);
                ctx.V = (((int)(sp101 ^ sp103) & (int)(sp102 ^ sp103)) < 0);
                ctx.R0 = sp103;
                Scheduler.Cycles += CPUTiming.JumpCycles(34190376u, true);
                ctx.R14 = 34344177u;
                Recomp.PushActiveCall(34344176);
                Funcs.FUN_0209B428(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344176u)) return;
            L_34344176:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344160u, 6, true);
                // Stack +24 = the object's +124 word plus the second call's result. Both calls
                // receive 32768 in R0.
                ctx.R1 = Loads.Word(ctx.R4 + 124u);
                uint sp104 = ctx.R1;
                uint sp105 = ctx.R0;
                uint sp106 = (uint)(sp104 + sp105);
                ctx.C = (sp106 < sp104);
                ctx.V = (((int)(sp104 ^ sp106) & (int)(sp105 ^ sp106)) < 0);
                ctx.R0 = sp106;
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                // R0 = 3 is the argument to FUN_02034920. It is loaded by a move that sets only N
                // and Z.
                uint sp107 = 3u;
                ctx.N = ((int)sp107 < 0);
                ctx.Z = (sp107 == 0);
                ctx.R0 = sp107;
                Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, true);
                ctx.R14 = 34344189u;
                Recomp.PushActiveCall(34344188);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344188u)) return;
            L_34344188:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344160u, 2, true) + CPUTiming.FetchCycles(34344192u, 5, true);
                // The result plus 3 becomes the countdown at 460, since R5 = 456 and R5 + 4 = 460.
                // A result of 7, for example, stores 10.
                ctx.R1 = (uint)(ctx.R0 + 3u);
                ctx.R0 = ctx.R5 + 4u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                // FUN_020C0F38 receives the object and a pointer to the two-word pair at stack
                // +20. The pair was built from the object's +116 and +124 words and the two
                // FUN_0209B428 results.
                uint sp108 = ctx.R4;
                uint sp109 = 0u;
                uint sp110 = (uint)(sp108 + sp109);
                ctx.N = ((int)sp110 < 0);
                ctx.Z = (sp110 == 0);
                ctx.C = (sp110 < sp108);
                ctx.V = (((int)(sp108 ^ sp110) & (int)(sp109 ^ sp110)) < 0);
                ctx.R0 = sp110;
                ctx.R1 = (uint)(ctx.R13 + 20);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344760u, true);
                ctx.R14 = 34344203u;
                Recomp.PushActiveCall(34344202);
                Funcs.FUN_020C0F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344202u)) return;
            L_34344202:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344192u, 7, true);
                // 32768 >> 7 = 256, so R0 again addresses the word at object+256. C becomes bit 6
                // of R6, the last bit shifted out, which is 0 for 32768.
                ctx.R0 = (uint)(ctx.R6 >> 7);
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R0 = 16u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                uint sp111 = (uint)(ctx.R6 >> 7);
                ctx.N = ((int)sp111 < 0);
                ctx.Z = (sp111 == 0);
                ctx.C = ((ctx.R6 & 64u) != 0);
                ctx.R0 = sp111;
                // Bit 4 of that word is cleared here, as on the match path. By this point the
                // state is already 3 and the counter at 458 is 0.
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344216:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344192u, 4, true) + CPUTiming.FetchCycles(34344224u, 2, true);
                // 45 is written to the countdown at R5 = 456, so 45 further passes through
                // L_34344110 bring it back to 0.
                ctx.R0 = 45u;
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
                // R0 is a literal word stored at 34344756, and its read is charged through
                // ReadWordCycles. R1 = 3.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34344756);
                ctx.R0 = 34739496u;
                uint sp113 = 3u;
                ctx.N = ((int)sp113 < 0);
                ctx.Z = (sp113 == 0);
                ctx.R1 = sp113;
                Scheduler.Cycles += CPUTiming.JumpCycles(34337156u, true);
                ctx.R14 = 34344229u;
                Recomp.PushActiveCall(34344228);
                Funcs.FUN_020BF184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344228u)) return;
            L_34344228:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344224u, 5, true);
                // R5 holds FUN_020BF184's result, and then routine +28 of the object's table is
                // called. If both results are equal, R5 is incremented by 1, so the value passed
                // on always differs from routine +28's result.
                ctx.R5 = ctx.R0;
                uint sp114 = ctx.R4;
                uint sp115 = 0u;
                uint sp116 = (uint)(sp114 + sp115);
                ctx.N = ((int)sp116 < 0);
                ctx.Z = (sp116 == 0);
                ctx.C = (sp116 < sp114);
                ctx.V = (((int)(sp114 ^ sp116) & (int)(sp115 ^ sp116)) < 0);
                ctx.R0 = sp116;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                uint sp117 = ctx.R1;
                ctx.R14 = 34344239u;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp117, (sp117 & 1) != 0);
                ctx.R14 = 34344239u;
                // The +28 routine is called with R0 = the object, the same call made at
                // L_34343784. R5 keeps FUN_020BF184's result across it.
                Recomp.LookupFunc(sp117)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344238u)) return;
            L_34344238:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344224u, 2, true);
                // The compare writes only Z. Equal results add 1 to R5, so a shared result of 2
                // becomes 3, while unequal results pass R5 unchanged.
                uint sp118 = ctx.R5 - ctx.R0;
                ctx.Z = (sp118 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344244u, true);
                    goto L_34344244;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344224u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            L_34344244:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344224u, 5, true);
                // FUN_02032ADC receives R0 = object + 68 and R1 = R5. R4 changes here, but the
                // epilogue restores it.
                ctx.R4 = ctx.R4 + 68u;
                // R1 = R5 is copied through an add of 0, which also sets the flags. R0 already
                // holds object+68 for FUN_02032ADC.
                ctx.R0 = ctx.R4;
                uint sp119 = ctx.R5;
                uint sp120 = 0u;
                uint sp121 = (uint)(sp119 + sp120);
                ctx.N = ((int)sp121 < 0);
                ctx.Z = (sp121 == 0);
                ctx.C = (sp121 < sp119);
                ctx.V = (((int)(sp119 ^ sp121) & (int)(sp120 ^ sp121)) < 0);
                ctx.R1 = sp121;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012u, true);
                ctx.R14 = 34344255u;
                Recomp.PushActiveCall(34344254);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344254u)) return;
            L_34344254:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344224u, 1, true);
                // The call's return point leads straight to the shared exit, so this path changes
                // nothing after FUN_02032ADC.
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344256:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 2, true);
                // R0 still holds the object pointer from entry when FUN_020BF3BC is called. A
                // result of 1 runs the countdown at 456, 4 repeats the position tests, and any
                // other value resets the object at L_34344622.
                Scheduler.Cycles += CPUTiming.JumpCycles(34337724u, true);
                ctx.R14 = 34344261u;
                Recomp.PushActiveCall(34344260);
                Funcs.FUN_020BF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344260u)) return;
            L_34344260:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 2, true);
                uint sp122 = ctx.R0 - 1u;
                ctx.Z = (sp122 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344270u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 2, true);
                    uint sp123 = ctx.R0 - 4u;
                    ctx.Z = (sp123 == 0);
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344302u, true);
                        goto L_34344302;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344622u, true);
                    goto L_34344622;
                }
            L_34344270:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 8, true);
                // R5 is still 452 on this path, so R5 + 4 is the countdown at 456. It is
                // decremented, stored and reloaded the same way as at L_34344110.
                ctx.R0 = ctx.R5 + 4u;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R1 = (uint)(ctx.R0 - 1u);
                ctx.R0 = ctx.R5 + 4u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint sp127 = (uint)ctx.R0;
                uint sp128 = 0u;
                uint sp129 = (uint)(sp127 - sp128);
                ctx.N = ((int)sp129 < 0);
                ctx.Z = (sp129 == 0);
                ctx.C = (sp127 >= sp128);
                ctx.V = (((int)(sp127 ^ sp128) & (int)(sp127 ^ sp129)) < 0);
                // A countdown still above 0 after the decrement continues to raise the word at
                // object+140 below. A countdown of 0 or less falls into the exit at once.
                if (!(ctx.Z || !(ctx.N == ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344288u, true);
                    goto L_34344288;
                }
            L_34344286:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344256u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344288:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344288u, 7, true);
                // R0 becomes the word at object+140, and R4 moves to object+140 so the store can
                // use a zero offset. The word grows by 8 on each pass, for example from 82 to 90.
                ctx.R0 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 140u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R4 = (uint)(ctx.R4 + 140u);
                uint sp130 = ctx.R0;
                uint sp131 = 8u;
                uint sp132 = (uint)(sp130 + sp131);
                ctx.N = ((int)sp132 < 0);
                ctx.Z = (sp132 == 0);
                ctx.C = (sp132 < sp130);
                ctx.V = (((int)(sp130 ^ sp132) & (int)(sp131 ^ sp132)) < 0);
                ctx.R0 = sp132;
                Memory.Write32(ctx.R4 + 0u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344302:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344288u, 7, true);
                // 452 + 24 = 476, the same pointer field as at L_34343784, so R5 again becomes the
                // target pointer before the +28 routine is called.
                ctx.R5 = (uint)(ctx.R5 + 24u);
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);
                ctx.R5 = Loads.Word(ctx.R0 + 44u);
                uint sp200 = ctx.R4;
                uint sp201 = 0u;
                uint sp202 = (uint)(sp200 + sp201);
                ctx.N = ((int)sp202 < 0);
                ctx.Z = (sp202 == 0);
                ctx.C = (sp202 < sp200);
                ctx.V = (((int)(sp200 ^ sp202) & (int)(sp201 ^ sp202)) < 0);
                ctx.R0 = sp202;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 28u);
                uint branchTarget9 = ctx.R1;
                ctx.R14 = 34344317u;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget9, (branchTarget9 & 1) != 0);
                ctx.R14 = 34344317u;
                Recomp.LookupFunc(branchTarget9)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344316u)) return;
            L_34344316:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344288u, 2, true) + CPUTiming.FetchCycles(34344320u, 10, true);
                // The cascaded flags for this group are stack +8, +4 and +0, all starting at 1.
                // The four tests and their pass conditions match the earlier group for the values
                // 0-3.
                ctx.R2 = ctx.R0;
                ctx.R0 = 1u;
                ctx.R3 = ctx.R4;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = 1u;
                ctx.R3 = (uint)(ctx.R3 + 68u);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R3 = (uint)(ctx.R3 + 48u);
                ctx.R0 = 0u;
                // R2 now holds the +28 result, and R6 and R7 become scratch. This group's tests
                // therefore read object+116 through R3 and hold each difference in R6.
                uint sp203 = ctx.R2;
                ctx.Z = (sp203 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344376u, true);
                    goto L_34344376;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344320u, 5, true);
                ctx.R6 = Loads.Word(ctx.R3);
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R7 = ctx.R0;
                uint sp204 = ctx.R6;
                uint sp205 = ctx.R1;
                uint sp206 = (uint)(sp204 - sp205);
                ctx.N = ((int)sp206 < 0);
                ctx.R6 = sp206;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344320u, 1, true);
                    ctx.R6 = 0u - ctx.R6;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344352u, true);
                }
            L_34344352:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 4, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp207 = ctx.R6;
                uint sp208 = ctx.R1;
                uint sp209 = (uint)(sp207 - sp208);
                ctx.N = ((int)sp209 < 0);
                ctx.V = (((int)(sp207 ^ sp208) & (int)(sp207 ^ sp209)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 4, true);
                    ctx.R6 = Loads.Word(ctx.R3 + 8u);
                    ctx.R1 = Loads.Word(ctx.R5 + 8u);
                    uint sp210 = ctx.R6;
                    uint sp211 = ctx.R1;
                    uint sp212 = (uint)(sp210 - sp211);
                    ctx.N = ((int)sp212 < 0);
                    ctx.V = (((int)(sp210 ^ sp211) & (int)(sp210 ^ sp212)) < 0);
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344370u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344370u, true);
                }
            L_34344370:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 2, true);
                uint sp213 = ctx.R7;
                ctx.Z = (sp213 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344376u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34344376:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 2, true);
                uint sp214 = ctx.R0;
                ctx.Z = (sp214 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344430u, true);
                    goto L_34344430;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344352u, 2, true) + CPUTiming.FetchCycles(34344384u, 1, true);
                ctx.R0 = 0u;
                uint sp215 = ctx.R2 - 2u;
                ctx.Z = (sp215 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344422u, true);
                    goto L_34344422;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344384u, 5, true);
                ctx.R6 = Loads.Word(ctx.R3);
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R7 = ctx.R0;
                uint sp216 = ctx.R6;
                uint sp217 = ctx.R1;
                uint sp218 = (uint)(sp216 - sp217);
                ctx.N = ((int)sp218 < 0);
                ctx.R6 = sp218;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344384u, 1, true);
                    ctx.R6 = 0u - ctx.R6;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344398u, true);
                }
            L_34344398:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344384u, 4, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp219 = ctx.R6;
                uint sp220 = ctx.R1;
                uint sp221 = (uint)(sp219 - sp220);
                ctx.N = ((int)sp221 < 0);
                ctx.V = (((int)(sp219 ^ sp220) & (int)(sp219 ^ sp221)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344384u, 4, true);
                    ctx.R6 = Loads.Word(ctx.R3 + 8u);
                    ctx.R1 = Loads.Word(ctx.R5 + 8u);
                    uint sp222 = ctx.R6;
                    uint sp223 = ctx.R1;
                    uint sp224 = (uint)(sp222 - sp223);
                    ctx.N = ((int)sp224 < 0);
                    ctx.Z = (sp224 == 0);
                    ctx.V = (((int)(sp222 ^ sp223) & (int)(sp222 ^ sp224)) < 0);
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34344384u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344416u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344416u, true);
                }
            L_34344416:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 2, true);
                uint sp225 = ctx.R7;
                ctx.Z = (sp225 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344422u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34344422:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 2, true);
                uint sp226 = ctx.R0;
                ctx.Z = (sp226 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344430u, true);
                    goto L_34344430;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 2, true);
                ctx.R0 = 0u;
                // Clearing stack +0 is this group's first no-match mark, like stack +12 in the
                // first group. It happens only after the R2 == 0 and R2 == 2 tests both failed.
                Memory.Write32(ctx.R13, ctx.R0);
            L_34344430:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 3, true);
                // The chain runs through stack +0, then +4, then +8, the reverse of their order in
                // the frame.
                ctx.R0 = Loads.Word(ctx.R13);
                uint sp227 = ctx.R0;
                ctx.Z = (sp227 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344486u, true);
                    goto L_34344486;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 3, true);
                ctx.R0 = 0u;
                uint sp228 = ctx.R2 - 1u;
                ctx.Z = (sp228 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344478u, true);
                    goto L_34344478;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344416u, 3, true) + CPUTiming.FetchCycles(34344448u, 2, true);
                ctx.R6 = Loads.Word(ctx.R3 + 8u);
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R7 = ctx.R0;
                uint sp229 = ctx.R6;
                uint sp230 = ctx.R1;
                uint sp231 = (uint)(sp229 - sp230);
                ctx.N = ((int)sp231 < 0);
                ctx.R6 = sp231;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 1, true);
                    ctx.R6 = 0u - ctx.R6;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344454u, true);
                }
            L_34344454:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 4, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp232 = ctx.R6;
                uint sp233 = ctx.R1;
                uint sp234 = (uint)(sp232 - sp233);
                ctx.N = ((int)sp234 < 0);
                ctx.V = (((int)(sp232 ^ sp233) & (int)(sp232 ^ sp234)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 4, true);
                    ctx.R6 = Loads.Word(ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R5);
                    uint sp235 = ctx.R6;
                    uint sp236 = ctx.R1;
                    uint sp237 = (uint)(sp235 - sp236);
                    ctx.N = ((int)sp237 < 0);
                    ctx.Z = (sp237 == 0);
                    ctx.V = (((int)(sp235 ^ sp236) & (int)(sp235 ^ sp237)) < 0);
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344472u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344472u, true);
                }
            L_34344472:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 2, true);
                uint sp238 = ctx.R7;
                ctx.Z = (sp238 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344478u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34344478:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344448u, 1, true) + CPUTiming.FetchCycles(34344480u, 1, true);
                uint sp239 = ctx.R0;
                ctx.Z = (sp239 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344486u, true);
                    goto L_34344486;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 2, true);
                ctx.R0 = 0u;
                // Stack +4 is cleared only when stack +0 was already 0 and the R2 == 1 test also
                // failed.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
            L_34344486:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint sp240 = ctx.R0;
                ctx.Z = (sp240 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344542u, true);
                    goto L_34344542;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 3, true);
                ctx.R0 = 0u;
                uint sp241 = ctx.R2 - 3u;
                ctx.Z = (sp241 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344534u, true);
                    goto L_34344534;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 5, true);
                ctx.R6 = Loads.Word(ctx.R3 + 8u);
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R7 = ctx.R0;
                uint sp242 = ctx.R6;
                uint sp243 = ctx.R1;
                uint sp244 = (uint)(sp242 - sp243);
                ctx.N = ((int)sp244 < 0);
                ctx.R6 = sp244;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 1, true);
                    ctx.R6 = 0u - ctx.R6;
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344510u, true);
                }
            L_34344510:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344480u, 1, true) + CPUTiming.FetchCycles(34344512u, 3, true);
                ctx.R1 = 2u;
                ctx.R1 = (uint)(ctx.R1 << 12);
                uint sp245 = ctx.R6;
                uint sp246 = ctx.R1;
                uint sp247 = (uint)(sp245 - sp246);
                ctx.N = ((int)sp247 < 0);
                ctx.V = (((int)(sp245 ^ sp246) & (int)(sp245 ^ sp247)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 4, true);
                    ctx.R6 = Loads.Word(ctx.R3);
                    ctx.R1 = Loads.Word(ctx.R5);
                    uint sp248 = ctx.R6;
                    uint sp249 = ctx.R1;
                    uint sp250 = (uint)(sp248 - sp249);
                    ctx.N = ((int)sp250 < 0);
                    ctx.V = (((int)(sp248 ^ sp249) & (int)(sp248 ^ sp250)) < 0);
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 1, true);
                        ctx.R7 = 1u;
                    } else {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344528u, true);
                    }
                } else {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344528u, true);
                }
            L_34344528:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 2, true);
                uint sp251 = ctx.R7;
                ctx.Z = (sp251 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344534u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 1, true);
                    ctx.R0 = 1u;
                }
            L_34344534:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 2, true);
                uint sp252 = ctx.R0;
                ctx.Z = (sp252 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344542u, true);
                    goto L_34344542;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 2, true);
                ctx.R0 = 0u;
                // Stack +8 holds this group's final result and plays the role R12 had in the first
                // group.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
            L_34344542:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344512u, 1, true) + CPUTiming.FetchCycles(34344544u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                uint sp253 = ctx.R0;
                ctx.Z = (sp253 == 0);
                // Zero sends the object to L_34344604, which lowers the word at object+140 instead
                // of calling FUN_020BF1B8.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344604u, true);
                    goto L_34344604;
                }
                // Same target copy as before, this time to stack +28..+36. R2 decides whether the
                // +0 or the +8 word is replaced with the object's own.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34344544u, 7, true);
                uint sp254 = ctx.R5;
                uint sp255 = sp254;
                ctx.R0 = Memory.Read32(sp255);
                ctx.R1 = Memory.Read32(sp255 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp255, 2, false);
                ctx.R5 = (uint)(sp254 + 8u);
                // R6 points at the copy at stack +28 and then moves to +36 for the third word.
                ctx.R6 = (uint)(ctx.R13 + 28);
                uint sp256 = ctx.R6;
                uint sp257 = sp256;
                Memory.Write32(sp257 + 0u, ctx.R0); Memory.Write32(sp257 + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp257, 2, true);
                ctx.R6 = (uint)(sp256 + 8u);
                ctx.R0 = Loads.Word(ctx.R5);
                uint sp258 = ctx.R2;
                ctx.Z = (sp258 == 0);
                Memory.Write32(ctx.R6, ctx.R0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344566u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34344544u, 2, true);
                    uint sp259 = ctx.R2 - 2u;
                    ctx.Z = (sp259 == 0);
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34344572u, true);
                        goto L_34344572;
                    }
                }
            L_34344566:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344544u, 3, true);
                // R3 is object+116, so its first word replaces the copy's first word at stack +28.
                ctx.R0 = Loads.Word(ctx.R3);
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344576u, true);
                goto L_34344576;
            L_34344572:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344544u, 2, true);
                // object+124 replaces the copy's third word at stack +36, the case for R2 equal to
                // 1 or 3.
                ctx.R0 = Loads.Word(ctx.R3 + 8u);
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
            L_34344576:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344576u, 6, true);
                // The arguments match the first FUN_020BF1B8 call, except that R1 points at the
                // copy at stack +28. R5 = 1 again has to survive the call so that 256 can be
                // formed afterwards.
                uint sp260 = ctx.R4;
                uint sp261 = 0u;
                uint sp262 = (uint)(sp260 + sp261);
                ctx.C = (sp262 < sp260);
                ctx.V = (((int)(sp260 ^ sp262) & (int)(sp261 ^ sp262)) < 0);
                ctx.R0 = sp262;
                ctx.R1 = (uint)(ctx.R13 + 28);
                ctx.R2 = 1u;
                uint sp263 = 1u;
                ctx.N = ((int)sp263 < 0);
                ctx.Z = (sp263 == 0);
                ctx.R5 = sp263;
                Scheduler.Cycles += CPUTiming.JumpCycles(34337208u, true);
                ctx.R14 = 34344589u;
                Recomp.PushActiveCall(34344588);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344588u)) return;
            L_34344588:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344576u, 8, true);
                // This path only clears bit 4 of the word at object+256. Unlike the first group's
                // match, it writes no countdown, state or object+140 value.
                ctx.R0 = 1u;
                ctx.R0 = (uint)(ctx.R0 + 255u);
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R0 = 16u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                uint sp264 = ctx.R5;
                uint sp265 = 255u;
                uint sp266 = (uint)(sp264 + sp265);
                ctx.N = ((int)sp266 < 0);
                ctx.Z = (sp266 == 0);
                ctx.C = (sp266 < sp264);
                ctx.V = (((int)(sp264 ^ sp266) & (int)(sp265 ^ sp266)) < 0);
                ctx.R5 = sp266;
                Memory.Write32(ctx.R4 + ctx.R5, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344604:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344576u, 2, true) + CPUTiming.FetchCycles(34344608u, 7, true);
                // The word at object+140 drops by 16 and is stored back before the compare, so the
                // reset below overwrites an already lowered value. 82, for example, becomes 66,
                // which is still above 33, so the routine leaves.
                ctx.R0 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 140u);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 = (uint)(ctx.R1 - 16u);
                ctx.R0 = (uint)(ctx.R0 + 140u);
                Memory.Write32(ctx.R0, ctx.R1);
                uint sp267 = ctx.R1;
                uint sp268 = 33u;
                uint sp269 = (uint)(sp267 - sp268);
                ctx.N = ((int)sp269 < 0);
                ctx.Z = (sp269 == 0);
                ctx.C = (sp267 >= sp268);
                ctx.V = (((int)(sp267 ^ sp268) & (int)(sp267 ^ sp269)) < 0);
                // A value above 33 (signed) exits. A value of 33 or less, such as 45 - 16 = 29,
                // falls into the reset.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                    goto L_34344750;
                }
            L_34344622:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344608u, 9, true) + CPUTiming.FetchCycles(34344640u, 5, true);
                // The reset stores 164 at object+140, 1 in the state at 452, and 0 in both
                // countdowns at 456 and 458. It then skips L_34344710 and calls FUN_02032B14 at
                // L_34344740.
                ctx.R0 = ctx.R4;
                ctx.R1 = 164u;
                ctx.R0 = (uint)(ctx.R0 + 140u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = 113u;
                ctx.R0 = (uint)(ctx.R0 << 2);
                ctx.R1 = 1u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                // R0 stays 452 while R2 = 456 is used for a store, and then R0 itself becomes 458
                // for the last store.
                ctx.R2 = ctx.R0 + 4u;
                ctx.R1 = 0u;
                Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R1);
                ctx.R0 = ctx.R0 + 6u;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344740u, true);
                goto L_34344740;
            L_34344650:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344640u, 2, true);
                // R0 still holds the object from entry and R5 still holds 452 when FUN_020BF3BC is
                // called. Its result then chooses between the reset at L_34344710 and the byte
                // table below.
                Scheduler.Cycles += CPUTiming.JumpCycles(34337724u, true);
                ctx.R14 = 34344655u;
                Recomp.PushActiveCall(34344654);
                Funcs.FUN_020BF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344654u)) return;
            L_34344654:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344640u, 2, true);
                uint sp134 = ctx.R0;
                uint sp135 = 8u;
                uint sp136 = (uint)(sp134 - sp135);
                ctx.Z = (sp136 == 0);
                ctx.C = (sp134 >= sp135);
                // This is unsigned higher-than 8, so a negative result, which compares as a large
                // unsigned value, also goes to the reset.
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344710u, true);
                    goto L_34344710;
                }
                // Results 0-8 index a byte table at 34344664 + result + 6; result 3 reads the byte
                // at 34344673. The value is sign-extended from 16 bits and added to 34344672. Only
                // three targets are accepted and any other throws.
                Scheduler.Cycles += CPUTiming.FetchCycles(34344640u, 6, true);
                uint sp137 = ctx.R0;
                uint sp138 = 0u;
                uint sp139 = (uint)(sp137 + sp138);
                ctx.V = (((int)(sp137 ^ sp139) & (int)(sp138 ^ sp139)) < 0);
                ctx.R0 = sp139;
                ctx.R0 = (uint)(ctx.R0 + 34344664u);
                ctx.R0 = (uint)(int)Memory.Read8(ctx.R0 + 6u);
                ctx.R0 = (uint)(ctx.R0 << 16);
                uint sp140 = (uint)(((int)ctx.R0 >> 16));
                ctx.N = ((int)sp140 < 0);
                ctx.Z = (sp140 == 0);
                // C is bit 15 of R0 after the left shift, which is always 0 because the low 16
                // bits have just been cleared.
                ctx.C = ((ctx.R0 & 32768u) != 0);
                ctx.R0 = sp140;
                // The accepted targets lie 8, 38 and 78 bytes past 34344672. A target of 34344750
                // is the epilogue itself, so that result leaves with nothing changed.
                uint branchTarget5 = 34344672u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget5, true);
                sp15 = branchTarget5 & ~1u;
                if (sp15 == 34344680) goto L_34344680;
                if (sp15 == 34344710) goto L_34344710;
                if (sp15 == 34344750) goto L_34344750;
                throw Recomp.SwitchError("FUN_020C0B34", 34344668, branchTarget5);
            L_34344680:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344672u, 5, true);
                // R5 is still 452, so R5 + 8 is the countdown at 460. A value of 0 or less goes to
                // the reset at L_34344710.
                ctx.R0 = ctx.R5;
                ctx.R0 = (uint)(ctx.R0 + 8u);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint sp141 = (uint)ctx.R0;
                uint sp142 = 0u;
                uint sp143 = (uint)(sp141 - sp142);
                ctx.N = ((int)sp143 < 0);
                ctx.Z = (sp143 == 0);
                ctx.V = (((int)(sp141 ^ sp142) & (int)(sp141 ^ sp143)) < 0);
                if (ctx.Z || !(ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34344710u, true);
                    goto L_34344710;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34344672u, 7, true) + CPUTiming.FetchCycles(34344704u, 2, true);
                // The countdown is read again, reduced by 1 and stored at 460 through R5 = 460, so
                // 5 becomes 4, for example. FUN_020BF35C then receives the object in R0.
                ctx.R0 = ctx.R5;
                ctx.R0 = (uint)(ctx.R0 + 8u);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R5 = (uint)(ctx.R5 + 8u);
                ctx.R0 = (uint)(ctx.R0 - 1u);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
                uint sp144 = ctx.R4;
                uint sp145 = 0u;
                uint sp146 = (uint)(sp144 + sp145);
                ctx.N = ((int)sp146 < 0);
                ctx.Z = (sp146 == 0);
                ctx.C = (sp146 < sp144);
                ctx.V = (((int)(sp144 ^ sp146) & (int)(sp145 ^ sp146)) < 0);
                ctx.R0 = sp146;
                Scheduler.Cycles += CPUTiming.JumpCycles(34337628u, true);
                ctx.R14 = 34344709u;
                Recomp.PushActiveCall(34344708);
                Funcs.FUN_020BF35C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344708u)) return;
            L_34344708:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344704u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34344750u, true);
                goto L_34344750;
            L_34344710:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344704u, 13, true) + CPUTiming.FetchCycles(34344736u, 2, true);
                // R2 = 1 << 8 = 256 is stored at object+140 and also serves as the base for three
                // offsets: 256 + 196 = 452, 256 + 200 = 456 and 256 + 202 = 458.
                ctx.R2 = 1u;
                ctx.R0 = ctx.R4;
                ctx.R2 = (uint)(ctx.R2 << 8);
                ctx.R0 = (uint)(ctx.R0 + 140u);
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R2;
                ctx.R1 = 1u;
                // The state becomes 1 and the countdowns at 456 and 458 become 0. These are the
                // same values L_34344622 writes, but object+140 gets 256 here instead of 164.
                ctx.R0 = (uint)(ctx.R0 + 196u);
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R2;
                ctx.R1 = 0u;
                ctx.R0 = (uint)(ctx.R0 + 200u);
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
                ctx.R2 = (uint)(ctx.R2 + 202u);
                Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R1);
            L_34344740:
                Scheduler.Cycles += CPUTiming.FetchCycles(34344736u, 5, true);
                // Both resets arrive here with R1 = 0, so FUN_02032B14 receives R0 = object+68, R1
                // = 0 and R2 = 0.
                ctx.R4 = (uint)(ctx.R4 + 68u);
                uint sp147 = ctx.R4;
                uint sp148 = 0u;
                uint sp149 = (uint)(sp147 + sp148);
                ctx.C = (sp149 < sp147);
                ctx.V = (((int)(sp147 ^ sp149) & (int)(sp148 ^ sp149)) < 0);
                ctx.R0 = sp149;
                ctx.R2 = 0u;
                ctx.N = ((int)ctx.R2 < 0);
                ctx.Z = (ctx.R2 == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                ctx.R14 = 34344751u;
                Recomp.PushActiveCall(34344750);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34344750u)) return;
            L_34344750:
                uint sp152;
                // sp152 is declared outside the block so that the final WriteCPSR can read it. The
                // do/while(false) only groups the exit. Every label it can jump to comes earlier
                // in the method, and a fall-through after TailJump reaches the code after the
                // loop.
                do {
                    // Release the 52 bytes of locals and pop R4-R7 plus the return address from
                    // the prologue's slots. The pop is charged minus its sequential saving, then
                    // the remaining 20 bytes are dropped.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34344736u, 2, true);
                    ctx.R13 = (uint)(ctx.R13 + 52);
                    uint sp150 = ctx.R13;
                    uint sp151 = sp150;
                    ctx.R4 = Memory.Read32(sp151 + 0u);
                    ctx.R5 = Memory.Read32(sp151 + 4u);
                    ctx.R6 = Memory.Read32(sp151 + 8u);
                    ctx.R7 = Memory.Read32(sp151 + 12u);
                    // The return address is read into sp152 and not into a register. R14 is not
                    // reloaded, so it still holds the link value from the last call this routine
                    // made, or the entry value if it made none.
                    sp152 = Memory.Read32(sp151 + 16u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp151, 5, false);
                    ctx.R13 = (uint)(sp150 + 20);
                    uint branchTarget8 = sp152;
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget8, (branchTarget8 & 1) != 0);
                    // Plain return, because the popped address with bit 0 cleared equals the
                    // caller's. CPSR bit 5 (0x20) is the Thumb state bit, and it is set from bit 0
                    // of the popped return address.
                    if ((sp152 & ~1u) == r14) {
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((branchTarget8 & 1u) << 5), 255);
                        return;
                    }
                    // A popped address naming one of this routine's labels continues there in the
                    // same frame. The search is a binary tree over sorted addresses, so any new
                    // label must keep the ranges in order.
                    sp15 = sp152 & ~1u;
                    // For example, a popped 34343801 clears to 34343800. It passes the tests
                    // against 34344270, 34343962 and 34343860, fails the one against 34343784,
                    // passes the one against 34343836, and reaches L_34343800.
                    if (sp15 <= 34344270) {
                        if (sp15 <= 34343962) {
                            if (sp15 <= 34343860) {
                                if (sp15 <= 34343784) {
                                    if (sp15 == 34343750) goto L_34343750;
                                    if (sp15 == 34343770) goto L_34343770;
                                    if (sp15 == 34343784) goto L_34343784;
                                } else if (sp15 <= 34343836) {
                                    if (sp15 == 34343800) goto L_34343800;
                                    if (sp15 == 34343836) goto L_34343836;
                                } else {
                                    if (sp15 == 34343854) goto L_34343854;
                                    if (sp15 == 34343860) goto L_34343860;
                                }
                            } else if (sp15 <= 34343906) {
                                if (sp15 == 34343882) goto L_34343882;
                                if (sp15 == 34343900) goto L_34343900;
                                if (sp15 == 34343906) goto L_34343906;
                            } else if (sp15 <= 34343938) {
                                if (sp15 == 34343914) goto L_34343914;
                                if (sp15 == 34343938) goto L_34343938;
                            } else {
                                if (sp15 == 34343956) goto L_34343956;
                                if (sp15 == 34343962) goto L_34343962;
                            }
                        } else if (sp15 <= 34344056) {
                            if (sp15 <= 34344012) {
                                if (sp15 == 34343970) goto L_34343970;
                                if (sp15 == 34343994) goto L_34343994;
                                if (sp15 == 34344012) goto L_34344012;
                            } else if (sp15 <= 34344026) {
                                if (sp15 == 34344018) goto L_34344018;
                                if (sp15 == 34344026) goto L_34344026;
                            } else {
                                if (sp15 == 34344050) goto L_34344050;
                                if (sp15 == 34344056) goto L_34344056;
                            }
                        } else if (sp15 <= 34344216) {
                            if (sp15 == 34344060) goto L_34344060;
                            if (sp15 == 34344110) goto L_34344110;
                            if (sp15 == 34344216) goto L_34344216;
                        } else if (sp15 <= 34344244) {
                            if (sp15 == 34344238) goto L_34344238;
                            if (sp15 == 34344244) goto L_34344244;
                        } else {
                            if (sp15 == 34344256) goto L_34344256;
                            if (sp15 == 34344270) goto L_34344270;
                        }
                    } else if (sp15 <= 34344478) {
                        if (sp15 <= 34344376) {
                            if (sp15 <= 34344302) {
                                if (sp15 == 34344286) goto L_34344286;
                                if (sp15 == 34344288) goto L_34344288;
                                if (sp15 == 34344302) goto L_34344302;
                            } else if (sp15 <= 34344352) {
                                if (sp15 == 34344316) goto L_34344316;
                                if (sp15 == 34344352) goto L_34344352;
                            } else {
                                if (sp15 == 34344370) goto L_34344370;
                                if (sp15 == 34344376) goto L_34344376;
                            }
                        } else if (sp15 <= 34344422) {
                            if (sp15 == 34344398) goto L_34344398;
                            if (sp15 == 34344416) goto L_34344416;
                            if (sp15 == 34344422) goto L_34344422;
                        } else if (sp15 <= 34344454) {
                            if (sp15 == 34344430) goto L_34344430;
                            if (sp15 == 34344454) goto L_34344454;
                        } else {
                            if (sp15 == 34344472) goto L_34344472;
                            if (sp15 == 34344478) goto L_34344478;
                        }
                    } else if (sp15 <= 34344572) {
                        if (sp15 <= 34344528) {
                            if (sp15 == 34344486) goto L_34344486;
                            if (sp15 == 34344510) goto L_34344510;
                            if (sp15 == 34344528) goto L_34344528;
                        } else if (sp15 <= 34344542) {
                            if (sp15 == 34344534) goto L_34344534;
                            if (sp15 == 34344542) goto L_34344542;
                        } else {
                            if (sp15 == 34344566) goto L_34344566;
                            if (sp15 == 34344572) goto L_34344572;
                        }
                    } else if (sp15 <= 34344650) {
                        if (sp15 <= 34344604) {
                            if (sp15 == 34344576) goto L_34344576;
                            if (sp15 == 34344604) goto L_34344604;
                        } else {
                            if (sp15 == 34344622) goto L_34344622;
                            if (sp15 == 34344650) goto L_34344650;
                        }
                    } else if (sp15 <= 34344710) {
                        if (sp15 == 34344680) goto L_34344680;
                        if (sp15 == 34344710) goto L_34344710;
                    } else {
                        if (sp15 == 34344740) goto L_34344740;
                        if (sp15 == 34344750) goto L_34344750;
                    }
                    // Unsigned range check: 34343734 + 1026 = 34344760. Addresses
                    // 34343734-34344759 lie inside this routine, but anything there that is not a
                    // label throws a JumpError. Addresses below 34343734 wrap to large values and
                    // fall through.
                    if ((sp152 & ~1u) - 34343734 < 1026) throw Recomp.JumpError("FUN_020C0B34", 34344752, sp152);
                    // Any other address is reached through the runtime, then TailJump receives the
                    // link value saved beforehand and the caller's return address.
                    uint sp153 = ctx.R14;
                    Recomp.IndirectJump(ctx, sp152);
                    Recomp.TailJump(ctx, sp153, r14);
                } while (false);
                // This runs only after IndirectJump and TailJump have returned. The Thumb bit
                // again comes from bit 0 of the popped address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((sp152 & 1u) << 5), 255);
            }
        }
    }
}
