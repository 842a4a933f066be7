/*
 * Runs five routines against the registers in RecompContext, reading and writing through Memory
 * and Loads and adding cost to the Scheduler cycle counter. Each routine adds its fetch cycles
 * first and runs pending events once the counter reaches Scheduler.NextEvent. It then works only
 * on ctx registers and memory, and leaves through the same R14 check. FUN_02001C8C clears 512
 * bytes from R0 upward. The other four read values at fixed addresses and pack bit fields from
 * them into R0, with NZCV set by the final add.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Zeroes 32 blocks of 16 bytes (512 bytes) from R0 upward and leaves R0 one past the
        /// cleared area. For example, R0 = 0x2000000 clears 0x2000000..0x20001FF and returns with
        /// R0 = 0x2000200; R1, R2, R3 and R12 stay zero.
        /// </summary>
        public static void FUN_02001C8C(RecompContext ctx) {
            Recomp.NoteEntry(0x2001C8C);
            // Saves R14 with bit 0 cleared before anything that could change R14, so the exit can
            // tell whether the return address still matches the one given at entry.
            uint tailLink = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001C80, 5, false) + CPUTiming.FetchCycles(0x2001CA0, 8, false) + CPUTiming.FetchCycles(0x2001CC0, 8, false) + CPUTiming.FetchCycles(0x2001CE0, 8, false) + CPUTiming.FetchCycles(0x2001D00, 8, false);
            Recomp.NoteBlock(ctx, 0x2001C8C);
            // The whole fetch cost is added before this check, so a due event is handled before
            // any register or memory change.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001C8C);
            }
            // The loop stores these four registers, so every word it writes is zero.
            ctx.R1 = 0x00000000;
            ctx.R2 = 0x00000000;
            ctx.R3 = 0x00000000;
            ctx.R12 = 0x00000000;
            for (int i = 0; i < 32; i++) {
                uint r0 = ctx.R0;
                Memory.Write32(r0 + 0, ctx.R1);
                Memory.Write32(r0 + 4, ctx.R2);
                Memory.Write32(r0 + 8, ctx.R3);
                Memory.Write32(r0 + 12, ctx.R12);
                ctx.R0 = r0 + 16;
                // The cycle count is adjusted once per four-word group, using the address before
                // R0 is advanced.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0, 4, true);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // If R14 changed since entry, control goes to the new target instead of a plain
            // return. The unsigned subtraction folds the range test into one compare: a target
            // from 0x2001C8E to 0x2001D1F, inside this routine, raises JumpError, while one below
            // the start wraps to a large value and passes.
            if ((ctx.R14 & ~1u) != tailLink) {
                if (((ctx.R14 & ~1u) - 0x2001C8Eu) < 0x92u) {
                    throw Recomp.JumpError(nameof(FUN_02001C8C), 0x2001D1C, ctx.R14);
                }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget);
                Recomp.TailJump(ctx, retTarget, tailLink);
            }
            // On a plain return, bit 5 of CPSR is set from bit 0 of R14 and the other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Builds R0 = 0x6000000 + (bits 27-29 of the word at 0x4000000) × 0x10000 + (bits 8-12 of
        /// the halfword at 0x4000008) × 0x800. For example, halfword 0x0300 and word 0x10000000
        /// give 0x1800 and 0x20000, so R0 = 0x6021800.
        /// </summary>
        public static void FUN_02001D20(RecompContext ctx) {
            Recomp.NoteEntry(0x2001D20);
            uint tailLink = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001D20, 16, true) + CPUTiming.FetchCycles(0x2001D40, 3, true);
            Recomp.NoteBlock(ctx, 0x2001D20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001D20);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001D48);
            ctx.R2 = 0x4000008;
            ctx.R0 = 0x1f;
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 <<= 8;
            // 0x4000008 - 8 reuses R2 to reach the word address 0x4000000.
            ctx.R2 -= 0x8;
            ctx.R0 &= ctx.R1;
            ctx.R1 = 0xe;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 <<= 26;
            // 0xE << 26 is the mask 0x38000000, which keeps bits 27-29; the shift right by 27
            // leaves a value from 0 to 7.
            ctx.R1 &= ctx.R2;
            ctx.R1 >>= 27;
            ctx.R2 = ctx.R1 << 16;
            ctx.R1 = 0x6;
            // Only bits 8-12 can be set here, so the signed shift acts as a plain shift and gives
            // 0..31.
            ctx.R0 = (uint)((int)ctx.R0 >> 0x8);
            ctx.R1 <<= 24;
            ctx.R0 <<= 11;
            ctx.R1 = ctx.R2 + ctx.R1;
            {
                // The largest possible sum is 0x6000000 + 0x70000 + 0xF800 = 0x607F800, so the add
                // never wraps and N, Z, C and V all end false.
                uint aA = ctx.R0, bA = ctx.R1, resA = unchecked(aA + bA);
                ctx.N = ((int)resA) < 0; ctx.Z = (resA == 0);
                ctx.C = (resA < aA);
                ctx.V = (int)((aA ^ resA) & (bA ^ resA)) < 0;
                ctx.R0 = resA;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != tailLink) {
                // Same exit as FUN_02001C8C; here the guarded range is 0x2001D22..0x2001D4B.
                if (((ctx.R14 & ~1u) - 0x2001D22u) < 0x2au) {
                    throw Recomp.JumpError(nameof(FUN_02001D20), 0x2001D44, ctx.R14);
                }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget);
                Recomp.TailJump(ctx, retTarget, tailLink);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Returns R0 = 0x6200000 + (bits 8-12 of the halfword at 0x4001008) × 0x800, with no word
        /// read. For example, 0x1F00 gives 31 × 0x800 = 0xF800, so R0 = 0x620F800, the largest
        /// result.
        /// </summary>
        public static void FUN_02001D4C(RecompContext ctx) {
            Recomp.NoteEntry(0x2001D4C);
            uint tailLink = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001D40, 10, true) + CPUTiming.FetchCycles(0x2001D60, 1, true);
            Recomp.NoteBlock(ctx, 0x2001D4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001D4C);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001D64);
            ctx.R0 = 0x4001008;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x1f;
            ctx.R0 <<= 8;
            ctx.R0 &= ctx.R1;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x8);
            ctx.R1 = ctx.R0 << 11;
            ctx.R0 = 0x62;
            // 0x62 << 20 = 0x6200000; adding at most 0xF800 cannot carry, so all four flags end
            // false.
            ctx.R0 <<= 20;
            {
                uint aA = ctx.R1, bA = ctx.R0, resA = unchecked(aA + bA);
                ctx.N = ((int)resA) < 0; ctx.Z = (resA == 0);
                ctx.C = (resA < aA);
                ctx.V = (int)((aA ^ resA) & (bA ^ resA)) < 0;
                ctx.R0 = resA;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != tailLink) {
                // Guarded range is 0x2001D4E..0x2001D67.
                if (((ctx.R14 & ~1u) - 0x2001D4Eu) < 0x1au) {
                    throw Recomp.JumpError(nameof(FUN_02001D4C), 0x2001D60, ctx.R14);
                }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget);
                Recomp.TailJump(ctx, retTarget, tailLink);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Same computation as FUN_02001D20, but the halfword is read from 0x400000A. Subtracting
        /// 0xA from R2 reaches the same word at 0x4000000, so both routines use the same bits
        /// 27-29. For example, halfword 0x1F00 with word 0x38000000 gives 0x607F800.
        /// </summary>
        public static void FUN_02001D68(RecompContext ctx) {
            Recomp.NoteEntry(0x2001D68);
            uint tailLink = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001D60, 12, true) + CPUTiming.FetchCycles(0x2001D80, 7, true);
            Recomp.NoteBlock(ctx, 0x2001D68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001D68);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001D90);
            ctx.R2 = 0x400000a;
            ctx.R0 = 0x1f;
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 <<= 8;
            ctx.R2 -= 0xa;
            ctx.R0 &= ctx.R1;
            ctx.R1 = 0xe;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 <<= 26;
            ctx.R1 &= ctx.R2;
            ctx.R1 >>= 27;
            ctx.R2 = ctx.R1 << 16;
            ctx.R1 = 0x6;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x8);
            ctx.R1 <<= 24;
            ctx.R0 <<= 11;
            ctx.R1 = ctx.R2 + ctx.R1;
            {
                uint aA = ctx.R0, bA = ctx.R1, resA = unchecked(aA + bA);
                ctx.N = ((int)resA) < 0; ctx.Z = (resA == 0);
                ctx.C = (resA < aA);
                ctx.V = (int)((aA ^ resA) & (bA ^ resA)) < 0;
                ctx.R0 = resA;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != tailLink) {
                // Guarded range is 0x2001D6A..0x2001D93.
                if (((ctx.R14 & ~1u) - 0x2001D6Au) < 0x2au) {
                    throw Recomp.JumpError(nameof(FUN_02001D68), 0x2001D8C, ctx.R14);
                }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget);
                Recomp.TailJump(ctx, retTarget, tailLink);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }

        /// <summary>
        /// Same as FUN_02001D4C, with the halfword read from 0x400100A, so R0 falls in
        /// 0x6200000..0x620F800 in steps of 0x800.
        /// </summary>
        public static void FUN_02001D94(RecompContext ctx) {
            Recomp.NoteEntry(0x2001D94);
            uint tailLink = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2001D80, 6, true) + CPUTiming.FetchCycles(0x2001DA0, 5, true);
            Recomp.NoteBlock(ctx, 0x2001D94);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2001D94);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2001DAC);
            ctx.R0 = 0x400100a;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x1f;
            ctx.R0 <<= 8;
            ctx.R0 &= ctx.R1;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x8);
            ctx.R1 = ctx.R0 << 11;
            ctx.R0 = 0x62;
            ctx.R0 <<= 20;
            {
                uint aA = ctx.R1, bA = ctx.R0, resA = unchecked(aA + bA);
                ctx.N = ((int)resA) < 0; ctx.Z = (resA == 0);
                ctx.C = (resA < aA);
                ctx.V = (int)((aA ^ resA) & (bA ^ resA)) < 0;
                ctx.R0 = resA;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != tailLink) {
                // Guarded range is 0x2001D96..0x2001DAF.
                if (((ctx.R14 & ~1u) - 0x2001D96u) < 0x1au) {
                    throw Recomp.JumpError(nameof(FUN_02001D94), 0x2001DA8, ctx.R14);
                }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget);
                Recomp.TailJump(ctx, retTarget, tailLink);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
