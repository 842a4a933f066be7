/*
 * Adds R1 to the top four bits of each 16-bit entry in a table, modulo 16, and keeps each entry's
 * low 12 bits. R0 points to a structure whose word at offset 8 is a pointer p. The entries start
 * at p+12, and their count is half the word at p+8. The loop tests the count before each pass, so
 * a word of 0 or 1 writes nothing. R3 to R5 and LR are saved and restored, while R0 and R2 end up
 * changed.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF3E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF3E0u);
            var tailLR = ctx.R14 & 0xFFFFFFFEu;
            // These resume points are the two loop blocks rather than call sites. Entering at
            // either one skips the push, yet the epilogue still pops 16 bytes.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF3F0u)) goto L_020CF3F0;
                if (Recomp.TakePendingResume(0x020CF40Cu)) goto L_020CF40C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3E0u, 8, true);
            Recomp.NoteBlock(ctx, 0x020CF3E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF3E0u);
            uint _t0 = ctx.R13; // PUSH R3-R5, LR
            uint _t1 = _t0 - 16u;
            Memory.Write32(_t1 + 0u, ctx.R3);
            Memory.Write32(_t1 + 4u, ctx.R4);
            Memory.Write32(_t1 + 8u, ctx.R5);
            Memory.Write32(_t1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 4, true);
            ctx.R13 = _t0 - 16u;
            ctx.R0 = Loads.Word(ctx.R0 + 8u); // LDR R0, [R0, #0x8]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF414u);
            // This mask clears bits 12 to 15 of an entry so that the new top nibble can be ORed
            // in.
            ctx.R4 = 0xFFFF0FFFu; // LDR  R4, [PC, #0x2C]
            ctx.R2 = ctx.R0; // ADDS R2, R0, #0 (setflags)
            ctx.R0 = Loads.Word(ctx.R0 + 8u); // LDR R0, [R0, #0x8]
            ctx.R2 = ctx.R2 + 12u;
            // Halving the word at p+8 drops an odd last byte; for example, 7 gives 3 passes.
            ctx.R3 = ctx.R0 >> 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF40Cu, true); // B LAB_020cf40c
            goto L_020CF40C;
        L_020CF3F0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3E0u, 8, true) + CPUTiming.FetchCycles(0x020CF400u, 6, true);
            Recomp.NoteBlock(ctx, 0x020CF3F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF3F0u);
            ctx.R5 = Loads.Halfword(ctx.R2); // LDRH R5, [R2]
            ctx.R3 = ctx.R3 - 1u;
            ctx.R0 = ctx.R5;
            ctx.R5 = ctx.R5 << 16;
            // Shifting left by 16 and then right by 28 isolates bits 12 to 15 of the entry, so
            // 0x3ABC gives 3.
            ctx.R5 = ctx.R5 >> 28;
            ctx.R5 = ctx.R5 + ctx.R1;
            ctx.R5 = ctx.R5 << 16;
            ctx.R5 = ctx.R5 >> 16;
            // Truncating to 16 bits and then shifting left by 28 keeps only the low 4 bits of the
            // sum, so the nibble wraps. For example, 0xF plus 1 gives 0x10, whose low nibble is 0.
            ctx.R5 = ctx.R5 << 28;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R5 = ctx.R5 >> 16;
            // Traced through: entry 0x3ABC with R1 = 2 gives (0x3ABC & 0xFFFF0FFF) | 0x5000, which
            // is 0x5ABC.
            ctx.R0 = ctx.R0 | ctx.R5;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2u;
        L_020CF40C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF400u, 2, true);
                uint _t2 = ctx.R3; // CMP R3, #0
                uint _t3 = 0u;
                uint _t4 = _t2 - _t3;
                ctx.N = (int)_t4 < 0; ctx.Z = _t4 == 0;
                ctx.C = _t2 >= _t3; ctx.V = (int)((_t2 ^ _t3) & (_t2 ^ _t4)) < 0;
            // The loop runs while R3 is non-zero. R3 is checked before each pass, so a count of
            // zero ends the loop before any decrement can wrap it.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3F0u, true); // BNE LAB_020cf3f0
                goto L_020CF3F0;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF400u, 1, true);
            uint _t5 = ctx.R13;
            uint _t6 = _t5;
            ctx.R3 = Memory.Read32(_t6 + 0u);
            ctx.R4 = Memory.Read32(_t6 + 4u);
            ctx.R5 = Memory.Read32(_t6 + 8u);
            uint _t7 = Memory.Read32(_t6 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t6, 4, false);
            ctx.R13 = _t5 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t7, (_t7 & 1) != 0); // BX LR
            if ((_t7 & ~1u) != tailLR)
            {
                // A popped LR that points at either loop block continues the loop. Any other
                // address from 0x020CF3E2 through 0x020CF417 raises a jump error.
                if ((_t7 & ~1u) == 0x020CF3F0u) goto L_020CF3F0;
                if ((_t7 & ~1u) == 0x020CF40Cu) goto L_020CF40C;
                if ((_t7 & ~1u) - 0x020CF3E2u < 54u)
                    throw Recomp.JumpError("FUN_020CF3E0", 0x020CF410u, _t7);
                var _ret = ctx.R14;
                Recomp.IndirectJump(ctx, _t7);
                Recomp.TailJump(ctx, _ret, tailLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
