/*
 * Stores the constant word 0x021130C8 at offset 0 of the block whose address arrives in R0. It
 * then calls FUN_02026CE8 with the block's word at offset 8 and returns the block address in R0.
 * R4 and R14 are pushed as a two-word frame, so R4 can carry the block address across the call. A
 * pending resume at 0x020D3A5A skips the prologue and call and continues at the epilogue.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020D3A4C(RecompContext ctx) {
                NoteEntry(0x020D3A4C);
                // The return address without bit 0; the epilogue compares the popped R14 with it
                // to detect a plain return.
                uint _thumbExit = ctx.R14 & ~1u;
                // When resuming at 0x020D3A5A, the whole first block is skipped, so R4 and the
                // two-word frame are used as the unwound call left them.
                if (!HasPendingResume || !TakePendingResume(0x020D3A5A)) {
                    Cycles += FetchCycles(0x020D3A40, 7, true);
                    NoteBlock(ctx, 0x020D3A4C);
                    if ((Cycles >= NextEvent)) HandleEvents(ctx, 0x020D3A4C);
                    uint r13_6 = ctx.R13;
                    uint r0_11 = (r13_6 - 8);
                    Write32(r0_11, ctx.R4);
                    Write32((r0_11 + 4), ctx.R14);
                    Cycles -= SequentialSaving(r0_11, 2, true);
                    ctx.R13 = (r13_6 - 8);
                    uint r0_12 = ctx.R0;
                    uint r0_13 = r0_12;
                    uint r1_2 = 0x0;
                    // Copies R0 into R4 by adding zero; N and Z follow R0, and C and V always come
                    // out clear.
                    uint r0_14 = (r0_13 + r1_2);
                    ctx.N = (((int)(r0_14)) < 0);
                    ctx.Z = (r0_14 == 0);
                    ctx.C = (r0_14 < r0_13);
                    ctx.V = (((int)((r0_13 ^ r0_14) & (r1_2 ^ r0_14))) < 0);
                    ctx.R4 = r0_14;
                    Cycles += ReadWordCycles(0x020D3A60);
                    ctx.R0 = 0x021130C8;
                    // The constant is stored before the offset-8 word is loaded, and both use the
                    // incoming block address.
                    Write32(r0_14, ctx.R0);
                    ctx.R0 = Word((r0_14 + 8));
                    Cycles += JumpCycles(0x02026CE8, true);
                    ctx.R14 = 0x020D3A5B;
                    PushActiveCall(0x020D3A5A);
                    FUN_02026CE8(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020D3A5A)) {
                        return;
                    }
                }
                // R0 is replaced by the saved block address, so the value FUN_02026CE8 returns is
                // discarded and the caller gets its own pointer back.
                Cycles += 1 + FetchCycles(0x020D3A40, 2, true);
                uint r4_5 = ctx.R4;
                uint r0_15 = r4_5;
                uint r1_3 = 0x0;
                uint r0_16 = (r0_15 + r1_3);
                ctx.N = (((int)(r0_16)) < 0);
                ctx.Z = (r0_16 == 0);
                ctx.C = (r0_16 < r0_15);
                ctx.V = (((int)((r0_15 ^ r0_16) & (r1_3 ^ r0_16))) < 0);
                ctx.R0 = r0_16;
                uint r13_10 = ctx.R13;
                uint r0_17 = r13_10;
                ctx.R4 = Read32(r0_17);
                uint r14_7 = Read32((r0_17 + 4));
                Cycles -= SequentialSaving(r0_17, 2, false);
                ctx.R13 = (r13_10 + 8);
                Cycles += JumpCycles(r14_7, ((r14_7 & 1) != 0));
                if (((r14_7 & ~1u) == _thumbExit)) {
                    goto bb1;
                }
                // Range test for 0x020D3A4E–0x020D3A63: a popped address inside this function
                // throws JumpError, and any other non-caller address goes to IndirectJump and
                // TailJump.
                if (((r14_7 & ~1u) - 0x020D3A4Eu < 0x16u)) {
                    throw JumpError("FUN_020D3A4C", 0x020D3A5C, r14_7);
                }
                uint r14_8 = ctx.R14;
                IndirectJump(ctx, r14_7);
                TailJump(ctx, r14_8, _thumbExit);
            bb1:;
                ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((r14_7 & 1) << 5)), 255);
            }
        }
    }
}
