/*
 * Shifts r7 arithmetically right by 19 and sets N, Z and C as a flag-setting ARM ASR does, leaving
 * V untouched, then tail-calls FUN_037FD670. static_1_037FCED4 falls into this code after storing
 * r4 at offset 8 of its r0.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCEE8
         * Entry:    037FCEE8 (ARM)
         * Exit:     037FCEF4 (tail → FUN_037FD670)
         * Size:     12 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCEE8(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCEE8u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            /* @037FCEE8 */ Recomp.NoteBlock(ctx, 0x37FCEE8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCEE8u);
            // The cast to int makes the shift copy the sign bit into the vacated high bits.
            uint _asr_res = ((uint)((int)ctx.R7 >> 19));
            ctx.N = (_asr_res & 0x80000000u) != 0;
            ctx.Z = _asr_res == 0;
            // C takes bit 18, the last bit shifted out. For example, r7 0x80040000 gives
            // 0xFFFFF000 with N=1, Z=0 and C=1.
            ctx.C = (ctx.R7 & 0x40000u) != 0;
            ctx.R7 = _asr_res;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            uint _tailTarget = ctx.R14;
            Funcs.FUN_037FD670(ctx);
            Recomp.TailJump(ctx, _tailTarget, resumeReturnThumb);
        }
    }
}
