/*
 * Packs the low 16 bits of R0 into bits 0-15 and the low 16 bits of R1 into bits 16-31, writes
 * that word to 0x40005c4, then writes R2's zero-extended low half to the same address. Cycle costs
 * are charged and due scheduler events are handled before any register changes, and the routine
 * then returns through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // void FUN_0203bf0c(ushort param_1, ushort param_2, short param_3)
            // undefined         r0:1           <RETURN>
            // ushort            r0:2           param_1
            // ushort            r1:2           param_2
            // short             r2:2           param_3
            public static void FUN_0203BF0C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203bf0c);
                // The return address is taken at entry with bit 0 cleared, so the exit can tell a
                // normal return from a jump elsewhere.
                uint unwindTarget = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf00, 10, true) + CPUTiming.FetchCycles(0x203bf20, 2, true);
                Recomp.NoteBlock(ctx, 0x203bf0c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x203bf0c);
                }
                // R0 = R0 << 0x10;
                ctx.R0 = ctx.R0 << 16;
                // R3 = R0 >> 0x10;
                ctx.R3 = ctx.R0 >> 16;
                // R0 = R1 << 0x10;
                ctx.R0 = ctx.R1 << 16;
                // R0 = R0 >> 0x10;
                ctx.R0 = ctx.R0 >> 16;
                // R0 = R0 << 0x10;
                ctx.R0 = ctx.R0 << 16;
                // R1 = 0x40005c4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203bf24);
                // Example: R0=0x1234ABCD and R1=0x5678EF01 give R3=0x0000ABCD and R0=0xEF010000,
                // so the first word written is 0xEF01ABCD.
                ctx.R1 = 0x40005c4;
                // R0 = R0 | R3;
                ctx.R0 = ctx.R0 | ctx.R3;
                // WriteWord(R1, R0);
                Memory.Write32(ctx.R1, ctx.R0);
                // R0 = R2 << 0x10;
                ctx.R0 = ctx.R2 << 16;
                // R0 = R0 >> 0x10;
                uint shifted = ctx.R0 >> 16;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // C is bit 15 of the value before the shift, the last bit shifted out; that value
                // is R2<<16, whose low half is zero, so C always ends false.
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = shifted;
                // WriteWord(R1, R0);
                Memory.Write32(ctx.R1, ctx.R0);
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                if ((returnAddress & 0xfffffffe) != unwindTarget) {
                    // The unsigned subtraction makes one compare cover 0x203bf0e through
                    // 0x203bf27, so an address inside this routine's own body throws instead of
                    // being followed.
                    if ((returnAddress & 0xfffffffe) - 0x203bf0e < 26) {
                        throw Recomp.JumpError("FUN_0203BF0C", 0x203bf22, returnAddress);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, link, unwindTarget);
                }
                // Bit 0 of the return address picks Thumb state and is copied into CPSR bit 5, the
                // T bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
