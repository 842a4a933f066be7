/*
 * Takes a two-word header at R0, with a base address at offset 0 and a count at offset 4. It
 * decrements the count in place and leaves R0 pointing at the 8-byte element whose index is the
 * new count, then tail-jumps to a fixed Thumb target with that pointer.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020ab8d8
        public static void FUN_020AB8D8(RecompContext ctx)
        {
            NoteEntry(34257112u);
            uint returnAddr = ctx.R14 & 0xfffffffeu;

            Cycles += FetchCycles(0x020ab8c0, 4, true) + FetchCycles(0x020ab8e0, 4, true);
            NoteBlock(ctx, 34257112u); // 020ab8d8

            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 34257112u);
            }

            ctx.R1 = Word(ctx.R0 + 4u);

            Cycles += ReadWordCycles(34257128u);
            ctx.R3 = 34226509u;

            ctx.R2 = ctx.R1 - 1u;

            // This load and the store below both use the header pointer, so they must run before
            // R0 is replaced; for example, base 0x1000 and count 3 store 2 and give R0 = 0x1000 +
            // 2*8 = 0x1010.
            ctx.R1 = Word(ctx.R0);

            Write32(ctx.R0 + 4u, ctx.R2);
            ctx.R0 = ctx.R2 << 0x3;

            {
                uint v = (ctx.R1 + ctx.R0);
                ctx.N = (int)(v) < 0; ctx.Z = v == 0; uint sx = ctx.R1;ctx.C = v < sx; uint op = ctx.R0;ctx.V = (int)((sx ^ v) & (op ^ v)) < 0;ctx.R0 = v;
            }
            uint target = ctx.R3;
            Cycles += JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xfffffffeu) != returnAddr)
            {
                // Unsigned wrap lets one compare cover both bounds, so only targets from
                // 0x020ab8da to 0x020ab8eb throw.
                if ((target & 0xfffffffeu) - 0x020ab8da < 0x12u)
                {
                    throw JumpError("FUN_020AB8D8", 34257126u, target);
                }

                uint r14 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, r14, returnAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (ctx.R14 & 0x1u) << 5, 255);
        }
    }
}
