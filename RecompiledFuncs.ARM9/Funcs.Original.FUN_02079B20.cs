/*
 * Runs three calls against a 224-byte scratch buffer on the stack, then restores the saved
 * registers and returns. The incoming R0 is kept in R5 and the buffer address in R4. FUN_02019D10
 * gets (buffer, 0xE0), FUN_02079798 gets (incoming R0, buffer) and FUN_020B40C0 gets (buffer,
 * incoming R0). Each call sits between PushActiveCall and PopActiveCall, with a label after it.
 * The entry's pending-resume checks can jump to that label to continue from that return point.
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
        // 02079B20
        public static void FUN_02079B20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2079B20);

            // Bit 0 is cleared so the final comparison with the popped lr ignores the Thumb
            // marker; a caller lr of 0x02001235 becomes 0x02001234.
            uint returnAddress = ctx.R14 & ~1u;
            // A resume jumps past the push and the stack reservation. It relies on R13, R4 and R5
            // already holding the values they had at that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2079B30))
                {
                    goto L_02079B30;
                }
                if (Recomp.TakePendingResume(0x2079B38))
                {
                    goto L_02079B38;
                }
                if (Recomp.TakePendingResume(0x2079B40))
                {
                    goto L_02079B40;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b20, 8, true);

            // push r3, r4, r5, lr
            Recomp.NoteBlock(ctx, 0x2079b20);

            {
                var cycles = Scheduler.NextEvent;
                if (Scheduler.Cycles >= cycles)
                {
                    var address = (uint)0x2079b20;
                    Recomp.HandleEvents(ctx, address);
                }
            }
            uint _original = ctx.R13;
            // With R13 at 0x027E0100, the words go to 0x027E00F0 through 0x027E00FC, R3 lowest and
            // lr highest. After the later 224-byte drop, the buffer starts at 0x027E0010.
            uint _addr = unchecked(_original - 16);
            Memory.Write32(_addr, ctx.R3);
            Memory.Write32(_addr + 4, ctx.R4);
            Memory.Write32(_addr + 8, ctx.R5);
            Memory.Write32(_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);

            ctx.R13 = unchecked(_original - 16);

            // sub sp, #0xe0
            ctx.R13 = unchecked(ctx.R13 - 224);

            // mov r4, sp
            ctx.R4 = ctx.R13;

            // mov r5, r0
            ctx.R5 = ctx.R0;

            // add r0, r4, #0
            ctx.R0 = unchecked(ctx.R4 + 0);
            // Adding zero leaves R0 equal to R4, so C and V both come out false; N and Z are set
            // by the next instruction.
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R0)) >> 31 != 0;

            // mov r1, #0xe0
            ctx.R1 = 0xe0;
            ctx.N = 0xe0 >> 31 != 0;
            ctx.Z = 0xe0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d10, true);

            // bl 2019d10
            ctx.R14 = 0x2079b31;
            // The active-call entry and resume address use 0x2079B30, the return address with its
            // Thumb bit cleared, while R14 keeps the odd form.
            Recomp.PushActiveCall(0x2079B30);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // When unwinding cannot resume here, the function exits at once, leaving the pushed
            // registers and the 240-byte frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B30)) return;
L_02079B30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b20, 4, true);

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
            ctx.R14 = 0x2079b39;
            Recomp.PushActiveCall(0x2079B38);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B38)) return;
L_02079B38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b20, 4, true);

            // mov r0, r4
            ctx.R0 = ctx.R4;

            // add r1, r5, #0
            ctx.R1 = unchecked(ctx.R5 + 0);
            ctx.N = ctx.R1 >> 31 != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < ctx.R5;
            ctx.V = (~(ctx.R5 ^ 0) & (ctx.R5 ^ ctx.R1)) >> 31 != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b40c0, true);

            // bl 20b40c0
            ctx.R14 = 0x2079b41;
            Recomp.PushActiveCall(0x2079B40);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B40)) return;
L_02079B40:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2079b40, 2, true);

            // add sp, #0xe0
            ctx.R13 = unchecked(ctx.R13 + 224);

            // pop r3, r4, r5, lr
            uint _addr2 = ctx.R13;
            ctx.R3 = Memory.Read32(_addr2 + 0);
            ctx.R4 = Memory.Read32(_addr2 + 4);
            ctx.R5 = Memory.Read32(_addr2 + 8);
            uint newPC = Memory.Read32(_addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
            // R13 is back at its entry value: 224 bytes were released above and these 16 finish
            // the frame.
            ctx.R13 = unchecked(_addr2 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // On a normal return the saved lr matches the caller's. Only CPSR bit 5, the Thumb
            // flag, is replaced, and it takes bit 0 of the popped address.
            if ((newPC & ~1u) == returnAddress)
            {
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (newPC & 1u) << 5, 0xff);
                return;
            }
            // A popped target inside this function's own address range, other than the normal
            // return, raises a jump error instead of being followed.
            if ((newPC & ~1u) is >= 0x2079b22 and <= 0x2079b43)
            {
                throw Recomp.JumpError("FUN_02079B20", 0x2079b42, newPC);
            }
            // R14 is read before IndirectJump runs, then passed to TailJump with the caller's
            // return address.
            var _retLr = ctx.R14;
            Recomp.IndirectJump(ctx, newPC);
            Recomp.TailJump(ctx, _retLr, returnAddress);
        }
    }
}
