/*
 * Runs the table walk from its body at 0x027EEF60 and then its tail. It rewrites entries from
 * index R4 upward until R4 reaches the count, and calls FUN_027EA9BC with the +20 halfword of the
 * R0 record when that value is nonzero. It then returns 0 and pops a two-word R4/R14 frame laid
 * out as FUN_027EEEE8 pushes it. R0, R2 (table base), R3 (28), R4 and R12 must already hold the
 * values that routine sets.
 */
using System;
using static RecompiledFuncs.ARM7.Funcs;
using LibRecomp;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027EEF60(RecompContext ctx)
        {
            NoteEntry(0x027EEF60);
            uint fillAddress = ctx.R14 & ~1u;
            // Pending resumes can only target the tail: 0x027EEFCC skips the loop, and 0x027EEFDC
            // also skips the call.
            if (HasPendingResume)
            { // fast path: instruction-granular resume
                if (TakePendingResume(0x027EEFCC)) goto resume_1;
                if (TakePendingResume(0x027EEFDC)) goto resume_2;
            }
            // The body runs once before the count is tested, so at least one entry is written even
            // when R4 already equals the count.
            while (true)
            {
                // The 74 cycles are the body's 50 plus the test's 24, charged together once per
                // pass.
                Scheduler.Cycles += 74;
                NoteBlock(ctx, 0x027EEF60);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x027EEF60);
                }
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R3);
                // The entry address is R4 × R3 + R2; with R3 = 28 and R4 = 1 it is R2 + 0x1C.
                ctx.R14 = ctx.R4 * ctx.R3 + ctx.R2;
                ctx.R1 = Halfword(ctx.R0 + 0x00000012u);
                ctx.R4 = ctx.R4 + 0x00000001;
                Write16(ctx.R14 + 0x0000001Au, (ushort)ctx.R1);
                ctx.R1 = Halfword(ctx.R14 + 0x00000018u);
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Halfword(ctx.R0 + 0x00000012u);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Write16(ctx.R14 + 0x00000018u, (ushort)ctx.R1);
                }
                // The count is re-read through R12 on every pass rather than cached.
                ctx.R1 = Word(ctx.R12);
                ctx.R1 = ctx.R1 + 0x00000300;
                ctx.R1 = Halfword(ctx.R1 + 0x00000022u);
                {
                    uint __lhs = ctx.R4;
                    uint __rhs = ctx.R1;
                    ctx.C = __lhs >= __rhs;
                }
                if (ctx.C)
                    break;
                Scheduler.Cycles += 22;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            resume_1: // instruction-granular resume at 0x027EEFCC
            Scheduler.Cycles += 14;
            ctx.R0 = Halfword(ctx.R0 + 0x00000014u);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0x00000000;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EEFDC;
                PushActiveCall(0x027EEFDC);
                Funcs.FUN_027EA9BC(ctx);
                PopActiveCall();
                // If TryResumeAt does not accept this address during unwinding, the routine leaves
                // without popping the frame.
                if (IsUnwinding && !TryResumeAt(0x027EEFDC)) return;
            }
            // The 14 cycles combine the 4 for clearing R0 and the 10 for the epilogue, so a resume
            // here charges both.
            resume_2: // instruction-granular resume at 0x027EEFDC
            Scheduler.Cycles += 14;
            ctx.R0 = 0x00000000;
            uint frame = ctx.R13;
            ctx.R4 = Read32(frame);
            ctx.R14 = Read32(frame + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2);
            ctx.R13 = frame + 0x00000008;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A popped return address at 0x027EEFCC or 0x027EEFDC re-enters this routine's tail;
            // any other target inside its body raises JumpError.
            if ((target & ~1u) != fillAddress)
            {
                if ((target & ~1u) == 0x027EEFCC)
                    goto resume_1;
                if ((target & ~1u) == 0x027EEFDC)
                    goto resume_2;
                if ((target & ~1u) >= 0x027EEF62u && (target & ~1u) < 0x027EEFE8u)
                    throw JumpError("static_2_027EEF60", 0x027EEFE4u, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
