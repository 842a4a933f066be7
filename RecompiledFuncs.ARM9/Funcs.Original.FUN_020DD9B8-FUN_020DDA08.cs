/*
 * Three ARM9 routines run on a shared RecompContext register file. Each saves one register and the
 * link register on the emulated stack, calls helpers with fixed values in R0 (and also R1 and R2
 * in the last two), then restores both and returns. Cycle costs are added to Scheduler.Cycles
 * stretch by stretch, and pending scheduler events are handled once, at entry. Every helper call
 * is wrapped in PushActiveCall and PopActiveCall. A later entry with a pending resume jumps
 * straight to the label after the matching call. The return compares the popped address with the
 * caller's R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        #region Functions
        /// <summary>
        /// Calls four helpers in turn, each with its own constant in R0, and keeps R3 intact across
        /// them by saving it next to R14 on the stack.
        /// </summary>
        public static void FUN_020DD9B8(RecompContext ctx) {
            NoteEntry(0x020DD9B8);
            // f4 is the caller's return address with the Thumb bit cleared; the epilogue uses it
            // to tell a plain return from a redirected one.
            var f4 = ctx.R14 & ~1u;
            // A resuming entry skips the prologue and continues after the call whose label
            // matches; the checks run in address order and at most one goto is taken.
            if (HasPendingResume) {
                if (TakePendingResume(0x020DD9C0)) goto L_020DD9C0;
                if (TakePendingResume(0x020DD9C6)) goto L_020DD9C6;
                if (TakePendingResume(0x020DD9CC)) goto L_020DD9CC;
                if (TakePendingResume(0x020DD9D2)) goto L_020DD9D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9A0, 4, true);
            NoteBlock(ctx, 0x020DD9B8);
            // Pending events are serviced only here at entry, not between the helper calls.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DD9B8);
            var r13_9 = ctx.R13;
            var r13_10 = r13_9 - 8U;
            // R3 goes to the lower word and R14 to the word above it; the epilogue reads them back
            // in the same layout, so the two must stay in step.
            Memory.Write32(r13_10, ctx.R3);
            Memory.Write32(r13_10 + 4, ctx.R14);
            // The push cost is lowered by what SequentialSaving reports for the two consecutive
            // words at r13_10.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_10, 2, true);
            ctx.R13 = r13_9 - 8U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD9D4);
            ctx.R0 = 0x0219F778;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076734, true);
            // The return address is the label after the call with bit 0 set, for example
            // 0x020DD9C0 | 1 = 0x020DD9C1; PushActiveCall and TryResumeAt use the even form.
            ctx.R14 = 0x020DD9C1;
            PushActiveCall(0x020DD9C0);
            Funcs.FUN_02076734(ctx);
            PopActiveCall();
            // If the callee is unwinding, execution continues at the label below only when
            // TryResumeAt accepts this point; otherwise the function returns with its stack frame
            // still pushed.
            if (IsUnwinding && !TryResumeAt(0x020DD9C0)) return;
      L_020DD9C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9C0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD9D8);
            ctx.R0 = 0x0219F784;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207674C, true);
            ctx.R14 = 0x020DD9C7;
            PushActiveCall(0x020DD9C6);
            Funcs.FUN_0207674C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DD9C6)) return;
      L_020DD9C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9C0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD9DC);
            ctx.R0 = 0x0219F790;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076764, true);
            ctx.R14 = 0x020DD9CD;
            PushActiveCall(0x020DD9CC);
            Funcs.FUN_02076764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DD9CC)) return;
      L_020DD9CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9C0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD9E0);
            ctx.R0 = 0x0219F76C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207677C, true);
            ctx.R14 = 0x020DD9D3;
            PushActiveCall(0x020DD9D2);
            Funcs.FUN_0207677C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DD9D2)) return;
      L_020DD9D2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DD9C0, 1, true);
            var r13_11 = ctx.R13;
            var r13_12 = r13_11;
            // R3 is restored from the frame, but the saved R14 word becomes the return target
            // instead of being written back to R14.
            ctx.R3 = Memory.Read32(r13_12);
            var r13_15 = Memory.Read32(r13_12 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_12, 2, false);
            ctx.R13 = r13_11 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13_15, (r13_15 & 1) != 0);
            // A popped address equal to the caller's R14, ignoring bit 0, is a plain return; any
            // other address is dispatched below.
            if ((r13_15 & ~1u) != f4) {
                // Unsigned subtraction makes this a range test: 0x020DD9BA + (0x28 - 2 + 4) =
                // 0x020DD9E4, so targets from 0x020DD9BA to 0x020DD9E3 throw, while lower targets
                // wrap to large values and pass.
                if ((r13_15 & ~1u) - 0x020DD9BA < 0x00028 - 2 + 4) throw JumpError(nameof(FUN_020DD9B8), 0x020DD9D2, r13_15);
                // R14 is captured before IndirectJump so that TailJump receives both it and the
                // entry's return address.
                var f5 = ctx.R14;
                IndirectJump(ctx, r13_15);
                TailJump(ctx, f5, f4);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5) and leaves the other
            // bits unchanged.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13_15 >> 0) & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Loads one constant into R4 and passes it in R0 to FUN_02093654. It then passes it again,
        /// with two more constants in R1 and R2, to FUN_0201AA80, saving and restoring R4 around
        /// all of this.
        /// </summary>
        public static void FUN_020DD9E4(RecompContext ctx) {
            NoteEntry(0x020DD9E4);
            var f4 = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020DD9EE)) goto L_020DD9EE;
                if (TakePendingResume(0x020DD9F8)) goto L_020DD9F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9E0, 5, true);
            NoteBlock(ctx, 0x020DD9E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DD9E4);
            var r13_13 = ctx.R13;
            var r13_14 = r13_13 - 8U;
            Memory.Write32(r13_14, ctx.R4);
            Memory.Write32(r13_14 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_14, 2, true);
            ctx.R13 = r13_13 - 8U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD9FC);
            ctx.R4 = 0x021A6AA4;
            {var f5 = ctx.R4;
            var f6 = 0x00000000U;
            var f7 = f5 + f6;
            ctx.N = (int) f7 < 0;
            ctx.Z = f7 == 0;
            ctx.C = f7 < f5;
            ctx.V = (((f5 ^ f7) & (f6 ^ f7)) >> 31) != 0;
            ctx.R0 = f7;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093654, true);
            ctx.R14 = 0x020DD9EF;
            PushActiveCall(0x020DD9EE);
            Funcs.FUN_02093654(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DD9EE)) return;
      L_020DD9EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD9E0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DDA00);
            ctx.R1 = 0x02093649;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DDA04);
            ctx.R2 = 0x021A6A98;
            {var f5 = ctx.R4;
            var f6 = 0x00000000U;
            var f7 = f5 + f6;
            ctx.N = (int) f7 < 0;
            ctx.Z = f7 == 0;
            ctx.C = f7 < f5;
            ctx.V = (((f5 ^ f7) & (f6 ^ f7)) >> 31) != 0;
            ctx.R0 = f7;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA80, true);
            ctx.R14 = 0x020DD9F9;
            PushActiveCall(0x020DD9F8);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DD9F8)) return;
      L_020DD9F8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DD9E0, 1, true);
            var r13_16 = ctx.R13;
            var r13_17 = r13_16;
            // R4 comes back from the lowest frame word and the return target from the word above
            // it.
            ctx.R4 = Memory.Read32(r13_17);
            var r13_21 = Memory.Read32(r13_17 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_17, 2, false);
            ctx.R13 = r13_16 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13_21, (r13_21 & 1) != 0);
            if ((r13_21 & ~1u) != f4) {
                // Here 0x020DD9E6 + 0x22 = 0x020DDA08, so targets from 0x020DD9E6 to 0x020DDA07
                // throw.
                if ((r13_21 & ~1u) - 0x020DD9E6 < 0x00020 - 2 + 4) throw JumpError(nameof(FUN_020DD9E4), 0x020DD9F8, r13_21);
                var f5 = ctx.R14;
                IndirectJump(ctx, r13_21);
                TailJump(ctx, f5, f4);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13_21 >> 0) & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Has the same shape as FUN_020DD9E4, but with a different R4 constant, first helper, and
        /// R1 and R2 values.
        /// </summary>
        public static void FUN_020DDA08(RecompContext ctx) {
            NoteEntry(0x020DDA08);
            var f4 = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020DDA12)) goto L_020DDA12;
                if (TakePendingResume(0x020DDA1C)) goto L_020DDA1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DDA00, 5, true);
            NoteBlock(ctx, 0x020DDA08);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020DDA08);
            var r13_22 = ctx.R13;
            var r13_23 = r13_22 - 8U;
            Memory.Write32(r13_23, ctx.R4);
            Memory.Write32(r13_23 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_23, 2, true);
            ctx.R13 = r13_22 - 8U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DDA20);
            ctx.R4 = 0x021A7580;
            {var f5 = ctx.R4;
            var f6 = 0x00000000U;
            var f7 = f5 + f6;
            ctx.N = (int) f7 < 0;
            ctx.Z = f7 == 0;
            ctx.C = f7 < f5;
            ctx.V = (((f5 ^ f7) & (f6 ^ f7)) >> 31) != 0;
            ctx.R0 = f7;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8, true);
            ctx.R14 = 0x020DDA13;
            PushActiveCall(0x020DDA12);
            Funcs.FUN_020339D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA12)) return;
      L_020DDA12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DDA00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DDA24);
            ctx.R1 = 0x02023119;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DDA28);
            ctx.R2 = 0x021A7560;
            {var f5 = ctx.R4;
            var f6 = 0x00000000U;
            var f7 = f5 + f6;
            ctx.N = (int) f7 < 0;
            ctx.Z = f7 == 0;
            ctx.C = f7 < f5;
            ctx.V = (((f5 ^ f7) & (f6 ^ f7)) >> 31) != 0;
            ctx.R0 = f7;}
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA80, true);
            ctx.R14 = 0x020DDA1D;
            PushActiveCall(0x020DDA1C);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA1C)) return;
      L_020DDA1C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DDA00, 1, true);
            var r13_24 = ctx.R13;
            var r13_25 = r13_24;
            ctx.R4 = Memory.Read32(r13_25);
            var r13_29 = Memory.Read32(r13_25 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_25, 2, false);
            ctx.R13 = r13_24 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13_29, (r13_29 & 1) != 0);
            if ((r13_29 & ~1u) != f4) {
                // Here 0x020DDA0A + 0x22 = 0x020DDA2C bounds the range of targets that throw.
                if ((r13_29 & ~1u) - 0x020DDA0A < 0x00020 - 2 + 4) throw JumpError(nameof(FUN_020DDA08), 0x020DDA1C, r13_29);
                var f5 = ctx.R14;
                IndirectJump(ctx, r13_29);
                TailJump(ctx, f5, f4);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13_29 >> 0) & 1) << 5, 0xFF);
        }
        #endregion
    }
}
