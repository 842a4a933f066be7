/*
 * Pushes R3 and R14 and reads the word at the same fixed address that FUN_020BDA08 reads. When
 * that word is nonzero, it calls FUN_020BD014 with the word in R0 and the incoming R0 in R1; a
 * zero word skips the call. Both paths meet at 0x20BDA4C, which is the call's return point, the
 * resume point and the start of the epilogue that pops R3 and the return address. A pending resume
 * at that address skips the push and the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>Ghidra FUN_020BDA3C (entry 0x020BDA3C).</summary>
        public static void FUN_020BDA3C(RecompContext ctx) {
            Recomp.NoteEntry(0x20BDA3Cu);
            // The Thumb bit is cleared so the popped target is compared by address only.
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20BDA4Cu)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA20u, 2, true) + CPUTiming.FetchCycles(0x20BDA40u, 4, true);
                Recomp.NoteBlock(ctx, 0x20BDA3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020bda3cu);
                uint r13 = ctx.R13;
                uint address = r13 - 8u;
                Memory.Write32(address, ctx.R3);
                Memory.Write32(address + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
                ctx.R13 = r13 - 8u;
                // The incoming argument moves to R1 because R0 is about to hold the loaded word,
                // which is both tested and passed on.
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20BDA50u);
                ctx.R0 = 35298056u;
                ctx.R0 = Loads.Word(ctx.R0);
                uint value = ctx.R0;
                // This is a compare with zero: C is always set and V always clear, so only Z is
                // used.
                uint resultWord = value - 0u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.C = value >= 0u;
                ctx.V = (int)((value ^ 0u) & (value ^ resultWord)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bda4cu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA40u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bd014u, true);
                    // 0x20BDA4D is the Thumb form of the resume address 0x20BDA4C pushed as the
                    // active call.
                    ctx.R14 = 0x20BDA4Du;
                    Recomp.PushActiveCall(0x20BDA4Cu);
                    Funcs.FUN_020BD014(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA4Cu))
                        return;
                }
            }
            uint branchTarget;
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20BDA40u, 1, true);
                uint r13 = ctx.R13;
                ctx.R3 = Memory.Read32(r13);
                // R3 is restored and the saved R14 becomes the branch target, which brings SP back
                // to its entry value.
                branchTarget = Memory.Read32(r13 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, false);
                ctx.R13 = r13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0);
                if ((branchTarget & ~1u) != returnAddress) {
                    // Returning to 0x020BDA4C runs the two-word pop again from the current SP.
                    if ((branchTarget & ~1u) == 0x020BDA4Cu) {
                        continue;
                    }
                    // Unsigned wraparound makes this one test cover 0x020BDA3E up to 0x020BDA53.
                    // For example, 0x020BDA40 gives 2 and throws, while 0x020BDA00 wraps to a huge
                    // value and is passed to IndirectJump.
                    if ((branchTarget & ~1u) - 0x020bda3eu < 22u) {
                        throw Recomp.JumpError("FUN_020BDA3C", 0x020BDA4Cu, branchTarget);
                    }
                    uint tailReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, tailReturnAddress, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((branchTarget & 1u) << 5), 0xFF);
        }
    }
}
