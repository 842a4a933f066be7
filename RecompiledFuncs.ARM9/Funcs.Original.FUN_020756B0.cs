/*
 * Keeps the incoming R0 in R4, calls FUN_0202E040 with R0 = R4 + 4 and then FUN_0205799C with R0 =
 * R4, then sets R0 to R4 again and returns. R4 and LR are saved on the emulated stack for the
 * whole body. Each call is wrapped in an active-call record, so an unwind can resume at the label
 * after that call or leave early. The popped return address is checked against the entry LR to
 * choose between a plain return and an indirect jump.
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
        public static void FUN_020756B0(RecompContext ctx)
        {
            NoteEntry(0x20756B0);
            // Captured before the calls overwrite R14. Bit 0 is cleared here and on the popped
            // address, so 0x02001235 and 0x02001234 compare equal.
            uint __retTarget = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20756BA)) goto Block1;
                if (TakePendingResume(0x20756C0)) goto Block3;
            }

            // 0x20756A0 is the entry 0x20756B0 rounded down to 32 bytes, and the five halfwords up
            // to the call site 0x20756BA all lie in that span.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20756A0, 5, true);
            NoteBlock(ctx, 0x20756B0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                HandleEvents(ctx, 0x20756B0);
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
                // For R4 = 0xFFFFFFFC the sum wraps to 0, setting Z and C with N and V clear. For
                // R4 = 0x7FFFFFFE it gives 0x80000002, setting N and V.
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202E040, true);
            ctx.R14 = (uint)(0x20756BB);
            PushActiveCall(0x20756BA);
            Funcs.FUN_0202E040(ctx);
            PopActiveCall();
            // During an unwind that does not stop at this call site, the rest of the body is
            // skipped, including the stack pop.
            if (IsUnwinding && !TryResumeAt(0x20756BA)) return;
Block1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20756A0, 3, true);

            /* ADD (imm) */
            {
                uint _op1 = ctx.R4;
                uint _op2 = (uint)(0x0);
                // Adding zero copies R4 into R0, so C and V always end false and only N and Z
                // follow the value.
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
            ctx.R14 = (uint)(0x20756C1);
            PushActiveCall(0x20756C0);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20756C0)) return;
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
                // A target from 0x20756B2 to 0x20756C3 falls inside this routine past its entry
                // and raises JumpError.
                if (__tgt_6 >= 0x20756B2 && __tgt_6 <= 0x20756C3)
                    throw JumpError("FUN_020756B0", 0x20756C2, __retAddr_6);
                uint __savedLR_4 = ctx.R14;
                IndirectJump(ctx, __retAddr_6);
                TailJump(ctx, __savedLR_4, __retTarget);
            }
            /* T (bit 5) from LR bit 0 */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retAddr_6 & 1u) << 5), 0xFF);
        }
    }
}
