/*
 * Stores the low 16 bits of R0 and of R1 into two adjacent halfwords of the entry chosen by the
 * word at 0x021A5C98+0x64. That word times 0xB0 is the byte offset: R0's value goes to
 * 0x021A5F8A+offset and R1's to 0x021A5F8C+offset. Only R4 and the return address are pushed,
 * because R4 is the one saved register the body changes.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_0208B5F0
        // Entry: 0208b5f0
        public static void FUN_0208B5F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0208B5F0);
            uint saveLR = ctx.R14 & ~1u;
            // Cycles for the whole body are charged at entry, since it has no branch or call
            // before the return.
            Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x0208b5e0, 0x8, true) + CPUTiming.FetchCycles(0x0208b600, 0x3, true);
            Recomp.NoteBlock(ctx, 0x0208b5f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0208b5f0);
            uint R13_return_value = ctx.R13 - 0x00000008U;
            uint stackFrame0008 = R13_return_value;
            uint addr1 = stackFrame0008;
            Memory.Write32(addr1, ctx.R4);
            uint addr2 = stackFrame0008 + 4;
            Memory.Write32(addr2, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackFrame0008, 0x2, true);
            ctx.R13 = ctx.R13 - 0x00000008U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b608);
            ctx.R2 = 0x021a5c98;
            ctx.R3 = Loads.Word(ctx.R2 + 0x00000064U);
            ctx.R2 = 0x000000b0U;
            // The add of zero copies the index into R4 and sets C and V, and the multiply sets N
            // and Z from the offset. Example: an index of 3 gives an offset of 0x210, so R0's
            // halfword lands at 0x021A619A.
            uint a1 = ctx.R3;
            uint b1 = 0x00000000U;
            uint result = a1 + b1;
            ctx.C = result < a1;
            ctx.V = (int)((a1 ^ result) & (b1 ^ result)) < 0;
            ctx.R4 = result;
            uint result1 = ctx.R2 * ctx.R4;
            ctx.R4 = result1;
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b60c);
            ctx.R2 = 0x021a5f8a;
            Memory.Write16(ctx.R2 + ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b610);
            ctx.R0 = 0x021a5f8c;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
            uint a2 = ctx.R13;
            uint b2 = a2;
            ctx.R4 = Memory.Read32(b2);
            uint value1 = Memory.Read32(b2 + 0x00000004U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b2, 0x2, false);
            ctx.R13 = a2 + 0x00000008U;
            Scheduler.Cycles += CPUTiming.JumpCycles(value1, (value1 & 1u) != 0);
            // If the popped return address is not the caller's, addresses from 0x0208B5F2 to
            // 0x0208B613 throw and any other runs as an indirect jump then TailJump. No label
            // table is needed because the routine has no internal jump targets.
            if ((value1 & ~1u) != saveLR)
            {
                if (((value1 & ~1u) - 0x0208b5f2) < 34)
                {
                    throw Recomp.JumpError("FUN_0208B5F0", 0x0208B604U, value1);
                }

                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, value1);
                Recomp.TailJump(ctx, lr, saveLR);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
