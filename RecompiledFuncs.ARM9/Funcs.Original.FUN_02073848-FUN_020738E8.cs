/*
 * Five ARM9 routines run against a shared RecompContext register file. Each returns its result in
 * R0, and each returns through the address in R14 or one popped from the emulated stack. Each
 * method adds fetch, constant-read and branch costs to Scheduler.Cycles, and calls HandleEvents
 * once the count reaches Scheduler.NextEvent, so timing stays in step with the scheduler. When
 * HasPendingResume is set, TakePendingResume lets a method restart at an inner label instead of
 * its entry. On exit the branch target is compared with the caller's LR: a match ends the method,
 * a known inner address jumps to its label, an unknown address inside the method's own range
 * throws JumpError, and any other address goes through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Maps a signed R0 to a band number in R0: below 20 gives 1, 20 through 99 gives 2, 100 or
        /// more gives 3, and any negative input gives 1. Example: R0 = 50 is below 100, so control
        /// branches to L0; 50 is not below 20, so R1 becomes 2 and that is returned.
        /// </summary>
        public static void FUN_02073848(RecompContext ctx)
        {
            NoteEntry(34027592);
            // Caller's return address with the Thumb bit cleared; every exit compares its branch
            // target against it to recognise a normal return.
            uint LR = (ctx.R14 & ~1u) >>> 0;
            // With a resume pending, TakePendingResume chooses the inner label execution restarts
            // at, bypassing the entry block.
            if (HasPendingResume)
            {
                if (TakePendingResume(34027602)) goto L0;
                if (TakePendingResume(34027608)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 3, true);
            NoteBlock(ctx, 34027592);
            // Cycles for this block are added first, so the event check sees them before any
            // register work happens.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027592);
            // Starting answer, kept when R0 is below 20.
            ctx.R1 = 0x00000001u;
            {
                // Only N and V are computed because the signed less-than test below reads nothing
                // else; Z and C keep their earlier values.
                uint _rn = ctx.R0, _op2 = 0x00000064u, _result = _rn - _op2;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            // N != V is signed less-than, taken when R0 < 100.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027602, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 2, true);
            // Reached only when R0 >= 100.
            ctx.R1 = 0x00000003u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34027608, true);
            goto L1;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 2, true);
            {
                // Second threshold: R0 < 20 jumps straight to L1, keeping R1 = 1.
                uint _rn = ctx.R0, _op2 = 0x00000014u, _result = _rn - _op2;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027608, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 1, true);
            // Reached only for 20 <= R0 < 100.
            ctx.R1 = 0x00000002u;
            L1:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 2, true);
                // Adding zero copies R1 into R0 while setting N and Z from it; C and V always come
                // out clear because nothing can carry or overflow.
                uint _op1 = ctx.R1, _result = (ctx.R1 + 0x00000000u);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (0x00000000u ^ _result)) < 0;
                ctx.R0 = _result;
                // The return is an indirect branch to R14, whose bit 0 selects Thumb state and
                // also feeds JumpCycles.
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) == LR) break;
                uint __bx = target & ~1u;
                // A target equal to one of this method's labels re-enters the method there.
                if (__bx == 34027602) goto L0;
                if (__bx == 34027608) goto L1;
                // Unsigned range test, true for targets from 34027594 up to 18 bytes past it; such
                // a target lies inside this method but not on a label, so it cannot be followed
                // and JumpError is thrown.
                if (((target & ~1u) - 34027594) < 18) throw JumpError("FUN_02073848", 34027610, target);
                uint swapLR = ctx.R14;
                // Any other target is run through IndirectJump, then TailJump with the saved R14
                // and the entry LR.
                IndirectJump(ctx, target);
                TailJump(ctx, swapLR, LR);
                break;
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit; the value passed keeps
            // every other CPSR bit unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Sums 14 bytes from the 598-byte block of the table at 0x021A1B8C selected by R0, reading
        /// block offsets 561, 563, ..., 587. After each addition it truncates the total to a signed
        /// 16-bit value and returns it in R0. Example: R0 = 2 selects the block at 0x021A1B8C +
        /// 1196, so the first byte read is at 0x021A1B8C + 1757. R4 and the return address are
        /// saved on the emulated stack and restored at exit.
        /// </summary>
        public static void FUN_0207385C(RecompContext ctx)
        {
            NoteEntry(34027612);
            uint LR = (ctx.R14 & ~1u) >>> 0;
            // The set-up block is skipped only when the pending resume targets the loop head at
            // 34027630.
            if (!HasPendingResume || !TakePendingResume(34027630))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027584, 2, true) + CPUTiming.FetchCycles(34027616, 7, true);
                NoteBlock(ctx, 34027612);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027612);
                {
                    // Pushes R4 at SP-8 and R14 at SP-4, then lowers SP by 8; the exit pops them
                    // from the same layout.
                    uint SP = ctx.R13;
                    uint addr = SP - 0x00000008;
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4, ctx.R14);
                    // Subtracts the saving CPUTiming reports for the two consecutive stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = SP - 0x00000008;
                }
                // Charges the word read that supplies the constant below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34027652);
                ctx.R3 = 0x00000256u;
                ctx.R1 = ctx.R0;
                {
                    // The 32-bit product wraps, so a negative or huge R0 gives a wrapped offset
                    // rather than failing.
                    uint temp = ctx.R3 * ctx.R1;
                    ctx.R1 = temp;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34027656);
                ctx.R2 = 0x021A1B8Cu;
                ctx.R0 = 0x00000000u;
                {
                    // R1 now points at the start of the selected block.
                    uint _op1 = ctx.R1, _op2 = ctx.R2, _result = _op1 + _op2;
                    ctx.R1 = _result;
                }
                ctx.R2 = 0x00000000u;
                {
                    // R3 = 598 - 37 = 561, the offset of the first byte summed.
                    uint _op1 = ctx.R3, _op2 = 0x00000025u, _result = _op1 - _op2;
                    ctx.R3 = _result;
                }
            }
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027616, 9, true);
                NoteBlock(ctx, 34027630);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027630);
                // Address = block + 2*R2 + 561, so the loop reads every second byte.
                ctx.R4 = ctx.R2 << 1;
                {
                    uint temp = ctx.R4 + ctx.R1;
                    ctx.R4 = temp;
                }
                {
                    uint temp = Memory.Read8(ctx.R4 + ctx.R3);
                    ctx.R4 = temp;
                }
                {
                    // R2 is incremented before the compare, so the loop reads with R2 = 0..13,
                    // fourteen times.
                    uint _op1 = ctx.R2, _op2 = 0x00000001u, _result = _op1 + _op2;
                    ctx.R2 = _result;
                }
                {
                    uint _op1 = ctx.R0, _op2 = ctx.R4, _result = _op1 + _op2;
                    ctx.R0 = _result;
                }
                // Shifting left 16 and then arithmetic right 16 keeps the low 16 bits as a signed
                // value; starting from 0, fourteen bytes total at most 3570, so the sign extension
                // does not change the sum.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                {
                    uint _rn = ctx.R2, _op2 = 0x0000000Eu, _result = _rn - _op2;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _rn >= _op2;
                    ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
                }
                // Signed R2 < 14 repeats the loop.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34027630, true);
                    continue;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34027648, 1, true);
                {
                    uint SP = ctx.R13;
                    uint addr = SP;
                    // Pop: R4 gets its saved value, and the saved return address becomes the
                    // branch target.
                    ctx.R4 = Memory.Read32(addr);
                    uint _r14Tmp = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = SP + 0x00000008;
                    uint target = _r14Tmp;
                    bool condPass = (_r14Tmp & 1) != 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                    if ((target & ~1u) == LR) break;
                    uint __bx = target & ~1u;
                    // A popped address equal to the loop head restarts the loop.
                    if (__bx == 34027630) continue;
                    // An address inside this method's 46-byte range other than the loop head
                    // cannot be followed and throws.
                    if (((target & ~1u) - 34027614) < 46) throw JumpError("FUN_0207385C", 34027648, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Reads a 16-bit selector at R0 + 2 and returns a value chosen by it. A selector above 4
        /// (unsigned) returns 0; 0 through 4 index a byte table at 34027678 + selector, whose entry
        /// is added to 34027680 to pick one of five cases. Four cases return a fixed constant, and
        /// the fifth returns the signed halfword at R0 + 4. Example: selector 9 gives 9 - 4 = 5
        /// with C set and Z clear, so control reaches L5 and R0 = 0.
        /// </summary>
        public static void FUN_0207388C(RecompContext ctx)
        {
            NoteEntry(34027660);
            uint LR = (ctx.R14 & ~1u) >>> 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(34027684)) goto L0;
                if (TakePendingResume(34027688)) goto L1;
                if (TakePendingResume(34027692)) goto L2;
                if (TakePendingResume(34027696)) goto L3;
                if (TakePendingResume(34027700)) goto L4;
                if (TakePendingResume(34027706)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027648, 3, true);
            NoteBlock(ctx, 34027660);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027660);
            {
                uint temp = Loads.Halfword(ctx.R0 + 0x00000002u);
                ctx.R1 = temp;
            }
            {
                // C && !Z is unsigned greater-than, taken when R1 > 4.
                uint _rn = ctx.R1, _op2 = 0x00000004u, _result = _rn - _op2;
                ctx.Z = _result == 0;
                ctx.C = _rn >= _op2;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027706, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027648, 6, true);
            {
                // Adding zero leaves R1 unchanged and only recomputes V.
                uint _op1 = ctx.R1, _op2 = 0x00000000u, _result = _op1 + _op2;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R1 = _result;
            }
            // With the +6 below, this addresses the table entry for the selector.
            ctx.R1 = 34027672u + ctx.R1;
            {
                // The table entry is read as an unsigned byte.
                uint temp = Memory.Read8(ctx.R1 + 0x00000006u);
                ctx.R1 = temp;
            }
            // A byte is at most 255, so the sign extension leaves it unchanged; N, Z and C are set
            // from the shifted value.
            ctx.R1 = ctx.R1 << 16;
            uint shift = ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = (shift & 0x00008000u) != 0;
            // Target is 34027680 plus the entry; only entries 4, 8, 12, 16 and 20 land on a case
            // label.
            uint jumpTarget = 34027680u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
            switch (jumpTarget & ~1u)
            {
                case 34027684:
                    goto L0;
                case 34027688:
                    goto L1;
                case 34027692:
                    goto L2;
                case 34027696:
                    goto L3;
                case 34027700:
                    goto L4;
                default:
                    // Any other offset cannot be dispatched and throws SwitchError.
                    throw SwitchError("FUN_0207388C", 34027676, jumpTarget);
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027712);
            // Fixed result for this case, loaded from the word at 34027712.
            ctx.R0 = 0x00000392u;
            {
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                // A normal return skips this block and falls through to the CPSR write and return
                // below.
                if ((target & ~1u) != LR)
                {
                    uint __bx = target & ~1u;
                    if (__bx == 34027684) goto L0;
                    if (__bx == 34027688) goto L1;
                    if (__bx == 34027692) goto L2;
                    if (__bx == 34027696) goto L3;
                    if (__bx == 34027700) goto L4;
                    if (__bx == 34027706) goto L5;
                    // Range test over this method's 66 bytes.
                    if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027686, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027716);
            // Same return sequence as L0; only the constant and the address it is read from
            // differ.
            ctx.R0 = 0x00000393u;
            {
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) != LR)
                {
                    uint __bx = target & ~1u;
                    if (__bx == 34027684) goto L0;
                    if (__bx == 34027688) goto L1;
                    if (__bx == 34027692) goto L2;
                    if (__bx == 34027696) goto L3;
                    if (__bx == 34027700) goto L4;
                    if (__bx == 34027706) goto L5;
                    if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027690, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027720);
            ctx.R0 = 0x000003BBu;
            {
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) != LR)
                {
                    uint __bx = target & ~1u;
                    if (__bx == 34027684) goto L0;
                    if (__bx == 34027688) goto L1;
                    if (__bx == 34027692) goto L2;
                    if (__bx == 34027696) goto L3;
                    if (__bx == 34027700) goto L4;
                    if (__bx == 34027706) goto L5;
                    if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027694, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027724);
            ctx.R0 = 0x000003EDu;
            {
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) != LR)
                {
                    uint __bx = target & ~1u;
                    if (__bx == 34027684) goto L0;
                    if (__bx == 34027688) goto L1;
                    if (__bx == 34027692) goto L2;
                    if (__bx == 34027696) goto L3;
                    if (__bx == 34027700) goto L4;
                    if (__bx == 34027706) goto L5;
                    if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027698, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 3, true);
            // Field offset 4 is placed in R1, so R0 must still hold the pointer the selector was
            // read through.
            ctx.R1 = 0x00000004u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            {
                // The halfword is sign-extended into R0.
                uint temp = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R0 = temp;
            }
            {
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) != LR)
                {
                    uint __bx = target & ~1u;
                    if (__bx == 34027684) goto L0;
                    if (__bx == 34027688) goto L1;
                    if (__bx == 34027692) goto L2;
                    if (__bx == 34027696) goto L3;
                    if (__bx == 34027700) goto L4;
                    if (__bx == 34027706) goto L5;
                    if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027704, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            L5:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027680, 2, true);
                // Result for an out-of-range selector: R0 = 0, with N clear and Z set.
                ctx.R0 = 0x00000000u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) == LR) break;
                uint __bx = target & ~1u;
                if (__bx == 34027684) goto L0;
                if (__bx == 34027688) goto L1;
                if (__bx == 34027692) goto L2;
                if (__bx == 34027696) goto L3;
                if (__bx == 34027700) goto L4;
                if (__bx == 34027706) goto L5;
                if (((target & ~1u) - 34027662) < 66) throw JumpError("FUN_0207388C", 34027708, target);
                uint swapLR = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, swapLR, LR);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns 100 - R0 for non-negative R0, truncated to a signed 16-bit value and raised to 0
        /// if that comes out negative; a negative R0 returns 100. Examples: R0 = 30 gives 70, R0 =
        /// 150 gives -50 and then 0, R0 = -5 gives 100.
        /// </summary>
        public static void FUN_020738D0(RecompContext ctx)
        {
            NoteEntry(34027728);
            uint LR = (ctx.R14 & ~1u) >>> 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(34027736)) goto L0;
                if (TakePendingResume(34027744)) goto L1;
                if (TakePendingResume(34027750)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027712, 2, true);
            NoteBlock(ctx, 34027728);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027728);
            {
                uint _rn = ctx.R0, _op2 = 0x00000000u, _result = _rn - _op2;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            // Signed R0 >= 0 goes on to the subtraction.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027736, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027712, 2, true);
            // Negative input: the result is 100 directly.
            ctx.R0 = 0x00000064u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34027744, true);
            goto L1;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027712, 4, true);
            ctx.R1 = 0x00000064u;
            {
                // 100 - R0 wraps as unsigned; the next two lines sign-extend it from 16 bits.
                uint temp = ctx.R1 - ctx.R0;
                ctx.R0 = temp;
            }
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027744, 2, true);
            {
                uint _rn = ctx.R0, _op2 = 0x00000000u, _result = _rn - _op2;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _rn >= _op2;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            // A non-negative result is kept as is.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027750, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34027744, 1, true);
            // Clamp to zero, leaving N clear and Z set.
            ctx.R0 = 0x00000000u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            L2:
            while (true)
            {
                // Only the cost of the return branch is charged before dispatching it.
                Scheduler.Cycles += CPUTiming.FetchCycles(34027744, 1, true);
                uint target = ctx.R14;
                bool condPass = (ctx.R14 & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                if ((target & ~1u) == LR) break;
                uint __bx = target & ~1u;
                if (__bx == 34027736) goto L0;
                if (__bx == 34027744) goto L1;
                if (__bx == 34027750) goto L2;
                if (((target & ~1u) - 34027730) < 22) throw JumpError("FUN_020738D0", 34027750, target);
                uint swapLR = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, swapLR, LR);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Reads the word at 0x0219E578 + 0x24. When it is negative as a signed value, calls
        /// FUN_02035B2C with R0 = 0x0219E4F8 and R1 = the word at 0x0219E578 + 0x28. The word at
        /// +0x24 is then read again and returned in R0, so the result reflects any change the call
        /// made. R3 and the return address stay on the emulated stack around the call.
        /// </summary>
        public static void FUN_020738E8(RecompContext ctx)
        {
            NoteEntry(34027752);
            uint LR = (ctx.R14 & ~1u) >>> 0;
            // Resuming at the post-call address 34027770 skips the push and the call and goes
            // straight to the reload and pop, so the pushed frame must already be on the stack.
            if (!HasPendingResume || !TakePendingResume(34027770))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027744, 5, true);
                NoteBlock(ctx, 34027752);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34027752);
                {
                    uint SP = ctx.R13;
                    uint addr = SP - 0x00000008;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = SP - 0x00000008;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34027776);
                ctx.R1 = 0x0219E578u;
                {
                    uint temp = Loads.Word(ctx.R1 + 0x00000024u);
                    ctx.R0 = temp;
                }
                {
                    uint _rn = ctx.R0, _op2 = 0x00000000u, _result = _rn - _op2;
                    ctx.N = (int)_result < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _rn >= _op2;
                    ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
                }
                // A non-negative word means no call is made.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34027770, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34027744, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34027780);
                    ctx.R0 = 0x0219E4F8u;
                    {
                        // R1 still holds 0x0219E578 here, because only R0 was overwritten.
                        uint temp = Loads.Word(ctx.R1 + 0x00000028u);
                        ctx.R1 = temp;
                    }
                    // Charges the branch to the callee's address, 33774380.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33774380, true);
                    // Link to 34027770 with bit 0 set, marking a Thumb return.
                    ctx.R14 = 34027771u;
                    // PushActiveCall and PopActiveCall bracket the call with this call site's
                    // address.
                    PushActiveCall(34027770);
                    Funcs.FUN_02035B2C(ctx);
                    PopActiveCall();
                    // If the callee is unwinding, execution continues here only when TryResumeAt
                    // accepts this address; otherwise the method returns at once without popping
                    // its frame.
                    if (IsUnwinding && !TryResumeAt(34027770)) return;
                }
            }
            uint target;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34027744, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34027776);
                ctx.R0 = 0x0219E578u;
                {
                    // Re-read after the call, since FUN_02035B2C may have changed this word.
                    uint temp = Loads.Word(ctx.R0 + 0x00000024u);
                    ctx.R0 = temp;
                }
                {
                    uint SP = ctx.R13;
                    uint addr = SP;
                    // Pops R3, then the saved return address.
                    ctx.R3 = Memory.Read32(addr);
                    uint _r14Tmp = Memory.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = SP + 0x00000008;
                    target = _r14Tmp;
                    bool condPass = (_r14Tmp & 1) != 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, condPass);
                    if ((target & ~1u) == LR) break;
                    uint __bx = target & ~1u;
                    // A popped address equal to the post-call point repeats the reload and pop.
                    if (__bx == 34027770) continue;
                    // Range test over this method's 30 bytes.
                    if (((target & ~1u) - 34027754) < 30) throw JumpError("FUN_020738E8", 34027774, target);
                    uint swapLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, swapLR, LR);
                    break;
                }
            }
            // Here the Thumb bit comes from bit 0 of the popped return address held in target.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x1u) << 5), 0xFF);
            return;
        }
    }
}
