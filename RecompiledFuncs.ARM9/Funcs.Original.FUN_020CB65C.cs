/*
 * Replaces R0 with the word read at R0 + 4 and returns through R14 without changing flags.
 * FUN_020CB604 uses it to read the head record pointer.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CB65C(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34387548u);
            uint return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34387520u, 2, true);
            Recomp.NoteBlock(ctx, 34387548);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34387548);
            uint opL = ctx.R0;
            uint opM = 4;
            // R0 = 0x02200010 reads the word at 0x02200014. R0 = 0xFFFFFFFE wraps around to
            // address 0x00000002.
            uint effective = (opL + opM) & 0xFFFFFFFFu;
            uint value1 = Loads.Word(effective);
            ctx.R0 = value1;
            uint returnTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // bx target
            if ((returnTarget & ~1u) == return_address) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
            }
            // The two addresses inside this routine raise a JumpError, and any other address takes
            // the indirect path.
            switch (returnTarget & ~1u) {
                case 34387550:
                case 34387551: throw Recomp.JumpError("FUN_020CB65C", 34387550, returnTarget);
                default: goto indirect_jump;
            }
            indirect_jump: uint savedLr = ctx.R14; Recomp.IndirectJump(ctx, returnTarget); Recomp.TailJump(ctx, savedLr, return_address); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
        }
    }
}
