/*
 * Copies the signed halfwords at +8 and +10 of the structure in R0 into the 16-bit locations
 * pointed to by R1 and R2, without pushing a stack frame.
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
        public static void FUN_020CFFDC(RecompContext ctx)
        {
            NoteEntry(0x020CFFDC);
            uint RET = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020CFFC0, 2, true) + FetchCycles(0x020CFFE0, 5, true);
            NoteBlock(ctx, 0x020CFFDC);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFFDC);
            }
            ctx.R3 = 8;
            // ldrsh r3, [r0, r3]
            ctx.R3 = SignedHalfword(ctx.R0 + ctx.R3);
            // strh r3, [r1, #0]
            Write16(ctx.R1 + 0, unchecked((ushort)ctx.R3));
            // R1's pointer is no longer needed after the first store, so R1 is reused as the
            // offset 10. The movs leaves N and Z false.
            ctx.R1 = 10;
            {
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1;
                ctx.N = (int)new_r1 < 0;
                ctx.Z = new_r1 == 0;
                ctx.R1 = new_r1;
            }
            // ldrsh r0, [r0, r1]
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
            // strh r0, [r2, #0]
            Write16(ctx.R2 + 0, unchecked((ushort)ctx.R0));
            {
                uint temp_r14 = ctx.R14;
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                if ((temp_r14 & ~1u) != RET)
                {
                    if ((temp_r14 & ~1u) is >= 0x020CFFDE and < 0x020CFFEA)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFFDC", 0x020CFFE8, temp_r14);
                    }
                    uint temp_ctx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                    TailJump(ctx, temp_ctx, RET);
                }
            }
            // CPSR bit 5 follows bit 0 of R14, so the caller resumes in the state its return
            // address names.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
