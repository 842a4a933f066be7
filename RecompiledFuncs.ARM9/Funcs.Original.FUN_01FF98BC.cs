/*
 * Copies 64 bytes from the guest address in R0 to the guest address in R1. The first 48 bytes go
 * in four bursts of three words through R2, R3 and R12, and the last 16 bytes go in one four-word
 * burst that also uses R0 as a staging register. R1 ends 64 bytes further on. R0 ends holding the
 * first word of the last burst instead of an address. Cycles are charged and pending events
 * handled before the copy, refunds follow each burst, and the return through R14 sets the CPSR
 * Thumb bit from bit 0.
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
        /// Address: 0x01ff98bc
        /// </summary>
        public static void FUN_01FF98BC(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM9.Recomp.NoteEntry(0x01ff98bc);
            // The entry return address, with bit 0 cleared, is kept in a local so later changes to
            // R14 can be detected at exit.
            uint unresolved_lr = ctx.R14;
            uint lr = unresolved_lr & ~1U;
            // Cycles: 16
            Scheduler.Cycles += 16;
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x01ff98bc);
            // Events are handled once, at entry, with all 16 block cycles already charged.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x01ff98bc);
            }
            uint r0 = ctx.R0;
            uint _instr_addr_1 = r0;
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_1 + 8);
            // Read bursts pass false and write bursts pass true; the saving is subtracted because
            // sequential words are cheaper than separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_1, 3, false);
            // R0 advances by 12 after each of the first four read bursts, reaching source+48
            // before the final burst.
            ctx.R0 = r0 + 12;
            uint r1 = ctx.R1;
            uint _instr_addr_2 = r1;
            // The three words are stored only after all have been loaded, so overlapping ranges
            // interact only across bursts.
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
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7 + 4);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_7 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_7, 3, false);
            ctx.R0 = r04 + 12;
            // Despite its name, the local r14 holds the destination pointer from R1, not the
            // return address.
            uint r14 = ctx.R1;
            uint _instr_addr_8 = r14;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8 + 4, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_8 + 8, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_8, 3, true);
            ctx.R1 = r14 + 12;
            // r05 keeps the source address because the first load below overwrites ctx.R0 itself.
            uint r05 = ctx.R0;
            uint _instr_addr_9 = r05;
            // Loading into R0 destroys the source pointer, so R0 is not advanced afterwards; with
            // R0 = 0x02000000 on entry, R0 ends as the word read from 0x02000030.
            ctx.R0 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_9);
            ctx.R2 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_9 + 4);
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_9 + 8);
            ctx.R12 = global::NTRModern.ARM9.Memory.Read32(_instr_addr_9 + 12);
            // Four words are read in this burst, so the saving is computed for a count of 4.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_9, 4, false);
            // Despite its name, the local r15 holds the destination pointer from R1.
            uint r15 = ctx.R1;
            uint _instr_addr_10 = r15;
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_10, ctx.R0);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_10 + 4, ctx.R2);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_10 + 8, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(_instr_addr_10 + 12, ctx.R12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_instr_addr_10, 4, true);
            // The total is 4 × 12 + 16 = 64 bytes, so 0x02100000 on entry ends as 0x02100040.
            ctx.R1 = r15 + 16;
            uint r16 = ctx.R14;
            // The local r16 holds the return address from R14; the jump cost is charged on every
            // exit path.
            Scheduler.Cycles += CPUTiming.JumpCycles(r16, (r16 & 1) != 0);
            if ((r16 & ~1U) != lr)
            {
                // A changed R14 that points back into this function's body, past its first
                // instruction, raises a jump error.
                if ((r16 & ~1U) >= 0x01ff98be && (r16 & ~1U) < 0x01ff98e8)
                    throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_01FF98BC", 0x01ff98e4, r16);
                uint r17 = ctx.R14;
                // Other changed targets are dispatched by IndirectJump, then TailJump receives the
                // current R14 and the saved entry address.
                global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, r16);
                global::LibRecomp.ARM9.Recomp.TailJump(ctx, r17, lr);
            }
            // Bit 5 of CPSR is replaced by R14 bit 0 and the other bits are kept: an odd return
            // address selects Thumb and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
