/*
 * Runs an emulated Thumb routine that saves R3 and the return address, calls FUN_020A532C, then
 * calls FUN_020249A8 with the registers as the first call leaves them, and returns 0 in R0. Either
 * call can start an unwind, and then the routine returns early; a resume re-enters at the label
 * after the matching call.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; using static RecompiledFuncs.ARM9.Funcs;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020574F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020574F0);
            uint callerAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x020574F6)) goto L_020574F6;
            if (Recomp.TakePendingResume(0x020574FA)) goto L_020574FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574E0, 3, true);
            Recomp.NoteBlock(ctx, 0x020574F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020574F0);
            uint V574F0 = ctx.R13;
            uint V574F4 = V574F0 - 0x8;
            // This pushes R3 alongside the return address to make an 8-byte frame with R3 at the
            // lower word, and R3 is restored from it at exit.
            Memory.Write32(V574F4, ctx.R3);
            Memory.Write32(V574F4 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V574F4, 2, true);
            ctx.R13 = V574F0 - 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020574F7;
            Recomp.PushActiveCall(0x020574F6);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574F6)) return;
            L_020574F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            // Bit 0 of the stored return address keeps the callee returning in Thumb state, and R0
            // to R3 are passed on unchanged from FUN_020A532C.
            ctx.R14 = 0x020574FB;
            Recomp.PushActiveCall(0x020574FA);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574FA)) return;
            L_020574FA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020574E0, 2, true);
            uint V5753C = 0x0;
            ctx.N = (int)(V5753C) < 0; ctx.Z = V5753C == 0;
            // R0 = 0 is the return value, and the Z flag is left set by loading it.
            ctx.R0 = V5753C;
            uint V57540 = ctx.R13;
            uint V57540_addr = V57540;
            ctx.R3 = Memory.Read32(V57540_addr);
            uint ret = Memory.Read32(V57540_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V57540_addr, 2, false);
            ctx.R13 = V57540 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != callerAddr)
            {
                // This is an unsigned range test. A popped address from 0x020574F2 up to
                // 0x020574FE lies inside this routine, which has no label for it, so it throws.
                // Any other mismatched address goes through IndirectJump and then TailJump.
                if ((ret & ~1u) - 0x020574F2 < 12)
                    throw Recomp.JumpError("FUN_020574F0", 0x020574FC, ret);
                uint V8 = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, V8, callerAddr);
            }
            
            // The CPSR Thumb bit is set from bit 0 of the popped return word before control goes
            // back to the caller.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 1) << 5, 0xFF);
        }
    }
}
