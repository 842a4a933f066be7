/*
 * Passes the incoming R0, held in R4, to two routines in turn: FUN_0202E040 gets R0 = R4 + 4 and
 * FUN_0205799C gets R0 = R4. It then reloads R0 from R4 and pops the saved R4 and return address.
 * Active-call records around each call let an unwind either resume at the following label or
 * return at once. A popped return address that differs from the entry LR is routed through
 * IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020756C4(RecompContext ctx)
        {
            NoteEntry(0x20756C4);
            // Read before any call rewrites R14, with bit 0 cleared like the popped address it is
            // later compared with.
            uint __retTarget = ctx.R14 & ~1u;
            // A pending resume re-enters at the label after the matching call site, so the push
            // and the earlier call are not run twice.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20756CE)) goto Block1;
                if (TakePendingResume(0x20756D4)) goto Block3;
            }

            // 0x20756C0 is the entry 0x20756C4 rounded down to 32 bytes, and the five halfwords up
            // to the call site 0x20756CE all sit in that span.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20756C0, 5, true);
            NoteBlock(ctx, 0x20756C4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                HandleEvents(ctx, 0x20756C4);
            uint __newSp_0 = (ctx.R13 - 0x8);
            NTRModern.ARM9.Memory.Write32(__newSp_0 + 0x0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__newSp_0 + 0x4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_0, 2, true);

            ctx.R13 = ctx.R13 - 0x8;
            ctx.R4 = ctx.R0;
            /* ADDS */
            {
                uint _op1 = ctx.R4;
                uint _op2 = (uint)(0x4);
                // For R4 = 0xFFFFFFFF the sum 3 sets C with N, Z and V clear. For R4 = 0x80000000
                // it gives 0x80000004, setting N only.
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202E040, true);
            // The return address is the call site 0x20756CE with bit 0 set, and the unmasked site
            // is the resume key.
            ctx.R14 = (uint)(0x20756CF);
            PushActiveCall(0x20756CE);
            Funcs.FUN_0202E040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20756CE)) return;
Block1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20756C0, 3, true);

            /* ADD (imm) */
            {
                uint _op1 = ctx.R4;
                uint _op2 = (uint)(0x0);
                // The result equals R4, so C and V are always false here and only N and Z can
                // vary.
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
            ctx.R14 = (uint)(0x20756D5);
            PushActiveCall(0x20756D4);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20756D4)) return;
Block3:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20756C0, 2, true);

            /* ADD (imm) */
            {
                uint _op1 = ctx.R4;
                uint _op2 = (uint)(0x0);
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }

            uint __sp_6 = ctx.R13;
            uint __spAddr_6 = (__sp_6 + 0x0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__spAddr_6);
            uint __retAddr_6 = NTRModern.ARM9.Memory.Read32(__spAddr_6 + 0x4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_6, 2, false);
            ctx.R13 = __sp_6 + 0x8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles((__retAddr_6), (__retAddr_6 & 1) != 0);
            var __tgt_6 = __retAddr_6 & ~1u;
            if (__tgt_6 != __retTarget)
            {
                // Return targets from 0x20756C6 to 0x20756D7 land inside this routine's own body
                // and raise JumpError instead of jumping.
                if (__tgt_6 >= 0x20756C6 && __tgt_6 <= 0x20756D7)
                    throw JumpError("FUN_020756C4", 0x20756D6, __retAddr_6);
                uint __savedLR_4 = ctx.R14;
                IndirectJump(ctx, __retAddr_6);
                TailJump(ctx, __savedLR_4, __retTarget);
            }
            /* T (bit 5) from LR bit 0 */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retAddr_6 & 1u) << 5), 0xFF);
        }
    }
}
