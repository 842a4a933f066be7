/*
 * Fills six words of an output block at R0 from the record at R1 in one straight block, with no
 * calls. Offsets 0 and 20 copy the words at +24 and +28, and offsets 4 and 16 get zero. Offsets 48
 * and 52 get (4096 − word) × halfword × 8 for the pairs +24/+44 and +28/+46. R4 and the link
 * register are pushed and restored around the work.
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
        ///   Function full address = 0x0201F540. Alternative names:
        ///   <list type="bullet">
        ///     <item>FUN_0201f540</item>
        ///   </list>
        /// </summary>
        public static void FUN_0201F540(RecompContext ctx)
        {
            NoteEntry(0x0201F540);
            uint savedReturn = ctx.R14 & ~1u;
            Cycles += 1 + FetchCycles(0x0201F540, 8) + FetchCycles(0x0201F560, 8) + FetchCycles(0x0201F580, 2);
            NoteBlock(ctx, 0x0201F540);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201F540);
            uint spBase14 = ctx.R13;
            uint spNew14 = spBase14 - 8;
            Write32(spNew14, ctx.R4);
            Write32(spNew14 + 4, ctx.R14);
            Cycles -= SequentialSaving(spNew14, 2, true);
            ctx.R13 = spBase14 - 8;
            ctx.R14 = Word(ctx.R1 + 28);
            ctx.R4 = Word(ctx.R1 + 24);
            ctx.R3 = Halfword(ctx.R1 + 44);
            // The words at +24 and +28 are subtracted from 4096 with 32-bit wrap. For example,
            // word 2048 and halfword 256 give 2048 × 256 = 524288, which becomes 4194304 after the
            // shift left by 3 and is stored at offset 48.
            ctx.R12 = 4096u - ctx.R4;
            ctx.R1 = Halfword(ctx.R1 + 46);
            ctx.R2 = 4096u - ctx.R14;
            uint value_240 = ctx.R12 * ctx.R3;
            ctx.R3 = value_240;
            uint value_248 = ctx.R2 * ctx.R1;
            ctx.R1 = value_248;
            ctx.R12 = 0u;
            Write32(ctx.R0 + 20, ctx.R14);
            // Despite the spBase/spNew names, this pair of stores targets the output block at R0,
            // not the stack. Offset 0 gets the word at +24 and offset 4 gets zero.
            uint spBase46 = ctx.R0;
            uint spNew46 = spBase46;
            Write32(spNew46, ctx.R4);
            Write32(spNew46 + 4, ctx.R12);
            Cycles -= SequentialSaving(spNew46, 2, true);
            ctx.R2 = ctx.R3 << 3;
            ctx.R1 = ctx.R1 << 3;
            Write32(ctx.R0 + 48, ctx.R2);
            Write32(ctx.R0 + 52, ctx.R1);
            Write32(ctx.R0 + 16, ctx.R12);
            uint spBase62 = ctx.R13;
            uint spNew62 = spBase62;
            ctx.R4 = Read32(spNew62);
            uint value_264 = Read32(spNew62 + 4);
            Cycles -= SequentialSaving(spNew62, 2, false);
            ctx.R13 = spBase62 + 8;
            Cycles += JumpCycles(value_264, (value_264 & 1) != 0);
            if ((value_264 & ~1u) != savedReturn)
            {
                // The self-span check here covers 0x0201F542 up to 0x0201F588.
                if ((value_264 & ~1u) - 0x0201f542u < 70)
                    throw JumpError("FUN_0201F540", 0x0201f584, value_264);
                {
                    uint rel_268 = ctx.R14;
                    IndirectJump(ctx, value_264);
                    TailJump(ctx, rel_268, savedReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_264 & 1u) << 5));
            return;
        }
    }
}
