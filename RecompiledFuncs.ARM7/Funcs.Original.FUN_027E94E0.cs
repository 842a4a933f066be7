/*
 * Saves R3 and R14 on the emulated stack, calls FUN_038050B8, stores the halfwords 42 and 4 at R0
 * and R0+2, calls FUN_0380506C, then restores both registers and returns through the popped R14.
 * Each call site is a resume point. A pending resume taken on entry skips every block up to and
 * including that call. An unwind that cannot resume at a call site leaves the method at once.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;

public static partial class Funcs
{
    public static partial class Original {
        public static void FUN_027E94E0(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41850080u);
            // Bit 0 is cleared so that the final comparison with the popped target ignores the low
            // bit of either value.
            uint returnAddress = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // Only the first matching call-site address is taken. When neither matches,
            // resumePoint stays 0 and the routine runs from its start.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41850088u)) {
                    resumePoint = 1;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850108u)) {
                    resumePoint = 2;
                }
            }

            if (resumePoint < 1) {
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850080u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850080u);
                }
                // R3 goes to the lower word and R14 to the word above it. The epilogue reads them
                // back at the same offsets, so the two layouts must stay in step.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 8u;
                NTRModern.ARM7.Memory.Write32(pushBase, ctx.R3);
                NTRModern.ARM7.Memory.Write32(pushBase + 4u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushBase, 2);
                ctx.R13 = stackPointer - 8u;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 41850088u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850088u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // While unwinding, if this call site cannot take over, the method returns at once
                // and the two pushed words stay on the stack with R13 still lowered.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850088u)) {
                    return;
                }
            }

            // Resuming at point 1 enters here without re-running the push. The epilogue therefore
            // pops the words saved by the earlier run.
            if (resumePoint < 2) {
                NTRModern.ARM7.Scheduler.Cycles += 48L;
                // The constants pass through R1, so FUN_0380506C starts with R1 equal to 4 and R0
                // as FUN_038050B8 left it.
                ctx.R1 = 42u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 4u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 41850108u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850108u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850108u)) {
                    return;
                }
            }

            NTRModern.ARM7.Scheduler.Cycles += 10L;
            uint popBase = ctx.R13;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(popBase);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(popBase + 4u);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popBase, 2);
            ctx.R13 = popBase + 8u;
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped address equal to the entry return address (ignoring bit 0) falls straight
            // through to the CPSR update. Any other value is handled as an indirect jump.
            if ((target & 4294967294u) != returnAddress) {
                // Unsigned wraparound lets one test cover both bounds of 41850082 through
                // 41850115. For example, 41850100 - 41850082 = 18 throws, while 41850080 wraps to
                // a huge value and does not.
                if ((target & 4294967294u) - 41850082u < 34u) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E94E0", 41850112u, target);
                }
                uint link = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link, returnAddress);
            }
            // Clearing CPSR bit 5 and ORing in bit 0 of R14 shifted left by five copies the popped
            // address's low bit into bit 5, which is the Thumb state flag in the ARM CPSR. An R14
            // ending in 1 sets it.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
