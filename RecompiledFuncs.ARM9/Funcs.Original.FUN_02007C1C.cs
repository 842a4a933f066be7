/*
 * Runs an ARM routine against the register context ctx and emulated memory. It saves r4–r6 and lr
 * on the stack, then calls FUN_020079F4 with r1 and r2 moved down one register, r3 pointing at a
 * zeroed stack word, and a stack argument of 1. If that call returns nonzero, its r0 is returned.
 * Otherwise FUN_020078D8 is called with the incoming r0 and r1, the stack word whose address
 * FUN_020079F4 received, and r3 = 0, and that call's r0 is returned. Cycle costs are added to
 * Scheduler.Cycles along the way.
 */
using System;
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
        /// ARM function @ 0x02007C1C
        /// </summary>
        public static void FUN_02007C1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007C1C);
            uint lr = ctx.R14 & ~1u;
            // A resume pending for the point after either call jumps straight there and skips the
            // prologue. The code that follows reads [sp+4] and pops the frame, so it relies on
            // ctx.R13 still pointing at the frame built earlier.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007C36)) goto L_02007C36;
                if (Recomp.TakePendingResume(0x02007C46)) goto L_02007C46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C00, 2, true) + CPUTiming.FetchCycles(0x02007C20, 11, true);
            Recomp.NoteBlock(ctx, 0x02007C1C);
            // Once the accumulated cycles reach Scheduler.NextEvent, pending events are handled
            // before this block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007C1C);
            // push {r4-r6, lr}
            ctx.R13 -= 0x10;
            Memory.Write32(ctx.R13 + 0x0, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R5);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            Memory.Write32(ctx.R13 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            // sub sp, sp, #0x8
            ctx.R13 -= 0x8;
            // mov r6, #0
            ctx.R6 = 0;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // str r6, [sp, #0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R6);
            // mov r1, #1
            ctx.R1 = 1;
            // str r1, [sp]
            Memory.Write32(ctx.R13 + 0x0, ctx.R1);
            // mov r1, r2
            ctx.R1 = ctx.R2;
            // mov r2, r3
            ctx.R2 = ctx.R3;
            // add r3, sp, #0x4
            ctx.R3 = ctx.R13 + 0x4;
            // adds r5, r0, #0
            {
                // This is a copy that also sets flags: with b = 0, res equals a, so C and V always
                // end up false and only N and Z depend on r0.
                uint a = ctx.R0;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R5 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020079F4, true);
            // The return address is the resume point with bit 0 set (0x02007C37 & ~1 =
            // 0x02007C36), which marks a Thumb return.
            ctx.R14 = 0x02007C37; Recomp.PushActiveCall(0x02007C36);
            Funcs.FUN_020079F4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site is not the resume target, the method
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007C36)) return;
        L_02007C36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C20, 2, true);
            // cmp r0, #0
            {
                uint a = ctx.R0, b = 0;
                uint res = (uint)(a - b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ res) & 0x80000000U) != 0;
            }
            // A nonzero result from FUN_020079F4 is returned unchanged and the second call is
            // skipped.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007C46, true);
                goto L_02007C46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C20, 3, true) + CPUTiming.FetchCycles(0x02007C40, 3, true);
            // ldr r2, [sp, #0x4]
            ctx.R2 = Loads.Word(ctx.R13 + 0x4);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // adds r3, r6, #0
            {
                uint a = ctx.R6;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R3 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020078D8, true);
            ctx.R14 = 0x02007C47; Recomp.PushActiveCall(0x02007C46);
            Funcs.FUN_020078D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007C46)) return;
        L_02007C46:
            uint ml;
            // The popped return address goes into ml. If it equals the caller's lr, the loop ends
            // as a normal return. If it equals L_02007C46, the epilogue runs again. Any other
            // address inside 0x02007C1E–0x02007C4A throws, and an address outside that range is
            // followed through IndirectJump and TailJump.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007C40, 2, true);
                // add sp, sp, #0x8
                ctx.R13 += 0x8;
                var lr2 = ctx.R13;
                // pop {r4-r6, pc}
                ctx.R4 = Memory.Read32(lr2 + 0x0);
                ctx.R5 = Memory.Read32(lr2 + 0x4);
                ctx.R6 = Memory.Read32(lr2 + 0x8);
                ml = Memory.Read32(lr2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 += 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(ml, (ml & 1) != 0);
                if ((ml & ~1u) == lr) break;
                if ((ml & ~1u) == 0x02007C46) continue;
                if ((ml & ~1u) >= 0x02007C1E && (ml & ~1u) < 0x02007C4A) throw Recomp.JumpError("FUN_02007C1C", 0x02007C48, ml);
                var thunderbolt = ctx.R14;
                Recomp.IndirectJump(ctx, ml);
                /* tail */ Recomp.TailJump(ctx, thunderbolt, lr);
                break;
            }
            // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address and leaves the other
            // bits as they are.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ml & 1) << 5), 255);
        }

    }
}
