/*
 * Returns 1 in R0 when bit 2 of the flag word at offset 100 of the object in R0 is set, and 0
 * otherwise. This is the same bit FUN_0202CA60 tests before doing any work. Both outcomes return
 * through LR.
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
        public static void FUN_0202CB14(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202CB14u);
            var __tailReturn = ctx.R14 & ~1u;
            // ---- resume landing pad (PC reloaded after bl yields) ----
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0202CB22u))
            {
                // On re-entry after a yield with a resume pending at 0x0202CB22, execution skips
                // straight to the return-0 path.
                goto L_0202CB22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB00u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202CB14u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x0202CB14u); }
            ctx.R0 = Loads.Word(ctx.R0 + 100u);
            // Bit 2 is extracted by shifting left 29 and then right 31, then compared with 1. Z is
            // set exactly when the bit is set: a flag word of 0x4 gives 1 and sets Z.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            uint __t3 = ctx.R0;
            uint __t4 = 1u;
            uint __t5 = __t3 - __t4;
            ctx.Z = (__t5 == 0u);
            ctx.C = __t3 >= __t4;
            ctx.V = ((int)(__t3 ^ __t4) & (int)(__t3 ^ __t5)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CB22u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB00u, 1, true) + CPUTiming.FetchCycles(0x0202CB20u, 1, true);
                // The bit is set, so R0 becomes 1 with move-style flags and the routine returns
                // via LR.
                uint __t9 = 1u;
                ctx.N = ((int)__t9) < 0;
                ctx.Z = (__t9 == 0u);
                ctx.R0 = __t9;
                uint __t11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t11, (__t11 & 1u) != 0);
                // An LR that is not the caller's return is treated as a jump. 0x0202CB22 lands on
                // the return-0 path, other addresses inside this routine raise JumpError, and the
                // rest go through IndirectJump and TailJump.
                if ((__t11 & ~1u) != __tailReturn)
                {
                    if ((__t11 & ~1u) == 0x0202CB22u) goto L_0202CB22;
                    if ((__t11 & ~1u) >= 0x0202CB16u && (__t11 & ~1u) <= 0x0202CB25u) throw Recomp.JumpError("FUN_0202CB14", 0x0202CB20u, __t11);
                    var __savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, __t11);
                    Recomp.TailJump(ctx, __savedLR, __tailReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5);
                return;
            }
            L_0202CB22:
            do
            {
                // The bit is clear, so R0 becomes 0 and the routine returns via LR. An LR equal to
                // this block's own address makes the loop run the block again.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB20u, 2, true);
                uint __t14 = 0u;
                ctx.N = ((int)__t14) < 0;
                ctx.Z = (__t14 == 0u);
                ctx.R0 = __t14;
                uint __t16 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t16, (__t16 & 1u) != 0);
                if ((__t16 & ~1u) != __tailReturn)
                {
                    if ((__t16 & ~1u) == 0x0202CB22u) continue;
                    if ((__t16 & ~1u) >= 0x0202CB16u && (__t16 & ~1u) <= 0x0202CB25u) throw Recomp.JumpError("FUN_0202CB14", 0x0202CB24u, __t16);
                    var __savedLR = ctx.R14;
                    Recomp.IndirectJump(ctx, __t16);
                    Recomp.TailJump(ctx, __savedLR, __tailReturn);
                }
                // CPSR bit 5 (Thumb state) follows the low bit of LR before returning.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5);
                return;
            } while (true);
        }
    }
}
