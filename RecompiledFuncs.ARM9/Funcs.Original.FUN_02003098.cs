/*
 * Detaches the first node from a list whose head word sits at r0, and returns that node in r0, or
 * 0 when the head word was 0. The node's link at +0x10 becomes the new head. If that link is 0,
 * the word at r0+4 is cleared as well; otherwise the new head's word at +0x14 is zeroed. Cycles
 * are charged to Scheduler block by block, and the final bx lr either returns to the caller or
 * dispatches to a label inside this function.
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
        public static void FUN_02003098(RecompContext ctx)
        {
            Recomp.NoteEntry(33566872);
            // _epRet is the caller's return address with the Thumb bit cleared; the closing bx lr
            // returns from this C# method only when lr still matches it.
            var _epRet = (ctx.R14 & ~1u);
            // Entry point: 02003098
            if (Recomp.HasPendingResume) {
                // A resume left pending re-enters at the matching block instead of the first
                // instruction.
                if (Recomp.TakePendingResume(33566892)) goto L_02003098_LAB_0200309c;
                if (Recomp.TakePendingResume(33566896)) goto L_02003098_LAB_020030a0;
            }
            // 02003098    ldr  r2,[r0]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566848, 3, true);
            Recomp.NoteBlock(ctx, 33566872);
            // Pending scheduler events are serviced once the running cycle count reaches
            // NextEvent, before this block touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33566872);
            ctx.R2 = Loads.Word(ctx.R0);
            uint _t1 = ctx.R2;
            // Z records whether the head word was 0, so an empty list skips straight to returning
            // r2, which is 0.
            ctx.Z = (_t1 == 0u);
            // 0200309c    beq  LAB_020030b0
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566896, true);
                goto L_02003098_LAB_020030a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33566848, 1, true) + CPUTiming.FetchCycles(33566880, 3, true);
            // 0200309e    ldr  r1,[r2, #0x10]
            ctx.R1 = Loads.Word((ctx.R2 + 16u));
            // 020030a0    str  r1,[r0]
            Memory.Write32(ctx.R0, ctx.R1);
            uint _t2 = ctx.R1;
            // Z now tells whether the detached node had no successor, which decides between
            // clearing the word at r0+4 and clearing the successor's word at +0x14.
            ctx.Z = (_t2 == 0u);
            // 020030a4    beq  LAB_020030ac
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33566892, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33566880, 3, true);
                // r0 is zeroed only to supply the value stored; it is replaced by r2 before
                // returning.
                ctx.R0 = 0u;
                // 020030a8    str  r0,[r1, #0x14]
                Memory.Write32((ctx.R1 + 20u), ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33566896, true);
                goto L_02003098_LAB_020030a0;
            }
            L_02003098_LAB_0200309c:
            // 020030ae    str  r1,[r0, #0x4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33566880, 2, true);
            // This is reached when the new head is 0, so r1 is already 0, and the word at r0+4 is
            // cleared to match.
            ctx.R1 = 0u;
            Memory.Write32((ctx.R0 + 4u), ctx.R1);
            L_02003098_LAB_020030a0:
            do {
            // 020030b0    add  r0,r2,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(33566880, 2, true);
            uint _t3 = ctx.R2;
            uint _t4 = 0u;
            uint _t5 = (_t3 + _t4);
            ctx.N = ((int)(_t5) < 0);
            ctx.Z = (_t5 == 0u);
            ctx.C = (_t5 < _t3);
            // Adding zero leaves r0 equal to r2, so C and V always come out false while N and Z
            // follow the returned pointer.
            ctx.V = ((int)((_t3 ^ _t5) & (_t4 ^ _t5)) < 0);
            ctx.R0 = _t5;
            // 020030b2    bx   lr
            uint _t6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1u) != 0u);
            // Returning to the recorded caller copies bit 0 of lr into CPSR bit 5, the Thumb state
            // bit, as a real bx does.
            if ((_t6 & ~1u) == _epRet) {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            uint _ijDest0 = (_t6 & ~1u);
            if (_ijDest0 == 33566892) goto L_02003098_LAB_0200309c;
            if (_ijDest0 == 33566896) goto L_02003098_LAB_020030a0;
            // The unsigned subtraction wraps for targets below 0x0200309a, so one compare covers
            // 0x0200309a through 0x020030b3; a target in that span that is not a label throws.
            if ((_t6 & ~1u) - 0x0200309au < 26u) throw Recomp.JumpError("FUN_02003098", 33566898, _t6);
            uint _retTarget = ctx.R14;
            Recomp.IndirectJump(ctx, _t6);
            Recomp.TailJump(ctx, _retTarget, _epRet);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            } while (false);
        }
    }
}
