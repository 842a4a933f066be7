/*
 * Adds 16 to R0 with flags set and returns through R14 without using the stack. FUN_020CB604 uses
 * it to step from a base pointer to the address 16 bytes further in.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CB650(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34387536u);
            uint return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387520u, 2, true);
            Recomp.NoteBlock(ctx, 34387536);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387536);
            uint opA = ctx.R0;
            uint opB = 16;
            // R0 = 0xFFFFFFF8 wraps to 8 with C true and V false. R0 = 0x7FFFFFF8 gives 0x80000008
            // with N and V true and C false.
            uint sum = opA + opB;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < opA;
            ctx.V = (int)((opA ^ sum) & (opB ^ sum)) < 0;
            ctx.R0 = sum;
            uint returnTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // bx target
            if ((returnTarget & ~1u) == return_address) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
            }
            // Targets 34387538 and 34387539 raise a JumpError, and any other address takes the
            // indirect path.
            switch (returnTarget & ~1u) {
                case 34387538:
                case 34387539: throw Recomp.JumpError("FUN_020CB650", 34387538, returnTarget);
                default: goto indirect_jump;
            }
            indirect_jump: uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, returnTarget); Recomp.TailJump(ctx, savedLr, return_address); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
        }
    }
}
