/*
 * Sets bit 0 of the word at R0+4 and copies the word R1 points to into R0+256, working on the
 * shared CPU context, memory and scheduler. Fetch cycles are charged and due events are serviced
 * before any memory access, and the exit returns through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206279C(RecompContext ctx)
        {
            Recomp.NoteEntry(33957788);
            // The entry return address without its Thumb bit, used at exit to detect a changed
            // R14.
            uint mmrrWatchJumpStart = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(33957760U, 2, thumb: true) + CPUTiming.FetchCycles(33957792U, 8, thumb: true);
            Recomp.NoteBlock(ctx, 33957788);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33957788);
            }

            ctx.R3 = Loads.Word(ctx.R0 + 4U);

            ctx.R2 = 1U;

            // Clearing and then setting bit 0 leaves it set and keeps the other bits, so 0x10
            // becomes 0x11.
            ctx.R3 = ctx.R3 & ~ctx.R2;

            ctx.R2 = 1U;

            ctx.R3 = ctx.R3 | ctx.R2;

            ctx.R1 = Loads.Word(ctx.R1);

            Memory.Write32(ctx.R0 + 4U, ctx.R3);

            {
                uint _left = ctx.R2;
                uint _right = 255U;
                // 1 + 255 = 256, with the flags set as for an ARM add, so the store targets
                // R0+256.
                uint _result = _left + _right;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _left;
                ctx.V = (int)((_left ^ _result) & (_right ^ _result)) < 0;
                ctx.R2 = _result;
            }

            Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);

            uint _jumpTarget0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget0, (_jumpTarget0 & 1U) != 0);
            if ((_jumpTarget0 & ~1U) != mmrrWatchJumpStart)
            {
                if ((_jumpTarget0 & ~1U) >= 33957790U && (_jumpTarget0 & ~1U) < 33957808U)
                    throw Recomp.JumpError("FUN_0206279C", 33957806U, _jumpTarget0);
                uint _jumpLR0 = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget0);
                Recomp.TailJump(ctx, _jumpLR0, mmrrWatchJumpStart);
            }
            // Bit 0 of R14 decides whether CPSR bit 5 (Thumb) is set for the code returned to.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

    }
}
