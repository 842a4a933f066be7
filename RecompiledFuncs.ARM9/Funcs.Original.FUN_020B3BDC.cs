/*
 * Runs a short Thumb routine that saves R4 and the link register on the stack, copies R0 into R4,
 * calls FUN_020B4A68, then returns the saved R4 value in R0 and restores R4. As a result, the
 * routine's result is the same value it received in R0. Cycle costs are added to and subtracted
 * from Scheduler.Cycles along the way, and pending events are handled before the body runs. A
 * pending resume at 0x020B3BE4 skips the prologue and the call, and continues with the code that
 * follows the call.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B3BDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3BDC);
            // This is the caller's return address with the Thumb bit cleared. It is compared with
            // the popped return address to tell a plain return from any other jump.
            System.UInt32 uVar1 = (System.UInt32)((System.UInt32)ctx.R14 & (System.UInt32)(4294967294UL));
            System.UInt32 uVar2;
            System.UInt32 uVar3;
            System.UInt32 uVar4;
            System.UInt32 uVar5;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B3BE4))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3BC0, 2, true) + CPUTiming.FetchCycles(0x020B3BE0, 2, true);
                Recomp.NoteBlock(ctx, 0x020B3BDC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020B3BDC);
                }
                uVar2 = (System.UInt32)((System.UInt32)ctx.R13);
                // The push stores R4 at SP-8 and LR at SP-4. The pop below reads them back in the
                // same order before raising SP by 8.
                uVar3 = (System.UInt32)((System.UInt32)uVar2 - (System.UInt32)8);
                Memory.Write32(uVar3, (System.UInt32)ctx.R4);
                Memory.Write32((System.UInt32)(uVar3 + 4U), (System.UInt32)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar3, 2, true);
                ctx.R13 = (System.UInt32)((System.UInt32)uVar2 - (System.UInt32)(8U));
                uVar4 = (System.UInt32)((System.UInt32)ctx.R0);
                uVar5 = (System.UInt32)(0U);
                // Adding zero sets N and Z from the value itself. C and V always come out false:
                // for example, with R0 = 0x80000000, N is true and C, V and Z are false.
                System.UInt32 uVar6 = (System.UInt32)((System.UInt32)uVar4 + (System.UInt32)uVar5);
                ctx.N = (System.Int32)uVar6 < (System.Int32)0;
                ctx.Z = uVar6 == 0U;
                ctx.C = uVar6 < uVar4;
                ctx.V = (System.Int32)(((System.UInt32)(uVar4 ^ uVar6) & (System.UInt32)(uVar5 ^ uVar6))) < (System.Int32)0;
                ctx.R4 = (System.UInt32)uVar6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A68, true);
                // The return address 0x020B3BE4 has bit 0 set so that the return stays in Thumb
                // state.
                ctx.R14 = (System.UInt32)(0x020B3BE5);
                Recomp.PushActiveCall(0x020B3BE4);
                Funcs.FUN_020B4A68(ctx);
                Recomp.PopActiveCall();
                // This call did not return — unwind control until its caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3BE4))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B3BE0, 2, true);
            System.UInt32 uVar7 = (System.UInt32)((System.UInt32)ctx.R4);
            System.UInt32 uVar8 = (System.UInt32)(0U);
            System.UInt32 uVar9 = (System.UInt32)((System.UInt32)uVar7 + (System.UInt32)uVar8);
            ctx.N = (System.Int32)uVar9 < (System.Int32)0;
            ctx.Z = uVar9 == 0U;
            ctx.C = uVar9 < uVar7;
            ctx.V = (System.Int32)(((System.UInt32)(uVar7 ^ uVar9) & (System.UInt32)(uVar8 ^ uVar9))) < (System.Int32)0;
            // R0 receives the R4 copy, which was restored after a resume.
            ctx.R0 = (System.UInt32)uVar9;
            System.UInt32 uVar10 = (System.UInt32)((System.UInt32)ctx.R13);
            System.UInt32 uVar11 = (System.UInt32)uVar10;
            ctx.R4 = (System.UInt32)Memory.Read32(uVar11);
            System.UInt32 uVar12 = (System.UInt32)Memory.Read32(uVar11 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 2, false);
            ctx.R13 = (System.UInt32)((System.UInt32)uVar10 + (System.UInt32)(8U));
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, (uVar12 & 1) != 0);
            if ((uVar12 &~ 1U) != uVar1)
            {
                // Unsigned wrap makes this catch only targets 0x020B3BDE to 0x020B3BE7, which lie
                // inside this routine. For example, 0x020B3BE4 gives 6 and throws, while
                // 0x020B3BDC wraps to 0xFFFFFFFE and does not.
                if ((uVar12 &~ 1U) - 0x020B3BDE < 10)
                {
                    throw Recomp.JumpError("FUN_020B3BDC", 0x020B3BE6, uVar12);
                }
                System.UInt32 uVar13 = (System.UInt32)((System.UInt32)ctx.R14);
                // For any other target, control jumps there, and TailJump then gets the current LR
                // and the entry return address.
                Recomp.IndirectJump(ctx, uVar12);
                Recomp.TailJump(ctx, uVar13, uVar1);
            }
            // The CPSR Thumb bit (bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR((System.UInt32)(ctx.CPSR & ~(System.UInt32)(0x20U)) | (System.UInt32)(((System.UInt32)uVar12 & (System.UInt32)(0x1U)) << 5), 255);
        }
    }
}
