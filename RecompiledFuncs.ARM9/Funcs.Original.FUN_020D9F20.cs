/*
 * Runs the guest routine at 0x020D9F20 on the shared RecompContext registers and emulated Memory.
 * It saves R3, R4 and LR, builds a five-word block of stack arguments below them, moves the
 * incoming R1 to R3 down into R0 to R2 with R3 cleared, and calls FUN_0200A268. It then drops the
 * block, pops the saved words and returns, taking the Thumb state from the popped LR.
 * Scheduler.Cycles is charged as it goes, and Recomp's pending-resume state lets a resumed run
 * skip straight to the code after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D9F20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9F20u);
            uint returnAddr = ctx.R14 & ~1u;
            // A pending resume at 0x020D9F40, the call's return point, skips the prologue and the
            // call, so the frame built below must already be on the stack when the epilogue runs.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9F40u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9F20u, 16, true);
                Recomp.NoteBlock(ctx, 0x020D9F20u);
                // Due scheduler events are handled once the cycle count reaches
                // Scheduler.NextEvent, before this routine writes any memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D9F20u);
                }
                // Example: with SP at 0x1000, R3, R4 and LR go to 0x0FF4, 0x0FF8 and 0x0FFC, SP
                // drops to 0x0FF4 and then 0x0FE0, and the five argument words fill 0x0FE0 to
                // 0x0FF0.
                uint ret = ctx.R13;
                Memory.Write32(ret - 12u, ctx.R3);
                Memory.Write32(ret - 8u, ctx.R4);
                Memory.Write32(ret - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ret - 12u, 3, true);
                ctx.R13 = ret - 12u;
                ctx.R13 = ctx.R13 - 20u;
                ctx.R4 = 0;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                ctx.R0 = 6;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R2;
                {
                    // Adding zero only copies R3 into R2, so C and V come out false; N and Z are
                    // then set from the cleared R3, leaving Z true.
                    uint lhs = ctx.R3, rhs = 0, res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
                    ctx.R2 = res;
                }
                ctx.R3 = 0;
                ctx.N = (ctx.R3 & 0x80000000) != 0u;
                ctx.Z = ctx.R3 == 0u;
                Memory.Write32(ctx.R13 + 16, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
                ctx.R14 = 0x020D9F41u;
                Recomp.PushActiveCall(0x020D9F40u);
                Funcs.FUN_0200A268(ctx);
                Recomp.PopActiveCall();
                // If the callee starts an unwind, the method returns at once unless
                // Recomp.TryResumeAt accepts 0x020D9F40, in which case it carries on into the
                // epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9F40u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9F40u, 2, true);
            ctx.R13 = ctx.R13 + 20u;
            uint loadedLr;
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                loadedLr = Memory.Read32(addr + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, false);
                ctx.R13 = addr + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLr, (loadedLr & 1) != 0);
                // A popped LR other than the caller's return address throws if it points back
                // inside this routine (0x020D9F22 to 0x020D9F42); any other address is taken as an
                // indirect jump followed by TailJump.
                if ((loadedLr & ~1u) != returnAddr)
                {
                    if ((loadedLr & ~1u) >= 0x020D9F22u && (loadedLr & ~1u) <= 0x020D9F44u - 2u)
                        throw Recomp.JumpError("FUN_020D9F20", 0x020D9F42u, loadedLr);
                    uint continueLr = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedLr);
                    Recomp.TailJump(ctx, continueLr, returnAddr);
                }
            }
            // Bit 0 of the popped LR becomes CPSR bit 5, the Thumb flag, so an odd LR resumes in
            // Thumb state and an even one in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLr & 0x1u) << 5), 0xFF);
        }
    }
}
