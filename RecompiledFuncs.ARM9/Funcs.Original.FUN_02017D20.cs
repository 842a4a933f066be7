/*
 * Converts the signed 32-bit integer in R0 into the bit pattern of an IEEE-754 double, with the
 * low word in R0 and the high word in R1. The sign bit is set aside in R2, and the magnitude is
 * normalised with a leading-zero count. Sign, biased exponent and mantissa are then packed, while
 * zero takes an early exit. Both exits return through R14, taking Thumb state from its bit 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02017D20(RecompContext ctx)
            {
            Recomp.NoteEntry(0x02017d20);

            uint returnAddress;

            returnAddress = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017d20, 5, false);
            Recomp.NoteBlock(ctx, 0x02017d20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02017d20);
                }
            ctx.N = (int)(ctx.R0 & 0x80000000) < 0;
            ctx.R2 = ctx.R0 & 0x80000000;
            if (ctx.N) {
                // The magnitude of a negative input; 0x80000000 negates to itself, which still
                // reads correctly as the unsigned magnitude 2^31.
                ctx.R0 = 0 - ctx.R0;
                }
            uint compare = ctx.R0 - 0;
            ctx.N = (int)(compare) < 0;
            ctx.Z = (compare) == 0;
            ctx.C = ctx.R0 >= 0;
            ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ compare)) < 0;
            ctx.R1 = 0;
            // A zero input returns with R0 and R1 both 0, which is the pattern of +0.0.
            if (ctx.Z) {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xfffffffe) != returnAddress) {
                    // A return target inside this function's own code cannot be entered here and
                    // raises a jump error.
                    if ((target & 0xfffffffe) - 0x02017d22 < 62) {
                        throw Recomp.JumpError("FUN_02017D20", 0x02017d30, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                // Bit 0 of the return address selects Thumb state through CPSR bit 5.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5 & 0x00000020u), 0xff);
                return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017d20, 3, false) + CPUTiming.FetchCycles(0x02017d20 + 4*8, 8, false);
            ctx.R3 = 0x400;
            // 0x41E is 1054, the bias 1023 plus 31, so subtracting the leading-zero count leaves
            // the biased exponent: for 5, clz is 29 and the exponent is 1025.
            ctx.R3 = ctx.R3 + 0x1e;
            ctx.R12 = uint.LeadingZeroCount(ctx.R0);
            uint shifted = Shifter.LSL(ctx.R0, ctx.R12 & 0xff);
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R12 & 0xff, ctx.C);
            ctx.R0 = shifted;
            ctx.R3 = ctx.R3 - ctx.R12;
            ctx.R1 = ctx.R0 - 0;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = (ctx.R1) == 0;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R1 << 0x15;
            // Doubling drops the implicit leading 1, and the shifts place the top 20 mantissa bits
            // in R1 and the next 11 in R0; so 5 packs to R1 = 0x40140000 and R0 = 0.
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R2 | ctx.R1 >> 0xc;
            ctx.R1 = ctx.R1 | ctx.R3 << 0x14;
            uint finalTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalTarget, (finalTarget & 1) != 0);
            if ((finalTarget & 0xfffffffe) != returnAddress) {
                if ((finalTarget & 0xfffffffe) - 0x02017d22 < 62) {
                    throw Recomp.JumpError("FUN_02017D20", 0x02017d5c, finalTarget);
                }
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalTarget);
                Recomp.TailJump(ctx, finalLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5 & 0x00000020u), 0xff);
            return;
            }
        }
    }
}
