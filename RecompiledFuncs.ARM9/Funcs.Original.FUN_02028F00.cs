/*
 * Packs seven inputs into one 32-bit word, stores it at the I/O address 0x04000064, and returns.
 * R0–R3 arrive in registers. Three more are read from the caller's stack, just above the six words
 * this routine pushes. Each input is shifted to a fixed bit position and ORed in, with bit 31
 * always forced on. Cycle charging and the event check happen once at entry, before any memory
 * access. The exit either returns normally or, when the popped return address differs from the
 * entry LR, hands off through the indirect-jump path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02028f00 @ 0x02028F00
            /// </summary>
            public static void FUN_02028F00(RecompContext ctx) {
                Recomp.NoteEntry(0x02028F00u);
                var saved_tail = ctx.R14;
                saved_tail = (saved_tail & ~1u);
                Cycles += 1 + CPUTiming.FetchCycles(0x02028F00u, 16, true) + CPUTiming.FetchCycles(0x02028F20u, 10, true);
                Recomp.NoteBlock(ctx, 0x02028F00u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02028F00u);
                var sp = ctx.R13;
                var spWritebackStart = (sp - 0x00000018u);
                // The six words at SP-0x18 through SP-0x04 save R3–R7 and LR. Once R13 drops by
                // 0x18, the caller's stack inputs sit at SP+0x18, SP+0x1C and SP+0x20.
                Write32(spWritebackStart, ctx.R3);
                Write32(spWritebackStart + 0x00000004u, ctx.R4);
                Write32(spWritebackStart + 0x00000008u, ctx.R5);
                Write32(spWritebackStart + 0x0000000Cu, ctx.R6);
                Write32(spWritebackStart + 0x00000010u, ctx.R7);
                Write32(spWritebackStart + 0x00000014u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spWritebackStart, 6, true);
                ctx.R13 = sp - 0x00000018u;
                ctx.R7 = ctx.R1;
                ctx.R7 <<= 29;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R2;
                ctx.R1 = 0x00000002u;
                // 2 << 30 gives 0x80000000, so bit 31 ends up set whatever R1 holds.
                ctx.R1 <<= 30;
                ctx.R6 = ctx.R3;
                ctx.R2 = ctx.R13;
                ctx.R2 += 0x00000020u;
                // The third stack input is loaded here; it is shifted left by 8 below.
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R7 |= ctx.R1;
                ctx.R1 = ctx.R6;
                ctx.R1 <<= 25;
                ctx.R3 = ctx.R2;
                ctx.R3 <<= 8;
                ctx.R2 = ctx.R13;
                ctx.R2 += 0x00000018u;
                // The first stack input is shifted to bit 16. The second, at SP+0x1C, is loaded
                // next and ORed in unshifted at bit 0.
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 <<= 24;
                ctx.R1 |= ctx.R7;
                ctx.R4 <<= 20;
                ctx.R0 |= ctx.R1;
                ctx.R5 = ctx.R13;
                ctx.R5 += 0x0000001Cu;
                ctx.R5 = Loads.Word(ctx.R5);
                ctx.R2 <<= 16;
                ctx.R0 |= ctx.R4;
                ctx.R0 |= ctx.R2;
                // No input is masked before ORing, so an input wider than its slot spills into the
                // next field. The slots are R1 at bit 29, R3 at bit 25, R2 at bit 24 and R0 at bit
                // 20. Example: R0 = 1 with every other input 0 gives 0x80000000 | 0x00100000 =
                // 0x80100000.
                ctx.R0 |= ctx.R3;
                uint ADDS_b = 0x0, ADDS_result;
                ADDS_result = ctx.R5 + ADDS_b;
                ctx.C = ADDS_result < ctx.R5;
                // Adding zero never carries or overflows, so C and V always end false. Only N and
                // Z, from the OR that follows, depend on the packed value.
                ctx.V = ((int)((ctx.R5 ^ ADDS_result) & (ADDS_b ^ ADDS_result)) < 0);
                ctx.R1 = ADDS_result;
                uint ORRS_result = ctx.R1 | ctx.R0;
                ctx.N = (int)(ORRS_result) < 0;
                ctx.Z = ORRS_result == 0;
                ctx.R1 = ORRS_result;
                var addr = 0x02028F34u;
                Cycles += CPUTiming.ReadWordCycles(addr);
                ctx.R0 = 0x04000064u;
                Write32(ctx.R0, ctx.R1);
                var spMemoryStart = ctx.R13;
                var spReadFrom = spMemoryStart;
                ctx.R3 = Read32(spReadFrom);
                ctx.R4 = Read32(spReadFrom + 4);
                ctx.R5 = Read32(spReadFrom + 8);
                ctx.R6 = Read32(spReadFrom + 12);
                ctx.R7 = Read32(spReadFrom + 16);
                // The saved LR slot is popped straight into the branch target, so the frame pushed
                // at entry must be unchanged at this point.
                var lrToPcDest = Read32(spReadFrom + 20);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spReadFrom, 6, false);
                ctx.R13 = spMemoryStart + 0x00000018u;
                Cycles += CPUTiming.JumpCycles(lrToPcDest, (lrToPcDest & 0x1u) != 0);
                // A target equal to the entry LR, ignoring the Thumb bit, is the ordinary return;
                // any other target is dispatched elsewhere.
                if ((lrToPcDest & ~1u) != saved_tail) {
                    // Unsigned subtraction turns this into one range test. Targets from 0x02028F02
                    // to 0x02028F37 fall inside this routine and throw; a target below the start
                    // wraps to a huge value and passes. Example: 0x02028F10 gives 0x0E, which is
                    // below 0x36, so it throws.
                    if ((lrToPcDest & ~1u) - 0x02028F02u < (0x02028F34u - 0x02028F02u + 4)) throw Recomp.JumpError("FUN_02028F00", 0x02028F32u, lrToPcDest);
                    var checkTail = ctx.R14;
                    Recomp.IndirectJump(ctx, lrToPcDest);
                    Recomp.TailJump(ctx, checkTail, saved_tail);
                }
                // CPSR bit 5 is the Thumb state flag. Here it is taken from bit 0 of R14, not from
                // the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }
        }
    }
}
