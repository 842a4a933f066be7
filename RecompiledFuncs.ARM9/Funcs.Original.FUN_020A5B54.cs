/*
 * Recompiled Thumb routine that initialises two words at the address in r0: it clears the word at
 * r0+4, stores the literal 0x01000001 at r0, and returns through the link register. It makes no
 * calls and saves nothing on the stack.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

using static Funcs;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from 020A5B54 to 020A5B64
        /// </summary>
        public static void FUN_020A5B54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A5B54);

            uint __return_target = ctx.R14 & 0xFFFFFFFE;
            
            // With no call inside there are no resume points, so the fetch cost is charged once on
            // entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B40, 5, true);

        b_0x020A5B54:
            Recomp.NoteBlock(ctx, 0x020A5B54);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5B54);
            // mov r1, #0
            {
                // Moving zero sets Z and clears N; C and V keep their previous values.
                var __50_0 = (uint)0;
                ctx.N = (Int32)__50_0 < 0;
                ctx.Z = __50_0 == 0;
                ctx.R1 = __50_0;
            }
            // str r1, [r0, #4]
            Memory.Write32(ctx.R0 + (uint)4, ctx.R1);
            // ldr r1, =0x01000001
            {
                // The constant comes from the literal pool at 0x020A5B60, so a word-read cost is
                // charged even though the value is assigned directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5B60);
                ctx.R1 = 0x01000001;
            }
            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // bx r14
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
                uint __jump_target = ctx.R14;
                if ((__jump_target & ~1u) != __return_target)
                {
                    Debug.Assert((__jump_target % 2u) == 0u, "Aligned PC in thumb mode");
                    // Return targets from 0x020A5B56 to 0x020A5B63 inside this routine throw; any
                    // other mismatching target goes through IndirectJump and TailJump.
                    if ((__jump_target & ~1u) - 0x020A5B56 < 14) throw Recomp.JumpError("FUN_020A5B54", 0x020A5B5C, __jump_target);
                    uint test_write_0x20A5B5C = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump_target);
                    Recomp.TailJump(ctx, test_write_0x20A5B5C, __return_target);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20), 0xFF);
            }
        }
    }
}
