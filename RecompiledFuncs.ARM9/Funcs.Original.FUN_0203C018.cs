/*
 * Copies three 16-bit values at offsets 0, 2 and 4 from the address in r1 to the same offsets at
 * the address in r0, then returns through r14. Each value is read sign-extended and written back
 * truncated, so the six bytes arrive unchanged. Afterwards r1 holds the third value sign-extended,
 * r2 holds 4, and N and Z reflect the constant 4.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// FUN_0203C018 — copies three halfwords from [r1] to [r0]
            /// </summary>
            public static void FUN_0203C018(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C018u);
                uint ret = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C000u, 4, true) + CPUTiming.FetchCycles(0x0203C020u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C018u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C018u);
                // block 0x0203c018
                ctx.R2 = 0; ctx.R2 = (Loads.SignedHalfword(ctx.R1 + ctx.R2)); //  -> r2
                // The ushort cast drops the sign extension: a source halfword 0x8001 loads as
                // 0xFFFF8001 and is stored as 0x8001 again.
                Memory.Write16(ctx.R0, (ushort)ctx.R2); //  (0)
                ctx.R2 = 2; ctx.R2 = (Loads.SignedHalfword(ctx.R1 + ctx.R2)); //  -> r2
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R2); //  (2)
                // 0x0203c024  movs r2, #0x4
                { uint __val = 4u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R2 = __val; }
                // 0x0203c026  ldrsh r1, [r1, r2]
                ctx.R1 = (Loads.SignedHalfword(ctx.R1 + ctx.R2)); //  -> r1
                // 0x0203c028  strh r1, [r0, #0x4]
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1); //  (4)
                // 0x0203c02a  bx r14
                        uint __ct0203c02a = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct0203c02a, (__ct0203c02a & 1) != 0);
                // Only a return to somewhere other than the caller's r14 is checked. A target from
                // 0x0203C01A up to 0x0203C02C, inside this routine, raises JumpError. Any other
                // target runs through IndirectJump and then TailJump back to the caller.
                if ((__ct0203c02a & 0xfffffffeu) != ret)
                {
                    if ((__ct0203c02a & 0xfffffffeu) >= 0x0203C01Au && (__ct0203c02a & 0xfffffffeu) < 0x0203C02Cu)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C018", 0x0203C02Au, __ct0203c02a);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct0203c02a);
                    TailJump(ctx, ra, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
