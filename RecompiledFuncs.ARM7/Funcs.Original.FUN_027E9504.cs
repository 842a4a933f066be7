/*
 * Runs a fixed chain of ten calls between a two-register push and pop. After saving R3 and R14, it
 * calls five routines in turn. It then loads two arguments through a pointer read from a literal
 * address, calls FUN_027E9934 with them, and calls four more routines. Each call site is a resume
 * point, so a pending resume on entry skips straight to the block after that call. The method ends
 * by popping R3 and R14 and returning through R14, with the same indirect-jump and CPSR handling
 * at the exit.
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
        public static void FUN_027E9504(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41850116u);
            // Bit 0 is cleared so that the final comparison with the popped target ignores the low
            // bit of either value.
            uint returnAddress = ctx.R14 & 4294967294u;
            int resumePoint = 0;
            // The tested addresses are the values placed in R14 before each call, in call order.
            // resumePoint n means the nth call has already been made, so blocks 1 through n are
            // skipped and execution continues with block n+1. If no address matches, the routine
            // starts from the prologue.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41850124u)) {
                    resumePoint = 1;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850128u)) {
                    resumePoint = 2;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850132u)) {
                    resumePoint = 3;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850136u)) {
                    resumePoint = 4;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850140u)) {
                    resumePoint = 5;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850164u)) {
                    resumePoint = 6;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850168u)) {
                    resumePoint = 7;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850172u)) {
                    resumePoint = 8;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850176u)) {
                    resumePoint = 9;
                } else if (LibRecomp.ARM7.Recomp.TakePendingResume(41850180u)) {
                    resumePoint = 10;
                }
            }

            if (resumePoint < 1) {
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850116u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850116u);
                }
                // R3 goes to the lower word and R14 to the word above it. The epilogue pops them
                // from the same offsets, so both sides must change together.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 8u;
                NTRModern.ARM7.Memory.Write32(pushBase, ctx.R3);
                NTRModern.ARM7.Memory.Write32(pushBase + 4u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushBase, 2);
                ctx.R13 = stackPointer - 8u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850124u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850124u);
                Funcs.FUN_027EB728(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // While unwinding, if this call site cannot take over, the method returns at once,
                // leaving the pushed words in place and R13 lowered by eight.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850124u)) {
                    return;
                }
            }

            // Blocks 2 through 5 differ only in callee and return address. Each adds 4 and then 22
            // cycles before its call and passes R0 and R1 on as the previous callee left them.
            if (resumePoint < 2) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850128u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850128u);
                Funcs.FUN_027EA898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850128u)) {
                    return;
                }
            }

            if (resumePoint < 3) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850132u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850132u);
                Funcs.FUN_027EB298(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850132u)) {
                    return;
                }
            }

            if (resumePoint < 4) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850136u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850136u);
                Funcs.FUN_027E989C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850136u)) {
                    return;
                }
            }

            if (resumePoint < 5) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850140u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850140u);
                Funcs.FUN_027E971C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850140u)) {
                    return;
                }
            }

            // The word at literal address 41850188 is itself a pointer, called base here. Both
            // arguments for FUN_027E9934 are read relative to base.
            if (resumePoint < 6) {
                NTRModern.ARM7.Scheduler.Cycles += 32L;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41850188u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // R1 must be formed from base before the next line overwrites R0. Swapping them
                // would index from the loaded word instead of base. The halfword is read at base +
                // 768 + 32 = base + 800, two bytes past the word at base + 796 that becomes R0.
                ctx.R1 = ctx.R0 + 768u;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 796u);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 32u);
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850164u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850164u);
                Funcs.FUN_027E9934(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850164u)) {
                    return;
                }
            }

            // Blocks 7 through 10 again add 4 plus 22 cycles each. FUN_027ED1E8 receives R0 and R1
            // as FUN_027E9934 left them, not the values loaded above.
            if (resumePoint < 7) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850168u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850168u);
                Funcs.FUN_027ED1E8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850168u)) {
                    return;
                }
            }

            if (resumePoint < 8) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850172u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850172u);
                Funcs.FUN_027EEB6C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850172u)) {
                    return;
                }
            }

            if (resumePoint < 9) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850176u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850176u);
                Funcs.FUN_027ECF78(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850176u)) {
                    return;
                }
            }

            if (resumePoint < 10) {
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850180u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850180u);
                Funcs.FUN_027EA364(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850180u)) {
                    return;
                }
            }

            // Resuming after the last call lands here directly. The pop reads R3 and R14 from the
            // offsets the prologue wrote and raises R13 by eight.
            NTRModern.ARM7.Scheduler.Cycles += 10L;
            uint popBase = ctx.R13;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(popBase);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(popBase + 4u);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popBase, 2);
            ctx.R13 = popBase + 8u;
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped address matching the entry return address (bit 0 ignored) skips to the CPSR
            // update. Any other value goes through IndirectJump and TailJump.
            if ((target & 4294967294u) != returnAddress) {
                // Unsigned wraparound makes this one test cover both bounds of 41850118 through
                // 41850187. For example, 41850150 - 41850118 = 32 is below 70 and throws, while
                // 41850116 wraps to a huge value and does not.
                if ((target & 4294967294u) - 41850118u < 70u) {
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E9504", 41850184u, target);
                }
                uint link = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link, returnAddress);
            }
            // Bit 5 of CPSR, the ARM Thumb state flag, is cleared and then set from bit 0 of the
            // popped R14.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
