/*
 * Handles one 16-byte slot. With the slot address in R0 and a second pointer in R1, it calls
 * FUN_020A46E4 on both pointers, then again on both advanced by 8, and returns the slot address in
 * R0. R5 and R4 hold the two pointers across the calls, since each call may overwrite R0 and R1.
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
            // FUN_020A80D8 @ 0x020A80D8 (26 bytes) - 1 direct call(s) out
            public static void FUN_020A80D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A80D8);
                uint _link = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Resuming at either post-call label skips the prologue and the charge for the
                    // first block.
                    if (Recomp.TakePendingResume(0x020A80E2)) goto L_020A80E2;
                    if (Recomp.TakePendingResume(0x020A80EE)) goto L_020A80EE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80C0, 4) + CPUTiming.FetchCycles(0x020A80E0, 1);
                Recomp.NoteBlock(ctx, 0x020A80D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A80D8);
                var __sp = ctx.R13;
                var __ea = __sp - 0x00000010u;
                // R3 is saved with R4, R5 and LR to fill a 16-byte frame, and all four are popped
                // before returning.
                Memory.Write32(__ea + 0x00000000u, ctx.R3);
                Memory.Write32(__ea + 0x00000004u, ctx.R4);
                Memory.Write32(__ea + 0x00000008u, ctx.R5);
                Memory.Write32(__ea + 0x0000000Cu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 4, true);
                ctx.R13 -= 0x00000010u;
                // R5 keeps the slot and R4 the second pointer. Both are callee-saved, so they
                // survive the two calls to FUN_020A46E4.
                ctx.R5 = ctx.R0;
                { var _lhs = ctx.R1; var _rhs = 0u; var _res = _lhs + _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R4 = _res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
                ctx.R14 = 0x020A80E3;
                Recomp.PushActiveCall(0x020A80E2);
                Funcs.FUN_020A46E4(ctx);
                Recomp.PopActiveCall();
                // If an unwind cannot stop here, control returns at once and the second call is
                // not made.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A80E2)) return;
                L_020A80E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80E0, 6);
                ctx.R0 = ctx.R5;
                // Both pointers advance by 8 for the second call: slot 0x02100030 and pointer
                // 0x02200000 become 0x02100038 and 0x02200008.
                ctx.R4 = ctx.R4 + 0x00000008u;
                ctx.R0 = ctx.R0 + 0x00000008u;
                { var _lhs = ctx.R4; var _rhs = 0u; var _res = _lhs + _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R1 = _res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
                ctx.R14 = 0x020A80EF;
                Recomp.PushActiveCall(0x020A80EE);
                Funcs.FUN_020A46E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A80EE)) return;
                L_020A80EE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A80E0, 2);
                { var _lhs = ctx.R5; var _rhs = 0u; var _res = _lhs + _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R0 = _res; }
                // R0 was just set back to the slot address, which is the return value. The pops
                // then restore R3, R4 and R5 and load the return address.
                var __sp_2 = ctx.R13;
                var __ea_2 = __sp_2;
                ctx.R3 = Memory.Read32(__ea_2 + 0x00000000u);
                ctx.R4 = Memory.Read32(__ea_2 + 0x00000004u);
                ctx.R5 = Memory.Read32(__ea_2 + 0x00000008u);
                var __target = Memory.Read32(__ea_2 + 0x0000000Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_2, 4, false);
                ctx.R13 += 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // No label here can be re-entered, so any popped address from 0x020A80DA to
                // 0x020A80F1 throws. Addresses outside the body go through IndirectJump and
                // TailJump.
                if ((__target & ~1u) != _link) { if ((__target & ~1u) - 0x020A80DAu < 0x18u) throw Recomp.JumpError("FUN_020A80D8", 0x020A80F0u, __target); var __return = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __return, _link); }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((__target & 1u) << 5), 255);
            }
        }
    }
}
