/*
 * Saves R3–R5 and R14 on the guest stack, sets the halfword at R1+2 to 1 and keeps the R0 pointer
 * in R5. If the halfword at R5+20 exceeds 0x3F, it returns 5 at once. Otherwise it calls
 * FUN_027E9ED4 with the halfwords at R5+16 and R5+18 and returns that call's result. When the
 * result is zero, it first calls FUN_027EB16C with R0 = 0x2E and R1 = the halfword at R5+20. The
 * epilogue restores the saved registers and jumps to the popped return address.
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
        public static void FUN_027EEE9C(RecompContext ctx)
        {
            NoteEntry(0x027EEE9C);
            uint fillAddress = ctx.R14 & ~1u;
            // A pending resume that matches one of these addresses restarts the routine at that
            // label. This skips the prologue, so the stack push must already have happened.
            if (HasPendingResume)
            { // fast path: instruction-granular resume
                if (TakePendingResume(0x027EEEC8)) goto resume_1;
                if (TakePendingResume(0x027EEEDC)) goto resume_2;
                if (TakePendingResume(0x027EEEE0)) goto resume_3;
            }
            Scheduler.Cycles += 62;
            NoteBlock(ctx, 0x027EEE9C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEE9C);
            }
            uint sp = ctx.R13 - 0x00000010;
            Write32(sp, ctx.R3);
            Write32(sp + 0x00000004u, ctx.R4);
            Write32(sp + 0x00000008u, ctx.R5);
            Write32(sp + 0x0000000Cu, ctx.R14);
            // Four sequential 32-bit stores cost less than separate ones; CPUTiming computes that
            // saving for this address, and it is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4);
            ctx.R13 = sp;
            ctx.R2 = 0x00000001;
            Write16(ctx.R1 + 0x00000002u, (ushort)ctx.R2);
            ctx.R5 = ctx.R0;
            ctx.R0 = Halfword(ctx.R5 + 0x00000014u);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0x0000003F;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
            }
            // C set with Z clear is an unsigned greater-than. A value of 0x40 gives 0x40 − 0x3F =
            // 1, so 5 is returned, while 0x3F itself sets Z and falls through.
            if (ctx.C && !ctx.Z)
                ctx.R0 = 0x00000005;
            if (ctx.C && !ctx.Z)
            { Scheduler.Cycles += 22; goto resume_3; }
            Scheduler.Cycles += 16;
            ctx.R0 = Halfword(ctx.R5 + 0x00000010u);
            ctx.R1 = Halfword(ctx.R5 + 0x00000012u);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EEEC8;
            PushActiveCall(0x027EEEC8);
            Funcs.FUN_027E9ED4(ctx);
            PopActiveCall();
            // If unwinding is under way and TryResumeAt does not accept 0x027EEEC8, the routine
            // leaves at once without restoring the saved registers.
            if (IsUnwinding && !TryResumeAt(0x027EEEC8)) return;
            resume_1: // instruction-granular resume at 0x027EEEC8
            Scheduler.Cycles += 8;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // The first call's result is kept in R4 so that it survives the second call and
            // becomes the return value.
            ctx.R4 = ctx.R0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 14;
                ctx.R1 = Halfword(ctx.R5 + 0x00000014u);
                ctx.R0 = 0x0000002E;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EEEDC;
                PushActiveCall(0x027EEEDC);
                Funcs.FUN_027EB16C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027EEEDC)) return;
            }
            resume_2: // instruction-granular resume at 0x027EEEDC
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R4;
            resume_3: // instruction-granular resume at 0x027EEEE0
            Scheduler.Cycles += 10;
            uint frame = ctx.R13;
            ctx.R3 = Read32(frame);
            ctx.R4 = Read32(frame + 0x00000004u);
            ctx.R5 = Read32(frame + 0x00000008u);
            ctx.R14 = Read32(frame + 0x0000000Cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = frame + 0x00000010;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != fillAddress)
            {
                // A popped return address that points at one of this routine's own resume points
                // continues there instead of leaving.
                if ((target & ~1u) == 0x027EEEDC)
                    goto resume_2;
                if ((target & ~1u) == 0x027EEEE0)
                    goto resume_3;
                if ((target & ~1u) >= 0x027EEE9Eu && (target & ~1u) < 0x027EEEE8u)
                    throw JumpError("FUN_027EEE9C", 0x027EEEE4u, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
