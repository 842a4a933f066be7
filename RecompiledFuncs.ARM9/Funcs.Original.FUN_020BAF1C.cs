/*
 * Runs one ARM9 routine on a RecompContext register file. It saves R1–R5 and the link register in
 * a 24-byte stack frame, keeps the first argument (R0) in R5 and the second (R1) in R4, and then
 * calls a fixed chain of routines. Most of those calls take R5 as R0; one result is stored at
 * R5+12, and halfwords 56 and 58 are read from it. The second argument selects the middle call
 * sequence: the value 17 runs two FUN_020CFB7C calls with a stack argument, and any other value
 * runs FUN_020CFC60. Both paths then make an indirect call through the pointer stored at R5, call
 * FUN_020B63AC with three stack arguments, pop the frame and return. Every block charges
 * Scheduler.Cycles, and every call site is a label that a pending resume or an unwind can
 * re-enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BAF1C(RecompContext ctx) {
            // Records entry at the routine's start address before any resume handling runs.
            Recomp.NoteEntry(34320156);
            // This is the return address from the link register with bit 0 cleared. The exit code
            // compares the popped return address against it to tell a normal return from a jump
            // into one of this routine's labels.
            uint orig = ctx.R14 & 4294967294;
            // When a resume is pending, TakePendingResume is tried against each call site's
            // address in order. The first match jumps to the label just after that call, skipping
            // the frame setup. With no match, execution falls through and starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34320168)) goto l_0;
                if (Recomp.TakePendingResume(34320176)) goto l_1;
                if (Recomp.TakePendingResume(34320182)) goto l_2;
                if (Recomp.TakePendingResume(34320188)) goto l_3;
                if (Recomp.TakePendingResume(34320198)) goto l_4;
                if (Recomp.TakePendingResume(34320206)) goto l_5;
                if (Recomp.TakePendingResume(34320214)) goto l_6;
                if (Recomp.TakePendingResume(34320222)) goto l_7;
                if (Recomp.TakePendingResume(34320230)) goto l_8;
                if (Recomp.TakePendingResume(34320238)) goto l_9;
                if (Recomp.TakePendingResume(34320244)) goto l_10;
                if (Recomp.TakePendingResume(34320252)) goto l_11;
                if (Recomp.TakePendingResume(34320258)) goto l_12;
                if (Recomp.TakePendingResume(34320270)) goto l_13;
                if (Recomp.TakePendingResume(34320284)) goto l_14;
                if (Recomp.TakePendingResume(34320292)) goto l_15;
                if (Recomp.TakePendingResume(34320306)) goto l_16;
                if (Recomp.TakePendingResume(34320308)) goto l_17;
                if (Recomp.TakePendingResume(34320316)) goto l_18;
                if (Recomp.TakePendingResume(34320320)) goto l_19;
                if (Recomp.TakePendingResume(34320328)) goto l_20;
                if (Recomp.TakePendingResume(34320350)) goto l_21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34320128, 2, true) + CPUTiming.FetchCycles(34320160, 4, true);
            Recomp.NoteBlock(ctx, 34320156);
            // Once the accumulated cycle count reaches the next scheduled event, pending events
            // are handled here before this block touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34320156);
            uint t0 = ctx.R13;
            // Builds a 24-byte frame below the stack pointer: R1–R5 go at offsets 0–16 and the
            // link register at 20, matching the six reads at exit. The stack pointer is lowered
            // only after all six stores.
            uint addr = (t0 - 24);
            Write32(addr, ctx.R1);
            Write32(addr + 4, ctx.R2);
            Write32(addr + 8, ctx.R3);
            Write32(addr + 12, ctx.R4);
            Write32(addr + 16, ctx.R5);
            Write32(addr + 20, ctx.R14);
            // A multi-word store costs less than six separate accesses, so the saving is
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = (t0 - 24);
            // R5 holds the first argument for the whole routine because every call overwrites R0;
            // it is copied back into R0 before most later calls.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34320352);
            // R0 becomes a fixed constant for FUN_02026178; it is not derived from any argument.
            ctx.R0 = 35216216;
            // Adding zero copies R1 into R4 and sets the flags from it. With R1 = 17 the sum is
            // 17, so N and Z are false. C and V are always false, because adding zero can't carry
            // or overflow. R4 survives the calls and is tested against 17 later.
            uint sum = ctx.R1 + 0;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ sum) & (0 ^ sum)) < 0;
            ctx.R4 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710456, true);
            // The link value is the resume address 34320168 plus one. Bit 0 is set, which the exit
            // code copies into the CPSR Thumb bit when returning.
            ctx.R14 = 34320169;
            // The active-call record is pushed before the call and popped after it. If an unwind
            // is in progress afterwards and TryResumeAt rejects this call's address, the routine
            // returns without running the rest. Each later direct call repeats this pattern with
            // its own address.
            Recomp.PushActiveCall(34320168);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320168)) return;
        l_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320160, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34320356);
            ctx.R0 = 34741492;
            // Loads a word from offset 72 of a fixed address and passes it in R0 to FUN_0203C118.
            ctx.R0 = Word(ctx.R0 + 72);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 34320177;
            Recomp.PushActiveCall(34320176);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320176)) return;
        l_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320160, 3, true);
            // Moving 6 into R0 sets only N and Z, as a flag-setting move does; C and V keep their
            // previous values.
            uint t4 = 6;
            ctx.N = (int)t4 < 0;
            ctx.Z = t4 == 0;
            ctx.R0 = t4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924136, true);
            ctx.R14 = 34320183;
            Recomp.PushActiveCall(34320182);
            Funcs.FUN_0205A428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320182)) return;
        l_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320160, 3, true);
            uint s8 = ctx.R5;
            uint t12 = 0;
            uint sum1 = s8 + t12;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < s8;
            ctx.V = (int)((s8 ^ sum1) & (t12 ^ sum1)) < 0;
            ctx.R0 = sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408884, true);
            ctx.R14 = 34320189;
            Recomp.PushActiveCall(34320188);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320188)) return;
        l_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320160, 2, true) + CPUTiming.FetchCycles(34320192, 3, true);
            // The result of FUN_020D09B4, called with the first argument, is stored at offset 12
            // of that argument. The loads after l_5 and l_7 read halfwords at offsets 56 and 58 of
            // the object whose address is stored there.
            Write32(ctx.R5 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34320360);
            ctx.R1 = 34563636;
            uint s10 = ctx.R5;
            uint t16 = 0;
            uint sum2 = s10 + t16;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < s10;
            ctx.V = (int)((s10 ^ sum2) & (t16 ^ sum2)) < 0;
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408240, true);
            ctx.R14 = 34320199;
            Recomp.PushActiveCall(34320198);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320198)) return;
        l_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320192, 4, true);
            // C and V come from the zero add, while N and Z come from the later move of 29, so the
            // flags end up reflecting the constant rather than R5.
            uint t18 = ctx.R5;
            uint t19 = 0;
            uint sum3 = t18 + t19;
            ctx.C = sum3 < t18;
            ctx.V = (int)((t18 ^ sum3) & (t19 ^ sum3)) < 0;
            ctx.R0 = sum3;
            uint t21 = 29;
            ctx.N = (int)t21 < 0;
            ctx.Z = t21 == 0;
            ctx.R1 = t21;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34320207;
            Recomp.PushActiveCall(34320206);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320206)) return;
        l_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320192, 4, true);
            // R0 is not reset here, so FUN_020D04F4 receives whatever FUN_020D090C left in R0,
            // with the halfword at offset 56 in R1.
            ctx.R1 = Word(ctx.R5 + 12);
            ctx.R1 = Halfword(ctx.R1 + 56);
            Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
            ctx.R14 = 34320215;
            Recomp.PushActiveCall(34320214);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320214)) return;
        l_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320192, 4, true);
            uint t24 = ctx.R5;
            uint t25 = 0;
            uint sum4 = t24 + t25;
            ctx.C = sum4 < t24;
            ctx.V = (int)((t24 ^ sum4) & (t25 ^ sum4)) < 0;
            ctx.R0 = sum4;
            uint s32 = 30;
            ctx.N = (int)s32 < 0;
            ctx.Z = s32 == 0;
            ctx.R1 = s32;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34320223;
            Recomp.PushActiveCall(34320222);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320222)) return;
        l_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320192, 1, true) + CPUTiming.FetchCycles(34320224, 3, true);
            ctx.R1 = Word(ctx.R5 + 12);
            ctx.R1 = Halfword(ctx.R1 + 58);
            Scheduler.Cycles += CPUTiming.JumpCycles(34407668, true);
            ctx.R14 = 34320231;
            Recomp.PushActiveCall(34320230);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320230)) return;
        l_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320224, 4, true);
            uint t28 = ctx.R5;
            uint t29 = 0;
            uint sum5 = t28 + t29;
            ctx.C = sum5 < t28;
            ctx.V = (int)((t28 ^ sum5) & (t29 ^ sum5)) < 0;
            ctx.R0 = sum5;
            uint s40 = 29;
            ctx.N = (int)s40 < 0;
            ctx.Z = s40 == 0;
            ctx.R1 = s40;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34320239;
            Recomp.PushActiveCall(34320238);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320238)) return;
        l_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320224, 3, true);
            // Only R1 is set; R0 still holds whatever FUN_020D090C left in it.
            uint s42 = 1;
            ctx.N = (int)s42 < 0;
            ctx.Z = s42 == 0;
            ctx.R1 = s42;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
            ctx.R14 = 34320245;
            Recomp.PushActiveCall(34320244);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320244)) return;
        l_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320224, 4, true);
            uint t32 = ctx.R5;
            uint t33 = 0;
            uint sum6 = t32 + t33;
            ctx.C = sum6 < t32;
            ctx.V = (int)((t32 ^ sum6) & (t33 ^ sum6)) < 0;
            ctx.R0 = sum6;
            uint s48 = 30;
            ctx.N = (int)s48 < 0;
            ctx.Z = s48 == 0;
            ctx.R1 = s48;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408716, true);
            ctx.R14 = 34320253;
            Recomp.PushActiveCall(34320252);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320252)) return;
        l_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320224, 2, true) + CPUTiming.FetchCycles(34320256, 1, true);
            uint s51 = 1;
            ctx.N = (int)s51 < 0;
            ctx.Z = s51 == 0;
            ctx.R1 = s51;
            Scheduler.Cycles += CPUTiming.JumpCycles(34407708, true);
            ctx.R14 = 34320259;
            Recomp.PushActiveCall(34320258);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320258)) return;
        l_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320256, 2, true);
            // Compares the second argument with 17. Any other value jumps to l_17, which calls
            // FUN_020D0900 and FUN_020CFC60. Exactly 17 runs the block through l_16 and then skips
            // to l_19. For example, R4 = 17 gives 0, so Z is set and the branch is not taken.
            uint t34 = ctx.R4 - 17;
            ctx.Z = t34 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34320308, true); goto l_17; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34320256, 4, true);
            uint t37 = ctx.R5;
            uint t38 = 0;
            uint sum7 = t37 + t38;
            ctx.C = sum7 < t37;
            ctx.V = (int)((t37 ^ sum7) & (t38 ^ sum7)) < 0;
            ctx.R0 = sum7;
            uint s56 = 0;
            ctx.N = (int)s56 < 0;
            ctx.Z = s56 == 0;
            ctx.R1 = s56;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704, true);
            ctx.R14 = 34320271;
            Recomp.PushActiveCall(34320270);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320270)) return;
        l_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320256, 7, true);
            // The word at the stack pointer serves as an extra argument for FUN_020CFB7C: 2 here
            // and 23 in the second call. It overwrites the slot where R1 was saved on entry.
            ctx.R1 = 2;
            Write32(ctx.R13, ctx.R1);
            // R0 is not set for this call; it carries whatever FUN_020D0900 returned, alongside R1
            // = 0, R2 = 0 and R3 = 21.
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint s58 = 21;
            ctx.N = (int)s58 < 0;
            ctx.Z = s58 == 0;
            ctx.R3 = s58;
            Scheduler.Cycles += CPUTiming.JumpCycles(34405244, true);
            ctx.R14 = 34320285;
            Recomp.PushActiveCall(34320284);
            Funcs.FUN_020CFB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320284)) return;
        l_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320256, 2, true) + CPUTiming.FetchCycles(34320288, 2, true);
            uint t42 = ctx.R5;
            uint t43 = 0;
            uint sum8 = t42 + t43;
            ctx.C = sum8 < t42;
            ctx.V = (int)((t42 ^ sum8) & (t43 ^ sum8)) < 0;
            ctx.R0 = sum8;
            uint s61 = 0;
            ctx.N = (int)s61 < 0;
            ctx.Z = s61 == 0;
            ctx.R1 = s61;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704, true);
            ctx.R14 = 34320293;
            Recomp.PushActiveCall(34320292);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320292)) return;
        l_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320288, 7, true);
            ctx.R1 = 23;
            Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0;
            ctx.R2 = 3;
            uint s63 = 31;
            ctx.N = (int)s63 < 0;
            ctx.Z = s63 == 0;
            ctx.R3 = s63;
            Scheduler.Cycles += CPUTiming.JumpCycles(34405244, true);
            ctx.R14 = 34320307;
            Recomp.PushActiveCall(34320306);
            Funcs.FUN_020CFB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320306)) return;
        l_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320288, 1, true);
            // After the second FUN_020CFB7C call, the 17 path jumps straight to l_19, so
            // FUN_020CFC60 runs only on the non-17 path.
            Scheduler.Cycles += CPUTiming.JumpCycles(34320320, true);
            goto l_19;
        l_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320288, 4, true);
            uint t46 = ctx.R5;
            uint t47 = 0;
            uint sum9 = t46 + t47;
            ctx.C = sum9 < t46;
            ctx.V = (int)((t46 ^ sum9) & (t47 ^ sum9)) < 0;
            ctx.R0 = sum9;
            uint t49 = 0;
            ctx.N = (int)t49 < 0;
            ctx.Z = t49 == 0;
            ctx.R1 = t49;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408704, true);
            ctx.R14 = 34320317;
            Recomp.PushActiveCall(34320316);
            Funcs.FUN_020D0900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320316)) return;
        l_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320288, 2, true);
            // R0 and R1 are left as FUN_020D0900 returned them.
            Scheduler.Cycles += CPUTiming.JumpCycles(34405472, true);
            ctx.R14 = 34320321;
            Recomp.PushActiveCall(34320320);
            Funcs.FUN_020CFC60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320320)) return;
        l_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320320, 4, true);
            uint s70 = ctx.R5;
            uint t52 = 0;
            uint sum10 = s70 + t52;
            ctx.N = (int)sum10 < 0;
            ctx.Z = sum10 == 0;
            ctx.C = sum10 < s70;
            ctx.V = (int)((s70 ^ sum10) & (t52 ^ sum10)) < 0;
            ctx.R0 = sum10;
            // Indirect call: R5 is dereferenced to get a pointer, and the word at offset 12 of
            // that pointer is the target. LookupFunc resolves the target to a routine that is then
            // invoked with ctx. Bit 0 of the target selects Thumb timing in JumpCycles. Unlike the
            // direct calls, this one is not wrapped in an active-call record.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            uint t55 = ctx.R1;
            ctx.R14 = 34320329;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)t55, (t55 & 1) != 0);
            ctx.R14 = 34320329;
            Recomp.LookupFunc((uint)t55)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320328)) return;
        l_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34320320, 11, true);
            // Three stack arguments are written before calling FUN_020B63AC: 32 at SP, 20 at SP+4
            // and R0 = 1 at SP+8. These overwrite the saved R1–R3 slots. The register arguments
            // are R0 = 1, R1 = 1, R2 = 0 and R3 = 4.
            ctx.R0 = 32;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 20;
            Write32((ctx.R13 + 4), ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = 1;
            ctx.R2 = 0;
            uint t60 = 4;
            ctx.N = (int)t60 < 0;
            ctx.Z = t60 == 0;
            ctx.R3 = t60;
            Write32((ctx.R13 + 8), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844, true);
            ctx.R14 = 34320351;
            Recomp.PushActiveCall(34320350);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34320350)) return;
        l_21:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34320320, 1, true);
            // Pops the frame. The values loaded into R1–R3 are whatever the last stack-argument
            // stores, or the callees, left in those slots, not the entry values. R4 and R5 get the
            // caller's values back, and the saved link register becomes the return target.
            uint t63 = ctx.R13;
            uint addr1 = t63;
            ctx.R1 = Read32(addr1);
            ctx.R2 = Read32(addr1 + 4);
            ctx.R3 = Read32(addr1 + 8);
            ctx.R4 = Read32(addr1 + 12);
            ctx.R5 = Read32(addr1 + 16);
            uint list = Read32(addr1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, false);
            ctx.R13 = (t63 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(list, (list & 1) != 0);
            // A return target equal to the entry link address, ignoring bit 0, is a normal return
            // and goes straight to the CPSR update. Any other target is matched against the three
            // labels in the switch. A target from 34320158 to 34320363 that is none of them
            // throws. Anything below 34320158 wraps to a huge unsigned value and misses that
            // check. For example, 34320200 gives 42 and throws, while 34320000 wraps and does not.
            if ((list & 4294967294) != orig) {
            switch (list & 4294967294) {
            case 34320308: goto l_17;
            case 34320320: goto l_19;
            case 34320328: goto l_20;
            }
            if (((list & 4294967294) - 34320158) < 206) {
            throw Recomp.JumpError("FUN_020BAF1C", 34320350, list);
            }
            // Any remaining target goes through IndirectJump, and TailJump then receives the link
            // register as it was before that jump, together with the entry return address.
            uint orig_lr = ctx.R14;
            Recomp.IndirectJump(ctx, list);
            Recomp.TailJump(ctx, orig_lr, orig);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is taken from bit 0 of the return address,
            // so the caller continues in the matching instruction set.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1UL << 5) | (list & 1) << 5), 255);
        }
    }
}
