/*
 * Emulates an ARM9 stub that sets R1 = 2 and jumps to the literal 0x02009A31 held in R3. This
 * passes control to the code at 0x02009A30 in Thumb state without making a call of its own.
 * Because that target is outside 0x02009A0A–0x02009A13 and is not the caller's return address, it
 * normally runs through IndirectJump and then TailJump.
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
        public static void FUN_02009A08(RecompContext ctx)
        { // Decomp detected entry at 0x02009A08!
            NoteEntry(0x02009A08);
            uint temp_r14 = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x02009A00, 3, true);
            NoteBlock(ctx, 0x02009A08);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02009A08);
            Cycles += CPUTiming.ReadWordCycles(0x02009A10);
            // The low bit of this constant makes JumpCycles and the jump treat the target as Thumb
            // code. FUN_020099AC calls the same 0x02009A30 routine but with R1 = 1.
            ctx.R3 = 0x02009A31;
            uint int64_temp = 2;
            ctx.N = (int)int64_temp < 0;
            ctx.Z = int64_temp == 0;
            ctx.R1 = int64_temp;
            uint jump_addr = ctx.R3;
            Cycles += CPUTiming.JumpCycles(jump_addr, (jump_addr & 1) != 0);
            if ((jump_addr & ~1u) != temp_r14) {
                if ((jump_addr & ~1u) >= 0x02009A0Au && (jump_addr & ~1u) < 0x02009A14u) {
                    throw JumpError("FUN_02009A08", 0x02009A0C, jump_addr);
                }
                else {
                    uint return_addr = ctx.R14;
                    IndirectJump(ctx, jump_addr);
                    TailJump(ctx, return_addr, temp_r14);
                }
            }
            // Thumb state is set from bit 0 of R14 as it stands after the jump, not from the jump
            // target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
