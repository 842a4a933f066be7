/*
 * Loads one byte from a fixed table at index R0 into R0, then branches to the address in R14,
 * charging scheduler cycles for fetch, load and branch and handling any events that are due. A
 * branch target other than the entry-time R14 goes through an indirect jump and a tail jump.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02060CF8(RecompContext ctx) {
                NoteEntry(0x02060CF8);
                // Return address saved at entry with bit 0 cleared, so a branch back to it is
                // treated as a plain return.
                uint funcEntry0 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060CE0u, 3, true);
                NoteBlock(ctx, 0x02060CF8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02060CF8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060D00);
                ctx.R1 = 0x0219C12Cu;
                // R1 holds the table base and R0 the index; the byte read is zero-extended into
                // R0.
                ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                uint jumpReg501 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpReg501, (jumpReg501 & 1u) != 0);
                if ((jumpReg501 & ~1u) != funcEntry0) {
                    // Targets from 0x02060CFA to 0x02060D03 raise a jump error instead of being
                    // dispatched.
                    if ((jumpReg501 & ~1u) - 0x02060CFAu < 0xAu) throw JumpError("FUN_02060CF8", 0x02060CFC, jumpReg501);
                    uint tailCallReturn872 = ctx.R14;
                    IndirectJump(ctx, jumpReg501);
                    TailJump(ctx, tailCallReturn872, funcEntry0);
                }
                // Sets the CPSR Thumb flag (bit 5) from bit 0 of R14, as an interworking branch
                // does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
