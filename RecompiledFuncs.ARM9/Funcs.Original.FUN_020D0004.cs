/*
 * Copies bit 0 of R1 into bit 1 of the halfword at +22 of the structure in R0, then sets bit 0 of
 * that halfword. This happens only when R1 does not equal the current bit 1; when they match,
 * nothing is written. The comparison uses all of R1, so a value such as 2 never matches and takes
 * the write path.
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
        public static void FUN_020D0004(RecompContext ctx)
        {
            NoteEntry(0x020D0004);
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D0026))
                {
                    // Resuming FUN_020D0004:0x020D0026
                    goto _020D0026;
                }
            }
            Cycles += FetchCycles(0x020D0000, 5, true);
            NoteBlock(ctx, 0x020D0004);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020D0004);
            }
            ctx.R3 = Halfword(ctx.R0 + 22u);
            {
                // Shifting left 30 and then right 31 isolates bit 1 of the halfword as 0 or 1; for
                // 0x000A this gives 1.
                uint temp = ctx.R3 << 30;
                ctx.R2 = temp;
            }
            // lsrs r2, r2, #31
            {
                uint old_r2 = ctx.R2;
                uint new_r2 = old_r2 >> 31;
                ctx.R2 = new_r2;
            }
            {
                // Full 32-bit compare of that bit with R1. R1 = 1 matches a set bit, R1 = 0
                // matches a clear one, and any other R1 goes on to the write.
                uint old_r1 = ctx.R1;
                uint old_r2 = ctx.R2;
                uint new_r2 = old_r2 - old_r1;
                ctx.N = (int)new_r2 < 0;
                ctx.Z = new_r2 == 0;
                ctx.C = (old_r2 >= old_r1);
                ctx.V = ((int)((old_r2 ^ old_r1) & (old_r2 ^ new_r2)) < 0);
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020D0026, true);
                goto _020D0026;
            }
            Cycles += FetchCycles(0x020D0000, 9, true) + FetchCycles(0x020D0020, 3, true);
            ctx.R2 = 2;
            // lsls r1, r1, #31
            {
                // (R1 << 31) >> 30 moves R1's bit 0 to bit 1 and drops the rest, so R1 = 3 gives 2
                // and R1 = 2 gives 0.
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1 << 31;
                ctx.R1 = new_r1;
            }
            {
                // Bit 1 of the loaded halfword is cleared so that the OR below sets it from R1
                // alone.
                uint value = ctx.R3;
                uint mask = ctx.R2;
                uint new_value = value & ~mask;
                ctx.R3 = new_value;
            }
            // lsrs r1, r1, #30
            {
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1 >> 30;
                // Carry is the last bit shifted out by a right shift of 30, which is old bit 29.
                ctx.C = ((old_r1 & 0x20000000) != 0);
                ctx.R1 = new_r1;
            }
            {
                uint old_r1 = ctx.R1;
                uint value = ctx.R3;
                uint new_r1 = value | old_r1;
                ctx.R1 = new_r1;
            }
            // strh r1, [r0, #22]
            Write16(ctx.R0 + 22u, unchecked((ushort)ctx.R1));
            // The halfword is reread after the first store, and then bit 0 is set. For +22 =
            // 0x0008 and R1 = 1: bit 1 is 0 and does not match, so the first store writes 0x000A
            // and the second writes 0x000B.
            ctx.R2 = Halfword(ctx.R0 + 22u);
            ctx.R1 = 1;
            {
                uint value = ctx.R2;
                uint mask = ctx.R1;
                uint new_value = value & ~mask;
                ctx.R2 = new_value;
            }
            ctx.R1 = 1;
            {
                uint old_r1 = ctx.R1;
                uint value = ctx.R2;
                uint new_r1 = value | old_r1;
                ctx.N = (int)new_r1 < 0;
                ctx.Z = new_r1 == 0;
                ctx.R1 = new_r1;
            }
            // strh r1, [r0, #22]
            Write16(ctx.R0 + 22u, unchecked((ushort)ctx.R1));
        // Exit for both the skip branch and a resume at 0x020D0026. Other return addresses inside
        // 0x020D0006–0x020D0027 raise JumpError.
        _020D0026:
            Cycles += FetchCycles(0x020D0020, 1, true);
            {
                uint temp_r14 = ctx.R14;
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                if ((temp_r14 & ~1u) != RET)
                {
                    if ((temp_r14 & ~1u) == 0x020D0026)
                    {
                        goto _020D0026;
                    }
                    if ((temp_r14 & ~1u) is >= 0x020D0006 and < 0x020D0028)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0004", 0x020D0026, temp_r14);
                    }
                    uint temp_ctx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                    TailJump(ctx, temp_ctx, RET);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
