/*
 * Runs four ARM Thumb routines on the shared RecompContext registers and emulated memory, charging
 * Scheduler.Cycles as they go. FUN_02076284, FUN_020762D4 and FUN_02076340 reserve a stack frame
 * and call FUN_02076248 with a pointer to it and the first word their R0 argument points at. They
 * then pass the same frame to a further routine, on most paths together with a byte read from one
 * fixed address. FUN_0207632C computes the word at R0+0xC plus R1*0x14 and tail-jumps. Each direct
 * call is bracketed by PushActiveCall and PopActiveCall and followed by a resume label. Every exit
 * compares its branch target with the LR captured on entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a pointer whose first word is read, plus R1, R2, R3 and one stacked
        /// argument. It returns in R0 the result of FUN_020758E4. Only when R2 is zero and that
        /// result is non-negative does it also call FUN_020772E4 on the 0x14-byte record that the
        /// result indexes.
        /// </summary>
        public static void FUN_02076284(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2076284);
            // Entry return address with the Thumb bit cleared; the exit compares the popped target
            // against it to tell an ordinary return from a jump elsewhere.
            uint LR = ctx.R14 & 0xfffffffe;
            // When TakePendingResume accepts one of these addresses, execution jumps straight to
            // its label and skips the prologue, so the emulated stack and registers must already
            // hold that point's state. Three labels are the points just after a call; 0x20762bc is
            // a branch join.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2076298)) goto L_0x2076298;
                if (Recomp.TakePendingResume(0x20762a8)) goto L_0x20762a8;
                if (Recomp.TakePendingResume(0x20762bc)) goto L_0x20762bc;
                if (Recomp.TakePendingResume(0x20762ca)) goto L_0x20762ca;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076280, 10, true);
            Recomp.NoteBlock(ctx, 0x2076284);
            // The entry block's fetch cost is charged first, so HandleEvents sees it once
            // Scheduler.Cycles reaches NextEvent; this is the only event check in the method.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2076284);
            // Pushes R3-R7 and R14 as six words below SP, with the lowest register at the lowest
            // address; the epilogue reads them back in the same layout.
            uint old_sp_0x2076284 = ctx.R13;
            uint push_base_0x2076284 = old_sp_0x2076284 - 0x18;
            Write32(push_base_0x2076284, ctx.R3);
            Write32(push_base_0x2076284 + 0x4, ctx.R4);
            Write32(push_base_0x2076284 + 0x8, ctx.R5);
            Write32(push_base_0x2076284 + 0xc, ctx.R6);
            Write32(push_base_0x2076284 + 0x10, ctx.R7);
            Write32(push_base_0x2076284 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base_0x2076284, 6, true);
            ctx.R13 = old_sp_0x2076284 - 0x18;
            // Reserves 0x18 bytes of locals. The caller's stacked argument now sits at SP+0x30
            // (0x18 of locals plus 0x18 of saved registers).
            ctx.R13 = ctx.R13 - 0x18;
            // The incoming R0-R3 are parked in R6, R4, R5 and R7 so they survive the calls that
            // follow.
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R1;
            // First call: R1 = the word R0 points at, and R0 = SP+4, a pointer into the local
            // area.
            ctx.R1 = Word(ctx.R6);
            ctx.R0 = (uint)(ctx.R13 + 0x4);
            ctx.R5 = ctx.R2;
            // Flag-setting move of R3 into R7. Adding zero can never carry or overflow, so C and V
            // always end false, while N and Z follow R3.
            uint val_0x2076290 = ctx.R3;
            uint val_0x2076292 = (uint)(0x0);
            uint sum_0x2076294 = val_0x2076290 + val_0x2076292;
            ctx.N = (int)sum_0x2076294 < 0;
            ctx.Z = sum_0x2076294 == 0;
            ctx.C = sum_0x2076294 < val_0x2076290;
            ctx.V = (int)((val_0x2076290 ^ sum_0x2076294) & (val_0x2076292 ^ sum_0x2076294)) < 0;
            ctx.R7 = sum_0x2076294;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076248, true);
            // The return address has bit 0 set to mark a Thumb return; PushActiveCall records the
            // same address without it, matching the label below.
            ctx.R14 = 0x2076299;
            Recomp.PushActiveCall(0x2076298);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution leaves this method unless TryResumeAt accepts this return
            // point, in which case it continues at the label that follows.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2076298)) return;
            L_0x2076298:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076280, 4, true) + CPUTiming.FetchCycles(0x20762a0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20762d0);
            // R3 becomes a byte loaded from a fixed address and is passed as the fourth argument
            // to FUN_020758E4.
            ctx.R3 = 35256250;
            // The original R2 is stored at the bottom of the local area, the slot the ARM calling
            // convention uses for a fifth argument.
            Write32(ctx.R13, ctx.R5);
            ctx.R3 = Read8(ctx.R3);
            // Arguments for FUN_020758E4: R0 = SP+4 (the same local area), R1 = original R1, R2 =
            // 1, R3 = the byte.
            ctx.R0 = (uint)(ctx.R13 + 0x4);
            uint op1_0x20762a0 = ctx.R4;
            uint op2_0x20762a0 = 0;
            uint sum_0x20762a0 = op1_0x20762a0 + op2_0x20762a0;
            ctx.C = sum_0x20762a0 < op1_0x20762a0;
            ctx.V = (int)((op1_0x20762a0 ^ sum_0x20762a0) & (op2_0x20762a0 ^ sum_0x20762a0)) < 0;
            ctx.R1 = sum_0x20762a0;
            uint and_result_0x20762a2 = (uint)(0x1);
            ctx.N = (int)and_result_0x20762a2 < 0;
            ctx.Z = and_result_0x20762a2 == 0;
            ctx.R2 = and_result_0x20762a2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20758e4, true);
            ctx.R14 = 0x20762a9;
            Recomp.PushActiveCall(0x20762a8);
            Funcs.FUN_020758E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20762a8)) return;
            L_0x20762a8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762a0, 3, true);
            // The FUN_020758E4 result is kept in R4; it is what the shared exit returns.
            ctx.R4 = ctx.R0;
            uint val_0x20762ac = ctx.R5;
            // A non-zero original R2 returns that result at once and skips the record update.
            ctx.Z = val_0x20762ac == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20762ca, true);
                goto L_0x20762ca;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762a0, 2, true);
            uint val_0x20762b0 = ctx.R4;
            uint val_0x20762b2 = (uint)(0x0);
            // Signed less-than test against zero. Subtracting 0 leaves V false, so the branch is
            // taken exactly when bit 31 of R4 is set. For example, R4 = 0xFFFFFFFF (-1) returns -1
            // untouched, while R4 = 3 carries on.
            uint diff_0x20762b2 = val_0x20762b0 - val_0x20762b2;
            ctx.N = (int)diff_0x20762b2 < 0;
            ctx.V = (int)((val_0x20762b0 ^ val_0x20762b2) & (val_0x20762b0 ^ diff_0x20762b2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20762ca, true);
                goto L_0x20762ca;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762a0, 4, true);
            // Reads the caller's stacked argument at SP+0x30 and turns it into R1 = 2 when it is
            // non-zero, otherwise R1 = 0.
            ctx.R0 = Word((uint)(ctx.R13 + 0x30));
            ctx.R1 = 0x2;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20762bc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20762a0, 1, true);
                ctx.R1 = 0x0;
            }
            // Join point for both R1 choices; it can also be entered directly as a resume or jump
            // target.
            L_0x20762bc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762a0, 2, true) + CPUTiming.FetchCycles(0x20762c0, 5, true);
            ctx.R0 = 0x14;
            // The word at SP+0x10 is offset 0xC of the area passed as SP+4, and it serves as the
            // base of an array of 0x14-byte records.
            ctx.R2 = Word((uint)(ctx.R13 + 0x10));
            // R0 = base + R4 * 0x14 selects record number R4; for example, R4 = 2 gives base +
            // 0x28. The product wraps modulo 2^32.
            uint product_0x20762c0 = ctx.R4 * ctx.R0;
            ctx.R0 = product_0x20762c0;
            ctx.R0 = ctx.R2 + ctx.R0;
            // R2 = original R3 via a flag-setting move, making the call FUN_020772E4(record, 0 or
            // 2, original R3).
            uint val_0x20762c4 = ctx.R7;
            uint val_0x20762c6 = (uint)(0x0);
            uint sum_0x20762c6 = val_0x20762c4 + val_0x20762c6;
            ctx.N = (int)sum_0x20762c6 < 0;
            ctx.Z = sum_0x20762c6 == 0;
            ctx.C = sum_0x20762c6 < val_0x20762c4;
            ctx.V = (int)((val_0x20762c4 ^ sum_0x20762c6) & (val_0x20762c6 ^ sum_0x20762c6)) < 0;
            ctx.R2 = sum_0x20762c6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20772e4, true);
            ctx.R14 = 0x20762cb;
            Recomp.PushActiveCall(0x20762ca);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20762ca)) return;
            // Shared exit. R0 is set from R4, which held the FUN_020758E4 result before any later
            // call, so whatever FUN_020772E4 left in R0 is not returned.
            L_0x20762ca:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20762c0, 3, true);
            uint op1_0x20762ca = ctx.R4;
            uint op2_0x20762ca = (uint)(0x0);
            uint sum_0x20762ca = op1_0x20762ca + op2_0x20762ca;
            ctx.N = (int)sum_0x20762ca < 0;
            ctx.Z = sum_0x20762ca == 0;
            ctx.C = sum_0x20762ca < op1_0x20762ca;
            ctx.V = (int)((op1_0x20762ca ^ sum_0x20762ca) & (op2_0x20762ca ^ sum_0x20762ca)) < 0;
            ctx.R0 = sum_0x20762ca;
            // Frees the 0x18-byte local area, then pops the six saved words. The slot that held
            // R14 becomes the branch target instead of being written back to a register.
            ctx.R13 = ctx.R13 + 0x18;
            uint old_sp_0x20762ce = ctx.R13;
            ctx.R3 = Read32(old_sp_0x20762ce);
            ctx.R4 = Read32(old_sp_0x20762ce + 0x4);
            ctx.R5 = Read32(old_sp_0x20762ce + 0x8);
            ctx.R6 = Read32(old_sp_0x20762ce + 0xc);
            ctx.R7 = Read32(old_sp_0x20762ce + 0x10);
            uint target_0x20762ce = Read32(old_sp_0x20762ce + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(old_sp_0x20762ce, 6, false);
            ctx.R13 = old_sp_0x20762ce + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0x20762ce, (target_0x20762ce & 1) != 0);
            // A target equal to the entry LR is an ordinary return and goes straight to the CPSR
            // update.
            if ((target_0x20762ce & ~1u) != LR)
            {
                // Otherwise, a target that names a label in this method continues there.
                switch (target_0x20762ce & ~1u)
                {
                    case 0x20762bc:
                        goto L_0x20762bc;
                    case 0x20762ca:
                        goto L_0x20762ca;
                }
                // Unsigned range test: target - 0x2076286 < 0x4E covers 0x2076286 through
                // 0x20762D3, and a target below the start wraps to a huge value and fails. A hit
                // that is not a known label cannot be entered, so it raises a JumpError; the entry
                // address itself lies outside the range.
                if (((target_0x20762ce & ~1u) - 0x2076286) < 0x4e)
                {
                    throw Recomp.JumpError("FUN_02076284", 0x20762ce, target_0x20762ce);
                }
                // Any other target leaves this method. IndirectJump runs it, and TailJump receives
                // the R14 from before that jump together with the entry LR.
                uint old_lr_0x20762ce = ctx.R14;
                Recomp.IndirectJump(ctx, target_0x20762ce);
                Recomp.TailJump(ctx, old_lr_0x20762ce, LR);
            }
            // Bit 5 of CPSR is the Thumb bit. It is rebuilt from bit 0 of the return address before
            // control returns.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target_0x20762ce & 0x1) << 5, 255);
        }
        /// <summary>
        /// Takes R0 as a pointer whose first word is read, plus R1 and R2, and branches on whether
        /// R2 is 0xFFFFFFFF. If it is, the method returns the result of FUN_02075A70 on a local
        /// area. Otherwise it calls a function pointer reached through a local area and returns R2.
        /// </summary>
        public static void FUN_020762D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20762d4);
            uint LR = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                // Six resume points. Four follow calls (FUN_02076248 twice, FUN_02075A70 and the
                // indirect call), and two are branch joins.
                if (Recomp.TakePendingResume(0x20762f0)) goto L_0x20762f0;
                if (Recomp.TakePendingResume(0x207630a)) goto L_0x207630a;
                if (Recomp.TakePendingResume(0x207630c)) goto L_0x207630c;
                if (Recomp.TakePendingResume(0x2076316)) goto L_0x2076316;
                if (Recomp.TakePendingResume(0x2076320)) goto L_0x2076320;
                if (Recomp.TakePendingResume(0x2076322)) goto L_0x2076322;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762c0, 6, true) + CPUTiming.FetchCycles(0x20762e0, 3, true);
            Recomp.NoteBlock(ctx, 0x20762d4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20762d4);
            // Saves R3, R4, R5 and R14 (0x10 bytes), then reserves 0x28 bytes of locals.
            uint old_sp_0x20762d4 = ctx.R13;
            uint push_base_0x20762d4 = old_sp_0x20762d4 - 0x10;
            Write32(push_base_0x20762d4, ctx.R3);
            Write32(push_base_0x20762d4 + 0x4, ctx.R4);
            Write32(push_base_0x20762d4 + 0x8, ctx.R5);
            Write32(push_base_0x20762d4 + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base_0x20762d4, 4, true);
            ctx.R13 = old_sp_0x20762d4 - 0x10;
            ctx.R13 = ctx.R13 - 0x28;
            ctx.R3 = ctx.R0;
            ctx.R0 = 0x0;
            ctx.R5 = ctx.R2;
            // R0 = ~0 = 0xFFFFFFFF. Only R2 = 0xFFFFFFFF gives a zero difference and falls
            // through; for example, R2 = 5 jumps to L_0x207630c.
            ctx.R0 = ~ctx.R0;
            ctx.R4 = ctx.R1;
            uint diff_0x20762e0 = ctx.R5 - ctx.R0;
            ctx.Z = diff_0x20762e0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207630c, true);
                goto L_0x207630c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762e0, 5, true);
            // This path puts its local area at SP+0x14 and keeps the pointer in R5 for the second
            // call.
            ctx.R5 = (uint)(ctx.R13 + 0x14);
            ctx.R1 = Word(ctx.R3);
            uint val_0x20762ea = ctx.R5;
            uint val_0x20762ec = (uint)(0x0);
            uint sum_0x20762ee = val_0x20762ea + val_0x20762ec;
            ctx.N = (int)sum_0x20762ee < 0;
            ctx.Z = sum_0x20762ee == 0;
            ctx.C = sum_0x20762ee < val_0x20762ea;
            ctx.V = (int)((val_0x20762ea ^ sum_0x20762ee) & (val_0x20762ec ^ sum_0x20762ee)) < 0;
            ctx.R0 = sum_0x20762ee;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076248, true);
            ctx.R14 = 0x20762f1;
            Recomp.PushActiveCall(0x20762f0);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20762f0)) return;
            L_0x20762f0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20762e0, 8, true) + CPUTiming.FetchCycles(0x2076300, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076328);
            ctx.R3 = 35256250;
            // R1 takes the caller's R1 for FUN_02075A70, which frees R4 to serve as scratch for
            // the byte.
            ctx.R1 = ctx.R4;
            ctx.R4 = Read8(ctx.R3);
            ctx.R3 = 0x1;
            ctx.R2 = 0x1;
            // Clearing bit 0 and then ORing in 1 forces bit 0 on, so 0x06 and 0x07 both become
            // 0x07.
            ctx.R4 = ctx.R4 & ~ctx.R3;
            ctx.R3 = ctx.R4;
            ctx.R3 = ctx.R3 | ctx.R2;
            // Shifting left and then right by 16 zero-extends the low halfword, which leaves a
            // byte value such as 0x07 unchanged.
            ctx.R3 = ctx.R3 << 16;
            uint op1_0x2076304 = ctx.R5;
            uint op2_0x2076304 = (uint)(0x0);
            uint sum_0x2076304 = op1_0x2076304 + op2_0x2076304;
            ctx.V = (int)((op1_0x2076304 ^ sum_0x2076304) & (op2_0x2076304 ^ sum_0x2076304)) < 0;
            // R0 = SP+0x14 again, so the call is FUN_02075A70(local area, original R1, 1, byte |
            // 1).
            ctx.R0 = sum_0x2076304;
            uint val_0x2076306 = ctx.R3 >> 16;
            ctx.N = (int)val_0x2076306 < 0;
            ctx.Z = val_0x2076306 == 0;
            ctx.C = (ctx.R3 & 0x8000) != 0;
            ctx.R3 = val_0x2076306;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075a70, true);
            ctx.R14 = 0x207630b;
            Recomp.PushActiveCall(0x207630a);
            Funcs.FUN_02075A70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207630a)) return;
            L_0x207630a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076300, 1, true);
            // Jumps past the R0 = R5 step, so the R0 left by FUN_02075A70 is what this path
            // returns.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076322, true);
            goto L_0x2076322;
            L_0x207630c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076300, 5, true);
            // Path for R2 != 0xFFFFFFFF: the local area starts at SP itself, and R4 keeps that
            // address across the call.
            ctx.R4 = ctx.R13;
            ctx.R1 = Word(ctx.R3);
            uint val_0x2076310 = ctx.R4;
            uint val_0x2076312 = (uint)(0x0);
            uint sum_0x2076312 = val_0x2076310 + val_0x2076312;
            ctx.N = (int)sum_0x2076312 < 0;
            ctx.Z = sum_0x2076312 == 0;
            ctx.C = sum_0x2076312 < val_0x2076310;
            ctx.V = (int)((val_0x2076310 ^ sum_0x2076312) & (val_0x2076312 ^ sum_0x2076312)) < 0;
            ctx.R0 = sum_0x2076312;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076248, true);
            ctx.R14 = 0x2076317;
            Recomp.PushActiveCall(0x2076316);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2076316)) return;
            L_0x2076316:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076300, 5, true);
            ctx.R0 = ctx.R4;
            // The word at SP is used as a table pointer. The word 0x18 bytes into that table is
            // then called with R0 = SP and R1 = original R2.
            ctx.R2 = Word(ctx.R0);
            uint val_0x207631a = ctx.R5;
            uint val_0x207631c = (uint)(0x0);
            uint sum_0x207631c = val_0x207631a + val_0x207631c;
            ctx.N = (int)sum_0x207631c < 0;
            ctx.Z = sum_0x207631c == 0;
            ctx.C = sum_0x207631c < val_0x207631a;
            ctx.V = (int)((val_0x207631a ^ sum_0x207631c) & (val_0x207631c ^ sum_0x207631c)) < 0;
            ctx.R1 = sum_0x207631c;
            ctx.R2 = Word(ctx.R2 + 0x18);
            uint target_0x207631e = ctx.R2;
            ctx.R14 = 0x2076321;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0x207631e, (target_0x207631e & 1) != 0);
            ctx.R14 = 0x2076321;
            // The target is resolved at run time through LookupFunc. This site is not bracketed by
            // PushActiveCall and PopActiveCall, but it still checks for unwinding afterwards.
            Recomp.LookupFunc(target_0x207631e)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2076320)) return;
            L_0x2076320:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076320, 1, true);
            // This path returns the original R2 in R0.
            uint op1_0x2076320 = ctx.R5;
            uint op2_0x2076320 = (uint)(0x0);
            uint sum_0x2076320 = op1_0x2076320 + op2_0x2076320;
            ctx.N = (int)sum_0x2076320 < 0;
            ctx.Z = sum_0x2076320 == 0;
            ctx.C = sum_0x2076320 < op1_0x2076320;
            ctx.V = (int)((op1_0x2076320 ^ sum_0x2076320) & (op2_0x2076320 ^ sum_0x2076320)) < 0;
            ctx.R0 = sum_0x2076320;
            L_0x2076322:;
            // Shared exit: frees the 0x28 bytes of locals, then pops R3-R5 and the return target.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2076320, 2, true);
            ctx.R13 = ctx.R13 + 0x28;
            uint old_sp_0x2076324 = ctx.R13;
            ctx.R3 = Read32(old_sp_0x2076324);
            ctx.R4 = Read32(old_sp_0x2076324 + 0x4);
            ctx.R5 = Read32(old_sp_0x2076324 + 0x8);
            uint target_0x2076324 = Read32(old_sp_0x2076324 + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(old_sp_0x2076324, 4, false);
            ctx.R13 = old_sp_0x2076324 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0x2076324, (target_0x2076324 & 1) != 0);
            if ((target_0x2076324 & ~1u) != LR)
            {
                switch (target_0x2076324 & ~1u)
                {
                    case 0x207630c:
                        goto L_0x207630c;
                    case 0x2076320:
                        goto L_0x2076320;
                    case 0x2076322:
                        goto L_0x2076322;
                }
                // The range test covers 0x20762D6 through 0x207632B (0x56 bytes), so only the
                // three labels above can be entered from inside.
                if (((target_0x2076324 & ~1u) - 0x20762d6) < 0x56)
                {
                    throw Recomp.JumpError("FUN_020762D4", 0x2076324, target_0x2076324);
                }
                uint old_lr_0x2076324 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0x2076324);
                Recomp.TailJump(ctx, old_lr_0x2076324, LR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target_0x2076324 & 0x1) << 5, 255);
        }
        /// <summary>
        /// Routine with no stack frame. It sets R0 = (word at R0+0xC) + R1*0x14 and R1 = 0, then
        /// branches to a fixed address, leaving R14 holding the caller's return address. For
        /// example, a base of 0x02100000 with R1 = 3 gives R0 = 0x0210003C.
        /// </summary>
        public static void FUN_0207632C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207632c);
            uint LR = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076320, 8, true);
            Recomp.NoteBlock(ctx, 0x207632c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207632c);
            ctx.R3 = Word(ctx.R0 + 0xc);
            ctx.R0 = ctx.R1;
            ctx.R2 = 0x14;
            // Same record indexing as in FUN_02076284: the index times 0x14 is added to the base;
            // the product and the sum wrap modulo 2^32.
            uint op3_0x2076336 = ctx.R2 * ctx.R0;
            ctx.R0 = op3_0x2076336;
            uint op1_0x2076338 = ctx.R3;
            uint op2_0x2076338 = ctx.R0;
            uint sum_0x2076338 = op1_0x2076338 + op2_0x2076338;
            ctx.C = sum_0x2076338 < op1_0x2076338;
            ctx.V = (int)((op1_0x2076338 ^ sum_0x2076338) & (op2_0x2076338 ^ sum_0x2076338)) < 0;
            ctx.R0 = sum_0x2076338;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207633c);
            ctx.R3 = 33528040;
            uint zero_0x207633c = (uint)(0x0);
            ctx.N = (int)zero_0x207633c < 0;
            ctx.Z = zero_0x207633c == 0;
            ctx.R1 = zero_0x207633c;
            uint target_0x207633e = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0x207633e, (target_0x207633e & 1) != 0);
            // The fixed target lies below this method's start, so target - 0x207632E wraps to a
            // large value and never trips the range check. Unless the target equals LR, control
            // goes to IndirectJump and then TailJump.
            if ((target_0x207633e & ~1u) != LR)
            {
                if (((target_0x207633e & ~1u) - 0x207632e) < 0x12)
                {
                    throw Recomp.JumpError("FUN_0207632C", 0x207633a, target_0x207633e);
                }

                uint old_lr = ctx.R14;
                Recomp.IndirectJump(ctx, target_0x207633e);
                Recomp.TailJump(ctx, old_lr, LR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1) << 5, 255);
        }
        /// <summary>
        /// Takes R0 as a pointer whose first word is read, plus R1 and R2, and reduces R2 to a
        /// flag. It returns the result of FUN_02075A98(local area at SP, original R1, flag,
        /// fixed-address byte).
        /// </summary>
        public static void FUN_02076340(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2076340);
            uint LR = ctx.R14 & 0xfffffffe;
            // Three resume labels: the join after the flag choice and the point after each of the
            // two calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2076350)) goto L_0x2076350;
                if (Recomp.TakePendingResume(0x207635a)) goto L_0x207635a;
                if (Recomp.TakePendingResume(0x207636a)) goto L_0x207636a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076340, 7, true);
            Recomp.NoteBlock(ctx, 0x2076340);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2076340);
            // Saves R3-R6 and R14 (0x14 bytes), then reserves another 0x14 bytes of locals
            // starting at SP.
            uint old_sp_0x2076340 = ctx.R13;
            uint push_base_0x2076340 = old_sp_0x2076340 - 0x14;
            Write32(push_base_0x2076340, ctx.R3);
            Write32(push_base_0x2076340 + 0x4, ctx.R4);
            Write32(push_base_0x2076340 + 0x8, ctx.R5);
            Write32(push_base_0x2076340 + 0xc, ctx.R6);
            Write32(push_base_0x2076340 + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base_0x2076340, 5, true);
            ctx.R13 = old_sp_0x2076340 - 0x14;
            ctx.R13 = ctx.R13 - 0x14;
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R1;
            // R4 = 1 unless R2 is zero; for example, R2 = 0x100 gives 1 and R2 = 0 gives 0.
            ctx.R4 = 0x1;
            uint val_0x207634a = ctx.R2;
            ctx.Z = val_0x207634a == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2076350, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2076340, 1, true);
                ctx.R4 = 0x0;
            }
            L_0x2076350:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076340, 5, true);
            // R6 keeps the local-area address across FUN_02076248 so that it can be passed again
            // as R0.
            ctx.R6 = ctx.R13;
            ctx.R1 = Word(ctx.R3);
            uint val_0x2076354 = ctx.R6;
            uint val_0x2076356 = (uint)(0x0);
            uint sum_0x2076356 = val_0x2076354 + val_0x2076356;
            ctx.N = (int)sum_0x2076356 < 0;
            ctx.Z = sum_0x2076356 == 0;
            ctx.C = sum_0x2076356 < val_0x2076354;
            ctx.V = (int)((val_0x2076354 ^ sum_0x2076356) & (val_0x2076356 ^ sum_0x2076356)) < 0;
            ctx.R0 = sum_0x2076356;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076248, true);
            ctx.R14 = 0x207635b;
            Recomp.PushActiveCall(0x207635a);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207635a)) return;
            L_0x207635a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2076340, 3, true) + CPUTiming.FetchCycles(0x2076360, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076370);
            ctx.R3 = 35256250;
            // Shifting left and then right by 24 zero-extends the low byte of the flag, so 0 and 1
            // pass through unchanged.
            ctx.R2 = ctx.R4 << 24;
            ctx.R3 = Read8(ctx.R3);
            ctx.R0 = ctx.R6;
            uint op1_0x2076364 = ctx.R5;
            uint op2_0x2076364 = (uint)(0x0);
            uint sum_0x2076364 = op1_0x2076364 + op2_0x2076364;
            ctx.V = (int)((op1_0x2076364 ^ sum_0x2076364) & (op2_0x2076364 ^ sum_0x2076364)) < 0;
            ctx.R1 = sum_0x2076364;
            uint val_0x2076366 = ctx.R2 >> 24;
            ctx.N = (int)val_0x2076366 < 0;
            ctx.Z = val_0x2076366 == 0;
            ctx.C = (ctx.R2 & 0x800000) != 0;
            ctx.R2 = val_0x2076366;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075a98, true);
            ctx.R14 = 0x207636b;
            Recomp.PushActiveCall(0x207636a);
            Funcs.FUN_02075A98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207636a)) return;
            L_0x207636a:;
            // The exit returns whatever FUN_02075A98 left in R0. It frees the locals, then pops
            // R3-R6 and the return target.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2076360, 2, true);
            ctx.R13 = ctx.R13 + 0x14;
            uint old_sp_0x207636c = ctx.R13;
            ctx.R3 = Read32(old_sp_0x207636c);
            ctx.R4 = Read32(old_sp_0x207636c + 0x4);
            ctx.R5 = Read32(old_sp_0x207636c + 0x8);
            ctx.R6 = Read32(old_sp_0x207636c + 0xc);
            uint target_0x207636c = Read32(old_sp_0x207636c + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(old_sp_0x207636c, 5, false);
            ctx.R13 = old_sp_0x207636c + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0x207636c, (target_0x207636c & 1) != 0);
            if ((target_0x207636c & ~1u) != LR)
            {
                // 0x2076350 is the only label an in-method target can reach. The range test below
                // covers 0x2076342 through 0x2076373.
                if ((target_0x207636c & ~1u) == 0x2076350)
                {
                    goto L_0x2076350;
                }
                if (((target_0x207636c & ~1u) - 0x2076342) < 0x32)
                {
                    throw Recomp.JumpError("FUN_02076340", 0x207636c, target_0x207636c);
                }
                uint old_lr_0x207636c = ctx.R14;
                Recomp.IndirectJump(ctx, target_0x207636c);
                Recomp.TailJump(ctx, old_lr_0x207636c, LR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target_0x207636c & 0x1) << 5, 255);
        }
    }
}
