/*
 * Stores r0–r3 in a 16-byte block below the emulated stack pointer, lowers r13 by 16, then passes
 * the same context to OV2_FUN_02282F8E.
 */
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using LibRecomp;

namespace RecompiledFuncs.ARM9 {

public static partial class Funcs {
    public static partial class Original {
        public static void OV2_FUN_02282F8C(RecompContext ctx) {
            NoteEntry(0x02282f8c);
            // 0x02282f8c: push {r0-r3}
            Cycles += FetchCycles(0x02282f80, 1, thumb:true);
            NoteBlock(ctx, 0x02282f8c);
            // Pending scheduler events run before any stack write, once Cycles reaches NextEvent.
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x02282f8c); }
            // R0 goes to the lowest address and R3 to new_sp + 12.
            uint push02282f8c_new_sp = ctx.R13 - 16u, push02282f8c_addr = push02282f8c_new_sp; Write32(push02282f8c_addr, ctx.R0); Write32(push02282f8c_addr + 4u, ctx.R1); Write32(push02282f8c_addr + 8u, ctx.R2); Write32(push02282f8c_addr + 12u, ctx.R3);
            Cycles -= SequentialSaving(push02282f8c_new_sp, 4, true);
            ctx.R13 = ctx.R13 - 16;
            // Nothing follows the call, so the callee's register state is what this function
            // leaves.
            Funcs.OV2_FUN_02282F8E(ctx);
        }

    }
}

} // namespace RecompiledFuncs.ARM9
