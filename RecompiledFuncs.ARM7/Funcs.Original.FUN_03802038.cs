/*
 * Dispatches on the value in R0 after saving R4 and the return address, keeping that value in R4
 * for the shared exit FUN_03802068. A value of 1 calls FUN_03801EE4 with 16, and 3 calls
 * FUN_03801EC8 with 48. A value of 2 calls FUN_03801EE4 with 32 and then FUN_03801EC8 with 16. Any
 * other value goes through FUN_03802064, which calls FUN_037F8400 with R0 unchanged. Every path
 * ends in FUN_03802068, which pops the two words pushed here.
 */
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Entry points: 03802038
        public static void FUN_03802038(RecompContext ctx) {
            Recomp.NoteEntry(0x03802038);
            uint originalReturnAddress = ctx.R14 & ~(uint)1;
            uint __retTarget;
            // On a pending resume, execution jumps to the label matching the recorded return
            // address. This skips the push and the dispatch, so neither the frame nor R4 is set up
            // again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0380204A)) { goto L_4a; }
                if (Recomp.TakePendingResume(0x03802050)) { goto L_50; }
                if (Recomp.TakePendingResume(0x03802052)) { goto L_52; }
                if (Recomp.TakePendingResume(0x03802054)) { goto L_54; }
                if (Recomp.TakePendingResume(0x03802058)) { goto L_58; }
                if (Recomp.TakePendingResume(0x0380205A)) { goto L_5a; }
                if (Recomp.TakePendingResume(0x03802060)) { goto L_60; }
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x03802038);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802038); }
            // Pushes R4 and then R14 as a two-word frame, and FUN_03802068 later pops them in the
            // same order.
            uint pushBase = ctx.R13 - 8u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushBase, 2);
            ctx.R13 = pushBase;
            ctx.R4 = ctx.R0;
            ctx.Z = ctx.R4 == 1u;
            ctx.C = ctx.R4 >= 1u;
            // Signed overflow of R4 - 1, taken from the sign bit of (a ^ b) & (a ^ result).
            ctx.V = (int)((ctx.R4 ^ 1u) & (ctx.R4 ^ (ctx.R4 - 1u))) < 0;
            // R4 == 1 adds only the cycle cost and then falls straight through to L_4a.
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
            } else {
                Scheduler.Cycles += 4L;
                ctx.Z = ctx.R4 == 2u;
                ctx.C = ctx.R4 >= 2u;
                ctx.V = (int)((ctx.R4 ^ 2u) & (ctx.R4 ^ (ctx.R4 - 2u))) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 4L;
                    goto L_5a;
                }
                Scheduler.Cycles += 4L;
                ctx.N = (int)(ctx.R4 - 3u) < 0;
                ctx.Z = ctx.R4 == 3u;
                ctx.C = ctx.R4 >= 3u;
                ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ (ctx.R4 - 3u))) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 4L;
                    goto L_52;
                }
                // No case matched: for example, R0 = 5 arrives here with R0 still 5, and that is
                // the argument FUN_037F8400 receives through FUN_03802064.
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                __retTarget = ctx.R14;
                Funcs.FUN_03802064(ctx);
                Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
                return;
            }
L_4a:
            Scheduler.Cycles += 6L;
            ctx.R0 = 16u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 4L;
            // The return address has bit 0 set to mark a Thumb return, while the active-call
            // record and the resume label use the even address.
            ctx.R14 = 0x3802051;
            Recomp.PushActiveCall(0x3802050);
            Funcs.FUN_03801EE4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this return point, the function
            // leaves without running the rest of the path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03802050)) { return; }
L_50:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            __retTarget = ctx.R14;
            Funcs.FUN_03802068(ctx);
            Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            return;
L_52:
            Scheduler.Cycles += 2L;
            ctx.R0 = 48u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
L_54:
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x03802054);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802054); }
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3802059;
            Recomp.PushActiveCall(0x3802058);
            Funcs.FUN_03801EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03802058)) { return; }
L_58:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            __retTarget = ctx.R14;
            Funcs.FUN_03802068(ctx);
            Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            return;
L_5a:
            Scheduler.Cycles += 6L;
            ctx.R0 = 32u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3802061;
            Recomp.PushActiveCall(0x3802060);
            Funcs.FUN_03801EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03802060)) { return; }
// Case 2 continues with a second call, reusing the FUN_03801EC8 path at L_54 with R0 = 16.
L_60:
            Scheduler.Cycles += 4L;
            ctx.R0 = 16u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 4L;
            goto L_54;
        }
    }
}
