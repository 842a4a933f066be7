/*
 * Runs one ARM Thumb routine in C# against the shared RecompContext. It saves R3–R7 and the link
 * register, reserves a 0x40-byte local area, and picks one of two paths by testing R1 against
 * zero. When R1 is non-zero, it passes the local area through a chain of calls and gets a value in
 * R4. If R4 is non-zero, it stores the first argument at offset 0x18 of R4, makes a call with R2 =
 * 512 and runs a counted loop of per-element calls. When R1 is zero, it makes a single call with
 * R2 = 7040. After every call it checks for unwinding, and each return point has a label so a
 * pending resume can jump straight back in before the epilogue pops the frame and returns or
 * dispatches.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments arrive in ctx.R0 and ctx.R1. R0 is kept in R5 for later use, and R1 is only
        /// compared with zero to choose the path.
        /// </summary>
        public static void FUN_020B35B0(LibRecomp.RecompContext ctx) {
            NoteEntry(0x20b35b0);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped address against it to tell a normal return from a jump elsewhere.
            var retAddr = ctx.R14 & ~1u;
            // Each listed address has a matching label below. A pending resume enters there and
            // skips the prologue and every earlier step, so the frame and registers are whatever
            // ctx holds at that moment.
            if (HasPendingResume) {
                if (TakePendingResume(0x020b35c4)) goto L_020b35c4;
                if (TakePendingResume(0x020b35cc)) goto L_020b35cc;
                if (TakePendingResume(0x020b35d2)) goto L_020b35d2;
                if (TakePendingResume(0x020b35e6)) goto L_020b35e6;
                if (TakePendingResume(0x020b35f0)) goto L_020b35f0;
                if (TakePendingResume(0x020b35f8)) goto L_020b35f8;
                if (TakePendingResume(0x020b360c)) goto L_020b360c;
                if (TakePendingResume(0x020b3610)) goto L_020b3610;
                if (TakePendingResume(0x020b3624)) goto L_020b3624;
                if (TakePendingResume(0x020b362a)) goto L_020b362a;
                if (TakePendingResume(0x020b3630)) goto L_020b3630;
                if (TakePendingResume(0x020b3638)) goto L_020b3638;
                if (TakePendingResume(0x020b3640)) goto L_020b3640;
                if (TakePendingResume(0x020b3646)) goto L_020b3646;
                if (TakePendingResume(0x020b364a)) goto L_020b364a;
                if (TakePendingResume(0x020b3654)) goto L_020b3654;
                if (TakePendingResume(0x020b3656)) goto L_020b3656;
                if (TakePendingResume(0x020b365c)) goto L_020b365c;
                if (TakePendingResume(0x020b3672)) goto L_020b3672;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b35a0, 5, true);
            NoteBlock(ctx, 0x20b35b0);
            // Pending scheduler events are handled before any work once the cycle count reaches
            // NextEvent. The loop head at L_020b3638 repeats this check on every iteration.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x20b35b0);
            }
            // Pushes R3–R7 and R14 as six words below the current stack pointer, lowest register
            // at the lowest address. The epilogue pops them in the same order once the 0x40 local
            // area has been released.
            var sp = ctx.R13;
            var _local0 = sp - 0x00000018;
            Memory.Write32(_local0, ctx.R3);
            Memory.Write32(_local0 + 4U, ctx.R4);
            Memory.Write32(_local0 + 8U, ctx.R5);
            Memory.Write32(_local0 + 12U, ctx.R6);
            Memory.Write32(_local0 + 16U, ctx.R7);
            Memory.Write32(_local0 + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_local0, 6, true);
            ctx.R13 = sp - 0x00000018;
            /* subs r13, r13, #0x40 */
            ctx.R13 = ctx.R13 - 0x00000040U;
            // The first argument is parked in R5 because R0 is overwritten by every call. The
            // non-zero path stores it at offset 0x18 of R4, and the zero path multiplies it by
            // 7040.
            ctx.R5 = ctx.R0;
            /* cmp r1, #0x0 */
            {
                var a = ctx.R1;
                var b = 0x00000000U;
                var r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Only Z is tested, so any non-zero R1, including one with the sign bit set, takes the
            // long path.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b3656, true);
                goto L_020b3656;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35a0, 3, true) + CPUTiming.FetchCycles(0x020b35c0, 2, true);
            // R7 points at the 0x40-byte local area, which sits directly below the six saved
            // words. The next three calls each receive it as an argument.
            ctx.R7 = ctx.R13;
            // R1 gets the literal-pool word at 0x020b3678. The read is charged as a word load, but
            // the value is the constant written on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b3678);
            ctx.R1 = 0x0210b358U;
            /* add r0, r7, #0x0 */
            {
                var a = ctx.R7;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, true);
            // The return address handed to the callee has bit 0 set to mark Thumb state.
            // PushActiveCall and the resume label use the even address.
            ctx.R14 = 0x020b35c5;
            PushActiveCall(0x020b35c4);
            Funcs.FUN_0200FBC4(ctx);
            PopActiveCall();
            // While an unwind is in progress, execution continues only if TryResumeAt accepts this
            // return point. Otherwise the method returns at once, skipping the epilogue so this
            // frame is not popped here.
            if (IsUnwinding && !TryResumeAt(0x020b35c4)) {
                return;
            }
        L_020b35c4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35c0, 4, true);
            /* mov r0, #0x1b */
            ctx.R0 = 0x0000001BU;
            /* mvns r0, r0 */
            {
                // MVN of 0x1B gives 0xFFFFFFE4, which is -28 as a signed word. That value is the
                // R0 argument for FUN_02026998.
                var v = ~ctx.R0;
                ctx.N = (int)v < 0;
                ctx.Z = v == 0;
                ctx.R0 = v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020b35cd;
            PushActiveCall(0x020b35cc);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b35cc)) {
                return;
            }
        L_020b35cc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35c0, 3, true);
            /* adds r4, r0, #0x0 */
            {
                // The result goes to R4, and R0 still holds the same value. So FUN_02026E04 below
                // receives exactly what R4 keeps.
                var a = ctx.R0;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R4 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020b35d3;
            PushActiveCall(0x020b35d2);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b35d2)) {
                return;
            }
        L_020b35d2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35c0, 6, true);
            /* mov r1, #0x1c */
            ctx.R1 = 0x0000001CU;
            /* mov r6, #0x1 */
            ctx.R6 = 0x00000001U;
            // Stores 0x1C and then the 1 from R6 into the first two words at the address
            // FUN_02026E04 returned. This happens before the R4 test, so it runs even when R4 is
            // zero.
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R6);
            /* cmp r4, #0x0 */
            {
                var a = ctx.R4;
                var b = 0x00000000U;
                var r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A zero result from FUN_02026998 skips all work on R4 and goes straight to the
            // epilogue.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b3672, true);
                goto L_020b3672;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35c0, 1, true) + CPUTiming.FetchCycles(0x020b35e0, 3, true);
            /* adds r0, r4, #0x0 */
            ctx.R0 = ctx.R4;
            /* adds r1, r7, #0x0 */
            {
                var a = ctx.R7;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205860c, true);
            ctx.R14 = 0x020b35e7;
            PushActiveCall(0x020b35e6);
            Funcs.FUN_0205860C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b35e6)) {
                return;
            }
        L_020b35e6:;
            // The same local area in R7 is passed again, now with R0 pointing 0xC bytes past R4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35e0, 5, true);
            /* adds r0, r4, #0x0 */
            ctx.R0 = ctx.R4;
            /* adds r0, r0, #0xc */
            ctx.R0 = ctx.R0 + 0x0000000CU;
            /* adds r1, r7, #0x0 */
            {
                var a = ctx.R7;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058088, true);
            ctx.R14 = 0x020b35f1;
            PushActiveCall(0x020b35f0);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b35f0)) {
                return;
            }
        L_020b35f0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35e0, 4, true);
            /* str r5, [r4, #0x18] */
            Memory.Write32(ctx.R4 + 0x18, ctx.R5);
            /* movs r0, #0x0 */
            ctx.R0 = 0x00000000U;
            {
                var v = ctx.R0;
                ctx.N = (int)v < 0;
                ctx.Z = v == 0;
                ctx.R0 = v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059d88, true);
            ctx.R14 = 0x020b35f9;
            PushActiveCall(0x020b35f8);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b35f8)) {
                return;
            }
        L_020b35f8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b35e0, 4, true) + CPUTiming.FetchCycles(0x020b3600, 6, true);
            /* adds r1, r0, #0x0 */
            ctx.R1 = ctx.R0;
            // R2 becomes [R4+0x18] × 0x6E << 6, that is times 7040. A stored 3 gives 21120
            // (0x5280), which is added to the word at offset 8 of the FUN_02059D88 result. The
            // product wraps modulo 2^32 like the ARM MULS.
            ctx.R3 = Loads.Word(ctx.R4 + 0x18);
            ctx.R2 = 0x0000006EU;
            /* muls r2, r3, r2 */
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            /* lsls r2, r2, #0x6 */
            ctx.R2 = ctx.R2 << 6;
            ctx.R0 = ctx.R4;
            /* adds r1, r1, r2 */
            {
                var a = ctx.R1;
                var b = ctx.R2;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020586e0, true);
            ctx.R14 = 0x020b360d;
            PushActiveCall(0x020b360c);
            Funcs.FUN_020586E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b360c)) {
                return;
            }
        L_020b360c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3600, 2, true);
            // No argument is set before FUN_020028B0, so it gets whatever R0 FUN_020586E0
            // returned. Its own result is held in R5 and handed to FUN_020027D0 after the next
            // call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020028b0, true);
            ctx.R14 = 0x020b3611;
            PushActiveCall(0x020b3610);
            Funcs.FUN_020028B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3610)) {
                return;
            }
        L_020b3610:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3600, 8, true) + CPUTiming.FetchCycles(0x020b3620, 2, true);
            // The result is R1 = 0x06898000 + [R4+0x18] × 512, so a stored 3 gives 0x06898600. R0
            // is the word at offset 12 of the address stored at offset 0x14 of R4.
            ctx.R1 = Loads.Word(ctx.R4 + 0x18);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 0x14);
            /* lsls r2, r1, #0x9 */
            ctx.R2 = ctx.R1 << 9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b367c);
            ctx.R1 = 0x06898000U;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            /* add r1, r1, r2 */
            {
                var a = ctx.R1;
                var b = ctx.R2;
                var r = a + b;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            /* lsls r2, r6, #0x9 */
            {
                var a = ctx.R6;
                var s = 0x00000009U;
                var r = a << (int)s;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                // C takes bit 32−s of the input. With s = 9 this is bit 23, so for R6 = 1 C is
                // false and R2 = 512.
                ctx.C = s == 0 || (32U - s) <= 32U ? ((a >> (int)(32U - s)) & 1U) != 0 : false;
                ctx.R2 = r;
            }
            // This call, like the one to FUN_01FF97D0, is charged a flat 2 cycles instead of a
            // JumpCycles lookup.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020b3625;
            PushActiveCall(0x020b3624);
            Funcs.FUN_01FF97E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3624)) {
                return;
            }
        L_020b3624:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3620, 3, true);
            /* adds r0, r5, #0x0 */
            {
                var a = ctx.R5;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020027d0, true);
            ctx.R14 = 0x020b362b;
            PushActiveCall(0x020b362a);
            Funcs.FUN_020027D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b362a)) {
                return;
            }
        L_020b362a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3620, 3, true);
            /* adds r0, r4, #0x0 */
            {
                var a = ctx.R4;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020b3631;
            PushActiveCall(0x020b3630);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3630)) {
                return;
            }
        L_020b3630:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3620, 4, true);
            // The loop stride (R7) and count (R5) are the first two words at the address
            // FUN_02026E04 returned for R4. R6 starts at R4.
            ctx.R6 = ctx.R4;
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b364a, true);
            // Entering at the count test rather than the body means a count of zero runs no
            // iterations.
            goto L_020b364a;
        L_020b3638:;
            // Each pass calls FUN_02026730 on R6 + 0xC and FUN_0202674C on R6, then advances R6 by
            // the stride and decrements the count. For example, count 2 and stride 0x1C visit R4
            // and then R4 + 0x1C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3620, 4, true);
            NoteBlock(ctx, 0x020b3638);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020b3638);
            }
            /* adds r0, r6, #0x0 */
            ctx.R0 = ctx.R6;
            /* adds r0, r0, #0xc */
            {
                var a = ctx.R0;
                var b = 0x0000000CU;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026730, true);
            ctx.R14 = 0x020b3641;
            PushActiveCall(0x020b3640);
            Funcs.FUN_02026730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3640)) {
                return;
            }
        L_020b3640:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 3, true);
            /* adds r0, r6, #0x0 */
            {
                var a = ctx.R6;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202674c, true);
            ctx.R14 = 0x020b3647;
            PushActiveCall(0x020b3646);
            Funcs.FUN_0202674C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3646)) {
                return;
            }
        L_020b3646:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 2, true);
            /* adds r6, r6, r7 */
            ctx.R6 = ctx.R6 + ctx.R7;
            /* subs r5, r5, #0x1 */
            ctx.R5 = ctx.R5 - 0x00000001U;
        L_020b364a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 2, true);
            /* cmp r5, #0x0 */
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b3638, true);
                goto L_020b3638;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 3, true);
            /* adds r0, r4, #0x0 */
            {
                var a = ctx.R4;
                var b = 0x00000000U;
                var r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020b3655;
            PushActiveCall(0x020b3654);
            // After the loop, FUN_02026CE8 gets R4, and control then joins the other paths at the
            // epilogue.
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3654)) {
                return;
            }
        L_020b3654:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b3672, true);
            goto L_020b3672;
        // Reached only when R1 was zero at entry, and R5 still holds the first argument here.
        L_020b3656:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 3, true);
            /* movs r0, #0x0 */
            ctx.R0 = 0x00000000U;
            {
                var v = ctx.R0;
                ctx.N = (int)v < 0;
                ctx.Z = v == 0;
                ctx.R0 = v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059d88, true);
            ctx.R14 = 0x020b365d;
            PushActiveCall(0x020b365c);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b365c)) {
                return;
            }
        L_020b365c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b3640, 2, true) + CPUTiming.FetchCycles(0x020b3660, 9, true);
            /* adds r1, r0, #0x0 */
            ctx.R1 = ctx.R0;
            // R1 becomes [result+8] + firstArg × 7040, R0 = 0 and R2 = 7040 for FUN_01FF97D0. A
            // first argument of 2 puts R1 at the base plus 14080.
            ctx.R3 = Loads.Word(ctx.R1 + 8);
            ctx.R2 = 0x0000006EU;
            ctx.R1 = ctx.R5;
            /* muls r1, r2, r1 */
            ctx.R1 = ctx.R2 * ctx.R1;
            /* lsls r1, r1, #0x6 */
            ctx.R1 = ctx.R1 << 6;
            ctx.R0 = 0x00000000U;
            /* adds r1, r3, r1 */
            {
                var a = ctx.R3;
                var b = ctx.R1;
                var r = a + b;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            /* lsls r2, r2, #0x6 */
            {
                var a = ctx.R2;
                var s = 0x00000006U;
                var r = a << (int)s;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                // With a = 0x6E and s = 6, C takes bit 26, which is clear, and R2 becomes 7040
                // (0x1B80).
                ctx.C = s == 0 || (32U - s) <= 32U ? ((a >> (int)(32U - s)) & 1U) != 0 : false;
                ctx.R2 = r;
            }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020b3673;
            // The return point of FUN_01FF97D0 is the epilogue label itself, so resuming after
            // this call and normal fall-through take one path.
            PushActiveCall(0x020b3672);
            Funcs.FUN_01FF97D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b3672)) {
                return;
            }
        L_020b3672:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b3660, 2, true);
            /* add sp, #0x40 */
            ctx.R13 = ctx.R13 + 0x00000040U;
            var _local1 = ctx.R13;
            var _local2 = _local1;
            // Pops R3–R7 from the block pushed in the prologue. The sixth word becomes the jump
            // target instead of a register value.
            ctx.R3 = Memory.Read32(_local2);
            ctx.R4 = Memory.Read32(_local2 + 4U);
            ctx.R5 = Memory.Read32(_local2 + 8U);
            ctx.R6 = Memory.Read32(_local2 + 12U);
            ctx.R7 = Memory.Read32(_local2 + 16U);
            var _local3 = Memory.Read32(_local2 + 20U);
            // The burst saving is computed with the same base and word count as the prologue, but
            // with the final flag false for this read.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_local2, 6, false);
            ctx.R13 = _local1 + 0x00000018;
            Scheduler.Cycles += CPUTiming.JumpCycles(_local3, (_local3 & 1U) != 0);
            // A popped address equal to the entry link register is a normal return. Any other
            // address is treated as a jump target.
            if ((_local3 & ~1U) == retAddr) goto FunctionReturn; // function return
            // Popped targets that match a label in this method are followed directly, which
            // re-runs that part of the body.
            switch (_local3 & ~1U) {
                case 0x020b3638U:
                    goto L_020b3638;
                case 0x020b364aU:
                    goto L_020b364a;
                case 0x020b3656U:
                    goto L_020b3656;
                case 0x020b3672U:
                    goto L_020b3672;
                default:
                    // Unsigned subtraction makes this a range test covering 0x020b35b2 to
                    // 0x020b367f. 0x020b3600 lands inside but matches no label, so JumpError is
                    // thrown. 0x020b35b0 wraps to 0xFFFFFFFE and falls through to IndirectJump.
                    if (((_local3 & ~1U) - 0x020b35b2U) < 0xce) {
                        throw JumpError("FUN_020B35B0", 0x020b3674, _local3);
                    }
                    // The current link register is saved before IndirectJump, so TailJump can
                    // carry on toward this method's caller using retAddr.
                    var _linkReg_8 = ctx.R14;
                    IndirectJump(ctx, _local3);
                    TailJump(ctx, _linkReg_8, retAddr);
                    break;
            }
        // Both the normal return and the indirect path after TailJump reach this point. In either
        // case the CPSR update uses the popped address.
        FunctionReturn:;
            // CPSR bit 5 is rewritten from bit 0 of the return address with all other CPSR bits
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((_local3 & 1U) << 5), 0xff);
        }
    }
}
