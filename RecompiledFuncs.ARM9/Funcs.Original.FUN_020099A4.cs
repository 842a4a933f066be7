/*
 * Emulates a short ARM9 routine that loads the constant 0x02FFFE00 into R0 and returns through
 * R14. It charges fetch and literal-load cycles to Cycles and services scheduler events once
 * Cycles reaches NextEvent. A return to the caller's own R14 ends normally. A target inside this
 * routine throws JumpError. Any other target is dispatched through IndirectJump and then TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020099A4(RecompContext ctx)
        { // Decomp detected entry at 0x020099A4!
            NoteEntry(0x020099A4);
            // The caller's return address with the Thumb bit cleared; the final jump is compared
            // against it to detect an ordinary return.
            uint temp_r14 = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x020099A0, 2, true);
            NoteBlock(ctx, 0x020099A4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020099A4);
            Cycles += CPUTiming.ReadWordCycles(0x020099A8);
            ctx.R0 = 0x02FFFE00;
            uint jump_addr = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jump_addr, (jump_addr & 1) != 0);
            if ((jump_addr & ~1u) != temp_r14) {
                // The routine's own addresses, 0x020099A6 up to 0x020099AA, are not valid return
                // targets, so landing there is treated as an error.
                if ((jump_addr & ~1u) >= 0x020099A6u && (jump_addr & ~1u) <= 0x020099A6u + 4) {
                    throw JumpError("FUN_020099A4", 0x020099A6, jump_addr);
                }
                else {
                    uint return_addr = ctx.R14;
                    IndirectJump(ctx, jump_addr);
                    TailJump(ctx, return_addr, temp_r14);
                }
            }
            // CPSR bit 5 is the ARM Thumb state bit; it is cleared and then set from bit 0 of R14,
            // so an odd return address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
