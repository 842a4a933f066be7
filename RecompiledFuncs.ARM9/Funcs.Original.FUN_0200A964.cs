/*
 * Runs the Thumb routine at 0x0200A964, which compares its argument in R0 with the word at
 * 0x02FFFC00 and does nothing more when they match. Otherwise it calls FUN_02004984 and keeps that
 * result in R4. It then calls FUN_0200A8D8 with R0 = 14, R1 = 17 and R2 = 0, and passes the kept
 * result to FUN_02004998. The frame holds R3, R4 and the return address plus one extra stack word
 * used to stage the loaded value, and the final pop releases all of it before the return-address
 * check.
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
        // original address: 0x0200A964
        public static void FUN_0200A964(RecompContext ctx) {
            Recomp.NoteEntry(0x0200A964);
            uint savedThumbMode = ctx.R14 & ~1u;
            // Resuming enters right after one of the three calls and skips the frame setup.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200A978)) { goto L_0200A978; }
                if (Recomp.TakePendingResume(0x0200A984)) { goto L_0200A984; }
                if (Recomp.TakePendingResume(0x0200A98A)) { goto L_0200A98A; }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A960, 8, true);
            Recomp.NoteBlock(ctx, 0x0200A964);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0200A964);
            }
            // R3, R4 and R14 go to R13-12..R13-4, then R13 drops another 4 bytes, so it ends 16
            // lower and [R13] is the scratch word.
            uint r13_945 = ctx.R13;
            uint r15_945 = r13_945 - 12u;
            NTRModern.ARM9.Memory.Write32(r15_945, ctx.R3);
            NTRModern.ARM9.Memory.Write32(r15_945 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r15_945 + 8u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_945, 3, true);
            ctx.R13 = r13_945 - 12u;
            ctx.R13 = ctx.R13 - 4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A990);
            // The word at 0x02FFFC00 is copied through the scratch slot and read back into R1 for
            // the compare; equal values skip all three calls.
            ctx.R1 = 0x02FFFC00u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint tmp1 = ctx.R0;
            uint tmp2 = ctx.R1;
            uint tmp3 = tmp1 - tmp2;
            ctx.N = (int)(tmp3) < 0;
            ctx.Z = tmp3 == 0u;
            ctx.C = tmp1 >= tmp2;
            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A98A, true);
                goto L_0200A98A;
            }
            // FUN_02004984 is called with the argument still in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A960, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x0200A979;
            Recomp.PushActiveCall(0x0200A978);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A978)) { return; }
            L_0200A978:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A960, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A980, 2, true);
            // The callee's R0 moves to R4; FUN_0200A8D8 pushes and restores R4, so the value
            // survives that call.
            uint r0_947 = ctx.R0;
            uint r1_947 = 0u;
            uint r14_947 = r0_947 + r1_947;
            ctx.C = r14_947 < r0_947;
            ctx.V = (int)((r0_947 ^ r14_947) & (r1_947 ^ r14_947)) < 0;
            ctx.R4 = r14_947;
            // R1 = 17 makes FUN_0200A8D8 take its first path, because 17 & 63 = 17.
            ctx.R0 = 14u;
            ctx.R1 = 17u;
            uint tmp4 = 0u;
            ctx.N = (int)(tmp4) < 0;
            ctx.Z = tmp4 == 0u;
            ctx.R2 = tmp4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A8D8, true);
            ctx.R14 = 0x0200A985;
            Recomp.PushActiveCall(0x0200A984);
            Funcs.FUN_0200A8D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A984)) { return; }
            L_0200A984:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A980, 3, true);
            // The kept result in R4 becomes FUN_02004998's R0 argument.
            uint r4_949 = ctx.R4;
            uint r1_949 = 0u;
            uint r0_949 = r4_949 + r1_949;
            ctx.N = (int)(r0_949) < 0;
            ctx.Z = r0_949 == 0u;
            ctx.C = r0_949 < r4_949;
            ctx.V = (int)((r4_949 ^ r0_949) & (r1_949 ^ r0_949)) < 0;
            ctx.R0 = r0_949;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200A98B;
            Recomp.PushActiveCall(0x0200A98A);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A98A)) { return; }
            L_0200A98A:
            uint r13_951;
            uint r15_951;
            uint r14_951;
            do {
                // Each pass first drops the scratch word (R13 += 4) and then pops R3, R4 and the
                // return address (R13 += 12). A popped address of 0x0200A98A would repeat this
                // epilogue, which the while condition does.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A980, 2, true);
                ctx.R13 = ctx.R13 + 4u;
                r13_951 = ctx.R13;
                r15_951 = r13_951;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r15_951);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r15_951 + 4u);
                r14_951 = NTRModern.ARM9.Memory.Read32(r15_951 + 8u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_951, 3, false);
                ctx.R13 = r13_951 + 12u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_951, (r14_951 & 1u) != 0u);
                if ((r14_951 & ~1u) == savedThumbMode) { goto L_0200A9CC; }
            } while ((r14_951 & ~1u) == 0x0200A98Au);
            // Since 0x0200A966 + 46 = 0x0200A994, addresses inside this routine throw; for
            // example, 0x0200A970 gives 10 and throws JumpError.
            if ((r14_951 & ~1u) - 0x0200A966u < 46u) { throw Recomp.JumpError("FUN_0200A964", 0x0200A98Cu, r14_951); }
            uint do_951 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_951);
            LibRecomp.ARM9.Recomp.TailJump(ctx, do_951, savedThumbMode);
            L_0200A9CC:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_951 & 1u) << 5), 255);
        }
    }
}
