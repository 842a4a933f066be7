/*
 * Visits up to three entries in memory based at the incoming R0. For each entry whose halfword
 * flag is nonzero, it calls a handler through a pointer reached from that entry. The first handler
 * that leaves 0 in R0 ends the loop with R0 = 1. A handler that leaves any other value sets R0 to
 * 0, and the loop goes on, so R0 is 0 when all indices pass without such a result. R3–R7 and R14
 * are kept in 24 bytes below R13 meanwhile, each block adds its cost to Scheduler.Cycles, and
 * resume checks at entry plus a return-address dispatch at exit allow re-entry at the inner
 * blocks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x2071fc0
        public static void FUN_02071FC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02071FC0u);

            // Entry return address with bit 0 cleared, used at exit to tell a plain return from a
            // jump back into this method.
            uint __savedLR = ctx.R14 & 0xFFFFFFFE;
            // Seven block addresses can be resumed. Each jumps past the register save and the
            // setup to the matching block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02071FD2u))
                {
                    goto Block_211;
                }
                if (Recomp.TakePendingResume(0x02071FE8u))
                {
                    goto Block_213;
                }
                if (Recomp.TakePendingResume(0x02071FF0u))
                {
                    goto Block_214;
                }
                if (Recomp.TakePendingResume(0x02071FF2u))
                {
                    goto Block_215;
                }
                if (Recomp.TakePendingResume(0x02071FF6u))
                {
                    goto Block_216;
                }
                if (Recomp.TakePendingResume(0x02071FF8u))
                {
                    goto Block_217;
                }
                if (Recomp.TakePendingResume(0x02071FFCu))
                {
                    goto Block_218;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FC0u, 9, true);
            Recomp.NoteBlock(ctx, 0x02071FC0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071FC0u);
            }
            // Saves R3–R7 and R14 at R13 - 0x18 upward before lowering R13; Block_218 reads them
            // back from the same offsets.
            uint r13_above = ctx.R13;
            uint r13_below = r13_above - 0x18;
            Memory.Write32(r13_below, (uint)(ctx.R3));
            Memory.Write32(r13_below + 4, (uint)(ctx.R4));
            Memory.Write32(r13_below + 8, (uint)(ctx.R5));
            Memory.Write32(r13_below + 12, (uint)(ctx.R6));
            Memory.Write32(r13_below + 16, (uint)(ctx.R7));
            Memory.Write32(r13_below + 20, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_below, 6, true);
            ctx.R13 = r13_below;
            // Same layout as FUN_02071F8C: R7 = R0 + 0x600, R6 = 0x5F8, index R4 = 0. Here R0
            // starts at 0, which is also the result when no handler ends the loop.
            ctx.R6 = 0x6;
            ctx.R5 = (uint)(ctx.R0);
            ctx.R6 = (uint)(ctx.R6 << 8);
            ctx.R7 = (uint)((int)ctx.R5 + (int)ctx.R6);
            ctx.R0 = 0x0;
            ctx.R4 = 0x0;
            ctx.R6 = (uint)((int)ctx.R6 - 8);
            // Jumps to the index check first, so with R4 = 0 the body runs for index 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FF8u, true); /* b */ goto Block_217;
            Block_211:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FC0u, 5, true);
            Recomp.NoteBlock(ctx, 0x02071FD2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071FD2u);
            }
            // The flag is the halfword at incoming R0 + 0x5F8 + 2*R4. A zero flag goes straight to
            // the increment. On every normal path R0 is 0 here, so a skipped entry keeps the 0
            // result.
            ctx.R1 = (uint)(ctx.R4 << 1);
            ctx.R1 = (uint)((int)ctx.R5 + (int)ctx.R1);
            ctx.R1 = (uint)(Loads.Halfword((uint)((int)ctx.R1 + (int)ctx.R6)));
            uint cmp_val = ctx.R1;
            ctx.Z = cmp_val == 0x0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FF6u, true); /* beq */ goto Block_216; }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FC0u, 2, true) + CPUTiming.FetchCycles(0x02071FE0u, 4, true); }
            // The entry address is R7 + R4 * 0x50, for example incoming R0 + 0x650 for index 1. It
            // is passed to the handler in R0.
            ctx.R0 = 0x50;
            uint _mul_lhs_3 = (uint)(ctx.R4 * ctx.R0);
            ctx.R0 = (uint)(_mul_lhs_3);
            var _sum_s_u_4 = ctx.R7;
            var _sum_o_u_4 = ctx.R0;
            var _sum_result_u_4 = _sum_s_u_4 + _sum_o_u_4;
            ctx.N = (int)_sum_result_u_4 < 0;
            ctx.Z = (uint)_sum_result_u_4 == 0;
            ctx.C = _sum_result_u_4 < _sum_s_u_4;
            ctx.V = (((_sum_s_u_4 ^ _sum_result_u_4) & (_sum_o_u_4 ^ _sum_result_u_4)) >> 31) != 0;
            ctx.R0 = (uint)(_sum_result_u_4);
            // Dereferences the entry address, reads the word 0x18 bytes past that pointer, and
            // calls the function LookupFunc returns for it.
            ctx.R1 = (uint)(Loads.Word((uint)(ctx.R0)));
            ctx.R1 = (uint)(Loads.Word((uint)((int)ctx.R1 + (int)0x18)));
            var _indirect_target_5 = (uint)(ctx.R1);
            // R14 holds 0x02071FE8 with bit 0 set, the address of Block_213 right after the call.
            ctx.R14 = 0x02071FE9;
            Scheduler.Cycles += CPUTiming.JumpCycles(_indirect_target_5, (_indirect_target_5 & 1) != 0);
            ctx.R14 = 0x02071FE9;
            Recomp.LookupFunc(_indirect_target_5)(ctx);
            // After an unwinding call, execution goes on at Block_213 only if TryResumeAt accepts
            // it. Otherwise the method returns without reloading the saved registers.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x02071FE8u)) { return; }
            }
            Block_213:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 2, true);
            // Inverts the handler's result: nonzero becomes R0 = 0 at Block_214, and zero becomes
            // R0 = 1, which skips to Block_215. Example: a handler leaving 5 yields 0 and the loop
            // goes on; a handler leaving 0 yields 1 and the loop ends.
            ctx.R0 = (uint)(ctx.R0);
            ctx.Z = (uint)(ctx.R0) == 0;
            uint _test_lhs = ctx.R0;
            uint _test_rhs = (uint)(ctx.R0);
            var _test_result = _test_lhs & _test_rhs;
            ctx.Z = _test_result == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FF0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 2, true);
                ctx.R0 = 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FF2u, true); /* b */ goto Block_215;
            }
            Block_214:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 1, true);
            ctx.R0 = 0x0;
            Block_215:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 2, true);
            // R0 = 1 means a handler left 0. The method then exits with 1 without visiting later
            // indices.
            uint cmp_lhs = ctx.R0;
            uint cmp_rhs = 0x0;
            var cmp_results = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_results < 0;
            ctx.Z = cmp_results == 0u;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FFCu, true); /* bne */ goto Block_218;
            }
            Block_216:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 1, true);
            // Next index. Reached after a handler left nonzero or after a zero flag.
            ctx.R4 = (uint)((int)ctx.R4 + 1);
            Block_217:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FE0u, 2, true);
            // Signed R4 < 3 (N != V) loops back to Block_211. When R4 reaches 3, control falls
            // into the exit with R0 = 0.
            cmp_lhs = ctx.R4;
            cmp_rhs = 0x3;
            cmp_results = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_results < 0;
            ctx.Z = cmp_results == 0u;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FD2u, true); /* blt */ goto Block_211;
            }
            Block_218:;
            uint tr_r14_0x18;
            {
                // Restores R3–R7, takes the saved R14 word as the return target, and moves R13
                // back up by 0x18.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02071FE0u, 1, true);
                r13_below = ctx.R13;
                uint tr_above_0x18 = r13_below;
                ctx.R3 = Memory.Read32(tr_above_0x18);
                ctx.R4 = Memory.Read32(tr_above_0x18 + 4);
                ctx.R5 = Memory.Read32(tr_above_0x18 + 8);
                ctx.R6 = Memory.Read32(tr_above_0x18 + 12);
                ctx.R7 = Memory.Read32(tr_above_0x18 + 16);
                tr_r14_0x18 = Memory.Read32(tr_above_0x18 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tr_above_0x18, 6, false);
                ctx.R13 = r13_below + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(tr_r14_0x18, (tr_r14_0x18 & 1u) != 0);
                // A target matching the entry return address returns normally. A target matching
                // any of the seven block addresses re-enters that block.
                if ((tr_r14_0x18 & 0xFFFFFFFEu) == __savedLR) { goto Block_219; }
                switch (tr_r14_0x18 & 0xFFFFFFFEu)
                {
                    case 0x02071FD2u: goto Block_211;
                    case 0x02071FE8u: goto Block_213;
                    case 0x02071FF0u: goto Block_214;
                    case 0x02071FF2u: goto Block_215;
                    case 0x02071FF6u: goto Block_216;
                    case 0x02071FF8u: goto Block_217;
                    case 0x02071FFCu: goto Block_218;
                }
                // Only targets from 0x02071FC2 to 0x02071FFD give less than 0x3C after the
                // unsigned subtraction, and any that are not block starts throw. Example:
                // 0x02071FE0 - 0x02071FC2 = 0x1E throws.
                if ((tr_r14_0x18 & 0xFFFFFFFEu) - 0x02071fc2u < 0x3c) { throw Recomp.JumpError("FUN_02071FC0", 0x02071FFCu, tr_r14_0x18); }
                {
                    // Other targets are passed to IndirectJump. TailJump then gets the earlier R14
                    // and the entry return address.
                    uint after_indirect_event_225 = ctx.R14;
                    Recomp.IndirectJump(ctx, tr_r14_0x18);
                    Recomp.TailJump(ctx, after_indirect_event_225, __savedLR);
                }
            }
            Block_219:;
            // Sets CPSR bit 5 (0x20) from bit 0 of the return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tr_r14_0x18 & 0x1u) << 5), 0xFF);
            return;
        }

    }
}
