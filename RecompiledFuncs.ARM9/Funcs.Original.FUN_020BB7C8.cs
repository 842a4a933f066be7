/*
 * Saves R4 and LR on the guest stack, calls FUN_020B6C74 with the incoming R0 still in place, and
 * returns that same incoming value in R0. The single resume point after the call lets a pending
 * resume jump straight to the epilogue. That path relies on the stack frame and R4 left by the
 * earlier pass.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BB7C8(RecompContext ctx)
        {
            NoteEntry(0x020BB7C8);
            uint returnAddr = ctx.R14 & ~1u;
            // The prologue and call run unless a resume for 0x020BB7D0 is pending, and
            // TakePendingResume is only evaluated when HasPendingResume is true.
            if (!HasPendingResume || !TakePendingResume(0x020BB7D0))
            {
                Cycles += FetchCycles(0x020BB7C0, 4, true);
                NoteBlock(ctx, 0x020BB7C8);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x020BB7C8);
                uint oldSp = ctx.R13;
                // push {r4, r14}
                uint pushAddr = oldSp - 0x8;
                Memory.Write32(pushAddr, ctx.R4);
                Memory.Write32(pushAddr + 0x4, ctx.R14);
                Cycles -= SequentialSaving(pushAddr, 2, true);
                ctx.R13 = oldSp - 0x8;
                // mov r4, r0
                uint argSrc = ctx.R0;
                uint argImm = 0x0;
                uint argValue = argSrc + argImm;
                ctx.N = (int)(argValue) < 0;
                ctx.Z = argValue == 0;
                ctx.C = argValue < argSrc;
                ctx.V = (int)((argSrc ^ argValue) & (argImm ^ argValue)) < 0;
                // The move is modelled as an add of zero, so C and V always end false. R0 itself
                // is left unchanged as the callee's argument.
                ctx.R4 = argValue;
                Cycles += JumpCycles(0x020B6C74, true); // bl FUN_020b6c74
                ctx.R14 = 0x020BB7D1;
                PushActiveCall(0x020BB7D0);
                Funcs.FUN_020B6C74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BB7D0))
                    return;
            }
            // Both paths reach this point, and in either case R4 must hold the argument saved
            // before the call so it can be returned in R0.
            Cycles += 1 + FetchCycles(0x020BB7C0, 2, true);
            // mov r0, r4
            uint resultSrc = ctx.R4;
            uint resultImm = 0x0;
            uint resultValue = resultSrc + resultImm;
            ctx.N = (int)(resultValue) < 0;
            ctx.Z = resultValue == 0;
            ctx.C = resultValue < resultSrc;
            ctx.V = (int)((resultSrc ^ resultValue) & (resultImm ^ resultValue)) < 0;
            ctx.R0 = resultValue;
            // pop {r4, pc}
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            uint popPc = Memory.Read32(popAddr + 0x4);
            Cycles -= SequentialSaving(popAddr, 2, false);
            ctx.R13 = popSp + 0x8;
            Cycles += JumpCycles(popPc, popPc % 2 != 0);
            // This routine has no internal branch targets. Any other popped PC from 0x020BB7CA up
            // to but excluding 0x020BB7D4 throws JumpError, and every other address goes through
            // IndirectJump and TailJump.
            if ((popPc & ~1u) != returnAddr)
            {
                if ((popPc & ~1u) >= 0x020BB7CA && (popPc & ~1u) < 0x020BB7D4)
                {
                    throw JumpError("FUN_020BB7C8", 0x020BB7D2, popPc);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, popPc);
                TailJump(ctx, savedLr, returnAddr);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (popPc & 1u) << 5), 0xFF);
        }
    }
}
