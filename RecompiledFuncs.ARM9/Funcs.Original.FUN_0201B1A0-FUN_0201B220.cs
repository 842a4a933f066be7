/*
 * Two routines that search a linked list of nodes, reached from the structure at R0+0x24, for a
 * node that can hold R1 bytes at an R2-byte alignment. Each passes the chosen node to FUN_0201B094
 * and returns that call's R0, or returns 0 when no node fits. FUN_0201B1A0 starts from the word at
 * R0+0x24, follows the link at +0xC, and places the data at the lowest aligned address after the
 * node's 0x10-byte header. FUN_0201B220 starts from the word at R0+0x28, follows the link at +8,
 * and places the data at the highest aligned address that still ends inside the node. Bit 0 of the
 * halfword at R0+0x36 chooses between taking the first fitting node and looking for the smallest
 * fitting one. Both keep emulated registers and flags in ctx, charge cycles to Scheduler as they
 * run, and can be re-entered at inner labels when a resume is pending.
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
        /// <summary>
        /// Takes R0 = base structure, R1 = requested size (copied to R3 and kept there until the
        /// call), and R2 = alignment. The aligned address is formed by masking with ~(alignment-1),
        /// so it rounds correctly only when the alignment is a power of two. On return, R0 is
        /// FUN_0201B094's result, or 0 when no node was chosen.
        /// </summary>
        public static void FUN_0201B1A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201B1A0u);
            // The caller's return address with the Thumb bit cleared. The exit sequence compares
            // the popped return address against it to tell an ordinary return from a jump to some
            // other target.
            uint __unwind_return_pc = (ctx.R14 & ~1u);
            // When a resume is pending, each resumable address in this function is offered in
            // turn, and the first one taken jumps straight to its label, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201B1BAu))
                    goto L_0201B1BA;
                if (Recomp.TakePendingResume(0x0201B1D2u))
                    goto L_0201B1D2;
                if (Recomp.TakePendingResume(0x0201B1FAu))
                    goto L_0201B1FA;
                if (Recomp.TakePendingResume(0x0201B200u))
                    goto L_0201B200;
                if (Recomp.TakePendingResume(0x0201B214u))
                    goto L_0201B214;
                if (Recomp.TakePendingResume(0x0201B218u))
                    goto L_0201B218;
            }
            // Cycles are charged before any work is done, and pending events are handled once the
            // running count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1A0u, 12, true);
            Recomp.NoteBlock(ctx, 0x0201B1A0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B1A0u);
            // 0x0201B1A0: stmdb sp!, {r3, r4, r5, r6, r7, lr}
            uint orig_sp_1 = ctx.R13;
            // The six registers take 0x18 bytes, with the lowest-numbered register at the lowest
            // address, matching the ldmia pops at both exits.
            uint addr_1 = orig_sp_1 - 0x18;
            Memory.Write32(addr_1, ctx.R3);
            Memory.Write32(addr_1 + 4, ctx.R4);
            Memory.Write32(addr_1 + 8, ctx.R5);
            Memory.Write32(addr_1 + 12, ctx.R6);
            Memory.Write32(addr_1 + 16, ctx.R7);
            Memory.Write32(addr_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 6, true);
            // Together with the next 0x10 reservation, the frame becomes: sp+0 holds the fifth
            // argument for FUN_0201B094, sp+4 holds alignment-1, sp+8 holds base+0x24, and sp+0xC
            // holds the chosen aligned address.
            ctx.R13 = orig_sp_1 - 0x18;
            // 0x0201B1A4: sub sp, sp, #0x10
            ctx.R13 = (ctx.R13 - 0x10);
            // 0x0201B1A8: str r0, [sp, #8]
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            // 0x0201B1AC: add r0, r0, #0x24
            ctx.R0 = (ctx.R0 + 0x24);
            // 0x0201B1B0: str r0, [sp, #8]
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            // 0x0201B1B4: ldrh r0, [r0, #0x12]
            ctx.R0 = Loads.Halfword((ctx.R0 + 0x12));
            // 0x0201B1B8: mov r7, #1
            ctx.R7 = 0x1u;
            // mov r3, r1
            ctx.R3 = ctx.R1;
            // and r0, r0, r7
            ctx.R0 = (ctx.R0 & ctx.R7);
            // lsl r0, r0, #0x10
            ctx.R0 = (ctx.R0 << 0x10);
            // lsrs r0, r0, #0x10
            var result_19 = (ctx.R0 >> 0x10);
            // Z is set when bit 0 of the halfword at base+0x36 is clear. In that case the branch
            // skips "mov r7,#0", so R7 stays 1 and the scan stops at the first node accepted. When
            // the bit is set, R7 becomes 0 and the scan keeps looking for a smaller node.
            ctx.Z = result_19 == 0;
            ctx.R0 = result_19;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B1BAu, true);
                goto L_0201B1BA;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1A0u, 1, true);
            }
            // mov r7, #0
            ctx.R7 = 0x0u;
            // R12 starts at 0, meaning no node chosen yet. R5 starts at 0xFFFFFFFF, so the first
            // fitting node of any smaller size is accepted.
            L_0201B1BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1A0u, 3, true) + CPUTiming.FetchCycles(0x0201B1C0u, 6, true);
            // mov r0, #0
            ctx.R0 = 0x0u;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // sub r5, r0, #1
            ctx.R5 = (ctx.R0 - 0x1);
            // mov r0, #0
            ctx.R0 = 0x0u;
            // str r0, [sp, #0xc]
            Memory.Write32((ctx.R13 + 12), ctx.R0);
            // ldr r0, [sp, #8]
            ctx.R0 = Loads.Word((ctx.R13 + 8));
            // ldr r4, [r0]
            ctx.R4 = Loads.Word(ctx.R0);
            // An empty list (head word 0) jumps straight to the result check with R12 still 0, so
            // the function returns 0 without calling FUN_0201B094.
            var value_96 = ctx.R4;
            ctx.Z = value_96 == 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B200u, true);
                goto L_0201B200;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1C0u, 3, true);
            }
            // sub r0, r2, #1
            ctx.R0 = (ctx.R2 - 0x1);
            // str r0, [sp, #4]
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            // mvn r6, r0
            ctx.R6 = (ctx.R0 ^ 0xFFFFFFFF);
            // Loop head, visited once per node. The event check here lets a long list be
            // interrupted between nodes.
            L_0201B1D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1C0u, 7, true) + CPUTiming.FetchCycles(0x0201B1E0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0201B1D2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B1D2u);
            // mov r2, r4
            ctx.R2 = ctx.R4;
            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            // add r2, r2, #0x10
            ctx.R2 = (ctx.R2 + 0x10);
            // add r0, r0, r2
            ctx.R0 = (ctx.R0 + ctx.R2);
            // mov r1, r6
            ctx.R1 = ctx.R6;
            // and r1, r1, r0
            ctx.R1 = (ctx.R1 & ctx.R0);
            // sub r2, r1, r2
            ctx.R2 = (ctx.R1 - ctx.R2);
            // ldr r0, [r4, #4]
            ctx.R0 = Loads.Word((ctx.R4 + 0x4));
            // add r2, r3, r2
            ctx.R2 = (ctx.R3 + ctx.R2);
            // Worked example: node 0x02100004, alignment 8. The payload starts at 0x02100014, and
            // (0x02100014+7)&~7 = 0x02100018, giving padding 4. A request of 0x20 then needs 0x24,
            // which must not exceed the size word at node+4.
            uint num1_9 = ctx.R0;
            uint num2_9 = ctx.R2;
            // Unsigned compare. C is clear when the node's size is below the padded requirement,
            // and that node is skipped.
            ctx.C = num1_9 >= num2_9;
            // blo
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B1FAu, true);
                goto L_0201B1FA;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1E0u, 2, true);
            }
            // The branch is taken when R5 <= node size, so a node is accepted only if it is
            // strictly smaller than the current best. On equal sizes, the earlier node is kept.
            uint num3 = ctx.R5;
            uint num4 = ctx.R0;
            uint result_107 = (num3-num4);
            ctx.Z = result_107 == 0u;
            ctx.C = num3 >= num4;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B1FAu, true);
                goto L_0201B1FA;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1E0u, 5, true);
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r12, r4
            ctx.R12 = ctx.R4;
            // str r1, [sp, #0xc]
            Memory.Write32((ctx.R13 + 12), ctx.R1);
            // In first-fit mode (R7 nonzero), the first accepted node ends the scan.
            var value_114 = ctx.R7;
            ctx.Z = value_114 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B200u, true);
                goto L_0201B200;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1E0u, 2, true);
            }
            // cmp r0, r3
            uint result_118 = (ctx.R0 - ctx.R3);
            // In smallest-fit mode, the scan also ends early when the node's size equals the
            // requested size in R3, because no smaller acceptable node can follow.
            ctx.Z = result_118 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B200u, true);
                goto L_0201B200;
            }
            // Advances through the link at node+0xC. A zero link ends the loop, and control falls
            // through to the result check.
            L_0201B1FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B1E0u, 3, true);
            // ldr r4, [r4, #0xc]
            ctx.R4 = Loads.Word((ctx.R4 + 0xC));
            var value_127 = ctx.R4;
            ctx.Z = value_127 == 0;
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B1D2u, true);
                goto L_0201B1D2;
            }
            // R12 is the chosen node, or 0 if none was accepted.
            L_0201B200:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B200u, 3, true);
            // mov r0, r12
            ctx.R0 = ctx.R12;
            // cmp r0, #0
            uint num5 = ctx.R0;
            uint num6 = 0x0u;
            uint result_131 = (num5 - num6);
            ctx.Z = result_131 == 0u;
            ctx.C = num5 >= num6;
            ctx.V = (int)((num5 ^ num6) & (num5 ^ result_131)) < 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B218u, true);
                goto L_0201B218;
            }
            // The fifth argument at sp+0 is 0 here and 1 in FUN_0201B220. R0 = base+0x24, R1 =
            // node, R2 = aligned address, and R3 is still the requested size.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B200u, 7, true);
            // movs r0, #0
            var result_135 = 0x0u;
            ctx.N = (int)result_135 < 0;
            ctx.Z = result_135 == 0u;
            ctx.R0 = result_135;
            // str r0, [sp]
            Memory.Write32((ctx.R13 + 0), ctx.R0);
            // ldr r0, [sp, #8]
            ctx.R0 = Loads.Word((ctx.R13 + 8));
            // ldr r2, [sp, #0xc]
            ctx.R2 = Loads.Word((ctx.R13 + 12));
            // mov r1, r12
            ctx.R1 = ctx.R12;
            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B094u, true);
            // The return address carries bit 0 set because the caller runs in Thumb state.
            ctx.R14 = 0x0201B215u;
            Recomp.PushActiveCall(0x0201B214u);
            Funcs.FUN_0201B094(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at the return point, the
            // function exits immediately without restoring its saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B214u)) return;
            // R0 now holds FUN_0201B094's result, which is returned unchanged.
            L_0201B214:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B200u, 2, true);
            // add sp, sp, #0x10
            ctx.R13 = (ctx.R13 + 0x10);

            // Pops the same six words pushed by the prologue. The saved LR becomes the return
            // target.
            uint orig_sp_158 = ctx.R13;
            uint addr_158 = orig_sp_158;
            ctx.R3 = Memory.Read32(addr_158);
            ctx.R4 = Memory.Read32(addr_158 + 4);
            ctx.R5 = Memory.Read32(addr_158 + 8);
            ctx.R6 = Memory.Read32(addr_158 + 12);
            ctx.R7 = Memory.Read32(addr_158 + 16);
            uint new_lr_158 = Memory.Read32(addr_158 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_158, 6, false);
            // On the exit below, a target equal to __unwind_return_pc is a plain return. A target
            // matching an inner label loops back into this body. Any other address in [0x0201B1A2,
            // 0x0201B21E) raises JumpError; the unsigned subtraction also rejects addresses below
            // the start. Everything else goes through IndirectJump and TailJump. CPSR bit 5, the
            // Thumb bit, is then set from bit 0 of the target.
            ctx.R13 = orig_sp_158 + 24;
            // ldmia sp!, {r3, r4, r5, r6, r7, pc}
            { Scheduler.Cycles += CPUTiming.JumpCycles((new_lr_158), ((new_lr_158) & (1)) != 0); if (((new_lr_158) & (~1u)) != __unwind_return_pc) { var __ret_ip_158 = ((new_lr_158) & (~1u)); switch (__ret_ip_158) { case 0x0201B1BAu: goto L_0201B1BA; case 0x0201B1D2u: goto L_0201B1D2; case 0x0201B1FAu: goto L_0201B1FA; case 0x0201B200u: goto L_0201B200; case 0x0201B218u: goto L_0201B218; default: if (((new_lr_158) & (~1u)) - 0x0201B1A2u < 0x7Cu) throw Recomp.JumpError("FUN_0201B1A0", 0x0201B216u, new_lr_158); var ret_addr_158 = ctx.R14; Recomp.IndirectJump(ctx, new_lr_158); Recomp.TailJump(ctx, ret_addr_158, __unwind_return_pc); break; } } ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((new_lr_158 & 1) << 5), 0xFF); return; }
            // No node fits: the reserved frame is released and 0 is returned without calling
            // FUN_0201B094.
            L_0201B218:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B200u, 3, true);
            // movs r0, #0
            var result_177 = 0x0u;
            ctx.N = (int)result_177 < 0;
            ctx.Z = result_177 == 0u;
            ctx.R0 = result_177;
            // add sp, sp, #0x10
            ctx.R13 = (ctx.R13 + 0x10);

            uint orig_sp_182 = ctx.R13;
            uint addr_182 = orig_sp_182;
            ctx.R3 = Memory.Read32(addr_182);
            ctx.R4 = Memory.Read32(addr_182 + 4);
            ctx.R5 = Memory.Read32(addr_182 + 8);
            ctx.R6 = Memory.Read32(addr_182 + 12);
            ctx.R7 = Memory.Read32(addr_182 + 16);
            uint new_lr_182 = Memory.Read32(addr_182 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_182, 6, false);
            ctx.R13 = orig_sp_182 + 24;
            // ldmia sp!, {r3, r4, r5, r6, r7, pc}
            { Scheduler.Cycles += CPUTiming.JumpCycles((new_lr_182), ((new_lr_182) & (1)) != 0); if (((new_lr_182) & (~1u)) != __unwind_return_pc) { var __ret_ip_182 = ((new_lr_182) & (~1u)); switch (__ret_ip_182) { case 0x0201B1BAu: goto L_0201B1BA; case 0x0201B1D2u: goto L_0201B1D2; case 0x0201B1FAu: goto L_0201B1FA; case 0x0201B200u: goto L_0201B200; case 0x0201B218u: goto L_0201B218; default: if (((new_lr_182) & (~1u)) - 0x0201B1A2u < 0x7Cu) throw Recomp.JumpError("FUN_0201B1A0", 0x0201B21Cu, new_lr_182); var ret_addr_182 = ctx.R14; Recomp.IndirectJump(ctx, new_lr_182); Recomp.TailJump(ctx, ret_addr_182, __unwind_return_pc); break; } } ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((new_lr_182 & 1) << 5), 0xFF); return; }
            }
        
        /// <summary>
        /// Same arguments and result as FUN_0201B1A0, but it scans from the word at base+0x28
        /// through the link at +8. It places the data at the top of the node: (payload start + size
        /// - request) rounded down to the alignment.
        /// </summary>
        public static void FUN_0201B220(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201B220u);
            uint __unwind_return_pc = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201B23Au))
                    goto L_0201B23A;
                if (Recomp.TakePendingResume(0x0201B250u))
                    goto L_0201B250;
                if (Recomp.TakePendingResume(0x0201B272u))
                    goto L_0201B272;
                if (Recomp.TakePendingResume(0x0201B278u))
                    goto L_0201B278;
                if (Recomp.TakePendingResume(0x0201B28Cu))
                    goto L_0201B28C;
                if (Recomp.TakePendingResume(0x0201B290u))
                    goto L_0201B290;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B220u, 12, true);
            Recomp.NoteBlock(ctx, 0x0201B220u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B220u);
            // 0x0201B220: stmdb sp!, {r4, r5, r6, r7, lr}
            uint orig_sp_1 = ctx.R13;
            // Five registers take 0x14 bytes. R3 is not saved here, unlike in FUN_0201B1A0.
            uint addr_1 = orig_sp_1 - 0x14;
            Memory.Write32(addr_1, ctx.R4);
            Memory.Write32(addr_1 + 4, ctx.R5);
            Memory.Write32(addr_1 + 8, ctx.R6);
            Memory.Write32(addr_1 + 12, ctx.R7);
            Memory.Write32(addr_1 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 5, true);
            // After the further 0xC reservation, sp+0 holds the fifth argument, sp+4 holds
            // base+0x24, and sp+8 holds the chosen aligned address.
            ctx.R13 = orig_sp_1 - 0x14;
            // 0x0201B224: sub sp, sp, #0xc
            ctx.R13 = (ctx.R13 - 0xC);
            // 0x0201B228: str r0, [sp, #4]
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            // 0x0201B22C: add r0, r0, #0x24
            ctx.R0 = (ctx.R0 + 0x24);
            // 0x0201B230: str r0, [sp, #4]
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            // 0x0201B234: ldrh r0, [r0, #0x12]
            ctx.R0 = Loads.Halfword((ctx.R0 + 0x12));
            // 0x0201B238: mov r7, #1
            ctx.R7 = 0x1u;
            // mov r3, r1
            ctx.R3 = ctx.R1;
            // and r0, r0, r7
            ctx.R0 = (ctx.R0 & ctx.R7);
            // lsl r0, r0, #0x10
            ctx.R0 = (ctx.R0 << 0x10);
            // lsrs r0, r0, #0x10
            var result_18 = (ctx.R0 >> 0x10);
            // Same flag test as FUN_0201B1A0. A clear bit keeps R7 = 1 (take the first fit), and a
            // set bit makes R7 = 0 (look for the smallest fit).
            ctx.Z = result_18 == 0;
            ctx.R0 = result_18;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B23Au, true);
                goto L_0201B23A;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B220u, 1, true);
            }
            // mov r7, #0
            ctx.R7 = 0x0u;
            L_0201B23A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B220u, 3, true) + CPUTiming.FetchCycles(0x0201B240u, 6, true);
            // mov r0, #0
            ctx.R0 = 0x0u;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // sub r5, r0, #1
            ctx.R5 = (ctx.R0 - 0x1);
            // mov r0, #0
            ctx.R0 = 0x0u;
            // str r0, [sp, #8]
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            // ldr r4, [r0, #4]
            ctx.R4 = Loads.Word((ctx.R0 + 0x4));
            // The list is reached through the word at base+0x28. When it is 0, the function
            // returns 0 without scanning.
            var value_96 = ctx.R4;
            ctx.Z = value_96 == 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B278u, true);
                goto L_0201B278;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B240u, 2, true);
            }
            // sub r0, r2, #1
            ctx.R0 = (ctx.R2 - 0x1);
            // mvn r6, r0
            ctx.R6 = (ctx.R0 ^ 0xFFFFFFFF);
            // Loop head for each node. Pending events are handled here between nodes.
            L_0201B250:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B240u, 8, true);
            Recomp.NoteBlock(ctx, 0x0201B250u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201B250u);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // ldr r0, [r4, #4]
            ctx.R0 = Loads.Word((ctx.R4 + 0x4));
            // add r1, r1, #0x10
            ctx.R1 = (ctx.R1 + 0x10);
            // add r2, r0, r1
            ctx.R2 = (ctx.R0 + ctx.R1);
            // sub r2, r2, r3
            ctx.R2 = (ctx.R2 - ctx.R3);
            // and r2, r2, r6
            ctx.R2 = (ctx.R2 & ctx.R6);
            // subs r1, r2, r1
            var result_68 = (ctx.R2 - ctx.R1);
            // Worked example: payload 0x02100010, size 0x100, request 0x30, alignment 0x20. The
            // end 0x02100110 minus 0x30 gives 0x021000E0, which is already aligned, leaving 0xD0
            // before it. A negative difference means the aligned start would fall inside the
            // header, so the node is skipped.
            ctx.N = (int)result_68 < 0;
            ctx.R1 = result_68;
            // bmi
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B272u, true);
                goto L_0201B272;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 2, true);
            }
            // The node is accepted only if its size is strictly below the best so far. Ties keep
            // the node seen earlier.
            uint num1_9 = ctx.R5;
            uint num2_9 = ctx.R0;
            uint result_72 = (num1_9-num2_9);
            ctx.Z = result_72 == 0u;
            ctx.C = num1_9 >= num2_9;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B272u, true);
                goto L_0201B272;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 5, true);
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r12, r4
            ctx.R12 = ctx.R4;
            // str r2, [sp, #8]
            Memory.Write32((ctx.R13 + 8), ctx.R2);
            var value_80 = ctx.R7;
            ctx.Z = value_80 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B278u, true);
                goto L_0201B278;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 2, true);
            }
            // In smallest-fit mode, a node whose size equals the request ends the scan early.
            uint num3 = ctx.R0;
            uint num4 = ctx.R3;
            uint result_92 = (num3-num4);
            ctx.Z = result_92 == 0u;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B278u, true);
                goto L_0201B278;
            }
            // Advances through the link at node+8 until it reads 0.
            L_0201B272:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 3, true);
            // ldr r4, [r4, #8]
            ctx.R4 = Loads.Word((ctx.R4 + 0x8));
            var value_98 = ctx.R4;
            ctx.Z = value_98 == 0;
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B250u, true);
                goto L_0201B250;
            }
            // R12 holds the chosen node, or 0 when nothing fit.
            L_0201B278:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 3, true);
            // mov r0, r12
            ctx.R0 = ctx.R12;
            // cmp r0, #0
            uint num5 = ctx.R0;
            uint num6 = 0x0u;
            uint result_102 = (num5 - num6);
            ctx.Z = result_102 == 0u;
            ctx.C = num5 >= num6;
            ctx.V = (int)((num5 ^ num6) & (num5 ^ result_102)) < 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B290u, true);
                goto L_0201B290;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201B260u, 1, true) + CPUTiming.FetchCycles(0x0201B280u, 6, true);
            // movs r0, #1
            var result_106 = 0x1u;
            ctx.N = (int)result_106 < 0;
            ctx.Z = result_106 == 0u;
            ctx.R0 = result_106;
            // str r0, [sp]
            Memory.Write32((ctx.R13 + 0), ctx.R0);
            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            // ldr r2, [sp, #8]
            ctx.R2 = Loads.Word((ctx.R13 + 8));
            // mov r1, r12
            ctx.R1 = ctx.R12;
            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B094u, true);
            ctx.R14 = 0x0201B28Du;
            Recomp.PushActiveCall(0x0201B28Cu);
            Funcs.FUN_0201B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201B28Cu)) return;
            // R0 now holds FUN_0201B094's result and is returned as is.
            L_0201B28C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B280u, 2, true);
            // add sp, sp, #0xc
            ctx.R13 = (ctx.R13 + 0xC);

            uint orig_sp_120 = ctx.R13;
            uint addr_120 = orig_sp_120;
            ctx.R4 = Memory.Read32(addr_120);
            ctx.R5 = Memory.Read32(addr_120 + 4);
            ctx.R6 = Memory.Read32(addr_120 + 8);
            ctx.R7 = Memory.Read32(addr_120 + 12);
            uint new_lr_120 = Memory.Read32(addr_120 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_120, 5, false);
            // Same exit rules as FUN_0201B1A0, checked over [0x0201B222, 0x0201B296). Bit 0 of the
            // popped address selects Thumb state.
            ctx.R13 = orig_sp_120 + 20;
            // ldmia sp!, {r4, r5, r6, r7, pc}
            { Scheduler.Cycles += CPUTiming.JumpCycles((new_lr_120), ((new_lr_120) & (1)) != 0); if (((new_lr_120) & (~1u)) != __unwind_return_pc) { var __ret_ip_120 = ((new_lr_120) & (~1u)); switch (__ret_ip_120) { case 0x0201B23Au: goto L_0201B23A; case 0x0201B250u: goto L_0201B250; case 0x0201B272u: goto L_0201B272; case 0x0201B278u: goto L_0201B278; case 0x0201B290u: goto L_0201B290; default: if (((new_lr_120) & (~1u)) - 0x0201B222u < 0x74u) throw Recomp.JumpError("FUN_0201B220", 0x0201B28Eu, new_lr_120); var ret_addr_120 = ctx.R14; Recomp.IndirectJump(ctx, new_lr_120); Recomp.TailJump(ctx, ret_addr_120, __unwind_return_pc); break; } } ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((new_lr_120 & 1) << 5), 0xFF); return; }
            // No node fits: the frame is released and 0 is returned.
            L_0201B290:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201B280u, 3, true);
            // movs r0, #0
            var result_125 = 0x0u;
            ctx.N = (int)result_125 < 0;
            ctx.Z = result_125 == 0u;
            ctx.R0 = result_125;
            // add sp, sp, #0xc
            ctx.R13 = (ctx.R13 + 0xC);

            uint orig_sp_129 = ctx.R13;
            uint addr_129 = orig_sp_129;
            ctx.R4 = Memory.Read32(addr_129);
            ctx.R5 = Memory.Read32(addr_129 + 4);
            ctx.R6 = Memory.Read32(addr_129 + 8);
            ctx.R7 = Memory.Read32(addr_129 + 12);
            uint new_lr_129 = Memory.Read32(addr_129 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_129, 5, false);
            ctx.R13 = orig_sp_129 + 20;
            // ldmia sp!, {r4, r5, r6, r7, pc}
            { Scheduler.Cycles += CPUTiming.JumpCycles((new_lr_129), ((new_lr_129) & (1)) != 0); if (((new_lr_129) & (~1u)) != __unwind_return_pc) { var __ret_ip_129 = ((new_lr_129) & (~1u)); switch (__ret_ip_129) { case 0x0201B23Au: goto L_0201B23A; case 0x0201B250u: goto L_0201B250; case 0x0201B272u: goto L_0201B272; case 0x0201B278u: goto L_0201B278; case 0x0201B290u: goto L_0201B290; default: if (((new_lr_129) & (~1u)) - 0x0201B222u < 0x74u) throw Recomp.JumpError("FUN_0201B220", 0x0201B294u, new_lr_129); var ret_addr_129 = ctx.R14; Recomp.IndirectJump(ctx, new_lr_129); Recomp.TailJump(ctx, ret_addr_129, __unwind_return_pc); break; } } ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((new_lr_129 & 1) << 5), 0xFF); return; }
            }
        }
    }
