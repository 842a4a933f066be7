/*
 * Keeps its R0 argument in R4, calls FUN_0202C4E8 with the registers as received, and returns the
 * original R0 value rather than anything the callee left in R0. R4 and the link register are
 * pushed on the guest stack for the call and popped afterwards. A pending resume at 0x0206C0E0
 * skips the call and runs only the epilogue.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206C0D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206C0D8);
            // The Thumb bit is masked off so the value can be compared with the popped return
            // address.
            var returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206C0E0))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C0C0, 4, true);
                Recomp.NoteBlock(ctx, 0x0206C0D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206C0D8);
                }
                {
                    var t0 = ctx.R13;
                    var t1 = t0 - 8;
                    Memory.Write32(t1, ctx.R4);
                    Memory.Write32(t1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
                    ctx.R13 = t0 - 8;
                }
                {
                    // Adding zero acts as a flag-setting move: R4 receives the argument, and N and
                    // Z reflect it.
                    var t2 = ctx.R0;
                    var t3 = 0u;
                    var t4 = t2 + t3;
                    ctx.N = (int)t4 < 0;
                    ctx.Z = t4 == 0u;
                    ctx.C = t4 < t2;
                    ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
                    ctx.R4 = t4;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8, true);
                // The odd return address marks the caller as Thumb code for when FUN_0202C4E8
                // returns.
                ctx.R14 = 0x0206C0E1;
                Recomp.PushActiveCall(0x0206C0E0);
                Funcs.FUN_0202C4E8(ctx);
                Recomp.PopActiveCall();
                // If unwinding has not reached this frame, the epilogue is skipped and the pushed
                // registers stay on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C0E0))
                {
                    return;
                }
            }
            // Charges the post-call instructions plus one extra cycle.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C0E0, 2, true);
            var t5 = ctx.R4;
            var t6 = 0u;
            var t7 = t5 + t6;
            ctx.N = (int)t7 < 0;
            ctx.Z = t7 == 0u;
            ctx.C = t7 < t5;
            ctx.V = (int)((t5 ^ t7) & (t6 ^ t7)) < 0;
            // R0 again holds the original argument, so the callee's result is discarded.
            ctx.R0 = t7;
            var t8 = ctx.R13;
            var t9 = t8;
            ctx.R4 = Memory.Read32(t9);
            var t10 = Memory.Read32(t9 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t9, 2, false);
            ctx.R13 = t8 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(t10, (t10 & 1) != 0);
            // A popped address different from the entry LR is treated as a jump rather than a
            // normal return.
            if ((t10 & ~1u) != returnAddress)
            {
                // Unsigned wrap limits the match to 0x0206C0DA through 0x0206C0E3; landing inside
                // this function raises an error.
                if ((t10 & ~1u) - 0x0206C0DA < 0xA)
                {
                    throw Recomp.JumpError("FUN_0206C0D8", 0x0206C0E2, t10);
                }
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, t10);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // The Thumb bit is restored from the return address so execution continues in the
            // caller's instruction set.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((t10 & 0x1) << 5), 0xFF);
        }
    }
}
