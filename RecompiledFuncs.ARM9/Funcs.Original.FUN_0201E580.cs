/*
 * Calls FUN_02001910 and then FUN_0201C72C, then rewrites the word at 0x04000600 so that bit 31 is
 * set, bit 30 is clear and the other bits are kept. R3 and the return address are pushed at entry
 * and popped at the exit. A popped address other than the caller's is passed to JumpError, or to
 * IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

unsafe public static partial class Funcs {
    public static partial class Original {
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_0201E580(RecompContext ctx) {
        Recomp.NoteEntry(0x0201E580u);
        var _e3_ret = ctx.R14 & ~1u;
        // A resume after an unwind restarts just after whichever of the two calls it interrupted.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0201E586u)) goto LAB_0201E586;
            if (Recomp.TakePendingResume(0x0201E58Au)) goto LAB_0201E58A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E580u, 3, true);
        Recomp.NoteBlock(ctx, 0x0201E580u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E580u);
        {
            var _sp = ctx.R13;
            var _ea = _sp - 8u;
            Memory.Write32(_ea, ctx.R3);
            Memory.Write32(_ea + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
            ctx.R13 = _sp - 8;
        }
        // Each call sets R14 to the following address with bit 0 set, and the routine returns
        // early if an unwind is in progress that TryResumeAt does not accept at that site.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02001910u, true);
        ctx.R14 = 0x0201E587u;
        Recomp.PushActiveCall(0x0201E586u);
        Funcs.FUN_02001910(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201E586u)) return;
    LAB_0201E586:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E580u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C72Cu, true);
        ctx.R14 = 0x0201E58Bu;
        Recomp.PushActiveCall(0x0201E58Au);
        Funcs.FUN_0201C72C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201E58Au)) return;
    LAB_0201E58A:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E580u, 8, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E59Cu);
        ctx.R2 = 0x04000600u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E5A0u);
        // R1 = the word at 0x04000600 with bits 30 and 31 cleared by the 0x3FFFFFFF mask.
        ctx.R0 = 0x3FFFFFFFu;
        ctx.R1 = Loads.Word(ctx.R2);
        ctx.R1 = ctx.R1 & ctx.R0;
        {
            // R0 = 0x04000600 << 22: the 0x04000000 part shifts out entirely, and 0x600 << 22 =
            // 0x180000000 keeps 0x80000000 in 32 bits, so only bit 31 is set.
            uint _imm = ctx.R2;
            uint _rd = _imm << 22;
            ctx.C = (_imm & 0x400u) != 0;
            ctx.R0 = _rd;
        }
        {
            // OR-ing gives the masked word with bit 31 set, e.g. 0x40001234 becomes 0x80001234,
            // which is stored back to 0x04000600.
            uint _imm = ctx.R0;
            uint _rm = ctx.R1;
            uint _rd = _imm | _rm;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.R0 = _rd;
        }
        Memory.Write32(ctx.R2, ctx.R0);
        uint _rlist_spsr;
        {
            // No label is a jump target here, so a popped address other than the caller's raises
            // JumpError if it lies from 0x0201E582 to 0x0201E5A3, and otherwise goes to
            // IndirectJump and TailJump.
            var _ea = ctx.R13;
            ctx.R3 = Memory.Read32(_ea);
            _rlist_spsr = Memory.Read32(_ea + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
            ctx.R13 = _ea + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rlist_spsr, (_rlist_spsr & 1u) != 0);
            if ((_rlist_spsr & 0xFFFFFFFEu) != _e3_ret) {
                switch (_rlist_spsr & 0xFFFFFFFEu) {
                    case var _pc when _pc - 0x0201E582 < 0x22: throw Recomp.JumpError("FUN_0201E580", 0x0201E598u, _rlist_spsr);
                }
                var _r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, _rlist_spsr);
                Recomp.TailJump(ctx, _r14_saved, _e3_ret);
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_rlist_spsr & 1u) << 5, 0xFF);
    }
    }
}
