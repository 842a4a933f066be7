/*
 * Emulates a Thumb routine that takes an address in R0 and returns it in R0. It stores the
 * constant 0x0210C110 into the word at that address, then makes a straight run of calls, each with
 * R0 set to that address. The run is FUN_020D0924 with R1 = 3 and then FUN_020D0038, then
 * FUN_020D0924 with R1 = 2 and then FUN_020D0038, then FUN_020CF3B4, then FUN_0205799C. Each call
 * site is a resume point, so an unwind can return early and a later entry can continue after the
 * site where it stopped.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <remarks>
        /// Prologue: PUSH{R4, LR}
        /// Epilogue: POP{R4, PC}
        /// </remarks>
        public static void FUN_020B8A58(RecompContext ctx)
        {
            NoteEntry(0x020B8A58);
            // The entry return address, with bit 0 cleared, is kept so the epilogue can check
            // whether the popped LR still points back to the caller.
            var targetAddr = ctx.R14 & 0xFFFFFFFE;
            // A pending resume for one of the six return sites jumps straight to that label,
            // skipping the push and the store.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020B8A66)) goto L_0x020B8A66;
                if (TakePendingResume(0x020B8A6A)) goto L_0x020B8A6A;
                if (TakePendingResume(0x020B8A72)) goto L_0x020B8A72;
                if (TakePendingResume(0x020B8A76)) goto L_0x020B8A76;
                if (TakePendingResume(0x020B8A7C)) goto L_0x020B8A7C;
                if (TakePendingResume(0x020B8A82)) goto L_0x020B8A82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A40, 4, true) + CPUTiming.FetchCycles(0x020B8A60, 3, true);
            NoteBlock(ctx, 0x020B8A58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B8A58);
            // Pushes R4 and LR as two words at SP-8 and SP-4 before R13 is lowered. R4 must be
            // saved because it holds the incoming address across every call.
            var sp_8 = ctx.R13;
            var sp = sp_8 - 0x8;
            Write32(sp, ctx.R4);
            Write32(sp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
            ctx.R13 = (ctx.R13 - 0x8);
            // Charges the literal-pool read at 0x020B8A88 that supplies the constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8A88);
            ctx.R1 = 0x0210C110;
            // Adding 0 copies R0 into R4. Only C and V are updated, and both come out false.
            var operand = ctx.R0;
            var add = ((uint)0x0);
            var sum = operand + add;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R4 = sum;
            // The constant is written to the first word at the incoming address before any callee
            // runs.
            Write32(ctx.R4, ctx.R1);
            // The first FUN_020D0924 call gets R1 = 3. R0 still holds the incoming address.
            var result = (uint)0x3;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            // The odd value in R14 marks a Thumb return site. PushActiveCall records it for
            // unwinding.
            ctx.R14 = 0x020B8A67;
            PushActiveCall(0x020B8A66);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            // When an unwind cannot resume at this site, the routine returns and leaves the
            // remaining calls undone.
            if (IsUnwinding && !TryResumeAt(0x020B8A66)) return;
            L_0x020B8A66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A60, 2, true);
            // FUN_020D0038 receives the registers exactly as FUN_020D0924 left them.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A6B;
            PushActiveCall(0x020B8A6A);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A6A)) return;
            L_0x020B8A6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A60, 4, true);
            // R0 is reloaded from R4 because the earlier callees may have changed it. The second
            // FUN_020D0924 call gets R1 = 2 instead of 3.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            result = (uint)0x2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8A73;
            PushActiveCall(0x020B8A72);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A72)) return;
            L_0x020B8A72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A77;
            PushActiveCall(0x020B8A76);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A76)) return;
            L_0x020B8A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A60, 3, true);
            // FUN_020CF3B4 gets only R0 = the incoming address. R1 is whatever the previous call
            // left.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8A7D;
            PushActiveCall(0x020B8A7C);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A7C)) return;
            L_0x020B8A7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A60, 2, true) + CPUTiming.FetchCycles(0x020B8A80, 1, true);
            // FUN_0205799C is likewise called with the incoming address in R0.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B8A83;
            PushActiveCall(0x020B8A82);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A82)) return;
            L_0x020B8A82:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B8A80, 2, true);
            // The result in R0 is the incoming address.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            // The pop restores R4 and reads the return target from the two words pushed at entry.
            var addr = ctx.R13;
            ctx.R4 = Read32(addr);
            var target = Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = (ctx.R13 + 0x8);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // The normal path pops the same address the caller passed in R14 and returns straight
            // away.
            if ((target & 0xFFFFFFFE) != targetAddr)
            {
                switch (target & 0xFFFFFFFE)
                {
                    // A target within the 0x32 bytes from 0x020B8A5A would land mid-routine and
                    // throws JumpError. There is no loop here to re-enter.
                    case var jumpTarget when jumpTarget - 0x020B8A5A < 0x32:
                        throw JumpError("FUN_020B8A58", 0x020B8A84, target);
                }
                // Targets outside the routine run through IndirectJump, and TailJump then
                // continues from the saved R14 and the entry return address.
                var retAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, targetAddr);
            }
            // Bit 5 of CPSR, the Thumb state bit, takes bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 0x1) << 5), 0xFF);
        }
    }
}
