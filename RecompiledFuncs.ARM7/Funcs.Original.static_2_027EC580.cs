/*
 * Enters the same decision without the R10 substitution: R8 as it stands is compared unsigned with
 * the halfword at R0+0x322. A smaller R8 goes to static_2_027EC5F4. Otherwise a scan over the
 * table whose address is the word at R6 is set up and handed to FUN_027EC5E0.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EC580(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec580); // static_2_027ec580
            uint return_addr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x27ec580);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec580u);
            }

            ctx.R0 = (ctx.R0 + 0x300);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x22u);
            // C false means R8 < limit unsigned. For example, R8=4 with a limit of 4 gives C true,
            // so the scan starts.
            int v31 = (int)(ctx.R8 - ctx.R0);
            ctx.N = v31 < 0;
            ctx.Z = v31 == 0;
            ctx.C = ctx.R8 >= ctx.R0;
            ctx.V = ((int)((ctx.R8 ^ ctx.R0) & (ctx.R8 ^ v31))) < 0;
            if (ctx.C == false)
            {
                Scheduler.Cycles += 22;
                uint target = ctx.R14;
                Funcs.static_2_027EC5F4(ctx);
                Recomp.TailJump(ctx, target, return_addr);
                return;
            }

            // R5 takes the count from R6+6 before R6 is reused as the index starting at 1.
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
