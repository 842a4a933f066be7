/*
 * Runs a short guest routine on the emulated ARM9 state. It keeps the incoming R0 in R4, calls
 * FUN_020A532C, builds a 16-byte stack frame from that result and the saved argument, and passes a
 * pointer to that frame to FUN_02032D04. A nonzero result from that call turns into R4 = 1, while
 * zero leaves R4 at 0. That flag then goes to FUN_020D5138, after which the saved argument goes to
 * FUN_020A4490 with R1 = 0, and R0 is set to 1. Each call is bracketed by
 * PushActiveCall/PopActiveCall and followed by a resume label, so an unwound run can re-enter this
 * method just past the call it stopped in.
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
        /// FUN_020d3948
        /// </summary>
        public static void FUN_020D3948(RecompContext ctx)
        {
            NoteEntry(0x020D3948);
            uint returnTarget;

            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address against it to choose between a plain return and an indirect jump.
            returnTarget = ctx.R14 & 0xfffffffe;
            // When an unwind is being resumed, the matching label right after a call lets
            // execution continue from there. This skips the prologue and the calls that already
            // ran.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020D3952)) goto lab_020d3952;
                if (TakePendingResume(0x020D3966)) goto lab_020d3966;
                if (TakePendingResume(0x020D396C)) goto lab_020d396c;
                if (TakePendingResume(0x020D3972)) goto lab_020d3972;
                if (TakePendingResume(0x020D397A)) goto lab_020d397a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3940, 5, true);
            NoteBlock(ctx, 0x020D3948);
            // Pending scheduler events run at block entry once the cycle count has reached
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020D3948);
            uint sp = (uint)ctx.R13;
            uint writeBack = (uint)(sp - 8);
            // Pushes R4 at sp-8 and R14 at sp-4, and the epilogue pops them from the same slots.
            // The second decrement below reserves 16 more bytes for the local frame.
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
            // Adding 0 copies the argument into R4, sets N and Z from it, and clears C and V. R4
            // keeps the argument until it is stored into the frame.
            ctx.R4 = result1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // Each return address here has bit 0 set (0x020d3953 for the label 0x020D3952), and
            // the label itself is the even address.
            ctx.R14 = 0x020d3953;
            PushActiveCall(0x020D3952);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If an unwind is in progress and this call site is not the one being resumed, the
            // method leaves at once without running the rest.
            if (IsUnwinding && !TryResumeAt(0x020D3952))
                return;
        lab_020d3952:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3940, 7, true) + CPUTiming.FetchCycles(0x020D3960, 3, true);
            ctx.R1 = ctx.R13;
            // After these stores the frame is: [sp] and [sp+8] hold the first call's result, and
            // [sp+4] and [sp+12] hold the saved argument. R0 then points at the frame for the next
            // call.
            Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            uint operand2 = (uint)ctx.R1;
            uint imm2 = 0;
            uint result2 = (uint)operand2 + imm2;
            ctx.C = result2 < operand2;
            ctx.V = (int)((operand2 ^ result2) & (imm2 ^ result2)) < 0;
            ctx.R0 = result2;
            ctx.R1 = 0;
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R4);
            // R4 is reset to 0 so it can serve as the flag chosen after FUN_02032D04 returns.
            uint result3 = 0;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.R4 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020d3967;
            PushActiveCall(0x020D3966);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3966))
                return;
        lab_020d3966:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3960, 2, true);
            uint testValue = (uint)ctx.R0;
            ctx.Z = testValue == 0;
            // Turns the call's result into 0 or 1. A result of 0 leaves R4 at 0, and any other
            // value, for example 0x80, sets R4 to 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D396C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3960, 1, true);
                ctx.R4 = 0x00000001;
            }
        lab_020d396c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3960, 3, true);
            uint operand4 = (uint)ctx.R4;
            uint imm4 = 0;
            uint result4 = (uint)operand4 + imm4;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0;
            ctx.C = result4 < operand4;
            ctx.V = (int)((operand4 ^ result4) & (imm4 ^ result4)) < 0;
            ctx.R0 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5138, true);
            ctx.R14 = 0x020d3973;
            PushActiveCall(0x020D3972);
            Funcs.FUN_020D5138(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D3972))
                return;
        lab_020d3972:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3960, 4, true);
            // Takes the saved argument back from [sp+4] as the first parameter, with R1 cleared,
            // for FUN_020A4490.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint result5 = 0;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0;
            ctx.R1 = result5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020d397b;
            PushActiveCall(0x020D397A);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D397A))
                return;
        lab_020d397a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3960, 3, true);
            // Sets R0 to 1 as the result, whatever the calls returned.
            uint result6 = 0x00000001;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.R0 = result6;
            // Frees the 16 local bytes, then pops R4 and the saved return address, leaving sp
            // where it was on entry.
            ctx.R13 = ctx.R13 + (uint)0x10;
            uint popSp = (uint)ctx.R13;
            uint popAddress = (uint)popSp;
            ctx.R4 = Read32(popAddress);
            uint returnAddress = Read32(popAddress + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = popSp + 0x8;

            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A popped address other than the caller's return is handled three ways. 0x020D396C
            // re-enters the flag call inside this method, any other address from 0x020d394a up to
            // but not including 0x020d3980 throws, and anything else runs as an indirect jump
            // followed by a tail jump back to returnTarget. The unsigned subtraction makes lower
            // addresses wrap and fail the range test, for example 0x020D3900 - 0x020d394a =
            // 0xFFFFFFB6.
            if ((returnAddress & 0xFFFFFFFE) != returnTarget)
            {
                if ((returnAddress & 0xFFFFFFFE) == 0x020D396C)
                    goto lab_020d396c;
                if ((returnAddress & 0xFFFFFFFE) - 0x020d394a < 0x36)
                    throw JumpError(nameof(FUN_020D3948), 0x020D397E, returnAddress);

                var _ret = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, _ret, returnTarget);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps the other
            // bits.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
