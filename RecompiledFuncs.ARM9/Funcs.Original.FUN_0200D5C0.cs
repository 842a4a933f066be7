/*
 * Fills up to R2 bytes through a two-word record at R0 and then updates that record. The word at
 * +0 is a remaining count and the word at +4 is a destination pointer. R4 and R5 are saved on the
 * emulated stack, a length that is zero or negative as a signed value skips straight to the
 * epilogue, and the count is clamped to R2. The byte-store loop writes the low byte of R1.
 * Afterwards the count is reduced and the pointer advanced. Cycle costs are charged to Scheduler
 * along the way, and pending resumes can re-enter at each internal block address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0200D5C0(RecompContext ctx) { // 200D5C0
            Recomp.NoteEntry(0x200D5C0);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped branch target against it to tell an ordinary return from any other jump.
            var returnHook = ctx.R14 & ~1u;
            // A pending resume at an internal address jumps straight to that block, skipping the
            // prologue and any earlier blocks.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D5CE)) goto L200D5CE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D5D4)) goto L200D5D4;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D5DE)) goto L200D5DE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D5EA)) goto L200D5EA;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5C0, 3, true);
            Recomp.NoteBlock(ctx, 0x200D5C0);
            // Block starts check the event deadline, so scheduled events are serviced before the
            // block's memory accesses run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200D5C0);
            uint _addr_0 = ctx.R13;
            uint _addr_1 = (_addr_0 - 8);
            // R4 is stored at the lower address and R5 four bytes above it, matching the pop order
            // in the epilogue; SequentialSaving refunds cycles for the two-word burst.
            Memory.Write32(_addr_1, ctx.R4);
            Memory.Write32(_addr_1 + 4, ctx.R5);
            Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_1, 2, true));
            ctx.R13 = (_addr_0 - 8);
            uint _op_0 = ctx.R2;
            uint _op_1 = 0x0;
            uint _op_2 = (_op_0 - _op_1);
            ctx.N = (int)_op_2 < 0;
            ctx.Z = _op_2 == 0;
            ctx.C = _op_0 >= _op_1;
            ctx.V = (int)(((_op_0 ^ _op_1) & (_op_0 ^ _op_2))) < 0;
            // Signed less-or-equal (Z set, or N differs from V), so R2 of 0 or any value with bit
            // 31 set, such as 0x80000000, writes nothing and leaves the record untouched.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D5EA, true);
                goto L200D5EA;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5C0, 3, true);
            // Unsigned clamp of the stored count to R2. With count 10 and R2 4, R5 becomes 4. With
            // count 3 and R2 4, R5 stays 3.
            ctx.R5 = (Loads.Word(ctx.R0));
            uint _op_3 = ctx.R5;
            uint _op_4 = ctx.R2;
            uint _op_5 = (_op_3 - _op_4);
            ctx.Z = _op_5 == 0;
            ctx.C = _op_3 >= _op_4;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5C0, 1, true);
                ctx.R5 = ctx.R2;
                goto L200D5CE;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D5CE, true);
            L200D5CE:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5C0, 3, true);
            // R4 is the byte index. When R5 is 0 the loop is skipped, but the record update below
            // still runs.
            ctx.R4 = 0x0;
            uint _op_6 = ctx.R5;
            uint _op_7 = 0x0;
            uint _op_8 = (_op_6 - _op_7);
            ctx.Z = _op_8 == 0;
            ctx.C = _op_6 >= _op_7;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D5DE, true);
                goto L200D5DE;
            }
            // The loop head is its own block, so events can be handled on every iteration. The
            // pointer is reloaded from R0+4 each pass, and only the low byte of R1 is stored.
            L200D5D4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5C0, 5, true);
            Recomp.NoteBlock(ctx, 0x200D5D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200D5D4);
            ctx.R3 = (Loads.Word(ctx.R0 + 4));
            Memory.Write8(ctx.R3 + ctx.R4, (byte)ctx.R1);
            ctx.R4 = ctx.R4 + 1;
            uint _op_9 = ctx.R4;
            uint _op_10 = ctx.R5;
            ctx.C = _op_9 >= _op_10;
            if (!ctx.C) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D5D4, true);
                goto L200D5D4;
            }
            L200D5DE:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x200D5C0, 1, true) + CPUTiming.FetchCycles(0x200D5E0, 5, true));
            ctx.R1 = (Loads.Word(ctx.R0));
            // The count drops by the bytes actually written (R5), but the pointer grows by R2.
            // With count 3 and R2 4, the count becomes 0 and the pointer moves by 4.
            ctx.R1 = ctx.R1 - ctx.R5;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = (Loads.Word(ctx.R0 + 4));
            uint _op_11 = ctx.R1;
            uint _op_12 = ctx.R2;
            uint _op_13 = (_op_11 + _op_12);
            ctx.N = (int)_op_13 < 0;
            ctx.Z = _op_13 == 0;
            ctx.C = _op_13 < _op_11;
            ctx.V = (int)(((_op_11 ^ _op_13) & (_op_12 ^ _op_13))) < 0;
            ctx.R1 = _op_13;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // Epilogue: pops R4 and R5, releases the 8 bytes, then branches to R14.
            L200D5EA:
            uint _ft_0;
            do {
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x200D5E0, 2, true));
                uint _addr_2 = ctx.R13;
                uint _addr_3 = (_addr_2);
                ctx.R4 = (Memory.Read32(_addr_3));
                ctx.R5 = (Memory.Read32(_addr_3 + 4));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_3, 2, false));
                ctx.R13 = (_addr_3 + 8);
                _ft_0 = ctx.R14;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_ft_0, (_ft_0 & 0x1) != 0));
                if ((_ft_0 & ~1) == returnHook) {
                    // Bit 5 of CPSR (the Thumb flag) is replaced by bit 0 of R14 before returning.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
                    return;
                }
                // A target that is one of this function's labels re-enters that block. A target
                // equal to the epilogue itself repeats the pop and branch.
                switch (_ft_0 & ~1) {
                    case 0x200D5CE:
                        goto L200D5CE;
                    case 0x200D5D4:
                        goto L200D5D4;
                    case 0x200D5DE:
                        goto L200D5DE;
                }
            } while ((_ft_0 & ~1) == 0x200D5EA);
            // Any other target inside this function's address range has no label and raises
            // JumpError; targets outside it go through IndirectJump, and TailJump then settles the
            // return against returnHook.
            if ((_ft_0 & ~1) >= 0x200D5C2 && (_ft_0 & ~1) < 0x200D5EE) throw Recomp.JumpError("FUN_0200D5C0", 0x200D5EC, _ft_0);
            var _lr = ctx.R14;
            Recomp.IndirectJump(ctx, _ft_0);
            Recomp.TailJump(ctx, _lr, returnHook);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
