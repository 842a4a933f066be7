/*
 * Runs four Thumb routines against the shared RecompContext registers and the emulated Memory,
 * adding each block's timing to Scheduler.Cycles and servicing events once it reaches
 * Scheduler.NextEvent. FUN_02010C04 calls FUN_020109E4 with result slots in its own stack frame,
 * then passes through, negates or saturates the value it gets back, and on saturation stores 0x22
 * at 0x0211771C. FUN_02010C80 sets r1 = 0 and r2 = 10 and tail-jumps into FUN_02010C04.
 * FUN_02010C8C reads, and may set, a two-bit field in the word at r0 + 4, and FUN_02010CD8 doubles
 * r2 before tail-jumping to the Thumb code at 0x0200E468. On return, the popped or branched-to
 * address is compared with the entry LR: a match returns, a known address inside the routine jumps
 * to its label, and any other address outside goes through Recomp.IndirectJump and
 * Recomp.TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_020109E4 with r0 = incoming r2, r1 = 0x7FFFFFFF, r2 = 0x0200FC19 and r3 = sp +
        /// 12, then reads back three stack slots to choose the result. If the slot at sp+0x14 is
        /// nonzero, or the value is out of range, r0 becomes 0x7FFFFFFF or 0x80000000 and 0x22 is
        /// written to 0x0211771C. Otherwise r0 is returned as is, or negated when the slot at
        /// sp+0x18 is nonzero. If the incoming r1 is nonzero, incoming r0 plus the sp+0x1C slot is
        /// stored through it.
        /// </summary>
        public static void FUN_02010C04(RecompContext ctx) {
            Recomp.NoteEntry(0x02010C04);
            // Entry return address with the Thumb bit cleared. Both exits compare the popped
            // return address against it to tell a plain return from a jump elsewhere.
            uint _lrS0027ec0197 = (ctx.R14 & ~1u);
            // A pending resume skips the entry work and jumps straight to the label whose address
            // it names. Each label's address is the one its block stands for in the resume, return
            // and jump checks below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02010C2A)) goto L0;
                if (Recomp.TakePendingResume(0x02010C34)) goto L1;
                if (Recomp.TakePendingResume(0x02010C46)) goto L2;
                if (Recomp.TakePendingResume(0x02010C52)) goto L3;
                if (Recomp.TakePendingResume(0x02010C5E)) goto L4;
                if (Recomp.TakePendingResume(0x02010C60)) goto L5;
                if (Recomp.TakePendingResume(0x02010C6A)) goto L6;
                if (Recomp.TakePendingResume(0x02010C70)) goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C00U, 14, thumb: true) + CPUTiming.FetchCycles(0x02010C20U, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x02010C04);
            // Events are handled only at block entry, after the entry block's fetch cost has been
            // added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02010C04);
            }
            // Pushes r3, r4, r5 and lr as four ascending words at sp - 16; the return address
            // therefore sits at the highest of them.
            uint _trampSp0027ec0198 = ctx.R13;
            uint _t0027ec0199 = _trampSp0027ec0198 - 0x10;
            Memory.Write32(_t0027ec0199, ctx.R3);
            Memory.Write32(_t0027ec0199 + 4, ctx.R4);
            Memory.Write32(_t0027ec0199 + 8, ctx.R5);
            Memory.Write32(_t0027ec0199 + 12, ctx.R14);
            // Stores in one burst are cheaper than four separate ones, so SequentialSaving is
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0027ec0199, 4, true);
            ctx.R13 = _trampSp0027ec0198 - 0x10;
            // Reserves a 32-byte frame: sp+0..8 hold stack arguments, sp+12..16 a two-word block,
            // and sp+0x14..0x1C three result slots.
            ctx.R13 = ctx.R13 - 0x20;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0;
            // The block at sp+12 is {incoming r0, 0}, and r3 points at it for the call.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write32(ctx.R13 + 12, ctx.R5);
            ctx.R0 = ctx.R13 + 0x1C;
            // Stack arguments are the addresses of slots sp+0x1C, sp+0x18 and sp+0x14, in that
            // order. These slots are read back after the call without being set first.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 0x18;
            Memory.Write32(ctx.R13 + 0x04, ctx.R0);
            ctx.R0 = ctx.R13 + 0x14;
            // The incoming r1 is kept in r4, which the call does not disturb, for the store after
            // it.
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R13 + 0x08, ctx.R0);
            // Copies r2 into r0 as an add of zero. The carry and overflow results are therefore
            // always clear, and N and Z follow the sign and zero of r2.
            uint _tR7_0027ec0446 = ctx.R2;
            uint _tR6_0027ec0447 = 0;
            uint _tR7_0027ec0448 = _tR7_0027ec0446 + _tR6_0027ec0447;
            ctx.N = (int)_tR7_0027ec0448 < 0;
            ctx.Z = _tR7_0027ec0448 == 0;
            ctx.C = _tR7_0027ec0448 < _tR7_0027ec0446;  // carry-out (unsigned wrap)
            ctx.V = (int)((_tR7_0027ec0446 ^ _tR7_0027ec0448) & (_tR6_0027ec0447 ^ _tR7_0027ec0448)) < 0;
            ctx.R0 = _tR7_0027ec0448;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C74);
            // Both constants come from the literal pool after the routine. The second has bit 0
            // set, so it marks a Thumb code address.
            ctx.R1 = 0x7FFFFFFF;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C78);
            ctx.R2 = 0x0200FC19;
            ctx.R3 = ctx.R13 + 0x0C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020109E4, thumb: true);
            {
                // Return address 0x02010C2B has bit 0 set so the return comes back in Thumb state.
                // After the call, if unwinding is under way and TryResumeAt cannot resume at this
                // address, the routine returns at once and skips its epilogue.
                ctx.R14 = 0x02010C2B;
                Recomp.PushActiveCall(0x02010C2A);
                Funcs.FUN_020109E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010C2A)) {
                    return;
                }
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C20U, 2, thumb: true);
            // A zero r4, the incoming r1, skips the store. Otherwise it receives r5 plus the
            // sp+0x1C slot; for example, 0x02100000 plus 3 gives 0x02100003.
            uint _tR4_0027ec019d = ctx.R4;
            ctx.Z = _tR4_0027ec019d == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C34, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C20U, 3, thumb: true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x1C);
                ctx.R1 = ctx.R5 + ctx.R1;
                Memory.Write32(ctx.R4, ctx.R1);
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C20U, 3, thumb: true);
            // A nonzero sp+0x14 slot goes straight to saturation at L3, whatever r0 holds.
            ctx.R1 = Loads.Word(ctx.R13 + 0x14);
            uint _tR7_0027ec01b2 = ctx.R1;
            ctx.Z = _tR7_0027ec01b2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C52, thumb: true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C20U, 3, thumb: true);
            // r2 keeps the sp+0x18 slot from here through L2 and L6, where it picks between the
            // positive and negated or saturated results.
            ctx.R2 = Loads.Word(ctx.R13 + 0x18);
            uint _tR1_0027ec01bc = ctx.R2;
            ctx.Z = _tR1_0027ec01bc == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C46, thumb: true);
                goto L2;
            }
            // With both slots zero, r0 above 0x7FFFFFFF unsigned saturates. For example,
            // 0x80000001 goes to L3, while 0x7FFFFFFF falls into L2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C74);
            ctx.R1 = 0x7FFFFFFF;
            uint _tR0_0027ec01cd = ctx.R0;
            uint _tR1_0027ec01ce = ctx.R1;
            uint _tR0_0027ec01cf = _tR0_0027ec01cd - _tR1_0027ec01ce;
            ctx.Z = _tR0_0027ec01cf == 0;
            ctx.C = _tR0_0027ec01cd >= _tR1_0027ec01ce;  // carry = NOT borrow
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C52, thumb: true);
                goto L3;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 2, thumb: true);
            // A zero sp+0x18 slot sends r0 unchanged through L6 to the return at L7.
            uint _tR2_0027ec01dc = ctx.R2;
            ctx.Z = _tR2_0027ec01dc == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C6A, thumb: true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 4, thumb: true);
            // r1 becomes 2 << 30 = 0x80000000. With a nonzero sp+0x18 slot, r0 up to 0x80000000
            // goes on to negation at L6, and only larger values saturate.
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 30;
            uint _tR0_0027ec01e3 = ctx.R0;
            uint _tR1_0027ec01e4 = ctx.R1;
            uint _tR0_0027ec01e5 = _tR0_0027ec01e3 - _tR1_0027ec01e4;
            ctx.Z = _tR0_0027ec01e5 == 0;
            ctx.C = _tR0_0027ec01e3 >= _tR1_0027ec01e4;  // carry = NOT borrow
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C6A, thumb: true);
                goto L6;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 3, thumb: true);
            // The sp+0x18 slot is read again here because L3 is also reached from L1, where r2 was
            // never loaded.
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);
            uint _tR0_0027ec01ea = ctx.R0;
            uint _tR6_0027ec01eb = 0;
            uint _tR0_0027ec01ec = _tR0_0027ec01ea - _tR6_0027ec01eb;
            ctx.Z = _tR0_0027ec01ec == 0;
            ctx.C = _tR0_0027ec01ea >= _tR6_0027ec01eb;  // carry = NOT borrow
            ctx.V = (int)((_tR0_0027ec01ea ^ _tR6_0027ec01eb) & (_tR0_0027ec01ea ^ _tR0_0027ec01ec)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C5E, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 3, thumb: true);
                ctx.R0 = 2;
                // The carry takes bit 2 of the value 2, so it ends clear.
                uint _tR0_0027ec01f1 = ctx.R0 << 30;
                ctx.C = (ctx.R0 & (1u << (32 - 30))) != 0;  // carry = last bit out
                ctx.R0 = _tR0_0027ec01f1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C60, thumb: true);
                goto L5;
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C40U, 1, thumb: true);
            // Saturates to 0x7FFFFFFF when the sp+0x18 slot is zero.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C74);
            ctx.R0 = 0x7FFFFFFF;
        L5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02010C60U, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C7C);
            ctx.R1 = 0x0211771C;
            uint _tR2_0027ec01f5 = 0x22;
            ctx.N = (int)_tR2_0027ec01f5 < 0;
            ctx.Z = _tR2_0027ec01f5 == 0;
            ctx.R2 = _tR2_0027ec01f5;
            Memory.Write32(ctx.R1, ctx.R2);
            // Drops the 32-byte frame, then pops r3, r4, r5 and the return address from the four
            // words pushed at entry.
            ctx.R13 = ctx.R13 + 0x20;
            uint _trampSp0027ec01f6 = ctx.R13;
            uint _t0027ec01f7 = _trampSp0027ec01f6;
            ctx.R3 = Memory.Read32(_t0027ec01f7);
            ctx.R4 = Memory.Read32(_t0027ec01f7 + 4);
            ctx.R5 = Memory.Read32(_t0027ec01f7 + 8);
            uint _t0027ec01f8 = Memory.Read32(_t0027ec01f7 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0027ec01f7, 4, false);
            ctx.R13 = _trampSp0027ec01f6 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0027ec01f8, (_t0027ec01f8 & 1) == 1);
            // A return address other than the entry LR is matched against the routine's own labels
            // before it is treated as a jump out.
            if ((_t0027ec01f8 & ~1u) != _lrS0027ec0197) {
                switch (_t0027ec01f8 & ~1u) {
                    case 0x02010C34U: goto L1;
                    case 0x02010C46U: goto L2;
                    case 0x02010C52U: goto L3;
                    case 0x02010C5EU: goto L4;
                    case 0x02010C60U: goto L5;
                    case 0x02010C6AU: goto L6;
                    case 0x02010C70U: goto L7;
                    default:
                        // An address inside the routine that is not a label cannot be resumed, so
                        // it raises a jump error.
                        if ((_t0027ec01f8 & ~1u) is >= 0x02010C06U and < 0x02010C80U) {
                            throw Recomp.JumpError("FUN_02010C04", 0x02010C68U, _t0027ec01f8);
                        }
                        {
                            // R14 is saved before IndirectJump so that TailJump can compare it,
                            // along with the entry LR, after the target has run.
                            uint _skipR0016 = ctx.R14;
                            Recomp.IndirectJump(ctx, _t0027ec01f8);
                            Recomp.TailJump(ctx, _skipR0016, _lrS0027ec0197);
                        }
                        break;
                }
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address so the
            // caller resumes in the matching state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((_t0027ec01f8 & 1u) << 5), 0xFF);
            return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C60U, 2, thumb: true);
            // Reached only when r0 needs no saturation. A nonzero r2, the sp+0x18 slot, negates r0
            // as 0 - r0; for example, 5 becomes 0xFFFFFFFB, and 0x80000000 stays 0x80000000.
            uint _tR2_0027ec01fc = ctx.R2;
            uint _tR6_0027ec01fd = 0;
            uint _tR0_0027ec01fe = _tR2_0027ec01fc - _tR6_0027ec01fd;
            ctx.N = (int)_tR0_0027ec01fe < 0;
            ctx.Z = _tR0_0027ec01fe == 0;
            ctx.C = _tR2_0027ec01fc >= _tR6_0027ec01fd;  // carry = NOT borrow
            ctx.V = (int)((_tR2_0027ec01fc ^ _tR6_0027ec01fd) & (_tR2_0027ec01fc ^ _tR0_0027ec01fe)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C70, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C60U, 1, thumb: true);
                uint _tR0_0027ec01ff = ctx.R0;
                uint _tR6_0027ec0200 = 0;
                uint _tR0_0027ec0201 = _tR6_0027ec0200 - _tR0_0027ec01ff;
                ctx.N = (int)_tR0_0027ec0201 < 0;
                ctx.Z = _tR0_0027ec0201 == 0;
                ctx.C = _tR6_0027ec0200 >= _tR0_0027ec01ff;  // carry = NOT borrow
                ctx.V = (int)((_tR6_0027ec0200 ^ _tR0_0027ec01ff) & (_tR6_0027ec0200 ^ _tR0_0027ec0201)) < 0;
                ctx.R0 = _tR0_0027ec0201;
            }
        L7:
            uint _t0027ec02b2;
            do {
                // Same epilogue as after L5, minus the 0x22 store. It is a loop so that a popped
                // address equal to L7's own block re-runs it.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02010C60U, 2, thumb: true);
                ctx.R13 = ctx.R13 + 0x20;
                uint _trampSp0027ec02b0 = ctx.R13;
                uint _t0027ec02b1 = _trampSp0027ec02b0;
                ctx.R3 = Memory.Read32(_t0027ec02b1);
                ctx.R4 = Memory.Read32(_t0027ec02b1 + 4);
                ctx.R5 = Memory.Read32(_t0027ec02b1 + 8);
                _t0027ec02b2 = Memory.Read32(_t0027ec02b1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0027ec02b1, 4, false);
                ctx.R13 = _trampSp0027ec02b0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t0027ec02b2, (_t0027ec02b2 & 1) == 1);
                if ((_t0027ec02b2 & ~1u) == _lrS0027ec0197) {
                    // Sets the Thumb state from bit 0 of the popped address.
                    goto L8;  // converted `bx lr` return
                }
                switch (_t0027ec02b2 & ~1u) {
                    case 0x02010C34U: goto L1;
                    case 0x02010C46U: goto L2;
                    case 0x02010C52U: goto L3;
                    case 0x02010C5EU: goto L4;
                    case 0x02010C60U: goto L5;
                    case 0x02010C6AU: goto L6;
                }
                if ((_t0027ec02b2 & ~1u) == 0x02010C70U) goto L7;
                if ((_t0027ec02b2 & ~1u) is >= 0x02010C06U and < 0x02010C80U) {
                    throw Recomp.JumpError("FUN_02010C04", 0x02010C72U, _t0027ec02b2);
                }
                {
                    uint _skipR0016 = ctx.R14;
                    Recomp.IndirectJump(ctx, _t0027ec02b2);
                    Recomp.TailJump(ctx, _skipR0016, _lrS0027ec0197);
                }
                break;
            } while (true);
        L8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((_t0027ec02b2 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Sets r1 = 0 and r2 = 10 and branches to 0x02010C05, FUN_02010C04 in Thumb state, with r0
        /// unchanged. The zero r1 makes FUN_02010C04 skip its store through r1, and the 10 becomes
        /// the r0 it passes to FUN_020109E4.
        /// </summary>
        public static void FUN_02010C80(RecompContext ctx) {
            Recomp.NoteEntry(0x02010C80);
            uint _lrS0027ec0e0f = (ctx.R14 & ~1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C80U, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x02010C80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02010C80);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010C88);
            ctx.R3 = 0x02010C05;
            ctx.R1 = 0;
            // Moving 10 into r2 sets only N and Z, so C and V keep their incoming values.
            uint _tR2_0027ec0e38 = 0xA;
            ctx.N = (int)_tR2_0027ec0e38 < 0;
            ctx.Z = _tR2_0027ec0e38 == 0;
            ctx.R2 = _tR2_0027ec0e38;
            uint _tR3_0027ec0e39 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tR3_0027ec0e39, (_tR3_0027ec0e39 & 1) == 1);
            // The target is neither the entry LR nor inside this routine's range. It therefore
            // runs through IndirectJump, and TailJump completes the return.
            if ((_tR3_0027ec0e39 & ~1u) != _lrS0027ec0e0f) {
                if ((_tR3_0027ec0e39 & ~1u) is >= 0x02010C82U and < 0x02010C8CU) {
                    throw Recomp.JumpError("FUN_02010C80", 0x02010C86U, _tR3_0027ec0e39);
                }
                {
                    uint _skipR0016 = ctx.R14;
                    Recomp.IndirectJump(ctx, _tR3_0027ec0e39);
                    Recomp.TailJump(ctx, _skipR0016, _lrS0027ec0e0f);
                }
            }
            // Returns in the state given by bit 0 of LR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 0 when r0 is zero or bits 9:7 of the word at r0 + 4 are all clear. Otherwise the
        /// two-bit field at bits 11:10 decides the result: 1 returns 0xFFFFFFFF, 2 returns 1, and 3
        /// returns r1. When the field is 0, it is set to 2 for r1 &gt; 0 or 1 for r1 &lt; 0, and r1
        /// is returned.
        /// </summary>
        public static void FUN_02010C8C(RecompContext ctx) {
            Recomp.NoteEntry(0x02010C8C);
            uint _lrS0027ec10c1 = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02010C98)) goto L0;
                if (Recomp.TakePendingResume(0x02010C9C)) goto L1;
                if (Recomp.TakePendingResume(0x02010CAC)) goto L2;
                if (Recomp.TakePendingResume(0x02010CB8)) goto L3;
                if (Recomp.TakePendingResume(0x02010CC0)) goto L4;
                if (Recomp.TakePendingResume(0x02010CC8)) goto L5;
                if (Recomp.TakePendingResume(0x02010CCC)) goto L6;
                if (Recomp.TakePendingResume(0x02010CD0)) goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C80U, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x02010C8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02010C8C);
            }
            // A zero r0 returns 0 without reading memory, so the load at r0 + 4 never uses a zero
            // base.
            uint _tR0_0027ec10c3 = ctx.R0;
            uint _tR6_0027ec10c4 = 0;
            uint _tR0_0027ec10c5 = _tR0_0027ec10c3 - _tR6_0027ec10c4;
            ctx.Z = _tR0_0027ec10c5 == 0;
            ctx.C = _tR0_0027ec10c3 >= _tR6_0027ec10c4;  // carry = NOT borrow
            ctx.V = (int)((_tR0_0027ec10c3 ^ _tR6_0027ec10c4) & (_tR0_0027ec10c3 ^ _tR0_0027ec10c5)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C98, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C80U, 4, thumb: true);
                ctx.R3 = Loads.Word(ctx.R0 + 4);
                // Shifting left 22 and then right 29 extracts bits 9:7. For example, 0x00000080
                // yields 1 and 0x00000000 yields 0, which returns 0.
                ctx.R2 = ctx.R3 << 22;
                uint _tR0_0027ec10cf = ctx.R2 >> (32 - 3);
                ctx.Z = _tR0_0027ec10cf == 0;
                ctx.C = (ctx.R2 & (1u << 28)) != 0;  // carry = last bit out
                ctx.R2 = _tR0_0027ec10cf;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010C9C, thumb: true);
                    goto L1;
                }
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C80U, 2, thumb: true);
            // Returns 0 through bx lr. LR is never changed in this routine, so the comparison
            // below normally matches the entry value.
            uint _tR1_0027ec10d7 = 0;
            ctx.N = (int)_tR1_0027ec10d7 < 0;
            ctx.Z = _tR1_0027ec10d7 == 0;
            ctx.R0 = _tR1_0027ec10d7;
            uint _tR3_0027ec10d8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tR3_0027ec10d8, (_tR3_0027ec10d8 & 1) == 1);
            if ((_tR3_0027ec10d8 & ~1u) != _lrS0027ec10c1) {
                switch (_tR3_0027ec10d8 & ~1u) {
                    case 0x02010C98U: goto L0;
                    case 0x02010C9CU: goto L1;
                    case 0x02010CACU: goto L2;
                    case 0x02010CB8U: goto L3;
                    case 0x02010CC0U: goto L4;
                    case 0x02010CC8U: goto L5;
                    case 0x02010CCCU: goto L6;
                    case 0x02010CD0U: goto L7;
                    default:
                        if ((_tR3_0027ec10d8 & ~1u) is >= 0x02010C8EU and < 0x02010CD8U) {
                            throw Recomp.JumpError("FUN_02010C8C", 0x02010C9AU, _tR3_0027ec10d8);
                        }
                        {
                            uint _skipR0016 = ctx.R14;
                            Recomp.IndirectJump(ctx, _tR3_0027ec10d8);
                            Recomp.TailJump(ctx, _skipR0016, _lrS0027ec10c1);
                        }
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((ctx.R14 & 1u) << 5), 0xFF);
            return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010C80U, 2, thumb: true) + CPUTiming.FetchCycles(0x02010CA0U, 1, thumb: true);
            // Shifting left 20 and then right 30 extracts bits 11:10. For example, 0x880 yields 2,
            // which goes to L5 and returns 1.
            ctx.R2 = ctx.R3 << 20;
            uint _tR0_0027ec10dd = ctx.R2 >> (32 - 2);
            ctx.Z = _tR0_0027ec10dd == 0;
            ctx.R2 = _tR0_0027ec10dd;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CAC, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 2, thumb: true);
                // Value 1 returns 0xFFFFFFFF through L6, value 2 returns 1 through L5, and value 3
                // returns r1 unchanged through L7.
                uint _tR1_0027ec10e2 = ctx.R2 - 1;
                ctx.Z = _tR1_0027ec10e2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CCC, thumb: true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 2, thumb: true);
                uint _tR1_0027ec10ea = ctx.R2 - 2;
                ctx.Z = _tR1_0027ec10ea == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CC8, thumb: true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CD0, thumb: true);
                goto L7;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 2, thumb: true);
            // Compares r1 with zero. V is always clear when subtracting zero, so the branch is
            // taken when r1 <= 0 as a signed value.
            uint _tR1_0027ec10ec = ctx.R1;
            uint _tR6_0027ec10ed = 0;
            uint _tR0_0027ec10ee = _tR1_0027ec10ec - _tR6_0027ec10ed;
            ctx.N = (int)_tR0_0027ec10ee < 0;
            ctx.Z = _tR0_0027ec10ee == 0;
            ctx.V = (int)((_tR1_0027ec10ec ^ _tR6_0027ec10ed) & (_tR1_0027ec10ec ^ _tR0_0027ec10ee)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CB8, thumb: true);
            } else {
                // For r1 > 0, bits 11:10 are cleared with the mask 0xFFFFF3FF and the field value
                // 2 is prepared.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010CD4);
                ctx.R2 = 0xFFFFF3FF;
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CC0, thumb: true);
                goto L4;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 1, thumb: true);
            // On the path from L2, r1 <= 0, so N == V here means r1 == 0. A zero r1 leaves the
            // word untouched and returns 0.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CD0, thumb: true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CA0U, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010CD4);
            // For negative r1, the field value is 1.
            ctx.R2 = 0xFFFFF3FF;
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R2 = 1;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CC0U, 4, thumb: true);
            // Puts the field value back at bits 11:10 and stores the word. For example, 0x00000080
            // with r1 = 5 becomes 0x00000880, and with r1 = -3 it becomes 0x00000480.
            ctx.R2 = ctx.R2 << 10;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CD0, thumb: true);
            goto L7;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CC0U, 2, thumb: true);
            // Field value 2 returns 1.
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010CD0, thumb: true);
            goto L7;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CC0U, 2, thumb: true);
            // Field value 1 returns ~0 = 0xFFFFFFFF.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
        L7:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CC0U, 2, thumb: true);
                // r0 = r1 as an add of zero, so C and V are always clear. The result is returned
                // through bx lr.
                uint _tR1_0027ec10f0 = ctx.R1;
                uint _tR6_0027ec10f1 = 0;
                uint _tR0_0027ec10f2 = _tR1_0027ec10f0 + _tR6_0027ec10f1;
                ctx.N = (int)_tR0_0027ec10f2 < 0;
                ctx.Z = _tR0_0027ec10f2 == 0;
                ctx.C = _tR0_0027ec10f2 < _tR1_0027ec10f0;  // carry-out (unsigned wrap)
                ctx.V = (int)((_tR1_0027ec10f0 ^ _tR0_0027ec10f2) & (_tR6_0027ec10f1 ^ _tR0_0027ec10f2)) < 0;
                ctx.R0 = _tR0_0027ec10f2;
                var _tR3_0027ec10f9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tR3_0027ec10f9, (_tR3_0027ec10f9 & 1) == 1);
                if ((_tR3_0027ec10f9 & ~1u) == _lrS0027ec10c1) {
                    goto L8;  // converted `bx lr` return
                }
                switch (_tR3_0027ec10f9 & ~1u) {
                    case 0x02010C98U: goto L0;
                    case 0x02010C9CU: goto L1;
                    case 0x02010CACU: goto L2;
                    case 0x02010CB8U: goto L3;
                    case 0x02010CC0U: goto L4;
                    case 0x02010CC8U: goto L5;
                    case 0x02010CCCU: goto L6;
                }
                if ((_tR3_0027ec10f9 & ~1u) == 0x02010CD0U) goto L7;
                if ((_tR3_0027ec10f9 & ~1u) is >= 0x02010C8EU and < 0x02010CD8U) {
                    throw Recomp.JumpError("FUN_02010C8C", 0x02010CD2U, _tR3_0027ec10f9);
                }
                {
                    uint _skipR0016 = ctx.R14;
                    Recomp.IndirectJump(ctx, _tR3_0027ec10f9);
                    Recomp.TailJump(ctx, _skipR0016, _lrS0027ec10c1);
                }
                break;
            } while (true);
        L8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Doubles r2 with a flag-setting left shift and branches to 0x0200E469, the Thumb code at
        /// 0x0200E468, with r0, r1 and LR unchanged. For example, r2 = 6 becomes 12, and 0x80000001
        /// becomes 2 with C set from the bit shifted out.
        /// </summary>
        public static void FUN_02010CD8(RecompContext ctx) {
            Recomp.NoteEntry(0x02010CD8);
            uint _lrS0027ec11e3 = (ctx.R14 & ~1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010CC0U, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x02010CD8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02010CD8);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010CE0);
            ctx.R3 = 0x0200E469;
            uint _tR2_0027ec11ec = ctx.R2 << 1;
            ctx.N = (int)_tR2_0027ec11ec < 0;
            ctx.Z = _tR2_0027ec11ec == 0;
            ctx.C = (ctx.R2 & (1u << (32 - 1))) != 0;  // carry = last bit out
            ctx.R2 = _tR2_0027ec11ec;
            uint _tR3_0027ec11ed = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tR3_0027ec11ed, (_tR3_0027ec11ed & 1) == 1);
            // The target lies outside this routine and differs from the entry LR, so it runs
            // through IndirectJump, and TailJump returns afterwards.
            if ((_tR3_0027ec11ed & ~1u) != _lrS0027ec11e3) {
                if ((_tR3_0027ec11ed & ~1u) is >= 0x02010CDAU and < 0x02010CE4U) {
                    throw Recomp.JumpError("FUN_02010CD8", 0x02010CDCU, _tR3_0027ec11ed);
                }
                {
                    uint _skipR0016 = ctx.R14;
                    Recomp.IndirectJump(ctx, _tR3_0027ec11ed);
                    Recomp.TailJump(ctx, _skipR0016, _lrS0027ec11e3);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (uint)((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
