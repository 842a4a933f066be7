/*
 * Runs a guest routine for the emulated ARM9 against a context object. It saves R1–R7 and the link
 * register in a 32-byte frame below the stack pointer, keeps the incoming R0 in R5 and the
 * incoming R1 in R4, and then makes a fixed series of calls to other Funcs methods, each wrapped
 * in cycle accounting and PushActiveCall/PopActiveCall. The value in R4 selects one of three call
 * sequences: 17 or 18, 35, or anything else. All three rejoin at ResumePoint28, which runs a
 * shared tail that fills fields at R5+16, +20 and +24 and makes an indirect call through the word
 * at R5. Each call site has a numbered label, so a pending resume can re-enter mid-body and an
 * unwinding callee can make the method return early; on exit, a changed saved link sends control
 * to a label, a JumpError or an indirect jump instead of a plain return.
 */
using System;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs{
    public static partial class Original {
        public static void FUN_020BA5C8(RecompContext ctx) {
            // Records entry before the resume check, so it runs on both a fresh call and a resumed
            // one.
            LibRecomp.ARM9.Recomp.NoteEntry(34317768u);
            // Bit 0 is masked off so the exit check compares addresses only; the copy of R14 saved
            // in the frame keeps the bit for the CPSR write.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call offers one return-site
            // address, and the first one accepted jumps to the label after that call, skipping the
            // prologue. For example, accepting 34317780 lands at ResumePoint0, just after
            // FUN_02026178. The frame is not rebuilt on that route, so the stack must already hold
            // the saved words. If no address is accepted, execution starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317780u)) goto ResumePoint0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317788u)) goto ResumePoint1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317794u)) goto ResumePoint2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317804u)) goto ResumePoint3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317826u)) goto ResumePoint4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317840u)) goto ResumePoint5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317860u)) goto ResumePoint6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317866u)) goto ResumePoint7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317878u)) goto ResumePoint8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317884u)) goto ResumePoint9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317904u)) goto ResumePoint10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317914u)) goto ResumePoint11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317918u)) goto ResumePoint12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317926u)) goto ResumePoint13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317932u)) goto ResumePoint14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317934u)) goto ResumePoint15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317944u)) goto ResumePoint16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317958u)) goto ResumePoint17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317966u)) goto ResumePoint18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317980u)) goto ResumePoint19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34317998u)) goto ResumePoint20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318004u)) goto ResumePoint21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318016u)) goto ResumePoint22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318022u)) goto ResumePoint23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318042u)) goto ResumePoint24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318052u)) goto ResumePoint25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318058u)) goto ResumePoint26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318066u)) goto ResumePoint27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318070u)) goto ResumePoint28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318076u)) goto ResumePoint29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318086u)) goto ResumePoint30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318106u)) goto ResumePoint31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318126u)) goto ResumePoint32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318134u)) goto ResumePoint33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34318156u)) goto ResumePoint34;
            }
            // Charges fetch cycles for the first block and lets the scheduler handle events once
            // Cycles reaches NextEvent. The same check is repeated only at ResumePoint12.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317760u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34317768u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34317768u);
            }
            // The frame is eight words, with R1–R7 and then R14 from the lowest address up. With
            // R13 = 4096 on entry, saveBase is 4064, R1 goes to 4064, R14 goes to 4092, and R13
            // becomes 4064.
            uint entryStack = ctx.R13;
            uint saveBase = entryStack - 32u;
            NTRModern.ARM9.Memory.Write32(saveBase, ctx.R1);

            NTRModern.ARM9.Memory.Write32(saveBase + 4u, ctx.R2);

            NTRModern.ARM9.Memory.Write32(saveBase + 8u, ctx.R3);

            NTRModern.ARM9.Memory.Write32(saveBase + 12u, ctx.R4);

            NTRModern.ARM9.Memory.Write32(saveBase + 16u, ctx.R5);

            NTRModern.ARM9.Memory.Write32(saveBase + 20u, ctx.R6);

            NTRModern.ARM9.Memory.Write32(saveBase + 24u, ctx.R7);

            // The exit code reloads this slot as poppedPc, so anything that rewrites it changes
            // where the method goes on exit.
            NTRModern.ARM9.Memory.Write32(saveBase + 28u, ctx.R14);

            // The cost of the eight-word sequential store is subtracted here, not added; the exit
            // path does the same for the eight-word load.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveBase, 8, true);
            // R13 now points at the saved R1 slot. The words at R13, R13+4 and R13+8 are later
            // reused for stack arguments, which overwrites the saved R1–R3.
            ctx.R13 = entryStack - 32u;
            // R5 keeps the incoming R0 for the rest of the method. It is passed as R0 to most
            // calls and serves as the base for fields at offsets 0, 12, 16, 20 and 24.
            ctx.R5 = ctx.R0;

            // Charges a word read at 34318160 while the constant itself goes straight into R0. The
            // same pair is repeated before FUN_020261A8 at ResumePoint28.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34318160u);
            ctx.R0 = 35216216u;

            // R1 is moved into R4 as an add of zero so that flags are set. With zero added, C and
            // V always come out false, and N and Z follow the value. R4 is the value tested
            // against 17, 18 and 35 after the first four calls.
            var src1 = ctx.R1;
            var imm1 = 0u;
            var sum1 = src1 + imm1;
            ctx.N = (int)(sum1) < 0;

            ctx.Z = sum1 == 0u;

            ctx.C = sum1 < src1;

            ctx.V = (int)((src1 ^ sum1) & (imm1 ^ sum1)) < 0;

            ctx.R4 = sum1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33710456u, true);
            // R14 gets the call-site address plus 1. TakePendingResume and TryResumeAt use the
            // same address without the low bit.
            ctx.R14 = unchecked((uint)(34317781u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317780u);
            Funcs.FUN_02026178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee leaves the runtime unwinding and TryResumeAt does not accept this
            // return site, the method returns at once and the epilogue does not run. Every call
            // site below repeats this check with its own address.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317780u)) return;
            ResumePoint0:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317760u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34318164u);

            // R0 becomes the word at 34741492 + 72 = 34741564 before the call.
            ctx.R0 = 34741492u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 72u);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = unchecked((uint)(34317789u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317788u);
            Funcs.FUN_0203C118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317788u)) return;
            ResumePoint1:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317760u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 1, true);

            var src2 = ctx.R5;
            var imm2 = 0u;
            var sum2 = src2 + imm2;
            ctx.N = (int)(sum2) < 0;

            ctx.Z = sum2 == 0u;

            ctx.C = sum2 < src2;

            ctx.V = (int)((src2 ^ sum2) & (imm2 ^ sum2)) < 0;

            ctx.R0 = sum2;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408884u, true);
            ctx.R14 = unchecked((uint)(34317795u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317794u);
            Funcs.FUN_020D09B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317794u)) return;
            ResumePoint2:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 5, true);
            // The value FUN_020D09B4 returns in R0 is stored at R5+12. Every later stage reads
            // this pointer back from R5+12 and loads signed or unsigned halfwords from it.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 12u, ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34318168u);

            // The constant 34556236 is the second argument to FUN_020D0730, with R5 in R0.
            ctx.R1 = 34556236u;

            var src3 = ctx.R5;
            var imm3 = 0u;
            var sum3 = src3 + imm3;
            ctx.N = (int)(sum3) < 0;

            ctx.Z = sum3 == 0u;

            ctx.C = sum3 < src3;

            ctx.V = (int)((src3 ^ sum3) & (imm3 ^ sum3)) < 0;

            ctx.R0 = sum3;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408240u, true);
            ctx.R14 = unchecked((uint)(34317805u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317804u);
            Funcs.FUN_020D0730(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317804u)) return;
            ResumePoint3:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 2, true);
            // Three tests on R4 pick the path: 17 or 18 goes to ResumePoint15, any value other
            // than 35 goes to ResumePoint26, and only 35 falls through. For example, R4 = 18 gives
            // a zero difference at the second test and jumps, while R4 = 0 fails the first two
            // tests and goes to ResumePoint26. Only Z is updated; N, C and V keep their values
            // from the last add.
            var modeMinus17 = ctx.R4 - 17u;
            ctx.Z = modeMinus17 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317934u, true);
                goto ResumePoint15;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 2, true);
            var modeMinus18 = ctx.R4 - 18u;
            ctx.Z = modeMinus18 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317934u, true);
                goto ResumePoint15;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 2, true);
            var modeMinus35 = ctx.R4 - 35u;
            ctx.Z = modeMinus35 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318058u, true);
                goto ResumePoint26;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317792u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317824u, 1, true);

            // The R4 = 35 path calls FUN_020D0900 with R0 = R5 and R1 = 0. R6 is cleared here
            // because it is passed as R1 to FUN_020CFD88 at ResumePoint8.
            var src4 = ctx.R5;
            var imm4 = 0u;
            var sum4 = src4 + imm4;
            ctx.C = sum4 < src4;

            ctx.V = (int)((src4 ^ sum4) & (imm4 ^ sum4)) < 0;

            ctx.R0 = sum4;

            ctx.R1 = 0u;

            var value4 = 0u;
            ctx.N = (int)(value4) < 0;

            ctx.Z = value4 == 0u;

            ctx.R6 = value4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = unchecked((uint)(34317827u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317826u);
            Funcs.FUN_020D0900(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317826u)) return;
            ResumePoint4:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317824u, 7, true);
            // The word 23 goes to [R13] as a fifth, stack-passed argument, landing in the saved R1
            // slot of the frame. R1 = 0, R2 = 3 and R3 = 31 fill the register arguments.
            ctx.R1 = 23u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);

            ctx.R1 = 0u;

            ctx.R2 = 3u;

            var value5 = 31u;
            ctx.N = (int)(value5) < 0;

            ctx.Z = value5 == 0u;

            ctx.R3 = value5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = unchecked((uint)(34317841u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317840u);
            Funcs.FUN_020CFB7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317840u)) return;
            ResumePoint5:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317824u, 5, true);
            // Reloads the pointer from R5+12 and sign-extends the halfword at offset 2 into R4. R0
            // = 2 serves only as that offset before R0 is reassigned.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            ctx.R0 = 2u;
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);

            // N != V after a compare with zero is a signed less-than. V is always false when
            // subtracting 0, so the branch is taken exactly when the halfword is negative. A
            // halfword of 65535 sign-extends to -1 and skips to ResumePoint9, while a halfword of
            // 5 continues.
            var cmpLhs5 = ctx.R4;
            var cmpRhs5 = 0u;
            var cmpRes5 = cmpLhs5 - cmpRhs5;
            ctx.N = (int)(cmpRes5) < 0;

            ctx.V = (int)((cmpLhs5 ^ cmpRhs5) & (cmpLhs5 ^ cmpRes5)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317884u, true);
                goto ResumePoint9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317824u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 2, true);

            // R7 = 1 is kept so it can be passed again as R1 to FUN_020D0918 at ResumePoint7 if
            // the check there falls through.
            var src6 = ctx.R5;
            var imm6 = 0u;
            var sum6 = src6 + imm6;
            ctx.C = sum6 < src6;

            ctx.V = (int)((src6 ^ sum6) & (imm6 ^ sum6)) < 0;

            ctx.R0 = sum6;

            ctx.R1 = 1u;

            var value6 = 1u;
            ctx.N = (int)(value6) < 0;

            ctx.Z = value6 == 0u;

            ctx.R7 = value6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34317861u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317860u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317860u)) return;
            ResumePoint6:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 3, true);

            // R1 = R4, the halfword from offset 2, goes to FUN_020CFDA4 together with the R0 that
            // FUN_020D0918 returned.
            var src7 = ctx.R4;
            var imm7 = 0u;
            var sum7 = src7 + imm7;
            ctx.N = (int)(sum7) < 0;

            ctx.Z = sum7 == 0u;

            ctx.C = sum7 < src7;

            ctx.V = (int)((src7 ^ sum7) & (imm7 ^ sum7)) < 0;

            ctx.R1 = sum7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = unchecked((uint)(34317867u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317866u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317866u)) return;
            ResumePoint7:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 2, true);

            // A nonzero result from FUN_020CFDA4 skips to ResumePoint9, bypassing the second
            // FUN_020D0918 call and FUN_020CFD88.
            var result7 = ctx.R0;
            ctx.Z = result7 == 0u;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317884u, true);
                goto ResumePoint9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 4, true);
            // R0 is reset to R5 because FUN_020CFDA4's result has overwritten it.
            ctx.R0 = ctx.R5;

            var src8 = ctx.R7;
            var imm8 = 0u;
            var sum8 = src8 + imm8;
            ctx.N = (int)(sum8) < 0;

            ctx.Z = sum8 == 0u;

            ctx.C = sum8 < src8;

            ctx.V = (int)((src8 ^ sum8) & (imm8 ^ sum8)) < 0;

            ctx.R1 = sum8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34317879u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317878u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317878u)) return;
            ResumePoint8:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 3, true);

            // R1 = R6, which is 0 on this path, goes to FUN_020CFD88 together with the R0 that
            // FUN_020D0918 returned.
            var src9 = ctx.R6;
            var imm9 = 0u;
            var sum9 = src9 + imm9;
            ctx.N = (int)(sum9) < 0;

            ctx.Z = sum9 == 0u;

            ctx.C = sum9 < src9;

            ctx.V = (int)((src9 ^ sum9) & (imm9 ^ sum9)) < 0;

            ctx.R1 = sum9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405768u, true);
            ctx.R14 = unchecked((uint)(34317885u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317884u);
            Funcs.FUN_020CFD88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317884u)) return;
            ResumePoint9:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317856u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317888u, 3, true);
            // Second stage of the 35 path. The halfword at offset 0 of the R5+12 pointer is
            // sign-extended into R4, and R7 is cleared so it can later be passed as R1. A negative
            // value jumps straight to ResumePoint28, past every remaining call of this stage.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            ctx.R7 = 0u;

            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R7);

            var cmpLhs9 = ctx.R4;
            var cmpRhs9 = 0u;
            var cmpRes9 = cmpLhs9 - cmpRhs9;
            ctx.N = (int)(cmpRes9) < 0;

            ctx.Z = cmpRes9 == 0u;

            ctx.C = cmpLhs9 >= cmpRhs9;

            ctx.V = (int)((cmpLhs9 ^ cmpRhs9) & (cmpLhs9 ^ cmpRes9)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318070u, true);
                goto ResumePoint28;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317888u, 5, true);

            // R6 = 2 is kept for the FUN_020D0918 call at ResumePoint12.
            var src10 = ctx.R5;
            var imm10 = 0u;
            var sum10 = src10 + imm10;
            ctx.C = sum10 < src10;

            ctx.V = (int)((src10 ^ sum10) & (imm10 ^ sum10)) < 0;

            ctx.R0 = sum10;

            ctx.R1 = 2u;

            var value10 = 2u;
            ctx.N = (int)(value10) < 0;

            ctx.Z = value10 == 0u;

            ctx.R6 = value10;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34317905u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317904u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317904u)) return;
            ResumePoint10:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317888u, 5, true);

            // R1 becomes R4 minus 1, sign-extended from 16 bits by a left shift of 16 followed by
            // an arithmetic right shift of 16. R4 is 0 to 32767 here because negative values
            // branched away above, so the result is just R4 - 1. For example, R4 = 0 gives
            // 4294967295, which stays -1, and R4 = 5 gives 4.
            var subLhs10 = ctx.R4;
            var subRhs10 = 1u;
            var subRes10 = subLhs10 - subRhs10;
            ctx.V = (int)((subLhs10 ^ subRhs10) & (subLhs10 ^ subRes10)) < 0;

            ctx.R1 = subRes10;
            ctx.R1 = ctx.R1 << 16;
            var extended10 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)(extended10) < 0;

            ctx.Z = extended10 == 0u;

            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = extended10;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = unchecked((uint)(34317915u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317914u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317914u)) return;
            ResumePoint11:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317888u, 2, true);
            // Only Z decides the branch: a nonzero result goes to ResumePoint28, and zero falls
            // into ResumePoint12.
            var cmpLhs11 = ctx.R0;
            var cmpRhs11 = 0u;
            var cmpRes11 = cmpLhs11 - cmpRhs11;
            ctx.N = (int)(cmpRes11) < 0;

            ctx.Z = cmpRes11 == 0u;

            ctx.C = cmpLhs11 >= cmpRhs11;

            ctx.V = (int)((cmpLhs11 ^ cmpRhs11) & (cmpLhs11 ^ cmpRes11)) < 0;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318070u, true);
                goto ResumePoint28;
            }
            // ResumePoint12 is shared. The 35 path falls into it, and the 17/18 path jumps back to
            // it when its own FUN_020CFDA4 returns zero. Both routes set R6 = 2 and R7 = 0
            // beforehand. Because it is entered by a backward jump, it notes the block and checks
            // for scheduler events again.
            ResumePoint12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317888u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317920u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34317918u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34317918u);
            }
            // Calls FUN_020D0918(R5, 2) first, then FUN_020CFD88 with that call's result in R0 and
            // R1 = R7 = 0.
            ctx.R0 = ctx.R5;

            var src12 = ctx.R6;
            var imm12 = 0u;
            var sum12 = src12 + imm12;
            ctx.N = (int)(sum12) < 0;

            ctx.Z = sum12 == 0u;

            ctx.C = sum12 < src12;

            ctx.V = (int)((src12 ^ sum12) & (imm12 ^ sum12)) < 0;

            ctx.R1 = sum12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34317927u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317926u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317926u)) return;
            ResumePoint13:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317920u, 3, true);

            var src13 = ctx.R7;
            var imm13 = 0u;
            var sum13 = src13 + imm13;
            ctx.N = (int)(sum13) < 0;

            ctx.Z = sum13 == 0u;

            ctx.C = sum13 < src13;

            ctx.V = (int)((src13 ^ sum13) & (imm13 ^ sum13)) < 0;

            ctx.R1 = sum13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405768u, true);
            ctx.R14 = unchecked((uint)(34317933u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317932u);
            Funcs.FUN_020CFD88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317932u)) return;
            ResumePoint14:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317920u, 1, true);
            // The 35 path ends here and joins the shared tail.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318070u, true);
            goto ResumePoint28;

            // Path for R4 = 17 or 18. It makes two FUN_020D0900 and FUN_020CFB7C pairs, then runs
            // the same two halfword stages as the 35 path, using ResumePoint19–25 in place of
            // ResumePoint5–11.
            ResumePoint15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317920u, 5, true);

            var src15 = ctx.R5;
            var imm15 = 0u;
            var sum15 = src15 + imm15;
            ctx.C = sum15 < src15;

            ctx.V = (int)((src15 ^ sum15) & (imm15 ^ sum15)) < 0;

            ctx.R0 = sum15;

            ctx.R1 = 0u;

            var value15 = 0u;
            ctx.N = (int)(value15) < 0;

            ctx.Z = value15 == 0u;

            ctx.R6 = value15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = unchecked((uint)(34317945u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317944u);
            Funcs.FUN_020D0900(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317944u)) return;
            ResumePoint16:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317920u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317952u, 3, true);

            // R4 = 2 serves twice: it is the stack argument stored at [R13], and at ResumePoint19
            // it becomes the halfword offset, so that load also reads offset 2.
            ctx.R4 = 2u;

            ctx.R1 = 16u;

            ctx.R2 = 0u;

            var value16 = 31u;
            ctx.N = (int)(value16) < 0;

            ctx.Z = value16 == 0u;

            ctx.R3 = value16;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = unchecked((uint)(34317959u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317958u);
            Funcs.FUN_020CFB7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317958u)) return;
            ResumePoint17:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317952u, 4, true);

            // R1 = 0 comes from the flag-setting move. R6 still holds 0 from ResumePoint15 for the
            // later FUN_020CFD88 call.
            var src17 = ctx.R5;
            var imm17 = 0u;
            var sum17 = src17 + imm17;
            ctx.C = sum17 < src17;

            ctx.V = (int)((src17 ^ sum17) & (imm17 ^ sum17)) < 0;

            ctx.R0 = sum17;

            var value17 = 0u;
            ctx.N = (int)(value17) < 0;

            ctx.Z = value17 == 0u;

            ctx.R1 = value17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = unchecked((uint)(34317967u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317966u);
            Funcs.FUN_020D0900(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317966u)) return;
            ResumePoint18:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317952u, 7, true);
            // Same arguments as the FUN_020CFB7C call on the 35 path: [R13] = 23, R1 = 0, R2 = 3,
            // R3 = 31.
            ctx.R1 = 23u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);

            ctx.R1 = 0u;

            ctx.R2 = 3u;

            var value18 = 31u;
            ctx.N = (int)(value18) < 0;

            ctx.Z = value18 == 0u;

            ctx.R3 = value18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = unchecked((uint)(34317981u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317980u);
            Funcs.FUN_020CFB7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317980u)) return;
            ResumePoint19:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317952u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34317984u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            // Adds R4 = 2 to the pointer, so R4 becomes the sign-extended halfword at offset 2. A
            // negative value skips to ResumePoint23.
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R4);

            var cmpLhs19 = ctx.R4;
            var cmpRhs19 = 0u;
            var cmpRes19 = cmpLhs19 - cmpRhs19;
            ctx.N = (int)(cmpRes19) < 0;

            ctx.V = (int)((cmpLhs19 ^ cmpRhs19) & (cmpLhs19 ^ cmpRes19)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318022u, true);
                goto ResumePoint23;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317984u, 5, true);

            var src20 = ctx.R5;
            var imm20 = 0u;
            var sum20 = src20 + imm20;
            ctx.C = sum20 < src20;

            ctx.V = (int)((src20 ^ sum20) & (imm20 ^ sum20)) < 0;

            ctx.R0 = sum20;

            ctx.R1 = 1u;

            var value20 = 1u;
            ctx.N = (int)(value20) < 0;

            ctx.Z = value20 == 0u;

            ctx.R7 = value20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34317999u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34317998u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34317998u)) return;
            ResumePoint20:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317984u, 3, true);

            var src21 = ctx.R4;
            var imm21 = 0u;
            var sum21 = src21 + imm21;
            ctx.N = (int)(sum21) < 0;

            ctx.Z = sum21 == 0u;

            ctx.C = sum21 < src21;

            ctx.V = (int)((src21 ^ sum21) & (imm21 ^ sum21)) < 0;

            ctx.R1 = sum21;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = unchecked((uint)(34318005u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318004u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318004u)) return;
            ResumePoint21:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317984u, 2, true);

            // A nonzero result skips the FUN_020D0918/FUN_020CFD88 pair and goes on to
            // ResumePoint23.
            var result21 = ctx.R0;
            ctx.Z = result21 == 0u;

            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318022u, true);
                goto ResumePoint23;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34317984u, 4, true);
            ctx.R0 = ctx.R5;

            var src22 = ctx.R7;
            var imm22 = 0u;
            var sum22 = src22 + imm22;
            ctx.N = (int)(sum22) < 0;

            ctx.Z = sum22 == 0u;

            ctx.C = sum22 < src22;

            ctx.V = (int)((src22 ^ sum22) & (imm22 ^ sum22)) < 0;

            ctx.R1 = sum22;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34318017u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318016u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318016u)) return;
            ResumePoint22:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318016u, 3, true);

            var src23 = ctx.R6;
            var imm23 = 0u;
            var sum23 = src23 + imm23;
            ctx.N = (int)(sum23) < 0;

            ctx.Z = sum23 == 0u;

            ctx.C = sum23 < src23;

            ctx.V = (int)((src23 ^ sum23) & (imm23 ^ sum23)) < 0;

            ctx.R1 = sum23;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405768u, true);
            ctx.R14 = unchecked((uint)(34318023u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318022u);
            Funcs.FUN_020CFD88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318022u)) return;
            ResumePoint23:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318016u, 5, true);
            // Same second stage as at ResumePoint9: the offset-0 halfword is loaded, and a
            // negative value goes to ResumePoint28.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            ctx.R7 = 0u;

            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R7);

            var cmpLhs23 = ctx.R4;
            var cmpRhs23 = 0u;
            var cmpRes23 = cmpLhs23 - cmpRhs23;
            ctx.N = (int)(cmpRes23) < 0;

            ctx.Z = cmpRes23 == 0u;

            ctx.C = cmpLhs23 >= cmpRhs23;

            ctx.V = (int)((cmpLhs23 ^ cmpRhs23) & (cmpLhs23 ^ cmpRes23)) < 0;

            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318070u, true);
                goto ResumePoint28;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318016u, 5, true);

            var src24 = ctx.R5;
            var imm24 = 0u;
            var sum24 = src24 + imm24;
            ctx.C = sum24 < src24;

            ctx.V = (int)((src24 ^ sum24) & (imm24 ^ sum24)) < 0;

            ctx.R0 = sum24;

            ctx.R1 = 2u;

            var value24 = 2u;
            ctx.N = (int)(value24) < 0;

            ctx.Z = value24 == 0u;

            ctx.R6 = value24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = unchecked((uint)(34318043u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318042u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318042u)) return;
            ResumePoint24:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318016u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 2, true);

            // Same 16-bit sign extension of R4 minus 1 as at ResumePoint10.
            var subLhs24 = ctx.R4;
            var subRhs24 = 1u;
            var subRes24 = subLhs24 - subRhs24;
            ctx.V = (int)((subLhs24 ^ subRhs24) & (subLhs24 ^ subRes24)) < 0;

            ctx.R1 = subRes24;
            ctx.R1 = ctx.R1 << 16;
            var extended24 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)(extended24) < 0;

            ctx.Z = extended24 == 0u;

            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = extended24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = unchecked((uint)(34318053u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318052u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318052u)) return;
            ResumePoint25:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 2, true);
            var cmpLhs25 = ctx.R0;
            var cmpRhs25 = 0u;
            var cmpRes25 = cmpLhs25 - cmpRhs25;
            ctx.N = (int)(cmpRes25) < 0;

            ctx.Z = cmpRes25 == 0u;

            ctx.C = cmpLhs25 >= cmpRhs25;

            ctx.V = (int)((cmpLhs25 ^ cmpRhs25) & (cmpLhs25 ^ cmpRes25)) < 0;

            // A nonzero result ends the path at ResumePoint28. Zero jumps back to ResumePoint12,
            // where R6 = 2 and R7 = 0 are already set, to run FUN_020D0918 and FUN_020CFD88 before
            // the tail.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34318070u, true);
                goto ResumePoint28;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317918u, true);
            goto ResumePoint12;

            // Path for every R4 other than 17, 18 and 35: FUN_020D0900(R5, 0), then FUN_020CFC60
            // with FUN_020D0900's result still in R0, then the tail.
            ResumePoint26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 4, true);

            var src26 = ctx.R5;
            var imm26 = 0u;
            var sum26 = src26 + imm26;
            ctx.C = sum26 < src26;

            ctx.V = (int)((src26 ^ sum26) & (imm26 ^ sum26)) < 0;

            ctx.R0 = sum26;

            var value26 = 0u;
            ctx.N = (int)(value26) < 0;

            ctx.Z = value26 == 0u;

            ctx.R1 = value26;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408704u, true);
            ctx.R14 = unchecked((uint)(34318067u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318066u);
            Funcs.FUN_020D0900(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318066u)) return;
            ResumePoint27:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405472u, true);
            ctx.R14 = unchecked((uint)(34318071u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318070u);
            Funcs.FUN_020CFC60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318070u)) return;
            // Shared tail, reached by all three paths. R0 = 35216216 is the same value passed to
            // FUN_02026178 at the start, now passed to FUN_020261A8.
            ResumePoint28:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34318160u);

            ctx.R0 = 35216216u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33710504u, true);
            ctx.R14 = unchecked((uint)(34318077u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318076u);
            Funcs.FUN_020261A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318076u)) return;
            ResumePoint29:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318048u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34318080u, 3, true);

            // R1 is read from R5+12 before R0 is set to R5, then replaced by the unsigned halfword
            // at offset 24 of that pointer. The call is therefore FUN_020BA51C(R5, halfword).
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            var src29 = ctx.R5;
            var imm29 = 0u;
            var sum29 = src29 + imm29;
            ctx.N = (int)(sum29) < 0;

            ctx.Z = sum29 == 0u;

            ctx.C = sum29 < src29;

            ctx.V = (int)((src29 ^ sum29) & (imm29 ^ sum29)) < 0;

            ctx.R0 = sum29;

            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 24u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317596u, true);
            ctx.R14 = unchecked((uint)(34318087u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318086u);
            Funcs.FUN_020BA51C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318086u)) return;
            ResumePoint30:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318080u, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34318172u);

            // R0 follows two pointers: first the word at 36125728, then the word at that value
            // plus 132. R2 = 31 shifted left by 4 is 496, and bit 28 of 31 is clear, so C ends up
            // false. R1 = 224 and R3 = 16 complete the arguments to FUN_020CF678.
            ctx.R0 = 36125728u;
            ctx.R2 = 31u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 224u;
            var src30 = ctx.R0;
            var imm30 = 132u;
            var sum30 = src30 + imm30;
            ctx.V = (int)((src30 ^ sum30) & (imm30 ^ sum30)) < 0;

            ctx.R0 = sum30;

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);

            var shifted30 = ctx.R2 << 4;
            ctx.C = (ctx.R2 & 268435456u) != 0u;
            ctx.R2 = shifted30;
            var value30 = 16u;
            ctx.N = (int)(value30) < 0;

            ctx.Z = value30 == 0u;

            ctx.R3 = value30;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403960u, true);
            ctx.R14 = unchecked((uint)(34318107u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318106u);
            Funcs.FUN_020CF678(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318106u)) return;
            ResumePoint31:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318080u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34318112u, 7, true);
            // Fills fields of the R5 object from the R5+12 pointer: R5+24 gets 0, R5+16 gets the
            // unsigned halfword at offset 24, and R5+20 gets the signed halfword at offset 0. A
            // halfword of 65535 at offset 0 stores 4294967295, while the same value at offset 24
            // stores 65535.
            ctx.R2 = 0u;

            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);

            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R2);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 24u);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 16u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 20u, ctx.R0);
            var src31 = ctx.R5;
            var imm31 = 0u;
            var sum31 = src31 + imm31;
            ctx.N = (int)(sum31) < 0;

            ctx.Z = sum31 == 0u;

            ctx.C = sum31 < src31;

            ctx.V = (int)((src31 ^ sum31) & (imm31 ^ sum31)) < 0;

            // R0 = R5 is the only argument set for FUN_020BA2CC.
            ctx.R0 = sum31;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34317004u, true);
            ctx.R14 = unchecked((uint)(34318127u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318126u);
            Funcs.FUN_020BA2CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318126u)) return;
            ResumePoint32:

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318112u, 4, true);

            var src32 = ctx.R5;
            var imm32 = 0u;
            var sum32 = src32 + imm32;
            ctx.N = (int)(sum32) < 0;

            ctx.Z = sum32 == 0u;

            ctx.C = sum32 < src32;

            ctx.V = (int)((src32 ^ sum32) & (imm32 ^ sum32)) < 0;

            ctx.R0 = sum32;

            // R1 is the word stored at R5, and the call target is the word 12 bytes into what that
            // word points to.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);

            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);

            // The target comes from memory, so the call goes through LookupFunc, and JumpCycles is
            // told whether bit 0 of the target is set. This call site has no
            // PushActiveCall/PopActiveCall pair, only the unwinding check.
            var callTarget = ctx.R1;
            ctx.R14 = unchecked((uint)(34318135u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
            ctx.R14 = 34318135u;
            LibRecomp.ARM9.Recomp.LookupFunc(callTarget)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318134u)) { return; }

            ResumePoint33:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34318112u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34318144u, 6, true);
            // Sets three stack arguments for FUN_020B63AC: [R13] = 32, [R13+4] = 19 and [R13+8] =
            // 1, the last reusing R0 = 1. The register arguments are R0 = 1, R1 = 1, R2 = 0 and R3
            // = 4. These writes land in the saved R1–R3 slots.
            ctx.R0 = 32u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 19u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 1u;

            ctx.R1 = 1u;

            ctx.R2 = 0u;

            var value33 = 4u;
            ctx.N = (int)(value33) < 0;

            ctx.Z = value33 == 0u;

            ctx.R3 = value33;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34300844u, true);
            ctx.R14 = unchecked((uint)(34318157u));
            LibRecomp.ARM9.Recomp.PushActiveCall(34318156u);
            Funcs.FUN_020B63AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34318156u)) return;
            ResumePoint34:

            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34318144u, 1, true);
            // Reloads the frame from the current R13, not from entryStack, so R13 must be back at
            // the frame base. R1–R3 come back as whatever those slots hold; unless FUN_020B63AC
            // changed them, that is 32, 19 and 1, not the caller's values.
            var exitStack = ctx.R13;
            var restoreBase = exitStack;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(restoreBase);

            ctx.R2 = NTRModern.ARM9.Memory.Read32(restoreBase + 4u);

            ctx.R3 = NTRModern.ARM9.Memory.Read32(restoreBase + 8u);

            ctx.R4 = NTRModern.ARM9.Memory.Read32(restoreBase + 12u);

            ctx.R5 = NTRModern.ARM9.Memory.Read32(restoreBase + 16u);

            ctx.R6 = NTRModern.ARM9.Memory.Read32(restoreBase + 20u);

            ctx.R7 = NTRModern.ARM9.Memory.Read32(restoreBase + 24u);

            // The saved R14 slot is read back as the exit target.
            var poppedPc = NTRModern.ARM9.Memory.Read32(restoreBase + 28u);

            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(restoreBase, 8, false);
            // Continuing the earlier example, R13 goes from 4064 back to 4096.
            ctx.R13 = exitStack + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
            // If the reloaded address, ignoring bit 0, equals the link seen on entry, the method
            // just returns after the CPSR write. Otherwise the target is matched against the seven
            // labels that the body branches to, and a match resumes there with the frame already
            // popped.
            if ((poppedPc & ~1u) != returnAddress) {
                uint savedLink;
                var jumpTarget = poppedPc & ~1u;
                switch (jumpTarget) {
                    case 34317884u: goto ResumePoint9;
                    case 34317918u: goto ResumePoint12;
                    case 34317934u: goto ResumePoint15;
                    case 34318022u: goto ResumePoint23;
                    case 34318058u: goto ResumePoint26;
                    case 34318070u: goto ResumePoint28;
                    case 34318134u: goto ResumePoint33;
                }
                // A target from 34317770 to 34318175 that is not one of those labels throws
                // JumpError. The unsigned subtraction wraps for addresses below 34317770, so they
                // fail this check: 34317760 gives 4294967286, which is not below 406.
                if ((poppedPc & ~1u) - 34317770u < 406u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BA5C8", 34318156u, poppedPc);
                }
                // Any other target goes through IndirectJump, then TailJump with the link value
                // read before the jump and the entry return address. When they return, execution
                // continues to the CPSR write below.
                savedLink = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedPc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit. The mask (1
            // << 8) - 1 = 255 limits the write to the low eight CPSR bits. If the return address
            // still holds 34318157, bit 0 is set, so bit 5 ends up set.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (poppedPc & 1u) << 5, (1 << 8) - 1);
        }
    }
}
