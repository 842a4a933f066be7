/*
 * Shifts R0 right by 16 with a flag-setting logical shift, then pops a saved R4 and a return
 * address from the stack and returns through that address. The stack must hold R4 at R13 and the
 * return address at R13+4, and R13 ends 8 higher. Example: R0 = 0x12348000 becomes 0x1234, with C
 * set from old bit 15 and N and Z clear.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02001640(RecompContext ctx)
            {
                NoteEntry(0x02001640u);
                // The caller's return address with the Thumb bit cleared; the popped address is
                // compared against it to choose between a plain return and a jump.
                uint return_pc = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += (long)(1u + CPUTiming.FetchCycles(0x02001640u, 2, true));
                NoteBlock(ctx, 0x02001640u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02001640u);
                { uint _movs_r = ctx.R0 >> (int)(16u); ctx.N = ((int)_movs_r) < 0; ctx.Z = _movs_r == 0u; ctx.C = (ctx.R0 & 0x8000u) != 0u; ctx.R0 = _movs_r; }
                // pop {r4, pc} (LDM post-increment)
                {
                    uint base_addr = ctx.R13;
                    var _a0 = base_addr;
                    ctx.R4 = Memory.Read32(_a0);
                    uint pop_lr = Memory.Read32(_a0 + (uint)(4u));
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(base_addr, 2, false));
                    ctx.R13 = base_addr + 8u;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_lr, (pop_lr & 1u) != 0);
                    if ((pop_lr & 0xFFFFFFFEu) != return_pc)
                    {
                        // 0x02001642 lies inside this routine, so a popped address equal to it is
                        // rejected with JumpError instead of being jumped to.
                        if ((pop_lr & 0xFFFFFFFEu) == 0x02001642u) throw JumpError("FUN_02001640", 0x02001642u, pop_lr);
                        uint link_for_tail = ctx.R14;
                        IndirectJump(ctx, pop_lr);
                        TailJump(ctx, link_for_tail, return_pc);
                    }
                }
                // Bit 5 of CPSR, the Thumb state bit, is copied from bit 0 of R14, which the pop
                // leaves as it was on entry.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
