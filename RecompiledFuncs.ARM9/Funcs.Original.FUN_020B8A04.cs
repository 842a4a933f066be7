/*
 * Emulates a Thumb routine that takes an address in R0 and returns that same address in R0. It
 * first stores the constant 0x0210C0D4 into the word at that address. It then calls FUN_020D0924
 * with R1 = 3, followed by FUN_020D0038. After that comes a three-pass loop that calls
 * FUN_020D0924 with three offsets of the counter, each call followed by FUN_020D0038. It ends with
 * one call to FUN_020CF3B4. Every call site is also a resume point: an unwind can return out of
 * the routine, and a later entry can jump straight back to the matching label.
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
        /// Prologue: PUSH{R3-R5, LR}
        /// Epilogue: POP{R3-R5, PC}
        /// </remarks>
        public static void FUN_020B8A04(RecompContext ctx)
        {
            NoteEntry(0x020B8A04);
            // The entry return address, with the Thumb bit cleared, is captured before any call
            // overwrites R14. The epilogue compares the popped address against it to tell a plain
            // return from a jump.
            var targetAddr = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume names one of the return sites below, control jumps straight to
            // that label. This skips the prologue, the stack push and every step before that site.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020B8A12)) goto L_0x020B8A12;
                if (TakePendingResume(0x020B8A16)) goto L_0x020B8A16;
                if (TakePendingResume(0x020B8A18)) goto L_0x020B8A18;
                if (TakePendingResume(0x020B8A22)) goto L_0x020B8A22;
                if (TakePendingResume(0x020B8A26)) goto L_0x020B8A26;
                if (TakePendingResume(0x020B8A30)) goto L_0x020B8A30;
                if (TakePendingResume(0x020B8A34)) goto L_0x020B8A34;
                if (TakePendingResume(0x020B8A3E)) goto L_0x020B8A3E;
                if (TakePendingResume(0x020B8A42)) goto L_0x020B8A42;
                if (TakePendingResume(0x020B8A4E)) goto L_0x020B8A4E;
            }
            // The cost of the block's seven fetched instructions is charged before the event
            // check, so due events run before this block's effects.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A00, 7, true);
            NoteBlock(ctx, 0x020B8A04);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B8A04);
            // The push writes R3, R4, R5 and LR at SP-16 upward and only then lowers R13. For
            // example, R13 = 0x02380000 puts the four words at 0x0237FFF0 through 0x0237FFFC.
            var sp_10 = ctx.R13;
            var sp = sp_10 - 0x10;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
            ctx.R13 = (ctx.R13 - 0x10);
            // Charges the literal-pool read at 0x020B8A54 that supplies the constant loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8A54);
            ctx.R1 = 0x0210C0D4;
            // Adding 0 copies R0 into R4 and updates only C and V, which both come out false. R4
            // keeps the incoming address through every call that follows.
            var operand = ctx.R0;
            var add = ((uint)0x0);
            var sum = operand + add;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R4 = sum;
            // The constant goes into the first word at the incoming address before any callee
            // runs.
            Write32(ctx.R4, ctx.R1);
            // The first FUN_020D0924 call receives R0 = the incoming address, which R0 still
            // holds, and R1 = 3.
            var result = (uint)0x3;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            // R14 is set to the return site plus 1, so bit 0 marks a Thumb return. PushActiveCall
            // records the site so that an unwind can come back to it.
            ctx.R14 = 0x020B8A13;
            PushActiveCall(0x020B8A12);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            // After each call, if an unwind is in progress and cannot resume at this site, the
            // routine returns at once and leaves the remaining steps undone.
            if (IsUnwinding && !TryResumeAt(0x020B8A12)) return;
            L_0x020B8A12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A00, 2, true);
            // FUN_020D0038 gets R0 and R1 exactly as FUN_020D0924 left them, because nothing is
            // reloaded between the two calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A17;
            PushActiveCall(0x020B8A16);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A16)) return;
            L_0x020B8A16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A00, 1, true);
            // R5 is the loop counter. It is callee-saved in the push, so it survives the calls.
            ctx.R5 = 0x0;
            // This label is the loop head. The epilogue switch can also reach it when the popped
            // address is 0x020B8A18.
            L_0x020B8A18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A00, 4, true) + CPUTiming.FetchCycles(0x020B8A20, 1, true);
            NoteBlock(ctx, 0x020B8A18);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B8A18);
            // R0 is reloaded from R4 on every pass because the callees may change R0. The first
            // call of the pass gets R1 = R5 + 0xB.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            operand = ctx.R1;
            add = ((uint)0xB);
            result = unchecked(operand + add);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = (int)((operand ^ result) & (add ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8A23;
            PushActiveCall(0x020B8A22);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A22)) return;
            L_0x020B8A22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A27;
            PushActiveCall(0x020B8A26);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A26)) return;
            L_0x020B8A26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A20, 5, true);
            // The second call of the pass gets R1 = R5 + 0xE.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            operand = ctx.R1;
            add = ((uint)0xE);
            result = unchecked(operand + add);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = (int)((operand ^ result) & (add ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8A31;
            PushActiveCall(0x020B8A30);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A30)) return;
            L_0x020B8A30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A35;
            PushActiveCall(0x020B8A34);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A34)) return;
            L_0x020B8A34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A20, 5, true);
            // The third call of the pass gets R1 = R5 + 0x14. Over the passes R5 = 0, 1, 2, R1
            // takes 11/14/20, 12/15/21 and 13/16/22.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            operand = ctx.R1;
            add = ((uint)0x14);
            result = unchecked(operand + add);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = (int)((operand ^ result) & (add ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B8A3F;
            PushActiveCall(0x020B8A3E);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A3E)) return;
            L_0x020B8A3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A20, 1, true) + CPUTiming.FetchCycles(0x020B8A40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B8A43;
            PushActiveCall(0x020B8A42);
            Funcs.FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A42)) return;
            L_0x020B8A42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A40, 3, true);
            // R5 is incremented and compared with 3 as a signed less-than, where N != V means the
            // result is below 3. At R5 = 3 the difference is 0 and N and V are both false, so the
            // loop ends after three passes and nine call pairs.
            ctx.R5 = (ctx.R5 + 1);
            result = ctx.R5;
            var sub = ((uint)0x3);
            var dif = unchecked(result - sub);
            ctx.N = (int)dif < 0;
            ctx.V = (int)((result ^ sub) & (result ^ dif)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8A18, true);
                goto L_0x020B8A18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8A40, 3, true);
            // FUN_020CF3B4 receives the incoming address in R0.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8A4F;
            PushActiveCall(0x020B8A4E);
            Funcs.FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B8A4E)) return;
            L_0x020B8A4E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B8A40, 2, true);
            // The routine returns the incoming address in R0.
            operand = ctx.R4;
            add = ((uint)0x0);
            sum = operand + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (add ^ sum)) < 0;
            ctx.R0 = sum;
            // The pop reads R3, R4 and R5 and the return target in push order, which restores the
            // caller's registers.
            var addr = ctx.R13;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 4);
            ctx.R5 = Read32(addr + 8);
            var target = Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = (ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // When the popped target matches the entry return address, the routine simply returns.
            // Any other address is handled by the switch.
            if ((target & 0xFFFFFFFE) != targetAddr)
            {
                switch (target & 0xFFFFFFFE)
                {
                    case 0x020B8A18:
                        goto L_0x020B8A18;
                    // Any other target within the 0x52 bytes from 0x020B8A06 lands mid-routine and
                    // raises JumpError.
                    case var jumpTarget when jumpTarget - 0x020B8A06 < 0x52:
                        throw JumpError("FUN_020B8A04", 0x020B8A50, target);
                }
                // Targets outside the routine run through IndirectJump. TailJump then continues
                // with the saved R14 and the entry return address.
                var retAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, targetAddr);
            }
            // Bit 5 of CPSR, the Thumb state bit, takes bit 0 of the return address; the mask
            // clears only that bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 0x1) << 5), 0xFF);
        }
    }
}
