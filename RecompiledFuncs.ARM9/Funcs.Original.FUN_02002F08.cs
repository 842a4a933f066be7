/*
 * Finds the most significant set bit in the word at 0x2FFFFB0, or failing that in the word at
 * 0x2FFFFB4. It clears that bit in memory and returns its index plus a base in R0. The base is
 * 0x40 for the first word and 0x60 for the second, so results range from 0x40 to 0x7F. If both
 * words are zero, R0 becomes 0xFFFFFFFD and nothing is written. FUN_02002F60 sets the bit that a
 * given index maps to.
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
        public static void FUN_02002F08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002F08);
            var ret_lr = ctx.R14 & ~1U;
            // A pending resume at 0x2002F3C skips the search. Execution then goes straight into
            // the bit-clearing loop with R0, R2 and R3 as they are in ctx.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x2002F3C)))
            {
                Cycles += FetchCycles(0x2002F00, 6, false);
                Recomp.NoteBlock(ctx, 0x2002F08);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002F08); }
                Cycles += ReadWordCycles(0x2002F58);
                ctx.R3 = 0x2FFFFB0;
                ctx.R1 = Word(ctx.R3);
                // The leading-zero count gives the bit index counted from bit 31. A count of 32
                // means the word is zero. For example, 0x00100000 gives 11.
                ctx.R2 = uint.LeadingZeroCount(ctx.R1);
                ctx.N = (int)(ctx.R2 - 32) < 0;
                ctx.Z = (ctx.R2 - 32) == 0;
                ctx.C = ctx.R2 >= 32;
                ctx.V = (int)((ctx.R2 ^ 32) & (ctx.R2 ^ (ctx.R2 - 32))) < 0;
                // A nonzero first word sets the base to 0x40 and jumps to the clearing block,
                // keeping R3 at 0x2FFFFB0 and R2 at the count.
                if (!ctx.Z)
                {
                    ctx.R0 = 0x40;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x2002F3C, false);
                }
                else
                {
                    Cycles += FetchCycles(0x2002F20, 6, false);
                    // The first word is empty, so the same test is repeated on the next word at
                    // 0x2FFFFB4.
                    ctx.R3 = ctx.R3 + 4;
                    ctx.R1 = Word(ctx.R3);
                    ctx.R2 = uint.LeadingZeroCount(ctx.R1);
                    ctx.N = (int)(ctx.R2 - 32) < 0;
                    ctx.Z = (ctx.R2 - 32) == 0;
                    ctx.C = ctx.R2 >= 32;
                    ctx.V = (int)((ctx.R2 ^ 32) & (ctx.R2 ^ (ctx.R2 - 32))) < 0;
                    Cycles += ReadWordCycles(0x2002F5C);
                    // 0xFFFFFFFD is -3. It is loaded before the test so that R0 already holds it
                    // on the both-empty path.
                    ctx.R0 = 0xFFFFFFFD;
                    if (ctx.Z)
                    {
                        var tmp = ctx.R14;
                        Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                        // When both words are empty, the function returns -3. A return target that
                        // is exactly 0x2002F3C falls through to the clearing block instead.
                        if ((tmp & ~1U) == ret_lr || (tmp & ~1U) != 0x2002F3C)
                        {
                            if ((tmp & ~1U) != ret_lr)
                            {
                                if (((tmp & ~1U) - 0x2002F0A) < 0x56)
                                {
                                    throw Recomp.JumpError("FUN_02002F08", 0x2002F34, tmp);
                                }
                                var ret_lr2 = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp);
                                Recomp.TailJump(ctx, ret_lr2, ret_lr);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
                            return;
                        }
                    }
                    else
                    {
                        Cycles += FetchCycles(0x2002F20, 1, false);
                        // A set bit in the second word uses the base 0x60. For example, 0x80000000
                        // gives a count of 0 and a result of 0x60.
                        ctx.R0 = 0x60;
                    }
                }
            }
            while (true)
            {
                // Loop body: adds the count to the base, builds the mask 0x80000000 >> count, and
                // clears that bit in the word at R3. With a first word of 0x00100000, R0 becomes
                // 0x4B, the mask is 0x00100000, and the word becomes 0.
                Cycles += 1U + FetchCycles(0x2002F20, 1, false) + FetchCycles(0x2002F40, 6, false);
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R1 = 0x80000000;
                ctx.R1 = LSR(ctx.R1, ctx.R2 & 255);
                // R2 is reused here: after the index is consumed by the shift, it receives the
                // stored word.
                ctx.R2 = Word(ctx.R3);
                ctx.R2 = ctx.R2 & (~ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R2);
                {
                    var tmp = ctx.R14;
                    Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                    if ((tmp & ~1U) != ret_lr)
                    {
                        // A return target equal to the loop entry repeats the clearing block. This
                        // is how a jump back to 0x2002F3C is followed without leaving the
                        // function.
                        if ((tmp & ~1U) == 0x2002F3C) { continue; }
                        if (((tmp & ~1U) - 0x2002F0A) < 0x56)
                        {
                            throw Recomp.JumpError("FUN_02002F08", 0x2002F54, tmp);
                        }
                        var ret_lr2 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp);
                        Recomp.TailJump(ctx, ret_lr2, ret_lr);
                    }
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
