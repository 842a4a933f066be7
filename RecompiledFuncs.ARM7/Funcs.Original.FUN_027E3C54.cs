/*
 * Function epilogue. It releases a 524-byte stack area, pops R4–R11 and R14 (nine words, 36
 * bytes), and returns to the popped address with Thumb state taken from its low bit.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3C54(RecompContext ctx) {
            Recomp.NoteEntry(41827412u);
            uint ra = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 41827412u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827412u);
            }
            // The 524 bytes are skipped first, so the saved registers are read at the SP above
            // them. SP then moves past the 36 bytes.
            ctx.R13 = ctx.R13 + 524u;
            uint oldSp = ctx.R13;
            uint addr = oldSp;
            ctx.R4 = Memory.Read32(addr);
            ctx.R5 = Memory.Read32(addr + 4);
            ctx.R6 = Memory.Read32(addr + 8);
            ctx.R7 = Memory.Read32(addr + 12);
            ctx.R8 = Memory.Read32(addr + 16);
            ctx.R9 = Memory.Read32(addr + 20);
            ctx.R10 = Memory.Read32(addr + 24);
            ctx.R11 = Memory.Read32(addr + 28);
            ctx.R14 = Memory.Read32(addr + 32);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 9);
            ctx.R13 = oldSp + 36;
            uint newPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // A popped target other than ra is dispatched indirectly unless it lies in the 10
            // bytes from 41827414u. The unsigned subtraction wraps for lower addresses, so only
            // 41827414..41827423 throw.
            if ((newPC & 0xFFFFFFFE) != ra) {
                if ((newPC & 0xFFFFFFFE) - 41827414u < 10u)
                    throw Recomp.JumpError("FUN_027E3C54", 41827420u, newPC);
                uint addr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, newPC);  // indirect
                Recomp.TailJump(ctx, addr_1, ra);
            }
            // Bit 5 of CPSR (the Thumb bit) is set from bit 0 of R14, so an odd R14 enters Thumb
            // state.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
