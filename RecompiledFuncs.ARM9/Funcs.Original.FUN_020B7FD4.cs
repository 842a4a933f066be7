/*
 * Runs an ARM9 Thumb routine against a shared RecompContext, whose registers, flags and CPSR carry
 * every value in and out, while Memory holds the stack frame and the objects it reads. The first
 * argument (R0) is kept in R5 as a working object and the second (R1) in R4 as a selector. It
 * calls a fixed series of routines on that object, then takes one of three paths according to a
 * signed halfword it finds and to the selector. Every path ends with two calls to FUN_020B63AC
 * that differ only in their arguments. Each call adds its cost to Scheduler.Cycles and may suspend
 * and resume through the active-call stack.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Each numbered label and CALL_RETURN point below can also be reached directly, either
            /// when a pending resume is taken or from the return-address switch at the end.
            /// </summary>
            public static void FUN_020B7FD4(RecompContext ctx)
            {
                // Keeps the caller's return address with the Thumb bit cleared, so the popped
                // return address can later be checked against it.
                uint exit0 = ctx.R14 & ~1u;
                NoteEntry(34308052);
                // When a suspended run is being resumed, the first point recorded for this method
                // is taken and control jumps straight to it, skipping the prologue. The stack
                // frame is then expected to be already in place from the earlier run.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34308066)) goto CALL_RETURN_34308066;
                    if (TakePendingResume(34308072)) goto CALL_RETURN_34308072;
                    if (TakePendingResume(34308078)) goto CALL_RETURN_34308078;
                    if (TakePendingResume(34308088)) goto CALL_RETURN_34308088;
                    if (TakePendingResume(34308120)) goto LAB_020b8048;
                    if (TakePendingResume(34308130)) goto LAB_020b805a;
                    if (TakePendingResume(34308132)) goto LAB_020b805c;
                    if (TakePendingResume(34308136)) goto LAB_020b8064;
                    if (TakePendingResume(34308148)) goto CALL_RETURN_34308148;
                    if (TakePendingResume(34308152)) goto CALL_RETURN_34308152;
                    if (TakePendingResume(34308154)) goto LAB_020b808c;
                    if (TakePendingResume(34308162)) goto CALL_RETURN_34308162;
                    if (TakePendingResume(34308166)) goto CALL_RETURN_34308166;
                    if (TakePendingResume(34308168)) goto LAB_020b80b8;
                    if (TakePendingResume(34308176)) goto CALL_RETURN_34308176;
                    if (TakePendingResume(34308180)) goto CALL_RETURN_34308180;
                    if (TakePendingResume(34308184)) goto LAB_020b80d0;
                    if (TakePendingResume(34308194)) goto CALL_RETURN_34308194;
                    if (TakePendingResume(34308200)) goto CALL_RETURN_34308200;
                    if (TakePendingResume(34308206)) goto LAB_020b8142;
                    if (TakePendingResume(34308232)) goto CALL_RETURN_34308232;
                    if (TakePendingResume(34308252)) goto CALL_RETURN_34308252;
                }
                // Charges the instruction fetches of the entry block, then lets the scheduler run
                // pending events once the cycle count reaches NextEvent.
                Scheduler.Cycles += FetchCycles(34308032, 6, true);
                Scheduler.Cycles += FetchCycles(34308064, 1, true);
                NoteBlock(ctx, 34308052);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34308052);
                {
                    // Pushes R3, R4, R5, R6 and LR as five words below SP, lowest register at the
                    // lowest address. The epilogue pops them in the same order, so the two must
                    // stay in step.
                    uint r13 = ctx.R13;
                    uint val6 = r13 - 20u;
                    Memory.Write32(val6, ctx.R3);
                    Memory.Write32(val6 + 4u, ctx.R4);
                    Memory.Write32(val6 + 8u, ctx.R5);
                    Memory.Write32(val6 + 12u, ctx.R6);
                    Memory.Write32(val6 + 16u, ctx.R14);
                    // The five stores are charged as one sequential burst, so the saving is
                    // subtracted from the running cycle count.
                    Scheduler.Cycles -= SequentialSaving(val6, 5, true);
                    ctx.R13 = r13 - 20u;
                }
                // Reserves three more words, which are filled with the stack arguments for both
                // FUN_020B63AC calls.
                ctx.R13 = ctx.R13 - 12u;
                // R5 holds the first argument for the rest of the method and is used as the object
                // pointer of most calls.
                ctx.R5 = ctx.R0;
                // The literal load is charged at its pool address, and the loaded value is then
                // placed directly in R0.
                Scheduler.Cycles += ReadWordCycles(34308256);
                ctx.R0 = 35216216u;
                {
                    // Adding zero acts as a flag-setting move. N and Z follow the value, while C
                    // and V always come out false. Here the second argument is copied into R4,
                    // which keeps it across the calls that follow.
                    uint r1_7 = ctx.R1;
                    uint r0_6 = 0u;
                    uint aVar2 = r1_7 + r0_6;
                    ctx.N = (int)aVar2 < 0;
                    ctx.Z = aVar2 == 0;
                    ctx.C = aVar2 < r1_7;
                    ctx.V = (int)(((r1_7 ^ aVar2) & (r0_6 ^ aVar2))) < 0;
                    ctx.R4 = aVar2;
                }
                Scheduler.Cycles += JumpCycles(33710456, true);
                // The return address is stored with bit 0 set, which marks a Thumb return. The
                // push/pop pair tracks which call is active, so a suspension can be resumed at
                // this point.
                ctx.R14 = 34308067u;
                PushActiveCall(34308066);
                Funcs.FUN_02026178(ctx);
                PopActiveCall();
                // If the callee left an unwind in progress and this return point is not taken for
                // resumption, the method returns at once. A later entry with a pending resume
                // comes back in at the label below.
                if (IsUnwinding && !TryResumeAt(34308066)) return;
                CALL_RETURN_34308066:;
                Scheduler.Cycles += FetchCycles(34308064, 3, true);
                {
                    // Passes the constant 7 as the only register argument of FUN_0205A428.
                    uint uVar2 = 7u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    ctx.R0 = uVar2;
                }
                Scheduler.Cycles += JumpCycles(33924136, true);
                ctx.R14 = 34308073u;
                PushActiveCall(34308072);
                Funcs.FUN_0205A428(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308072)) return;
                CALL_RETURN_34308072:;
                Scheduler.Cycles += FetchCycles(34308064, 3, true);
                {
                    // R0 is set to the object in R5 for FUN_020D09B4.
                    uint r5_1 = ctx.R5;
                    uint r0_10 = 0u;
                    uint aVar1 = r5_1 + r0_10;
                    ctx.N = (int)aVar1 < 0;
                    ctx.Z = aVar1 == 0;
                    ctx.C = aVar1 < r5_1;
                    ctx.V = (int)(((r5_1 ^ aVar1) & (r0_10 ^ aVar1))) < 0;
                    ctx.R0 = aVar1;
                }
                Scheduler.Cycles += JumpCycles(34408884, true);
                ctx.R14 = 34308079u;
                PushActiveCall(34308078);
                Funcs.FUN_020D09B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308078)) return;
                CALL_RETURN_34308078:;
                Scheduler.Cycles += FetchCycles(34308064, 5, true);
                // The result of FUN_020D09B4 is stored at offset 12 of the object. It is read back
                // after the next call to reach the halfword that decides the path.
                Memory.Write32(ctx.R5 + 12, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(34308260);
                // R1 takes a pool constant and R0 the object, as the two arguments of
                // FUN_020D0730.
                ctx.R1 = 34558516u;
                {
                    uint r5_2 = ctx.R5;
                    uint r0_11 = 0u;
                    uint aVar3 = r5_2 + r0_11;
                    ctx.N = (int)aVar3 < 0;
                    ctx.Z = aVar3 == 0;
                    ctx.C = aVar3 < r5_2;
                    ctx.V = (int)(((r5_2 ^ aVar3) & (r0_11 ^ aVar3))) < 0;
                    ctx.R0 = aVar3;
                }
                Scheduler.Cycles += JumpCycles(34408240, true);
                ctx.R14 = 34308089u;
                PushActiveCall(34308088);
                Funcs.FUN_020D0730(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308088)) return;
                CALL_RETURN_34308088:;
                Scheduler.Cycles += FetchCycles(34308064, 4, true);
                Scheduler.Cycles += FetchCycles(34308096, 1, true);
                // Loads the pointer stored at offset 12, then reads the sign-extended halfword at
                // offset 24 of what it points to.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R0 = 24u;
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                {
                    uint r0_1 = ctx.R0;
                    ctx.Z = r0_1 == 0;
                }
                // A zero halfword selects the path that calls FUN_020CFC74 and then runs the
                // three-pass loop at LAB_020b80b8.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(34308168, true);
                    goto LAB_020b80b8;
                }
                Scheduler.Cycles += FetchCycles(34308096, 2, true);
                {
                    // A selector (R4) of 8, 9 or 11 skips all setup and goes straight to the two
                    // final FUN_020B63AC calls. Each comparison is a subtraction whose Z flag
                    // alone is tested.
                    uint r4_11 = ctx.R4;
                    uint r0_15 = 8u;
                    uint aVar5 = r4_11 - r0_15;
                    ctx.Z = aVar5 == 0;
                    ctx.C = r4_11 >= r0_15;
                    ctx.V = (int)(((r4_11 ^ r0_15) & (r4_11 ^ aVar5))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(34308206, true);
                    goto LAB_020b8142;
                }
                Scheduler.Cycles += FetchCycles(34308096, 2, true);
                {
                    uint r4_12 = ctx.R4;
                    uint r0_16 = 9u;
                    uint aVar5 = r4_12 - r0_16;
                    ctx.Z = aVar5 == 0;
                    ctx.C = r4_12 >= r0_16;
                    ctx.V = (int)(((r4_12 ^ r0_16) & (r4_12 ^ aVar5))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(34308206, true);
                    goto LAB_020b8142;
                }
                Scheduler.Cycles += FetchCycles(34308096, 2, true);
                {
                    uint r4_13 = ctx.R4;
                    uint r0_17 = 11u;
                    uint aVar5 = r4_13 - r0_17;
                    ctx.Z = aVar5 == 0;
                    ctx.C = r4_13 >= r0_17;
                    ctx.V = (int)(((r4_13 ^ r0_17) & (r4_13 ^ aVar5))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(34308206, true);
                    goto LAB_020b8142;
                }
                Scheduler.Cycles += FetchCycles(34308096, 5, true);
                // Sets up a scan of three bytes: R4 is the index from 0, R3 is a found flag, R2 is
                // the base taken from the literal pool, and R0 is the value compared against.
                ctx.R3 = 0u;
                ctx.R4 = 0u;
                Scheduler.Cycles += ReadWordCycles(34308264);
                ctx.R2 = 35256324u;
                // Computing 0 - 1 gives 0xFFFFFFFF. This is the sign extension of a 0xFF byte, so
                // the scan looks for bytes other than 0xFF.
                ctx.R0 = ctx.R3 - 1u;
                Scheduler.Cycles += JumpCycles(34308132, true);
                goto LAB_020b805c;
            LAB_020b8048:
                Scheduler.Cycles += FetchCycles(34308096, 3, true);
                NoteBlock(ctx, 34308120);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34308120);
                // The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF and compares equal to R0.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
                {
                    uint r0_2 = ctx.R1;
                    uint r0_19 = r0_2 - ctx.R0;
                    ctx.Z = r0_19 == 0;
                }
                if (ctx.Z) Scheduler.Cycles += JumpCycles(34308130, true);
                // On the first byte that differs, R3 is set to 1 and the scan stops early. For
                // example, bytes FF FF 00 stop at index 2.
                if (!ctx.Z) Scheduler.Cycles += FetchCycles(34308096, 1, true) + FetchCycles(34308128, 1, true);
                if (!ctx.Z)
                {
                    ctx.R3 = 1u;
                    Scheduler.Cycles += JumpCycles(34308136, true);
                    goto LAB_020b8064;
                }
            LAB_020b805a:
                Scheduler.Cycles += FetchCycles(34308128, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            LAB_020b805c:
                Scheduler.Cycles += FetchCycles(34308128, 2, true);
                {
                    // The loop continues while R4 is below 3, using a signed less-than test (N
                    // differs from V). It therefore checks indexes 0, 1 and 2.
                    uint aVar3 = ctx.R4;
                    uint r0_24 = 3u;
                    uint aVar5 = aVar3 - r0_24;
                    ctx.N = (int)aVar5 < 0;
                    ctx.V = (int)(((aVar3 ^ r0_24) & (aVar3 ^ aVar5))) < 0;
                }
                if (ctx.N != ctx.V) Scheduler.Cycles += JumpCycles(34308120, true);
                if (ctx.N != ctx.V) goto LAB_020b8048;
            LAB_020b8064:
                Scheduler.Cycles += FetchCycles(34308128, 2, true);
                {
                    uint r3_2 = ctx.R3;
                    ctx.Z = r3_2 == 0;
                }
                // R3 is still zero only when all three bytes were 0xFF. That case calls
                // FUN_020CFC74 at LAB_020b808c, and any other byte pattern calls FUN_020CFC60.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(34308154, true);
                    goto LAB_020b808c;
                }
                Scheduler.Cycles += FetchCycles(34308128, 4, true);
                {
                    // Both scan outcomes first call FUN_020D0900 with the object and 2. They
                    // differ only in the follow-up call, which receives whatever FUN_020D0900 left
                    // in R0.
                    uint r5_6 = ctx.R5;
                    uint r0_30 = 0u;
                    uint aVar2 = r5_6 + r0_30;
                    ctx.C = aVar2 < r5_6;
                    ctx.V = (int)(((r5_6 ^ aVar2) & (r0_30 ^ aVar2))) < 0;
                    ctx.R0 = aVar2;
                    uint uVar2 = 2u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    ctx.R1 = uVar2;
                }
                Scheduler.Cycles += JumpCycles(34408704, true);
                ctx.R14 = 34308149u;
                PushActiveCall(34308148);
                Funcs.FUN_020D0900(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308148)) return;
                CALL_RETURN_34308148:;
                Scheduler.Cycles += FetchCycles(34308128, 2, true);
                Scheduler.Cycles += JumpCycles(34405472, true);
                ctx.R14 = 34308153u;
                PushActiveCall(34308152);
                Funcs.FUN_020CFC60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308152)) return;
                CALL_RETURN_34308152:;
                Scheduler.Cycles += FetchCycles(34308128, 1, true);
                Scheduler.Cycles += JumpCycles(34308206, true);
                goto LAB_020b8142;
            // All-0xFF outcome of the scan: the same FUN_020D0900 call is followed by
            // FUN_020CFC74, then the method joins the final calls.
            LAB_020b808c:
                Scheduler.Cycles += FetchCycles(34308128, 3, true);
                Scheduler.Cycles += FetchCycles(34308160, 1, true);
                {
                    uint r5_7 = ctx.R5;
                    uint r0_31 = 0u;
                    uint aVar2 = r5_7 + r0_31;
                    ctx.C = aVar2 < r5_7;
                    ctx.V = (int)(((r5_7 ^ aVar2) & (r0_31 ^ aVar2))) < 0;
                    ctx.R0 = aVar2;
                    uint uVar2 = 2u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    ctx.R1 = uVar2;
                }
                Scheduler.Cycles += JumpCycles(34408704, true);
                ctx.R14 = 34308163u;
                PushActiveCall(34308162);
                Funcs.FUN_020D0900(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308162)) return;
                CALL_RETURN_34308162:;
                Scheduler.Cycles += FetchCycles(34308160, 2, true);
                Scheduler.Cycles += JumpCycles(34405492, true);
                ctx.R14 = 34308167u;
                PushActiveCall(34308166);
                Funcs.FUN_020CFC74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308166)) return;
                CALL_RETURN_34308166:;
                Scheduler.Cycles += FetchCycles(34308160, 1, true);
                Scheduler.Cycles += JumpCycles(34308206, true);
                goto LAB_020b8142;
            // Zero-halfword path: it runs FUN_020D0900 and FUN_020CFC74 like the all-0xFF case,
            // but then goes on to the loop instead of the final calls.
            LAB_020b80b8:
                Scheduler.Cycles += FetchCycles(34308160, 4, true);
                {
                    uint r5_9 = ctx.R5;
                    uint r0_33 = 0u;
                    uint aVar2 = r5_9 + r0_33;
                    ctx.C = aVar2 < r5_9;
                    ctx.V = (int)(((r5_9 ^ aVar2) & (r0_33 ^ aVar2))) < 0;
                    ctx.R0 = aVar2;
                    uint uVar2 = 2u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    ctx.R1 = uVar2;
                }
                Scheduler.Cycles += JumpCycles(34408704, true);
                ctx.R14 = 34308177u;
                PushActiveCall(34308176);
                Funcs.FUN_020D0900(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308176)) return;
                CALL_RETURN_34308176:;
                Scheduler.Cycles += FetchCycles(34308160, 2, true);
                Scheduler.Cycles += JumpCycles(34405492, true);
                ctx.R14 = 34308181u;
                PushActiveCall(34308180);
                Funcs.FUN_020CFC74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308180)) return;
                CALL_RETURN_34308180:;
                Scheduler.Cycles += FetchCycles(34308160, 2, true);
                // R4 counts the passes from 0, and R6 holds the 0 passed as FUN_020D0004's second
                // argument. Because R6 was pushed in the prologue, it is treated as preserved
                // across the calls.
                ctx.R4 = 0u;
                ctx.R6 = ctx.R4;
                uint r4_19;
            LAB_020b80d0:
                Scheduler.Cycles += FetchCycles(34308160, 4, true);
                Scheduler.Cycles += FetchCycles(34308192, 1, true);
                // The loop head gives the scheduler a chance to run events on each pass.
                NoteBlock(ctx, 34308184);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34308184);
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R5;
                {
                    // R1 = R4 + 23, so the three passes call FUN_020D0924 with 23, 24 and 25.
                    uint r1_13 = ctx.R1;
                    uint r0_38 = 23u;
                    uint aVar2 = r1_13 + r0_38;
                    ctx.N = (int)aVar2 < 0;
                    ctx.Z = aVar2 == 0;
                    ctx.C = aVar2 < r1_13;
                    ctx.V = (int)(((r1_13 ^ aVar2) & (r0_38 ^ aVar2))) < 0;
                    ctx.R1 = aVar2;
                }
                Scheduler.Cycles += JumpCycles(34408740, true);
                ctx.R14 = 34308195u;
                PushActiveCall(34308194);
                Funcs.FUN_020D0924(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308194)) return;
                CALL_RETURN_34308194:;
                Scheduler.Cycles += FetchCycles(34308192, 3, true);
                {
                    // FUN_020D0004 receives FUN_020D0924's result, still in R0, together with the
                    // 0 held in R6.
                    uint r6_3 = ctx.R6;
                    uint r0_39 = 0u;
                    uint aVar2 = r6_3 + r0_39;
                    ctx.N = (int)aVar2 < 0;
                    ctx.Z = aVar2 == 0;
                    ctx.C = aVar2 < r6_3;
                    ctx.V = (int)(((r6_3 ^ aVar2) & (r0_39 ^ aVar2))) < 0;
                    ctx.R1 = aVar2;
                }
                Scheduler.Cycles += JumpCycles(34406404, true);
                ctx.R14 = 34308201u;
                PushActiveCall(34308200);
                Funcs.FUN_020D0004(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34308200)) return;
                CALL_RETURN_34308200:;
                Scheduler.Cycles += FetchCycles(34308192, 3, true);
                // The pass count goes up, and the loop repeats while it is signed-below 3, giving
                // exactly three passes before falling into the final calls.
                r4_19 = ctx.R4 + 1u;
                ctx.R4 = r4_19;
                {
                    uint r0_40 = 3u;
                    uint aVar2 = r4_19;
                    uint aVar5 = aVar2 - r0_40;
                    ctx.N = (int)aVar5 < 0;
                    ctx.C = aVar2 >= r0_40;
                    ctx.V = (int)(((aVar2 ^ r0_40) & (aVar2 ^ aVar5))) < 0;
                    if (ctx.N != ctx.V) Scheduler.Cycles += JumpCycles(34308184, true);
                }
                if (ctx.N != ctx.V) goto LAB_020b80d0;
            LAB_020b8142:
                Scheduler.Cycles += FetchCycles(34308192, 9, true);
                Scheduler.Cycles += FetchCycles(34308224, 4, true);
                // The three stack words 32, 6 and 0 become the fifth to seventh arguments. R0 to
                // R3 carry 1, 1, 0 and 0.
                ctx.R5 = 32u;
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R0 = 6u;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 1u;
                ctx.R1 = 1u;
                ctx.R2 = 0u;
                ctx.R3 = 0u;
                {
                    uint uVar2 = 1u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    // R4 is set to 1 here and later supplies the third stack word of the second
                    // call.
                    ctx.R4 = uVar2;
                    Scheduler.Cycles += JumpCycles(34300844, true);
                    ctx.R14 = 34308233u;
                    PushActiveCall(34308232);
                    Funcs.FUN_020B63AC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34308232)) return;
                }
                CALL_RETURN_34308232:;
                Scheduler.Cycles += FetchCycles(34308224, 10, true);
                // The second call reuses R5 (32) and R4 (1), relying on both being preserved by
                // the first call. It passes 32, 18 and 1 on the stack and 1, 1, 0 and 6 in
                // registers.
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R0 = 18u;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1u;
                ctx.R1 = 1u;
                ctx.R2 = 0u;
                {
                    uint uVar2 = 6u;
                    ctx.N = (int)uVar2 < 0;
                    ctx.Z = uVar2 == 0;
                    ctx.R3 = uVar2;
                    Memory.Write32(ctx.R13 + 8, ctx.R4);
                    Scheduler.Cycles += JumpCycles(34300844, true);
                    ctx.R14 = 34308253u;
                    PushActiveCall(34308252);
                    Funcs.FUN_020B63AC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34308252)) return;
                }
                CALL_RETURN_34308252:;
                // The extra cycle is charged on top of the fetches, ahead of the load-multiple
                // that restores the registers.
                Scheduler.Cycles += 1 + FetchCycles(34308224, 2, true);
                uint val;
                {
                    // Drops the 12-byte argument area, then pops R3 to R6 and the saved LR, so the
                    // stack pointer ends up back where the caller left it.
                    uint r13_1 = ctx.R13;
                    uint val3 = r13_1 + 12u;
                    ctx.R13 = val3;
                    uint addr = val3;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    val = Memory.Read32(addr + 16);
                    Scheduler.Cycles -= SequentialSaving(addr, 5, false);
                    ctx.R13 = val3 + 20u;
                    // The jump is priced by the popped address, and bit 0 of that address decides
                    // whether it counts as a Thumb target.
                    Scheduler.Cycles += JumpCycles(val, (val & 1u) != 0);
                    // A popped address equal to the entry return address means an ordinary return.
                    // Any other address is matched against this method's labels so that control
                    // can continue inside it.
                    if ((val & (~1u)) != exit0)
                    {
                        switch (val & (~1u))
                        {
                            case 34308120:
                                goto LAB_020b8048;
                            case 34308130:
                                goto LAB_020b805a;
                            case 34308132:
                                goto LAB_020b805c;
                            case 34308136:
                                goto LAB_020b8064;
                            case 34308154:
                                goto LAB_020b808c;
                            case 34308168:
                                goto LAB_020b80b8;
                            case 34308184:
                                goto LAB_020b80d0;
                            case 34308206:
                                goto LAB_020b8142;
                            default:
                                // The unsigned subtraction turns this into a single range check.
                                // Addresses from 34308054 up to 34308267 fall inside the method
                                // but match no label, so they throw. An address below the start
                                // wraps to a large value and goes to the indirect-jump branch
                                // instead.
                                if ((val & (~1u)) - 34308054 < 214)
                                {
                                    throw JumpError("FUN_020B7FD4", 34308254, val);
                                }
                                else
                                {
                                    // For an address outside the method, control is handed to
                                    // IndirectJump, and TailJump then uses the saved R14 and the
                                    // entry return address to continue as a tail call.
                                    uint lr2 = ctx.R14;
                                    IndirectJump(ctx, val);
                                    TailJump(ctx, lr2, exit0);
                                }
                                break;
                        }
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. It is set here from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((val & 1u) << 5), 255);
                return;
            }
        }
    }
}
