/*
 * Sets bit 4 (value 16) of the flag word at offset 100 of the object in R0. It then ends by
 * tail-jumping to a fixed literal target. At the jump, R0 holds the word at offset 92, R2 holds
 * the word at offset 108, and R1 passes through unchanged.
 */
using NTRModern.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202CAFC(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202CAFCu);
            var __tailReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CAE0u, 2, true) + CPUTiming.FetchCycles(0x0202CB00u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202CAFCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x0202CAFCu); }
            {
                // The object pointer moves to R3 so that R0 and R2 can be loaded as arguments. R3
                // is later overwritten by the jump target.
                uint __t0 = ctx.R0;
                uint __t1 = 0u;
                uint __t2 = __t0 + __t1;
                ctx.C = (__t2 < __t0);
                ctx.V = ((int)(__t0 ^ __t2) & (int)(__t1 ^ __t2)) < 0;
                ctx.R3 = __t2;
            }
            ctx.R2 = Loads.Word(ctx.R3 + 100u);
            ctx.R0 = 16u;
            uint __t7 = ctx.R0 | ctx.R2;
            ctx.N = ((int)__t7) < 0;
            ctx.Z = (__t7 == 0u);
            ctx.R0 = __t7;
            Memory.Write32(ctx.R3 + 100u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 92u);
            ctx.R2 = Loads.Word(ctx.R3 + 108u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CB10u);
            ctx.R3 = 33612905u;
            uint __t12 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t12, (__t12 & 1u) != 0);
            // A target equal to the caller's return address acts as a plain return. Otherwise, a
            // target inside this routine raises JumpError and any other target goes through
            // IndirectJump and TailJump. Either way, CPSR bit 5 then follows the low bit of LR.
            if ((__t12 & ~1u) != __tailReturn)
            {
                if ((__t12 & ~1u) >= 0x0202CAFEu && (__t12 & ~1u) <= 0x0202CB13u) throw Recomp.JumpError("FUN_0202CAFC", 0x0202CB0Cu, __t12);
                var __savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, __t12);
                Recomp.TailJump(ctx, __savedLR, __tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5);
        }
    }
}
