/*
 * Snapshots CPU state into the record at 0x02113d50. The incoming R0 goes to +0x6c, the four words
 * R0–R3 read through R12 go to +0x4 to +0x10, and the live R4–R11 go to +0x14 to +0x30. The fifth
 * saved word, at R12+0x10 with bit 0 cleared, is used as a pointer to four more words, which are
 * copied to +0x64, +0x0, +0x34 and +0x40. The word stored at +0x0 also selects a mode, which is
 * entered briefly with IRQs masked to capture its R13, R14 and SPSR before the previous CPSR is
 * restored and the routine returns through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 02004208 Size: 128
        public static void FUN_02004208(RecompContext ctx) {
            NoteEntry(0x02004208);
            uint savedReturnPC = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004200, 6) + CPUTiming.FetchCycles(0x02004220, 8) + CPUTiming.FetchCycles(0x02004240, 8) + CPUTiming.FetchCycles(0x02004260, 8) + CPUTiming.FetchCycles(0x02004280, 1);
            NoteBlock(ctx, 0x02004208);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004208);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004284);
            ctx.R1 = 0x02113d50;
            Mem.Write32((uint)(ctx.R1 + 0x6c), ctx.R0);
            // R12 must point at words laid out as R0, R1, R2, R3, R13, which is the area
            // FUN_02004180 builds below 0x02000000.
            ctx.R0 = Loads.Word((uint)(ctx.R12 + 0x0));
            Mem.Write32((uint)(ctx.R1 + 0x4), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R12 + 0x4));
            Mem.Write32((uint)(ctx.R1 + 0x8), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R12 + 0x8));
            Mem.Write32((uint)(ctx.R1 + 0xc), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R12 + 0xc));
            Mem.Write32((uint)(ctx.R1 + 0x10), ctx.R0);
            ctx.R2 = Loads.Word((uint)(ctx.R12 + 0x10));
            // Bit 0 is cleared so the saved stack pointer can be read as an address; on the
            // FUN_02004180 path, that bit is the R0 value already stored at +0x6c.
            ctx.R2 = ctx.R2 & ~1u;
            ctx.R0 = ctx.R1 + 0x14;
            {
                uint temp = ctx.R0;
                Mem.Write32((uint)(temp + 0x0), ctx.R4);
                Mem.Write32((uint)(temp + 0x4), ctx.R5);
                Mem.Write32((uint)(temp + 0x8), ctx.R6);
                Mem.Write32((uint)(temp + 0xc), ctx.R7);
                Mem.Write32((uint)(temp + 0x10), ctx.R8);
                Mem.Write32((uint)(temp + 0x14), ctx.R9);
                Mem.Write32((uint)(temp + 0x18), ctx.R10);
                Mem.Write32((uint)(temp + 0x1c), ctx.R11);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp, 8, true);
            }
            ctx.R0 = Loads.Word((uint)(ctx.R2 + 0x0));
            Mem.Write32((uint)(ctx.R1 + 0x64), ctx.R0);
            ctx.R3 = Loads.Word((uint)(ctx.R2 + 0x4));
            Mem.Write32((uint)(ctx.R1 + 0x0), ctx.R3);
            ctx.R0 = Loads.Word((uint)(ctx.R2 + 0x8));
            Mem.Write32((uint)(ctx.R1 + 0x34), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R2 + 0xc));
            Mem.Write32((uint)(ctx.R1 + 0x40), ctx.R0);
            ctx.R0 = ctx.CPSR;
            // Bit 7 (IRQ disable) is set and bit 5 (Thumb) is cleared, so a saved word of
            // 0x60000013 becomes 0x60000093 before it is written.
            ctx.R3 = ctx.R3 | 0x80;
            ctx.R3 = ctx.R3 & 0xffffffdf;
            ctx.WriteCPSR(ctx.R3, 0x0f);
            // Events are checked right after each CPSR write.
            NoteBlock(ctx, 0x02004270);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004270);
            // R13 and R14 here are the banked copies for the mode just entered.
            Mem.Write32((uint)(ctx.R1 + 0x38), ctx.R13);
            Mem.Write32((uint)(ctx.R1 + 0x3c), ctx.R14);
            // R2 leaves holding that mode's SPSR.
            ctx.R2 = ctx.SPSR;
            // Writes back the CPSR read into R0 before the switch, returning to the caller's mode.
            ctx.WriteCPSR(ctx.R0, 0x0f);
            NoteBlock(ctx, 0x02004280);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004280);
            {
                uint newPC = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                if ((newPC & ~1u) != savedReturnPC) {
                    // The range 0x0200420A to 0x02004287 is this routine's own body, and a return
                    // into it throws.
                    if ((newPC & ~1u) - 0x0200420A < 0x7e) throw JumpError("FUN_02004208", 0x02004280, newPC);
                    uint retLR = ctx.R14;
                    IndirectJump(ctx, newPC);
                    TailJump(ctx, retLR, savedReturnPC);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
            return;
        }
    }
}
