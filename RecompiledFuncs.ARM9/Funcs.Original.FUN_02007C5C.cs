/*
 * Fills the structure whose pointer arrives in r3 (kept in r4), using r0 (kept in r5) and the r1
 * and r2 values saved at sp+4 and sp+8. It first passes r4, 0 and 0x54 to FUN_01FF98E8. It then
 * calls FUN_020079F4 with a stack argument of 1, and if that returns nonzero, calls it again with
 * 0; both calls get r3 = sp+0x1C. Further calls to FUN_02007254 and FUN_02007F4C set [r4+0x4C] and
 * can OR r6 << 7 into [r4]. Every exit ORs 0x200 into [r4] and returns r6 in r0.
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
        /// ARM function @ 0x02007C5C
        /// </summary>
        public static void FUN_02007C5C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007C5C);
            uint lr = ctx.R14 & ~1u;
            uint go;
            // Each pending-resume address is either the point after one of the four calls or a
            // branch target near the end. A match skips the prologue and relies on ctx.R13 still
            // holding this frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007C78)) goto L_02007C78;
                if (Recomp.TakePendingResume(0x02007C88)) goto L_02007C88;
                if (Recomp.TakePendingResume(0x02007C96)) goto L_02007C96;
                if (Recomp.TakePendingResume(0x02007CA6)) goto L_02007CA6;
                if (Recomp.TakePendingResume(0x02007CD6)) goto L_02007CD6;
                if (Recomp.TakePendingResume(0x02007CEA)) goto L_02007CEA;
                if (Recomp.TakePendingResume(0x02007CF6)) goto L_02007CF6;
                if (Recomp.TakePendingResume(0x02007CF8)) goto L_02007CF8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C40, 2, true) + CPUTiming.FetchCycles(0x02007C60, 12, true);
            Recomp.NoteBlock(ctx, 0x02007C5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007C5C);
            // push {r3-r7, lr}
            ctx.R13 -= 0x18;
            Memory.Write32(ctx.R13 + 0x0, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xC, ctx.R6);
            Memory.Write32(ctx.R13 + 0x10, ctx.R7);
            Memory.Write32(ctx.R13 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // sub sp, sp, #0x20
            ctx.R13 -= 0x20;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r0, #0
            ctx.R0 = 0;
            // str r1, [sp, #0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            // str r2, [sp, #0x8]
            Memory.Write32(ctx.R13 + 0x8, ctx.R2);
            // mov r4, r3
            ctx.R4 = ctx.R3;
            // str r0, [sp, #0x1c]
            Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
            // adds r0, r4, #0
            {
                // Only C and V are updated here, and both are false because b = 0. r0 = r4 becomes
                // the first argument of FUN_01FF98E8.
                uint a = ctx.R4;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // mov r2, #0x54
            ctx.R2 = 0x54;
            // movs r6, #5
            { uint res = 5; ctx.N = (res & 0x80000000U) != 0; ctx.Z = (res == 0); ctx.R6 = res; } Scheduler.Cycles += 2;
            // FUN_01FF98E8 receives r0 = r4, r1 = 0 and r2 = 0x54. r6 was set to 5 just before;
            // that is the value returned when the second FUN_020079F4 call gives nonzero, provided
            // the callees leave r6 as they found it.
            ctx.R14 = 0x02007C79; Recomp.PushActiveCall(0x02007C78);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007C78)) return;
        L_02007C78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C60, 4, true) + CPUTiming.FetchCycles(0x02007C80, 4, true);
            // mov r7, #1
            ctx.R7 = 1;
            // ldr r1, [sp, #0x4]
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            // ldr r2, [sp, #0x8]
            ctx.R2 = Loads.Word(ctx.R13 + 0x8);
            // adds r0, r5, #0
            {
                uint a = ctx.R5;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            // add r3, sp, #0x1c
            ctx.R3 = ctx.R13 + 0x1C;
            // str r7, [sp]
            Memory.Write32(ctx.R13 + 0x0, ctx.R7);
            // In the first FUN_020079F4 call, r0 = r5, r1 and r2 are reloaded from sp+4 and sp+8,
            // r3 = sp+0x1C, and the stack word at sp holds 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020079F4, true);
            ctx.R14 = 0x02007C89; Recomp.PushActiveCall(0x02007C88);
            Funcs.FUN_020079F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007C88)) return;
        L_02007C88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C80, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // On a zero result, r7 becomes 1 + 0xFF = 0x100 and is written to [r4], and the word
            // at sp+0x1C goes to [r4+0x50]. After L_02007CF6 and L_02007CF8 add 0x200, [r4] ends
            // as 0x300 and r0 returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007C96, true);
                goto L_02007C96;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C80, 5, true);
            // add r7, r7, #0xff
            ctx.R7 += 0xFF;
            // str r7, [r4]
            Memory.Write32(ctx.R4 + 0x0, ctx.R7);
            // ldr r0, [sp, #0x1c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
            // str r0, [r4, #0x50]
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007CF6, true);
            goto L_02007CF6;
        L_02007C96: ;
            // The second attempt uses the same arguments as the first call, except that the stack
            // word at sp holds 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C80, 5, true) + CPUTiming.FetchCycles(0x02007CA0, 3, true);
            // mov r0, #0
            ctx.R0 = 0;
            // str r0, [sp]
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            // ldr r1, [sp, #0x4]
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            // ldr r2, [sp, #0x8]
            ctx.R2 = Loads.Word(ctx.R13 + 0x8);
            // adds r0, r5, #0
            {
                uint a = ctx.R5;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            // add r3, sp, #0x1c
            ctx.R3 = ctx.R13 + 0x1C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020079F4, true);
            ctx.R14 = 0x02007CA7; Recomp.PushActiveCall(0x02007CA6);
            Funcs.FUN_020079F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007CA6)) return;
        L_02007CA6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CA0, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // A nonzero result skips L_02007CF6, so r6 is not cleared and is returned as r0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007CF8, true);
                goto L_02007CF8;
            }
            // On a zero result, [r4] and [r4+0x4C] are cleared and [r4+0x50] gets the word at
            // sp+0x1C before the bounds check below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CA0, 11, true) + CPUTiming.FetchCycles(0x02007CC0, 1, true);
            // mov r0, #0
            ctx.R0 = 0;
            // str r0, [r4]
            Memory.Write32(ctx.R4 + 0x0, ctx.R0);
            // ldr r0, [sp, #0x1c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
            // str r0, [r4, #0x50]
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            // mov r0, #0
            ctx.R0 = 0;
            // str r0, [r4, #0x4c]
            Memory.Write32(ctx.R4 + 0x4C, ctx.R0);
            // ldr r0, [sp, #0x1c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
            // ldr r2, [r5, #0x20]
            ctx.R2 = Loads.Word(ctx.R5 + 0x20);
            // lsl r1, r0, #3
            ctx.R1 = ctx.R0 << 3;
            // ldr r0, [r2, #8]
            ctx.R0 = Loads.Word(ctx.R2 + 0x8);
            // cmp r1, r0
            ctx.C = ctx.R1 >= ctx.R0;
            // This is an unsigned check: the sp+0x1C value times 8 must be below the word at
            // [[r5+0x20]+8]. For example, a value of 3 gives 24, so that word must exceed 24;
            // otherwise the routine exits with r0 = 0.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007CF6, true);
                goto L_02007CF6;
            }
            // Builds a two-word block at sp+0xC holding r5, then [[r5+0x20]+4] plus the scaled
            // offset. FUN_02007254 receives its address in r0, sp+0x14 in r1 and 8 in r2, and r6
            // is also set to 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CC0, 10, true);
            // str r5, [sp, #0xc]
            Memory.Write32(ctx.R13 + 0xC, ctx.R5);
            // ldr r0, [r2, #4]
            ctx.R0 = Loads.Word(ctx.R2 + 0x4);
            // mov r2, #8
            ctx.R2 = 8;
            // adds r0, r0, r1
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                uint res = (uint)(a + b);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            // str r0, [sp, #0x10]
            Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            // add r0, sp, #0xc
            ctx.R0 = ctx.R13 + 0xC;
            // add r1, sp, #0x14
            ctx.R1 = ctx.R13 + 0x14;
            // movs r6, r2
            {
                uint res = ctx.R2;
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.R6 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007254, true);
            ctx.R14 = 0x02007CD7; Recomp.PushActiveCall(0x02007CD6);
            Funcs.FUN_02007254(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007CD6)) return;
        L_02007CD6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CC0, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // A nonzero result from FUN_02007254 ends with r0 = 0 and [r4+0x4C] still 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007CF6, true);
                goto L_02007CF6;
            }
            // [r4+0x4C] becomes the word at sp+0x18 minus the word at sp+0x14. FUN_02007F4C then
            // receives r5 and the sp+0x14 word.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CC0, 3, true) + CPUTiming.FetchCycles(0x02007CE0, 5, true);
            // ldr r1, [sp, #0x18]
            ctx.R1 = Loads.Word(ctx.R13 + 0x18);
            // ldr r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);
            // subs r0, r1, r0
            ctx.R0 = ctx.R1 - ctx.R0;
            // str r0, [r4, #0x4c]
            Memory.Write32(ctx.R4 + 0x4C, ctx.R0);
            // ldr r1, [sp, #0x14]
            ctx.R1 = Loads.Word(ctx.R13 + 0x14);
            // adds r0, r5, #0
            {
                uint a = ctx.R5;
                uint b = 0;
                uint res = (uint)(a + b);
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.C = res < a;
                ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007F4C, true);
            ctx.R14 = 0x02007CEB; Recomp.PushActiveCall(0x02007CEA);
            Funcs.FUN_02007F4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007CEA)) return;
        L_02007CEA: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CE0, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // A zero result returns 0. A nonzero result ORs r6 << 7 into [r4], which gives 8 << 7
            // = 0x400 if r6 still holds the 8 set before FUN_02007254.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007CF6, true);
                goto L_02007CF6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CE0, 4, true);
            // ldr r1, [r4]
            ctx.R1 = Loads.Word(ctx.R4);
            // lsl r0, r6, #7
            ctx.R0 = ctx.R6 << 7;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // str r0, [r4]
            Memory.Write32(ctx.R4 + 0x0, ctx.R0);
        L_02007CF6: ;
            // This tail is shared by the failing paths: clearing r6 makes the return value 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007CE0, 1, true);
            // mov r6, #0
            ctx.R6 = 0;
        L_02007CF8: ;
            // The epilogue ORs 0x200 (2 << 8) into [r4] and returns r6 in r0. The popped address
            // then decides what follows: a normal return, a jump to L_02007C96 or L_02007CF6,
            // another pass through this block for L_02007CF8, an error for any other address in
            // 0x02007C5E–0x02007D08, or an indirect tail jump.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007CE0, 4, true) + CPUTiming.FetchCycles(0x02007D00, 4, true);
                // mov r0, #2
                ctx.R0 = 2;
                // ldr r1, [r4]
                ctx.R1 = Loads.Word(ctx.R4);
                // lsl r0, r0, #8
                ctx.R0 = ctx.R0 << 8;
                // orr r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;
                // str r0, [r4]
                Memory.Write32(ctx.R4 + 0x0, ctx.R0);
                // adds r0, r6, #0
                {
                    // Copies r6 into r0 and sets flags; because b = 0, C and V stay false.
                    uint a = ctx.R6;
                    uint b = 0;
                    uint res = (uint)(a + b);
                    ctx.N = (res & 0x80000000U) != 0;
                    ctx.Z = (res == 0);
                    ctx.C = res < a;
                    ctx.V = ((a ^ res) & (b ^ res) & 0x80000000U) != 0;
                    ctx.R0 = res;
                }
                // add sp, sp, #0x20
                ctx.R13 += 0x20;
                var lrp = ctx.R13;
                // pop {r3-r7, pc}
                ctx.R3 = Memory.Read32(lrp + 0x0);
                ctx.R4 = Memory.Read32(lrp + 0x4);
                ctx.R5 = Memory.Read32(lrp + 0x8);
                ctx.R6 = Memory.Read32(lrp + 0xC);
                ctx.R7 = Memory.Read32(lrp + 0x10);
                go = Memory.Read32(lrp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                ctx.R13 += 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(go, (go & 1) != 0);
                if ((go & ~1u) == lr) goto bye;
                switch (go & ~1u)
                {
                case 0x02007C96: goto L_02007C96;
                case 0x02007CF6: goto L_02007CF6;
                }
            } while ((go & ~1u) == 0x02007CF8);
            if ((go & ~1u) >= 0x02007C5E && (go & ~1u) < 0x02007D08) throw Recomp.JumpError("FUN_02007C5C", 0x02007D06, go);
            var thunderbolt = ctx.R14;
            Recomp.IndirectJump(ctx, go);
            /* tail */ Recomp.TailJump(ctx, thunderbolt, lr);
        // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address, leaving other bits
        // unchanged.
        bye:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((go & 1) << 5), 255);
        }

    }
}
