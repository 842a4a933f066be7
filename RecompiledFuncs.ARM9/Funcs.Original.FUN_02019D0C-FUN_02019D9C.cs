/*
 * Emulates a run of small ARM Thumb routines over a RecompContext register file: a byte zero-fill
 * loop, several stubs that only return or return zero, and a tail jump through a literal address.
 * It also holds a loop that fills a buffer one byte per call until a count or a 13/10 byte is
 * reached, and a routine that stashes and zeroes a buffer's last byte before passing pointers to
 * two callees. Every method follows the same frame: note entry, add fetch cycles to
 * Scheduler.Cycles, and service events once Cycles reaches NextEvent. Each then exits by comparing
 * the jump target in R14, or a popped word, with the return address captured on entry. Calls set
 * R14 to the return address with bit 0 set and bracket the Funcs.* call with
 * PushActiveCall/PopActiveCall, so Recomp's unwinding and pending-resume state can re-enter at
 * labelled blocks.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns at once: the only work is cycle accounting and the BX-style exit through R14.
        /// </summary>
        public static void FUN_02019D0C(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d0cU);
            // float_control_flags_entry holds the caller's return address with the Thumb bit
            // cleared; the exit compares the final jump target with it to tell a plain return from
            // any other jump.
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d00U, 1, false);
            Recomp.NoteBlock(ctx, 0x2019d0cU);
            // Events are serviced at the block boundary once the cycle counter has reached the
            // next scheduled event, before any of the block's register effects.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d0cU);
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            // A target other than the entry return address is treated as a jump elsewhere: targets
            // inside this routine's own bytes throw, anything else is dispatched through
            // IndirectJump and then TailJump with the saved R14.
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                // The unsigned subtraction makes one comparison cover the range: 0x2019d0e -
                // 0x2019d0e = 0 < 2 throws, while 0x2019d00 wraps to 0xFFFFFFF2 and falls through
                // to IndirectJump.
                if ((link_register_isa_mode_ & ~1U) - 0x2019d0eU < 2U) throw Recomp.JumpError("FUN_02019D0C", 0x2019d0cU, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            // On a plain return the CPSR Thumb bit (0x20) is taken from bit 0 of R14, as with BX.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Zero-fills R1 bytes starting at R0, leaving R0 unchanged and R3 one past the last
        /// written byte; R0 == 0 or R1 == 0 skips the loop entirely.
        /// </summary>
        public static void FUN_02019D10(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d10U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            // A pending resume re-enters at a block label instead of the top; entering
            // block_2019d1c this way uses R1, R2 and R3 as they stand, since R2 is zeroed only on
            // the normal path.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2019d1cU)) goto block_2019d1c;
                if (Recomp.TakePendingResume(0x2019d26U)) goto block_2019d26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d00U, 3, true);
            Recomp.NoteBlock(ctx, 0x2019d10U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d10U);
            // R3 is the write cursor, so R0 keeps the start address for the caller.
            ctx.R3 = ctx.R0;
            var cmp_a = ctx.R0;
            var cmp_b = 0U;
            var cmp_result = cmp_a - cmp_b;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0U;
            // Comparing with zero always sets C and clears V, so only Z decides each branch.
            ctx.C = cmp_a >= cmp_b;
            ctx.V = (int)((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result)) < 0;
            // A zero start address skips straight to the return without writing.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d26U, true);
                goto block_2019d26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d00U, 2, true);
            var cmp2_a = ctx.R1;
            var cmp2_b = 0U;
            var cmp2_result = cmp2_a - cmp2_b;
            ctx.N = (int)cmp2_result < 0;
            ctx.Z = cmp2_result == 0U;
            ctx.C = cmp2_a >= cmp2_b;
            ctx.V = (int)((cmp2_a ^ cmp2_b) & (cmp2_a ^ cmp2_result)) < 0;
            // A zero count also skips, which keeps the decrement-first loop from wrapping R1 to
            // 0xFFFFFFFF.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d26U, true);
                goto block_2019d26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d00U, 1, true);
            ctx.R2 = 0U;
            goto block_2019d1c;
            block_2019d1c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d00U, 2, true) + CPUTiming.FetchCycles(0x2019d20U, 3, true);
            Recomp.NoteBlock(ctx, 0x2019d1cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d1cU);
            // Each pass decrements the count before storing, so the loop stops right after the
            // write that brings R1 to zero. Example: R0 = 0x2100000, R1 = 3 writes zero at
            // 0x2100000, 0x2100001 and 0x2100002, leaving R3 = 0x2100003 and R1 = 0.
            ctx.R1 = ctx.R1 - 1;
            // Only the low byte of R2 is stored.
            Memory.Write8(ctx.R3, (byte) ctx.R2);
            ctx.R3 = ctx.R3 + 1;
            var cmp3_a = ctx.R1;
            var cmp3_b = 0U;
            var cmp3_result = cmp3_a - cmp3_b;
            ctx.N = (int)cmp3_result < 0;
            ctx.Z = cmp3_result == 0U;
            ctx.C = cmp3_a >= cmp3_b;
            ctx.V = (int)((cmp3_a ^ cmp3_b) & (cmp3_a ^ cmp3_result)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d1cU, true);
                goto block_2019d1c;
            }
            block_2019d26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 1, true);
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            // A non-return target is checked against this routine's block labels first, so a jump
            // to 0x2019d1c or 0x2019d26 continues in place.
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                switch (link_register_isa_mode_ & ~1U) {
                    case 0x2019d1c:
                        goto block_2019d1c;
                    case 0x2019d26:
                        goto block_2019d26;
                }
                // Other targets in 0x2019d12..0x2019d27 lie inside the routine but not at a label
                // and raise JumpError; targets outside go through IndirectJump and TailJump.
                if ((link_register_isa_mode_ & ~1U) - 0x2019d12U < 22U) throw Recomp.JumpError("FUN_02019D10", 0x2019d26U, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Loads the literal address 0x2019d3d into R3 and jumps to it, bit 0 keeping Thumb state.
        /// Unless the caller's return address is 0x2019d3c, this goes through IndirectJump to that
        /// address and then TailJump with R14, so the routine ends as a tail call.
        /// </summary>
        public static void FUN_02019D28(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d28U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 2, true);
            Recomp.NoteBlock(ctx, 0x2019d28U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d28U);
            // The literal fetch at 0x2019d2c is charged with ReadWordCycles, while the value
            // itself is built as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2019d2cU);
            ctx.R3 = 0x2019d3cU + 1U;
            var link_register_isa_mode_ = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                // Targets 0x2019d2a..0x2019d2f are inside this routine and raise JumpError;
                // 0x2019d3c lies above that range and passes.
                if ((link_register_isa_mode_ & ~1U) - 0x2019d2aU < 6U) throw Recomp.JumpError("FUN_02019D28", 0x2019d2aU, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Returns through R14 without touching registers; it has no inside-routine range check, so
        /// any target other than the entry return address goes straight to IndirectJump.
        /// </summary>
        public static void FUN_02019D30(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d30U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 1, true);
            Recomp.NoteBlock(ctx, 0x2019d30U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d30U);
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Same plain return as FUN_02019D30: no register changes and no inside-routine range
        /// check.
        /// </summary>
        public static void FUN_02019D34(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d34U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 1, true);
            Recomp.NoteBlock(ctx, 0x2019d34U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d34U);
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Sets R0 to zero with a flag-setting move (N clear, Z set, C and V untouched) and returns
        /// through R14.
        /// </summary>
        public static void FUN_02019D38(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d38U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 2, true);
            Recomp.NoteBlock(ctx, 0x2019d38U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d38U);
            var mov_result = 0U;
            ctx.N = (int)mov_result < 0;
            ctx.Z = mov_result == 0U;
            ctx.R0 = mov_result;
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                if ((link_register_isa_mode_ & ~1U) - 0x2019d3aU < 2U) throw Recomp.JumpError("FUN_02019D38", 0x2019d3aU, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Plain return through R14; this is the address FUN_02019D28 jumps to.
        /// </summary>
        public static void FUN_02019D3C(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d3cU);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d20U, 1, true);
            Recomp.NoteBlock(ctx, 0x2019d3cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d3cU);
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Fills the buffer at R1 one byte per call to Funcs.FUN_02019D38, up to the word count
        /// stored at R2, stopping early after a byte of 13 or 10. On an early stop the number of
        /// bytes written, including that byte, is stored back through R2; if the count is reached,
        /// the word at R2 keeps its value. R0 is zero on return and R3 to R7 are restored from the
        /// frame.
        /// </summary>
        public static void FUN_02019D40(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d40U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            // Resume labels cover the loop head, the point after the call and each later block, so
            // an interrupted call can continue inside the loop using the register values in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2019d4eU)) goto block_2019d4e;
                if (Recomp.TakePendingResume(0x2019d52U)) goto block_2019d52;
                if (Recomp.TakePendingResume(0x2019d5eU)) goto block_2019d5e;
                if (Recomp.TakePendingResume(0x2019d64U)) goto block_2019d64;
                if (Recomp.TakePendingResume(0x2019d6aU)) goto block_2019d6a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d40U, 7, true);
            Recomp.NoteBlock(ctx, 0x2019d40U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d40U);
            var float_control_flags_call = ctx.R13;
            // Pushes R3 to R7 and R14 as six words below R13, lowest register at the lowest
            // address; the exit reads them back in the same order from the new R13.
            var float_control_flags_merge = float_control_flags_call - 24U;
            Memory.Write32(float_control_flags_merge, ctx.R3);
            Memory.Write32(float_control_flags_merge + 4U, ctx.R4);
            Memory.Write32(float_control_flags_merge + 8U, ctx.R5);
            Memory.Write32(float_control_flags_merge + 12U, ctx.R6);
            Memory.Write32(float_control_flags_merge + 16U, ctx.R7);
            Memory.Write32(float_control_flags_merge + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(float_control_flags_merge, 6, true);
            ctx.R13 = float_control_flags_call - 24U;
            // From here R7 holds the count pointer, R6 the limit, R5 the buffer base and R4 the
            // index.
            ctx.R7 = ctx.R2;
            ctx.R6 = Loads.Word(ctx.R7);
            ctx.R5 = ctx.R1;
            ctx.R4 = 0U;
            var cmp_a = ctx.R6;
            var cmp_b = 0U;
            var cmp_result = cmp_a - cmp_b;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0U;
            ctx.C = cmp_a >= cmp_b;
            ctx.V = (int)((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result)) < 0;
            // Against zero C is always set, so this branch is taken only when the limit in R6 is
            // zero, and then nothing is written or stored back.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d6aU, true);
                goto block_2019d6a;
            }
            block_2019d4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d40U, 2, true);
            Recomp.NoteBlock(ctx, 0x2019d4eU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d4eU);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d38U, true);
            // R14 receives the return address 0x2019d52 with bit 0 set for Thumb; the active-call
            // stack records the same address so unwinding can resume here.
            ctx.R14 = 0x2019d53U;
            Recomp.PushActiveCall(0x2019d52U);
            Funcs.FUN_02019D38(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and cannot stop at 0x2019d52, the method returns at
            // once, without reading the frame back or restoring R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2019d52U)) return;
            block_2019d52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d40U, 4, true);
            // The byte is stored at buffer[index] and read back, so R0 holds only its
            // zero-extended low byte for the two tests.
            Memory.Write8(ctx.R5 + ctx.R4, (byte) ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4);
            // 13 and 10 are the ASCII carriage return and line feed; either ends the loop through
            // block_2019d5e.
            var cr_result = ctx.R0 - 13U;
            ctx.Z = cr_result == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d5eU, true);
                goto block_2019d5e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d40U, 2, true);
            var lf_result = ctx.R0 - 10U;
            ctx.Z = lf_result == 0U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d64U, true);
                goto block_2019d64;
            }
            block_2019d5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d40U, 1, true) + CPUTiming.FetchCycles(0x2019d60U, 2, true);
            // Stores index + 1 through R7, so a stop byte at index 2 records a count of 3.
            var float_control_flags_add = ctx.R4;
            var add_b = 1U;
            var add_result = float_control_flags_add + add_b;
            ctx.C = add_result < float_control_flags_add;
            ctx.V = (int)((float_control_flags_add ^ add_result) & (add_b ^ add_result)) < 0;
            ctx.R0 = add_result;
            Memory.Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d6aU, true);
            goto block_2019d6a;
            block_2019d64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d60U, 3, true);
            // The index increments after the store and the unsigned test R4 < R6 loops again.
            // Example: limit 3 with no stop byte writes indexes 0, 1 and 2, exits with R4 = 3, and
            // leaves the word at R7 as 3.
            ctx.R4 = ctx.R4 + 1U;
            var loop_a = ctx.R4;
            var loop_b = ctx.R6;
            var loop_result = loop_a - loop_b;
            ctx.N = (int)loop_result < 0;
            ctx.Z = loop_result == 0U;
            ctx.C = loop_a >= loop_b;
            ctx.V = (int)((loop_a ^ loop_b) & (loop_a ^ loop_result)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d4eU, true);
                goto block_2019d4e;
            }
            block_2019d6a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2019d60U, 2, true);
            var mov_result = 0U;
            ctx.N = (int)mov_result < 0;
            ctx.Z = mov_result == 0U;
            ctx.R0 = mov_result;
            var float_control_flags_sp = ctx.R13;
            var float_control_flags_merge2 = float_control_flags_sp;
            ctx.R3 = Memory.Read32(float_control_flags_merge2);
            ctx.R4 = Memory.Read32(float_control_flags_merge2 + 4);
            ctx.R5 = Memory.Read32(float_control_flags_merge2 + 8);
            ctx.R6 = Memory.Read32(float_control_flags_merge2 + 12);
            ctx.R7 = Memory.Read32(float_control_flags_merge2 + 16);
            var link_register_isa_mode_ = Memory.Read32(float_control_flags_merge2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(float_control_flags_merge2, 6, false);
            ctx.R13 = float_control_flags_sp + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                // Popped targets equal to in-routine block starts continue at that label; other
                // targets in 0x2019d42..0x2019d6d raise JumpError.
                switch (link_register_isa_mode_ & ~1U) {
                    case 0x2019d4e:
                        goto block_2019d4e;
                    case 0x2019d5e:
                        goto block_2019d5e;
                    case 0x2019d64:
                        goto block_2019d64;
                    case 0x2019d6a:
                        goto block_2019d6a;
                }
                if ((link_register_isa_mode_ & ~1U) - 0x2019d42U < 44U) throw Recomp.JumpError("FUN_02019D40", 0x2019d6cU, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (link_register_isa_mode_ & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Reads a byte count from the word at R2. For a nonzero count it copies the buffer's last
        /// byte (at R1 + count - 1) into the stack slot, zeroes that last byte, calls
        /// Funcs.FUN_02019D34 with R0 = R1, and then calls Funcs.FUN_02019D30 with R0 pointing at
        /// the copied byte. For a zero count it only calls Funcs.FUN_02019D30 with R0 = R1. R0 is
        /// zero on return.
        /// </summary>
        public static void FUN_02019D70(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d70U);
            var float_control_flags_entry = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2019d8cU)) goto block_2019d8c;
                if (Recomp.TakePendingResume(0x2019d90U)) goto block_2019d90;
                if (Recomp.TakePendingResume(0x2019d92U)) goto block_2019d92;
                if (Recomp.TakePendingResume(0x2019d96U)) goto block_2019d96;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d60U, 4, true);
            Recomp.NoteBlock(ctx, 0x2019d70U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d70U);
            var float_control_flags_call = ctx.R13;
            // Pushes R3 and R14 as two words; the slot at the new R13 doubles as a one-byte
            // scratch cell, so the R3 popped at the exit reflects the byte written into it.
            var float_control_flags_merge = float_control_flags_call - 8U;
            Memory.Write32(float_control_flags_merge, ctx.R3);
            Memory.Write32(float_control_flags_merge + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(float_control_flags_merge, 2, true);
            ctx.R13 = float_control_flags_call - 8U;
            ctx.R0 = Loads.Word(ctx.R2);
            var cmp_a = ctx.R0;
            var cmp_b = 1U;
            var cmp_result = cmp_a - cmp_b;
            ctx.Z = cmp_result == 0U;
            ctx.C = cmp_a >= cmp_b;
            // Unsigned compare with 1: C clear means the count is zero, which skips the copy and
            // the first call.
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d90U, true);
                goto block_2019d90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d60U, 4, true) + CPUTiming.FetchCycles(0x2019d80U, 6, true);
            // Example: R1 = 0x2100000 and a count of 5 give R0 = 0x2100004, the buffer's last
            // byte.
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 - 1;
            ctx.R3 = Memory.Read8(ctx.R0);
            ctx.R2 = ctx.R13;
            Memory.Write8(ctx.R2, (byte) ctx.R3);
            ctx.R2 = 0U;
            // The buffer's last byte becomes zero before the first call sees the buffer.
            Memory.Write8(ctx.R0, (byte) ctx.R2);
            var block_2019d84_add = ctx.R1;
            var add_b = 0U;
            var add_result = block_2019d84_add + add_b;
            ctx.N = (int)add_result < 0;
            ctx.Z = add_result == 0U;
            ctx.C = add_result < block_2019d84_add;
            ctx.V = (int)((block_2019d84_add ^ add_result) & (add_b ^ add_result)) < 0;
            ctx.R0 = add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d34U, true);
            ctx.R14 = 0x2019d8dU;
            Recomp.PushActiveCall(0x2019d8cU);
            Funcs.FUN_02019D34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2019d8cU)) return;
            block_2019d8c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d80U, 2, true);
            // After the first call R0 is pointed at the scratch byte at R13, ready for the second
            // call.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d92U, true);
            goto block_2019d92;
            block_2019d90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d80U, 1, true);
            // Zero-count path: R0 = R1, with flags set from adding zero.
            var add2_a = ctx.R1;
            var add2_b = 0U;
            var add2_result = add2_a + add2_b;
            ctx.N = (int)add2_result < 0;
            ctx.Z = add2_result == 0U;
            ctx.C = add2_result < add2_a;
            ctx.V = (int)((add2_a ^ add2_result) & (add2_b ^ add2_result)) < 0;
            ctx.R0 = add2_result;
            block_2019d92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d80U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d30U, true);
            // Both paths meet here and call Funcs.FUN_02019D30 with R0 as set by the path taken.
            ctx.R14 = 0x2019d97U;
            Recomp.PushActiveCall(0x2019d96U);
            Funcs.FUN_02019D30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2019d96U)) return;
            block_2019d96:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2019d80U, 2, true);
            // Exit: clears R0, pops R3 and the return address, and releases the 8-byte frame.
            var mov_result = 0U;
            ctx.N = (int)mov_result < 0;
            ctx.Z = mov_result == 0U;
            ctx.R0 = mov_result;
            var float_control_flags_sp = ctx.R13;
            var float_control_flags_merge2 = float_control_flags_sp;
            ctx.R3 = Memory.Read32(float_control_flags_merge2);
            var link_register_isa_mode_ = Memory.Read32(float_control_flags_merge2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(float_control_flags_merge2, 2, false);
            ctx.R13 = float_control_flags_sp + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                // Popped targets 0x2019d90 and 0x2019d92 continue at those labels; other targets
                // in 0x2019d72..0x2019d99 raise JumpError.
                switch (link_register_isa_mode_ & ~1U) {
                    case 0x2019d90:
                        goto block_2019d90;
                    case 0x2019d92:
                        goto block_2019d92;
                }
                if ((link_register_isa_mode_ & ~1U) - 0x2019d72U < 40U) throw Recomp.JumpError("FUN_02019D70", 0x2019d98U, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (link_register_isa_mode_ & 1U) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Returns zero in R0 with Z set and N clear; a jump target of 0x2019d9e, inside this
        /// routine, raises JumpError.
        /// </summary>
        public static void FUN_02019D9C(RecompContext ctx) {
            Recomp.NoteEntry(0x2019d9cU);
            var float_control_flags_entry = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2019d80U, 2, true);
            Recomp.NoteBlock(ctx, 0x2019d9cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2019d9cU);
            var mov_result = 0U;
            ctx.N = (int)mov_result < 0;
            ctx.Z = mov_result == 0U;
            ctx.R0 = mov_result;
            var link_register_isa_mode_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(link_register_isa_mode_, (link_register_isa_mode_ & 1) != 0);
            if ((link_register_isa_mode_ & ~1U) != float_control_flags_entry) {
                if ((link_register_isa_mode_ & ~1U) - 0x2019d9eU < 2U) throw Recomp.JumpError("FUN_02019D9C", 0x2019d9eU, link_register_isa_mode_);
                var tail_ret = ctx.R14;
                Recomp.IndirectJump(ctx, link_register_isa_mode_);
                Recomp.TailJump(ctx, tail_ret, float_control_flags_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        }
    }
}
