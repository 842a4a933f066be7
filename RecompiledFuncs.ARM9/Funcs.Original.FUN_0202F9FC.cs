/*
 * Initialises a structure at the address in R0 and returns that address in R0. R5 carries the
 * pointer. FUN_0202B040 receives the pointer, FUN_0202FD1C receives pointer+24, and FUN_01FF865C
 * receives pointer+352 once 0x020FB06C and 0x020FB098 have been stored at offsets 0 and 24. The
 * tail clears bits 0 and 1 of the word at offset 416 and zeroes offsets 148, 404, 400 and 408. R3,
 * R4, R5 and the return address are saved on the emulated stack. Any of the three calls can be a
 * resume entry point.
 */
using System.Numerics;
using LibRecomp;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202F9FC(RecompContext ctx)
        {
            NoteEntry(0x0202F9FC);
            // Kept without bit 0 so the epilogue can compare it with the popped return address.
            var savedLR = ctx.R14 & ~1u;
            // A pending resume at one of the three return points jumps past the prologue to the
            // code after that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202FA04))
                    goto L0;
                if (TakePendingResume(0x0202FA0C))
                    goto L1;
                if (TakePendingResume(0x0202FA1E))
                    goto L2;
            }
            //0x0202f9fc PUSH {r3, r4, r5, lr}
            Scheduler.Cycles += FetchCycles(0x0202F9E0u, 2) + FetchCycles(0x0202FA00u, 2);
            NoteBlock(ctx, 0x0202F9FCu);
            // Services scheduler events that fall due at or before the current cycle count.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202F9FCu);
            var stack = ctx.R13;
            // Frame of four words: R3 at R13-16, R4, R5, and the return address at R13-4.
            var frame = stack - 16u;
            Write32(frame, ctx.R3);
            Write32(frame + 4, ctx.R4);
            Write32(frame + 8, ctx.R5);
            Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 4, true);
            ctx.R13 = stack - 16;
            {
                // R5 holds the pointer for the rest of the routine; adding zero leaves C and V
                // false.
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R5 = sum;
            }
            Scheduler.Cycles += JumpCycles(0x0202B040u);
            ctx.R14 = 0x0202FA05;
            PushActiveCall(0x0202FA04u);
            Funcs.FUN_0202B040(ctx);
            PopActiveCall();
            // A non-resuming frame returns here while unwinding, leaving its pushed words in
            // place.
            if (IsUnwinding && !TryResumeAt(0x0202FA04u)) return;
            L0:;
            Scheduler.Cycles += FetchCycles(0x0202FA00u, 4);
            // R0 is restored from R5, then offset by 24 for FUN_0202FD1C.
            ctx.R0 = ctx.R5;
            {
                var lhs = ctx.R0;
                var rhs = 24u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            Scheduler.Cycles += JumpCycles(0x0202FD1Cu);
            ctx.R14 = 0x0202FA0D;
            PushActiveCall(0x0202FA0Cu);
            Funcs.FUN_0202FD1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202FA0Cu)) return;
            L1:;
            Scheduler.Cycles += FetchCycles(0x0202FA00u, 9);
            Scheduler.Cycles += ReadWordCycles(0x0202FA54u);
            ctx.R0 = 0x020FB06Cu;
            ctx.R4 = 22u;
            // Written after both calls, so offsets 0 and 24 end up holding these constants.
            Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0202FA58u);
            ctx.R0 = 0x020FB098u;
            // R4 = 22 << 4 = 352. Offsets 416, 404, 400 and 408 below are 352 plus 64, 52, 48 and
            // 56.
            ctx.R4 = ctx.R4 << 4;
            Write32(ctx.R5 + 24, ctx.R0);
            {
                var lhs = ctx.R5;
                var rhs = ctx.R4;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // Charged a fixed 2 cycles rather than JumpCycles for this call.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0202FA1F;
            PushActiveCall(0x0202FA1Eu);
            Funcs.FUN_01FF865C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202FA1Eu)) return;
            L2:;
            Scheduler.Cycles += 1 + FetchCycles(0x0202FA00u, 1) + FetchCycles(0x0202FA20u, 16) + FetchCycles(0x0202FA40u, 10);
            ctx.R0 = ctx.R4 + 64u;
            // Clears bit 0, stores, then clears bit 1 on the same value and stores again. For
            // example, 0x3 becomes 0x2, then 0x0.
            ctx.R1 = Word(ctx.R5 + ctx.R0);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4 + 64u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4 + 64u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            // R1 = 0 serves all four zeroing stores: offset 148, then 404, 400 and 408.
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 148u;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4 + 52u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4 + 48u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            // R4 is reused for the last offset; the pop below restores the caller's R4.
            ctx.R4 = ctx.R4 + 56u;
            Write32(ctx.R5 + ctx.R4, ctx.R1);
            {
                // The structure pointer is the return value; C and V are always false after adding
                // zero.
                var lhs = ctx.R5;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            {
                var top = ctx.R13;
                var popFrame = top;
                ctx.R3 = Read32(popFrame);
                ctx.R4 = Read32(popFrame + 4);
                ctx.R5 = Read32(popFrame + 8);
                var target = Read32(popFrame + 12);
                Scheduler.Cycles -= SequentialSaving(popFrame, 4, false);
                ctx.R13 = top + 16;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != savedLR)
                {
                    // 0x0202F9FE + 0x5E = 0x0202FA5C. Targets in that span are inside this routine
                    // and throw, while lower addresses wrap to large values and pass.
                    if ((target & ~1u) - 0x0202F9FEu < 0x5e)
                    {
                        throw JumpError("FUN_0202F9FC", 0x0202FA52u, target);
                    }
                    var callerLR = ctx.R14;
                    // Other targets run via IndirectJump, and TailJump gets the pre-jump R14 plus
                    // savedLR.
                    IndirectJump(ctx, target);
                    TailJump(ctx, callerLR, savedLR);
                }
                // the return address bit 0 is copied into CPSR bit 5.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0x000000FF);
            }
        }
    }

}
