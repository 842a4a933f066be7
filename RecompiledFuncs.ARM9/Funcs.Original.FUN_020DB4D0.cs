/*
 * Checks the halfword at offset 2 of the record in R0. Only when it equals 8 does it write 6 to
 * the words at offsets 0x50F4 and 0x50F0 of the object whose pointer is stored at 0x0227E954 + 4.
 * It builds no stack frame and returns directly through R14.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;

using NTRModern.ARM9;

using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DB4D0(RecompContext ctx)
        {
            NoteEntry(0x020DB4D0);
            var l002 = ctx.R14 & ~1u;
            // A pending resume at 0x020DB4E4, the return instruction, skips the whole body and
            // goes straight to the return.
            if (!HasPendingResume || !TakePendingResume(0x020DB4E4))
            {
                Scheduler.Cycles += FetchCycles(0x020DB4C0, 5, true);
                NoteBlock(ctx, 0x020DB4D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DB4D0);
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x02);
                Scheduler.Cycles += ReadWordCycles(0x020DB4E8);
                ctx.R1 = 0x0227E954;
                // R2 is loaded before the compare, so both branches see the object pointer,
                // although only the equal branch uses it.
                ctx.R2 = Loads.Word(ctx.R1 + 0x04);
                var x240 = ctx.R0;
                var x241 = 0x00000008;
                var x242 = x240 - x241;
                ctx.N = (int)x242 < 0;
                ctx.Z = x242 == 0;
                ctx.C = x240 >= x241;
                ctx.V = (int)((x240 ^ x241) & (x240 ^ x242)) < 0;
                // Any value other than 8 leaves memory untouched.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020DB4E4, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020DB4C0, 3, true) + FetchCycles(0x020DB4E0, 2, true);
                    Scheduler.Cycles += ReadWordCycles(0x020DB4EC);
                    // The same value 6 in R1 is stored twice: first at object + 0x50F4, then,
                    // after 0x50F4 - 4, at object + 0x50F0.
                    ctx.R0 = 0x50F4;
                    ctx.R1 = 0x00000006;
                    Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                    var x190 = ctx.R0;
                    var x191 = 0x00000004u;
                    var x192 = x190 - x191;
                    ctx.N = (int)x192 < 0;
                    ctx.Z = x192 == 0;
                    ctx.C = x190 >= x191;
                    ctx.V = (int)((x190 ^ x191) & (x190 ^ x192)) < 0;
                    ctx.R0 = x192;
                    Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                }
            }
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x020DB4E0, 1, true);
                var x000 = ctx.R14;
                Scheduler.Cycles += JumpCycles(x000, (x000 & 0x01) != 0 ? true : false);
                // Only a return address that differs from the entry R14 needs handling. 0x020DB4E4
                // re-runs the return, targets 0x020DB4D2 through 0x020DB4EF inside this function
                // throw, and any other address runs as an indirect jump plus a tail jump.
                if ((x000 & ~1u) != l002)
                {
                    if ((x000 & ~1u) == 0x020DB4E4)
                    {
                        continue;
                    }
                    if ((x000 & ~1u) - 0x020DB4D2 < 0x1E)
                    {
                        throw JumpError("FUN_020DB4D0", 0x020DB4E4, x000);
                    }
                    var x001 = ctx.R14;
                    IndirectJump(ctx, x000);
                    TailJump(ctx, x001, l002);
                }
                break;
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020 | (ctx.R14 & 0x00000001) << 5), 0xff);
            return;
        }
    }
}
