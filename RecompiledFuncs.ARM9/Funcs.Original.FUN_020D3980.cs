/*
 * Runs a guest routine that keeps the incoming R0 in R4 and calls FUN_020A532C. It then writes a
 * 16-byte local frame holding that call's result at [sp] and [sp+8] and the saved argument at
 * [sp+4] and [sp+12]. FUN_020D552C is called next with R0 still holding the first call's result,
 * followed by FUN_020A4490 with the saved argument in R0 and R1 = 0. R0 is set to 1 at the end.
 * Resume labels after each call let an unwound run re-enter just past the call it stopped in.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_020d3980
        /// </summary>
        public static void FUN_020D3980(RecompContext ctx)
        {
            NoteEntry(0x020D3980);
            uint returnTarget;

            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address against it.
            returnTarget = ctx.R14 & 0xfffffffe;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D398A)) goto lab_020d398a;
                if (TakePendingResume(0x020D3996)) goto lab_020d3996;
                if (TakePendingResume(0x020D399E)) goto lab_020d399e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3980, 5, true);
            NoteBlock(ctx, 0x020D3980);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020D3980);
            uint sp = (uint)ctx.R13;
            uint writeBack = (uint)(sp - 8);
            // Saves R4 and R14 just below sp. The next decrement reserves 16 more bytes for the
            // frame written after the first call.
            Write32(writeBack, ctx.R4);
            Write32(writeBack + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(writeBack, 2, true);
            ctx.R13 = sp - 0x8;
            ctx.R13 = ctx.R13 - (uint)0x10;
            uint operand1 = ctx.R0;
            uint imm1 = 0;
            uint result1 = (uint)operand1 + imm1;
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0;
            ctx.C = result1 < operand1;
            ctx.V = (int)((operand1 ^ result1) & (imm1 ^ result1)) < 0;
            // Adding 0 copies the argument into R4 and sets flags from it. R4 keeps the argument
            // across all three calls.
            ctx.R4 = result1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020d398b;
            PushActiveCall(0x020D398A);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D398A))
                return;
        lab_020d398a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3980, 6, true);
            // R0 is never pointed at the frame before the next call. FUN_020D552C therefore
            // receives the first call's result in R0, not the frame address.
            Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D552C, true);
            ctx.R14 = 0x020d3997;
            PushActiveCall(0x020D3996);
            Funcs.FUN_020D552C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3996))
                return;
        lab_020d3996:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3980, 4, true);
            uint operand2 = (uint)ctx.R4;
            uint imm2 = 0;
            uint result2 = (uint)operand2 + imm2;
            ctx.C = result2 < operand2;
            ctx.V = (int)((operand2 ^ result2) & (imm2 ^ result2)) < 0;
            // The argument saved in R4 becomes R0, and R1 is cleared for FUN_020A4490.
            ctx.R0 = result2;
            uint result3 = 0;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.R1 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020d399f;
            PushActiveCall(0x020D399E);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D399E))
                return;
        lab_020d399e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3980, 1, true) + CPUTiming.FetchCycles(0x020D39A0, 2, true);
            // Sets R0 to 1 as the result, whatever the called functions returned.
            uint result4 = 0x00000001;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0;
            ctx.R0 = result4;
            // Drops the 16 local bytes, then pops R4 and the saved return address, so sp ends
            // where it was on entry.
            ctx.R13 = ctx.R13 + (uint)0x10;
            uint popSp = (uint)ctx.R13;
            uint popAddress = (uint)popSp;
            ctx.R4 = Read32(popAddress);
            uint returnAddress = Read32(popAddress + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = popSp + 0x8;

            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A mismatched return address throws if it lies from 0x020d3982 up to but not
            // including 0x020d39a4 (0x020d3982 + 0x22), the span this method covers. Any other
            // address runs as an indirect jump and then a tail jump back to returnTarget.
            if ((returnAddress & 0xFFFFFFFE) != returnTarget)
            {
                if ((returnAddress & 0xFFFFFFFE) - 0x020d3982 < 0x22)
                    throw JumpError(nameof(FUN_020D3980), 0x020D39A2, returnAddress);

                var _ret = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, _ret, returnTarget);
            }
            // Sets the CPSR T bit from bit 0 of the return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
