/*
 * Emulates a Thumb routine at guest address 0x02003C7C that runs a fixed sequence of calls only
 * while a guard word is zero. It reads the word at 0x02113CF8 and goes straight to the epilogue if
 * the word is nonzero. Otherwise it stores 1 there, then calls FUN_02003D74, FUN_02003E88,
 * FUN_02003E14 and FUN_02003E94 with R0 set in turn to 0, 2, 3, 4, 5 and 6. Guest registers and
 * flags live in the shared RecompContext, and Cycles and NextEvent are shared timing state charged
 * before each step and call. Each call is followed by a resume label, so execution paused inside a
 * callee can re-enter this method and continue after that call. The epilogue pops the saved return
 * address and then returns, loops, throws, or hands off to an indirect jump.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest inputs are R13 (stack pointer) and R14 (return address). On the normal path R0, R1
        /// and the flags come back changed, while R3 and R13 are restored to their entry values by
        /// the epilogue.
        /// </summary>
        public static void FUN_02003C7C(LibRecomp.RecompContext ctx)
        {
            // Prologue
            Recomp.NoteEntry(0x02003C7C);
            // Bit 0 of R14 marks a Thumb return. It is masked off so the epilogue can compare the
            // popped address regardless of state; for example, 0x02001235 and 0x02001234 both give
            // 0x02001234.
            var tail_lr = ctx.R14 & ~1u; // tail return address
            // Each listed address is the instruction right after one of the calls below (that
            // call's R14 with bit 0 cleared), or 0x02003D26, the epilogue. The first address
            // TakePendingResume accepts picks the label; if none matches, execution falls through
            // and starts from the top. Adding a call means adding its return address here and a
            // label after it.
            if (Recomp.HasPendingResume)
            {
                // Resuming inside original code; jump to internal label.
                if (Recomp.TakePendingResume(0x02003C90)) goto L_02003C90;
                if (Recomp.TakePendingResume(0x02003C98)) goto L_02003C98;
                if (Recomp.TakePendingResume(0x02003C9E)) goto L_02003C9E;
                if (Recomp.TakePendingResume(0x02003CA6)) goto L_02003CA6;
                if (Recomp.TakePendingResume(0x02003CAE)) goto L_02003CAE;
                if (Recomp.TakePendingResume(0x02003CB6)) goto L_02003CB6;
                if (Recomp.TakePendingResume(0x02003CBC)) goto L_02003CBC;
                if (Recomp.TakePendingResume(0x02003CC4)) goto L_02003CC4;
                if (Recomp.TakePendingResume(0x02003CCA)) goto L_02003CCA;
                if (Recomp.TakePendingResume(0x02003CD2)) goto L_02003CD2;
                if (Recomp.TakePendingResume(0x02003CD8)) goto L_02003CD8;
                if (Recomp.TakePendingResume(0x02003CE0)) goto L_02003CE0;
                if (Recomp.TakePendingResume(0x02003CE6)) goto L_02003CE6;
                if (Recomp.TakePendingResume(0x02003CEE)) goto L_02003CEE;
                if (Recomp.TakePendingResume(0x02003CF4)) goto L_02003CF4;
                if (Recomp.TakePendingResume(0x02003CFC)) goto L_02003CFC;
                if (Recomp.TakePendingResume(0x02003D02)) goto L_02003D02;
                if (Recomp.TakePendingResume(0x02003D0A)) goto L_02003D0A;
                if (Recomp.TakePendingResume(0x02003D10)) goto L_02003D10;
                if (Recomp.TakePendingResume(0x02003D18)) goto L_02003D18;
                if (Recomp.TakePendingResume(0x02003D1E)) goto L_02003D1E;
                if (Recomp.TakePendingResume(0x02003D26)) goto L_02003D26;
            }
            // Pre-step cycle accounting
            Cycles += CPUTiming.FetchCycles(0x02003C60, 2, true) + CPUTiming.FetchCycles(0x02003C80, 3, true);
            // The first fetch run is charged as two instructions in the region at 0x02003C60 and
            // three in the region at 0x02003C80, split at that 0x20-aligned address.
            Recomp.NoteBlock(ctx, 0x02003C7C);
            // Pending events are serviced here at entry, before any guest state changes; this
            // method does not compare Cycles with NextEvent again after this point.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02003C7C);

            // PUSH block — unrolled per register for tail-ness
            {
                // Emulates a push of R3 and R14: R3 goes to the lower word and R14 to the higher
                // one, matching the pop at the end, which reads R3 first and the return address
                // from SP+4.
                var sp_push = ctx.R13;
                var ptr_push = sp_push - 8;
                Write32(ptr_push, ctx.R3);
                Write32(ptr_push + 4, ctx.R14);
                // Both stores are counted as one two-word burst, so the saving for sequential
                // access is taken off Cycles before SP is lowered by 8.
                Cycles -= CPUTiming.SequentialSaving(ptr_push, 2, true);
                ctx.R13 = sp_push - 8;
            }
            // Cycle accounting for literal load (ldr rd,[pc,#imm])
            Cycles += CPUTiming.ReadWordCycles(0x02003D28);
            // The value the guest would load from the literal at 0x02003D28 is set directly; only
            // the cost of that read is charged above.
            ctx.R0 = 0x02113CF8;
            // R1 receives the guard word at 0x02113CF8, and R0 keeps the address for the store
            // further down.
            ctx.R1 = Loads.Word(ctx.R0);
            var r1_v14 = ctx.R1;
            var imm14 = 0u;
            // This is a compare with zero. res14 equals R1, so Z is set only when the word is 0, C
            // is always set because any value is >= 0, and V is always clear.
            var res14 = r1_v14 - imm14;
            ctx.N = (int)res14 < 0;
            ctx.Z = (uint)res14 == 0;
            ctx.C = r1_v14 >= imm14;
            ctx.V = ((int)((r1_v14 ^ imm14) & (r1_v14 ^ res14))) < 0;
            // A nonzero guard skips every call and jumps to the shared epilogue, so once the word
            // has been set to 1 below, later entries do nothing unless something else clears it.
            if (!ctx.Z)
            {
                // taken branch cost
                Cycles += CPUTiming.JumpCycles(0x02003D26, true);
                goto L_02003D26;
            }
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003C80, 5, true);
            ctx.R1 = 1;
            // The guard is set before the first call, so a nested entry from any callee would
            // already see 1 and leave at once.
            Write32(ctx.R0, ctx.R1);
            var imm15 = 0u;
            // These are the flags of the Thumb move of 0 into R0: N is clear and Z is set, while C
            // and V keep the values from the compare.
            ctx.N = (int)imm15 < 0;
            ctx.Z = (uint)imm15 == 0;
            ctx.R0 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003D74, true);
            // The return address is the resume label's address with bit 0 set for Thumb, for
            // example 0x02003C90 | 1 = 0x02003C91; every call below follows the same pattern.
            ctx.R14 = 0x02003C91;
            // The return point is recorded for the duration of the callee and is paired with
            // PopActiveCall immediately after it returns.
            Recomp.PushActiveCall(0x02003C90);
            Funcs.FUN_02003D74(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and TryResumeAt rejects 0x02003C90, the method returns
            // at once without its epilogue, leaving the two pushed words below R13. If it accepts,
            // execution continues at the label as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003C90)) return;
            L_02003C90:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003C80, 4, true);
            var r0_v16 = ctx.R0;
            var imm16 = 0u;
            // An add of 0 copies the R0 left by FUN_02003D74 into R1. res16 equals R0, so C and V
            // always end up clear; N and Z are not computed because the next move sets them.
            var res16 = r0_v16 + imm16;
            ctx.C = (uint)res16 < r0_v16;
            ctx.V = ((int)((r0_v16 ^ res16) & (imm16 ^ res16))) < 0;
            ctx.R1 = res16;
            var imm17 = 0u;
            ctx.N = (int)imm17 < 0;
            ctx.Z = (uint)imm17 == 0;
            // FUN_02003E88 is therefore called with R0 = 0 and R1 = the value FUN_02003D74
            // returned in R0.
            ctx.R0 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003C99;
            Recomp.PushActiveCall(0x02003C98);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003C98)) return;
            L_02003C98:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003C80, 3, true);
            var imm18 = 0u;
            ctx.N = (int)imm18 < 0;
            ctx.Z = (uint)imm18 == 0;
            // FUN_02003E14 gets R0 = 0, and the R0 it leaves becomes R1 for the FUN_02003E94 call
            // that follows.
            ctx.R0 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E14, true);
            ctx.R14 = 0x02003C9F;
            Recomp.PushActiveCall(0x02003C9E);
            Funcs.FUN_02003E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003C9E)) return;
            L_02003C9E:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003C80, 1, true) + CPUTiming.FetchCycles(0x02003CA0, 3, true);
            // The fetch cost is charged as one instruction in the region at 0x02003C80 and three
            // in the region at 0x02003CA0, split at that aligned address.
            var r0_v19 = ctx.R0;
            var imm19 = 0u;
            var res19 = r0_v19 + imm19;
            ctx.C = (uint)res19 < r0_v19;
            ctx.V = ((int)((r0_v19 ^ res19) & (imm19 ^ res19))) < 0;
            ctx.R1 = res19;
            var imm20 = 0u;
            ctx.N = (int)imm20 < 0;
            ctx.Z = (uint)imm20 == 0;
            ctx.R0 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02003CA7;
            Recomp.PushActiveCall(0x02003CA6);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CA6)) return;
            L_02003CA6:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CA0, 4, true);
            // For R0 = 2 the pattern differs: FUN_02003D74 and FUN_02003E14 are not called, and
            // both FUN_02003E94 and then FUN_02003E88 receive R1 = 0 instead of a returned value.
            ctx.R0 = 2;
            var imm22 = 0u;
            ctx.N = (int)imm22 < 0;
            ctx.Z = (uint)imm22 == 0;
            ctx.R1 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02003CAF;
            Recomp.PushActiveCall(0x02003CAE);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CAE)) return;
            L_02003CAE:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CA0, 4, true);
            // R0 and R1 are set again here rather than assumed to have survived the previous call.
            ctx.R0 = 2;
            var imm24 = 0u;
            ctx.N = (int)imm24 < 0;
            ctx.Z = (uint)imm24 == 0;
            ctx.R1 = 0;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003CB7;
            Recomp.PushActiveCall(0x02003CB6);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CB6)) return;
            L_02003CB6:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CA0, 3, true);
            // From here, each of R0 = 3, 4, 5 and 6 gets the same four calls as R0 = 0:
            // FUN_02003D74(n), FUN_02003E88(n, that result), FUN_02003E14(n), and FUN_02003E94(n,
            // that result). The blocks differ only in n, their addresses and the region split of
            // their fetch costs.
            var imm25 = 3u;
            ctx.N = (int)imm25 < 0;
            ctx.Z = (uint)imm25 == 0;
            // Unlike the moves of 0 earlier, moving 3 leaves both N and Z clear.
            ctx.R0 = imm25;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003D74, true);
            ctx.R14 = 0x02003CBD;
            Recomp.PushActiveCall(0x02003CBC);
            Funcs.FUN_02003D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CBC)) return;
            L_02003CBC:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CA0, 2, true) + CPUTiming.FetchCycles(0x02003CC0, 2, true);
            // This four-instruction run is charged as two instructions in the region at 0x02003CA0
            // and two at 0x02003CC0 because it crosses that aligned address.
            var r0_v26 = ctx.R0;
            var imm26 = 0u;
            var res26 = r0_v26 + imm26;
            ctx.C = (uint)res26 < r0_v26;
            ctx.V = ((int)((r0_v26 ^ res26) & (imm26 ^ res26))) < 0;
            ctx.R1 = res26;
            var imm27 = 3u;
            ctx.N = (int)imm27 < 0;
            ctx.Z = (uint)imm27 == 0;
            ctx.R0 = 3;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003CC5;
            Recomp.PushActiveCall(0x02003CC4);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CC4)) return;
            L_02003CC4:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CC0, 3, true);
            var imm28 = 3u;
            ctx.N = (int)imm28 < 0;
            ctx.Z = (uint)imm28 == 0;
            ctx.R0 = imm28;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E14, true);
            ctx.R14 = 0x02003CCB;
            Recomp.PushActiveCall(0x02003CCA);
            Funcs.FUN_02003E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CCA)) return;
            L_02003CCA:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CC0, 4, true);
            var r0_v29 = ctx.R0;
            var imm29 = 0u;
            var res29 = r0_v29 + imm29;
            ctx.C = (uint)res29 < r0_v29;
            ctx.V = ((int)((r0_v29 ^ res29) & (imm29 ^ res29))) < 0;
            ctx.R1 = res29;
            var imm30 = 3u;
            ctx.N = (int)imm30 < 0;
            ctx.Z = (uint)imm30 == 0;
            ctx.R0 = 3;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02003CD3;
            Recomp.PushActiveCall(0x02003CD2);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CD2)) return;
            L_02003CD2:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CC0, 3, true);
            var imm31 = 4u;
            ctx.N = (int)imm31 < 0;
            ctx.Z = (uint)imm31 == 0;
            ctx.R0 = imm31;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003D74, true);
            ctx.R14 = 0x02003CD9;
            Recomp.PushActiveCall(0x02003CD8);
            Funcs.FUN_02003D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CD8)) return;
            L_02003CD8:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CC0, 4, true);
            // The callee's R0 result for n = 4 becomes R1, with C and V cleared exactly as in the
            // n = 0 block.
            var r0_v32 = ctx.R0;
            var imm32 = 0u;
            var res32 = r0_v32 + imm32;
            ctx.C = (uint)res32 < r0_v32;
            ctx.V = ((int)((r0_v32 ^ res32) & (imm32 ^ res32))) < 0;
            ctx.R1 = res32;
            var imm33 = 4u;
            ctx.N = (int)imm33 < 0;
            ctx.Z = (uint)imm33 == 0;
            ctx.R0 = 4;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003CE1;
            Recomp.PushActiveCall(0x02003CE0);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CE0)) return;
            L_02003CE0:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CE0, 3, true);
            var imm34 = 4u;
            ctx.N = (int)imm34 < 0;
            ctx.Z = (uint)imm34 == 0;
            ctx.R0 = imm34;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E14, true);
            ctx.R14 = 0x02003CE7;
            Recomp.PushActiveCall(0x02003CE6);
            Funcs.FUN_02003E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CE6)) return;
            L_02003CE6:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CE0, 4, true);
            var r0_v35 = ctx.R0;
            var imm35 = 0u;
            var res35 = r0_v35 + imm35;
            ctx.C = (uint)res35 < r0_v35;
            ctx.V = ((int)((r0_v35 ^ res35) & (imm35 ^ res35))) < 0;
            ctx.R1 = res35;
            var imm36 = 4u;
            ctx.N = (int)imm36 < 0;
            ctx.Z = (uint)imm36 == 0;
            ctx.R0 = 4;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02003CEF;
            Recomp.PushActiveCall(0x02003CEE);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CEE)) return;
            L_02003CEE:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CE0, 3, true);
            var imm37 = 5u;
            ctx.N = (int)imm37 < 0;
            ctx.Z = (uint)imm37 == 0;
            ctx.R0 = imm37;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003D74, true);
            ctx.R14 = 0x02003CF5;
            Recomp.PushActiveCall(0x02003CF4);
            Funcs.FUN_02003D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CF4)) return;
            L_02003CF4:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CE0, 4, true);
            var r0_v38 = ctx.R0;
            var imm38 = 0u;
            var res38 = r0_v38 + imm38;
            ctx.C = (uint)res38 < r0_v38;
            ctx.V = ((int)((r0_v38 ^ res38) & (imm38 ^ res38))) < 0;
            ctx.R1 = res38;
            var imm39 = 5u;
            ctx.N = (int)imm39 < 0;
            ctx.Z = (uint)imm39 == 0;
            ctx.R0 = 5;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003CFD;
            Recomp.PushActiveCall(0x02003CFC);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003CFC)) return;
            L_02003CFC:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003CE0, 2, true) + CPUTiming.FetchCycles(0x02003D00, 1, true);
            // This run is charged as two instructions in the region at 0x02003CE0 and one at
            // 0x02003D00.
            var imm40 = 5u;
            ctx.N = (int)imm40 < 0;
            ctx.Z = (uint)imm40 == 0;
            ctx.R0 = imm40;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E14, true);
            ctx.R14 = 0x02003D03;
            Recomp.PushActiveCall(0x02003D02);
            Funcs.FUN_02003E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D02)) return;
            L_02003D02:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003D00, 4, true);
            var r0_v41 = ctx.R0;
            var imm41 = 0u;
            var res41 = r0_v41 + imm41;
            ctx.C = (uint)res41 < r0_v41;
            ctx.V = ((int)((r0_v41 ^ res41) & (imm41 ^ res41))) < 0;
            ctx.R1 = res41;
            var imm42 = 5u;
            ctx.N = (int)imm42 < 0;
            ctx.Z = (uint)imm42 == 0;
            ctx.R0 = 5;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            ctx.R14 = 0x02003D0B;
            Recomp.PushActiveCall(0x02003D0A);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D0A)) return;
            L_02003D0A:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003D00, 3, true);
            var imm43 = 6u;
            ctx.N = (int)imm43 < 0;
            ctx.Z = (uint)imm43 == 0;
            ctx.R0 = imm43;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003D74, true);
            ctx.R14 = 0x02003D11;
            Recomp.PushActiveCall(0x02003D10);
            Funcs.FUN_02003D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D10)) return;
            L_02003D10:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003D00, 4, true);
            var r0_v44 = ctx.R0;
            var imm44 = 0u;
            var res44 = r0_v44 + imm44;
            ctx.C = (uint)res44 < r0_v44;
            ctx.V = ((int)((r0_v44 ^ res44) & (imm44 ^ res44))) < 0;
            ctx.R1 = res44;
            var imm45 = 6u;
            ctx.N = (int)imm45 < 0;
            ctx.Z = (uint)imm45 == 0;
            ctx.R0 = 6;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E88, true);
            ctx.R14 = 0x02003D19;
            Recomp.PushActiveCall(0x02003D18);
            Funcs.FUN_02003E88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D18)) return;
            L_02003D18:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003D00, 3, true);
            var imm46 = 6u;
            ctx.N = (int)imm46 < 0;
            ctx.Z = (uint)imm46 == 0;
            ctx.R0 = imm46;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E14, true);
            ctx.R14 = 0x02003D1F;
            Recomp.PushActiveCall(0x02003D1E);
            Funcs.FUN_02003E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D1E)) return;
            L_02003D1E:
            // cycle accounting across next straight-line run
            Cycles += CPUTiming.FetchCycles(0x02003D00, 1, true) + CPUTiming.FetchCycles(0x02003D20, 3, true);
            // The last run of the body is charged as one instruction at 0x02003D00 and three at
            // 0x02003D20 before the final FUN_02003E94(6, result) call.
            var r0_v47 = ctx.R0;
            var imm47 = 0u;
            var res47 = r0_v47 + imm47;
            ctx.C = (uint)res47 < r0_v47;
            ctx.V = ((int)((r0_v47 ^ res47) & (imm47 ^ res47))) < 0;
            ctx.R1 = res47;
            var imm48 = 6u;
            ctx.N = (int)imm48 < 0;
            ctx.Z = (uint)imm48 == 0;
            ctx.R0 = 6;
            // cycle accounting: call branch
            Cycles += CPUTiming.JumpCycles(0x02003E94, true);
            // Return address 0x02003D27 resumes at L_02003D26, the same label the guard's early
            // exit jumps to, so both paths share one epilogue.
            ctx.R14 = 0x02003D27;
            Recomp.PushActiveCall(0x02003D26);
            Funcs.FUN_02003E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003D26)) return;
            L_02003D26:
            // cycle accounting for pop and returns
            Cycles += 1 + CPUTiming.FetchCycles(0x02003D20, 1, true);
            // popv_pop is declared outside the block because the CPSR write after it needs bit 0
            // of the popped value.
            uint popv_pop;
            {
              var sp_pop = ctx.R13;
              var ptr_pop = sp_pop;
              // R3 is restored from the lower word, undoing the push at entry. The upper word is
              // the return address; it is not put into a register but dispatched on below.
              ctx.R3 = Read32(ptr_pop);
              popv_pop = Read32(ptr_pop + 4);
              Cycles -= CPUTiming.SequentialSaving(ptr_pop, 2, false);
              // SP goes back up by 8, to its entry value, before any branch is taken, and the jump
              // cost is charged using bit 0 of the popped value as the Thumb state.
              ctx.R13 = sp_pop + 8;
              Cycles += CPUTiming.JumpCycles(popv_pop, (popv_pop & 1) != 0);
              // When the popped address matches the entry R14 (ignoring bit 0), nothing more is
              // done here, and the method updates CPSR and returns to its C# caller.
              if ((popv_pop & ~1u) == tail_lr)
              {
                // epilogue tail — leave to extern mechanism
              }
              else if ((popv_pop & ~1u) == 0x02003D26)
              {
                // A popped value of 0x02003D26 re-runs this epilogue, which pops another two words
                // from the raised SP.
                goto L_02003D26;
              }
              else if ((popv_pop & ~1u) >= 0x02003C7Eu && (((popv_pop & ~1u) - 0x02003C7Eu) < 174))
              {
                // Any other address from 0x02003C7E up to but not including 0x02003D2C (0x02003C7E
                // + 174) lies inside this routine and has no label to enter by this route, so the
                // exception from Recomp.JumpError is thrown.
                throw Recomp.JumpError("FUN_02003C7C", 0x02003D26, popv_pop);
              }
              else
              {
                // An address outside this routine goes to IndirectJump. TailJump then gets the R14
                // as it stood just before that jump together with tail_lr, and afterwards
                // execution still reaches the CPSR write and return.
                var lr_caller_tail = ctx.R14;
                Recomp.IndirectJump(ctx, popv_pop);
                Recomp.TailJump(ctx, lr_caller_tail, tail_lr);
              }
            }
            // Only the low byte of CPSR is written. Bit 5 (Thumb) is taken from bit 0 of the
            // current the return address: an odd return address such as 0x02003D27 sets Thumb
            // state, an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popv_pop & 1) << 5), 0x000000FF);
            return;

        }
    }
}
