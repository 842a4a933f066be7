/*
 * Runs the guest routine at 0x020391B8 on the register context ctx and adds its cost to
 * Scheduler.Cycles as it goes. It keeps the incoming R0 in R4, calls FUN_020A532C, and fills a
 * 16-byte stack block with that call's R0 and the kept argument. It then calls FUN_0205C264 with 1
 * and calls FUN_020249A8 twenty times. Next it passes the block to FUN_02032D04, calls
 * FUN_02075840, calls FUN_020249A8 fifty-five more times, calls FUN_0205C264 with 0 and returns 0.
 * Each call is wrapped in PushActiveCall/PopActiveCall and followed by a label, so a run that is
 * unwound can re-enter at the matching point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020391B8(RecompContext ctx) {
                Recomp.NoteEntry(0x020391B8u);
                // The caller's link register with the Thumb bit cleared; the epilogue compares the
                // popped return address against it to tell a normal return from a redirected one.
                uint returnAddr = ctx.R14 & ~1u;
                // When a resume is pending, the first matching address jumps straight to the label
                // after that call and skips the prologue; each address here is one of the return
                // points set before a call below.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020391C2u)) goto L_020391C2;
                    if (Recomp.TakePendingResume(0x020391D0u)) goto L_020391D0;
                    if (Recomp.TakePendingResume(0x020391D2u)) goto L_020391D2;
                    if (Recomp.TakePendingResume(0x020391D6u)) goto L_020391D6;
                    if (Recomp.TakePendingResume(0x020391E4u)) goto L_020391E4;
                    if (Recomp.TakePendingResume(0x020391E8u)) goto L_020391E8;
                    if (Recomp.TakePendingResume(0x020391EAu)) goto L_020391EA;
                    if (Recomp.TakePendingResume(0x020391EEu)) goto L_020391EE;
                    if (Recomp.TakePendingResume(0x020391FAu)) goto L_020391FA;
                }
                // Charges the fetch cost of the first block up front, then lets pending scheduler
                // events run once the cycle count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391A0u, 4, true) + CPUTiming.FetchCycles(0x020391C0u, 1, true);
                Recomp.NoteBlock(ctx, 0x020391B8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020391B8u);
                }
                { uint _ = ctx.R13; uint __ = _ - 8u; Memory.Write32(__, ctx.R4); Memory.Write32(__ + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__, 2, true); ctx.R13 -= 8u; }
                // Above, R4 and the link register are pushed (8 bytes); this reserves a 16-byte
                // block below them, and the epilogue undoes both in reverse order.
                ctx.R13 -= 0x10u;
                { uint __l = ctx.R0, __r = 0x0u, __sum = __l + __r; ctx.N = (int)__sum < 0; ctx.Z = __sum == 0; ctx.C = __sum < __l; ctx.V = (int)((__l ^ __sum) & (__r ^ __sum)) < 0; ctx.R4 = __sum; }
                // R4 now holds the incoming R0, since adding 0 copies it and clears C and V, so
                // the argument survives this call, which may overwrite R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // The odd return address marks a Thumb-state return to 0x020391C2, the label right
                // after this call.
                ctx.R14 = 0x020391C3u;
                Recomp.PushActiveCall(0x020391C2u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, return at
                // once so the unwind carries on up the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391C2u)) return;
                L_020391C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391C0u, 7, true);
                // Stores the R0 from FUN_020A532C and the kept argument twice each, so the block
                // holds the words [R0, R4, R0, R4] at offsets 0, 4, 8 and 12.
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                { uint __val = 0x1u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R0 = __val; }
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
                ctx.R14 = 0x020391D1u;
                Recomp.PushActiveCall(0x020391D0u);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391D0u)) return;
                L_020391D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391C0u, 1, true);
                { uint __val = 0x14u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R4 = __val; }
                // Loop head. R4 starts at 20, so FUN_020249A8 runs 20 times: after the 20th call
                // R4 drops to 0 and the signed greater-than test fails.
                L_020391D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391C0u, 2, true);
                // Each pass notes the block and services due events, so a long loop still lets
                // scheduled work run.
                Recomp.NoteBlock(ctx, 0x020391D2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020391D2u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x020391D7u;
                Recomp.PushActiveCall(0x020391D6u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391D6u)) return;
                L_020391D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391C0u, 3, true);
                ctx.R4--;
                { uint __l = ctx.R4, __r = 0x0u, __diff = __l - __r; ctx.N = (int)__diff < 0; ctx.Z = __diff == 0; ctx.C = __l >= __r; ctx.V = (int)((__l ^ __r) & (__l ^ __diff)) < 0; }
                // The branch is taken when Z is clear and N equals V, which is the signed
                // greater-than condition of the compare with 0.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020391D2u, true);
                    goto L_020391D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391C0u, 2, true) + CPUTiming.FetchCycles(0x020391E0u, 2, true);
                // R0 points at the 16-byte block and R1 is 0 as the arguments for FUN_02032D04.
                ctx.R0 = ctx.R13;
                { uint __val = 0x0u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R1 = __val; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020391E5u;
                Recomp.PushActiveCall(0x020391E4u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391E4u)) return;
                L_020391E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391E0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
                ctx.R14 = 0x020391E9u;
                Recomp.PushActiveCall(0x020391E8u);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391E8u)) return;
                L_020391E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391E0u, 1, true);
                { uint __val = 0x37u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R4 = __val; }
                // Second loop, the same shape as the first, counting R4 down from 55 so
                // FUN_020249A8 runs 55 times.
                L_020391EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391E0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020391EAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020391EAu);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x020391EFu;
                Recomp.PushActiveCall(0x020391EEu);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391EEu)) return;
                L_020391EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391E0u, 3, true);
                ctx.R4--;
                { uint __l = ctx.R4, __r = 0x0u, __diff = __l - __r; ctx.N = (int)__diff < 0; ctx.Z = __diff == 0; ctx.C = __l >= __r; ctx.V = (int)((__l ^ __r) & (__l ^ __diff)) < 0; }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020391EAu, true);
                    goto L_020391EA;
                }
                // After the loop, FUN_0205C264 is called with 0, where the call before the first
                // loop passed 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020391E0u, 3, true);
                { uint __val = 0x0u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R0 = __val; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
                ctx.R14 = 0x020391FBu;
                Recomp.PushActiveCall(0x020391FAu);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391FAu)) return;
                L_020391FA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020391E0u, 3, true);
                { uint __val = 0x0u; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R0 = __val; }
                // Releases the block, then pops R4 and the return address; R0 stays 0 as the
                // return value.
                ctx.R13 += 0x10u;
                uint __pc;
                { uint __tmpAddr = ctx.R13; ctx.R4 = Memory.Read32(__tmpAddr); __pc = Memory.Read32(__tmpAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmpAddr, 2, false); ctx.R13 = __tmpAddr + 8u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0);
                // A popped address other than the caller's link means the stack was changed. The
                // two loop heads resume in place; any other target goes through the checks below.
                if ((__pc & ~1u) != returnAddr) {
                    switch (__pc & ~1u) {
                        case 0x020391D2u: goto L_020391D2;
                        case 0x020391EAu: goto L_020391EA;
                    }
                    // The range 0x020391BA–0x020391FF covers this routine's own code, which is
                    // entered here only at the two loop heads, so other targets inside it raise a
                    // jump error.
                    if ((__pc & ~1u) >= 0x020391BAu && (__pc & ~1u) < 0x02039200u) throw Recomp.JumpError(nameof(FUN_020391B8), 0x020391FEu, __pc);
                    {
                        uint __fnParentLink = ctx.R14;
                        // A target outside the routine is jumped to indirectly, then TailJump
                        // returns to the caller using the link saved just before.
                        Recomp.IndirectJump(ctx, __pc);
                        Recomp.TailJump(ctx, __fnParentLink, returnAddr);
                    }
                }
                // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__pc & 1u) << 5, 0xFF);
            }
        }
    }
}
