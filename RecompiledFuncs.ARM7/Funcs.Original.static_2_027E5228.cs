/*
 * Continues FUN_027E5158 when the halfword at R8+386 is nonzero, expecting R8 to hold the state
 * structure's address and R7 the value from FUN_037FE584. If the word at R8+12 is 1, it calls
 * FUN_027E80C4 with R0 = R1 = 0, clears that word, sets R6 to 1, calls FUN_027E6790 and
 * FUN_027E1618, and turns a state of 10 into 8. In every case it then zeroes the halfwords at +386
 * and +134 and the words at +16, +20 and +28, passes R7 to FUN_037FE598, and tail-calls
 * FUN_027E52C0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using CPU = LibRecomp.ARM7;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Entry 027E5228. Function ends at 027E528C. Original name: static_2_027E5228.
            public static void static_2_027E5228(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E5228u);
                uint returnTarget = ctx.R14 & ~1u;
                // A pending resume at any of the five addresses jumps to its label; the code there
                // reads R7 and R8 as they were when the run stopped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E5240u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E5250u)) goto L1;
                    if (Recomp.TakePendingResume(0x027E5254u)) goto L2;
                    if (Recomp.TakePendingResume(0x027E5264u)) goto L3;
                    if (Recomp.TakePendingResume(0x027E5288u)) goto L4;
                }

                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x027E5228u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E5228u);
                ctx.R0 = CPU.Loads.Word(ctx.R8 + 12u);
                uint R0_28 = ctx.R0;
                uint _e0_10 = 1u;
                uint _r0_10 = R0_28 - _e0_10;
                ctx.N = (int)(_r0_10) < 0;
                ctx.Z = _r0_10 == 0;
                ctx.C = R0_28 >= _e0_10;
                ctx.V = (int)((R0_28 ^ _e0_10) & (R0_28 ^ _r0_10)) < 0;
                // Any value other than 1 at R8+12 is charged 22 cycles and skips the whole first
                // part, so R6 and the state are left untouched.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L3;
                }
                Scheduler.Cycles += 12;
                ctx.R0 = 0u;
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E5240u;
                Recomp.PushActiveCall(0x027E5240u);
                Funcs.FUN_027E80C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5240u)) return;
L0:
                Scheduler.Cycles += 30;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R8 + 12u, ctx.R0);
                // R6 = 1 matches what FUN_027E5158 sets on its state 7/9 path when the same word
                // is 1. Here it is set after that word has already been cleared.
                ctx.R6 = 1u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E5250u;
                Recomp.PushActiveCall(0x027E5250u);
                Funcs.FUN_027E6790(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5250u)) return;
L1:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E5254u;
                Recomp.PushActiveCall(0x027E5254u);
                Funcs.FUN_027E1618(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5254u)) return;
L2:
                Scheduler.Cycles += 18;
                // R8 is read again after three calls, so those calls must leave it unchanged. A
                // state of 10 is rewritten as 8 at a cost of 14 cycles; any other state, 8
                // included, is left as it is.
                ctx.R0 = CPU.Loads.Halfword(ctx.R8);
                uint R0_30 = ctx.R0;
                uint _e1_17 = 10u;
                uint _r0_17 = R0_30 - _e1_17;
                ctx.N = (int)(_r0_17) < 0;
                ctx.Z = _r0_17 == 0;
                ctx.C = R0_30 >= _e1_17;
                ctx.V = (int)((R0_30 ^ _e1_17) & (R0_30 ^ _r0_17)) < 0;
                if (ctx.Z) ctx.R0 = 8u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R8 + 0u, (ushort)(ctx.R0));
                }
L3:
                Scheduler.Cycles += 106;
                // The offset 386 is reached as (R8 + 256) + 130. The zero in R1 is written to two
                // halfwords and three words, and R0 is reloaded from R7 just before FUN_037FE598.
                ctx.R2 = ctx.R8 + 256u;
                ctx.R1 = 0u;
                Memory.Write16(ctx.R2 + 130u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R8 + 134u, (ushort)(ctx.R1));
                Memory.Write32(ctx.R8 + 20u, ctx.R1);
                Memory.Write32(ctx.R8 + 16u, ctx.R1);
                ctx.R0 = ctx.R7;
                Memory.Write32(ctx.R8 + 28u, ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5288u;
                Recomp.PushActiveCall(0x027E5288u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5288u)) return;
L4:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                uint R14_38 = ctx.R14;
                // This is the same final tail call as FUN_027E5158's state 7/9 path, so both reach
                // FUN_027E52C0 with the 584-byte frame still in place.
                Funcs.FUN_027E52C0(ctx);
                Recomp.TailJump(ctx, R14_38, returnTarget);
            }
        }
    }
}
