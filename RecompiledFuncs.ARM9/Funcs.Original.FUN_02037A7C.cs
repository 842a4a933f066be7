/*
 * Runs the guest Thumb routine at 0x02037A7C on the emulated registers in ctx, adding fetch and
 * memory costs to Scheduler.Cycles as it goes. It saves R3–R7 and LR and reserves a 16-byte local
 * frame. It calls FUN_020A532C on the incoming R0 and fills the frame with that result and the
 * incoming R0. It then passes the frame to FUN_02032D04 with second argument 0, then 2 and 3 when
 * the frame's first word allows it, and then 1. The results feed FUN_020BDC98 and decide between
 * setting fields of the structure reached through offset 0x28 and calling FUN_02036F70 and
 * FUN_02036FB0. Each path through the epilogue restores the saved registers and leaves 0 in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    
    public static partial class Original {
        
        public static void FUN_02037A7C(RecompContext ctx) {
            // Entry is recorded before the resume check, so it happens on resumed entries as well
            // as fresh ones.
            Recomp.NoteEntry(0x02037A7CU);
            // This is the caller's return address with bit 0, the Thumb state bit, cleared. The
            // epilogue compares the popped LR with it to tell a normal return from a jump
            // elsewhere.
            var ARM_RETURN_ADDRESS = ctx.R14 & 0xfffffffeU;
            // While a suspended call chain is being rebuilt, control jumps straight to the label
            // matching the pending address. Each key is an address inside this routine; for
            // example, 0x02037A86 resumes just after the FUN_020A532C call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02037A86U)) { goto L_0_0; }
                if (Recomp.TakePendingResume(0x02037A9AU)) { goto L_0_1; }
                if (Recomp.TakePendingResume(0x02037AAAU)) { goto L_0_2; }
                if (Recomp.TakePendingResume(0x02037ABEU)) { goto L_0_3; }
                if (Recomp.TakePendingResume(0x02037AC2U)) { goto L_0_4; }
                if (Recomp.TakePendingResume(0x02037AC4U)) { goto L_0_5; }
                if (Recomp.TakePendingResume(0x02037AD4U)) { goto L_0_6; }
                if (Recomp.TakePendingResume(0x02037AD8U)) { goto L_0_7; }
                if (Recomp.TakePendingResume(0x02037ADCU)) { goto L_0_8; }
                if (Recomp.TakePendingResume(0x02037AE8U)) { goto L_0_9; }
                if (Recomp.TakePendingResume(0x02037B18U)) { goto L_0_10; }
                if (Recomp.TakePendingResume(0x02037B38U)) { goto L_0_11; }
                if (Recomp.TakePendingResume(0x02037B44U)) { goto L_0_12; }
                if (Recomp.TakePendingResume(0x02037B4EU)) { goto L_0_13; }
            }
            // Pending scheduler events are handled only here at entry. Later blocks add cycles but
            // never compare against NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037A60U, 2, true) + CPUTiming.FetchCycles(0x02037A80U, 3, true);
            Recomp.NoteBlock(ctx, 0x02037A7CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02037A7Cu); }
            var temp_r13 = ctx.R13;
            // This pushes R3–R7 and LR as six words stored upward from SP-0x18. The epilogue reads
            // them back in the same order.
            var temp_r2_6 = temp_r13 - 0x00000018;
            Memory.Write32(temp_r2_6 + 0x00000000, ctx.R3);
            Memory.Write32(temp_r2_6 + 0x00000004, ctx.R4);
            Memory.Write32(temp_r2_6 + 0x00000008, ctx.R5);
            Memory.Write32(temp_r2_6 + 0x0000000c, ctx.R6);
            Memory.Write32(temp_r2_6 + 0x00000010, ctx.R7);
            Memory.Write32(temp_r2_6 + 0x00000014, ctx.R14);
            // The result of SequentialSaving is taken back off the cycle count for the six-word
            // block store.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r2_6, 6, true);
            ctx.R13 = temp_r13 - 0x00000018;
            // This second drop reserves the 16-byte local frame, so SP ends 0x28 below its entry
            // value. The epilogue undoes the two steps in reverse order.
            ctx.R13 = ctx.R13 - 0x00000010;
            var temp_r0_1 = ctx.R0;
            var temp_r1_2 = 0x00000000U;
            // Adding zero copies the incoming R0 into R4 so it survives the call, and sets flags
            // as a flag-setting move would.
            var temp_r3_3 = temp_r0_1 + temp_r1_2;
            ctx.N = (int)temp_r3_3 < 0;
            ctx.Z = temp_r3_3 == 0x00000000;
            ctx.C = temp_r3_3 < temp_r0_1;
            ctx.V = ((int)((temp_r0_1 ^ temp_r3_3) & (temp_r1_2 ^ temp_r3_3)) < 0);
            ctx.R4 = temp_r3_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // The link value has bit 0 set so the return stays in Thumb state. PushActiveCall and
            // PopActiveCall wrap the call with its site address.
            ctx.R14 = 0x02037A87U;
            Recomp.PushActiveCall(0x02037A86U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and TryResumeAt does not accept this call site, the
            // routine returns at once without restoring registers. The same guard follows every
            // call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037A86U)) { return; }
            L_0_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037A80U, 10, true);
            // R6 keeps the frame base for the later call with 2. Frame words 0 and 8 receive the
            // FUN_020A532C result, and words 4 and 12 receive the incoming R0 just below.
            ctx.R6 = ctx.R13;
            Memory.Write32(ctx.R13 + 0x00000008, ctx.R0);
            Memory.Write32(ctx.R13 + 0x00000000, ctx.R0);
            var temp_r3_4 = ctx.R6;
            var temp_r2_10 = 0x00000000U;
            var temp_r0_3 = temp_r3_4 + temp_r2_10;
            ctx.C = temp_r0_3 < temp_r3_4;
            ctx.V = ((int)((temp_r3_4 ^ temp_r0_3) & (temp_r2_10 ^ temp_r0_3)) < 0);
            ctx.R0 = temp_r0_3;
            ctx.R1 = 0x00000000U;
            Memory.Write32(ctx.R13 + 0x0000000c, ctx.R4);
            Memory.Write32(ctx.R13 + 0x00000004, ctx.R4);
            var temp_r2_12 = 0x00000000U;
            ctx.N = (int)temp_r2_12 < 0;
            ctx.Z = temp_r2_12 == 0x00000000;
            // R5 = 0 is later used to build the 0xFFFFFFFF default for R6 when the call with 2 is
            // skipped.
            ctx.R5 = temp_r2_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037A9BU;
            Recomp.PushActiveCall(0x02037A9AU);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037A9AU)) { return; }
            L_0_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037A80U, 3, true) + CPUTiming.FetchCycles(0x02037AA0U, 5, true);
            // Shifting left and then right by 16 keeps only the low halfword, zero-extended. For
            // example, 0x12345678 becomes 0x5678, which is passed as R2.
            ctx.R0 = ctx.R0 << 16;
            ctx.R2 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037B54U);
            // Both constants come from literal-pool words, hence the ReadWordCycles charges. The
            // word stored at 0x0219C0D0, plus 0x10, becomes the first argument of FUN_020BDC98,
            // with R1 = 0x1004.
            ctx.R0 = 0x0219C0D0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037B58U);
            ctx.R1 = 0x00001004U;
            ctx.R0 = Loads.Word(ctx.R0);
            var temp_r0_6 = ctx.R0;
            var temp_r1_6 = 0x00000010U;
            var temp_r3_7 = temp_r0_6 + temp_r1_6;
            ctx.N = (int)temp_r3_7 < 0;
            ctx.Z = temp_r3_7 == 0x00000000;
            ctx.C = temp_r3_7 < temp_r0_6;
            ctx.V = ((int)((temp_r0_6 ^ temp_r3_7) & (temp_r1_6 ^ temp_r3_7)) < 0);
            ctx.R0 = temp_r3_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 0x02037AABU;
            Recomp.PushActiveCall(0x02037AAAU);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037AAAU)) { return; }
            L_0_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AA0U, 2, true);
            var temp_r0_10 = ctx.R0;
            var temp_r1_12 = 0x00000000U;
            var temp_r2_16 = temp_r0_10 + temp_r1_12;
            ctx.Z = temp_r2_16 == 0x00000000;
            ctx.C = temp_r2_16 < temp_r0_10;
            ctx.V = ((int)((temp_r0_10 ^ temp_r2_16) & (temp_r1_12 ^ temp_r2_16)) < 0);
            ctx.R4 = temp_r2_16;
            // A zero result from FUN_020BDC98 skips all remaining work and goes straight to the
            // epilogue, which returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037B4Eu, true);
                goto L_0_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AA0U, 4, true);
            // The frame's first word minus 1 is compared with 2 as a signed value, and Z or N≠V
            // means signed less-or-equal. A word of 3 gives 2, so the call is skipped; a word of 4
            // gives 3, so the call with 2 runs; a word of 0 gives -1 and is also skipped.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - 1;
            var temp_r0_12 = ctx.R0;
            var temp_r1_14 = 0x00000002U;
            var temp_r3_16 = temp_r0_12 - temp_r1_14;
            ctx.N = (int)temp_r3_16 < 0;
            ctx.Z = temp_r3_16 == 0x00000000;
            ctx.V = ((int)((temp_r0_12 ^ temp_r1_14) & (temp_r0_12 ^ temp_r3_16)) < 0);
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037AC2U, true);
                goto L_0_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AA0U, 4, true);
            var temp_r3_17 = ctx.R6;
            var temp_r2_21 = 0x00000000U;
            var temp_r1_16 = temp_r3_17 + temp_r2_21;
            ctx.C = temp_r1_16 < temp_r3_17;
            ctx.V = ((int)((temp_r3_17 ^ temp_r1_16) & (temp_r2_21 ^ temp_r1_16)) < 0);
            ctx.R0 = temp_r1_16;
            var temp_r1_17 = 0x00000002U;
            ctx.N = (int)temp_r1_17 < 0;
            ctx.Z = temp_r1_17 == 0x00000000;
            // The frame base and 2 go to FUN_02032D04, and its result becomes R6.
            ctx.R1 = temp_r1_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037ABFU;
            Recomp.PushActiveCall(0x02037ABEU);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037ABEU)) { return; }
            L_0_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AA0U, 1, true) + CPUTiming.FetchCycles(0x02037AC0U, 1, true);
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02037AC4U, true);
            goto L_0_5;
            L_0_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 1, true);
            var temp_r2_19 = ctx.R5;
            // R5 is still 0 on this path, so R6 becomes 0xFFFFFFFF. That is the value that makes
            // the later comparison skip the store at offset 0x8C.
            ctx.R6 = temp_r2_19 - 0x00000001;
            L_0_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 4, true);
            // This repeats the test against 3. The call with 3 runs only when the first word minus
            // 1 exceeds 3 signed; for example, a word of 5 gives 4.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 - 1;
            var temp_r1_21 = ctx.R0;
            var temp_r2_23 = 0x00000003U;
            var temp_r3_23 = temp_r1_21 - temp_r2_23;
            ctx.N = (int)temp_r3_23 < 0;
            ctx.Z = temp_r3_23 == 0x00000000;
            ctx.C = temp_r1_21 >= temp_r2_23;
            ctx.V = ((int)((temp_r1_21 ^ temp_r2_23) & (temp_r1_21 ^ temp_r3_23)) < 0);
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037AD8U, true);
                goto L_0_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 4, true);
            ctx.R0 = ctx.R13;
            var temp_r1_22 = 0x00000003U;
            ctx.N = (int)temp_r1_22 < 0;
            ctx.Z = temp_r1_22 == 0x00000000;
            ctx.R1 = temp_r1_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037AD5U;
            Recomp.PushActiveCall(0x02037AD4U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037AD4U)) { return; }
            L_0_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 2, true);
            var temp_r3_24 = ctx.R0;
            var temp_r1_25 = 0x00000000U;
            var temp_r5_25 = temp_r3_24 + temp_r1_25;
            ctx.C = temp_r5_25 < temp_r3_24;
            ctx.V = ((int)((temp_r3_24 ^ temp_r5_25) & (temp_r1_25 ^ temp_r5_25)) < 0);
            // R5 takes the result of the call with 3.
            ctx.R5 = temp_r5_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02037ADCu, true);
            goto L_0_8;
            L_0_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 2, true);
            // MVN of zero sets R5 to 0xFFFFFFFF, which later skips the store at offset 0x90 and
            // its flag bit.
            ctx.R5 = 0x00000000U;
            ctx.R5 = ~ctx.R5;
            L_0_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AC0U, 2, true) + CPUTiming.FetchCycles(0x02037AE0U, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R1 = 0x00000001U;
            // R4 changes from the FUN_020BDC98 result to the word at offset 0x28 of it. All later
            // writes go through this base plus 0x44, and R7 = 1 is kept for the FUN_02036F70 path.
            ctx.R4 = Loads.Word(ctx.R4 + 0x28);
            var temp_r3_26 = 0x00000001U;
            ctx.N = (int)temp_r3_26 < 0;
            ctx.Z = temp_r3_26 == 0x00000000;
            ctx.R7 = temp_r3_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037AE9U;
            Recomp.PushActiveCall(0x02037AE8U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037AE8U)) { return; }
            L_0_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AE0U, 2, true);
            // A zero result from the call with 1 takes the FUN_02036F70/FUN_02036FB0 path. Any
            // other value updates the fields directly.
            var temp_r3_28 = ctx.R0;
            ctx.Z = temp_r3_28 == 0x00000000;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037B38u, true);
                goto L_0_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037AE0U, 10, true) + CPUTiming.FetchCycles(0x02037B00U, 6, true);
            ctx.R0 = ctx.R4;
            var temp_r0_29 = ctx.R0;
            var temp_r1_29 = 0x00000044U;
            // R0 becomes base+0x44. The halfword at base+0x44+0x94 gets bit 0x20 set and is
            // written back.
            ctx.R0 = temp_r0_29 + temp_r1_29;
            ctx.R2 = ctx.R0;
            var temp_r2_31 = ctx.R2;
            var temp_r1_30 = 0x00000094U;
            ctx.R2 = temp_r2_31 + temp_r1_30;
            ctx.R2 = Loads.Halfword(ctx.R2);
            ctx.R1 = ctx.R0;
            var temp_r3_31 = 0x00000020U;
            ctx.R3 = temp_r3_31;
            ctx.R7 = ctx.R2;
            var temp_r0_31 = ctx.R0;
            var temp_r2_32 = 0x00000094U;
            ctx.R2 = temp_r0_31 + temp_r2_32;
            ctx.R7 = ctx.R7 | ctx.R3;
            // Subtracting 0x21 from 0x20 leaves R3 = 0xFFFFFFFF, the value R6 is compared against.
            ctx.R3 = ctx.R3 - 0x00000021;
            var temp_r1_31 = ctx.R1;
            var temp_r0_32 = 0x00000094U;
            ctx.R1 = temp_r1_31 + temp_r0_32;
            Memory.Write16(ctx.R2, (ushort)ctx.R7);
            // When R6 is 0xFFFFFFFF, nothing more is written here. Otherwise R6 goes to the word
            // at base+0x44+0x8C and bit 0x08 is set in the same halfword.
            var temp_r0_33 = ctx.R6 - ctx.R3;
            ctx.Z = temp_r0_33 == 0x00000000;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037B18u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037B00U, 6, true);
                var temp_r3_34 = ctx.R0;
                var temp_r2_35 = 0x0000008CU;
                ctx.R0 = temp_r3_34 + temp_r2_35;
                Memory.Write32(ctx.R0, ctx.R6);
                // The halfword is re-read after the 0x20 write, so that bit is kept while 0x08 is
                // added.
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R0 = 0x00000008U;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            }
            L_0_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037B00U, 4, true);
            // The same sentinel test is applied to R5: a value of 0xFFFFFFFF goes straight to the
            // epilogue.
            ctx.R0 = 0x00000000U;
            ctx.R0 = ~ctx.R0;
            var temp_r0_35 = ctx.R5;
            var temp_r1_36 = ctx.R0;
            var temp_r3_35 = temp_r0_35 - temp_r1_36;
            ctx.Z = temp_r3_35 == 0x00000000;
            ctx.C = temp_r0_35 >= temp_r1_36;
            ctx.V = ((int)((temp_r0_35 ^ temp_r1_36) & (temp_r0_35 ^ temp_r3_35)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037B4Eu, true);
                goto L_0_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037B20U, 12, true);
            // R5 is stored to the word at base+0x44+0x90, and bit 0x08 is set in the halfword at
            // base+0x44+0x94. Either a stored R6 or a stored R5 therefore leaves that bit set.
            ctx.R4 = ctx.R4 + 0x44;
            ctx.R0 = ctx.R4;
            var temp_r0_37 = ctx.R0;
            var temp_r1_38 = 0x00000090U;
            ctx.R0 = temp_r0_37 + temp_r1_38;
            Memory.Write32(ctx.R0, ctx.R5);
            ctx.R0 = ctx.R4;
            var temp_r3_37 = ctx.R0;
            var temp_r4_39 = 0x00000094U;
            ctx.R0 = temp_r3_37 + temp_r4_39;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x00000008U;
            var temp_r4_40 = 0x00000094U;
            var temp_r2_40 = ctx.R4;
            var temp_r0_40 = temp_r2_40 + temp_r4_40;
            ctx.C = temp_r0_40 < temp_r2_40;
            ctx.V = ((int)((temp_r2_40 ^ temp_r0_40) & (temp_r4_40 ^ temp_r0_40)) < 0);
            ctx.R4 = temp_r0_40;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02037B4Eu, true);
            goto L_0_13;
            L_0_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037B20U, 4, true) + CPUTiming.FetchCycles(0x02037B40U, 2, true);
            ctx.R0 = ctx.R4;
            var temp_r0_55 = ctx.R0;
            var temp_r1_39 = 0x00000044U;
            ctx.R0 = temp_r0_55 + temp_r1_39;
            // R1 = R7 - 2, which passes 0xFFFFFFFF when R7 still holds the 1 set before the test
            // call. R2 = 0.
            var temp_r1_56 = ctx.R7;
            var temp_r2_56 = 0x00000002U;
            var temp_r1_57 = temp_r1_56 - temp_r2_56;
            ctx.C = temp_r1_56 >= temp_r2_56;
            ctx.V = ((int)((temp_r1_56 ^ temp_r2_56) & (temp_r1_56 ^ temp_r1_57)) < 0);
            ctx.R1 = temp_r1_57;
            var temp_r2_58 = 0x00000000U;
            ctx.N = (int)temp_r2_58 < 0;
            ctx.Z = temp_r2_58 == 0x00000000;
            ctx.R2 = temp_r2_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F70, true);
            ctx.R14 = 0x02037B45U;
            Recomp.PushActiveCall(0x02037B44U);
            Funcs.FUN_02036F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037B44U)) { return; }
            L_0_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037B40U, 5, true);
            // FUN_02036FB0 receives base+0x44 rebuilt from R4, with R1 = 0.
            ctx.R4 = ctx.R4 + 0x44;
            var temp_r4_61 = ctx.R4;
            var temp_r3_62 = 0x00000000U;
            var temp_r0_61 = temp_r4_61 + temp_r3_62;
            ctx.C = temp_r0_61 < temp_r4_61;
            ctx.V = ((int)((temp_r4_61 ^ temp_r0_61) & (temp_r3_62 ^ temp_r0_61)) < 0);
            ctx.R0 = temp_r0_61;
            var temp_r1_62 = 0x00000000U;
            ctx.N = (int)temp_r1_62 < 0;
            ctx.Z = temp_r1_62 == 0x00000000;
            ctx.R1 = temp_r1_62;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036FB0u, true);
            ctx.R14 = 0x02037B4FU;
            Recomp.PushActiveCall(0x02037B4EU);
            Funcs.FUN_02036FB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037B4EU)) { return; }
            L_0_13:
            uint temp_r1_64;
            do {
                // The epilogue sits in a loop so that a popped address equal to 0x02037B4E, this
                // same point, runs it again on the next stacked frame. The extra single cycle is
                // charged on top of the fetch cost.
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02037B40U, 3, true);
                var temp_r5_62 = 0x00000000U;
                ctx.N = (int)temp_r5_62 < 0;
                ctx.Z = temp_r5_62 == 0x00000000;
                // R0 = 0 is the return value on every path that reaches here.
                ctx.R0 = temp_r5_62;
                // This drops the 16-byte frame, then reads R3–R7 and the saved LR from the six
                // words pushed at entry.
                ctx.R13 = ctx.R13 + 0x00000010;
                var var_lr_61 = ctx.R13;
                var temp_r0_64 = var_lr_61;
                ctx.R3 = Memory.Read32(temp_r0_64 + 0x00000000);
                ctx.R4 = Memory.Read32(temp_r0_64 + 0x00000004);
                ctx.R5 = Memory.Read32(temp_r0_64 + 0x00000008);
                ctx.R6 = Memory.Read32(temp_r0_64 + 0x0000000c);
                ctx.R7 = Memory.Read32(temp_r0_64 + 0x00000010);
                temp_r1_64 = Memory.Read32(temp_r0_64 + 0x00000014);
                // The read side of the block transfer takes back the SequentialSaving amount for
                // six loaded words.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r0_64, 6, false);
                ctx.R13 = var_lr_61 + 0x00000018;
                // The jump cost depends on bit 0 of the popped address, which selects Thumb or ARM
                // timing.
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r1_64, ((temp_r1_64 & 0x00000001) != 0));
                // If the popped address matches the caller's, this is a normal return and control
                // leaves through the CPSR update below.
                if ((temp_r1_64 & 0xfffffffeU) == ARM_RETURN_ADDRESS) { goto L14; }
                
                // A popped address that names a branch target inside this routine continues at
                // that label instead of returning.
                switch (temp_r1_64 & 0xfffffffeU) {
                    case 0x02037AC2U: goto L_0_4;
                    case 0x02037AC4U: goto L_0_5;
                    case 0x02037AD8U: goto L_0_7;
                    case 0x02037ADCU: goto L_0_8;
                    case 0x02037B18U: goto L_0_10;
                    case 0x02037B38U: goto L_0_11;
                }
            }
            while ((temp_r1_64 & 0xfffffffeU) == 0x02037B4EU);
            // Any other address from 0x02037A7E up to 0x02037B5B lies inside this routine but has
            // no label, so it is reported through JumpError.
            if (((temp_r1_64 & 0xfffffffeU) - 0x02037A7E < 0xde)) { throw Recomp.JumpError(nameof(FUN_02037A7C), 0x02037B52U, temp_r1_64); }
            var temp_r14_65 = ctx.R14;
            // An address outside the routine is run through IndirectJump. TailJump then continues
            // using the LR value read before that call and the caller's return address.
            Recomp.IndirectJump(ctx, temp_r1_64);
            Recomp.TailJump(ctx, temp_r14_65, ARM_RETURN_ADDRESS);
            // CPSR bit 5, the T bit, is set from bit 0 of the popped address, so the caller
            // resumes in the state the saved LR encodes.
            L14:
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((temp_r1_64 & 0x00000001) << 5), 0x000000ff);
        }
        
    }
    
}
