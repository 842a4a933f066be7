/*
 * Adds three consecutive 32-bit words at R1 into the three words at R0, one by one, wrapping on
 * overflow. Flags come only from the third addition. R1, R2 and R3 are overwritten, and the
 * routine returns through R14 with Thumb state taken from its bit 0.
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
            // undefined FUN_0203bfd8()
            // undefined         r0:1           <RETURN>
            public static void FUN_0203BFD8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203bfd8);
                uint unwindTarget = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfc0, 4, true) + CPUTiming.FetchCycles(0x203bfe0, 9, true);
                Recomp.NoteBlock(ctx, 0x203bfd8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x203bfd8);
                }
                // 0x203bfd8: R3 = ReadWord(R0);
                ctx.R3 = Loads.Word(ctx.R0);
                // 0x203bfda: R2 = ReadWord(R1);
                ctx.R2 = Loads.Word(ctx.R1);
                // 0x203bfdc: R2 = R3 + R2;
                ctx.R2 = ctx.R3 + ctx.R2;
                // 0x203bfde: WriteWord(R0, R2);
                Memory.Write32(ctx.R0, ctx.R2);
                // 0x203bfe0: R2 = ReadWord(R1 + 4);
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                // 0x203bfe2: R3 = ReadWord(R0 + 4);
                ctx.R3 = Loads.Word(ctx.R0 + 4);
                // 0x203bfe4: R1 = ReadWord(R1 + 8);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                // 0x203bfe6: R2 = R3 + R2;
                ctx.R2 = ctx.R3 + ctx.R2;
                // 0x203bfe8: WriteWord(R0 + 4, R2);
                Memory.Write32(ctx.R0 + 4, ctx.R2);
                // 0x203bfea: R2 = ReadWord(R0 + 8);
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                // 0x203bfec: R1 = R2 + R1;
                uint augend = ctx.R2;
                uint addend = ctx.R1;
                uint sum = augend + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < augend;
                // Example: destination (1,2,3) plus source (10,20,0xffffffff) gives (11,22,2). The
                // third add sets C because 2 is below 3, and leaves V clear because the operands
                // have different signs.
                ctx.V = (int)((augend ^ sum) & (addend ^ sum)) < 0;
                ctx.R1 = sum;
                // 0x203bfee: WriteWord(R0 + 8, R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                if ((returnAddress & 0xfffffffe) != unwindTarget) {
                    // Addresses from 0x203bfda to 0x203bff1 throw. Any other address that differs
                    // from the entry return address is followed as an indirect jump.
                    if ((returnAddress & 0xfffffffe) - 0x203bfda < 24) {
                        throw Recomp.JumpError("FUN_0203BFD8", 0x203bff0, returnAddress);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, link, unwindTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
