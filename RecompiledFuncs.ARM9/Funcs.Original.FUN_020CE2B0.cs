/*
 * Sets bits 3 and 4 (OR with 16, then with 8) in the 32-bit word at R0+100 and returns, with N and
 * Z set from the new value; for example, a stored 0x01 becomes 0x19.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CE2B0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020CE2B0);
                uint temp_l2 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE2A0, 7, true);
                Recomp.NoteBlock(ctx, 0x020CE2B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CE2B0);
                // R0 must address the structure, because its word at offset 100 is read, changed
                // and written back in place.
                ctx.R2 = Loads.Word(ctx.R0 + 100);
                ctx.R1 = 16;
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = 8;
                uint temp_r1 = ctx.R1 | ctx.R2;
                ctx.N = (int)(temp_r1) < 0;
                ctx.Z = temp_r1 == 0;
                ctx.R1 = temp_r1;
                Memory.Write32(ctx.R0 + 100, ctx.R1);
                uint temp_lr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr, (temp_lr & 1) != 0);
                if ((temp_lr & ~1u) != temp_l2)
                {
                    // A return address inside this short body throws JumpError; any other
                    // mismatched target becomes an indirect jump followed by a tail return to the
                    // caller's address.
                    if ((temp_lr & ~1u) - 0x020CE2B2 < 0xC) throw Recomp.JumpError("FUN_020CE2B0", 0x020CE2BC, temp_lr);
                    var __return = ctx.R14; Recomp.IndirectJump(ctx, temp_lr); Recomp.TailJump(ctx, __return, temp_l2);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
