/*
 * Runs one Thumb-mode guest routine on the emulated ARM9 register context. It saves R0–R3, then
 * R4–R6 with the return address, reserves a 256-byte stack buffer, and passes a pointer to the
 * saved R1 slot to FUN_02032D04. That call's R0 selects the route: values 0 to 10 index a byte
 * table in guest memory that yields one of eleven jump targets, and larger unsigned values go
 * straight to the block at 0x020CB734. Ten targets hand the saved-argument pointer to one callee
 * each; the 0x020CB734 block fills the buffer through several calls before a final call. Every
 * path ends in a shared epilogue that restores registers and the stack, then returns to the popped
 * address, with cycle costs charged to the scheduler throughout.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the caller's Thumb return address in R14 and up to four word arguments in R0–R3;
        /// on every normal path R0 at return is whatever the last callee left, because the epilogue
        /// never writes R0.
        /// </summary>
        public static void FUN_020CB6B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CB6B8);
            // Captured before anything else because each call below overwrites ctx.R14; the
            // epilogue compares the popped return address against this value to tell an ordinary
            // return from any other jump.
            uint targetThumb = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Saved-context dispatch: on resume convergence, choose the active call-return resume target.
                if (Recomp.TakePendingResume(0x020CB6C8))
                    goto bb_020CB6C8;
                // Every label in this method is listed, so any recorded resume point re-enters at
                // its block; a resume skips the prologue, so the stack frame and R4–R6 must
                // already be as they were when that point was left.
                if (Recomp.TakePendingResume(0x020CB6E4))
                    goto bb_020CB6E4;
                if (Recomp.TakePendingResume(0x020CB6EA))
                    goto bb_020CB6EA;
                if (Recomp.TakePendingResume(0x020CB6EC))
                    goto bb_020CB6EC;
                if (Recomp.TakePendingResume(0x020CB6F2))
                    goto bb_020CB6F2;
                if (Recomp.TakePendingResume(0x020CB6F4))
                    goto bb_020CB6F4;
                if (Recomp.TakePendingResume(0x020CB6FA))
                    goto bb_020CB6FA;
                if (Recomp.TakePendingResume(0x020CB6FC))
                    goto bb_020CB6FC;
                if (Recomp.TakePendingResume(0x020CB702))
                    goto bb_020CB702;
                if (Recomp.TakePendingResume(0x020CB704))
                    goto bb_020CB704;
                if (Recomp.TakePendingResume(0x020CB70A))
                    goto bb_020CB70A;
                if (Recomp.TakePendingResume(0x020CB70C))
                    goto bb_020CB70C;
                if (Recomp.TakePendingResume(0x020CB712))
                    goto bb_020CB712;
                if (Recomp.TakePendingResume(0x020CB714))
                    goto bb_020CB714;
                if (Recomp.TakePendingResume(0x020CB71A))
                    goto bb_020CB71A;
                if (Recomp.TakePendingResume(0x020CB71C))
                    goto bb_020CB71C;
                if (Recomp.TakePendingResume(0x020CB722))
                    goto bb_020CB722;
                if (Recomp.TakePendingResume(0x020CB724))
                    goto bb_020CB724;
                if (Recomp.TakePendingResume(0x020CB72A))
                    goto bb_020CB72A;
                if (Recomp.TakePendingResume(0x020CB72C))
                    goto bb_020CB72C;
                if (Recomp.TakePendingResume(0x020CB732))
                    goto bb_020CB732;
                if (Recomp.TakePendingResume(0x020CB734))
                    goto bb_020CB734;
                if (Recomp.TakePendingResume(0x020CB73E))
                    goto bb_020CB73E;
                if (Recomp.TakePendingResume(0x020CB744))
                    goto bb_020CB744;
                if (Recomp.TakePendingResume(0x020CB750))
                    goto bb_020CB750;
                if (Recomp.TakePendingResume(0x020CB75A))
                    goto bb_020CB75A;
                if (Recomp.TakePendingResume(0x020CB762))
                    goto bb_020CB762;
            }
            // Without a pending resume, execution starts here with the cost of fetching the entry
            // instructions, which span the fetch regions at 0x020CB6A0 and 0x020CB6C0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6A0u, 4, true) + CPUTiming.FetchCycles(0x020CB6C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020CB6B8u);
            // Pending scheduler events are serviced before the frame is built once the cycle count
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CB6B8u);
            // The first 16-byte push stores R0–R3 just below the entry stack pointer, so arguments
            // passed in registers sit next to any the caller placed on its own stack.
            ctx.R13 = ((uint)(ctx.R13 - (uint)(16)));
            uint stackPtr0 = ctx.R13;
            uint stackAddr0 = (uint)(ctx.R13 + (uint)(0));
            Memory.Write32(stackAddr0, ctx.R0);
            stackAddr0 = (uint)(ctx.R13 + (uint)(4));
            Memory.Write32(stackAddr0, ctx.R1);
            stackAddr0 = (uint)(ctx.R13 + (uint)(8));
            Memory.Write32(stackAddr0, ctx.R2);
            stackAddr0 = (uint)(ctx.R13 + (uint)(12));
            Memory.Write32(stackAddr0, ctx.R3);
            // This frame's store cost is reduced through SequentialSaving for the four consecutive
            // words; the second push below is charged the same way.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPtr0, 4, true);
            ctx.R13 = ((uint)(ctx.R13 - (uint)(16)));
            uint stackPtr1 = ctx.R13;
            uint stackAddr1 = (uint)(ctx.R13 + (uint)(0));
            Memory.Write32(stackAddr1, ctx.R4);
            stackAddr1 = (uint)(ctx.R13 + (uint)(4));
            Memory.Write32(stackAddr1, ctx.R5);
            stackAddr1 = (uint)(ctx.R13 + (uint)(8));
            Memory.Write32(stackAddr1, ctx.R6);
            stackAddr1 = (uint)(ctx.R13 + (uint)(12));
            Memory.Write32(stackAddr1, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPtr1, 4, true);
            // After this, SP is 288 bytes below its entry value (16 + 16 + 256), so SP+276 is
            // entry−12: the saved R1 word, followed by saved R2, saved R3, then the caller's
            // stack.
            ctx.R13 = ((uint)(ctx.R13 - (uint)(256)));
            // BL
            // Target: FUN_02032D04
            ctx.R4 = ((uint)(ctx.R13 + (uint)(276)));
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            // Adding zero leaves R0 equal to R4, so C and V come out false; N and Z are then set
            // by the MOVS below.
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            // MOVS
            ctx.R1 = ((uint)(0));
            // MOVS with zero forces N false and Z true, while C and V keep the values from the
            // ADDS.
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            // Setting bit 0 marks a Thumb return, while the active-call entry and the resume label
            // use the even address 0x020CB6C8.
            ctx.R14 = 0x020CB6C9u;
            Recomp.PushActiveCall(0x020CB6C8);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            // An unwind in progress ends this method early unless the resume point is this call's
            // return label, in which case execution continues below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB6C8))
                return;
bb_020CB6C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6C0u, 2, true);
            // CMP
            uint compareValue = ctx.R0;
            // CMP R0 with 10: Z and C are set as for an unsigned subtraction, so the branch fires
            // only for R0 > 10 unsigned; 11 or a value such as 0xFFFFFFFF goes to 0x020CB734, and
            // 10 falls through to the table.
            ctx.Z = (uint)(compareValue - 10u) == 0;
            ctx.C = compareValue >= 10u;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB734u, true);
                goto bb_020CB734;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6C0u, 6, true);
            // The byte read is at 0x020CB6D2 + R0 + 6 = 0x020CB6D8 + R0; R0 = 3, for example,
            // reads the byte at 0x020CB6DB.
            ctx.R0 = ((uint)(ctx.R0 + (uint)(0x020CB6D2)));
            ctx.R0 = ((uint)(Memory.Read8((ctx.R0 + (uint)(6)))));
            // SEXTH
            ctx.R0 = ((uint)(ctx.R0 << 16));
            // Sign extension from 16 bits leaves the value unchanged, since Read8 returns 0 to 255
            // and bit 15 is always clear.
            ctx.R0 = ((uint)((int)ctx.R0 >> 16));
            // The table byte is added directly to 0x020CB6DA: a byte of 0x0A gives 0x020CB6E4, the
            // first case, and 0x5A gives 0x020CB734.
            uint switchTarget = ((uint)(0x020CB6DAu + ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
            // The eleven accepted targets are spaced 8 bytes apart from 0x020CB6E4 to 0x020CB734.
            switch (switchTarget & ~1u)
            {
                case 0x020CB6E4:
                    goto bb_020CB6E4;
                case 0x020CB6EC:
                    goto bb_020CB6EC;
                case 0x020CB6F4:
                    goto bb_020CB6F4;
                case 0x020CB6FC:
                    goto bb_020CB6FC;
                case 0x020CB704:
                    goto bb_020CB704;
                case 0x020CB70C:
                    goto bb_020CB70C;
                case 0x020CB714:
                    goto bb_020CB714;
                case 0x020CB71C:
                    goto bb_020CB71C;
                case 0x020CB724:
                    goto bb_020CB724;
                case 0x020CB72C:
                    goto bb_020CB72C;
                case 0x020CB734:
                    goto bb_020CB734;
            }
            // Any other table value produces a target outside this list and raises a switch error
            // that names this method, the dispatch address 0x020CB6D6 and the computed target.
            throw Recomp.SwitchError("FUN_020CB6B8", 0x020CB6D6u, switchTarget);
        // Each of the ten blocks from here to 0x020CB72C sets R0 to the saved-argument pointer
        // kept in R4, calls one callee, and then branches to the shared epilogue.
        bb_020CB6E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            // N and Z reflect the pointer value; C and V are false because the sum equals R4.
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAFCCu, true);
            ctx.R14 = 0x020CB6EBu;
            Recomp.PushActiveCall(0x020CB6EA);
            Funcs.FUN_020CAFCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB6EA))
                return;
// After the callee returns, one fetch is charged and control moves to the epilogue with the
// callee's R0 left intact.
bb_020CB6EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape as the 0x020CB6E4 block, with FUN_020CB14C as the callee.
        bb_020CB6EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB14Cu, true);
            ctx.R14 = 0x020CB6F3u;
            Recomp.PushActiveCall(0x020CB6F2);
            Funcs.FUN_020CB14C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB6F2))
                return;
bb_020CB6F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape again, calling FUN_020CB218.
        bb_020CB6F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB218u, true);
            ctx.R14 = 0x020CB6FBu;
            Recomp.PushActiveCall(0x020CB6FA);
            Funcs.FUN_020CB218(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB6FA))
                return;
bb_020CB6FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // This block's three halfwords straddle 0x020CB700, so its fetch cost is split between the
        // 0x020CB6E0 and 0x020CB700 regions; it calls FUN_020CB324.
        bb_020CB6FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB6E0u, 2, true) + CPUTiming.FetchCycles(0x020CB700u, 1, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB324u, true);
            ctx.R14 = 0x020CB703u;
            Recomp.PushActiveCall(0x020CB702);
            Funcs.FUN_020CB324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB702))
                return;
bb_020CB702:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape, calling FUN_020CB3E8.
        bb_020CB704:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB3E8u, true);
            ctx.R14 = 0x020CB70Bu;
            Recomp.PushActiveCall(0x020CB70A);
            Funcs.FUN_020CB3E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB70A))
                return;
bb_020CB70A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape, calling FUN_020CB4F4.
        bb_020CB70C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB4F4u, true);
            ctx.R14 = 0x020CB713u;
            Recomp.PushActiveCall(0x020CB712);
            Funcs.FUN_020CB4F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB712))
                return;
bb_020CB712:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape, calling FUN_020CB5CC.
        bb_020CB714:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB5CCu, true);
            ctx.R14 = 0x020CB71Bu;
            Recomp.PushActiveCall(0x020CB71A);
            Funcs.FUN_020CB5CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB71A))
                return;
bb_020CB71A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Crosses the 0x020CB720 fetch boundary like the block at 0x020CB6FC, calling
        // FUN_020CB5E4.
        bb_020CB71C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB700u, 2, true) + CPUTiming.FetchCycles(0x020CB720u, 1, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB5E4u, true);
            ctx.R14 = 0x020CB723u;
            Recomp.PushActiveCall(0x020CB722);
            Funcs.FUN_020CB5E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB722))
                return;
bb_020CB722:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Same shape, calling FUN_020CB604.
        bb_020CB724:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB604u, true);
            ctx.R14 = 0x020CB72Bu;
            Recomp.PushActiveCall(0x020CB72A);
            Funcs.FUN_020CB604(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB72A))
                return;
bb_020CB72A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Last of the ten single-call blocks, calling FUN_020CB660.
        bb_020CB72C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 3, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R4 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R4;
            // OVERFLOW
            ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB660u, true);
            ctx.R14 = 0x020CB733u;
            Recomp.PushActiveCall(0x020CB732);
            Funcs.FUN_020CB660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB732))
                return;
bb_020CB732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB762u, true);
            goto bb_020CB762;
        // Reached for R0 > 10 or through the table; this block works in the 256-byte buffer at the
        // bottom of the frame.
        bb_020CB734:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 5, true);
            // R5 keeps the buffer address for every call in this block, since SP does not change
            // until the epilogue.
            ctx.R5 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB76Cu);
            // The constant comes from the literal word at 0x020CB76C, whose read cost is charged
            // on the line above.
            ctx.R1 = 0x0210D9F7u;
            // ADDS
            ctx.R0 = ((uint)(ctx.R5 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R5;
            // OVERFLOW
            ctx.V = ((int)((ctx.R5 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
            ctx.R14 = 0x020CB73Fu;
            Recomp.PushActiveCall(0x020CB73E);
            // Called with R0 = buffer and R1 = the literal.
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB73E))
                return;
bb_020CB73E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB720u, 1, true) + CPUTiming.FetchCycles(0x020CB740u, 2, true);
            // ADDS
            ctx.R0 = ((uint)(ctx.R5 + (uint)(0)));
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R5;
            // OVERFLOW
            ctx.V = ((int)((ctx.R5 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
            ctx.R14 = 0x020CB745u;
            Recomp.PushActiveCall(0x020CB744);
            // Called with R0 = buffer; its R0 result is copied into R4 below.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB744))
                return;
bb_020CB744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB740u, 6, true);
            // Recomputes the saved-argument pointer (entry−12) into R6, so R4 can take the
            // previous call's result.
            ctx.R6 = ((uint)(ctx.R13 + (uint)(276)));
            ctx.R4 = ((uint)(ctx.R0));
            // ADDS
            ctx.R0 = ((uint)(ctx.R6 + (uint)(0)));
            ctx.C = ctx.R0 < ctx.R6;
            // OVERFLOW
            ctx.V = ((int)((ctx.R6 ^ ctx.R0) & (0u ^ ctx.R0))) < 0;
            // MOVS
            ctx.R1 = ((uint)(0));
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020CB751u;
            Recomp.PushActiveCall(0x020CB750);
            // The same call made at entry, again with the saved-argument pointer and R1 = 0; its
            // result becomes R2 for the following call.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB750))
                return;
bb_020CB750:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB740u, 5, true);
            ctx.R2 = ((uint)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB770u);
            // Second literal, loaded from the word at 0x020CB770.
            ctx.R1 = 0x0210DC04u;
            // ADDS
            ctx.R0 = ((uint)(ctx.R5 + ctx.R4));
            // R0 points into the buffer at the offset FUN_0200FD20 returned: for a buffer at
            // 0x02300000 and R4 = 0x10, R0 = 0x02300010 and C is false; C is set only if the
            // addition wraps past 2^32.
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < ctx.R5;
            // OVERFLOW
            ctx.V = ((int)((ctx.R5 ^ ctx.R0) & (ctx.R4 ^ ctx.R0))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x020CB75Bu;
            Recomp.PushActiveCall(0x020CB75A);
            // Called with R0 = buffer + R4, R1 = the second literal, and R2 = the second
            // FUN_02032D04 result.
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB75A))
                return;
bb_020CB75A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB740u, 3, true) + CPUTiming.FetchCycles(0x020CB760u, 1, true);
            // The final call receives the saved-argument pointer in R0 and the buffer in R1, and
            // its R0 becomes this method's result.
            ctx.R0 = ((uint)(ctx.R6));
            // ADDS
            ctx.R1 = ((uint)(ctx.R5 + (uint)(0)));
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < ctx.R5;
            // OVERFLOW
            ctx.V = ((int)((ctx.R5 ^ ctx.R1) & (0u ^ ctx.R1))) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA1A8u, true);
            ctx.R14 = 0x020CB763u;
            Recomp.PushActiveCall(0x020CB762);
            Funcs.FUN_020CA1A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CB762))
                return;
// Every path converges here; the fixed 2 cycles are charged alongside the fetch cost of the
// epilogue instructions.
bb_020CB762:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020CB760u, 5, true);
            // Dropping the buffer puts SP at entry−32, the saved R4.
            ctx.R13 = ((uint)(ctx.R13 + (uint)(256)));
            uint stackPtr9 = ctx.R13;
            uint stackAddr9 = ((uint)(ctx.R13 + (uint)(0)));
            ctx.R4 = Memory.Read32(stackAddr9);
            stackAddr9 = ((uint)(ctx.R13 + (uint)(4)));
            ctx.R5 = Memory.Read32(stackAddr9);
            stackAddr9 = ((uint)(ctx.R13 + (uint)(8)));
            ctx.R6 = Memory.Read32(stackAddr9);
            // This restore is charged as a load, with false as the last argument, unlike the two
            // stores in the prologue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPtr9, 3, false);
            ctx.R13 = (uint)(ctx.R13 + 12);
            uint stackAddr11 = ((uint)(ctx.R13 + (uint)(0)));
            // R3 receives the word stored from R14 in the prologue, which is the return address.
            ctx.R3 = Memory.Read32(stackAddr11);
            ctx.R13 = (uint)(ctx.R13 + 4);
            // Discards the R0–R3 save area; the stack pointer goes entry−32 → −20 → −16 → entry,
            // so it matches its value on entry.
            ctx.R13 = ((uint)(ctx.R13 + (uint)(16)));
            uint target13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target13, (target13 & 1u) != 0);
            // A popped address equal to the entry return address is the ordinary return and only
            // needs the Thumb state updated.
            if ((target13 & ~1u) == targetThumb)
            {
                goto POP_CPSR;
            }
            // A popped address that names one of this method's own labels continues locally
            // instead of leaving the method.
            switch (target13 & ~1u)
            {
                case 0x020CB6E4:
                    goto bb_020CB6E4;
                case 0x020CB6EC:
                    goto bb_020CB6EC;
                case 0x020CB6F4:
                    goto bb_020CB6F4;
                case 0x020CB6FC:
                    goto bb_020CB6FC;
                case 0x020CB704:
                    goto bb_020CB704;
                case 0x020CB70C:
                    goto bb_020CB70C;
                case 0x020CB714:
                    goto bb_020CB714;
                case 0x020CB71C:
                    goto bb_020CB71C;
                case 0x020CB724:
                    goto bb_020CB724;
                case 0x020CB72C:
                    goto bb_020CB72C;
                case 0x020CB734:
                    goto bb_020CB734;
                case 0x020CB762:
                    goto bb_020CB762;
            }
            // Addresses from 0x020CB6BA to 0x020CB773 lie inside this routine without being
            // labels, so they raise a jump error; for 0x020CB6B8 the unsigned subtraction wraps to
            // 0xFFFFFFFE and the check fails, sending it to the indirect jump.
            if ((uint)((target13 & ~1u) - 0x020CB6BAu) < 186u)
            {
                throw Recomp.JumpError("FUN_020CB6B8", 0x020CB76Au, target13);
            }
            // R14 is read before the indirect jump and then handed to TailJump together with the
            // entry return address.
            uint returnAddress10 = ctx.R14;
            Recomp.IndirectJump(ctx, target13);
            // After TailJump, control falls through into the CPSR update below as well.
            Recomp.TailJump(ctx, returnAddress10, targetThumb);
// CPSR bit 5 (mask 0xFFFFFFDF clears it) is replaced by bit 0 of the return address, and every
// other bit is kept.
POP_CPSR:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(target13 & 1u) << 5), 0xFF);
        }
    }
}
