/*
 * Sets bit number R0 in the 16-bit flag word at 0x02113dc0 and returns the updated halfword in R0.
 * A bit number from 16 to 31 leaves the word unchanged, because the bit is shifted out when the
 * value is truncated to 16 bits.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 02004304 Size: 24
        public static void FUN_02004304(RecompContext ctx) {
            NoteEntry(0x02004304);
            uint savedReturnPC = ctx.R14 & ~1u;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004300, 9, true);
            NoteBlock(ctx, 0x02004304);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004304);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004318);
            ctx.R1 = 0x02113dc0;
            ctx.R2 = 0x01;
            // Only the low byte of R0 is the shift amount, so R0 = 3 gives R2 = 8.
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xff);
            // Shifting up 16 and back down keeps only the low 16 bits, and C always ends up 0
            // because bit 15 of R2 << 16 is always zero.
            ctx.R0 = ctx.R2 << 16;
            ctx.R3 = Loads.Halfword((uint)(ctx.R1 + 0x0));
            {
                uint a = ctx.R0 >> 16;
                ctx.C = (ctx.R0 & 0x00008000) != 0;
                ctx.R0 = a;
            }
            {
                uint a = ctx.R0;
                uint b = ctx.R3;
                // The result stays below 0x10000, so N is always clear; setting bit 3 in 0x0101
                // gives 0x0109, which is stored back and left in R0.
                uint res = a | b;
                ctx.N = ((int)res < 0);
                ctx.Z = (res == 0);
                ctx.R0 = res;
            }
            Mem.Write16((uint)(ctx.R1 + 0x0), (ushort)(ctx.R0));
            {
                uint newPC = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                if ((newPC & ~1u) != savedReturnPC) {
                    // Targets 0x02004306 through 0x0200431B lie inside this routine and throw.
                    if ((newPC & ~1u) - 0x02004306 < 0x16) throw JumpError("FUN_02004304", 0x02004314, newPC);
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
