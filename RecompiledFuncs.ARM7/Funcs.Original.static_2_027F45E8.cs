/*
 * Pops a ten-word frame from R13 into R3–R11 and R14, raises R13 by 40, and returns through the
 * popped R14, charging cycles for the loads and the jump. FUN_027F45AC repeats the same pop
 * sequence in its loop when its popped R14 equals 41895400, the value this routine passes to
 * NoteEntry.
 */
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Stores;
using static NTRModern.ARM7.Scheduler;
using PC = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void static_2_027F45E8(LibRecomp.RecompContext ctx) {
            NoteEntry(41895400);
            uint tmp;
            uint tmp1;
            uint return_address = ctx.R14 & ~1U;
            PC.Cycles += 10;
            NoteBlock(ctx, 41895400);
            if (PC.Cycles >= PC.NextEvent) HandleEvents(ctx, 41895400);
            tmp = ctx.R13;
            tmp1 = tmp;
            ctx.R3 = Memory.Read32(tmp1);
            ctx.R4 = Memory.Read32(tmp1+4);
            ctx.R5 = Memory.Read32(tmp1+8);
            ctx.R6 = Memory.Read32(tmp1+12);
            ctx.R7 = Memory.Read32(tmp1+16);
            ctx.R8 = Memory.Read32(tmp1+20);
            ctx.R9 = Memory.Read32(tmp1+24);
            ctx.R10 = Memory.Read32(tmp1+28);
            ctx.R11 = Memory.Read32(tmp1+32);
            ctx.R14 = Memory.Read32(tmp1+36);
            PC.Cycles -= CPUTiming.SequentialSaving(tmp1, 10);
            ctx.R13 = tmp+40;
            tmp = ctx.R14;
            PC.Cycles += CPUTiming.JumpCycles(tmp, (tmp&1) != 0);
            // A popped target other than the caller's return address throws if it lies in
            // 41895402..41895407; otherwise it goes through Recomp.IndirectJump and then
            // Recomp.TailJump.
            if ((tmp&~1U) != return_address) {
                if ((tmp&~1U) - 41895402 < 6) throw Recomp.JumpError("static_2_027F45E8", 41895404, tmp);
                tmp1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp);
                Recomp.TailJump(ctx, tmp1, return_address);
            }
            // Bit 0 of the popped R14 becomes CPSR bit 5, the Thumb bit, and all other CPSR bits
            // are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xff);
            return;
        }

    }

}
