/*
 * Forwards a call to FUN_0200D640, turning R1 and everything after it into a contiguous argument
 * list on the stack. R0 to R3 are spilled, then R4 and LR are pushed. R0 passes through unchanged,
 * R1 becomes 0x7FFFFFFF, R2 takes the caller's original R1, and R3 points at the spilled R2, which
 * is followed by R3 and the caller's own stack arguments. On return, the saved registers are
 * popped and the 16 spill bytes dropped. R0 is left as the callee set it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0200D620(RecompContext ctx) { // 200D620
            Recomp.NoteEntry(0x200D620);
            var returnHook = ctx.R14 & ~1u;
            // A pending resume at 0x200D634, the call's return point, skips the prologue and the
            // call and goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x200D634)) {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x200D620, 10, true);
                Recomp.NoteBlock(ctx, 0x200D620);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200D620);
                uint _addr_0 = ctx.R13;
                uint _addr_1 = (_addr_0 - 16);
                // The argument registers are spilled just below the caller's SP, so the saved R3
                // sits directly beneath any stack-passed arguments.
                Memory.Write32(_addr_1, ctx.R0);
                Memory.Write32(_addr_1 + 4, ctx.R1);
                Memory.Write32(_addr_1 + 8, ctx.R2);
                Memory.Write32(_addr_1 + 12, ctx.R3);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_1, 4, true));
                ctx.R13 = (_addr_0 - 16);
                uint _addr_2 = ctx.R13;
                uint _addr_3 = (_addr_2 - 8);
                Memory.Write32(_addr_3, ctx.R4);
                Memory.Write32(_addr_3 + 4, ctx.R14);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_addr_3, 2, true));
                ctx.R13 = (_addr_2 - 8);
                // After both pushes, SP+8 holds the saved R0 and SP+12 the saved R1. Masking with
                // ~3 forces word alignment of that address.
                ctx.R4 = (ctx.R13 + 12);
                ctx.R3 = 0x3;
                uint _wk = ~ctx.R3;
                ctx.R4 = ctx.R4 & _wk;
                // Charges the cost of the word load that supplies the constant placed in R1.
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x200D63C));
                ctx.R1 = 0x7FFFFFFF;
                ctx.R2 = (Loads.Word(ctx.R13 + 12));
                uint _op_0 = ctx.R4;
                uint _op_1 = 0x4;
                uint _op_2 = (_op_0 + _op_1);
                ctx.N = (int)_op_2 < 0;
                ctx.Z = _op_2 == 0;
                ctx.C = _op_2 < _op_0;
                ctx.V = (int)(((_op_0 ^ _op_2) & (_op_1 ^ _op_2))) < 0;
                // R3 = address of the saved R2, the first entry after the saved R1 in the argument
                // list.
                ctx.R3 = _op_2;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x200D640, true);
                // The return address has bit 0 set to mark Thumb state. The active-call push and
                // pop bracket the callee so unwinding can resume at 0x200D634.
                ctx.R14 = 0x200D635;
                Recomp.PushActiveCall(0x200D634);
                Funcs.FUN_0200D640(ctx);
                Recomp.PopActiveCall();
                // While unwinding, returns immediately unless the resume point is this call's
                // return address.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200D634)) return;
            }
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x200D620, 4, true));
            uint _addr_4 = ctx.R13;
            uint _addr_5 = (_addr_4);
            // R4 and the saved LR (into R3) are popped separately. The extra 16 then discards the
            // spilled R0 to R3 so SP matches the caller's.
            ctx.R4 = (Memory.Read32(_addr_5));
            ctx.R13 = (_addr_4 + 4);
            uint _addr_6 = ctx.R13;
            uint _addr_7 = (_addr_6);
            ctx.R3 = (Memory.Read32(_addr_7));
            ctx.R13 = (_addr_6 + 4);
            ctx.R13 = ctx.R13 + 16;
            uint _ft_0 = ctx.R3;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_ft_0, (_ft_0 & 0x1) != 0));
            // A target other than returnHook either raises JumpError if it falls inside this
            // function or is dispatched through IndirectJump and TailJump. The Thumb bit then
            // comes from the popped target's bit 0.
            if ((_ft_0 & ~1) != returnHook) {
                if ((_ft_0 & ~1) >= 0x200D622 && (_ft_0 & ~1) < 0x200D640) throw Recomp.JumpError("FUN_0200D620", 0x200D63A, _ft_0);
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _ft_0);
                Recomp.TailJump(ctx, _lr, returnHook);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_ft_0 & 1) << 5));
        }
    }
}
