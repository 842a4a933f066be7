/*
 * Runs a set of ARM7 guest routines as C# methods over a shared RecompContext. Each charges its
 * cycle cost to Scheduler, runs pending events at block entry, reaches guest memory through Word,
 * Halfword and Memory, and sets the ARM condition flags explicitly. The 037FC routines link and
 * unlink nodes in a chain whose first and last nodes are the words at R0 and R0+4, using back and
 * forward links at +96 and +100 and ordering by the word at +84. The 027EF routines dispatch on,
 * or update, halfwords at R4 or R1 and return 0 or a code in R0, based on halfwords reached
 * through words stored at fixed guest addresses. Calls are bracketed by
 * PushActiveCall/PopActiveCall so that an unwind can later re-enter a labelled address through
 * TakePendingResume.
 */
namespace RecompiledFuncs.ARM7;

using System;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;

public static partial class Funcs {

    public static partial class Original {

        /// <summary>Original: FUN_037FC29C</summary>
        public static void FUN_037FC29C(RecompContext ctx) {
            // Links the node in R1 into the chain at R0, with R12 as the candidate to insert
            // before. If R12 is zero, R1 is appended at the end. If R12's +84 word is above R1's,
            // R1 goes in before R12. Otherwise control passes to static_1_037FC290.
            Recomp.NoteEntry(0x037FC29C);
            var functionReturn = ctx.R14 & ~1u;
            // On re-entry during an unwind, TakePendingResume picks the interior label to continue
            // from, so the entry block is not run again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FC2B4)) goto resume_37FC2B4;
                if (Recomp.TakePendingResume(0x037FC2E0)) goto resume_37FC2E0;
            }

            // @ ARM7 0x037FC29C
            Scheduler.Cycles += 4;

            Recomp.NoteBlock(ctx, 0x037FC29C);
            // Pending scheduler events run at the start of the block, before this block changes
            // any guest state.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FC29C);
            ctx.Z = ctx.R12 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 12;
                ctx.R3 = Word(ctx.R12 + 84);
                ctx.R2 = Word(ctx.R1 + 84);
                {
                    // Models ARM CMP: N and Z come from the 32-bit difference, C is set when there
                    // is no unsigned borrow, and V is set on signed overflow.
                    var ctx_cmp_1_lhs = ctx.R3;
                    var ctx_cmp_1_rhs = ctx.R2;
                    var ctx_cmp_1_result = ctx_cmp_1_lhs - ctx_cmp_1_rhs;
                    ctx.N = (int)ctx_cmp_1_result < 0;
                    ctx.Z = ctx_cmp_1_result == 0;
                    ctx.C = ctx_cmp_1_lhs >= ctx_cmp_1_rhs;
                    ctx.V = (int)((ctx_cmp_1_lhs ^ ctx_cmp_1_rhs) & (ctx_cmp_1_lhs ^ ctx_cmp_1_result)) < 0;
                }
                // !C || Z means R12's +84 word is unsigned less than or equal to R1's, for example
                // 3 against 5, or 5 against 5. Only a strictly larger word, such as 5 against 3,
                // falls through to insert R1 before R12.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += 4;
                    var ctx_call_target_1 = ctx.R14;
                    Funcs.static_1_037FC290(ctx);
                    // On this path nothing below runs; TailJump receives the link value captured
                    // before the call and this routine's return address.
                    Recomp.TailJump(ctx, ctx_call_target_1, functionReturn);
                    return;
                }
            }
        // Append path, reached directly when R12 is zero. With R12 nonzero it only re-tests R12
        // and jumps to the insert-before block.
        resume_37FC2B4:;

            // @ ARM7 0x037FC2B4
            Scheduler.Cycles += 4;
            ctx.Z = ctx.R12 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto resume_37FC2E0;
            }
            // Appends R1 after the node at R0+4. If that word is zero the chain is empty and R1
            // also becomes the word at R0; otherwise the old last node's +100 field points to R1.
            Scheduler.Cycles += 20;
            ctx.R3 = Word(ctx.R0 + 4);
            ctx.R2 = 0;
            {
                var ctx_cmp_2_lhs = ctx.R3;
                var ctx_cmp_2_rhs = ctx.R2;
                var ctx_cmp_2_result = ctx_cmp_2_lhs - ctx_cmp_2_rhs;
                ctx.N = (int)ctx_cmp_2_result < 0;
                ctx.Z = ctx_cmp_2_result == 0;
                ctx.C = ctx_cmp_2_lhs >= ctx_cmp_2_rhs;
                ctx.V = (int)((ctx_cmp_2_lhs ^ ctx_cmp_2_rhs) & (ctx_cmp_2_lhs ^ ctx_cmp_2_result)) < 0;
            }
            // Both stores test the same Z from comparing R3 with zero, so exactly one of them
            // runs.
            if (ctx.Z) {
                Memory.Write32(ctx.R0, ctx.R1);
            }
            if (!ctx.Z) {
                Memory.Write32(ctx.R3 + 100, ctx.R1);
            }
            // R1's +96 field gets the old last node (zero for an empty chain), its +100 field gets
            // zero from R2, and R1 becomes the new word at R0+4.
            Memory.Write32(ctx.R1 + 96, ctx.R3);
            Memory.Write32(ctx.R1 + 100, ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            {
                // @ ARM7 0x037FC2DC
                var ctx_jump_target_37FC2DC = ctx.R14;
                // The jump cost depends on the target and on whether bit 0 marks a Thumb return.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_37FC2DC, (ctx_jump_target_37FC2DC & 1) != 0);
                // A return to any address other than the caller's is dispatched here. The two
                // interior labels are entered with goto, other addresses in 0x037FC29E–0x037FC2FF
                // throw JumpError, and anything else goes to IndirectJump. Because the subtraction
                // is unsigned, targets below 0x037FC29E wrap to large values and are not treated
                // as interior.
                if ((ctx_jump_target_37FC2DC & ~1u) != functionReturn) {
                    if ((ctx_jump_target_37FC2DC & ~1u) == 0x037FC2B4) goto resume_37FC2B4;
                    if ((ctx_jump_target_37FC2DC & ~1u) == 0x037FC2E0) goto resume_37FC2E0;
                    if ((ctx_jump_target_37FC2DC & ~1u) - 0x037FC29E < 98) {
                        throw Recomp.JumpError(nameof(FUN_037FC29C), 0x037FC2DC, ctx_jump_target_37FC2DC);
                    }
                    var ctx_call_target_2_37FC2DC = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_jump_target_37FC2DC);
                    Recomp.TailJump(ctx, ctx_call_target_2_37FC2DC, functionReturn);
                }
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb flag, matching the state a BX to that
            // address would select.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        // Insert-before path. R2 takes R12's +96 back link. If it is zero, R12 was first and R1
        // becomes the word at R0; otherwise R2's +100 field points to R1. R1 then links back to R2
        // and forward to R12, and R12 links back to R1.
        resume_37FC2E0:;

            // @ ARM7 0x037FC2E0
            Scheduler.Cycles += 18;
            ctx.R2 = Word(ctx.R12 + 96);
            {
                var ctx_cmp_3_lhs = ctx.R2;
                var ctx_cmp_3_rhs = 0;
                var ctx_cmp_3_result = ctx_cmp_3_lhs - ctx_cmp_3_rhs;
                ctx.N = (int)ctx_cmp_3_result < 0;
                ctx.Z = ctx_cmp_3_result == 0;
                ctx.C = ctx_cmp_3_lhs >= ctx_cmp_3_rhs;
                ctx.V = (int)((ctx_cmp_3_lhs ^ ctx_cmp_3_rhs) & (ctx_cmp_3_lhs ^ ctx_cmp_3_result)) < 0;
            }
            if (ctx.Z) {
                Memory.Write32(ctx.R0, ctx.R1);
            }
            if (!ctx.Z) {
                Memory.Write32(ctx.R2 + 100, ctx.R1);
            }
            Memory.Write32(ctx.R1 + 96, ctx.R2);
            Memory.Write32(ctx.R1 + 100, ctx.R12);
            Memory.Write32(ctx.R12 + 96, ctx.R1);
            {
                // @ ARM7 0x037FC2FC
                var ctx_jump_target_37FC2FC = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_37FC2FC, (ctx_jump_target_37FC2FC & 1) != 0);
                // Same return dispatch as the append path, with the same interior labels and the
                // same range.
                if ((ctx_jump_target_37FC2FC & ~1u) != functionReturn) {
                    if ((ctx_jump_target_37FC2FC & ~1u) == 0x037FC2B4) goto resume_37FC2B4;
                    if ((ctx_jump_target_37FC2FC & ~1u) == 0x037FC2E0) goto resume_37FC2E0;
                    if ((ctx_jump_target_37FC2FC & ~1u) - 0x037FC29E < 98) {
                        throw Recomp.JumpError(nameof(FUN_037FC29C), 0x037FC2FC, ctx_jump_target_37FC2FC);
                    }
                    var ctx_call_target_3_37FC2FC = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_jump_target_37FC2FC);
                    Recomp.TailJump(ctx, ctx_call_target_3_37FC2FC, functionReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>Original: FUN_037FC300</summary>
        public static void FUN_037FC300(RecompContext ctx) {
            // Saves R3 and R14 on the guest stack, loads the word at R0 into both R14 and R2, and
            // continues in FUN_037FC344. The 8-byte frame is not released here.
            Recomp.NoteEntry(0x037FC300);
            var functionReturn = ctx.R14 & ~1u;

            // @ ARM7 0x037FC300
            Scheduler.Cycles += 10;

            Recomp.NoteBlock(ctx, 0x037FC300);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FC300);
            // Stores R3 at the lower address and R14 above it, as a descending two-register push.
            // SequentialSaving then takes cycles back off for the consecutive pair.
            Memory.Write32(ctx.R13 - 8, ctx.R3);
            Memory.Write32(ctx.R13 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2);
            ctx.R13 -= 8;
            // R14 is used as a data register from here, so the value later handed to TailJump is
            // this loaded word rather than a return address.
            ctx.R14 = Word(ctx.R0);
            ctx.R2 = ctx.R14;
            Scheduler.Cycles += 4;
            var ctx_call_target_1_37FC314 = ctx.R14;
            Funcs.FUN_037FC344(ctx);
            Recomp.TailJump(ctx, (uint)ctx_call_target_1_37FC314, functionReturn);
        }

        /// <summary>Original: static_1_037FC310</summary>
        public static void static_1_037FC310(RecompContext ctx) {
            // If R2 differs from R1, R2 moves to its +100 successor and FUN_037FC344 continues. If
            // they match, R2 is unlinked from the chain at R0 and control passes to
            // static_1_037FC34C.
            Recomp.NoteEntry(0x037FC310);
            var functionReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037FC340)) goto resume_37FC340;

            // @ ARM7 0x037FC310
            Scheduler.Cycles += 8;

            Recomp.NoteBlock(ctx, 0x037FC310);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FC310);
            // R3 holds R2's +100 successor for both paths: it is either the next node to visit or
            // the replacement link when R2 is removed.
            ctx.R3 = Word(ctx.R2 + 100);
            {
                var ctx_cmp_3_lhs = ctx.R2;
                var ctx_cmp_3_rhs = ctx.R1;
                var ctx_cmp_3_result = ctx_cmp_3_lhs - ctx_cmp_3_rhs;
                ctx.N = (int)ctx_cmp_3_result < 0;
                ctx.Z = ctx_cmp_3_result == 0;
                ctx.C = ctx_cmp_3_lhs >= ctx_cmp_3_rhs;
                ctx.V = (int)((ctx_cmp_3_lhs ^ ctx_cmp_3_rhs) & (ctx_cmp_3_lhs ^ ctx_cmp_3_result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto resume_37FC340;
            }
            Scheduler.Cycles += 22;
            ctx.R12 = Word(ctx.R2 + 96);
            // Only Z is needed, so only the difference is computed. R14 holds a node value here;
            // equality means R2 is the first node, and its successor R3 then becomes the word at
            // R0.
            var ctx_cmp_5_result = ctx.R14 - ctx.R2;
            ctx.Z = ctx_cmp_5_result == 0;
            if (ctx.Z) {
                Memory.Write32(ctx.R0, ctx.R3);
            }
            // Otherwise R2's predecessor in R12 (its +96 field) is linked forward past R2.
            if (!ctx.Z) {
                Memory.Write32(ctx.R12 + 100, ctx.R3);
            }
            // The back link follows the same pattern. If R2 is the last node (the word at R0+4),
            // R12 becomes the last node; otherwise the successor R3's +96 field points back to
            // R12.
            ctx.R1 = Word(ctx.R0 + 4);
            {
                var ctx_cmp_7_lhs = ctx.R1;
                var ctx_cmp_7_rhs = ctx.R2;
                var ctx_cmp_7_result = ctx_cmp_7_lhs - ctx_cmp_7_rhs;
                ctx.N = (int)ctx_cmp_7_result < 0;
                ctx.Z = ctx_cmp_7_result == 0;
                ctx.C = ctx_cmp_7_lhs >= ctx_cmp_7_rhs;
                ctx.V = (int)((ctx_cmp_7_lhs ^ ctx_cmp_7_rhs) & (ctx_cmp_7_lhs ^ ctx_cmp_7_result)) < 0;
            }
            if (ctx.Z) {
                Memory.Write32(ctx.R0 + 4, ctx.R12);
            }
            if (!ctx.Z) {
                Memory.Write32(ctx.R3 + 96, ctx.R12);
            }
            Scheduler.Cycles += 4;
            var ctx_call_target_6_37FC33C = ctx.R14;
            Funcs.static_1_037FC34C(ctx);
            Recomp.TailJump(ctx, (uint)ctx_call_target_6_37FC33C, functionReturn);
            return;
        // Reached when R2 is not R1: R2 advances to its successor and FUN_037FC344 takes over,
        // with no TailJump afterwards.
        resume_37FC340:;
            // @ ARM7 0x037FC340
            Scheduler.Cycles += 2;
            ctx.R2 = ctx.R3;
            Funcs.FUN_037FC344(ctx);
        }

        /// <summary>Original: FUN_027EF9C4</summary>
        public static void FUN_027EF9C4(RecompContext ctx) {
            // Compares R7 with the halfword at R4+6. If R7 is lower (unsigned), static_2_027EF9A4
            // runs; otherwise FUN_027EF9E0 runs.
            Recomp.NoteEntry(0x027EF9C4);
            var functionReturn = ctx.R14 & ~1u;

            // @ ARM7 0x027EF9C4
            Scheduler.Cycles += 14;

            Recomp.NoteBlock(ctx, 0x027EF9C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EF9C4);
            ctx.R0 = Halfword(ctx.R4 + 6);
            {
                var ctx_cmp_0_lhs = ctx.R7;
                var ctx_cmp_0_rhs = ctx.R0;
                var ctx_cmp_0_result = ctx_cmp_0_lhs - ctx_cmp_0_rhs;
                ctx.N = (int)ctx_cmp_0_result < 0;
                ctx.Z = ctx_cmp_0_result == 0;
                ctx.C = ctx_cmp_0_lhs >= ctx_cmp_0_rhs;
                ctx.V = (int)((ctx_cmp_0_lhs ^ ctx_cmp_0_rhs) & (ctx_cmp_0_lhs ^ ctx_cmp_0_result)) < 0;
            }
            // C clear means R7 is below the halfword, for example R7 = 3 against 5. R7 = 5 against
            // 5 sets C and takes the other call.
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                var bb_27EF9D8_call_target_0 = ctx.R14;
                Funcs.static_2_027EF9A4(ctx);
                Recomp.TailJump(ctx, (uint)bb_27EF9D8_call_target_0, functionReturn);
                return;
            }
            // 4 cycles are charged for the branch not taken and 22 for the call that follows.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            var ctx_call_target_1_27EF9E4 = ctx.R14;
            Funcs.FUN_027EF9E0(ctx);
            Recomp.TailJump(ctx, (uint)ctx_call_target_1_27EF9E4, functionReturn);
        }

        /// <summary>Original: FUN_027EF9E0</summary>
        public static void FUN_027EF9E0(RecompContext ctx) {
            // Writes half the halfword at R4+6 (rounded up) plus 2 into the halfword at R4+2, then
            // returns 0 in R0. It restores R3–R7 and R14 from a 24-byte frame it did not push, so
            // it must be entered with that frame already on the guest stack.
            Recomp.NoteEntry(0x027EF9E0);
            var functionReturn = ctx.R14 & ~1u;

            // @ ARM7 0x027EF9E0
            Scheduler.Cycles += 54;

            Recomp.NoteBlock(ctx, 0x027EF9E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EF9E0);
            ctx.R1 = Halfword(ctx.R4 + 6);
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 + 1;
            // Adds 1 before the arithmetic shift only when R1 is negative, which rounds a signed
            // halving toward zero. A halfword plus 1 is at most 0x10000, so this adds 0 here.
            // Example: halfword 7 gives 8, then 4, then 6; halfword 0 gives 1, then 0, then 2.
            ctx.R1 = ctx.R1 + ((uint)((int)ctx.R1 < 0 ? 1 : 0) << 31 >> 31);
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            ctx.R1 = ctx.R1 + 2;
            // Only the low 16 bits of the result are stored.
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
            // Pops six words in ascending address order (R3, R4, R5, R6, R7, R14), then releases
            // the frame.
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            ctx.R14 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6);
            ctx.R13 += 24;
            // @ ARM7 0x027EFA00
            var ctx_jump_target_27EFA00 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_27EFA00, (ctx_jump_target_27EFA00 & 1) != 0);
            if ((ctx_jump_target_27EFA00 & ~1u) != functionReturn) {
                // The interior range is 0x027EF9E2–0x027EFA03. There are no labels to re-enter, so
                // any return into it throws.
                if ((ctx_jump_target_27EFA00 & ~1u) - 0x027EF9E2 < 34) {
                    throw Recomp.JumpError(nameof(FUN_027EF9E0), 0x027EFA00, ctx_jump_target_27EFA00);
                }
                var ctx_call_target_2_27EFA00 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx_jump_target_27EFA00);
                Recomp.TailJump(ctx, ctx_call_target_2_27EFA00, functionReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>Original: FUN_027EFA08</summary>
        public static void FUN_027EFA08(RecompContext ctx) {
            // Stores 1 into the halfword at R1+2. It then follows the word at 0x027EFA48 to a
            // second word and reads the halfword 768+76 bytes past that value. For 0 or 0x10 it
            // calls FUN_037F9104 with R0 = 0 and returns 0; any other value returns 1 without the
            // call.
            Recomp.NoteEntry(0x027EFA08);
            var functionReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027EFA3C)) goto resume_27EFA3C;
                if (Recomp.TakePendingResume(0x027EFA40)) goto resume_27EFA40;
            }

            // @ ARM7 0x027EFA08
            Scheduler.Cycles += 74;

            Recomp.NoteBlock(ctx, 0x027EFA08);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFA08);
            // Pushes R4 and R14 as an 8-byte frame, which is popped again at resume_27EFA40.
            Memory.Write32(ctx.R13 - 8, ctx.R4);
            Memory.Write32(ctx.R13 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2);
            ctx.R13 -= 8;
            // R2 takes the word stored at 0x027EFA48, and R1 takes the word that R2 points to. The
            // +768 and +76 offsets then locate the halfword that decides the path.
            ctx.R2 = Word(0x027EFA48);
            ctx.R0 = 1;
            // R0 = 1 is both the value stored here and the return value on the path that skips the
            // call.
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            ctx.R1 = Word(ctx.R2);
            ctx.R1 = ctx.R1 + 768;
            ctx.R1 = Halfword(ctx.R1 + 76);
            {
                var ctx_cmp_4_lhs = ctx.R1;
                var ctx_cmp_4_rhs = 0x00000000;
                var ctx_cmp_4_result = ctx_cmp_4_lhs - ctx_cmp_4_rhs;
                ctx.N = (int)ctx_cmp_4_result < 0;
                ctx.Z = ctx_cmp_4_result == 0;
                ctx.C = ctx_cmp_4_lhs >= ctx_cmp_4_rhs;
                ctx.V = (int)((ctx_cmp_4_lhs ^ ctx_cmp_4_rhs) & (ctx_cmp_4_lhs ^ ctx_cmp_4_result)) < 0;
            }
            // The second compare runs only when the first found a nonzero value, so Z stays set
            // for 0. Z ends clear only for values other than 0 and 0x10; for example, 0x20 skips
            // the call and returns 1.
            if (!ctx.Z) {
                var ctx_cmp_5_lhs = ctx.R1;
                var ctx_cmp_5_rhs = 0x00000010u;
                var ctx_cmp_5_result = ctx_cmp_5_lhs - ctx_cmp_5_rhs;
                ctx.N = (int)ctx_cmp_5_result < 0;
                ctx.Z = ctx_cmp_5_result == 0;
                ctx.C = ctx_cmp_5_lhs >= ctx_cmp_5_rhs;
                ctx.V = (int)((ctx_cmp_5_lhs ^ ctx_cmp_5_rhs) & (ctx_cmp_5_lhs ^ ctx_cmp_5_result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFA40;
            }
            Scheduler.Cycles += 12;
            ctx.R4 = 0;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            // R14 is set to the address after the call and pushed as the active call, so an unwind
            // that resumes here re-enters at resume_27EFA3C.
            ctx.R14 = 0x027EFA3C;
            Recomp.PushActiveCall(0x027EFA3C);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves an unwind in progress that cannot resume at 0x027EFA3C, this
            // routine returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFA3C)) return;
        resume_27EFA3C:;

            // @ ARM7 0x027EFA3C
            Scheduler.Cycles += 4;
            // R4 was set to 0 before the call, so this path returns 0.
            ctx.R0 = ctx.R4;
        resume_27EFA40:;
            {
                // @ ARM7 0x027EFA40
                Scheduler.Cycles += 10;
                // Pops R4 and R14 from the frame pushed on entry.
                ctx.R4 = Memory.Read32(ctx.R13);
                ctx.R14 = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
                ctx.R13 += 8;
                // @ ARM7 0x027EFA44
                var ctx_jump_target_27EFA44 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_27EFA44, (ctx_jump_target_27EFA44 & 1) != 0);
                // Only resume_27EFA40 can be re-entered from here; other addresses in
                // 0x027EFA0A–0x027EFA47 throw JumpError.
                if ((ctx_jump_target_27EFA44 & ~1u) != functionReturn) {
                    if ((ctx_jump_target_27EFA44 & ~1u) == 0x027EFA40) goto resume_27EFA40;
                    if ((ctx_jump_target_27EFA44 & ~1u) - 0x027EFA0A < 62) {
                        throw Recomp.JumpError(nameof(FUN_027EFA08), 0x027EFA44, ctx_jump_target_27EFA44);
                    }
                    var ctx_call_target_5_27EFA44 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_jump_target_27EFA44);
                    Recomp.TailJump(ctx, ctx_call_target_5_27EFA44, functionReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>Original: FUN_027EFA4C</summary>
        public static void FUN_027EFA4C(RecompContext ctx) {
            // Same setup as FUN_027EFA08, using the word at 0x027EFAA8. It returns 1 unless the
            // halfword at +76 is at most 0x20 and the halfword at +86 is zero. In that case it
            // calls FUN_027F574C with R0 = 0. A nonzero result returns 0xE; a zero result leads to
            // FUN_037F9104 with R0 = 0x10 and a return of 0.
            Recomp.NoteEntry(0x027EFA4C);
            var functionReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027EFA88)) goto resume_27EFA88;
                if (Recomp.TakePendingResume(0x027EFA9C)) goto resume_27EFA9C;
                if (Recomp.TakePendingResume(0x027EFAA0)) goto resume_27EFAA0;
            }

            // @ ARM7 0x027EFA4C
            Scheduler.Cycles += 70;

            Recomp.NoteBlock(ctx, 0x027EFA4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFA4C);
            Memory.Write32(ctx.R13 - 8, ctx.R4);
            Memory.Write32(ctx.R13 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2);
            ctx.R13 -= 8;
            ctx.R2 = Word(0x027EFAA8);
            ctx.R0 = 1;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            ctx.R1 = Word(ctx.R2);
            ctx.R1 = ctx.R1 + 768;
            ctx.R2 = Halfword(ctx.R1 + 76);
            {
                var ctx_cmp_4_lhs = ctx.R2;
                var ctx_cmp_4_rhs = 0x00000020;
                var ctx_cmp_4_result = ctx_cmp_4_lhs - ctx_cmp_4_rhs;
                ctx.N = (int)ctx_cmp_4_result < 0;
                ctx.Z = ctx_cmp_4_result == 0;
                ctx.C = ctx_cmp_4_lhs >= ctx_cmp_4_rhs;
                ctx.V = (int)((ctx_cmp_4_lhs ^ ctx_cmp_4_rhs) & (ctx_cmp_4_lhs ^ ctx_cmp_4_result)) < 0;
            }
            // C set with Z clear means unsigned greater than 0x20. So 0x21 returns 1 here, while
            // 0x20 or 0x10 go on to the +86 check.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFAA0;
            }
            Scheduler.Cycles += 14;
            ctx.R1 = Halfword(ctx.R1 + 86);
            {
                var ctx_cmp_10_lhs = ctx.R1;
                var ctx_cmp_10_rhs = 0x00000000;
                var ctx_cmp_10_result = ctx_cmp_10_lhs - ctx_cmp_10_rhs;
                ctx.N = (int)ctx_cmp_10_result < 0;
                ctx.Z = ctx_cmp_10_result == 0;
                ctx.C = ctx_cmp_10_lhs >= ctx_cmp_10_rhs;
                ctx.V = (int)((ctx_cmp_10_lhs ^ ctx_cmp_10_rhs) & (ctx_cmp_10_lhs ^ ctx_cmp_10_result)) < 0;
            }
            // A nonzero halfword at +86 returns the 1 still held in R0.
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFAA0;
            }
            Scheduler.Cycles += 12;
            ctx.R4 = 0;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EFA88;
            Recomp.PushActiveCall(0x027EFA88);
            Funcs.FUN_027F574C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFA88)) return;
        resume_27EFA88:;

            // @ ARM7 0x027EFA88
            Scheduler.Cycles += 12;
            {
                var ctx_cmp_11_lhs = ctx.R0;
                var ctx_cmp_11_rhs = 0x00000000;
                var ctx_cmp_11_result = ctx_cmp_11_lhs - ctx_cmp_11_rhs;
                ctx.N = (int)ctx_cmp_11_result < 0;
                ctx.Z = ctx_cmp_11_result == 0;
                ctx.C = ctx_cmp_11_lhs >= ctx_cmp_11_rhs;
                ctx.V = (int)((ctx_cmp_11_lhs ^ ctx_cmp_11_rhs) & (ctx_cmp_11_lhs ^ ctx_cmp_11_result)) < 0;
            }
            // Both guarded steps test the same Z, so a nonzero result from FUN_027F574C becomes
            // 0xE and skips the second call.
            if (!ctx.Z) {
                ctx.R0 = 0x0000000E;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFAA0;
            }
            Scheduler.Cycles += 8;
            // R0 = 0x10 is the argument to FUN_037F9104; the return value is reset from R4
            // afterwards.
            ctx.R0 = 0x00000010;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027EFA9C;
            Recomp.PushActiveCall(0x027EFA9C);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFA9C)) return;
        resume_27EFA9C:;

            // @ ARM7 0x027EFA9C
            Scheduler.Cycles += 4;
            // R4 still holds the 0 set before the first call, so this path returns 0.
            ctx.R0 = ctx.R4;
        resume_27EFAA0:;
            {
                // @ ARM7 0x027EFAA0
                Scheduler.Cycles += 10;
                ctx.R4 = Memory.Read32(ctx.R13);
                ctx.R14 = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
                ctx.R13 += 8;
                // @ ARM7 0x027EFAA4
                var ctx_jump_target_27EFAA4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_27EFAA4, (ctx_jump_target_27EFAA4 & 1) != 0);
                // Return dispatch: resume_27EFAA0 is re-entered with goto, and other addresses in
                // 0x027EFA4E–0x027EFAA7 throw JumpError.
                if ((ctx_jump_target_27EFAA4 & ~1u) != functionReturn) {
                    if ((ctx_jump_target_27EFAA4 & ~1u) == 0x027EFAA0) goto resume_27EFAA0;
                    if ((ctx_jump_target_27EFAA4 & ~1u) - 0x027EFA4E < 0x5A) {
                        throw Recomp.JumpError(nameof(FUN_027EFA4C), 0x027EFAA4, ctx_jump_target_27EFAA4);
                    }
                    var ctx_call_target_5_27EFAA4 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_jump_target_27EFAA4);
                    Recomp.TailJump(ctx, ctx_call_target_5_27EFAA4, functionReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>Original: FUN_027EFAAC</summary>
        public static void FUN_027EFAAC(RecompContext ctx) {
            // Stores 1 into the halfword at R1+2 and reads the halfword 768+76 bytes past the word
            // that the value at 0x027EFAFC points to. It calls FUN_037F9104 with R0 = 0x20 and
            // returns 0 when that halfword is 0x10, or is 0x20 with the halfword at +86 zero.
            // Every other case returns 1.
            Recomp.NoteEntry(0x027EFAAC);
            var functionReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027EFAE0)) goto resume_27EFAE0;
                if (Recomp.TakePendingResume(0x027EFAE8)) goto resume_27EFAE8;
                if (Recomp.TakePendingResume(0x027EFAF0)) goto resume_27EFAF0;
                if (Recomp.TakePendingResume(0x027EFAF4)) goto resume_27EFAF4;
            }

            // @ ARM7 0x027EFAAC
            Scheduler.Cycles += 70;

            Recomp.NoteBlock(ctx, 0x027EFAAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EFAAC);
            // Pushes R3 and R14 as an 8-byte frame, which is popped again at resume_27EFAF4.
            Memory.Write32(ctx.R13 - 8, ctx.R3);
            Memory.Write32(ctx.R13 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2);
            ctx.R13 -= 8;
            ctx.R0 = Word(0x027EFAFC);
            ctx.R2 = 1;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 768;
            ctx.R1 = Halfword(ctx.R0 + 76);
            {
                var ctx_cmp_4_lhs = ctx.R1;
                var ctx_cmp_4_rhs = 0x00000010;
                var ctx_cmp_4_result = ctx_cmp_4_lhs - ctx_cmp_4_rhs;
                ctx.N = (int)ctx_cmp_4_result < 0;
                ctx.Z = ctx_cmp_4_result == 0;
                ctx.C = ctx_cmp_4_lhs >= ctx_cmp_4_rhs;
                ctx.V = (int)((ctx_cmp_4_lhs ^ ctx_cmp_4_rhs) & (ctx_cmp_4_lhs ^ ctx_cmp_4_result)) < 0;
            }
            // A value of exactly 0x10 goes straight to the call block.
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFAE0;
            }
            Scheduler.Cycles += 16;
            {
                var ctx_cmp_6_lhs = ctx.R1;
                var ctx_cmp_6_rhs = 0x00000020;
                var ctx_cmp_6_result = ctx_cmp_6_lhs - ctx_cmp_6_rhs;
                ctx.N = (int)ctx_cmp_6_result < 0;
                ctx.Z = ctx_cmp_6_result == 0;
                ctx.C = ctx_cmp_6_lhs >= ctx_cmp_6_rhs;
                ctx.V = (int)((ctx_cmp_6_lhs ^ ctx_cmp_6_rhs) & (ctx_cmp_6_lhs ^ ctx_cmp_6_result)) < 0;
            }
            // The load and the zero test are both guarded by Z from the 0x20 compare, so they run
            // only for 0x20. For any other value Z stays clear and the branch below returns 1.
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = Halfword(ctx.R0 + 86);
            }
            if (ctx.Z) {
                {
                    var ctx_cmp_9_lhs = ctx.R0;
                    var ctx_cmp_9_rhs = 0x00000000;
                    var ctx_cmp_9_result = ctx_cmp_9_lhs - ctx_cmp_9_rhs;
                    ctx.N = (int)ctx_cmp_9_result < 0;
                    ctx.Z = ctx_cmp_9_result == 0;
                    ctx.C = ctx_cmp_9_lhs >= ctx_cmp_9_rhs;
                    ctx.V = (int)((ctx_cmp_9_lhs ^ ctx_cmp_9_rhs) & (ctx_cmp_9_lhs ^ ctx_cmp_9_result)) < 0;
                }
            }
            // Example: 0x20 with +86 equal to 3 clears Z and returns 1. With +86 zero, Z stays set
            // and control falls into the call block.
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_27EFAF0;
            }
        // Entered directly for 0x10, or by falling through for 0x20 with a zero halfword at +86.
        resume_27EFAE0:;

            // @ ARM7 0x027EFAE0
            Scheduler.Cycles += 8;
            ctx.R0 = 0x00000020;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027EFAE8;
            Recomp.PushActiveCall(0x027EFAE8);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EFAE8)) return;
        resume_27EFAE8:;

            // @ ARM7 0x027EFAE8
            Scheduler.Cycles += 8;
            // The return value 0 is set after the call, replacing whatever the callee left in R0.
            ctx.R0 = 0;
            Scheduler.Cycles += 22;
            goto resume_27EFAF4;
        resume_27EFAF0:;

            // @ ARM7 0x027EFAF0
            Scheduler.Cycles += 4;
            // Return value 1 for the cases that skip the call.
            ctx.R0 = 0x00000001;
        resume_27EFAF4:;
            {
                // @ ARM7 0x027EFAF4
                Scheduler.Cycles += 10;
                // Restores R3 and R14 from the frame and releases it.
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R14 = Memory.Read32(ctx.R13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
                ctx.R13 += 8;
                // @ ARM7 0x027EFAF8
                var ctx_jump_target_27EFAF8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx_jump_target_27EFAF8, (ctx_jump_target_27EFAF8 & 1) != 0);
                // Three interior labels can be re-entered; other addresses in
                // 0x027EFAAE–0x027EFAFB throw JumpError.
                if ((ctx_jump_target_27EFAF8 & ~1u) != functionReturn) {
                    if ((ctx_jump_target_27EFAF8 & ~1u) == 0x027EFAE0) goto resume_27EFAE0;
                    if ((ctx_jump_target_27EFAF8 & ~1u) == 0x027EFAF0) goto resume_27EFAF0;
                    if ((ctx_jump_target_27EFAF8 & ~1u) == 0x027EFAF4) goto resume_27EFAF4;
                    if ((ctx_jump_target_27EFAF8 & ~1u) - 0x027EFAAE < 78) {
                        throw Recomp.JumpError(nameof(FUN_027EFAAC), 0x027EFAF8, ctx_jump_target_27EFAF8);
                    }
                    var ctx_call_target_5_27EFAF8 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx_jump_target_27EFAF8);
                    Recomp.TailJump(ctx, ctx_call_target_5_27EFAF8, functionReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
