/*
 * Clamps the signed value in R0 to the range -723..0 and reads a byte from a table at address
 * 34479744, indexed by R0 + 723. It then sorts the clamped value into a band 0..3 using the
 * thresholds -240, -120 and -60. The result in R0 is (band << 8) | byte, cut to 16 bits. No stack
 * is used: the function returns straight through R14, and a return address that lands on one of
 * its own labels re-enters there. Pending resumes may enter at any labelled block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02005C8C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005C8C);
            uint savedLink = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume)
                goto FUN_02005C8C;

            if (Recomp.TakePendingResume(0x02005C96)) goto L02005C96;
            if (Recomp.TakePendingResume(0x02005C9C)) goto L02005C9C;
            if (Recomp.TakePendingResume(0x02005CB0)) goto L02005CB0;
            if (Recomp.TakePendingResume(0x02005CBC)) goto L02005CBC;
            if (Recomp.TakePendingResume(0x02005CC6)) goto L02005CC6;
            if (Recomp.TakePendingResume(0x02005CC8)) goto L02005CC8;

            FUN_02005C8C:
            Scheduler.Cycles += FetchCycles(0x02005C80, 3, true);
            Recomp.NoteBlock(ctx, 0x02005C8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005C8C);
            }
            Scheduler.Cycles += ReadWordCycles(0x02005CD4);
            // 4294966573 is -723 as a signed 32-bit value, so N == V after R0 - R1 means R0 >=
            // -723.
            ctx.R1 = 4294966573u;
            uint normresult_loc1 = ctx.R0 - ctx.R1;
            ctx.N = (int)normresult_loc1 < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ normresult_loc1)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005C96, true);
            }
            else
            {
                // Values below -723 are raised to -723 and skip the upper-bound test.
                Scheduler.Cycles += FetchCycles(0x02005C80, 2, true);
                ctx.R0 = ctx.R1;
                Scheduler.Cycles += JumpCycles(0x02005C9C, true);
                goto L02005C9C;
            }
        L02005C96:
            Scheduler.Cycles += FetchCycles(0x02005C80, 2, true);
            uint normresult_loc2 = ctx.R0 - 0u;
            ctx.N = (int)normresult_loc2 < 0;
            ctx.Z = normresult_loc2 == 0;
            ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ normresult_loc2)) < 0;
            // Z or N != V means signed R0 <= 0, which keeps R0 as it is; any positive value is
            // replaced by 0. For example, R0 = 5 becomes 0.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += JumpCycles(0x02005C9C, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02005C80, 1, true);
                ctx.R0 = 0u;
            }
        L02005C9C:
            Scheduler.Cycles += FetchCycles(0x02005C80, 2, true) + FetchCycles(0x02005CA0, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02005CD8);
            ctx.R1 = 723u;
            // Adding 723 turns the clamped R0 into a table index 0..723, while R0 itself stays
            // signed for the band tests.
            ctx.R2 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += ReadWordCycles(0x02005CDC);
            ctx.R1 = 34479744u;
            ctx.R3 = Memory.Read8(ctx.R1 + ctx.R2);
            ctx.R2 = 239u;
            // ~239 is -240, so any R0 below -240 gets band 3.
            ctx.R2 = ~ctx.R2;
            uint normresult_loc3 = ctx.R0 - ctx.R2;
            ctx.N = (int)normresult_loc3 < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R2) & (ctx.R0 ^ normresult_loc3)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005CB0, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02005CA0, 2, true);
                ctx.R0 = 3u;
                Scheduler.Cycles += JumpCycles(0x02005CC8, true);
                goto L02005CC8;
            }
        L02005CB0:
            Scheduler.Cycles += FetchCycles(0x02005CA0, 4, true);
            ctx.R1 = ctx.R2;
            // -240 + 120 = -120, so R0 in -240..-121 gets band 2.
            ctx.R1 = ctx.R1 + 120u;
            uint normresult_loc4 = ctx.R0 - ctx.R1;
            ctx.N = (int)normresult_loc4 < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ normresult_loc4)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005CBC, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02005CA0, 2, true);
                ctx.R0 = 2u;
                Scheduler.Cycles += JumpCycles(0x02005CC8, true);
                goto L02005CC8;
            }
        L02005CBC:
            Scheduler.Cycles += FetchCycles(0x02005CA0, 2, true) + FetchCycles(0x02005CC0, 1, true);
            // R2 still holds -240, and adding 180 gives -60: R0 in -120..-61 gets band 1, and R0
            // in -60..0 falls through to band 0.
            ctx.R2 = ctx.R2 + 180u;
            uint normresult_loc5 = ctx.R0 - ctx.R2;
            ctx.N = (int)normresult_loc5 < 0;
            ctx.V = (int)((ctx.R0 ^ ctx.R2) & (ctx.R0 ^ normresult_loc5)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02005CC6, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x02005CC0, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += JumpCycles(0x02005CC8, true);
                goto L02005CC8;
            }
        L02005CC6:
            Scheduler.Cycles += FetchCycles(0x02005CC0, 1, true);
            ctx.R0 = 0u;
        L02005CC8:
            uint tmp_lr_164;
            uint target;
            do
            {
                Scheduler.Cycles += FetchCycles(0x02005CC0, 5, true);
                // Worked example: R0 = -100 indexes byte 623 and falls in band 1, giving 0x100 |
                // byte. Shifting left 16 and then right 16 drops bits above 15, and C ends up 0
                // because bit 15 of the left-shifted value is always clear.
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 | ctx.R3;
                ctx.R0 = ctx.R0 << 16;
                uint result_154 = ctx.R0 >> 16;
                ctx.N = (int)result_154 < 0;
                ctx.Z = (result_154) == 0;
                ctx.C = ((ctx.R0 & (1u << 15)) != 0);
                ctx.R0 = result_154;
                // Returns through R14. The caller's address exits, an address on one of this
                // function's labels jumps there, and 0x02005CC8 repeats this final block.
                tmp_lr_164 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tmp_lr_164, (tmp_lr_164 & 1u) != 0);
                if ((tmp_lr_164 & ~1u) == savedLink) goto exit;
                target = tmp_lr_164 & ~1u;
                if (target == 0x02005C96) goto L02005C96;
                if (target == 0x02005C9C) goto L02005C9C;
                if (target == 0x02005CB0) goto L02005CB0;
                if (target == 0x02005CBC) goto L02005CBC;
                if (target == 0x02005CC6) goto L02005CC6;
            } while (target == 0x02005CC8u);
            // Any other address from 0x02005C8E to 0x02005CDF throws; addresses outside the
            // function go to IndirectJump and then TailJump.
            if ((tmp_lr_164 & ~1u) - 0x02005C8Eu < 82u)
                throw Recomp.JumpError("FUN_02005C8C", 0x02005CD0, tmp_lr_164);
            uint returnLink = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_lr_164);
            Recomp.TailJump(ctx, returnLink, savedLink);
            exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
