/*
 * Copies 32 bytes, eight 32-bit words, from the guest address in R0 to the guest address in R1,
 * leaving both registers pointing just past their ranges. The words pass through R2, R3 and R12 in
 * bursts of three, three and two. A fixed cycle cost is charged up front, each burst then takes
 * back a sequential-access saving, and the return adds jump cycles. Control leaves through R14,
 * whose bit 0 also sets the CPSR Thumb bit.
 */
using System;
using CPUTiming = global::LibRecomp.ARM9.CPUTiming;
using Scheduler = global::NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x01ff9860
        /// </summary>
        public static void FUN_01FF9860(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM9.Recomp.NoteEntry(0x01ff9860);
            // The return address is captured once, at entry, with bit 0 cleared, so the exit check
            // compares addresses only; bit 0 is read again from R14 at the very end.
            uint unresolved_lr = ctx.R14;
            uint lr = unresolved_lr & ~1U;
            // Cycles: 10
            Scheduler.Cycles += 10;
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01ff9860);
            // Events are checked once, after the whole block's cost is charged; the refunds below
            // lower the count but never trigger another check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01ff9860);
            }
            uint r0 = ctx.R0;
            uint _instr_addr_1 = r0;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 8);
            // A burst costs less than its words would singly, so the saving is subtracted; false
            // marks the reads and true the writes, and the saving depends on the start address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_1, 3, false);
            // R0 must move past the words just read, since the next burst reloads it from ctx:
            // 0x02000000 becomes 0x0200000C.
            ctx.R0 = r0 + 12;
            uint r1 = ctx.R1;
            uint _instr_addr_2 = r1;
            // All three words are loaded before any is stored, so an overlap between source and
            // destination can only show across bursts, never within one.
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_2, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_2 + 4, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_2 + 8, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_2, 3, true);
            ctx.R1 = r1 + 12;
            uint r02 = ctx.R0;
            uint _instr_addr_3 = r02;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_3);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_3 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_3 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_3, 3, false);
            ctx.R0 = r02 + 12;
            uint r12 = ctx.R1;
            uint _instr_addr_4 = r12;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_4, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_4 + 4, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_4 + 8, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_4, 3, true);
            ctx.R1 = r12 + 12;
            uint r03 = ctx.R0;
            uint _instr_addr_5 = r03;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_5);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_5 + 4);
            // The last burst moves two words, giving 12 + 12 + 8 = 32 bytes; on exit R2 and R3
            // hold the words from source offsets 24 and 28, while R12 still holds offset 20.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_5, 2, false);
            ctx.R0 = r03 + 8;
            uint r13 = ctx.R1;
            uint _instr_addr_6 = r13;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_6, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_6 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_6, 2, true);
            ctx.R1 = r13 + 8;
            uint r14 = ctx.R14;
            // The return cost depends on the target and on whether bit 0 selects Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            // If R14 no longer matches the entry value, a target inside this function's own body
            // raises a jump error; any other target goes to IndirectJump, then TailJump with the
            // current R14 and the entry address.
            if ((r14 & ~1U) != lr)
            {
                if ((r14 & ~1U) >= 0x01ff9862 && (r14 & ~1U) < 0x01ff987c)
                    throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9860", 0x01ff9878, r14);
                uint r15 = ctx.R14;
                global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                global::LibRecomp.ARM9.Recomp.TailJump(ctx, r15, lr);
            }
            // CPSR bit 5 is set from R14 bit 0 and every other bit is kept: a return to 0x02000101
            // sets it, 0x02000100 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
