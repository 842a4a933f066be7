/*
 * Runs two routines in order on the value in R0 and returns that same value. The incoming R0 is
 * copied to R4 and passed unchanged to FUN_020D8F30. It is then passed again as R0 to FUN_0205799C
 * and finally put back in R0. Only R4 and LR are saved, so R4 is what carries the value across
 * both calls. The TakePendingResume checks map a resume at either call's return address
 * (0x020D9FD0 or 0x020D9FD6) to the label just after it, and the frame and R4 must already be in
 * place when that happens.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9FC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9FC8u);
            uint returnAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D9FD0u))
                    goto l0__label;
                if (Recomp.TakePendingResume(0x020D9FD6u))
                    goto l1__label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9FC0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020D9FC8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D9FC8u);
            }
            {
                uint ret = ctx.R13;
                Memory.Write32(ret - 8u, ctx.R4);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 8u, 2, true);
                ctx.R13 = ret - 8u;
            }
            {
                // Adding zero copies R0 into R4, with N and Z reflecting the value and C and V
                // false; R0 itself is left as received for FUN_020D8F30.
                uint lhs = ctx.R0, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8F30u, true);
            ctx.R14 = 0x020D9FD1u;
            Recomp.PushActiveCall(0x020D9FD0u);
            Funcs.FUN_020D8F30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9FD0u))
                return;
        l0__label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9FC0u, 3, true);
            {
                // R0 is reloaded from R4 rather than taken from FUN_020D8F30's result, so
                // FUN_0205799C gets the original input.
                uint lhs = ctx.R4, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020D9FD7u;
            Recomp.PushActiveCall(0x020D9FD6u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9FD6u))
                return;
        l1__label:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9FC0u, 2, true);
            {
                // Reloading R0 from R4 again makes the routine return its input value, not
                // FUN_0205799C's result.
                uint lhs = ctx.R4, rhs = 0, res = lhs + rhs;
                ctx.N = (res & 0x80000000) != 0u;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                ctx.R0 = res;
            }
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32(addr);
                loadedLr = Memory.Read32(addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                if ((loadedLr & ~1u) != returnAddr)
                {
                    // Popped return addresses inside this routine (0x020D9FCA to 0x020D9FD8) throw
                    // instead of being followed.
                    if ((loadedLr & ~1u) >= 0x020D9FCAu && (loadedLr & ~1u) <= 0x020D9FDAu - 2u)
                        throw Recomp.JumpError("FUN_020D9FC8", 0x020D9FD8u, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            // The popped LR's bit 0 picks ARM or Thumb state for the caller through CPSR bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
