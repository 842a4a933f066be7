/*
 * Saves R3 and the return address. When the incoming R0 is nonzero it calls FUN_03801EC8 with R0 =
 * 1, and when R0 is zero it calls FUN_03801EE4 with R0 = 1. Both paths meet at L_8c, which pops
 * the frame and returns. The labels after each call double as resume points, and a popped return
 * address that lands on L_86 or L_8c re-enters the function there.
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
        // Entry points: 03802078
        public static void FUN_03802078(RecompContext ctx) {
            Recomp.NoteEntry(0x03802078);
            uint originalReturnAddress = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03802084)) { goto L_84; }
                if (Recomp.TakePendingResume(0x03802086)) { goto L_86; }
                if (Recomp.TakePendingResume(0x0380208C)) { goto L_8c; }
            }
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x03802078);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802078); }
            uint pushBase = ctx.R13 - 8u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushBase, 2);
            ctx.R13 = pushBase;
            // Comparing R0 with 0 always sets C and clears V, because an unsigned subtraction of
            // zero never borrows and cannot overflow.
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += 4L;
                goto L_86;
            }
            Scheduler.Cycles += 6L;
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3802085;
            Recomp.PushActiveCall(0x3802084);
            Funcs.FUN_03801EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03802084)) { return; }
// The nonzero path skips the FUN_03801EE4 call and goes straight to the exit.
L_84:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L_8c;
L_86:
            Scheduler.Cycles += 6L;
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x380208D;
            Recomp.PushActiveCall(0x380208C);
            Funcs.FUN_03801EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380208C)) { return; }
L_8c:
            Scheduler.Cycles += 10L;
            // The first pop discards the saved R3 slot and the second loads the return address
            // into R3, so R3 does not keep its entry value.
            ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~(uint)1) != originalReturnAddress) {
                if ((ctx.R3 & ~(uint)1) == 0x03802086) { goto L_86; }
                if ((ctx.R3 & ~(uint)1) == 0x0380208C) { goto L_8c; }
                if ((ctx.R3 & ~(uint)1) >= 0x0380207A && (ctx.R3 & ~(uint)1) < 0x03802092) {
                     throw Recomp.JumpError("FUN_03802078", 0x03802090, ctx.R3);
                }
                uint __retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            }
            // The Thumb bit comes from bit 0 of the popped address in R3.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R3 & 1) << 5), 0xFF);
        }
    }
}
