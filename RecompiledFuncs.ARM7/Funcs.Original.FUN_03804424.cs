/*
 * Jumps through R3 to the address held in the literal word at 0x03804428; when that address equals
 * the caller's return address, it only sets CPSR bit 5 from R14 and returns.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        // Address: 0x03804424
        public static partial class Original
        {            
            public static void FUN_03804424(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x03804424u);
                var return_address_0 = (ctx.R14 & ~1u);
                Scheduler.Cycles += 6;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804424u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804424u);
                ctx.R3 = Loads.Word(0x03804428u);
                var local_r3_0 = ctx.R3;
                Scheduler.Cycles += JumpCycles(local_r3_0, (local_r3_0 & 1) != 0);
                if ((local_r3_0 & ~1u) != return_address_0)
                {
                    switch (local_r3_0 & ~1u)
                    {
                        default:
                            // Only 0x03804426 and 0x03804427 fall in this range and raise a
                            // JumpError; any other target goes through IndirectJump, then TailJump
                            // with the R14 from before the jump.
                            if ((local_r3_0 & ~1u) - 0x03804426u < 0x02u)
                                throw Recomp.JumpError("FUN_03804424", 0x03804426u, local_r3_0);
                            var ret_pc_0 = ctx.R14;
                            Recomp.IndirectJump(ctx, unchecked((uint)(local_r3_0)));
                            LibRecomp.ARM7.Recomp.TailJump(ctx, ret_pc_0, return_address_0);
                            break;
                    }
                }
                ctx.WriteCPSR((uint)((int)ctx.CPSR & ~0x00000020 | ((int)(ctx.R14 & 1) << 5)), (byte)0xFF);
            }
        }
    }
}
