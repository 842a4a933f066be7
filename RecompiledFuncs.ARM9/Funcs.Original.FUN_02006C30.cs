/*
 * Calls FUN_0200D464 with the string base from R0 and keeps its result in R4. It then calls
 * FUN_02006BB0 with R0 set to the base and R1 set to that result. If the second result is not
 * negative and the byte at base plus that index is 47 or 92, that byte is overwritten with zero
 * and the index is returned. In every other case R0 returns the first call's result. R3, R4, R5
 * and the return address are saved on the guest stack, and R5 holds the base for the later memory
 * accesses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x02006C30
        public static void FUN_02006C30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006C30U);
            var retSave00 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02006C38U)) goto L_02006C38;
                if (Recomp.TakePendingResume(0x02006C42U)) goto L_02006C42;
                if (Recomp.TakePendingResume(0x02006C50U)) goto L_02006C50;
                if (Recomp.TakePendingResume(0x02006C56U)) goto L_02006C56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C20U, 4, true);
            Recomp.NoteBlock(ctx, 0x02006C30U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006C30U);
            // 02006C30 push {r3, r4, r5, r14}
            var t4 = ctx.R13;
            var t3 = t4 - 16U;
            Memory.Write32(t3, ctx.R3);
            Memory.Write32(t3 + 4U, ctx.R4);
            Memory.Write32(t3 + 8U, ctx.R5);
            Memory.Write32(t3 + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 4, true);
            ctx.R13 = t4 - 16;
            var t5 = ctx.R0;
            var t9 = 0U;
            var t8 = t5 + t9;
            ctx.N = (int)t8 < 0;
            ctx.Z = t8 == 0;
            ctx.C = t8 < t5;
            ctx.V = (int)((t5 ^ t8) & (t9 ^ t8)) < 0;
            // Adding zero moves the base into R5 and sets the flags the way the guest add would.
            // R0 is later overwritten by call results.
            ctx.R5 = t8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D464U, true);
            ctx.R14 = 0x02006C39U;
            Recomp.PushActiveCall(0x02006C38U);
            Funcs.FUN_0200D464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006C38U)) return;
        L_02006C38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C20U, 4, true) + CPUTiming.FetchCycles(0x02006C40U, 1, true);
            // R4 takes the first call's result, which is also the default return value.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            var t11 = ctx.R4;
            var t12 = 0U;
            var t13 = t11 + t12;
            ctx.N = (int)t13 < 0;
            ctx.Z = t13 == 0;
            ctx.C = t13 < t11;
            ctx.V = (int)((t11 ^ t13) & (t12 ^ t13)) < 0;
            // R1 receives a copy of the first result as the second call's argument.
            ctx.R1 = t13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BB0U, true);
            ctx.R14 = 0x02006C43U;
            Recomp.PushActiveCall(0x02006C42U);
            Funcs.FUN_02006BB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006C42U)) return;
        L_02006C42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C40U, 2, true);
            var t14 = ctx.R0;
            var t17 = 0U;
            var t16 = t14 - t17;
            // Subtracting zero never overflows, so V is false and N != V reduces to a signed test
            // for less than zero. For example, a result of 0xFFFFFFFF branches straight to the
            // exit.
            ctx.N = (int)t16 < 0;
            ctx.V = (int)((t14 ^ t17) & (t14 ^ t16)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C56U, true);
                goto L_02006C56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C40U, 3, true);
            // Reads an unsigned byte at base plus index. A value of 47 jumps to the store, and any
            // value other than 92 goes to the exit.
            ctx.R1 = Memory.Read8(ctx.R5 + ctx.R0);
            var t18 = ctx.R1 - 47U;
            ctx.Z = t18 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C50U, true);
                goto L_02006C50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C40U, 2, true);
            var t19 = ctx.R1 - 92U;
            ctx.Z = t19 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C56U, true);
                goto L_02006C56;
            }
        L_02006C50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C40U, 3, true);
            ctx.R1 = 0U;
            // Only on this path does the return value change from the first call's result to the
            // index.
            ctx.R4 = ctx.R0;
            // Writes a zero byte at base plus index, so the string ends there.
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
        L_02006C56:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006C40U, 2, true);
            var t20 = ctx.R4;
            var t21 = 0U;
            var t22 = t20 + t21;
            ctx.N = (int)t22 < 0;
            ctx.Z = t22 == 0;
            ctx.C = t22 < t20;
            ctx.V = (int)((t20 ^ t22) & (t21 ^ t22)) < 0;
            ctx.R0 = t22;
            var t23 = ctx.R13;
            var t24 = t23;
            ctx.R3 = Memory.Read32(t24);
            ctx.R4 = Memory.Read32(t24 + 4U);
            ctx.R5 = Memory.Read32(t24 + 8U);
            // The saved return address is popped into t25. ctx.R14 is not restored from the stack.
            var t25 = Memory.Read32(t24 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t24, 4, false);
            ctx.R13 = t23 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(t25, (t25 & 1U) != 0);
            // When the popped address matches the entry link with bit 0 cleared, this is a normal
            // return.
            if ((t25 & ~1U) == retSave00) goto L_02006C60;
            switch (t25 & ~1U)
            {
                case 0x02006C50: goto L_02006C50;
                case 0x02006C56: goto L_02006C56;
            }
            // Targets in 0x02006C32..0x02006C59 other than the two switch labels raise a
            // JumpError. This includes the resume points 0x02006C38 and 0x02006C42, which the
            // switch does not list.
            if ((t25 & ~1U) - 0x02006C32U < 0x28) throw Recomp.JumpError("FUN_02006C30", 0x02006C58U, t25);
            var t26 = ctx.R14;
            Recomp.IndirectJump(ctx, t25);
            Recomp.TailJump(ctx, t26, retSave00);
        L_02006C60:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((t25 & 1U) << 5), 0xFF);
        }
    }
}
