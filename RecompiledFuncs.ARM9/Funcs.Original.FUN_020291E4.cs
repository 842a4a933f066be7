/*
 * Follows the same frame, call and return pattern as FUN_020291C8 and calls the same FUN_0201AC5C,
 * but passes R0 = 0x2128838, R1 = 3, R2 = 240 and R3 = 0x202905D. R3 is saved and restored around
 * the call, and R0 comes back unchanged from the callee. A resume at 0x20291F2 skips the setup and
 * the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020291E4(RecompContext ctx) {
            Recomp.NoteEntry(0x20291E4u);
            var retTaggedAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20291F2u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20291E0u, 7, true);

                Recomp.NoteBlock(ctx, 0x20291E4u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x20291E4u);

                var r13_10 = ctx.R13;
                var localAddr30 = (r13_10 - 8u);
                Memory.Write32(localAddr30, ctx.R3);
                Memory.Write32(localAddr30 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr30, 2, true);
                ctx.R13 = r13_10 - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20291F4u);
                ctx.R0 = 0x2128838u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20291F8u);
                ctx.R3 = 0x202905Du;
                ctx.R1 = 3u;
                // Only N and Z are set from 240, and both come out clear; C and V keep their
                // earlier values.
                var tmp = 240u;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5Cu, true);
                // 0x20291F3 is the resume point 0x20291F2 with bit 0 set, passed as the callee's
                // return address.
                ctx.R14 = 0x20291F3u;
                Recomp.PushActiveCall(0x20291F2u);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                // Unwinding that cannot resume at 0x20291F2 makes this routine return without
                // restoring R3 or SP.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20291F2u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20291E0u, 1, true);
            var r13_12 = ctx.R13;
            var localAddr36 = r13_12;
            ctx.R3 = Memory.Read32(localAddr36);
            var currentInstructionTargetAddr18 = Memory.Read32(localAddr36 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr36, 2, false);
            ctx.R13 = r13_12 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr18, (currentInstructionTargetAddr18 & 1) != 0);
            // A return is recognised only when the popped target matches the entry R14 with bit 0
            // masked off.
            if ((currentInstructionTargetAddr18 & ~1u) != retTaggedAddr) {
                // This range covers 0x20291E6 to 0x20291FB; for example 0x20291F0 gives 10, which
                // is under 22, so it throws.
                if ((currentInstructionTargetAddr18 & ~1u) - 0x20291E6u < 22u)
                    throw Recomp.JumpError("FUN_020291E4", 0x20291F2u, currentInstructionTargetAddr18);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr18);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr18 & 1u) << 5), 0xFF);
        }
    }
}
