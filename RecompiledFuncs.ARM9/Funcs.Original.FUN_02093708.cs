/*
 * Reads the byte at 0x021a752c+2 and, when R0 is nonzero, replaces it with the low byte of R0,
 * returning the old byte in R0 either way. With a stored byte of 3, R0 = 7 stores 7 and returns 3,
 * R0 = 0 only returns 3, and R0 = 0x105 stores 0x05.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02093708(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02093708);
            uint __return = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02093712)) goto label_02093712;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093700, 4, true);
            Recomp.NoteBlock(ctx, 0x02093708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02093708);
            // Charges the read of the literal word at 0x02093718 that supplies the base address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093718);
            ctx.R1 = 0x021a752c;
            uint r0_0209370e = ctx.R0;
            ctx.Z = r0_0209370e == 0;
            // The old byte is read before any store so that it can be returned.
            ctx.R2 = Memory.Read8(ctx.R1 + 0x00000002u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093712, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093700, 1, true);
                Memory.Write8(ctx.R1 + 0x00000002u, (byte)ctx.R0);
            }
        label_02093712:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093700, 2, true);
            uint r2_02093712 = ctx.R2;
            uint sum_02093712 = r2_02093712 + 0x00000000u;
            ctx.N = sum_02093712 >> 31 != 0;
            ctx.Z = sum_02093712 == 0;
            ctx.C = sum_02093712 < r2_02093712;
            ctx.V = ((r2_02093712 ^ sum_02093712) & (0x00000000u ^ sum_02093712)) >> 31 != 0;
            // The old byte reaches R0 through a flag-setting add of 0, which leaves Z set only
            // when the byte was zero and C, N and V clear.
            ctx.R0 = sum_02093712;
            uint r14_02093714 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_02093714, (r14_02093714 & 1u) != 0u);
            if ((r14_02093714 & ~1u) != __return)
            {
                if ((r14_02093714 & ~1u) == 0x02093712u) goto label_02093712;
                // Targets from 0x0209370a to 0x0209371b lie inside this function without a label
                // and raise a jump error.
                if ((r14_02093714 & ~1u) - 0x0209370au < 0x00000012u) throw Recomp.JumpError("FUN_02093708", 0x02093714u, r14_02093714);
                uint r14_r14_02093714 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_02093714);
                Recomp.TailJump(ctx, r14_r14_02093714, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }
    }
}
