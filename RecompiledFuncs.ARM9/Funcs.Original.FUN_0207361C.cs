/*
 * Copies the words at R1+0x20 and R1+0x24 into the R2 block at 0xC and 0x3C. It then stores their
 * signed average, rounded toward zero, at R2+0x6C and returns through R14.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207361C(RecompContext ctx)
        {
            NoteEntry(34027036u);
            // This is the entry return address without the Thumb bit, so the exit can tell a plain
            // return from a changed R14.
            var __frameLR = ctx.R14 & 0xFFFFFFFEu;
            Cycles += FetchCycles(34027008u, 2, thumb: true) + FetchCycles(34027040u, 10, thumb: true); /* 0207361C */
            NoteBlock(ctx, 34027036u);
            // Pending scheduler events run before any guest state changes once Cycles reaches
            // NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34027036u);
            /* 0207361C */ ctx.R0 = Word(ctx.R1 + 0x20u);
            /* 0207361E */ Write32(ctx.R2 + 0xCu, ctx.R0);
            /* 02073620 */ ctx.R0 = Word(ctx.R1 + 0x24u);
            /* 02073622 */ Write32(ctx.R2 + 0x3Cu, ctx.R0);
            /* 02073624 */ ctx.R3 = Word(ctx.R1 + 0x20u);
            /* 02073626 */ ctx.R0 = Word(ctx.R1 + 0x24u);
            /* 02073628 */ ctx.R1 = ctx.R3 + ctx.R0;
            /* 0207362A */ ctx.R0 = ctx.R1 >> 31;
            /* 0207362C */ var __default_r1 = ctx.R1;
            /* 0207362C */ var __default_r0 = ctx.R0;
            /* 0207362C */ var __default_out = __default_r1 + __default_r0;
            // Adding the sum's sign bit before the arithmetic shift rounds negative sums toward
            // zero: a sum of -5 becomes -4 and then -2, while 5 stays 5 and then becomes 2.
            ctx.V = (int)((__default_r1 ^ __default_out) & (__default_r0 ^ __default_out)) < 0;
            /* 0207362C */ ctx.R0 = __default_out;
            /* 0207362E */ var __big__ = (uint)((int)ctx.R0 >> 1);
            ctx.N = (int)__big__ < 0; ctx.Z = __big__ == 0u; ctx.C = (ctx.R0 & 1u) != 0u;
            /* 0207362E */ ctx.R0 = __big__;
            /* 02073630 */ Write32(ctx.R2 + 0x6Cu, ctx.R0);
            /* 02073632 */
            var __frameRetAddr = ctx.R14;
            Cycles += JumpCycles(__frameRetAddr, (__frameRetAddr & 1u) != 0u);
            // A changed R14 that lands inside this routine's body (0x0207361E up to 0x02073634)
            // raises JumpError. Any other target goes through IndirectJump and then TailJump.
            if ((__frameRetAddr & 0xFFFFFFFEu) != __frameLR) { if ((__frameRetAddr & 0xFFFFFFFEu) - 0x0207361Eu < 0x16u) throw JumpError("FUN_0207361C", 34027058u, __frameRetAddr); var __returnTarget = ctx.R14; IndirectJump(ctx, __frameRetAddr); TailJump(ctx, __returnTarget, __frameLR); }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu);
            return;
        }
    }
}
