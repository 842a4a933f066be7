/*
 * Unlinks node r0 from the singly linked list whose head word is at offset 0x24 of a fixed global
 * block, with links at +0x68. It walks from the head keeping r2 as the node before r1, and stops
 * when r1 reaches 0 or equals r0. If no previous node was recorded, the head word is replaced by
 * r0's link; otherwise the previous node's link is set to r0's link. The stack is not used, and
 * each bx lr either returns to the caller or dispatches inside this function.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020030EC(RecompContext ctx)
        {
            Recomp.NoteEntry(33566956);
            // This is the caller's return address without the Thumb bit, checked at each bx lr to
            // tell a plain return from an internal jump.
            var _epRet = (ctx.R14 & ~1u);
            // Entry point: 020030ec
            if (Recomp.HasPendingResume) {
                // Resumed blocks expect r1 and r2 to hold the walk position they had when
                // interrupted.
                if (Recomp.TakePendingResume(33566964)) goto L_020030ec_LAB_020030f0;
                if (Recomp.TakePendingResume(33566968)) goto L_020030ec_LAB_020030f4;
                if (Recomp.TakePendingResume(33566976)) goto L_020030ec_LAB_020030f8;
                if (Recomp.TakePendingResume(33566988)) goto L_020030ec_LAB_02003106;
            }
            // 020030ec    ldr  r1,[DAT_02003114]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566944, 4, true);
            Recomp.NoteBlock(ctx, 33566956);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33566956);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33566996);
            // This literal-pool constant from DAT_02003114 is the global block base, and its word
            // at +0x24 is loaded as the first node.
            ctx.R1 = 34683524u;
            // 020030ee    mov  r2,#0x0
            ctx.R2 = 0u;
            // 020030f0    ldr  r1,[r1, #0x24]
            ctx.R1 = Loads.Word((ctx.R1 + 36u));
            // 020030f2    b    LAB_020030f8
            Scheduler.Cycles += CPUTiming.JumpCycles(33566968, true);
            goto L_020030ec_LAB_020030f4;
            L_020030ec_LAB_020030f0:
            // 020030f4    add  r2,r1,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566944, 2, true);
            Recomp.NoteBlock(ctx, 33566964);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33566964);
            // Steps the walk: the current node becomes the previous one, and r1 follows the +0x68
            // link.
            ctx.R2 = ctx.R1;
            // 020030f6    ldr  r1,[r1, #0x68]
            ctx.R1 = Loads.Word((ctx.R1 + 104u));
            L_020030ec_LAB_020030f4:
            // 020030f8    cmp  r1,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566944, 2, true);
            uint _c0 = (ctx.R1);
            uint _c1 = 0u;
            // r1 == 0 means the end of the list was reached; only Z is needed for the beq.
            ctx.Z = ((_c0 - _c1) == 0u);
            // 020030fa    beq  LAB_02003100
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566976, true);
                goto L_020030ec_LAB_020030f8;
            }
            // 020030fc    cmp  r1,r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566944, 2, true);
            uint _t1 = ctx.R1;
            uint _t2 = ctx.R0;
            // Pointer equality with r0 ends the walk at the node to remove, leaving r2 on its
            // predecessor. Example: for A -> B -> C with r0 = B, the walk stops with r2 = A.
            ctx.Z = ((_t1 - _t2) == 0u);
            // 020030fe    bne  LAB_020030f4
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566964, true);
                goto L_020030ec_LAB_020030f0;
            }
            L_020030ec_LAB_020030f8:
            // 02003100    cmp  r2,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566976, 2, true);
            uint _t3 = ctx.R2;
            uint _t4 = 0u;
            uint _t5 = (_t3 - _t4);
            ctx.N = ((int)(_t5) < 0);
            ctx.Z = (_t5 == 0u);
            ctx.C = (_t3 >= _t4);
            // These are the full flags of cmp r2,#0; subtracting zero always sets C and clears V.
            ctx.V = ((int)((_t3 ^ _t4) & (_t3 ^ _t5)) < 0);
            // 02003102    bne  LAB_0200310c
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566988, true);
                goto L_020030ec_LAB_02003106;
            }
            // 02003104    ldr  r1,[r0, #0x68]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566976, 4, true);
            // On the head-removal path, r0's successor becomes the new head, and r0's own +0x68
            // word is left unchanged.
            ctx.R1 = Loads.Word((ctx.R0 + 104u));
            // 02003106    ldr  r0,[DAT_02003114]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33566996);
            // r0 is reused for the block base, so on this path r0 holds that base when the
            // function returns.
            ctx.R0 = 34683524u;
            // 02003108    str  r1,[r0, #0x24]
            Memory.Write32((ctx.R0 + 36u), ctx.R1);
            // 0200310a    bx   lr
            uint _t6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1u) != 0u);
            if ((_t6 & ~1u) == _epRet) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            uint _ijDest0 = (_t6 & ~1u);
            if (_ijDest0 <= 33566968u) {
                if (_ijDest0 == 33566964) goto L_020030ec_LAB_020030f0;
                if (_ijDest0 == 33566968) goto L_020030ec_LAB_020030f4;
            }
            else {
                if (_ijDest0 == 33566976) goto L_020030ec_LAB_020030f8;
                if (_ijDest0 == 33566988) goto L_020030ec_LAB_02003106;
            }
            // Unsigned wraparound lets one test cover 0x020030ee through 0x02003117; a target in
            // that span without a label throws.
            if ((_t6 & ~1u) - 0x020030eeu < 42u) throw Recomp.JumpError("FUN_020030EC", 33566986, _t6);
            uint _retTarget = ctx.R14;
            Recomp.IndirectJump(ctx, _t6);
            Recomp.TailJump(ctx, _retTarget, _epRet);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            L_020030ec_LAB_02003106:
            // 0200310c    ldr  r0,[r0, #0x68]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566976, 3, true);
            // On the middle-removal path, r0 is overwritten with its own successor, which is then
            // stored into the predecessor's link, so the chain bypasses the removed node. Example:
            // with A -> B -> C and r0 = B, A's link becomes C.
            ctx.R0 = Loads.Word((ctx.R0 + 104u));
            // 0200310e    str  r0,[r2, #0x68]
            Memory.Write32((ctx.R2 + 104u), ctx.R0);
            // 02003110    bx   lr
            uint _t7 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t7, (_t7 & 1u) != 0u);
            if ((_t7 & ~1u) == _epRet) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            uint _ijDest1 = (_t7 & ~1u);
            if (_ijDest1 <= 33566968u) {
                if (_ijDest1 == 33566964) goto L_020030ec_LAB_020030f0;
                if (_ijDest1 == 33566968) goto L_020030ec_LAB_020030f4;
            }
            else {
                if (_ijDest1 == 33566976) goto L_020030ec_LAB_020030f8;
                if (_ijDest1 == 33566988) goto L_020030ec_LAB_02003106;
            }
            // This is the same range test as the head-removal exit, reporting this bx's address
            // instead.
            if ((_t7 & ~1u) - 0x020030eeu < 42u) throw Recomp.JumpError("FUN_020030EC", 33566992, _t7);
            uint _retTarget1 = ctx.R14;
            Recomp.IndirectJump(ctx, _t7);
            Recomp.TailJump(ctx, _retTarget1, _epRet);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
