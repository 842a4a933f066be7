/*
 * Runs one guest routine on the context registers. It saves R3–R7 and R14 and reserves a 1648-byte
 * stack frame. It then builds two 598-byte records and sets up an object through a chain of calls,
 * and loops reading two fixed halfwords and acting on their bits until bit 2 of the second is set.
 * Incoming R0 is an index scaled by 598, R1 and R2 are kept in R4 and at sp+4, and R3 is kept in
 * R6 and picks between two paths at several points. Each direct call is bracketed so that a callee
 * that unwinds can come back and resume at the matching label.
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
        /// <summary>
        /// Takes every input from ctx. R13 must be a usable guest stack pointer with at least 1672
        /// bytes free below it, and R14 must hold the caller's return address. The result is not a
        /// return value: it is the changed registers, guest memory and CPSR, unless the routine
        /// returns early while unwinding or throws on a bad in-routine return address.
        /// </summary>
        public static void FUN_020434C0(RecompContext ctx)
        {
            // 33830080 is the routine's start address, 0x020434C0 in decimal, the same number the
            // labels and cycle calls below are based on.
            Recomp.NoteEntry(33830080);
            // Bit 0 only marks Thumb state, so it is cleared here. At exit the popped return
            // address, with bit 0 also cleared, is compared to this value to tell a plain return
            // from a redirected one.
            uint returnTarget = ctx.R14 & ~1u;
            // Resume table: each TakePendingResume test compares one address to the pending resume
            // and jumps to the label with that address in hex. For example, 33830112 is
            // 0x020434E0, which leads to L_020434e0. The prologue is skipped, so the resumed code
            // reads stack slots that must already hold this routine's frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33830112))
                {
                    goto L_020434e0;
                }
                if (Recomp.TakePendingResume(33830132))
                {
                    goto L_020434f4;
                }
                if (Recomp.TakePendingResume(33830142))
                {
                    goto L_020434fe;
                }
                if (Recomp.TakePendingResume(33830150))
                {
                    goto L_02043506;
                }
                if (Recomp.TakePendingResume(33830152))
                {
                    goto L_02043508;
                }
                if (Recomp.TakePendingResume(33830170))
                {
                    goto L_0204351a;
                }
                if (Recomp.TakePendingResume(33830182))
                {
                    goto L_02043526;
                }
                if (Recomp.TakePendingResume(33830188))
                {
                    goto L_0204352c;
                }
                if (Recomp.TakePendingResume(33830194))
                {
                    goto L_02043532;
                }
                if (Recomp.TakePendingResume(33830204))
                {
                    goto L_0204353c;
                }
                if (Recomp.TakePendingResume(33830212))
                {
                    goto L_02043544;
                }
                if (Recomp.TakePendingResume(33830218))
                {
                    goto L_0204354a;
                }
                if (Recomp.TakePendingResume(33830248))
                {
                    goto L_02043568;
                }
                if (Recomp.TakePendingResume(33830250))
                {
                    goto L_0204356a;
                }
                if (Recomp.TakePendingResume(33830252))
                {
                    goto L_0204356c;
                }
                if (Recomp.TakePendingResume(33830262))
                {
                    goto L_02043576;
                }
                if (Recomp.TakePendingResume(33830306))
                {
                    goto L_020435a2;
                }
                if (Recomp.TakePendingResume(33830316))
                {
                    goto L_020435ac;
                }
                if (Recomp.TakePendingResume(33830326))
                {
                    goto L_020435b6;
                }
                if (Recomp.TakePendingResume(33830362))
                {
                    goto L_020435da;
                }
                if (Recomp.TakePendingResume(33830370))
                {
                    goto L_020435e2;
                }
                if (Recomp.TakePendingResume(33830374))
                {
                    goto L_020435e6;
                }
                if (Recomp.TakePendingResume(33830394))
                {
                    goto L_020435fa;
                }
                if (Recomp.TakePendingResume(33830406))
                {
                    goto L_02043606;
                }
                if (Recomp.TakePendingResume(33830414))
                {
                    goto L_0204360e;
                }
                if (Recomp.TakePendingResume(33830422))
                {
                    goto L_02043616;
                }
                if (Recomp.TakePendingResume(33830430))
                {
                    goto L_0204361e;
                }
                if (Recomp.TakePendingResume(33830448))
                {
                    goto L_02043630;
                }
                if (Recomp.TakePendingResume(33830474))
                {
                    goto L_0204364a;
                }
                if (Recomp.TakePendingResume(33830482))
                {
                    goto L_02043652;
                }
                if (Recomp.TakePendingResume(33830494))
                {
                    goto L_0204365e;
                }
                if (Recomp.TakePendingResume(33830500))
                {
                    goto L_02043664;
                }
                if (Recomp.TakePendingResume(33830518))
                {
                    goto L_02043676;
                }
                if (Recomp.TakePendingResume(33830526))
                {
                    goto L_0204367e;
                }
                if (Recomp.TakePendingResume(33830528))
                {
                    goto L_02043680;
                }
                if (Recomp.TakePendingResume(33830530))
                {
                    goto L_02043682;
                }
                if (Recomp.TakePendingResume(33830538))
                {
                    goto L_0204368a;
                }
                if (Recomp.TakePendingResume(33830546))
                {
                    goto L_02043692;
                }
                if (Recomp.TakePendingResume(33830550))
                {
                    goto L_02043696;
                }
                if (Recomp.TakePendingResume(33830618))
                {
                    goto L_020436da;
                }
                if (Recomp.TakePendingResume(33830656))
                {
                    goto L_02043700;
                }
                if (Recomp.TakePendingResume(33830694))
                {
                    goto L_02043726;
                }
                if (Recomp.TakePendingResume(33830712))
                {
                    goto L_02043738;
                }
                if (Recomp.TakePendingResume(33830734))
                {
                    goto L_0204374e;
                }
                if (Recomp.TakePendingResume(33830756))
                {
                    goto L_02043764;
                }
                if (Recomp.TakePendingResume(33830776))
                {
                    goto L_02043778;
                }
                if (Recomp.TakePendingResume(33830796))
                {
                    goto L_0204378c;
                }
                if (Recomp.TakePendingResume(33830818))
                {
                    goto L_020437a2;
                }
                if (Recomp.TakePendingResume(33830848))
                {
                    goto L_020437c0;
                }
                if (Recomp.TakePendingResume(33830850))
                {
                    goto L_020437c2;
                }
                if (Recomp.TakePendingResume(33830870))
                {
                    goto L_020437d6;
                }
                if (Recomp.TakePendingResume(33830952))
                {
                    goto L_02043828;
                }
                if (Recomp.TakePendingResume(33830954))
                {
                    goto L_0204382a;
                }
                if (Recomp.TakePendingResume(33830976))
                {
                    goto L_02043840;
                }
                if (Recomp.TakePendingResume(33830984))
                {
                    goto L_02043848;
                }
                if (Recomp.TakePendingResume(33831010))
                {
                    goto L_02043862;
                }
                if (Recomp.TakePendingResume(33831022))
                {
                    goto L_0204386e;
                }
                if (Recomp.TakePendingResume(33831032))
                {
                    goto L_02043878;
                }
                if (Recomp.TakePendingResume(33831038))
                {
                    goto L_0204387e;
                }
                if (Recomp.TakePendingResume(33831048))
                {
                    goto L_02043888;
                }
                if (Recomp.TakePendingResume(33831078))
                {
                    goto L_020438a6;
                }
                if (Recomp.TakePendingResume(33831080))
                {
                    goto L_020438a8;
                }
                if (Recomp.TakePendingResume(33831084))
                {
                    goto L_020438ac;
                }
                if (Recomp.TakePendingResume(33831086))
                {
                    goto L_020438ae;
                }
                if (Recomp.TakePendingResume(33831096))
                {
                    goto L_020438b8;
                }
                if (Recomp.TakePendingResume(33831104))
                {
                    goto L_020438c0;
                }
                if (Recomp.TakePendingResume(33831114))
                {
                    goto L_020438ca;
                }
                if (Recomp.TakePendingResume(33831116))
                {
                    goto L_020438cc;
                }
                if (Recomp.TakePendingResume(33831120))
                {
                    goto L_020438d0;
                }
                if (Recomp.TakePendingResume(33831134))
                {
                    goto L_020438de;
                }
                if (Recomp.TakePendingResume(33831144))
                {
                    goto L_020438e8;
                }
                if (Recomp.TakePendingResume(33831152))
                {
                    goto L_020438f0;
                }
                if (Recomp.TakePendingResume(33831160))
                {
                    goto L_020438f8;
                }
                if (Recomp.TakePendingResume(33831164))
                {
                    goto L_020438fc;
                }
                if (Recomp.TakePendingResume(33831170))
                {
                    goto L_02043902;
                }
                if (Recomp.TakePendingResume(33831178))
                {
                    goto L_0204390a;
                }
                if (Recomp.TakePendingResume(33831186))
                {
                    goto L_02043912;
                }
                if (Recomp.TakePendingResume(33831190))
                {
                    goto L_02043916;
                }
                if (Recomp.TakePendingResume(33831200))
                {
                    goto L_02043920;
                }
                if (Recomp.TakePendingResume(33831206))
                {
                    goto L_02043926;
                }
                if (Recomp.TakePendingResume(33831212))
                {
                    goto L_0204392c;
                }
            }
            // Each block charges the fetch of its instructions with FetchCycles(block address,
            // instruction count). When the running cycle total reaches Scheduler.NextEvent,
            // pending events are handled before any guest work is done.
            Scheduler.Cycles += CPUTiming.FetchCycles(33830080, 12, true);
            Recomp.NoteBlock(ctx, 33830080);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33830080);
            // Push of R3–R7 and R14: six words stored upward from sp-24, so R3 sits lowest and the
            // return address sits at the top slot, which the epilogue reads back.
            uint spBefore = ctx.R13;
            uint pushAddr = spBefore - 24;
            Memory.Write32(pushAddr, ctx.R3);
            Memory.Write32(pushAddr + 4u, ctx.R4);
            Memory.Write32(pushAddr + 8u, ctx.R5);
            Memory.Write32(pushAddr + 12u, ctx.R6);
            Memory.Write32(pushAddr + 16u, ctx.R7);
            Memory.Write32(pushAddr + 20u, ctx.R14);
            // The six stores are sequential, so SequentialSaving takes back the cycles that the
            // simple per-access count would overcharge.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true);
            ctx.R13 = spBefore - 24;
            // The frame is reserved in steps no larger than 508 bytes: 508*3 + 124 = 1648 bytes.
            // Together with the 24-byte push, sp ends 1672 bytes below its value on entry, and the
            // epilogue adds the same four amounts back.
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 124u;
            // Incoming R0 is saved at sp+60 because R0 is reused at once. It is reloaded several
            // times and multiplied by 598 to pick an entry relative to a fixed base.
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            // ReadWordCycles charges the load of a constant from its literal address. The constant
            // itself is set directly in the next assignment to R0, R1, R3, R5 or R7.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830900);
            // The 0 written to sp+12 starts a flag that is set to 1 only when FUN_0205EEF4 returns
            // 1. The teardown reads it to decide whether to run four extra calls.
            ctx.R0 = 0;
            // R4 keeps incoming R1 until it is handed to FUN_0205AA14 as its third argument.
            // Inside the record loop R4 is overwritten as scratch.
            ctx.R4 = ctx.R1;
            // Incoming R2 is kept at sp+4. After setup it decides between FUN_020739E0 and
            // FUN_0205CEA8.
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            // R6 holds incoming R3 for the whole routine. It is compared with zero at least six
            // times, and each time the zero case takes a different branch.
            uint r3Value = ctx.R3;
            ctx.Z = r3Value == 0;
            ctx.R6 = r3Value;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // A zero R3 skips the halfword copy and fills the sp+1050 region from the indexed
            // entry instead.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830152, true);
                goto L_02043508;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830080, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830904);
            // R5 is the fixed source base and R3 is the walking source pointer, so R5 still points
            // at the start after the copy and can be passed twice below.
            ctx.R5 = 35273194;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830908);
            // 299 halfwords are 598 bytes, copied into sp+452 through sp+1049. The copy ends
            // exactly at sp+1050, where the next region used below begins, and 598 is also the
            // scale applied to the saved index.
            ctx.R1 = 299;
            ctx.R3 = ctx.R5;
            ctx.R2 = ctx.R13 + 452;
        // Copy loop head. It is also a resume point, so the loop can be re-entered with R1, R2 and
        // R3 as they were left.
        L_020434e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830112, 6, true);
            Recomp.NoteBlock(ctx, 33830112);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33830112);
            // Each pass copies one halfword and advances both pointers by 2. Only the low 16 bits
            // of R0 are stored.
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2;
            // The count is decremented with full subtract flags. The remaining count is 1 on the
            // last pass, so Z becomes true and the loop ends after exactly 299 passes.
            uint remaining = ctx.R1;
            uint one = 1;
            uint remainingAfter = remaining - one;
            ctx.Z = remainingAfter == 0;
            ctx.C = remaining >= one;
            // Signed overflow for a subtraction is set when the operands differ in sign and the
            // result's sign differs from the minuend's. For 1 - 1 both terms are zero, so V stays
            // false.
            ctx.V = (int)((remaining ^ one) & (remaining ^ remainingAfter)) < 0;
            ctx.R1 = remainingAfter;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830112, true);
                goto L_020434e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830112, 4, true);
            // FUN_02077714 gets R0 = 13 and R1 = the saved index.
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            uint movs1 = 13;
            ctx.N = (int)movs1 < 0;
            ctx.Z = movs1 == 0;
            ctx.R0 = movs1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34043668, true);
            // R14 is set to the resume address with bit 0 set, so the callee returns in Thumb
            // state. PushActiveCall records the call site while the callee runs.
            ctx.R14 = 33830133;
            Recomp.PushActiveCall(33830132);
            Funcs.FUN_02077714(ctx);
            Recomp.PopActiveCall();
            // After a call, if the runtime is unwinding and does not accept this call site as a
            // place to resume, the routine returns at once. That leaves the unwind to go on upward
            // without running the rest of this routine.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830132))
                return;
        // The labels right after calls are resume points. Each one's hex value is the call-site
        // number pushed before the call; for example, 0x020434F4 is 33830132.
        L_020434f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830112, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            // R0 becomes sp+1050, the region right after the copied record, and R1 is the source
            // base.
            ctx.R0 = 1050;
            // Adding 0 copies R5 into R1 while setting flags the way a flag-setting move would.
            // For a zero addend the sum equals the input, so C and V always come out false.
            uint addLhs1 = ctx.R5;
            uint addRhs1 = 0;
            uint addSum1 = addLhs1 + addRhs1;
            ctx.N = (int)addSum1 < 0;
            ctx.Z = addSum1 == 0;
            ctx.C = addSum1 < addLhs1;
            ctx.V = (int)((addLhs1 ^ addSum1) & (addRhs1 ^ addSum1)) < 0;
            ctx.R1 = addSum1;
            ctx.R0 = ctx.R0 + ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33831712, true);
            ctx.R14 = 33830143;
            Recomp.PushActiveCall(33830142);
            Funcs.FUN_02043B20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830142))
                return;
        L_020434fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830112, 1, true) + CPUTiming.FetchCycles(33830144, 3, true);
            // The second call reverses the pair: R0 is the source base and R1 is the copy at
            // sp+452. Both calls go to FUN_02043B20.
            uint addLhs2 = ctx.R5;
            uint addRhs2 = 0;
            uint addSum2 = addLhs2 + addRhs2;
            ctx.N = (int)addSum2 < 0;
            ctx.Z = addSum2 == 0;
            ctx.C = addSum2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addSum2) & (addRhs2 ^ addSum2)) < 0;
            ctx.R0 = addSum2;
            ctx.R1 = ctx.R13 + 452;
            Scheduler.Cycles += CPUTiming.JumpCycles(33831712, true);
            ctx.R14 = 33830151;
            Recomp.PushActiveCall(33830150);
            Funcs.FUN_02043B20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830150))
                return;
        L_02043506:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830144, 1, true);
            // The nonzero-R3 path jumps over the alternate fill below to the shared code at
            // L_0204351a.
            Scheduler.Cycles += CPUTiming.JumpCycles(33830170, true);
            goto L_0204351a;
        // Zero-R3 path: FUN_02043B20 gets sp+1050 and base + index*598. For example, index 3 gives
        // 35265420 + 1794. On both paths FUN_02043B20 therefore receives sp+1050 as R0.
        L_02043508:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830144, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830916);
            ctx.R2 = 598;
            ctx.R1 = Loads.Word(ctx.R13 + 60);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            ctx.R0 = 1050;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830920);
            ctx.R3 = 35265420;
            uint product1 = ctx.R1 * ctx.R2;
            ctx.R2 = product1;
            ctx.R0 = ctx.R0 + ctx.R13;
            uint addLhs3 = ctx.R3;
            uint addRhs3 = ctx.R2;
            uint addSum3 = addLhs3 + addRhs3;
            ctx.N = (int)addSum3 < 0;
            ctx.Z = addSum3 == 0;
            ctx.C = addSum3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addSum3) & (addRhs3 ^ addSum3)) < 0;
            ctx.R1 = addSum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33831712, true);
            ctx.R14 = 33830171;
            Recomp.PushActiveCall(33830170);
            Funcs.FUN_02043B20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830170))
                return;
        L_0204351a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830144, 3, true) + CPUTiming.FetchCycles(33830176, 3, true);
            // FUN_0203C8C0 gets R0 = sp+212 and R1 = the halfword at sp+1070, which is offset 20
            // in the sp+1050 region. The same halfword is passed twice more later, through R4 =
            // sp+1050.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            ctx.R1 = 1050;
            ctx.R0 = ctx.R13 + 212;
            ctx.R1 = ctx.R1 + ctx.R13;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33830183;
            Recomp.PushActiveCall(33830182);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830182))
                return;
        L_02043526:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830176, 3, true);
            // FUN_0205E780 is called here with 2. The last call before the epilogue passes 1.
            uint movs2 = 2;
            ctx.N = (int)movs2 < 0;
            ctx.Z = movs2 == 0;
            ctx.R0 = movs2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376, true);
            ctx.R14 = 33830189;
            Recomp.PushActiveCall(33830188);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830188))
                return;
        L_0204352c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830176, 3, true);
            // FUN_0205A6C4 gets 0 as its only set argument.
            uint movs3 = 0;
            ctx.N = (int)movs3 < 0;
            ctx.Z = movs3 == 0;
            ctx.R0 = movs3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924804, true);
            ctx.R14 = 33830195;
            Recomp.PushActiveCall(33830194);
            Funcs.FUN_0205A6C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830194))
                return;
        L_02043532:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830176, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830924);
            // FUN_0202988C is called with the same first constant twice: here with 7978 and 1, and
            // after the record loop with 8000 and 0.
            ctx.R0 = 34593389;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830928);
            ctx.R1 = 7978;
            uint movs4 = 1;
            ctx.N = (int)movs4 < 0;
            ctx.Z = movs4 == 0;
            ctx.R2 = movs4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
            ctx.R14 = 33830205;
            Recomp.PushActiveCall(33830204);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830204))
                return;
        L_0204353c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830176, 2, true) + CPUTiming.FetchCycles(33830208, 2, true);
            // 250 << 2 = 1000, which goes to FUN_02026998. C takes bit 30 of 250, which is clear,
            // as a left shift by 2 moves it out.
            ctx.R0 = 250;
            uint shifted1 = ctx.R0 << 2;
            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0;
            ctx.C = (ctx.R0 & (1u << 30)) != 0;
            ctx.R0 = shifted1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33830213;
            Recomp.PushActiveCall(33830212);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830212))
                return;
        L_02043544:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830208, 3, true);
            // FUN_02026998's result is kept in R5, and R0 still holds it as the argument to
            // FUN_02026E04.
            uint addLhs4 = ctx.R0;
            uint addRhs4 = 0;
            uint addSum4 = addLhs4 + addRhs4;
            ctx.N = (int)addSum4 < 0;
            ctx.Z = addSum4 == 0;
            ctx.C = addSum4 < addLhs4;
            ctx.V = (int)((addLhs4 ^ addSum4) & (addRhs4 ^ addSum4)) < 0;
            ctx.R5 = addSum4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33830219;
            Recomp.PushActiveCall(33830218);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830218))
                return;
        L_0204354a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830208, 7, true);
            // 1000 and 1 are written to the first two words at the pointer FUN_02026E04 returned.
            // Before the final loop, FUN_02026E04 is called again and two words at the same
            // offsets are read as stride and count.
            ctx.R1 = 250;
            ctx.R1 = ctx.R1 << 2;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // A zero result from FUN_02026998 skips FUN_0205AA14 and leaves R5 at zero for the
            // rest of the routine.
            uint allocated = ctx.R5;
            ctx.Z = allocated == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830250, true);
                goto L_0204356a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830208, 4, true) + CPUTiming.FetchCycles(33830240, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            // FUN_0205AA14 gets R0 = R5, R1 = the halfword at sp+1070, R2 = incoming R1 and R3 =
            // 0.
            ctx.R1 = 1050;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 + ctx.R13;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            uint addLhs5 = ctx.R4;
            uint addRhs5 = 0;
            uint addSum5 = addLhs5 + addRhs5;
            ctx.C = addSum5 < addLhs5;
            ctx.V = (int)((addLhs5 ^ addSum5) & (addRhs5 ^ addSum5)) < 0;
            ctx.R2 = addSum5;
            uint movs5 = 0;
            ctx.N = (int)movs5 < 0;
            ctx.Z = movs5 == 0;
            ctx.R3 = movs5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925652, true);
            ctx.R14 = 33830249;
            Recomp.PushActiveCall(33830248);
            Funcs.FUN_0205AA14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830248))
                return;
        // From here on R5 is FUN_0205AA14's return value. Every later use of R5 refers to this
        // value: the calls, the halfword at R5+24, the halfword at R5+966 and the table pointer at
        // R5.
        L_02043568:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830240, 1, true);
            ctx.R5 = ctx.R0;
        // R7 counts the record loop from 0. The resume table can enter at the next label directly,
        // with R7 already set.
        L_0204356a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830240, 1, true);
            ctx.R7 = 0;
        // Loop head, run for R7 = 0 to 4. It notes the block and checks events on each pass.
        L_0204356c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830240, 5, true);
            Recomp.NoteBlock(ctx, 33830252);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33830252);
            // FUN_02075FE4 gets R0 = sp+142 and R1 = the sp+212 buffer filled by FUN_0203C8C0
            // earlier.
            ctx.R0 = ctx.R13 + 140;
            uint addLhs6 = ctx.R0;
            uint addRhs6 = 2;
            uint addSum6 = addLhs6 + addRhs6;
            ctx.N = (int)addSum6 < 0;
            ctx.Z = addSum6 == 0;
            ctx.C = addSum6 < addLhs6;
            ctx.V = (int)((addLhs6 ^ addSum6) & (addRhs6 ^ addSum6)) < 0;
            ctx.R0 = addSum6;
            ctx.R1 = ctx.R13 + 212;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
            ctx.R14 = 33830263;
            Recomp.PushActiveCall(33830262);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830262))
                return;
        L_02043576:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830240, 5, true) + CPUTiming.FetchCycles(33830272, 12, true);
            // sp+142 holds 6-byte records, and R7*6 is saved at sp+8 because the calls later in
            // this pass overwrite R0–R3. For example, R7 = 2 gives offset 12, and R2 becomes the
            // halfword at sp+142+12+4 = sp+158.
            ctx.R0 = 6;
            ctx.R1 = ctx.R13 + 140;
            uint product2 = ctx.R7 * ctx.R0;
            ctx.R0 = product2;
            ctx.R1 = ctx.R1 + 2;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R2 = Loads.Halfword(ctx.R0 + 4);
            // Records of 20 bytes start at sp+1050, and offset 100 is tested. For example, R7 = 2
            // gives sp+1050+40+100 = sp+1190.
            ctx.R0 = 20;
            ctx.R1 = ctx.R7;
            uint product3 = ctx.R0 * ctx.R1;
            ctx.R1 = product3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            ctx.R0 = 1050;
            ctx.R0 = ctx.R0 + ctx.R13;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 + 100;
            ctx.R1 = Loads.Halfword(ctx.R0);
            uint entryFlag = ctx.R1;
            ctx.Z = entryFlag == 0;
            // A zero halfword at sp+1050+R7*20+100 takes the short form. FUN_0205B0F8 then gets R0
            // = R5, R1 = the halfword from sp+142 and zeros in R2 and R3.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830362, true);
                goto L_020435da;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830272, 2, true);
            // Otherwise, a zero halfword from the sp+142 record skips FUN_0205B0F8 for this pass
            // altogether.
            uint cmpLhs1 = ctx.R2;
            uint cmpRhs1 = 0;
            uint cmpDiff1 = cmpLhs1 - cmpRhs1;
            ctx.N = (int)cmpDiff1 < 0;
            ctx.Z = cmpDiff1 == 0;
            ctx.C = cmpLhs1 >= cmpRhs1;
            ctx.V = (int)((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpDiff1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830374, true);
                goto L_020435e6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830272, 2, true) + CPUTiming.FetchCycles(33830304, 1, true);
            // The long form passes sp+196 with R1 still holding the nonzero halfword just tested,
            // then builds two more buffers from it.
            ctx.R0 = ctx.R13 + 196;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33830307;
            Recomp.PushActiveCall(33830306);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830306))
                return;
        L_020435a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830304, 5, true);
            // FUN_02075EAC gets R0 = sp+70 and R1 = sp+196. The byte read later at sp+85 is offset
            // 15 from this sp+70 pointer.
            ctx.R0 = ctx.R13 + 68;
            uint addLhs7 = ctx.R0;
            uint addRhs7 = 2;
            uint addSum7 = addLhs7 + addRhs7;
            ctx.N = (int)addSum7 < 0;
            ctx.Z = addSum7 == 0;
            ctx.C = addSum7 < addLhs7;
            ctx.V = (int)((addLhs7 ^ addSum7) & (addRhs7 ^ addSum7)) < 0;
            ctx.R0 = addSum7;
            ctx.R1 = ctx.R13 + 196;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037420, true);
            ctx.R14 = 33830317;
            Recomp.PushActiveCall(33830316);
            Funcs.FUN_02075EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830316))
                return;
        L_020435ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830304, 5, true);
            // FUN_02075FE4 is used again with a second output at sp+90, again from the sp+212
            // buffer.
            ctx.R0 = ctx.R13 + 88;
            uint addLhs8 = ctx.R0;
            uint addRhs8 = 2;
            uint addSum8 = addLhs8 + addRhs8;
            ctx.N = (int)addSum8 < 0;
            ctx.Z = addSum8 == 0;
            ctx.C = addSum8 < addLhs8;
            ctx.V = (int)((addLhs8 ^ addSum8) & (addRhs8 ^ addSum8)) < 0;
            ctx.R0 = addSum8;
            ctx.R1 = ctx.R13 + 212;
            Scheduler.Cycles += CPUTiming.JumpCycles(34037732, true);
            ctx.R14 = 33830327;
            Recomp.PushActiveCall(33830326);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830326))
                return;
        L_020435b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830304, 5, true) + CPUTiming.FetchCycles(33830336, 13, true);
            // Argument set for the long form. R1 is the halfword at sp+90 + R7*6 + 4, the same
            // record offset saved at sp+8. R2 is the byte at sp+85, R3 is the byte at sp+1050 +
            // R7*20 + 107, and R0 = R5. R4 is reused for R7*20 here.
            ctx.R2 = ctx.R13 + 88;
            ctx.R3 = 20;
            ctx.R4 = ctx.R7;
            uint product4 = ctx.R3 * ctx.R4;
            ctx.R4 = product4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            ctx.R3 = 1050;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = ctx.R2 + 2;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R3 = ctx.R3 + ctx.R13;
            ctx.R2 = ctx.R13 + 68;
            ctx.R3 = ctx.R3 + ctx.R4;
            ctx.R2 = ctx.R2 + 2;
            ctx.R3 = ctx.R3 + 107;
            uint addLhs9 = ctx.R5;
            uint addRhs9 = 0;
            uint addSum9 = addLhs9 + addRhs9;
            ctx.N = (int)addSum9 < 0;
            ctx.Z = addSum9 == 0;
            ctx.C = addSum9 < addLhs9;
            ctx.V = (int)((addLhs9 ^ addSum9) & (addRhs9 ^ addSum9)) < 0;
            ctx.R0 = addSum9;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4);
            ctx.R2 = Memory.Read8(ctx.R2 + 15);
            ctx.R3 = Memory.Read8(ctx.R3);
            // The long form joins the short form at the shared FUN_0205B0F8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33830370, true);
            goto L_020435e2;
        // Short form: the halfword from the sp+142 record moves to R1, and R2 and R3 are cleared.
        L_020435da:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830336, 3, true) + CPUTiming.FetchCycles(33830368, 1, true);
            ctx.R1 = ctx.R2;
            uint addLhs10 = ctx.R5;
            uint addRhs10 = 0;
            uint addSum10 = addLhs10 + addRhs10;
            ctx.C = addSum10 < addLhs10;
            ctx.V = (int)((addLhs10 ^ addSum10) & (addRhs10 ^ addSum10)) < 0;
            ctx.R0 = addSum10;
            ctx.R2 = 0;
            uint movs6 = 0;
            ctx.N = (int)movs6 < 0;
            ctx.Z = movs6 == 0;
            ctx.R3 = movs6;
        // Both forms make the same call. Only the arguments set above differ.
        L_020435e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830368, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927416, true);
            ctx.R14 = 33830375;
            Recomp.PushActiveCall(33830374);
            Funcs.FUN_0205B0F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830374))
                return;
        L_020435e6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830368, 3, true);
            // R7 is incremented and compared with 5 as signed values. N != V means R7 < 5, so the
            // loop runs for R7 = 0, 1, 2, 3 and 4 and stops at 5.
            ctx.R7 = ctx.R7 + 1;
            uint cmpLhs2 = ctx.R7;
            uint cmpRhs2 = 5;
            uint cmpDiff2 = cmpLhs2 - cmpRhs2;
            ctx.N = (int)cmpDiff2 < 0;
            ctx.V = (int)((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpDiff2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830252, true);
                goto L_0204356c;
            }
            // From here R4 = sp+1050, so the later reads of R4+20 get the same halfword at sp+1070
            // used before the loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(33830368, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830912);
            ctx.R4 = 1050;
            ctx.R0 = ctx.R5;
            // FUN_020339F4 gets R5 + 32 and 0.
            uint addLhs11 = ctx.R0;
            uint addRhs11 = 32;
            uint addSum11 = addLhs11 + addRhs11;
            ctx.C = addSum11 < addLhs11;
            ctx.V = (int)((addLhs11 ^ addSum11) & (addRhs11 ^ addSum11)) < 0;
            ctx.R0 = addSum11;
            uint movs7 = 0;
            ctx.N = (int)movs7 < 0;
            ctx.Z = movs7 == 0;
            ctx.R1 = movs7;
            ctx.R4 = ctx.R4 + ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876, true);
            ctx.R14 = 33830395;
            Recomp.PushActiveCall(33830394);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830394))
                return;
        L_020435fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830368, 3, true) + CPUTiming.FetchCycles(33830400, 3, true);
            // 125 << 6 = 8000. C takes bit 26 of 125, which is clear.
            ctx.R1 = 125;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830924);
            ctx.R0 = 34593389;
            uint shifted2 = ctx.R1 << 6;
            ctx.C = (ctx.R1 & (1u << 26)) != 0;
            ctx.R1 = shifted2;
            uint movs8 = 0;
            ctx.N = (int)movs8 < 0;
            ctx.Z = movs8 == 0;
            ctx.R2 = movs8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
            ctx.R14 = 33830407;
            Recomp.PushActiveCall(33830406);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830406))
                return;
        L_02043606:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830400, 4, true);
            // FUN_0205B278 is called with R5 and 1 here, and with R5 and 0 on the exit path after
            // the bit loop.
            uint addLhs12 = ctx.R5;
            uint addRhs12 = 0;
            uint addSum12 = addLhs12 + addRhs12;
            ctx.C = addSum12 < addLhs12;
            ctx.V = (int)((addLhs12 ^ addSum12) & (addRhs12 ^ addSum12)) < 0;
            ctx.R0 = addSum12;
            uint movs9 = 1;
            ctx.N = (int)movs9 < 0;
            ctx.Z = movs9 == 0;
            ctx.R1 = movs9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927800, true);
            ctx.R14 = 33830415;
            Recomp.PushActiveCall(33830414);
            Funcs.FUN_0205B278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830414))
                return;
        L_0204360e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830400, 4, true);
            uint addLhs13 = ctx.R5;
            uint addRhs13 = 0;
            uint addSum13 = addLhs13 + addRhs13;
            ctx.C = addSum13 < addLhs13;
            ctx.V = (int)((addLhs13 ^ addSum13) & (addRhs13 ^ addSum13)) < 0;
            ctx.R0 = addSum13;
            uint movs10 = 0;
            ctx.N = (int)movs10 < 0;
            ctx.Z = movs10 == 0;
            ctx.R1 = movs10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925436, true);
            ctx.R14 = 33830423;
            Recomp.PushActiveCall(33830422);
            Funcs.FUN_0205A93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830422))
                return;
        L_02043616:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830400, 4, true);
            // FUN_0205A8EC gets R5 and the sp+64 buffer. Then the halfword at sp+68 is masked and
            // the same buffer goes to FUN_0205A93C.
            uint addLhs14 = ctx.R5;
            uint addRhs14 = 0;
            uint addSum14 = addLhs14 + addRhs14;
            ctx.N = (int)addSum14 < 0;
            ctx.Z = addSum14 == 0;
            ctx.C = addSum14 < addLhs14;
            ctx.V = (int)((addLhs14 ^ addSum14) & (addRhs14 ^ addSum14)) < 0;
            ctx.R0 = addSum14;
            ctx.R1 = ctx.R13 + 64;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925356, true);
            ctx.R14 = 33830431;
            Recomp.PushActiveCall(33830430);
            Funcs.FUN_0205A8EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830430))
                return;
        L_0204361e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830400, 1, true) + CPUTiming.FetchCycles(33830432, 8, true);
            ctx.R1 = ctx.R13 + 64;
            ctx.R2 = Loads.Halfword(ctx.R1 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830932);
            // 4095 keeps the low 12 bits and clears the top 4 of the halfword at sp+68. For
            // example, 0xF123 becomes 0x0123.
            ctx.R0 = 4095;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
            uint addLhs15 = ctx.R5;
            uint addRhs15 = 0;
            uint addSum15 = addLhs15 + addRhs15;
            ctx.N = (int)addSum15 < 0;
            ctx.Z = addSum15 == 0;
            ctx.C = addSum15 < addLhs15;
            ctx.V = (int)((addLhs15 ^ addSum15) & (addRhs15 ^ addSum15)) < 0;
            ctx.R0 = addSum15;
            ctx.R1 = ctx.R13 + 64;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925436, true);
            ctx.R14 = 33830449;
            Recomp.PushActiveCall(33830448);
            Funcs.FUN_0205A93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830448))
                return;
        L_02043630:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830432, 2, true);
            // A nonzero R6 skips the extra FUN_0205A93C call below. With zero R6 that call gets R5
            // and base + index*598 + 592.
            uint cmpLhs3 = ctx.R6;
            uint cmpRhs3 = 0;
            uint cmpDiff3 = cmpLhs3 - cmpRhs3;
            ctx.N = (int)cmpDiff3 < 0;
            ctx.Z = cmpDiff3 == 0;
            ctx.C = cmpLhs3 >= cmpRhs3;
            ctx.V = (int)((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpDiff3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830474, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830432, 6, true) + CPUTiming.FetchCycles(33830464, 5, true);
                ctx.R1 = Loads.Word(ctx.R13 + 60);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830916);
                ctx.R7 = 598;
                ctx.R2 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830920);
                ctx.R3 = 35265420;
                uint product5 = ctx.R7 * ctx.R2;
                ctx.R2 = product5;
                ctx.R2 = ctx.R3 + ctx.R2;
                // 598 - 6 = 592, the offset of the last 6 bytes of a 598-byte entry. For example,
                // index 1 gives 35265420 + 598 + 592.
                ctx.R1 = ctx.R7 - 6u;
                ctx.R0 = ctx.R5;
                uint addLhs16 = ctx.R2;
                uint addRhs16 = ctx.R1;
                uint addSum16 = addLhs16 + addRhs16;
                ctx.N = (int)addSum16 < 0;
                ctx.Z = addSum16 == 0;
                ctx.C = addSum16 < addLhs16;
                ctx.V = (int)((addLhs16 ^ addSum16) & (addRhs16 ^ addSum16)) < 0;
                ctx.R1 = addSum16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33925436, true);
                ctx.R14 = 33830475;
                Recomp.PushActiveCall(33830474);
                Funcs.FUN_0205A93C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830474))
                    return;
            }
        L_0204364a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830464, 4, true);
            // The word at this fixed address is read and passed as FUN_0205EEF4's only argument.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830936);
            ctx.R0 = 67112960;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33943284, true);
            ctx.R14 = 33830483;
            Recomp.PushActiveCall(33830482);
            Funcs.FUN_0205EEF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830482))
                return;
        L_02043652:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830464, 2, true);
            // Only a return value of exactly 1 runs the next two calls and sets the sp+12 flag.
            // Any other value jumps past them.
            uint cmpLhs4 = ctx.R0;
            uint cmpRhs4 = 1;
            uint cmpDiff4 = cmpLhs4 - cmpRhs4;
            ctx.Z = cmpDiff4 == 0;
            ctx.C = cmpLhs4 >= cmpRhs4;
            ctx.V = (int)((cmpLhs4 ^ cmpRhs4) & (cmpLhs4 ^ cmpDiff4)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830500, true);
                goto L_02043664;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830464, 4, true);
            // The sp+12 flag becomes 1 here, which later makes the teardown run FUN_0205ED48 and
            // the sp+228 buffer calls.
            uint movs11 = 1;
            ctx.N = (int)movs11 < 0;
            ctx.Z = movs11 == 0;
            ctx.R0 = movs11;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34293572, true);
            ctx.R14 = 33830495;
            Recomp.PushActiveCall(33830494);
            Funcs.FUN_020B4744(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830494))
                return;
        L_0204365e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830464, 1, true) + CPUTiming.FetchCycles(33830496, 2, true);
            // FUN_02058F78 gets 1 and runs only after FUN_0205EEF4 returned 1.
            uint movs12 = 1;
            ctx.N = (int)movs12 < 0;
            ctx.Z = movs12 == 0;
            ctx.R0 = movs12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918840, true);
            ctx.R14 = 33830501;
            Recomp.PushActiveCall(33830500);
            Funcs.FUN_02058F78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830500))
                return;
        L_02043664:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 3, true);
            // If incoming R2 (saved at sp+4) is zero, the routine goes straight to FUN_0205CEA8(1,
            // 99).
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint cmpLhs5 = ctx.R0;
            uint cmpRhs5 = 0;
            uint cmpDiff5 = cmpLhs5 - cmpRhs5;
            ctx.Z = cmpDiff5 == 0;
            ctx.C = cmpLhs5 >= cmpRhs5;
            ctx.V = (int)((cmpLhs5 ^ cmpRhs5) & (cmpLhs5 ^ cmpDiff5)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830530, true);
                goto L_02043682;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 2, true);
            // If R2 is nonzero but R6 is zero, control also reaches FUN_0205CEA8(1, 99) through
            // L_02043680. FUN_020739E0 is therefore used only when both are nonzero.
            uint cmpLhs6 = ctx.R6;
            uint cmpRhs6 = 0;
            uint cmpDiff6 = cmpLhs6 - cmpRhs6;
            ctx.Z = cmpDiff6 == 0;
            ctx.C = cmpLhs6 >= cmpRhs6;
            ctx.V = (int)((cmpLhs6 ^ cmpRhs6) & (cmpLhs6 ^ cmpDiff6)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830528, true);
                goto L_02043680;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 3, true);
            // Only a nonzero R6 reaches this point, so R2 stays 1 as the third argument to
            // FUN_020739E0.
            ctx.R2 = 1;
            uint cmpLhs7 = ctx.R6;
            uint cmpRhs7 = 0;
            uint cmpDiff7 = cmpLhs7 - cmpRhs7;
            ctx.Z = cmpDiff7 == 0;
            ctx.C = cmpLhs7 >= cmpRhs7;
            ctx.V = (int)((cmpLhs7 ^ cmpRhs7) & (cmpLhs7 ^ cmpDiff7)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830518, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 1, true);
                ctx.R2 = 0;
            }
        L_02043676:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 4, true);
            // FUN_020739E0 gets 1, the halfword at sp+1070 (R4 = sp+1050) and R2 as its arguments.
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            uint movs13 = 1;
            ctx.N = (int)movs13 < 0;
            ctx.Z = movs13 == 0;
            ctx.R0 = movs13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34028000, true);
            ctx.R14 = 33830527;
            Recomp.PushActiveCall(33830526);
            Funcs.FUN_020739E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830526))
                return;
        L_0204367e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830496, 1, true);
            // Jumping past FUN_0205CEA8 means each run makes exactly one of FUN_020739E0 and
            // FUN_0205CEA8.
            Scheduler.Cycles += CPUTiming.JumpCycles(33830538, true);
            goto L_0204368a;
        L_02043680:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830528, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33830530, true);
        L_02043682:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830528, 4, true);
            ctx.R0 = 1;
            uint movs14 = 99;
            ctx.N = (int)movs14 < 0;
            ctx.Z = movs14 == 0;
            ctx.R1 = movs14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 33830539;
            Recomp.PushActiveCall(33830538);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830538))
                return;
        L_0204368a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830528, 4, true);
            // FUN_02024758 gets 8 and 3. The exit path later calls FUN_02024700 with 8, 3 and 0.
            ctx.R0 = 8;
            uint movs15 = 3;
            ctx.N = (int)movs15 < 0;
            ctx.Z = movs15 == 0;
            ctx.R1 = movs15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 33830547;
            Recomp.PushActiveCall(33830546);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830546))
                return;
        L_02043692:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830528, 2, true);
            // FUN_020249A8 is called with whatever R0–R3 hold at this point. The bit loop calls it
            // again on each pass that does not exit.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33830551;
            Recomp.PushActiveCall(33830550);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830550))
                return;
        L_02043696:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830528, 5, true) + CPUTiming.FetchCycles(33830560, 16, true) + CPUTiming.FetchCycles(33830592, 13, true);
            // The bit loop's calls overwrite R0–R3, and R4–R7 are already in use, so its constants
            // are parked in stack slots here. sp+16 receives base + index*598.
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830916);
            ctx.R1 = 598;
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830920);
            ctx.R3 = 35265420;
            uint product6 = ctx.R1 * ctx.R2;
            ctx.R2 = product6;
            ctx.R0 = ctx.R3 + ctx.R2;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // ~255 = 0xFFFFFF00, and adding 192 gives 0xFFFFFFC0, which is -64. The first store to
            // sp+20 is overwritten by the second.
            ctx.R0 = 255;
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 192;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // R1 still holds 598, so sp+24 receives 592. The exit path adds it to sp+16 to rebuild
            // the same entry-end address.
            ctx.R0 = ctx.R1 - 6u;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = 1;
            ctx.R4 = ctx.R5;
            // The slots get these values: sp+28 and sp+32 = 1 (bit 0), sp+36, sp+48 and sp+56 = 6
            // (bits 1–2), sp+40 = 2048, sp+44 = 1024 and sp+52 = 512. The loop reloads them as
            // masks.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = 6;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 11;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = 6;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830940);
            // R7 is the fixed address of the first halfword the loop tests. The second halfword,
            // at 34771354, is reached through separate literal loads.
            ctx.R7 = 34771356;
            // R4 = R5 + 24, the halfword of flags that the loop edits. It is read as bit 0 and as
            // a 2-bit field in bits 1–2.
            ctx.R4 = ctx.R4 + 24;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
        // Bit loop head. Each pass re-reads both halfwords from memory, so a change made by a
        // callee or by event handling is seen on the next pass.
        L_020436da:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830592, 3, true) + CPUTiming.FetchCycles(33830624, 3, true);
            Recomp.NoteBlock(ctx, 33830618);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33830618);
            // The halfword is ANDed with 32. The left shift by 16 followed by the right shift by
            // 16 keeps the low 16 bits, and a zero result skips the block.
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 32;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked1 = ctx.R0 >> 16;
            ctx.Z = masked1 == 0;
            ctx.R0 = masked1;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830656, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830624, 13, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830944);
                // Bit 32 adds 0xFF00 to the halfword at R5+966. Because only 16 bits are stored,
                // this takes 0x100 off: 0x0300 becomes 0x0200, and 0x0000 wraps to 0xFF00.
                ctx.R0 = 966;
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R0 = 255;
                ctx.R0 = ctx.R0 << 8;
                ctx.R1 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830944);
                ctx.R0 = 966;
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // The mask at sp+28 is 1, so the clear-then-OR sets bit 0 of the halfword at R5+24
                // whether or not it was set.
                ctx.R1 = Loads.Halfword(ctx.R4);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
            }
        L_02043700:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830656, 6, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 16;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked2 = ctx.R0 >> 16;
            ctx.Z = masked2 == 0;
            ctx.R0 = masked2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830694, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830656, 10, true) + CPUTiming.FetchCycles(33830688, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830944);
                ctx.R0 = 966;
                // Bit 16 adds 0x100 to the same halfword. For example, 0x0200 becomes 0x0300, and
                // 0xFF00 wraps to 0x0000. Like bit 32, it also sets bit 0 at R5+24.
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 8;
                ctx.R1 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33830944);
                ctx.R0 = 966;
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R4);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
            }
        L_02043726:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830688, 4, true);
            // Shifting left by 31 and then right by 31 isolates bit 0 of the halfword at R5+24.
            ctx.R0 = Loads.Halfword(ctx.R5 + 24);
            ctx.R0 = ctx.R0 << 31;
            uint masked3 = ctx.R0 >> 31;
            ctx.Z = masked3 == 0;
            ctx.R0 = masked3;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830712, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830688, 5, true);
                ctx.R0 = 0;
                // With bit 0 set, the mask 6 from sp+36 clears bits 1–2. A pass that sets bit 0
                // through bit 32 or bit 16 therefore also clears that field.
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R4, (ushort)ctx.R1);
            }
        L_02043738:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830688, 4, true) + CPUTiming.FetchCycles(33830720, 2, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 64;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked4 = ctx.R0 >> 16;
            ctx.Z = masked4 == 0;
            ctx.R0 = masked4;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830734, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830720, 5, true);
                // Bit 64 calls FUN_0204395C with R5 and ~255, which is -256. Bit 128 below calls
                // it with R5 and 1 << 8 = 256.
                ctx.R1 = 255;
                uint addLhs17 = ctx.R5;
                uint addRhs17 = 0;
                uint addSum17 = addLhs17 + addRhs17;
                ctx.C = addSum17 < addLhs17;
                ctx.V = (int)((addLhs17 ^ addSum17) & (addRhs17 ^ addSum17)) < 0;
                ctx.R0 = addSum17;
                uint inverted1 = ~ctx.R1;
                ctx.N = (int)inverted1 < 0;
                ctx.Z = inverted1 == 0;
                ctx.R1 = inverted1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831260, true);
                ctx.R14 = 33830735;
                Recomp.PushActiveCall(33830734);
                Funcs.FUN_0204395C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830734))
                    return;
            }
        L_0204374e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830720, 6, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 128;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked5 = ctx.R0 >> 16;
            ctx.Z = masked5 == 0;
            ctx.R0 = masked5;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830756, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830720, 3, true) + CPUTiming.FetchCycles(33830752, 2, true);
                ctx.R1 = 1;
                uint addLhs18 = ctx.R5;
                uint addRhs18 = 0;
                uint addSum18 = addLhs18 + addRhs18;
                ctx.V = (int)((addLhs18 ^ addSum18) & (addRhs18 ^ addSum18)) < 0;
                ctx.R0 = addSum18;
                uint shifted3 = ctx.R1 << 8;
                ctx.N = (int)shifted3 < 0;
                ctx.Z = shifted3 == 0;
                ctx.C = (ctx.R1 & (1u << 24)) != 0;
                ctx.R1 = shifted3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831260, true);
                ctx.R14 = 33830757;
                Recomp.PushActiveCall(33830756);
                Funcs.FUN_0204395C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830756))
                    return;
            }
        L_02043764:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830752, 6, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            // Bit 2048 (mask from sp+40) calls FUN_0204399C with R5 and -64 from sp+20. Bit 1024
            // (mask from sp+44) calls it with R5 and 64.
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked6 = ctx.R0 >> 16;
            ctx.Z = masked6 == 0;
            ctx.R0 = masked6;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830776, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830752, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                uint addLhs19 = ctx.R5;
                uint addRhs19 = 0;
                uint addSum19 = addLhs19 + addRhs19;
                ctx.N = (int)addSum19 < 0;
                ctx.Z = addSum19 == 0;
                ctx.C = addSum19 < addLhs19;
                ctx.V = (int)((addLhs19 ^ addSum19) & (addRhs19 ^ addSum19)) < 0;
                ctx.R0 = addSum19;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831324, true);
                ctx.R14 = 33830777;
                Recomp.PushActiveCall(33830776);
                Funcs.FUN_0204399C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830776))
                    return;
            }
        L_02043778:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830752, 4, true) + CPUTiming.FetchCycles(33830784, 2, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked7 = ctx.R0 >> 16;
            ctx.Z = masked7 == 0;
            ctx.R0 = masked7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830796, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830784, 4, true);
                uint addLhs20 = ctx.R5;
                uint addRhs20 = 0;
                uint addSum20 = addLhs20 + addRhs20;
                ctx.C = addSum20 < addLhs20;
                ctx.V = (int)((addLhs20 ^ addSum20) & (addRhs20 ^ addSum20)) < 0;
                ctx.R0 = addSum20;
                uint movs16 = 64;
                ctx.N = (int)movs16 < 0;
                ctx.Z = movs16 == 0;
                ctx.R1 = movs16;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831324, true);
                ctx.R14 = 33830797;
                Recomp.PushActiveCall(33830796);
                Funcs.FUN_0204399C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830796))
                    return;
            }
        L_0204378c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830784, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830948);
            // Tests in the second fixed halfword start here. Bit 8 calls FUN_0205A93C with R5 and
            // 0.
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 8;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked8 = ctx.R0 >> 16;
            ctx.Z = masked8 == 0;
            ctx.R0 = masked8;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830818, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830784, 3, true) + CPUTiming.FetchCycles(33830816, 1, true);
                uint addLhs21 = ctx.R5;
                uint addRhs21 = 0;
                uint addSum21 = addLhs21 + addRhs21;
                ctx.C = addSum21 < addLhs21;
                ctx.V = (int)((addLhs21 ^ addSum21) & (addRhs21 ^ addSum21)) < 0;
                ctx.R0 = addSum21;
                uint movs17 = 0;
                ctx.N = (int)movs17 < 0;
                ctx.Z = movs17 == 0;
                ctx.R1 = movs17;
                Scheduler.Cycles += CPUTiming.JumpCycles(33925436, true);
                ctx.R14 = 33830819;
                Recomp.PushActiveCall(33830818);
                Funcs.FUN_0205A93C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830818))
                    return;
            }
        L_020437a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830816, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830948);
            ctx.R0 = 34771354;
            // Bit 256 toggles the 2-bit field in bits 1–2 of the halfword at R5+24 between 0 and
            // 1.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked9 = ctx.R0 >> 16;
            ctx.Z = masked9 == 0;
            ctx.R0 = masked9;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830870, true);
                goto L_020437d6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830816, 5, true);
            ctx.R0 = 24;
            // Shifting left by 29 puts bit 2 at the top, and the arithmetic right shift by 30
            // returns bits 1–2 as a signed value from -2 to 1.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 << 29;
            uint field1 = (uint)((int)ctx.R0 >> 30);
            ctx.Z = field1 == 0;
            ctx.R0 = field1;
            // A nonzero field selects R1 = 0, and a zero field selects R1 = 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830848, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830816, 2, true);
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33830850, true);
                goto L_020437c2;
            }
        L_020437c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830848, 1, true);
            ctx.R1 = 0;
        L_020437c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830848, 10, true);
            // R1 is sign-extended from 16 bits, shifted left by 30 and then logically right by 29,
            // so its low bit lands in bit 1. For example, R1 = 1 gives 0x40000000 and then 2, so
            // the field becomes 01.
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R1 = ctx.R1 << 30;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 48);
            ctx.R1 = ctx.R1 >> 29;
            // The mask 6 from sp+48 clears bits 1–2 before the new field is ORed in, so other bits
            // of the halfword are kept.
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
        L_020437d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830848, 5, true) + CPUTiming.FetchCycles(33830880, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33830948);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Bit 512 (mask from sp+52) does the same toggle, but between 0 and -1 through the
            // negation below.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked10 = ctx.R0 >> 16;
            ctx.Z = masked10 == 0;
            ctx.R0 = masked10;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830976, true);
                goto L_02043840;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830880, 5, true);
            ctx.R0 = 24;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 << 29;
            uint field2 = (uint)((int)ctx.R0 >> 30);
            ctx.Z = field2 == 0;
            ctx.R0 = field2;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33830952, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830880, 2, true);
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33830954, true);
                goto L_0204382a;
            }
        L_02043828:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830944, 1, true);
            ctx.R1 = 0;
        L_0204382a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830944, 11, true);
            ctx.R0 = 0;
            // Negation turns 1 into -1. After the sign extension, the shift left by 30 gives
            // 0xC0000000, and the shift right by 29 gives 6, so both field bits are set (-1). R1 =
            // 0 still gives 0.
            ctx.R1 = 0u - ctx.R1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R1 = ctx.R1 << 30;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 56);
            ctx.R1 = ctx.R1 >> 29;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
        L_02043840:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830976, 4, true);
            // Indirect call: R0 = R5, and the target is the word at offset 8 of the table whose
            // address is R5's first word. LookupFunc resolves that guest address to code, and bit
            // 0 of the target selects Thumb timing.
            uint addLhs22 = ctx.R5;
            uint addRhs22 = 0;
            uint addSum22 = addLhs22 + addRhs22;
            ctx.N = (int)addSum22 < 0;
            ctx.Z = addSum22 == 0;
            ctx.C = addSum22 < addLhs22;
            ctx.V = (int)((addLhs22 ^ addSum22) & (addRhs22 ^ addSum22)) < 0;
            ctx.R0 = addSum22;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            uint callTarget1 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1u) != 0);
            ctx.R14 = 33830985;
            Recomp.LookupFunc(callTarget1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33830984))
                return;
        L_02043848:
            Scheduler.Cycles += CPUTiming.FetchCycles(33830976, 7, true);
            // This literal is at another address, but the constant is the same 34771354, so the
            // second halfword is re-read after the indirect call.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33831224);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked11 = ctx.R0 >> 16;
            ctx.Z = masked11 == 0;
            ctx.R0 = masked11;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831048, true);
                goto L_02043888;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33830976, 2, true);
            // If bit 1 is set, a nonzero R6 calls FUN_020CCAA0 with 41, 0, 0, 16. A zero R6 first
            // calls FUN_0205A8EC and FUN_02079510, then FUN_020CCAA0 with 39.
            uint cmpLhs8 = ctx.R6;
            uint cmpRhs8 = 0;
            uint cmpDiff8 = cmpLhs8 - cmpRhs8;
            ctx.Z = cmpDiff8 == 0;
            ctx.C = cmpLhs8 >= cmpRhs8;
            ctx.V = (int)((cmpLhs8 ^ cmpRhs8) & (cmpLhs8 ^ cmpDiff8)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831010, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33830976, 3, true) + CPUTiming.FetchCycles(33831008, 1, true);
                ctx.R0 = 0;
                // sp+0 is the lowest slot of the frame. Under the ARM calling convention a fifth
                // argument is passed there, and it is set to 0 right before each FUN_020CCAA0
                // call.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 41;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831038, true);
                goto L_0204387e;
            }
        L_02043862:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831008, 6, true);
            // R1 = sp+16 + sp+24 rebuilds base + index*598 + 592, the same address passed to
            // FUN_0205A93C before the loop when R6 was zero.
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = ctx.R5;
            uint addLhs23 = ctx.R2;
            uint addRhs23 = ctx.R1;
            uint addSum23 = addLhs23 + addRhs23;
            ctx.N = (int)addSum23 < 0;
            ctx.Z = addSum23 == 0;
            ctx.C = addSum23 < addLhs23;
            ctx.V = (int)((addLhs23 ^ addSum23) & (addRhs23 ^ addSum23)) < 0;
            ctx.R1 = addSum23;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925356, true);
            ctx.R14 = 33831023;
            Recomp.PushActiveCall(33831022);
            Funcs.FUN_0205A8EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831022))
                return;
        L_0204386e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831008, 5, true);
            // 1 << 8 = 256, and adding 3 gives 259, the only argument to FUN_02079510.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 8;
            uint addLhs24 = ctx.R0;
            uint addRhs24 = 3;
            uint addSum24 = addLhs24 + addRhs24;
            ctx.N = (int)addSum24 < 0;
            ctx.Z = addSum24 == 0;
            ctx.C = addSum24 < addLhs24;
            ctx.V = (int)((addLhs24 ^ addSum24) & (addRhs24 ^ addSum24)) < 0;
            ctx.R0 = addSum24;
            Scheduler.Cycles += CPUTiming.JumpCycles(34051344, true);
            ctx.R14 = 33831033;
            Recomp.PushActiveCall(33831032);
            Funcs.FUN_02079510(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831032))
                return;
        L_02043878:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831008, 3, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 39;
        L_0204387e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831008, 1, true) + CPUTiming.FetchCycles(33831040, 4, true);
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint movs18 = 16;
            ctx.N = (int)movs18 < 0;
            ctx.Z = movs18 == 0;
            ctx.R3 = movs18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33831049;
            Recomp.PushActiveCall(33831048);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831048))
                return;
        L_02043888:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831040, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33831224);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Bit 2 of the second halfword is the loop's only exit. If it is clear, FUN_020249A8
            // runs and control returns to the loop head.
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint masked12 = ctx.R0 >> 16;
            ctx.N = (int)masked12 < 0;
            ctx.Z = masked12 == 0;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = masked12;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831080, true);
                goto L_020438a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33831040, 5, true) + CPUTiming.FetchCycles(33831072, 3, true);
            // On exit R4 is set to 0, dropping the R5+24 pointer. The 0 is used as the fifth
            // argument here and in R2 and R1 of the next two calls.
            ctx.R4 = 0;
            ctx.R0 = 40;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint movs19 = 16;
            ctx.N = (int)movs19 < 0;
            ctx.Z = movs19 == 0;
            ctx.R3 = movs19;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33831079;
            Recomp.PushActiveCall(33831078);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831078))
                return;
        // After FUN_020CCAA0(40, 0, 0, 16) the exit path skips the continue branch.
        L_020438a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831072, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33831086, true);
            goto L_020438ae;
        L_020438a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831072, 2, true);
            // Continue branch: FUN_020249A8 runs, then the jump back to L_020436da starts the next
            // pass.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33831085;
            Recomp.PushActiveCall(33831084);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831084))
                return;
        L_020438ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831072, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33830618, true);
            goto L_020436da;
        L_020438ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831072, 5, true);
            // FUN_02024700 gets 8, 3 and 0 (R4).
            ctx.R0 = 8;
            ctx.R1 = 3;
            uint addLhs25 = ctx.R4;
            uint addRhs25 = 0;
            uint addSum25 = addLhs25 + addRhs25;
            ctx.N = (int)addSum25 < 0;
            ctx.Z = addSum25 == 0;
            ctx.C = addSum25 < addLhs25;
            ctx.V = (int)((addLhs25 ^ addSum25) & (addRhs25 ^ addSum25)) < 0;
            ctx.R2 = addSum25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33831097;
            Recomp.PushActiveCall(33831096);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831096))
                return;
        L_020438b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831072, 4, true);
            // FUN_0205B278 gets R5 and 0, the opposite second argument from the call before the
            // loop.
            ctx.R0 = ctx.R5;
            uint addLhs26 = ctx.R4;
            uint addRhs26 = 0;
            uint addSum26 = addLhs26 + addRhs26;
            ctx.N = (int)addSum26 < 0;
            ctx.Z = addSum26 == 0;
            ctx.C = addSum26 < addLhs26;
            ctx.V = (int)((addLhs26 ^ addSum26) & (addRhs26 ^ addSum26)) < 0;
            ctx.R1 = addSum26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927800, true);
            ctx.R14 = 33831105;
            Recomp.PushActiveCall(33831104);
            Funcs.FUN_0205B278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831104))
                return;
        L_020438c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 2, true);
            // A zero R6 calls FUN_0205D530(1). A nonzero R6 calls FUN_020743A8 instead, and both
            // rejoin at L_020438d0.
            uint cmpLhs9 = ctx.R6;
            uint cmpRhs9 = 0;
            uint cmpDiff9 = cmpLhs9 - cmpRhs9;
            ctx.N = (int)cmpDiff9 < 0;
            ctx.Z = cmpDiff9 == 0;
            ctx.C = cmpLhs9 >= cmpRhs9;
            ctx.V = (int)((cmpLhs9 ^ cmpRhs9) & (cmpLhs9 ^ cmpDiff9)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831116, true);
                goto L_020438cc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 3, true);
            uint movs20 = 1;
            ctx.N = (int)movs20 < 0;
            ctx.Z = movs20 == 0;
            ctx.R0 = movs20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 33831115;
            Recomp.PushActiveCall(33831114);
            Funcs.FUN_0205D530(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831114))
                return;
        L_020438ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33831120, true);
            goto L_020438d0;
        L_020438cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34030504, true);
            ctx.R14 = 33831121;
            Recomp.PushActiveCall(33831120);
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831120))
                return;
        L_020438d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 3, true);
            // A zero sp+12 flag jumps straight to the FUN_020743A8 call at L_020438f8. That call
            // runs on every path, so with a nonzero R6, FUN_020743A8 is reached twice before the
            // final loop.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint cmpLhs10 = ctx.R0;
            uint cmpRhs10 = 0;
            uint cmpDiff10 = cmpLhs10 - cmpRhs10;
            ctx.N = (int)cmpDiff10 < 0;
            ctx.Z = cmpDiff10 == 0;
            ctx.C = cmpLhs10 >= cmpRhs10;
            ctx.V = (int)((cmpLhs10 ^ cmpRhs10) & (cmpLhs10 ^ cmpDiff10)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831160, true);
                goto L_020438f8;
            }
            // FUN_0205ED48 gets 0 and 1, and this block runs only when FUN_0205EEF4 returned 1
            // during setup.
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 4, true);
            ctx.R0 = 0;
            uint movs21 = 1;
            ctx.N = (int)movs21 < 0;
            ctx.Z = movs21 == 0;
            ctx.R1 = movs21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33942856, true);
            ctx.R14 = 33831135;
            Recomp.PushActiveCall(33831134);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831134))
                return;
        L_020438de:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831104, 1, true) + CPUTiming.FetchCycles(33831136, 4, true);
            // R4 = sp+228 is a buffer of 224 bytes. 228 + 224 = 452, so it ends where the copied
            // 598-byte record at sp+452 begins.
            ctx.R4 = ctx.R13 + 228;
            uint addLhs27 = ctx.R4;
            uint addRhs27 = 0;
            uint addSum27 = addLhs27 + addRhs27;
            ctx.C = addSum27 < addLhs27;
            ctx.V = (int)((addLhs27 ^ addSum27) & (addRhs27 ^ addSum27)) < 0;
            ctx.R0 = addSum27;
            uint movs22 = 224;
            ctx.N = (int)movs22 < 0;
            ctx.Z = movs22 == 0;
            ctx.R1 = movs22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
            ctx.R14 = 33831145;
            Recomp.PushActiveCall(33831144);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831144))
                return;
        L_020438e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831136, 4, true);
            // FUN_02079798 gets 0 and the sp+228 buffer, and FUN_020B40C0 below gets the buffer
            // and 0.
            ctx.R0 = 0;
            uint addLhs28 = ctx.R4;
            uint addRhs28 = 0;
            uint addSum28 = addLhs28 + addRhs28;
            ctx.N = (int)addSum28 < 0;
            ctx.Z = addSum28 == 0;
            ctx.C = addSum28 < addLhs28;
            ctx.V = (int)((addLhs28 ^ addSum28) & (addRhs28 ^ addSum28)) < 0;
            ctx.R1 = addSum28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34051992, true);
            ctx.R14 = 33831153;
            Recomp.PushActiveCall(33831152);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831152))
                return;
        L_020438f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831136, 4, true);
            uint addLhs29 = ctx.R4;
            uint addRhs29 = 0;
            uint addSum29 = addLhs29 + addRhs29;
            ctx.C = addSum29 < addLhs29;
            ctx.V = (int)((addLhs29 ^ addSum29) & (addRhs29 ^ addSum29)) < 0;
            ctx.R0 = addSum29;
            uint movs23 = 0;
            ctx.N = (int)movs23 < 0;
            ctx.Z = movs23 == 0;
            ctx.R1 = movs23;
            Scheduler.Cycles += CPUTiming.JumpCycles(34291904, true);
            ctx.R14 = 33831161;
            Recomp.PushActiveCall(33831160);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831160))
                return;
        L_020438f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831136, 2, true);
            // All paths through the teardown reach this FUN_020743A8 call before the final loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(34030504, true);
            ctx.R14 = 33831165;
            Recomp.PushActiveCall(33831164);
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831164))
                return;
        L_020438fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831136, 2, true) + CPUTiming.FetchCycles(33831168, 1, true);
            // FUN_02026E04 is called again with R5. The two words read from its result drive the
            // loop below.
            uint addLhs30 = ctx.R5;
            uint addRhs30 = 0;
            uint addSum30 = addLhs30 + addRhs30;
            ctx.N = (int)addSum30 < 0;
            ctx.Z = addSum30 == 0;
            ctx.C = addSum30 < addLhs30;
            ctx.V = (int)((addLhs30 ^ addSum30) & (addRhs30 ^ addSum30)) < 0;
            ctx.R0 = addSum30;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33831171;
            Recomp.PushActiveCall(33831170);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831170))
                return;
        L_02043902:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831168, 4, true);
            // R6 walks from R5, R7 is the stride and R4 the count. For example, if the pair read
            // is 1000 and 1, as written earlier at the first call's result, the loop runs once
            // with R6 = R5.
            ctx.R6 = ctx.R5;
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33831190, true);
            goto L_02043916;
        // Final loop head. It notes the block and checks events on each pass.
        L_0204390a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831168, 4, true);
            Recomp.NoteBlock(ctx, 33831178);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33831178);
            // Each pass calls the first entry of the table pointed to by the word at R6, with R0 =
            // R6 as its argument.
            uint addLhs31 = ctx.R6;
            uint addRhs31 = 0;
            uint addSum31 = addLhs31 + addRhs31;
            ctx.N = (int)addSum31 < 0;
            ctx.Z = addSum31 == 0;
            ctx.C = addSum31 < addLhs31;
            ctx.V = (int)((addLhs31 ^ addSum31) & (addRhs31 ^ addSum31)) < 0;
            ctx.R0 = addSum31;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint callTarget2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1u) != 0);
            ctx.R14 = 33831187;
            Recomp.LookupFunc(callTarget2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831186))
                return;
        L_02043912:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831168, 2, true);
            // R6 advances by the stride and the count drops by 1. For example, a count of 3 with
            // stride 1000 visits R5, R5+1000 and R5+2000.
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R4 = ctx.R4 - 1u;
        L_02043916:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831168, 2, true);
            // The test sits after the body and is reached by a jump, so a count of 0 runs no
            // passes.
            uint entriesLeft = ctx.R4;
            ctx.Z = entriesLeft == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33831178, true);
                goto L_0204390a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33831168, 3, true);
            // FUN_02026CE8 gets R5 after the loop.
            uint addLhs32 = ctx.R5;
            uint addRhs32 = 0;
            uint addSum32 = addLhs32 + addRhs32;
            ctx.N = (int)addSum32 < 0;
            ctx.Z = addSum32 == 0;
            ctx.C = addSum32 < addLhs32;
            ctx.V = (int)((addLhs32 ^ addSum32) & (addRhs32 ^ addSum32)) < 0;
            ctx.R0 = addSum32;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 33831201;
            Recomp.PushActiveCall(33831200);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831200))
                return;
        L_02043920:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831200, 3, true);
            // FUN_0205A790 gets 0.
            uint movs24 = 0;
            ctx.N = (int)movs24 < 0;
            ctx.Z = movs24 == 0;
            ctx.R0 = movs24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925008, true);
            ctx.R14 = 33831207;
            Recomp.PushActiveCall(33831206);
            Funcs.FUN_0205A790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831206))
                return;
        L_02043926:
            Scheduler.Cycles += CPUTiming.FetchCycles(33831200, 3, true);
            // FUN_0205E780 gets 1 here. The start of the routine called it with 2.
            uint movs25 = 1;
            ctx.N = (int)movs25 < 0;
            ctx.Z = movs25 == 0;
            ctx.R0 = movs25;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376, true);
            ctx.R14 = 33831213;
            Recomp.PushActiveCall(33831212);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831212))
                return;
        // The extra 1 cycle is charged on top of the fetch. The frame is released in the same four
        // steps, 1648 bytes, so sp points at the pushed registers again.
        L_0204392c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33831200, 5, true);
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 124;
            uint spAfter = ctx.R13;
            uint popAddr = spAfter;
            // R3 through R7 are reloaded from the slots they were pushed to, and the top slot
            // gives the return address.
            ctx.R3 = Memory.Read32(popAddr);
            ctx.R4 = Memory.Read32(popAddr + 4);
            ctx.R5 = Memory.Read32(popAddr + 8);
            ctx.R6 = Memory.Read32(popAddr + 12);
            ctx.R7 = Memory.Read32(popAddr + 16);
            uint returnAddress = Memory.Read32(popAddr + 20);
            // The pop is charged like the push: six sequential transfers, with SequentialSaving
            // subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
            // Adding 24 past the popped slots returns sp to its value at entry.
            ctx.R13 = spAfter + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
            // If the popped address matches the entry R14, control falls through to the CPSR
            // update and returns normally. A different address is handled as a jump.
            if ((returnAddress & ~1u) != returnTarget)
            {
                // A popped address that names a label in this routine continues there as a local
                // jump. For example, 33830618 leads to the bit-loop head L_020436da.
                switch (returnAddress & ~1u)
                {
                    case 33830112:
                        goto L_020434e0;
                    case 33830152:
                        goto L_02043508;
                    case 33830170:
                        goto L_0204351a;
                    case 33830250:
                        goto L_0204356a;
                    case 33830252:
                        goto L_0204356c;
                    case 33830362:
                        goto L_020435da;
                    case 33830370:
                        goto L_020435e2;
                    case 33830374:
                        goto L_020435e6;
                    case 33830474:
                        goto L_0204364a;
                    case 33830500:
                        goto L_02043664;
                    case 33830518:
                        goto L_02043676;
                    case 33830528:
                        goto L_02043680;
                    case 33830530:
                        goto L_02043682;
                    case 33830538:
                        goto L_0204368a;
                    case 33830618:
                        goto L_020436da;
                    case 33830656:
                        goto L_02043700;
                    case 33830694:
                        goto L_02043726;
                    case 33830712:
                        goto L_02043738;
                    case 33830734:
                        goto L_0204374e;
                    case 33830756:
                        goto L_02043764;
                    case 33830776:
                        goto L_02043778;
                    case 33830796:
                        goto L_0204378c;
                    case 33830818:
                        goto L_020437a2;
                    case 33830848:
                        goto L_020437c0;
                    case 33830850:
                        goto L_020437c2;
                    case 33830870:
                        goto L_020437d6;
                    case 33830952:
                        goto L_02043828;
                    case 33830954:
                        goto L_0204382a;
                    case 33830976:
                        goto L_02043840;
                    case 33830984:
                        goto L_02043848;
                    case 33831010:
                        goto L_02043862;
                    case 33831038:
                        goto L_0204387e;
                    case 33831048:
                        goto L_02043888;
                    case 33831080:
                        goto L_020438a8;
                    case 33831086:
                        goto L_020438ae;
                    case 33831116:
                        goto L_020438cc;
                    case 33831120:
                        goto L_020438d0;
                    case 33831160:
                        goto L_020438f8;
                    case 33831178:
                        goto L_0204390a;
                    case 33831186:
                        goto L_02043912;
                    case 33831190:
                        goto L_02043916;
                }
                // 33830082 + 1146 = 33831228, so addresses from 33830082 to 33831227 count as
                // inside this routine. One that is not in the switch has no entry point, so
                // JumpError is thrown with this routine's name.
                if ((returnAddress & ~1u) - 33830082u < 1146u)
                    throw Recomp.JumpError("FUN_020434C0", 33831220, returnAddress);
                // An address outside the routine goes to Recomp.IndirectJump. R14 is copied first,
                // so a change that call makes to ctx.R14 does not alter the value then given to
                // TailJump together with the entry return target.
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, callerReturn, returnTarget);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the popped return
            // address. The 0xFF mask limits the write to the control byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((((returnAddress & ~1u) != returnTarget) ? returnAddress : returnAddress) & 1u) << 5), 0xFF);
        }
    }
}
