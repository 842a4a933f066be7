/*
 * Runs the Thumb routine at 0x0200A938, which FUN_0200A8D8 calls when its R4 test is nonzero. It
 * pushes R3 and R14, then tests bit 15 of the halfword at 0x02FFFFA8 and calls FUN_02008B50 with
 * R0 = 1 only when that bit is set. It then calls FUN_0200A994 with R0 = R1 = 1, FUN_020050A0 and
 * FUN_02004C7C in that order. The pop restores R3 and checks the return address as the other
 * routines do, and a return to 0x0200A94C loops back into the call sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // original address: 0x0200A938
        public static void FUN_0200A938(RecompContext ctx) {
            Recomp.NoteEntry(0x0200A938);
            uint savedThumbMode = ctx.R14 & ~1u;
            // Each resume point is the address right after one of the four calls, so a resumed run
            // skips the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200A94C)) { goto L_0200A94C; }
                if (Recomp.TakePendingResume(0x0200A954)) { goto L_0200A954; }
                if (Recomp.TakePendingResume(0x0200A958)) { goto L_0200A958; }
                if (Recomp.TakePendingResume(0x0200A95C)) { goto L_0200A95C; }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A920, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 4, true);
            Recomp.NoteBlock(ctx, 0x0200A938);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0200A938);
            }
            // Stores R3 at R13-8 and R14 at R13-4, then lowers R13 by 8.
            uint r13_937 = ctx.R13;
            uint r15_937 = r13_937 - 8u;
            NTRModern.ARM9.Memory.Write32(r15_937, ctx.R3);
            NTRModern.ARM9.Memory.Write32(r15_937 + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_937, 2, true);
            ctx.R13 = r13_937 - 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A960);
            ctx.R0 = 0x02FFFFA8u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // 2 << 14 = 0x8000 masks bit 15, and the arithmetic shift by 15 turns it into 1 or 0.
            // Halfword 0x8001 gives R0 = 1 and the call to FUN_02008B50, while 0x7FFF gives R0 = 0
            // and the jump to L_0200A94C. Carry takes bit 14, which the mask has cleared, so C
            // ends up false.
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R0 & ctx.R1;
            uint r0_938 = (uint)((int)(ctx.R0) >> 15);
            ctx.N = (int)(r0_938) < 0;
            ctx.Z = r0_938 == 0u;
            ctx.C = (ctx.R0 & 0x4000u) != 0u;
            ctx.R0 = r0_938;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A94C, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02008B50, true);
                ctx.R14 = 0x0200A94D;
                Recomp.PushActiveCall(0x0200A94C);
                Funcs.FUN_02008B50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A94C)) { return; }
            }
            L_0200A94C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 4, true);
            // FUN_0200A994 receives R0 = 1 and R1 = 1 whether or not FUN_02008B50 ran.
            ctx.R0 = 1u;
            uint tmp1 = 1u;
            ctx.N = (int)(tmp1) < 0;
            ctx.Z = tmp1 == 0u;
            ctx.R1 = tmp1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A994, true);
            ctx.R14 = 0x0200A955;
            Recomp.PushActiveCall(0x0200A954);
            Funcs.FUN_0200A994(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A954)) { return; }
            L_0200A954:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 2, true);
            // No registers are set before FUN_020050A0 or FUN_02004C7C, so each receives whatever
            // the previous callee left.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020050A0, true);
            ctx.R14 = 0x0200A959;
            Recomp.PushActiveCall(0x0200A958);
            Funcs.FUN_020050A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A958)) { return; }
            L_0200A958:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004C7C, true);
            ctx.R14 = 0x0200A95D;
            Recomp.PushActiveCall(0x0200A95C);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A95C)) { return; }
            L_0200A95C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A940, 1, true);
            // Pop: R3 is reloaded, the return address goes to a local, and R13 rises by 8.
            uint r13_941 = ctx.R13;
            uint r15_941 = r13_941;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(r15_941);
            uint r14_941 = NTRModern.ARM9.Memory.Read32(r15_941 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_941, 2, false);
            ctx.R13 = r13_941 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_941, (r14_941 & 1u) != 0u);
            if ((r14_941 & ~1u) != savedThumbMode) {
                // A return address of 0x0200A94C re-enters the sequence at the FUN_0200A994 call.
                // Other addresses in 0x0200A93A..0x0200A963 (0x0200A93A + 42 = 0x0200A964) throw
                // JumpError.
                if ((r14_941 & ~1u) == 0x0200A94Cu) { goto L_0200A94C; }
                if ((r14_941 & ~1u) - 0x0200A93Au < 42u) { throw Recomp.JumpError("FUN_0200A938", 0x0200A95Cu, r14_941); }
                uint add_941 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_941);
                LibRecomp.ARM9.Recomp.TailJump(ctx, add_941, savedThumbMode);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_941 & 1u) << 5), 255);
        }
    }
}
