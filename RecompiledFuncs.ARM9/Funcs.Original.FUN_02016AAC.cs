/*
 * Recompiled Thumb routine that takes a 64-bit IEEE 754 double, low word in R0 and high word in
 * R1, clears the fraction bits that its exponent leaves below the binary point, and returns the
 * result in R0:R1. The unbiased exponent picks one of four paths: below 0, 0 to 19 (mask in the
 * high word), 20 to 51 (mask in the low word, with carry into the high word), and 52 or more,
 * where the value is returned as is or, for the all-ones exponent field, passed twice to
 * FUN_020171D4. Before changing anything, each fractional path calls FUN_020171D4 with a fixed
 * word pair and the input, then FUN_02017E34 against zero. It alters the value only when that
 * leaves C set and Z clear, and on those paths a positive high word first gains one unit at the
 * lowest kept bit. Guest state lives in ctx and on the guest stack; every exit pops the saved
 * registers and dispatches on the popped return address, and after an unwind the method re-enters
 * at the matching resume label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02016AAC(RecompContext ctx)
        {
            // Guest addresses below are plain decimals; 33647276 is this routine's entry, and
            // every call-site, resume and dispatch address lies just above it.
            Recomp.NoteEntry(33647276u);
            // The caller's return address with the Thumb bit cleared; a popped target equal to it
            // means an ordinary return, so control goes straight to resume_L21 instead of through
            // IndirectJump.
            uint ret = ctx.R14 & ~1u;
            // Holds the last popped return target. Every path into resume_L21 assigns it first,
            // and its bit 0 feeds the mode bit written there.
            uint jmptgt;
            // When an unwind is being resumed, the pending address names the instruction just
            // after one of this routine's calls or branch targets. Each is tested in turn, and a
            // match jumps into the middle of the body with registers and stack already restored in
            // ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33647314u)) { goto resume_L0; }
                if (Recomp.TakePendingResume(33647324u)) { goto resume_L1; }
                if (Recomp.TakePendingResume(33647334u)) { goto resume_L2; }
                if (Recomp.TakePendingResume(33647338u)) { goto resume_L3; }
                if (Recomp.TakePendingResume(33647348u)) { goto resume_L4; }
                if (Recomp.TakePendingResume(33647374u)) { goto resume_L5; }
                if (Recomp.TakePendingResume(33647386u)) { goto resume_L6; }
                if (Recomp.TakePendingResume(33647394u)) { goto resume_L7; }
                if (Recomp.TakePendingResume(33647408u)) { goto resume_L8; }
                if (Recomp.TakePendingResume(33647414u)) { goto resume_L9; }
                if (Recomp.TakePendingResume(33647438u)) { goto resume_L10; }
                if (Recomp.TakePendingResume(33647446u)) { goto resume_L11; }
                if (Recomp.TakePendingResume(33647458u)) { goto resume_L12; }
                if (Recomp.TakePendingResume(33647490u)) { goto resume_L13; }
                if (Recomp.TakePendingResume(33647502u)) { goto resume_L14; }
                if (Recomp.TakePendingResume(33647510u)) { goto resume_L15; }
                if (Recomp.TakePendingResume(33647522u)) { goto resume_L16; }
                if (Recomp.TakePendingResume(33647538u)) { goto resume_L17; }
                if (Recomp.TakePendingResume(33647540u)) { goto resume_L18; }
                if (Recomp.TakePendingResume(33647542u)) { goto resume_L19; }
            }
            // Cycle cost of the opening instructions is charged before anything else, so the event
            // check below sees it.
            Scheduler.Cycles += CPUTiming.FetchCycles(33647264u, 10, true) + CPUTiming.FetchCycles(33647296u, 1, true);
            Recomp.NoteBlock(ctx, 33647276u);
            // Pending scheduler events run at the routine's entry block once the cycle budget
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33647276u);
            }
            // Push of R0 to R3 into a 16-byte area below SP. After the next push of six words, the
            // input low word sits at SP+24 and the high word at SP+28.
            uint mem_02016AAC = ctx.R13;
            uint mem_02016ABC = mem_02016AAC - 16;
            Memory.Write32(mem_02016ABC, ctx.R0);
            Memory.Write32(mem_02016ABC + 4, ctx.R1);
            Memory.Write32(mem_02016ABC + 8, ctx.R2);
            Memory.Write32(mem_02016ABC + 12, ctx.R3);
            // Four sequential stores cost less than four separate ones, so the saving is
            // subtracted from the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016ABC, 4, true);
            ctx.R13 = mem_02016AAC - 16;
            // Second push saves R3 to R7 and LR. The slot at SP+0 (the R3 copy) is later reused as
            // scratch for the original low word on the 20-to-51 path.
            uint mem_02016ACC = ctx.R13;
            uint mem_02016ADC = mem_02016ACC - 24;
            Memory.Write32(mem_02016ADC, ctx.R3);
            Memory.Write32(mem_02016ADC + 4, ctx.R4);
            Memory.Write32(mem_02016ADC + 8, ctx.R5);
            Memory.Write32(mem_02016ADC + 12, ctx.R6);
            Memory.Write32(mem_02016ADC + 16, ctx.R7);
            Memory.Write32(mem_02016ADC + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016ADC, 6, true);
            ctx.R13 = mem_02016ACC - 24;
            // R4 keeps the high word (sign, exponent, top 20 fraction bits) for the rest of the
            // routine.
            ctx.R4 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647560u);
            ctx.R0 = 2047u;
            // Unbiased exponent: (high >> 20) & 2047, minus 1023. For a high word of 0x40100000,
            // 0x401 = 1025 gives 2; for 0x3FE00000 the result is -1.
            ctx.R1 = (uint)((int)ctx.R4 >> 20);
            ctx.R1 &= ctx.R0;
            ctx.R0 >>= 1;
            ctx.R6 = ctx.R1 - ctx.R0;
            // R5 keeps the low 32 fraction bits.
            ctx.R5 = Loads.Word(ctx.R13 + 24);
            {
                // Signed compare of the exponent with 20; only N and V are set because the branch
                // below only needs signed greater-or-equal.
                uint q31 = ctx.R6;
                uint cmp31x = 20u;
                uint cmpres31 = q31 - cmp31x;
                ctx.N = ((int)cmpres31 < 0);
                ctx.V = (int)((q31 ^ cmp31x) & (q31 ^ cmpres31)) < 0;
            }
            // Exponent 20 or more means the high word holds no fraction bits, so work moves to the
            // low-word path at resume_L9.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647414u, true);
                goto resume_L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647296u, 2, true);
            {
                uint q32 = ctx.R6;
                uint cmp32x = 0u;
                uint cmpres32 = q32 - cmp32x;
                ctx.N = ((int)cmpres32 < 0);
                ctx.Z = (cmpres32 == 0);
                ctx.C = (q32 >= cmp32x);
                ctx.V = (int)((q32 ^ cmp32x) & (q32 ^ cmpres32)) < 0;
            }
            // Exponent 0 to 19 goes to resume_L4; falling through means the exponent is negative,
            // so the magnitude is below one.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647348u, true);
                goto resume_L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647296u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647564u);
            // Fixed word pair in R0:R1 with the input in R2:R3 for FUN_020171D4. The same setup
            // repeats at each fractional path.
            ctx.R0 = 2281731484u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647568u);
            ctx.R1 = 2117592124u;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33649108u, false);
            // Return address with bit 0 set, so the call is treated as returning to Thumb code.
            // PushActiveCall and PopActiveCall bracket the callee so an unwind can find this call
            // site.
            ctx.R14 = 33647315u;
            Recomp.PushActiveCall(33647314u);
            RecompiledFuncs.ARM9.Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume here, this routine exits at once
            // and leaves the rest to the unwinder.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647314u)) return;
            resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647296u, 5, true);
            // R2:R3 = 0 for FUN_02017E34. The same zero is kept in R6 (the exponent is no longer
            // needed), and R6 later becomes the zero low word of the result.
            ctx.R2 = 0u;
            ctx.R3 = 0u;
            {
                uint t33 = 0u;
                ctx.N = ((int)t33 < 0);
                ctx.Z = (t33 == 0);
                ctx.R6 = t33;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33652276u, false);
            ctx.R14 = 33647325u;
            Recomp.PushActiveCall(33647324u);
            RecompiledFuncs.ARM9.Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647324u)) return;
            resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647296u, 1, true);
            // Unsigned lower-or-same after the call (C clear or Z set) leaves R4:R5 unchanged and
            // goes straight to the common exit.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
                goto resume_L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647296u, 1, true) + CPUTiming.FetchCycles(33647328u, 1, true);
            {
                uint q34 = ctx.R4;
                uint cmp34x = 0u;
                uint cmpres34 = q34 - cmp34x;
                ctx.N = ((int)cmpres34 < 0);
                ctx.V = (int)((q34 ^ cmp34x) & (q34 ^ cmpres34)) < 0;
            }
            // A high word that is non-negative as a signed integer means the sign bit is clear,
            // handled at resume_L3.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647338u, true);
                goto resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647328u, 2, true);
            // Negative input below one in magnitude: the high word becomes 2 << 30 = 0x80000000,
            // sign bit only, and resume_L2 zeroes the low word.
            ctx.R4 = 2u;
            ctx.R4 <<= 30;
            // Common tail of the below-one path: the low word takes R6, which is 0 here, and the
            // result is stored at the exit.
            resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647328u, 2, true);
            Recomp.NoteBlock(ctx, 33647334u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33647334u);
            }
            ctx.R5 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
            goto resume_L19;
            resume_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647328u, 3, true);
            // Positive input: if both words are zero the value is left as is, so a zero input is
            // returned unchanged.
            ctx.R0 = ctx.R4;
            ctx.R0 |= ctx.R5;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
                goto resume_L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647328u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647572u);
            // Positive nonzero input below one becomes the fixed high word 1072693248 with a zero
            // low word set at resume_L2.
            ctx.R4 = 1072693248u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33647334u, true);
            goto resume_L2;
            // Exponent 0 to 19: R7 = 1048575 (twenty fraction bits) shifted right by the exponent
            // marks the fraction bits left below the binary point. For exponent 2, R7 = 0x3FFFF.
            resume_L4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33647328u, 6, true) + CPUTiming.FetchCycles(33647360u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647576u);
            ctx.R0 = 1048575u;
            {
                // Adding zero is only a flag-setting move into R7.
                uint q35 = ctx.R0;
                uint cmp35x = 0u;
                uint cmpres35 = q35 + cmp35x;
                ctx.C = cmpres35 < q35;
                ctx.R7 = cmpres35;
            }
            ctx.R7 = Shifter.ASR(ctx.R7, ctx.R6 & 0xFF);
            {
                uint q36 = ctx.R4;
                uint cmp36x = 0u;
                uint cmpres36 = q36 + cmp36x;
                ctx.C = cmpres36 < q36;
                ctx.V = (int)((q36 ^ cmpres36) & (cmp36x ^ cmpres36)) < 0;
                ctx.R0 = cmpres36;
            }
            // (high & mask) | low is zero only when no fraction bit below the binary point is set,
            // so the value is already integral.
            ctx.R0 &= ctx.R7;
            ctx.R0 |= ctx.R5;
            ctx.N = ((int)ctx.R0 < 0);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647374u, true);
                goto resume_L5;
            }
            // Integral value: the original input words are reloaded as the result, the five saved
            // registers are popped, the saved LR is popped into R3, and the 16-byte argument area
            // is dropped before returning.
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33647360u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            uint mem_02016B0C = ctx.R13;
            uint mem_02016B1C = mem_02016B0C;
            ctx.R3 = Memory.Read32(mem_02016B1C);
            ctx.R4 = Memory.Read32(mem_02016B1C + 4);
            ctx.R5 = Memory.Read32(mem_02016B1C + 8);
            ctx.R6 = Memory.Read32(mem_02016B1C + 12);
            ctx.R7 = Memory.Read32(mem_02016B1C + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016B1C, 5, false);
            ctx.R13 = mem_02016B0C + 20;
            uint mem_02016B2C = ctx.R13;
            uint mem_02016B3C = mem_02016B2C;
            ctx.R3 = Memory.Read32(mem_02016B3C);
            ctx.R13 = mem_02016B2C + 4;
            // Discards the 16-byte area pushed at entry so SP matches the caller's SP again.
            ctx.R13 = ctx.R13 + 16;
            {
                uint jmptgt49 = ctx.R3;
                jmptgt = jmptgt49;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmptgt49, (jmptgt49 & 1) == 1);
                // A popped target equal to the caller's return address ends the routine normally.
                if ((jmptgt49 & ~1u) == ret) goto resume_L21;
                // Targets that land on a known label inside this routine continue here instead of
                // leaving.
                switch(jmptgt49 & ~1u) {
                case 33647334: goto resume_L2;
                case 33647338: goto resume_L3;
                case 33647348: goto resume_L4;
                case 33647374: goto resume_L5;
                case 33647408: goto resume_L8;
                case 33647414: goto resume_L9;
                case 33647446: goto resume_L11;
                case 33647458: goto resume_L12;
                case 33647490: goto resume_L13;
                case 33647522: goto resume_L16;
                case 33647538: goto resume_L17;
                case 33647540: goto resume_L18;
                case 33647542: goto resume_L19;
                }
                // Any other address inside this routine's body cannot be entered mid-block and
                // raises an error; the entry address itself is outside this range and falls
                // through to IndirectJump.
                if ((jmptgt49 & ~1u) >= 33647278 && (jmptgt49 & ~1u) < 33647580)
                {
                    throw Recomp.JumpError("FUN_02016AAC", 33647372u, jmptgt49);
                }
            
                // Targets outside the routine run through IndirectJump, and TailJump gets R14 as
                // it was before that call together with this routine's own return address.
                uint ret52 = ctx.R14;
                Recomp.IndirectJump(ctx, jmptgt49);
                Recomp.TailJump(ctx, ret52, ret);
                goto resume_L21;
            }
            // Nonintegral value with exponent 0 to 19: same call pair as the below-one path before
            // rounding.
            resume_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647360u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647564u);
            ctx.R0 = 2281731484u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647568u);
            ctx.R1 = 2117592124u;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33649108u, false);
            ctx.R14 = 33647387u;
            Recomp.PushActiveCall(33647386u);
            RecompiledFuncs.ARM9.Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647386u)) return;
            resume_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647360u, 3, true) + CPUTiming.FetchCycles(33647392u, 1, true);
            ctx.R2 = 0u;
            {
                uint t37 = 0u;
                ctx.N = ((int)t37 < 0);
                ctx.Z = (t37 == 0);
                ctx.R3 = t37;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33652276u, false);
            ctx.R14 = 33647395u;
            Recomp.PushActiveCall(33647394u);
            RecompiledFuncs.ARM9.Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647394u)) return;
            resume_L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647392u, 1, true);
            // Same unsigned lower-or-same test; when it holds the input is returned unchanged.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
                goto resume_L19;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33647392u, 2, true);
                {
                    uint q38 = ctx.R4;
                    uint cmp38x = 0u;
                    uint cmpres38 = q38 - cmp38x;
                    ctx.N = ((int)cmpres38 < 0);
                    ctx.Z = (cmpres38 == 0);
                    ctx.V = (int)((q38 ^ cmp38x) & (q38 ^ cmpres38)) < 0;
                }
                // Only a strictly positive high word is bumped: 1048576 (1048575 + 1) shifted
                // right by the exponent is one unit at the lowest kept bit. For exponent 2 that
                // adds 0x40000.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33647392u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33647576u);
                    ctx.R0 = 1048575u;
                    {
                        uint q39 = ctx.R0;
                        uint cmp39x = 1u;
                        uint cmpres39 = q39 + cmp39x;
                        ctx.C = cmpres39 < q39;
                        ctx.R0 = cmpres39;
                    }
                    ctx.R0 = Shifter.ASR(ctx.R0, ctx.R6 & 0xFF);
                    ctx.R4 += ctx.R0;
                }
                else
                {
                    // Non-positive values skip the bump and only have their fraction bits cleared
                    // at resume_L8.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33647408u, true);
                }
            }
            resume_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647392u, 3, true);
            // Clears the fraction bits of the high word; with exponent 0 to 19 every low-word bit
            // is fractional, so the low word becomes zero.
            ctx.R4 &= ~ctx.R7;
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
            goto resume_L19;
            // Exponent 20 or more. At most 51 means some low-word bits are still fractional,
            // handled at resume_L12.
            resume_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647392u, 2, true);
            {
                uint q40 = ctx.R6;
                uint cmp40x = 51u;
                uint cmpres40 = q40 - cmp40x;
                ctx.N = ((int)cmpres40 < 0);
                ctx.Z = (cmpres40 == 0);
                ctx.V = (int)((q40 ^ cmp40x) & (q40 ^ cmpres40)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647458u, true);
                goto resume_L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33647392u, 3, true) + CPUTiming.FetchCycles(33647424u, 1, true);
            // 1 << 10 = 1024 is the unbiased exponent of the all-ones exponent field (2047 -
            // 1023), which IEEE 754 uses for infinities and NaNs.
            ctx.R0 = 1u;
            ctx.R0 <<= 10;
            {
                uint q41 = ctx.R6;
                uint cmp41x = ctx.R0;
                uint cmpres41 = q41 - cmp41x;
                ctx.N = ((int)cmpres41 < 0);
                ctx.Z = (cmpres41 == 0);
                ctx.C = (q41 >= cmp41x);
                ctx.V = (int)((q41 ^ cmp41x) & (q41 ^ cmpres41)) < 0;
            }
            // Exponent 52 to 1023 means no fraction bits remain, so the input is returned
            // unchanged at resume_L11.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647446u, true);
                goto resume_L11;
            }
            // All-ones exponent: the input goes in as both operand pairs, and the routine returns
            // whatever FUN_020171D4 leaves in R0:R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33647424u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            {
                // Adding zero to R3 only sets flags.
                uint q42 = ctx.R3;
                uint cmp42x = 0u;
                uint cmpres42 = q42 + cmp42x;
                ctx.N = ((int)cmpres42 < 0);
                ctx.Z = (cmpres42 == 0);
                ctx.C = (cmpres42 < q42);
                ctx.V = (int)((q42 ^ cmpres42) & (cmp42x ^ cmpres42)) < 0;
                ctx.R3 = cmpres42;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33649108u, false);
            ctx.R14 = 33647439u;
            Recomp.PushActiveCall(33647438u);
            RecompiledFuncs.ARM9.Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647438u)) return;
            // Pops the saved registers and return address exactly as the other exits do, without
            // touching the R0:R1 that FUN_020171D4 returned.
            resume_L10:
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33647424u, 4, true);
            uint mem_02016BF4 = ctx.R13;
            uint mem_02016C04 = mem_02016BF4;
            ctx.R3 = Memory.Read32(mem_02016C04);
            ctx.R4 = Memory.Read32(mem_02016C04 + 4);
            ctx.R5 = Memory.Read32(mem_02016C04 + 8);
            ctx.R6 = Memory.Read32(mem_02016C04 + 12);
            ctx.R7 = Memory.Read32(mem_02016C04 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016C04, 5, false);
            ctx.R13 = mem_02016BF4 + 20;
            uint mem_02016C14 = ctx.R13;
            uint mem_02016C24 = mem_02016C14;
            ctx.R3 = Memory.Read32(mem_02016C24);
            ctx.R13 = mem_02016C14 + 4;
            ctx.R13 = ctx.R13 + 16;
            uint jmptgt53 = ctx.R3;
            jmptgt = jmptgt53;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmptgt53, (jmptgt53 & 1) == 1);
            if ((jmptgt53 & ~1u) == ret) goto resume_L21;
            switch(jmptgt53 & ~1u) {
            case 33647334: goto resume_L2;
            case 33647338: goto resume_L3;
            case 33647348: goto resume_L4;
            case 33647374: goto resume_L5;
            case 33647408: goto resume_L8;
            case 33647414: goto resume_L9;
            case 33647446: goto resume_L11;
            case 33647458: goto resume_L12;
            case 33647490: goto resume_L13;
            case 33647522: goto resume_L16;
            case 33647538: goto resume_L17;
            case 33647540: goto resume_L18;
            case 33647542: goto resume_L19;
            }
            if ((jmptgt53 & ~1u) >= 33647278 && (jmptgt53 & ~1u) < 33647580)
            {
                throw Recomp.JumpError("FUN_02016AAC", 33647444u, jmptgt53);
            }
        
            uint ret54 = ctx.R14;
            Recomp.IndirectJump(ctx, jmptgt53);
            Recomp.TailJump(ctx, ret54, ret);
            goto resume_L21;
            // Exponent 52 to 1023: the input words are reloaded unchanged as the result before the
            // usual pop and return.
            resume_L11:
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33647424u, 5, true) + CPUTiming.FetchCycles(33647456u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            uint mem_02016C44 = ctx.R13;
            uint mem_02016C54 = mem_02016C44;
            ctx.R3 = Memory.Read32(mem_02016C54);
            ctx.R4 = Memory.Read32(mem_02016C54 + 4);
            ctx.R5 = Memory.Read32(mem_02016C54 + 8);
            ctx.R6 = Memory.Read32(mem_02016C54 + 12);
            ctx.R7 = Memory.Read32(mem_02016C54 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016C54, 5, false);
            ctx.R13 = mem_02016C44 + 20;
            uint mem_02016C64 = ctx.R13;
            uint mem_02016C74 = mem_02016C64;
            ctx.R3 = Memory.Read32(mem_02016C74);
            ctx.R13 = mem_02016C64 + 4;
            ctx.R13 = ctx.R13 + 16;
            uint jmptgt55 = ctx.R3;
            jmptgt = jmptgt55;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmptgt55, (jmptgt55 & 1) == 1);
            if ((jmptgt55 & ~1u) == ret) goto resume_L21;
            switch(jmptgt55 & ~1u) {
            case 33647334: goto resume_L2;
            case 33647338: goto resume_L3;
            case 33647348: goto resume_L4;
            case 33647374: goto resume_L5;
            case 33647408: goto resume_L8;
            case 33647414: goto resume_L9;
            case 33647446: goto resume_L11;
            case 33647458: goto resume_L12;
            case 33647490: goto resume_L13;
            case 33647522: goto resume_L16;
            case 33647538: goto resume_L17;
            case 33647540: goto resume_L18;
            case 33647542: goto resume_L19;
            }
            if ((jmptgt55 & ~1u) >= 33647278 && (jmptgt55 & ~1u) < 33647580)
            {
                throw Recomp.JumpError("FUN_02016AAC", 33647456u, jmptgt55);
            }
        
            uint ret56 = ctx.R14;
            Recomp.IndirectJump(ctx, jmptgt55);
            Recomp.TailJump(ctx, ret56, ret);
            goto resume_L21;
            // Exponent 20 to 51: R7 = 0xFFFFFFFF >> (exponent - 20) marks the fractional low-word
            // bits. For exponent 30, R7 = 0x003FFFFF, the low 22 bits.
            resume_L12:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33647456u, 10, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R6;
            ctx.R0 -= 20u;
            {
                uint q43 = ctx.R1;
                uint cmp43x = 0u;
                uint cmpres43 = q43 + cmp43x;
                ctx.C = cmpres43 < q43;
                ctx.R7 = cmpres43;
            }
            ctx.R7 = Shifter.LSR(ctx.R7, ctx.R0 & 0xFF);
            {
                uint q44 = ctx.R5;
                uint cmp44x = 0u;
                uint cmpres44 = q44 + cmp44x;
                ctx.C = cmpres44 < q44;
                ctx.V = (int)((q44 ^ cmpres44) & (cmp44x ^ cmpres44)) < 0;
                ctx.R0 = cmpres44;
            }
            // The original low word is saved at SP+0 so resume_L16 can detect a carry after adding
            // to the low word.
            Memory.Write32(ctx.R13, ctx.R5);
            {
                // If no low-word fraction bit is set the value is integral and is returned
                // unchanged through the else branch.
                uint tst44 = ctx.R0 & ctx.R7;
                ctx.N = ((int)tst44 < 0);
                ctx.Z = (tst44 == 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647490u, true);
                goto resume_L13;
            }
            else
            {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33647456u, 5, true) + CPUTiming.FetchCycles(33647488u, 1, true);
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                uint mem_02016CD4 = ctx.R13;
                uint mem_02016CE4 = mem_02016CD4;
                ctx.R3 = Memory.Read32(mem_02016CE4);
                ctx.R4 = Memory.Read32(mem_02016CE4 + 4);
                ctx.R5 = Memory.Read32(mem_02016CE4 + 8);
                ctx.R6 = Memory.Read32(mem_02016CE4 + 12);
                ctx.R7 = Memory.Read32(mem_02016CE4 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016CE4, 5, false);
                ctx.R13 = mem_02016CD4 + 20;
                uint mem_02016CF4 = ctx.R13;
                uint mem_02016D04 = mem_02016CF4;
                ctx.R3 = Memory.Read32(mem_02016D04);
                ctx.R13 = mem_02016CF4 + 4;
                ctx.R13 = ctx.R13 + 16;
                uint jmptgt57 = ctx.R3;
                jmptgt = jmptgt57;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmptgt57, (jmptgt57 & 1) == 1);
                if ((jmptgt57 & ~1u) == ret) goto resume_L21;
                switch(jmptgt57 & ~1u) {
                case 33647334: goto resume_L2;
                case 33647338: goto resume_L3;
                case 33647348: goto resume_L4;
                case 33647374: goto resume_L5;
                case 33647408: goto resume_L8;
                case 33647414: goto resume_L9;
                case 33647446: goto resume_L11;
                case 33647458: goto resume_L12;
                case 33647490: goto resume_L13;
                case 33647522: goto resume_L16;
                case 33647538: goto resume_L17;
                case 33647540: goto resume_L18;
                case 33647542: goto resume_L19;
                }
                if ((jmptgt57 & ~1u) >= 33647278 && (jmptgt57 & ~1u) < 33647580)
                {
                    throw Recomp.JumpError("FUN_02016AAC", 33647488u, jmptgt57);
                }
            
                uint ret58 = ctx.R14;
                Recomp.IndirectJump(ctx, jmptgt57);
                Recomp.TailJump(ctx, ret58, ret);
                goto resume_L21;
            }
            // Nonintegral value with exponent 20 to 51: same call pair as the other fractional
            // paths.
            resume_L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647488u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647564u);
            ctx.R0 = 2281731484u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33647568u);
            ctx.R1 = 2117592124u;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(33649108u, false);
            ctx.R14 = 33647503u;
            Recomp.PushActiveCall(33647502u);
            RecompiledFuncs.ARM9.Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647502u)) return;
            resume_L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647488u, 4, true);
            ctx.R2 = 0u;
            {
                uint t59 = 0u;
                ctx.N = ((int)t59 < 0);
                ctx.Z = (t59 == 0);
                ctx.R3 = t59;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33652276u, false);
            ctx.R14 = 33647511u;
            Recomp.PushActiveCall(33647510u);
            RecompiledFuncs.ARM9.Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33647510u)) return;
            resume_L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647488u, 1, true);
            // When the lower-or-same condition holds, the input is returned unchanged.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647542u, true);
                goto resume_L19;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33647488u, 2, true);
                {
                    uint q45 = ctx.R4;
                    uint cmp45x = 0u;
                    uint cmpres45 = q45 - cmp45x;
                    ctx.N = ((int)cmpres45 < 0);
                    ctx.Z = (cmpres45 == 0);
                    ctx.V = (int)((q45 ^ cmp45x) & (q45 ^ cmpres45)) < 0;
                }
                // A high word that is zero or negative as a signed integer is not bumped; it only
                // has its fraction bits cleared at resume_L18.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33647540u, true);
                    goto resume_L18;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33647488u, 2, true);
                    {
                        // Exponent exactly 20 makes the whole low word fractional, so the unit at
                        // the lowest kept bit is bit 0 of the high word; resume_L17 increments it
                        // directly, since 1 << 32 cannot be added to the low word.
                        uint q46 = ctx.R6;
                        uint cmp46x = 20u;
                        uint cmpres46 = q46 - cmp46x;
                        ctx.Z = (cmpres46 == 0);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33647522u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33647520u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33647538u, true);
                        goto resume_L17;
                    }
                }
            }
            // Adds 1 << (52 - exponent) to the low word. An unsigned sum below the saved original
            // means the addition wrapped, so the high word needs a carry. For exponent 30:
            // 0xFFC00001 + 0x00400000 wraps to 0x00000001, which is below the original, so
            // resume_L17 adds one to R4.
            resume_L16:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33647520u, 8, true);
            ctx.R0 = 52u;
            ctx.R1 = 1u;
            {
                uint q47 = ctx.R0;
                uint cmp47x = ctx.R6;
                uint cmpres47 = q47 - cmp47x;
                ctx.C = (q47 >= cmp47x);
                ctx.R0 = cmpres47;
            }
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R5 += ctx.R1;
            {
                uint q48 = ctx.R5;
                uint cmp48x = ctx.R0;
                uint cmpres48 = q48 - cmp48x;
                ctx.C = (q48 >= cmp48x);
            }
            // No wrap (sum at least the original) skips the carry.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33647540u, true);
                goto resume_L18;
            }
            resume_L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647520u, 1, true);
            // Carry into the high word, or the direct bump for exponent 20.
            ctx.R4 += 1u;
            resume_L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33647520u, 1, true);
            // Clears the fractional low-word bits after any rounding add.
            ctx.R5 &= ~ctx.R7;
            // Common exit for all changed and unchanged-by-flag results. The loop body always
            // leaves through a goto or the throw, so it runs once.
            resume_L19:
            while (true)
            {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33647520u, 5, true) + CPUTiming.FetchCycles(33647552u, 3, true);
                // Result words are written back over the input slots, then returned as R0 = low
                // word and R1 = high word.
                Memory.Write32(ctx.R13 + 28, ctx.R4);
                Memory.Write32(ctx.R13 + 24, ctx.R5);
                ctx.R0 = ctx.R5;
                {
                    // Adding zero only sets flags while copying the high word into R1.
                    uint q49 = ctx.R4;
                    uint cmp49x = 0u;
                    uint cmpres49 = q49 + cmp49x;
                    ctx.N = ((int)cmpres49 < 0);
                    ctx.Z = (cmpres49 == 0);
                    ctx.C = (cmpres49 < q49);
                    ctx.V = (int)((q49 ^ cmpres49) & (cmp49x ^ cmpres49)) < 0;
                    ctx.R1 = cmpres49;
                }
                // Same register pop, return-address pop into R3 and 16-byte stack release as the
                // other exits.
                uint mem_02016EFC = ctx.R13;
                uint mem_02016F0C = mem_02016EFC;
                ctx.R3 = Memory.Read32(mem_02016F0C);
                ctx.R4 = Memory.Read32(mem_02016F0C + 4);
                ctx.R5 = Memory.Read32(mem_02016F0C + 8);
                ctx.R6 = Memory.Read32(mem_02016F0C + 12);
                ctx.R7 = Memory.Read32(mem_02016F0C + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(mem_02016F0C, 5, false);
                ctx.R13 = mem_02016EFC + 20;
                uint mem_02016F1C = ctx.R13;
                uint mem_02016F2C = mem_02016F1C;
                ctx.R3 = Memory.Read32(mem_02016F2C);
                ctx.R13 = mem_02016F1C + 4;
                ctx.R13 = ctx.R13 + 16;
                uint jmptgt83 = ctx.R3;
                jmptgt = jmptgt83;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmptgt83, (jmptgt83 & 1) == 1);
                if ((jmptgt83 & ~1u) == ret) goto resume_L21;
                switch(jmptgt83 & ~1u) {
                case 33647334: goto resume_L2;
                case 33647338: goto resume_L3;
                case 33647348: goto resume_L4;
                case 33647374: goto resume_L5;
                case 33647408: goto resume_L8;
                case 33647414: goto resume_L9;
                case 33647446: goto resume_L11;
                case 33647458: goto resume_L12;
                case 33647490: goto resume_L13;
                case 33647522: goto resume_L16;
                case 33647538: goto resume_L17;
                case 33647540: goto resume_L18;
                case 33647542: goto resume_L19;
                }
                if ((jmptgt83 & ~1u) >= 33647278 && (jmptgt83 & ~1u) < 33647580)
                {
                    throw Recomp.JumpError("FUN_02016AAC", 33647556u, jmptgt83);
                }
            
                uint ret84 = ctx.R14;
                Recomp.IndirectJump(ctx, jmptgt83);
                Recomp.TailJump(ctx, ret84, ret);
                goto resume_L21;
            }
            // Reached only after jmptgt has been set by one of the return dispatches above.
            resume_L21:
            ;
            {
                // Bit 5 of CPSR is replaced by bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((jmptgt & 1u) << 5), 0xFF);
            }
        }
    }
}
