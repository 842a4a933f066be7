/*
 * Emulates a test that returns 1 in R0 when the word at offset 4 of the object in R0 is non-zero,
 * and 0 when it is zero. Both outcomes return through the link register. The zero outcome sits in
 * a loop, so a return address pointing back at that block, or a pending resume at it, runs it
 * again rather than leaving the method.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b1124: push { r3, lr }
            public static void FUN_020B1124(RecompContext ctx) {
                Recomp.NoteEntry(34279716);
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                // A pending resume at 34279726 lands directly in the zero-result block without
                // charging entry cycles or handling events.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34279726)) goto L_020B1134_loop_tail;
                Scheduler.Cycles += CPUTiming.FetchCycles(34279712u, 3, true);
                // push { r3, lr }
                Recomp.NoteBlock(ctx, 34279716);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34279716);
                }
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + (uint)(4));
                // cmp r0, #0
                uint a_9_unseq_10 = ctx.R0;
                // The compare against zero sets Z only when the loaded word is zero; C always ends
                // true and V false, since zero is subtracted.
                uint b_9_unseq_10 = (uint)(0);
                uint r_9_unseq_10 = a_9_unseq_10 - b_9_unseq_10;
                ctx.Z = r_9_unseq_10 == 0;
                ctx.C = a_9_unseq_10 >= b_9_unseq_10;
                ctx.V = ((int)(((a_9_unseq_10 ^ b_9_unseq_10) & (a_9_unseq_10 ^ r_9_unseq_10)))) < 0;
                // beq #-24
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34279726, true);
                    goto L_020B1134_loop_tail;
                }
                // Non-zero path: a word of 0x10 returns 1 here, while a word of 0 took the branch
                // above and returns 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34279712u, 2, true);
                // mov r0, #1
                // bx lr
                uint az3nz = (uint)(1);
                // Loading 1 into R0 leaves N and Z false.
                ctx.N = (int)az3nz < 0;
                ctx.Z = az3nz == 0u;
                ctx.R0 = az3nz;
                uint t16u53 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t16u53, (t16u53 & 1u) != 0u);
                if ((t16u53 & 0xFFFFFFFEu) != tailTarget) {
                    // A link register pointing at the zero-result block continues into it, so R0
                    // is overwritten with 0 there.
                    if ((t16u53 & 0xFFFFFFFEu) == 34279726u) {
                        goto L_020B1134_loop_tail;
                    }
                    // Other masked targets from 34279718 to 34279729 fall inside this method and
                    // throw.
                    if ((t16u53 & 0xFFFFFFFEu) - 34279718u < 12u) {
                        throw Recomp.JumpError("FUN_020B1124", 34279724, t16u53);
                    }
                    {
                        uint tailLink = ctx.R14;
                        Recomp.IndirectJump(ctx, t16u53);
                        Recomp.TailJump(ctx, tailLink, tailTarget);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
                return;
            L_020B1134_loop_tail:
                for (;;) {
                    // Each pass sets R0 to 0 with Z true and N false, then returns through R14 the
                    // same way as the non-zero path.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34279712u, 2, true);
                    // mov r0, #0
                    ctx.N = (int)(uint)(0) < 0;
                    ctx.Z = (uint)(0) == 0;
                    ctx.R0 = (uint)(0);
                    // bx lr
                    uint t30hk1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t30hk1, (t30hk1 & 1u) != 0u);
                    if ((t30hk1 & 0xFFFFFFFEu) != tailTarget) {
                        if ((t30hk1 & 0xFFFFFFFEu) == 34279726u) {
                            continue;
                        }
                        if ((t30hk1 & 0xFFFFFFFEu) - 34279718u < 12u) {
                            throw Recomp.JumpError("FUN_020B1124", 34279728, t30hk1);
                        }
                        {
                            uint tailLink = ctx.R14;
                            Recomp.IndirectJump(ctx, t30hk1);
                            Recomp.TailJump(ctx, tailLink, tailTarget);
                        }
                    }
                    // Leaving the loop means either an ordinary return or one handed to
                    // IndirectJump and TailJump.
                    break;
                }
                // Bit 0 of R14 again selects the Thumb flag written into CPSR bit 5.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
