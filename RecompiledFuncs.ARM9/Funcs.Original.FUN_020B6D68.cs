/*
 * Emulates the Thumb routine at 0x020B6D68, which keeps its r0 pointer in r4 and passes it first
 * to FUN_020CF3B4 and then to FUN_0205799C. Afterward it returns the same pointer in r0. The
 * routine has only two call sites with resume labels and no branches back inside itself. Its
 * epilogue therefore either returns to the caller, throws for targets inside the routine, or hands
 * any other target to IndirectJump and TailJump.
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
        /// Branch \to 0205799c
        /// Branch \to 020cf3b4
        /// </summary>
        public static void FUN_020B6D68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6D68);
            // The caller's address is kept without its Thumb bit for the return check at the end.
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A pending resume skips the prologue and continues right after whichever call is
                // being resumed.
                if (Recomp.TakePendingResume(0x020B6D70)) goto L_020B6D70;
                if (Recomp.TakePendingResume(0x020B6D76)) goto L_020B6D76;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D60, 4);
            Recomp.NoteBlock(ctx, 0x020B6D68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B6D68);
            // push {r4, lr}
            uint spPush0 = ctx.R13;
            uint addr0 = spPush0 - 0x8;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = spPush0 - 0x8;
            uint xd9 = ctx.R0;
            uint xda = 0x00000000;
            uint sum24 = xd9 + xda;
            ctx.N = (int)(sum24) < 0;
            ctx.Z = sum24 == 0;
            ctx.C = sum24 < xd9;
            ctx.V = (int)((xd9 ^ sum24) & (xda ^ sum24)) < 0;
            // r4 keeps the pointer, and r0 is reloaded from it before each later use rather than
            // relying on r0 surviving a call.
            ctx.R4 = sum24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4);
            ctx.R14 = 0x020B6D71;
            Recomp.PushActiveCall(0x020B6D70);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            // The method returns early unless TryResumeAt accepts this call site as the place to
            // continue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D70)) return;
            L_020B6D70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D60, 3);
            uint xdd = ctx.R4;
            uint xde = 0x00000000;
            uint sum25 = xdd + xde;
            ctx.N = (int)(sum25) < 0;
            ctx.Z = sum25 == 0;
            ctx.C = sum25 < xdd;
            ctx.V = (int)((xdd ^ sum25) & (xde ^ sum25)) < 0;
            ctx.R0 = sum25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C);
            ctx.R14 = 0x020B6D77;
            Recomp.PushActiveCall(0x020B6D76);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D76)) return;
            L_020B6D76:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6D60, 2);
            uint xe0 = ctx.R4;
            uint xe1 = 0x00000000;
            uint sum26 = xe0 + xe1;
            ctx.N = (int)(sum26) < 0;
            ctx.Z = sum26 == 0;
            ctx.C = sum26 < xe0;
            ctx.V = (int)((xe0 ^ sum26) & (xe1 ^ sum26)) < 0;
            // The pointer goes back in r0 as the result. The flags match a plain move, with C and
            // V clear.
            ctx.R0 = sum26;
            uint xe6 = ctx.R13;
            uint xe7 = xe6;
            ctx.R4 = Memory.Read32(xe7);
            uint xe8 = Memory.Read32(xe7 + 4);
            // The two-word pop is charged as a sequential burst, just like the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(xe7, 2, false);
            ctx.R13 = xe6 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(xe8, (xe8 & 1u) != 0);
            if ((xe8 & ~1u) != returnAddress)
            {
                // Targets from 0x020B6D6A up to 0x020B6D79 lie inside this routine and throw.
                // Lower addresses wrap around and fall through to the indirect jump.
                if ((xe8 & ~1u) - 0x020B6D6A < 0x10)
                {
                    throw Recomp.JumpError("FUN_020B6D68", 0x020B6D78, xe8);
                }
                uint tailLR11 = ctx.R14;
                Recomp.IndirectJump(ctx, xe8);
                Recomp.TailJump(ctx, tailLR11, returnAddress);
            }
            // The Thumb bit in CPSR is taken from bit 0 of the popped lr, and the other bits are
            // kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((xe8 & 1) << 5), 0xFF);
        }
    }
}
