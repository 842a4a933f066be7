/*
 * Runs a fixed routine for the emulated ARM9 program against the register context `ctx` and the
 * emulated memory. On a fresh entry it saves R3–R7 and LR and reserves a 32-byte frame. It then
 * edits four halfwords at 67112968 and makes four rounds of calls, each storing a value from
 * FUN_02059198 into the word at 35215784 plus 68, 72, 76 or 80. Six calls to FUN_020251A4 and a
 * bit-field update of the word at 67112960 follow, then the saved registers are popped and control
 * returns. Each call site has a resume label, so an interrupted run can re-enter just after any
 * call instead of at the top. Cycle costs are added to `Scheduler.Cycles` at every block and call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 (copied to R4 and later shifted right by 6), R1 (kept in the frame and
        /// also shifted right by 6), R13 and R14. The result is all side effects on memory and on
        /// the called routines' state; the popped return address decides where control goes.
        /// </summary>
        public static void FUN_020599E8(RecompContext ctx)
        {
            // 33921512 is the decimal form of the address in the method's name (0x020599E8).
            Recomp.NoteEntry(33921512);
            // Bit 0 only marks Thumb state, so it is dropped before the return-address comparison
            // at the end. For example, LR = 33921525 gives the sentinel 33921524.
            uint retSentinel = ctx.R14 & ~1u;
            // When a resume is pending, each call's return point is tried in turn. A match jumps
            // straight to the label after that call, so the prologue does not run again and the
            // frame already on the stack is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33921524))
                {
                    goto resume_0x0501B834;
                }
                if (Recomp.TakePendingResume(33921532))
                {
                    goto resume_0x0501B83C;
                }
                if (Recomp.TakePendingResume(33921590))
                {
                    goto resume_0x0501B876;
                }
                if (Recomp.TakePendingResume(33921602))
                {
                    goto resume_0x0501B882;
                }
                if (Recomp.TakePendingResume(33921610))
                {
                    goto resume_0x0501B88A;
                }
                if (Recomp.TakePendingResume(33921624))
                {
                    goto resume_0x0501B898;
                }
                if (Recomp.TakePendingResume(33921640))
                {
                    goto resume_0x0501B8A8;
                }
                if (Recomp.TakePendingResume(33921652))
                {
                    goto resume_0x0501B8B4;
                }
                if (Recomp.TakePendingResume(33921658))
                {
                    goto resume_0x0501B8BA;
                }
                if (Recomp.TakePendingResume(33921674))
                {
                    goto resume_0x0501B8CA;
                }
                if (Recomp.TakePendingResume(33921686))
                {
                    goto resume_0x0501B8D6;
                }
                if (Recomp.TakePendingResume(33921700))
                {
                    goto resume_0x0501B8E4;
                }
                if (Recomp.TakePendingResume(33921706))
                {
                    goto resume_0x0501B8EA;
                }
                if (Recomp.TakePendingResume(33921722))
                {
                    goto resume_0x0501B8FA;
                }
                if (Recomp.TakePendingResume(33921734))
                {
                    goto resume_0x0501B906;
                }
                if (Recomp.TakePendingResume(33921746))
                {
                    goto resume_0x0501B912;
                }
                if (Recomp.TakePendingResume(33921752))
                {
                    goto resume_0x0501B918;
                }
                if (Recomp.TakePendingResume(33921768))
                {
                    goto resume_0x0501B928;
                }
                if (Recomp.TakePendingResume(33921780))
                {
                    goto resume_0x0501B934;
                }
                if (Recomp.TakePendingResume(33921802))
                {
                    goto resume_0x0501B94A;
                }
                if (Recomp.TakePendingResume(33921824))
                {
                    goto resume_0x0501B960;
                }
                if (Recomp.TakePendingResume(33921844))
                {
                    goto resume_0x0501B974;
                }
                if (Recomp.TakePendingResume(33921864))
                {
                    goto resume_0x0501B988;
                }
                if (Recomp.TakePendingResume(33921884))
                {
                    goto resume_0x0501B99C;
                }
                if (Recomp.TakePendingResume(33921904))
                {
                    goto resume_0x0501B9B0;
                }
            }
            // Only the fresh-entry path charges this first fetch and checks for due events; the
            // resume path skips both.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921504, 6, true);
            Recomp.NoteBlock(ctx, 33921512);
            // Due scheduler events are handled here, before any register is saved.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33921512);
        /* 020599e8 : push {r3, r4, r5, r6, r7, lr} */
            uint t07;
            t07 = (ctx.R13);/*020599e8*/
            uint t06;
            t06 = t07 - 24;/*020599e8*/
            // The six words go from the lowest address upward: R3 first, LR last at offset 20. The
            // epilogue reads them back at the same offsets.
            NTRModern.ARM9.Memory.Write32(t06, ctx.R3);/*020599e8*/
            NTRModern.ARM9.Memory.Write32(t06 + 4, ctx.R4);/*020599e8*/
            NTRModern.ARM9.Memory.Write32(t06 + 8, ctx.R5);/*020599e8*/
            NTRModern.ARM9.Memory.Write32(t06 + 12, ctx.R6);/*020599e8*/
            NTRModern.ARM9.Memory.Write32(t06 + 16, ctx.R7);/*020599e8*/
            NTRModern.ARM9.Memory.Write32(t06 + 20, ctx.R14);/*020599e8*/
            // The six consecutive stores are charged less than six separate ones.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t06, 6, true);
            // SP is lowered only after the stores, which use `t06` computed from the old SP.
            ctx.R13 = (ctx.R13) - 24;/*020599e8*/
        /* 020599ea : sub sp, #0x20 */
            ctx.R13 = (ctx.R13) - 32;/*020599ea*/
        /* 020599ec : adds r4, r0, #0 */
            var t08 = ctx.R0;
            // Adding zero copies R0 into R4 and sets N and Z from that value. C and V always come
            // out false because nothing is added.
            var t09 = 0u;/*020599ec*/
            var t10 = (uint)(t08 + t09);/*020599ec*/
            ctx.N = (int)(t10) < 0;/*020599ec*/
            ctx.Z = (t10) == 0;/*020599ec*/
            ctx.C = (t10 < t08);/*020599ec*/
            ctx.V = ((int)((t08 ^ t10) & (t09 ^ t10)) < 0);/*020599ec*/
            ctx.R4 = t10;/*020599ec*/
            // The entry R1 is kept at SP+12 because R1 is overwritten by every call argument setup
            // before it is needed again.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R1);/*020599ee*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33918012, true);
            // The link value is the return point plus one, so the odd address marks a Thumb
            // return. `PushActiveCall` records the even address that the resume dispatch matches.
            ctx.R14 = 33921525;
            Recomp.PushActiveCall(33921524);
            Funcs.FUN_02058C3C(ctx);
            Recomp.PopActiveCall();
            // If a callee starts unwinding, this method returns at once unless `TryResumeAt`
            // accepts the current return point, in which case execution continues at the label
            // below.
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921524)) return;
        resume_0x0501B834:/*33921524*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921504, 4, true);
            // R6 becomes zero and stays zero for the rest of the routine. It is stored as the zero
            // stack argument and the zero trailing word before several calls.
            ctx.R0 = 0;
            var t12 = 0u;
            ctx.N = (int)(t12) < 0;
            ctx.Z = (t12) == 0;
            ctx.R6 = t12;
            // FUN_0200183C is called with R0 = 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33560636, true);
            ctx.R14 = 33921533;
            Recomp.PushActiveCall(33921532);
            Funcs.FUN_0200183C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921532)) return;
        resume_0x0501B83C:/*33921532*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921504, 2, true) + CPUTiming.FetchCycles(33921536, 16, true) + CPUTiming.FetchCycles(33921568, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921924);
            // R5 is set to 67112968. The four halfwords at offsets 0, 2, 4 and 6 each get their
            // low two bits replaced, with R1 = 3 as the clearing mask.
            ctx.R5 = 67112968;
            ctx.R1 = (uint)(3);
            ctx.R2 = Loads.Halfword(ctx.R5);
            ctx.R0 = (uint)(3);
            ctx.R7 = (uint)(1);
            // The first halfword ends with low bits 3. For example, 0x0104 → 0x0104 & ~3 = 0x0104
            // → | 3 = 0x0107.
            ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
            ctx.R0 = ctx.R0 | ctx.R2;
            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R5 + 2);
            ctx.R0 = (uint)(2);
            // R3 = 1 << 17 = 131072, and just below R2 = 98 << 20 = 102760448. Both remain as
            // arguments for the FUN_0205915C call.
            ctx.R3 = (uint)(ctx.R7 << (17));
            // The second halfword gets low bits 2, for example 0x0107 → 0x0104 → 0x0106.
            ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
            ctx.R0 = (uint)(ctx.R0 | ctx.R2);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 4);
            ctx.R2 = (uint)(98 << (20));
            // The third halfword gets low bits 1 from R7, and the fourth just below has its low
            // two bits cleared.
            ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
            ctx.R0 = (uint)(ctx.R0 | ctx.R7);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 6);
            ctx.R0 = (uint)(~ctx.R1 & ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 6, (ushort)ctx.R0);
            var t13 = (uint)(ctx.R7 << (13));
            // For a left shift by 13, carry takes bit 19 of the source. With R7 = 1 that bit is 0,
            // so C is false.
            ctx.C = ((ctx.R7 & 524288) != 0);
            ctx.R0 = t13;
            // 1 << 13 = 8192 is placed in the first stack slot, alongside R0 = 35216388, R1 = 1,
            // R2 and R3 for FUN_0205915C.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921928);
            ctx.R0 = 35216388;
            var t14 = (uint)(1);
            ctx.N = (int)(t14) < 0;
            ctx.Z = (t14) == 0;
            ctx.R1 = t14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919324, true);
            ctx.R14 = 33921591;
            Recomp.PushActiveCall(33921590);
            Funcs.FUN_0205915C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921590)) return;
        resume_0x0501B876:/*33921590*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921568, 5, true) + CPUTiming.FetchCycles(33921600, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921928);
            ctx.R0 = 35216388;
            // R4 still holds the entry R0, so R1 becomes entry R0 >> 6, for example 4096 → 64.
            // Carry takes bit 5, the last bit shifted out.
            var t15 = (uint)(ctx.R4 >> (6));
            ctx.C = ((ctx.R4 & 32) != 0);
            ctx.R1 = t15;
            ctx.R2 = (uint)(1);
            var t16 = 0u;
            ctx.N = (int)(t16) < 0;
            ctx.Z = (t16) == 0;
            ctx.R3 = t16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33921603;
            Recomp.PushActiveCall(33921602);
            // This call uses R2 = 1 and R3 = 0. Its return value in R0 is stored just below.
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921602)) return;
        resume_0x0501B882:/*33921602*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921600, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921932);
            // R4 is set once here to 35215784 and is only read afterwards. The four results of
            // FUN_02059198 go to its offsets 68, 72, 76 and 80.
            ctx.R4 = 35215784;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 68, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33921611;
            Recomp.PushActiveCall(33921610);
            // R0 still holds the value just stored at R4+68, so FUN_02057E30 receives it as its
            // argument.
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921610)) return;
        resume_0x0501B88A:/*33921610*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921600, 7, true);
            // The stack slot is reset to zero (R6) before each FUN_02057E44 call, since earlier
            // calls used it for other values.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            // The stored value is reloaded because the previous call may have changed R0.
            ctx.R0 = Loads.Word(ctx.R4 + 68);
            ctx.R1 = (uint)(0);
            ctx.R2 = (uint)(0);
            var t18 = 0u;
            ctx.N = (int)(t18) < 0;
            ctx.Z = (t18) == 0;
            ctx.R3 = t18;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33921625;
            Recomp.PushActiveCall(33921624);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921624)) return;
        resume_0x0501B898:/*33921624*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921600, 4, true) + CPUTiming.FetchCycles(33921632, 4, true);
            // R0 is left as FUN_02057E44's return value. R1 becomes the halfword at offset 20 of
            // the object whose address was stored at R4+68.
            ctx.R1 = Loads.Word(ctx.R4 + 68);
            ctx.R3 = (uint)(3);
            // R3 = 3 << 8 = 768, and carry takes bit 24 of 3, which is false. The 768 is kept at
            // SP+28 and reused as R3 or R1 by the later calls.
            var t19 = (uint)(ctx.R3 << 8);
            ctx.C = ((ctx.R3 & 16777216) != 0);
            ctx.R3 = t19;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R3);
            var t20 = 0u;
            ctx.N = (int)(t20) < 0;
            ctx.Z = (t20) == 0;
            ctx.R2 = t20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914972, true);
            ctx.R14 = 33921641;
            Recomp.PushActiveCall(33921640);
            Funcs.FUN_0205805C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921640)) return;
        resume_0x0501B8A8:/*33921640*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921632, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921928);
            ctx.R0 = 35216388;
            // The second FUN_02059198 call passes R1 = 768 with R2 = 0. The first call instead
            // passed the shifted entry R0 with R2 = 1.
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = (uint)(0);
            var t24 = 0u;
            ctx.N = (int)(t24) < 0;
            ctx.Z = (t24) == 0;
            ctx.R3 = t24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33921653;
            Recomp.PushActiveCall(33921652);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921652)) return;
        resume_0x0501B8B4:/*33921652*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921632, 3, true);
            // This result goes to offset 72; the next round uses index 1 for both R1 and R2 of
            // FUN_02057E44.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 72, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33921659;
            Recomp.PushActiveCall(33921658);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921658)) return;
        resume_0x0501B8BA:/*33921658*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921632, 3, true) + CPUTiming.FetchCycles(33921664, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 72);
            ctx.R1 = (uint)(1);
            // A copy is saved at SP+24, and the halfword read after the call goes through that
            // copy rather than through R4.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R2 = (uint)(1);
            var t28 = 0u;
            ctx.N = (int)(t28) < 0;
            ctx.Z = (t28) == 0;
            ctx.R3 = t28;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33921675;
            Recomp.PushActiveCall(33921674);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921674)) return;
        resume_0x0501B8CA:/*33921674*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921664, 6, true);
            // The rounds alternate: rounds 0 and 2 finish with FUN_0205805C, rounds 1 and 3 with
            // FUN_02057FD8, each taking R2 = 0 and R3 = 768.
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            var t30 = 0u;
            ctx.N = (int)(t30) < 0;
            ctx.Z = (t30) == 0;
            ctx.R2 = t30;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914840, true);
            ctx.R14 = 33921687;
            Recomp.PushActiveCall(33921686);
            Funcs.FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921686)) return;
        resume_0x0501B8D6:/*33921686*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921664, 5, true) + CPUTiming.FetchCycles(33921696, 2, true);
            // The entry R1 saved at the start is shifted right by 6 here, just as the entry R0 was
            // earlier. It is passed with R2 = 1.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921928);
            ctx.R0 = 35216388;
            var t33 = (uint)(ctx.R1 >> (6));
            ctx.C = ((ctx.R1 & 32) != 0);
            ctx.R1 = t33;
            ctx.R2 = (uint)(1);
            var t34 = 0u;
            ctx.N = (int)(t34) < 0;
            ctx.Z = (t34) == 0;
            ctx.R3 = t34;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33921701;
            Recomp.PushActiveCall(33921700);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921700)) return;
        resume_0x0501B8E4:/*33921700*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921696, 3, true);
            // This result goes to offset 76; its round uses index 2 and saves a copy at SP+20.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 76, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33921707;
            Recomp.PushActiveCall(33921706);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921706)) return;
        resume_0x0501B8EA:/*33921706*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921696, 8, true);
            ctx.R0 = Loads.Word(ctx.R4 + 76);
            ctx.R1 = (uint)(2);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R2 = (uint)(2);
            var t37 = 0u;
            ctx.N = (int)(t37) < 0;
            ctx.Z = (t37) == 0;
            ctx.R3 = t37;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33921723;
            Recomp.PushActiveCall(33921722);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921722)) return;
        resume_0x0501B8FA:/*33921722*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921696, 3, true) + CPUTiming.FetchCycles(33921728, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            var t39 = 0u;
            ctx.N = (int)(t39) < 0;
            ctx.Z = (t39) == 0;
            ctx.R2 = t39;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914972, true);
            ctx.R14 = 33921735;
            Recomp.PushActiveCall(33921734);
            Funcs.FUN_0205805C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921734)) return;
        resume_0x0501B906:/*33921734*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921728, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921928);
            ctx.R0 = 35216388;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = (uint)(0);
            var t43 = 0u;
            ctx.N = (int)(t43) < 0;
            ctx.Z = (t43) == 0;
            ctx.R3 = t43;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33919384, true);
            ctx.R14 = 33921747;
            Recomp.PushActiveCall(33921746);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921746)) return;
        resume_0x0501B912:/*33921746*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921728, 3, true);
            // This result goes to offset 80; its round uses index 3 and saves a copy at SP+16.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 80, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914416, true);
            ctx.R14 = 33921753;
            Recomp.PushActiveCall(33921752);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921752)) return;
        resume_0x0501B918:/*33921752*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921728, 4, true) + CPUTiming.FetchCycles(33921760, 4, true);
            ctx.R0 = Loads.Word(ctx.R4 + 80);
            ctx.R1 = (uint)(3);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R2 = (uint)(3);
            var t47 = 0u;
            ctx.N = (int)(t47) < 0;
            ctx.Z = (t47) == 0;
            ctx.R3 = t47;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914436, true);
            ctx.R14 = 33921769;
            Recomp.PushActiveCall(33921768);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921768)) return;
        resume_0x0501B928:/*33921768*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921760, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            var t49 = 0u;
            ctx.N = (int)(t49) < 0;
            ctx.Z = (t49) == 0;
            ctx.R2 = t49;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33914840, true);
            ctx.R14 = 33921781;
            Recomp.PushActiveCall(33921780);
            Funcs.FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921780)) return;
        resume_0x0501B934:/*33921780*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921760, 6, true) + CPUTiming.FetchCycles(33921792, 5, true);
            // The three stack words passed to FUN_020251A4 are [SP] = 1, [SP+4] = 2 and [SP+8] =
            // 0. The same slots earlier held the arguments of previous calls.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = (uint)(2);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            // R1 is the word at offset 8 of the object stored at R4+72. Only this first
            // FUN_020251A4 call uses offset 72; the other five use R4+80.
            ctx.R1 = Loads.Word(ctx.R4 + 72);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921936);
            ctx.R0 = 35216108;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            // All six FUN_020251A4 calls pass R2 = 32 and R3 = 24. Only R0, the R1 source and the
            // second stack word differ.
            ctx.R2 = (uint)(32);
            var t56 = 24u;
            ctx.N = (int)(t56) < 0;
            ctx.Z = (t56) == 0;
            ctx.R3 = t56;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921803;
            Recomp.PushActiveCall(33921802);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921802)) return;
        resume_0x0501B94A:/*33921802*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921792, 11, true);
            // The second call is the same as the first except for the R4+80 source and R0 =
            // 35216140.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = (uint)(2);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921940);
            ctx.R0 = 35216140;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = (uint)(32);
            var t63 = 24u;
            ctx.N = (int)(t63) < 0;
            ctx.Z = (t63) == 0;
            ctx.R3 = t63;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921825;
            Recomp.PushActiveCall(33921824);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921824)) return;
        resume_0x0501B960:/*33921824*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921824, 10, true);
            // From this call on, the second stack word is 1 (R7) instead of 2. R0 steps through
            // 35216260, 35216292, 35216324 and 35216356.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921944);
            ctx.R0 = 35216260;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = (uint)(32);
            var t70 = 24u;
            ctx.N = (int)(t70) < 0;
            ctx.Z = (t70) == 0;
            ctx.R3 = t70;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921845;
            Recomp.PushActiveCall(33921844);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921844)) return;
        resume_0x0501B974:/*33921844*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921824, 6, true) + CPUTiming.FetchCycles(33921856, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921948);
            ctx.R0 = 35216292;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = (uint)(32);
            var t77 = 24u;
            ctx.N = (int)(t77) < 0;
            ctx.Z = (t77) == 0;
            ctx.R3 = t77;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921865;
            Recomp.PushActiveCall(33921864);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921864)) return;
        resume_0x0501B988:/*33921864*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921856, 10, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921952);
            ctx.R0 = 35216324;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = (uint)(32);
            var t84 = 24u;
            ctx.N = (int)(t84) < 0;
            ctx.Z = (t84) == 0;
            ctx.R3 = t84;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921885;
            Recomp.PushActiveCall(33921884);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921884)) return;
        resume_0x0501B99C:/*33921884*/
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33921856, 2, true) + CPUTiming.FetchCycles(33921888, 8, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921956);
            ctx.R0 = 35216356;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = (uint)(32);
            var t91 = 24u;
            ctx.N = (int)(t91) < 0;
            ctx.Z = (t91) == 0;
            ctx.R3 = t91;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706404, true);
            ctx.R14 = 33921905;
            Recomp.PushActiveCall(33921904);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(33921904)) return;
        resume_0x0501B9B0:/*33921904*/
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33921888, 8, true) + CPUTiming.FetchCycles(33921920, 2, true);
            // R5 drops from 67112968 to 67112960. Only V is updated by this subtraction; the old
            // N, Z and C are kept.
            var t95 = ctx.R5;
            var t97 = 8u;
            var t98 = (uint)(t95 - t97);
            ctx.V = (int)((t95 ^ t97) & (t95 ^ t98)) < 0;
            ctx.R5 = t98;
            ctx.R1 = Loads.Word(ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33921960);
            // The mask 4294959359 (0xFFFFE0FF) clears bits 8 through 12. The OR with 31 << 8 =
            // 7936 then sets all five bits again.
            ctx.R0 = (uint)(4294959359);
            ctx.R1 = (uint)(ctx.R1 & ctx.R0);
            ctx.R0 = (uint)(31);
            var t99 = (uint)(ctx.R0 << (8));
            ctx.C = ((ctx.R0 & 16777216) != 0);
            ctx.R0 = t99;
            // As a worked case, word 0x00010000 → AND keeps 0x00010000 → OR gives 0x00011F00. N
            // and Z are set from this result.
            var t100 = (uint)(ctx.R0 | ctx.R1);
            ctx.N = (int)(t100) < 0;
            ctx.Z = (t100) == 0;
            ctx.R0 = t100;
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            // The 32-byte frame is released first, so the pop reads the six words at the same
            // place the prologue wrote them.
            ctx.R13 = (ctx.R13) + 32;
            uint t102;
            t102 = (ctx.R13);
            uint t101;
            t101 = t102;
            // R3–R7 are restored from offsets 0–16. The word at offset 20 becomes the return
            // target `t103` instead of going into a register.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(t101);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(t101 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(t101 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(t101 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(t101 + 16);
            var t103 = NTRModern.ARM9.Memory.Read32(t101 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t101, 6, false);
            // SP ends 24 higher, back to its value on entry.
            ctx.R13 = (uint)(t102 + 24);
            // The jump is charged as Thumb or ARM according to bit 0 of the popped address.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t103, (t103 & 1) != 0);
            // A popped address equal to the entry LR, ignoring bit 0, falls through to a normal
            // return. An address inside 33921514–33921963, this routine's own range, raises
            // `Recomp.JumpError`. Any other address is followed with `IndirectJump` and then
            // handed to `TailJump` with the LR and sentinel.
            if ((t103 & ~1u) != retSentinel) { if ((t103 & ~1u) - 33921514u < 450u) throw Recomp.JumpError("FUN_020599E8", 33921922, t103); var lr02059bb8 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, t103); LibRecomp.ARM9.Recomp.TailJump(ctx, lr02059bb8, retSentinel); }
            // The Thumb state bit, bit 5 of CPSR, is replaced by bit 0 of the popped return
            // address, and all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((t103 & 1u) << (5)), 0xFF);
            // Reaching here means the popped address matched the caller's LR, so a plain C# return
            // hands control back to the caller.
            return;
        }
    }
}
