using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCEC4
         * Entry:    037FCEC4 (ARM)
         * Exit:     037FCED4 (tail → FUN_037FCEF4)
         * Size:     16 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCEC4(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCEC4u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 8; // BlockStep (4 instructions)
            /* @037FCEC4 */ Recomp.NoteBlock(ctx, 0x37FCEC4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCEC4u);
            // Pushes r3, r4, r5 and lr; FUN_037FCEF4 pops this frame with the matching list {r3,
            // r4, r5, pc}, so both lists must change together.
            uint _push_start_0037fcec4 = ctx.R13;
            uint _push_addr_0037fcec4 = _push_start_0037fcec4 - 0x10u;
            Memory.Write32(_push_addr_0037fcec4 + 0x0u, ctx.R3);
            Memory.Write32(_push_addr_0037fcec4 + 0x4u, ctx.R4);
            Memory.Write32(_push_addr_0037fcec4 + 0x8u, ctx.R5);
            Memory.Write32(_push_addr_0037fcec4 + 0xcu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_0037fcec4, 4); /* push {r3, r4, r5, lr} */
            ctx.R13 = _push_start_0037fcec4 - 0x10u; /* push {r3, r4, r5, lr} */
            // FUN_037FCEF4 and static_1_037FCED4 read r5 as the record pointer and r4 as zero.
            ctx.R5 = ctx.R0;
            ctx.R4 = 0;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            // The return address is taken before falling through into FUN_037FCEF4, which pops lr
            // from the frame pushed here.
            uint _tailTarget = ctx.R14;
            Funcs.FUN_037FCEF4(ctx);
            Recomp.TailJump(ctx, _tailTarget, resumeReturnThumb);
        }
    }
}
