/*
 * Stores zero to the address held in the literal word at 0x03804434 and returns through R14; N and
 * Z end as for a zero result, so N is false and Z is true.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        // Address: 0x0380442c
        public static partial class Original
        {            
            public static void FUN_0380442C(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x0380442cu);
                var return_address_0 = (ctx.R14 & ~1u);
                Scheduler.Cycles += 10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x0380442cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x0380442cu);
                ctx.R0 = Loads.Word(0x03804434u);
                ctx.R1 = 0u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R1);
                // The jump target is R14 itself, so it matches return_address_0 unless R14 changed
                // after entry, for example during HandleEvents; only a mismatch reaches the range
                // check and IndirectJump.
                var local_lr_0 = ctx.R14;
                Scheduler.Cycles += JumpCycles(local_lr_0, (local_lr_0 & 1) != 0);
                if ((local_lr_0 & ~1u) != return_address_0)
                {
                    switch (local_lr_0 & ~1u)
                    {
                        default:
                            // A target from 0x0380442E through 0x03804433 lies inside this routine
                            // and raises a JumpError; lower targets wrap to large values and pass
                            // the check.
                            if ((local_lr_0 & ~1u) - 0x0380442eu < 0x6u)
                                throw Recomp.JumpError("FUN_0380442C", 0x03804432u, local_lr_0);
                            var ret_pc_0 = ctx.R14;
                            Recomp.IndirectJump(ctx, unchecked((uint)(local_lr_0)));
                            LibRecomp.ARM7.Recomp.TailJump(ctx, ret_pc_0, return_address_0);
                            break;
                    }
                }
                ctx.WriteCPSR((uint)((int)ctx.CPSR & ~0x00000020 | ((int)(ctx.R14 & 1) << 5)), (byte)0xFF);
            }
        }
    }
}
