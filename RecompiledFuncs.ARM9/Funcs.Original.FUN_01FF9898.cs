/*
 * Copies 48 bytes from the guest address in R0 to the guest address in R1 as four bursts of three
 * words, staged through R2, R3 and R12. Both pointers end 48 bytes (0x30) further on. A fixed
 * 13-cycle cost is charged and pending scheduler events are handled before the copy. Each read and
 * write burst then refunds a sequential-access saving, the return to R14 is charged as a jump, and
 * bit 0 of R14 decides the CPSR Thumb bit.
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
        /// Address: 0x01ff9898
        /// </summary>
        public static void FUN_01FF9898(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM9.Recomp.NoteEntry(0x01ff9898);
            // The return address is saved, with bit 0 cleared, before anything can change R14, so
            // the exit check has a fixed reference.
            uint unresolved_lr = ctx.R14;
            uint lr = unresolved_lr & ~1U;
            // Cycles: 13
            Scheduler.Cycles += 13;
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01ff9898);
            // HandleEvents runs only when the charged cycles have reached the next scheduled
            // event, and only here at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01ff9898);
            }
            uint r0 = ctx.R0;
            uint _instr_addr_1 = r0;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 8);
            // The refund for a read burst depends on its start address and word count; the cost
            // for four bursts is settled piecewise in this way.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_1, 3, false);
            // R0 steps by 12 per burst because the next burst rereads it from ctx: 0x02000000
            // becomes 0x0200000C, 0x02000018, 0x02000024 and finally 0x02000030.
            ctx.R0 = r0 + 12;
            uint r1 = ctx.R1;
            uint _instr_addr_2 = r1;
            // Each burst loads all three words before storing any, so overlapping source and
            // destination ranges affect the result only across bursts.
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
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_5 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_5, 3, false);
            ctx.R0 = r03 + 12;
            uint r13 = ctx.R1;
            uint _instr_addr_6 = r13;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_6, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_6 + 4, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_6 + 8, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_6, 3, true);
            ctx.R1 = r13 + 12;
            uint r04 = ctx.R0;
            uint _instr_addr_7 = r04;
            // This is the last burst; on exit R2, R3 and R12 hold the words from source offsets
            // 36, 40 and 44.
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_7, 3, false);
            ctx.R0 = r04 + 12;
            // Despite its name, the local r14 holds the destination pointer from R1; the return
            // address is read into r15 below.
            uint r14 = ctx.R1;
            uint _instr_addr_8 = r14;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8 + 4, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8 + 8, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_8, 3, true);
            // R1 ends 48 bytes past its entry value, e.g. 0x02100000 becomes 0x02100030.
            ctx.R1 = r14 + 12;
            uint r15 = ctx.R14;
            // Jump cycles depend on the return target and on whether bit 0 selects Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
            // When R14 no longer equals the saved address, the function does not return normally:
            // a target within 0x01ff989a up to 0x01ff98bc raises a jump error.
            if ((r15 & ~1U) != lr)
            {
                if ((r15 & ~1U) >= 0x01ff989a && (r15 & ~1U) < 0x01ff98bc)
                    throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_01FF9898", 0x01ff98b8, r15);
                uint r16 = ctx.R14;
                // Other changed targets go to IndirectJump, followed by TailJump with the current
                // R14 and the saved entry address.
                global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, r15);
                global::LibRecomp.ARM9.Recomp.TailJump(ctx, r16, lr);
            }
            // CPSR bit 5 follows R14 bit 0 and all other bits are kept: a return to 0x02000101
            // sets it, and a return to 0x02000100 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
