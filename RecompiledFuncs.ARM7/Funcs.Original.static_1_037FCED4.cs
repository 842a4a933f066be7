using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: static_1_037FCED4
         * Entry:    037FCED4 (ARM)
         * Exit:     037FCEE8 (tail → FUN_037FCEE8)
         * Size:     20 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void static_1_037FCED4(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCED4u);
            // When resuming at 0x37FCEDC, the call has already run, so only the part after it is
            // done.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37FCEDCu))) {
                Scheduler.Cycles += 4; // BlockStep (2 instructions)
                /* @037FCED4 */ Recomp.NoteBlock(ctx, 0x37FCED4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCED4u);
                // The argument for FUN_037FC358 is the address of offset 0x6c in the record at r5.
                ctx.R0 = (ctx.R5 + 0x6cu);
                Scheduler.Cycles += 4; // BlockStep (1 instructions)
                ctx.R14 = 0x37FCEDCu; /* bl #-0xb88 (FUN_037FC358) */
                Recomp.PushActiveCall(0x37FCEDCu);
                Funcs.FUN_037FC358(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCEDCu)) return;
            }
            Scheduler.Cycles += 8; // BlockStep (4 instructions)
            // r0 here is whatever FUN_037FC358 left in it, not necessarily r5 + 0x6c.
            ctx.R1 = Loads.Word( /* [r0, #0xc] */ ctx.R0 + 12u);
            ctx.R1 = ctx.R1 & 0xff000000; /* and r1, r1, #0xff000000 */
            // When reached through FUN_037FCEC4, r4 is zero, so offset 8 is cleared.
            Memory.Write32( /* [r0, #8] */ ctx.R0 + 8u, ctx.R4);
            // There is no return of its own; control falls straight into FUN_037FCEE8.
            Funcs.FUN_037FCEE8(ctx);
        }
    }
}
