/*
 * Emulates an ARM9 routine that saves R4 and the return address, keeps the incoming R0 in R4 and
 * calls FUN_0205799C with it. It then returns that same value in R0 and restores R4 from the
 * stack. Its single call is wrapped so that a pending resume at the address just after the call
 * skips straight to the epilogue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

#nullable disable
#pragma warning disable CA1416

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static unsafe void FUN_0205A588(RecompContext ctx)
        {
            Recomp.NoteEntry(33924488u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // Only a fresh entry, or a pending resume for some other address, runs the prologue
            // and the call; taking the resume for this call site skips both.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33924496u))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924480u, 4, true);
                Recomp.NoteBlock(ctx, 33924488u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33924488u);
                }
                uint r = ctx.R13;
                uint num2 = r - 8;
                NTRModern.ARM9.Memory.Write32(num2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num2 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
                ctx.R13 = r - 8;
                uint r2 = ctx.R0;
                uint rhs = 0u;
                // Copying R0 into R4 by adding zero leaves C and V false, while N and Z follow
                // R0's sign and zero test.
                uint num3 = r2 + rhs;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.C = num3 < r2;
                ctx.V = (int)(((r2 ^ num3) & (rhs ^ num3)) & 0x80000000u) != 0;
                ctx.R4 = num3;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
                // The link value is one past the call site, so its bit 0 is set.
                ctx.R14 = 33924497u;
                Recomp.PushActiveCall(33924496u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                // When unwinding and this call site is not the resume target, the routine returns
                // without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924496u))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33924480u, 2, true);
            uint r3 = ctx.R4;
            uint rhs2 = 0u;
            uint num4 = r3 + rhs2;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            ctx.C = num4 < r3;
            ctx.V = (int)(((r3 ^ num4) & (rhs2 ^ num4)) & 0x80000000u) != 0;
            // R0 gets the kept pointer back as the return value.
            ctx.R0 = num4;
            uint r4 = ctx.R13;
            uint num5 = r4;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num5);
            uint num6 = NTRModern.ARM9.Memory.Read32(num5 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num5, 2, false);
            ctx.R13 = r4 + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(num6, (num6 & 1) != 0);
            if ((num6 & 0xFFFFFFFEu) != num)
            {
                // Targets from the base through base + 9 lie inside this routine and are rejected;
                // any address below the base wraps to a large unsigned value and goes to
                // IndirectJump.
                if ((num6 & 0xFFFFFFFEu) - 33924490 < 10)
                {
                    throw Recomp.JumpError("FUN_0205A588", 33924498u, num6);
                }
                uint num7 = ctx.R14;
                Recomp.IndirectJump(ctx, num6);
                Recomp.TailJump(ctx, num7, num);
            }
            // Bit 5 of CPSR is cleared by the mask and then set again from bit 0 of the popped
            // address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num6 & 1) << 5), 255);
        }
    }
}
