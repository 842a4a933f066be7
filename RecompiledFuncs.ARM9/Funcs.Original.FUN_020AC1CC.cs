/*
 * Resizes the 20-byte-entry table of the object in r0 and then works through the old entries. The
 * capacity r4 is the word at +36, raised to at least 4. The word at +40 is compared with
 * thresholds derived from r4 to choose a new count of twice r4, half of r4 or r4 itself, and
 * FUN_020AC184 builds that table. The old base is read from +32 before that call overwrites it.
 * Then +40 is cleared, and each old entry whose +8 word differs from the initialization constant
 * is passed with the object to FUN_020AC33C. Every old entry then goes to FUN_020AC258, and the
 * old base and r4*20 go to FUN_020A8C00.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// r0 is the object. r1 is only read when neither the grow nor the shrink condition
            /// holds: if it is zero, the function returns without rebuilding anything; if it is
            /// nonzero, the table is rebuilt at its current capacity.
            /// </summary>
            public static void FUN_020AC1CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020AC1CCu);
                // Captured before any call changes R14, so the final pop can still recognise the
                // return to this function's caller.
                uint current_link = unchecked(ctx.R14 & ~1u);
                // On a resume after unwinding, control jumps to the recorded label. This covers
                // the three call return points and the loop and branch targets, and skips the
                // prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020AC1D8u)) goto L_020AC1D8;
                    if (Recomp.TakePendingResume(0x020AC1F0u)) goto L_020AC1F0;
                    if (Recomp.TakePendingResume(0x020AC202u)) goto L_020AC202;
                    if (Recomp.TakePendingResume(0x020AC20Au)) goto L_020AC20A;
                    if (Recomp.TakePendingResume(0x020AC20Eu)) goto L_020AC20E;
                    if (Recomp.TakePendingResume(0x020AC214u)) goto L_020AC214;
                    if (Recomp.TakePendingResume(0x020AC22Cu)) goto L_020AC22C;
                    if (Recomp.TakePendingResume(0x020AC22Eu)) goto L_020AC22E;
                    if (Recomp.TakePendingResume(0x020AC238u)) goto L_020AC238;
                    if (Recomp.TakePendingResume(0x020AC242u)) goto L_020AC242;
                    if (Recomp.TakePendingResume(0x020AC244u)) goto L_020AC244;
                    if (Recomp.TakePendingResume(0x020AC252u)) goto L_020AC252;
                }
                // Charges the entry fetch and gives the scheduler a chance to run due events
                // before the prologue.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1C0u, 5, true);                                  // push {r3-r7, lr}
                Recomp.NoteBlock(ctx, 0x020AC1CCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC1CCu);
                {
                        // Emulates push {r3-r7, lr}: six words are stored upward from sp-24,
                        // matching the pop at L_020AC252, and then sp is lowered by 24.
                        uint __base__ = unchecked(ctx.R13);
                        uint __end__ = unchecked(__base__ - 24u);
                        // push r3-r7, lr
                        Memory.Write32(__end__, ctx.R3);
                        Memory.Write32(unchecked(__end__ + 4u), ctx.R4);
                        Memory.Write32(unchecked(__end__ + 8u), ctx.R5);
                        Memory.Write32(unchecked(__end__ + 12u), ctx.R6);
                        Memory.Write32(unchecked(__end__ + 16u), ctx.R7);
                        Memory.Write32(unchecked(__end__ + 20u), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__end__, 6, true);
                        ctx.R13 = unchecked(__base__ - 24u);
                }
                // r5 holds the object until the second pass over the old entries reuses it as an
                // index.
                ctx.R5 = unchecked(ctx.R0);                                                                        // mov r5, r0
                // r4 is the count from +36. The signed compare below raises any value under 4 to
                // 4; for example, 2 becomes 4 and 9 stays 9.
                ctx.R4 = Loads.Word(ctx.R5 + 36u);                                                                 // ldr r4, [r5, #36]
                {
                        uint __lhs__ = ctx.R4;
                        uint __rhs__ = 4u;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r4, #4
                        ctx.N = (int)__result__ < 0;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        // bge: N equal to V means r4 >= 4 as a signed value, so the loaded count
                        // is kept.
                        if (ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC1D8u, true);                       // bge L_020ac1d8
                                goto L_020AC1D8;
                        }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1C0u, 1, true);
                ctx.R4 = 4u;                                                                                       // mov r4, #4
            L_020AC1D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1C0u, 4, true) + CPUTiming.FetchCycles(0x020AC1E0u, 5, true);
                // Computes r3 = r4/4 rounded toward zero. The asr/lsr pair gives 3 for a negative
                // r4 and 0 otherwise, and that bias is added before the shift by 2. Since r4 is at
                // least 4 here, the bias is 0; r4 = 10 gives r3 = 2.
                ctx.R2 = (uint)((int)ctx.R4 >> 1);                                                                 // asr r2, r4, #1
                ctx.R2 = unchecked(ctx.R2 >> 30);                                                                  // lsr r2, r2, #30
                ctx.R2 = unchecked(ctx.R4 + ctx.R2);                                                               // add r2, r4, r2
                ctx.R3 = (uint)((int)ctx.R2 >> 2);                                                                 // asr r3, r2, #2
                // r0 is the word at +40. r2 = r4 - r4/4 is the upper threshold, for example 10 - 2
                // = 8. r7 keeps the current base from +32, because FUN_020AC184 overwrites +32
                // with the new table.
                ctx.R0 = Loads.Word(ctx.R5 + 40u);                                                                 // ldr r0, [r5, #40]
                ctx.R2 = unchecked(ctx.R4 - ctx.R3);                                                               // sub r2, r4, r3
                ctx.R7 = Loads.Word(ctx.R5 + 32u);                                                                 // ldr r7, [r5, #32]
                {
                        uint __lhs__ = ctx.R0;
                        uint __rhs__ = ctx.R2;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r0, r2
                        ctx.N = (int)__result__ < 0;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        // blt: when +40 is below the upper threshold as a signed value, the grow
                        // case is skipped.
                        if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC1F0u, true);                       // blt L_020ac1f0
                                goto L_020AC1F0;
                        }
                }
                // Grow case: +40 is at or above the threshold, so FUN_020AC184 gets the object and
                // twice the capacity. For example, capacity 10 with +40 = 9 gives a new count of
                // 20. C comes from bit 31 of r4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1E0u, 3, true);
                {
                        uint __lhs__ = ctx.R5;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r0, r5, #0
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R0 = unchecked(__result__);
                }
                {
                        uint __result__ = unchecked(ctx.R4 << 1);                                                  // lsl r1, r4, #1
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = (ctx.R4 & 0x80000000u) != 0u;
                        ctx.R1 = __result__;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC20Au, true);                                       // b L_020ac20a
                goto L_020AC20A;
            // Below the upper threshold. If +40 is at most r4/4 and the capacity is above 4, the
            // table is halved; otherwise control goes to L_020AC202.
            L_020AC1F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1E0u, 2, true);
                {
                        uint __lhs__ = ctx.R0;
                        uint __rhs__ = ctx.R3;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r0, r3
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        // bgt: a +40 value above r4/4 falls between the thresholds, so the table
                        // is neither grown nor shrunk.
                        if (!ctx.Z && ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC202u, true);                       // bgt L_020ac202
                                goto L_020AC202;
                        }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1E0u, 2, true);
                {
                        uint __lhs__ = ctx.R4;
                        uint __rhs__ = 4u;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r4, #4
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        // ble stops a capacity of 4 from shrinking, so halving only runs when r4
                        // is 5 or more.
                        if (ctx.Z || ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC202u, true);                       // ble L_020ac202
                                goto L_020AC202;
                        }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1E0u, 4, true) + CPUTiming.FetchCycles(0x020AC200u, 1, true);
                // r1 = r4/2 rounded toward zero, by adding the sign bit before the asr. For
                // example, capacity 10 with +40 = 1 gives a new count of 5, and capacity 7 gives
                // 3.
                ctx.R1 = unchecked(ctx.R4 >> 31);                                                                  // lsr r1, r4, #31
                ctx.R1 = unchecked(ctx.R4 + ctx.R1);                                                               // add r1, r4, r1
                {
                        uint __lhs__ = ctx.R5;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r0, r5, #0
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R0 = unchecked(__result__);
                }
                {
                        uint __result__ = (uint)((int)ctx.R1 >> 1);                                                // asr r1, r1, #1
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = (ctx.R1 & 1u) != 0u;
                        ctx.R1 = __result__;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC20Au, true);                                       // b L_020ac20a
                goto L_020AC20A;
            // Neither threshold applied, and r1 still holds its value from entry. Zero branches
            // straight to the pop, leaving the table and +40 untouched. Any other value rebuilds
            // the table at count r4.
            L_020AC202:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC200u, 2, true);
                {
                        uint __lhs__ = ctx.R1;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r1, #0
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = __lhs__ >= __rhs__;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC252u, true);                       // beq L_020ac252
                                goto L_020AC252;
                        }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC200u, 2, true);
                ctx.R0 = unchecked(ctx.R5);                                                                        // mov r0, r5
                {
                        uint __lhs__ = ctx.R4;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r1, r4, #0
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = __result__ < __lhs__;
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R1 = unchecked(__result__);
                }
            // All three sizes meet here with r0 = object and r1 = new count. FUN_020AC184 restores
            // r3–r7 through its own push and pop, so r4 (old capacity), r5 (object) and r7 (old
            // base) survive the call.
            L_020AC20A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC200u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC184u, true);                                       // bl FUN_020ac184
                // The return address has bit 0 set for Thumb state. The active-call bracket lets
                // an unwind resume at 0x020AC20E, and the function returns early if unwinding
                // continues past it.
                ctx.R14 = 0x020AC20Fu;
                Recomp.PushActiveCall(0x020AC20Eu);
                Funcs.FUN_020AC184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC20Eu)) return;
            L_020AC20E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC200u, 3, true);
                // r6 becomes the index over the old entries, and +40 is set to zero before the old
                // entries are walked.
                ctx.R6 = 0u;                                                                                       // mov r6, #0
                Memory.Write32(unchecked(ctx.R5 + 40u), ctx.R6);                                                   // str r6, [r5, #40]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC22Eu, true);                                       // b L_020ac22e
                goto L_020AC22E;
            // First pass body: r2 = old base + index*20. The word at +8 is compared with
            // 0x01000001, the value FUN_020AC184 writes at +8 of each entry it initializes.
            // Entries still equal to it are skipped.
            L_020AC214:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC200u, 6, true) + CPUTiming.FetchCycles(0x020AC220u, 1, true);
                Recomp.NoteBlock(ctx, 0x020AC214u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC214u);
                ctx.R0 = 20u;                                                                                      // mov r0, #20
                ctx.R0 = unchecked(ctx.R6 * ctx.R0);                                                               // mul r0, r6
                ctx.R2 = unchecked(ctx.R7 + ctx.R0);                                                               // add r2, r7, r0
                ctx.R1 = Loads.Word(ctx.R2 + 8u);                                                                  // ldr r1, [r2, #8]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC254u);
                ctx.R0 = 16777217u;                                                                                // ldr r0, =0x01000001
                {
                        uint __result__ = unchecked(ctx.R1 - ctx.R0);                                              // cmp r1, r0
                        ctx.Z = __result__ == 0u;
                }
                if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC22Cu, true);                               // beq L_020ac22c
                        goto L_020AC22C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC220u, 5, true);
                // FUN_020AC33C receives the object in r0 and the address of the entry's +8 word in
                // r1. The loop relies on r4–r7 keeping their values across this call.
                ctx.R1 = unchecked(ctx.R2);                                                                        // mov r1, r2
                ctx.R0 = unchecked(ctx.R5);                                                                        // mov r0, r5
                {
                        uint __lhs__ = ctx.R1;
                        uint __rhs__ = 8u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r1, #8
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = __result__ < __lhs__;
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R1 = unchecked(__result__);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC33Cu, true);                                       // bl FUN_020ac33c
                // Return address with the Thumb bit set; an unwind through this call can resume at
                // 0x020AC22C.
                ctx.R14 = 0x020AC22Du;
                Recomp.PushActiveCall(0x020AC22Cu);
                Funcs.FUN_020AC33C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC22Cu)) return;
            // The index advance is shared by the skip branch and the return from FUN_020AC33C.
            L_020AC22C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC220u, 1, true);
                ctx.R6 = unchecked(ctx.R6 + 1u);                                                                   // add r6, #1
            // Signed test index < old capacity. With capacity 4 the body runs for indices 0 to 3,
            // and a capacity from +36 under 4 still gives four passes because of the earlier
            // clamp.
            L_020AC22E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC220u, 2, true);
                {
                        uint __lhs__ = ctx.R6;
                        uint __rhs__ = ctx.R4;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r6, r4
                        ctx.N = (int)__result__ < 0;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC214u, true);                       // blt L_020ac214
                                goto L_020AC214;
                        }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC220u, 3, true);
                // The second pass reuses r5 as the index, since the object address is not read
                // again, and keeps the stride 20 in r6.
                ctx.R5 = 0u;                                                                                       // mov r5, #0
                ctx.R6 = 20u;                                                                                      // mov r6, #20
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC244u, true);                                       // b L_020ac244
                goto L_020AC244;
            // Second pass body: each old entry address, old base + index*20, goes to FUN_020AC258
            // in r0. For example, index 3 gives base+60. Events are checked at the start of each
            // iteration.
            L_020AC238:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC220u, 4, true) + CPUTiming.FetchCycles(0x020AC240u, 1, true);
                Recomp.NoteBlock(ctx, 0x020AC238u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC238u);
                ctx.R0 = ctx.R5;                                                                                   // mov r0, r5
                ctx.R0 = unchecked(ctx.R6 * ctx.R0);                                                               // mul r0, r6
                {
                        uint __lhs__ = ctx.R7;
                        uint __rhs__ = ctx.R0;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r0, r7, r0
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                        ctx.C = __result__ < __lhs__;
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R0 = unchecked(__result__);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC258u, true);                                       // bl FUN_020ac258
                // As with the other calls, r4, r5, r6 and r7 must come back unchanged for the loop
                // to continue correctly.
                ctx.R14 = 0x020AC243u;
                Recomp.PushActiveCall(0x020AC242u);
                Funcs.FUN_020AC258(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC242u)) return;
            L_020AC242:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC240u, 1, true);
                ctx.R5 = unchecked(ctx.R5 + 1u);                                                                   // add r5, #1
            L_020AC244:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC240u, 2, true);
                {
                        // Signed test index < old capacity, the same bound as the first pass.
                        uint __lhs__ = ctx.R5;
                        uint __rhs__ = ctx.R4;
                        uint __result__ = unchecked(__lhs__ - __rhs__);                                            // cmp r5, r4
                        ctx.N = (int)__result__ < 0;
                        ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                        if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC238u, true);                       // blt L_020ac238
                                goto L_020AC238;
                        }
                }
                // Last step: the old base goes in r0 and the old capacity times 20 in r1 to
                // FUN_020A8C00. For example, capacity 10 gives 200.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC240u, 5, true);
                ctx.R1 = 20u;                                                                                      // mov r1, #20
                {
                        uint __lhs__ = ctx.R7;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);                                            // add r0, r7, #0
                        ctx.C = __result__ < __lhs__;
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R0 = unchecked(__result__);
                }
                {
                        uint __result__ = unchecked(ctx.R4 * ctx.R1);                                              // mul r1, r4
                        ctx.R1 = __result__;
                        ctx.N = (int)__result__ < 0;
                        ctx.Z = __result__ == 0u;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);                                       // bl FUN_020a8c00
                ctx.R14 = 0x020AC253u;
                Recomp.PushActiveCall(0x020AC252u);
                Funcs.FUN_020A8C00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC252u)) return;
            // Reached from the final call's return point and directly from the r1 == 0 case, which
            // skips every table operation.
            L_020AC252:
                do {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AC240u, 1, true);                     // pop {r3-r7, pc}
                        // !!! main pop
                        {
                                // Emulates pop {r3-r7, pc}: it restores the caller's r3–r7, reads
                                // the saved lr as the destination and moves sp up by 24.
                                uint __base__ = unchecked(ctx.R13);
                                ctx.R3 = Memory.Read32(__base__);
                                ctx.R4 = Memory.Read32(unchecked(__base__ + 4u));
                                ctx.R5 = Memory.Read32(unchecked(__base__ + 8u));
                                ctx.R6 = Memory.Read32(unchecked(__base__ + 12u));
                                ctx.R7 = Memory.Read32(unchecked(__base__ + 16u));
                                uint __dest__ = Memory.Read32(unchecked(__base__ + 20u));
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(__base__, 6, false);
                                ctx.R13 = unchecked(__base__ + 24u);
                                Scheduler.Cycles += CPUTiming.JumpCycles(__dest__, (__dest__ & 1u) != 0u);
                                // Normal return: the popped address equals the caller's link. The
                                // Thumb bit comes from bit 0, and the method returns to its C#
                                // caller.
                                if ((__dest__ & ~1u) == current_link)
                                {
                                        ctx.WriteCPSR(unchecked(ctx.CPSR & ~(1u << 5)) | (__dest__ & 1u) << 5, 0x000000FF);
                                        return;
                                }
                                // Other destinations are dispatched. A known label continues in
                                // place. An unlabelled address from 0x020AC1CE up to 0x020AC258
                                // throws. Anything else goes through IndirectJump and then
                                // TailJump.
                                switch (__dest__ & ~1u)
                                {
                                        case 0x020AC1D8u: goto L_020AC1D8;
                                        case 0x020AC1F0u: goto L_020AC1F0;
                                        case 0x020AC202u: goto L_020AC202;
                                        case 0x020AC20Au: goto L_020AC20A;
                                        case 0x020AC214u: goto L_020AC214;
                                        case 0x020AC22Cu: goto L_020AC22C;
                                        case 0x020AC22Eu: goto L_020AC22E;
                                        case 0x020AC238u: goto L_020AC238;
                                        case 0x020AC244u: goto L_020AC244;
                                        case 0x020AC252u: goto L_020AC252;
                                        default:
                                        {
                                                if ((__dest__ & ~1u) >= 0x020AC1CEu && (__dest__ & ~1u) < 0x020AC258u)
                                                {
                                                        throw Recomp.JumpError("FUN_020AC1CC", 0x020AC252u, __dest__);
                                                }
                                                uint _lr_ = ctx.R14;
                                                Recomp.IndirectJump(ctx, __dest__);
                                                Recomp.TailJump(ctx, _lr_, current_link);
                                                ctx.WriteCPSR(unchecked(ctx.CPSR & ~(1u << 5)) | (__dest__ & 1u) << 5, 0x000000FF);
                                                return;
                                        }
                                }
                        }
                        // !!! end main pop
                        // unreachable
                } while (false);
            }
        }
    }
}
