/*
 * Emulates a Thumb routine that scans halfwords starting at the address in R0. It returns 0 in R0
 * if every halfword before the first zero halfword equals 0x3000, and 1 as soon as one differs.
 * The switch runs one emulated basic block per case, and each case sets the next block's address
 * in `block`. The entry block saves R4 and the return address on the emulated stack. The exit
 * block restores them and then dispatches on the popped return address. Each block adds its
 * instruction-fetch cost to Scheduler.Cycles and may service due events.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02041518(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02041518);
            // Caller's return address with the Thumb bit cleared; a popped return address equal to
            // this ends the loop as a normal return.
            var _execRet_0 = ctx.R14 & ~1u;
            var block = 0x02041518u;
            // When execution resumes mid-function, start at the first of the four inner block
            // addresses that TakePendingResume accepts, instead of the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02041524))
                {
                    block = 0x02041524;
                }
                else if (Recomp.TakePendingResume(0x0204152A))
                {
                    block = 0x0204152A;
                }
                else if (Recomp.TakePendingResume(0x0204152C))
                {
                    block = 0x0204152C;
                }
                else if (Recomp.TakePendingResume(0x02041536))
                {
                    block = 0x02041536;
                }
            }
            var running = true;
            while (running)
            {
                switch (block)
                {
                    case 0x02041518:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02041500, 4, thumb: true)
                                      + CPUTiming.FetchCycles(0x02041520, 2, thumb: true);
                        Recomp.NoteBlock(ctx, 0x02041518);
                        // Events are serviced only once the cycle count reaches NextEvent, and the
                        // block address is passed so they can be attributed to it.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02041518);
                        var r13_400 = ctx.R13;
                        // Push of R4 and R14: R4 goes at the lower address and R14 4 bytes above,
                        // the layout the exit block pops in.
                        var r13_8 = r13_400 - 8u;
                        Memory.Write32(r13_8, ctx.R4);
                        Memory.Write32(r13_8 + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8, 2, true);
                        ctx.R13 = r13_400 - 8u;
                        // R1 becomes 3 << 12 = 0x3000, the value each halfword is compared with;
                        // R3 is the result flag starting at 0, and R2 holds the 1 it is set to.
                        ctx.R1 = 3u;
                        ctx.R3 = 0u;
                        ctx.R2 = 1u;
                        ctx.R1 <<= 12;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204152C, thumb: true);
                        block = 0x0204152C;
                        break;
                    }
                    case 0x02041524:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 2, thumb: true);
                        Recomp.NoteBlock(ctx, 0x02041524);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02041524);
                        // A halfword equal to 0x3000 sets Z and skips the move; any other
                        // halfword, e.g. 0x3001, copies R2 into R3, so R3 becomes 1.
                        var r0_id2 = ctx.R4 - ctx.R1;
                        ctx.Z = unchecked(r0_id2 == 0U);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204152A, thumb: true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 1, thumb: true);
                            ctx.R3 = ctx.R2;
                        }
                        block = 0x0204152A;
                        break;
                    }
                    case 0x0204152A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 1, thumb: true);
                        // R0 advances one halfword even after a mismatch, but R0 is overwritten by
                        // the result before returning.
                        ctx.R0 += 2;
                        block = 0x0204152C;
                        break;
                    }
                    case 0x0204152C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 2, thumb: true);
                        var r0_id4 = ctx.R3;
                        // A nonzero R3 means a mismatch was already found, so the scan stops and
                        // goes to the exit block.
                        ctx.Z = unchecked(r0_id4 == 0U);
                        block = 0x02041536;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041536, thumb: true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 3, thumb: true);
                            // A zero halfword ends the scan with R3 still 0. For the input 0x3000,
                            // 0x3000, 0x0000 the result is 0, and for 0x3000, 0x1234 it is 1.
                            ctx.R4 = Loads.Halfword(ctx.R0);
                            var r0_id5 = ctx.R4;
                            ctx.Z = unchecked(r0_id5 == 0U);
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041524, thumb: true);
                                block = 0x02041524;
                            }
                        }
                        break;
                    }
                    case 0x02041536:
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02041520, 2, thumb: true);
                        var r0_id7 = ctx.R3;
                        var r1_id1 = 0u;
                        // The result R3 + 0 goes to R0, and N, Z, C and V are set from that
                        // addition.
                        var r0_adc = r0_id7 + r1_id1;
                        ctx.N = (int)r0_adc < 0;
                        ctx.Z = unchecked(r0_adc == 0U);
                        ctx.C = r0_adc < r0_id7;
                        ctx.V = ((int)((r0_id7 ^ r0_adc) & (r1_id1 ^ r0_adc))) < 0;
                        ctx.R0 = r0_adc;
                        var r13_id1 = ctx.R13;
                        var r4_id2 = r13_id1;
                        // Pops the saved R4 and return address from where the entry block stored
                        // them, then releases the 8 bytes.
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(r4_id2);
                        var r14_id2 = NTRModern.ARM9.Memory.Read32(r4_id2 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r4_id2, 2, false);
                        ctx.R13 = r13_id1 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(r14_id2, (r14_id2 & 1u) != 0u);
                        var target = r14_id2 & ~1u;
                        if (target == _execRet_0)
                        {
                            running = false;
                            break;
                        }
                        // A return into one of this function's own blocks keeps running inside
                        // this loop.
                        if (target == 0x02041524 || target == 0x0204152A || target == 0x0204152C || target == 0x02041536)
                        {
                            block = target;
                            break;
                        }
                        // Unsigned wraparound lets one compare cover 0x0204151A through
                        // 0x02041539. Any other address in that range is not a block start, so it
                        // raises an error.
                        if (target - 0x0204151A < 32u)
                        {
                            throw Recomp.JumpError("FUN_02041518", 0x02041538, r14_id2);
                        }
                        var r14_id3 = ctx.R14;
                        // Any other target is run through IndirectJump, then TailJump continues
                        // from the R14 saved just before.
                        Recomp.IndirectJump(ctx, r14_id2);
                        Recomp.TailJump(ctx, r14_id3, _execRet_0);
                        running = false;
                        break;
                    }
                }
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of R14; the other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
