/*
 * Reads the word at 0x021a77f0 into r0, sets r1 to 2 and passes control to the Thumb code at
 * 0x020a5368 as a tail call, leaving r14 unchanged for that code to return through. FUN_020B2C80
 * loads its first call argument from this same word. Fetch, literal-pool and jump costs are added
 * to Scheduler.Cycles as each instruction runs.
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
            /// Recompiled function FUN_020B2C30 at 0x020b2c30
            /// </summary>
            public static void FUN_020B2C30(RecompContext ctx)
            {
                NoteEntry(0x020b2c30);
                // Caller's return address with the Thumb bit cleared; a jump to it counts as a
                // plain return, and any other target counts as a tail call.
                uint _finalRT = (ctx.R14 & 0xFFFFFFFE);

                // Basic Block at 020b2c30
                Scheduler.Cycles += FetchCycles(0x020b2c20, 5, true);
                NoteBlock(ctx, 0x020b2c30);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020b2c30);
                }
                // 020b2c30: ldr r0, =0x021a77f0
                Scheduler.Cycles += ReadWordCycles(0x020b2c3c);
                ctx.R0 = 0x021a77f0u;

                // 020b2c32: ldr r3, =0x020a5369
                Scheduler.Cycles += ReadWordCycles(0x020b2c40);
                ctx.R3 = 0x020a5369u;

                // 020b2c34: ldr r0, [r0]
                ctx.R0 = Word(ctx.R0);

                // 020b2c36: mov r1, #2
                uint _R = ((uint)2);
                ctx.N = (int)(_R) < 0;
                ctx.Z = (_R) == 0;
                ctx.R1 = _R;

                // 020b2c38: bx r3
                uint _DV = ctx.R3; Scheduler.Cycles += JumpCycles(_DV, (_DV & 1) != 0);
                if ((_DV & 0xFFFFFFFE) != _finalRT) { // Function Tail Call
                    // The unsigned subtraction wraps for lower addresses, so only targets from
                    // 0x020b2c32 to 0x020b2c43, inside this body, raise JumpError. The real target
                    // 0x020a5368 wraps to a large value and passes.
                    if ((_DV & 0xFFFFFFFE) - 0x020b2c32 < 0x12) throw JumpError("FUN_020B2C30", 0x020b2c38, _DV);
                    uint _oldLR = ctx.R14;
                    IndirectJump(ctx, _DV);
                    TailJump(ctx, _oldLR, _finalRT);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
            }
        }
    }
}
