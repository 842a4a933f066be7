/*
 * Reads the byte at 0x021A5EF5 + R0 * 0xB0 and, when that byte is 1 or 2, subtracts 4 from R0 and
 * sets the flags; any other byte leaves R0 as it was. Control then leaves through the address in
 * R14. A pending resume at 0x0208781A or 0x0208781C skips the lookup and starts at that step
 * instead.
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
        public static void FUN_02087808(RecompContext ctx) {
            NoteEntry(0x02087808);
            // R14 with bit 0 cleared is the address the caller expects back, and a branch to it
            // ends this method normally.
            var targetReturnPointer = ctx.R14 & ~1u;
            var resumeAddress = 0u;
            if (HasPendingResume) {
                // When the resume is taken here, the entry block is skipped and the loop below
                // starts at the matching step.
                if (TakePendingResume(0x0208781A)) resumeAddress = 0x0208781Au;
                else if (TakePendingResume(0x0208781C)) resumeAddress = 0x0208781Cu;
            }

            if (resumeAddress == 0u) {
                Scheduler.Cycles += FetchCycles(0x02087800, 7, true);
                NoteBlock(ctx, 0x02087808);
                // Scheduler events that are due run before this block's instructions, once the
                // cycle count has reached the next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02087808);
                ctx.R1 = 0xB0u;
                ctx.R2 = ctx.R0;
                var tmp_02087808_1 = (ctx.R1 * ctx.R2);
                ctx.R2 = tmp_02087808_1;
                Scheduler.Cycles += ReadWordCycles(0x02087820);
                ctx.R1 = 0x021A5EF5u;
                // Example: R0 = 5 gives R2 = 0x370, so the byte is read from 0x021A6265.
                ctx.R1 = Read8((ctx.R1 + ctx.R2));
                var tmp_02087808_2 = (ctx.R1 - 1u);
                ctx.Z = tmp_02087808_2 == 0;
                // A byte of 1 goes straight to the subtraction; any other value is compared with 2
                // below.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0208781A, true);
                    resumeAddress = 0x0208781Au;
                } else {
                    Scheduler.Cycles += FetchCycles(0x02087800, 2, true);
                    var tmp_02087808_3 = ctx.R1;
                    var tmp_02087808_4 = 2u;
                    var tmp_02087808_5 = (tmp_02087808_3 - tmp_02087808_4) & 0xFFFFFFFFu;
                    ctx.N = ((int)tmp_02087808_5 < 0);
                    ctx.Z = (tmp_02087808_5 == 0);
                    ctx.C = (tmp_02087808_3 >= tmp_02087808_4);
                    ctx.V = ((int)((tmp_02087808_3 ^ tmp_02087808_4) & (tmp_02087808_3 ^ tmp_02087808_5)) < 0);
                    // Only a byte equal to 2 falls through to the subtraction; any other value
                    // skips to the return step.
                    if (!ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x0208781C, true);
                        resumeAddress = 0x0208781Cu;
                    } else {
                        resumeAddress = 0x0208781Au;
                    }
                }
            }

            for (;;) {
                if (resumeAddress == 0x0208781Au) {
                    Scheduler.Cycles += FetchCycles(0x02087800, 1, true);
                    var tmp_02087808_6 = ctx.R0;
                    var tmp_02087808_7 = 4u;
                    // Example: R0 = 5 becomes 1; R0 = 3 wraps to 0xFFFFFFFF with N set and C
                    // clear.
                    var tmp_02087808_8 = (tmp_02087808_6 - tmp_02087808_7) & 0xFFFFFFFFu;
                    ctx.N = ((int)tmp_02087808_8 < 0);
                    ctx.Z = (tmp_02087808_8 == 0);
                    ctx.C = (tmp_02087808_6 >= tmp_02087808_7);
                    ctx.V = ((int)((tmp_02087808_6 ^ tmp_02087808_7) & (tmp_02087808_6 ^ tmp_02087808_8)) < 0);
                    ctx.R0 = tmp_02087808_8;
                }
                var tmp_02087808_9 = 0u;
                var __unbound_target = 0x0208781Cu;
                // This loop repeats only while R14 points at the return step itself, and each pass
                // runs that branch again.
                while (__unbound_target == 0x0208781Cu) {
                    Scheduler.Cycles += FetchCycles(0x02087800, 1, true);
                    tmp_02087808_9 = ctx.R14;
                    Scheduler.Cycles += JumpCycles(tmp_02087808_9, ((tmp_02087808_9 & 0x1u) != 0));
                    __unbound_target = tmp_02087808_9 & ~1u;
                    if (__unbound_target == targetReturnPointer) break;
                }
                if (__unbound_target == targetReturnPointer) break;
                // A return into the subtraction step re-enters the outer loop at that step.
                if (__unbound_target == 0x0208781Au) { resumeAddress = 0x0208781Au; continue; }
                // Any other address inside this routine has no entry point here and raises
                // JumpError.
                if (__unbound_target >= 0x0208780Au && __unbound_target < 0x02087824u) throw JumpError("FUN_02087808", 0x0208781Cu, tmp_02087808_9);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_02087808_9);
                TailJump(ctx, returnAddress, targetReturnPointer);
                break;
            }
            // CPSR bit 5, the Thumb state bit, takes bit 0 of R14, so the state matches the one
            // that the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
