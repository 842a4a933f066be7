/*
 * Enters the same decision as FUN_027EC56C just after its first comparison. R8 is replaced by R10
 * when R10 is nonzero, then compared unsigned with the halfword at R0+0x322. A smaller R8 goes to
 * static_2_027EC5F4 to be used directly. Otherwise the scan registers are set and FUN_027EC5E0
 * runs the loop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EC578(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec578); // static_2_027ec578
            
            uint return_addr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x27ec578u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec578u);
            }

            // Only Z is updated here, and R8 changes only for a nonzero R10. For example, R10=0
            // with R8=7 leaves R8 at 7.
            int v31 = (int)(ctx.R10);
            ctx.Z = v31 == 0;
            if (ctx.Z == false)
            {
                ctx.R8 = ctx.R10;
            }

            ctx.R0 = (ctx.R0 + 0x300);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x22u);
            int v34 = (int)(ctx.R8 - ctx.R0);
            ctx.N = v34 < 0;
            ctx.Z = v34 == 0;
            ctx.C = ctx.R8 >= ctx.R0;
            ctx.V = ((int)((ctx.R8 ^ ctx.R0) & (ctx.R8 ^ v34))) < 0;
            if (ctx.C == false)
            {
                Scheduler.Cycles += 22;
                uint target = ctx.R14;
                Funcs.static_2_027EC5F4(ctx);
                Recomp.TailJump(ctx, target, return_addr);
                return;
            }

            // R3 starts at 0x10000, above any halfword, so the first qualifying entry always
            // becomes the current minimum.
            Scheduler.Cycles += 32;
            ctx.R7 = Loads.Word(ctx.R6);
            ctx.R5 = Loads.Halfword(ctx.R6 + 0x6u);
            ctx.R3 = 0x10000;
            ctx.R6 = 1;
            ctx.R8 = 0;
            ctx.R0 = 0x1c;
            Scheduler.Cycles += 22;
            uint target_addr = ctx.R14;
            Funcs.FUN_027EC5E0(ctx);
            Recomp.TailJump(ctx, target_addr, return_addr);
        }
    }
}
