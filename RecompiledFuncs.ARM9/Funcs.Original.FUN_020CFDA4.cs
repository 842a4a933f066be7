/*
 * Sets the signed halfword at offset 8 of the structure at R0 to R1 and reports whether it
 * changed. If the stored value already equals R1, nothing is written and R0 returns 0. Otherwise
 * R1 is stored, bit 0 of the halfword at offset 20 is set, and R0 returns 1. R3 holds the result
 * from the branch until the closing ADDS copies it into R0, which also sets Z when nothing
 * changed. FUN_020CFD88 sets or clears the same bit 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFDA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfda4u);
            uint __saved_reentry = ctx.R14 & ~1u;
            // A pending resume at 0x020cfdbe skips the comparison and the store, so R3 must
            // already hold the result.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020cfdbeu))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfda0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020cfda4u);
                // MOVS R2, #8
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfda4u);
                ctx.R2 = (uint)8;
                // LDRSH R2, [R0, R2]
                ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                // MOV R3, #0
                ctx.R3 = (uint)0;
                // CMP R2, R1
                {
                    // The comparison uses all 32 bits with the stored halfword sign-extended. A
                    // stored 0xFFFF reads as 0xFFFFFFFF, so it matches R1 = -1 but not R1 =
                    // 0xFFFF, which is then written again and reported as a change.
                    uint a = (uint)ctx.R2, b = (uint)ctx.R1, r = (uint)(a - b);
                    ctx.Z = r == 0;
                }
                // BEQ 0x020cfdbe
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfdbeu, true);
                }
                else
                {
                    // The halfword at offset 20 is read before R1 is overwritten, and bit 0 is
                    // cleared and then set, so the net effect is to force bit 0 on while keeping
                    // the other bits.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfda0u, 8, true);
                    // LDRH R2, [R0, #0x14]
                    ctx.R2 = Loads.Halfword(ctx.R0 + 20);
                    // STRH R1, [R0, #8]
                    Write16(ctx.R0 + 8, (ushort)(ctx.R1));
                    // MOV R1, #1
                    ctx.R1 = (uint)1;
                    // BICS R2, R2, R1
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    // MOVS R3, #1
                    ctx.R3 = (uint)1;
                    // MOV R1, R2
                    ctx.R1 = ctx.R2;
                    // ORRS R1, R1, R3
                    ctx.R1 = ctx.R1 | ctx.R3;
                    // STRH R1, [R0, #0x14]
                    Write16(ctx.R0 + 20, (ushort)(ctx.R1));
                }
            }
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfda0u, 1, true) + CPUTiming.FetchCycles(0x020cfdc0u, 1, true);
                // ADDS R0, R3, #0
                {
                    uint a = (uint)ctx.R3, b = 0, r = (uint)(a + b);
                    ctx.N = ((int)r < 0);
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R0 = r;
                }
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint __t = target & ~1u;
                // A return aimed at 0x020cfdbe loops back to copy R3 into R0 again; any other
                // address inside the function raises JumpError.
                if (__t == __saved_reentry)
                {
                    break;
                }
                else if (__t == 0x020cfdbeu)
                {
                    continue;
                }
                else
                {
                    if ((__t >= 0x020cfda6u) && (__t < 0x020cfdc2u))
                    {
                        throw Recomp.JumpError("FUN_020CFDA4", 0x020cfdc0u, target);
                    }
                    uint __saved_ret = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, __saved_ret, __saved_reentry);
                    break;
                }
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
        }
    }
}
