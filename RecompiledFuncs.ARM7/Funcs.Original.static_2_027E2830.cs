/*
 * Chooses between two paths from state at R8 and R9, and each path ends by writing four halfwords
 * into a buffer returned by FUN_038050B8 or by handing off to another routine. When the halfword
 * at R8+0x7CC is 1 and the halfword at R9+0x10 is 0x20, it stores R5 at R8+0x84 between paired
 * FUN_037FE584/FUN_037FE598 calls. It then calls FUN_027E80C4 with R4 and R5, writes the record
 * 0x80, R5, 0x17, R4 and continues into static_2_027E1960. Otherwise it fills a structure returned
 * by FUN_027E16C8 and passes it to FUN_037FCCA0. On a nonzero result it continues into
 * FUN_027E2910; otherwise it writes 0x80, 8, 0x16, 0x25 and calls FUN_027E290C.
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
        public static void static_2_027E2830(RecompContext ctx)
        {
            const uint RA = 0x027E2830;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            // The resume points cover the return address of each of the eight calls, plus the
            // branch targets 0x027E2890 and 0x027E28D4.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E284C)) goto resume_27E284C;
                if (Recomp.TakePendingResume(0x027E2858)) goto resume_27E2858;
                if (Recomp.TakePendingResume(0x027E2864)) goto resume_27E2864;
                if (Recomp.TakePendingResume(0x027E2870)) goto resume_27E2870;
                if (Recomp.TakePendingResume(0x027E2874)) goto resume_27E2874;
                if (Recomp.TakePendingResume(0x027E2890)) goto resume_27E2890;
                if (Recomp.TakePendingResume(0x027E2894)) goto resume_27E2894;
                if (Recomp.TakePendingResume(0x027E28D4)) goto resume_27E28D4;
                if (Recomp.TakePendingResume(0x027E28E0)) goto resume_27E28E0;
                if (Recomp.TakePendingResume(0x027E28EC)) goto resume_27E28EC;
            }
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 0x027E2830);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2830);
            }
            ctx.R0 = ctx.R8 + 0x700U;
            // Together with the add above, this loads the halfword at R8+0x7CC.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0xCCU);
            {
                var _t0 = ctx.R0;
                var _t1 = 1U;
                var _t2 = _t0 - _t1;
                ctx.N = (int)_t2 < 0;
                ctx.Z = _t2 == 0U;
                ctx.C = _t0 >= _t1;
                ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            }
            // The halfword at R9+0x10 is loaded and compared with 0x20 only when the first value
            // equalled 1; if the first value differed, Z stays clear from the first comparison.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Halfword(ctx.R9 + 0x10U);
            }
            if (ctx.Z)
            {
                {
                    var _t0 = ctx.R0;
                    var _t1 = 0x20U;
                    var _t2 = _t0 - _t1;
                    ctx.N = (int)_t2 < 0;
                    ctx.Z = _t2 == 0U;
                    ctx.C = _t0 >= _t1;
                    ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
                }
            }
            // Z is now set only when both tests matched, for example 1 at R8+0x7CC and 0x20 at
            // R9+0x10; any other pair branches to the FUN_027E16C8 path.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_27E2890;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E284C;
            Recomp.PushActiveCall(0x027E284C);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E284C)) return;
        resume_27E284C:
            Scheduler.Cycles += 14L;
            // FUN_037FE584's result is kept in R6 and given back to FUN_037FE598 in R0, so the
            // store at R8+0x84 falls between the paired calls.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(0x027E280C);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2858;
            Recomp.PushActiveCall(0x027E2858);
            Funcs.FUN_037FDE80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2858)) return;
        resume_27E2858:
            Scheduler.Cycles += 26L;
            ctx.R0 = ctx.R6;
            Memory.Write16(ctx.R8 + 0x84U, (ushort)ctx.R5);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2864;
            Recomp.PushActiveCall(0x027E2864);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2864)) return;
        resume_27E2864:
            Scheduler.Cycles += 12L;
            // R4 and R5 are read here as inputs this routine never sets, and the same two values
            // reappear in the record written below.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E2870;
            Recomp.PushActiveCall(0x027E2870);
            Funcs.FUN_027E80C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2870)) return;
        resume_27E2870:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2874;
            Recomp.PushActiveCall(0x027E2874);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2874)) return;
        resume_27E2874:
            Scheduler.Cycles += 84L;
            // Writes into the buffer whose pointer FUN_038050B8 returned in R0: 0x80, R5, 0x17 and
            // R4 as consecutive halfwords.
            ctx.R1 = 0x80U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0x2U, (ushort)ctx.R5);
            ctx.R1 = 0x17U;
            Memory.Write16(ctx.R0 + 0x4U, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0x6U, (ushort)ctx.R4);
            Scheduler.Cycles += 22L;
            var _Rnpc = ctx.R14;
            Funcs.static_2_027E1960(ctx);
            Recomp.TailJump(ctx, _Rnpc, CF);
            // Stops execution from falling through into the FUN_027E16C8 path that follows.
            return;
        resume_27E2890:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E2894;
            Recomp.PushActiveCall(0x027E2894);
            Funcs.FUN_027E16C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2894)) return;
        resume_27E2894:
            Scheduler.Cycles += 12L;
            // The pointer from FUN_027E16C8 is tested for zero and kept in R1 as the structure
            // that the following stores fill.
            var _t3 = ctx.R0;
            ctx.Z = _t3 == 0U;
            ctx.R1 = _t3;
            // A null result sets R0 to 0 and jumps to the test after FUN_037FCCA0, so that call is
            // skipped and the zero leads to the final record-writing path.
            if (ctx.Z)
            {
                ctx.R0 = 0U;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_27E28E0;
            }
            // Stores 0x25 at offset 0 and the word from 0x027E2940 at offset 8 of the structure.
            Scheduler.Cycles += 72L;
            ctx.R0 = 0x25U;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(0x027E2940);
            Memory.Write32(ctx.R1 + 0x8U, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R8);
            var _t4 = ctx.R0;
            var _t5 = 9U;
            var _t6 = _t4 - _t5;
            ctx.N = (int)_t6 < 0;
            ctx.Z = _t6 == 0U;
            ctx.C = _t4 >= _t5;
            ctx.V = (int)((_t4 ^ _t5) & (_t4 ^ _t6)) < 0;
            // This chained comparison leaves Z set when the halfword at R8 is 9 or 7.
            if (!ctx.Z)
            {
                var _t7 = ctx.R0;
                var _t8 = 7U;
                var _t9 = _t7 - _t8;
                ctx.N = (int)_t9 < 0;
                ctx.Z = _t9 == 0U;
                ctx.C = _t7 >= _t8;
                ctx.V = (int)((_t7 ^ _t8) & (_t7 ^ _t9)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(0x027E2944);
            }
            // For 9 or 7, the word loaded from 0x027E2944 goes to offset 4.
            if (ctx.Z)
            {
                Scheduler.Cycles += 14L;
                Memory.Write32(ctx.R1 + 0x4U, ctx.R0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 12L;
                var _t10 = ctx.R0;
                var _t11 = 10U;
                var _t12 = _t10 - _t11;
                ctx.N = (int)_t12 < 0;
                ctx.Z = _t12 == 0U;
                ctx.C = _t10 >= _t11;
                ctx.V = (int)((_t10 ^ _t11) & (_t10 ^ _t12)) < 0;
                // Otherwise a second chain sets Z for 10 or 8, which store R4 at offset 4; any
                // other value leaves offset 4 unwritten.
                if (!ctx.Z)
                {
                    var _t13 = ctx.R0;
                    var _t14 = 8U;
                    var _t15 = _t13 - _t14;
                    ctx.N = (int)_t15 < 0;
                    ctx.Z = _t15 == 0U;
                    ctx.C = _t13 >= _t14;
                    ctx.V = (int)((_t13 ^ _t14) & (_t13 ^ _t15)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write32(ctx.R1 + 0x4U, ctx.R4);
                }
            }
        resume_27E28D4:
            Scheduler.Cycles += 14L;
            ctx.R0 = Loads.Word(0x027E27FC);
            // FUN_037FCCA0 receives the word from 0x027E27FC in R0, the structure pointer still in
            // R1, and 0 in R2.
            ctx.R2 = 0U;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E28E0;
            Recomp.PushActiveCall(0x027E28E0);
            Funcs.FUN_037FCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E28E0)) return;
        resume_27E28E0:
            Scheduler.Cycles += 8L;
            var _t19 = ctx.R0;
            var _t20 = 0x00U;
            var _t21 = _t19 - _t20;
            ctx.N = (int)_t21 < 0;
            ctx.Z = _t21 == 0U;
            ctx.C = _t19 >= _t20;
            ctx.V = (int)((_t19 ^ _t20) & (_t19 ^ _t21)) < 0;
            // A nonzero result from FUN_037FCCA0 continues into FUN_027E2910 as a tail call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                var _Rnpc_2 = ctx.R14;
                Funcs.FUN_027E2910(ctx);
                Recomp.TailJump(ctx, _Rnpc_2, CF);
                return;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E28EC;
            Recomp.PushActiveCall(0x027E28EC);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E28EC)) return;
        resume_27E28EC:
            Scheduler.Cycles += 88L;
            // Unlike the first path's record, all four halfwords here are fixed values: 0x80, 8,
            // 0x16 and 0x25.
            ctx.R1 = 0x80U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0x8U;
            Memory.Write16(ctx.R0 + 0x2U, (ushort)ctx.R1);
            ctx.R1 = 0x16U;
            Memory.Write16(ctx.R0 + 0x4U, (ushort)ctx.R1);
            ctx.R1 = 0x25U;
            Memory.Write16(ctx.R0 + 0x6U, (ushort)ctx.R1);
            // Unlike the other exits, FUN_027E290C is called without a following Recomp.TailJump.
            Funcs.FUN_027E290C(ctx);
        }
    }
}
