/*
 * Emulates a short routine that saves R4 and the return address on an 8-byte stack frame, keeps
 * the incoming R0 in R4, and calls FUN_020C4FE8. It then calls FUN_0205799C with that saved value
 * in R0 and hands the same value back in R0. Each block adds fetch and jump cycles to the
 * scheduler, and events are handled at entry. Labels after each call let a pending resume or an
 * unwind re-enter mid-routine. The frame is popped at the end, and control returns either normally
 * or through an indirect jump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using System;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C8864(RecompContext ctx) {
            NoteEntry(0x020C8864);
            // The entry return address with the Thumb bit cleared is kept here so the popped
            // return address can be compared against it at exit.
            uint r14_30 = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // On a pending resume, execution skips the prologue and jumps straight to the
                // label after the matching call, so the frame is not pushed twice.
                if (TakePendingResume(0x020C886C)) goto L_020C886C;
                if (TakePendingResume(0x020C8872)) goto L_020C8872;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8860, 4, true);
            NoteBlock(ctx, 0x020C8864);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020C8864); }
            uint r13_20 = ctx.R13;
            uint r13_sp_55 = r13_20 - 8;
            uint r13_56 = r13_sp_55;
            // R4 is stored at SP and the return address at SP+4, and the epilogue reads them back
            // from the same offsets.
            Memory.Write32(r13_56 + 0, ctx.R4);
            Memory.Write32(r13_56 + 4, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r13_56, 2, true);

            ctx.R13 = r13_20 - 8;
            uint r0_in = ctx.R0;
            uint r0_addend = 0u;
            uint r4_sum = r0_in + r0_addend;
            ctx.N = (int)r4_sum < 0;
            ctx.Z = r4_sum == 0u;
            // Because the addend is zero, C and V always come out false, and Z is set only when R0
            // was 0.
            ctx.C = r4_sum < r0_in;
            ctx.V = (int)((r0_in ^ r4_sum) & (r0_addend ^ r4_sum)) < 0;
            ctx.R4 = r4_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true); ctx.R14 = 0x020C886Du; PushActiveCall(0x020C886Cu); Funcs.FUN_020C4FE8(ctx);
            PopActiveCall();
            // While unwinding, the routine returns unless TryResumeAt accepts this address, in
            // which case it falls through to the label.
            if (IsUnwinding && !TryResumeAt(0x020C886C)) { return; }
            L_020C886C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8860, 3, true);
            uint r4_in = ctx.R4;
            uint r4_addend = 0u;
            uint r0_sum = r4_in + r4_addend;
            ctx.N = (int)r0_sum < 0;
            ctx.Z = r0_sum == 0u;
            ctx.C = r0_sum < r4_in;
            ctx.V = (int)((r4_in ^ r0_sum) & (r4_addend ^ r0_sum)) < 0;
            ctx.R0 = r0_sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true); ctx.R14 = 0x020C8873u; PushActiveCall(0x020C8872u); Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020C8872)) { return; }
            L_020C8872:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020C8860, 2, true) + 1;
            uint r4_value = ctx.R4;
            uint r4_zero = 0u;
            uint r0_result = r4_value + r4_zero;
            ctx.N = (int)r0_result < 0;
            ctx.Z = r0_result == 0u;
            ctx.C = r0_result < r4_value;
            ctx.V = (int)((r4_value ^ r0_result) & (r4_zero ^ r0_result)) < 0;
            ctx.R0 = r0_result;
            uint r13_88 = ctx.R13;
            uint r13_sp_118 = r13_88;
            // R0 is set before R4 is reloaded, so the caller receives the value that was held
            // across both calls.
            ctx.R4 = Memory.Read32(r13_sp_118 + 0);
            uint r13_100 = Memory.Read32(r13_sp_118 + 4);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r13_sp_118, 2, false);

            ctx.R13 = r13_88 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13_100, (r13_100 & 1u) != 0u);

            // A popped return address that differs from the entry LR is not a plain return, so the
            // routine jumps through it instead.
            if ((r13_100 & ~1u) != r14_30) {
                // The unsigned subtraction only flags targets inside this routine. For example,
                // 0x020C8870 gives 0xA and throws, while lower addresses wrap to large values.
                if ((r13_100 & ~1u) - 0x020C8866 < 16u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C8864", 0x020C8874, r13_100); }
                uint parentReturn = ctx.R14;
                IndirectJump(ctx, r13_100);
                TailJump(ctx, parentReturn, r14_30);
            }
            // Bit 5 of CPSR is the Thumb bit, taken from the return address's low bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r13_100 & 1u) << 5), 0xFF);
        }
    }
}
