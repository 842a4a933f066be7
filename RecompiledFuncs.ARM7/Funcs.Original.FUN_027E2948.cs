/*
 * Takes a value in R0 and forwards it as the third argument to FUN_037FD494. That call's first two
 * arguments are words read at offsets 0x544 and 0x548 from a base pointer stored at 0x027E297C.
 * The call is bracketed by FUN_037FE584 and FUN_037FE598: the first call's result is kept in R4
 * across the middle call and handed back to the second in R0. R3, R4, R5 and R14 are saved in a
 * 16-byte frame on entry and restored before the return through R14.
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
        public static void FUN_027E2948(RecompContext ctx)
        {
            const uint RA = 0x027E2948;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            // Each pending resume address is the return point of one of the three calls, so a
            // rebuilt call chain re-enters right after the call it was suspended in.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E2954)) goto resume_27E2954;
                if (Recomp.TakePendingResume(0x027E296C)) goto resume_27E296C;
                if (Recomp.TakePendingResume(0x027E2974)) goto resume_27E2974;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 0x027E2948);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2948);
            }
            var _Ra = ctx.R13;
            var _Rs1 = _Ra - 0x10U;
            {
                Memory.Write32(_Rs1, ctx.R3);
                Memory.Write32(_Rs1 + 0x4U, ctx.R4);
                Memory.Write32(_Rs1 + 0x8U, ctx.R5);
                // The frame holds, from low to high address, R3, R4, R5 and R14; the epilogue
                // reads them back in the same order.
                Memory.Write32(_Rs1 + 0xCU, ctx.R14);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_Rs1, 4);
            ctx.R13 = _Ra - 0x10U;
            // R5 keeps the incoming argument because R0 is overwritten by FUN_037FE584's result.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2954;
            Recomp.PushActiveCall(0x027E2954);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2954)) return;
        resume_27E2954:
            Scheduler.Cycles += 30L;
            ctx.R1 = Loads.Word(0x027E297C);
            ctx.R4 = ctx.R0;
            // R1 still holds the base pointer here, so both loads use it before R1 is itself
            // replaced by the word at offset 0x548.
            ctx.R0 = Loads.Word(ctx.R1 + 0x544U);
            ctx.R1 = Loads.Word(ctx.R1 + 0x548U);
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E296C;
            Recomp.PushActiveCall(0x027E296C);
            Funcs.FUN_037FD494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E296C)) return;
        resume_27E296C:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2974;
            Recomp.PushActiveCall(0x027E2974);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2974)) return;
        resume_27E2974:
            Scheduler.Cycles += 10L;
            var _Ra_2 = ctx.R13;
            {
                var _Rs0 = _Ra_2;
                ctx.R3 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R4 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R5 = Memory.Read32(_Rs0);
                _Rs0 += 0x4U;
                ctx.R14 = Memory.Read32(_Rs0);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_Ra_2, 4);
            ctx.R13 = _Ra_2 + 0x10U;
            var _Rto = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_Rto, (_Rto & 1) != 0);
            if ((_Rto & ~1) != CF)
            {
                // Catches a return target inside this routine, from 0x027E294A up to 0x027E297B;
                // lower addresses wrap to large unsigned values and fail the test.
                if ((_Rto & ~1u) - 0x027E294Au < 50u)
                {
                    throw Recomp.JumpError("FUN_027E2948", 0x027E2978U, _Rto);
                }
                var _Rnpc = ctx.R14;
                Recomp.IndirectJump(ctx, _Rto);
                Recomp.TailJump(ctx, _Rnpc, CF);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
