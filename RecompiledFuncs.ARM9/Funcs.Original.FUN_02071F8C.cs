/*
 * Walks up to three entries in memory based at the incoming R0. For each entry whose halfword flag
 * is nonzero, it calls a handler through a pointer reached from that entry, and it stops early
 * once a handler leaves 0 in R0. On return R0 is 0 if some handler left 0; otherwise it is 1, or
 * the value the last called handler left. R3–R7 and R14 are saved in 24 bytes below R13 at entry
 * and read back at exit, and each block adds its cost to Scheduler.Cycles. Pending-resume checks
 * at entry and a return-address dispatch at exit let control re-enter at the loop's inner blocks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x2071f8c
        public static void FUN_02071F8C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02071F8Cu);

            // The return address with bit 0 cleared; the exit path compares the reloaded return
            // word against it to recognise a plain return.
            uint __savedLR = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control jumps straight to the block whose address
            // TakePendingResume accepts, skipping the register save and the loop setup.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02071F9Eu))
                {
                    goto Block_201;
                }
                if (Recomp.TakePendingResume(0x02071FB4u))
                {
                    goto Block_203;
                }
                if (Recomp.TakePendingResume(0x02071FB6u))
                {
                    goto Block_204;
                }
                if (Recomp.TakePendingResume(0x02071FBEu))
                {
                    goto Block_205;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071F80u, 9, true);
            Recomp.NoteBlock(ctx, 0x02071F8Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071F8Cu);
            }
            // Stores R3–R7 and R14 in the 24 bytes just below R13, lowest register at the lowest
            // address, and only then lowers R13; the exit block reads the same six words back in
            // the same order.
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
            // Loop setup: R5 keeps the incoming R0, R7 = R0 + 0x600, R6 = 0x600 - 8 = 0x5F8, index
            // R4 = 0, and R0 = 1 so the first R0 != 0 test passes. Example: R0 = 0x02100000 gives
            // R7 = 0x02100600 and flag halfwords at 0x021005F8, 0x021005FA and 0x021005FC.
            ctx.R6 = 0x6;
            ctx.R5 = (uint)(ctx.R0);
            ctx.R6 = (uint)(ctx.R6 << 8);
            ctx.R7 = (uint)((int)ctx.R5 + (int)ctx.R6);
            ctx.R0 = 0x1;
            ctx.R4 = 0x0;
            ctx.R6 = (uint)((int)ctx.R6 - 8);
            // Enters the loop at its condition check rather than at its body.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FB6u, true); /* b */ goto Block_204;
            Block_201:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071F80u, 1, true) + CPUTiming.FetchCycles(0x02071FA0u, 4, true);
            Recomp.NoteBlock(ctx, 0x02071F9Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02071F9Eu);
            }
            // Reads the halfword at R5 + 2*R4 + 0x5F8. A zero flag skips entry R4, and R0 keeps
            // its previous value.
            ctx.R1 = (uint)(ctx.R4 << 1);
            ctx.R1 = (uint)((int)ctx.R5 + (int)ctx.R1);
            ctx.R1 = (uint)(Loads.Halfword((uint)((int)ctx.R1 + (int)ctx.R6)));
            uint cmp_val = ctx.R1;
            ctx.Z = cmp_val == 0x0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FB4u, true); /* beq */ goto Block_203; }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FA0u, 6, true); }
            // The entry address is R7 + R4 * 0x50, so index 2 sits at R0 + 0x600 + 0xA0 = R0 +
            // 0x6A0. That address stays in R0 as the handler's argument.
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
            // Takes the word at the entry address as a pointer, reads the word 0x18 bytes past it,
            // and calls whatever LookupFunc maps that address to.
            ctx.R1 = (uint)(Loads.Word((uint)(ctx.R0)));
            ctx.R1 = (uint)(Loads.Word((uint)((int)ctx.R1 + (int)0x18)));
            var _indirect_target_5 = (uint)(ctx.R1);
            // R14 holds 0x02071FB4 with bit 0 set, which is the address of Block_203 that follows
            // the call.
            ctx.R14 = 0x02071FB5;
            Scheduler.Cycles += CPUTiming.JumpCycles(_indirect_target_5, (_indirect_target_5 & 1) != 0);
            ctx.R14 = 0x02071FB5;
            Recomp.LookupFunc(_indirect_target_5)(ctx);
            // After an unwinding call, execution goes on at Block_203 only if TryResumeAt accepts
            // 0x02071FB4. Otherwise the method returns at once and skips the register reload.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x02071FB4u)) { return; }
            }
            Block_203:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FA0u, 1, true);
            // Advances the index. This is reached both after a call and when the flag halfword was
            // zero.
            ctx.R4 = (uint)((int)ctx.R4 + 1);
            Block_204:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FA0u, 2, true);
            // Leaves the loop as soon as R0 is 0, before the index test, so later entries are not
            // visited.
            uint cmp_lhs = ctx.R0;
            uint cmp_rhs = 0x0;
            var cmp_results = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_results < 0;
            ctx.Z = cmp_results == 0u;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02071FBEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071FA0u, 2, true);
                // Signed R4 < 3 (N != V) repeats the body, so at most indices 0, 1 and 2 are
                // visited.
                cmp_lhs = ctx.R4;
                cmp_rhs = 0x3;
                cmp_results = cmp_lhs - cmp_rhs;
                ctx.N = (int)cmp_results < 0;
                ctx.Z = cmp_results == 0u;
                ctx.C = cmp_lhs >= cmp_rhs;
                ctx.V = (((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02071F9Eu, true); /* blt */ goto Block_201;
                }
            }
            Block_205:;
            uint tr_r14_0x18;
            {
                // Reloads R3–R7 from the six saved words, takes the saved R14 word as the return
                // target, and raises R13 by 0x18 back to its entry value.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02071FA0u, 1, true);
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
                // A target equal to the entry return address (bit 0 ignored) is a normal return. A
                // target equal to one of this method's block addresses re-enters that block.
                if ((tr_r14_0x18 & 0xFFFFFFFEu) == __savedLR) { goto Block_206; }
                switch (tr_r14_0x18 & 0xFFFFFFFEu)
                {
                    case 0x02071F9Eu: goto Block_201;
                    case 0x02071FB4u: goto Block_203;
                    case 0x02071FB6u: goto Block_204;
                    case 0x02071FBEu: goto Block_205;
                }
                // The unsigned subtraction lets one compare cover both ends: only targets from
                // 0x02071F8E to 0x02071FBF give less than 0x32, and those that are not block
                // starts throw. Example: 0x02071FA0 - 0x02071F8E = 0x12 throws, while 0x02071F80
                // wraps to a huge value and falls through.
                if ((tr_r14_0x18 & 0xFFFFFFFEu) - 0x02071f8eu < 0x32) { throw Recomp.JumpError("FUN_02071F8C", 0x02071FBEu, tr_r14_0x18); }
                {
                    // Any other target goes through IndirectJump. TailJump then receives the R14
                    // captured before that jump together with the entry return address.
                    uint after_indirect_event_216 = ctx.R14;
                    Recomp.IndirectJump(ctx, tr_r14_0x18);
                    Recomp.TailJump(ctx, after_indirect_event_216, __savedLR);
                }
            }
            Block_206:;
            // Sets CPSR bit 5 (0x20) from bit 0 of the return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tr_r14_0x18 & 0x1u) << 5), 0xFF);
            return;
        }

    }
}
