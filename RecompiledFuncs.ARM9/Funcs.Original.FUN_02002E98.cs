/*
 * Clears bit 7 (mask 0x80) of the halfword at 0x4000004 with a read-modify-write, sets N and Z
 * from the masked value, and returns through the link register.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
using RecompiledFuncs.ARM9;
using RecompiledFuncs;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002E98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002E98);
            // This is the return address without its Thumb bit. The exit compares the branch
            // target against it to tell a plain return from a jump to other code.
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002E80, 4, true);
            Cycles += FetchCycles(0x2002EA0, 2, true);
            Recomp.NoteBlock(ctx, 0x2002E98);
            // When the scheduler's next event is due, events are handled before the register
            // access.
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002E98); }
            Cycles += ReadWordCycles(0x2002EA4);
            ctx.R1 = 0x4000004;
            ctx.R0 = 0x80;
            ctx.R2 = Halfword(ctx.R1);
            ctx.N = (int)(ctx.R2 & ~ctx.R0) < 0;
            ctx.Z = (ctx.R2 & ~ctx.R0) == 0;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R2);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // The unsigned subtract-and-compare is true only for 0x2002E9A through
                    // 0x2002EA7, which lies inside this function's own code. An address below the
                    // start wraps to a large value and fails the test.
                    if (((tmp & ~1U) - 0x2002E9A) < 0xE)
                    {
                        throw Recomp.JumpError("FUN_02002E98", 0x2002EA2, tmp);
                    }
                    var ret_lr2 = ctx.R14;
                    // Any other target is entered by address. TailJump then gets the link register
                    // as it stood before the jump, plus the entry return address.
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, ret_lr2, ret_lr);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, so execution continues
                // in the state that the return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
