/*
 * Calls FUN_02002870 and uses the R0 it returns as an index into a table of 6-byte entries at
 * 0x020E1D0C. The index is stored at offset 0x14 of the block at 0x021139E0. The entry's three
 * halfwords are each shifted left by 12 and stored at offsets 0x4, 0x18 and 0x1C. R3 and the link
 * value are kept in an 8-byte frame, and a pending resume at 0x02002166 skips straight to the
 * table lookup.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002160(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002160u);
            uint _2_ret = ctx.R14 & 0xFFFFFFFEu;
            // The prologue and the call run only when no resume for 0x02002166 is taken.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02002166u)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002160u, 3, true);
                Recomp.NoteBlock(ctx, 0x02002160u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02002160u);
                }
                {
                    uint _7_sp = ctx.R13;
                    uint _14_ea = _7_sp - 8;
                    // R3 goes to SP-8 and R14 to SP-4; the epilogue restores both from SP.
                    Memory.Write32(_14_ea, ctx.R3);
                    Memory.Write32(_14_ea + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_14_ea, 2, true);
                    ctx.R13 = _7_sp - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002870u, true);
                ctx.R14 = 0x02002167u;
                Recomp.PushActiveCall(0x02002166u);
                Funcs.FUN_02002870(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002166u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002160u, 13, true) + CPUTiming.FetchCycles(0x02002180u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002188u);
            ctx.R2 = 0x021139E0u;
            ctx.R1 = 6u;
            Memory.Write32(ctx.R2 + 0x14, ctx.R0);
            {
                // The entry offset is index times 6, wrapping on overflow; index 2 gives offset
                // 12, so the halfwords come from 0x020E1D18, 0x020E1D1A and 0x020E1D1C.
                uint _40_value = ctx.R0 * ctx.R1;
                ctx.R1 = _40_value;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200218Cu);
            ctx.R0 = 0x020E1D0Cu;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            // The shift left by 12 turns a halfword of 0x0003 into 0x3000.
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R2 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002190u);
            ctx.R0 = 0x020E1D0Eu;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R2 + 0x18, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002194u);
            ctx.R0 = 0x020E1D10u;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            {
                uint _100_value = ctx.R0 << 12;
                ctx.N = (int)_100_value < 0;
                ctx.Z = _100_value == 0;
                // C takes bit 20 of the value before shifting, the last bit shifted out by a shift
                // of 12.
                ctx.C = (ctx.R0 & 0x100000u) != 0;
                ctx.R0 = _100_value;
            }
            Memory.Write32(ctx.R2 + 0x1C, ctx.R0);
            {
                uint _107_sp = ctx.R13;
                uint _114_ea = _107_sp;
                ctx.R3 = Memory.Read32(_114_ea);
                uint _118_target = Memory.Read32(_114_ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_114_ea, 2, false);
                ctx.R13 = _107_sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_118_target, (_118_target & 1u) != 0);
                if ((_118_target & ~1u) != _2_ret)
                {
                    // Targets from 0x02002162 to 0x02002197 have no label here and raise a jump
                    // error.
                    if (((_118_target & ~1u) - 0x02002162u) < 0x36u)
                    {
                        throw Recomp.JumpError("FUN_02002160", 0x02002186u, _118_target);
                    }
                    // Targets outside the routine go through IndirectJump, then TailJump with the
                    // saved R14 and the entry return address.
                    uint _return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, _118_target);
                    Recomp.TailJump(ctx, _return_address, _2_ret);
                }
                // Bit 0 of the popped target selects Thumb or ARM state for the return.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_118_target & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
