/*
 * Runs the guest routine at 0x020D7028. It stores the low halfword of R1 at R0+0x2a, then writes
 * zero to the 32 words from R0+0x2c through R0+0xa8 in a counted loop, and returns through R14.
 * The entry block runs only on a fresh call; a pending resume at 0x020D702E skips it and enters
 * the loop with the registers already held in the context.
 */
using System;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D7028(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7028);
            // Return address with the Thumb bit cleared, used later to tell a plain return from
            // any other jump through R14.
            uint __ra = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D702E))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7020, 3, true);
                Recomp.NoteBlock(ctx, 0x020D7028);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D7028);
                }
                // Assignment: mov
                ctx.R3 = 0;
                // Assignment: strh
                Memory.Write16(ctx.R0+0x2a, (ushort)ctx.R1);
                // Assignment: mov
                ctx.R2 = ctx.R3;
            }
            // Each pass is the guest block at 0x020D702E and stores at R0 + 4*R3 + 0x2c; R3 = 0
            // writes R0+0x2c, and R3 = 31 writes R0+0xa8.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7020, 6, true);
                Recomp.NoteBlock(ctx, 0x020D702E);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D702E);
                }
                // Assignment: lsl
                ctx.R1 = ctx.R3 << ((((2) < 32) && ((2) >= 0)) ? ((int)2) : (0x1f & 2));
                // Assignment: add
                ctx.R1 = ctx.R0 + ctx.R1;
                // Assignment: add
                ctx.R3 = ctx.R3 + 1;
                // Assignment: str
                Memory.Write32(ctx.R1+0x2c, ctx.R2);
                // Flags of comparing the count in R3 with 32; after the store at R0+0xa8, R3 is
                // 32, so Z is set and N equals V.
                uint tmp_0 = ctx.R3;
                uint tmp_1 = 32;
                uint tmp_2 = tmp_0 - tmp_1;
                ctx.N = (Int32)(tmp_2) < 0;
                ctx.Z = (tmp_2) == 0;
                ctx.C = tmp_0 >= tmp_1;
                ctx.V = (Int32)((tmp_0 ^ tmp_1) & (tmp_0 ^ tmp_2)) < 0;
                // N differing from V means signed less-than, so the loop repeats while R3 < 32,
                // charging a taken branch each time.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D702E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7020, 1, true);
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != __ra)
                    {
                        if ((target & 0xFFFFFFFE) == 0x020D702E)
                        {
                            continue;
                        }
                        else if ((target & 0xFFFFFFFE) - 0x020D702A < 18)
                        {
                            throw Recomp.JumpError("FUN_020D7028", 0x020D703A, target);
                        }
                        else
                        {
                            uint __lr_saved = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, __lr_saved, __ra);
                        }
                    }
                    break;
                }
            }
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of R14, as the return branch switches
            // state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
