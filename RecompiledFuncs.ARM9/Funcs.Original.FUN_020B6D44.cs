/*
 * Emulates the Thumb routine at 0x020B6D44, which takes a pointer in r0 and keeps it in r4 while
 * it works. It stores the literal 0x0210BD50 into the pointer's first word. If the word at offset
 * 16 is nonzero, it passes that word to FUN_020BB804 and then zeroes it. Next it calls
 * FUN_020CF3B4 with the pointer and returns the pointer in r0. Resume labels, unwinding checks and
 * the return routing work as in the other routines here.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Branch \to 020bb804
        /// Branch \to 020cf3b4
        /// </summary>
        public static void FUN_020B6D44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6D44);
            // The Thumb bit is stripped so the popped lr can be compared with the caller's
            // address.
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6D56)) goto L_020B6D56;
                if (Recomp.TakePendingResume(0x020B6D5A)) goto L_020B6D5A;
                if (Recomp.TakePendingResume(0x020B6D60)) goto L_020B6D60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D40, 7);
            Recomp.NoteBlock(ctx, 0x020B6D44);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B6D44);
            // push {r4, lr}
            uint spPush0 = ctx.R13;
            uint addr0 = spPush0 - 0x8;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = spPush0 - 0x8;
            // r4 holds the pointer so that it can be put back in r0 after each call.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6D64);
            ctx.R0 = 0x0210BD50;
            Memory.Write32(ctx.R4, ctx.R0);
            // Comparing with zero leaves C always set, because every unsigned value is at least 0.
            // V is always clear, and Z is set only when the word is 0.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint xc5 = ctx.R0;
            uint xc6 = 0x00000000;
            uint sum21 = xc5 - xc6;
            ctx.N = (int)(sum21) < 0;
            ctx.Z = sum21 == 0;
            ctx.C = xc5 >= xc6;
            ctx.V = (int)((xc5 ^ xc6) & (xc5 ^ sum21)) < 0;
            // A zero word at offset 16 means there is nothing to release, so both the call and the
            // clearing store are skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6D5A);
                goto L_020B6D5A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D40, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804);
            ctx.R14 = 0x020B6D57;
            Recomp.PushActiveCall(0x020B6D56);
            // r0 still holds the word read from offset 16, so that word is the argument.
            Funcs.FUN_020BB804(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D56)) return;
            L_020B6D56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D40, 2);
            ctx.R0 = 0x00000000;
            // The slot is zeroed so that offset 16 reads 0 once the routine returns.
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            L_020B6D5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D40, 3);
            uint xc9 = ctx.R4;
            uint xca = 0x00000000;
            uint sum22 = xc9 + xca;
            ctx.N = (int)(sum22) < 0;
            ctx.Z = sum22 == 0;
            ctx.C = sum22 < xc9;
            ctx.V = (int)((xc9 ^ sum22) & (xca ^ sum22)) < 0;
            // The pointer is reloaded from r4 as the argument, without assuming that r0 survived
            // the earlier call.
            ctx.R0 = sum22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4);
            ctx.R14 = 0x020B6D61;
            Recomp.PushActiveCall(0x020B6D60);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D60)) return;
            L_020B6D60:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6D60, 2);
            uint xcc = ctx.R4;
            uint xcd = 0x00000000;
            uint sum23 = xcc + xcd;
            ctx.N = (int)(sum23) < 0;
            ctx.Z = sum23 == 0;
            ctx.C = sum23 < xcc;
            ctx.V = (int)((xcc ^ sum23) & (xcd ^ sum23)) < 0;
            // The pointer is returned unchanged in r0, for example 0x02100000 in gives 0x02100000
            // out.
            ctx.R0 = sum23;
            uint xd2 = ctx.R13;
            uint xd3 = xd2;
            ctx.R4 = Memory.Read32(xd3);
            uint xd4 = Memory.Read32(xd3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(xd3, 2, false);
            ctx.R13 = xd2 + 0x8;
            // The jump cost depends on whether bit 0 of the popped lr selects Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(xd4, (xd4 & 1u) != 0);
            if ((xd4 & ~1u) != returnAddress)
            {
                // A popped target of 0x020B6D5A is treated as a branch back into this routine, so
                // control re-enters before the FUN_020CF3B4 call.
                if ((xd4 & ~1u) == 0x020B6D5A)
                {
                    goto L_020B6D5A;
                }
                // Any other target from 0x020B6D46 up to 0x020B6D67 lies inside the routine and
                // raises a jump error.
                if ((xd4 & ~1u) - 0x020B6D46 < 0x22)
                {
                    throw Recomp.JumpError("FUN_020B6D44", 0x020B6D62, xd4);
                }
                uint tailLR7 = ctx.R14;
                Recomp.IndirectJump(ctx, xd4);
                Recomp.TailJump(ctx, tailLR7, returnAddress);
            }
            // The Thumb bit in CPSR follows bit 0 of the popped lr.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((xd4 & 1) << 5), 0xFF);
        }
    }
}
