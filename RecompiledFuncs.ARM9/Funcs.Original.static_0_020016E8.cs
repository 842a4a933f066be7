/*
 * Writes 1 << 8 = 0x100 to the halfwords at offsets 0, 6, 16 and 22 from 0x04000020, and then at
 * the same offsets from 0x04001020. It then pops R3–R7 and a return address from a 24-byte frame
 * and returns through that address. Nothing here pushes a frame, so one laid out as FUN_02001654
 * pushes it must already be at R13; FUN_020016B0 reaches this code that way. R13 ends 24 higher.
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
            public static void static_0_020016E8(RecompContext ctx)
            {
                NoteEntry(0x020016E8u);
                uint return_pc = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += (long)(1u + CPUTiming.FetchCycles(0x020016E0u, 12, true) + CPUTiming.FetchCycles(0x02001700u, 1, true));
                NoteBlock(ctx, 0x020016E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020016E8u);
                // After the shift, R1 is 0x100, and C takes bit 24 of the old R1, which is 0 for
                // R1 = 1.
                ctx.R1 = (uint)(1u);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001720u);
                ctx.R0 = 0x04000020u;
                { uint _m5 = ctx.R1 << (int)(8u); ctx.N = ((int)_m5) < 0; ctx.Z = _m5 == 0u; ctx.C = (ctx.R1 & 0x1000000u) != 0u; ctx.R1 = ctx.R1 = _m5; }
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 16u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 22u, (ushort)(ctx.R1));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001724u);
                ctx.R0 = 0x04001020u;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 16u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 22u, (ushort)(ctx.R1));
                // pop {r3-r7, pc} (LDM post-increment)
                {
                    uint base_addr = ctx.R13;
                    var _d0 = base_addr;
                    ctx.R3 = Memory.Read32(_d0);
                    ctx.R4 = Memory.Read32(_d0 + (uint)(4u));
                    ctx.R5 = Memory.Read32(_d0 + (uint)(8u));
                    ctx.R6 = Memory.Read32(_d0 + (uint)(12u));
                    ctx.R7 = Memory.Read32(_d0 + (uint)(16u));
                    uint pop_lr = Memory.Read32(_d0 + (uint)(20u));
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(base_addr, 6, false));
                    ctx.R13 = base_addr + 24u;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_lr, (pop_lr & 1u) != 0);
                    // A popped address other than R14 jumps away. One within 0x020016EA–0x02001727
                    // throws JumpError, and any other goes through IndirectJump and then TailJump.
                    if ((pop_lr & 0xFFFFFFFEu) != return_pc)
                    {
                        if ((pop_lr & 0xFFFFFFFEu) >= 0x020016EAu && (pop_lr & 0xFFFFFFFEu) <= 0x02001727u) throw JumpError("static_0_020016E8", 0x02001700u, pop_lr);
                        uint link_for_tail = ctx.R14;
                        IndirectJump(ctx, pop_lr);
                        TailJump(ctx, link_for_tail, return_pc);
                    }
                }
                // Bit 5 of CPSR is copied from bit 0 of R14, which the pop leaves as it was on
                // entry.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
