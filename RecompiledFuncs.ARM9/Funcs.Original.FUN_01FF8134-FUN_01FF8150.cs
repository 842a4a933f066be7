using System;
using System.Numerics;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0164,CS0219,CS8981

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        public static partial class Original {
            /* 0x01FF8134 */
            public static void FUN_01FF8134(RecompContext ctx) {
                Recomp.NoteEntry(0x01FF8134);
                // Bit 0 only marks a Thumb return, so it is cleared so that the exit check can
                // compare plain addresses.
                uint state = ctx.R14 & ~1u;
                Scheduler.Cycles += 14;

                /* Function start 0x01FF8134 */
                /* Source 0x01FF8134: str r2, [r0]              */
                /* Source 0x01FF8138: str r2, [r0, #0x20]       */
                /* Source 0x01FF813C: mov r3, #0x0              */
                /* Source 0x01FF8140: str r3, [r0, #0x4]        */
                /* Source 0x01FF8144: str r3, [r0, #0xc]        */
                /* Source 0x01FF8148: str r3, [r0, #0x14]       */
                /* Source 0x01FF814C: str r3, [r0, #0x1c]       */
                Recomp.NoteBlock(ctx, 0x01FF8134);
                // All 14 cycles are charged before this check, so an event due inside this block
                // is handled before any store.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF8134);

                /* Source 0x01FF8134: str r2, [r0]              */
                Memory.Write32(ctx.R0 + 0, ctx.R2);

                /* Source 0x01FF8138: str r2, [r0, #0x20]       */
                Memory.Write32(ctx.R0 + 32, ctx.R2);

                /* Source 0x01FF813C: mov r3, #0x0              */
                ctx.R3 = 0u;

                /* Source 0x01FF8140: str r3, [r0, #0x4]        */
                Memory.Write32(ctx.R0 + 4, ctx.R3);

                /* Source 0x01FF8144: str r3, [r0, #0xc]        */
                Memory.Write32(ctx.R0 + 12, ctx.R3);

                /* Source 0x01FF8148: str r3, [r0, #0x14]       */
                Memory.Write32(ctx.R0 + 20, ctx.R3);

                /* Source 0x01FF814C: str r3, [r0, #0x1c]       */
                Memory.Write32(ctx.R0 + 28, ctx.R3);

                /* Source 0x01FF815C: rsb r2, r1, #0x0          */
                uint operand = ctx.R1;
                uint zero = 0u;
                // Unsigned wrap gives the two's-complement negation, e.g. 0x800 becomes
                // 0xFFFFF800.
                uint negated = zero - operand;
                // V is set only when R1 is 0x80000000, the one value whose negation is still
                // negative.
                ctx.V = (int)((zero ^ operand) & (zero ^ negated)) < 0;
                ctx.R2 = negated;

                /* Source 0x01FF8160: mov r3, #0x1              */
                ctx.R3 = 1u;

                /* Source 0x01FF8164: lsls r3, r3, #0xc         */
                uint shifted = ctx.R3 << 12;
                // The 1.0 constant 0x1000 goes to offset 16 of the nine-word block, between the
                // value and its negation.
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0u;
                // lsls by 12 puts bit 20 of the source in C. From 1 the result is 0x1000, so N, Z
                // and C all end false.
                ctx.C = (ctx.R3 & 0x100000u) != 0u;
                ctx.R3 = shifted;

                /* Source 0x01FF8170: str r1, [r0, #0x18]       */
                Memory.Write32(ctx.R0 + 24, ctx.R1);

                /* Source 0x01FF8174: str r2, [r0, #0x8]        */
                Memory.Write32(ctx.R0 + 8, ctx.R2);

                /* Source 0x01FF8178: str r3, [r0, #0x10]       */
                Memory.Write32(ctx.R0 + 16, ctx.R3);

                /* Source 0x01FF817C: bx lr                     */
                uint state2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles( state2, (state2 & 1)!=0 );
                if ((state2 & ~1u) != state) {
                    // The unsigned subtraction wraps lower targets to large values, so one compare
                    // covers both ends of the range that throws.
                    if (((state2 & ~1u) - 33521974u) < 26) throw Recomp.JumpError("FUN_01FF8134", 33521998u, state2);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, state2);
                    Recomp.TailJump(ctx, lr, state);
                }
                // CPSR bit 5 (T) takes LR bit 0, as bx does when it switches between ARM and Thumb
                // state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            }

            /* 0x01FF8150 */
            public static void FUN_01FF8150(RecompContext ctx) {
                Recomp.NoteEntry(0x01FF8150);
                uint state = ctx.R14 & ~1u;
                Scheduler.Cycles += 12;

                /* Function start 0x01FF8150 */
                Recomp.NoteBlock(ctx, 0x01FF8150);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF8150);

                /* Source 0x01FF8150: str r2, [r0], #0x4        */
                uint temp = (uint)ctx.R0;
                Memory.Write32(temp, ctx.R2);
                // R0 advances with each store and ends 20 bytes past its entry value, which
                // callers see.
                ctx.R0 = temp + 4u;

                /* Source 0x01FF8154: mov r3, #0x0              */
                ctx.R3 = 0u;

                uint rAddress = (uint) ctx.R0;
                Memory.Write32(rAddress, ctx.R1);
                Memory.Write32(rAddress + 4, ctx.R3);
                // The paired stores get a sequential-access discount taken off the cycles charged
                // at entry.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rAddress, 2, true);
                ctx.R0 = rAddress + 8u;

                /* Source 0x01FF815C: rsb r1, r1, #0x0          */
                uint operand = ctx.R1;
                uint zero = 0u;
                uint negated = zero - operand;
                ctx.V = (int)((zero ^ operand) & (zero ^ negated)) < 0;
                // R1 is overwritten here, so the positive value has to be stored at offset 4
                // first.
                ctx.R1 = negated;

                uint rAddress2 = (uint) (ctx.R0);
                Memory.Write32(rAddress2, ctx.R1);
                Memory.Write32(rAddress2 + 4, ctx.R2);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rAddress2, 2, true);
                ctx.R0 = rAddress2 + 8u;

                ctx.R1 = 1u;

                /* Source 0x01FF8164: lsls r1, r1, #0xc         */
                uint shifted = ctx.R1 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0u;
                ctx.C = (ctx.R1 & 0x100000u) != 0u;
                // R1 returns as 0x1000, and it is written last at offset 32 from the entry R0.
                ctx.R1 = shifted;

                /* Source 0x01FF8168: str r3, [r0]              */
                Memory.Write32(ctx.R0, ctx.R3);

                /* Source 0x01FF816C: str r3, [r0, #0x4]        */
                Memory.Write32(ctx.R0 + 4, ctx.R3);

                /* Source 0x01FF8170: str r3, [r0, #0x8]        */
                Memory.Write32(ctx.R0 + 8, ctx.R3);

                /* Source 0x01FF8174: str r1, [r0, #0xc]        */
                Memory.Write32(ctx.R0 + 12, ctx.R1);

                /* Source 0x01FF8180: bx lr                     */
                uint state2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles( state2, (state2 & 1)!=0 );
                if ((state2 & ~1u) != state) {
                    // Same wrap check as above, for the range starting 2 bytes past this entry.
                    if (((state2 & ~1u) - 33522002u) < 22) throw Recomp.JumpError("FUN_01FF8150", 33522022u, state2);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, state2);
                    Recomp.TailJump(ctx, lr, state);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            }
        }
    }
}
