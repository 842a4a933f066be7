/*
 * Fills 16 bytes at the address in R0: the constant 0x20FAC04 in the first word and zero in the
 * next three. It then returns to R14 with R0 unchanged. The routine builds no stack frame and
 * makes no call, so it has no resume point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02029214(RecompContext ctx) {
            Recomp.NoteEntry(0x2029214u);
            var retTaggedAddr = ctx.R14 & ~1u;
            // The fetch cost of both code spans is charged together before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029200u, 3, false) + CPUTiming.FetchCycles(0x2029220u, 4, false);

            Recomp.NoteBlock(ctx, 0x2029214u);
            if ((Scheduler.Cycles >= Scheduler.NextEvent))
                Recomp.HandleEvents(ctx, 0x2029214u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029230u);
            ctx.R2 = 0x20FAC04u;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0, ctx.R2);
            // The three zero words are written from the highest offset down: +12, then +8, then
            // +4.
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // The return target is R14 itself, because nothing is popped from the stack.
            var currentInstructionTargetAddr32 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr32, (currentInstructionTargetAddr32 & 1) != 0);
            if ((currentInstructionTargetAddr32 & ~1u) != retTaggedAddr) {
                // Targets from 0x2029216 to 0x2029233 fall inside this routine and throw.
                if ((currentInstructionTargetAddr32 & ~1u) - 0x2029216u < 30u)
                    throw Recomp.JumpError("FUN_02029214", 0x202922Cu, currentInstructionTargetAddr32);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr32);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
