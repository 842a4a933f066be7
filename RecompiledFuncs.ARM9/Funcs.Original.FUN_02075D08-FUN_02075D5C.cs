/*
 * Five ARM9 routines translated to C# that work on a shared RecompContext of registers and flags
 * and add to Scheduler.Cycles as they run. FUN_02075D08 reads a signed word at offset 12 of the
 * structure R0 points to. If that word is positive, it takes the byte at offset 2, multiplies it
 * by four and returns the word at that offset from the fixed base 0x020EF850; otherwise it returns
 * 0. FUN_02075D20, FUN_02075D34, FUN_02075D48 and FUN_02075D5C each save R3 and R14 on the
 * emulated stack, call Funcs.FUN_02075D08, and return 1 in R0 when the R0 it leaves equals 1, 2, 3
 * or 4 respectively, else 0. Each routine ends by dispatching on its return address: the caller's
 * address returns, a known label inside the routine jumps there, any other address inside the
 * routine throws, and anything else goes to Recomp.IndirectJump and Recomp.TailJump.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Returns in R0 either 0 or a word from a table, chosen by the word at R0+12. Example:
            /// if that word is 7 and the byte at R0+2 is 3, R1 becomes 12 and R0 becomes the word
            /// at 0x020EF850+12. If the word is 0 or negative, R0 becomes 0. R0 must point to
            /// readable memory for both loads, and R1 and the NZCV flags are overwritten on every
            /// path.
            /// </summary>
            public static void FUN_02075D08(RecompContext ctx) {
                Recomp.NoteEntry(34_037_000);
                { // HLE FIX, force Thumb bit to 0
                    // Captured before any instruction runs, so the final dispatch can tell a plain
                    // return from other jumps. Bit 0 is masked off because it only marks a Thumb
                    // address, so 34_037_031 and 34_037_030 compare equal.
                    var _hleOriginalReturn = ctx.R14 & ~1U;
                    // Resume?
                    if (Recomp.HasPendingResume && Recomp.TakePendingResume(34_037_010)) goto L_0206B5A3;
                    // entry
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_036_992U, 3, true);
                    Recomp.NoteBlock(ctx, 34_037_000);
                    // Pending events are handled only once the cycle count has reached the next
                    // scheduled event, and this happens before the body's loads run.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_037_000);
                    // R0 is not touched here, because the positive path reads the byte at R0+2
                    // through the same pointer, so R0 must still hold it when the branch is taken.
                    ctx.R1 = Loads.Word(ctx.R0 + 12U);
                    { // CMP r1, #0
                        // Emulates CMP against zero, so only the flags change. With op fixed at 0,
                        // C always comes out true and V always false, so the later test reduces to
                        // Z false and N false.
                        var Rd = ctx.R1;
                        var op = (uint)0U;
                        var res = Rd - op;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (Rd & 0xFFFFFFFF) >= (op & 0xFFFFFFFF);
                        ctx.V = (int)((Rd ^ op) & (Rd ^ res)) < 0;
                    }
                    // Signed greater-than test (Z clear and N equal to V). Example: R1 = 5 gives N
                    // = Z = V = false and takes the branch. R1 = 0 sets Z and R1 = 0xFFFFFFFF sets
                    // N, so both fall to the return-0 path.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34_037_010, true);
                    } else {
                        // The not-greater path charges fetches for two more instructions, sets R0
                        // to 0 with N and Z updated, and returns through R14.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34_036_992U, 2, true);
                        { // MOVS r0, #0
                            var imm = (uint)(int)0U;
                            var result = imm;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                        }
                        // Nothing was pushed on this path, so the return address is read straight
                        // from R14.
                        var branchTarget = ctx.R14; // branch r14 // ARM Return // HLE Jump
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            // Dispatch on the even part of the target. The first case is the
                            // normal return: nothing is done here, and the method falls through to
                            // the CPSR fix-up and returns.
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                            } else if ((branchTarget & ~1U) == 34_037_010U) {
                                // A target equal to this routine's own label goes on to the table
                                // lookup instead of returning.
                                goto L_0206B5A3;
                            } else if ((branchTarget & ~1U) - 34_037_002U < 22U) {
                                // Unsigned wrap turns the subtraction into a range check. Targets
                                // from 34_037_002 to 34_037_023 inclusive lie inside this routine
                                // but are not a known label, so they raise an error. A target
                                // below 34_037_002 wraps to a huge value and fails the test.
                                throw Recomp.JumpError("FUN_02075D08", 34_037_008, branchTarget);
                            } else {
                                // Any other target leaves the routine: it is handed to
                                // Recomp.IndirectJump, then Recomp.TailJump gets the current R14
                                // and the original return address.
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                            // Copies bit 0 of R14 into CPSR bit 5 (mask 0x20) and leaves all other
                            // bits as they were. For example, R14 = 34_037_031 sets bit 5, and an
                            // even R14 clears it.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                        }
                        return;
                    }
                    // Reached by the taken branch, by a pending resume at 34_037_010, or by the
                    // dispatch above. The loop exists only so that a jump back to this label can
                    // be written as a continue.
                    L_0206B5A3:
                    while (true) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34_036_992U, 5, true);
                        // R0 still holds the pointer from entry. It is replaced by the
                        // zero-extended byte at R0+2, so the value lies between 0 and 255.
                        ctx.R0 = Memory.Read8(ctx.R0 + 2U);
                        { // LSLS r1, r0, #2
                            // The carry out of a left shift by 2 is bit 30 of the source. Because
                            // R0 is a byte here, bit 30 is clear, so C always ends false and N is
                            // always false too. Z is set only when the byte is 0.
                            ctx.C = (ctx.R0 & 0x40000000U) != 0U;
                            ctx.R1 = ctx.R0 << 2;
                            var result = ctx.R1;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                        }
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34_037_020U);
                        // Fixed base for the lookup. R1 = byte*4 selects a word, so byte values 0
                        // to 255 reach offsets 0 to 1020 from the base. Example: byte 3 gives R1 =
                        // 12 and reads the word at 0x020EF850+12.
                        ctx.R0 = 0x020EF850U;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                        var branchTarget = ctx.R14; // branch r14 // Jump From Thumb
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            // A normal return leaves the loop and goes on to the CPSR fix-up.
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                                break;
                            } else if ((branchTarget & ~1U) == 34_037_010U) {
                                // A return target equal to this label repeats the lookup with the
                                // current R0, which now holds the table word rather than the
                                // original pointer.
                                continue; // INTERNAL JUMP
                            } else if ((branchTarget & ~1U) - 34_037_002U < 22U) {
                                // Same in-routine range check as the first return, reported with
                                // the address of this second return.
                                throw Recomp.JumpError("FUN_02075D08", 34_037_018, branchTarget);
                            } else {
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        // Reached after the indirect and tail jump calls come back. The loop makes
                        // a single pass unless the continue above sends it round again.
                        break;
                    }
                    { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                    }
                }
            }
            
            /// <summary>
            /// Calls Funcs.FUN_02075D08 with the current R0 and returns 1 in R0 if that call leaves
            /// exactly 1 there, otherwise 0. R3 and the return address are saved on the emulated
            /// stack across the call and popped at the end. Example: a result of 1 becomes 0 after
            /// SUBS, sets Z and returns 1. A result of 2 becomes 1, clears Z and returns 0.
            /// </summary>
            public static void FUN_02075D20(RecompContext ctx) {
                Recomp.NoteEntry(34_037_024);
                { // HLE FIX, force Thumb bit to 0
                    var _hleOriginalReturn = ctx.R14 & ~1U;
                    // Declared outside the branches because both the match return and the return-0
                    // tail assign it, and the CPSR fix-up at the end reads it.
                    uint branchTarget;
                    // Resume?
                    if (Recomp.HasPendingResume) {
                        // Each resume address maps to one label: 34_037_030 is the instruction
                        // after the call and 34_037_038 is the return-0 tail. If neither is taken,
                        // the method starts from the top.
                        if (Recomp.TakePendingResume(34_037_030)) goto L_0206B5D7;
                        if (Recomp.TakePendingResume(34_037_038)) goto L_0206B603;
                    }
                    // entry
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_024U, 3, true);
                    Recomp.NoteBlock(ctx, 34_037_024);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_037_024);
                    { // PUSH {r3, r14}
                        // Emulated PUSH {r3, r14}. R3 goes to SP-8 and R14 to SP-4, the lower
                        // register at the lower address, then SP drops by 8. Example: SP = 0x1000
                        // stores at 0xFF8 and 0xFFC and leaves SP = 0xFF8.
                        var sp = ctx.R13;
                        var spa = sp - 8U;
                        { 
                            var value = ctx.R3;
                            Memory.Write32(spa, value);
                        }
                        { 
                            var value = ctx.R14;
                            Memory.Write32(spa + 4U, value);
                        }
                        // The amount SequentialSaving returns for two accesses starting at spa is
                        // taken off the cycle count. Its last argument is true here for the stores
                        // and false in the POPs below.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, true);
                        ctx.R13 = sp - 8U;
                    }
                    // Charges the branch to the callee's address before the call is made.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_037_000, true);
                    // Return address for the callee. Bit 0 is set, so the callee's masked
                    // comparison matches 34_037_030, the label right after the call.
                    ctx.R14 = 34_037_031U;
                    // The call is recorded with resume address 34_037_030, the same value
                    // TakePendingResume and TryResumeAt use, and the record is removed by
                    // PopActiveCall once the call comes back.
                    Recomp.PushActiveCall(34_037_030U);
                    Funcs.FUN_02075D08(ctx);
                    Recomp.PopActiveCall();
                    // When Recomp reports unwinding and TryResumeAt(34_037_030) returns false, the
                    // rest of the body is skipped and the pushed R3 and R14 stay on the emulated
                    // stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_037_030)) return;
                    // Resume point after the call; R0 holds the callee's result here.
                    L_0206B5D7:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_024U, 2, true);
                    { // SUBS r0, r0, #1
                        // SUBS r0, r0, #1 turns an equality test into a zero test. R0 becomes the
                        // result minus 1, and Z is set only when the result was 1. Example: a
                        // result of 0 gives 0xFFFFFFFF with C false.
                        var Rd = ctx.R0;
                        var op = (uint)1U;
                        var result = Rd - op;
                        ctx.Z = result == 0;
                        ctx.C = (Rd & 0xFFFFFFFF) >= (op & 0xFFFFFFFF);
                        ctx.V = (int)((Rd ^ op) & (Rd ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    // Any result other than 1 clears Z, charges the branch, and falls past the
                    // else block to the return-0 label.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34_037_038, true);
                    } else {
                        // The match path charges one extra cycle plus two instruction fetches,
                        // then sets R0 to 1 and updates N and Z.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_024U, 2, true);
                        { // MOVS r0, #1
                            var imm = (uint)(int)1U;
                            var result = imm;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                        }
                        uint pc;
                        { // POP {r3, r14}
                            // Emulated POP: the word at SP goes back to R3, the word at SP+4 is
                            // read into the local pc rather than R14, and SP rises by 8. R14
                            // itself is left unchanged.
                            var sp = ctx.R13;
                            var spa = sp;
                            { var value = Memory.Read32(spa); ctx.R3 = value; }
                            { var value = Memory.Read32(spa + 4U); pc = value; }
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                            ctx.R13 = sp + 8U;
                        }
                        // The popped word is the R14 value pushed at entry. When that stack slot
                        // is unchanged, its even part equals _hleOriginalReturn and the method
                        // returns normally.
                        branchTarget = pc; // branch r14 // Jump From Thumb
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                            } else if ((branchTarget & ~1U) == 34_037_038U) {
                                // A saved return address pointing at this routine's return-0 label
                                // sends control there instead.
                                goto L_0206B603;
                            } else if ((branchTarget & ~1U) - 34_037_026U < 16U) {
                                // Targets from 34_037_026 to 34_037_041 that are not the label
                                // above fall inside this routine and raise a jump error. Because
                                // the subtraction is unsigned, lower targets wrap and fail the
                                // test.
                                throw Recomp.JumpError("FUN_02075D20", 34_037_036, branchTarget);
                            } else {
                                // _hleTarget is taken from R14 as it stands now, not from the
                                // popped target.
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                            // Bit 0 of the popped target sets CPSR bit 5 here, rather than R14 as
                            // in FUN_02075D08, because this return address came from the stack.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                        }
                        return;
                    }
                    // Return-0 tail, entered after a non-1 result, from a resume at 34_037_038, or
                    // by the dispatch above. It does its own POP, separate from the one on the
                    // match path.
                    L_0206B603:
                    while (true) {
                    // The extra cycle and two fetches are the same sum as on the match path.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_024U, 2, true);
                    { // MOVS r0, #0
                        var imm = (uint)(int)0U;
                        var result = imm;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    uint pc;
                    { // POP {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp;
                        { var value = Memory.Read32(spa); ctx.R3 = value; }
                        { var value = Memory.Read32(spa + 4U); pc = value; }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                        ctx.R13 = sp + 8U;
                    }
                    branchTarget = pc; // branch r14 // Jump From Thumb
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                        // Same dispatch as on the match path. A target equal to this label runs
                        // the tail again, which sets R0 to 0 and pops another 8 bytes.
                        if ((branchTarget & ~1U) == _hleOriginalReturn) {
                            // Return from previous HLE function call
                            break;
                        } else if ((branchTarget & ~1U) == 34_037_038U) {
                            continue; // INTERNAL JUMP
                        } else if ((branchTarget & ~1U) - 34_037_026U < 16U) {
                            // Same range check, reported with the address of this second return.
                            throw Recomp.JumpError("FUN_02075D20", 34_037_040, branchTarget);
                        } else {
                            uint _hleTarget = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                        }
                    }
                    // Reached only after the indirect and tail jump calls come back.
                    break;
                    }
                    { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                    }
                }
            }
            
            /// <summary>
            /// Same shape as FUN_02075D20, but tests the result of Funcs.FUN_02075D08 against 2.
            /// SUBS r0, r0, #2 leaves 0 only for a result of 2, which gives R0 = 1; any other
            /// result gives R0 = 0. Its resume points are 34_037_050 after the call and 34_037_058
            /// at the return-0 tail.
            /// </summary>
            public static void FUN_02075D34(RecompContext ctx) {
                Recomp.NoteEntry(34_037_044);
                { // HLE FIX, force Thumb bit to 0
                    var _hleOriginalReturn = ctx.R14 & ~1U;
                    uint branchTarget;
                    // Resume?
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(34_037_050)) goto L_0206B631;
                        if (Recomp.TakePendingResume(34_037_058)) goto L_0206B65D;
                    }
                    // entry
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_024U, 3, true);
                    Recomp.NoteBlock(ctx, 34_037_044);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_037_044);
                    { // PUSH {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp - 8U;
                        { 
                            var value = ctx.R3;
                            Memory.Write32(spa, value);
                        }
                        { 
                            var value = ctx.R14;
                            Memory.Write32(spa + 4U, value);
                        }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, true);
                        ctx.R13 = sp - 8U;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_037_000, true);
                    // Bit 0 is set as in the other callers; the masked value 34_037_050 matches
                    // the resume address given to PushActiveCall and TryResumeAt.
                    ctx.R14 = 34_037_051U;
                    Recomp.PushActiveCall(34_037_050U);
                    Funcs.FUN_02075D08(ctx);
                    Recomp.PopActiveCall();
                    // As in FUN_02075D20, a failed resume while unwinding returns with the pushed
                    // words still on the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_037_050)) return;
                    L_0206B631:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_024U, 2, true);
                    { // SUBS r0, r0, #2
                        // Example: a result of 2 gives 0 and sets Z. A result of 0 gives
                        // 0xFFFFFFFE, clears Z and leaves C false, since 0 is less than 2.
                        var Rd = ctx.R0;
                        var op = (uint)2U;
                        var result = Rd - op;
                        ctx.Z = result == 0;
                        ctx.C = (Rd & 0xFFFFFFFF) >= (op & 0xFFFFFFFF);
                        ctx.V = (int)((Rd ^ op) & (Rd ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    // A non-zero difference falls through to the return-0 label after charging the
                    // branch.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34_037_058, true);
                    } else {
                        // The match path's fetches are split across two bases 32 apart: one
                        // instruction is charged against 34_037_024 and one against 34_037_056,
                        // plus the extra cycle.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_024U, 1, true) + CPUTiming.FetchCycles(34_037_056U, 1, true);
                        { // MOVS r0, #1
                            var imm = (uint)(int)1U;
                            var result = imm;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                        }
                        uint pc;
                        { // POP {r3, r14}
                            var sp = ctx.R13;
                            var spa = sp;
                            { var value = Memory.Read32(spa); ctx.R3 = value; }
                            { var value = Memory.Read32(spa + 4U); pc = value; }
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                            ctx.R13 = sp + 8U;
                        }
                        // As in FUN_02075D20, the popped word is the R14 pushed at entry, and its
                        // even part is compared with _hleOriginalReturn.
                        branchTarget = pc; // branch r14 // Jump From Thumb
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                            } else if ((branchTarget & ~1U) == 34_037_058U) {
                                goto L_0206B65D;
                            } else if ((branchTarget & ~1U) - 34_037_046U < 16U) {
                                // The in-routine error range here is 34_037_046 to 34_037_061.
                                throw Recomp.JumpError("FUN_02075D34", 34_037_056, branchTarget);
                            } else {
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                        }
                        return;
                    }
                    L_0206B65D:
                    while (true) {
                    // Unlike the match path, the tail charges both fetches against base
                    // 34_037_056.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_056U, 2, true);
                    { // MOVS r0, #0
                        var imm = (uint)(int)0U;
                        var result = imm;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    uint pc;
                    { // POP {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp;
                        { var value = Memory.Read32(spa); ctx.R3 = value; }
                        { var value = Memory.Read32(spa + 4U); pc = value; }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                        ctx.R13 = sp + 8U;
                    }
                    branchTarget = pc; // branch r14 // Jump From Thumb
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                        if ((branchTarget & ~1U) == _hleOriginalReturn) {
                            // Return from previous HLE function call
                            break;
                        } else if ((branchTarget & ~1U) == 34_037_058U) {
                            // A saved return address equal to this label runs the tail again and
                            // pops another 8 bytes.
                            continue; // INTERNAL JUMP
                        } else if ((branchTarget & ~1U) - 34_037_046U < 16U) {
                            // Same range check, reported with the address of the tail's return.
                            throw Recomp.JumpError("FUN_02075D34", 34_037_060, branchTarget);
                        } else {
                            uint _hleTarget = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                        }
                    }
                    break;
                    }
                    { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                    }
                }
            }
            
            /// <summary>
            /// Same shape again, with 3 as the tested result: a result of 3 returns 1 and anything
            /// else returns 0. Its resume points are 34_037_070 and 34_037_078, and its in-routine
            /// error range is 34_037_066 to 34_037_081.
            /// </summary>
            public static void FUN_02075D48(RecompContext ctx) {
                Recomp.NoteEntry(34_037_064);
                { // HLE FIX, force Thumb bit to 0
                    var _hleOriginalReturn = ctx.R14 & ~1U;
                    uint branchTarget;
                    // Resume?
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(34_037_070)) goto L_0206B68B;
                        if (Recomp.TakePendingResume(34_037_078)) goto L_0206B6B7;
                    }
                    // entry
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_056U, 3, true);
                    Recomp.NoteBlock(ctx, 34_037_064);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_037_064);
                    { // PUSH {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp - 8U;
                        { 
                            var value = ctx.R3;
                            Memory.Write32(spa, value);
                        }
                        { 
                            var value = ctx.R14;
                            Memory.Write32(spa + 4U, value);
                        }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, true);
                        ctx.R13 = sp - 8U;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_037_000, true);
                    // The masked return address 34_037_070 is the label after the call and the
                    // resume address below.
                    ctx.R14 = 34_037_071U;
                    Recomp.PushActiveCall(34_037_070U);
                    Funcs.FUN_02075D08(ctx);
                    Recomp.PopActiveCall();
                    // Skips the comparison and both pops when unwinding cannot resume at
                    // 34_037_070.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_037_070)) return;
                    L_0206B68B:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_056U, 2, true);
                    { // SUBS r0, r0, #3
                        // Example: a result of 3 gives 0 and sets Z, a result of 5 gives 2 and
                        // clears Z, and a result of 0 gives 0xFFFFFFFD.
                        var Rd = ctx.R0;
                        var op = (uint)3U;
                        var result = Rd - op;
                        ctx.Z = result == 0;
                        ctx.C = (Rd & 0xFFFFFFFF) >= (op & 0xFFFFFFFF);
                        ctx.V = (int)((Rd ^ op) & (Rd ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34_037_078, true);
                    } else {
                        // The match path charges one extra cycle plus two fetches against base
                        // 34_037_056 before setting R0 to 1.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_056U, 2, true);
                        { // MOVS r0, #1
                            var imm = (uint)(int)1U;
                            var result = imm;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                        }
                        uint pc;
                        { // POP {r3, r14}
                            var sp = ctx.R13;
                            var spa = sp;
                            { var value = Memory.Read32(spa); ctx.R3 = value; }
                            { var value = Memory.Read32(spa + 4U); pc = value; }
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                            ctx.R13 = sp + 8U;
                        }
                        // Dispatches on the popped return address; the R14 register is not
                        // reloaded.
                        branchTarget = pc; // branch r14 // Jump From Thumb
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                            } else if ((branchTarget & ~1U) == 34_037_078U) {
                                goto L_0206B6B7;
                            } else if ((branchTarget & ~1U) - 34_037_066U < 16U) {
                                // Reported with the address of the match-path return.
                                throw Recomp.JumpError("FUN_02075D48", 34_037_076, branchTarget);
                            } else {
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                            // CPSR bit 5 follows bit 0 of the popped target.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                        }
                        return;
                    }
                    // Return-0 tail, reached on a non-zero difference, a resume at 34_037_078, or
                    // a dispatch to that label.
                    L_0206B6B7:
                    while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_056U, 2, true);
                    { // MOVS r0, #0
                        var imm = (uint)(int)0U;
                        var result = imm;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    uint pc;
                    { // POP {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp;
                        { var value = Memory.Read32(spa); ctx.R3 = value; }
                        { var value = Memory.Read32(spa + 4U); pc = value; }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                        ctx.R13 = sp + 8U;
                    }
                    branchTarget = pc; // branch r14 // Jump From Thumb
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                        if ((branchTarget & ~1U) == _hleOriginalReturn) {
                            // Return from previous HLE function call
                            break;
                        } else if ((branchTarget & ~1U) == 34_037_078U) {
                            // Repeats the tail, which sets R0 to 0 again and pops a further 8
                            // bytes.
                            continue; // INTERNAL JUMP
                        } else if ((branchTarget & ~1U) - 34_037_066U < 16U) {
                            // Reported with the address of the tail's return.
                            throw Recomp.JumpError("FUN_02075D48", 34_037_080, branchTarget);
                        } else {
                            uint _hleTarget = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                        }
                    }
                    break;
                    }
                    { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                    }
                }
            }
            
            /// <summary>
            /// Same shape, with 4 as the tested result. Its resume points are 34_037_090 and
            /// 34_037_098, and its in-routine error range is 34_037_086 to 34_037_101.
            /// </summary>
            public static void FUN_02075D5C(RecompContext ctx) {
                Recomp.NoteEntry(34_037_084);
                { // HLE FIX, force Thumb bit to 0
                    var _hleOriginalReturn = ctx.R14 & ~1U;
                    uint branchTarget;
                    // Resume?
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(34_037_090)) goto L_0206B6E5;
                        if (Recomp.TakePendingResume(34_037_098)) goto L_0206B711;
                    }
                    // entry
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_056U, 2, true) + CPUTiming.FetchCycles(34_037_088U, 1, true);
                    // The statement above charges the three entry instructions as two against base
                    // 34_037_056 and one against 34_037_088, the next base 32 higher, because the
                    // routine starts 4 bytes below 34_037_088.
                    Recomp.NoteBlock(ctx, 34_037_084);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34_037_084);
                    { // PUSH {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp - 8U;
                        { 
                            var value = ctx.R3;
                            Memory.Write32(spa, value);
                        }
                        { 
                            var value = ctx.R14;
                            Memory.Write32(spa + 4U, value);
                        }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, true);
                        ctx.R13 = sp - 8U;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(34_037_000, true);
                    // Bit 0 marks Thumb; the masked value 34_037_090 matches the resume label
                    // after the call.
                    ctx.R14 = 34_037_091U;
                    Recomp.PushActiveCall(34_037_090U);
                    Funcs.FUN_02075D08(ctx);
                    Recomp.PopActiveCall();
                    // Skips the rest, leaving the stack pushed, when unwinding cannot resume at
                    // 34_037_090.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34_037_090)) return;
                    L_0206B6E5:
                    Scheduler.Cycles += CPUTiming.FetchCycles(34_037_088U, 2, true);
                    { // SUBS r0, r0, #4
                        // Example: a result of 4 gives 0 and returns 1. A result of 1 gives
                        // 0xFFFFFFFD and returns 0.
                        var Rd = ctx.R0;
                        var op = (uint)4U;
                        var result = Rd - op;
                        ctx.Z = result == 0;
                        ctx.C = (Rd & 0xFFFFFFFF) >= (op & 0xFFFFFFFF);
                        ctx.V = (int)((Rd ^ op) & (Rd ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34_037_098, true);
                    } else {
                        // Match path: one extra cycle plus two fetches against base 34_037_088,
                        // then R0 is set to 1.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_088U, 2, true);
                        { // MOVS r0, #1
                            var imm = (uint)(int)1U;
                            var result = imm;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                        }
                        uint pc;
                        { // POP {r3, r14}
                            var sp = ctx.R13;
                            var spa = sp;
                            { var value = Memory.Read32(spa); ctx.R3 = value; }
                            { var value = Memory.Read32(spa + 4U); pc = value; }
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                            ctx.R13 = sp + 8U;
                        }
                        // The popped word, saved from R14 at entry, decides where control goes.
                        branchTarget = pc; // branch r14 // Jump From Thumb
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                            if ((branchTarget & ~1U) == _hleOriginalReturn) {
                                // Return from previous HLE function call
                            } else if ((branchTarget & ~1U) == 34_037_098U) {
                                // A return address equal to the tail label sends the match path on
                                // to the tail, which pops again.
                                goto L_0206B711;
                            } else if ((branchTarget & ~1U) - 34_037_086U < 16U) {
                                // Reported with the address of the match-path return.
                                throw Recomp.JumpError("FUN_02075D5C", 34_037_096, branchTarget);
                            } else {
                                uint _hleTarget = ctx.R14;
                                Recomp.IndirectJump(ctx, branchTarget);
                                Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                            }
                        }
                        { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                        }
                        return;
                    }
                    L_0206B711:
                    while (true) {
                    // Tail cost is charged against base 34_037_088, the same as on the match path.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34_037_088U, 2, true);
                    { // MOVS r0, #0
                        var imm = (uint)(int)0U;
                        var result = imm;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    uint pc;
                    { // POP {r3, r14}
                        var sp = ctx.R13;
                        var spa = sp;
                        { var value = Memory.Read32(spa); ctx.R3 = value; }
                        { var value = Memory.Read32(spa + 4U); pc = value; }
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 2, false);
                        ctx.R13 = sp + 8U;
                    }
                    branchTarget = pc; // branch r14 // Jump From Thumb
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1U) != 0);
                        if ((branchTarget & ~1U) == _hleOriginalReturn) {
                            // Return from previous HLE function call
                            break;
                        } else if ((branchTarget & ~1U) == 34_037_098U) {
                            // A saved return address equal to this label runs the return-0 tail
                            // again, popping a further 8 bytes.
                            continue; // INTERNAL JUMP
                        } else if ((branchTarget & ~1U) - 34_037_086U < 16U) {
                            // Reported with the address of the tail's return.
                            throw Recomp.JumpError("FUN_02075D5C", 34_037_100, branchTarget);
                        } else {
                            uint _hleTarget = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, _hleTarget, _hleOriginalReturn);
                        }
                    }
                    // Ends the single pass; only the continue above repeats it.
                    break;
                    }
                    { // Safety: restore CPSR T-bit to original, prevent stale Thumb-4V
                        // The final CPSR bit 5 follows bit 0 of the target dispatched last.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((branchTarget & 1U) << 5), 0xFF);
                    }
                }
            }
        }
    }
}
