/*
 * Reads a halfword through a pointer stored at offset 8 of the structure in R0, shifts it left by
 * 12 into R0 with N, Z and C flags set, then returns to the link address. Entry and block notes
 * and the cycle charges run first, so pending scheduler events are handled before any memory is
 * read.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02030504(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02030504);
            
            // The return address is captured at entry with the Thumb bit cleared, so it can be
            // compared against R14 at exit.
            uint FUN_02030504_exit = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030500, 4, true);

            Recomp.NoteBlock(ctx, 0x02030504);
            //handle any pending events
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02030504);
            }

            //ldr r0, [r0, #8]
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            //ldrh r0, [r0, #4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 4);
            //lsl r0, r0, #0xc
            uint FUN_02030504_shifted = ctx.R0 << (int) (0xc & 0x1f); ctx.N = (int) FUN_02030504_shifted < 0; ctx.Z = FUN_02030504_shifted == 0; ctx.C = (ctx.R0 & (1u << (32 - 0xc))) != 0; ctx.R0 = FUN_02030504_shifted;
            // For example, a halfword of 0x0123 becomes 0x00123000, with carry taken from bit 20,
            // which is zero.
            uint FUN_02030504_tailjump_02030510 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(FUN_02030504_tailjump_02030510, (FUN_02030504_tailjump_02030510 & 1u) != 0u);
            if ((FUN_02030504_tailjump_02030510 & ~1u) != FUN_02030504_exit) {
                // out of function jump to: FUN_02030504
                if ((FUN_02030504_tailjump_02030510 & ~1u) - 0x02030506 < 6) {
                    throw Recomp.JumpError("FUN_02030504", 0x0203050a, FUN_02030504_tailjump_02030510);
                }
                uint FUN_02030504_tail_tailjump_return_from_02030510 = ctx.R14;
                Recomp.IndirectJump(ctx, FUN_02030504_tailjump_02030510);
                Recomp.TailJump(ctx, FUN_02030504_tail_tailjump_return_from_02030510, FUN_02030504_exit);
            }

            // Copies bit 0 of R14 into the CPSR T bit, so the return resumes in ARM or Thumb
            // state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
