/*
 * Reports in R0 whether bit 0 of the halfword at offset 72 from the pointer in R0 is set, as 1 or
 * 0, while keeping emulated flags, cycle counts and return state in step. Cycles are charged
 * before each block, and events run once the count reaches NextEvent. A pending resume at 33786352
 * goes straight to the block that returns 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020389E0(RecompContext ctx) {
                Recomp.NoteEntry(33786336);
                // Bit 0 is cleared so that return targets are compared by address only.
                uint ctxLR_org = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33786352)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33786336, 6, true);
                    Recomp.NoteBlock(ctx, 33786336);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 33786336);
                    }
                    ctx.R0 = ctx.R0 + 72;
                    ctx.R0 = Loads.Halfword(ctx.R0);
                    // Both shifts are logical because the value is a uint, so only bit 0 is kept:
                    // a halfword of 3 gives 0x80000000, then 1.
                    ctx.R0 = ctx.R0 << 31;
                    ctx.R0 = ctx.R0 >> 31;
                    // Sets Z, C and V as a compare against 1 would; N is left unchanged.
                    uint cmpResult = ctx.R0 - 1u;
                    ctx.Z = cmpResult == 0u;
                    ctx.C = ctx.R0 >= 1u;
                    ctx.V = (((int)((ctx.R0 ^ 1u) & (ctx.R0 ^ cmpResult))) < 0);
                    // A clear bit takes the branch to 33786352, and the loop below carries out
                    // that block.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33786352u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33786336, 2, true);
                        ctx.R0 = 1;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        uint ctxLR_02038a08 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(ctxLR_02038a08, (ctxLR_02038a08 & 1u) != 0);
                        bool resumeAtZero = false;
                        // A return to the entry LR is the normal exit; any other target needs
                        // dispatch.
                        if ((ctxLR_02038a08 & ~1u) != ctxLR_org) {
                            if ((ctxLR_02038a08 & ~1u) == 33786352u) {
                                resumeAtZero = true;
                            } else {
                                // Unsigned wraparound turns this into a range test: 33786340 gives
                                // 2 and throws, while 33786336 wraps to a huge value and passes.
                                if ((ctxLR_02038a08 & ~1u) - 33786338u < 18u) {
                                    throw Recomp.JumpError("FUN_020389E0", 33786350u, ctxLR_02038a08);
                                }
                                uint LRCopy_1 = ctx.R14;
                                Recomp.IndirectJump(ctx, ctxLR_02038a08);
                                Recomp.TailJump(ctx, LRCopy_1, ctxLR_org);
                            }
                        }
                        if (!resumeAtZero) {
                            // CPSR bit 5 takes bit 0 of LR, so the instruction-set state follows
                            // the return address.
                            ctx.WriteCPSR(((ctx.CPSR & ~(1u << 5))) | (((ctx.R14 & 1u) << 5)), 0b11111111);
                            return;
                        }
                    }
                }
                // The body runs once; continue repeats it when the return lands on 33786352 again.
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33786336, 2, true);
                    ctx.R0 = 0;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    uint ctxLR = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ctxLR, (ctxLR & 1u) != 0);
                    if ((ctxLR & ~1u) != ctxLR_org) {
                        if ((ctxLR & ~1u) == 33786352u) {
                            continue;
                        }
                        if ((ctxLR & ~1u) - 33786338u < 18u) {
                            throw Recomp.JumpError("FUN_020389E0", 33786354u, ctxLR);
                        }
                        uint LRCopy = ctx.R14;
                        Recomp.IndirectJump(ctx, ctxLR);
                        Recomp.TailJump(ctx, LRCopy, ctxLR_org);
                    }
                    break;
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(1u << 5))) | (((ctx.R14 & 1u) << 5)), 0b11111111);
            }
        }
    }
}
