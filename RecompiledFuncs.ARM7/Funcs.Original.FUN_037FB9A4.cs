/*
 * Runs the ARM7 routine at 0x037FB9A4, which picks one handler from a word table using the lowest
 * bit set in the AND of the words at 0x04000210 and 0x04000214. It pushes R14 and returns through
 * the popped word if the word at 0x04000208 is zero or the AND is zero. Otherwise it writes that
 * single bit back to 0x04000214, loads a handler from 0x0380520C plus four times the bit index,
 * sets R14 to 0x037FB9F8 and jumps. A pending resume at 0x037FB9D0 skips straight into the
 * bit-scan loop, so R0–R3 and R12 must then already hold loop state.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FB9A4(RecompContext ctx)
        {
            uint tval;
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FB9A4);
            var old = ctx.R14 & ~1u;

            // HasPendingResume is tested first, so TakePendingResume is only called when a resume
            // exists. Taking one for 0x037FB9D0 bypasses the prologue and its cycle charge.
            var inLoop = LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB9D0);
            if (!inLoop)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB9A4);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB9A4);

                // Push of R14 with pre-decrement. On the handler path this word stays on the
                // stack, and FUN_037FB9F8 later pops a word from R13 as its exit target.
                NTRModern.ARM7.Memory.Write32(ctx.R13 - 4, ctx.R14);
                ctx.R13 = ctx.R13 - 4;

                ctx.R12 = 0x04000000;
                ctx.R12 = ctx.R12 + 0x210;
                // R12 ends as 0x04000210, and R1 is read 8 bytes below it, at 0x04000208.
                ctx.R1 = LibRecomp.ARM7.Loads.Word((ctx.R12 - 8));
                {
                    uint ra_ = ctx.R1;
                    uint sb_ = 0;
                    uint result = ra_ - sb_;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = ra_ >= sb_;
                    ctx.V = (((ra_ ^ sb_) & (ra_ ^ result)) >> 31) != 0;
                }
                // A zero word at 0x04000208 means there is nothing to dispatch, so the pushed word
                // is popped as the return target.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    tval = NTRModern.ARM7.Memory.Read32((ctx.R13));
                    ctx.R13 = (ctx.R13) + 4;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tval, false);
                    // A target equal to the masked caller return address is a plain return, and
                    // the method just falls through to the CPSR update.
                    if ((tval & ~1u) != old)
                    {
                        inLoop = (tval & ~1u) == 0x037FB9D0;
                        if (!inLoop)
                        {
                            // Unsigned range test. Subtracting 0x037FB9A6 wraps lower addresses to
                            // large values, so only targets from 0x037FB9A6 up to 0x037FBB1F
                            // (0x037FB9A6 + 378 = 0x037FBB20) throw. Those targets fall inside
                            // this routine's range but are not the loop head.
                            if ((tval & ~1u) - 0x037FB9A6 < 378)
                                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB9A4", 0x037FB9B8, tval);
                            var ra = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, tval);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
                        }
                    }
                    if (!inLoop)
                    {
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tval & 1u) << 5, 0xFF);
                        return;
                    }
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    // Reads adjacent words at 0x04000210 and 0x04000214. The SequentialSaving
                    // amount for the two-word burst is then subtracted from the 8-cycle charge.
                    ctx.R1 = NTRModern.ARM7.Memory.Read32(ctx.R12);
                    ctx.R2 = NTRModern.ARM7.Memory.Read32((ctx.R12 + 4));
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving((ctx.R12), 2);
                    // Only bits set in both words are candidates, and their AND drives the scan
                    // below.
                    uint r1R2 = ctx.R1 & ctx.R2;
                    ctx.N = (int)r1R2 < 0;
                    ctx.Z = r1R2 == 0;
                    ctx.R1 = r1R2;
                    if (ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 2;
                        tval = NTRModern.ARM7.Memory.Read32((ctx.R13));
                        ctx.R13 = (ctx.R13) + 4;
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tval, false);
                        if ((tval & ~1u) != old)
                        {
                            inLoop = (tval & ~1u) == 0x037FB9D0;
                            if (!inLoop)
                            {
                                if ((tval & ~1u) - 0x037FB9A6 < 378)
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB9A4", 0x037FB9C4, tval);
                                var ra = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tval);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
                            }
                        }
                        if (!inLoop)
                        {
                            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tval & 1u) << 5, 0xFF);
                            return;
                        }
                    }
                    else
                    {
                        // Loop seed: R3 = 1 is the probe bit and R0 = 0 is the bit index.
                        NTRModern.ARM7.Scheduler.Cycles += 4;
                        ctx.R3 = 1;
                        ctx.R0 = 0;
                    }
                }
            }
            do
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB9D0);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB9D0);

                // Tests bit R0 of R1 by shifting R3 (1) left by R0. For example, R1 = 0x8 fails
                // for R0 = 0, 1 and 2 and matches at R0 = 3 with R2 = 0x8. When entered from
                // above, R1 is non-zero, so a match comes before R0 reaches 32.
                uint r1R0 = ctx.R1 & Shifter.LSL(ctx.R3, ctx.R0 & 0xFF);
                ctx.N = (int)r1R0 < 0;
                ctx.Z = r1R0 == 0;
                ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R0 & 0xFF, ctx.C);
                ctx.R2 = r1R0;
                if (ctx.Z)
                {
                    // On no match, the index advances and the loop block runs again with a 4-cycle
                    // charge.
                    ctx.R0 = ctx.R0 + 1;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 20;
                    // Only the matched bit is written back to 0x04000214.
                    NTRModern.ARM7.Memory.Write32(ctx.R12 + 4, ctx.R2);
                    ctx.R1 = 0x0380520C;
                    // Handler table lookup. With R0 = 3 it reads the word at 0x0380520C + 12 =
                    // 0x03805218.
                    ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R1 + (ctx.R0 << 2)));
                    // A handler that returns through R14 continues at 0x037FB9F8, the entry of
                    // FUN_037FB9F8.
                    ctx.R14 = 0x037FB9F8;
                    tval = ctx.R0;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tval, (tval & 1) != 0);
                    if ((tval & ~1u) != old)
                    {
                        // A handler address equal to the loop head re-enters the scan in place
                        // instead of dispatching.
                        if ((tval & ~1u) == 0x037FB9D0)
                            continue;
                        if ((tval & ~1u) - 0x037FB9A6 < 378)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB9A4", 0x037FB9EC, tval);
                        var ra = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, tval);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
                    }
                    break;
                }
            }
            while (true);
            // The Thumb bit comes from bit 0 of whichever target was taken, so a table entry with
            // bit 0 set selects Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tval & 1u) << 5, 0xFF);
        }
    }
}
