/*
 * Sets four fixed arguments and calls FUN_0201AC5C inside an 8-byte frame that saves R3 and R14,
 * then pops that frame and returns through the saved address. A pending resume at 0x202920A skips
 * the setup and the call and goes straight to the pop. If the popped address differs from the
 * entry R14, a target inside this body raises a jump error, and any other target is followed as an
 * indirect jump and then a tail jump. Cycle costs are added to Scheduler.Cycles along the way, and
 * events run once the count reaches Scheduler.NextEvent.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_0201AC5C with R0 = 0x2128B08, R1 = 3, R2 = 244 and R3 = 0x202904D.
        /// </summary>
        public static void FUN_020291FC(RecompContext ctx) {
            Recomp.NoteEntry(0x20291FCu);
            // Bit 0 is cleared here and on the popped word, so a caller's tagged address such as
            // 0x20291D9 still matches a popped 0x20291D8.
            var retTaggedAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x202920Au)) {
                // The fetch cost is split at 0x2029200. Two halfwords come from the block at
                // 0x20291E0 and five from 0x2029200, seven in all.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20291E0u, 2, true) + CPUTiming.FetchCycles(0x2029200u, 5, true);

                Recomp.NoteBlock(ctx, 0x20291FCu);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x20291FCu);

                var r13_14 = ctx.R13;
                // R3 goes to the lower word and R14 to the upper one, and the pop reads them back
                // at the same offsets.
                var localAddr43 = (r13_14 - 8u);
                Memory.Write32(localAddr43, ctx.R3);
                Memory.Write32(localAddr43 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr43, 2, true);
                ctx.R13 = r13_14 - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202920Cu);
                ctx.R0 = 0x2128B08u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029210u);
                ctx.R3 = 0x202904Du;
                ctx.R1 = 3u;
                // Only N and Z are written, and both end clear for 244. C and V carry over.
                var tmp = 244u;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5Cu, true);
                // Bit 0 of R14 is set, while the active-call and resume keys use 0x202920A.
                ctx.R14 = 0x202920Bu;
                Recomp.PushActiveCall(0x202920Au);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                // Returning here leaves the pushed frame on the stack for a later resume at
                // 0x202920A.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202920Au))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029200u, 1, true);
            var r13_16 = ctx.R13;
            var localAddr49 = r13_16;
            ctx.R3 = Memory.Read32(localAddr49);
            var currentInstructionTargetAddr25 = Memory.Read32(localAddr49 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr49, 2, false);
            ctx.R13 = r13_16 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr25, (currentInstructionTargetAddr25 & 1) != 0);
            if ((currentInstructionTargetAddr25 & ~1u) != retTaggedAddr) {
                // 0x20291FE + 22 = 0x2029214, the end of this body.
                if ((currentInstructionTargetAddr25 & ~1u) - 0x20291FEu < 22u)
                    throw Recomp.JumpError("FUN_020291FC", 0x202920Au, currentInstructionTargetAddr25);
                // R14 is read before IndirectJump runs, so TailJump gets the value from before the
                // jump.
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr25);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr25 & 1u) << 5), 0xFF);
        }
    }
}
