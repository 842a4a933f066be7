/*
 * Stores R1 as the word at offset 24 of the structure at R0, and the low halves of R2 and R3 as
 * the halfwords at offsets 10 and 12, then returns through R14. FUN_020CFD58 later loads these
 * same fields for FUN_020CF5A4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFD78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfd78u);
            uint __saved_reentry = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd60u, 4, true);
            Recomp.NoteBlock(ctx, 0x020cfd78u);
            // STR R1, [R0, #0x18]
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfd78u);
            Write32(ctx.R0 + 24, ctx.R1);
            // STRH R2, [R0, #0xa]
            Write16(ctx.R0 + 10, (ushort)(ctx.R2));
            // STRH R3, [R0, #0xc]
            Write16(ctx.R0 + 12, (ushort)(ctx.R3));
            // BX R14
            {
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A return to anywhere but the caller's saved point is dispatched as an indirect jump,
            // and a target inside this function's own six bytes raises JumpError.
            if ((target & ~1u) != __saved_reentry)
            {
                if (((target & ~1u) >= 0x020cfd7au) && ((target & ~1u) < 0x020cfd80u))
                {
                    throw Recomp.JumpError("FUN_020CFD78", 0x020cfd7eu, target);
                }
                uint __saved_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __saved_ret, __saved_reentry);
            }
            
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
        }
    }
}
