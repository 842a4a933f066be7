/*
 * Runs a guest routine on the ARM9 register context: it saves R4 and the return address on the
 * guest stack, reserves a 16-byte local block, and calls four other routines in turn. The caller's
 * R0 is kept in R4. The first call's result and that kept value are each stored twice into the
 * block, and the block's address goes to the second call. The second call's result plus one goes
 * to the third call, and the fourth call runs on whatever R0 then holds. R0 is set to 0 before
 * returning, and each call site has a resume label so an unwind can re-enter just after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020353E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020353E8);
            // _tail_ is the caller's return address with bit 0 cleared; the popped PC is compared
            // with it at the end to tell a plain return from a jump elsewhere.
            var _tail_ = ctx.R14 & ~1u;
            // Re-entry jumps straight to the label after the matching call and skips the prologue,
            // so ctx.R13 and the saved words must still hold the frame built before that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020353F2)) goto L0;
                if (Recomp.TakePendingResume(0x02035404)) goto L1;
                if (Recomp.TakePendingResume(0x0203540A)) goto L2;
                if (Recomp.TakePendingResume(0x0203540E)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020353E0, 5, true);
            Recomp.NoteBlock(ctx, 0x020353E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020353E8);
            var _old_sp = ctx.R13;
            var _sp_top = _old_sp;
            var _sp_bottom = _sp_top - 8;
            Memory.Write32(_sp_bottom + 0, ctx.R4);
            Memory.Write32(_sp_bottom + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_bottom, 2, true);
            // Two stack drops: 8 bytes for the pushed R4 and R14, then 0x10 for the local block
            // that later holds four words at offsets 0 to 0xC.
            ctx.R13 -= 8u;
            ctx.R13 -= 0x10u;
            // R0 is copied into R4 through an add of zero so the flags match a flag-setting move;
            // C and V always come out clear here.
            var _src0 = ctx.R0;
            var _res0 = _src0 + 0u;
            ctx.N = (int)_res0 < 0;
            ctx.Z = _res0 == 0u;
            ctx.C = _res0 < _src0;
            ctx.V = (int)((_src0 ^ _res0) & (0u ^ _res0)) < 0;
            ctx.R4 = _res0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // R14 gets the call-site address plus one, marking a Thumb return, so the callee's own
            // tail check sees this site as its plain return.
            ctx.R14 = 0x020353F3u;
            Recomp.PushActiveCall(0x020353F2);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, this function returns at once unless
            // TryResumeAt claims this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020353F2)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020353E0, 7, true) + CPUTiming.FetchCycles(0x02035400, 2, true);
            ctx.R1 = ctx.R13;
            // Block layout after these stores: offsets 0 and 8 hold the first call's result, and
            // offsets 4 and 0xC hold the value kept in R4.
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            var _src1 = ctx.R1;
            var _res1 = _src1 + 0u;
            ctx.C = _res1 < _src1;
            ctx.V = (int)((_src1 ^ _res1) & (0u ^ _res1)) < 0;
            ctx.R0 = _res1;
            // The move of zero into R1 sets N clear and Z set, replacing the flags just computed
            // from the stack-pointer copy.
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0;
            Memory.Write32(ctx.R13 + 0xC, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02035405u;
            Recomp.PushActiveCall(0x02035404);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035404)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035400, 3, true);
            // Example: if the second call returns 0x10, R0 becomes 0x11 for the third call;
            // 0xFFFFFFFF wraps to 0 and sets Z and C.
            var _src2 = ctx.R0;
            var _res2 = _src2 + 1u;
            ctx.N = (int)_res2 < 0;
            ctx.Z = _res2 == 0u;
            ctx.C = _res2 < _src2;
            ctx.V = (int)((_src2 ^ _res2) & (1u ^ _res2)) < 0;
            ctx.R0 = _res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A8C, true);
            ctx.R14 = 0x0203540Bu;
            Recomp.PushActiveCall(0x0203540A);
            Funcs.FUN_02058A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203540A)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035400, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0203540Fu;
            Recomp.PushActiveCall(0x0203540E);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203540E)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02035400, 3, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
            // Releasing the 0x10 block first puts ctx.R13 back on the saved R4 and return-address
            // words.
            ctx.R13 += 0x10u;
            var _pop_base = ctx.R13;
            var _pop_address = _pop_base + 0x0;
            ctx.R4 = Memory.Read32(_pop_address + 0x0);
            var _pc_value = Memory.Read32(_pop_address + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_address, 2, false);
            ctx.R13 = _pop_base + 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc_value, (_pc_value & 0x1u) != 0u);
            var _tail_target_ = _pc_value & ~1u;
            if (_tail_target_ != _tail_)
            {
                // Unsigned subtraction makes this one range test: only targets from 0x020353EA to
                // 0x02035413 give less than 0x2A. For example, 0x020353F2 gives 8 and throws,
                // while an address below the start wraps to a large value and goes on to
                // IndirectJump.
                if (_tail_target_ - 0x020353EAu < 0x2Au)
                {
                    throw Recomp.JumpError("FUN_020353E8", 0x02035412u, _pc_value);
                }
                // R14 is captured before IndirectJump so that TailJump receives both it and the
                // caller's return address.
                var _return_ = ctx.R14;
                Recomp.IndirectJump(ctx, _pc_value);
                Recomp.TailJump(ctx, _return_, _tail_);
            }
            // This runs after both the plain return and TailJump. It copies bit 0 of the return
            // address into CPSR bit 5 and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((_pc_value) & 1u) << 5), (byte)0xFF);
        }
    }
}
