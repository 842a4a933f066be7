/*
 * Carries out one ARM Thumb routine against the register context ctx, with r0 as a base pointer
 * and r1 as an argument. It reads the two low bits of the word at r0+0x50 and, for values 1, 2 and
 * 3, runs one of three call sequences; for 0 it returns at once. Each sequence calls other
 * routines in Funcs and passes along r4 (the saved r0) and r6 (the saved r1). The value-2 path,
 * and one branch of the value-3 path, store a result word at r0+0x68. A six-word frame pushed at
 * entry is popped at each of the five exits, and each exit checks the popped return address
 * against the one held at entry. Every call is wrapped in PushActiveCall/PopActiveCall, a pending
 * resume at entry can jump straight to a return point or branch target, and Scheduler.Cycles is
 * charged for each fetch, jump and memory burst.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* 0x0202DB60 - 0x0202DC04
         * Size: 164 bytes
         */
        public static void FUN_0202DB60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202DB60);
            // Holds the caller's return address with bit 0 cleared, so r14 = 0x02001235 gives
            // 0x02001234. Each exit clears bit 0 of the popped address the same way and compares
            // it with this value to tell a plain return from a jump elsewhere.
            var __savedLR = ctx.R14 & ~1u;
            // With a resume pending, each TakePendingResume is tried in order, and the first that
            // accepts its address jumps to that label. This skips the entry charge, the event
            // check and the frame push. The code after each label then uses r4, r6 and the stacked
            // frame as they stand. The addresses are the return points after calls plus the
            // internal branch targets.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202DB7A)) goto L_0202DB7A;
                if (Recomp.TakePendingResume(0x0202DB7E)) goto L_0202DB7E;
                if (Recomp.TakePendingResume(0x0202DB88)) goto L_0202DB88;
                if (Recomp.TakePendingResume(0x0202DB8A)) goto L_0202DB8A;
                if (Recomp.TakePendingResume(0x0202DB8E)) goto L_0202DB8E;
                if (Recomp.TakePendingResume(0x0202DB9A)) goto L_0202DB9A;
                if (Recomp.TakePendingResume(0x0202DBA0)) goto L_0202DBA0;
                if (Recomp.TakePendingResume(0x0202DBB8)) goto L_0202DBB8;
                if (Recomp.TakePendingResume(0x0202DBBA)) goto L_0202DBBA;
                if (Recomp.TakePendingResume(0x0202DBBE)) goto L_0202DBBE;
                if (Recomp.TakePendingResume(0x0202DBC6)) goto L_0202DBC6;
                if (Recomp.TakePendingResume(0x0202DBD4)) goto L_0202DBD4;
                if (Recomp.TakePendingResume(0x0202DBDA)) goto L_0202DBDA;
                if (Recomp.TakePendingResume(0x0202DBF2)) goto L_0202DBF2;
                if (Recomp.TakePendingResume(0x0202DBF4)) goto L_0202DBF4;
                if (Recomp.TakePendingResume(0x0202DBF8)) goto L_0202DBF8;
                if (Recomp.TakePendingResume(0x0202DC02)) goto L_0202DC02;
            }
            // Charges the fetch of the eight instructions from the push through the first beq.
            // Each later block charges its own instruction count the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB60u, 8, true);
            Recomp.NoteBlock(ctx, 0x0202DB60u);
            // Lets pending scheduler events run once the cycle count reaches the next event time.
            // In this routine that check is made only here at entry, not at later blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DB60u);
            // push {r3-r7, lr}
            uint __oldSP = ctx.R13;
            // Pushes r3–r7 and r14 as six words below the stack pointer, lowest register at the
            // lowest address. That puts r3 at SP−24 and the return address at SP−4, and every exit
            // reads them back at the same offsets.
            uint __newSP = __oldSP - 24;
            Memory.Write32(__newSP + 0, ctx.R3);
            Memory.Write32(__newSP + 4, ctx.R4);
            Memory.Write32(__newSP + 8, ctx.R5);
            Memory.Write32(__newSP + 12, ctx.R6);
            Memory.Write32(__newSP + 16, ctx.R7);
            Memory.Write32(__newSP + 20, ctx.R14);
            // Takes back part of the cost of the six-word store burst, as SequentialSaving
            // computes it. The pops make the same call with the last argument false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, true);
            // SP moves down by 24 only after all six stores, so the stores above address from the
            // old value.
            ctx.R13 = __oldSP - 24;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // ldr r1, [r4, #0x50]
            ctx.R1 = Loads.Word(ctx.R4 + 80);
            // lsl r1, r1, #0x1e
            ctx.R1 = ctx.R1 << 30;
            // lsr r1, r1, #0x1e
            ctx.R1 = ctx.R1 >> 30;
            // cmp r1, #1
            {
                // Compares the two-bit field from the word at r4+0x50. The shift left by 30 and
                // then right by 30 keep only bits 0–1, so a word of 0x0000000E gives 2. Value 1
                // goes to L_0202DB7A, 2 to L_0202DB8A, 3 to L_0202DBBE, and 0 falls through to the
                // first return.
                uint __lhs = ctx.R1;
                uint __rhs = 1;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                // V is set when the operands differ in sign and the result's sign differs from the
                // left operand's. With r1 in 0–3 it stays clear; r1 = 0 gives 0xFFFFFFFF with N
                // set and C clear.
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DB7A
            if (ctx.Z)
            {
                // A taken branch charges JumpCycles for its target; an untaken one charges the
                // fetch of the next two instructions instead.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DB7A, true);
                goto L_0202DB7A;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB60u, 2, true);
            }
            // cmp r1, #2
            {
                uint __lhs = ctx.R1;
                uint __rhs = 2;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DB8A
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DB8A, true);
                goto L_0202DB8A;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB60u, 2, true);
            }
            // cmp r1, #3
            {
                uint __lhs = ctx.R1;
                uint __rhs = 3;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DBBE
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DBBE, true);
                goto L_0202DBBE;
            }
            // pop {r3-r7, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DB60u, 1, true);
            __oldSP = ctx.R13;
            __newSP = __oldSP;
            ctx.R3 = Memory.Read32(__newSP + 0);
            ctx.R4 = Memory.Read32(__newSP + 4);
            ctx.R5 = Memory.Read32(__newSP + 8);
            ctx.R6 = Memory.Read32(__newSP + 12);
            ctx.R7 = Memory.Read32(__newSP + 16);
            uint __tmpLR = Memory.Read32(__newSP + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, false);
            ctx.R13 = __oldSP + 24;
            // Charges the jump to the popped address, telling JumpCycles whether bit 0 marks a
            // Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmpLR, (__tmpLR & 1u) != 0u);
            // A popped address that matches the entry return address is a plain return. Any other
            // address is treated as a jump: labels in this routine are reached by goto, other
            // addresses inside the routine throw JumpError, and outside addresses go to
            // IndirectJump and then TailJump.
            if ((__tmpLR & ~1u) != __savedLR)
            {
                switch (__tmpLR & ~1u)
                {
                    case 0x0202DB7A: goto L_0202DB7A;
                    case 0x0202DB8A: goto L_0202DB8A;
                    case 0x0202DBBA: goto L_0202DBBA;
                    case 0x0202DBBE: goto L_0202DBBE;
                    case 0x0202DBF4: goto L_0202DBF4;
                    case 0x0202DBF8: goto L_0202DBF8;
                }
                // The unsigned subtraction makes this a single range test. 0x0202DB62 + 0xA2 =
                // 0x0202DC04, the routine's end. An address below the start wraps to a huge value
                // (0x0202DB60 gives 0xFFFFFFFE), so it is not thrown on but passed on as an
                // indirect jump.
                if ((__tmpLR & ~1u) - 0x0202DB62 < 0xA2) throw Recomp.JumpError("FUN_0202DB60", 0x0202DB78u, __tmpLR);
                {
                    // r14 is read before IndirectJump runs and is handed to TailJump along with
                    // the entry return address.
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, __tmpLR);
                    Recomp.TailJump(ctx, __target, __savedLR);
                }
            }
            // Only CPSR bit 5 (0x20) is replaced, taken from bit 0 of the popped return address.
            // All other bits are kept as they are.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__tmpLR & 1u) << 5, 0xFF);
// Control never falls from here into the labels below; they are reached only by goto or by a
// pending resume.
return;
            // bl 0x0202E0AC
            L_0202DB7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB60u, 2, true);
            // Value-1 path. FUN_0202E0AC is called with r0 still the base pointer and r1 equal to
            // 1 from the field test. r14 gets 0x0202DB7E with bit 0 set to mark Thumb state, and
            // PushActiveCall records the address without that bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x0202DB7Fu;
            Recomp.PushActiveCall(0x0202DB7Eu);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves the runtime unwinding and TryResumeAt does not accept this
            // return point, the routine returns at once. That skips the pop and leaves registers
            // and the stack frame as the callee left them; otherwise execution continues at the
            // return point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DB7Eu)) return;
            // mov r2, r0
            L_0202DB7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB60u, 1, true) + CPUTiming.FetchCycles(0x0202DB80u, 4, true);
            // The callee's r0 result becomes the third argument of FUN_0202DE40, with the base
            // pointer in r0 and the saved r1 in r1. The code relies on r4 and r6 surviving calls,
            // as r4–r7 are callee-saved under the ARM calling convention.
            ctx.R2 = ctx.R0;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r6, #0
            {
                // Copies r6 but also sets flags: N and Z follow r6, while C and V always end clear
                // because adding zero can neither carry nor overflow.
                uint __lhs = ctx.R6;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R1 = __result;
            }
            // bl 0x0202DE40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE40, true);
            ctx.R14 = 0x0202DB89u;
            Recomp.PushActiveCall(0x0202DB88u);
            Funcs.FUN_0202DE40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DB88u)) return;
            // pop {r3-r7, pc}
            L_0202DB88:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DB80u, 1, true);
            __oldSP = ctx.R13;
            __newSP = __oldSP;
            ctx.R3 = Memory.Read32(__newSP + 0);
            ctx.R4 = Memory.Read32(__newSP + 4);
            ctx.R5 = Memory.Read32(__newSP + 8);
            ctx.R6 = Memory.Read32(__newSP + 12);
            ctx.R7 = Memory.Read32(__newSP + 16);
            __tmpLR = Memory.Read32(__newSP + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, false);
            ctx.R13 = __oldSP + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmpLR, (__tmpLR & 1u) != 0u);
            if ((__tmpLR & ~1u) != __savedLR)
            {
                switch (__tmpLR & ~1u)
                {
                    case 0x0202DB7A: goto L_0202DB7A;
                    case 0x0202DB8A: goto L_0202DB8A;
                    case 0x0202DBBA: goto L_0202DBBA;
                    case 0x0202DBBE: goto L_0202DBBE;
                    case 0x0202DBF4: goto L_0202DBF4;
                    case 0x0202DBF8: goto L_0202DBF8;
                }
                if ((__tmpLR & ~1u) - 0x0202DB62 < 0xA2) throw Recomp.JumpError("FUN_0202DB60", 0x0202DB88u, __tmpLR);
                {
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, __tmpLR);
                    Recomp.TailJump(ctx, __target, __savedLR);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__tmpLR & 1u) << 5, 0xFF);
return;
            // bl 0x0202E090
            L_0202DB8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E090, true);
            ctx.R14 = 0x0202DB8Fu;
            Recomp.PushActiveCall(0x0202DB8Eu);
            Funcs.FUN_0202E090(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DB8Eu)) return;
            // mov r7, r0
            L_0202DB8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB80u, 6, true);
            // r7 keeps FUN_0202E090's result less 0x10 for the later FUN_0202DC04 call, so
            // 0x02100040 gives 0x02100030. r0 becomes ~0x2F = 0xFFFFFFD0 (−48 as signed) as the
            // argument to FUN_02026998.
            ctx.R7 = ctx.R0;
            // mov r0, #0x2f
            ctx.R0 = 0x2F;
            // mvn r0, r0
            ctx.R0 = ~ctx.R0;
            // sub r7, #0x10
            {
                uint __lhs = ctx.R7;
                uint __rhs = 0x10;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
                ctx.R7 = __result;
            }
            // bl 0x02026998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0202DB9Bu;
            Recomp.PushActiveCall(0x0202DB9Au);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DB9Au)) return;
            // add r5, r0, #0
            L_0202DB9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DB80u, 3, true);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R5 = __result;
            }
            // bl 0x02026E04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0202DBA1u;
            Recomp.PushActiveCall(0x0202DBA0u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBA0u)) return;
            // mov r1, #0x30
            L_0202DBA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBA0u, 6, true);
            // Writes 0x30 to the first word and 1 to the second word at the address FUN_02026E04
            // returned. This happens whether or not r5 is zero.
            ctx.R1 = 0x30;
            // str r1, [r0, #0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // mov r1, #1
            ctx.R1 = 1;
            // str r1, [r0, #4]
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // cmp r5, #0
            {
                // If r5 is zero, FUN_0202DC04 is skipped and 0 is stored at r4+0x68 directly.
                // Otherwise FUN_0202DC04 gets r5, the base pointer, the saved r1 and r7, and its
                // result is stored there.
                uint __lhs = ctx.R5;
                uint __rhs = 0;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DBBA
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DBBA, true);
                goto L_0202DBBA;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBA0u, 6, true);
            }
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // mov r2, r6
            ctx.R2 = ctx.R6;
            // add r3, r7, #0
            {
                uint __lhs = ctx.R7;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R3 = __result;
            }
            // bl 0x0202DC04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DC04, true);
            ctx.R14 = 0x0202DBB9u;
            Recomp.PushActiveCall(0x0202DBB8u);
            Funcs.FUN_0202DC04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBB8u)) return;
            // add r5, r0, #0
            L_0202DBB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBA0u, 1, true);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R5 = __result;
            }
            // str r5, [r4, #0x68]
            L_0202DBBA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DBA0u, 2, true);
            Memory.Write32(ctx.R4 + 104, ctx.R5);
            // pop {r3-r7, pc}
            __oldSP = ctx.R13;
            __newSP = __oldSP;
            ctx.R3 = Memory.Read32(__newSP + 0);
            ctx.R4 = Memory.Read32(__newSP + 4);
            ctx.R5 = Memory.Read32(__newSP + 8);
            ctx.R6 = Memory.Read32(__newSP + 12);
            ctx.R7 = Memory.Read32(__newSP + 16);
            __tmpLR = Memory.Read32(__newSP + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, false);
            ctx.R13 = __oldSP + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmpLR, (__tmpLR & 1u) != 0u);
            if ((__tmpLR & ~1u) != __savedLR)
            {
                switch (__tmpLR & ~1u)
                {
                    case 0x0202DB7A: goto L_0202DB7A;
                    case 0x0202DB8A: goto L_0202DB8A;
                    case 0x0202DBBA: goto L_0202DBBA;
                    case 0x0202DBBE: goto L_0202DBBE;
                    case 0x0202DBF4: goto L_0202DBF4;
                    case 0x0202DBF8: goto L_0202DBF8;
                }
                if ((__tmpLR & ~1u) - 0x0202DB62 < 0xA2) throw Recomp.JumpError("FUN_0202DB60", 0x0202DBBCu, __tmpLR);
                {
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, __tmpLR);
                    Recomp.TailJump(ctx, __target, __savedLR);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__tmpLR & 1u) << 5, 0xFF);
return;
            // ldr r1, [r4, #0x54]
            L_0202DBBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBA0u, 1, true) + CPUTiming.FetchCycles(0x0202DBC0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 84);
            // add r1, #0x10
            uint __src1_dp = ctx.R1;
            uint __src2_dp = 16;
            uint __result_dp = __src1_dp + __src2_dp;
            ctx.N = (int)__result_dp < 0;
            ctx.Z = __result_dp == 0;
            ctx.C = __result_dp < __src1_dp;
            ctx.V = (int)((__src1_dp ^ __result_dp) & (__src2_dp ^ __result_dp)) < 0;
            ctx.R1 = __result_dp;
            // bl 0x0202E128
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x0202DBC7u;
            Recomp.PushActiveCall(0x0202DBC6u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBC6u)) return;
            // ldr r0, [r4, #0x5c]
            L_0202DBC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBC0u, 3, true);
            // After that call, the word at r4+0x5C picks the branch. Zero goes to L_0202DBF8,
            // which calls FUN_0202DE40 and stores nothing at r4+0x68. Nonzero runs the same
            // FUN_02026998, FUN_02026E04, FUN_0202DC04 sequence as the value-2 path.
            ctx.R0 = Loads.Word(ctx.R4 + 92);
            // cmp r0, #0
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0;
                uint __result = __lhs - __rhs;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DBF8
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DBF8, true);
                goto L_0202DBF8;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBC0u, 4, true);
            }
            // mov r0, #0x2f
            ctx.R0 = 0x2F;
            // mvn r0, r0
            {
                // r0 = ~0x2F = 0xFFFFFFD0, so N ends set and Z clear, as for any value with bit 31
                // set.
                uint __result = ~ctx.R0;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            // bl 0x02026998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0202DBD5u;
            Recomp.PushActiveCall(0x0202DBD4u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBD4u)) return;
            // add r5, r0, #0
            L_0202DBD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBC0u, 3, true);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R5 = __result;
            }
            // bl 0x02026E04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0202DBDBu;
            Recomp.PushActiveCall(0x0202DBDAu);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBDAu)) return;
            // mov r1, #0x30
            L_0202DBDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBC0u, 3, true) + CPUTiming.FetchCycles(0x0202DBE0u, 3, true);
            // Same two writes as on the value-2 path, into the words at the address FUN_02026E04
            // returned, made before r5 is tested.
            ctx.R1 = 0x30;
            // str r1, [r0, #0]
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            // mov r1, #1
            ctx.R1 = 1;
            // str r1, [r0, #4]
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // cmp r5, #0
            {
                uint __lhs = ctx.R5;
                uint __rhs = 0;
                uint __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // beq 0x0202DBF4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DBF4, true);
                goto L_0202DBF4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBE0u, 6, true);
            }
            // ldr r3, [r4, #0x64]
            ctx.R3 = Loads.Word(ctx.R4 + 100);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r2, r6, #0
            {
                uint __lhs = ctx.R6;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R2 = __result;
            }
            // bl 0x0202DC04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DC04, true);
            ctx.R14 = 0x0202DBF3u;
            Recomp.PushActiveCall(0x0202DBF2u);
            Funcs.FUN_0202DC04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DBF2u)) return;
            // add r5, r0, #0
            L_0202DBF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBE0u, 1, true);
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R5 = __result;
            }
            // str r5, [r4, #0x68]
            L_0202DBF4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DBE0u, 2, true);
            Memory.Write32(ctx.R4 + 104, ctx.R5);
            // pop {r3-r7, pc}
            __oldSP = ctx.R13;
            __newSP = __oldSP;
            ctx.R3 = Memory.Read32(__newSP + 0);
            ctx.R4 = Memory.Read32(__newSP + 4);
            ctx.R5 = Memory.Read32(__newSP + 8);
            ctx.R6 = Memory.Read32(__newSP + 12);
            ctx.R7 = Memory.Read32(__newSP + 16);
            __tmpLR = Memory.Read32(__newSP + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, false);
            ctx.R13 = __oldSP + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmpLR, (__tmpLR & 1u) != 0u);
            if ((__tmpLR & ~1u) != __savedLR)
            {
                switch (__tmpLR & ~1u)
                {
                    case 0x0202DB7A: goto L_0202DB7A;
                    case 0x0202DB8A: goto L_0202DB8A;
                    case 0x0202DBBA: goto L_0202DBBA;
                    case 0x0202DBBE: goto L_0202DBBE;
                    case 0x0202DBF4: goto L_0202DBF4;
                    case 0x0202DBF8: goto L_0202DBF8;
                }
                if ((__tmpLR & ~1u) - 0x0202DB62 < 0xA2) throw Recomp.JumpError("FUN_0202DB60", 0x0202DBF6u, __tmpLR);
                {
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, __tmpLR);
                    Recomp.TailJump(ctx, __target, __savedLR);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__tmpLR & 1u) << 5, 0xFF);
return;
            // ldr r2, [r4, #0x64]
            L_0202DBF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202DBE0u, 4, true) + CPUTiming.FetchCycles(0x0202DC00u, 1, true);
            ctx.R2 = Loads.Word(ctx.R4 + 100);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r1, r6, #0
            {
                uint __lhs = ctx.R6;
                uint __rhs = 0;
                uint __result = __lhs + __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = (int)((__lhs ^ __result) & (__rhs ^ __result)) < 0;
                ctx.R1 = __result;
            }
            // bl 0x0202DE40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE40, true);
            ctx.R14 = 0x0202DC03u;
            Recomp.PushActiveCall(0x0202DC02u);
            Funcs.FUN_0202DE40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202DC02u)) return;
            // pop {r3-r7, pc}
            L_0202DC02:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202DC00u, 1, true);
            __oldSP = ctx.R13;
            __newSP = __oldSP;
            ctx.R3 = Memory.Read32(__newSP + 0);
            ctx.R4 = Memory.Read32(__newSP + 4);
            ctx.R5 = Memory.Read32(__newSP + 8);
            ctx.R6 = Memory.Read32(__newSP + 12);
            ctx.R7 = Memory.Read32(__newSP + 16);
            __tmpLR = Memory.Read32(__newSP + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP, 6, false);
            ctx.R13 = __oldSP + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmpLR, (__tmpLR & 1u) != 0u);
            if ((__tmpLR & ~1u) != __savedLR)
            {
                switch (__tmpLR & ~1u)
                {
                    case 0x0202DB7A: goto L_0202DB7A;
                    case 0x0202DB8A: goto L_0202DB8A;
                    case 0x0202DBBA: goto L_0202DBBA;
                    case 0x0202DBBE: goto L_0202DBBE;
                    case 0x0202DBF4: goto L_0202DBF4;
                    case 0x0202DBF8: goto L_0202DBF8;
                }
                if ((__tmpLR & ~1u) - 0x0202DB62 < 0xA2) throw Recomp.JumpError("FUN_0202DB60", 0x0202DC02u, __tmpLR);
                {
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, __tmpLR);
                    Recomp.TailJump(ctx, __target, __savedLR);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__tmpLR & 1u) << 5, 0xFF);
return;
        }
    }
}
