/*
 * Two ARM Thumb routines that run against a RecompContext register file, go through Memory for
 * loads and stores, and charge their timing to Scheduler.Cycles. FUN_020B9D94 takes a pointer in
 * R0, keeps it in R4, and passes it with small integer selectors through a fixed series of calls,
 * storing one call's result at offset 0xC. FUN_020B9E1C writes a constant into the first word at
 * its R0 pointer, runs another fixed series of calls on that pointer, and returns it in R0. The
 * first routine passes 0x02195B58 to FUN_020261A8 before its other calls, and the second passes
 * the same value to FUN_020261C4 near its end. Every call site records a return point, so a
 * pending resume can jump back in just past that call. Each routine ends by popping the saved
 * return address and either returning normally or handing off through IndirectJump and TailJump.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
using static Funcs;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps its R0 argument in R4 across every call, which relies on callees preserving R4 as
        /// the ARM calling convention requires. R0 on return is whatever the last callee,
        /// FUN_020D0004, left there.
        /// </summary>
        public static void FUN_020B9D94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9D94);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address with it to tell a plain return from a redirected one.
            uint @as = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each address tested is a return point: the R14 value written before a call, with
                // bit 0 cleared. For example, 0x020B9DA1 before FUN_020261A8 gives 0x020B9DA0 and
                // label L0. A match skips the prologue and all earlier calls, so the registers and
                // the stack frame must already be as they were at that call.
                if (Recomp.TakePendingResume(0x020B9DA0u)) goto L0;
                if (Recomp.TakePendingResume(0x020B9DA6u)) goto L1;
                if (Recomp.TakePendingResume(0x020B9DB0u)) goto L2;
                if (Recomp.TakePendingResume(0x020B9DC8u)) goto L3;
                if (Recomp.TakePendingResume(0x020B9DD0u)) goto L4;
                if (Recomp.TakePendingResume(0x020B9DD6u)) goto L5;
                if (Recomp.TakePendingResume(0x020B9DDEu)) goto L6;
                if (Recomp.TakePendingResume(0x020B9DE4u)) goto L7;
                if (Recomp.TakePendingResume(0x020B9DECu)) goto L8;
                if (Recomp.TakePendingResume(0x020B9DF2u)) goto L9;
                if (Recomp.TakePendingResume(0x020B9DFAu)) goto L10;
                if (Recomp.TakePendingResume(0x020B9E00u)) goto L11;
                if (Recomp.TakePendingResume(0x020B9E08u)) goto L12;
                if (Recomp.TakePendingResume(0x020B9E0Eu)) goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9D80, 6, true);
            Recomp.NoteBlock(ctx, 0x020B9D94);
            // Pending events are serviced only here at entry; the calls below add cycles without
            // another check in this method.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9D94);
            // Pushes R3, R4 and R14 as three words below the stack pointer, lowest address first,
            // then lowers R13 by 12 to match; the epilogue pops them in the same order.
            uint b_bkGr = ctx.R13;
            uint tmp_y4XC = ((b_bkGr - 0xCu));
            Memory.Write32(tmp_y4XC, ctx.R3);
            Memory.Write32((tmp_y4XC + 0x4u), ctx.R4);
            Memory.Write32((tmp_y4XC + 0x8u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_y4XC, 3, true);
            ctx.R13 = (b_bkGr - 0xCu);
            // Reserves three more words that become the stack-passed arguments of FUN_020B63AC.
            ctx.R13 = (ctx.R13 - 0xCu);
            uint b_qA5g = ctx.R0;
            uint b_5xKy = 0x0u;
            uint tmp_7xm5 = (b_qA5g + b_5xKy);
            // A flag-setting move. Adding zero leaves the value unchanged, so C and V always come
            // out false while N and Z follow the value; for example, R0 = 0x80000000 gives N = 1
            // and Z = 0.
            ctx.N = ((int)tmp_7xm5 < 0);
            ctx.Z = (tmp_7xm5 == 0);
            ctx.C = (tmp_7xm5 < b_qA5g);
            ctx.V = ((int)((b_qA5g ^ tmp_7xm5) & (b_5xKy ^ tmp_7xm5)) < 0);
            ctx.R4 = tmp_7xm5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E14);
            // Charged as a word read from the literal at 0x020B9E14.
            ctx.R0 = 0x02195B58u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261A8, true);
            // The return point with bit 0 set to mark Thumb state; the matching resume entry uses
            // the same address without that bit.
            ctx.R14 = 0x020B9DA1u;
            Recomp.PushActiveCall(0x020B9DA0);
            Funcs.FUN_020261A8(ctx);
            Recomp.PopActiveCall();
            // During an unwind that does not stop at this return point, the method returns at once
            // without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DA0u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DA0, 3, true);
            uint b_9c9Z = ctx.R4;
            uint b_hMgj = 0x0u;
            uint tmp_uJvn = (b_9c9Z + b_hMgj);
            ctx.N = ((int)tmp_uJvn < 0);
            ctx.Z = (tmp_uJvn == 0);
            ctx.C = (tmp_uJvn < b_9c9Z);
            ctx.V = ((int)((b_9c9Z ^ tmp_uJvn) & (b_hMgj ^ tmp_uJvn)) < 0);
            ctx.R0 = tmp_uJvn;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09BC, true);
            ctx.R14 = 0x020B9DA7u;
            Recomp.PushActiveCall(0x020B9DA6);
            Funcs.FUN_020D09BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DA6u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DA0, 5, true);
            // Stores the R0 result of FUN_020D09BC, which was called with R0 = R4, into the word
            // at offset 0xC of the R4 pointer.
            Memory.Write32((ctx.R4 + 0xCu), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E18);
            // A constant loaded from the literal at 0x020B9E18; it is passed with R0 = R4 to
            // FUN_020D0730.
            ctx.R1 = 0x020F18B4u;
            uint b_4aDV = ctx.R4;
            uint b_jfSQ = 0x0u;
            uint tmp_fpWR = (b_4aDV + b_jfSQ);
            ctx.N = ((int)tmp_fpWR < 0);
            ctx.Z = (tmp_fpWR == 0);
            ctx.C = (tmp_fpWR < b_4aDV);
            ctx.V = ((int)((b_4aDV ^ tmp_fpWR) & (b_jfSQ ^ tmp_fpWR)) < 0);
            ctx.R0 = tmp_fpWR;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730, true);
            ctx.R14 = 0x020B9DB1u;
            Recomp.PushActiveCall(0x020B9DB0);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DB0u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DA0, 8, true) + CPUTiming.FetchCycles(0x020B9DC0, 4, true);
            // The words at R13, R13+4 and R13+8 (0x20, 2, 1) are arguments five to seven for
            // FUN_020B63AC, which gets the first four in R0 to R3 as 1, 3, 0 and 0xA.
            ctx.R0 = 0x20u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x2u;
            Memory.Write32((ctx.R13 + 0x4u), ctx.R0);
            ctx.R0 = 0x1u;
            Memory.Write32((ctx.R13 + 0x8u), ctx.R0);
            ctx.R0 = 0x1u;
            ctx.R1 = 0x3u;
            ctx.R2 = 0x0u;
            // Only N and Z are set for this immediate move; C and V keep the values from the
            // earlier flag-setting move.
            uint b_5ziY = 0xAu;
            ctx.N = ((int)b_5ziY < 0);
            ctx.Z = (b_5ziY == 0);
            ctx.R3 = b_5ziY;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B63AC, true);
            ctx.R14 = 0x020B9DC9u;
            Recomp.PushActiveCall(0x020B9DC8);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DC8u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DC0, 4, true);
            uint b_tJoQ = ctx.R4;
            uint b_y58A = 0x0u;
            uint tmp_v5I9 = (b_tJoQ + b_y58A);
            // C and V come from moving R4 into R0, while N and Z come from the immediate put in R1
            // just after, because a Thumb immediate move updates only N and Z. With R1 = 1, the
            // final flags are all clear.
            ctx.C = (tmp_v5I9 < b_tJoQ);
            ctx.V = ((int)((b_tJoQ ^ tmp_v5I9) & (b_y58A ^ tmp_v5I9)) < 0);
            ctx.R0 = tmp_v5I9;
            uint tmp_1LHy = 0x1u;
            ctx.N = ((int)tmp_1LHy < 0);
            ctx.Z = (tmp_1LHy == 0);
            ctx.R1 = tmp_1LHy;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B9DD1u;
            Recomp.PushActiveCall(0x020B9DD0);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DD0u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DC0, 3, true);
            // R0 is not reloaded, so FUN_020D051C receives whatever FUN_020D090C left in R0, along
            // with R1 = 1.
            uint tmp_wQ1d = 0x1u;
            ctx.N = ((int)tmp_wQ1d < 0);
            ctx.Z = (tmp_wQ1d == 0);
            ctx.R1 = tmp_wQ1d;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
            ctx.R14 = 0x020B9DD7u;
            Recomp.PushActiveCall(0x020B9DD6);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DD6u)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DC0, 4, true);
            // Second round of the same pattern: FUN_020D090C with R0 = R4 and R1 = 2, again
            // followed by FUN_020D051C with R1 = 1 on the returned R0.
            uint b_Q7nA = ctx.R4;
            uint b_srka = 0x0u;
            uint tmp_hBz9 = (b_Q7nA + b_srka);
            ctx.C = (tmp_hBz9 < b_Q7nA);
            ctx.V = ((int)((b_Q7nA ^ tmp_hBz9) & (b_srka ^ tmp_hBz9)) < 0);
            ctx.R0 = tmp_hBz9;
            uint tmp_cFZ3 = 0x2u;
            ctx.N = ((int)tmp_cFZ3 < 0);
            ctx.Z = (tmp_cFZ3 == 0);
            ctx.R1 = tmp_cFZ3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B9DDFu;
            Recomp.PushActiveCall(0x020B9DDE);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DDEu)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DC0, 1, true) + CPUTiming.FetchCycles(0x020B9DE0, 2, true);
            uint tmp_d1ML = 0x1u;
            ctx.N = ((int)tmp_d1ML < 0);
            ctx.Z = (tmp_d1ML == 0);
            ctx.R1 = tmp_d1ML;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
            ctx.R14 = 0x020B9DE5u;
            Recomp.PushActiveCall(0x020B9DE4);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DE4u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DE0, 4, true);
            // Selectors 3 and 4 go to FUN_020D0930 with R0 = R4, each followed by FUN_020D0354
            // with R1 = 1 on the R0 that FUN_020D0930 returned.
            uint b_NpSL = ctx.R4;
            uint b_NDSc = 0x0u;
            uint tmp_gWGq = (b_NpSL + b_NDSc);
            ctx.C = (tmp_gWGq < b_NpSL);
            ctx.V = ((int)((b_NpSL ^ tmp_gWGq) & (b_NDSc ^ tmp_gWGq)) < 0);
            ctx.R0 = tmp_gWGq;
            uint tmp_Tfxr = 0x3u;
            ctx.N = ((int)tmp_Tfxr < 0);
            ctx.Z = (tmp_Tfxr == 0);
            ctx.R1 = tmp_Tfxr;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B9DEDu;
            Recomp.PushActiveCall(0x020B9DEC);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DECu)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DE0, 3, true);
            // FUN_020D0354 gets R0 straight from the preceding FUN_020D0930 call.
            uint tmp_uIPh = 0x1u;
            ctx.N = ((int)tmp_uIPh < 0);
            ctx.Z = (tmp_uIPh == 0);
            ctx.R1 = tmp_uIPh;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B9DF3u;
            Recomp.PushActiveCall(0x020B9DF2);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DF2u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DE0, 4, true);
            uint b_dfcz = ctx.R4;
            uint b_59Xw = 0x0u;
            uint tmp_1iqd = (b_dfcz + b_59Xw);
            ctx.C = (tmp_1iqd < b_dfcz);
            ctx.V = ((int)((b_dfcz ^ tmp_1iqd) & (b_59Xw ^ tmp_1iqd)) < 0);
            ctx.R0 = tmp_1iqd;
            uint tmp_FY14 = 0x4u;
            ctx.N = ((int)tmp_FY14 < 0);
            ctx.Z = (tmp_FY14 == 0);
            ctx.R1 = tmp_FY14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B9DFBu;
            Recomp.PushActiveCall(0x020B9DFA);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9DFAu)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9DE0, 3, true);
            uint tmp_38fP = 0x1u;
            ctx.N = ((int)tmp_38fP < 0);
            ctx.Z = (tmp_38fP == 0);
            ctx.R1 = tmp_38fP;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B9E01u;
            Recomp.PushActiveCall(0x020B9E00);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E00u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E00, 4, true);
            // The last pair: FUN_020D0924 with R0 = R4 and R1 = 5, then FUN_020D0004 with R1 = 1
            // on the returned R0.
            uint b_tD7M = ctx.R4;
            uint b_WBEG = 0x0u;
            uint tmp_j7ZA = (b_tD7M + b_WBEG);
            ctx.C = (tmp_j7ZA < b_tD7M);
            ctx.V = ((int)((b_tD7M ^ tmp_j7ZA) & (b_WBEG ^ tmp_j7ZA)) < 0);
            ctx.R0 = tmp_j7ZA;
            uint tmp_WmV7 = 0x5u;
            ctx.N = ((int)tmp_WmV7 < 0);
            ctx.Z = (tmp_WmV7 == 0);
            ctx.R1 = tmp_WmV7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B9E09u;
            Recomp.PushActiveCall(0x020B9E08);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E08u)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E00, 3, true);
            uint tmp_eOIE = 0x1u;
            ctx.N = ((int)tmp_eOIE < 0);
            ctx.Z = (tmp_eOIE == 0);
            ctx.R1 = tmp_eOIE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0004, true);
            ctx.R14 = 0x020B9E0Fu;
            Recomp.PushActiveCall(0x020B9E0E);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E0Eu)) return;
            L13:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020B9E00, 2, true));
            // Drops the three argument words before the pop, so R13 again points at the saved R3.
            ctx.R13 = (ctx.R13 + 0xCu);
            uint ptr_MX3d = ((ctx.R13));
            uint b_TU86 = ((ptr_MX3d));
            // Pops R3, R4 and the return address. R4 regains the caller's value, so the pointer
            // held there is gone after this point.
            ctx.R3 = Memory.Read32(b_TU86);
            ctx.R4 = Memory.Read32((b_TU86 + 0x4u));
            uint b_TDXE = Memory.Read32((b_TU86 + 0x8u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b_TU86, 3, false);
            ctx.R13 = (ptr_MX3d + 0xCu);
            // The jump charge depends on bit 0 of the popped address, which selects Thumb or ARM
            // state.
            Scheduler.Cycles += CPUTiming.JumpCycles(b_TDXE, (b_TDXE & 1) != 0);
            // A popped address equal to @as is an ordinary return. Any other target inside this
            // method's own code range throws JumpError, and anything else goes through
            // IndirectJump and then TailJump with the saved R14 and @as.
            if ((b_TDXE & ~1u) != @as)
            {
                // The subtraction is unsigned, so one comparison checks both bounds. Targets below
                // 0x020B9D96 wrap to large values, and 0x020B9D96 + 0x86 = 0x020B9E1C, the next
                // method's entry, is the first address that passes. For example, 0x020B9DA0 gives
                // 0xA and throws.
                if ((b_TDXE & ~1u) - 0x020B9D96u < 0x86u) throw Recomp.JumpError("FUN_020B9D94", 0x020B9E10, b_TDXE);
                uint __saved_ret__ = ctx.R14; Recomp.IndirectJump(ctx, b_TDXE); Recomp.TailJump(ctx, __saved_ret__, @as);
            }
            // On a normal return, CPSR bit 5 is set from bit 0 of the return address and the other
            // CPSR bits are kept.
            ctx.WriteCPSR(((ctx.CPSR) & ~(1u<<5)) | (((b_TDXE & 1)&1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a pointer in R0 and returns the same pointer in R0. Only R4 and R14 are saved, and
        /// no arguments go on the stack.
        /// </summary>
        public static void FUN_020B9E1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9E1C);
            uint @as = ctx.R14 & ~1u;
            // The resume points follow the same scheme as in FUN_020B9D94: each is a pre-call R14
            // value with bit 0 cleared, mapped to the label after that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B9E2Au)) goto L0;
                if (Recomp.TakePendingResume(0x020B9E2Eu)) goto L1;
                if (Recomp.TakePendingResume(0x020B9E36u)) goto L2;
                if (Recomp.TakePendingResume(0x020B9E3Au)) goto L3;
                if (Recomp.TakePendingResume(0x020B9E40u)) goto L4;
                if (Recomp.TakePendingResume(0x020B9E46u)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E00, 2, true) + CPUTiming.FetchCycles(0x020B9E20, 5, true);
            Recomp.NoteBlock(ctx, 0x020B9E1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B9E1C);
            // Pushes R4 and R14 as two words and lowers R13 by 8; the epilogue pops both.
            uint b_f11b = ctx.R13;
            uint tmp_xzYa = ((b_f11b - 0x8u));
            Memory.Write32(tmp_xzYa, ctx.R4);
            Memory.Write32((tmp_xzYa + 0x4u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_xzYa, 2, true);
            ctx.R13 = (b_f11b - 0x8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E4C);
            // Loaded from the literal word at 0x020B9E4C.
            ctx.R1 = 0x0210BA80u;
            uint b_dZoF = ctx.R0;
            uint b_Yl95 = 0x0u;
            uint tmp_c0yP = (b_dZoF + b_Yl95);
            ctx.C = (tmp_c0yP < b_dZoF);
            ctx.V = ((int)((b_dZoF ^ tmp_c0yP) & (b_Yl95 ^ tmp_c0yP)) < 0);
            ctx.R4 = tmp_c0yP;
            // Writes R1 at offset 0 of the pointer, before R1 is reused as the zero argument
            // below.
            Memory.Write32(ctx.R4, ctx.R1);
            // N and Z come from this zero (Z = 1, N = 0), while C and V stay from the move into
            // R4, where both are clear.
            uint b_LyYh = 0x0u;
            ctx.N = ((int)b_LyYh < 0);
            ctx.Z = (b_LyYh == 0);
            ctx.R1 = b_LyYh;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
            ctx.R14 = 0x020B9E2Bu;
            Recomp.PushActiveCall(0x020B9E2A);
            // FUN_020D08F4 gets the incoming pointer, still in R0, with R1 = 0.
            Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E2Au)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            ctx.R14 = 0x020B9E2Fu;
            Recomp.PushActiveCall(0x020B9E2E);
            // R0 and R1 are not set, so FUN_020CFC74 receives them as FUN_020D08F4 left them.
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E2Eu)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E20, 4, true);
            uint b_gDMm = ctx.R4;
            uint b_hPRc = 0x0u;
            uint tmp_no2N = (b_gDMm + b_hPRc);
            ctx.C = (tmp_no2N < b_gDMm);
            ctx.V = ((int)((b_gDMm ^ tmp_no2N) & (b_hPRc ^ tmp_no2N)) < 0);
            ctx.R0 = tmp_no2N;
            uint tmp_VyND = 0x5u;
            ctx.N = ((int)tmp_VyND < 0);
            ctx.Z = (tmp_VyND == 0);
            // The same selector 5 that FUN_020B9D94 passes to FUN_020D0924.
            ctx.R1 = tmp_VyND;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B9E37u;
            Recomp.PushActiveCall(0x020B9E36);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E36u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
            ctx.R14 = 0x020B9E3Bu;
            Recomp.PushActiveCall(0x020B9E3A);
            // FUN_020D0038 receives the registers as FUN_020D0924 left them.
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E3Au)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E20, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9E50);
            // The same constant that FUN_020B9D94 passes to FUN_020261A8 at its start.
            ctx.R0 = 0x02195B58u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4, true);
            ctx.R14 = 0x020B9E41u;
            Recomp.PushActiveCall(0x020B9E40);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E40u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9E40, 3, true);
            uint b_QpTX = ctx.R4;
            uint b_LAAI = 0x0u;
            uint tmp_s2E1 = (b_QpTX + b_LAAI);
            ctx.N = ((int)tmp_s2E1 < 0);
            ctx.Z = (tmp_s2E1 == 0);
            ctx.C = (tmp_s2E1 < b_QpTX);
            ctx.V = ((int)((b_QpTX ^ tmp_s2E1) & (b_LAAI ^ tmp_s2E1)) < 0);
            // FUN_020CF3B4 gets the pointer in R0 again.
            ctx.R0 = tmp_s2E1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B9E47u;
            Recomp.PushActiveCall(0x020B9E46);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9E46u)) return;
            L5:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020B9E40, 2, true));
            uint b_LhmT = ctx.R4;
            uint b_CX89 = 0x0u;
            uint tmp_5ZAK = (b_LhmT + b_CX89);
            ctx.N = ((int)tmp_5ZAK < 0);
            ctx.Z = (tmp_5ZAK == 0);
            ctx.C = (tmp_5ZAK < b_LhmT);
            ctx.V = ((int)((b_LhmT ^ tmp_5ZAK) & (b_CX89 ^ tmp_5ZAK)) < 0);
            // Reloads R0 from R4 after the last call, so the return value is the incoming pointer
            // rather than the callee's R0.
            ctx.R0 = tmp_5ZAK;
            uint ptr_2M88 = ((ctx.R13));
            uint b_dXcP = ((ptr_2M88));
            // Pops the caller's R4 and the return address, then raises R13 by 8.
            ctx.R4 = Memory.Read32(b_dXcP);
            uint b_Uwx9 = Memory.Read32((b_dXcP + 0x4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b_dXcP, 2, false);
            ctx.R13 = (ptr_2M88 + 0x8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(b_Uwx9, (b_Uwx9 & 1) != 0);
            if ((b_Uwx9 & ~1u) != @as)
            {
                // 0x020B9E1E + 0x36 = 0x020B9E54, just past the literal words at 0x020B9E4C and
                // 0x020B9E50 read above, so any return target within this method's bytes throws.
                if ((b_Uwx9 & ~1u) - 0x020B9E1Eu < 0x36u) throw Recomp.JumpError("FUN_020B9E1C", 0x020B9E48, b_Uwx9);
                uint __saved_ret__ = ctx.R14; Recomp.IndirectJump(ctx, b_Uwx9); Recomp.TailJump(ctx, __saved_ret__, @as);
            }
            // Reached directly when the popped address equals @as. Only bit 5 changes, taken from
            // bit 0 of that address.
            ctx.WriteCPSR(((ctx.CPSR) & ~(1u<<5)) | (((b_Uwx9 & 1)&1) << 5), 0xFF);
        }
    }
}
