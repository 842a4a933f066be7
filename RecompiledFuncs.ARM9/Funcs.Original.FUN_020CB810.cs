/*
 * Runs a Thumb-mode ARM9 routine on ctx's registers and the ARM9 memory. It saves R3–R7 and the
 * return address, opens a 40-byte stack frame, and passes its incoming R0 and two stack buffers
 * through a chain of FUN_ calls. R4 takes the first FUN_02032D04 result, and FUN_0205D684 replaces
 * it when it is not -1. If the final R4 is -1, a loop over four signed bytes at 35256308 makes one
 * FUN_020B2888 call per index; otherwise the byte at index R4 feeds a single FUN_020B26C4 call.
 * Both paths end with FUN_020A5B2C and FUN_020B2560 and return 1 in R0, while every call site has
 * a resume label so a pending resume or an unwinding return can re-enter at the matching step.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0, which is kept in R4 and stored at SP+4 and SP+12. On
        /// reaching the epilogue it sets R0 = 1 and restores R3 to R7 and SP from the stack.
        /// </summary>
        public static void FUN_020CB810(RecompContext ctx)
        {
            // Arithmetic is unchecked so register sums and differences wrap like 32-bit hardware
            // registers instead of throwing.
            unchecked
            {
                NoteEntry(34387984u);
                // The caller's return address with bit 0, the Thumb flag, cleared. The epilogue
                // compares the popped return address against it to tell a plain return from a
                // redirected one.
                uint __blxIgnoreBit = ctx.R14 & 4294967294u;
                // With a resume pending, execution re-enters at the label for the stored address
                // instead of running the prologue again. Each address is either a call's return
                // address with bit 0 cleared (R14 34387995 set before FUN_020A532C resumes at
                // 34387994, L0) or a branch target inside the routine.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34387994u)) goto L0;
                    if (TakePendingResume(34388012u)) goto L1;
                    if (TakePendingResume(34388024u)) goto L2;
                    if (TakePendingResume(34388032u)) goto L3;
                    if (TakePendingResume(34388044u)) goto L4;
                    if (TakePendingResume(34388046u)) goto L5;
                    if (TakePendingResume(34388064u)) goto L6;
                    if (TakePendingResume(34388072u)) goto L7;
                    if (TakePendingResume(34388078u)) goto L8;
                    if (TakePendingResume(34388080u)) goto L9;
                    if (TakePendingResume(34388116u)) goto L10;
                    if (TakePendingResume(34388134u)) goto L11;
                    if (TakePendingResume(34388142u)) goto L12;
                    if (TakePendingResume(34388150u)) goto L13;
                    if (TakePendingResume(34388186u)) goto L14;
                    if (TakePendingResume(34388206u)) goto L15;
                    if (TakePendingResume(34388210u)) goto L16;
                    if (TakePendingResume(34388214u)) goto L17;
                    if (TakePendingResume(34388224u)) goto L18;
                    if (TakePendingResume(34388230u)) goto L19;
                }
                // Charges fetch time for the entry block and lets pending events run at this block
                // boundary before any guest register or memory changes.
                Cycles += CPUTiming.FetchCycles(34387968u, 5, true);
                NoteBlock(ctx, 34387984u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34387984u);
                // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest
                // address, so the epilogue's six reads restore them in the same order.
                uint __r13_30 = ctx.R13;
                uint __r13_31 = __r13_30 - 24u;
                Write32(__r13_31, ctx.R3);
                Write32(__r13_31 + 4u, ctx.R4);
                Write32(__r13_31 + 8u, ctx.R5);
                Write32(__r13_31 + 12u, ctx.R6);
                Write32(__r13_31 + 16u, ctx.R7);
                Write32(__r13_31 + 20u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(__r13_31, 6, true);
                ctx.R13 = __r13_30 - 24u;
                // Opens a 40-byte local frame. The code touches words at SP+0, 4, 8, 12, 20 and
                // 24, and passes buffer addresses SP+16 and SP+28 to callees.
                ctx.R13 = ctx.R13 - 40u;
                // Adding 0 with flag updates copies R0 into R4 the way a flag-setting move does: N
                // and Z follow the value, while C and V always come out false. The same pattern
                // recurs below for each such copy.
                uint __op1_32 = ctx.R0;
                uint __op2_33 = 0u;
                uint __res_34 = __op1_32 + __op2_33;
                ctx.N = (int)__res_34 < 0;
                ctx.Z = __res_34 == 0;
                ctx.C = __res_34 < __op1_32;
                ctx.V = (int)((__op1_32 ^ __res_34) & (__op2_33 ^ __res_34)) < 0;
                ctx.R4 = __res_34;
                // Each call sets R14 to the return address with bit 0 set for Thumb state and
                // brackets the call with PushActiveCall/PopActiveCall. If unwinding is under way,
                // the routine returns early unless TryResumeAt accepts this return address.
                Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 34387995u;
                PushActiveCall(34387994u);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34387994u)) return;
            L0:;
                Cycles += CPUTiming.FetchCycles(34387968u, 3, true)
                       + CPUTiming.FetchCycles(34388000u, 6, true);
                // R5 holds SP here so it can serve as the first argument of both FUN_02032D04
                // calls.
                ctx.R5 = ctx.R13;
                // The FUN_020A532C result goes to SP+8 and SP+0 and the incoming argument in R4 to
                // SP+12 and SP+4, so SP+0 and SP+8 each start a (result, argument) pair.
                Write32(ctx.R13 + 8u, ctx.R0);
                Write32(ctx.R13, ctx.R0);
                uint __op1_35 = ctx.R5;
                uint __op2_36 = 0u;
                uint __res_37 = __op1_35 + __op2_36;
                ctx.C = __res_37 < __op1_35;
                ctx.V = (int)((__op1_35 ^ __res_37) & (__op2_36 ^ __res_37)) < 0;
                ctx.R0 = __res_37;
                // The first FUN_02032D04 call gets R1 = 0. Setting it through the flag path leaves
                // N false and Z true.
                uint __and_38 = 0u;
                ctx.N = (int)__and_38 < 0;
                ctx.Z = __and_38 == 0;
                ctx.R1 = __and_38;
                Write32(ctx.R13 + 12u, ctx.R4);
                Write32(ctx.R13 + 4u, ctx.R4);
                Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34388013u;
                PushActiveCall(34388012u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388012u)) return;
            L1:;
                Cycles += CPUTiming.FetchCycles(34388000u, 6, true);
                // R4 keeps the first FUN_02032D04 result, which decides the branch at L5.
                ctx.R4 = ctx.R0;
                uint __op1_39 = ctx.R5;
                uint __op2_40 = 0u;
                uint __res_41 = __op1_39 + __op2_40;
                ctx.C = __res_41 < __op1_39;
                ctx.V = (int)((__op1_39 ^ __res_41) & (__op2_40 ^ __res_41)) < 0;
                ctx.R0 = __res_41;
                // The second call gets R1 = 1. R5 is also set to 1 so that at L3, R5 - 2 wraps to
                // 4294967295, the -1 compared against.
                ctx.R1 = 1u;
                uint __mov_42 = 1u;
                ctx.N = (int)__mov_42 < 0;
                ctx.Z = __mov_42 == 0;
                ctx.R5 = __mov_42;
                Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 34388025u;
                PushActiveCall(34388024u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388024u)) return;
            L2:;
                Cycles += CPUTiming.FetchCycles(34388000u, 4, true);
                uint __op1_43 = ctx.R0;
                uint __op2_44 = 0u;
                uint __res_45 = __op1_43 + __op2_44;
                ctx.N = (int)__res_45 < 0;
                ctx.Z = __res_45 == 0;
                ctx.C = __res_45 < __op1_43;
                ctx.V = (int)((__op1_43 ^ __res_45) & (__op2_44 ^ __res_45)) < 0;
                // R7 keeps the second FUN_02032D04 result, and both FUN_020869BC calls below
                // receive it in R1.
                ctx.R7 = __res_45;
                // SP+16 is the buffer FUN_020B2548 receives. FUN_020B266C, FUN_020B2888,
                // FUN_020B26C4 and the last FUN_020B2560 call get the same address in R0.
                ctx.R0 = ctx.R13 + 16u;
                Cycles += CPUTiming.JumpCycles(34284872u, true);
                ctx.R14 = 34388033u;
                PushActiveCall(34388032u);
                Funcs.FUN_020B2548(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388032u)) return;
            L3:;
                Cycles += CPUTiming.FetchCycles(34388032u, 3, true);
                // Only a result other than -1 is passed through FUN_0205D684, whose return then
                // replaces R4. For example, R4 = 3 calls FUN_0205D684 with 3, while R4 = -1 skips
                // straight to L5.
                ctx.R0 = ctx.R5 - 2u;
                uint __op1_46 = ctx.R4;
                uint __op2_47 = ctx.R0;
                uint __res_48 = __op1_46 - __op2_47;
                ctx.Z = __res_48 == 0;
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(34388046u, true); goto L5; }
                Cycles += CPUTiming.FetchCycles(34388032u, 3, true);
                uint __op1_49 = ctx.R4;
                uint __op2_50 = 0u;
                uint __res_51 = __op1_49 + __op2_50;
                ctx.N = (int)__res_51 < 0;
                ctx.Z = __res_51 == 0;
                ctx.C = __res_51 < __op1_49;
                ctx.V = (int)((__op1_49 ^ __res_51) & (__op2_50 ^ __res_51)) < 0;
                ctx.R0 = __res_51;
                Cycles += CPUTiming.JumpCycles(33937028u, true);
                ctx.R14 = 34388045u;
                PushActiveCall(34388044u);
                Funcs.FUN_0205D684(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388044u)) return;
            L4:;
                Cycles += CPUTiming.FetchCycles(34388032u, 1, true);
                ctx.R4 = ctx.R0;
            L5:;
                Cycles += CPUTiming.FetchCycles(34388032u, 4, true);
                // R0 = ~0 = -1 again. If R4 is not -1, the single-entry path at L13 runs;
                // otherwise the SP+28 buffer is prepared and the four-entry loop runs.
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint __op1_52 = ctx.R4;
                uint __op2_53 = ctx.R0;
                uint __res_54 = __op1_52 - __op2_53;
                ctx.Z = __res_54 == 0;
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(34388150u, true); goto L13; }
                Cycles += CPUTiming.FetchCycles(34388032u, 5, true);
                // R4 now holds SP+28, a buffer passed to FUN_020B2EB4 with R1 = 4, then to
                // FUN_020B266C after SP+16, then to FUN_020B2560. At L17 the same address reaches
                // FUN_020A5B2C in R3.
                ctx.R4 = ctx.R13 + 28u;
                uint __op1_55 = ctx.R4;
                uint __op2_56 = 0u;
                uint __res_57 = __op1_55 + __op2_56;
                ctx.C = __res_57 < __op1_55;
                ctx.V = (int)((__op1_55 ^ __res_57) & (__op2_56 ^ __res_57)) < 0;
                ctx.R0 = __res_57;
                uint __mov_58 = 4u;
                ctx.N = (int)__mov_58 < 0;
                ctx.Z = __mov_58 == 0;
                ctx.R1 = __mov_58;
                Cycles += CPUTiming.JumpCycles(34287284u, true);
                ctx.R14 = 34388065u;
                PushActiveCall(34388064u);
                Funcs.FUN_020B2EB4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388064u)) return;
            L6:;
                Cycles += CPUTiming.FetchCycles(34388064u, 4, true);
                ctx.R0 = ctx.R13 + 16u;
                uint __op1_59 = ctx.R4;
                uint __op2_60 = 0u;
                uint __res_61 = __op1_59 + __op2_60;
                ctx.N = (int)__res_61 < 0;
                ctx.Z = __res_61 == 0;
                ctx.C = __res_61 < __op1_59;
                ctx.V = (int)((__op1_59 ^ __res_61) & (__op2_60 ^ __res_61)) < 0;
                ctx.R1 = __res_61;
                Cycles += CPUTiming.JumpCycles(34285164u, true);
                ctx.R14 = 34388073u;
                PushActiveCall(34388072u);
                Funcs.FUN_020B266C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388072u)) return;
            L7:;
                Cycles += CPUTiming.FetchCycles(34388064u, 3, true);
                uint __op1_62 = ctx.R4;
                uint __op2_63 = 0u;
                uint __res_64 = __op1_62 + __op2_63;
                ctx.N = (int)__res_64 < 0;
                ctx.Z = __res_64 == 0;
                ctx.C = __res_64 < __op1_62;
                ctx.V = (int)((__op1_62 ^ __res_64) & (__op2_63 ^ __res_64)) < 0;
                ctx.R0 = __res_64;
                Cycles += CPUTiming.JumpCycles(34284896u, true);
                ctx.R14 = 34388079u;
                PushActiveCall(34388078u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388078u)) return;
            L8:;
                Cycles += CPUTiming.FetchCycles(34388064u, 1, true);
                // R5 is the loop index; it starts at 0 and the loop runs while it is below 4.
                ctx.R5 = 0u;
            L9:;
                Cycles += CPUTiming.FetchCycles(34388064u, 7, true);
                // The loop head is a block boundary, so pending events can run once per iteration.
                NoteBlock(ctx, 34388080u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34388080u);
                Cycles += CPUTiming.ReadWordCycles(34388236u);
                // R4 = 35256308 + index keeps the byte's address for the re-read after the call.
                // R2 starts at 0, the value FUN_020B2888 receives for a skipped entry.
                ctx.R0 = 35256308u;
                ctx.R2 = 0u;
                ctx.R4 = ctx.R0 + ctx.R5;
                // The byte is sign-extended, so 0xFF becomes -1 and matches R1 = R2 - 1 = -1. A -1
                // entry goes straight to L11 with R2 = 0.
                ctx.R0 = (uint)(sbyte)Read8(ctx.R0 + ctx.R5);
                ctx.R1 = ctx.R2 - 1u;
                uint __op1_65 = ctx.R0;
                uint __op2_66 = ctx.R1;
                uint __res_67 = __op1_65 - __op2_66;
                ctx.Z = __res_67 == 0;
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(34388134u, true); goto L11; }
                Cycles += CPUTiming.FetchCycles(34388064u, 1, true)
                       + CPUTiming.FetchCycles(34388096u, 6, true);
                // Each entry indexes 112-byte records starting at 35261388, and the halfword at
                // offset 24 of the record goes to R6. For example, entry 2 gives 224, so R6 is
                // read at 35261388 + 224 + 24 = 35261636. A zero halfword also skips to L11 with
                // R2 = 0.
                ctx.R1 = 112u;
                uint __smul_68 = ctx.R0 * ctx.R1;
                ctx.R1 = __smul_68;
                Cycles += CPUTiming.ReadWordCycles(34388240u);
                ctx.R0 = 35261388u;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R6 = Halfword(ctx.R0 + 24u);
                uint __op1_69 = ctx.R6;
                ctx.Z = __op1_69 == 0;
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(34388134u, true); goto L11; }
                Cycles += CPUTiming.FetchCycles(34388096u, 4, true);
                // FUN_020869BC receives the index in R0 and the saved second FUN_02032D04 result
                // in R1.
                ctx.R0 = ctx.R5;
                uint __op1_70 = ctx.R7;
                uint __op2_71 = 0u;
                uint __res_72 = __op1_70 + __op2_71;
                ctx.N = (int)__res_72 < 0;
                ctx.Z = __res_72 == 0;
                ctx.C = __res_72 < __op1_70;
                ctx.V = (int)((__op1_70 ^ __res_72) & (__op2_71 ^ __res_72)) < 0;
                ctx.R1 = __res_72;
                Cycles += CPUTiming.JumpCycles(34105788u, true);
                ctx.R14 = 34388117u;
                PushActiveCall(34388116u);
                Funcs.FUN_020869BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388116u)) return;
            L10:;
                Cycles += CPUTiming.FetchCycles(34388096u, 6, true)
                       + CPUTiming.FetchCycles(34388128u, 3, true);
                // After the call, the entry byte is read again through R4 and the record halfword
                // is reloaded. R2 = R6 minus the reloaded halfword, so R6 = 10 and a reload of 7
                // give R2 = 3, and an unchanged halfword gives 0.
                ctx.R0 = 0u;
                ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R0);
                ctx.R0 = 112u;
                ctx.R2 = ctx.R1;
                uint __smul_73 = ctx.R0 * ctx.R2;
                ctx.R2 = __smul_73;
                Cycles += CPUTiming.ReadWordCycles(34388240u);
                ctx.R0 = 35261388u;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R0 = Halfword(ctx.R0 + 24u);
                ctx.R2 = ctx.R6 - ctx.R0;
            L11:;
                Cycles += CPUTiming.FetchCycles(34388128u, 4, true);
                // FUN_020B2888 gets the SP+16 buffer, the index in R1 and the value in R2, which
                // is 0 for skipped entries.
                ctx.R0 = ctx.R13 + 16u;
                uint __op1_74 = ctx.R5;
                uint __op2_75 = 0u;
                uint __res_76 = __op1_74 + __op2_75;
                ctx.N = (int)__res_76 < 0;
                ctx.Z = __res_76 == 0;
                ctx.C = __res_76 < __op1_74;
                ctx.V = (int)((__op1_74 ^ __res_76) & (__op2_75 ^ __res_76)) < 0;
                ctx.R1 = __res_76;
                Cycles += CPUTiming.JumpCycles(34285704u, true);
                ctx.R14 = 34388143u;
                PushActiveCall(34388142u);
                Funcs.FUN_020B2888(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388142u)) return;
            L12:;
                Cycles += CPUTiming.FetchCycles(34388128u, 3, true);
                // The index is incremented and the loop repeats while it is below 4 by signed
                // compare (N != V). With R5 = 4 the result is 0, N and V are both false, and
                // control goes to L17, bypassing the single-entry path.
                ctx.R5 = ctx.R5 + 1u;
                uint __op1_77 = ctx.R5;
                uint __op2_78 = 4u;
                uint __res_79 = __op1_77 - __op2_78;
                ctx.N = (int)__res_79 < 0;
                ctx.Z = __res_79 == 0;
                ctx.C = __op1_77 >= __op2_78;
                ctx.V = (int)((__op1_77 ^ __op2_78) & (__op1_77 ^ __res_79)) < 0;
                if ((ctx.N) != (ctx.V)) { Cycles += CPUTiming.JumpCycles(34388080u, true); goto L9; }
                Cycles += CPUTiming.FetchCycles(34388128u, 1, true);
                Cycles += CPUTiming.JumpCycles(34388214u, true);
                goto L17;
            L13:;
                // Single-entry path: R4, known not to be -1, indexes the same byte table, and R5
                // keeps base + R4 for the re-read after the call.
                Cycles += CPUTiming.FetchCycles(34388128u, 5, true)
                       + CPUTiming.FetchCycles(34388160u, 2, true);
                Cycles += CPUTiming.ReadWordCycles(34388236u);
                ctx.R0 = 35256308u;
                ctx.R2 = (uint)(sbyte)Read8(ctx.R0 + ctx.R4);
                ctx.R5 = ctx.R0 + ctx.R4;
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint __op1_80 = ctx.R2;
                uint __op2_81 = ctx.R0;
                uint __res_82 = __op1_80 - __op2_81;
                ctx.Z = __res_82 == 0;
                ctx.C = __op1_80 >= __op2_81;
                ctx.V = (int)((__op1_80 ^ __op2_81) & (__op1_80 ^ __res_82)) < 0;
                // A -1 byte or, below, a zero halfword sends R1 = 0 to FUN_020B26C4 through L15.
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(34388206u, true); goto L15; }
                Cycles += CPUTiming.FetchCycles(34388160u, 7, true);
                ctx.R0 = 112u;
                ctx.R1 = ctx.R2;
                uint __smul_83 = ctx.R0 * ctx.R1;
                ctx.R1 = __smul_83;
                Cycles += CPUTiming.ReadWordCycles(34388244u);
                // 35261412 equals 35261388 + 24, so this reads the same offset-24 halfword of the
                // 112-byte record as the loop does. For example, byte 1 reads at 35261412 + 112 =
                // 35261524.
                ctx.R0 = 35261412u;
                ctx.R6 = Halfword(ctx.R0 + ctx.R1);
                uint __op1_84 = ctx.R6;
                uint __op2_85 = 0u;
                uint __res_86 = __op1_84 - __op2_85;
                ctx.Z = __res_86 == 0;
                ctx.C = __op1_84 >= __op2_85;
                ctx.V = (int)((__op1_84 ^ __op2_85) & (__op1_84 ^ __res_86)) < 0;
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(34388206u, true); goto L15; }
                Cycles += CPUTiming.FetchCycles(34388160u, 4, true);
                // As in the loop, FUN_020869BC gets the entry index in R0 and the saved R7 in R1.
                ctx.R0 = ctx.R4;
                uint __op1_87 = ctx.R7;
                uint __op2_88 = 0u;
                uint __res_89 = __op1_87 + __op2_88;
                ctx.N = (int)__res_89 < 0;
                ctx.Z = __res_89 == 0;
                ctx.C = __res_89 < __op1_87;
                ctx.V = (int)((__op1_87 ^ __res_89) & (__op2_88 ^ __res_89)) < 0;
                ctx.R1 = __res_89;
                Cycles += CPUTiming.JumpCycles(34105788u, true);
                ctx.R14 = 34388187u;
                PushActiveCall(34388186u);
                Funcs.FUN_020869BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388186u)) return;
            L14:;
                Cycles += CPUTiming.FetchCycles(34388160u, 3, true)
                       + CPUTiming.FetchCycles(34388192u, 7, true);
                // Recomputes the halfword from the re-read byte and passes R6 minus it in R1, with
                // SP+16 in R0, to FUN_020B26C4. The subtraction also sets all four flags.
                ctx.R1 = 0u;
                ctx.R2 = (uint)(sbyte)Read8(ctx.R5 + ctx.R1);
                ctx.R1 = 112u;
                ctx.R0 = ctx.R13 + 16u;
                ctx.R3 = ctx.R2;
                uint __smul_90 = ctx.R1 * ctx.R3;
                ctx.R3 = __smul_90;
                Cycles += CPUTiming.ReadWordCycles(34388244u);
                ctx.R1 = 35261412u;
                ctx.R1 = Halfword(ctx.R1 + ctx.R3);
                uint __op1_91 = ctx.R6;
                uint __op2_92 = ctx.R1;
                uint __res_93 = __op1_91 - __op2_92;
                ctx.N = (int)__res_93 < 0;
                ctx.Z = __res_93 == 0;
                ctx.C = __op1_91 >= __op2_92;
                ctx.V = (int)((__op1_91 ^ __op2_92) & (__op1_91 ^ __res_93)) < 0;
                ctx.R1 = __res_93;
                Cycles += CPUTiming.JumpCycles(34388210u, true);
                goto L16;
            L15:;
                Cycles += CPUTiming.FetchCycles(34388192u, 2, true);
                // Skipped case: FUN_020B26C4 receives SP+16 and R1 = 0.
                ctx.R0 = ctx.R13 + 16u;
                uint __mov_94 = 0u;
                ctx.N = (int)__mov_94 < 0;
                ctx.Z = __mov_94 == 0;
                ctx.R1 = __mov_94;
            L16:;
                Cycles += CPUTiming.FetchCycles(34388192u, 2, true);
                Cycles += CPUTiming.JumpCycles(34285252u, true);
                ctx.R14 = 34388215u;
                PushActiveCall(34388214u);
                Funcs.FUN_020B26C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388214u)) return;
            L17:;
                Cycles += 1
                       + CPUTiming.FetchCycles(34388192u, 5, true);
                // R0 comes from SP+4, which holds the incoming argument. A two-word read fills R1
                // and R2 from SP+20 and SP+24 and leaves R3 advanced to SP+28, so FUN_020A5B2C
                // also receives the second buffer.
                ctx.R3 = ctx.R13 + 20u;
                ctx.R0 = Word(ctx.R13 + 4u);
                uint __r13_95 = ctx.R3;
                uint __r13_96 = __r13_95;
                ctx.R1 = Read32(__r13_96);
                ctx.R2 = Read32(__r13_96 + 4u);
                Cycles -= CPUTiming.SequentialSaving(__r13_96, 2, false);
                ctx.R3 = __r13_95 + 8u;
                Cycles += CPUTiming.JumpCycles(34233132u, true);
                ctx.R14 = 34388225u;
                PushActiveCall(34388224u);
                Funcs.FUN_020A5B2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388224u)) return;
            L18:;
                Cycles += CPUTiming.FetchCycles(34388224u, 3, true);
                // Passes SP+16 to FUN_020B2560, the routine the -1 path already called on SP+28.
                ctx.R0 = ctx.R13 + 16u;
                Cycles += CPUTiming.JumpCycles(34284896u, true);
                ctx.R14 = 34388231u;
                PushActiveCall(34388230u);
                Funcs.FUN_020B2560(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34388230u)) return;
            L19:;
                Cycles += 1
                       + CPUTiming.FetchCycles(34388224u, 3, true);
                // The return value is 1 in R0, with N and Z set from it, both false.
                uint __mov_97 = 1u;
                ctx.N = (int)__mov_97 < 0;
                ctx.Z = __mov_97 == 0;
                ctx.R0 = __mov_97;
                // Drops the 40-byte frame, then restores R3–R7 from the six words pushed at entry.
                // The sixth word is the return address, which is kept aside rather than written to
                // R14.
                ctx.R13 = ctx.R13 + 40u;
                uint __r13_98 = ctx.R13;
                uint __r13_99 = __r13_98;
                ctx.R3 = Read32(__r13_99);
                ctx.R4 = Read32(__r13_99 + 4u);
                ctx.R5 = Read32(__r13_99 + 8u);
                ctx.R6 = Read32(__r13_99 + 12u);
                ctx.R7 = Read32(__r13_99 + 16u);
                uint __r14_100 = Read32(__r13_99 + 20u);
                Cycles -= CPUTiming.SequentialSaving(__r13_99, 6, false);
                ctx.R13 = __r13_98 + 24u;
                Cycles += CPUTiming.JumpCycles(__r14_100, (__r14_100 & 1u) != 0);
                // A popped address that differs from the caller's is dispatched here. Targets
                // inside this routine jump to their label, any other address from 34387986 to
                // 34388247 raises JumpError, and all else goes through IndirectJump followed by
                // TailJump.
                if (((__r14_100 & 4294967294u) != __blxIgnoreBit))
                {
                    uint __blxLink;
                    switch ((__r14_100 & 4294967294u))
                    {
                        case 34388046: goto L5;
                        case 34388080: goto L9;
                        case 34388134: goto L11;
                        case 34388150: goto L13;
                        case 34388206: goto L15;
                        case 34388210: goto L16;
                        case 34388214: goto L17;
                        default:
                            if ((__r14_100 & 4294967294u) - 34387986u < 262u) throw JumpError("FUN_020CB810", 34388234u, __r14_100);
                            __blxLink = ctx.R14;
                            IndirectJump(ctx, __r14_100);
                            TailJump(ctx, __blxLink, __blxIgnoreBit);
                            break;
                    }
                }
                // 4294967263 clears bit 5 of CPSR, the Thumb bit. It is then refilled from bit 0 of
                // the return address.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((__r14_100 & 1u) << 5), 255);
            }
        }
    }
}
