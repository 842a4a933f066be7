/*
 * Walks 20 word slots starting at offset 0x28 of the structure passed in R0. For each nonzero slot
 * it calls OV2_FUN_02283470 with the slot's value in R0 and then zeroes the slot, and afterwards
 * it zeroes the word at offset 4. R4 holds the slot index, R5 the base pointer and R7 the zero
 * that is written back; all three are saved on entry and restored on exit.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

#pragma warning disable CS8600, CS8601, CS8602, CS8603, CS8604

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void OV2_FUN_02282DBC(RecompContext ctx)
            {
    Recomp.NoteEntry(0x02282DBCU);
    // The caller's return address with the Thumb bit cleared, compared against the popped LR at
    // exit.
    uint ret = ctx.R14 & ~1U;
    // A pending resume re-enters past the prologue, so the registers must already hold the loop
    // state.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x02282DC4U))
            goto L_02282DC4;
        if (Recomp.TakePendingResume(0x02282DD2U))
            goto L_02282DD2;
        if (Recomp.TakePendingResume(0x02282DD4U))
            goto L_02282DD4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282DA0U, 2, true) + CPUTiming.FetchCycles(0x02282DC0U, 2, true);
    Recomp.NoteBlock(ctx, 0x02282DBCU);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x02282DBCU);
    uint tmp_addr_0;
    tmp_addr_0 = ctx.R13;
    // Pushes R3–R7 and LR as six words (0x18 bytes), with LR in the highest slot.
    Memory.Write32(tmp_addr_0 - 0x18, ctx.R3);
    Memory.Write32(tmp_addr_0 - 0x14, ctx.R4);
    Memory.Write32(tmp_addr_0 - 0x10, ctx.R5);
    Memory.Write32(tmp_addr_0 - 0xC, ctx.R6);
    Memory.Write32(tmp_addr_0 - 0x8, ctx.R7);
    Memory.Write32(tmp_addr_0 - 0x4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_addr_0 - 0x18, 6, true);
    ctx.R13 = tmp_addr_0 - 0x18;
    ctx.R4 = 0;
    ctx.R5 = ctx.R0;
    ctx.R7 = ctx.R4;
    L_02282DC4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282DC0U, 5, true);
    Recomp.NoteBlock(ctx, 0x02282DC4U);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x02282DC4U);
    // Slot address is base plus index times 4; for example, index 3 gives R6 = R5 + 0xC and a read
    // from R5 + 0x34.
    ctx.R0 = ctx.R4 << 2;
    ctx.R6 = ctx.R5 + ctx.R0;
    ctx.R0 = Loads.Word(ctx.R6 + 0x28);
    uint op_a_1, op_b_1, sub_r_1;
    op_a_1 = ctx.R0;
    op_b_1 = 0;
    sub_r_1 = op_a_1 - op_b_1;
    ctx.N = (int)sub_r_1 < 0; ctx.Z = sub_r_1 == 0; ctx.C = op_a_1 >= op_b_1; ctx.V = (int)((op_a_1 ^ op_b_1) & (op_a_1 ^ sub_r_1)) < 0;
    // An empty slot skips both the call and the store.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02282DD4, true);
        goto L_02282DD4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282DC0U, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02283470, true);
    // The low bit of this return address marks a Thumb return. If the callee unwinds, TryResumeAt
    // can continue at L_02282DD2.
    ctx.R14 = 0x02282DD3;
    Recomp.PushActiveCall(0x02282DD2);
    Funcs.OV2_FUN_02283470(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282DD2))
        return;
    L_02282DD2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282DC0U, 1, true);
    // R7 was set to zero in the prologue, so this clears the slot once it has been handled.
    Memory.Write32(ctx.R6 + 0x28, ctx.R7);
    uint addr_4, pop_val_tmp_4;
    L_02282DD4:
    do
    {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02282DC0U, 3, true);
    ctx.R4 = ctx.R4 + 1;
    uint op_a_2, op_b_2, sub_r_2;
    op_a_2 = ctx.R4;
    op_b_2 = 0x14;
    sub_r_2 = op_a_2 - op_b_2;
    ctx.N = (int)sub_r_2 < 0; ctx.C = op_a_2 >= op_b_2; ctx.V = (int)((op_a_2 ^ op_b_2) & (op_a_2 ^ sub_r_2)) < 0;
    // Signed less-than test: the loop repeats while R4 < 20, covering indices 0–19, which are
    // offsets 0x28 through 0x74.
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02282DC4, true);
        goto L_02282DC4;
    }
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02282DC0U, 3, true);
    uint op_a_3;
    op_a_3 = 0;
    ctx.N = (int)op_a_3 < 0; ctx.Z = op_a_3 == 0;
    ctx.R0 = op_a_3;
    // Offset 4 is cleared only after every slot has been visited.
    Memory.Write32(ctx.R5 + 0x4, ctx.R0);
    addr_4 = ctx.R13;
    ctx.R3 = Memory.Read32(addr_4);
    addr_4 += 4;
    ctx.R4 = Memory.Read32(addr_4);
    addr_4 += 4;
    ctx.R5 = Memory.Read32(addr_4);
    addr_4 += 4;
    ctx.R6 = Memory.Read32(addr_4);
    addr_4 += 4;
    ctx.R7 = Memory.Read32(addr_4);
    addr_4 += 4;
    pop_val_tmp_4 = Memory.Read32(addr_4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
    ctx.R13 += 0x18;
    Scheduler.Cycles += CPUTiming.JumpCycles(pop_val_tmp_4, (pop_val_tmp_4 & 1) != 0);
    // A popped address other than the caller's return is treated as a jump to a known label, an
    // error, or an indirect tail jump.
    if ((pop_val_tmp_4 & ~1U) != ret)
    {
        switch (pop_val_tmp_4 & ~1U) {
            case 0x02282DC4: /* tail jump */
                goto L_02282DC4;
            case 0x02282DD4: /* tail jump */
                goto L_02282DD4;
            default:
                // Unsigned range test: any address from 0x02282DBE to 0x02282DDF falls inside this
                // function without a matching label.
                if ((pop_val_tmp_4 & ~1U) - 0x02282DBE < 0x22)
                    throw Recomp.JumpError("OV2_FUN_02282DBC", 0x02282DDEU, pop_val_tmp_4);
                else
                {
                    uint old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_val_tmp_4);
                    Recomp.TailJump(ctx, old_lr, ret);
                }
                goto L_return;
        }
    }
    } while ((pop_val_tmp_4 & ~1U) != ret);
    // Bit 5 of CPSR, the Thumb flag, follows the low bit of the return address.
    L_return:
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_val_tmp_4 & 1U) << 5), 0xFF);
            }

        }
    }
}
