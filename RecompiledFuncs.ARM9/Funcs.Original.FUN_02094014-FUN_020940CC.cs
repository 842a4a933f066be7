/*
 * Two routines emulate ARM Thumb code against the register and flag state in RecompContext, the
 * emulated Memory, and the cycle counter in Scheduler. FUN_02094014 takes a start pair at R1 and a
 * size pair at R2 and clips them to a 160 (0xa0) wide area. It then calls FUN_01FF98E8 once for
 * each row, starting at R0 + 8 and stepping 160 bytes per row. FUN_020940CC scans two 32-bit words
 * at R0 for the first clear bit, sets that bit and returns its index in R0. Both follow the same
 * shape: resume dispatch, a cycle charge with an event check, a register push, the body, a pop,
 * and a return that either exits, re-enters an internal label, throws, or hands off through
 * IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUNC 0x02094014
            public static void FUN_02094014(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2094014);
                
                uint returnAddress;
                uint stackPointer;
                uint frame;
                uint diff;
                uint lhs;
                uint sum;
                uint product;
                uint target;
                uint linkRegister;
                
                // The caller's return address with the Thumb bit cleared. After the pop it is
                // compared with the popped target to tell a plain return from any other jump.
                returnAddress = ctx.R14 & 0xfffffffe;
                // While a resume is pending, execution restarts at the matching block label
                // instead of the entry. 0x020940bc is the point just after the per-row call, so an
                // unwound call can continue the loop there.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0209404a)) {
                        goto LAB_0209404a;
                    }
                    if (Recomp.TakePendingResume(0x0209405e)) {
                        goto LAB_0209405e;
                    }
                    if (Recomp.TakePendingResume(0x02094088)) {
                        goto LAB_02094088;
                    }
                    if (Recomp.TakePendingResume(0x0209409a)) {
                        goto LAB_0209409a;
                    }
                    if (Recomp.TakePendingResume(0x020940b2)) {
                        goto LAB_020940b2;
                    }
                    if (Recomp.TakePendingResume(0x020940bc)) {
                        goto LAB_020940bc;
                    }
                    if (Recomp.TakePendingResume(0x020940c4)) {
                        goto LAB_020940c4;
                    }
                    if (Recomp.TakePendingResume(0x020940c8)) {
                        goto LAB_020940c8;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094000, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094020, 1, true);
                Recomp.NoteBlock(ctx, 0x2094014);
                // Events are handled at the block boundary as soon as the cycle count reaches the
                // next scheduled event, before any register is pushed.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2094014);

                // Pushes R1–R7 and R14, 8 words or 0x20 bytes. R6 = SP then uses the lowest 8
                // bytes, the saved R1 and R2 slots, as four halfword scratch fields. So the R1 and
                // R2 popped at the end hold those scratch values, not the caller's.
                stackPointer = ctx.R13;
                frame = stackPointer - 0x20;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4, ctx.R2);
                Memory.Write32(frame + 8, ctx.R3);
                Memory.Write32(frame + 0xc, ctx.R4);
                Memory.Write32(frame + 0x10, ctx.R5);
                Memory.Write32(frame + 0x14, ctx.R6);
                Memory.Write32(frame + 0x18, ctx.R7);
                Memory.Write32(frame + 0x1c, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                ctx.R13 = stackPointer - 0x20;
                // R7 keeps the caller's R3 because it is passed as R1 to every per-row call. R3
                // then serves as both a zero offset and a zero value.
                ctx.R7 = ctx.R3;
                ctx.R3 = 0;
                ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
                ctx.R6 = ctx.R13;
                // This is a CMP against 0xa0 on the sign-extended first halfword. N == V means
                // signed >=, so a start of 160 or more exits with nothing done. For example,
                // 0x00a5 exits, while 0xfff0 (-16) continues.
                diff = ctx.R4 - 0xa0;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R4 >= 0xa0;
                ctx.V = ((ctx.R4 ^ 0xa0) & (ctx.R4 ^ diff)) >> 0x1f != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940c8, true);
                    goto LAB_020940c8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094020, 4, true);
                ctx.R4 = 2;
                // The second halfword at R1 gets the same test. It is the value later multiplied
                // by the 160-byte stride, so it selects the row.
                ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                diff = ctx.R4 - 0xa0;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R4 >= 0xa0;
                ctx.V = ((ctx.R4 ^ 0xa0) & (ctx.R4 ^ diff)) >> 0x1f != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940c8, true);
                    goto LAB_020940c8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094020, 11, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094040, 1, true);
                // Copies the R1 pair into scratch +4/+6 (column, row) and the R2 pair into +0/+2
                // (width, height). All later clipping works only on these copies.
                ctx.R4 = Loads.Halfword(ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R1 + 2);
                Memory.Write16(ctx.R6 + 4, (ushort)ctx.R4);
                Memory.Write16(ctx.R6 + 6, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2);
                Memory.Write16(ctx.R6, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2 + 2);
                Memory.Write16(ctx.R6 + 2, (ushort)ctx.R1);
                ctx.R1 = 4;
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                // N == V means the column is >= 0, so nothing changes. A negative column is added
                // to the width and the column is then zeroed. For example, column -5 with width 12
                // gives width 7 at column 0.
                diff = ctx.R2 - 0;
                ctx.N = (int)diff < 0;
                ctx.V = ((ctx.R2 ^ 0) & (ctx.R2 ^ diff)) >> 0x1f != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209404a, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2094040, 4, true);
                    ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R3);
                    ctx.R1 = ctx.R1 + ctx.R2;
                    Memory.Write16(ctx.R6, (ushort)ctx.R1);
                    Memory.Write16(ctx.R6 + 4, (ushort)ctx.R3);
                }
LAB_0209404a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094040, 4, true);
                ctx.R1 = 6;
                // The row and height get the same treatment. Row -3 with height 8 becomes height 5
                // at row 0.
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                diff = ctx.R2 - 0;
                ctx.N = (int)diff < 0;
                ctx.V = ((ctx.R2 ^ 0) & (ctx.R2 ^ diff)) >> 0x1f != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209405e, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2094040, 6, true);
                    ctx.R1 = 2;
                    ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                    ctx.R1 = ctx.R1 + ctx.R2;
                    Memory.Write16(ctx.R6 + 2, (ushort)ctx.R1);
                    ctx.R1 = 0;
                    Memory.Write16(ctx.R6 + 6, (ushort)ctx.R1);
                }
LAB_0209405e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094040, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094060, 15, true);
                // R3 = column + width and R1 = row + height, each truncated and sign-extended to
                // 16 bits. R4 keeps the width and R2 keeps the row, which the row address below
                // still needs.
                ctx.R1 = 4;
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = 0;
                ctx.R4 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = ctx.R2 + ctx.R4;
                ctx.R1 = ctx.R1 << 0x10;
                ctx.R3 = (uint)((int)ctx.R1 >> 0x10);
                ctx.R1 = 6;
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = 2;
                ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = ctx.R1 << 0x10;
                ctx.R1 = (uint)((int)ctx.R1 >> 0x10);
                diff = ctx.R3 - 0xa0;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = ((ctx.R3 ^ 0xa0) & (ctx.R3 ^ diff)) >> 0x1f != 0;
                // Z or N != V means the right edge is <= 160, so the width stays. Otherwise the
                // width shrinks by the overshoot. For example, column 150 with width 20 gives an
                // edge of 170, so the width becomes 10.
                if (ctx.Z || (ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2094088, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2094060, 1, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2094080, 4, true);
                    ctx.R3 -= 0xa0;
                    ctx.R3 = ctx.R3 << 0x10;
                    ctx.R3 = (uint)((int)ctx.R3 >> 0x10);
                    ctx.R3 = ctx.R4 - ctx.R3;
                    Memory.Write16(ctx.R6, (ushort)ctx.R3);
                }
LAB_02094088:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094080, 2, true);
                // The bottom edge gets the same trim. Row 150 with height 20 leaves a height of
                // 10.
                diff = ctx.R1 - 0xa0;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.V = ((ctx.R1 ^ 0xa0) & (ctx.R1 ^ diff)) >> 0x1f != 0;
                if (ctx.Z || (ctx.N != ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209409a, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2094080, 7, true);
                    ctx.R3 = 2;
                    ctx.R1 -= 0xa0;
                    ctx.R1 = ctx.R1 << 0x10;
                    ctx.R3 = Loads.SignedHalfword(ctx.R6 + ctx.R3);
                    ctx.R1 = (uint)((int)ctx.R1 >> 0x10);
                    ctx.R1 = ctx.R3 - ctx.R1;
                    Memory.Write16(ctx.R6 + 2, (ushort)ctx.R1);
                }
LAB_0209409a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2094080, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940a0, 9, true);
                // Row address = R0 + 8 + row * 0xa0 + column. For example, row 2 and column 3 give
                // R0 + 331. R5 takes the height as the row counter and R6 the width, both re-read
                // from the scratch fields.
                ctx.R1 = 0xa0;
                ctx.R0 = ctx.R0 + 8;
                product = ctx.R2 * ctx.R1;
                ctx.R1 = product;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 4;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R4 = ctx.R1 + ctx.R0;
                ctx.R0 = 2;
                ctx.R5 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = 0;
                ctx.R6 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                // Jumps to the loop test first, so a height of 0 makes no call at all.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20940c4, true);
                goto LAB_020940c4;
LAB_020940b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940a0, 5, true);
                Recomp.NoteBlock(ctx, 0x20940b2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20940b2);
                
                // Each row call gets R0 = current row address, R1 = the caller's original R3 and
                // R2 = the clipped width.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R7;
                lhs = ctx.R6;
                // A flag-setting move: adding zero copies the width into R2 and sets N and Z from
                // it, with C and V cleared.
                sum = lhs + 0;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = ((lhs ^ sum) & (0 ^ sum)) >> 0x1f != 0;
                ctx.R2 = sum;
                Scheduler.Cycles += 2;
                // R14 gets the resume address with the Thumb bit set. If the call is unwinding and
                // the resume is not aimed here, the method returns at once; otherwise it continues
                // at 0x020940bc.
                ctx.R14 = 0x20940bd;
                Recomp.PushActiveCall(0x20940bc);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20940bc)) return;
LAB_020940bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940a0, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940c0, 2, true);
                // Decrements the row counter as a signed 16-bit value and advances the row address
                // by one 160-byte row.
                ctx.R0 = ctx.R5 - 1;
                ctx.R0 = ctx.R0 << 0x10;
                ctx.R4 = ctx.R4 + 0xa0;
                ctx.R5 = (uint)((int)ctx.R0 >> 0x10);
LAB_020940c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940c0, 2, true);
                // The loop continues while the counter is non-zero. Height 3 gives three calls, at
                // offsets +0, +160 and +320.
                diff = ctx.R5 - 0;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = ctx.R5 >= 0u;
                ctx.V = ((ctx.R5 ^ 0) & (ctx.R5 ^ diff)) >> 0x1f != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940b2, true);
                    goto LAB_020940b2;
                }
LAB_020940c8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20940c0, 1, true);
                // Restores R1–R7 from the frame and takes the saved R14 slot as the jump target,
                // then releases the 0x20 bytes.
                stackPointer = ctx.R13;
                ctx.R1 = Memory.Read32(stackPointer);
                ctx.R2 = Memory.Read32(stackPointer + 4);
                ctx.R3 = Memory.Read32(stackPointer + 8);
                ctx.R4 = Memory.Read32(stackPointer + 0xc);
                ctx.R5 = Memory.Read32(stackPointer + 0x10);
                ctx.R6 = Memory.Read32(stackPointer + 0x14);
                ctx.R7 = Memory.Read32(stackPointer + 0x18);
                target = Memory.Read32(stackPointer + 0x1c);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 8, false);
                ctx.R13 = stackPointer + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry return address is a normal return. LAB_exit then
                // sets CPSR bit 5 (Thumb state) from bit 0 of the target.
                if ((target & 0xfffffffe) == returnAddress) goto LAB_exit;
                // A target matching a block start in this method re-enters that block directly.
                switch (target & 0xfffffffe) {
                    case 0x209404a:
                        goto LAB_0209404a;
                    case 0x209405e:
                        goto LAB_0209405e;
                    case 0x2094088:
                        goto LAB_02094088;
                    case 0x209409a:
                        goto LAB_0209409a;
                    case 0x20940b2:
                        goto LAB_020940b2;
                    case 0x20940c4:
                        goto LAB_020940c4;
                    case 0x20940c8:
                        goto LAB_020940c8;
                    default:
                        break;
                }
                // Any other target from 0x02094016 to 0x020940c9 cannot be entered and throws
                // JumpError. Targets outside that range go through IndirectJump and then TailJump
                // back to the entry return address.
                if (((target & 0xfffffffe) - 0x2094016) < 0xb4) throw Recomp.JumpError("FUN_02094014", 0x20940c8, target);
                linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);

LAB_exit:
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((target & 1) << 5), 0xFF);
                return;
            }

            // FUNC 0x020940cc
            public static void FUN_020940CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20940cc);
                
                uint returnAddress;
                uint stackPointer;
                uint frame;
                uint masked;
                uint diff;
                uint value;
                uint sum;
                uint target;
                uint linkRegister;
                
                // The return address with bit 0 cleared, used after the pop to detect a normal
                // return.
                returnAddress = ctx.R14 & 0xfffffffe;
                // Resume labels cover every block start, including the loop heads, so an
                // interrupted scan can continue where it stopped.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20940d6)) {
                        goto LAB_020940d6;
                    }
                    if (Recomp.TakePendingResume(0x20940dc)) {
                        goto LAB_020940dc;
                    }
                    if (Recomp.TakePendingResume(0x20940ea)) {
                        goto LAB_020940ea;
                    }
                    if (Recomp.TakePendingResume(0x20940f2)) {
                        goto LAB_020940f2;
                    }
                    if (Recomp.TakePendingResume(0x20940f6)) {
                        goto LAB_020940f6;
                    }
                    if (Recomp.TakePendingResume(0x20940fc)) {
                        goto LAB_020940fc;
                    }
                    if (Recomp.TakePendingResume(0x2094100)) {
                        goto LAB_02094100;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940c0, 5, true);

                Recomp.NoteBlock(ctx, 0x20940cc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20940cc);

                // Pushes R3–R7 and R14, 6 words or 0x18 bytes. R3 counts the bit index, R5 indexes
                // the two words, and R2 holds the constant 1 used as each word's starting mask.
                stackPointer = ctx.R13;
                frame = stackPointer - 0x18;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 0xc, ctx.R6);
                Memory.Write32(frame + 0x10, ctx.R7);
                Memory.Write32(frame + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = stackPointer - 0x18;
                ctx.R3 = 0;
                ctx.R5 = 0;
                ctx.R2 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20940fc, true);
                goto LAB_020940fc;
LAB_020940d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940c0, 3, true);
                Recomp.NoteBlock(ctx, 0x20940d6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20940d6);

                // Starts a word: the mask is bit 0 and R1 is the byte offset of word R5 (0 or 4).
                ctx.R4 = ctx.R2;
                ctx.R1 = ctx.R5 << 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20940f2, true);
                goto LAB_020940f2;
LAB_020940dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940c0, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 2, true);
                Recomp.NoteBlock(ctx, 0x20940dc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20940dc);

                // Reloads the word on each bit. If the masked bit is clear, it is set and stored,
                // and control goes to LAB_020940f6 with a non-zero mask, which ends the search.
                ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R7 = ctx.R4;
                masked = ctx.R7 & ctx.R6;
                ctx.Z = masked == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940ea, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 3, true);
                    ctx.R6 = ctx.R6 | ctx.R4;
                    Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940f6, true);
                    goto LAB_020940f6;
                }
LAB_020940ea:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 4, true);
                // The bit is already set, so the index counts up and is kept to 8 bits by the
                // shift pair. The mask moves left; after 32 shifts it becomes 0.
                ctx.R3 = ctx.R3 + 1;
                ctx.R3 = ctx.R3 << 0x18;
                ctx.R4 = ctx.R4 << 1;
                ctx.R3 = ctx.R3 >> 0x18;
LAB_020940f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 2, true);
                // A zero mask means every bit of this word was set, so the inner loop ends.
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940dc, true);
                    goto LAB_020940dc;
                }
LAB_020940f6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 2, true);
                // A non-zero mask here can only mean a free bit was just taken, so the method
                // returns. A zero mask moves on to the next word.
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2094100, true);
                    goto LAB_02094100;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 1, true);
                ctx.R5 = ctx.R5 + 1;
LAB_020940fc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20940e0, 2, true);
                // The outer loop runs while R5 < 2 (signed), covering 64 bits in all.
                diff = ctx.R5 - 2;
                ctx.N = (int)diff < 0;
                ctx.V = ((ctx.R5 ^ 2) & (ctx.R5 ^ diff)) >> 0x1f != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20940d6, true);
                    goto LAB_020940d6;
                }
LAB_02094100:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2094100, 2, true);
                // A flag-setting move returns the index in R0. Example: word 0 all ones and word 1
                // = 3 gives 34, and word 1 becomes 7. With all 64 bits set it returns 64 and
                // nothing is written.
                value = ctx.R3;
                sum = value + 0;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < value;
                ctx.V = ((value ^ sum) & (0 ^ sum)) >> 0x1f != 0;
                ctx.R0 = sum;
                stackPointer = ctx.R13;
                ctx.R3 = Memory.Read32(stackPointer);
                ctx.R4 = Memory.Read32(stackPointer + 4);
                ctx.R5 = Memory.Read32(stackPointer + 8);
                ctx.R6 = Memory.Read32(stackPointer + 0xc);
                ctx.R7 = Memory.Read32(stackPointer + 0x10);
                target = Memory.Read32(stackPointer + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 6, false);
                ctx.R13 = stackPointer + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry return address leaves through LAB_exit; other block
                // starts re-enter their label.
                if ((target & 0xfffffffe) == returnAddress) goto LAB_exit;
                switch (target & 0xfffffffe) {
                    case 0x20940d6:
                        goto LAB_020940d6;
                    case 0x20940dc:
                        goto LAB_020940dc;
                    case 0x20940ea:
                        goto LAB_020940ea;
                    case 0x20940f2:
                        goto LAB_020940f2;
                    case 0x20940f6:
                        goto LAB_020940f6;
                    case 0x20940fc:
                        goto LAB_020940fc;
                    case 0x2094100:
                        goto LAB_02094100;
                    default:
                        break;
                }
                // Other targets from 0x020940ce to 0x02094103 throw JumpError. Targets outside
                // that range go through IndirectJump and then TailJump.
                if (((target & 0xfffffffe) - 0x20940ce) < 0x36) throw Recomp.JumpError("FUN_020940CC", 0x2094102, target);
                linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);

LAB_exit:
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
