/*
 * Returns in R0 the low halfword of the word at offset 84 of the object in R0, sign-extended to 32
 * bits; for example, a stored 0x0001FFF0 yields -16. It is a leaf routine with no stack frame and
 * returns through R14 directly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// Address: 0x0209A84C
        public static void FUN_0209A84C(RecompContext ctx)
        {
            Recomp.NoteEntry(34187340);
            uint stopAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187328, 4, true);
            Recomp.NoteBlock(ctx, 34187340);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34187340);
            }
            ctx.R0 = Loads.Word(ctx.R0 + 84u);
            ctx.R0 = ctx.R0 << 16;
            uint signExtended = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)signExtended < 0;
            ctx.Z = signExtended == 0;
            // C takes bit 15 of the shifted value, whose low 16 bits the left shift has cleared,
            // so C is false here.
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = signExtended;
            uint addr4;
            addr4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr4, (addr4 & 1) != 0);
            if ((addr4 & ~1u) != stopAddress)
            {
                // Unsigned check that is true only for targets 34187342 through 34187347, inside
                // this routine.
                if ((addr4 & ~1u) - 34187342u < 6u)
                    throw Recomp.JumpError("FUN_0209A84C", 34187346u, addr4);
                {
                    uint @return3 = ctx.R14;
                    Recomp.IndirectJump(ctx, addr4);
                    Recomp.TailJump(ctx, @return3, stopAddress);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
