/*
 * Maps R0 to a sign-extended halfword and tail-jumps to the fixed target 34392221 with that value
 * in R0 and R14 unchanged. The halfword is -1 when R0 is 0xFFFFFFFF, and otherwise the entry at
 * 34574892 indexed by R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CCDC0(RecompContext ctx)
            {
                Recomp.NoteEntry(34393536);
                uint link = ctx.R14 & ~1u;
                // A resume at 34393550 enters through L_1, which leads to L_0 and skips the
                // lookup, so R3 must already hold the value to sign-extend.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393550)) goto L_1;
                Cycles += FetchCycles(34393536, 4, true);
                Recomp.NoteBlock(ctx, 34393536);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393536);
                ctx.R3 = 0u;
                ctx.R3 = ~ctx.R3;
                uint value = ctx.R0;
                uint operand = ctx.R3;
                // Only Z and V are set; Z is true just when R0 equals 0xFFFFFFFF, and in that case
                // R3 keeps the all-ones value.
                uint diff = value - operand;
                ctx.Z = diff == 0;
                ctx.V = ((int)(value ^ operand) & (int)(value ^ diff)) < 0;
                if (ctx.Z) Cycles += JumpCycles(34393550, true);
                else
                {
                    Cycles += FetchCycles(34393536, 3, true);
                    // The index is doubled for 16-bit entries, so R0 = 5 reads the halfword at
                    // 34574892 + 10.
                    ctx.R3 = ctx.R0 << 1;
                    Cycles += ReadWordCycles(34393560);
                    ctx.R0 = 34574892;
                    ctx.R3 = SignedHalfword(ctx.R0 + ctx.R3);
                }
                L_0:
                Cycles += FetchCycles(34393536, 4, true);
                // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the
                // halfword, so 0xFFFFFFFF ends as -1.
                ctx.R0 = ctx.R3 << 16;
                Cycles += ReadWordCycles(34393564);
                ctx.R3 = 34392221;
                uint shifted = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // C takes bit 15 of the left-shifted value, and that bit is always zero after the
                // << 16, so C ends false.
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = shifted;
                uint target = ctx.R3;
                Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != link)
                {
                    if ((target & ~1u) == 34393550) goto L_1;
                    // Targets in [34393538, 34393568) throw; any other target goes through
                    // IndirectJump and TailJump.
                    if (((target & ~1u) - 34393538) < 30) throw Recomp.JumpError("FUN_020CCDC0", 34393556, target);
                    uint linkTmp = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkTmp, link);
                }
                // This runs only when the target equals the return address, so Thumb state follows
                // bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
                L_1:
                goto L_0;
            }

        }

    }
}
