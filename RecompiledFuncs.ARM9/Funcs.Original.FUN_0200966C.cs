/*
 * Reads three words from the record at R0 and returns (first*60 + second)*60 + third in R0, with
 * N, Z, C and V set as by the final ADDS. There are no range checks, and the products wrap at 32
 * bits. R3 and R4 are saved on the emulated stack and restored before the return through LR. For
 * {1, 2, 3}: 1*60 + 2 = 62, 62*60 = 3720, and 3720 + 3 = 3723.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200966C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200966Cu);
            uint entryLR = ctx.R14 & ~1u;
            // The body has no branches, so its fetch cost for all twelve instructions is charged
            // before it runs.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2009660u, 10, true) + CPUTiming.FetchCycles(0x2009680u, 2, true);
            Recomp.NoteBlock(ctx, 0x200966Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200966Cu);
            {
                uint _addr = ctx.R13;
                uint _sp = _addr - 8u;
                Memory.Write32(_sp + 0, ctx.R3);
                Memory.Write32(_sp + 4, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);
                ctx.R13 = _addr - 8u;
            }
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 8u);
            ctx.R3 = Loads.Word(ctx.R0 + 4u);
            ctx.R0 = 60u;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R1 = ctx.R3 + ctx.R2;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.N = (int)(ctx.R4 + ctx.R0) < 0;
            ctx.Z = ctx.R4 + ctx.R0 == 0u;
            ctx.C = ctx.R4 + ctx.R0 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ (ctx.R4 + ctx.R0)) & (ctx.R0 ^ (ctx.R4 + ctx.R0))) < 0;
            ctx.R0 = ctx.R4 + ctx.R0;
            {
                uint _addr = ctx.R13;
                uint _sp = _addr + 0u;
                ctx.R3 = Memory.Read32(_sp + 0);
                ctx.R4 = Memory.Read32(_sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _addr + 8u;
            }
            {
                uint _addr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0u);
            }
            // Only a changed LR takes the jump path; addresses 0x200966E..0x2009683 lie inside
            // this function with no label, so they raise a jump error.
            if ((ctx.R14 & ~1u) != entryLR)
            {
                if ((ctx.R14 & ~1u) - 0x200966Eu < 0x16u)
                    throw Recomp.JumpError("FUN_0200966C", 0x2009682u, ctx.R14);
                uint _target = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _target, entryLR);
            }
            {
                // LR bit 0 selects ARM or Thumb state for the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 >> 0) & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
