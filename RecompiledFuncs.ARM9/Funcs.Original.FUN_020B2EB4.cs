/*
 * Recompiled Thumb routine that makes four calls in turn. It calls FUN_020B2548 with its incoming
 * R0 and R1, then FUN_020A4594 with the word at 0x021a77e0+16 and the incoming R1. Next it calls
 * FUN_020B27A8 with the incoming R0 and 0xFFFFFFFF, and last FUN_020A5368 with the same word and
 * 1. R4, R5 and R6 carry the second argument, the first argument and the base address across the
 * calls, so they are saved with LR in a 16-byte frame. A label after each call lets an unwind stop
 * there and a later entry resume there, and the popped return address chooses between a normal
 * return and an indirect dispatch.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B2EB4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20b2eb4);
            uint tailReturn1 = ctx.R14 & ~1u; // tail return target
            // With a resume pending, each label address is offered to TakePendingResume in order,
            // and control jumps to the first one it accepts, skipping the prologue and every step
            // before that label.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2ebe)) goto L_0x020b2ebe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2ec8)) goto L_0x020b2ec8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2ed2)) goto L_0x020b2ed2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2eda)) goto L_0x020b2eda;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ea0u, 5, true); // block 303-block 304
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20b2eb4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20b2eb4); // block 304
            // R4, R5, R6 and LR go to offsets 0, 4, 8 and 12 below the old stack pointer, and the
            // epilogue reads back those same offsets.
            uint oldSp1 = ctx.R13;
            uint stackBase1 = oldSp1 - 16;
            NTRModern.ARM9.Memory.Write32(stackBase1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(stackBase1 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(stackBase1 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(stackBase1 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stackBase1, 4, true);
            ctx.R13 = oldSp1 - 16;
            ctx.R5 = ctx.R0;
            uint x1 = ctx.R1;
            uint y1 = 0u;
            // Adding zero copies R1 into R4 with flags: N and Z follow the value, and C and V
            // always end false; for example, R1 = 0x80000000 sets N and clears Z.
            uint res1 = x1 + y1;
            ctx.N = (int)res1 < 0;
            ctx.Z = (res1 == 0u);
            ctx.C = (res1 < x1);
            ctx.V = ((int)((x1 ^ res1) & (y1 ^ res1)) < 0);
            ctx.R4 = res1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b2548u, true); // block 304-block 305
            // The link is the label address with bit 0 set, which marks a Thumb return, while
            // PushActiveCall gets the even address.
            ctx.R14 = 0x020b2ebf;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2ebe);
            Funcs.FUN_020B2548(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind starts in the callee, this frame returns unless TryResumeAt accepts
            // this label, in which case execution goes on below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2ebe)) return;
            L_0x020b2ebe:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ea0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ec0u, 4, true); // block 305-block 306
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b2edcu); // block 306
            // The base comes from the literal word at 0x020b2edc, which is why ReadWordCycles is
            // charged for that address; R6 keeps it for the reload at offset 16.
            ctx.R6 = 0x021a77e0u;
            uint x0 = ctx.R4;
            uint y0 = 0u;
            uint res0 = x0 + y0;
            ctx.N = (int)res0 < 0;
            ctx.Z = (res0 == 0u);
            ctx.C = (res0 < x0);
            ctx.V = ((int)((x0 ^ res0) & (y0 ^ res0)) < 0);
            ctx.R1 = res0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4594u, true); // block 306-block 307
            ctx.R14 = 0x020b2ec9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2ec8);
            Funcs.FUN_020A4594(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2ec8)) return;
            L_0x020b2ec8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ec0u, 5, true); // block 307-block 308
            // R0 gets the saved first argument and R1 becomes ~0 = 0xFFFFFFFF; the move sets only
            // C and V because the MVN below sets N and Z.
            ctx.R1 = 0u;
            uint x2 = ctx.R5;
            uint y2 = 0u;
            uint res2 = x2 + y2;
            ctx.C = (res2 < x2);
            ctx.V = ((int)((x2 ^ res2) & (y2 ^ res2)) < 0);
            ctx.R0 = res2;
            uint tmp1 = ~ctx.R1;
            ctx.N = (int)tmp1 < 0;
            ctx.Z = (tmp1 == 0u);
            ctx.R1 = tmp1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b27a8u, true); // block 308-block 309
            ctx.R14 = 0x020b2ed3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2ed2);
            Funcs.FUN_020B27A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2ed2)) return;
            L_0x020b2ed2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ec0u, 4, true); // block 309-block 310
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            uint tmp2 = 1u;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = (tmp2 == 0u);
            ctx.R1 = tmp2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a5368u, true); // block 310-block 311
            ctx.R14 = 0x020b2edb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2eda);
            Funcs.FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2eda)) return;
            L_0x020b2eda:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ec0u, 1, true); // block 311-block 312
            // R4 to R6 are popped, the saved LR becomes the return address, and R13 moves back up
            // by 16 to its entry value.
            uint rb1 = ctx.R13;
            uint rp1 = rb1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(rp1);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(rp1 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(rp1 + 8u);
            uint ra1 = NTRModern.ARM9.Memory.Read32(rp1 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rp1, 4, false);
            ctx.R13 = rb1 + 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ra1, (ra1 & 1u) != 0u); // block 312 &rest
            if ((ra1 & ~1u) != tailReturn1) {
                // Masked targets from 0x020b2eb6 to 0x020b2edf lie inside this function and raise
                // JumpError, while lower addresses wrap in the unsigned subtraction and fail the
                // test. For example, 0x020b2ec9 masks to 0x020b2ec8, giving offset 18 < 42, so it
                // throws.
                if ((ra1 & ~1u) - 0x020b2eb6 < 42u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2EB4", 0x020b2eda, ra1);
                // R14 is read before IndirectJump so that TailJump receives the value from before
                // the dispatch, along with the entry link target.
                uint canBack1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ra1); // tier up
                LibRecomp.ARM9.Recomp.TailJump(ctx, canBack1, tailReturn1);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address; other bits are
            // kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ra1 & 1u) << 5), 0xFF); // block 312
            }
        }
    }
}
