/*
 * Emulates an ARM9 routine that saves R4 and the link register on the emulated stack, keeps its R0
 * argument in R4 across a call to FUN_02029EF0, and returns that argument in R0. Cycle costs are
 * added to Scheduler.Cycles as each block runs, and scheduler events are handled at entry once the
 * count reaches Scheduler.NextEvent. A pending resume keyed to 0x0202AD14 skips the prologue and
 * the call and continues at the epilogue.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AD0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202AD0C);
            // Bit 0 is cleared so the caller's link can be compared with the popped return address
            // whatever its Thumb bit.
            uint linkTarget = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202AD14))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD00, 4, true);

            Recomp.NoteBlock(ctx, 0x0202AD0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202AD0C);
            uint _base1 = ctx.R13;
            uint _addr2 = _base1 - 8;
            Memory.Write32(_addr2, ctx.R4);
            Memory.Write32(_addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, true);
            ctx.R13 = _base1 - 8;
            uint _op5 = ctx.R0;
            uint _op6 = 0u;
            // Adding zero copies R0 into R4 and sets N and Z from it, while C and V end up false
            // because a sum with 0 can neither carry nor overflow.
            uint _sum7 = _op5 + _op6;
            ctx.N = (int)_sum7 < 0;
            ctx.Z = _sum7 == 0;
            ctx.C = _sum7 < _op5;
            ctx.V = (int)((_op5 ^ _sum7) & (_op6 ^ _sum7)) < 0;
            ctx.R4 = _sum7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029EF0, true);
            // Bit 0 is set so the callee returns in Thumb state; the even address 0x0202AD14 is
            // the key for active-call tracking and for resuming.
            ctx.R14 = 0x0202AD15;
            Recomp.PushActiveCall(0x0202AD14);
            FUN_02029EF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD14)) return;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AD00, 2, true);
            uint _op17 = ctx.R4;
            uint _op18 = 0u;
            uint _sum19 = _op17 + _op18;
            ctx.N = (int)_sum19 < 0;
            ctx.Z = _sum19 == 0;
            ctx.C = _sum19 < _op17;
            ctx.V = (int)((_op17 ^ _sum19) & (_op18 ^ _sum19)) < 0;
            ctx.R0 = _sum19;
            uint _base10 = ctx.R13;
            uint _addr11 = _base10;
            ctx.R4 = Memory.Read32(_addr11);
            uint _pcLoad12 = Memory.Read32(_addr11 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr11, 2, false);
            ctx.R13 = _base10 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pcLoad12, (_pcLoad12 & 1u) != 0);
            if ((_pcLoad12 & ~1u) != linkTarget)
            {
            // The unsigned subtraction makes the range test one compare: a target of 0x0202AD14
            // gives 6, below 10, and throws, while any address below 0x0202AD0E wraps to a huge
            // value and goes on to the tail jump.
            if ((_pcLoad12 & ~1u) - 0x0202AD0Eu < 10)
                throw Recomp.JumpError("FUN_0202AD0C", 0x0202AD16u, _pcLoad12);
            uint _tailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _pcLoad12);
            Recomp.TailJump(ctx, _tailLink, linkTarget);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((_pcLoad12 & 1u) << 5)), 0xFF);
        }
    }
}
