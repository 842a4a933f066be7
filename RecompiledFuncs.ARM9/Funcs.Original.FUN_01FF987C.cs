/*
 * Copies 36 bytes from the guest address in R0 to the guest address in R1 as three bursts of three
 * words, each staged through R2, R3 and R12. R0 and R1 each end 36 bytes further on. Scheduler
 * cycles are charged before any memory access, pending events are handled at that point, and each
 * burst refunds a sequential-access saving. Control returns through R14, and its bit 0 selects the
 * Thumb bit written to CPSR on exit.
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
        /// Address: 0x01ff987c
        /// </summary>
        public static void FUN_01FF987C(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM9.Recomp.NoteEntry(0x01ff987c);
            // Bit 0 is cleared here so that a Thumb return and an ARM return to the same place
            // compare equal at the exit check.
            uint unresolved_lr = ctx.R14;
            uint lr = unresolved_lr & ~1U;
            // Cycles: 10
            Scheduler.Cycles += 10;
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01ff987c);
            // This is the only event check; it runs with the full block cost already added and
            // before any memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01ff987c);
            }
            uint r0 = ctx.R0;
            uint _instr_addr_1 = r0;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 8);
            // The false argument marks a read burst; subtracting the saving makes three sequential
            // words cheaper than three separate loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_1, 3, false);
            // Each burst rereads R0 from ctx, so this advance is what chains the bursts:
            // 0x02100000 steps to 0x0210000C, then 0x02100018, and ends at 0x02100024.
            ctx.R0 = r0 + 12;
            uint r1 = ctx.R1;
            uint _instr_addr_2 = r1;
            // The stores use the values just loaded into ctx registers, so the loads for a burst
            // must finish first; the true argument below marks this as a write burst.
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
            // Every burst reloads all three registers, so on exit R2, R3 and R12 hold the words
            // from source offsets 24, 28 and 32.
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
            uint r14 = ctx.R14;
            // The jump cost is charged before the return address is compared, so it applies on
            // every path out.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & ~1U) != lr)
            {
                // The range covers this function's own body past its first instruction; a return
                // target there raises a jump error instead of being followed.
                if ((r14 & ~1U) >= 0x01ff987e && (r14 & ~1U) < 0x01ff9898)
                    throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_01FF987C", 0x01ff9894, r14);
                uint r15 = ctx.R14;
                // A return address that changed and lies outside the body is dispatched by
                // IndirectJump, then TailJump gets the current R14 and the entry return address.
                global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                global::LibRecomp.ARM9.Recomp.TailJump(ctx, r15, lr);
            }
            // Only CPSR bit 5 changes, copied from R14 bit 0: an odd return address sets it and an
            // even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
