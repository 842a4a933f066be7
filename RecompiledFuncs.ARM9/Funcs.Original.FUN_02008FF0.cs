/*
 * Inserts a node into a singly linked list that is kept in signed ascending order of a key and
 * reached through a head slot. R0 is the head slot, R1 the node, R2 the key and R3 a mode; each
 * node keeps its key at offset 8 and its next pointer at offset 12. A zero head slot makes the
 * function return with nothing written or called. Otherwise the key is stored in the node and
 * FUN_02004984 is called. The list is then walked while the previous node is tracked, the node is
 * linked in, and FUN_02004998 is called with the value the first call returned. R3 through R7 and
 * the return address sit in a 24-byte frame for the whole body.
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
            /// 0x02008FF0 (86 bytes)
            /// Calls: ?_02004984, ?_02004998
            /// </summary>
            public static void FUN_02008FF0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008FF0u);
                uint returnMask = ctx.R14 & ~1u;
                // Resuming at any listed address skips the cycle charge and the push, so the frame
                // already on the stack is reused by the pop at the end.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02009004u)) goto L_02009004;
                    if (Recomp.TakePendingResume(0x0200900Eu)) goto L_0200900E;
                    if (Recomp.TakePendingResume(0x02009018u)) goto L_02009018;
                    if (Recomp.TakePendingResume(0x02009022u)) goto L_02009022;
                    if (Recomp.TakePendingResume(0x0200902Au)) goto L_0200902A;
                    if (Recomp.TakePendingResume(0x02009030u)) goto L_02009030;
                    if (Recomp.TakePendingResume(0x02009032u)) goto L_02009032;
                    if (Recomp.TakePendingResume(0x0200903Cu)) goto L_0200903C;
                    if (Recomp.TakePendingResume(0x0200903Eu)) goto L_0200903E;
                    if (Recomp.TakePendingResume(0x02009044u)) goto L_02009044;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FE0u, 7, true);
                Recomp.NoteBlock(ctx, 0x02008FF0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02008FF0u);
                // push {r3, r4, r5, r6, r7, r14}
                uint sp_2008FF0 = ctx.R13;
                uint addr_2008FF0 = sp_2008FF0 - 24u;
                Memory.Write32(addr_2008FF0, (uint)ctx.R3);
                Memory.Write32(addr_2008FF0 + 4u, (uint)ctx.R4);
                Memory.Write32(addr_2008FF0 + 8u, (uint)ctx.R5);
                Memory.Write32(addr_2008FF0 + 12u, (uint)ctx.R6);
                Memory.Write32(addr_2008FF0 + 16u, (uint)ctx.R7);
                Memory.Write32(addr_2008FF0 + 20u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2008FF0, 6, true);
                // After SP is lowered, the arguments are copied into R4 through R7 so they survive
                // the calls and the walk: R7 holds the head slot, R6 the node, R5 the key and R4
                // the mode.
                ctx.R13 -= 24u;
                // mov r7, r0
                ctx.R7 = ctx.R0;
                // mov r6, r1
                ctx.R6 = ctx.R1;
                // mov r5, r2
                ctx.R5 = ctx.R2;
                // mov r4, r3
                ctx.R4 = ctx.R3;
                // cmp r7, #0
                uint flagsLhs_2008FFE = ctx.R7;
                uint flagsRhs_2008FFE = 0u;
                uint flagsRes_2008FFE = flagsLhs_2008FFE - flagsRhs_2008FFE;
                ctx.N = (int)(flagsRes_2008FFE & 0x80000000u) != 0;
                ctx.Z = flagsRes_2008FFE == 0u;
                ctx.C = flagsLhs_2008FFE >= flagsRhs_2008FFE;
                ctx.V = (int)(((flagsLhs_2008FFE ^ flagsRhs_2008FFE) & (flagsLhs_2008FFE ^ flagsRes_2008FFE)) & 0x80000000u) != 0;
                // beq 0x2009044
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02009044u, true); goto L_02009044; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FE0u, 1, true) + CPUTiming.FetchCycles(0x02009000u, 2, true);
                // str r5, [r6, #0x8]
                Memory.Write32(ctx.R6 + 8u, (uint)ctx.R5);
                // The node's key field at offset 8 has just been written; the R0 result of
                // FUN_02004984 is then kept in R3 through the walk and passed to FUN_02004998 at
                // the end.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                // bl 0x2004984
                ctx.R14 = 0x02009005u;
                Recomp.PushActiveCall(0x02009004u);
                RecompiledFuncs.ARM9.Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and no resume at 0x02009004 is
                // possible, the function returns at once and skips its pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009004u)) return;
L_02009004:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009000u, 5, true);
                // mov r3, r0
                ctx.R3 = ctx.R0;
                // ldr r0, [r7, #0]
                ctx.R0 = Loads.Word(ctx.R7);
                // mov r1, #0
                ctx.R1 = 0u;
                // cmp r0, #0
                uint res_02008FFC = ctx.R0;
                // R0 is the current node and R1 the previous one, which starts at zero; an empty
                // list goes directly to the link step with both zero, so the node gets next = 0
                // and becomes the head.
                ctx.Z = res_02008FFC == 0u;
                // beq 0x200902A
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200902Au, true); goto L_0200902A; }
// This is the loop top for each visited node, and the event check runs on every pass through it.
L_0200900E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009000u, 2, true);
                Recomp.NoteBlock(ctx, 0x0200900Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200900Eu);
                // cmp r4, #0
                uint flagsLhs_02009014 = ctx.R4;
                uint flagsRhs_02009014 = 0u;
                uint flagsRes_02009014 = flagsLhs_02009014 - flagsRhs_02009014;
                // Mode 0 compares each node's key with the new key; any other mode skips this
                // comparison.
                ctx.Z = flagsRes_02009014 == 0u;
                // bne 0x2009018
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02009018u, true); }
                else
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009000u, 3, true);
                // ldr r2, [r0, #0x8]
                ctx.R2 = Loads.Word(ctx.R0 + 8u);
                // cmp r2, r5
                uint flagsLhs_0200901A = ctx.R2;
                uint flagsRhs_0200901A = ctx.R5;
                uint flagsRes_0200901A = flagsLhs_0200901A - flagsRhs_0200901A;
                ctx.N = (int)(flagsRes_0200901A & 0x80000000u) != 0;
                ctx.Z = flagsRes_0200901A == 0u;
                ctx.V = (int)(((flagsLhs_0200901A ^ flagsRhs_0200901A) & (flagsLhs_0200901A ^ flagsRes_0200901A)) & 0x80000000u) != 0;
                // bgt 0x200902A
                if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200902Au, true); goto L_0200902A; }
                }
L_02009018:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009000u, 2, true);
                // cmp r4, #1
                uint res_02009020 = ctx.R4 - 1u;
                // Mode 1 stops at the first node whose key is signed greater than or equal; with
                // keys 3,5,5,8 and new key 5 it stops at the first 5. Modes other than 0 and 1
                // match neither check, so the walk runs to the end and the node is appended.
                ctx.Z = res_02009020 == 0u;
                // bne 0x2009022
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02009022u, true); }
                else
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009000u, 2, true) + CPUTiming.FetchCycles(0x02009020u, 1, true);
                // ldr r2, [r0, #0x8]
                ctx.R2 = Loads.Word(ctx.R0 + 8u);
                // cmp r2, r5
                uint flagsLhs_02009030 = ctx.R2;
                uint flagsRhs_02009030 = ctx.R5;
                uint flagsRes_02009030 = flagsLhs_02009030 - flagsRhs_02009030;
                ctx.N = (int)(flagsRes_02009030 & 0x80000000u) != 0;
                ctx.V = (int)(((flagsLhs_02009030 ^ flagsRhs_02009030) & (flagsLhs_02009030 ^ flagsRes_02009030)) & 0x80000000u) != 0;
                // bge 0x200902A
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200902Au, true); goto L_0200902A; }
                }
// To advance, the current node becomes the previous one and its next pointer at offset 12 becomes
// current; a nonzero next pointer loops back to the top.
L_02009022:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 4, true);
                // mov r1, r0
                ctx.R1 = ctx.R0;
                // ldr r0, [r0, #0xc]
                ctx.R0 = Loads.Word(ctx.R0 + 12u);
                // cmp r0, #0
                uint res_02009030 = ctx.R0;
                ctx.Z = res_02009030 == 0u;
                // bne 0x200900E
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200900Eu, true); goto L_0200900E; }
L_0200902A:
                // cmp r0, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 2, true);
                // Both arms reach the link step with R0 holding the stop node, or zero when the
                // walk ran off the end.
                uint res_02009034 = ctx.R0;
                ctx.Z = res_02009034 == 0u;
                // beq 0x2009030
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02009030u, true); }
                else
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009032u, true);
                // b 0x2009032
                goto L_02009032;
                }
L_02009030:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 1, true);
                // mov r0, #0
                ctx.R0 = 0u;
// The new node's next pointer takes the stop node, so every node from the insertion point onward
// stays reachable.
L_02009032:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 3, true);
                // str r0, [r6, #0xc]
                Memory.Write32(ctx.R6 + 12u, (uint)ctx.R0);
                // cmp r1, #0
                uint flagsLhs_0200904E = ctx.R1;
                uint flagsRhs_0200904E = 0u;
                uint flagsRes_0200904E = flagsLhs_0200904E - flagsRhs_0200904E;
                // With a previous node, that node's next pointer is set to the new node; with
                // none, the new node goes at the front and the head slot is rewritten instead. For
                // example, key 9 inserted into 3,5,5,8 ends with R1 at node 8, so node 8 links to
                // the new node, whose next pointer is 0.
                ctx.Z = flagsRes_0200904E == 0u;
                // beq 0x200903C
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200903Cu, true); goto L_0200903C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 2, true);
                // str r6, [r1, #0xc]
                Memory.Write32(ctx.R1 + 12u, (uint)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200903Eu, true);
                // b 0x200903E
                goto L_0200903E;
L_0200903C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 1, true);
                // str r6, [r7, #0]
                Memory.Write32(ctx.R7, (uint)ctx.R6);
L_0200903E:
                // adds r0, r3, #0
                // bl 0x2004998
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009020u, 1, true) + CPUTiming.FetchCycles(0x02009040u, 2, true);
                // Adding 0 copies R3 into R0; the sum equals R3, so carry and overflow always come
                // out false, and only N and Z depend on the value.
                uint sum_02009050 = ctx.R3 + 0u;
                bool outCarry_02009050 = sum_02009050 < (uint)ctx.R3;
                bool outOverflow_02009050 = (int)(((uint)ctx.R3 ^ sum_02009050) & (0u ^ sum_02009050)) < 0;
                ctx.N = (int)(sum_02009050 & 0x80000000u) != 0;
                ctx.Z = sum_02009050 == 0u;
                ctx.C = outCarry_02009050;
                ctx.V = outOverflow_02009050;
                ctx.R0 = sum_02009050;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                // This is the return address 0x02009044 with the Thumb bit set.
                ctx.R14 = 0x02009045u;
                Recomp.PushActiveCall(0x02009044u);
                RecompiledFuncs.ARM9.Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009044u)) return;
L_02009044:
                // pop {r3, r4, r5, r6, r7, r14}
                // bx r14
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009040u, 1, true);
                uint sp_0200905E = ctx.R13;
                uint addr_0200905E = sp_0200905E;
                // The pop restores R3 through R7 from the lowest word of the frame upward; the
                // sixth word is the saved return address, which is used as the branch target.
                ctx.R3 = Memory.Read32(addr_0200905E);
                ctx.R4 = Memory.Read32(addr_0200905E + 4u);
                ctx.R5 = Memory.Read32(addr_0200905E + 8u);
                ctx.R6 = Memory.Read32(addr_0200905E + 12u);
                ctx.R7 = Memory.Read32(addr_0200905E + 16u);
                uint target_0200905E = Memory.Read32(addr_0200905E + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0200905E, 6, false);
                ctx.R13 = sp_0200905E + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_0200905E, (target_0200905E & 1u) != 0u);
                if ((target_0200905E & ~1u) != returnMask)
                {
                    // A popped target that matches one of this body's labels re-enters the body
                    // there.
                    if ((target_0200905E & ~1u) == 0x0200900Eu) goto L_0200900E;
                    if ((target_0200905E & ~1u) == 0x02009018u) goto L_02009018;
                    if ((target_0200905E & ~1u) == 0x02009022u) goto L_02009022;
                    if ((target_0200905E & ~1u) == 0x0200902Au) goto L_0200902A;
                    if ((target_0200905E & ~1u) == 0x02009030u) goto L_02009030;
                    if ((target_0200905E & ~1u) == 0x02009032u) goto L_02009032;
                    if ((target_0200905E & ~1u) == 0x0200903Cu) goto L_0200903C;
                    if ((target_0200905E & ~1u) == 0x0200903Eu) goto L_0200903E;
                    if ((target_0200905E & ~1u) == 0x02009044u) goto L_02009044;
                    // Targets from 0x02008FF2 through 0x02009045 that match no label throw; any
                    // other target is dispatched indirectly, with TailJump given the link value
                    // from before the jump and the expected return mask.
                    if ((target_0200905E & ~1u) - 0x02008FF2u < 0x54u) throw Recomp.JumpError("FUN_02008FF0", 0x02009044u, target_0200905E);
                    uint _lr_0200905E = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0200905E);
                    Recomp.TailJump(ctx, _lr_0200905E, returnMask);
                }
                // CPSR bit 5 is the Thumb bit, set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0200905E & 1u) << 5), 0xFF);
            }
        }
    }
}
