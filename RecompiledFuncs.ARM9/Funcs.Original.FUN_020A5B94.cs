/*
 * Recompiled Thumb stub that sets r1 to the object pointer in r0 plus 56 and jumps to 0x020B0009,
 * the Thumb entry of FUN_020B0008, with r0 and the link register unchanged.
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
        /// Recompiled from 020A5B94 to 020A5B9E
        /// </summary>
        public static void FUN_020A5B94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A5B94);

            uint __return_target = ctx.R14 & 0xFFFFFFFE;
            
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5B80, 4, true);

        b_0x020A5B94:
            Recomp.NoteBlock(ctx, 0x020A5B94);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A5B94);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // ldr r3, =0x020B0009
            {
                // The target comes from the literal pool at 0x020A5B9C; its set bit 0 selects
                // Thumb state.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5B9C);
                ctx.R3 = 0x020B0009;
            }
            // add r1, #56
            {
                // Adding 56 sets all four flags; C is set only if the pointer wraps, e.g.
                // 0xFFFFFFD0 + 56 gives 0x08 with carry.
                var __95_0 = ctx.R1;
                var __95_1 = (uint)56;
                var __96_0 = unchecked(__95_0 + __95_1);
                ctx.N = (Int32)__96_0 < 0;
                ctx.Z = __96_0 == 0;
                ctx.C = __96_0 < __95_0;
                ctx.V = (Int32)((__95_0 ^ __96_0) & (__95_1 ^ __96_0)) < 0;
                ctx.R1 = __96_0;
            }
            // bx r3
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ctx.R3 % 2 != 0);
                uint __jump_target = ctx.R3;
                // The target matches the caller's return address only if the caller's link
                // register was 0x020B0008 or 0x020B0009, so the indirect path is the usual one
                // here.
                if ((__jump_target & ~1u) != __return_target)
                {
                    // Unlike the returns in the other routines here, this assert expects an odd,
                    // Thumb target.
                    Debug.Assert((__jump_target % 2u) != 0u, "Aligned PC in thumb mode");
                    // 0x020B0008 minus 0x020A5B96 is far above 10, so this target never trips the
                    // range test.
                    if ((__jump_target & ~1u) - 0x020A5B96 < 10) throw Recomp.JumpError("FUN_020A5B94", 0x020A5B9A, __jump_target);
                    uint test_write_0x20A5B9A = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump_target);
                    Recomp.TailJump(ctx, test_write_0x20A5B9A, __return_target);
                }
                // The Thumb flag here is taken from bit 0 of r14, not of the jump target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20), 0xFF);
            }
        }
    }
}
