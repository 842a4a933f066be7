/*
 * Saves R3 and R14 in an 8-byte frame, loads R0 to R3 with fixed arguments and calls FUN_0201AC5C,
 * then restores R3 and returns through the saved address. A pending resume at 0x2029242 jumps past
 * the call to the restore. When the popped return address, with bit 0 ignored, is not the one this
 * function was entered with, a target inside this body throws, and any other target becomes an
 * indirect jump followed by a tail jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_0201AC5C with R0 = 0x21287B8, R1 = 8, R2 = 16 and R3 = 0x2028FF5.
        /// </summary>
        public static void FUN_02029234(RecompContext ctx) {
            Recomp.NoteEntry(0x2029234u);
            // Captured before R14 is replaced with 0x2029243 for the call.
            var retTaggedAddr = ctx.R14 & ~1u;
            // Resuming at 0x2029242 skips the prologue, so the pushed R3/R14 frame must still be
            // on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2029242u)) {
                // Six halfwords come from the block at 0x2029220 and one from 0x2029240.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029220u, 6, true) + CPUTiming.FetchCycles(0x2029240u, 1, true);

                Recomp.NoteBlock(ctx, 0x2029234u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x2029234u);

                var r13_18 = ctx.R13;
                // The frame holds R3 at R13-8 and R14 at R13-4, and R13 drops by 8 only after both
                // stores.
                var localAddr56 = (r13_18 - 8u);
                Memory.Write32(localAddr56, ctx.R3);
                Memory.Write32(localAddr56 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr56, 2, true);
                ctx.R13 = r13_18 - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029244u);
                ctx.R0 = 0x21287B8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029248u);
                ctx.R3 = 0x2028FF5u;
                ctx.R1 = 8u;
                // Only N and Z change, and both end clear for 16.
                var tmp = 16u;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5Cu, true);
                // The callee sees 0x2029243, while the active-call and resume keys drop bit 0.
                ctx.R14 = 0x2029243u;
                Recomp.PushActiveCall(0x2029242u);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                // When unwinding targets an outer frame, this returns with the R3/R14 frame still
                // pushed.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029242u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029240u, 1, true);
            var r13_20 = ctx.R13;
            var localAddr62 = r13_20;
            ctx.R3 = Memory.Read32(localAddr62);
            // The saved R14 becomes the jump target, and R3 gets back the value it had on entry.
            var currentInstructionTargetAddr39 = Memory.Read32(localAddr62 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr62, 2, false);
            ctx.R13 = r13_20 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr39, (currentInstructionTargetAddr39 & 1) != 0);
            if ((currentInstructionTargetAddr39 & ~1u) != retTaggedAddr) {
                // 0x2029236 + 22 = 0x202924C, where the next function starts.
                if ((currentInstructionTargetAddr39 & ~1u) - 0x2029236u < 22u)
                    throw Recomp.JumpError("FUN_02029234", 0x2029242u, currentInstructionTargetAddr39);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr39);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            // Only bit 5 of CPSR changes, taking bit 0 of the popped address, so an even address
            // clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr39 & 1u) << 5), 0xFF);
        }
    }
}
