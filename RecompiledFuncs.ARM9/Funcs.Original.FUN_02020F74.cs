/*
 * Runs the guest Thumb routine at 0x02020F74, which takes the same steps as FUN_02020F30 but
 * passes its own literal word in R1 to FUN_02020E44. After saving R3–R7 and R14, it returns the
 * FUN_02020918 result directly when that result is nonzero. Otherwise it calls FUN_02020E44 with
 * R2 set to zero or to the FUN_020205BC result, depending on whether the third argument is zero.
 * It calls FUN_02020938 when both the third argument and that result are nonzero. R4 is returned
 * in R0, and every call site is also a label that Recomp resumes and unwinding can target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

#pragma warning disable CS0219, CA1806, CS1717, CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02020F74(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020F74u);
            // The entry return address, stripped of bit 0, is compared with the popped link word
            // at exit to detect a normal return.
            uint _tt = ctx.R14 & ~1u;
            // With a resume pending, control jumps to the label just after the interrupted call
            // and does not rebuild the stack frame, so the frame from the earlier run must still
            // be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020F80u)) goto L_02020F80;
                if (Recomp.TakePendingResume(0x02020F8Cu)) goto L_02020F8C;
                if (Recomp.TakePendingResume(0x02020F90u)) goto L_02020F90;
                if (Recomp.TakePendingResume(0x02020F92u)) goto L_02020F92;
                if (Recomp.TakePendingResume(0x02020F9Eu)) goto L_02020F9E;
                if (Recomp.TakePendingResume(0x02020FB0u)) goto L_02020FB0;
            }
            // Block cost is added first, and events are serviced as soon as the count reaches
            // Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F60u, 6, true);
            Recomp.NoteBlock(ctx, 0x02020F74u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020F74u);
            uint _t8 = ctx.R13;
            // Six words are stored below SP in register order, R3 at the lowest address and R14 at
            // offset 20, before SP drops by 24.
            uint _t9 = _t8 - 24u;
            Write32(_t9 + 0, ctx.R3);
            Write32(_t9 + 4, ctx.R4);
            Write32(_t9 + 8, ctx.R5);
            Write32(_t9 + 12, ctx.R6);
            Write32(_t9 + 16, ctx.R7);
            Write32(_t9 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t9, 6, true);
            ctx.R13 = _t8 - 24u;
            // R7 and R6 preserve the first two arguments across the calls that follow.
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            uint _t10 = ctx.R2;
            uint _t11 = 0u;
            uint _t12 = _t10 + _t11;
            // The add of zero leaves C and V cleared whatever R2 holds; N and Z come from R2
            // itself, so R2 = 0 gives Z=1, N=0.
            ctx.N = (int)_t12 < 0; ctx.Z = _t12 == 0u; ctx.C = _t12 < _t10; ctx.V = (((_t10 ^ _t12) & (_t11 ^ _t12)) & 0x80000000u) != 0u;
            ctx.R5 = _t12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918u, true); // BL
            // R14 carries the return point with bit 0 set, while PushActiveCall records
            // 0x02020F80, the label that unwinding resumes at.
            ctx.R14 = 0x02020F81u;
            Recomp.PushActiveCall(0x02020F80u);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            // An unwind aimed at another call site makes this routine return immediately, without
            // restoring registers or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F80u)) return;
            L_02020F80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 2, true);
            uint _t13 = ctx.R0;
            ctx.Z = _t13 == 0u;
            ctx.R4 = _t13;
            // Any nonzero result from FUN_02020918 is final and goes to the epilogue unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020FB0u, true);
                goto L_02020FB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 2, true);
            uint _t15 = ctx.R5;
            uint _t16 = 0u;
            uint _t17 = _t15 - _t16;
            // CMP with zero always yields C=1 and V=0, and a Z result sends control to the path
            // that sets R2 to zero.
            ctx.N = (int)_t17 < 0; ctx.Z = _t17 == 0u; ctx.C = _t15 >= _t16; ctx.V = (((_t15 ^ _t16) & (_t15 ^ _t17)) & 0x80000000u) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F90u, true);
                goto L_02020F90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020205BCu, true); // BL
            ctx.R14 = 0x02020F8Du;
            Recomp.PushActiveCall(0x02020F8Cu);
            Funcs.FUN_020205BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F8Cu)) return;
            L_02020F8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 2, true);
            // FUN_020205BC's result is passed on as the R2 argument of FUN_02020E44.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020F92u, true);
            goto L_02020F92;
            L_02020F90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 1, true);
            ctx.R2 = 0u;
            L_02020F92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020FB4u); // LDR literal
            // R1 is the fixed literal stored at 0x02020FB4, and this is the only argument that
            // differs from the matching step in FUN_02020F30.
            ctx.R1 = 0x020210F5u;
            ctx.R0 = ctx.R7;
            uint _t18 = ctx.R7;
            uint _t19 = 0u;
            uint _t20 = _t18 + _t19;
            ctx.N = (int)_t20 < 0; ctx.Z = _t20 == 0u; ctx.C = _t20 < _t18; ctx.V = (((_t18 ^ _t20) & (_t19 ^ _t20)) & 0x80000000u) != 0u;
            // R0 and R3 both receive the first argument before FUN_02020E44 is called.
            ctx.R3 = _t20;
            // The word at SP, which holds the saved R3, is overwritten with the second argument as
            // an outgoing stack value, so R3 reloads with it at exit.
            Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E44u, true); // BL
            ctx.R14 = 0x02020F9Fu;
            Recomp.PushActiveCall(0x02020F9Eu);
            Funcs.FUN_02020E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020F9Eu)) return;
            L_02020F9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020F80u, 1, true) + CPUTiming.FetchCycles(0x02020FA0u, 2, true);
            ctx.R4 = ctx.R0;
            uint _t21 = ctx.R5;
            ctx.Z = _t21 == 0u;
            // Either a zero third argument or a zero FUN_02020E44 result skips FUN_02020938 and
            // returns that result.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020FB0u, true);
                goto L_02020FB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020FA0u, 2, true);
            uint _t22 = ctx.R4;
            ctx.Z = _t22 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020FB0u, true);
                goto L_02020FB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020FA0u, 4, true);
            ctx.R0 = ctx.R7;
            uint _t23 = ctx.R4;
            uint _t24 = 0u;
            uint _t25 = _t23 + _t24;
            ctx.N = (int)_t25 < 0; ctx.Z = _t25 == 0u; ctx.C = _t25 < _t23; ctx.V = (((_t23 ^ _t25) & (_t24 ^ _t25)) & 0x80000000u) != 0u;
            // FUN_02020938 is called with R7 and the FUN_02020E44 result, and whatever it returns
            // in R0 is replaced by R4 afterwards.
            ctx.R1 = _t25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020938u, true); // BL
            ctx.R14 = 0x02020FB1u;
            Recomp.PushActiveCall(0x02020FB0u);
            Funcs.FUN_02020938(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020FB0u)) return;
            L_02020FB0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02020FA0u, 2, true);
            uint _t26 = ctx.R4;
            uint _t27 = 0u;
            uint _t28 = _t26 + _t27;
            ctx.N = (int)_t28 < 0; ctx.Z = _t28 == 0u; ctx.C = _t28 < _t26; ctx.V = (((_t26 ^ _t28) & (_t27 ^ _t28)) & 0x80000000u) != 0u;
            ctx.R0 = _t28;
            uint _t29 = ctx.R13;
            uint _t30 = _t29;
            ctx.R3 = Read32(_t30 + 0);
            ctx.R4 = Read32(_t30 + 4);
            ctx.R5 = Read32(_t30 + 8);
            ctx.R6 = Read32(_t30 + 12);
            ctx.R7 = Read32(_t30 + 16);
            uint _t31 = Read32(_t30 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t30, 6, false);
            ctx.R13 = _t29 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t31, (_t31 & 1u) != 0);
            // A popped link word matching the entry return address goes straight to restoring the
            // Thumb state and returning.
            if ((_t31 & ~1u) == _tt) goto L_ReturnToCaller;
            uint _t32 = _t31 & ~1u;
            // Popped addresses that match labels in this routine resume there instead of leaving
            // it.
            switch (_t32)
            {
                case 0x02020F90u: goto L_02020F90;
                case 0x02020F92u: goto L_02020F92;
                case 0x02020FB0u: goto L_02020FB0;
            }
            // 0x02020F76 plus 0x42 gives 0x02020FB8, so addresses from 0x02020F76 to 0x02020FB7
            // that are not labels raise JumpError; unsigned wrap lets lower addresses through.
            if ((_t31 & ~1u) - 0x02020F76u < 0x42u) throw Recomp.JumpError(nameof(FUN_02020F74), 0x02020FB2u, _t31);
            uint _t33 = ctx.R14;
            // An outside target runs through IndirectJump, and TailJump then receives the pre-jump
            // R14 and the entry return address.
            Recomp.IndirectJump(ctx, _t31);
            Recomp.TailJump(ctx, _t33, _tt);
            // Bit 5 of CPSR (T) follows bit 0 of the return address.
            L_ReturnToCaller:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_t31 & 1u) << 5), 255);
        }
    }
}
