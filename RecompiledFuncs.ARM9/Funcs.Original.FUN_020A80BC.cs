/*
 * Grows the container at R0 to the capacity in R1, using 4 when R1 is 0, with 16-byte elements. It
 * passes the old base pointer, the old capacity in bytes and the new size in bytes to
 * FUN_020A8BC8. It then stores the returned R0 as the base pointer at +0 and the new capacity at
 * +8, leaving the count at +4 unchanged.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_020A80BC @ 0x020A80BC (28 bytes) - 1 direct call(s) out
            public static void FUN_020A80BC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A80BC);
                uint _link = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Resuming goes to the post-call label or the point after the zero check; both
                    // skip the prologue.
                    if (Recomp.TakePendingResume(0x020A80C6)) goto L_020A80C6;
                    if (Recomp.TakePendingResume(0x020A80D2)) goto L_020A80D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 2) + CPUTiming.FetchCycles(0x020A80C0, 2);
                Recomp.NoteBlock(ctx, 0x020A80BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A80BC);
                // R3 is pushed with R4, R5 and LR, so the frame is 16 bytes and the exit pops all
                // four.
                var __sp = ctx.R13;
                var __ea = __sp - 0x00000010u;
                Memory.Write32(__ea + 0x00000000u, ctx.R3);
                Memory.Write32(__ea + 0x00000004u, ctx.R4);
                Memory.Write32(__ea + 0x00000008u, ctx.R5);
                Memory.Write32(__ea + 0x0000000Cu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 4, true);
                ctx.R13 -= 0x00000010u;
                ctx.R5 = ctx.R0;
                { var _lhs = ctx.R1; var _rhs = 0u; var _res = _lhs + _rhs; ctx.Z = _res == 0; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R4 = _res; }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80C6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80C0, 1);
                    ctx.R4 = 4u;
                }
                L_020A80C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80C0, 6);
                ctx.R1 = Loads.Word(ctx.R5 + 0x00000008u);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000000u);
                // R1 becomes the old capacity times 16 bytes, and R2 the new capacity times 16:
                // capacity 4 gives 0x40. C takes bit 28 of R4, the last bit shifted out.
                ctx.R1 = ctx.R1 << 4;
                { var _lhs = ctx.R4 << 4; var _rhs = ctx.R4; ctx.N = ((int)_lhs < 0); ctx.Z = _lhs == 0; ctx.C = ((_rhs & 0x10000000u) != 0); ctx.R2 = _lhs; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BC8, true);
                ctx.R14 = 0x020A80D3;
                Recomp.PushActiveCall(0x020A80D2);
                Funcs.FUN_020A8BC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A80D2)) return;
                L_020A80D2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A80C0, 3);
                // FUN_020A8BC8's R0 becomes the base pointer, and the capacity word changes only
                // after that call returns.
                Memory.Write32(ctx.R5 + 0x00000000u, ctx.R0);
                Memory.Write32(ctx.R5 + 0x00000008u, ctx.R4);
                var __sp_2 = ctx.R13;
                var __ea_2 = __sp_2;
                ctx.R3 = Memory.Read32(__ea_2 + 0x00000000u);
                ctx.R4 = Memory.Read32(__ea_2 + 0x00000004u);
                ctx.R5 = Memory.Read32(__ea_2 + 0x00000008u);
                var __target = Memory.Read32(__ea_2 + 0x0000000Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_2, 4, false);
                ctx.R13 += 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // Only label 0x020A80C6 can be re-entered. Other addresses from 0x020A80BE to
                // 0x020A80D7 throw, and addresses outside the body go through IndirectJump and
                // TailJump.
                if ((__target & ~1u) != _link) { if ((__target & ~1u) == 0x020A80C6u) goto L_020A80C6; if ((__target & ~1u) - 0x020A80BEu < 0x1Au) throw Recomp.JumpError("FUN_020A80BC", 0x020A80D6u, __target); var __return = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __return, _link); }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((__target & 1u) << 5), 255);
            }
        }
    }
}
