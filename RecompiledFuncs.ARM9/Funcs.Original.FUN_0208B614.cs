/*
 * Writes two bytes into the entry chosen by the word at 0x021A5C98+0x68, which is +0x68 and not
 * the +0x64 the two routines above read, then marks the object in R0. The word times 0xB0 is the
 * byte offset: R1's low byte goes to 0x021A5F86+offset and R2's to 0x021A5F00+offset. The object
 * then gets byte 10 at R0+14 and halfword 1 at R0+16, with no calls between the push of R3–R5 and
 * the return address and their pop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_0208B614
        // Entry: 0208b614
        public static void FUN_0208B614(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0208B614);
            uint saveLR = ctx.R14 & ~1u;
            Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x0208b600, 0x6, true) + CPUTiming.FetchCycles(0x0208b620, 0x9, true);
            Recomp.NoteBlock(ctx, 0x0208b614);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0208b614);
            uint R13_return_value = ctx.R13 - 0x00000010U;
            uint stackFrame0008 = R13_return_value;
            uint addr1 = stackFrame0008;
            // R3 is pushed with R4 and R5 and popped back unchanged, so its later use as a scratch
            // base never reaches the caller.
            Memory.Write32(addr1, ctx.R3);
            uint addr2 = stackFrame0008 + 4;
            Memory.Write32(addr2, ctx.R4);
            uint addr3 = stackFrame0008 + 8;
            Memory.Write32(addr3, ctx.R5);
            uint addr4 = stackFrame0008 + 12;
            Memory.Write32(addr4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackFrame0008, 0x4, true);
            ctx.R13 = ctx.R13 - 0x00000010U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b634);
            ctx.R3 = 0x021a5c98;
            ctx.R4 = Loads.Word(ctx.R3 + 0x00000068U);
            ctx.R3 = 0x000000b0U;
            // Example: an index word of 1 gives offset 0xB0, so R1's byte goes to 0x021A6036 and
            // R2's to 0x021A5FB0.
            uint a1 = ctx.R4;
            uint b1 = 0x00000000U;
            uint result = a1 + b1;
            ctx.C = result < a1;
            ctx.V = (int)((a1 ^ result) & (b1 ^ result)) < 0;
            ctx.R5 = result;
            uint result1 = ctx.R3 * ctx.R5;
            ctx.R5 = result1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b638);
            ctx.R3 = 0x021a5f86;
            Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b63c);
            ctx.R1 = 0x021a5f00;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            // R1 and R2 can be reused here because their bytes are already stored; R0 is still the
            // incoming object pointer.
            ctx.R1 = 0x0000000aU;
            // This is the same object byte that FUN_0208B540 sets to 3; here it becomes 10.
            Memory.Write8(ctx.R0 + 14, (byte)ctx.R1);
            uint a2 = 0x00000001U;
            ctx.N = (int)a2 < 0;
            ctx.Z = a2 == 0;
            ctx.R1 = a2;
            Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
            uint a3 = ctx.R13;
            uint b2 = a3;
            ctx.R3 = Memory.Read32(b2);
            ctx.R4 = Memory.Read32(b2 + 0x00000004U);
            ctx.R5 = Memory.Read32(b2 + 0x00000008U);
            uint value1 = Memory.Read32(b2 + 0x0000000cU);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b2, 0x4, false);
            ctx.R13 = a3 + 0x00000010U;
            Scheduler.Cycles += CPUTiming.JumpCycles(value1, (value1 & 1u) != 0);
            // Return-address dispatch works as in the other routines: a redirected target from
            // 0x0208B616 to 0x0208B63F throws, and any other is jumped to indirectly and then
            // passed to TailJump.
            if ((value1 & ~1u) != saveLR)
            {
                if (((value1 & ~1u) - 0x0208b616) < 42)
                {
                    throw Recomp.JumpError("FUN_0208B614", 0x0208B630U, value1);
                }

                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, value1);
                Recomp.TailJump(ctx, lr, saveLR);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
