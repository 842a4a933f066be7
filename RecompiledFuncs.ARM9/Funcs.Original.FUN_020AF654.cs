/*
 * Runs a Thumb routine on the emulated ARM9 CPU context. It saves R3–R7 and LR on the emulated
 * stack, reserves 40 bytes of locals, then branches on the word that R1 points to. That word is
 * tested against four literal values, and anything else goes to a default path. Each branch calls
 * other emulated routines through ctx, keeping the first argument in R5, the second in R4, the
 * third in R6 and the fourth at [sp+4]. Each branch ends with R0 = 0, R0 = 1 or the result of
 * FUN_020AC4D4. After every call an unwinding state can make the method return early, and a later
 * entry with a pending resume jumps straight to the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0–R3, plus a byte in the caller's first stacked argument slot,
        /// and leaves its result in ctx.R0. All register and memory effects go through ctx and the
        /// emulated memory, so nothing is returned in C#.
        /// </summary>
        public static void FUN_020AF654(RecompContext ctx)
        {
#pragma warning disable CS0162
            // 34272852 is the decimal form of 0x020AF654, the address in the method name. The same
            // decimal-for-hex pairing holds for every label address used below.
            NoteEntry(34272852);
            // This is the caller's return address with the Thumb bit cleared, not this routine's
            // start. For example, the nested call further down sets R14 = 34272955, so the inner
            // invocation gets _funcBase = 34272954. The epilogue compares the popped LR with this
            // value to decide on a plain return.
            uint _funcBase = ctx.R14 & ~(1u);
            // A resumed entry skips the prologue entirely, so the frame already sitting at R13 is
            // used as it stands. Register values come from ctx as it was left.
            if (HasPendingResume)
            {
                // Each test pairs a label address with a goto to that label, and the first
                // accepted one wins. The list covers every return point after a call and also
                // several branch targets.
                if (TakePendingResume(34272882)) goto L_020AF672;
                if (TakePendingResume(34272884)) goto L_020AF674;
                if (TakePendingResume(34272900)) goto L_020AF684;
                if (TakePendingResume(34272908)) goto L_020AF68C;
                if (TakePendingResume(34272918)) goto L_020AF696;
                if (TakePendingResume(34272924)) goto L_020AF69C;
                if (TakePendingResume(34272938)) goto L_020AF6AA;
                if (TakePendingResume(34272954)) goto L_020AF6BA;
                if (TakePendingResume(34272962)) goto L_020AF6C2;
                if (TakePendingResume(34272968)) goto L_020AF6C8;
                if (TakePendingResume(34272978)) goto L_020AF6D2;
                if (TakePendingResume(34272994)) goto L_020AF6E2;
                if (TakePendingResume(34273002)) goto L_020AF6EA;
                if (TakePendingResume(34273010)) goto L_020AF6F2;
                if (TakePendingResume(34273026)) goto L_020AF702;
                if (TakePendingResume(34273030)) goto L_020AF706;
                if (TakePendingResume(34273036)) goto L_020AF70C;
                if (TakePendingResume(34273040)) goto L_020AF710;
                if (TakePendingResume(34273046)) goto L_020AF716;
                if (TakePendingResume(34273048)) goto L_020AF718;
                if (TakePendingResume(34273070)) goto L_020AF72E;
                if (TakePendingResume(34273098)) goto L_020AF74A;
                if (TakePendingResume(34273104)) goto L_020AF750;
                if (TakePendingResume(34273108)) goto L_020AF754;
                if (TakePendingResume(34273114)) goto L_020AF75A;
                if (TakePendingResume(34273116)) goto L_020AF75C;
                if (TakePendingResume(34273122)) goto L_020AF762;
                if (TakePendingResume(34273138)) goto L_020AF772;
                if (TakePendingResume(34273146)) goto L_020AF77A;
                if (TakePendingResume(34273154)) goto L_020AF782;
                if (TakePendingResume(34273170)) goto L_020AF792;
                if (TakePendingResume(34273176)) goto L_020AF798;
                if (TakePendingResume(34273178)) goto L_020AF79A;
                if (TakePendingResume(34273192)) goto L_020AF7A8;
                if (TakePendingResume(34273200)) goto L_020AF7B0;
                if (TakePendingResume(34273210)) goto L_020AF7BA;
                if (TakePendingResume(34273222)) goto L_020AF7C6;
                if (TakePendingResume(34273224)) goto L_020AF7C8;
                if (TakePendingResume(34273248)) goto L_020AF7E0;
                if (TakePendingResume(34273250)) goto L_020AF7E2;
                if (TakePendingResume(34273252)) goto L_020AF7E4;
                if (TakePendingResume(34273258)) goto L_020AF7EA;
                if (TakePendingResume(34273264)) goto L_020AF7F0;
                if (TakePendingResume(34273268)) goto L_020AF7F4;
                if (TakePendingResume(34273270)) goto L_020AF7F6;
                if (TakePendingResume(34273312)) goto L_020AF820;
                if (TakePendingResume(34273314)) goto L_020AF822;
                if (TakePendingResume(34273316)) goto L_020AF824;
            }
            // Charges fetch time for the entry instructions. The first argument to FetchCycles
            // steps in 32s (34272832, 34272864, ...), and each call charges the given instruction
            // count against one such span.
            Scheduler.Cycles += CPUTiming.FetchCycles(34272832, 6, true) + CPUTiming.FetchCycles(34272864, 4, true);
            NoteBlock(ctx, 34272852);
            // Pending scheduler events run at block boundaries only, once the accumulated cycles
            // reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 34272852);
            }
            // The six pushed words fill [sp-24, sp) in register order, R3 lowest and LR highest.
            // The epilogue reads them back in the same order.
            uint var_C = ctx.R13;
            uint var_18 = var_C - 24;
            Write32(var_18, ctx.R3);
            Write32(var_18 + 4, ctx.R4);
            Write32(var_18 + 8, ctx.R5);
            Write32(var_18 + 12, ctx.R6);
            Write32(var_18 + 16, ctx.R7);
            Write32(var_18 + 20, ctx.R14);
            // Cycles are subtracted here rather than added. The multi-word store credits back a
            // saving for six sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_18, 6, true);
            // Together with the next line this lowers SP by 64 in total: 24 for the saved
            // registers and 40 for locals. The caller's stacked arguments therefore begin at R13 +
            // 64.
            ctx.R13 = var_C - 24;
            ctx.R13 = ctx.R13 - 40;
            // The three incoming arguments move into callee-saved registers so they survive the
            // calls below. R4 = second argument, R5 = first, R6 = third.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            // The word at the second argument is the value the whole routine switches on. It is
            // compared against 134217792, 167772192, 167772288 and 167804928.
            ctx.R0 = Word(ctx.R4);
            // The literal-pool load is charged as a word read at its pool address, even though the
            // constant is assigned directly on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273320);
            ctx.R2 = 167772192;
            // The fourth argument is parked at [sp+4] because R3 is clobbered by calls. It is
            // reread as a call argument on several later paths.
            Write32(ctx.R13 + 4, ctx.R3);
            uint var_R0_2 = ctx.R0;
            uint var_R2_2 = ctx.R2;
            // This is a compare of R0 against R2: N, Z and V are set from the subtraction, and C
            // is left untouched.
            uint cmpResult = var_R0_2 - var_R2_2;
            ctx.N = (int)(cmpResult) < 0;
            ctx.Z = cmpResult == 0;
            ctx.V = ((int)((var_R0_2 ^ var_R2_2) & (var_R0_2 ^ cmpResult)) < 0);
            // !Z && N == V is the signed greater-than test. For example, R0 = 167772200 gives a
            // positive difference with no overflow, so the code goes to L_020AF674.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272884, true);
                goto L_020AF674;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 1, true);

            // Greater-than has already been ruled out, so N == V here can only mean Z is set. This
            // branch therefore fires exactly when the word equals 167772192.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272908, true);
                goto L_020AF68C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273324);
            // This branch is reached only when the word is signed-less than 167772192. The word is
            // now checked for equality with 134217792.
            ctx.R1 = 134217792;
            uint var_R0_3 = ctx.R0;
            uint var_R1_3 = ctx.R1;
            uint sr8 = var_R0_3 - var_R1_3;
            ctx.Z = sr8 == 0;
            // A mismatch reaches the default handling at L_020AF7E4 through the one-instruction
            // block at L_020AF672.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272882, true);
                goto L_020AF672;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 1, true);
            // On this path R1 still holds 134217792, and L_020AF79A relies on that value for its
            // bit test.
            Scheduler.Cycles += CPUTiming.JumpCycles(34273178, true);
            goto L_020AF79A;
        L_020AF672:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273252, true);
            goto L_020AF7E4;
        L_020AF674:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 4, true);
            // Builds 167772192 + 96 = 167772288 as the next pivot in the signed search over the
            // switch values.
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 + 96;
            uint var_R0_4 = ctx.R0;
            uint var_R1_4 = ctx.R1;
            uint add8 = var_R0_4 - var_R1_4;
            ctx.N = (int)(add8) < 0;
            ctx.Z = add8 == 0;
            ctx.V = ((int)((var_R0_4 ^ var_R1_4) & (var_R0_4 ^ add8)) < 0);
            // A signed value above 167772288 is only accepted if it equals 167804928. Anything
            // else falls to the default path.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272900, true);
                goto L_020AF684;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272864, 2, true) + CPUTiming.FetchCycles(34272896, 1, true);
            // R2 becomes 167772288. An exact match goes to L_020AF6C8, and any other value below
            // it goes to the default path.
            ctx.R2 = ctx.R2 + 96;
            uint var_R0_5 = ctx.R0;
            uint var_R2_5 = ctx.R2;
            uint cmp8 = var_R0_5 - var_R2_5;
            ctx.Z = cmp8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272968, true);
                goto L_020AF6C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273252, true);
            goto L_020AF7E4;
        L_020AF684:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273328);
            ctx.R1 = 167804928;
            uint var_R0_6 = ctx.R0;
            uint var_R1_6 = ctx.R1;
            uint cmp9 = var_R0_6 - var_R1_6;
            ctx.Z = cmp9 == 0;
            // Equality with 167804928 selects the L_020AF718 path. Every other value goes to
            // L_020AF7E4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273048, true);
                goto L_020AF718;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273252, true);
            goto L_020AF7E4;
        L_020AF68C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 5, true);
            // Case 167772192 starts here. FUN_020AC4D4 receives R0 = word at second argument + 4,
            // R1 = third argument and R2 = fourth argument.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = ctx.R6;
            // Adding zero copies R3 into R2 while updating flags. N and Z follow the value, and C
            // and V always come out false because adding 0 cannot wrap or overflow.
            uint var_R3_2 = ctx.R3;
            uint var_1_2 = 0;
            uint add9 = var_R3_2 + var_1_2;
            ctx.N = (int)(add9) < 0;
            ctx.Z = add9 == 0;
            ctx.C = (add9 < var_R3_2);
            ctx.V = ((int)((var_R3_2 ^ add9) & (var_1_2 ^ add9)) < 0);
            ctx.R2 = add9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34260180, true);
            // The return address is the call site with bit 0 set (34272918 | 1), which marks it as
            // Thumb. The epilogue uses that bit to restore the T flag.
            ctx.R14 = 34272919;
            // Every call is bracketed the same way. If unwinding starts inside the callee and
            // TryResumeAt does not take this site, the method returns at once and leaves the frame
            // on the emulated stack.
            PushActiveCall(34272918);
            Funcs.FUN_020AC4D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34272918)) return;
        L_020AF696:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 2, true);
            uint var_R0_8 = ctx.R0;
            uint var_0_8 = 0x0;
            uint sr10 = var_R0_8 - var_0_8;
            ctx.Z = sr10 == 0;
            ctx.C = (var_R0_8 >= var_0_8);
            ctx.V = ((int)((var_R0_8 ^ var_0_8) & (var_R0_8 ^ sr10)) < 0);
            // A zero result continues this case. Any nonzero result jumps through L_020AF7E0 to
            // L_020AF70C, which returns 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272924, true);
                goto L_020AF69C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273248, true);
            goto L_020AF7E0;
        L_020AF69C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272896, 2, true) + CPUTiming.FetchCycles(34272928, 2, true);
            // The word at offset 24 of the object at second argument + 4 gates the next step. When
            // it is zero, the code skips to L_020AF6C8 with no nested call.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R1 = Word(ctx.R0 + 24);
            uint var_R1_5 = ctx.R1;
            uint var_0_9 = 0x0;
            uint sr11 = var_R1_5 - var_0_9;
            ctx.N = (int)(sr11) < 0;
            ctx.Z = sr11 == 0;
            ctx.C = (var_R1_5 >= var_0_9);
            ctx.V = ((int)((var_R1_5 ^ var_0_9) & (var_R1_5 ^ sr11)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272968, true);
                goto L_020AF6C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272928, 3, true);
            // FUN_020A4554 receives a pointer to the local at sp+16 in R0 and the nonzero word
            // just loaded in R1.
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227540, true);
            ctx.R14 = 34272939;
            PushActiveCall(34272938);
            Funcs.FUN_020A4554(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34272938)) return;
        L_020AF6AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272928, 8, true);
            // Storing 0 at [sp] passes a zero fifth argument to the nested call. That slot becomes
            // the callee's R13 + 64, so its byte test at L_020AF7F6 sees zero and takes the
            // return-0 exit there.
            ctx.R0 = 0x0;
            Write32(ctx.R13, ctx.R0);
            // The nested call reuses this invocation's first, third and fourth arguments. Its
            // second argument is the local at sp+16 instead of the original pointer.
            ctx.R3 = Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R13 + 16;
            uint var_R6_2 = ctx.R6;
            uint var_0_10 = 0x0;
            uint add10 = var_R6_2 + var_0_10;
            ctx.N = (int)(add10) < 0;
            ctx.Z = add10 == 0;
            ctx.C = (add10 < var_R6_2);
            ctx.V = ((int)((var_R6_2 ^ add10) & (var_0_10 ^ add10)) < 0);
            ctx.R2 = add10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34272852, true);
            ctx.R14 = 34272955;
            PushActiveCall(34272954);
            // The routine calls itself directly. Each level adds another 64-byte frame and its own
            // PushActiveCall entry.
            Funcs.FUN_020AF654(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34272954)) return;
        L_020AF6BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272928, 3, true) + CPUTiming.FetchCycles(34272960, 1, true);
            uint var_R0_10 = ctx.R0;
            uint var_0_11 = 0x0;
            uint add11 = var_R0_10 + var_0_11;
            ctx.N = (int)(add11) < 0;
            ctx.Z = add11 == 0;
            ctx.C = (add11 < var_R0_10);
            ctx.V = ((int)((var_R0_10 ^ add11) & (var_0_11 ^ add11)) < 0);
            // The nested result is kept in R7 across the FUN_020A414C call, which receives the
            // same sp+16 local. It is tested afterwards.
            ctx.R7 = add11;
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34272963;
            PushActiveCall(34272962);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34272962)) return;
        L_020AF6C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272960, 2, true);
            uint var_R7_2 = ctx.R7;
            uint var_0_12 = 0x0;
            uint sr12 = var_R7_2 - var_0_12;
            ctx.Z = sr12 == 0;
            ctx.C = (var_R7_2 >= var_0_12);
            ctx.V = ((int)((var_R7_2 ^ var_0_12) & (var_R7_2 ^ sr12)) < 0);
            // A zero result falls through to L_020AF6C8. Nonzero returns 1 via L_020AF7E0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272968, true);
                goto L_020AF6C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272960, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273248, true);
            goto L_020AF7E0;
        L_020AF6C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272960, 4, true);
            // L_020AF6C8 is shared by case 167772288 and the zero outcomes of case 167772192. It
            // reloads word +24 of the object at second argument + 4.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R0 = Word(ctx.R0 + 24);
            uint var_R0_12 = ctx.R0;
            ctx.Z = var_R0_12 == 0;
            // When that word is zero, the remaining work is the optional lookup at L_020AF7F6.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34272978, true);
                goto L_020AF6D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34272960, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273270, true);
            goto L_020AF7F6;
        L_020AF6D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272960, 7, true) + CPUTiming.FetchCycles(34272992, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273332);
            // Fills a two-word local at sp+32 with 16777217 and 0. The pointer to it is handed to
            // FUN_020AFCAC as the fifth argument further down.
            ctx.R0 = 16777217;
            ctx.R1 = ctx.R4;
            Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R13 + 36, ctx.R0);
            uint var_R5_2 = ctx.R5;
            uint var_0_13 = 0x0;
            uint add13 = var_R5_2 + var_0_13;
            ctx.N = (int)(add13) < 0;
            ctx.Z = add13 == 0;
            ctx.C = (add13 < var_R5_2);
            ctx.V = ((int)((var_R5_2 ^ add13) & (var_0_13 ^ add13)) < 0);
            // Three FUN_020B0008 calls follow, all with the first argument in R0. R1 is, in turn,
            // the second argument, the third argument and the saved fourth argument.
            ctx.R0 = add13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34272995;
            PushActiveCall(34272994);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34272994)) return;
        L_020AF6E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272992, 4, true);
            ctx.R0 = ctx.R5;
            uint var_R6_3 = ctx.R6;
            uint var_184_2 = 0x0;
            uint add14 = var_R6_3 + var_184_2;
            ctx.N = (int)(add14) < 0;
            ctx.Z = add14 == 0;
            ctx.C = (add14 < var_R6_3);
            ctx.V = ((int)((var_R6_3 ^ add14) & (var_184_2 ^ add14)) < 0);
            ctx.R1 = add14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273003;
            PushActiveCall(34273002);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273002)) return;
        L_020AF6EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272992, 4, true);
            ctx.R1 = Word(ctx.R13 + 4);
            uint var_R5_3 = ctx.R5;
            uint var_0_14 = 0x0;
            uint add15 = var_R5_3 + var_0_14;
            ctx.N = (int)(add15) < 0;
            ctx.Z = add15 == 0;
            ctx.C = (add15 < var_R5_3);
            ctx.V = ((int)((var_R5_3 ^ add15) & (var_0_14 ^ add15)) < 0);
            ctx.R0 = add15;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273011;
            PushActiveCall(34273010);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273010)) return;
        L_020AF6F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34272992, 7, true) + CPUTiming.FetchCycles(34273024, 1, true);
            // R7 keeps the pointer to the sp+32 local because the shared blocks at L_020AF706 and
            // L_020AF710 pass R7 to FUN_020A414C.
            ctx.R7 = ctx.R13 + 32;
            ctx.R1 = Word(ctx.R4 + 4);
            uint var_R5_5 = ctx.R5;
            uint var_0_15 = 0x0;
            uint add16 = var_R5_5 + var_0_15;
            ctx.C = (add16 < var_R5_5);
            ctx.V = ((int)((var_R5_5 ^ add16) & (var_0_15 ^ add16)) < 0);
            ctx.R0 = add16;
            // FUN_020AFCAC gets R0 = first argument, R1 = word at second argument + 4, R2 = 6, R3
            // = 3, and the sp+32 pointer in the stacked fifth slot.
            ctx.R2 = 6;
            uint var_3_3 = 0x3;
            ctx.N = (int)(var_3_3) < 0;
            ctx.Z = var_3_3 == 0;
            ctx.R3 = var_3_3;
            Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476, true);
            ctx.R14 = 34273027;
            PushActiveCall(34273026);
            Funcs.FUN_020AFCAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273026)) return;
        L_020AF702:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 2, true);
            uint var_R0_17 = ctx.R0;
            ctx.Z = var_R0_17 == 0;
            // Both outcomes pass R7 to FUN_020A414C. Nonzero then returns 1 through L_020AF70C;
            // zero goes on to L_020AF7F6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273040, true);
                goto L_020AF710;
            }
        L_020AF706:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 3, true);
            // Because other paths jump into this block, it has its own block note and event check.
            NoteBlock(ctx, 34273030);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 34273030);
            }
            uint var_R7_4 = ctx.R7;
            uint var_0_18 = 0x0;
            uint add18 = var_R7_4 + var_0_18;
            ctx.N = (int)(add18) < 0;
            ctx.Z = add18 == 0;
            ctx.C = (add18 < var_R7_4);
            ctx.V = ((int)((var_R7_4 ^ add18) & (var_0_18 ^ add18)) < 0);
            ctx.R0 = add18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273037;
            PushActiveCall(34273036);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273036)) return;
        L_020AF70C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 2, true);
            NoteBlock(ctx, 34273036);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 34273036);
            }
            // Sets R0 = 1 and jumps straight to the epilogue. This is the common success exit for
            // several paths.
            uint var_1_4 = 0x1;
            ctx.N = (int)(var_1_4) < 0;
            ctx.Z = var_1_4 == 0;
            ctx.R0 = var_1_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34273316, true);
            goto L_020AF824;
        L_020AF710:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 3, true);
            // This block is also reached from L_020AF798 with R7 = sp+24, so the local it hands on
            // depends on the path taken.
            NoteBlock(ctx, 34273040);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 34273040);
            }
            uint var_R7_6 = ctx.R7;
            uint var_0_19 = 0x0;
            uint add20 = var_R7_6 + var_0_19;
            ctx.N = (int)(add20) < 0;
            ctx.Z = add20 == 0;
            ctx.C = (add20 < var_R7_6);
            ctx.V = ((int)((var_R7_6 ^ add20) & (var_0_19 ^ add20)) < 0);
            ctx.R0 = add20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273047;
            PushActiveCall(34273046);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273046)) return;
        L_020AF716:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 1, true);
            // After the call, control continues at the stacked-argument lookup rather than
            // returning directly.
            Scheduler.Cycles += CPUTiming.JumpCycles(34273270, true);
            goto L_020AF7F6;
        L_020AF718:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273024, 4, true) + CPUTiming.FetchCycles(34273056, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273332);
            // Case 167804928 starts here. A two-word local at sp+8 is set to 16777217 and 0, and
            // its address goes to FUN_020AC2EC in R2.
            ctx.R0 = 16777217;
            ctx.R7 = Word(ctx.R4 + 4);
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R13 + 12, ctx.R0);
            // R0 follows two pointers: the word at +28 of the object at second argument + 4, and
            // then that object's word at +24.
            ctx.R0 = Word(ctx.R7 + 28);
            uint var_R6_4 = ctx.R6;
            uint var_0_20 = 0x0;
            uint add21 = var_R6_4 + var_0_20;
            ctx.N = (int)(add21) < 0;
            ctx.Z = add21 == 0;
            ctx.C = (add21 < var_R6_4);
            ctx.V = ((int)((var_R6_4 ^ add21) & (var_0_20 ^ add21)) < 0);
            ctx.R1 = add21;
            ctx.R0 = Word(ctx.R0 + 24);
            ctx.R2 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692, true);
            ctx.R14 = 34273071;
            PushActiveCall(34273070);
            Funcs.FUN_020AC2EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273070)) return;
        L_020AF72E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273056, 2, true);
            uint var_R0_23 = ctx.R0;
            uint var_0_24 = 0x0;
            uint sr14 = var_R0_23 - var_0_24;
            ctx.N = (int)(sr14) < 0;
            ctx.Z = sr14 == 0;
            ctx.C = (var_R0_23 >= var_0_24);
            ctx.V = ((int)((var_R0_23 ^ var_0_24) & (var_R0_23 ^ sr14)) < 0);
            // A zero result skips to L_020AF754, which passes sp+8 to FUN_020A414C and sets R0 =
            // 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273108, true);
                goto L_020AF754;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273056, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273328);
            // The shift keeps only bit 15 of 167804928 (0x0A008000) and moves it to bit 25, so R1
            // becomes 0x02000000. The AND then tests that single bit of the word at sp+12.
            ctx.R1 = 167804928;
            ctx.R0 = Word(ctx.R13 + 12);
            uint lsl_amt_1_17 = (uint)(ctx.R1 << 10);
            ctx.C = ((ctx.R1 & (1u << (32 - (10)))) != 0);
            ctx.R1 = lsl_amt_1_17;
            uint var_R0_24 = ctx.R0;
            uint var_R1_17 = ctx.R1;
            uint and_res_1_23 = var_R1_17 & var_R0_24;
            ctx.N = (int)(and_res_1_23) < 0;
            ctx.Z = and_res_1_23 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273108, true);
                goto L_020AF754;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273056, 2, true) + CPUTiming.FetchCycles(34273088, 5, true);
            // Shifting left 8 and then logically right 5 keeps the low 24 bits times 8. For
            // example, 5 becomes 0x500 and then 0x28 = 40.
            ctx.R0 = ctx.R0 << 8;
            // The destination handed to FUN_020A4174 is the object at second argument + 4, plus
            // 44, plus the scaled offset. R1 carries the saved fourth argument.
            ctx.R7 = ctx.R7 + 44;
            ctx.R0 = ctx.R0 >> 5;
            ctx.R1 = Word(ctx.R13 + 4);
            uint var_R7_7 = ctx.R7;
            uint var_R0_26 = ctx.R0;
            uint add28 = var_R7_7 + var_R0_26;
            ctx.N = (int)(add28) < 0;
            ctx.Z = add28 == 0;
            ctx.C = (add28 < var_R7_7);
            ctx.V = ((int)((var_R7_7 ^ add28) & (var_R0_26 ^ add28)) < 0);
            ctx.R0 = add28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548, true);
            ctx.R14 = 34273099;
            PushActiveCall(34273098);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273098)) return;
        L_020AF74A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273088, 3, true);
            // The sp+8 local goes to FUN_020A414C on both exits of this case, so it is never left
            // without that call.
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273105;
            PushActiveCall(34273104);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273104)) return;
        L_020AF750:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273088, 2, true);
            // R0 = 1 on this exit and 0 on the other. L_020AF75C turns 1 into a return of 1 and 0
            // into the fallback at L_020AF762.
            ctx.R0 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34273116, true);
            goto L_020AF75C;
        L_020AF754:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273088, 3, true);
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
            ctx.R14 = 34273115;
            PushActiveCall(34273114);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273114)) return;
        L_020AF75A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273088, 1, true);
            ctx.R0 = 0x0;
        L_020AF75C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273088, 2, true);
            uint var_R0_28 = ctx.R0;
            uint var_0_29 = 0x0;
            uint sr15 = var_R0_28 - var_0_29;
            ctx.Z = sr15 == 0;
            ctx.C = (var_R0_28 >= var_0_29);
            ctx.V = ((int)((var_R0_28 ^ var_0_29) & (var_R0_28 ^ sr15)) < 0);
            // A zero result falls back to L_020AF762, which repeats the L_020AF6D2 sequence using
            // a separate local at sp+24.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273122, true);
                goto L_020AF762;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273120, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273248, true);
            goto L_020AF7E0;
        L_020AF762:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273120, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273332);
            // Same setup as at sp+32 above: 16777217 and 0. It feeds the same three FUN_020B0008
            // calls and the FUN_020AFCAC call.
            ctx.R0 = 16777217;
            ctx.R1 = ctx.R4;
            Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = 0x0;
            Write32(ctx.R13 + 28, ctx.R0);
            uint var_R5_10 = ctx.R5;
            uint var_0_31 = 0x0;
            uint add31 = var_R5_10 + var_0_31;
            ctx.N = (int)(add31) < 0;
            ctx.Z = add31 == 0;
            ctx.C = (add31 < var_R5_10);
            ctx.V = ((int)((var_R5_10 ^ add31) & (var_0_31 ^ add31)) < 0);
            ctx.R0 = add31;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273139;
            PushActiveCall(34273138);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273138)) return;
        L_020AF772:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273120, 4, true);
            ctx.R0 = ctx.R5;
            uint var_R6_5 = ctx.R6;
            uint var_188_2 = 0x0;
            uint add32 = var_R6_5 + var_188_2;
            ctx.N = (int)(add32) < 0;
            ctx.Z = add32 == 0;
            ctx.C = (add32 < var_R6_5);
            ctx.V = ((int)((var_R6_5 ^ add32) & (var_188_2 ^ add32)) < 0);
            ctx.R1 = add32;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273147;
            PushActiveCall(34273146);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273146)) return;
        L_020AF77A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273120, 3, true) + CPUTiming.FetchCycles(34273152, 1, true);
            ctx.R1 = Word(ctx.R13 + 4);
            uint var_R5_12 = ctx.R5;
            uint var_0_33 = 0x0;
            uint add34 = var_R5_12 + var_0_33;
            ctx.N = (int)(add34) < 0;
            ctx.Z = add34 == 0;
            ctx.C = (add34 < var_R5_12);
            ctx.V = ((int)((var_R5_12 ^ add34) & (var_0_33 ^ add34)) < 0);
            ctx.R0 = add34;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
            ctx.R14 = 34273155;
            PushActiveCall(34273154);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273154)) return;
        L_020AF782:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273152, 8, true);
            // R7 now points at sp+24, so the shared blocks this path jumps to will pass sp+24, not
            // sp+32, to FUN_020A414C.
            ctx.R7 = ctx.R13 + 24;
            ctx.R1 = Word(ctx.R4 + 4);
            uint var_R5_15 = ctx.R5;
            uint var_0_34 = 0x0;
            uint add36 = var_R5_15 + var_0_34;
            ctx.C = (add36 < var_R5_15);
            ctx.V = ((int)((var_R5_15 ^ add36) & (var_0_34 ^ add36)) < 0);
            ctx.R0 = add36;
            ctx.R2 = 6;
            uint var_3_5 = 0x3;
            ctx.N = (int)(var_3_5) < 0;
            ctx.Z = var_3_5 == 0;
            ctx.R3 = var_3_5;
            Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34274476, true);
            ctx.R14 = 34273171;
            PushActiveCall(34273170);
            Funcs.FUN_020AFCAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273170)) return;
        L_020AF792:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273152, 2, true);
            uint var_R0_36 = ctx.R0;
            ctx.Z = var_R0_36 == 0;
            // These two jumps reuse the tails of the earlier sequence. Nonzero gives FUN_020A414C
            // and then a return of 1; zero gives FUN_020A414C and then L_020AF7F6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273176, true);
                goto L_020AF798;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273152, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273030, true);
            goto L_020AF706;
        L_020AF798:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273152, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273040, true);
            goto L_020AF710;
        L_020AF79A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273152, 3, true) + CPUTiming.FetchCycles(34273184, 1, true);
            // Case 134217792 starts here. R0 becomes the word at the third argument, and R1 is
            // still 134217792 from the switch.
            ctx.R0 = Word(ctx.R6);
            // 134217792 (0x08000040) shifted left 20 keeps only bit 6, moved to bit 26, so R1 =
            // 0x04000000. A set bit selects L_020AF7BA.
            ctx.R1 = ctx.R1 << 20;
            uint var_R1_13 = ctx.R1;
            uint var_R0_38 = ctx.R0;
            uint and_res_7_15 = var_R1_13 & var_R0_38;
            ctx.Z = and_res_7_15 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273210, true);
                goto L_020AF7BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273184, 3, true);
            uint var_R4_6 = ctx.R4;
            uint var_0_36 = 0x0;
            uint add37 = var_R4_6 + var_0_36;
            ctx.N = (int)(add37) < 0;
            ctx.Z = add37 == 0;
            ctx.C = (add37 < var_R4_6);
            ctx.V = ((int)((var_R4_6 ^ add37) & (var_0_36 ^ add37)) < 0);
            // The first FUN_020A8D40 call takes the second argument. Its result replaces R4, which
            // is safe to lose because this path ends with a return of 0.
            ctx.R0 = add37;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34273193;
            PushActiveCall(34273192);
            Funcs.FUN_020A8D40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273192)) return;
        L_020AF7A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273184, 4, true);
            // R4 now holds the first result. The second call gets the third argument, and its
            // result becomes R3.
            ctx.R4 = ctx.R0;
            uint var_R6_7 = ctx.R6;
            uint var_0_37 = 0x0;
            uint add39 = var_R6_7 + var_0_37;
            ctx.N = (int)(add39) < 0;
            ctx.Z = add39 == 0;
            ctx.C = (add39 < var_R6_7);
            ctx.V = ((int)((var_R6_7 ^ add39) & (var_0_37 ^ add39)) < 0);
            ctx.R0 = add39;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34273201;
            PushActiveCall(34273200);
            Funcs.FUN_020A8D40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273200)) return;
        L_020AF7B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273184, 5, true);
            // FUN_020B30B4 is then called with the first argument, the constant 34645011, the
            // first result and the second result. It runs through the shared call block at
            // L_020AF7F0.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273336);
            ctx.R1 = 34645011;
            uint var_R4_7 = ctx.R4;
            uint var_0_39 = 0x0;
            uint add40 = var_R4_7 + var_0_39;
            ctx.N = (int)(add40) < 0;
            ctx.Z = add40 == 0;
            ctx.C = (add40 < var_R4_7);
            ctx.V = ((int)((var_R4_7 ^ add40) & (var_0_39 ^ add40)) < 0);
            ctx.R2 = add40;
            Scheduler.Cycles += CPUTiming.JumpCycles(34273264, true);
            goto L_020AF7F0;
        L_020AF7BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273184, 3, true) + CPUTiming.FetchCycles(34273216, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273340);
            // The compare uses the word at the third argument, which is in R0 from L_020AF79A. The
            // load on the following line replaces R0 without changing the flags.
            ctx.R1 = 83886084;
            uint var_R0_40 = ctx.R0;
            uint var_R1_25 = ctx.R1;
            uint cmp40 = var_R0_40 - var_R1_25;
            ctx.N = (int)(cmp40) < 0;
            ctx.Z = cmp40 == 0;
            ctx.C = (var_R0_40 >= var_R1_25);
            ctx.V = ((int)((var_R0_40 ^ var_R1_25) & (var_R0_40 ^ cmp40)) < 0);
            ctx.R0 = Word(ctx.R6 + 4);
            // Only an exact match calls FUN_020189D8 on the word at third argument + 4. Otherwise
            // that word itself is used as the index below.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273224, true);
                goto L_020AF7C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273216, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34273223;
            PushActiveCall(34273222);
            Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273222)) return;
        L_020AF7C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273216, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273224, true);
        L_020AF7C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273216, 3, true);
            // R2 points to the table holder at second argument + 4. Its word at +28 is the bound
            // and its word at +24 is the base.
            ctx.R2 = Word(ctx.R4 + 4);
            uint var_R0_42 = ctx.R0;
            uint var_0_42 = 0x0;
            uint cmp42 = var_R0_42 - var_0_42;
            ctx.N = (int)(cmp42) < 0;
            ctx.C = (var_R0_42 >= var_0_42);
            ctx.V = ((int)((var_R0_42 ^ var_0_42) & (var_R0_42 ^ cmp42)) < 0);
            // A negative index (N != V after comparing with 0) returns 0.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273250, true);
                goto L_020AF7E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273216, 3, true);
            ctx.R1 = Word(ctx.R2 + 28);
            uint var_R0_44 = ctx.R0;
            uint var_R1_32 = ctx.R1;
            uint sr17 = var_R0_44 - var_R1_32;
            ctx.N = (int)(sr17) < 0;
            ctx.C = (var_R0_44 >= var_R1_32);
            ctx.V = ((int)((var_R0_44 ^ var_R1_32) & (var_R0_44 ^ sr17)) < 0);
            // An index at or above the bound (signed) also returns 0. Only 0 <= index < bound goes
            // on.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273250, true);
                goto L_020AF7E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273216, 6, true);
            // Entries are 8 bytes wide. For example, index 3 with base 0x1000 gives 0x1000 + 24 =
            // 0x1018, and that address goes to FUN_020A4174 together with the saved fourth
            // argument.
            ctx.R1 = Word(ctx.R2 + 24);
            ctx.R0 = ctx.R0 << 3;
            uint var_R1_33 = ctx.R1;
            uint var_R0_45 = ctx.R0;
            uint add47 = var_R1_33 + var_R0_45;
            ctx.N = (int)(add47) < 0;
            ctx.Z = add47 == 0;
            ctx.C = (add47 < var_R1_33);
            ctx.V = ((int)((var_R1_33 ^ add47) & (var_R0_45 ^ add47)) < 0);
            ctx.R0 = add47;
            ctx.R1 = Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548, true);
            ctx.R14 = 34273249;
            PushActiveCall(34273248);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273248)) return;
        L_020AF7E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 1, true);
            // Success of the lookup returns 1 through the shared block at L_020AF70C.
            Scheduler.Cycles += CPUTiming.JumpCycles(34273036, true);
            goto L_020AF70C;
        L_020AF7E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273314, true);
            goto L_020AF822;
        L_020AF7E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 3, true);
            // This is the default case for any unmatched switch word. FUN_020A8D40 runs on the
            // second argument, and its result becomes R2.
            uint var_R4_8 = ctx.R4;
            uint var_0_44 = 0x0;
            uint add48 = var_R4_8 + var_0_44;
            ctx.N = (int)(add48) < 0;
            ctx.Z = add48 == 0;
            ctx.C = (add48 < var_R4_8);
            ctx.V = ((int)((var_R4_8 ^ add48) & (var_0_44 ^ add48)) < 0);
            ctx.R0 = add48;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245952, true);
            ctx.R14 = 34273259;
            PushActiveCall(34273258);
            Funcs.FUN_020A8D40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273258)) return;
        L_020AF7EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 3, true);
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34273344);
            // The call at L_020AF7F0 then gets the first argument, the constant 34645031 and that
            // result. R3 is not set on this path and carries whatever value it already held.
            ctx.R1 = 34645031;
            uint var_R5_17 = ctx.R5;
            uint var_0_45 = 0x0;
            uint add51 = var_R5_17 + var_0_45;
            ctx.N = (int)(add51) < 0;
            ctx.Z = add51 == 0;
            ctx.C = (add51 < var_R5_17);
            ctx.V = ((int)((var_R5_17 ^ add51) & (var_0_45 ^ add51)) < 0);
            ctx.R0 = add51;
        L_020AF7F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 2, true);
            // This is shared by the default path and the 134217792 path. Both reach the return-0
            // exit afterwards.
            Scheduler.Cycles += CPUTiming.JumpCycles(34287796, true);
            ctx.R14 = 34273269;
            PushActiveCall(34273268);
            Funcs.FUN_020B30B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273268)) return;
        L_020AF7F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34273314, true);
            goto L_020AF822;
        L_020AF7F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 4, true);
            // R13 + 64 is the caller's first stacked argument slot, because 24 pushed bytes plus
            // 40 local bytes lie below it. Only its low byte is tested.
            ctx.R0 = ctx.R13 + 64;
            ctx.R0 = Read8(ctx.R0);
            uint var_R0_51 = ctx.R0;
            uint var_0_51 = 0x0;
            uint sr21 = var_R0_51 - var_0_51;
            ctx.Z = sr21 == 0;
            ctx.C = (var_R0_51 >= var_0_51);
            ctx.V = ((int)((var_R0_51 ^ var_0_51) & (var_R0_51 ^ sr21)) < 0);
            // A zero byte, which is what the nested self-call passes, returns 0 without the
            // lookup.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273314, true);
                goto L_020AF822;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273248, 1, true) + CPUTiming.FetchCycles(34273280, 7, true);
            // The entry address is the word at first argument + 24 plus 8 times the word at first
            // argument + 40. For example, index 2 with base 0x2000 gives entry 0x2010.
            ctx.R0 = Word(ctx.R5 + 40);
            ctx.R1 = Word(ctx.R5 + 24);
            ctx.R2 = ctx.R0 << 3;
            ctx.R3 = ctx.R1 + ctx.R2;
            // The entry's second word must equal the word at second argument + 4 for the lookup to
            // proceed. Any mismatch returns 0.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.R3 = Word(ctx.R3 + 4);
            uint var_R0_52 = ctx.R0;
            uint var_R3_7 = ctx.R3;
            uint sr23 = var_R0_52 - var_R3_7;
            ctx.Z = sr23 == 0;
            ctx.C = (var_R0_52 >= var_R3_7);
            ctx.V = ((int)((var_R0_52 ^ var_R3_7) & (var_R0_52 ^ sr23)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273314, true);
                goto L_020AF822;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273280, 4, true);
            // The entry's first word must also equal the word at the second argument, which is the
            // switch value. R1 + R2 is the entry address again.
            ctx.R3 = Word(ctx.R4);
            ctx.R0 = Word(ctx.R1 + ctx.R2);
            uint var_R3_8 = ctx.R3;
            uint var_R0_53 = ctx.R0;
            uint sr24 = var_R3_8 - var_R0_53;
            ctx.Z = sr24 == 0;
            ctx.C = (var_R3_8 >= var_R0_53);
            ctx.V = ((int)((var_R3_8 ^ var_R0_53) & (var_R3_8 ^ sr24)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34273314, true);
                goto L_020AF822;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34273280, 5, true);
            // Both words matched, so FUN_020AC4D4 gets the word at first argument + 52, the third
            // argument and the saved fourth argument.
            ctx.R0 = Word(ctx.R5 + 52);
            ctx.R2 = Word(ctx.R13 + 4);
            uint var_R6_8 = ctx.R6;
            uint var_0_53 = 0x0;
            uint add53 = var_R6_8 + var_0_53;
            ctx.N = (int)(add53) < 0;
            ctx.Z = add53 == 0;
            ctx.C = (add53 < var_R6_8);
            ctx.V = ((int)((var_R6_8 ^ add53) & (var_0_53 ^ add53)) < 0);
            ctx.R1 = add53;
            Scheduler.Cycles += CPUTiming.JumpCycles(34260180, true);
            ctx.R14 = 34273313;
            PushActiveCall(34273312);
            Funcs.FUN_020AC4D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34273312)) return;
        L_020AF820:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273312, 1, true);
            // Jumps past the R0 = 0 block, so FUN_020AC4D4's R0 becomes this routine's result
            // unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(34273316, true);
            goto L_020AF824;
        L_020AF822:
            Scheduler.Cycles += CPUTiming.FetchCycles(34273312, 1, true);
            // This is the common failure exit: R0 = 0, with N cleared and Z set to match.
            uint var_0_57 = 0x0;
            ctx.N = (int)(var_0_57) < 0;
            ctx.Z = var_0_57 == 0;
            ctx.R0 = var_0_57;
        L_020AF824:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34273312, 2, true);
            ctx.R13 = ctx.R13 + 40;
            uint var_R13 = ctx.R13;
            uint var_spBefore61 = var_R13;
            ctx.R3 = Read32(var_spBefore61);
            ctx.R4 = Read32(var_spBefore61 + 4);
            ctx.R5 = Read32(var_spBefore61 + 8);
            ctx.R6 = Read32(var_spBefore61 + 12);
            ctx.R7 = Read32(var_spBefore61 + 16);
            uint var_14 = Read32(var_spBefore61 + 20);
            // As with the push, the six sequential reads credit back a saving. The final argument
            // is false here, whereas the push passed true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_spBefore61, 6, false);
            // SP ends 64 bytes above its value inside the body, which is where it stood on entry.
            ctx.R13 = var_R13 + 24;
            // Bit 0 of the popped address tells JumpCycles whether the return target is Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(var_14, (var_14 & 1) != 0);
            // A popped address equal to the entry LR (bit 0 cleared) is an ordinary return to the
            // caller.
            if ((var_14 & ~1u) == _funcBase) goto L_Return;

            // Any other popped address is dispatched to a matching local label with bit 0 cleared.
            // Unmatched addresses fall through to L_IndirectJump.
            uint var_20 = var_14 & ~(1u);
            if (var_20 == 34272882) goto L_020AF672;
            else if (var_20 == 34272884) goto L_020AF674;
            else if (var_20 == 34272900) goto L_020AF684;
            else if (var_20 == 34272908) goto L_020AF68C;
            else if (var_20 == 34272924) goto L_020AF69C;
            else if (var_20 == 34272968) goto L_020AF6C8;
            else if (var_20 == 34272978) goto L_020AF6D2;
            else if (var_20 == 34273030) goto L_020AF706;
            else if (var_20 == 34273036) goto L_020AF70C;
            else if (var_20 == 34273040) goto L_020AF710;
            else if (var_20 == 34273048) goto L_020AF718;
            else if (var_20 == 34273108) goto L_020AF754;
            else if (var_20 == 34273116) goto L_020AF75C;
            else if (var_20 == 34273122) goto L_020AF762;
            else if (var_20 == 34273176) goto L_020AF798;
            else if (var_20 == 34273178) goto L_020AF79A;
            else if (var_20 == 34273210) goto L_020AF7BA;
            else if (var_20 == 34273224) goto L_020AF7C8;
            else if (var_20 == 34273248) goto L_020AF7E0;
            else if (var_20 == 34273249) goto L_IndirectJump;
            else if (var_20 == 34273250) goto L_020AF7E2;
            else if (var_20 == 34273251) goto L_IndirectJump;
            else if (var_20 == 34273252) goto L_020AF7E4;
            else if (var_20 == 34273264) goto L_020AF7F0;
            else if (var_20 == 34273270) goto L_020AF7F6;
            else if (var_20 == 34273314) goto L_020AF822;
            else if (var_20 == 34273316) goto L_020AF824;

        L_IndirectJump:
            if (((var_14 & ~1u) - 34272854u) < 0x1EE) throw JumpError("FUN_020AF654", 34273318u, var_14);
            // R14 is captured before IndirectJump so that TailJump gets the link value as it stood
            // at this point, along with _funcBase.
            var var_lr37 = ctx.R14;
            IndirectJump(ctx, var_14);
            TailJump(ctx, var_lr37, _funcBase);
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((var_14 & (1u << (1 - 1))) << 5), 0xFF);
        }
    }
#pragma warning restore CS0162
}
