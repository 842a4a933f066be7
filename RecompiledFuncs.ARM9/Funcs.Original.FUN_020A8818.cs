/*
 * Calls FUN_020A450C with the object pointer from R0. It then stores a fixed word into that
 * object's first word and returns the same pointer in R0. R4 keeps the pointer across the call and
 * is saved with LR in an 8-byte frame on the emulated stack. A pending resume at the call's return
 * point skips the prologue and the call, so execution picks up right after it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A8818(RecompContext ctx)
        {
            NoteEntry(34244632u);
            // Bit 0 only marks Thumb state, so it is cleared here and on the popped address before
            // the two are compared.
            uint returnAddress = ctx.R14 & ~1u;
            if (!(HasPendingResume && TakePendingResume(34244640u)))
            {
                Cycles += FetchCycles(34244608u, 4, thumb: true);
                NoteBlock(ctx, 34244632u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34244632u);

                // Pushes R4 and LR; R4 is then reused to keep the first argument alive across the
                // call.
                ctx.R13 -= 8u;
                Write32(ctx.R13, ctx.R4);
                Write32(ctx.R13 + 4u, ctx.R14);
                Cycles -= SequentialSaving(ctx.R13, 2, true);

                ctx.R4 = ctx.R0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0u;
                ctx.C = false;
                ctx.V = false;

                Cycles += JumpCycles(34227468u, thumb: true);
                // The odd value returns in Thumb state; with bit 0 cleared it is 34244640, the
                // resume point checked above.
                ctx.R14 = 34244641u;
                PushActiveCall(34244640u);
                FUN_020A450C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34244640u)) return;

            }
            Cycles += 1L + FetchCycles(34244640u, 4, thumb: true);
            Cycles += ReadWordCycles(34244648u);
            ctx.R0 = 34643664u;
            // The word loaded from the literal at 34244648 is written to offset 0 of the object.
            Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;

            ctx.R4 = Read32(ctx.R13);
            uint returnTarget = Read32(ctx.R13 + 4);
            Cycles -= SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8u;

            Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Unsigned subtraction makes this one test: targets below the lower bound wrap to
                // huge values and pass through to IndirectJump, while targets inside this
                // function's body raise an error.
                if (((returnTarget & ~1u) - 34244634u) < 18u)
                    throw JumpError(nameof(FUN_020A8818), 34244646u, returnTarget);
                uint rh_ctx_r14 = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, rh_ctx_r14, returnAddress);
            }
            // Bit 0 of the return target sets the CPSR Thumb bit (bit 5) for the caller.
            ctx.WriteCPSR(ctx.CPSR & ~32u | ((returnTarget & 1u) << 5), 255);
        }
    }
}
