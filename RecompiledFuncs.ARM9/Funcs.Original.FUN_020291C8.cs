/*
 * Saves R3 and the return address, then calls FUN_0201AC5C with R0 = 0x2128DE4, R1 = 3, R2 = 316
 * and R3 = 0x2029071. It then restores R3 and returns, leaving in R0 whatever the call put there.
 * Events are handled at entry, and a resume at 0x20291D8 goes straight to the restore and return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020291C8(RecompContext ctx) {
            Recomp.NoteEntry(0x20291C8u);
            var retTaggedAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20291D8u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20291C0u, 8, true);

                Recomp.NoteBlock(ctx, 0x20291C8u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x20291C8u);

                var r13_6 = ctx.R13;
                var localAddr17 = (r13_6 - 8u);
                Memory.Write32(localAddr17, ctx.R3);
                Memory.Write32(localAddr17 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr17, 2, true);
                ctx.R13 = r13_6 - 8u;
                ctx.R2 = 79u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20291DCu);
                ctx.R0 = 0x2128DE4u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20291E0u);
                ctx.R3 = 0x2029071u;
                ctx.R1 = 3u;
                // R2 becomes 79 << 2 = 316, so N and Z end up clear. C takes bit 30 of 79, the
                // last bit shifted out, which is 0.
                var tmp = ctx.R2 << 2;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = (ctx.R2 & (1u << 30)) != 0;
                ctx.R2 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5Cu, true);
                // The callee's return address is 0x20291D9, which is the resume point 0x20291D8
                // with bit 0 set.
                ctx.R14 = 0x20291D9u;
                Recomp.PushActiveCall(0x20291D8u);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                // If unwinding cannot stop here, this leaves at once with the pushed frame still
                // on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20291D8u))
                    return;
            }
            // Both the fresh path and the resumed path charge one cycle plus one fetch for the
            // continuation.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20291C0u, 1, true);
            var r13_8 = ctx.R13;
            var localAddr23 = r13_8;
            ctx.R3 = Memory.Read32(localAddr23);
            var currentInstructionTargetAddr11 = Memory.Read32(localAddr23 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr23, 2, false);
            ctx.R13 = r13_8 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr11, (currentInstructionTargetAddr11 & 1) != 0);
            // A popped target that differs from the entry R14, bit 0 ignored, is treated as a
            // jump, not a return.
            if ((currentInstructionTargetAddr11 & ~1u) != retTaggedAddr) {
                // Targets from 0x20291CA to 0x20291E3 lie inside this routine and throw; lower
                // addresses wrap around and pass the check.
                if ((currentInstructionTargetAddr11 & ~1u) - 0x20291CAu < 26u)
                    throw Recomp.JumpError("FUN_020291C8", 0x20291D8u, currentInstructionTargetAddr11);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr11);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            // Both the direct return and the tail-jump path reach this line.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr11 & 1u) << 5), 0xFF);
        }
    }
}
