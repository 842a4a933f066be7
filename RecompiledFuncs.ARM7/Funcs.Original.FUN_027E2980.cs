/*
 * Maps R0 to a byte by shifting it right arithmetically by 2, adding 0x19 when bit 1 of the
 * original value was clear, and keeping the low 8 bits. For example, 0x10 gives 4 + 25 = 0x1D,
 * while 0x12 gives just 4.
 */
using LibRecomp;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E2980(RecompContext ctx)
        {
            const uint RA = 0x027E2980;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            Scheduler.Cycles += 20L;
            Recomp.NoteBlock(ctx, 0x027E2980);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2980);
            }
            var _t0 = ctx.R0 & 0x2U;
            // N always ends up clear, because the masked value is at most 2.
            ctx.N = ((int)(_t0) < 0);
            ctx.Z = (_t0 == 0);
            ctx.R0 = (uint)((int)ctx.R0 >> 2);
            if (ctx.Z)
            {
                ctx.R0 = ctx.R0 + 0x19U;
            }
            // The mask also absorbs wraparound: 0xFFFFFFF0 shifts to 0xFFFFFFFC, adding 0x19 wraps
            // the result to 0x15, and the mask keeps 0x15.
            ctx.R0 = ctx.R0 & 0xFFU;
            var _Rto = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_Rto, (_Rto & 1) != 0);
            if ((_Rto & ~1) != CF)
            {
                if ((_Rto & ~1u) - 0x027E2982u < 18u)
                {
                    throw Recomp.JumpError("FUN_027E2980", 0x027E2990U, _Rto);
                }
                var _Rnpc = ctx.R14;
                Recomp.IndirectJump(ctx, _Rto);
                Recomp.TailJump(ctx, _Rnpc, CF);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
