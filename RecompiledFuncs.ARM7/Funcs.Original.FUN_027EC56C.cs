/*
 * Chooses between three continuations. If R8 is below the halfword at R6+6, control goes to
 * static_2_027EC51C. Otherwise R8 is replaced by R10 when R10 is nonzero and compared with the
 * halfword at R0+0x322. A smaller R8 goes to static_2_027EC5F4; otherwise the registers for the
 * table scan are set and FUN_027EC5E0 runs it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC56C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec56c); // FUN_027ec56c
            
            // The return address with its Thumb bit cleared, which is handed to TailJump after
            // each hand-off.
            uint return_addr = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x27ec56cu);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec56cu);
            }

            ctx.R1 = Loads.Halfword(ctx.R6 + 0x6u);
            // The flags follow an ARM CMP: C means no borrow, so C is set exactly when R8 >= R1
            // unsigned.
            int v26 = (int)(ctx.R8 - ctx.R1);
            ctx.N = v26 < 0;
            ctx.Z = v26 == 0;
            ctx.C = ctx.R8 >= ctx.R1;
            ctx.V = ((int)((ctx.R8 ^ ctx.R1) & (ctx.R8 ^ v26))) < 0;
            // This branch is taken only for R8 < R1 unsigned. For example, R8=2 and R1=5 give C
            // false.
            if (ctx.C == false)
            {
                Scheduler.Cycles += 22;
                uint target = ctx.R14;
                Funcs.static_2_027EC51C(ctx);
                Recomp.TailJump(ctx, target, return_addr);
                return;
            }

            Scheduler.Cycles += 26;
            int v30 = (int)(ctx.R10);
            ctx.Z = v30 == 0;
            if (ctx.Z == false)
            {
                ctx.R8 = ctx.R10;
            }

            // The two additions place the halfword read at R0+0x322.
            ctx.R0 = (ctx.R0 + 0x300);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x22u);
            int v33 = (int)(ctx.R8 - ctx.R0);
            ctx.N = v33 < 0;
            ctx.Z = v33 == 0;
            ctx.C = ctx.R8 >= ctx.R0;
            ctx.V = ((int)((ctx.R8 ^ ctx.R0) & (ctx.R8 ^ v33))) < 0;
            if (ctx.C == false)
            {
                Scheduler.Cycles += 22;
                uint target_addr = ctx.R14;
                Funcs.static_2_027EC5F4(ctx);
                Recomp.TailJump(ctx, target_addr, return_addr);
                return;
            }

            // Scan setup. R7 is the table base and R5 the entry count from R6+6. R3 starts at
            // 0x10000, above any halfword. R6, the index, starts at 1, and R8 of 0 means nothing
            // chosen. R0 is the entry size that static_2_027EC5AC multiplies by.
            Scheduler.Cycles += 32;
            ctx.R7 = Loads.Word(ctx.R6);
            ctx.R5 = Loads.Halfword(ctx.R6 + 0x6u);
            ctx.R3 = 0x10000;
            ctx.R6 = 1;
            ctx.R8 = 0;
            ctx.R0 = 0x1c;
            Scheduler.Cycles += 22;
            uint target_addr_2 = ctx.R14;
            Funcs.FUN_027EC5E0(ctx);
            Recomp.TailJump(ctx, target_addr_2, return_addr);
        }
    }
}
