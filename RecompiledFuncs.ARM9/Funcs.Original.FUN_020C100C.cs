/*
 * A leaf routine with no stack frame. It writes the low 16 bits of R1 to the halfword at R0+0x1CC,
 * reads that halfword back, and copies it to the halfword at R0+0x1CA, so both fields end up
 * equal. It then returns through R14.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C100C(RecompContext ctx)
        {
            NoteEntry(0x020C100C);
            uint __ret = ctx.R14 & ~0x01U;
            Cycles += FetchCycles(0x020C1000, 7, true);
            NoteBlock(ctx, 0x020C100C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C100C);
            ctx.R2 = 115;
            // 115 << 2 = 0x1CC.
            ctx.R2 = ctx.R2 << ((int)(0x2));
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
            // Reading back after the write yields R1 truncated to 16 bits. For example, passing
            // 0x12345 leaves 0x2345 in both fields.
            ctx.R3 = Halfword(ctx.R0 + ctx.R2);
            uint __t1eb0 = ctx.R2;
            uint __t21b1 = 2;
            // 0x1CC - 2 = 0x1CA. The flags set here are not read again in this routine.
            uint __rb2 = __t1eb0 - __t21b1;
            ctx.N = ((int)__rb2) < 0; ctx.Z = __rb2 == 0;
            ctx.C = __t1eb0 >= __t21b1;
            ctx.V = ((((__t1eb0 ^ __t21b1) & (__t1eb0 ^ __rb2))) & 0x80000000U) != 0;
            ctx.R1 = __rb2;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R3);
            uint __t2cb3 = ctx.R14;
            Cycles += JumpCycles(__t2cb3, (__t2cb3 & 1U) != 0);
            if ((__t2cb3 & ~0x01U) == __ret)
                goto __l0_020C101A;
            {
                // Targets from 34344974 to 34344985 raise JumpError; other non-matching targets go
                // through IndirectJump and TailJump.
                if ((__t2cb3 & ~0x01U) - 34344974U < 12)
                    throw JumpError("FUN_020C100C", 34344984U, __t2cb3);
                uint __lr = ctx.R14;
                IndirectJump(ctx, __t2cb3);
                TailJump(ctx, __lr, __ret);
            }
__l0_020C101A:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)((ctx.R14 & 0x1) << 5), 0xFF);
        }
    }
}
