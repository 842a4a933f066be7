/*
 * Builds six words of an output block at the address in R0 from the record at R1, using the
 * emulated ARM9 registers, memory and cycle counter. Offsets 0 and 20 get 4096, offsets 4 and 16
 * get zero, and offsets 48 and 52 get products of record fields. R3 and the link register are
 * pushed first and popped at the end, so R3 leaves with its entry value while R1, R2, R12 and R14
 * keep intermediates. The popped link value then decides between a plain return and an indirect
 * jump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///   Function full address = 0x0201F338. Alternative names:
        ///   <list type="bullet">
        ///     <item>FUN_0201f338</item>
        ///   </list>
        /// </summary>
        public static void FUN_0201F338(RecompContext ctx)
        {
            NoteEntry(0x0201F338);
            uint savedReturn = ctx.R14 & ~1u;
            Cycles += 1 + FetchCycles(0x0201F320, 2) + FetchCycles(0x0201F340, 8) + FetchCycles(0x0201F360, 8) +
                      FetchCycles(0x0201F380, 1);
            NoteBlock(ctx, 0x0201F338);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201F338);
            uint spBase14 = ctx.R13;
            uint spNew14 = spBase14 - 8;
            Write32(spNew14, ctx.R3);
            Write32(spNew14 + 4, ctx.R14);
            Cycles -= SequentialSaving(spNew14, 2, true);
            ctx.R13 = spBase14 - 8;
            ctx.R2 = Word(ctx.R1 + 36);
            ctx.R3 = Halfword(ctx.R1 + 44);
            ctx.R12 = 0u - ctx.R2;
            ctx.R2 = Halfword(ctx.R1 + 46);
            ctx.R1 = Word(ctx.R1 + 40);
            // Both results are 32-bit wrapping products shifted left by 4. Offset 48 gets -(word
            // at +36) × (halfword at +44) × 16, and offset 52 gets (word at +40) × (halfword at
            // +46) × 16. For example, a word of 2 and a halfword of 256 give -512 × 16 = -8192,
            // stored as 0xFFFFE000.
            uint value_1018 = ctx.R12 * ctx.R3;
            ctx.R3 = value_1018;
            ctx.R14 = 4096u;
            ctx.R12 = 0u;
            uint value_1020 = ctx.R1 * ctx.R2;
            ctx.R2 = value_1020;
            ctx.R3 = ctx.R3 << 4;
            ctx.R1 = ctx.R2 << 4;
            Write32(ctx.R0, ctx.R14);
            Write32(ctx.R0 + 20, ctx.R14);
            Write32(ctx.R0 + 4, ctx.R12);
            Write32(ctx.R0 + 48, ctx.R3);
            Write32(ctx.R0 + 52, ctx.R1);
            Write32(ctx.R0 + 16, ctx.R12);
            uint spBase30 = ctx.R13;
            uint spNew30 = spBase30;
            ctx.R3 = Read32(spNew30);
            uint value_1034 = Read32(spNew30 + 4);
            Cycles -= SequentialSaving(spNew30, 2, false);
            ctx.R13 = spBase30 + 8;
            Cycles += JumpCycles(value_1034, (value_1034 & 1) != 0);
            if ((value_1034 & ~1u) != savedReturn)
            {
                // A popped address inside this function's own span, 0x0201F33A up to 0x0201F384,
                // raises JumpError. Unsigned subtraction wraps addresses below the start to huge
                // values, so only that span is caught.
                if ((value_1034 & ~1u) - 0x0201f33au < 74)
                    throw JumpError("FUN_0201F338", 0x0201f380, value_1034);
                {
                    uint rel_184 = ctx.R14;
                    IndirectJump(ctx, value_1034);
                    TailJump(ctx, rel_184, savedReturn);
                }
            }
            // CPSR bit 5 is the Thumb state bit. It takes bit 0 of the return address as the return
            // address stands at this point.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_1034 & 1u) << 5));
            return;
        }
    }
}
