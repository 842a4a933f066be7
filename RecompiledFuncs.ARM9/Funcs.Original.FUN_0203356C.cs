/*
 * Reads the halfword at offset 36 of the structure R0 points to and returns 0 or 1 in R0, decided
 * by bits 3, 2 and 0. It returns 1 when bit 3 or bit 2 is set, and also when all three bits are
 * clear. It returns 0 only when bits 3 and 2 are clear and bit 0 is set. Each path adds its fetch
 * and jump cycles to the scheduler, and both exits share one return check: a normal return when
 * R14 still matches the entry value, otherwise a jump to an internal block, an error, or an
 * indirect jump.
 */
#pragma warning disable CA2101
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // sub_203356C
            public static void FUN_0203356C(RecompContext ctx)
            {
                NoteEntry(0x203356Cu);
                // Return target recorded at entry with bit 0 cleared; both exits compare R14
                // against it to tell a normal return from a redirected one.
                uint returnAddress = ctx.R14 & ~1u;
                // A pending resume restarts execution at one of the two result blocks instead of
                // the top, skipping the bit tests.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x2033584u)) goto label_2033584;
                    if (TakePendingResume(0x2033588u)) goto label_2033588;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033560u, 0x5, true);
                NoteBlock(ctx, 0x203356Cu);
                // Scheduled events are serviced once the accumulated cycles reach the next event
                // time, before the halfword is read.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x203356Cu);
                }
                ctx.R1 = Loads.Halfword(ctx.R0 + 36u);
                // Shifting left 28 and then right 31 isolates bit 3, so 0x0008 gives 1 and 0x0007
                // gives 0.
                ctx.R0 = ctx.R1 << 28;
                ctx.R0 = ctx.R0 >> 31;
                {
                    uint tmp = ctx.R0;
                    uint a = tmp - 1u;
                    // These flags match a compare with 1, so Z is set exactly when the isolated
                    // bit is 1.
                    ctx.Z = a == 0u;
                    ctx.C = tmp >= 1u;
                    ctx.V = (((tmp ^ 1u) & (tmp ^ a)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2033584u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2033560u, 0x4, true);
                    // Same extraction for bit 2, reached only when bit 3 is clear.
                    ctx.R0 = ctx.R1 << 29;
                    ctx.R0 = ctx.R0 >> 31;
                    {
                        uint tmp = ctx.R0;
                        uint a = tmp - 1u;
                        ctx.Z = a == 0u;
                        ctx.C = tmp >= 1u;
                        ctx.V = (((tmp ^ 1u) & (tmp ^ a)) >> 31) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2033584u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2033560u, 0x1, true) +
                                            CPUTiming.FetchCycles(0x2033580u, 0x2, true);
                        // Moves bit 0 to the top so the right shift by 31 brings it back. C takes
                        // bit 30, the last bit shifted out, which is always 0 here.
                        ctx.R0 = ctx.R1 << 31;
                        {
                            uint a = ctx.R0 >> 31;
                            ctx.Z = a == 0u;
                            ctx.C = (ctx.R0 & (1u << 30)) != 0;
                            ctx.R0 = a;
                        }
                        // With bits 3 and 2 clear, a set bit 0 selects the return-0 block and a
                        // clear bit 0 falls through to return 1. For example, 0x0001 returns 0 and
                        // 0x0000 returns 1.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2033588u, true);
                            goto label_2033588;
                        }
                    }
                }
                label_2033584:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033580u, 0x2, true);
                {
                    uint result = 0x1u;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    uint lr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1u) != 0u);
                    if ((lr & ~1u) != returnAddress)
                    {
                        // A changed R14 that names one of the two result blocks jumps straight to
                        // that block.
                        switch (lr & ~1u)
                        {
                            case 0x2033584u:
                                goto label_2033584;
                            case 0x2033588u:
                                goto label_2033588;
                        }
                        // The unsigned subtraction makes this true only for 0x203356E through
                        // 0x203358B, so any other target inside this function's span throws a jump
                        // error.
                        if (((lr & ~1u) - 0x203356Eu) < 30u)
                        {
                            throw Recomp.JumpError("FUN_0203356C", 0x2033586u, lr);
                        }

                        uint savedReturn = ctx.R14;
                        // Targets outside the function run through IndirectJump, and TailJump then
                        // settles the return against the address saved at entry.
                        IndirectJump(ctx, lr);
                        TailJump(ctx, savedReturn, returnAddress);
                    }
                    // CPSR bit 5, the Thumb state bit, is taken from bit 0 of R14, as a
                    // branch-exchange return selects ARM or Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                }
                return;
                label_2033588:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2033580u, 0x2, true);
                    {
                        uint result = 0x0u;
                        ctx.N = ((int)result) < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    {
                        uint lr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1u) != 0u);
                        if ((lr & ~1u) != returnAddress)
                        {
                            switch (lr & ~1u)
                            {
                                case 0x2033584u:
                                    goto label_2033584;
                                case 0x2033588u:
                                    // Targeting this same block repeats the loop, which recomputes
                                    // the 0 result and checks R14 again.
                                    continue;
                            }
                            if (((lr & ~1u) - 0x203356Eu) < 30u)
                            {
                                throw Recomp.JumpError("FUN_0203356C", 0x203358Au, lr);
                            }

                            uint savedReturn = ctx.R14;
                            IndirectJump(ctx, lr);
                            TailJump(ctx, savedReturn, returnAddress);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                } while (true);
            }
        }
    }
}
#pragma warning restore CA2101
