/*
 * Packs a record at R0 into two words with no stack frame. The first word, built from two 32-bit
 * fields, is written to 0x04000488. Two halfwords combined into one word, followed by a third
 * halfword, are written to 0x0400048C, and the function returns through R14.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// type: arm, address start: 0x0202C598, address end: 0x0202C5C4
            /// </summary>
            public static void FUN_0202C598(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0202C598);
                uint returnAddress = ctx.R14 & ~1u;
                Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C580, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C5A0, 16, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C5C0, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202C598);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202C598);
                ctx.R1 = Loads.Word(ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(0x0202C5C4);
                ctx.R3 = 0x04000488;
                // Shifting left 8 and then arithmetically right 16 extracts bits 8..23. For
                // example, 0x00012345 becomes 0x01234500 and then 0x0123; the following <<16 >>16
                // drops the sign extension.
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = ctx.R1 << 16;
                ctx.R2 = ctx.R1 >> 16;
                ctx.R1 = Loads.Word(ctx.R0 + 0x00000004u);
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                // Bits 8..23 of the second word go to the high half and bits 8..23 of the first
                // word to the low half, all in one 32-bit store.
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 | ctx.R2;
                Write32(ctx.R3, ctx.R1);
                ctx.R2 = Loads.Halfword(ctx.R0 + 0x0000000Cu);
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000008u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x0000000Au);
                { uint _s = ctx.R0 << 16; ctx.C = (ctx.R0 & 0x00010000u) != 0; ctx.R0 = _s; }
                { uint _o = ctx.R0; uint _r = _o | ctx.R1; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.R0 = _r; }
                // The halfword at +0x0A goes in the high half and the one at +0x08 in the low
                // half. The halfword at +0x0C is then written to the same address on its own.
                Write32(ctx.R3 + 0x00000004u, ctx.R0);
                Write32(ctx.R3 + 0x00000004u, ctx.R2);
                uint _joff = ctx.R14;
                bool _jch = (_joff & 1u) != 0;
                Cycles += CPUTiming.JumpCycles(_joff, _jch);
                // Addresses 0x0202C59A..0x0202C5C7 lie inside this function and are errors. Any
                // other mismatch is dispatched as an indirect jump.
                if ((_joff&~1u) != returnAddress)
                {
                    if ((_joff&~1u)-0x0202C59Au < 0x2Eu)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202C598", 0x0202C5C2, _joff);
                    uint _lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _joff);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
