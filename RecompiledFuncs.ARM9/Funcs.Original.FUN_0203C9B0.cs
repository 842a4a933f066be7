/*
 * Runs one ARM9 Thumb routine against the emulated registers in ctx, adding to Scheduler.Cycles
 * for each block, branch, literal load and memory burst as it goes. It saves R4–R7 and the return
 * address, opens an 84-byte stack frame, and calls FUN_020A532C and then FUN_02032D04, whose
 * result in R7 picks an 8-byte row of the table at 0x020E3070. That row's first word is a start
 * index and its second word a count, both into the 8-byte records at 0x020E3110. A count above 1
 * fills a zero-terminated word list at SP+32 and loops on FUN_0205CA40, whose non-negative result
 * is added to the start index; a smaller count uses the start record directly. The chosen record
 * pointer in R4 is then tested against FUN_02075834 and the halfword at record+4, and every path
 * ends in one epilogue that returns [SP+8] in R0.
 */
using System;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        // 0x0203C9B0
        public static void FUN_0203C9B0(RecompContext ctx) {
            NoteEntry(0x0203C9B0);
            // Keeps the caller's return address with the Thumb bit cleared, so the epilogue can
            // tell a plain return from a jump elsewhere. For example, R14 = 0x02001235 gives @as =
            // 0x02001234.
            uint @as = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume test names one call site of this
            // routine. The first site that matches sends control to the label just after that
            // call, so execution continues there without rerunning the prologue or any earlier
            // step. The listed sites are exactly the return points of the calls below.
            if (HasPendingResume) {
                if (TakePendingResume(0x0203C9BA)) goto call_1;
                if (TakePendingResume(0x0203C9CA)) goto call_2;
                if (TakePendingResume(0x0203C9D0)) goto call_3;
                if (TakePendingResume(0x0203C9DC)) goto call_4;
                if (TakePendingResume(0x0203C9EC)) goto call_5;
                if (TakePendingResume(0x0203C9F8)) goto call_6;
                if (TakePendingResume(0x0203C9FC)) goto call_7;
                if (TakePendingResume(0x0203CA02)) goto call_8;
                if (TakePendingResume(0x0203CA06)) goto call_9;
                if (TakePendingResume(0x0203CA0E)) goto call_10;
                if (TakePendingResume(0x0203CA1C)) goto call_11;
                if (TakePendingResume(0x0203CA22)) goto call_12;
                if (TakePendingResume(0x0203CA34)) goto call_13;
                if (TakePendingResume(0x0203CA44)) goto call_14;
                if (TakePendingResume(0x0203CA4A)) goto call_15;
                if (TakePendingResume(0x0203CA54)) goto call_16;
                if (TakePendingResume(0x0203CA5E)) goto call_17;
                if (TakePendingResume(0x0203CA72)) goto call_18;
                if (TakePendingResume(0x0203CA7A)) goto call_19;
                if (TakePendingResume(0x0203CA7C)) goto call_20;
                if (TakePendingResume(0x0203CA7E)) goto call_21;
                if (TakePendingResume(0x0203CA8A)) goto call_22;
                if (TakePendingResume(0x0203CA98)) goto call_23;
                if (TakePendingResume(0x0203CAA2)) goto call_24;
                if (TakePendingResume(0x0203CAAC)) goto call_25;
                if (TakePendingResume(0x0203CAB6)) goto call_26;
                if (TakePendingResume(0x0203CABC)) goto call_27;
                if (TakePendingResume(0x0203CAC2)) goto call_28;
                if (TakePendingResume(0x0203CAC8)) goto call_29;
                if (TakePendingResume(0x0203CACE)) goto call_30;
                if (TakePendingResume(0x0203CAD8)) goto call_31;
                if (TakePendingResume(0x0203CADE)) goto call_32;
                if (TakePendingResume(0x0203CAE0)) goto call_33;
                if (TakePendingResume(0x0203CAF6)) goto call_34;
                if (TakePendingResume(0x0203CAFA)) goto call_35;
                if (TakePendingResume(0x0203CB06)) goto call_36;
                if (TakePendingResume(0x0203CB0C)) goto call_37;
                if (TakePendingResume(0x0203CB14)) goto call_38;
                if (TakePendingResume(0x0203CB1A)) goto call_39;
                if (TakePendingResume(0x0203CB1E)) goto call_40;
                if (TakePendingResume(0x0203CB2A)) goto call_41;
                if (TakePendingResume(0x0203CB2E)) goto call_42;
                if (TakePendingResume(0x0203CB34)) goto call_43;
                if (TakePendingResume(0x0203CB40)) goto call_44;
                if (TakePendingResume(0x0203CB4C)) goto call_45;
                if (TakePendingResume(0x0203CB52)) goto call_46;
                if (TakePendingResume(0x0203CB56)) goto call_47;
                if (TakePendingResume(0x0203CB5C)) goto call_48;
                if (TakePendingResume(0x0203CB6E)) goto call_49;
                if (TakePendingResume(0x0203CB74)) goto call_50;
                if (TakePendingResume(0x0203CB8E)) goto call_51;
                if (TakePendingResume(0x0203CB90)) goto call_52;
                if (TakePendingResume(0x0203CB96)) goto call_53;
                if (TakePendingResume(0x0203CB9C)) goto call_54;
                if (TakePendingResume(0x0203CBA2)) goto call_55;
                if (TakePendingResume(0x0203CBA4)) goto call_56;
                if (TakePendingResume(0x0203CBA8)) goto call_57;
                if (TakePendingResume(0x0203CBB2)) goto call_58;
                if (TakePendingResume(0x0203CBB8)) goto call_59;
                if (TakePendingResume(0x0203CBC0)) goto call_60;
                if (TakePendingResume(0x0203CBCE)) goto call_61;
                if (TakePendingResume(0x0203CBD4)) goto call_62;
                if (TakePendingResume(0x0203CBDA)) goto call_63;
                if (TakePendingResume(0x0203CBE2)) goto call_64;
                if (TakePendingResume(0x0203CBEE)) goto call_65;
                if (TakePendingResume(0x0203CBF6)) goto call_66;
                if (TakePendingResume(0x0203CC04)) goto call_67;
                if (TakePendingResume(0x0203CC0E)) goto call_68;
                if (TakePendingResume(0x0203CC18)) goto call_69;
                if (TakePendingResume(0x0203CC22)) goto call_70;
                if (TakePendingResume(0x0203CC2C)) goto call_71;
                if (TakePendingResume(0x0203CC32)) goto call_72;
                if (TakePendingResume(0x0203CC34)) goto call_73;
                if (TakePendingResume(0x0203CC3A)) goto call_74;
                if (TakePendingResume(0x0203CC40)) goto call_75;
                if (TakePendingResume(0x0203CC46)) goto call_76;
                if (TakePendingResume(0x0203CC4C)) goto call_77;
                if (TakePendingResume(0x0203CC54)) goto call_78;
            }
            // FetchCycles is always given a 32-byte-aligned address (0x...A0, 0x...C0, 0x...E0 and
            // so on) and an instruction count. A block that crosses such a boundary is charged in
            // two parts, as at call_1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9A0, 5, true);
            NoteBlock(ctx, 0x0203C9B0);
            // The event deadline is checked only at block heads that a branch can reach again:
            // entry, 0x0203CA02, 0x0203CA22 and 0x0203CA44. A loop that keeps coming back to one
            // of these still lets due scheduler events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203C9B0);
            // This is push {r4-r7, lr}: five words at SP-20 upward, lowest register at the lowest
            // address. The epilogue pops them back in the same order.
            uint r13_1 = ctx.R13;
            uint r13_2 = r13_1 - 20;
            Memory.Write32(r13_2 + 0, ctx.R4);
            Memory.Write32(r13_2 + 4, ctx.R5);
            Memory.Write32(r13_2 + 8, ctx.R6);
            Memory.Write32(r13_2 + 12, ctx.R7);
            Memory.Write32(r13_2 + 16, ctx.R14);
            // The five stores are one sequential burst, so the saving for sequential accesses is
            // taken back off the cycles charged so far.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 5, true);
            ctx.R13 = r13_1 - 0x14;
            // Reserves 0x54 (84) bytes of locals. Offset 0 holds the fifth argument for
            // FUN_0203C5FC. Offset 4 holds the chosen offset and offset 8 the return value. Offset
            // 12 holds the start index, 16–28 two copies of the {result, argument} pair, 32 upward
            // the word list, and 60 and 72 two work areas passed to FUN_020B2E8C.
            ctx.R13 = ctx.R13 - 0x54;
            // This is "adds r5, r0, #0", a move that also sets flags. Adding zero can never carry
            // or overflow, so C and V always end up false and only N and Z follow the value. For
            // example, R0 = 0x80000000 gives N=1, Z=0, C=0, V=0. R5 keeps the incoming argument
            // until call_16 overwrites it.
            uint ctx_R0_1 = ctx.R0;
            uint add = 0u;
            uint ctx_R0_2 = ctx_R0_1 + add;
            ctx.N = (int)ctx_R0_2 < 0; ctx.Z = ctx_R0_2 == 0; ctx.C = ctx_R0_2 < ctx_R0_1; ctx.V = (int)((ctx_R0_1 ^ ctx_R0_2) & (add ^ ctx_R0_2)) < 0;
            ctx.R5 = ctx_R0_2;
            // Each call follows the same order. Branch cycles are charged first, then R14 gets the
            // return site with bit 0 set for Thumb, and the site is pushed as the active call for
            // the length of the callee.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0203C9BB;
            PushActiveCall(0x0203C9BA);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
        // If an unwind is in progress and TryResumeAt does not claim this site, the routine
        // returns at once. That return skips the epilogue, so R13 is left lowered and the saved
        // registers stay on the emulated stack. The same check follows every call below.
        if (IsUnwinding && !TryResumeAt(0x0203C9BA)) return;
        call_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9A0, 3, true) + CPUTiming.FetchCycles(0x0203C9C0, 5, true);
            // FUN_020A532C's result and the original argument are stored twice, as the pairs at
            // SP+16/20 and SP+24/28. SP+20 is later reloaded as the argument for FUN_020A5B2C and
            // FUN_020A4490.
            Memory.Write32((ctx.R13 + 24), ctx.R0);
            Memory.Write32((ctx.R13 + 16), ctx.R0);
            uint mov = 1u;
            ctx.N = (int)mov < 0; ctx.Z = mov == 0;
            ctx.R0 = mov;
            Memory.Write32((ctx.R13 + 28), ctx.R5);
            // R4 points at the first pair. It is passed in R0 to FUN_02032D04 two calls later.
            ctx.R4 = ctx.R13 + 16;
            Memory.Write32((ctx.R13 + 20), ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0203C9CB;
            PushActiveCall(0x0203C9CA);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9CA)) return;
        call_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9C0, 3, true);
            uint mov_1 = 1u;
            ctx.N = (int)mov_1 < 0; ctx.Z = mov_1 == 0;
            ctx.R0 = mov_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203C9D1;
            PushActiveCall(0x0203C9D0);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9D0)) return;
        call_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9C0, 6, true);
            // The slot at SP+4 starts at 0. It is written to the halfword at 0x020FCDEC+2 before
            // the first loop pass and is reloaded later as the chosen offset.
            ctx.R1 = 0;
            Memory.Write32((ctx.R13 + 4), ctx.R1);
            // Only C and V are updated by this flag-setting move, because the "movs r1, #0" that
            // follows immediately sets N and Z again.
            uint ctx_R4_1 = ctx.R4;
            uint add_1 = 0u;
            uint ctx_R0_6 = ctx_R4_1 + add_1;
            ctx.C = ctx_R0_6 < ctx_R4_1; ctx.V = (int)((ctx_R4_1 ^ ctx_R0_6) & (add_1 ^ ctx_R0_6)) < 0;
            ctx.R0 = ctx_R0_6;
            uint r1 = 0u;
            ctx.N = (int)r1 < 0; ctx.Z = r1 == 0;
            ctx.R1 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x0203C9DD;
            PushActiveCall(0x0203C9DC);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9DC)) return;
        call_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9C0, 2, true) + CPUTiming.FetchCycles(0x0203C9E0, 6, true);
            // R7 keeps FUN_02032D04's result for the rest of the routine. The result is scaled by
            // 8 to index the table at 0x020E3070, and the row address goes to R6. For example, R7
            // = 3 gives R0 = 24 and R6 = 0x020E3088.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC5C);
            ctx.R1 = 0x020E3070;
            ctx.R0 = ctx.R7 << 3;
            uint ctx_R1_1 = ctx.R1;
            uint ctx_R0_8 = ctx.R0;
            uint ctx_R0_12 = ctx_R1_1 + ctx_R0_8;
            ctx.C = ctx_R0_12 < ctx_R1_1; ctx.V = (int)((ctx_R1_1 ^ ctx_R0_12) & (ctx_R0_8 ^ ctx_R0_12)) < 0;
            ctx.R6 = ctx_R0_12;
            ctx.R0 = 1;
            uint mov_3 = 0u;
            ctx.N = (int)mov_3 < 0; ctx.Z = mov_3 == 0;
            // R4 = 0 means no record is chosen yet. call_48 tests R4 against zero to choose
            // between the commit path and the call_73 path.
            ctx.R4 = mov_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203C9ED;
            PushActiveCall(0x0203C9EC);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9EC)) return;
        call_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9E0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC60);
            ctx.R1 = 0x020FCDEC;
            // On the first pass SP+4 still holds the 0 stored before FUN_02032D04. That value is
            // copied into the halfword at 0x020FCDEC+2.
            ctx.R0 = Word(ctx.R13 + 4);
            Memory.Write16((ctx.R1 + 2), (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC64);
            // This word is a literal passed unchanged in R0 to FUN_0203C160. It is kept exactly as
            // loaded from the literal at 0x0203CC64.
            ctx.R0 = 0xC3555413;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0203C9F9;
            PushActiveCall(0x0203C9F8);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9F8)) return;
        call_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0203C9FD;
            PushActiveCall(0x0203C9FC);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203C9FC)) return;
        call_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C9E0, 2, true);
            // Compares FUN_0203C2F8's result with 1. Only an equal result continues into call_8.
            // Any other result branches to call_48 with R4 still 0, which leads to the call_73
            // sequence and the return.
            uint ctx_R0_15 = ctx.R0;
            uint sub = 1u;
            uint ctx_R0_16 = ctx_R0_15 - sub;
            ctx.N = (int)ctx_R0_16 < 0; ctx.Z = ctx_R0_16 == 0; ctx.C = ctx_R0_15 >= sub; ctx.V = (int)((ctx_R0_15 ^ sub) & (ctx_R0_15 ^ ctx_R0_16)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA02, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB5C, true);
                goto call_48;
            }
        // call_8 is the top of the outer retry loop, reached from above and from call_51. call_51
        // jumps back here when the test at call_50 fails and the row's count is above 1.
        call_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 2, true);
            NoteBlock(ctx, 0x0203CA02);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203CA02);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0B8, true);
            ctx.R14 = 0x0203CA07;
            PushActiveCall(0x0203CA06);
            Funcs.FUN_0203C0B8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA06)) return;
        call_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 4, true);
            // FUN_0203C0B8's result is moved into R1 and paired with R0 = 11 for FUN_02025A68.
            // call_35 and call_44 pass the same callee's result, times a halfword, with R0 = 12
            // instead.
            uint ctx_R0_20 = ctx.R0;
            uint add_4 = 0u;
            uint ctx_R0_21 = ctx_R0_20 + add_4;
            ctx.C = ctx_R0_21 < ctx_R0_20; ctx.V = (int)((ctx_R0_20 ^ ctx_R0_21) & (add_4 ^ ctx_R0_21)) < 0;
            ctx.R1 = ctx_R0_21;
            uint mov_5 = 11u;
            ctx.N = (int)mov_5 < 0; ctx.Z = mov_5 == 0;
            ctx.R0 = mov_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x0203CA0F;
            PushActiveCall(0x0203CA0E);
            Funcs.FUN_02025A68(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA0E)) return;
        call_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC68);
            // Clears the byte at 0x021324D0 on every pass through here. call_64 is the only place
            // that sets it to 1 again.
            ctx.R0 = 0x021324D0;
            ctx.R5 = 0u;
            // R5 = 0 becomes the list index, and R3 gets the count from the second word of the
            // table row.
            ctx.R3 = Word(ctx.R6 + 4);
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            uint ctx_R3_1 = ctx.R3;
            uint sub_2 = 1u;
            uint ctx_R0_44 = ctx_R3_1 - sub_2;
            ctx.N = (int)ctx_R0_44 < 0; ctx.Z = ctx_R0_44 == 0; ctx.V = (int)((ctx_R3_1 ^ sub_2) & (ctx_R3_1 ^ ctx_R0_44)) < 0;
            // This is a signed "count > 1" test built from count-1: it branches when Z is clear
            // and N equals V. Count 3 gives 2 and goes to call_11. Count 1 gives Z set, and count
            // 0 gives -1 with N set and V clear. Both of those go to call_43. Because the test is
            // signed, a count with bit 31 set also takes call_43.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA1C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB34, true);
                goto call_43;
            }
        call_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA00, 2, true) + CPUTiming.FetchCycles(0x0203CA20, 1, true);
            // R12 holds the row's start index for the whole list-building loop. Control enters the
            // loop at its test, so a loop body never runs before the first comparison.
            ctx.R0 = Word(ctx.R6);
            ctx.R12 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA34, true);
            goto call_13;
        call_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA20, 9, true);
            NoteBlock(ctx, 0x0203CA22);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203CA22);
            // One loop pass copies the first word of record start+R5 from 0x020E3110 into list
            // slot R5 at SP+32. For example, with start 5 and R5 = 1, the code reads 0x020E3110 +
            // 48 and stores it at SP+36. R5 then advances.
            ctx.R0 = ctx.R12;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R1 = ctx.R0 << 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC6C);
            ctx.R0 = 0x020E3110;
            ctx.R2 = Word((ctx.R0 + ctx.R1));
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R13 + 32;
            Memory.Write32((ctx.R0 + ctx.R1), ctx.R2);
            ctx.R5 = ctx.R5 + 1;
        call_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA20, 2, true);
            // This is a signed "R5 < count" test (N differs from V). With count 3 the body runs
            // for R5 = 0, 1 and 2.
            uint ctx_R5_2 = ctx.R5;
            uint ctx_R3_3 = ctx.R3;
            uint sub_5 = ctx_R5_2 - ctx_R3_3;
            ctx.N = (int)sub_5 < 0; ctx.V = (int)((ctx_R5_2 ^ ctx_R3_3) & (ctx_R5_2 ^ sub_5)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA22, true);
                goto call_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA20, 4, true) + CPUTiming.FetchCycles(0x0203CA40, 2, true);
            // After the loop a zero word is placed just past the last entry, at SP+32 + count*4.
            // That zero is the terminator of the list passed to FUN_0205CA40. The lsl also sets C
            // from bit 30 of the count.
            ctx.R2 = 0u;
            uint ctx_R3_7 = ctx.R3;
            uint lsl = ctx_R3_7 << 2;
            ctx.N = (int)lsl < 0; ctx.Z = lsl == 0; ctx.C = (ctx_R3_7 & 0x40000000) != 0;
            ctx.R1 = lsl;
            ctx.R0 = ctx.R13 + 32;
            Memory.Write32((ctx.R0 + ctx.R1), ctx.R2);
            // The start index is kept at SP+12 because R12 and R6's word are not reloaded in
            // call_33. call_33 adds the chosen offset to it.
            ctx.R0 = Word(ctx.R6);
            Memory.Write32((ctx.R13 + 12), ctx.R0);
        // call_14 is the head of the inner loop. It is entered after the list is built and again
        // from call_42 when FUN_0203C2F8 returns anything but 2.
        call_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA40, 3, true);
            NoteBlock(ctx, 0x0203CA44);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203CA44);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC70);
            ctx.R0 = 0x2D5B353F;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CA4B;
            PushActiveCall(0x0203CA4A);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA4A)) return;
        call_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA40, 5, true);
            // FUN_0205CA40 gets the list at SP+32 with R1 = 1 and R2 = 0. Its result goes to R5
            // with flags set.
            ctx.R0 = ctx.R13 + 32;
            ctx.R1 = 1;
            uint mov_7 = 0u;
            ctx.N = (int)mov_7 < 0; ctx.Z = mov_7 == 0;
            ctx.R2 = mov_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA40, true);
            ctx.R14 = 0x0203CA55;
            PushActiveCall(0x0203CA54);
            Funcs.FUN_0205CA40(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA54)) return;
        call_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA40, 5, true);
            uint ctx_R0_28 = ctx.R0;
            uint add_7 = 0u;
            uint ctx_R0_29 = ctx_R0_28 + add_7;
            ctx.N = (int)ctx_R0_29 < 0; ctx.Z = ctx_R0_29 == 0; ctx.C = ctx_R0_29 < ctx_R0_28; ctx.V = (int)((ctx_R0_28 ^ ctx_R0_29) & (add_7 ^ ctx_R0_29)) < 0;
            ctx.R5 = ctx_R0_29;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC74);
            // The argument for FUN_0203C118 is the word at offset 36 of the block at 0x02121CF4,
            // read fresh on every pass.
            ctx.R0 = 0x02121CF4;
            ctx.R0 = Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            ctx.R14 = 0x0203CA5F;
            PushActiveCall(0x0203CA5E);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA5E)) return;
        call_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA40, 1, true) + CPUTiming.FetchCycles(0x0203CA60, 1, true);
            // This signed "R5 < 0" test sends a negative result from FUN_0205CA40 to call_48. R4
            // is still 0 there, from the assignment before the loop or from call_40, so the
            // call_73 sequence follows.
            uint ctx_R5_5 = ctx.R5;
            uint sub_9 = 0u;
            uint ctx_R0_33 = ctx_R5_5 - sub_9;
            ctx.N = (int)ctx_R0_33 < 0; ctx.V = (int)((ctx_R5_5 ^ sub_9) & (ctx_R5_5 ^ ctx_R0_33)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB5C, true);
                goto call_48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 2, true);
            // Two equality tests make the special case: R7 must be 15 and R5 must be 2. If either
            // fails, control goes to call_20, which sets R0 = 0 and leads on to call_33.
            uint ctx_R7_7 = ctx.R7;
            uint sub_10 = ctx_R7_7 - 15;
            ctx.Z = sub_10 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA7C, true);
                goto call_20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 2, true);
            uint ctx_R5_11 = ctx.R5;
            uint sub_12 = ctx_R5_11 - 2;
            ctx.Z = sub_12 == 0; ctx.C = ctx_R5_11 >= 2; ctx.V = (int)((ctx_R5_11 ^ 2) & (ctx_R5_11 ^ sub_12)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA7C, true);
                goto call_20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 4, true);
            // Only in that special case is FUN_020C9E64 called, with R0 = 0xC6 and R1 = 0.
            ctx.R0 = 0xC6;
            uint mov_15 = 0u;
            ctx.N = (int)mov_15 < 0; ctx.Z = mov_15 == 0;
            ctx.R1 = mov_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64, true);
            ctx.R14 = 0x0203CA73;
            PushActiveCall(0x0203CA72);
            Funcs.FUN_020C9E64(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA72)) return;
        call_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 2, true);
            // The result is inverted into a flag. A zero result sets R0 = 1 and goes straight to
            // call_21. A nonzero result falls through call_19 into call_20, which sets R0 = 0.
            uint ctx_R0_38 = ctx.R0;
            ctx.Z = ctx_R0_38 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA7A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA7E, true);
                goto call_21;
            }
        call_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA7C, true);
        call_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 1, true);
            ctx.R0 = 0;
        // call_21 is the point where both branches join. R0 = 0 continues the normal path at
        // call_33. R0 = 1, which is possible only when R7 = 15, R5 = 2 and FUN_020C9E64 returned
        // 0, builds the work area at SP+60 and returns.
        call_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA60, 1, true) + CPUTiming.FetchCycles(0x0203CA80, 1, true);
            uint ctx_R0_45 = ctx.R0;
            ctx.Z = ctx_R0_45 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CAE0, true);
                goto call_33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA80, 4, true);
            // The work area at SP+60 is set up by FUN_020B2E8C. It is then passed in R0 to each of
            // the four FUN_020B28D8 calls and finally to FUN_020B2560.
            ctx.R4 = ctx.R13 + 60;
            uint ctx_R4_21 = ctx.R4;
            uint add_14 = 0u;
            uint ctx_R4_23 = ctx_R4_21 + add_14;
            ctx.N = (int)ctx_R4_23 < 0; ctx.Z = ctx_R4_23 == 0; ctx.C = ctx_R4_23 < ctx_R4_21; ctx.V = (int)((ctx_R4_21 ^ ctx_R4_23) & (add_14 ^ ctx_R4_23)) < 0;
            ctx.R0 = ctx_R4_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8C, true);
            ctx.R14 = 0x0203CA8B;
            PushActiveCall(0x0203CA8A);
            Funcs.FUN_020B2E8C(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA8A)) return;
        call_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA80, 7, true);
            // This is one of only three stores to SP+8, and each of them writes 1. That word is
            // what the epilogue returns in R0.
            ctx.R2 = 1;
            Memory.Write32((ctx.R13 + 8), ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC78);
            // Each FUN_020B28D8 call pairs an address in R1 with a value in R2. On this path the
            // pairs are 0x020FDA12 with 1, 0x020FDA19 with R7, 0x020FDA20 with R5 and 0x020FDA27
            // with 1.
            ctx.R1 = 0x020FDA12;
            uint ctx_R4_36 = ctx.R4;
            uint add_15 = 0u;
            uint ctx_R0_60 = ctx_R4_36 + add_15;
            ctx.C = ctx_R0_60 < ctx_R4_36; ctx.V = (int)((ctx_R4_36 ^ ctx_R0_60) & (add_15 ^ ctx_R0_60)) < 0;
            ctx.R0 = ctx_R0_60;
            uint r1_5 = 1u;
            ctx.N = (int)r1_5 < 0; ctx.Z = r1_5 == 0;
            ctx.R2 = r1_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CA99;
            PushActiveCall(0x0203CA98);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CA98)) return;
        call_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CA80, 4, true) + CPUTiming.FetchCycles(0x0203CAA0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC7C);
            ctx.R1 = 0x020FDA19;
            ctx.R0 = ctx.R4;
            uint ctx_R7_20 = ctx.R7;
            uint add_18 = 0u;
            uint ctx_R2_7 = ctx_R7_20 + add_18;
            ctx.N = (int)ctx_R2_7 < 0; ctx.Z = ctx_R2_7 == 0; ctx.C = ctx_R2_7 < ctx_R7_20; ctx.V = (int)((ctx_R7_20 ^ ctx_R2_7) & (add_18 ^ ctx_R2_7)) < 0;
            ctx.R2 = ctx_R2_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CAA3;
            PushActiveCall(0x0203CAA2);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAA2)) return;
        call_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC80);
            ctx.R1 = 0x020FDA20;
            ctx.R0 = ctx.R4;
            uint ctx_R5_30 = ctx.R5;
            uint add_22 = 0u;
            uint ctx_R2_15 = ctx_R5_30 + add_22;
            ctx.N = (int)ctx_R2_15 < 0; ctx.Z = ctx_R2_15 == 0; ctx.C = ctx_R2_15 < ctx_R5_30; ctx.V = (int)((ctx_R5_30 ^ ctx_R2_15) & (add_22 ^ ctx_R2_15)) < 0;
            ctx.R2 = ctx_R2_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CAAD;
            PushActiveCall(0x0203CAAC);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAAC)) return;
        call_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC84);
            ctx.R1 = 0x020FDA27;
            uint ctx_R4_52 = ctx.R4;
            uint add_25 = 0u;
            uint ctx_R0_76 = ctx_R4_52 + add_25;
            ctx.C = ctx_R0_76 < ctx_R4_52; ctx.V = (int)((ctx_R4_52 ^ ctx_R0_76) & (add_25 ^ ctx_R0_76)) < 0;
            ctx.R0 = ctx_R0_76;
            uint r1_8 = 1u;
            ctx.N = (int)r1_8 < 0; ctx.Z = r1_8 == 0;
            ctx.R2 = r1_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CAB7;
            PushActiveCall(0x0203CAB6);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAB6)) return;
        call_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAA0, 3, true);
            uint mov_30 = 0u;
            ctx.N = (int)mov_30 < 0; ctx.Z = mov_30 == 0;
            ctx.R0 = mov_30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0203CABD;
            PushActiveCall(0x0203CABC);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CABC)) return;
        call_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAA0, 2, true) + CPUTiming.FetchCycles(0x0203CAC0, 1, true);
            uint mov_31 = 0u;
            ctx.N = (int)mov_31 < 0; ctx.Z = mov_31 == 0;
            ctx.R0 = mov_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CAC3;
            PushActiveCall(0x0203CAC2);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAC2)) return;
        call_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAC0, 3, true);
            uint mov_32 = 0u;
            ctx.N = (int)mov_32 < 0; ctx.Z = mov_32 == 0;
            ctx.R0 = mov_32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D530, true);
            ctx.R14 = 0x0203CAC9;
            PushActiveCall(0x0203CAC8);
            Funcs.FUN_0205D530(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAC8)) return;
        call_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAC0, 3, true);
            uint mov_33 = 0u;
            ctx.N = (int)mov_33 < 0; ctx.Z = mov_33 == 0;
            ctx.R0 = mov_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CACF;
            PushActiveCall(0x0203CACE);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CACE)) return;
        call_30:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CAC0, 5, true);
            // This is "ldmia r3!, {r1, r2}". It loads the words at SP+64 and SP+68, the second and
            // third words of the work area, into R1 and R2, and leaves R3 = SP+72. The leading 1
            // cycle is charged for the load. R0 is the routine's argument from SP+20.
            ctx.R3 = ctx.R13 + 64;
            ctx.R0 = Word((ctx.R13 + 20));
            uint ctx_R3_16 = ctx.R3;
            uint addr = ctx_R3_16;
            ctx.R1 = Memory.Read32(addr + 0);
            ctx.R2 = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R3 = ctx_R3_16 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x0203CAD9;
            PushActiveCall(0x0203CAD8);
            Funcs.FUN_020A5B2C(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAD8)) return;
        call_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAC0, 3, true);
            // FUN_020B2560 is called on the same work area that FUN_020B2E8C set up. Control then
            // jumps to the epilogue at call_78.
            uint ctx_R4_87 = ctx.R4;
            uint add_32 = 0u;
            uint ctx_R0_128 = ctx_R4_87 + add_32;
            ctx.N = (int)ctx_R0_128 < 0; ctx.Z = ctx_R0_128 == 0; ctx.C = ctx_R0_128 < ctx_R4_87; ctx.V = (int)((ctx_R4_87 ^ ctx_R0_128) & (add_32 ^ ctx_R0_128)) < 0;
            ctx.R0 = ctx_R0_128;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x0203CADF;
            PushActiveCall(0x0203CADE);
            Funcs.FUN_020B2560(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CADE)) return;
        call_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CC54, true);
            goto call_78;
        call_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAE0, 11, true);
            ctx.R0 = Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC6C);
            ctx.R1 = 0x020E3110;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R2 = ctx.R0 << 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC6C);
            ctx.R0 = 0x020E3110;
            ctx.R1 = Word(ctx.R1 + ctx.R2);
            uint ctx_R0_110 = ctx.R0;
            uint ctx_R2_110 = ctx.R2;
            uint ctx_R4_110 = ctx_R0_110 + ctx_R2_110;
            ctx.C = ctx_R4_110 < ctx_R0_110; ctx.V = (int)((ctx_R0_110 ^ ctx_R4_110) & (ctx_R2_110 ^ ctx_R4_110)) < 0;
            ctx.R4 = ctx_R4_110;
            uint mov_34 = 10u;
            ctx.N = (int)mov_34 < 0; ctx.Z = mov_34 == 0;
            ctx.R0 = mov_34;
            // The chosen offset is saved at SP+4. It is read back as R2 for FUN_0203C5FC, as the
            // zero test at call_64 and as the value passed with 0x020FDA20 at call_68.
            Memory.Write32((ctx.R13 + 4), ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x0203CAF7;
            PushActiveCall(0x0203CAF6);
            Funcs.FUN_02025A28(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAF6)) return;
        call_34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0B8, true);
            ctx.R14 = 0x0203CAFB;
            PushActiveCall(0x0203CAFA);
            Funcs.FUN_0203C0B8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CAFA)) return;
        call_35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CAE0, 3, true) + CPUTiming.FetchCycles(0x0203CB00, 3, true);
            // R1 is the halfword at record+4 times FUN_0203C0B8's result, passed with R0 = 12. For
            // example, halfword 2 and result 300 give 600. The multiply keeps only the low 32
            // bits.
            uint ctx_R0_151 = ctx.R0;
            uint add_36 = 0u;
            uint ctx_R0_152 = ctx_R0_151 + add_36;
            ctx.C = ctx_R0_152 < ctx_R0_151; ctx.V = (int)((ctx_R0_151 ^ ctx_R0_152) & (add_36 ^ ctx_R0_152)) < 0;
            ctx.R1 = ctx_R0_152;
            ctx.R2 = Halfword(ctx.R4 + 4);
            ctx.R0 = 12;
            uint ctx_R2_12 = ctx.R2;
            uint mul = ctx_R2_12 * ctx.R1;
            ctx.R1 = mul;
            ctx.N = (int)mul < 0; ctx.Z = mul == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x0203CB07;
            PushActiveCall(0x0203CB06);
            Funcs.FUN_02025A68(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB06)) return;
        call_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC88);
            ctx.R0 = 0xB33FA09C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CB0D;
            PushActiveCall(0x0203CB0C);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB0C)) return;
        call_37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB00, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC74);
            ctx.R0 = 0x02121CF4;
            ctx.R0 = Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            ctx.R14 = 0x0203CB15;
            PushActiveCall(0x0203CB14);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB14)) return;
        call_38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC8C);
            ctx.R0 = 0xC438900A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0203CB1B;
            PushActiveCall(0x0203CB1A);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB1A)) return;
        call_39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0203CB1F;
            PushActiveCall(0x0203CB1E);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB1E)) return;
        call_40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB00, 1, true) + CPUTiming.FetchCycles(0x0203CB20, 1, true);
            // A result of 1 from FUN_0203C2F8 goes to call_48 with R4 pointing at the record,
            // which is nonzero, so that path commits. Any other result clears R4 and runs a second
            // FUN_0203C160/FUN_0203C2F8 exchange.
            uint ctx_R0_123 = ctx.R0;
            uint sub_27 = 1u;
            uint ctx_R0_126 = ctx_R0_123 - sub_27;
            ctx.Z = ctx_R0_126 == 0; ctx.C = ctx_R0_123 >= sub_27; ctx.V = (int)((ctx_R0_123 ^ sub_27) & (ctx_R0_123 ^ ctx_R0_126)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB5C, true);
                goto call_48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC90);
            ctx.R0 = 0x2A36F126;
            uint mov_38 = 0u;
            ctx.N = (int)mov_38 < 0; ctx.Z = mov_38 == 0;
            ctx.R4 = mov_38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0203CB2B;
            PushActiveCall(0x0203CB2A);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB2A)) return;
        call_41:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0203CB2F;
            PushActiveCall(0x0203CB2E);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB2E)) return;
        call_42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB20, 2, true);
            // After the second exchange, a result other than 2 loops back to call_14 to rerun
            // FUN_0205CA40 on the same list. A result of 2 goes to call_48 with R4 = 0.
            uint ctx_R0_134 = ctx.R0;
            uint sub_34 = ctx_R0_134 - 2;
            ctx.N = (int)sub_34 < 0; ctx.Z = sub_34 == 0; ctx.C = ctx_R0_134 >= 2; ctx.V = (int)((ctx_R0_134 ^ 2) & (ctx_R0_134 ^ sub_34)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA44, true);
                goto call_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB5C, true);
            goto call_48;
        call_43:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB20, 6, true);
            ctx.R0 = Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC6C);
            ctx.R1 = 0x020E3110;
            ctx.R0 = ctx.R0 << 3;
            uint ctx_R1_16 = ctx.R1;
            uint ctx_R0_143 = ctx.R0;
            uint ctx_R0_147 = ctx_R1_16 + ctx_R0_143;
            ctx.N = (int)ctx_R0_147 < 0; ctx.Z = ctx_R0_147 == 0; ctx.C = ctx_R0_147 < ctx_R1_16; ctx.V = (int)((ctx_R1_16 ^ ctx_R0_147) & (ctx_R0_143 ^ ctx_R0_147)) < 0;
            ctx.R4 = ctx_R0_147;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0B8, true);
            ctx.R14 = 0x0203CB41;
            PushActiveCall(0x0203CB40);
            Funcs.FUN_0203C0B8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB40)) return;
        call_44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 6, true);
            uint ctx_R0_160 = ctx.R0;
            uint add_40 = 0u;
            uint ctx_R0_161 = ctx_R0_160 + add_40;
            ctx.C = ctx_R0_161 < ctx_R0_160; ctx.V = (int)((ctx_R0_160 ^ ctx_R0_161) & (add_40 ^ ctx_R0_161)) < 0;
            ctx.R1 = ctx_R0_161;
            ctx.R2 = Halfword(ctx.R4 + 4);
            ctx.R0 = 12;
            uint ctx_R2_20 = ctx.R2;
            uint mul_2 = ctx_R2_20 * ctx.R1;
            ctx.R1 = mul_2;
            ctx.N = (int)mul_2 < 0; ctx.Z = mul_2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x0203CB4D;
            PushActiveCall(0x0203CB4C);
            Funcs.FUN_02025A68(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB4C)) return;
        call_45:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC8C);
            ctx.R0 = 0xC438900A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0203CB53;
            PushActiveCall(0x0203CB52);
            Funcs.FUN_0203C160(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB52)) return;
        call_46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0203CB57;
            PushActiveCall(0x0203CB56);
            Funcs.FUN_0203C2F8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB56)) return;
        call_47:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 2, true);
            // A result of 2 from FUN_0203C2F8 copies R5 into R4. R5 was set to 0 at call_10, so
            // this clears the choice. Any other result keeps the record pointer. Both cases then
            // fall into call_48.
            uint ctx_R0_166 = ctx.R0 - 2;
            ctx.Z = ctx_R0_166 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB5C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 1, true);
                ctx.R4 = ctx.R5;
            }
        call_48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB40, 2, true) + CPUTiming.FetchCycles(0x0203CB60, 5, true);
            ctx.R0 = 1;
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC60);
            ctx.R0 = 0x020FCDEC;
            uint ctx_R4_136 = ctx.R4;
            uint sub_46 = 0u;
            uint ctx_R0_179 = ctx_R4_136 - sub_46;
            ctx.N = (int)ctx_R0_179 < 0; ctx.Z = ctx_R0_179 == 0; ctx.C = ctx_R4_136 >= sub_46; ctx.V = (int)((ctx_R4_136 ^ sub_46) & (ctx_R4_136 ^ ctx_R0_179)) < 0;
            Memory.Write16((ctx.R0 + 2), (ushort)ctx.R1);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CC34, true);
                goto call_73;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB60, 2, true);
            // FUN_02075834's result is kept in R5. It is compared below against the product for
            // the chosen record.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x0203CB6F;
            PushActiveCall(0x0203CB6E);
            Funcs.FUN_02075834(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB6E)) return;
        call_49:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB60, 3, true);
            uint ctx_R0_180 = ctx.R0;
            uint add_38 = 0u;
            uint ctx_R0_181 = ctx_R0_180 + add_38;
            ctx.N = (int)ctx_R0_181 < 0; ctx.Z = ctx_R0_181 == 0; ctx.C = ctx_R0_181 < ctx_R0_180; ctx.V = (int)((ctx_R0_180 ^ ctx_R0_181) & (add_38 ^ ctx_R0_181)) < 0;
            ctx.R5 = ctx_R0_181;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0B8, true);
            ctx.R14 = 0x0203CB75;
            PushActiveCall(0x0203CB74);
            Funcs.FUN_0203C0B8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB74)) return;
        call_50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB60, 4, true);
            // This is an unsigned "R5 >= halfword*result" test, taken when C is set, and it leads
            // to call_56. For example, R5 = 500 against 2*300 = 600 leaves C clear and falls
            // through to the count check.
            ctx.R1 = Halfword(ctx.R4 + 4);
            uint ctx_R1_45 = ctx.R1;
            uint mul_4 = ctx_R1_45 * ctx.R0;
            ctx.R0 = mul_4;
            uint ctx_R5_38 = ctx.R5;
            uint ctx_R0_185 = ctx.R0;
            uint sub_55 = ctx_R5_38 - ctx_R0_185;
            ctx.N = (int)sub_55 < 0; ctx.Z = sub_55 == 0; ctx.C = ctx_R5_38 >= ctx_R0_185; ctx.V = (int)((ctx_R5_38 ^ ctx_R0_185) & (ctx_R5_38 ^ sub_55)) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CBA4, true);
                goto call_56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB60, 2, true) + CPUTiming.FetchCycles(0x0203CB80, 1, true);
            // When the test fails, the row's count decides what happens. A count of 1 or less, in
            // signed terms, goes to call_52 and ends. A larger count clears the halfword at
            // 0x020FCDEC+2, calls FUN_0203C0D8 and restarts at call_8.
            ctx.R0 = Word(ctx.R6 + 4);
            uint ctx_R0_190 = ctx.R0;
            uint sub_59 = 1u;
            uint ctx_R0_193 = ctx_R0_190 - sub_59;
            ctx.N = (int)ctx_R0_193 < 0; ctx.Z = ctx_R0_193 == 0; ctx.C = ctx_R0_190 >= sub_59; ctx.V = (int)((ctx_R0_190 ^ sub_59) & (ctx_R0_190 ^ ctx_R0_193)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CB90, true);
                goto call_52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB80, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC60);
            ctx.R0 = 0x020FCDEC;
            uint mov_43 = 0u;
            ctx.N = (int)mov_43 < 0; ctx.Z = mov_43 == 0;
            ctx.R1 = mov_43;
            Memory.Write16((ctx.R0 + 2), (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC94);
            ctx.R0 = 0xBA89ECB7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CB8F;
            PushActiveCall(0x0203CB8E);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB8E)) return;
        call_51:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB80, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CA02, true);
            goto call_8;
        call_52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC98);
            ctx.R0 = 0xCD8EDC21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CB97;
            PushActiveCall(0x0203CB96);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB96)) return;
        call_53:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB80, 3, true);
            uint mov_45 = 0u;
            ctx.N = (int)mov_45 < 0; ctx.Z = mov_45 == 0;
            ctx.R0 = mov_45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CB9D;
            PushActiveCall(0x0203CB9C);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CB9C)) return;
        call_54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CB80, 2, true) + CPUTiming.FetchCycles(0x0203CBA0, 1, true);
            uint mov_46 = 0u;
            ctx.N = (int)mov_46 < 0; ctx.Z = mov_46 == 0;
            ctx.R0 = mov_46;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0203CBA3;
            PushActiveCall(0x0203CBA2);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBA2)) return;
        call_55:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBA0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CC46, true);
            goto call_76;
        call_56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0B8, true);
            ctx.R14 = 0x0203CBA9;
            PushActiveCall(0x0203CBA8);
            Funcs.FUN_0203C0B8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBA8)) return;
        call_57:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBA0, 5, true);
            // The product is negated before the multiply and then passed to FUN_02075840. For
            // example, halfword 2 and result 300 give R1 = 0xFFFFFFFE and R0 = 0xFFFFFDA8, which
            // is -600.
            ctx.R1 = Halfword(ctx.R4 + 4);
            uint ctx_R1_50 = ctx.R1;
            uint zero_50 = 0u;
            uint neg_50 = zero_50 - ctx_R1_50;
            ctx.C = zero_50 >= ctx_R1_50; ctx.V = (int)((zero_50 ^ ctx_R1_50) & (zero_50 ^ neg_50)) < 0;
            ctx.R1 = neg_50;
            uint mul_6 = ctx.R1 * ctx.R0;
            ctx.R0 = mul_6;
            ctx.N = (int)mul_6 < 0; ctx.Z = mul_6 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true);
            ctx.R14 = 0x0203CBB3;
            PushActiveCall(0x0203CBB2);
            Funcs.FUN_02075840(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBB2)) return;
        call_58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC9C);
            ctx.R0 = 0x5D31C1B0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CBB9;
            PushActiveCall(0x0203CBB8);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBB8)) return;
        call_59:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBA0, 4, true);
            // R5 = 0 is stored at SP+0 below as the fifth, stack-passed argument of FUN_0203C5FC.
            ctx.R0 = 0;
            uint mov_48 = 0u;
            ctx.N = (int)mov_48 < 0; ctx.Z = mov_48 == 0;
            ctx.R5 = mov_48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CBC1;
            PushActiveCall(0x0203CBC0);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBC0)) return;
        call_60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBC0, 7, true);
            // FUN_0203C5FC gets five arguments. They are the record pointer, R7, the offset from
            // SP+4, the 1 from SP+8, and the 0 at SP+0.
            ctx.R2 = Word(ctx.R13 + 4);
            ctx.R3 = Word(ctx.R13 + 8);
            ctx.R0 = ctx.R4;
            uint ctx_R7_60 = ctx.R7;
            uint add_60 = 0u;
            uint ctx_R1_60 = ctx_R7_60 + add_60;
            ctx.N = (int)ctx_R1_60 < 0; ctx.Z = ctx_R1_60 == 0; ctx.C = ctx_R1_60 < ctx_R7_60; ctx.V = (int)((ctx_R7_60 ^ ctx_R1_60) & (add_60 ^ ctx_R1_60)) < 0;
            ctx.R1 = ctx_R1_60;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C5FC, true);
            ctx.R14 = 0x0203CBCF;
            PushActiveCall(0x0203CBCE);
            Funcs.FUN_0203C5FC(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBCE)) return;
        call_61:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBC0, 3, true);
            uint mov_61 = 0u;
            ctx.N = (int)mov_61 < 0; ctx.Z = mov_61 == 0;
            ctx.R0 = mov_61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0203CBD5;
            PushActiveCall(0x0203CBD4);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBD4)) return;
        call_62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBC0, 3, true);
            uint mov_62 = 0u;
            ctx.N = (int)mov_62 < 0; ctx.Z = mov_62 == 0;
            ctx.R0 = mov_62;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CBDB;
            PushActiveCall(0x0203CBDA);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBDA)) return;
        call_63:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBC0, 2, true);
            // An R7 of 4 or 15 goes on to call_64. Any other value skips to call_65, so the byte
            // at 0x021324D0 stays 0.
            uint ctx_R7_62 = ctx.R7;
            uint sub_73 = ctx_R7_62 - 4;
            ctx.Z = sub_73 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CBE2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBC0, 1, true) + CPUTiming.FetchCycles(0x0203CBE0, 1, true);
                uint ctx_R7_67 = ctx.R7;
                uint sub_74 = ctx_R7_67 - 15;
                ctx.Z = sub_74 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CBEE, true);
                    goto call_65;
                }
            }
        call_64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBE0, 3, true);
            // The byte at 0x021324D0 is set to 1 only when R7 is 4 or 15 and the saved offset at
            // SP+4 is 0.
            ctx.R0 = Word(ctx.R13 + 4);
            uint ctx_R0_221 = ctx.R0;
            ctx.Z = ctx_R0_221 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CBEE, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBE0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC68);
                ctx.R0 = 0x021324D0;
                ctx.R1 = 1;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
            }
        call_65:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBE0, 4, true);
            // The second work area at SP+72 goes through the same set-up, FUN_020B28D8 and
            // FUN_020B2560 steps as the one at SP+60. Here the values paired with 0x020FDA19,
            // 0x020FDA20 and 0x020FDA27 are R7, the offset at SP+4 and 0.
            ctx.R4 = ctx.R13 + 72;
            uint ctx_R4_76 = ctx.R4;
            uint add_52 = 0u;
            uint ctx_R0_231 = ctx_R4_76 + add_52;
            ctx.N = (int)ctx_R0_231 < 0; ctx.Z = ctx_R0_231 == 0; ctx.C = ctx_R0_231 < ctx_R4_76; ctx.V = (int)((ctx_R4_76 ^ ctx_R0_231) & (add_52 ^ ctx_R0_231)) < 0;
            ctx.R0 = ctx_R0_231;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8C, true);
            ctx.R14 = 0x0203CBF7;
            PushActiveCall(0x0203CBF6);
            Funcs.FUN_020B2E8C(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CBF6)) return;
        call_66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CBE0, 5, true) + CPUTiming.FetchCycles(0x0203CC00, 2, true);
            ctx.R2 = 1;
            Memory.Write32((ctx.R13 + 8), ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC78);
            ctx.R1 = 0x020FDA12;
            uint ctx_R4_88 = ctx.R4;
            uint add_53 = 0u;
            uint ctx_R0_240 = ctx_R4_88 + add_53;
            ctx.C = ctx_R0_240 < ctx_R4_88; ctx.V = (int)((ctx_R4_88 ^ ctx_R0_240) & (add_53 ^ ctx_R0_240)) < 0;
            ctx.R0 = ctx_R0_240;
            uint r1_10 = 1u;
            ctx.N = (int)r1_10 < 0; ctx.Z = r1_10 == 0;
            ctx.R2 = r1_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CC05;
            PushActiveCall(0x0203CC04);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC04)) return;
        call_67:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC7C);
            ctx.R1 = 0x020FDA19;
            ctx.R0 = ctx.R4;
            uint ctx_R7_85 = ctx.R7;
            uint add_55 = 0u;
            uint ctx_R2_27 = ctx_R7_85 + add_55;
            ctx.N = (int)ctx_R2_27 < 0; ctx.Z = ctx_R2_27 == 0; ctx.C = ctx_R2_27 < ctx_R7_85; ctx.V = (int)((ctx_R7_85 ^ ctx_R2_27) & (add_55 ^ ctx_R2_27)) < 0;
            ctx.R2 = ctx_R2_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CC0F;
            PushActiveCall(0x0203CC0E);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC0E)) return;
        call_68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC80);
            ctx.R1 = 0x020FDA20;
            ctx.R2 = Word(ctx.R13 + 4);
            uint ctx_R4_92 = ctx.R4;
            uint add_56 = 0u;
            uint ctx_R0_255 = ctx_R4_92 + add_56;
            ctx.N = (int)ctx_R0_255 < 0; ctx.Z = ctx_R0_255 == 0; ctx.C = ctx_R0_255 < ctx_R4_92; ctx.V = (int)((ctx_R4_92 ^ ctx_R0_255) & (add_56 ^ ctx_R0_255)) < 0;
            ctx.R0 = ctx_R0_255;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CC19;
            PushActiveCall(0x0203CC18);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC18)) return;
        call_69:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC00, 4, true) + CPUTiming.FetchCycles(0x0203CC20, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CC84);
            ctx.R1 = 0x020FDA27;
            uint ctx_R4_96 = ctx.R4;
            uint add_57 = 0u;
            uint ctx_R0_258 = ctx_R4_96 + add_57;
            ctx.C = ctx_R0_258 < ctx_R4_96; ctx.V = (int)((ctx_R4_96 ^ ctx_R0_258) & (add_57 ^ ctx_R0_258)) < 0;
            ctx.R0 = ctx_R0_258;
            uint r1_13 = 0u;
            ctx.N = (int)r1_13 < 0; ctx.Z = r1_13 == 0;
            ctx.R2 = r1_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x0203CC23;
            PushActiveCall(0x0203CC22);
            Funcs.FUN_020B28D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC22)) return;
        call_70:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CC20, 5, true);
            // The two words at SP+76 and SP+80 are loaded into R1 and R2, leaving R3 = SP+84. R0
            // is again the routine's argument from SP+20.
            ctx.R3 = ctx.R13 + 76;
            ctx.R0 = Word((ctx.R13 + 20));
            uint ctx_R3_70 = ctx.R3;
            uint addr_2 = ctx_R3_70;
            ctx.R1 = Memory.Read32(addr_2 + 0);
            ctx.R2 = Memory.Read32(addr_2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, false);
            ctx.R3 = ctx_R3_70 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x0203CC2D;
            PushActiveCall(0x0203CC2C);
            Funcs.FUN_020A5B2C(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC2C)) return;
        call_71:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC20, 3, true);
            uint ctx_R4_111 = ctx.R4;
            uint add_70 = 0u;
            uint ctx_R0_270 = ctx_R4_111 + add_70;
            ctx.N = (int)ctx_R0_270 < 0; ctx.Z = ctx_R0_270 == 0; ctx.C = ctx_R0_270 < ctx_R4_111; ctx.V = (int)((ctx_R4_111 ^ ctx_R0_270) & (add_70 ^ ctx_R0_270)) < 0;
            ctx.R0 = ctx_R0_270;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x0203CC33;
            PushActiveCall(0x0203CC32);
            Funcs.FUN_020B2560(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC32)) return;
        call_72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203CC54, true);
            goto call_78;
        call_73:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC20, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203CCA0);
            ctx.R0 = 0x5A5C05A9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0203CC3B;
            PushActiveCall(0x0203CC3A);
            Funcs.FUN_0203C0D8(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC3A)) return;
        call_74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC20, 3, true);
            uint mov_74 = 0u;
            ctx.N = (int)mov_74 < 0; ctx.Z = mov_74 == 0;
            ctx.R0 = mov_74;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0203CC41;
            PushActiveCall(0x0203CC40);
            Funcs.FUN_0205C7B4(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC40)) return;
        call_75:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC40, 3, true);
            uint mov_75 = 0u;
            ctx.N = (int)mov_75 < 0; ctx.Z = mov_75 == 0;
            ctx.R0 = mov_75;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CC47;
            PushActiveCall(0x0203CC46);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC46)) return;
        call_76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC40, 3, true);
            uint mov_76 = 0u;
            ctx.N = (int)mov_76 < 0; ctx.Z = mov_76 == 0;
            ctx.R0 = mov_76;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0203CC4D;
            PushActiveCall(0x0203CC4C);
            Funcs.FUN_0205C264(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC4C)) return;
        call_77:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203CC40, 4, true);
            // The shared tail passes the routine's argument from SP+20 to FUN_020A4490 with R1 =
            // 0, then runs the epilogue.
            ctx.R0 = Word(ctx.R13 + 20);
            uint mov_64 = 0u;
            ctx.N = (int)mov_64 < 0; ctx.Z = mov_64 == 0;
            ctx.R1 = mov_64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x0203CC55;
            PushActiveCall(0x0203CC54);
            Funcs.FUN_020A4490(ctx);
            PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0203CC54)) return;
        call_78:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203CC40, 3, true);
            // The returned R0 is the word at SP+8. This code writes that slot only with 1, at
            // call_22, call_48 and call_66.
            ctx.R0 = Word((ctx.R13 + 8));
            // The frame is released in the reverse order of the prologue: first the 84 bytes of
            // locals, then the five popped words. The fifth word becomes the return target instead
            // of going into a register.
            ctx.R13 = ctx.R13 + 0x54;
            uint ctx_R13_38 = ctx.R13;
            uint addr_3 = ctx_R13_38;
            ctx.R4 = Memory.Read32(addr_3 + 0);
            ctx.R5 = Memory.Read32(addr_3 + 4);
            ctx.R6 = Memory.Read32(addr_3 + 8);
            ctx.R7 = Memory.Read32(addr_3 + 12);
            uint jump_return_target = Memory.Read32(addr_3 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 5, false);
            ctx.R13 = ctx_R13_38 + 20;
            // Bit 0 of the popped target tells JumpCycles whether the destination runs in Thumb
            // state. The bit is cleared before the target is compared with any address.
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_return_target, (jump_return_target & 1) != 0);
            uint jump_return_clean = jump_return_target & ~1u;
            // A target equal to the caller's address taken at entry is a plain return. Control
            // goes straight to the CPSR update.
            if (jump_return_clean == @as) goto indirect_return;
            // A popped target can also be one of this routine's own branch labels. In that case
            // control continues at that label, with the registers just popped.
            switch (jump_return_clean) {
                case 0x0203CA02: goto call_8;
                case 0x0203CA1C: goto call_11;
                case 0x0203CA22: goto call_12;
                case 0x0203CA34: goto call_13;
                case 0x0203CA44: goto call_14;
                case 0x0203CA7A: goto call_19;
                case 0x0203CA7C: goto call_20;
                case 0x0203CA7E: goto call_21;
                case 0x0203CAE0: goto call_33;
                case 0x0203CB34: goto call_43;
                case 0x0203CB5C: goto call_48;
                case 0x0203CB90: goto call_52;
                case 0x0203CBA4: goto call_56;
                case 0x0203CBE2: goto call_64;
                case 0x0203CBEE: goto call_65;
                case 0x0203CC34: goto call_73;
                case 0x0203CC46: goto call_76;
                case 0x0203CC54: goto call_78;
            }
            // Any other target within 754 bytes above 0x0203C9B2 lies inside this routine but
            // matches no label, so JumpError is thrown. For example, 0x0203CA10 gives 0x5E, which
            // is below 754, and so it throws.
            if (jump_return_clean - 0x0203C9B2 < 754u) {
                throw JumpError("FUN_0203C9B0", 0x0203CC58, jump_return_target);
            }
            // A target outside the routine is run through IndirectJump. TailJump is then given the
            // R14 saved just before that call and the entry return address @as, after which
            // control falls into the CPSR update.
            uint saved_r14 = ctx.R14;
            IndirectJump(ctx, jump_return_target);
            TailJump(ctx, saved_r14, @as);
            // On every way out, CPSR bit 5 (the T bit) is set from bit 0 of the return address, and
            // the other CPSR bits are kept.
            indirect_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((jump_return_target & 1) << 5), 0xFF);
        }
    }
}
