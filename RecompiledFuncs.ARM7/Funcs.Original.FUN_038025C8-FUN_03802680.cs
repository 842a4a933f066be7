/*
 * Seven routines of ARM7 guest code run against a RecompContext. Each charges Scheduler.Cycles per
 * block and, at block starts, calls HandleEvents once Cycles reaches NextEvent. FUN_038025C8 pops
 * R4-R6 and a return target from the stack. The two static_1 routines and FUN_0380263C write
 * halfwords and busy-wait until bit 0x80 of a polled halfword clears; FUN_03802680 runs three such
 * exchanges and stores a byte at the pointer in R0, which FUN_038025D0 and FUN_038025EC point at a
 * stack slot before testing its bits to return 0 or 1. Every routine compares its jump target with
 * the LR captured at entry, re-enters its own labels where it has them, throws for other targets
 * inside itself, or hands off through IndirectJump and TailJump, while TakePendingResume and
 * TryResumeAt let a run re-enter at a marked address.
 */
using LibRecomp;
using NTRModern.ARM7;
using ARM = LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Pops R4, R5 and R6 from three consecutive words at SP, then pops one more word into
            /// R3 and returns through it, leaving SP 16 bytes higher. It offers no resume labels,
            /// so it always starts from the top.
            /// </summary>
            public static void FUN_038025C8(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x38025c8);
                // Bit 0 of LR is cleared so the address compares equal to a popped target whatever
                // its state bit is.
                uint return_address = ctx.R14 & ~1u;
                // The block's fixed cost is charged first; the load below then gives back whatever
                // SequentialSaving reports for three consecutive words at SP.
                Scheduler.Cycles += 10;
                ARM.Recomp.NoteBlock(ctx, 0x38025c8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x38025c8);
                uint _v0 = ctx.R13;
                uint _1 = _v0;
                ctx.R4 = Read32(_1);
                ctx.R5 = Read32(_1 + 4);
                ctx.R6 = Read32(_1 + 8);
                Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_1, 3);
                ctx.R13 = _v0 + 0xc;
                uint _v0_2 = ctx.R13;
                uint _2 = _v0_2;
                ctx.R3 = Read32(_2);
                ctx.R13 = _v0_2 + 0x4;
                uint _v0_3 = ctx.R3;
                Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_v0_3, (_v0_3 & 1) != 0);
                // A target equal to the entry LR is the normal return and goes straight to the
                // state-bit update.
                if ((_v0_3 & ~1u) != return_address) {
                    // Unsigned subtraction turns this into a range test: targets 0x38025ca to
                    // 0x38025cd fall inside this routine, where no label exists, so they throw; a
                    // lower target such as 0x38025c0 wraps to 0xFFFFFFF6 and takes the indirect
                    // path.
                    if ((_v0_3 & ~1u) - 0x38025ca <= 0x3) {
                        throw ARM.Recomp.JumpError("FUN_038025C8", 0x38025cc, _v0_3);
                    } else {
                        // LR is read before IndirectJump runs, so TailJump receives the value it
                        // had at this point together with the caller's expected return address.
                        uint lr = ctx.R14;
                        ARM.Recomp.IndirectJump(ctx, _v0_3);
                        ARM.Recomp.TailJump(ctx, lr, return_address);
                    }
                }
                // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of R14 while every other
                // bit is kept, so an LR ending in 1 leaves Thumb state set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Returns 1 in R0 when bit 0 of the byte FUN_03802680 stores is clear and 0 when it is
            /// set; the byte goes into a stack slot that is popped again before returning.
            /// </summary>
            public static void FUN_038025D0(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x38025d0);
                uint return_address = ctx.R14 & ~1u;
                // A pending resume at either address skips the prologue and enters at the matching
                // label, where the code reads the frame at SP as if the prologue had already run.
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x38025d8)) goto _0x38025d8;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x38025e4)) goto _0x38025e4;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x38025d0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x38025d0);
                uint _v0 = ctx.R13;
                // R3 goes to SP-8 and LR to SP-4; R0 then points at the R3 slot, so the callee's
                // byte lands there.
                uint _0 = _v0 - 8;
                Write32(_0, ctx.R3);
                Write32(_0 + 4, ctx.R14);
                Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_0, 2);
                ctx.R13 = _v0 - 8;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += 4;
                // The return address is set with bit 0 set, and PushActiveCall and PopActiveCall
                // bracket the call with the same address the resume label uses.
                ctx.R14 = 0x38025d8 | 1;
                ARM.Recomp.PushActiveCall(0x38025d8);
                FUN_03802680(ctx);
                ARM.Recomp.PopActiveCall();
                // If an unwind is in progress after the call, execution continues at the label
                // only when TryResumeAt accepts 0x38025d8; otherwise this method returns at once
                // without popping its frame.
                if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(0x38025d8)) return;
                _0x38025d8:
                Scheduler.Cycles += 12;
                uint _v0_2 = ctx.R13;
                uint _1 = _v0_2;
                // The halfword read covers the stored byte plus the next byte of the old R3 slot,
                // but only bit 0 is tested, so only the stored byte matters.
                ctx.R1 = ARM.Loads.Halfword(_1);
                // R0 serves both as the mask and as the default result 1, and becomes 0 only when
                // bit 0 is set: a byte of 0x05 gives 0, a byte of 0x04 gives 1.
                ctx.R0 = 1;
                uint _v0_3 = ctx.R1 & ctx.R0;
                ctx.N = (int)_v0_3 < 0;
                ctx.Z = _v0_3 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                } else {
                    Scheduler.Cycles += 2;
                    uint _v0_4 = 0;
                    ctx.N = (int)_v0_4 < 0;
                    ctx.Z = _v0_4 == 0;
                    ctx.R0 = _v0_4;
                }
                _0x38025e4:;
                uint _v0_7;
                while (true) {
                    Scheduler.Cycles += 10;
                    uint _v0_5 = ctx.R13;
                    uint _2 = _v0_5;
                    // The first pop discards the slot holding the result byte; the second pop is
                    // the saved LR, which becomes the return target.
                    ctx.R3 = Read32(_2);
                    ctx.R13 = _v0_5 + 4;
                    uint _v0_6 = ctx.R13;
                    uint _3 = _v0_6;
                    ctx.R3 = Read32(_3);
                    ctx.R13 = _v0_6 + 4;
                    _v0_7 = ctx.R3;
                    Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_v0_7, (_v0_7 & 1) != 0);
                    if ((_v0_7 & ~1u) != return_address) {
                        // A target equal to 0x38025e4 reruns the two pops from the current SP,
                        // which is 8 bytes higher on each pass.
                        if ((_v0_7 & ~1u) == 0x38025e4) continue;
                        // Other targets from 0x38025d2 to 0x38025e9 lie inside this routine
                        // without a label and throw.
                        if ((_v0_7 & ~1u) - 0x38025d2 <= 0x17) {
                            throw ARM.Recomp.JumpError("FUN_038025D0", 0x38025e8, _v0_7);
                        } else {
                            uint lr = ctx.R14;
                            ARM.Recomp.IndirectJump(ctx, _v0_7);
                            ARM.Recomp.TailJump(ctx, lr, return_address);
                        }
                    }
                    break;
                }
                // Here the state bit comes from the popped target in _v0_7, not from R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(_v0_7 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Uses the same frame and call as FUN_038025D0, but R0 ends 1 only when the stored
            /// byte has bit 0 clear and bit 1 set: 0x02 gives 1, while 0x00, 0x01 and 0x03 give 0.
            /// </summary>
            public static void FUN_038025EC(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x38025ec);
                uint return_address = ctx.R14 & ~1u;
                // Of the four resume points, entering at 0x3802602 relies on R2 already holding
                // the halfword read after the call.
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x38025f4)) goto _0x38025f4;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802602)) goto _0x3802602;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802608)) goto _0x3802608;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x380260a)) goto _0x380260a;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x38025ec);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x38025ec);
                uint _v0 = ctx.R13;
                uint _0 = _v0 - 8;
                Write32(_0, ctx.R3);
                Write32(_0 + 4, ctx.R14);
                Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_0, 2);
                ctx.R13 = _v0 - 8;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x38025f4 | 1;
                ARM.Recomp.PushActiveCall(0x38025f4);
                FUN_03802680(ctx);
                ARM.Recomp.PopActiveCall();
                if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(0x38025f4)) return;
                _0x38025f4:
                Scheduler.Cycles += 14;
                uint _v0_2 = ctx.R13;
                uint _1 = _v0_2;
                // R2 keeps the loaded halfword for the bit 1 test below, while R1 receives a copy
                // for the bit 0 test.
                ctx.R2 = ARM.Loads.Halfword(_1);
                ctx.R0 = 1;
                uint _v0_3 = ctx.R2;
                uint _v1 = 0;
                // Adding zero copies R2 into R1 and sets flags; no carry or overflow can occur, so
                // C and V both end false.
                uint _v0_4 = _v0_3 + _v1;
                ctx.C = _v0_4 < _v0_3;
                ctx.V = (int)((_v0_3 ^ _v0_4) & (_v1 ^ _v0_4)) < 0;
                ctx.R1 = _v0_4;
                uint _v0_5 = ctx.R1 & ctx.R0;
                ctx.Z = _v0_5 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 4;
                } else {
                    // Bit 0 set: the result is forced to 0 by jumping to the store of zero.
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    goto _0x3802608;
                }
                _0x3802602:;
                Scheduler.Cycles += 6;
                // Reached when bit 0 is clear or through a return target of 0x3802602; a set bit 1
                // keeps R0 at 1 and skips the zeroing.
                ctx.R1 = 2;
                uint _v0_6 = ctx.R1 & ctx.R2;
                ctx.N = (int)_v0_6 < 0;
                ctx.Z = _v0_6 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _0x380260a;
                }
                _0x3802608:;
                Scheduler.Cycles += 2;
                uint _v0_7 = 0;
                ctx.N = (int)_v0_7 < 0;
                ctx.Z = _v0_7 == 0;
                ctx.R0 = _v0_7;
                _0x380260a:;
                Scheduler.Cycles += 10;
                uint _v0_8 = ctx.R13;
                uint _2 = _v0_8;
                // Pops the slot holding the result byte into R3, then the saved LR, which becomes
                // the return target.
                ctx.R3 = Read32(_2);
                ctx.R13 = _v0_8 + 4;
                uint _v0_9 = ctx.R13;
                uint _3 = _v0_9;
                ctx.R3 = Read32(_3);
                ctx.R13 = _v0_9 + 4;
                uint _v0_10 = ctx.R3;
                Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_v0_10, (_v0_10 & 1) != 0);
                if ((_v0_10 & ~1u) != return_address) {
                    // A popped target that names one of this routine's labels jumps back into it;
                    // any other target falls through the switch.
                    switch (_v0_10 & ~1u) {
                        case 0x3802602: goto _0x3802602;
                        case 0x3802608: goto _0x3802608;
                        case 0x380260a: goto _0x380260a;
                        default: break;
                    }
                    // Remaining targets from 0x38025ee to 0x380260f lie inside the routine without
                    // a label and throw.
                    if ((_v0_10 & ~1u) - 0x38025ee <= 0x21) {
                        throw ARM.Recomp.JumpError("FUN_038025EC", 0x380260e, _v0_10);
                    } else {
                        uint lr = ctx.R14;
                        ARM.Recomp.IndirectJump(ctx, _v0_10);
                        ARM.Recomp.TailJump(ctx, lr, return_address);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(_v0_10 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Waits for bit 0x80 of the halfword at 0x40001c0 to clear, writes 0x8100 there and 6
            /// to the halfword at 0x40001c2, then waits for the bit to clear again. R0 ends as 0x80
            /// and R1 holds the last halfword read.
            /// </summary>
            public static void static_1_03802610(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x3802610);
                uint return_address = ctx.R14 & ~1u;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802614)) goto _0x3802614;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x380262a)) goto _0x380262a;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x3802610);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802610);
                // R2 and R0 hold the polled address and the mask; the label below is also a resume
                // point, so both registers must already be set when entering there.
                ctx.R2 = 0x40001c0;
                ctx.R0 = 0x80;
                _0x3802614:
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x3802614);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802614);
                // Each pass goes back through the block start at 0x3802614, charging 8 more cycles
                // and checking events, so a long wait keeps reaching HandleEvents as Cycles grows.
                ctx.R1 = ARM.Loads.Halfword(ctx.R2);
                uint _v0_2 = ctx.R1 & ctx.R0;
                ctx.Z = _v0_2 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _0x3802614;
                }
                Scheduler.Cycles += 20;
                // 0x81 shifted left by 8 gives 0x8100, which is written as a halfword to the
                // address in R2.
                ctx.R0 = 0x81;
                ctx.R0 <<= 8;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R0 = 0x40001c2;
                uint _v0_3 = 6;
                ctx.R1 = _v0_3;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                uint _v0_4 = ctx.R0;
                uint _v1_2 = 2;
                // R2 becomes 0x40001c2 - 2 = 0x40001c0, the address polled before; with these
                // values C ends true and V false.
                uint _v0_5 = _v0_4 - _v1_2;
                ctx.C = _v0_4 >= _v1_2;
                ctx.V = (int)((_v0_4 ^ _v1_2) & (_v0_4 ^ _v0_5)) < 0;
                ctx.R2 = _v0_5;
                ctx.R0 = 0x80;
                _0x380262a:;
                while (true) {
                    Scheduler.Cycles += 8;
                    ARM.Recomp.NoteBlock(ctx, 0x380262a);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x380262a);
                    ctx.R1 = ARM.Loads.Halfword(ctx.R2);
                    uint _v0_7 = ctx.R1 & ctx.R0;
                    ctx.N = (int)_v0_7 < 0;
                    ctx.Z = _v0_7 == 0;
                    // Bit still set: the loop repeats, going back through the block start at
                    // 0x380262a with its cycle charge and event check.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 2;
                        // Bit clear: control returns through LR, and a target equal to the entry
                        // LR leaves the loop normally.
                        uint lr = ctx.R14;
                        Scheduler.Cycles += ARM.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                        if ((lr & ~1u) == return_address) break;
                        uint _tail1 = lr & ~1u;
                        // Targets that name either wait label jump back in; other targets from
                        // 0x3802612 to 0x380263b throw.
                        if (_tail1 == 0x3802614) goto _0x3802614;
                        if (_tail1 == 0x380262a) goto _0x380262a;
                        if ((lr & ~1u) - 0x3802612 <= 0x29) {
                            throw ARM.Recomp.JumpError("static_1_03802610", 0x3802630, lr);
                        } else {
                            // After IndirectJump and TailJump the loop is left, so the CPSR update
                            // below still runs.
                            uint _lr = ctx.R14;
                            ARM.Recomp.IndirectJump(ctx, lr);
                            ARM.Recomp.TailJump(ctx, _lr, return_address);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Writes the low byte of R0, zero-extended, as a halfword to the address stored in the
            /// word at 0x3802650, then waits until bit 0x80 of the halfword two bytes below that
            /// address clears.
            /// </summary>
            public static void FUN_0380263C(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x380263c);
                uint return_address = ctx.R14 & ~1u;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802648)) goto _0x3802648;
                Scheduler.Cycles += 14;
                ARM.Recomp.NoteBlock(ctx, 0x380263c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x380263c);
                // Shifting left and then right by 24 keeps only bits 0-7: an input of 0x1234
                // leaves R1 = 0x34.
                uint _v0_2 = ctx.R0 << 24;
                ctx.R0 = _v0_2;
                ctx.R1 = _v0_2 >> 24;
                // R0 is reloaded with the target address, so the input value survives only in R1.
                ctx.R0 = ARM.Loads.Word(0x3802650);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                uint _v0_3 = ctx.R0;
                uint _v1 = 2;
                // R2 is the polled halfword two bytes below the written one; unlike the
                // fixed-address routines, nothing waits before the write.
                uint _v0_4 = _v0_3 - _v1;
                ctx.C = _v0_3 >= _v1;
                ctx.V = (int)((_v0_3 ^ _v1) & (_v0_3 ^ _v0_4)) < 0;
                ctx.R2 = _v0_4;
                ctx.R0 = 0x80;
                uint _v0_5;
                _0x3802648:;
                while (true) {
                    Scheduler.Cycles += 8;
                    ARM.Recomp.NoteBlock(ctx, 0x3802648);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802648);
                    ctx.R1 = ARM.Loads.Halfword(ctx.R2);
                    _v0_5 = ctx.R1 & ctx.R0;
                    ctx.N = (int)_v0_5 < 0;
                    ctx.Z = _v0_5 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 2;
                        uint lr = ctx.R14;
                        Scheduler.Cycles += ARM.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                        if ((lr & ~1u) == return_address) break;
                        // A target equal to the wait label restarts the poll; other targets from
                        // 0x380263e to 0x380264f throw.
                        if ((lr & ~1u) == 0x3802648) continue;
                        if ((lr & ~1u) - 0x380263e <= 0x11) {
                            throw ARM.Recomp.JumpError("FUN_0380263C", 0x380264e, lr);
                        } else {
                            uint _lr = ctx.R14;
                            ARM.Recomp.IndirectJump(ctx, lr);
                            ARM.Recomp.TailJump(ctx, _lr, return_address);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Follows the same sequence as static_1_03802610 except that the value written to
            /// 0x40001c2 is 4 instead of 6; its resume labels are 0x3802658 and 0x380266e.
            /// </summary>
            public static void static_1_03802654(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x3802654);
                uint return_address = ctx.R14 & ~1u;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802658)) goto _0x3802658;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x380266e)) goto _0x380266e;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x3802654);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802654);
                ctx.R2 = 0x40001c0;
                ctx.R0 = 0x80;
                _0x3802658:
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x3802658);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802658);
                ctx.R1 = ARM.Loads.Halfword(ctx.R2);
                uint _v0_2 = ctx.R1 & ctx.R0;
                ctx.Z = _v0_2 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _0x3802658;
                }
                Scheduler.Cycles += 20;
                ctx.R0 = 0x81;
                ctx.R0 <<= 8;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R0 = 0x40001c2;
                // This value, 4, is the only difference from static_1_03802610.
                uint _v0_3 = 4;
                ctx.R1 = _v0_3;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                uint _v0_4 = ctx.R0;
                uint _v1_2 = 2;
                uint _v0_5 = _v0_4 - _v1_2;
                ctx.C = _v0_4 >= _v1_2;
                ctx.V = (int)((_v0_4 ^ _v1_2) & (_v0_4 ^ _v0_5)) < 0;
                ctx.R2 = _v0_5;
                ctx.R0 = 0x80;
                _0x380266e:;
                while (true) {
                    Scheduler.Cycles += 8;
                    ARM.Recomp.NoteBlock(ctx, 0x380266e);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x380266e);
                    ctx.R1 = ARM.Loads.Halfword(ctx.R2);
                    uint _v0_7 = ctx.R1 & ctx.R0;
                    ctx.N = (int)_v0_7 < 0;
                    ctx.Z = _v0_7 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 2;
                        uint lr = ctx.R14;
                        Scheduler.Cycles += ARM.CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                        if ((lr & ~1u) == return_address) break;
                        uint _tail1 = lr & ~1u;
                        if (_tail1 == 0x3802658) goto _0x3802658;
                        if (_tail1 == 0x380266e) goto _0x380266e;
                        // Targets from 0x3802656 to 0x380267f that match no label throw.
                        if ((lr & ~1u) - 0x3802656 <= 0x29) {
                            throw ARM.Recomp.JumpError("static_1_03802654", 0x3802674, lr);
                        } else {
                            uint _lr = ctx.R14;
                            ARM.Recomp.IndirectJump(ctx, lr);
                            ARM.Recomp.TailJump(ctx, _lr, return_address);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
            
            /// <summary>
            /// Runs three waits on bit 0x80 of a polled halfword: it writes 0x8900 there and 5 to a
            /// data halfword, then 0x8100 and 0, then reads the data halfword and stores its low
            /// byte at the address passed in R0.
            /// </summary>
            public static void FUN_03802680(RecompContext ctx) {
                ARM.Recomp.NoteEntry(0x3802680);
                uint return_address = ctx.R14 & ~1u;
                // Nothing in this routine sets R0, so at every entry, resumed or not, R0 must hold
                // the destination pointer.
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x3802684)) goto _0x3802684;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x380269a)) goto _0x380269a;
                if (ARM.Recomp.HasPendingResume && ARM.Recomp.TakePendingResume(0x38026b0)) goto _0x38026b0;
                Scheduler.Cycles += 6;
                ARM.Recomp.NoteBlock(ctx, 0x3802680);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802680);
                // R3 is the first polled address, taken from the word stored at 0x38026c0; R1 is
                // the mask 0x80.
                ctx.R3 = ARM.Loads.Word(0x38026c0);
                ctx.R1 = 0x80;
                _0x3802684:;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x3802684);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x3802684);
                ctx.R2 = ARM.Loads.Halfword(ctx.R3);
                uint _v0 = ctx.R2 & ctx.R1;
                ctx.Z = _v0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _0x3802684;
                }
                Scheduler.Cycles += 18;
                // 0x89 << 8 = 0x8900 goes to the polled address, then 5 to the halfword addressed
                // by the word at 0x38026c4.
                ctx.R1 = 0x89;
                ctx.R1 <<= 8;
                Memory.Write16(ctx.R3, (ushort)ctx.R1);
                ctx.R1 = ARM.Loads.Word(0x38026c4);
                uint _v0_3 = 5;
                ctx.R2 = _v0_3;
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                // R3 becomes that data address minus 2 for the next two waits; this plain
                // subtraction leaves the flags unchanged, unlike the later one.
                ctx.R3 = ctx.R1 - 2;
                ctx.R1 = 0x80;
                _0x380269a:;
                Scheduler.Cycles += 8;
                ARM.Recomp.NoteBlock(ctx, 0x380269a);
                if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x380269a);
                ctx.R2 = ARM.Loads.Halfword(ctx.R3);
                uint _v0_2 = ctx.R2 & ctx.R1;
                ctx.Z = _v0_2 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    goto _0x380269a;
                }
                Scheduler.Cycles += 18;
                // The second exchange writes 0x8100 to the polled halfword and then a data
                // halfword of 0.
                ctx.R1 = 0x81;
                ctx.R1 <<= 8;
                Memory.Write16(ctx.R3, (ushort)ctx.R1);
                ctx.R1 = ARM.Loads.Word(0x38026c4);
                uint _v0_9 = 0;
                ctx.R2 = _v0_9;
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                uint _v0_4 = ctx.R1;
                uint _v1_2 = 2;
                uint _v0_5 = _v0_4 - _v1_2;
                ctx.C = _v0_4 >= _v1_2;
                ctx.V = (int)((_v0_4 ^ _v1_2) & (_v0_4 ^ _v0_5)) < 0;
                ctx.R3 = _v0_5;
                ctx.R1 = 0x80;
                _0x38026b0:;
                uint _v0_7;
                while (true) {
                    Scheduler.Cycles += 8;
                    ARM.Recomp.NoteBlock(ctx, 0x38026b0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) ARM.Recomp.HandleEvents(ctx, 0x38026b0);
                    ctx.R2 = ARM.Loads.Halfword(ctx.R3);
                    _v0_7 = ctx.R2 & ctx.R1;
                    ctx.N = (int)_v0_7 < 0;
                    ctx.Z = _v0_7 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 12;
                        // The data address is reloaded from its word because R1 held the mask; the
                        // halfword read there is cut to its low byte and stored at R0, so 0x12AB
                        // stores 0xAB.
                        ctx.R1 = ARM.Loads.Word(0x38026c4);
                        ctx.R1 = ARM.Loads.Halfword(ctx.R1);
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                        uint _v0_8 = ctx.R14;
                        Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_v0_8, (_v0_8 & 1) != 0);
                        if ((_v0_8 & ~1u) == return_address) break;
                        // Return targets that name any of the three wait labels jump back in;
                        // other targets from 0x3802682 to 0x38026bd throw.
                        switch (_v0_8 & ~1u) {
                            case 0x3802684: goto _0x3802684;
                            case 0x380269a: goto _0x380269a;
                            case 0x38026b0: goto _0x38026b0;
                            default: break;
                        }
                        if ((_v0_8 & ~1u) - 0x3802682 <= 0x3b) {
                            throw ARM.Recomp.JumpError("FUN_03802680", 0x38026bc, _v0_8);
                        } else {
                            uint _lr = ctx.R14;
                            ARM.Recomp.IndirectJump(ctx, _v0_8);
                            ARM.Recomp.TailJump(ctx, _lr, return_address);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
