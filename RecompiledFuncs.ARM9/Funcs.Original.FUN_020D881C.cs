/*
 * Sets R0 to 0x1001 and branches through R3 to 0x020D9AF1, whose set bit 0 selects Thumb state at
 * 0x020D9AF0. LR is left unchanged, so control leaves through the indirect jump and tail jump
 * unless the target equals the entry return address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Exports: FUN_020D881C

        #region Instruction Groups
        #line default
        public static void FUN_020D881C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D881CU);
            uint FUN_020d881c_jump_target = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d8800U, 2, true) + CPUTiming.FetchCycles(0x020d8820U, 1, true);
            Recomp.NoteBlock(ctx, 0x020d881cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d881cU);

            // ldr r0,=0x1001
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d8824U);
            ctx.R0 = 4097U;

            // ldr r3,=0x020d9af1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d8828U);
            ctx.R3 = 34446065U;

            // bx r3
            {
                uint ret = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
                if ((ret & ~1u) != FUN_020d881c_jump_target) {
                    // The rejected range is 0x20d881e to 0x20d882B. The fixed target 0x20d9af0
                    // lies far outside it, so the tail-call path is taken instead.
                    if ((ret & ~1U) - 0x20d881eU < 14U) throw Recomp.JumpError("FUN_020D881C", 34441248U, ret);
                    // Address does not belong to this function -- tail-call escape.
                    uint outerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, outerReturn, FUN_020d881c_jump_target);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        #endregion
    }
}
