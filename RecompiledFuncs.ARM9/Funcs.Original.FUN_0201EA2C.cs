/*
 * Computes a pointer from the structure at R0 and returns it in R0. The halfword at offset 0xC
 * locates a 32-bit offset inside the structure, and that offset is added to the structure's
 * address.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201EA2C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201EA2Cu);
            uint __lrGuard = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA20, 4, true);
            Recomp.NoteBlock(ctx, 0x0201EA2Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201EA2Cu);
            // For example, R0 = 0x02100000 with halfword 0x20 at 0x0210000C and word 0x400 at
            // 0x02100020 gives R0 = 0x02100400. The add also sets N, Z, C and V.
            ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 0x0000000c));
            ctx.R1 = Loads.Word((uint)(ctx.R0 + (uint)(ctx.R1)));
            uint ta = (uint)(ctx.R0);
            uint tb = (uint)(ctx.R1);
            uint ta2 = ta + tb;
            ctx.N = (int)ta2 < 0;
            ctx.Z = ta2 == 0;
            ctx.C = ta2 < ta;
            ctx.V = (int)((ta ^ ta2) & (tb ^ ta2)) < 0;
            ctx.R0 = (uint)(ta2);
            uint rd = (uint)(ctx.R14);
            uint dest = rd;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1) != 0);
            // A return target other than the entry return address runs as an indirect jump, except
            // targets 0x0201EA2E–0x0201EA33 inside this method, which throw.
            if ((dest & ~1u) != __lrGuard)
            {
                if ((dest & ~1u) - 0x0201EA2Eu < 0x06)
                    throw Recomp.JumpError(nameof(FUN_0201EA2C), 0x0201EA32u, dest);
                uint typestack = ctx.R14;
                Recomp.IndirectJump(ctx, dest);
                Recomp.TailJump(ctx, typestack, __lrGuard);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
