/*
 * Saves R4 and the return address on the emulated stack, stores the constant 0x20FAC14 into the
 * word at the address given in R0, and calls FUN_02027118 with that address still in R0. It then
 * returns the same address in R0 and restores R4. Cycle costs are added to Scheduler.Cycles step
 * by step, and due events are handled at entry. A resume at 0x20291BC skips to the restore and
 * return, which then use the registers and stack the interrupted call left.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020291A8(RecompContext ctx) {
            Recomp.NoteEntry(0x20291A8u);
            var retTaggedAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20291BCu)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20291A0u, 5, false);

                Recomp.NoteBlock(ctx, 0x20291A8u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x20291A8u);

                var r13_2 = ctx.R13;
                var localAddr4 = (r13_2 - 8u);
                Memory.Write32(localAddr4, ctx.R4);
                Memory.Write32(localAddr4 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr4, 2, true);
                ctx.R13 = r13_2 - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20291C4u);
                ctx.R1 = 0x20FAC14u;
                // R4 holds the incoming R0 across the call so it can be copied back to R0 as the
                // result.
                ctx.R4 = ctx.R0;
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2027118u, true);
                ctx.R14 = 0x20291BCu;
                Recomp.PushActiveCall(0x20291BCu);
                Funcs.FUN_02027118(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and cannot stop here, this returns at once without
                // popping the frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20291BCu))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20291A0u, 1, false) + CPUTiming.FetchCycles(0x20291C0u, 1, false);
            ctx.R0 = ctx.R4;
            var r13_4 = ctx.R13;
            var localAddr10 = r13_4;
            ctx.R4 = Memory.Read32(localAddr10);
            var currentInstructionTargetAddr6 = Memory.Read32(localAddr10 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr10, 2, false);
            ctx.R13 = r13_4 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr6, (currentInstructionTargetAddr6 & 1) != 0);
            // A popped address equal to the entry R14, bit 0 ignored, is a plain return; any other
            // address is handled as a jump.
            if ((currentInstructionTargetAddr6 & ~1u) != retTaggedAddr) {
                // The subtraction is unsigned, so addresses below 0x20291AA wrap to large values
                // and pass; 0x20291B0 gives 6, which is under 30, so it throws.
                if ((currentInstructionTargetAddr6 & ~1u) - 0x20291AAu < 30u)
                    throw Recomp.JumpError("FUN_020291A8", 0x20291C0u, currentInstructionTargetAddr6);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr6);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            // Bit 5 is the Thumb state bit, and it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr6 & 1u) << 5), 0xFF);
        }
    }
}
