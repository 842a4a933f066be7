/*
 * Reserves a 224-byte stack buffer and runs three calls against it before returning. FUN_02019D10
 * gets (buffer, 0xE0) and FUN_02079798 gets (incoming R0, buffer). FUN_020B3CA8 then gets only the
 * buffer in R0. The incoming R0 survives the calls in R5 and the buffer address in R4. A label
 * follows each call, and the entry's pending-resume checks can jump to one to continue after that
 * call.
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
        // 02079B44
        public static void FUN_02079B44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2079B44);

            // Clearing bit 0 makes the return test independent of the Thumb marker; a caller lr of
            // 0x02003001 gives 0x02003000.
            uint returnAddress = ctx.R14 & ~1u;
            // These jumps skip the push and the stack reservation, so the frame and R4/R5 must
            // already be as they were at that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2079B54))
                {
                    goto L_02079B54;
                }
                if (Recomp.TakePendingResume(0x2079B5C))
                {
                    goto L_02079B5C;
                }
                if (Recomp.TakePendingResume(0x2079B62))
                {
                    goto L_02079B62;
                }
            }
            // Fetch cost is charged against 0x2079B40 even though entry is 0x2079B44, the same
            // base the return-point blocks use.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b40, 8, true);

            // push r3, r4, r5, lr
            Recomp.NoteBlock(ctx, 0x2079b44);

            {
                var cycles = Scheduler.NextEvent;
                if (Scheduler.Cycles >= cycles)
                {
                    var address = (uint)0x2079b44;
                    Recomp.HandleEvents(ctx, address);
                }
            }
            uint _original = ctx.R13;
            // Entering with R13 at 0x027E0200 stores R3 at 0x027E01F0 and lr at 0x027E01FC. The
            // 224-byte buffer then begins at 0x027E0110.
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
            // The operand is zero, so R0 equals R4 and both C and V end up false.
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R0)) >> 31 != 0;

            // mov r1, #0xe0
            ctx.R1 = 0xe0;
            ctx.N = 0xe0 >> 31 != 0;
            ctx.Z = 0xe0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d10, true);

            // bl 2019d10
            ctx.R14 = 0x2079b55;
            Recomp.PushActiveCall(0x2079B54);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // When unwinding and this point will not take the resume, the method returns with the
            // frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B54)) return;
L_02079B54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b40, 4, true);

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
            ctx.R14 = 0x2079b5d;
            Recomp.PushActiveCall(0x2079B5C);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B5C)) return;
L_02079B5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2079b40, 2, true) + CPUTiming.FetchCycles(0x2079b60, 1, true);

            // add r0, r4, #0
            ctx.R0 = unchecked(ctx.R4 + 0);
            ctx.N = ctx.R0 >> 31 != 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (~(ctx.R4 ^ 0) & (ctx.R4 ^ ctx.R0)) >> 31 != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b3ca8, true);

            // bl 20b3ca8
            ctx.R14 = 0x2079b63;
            Recomp.PushActiveCall(0x2079B62);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2079B62)) return;
L_02079B62:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2079b60, 2, true);

            // add sp, #0xe0
            ctx.R13 = unchecked(ctx.R13 + 224);

            // pop r3, r4, r5, lr
            uint _addr2 = ctx.R13;
            ctx.R3 = Memory.Read32(_addr2 + 0);
            ctx.R4 = Memory.Read32(_addr2 + 4);
            ctx.R5 = Memory.Read32(_addr2 + 8);
            uint newPC = Memory.Read32(_addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
            // After these 16 bytes R13 equals its value on entry, the 224-byte buffer having been
            // released above.
            ctx.R13 = unchecked(_addr2 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // A popped lr equal to the caller's address is a plain return, and the Thumb flag in
            // CPSR bit 5 is taken from bit 0 of the popped return address.
            if ((newPC & ~1u) == returnAddress)
            {
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (newPC & 1u) << 5, 0xff);
                return;
            }
            // Any other target inside this function's own range raises a jump error instead of
            // being taken.
            if ((newPC & ~1u) is >= 0x2079b46 and <= 0x2079b64)
            {
                throw Recomp.JumpError("FUN_02079B44", 0x2079b64, newPC);
            }
            // R14 is captured before IndirectJump and handed to TailJump together with the
            // caller's return address.
            var _retLr = ctx.R14;
            Recomp.IndirectJump(ctx, newPC);
            Recomp.TailJump(ctx, _retLr, returnAddress);
        }
    }
}
