/*
 * Saves R3, R4, R5 and R14, reads the index word at 0x021A5CFC and tests the byte at 0x021A5EF5 +
 * index * 0xB0. When that byte is 1, 4 is subtracted from the index and the result is written
 * back, and the byte at 0x021A5EE8 + new index * 0xB0 is stored at R0 + 7; any other byte changes
 * nothing. Both paths end by popping the saved registers and branching to the popped R14. A
 * pending resume at 0x02087846 goes straight to that pop.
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
        public static void FUN_02087824(RecompContext ctx) {
            NoteEntry(0x02087824);
            var targetReturnPointer = ctx.R14 & ~1u;
            // Taking the resume skips the push as well, so the pop below relies on a frame that is
            // already on the stack.
            if (!HasPendingResume || !TakePendingResume(0x02087846)) {
                Scheduler.Cycles += FetchCycles(0x02087820, 10, true);
                NoteBlock(ctx, 0x02087824);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02087824);
                var tmp_02087824_1 = ctx.R13;
                var tmp_02087824_2 = (tmp_02087824_1 - 16u);
                // R3 goes at the lowest address and R14 at the old SP - 4, which matches the order
                // of the reads in the pop step.
                Write32((tmp_02087824_2 + 0x0u), ctx.R3);
                Write32((tmp_02087824_2 + 0x4u), ctx.R4);
                Write32((tmp_02087824_2 + 0x8u), ctx.R5);
                Write32((tmp_02087824_2 + 0xCu), ctx.R14);
                Scheduler.Cycles -= SequentialSaving(tmp_02087824_2, 4, true);
                ctx.R13 = (tmp_02087824_1 - 16u);
                Scheduler.Cycles += ReadWordCycles(0x02087848);
                ctx.R2 = 0x021A5C98u;
                ctx.R1 = 0xB0u;
                // The index word is at 0x021A5C98 + 0x64 = 0x021A5CFC, and R4 keeps it for the
                // update below.
                ctx.R4 = Loads.Word((ctx.R2 + 0x64u));
                Scheduler.Cycles += ReadWordCycles(0x0208784C);
                ctx.R3 = 0x021A5EF5u;
                ctx.R5 = ctx.R4;
                var tmp_02087824_3 = (ctx.R1 * ctx.R5);
                ctx.R5 = tmp_02087824_3;
                // Example: index 6 gives offset 0x420, so the byte is read from 0x021A6315.
                ctx.R3 = Read8((ctx.R3 + ctx.R5));
                var tmp_02087824_4 = ctx.R3;
                var tmp_02087824_5 = 1u;
                var tmp_02087824_6 = (tmp_02087824_4 - tmp_02087824_5) & 0xFFFFFFFFu;
                ctx.N = ((int)tmp_02087824_6 < 0);
                ctx.Z = (tmp_02087824_6 == 0);
                ctx.C = (tmp_02087824_4 >= tmp_02087824_5);
                ctx.V = ((int)((tmp_02087824_4 ^ tmp_02087824_5) & (tmp_02087824_4 ^ tmp_02087824_6)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02087846, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x02087820, 4, true) + FetchCycles(0x02087840, 3, true);
                    ctx.R3 = (ctx.R4 - 4u);
                    // The lowered index is stored back before it is used, so later reads of
                    // 0x021A5CFC see it; for example, 6 becomes 2.
                    Write32(ctx.R2 + 0x64u, ctx.R3);
                    var tmp_02087824_7 = ctx.R3;
                    var tmp_02087824_8 = 0u;
                    var tmp_02087824_9 = (tmp_02087824_7 + tmp_02087824_8);
                    ctx.C = (tmp_02087824_9 < tmp_02087824_7);
                    ctx.V = ((int)((tmp_02087824_7 ^ tmp_02087824_9) & (tmp_02087824_8 ^ tmp_02087824_9)) < 0);
                    ctx.R2 = tmp_02087824_9;
                    var tmp_02087824_10 = (ctx.R1 * ctx.R2);
                    ctx.R2 = tmp_02087824_10;
                    ctx.N = ((int)tmp_02087824_10 < 0);
                    ctx.Z = (tmp_02087824_10 == 0);
                    Scheduler.Cycles += ReadWordCycles(0x02087850);
                    ctx.R1 = 0x021A5EE8u;
                    // With index 2 the offset is 0x160 and the byte comes from 0x021A6048. Both
                    // tables use the same 0xB0 stride, and their bases are 0xD apart.
                    ctx.R1 = Read8((ctx.R1 + ctx.R2));
                    // Only the low 8 bits of R1 are stored at R0 + 7.
                    Write8(ctx.R0 + 0x7u, (byte)ctx.R1);
                }
            }
            for (;;) {
                Scheduler.Cycles += 1L + FetchCycles(0x02087840, 1, true);
                var tmp_02087824_11 = ctx.R13;
                var tmp_02087824_12 = tmp_02087824_11;
                // R3 to R5 come back from the frame pushed on entry, and the fourth word becomes
                // the branch target, not R14.
                ctx.R3 = Read32(tmp_02087824_12);
                ctx.R4 = Read32((tmp_02087824_12 + 0x4u));
                ctx.R5 = Read32((tmp_02087824_12 + 0x8u));
                var tmp_02087824_13 = Read32((tmp_02087824_12 + 0xCu));
                Scheduler.Cycles -= SequentialSaving(tmp_02087824_12, 4, false);
                ctx.R13 = (tmp_02087824_11 + 16u);
                Scheduler.Cycles += JumpCycles(tmp_02087824_13, ((tmp_02087824_13 & 0x1u) != 0));
                // A target equal to the caller's return address ends the method.
                if ((tmp_02087824_13 & ~1u) == targetReturnPointer) break;
                var __unbound_target = tmp_02087824_13 & ~1u;
                // A popped target equal to the pop step itself runs the pop again on the next
                // frame.
                if (__unbound_target == 0x02087846u) continue;
                // Other targets inside this routine have no entry point here and throw JumpError.
                if (__unbound_target >= 0x02087826u && __unbound_target < 0x02087854u) throw JumpError("FUN_02087824", 0x02087846u, tmp_02087824_13);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_02087824_13);
                TailJump(ctx, returnAddress, targetReturnPointer);
                break;
            }
            // The Thumb bit in CPSR follows bit 0 of R14, and the other bits are written back as
            // read.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
