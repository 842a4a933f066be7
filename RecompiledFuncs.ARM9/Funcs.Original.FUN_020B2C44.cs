/*
 * Stores r1 as the first word of the block at r0, then links that block in front of the chain
 * whose head is the word at 0x021a77e4. The block's word at offset 4 takes the old head, and the
 * head takes r0. The old head is loaded into r2 before the head is overwritten; loading it
 * afterwards would make the block point at itself. FUN_020B2C54 follows links through the same
 * offset 4. Returns through r14 with r0 unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled function FUN_020B2C44 at 0x020b2c44
            /// </summary>
            public static void FUN_020B2C44(RecompContext ctx)
            {
                NoteEntry(0x020b2c44);
                uint _finalRT = (ctx.R14 & 0xFFFFFFFE);

                // Basic Block at 020b2c44
                Scheduler.Cycles += FetchCycles(0x020b2c40, 6, true);
                NoteBlock(ctx, 0x020b2c44);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020b2c44);
                }
                // 020b2c44: str r1, [r0]
                Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += ReadWordCycles(0x020b2c50);

                // 020b2c46: ldr r1, =0x021a77e0
                ctx.R1 = 0x021a77e0u;

                // 020b2c48: ldr r2, [r1, #4]
                ctx.R2 = Word(ctx.R1 + 4);

                // 020b2c4a: str r2, [r0, #4]
                Write32(ctx.R0 + 4, ctx.R2);

                // 020b2c4c: str r0, [r1, #4]
                Write32(ctx.R1 + 4, ctx.R0);

                // 020b2c4e: bx r14
                uint _DV = ctx.R14; Scheduler.Cycles += JumpCycles(_DV, (_DV & 1) != 0);
                if ((_DV & 0xFFFFFFFE) != _finalRT) { // Function Tail Call
                    if ((_DV & 0xFFFFFFFE) - 0x020b2c46 < 0xe) throw JumpError("FUN_020B2C44", 0x020b2c4e, _DV);
                    uint _oldLR = ctx.R14;
                    IndirectJump(ctx, _DV);
                    TailJump(ctx, _oldLR, _finalRT);
                }
                // Sets the Thumb bit, CPSR bit 5, from bit 0 of r14. An odd return address resumes
                // in Thumb state, and an even one resumes in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
            }
        }
    }
}
