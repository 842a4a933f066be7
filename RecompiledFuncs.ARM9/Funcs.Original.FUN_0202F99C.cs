/*
 * Initialises a structure whose address arrives in R0 and returns that address in R0. R5 keeps the
 * pointer across three calls: FUN_0202B040 with the pointer, FUN_0202FD1C with pointer+24, and
 * FUN_01FF865C with pointer+352. Between the second and third call it stores 0x020FB06C at offset
 * 0 and 0x020FB098 at offset 24. Afterwards it clears bits 0 and 1 of the word at offset 416 and
 * zeroes the words at offsets 148, 404, 400 and 408. R3, R4, R5 and the return address are pushed
 * for the duration. Resumes can enter after any call.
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
        public static void FUN_0202F99C(RecompContext ctx)
        {
            NoteEntry(0x0202F99C);
            // Entry return address without bit 0, matched against the popped address in the
            // epilogue.
            var savedLR = ctx.R14 & ~1u;
            // Three resume points, one per call; a match jumps to its label and skips the push and
            // every earlier call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202F9A4))
                    goto L0;
                if (TakePendingResume(0x0202F9AC))
                    goto L1;
                if (TakePendingResume(0x0202F9BE))
                    goto L2;
            }
            //0x0202f99c PUSH {r3, r4, r5, lr}
            Scheduler.Cycles += FetchCycles(0x0202F980u, 2) + FetchCycles(0x0202F9A0u, 2);
            NoteBlock(ctx, 0x0202F99Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202F99Cu);
            var stack = ctx.R13;
            // 16-byte frame: R3, R4, R5, then the return address at R13-4; the epilogue pops them
            // in the same order.
            var frame = stack - 16u;
            Write32(frame, ctx.R3);
            Write32(frame + 4, ctx.R4);
            Write32(frame + 8, ctx.R5);
            Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 4, true);
            ctx.R13 = stack - 16;
            {
                // The argument moves to R5 so the structure pointer survives all three calls; C
                // and V always end false since zero is added.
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
            ctx.R14 = 0x0202F9A5;
            PushActiveCall(0x0202F9A4u);
            Funcs.FUN_0202B040(ctx);
            PopActiveCall();
            // Unwinding past this frame returns immediately unless this call's return point is the
            // resume target.
            if (IsUnwinding && !TryResumeAt(0x0202F9A4u)) return;
            L0:;
            Scheduler.Cycles += FetchCycles(0x0202F9A0u, 4);
            // R0 is rebuilt from R5 because FUN_0202B040 may have changed it; adding 24 passes the
            // address of the field at offset 24.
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
            ctx.R14 = 0x0202F9AD;
            PushActiveCall(0x0202F9ACu);
            Funcs.FUN_0202FD1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202F9ACu)) return;
            L1:;
            Scheduler.Cycles += FetchCycles(0x0202F9A0u, 9);
            Scheduler.Cycles += ReadWordCycles(0x0202F9F4u);
            ctx.R0 = 0x020FB06Cu;
            ctx.R4 = 22u;
            // These stores follow both calls, so offsets 0 and 24 hold these constants regardless
            // of what was there before.
            Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0202F9F8u);
            ctx.R0 = 0x020FB098u;
            // 22 << 4 = 352, the base offset for the later fields: 352+64=416, 352+52=404,
            // 352+48=400, 352+56=408.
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
            // This call is charged a flat 2 cycles instead of JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0202F9BF;
            PushActiveCall(0x0202F9BEu);
            Funcs.FUN_01FF865C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202F9BEu)) return;
            L2:;
            Scheduler.Cycles += 1 + FetchCycles(0x0202F9A0u, 1) + FetchCycles(0x0202F9C0u, 16) + FetchCycles(0x0202F9E0u, 10);
            ctx.R0 = ctx.R4 + 64u;
            // The word at R5+416 is updated twice: bit 0 is cleared and stored, then bit 1 is
            // cleared on the same value and stored again. For example, 0x7 becomes 0x6, then 0x4.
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
            // R1 stays 0 for the next four stores, zeroing offsets 148, 404, 400 and 408 in that
            // order.
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 148u;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4 + 52u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4 + 48u;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            // R4 is overwritten here; the epilogue reloads it from the stack.
            ctx.R4 = ctx.R4 + 56u;
            Write32(ctx.R5 + ctx.R4, ctx.R1);
            {
                // Returns the structure pointer in R0; C and V always end false.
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
                    // 0x0202F99E + 0x5E = 0x0202F9FC. Unsigned wrap makes lower addresses fail
                    // too, so only targets in [0x0202F99E, 0x0202F9FC) raise JumpError.
                    if ((target & ~1u) - 0x0202F99Eu < 0x5e)
                    {
                        throw JumpError("FUN_0202F99C", 0x0202F9F2u, target);
                    }
                    var callerLR = ctx.R14;
                    // Targets outside the routine go through IndirectJump, then TailJump with the
                    // pre-jump R14 and savedLR.
                    IndirectJump(ctx, target);
                    TailJump(ctx, callerLR, savedLR);
                }
                // CPSR bit 5 takes bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0x000000FF);
            }
        }
    }

}
