using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Converts the unsigned 32-bit integer in R0 into an IEEE-754 double, with the low
            /// word in R0 and the high word in R1. It uses the same packing as FUN_02017D20 but has
            /// no sign bit. Zero returns early with both words 0, and an input with bit 31 set
            /// skips normalisation because it has no leading zeros. The packing step at 0x02017d84
            /// sits in a loop, so a pending resume can enter it and a return target of that address
            /// runs it again.
            /// </summary>
            public static void FUN_02017D60(RecompContext ctx)
            {
            Recomp.NoteEntry(0x02017d60);

            uint returnAddress;

            returnAddress = ctx.R14 & 0xfffffffe;
            // A pending resume at 0x02017d84 skips straight to the packing loop, using the R0 and
            // R3 already held in the context.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02017d84)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017d60, 3, false);
            Recomp.NoteBlock(ctx, 0x02017d60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02017d60);
                }
            uint compare = ctx.R0 - 0;
            ctx.N = (int)(compare) < 0;
            ctx.Z = (compare) == 0;
            ctx.C = ctx.R0 >= 0;
            ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ compare)) < 0;
            ctx.R1 = 0;
            if (ctx.Z) {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint targetAddress = target & 0xfffffffe;
                // A return target of exactly 0x02017d84 (other than the caller's return) falls out
                // of this branch into the packing loop instead of leaving.
                if (targetAddress == returnAddress || targetAddress != 0x02017d84) {
                    if (targetAddress != returnAddress) {
                        if (targetAddress - 0x02017d62 < 58) {
                            throw Recomp.JumpError("FUN_02017D60", 0x02017d68, target);
                        }
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5 & 0x00000020u), 0xff);
                    return;
                }
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017d60, 3, false);
            ctx.R3 = 0x400;
            ctx.R3 = ctx.R3 + 0x1e;
            // N comes from the compare with 0, so it marks bit 31 as set; such a value keeps
            // exponent 1054, and 0x80000000 packs to R1 = 0x41E00000, R0 = 0.
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017d84, false);
            }
            else {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017d60, 2, false) + CPUTiming.FetchCycles(0x02017d80, 1, false);
            // Otherwise the top set bit moves to bit 31 and the exponent drops by the shift count:
            // for 1, clz is 31, giving exponent 1023 and R1 = 0x3FF00000.
            ctx.R12 = uint.LeadingZeroCount(ctx.R0);
            uint shifted = Shifter.LSL(ctx.R0, ctx.R12 & 0xff);
            ctx.N = (int)(shifted) < 0;
            ctx.Z = (shifted) == 0;
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R12 & 0xff, ctx.C);
            ctx.R0 = shifted;
            ctx.R3 = ctx.R3 - ctx.R12;
            }
            }
            }

            while (true)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017d80, 6, false);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R1 << 0x15;
            ctx.R1 = ctx.R1 + ctx.R1;
            // No sign word is ORed in here, unlike the signed conversion.
            ctx.R1 = ctx.R1 >> 0xc;
            ctx.R1 = ctx.R1 | ctx.R3 << 0x14;
            uint loopTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loopTarget, (loopTarget & 1) != 0);
            if ((loopTarget & 0xfffffffe) != returnAddress) {
                // Returning to 0x02017d84 reruns the packing instead of leaving.
                if ((loopTarget & 0xfffffffe) == 0x02017d84) {
                    continue;
                }
                // Any other target inside this function raises a jump error; a target outside it
                // is dispatched indirectly, and then the original return is completed.
                if ((loopTarget & 0xfffffffe) - 0x02017d62 < 58) {
                    throw Recomp.JumpError("FUN_02017D60", 0x02017d98, loopTarget);
                }
                uint loopLink = ctx.R14;
                Recomp.IndirectJump(ctx, loopTarget);
                Recomp.TailJump(ctx, loopLink, returnAddress);
            }
            break;
            }
            // Bit 0 of R14 selects Thumb state through CPSR bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5 & 0x00000020u), 0xff);
            }
        }
    }
}
