/*
 * Runs a short guest Thumb routine on the RecompContext. R0 is treated as a pointer to a
 * structure, and the same pointer is returned in R0. The routine saves R4 and LR on the guest
 * stack and writes a fixed constant into the structure's first word. If the word at offset 0x10 is
 * nonzero, it passes that word to FUN_020BB8A4 and then zeroes it. It then calls FUN_02026178 with
 * a fixed address and FUN_020CF3B4 with the structure pointer. Each call records a resume point,
 * so a pending resume re-enters just after the interrupted call.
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
        public static void FUN_020BB710(RecompContext ctx)
        {
            NoteEntry(0x020BB710);
            uint returnAddr = ctx.R14 & ~1u;
            // Resuming skips the prologue, so the frame and R4 from the earlier pass must still be
            // in place. 0x020BB726 enters at the shared label rather than after a call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BB722)) goto resume_020BB722;
                if (TakePendingResume(0x020BB726)) goto L_020BB726;
                if (TakePendingResume(0x020BB72C)) goto resume_020BB72C;
                if (TakePendingResume(0x020BB732)) goto resume_020BB732;
            }
            Cycles += FetchCycles(0x020BB700, 7, true);
            NoteBlock(ctx, 0x020BB710);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020BB710);
            uint oldSp = ctx.R13;
            // push {r4, r14}
            uint pushAddr = oldSp - 0x8;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 0x4, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 2, true);
            ctx.R13 = oldSp - 0x8;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // Charges the literal-pool read at 0x020BB738, which holds the constant loaded next.
            Cycles += ReadWordCycles(0x020BB738);
            // ldr r0, = 0x210C14C
            ctx.R0 = 0x0210C14C;
            // str r0, [r4, #0x0]
            Memory.Write32(ctx.R4, ctx.R0);
            // ldr r0, [r4, #0x10]
            ctx.R0 = Loads.Word((ctx.R4 + 0x10));
            // cmp r0, #0x0
            uint cmpLhs = ctx.R0;
            uint cmpRhs = 0x0;
            uint cmpResult = cmpLhs - cmpRhs;
            ctx.N = (int)(cmpResult) < 0;
            ctx.Z = cmpResult == 0;
            ctx.C = cmpLhs >= cmpRhs;
            // Subtracting zero makes C always true and V always false, so only Z decides the
            // branch below.
            ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0;
            // beq L_020BB726
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020BB726, true);
                goto L_020BB726;
            }
            Cycles += FetchCycles(0x020BB700, 1, true) + FetchCycles(0x020BB720, 1, true);
            // bl FUN_020bb8a4
            Cycles += JumpCycles(0x020BB8A4, true);
            // Bit 0 set marks the return address as Thumb. The callee receives in R0 the nonzero
            // word read from offset 0x10.
            ctx.R14 = 0x020BB723;
            PushActiveCall(0x020BB722);
            Funcs.FUN_020BB8A4(ctx);
            PopActiveCall();
            // If an unwind is under way and TryResumeAt reports false for this return point, the
            // method returns at once and runs none of its remaining steps.
            if (IsUnwinding && !TryResumeAt(0x020BB722))
                return;
            resume_020BB722:
            Cycles += FetchCycles(0x020BB720, 2, true);
            // mov r0, #0x0
            uint zero = 0x0;
            // Only N and Z change, as for a Thumb immediate move, and C and V keep their current
            // values.
            ctx.N = (int)(zero) < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            // str r0, [r4, #0x10]
            Memory.Write32((ctx.R4 + 0x10), ctx.R0);
            L_020BB726:
            Cycles += FetchCycles(0x020BB720, 3, true);
            Cycles += ReadWordCycles(0x020BB73C);
            // ldr r0, = 0x2195B58
            ctx.R0 = 0x02195B58;
            // bl FUN_02026178
            Cycles += JumpCycles(0x02026178, true);
            ctx.R14 = 0x020BB72D;
            PushActiveCall(0x020BB72C);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB72C))
                return;
            resume_020BB72C:
            Cycles += FetchCycles(0x020BB720, 3, true);
            // mov r0, r4
            uint argSrc = ctx.R4;
            uint argImm = 0x0;
            uint argValue = argSrc + argImm;
            ctx.N = (int)(argValue) < 0;
            ctx.Z = argValue == 0;
            ctx.C = argValue < argSrc;
            // The register move is modelled as an add of zero, so C and V always come out false
            // while N and Z follow the pointer.
            ctx.V = (int)((argSrc ^ argValue) & (argImm ^ argValue)) < 0;
            ctx.R0 = argValue;
            // bl FUN_020cf3b4
            Cycles += JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020BB733;
            PushActiveCall(0x020BB732);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB732))
                return;
            resume_020BB732:
            Cycles += 1 + FetchCycles(0x020BB720, 2, true);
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
            // A popped PC that differs from the caller's return address is followed as a branch.
            // The known label resumes here, other addresses inside the routine raise JumpError,
            // and anything outside goes through IndirectJump and then TailJump toward returnAddr.
            if ((popPc & ~1u) != returnAddr)
            {
                if ((popPc & ~1u) == 0x020BB726)
                {
                    goto L_020BB726;
                }
                if ((popPc & ~1u) >= 0x020BB712 && (popPc & ~1u) < 0x020BB740)
                {
                    throw JumpError("FUN_020BB710", 0x020BB734, popPc);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, popPc);
                TailJump(ctx, savedLr, returnAddr);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the return address
            // 0x020BB723 selects Thumb.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (popPc & 1u) << 5), 0xFF);
        }
    }
}
