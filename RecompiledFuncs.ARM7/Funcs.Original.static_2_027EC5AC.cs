/*
 * Body of the scan loop. It examines entry R6 of the table at R7, whose entries are R0 bytes long,
 * and keeps in R3 the smallest halfword at +0x18 among qualifying entries, with that entry's index
 * in R8. It then increments R6 and calls FUN_027EC5E0, which checks the bound and either calls
 * back here or finishes.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EC5AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec5ac); // static_2_027ec5ac
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x27ec5dcu))
            {
                goto resume_0x27ec5dc;
            }

            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x27ec5ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec5acu);
            }

            // The entry address is R7 + R6*R0. For example, R6=2 and R0=0x1c give offset 0x38.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R2 = ctx.R6 * ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R2);
            ctx.R2 = ctx.R7 + ctx.R2;
            // An entry qualifies only if its first halfword is below 0x30 unsigned and its
            // halfword at +0x16 is zero.
            int v30 = (int)(ctx.R1 - 0x30);
            ctx.N = v30 < 0;
            ctx.Z = v30 == 0;
            ctx.C = ctx.R1 >= 0x30;
            ctx.V = ((int)((ctx.R1 ^ 0x30) & (ctx.R1 ^ v30))) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 14;
                ctx.R1 = Loads.Halfword(ctx.R2 + 0x16u);
                int v33 = (int)(ctx.R1 - 0);
                ctx.N = v33 < 0;
                ctx.Z = v33 == 0;
                ctx.C = ctx.R1 >= 0;
                ctx.V = ((int)((ctx.R1 ^ 0) & (ctx.R1 ^ v33))) < 0;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 18;
                    ctx.R1 = Loads.Halfword(ctx.R2 + 0x18u);
                    int v36 = (int)(ctx.R3 - ctx.R1);
                    ctx.N = v36 < 0;
                    ctx.Z = v36 == 0;
                    ctx.C = ctx.R3 >= ctx.R1;
                    ctx.V = ((int)((ctx.R3 ^ ctx.R1) & (ctx.R3 ^ v36))) < 0;
                    // The test is strictly greater (C and not Z), so a tie keeps the earlier
                    // index. For example, with R3=0x20 a value of 0x20 changes nothing, while 0x18
                    // sets R3=0x18 and R8=R6.
                    if (ctx.C && !ctx.Z)
                    {
                        ctx.R3 = ctx.R1;
                    }

                    if (ctx.C && !ctx.Z)
                    {
                        ctx.R8 = ctx.R6;
                    }
                }
            }

        // Every path, including skipped entries, advances R6 before the bound is tested again.
        resume_0x27ec5dc:;
            Scheduler.Cycles += 4;
            ctx.R6 = ctx.R6 + 1;
            // No TailJump follows, so this call ends whenever FUN_027EC5E0 returns.
            Funcs.FUN_027EC5E0(ctx);
        }
    }
}
