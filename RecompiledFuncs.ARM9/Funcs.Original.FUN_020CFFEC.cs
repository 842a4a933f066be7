/*
 * Stores R1 into the 32-bit field at +16 of the structure in R0 when it differs from the current
 * value, and on a change sets bit 0 of the halfword at +22. An equal value goes straight to the
 * return and leaves memory untouched.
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
        public static void FUN_020CFFEC(RecompContext ctx)
        {
            NoteEntry(0x020CFFEC);
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D0000))
                {
                    // Resuming FUN_020CFFEC:0x020D0000
                    goto _020D0000;
                }
            }
            Cycles += FetchCycles(0x020CFFE0, 3, true);
            NoteBlock(ctx, 0x020CFFEC);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFFEC);
            }
            // Full 32-bit compare: flags are set as for a subtraction of R1 from the field, but
            // only Z decides the branch.
            ctx.R2 = Word(ctx.R0 + 16u);
            {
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
                Cycles += JumpCycles(0x020D0000, true);
                goto _020D0000;
            }
            Cycles += FetchCycles(0x020CFFE0, 7, true);
            // The flags halfword is read before the word store and written back after it.
            ctx.R2 = Halfword(ctx.R0 + 22u);
            // str r1, [r0, #16]
            Write32(ctx.R0 + 16, ctx.R1);
            ctx.R1 = 1;
            {
                // Clearing and then setting bit 0 keeps every other bit and leaves bit 0 set; for
                // example, 0x0004 becomes 0x0005.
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
        // Shared exit for the equal-value branch, the update path and a resume at 0x020D0000.
        _020D0000:
            Cycles += FetchCycles(0x020D0000, 1, true);
            {
                uint temp_r14 = ctx.R14;
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                // A return address other than RET loops here if it is 0x020D0000. Elsewhere in
                // 0x020CFFEE–0x020D0001 it raises JumpError, and otherwise it goes through
                // IndirectJump and TailJump.
                if ((temp_r14 & ~1u) != RET)
                {
                    if ((temp_r14 & ~1u) == 0x020D0000)
                    {
                        goto _020D0000;
                    }
                    if ((temp_r14 & ~1u) is >= 0x020CFFEE and < 0x020D0002)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFFEC", 0x020D0000, temp_r14);
                    }
                    uint temp_ctx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                    TailJump(ctx, temp_ctx, RET);
                }
            }
            // CPSR bit 5 is set from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
