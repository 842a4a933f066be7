/*
 * Inserts node r0 into a singly linked list, linked through +0x68, whose head word is at offset
 * 0x24 of a fixed global block, keeping nodes in ascending unsigned order of their word at +0x70.
 * It walks from the head with r4 as the previous node and r3 as the current one. The walk stops at
 * the first node whose key is not below r0's key, or at the end of the list. With no previous
 * node, r0 becomes the new head; otherwise it is spliced in after r4. r4 and r5 are saved on the
 * emulated stack and restored on both exit paths.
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
        public static void FUN_020030B4(RecompContext ctx)
        {
            Recomp.NoteEntry(33566900);
            // This is the caller's return address without the Thumb bit, compared against lr at
            // each bx to decide whether this is a plain return.
            var _epRet = (ctx.R14 & ~1u);
            // Entry point: 020030b4
            if (Recomp.HasPendingResume) {
                // Resumed blocks rely on r3, r4 and r5 already holding the walk state from before
                // the interruption.
                if (Recomp.TakePendingResume(33566912)) goto L_020030b4_LAB_020030c0;
                if (Recomp.TakePendingResume(33566916)) goto L_020030b4_LAB_020030c4;
                if (Recomp.TakePendingResume(33566928)) goto L_020030b4_LAB_020030c8;
                if (Recomp.TakePendingResume(33566942)) goto L_020030b4_LAB_020030d0;
            }
            // 020030b4    push {r4,r5,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(33566880, 6, true);
            Recomp.NoteBlock(ctx, 33566900);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33566900);
            // Emulates the push: r4 goes to sp-8 and r5 to sp-4, then sp drops by 8.
            // SequentialSaving subtracts cycles for the back-to-back stores.
            uint _sp0 = (ctx.R13);
            uint _addr0 = (_sp0 - 8u);
            Memory.Write32(_addr0, ctx.R4);
            Memory.Write32((_addr0 + 4u), ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr0, 2, true);
            ctx.R13 = (_sp0 - 8u);
            // 020030b6    ldr  r1,[DAT_020030e8]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33566952);
            // This constant from the literal pool at DAT_020030e8 is the base of the global block
            // whose word at +0x24 is the list head.
            ctx.R1 = 34683524u;
            // 020030b8    mov  r4,#0x0
            ctx.R4 = 0u;
            // 020030ba    ldr  r5,[r1, #0x24]
            ctx.R5 = Loads.Word((ctx.R1 + 36u));
            // 020030bc    add  r3,r5,#0x0
            ctx.R3 = ctx.R5;
            // 020030be    b    LAB_020030c4
            Scheduler.Cycles += CPUTiming.JumpCycles(33566916, true);
            goto L_020030b4_LAB_020030c4;
            L_020030b4_LAB_020030c0:
            // 020030c0    add  r4,r3,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566912, 2, true);
            Recomp.NoteBlock(ctx, 33566912);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33566912);
            // Advances the walk: the current node becomes the previous one, and r3 follows its
            // +0x68 link.
            ctx.R4 = ctx.R3;
            // 020030c2    ldr  r3,[r3, #0x68]
            ctx.R3 = Loads.Word((ctx.R3 + 104u));
            L_020030b4_LAB_020030c4:
            // 020030c4    cmp  r3,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566912, 2, true);
            uint _c0 = (ctx.R3);
            uint _c1 = 0u;
            // r3 == 0 ends the walk, so r0 goes after the last node, or becomes the head when the
            // list was empty.
            ctx.Z = ((_c0 - _c1) == 0u);
            // 020030c6    beq  LAB_020030d0
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566928, true);
                goto L_020030b4_LAB_020030c8;
            }
            // 020030c8    ldr  r2,[r3, #0x70]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566912, 4, true);
            ctx.R2 = Loads.Word((ctx.R3 + 112u));
            // 020030ca    ldr  r1,[r0, #0x70]
            ctx.R1 = Loads.Word((ctx.R0 + 112u));
            // 020030cc    cmp  r2,r1
            uint _t1 = ctx.R2;
            uint _t2 = ctx.R1;
            // Only C is computed because blo reads nothing else; C clear means the current key is
            // strictly below r0's key, so the walk goes on. Example: with keys 3, 7, 9 and r0's
            // key 7, the walk stops at the 7 node with r4 on the 3 node, so r0 lands before equal
            // keys.
            ctx.C = (_t1 >= _t2);
            // 020030ce    blo  LAB_020030c0
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566912, true);
                goto L_020030b4_LAB_020030c0;
            }
            L_020030b4_LAB_020030c8:
            // 020030d0    cmp  r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566912, 2, true);
            uint _t3 = ctx.R4;
            uint _t4 = 0u;
            uint _t5 = (_t3 - _t4);
            ctx.N = ((int)(_t5) < 0);
            ctx.Z = (_t5 == 0u);
            ctx.C = (_t3 >= _t4);
            // These are the full flags of cmp r4,#0; subtracting zero always sets C and clears V.
            ctx.V = ((int)((_t3 ^ _t4) & (_t3 ^ _t5)) < 0);
            // 020030d2    bne  LAB_020030de
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566942, true);
                goto L_020030b4_LAB_020030d0;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33566912, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33566952);
            // On the head-insertion path, r0's link takes the old head saved in r5, and then the
            // head word at +0x24 is set to r0.
            ctx.R1 = 34683524u;
            Memory.Write32((ctx.R0 + 104u), ctx.R5);
            Memory.Write32((ctx.R1 + 36u), ctx.R0);
            var _sp1 = ctx.R13;
            var _addr1 = _sp1;
            // The emulated pop restores r4 and r5 from the slots written on entry and raises sp by
            // 8.
            ctx.R4 = Memory.Read32(_addr1);
            ctx.R5 = Memory.Read32((_addr1 + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 2, false);
            ctx.R13 = (_sp1 + 8u);
            uint _t6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1u) != 0u);
            if ((_t6 & ~1u) == _epRet) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            uint _ijDest0 = (_t6 & ~1u);
            // Targets are split around the middle label, so each lookup needs at most three
            // compares.
            if (_ijDest0 <= 33566916u) {
                if (_ijDest0 == 33566912) goto L_020030b4_LAB_020030c0;
                if (_ijDest0 == 33566916) goto L_020030b4_LAB_020030c4;
            }
            else {
                if (_ijDest0 == 33566928) goto L_020030b4_LAB_020030c8;
                if (_ijDest0 == 33566942) goto L_020030b4_LAB_020030d0;
            }
            // Unsigned wraparound makes one test cover 0x020030b6 through 0x020030eb; an address
            // there that is not a label throws.
            if ((_t6 & ~1u) - 0x020030b6u < 54u) throw Recomp.JumpError("FUN_020030B4", 33566940, _t6);
            uint _retTarget = ctx.R14;
            Recomp.IndirectJump(ctx, _t6);
            Recomp.TailJump(ctx, _retTarget, _epRet);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            L_020030b4_LAB_020030d0:
            // 020030de    ldr  r1,[r4, #0x68]
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33566912, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33566944, 4, true);
            // Splicing after r4: r0 takes r4's old successor before r4 is pointed at r0, and this
            // order of the two stores keeps the rest of the list reachable.
            ctx.R1 = Loads.Word((ctx.R4 + 104u));
            // 020030e0    str  r1,[r0, #0x68]
            Memory.Write32((ctx.R0 + 104u), ctx.R1);
            // 020030e2    str  r0,[r4, #0x68]
            Memory.Write32((ctx.R4 + 104u), ctx.R0);
            var _sp2 = ctx.R13;
            var _addr2 = _sp2;
            ctx.R4 = Memory.Read32(_addr2);
            ctx.R5 = Memory.Read32((_addr2 + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, false);
            ctx.R13 = (_sp2 + 8u);
            uint _t7 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t7, (_t7 & 1u) != 0u);
            if ((_t7 & ~1u) == _epRet) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            uint _ijDest1 = (_t7 & ~1u);
            if (_ijDest1 <= 33566916u) {
                if (_ijDest1 == 33566912) goto L_020030b4_LAB_020030c0;
                if (_ijDest1 == 33566916) goto L_020030b4_LAB_020030c4;
            }
            else {
                if (_ijDest1 == 33566928) goto L_020030b4_LAB_020030c8;
                if (_ijDest1 == 33566942) goto L_020030b4_LAB_020030d0;
            }
            // This uses the same in-function range test as the first exit, reporting a different
            // instruction address.
            if ((_t7 & ~1u) - 0x020030b6u < 54u) throw Recomp.JumpError("FUN_020030B4", 33566950, _t7);
            uint _retTarget1 = ctx.R14;
            Recomp.IndirectJump(ctx, _t7);
            Recomp.TailJump(ctx, _retTarget1, _epRet);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
