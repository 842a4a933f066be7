/*
 * Epilogue that drops 0x44 bytes of stack frame and restores R4–R11 and R14 from the next nine
 * words. It then returns through R14, setting the Thumb state from bit 0 of the return address.
 */
using LibRecomp;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E2934(RecompContext ctx)
        {
            const uint RA = 0x027E2934;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 0x027E2934);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2934);
            }
            ctx.R13 = ctx.R13 + 0x44U;
            var _Rs1 = ctx.R13;
            {
                var _Rs0 = _Rs1;
                ctx.R4 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R5 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R6 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R7 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R8 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R9 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R10 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R11 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R14 = Memory.Read32(_Rs0);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_Rs1, 9);
            // Nine words of 4 bytes make 0x24, so the stack pointer moves up 0x44 + 0x24 = 0x68
            // bytes in total.
            ctx.R13 = _Rs1 + 0x24U;
            var _Rto = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_Rto, (_Rto & 1) != 0);
            // CF holds the caller's return address with bit 0 cleared; a restored R14 that matches
            // it is an ordinary return and skips the jump dispatch.
            if ((_Rto & ~1) != CF)
            {
                // The unsigned subtraction wraps for addresses below 0x027E2936, so only targets
                // from 0x027E2936 through 0x027E293F, inside this routine, raise a jump error.
                if ((_Rto & ~1u) - 0x027E2936u < 10u)
                {
                    throw Recomp.JumpError("FUN_027E2934", 0x027E293CU, _Rto);
                }
                var _Rnpc = ctx.R14;
                Recomp.IndirectJump(ctx, _Rto);
                Recomp.TailJump(ctx, _Rnpc, CF);
            }
            // Bit 5 of CPSR is the ARM Thumb bit; copying bit 0 of R14 into it means an odd return
            // address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
