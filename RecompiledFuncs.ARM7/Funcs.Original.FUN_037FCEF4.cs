/*
 * Continues the body begun by FUN_037FCEC4: it uses that function's r5 (the object from r0) and r4
 * (zero), and on one path it pops that function's frame of r3, r4, r5 and lr. It tests the word at
 * offset 0x6C of the object. If the word is nonzero, control passes by tail call to
 * static_1_037FCED4, which calls FUN_037FC358 with r5 + 0x6C, and this function returns without
 * popping. If the word is zero, the saved registers are restored and control goes to the lr stored
 * in the frame.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCEF4
         * Entry:    037FCEF4 (ARM)
         * Exit:     037FCF08 (return)
         * Size:     20 bytes
         * Blocks:   2
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCEF4(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCEF4u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 8; // BlockStep (4 instructions)
            /* @037FCEF4 */ Recomp.NoteBlock(ctx, 0x37FCEF4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCEF4u);
            ctx.R0 = Loads.Word( /* [r5, #0x6c] */ ctx.R5 + 108u);
            {
                // Comparing with 0 always sets C and clears V, so only Z selects the path.
                uint _cmp_lhs_037fcef4 = ctx.R0;
                uint _cmp_rhs_037fcef4 = 0u;
                uint _cmp_res_037fcef4 = _cmp_lhs_037fcef4 - _cmp_rhs_037fcef4;
                ctx.N = (_cmp_res_037fcef4 & 0x80000000u) != 0;
                ctx.Z = _cmp_res_037fcef4 == 0;
                ctx.C = _cmp_lhs_037fcef4 >= _cmp_rhs_037fcef4;
                ctx.V = (((_cmp_lhs_037fcef4 ^ _cmp_rhs_037fcef4) & (_cmp_lhs_037fcef4 ^ _cmp_res_037fcef4)) & 0x80000000u) != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4; // BlockStep (1 instructions)
                // The lr at this point is still the caller's return address, because nothing here
                // has changed it.
                uint _tailTarget = ctx.R14;
                Funcs.static_1_037FCED4(ctx);
                Recomp.TailJump(ctx, _tailTarget, resumeReturnThumb);
                return;
            }
            Scheduler.Cycles += 6; // BlockStep (2 instructions)
            /* @037FCF00 (pop) */
            {
                // The pop layout mirrors FUN_037FCEC4's push: r3 at sp, r4 at +4, r5 at +8 and lr
                // at +12, and then sp rises by 16.
                uint _pop_base_037fcf04 = ctx.R13;
                uint _pop_addr_037fcf04 = _pop_base_037fcf04;
                ctx.R3 = Memory.Read32(_pop_addr_037fcf04 + 0x0u);
                ctx.R4 = Memory.Read32(_pop_addr_037fcf04 + 0x4u);
                ctx.R5 = Memory.Read32(_pop_addr_037fcf04 + 0x8u);
                ctx.R14 = Memory.Read32(_pop_addr_037fcf04 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_037fcf04, 4); /* pop {r3, r4, r5, pc} */
                ctx.R13 = _pop_base_037fcf04 + 0x10u; /* pop {r3, r4, r5, pc} */
            }
            uint _jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles( /* pop {r3, r4, r5, pc} */ _jumpTarget, ((_jumpTarget) & 1u) != 0u);
            if ((_jumpTarget & ~1u) != resumeReturnThumb) {
                // A popped address inside 0x37FCEF6..0x37FCF07 has no block to continue at, so a
                // JumpError is thrown.
                if ((_jumpTarget & ~1u) >= 0x37fcef6u && (_jumpTarget & ~1u) < 0x37fcf08u) throw Recomp.JumpError("FUN_037FCEF4", 0x37fcf04u, _jumpTarget);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _indirectTargetThumb, resumeReturnThumb);
            }
            // CPSR bit 5 is copied from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((_jumpTarget & 1) << 5), 0xffu); /* pop {r3, r4, r5, pc} */
        }
    }
}
