/*
 * Runs five guest ARM7 Thumb routines on a shared RecompContext, using its registers and flags,
 * guest memory through Memory and Loads, and cycle counts in Scheduler. Each routine works on 16
 * per-index records spaced 16 bytes apart, reading a table base from a literal word. Each saves
 * its entry return address and may jump straight to a body label when a resume is pending. On exit
 * it branches as BX does: a matching return address returns, an in-body label resumes there, any
 * other in-body address throws JumpError, and any other address goes through IndirectJump and
 * TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores byte R1 at literal base plus R0. If a global word is non-negative, R1 is
            /// replaced by that word before R1 is also stored at a second base plus R0 * 16. If
            /// another global word is positive and bit R0 of a literal mask is set, it calls
            /// FUN_037FF1B4 and writes the result two bytes before that record. R4 and R5 are
            /// restored on exit, while R3 ends holding the return address.
            /// </summary>
            public static void FUN_037FF0B4(RecompContext ctx) {
                Recomp.NoteEntry(0x037FF0B4);
                // Return address with the Thumb bit cleared; the exit dispatch compares popped
                // targets against it to tell a normal return.
                uint _splRetAddr = ctx.R14 & ~1u;
                // A pending resume at one of the body labels jumps straight there, skipping the
                // prologue, so the epilogue pops whatever frame is already on the guest stack.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x037FF0C4)) goto _splResume0x037FF0C4;
                    if (Recomp.TakePendingResume(0x037FF0E4)) goto _splResume0x037FF0E4;
                    if (Recomp.TakePendingResume(0x037FF0E8)) goto _splResume0x037FF0E8;
                }
                // Cycles are charged per block, and HandleEvents runs once the count reaches
                // NextEvent, before the block touches memory.
                Scheduler.Cycles += 20L;
                Recomp.NoteBlock(ctx, 0x037FF0B4);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF0B4);
                {
                    // Pushes R3, R4, R5 and R14 as one 16-byte frame with the lowest register at
                    // the lowest address; SequentialSaving credits back cycles for the sequential
                    // transfer.
                    var _sp = ctx.R13;
                    var _addr = _sp - 16U;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4);
                    ctx.R13 = _sp - 16U;
                }
                // Stores only the low 8 bits of R1.
                ctx.R2 = Loads.Word(0x037FF0F0);
                Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R1);
                ctx.R2 = Loads.Word(0x037FF0F4);
                // Double load: the literal holds a pointer, and R2 becomes the word it points at.
                ctx.R2 = Loads.Word(ctx.R2);
                {
                    var _res = ctx.R2;
                    var _op2 = (uint)0;
                    var _result = _res - _op2;
                    ctx.N = ((int)_result) < 0;
                    // With a zero operand V is always false, so N ^ V is just bit 31 of R2. For
                    // example, R2 = 0xFFFFFFFF keeps the caller's R1, while R2 = 5 replaces R1
                    // with 5.
                    ctx.V = ((int)((_res ^ _op2) & (_res ^ _result))) < 0;
                    if (ctx.N ^ ctx.V) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 2;
                        ctx.R1 = ctx.R2;
                    }
                }
                // Resume target, also reached when the exit dispatch pops this address.
                _splResume0x037FF0C4:
                Scheduler.Cycles += 20L;
                ctx.R4 = Loads.Word(0x037FF0F8);
                // R5 = R0 * 16 is the record offset, so index 3 gives 0x30. R4 keeps the literal
                // base for the final store.
                ctx.R5 = ctx.R0 << 4;
                ctx.R2 = Loads.Word(0x037FF0FC);
                Memory.Write8(ctx.R5 + ctx.R4, (byte)ctx.R1);
                ctx.R2 = Loads.Word(ctx.R2);
                {
                    var _res = ctx.R2;
                    var _op2 = (uint)0;
                    var _result = _res - _op2;
                    ctx.N = ((int)_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _res >= _op2;
                    ctx.V = ((int)((_res ^ _op2) & (_res ^ _result))) < 0;
                    // A signed R2 <= 0 skips the mask test and the call and goes straight to the
                    // epilogue; for example, R2 = 0 or R2 = 0x80000000.
                    if (ctx.Z || (ctx.N ^ ctx.V)) {
                        Scheduler.Cycles += 4;
                        goto _splResume0x037FF0E8;
                    }
                    Scheduler.Cycles += 14;
                }
                ctx.R3 = 1;
                ctx.R2 = Loads.Word(0x037FF100);
                {
                    // R3 = 1 shifted left by the low byte of R0, so R0 = 5 gives 0x20. The carry
                    // is updated as a register-specified LSL does.
                    var _res = Shifter.LSL(ctx.R3, ctx.R0 & 0xFF);
                    ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R0 & 0xFF, ctx.C);
                    ctx.R3 = _res;
                }
                {
                    // AND test against the literal mask sets only N and Z; a clear bit for this
                    // index skips the call.
                    var _res = ctx.R2 & ctx.R3;
                    ctx.N = ((int)_res) < 0;
                    ctx.Z = _res == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _splResume0x037FF0E8;
                }
                Scheduler.Cycles += 12;
                ctx.R2 = Loads.Word(0x037FF104);
                // R0 becomes one byte from a second per-index table, where index i is at offset i
                // rather than i * 16. R1 still holds the byte stored above when the call is made.
                ctx.R0 = Memory.Read8(ctx.R2 + ctx.R0);
                Scheduler.Cycles += 4;
                // Return address 0x037FF0E4 with bit 0 set marks a Thumb return. PushActiveCall
                // and PopActiveCall bracket the call with this site's address.
                ctx.R14 = 0x037FF0E5;
                Recomp.PushActiveCall(0x037FF0E4);
                Funcs.FUN_037FF1B4(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the routine returns
                // immediately without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF0E4)) return;
                _splResume0x037FF0E4:
                Scheduler.Cycles += 4;

                {
                    // R1 = R4 - 2, so the store lands two bytes before record R0 of the R4 table.
                    // With base B and R0 = 3, the byte goes to B + 0x2E.
                    var _op1 = ctx.R4;
                    var _op2 = (uint)2;
                    var _result = _op1 - _op2;
                    ctx.N = ((int)_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _result))) < 0;
                    ctx.R1 = _result;
                }
                // Only the low byte of FUN_037FF1B4's R0 result is stored.
                Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R0);
                _splResume0x037FF0E8:
                uint _newTarget;
                // Epilogue: restores R3–R5 from the frame, then pops the saved R14 into R3 and
                // branches to it. The loop repeats if the target lands back on this label.
                do {
                    Scheduler.Cycles += 10L;
                    {
                        var _addr = ctx.R13;
                        ctx.R13 += 12U;
                        ctx.R3 = Memory.Read32(_addr);
                        ctx.R4 = Memory.Read32(_addr + 4U);
                        ctx.R5 = Memory.Read32(_addr + 8U);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 3);
                    }
                    ctx.R3 = Memory.Read32(ctx.R13);
                    ctx.R13 += 4U;
                    _newTarget = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                    // A target equal to the entry return address is a normal return; 0x037FF0C4
                    // resumes the body.
                    if ((_newTarget & ~1U) == _splRetAddr) goto _splReturn0x037FF0B4;
                    if ((_newTarget & ~1U) == 0x037FF0C4) goto _splResume0x037FF0C4;
                } while ((_newTarget & ~1U) == 0x037FF0E8);
                // Unsigned subtraction makes this a range check. Non-label targets from 0x037FF0B6
                // to 0x037FF0ED throw, while 0x037FF0B4 itself or anything lower wraps to a large
                // value and is jumped to.
                if ((_newTarget & ~1U) - 0x037FF0B6 < 56) {
                    throw Recomp.JumpError("FUN_037FF0B4", 0x037FF0EC, _newTarget);
                }
                // An address outside the body is followed with IndirectJump, and then TailJump
                // receives the current R14 and the entry return address.
                var _tailRetAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newTarget);
                Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                // Normal return: CPSR bit 5, the T bit, takes bit 0 of the popped target, as BX
                // selects Thumb or ARM state.
                _splReturn0x037FF0B4:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_newTarget & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns 1 in R0 when bit 0x80 is set in the byte at literal base + R0 * 16, and 0
            /// otherwise, with N and Z set from the result. For example, R0 = 2 reads base + 0x20.
            /// No frame is pushed, so it leaves through R14.
            /// </summary>
            public static void FUN_037FF108(RecompContext ctx) {
                Recomp.NoteEntry(0x037FF108);
                uint _splRetAddr = ctx.R14 & ~1u;
                // A pending resume at 0x037FF118 skips the test and lands on the return-0 block.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FF118)) {
                    Scheduler.Cycles += 16L;
                    Recomp.NoteBlock(ctx, 0x037FF108);
                    if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF108);
                    ctx.R1 = ctx.R0 << 4;
                    {
                        var _res = ctx.R0;
                        // C gets bit 28 of R0, the last bit shifted out by an LSLS #4.
                        ctx.C = (_res & 0x10000000) != 0;
                    }
                    ctx.R0 = Loads.Word(0x037FF11C);
                    ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
                    ctx.R0 = 0x80;
                    {
                        var _res = ctx.R0 & ctx.R1;
                        ctx.Z = _res == 0;
                    }
                    // Z set means bit 7 is clear, so control falls through to the shared return-0
                    // block below.
                    if (ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 4;
                        ctx.R0 = 1;
                        {
                            var _res = ctx.R0;
                            ctx.N = ((int)_res) < 0;
                            ctx.Z = _res == 0;
                        }
                        // Leaves through R14 as BX LR does: the entry return address returns,
                        // 0x037FF118 runs the return-0 block, other targets from 0x037FF10A to
                        // 0x037FF11B throw, and anything else is tail-jumped.
                        var _newTarget = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                        if ((_newTarget & ~1U) != _splRetAddr) {
                            if ((_newTarget & ~1U) == 0x037FF118) goto _splResume0x037FF118;
                            if ((_newTarget & ~1U) - 0x037FF10A < 18) {
                                throw Recomp.JumpError("FUN_037FF108", 0x037FF116, _newTarget);
                            }
                            var _tailRetAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, _newTarget);
                            Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
                        return;
                    }
                }
                _splResume0x037FF118:;
                // The loop repeats only when R14 points back at 0x037FF118.
                while (true) {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 0;
                    {
                        var _res = ctx.R0;
                        ctx.N = ((int)_res) < 0;
                        ctx.Z = _res == 0;
                    }
                    var _newTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                    if ((_newTarget & ~1U) != _splRetAddr) {
                        if ((_newTarget & ~1U) == 0x037FF118) continue;
                        if ((_newTarget & ~1U) - 0x037FF10A < 18) {
                            throw Recomp.JumpError("FUN_037FF108", 0x037FF11A, _newTarget);
                        }
                        var _tailRetAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, _newTarget);
                        Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Stores R0 to a global word, then sets the first byte of each of 16 records at the
            /// base loaded from 0x037FF15C. If R0 &gt;= 0, every record gets R0's low byte. If R0
            /// is negative, record i gets byte i of the table loaded from 0x037FF160.
            /// </summary>
            public static void FUN_037FF120(RecompContext ctx) {
                Recomp.NoteEntry(0x037FF120);
                uint _splRetAddr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x037FF132)) goto _splResume0x037FF132;
                    if (Recomp.TakePendingResume(0x037FF13E)) goto _splResume0x037FF13E;
                    if (Recomp.TakePendingResume(0x037FF144)) goto _splResume0x037FF144;
                    if (Recomp.TakePendingResume(0x037FF150)) goto _splResume0x037FF150;
                }
                Scheduler.Cycles += 12L;
                Recomp.NoteBlock(ctx, 0x037FF120);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF120);
                {
                    var _sp = ctx.R13;
                    var _addr = _sp - 8U;
                    Memory.Write32(_addr, ctx.R4);
                    Memory.Write32(_addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                    ctx.R13 = _sp - 8U;
                }
                ctx.R1 = Loads.Word(0x037FF158);
                {
                    var _res = ctx.R0;
                    var _op2 = (uint)0;
                    var _result = _res - _op2;
                    ctx.N = ((int)_result) < 0;
                    ctx.V = ((int)((_res ^ _op2) & (_res ^ _result))) < 0;
                    // The word store comes before the sign branch, so both paths record R0.
                    Memory.Write32(ctx.R1, ctx.R0);
                    // V is always false against zero, so this branches on bit 31 of R0. For
                    // example, R0 = 0xFFFFFFFF takes the table copy and R0 = 0x1234 takes the
                    // fill.
                    if (ctx.N ^ ctx.V) {
                        Scheduler.Cycles += 4;
                        goto _splResume0x037FF13E;
                    }
                    Scheduler.Cycles += 10;
                }
                // Shifting left and then right by 24 keeps only the low byte, so R0 = 0x1234 gives
                // R2 = 0x34.
                ctx.R0 = ctx.R0 << 24;
                ctx.R2 = ctx.R0 >> 24;
                ctx.R0 = Loads.Word(0x037FF15C);
                ctx.R3 = 0;
                _splResume0x037FF132:
                Scheduler.Cycles += 10L;
                Recomp.NoteBlock(ctx, 0x037FF132);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF132);
                // Fill loop with R3 running from 0 to 15: it writes R2 at base + R3 * 16, so the
                // 16 writes cover offsets 0x00 through 0xF0.
                ctx.R1 = ctx.R3 << 4;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                {
                    var _op1 = ctx.R3;
                    var _op2 = (uint)16;
                    var _result = _op1 - _op2;
                    ctx.N = ((int)_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _result))) < 0;
                    // A signed R3 < 16 loops again; R3 = 16 branches to the epilogue.
                    if (ctx.N ^ ctx.V) {
                        Scheduler.Cycles += 4;
                        goto _splResume0x037FF132;
                    }
                    Scheduler.Cycles += 2;
                }
                Scheduler.Cycles += 4;
                goto _splResume0x037FF150;
                _splResume0x037FF13E:
                Scheduler.Cycles += 10L;
                // Copy loop with R4 running from 0 to 15: byte R4 of the source table goes to base
                // + R4 * 16.
                ctx.R3 = Loads.Word(0x037FF160);
                ctx.R0 = Loads.Word(0x037FF15C);
                ctx.R4 = 0;
                _splResume0x037FF144:
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x037FF144);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF144);
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R4);
                ctx.R1 = ctx.R4 << 4;
                ctx.R4 = ctx.R4 + 1;
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                {
                    var _op1 = ctx.R4;
                    var _op2 = (uint)16;
                    var _result = _op1 - _op2;
                    ctx.N = ((int)_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _op1 >= _op2;
                    ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _result))) < 0;
                    if (ctx.N ^ ctx.V) {
                        Scheduler.Cycles += 4;
                        goto _splResume0x037FF144;
                    }
                }
                // Epilogue pops R4, then pops the saved R14 into R3 and dispatches on it; popped
                // body labels resume their blocks.
                _splResume0x037FF150:
                uint _newTarget;
                do {
                    Scheduler.Cycles += 10L;
                    {
                        var _addr = ctx.R13;
                        ctx.R13 += 4U;
                        ctx.R4 = Memory.Read32(_addr);
                        ctx.R13 += 4U;
                        ctx.R3 = Memory.Read32(_addr + 4U);
                    }
                    _newTarget = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                    if ((_newTarget & ~1U) == _splRetAddr) goto _splReturn0x037FF120;
                    if ((_newTarget & ~1U) == 0x037FF132) goto _splResume0x037FF132;
                    if ((_newTarget & ~1U) == 0x037FF13E) goto _splResume0x037FF13E;
                    if ((_newTarget & ~1U) == 0x037FF144) goto _splResume0x037FF144;
                } while ((_newTarget & ~1U) == 0x037FF150);
                // Non-label targets from 0x037FF122 to 0x037FF155 throw, while lower addresses
                // wrap and are tail-jumped.
                if ((_newTarget & ~1U) - 0x037FF122 < 52) {
                    throw Recomp.JumpError("FUN_037FF120", 0x037FF154, _newTarget);
                }
                var _tailRetAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newTarget);
                Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                _splReturn0x037FF120:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns in R0 the word Loads.Word reads at 0x04000400 + R0 * 16; for example, R0 = 2
            /// reads 0x04000420. N and Z reflect the shifted value, and the routine leaves through
            /// R14 without a frame.
            /// </summary>
            public static void static_1_037FF164(RecompContext ctx) {
                Recomp.NoteEntry(0x037FF164);
                uint _splRetAddr = ctx.R14 & ~1u;
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x037FF164);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF164);
                ctx.R1 = ctx.R0 << 4;
                {
                    var _res = ctx.R1;
                    ctx.N = ((int)_res) < 0;
                    ctx.Z = _res == 0;
                    // C takes bit 28 of the incoming R0, as an LSLS #4 would.
                    ctx.C = (ctx.R0 & 0x10000000) != 0;
                }
                ctx.R0 = 0x04000400;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                var _newTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                // Unless R14 is the entry return address, targets from 0x037FF166 to 0x037FF16F
                // throw and others are tail-jumped.
                if ((_newTarget & ~1U) != _splRetAddr) {
                    if ((_newTarget & ~1U) - 0x037FF166 < 10) {
                        throw Recomp.JumpError("static_1_037FF164", 0x037FF16A, _newTarget);
                    }
                    var _tailRetAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _newTarget);
                    Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R0 to a global word, then checks each index 0–15 against the mask loaded from
            /// 0x037FF1AC. For each set bit it calls FUN_037FF1B4 with R1 = byte at table + index *
            /// 16 and R0 = byte index of a second table. It writes the result's low byte at table +
            /// index * 16 − 2.
            /// </summary>
            public static void FUN_037FF170(RecompContext ctx) {
                Recomp.NoteEntry(0x037FF170);
                uint _splRetAddr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x037FF17E)) goto _splResume0x037FF17E;
                    if (Recomp.TakePendingResume(0x037FF196)) goto _splResume0x037FF196;
                    if (Recomp.TakePendingResume(0x037FF198)) goto _splResume0x037FF198;
                }
                Scheduler.Cycles += 18L;
                Recomp.NoteBlock(ctx, 0x037FF170);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF170);
                {
                    // Pushes R3–R7 and R14 as a 24-byte frame, so R4–R7 keep the loop state across
                    // the calls.
                    var _sp = ctx.R13;
                    var _addr = _sp - 24U;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4, ctx.R4);
                    Memory.Write32(_addr + 8, ctx.R5);
                    Memory.Write32(_addr + 12, ctx.R6);
                    Memory.Write32(_addr + 16, ctx.R7);
                    Memory.Write32(_addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6);
                    ctx.R13 = _sp - 24U;
                }
                ctx.R1 = Loads.Word(0x037FF1A4);
                // R4 is the loop index, R7 the constant 1 used to build bit masks, and R6 the
                // table base minus 2 used for the result store.
                ctx.R4 = 0;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = Loads.Word(0x037FF1A8);
                ctx.R7 = 1;
                ctx.R6 = ctx.R0 - 2;
                _splResume0x037FF17E:
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x037FF17E);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FF17E);
                {
                    // R1 = R7 + 0 copies 1 as an ADDS does, leaving C and V false.
                    var _op1 = ctx.R7;
                    var _op2 = (uint)0;
                    var _result = _op1 + _op2;
                    ctx.C = _result < _op1;
                    ctx.V = ((int)((_op1 ^ _result) & (_op2 ^ _result))) < 0;
                    ctx.R1 = _result;
                }
                ctx.R0 = Loads.Word(0x037FF1AC);
                // R1 = 1 << R4, so index 4 tests mask bit 0x10.
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFF);
                {
                    var _res = ctx.R0 & ctx.R1;
                    ctx.Z = _res == 0;
                }
                // A clear bit skips the call and goes to the increment.
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _splResume0x037FF198;
                }
                Scheduler.Cycles += 22;
                ctx.R0 = Loads.Word(0x037FF1A8);
                {
                    // R5 = R4 * 16 is the record offset, kept in a preserved register for the
                    // store after the call.
                    var _res = ctx.R4 << 4;
                    ctx.N = ((int)_res) < 0;
                    ctx.Z = _res == 0;
                    ctx.C = (ctx.R4 & 0x10000000) != 0;
                    ctx.R5 = _res;
                }
                ctx.R1 = Memory.Read8(ctx.R5 + ctx.R0);
                ctx.R0 = Loads.Word(0x037FF1B0);
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
                Scheduler.Cycles += 4;
                // Thumb return address 0x037FF196 with bit 0 set. If an unwind cannot resume here,
                // the routine returns without restoring R3–R7.
                ctx.R14 = 0x037FF197;
                Recomp.PushActiveCall(0x037FF196);
                Funcs.FUN_037FF1B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF196)) return;
                _splResume0x037FF196:
                Scheduler.Cycles += 2;
                // The result byte goes two bytes before the record, at base − 2 + R4 * 16.
                Memory.Write8(ctx.R5 + ctx.R6, (byte)ctx.R0);
                _splResume0x037FF198:
                uint _newTarget;
                // The increment and bound check sit inside the epilogue loop, so a popped target
                // of 0x037FF198 runs them again.
                do {
                    Scheduler.Cycles += 6L;
                    ctx.R4 = ctx.R4 + 1;
                    {
                        var _op1 = ctx.R4;
                        var _op2 = (uint)16;
                        var _result = _op1 - _op2;
                        ctx.N = ((int)_result) < 0;
                        ctx.Z = _result == 0;
                        ctx.C = _op1 >= _op2;
                        ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _result))) < 0;
                        // A signed R4 < 16 goes back to the loop head; at 16 the frame is popped.
                        if (ctx.N ^ ctx.V) {
                            Scheduler.Cycles += 4;
                            goto _splResume0x037FF17E;
                        }
                        Scheduler.Cycles += 10;
                    }
                    {
                        // Pops R3–R7 as 20 bytes, then pops the saved R14 into R3 as the branch
                        // target.
                        var _addr = ctx.R13;
                        ctx.R13 += 20U;
                        ctx.R3 = Memory.Read32(_addr);
                        ctx.R4 = Memory.Read32(_addr + 4U);
                        ctx.R5 = Memory.Read32(_addr + 8U);
                        ctx.R6 = Memory.Read32(_addr + 12U);
                        ctx.R7 = Memory.Read32(_addr + 16U);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 5);
                    }
                    ctx.R3 = Memory.Read32(ctx.R13);
                    ctx.R13 += 4U;
                    _newTarget = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_newTarget, (_newTarget & 1) != 0);
                    if ((_newTarget & ~1U) == _splRetAddr) goto _splReturn0x037FF170;
                    if ((_newTarget & ~1U) == 0x037FF17E) goto _splResume0x037FF17E;
                } while ((_newTarget & ~1U) == 0x037FF198);
                // Non-label targets from 0x037FF172 to 0x037FF1A3 throw; other targets are
                // tail-jumped.
                if ((_newTarget & ~1U) - 0x037FF172 < 50) {
                    throw Recomp.JumpError("FUN_037FF170", 0x037FF1A2, _newTarget);
                }
                var _tailRetAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newTarget);
                Recomp.TailJump(ctx, _tailRetAddr, _splRetAddr);
                _splReturn0x037FF170:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_newTarget & 0x1) << 5), 0xFF);
            }

        }
    }
}
