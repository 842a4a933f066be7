/*
 * Returns bit 0 of the halfword at 0x04000304 in R0 as either 0 or 1, then returns through R14. It
 * keeps no stack frame and changes only R0, R1 and the flags. A pending resume at 0x02008FE8 skips
 * the read and returns with R0 as it already stands.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x02008FDC (20 bytes)
            /// </summary>
            public static void FUN_02008FDC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008FDCu);
                uint returnMask = ctx.R14 & ~1u;
                // Only a pending resume for 0x02008FE8 bypasses the body; with no pending resume,
                // or one for another address, the read runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02008FE8u))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FC0u, 2, true) + CPUTiming.FetchCycles(0x02008FE0u, 3, true);
                Recomp.NoteBlock(ctx, 0x02008FDCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02008FDCu);
                // The pc-relative literal load is folded into the constant below, but its read
                // cost is still charged at the literal's address.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FECu);
                // ldr r0, [pc, #0xc]
                ctx.R0 = 0x04000304u;
                // ldrh r1, [r0]
                ctx.R1 = Loads.Halfword(ctx.R0);
                // mov r0, #1
                ctx.R0 = 0x00000001u;
                // tst r1, r0
                uint flagsRes_02008FE6 = ctx.R1 & ctx.R0;
                ctx.N = (int)(flagsRes_02008FE6 & 0x80000000u) != 0;
                // R0 is 1 at this point, so the test keeps only bit 0 of the halfword; for
                // example, 0x0003 leaves R0 = 1, while 0x0002 leads to R0 being cleared to 0.
                ctx.Z = flagsRes_02008FE6 == 0u;
                // bne 0x2008FE8
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FE8u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FE0u, 1, true);
                    // mov r0, #0
                    uint res_02008FE4 = 0u;
                    ctx.N = (int)(res_02008FE4 & 0x80000000u) != 0;
                    ctx.Z = res_02008FE4 == 0u;
                    ctx.R0 = res_02008FE4;
                }
                }
                while (true)
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FE0u, 1, true);
                // bx r14
                uint target_02008FF0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_02008FF0, (target_02008FF0 & 1u) != 0u);
                if ((target_02008FF0 & ~1u) != returnMask)
                {
                    if ((target_02008FF0 & ~1u) == 0x02008FE8u) continue;
                    // Targets 0x02008FDE through 0x02008FEF lie inside this body without a label,
                    // so they throw; any other target is dispatched indirectly.
                    if ((target_02008FF0 & ~1u) - 0x02008FDEu < 0x12u) throw Recomp.JumpError("FUN_02008FDC", 0x02008FE8u, target_02008FF0);
                    uint _lr_02008FF0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_02008FF0);
                    Recomp.TailJump(ctx, _lr_02008FF0, returnMask);
                }
                break;
                }
                // The Thumb bit is taken from bit 0 of R14, the return target that was just
                // checked.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
