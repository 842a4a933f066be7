/*
 * Recompiled Thumb routine that takes one object pointer in R0, keeps it in R4 across several
 * calls, and returns 1 in R0 on every exit that reaches a normal return. It first asks
 * FUN_020C4A70 about the object; if that returns zero and FUN_020C4AE0's result matches the word
 * at offset 156, it returns at once. Otherwise it calls FUN_020C4E24 with 0, counts down a signed
 * halfword at offset 146 while it is positive (calling FUN_020C4E24 again with 1), then picks
 * FUN_0209C16C or FUN_0209EB0C by whether the halfword at offset 120 is 0xFFFF. Each call site is
 * also a resume point, so the method can be re-entered mid-body after an unwind.
 */
using System; using LibRecomp; using LibRecomp.ARM9; using static LibRecomp.ARM9.Loads; using static NTRModern.ARM9.Scheduler; using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0209C100(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0209C100);
            uint r1k;
            uint r2k;
            uint r2;
            uint r3;
            uint r15;
            uint pc;
            // The caller's return address with the Thumb bit cleared, compared against the popped
            // PC at each exit to tell an ordinary return from one the callees redirected.
            uint entry__ = ctx.R14 & ~1u;
            // When re-entered to resume, control jumps straight to the label just after the call
            // whose return address is pending, skipping the prologue so the stack frame is not
            // pushed twice.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x0209C108)) goto L0;
            if (Recomp.TakePendingResume(0x0209C112)) goto L1;
            if (Recomp.TakePendingResume(0x0209C120)) goto L2;
            if (Recomp.TakePendingResume(0x0209C128)) goto L3;
            if (Recomp.TakePendingResume(0x0209C140)) goto L4;
            if (Recomp.TakePendingResume(0x0209C150)) goto L5;
            if (Recomp.TakePendingResume(0x0209C152)) goto L6;
            if (Recomp.TakePendingResume(0x0209C15C)) goto L7;
            if (Recomp.TakePendingResume(0x0209C15E)) goto L8;
            if (Recomp.TakePendingResume(0x0209C164)) goto L9;
            }
            Cycles += CPUTiming.FetchCycles(0x0209C100, 4, true);
            Recomp.NoteBlock(ctx, 0x0209C100);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0209C100);
            // Emulates pushing R4 and LR: R4 goes to SP-8, the link register to SP-4, and SP drops
            // by 8; both exits pop them in the same order.
            uint stackBase__ = ctx.R13;
            uint spill__ = stackBase__ - 8;
            Write32(spill__, ctx.R4);
            Write32(spill__ + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(spill__, 2, true);
            ctx.R13 = stackBase__ - 8;
            r1k = ctx.R0;
            // R4 holds the object pointer for the rest of the body because R0 is overwritten by
            // each call's result.
            ctx.R4 = (r1k + 0u);
            ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = ctx.R4 < r1k; ctx.V = (int)((r1k ^ ctx.R4) & (0u ^ ctx.R4)) < 0;
            Cycles += CPUTiming.JumpCycles(0x020C4A70, true);
            // 34193673 is 0x0209C109, the resume address 0x0209C108 with bit 0 set so the callee
            // returns in Thumb state; every later call site follows the same pattern.
            r3 = 34193673;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C108);
            FUN_020C4A70(ctx);
            Recomp.PopActiveCall();
            // If a callee started unwinding and this frame is not the resume target, the method
            // stops here without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C108)) return;
            L0:
            Cycles += CPUTiming.FetchCycles(0x0209C100, 2, true);
            r1k = ctx.R0;
            ctx.Z = r1k == 0;
            // A nonzero result from FUN_020C4A70 skips the early-return check and goes to the main
            // path at L2.
            if (!ctx.Z)
            {
            Cycles += CPUTiming.JumpCycles(0x0209C120, true);
            goto L2;
            }
            Cycles += CPUTiming.FetchCycles(0x0209C100, 3, true);
            r1k = ctx.R4;
            ctx.R0 = (r1k + 0u);
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < r1k; ctx.V = (int)((r1k ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
            Cycles += CPUTiming.JumpCycles(0x020C4AE0, true);
            r3 = 34193683;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C112);
            FUN_020C4AE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C112)) return;
            L1:
            Cycles += CPUTiming.FetchCycles(0x0209C100, 5, true);
            ctx.R1 = ctx.R4;
            r2 = ctx.R1;
            r2 = (r2 + 156u);
            // The word at object offset 156 is compared with FUN_020C4AE0's result; only an exact
            // match reaches the early return of 1.
            ctx.R1 = Word(r2);
            r1k = ctx.R1;
            r2 = ctx.R0;
            r3 = r1k - r2;
            ctx.Z = r3 == 0; ctx.C = r1k >= r2; ctx.V = (int)((r1k ^ r2) & (r1k ^ r3)) < 0;
            if (!ctx.Z)
            {
            Cycles += CPUTiming.JumpCycles(0x0209C120, true);
            goto L2;
            }
            Cycles += 1L + CPUTiming.FetchCycles(0x0209C100, 2, true);
            r1k = 1;
            ctx.N = (int)r1k < 0; ctx.Z = r1k == 0;
            ctx.R0 = r1k;
            ctx.R4 = Read32(ctx.R13);
            pc = Read32(ctx.R13 + 4);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // A popped PC that differs from the entry return address means the stack slot was
            // changed, so the target is treated as a jump rather than a return.
            if ((pc & ~1u) != entry__)
            {
            uint tail__ = pc & ~1u;
            // Targets that are labels inside this method continue there directly instead of
            // leaving the method.
            if (tail__ <= 0x0209C150) { switch (tail__) { case 0x0209C120: goto L2; case 0x0209C140: goto L4; case 0x0209C150: goto L5; } }
            else { switch (tail__) { case 0x0209C152: goto L6; case 0x0209C15E: goto L8; case 0x0209C164: goto L9; } }
            // Any other address from 0x0209C102 to 0x0209C16B lies inside this body but has no
            // label, so it throws; addresses below 0x0209C102 wrap to a large unsigned value and
            // pass the check.
            if ((pc & ~1u) - 0x0209C102u < 0x6Au)
                throw Recomp.JumpError("FUN_0209C100", 0x0209C11E, pc);
            uint trZero__ = ctx.R14;
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, trZero__, entry__);
            }
            // Bit 0 of the return address sets CPSR bit 5 (0x20), the Thumb state, on a normal
            // return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            return;

            L2:
            Cycles += CPUTiming.FetchCycles(0x0209C120, 4, true);
            r1k = ctx.R4;
            r2 = (r1k + 0u);
            ctx.C = r2 < r1k; ctx.V = (int)((r1k ^ r2) & (0u ^ r2)) < 0;
            ctx.R0 = r2;
            r15 = 0;
            ctx.N = (int)r15 < 0; ctx.Z = r15 == 0;
            // FUN_020C4E24 is called with the object in R0 and 0 in R1.
            ctx.R1 = r15;
            Cycles += CPUTiming.JumpCycles(0x020C4E24, true);
            r3 = 34193705;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C128);
            FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C128)) return;
            L3:
            Cycles += CPUTiming.FetchCycles(0x0209C120, 4, true);
            ctx.R0 = 146;
            // Loads the signed halfword at object offset 146 as a countdown value.
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0);
            r2k = ctx.R0;
            r3 = r2k - 0u;
            ctx.N = (int)r3 < 0; ctx.Z = r3 == 0; ctx.V = (int)((r2k ^ 0u) & (r2k ^ r3)) < 0;
            // Taken when the value is zero or negative (signed less-or-equal), so the decrement
            // never drives it below zero.
            if (ctx.Z || ctx.N != ctx.V)
            {
            Cycles += CPUTiming.JumpCycles(0x0209C140, true);
            }
            else
            {
            Cycles += CPUTiming.FetchCycles(0x0209C120, 8, true);
            // A positive count is lowered by one and written back, e.g. 3 becomes 2, and then
            // FUN_020C4E24 is called again with 1 in R1.
            ctx.R1 = ctx.R0 - 1;
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 + 146u);
            Write16(ctx.R0, (ushort)ctx.R1);
            r1k = ctx.R4;
            r2 = (r1k + 0u);
            ctx.C = r2 < r1k; ctx.V = (int)((r1k ^ r2) & (0u ^ r2)) < 0;
            ctx.R0 = r2;
            r15 = 1;
            ctx.N = (int)r15 < 0; ctx.Z = r15 == 0;
            ctx.R1 = r15;
            Cycles += CPUTiming.JumpCycles(0x020C4E24, true);
            r3 = 34193729;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C140);
            FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C140)) return;
            }
            L4:
            Cycles += CPUTiming.FetchCycles(0x0209C140, 6, true);
            ctx.R0 = ctx.R4;
            r2 = (ctx.R0 + 120u);
            // The unsigned halfword at offset 120 is tested against 0xFFFF; R0 becomes 1 on a
            // match and 0 otherwise, and L6 branches on that flag.
            ctx.R1 = Halfword(r2);
            Cycles += CPUTiming.ReadWordCycles(0x0209C168);
            ctx.R0 = 65535;
            r3 = ctx.R1 - ctx.R0;
            ctx.Z = r3 == 0;
            if (!ctx.Z)
            {
            Cycles += CPUTiming.JumpCycles(0x0209C150, true);
            goto L5;
            }
            Cycles += CPUTiming.FetchCycles(0x0209C140, 2, true);
            ctx.R0 = 1;
            Cycles += CPUTiming.JumpCycles(0x0209C152, true);
            goto L6;
            L5:
            Cycles += CPUTiming.FetchCycles(0x0209C140, 1, true);
            ctx.R0 = 0;
            L6:
            Cycles += CPUTiming.FetchCycles(0x0209C140, 2, true);
            r1k = ctx.R0;
            ctx.Z = r1k == 0;
            // A match (R0 = 1) goes to L8 and FUN_0209C16C; any other value falls through to
            // FUN_0209EB0C, and both paths meet at L9.
            if (!ctx.Z)
            {
            Cycles += CPUTiming.JumpCycles(0x0209C15E, true);
            goto L8;
            }
            Cycles += CPUTiming.FetchCycles(0x0209C140, 3, true);
            r1k = ctx.R4;
            ctx.R0 = (r1k + 0u);
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < r1k; ctx.V = (int)((r1k ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
            Cycles += CPUTiming.JumpCycles(0x0209EB0C, true);
            r3 = 34193757;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C15C);
            FUN_0209EB0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C15C)) return;
            L7:
            Cycles += CPUTiming.FetchCycles(0x0209C140, 1, true) + CPUTiming.JumpCycles(0x0209C164, true);
            goto L9;
            L8:
            Cycles += CPUTiming.FetchCycles(0x0209C140, 1, true) + CPUTiming.FetchCycles(0x0209C160, 2, true);
            r1k = ctx.R4;
            ctx.R0 = (r1k + 0u);
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < r1k; ctx.V = (int)((r1k ^ ctx.R0) & (0u ^ ctx.R0)) < 0;
            Cycles += CPUTiming.JumpCycles(0x0209C16C, true);
            r3 = 34193765;
            ctx.R14 = r3;
            Recomp.PushActiveCall(0x0209C164);
            FUN_0209C16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209C164)) return;
            L9:
            Cycles += 1L + CPUTiming.FetchCycles(0x0209C160, 2, true);
            // Both branches end by returning 1, regardless of what the chosen callee returned.
            r1k = 1;
            ctx.N = (int)r1k < 0; ctx.Z = r1k == 0;
            ctx.R0 = r1k;
            ctx.R4 = Read32(ctx.R13);
            pc = Read32(ctx.R13 + 4);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // Same redirect handling as the early exit; only the error-report address differs.
            if ((pc & ~1u) != entry__)
            {
            uint tail__ = pc & ~1u;
            if (tail__ <= 0x0209C150) { switch (tail__) { case 0x0209C120: goto L2; case 0x0209C140: goto L4; case 0x0209C150: goto L5; } }
            else { switch (tail__) { case 0x0209C152: goto L6; case 0x0209C15E: goto L8; case 0x0209C164: goto L9; } }
            if ((pc & ~1u) - 0x0209C102u < 0x6Au)
                throw Recomp.JumpError("FUN_0209C100", 0x0209C166, pc);
            uint trNaN__ = ctx.R14;
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, trNaN__, entry__);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
        }
    }
}
