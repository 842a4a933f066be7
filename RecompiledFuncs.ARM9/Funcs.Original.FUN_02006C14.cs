/*
 * Calls FUN_02006BB0 over and over on the string whose base came in R0. The loop stops when a
 * result is negative or when the byte at the returned index is 47 or 92, and that result is
 * returned in R0. R4 holds the base across the calls, and R4 and the return address are saved on
 * the guest stack meanwhile. Before the loop repeats, R1 is set to the previous result, so every
 * call after the first sees R1 holding the index the last call returned. The first call sees the
 * caller's R1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x02006C14
        public static void FUN_02006C14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006C14U);
            // The entry link with bit 0 cleared, compared at exit with the return address popped
            // from the stack.
            var retSave00 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02006C18U)) goto L_02006C18;
                if (Recomp.TakePendingResume(0x02006C1EU)) goto L_02006C1E;
                if (Recomp.TakePendingResume(0x02006C2CU)) goto L_02006C2C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C00U, 2, true);
            Recomp.NoteBlock(ctx, 0x02006C14U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006C14U);
            // 02006C14 push {r4, r14}
            var t4 = ctx.R13;
            var t3 = t4 - 8U;
            Memory.Write32(t3, ctx.R4);
            Memory.Write32(t3 + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 2, true);
            ctx.R13 = t4 - 8;
            // 02006C16: 0004 lsl r4, r0, #0
            ctx.R4 = ctx.R0;
        L_02006C18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C00U, 3, true);
            Recomp.NoteBlock(ctx, 0x02006C18U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006C18U);
            var t5 = ctx.R4;
            var t9 = 0U;
            var t8 = t5 + t9;
            ctx.N = (int)t8 < 0;
            ctx.Z = t8 == 0;
            ctx.C = t8 < t5;
            ctx.V = (int)((t5 ^ t8) & (t9 ^ t8)) < 0;
            ctx.R0 = t8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BB0U, true);
            // The return address has bit 0 set, so the call comes back to Thumb code at
            // 0x02006C1E.
            ctx.R14 = 0x02006C1FU;
            // The active-call record lets an unwind resume at 0x02006C1E. If TryResumeAt refuses,
            // this routine returns at once without running its epilogue.
            Recomp.PushActiveCall(0x02006C1EU);
            Funcs.FUN_02006BB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006C1EU)) return;
        L_02006C1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C00U, 1, true) + CPUTiming.FetchCycles(0x02006C20U, 1, true);
            var t6 = ctx.R0;
            ctx.N = (int)t6 < 0;
            ctx.R1 = t6;
            // A negative result ends the loop right away and is returned unchanged, with no memory
            // read.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C2CU, true);
                goto L_02006C2C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C20U, 3, true);
            // Reads an unsigned byte at base plus index. A value of 47 ends the loop, 92 falls
            // through to the exit, and anything else makes another call.
            ctx.R0 = Memory.Read8(ctx.R4 + ctx.R1);
            var t7 = ctx.R0 - 47U;
            ctx.Z = t7 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C2CU, true);
                goto L_02006C2C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C20U, 2, true);
            var t17 = ctx.R0 - 92U;
            ctx.Z = t17 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C18U, true);
                goto L_02006C18;
            }
        L_02006C2C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006C20U, 2, true);
            var t10 = ctx.R1;
            var t11 = 0U;
            var t12 = t10 + t11;
            ctx.N = (int)t12 < 0;
            ctx.Z = t12 == 0;
            ctx.C = t12 < t10;
            ctx.V = (int)((t10 ^ t12) & (t11 ^ t12)) < 0;
            ctx.R0 = t12;
            var t13 = ctx.R13;
            var t14 = t13;
            ctx.R4 = Memory.Read32(t14);
            // The saved R14 is popped into t15 and used as the return target. ctx.R14 itself is
            // not restored.
            var t15 = Memory.Read32(t14 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t14, 2, false);
            ctx.R13 = t13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(t15, (t15 & 1U) != 0);
            if ((t15 & ~1U) == retSave00) goto L_02006C2E;
            switch (t15 & ~1U)
            {
                case 0x02006C18: goto L_02006C18;
                case 0x02006C2C: goto L_02006C2C;
            }
            // A target inside 0x02006C16..0x02006C2F that matches neither a label nor the entry
            // link raises a JumpError; 0x02006C20 is one such target.
            if ((t15 & ~1U) - 0x02006C16U < 0x1A) throw Recomp.JumpError("FUN_02006C14", 0x02006C2EU, t15);
            var t16 = ctx.R14;
            Recomp.IndirectJump(ctx, t15);
            Recomp.TailJump(ctx, t16, retSave00);
        // The CPSR Thumb bit is taken from bit 0 of the popped return address.
        L_02006C2E:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((t15 & 1U) << 5), 0xFF);
        }
    }
}
