/*
 * Counts the 16-bit units before the first zero halfword at R0 and returns that count in R0.
 * FUN_02025A54 clears the counter R2 and hands off to static_0_02025A5C, which tests the first
 * halfword. If that halfword is nonzero, FUN_02025A58 loops, incrementing R2 and stepping R0 by 2
 * until it reads a zero. The two later routines rely on R2 already holding the count so far, so
 * their result is only the length when entered through this chain. R1 is left holding the zero
 * read last.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original function address: 0x02025a54
        /// </summary>
        public static void FUN_02025A54(RecompContext ctx)
        {
            NoteEntry(0x02025a54);
            uint staticReturn = ctx.R14 & ~1u;

            Scheduler.Cycles += FetchCycles(0x02025a40, 2, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025a54);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025a54);

            // mov r2, #0x0
            {
                uint val = 0x0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R2 = val;
            }

            // The branch into the shared test is modelled as a direct call, followed by TailJump
            // with the caller's LR and staticReturn.
            Scheduler.Cycles += JumpCycles(0x02025a5c, true);

            // b 0x02025a5c
            var ret = ctx.R14;
            Funcs.static_0_02025A5C(ctx);
            TailJump(ctx, ret, staticReturn);
        }

        /// <summary>
        /// Original function address: 0x02025a58
        /// </summary>
        public static void FUN_02025A58(RecompContext ctx)
        {
            NoteEntry(0x02025a58);
            uint staticReturn = ctx.R14 & ~1u;

        // Loop label: each pass counts the halfword just seen as nonzero, then moves to and reads
        // the next one.
        r02025a58:
            Scheduler.Cycles += FetchCycles(0x02025a40, 4, thumb: true) + FetchCycles(0x02025a60, 1, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025a58);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025a58);

            // add r2, r2, #1
            ctx.R2 = ctx.R2 + 1;

            // add r0, r0, #2
            ctx.R0 = ctx.R0 + 2;

            // ldrh r1, [r0]
            ctx.R1 = Halfword(ctx.R0);

            // cmp r1, #0x0
            ctx.Z = ctx.R1 == 0;

            // bne 0x02025a58
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02025a58, true);
                goto r02025a58;
            }

            Scheduler.Cycles += FetchCycles(0x02025a60, 2, thumb: true);

            // add r0, r2, #0
            {
                // Worked example: for halfwords 'A','B',0 the first test passes, the loop runs
                // twice with R2 becoming 1 then 2, and R0 returns 2.
                uint a_ = ctx.R2;
                uint b = 0x0;
                uint d = a_ + b;
                ctx.N = (int)d < 0;
                ctx.Z = d == 0;
                ctx.C = d < a_;
                ctx.V = (int)((a_ ^ d) & (b ^ d)) < 0;
                ctx.R0 = d;
            }

            // bx lr
            {
                var temp = ctx.R14;
                Scheduler.Cycles += JumpCycles(temp, (temp & 1) != 0);
                if ((temp & ~1u) != staticReturn)
                {
                    // Addresses 0x02025a5a..0x02025a65 count as inside; a redirected LR there
                    // throws instead of jumping.
                    if ((temp & ~1u) - 0x02025a5au < 12u)
                        throw JumpError("FUN_02025A58", 0x02025a64, temp);
                    var ret = ctx.R14;
                    IndirectJump(ctx, temp);
                    TailJump(ctx, ret, staticReturn);
                }
                // Bit 0 of LR becomes CPSR bit 5, the Thumb state flag.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (ctx.R14 & 1) << 5, 255);
            }
        }

        /// <summary>
        /// Original function address: 0x02025a5c
        /// </summary>
        public static void static_0_02025A5C(RecompContext ctx)
        {
            NoteEntry(0x02025a5c);
            uint staticReturn = ctx.R14 & ~1u;

            Scheduler.Cycles += FetchCycles(0x02025a40, 2, thumb: true) + FetchCycles(0x02025a60, 1, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025a5c);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025a5c);

            // ldrh r1, [r0]
            ctx.R1 = Halfword(ctx.R0);

            // cmp r1, #0x0
            {
                // An empty string, whose first halfword is zero, skips the loop and returns R2,
                // which is 0 when entered from FUN_02025A54.
                uint a = ctx.R1;
                uint b = 0x0;
                uint val = a - b;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ val)) < 0;
            }

            // bne 0x02025a58
            if (!ctx.Z)
            {
                // For a nonzero first halfword, enter the counting loop, which returns through LR
                // itself, then return here without running the code below.
                Scheduler.Cycles += JumpCycles(0x02025a58, true);
                var ret = ctx.R14;
                Funcs.FUN_02025A58(ctx);
                TailJump(ctx, ret, staticReturn);
                return;
            }

            Scheduler.Cycles += FetchCycles(0x02025a60, 2, thumb: true);

            // add r0, r2, #0
            {
                uint a_ = ctx.R2;
                uint b = 0x0;
                uint d = a_ + b;
                ctx.N = (int)d < 0;
                ctx.Z = d == 0;
                ctx.C = d < a_;
                ctx.V = (int)((a_ ^ d) & (b ^ d)) < 0;
                ctx.R0 = d;
            }

            // bx lr
            {
                var temp = ctx.R14;
                Scheduler.Cycles += JumpCycles(temp, (temp & 1) != 0);
                if ((temp & ~1u) != staticReturn)
                {
                    // The inside range here is 0x02025a5e..0x02025a65, the tail shared with
                    // FUN_02025A58.
                    if ((temp & ~1u) - 0x02025a5eu < 8u)
                        throw JumpError("static_0_02025A5C", 0x02025a64, temp);
                    var ret = ctx.R14;
                    IndirectJump(ctx, temp);
                    TailJump(ctx, ret, staticReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (ctx.R14 & 1) << 5, 255);
            }
        }
    }

}
