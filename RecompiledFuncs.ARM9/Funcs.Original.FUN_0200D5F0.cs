/*
 * Copies up to R2 bytes from the source pointer in R1 into a buffer described by a two-word record
 * at R0, then updates that record. The word at +0 is a remaining count and the word at +4 is a
 * destination pointer. R3 to R6 are saved on the emulated stack. A signed non-positive length
 * skips all work. The stored count is clamped to R2 and drives a byte loop, and afterwards the
 * count shrinks by the bytes copied while the pointer advances by R2. The epilogue resolves the
 * branch through R14 the same way as the fill routine beside it, including resumes at internal
 * block addresses.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0200D5F0(RecompContext ctx) { // 200D5F0
            Recomp.NoteEntry(0x200D5F0);
            // The caller's return address with the Thumb bit cleared; only a popped target equal
            // to this ends the function with a plain return.
            var returnHook = ctx.R14 & ~1u;
            // A pending resume at one of the internal addresses jumps directly to that block,
            // bypassing the prologue and earlier blocks.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D5FE)) goto L200D5FE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D604)) goto L200D604;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D610)) goto L200D610;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x200D61C)) goto L200D61C;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5E0, 3, true);
            Recomp.NoteBlock(ctx, 0x200D5F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200D5F0);
            uint _addr_0 = ctx.R13;
            uint _addr_1 = (_addr_0 - 16);
            // Four registers are pushed in ascending order, R3 lowest, into 16 bytes below SP; the
            // epilogue reads them back at the same offsets.
            Memory.Write32(_addr_1, ctx.R3);
            Memory.Write32(_addr_1 + 4, ctx.R4);
            Memory.Write32(_addr_1 + 8, ctx.R5);
            Memory.Write32(_addr_1 + 12, ctx.R6);
            Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_1, 4, true));
            ctx.R13 = (_addr_0 - 16);
            uint _op_0 = ctx.R2;
            uint _op_1 = 0x0;
            uint _op_2 = (_op_0 - _op_1);
            ctx.N = (int)_op_2 < 0;
            ctx.Z = _op_2 == 0;
            ctx.C = _op_0 >= _op_1;
            ctx.V = (int)(((_op_0 ^ _op_1) & (_op_0 ^ _op_2))) < 0;
            // Returns early when R2 is zero or negative as a signed value, for example 0xFFFFFFFF,
            // without touching the record or either buffer.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D61C, true);
                goto L200D61C;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5E0, 3, true);
            // R6 = min(stored count, R2), compared unsigned. A count of 5 with R2 8 copies 5
            // bytes, and a count of 20 with R2 8 copies 8.
            ctx.R6 = (Loads.Word(ctx.R0));
            uint _op_3 = ctx.R6;
            uint _op_4 = ctx.R2;
            uint _op_5 = (_op_3 - _op_4);
            ctx.Z = _op_5 == 0;
            ctx.C = _op_3 >= _op_4;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D5E0, 1, true);
                ctx.R6 = ctx.R2;
                goto L200D5FE;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D5FE, true);
            L200D5FE:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x200D5E0, 1, true) + CPUTiming.FetchCycles(0x200D600, 2, true));
            // R5 is the shared index into source and destination. When R6 is 0 the loop is
            // skipped, but the record is still updated.
            ctx.R5 = 0x0;
            uint _op_6 = ctx.R6;
            uint _op_7 = 0x0;
            uint _op_8 = (_op_6 - _op_7);
            ctx.Z = _op_8 == 0;
            ctx.C = _op_6 >= _op_7;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D610, true);
                goto L200D610;
            }
            // The loop head is a separate block, so event handling can run on every byte.
            L200D604:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D600, 6, true);
            Recomp.NoteBlock(ctx, 0x200D604);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200D604);
            // The byte is read sign-extended, but only its low 8 bits are written, so the copied
            // value is unchanged. The destination pointer is reread from R0+4 on each pass.
            ctx.R4 = (uint)((sbyte)Memory.Read8(ctx.R1 + ctx.R5));
            ctx.R3 = (Loads.Word(ctx.R0 + 4));
            Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R4);
            ctx.R5 = ctx.R5 + 1;
            uint _op_9 = ctx.R5;
            uint _op_10 = ctx.R6;
            ctx.C = _op_9 >= _op_10;
            if (!ctx.C) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D604, true);
                goto L200D604;
            }
            L200D610:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D600, 6, true);
            ctx.R1 = (Loads.Word(ctx.R0));
            // The count is reduced by R6, the bytes actually copied, while the pointer moves by
            // R2. With a count of 5 and R2 8, the count ends at 0 and the pointer advances by 8.
            ctx.R1 = ctx.R1 - ctx.R6;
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
            // Epilogue: restores R3 to R6, frees 16 bytes and branches to R14; this runs on every
            // exit path, including the early one.
            L200D61C:
            uint _ft_0;
            do {
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x200D600, 2, true));
                uint _addr_2 = ctx.R13;
                uint _addr_3 = (_addr_2);
                ctx.R3 = (Memory.Read32(_addr_3));
                ctx.R4 = (Memory.Read32(_addr_3 + 4));
                ctx.R5 = (Memory.Read32(_addr_3 + 8));
                ctx.R6 = (Memory.Read32(_addr_3 + 12));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_3, 4, false));
                ctx.R13 = (_addr_3 + 16);
                _ft_0 = ctx.R14;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_ft_0, (_ft_0 & 0x1) != 0));
                // A normal return copies bit 0 of R14 into the CPSR Thumb bit (bit 5).
                if ((_ft_0 & ~1) == returnHook) {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
                    return;
                }
                // Targets that are this function's own labels re-enter those blocks, and a target
                // at the epilogue repeats it.
                switch (_ft_0 & ~1) {
                    case 0x200D5FE:
                        goto L200D5FE;
                    case 0x200D604:
                        goto L200D604;
                    case 0x200D610:
                        goto L200D610;
                }
            } while ((_ft_0 & ~1) == 0x200D61C);
            // Other addresses within the function's range raise JumpError. Outside addresses are
            // dispatched through IndirectJump, followed by TailJump against returnHook.
            if ((_ft_0 & ~1) >= 0x200D5F2 && (_ft_0 & ~1) < 0x200D620) throw Recomp.JumpError("FUN_0200D5F0", 0x200D61E, _ft_0);
            var _lr = ctx.R14;
            Recomp.IndirectJump(ctx, _ft_0);
            Recomp.TailJump(ctx, _lr, returnHook);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
