/*
 * Maps a small integer in R0 to a result code in R0 on the emulated ARM context, charging
 * scheduler cycles as it goes. Values 0–5 pick one of four value blocks through an offset byte
 * read from memory, and anything above 5 takes the block that returns 0. Each value block sets R0
 * plus the N and Z flags, then control leaves through R14. Execution can also restart directly at
 * a value block when a pending resume is taken for it.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02064DA0(RecompContext ctx)
        {
            // The four value-block entry addresses, the only legal targets of the computed jump
            // and the only in-function targets the return path may loop back to.
            static bool IsCaseBlock(uint address) =>
                address == 0x02064DB6u || address == 0x02064DBAu || address == 0x02064DBEu || address == 0x02064DC2u;

            Recomp.NoteEntry(0x02064DA0u);
            // Subtracting 1 from uint.MaxValue gives 0xFFFFFFFE, which clears bit 0, so a return
            // address of 0x02001235 is compared as 0x02001234.
            uint returnAddress_2 = ctx.R14 & uint.MaxValue - 1;
            uint block = 0x02064DA0u;
            // The first value block whose resume is taken becomes the start; if none is taken, the
            // entry block runs as usual.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02064DB6u))
                {
                    block = 0x02064DB6u;
                }
                else if (Recomp.TakePendingResume(0x02064DBAu))
                {
                    block = 0x02064DBAu;
                }
                else if (Recomp.TakePendingResume(0x02064DBEu))
                {
                    block = 0x02064DBEu;
                }
                else if (Recomp.TakePendingResume(0x02064DC2u))
                {
                    block = 0x02064DC2u;
                }
            }

            if (block == 0x02064DA0u)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DA0u, 2, true);
                Recomp.NoteBlock(ctx, 0x02064DA0u);
                // Pending scheduler events run before this block's work once the cycle count
                // reaches the next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02064DA0u);
                }

                uint lhs = ctx.R0;
                uint rhs = 5U;
                uint value = unchecked(lhs - rhs);
                ctx.Z = value == 0U;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
                // C set and Z clear means R0 > 5 unsigned: R0 = 7 goes to the block returning 0,
                // while R0 = 5 sets Z and uses the lookup.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02064DC2u, true);
                    block = 0x02064DC2u;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DA0u, 6, true);
                    lhs = ctx.R0;
                    rhs = 0U;
                    uint value_2 = unchecked(lhs + rhs);
                    // With rhs zero, value_2 equals lhs, so V always ends false here.
                    ctx.V = (int)((lhs ^ value_2) & (rhs ^ value_2)) < 0;
                    ctx.R0 = value_2;
                    ctx.R0 = ctx.R0 + 33967530U;
                    // The byte comes from R0 + 0x02064DB0, since 33967530 + 6 is that address.
                    ctx.R0 = Memory.Read8(ctx.R0 + 6U);
                    // The byte lands in bits 16–23, so the shift pair returns it unchanged as
                    // 0–255, and C (bit 15) ends false.
                    ctx.R0 = ctx.R0 << 16;
                    uint value_3 = unchecked((uint)((int)ctx.R0 >> 16));
                    ctx.C = ((ctx.R0 & 0x8000) != 0);
                    ctx.R0 = value_3;
                    // 33967538 is 0x02064DB2; byte 4 gives 0x02064DB6, 8 gives DBA, 12 gives DBE
                    // and 16 gives DC2.
                    uint num6 = 33967538U + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(num6, true);
                    block = num6 & uint.MaxValue - 1;
                    // Any other byte value has no matching block and raises a switch error.
                    if (!IsCaseBlock(block))
                    {
                        throw Recomp.SwitchError("FUN_02064DA0", 0x02064DAEu, num6);
                    }
                }
            }

            while (true)
            {
                uint errorAddress;
                switch (block)
                {
                    case 0x02064DB6u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DA0u, 2, true);
                        uint num8 = 2U;
                        ctx.N = (int)num8 < 0;
                        ctx.Z = num8 == 0;
                        ctx.R0 = num8;
                        errorAddress = 0x02064DB8u;
                        break;
                    case 0x02064DBAu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DA0u, 2, true);
                        uint num9 = 3U;
                        ctx.N = (int)num9 < 0;
                        ctx.Z = num9 == 0;
                        ctx.R0 = num9;
                        errorAddress = 0x02064DBCu;
                        break;
                    case 0x02064DBEu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DA0u, 1, true) + CPUTiming.FetchCycles(0x02064DC0u, 1, true);
                        uint num10 = 1U;
                        ctx.N = (int)num10 < 0;
                        ctx.Z = num10 == 0;
                        ctx.R0 = num10;
                        errorAddress = 0x02064DC0u;
                        break;
                    default:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DC0u, 2, true);
                        uint num11 = 0U;
                        ctx.N = (int)num11 < 0;
                        ctx.Z = num11 == 0;
                        ctx.R0 = num11;
                        errorAddress = 0x02064DC4u;
                        break;
                }

                uint r0_ = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r0_, (r0_ & 1) != 0);
                uint num7 = r0_ & uint.MaxValue - 1;
                // Returning to the caller's own address ends the call; other targets are handled
                // below.
                if (num7 != returnAddress_2)
                {
                    if (IsCaseBlock(num7))
                    {
                        block = num7;
                        continue;
                    }

                    // Targets from 0x02064DA2 through 0x02064DC5 lie inside this routine but are
                    // not block starts, so they are errors.
                    if (unchecked(num7 - 0x02064DA2u) < 0x24)
                    {
                        throw Recomp.JumpError("FUN_02064DA0", errorAddress, r0_);
                    }

                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, r0_);
                    Recomp.TailJump(ctx, returnAddress, returnAddress_2);
                }

                // Bit 5 of CPSR (0x20, the Thumb state bit) is replaced by bit 0 of R14, so a
                // return address with bit 0 set resumes in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1) << 5, 255);
                return;
            }
        }
    }
}
