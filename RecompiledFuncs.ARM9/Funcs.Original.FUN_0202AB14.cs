/*
 * Keeps the entry R0 in R4 and calls FUN_02029EF0. It then calls FUN_0205799C with R0 set back to
 * that entry value, and finally returns that same value in R0. R4 and the link register sit in an
 * 8-byte frame, so R4 can carry the value across both calls and be restored on exit. Re-entry
 * points follow each call, letting a pending resume pick up the sequence after either one.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AB14(RecompContext ctx)
        {
            Recomp.NoteEntry(33_729_300);
            var __retThumb = ctx.R14 & 0xFFFFFFFEu; // Return address with bit 0 cleared
            

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33_729_308)) goto label_0202ab34;
                if (Recomp.TakePendingResume(33_729_314)) goto label_0202ab48;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_280, 4, true);

            Recomp.NoteBlock(ctx, 33_729_300);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33_729_300);
            }

            uint __rSp_orig_FUN_0202AB14 = ctx.R13;
            ctx.R13 = __rSp_orig_FUN_0202AB14 - 8;
            {
                uint __addr = ctx.R13;
                Memory.Write32(__addr, (uint)(ctx.R4));
                Memory.Write32(__addr + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            }
            {
                // ADD: R0 + 0  (flags and result)
                uint __rd = ctx.R0;
                uint __op = (uint)(0);
                uint __r = __rd + __op;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __rd;
                ctx.V = (int)(((__rd ^ __r) & (__op ^ __r))) < 0;
                // R4 takes R0 unchanged. The flags come from it, with C and V always false because
                // zero is added.
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33_726_192, true);
            // The link is the resume address plus one. An unwinding call that cannot resume here
            // exits with the frame still pushed.
            ctx.R14 = 33_729_309u; Recomp.PushActiveCall(33_729_308); Funcs.FUN_02029EF0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_308)) return;
        label_0202ab34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33_729_280, 2, true) + CPUTiming.FetchCycles(33_729_312, 1, true);
            {
                // ADD: R4 + 0
                uint __rd = (uint)(ctx.R4);
                uint __op = (uint)(0);
                uint __r = __rd + __op;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __rd;
                ctx.V = (int)(((uint)(__rd ^ __r) & (__op ^ __r))) < 0;
                // FUN_0205799C receives the entry R0 again, not what FUN_02029EF0 returned. R1 to
                // R3 hold whatever the first call left.
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33_913_244, true);
            ctx.R14 = 33_729_315u; Recomp.PushActiveCall(33_729_314); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33_729_314)) return;
        label_0202ab48:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33_729_312, 2, true);
            {
                // ADD: R4 + 0
                uint __rd = (uint)(ctx.R4);
                uint __op = (uint)(0);
                uint __r = __rd + __op;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __rd;
                ctx.V = (int)(((uint)(__rd ^ __r) & (__op ^ __r))) < 0;
                // R0 is reset to the entry value as the result, discarding what FUN_0205799C
                // returned in R0.
                ctx.R0 = __r;
            }
            uint __t;
            {
                uint __addr = ctx.R13;
                ctx.R4 = Memory.Read32(__addr);
                __t = Memory.Read32(__addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
                ctx.R13 = __addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1u) != 0);
                // A popped link equal to the entry link is the ordinary return.
                if ((__t & 0xFFFFFFFEu) != __retThumb)
                {
                    // `TailJump` semantics for call + return fused form:
                    // 1) Recompile known jump-table target fully (avoid dispatcher overhead).
                    // 2) If no table mapping, known local return targets.
                    if ((__t & 0xFFFFFFFEu) - 33_729_302u < 16u) throw Recomp.JumpError("FUN_0202AB14", 33_729_316, __t);

                    // 3) Otherwise, tail-call.
                    uint __retS0 = ctx.R14;
                    // Targets from 33_729_302 to 33_729_317 threw above; for example, 33_729_308
                    // gives 6 < 16. Any other target is dispatched indirectly and finished by
                    // TailJump.
                    Recomp.IndirectJump(ctx, __t);
                    Recomp.TailJump(ctx, __retS0, __retThumb);
                }
            }
            // POP:MSR {r14}
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__t & 1u) << 5), 255);
            // CPSR bit 5 has been set from bit 0 of the popped value.
            return;
        }
    }
}
