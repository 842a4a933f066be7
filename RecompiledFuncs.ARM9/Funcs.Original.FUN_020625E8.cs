/*
 * Sets or clears bit 8 of the word at 35242104+116, depending on whether R0 is nonzero, and then
 * returns through R14 without touching the stack. Both branches leave the new value in R0 and the
 * base in R1 and meet at L1 for a single store. The two labels also serve as resume points when an
 * unwind re-enters the routine.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020625E8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33957352);
            // Keeps the entry link value without its low bit for the return check at the end; the
            // routine makes no calls, so R14 is still unchanged when it is read.
            uint retAddr = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957368 )) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33957376 )) goto L1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957344, 2, true);
            Recomp.NoteBlock(ctx, 33957352);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33957352);
            // Compares R0 with zero, and zero jumps to the clearing branch at L0.
            uint value = ctx.R0;
            uint zero = 0;
            uint diff = value - zero;
            ctx.Z = diff == 0;
            ctx.C = value >= zero;
            ctx.V = (((value ^ zero) & (value ^ diff)) & 0x80000000) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33957368, true);
                goto L0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33957344, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957380);

            ctx.R1 = 35242104;

            ctx.R0 = 1;

            ctx.R2 = Word(ctx.R1 + 116);

            // 1<<8 = 256 is ORed into the loaded word, which sets bit 8; C takes bit 24 of R0, the
            // last bit shifted out, which is zero for the value 1.
            uint shifted = ctx.R0 << 8;
            ctx.C = ((uint)ctx.R0 & 0x1000000) != 0;

            ctx.R0 = shifted;

            uint merged = ctx.R0 | ctx.R2;
            ctx.N = (int)merged < 0;
            ctx.Z = merged == 0;

            ctx.R0 = merged;
            Scheduler.Cycles += CPUTiming.JumpCycles(33957376, true);
            goto L1;
            L0: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957344, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957380);

            ctx.R1 = 35242104;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33957384);

            // 4294967039 equals ~256, so the AND clears bit 8 and keeps every other bit of the
            // word.
            ctx.R0 = 4294967039;

            ctx.R2 = Word(ctx.R1 + 116);

            uint masked = ctx.R0 & ctx.R2;
            ctx.N = (int)masked < 0;
            ctx.Z = masked == 0;

            ctx.R0 = masked;
            L1: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(33957376, 2, true);

            Memory.Write32(ctx.R1 + 116, ctx.R0);

            // Returns through R14 directly because no frame was pushed. A target inside this
            // routine other than L0 or L1 raises JumpError, and one outside it goes to
            // IndirectJump and TailJump.
            uint returnTo = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1) != 0);
            if ((returnTo & ~1u) == retAddr)
                goto L2;
            uint target = returnTo & ~1u;
            if (target == 33957368u)
                goto L0;
            if (target == 33957376u)
                goto L1;
            if ((returnTo & ~1u) - 33957354u < 34u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020625E8", 33957378u, returnTo);
            uint linkReg = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTo);
            LibRecomp.ARM9.Recomp.TailJump(ctx, linkReg, retAddr);
            L2: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
