/*
 * Runs four calls in a fixed order inside an 8-byte frame holding R3 and the link register. The
 * order is FUN_02002870, FUN_02002880, FUN_020025A4 with R0 = 3, then FUN_020026A0 with R0 = 16.
 * The first call gets the entry registers, and FUN_02002880 sees whatever FUN_02002870 left
 * behind. Each call has a re-entry point right after it, so a pending resume continues with the
 * next call. R3 is restored from the frame before returning.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AAFC(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_276);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            

            // There are four resume points, one after each call; a match skips the prologue and
            // all earlier calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33_729_282)) goto label_0202ab02;
                if (Recomp.TakePendingResume(33_729_286)) goto label_0202ab06;
                if (Recomp.TakePendingResume(33_729_292)) goto label_0202ab0c;
                if (Recomp.TakePendingResume(33_729_298)) goto label_0202ab10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_248, 2, true) + CPUTiming.FetchCycles(33_729_280, 1, true);

            Recomp.NoteBlock(ctx, 33_729_276);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33_729_276);
            }

            uint __rSp_orig_FUN_0202AAFC = ctx.R13;
            ctx.R13 = __rSp_orig_FUN_0202AAFC - 8;
            {
                uint __addr = ctx.R13;
                Memory.Write32(__addr, (uint)(ctx.R3));
                Memory.Write32(__addr + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33_564_784, true);
            // Each call sets the link to its resume address plus one. An unwinding call that
            // cannot resume here returns without popping the frame.
            ctx.R14 = 33_729_283u; Recomp.PushActiveCall(33_729_282); Funcs.FUN_02002870(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_282)) return;
        label_0202ab02:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_280, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_564_800, true);
            ctx.R14 = 33_729_287u; Recomp.PushActiveCall(33_729_286); Funcs.FUN_02002880(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_286)) return;
        label_0202ab06:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_280, 3, true);
            // Sets R0 = 3, with N and Z derived from it and both false.
            ctx.R0 = (uint)(3);
            ctx.N = ((int)(ctx.R0 + 0) < 0);
            ctx.Z = ((ctx.R0 + 0) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_564_068, true);
            ctx.R14 = 33_729_293u; Recomp.PushActiveCall(33_729_292); Funcs.FUN_020025A4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_292)) return;
        label_0202ab0c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_280, 3, true);
            // Sets R0 = 16 for the last call; N and Z are again both false.
            ctx.R0 = (uint)(16);
            ctx.N = ((int)(ctx.R0 + 0) < 0);
            ctx.Z = ((ctx.R0 + 0) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_564_320, true);
            ctx.R14 = 33_729_299u; Recomp.PushActiveCall(33_729_298); Funcs.FUN_020026A0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_298)) return;
        label_0202ab10:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_280, 1, true);
            uint __t;
            {
                uint __addr = ctx.R13;
                // R3 is reloaded from the slot it was saved to on entry.
                ctx.R3 = Memory.Read32(__addr);
                __t = Memory.Read32(__addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_278u < 22u) throw Recomp.JumpError("FUN_0202AAFC", 33_729_298, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_278 to 33_729_299 threw above; other mismatching targets
                    // are jumped to indirectly, then TailJump finishes.
                    Recomp.IndirectJump(ctx, __t);
                    Recomp.TailJump(ctx, __retS0, __retThumb);
                }
            }
            // POP:MSR {r14}
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t & 1u) << 5), 255);
            // CPSR bit 5 follows bit 0 of the popped value.
            return;
        }
    }
}
