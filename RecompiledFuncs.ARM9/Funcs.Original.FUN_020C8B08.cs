/*
 * Runs one ARM9 Thumb routine against the register context ctx and the shared memory, adding
 * estimated cycle costs to Scheduler as it goes. It takes an object in R0 and two records in R1
 * and R2, copies words at record offsets 0x24, 0x28 and 0x2C into object fields 0x94 to 0x9C, and
 * then fills object fields 0xA0 and 0xA4. A type byte reached through the object's word at 0x68
 * decides how: either a chain of helper calls that sets one of the two fields to a constant, or a
 * direct copy from the second record. Every path then sets 0x9C and 0xA8 to their signed maximum,
 * calls a method found through the object's first word, and writes results into the record that
 * method returns. Every call's return point has a label in the resume dispatch at the top, so a
 * pending resume can re-enter just after that call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    /// <summary>
    /// Auto generated class containing statically recompiled functions.
    /// </summary>
    public static partial class Funcs
    {
        /// <summary>
        /// Container for original versions of the recompiled functions that
        /// can potentially be invoked by code outside this class.
        /// </summary>
        public static partial class Original
        {
            /// <summary>
            /// Arguments arrive in ctx as R0 = object, R1 = first record and R2 = second record;
            /// results are left in memory fields of the object and of the record returned by the
            /// indirect call, not in a return value set here.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveOptimization)]
            public static void FUN_020C8B08(RecompContext ctx)
            {
                // The entry is noted before the resume check, so it is recorded both when the
                // routine starts fresh and when it resumes partway through.
                Recomp.NoteEntry(0x20C8B08);
                // Entry LR with its Thumb bit cleared, captured before any call overwrites R14;
                // the epilogue compares the popped return address against it to tell a plain
                // return from a redirected one.
                uint returnTargetBeforeCall = ctx.R14 & ~1u;
                // When a resume is pending, the first address that TakePendingResume accepts picks
                // the label to continue from. The prologue and everything before that label are
                // skipped, so the registers and stack frame already in ctx are used as they stand.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20C8B1A)) goto L_20c8b1a;
                    if (Recomp.TakePendingResume(0x20C8B72)) goto L_20c8b72;
                    if (Recomp.TakePendingResume(0x20C8B78)) goto L_20c8b78;
                    if (Recomp.TakePendingResume(0x20C8B7E)) goto L_20c8b7e;
                    if (Recomp.TakePendingResume(0x20C8B8A)) goto L_20c8b8a;
                    if (Recomp.TakePendingResume(0x20C8B9A)) goto L_20c8b9a;
                    if (Recomp.TakePendingResume(0x20C8BA2)) goto L_20c8ba2;
                    if (Recomp.TakePendingResume(0x20C8BAC)) goto L_20c8bac;
                    if (Recomp.TakePendingResume(0x20C8BB6)) goto L_20c8bb6;
                    if (Recomp.TakePendingResume(0x20C8BC0)) goto L_20c8bc0;
                    if (Recomp.TakePendingResume(0x20C8BCA)) goto L_20c8bca;
                    if (Recomp.TakePendingResume(0x20C8BDC)) goto L_20c8bdc;
                    if (Recomp.TakePendingResume(0x20C8BDE)) goto L_20c8bde;
                    if (Recomp.TakePendingResume(0x20C8BF8)) goto L_20c8bf8;
                    if (Recomp.TakePendingResume(0x20C8C04)) goto L_20c8c04;
                    if (Recomp.TakePendingResume(0x20C8C24)) goto L_20c8c24;
                    if (Recomp.TakePendingResume(0x20C8C2E)) goto L_20c8c2e;
                    if (Recomp.TakePendingResume(0x20C8C32)) goto L_20c8c32;
                    if (Recomp.TakePendingResume(0x20C8C4C)) goto L_20c8c4c;
                    if (Recomp.TakePendingResume(0x20C8C58)) goto L_20c8c58;
                    if (Recomp.TakePendingResume(0x20C8C76)) goto L_20c8c76;
                    if (Recomp.TakePendingResume(0x20C8C98)) goto L_20c8c98;
                    if (Recomp.TakePendingResume(0x20C8CA4)) goto L_20c8ca4;
                    if (Recomp.TakePendingResume(0x20C8CC4)) goto L_20c8cc4;
                    if (Recomp.TakePendingResume(0x20C8CCA)) goto L_20c8cca;
                    if (Recomp.TakePendingResume(0x20C8CDA)) goto L_20c8cda;
                    if (Recomp.TakePendingResume(0x20C8CE2)) goto L_20c8ce2;
                    if (Recomp.TakePendingResume(0x20C8CEA)) goto L_20c8cea;
                    if (Recomp.TakePendingResume(0x20C8CF8)) goto L_20c8cf8;
                    if (Recomp.TakePendingResume(0x20C8D02)) goto L_20c8d02;
                    if (Recomp.TakePendingResume(0x20C8D0E)) goto L_20c8d0e;
                    if (Recomp.TakePendingResume(0x20C8D20)) goto L_20c8d20;
                    if (Recomp.TakePendingResume(0x20C8D2E)) goto L_20c8d2e;
                    if (Recomp.TakePendingResume(0x20C8D4A)) goto L_20c8d4a;
                }
                // Events are polled only here at entry; later blocks only add cycles and never
                // call HandleEvents.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B00, 9, true);
                Recomp.NoteBlock(ctx, 0x20C8B08);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20C8B08);
                // Push of R4-R7 and LR: five words stored from sp-0x14 upward, R4 at the lowest
                // address and LR at sp-4, matching the order the epilogue reads them back.
                uint sp_060 = ctx.R13;
                uint original_nary_sub = unchecked(sp_060 - (0x14));
                Memory.Write32(original_nary_sub, ctx.R4);
                Memory.Write32(unchecked(original_nary_sub + 4), ctx.R5);
                Memory.Write32(unchecked(original_nary_sub + 8), ctx.R6);
                Memory.Write32(unchecked(original_nary_sub + 12), ctx.R7);
                Memory.Write32(unchecked(original_nary_sub + 16), ctx.R14);
                // The five stores are charged as separate accesses above, so the SequentialSaving
                // amount for a five-word burst is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(original_nary_sub, 5, true);
                ctx.R13 = sp_060 - (0x14);
                // A further 0x1C bytes of locals. sp+0 holds a stacked argument, sp+4/sp+8 and
                // sp+0x10/sp+0x14 hold word pairs, and sp+0x10..0x1B is the 12-byte area handed to
                // the first call.
                ctx.R13 = ctx.R13 - (0x1C);
                // R4 keeps the object, R6 the first record and R5 the second record; these
                // registers are saved in the prologue and are relied on after each helper call.
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R1;
                // Copying R2 by adding zero also updates flags, as a flag-setting move does; with
                // a zero operand, C and V always come out false.
                uint tmp_7_1 = ctx.R2;
                uint tmp_7_2 = 0;
                uint tmp_7_0 = tmp_7_1 + tmp_7_2;
                ctx.C = tmp_7_0 < tmp_7_1;
                ctx.V = ((tmp_7_1 ^ tmp_7_0) & (tmp_7_2 ^ tmp_7_0)) >> 31 != 0;
                ctx.R5 = tmp_7_0;
                ctx.R0 = ctx.R13 + 0x10;
                uint tmp_8_1 = 0xc;
                ctx.N = ((int)tmp_8_1) < 0;
                ctx.Z = tmp_8_1 == 0;
                ctx.R1 = tmp_8_1;
                // FUN_02019D10 receives the frame area at sp+0x10 in R0 and the count 12 in R1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2019D10, true);
                // R14 carries the return address with bit 0 set to mark a Thumb return, while
                // PushActiveCall and the resume label use the same address without that bit.
                ctx.R14 = 0x20C8B1B;
                Recomp.PushActiveCall(0x20C8B1A);
                FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not claim this return point,
                // the routine leaves at once without running its epilogue, so the pushed words
                // stay on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8B1A)) return;
                L_20c8b1a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B00, 3, true) + CPUTiming.FetchCycles(0x20C8B20, 16, true) + CPUTiming.FetchCycles(0x20C8B40, 6, true);
                // sp+0x10 = second record +0x24 minus first record +0x24, and sp+0x14 the same for
                // +0x28. Both are plain 32-bit differences that wrap on overflow.
                ctx.R0 = Loads.Word(ctx.R5 + 0x24u);
                ctx.R1 = Loads.Word(ctx.R6 + 0x24u);
                ctx.R0 = ctx.R0 - ctx.R1;
                Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R5 + 0x28u);
                ctx.R0 = Loads.Word(ctx.R6 + 0x28u);
                ctx.R2 = ctx.R2 - ctx.R0;
                Memory.Write32(ctx.R13 + 0x14u, ctx.R2);
                // Object +0x94 and +0x98 receive the first record's +0x24 and +0x28, reusing R1
                // and R0 still loaded from the subtractions above.
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + (0x94);
                Memory.Write32(ctx.R2, ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + (0x98);
                Memory.Write32(ctx.R1, ctx.R0);
                // 2 << 14 is 0x8000, so object +0x9C = first record +0x2C plus 0x8000; for example
                // 0x10000 becomes 0x18000.
                ctx.R0 = 0x2;
                ctx.R1 = Loads.Word(ctx.R6 + 0x2Cu);
                ctx.R0 = ctx.R0 << 14;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x9C);
                Memory.Write32(ctx.R0, ctx.R1);
                // The byte at offset 8 of the structure that object +0x68 points to selects the
                // path. A byte read gives 0..255, so the signed compares below behave as unsigned
                // ones.
                ctx.R0 = Loads.Word(ctx.R4 + 0x68u);
                ctx.R0 = Memory.Read8(ctx.R0 + 0x8u);
                uint tmp_9_1 = ctx.R0;
                uint tmp_9_2 = 0x1f;
                uint tmp_9_0 = tmp_9_1 - tmp_9_2;
                ctx.N = ((int)tmp_9_0) < 0;
                ctx.Z = tmp_9_0 == 0;
                ctx.V = ((tmp_9_1 ^ tmp_9_2) & (tmp_9_1 ^ tmp_9_0)) >> 31 != 0;
                // Values above 0x1F go to the single test against 0x2B; values up to 0x1F stay on
                // this side.
                if (!ctx.Z && (ctx.N == ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8B78, true);
                    goto L_20c8b78;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B40, 3, true);
                ctx.R1 = ctx.R0;
                // Values below 0x16 make the subtraction negative and go to the zero test;
                // 0x16..0x1F become table indexes 0..9.
                uint tmp_10_1 = ctx.R1;
                uint tmp_10_2 = 0x16;
                uint tmp_10_0 = tmp_10_1 - tmp_10_2;
                ctx.N = ((int)tmp_10_0) < 0;
                ctx.R1 = tmp_10_0;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8B72, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B40, 6, true);
                    // Table entry = halfword at 0x20C8B5E + 2*index, sign-extended and added to
                    // 0x20C8B60. For example, index 3 reads the halfword at 0x20C8B64.
                    ctx.R1 = ctx.R1 + ctx.R1;
                    ctx.R1 = ctx.R1 + 0x20C8B58;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 0x6u);
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R1 = (uint)((int)ctx.R1 >> (int)0x10);
                    uint tmp_12 = 0x20C8B60u + ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_12, true);
                    uint tmp_12_2 = tmp_12 & ~1u;
                    // Only the two targets this routine has labels for are accepted; any other
                    // computed target throws the SwitchError result, with the table's branch
                    // address and the raw target.
                    switch (tmp_12_2) {
                        case 0x20C8B7E: goto L_20c8b7e;
                        case 0x20C8C98: goto L_20c8c98;
                        default: throw Recomp.SwitchError("FUN_020C8B08", 0x20C8B5C, tmp_12);
                    }
                }
                L_20c8b72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B60, 2, true);
                // Below 0x16: a zero byte takes the same path as 0x2B, and any other value takes
                // the direct copy at L_20c8c98.
                uint tmp_13 = ctx.R0;
                ctx.Z = ((tmp_13) == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8B7E, true);
                    goto L_20c8b7e;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B60, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C98, true);
                    goto L_20c8c98;
                }
                L_20c8b78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B60, 2, true);
                // Above 0x1F: only 0x2B reaches L_20c8b7e, and every other value goes to
                // L_20c8c98. So L_20c8b7e is reached by 0, 0x2B and whichever table entries point
                // there.
                uint tmp_14_1 = ctx.R0;
                uint tmp_14_2 = 0x2b;
                uint tmp_14_0 = tmp_14_1 - tmp_14_2;
                ctx.Z = tmp_14_0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8B7E, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B60, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C98, true);
                    goto L_20c8c98;
                }
                L_20c8b7e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B60, 1, true) + CPUTiming.FetchCycles(0x20C8B80, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + (0xA0);
                uint tmp_17_1 = ctx.R1;
                uint tmp_17_2 = 0x24;
                uint tmp_17_0 = tmp_17_1 + tmp_17_2;
                ctx.N = ((int)tmp_17_0) < 0;
                ctx.Z = tmp_17_0 == 0;
                ctx.C = tmp_17_0 < tmp_17_1;
                ctx.V = ((tmp_17_1 ^ tmp_17_0) & (tmp_17_2 ^ tmp_17_0)) >> 31 != 0;
                ctx.R1 = tmp_17_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2095118, true);
                ctx.R14 = 0x20C8B8B;
                Recomp.PushActiveCall(0x20C8B8A);
                FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8B8A)) return;
                L_20c8b8a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B80, 8, true);
                // FUN_01FF8FC0 gets object +0xA0, object +0x94 and the frame pair at sp+0x10. R6
                // keeps sp+0x10 so the next call can take it as R1.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                ctx.R6 = ctx.R13 + 0x10;
                ctx.R0 = ctx.R0 + (0xA0);
                ctx.R1 = ctx.R1 + (0x94);
                uint tmp_19_1 = ctx.R6;
                uint tmp_19_2 = 0;
                uint tmp_19_0 = tmp_19_1 + tmp_19_2;
                ctx.N = ((int)tmp_19_0) < 0;
                ctx.Z = tmp_19_0 == 0;
                ctx.C = tmp_19_0 < tmp_19_1;
                ctx.V = ((tmp_19_1 ^ tmp_19_0) & (tmp_19_2 ^ tmp_19_0)) >> 31 != 0;
                ctx.R2 = tmp_19_0;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8B9B;
                Recomp.PushActiveCall(0x20C8B9A);
                FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8B9A)) return;
                L_20c8b9a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8B80, 3, true) + CPUTiming.FetchCycles(0x20C8BA0, 1, true);
                // FUN_02095118 again, now with R0 = sp+4 and R1 = sp+0x10, so its output lands in
                // the sp+4/sp+8 pair.
                ctx.R0 = ctx.R13 + 4;
                uint tmp_22_1 = ctx.R6;
                uint tmp_22_2 = 0;
                uint tmp_22_0 = tmp_22_1 + tmp_22_2;
                ctx.N = ((int)tmp_22_0) < 0;
                ctx.Z = tmp_22_0 == 0;
                ctx.C = tmp_22_0 < tmp_22_1;
                ctx.V = ((tmp_22_1 ^ tmp_22_0) & (tmp_22_2 ^ tmp_22_0)) >> 31 != 0;
                ctx.R1 = tmp_22_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2095118, true);
                ctx.R14 = 0x20C8BA3;
                Recomp.PushActiveCall(0x20C8BA2);
                FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8BA2)) return;
                L_20c8ba2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 3, true);
                // A zero in either word of the sp+0x10 pair is replaced by 1. That pair is not
                // written again before FUN_01FF8F20 takes one of its words as R1, so that call
                // never receives 0 there.
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                uint tmp_25 = ctx.R0;
                ctx.Z = ((tmp_25) == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BAC, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 2, true);
                    ctx.R0 = 0x1;
                    Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                }
                L_20c8bac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                uint tmp_26 = ctx.R0;
                ctx.Z = ((tmp_26) == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BB6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 2, true);
                    ctx.R0 = 0x1;
                    Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                }
                L_20c8bb6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 3, true);
                // sp+4 and sp+8 are replaced by their absolute values. 0x80000000 negates to
                // itself and stays negative, so it compares as the smallest value below.
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                uint tmp_27_1 = ctx.R0;
                uint tmp_27_2 = 0;
                uint tmp_27_0 = tmp_27_1 - tmp_27_2;
                ctx.N = ((int)tmp_27_0) < 0;
                ctx.V = ((tmp_27_1 ^ tmp_27_2) & (tmp_27_1 ^ tmp_27_0)) >> 31 != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BC0, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BA0, 2, true);
                    ctx.R0 = 0 - ctx.R0;
                    Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                }
                L_20c8bc0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                uint tmp_28_1 = ctx.R0;
                uint tmp_28_2 = 0;
                uint tmp_28_0 = tmp_28_1 - tmp_28_2;
                ctx.N = ((int)tmp_28_0) < 0;
                ctx.V = ((tmp_28_1 ^ tmp_28_2) & (tmp_28_1 ^ tmp_28_0)) >> 31 != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BCA, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 2, true);
                    ctx.R0 = 0 - ctx.R0;
                    Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                }
                L_20c8bca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 4, true);
                // If sp+4 is signed-less than sp+8, the 0xA4 field is set to a constant at
                // L_20c8c24. Otherwise the 0xA0 field is set here.
                ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                uint tmp_30_1 = ctx.R1;
                uint tmp_30_2 = ctx.R0;
                uint tmp_30_0 = tmp_30_1 - tmp_30_2;
                ctx.N = ((int)tmp_30_0) < 0;
                ctx.V = ((tmp_30_1 ^ tmp_30_2) & (tmp_30_1 ^ tmp_30_0)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C24, true);
                    goto L_20c8c24;
                } else {
                    // The sign of sp+0x10 picks the constant: a value of zero or more gives
                    // 0x132000, and a negative value gives 0xFFFCE000, which is -0x32000 as a
                    // signed word.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                    uint tmp_31_1 = ctx.R0;
                    uint tmp_31_2 = 0;
                    uint tmp_31_0 = tmp_31_1 - tmp_31_2;
                    ctx.N = ((int)tmp_31_0) < 0;
                    ctx.V = ((tmp_31_1 ^ tmp_31_2) & (tmp_31_1 ^ tmp_31_0)) >> 31 != 0;
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BDC, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C8D50);
                        ctx.R1 = 0xfffce000;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8BDE, true);
                        goto L_20c8bde;
                    }
                }
                L_20c8bdc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C8D54);
                ctx.R1 = 0x132000;
                L_20c8bde:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BC0, 1, true) + CPUTiming.FetchCycles(0x20C8BE0, 12, true);
                // Object +0xA0 gets the constant, then R0 = that constant minus object +0x94, and
                // R1 = sp+0x10. For example, with +0x94 = 0x100000 and a non-negative sp+0x10, R0
                // = 0x32000.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA0);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x94);
                ctx.R0 = Loads.Word(ctx.R0);
                uint tmp_41_1 = ctx.R1;
                uint tmp_41_2 = ctx.R0;
                uint tmp_41_0 = tmp_41_1 - tmp_41_2;
                ctx.N = ((int)tmp_41_0) < 0;
                ctx.Z = tmp_41_0 == 0;
                ctx.C = tmp_41_1 >= tmp_41_2;
                ctx.V = ((tmp_41_1 ^ tmp_41_2) & (tmp_41_1 ^ tmp_41_0)) >> 31 != 0;
                ctx.R0 = tmp_41_0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x10u);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8BF9;
                Recomp.PushActiveCall(0x20C8BF8);
                FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8BF8)) return;
                L_20c8bf8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8BE0, 4, true) + CPUTiming.FetchCycles(0x20C8C00, 2, true);
                // The FUN_01FF8F20 result and sp+0x14 are each sign-extended to 64 bits, as R2:R3
                // and R0:R1 with the low word first, for FUN_020185C8. C taken from bit 30 is just
                // what an arithmetic shift by 31 leaves.
                uint tmp_44_1 = ctx.R0;
                uint tmp_44_2 = 0;
                uint tmp_44_0 = tmp_44_1 + tmp_44_2;
                ctx.V = ((tmp_44_1 ^ tmp_44_0) & (tmp_44_2 ^ tmp_44_0)) >> 31 != 0;
                ctx.R2 = tmp_44_0;
                ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                ctx.R3 = (uint)((int)ctx.R2 >> (int)0x1f);
                uint tmp_45 = (uint)((int)ctx.R0 >> (int)0x1f);
                ctx.N = (((int)tmp_45) < 0);
                ctx.Z = ((tmp_45) == 0);
                ctx.C = ((ctx.R0 & ((uint)0x40000000)) != 0);
                ctx.R1 = tmp_45;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8, false);
                ctx.R14 = 0x20C8C05;
                Recomp.PushActiveCall(0x20C8C04);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8C04)) return;
                L_20c8c04:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C00, 14, true) + CPUTiming.FetchCycles(0x20C8C20, 2, true);
                // 2 << 10 = 0x800 is added to the 64-bit R0:R1, carrying into the high word
                // through R6 = 0, then bits 12..43 are kept as (high << 20) | (low >> 12). For
                // example, 0:0x5800 gives 0x6000 >> 12 = 6, so halves round up. That value plus
                // object +0x98 becomes object +0xA4.
                ctx.R3 = 0x2;
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + (0x98);
                ctx.R6 = 0x0;
                ctx.R3 = ctx.R3 << 10;
                uint tmp_47_1 = ctx.R0;
                uint tmp_47_2 = ctx.R3;
                uint tmp_47_0 = tmp_47_1 + tmp_47_2;
                ctx.C = tmp_47_0 < tmp_47_1;
                ctx.R3 = tmp_47_0;
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << (int)0x14;
                ctx.R1 = ctx.R3 >> (int)0xc;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R0 = ctx.R0 + (0xA4);
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C76, true);
                goto L_20c8c76;
                L_20c8c24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C20, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                uint tmp_48_1 = ctx.R0;
                uint tmp_48_2 = 0;
                uint tmp_48_0 = tmp_48_1 - tmp_48_2;
                ctx.N = ((int)tmp_48_0) < 0;
                ctx.V = ((tmp_48_1 ^ tmp_48_2) & (tmp_48_1 ^ tmp_48_0)) >> 31 != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C2E, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C20, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C8D50);
                    ctx.R1 = 0xfffce000;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8C32, true);
                    goto L_20c8c32;
                }
                L_20c8c2e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C20, 2, true);
                // 0xF2 << 12 = 0xF2000, a different magnitude from the 0x132000 used for the 0xA0
                // field.
                ctx.R1 = 0xf2 << (int)0xc;
                L_20c8c32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C20, 7, true) + CPUTiming.FetchCycles(0x20C8C40, 6, true);
                // R0 = object +0xA4 minus object +0x98, and R1 = sp+0x14, passed to FUN_01FF8F20
                // as on the other path.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA4);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA4);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x98);
                ctx.R0 = Loads.Word(ctx.R0);
                uint tmp_53_1 = ctx.R1;
                uint tmp_53_2 = ctx.R0;
                uint tmp_53_0 = tmp_53_1 - tmp_53_2;
                ctx.N = ((int)tmp_53_0) < 0;
                ctx.Z = tmp_53_0 == 0;
                ctx.C = tmp_53_1 >= tmp_53_2;
                ctx.V = ((tmp_53_1 ^ tmp_53_2) & (tmp_53_1 ^ tmp_53_0)) >> 31 != 0;
                ctx.R0 = tmp_53_0;
                ctx.R1 = Loads.Word(ctx.R13 + 0x14u);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8C4D;
                Recomp.PushActiveCall(0x20C8C4C);
                FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8C4C)) return;
                L_20c8c4c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C40, 6, true);
                // Same sign extension as before, this time pairing sp+0x10 with the FUN_01FF8F20
                // result for FUN_020185C8.
                uint tmp_56_1 = ctx.R0;
                uint tmp_56_2 = 0;
                uint tmp_56_0 = tmp_56_1 + tmp_56_2;
                ctx.V = ((tmp_56_1 ^ tmp_56_0) & (tmp_56_2 ^ tmp_56_0)) >> 31 != 0;
                ctx.R2 = tmp_56_0;
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                ctx.R3 = (uint)((int)ctx.R2 >> (int)0x1f);
                uint tmp_57 = (uint)((int)ctx.R0 >> (int)0x1f);
                ctx.N = (((int)tmp_57) < 0);
                ctx.Z = ((tmp_57) == 0);
                ctx.C = ((ctx.R0 & ((uint)0x40000000)) != 0);
                ctx.R1 = tmp_57;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8, false);
                ctx.R14 = 0x20C8C59;
                Recomp.PushActiveCall(0x20C8C58);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8C58)) return;
                L_20c8c58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C40, 4, true) + CPUTiming.FetchCycles(0x20C8C60, 11, true);
                // Same round-half-up shift by 12, here added to object +0x94 and stored into
                // object +0xA0; execution then falls into L_20c8c76.
                ctx.R3 = 0x2;
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + (0x94);
                ctx.R6 = 0x0;
                ctx.R3 = ctx.R3 << 10;
                uint tmp_59_1 = ctx.R0;
                uint tmp_59_2 = ctx.R3;
                uint tmp_59_0 = tmp_59_1 + tmp_59_2;
                ctx.C = tmp_59_0 < tmp_59_1;
                ctx.R3 = tmp_59_0;
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << (int)0x14;
                ctx.R1 = ctx.R3 >> (int)0xc;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R0 = ctx.R0 + (0xA0);
                Memory.Write32(ctx.R0, ctx.R1);
                L_20c8c76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C60, 5, true) + CPUTiming.FetchCycles(0x20C8C80, 12, true);
                // Both derived paths meet here. sp+0x10 and sp+0x14 are recomputed from the new
                // fields as +0xA0 minus +0x94 and +0xA4 minus +0x98, then the call at L_20c8c98 is
                // skipped.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA0);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x94);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA4);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x98);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8CA4, true);
                goto L_20c8ca4;
                L_20c8c98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8C80, 4, true) + CPUTiming.FetchCycles(0x20C8CA0, 2, true);
                // Direct path: FUN_02095118 with object +0xA0 and second record +0x24, with no
                // adjustment. The sp+0x10 pair keeps the raw differences computed at the start.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + (0xA0);
                uint tmp_64_1 = ctx.R1;
                uint tmp_64_2 = 0x24;
                uint tmp_64_0 = tmp_64_1 + tmp_64_2;
                ctx.N = ((int)tmp_64_0) < 0;
                ctx.Z = tmp_64_0 == 0;
                ctx.C = tmp_64_0 < tmp_64_1;
                ctx.V = ((tmp_64_1 ^ tmp_64_0) & (tmp_64_2 ^ tmp_64_0)) >> 31 != 0;
                ctx.R1 = tmp_64_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2095118, true);
                ctx.R14 = 0x20C8CA5;
                Recomp.PushActiveCall(0x20C8CA4);
                FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8CA4)) return;
                L_20c8ca4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CA0, 12, true);
                // Object +0xA8 = second record +0x2C plus 0x8000, computed the same way as +0x9C
                // was from the first record.
                ctx.R0 = 0x2;
                ctx.R1 = Loads.Word(ctx.R5 + 0x2Cu);
                ctx.R0 = ctx.R0 << 14;
                ctx.R2 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0xA8);
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x9C);
                ctx.R1 = Loads.Word(ctx.R0);
                // Both +0x9C and +0xA8 end with the signed larger of the two: if +0x9C is smaller
                // it takes R2, otherwise +0xA8 takes +0x9C. For example, 0x9000 and 0x8400 leave
                // both at 0x9000.
                uint tmp_68_1 = ctx.R1;
                uint tmp_68_2 = ctx.R2;
                uint tmp_68_0 = tmp_68_1 - tmp_68_2;
                ctx.N = ((int)tmp_68_0) < 0;
                ctx.V = ((tmp_68_1 ^ tmp_68_2) & (tmp_68_1 ^ tmp_68_0)) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8CC4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CA0, 2, true) + CPUTiming.FetchCycles(0x20C8CC0, 2, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + (0xA8);
                    Memory.Write32(ctx.R0, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C8CCA, true);
                    goto L_20c8cca;
                }
                L_20c8cc4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CC0, 3, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x9C);
                Memory.Write32(ctx.R0, ctx.R2);
                L_20c8cca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CC0, 8, true);
                // Every path reaches this FUN_01FF8FC0 call, with the same arguments as on the
                // derived path, after whichever branch filled +0xA0. R6 again keeps sp+0x10.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                ctx.R6 = ctx.R13 + 0x10;
                ctx.R0 = ctx.R0 + (0xA0);
                ctx.R1 = ctx.R1 + (0x94);
                uint tmp_70_1 = ctx.R6;
                uint tmp_70_2 = 0;
                uint tmp_70_0 = tmp_70_1 + tmp_70_2;
                ctx.N = ((int)tmp_70_0) < 0;
                ctx.Z = tmp_70_0 == 0;
                ctx.C = tmp_70_0 < tmp_70_1;
                ctx.V = ((tmp_70_1 ^ tmp_70_0) & (tmp_70_2 ^ tmp_70_0)) >> 31 != 0;
                ctx.R2 = tmp_70_0;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8CDB;
                Recomp.PushActiveCall(0x20C8CDA);
                FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8CDA)) return;
                L_20c8cda:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CC0, 3, true) + CPUTiming.FetchCycles(0x20C8CE0, 1, true);
                // Indirect call: the object's first word points to a table, and the word at +0xC
                // of that table is passed to LookupFunc and invoked with R0 = object. The target's
                // bit 0 decides the Thumb flag given to JumpCycles.
                uint tmp_73_1 = ctx.R4;
                uint tmp_73_2 = 0;
                uint tmp_73_0 = tmp_73_1 + tmp_73_2;
                ctx.N = ((int)tmp_73_0) < 0;
                ctx.Z = tmp_73_0 == 0;
                ctx.C = tmp_73_0 < tmp_73_1;
                ctx.V = ((tmp_73_1 ^ tmp_73_0) & (tmp_73_2 ^ tmp_73_0)) >> 31 != 0;
                ctx.R0 = tmp_73_0;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0xCu);
                uint tmp_74_1 = ctx.R1;
                ctx.R14 = 0x20C8CE3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_74_1, (tmp_74_1 & 1) != 0);
                ctx.R14 = 0x20C8CE3;
                Recomp.LookupFunc(tmp_74_1).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8CE2)) return;
                L_20c8ce2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CE0, 4, true);
                // R5 now holds the pointer returned by the indirect call, in place of the second
                // record; the writes that follow go through it.
                ctx.R5 = ctx.R0;
                uint tmp_76_1 = ctx.R6;
                uint tmp_76_2 = 0;
                uint tmp_76_0 = tmp_76_1 + tmp_76_2;
                ctx.N = ((int)tmp_76_0) < 0;
                ctx.Z = tmp_76_0 == 0;
                ctx.C = tmp_76_0 < tmp_76_1;
                ctx.V = ((tmp_76_1 ^ tmp_76_0) & (tmp_76_2 ^ tmp_76_0)) >> 31 != 0;
                // FUN_02099890 gets sp+0x10, and its R0 result is stored at object +0xAC.
                ctx.R0 = tmp_76_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2099890, true);
                ctx.R14 = 0x20C8CEB;
                Recomp.PushActiveCall(0x20C8CEA);
                FUN_02099890(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8CEA)) return;
                L_20c8cea:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CE0, 7, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + (0xAC);
                Memory.Write32(ctx.R1, ctx.R0);
                uint tmp_77_1 = ctx.R6;
                uint tmp_77_2 = 0;
                uint tmp_77_0 = tmp_77_1 + tmp_77_2;
                ctx.N = ((int)tmp_77_0) < 0;
                ctx.Z = tmp_77_0 == 0;
                ctx.C = tmp_77_0 < tmp_77_1;
                ctx.V = ((tmp_77_1 ^ tmp_77_0) & (tmp_77_2 ^ tmp_77_0)) >> 31 != 0;
                // FUN_01FF90FC gets sp+0x10 in R0 and sp+4 in R1.
                ctx.R0 = tmp_77_0;
                ctx.R1 = ctx.R13 + 0x4;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8CF9;
                Recomp.PushActiveCall(0x20C8CF8);
                FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8CF8)) return;
                L_20c8cf8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8CE0, 4, true) + CPUTiming.FetchCycles(0x20C8D00, 1, true);
                // FUN_01FF87CC gets the returned pointer, with sp+8 in R1 and sp+4 in R2, in that
                // order.
                ctx.R1 = Loads.Word(ctx.R13 + 0x8u);
                ctx.R2 = Loads.Word(ctx.R13 + 0x4u);
                uint tmp_79_1 = ctx.R5;
                uint tmp_79_2 = 0;
                uint tmp_79_0 = tmp_79_1 + tmp_79_2;
                ctx.N = ((int)tmp_79_0) < 0;
                ctx.Z = tmp_79_0 == 0;
                ctx.C = tmp_79_0 < tmp_79_1;
                ctx.V = ((tmp_79_1 ^ tmp_79_0) & (tmp_79_2 ^ tmp_79_0)) >> 31 != 0;
                ctx.R0 = tmp_79_0;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8D03;
                Recomp.PushActiveCall(0x20C8D02);
                FUN_01FF87CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8D02)) return;
                L_20c8d02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8D00, 6, true);
                // FUN_02095118 with R0 = returned pointer +0x24 and R1 = object +0x94. The earlier
                // calls passed a record's +0x24 as R1; this one passes it as R0.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R0 + (0x24);
                uint tmp_80_1 = ctx.R1;
                uint tmp_80_2 = 0x94;
                uint tmp_80_0 = tmp_80_1 + tmp_80_2;
                ctx.N = ((int)tmp_80_0) < 0;
                ctx.Z = tmp_80_0 == 0;
                ctx.C = tmp_80_0 < tmp_80_1;
                ctx.V = ((tmp_80_1 ^ tmp_80_0) & (tmp_80_2 ^ tmp_80_0)) >> 31 != 0;
                ctx.R1 = tmp_80_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2095118, true);
                ctx.R14 = 0x20C8D0F;
                Recomp.PushActiveCall(0x20C8D0E);
                FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8D0E)) return;
                L_20c8d0e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8D00, 9, true);
                // R7 = 1 << 12 = 0x1000 serves as R2 and as the stacked fifth argument at sp+0,
                // and R3 = 0xFFFFF000 is -0x1000. R0 and R1 both point to the returned record. R7
                // is saved in the prologue, so it still holds 0x1000 for the rounding below.
                ctx.R7 = 1;
                ctx.R7 = ctx.R7 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C8D58);
                ctx.R3 = 0xfffff000;
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                uint tmp_83_1 = ctx.R7;
                uint tmp_83_2 = 0;
                uint tmp_83_0 = tmp_83_1 + tmp_83_2;
                ctx.N = ((int)tmp_83_0) < 0;
                ctx.Z = tmp_83_0 == 0;
                ctx.C = tmp_83_0 < tmp_83_1;
                ctx.V = ((tmp_83_1 ^ tmp_83_0) & (tmp_83_2 ^ tmp_83_0)) >> 31 != 0;
                ctx.R2 = tmp_83_0;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x20C8D21;
                Recomp.PushActiveCall(0x20C8D20);
                FUN_01FF877C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8D20)) return;
                L_20c8d20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8D20, 7, true);
                // The word at record +0x20, sign-extended into R0:R1, and the constant 0x19A with
                // high word 0 go to FUN_020185C8. R6 = 0 supplies the zero for the carry add
                // afterwards.
                ctx.R0 = Loads.Word(ctx.R5 + 0x20u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C8D5C);
                ctx.R2 = 0x19a;
                uint tmp_84 = (uint)((int)ctx.R0 >> (int)0x1f);
                ctx.C = ((ctx.R0 & ((uint)0x40000000)) != 0);
                ctx.R1 = tmp_84;
                ctx.R3 = 0x0;
                uint tmp_85 = 0;
                ctx.N = (((int)tmp_85) < 0);
                ctx.Z = ((tmp_85) == 0);
                ctx.R6 = tmp_85;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8, false);
                ctx.R14 = 0x20C8D2F;
                Recomp.PushActiveCall(0x20C8D2E);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8D2E)) return;
                L_20c8d2e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20C8D20, 9, true) + CPUTiming.FetchCycles(0x20C8D40, 5, true);
                // R7 >> 1 = 0x800 gives the same round-half-up shift by 12 as before. A 64-bit
                // result of 0x19A7FF stores 0x19A, while 0x19A800 stores 0x19B. The result
                // overwrites record +0x20.
                ctx.R2 = ctx.R7 >> 1;
                uint tmp_87_1 = ctx.R0;
                uint tmp_87_2 = ctx.R2;
                uint tmp_87_0 = tmp_87_1 + tmp_87_2;
                ctx.C = tmp_87_0 < tmp_87_1;
                ctx.R2 = tmp_87_0;
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << (int)0x14;
                ctx.R1 = ctx.R2 >> (int)0xc;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R4;
                Memory.Write32(ctx.R5 + 0x20u, ctx.R1);
                // Object +0xB0 is cleared with R6 = 0, then FUN_020C4CEC runs with the object in
                // R0 and 0 in R1.
                ctx.R0 = ctx.R0 + (0xB0);
                Memory.Write32(ctx.R0, ctx.R6);
                uint tmp_89_1 = ctx.R4;
                uint tmp_89_2 = 0;
                uint tmp_89_0 = tmp_89_1 + tmp_89_2;
                ctx.C = tmp_89_0 < tmp_89_1;
                ctx.V = ((tmp_89_1 ^ tmp_89_0) & (tmp_89_2 ^ tmp_89_0)) >> 31 != 0;
                ctx.R0 = tmp_89_0;
                uint tmp_90 = 0;
                ctx.N = (((int)tmp_90) < 0);
                ctx.Z = ((tmp_90) == 0);
                ctx.R1 = tmp_90;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C4CEC, true);
                ctx.R14 = 0x20C8D4B;
                Recomp.PushActiveCall(0x20C8D4A);
                FUN_020C4CEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C8D4A)) return;
                L_20c8d4a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C8D40, 2, true);
                // The epilogue frees the 0x1C bytes of locals, reloads R4-R7 in push order, and
                // reads the saved return address into tmp_95 instead of writing the PC.
                ctx.R13 = ctx.R13 + (0x1C);
                uint sp_238 = ctx.R13;
                uint tmp_96 = unchecked(sp_238);
                ctx.R4 = Memory.Read32(tmp_96);
                ctx.R5 = Memory.Read32(unchecked(tmp_96 + 4));
                ctx.R6 = Memory.Read32(unchecked(tmp_96 + 8));
                ctx.R7 = Memory.Read32(unchecked(tmp_96 + 12));
                uint tmp_95 = Memory.Read32(unchecked(tmp_96 + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_96, 5, false);
                ctx.R13 = sp_238 + (0x14);
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_95, (tmp_95 & 1) != 0);
                // When the popped address differs from the entry LR, it is routed instead of
                // returning: a known label inside this routine continues execution there.
                if ((tmp_95 & ~1u) != returnTargetBeforeCall) {
                    uint tmp_97 = tmp_95 & ~1u;
                    switch (tmp_97) {
                        case 0x20C8B72: goto L_20c8b72;
                        case 0x20C8B78: goto L_20c8b78;
                        case 0x20C8B7E: goto L_20c8b7e;
                        case 0x20C8BAC: goto L_20c8bac;
                        case 0x20C8BB6: goto L_20c8bb6;
                        case 0x20C8BC0: goto L_20c8bc0;
                        case 0x20C8BCA: goto L_20c8bca;
                        case 0x20C8BDC: goto L_20c8bdc;
                        case 0x20C8BDE: goto L_20c8bde;
                        case 0x20C8C24: goto L_20c8c24;
                        case 0x20C8C2E: goto L_20c8c2e;
                        case 0x20C8C32: goto L_20c8c32;
                        case 0x20C8C76: goto L_20c8c76;
                        case 0x20C8C98: goto L_20c8c98;
                        case 0x20C8CA4: goto L_20c8ca4;
                        case 0x20C8CC4: goto L_20c8cc4;
                        case 0x20C8CCA: goto L_20c8cca;
                        case 0x20C8CE2: goto L_20c8ce2;
                        default:
                            // Other addresses from 0x20C8B0A up to 0x20C8D5F have no label and
                            // throw the JumpError result. Any address outside that range is passed
                            // to IndirectJump, then TailJump with the current R14 and the entry
                            // LR.
                            if ((tmp_95 & ~1u) - (uint)0x20C8B0A < (uint)0x256) {
                                throw Recomp.JumpError("FUN_020C8B08", 0x20C8D4C, tmp_95);
                            }
                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, tmp_95);
                            Recomp.TailJump(ctx, lr, returnTargetBeforeCall);
                            break;
                    }
                }
                // Plain return: bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tmp_95 & 1) << 5), 0xff);
            }
        }
    }
}
