/*
 * Runs a sequence of five calls around a 224-byte stack buffer. FUN_02024700 first gets (8, 2, 0).
 * The buffer then goes through FUN_02019D10 (with 0xE0), FUN_02079798 (after the incoming R0) and
 * FUN_020B3CA8. FUN_02024730 gets (8, 2) last. The incoming R0 survives in R5 and the buffer
 * address in R4. Each call has a return label that the entry's pending-resume checks can target to
 * continue past that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 02079B68
        public static void FUN_02079B68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2079B68);

            // Bit 0 is dropped so the popped lr matches in either instruction set; a caller lr of
            // 0x02004567 gives 0x02004566.
            uint returnAddress = ctx.R14 & ~1u;
            // Five return points can be resumed. Each skips the push and stack reservation, so
            // R13, R4 and R5 must already hold their values from that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2079B78))
                {
                    goto L_02079B78;
                }
                if (Recomp.TakePendingResume(0x2079B82))
                {
                    goto L_02079B82;
                }
                if (Recomp.TakePendingResume(0x2079B8A))
                {
                    goto L_02079B8A;
                }
                if (Recomp.TakePendingResume(0x2079B90))
                {
                    goto L_02079B90;
                }
                if (Recomp.TakePendingResume(0x2079B98))
                {
                    goto L_02079B98;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b60, 8, true);

            // push r3, r4, r5, lr
            Recomp.NoteBlock(ctx, 0x2079b68);

            {
                var cycles = Scheduler.NextEvent;
                if (Scheduler.Cycles >= cycles)
                {
                    var address = (uint)0x2079b68;
                    Recomp.HandleEvents(ctx, address);
                }
            }
            uint _original = ctx.R13;
            // Starting from R13 = 0x027E0300, the registers go to 0x027E02F0 through 0x027E02FC,
            // and the buffer after the 224-byte drop starts at 0x027E0210.
            uint _addr = unchecked(_original - 16);
            Memory.Write32(_addr, ctx.R3);
            Memory.Write32(_addr + 4, ctx.R4);
            Memory.Write32(_addr + 8, ctx.R5);
            Memory.Write32(_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);

            ctx.R13 = unchecked(_original - 16);

            // sub sp, #0xe0
            ctx.R13 = unchecked(ctx.R13 - 224);

            // add r5, r0, #0
            ctx.R5 = unchecked(ctx.R0 + 0);
            // R5 takes the incoming R0 unchanged; with a zero operand, C and V are both false.
            ctx.C = ctx.R5 < ctx.R0;
            ctx.V = (~(ctx.R0 ^ 0) & (ctx.R0 ^ ctx.R5)) >> 31 != 0;

            // mov r0, #8
            ctx.R0 = 8;

            // mov r1, #2
            ctx.R1 = 2;

            // mov r2, #0
            ctx.R2 = 0;
            // A zero result gives N false and Z true, and these are the flags the call sees.
            ctx.N = 0 >> 31 != 0;
            ctx.Z = 0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700, true);

            // bl 2024700
            ctx.R14 = 0x2079b79;
            Recomp.PushActiveCall(0x2079B78);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            // Returning here on an unwind that cannot resume leaves the 240-byte frame and pushed
            // registers unreleased.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B78)) return;
L_02079B78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b60, 4, true) + CPUTiming.FetchCycles(0x2079b80, 1, true);

            // mov r4, sp
            ctx.R4 = ctx.R13;

            // add r0, r4, #0
            ctx.R0 = unchecked(ctx.R4 + 0);
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R0)) >> 31 != 0;

            // mov r1, #0xe0
            ctx.R1 = 0xe0;
            ctx.N = 0xe0 >> 31 != 0;
            ctx.Z = 0xe0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d10, true);

            // bl 2019d10
            ctx.R14 = 0x2079b83;
            Recomp.PushActiveCall(0x2079B82);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B82)) return;
L_02079B82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b80, 4, true);

            // mov r0, r5
            ctx.R0 = ctx.R5;

            // add r1, r4, #0
            ctx.R1 = unchecked(ctx.R4 + 0);
            ctx.N = ctx.R1 >> 31 != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R1)) >> 31 != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798, true);

            // bl 2079798
            ctx.R14 = 0x2079b8b;
            Recomp.PushActiveCall(0x2079B8A);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B8A)) return;
L_02079B8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b80, 3, true);

            // add r0, r4, #0
            ctx.R0 = unchecked(ctx.R4 + 0);
            ctx.N = ctx.R0 >> 31 != 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R0)) >> 31 != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b3ca8, true);

            // bl 20b3ca8
            ctx.R14 = 0x2079b91;
            Recomp.PushActiveCall(0x2079B90);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B90)) return;
L_02079B90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b80, 4, true);

            // mov r0, #8
            ctx.R0 = 8;

            // mov r1, #2
            ctx.R1 = 2;
            ctx.N = 2 >> 31 != 0;
            ctx.Z = 2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024730, true);

            // bl 2024730
            ctx.R14 = 0x2079b99;
            Recomp.PushActiveCall(0x2079B98);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B98)) return;
L_02079B98:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2079b80, 2, true);

            // add sp, #0xe0
            ctx.R13 = unchecked(ctx.R13 + 224);

            // pop r3, r4, r5, lr
            uint _addr2 = ctx.R13;
            ctx.R3 = Memory.Read32(_addr2 + 0);
            ctx.R4 = Memory.Read32(_addr2 + 4);
            ctx.R5 = Memory.Read32(_addr2 + 8);
            uint newPC = Memory.Read32(_addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
            // This brings R13 back to its entry value, the 224 bytes having been released just
            // above.
            ctx.R13 = unchecked(_addr2 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // A popped lr matching the caller's is a normal return, and only CPSR bit 5, the Thumb
            // flag, is rewritten from bit 0 of the popped return address.
            if ((newPC & ~1u) == returnAddress)
            {
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (newPC & 1u) << 5, 0xff);
                return;
            }
            // A target inside this function's own range, other than the caller's return address,
            // raises a jump error instead of being followed.
            if ((newPC & ~1u) is >= 0x2079B6A and <= 0x2079B9A)
            {
                throw Recomp.JumpError("FUN_02079B68", 0x2079b9a, newPC);
            }
            // R14 is read before IndirectJump and passed to TailJump with the caller's return
            // address.
            var _retLr = ctx.R14;
            Recomp.IndirectJump(ctx, newPC);
            Recomp.TailJump(ctx, _retLr, returnAddress);
        }
    }
}
