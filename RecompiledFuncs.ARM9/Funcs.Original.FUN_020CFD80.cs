/*
 * Writes the low halves of R1 and R2 to the halfwords at offsets 14 and 16 of the structure at R0,
 * then returns through R14.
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
        public static void FUN_020CFD80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfd80u);
            uint __saved_reentry = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd80u, 3, true);
            Recomp.NoteBlock(ctx, 0x020cfd80u);
            // STRH R1, [R0, #0xe]
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfd80u);
            // Only 16 bits are stored, so 0x12345 in R1 leaves 0x2345 at offset 14; FUN_020CFD58
            // reads that field back sign-extended.
            Write16(ctx.R0 + 14, (ushort)(ctx.R1));
            // STRH R2, [R0, #0x10]
            Write16(ctx.R0 + 16, (ushort)(ctx.R2));
            // BX R14
            {
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Returns that do not go to the caller's saved address are dispatched through
            // IndirectJump and TailJump, and a target inside this function raises JumpError.
            if ((target & ~1u) != __saved_reentry)
            {
                if (((target & ~1u) >= 0x020cfd82u) && ((target & ~1u) < 0x020cfd86u))
                {
                    throw Recomp.JumpError("FUN_020CFD80", 0x020cfd84u, target);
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
