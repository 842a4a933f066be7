/*
 * Returns 1 in R0 when the word at R0+4 is nonzero and 0 when it is zero, setting N and Z to match
 * the result. It calls nothing and returns through LR without touching the stack. The zero-result
 * block at 0x02028FEE is both a resume point and a possible return target, so it is written as a
 * loop that can be re-entered.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02028fe4 @ 0x02028FE4
            /// </summary>
            public static void FUN_02028FE4(RecompContext ctx) {
                Recomp.NoteEntry(0x02028FE4u);
                var saved_tail = ctx.R14;
                saved_tail = (saved_tail & ~1u);
                // A pending resume at 0x02028FEE jumps straight to the zero-result block, skipping
                // the load and the test.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02028FEEu)) goto resumed_0x02028FEE;
                Cycles += CPUTiming.FetchCycles(0x02028FE0u, 3, true);
                Recomp.NoteBlock(ctx, 0x02028FE4u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02028FE4u);
                // The word at R0+4 replaces the pointer in R0, so the caller's R0 is not kept.
                ctx.R0 = Loads.Word(ctx.R0 + 0x4);
                uint CMP_b = 0x0, CMP_result;
                CMP_result = ctx.R0 - CMP_b;
                ctx.Z = CMP_result == 0;
                ctx.C = ctx.R0 >= CMP_b;
                ctx.V = (int)((ctx.R0 ^ CMP_b) & (ctx.R0 ^ CMP_result)) < 0;
                if (ctx.Z == false) {
                    Cycles += CPUTiming.FetchCycles(0x02028FE0u, 2, true);
                    ctx.R0 = 0x00000001u;
                    ctx.N = (int)(ctx.R0) < 0;
                    ctx.Z = ctx.R0 == 0;
                    // The routine made no calls, so LR still holds the caller's return address.
                    var lrToPcDest = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(lrToPcDest, (lrToPcDest & 0x1u) != 0);
                    if ((lrToPcDest & ~1u) != saved_tail) {
                        // When LR points at 0x02028FEE, execution continues in the zero-result
                        // block, so the 1 just set is overwritten with 0.
                        if ((lrToPcDest & ~1u) == 0x02028FEEu) goto resumed_0x02028FEE;
                        // Any other target from 0x02028FE6 through 0x02028FF1 lands inside this
                        // routine and throws.
                        if ((lrToPcDest & ~1u) - 0x02028FE6u < (0x02028FEEu - 0x02028FE6u + 4)) throw Recomp.JumpError("FUN_02028FE4", 0x02028FECu, lrToPcDest);
                        var checkTail = ctx.R14;
                        Recomp.IndirectJump(ctx, lrToPcDest);
                        Recomp.TailJump(ctx, checkTail, saved_tail);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                    return;
                }
                // This charges the branch into the zero-result block; the resume path skips this
                // charge.
                Cycles += CPUTiming.JumpCycles(0x02028FEEu, true);
            resumed_0x02028FEE:;
                while (true) {
                    Cycles += CPUTiming.FetchCycles(0x02028FE0u, 2, true);
                    ctx.R0 = 0x00000000u;
                    ctx.N = (int)(ctx.R0) < 0;
                    ctx.Z = ctx.R0 == 0;
                    var lrToPcDest_1 = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(lrToPcDest_1, (lrToPcDest_1 & 0x1u) != 0);
                    if ((lrToPcDest_1 & ~1u) != saved_tail) {
                        // Continuing re-runs the zero-result block, just as a branch to 0x02028FEE
                        // would.
                        if ((lrToPcDest_1 & ~1u) == 0x02028FEEu) continue;
                        if ((lrToPcDest_1 & ~1u) - 0x02028FE6u < (0x02028FEEu - 0x02028FE6u + 4)) throw Recomp.JumpError("FUN_02028FE4", 0x02028FF0u, lrToPcDest_1);
                        var checkTail_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, lrToPcDest_1);
                        Recomp.TailJump(ctx, checkTail_1, saved_tail);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }
        }
    }
}
