/*
 * Two routines run ARM9 Thumb code against emulated memory through a shared RecompContext,
 * charging Scheduler.Cycles per fetched block and letting Recomp.HandleEvents run whenever the
 * count reaches Scheduler.NextEvent. FUN_02052F40 tests bit 6 of the halfword at R0+0xAC, clears
 * it, and returns its old value in R0. FUN_02052F64 looks up a record for the object in R0 and the
 * number in R1, trying three sources in turn. It takes a 22-byte entry from the table pointed to
 * by R0+0xCC. Failing that, it finds the Nth occupied 0x7C-byte slot of the table at R0+0xC8,
 * passes it to two helpers and returns R0+0x1E; otherwise it finds one of two 0x7A-byte records at
 * R0+0xDC whose tag byte matches, returning 0 when nothing is found. Each exit either returns
 * normally, re-enters a label of its own function, or hands off through Recomp.IndirectJump and
 * TailJump, and pending resumes let either routine restart at a labelled address.
 */
using System;
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs{
    public static partial class Original {
        /// <summary>
        /// Returns 1 in R0 when bit 6 (mask 0x40) of the halfword at R0+0xAC was set and 0 when it
        /// was clear, clearing that bit in memory either way; R1, R2 and R3 are clobbered and the
        /// N, Z, C and V flags are left describing the result.
        /// </summary>
        public static void FUN_02052F40(RecompContext ctx) {
            Recomp.NoteEntry(0x02052F40);
            // Entry return address with the Thumb bit masked off; the exit compares the live R14
            // against it to tell an ordinary return back to the caller from any other target.
            var LVL_lr = ctx.R14 & ~1u;

            // When a pending resume targets 0x02052F52 the first block is skipped entirely, so R3
            // is not computed and keeps whatever value it held on resume.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02052F52)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F40, 8, true);
                Recomp.NoteBlock(ctx, 0x02052F40);

                // Due scheduler events run before the block body once the charged cycles reach
                // NextEvent, so they see the register state from before this block.
                if(Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02052F40);
                }
                ctx.R1 = ctx.R0;
                ctx.R1 += 0xAC;
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R3 = 0x1;
                // Shifting left 25 then right 31 isolates bit 6: for a halfword of 0x0041 the left
                // shift moves bit 6 to bit 31 and the right shift leaves 1.
                ctx.R1 <<= 25;
                ctx.R1 >>= 31;
                // Compares the extracted bit with 1; only Z is updated because the branch below
                // reads nothing else.
                var TMP_subs_Z0_021 = ctx.R1 - 0x00000001;
                ctx.Z = TMP_subs_Z0_021 == 0;

                // Bit set: R3 keeps 1 and the branch skips the move that would zero it; bit clear
                // falls through and R3 becomes 0.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02052F52, true);
                    goto loc_02052F52;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F40, 1, true);
                    ctx.R3 = 0x0;
                }
            }
loc_02052F52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F40, 7, true) +CPUTiming.FetchCycles(0x02052F60, 2, true);
            ctx.R1 = ctx.R0;
            ctx.R1 += 0xAC;
            // The halfword is loaded again here; on the resume path the first block never ran, so
            // no earlier copy exists in R1.
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 0x40;
            ctx.R0 += 0xAC;
            // Bit-clear against 0x40, e.g. 0x00C5 becomes 0x0085, and the store writes the low 16
            // bits back to the same field.
            ctx.R2 &= ~ctx.R1;
            Memory.Write16(ctx.R0, (ushort) ctx.R2);
            // Adding zero copies R3 into R0 while setting flags as the Thumb ADDS would; when R3
            // is 0 or 1, N, C and V come out 0 and Z is set only when the old bit was clear.
            var TMP_adds_lhs_002 = ctx.R3;
            var TMP_adds_rhs_002 = 0x0u;
            var TMP_adds_res_002 = TMP_adds_lhs_002 + TMP_adds_rhs_002;
            ctx.N = (int)TMP_adds_res_002 < 0;
            ctx.Z = TMP_adds_res_002 == 0;
            ctx.C = TMP_adds_res_002 < TMP_adds_lhs_002;
            ctx.V = (int)((TMP_adds_lhs_002 ^ TMP_adds_res_002) & (TMP_adds_rhs_002 ^ TMP_adds_res_002)) < 0;
            ctx.R0 = TMP_adds_res_002;
            {
                // Returning through R14: a target equal to the entry return address is an ordinary
                // return and goes straight to the CPSR update.
                var target_15 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_15, (target_15 & 1u) != 0);
                if ((target_15 & ~1u) != LVL_lr) {
                    // A return address pointing at the resume label re-enters the tail of this
                    // function instead of leaving it.
                    if ((target_15 & ~1u) == 0x02052F52) goto loc_02052F52;
                    // Unsigned wraparound makes this one test cover 0x02052F42 through 0x02052F63:
                    // any other address inside the function has no label to land on and raises a
                    // JumpError, while lower addresses wrap to large values and skip the error.
                    if ((target_15 & ~1u) - 0x02052F42 < 0x22) {
                        throw Recomp.JumpError("FUN_02052F40", 0x02052F62, target_15);
                    }
                    // Any other target is dispatched through IndirectJump, and TailJump is then
                    // given the R14 captured before that jump together with the entry return
                    // address.
                    var LVL_ret_15 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_15);
                    Recomp.TailJump(ctx, LVL_ret_15, LVL_lr);
                }
            }
            // CPSR bit 5, the T flag, is rewritten from bit 0 of R14, so returning to an even
            // address continues in ARM state and an odd one in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return; //FUN_02052F40
        }

        /// <summary>
        /// Takes an object pointer in R0 and a number in R1 and returns a pointer in R0, or 0 when
        /// no match is found; R3 to R7 and LR are saved on the stack for the whole call, and every
        /// exit restores them with a six-word pop.
        /// </summary>
        public static void FUN_02052F64(RecompContext ctx) {
            Recomp.NoteEntry(0x02052F64);
            var LVL_lr = ctx.R14 & ~1u;

            // A pending resume may target any of the fourteen labels below and jump straight into
            // the body; those entries skip the register save, yet every exit pops six words, so
            // the stack must already hold the saved frame.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02052F80)) goto loc_02052F80;
                if (Recomp.TakePendingResume(0x02052F8A)) goto loc_02052F8A;
                if (Recomp.TakePendingResume(0x02052FB2)) goto loc_02052FB2;
                if (Recomp.TakePendingResume(0x02052FCE)) goto loc_02052FCE;
                if (Recomp.TakePendingResume(0x02052FE2)) goto loc_02052FE2;
                if (Recomp.TakePendingResume(0x02052FE8)) goto loc_02052FE8;
                if (Recomp.TakePendingResume(0x02052FEE)) goto loc_02052FEE;
                if (Recomp.TakePendingResume(0x02052FF0)) goto loc_02052FF0;
                if (Recomp.TakePendingResume(0x02052FF6)) goto loc_02052FF6;
                if (Recomp.TakePendingResume(0x02053000)) goto loc_02053000;
                if (Recomp.TakePendingResume(0x0205300E)) goto loc_0205300E;
                if (Recomp.TakePendingResume(0x0205301E)) goto loc_0205301E;
                if (Recomp.TakePendingResume(0x02053020)) goto loc_02053020;
                if (Recomp.TakePendingResume(0x02053028)) goto loc_02053028;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F60, 9, true);
            Recomp.NoteBlock(ctx, 0x02052F64);

            if(Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02052F64);
            }
            // Pushes R3 to R7 and LR as a descending block of six words: with SP = 0x1000, R3
            // lands at 0x0FE8, LR at 0x0FFC, and SP ends at 0x0FE8.
            var TMP_stmdb_base_002 = ctx.R13;
            var TMP_stmdb_dst_003 = TMP_stmdb_base_002 - 24;
            Memory.Write32(TMP_stmdb_dst_003, ctx.R3);
            Memory.Write32(TMP_stmdb_dst_003 + 4, ctx.R4);
            Memory.Write32(TMP_stmdb_dst_003 + 8, ctx.R5);
            Memory.Write32(TMP_stmdb_dst_003 + 12, ctx.R6);
            Memory.Write32(TMP_stmdb_dst_003 + 16, ctx.R7);
            Memory.Write32(TMP_stmdb_dst_003 + 20, ctx.R14);
            // Cycles are reduced by SequentialSaving for the six consecutive word accesses
            // starting at this address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_stmdb_dst_003, 6, true);
            ctx.R13 = TMP_stmdb_base_002 - 24;
            // R5 holds the object pointer for the rest of the call and R3 the caller's number,
            // because R0 and R1 are reused as scratch.
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xCC;
            // Pointer to a table of 22-byte entries; when it is null the lookup falls back to the
            // flag-driven searches at 0x02052F8A.
            ctx.R1 = Loads.Word(ctx.R1);
            // R0 starts as 0 so every search path below that finds nothing returns 0.
            ctx.R0 = 0x0;
            var TMP_subs_Z0_034 = ctx.R1 - 0x00000000;
            ctx.Z = TMP_subs_Z0_034 == 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052F8A, true);
                goto loc_02052F8A;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F60, 2, true);
                var TMP_subs_Z0_038 = ctx.R3 - 0x00000000;
                ctx.Z = TMP_subs_Z0_038 == 0;

                // A number of 0 is handled like 1: both select the first entry, because the
                // decrement below is skipped for 0.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02052F80, true);
                    goto loc_02052F80;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F60, 3, true);
                    // Converts to a zero-based index kept to 16 bits: an argument of 3 gives 2,
                    // while 0x10001 gives 0 because the shift pair truncates.
                    ctx.R0 = ctx.R3 - 0x1;
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R3 = ctx.R0 >> 16;
                }
            }
loc_02052F80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F80, 5, true) +1;
            // Entry address = table + 0x28 + index * 0x16: with index 2 and a table at 0x02100000,
            // R0 becomes 0x02100054.
            ctx.R0 = 0x16;
            ctx.R1 = ctx.R1 + 0x28;
            var TMP_muls_R0_051 = ctx.R3 * ctx.R0;
            ctx.R0 = TMP_muls_R0_051;
            // Adds the offset with flags set, as Thumb ADDS does; those flags stay in ctx after
            // the return.
            var TMP_adds_lhs_052 = ctx.R1;
            var TMP_adds_rhs_052 = ctx.R0;
            var TMP_adds_res_052 = TMP_adds_lhs_052 + TMP_adds_rhs_052;
            ctx.N = (int)TMP_adds_res_052 < 0;
            ctx.Z = TMP_adds_res_052 == 0;
            ctx.C = TMP_adds_res_052 < TMP_adds_lhs_052;
            ctx.V = (int)((TMP_adds_lhs_052 ^ TMP_adds_res_052) & (TMP_adds_rhs_052 ^ TMP_adds_res_052)) < 0;
            ctx.R0 = TMP_adds_res_052;
            // Restores R3 to R7 from the saved frame and keeps the saved LR aside as the return
            // target; SP moves back up by 24 bytes.
            var TMP_ldmia_src_049 = ctx.R13;
            ctx.R3 = Memory.Read32(TMP_ldmia_src_049);
            ctx.R4 = Memory.Read32(TMP_ldmia_src_049 + 4);
            ctx.R5 = Memory.Read32(TMP_ldmia_src_049 + 8);
            ctx.R6 = Memory.Read32(TMP_ldmia_src_049 + 12);
            ctx.R7 = Memory.Read32(TMP_ldmia_src_049 + 16);
            var TMP_ldmia_src_063 = Memory.Read32(TMP_ldmia_src_049 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_ldmia_src_049, 6, false);
            ctx.R13 = TMP_ldmia_src_049 + 24;
            {
                // The popped return address is checked against the entry LR; any other value is
                // first matched against this function's own labels, so a saved LR that points into
                // the body resumes there.
                var target_071 = TMP_ldmia_src_063;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_071, (target_071 & 1u) != 0);
                if ((target_071 & ~1u) != LVL_lr) {
                    var TMP_dest_071 = target_071 & ~1u;
                    if (TMP_dest_071 <= 0x02052FF0) {
                        switch (TMP_dest_071) {
                            case 0x02052F80: goto loc_02052F80;
                            case 0x02052F8A: goto loc_02052F8A;
                            case 0x02052FB2: goto loc_02052FB2;
                            case 0x02052FE8: goto loc_02052FE8;
                            case 0x02052FEE: goto loc_02052FEE;
                            case 0x02052FF0: goto loc_02052FF0;
                        }
                    } else if (TMP_dest_071 <= 0x0205300E) {
                        switch (TMP_dest_071) {
                            case 0x02052FF6: goto loc_02052FF6;
                            case 0x02053000: goto loc_02053000;
                            case 0x0205300E: goto loc_0205300E;
                        }
                    } else {
                        switch (TMP_dest_071) {
                            case 0x0205301E: goto loc_0205301E;
                            case 0x02053020: goto loc_02053020;
                            case 0x02053028: goto loc_02053028;
                        }
                    }
                    // After the label switches, any remaining address from 0x02052F66 to
                    // 0x02053029 lies inside the function but not on a label and raises a
                    // JumpError; wraparound keeps lower addresses out of this test.
                    if (TMP_dest_071 - 0x02052F66 < 0xC4) {
                        throw Recomp.JumpError("FUN_02052F64", 0x02052F88, target_071);
                    }
                    var LVL_ret_071 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_071);
                    Recomp.TailJump(ctx, LVL_ret_071, LVL_lr);
                }
            }
            // Sets the Thumb bit (CPSR bit 5) from bit 0 of the popped return
            // address, as a BX return would.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((TMP_ldmia_src_063 & 1u) << 5), 0xFF);
            return; //FUN_02052F64
// Reached when the +0xCC table is null; the halfword at R5+0xAC picks the search, and only bit 1
// set with bits 2 and 3 clear selects the slot scan of the +0xC8 table, every other combination
// going to the tag search at 0x02052FF6.
loc_02052F8A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F80, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xAC;
            ctx.R2 = Loads.Halfword(ctx.R1);
            // Shifting by 30 then 31 isolates bit 1; the pairs below use 29 and 28 for bits 2 and
            // 3, so 0x0002 passes all three tests while 0x0006 fails on bit 2.
            ctx.R1 = ctx.R2 << 30;
            var TMP_lsrs_R1_065 = ctx.R1 >> 31;
            ctx.Z = TMP_lsrs_R1_065 == 0x0;
            ctx.R1 = TMP_lsrs_R1_065;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FF6, true);
                goto loc_02052FF6;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F80, 3, true);
                ctx.R1 = ctx.R2 << 29;
                var TMP_lsrs_R1_069 = ctx.R1 >> 31;
                ctx.Z = TMP_lsrs_R1_069 == 0x0;
                ctx.R1 = TMP_lsrs_R1_069;

                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FF6, true);
                    goto loc_02052FF6;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02052F80, 2, true) +CPUTiming.FetchCycles(0x02052FA0, 1, true);
                    ctx.R1 = ctx.R2 << 28;
                    var TMP_lsrs_R1_073 = ctx.R1 >> 31;
                    ctx.Z = TMP_lsrs_R1_073 == 0x0;
                    ctx.R1 = TMP_lsrs_R1_073;

                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FF6, true);
                        goto loc_02052FF6;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FA0, 5, true);
                        ctx.R1 = ctx.R5;
                        ctx.R1 = ctx.R1 + 0xC8;
                        // Base of a table of 0x7C-byte slots; a null base ends the call with R0
                        // still 0.
                        ctx.R2 = Loads.Word(ctx.R1);
                        var LVL_cmp_lhs_074 = ctx.R2;
                        var LVL_cmp_rhs_074 = 0x0u;
                        var LVL_cmp_res_074 = LVL_cmp_lhs_074 - LVL_cmp_rhs_074;
                        ctx.N = (int)LVL_cmp_res_074 < 0;
                        ctx.Z = LVL_cmp_res_074 == 0;
                        ctx.C = LVL_cmp_lhs_074 >= LVL_cmp_rhs_074;
                        ctx.V = (int)((LVL_cmp_lhs_074 ^ LVL_cmp_rhs_074) & (LVL_cmp_lhs_074 ^ LVL_cmp_res_074)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02053028, true);
                            goto loc_02053028;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FA0, 3, true);
                            // R1 becomes the slot counter starting at 0 (R0 is 0 here) and R7 the
                            // slot size 0x7C; the jump enters at the bound test, so no slot is
                            // read before i < 32 is checked.
                            ctx.R1 = ctx.R0;
                            ctx.R7 = 0x7c;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FF0, true);
                            goto loc_02052FF0;
                        }
                    }
                }
            }
// Loop body over slots i = 0 to 31 held in R1: R4 = i * 0x7C, and a nonzero word at slot offset 16
// marks the slot occupied; with i = 3 that word is read at base + 0x174 + 16.
loc_02052FB2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FA0, 6, true);
            Recomp.NoteBlock(ctx, 0x02052FB2);

            if(Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02052FB2);
            }
            ctx.R4 = ctx.R1;
            var TMP_muls_R4_076 = ctx.R7 * ctx.R4;
            ctx.R4 = TMP_muls_R4_076;
            ctx.R6 = ctx.R2 + ctx.R4;
            ctx.R6 = Loads.Word(ctx.R6 + 16);
            var LVL_movs_Z0_078 = ctx.R6;
            ctx.Z = LVL_movs_Z0_078 == 0;

            // Empty slots are skipped without touching R3, so only occupied slots count toward the
            // caller's number.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FEE, true);
                goto loc_02052FEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FA0, 1, true) +CPUTiming.FetchCycles(0x02052FC0, 1, true);
            var TMP_subs_Z0_079 = ctx.R3 - 0x00000000;
            ctx.Z = TMP_subs_Z0_079 == 0;

            // R3 counts down occupied slots: an argument of 0 picks the first occupied slot, and
            // an argument of 2 skips two and picks the third.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FE8, true);
                goto loc_02052FE8;
            }
            // Selected slot: the first helper gets R0 = object + 0x1E, R1 = 0 and R2 = 12; R4 and
            // R5 are read again after the call, so this path relies on the helper leaving them
            // intact.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FC0, 6, true);
            ctx.R0 = ctx.R5;
            var TMP_adds_lhs_080 = ctx.R0;
            var TMP_adds_rhs_080 = 0x1Eu;
            var TMP_adds_res_080 = TMP_adds_lhs_080 + TMP_adds_rhs_080;
            ctx.C = TMP_adds_res_080 < TMP_adds_lhs_080;
            ctx.V = (int)((TMP_adds_lhs_080 ^ TMP_adds_res_080) & (TMP_adds_rhs_080 ^ TMP_adds_res_080)) < 0;
            ctx.R0 = TMP_adds_res_080;
            ctx.R1 = 0x0;
            var TMP_movs_R2_081 = 0xcu;
            ctx.N = (int)TMP_movs_R2_081 < 0;
            ctx.Z = TMP_movs_R2_081 == 0;
            ctx.R2 = TMP_movs_R2_081;
            Scheduler.Cycles += 2;
            // The return point carries bit 0 set to mark Thumb state; if the helper unwinds and
            // resuming at 0x02052FCE is refused, this function returns at once without popping its
            // saved registers.
            ctx.R14 = 0x02052FCF;
            Recomp.PushActiveCall(0x02052FCE);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052FCE)) { return; }
loc_02052FCE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FC0, 9, true) +CPUTiming.FetchCycles(0x02052FE0, 1, true);
            // The +0xC8 pointer is reloaded because R2 was overwritten for the first call; the
            // second helper gets R0 = slot base + 0x18, R1 = object + 0x1E and R2 = 10.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xC8;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x18;
            var TMP_adds_lhs_040 = ctx.R1;
            var TMP_adds_rhs_040 = 0x1Eu;
            var TMP_adds_res_040 = TMP_adds_lhs_040 + TMP_adds_rhs_040;
            ctx.C = TMP_adds_res_040 < TMP_adds_lhs_040;
            ctx.V = (int)((TMP_adds_lhs_040 ^ TMP_adds_res_040) & (TMP_adds_rhs_040 ^ TMP_adds_res_040)) < 0;
            ctx.R1 = TMP_adds_res_040;
            var TMP_movs_R2_041 = 0xau;
            ctx.N = (int)TMP_movs_R2_041 < 0;
            ctx.Z = TMP_movs_R2_041 == 0;
            ctx.R2 = TMP_movs_R2_041;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02052FE3;
            Recomp.PushActiveCall(0x02052FE2);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // As with the first call, a refused resume after unwinding leaves this function
            // without restoring its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052FE2)) { return; }
loc_02052FE2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 3, true) +1;
            // Returns object + 0x1E, the buffer address both helpers were given, and pops the
            // frame the same way as the other exits.
            ctx.R0 = ctx.R5;
            var TMP_adds_lhs_060 = ctx.R0;
            var TMP_adds_rhs_060 = 0x1Eu;
            var TMP_adds_res_060 = TMP_adds_lhs_060 + TMP_adds_rhs_060;
            ctx.N = (int)TMP_adds_res_060 < 0;
            ctx.Z = TMP_adds_res_060 == 0;
            ctx.C = TMP_adds_res_060 < TMP_adds_lhs_060;
            ctx.V = (int)((TMP_adds_lhs_060 ^ TMP_adds_res_060) & (TMP_adds_rhs_060 ^ TMP_adds_res_060)) < 0;
            ctx.R0 = TMP_adds_res_060;
            var TMP_ldmia_src_062 = ctx.R13;
            ctx.R3 = Memory.Read32(TMP_ldmia_src_062);
            ctx.R4 = Memory.Read32(TMP_ldmia_src_062 + 4);
            ctx.R5 = Memory.Read32(TMP_ldmia_src_062 + 8);
            ctx.R6 = Memory.Read32(TMP_ldmia_src_062 + 12);
            ctx.R7 = Memory.Read32(TMP_ldmia_src_062 + 16);
            var TMP_ldmia_src_084 = Memory.Read32(TMP_ldmia_src_062 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_ldmia_src_062, 6, false);
            ctx.R13 = TMP_ldmia_src_062 + 24;

            uint target_098;
            {
                target_098 = TMP_ldmia_src_084;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_098, (target_098 & 1u) != 0);
                if ((target_098 & ~1u) != LVL_lr) {
                    var TMP_dest_098 = target_098 & ~1u;
                    if (TMP_dest_098 <= 0x02052FF0) {
                        switch (TMP_dest_098) {
                            case 0x02052F80: goto loc_02052F80;
                            case 0x02052F8A: goto loc_02052F8A;
                            case 0x02052FB2: goto loc_02052FB2;
                            case 0x02052FE8: goto loc_02052FE8;
                            case 0x02052FEE: goto loc_02052FEE;
                            case 0x02052FF0: goto loc_02052FF0;
                        }
                    } else if (TMP_dest_098 <= 0x0205300E) {
                        switch (TMP_dest_098) {
                            case 0x02052FF6: goto loc_02052FF6;
                            case 0x02053000: goto loc_02053000;
                            case 0x0205300E: goto loc_0205300E;
                        }
                    } else {
                        switch (TMP_dest_098) {
                            case 0x0205301E: goto loc_0205301E;
                            case 0x02053020: goto loc_02053020;
                            case 0x02053028: goto loc_02053028;
                        }
                    }
                    if (TMP_dest_098 - 0x02052F66 < 0xC4) {
                        throw Recomp.JumpError("FUN_02052F64", 0x02052FE6, target_098);
                    }
                    var LVL_ret_098 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_098);
                    Recomp.TailJump(ctx, LVL_ret_098, LVL_lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_098 & 1u) << 5), 0xFF);
            return; //FUN_02052F64
// Occupied slot not yet chosen: decrement the countdown in R3, keeping 16 bits, then fall into the
// counter increment.
loc_02052FE8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 3, true);
            ctx.R3 = ctx.R3 - 0x00000001;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
loc_02052FEE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 1, true);
            ctx.R1 = ctx.R1 + 0x1;
loc_02052FF0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 2, true);
            // Loop bound as a signed compare of i with 32, where N != V means less than; reaching
            // 32 falls through and returns R0, still 0 from the start.
            var LVL_cmp_lhs_100 = ctx.R1;
            var LVL_cmp_rhs_100 = 0x20u;
            var LVL_cmp_res_100 = LVL_cmp_lhs_100 - LVL_cmp_rhs_100;
            ctx.N = (int)LVL_cmp_res_100 < 0;
            ctx.Z = LVL_cmp_res_100 == 0;
            ctx.C = LVL_cmp_lhs_100 >= LVL_cmp_rhs_100;
            ctx.V = (int)((LVL_cmp_lhs_100 ^ LVL_cmp_rhs_100) & (LVL_cmp_lhs_100 ^ LVL_cmp_res_100)) < 0;

            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02052FB2, true);
                goto loc_02052FB2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 1, true) +1;
            // No occupied slot matched the countdown, so the frame is popped and the call returns
            // 0.
            var TMP_ldmia_src_098 = ctx.R13;
            ctx.R3 = Memory.Read32(TMP_ldmia_src_098);
            ctx.R4 = Memory.Read32(TMP_ldmia_src_098 + 4);
            ctx.R5 = Memory.Read32(TMP_ldmia_src_098 + 8);
            ctx.R6 = Memory.Read32(TMP_ldmia_src_098 + 12);
            ctx.R7 = Memory.Read32(TMP_ldmia_src_098 + 16);
            var TMP_ldmia_src_106 = Memory.Read32(TMP_ldmia_src_098 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_ldmia_src_098, 6, false);
            ctx.R13 = TMP_ldmia_src_098 + 24;

            uint target_114;
            {
                target_114 = TMP_ldmia_src_106;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_114, (target_114 & 1u) != 0);
                if ((target_114 & ~1u) != LVL_lr) {
                    var TMP_dest_114 = target_114 & ~1u;
                    if (TMP_dest_114 <= 0x02052FF0) {
                        switch (TMP_dest_114) {
                            case 0x02052F80: goto loc_02052F80;
                            case 0x02052F8A: goto loc_02052F8A;
                            case 0x02052FB2: goto loc_02052FB2;
                            case 0x02052FE8: goto loc_02052FE8;
                            case 0x02052FEE: goto loc_02052FEE;
                            case 0x02052FF0: goto loc_02052FF0;
                        }
                    } else if (TMP_dest_114 <= 0x0205300E) {
                        switch (TMP_dest_114) {
                            case 0x02052FF6: goto loc_02052FF6;
                            case 0x02053000: goto loc_02053000;
                            case 0x0205300E: goto loc_0205300E;
                        }
                    } else {
                        switch (TMP_dest_114) {
                            case 0x0205301E: goto loc_0205301E;
                            case 0x02053020: goto loc_02053020;
                            case 0x02053028: goto loc_02053028;
                        }
                    }
                    if (TMP_dest_114 - 0x02052F66 < 0xC4) {
                        throw Recomp.JumpError("FUN_02052F64", 0x02052FF4, target_114);
                    }
                    var LVL_ret_114 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_114);
                    Recomp.TailJump(ctx, LVL_ret_114, LVL_lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_114 & 1u) << 5), 0xFF);
            return; //FUN_02052F64
loc_02052FF6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 2, true);
            // Tag search: a nonzero caller number is the key, and only a zero number takes the key
            // from the byte at R5+0xB8.
            var LVL_movs_Z0_134 = ctx.R3;
            ctx.Z = LVL_movs_Z0_134 == 0;

            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02053000, true);
                goto loc_02053000;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02052FE0, 3, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 0xB8;
                ctx.R3 = Memory.Read8(ctx.R1);
            }
loc_02053000:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02053000, 7, true);
            ctx.R1 = ctx.R5;
            // Only the key's low byte is compared, e.g. 0x0105 matches a tag of 0x05; R4 counts
            // records from 0, R6 is the record stride 0x7A and R1 the first record at R5+0xDC.
            ctx.R2 = ctx.R3 << 24;
            ctx.R4 = 0x0;
            ctx.R1 = ctx.R1 + 0xDC;
            ctx.R2 = ctx.R2 >> 24;
            ctx.R6 = 0x7a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02053020, true);
            goto loc_02053020;
loc_0205300E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02053000, 7, true);
            Recomp.NoteBlock(ctx, 0x0205300E);

            if(Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205300E);
            }
            // Record i's tag byte sits at R5 + i*0x7A + 0xD4, eight bytes before the pointer
            // returned for it; a match in record 1 returns R5 + 0x156.
            ctx.R3 = ctx.R4;
            var TMP_muls_R3_153 = ctx.R6 * ctx.R3;
            ctx.R3 = TMP_muls_R3_153;
            ctx.R7 = ctx.R5 + ctx.R3;
            ctx.R7 = ctx.R7 + 0xD4;
            ctx.R7 = Memory.Read8(ctx.R7);
            var TMP_subs_Z0_099 = ctx.R2 - ctx.R7;
            ctx.Z = TMP_subs_Z0_099 == 0;

            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205301E, true);
                goto loc_0205301E;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02053000, 1, true);
                ctx.R0 = ctx.R1 + ctx.R3;
            }
loc_0205301E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02053000, 1, true);
            ctx.R4 = ctx.R4 + 0x1;
loc_02053020:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02053020, 2, true);
            // The loop continues only while i < 2 and R0 is still 0, so the first matching record
            // wins and at most two records are checked.
            var LVL_cmp_lhs_156 = ctx.R4;
            var LVL_cmp_rhs_156 = 0x2u;
            var LVL_cmp_res_156 = LVL_cmp_lhs_156 - LVL_cmp_rhs_156;
            ctx.N = (int)LVL_cmp_res_156 < 0;
            ctx.Z = LVL_cmp_res_156 == 0;
            ctx.C = LVL_cmp_lhs_156 >= LVL_cmp_rhs_156;
            ctx.V = (int)((LVL_cmp_lhs_156 ^ LVL_cmp_rhs_156) & (LVL_cmp_lhs_156 ^ LVL_cmp_res_156)) < 0;

            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02053028, true);
                goto loc_02053028;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02053020, 2, true);
                var LVL_cmp_lhs_158 = ctx.R0;
                var LVL_cmp_rhs_158 = 0x0u;
                var LVL_cmp_res_158 = LVL_cmp_lhs_158 - LVL_cmp_rhs_158;
                ctx.N = (int)LVL_cmp_res_158 < 0;
                ctx.Z = LVL_cmp_res_158 == 0;
                ctx.C = LVL_cmp_lhs_158 >= LVL_cmp_rhs_158;
                ctx.V = (int)((LVL_cmp_lhs_158 ^ LVL_cmp_rhs_158) & (LVL_cmp_lhs_158 ^ LVL_cmp_res_158)) < 0;

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205300E, true);
                    goto loc_0205300E;
                }
            }
loc_02053028:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02053020, 1, true) +1;
            // Common exit for a null +0xC8 table and for the end of the tag search: restores R3 to
            // R7 and returns whatever R0 holds.
            var TMP_ldmia_src_161 = ctx.R13;
            ctx.R3 = Memory.Read32(TMP_ldmia_src_161);
            ctx.R4 = Memory.Read32(TMP_ldmia_src_161 + 4);
            ctx.R5 = Memory.Read32(TMP_ldmia_src_161 + 8);
            ctx.R6 = Memory.Read32(TMP_ldmia_src_161 + 12);
            ctx.R7 = Memory.Read32(TMP_ldmia_src_161 + 16);
            var TMP_ldmia_src_178 = Memory.Read32(TMP_ldmia_src_161 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_ldmia_src_161, 6, false);
            ctx.R13 = TMP_ldmia_src_161 + 24;

            uint target_186;
            {
                target_186 = TMP_ldmia_src_178;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_186, (target_186 & 1u) != 0);
                if ((target_186 & ~1u) != LVL_lr) {
                    var TMP_dest_186 = target_186 & ~1u;
                    if (TMP_dest_186 <= 0x02052FF0) {
                        switch (TMP_dest_186) {
                            case 0x02052F80: goto loc_02052F80;
                            case 0x02052F8A: goto loc_02052F8A;
                            case 0x02052FB2: goto loc_02052FB2;
                            case 0x02052FE8: goto loc_02052FE8;
                            case 0x02052FEE: goto loc_02052FEE;
                            case 0x02052FF0: goto loc_02052FF0;
                        }
                    } else if (TMP_dest_186 <= 0x0205300E) {
                        switch (TMP_dest_186) {
                            case 0x02052FF6: goto loc_02052FF6;
                            case 0x02053000: goto loc_02053000;
                            case 0x0205300E: goto loc_0205300E;
                        }
                    } else {
                        switch (TMP_dest_186) {
                            case 0x0205301E: goto loc_0205301E;
                            case 0x02053020: goto loc_02053020;
                            case 0x02053028: goto loc_02053028;
                        }
                    }
                    if (TMP_dest_186 - 0x02052F66 < 0xC4) {
                        throw Recomp.JumpError("FUN_02052F64", 0x02053028, target_186);
                    }
                    var LVL_ret_186 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_186);
                    Recomp.TailJump(ctx, LVL_ret_186, LVL_lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target_186 & 1u) << 5), 0xFF);
            return; //FUN_02052F64
        }
    }
}
