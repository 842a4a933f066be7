/*
 * Follows the same pattern as FUN_020BDA3C but calls FUN_020BD044. It pushes R3 and R14, loads the
 * word at the shared fixed address, and calls only when that word is nonzero, passing the word in
 * R0 and the incoming R0 in R1. The call returns to 0x20BDA64, where the epilogue pops R3 and the
 * return address; a pending resume at that address enters the epilogue directly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>Ghidra FUN_020BDA54 (entry 0x020BDA54).</summary>
        public static void FUN_020BDA54(RecompContext ctx) {
            Recomp.NoteEntry(0x20BDA54u);
            // The Thumb bit is dropped so the comparison with the popped target uses the plain
            // address.
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20BDA64u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA40u, 6, true);
                Recomp.NoteBlock(ctx, 0x20BDA54u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020bda54u);
                uint r13 = ctx.R13;
                uint address = r13 - 8u;
                Memory.Write32(address, ctx.R3);
                Memory.Write32(address + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
                ctx.R13 = r13 - 8u;
                // R1 takes the incoming argument so that R0 can hold the fixed-address word for
                // the zero test and for the callee.
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20BDA68u);
                ctx.R0 = 35298056u;
                ctx.R0 = Loads.Word(ctx.R0);
                uint value = ctx.R0;
                // This is a compare with zero, with C always set and V always clear; Z alone
                // chooses whether the call happens.
                uint resultWord = value - 0u;
                ctx.N = (int)resultWord < 0;
                ctx.Z = resultWord == 0;
                ctx.C = value >= 0u;
                ctx.V = (int)((value ^ 0u) & (value ^ resultWord)) < 0;
                if (ctx.Z) {
                    // For a zero word only the branch cycles are charged, and control falls
                    // through to the epilogue without calling.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bda64u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20BDA60u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20bd044u, true);
                    // The odd return value marks a Thumb return to 0x20BDA64, matching the
                    // active-call and resume address.
                    ctx.R14 = 0x20BDA65u;
                    Recomp.PushActiveCall(0x20BDA64u);
                    Funcs.FUN_020BD044(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20BDA64u))
                        return;
                }
            }
            uint branchTarget;
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20BDA60u, 1, true);
                uint r13 = ctx.R13;
                ctx.R3 = Memory.Read32(r13);
                branchTarget = Memory.Read32(r13 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, false);
                // SP goes back up by 8, to its entry value, and the saved R14 becomes the branch
                // target.
                ctx.R13 = r13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0);
                if ((branchTarget & ~1u) != returnAddress) {
                    // A target equal to the epilogue start runs the pop again.
                    if ((branchTarget & ~1u) == 0x020BDA64u) {
                        continue;
                    }
                    // This covers 0x020BDA56 up to 0x020BDA6B. For example, 0x020BDA6A minus
                    // 0x020BDA56 is 20, which is below 22, so it throws.
                    if ((branchTarget & ~1u) - 0x020bda56u < 22u) {
                        throw Recomp.JumpError("FUN_020BDA54", 0x020BDA64u, branchTarget);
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
