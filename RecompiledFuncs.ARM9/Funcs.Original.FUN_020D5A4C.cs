/*
 * Forwards to the Thumb code at 0x20D5A64 with its arguments shifted: R0 moves to R1, R1 moves to
 * R2, and R0 becomes the word read from a fixed address taken from the literal pool.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D5A4C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20D5A4C);
            uint @ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D5A40, 7, true);
            Recomp.NoteBlock(ctx, 0x20D5A4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D5A4C);
            ctx.R3 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D5A5C);
            ctx.R0 = 36154980;
            ctx.R2 = ctx.R1;
            uint by = ctx.R3;
            uint _do = 0;
            // Adding 0 is a flag-setting move of the incoming R0 into R1, and it clears C and V.
            uint _if = by + _do;
            ctx.N = _if >= 0x80000000;
            ctx.Z = _if == 0;
            ctx.C = _if < by;
            ctx.V = ((by ^ _if) & (_do ^ _if)) >= 0x80000000;
            ctx.R1 = _if;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D5A60);
            ctx.R3 = 0x20D5A65;
            uint _in = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_in, (_in & 1) != 0);
            if ((_in & ~1u) == @ret) goto ret;
            // 0x20D5A64 - 0x20D5A4E = 0x16, which is not below 0x16, so the target falls past this
            // routine and goes through IndirectJump.
            if ((_in & ~1u) - 0x020D5A4Eu < 0x16u)
            {
                throw Recomp.JumpError("FUN_020D5A4C", 0x20D5A58, _in);
            }
            uint _is = ctx.R14;
            Recomp.IndirectJump(ctx, _in);
            Recomp.TailJump(ctx, _is, @ret);
        ret:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
