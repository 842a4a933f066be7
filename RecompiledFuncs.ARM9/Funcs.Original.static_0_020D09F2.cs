/*
 * Enters the byte scan of FUN_020D09E4 without advancing the index. It loads the sign-extended
 * byte at R0 + R1; if that byte is nonzero it hands over to FUN_020D09E4 with the byte in R2,
 * which tests it against 0x2F and 0x5C and keeps scanning. A zero byte returns R0 = 0 at once.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void static_0_020D09F2(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20D09F2u);
                uint guestReturnAddress = ctx.R14 & 0XFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 3, true);
                Recomp.NoteBlock(ctx, 0x20D09F2u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent)) Recomp.HandleEvents(ctx, 0x20D09F2u);
                uint nextAddress_0 = ctx.R0 + ctx.R1;
                // Sign extension keeps bytes 0x80–0xFF nonzero, so only a zero byte takes the
                // return-0 path.
                ctx.R2 = (uint)(sbyte)Memory.Read8(nextAddress_0);
                uint cmp_0 = ctx.R2;
                uint cmp_1 = 0x0u;
                uint diff_0 = (cmp_0 - cmp_1);
                ctx.N = ((int)diff_0 < 0);
                ctx.Z = (diff_0 == 0u);
                ctx.C = (cmp_0 >= cmp_1);
                int overflowIn_0 = (int)((cmp_0 ^ cmp_1) & (cmp_0 ^ diff_0));
                ctx.V = (overflowIn_0 < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09E4u, true);
                    // Nonzero byte: FUN_020D09E4 sets R0 and returns, then Recomp.TailJump
                    // receives the R14 captured before the call along with the entry return
                    // address.
                    uint returnAddress_0 = ctx.R14;
                    Funcs.FUN_020D09E4(ctx);
                    Recomp.TailJump(ctx, returnAddress_0, guestReturnAddress);
                    return;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true);
                uint val_0 = 0x0u;
                ctx.N = ((int)val_0 < 0);
                ctx.Z = (val_0 == 0u);
                ctx.R0 = val_0;
                uint returnAddress_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress_1, (returnAddress_1 & 0x1u) != 0u);
                // A return address that differs from the entry one is dispatched as an indirect
                // jump; targets from 0x20D09F4 to 0x20D09FB raise a jump error, since this
                // function has no labels there.
                if ((returnAddress_1 & 0xFFFFFFFEu) != guestReturnAddress)
                {
                    switch (returnAddress_1 & 0xfffffffeu)
                    {
                        default:
                        {
                            if ((returnAddress_1 & 0xFFFFFFFEu) - 0x20D09F4u < 8u)
                                throw Recomp.JumpError("static_0_020D09F2", 0x20D09FAu, returnAddress_1);
                            break;
                        }
                    }
                    uint tailReturnAddress_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress_1);
                    Recomp.TailJump(ctx, tailReturnAddress_2, guestReturnAddress);
                }
                // Thumb state is set from bit 0 of R14, matching an interworking return.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
