/*
 * Recompiled Thumb routine that returns the word at 0x021a77e0+20, computing it first when it is
 * zero. A nonzero word jumps straight to the epilogue. Otherwise FUN_020A4F54 is called with the
 * word at offset 16, then FUN_02057980 with 12, and FUN_020B2548 runs only when that result is
 * nonzero. R0 after those calls is stored at offset 20; then FUN_020B27A8 runs with that value and
 * 0xFFFFFFFF, FUN_020A5368 runs with the offset-16 word and 1, and the offset-20 word is reloaded
 * as the result. R4 and LR sit in an 8-byte frame, and after the store R4 holds the base across
 * the last two calls.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B2EE0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020b2ee0);
            uint tailReturn = ctx.R14 & ~1u; // tail return target
            // Five labels are checked in order, and a match jumps past the prologue straight to
            // that label.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2ef0)) goto L_0x020b2ef0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2ef6)) goto L_0x020b2ef6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2efe)) goto L_0x020b2efe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2f0a)) goto L_0x020b2f0a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020b2f12)) goto L_0x020b2f12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 5, true); // block 313-block 314
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b2ee0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b2ee0); // block 314
            // R4 goes to offset 0 and LR to offset 4 below the old stack pointer, and R13 drops by
            // 8.
            uint oldSp = ctx.R13;
            uint stackBase = oldSp - 8;
            NTRModern.ARM9.Memory.Write32(stackBase, ctx.R4);
            NTRModern.ARM9.Memory.Write32(stackBase + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stackBase, 2, true);
            ctx.R13 = oldSp - 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b2f18u); // block 314
            ctx.R0 = 0x021a77e0u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            uint x1 = ctx.R1;
            uint y1 = 0u;
            // Subtracting zero sets Z exactly when the word at offset 20 is zero; C always ends
            // true and V false.
            uint res1 = x1 - y1;
            ctx.N = (int)res1 < 0;
            ctx.Z = (res1 == 0u);
            ctx.C = (x1 >= y1);
            ctx.V = ((int)((x1 ^ y1) & (x1 ^ res1)) < 0);
            // A nonzero word needs no work, so control jumps to the final block, which reloads
            // that word and returns it.
            if ((!ctx.Z)) { // condNe on block 314
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b2f12, true); // block 314-block 320
                goto L_0x020b2f12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 3, true); // block 315-block 316
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4f54u, true); // block 316-block 317
            ctx.R14 = 0x020b2ef1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2ef0);
            Funcs.FUN_020A4F54(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2ef0)) return;
            L_0x020b2ef0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 3, true); // block 317-block 318
            // FUN_02057980 is called with R0 = 12.
            uint tmp2 = 12u;
            ctx.N = (int)tmp2 < 0;
            ctx.Z = (tmp2 == 0u);
            ctx.R0 = tmp2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02057980u, true); // block 318-block 319
            ctx.R14 = 0x020b2ef7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2ef6);
            Funcs.FUN_02057980(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2ef6)) return;
            L_0x020b2ef6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 2, true); // block 319
            uint x0 = ctx.R0;
            uint y0 = 0u;
            uint res0 = x0 - y0;
            ctx.N = (int)res0 < 0;
            ctx.Z = (res0 == 0u);
            ctx.C = (x0 >= y0);
            ctx.V = ((int)((x0 ^ y0) & (x0 ^ res0)) < 0);
            // A zero result skips FUN_020B2548 and goes straight to the store, so 0 is written to
            // offset 20; a nonzero result is first passed to FUN_020B2548.
            if ((ctx.Z)) { // condEq on block 319
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b2efe, true); // block 319-block 321
                goto L_0x020b2efe;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 2, true); // block 320-block 321
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b2548u, true); // block 321-block 322
            ctx.R14 = 0x020b2eff;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2efe);
            Funcs.FUN_020B2548(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2efe)) return;
            L_0x020b2efe:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2ee0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2f00u, 5, true); // block 322-block 323
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b2f18u); // block 323
            // R4 takes the base from the literal at 0x020b2f18 and keeps it across FUN_020B27A8
            // for the offset-16 read below.
            ctx.R4 = 0x021a77e0u;
            ctx.R1 = 0u;
            // R0 is whatever the path left: 0 from FUN_02057980 on the skip path, or else
            // FUN_020B2548's R0. When 0 is stored, a later entry finds the word still zero and
            // repeats the work.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            // R1 becomes ~0 = 0xFFFFFFFF for FUN_020B27A8.
            uint tmp1 = ~ctx.R1;
            ctx.N = (int)tmp1 < 0;
            ctx.Z = (tmp1 == 0u);
            ctx.R1 = tmp1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b27a8u, true); // block 323-block 324
            ctx.R14 = 0x020b2f0b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2f0a);
            Funcs.FUN_020B27A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2f0a)) return;
            L_0x020b2f0a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2f00u, 4, true); // block 324-block 325
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            uint tmp3 = 1u;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = (tmp3 == 0u);
            ctx.R1 = tmp3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a5368u, true); // block 325-block 326
            ctx.R14 = 0x020b2f13;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b2f12);
            Funcs.FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020b2f12)) return;
            L_0x020b2f12:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b2f00u, 3, true); // block 326-block 327
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b2f18u); // block 327
            // Every path ends here: the word at offset 20 is read again into R0 as the return
            // value, whatever the calls above did to the registers.
            ctx.R0 = 0x021a77e0u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            // R4 and the return address are popped, and R13 goes back to its entry value.
            uint rb0 = ctx.R13;
            uint rp0 = rb0;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(rp0);
            uint ra0 = NTRModern.ARM9.Memory.Read32(rp0 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rp0, 2, false);
            ctx.R13 = rb0 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ra0, (ra0 & 1u) != 0u); // block 328 &rest
            if ((ra0 & ~1u) != tailReturn) {
                // Two targets inside the function jump back to their labels; for example, a popped
                // 0x020b2f13 masks to 0x020b2f12 and runs the reload again.
                if ((ra0 & ~1u) == 0x020b2efe) goto L_0x020b2efe;
                if ((ra0 & ~1u) == 0x020b2f12) goto L_0x020b2f12;
                // Any other masked target from 0x020b2ee2 to 0x020b2f1b raises JumpError. For
                // example, 0x020b2ef7 masks to 0x020b2ef6, giving offset 20 < 58, so it throws.
                if ((ra0 & ~1u) - 0x020b2ee2 < 58u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2EE0", 0x020b2f16u, ra0);
                // R14 is captured before IndirectJump so that TailJump gets the value from before
                // the dispatch.
                uint canBack = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ra0); // tier up
                LibRecomp.ARM9.Recomp.TailJump(ctx, canBack, tailReturn);
            }
            // CPSR bit 5 takes bit 0 of the return address; other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ra0 & 1u) << 5), 0xFF); // block 328
            }
        }
    }
}
