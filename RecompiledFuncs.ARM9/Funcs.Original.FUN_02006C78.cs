/*
 * Updates an object at R0, placed between calls to FUN_02004984 and FUN_02004998. After the first
 * call, if bit 0 of the word at offset 12 is set, bit 1 of that word is set too. In the same case,
 * bit 5 (value 32) is set in the word at offset 20 of the object whose address is stored at offset
 * 8. R4 keeps the object address, and R4 and the return address are saved on the guest stack. R0
 * is never reloaded, so the second call and the caller both get whatever R0 the preceding call
 * left.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x02006C78
        public static void FUN_02006C78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006C78U);
            var retSave00 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02006C80U)) goto L_02006C80;
                if (Recomp.TakePendingResume(0x02006C8AU)) goto L_02006C8A;
                if (Recomp.TakePendingResume(0x02006CA0U)) goto L_02006CA0;
                if (Recomp.TakePendingResume(0x02006CA4U)) goto L_02006CA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C60U, 4, true);
            Recomp.NoteBlock(ctx, 0x02006C78U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006C78U);
            // 02006C78 push {r4, r14}
            var t4 = ctx.R13;
            var t3 = t4 - 8U;
            Memory.Write32(t3, ctx.R4);
            Memory.Write32(t3 + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 2, true);
            ctx.R13 = t4 - 8;
            var t5 = ctx.R0;
            var t9 = 0U;
            var t8 = t5 + t9;
            ctx.N = (int)t8 < 0;
            ctx.Z = t8 == 0;
            ctx.C = t8 < t5;
            ctx.V = (int)((t5 ^ t8) & (t9 ^ t8)) < 0;
            ctx.R4 = t8;
            // The false argument marks a target with bit 0 clear, matching how the epilogue passes
            // bit 0 of its return address.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984U, false);
            ctx.R14 = 0x02006C81U;
            Recomp.PushActiveCall(0x02006C80U);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006C80U)) return;
        L_02006C80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C80U, 4, true);
            // For example, a word of 5 has bit 0 set, so R2 stays 1 and the word becomes 7 below.
            // A word of 4 clears R2, and both writes are skipped.
            ctx.R1 = Loads.Word(ctx.R4 + 12U);
            ctx.R2 = 1U;
            var t6 = ctx.R1 & ctx.R2;
            ctx.Z = t6 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C8AU, true);
                goto L_02006C8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C80U, 1, true);
            ctx.R2 = 0U;
        L_02006C8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C80U, 2, true);
            var t7 = ctx.R2;
            var t10 = 0U;
            var t11 = t7 - t10;
            ctx.N = (int)t11 < 0;
            ctx.Z = t11 == 0;
            ctx.C = t7 >= t10;
            ctx.V = (int)((t7 ^ t10) & (t7 ^ t11)) < 0;
            // R2 equal to zero skips both read-modify-write steps.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CA0U, true);
                goto L_02006CA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C80U, 9, true);
            // The word at offset 12 is read again before the OR, so the write keeps all its other
            // bits.
            ctx.R2 = Loads.Word(ctx.R4 + 12U);
            ctx.R1 = 2U;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R4 + 12U, ctx.R1);
            // Offset 8 holds an address. The second OR changes the object at that address, not the
            // object in R4.
            ctx.R3 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = 32U;
            ctx.R2 = Loads.Word(ctx.R3 + 20U);
            var t12 = ctx.R1 | ctx.R2;
            ctx.N = (int)t12 < 0;
            ctx.Z = t12 == 0;
            ctx.R1 = t12;
            Memory.Write32(ctx.R3 + 20U, ctx.R1);
        L_02006CA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CA0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998U, false);
            // The return address 0x02006CA5 has bit 0 set, so the callee returns into Thumb code.
            // The unwind check after it works like the one after the first call.
            ctx.R14 = 0x02006CA5U;
            Recomp.PushActiveCall(0x02006CA4U);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006CA4U)) return;
        L_02006CA4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006CA0U, 1, true);
            var t13 = ctx.R13;
            var t14 = t13;
            ctx.R4 = Memory.Read32(t14);
            // The saved R14 is popped into t15 and used as the return target, and ctx.R14 is left
            // as is.
            var t15 = Memory.Read32(t14 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t14, 2, false);
            ctx.R13 = t13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(t15, (t15 & 1U) != 0);
            if ((t15 & ~1U) == retSave00) goto L_02006CAA;
            switch (t15 & ~1U)
            {
                case 0x02006C8A: goto L_02006C8A;
                case 0x02006CA0: goto L_02006CA0;
            }
            // Targets in 0x02006C7A..0x02006CA5 other than the two switch labels raise a
            // JumpError. The resume points 0x02006C80 and 0x02006CA4 are not in the switch, so
            // they are among those targets.
            if ((t15 & ~1U) - 0x02006C7AU < 0x2C) throw Recomp.JumpError("FUN_02006C78", 0x02006CA4U, t15);
            var t16 = ctx.R14;
            Recomp.IndirectJump(ctx, t15);
            Recomp.TailJump(ctx, t16, retSave00);
        // The CPSR Thumb bit is set from bit 0 of the popped return address.
        L_02006CAA:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((t15 & 1U) << 5), 0xFF);
        }
    }
}
