/*
 * Emulates a short routine that returns in R0 either 8 or 0, taken from bit 3 of the 16-bit entry
 * at index R0 in the halfword table at 0x020E23F8, or 0 when R0 is 0x80 or more. Cycle costs are
 * added to Scheduler.Cycles block by block, and pending events are handled at entry. A pending
 * resume at 0x020B1DA0 skips the range check and goes straight to the table lookup. Each return
 * through R14 is checked against the entry return address, and is otherwise looped, rejected or
 * forwarded as an indirect jump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B1D98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B1D98);
            // The caller's return address with bit 0 cleared, used to recognise a plain return.
            uint ret = ctx.R14 & 0xFFFFFFFEu;
            bool runLoop = true;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B1DA0))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D80, 2, true);
                Recomp.NoteBlock(ctx, 0x020B1D98);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B1D98);
                uint tmpRn;
                uint tmpRd;
                tmpRn = ctx.R0;
                tmpRd = 0x80u;
                tmpRd = tmpRn - tmpRd;
                // Unsigned compare: C is set when R0 >= 0x80, so R0 = 0x7F goes to the lookup and
                // R0 = 0x80 returns 0.
                ctx.C = tmpRn >= 0x80u;
                ctx.V = (int)((tmpRn ^ 0x80u) & (tmpRn ^ tmpRd)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1DA0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D80, 2, true);
                    uint tmpRd0 = 0u;
                    ctx.N = (int)tmpRd0 < 0;
                    ctx.Z = tmpRd0 == 0u;
                    ctx.R0 = tmpRd0;
                    uint tmp0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp0, (tmp0 & 1u) != 0u);
                    runLoop = false;
                    if ((tmp0 & 0xFFFFFFFEu) != ret)
                    {
                        if ((tmp0 & 0xFFFFFFFEu) == 0x020B1DA0)
                        {
                            runLoop = true;
                        }
                        else
                        {
                            // Targets from 0x020B1D9A up to 0x020B1DAF fall inside this routine
                            // but are not block starts, so they raise a jump error.
                            if ((tmp0 & 0xFFFFFFFEu) - 0x020B1D9A < 0x000000016u)
                                throw Recomp.JumpError("FUN_020B1D98", 0x020B1D9E, tmp0);
                            uint oldTmp0 = ctx.R14;
                            Recomp.IndirectJump(ctx, tmp0);
                            Recomp.TailJump(ctx, oldTmp0, ret);
                        }
                    }
                }
            }
            if (runLoop)
            {
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1DA0, 6, true);
                    // Scales the index to a byte offset, and C takes the bit shifted out. For
                    // example, R0 = 0x41 gives R1 = 0x82 and a read at 0x020E247A.
                    ctx.R1 = ctx.R0 << 1;
                    ctx.C = (ctx.R0 & 0x80000000u) != 0u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1DAC);
                    ctx.R0 = 0x020E23F8;
                    ctx.R1 = Halfword(ctx.R0 + ctx.R1);
                    ctx.R0 = 0x000000008u;
                    // Only mask 8 is kept, so R0 ends as 8 or 0, and Z is set when the bit is
                    // clear.
                    uint tmpRd1 = ctx.R0 & ctx.R1;
                    ctx.N = (int)tmpRd1 < 0;
                    ctx.Z = tmpRd1 == 0u;
                    ctx.R0 = tmpRd1;
                    uint tmp1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp1, (tmp1 & 1u) != 0u);
                    if ((tmp1 & 0xFFFFFFFEu) != ret)
                    {
                        // A return address at the lookup block repeats the lookup with the new R0.
                        if ((tmp1 & 0xFFFFFFFEu) == 0x020B1DA0)
                            continue;
                        if ((tmp1 & 0xFFFFFFFEu) - 0x020B1D9A < 0x000000016u)
                            throw Recomp.JumpError("FUN_020B1D98", 0x020B1DAA, tmp1);
                        uint oldTmp1 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp1);
                        Recomp.TailJump(ctx, oldTmp1, ret);
                    }
                    break;
                }
            }
            // Sets CPSR bit 5 from bit 0 of R14, so the state after return matches the return
            // address's low bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            return;
        }
    }
}
