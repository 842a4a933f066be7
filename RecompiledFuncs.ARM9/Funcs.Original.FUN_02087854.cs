/*
 * Saves R3 to R5 and R14, reads the index word at 0x021A5CFC and tests the byte at 0x021A5EF4 +
 * index * 0xB0, one byte below the field that FUN_02087824 tests. When that byte is 2, 4 is added
 * to the index and the result is written back, and the byte at 0x021A5EE8 + new index * 0xB0 is
 * stored at R0 + 7; any other byte changes nothing. Both paths pop the frame and branch to the
 * saved R14. A pending resume at 0x02087876 starts at that pop.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02087854(RecompContext ctx) {
            NoteEntry(0x02087854);
            var targetReturnPointer = ctx.R14 & ~1u;
            // A taken resume skips the push, so the pop below reads a frame that an earlier entry
            // left on the stack.
            if (!HasPendingResume || !TakePendingResume(0x02087876)) {
                Scheduler.Cycles += FetchCycles(0x02087840, 6, true) + FetchCycles(0x02087860, 4, true);
                NoteBlock(ctx, 0x02087854);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02087854);
                var tmp_02087854_1 = ctx.R13;
                var tmp_02087854_2 = (tmp_02087854_1 - 16u);
                // The frame is laid out from low to high addresses as R3, R4, R5, R14, the same
                // order the pop step reads it back.
                Write32((tmp_02087854_2 + 0x0u), ctx.R3);
                Write32((tmp_02087854_2 + 0x4u), ctx.R4);
                Write32((tmp_02087854_2 + 0x8u), ctx.R5);
                Write32((tmp_02087854_2 + 0xCu), ctx.R14);
                Scheduler.Cycles -= SequentialSaving(tmp_02087854_2, 4, true);
                ctx.R13 = (tmp_02087854_1 - 16u);
                Scheduler.Cycles += ReadWordCycles(0x02087878);
                ctx.R2 = 0x021A5C98u;
                ctx.R1 = 0xB0u;
                // 0x021A5C98 + 0x64 = 0x021A5CFC holds the index, and R4 keeps it for the
                // increment below.
                ctx.R4 = Loads.Word((ctx.R2 + 0x64u));
                Scheduler.Cycles += ReadWordCycles(0x0208787C);
                ctx.R3 = 0x021A5EF4u;
                ctx.R5 = ctx.R4;
                var tmp_02087854_3 = (ctx.R1 * ctx.R5);
                ctx.R5 = tmp_02087854_3;
                // Example: index 2 gives offset 0x160, so the byte is read from 0x021A6054.
                ctx.R3 = Read8((ctx.R3 + ctx.R5));
                var tmp_02087854_4 = ctx.R3;
                var tmp_02087854_5 = 2u;
                var tmp_02087854_6 = (tmp_02087854_4 - tmp_02087854_5) & 0xFFFFFFFFu;
                ctx.N = ((int)tmp_02087854_6 < 0);
                ctx.Z = (tmp_02087854_6 == 0);
                ctx.C = (tmp_02087854_4 >= tmp_02087854_5);
                ctx.V = ((int)((tmp_02087854_4 ^ tmp_02087854_5) & (tmp_02087854_4 ^ tmp_02087854_6)) < 0);
                // Any byte other than 2 goes straight to the pop with memory untouched.
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02087876, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x02087860, 7, true);
                    ctx.R3 = (ctx.R4 + 4u);
                    // The raised index is written back before it is used; for example, 2 becomes
                    // 6.
                    Write32(ctx.R2 + 0x64u, ctx.R3);
                    var tmp_02087854_7 = ctx.R3;
                    var tmp_02087854_8 = 0u;
                    var tmp_02087854_9 = (tmp_02087854_7 + tmp_02087854_8);
                    ctx.C = (tmp_02087854_9 < tmp_02087854_7);
                    ctx.V = ((int)((tmp_02087854_7 ^ tmp_02087854_9) & (tmp_02087854_8 ^ tmp_02087854_9)) < 0);
                    ctx.R2 = tmp_02087854_9;
                    var tmp_02087854_10 = (ctx.R1 * ctx.R2);
                    ctx.R2 = tmp_02087854_10;
                    ctx.N = ((int)tmp_02087854_10 < 0);
                    ctx.Z = (tmp_02087854_10 == 0);
                    Scheduler.Cycles += ReadWordCycles(0x02087880);
                    ctx.R1 = 0x021A5EE8u;
                    // With index 6 the offset is 0x420 and the byte is read from 0x021A6308.
                    ctx.R1 = Read8((ctx.R1 + ctx.R2));
                    // Only the low byte of R1 reaches R0 + 7.
                    Write8(ctx.R0 + 0x7u, (byte)ctx.R1);
                }
            }
            for (;;) {
                Scheduler.Cycles += 1L + FetchCycles(0x02087860, 1, true);
                var tmp_02087854_11 = ctx.R13;
                var tmp_02087854_12 = tmp_02087854_11;
                ctx.R3 = Read32(tmp_02087854_12);
                ctx.R4 = Read32((tmp_02087854_12 + 0x4u));
                ctx.R5 = Read32((tmp_02087854_12 + 0x8u));
                // The fourth saved word, the pushed R14, becomes the branch target.
                var tmp_02087854_13 = Read32((tmp_02087854_12 + 0xCu));
                Scheduler.Cycles -= SequentialSaving(tmp_02087854_12, 4, false);
                ctx.R13 = (tmp_02087854_11 + 16u);
                Scheduler.Cycles += JumpCycles(tmp_02087854_13, ((tmp_02087854_13 & 0x1u) != 0));
                // A target equal to the caller's return address ends the method here.
                if ((tmp_02087854_13 & ~1u) == targetReturnPointer) break;
                var __unbound_target = tmp_02087854_13 & ~1u;
                // A target equal to the pop step runs the pop again on the next frame.
                if (__unbound_target == 0x02087876u) continue;
                // A target anywhere else inside this routine throws JumpError; targets outside it
                // go through IndirectJump and then TailJump.
                if (__unbound_target >= 0x02087856u && __unbound_target < 0x02087884u) throw JumpError("FUN_02087854", 0x02087876u, tmp_02087854_13);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_02087854_13);
                TailJump(ctx, returnAddress, targetReturnPointer);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
