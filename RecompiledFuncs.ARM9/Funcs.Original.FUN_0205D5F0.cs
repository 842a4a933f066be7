/*
 * Runs a short guest Thumb routine that stores a halfword and then branches through R3 to 33528040
 * with fixed arguments. If R0 equals 65535, it is replaced by the halfword at 35242104 + 30, and
 * the resulting R0 is written to 35242104 + 24. It then sets R0 = 35242472, R1 = 0 and R2 = 16 and
 * leaves as a jump rather than a call, without touching the guest stack.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205D5F0(RecompContext ctx)
        {
            Recomp.NoteEntry(33936880u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point is the loop label, which is entered without repeating the
            // 65535 comparison.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33936890u))
            {
                goto l_0205D5FA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33936864u, 3, thumb: true);

            Recomp.NoteBlock(ctx, 33936880u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33936880u);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33936904u);
            // R0 = 65535 sets Z, and the halfword at 35242104 + 30 is loaded in its place. Any
            // other R0 is stored unchanged.
            ctx.R1 = 65535u;
            uint v485248 = ctx.R0;
            uint v485260 = ctx.R1;
            uint v485240 = v485248 - v485260;
            ctx.Z = v485240 == 0u;
            ctx.C = v485248 >= v485260;
            ctx.V = (int)((v485248 ^ v485260) & (v485248 ^ v485240)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936864u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33936908u);
                ctx.R0 = 35242104u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 30u);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33936890u, thumb: true);
                goto l_0205D5FA;
            }

        l_0205D5FA:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33936864u, 3, thumb: true) + CPUTiming.FetchCycles(33936896u, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33936908u);
                ctx.R1 = 35242104u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33936912u);
                ctx.R3 = 33528040u;
                Memory.Write16(ctx.R1 + 24u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33936916u);
                ctx.R0 = 35242472u;
                ctx.R1 = 0u;
                uint v485270 = 16u;
                ctx.N = (int)v485270 < 0;
                ctx.Z = v485270 == 0u;
                ctx.R2 = v485270;
                // If R3 equals the caller's return address, the loop breaks and the method
                // returns. An address equal to the loop label repeats the store. One from 33936882
                // through 33936919 throws. Anything else goes to IndirectJump and then TailJump,
                // with R0–R2 as set above.
                uint retPC = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retPC, (retPC & 1u) != 0u);
                if ((retPC & 0xFFFFFFFEu) != target)
                {
                    if ((retPC & 0xFFFFFFFEu) == 33936890u)
                        continue;
                    if ((retPC & 0xFFFFFFFEu) - 33936882u < 38u)
                        throw Recomp.JumpError("FUN_0205D5F0", 33936902u, retPC);
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, retPC);
                    Recomp.TailJump(ctx, retTarget, target);
                }

                break;
            }

            // Here the Thumb bit comes from R14, the caller's return address, and not from R3.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
