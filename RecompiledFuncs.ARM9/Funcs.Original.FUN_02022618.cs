/*
 * Runs an endless loop over three addresses at offsets 4288, 4296 and 4320 from the base passed in
 * R0, and has no normal exit. Each pass calls FUN_02003460 on base + 4288, FUN_02003948 on base +
 * 4296 and FUN_02021C38 on base + 4320. A zero result runs FUN_02003984 on base + 4296 and
 * restarts from the top. A nonzero result goes to FUN_02021EF8 and FUN_02021C98, then
 * FUN_02003984, then back to the FUN_02003948 step. Cycle costs are added block by block and
 * events are serviced once Scheduler.Cycles reaches Scheduler.NextEvent; the routine leaves only
 * when a callee is unwinding and resuming at that call site fails.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// PC=0x02022618 (recompiled from FUN_02022618)
        /// </summary>
        public static void FUN_02022618(RecompContext ctx)
        {
            Recomp.NoteEntry(33695256u);
            // Each label is keyed by its address in this routine. When a pending resume matches
            // one, control jumps straight there, bypassing the register saves and the setup of R5,
            // R6, R7 and the stack slot, so those are used as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33695274u)) goto L0;
                if (Recomp.TakePendingResume(33695282u)) goto L1;
                if (Recomp.TakePendingResume(33695288u)) goto L2;
                if (Recomp.TakePendingResume(33695294u)) goto L3;
                if (Recomp.TakePendingResume(33695304u)) goto L4;
                if (Recomp.TakePendingResume(33695306u)) goto L5;
                if (Recomp.TakePendingResume(33695310u)) goto L6;
                if (Recomp.TakePendingResume(33695316u)) goto L7;
                if (Recomp.TakePendingResume(33695322u)) goto L8;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles((uint)33695232u, 4, true) + CPUTiming.FetchCycles((uint)33695264u, 5, true));
            Recomp.NoteBlock(ctx, 33695256u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33695256u);
            // Pushes R3–R7 and R14 as six words below R13, lowest register at the lowest address,
            // then lowers R13 by 24. The slot holding R3 at the new stack top is reused below as
            // scratch storage.
            var tmp_1 = ctx.R13;
            var tmp_2 = tmp_1 - 24u;
            Memory.Write32(tmp_2, ctx.R3);
            Memory.Write32(tmp_2 + 4u, ctx.R4);
            Memory.Write32(tmp_2 + 8u, ctx.R5);
            Memory.Write32(tmp_2 + 12u, ctx.R6);
            Memory.Write32(tmp_2 + 16u, ctx.R7);
            Memory.Write32(tmp_2 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2, 6, true);
            ctx.R13 = tmp_1 - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33695324u);
            // R5 keeps the incoming R0 base for the whole loop. R6 = 4296 and R7 = 4296 + 24 =
            // 4320 are the offsets for the second and third calls.
            ctx.R6 = 4296u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R6;
            ctx.R7 = ctx.R6;
            // The stack slot first gets 4296 and is then overwritten with 4296 - 8 = 4288. L0
            // reloads that 4288 on every pass, so it survives whatever the callees leave in R0.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 8u;
            ctx.R7 = ctx.R7 + 24u;
            Memory.Write32(ctx.R13, ctx.R0);
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695264u, 4, true);
            Recomp.NoteBlock(ctx, 33695274u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33695274u);
            // Rebuilds R0 = R5 + 4288 from the stack slot as the argument. The N, Z, C and V
            // updates mirror an ARM ADDS.
            ctx.R0 = Loads.Word(ctx.R13);
            var tmp_3 = ctx.R5;
            var tmp_4 = ctx.R0;
            var tmp_5 = tmp_3 + tmp_4;
            ctx.N = ((int)(tmp_5)) < 0;
            ctx.Z = tmp_5 == 0u;
            ctx.C = tmp_5 < tmp_3;
            ctx.V = (int)((tmp_3 ^ tmp_5) & (tmp_4 ^ tmp_5)) < 0;
            ctx.R0 = tmp_5;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33567840u, true);
            // R14 gets the return address plus 1, the low bit marking Thumb state. If the callee
            // is unwinding and resuming here fails, the routine returns at once.
            ctx.R14 = 33695283u;
            Recomp.PushActiveCall(33695282u);
            Funcs.FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695282u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695264u, 3, true);
            Recomp.NoteBlock(ctx, 33695282u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33695282u);
            // Argument R5 + 4296. The nonzero path loops back to L1, so this call repeats on every
            // pass.
            var tmp_6 = ctx.R5;
            var tmp_7 = ctx.R6;
            var tmp_8 = tmp_6 + tmp_7;
            ctx.N = ((int)(tmp_8)) < 0;
            ctx.Z = tmp_8 == 0u;
            ctx.C = tmp_8 < tmp_6;
            ctx.V = (int)((tmp_6 ^ tmp_8) & (tmp_7 ^ tmp_8)) < 0;
            ctx.R0 = tmp_8;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33569096u, true);
            ctx.R14 = 33695289u;
            Recomp.PushActiveCall(33695288u);
            Funcs.FUN_02003948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695288u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695264u, 3, true);
            // Argument R5 + 4320. The R0 result of this call decides the branch below.
            var tmp_9 = ctx.R5;
            var tmp_10 = ctx.R7;
            var tmp_11 = tmp_9 + tmp_10;
            ctx.N = ((int)(tmp_11)) < 0;
            ctx.Z = tmp_11 == 0u;
            ctx.C = tmp_11 < tmp_9;
            ctx.V = (int)((tmp_9 ^ tmp_11) & (tmp_10 ^ tmp_11)) < 0;
            ctx.R0 = tmp_11;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33692728u, true);
            ctx.R14 = 33695295u;
            Recomp.PushActiveCall(33695294u);
            Funcs.FUN_02021C38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695294u)) return;
        L3:
            Scheduler.Cycles += (CPUTiming.FetchCycles((uint)33695264u, 1, true) + CPUTiming.FetchCycles((uint)33695296u, 1, true));
            // Adding 0 copies the result into R4 and sets Z only when it is 0. A nonzero result
            // jumps to L5; zero falls through.
            var tmp_12 = ctx.R0;
            var tmp_13 = 0u;
            var tmp_14 = tmp_12 + tmp_13;
            ctx.N = ((int)(tmp_14)) < 0;
            ctx.Z = tmp_14 == 0u;
            ctx.C = tmp_14 < tmp_12;
            ctx.V = (int)((tmp_12 ^ tmp_14) & (tmp_13 ^ tmp_14)) < 0;
            ctx.R4 = tmp_14;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695306u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 3, true);
            // Zero path: FUN_02003984 on R5 + 4296. L4 then jumps to L0, repeating all three calls
            // from the top.
            var tmp_15 = ctx.R5;
            var tmp_16 = ctx.R6;
            var tmp_17 = tmp_15 + tmp_16;
            ctx.N = ((int)(tmp_17)) < 0;
            ctx.Z = tmp_17 == 0u;
            ctx.C = tmp_17 < tmp_15;
            ctx.V = (int)((tmp_15 ^ tmp_17) & (tmp_16 ^ tmp_17)) < 0;
            ctx.R0 = tmp_17;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33569156u, true);
            ctx.R14 = 33695305u;
            Recomp.PushActiveCall(33695304u);
            Funcs.FUN_02003984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695304u)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695274u, true);
            goto L0;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 2, true);
            // Nonzero path: R0 still holds the FUN_02021C38 result here, so FUN_02021EF8 receives
            // that same value.
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33693432u, true);
            ctx.R14 = 33695311u;
            Recomp.PushActiveCall(33695310u);
            Funcs.FUN_02021EF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695310u)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 3, true);
            // R0 is restored from R4, so FUN_02021C98 gets the FUN_02021C38 result whatever
            // FUN_02021EF8 left in R0.
            var tmp_18 = ctx.R4;
            var tmp_19 = 0u;
            var tmp_20 = tmp_18 + tmp_19;
            ctx.N = ((int)(tmp_20)) < 0;
            ctx.Z = tmp_20 == 0u;
            ctx.C = tmp_20 < tmp_18;
            ctx.V = (int)((tmp_18 ^ tmp_20) & (tmp_19 ^ tmp_20)) < 0;
            ctx.R0 = tmp_20;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33692824u, true);
            ctx.R14 = 33695317u;
            Recomp.PushActiveCall(33695316u);
            Funcs.FUN_02021C98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695316u)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 3, true);
            // FUN_02003984 again on R5 + 4296. L8 then jumps to L1, skipping the FUN_02003460 call
            // that only the zero path repeats.
            var tmp_21 = ctx.R5;
            var tmp_22 = ctx.R6;
            var tmp_23 = tmp_21 + tmp_22;
            ctx.N = ((int)(tmp_23)) < 0;
            ctx.Z = tmp_23 == 0u;
            ctx.C = tmp_23 < tmp_21;
            ctx.V = (int)((tmp_21 ^ tmp_23) & (tmp_22 ^ tmp_23)) < 0;
            ctx.R0 = tmp_23;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33569156u, true);
            ctx.R14 = 33695323u;
            Recomp.PushActiveCall(33695322u);
            Funcs.FUN_02003984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695322u)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695296u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695282u, true);
            goto L1;
        }

    }

}
