/*
 * Emulates a two-instruction Thumb routine that reads the word at r0 + 4 into r0 and returns
 * through lr, charging fetch and branch cycles to the scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>Function FUN_020B2A10. Entry: 0x020B2A10.</summary>
    public static partial class Original {
        public static void FUN_020B2A10(RecompContext ctx) {
            // Entry point
            Recomp.NoteEntry(0x020B2A10);

            // Save the return address for the exit tail-jump dispatch
            uint _ret_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2A00, 2, true);
            Recomp.NoteBlock(ctx, 0x020B2A10);
            // Pending scheduler events are handled before the load once the cycle count reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2A10);
            // ldr r0, [r0, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4U);
            // bx r14
            {
                uint _pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                // A target equal to the entry lr is the normal return. A target inside this
                // routine throws JumpError, and any other target goes through IndirectJump
                // followed by TailJump.
                if ((_pc & ~1U) != _ret_lr) {
                                if ((_pc & ~1U) >= 0x020B2A12U && (_pc & ~1U) <= 0x020B2A13U) {
                                throw Recomp.JumpError("FUN_020B2A10", 0x020B2A12U, _pc);
                            }
                    uint _base_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc);
                    Recomp.TailJump(ctx, _base_lr, _ret_lr);
                }
                // The Thumb bit follows bit 0 of lr, so bx sets the return state from the target
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
