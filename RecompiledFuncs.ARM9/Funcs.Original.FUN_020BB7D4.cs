/*
 * Saves R4 and LR, keeps the incoming R0 in R4, and passes that value first to FUN_020B6C74 and
 * then to FUN_0205799C. The same value is returned in R0. The second call and the return both read
 * it from R4, not from whatever R0 the first callee left. Each call has its own resume point, so a
 * pending resume continues after whichever call was interrupted.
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
        public static void FUN_020BB7D4(RecompContext ctx)
        {
            NoteEntry(0x020BB7D4);
            uint returnAddr = ctx.R14 & ~1u;
            // Only the two post-call addresses are resume targets. Either one assumes the frame
            // pushed on the first pass is still on the guest stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BB7DC)) goto resume_020BB7DC;
                if (TakePendingResume(0x020BB7E2)) goto resume_020BB7E2;
            }
            Cycles += FetchCycles(0x020BB7C0, 4, true);
            NoteBlock(ctx, 0x020BB7D4);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020BB7D4);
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
            ctx.R4 = argValue;
            // R0 still holds the argument here, since the preceding move only copied it into R4.
            Cycles += JumpCycles(0x020B6C74, true); // bl FUN_020b6c74
            ctx.R14 = 0x020BB7DD;
            PushActiveCall(0x020BB7DC);
            Funcs.FUN_020B6C74(ctx);
            PopActiveCall();
            // When unwinding and this point is not the resume target, the method returns before
            // making the second call.
            if (IsUnwinding && !TryResumeAt(0x020BB7DC))
                return;
            resume_020BB7DC:
            Cycles += FetchCycles(0x020BB7C0, 2, true) + FetchCycles(0x020BB7E0, 1, true);
            // mov r0, r4
            uint callSrc = ctx.R4;
            uint callImm = 0x0;
            uint callValue = callSrc + callImm;
            ctx.N = (int)(callValue) < 0;
            ctx.Z = callValue == 0;
            ctx.C = callValue < callSrc;
            ctx.V = (int)((callSrc ^ callValue) & (callImm ^ callValue)) < 0;
            ctx.R0 = callValue;
            // bl FUN_0205799c
            Cycles += JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020BB7E3;
            PushActiveCall(0x020BB7E2);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB7E2))
                return;
            resume_020BB7E2:
            Cycles += 1 + FetchCycles(0x020BB7E0, 2, true);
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
            // A popped PC other than the return address throws JumpError when it falls between
            // 0x020BB7D6 and 0x020BB7E4, both ends included. Otherwise it is dispatched through
            // IndirectJump followed by TailJump toward returnAddr.
            if ((popPc & ~1u) != returnAddr)
            {
                if ((popPc & ~1u) >= 0x020BB7D6 && (popPc & ~1u) <= 0x020BB7E4)
                {
                    throw JumpError("FUN_020BB7D4", 0x020BB7E4, popPc);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, popPc);
                TailJump(ctx, savedLr, returnAddr);
            }
            // Sets the T bit from bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (popPc & 1u) << 5), 0xFF);
        }
    }
}
