/*
 * Runs a set of ARM routines on a RecompContext, which holds registers R0–R14, the N, Z, C and V
 * flags and the CPSR. Every method adds block cycle costs to Scheduler.Cycles and lets pending
 * events run once the count reaches Scheduler.NextEvent. FUN_037FFDC0, FUN_037FFDD4, FUN_037FFDF2
 * and FUN_037FFE18 share one record layout passed in R0: bytes +1 to +3, a limit halfword at +4, a
 * counter at +6 and an accumulator at +8. FUN_037FFDD4 pushes R4 and the return address, and
 * FUN_037FFE12 pops them at the end of both its paths, directly or through FUN_037FFDF2 and
 * static_1_037FFDF0. FUN_037FFD74 scans a 16-entry table, and static_1_037FFD5C picks one of two
 * adjacent words by R0's low bit.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    #region Original Functions
    public static partial class Original {
        /// <summary>
        /// When bit 0 of R0 is set, loads into R0 the word at 58743880; otherwise it loads the word
        /// four bytes after it. It then returns through R14. Example: R0 = 3 loads the first word
        /// and R0 = 2 loads the second. R1 is left at 1.
        /// </summary>
        public static void static_1_037FFD5C(RecompContext ctx) {
            Recomp.NoteEntry(58719580);
            var _return = ctx.R14 & ~1u;
            // Taking a pending resume at 58719592 skips the bit test and starts at L0, the second
            // load; otherwise the entry block runs.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58719592)) {
            // Each block adds its cycle cost first, and HandleEvents runs before the block's work
            // when the total has reached NextEvent, so events fire only at block boundaries.
            Scheduler.Cycles += 6;

                Recomp.NoteBlock(ctx, 58719580);

                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 58719580);
                }

                ctx.R1 = 1;
                {
                    // TST R0, R1 with R1 = 1 changes only N and Z; Z set means bit 0 of R0 is
                    // clear.
                    var _m_tmp_0 = (ctx.R0 & ctx.R1);
                    ctx.N = unchecked((int)(_m_tmp_0)) < 0;
                    ctx.Z = (_m_tmp_0) == 0;
                }
                if (ctx.Z) {
            Scheduler.Cycles += 4;

                } else {
            Scheduler.Cycles += 12;

                    ctx.R0 = 58743880;
                    ctx.R0 = Loads.Word(ctx.R0);
                    var _tmp_target_2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_2, (_tmp_target_2 & 1) != 0);
                    // If the return address differs from the caller's, the L0 address is entered
                    // directly. An unknown address in the 22-value window after the entry raises
                    // JumpError. Anything else goes through IndirectJump and then TailJump with
                    // the saved R14.
                    if ((_tmp_target_2 & ~1u) != _return) {
                        if ((_tmp_target_2 & ~1u) == 58719592) goto L0;
                        if ((_tmp_target_2 & ~1u) - 58719582u < 22u) throw Recomp.JumpError("static_1_037FFD5C", 58719590, _tmp_target_2);
                        var _ra_nested = ctx.R14;
                        Recomp.IndirectJump(ctx, _tmp_target_2);
                        Recomp.TailJump(ctx, _ra_nested, _return);
                    }
                    // Long-form CPSR C0-C7 write: merge Thumb bit (R14 bit 0 → CPSR bit 5).
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
            // No condition.
            L0:
            do {
            Scheduler.Cycles += 12;

                ctx.R0 = 58743880;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                var _tmp_target_4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_4, (_tmp_target_4 & 1) != 0);
                if ((_tmp_target_4 & ~1u) != _return) {
                    // continue re-runs the L0 block when the return address points back at it.
                    if ((_tmp_target_4 & ~1u) == 58719592) continue;
                    if ((_tmp_target_4 & ~1u) - 58719582u < 22u) throw Recomp.JumpError("static_1_037FFD5C", 58719596, _tmp_target_4);
                    var _ra_nested_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, _tmp_target_4);
                    Recomp.TailJump(ctx, _ra_nested_0, _return);
                }
                // Long-form CPSR C0-C7 write: merge Thumb bit (R14 bit 0 → CPSR bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                break;
            } while (true);
        }

        /// <summary>
        /// Walks entries 0 to 15 of a table of 84-byte entries whose base is the word at 58719676.
        /// An entry qualifies when bit 0 of byte +3 is set, byte +1 is zero and the word at +68
        /// lies in the unsigned range R0 to R1 inclusive. For a qualifying entry, bit 1 of byte +3
        /// is cleared and FUN_037FF024 is called with R0 = index and R1 = 0. R3 to R7 are restored
        /// before returning.
        /// </summary>
        public static void FUN_037FFD74(RecompContext ctx) {
            Recomp.NoteEntry(58719604);
            var _return = ctx.R14 & ~1u;
            // Resuming at either label skips the prologue, so the stack frame and R4 to R7 must
            // already hold the values set up below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58719614)) goto FUN_037FFD74_L0;
                if (Recomp.TakePendingResume(58719660)) goto L1;
            }
            Scheduler.Cycles += 10;

            Recomp.NoteBlock(ctx, 58719604);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719604);
            }

            // Stores R3 to R7 and R14 as one 24-byte block below R13 and then lowers R13;
            // subtracting SequentialSaving reduces the charge for the six consecutive writes.
            var _ctx_r13_old = ctx.R13;
            var _ctx_r13_new = unchecked(_ctx_r13_old - 24);
            Memory.Write32(_ctx_r13_new, ctx.R3);
            Memory.Write32(_ctx_r13_new + 4, ctx.R4);
            Memory.Write32(_ctx_r13_new + 8, ctx.R5);
            Memory.Write32(_ctx_r13_new + 12, ctx.R6);
            Memory.Write32(_ctx_r13_new + 16, ctx.R7);
            Memory.Write32(_ctx_r13_new + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_r13_new, 6);
            ctx.R13 = unchecked(_ctx_r13_old - 24);
            // R6 and R7 hold the bounds, R5 the entry index and R4 the mask 2 used to clear bit 1.
            // The loop depends on these registers keeping their values across iterations and
            // across the call.
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R5 = 0;
            ctx.R4 = 2;
            FUN_037FFD74_L0:
            Scheduler.Cycles += 22;

            Recomp.NoteBlock(ctx, 58719614);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719614);
            }

            // Entry address = base + index * 84; for example, index 2 gives base + 168. The index
            // stays below 16, so the signed multiply cannot overflow.
            ctx.R0 = 84;
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = (uint)((int)ctx.R0 * (int)ctx.R1);
            ctx.R0 = Loads.Word(58719676);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R1 + 3);
            // Shifting left and then right by 31 isolates bit 0 of the flags byte, while R0 keeps
            // the whole byte for the later write-back.
            ctx.R2 = ctx.R0 << 31;
            ctx.R2 = ((uint)(ctx.R2) >> (int)(31));
            ctx.Z = ctx.R2 == 0;
            {
                var _m_tmp_6 = ctx.R2;
                ctx.R2 = _m_tmp_6;
            }
            if (ctx.Z) {
            Scheduler.Cycles += 4;

            } else {
            Scheduler.Cycles += 8;

                ctx.R2 = Memory.Read8(ctx.R1 + 1);
                {
                    var _m_tmp_8 = ctx.R2;
                    ctx.Z = _m_tmp_8 == 0;
                }
                if (!ctx.Z) {
            Scheduler.Cycles += 4;

                } else {
            Scheduler.Cycles += 8;

                    // The compares are unsigned, and the entry is skipped when R6 > word or word >
                    // R7. With R6 = 100 and R7 = 200, a word of 100, 150 or 200 qualifies, but 99
                    // or 201 does not.
                    ctx.R2 = Loads.Word(ctx.R1 + 68);
                    {
                        var _m_tmp_9 = ctx.R6;
                        var _b_tmp_10 = ctx.R2;
                        var _result_tmp_10 = unchecked(_m_tmp_9 - _b_tmp_10);
                        ctx.Z = _result_tmp_10 == 0;
                        ctx.C = (_m_tmp_9 >= _b_tmp_10);
                    }
                    if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += 4;

                    } else {
            Scheduler.Cycles += 4;

                        {
                            var _m_tmp_11 = ctx.R2;
                            var _b_tmp_12 = ctx.R7;
                            var _result_tmp_13 = unchecked(_m_tmp_11 - _b_tmp_12);
                            ctx.Z = _result_tmp_13 == 0;
                            ctx.C = (_m_tmp_11 >= _b_tmp_12);
                        }
                        if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += 4;

                        } else {
            Scheduler.Cycles += 12;

                            // Clears bit 1 (R4 = 2) in the byte read before the tests and writes
                            // it back before the call.
                            ctx.R0 = ctx.R0 & (~ctx.R4);
                            Memory.Write8(ctx.R1 + 3, (byte)ctx.R0);
                            {
                                // ADDS R0, R5, #0 copies the index into R0 as the first argument;
                                // the flags it sets are overwritten at L1 before being read.
                                var _m_tmp_16 = ctx.R5;
                                var _b_tmp_17 = 0u;
                                var _result_tmp_18 = unchecked(_m_tmp_16 + _b_tmp_17);
                                ctx.C = _result_tmp_18 < ctx.R5;
                                ctx.V = (int)(((_m_tmp_16 ^ _result_tmp_18) & (_b_tmp_17 ^ _result_tmp_18))) < 0;
                                ctx.R0 = _result_tmp_18;
                            }
                            {
                                var _m_tmp_19 = 0u;
                                ctx.N = unchecked((int)(_m_tmp_19)) < 0;
                                ctx.Z = (_m_tmp_19) == 0;
                                ctx.R1 = _m_tmp_19;
                            }
            Scheduler.Cycles += 4;

                            // R14 is set to the L1 address with bit 0 set, so the callee's return
                            // lands on L1. If the callee unwinds and this method cannot resume at
                            // L1, it returns at once.
                            ctx.R14 = 58719661;
                            Recomp.PushActiveCall(58719660);
                            Funcs.FUN_037FF024(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58719660)) return;
                        }
                    }
                }
            }
            L1:
            uint _tmp_target_6;
            do {
            Scheduler.Cycles += 10;

                // The shift pair keeps the index modulo 256, and the loop repeats while it is
                // below 16 (carry clear), so each entry from 0 to 15 is visited once.
                ctx.R0 = ctx.R5 + 1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R5 = ((uint)(ctx.R0) >> (int)(24));
                {
                    var _m_tmp_20 = ctx.R5;
                    var _b_tmp_21 = 16;
                    var _result_tmp_22 = unchecked(_m_tmp_20 - _b_tmp_21);
                    ctx.N = unchecked((int)(_result_tmp_22)) < 0;
                    ctx.Z = (_result_tmp_22) == 0;
                    ctx.C = (_m_tmp_20 >= _b_tmp_21);
                    ctx.V = (int)(((_m_tmp_20 ^ _b_tmp_21) & (_m_tmp_20 ^ _result_tmp_22))) < 0;
                }
                if (!ctx.C) {
            Scheduler.Cycles += 4;

                    goto FUN_037FFD74_L0;
                }
            Scheduler.Cycles += 10;

                // Pops R3 to R7, then pops the saved R14 into R3 as the jump target, overwriting
                // the R3 just restored; R13 ends back at its entry value.
                var _ctx_r13 = ctx.R13;
                ctx.R3 = Memory.Read32(_ctx_r13);
                ctx.R4 = Memory.Read32(_ctx_r13 + 4);
                ctx.R5 = Memory.Read32(_ctx_r13 + 8);
                ctx.R6 = Memory.Read32(_ctx_r13 + 12);
                ctx.R7 = Memory.Read32(_ctx_r13 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_r13, 5);
                ctx.R13 = unchecked(_ctx_r13 + 20);
                var _ctx_r13_1 = ctx.R13;
                ctx.R3 = Memory.Read32(_ctx_r13_1);
                ctx.R13 = unchecked(_ctx_r13_1 + 4);
                _tmp_target_6 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_6, (_tmp_target_6 & 1) != 0);
                // A match with the caller's return address ends the loop, and the two label
                // addresses re-enter their blocks. An unknown address in the 70-value window
                // raises JumpError, and any other goes through IndirectJump and TailJump.
                if ((_tmp_target_6 & ~1u) == _return) break;
                if ((_tmp_target_6 & ~1u) == 58719614) goto FUN_037FFD74_L0;
                if ((_tmp_target_6 & ~1u) == 58719660) goto L1;
                if ((_tmp_target_6 & ~1u) - 58719606u < 70u) throw Recomp.JumpError("FUN_037FFD74", 58719674, _tmp_target_6);
                var _ra_nested_1 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp_target_6);
                Recomp.TailJump(ctx, _ra_nested_1, _return);
                break;
            } while (true);
            // Long-form CPSR C0-C7 write: merge Thumb bit (the return address bit 0 → CPSR bit 5).
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tmp_target_6 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Initialises the record at R0: byte +0 and byte +2 to 0, byte +1 to 16, byte +3 to 1 and
        /// halfword +4 to 0, leaving +6 and +8 as they were. Because byte +2 is 0, FUN_037FFE18
        /// returns 0 for this record until that byte changes. R1 ends as 16 with N and Z clear, and
        /// R2 ends as 0.
        /// </summary>
        public static void FUN_037FFDC0(RecompContext ctx) {
            Recomp.NoteEntry(58719680);
            var _return = ctx.R14 & ~1u;
            Scheduler.Cycles += 18;

            Recomp.NoteBlock(ctx, 58719680);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719680);
            }

            ctx.R1 = 1;
            ctx.R2 = 0;
            Memory.Write8(ctx.R0 + 3, (byte)ctx.R1);
            {
                var _m_tmp_23 = 16u;
                ctx.N = unchecked((int)(_m_tmp_23)) < 0;
                ctx.Z = (_m_tmp_23) == 0;
                ctx.R1 = _m_tmp_23;
            }
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R2);
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R2);
            var _tmp_target_8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_8, (_tmp_target_8 & 1) != 0);
            if ((_tmp_target_8 & ~1u) != _return) {
                // Only a return address in the 16-value window after the entry is a JumpError;
                // other mismatches are jumped to indirectly.
                if ((_tmp_target_8 & ~1u) - 58719682u < 16u) throw Recomp.JumpError("FUN_037FFDC0", 58719696, _tmp_target_8);
                var _ra_nested_2 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp_target_8);
                Recomp.TailJump(ctx, _ra_nested_2, _return);
            }
            // Long-form CPSR C0-C7 write: merge Thumb bit (R14 bit 0 → CPSR bit 5).
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Advances the record at R0 by one step. While the counter at +6 is below the limit at +4,
        /// it only increments the counter. Once the counter reaches the limit, it adds byte +1
        /// times 64 to the accumulator at +8 via FUN_037FFDF2. The counter is not reset here.
        /// </summary>
        public static void FUN_037FFDD4(RecompContext ctx) {
            Recomp.NoteEntry(58719700);
            var _return = ctx.R14 & ~1u;
            // Taking a pending resume at 58719716 skips the push and the counter test and runs the
            // accumulator step, so the pushed frame must already be on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58719716)) {
            Scheduler.Cycles += 14;


                Recomp.NoteBlock(ctx, 58719700);

                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 58719700);
                }

                var _ctx_r13_old = ctx.R13;
                var _ctx_r13_new = unchecked(_ctx_r13_old - 8);
                Memory.Write32(_ctx_r13_new, ctx.R4);
                Memory.Write32(_ctx_r13_new + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_r13_new, 2);
                ctx.R13 = unchecked(_ctx_r13_old - 8);
                // Unsigned compare of the counter against the limit. With counter 3 and limit 5,
                // it stores 4 and returns; with counter 5 and limit 5, it moves on to the
                // accumulator step.
                ctx.R2 = Loads.Halfword(ctx.R0 + 6);
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
                {
                    var _m_tmp_25 = ctx.R2;
                    var _b_tmp_26 = ctx.R1;
                    var _result_tmp_27 = unchecked(_m_tmp_25 - _b_tmp_26);
                    ctx.C = (_m_tmp_25 >= _b_tmp_26);
                }
                if (ctx.C) {
            Scheduler.Cycles += 4;

                } else {
            Scheduler.Cycles += 6;

                    {
                        var _m_tmp_28 = ctx.R2;
                        var _b_tmp_29 = 1u;
                        var _result_tmp_30 = unchecked(_m_tmp_28 + _b_tmp_29);
                        ctx.N = unchecked((int)(_result_tmp_30)) < 0;
                        ctx.Z = (_result_tmp_30) == 0;
                        ctx.C = _result_tmp_30 < ctx.R2;
                        ctx.V = (int)(((_m_tmp_28 ^ _result_tmp_30) & (_b_tmp_29 ^ _result_tmp_30))) < 0;
                        ctx.R1 = _result_tmp_30;
                    }
                    Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            Scheduler.Cycles += 4;

                    // FUN_037FFE12 pops the R4 and return address pushed above and returns, so
                    // this path must not pop again.
                    var _ra_nested_5 = ctx.R14;
                    Funcs.FUN_037FFE12(ctx);
                    Recomp.TailJump(ctx, _ra_nested_5, _return);
                    return;
                }
            }
            // No condition.
            Scheduler.Cycles += 16;

            // R4 = step = byte +1 shifted left by 6, and R1 = (accumulator + step) >> 8 is taken
            // from the full 32-bit sum, so a carry past bit 15 still reaches it. R4 must keep the
            // step for FUN_037FFDF2.
            ctx.R1 = Memory.Read8(ctx.R0 + 1);
            ctx.R2 = Loads.Halfword(ctx.R0 + 8);
            ctx.R4 = ctx.R1 << 6;
            {
                var _m_tmp_32 = ctx.R2;
                var _b_tmp_33 = ctx.R4;
                var _result_tmp_34 = unchecked(_m_tmp_32 + _b_tmp_33);
                ctx.V = (int)(((_m_tmp_32 ^ _result_tmp_34) & (_b_tmp_33 ^ _result_tmp_34))) < 0;
                ctx.R1 = _result_tmp_34;
            }
            {
                var _m_tmp_35 = ctx.R1 >> 8;
                ctx.N = unchecked((int)(_m_tmp_35)) < 0;
                ctx.Z = (_m_tmp_35) == 0;
                ctx.C = (ctx.R1 & (1 << 7)) != 0;
                ctx.R1 = _m_tmp_35;
            }
            Scheduler.Cycles += 4;

            var _ra_nested_6 = ctx.R14;
            Funcs.FUN_037FFDF2(ctx);
            Recomp.TailJump(ctx, _ra_nested_6, _return);
        }

        /// <summary>
        /// Subtracts 128 from R1 and re-enters FUN_037FFDF2; with that method's test, this reduces
        /// R1 below 128 by repeated subtraction, with one nested call per 128.
        /// </summary>
        public static void static_1_037FFDF0(RecompContext ctx) {
            Recomp.NoteEntry(58719728);
            Scheduler.Cycles += 2;

            Recomp.NoteBlock(ctx, 58719728);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719728);
            }

            {
                var _m_tmp_37 = ctx.R1;
                var _b_tmp_38 = 128u;
                var _result_tmp_39 = unchecked(_m_tmp_37 - _b_tmp_38);
                ctx.N = unchecked((int)(_result_tmp_39)) < 0;
                ctx.Z = (_result_tmp_39) == 0;
                ctx.C = (_m_tmp_37 >= _b_tmp_38);
                ctx.V = (int)(((_m_tmp_37 ^ _b_tmp_38) & (_m_tmp_37 ^ _result_tmp_39))) < 0;
                ctx.R1 = _result_tmp_39;
            }
            Funcs.FUN_037FFDF2(ctx);
        }

        /// <summary>
        /// Expects R0 = record, R1 = (accumulator + step) &gt;&gt; 8 and R4 = step. It reduces R1
        /// below 128, then stores the low byte of accumulator + step in +8 with R1 in bits 8 to 14,
        /// so the accumulator wraps at 0x8000. Example: accumulator 0x7FC0 and step 0x400 (byte +1
        /// = 16) give the sum 0x83C0; R1 = 0x83 becomes 3, and 0x03C0 is stored.
        /// </summary>
        public static void FUN_037FFDF2(RecompContext ctx) {
            Recomp.NoteEntry(58719730);
            var _return = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;

            Recomp.NoteBlock(ctx, 58719730);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719730);
            }

            {
                var _m_tmp_41 = ctx.R1;
                var _b_tmp_42 = 128;
                var _result_tmp_43 = unchecked(_m_tmp_41 - _b_tmp_42);
                ctx.N = unchecked((int)(_result_tmp_43)) < 0;
                ctx.Z = (_result_tmp_43) == 0;
                ctx.C = (_m_tmp_41 >= _b_tmp_42);
                ctx.V = (int)(((_m_tmp_41 ^ _b_tmp_42) & (_m_tmp_41 ^ _result_tmp_43))) < 0;
            }
            // R1 >= 128 unsigned sends control to static_1_037FFDF0, which subtracts 128 and comes
            // back here for another test.
            if (ctx.C) {
            Scheduler.Cycles += 4;

                var _ra_nested_7 = ctx.R14;
                Funcs.static_1_037FFDF0(ctx);
                Recomp.TailJump(ctx, _ra_nested_7, _return);
                return;
            }
            Scheduler.Cycles += 34;

            // The step is masked to 16 bits. Halfword +8 is written three times: the 16-bit sum,
            // then its low byte alone, then that byte ORed with R1 << 8. Each write is reloaded
            // before the next step.
            ctx.R2 = ctx.R4 << 16;
            ctx.R3 = Loads.Halfword(ctx.R0 + 8);
            ctx.R2 = ((uint)(ctx.R2) >> (int)(16));
            {
                var _m_tmp_44 = ctx.R3;
                var _b_tmp_45 = ctx.R2;
                var _result_tmp_46 = unchecked(_m_tmp_44 + _b_tmp_45);
                ctx.V = (int)(((_m_tmp_44 ^ _result_tmp_46) & (_b_tmp_45 ^ _result_tmp_46))) < 0;
                ctx.R2 = _result_tmp_46;
            }
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R0 + 8);
            // Shifting left by 24 and then right by 16 equals R1 << 8, because R1 is below 128
            // here.
            ctx.R1 = ctx.R1 << 24;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ((uint)(ctx.R2) >> (int)(24));
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R0 + 8);
            {
                var _m_tmp_47 = ctx.R1 >> 16;
                ctx.C = (ctx.R1 & (1 << 15)) != 0;
                ctx.R1 = _m_tmp_47;
            }
            {
                var _m_tmp_48 = ctx.R1 | ctx.R2;
                ctx.N = unchecked((int)(_m_tmp_48)) < 0;
                ctx.Z = (_m_tmp_48) == 0;
                ctx.R1 = _m_tmp_48;
            }
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            Funcs.FUN_037FFE12(ctx);
        }

        /// <summary>
        /// Pops the saved R4 and then the saved return address into R3, raising R13 by 8, and jumps
        /// to that address. The top of the stack must therefore hold the frame pushed by
        /// FUN_037FFDD4 or FUN_037FFE18-style prologues of R4 then R14.
        /// </summary>
        public static void FUN_037FFE12(RecompContext ctx) {
            Recomp.NoteEntry(58719762);
            var _return = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;

            Recomp.NoteBlock(ctx, 58719762);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719762);
            }

            var _ctx_r13 = ctx.R13;
            var _mem_addr_0 = _ctx_r13;
            ctx.R4 = Memory.Read32(_mem_addr_0);
            ctx.R13 = unchecked(_ctx_r13 + 4);
            var _ctx_r13_1 = ctx.R13;
            var _mem_addr_1 = _ctx_r13_1;
            ctx.R3 = Memory.Read32(_mem_addr_1);
            ctx.R13 = unchecked(_ctx_r13_1 + 4);
            var _tmp_target_10 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_10, (_tmp_target_10 & 1) != 0);
            if ((_tmp_target_10 & ~1u) != _return) {
                // Only addresses in the 4-value window just past the entry count as jump errors.
                if ((_tmp_target_10 & ~1u) - 58719764u < 4u) throw Recomp.JumpError("FUN_037FFE12", 58719766, _tmp_target_10);
                var _ra_nested_3 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp_target_10);
                Recomp.TailJump(ctx, _ra_nested_3, _return);
            }
            // Long-form CPSR C0-C7 write: merge Thumb bit (R14 bit 0 → CPSR bit 5).
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 0 in R0 when byte +2 of the record is zero or the counter at +6 is below the
        /// limit at +4. Otherwise it returns FUN_037FF328's result for the accumulator's upper
        /// byte, multiplied by byte +2 and then by byte +3. Example: byte +2 = 2, byte +3 = 1 and a
        /// callee result of 5 return 10. The products wrap at 32 bits.
        /// </summary>
        public static void FUN_037FFE18(RecompContext ctx) {
            Recomp.NoteEntry(58719768);
            var _return = ctx.R14 & ~1u;
            // Each taken resume jumps to its label, skipping the push, so the frame must already
            // be on the stack and R4 must hold the record.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58719780)) goto FUN_037FFE18_L0;
                if (Recomp.TakePendingResume(58719788)) goto FUN_037FFE18_L1;
                if (Recomp.TakePendingResume(58719792)) goto FUN_037FFE18_L2;
                if (Recomp.TakePendingResume(58719800)) goto L3;
                if (Recomp.TakePendingResume(58719808)) goto L4;
            }
            Scheduler.Cycles += 12;

            Recomp.NoteBlock(ctx, 58719768);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58719768);
            }

            var _ctx_r13_old = ctx.R13;
            var _ctx_r13_new = unchecked(_ctx_r13_old - 8);
            Memory.Write32(_ctx_r13_new, ctx.R4);
            Memory.Write32(_ctx_r13_new + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ctx_r13_new, 2);
            ctx.R13 = unchecked(_ctx_r13_old - 8);
            // R4 keeps the record pointer across the call to FUN_037FF328, because R0 is reused
            // for the argument and the result.
            ctx.R4 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            {
                var _m_tmp_50 = ctx.R0;
                var _b_tmp_51 = 0;
                var _result_tmp_52 = unchecked(_m_tmp_50 - _b_tmp_51);
                ctx.Z = _result_tmp_52 == 0;
                ctx.C = (_m_tmp_50 >= _b_tmp_51);
                ctx.V = (int)(((_m_tmp_50 ^ _b_tmp_51) & (_m_tmp_50 ^ _result_tmp_52))) < 0;
            }
            // A zero byte +2 goes straight to L1 and returns 0 without reading the counter.
            if (!ctx.Z) {
            Scheduler.Cycles += 4;

            } else {
        Scheduler.Cycles += 2;

            Scheduler.Cycles += 4;

                goto FUN_037FFE18_L1;
            }
            FUN_037FFE18_L0:
            Scheduler.Cycles += 12;

            ctx.R1 = Loads.Halfword(ctx.R4 + 6);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            {
                var _m_tmp_53 = ctx.R1;
                var _b_tmp_54 = ctx.R0;
                var _result_tmp_55 = unchecked(_m_tmp_53 - _b_tmp_54);
                ctx.C = (_m_tmp_53 >= _b_tmp_54);
                ctx.V = (int)(((_m_tmp_53 ^ _b_tmp_54) & (_m_tmp_53 ^ _result_tmp_55))) < 0;
            }
            // If the counter is not below the limit (unsigned), control continues to the product;
            // otherwise it falls into L1 and returns 0.
            if (ctx.C) {
            Scheduler.Cycles += 4;

                goto FUN_037FFE18_L2;
            }
            FUN_037FFE18_L1:
            Scheduler.Cycles += 4;

            {
                var _m_tmp_56 = 0u;
                ctx.N = unchecked((int)(_m_tmp_56)) < 0;
                ctx.Z = (_m_tmp_56) == 0;
                ctx.R0 = _m_tmp_56;
            }
            Scheduler.Cycles += 4;

            goto L4;
            FUN_037FFE18_L2:
            Scheduler.Cycles += 10;

            // LSRS by 8 passes the accumulator's upper byte as the argument.
            ctx.R0 = Loads.Halfword(ctx.R4 + 8);
            {
                var _m_tmp_57 = ctx.R0 >> 8;
                ctx.N = unchecked((int)(_m_tmp_57)) < 0;
                ctx.Z = (_m_tmp_57) == 0;
                ctx.C = (ctx.R0 & (1 << 7)) != 0;
                ctx.R0 = _m_tmp_57;
            }
            Scheduler.Cycles += 4;

            // R14 is set to the L3 address with bit 0 set, so the callee returns into the multiply
            // step; an unwind that cannot resume here returns at once.
            ctx.R14 = 58719801;
            Recomp.PushActiveCall(58719800);
            Funcs.FUN_037FF328(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58719800)) return;
            L3:
            Scheduler.Cycles += 12;

            ctx.R1 = Memory.Read8(ctx.R4 + 2);
            ctx.R2 = Memory.Read8(ctx.R4 + 3);
            // The multiply cost depends on the multiplier value, so it is charged before each
            // product.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            {
                var _m_tmp_58 = ctx.R1 * ctx.R0;
                ctx.R0 = _m_tmp_58;
            }
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            {
                var _m_tmp_59 = ctx.R2 * ctx.R0;
                ctx.R0 = _m_tmp_59;
                ctx.N = unchecked((int)(_m_tmp_59)) < 0;
                ctx.Z = (_m_tmp_59) == 0;
            }
            L4:
            uint _tmp_target_12;
            do {
            Scheduler.Cycles += 10;

                // Pops R4, then pops the saved R14 into R3 as the return target, restoring R13 to
                // its entry value.
                var _ctx_r13_old_0 = ctx.R13;
                var _ctx_r13_new_0 = _ctx_r13_old_0;
                ctx.R4 = Memory.Read32(_ctx_r13_new_0);
                ctx.R13 = unchecked(_ctx_r13_old_0 + 4);
                var _ctx_r13_1 = ctx.R13;
                var _ctx_r13_new_1 = _ctx_r13_1;
                ctx.R3 = Memory.Read32(_ctx_r13_new_1);
                ctx.R13 = unchecked(_ctx_r13_1 + 4);
                _tmp_target_12 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_target_12, (_tmp_target_12 & 1) != 0);
                // Label addresses re-enter their blocks, and any other address in this method's
                // 44-value window raises JumpError.
                if ((_tmp_target_12 & ~1u) == _return) break;
                if ((_tmp_target_12 & ~1u) == 58719780) goto FUN_037FFE18_L0;
                if ((_tmp_target_12 & ~1u) == 58719788) goto FUN_037FFE18_L1;
                if ((_tmp_target_12 & ~1u) == 58719792) goto FUN_037FFE18_L2;
                if ((_tmp_target_12 & ~1u) == 58719808) goto L4;
                if ((_tmp_target_12 & ~1u) - 58719770u < 44u) throw Recomp.JumpError("FUN_037FFE18", 58719812, _tmp_target_12);
                var _ra_nested_4 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp_target_12);
                Recomp.TailJump(ctx, _ra_nested_4, _return);
                break;
            } while (true);
            // Long-form CPSR C0-C7 write: merge Thumb bit (the return address bit 0 → CPSR bit 5).
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tmp_target_12 & 1u) << 5), 0xFF);
        }

    }
    #endregion
}
