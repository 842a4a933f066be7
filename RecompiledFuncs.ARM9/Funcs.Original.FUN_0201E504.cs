/*
 * Writes zero to 0x04000440, 0x04000444 and 0x04000454, then may copy twelve words out of the
 * 0x04000640 area and may call FUN_02001B54 repeatedly, and finally writes 1 to 0x04000448 and 2
 * to 0x04000440. R0 is the copy destination and R1 the argument for the repeated call; a zero in
 * either skips that step. Before copying, it polls 0x04000600 until bit 27 reads clear. R4, which
 * takes the R1 argument, and the return address are saved at entry and restored at the one exit.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

unsafe public static partial class Funcs {
    public static partial class Original {
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_0201E504(RecompContext ctx) {
        Recomp.NoteEntry(0x0201E504u);
        var _e3_ret = ctx.R14 & ~1u;
        // A resume after an unwind lands on a loop head or on the label after the call; with no
        // match the routine starts from the top.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0201E51Cu)) goto LAB_0201E51C;
            if (Recomp.TakePendingResume(0x0201E554u)) goto LAB_0201E554;
            if (Recomp.TakePendingResume(0x0201E558u)) goto LAB_0201E558;
            if (Recomp.TakePendingResume(0x0201E55Eu)) goto LAB_0201E55E;
            if (Recomp.TakePendingResume(0x0201E562u)) goto LAB_0201E562;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E500u, 9, true);
        Recomp.NoteBlock(ctx, 0x0201E504u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E504u);
        {
            var _sp = ctx.R13;
            var _ea = _sp - 8u;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
            ctx.R13 = _sp - 8;
        }
        // R4 takes the R1 argument, and R2 becomes the zero stored to the three words below.
        ctx.R4 = ctx.R1;
        ctx.R2 = 0u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E570u);
        ctx.R1 = 0x04000440u;
        {
            // Z records whether the destination R0 is zero before the three stores, which leave
            // the flags alone; a zero destination skips both the wait and the copy.
            uint _imm = ctx.R0;
            ctx.Z = _imm == 0;
            Memory.Write32(ctx.R1, ctx.R2);
            Memory.Write32(ctx.R1 + 4, ctx.R2);
            Memory.Write32(ctx.R1 + 0x14, ctx.R2);
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E554u, true);
            goto LAB_0201E554;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E500u, 3, true);
        ctx.R1 = 2u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E574u);
        ctx.R3 = 0x04000600u;
        // R1 = 2 << 26 = 0x08000000, the bit 27 mask tested while polling 0x04000600.
        ctx.R1 = ctx.R1 << 26;
    LAB_0201E51C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E500u, 2, true) + CPUTiming.FetchCycles(0x0201E520u, 1, true);
        // Each pass re-reads 0x04000600 and loops while bit 27 is set; because the event check
        // sits at the loop head, it runs every pass, so scheduled events are handled during the
        // wait, and an unwind can resume here.
        Recomp.NoteBlock(ctx, 0x0201E51Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E51Cu);
        ctx.R2 = Loads.Word(ctx.R3);
        {
            uint _rd = ctx.R2 & ctx.R1;
            ctx.Z = _rd == 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E51Cu, true);
            goto LAB_0201E51C;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E520u, 15, true) + CPUTiming.FetchCycles(0x0201E540u, 10, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E578u);
        // Copies twelve words to R0 through R0+44, reading three words from each 16-byte group at
        // 0x04000640, 0x04000650, 0x04000660 and 0x04000670 and skipping offsets 0x0C, 0x1C and
        // 0x2C; e.g. 0x04000650 lands at R0+12.
        ctx.R1 = 0x04000640u;
        ctx.R2 = Loads.Word(ctx.R1);
        Memory.Write32(ctx.R0, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 4);
        Memory.Write32(ctx.R0 + 4, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 8);
        Memory.Write32(ctx.R0 + 8, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x10);
        Memory.Write32(ctx.R0 + 12, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x14);
        Memory.Write32(ctx.R0 + 16, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x18);
        Memory.Write32(ctx.R0 + 20, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x20);
        Memory.Write32(ctx.R0 + 24, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x24);
        Memory.Write32(ctx.R0 + 28, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x28);
        Memory.Write32(ctx.R0 + 32, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x30);
        Memory.Write32(ctx.R0 + 36, ctx.R2);
        ctx.R2 = Loads.Word(ctx.R1 + 0x34);
        Memory.Write32(ctx.R0 + 40, ctx.R2);
        // The last load overwrites R1, so the source base is gone after this.
        ctx.R1 = Loads.Word(ctx.R1 + 0x38);
        Memory.Write32(ctx.R0 + 44, ctx.R1);
    LAB_0201E554:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E540u, 2, true);
        {
            // A zero R4 skips the calls to FUN_02001B54.
            uint _rn = ctx.R4;
            ctx.Z = _rn == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E562u, true);
            goto LAB_0201E562;
        }
    LAB_0201E558:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E540u, 3, true);
        Recomp.NoteBlock(ctx, 0x0201E558u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E558u);
        {
            // Each pass reloads R0 from R4 before calling FUN_02001B54, so every call gets R4 as
            // its argument; the loop repeats while the call returns nonzero in R0.
            uint _rn = ctx.R4;
            uint _imm = 0u;
            uint _rd = _rn + _imm;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.C = _rd < _rn;
            ctx.V = (int)((_rn ^ _rd) & (_imm ^ _rd)) < 0;
            ctx.R0 = _rd;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02001B54u, true);
        // R14 holds the resume address with bit 0 set; an unwind that TryResumeAt does not accept
        // at this site makes the routine return here.
        ctx.R14 = 0x0201E55Fu;
        Recomp.PushActiveCall(0x0201E55Eu);
        Funcs.FUN_02001B54(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201E55Eu)) return;
    LAB_0201E55E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E540u, 1, true) + CPUTiming.FetchCycles(0x0201E560u, 1, true);
        {
            uint _rn = ctx.R0;
            ctx.Z = _rn == 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E558u, true);
            goto LAB_0201E558;
        }
    LAB_0201E562:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E560u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E57Cu);
        // Writes 1 to 0x04000448, then 2 to 0x04000448 - 8 = 0x04000440, the word zeroed at entry.
        ctx.R1 = 0x04000448u;
        ctx.R0 = 1u;
        Memory.Write32(ctx.R1, ctx.R0);
        ctx.R0 = 2u;
        {
            uint _rn = ctx.R1;
            uint _imm = 8u;
            uint _rd = _rn - _imm;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.C = _rn >= _imm;
            ctx.V = (int)((_rn ^ _imm) & (_rn ^ _rd)) < 0;
            ctx.R1 = _rd;
        }
        Memory.Write32(ctx.R1, ctx.R0);
        uint _rlist_spsr;
        {
            // Pops R4 and the return address; another target re-enters one of this routine's
            // labels, raises JumpError if it lies elsewhere from 0x0201E506 to 0x0201E57F, or goes
            // to IndirectJump and TailJump.
            var _ea = ctx.R13;
            ctx.R4 = Memory.Read32(_ea);
            _rlist_spsr = Memory.Read32(_ea + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
            ctx.R13 = _ea + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rlist_spsr, (_rlist_spsr & 1u) != 0);
            if ((_rlist_spsr & 0xFFFFFFFEu) != _e3_ret) {
                switch (_rlist_spsr & 0xFFFFFFFEu) {
                    case 0x0201E51Cu: goto LAB_0201E51C;
                    case 0x0201E554u: goto LAB_0201E554;
                    case 0x0201E558u: goto LAB_0201E558;
                    case 0x0201E562u: goto LAB_0201E562;
                    case var _pc when _pc - 0x0201E506 < 0x7A: throw Recomp.JumpError("FUN_0201E504", 0x0201E56Eu, _rlist_spsr);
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
