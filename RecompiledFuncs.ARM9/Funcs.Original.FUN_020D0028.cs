/*
 * Writes bit 0 of R1 into bit 2 of the halfword at +22 of the structure in R0 and leaves the other
 * bits unchanged. It has no compare, no stack frame and no call, and it stores on every entry.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D0028(RecompContext ctx)
        {
            NoteEntry(0x020D0028);
            uint RET = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020D0020, 8, true);
            NoteBlock(ctx, 0x020D0028);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020D0028);
            }
            ctx.R3 = Halfword(ctx.R0 + 22u);
            ctx.R2 = 4;
            // lsls r1, r1, #31
            {
                // (R1 << 31) >> 29 places R1's bit 0 at bit 2, so R1 = 3 gives 4 and R1 = 2 gives
                // 0.
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1 << 31;
                ctx.R1 = new_r1;
            }
            {
                // Bit 2 of the old halfword is cleared so the OR sets it from R1 only. For
                // example, 0x0001 with R1 = 3 becomes 0x0005, and 0x0007 with R1 = 0 becomes
                // 0x0003.
                uint value = ctx.R3;
                uint mask = ctx.R2;
                uint new_value = value & ~mask;
                ctx.R3 = new_value;
            }
            // lsrs r1, r1, #29
            {
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1 >> 29;
                // Carry is old bit 28, the last bit shifted out.
                ctx.C = ((old_r1 & 0x10000000) != 0);
                ctx.R1 = new_r1;
            }
            {
                uint old_r1 = ctx.R1;
                uint value = ctx.R3;
                uint new_r1 = value | old_r1;
                ctx.N = (int)new_r1 < 0;
                ctx.Z = new_r1 == 0;
                ctx.R1 = new_r1;
            }
            // strh r1, [r0, #22]
            Write16(ctx.R0 + 22u, unchecked((ushort)ctx.R1));
            {
                // Return addresses other than RET that land inside 0x020D002A–0x020D0037 raise
                // JumpError; the rest go through IndirectJump and TailJump.
                uint temp_r14 = ctx.R14;
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                if ((temp_r14 & ~1u) != RET)
                {
                    if ((temp_r14 & ~1u) is >= 0x020D002A and < 0x020D0038)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0028", 0x020D0036, temp_r14);
                    }
                    uint temp_ctx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                    TailJump(ctx, temp_ctx, RET);
                }
            }
            // CPSR Thumb bit follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
