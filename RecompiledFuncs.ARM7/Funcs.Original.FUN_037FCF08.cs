using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCF08
         * Entry:    037FCF08 (ARM)
         * Exit:     037FCF10 (tail → FUN_037FCF10)
         * Size:     8 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCF08(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCF08u);
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            /* @037FCF08 */ Recomp.NoteBlock(ctx, 0x37FCF08u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCF08u);
            // Pushes r4, r5, r6 and lr; FUN_037FCF10 never pushes and pops this frame with {r4,
            // r5, r6, pc}, so both lists must match.
            uint _push_start_0037fcf08 = ctx.R13;
            uint _push_addr_0037fcf08 = _push_start_0037fcf08 - 0x10u;
            Memory.Write32(_push_addr_0037fcf08 + 0x0u, ctx.R4);
            Memory.Write32(_push_addr_0037fcf08 + 0x4u, ctx.R5);
            Memory.Write32(_push_addr_0037fcf08 + 0x8u, ctx.R6);
            Memory.Write32(_push_addr_0037fcf08 + 0xcu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_0037fcf08, 4); /* push {r4, r5, r6, lr} */
            ctx.R13 = _push_start_0037fcf08 - 0x10u; /* push {r4, r5, r6, lr} */
            // r4 keeps the record pointer across every call in FUN_037FCF10.
            ctx.R4 = ctx.R0;
            // Falls through with no return of its own; FUN_037FCF10 returns to this function's
            // caller.
            Funcs.FUN_037FCF10(ctx);
        }
    }
}
