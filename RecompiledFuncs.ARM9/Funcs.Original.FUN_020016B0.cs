/*
 * Runs the FUN_02004D50 half of the clearing sequence found in FUN_02001654, starting without a
 * frame push of its own. It expects R4 to hold a base address, R5 the value to store and R6 the
 * stack argument, with R7 pointing at a word at +4 that becomes R0. Between the two calls it
 * clears the halfword at R4 + 104. It then passes control to static_0_020016E8 for the register
 * writes, pop and return. The resume check lets an unwinding re-enter after either call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020016B0(RecompContext ctx)
            {
                NoteEntry(0x020016B0u);
                uint return_pc = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020016BCu)) goto b_020016BC;
                    if (TakePendingResume(0x020016CEu)) goto b_020016CE;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016A0u, 6, true));
                NoteBlock(ctx, 0x020016B0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020016B0u);
                // add r1,r4,#4
                {
                    uint la1 = ctx.R4, lb1 = (uint)(4u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R1 = rv1;
                }
                {
                    uint op1 = ctx.R5, op2 = (uint)(0u);
                    uint r = op1 + op2;
                    ctx.C = r < op1; ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R2 = r;
                }
                {
                    uint __movs = (uint)(0x60u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R3 = __movs;
                }
                // R6 goes to the stack top as an extra FUN_02004D50 argument, overwriting whatever
                // the caller left in that slot.
                Memory.Write32(ctx.R13, ctx.R6);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004D50u, true);
                ctx.R14 = 0x020016BDu; PushActiveCall(0x020016BCu);
                Funcs.FUN_02004D50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016BCu)) return;
            b_020016BC:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016A0u, 2, true) + CPUTiming.FetchCycles(0x020016C0u, 7, true));
                // With R4 = 0x04000004, as FUN_02001654 sets it, this clears the halfword at
                // 0x0400006C.
                ctx.R4 = ctx.R4 + (uint)(104u);
                Memory.Write16(ctx.R4, (ushort)(ctx.R5));
                Memory.Write32(ctx.R13, ctx.R6);
                ctx.R0 = Loads.Word(ctx.R7 + 4u);
                // R1 comes from a memory read of the word at 0x0200171C, not a constant, so it
                // follows whatever that location holds.
                ctx.R1 = Loads.Word(0x0200171Cu);
                // add r2,r5,#0
                {
                    uint la1 = ctx.R5, lb1 = (uint)(0u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R2 = rv1;
                }
                {
                    uint __movs = (uint)(0x70u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R3 = __movs;
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004D50u, true);
                ctx.R14 = 0x020016CFu; PushActiveCall(0x020016CEu);
                Funcs.FUN_02004D50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016CEu)) return;
            b_020016CE:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016C0u, 1, true));
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020016E8u, true);
                // Instead of returning directly, control passes to static_0_020016E8, which pops
                // the frame and returns. TailJump then gets the link saved before that call and
                // this routine's own return_pc.
                uint link_for_tail = ctx.R14;
                Funcs.static_0_020016E8(ctx);
                TailJump(ctx, link_for_tail, return_pc);
            }
        }
    }
}
