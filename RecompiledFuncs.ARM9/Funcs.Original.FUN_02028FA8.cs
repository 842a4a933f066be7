/*
 * Rewrites bit fields of the word at R0+0x14 and stores the result back. Bits 7–10 and bits 3–6
 * both take the low four bits of R1. Bits 11–15 take the low five bits of R2, and bit 2 is
 * cleared; all other bits are kept. The routine calls nothing, pushes only R4 and LR, and returns
 * with R0 still holding the structure address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02028fa8 @ 0x02028FA8
            /// </summary>
            public static void FUN_02028FA8(RecompContext ctx) {
                Recomp.NoteEntry(0x02028FA8u);
                var saved_tail = ctx.R14;
                saved_tail = (saved_tail & ~1u);
                Cycles += 1 + CPUTiming.FetchCycles(0x02028FA0u, 12, true) + CPUTiming.FetchCycles(0x02028FC0u, 14, true);
                Recomp.NoteBlock(ctx, 0x02028FA8u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02028FA8u);
                var sp = ctx.R13;
                var spWritebackStart = (sp - 0x00000008u);
                Write32(spWritebackStart, ctx.R4);
                Write32(spWritebackStart + 0x00000004u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spWritebackStart, 2, true);
                ctx.R13 = sp - 0x00000008u;
                ctx.R4 = Loads.Word(ctx.R0 + 0x14);
                var addr = 0x02028FDCu;
                Cycles += CPUTiming.ReadWordCycles(addr);
                // 0xFFFFF87F clears bits 7–10. (R1 << 28) >> 21 then moves R1's low nibble into
                // that slot, dropping R1's upper bits.
                ctx.R3 = 0xFFFFF87Fu;
                ctx.R1 <<= 28;
                ctx.R3 &= ctx.R4;
                ctx.R1 >>= 21;
                ctx.R4 = ctx.R3;
                ctx.R4 |= ctx.R1;
                ctx.R1 = 0x00000078u;
                // Bits 3–6 are cleared and then refilled from the bits 7–10 just written. <<21
                // then >>28 extracts the nibble, and <<28 then >>25 repositions it, so both fields
                // end equal.
                ctx.R3 = ctx.R4;
                ctx.R3 &= ~ctx.R1;
                ctx.R1 = ctx.R4;
                ctx.R1 <<= 21;
                ctx.R1 >>= 28;
                ctx.R1 <<= 28;
                ctx.R1 >>= 25;
                ctx.R3 |= ctx.R1;
                addr = 0x02028FE0u;
                Cycles += CPUTiming.ReadWordCycles(addr);
                // 0xFFFF07FF clears bits 11–15, and (R2 << 27) >> 16 places R2's low five bits
                // there.
                ctx.R1 = 0xFFFF07FFu;
                ctx.R3 &= ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R1 <<= 27;
                ctx.R1 >>= 16;
                uint ADDS_b = 0x0, ADDS_result;
                // Adding zero leaves R3 unchanged and forces C and V false.
                ADDS_result = ctx.R3 + ADDS_b;
                ctx.C = ADDS_result < ctx.R3;
                ctx.V = ((int)((ctx.R3 ^ ADDS_result) & (ADDS_b ^ ADDS_result)) < 0);
                ctx.R2 = ADDS_result;
                ctx.R2 |= ctx.R1;
                ctx.R1 = 0x00000004u;
                uint BICS_b = ctx.R1, BICS_result;
                // Clearing bit 2 also sets N and Z from the final word. Example: an old word of 0
                // with R1 = 5 and R2 = 3 gives 0x280 | 0x28 | 0x1800 = 0x1AA8.
                BICS_result = ctx.R2 & ~BICS_b;
                ctx.N = (int)(BICS_result) < 0;
                ctx.Z = BICS_result == 0;
                ctx.R2 = BICS_result;
                addr = ctx.R0;
                addr += 0x14;
                Write32(addr, ctx.R2);
                var spMemoryStart = ctx.R13;
                var spReadFrom = spMemoryStart;
                ctx.R4 = Read32(spReadFrom);
                var lrToPcDest = Read32(spReadFrom + 4);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spReadFrom, 2, false);
                ctx.R13 = spMemoryStart + 0x00000008u;
                Cycles += CPUTiming.JumpCycles(lrToPcDest, (lrToPcDest & 0x1u) != 0);
                if ((lrToPcDest & ~1u) != saved_tail) {
                    // Rejects a return target inside this routine, from 0x02028FAA through
                    // 0x02028FE3.
                    if ((lrToPcDest & ~1u) - 0x02028FAAu < (0x02028FE0u - 0x02028FAAu + 4)) throw Recomp.JumpError("FUN_02028FA8", 0x02028FDAu, lrToPcDest);
                    var checkTail = ctx.R14;
                    Recomp.IndirectJump(ctx, lrToPcDest);
                    Recomp.TailJump(ctx, checkTail, saved_tail);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }
        }
    }
}
