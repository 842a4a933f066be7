/*
 * Sets or clears bit 0 of the halfword at offset 20 of the structure at R0, depending on whether
 * R1 is nonzero, and leaves the other fifteen bits as they were. R2 carries the 0-or-1 flag from
 * the test into the update. The update sits in a loop, so a return aimed back at 0x020cfd90
 * repeats it instead of leaving. FUN_020CFCF4 and FUN_020CFDA4 also change this bit.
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
        public static void FUN_020CFD88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfd88u);
            uint __saved_reentry = ctx.R14 & ~1u;
            // Taking a pending resume at 0x020cfd90 skips the test, so R2 must already hold the
            // flag when execution resumes there.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020cfd90u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd80u, 3, true);
                Recomp.NoteBlock(ctx, 0x020cfd88u);
                // MOV R2, #1
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfd88u);
                ctx.R2 = 1u;
                // CMP R1, #0
                {
                    // Only Z and V are updated here, and Z alone decides the branch, so any
                    // nonzero R1, negative values included, gives a flag of 1.
                    uint a = (uint)ctx.R1, b = 0, r = (uint)(a - b);
                    ctx.Z = r == 0;
                    ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0;
                }
                // BNE 0x020cfd90
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfd90u, true);
                    goto R0x020cfd90;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd80u, 1, true);
                // MOV R2, #0
                ctx.R2 = (uint)0;
            }
            R0x020cfd90:;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd80u, 8, true) + CPUTiming.FetchCycles(0x020cfda0u, 2, true);
                // LDRH R3, [R0, #0x14]
                ctx.R3 = Loads.Halfword(ctx.R0 + 20);
                // MOV R1, #1
                ctx.R1 = (uint)1;
                // BICS R3, R3, R1
                ctx.R3 = ctx.R3 & ~ctx.R1;
                // LSLS R1, R2, #0x10
                ctx.R1 = ctx.R2 << 16;
                // LSRS R2, R1, #0x10
                {
                    // The shift pair keeps only the low 16 bits of R2. C takes bit 15 of R1, which
                    // is clear after the shift by 16, and with R2 at 0 or 1 the value is
                    // unchanged.
                    uint v = ctx.R1 >> 16;
                    ctx.C = ((ctx.R1 & 0x8000u) != 0);
                    ctx.R2 = v;
                }
                // MOV R1, #1
                ctx.R1 = (uint)1;
                // ANDS R1, R1, R2
                ctx.R1 = ctx.R1 & ctx.R2;
                // ORRS R1, R1, R3
                {
                    // For example, with the halfword at 0x0040 and R1 = 5, R2 is 1 and the stored
                    // value becomes 0x0041; with R1 = 0, a value of 0x0041 becomes 0x0040.
                    uint v = ctx.R1 | ctx.R3;
                    ctx.N = ((int)v < 0);
                    ctx.Z = (v == 0);
                    ctx.R1 = v;
                }
                // STRH R1, [R0, #0x14]
                Write16(ctx.R0 + 20, (ushort)(ctx.R1));
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint __t = target & ~1u;
                // A return to the caller ends the loop, and 0x020cfd90 restarts the update; any
                // other address inside the function raises JumpError before it can be dispatched.
                if (__t == __saved_reentry)
                {
                    break;
                }
                else if (__t == 0x020cfd90u)
                {
                    goto R0x020cfd90;
                }
                else
                {
                    if ((__t >= 0x020cfd8au) && (__t < 0x020cfda4u))
                    {
                        throw Recomp.JumpError("FUN_020CFD88", 0x020cfda2u, target);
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
