/*
 * Emulates an ARM9 routine that saves R3 and the link register, then makes four calls in fixed
 * order: FUN_02002870, FUN_02002880, FUN_020025A4 with R0 = 11, and FUN_020026A0 with R0 = 16. It
 * then restores R3 and returns. Each call is bracketed by PushActiveCall and PopActiveCall and
 * followed by an unwinding check. The point just after each call carries a label, so a pending
 * resume can re-enter there.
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
        public static void FUN_0202AD18(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202AD18);
            uint linkTarget = ctx.R14 & ~1u;
            // The keys are the even return addresses of the four calls, and the first one
            // TakePendingResume accepts picks the label. Re-entry therefore skips the prologue and
            // every call before that point; with no match, execution starts at the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202AD1E)) goto L19;
                if (Recomp.TakePendingResume(0x0202AD22)) goto L55;
                if (Recomp.TakePendingResume(0x0202AD28)) goto L80;
                if (Recomp.TakePendingResume(0x0202AD2E)) goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD00, 3, true);

            Recomp.NoteBlock(ctx, 0x0202AD18);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202AD18);
            uint _base1 = ctx.R13;
            uint _addr2 = _base1 - 8;
            Memory.Write32(_addr2, ctx.R3);
            Memory.Write32(_addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, true);
            ctx.R13 = _base1 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002870, true);
            ctx.R14 = 0x0202AD1F;
            Recomp.PushActiveCall(0x0202AD1E);
            FUN_02002870(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if this return point does not accept the resume, the method returns
            // at once without popping its frame, so unwinding carries on in the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD1E)) return;

            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD00, 1, true) + CPUTiming.FetchCycles(0x0202AD20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002880, true);
            ctx.R14 = 0x0202AD23;
            Recomp.PushActiveCall(0x0202AD22);
            FUN_02002880(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD22)) return;

            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD20, 3, true);
            uint _i31 = 11u;
            // Loading a constant updates only N and Z; C and V keep whatever the previous call
            // left in them.
            ctx.N = (int)_i31 < 0;
            ctx.Z = _i31 == 0;
            ctx.R0 = _i31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020025A4, true);
            ctx.R14 = 0x0202AD29;
            Recomp.PushActiveCall(0x0202AD28);
            FUN_020025A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD28)) return;

            L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD20, 3, true);
            uint _i43 = 16u;
            ctx.N = (int)_i43 < 0;
            ctx.Z = _i43 == 0;
            ctx.R0 = _i43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020026A0, true);
            ctx.R14 = 0x0202AD2F;
            Recomp.PushActiveCall(0x0202AD2E);
            FUN_020026A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD2E)) return;

            L94:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AD20, 1, true);
            uint _base53 = ctx.R13;
            uint _addr54 = _base53;
            ctx.R3 = Memory.Read32(_addr54);
            uint _pcLoad55 = Memory.Read32(_addr54 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr54, 2, false);
            ctx.R13 = _base53 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pcLoad55, (_pcLoad55 & 1u) != 0);
            if ((_pcLoad55 & ~1u) != linkTarget)
            {
            // A popped address other than the caller's link is treated as a tail jump unless it
            // falls in 0x0202AD1A..0x0202AD2F. For example, 0x0202AD1F masks to 0x0202AD1E, gives
            // 4, which is below 22, and throws JumpError.
            if ((_pcLoad55 & ~1u) - 0x0202AD1Au < 22)
                throw Recomp.JumpError("FUN_0202AD18", 0x0202AD2Eu, _pcLoad55);
            uint _tailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _pcLoad55);
            Recomp.TailJump(ctx, _tailLink, linkTarget);
            }
            // This line is also reached after a tail jump, so CPSR bit 5 follows the popped
            // address on both paths.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((_pcLoad55 & 1u) << 5)), 0xFF);
        }
    }
}
