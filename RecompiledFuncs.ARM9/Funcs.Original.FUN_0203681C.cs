/*
 * Runs a Thumb routine against the emulated register context: it saves R3–R7 and LR, builds a
 * 16-byte local block holding the incoming R0 and the result of FUN_020A532C, and passes that
 * block to FUN_02032D04 three times to get 16-bit values and a status. Zero results from
 * FUN_02030C2C or FUN_020BDC98 skip straight to the exit. Otherwise an object read from offset
 * 0x28 of the FUN_020BDC98 result is either passed to a function address found through its first
 * word, or driven through FUN_02032AA8 and FUN_020BF1B8 and a loop that waits on bit 5 of the word
 * 0x100 past it. Both branches end with FUN_02032ADC on that object plus 0x44. Every path that
 * reaches the exit sets R0 to 0, and each call return is also a label the runtime can resume at
 * after unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and its return address in ctx.R14; every effect goes
        /// through ctx, Memory and Scheduler.Cycles, and R0 is 0 on any normal return.
        /// </summary>
        public static void FUN_0203681C(RecompContext ctx) {
            Recomp.NoteEntry(0x0203681Cu);
            // Keeps the caller's return address with bit 0 cleared; at the exit the popped LR is
            // compared with it to tell a plain return apart from a jump to one of this routine's
            // own labels.
            uint __entryMode = ctx.R14 & 0xFFFFFFFEu;
            // When the runtime is resuming after an unwind, jumps straight to the recorded label
            // and skips the prologue, so the registers and frame pushed by the earlier run are the
            // ones used.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02036826u)) goto _L_0x02036826;
                if (Recomp.TakePendingResume(0x0203683Eu)) goto _L_0x0203683E;
                if (Recomp.TakePendingResume(0x0203684Cu)) goto _L_0x0203684C;
                if (Recomp.TakePendingResume(0x02036858u)) goto _L_0x02036858;
                if (Recomp.TakePendingResume(0x02036866u)) goto _L_0x02036866;
                if (Recomp.TakePendingResume(0x02036876u)) goto _L_0x02036876;
                if (Recomp.TakePendingResume(0x02036884u)) goto _L_0x02036884;
                if (Recomp.TakePendingResume(0x02036886u)) goto _L_0x02036886;
                if (Recomp.TakePendingResume(0x02036890u)) goto _L_0x02036890;
                if (Recomp.TakePendingResume(0x0203689Au)) goto _L_0x0203689A;
                if (Recomp.TakePendingResume(0x020368A0u)) goto _L_0x020368A0;
                if (Recomp.TakePendingResume(0x020368A8u)) goto _L_0x020368A8;
                if (Recomp.TakePendingResume(0x020368ACu)) goto _L_0x020368AC;
                if (Recomp.TakePendingResume(0x020368BAu)) goto _L_0x020368BA;
                if (Recomp.TakePendingResume(0x020368BCu)) goto _L_0x020368BC;
                if (Recomp.TakePendingResume(0x020368CAu)) goto _L_0x020368CA;
                if (Recomp.TakePendingResume(0x020368D8u)) goto _L_0x020368D8;
            }
            // Charges fetch cycles for this block, then lets pending scheduler events run once the
            // cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036800u, 0x00000002, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036820u, 0x00000003, true);
            Recomp.NoteBlock(ctx, 0x0203681Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203681Cu);
            uint __sp_0 = ctx.R13;
            // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest address;
            // SequentialSaving credits back cycles for the burst, and the exit reads them back in
            // the same order.
            uint __addr_0 = __sp_0 - 0x00000018;
            Memory.Write32((uint)(__addr_0 + 0x00000000), ctx.R3);
            Memory.Write32((uint)(__addr_0 + 0x00000004), ctx.R4);
            Memory.Write32((uint)(__addr_0 + 0x00000008), ctx.R5);
            Memory.Write32((uint)(__addr_0 + 0x0000000C), ctx.R6);
            Memory.Write32((uint)(__addr_0 + 0x00000010), ctx.R7);
            Memory.Write32((uint)(__addr_0 + 0x00000014), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0, 6, true);
            ctx.R13 = (uint)(__sp_0 - 0x00000018);
            // Reserves a 16-byte local block; its address, kept in R6 below, is what FUN_02032D04
            // receives in R0.
            ctx.R13 = ctx.R13 - 0x00000010;
            uint __ftmp_0 = ctx.R0;
            uint __frhs_0 = 0x00000000;
            // Copies R0 into R4 by adding zero, so C and V always come out false and N and Z
            // reflect the incoming R0.
            uint __ftmp_1 = unchecked(__ftmp_0 + __frhs_0);
            ctx.N = ((int)__ftmp_1 < 0);
            ctx.Z = (__ftmp_1 == 0);
            ctx.C = ((__ftmp_1) < (__ftmp_0));
            ctx.V = (((int)(((__ftmp_0 ^ __ftmp_1) & (__frhs_0 ^ __ftmp_1)) & 0x80000000)) < 0);
            ctx.R4 = __ftmp_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address has bit 0 set (0x02036826 | 1); if unwinding starts inside the
            // call and TryResumeAt does not claim this address, the routine returns at once
            // without running the rest.
            ctx.R14 = 0x02036827u;
            Recomp.PushActiveCall(0x02036826u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036826u)) {
                return;
            }
        _L_0x02036826: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036820u, 0x0000000C, true);
            // R7 holds the fixed address 0x0219C0D0 for the rest of the routine; the word stored
            // there is reloaded before each use rather than kept in a register.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020368E0u);
            ctx.R7 = 0x0219C0D0u;
            // Fills the local block: offsets 0 and 8 get FUN_020A532C's result, offsets 4 and 12
            // get the incoming R0.
            Memory.Write32((uint)(ctx.R13 + 0x00000008), ctx.R0);
            Memory.Write32((uint)(ctx.R13 + 0x00000000), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R7));
            ctx.R6 = ctx.R13;
            Memory.Write32((uint)(ctx.R13 + 0x0000000C), ctx.R4);
            Memory.Write32((uint)(ctx.R13 + 0x00000004), ctx.R4);
            // R4 becomes the word at offset 0xC of the object read through R7 and is the first
            // argument of FUN_02030C2C.
            ctx.R4 = Loads.Word((uint)((uint)(ctx.R0 + 0x0000000C)));
            uint __ftmp_2 = ctx.R6;
            uint __frhs_1 = unchecked((uint)(0 - 0x00000000));
            uint __ftmp_3 = unchecked(__ftmp_2 + __frhs_1);
            ctx.C = ((__ftmp_3) < (__ftmp_2));
            ctx.V = (((int)(((__ftmp_2 ^ __ftmp_3) & (__frhs_1 ^ __ftmp_3)) & 0x80000000)) < 0);
            // Arguments for FUN_02032D04: R0 is the local block's address and R1 is 0, which
            // leaves N false and Z true.
            ctx.R0 = __ftmp_3;
            uint __ftmp_4 = (uint)(0 - 0x00000000);
            ctx.N = ((int)__ftmp_4 < 0);
            ctx.Z = (__ftmp_4 == 0);
            ctx.R1 = __ftmp_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x0203683Fu;
            Recomp.PushActiveCall(0x0203683Eu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203683Eu)) {
                return;
            }
        _L_0x0203683E: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036820u, 0x00000001, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036840u, 0x00000006, true);
            ctx.R2 = ctx.R0;
            // Keeps only the low 16 bits of FUN_02032D04's result, e.g. 0x12345678 becomes 0x5678;
            // C takes bit 15, the last bit shifted out by the right shift.
            ctx.R2 = unchecked(ctx.R2 << 0x00000010);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020368E4u);
            ctx.R1 = 0x00001004;
            uint __ftmp_5 = ctx.R4;
            uint __frhs_2 = 0x00000000;
            uint __ftmp_6 = unchecked(__ftmp_5 + __frhs_2);
            ctx.V = (((int)(((__ftmp_5 ^ __ftmp_6) & (__frhs_2 ^ __ftmp_6)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_6;
            uint __ftmp_7 = unchecked(ctx.R2 >> 0x00000010);
            ctx.N = ((int)__ftmp_7 < 0);
            ctx.Z = (__ftmp_7 == 0);
            ctx.C = ((ctx.R2 & 0x00008000) != 0);
            ctx.R2 = __ftmp_7;
            // Calls FUN_02030C2C with R0 = R4, R1 = 0x1004 and R2 = the 16-bit value; this call
            // passes false to JumpCycles where the other direct calls pass true.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030C2Cu, false);
            ctx.R14 = 0x0203684Du;
            Recomp.PushActiveCall(0x0203684Cu);
            Funcs.FUN_02030C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203684Cu)) {
                return;
            }
        _L_0x0203684C: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036840u, 0x00000002, true);
            uint __ftmp_8 = ctx.R0;
            uint __frhs_3 = 0x00000000;
            uint __ftmp_9 = unchecked(__ftmp_8 + __frhs_3);
            ctx.Z = (__ftmp_9 == 0);
            ctx.C = ((__ftmp_9) < (__ftmp_8));
            ctx.V = (((int)(((__ftmp_8 ^ __ftmp_9) & (__frhs_3 ^ __ftmp_9)) & 0x80000000)) < 0);
            // R5 keeps FUN_02030C2C's result for the later offsets +4 and +0x10; a zero result
            // branches directly to the exit and skips all remaining calls, and the routine still
            // returns 0.
            ctx.R5 = __ftmp_9;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020368D8u, true);
                goto _L_0x020368D8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036840u, 0x00000004, true);
            uint __ftmp_10 = ctx.R6;
            uint __frhs_4 = 0x00000000;
            uint __ftmp_11 = unchecked(__ftmp_10 + __frhs_4);
            ctx.C = ((__ftmp_11) < (__ftmp_10));
            ctx.V = (((int)(((__ftmp_10 ^ __ftmp_11) & (__frhs_4 ^ __ftmp_11)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_11;
            uint __ftmp_12 = (uint)(0 - 0x00000000);
            ctx.N = ((int)__ftmp_12 < 0);
            ctx.Z = (__ftmp_12 == 0);
            ctx.R1 = __ftmp_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02036859u;
            Recomp.PushActiveCall(0x02036858u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036858u)) {
                return;
            }
        _L_0x02036858: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036840u, 0x00000004, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036860u, 0x00000003, true);
            // Same 16-bit truncation, now of the second FUN_02032D04 result, passed in R2 with R1
            // = 0x1004 and R0 = the word at 0x0219C0D0 plus 16.
            ctx.R0 = unchecked(ctx.R0 << 0x00000010);
            ctx.R2 = unchecked(ctx.R0 >> 0x00000010);
            ctx.R0 = Loads.Word((uint)(ctx.R7));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020368E4u);
            ctx.R1 = 0x00001004;
            uint __ftmp_13 = ctx.R0;
            uint __frhs_5 = unchecked((uint)16);
            uint __ftmp_14 = unchecked(__ftmp_13 + __frhs_5);
            ctx.N = ((int)__ftmp_14 < 0);
            ctx.Z = (__ftmp_14 == 0);
            ctx.C = ((__ftmp_14) < (__ftmp_13));
            ctx.V = (((int)(((__ftmp_13 ^ __ftmp_14) & (__frhs_5 ^ __ftmp_14)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98u, true);
            ctx.R14 = 0x02036867u;
            Recomp.PushActiveCall(0x02036866u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036866u)) {
                return;
            }
        _L_0x02036866: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036860u, 0x00000002, true);
            uint __ftmp_15 = ctx.R0;
            uint __frhs_6 = 0x00000000;
            // Compares with zero, so C is always set and V always clear; only Z is used, and a
            // zero result from FUN_020BDC98 ends the routine.
            uint __ftmp_16 = unchecked(__ftmp_15 - __frhs_6);
            ctx.Z = (__ftmp_16 == 0);
            ctx.C = ((__ftmp_15) >= (__frhs_6));
            ctx.V = (((int)(((__ftmp_15 ^ __frhs_6) & (__ftmp_15 ^ __ftmp_16)) & 0x80000000)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020368D8u, true);
                goto _L_0x020368D8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036860u, 0x00000006, true);
            // R4 switches to the word at offset 0x28 of FUN_020BDC98's result and remains the
            // object used by both branches below.
            ctx.R4 = Loads.Word((uint)((uint)(ctx.R0 + 0x00000028)));
            uint __ftmp_17 = ctx.R6;
            uint __frhs_7 = 0x00000000;
            uint __ftmp_18 = unchecked(__ftmp_17 + __frhs_7);
            ctx.C = ((__ftmp_18) < (__ftmp_17));
            ctx.V = (((int)(((__ftmp_17 ^ __ftmp_18) & (__frhs_7 ^ __ftmp_18)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_18;
            // R1 and R6 both become 1; on the zero branch R6 supplies that 1 to FUN_02032AA8 and
            // FUN_020BF1B8.
            ctx.R1 = 0x00000001;
            uint __ftmp_19 = unchecked((uint)1);
            ctx.N = ((int)__ftmp_19 < 0);
            ctx.Z = (__ftmp_19 == 0);
            ctx.R6 = __ftmp_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02036877u;
            Recomp.PushActiveCall(0x02036876u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036876u)) {
                return;
            }
        _L_0x02036876: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036860u, 0x00000002, true);
            uint __ftmp_20 = ctx.R0;
            ctx.Z = (__ftmp_20 == 0);
            // A nonzero result from the third FUN_02032D04 call takes the indirect-call path; zero
            // takes the explicit sequence at 0x02036886.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036886u, true);
                goto _L_0x02036886;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036860u, 0x00000003, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036880u, 0x00000002, true);
            ctx.R0 = ctx.R4;
            // Loads the first word of R4, then the word 0x18 past that, and calls that address
            // with R0 = R4 and R1 = R5 + 4; LookupFunc resolves the address to a handler at run
            // time.
            ctx.R2 = Loads.Word((uint)(ctx.R0));
            uint __ftmp_21 = ctx.R5;
            uint __frhs_8 = 0x00000004;
            uint __ftmp_22 = unchecked(__ftmp_21 + __frhs_8);
            ctx.N = ((int)__ftmp_22 < 0);
            ctx.Z = (__ftmp_22 == 0);
            ctx.C = ((__ftmp_22) < (__ftmp_21));
            ctx.V = (((int)(((__ftmp_21 ^ __ftmp_22) & (__frhs_8 ^ __ftmp_22)) & 0x80000000)) < 0);
            ctx.R1 = __ftmp_22;
            ctx.R2 = Loads.Word((uint)((uint)(ctx.R2 + 0x00000018)));
            uint __jmp_0 = ctx.R2;
            ctx.R14 = 0x02036885u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jmp_0, (__jmp_0 & 0x00000001) != 0);
            ctx.R14 = 0x02036885u;
            Recomp.LookupFunc(__jmp_0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036884u)) {
                return;
            }
        _L_0x02036884: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036880u, 0x00000001, true);
            // After the indirect call, skips the wait loop and the FUN_02032AA8(R4, 0, 0) call and
            // goes straight to FUN_02032ADC.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020368CAu, true);
            goto _L_0x020368CA;
        _L_0x02036886: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036880u, 0x00000005, true);
            ctx.R0 = ctx.R4;
            uint __ftmp_23 = ctx.R6;
            uint __frhs_9 = 0x00000000;
            uint __ftmp_24 = unchecked(__ftmp_23 + __frhs_9);
            ctx.C = ((__ftmp_24) < (__ftmp_23));
            ctx.V = (((int)(((__ftmp_23 ^ __ftmp_24) & (__frhs_9 ^ __ftmp_24)) & 0x80000000)) < 0);
            ctx.R1 = __ftmp_24;
            uint __ftmp_25 = (uint)(0 - 0x00000000);
            ctx.N = ((int)__ftmp_25 < 0);
            ctx.Z = (__ftmp_25 == 0);
            ctx.R2 = __ftmp_25;
            // FUN_02032AA8 gets R0 = R4, R1 = 1 and R2 = 0; after the wait loop it is called again
            // with R1 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8u, true);
            ctx.R14 = 0x02036891u;
            Recomp.PushActiveCall(0x02036890u);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036890u)) {
                return;
            }
        _L_0x02036890: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036880u, 0x00000005, true);
            ctx.R0 = ctx.R4;
            uint __ftmp_26 = ctx.R5;
            uint __frhs_10 = unchecked((uint)4);
            uint __ftmp_27 = unchecked(__ftmp_26 + __frhs_10);
            ctx.R1 = __ftmp_27;
            uint __ftmp_28 = ctx.R6;
            uint __frhs_11 = 0x00000000;
            uint __ftmp_29 = unchecked(__ftmp_28 + __frhs_11);
            ctx.N = ((int)__ftmp_29 < 0);
            ctx.Z = (__ftmp_29 == 0);
            ctx.C = ((__ftmp_29) < (__ftmp_28));
            ctx.V = (((int)(((__ftmp_28 ^ __ftmp_29) & (__frhs_11 ^ __ftmp_29)) & 0x80000000)) < 0);
            ctx.R2 = __ftmp_29;
            // FUN_020BF1B8 gets R0 = R4, R1 = R5 + 4 (the same R1 the indirect path passes) and R2
            // = 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8u, true);
            ctx.R14 = 0x0203689Bu;
            Recomp.PushActiveCall(0x0203689Au);
            Funcs.FUN_020BF1B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203689Au)) {
                return;
            }
        _L_0x0203689A: Scheduler.Cycles += CPUTiming.FetchCycles(0x02036880u, 0x00000003, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020368E4u);
            ctx.R0 = 0x00001004;
            // R6 = 0x1004 >> 4 = 0x100, the offset from R4 of the word tested below; control
            // enters the loop at its test, so the first check runs before either loop call.
            ctx.R6 = unchecked(ctx.R0 >> 0x00000004);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020368ACu, true);
            goto _L_0x020368AC;
        _L_0x020368A0: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000004, true);
            // Loop body: every pass notes the block and services scheduler events when due, so
            // emulated time keeps advancing while the loop waits.
            Recomp.NoteBlock(ctx, 0x020368A0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020368A0u);
            // Calls FUN_020BDCB4 with the word at 0x0219C0D0 plus 16, the same address
            // FUN_020BDC98 received, then FUN_020249A8 with whatever R0 that call left.
            ctx.R0 = Loads.Word((uint)(ctx.R7));
            uint __ftmp_30 = ctx.R0;
            uint __frhs_12 = unchecked((uint)16);
            uint __ftmp_31 = unchecked(__ftmp_30 + __frhs_12);
            ctx.N = ((int)__ftmp_31 < 0);
            ctx.Z = (__ftmp_31 == 0);
            ctx.C = ((__ftmp_31) < (__ftmp_30));
            ctx.V = (((int)(((__ftmp_30 ^ __ftmp_31) & (__frhs_12 ^ __ftmp_31)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDCB4u, true);
            ctx.R14 = 0x020368A9u;
            Recomp.PushActiveCall(0x020368A8u);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020368A8u)) {
                return;
            }
        _L_0x020368A8: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000002, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020368ADu;
            Recomp.PushActiveCall(0x020368ACu);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020368ACu)) {
                return;
            }
        _L_0x020368AC: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000005, true);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R6));
            // Isolates bit 5 of the word at R4 + 0x100: shifting left by 26 moves it to bit 31,
            // shifting right by 31 brings it to bit 0, so 0x20 gives 1 and 0x1F gives 0.
            ctx.R0 = unchecked(ctx.R0 << 0x0000001A);
            ctx.R0 = unchecked(ctx.R0 >> 0x0000001F);
            uint __ftmp_32 = unchecked(ctx.R0 - 0x00000001);
            ctx.Z = (__ftmp_32 == 0);
            // Inverts the bit into R0: a set bit gives R0 = 0 and leaves the loop, a clear bit
            // gives R0 = 1 and repeats the body; while the bit stays clear the loop keeps going.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020368BAu, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000002, true);
                ctx.R0 = 0x00000001;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020368BCu, true);
                goto _L_0x020368BC;
            }
        _L_0x020368BA: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000001, true);
            ctx.R0 = 0x00000000;
        _L_0x020368BC: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368A0u, 0x00000002, true);
            uint __ftmp_33 = ctx.R0;
            ctx.Z = (__ftmp_33 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020368A0u, true);
                goto _L_0x020368A0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020368C0u, 0x00000005, true);
            uint __ftmp_34 = ctx.R4;
            uint __frhs_13 = 0x00000000;
            uint __ftmp_35 = unchecked(__ftmp_34 + __frhs_13);
            ctx.C = ((__ftmp_35) < (__ftmp_34));
            ctx.V = (((int)(((__ftmp_34 ^ __ftmp_35) & (__frhs_13 ^ __ftmp_35)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_35;
            // After the wait, calls FUN_02032AA8 with R0 = R4, R1 = 0 and R2 = 0; the
            // indirect-call path joins just after this call.
            ctx.R1 = 0x00000000;
            uint __ftmp_36 = unchecked((uint)0);
            ctx.N = ((int)__ftmp_36 < 0);
            ctx.Z = (__ftmp_36 == 0);
            ctx.R2 = __ftmp_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8u, true);
            ctx.R14 = 0x020368CBu;
            Recomp.PushActiveCall(0x020368CAu);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020368CAu)) {
                return;
            }
        _L_0x020368CA: Scheduler.Cycles += CPUTiming.FetchCycles(0x020368C0u, 0x00000007, true);
            // Extracts bits 23–24 of the word at R5 + 0x10 as a value from 0 to 3: shifting left
            // by 7 moves bit 24 to bit 31 and the right shift by 30 keeps the top two, so
            // 0x01800000 gives 3 and 0x00800000 gives 1; C ends up as bit 22 of the loaded word.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 0x00000010));
            // FUN_02032ADC receives R0 = R4 + 0x44 and R1 = the two-bit field.
            ctx.R4 = unchecked(ctx.R4 + 0x00000044);
            ctx.R1 = unchecked(ctx.R1 << 0x00000007);
            uint __ftmp_39 = ctx.R4;
            uint __frhs_15 = 0x00000000;
            uint __ftmp_40 = unchecked(__ftmp_39 + __frhs_15);
            ctx.V = (((int)(((__ftmp_39 ^ __ftmp_40) & (__frhs_15 ^ __ftmp_40)) & 0x80000000)) < 0);
            ctx.R0 = __ftmp_40;
            uint __ftmp_41 = unchecked(ctx.R1 >> 0x0000001E);
            ctx.N = ((int)__ftmp_41 < 0);
            ctx.Z = (__ftmp_41 == 0);
            ctx.C = ((ctx.R1 & 0x20000000) != 0);
            ctx.R1 = __ftmp_41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ADCu, true);
            ctx.R14 = 0x020368D9u;
            Recomp.PushActiveCall(0x020368D8u);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020368D8u)) {
                return;
            }
        // Shared exit: R0 is set to 0, the 16-byte block is dropped, and the six saved words are
        // popped into R3–R7 and lr, with cycles charged for the sequential reads.
        _L_0x020368D8: ;
            uint __ftmp_42, __ftmp_43, lr;
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020368C0u, 0x00000003, true);
                uint __ftmp_44 = 0x00000000;
                ctx.N = ((int)__ftmp_44 < 0);
                ctx.Z = (__ftmp_44 == 0);
                ctx.R0 = __ftmp_44;
                ctx.R13 = (uint)(ctx.R13 + 0x00000010);
                uint __sp_1 = ctx.R13;
                uint __addr_1 = __sp_1;
                ctx.R3 = Memory.Read32((uint)(__addr_1 + 0x00000000));
                ctx.R4 = Memory.Read32((uint)(__addr_1 + 0x00000004));
                ctx.R5 = Memory.Read32((uint)(__addr_1 + 0x00000008));
                ctx.R6 = Memory.Read32((uint)(__addr_1 + 0x0000000C));
                ctx.R7 = Memory.Read32((uint)(__addr_1 + 0x00000010));
                lr = Memory.Read32((uint)(__addr_1 + 0x00000014));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_1, 6, false);
                ctx.R13 = (uint)(__sp_1 + 0x00000018);
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 0x00000001) != 0);
                // A popped address equal to the entry return address is a plain return; otherwise
                // an address matching one of this routine's labels continues there, and 0x020368D8
                // reruns the exit block through the loop.
                if (((lr & 0xFFFFFFFEu) == __entryMode)) { goto _L_Exit_0; }
                __ftmp_42 = unchecked(lr & 0xFFFFFFFEu);
                if (__ftmp_42 <= 0x020368ACu) {
                    if (__ftmp_42 <= 0x02036886u) {
                        if (__ftmp_42 == 0x02036884u) { goto _L_0x02036884; }
                        if (__ftmp_42 == 0x02036886u) { goto _L_0x02036886; }
                        break;
                    }
                    if (__ftmp_42 == 0x020368A0u) { goto _L_0x020368A0; }
                    if (__ftmp_42 == 0x020368ACu) { goto _L_0x020368AC; }
                    break;
                }
                if (__ftmp_42 <= 0x020368BCu) {
                    if (__ftmp_42 == 0x020368BAu) { goto _L_0x020368BA; }
                    if (__ftmp_42 == 0x020368BCu) { goto _L_0x020368BC; }
                    break;
                }
                if (__ftmp_42 == 0x020368CAu) { goto _L_0x020368CA; }
            } while (__ftmp_42 == 0x020368D8u);
            // An address inside the routine's range that matches no label throws JumpError; any
            // other address leaves through IndirectJump, after which TailJump gets the R14 value
            // captured just before that call and the entry return address.
            if ((((lr & 0xFFFFFFFEu) >= 0x0203681Eu && (lr & 0xFFFFFFFEu) <= 0x020368E7u))) {
                throw Recomp.JumpError("FUN_0203681C", 0x020368DCu, lr);
            }
            __ftmp_43 = ctx.R14;
            Recomp.IndirectJump(ctx, lr);
            Recomp.TailJump(ctx, __ftmp_43, __entryMode);
        // Clears CPSR bit 5 and then sets it from bit 0 of the popped return address, so an odd
        // address sets 0x20 (Thumb state).
        _L_Exit_0: ctx.WriteCPSR((uint)(ctx.CPSR & 0xFFFFFFDFu | ((lr >> 0x00000000) & 0x00000001) << 0x00000005), 0x000000FF);
        }

    }
}
