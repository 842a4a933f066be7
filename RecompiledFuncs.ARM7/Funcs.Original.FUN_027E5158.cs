/*
 * Dispatches on a 16-bit state read through R8, which is the word at +1360 of the address loaded
 * from 027E56DC. States 7 and 9 tail-call FUN_027E52C0. States 8 and 10 call FUN_037FE584, keep
 * its result in R7, and then hand off to static_2_027E5228 if the halfword at R8+386 is nonzero;
 * otherwise they pass R7 to FUN_037FE598, build a record when R1 was 0, and end in FUN_027E5220.
 * Any other state goes to static_2_027E528C. The 584-byte frame is left in place for those
 * continuations.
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
            // Entry 027E5158. Function ends at 027E5220. Original name: FUN_027E5158.
            public static void FUN_027E5158(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E5158u);
                uint returnTarget = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Six resume labels. Each jumps to the point reached after a call, or to a
                    // branch target, and expects the registers and frame to be as they were at
                    // that point.
                    if (Recomp.TakePendingResume(0x027E51B0u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E51C0u)) goto L1;
                    if (Recomp.TakePendingResume(0x027E51D0u)) goto L2;
                    if (Recomp.TakePendingResume(0x027E51D4u)) goto L3;
                    if (Recomp.TakePendingResume(0x027E51ECu)) goto L4;
                    if (Recomp.TakePendingResume(0x027E51F8u)) goto L5;
                }

                Scheduler.Cycles += 130;
                Recomp.NoteBlock(ctx, 0x027E5158u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E5158u);
                uint R13_9 = ctx.R13;
                // Push of R4-R11 and R14, which is nine words or 36 bytes; 548 more bytes are then
                // reserved, so the local area starts at the new SP.
                uint _tmp1_9 = R13_9 - 36u;
                Memory.Write32(_tmp1_9, ctx.R4);
                Memory.Write32(_tmp1_9 + 4u, ctx.R5);
                Memory.Write32(_tmp1_9 + 8u, ctx.R6);
                Memory.Write32(_tmp1_9 + 12u, ctx.R7);
                Memory.Write32(_tmp1_9 + 16u, ctx.R8);
                Memory.Write32(_tmp1_9 + 20u, ctx.R9);
                Memory.Write32(_tmp1_9 + 24u, ctx.R10);
                Memory.Write32(_tmp1_9 + 28u, ctx.R11);
                Memory.Write32(_tmp1_9 + 32u, ctx.R14);
                Scheduler.Cycles -= CPU.CPUTiming.SequentialSaving(_tmp1_9, 9);
                ctx.R13 = R13_9 - 36u;
                ctx.R13 = ctx.R13 - 548u;
                ctx.R3 = CPU.Loads.Word(0x027E56DCu);
                ctx.R4 = CPU.Loads.Word(ctx.R0 + 4u);
                uint R1_10 = ctx.R1;
                // R10 keeps the second argument for the check made after FUN_037FE598. A nonzero
                // R1 loads the word at R0+8, charging 2 extra cycles, and a zero R1 uses 0
                // instead.
                ctx.Z = R1_10 == 0u;
                ctx.R10 = R1_10;
                ctx.R1 = ctx.R4 << 16;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = CPU.Loads.Word(ctx.R0 + 8u);
                }
                // R5 and R6 start at 0. On the state 7/9 path, R6 becomes 1 only when the word at
                // R8+12 is 1.
                ctx.R5 = 0u;
                if (ctx.Z) ctx.R0 = 0u;
                // Both values are cut to their low halfwords, zero-extended; for example, a word
                // of 0xABCD1234 at R0+4 gives R9 = 0x1234.
                ctx.R0 = ctx.R0 << 16;
                ctx.R8 = CPU.Loads.Word(ctx.R3 + 1360u);
                ctx.R9 = ctx.R1 >> 16;
                ctx.R1 = CPU.Loads.Halfword(ctx.R8);
                ctx.R0 = ctx.R0 >> 16;
                ctx.R4 = ctx.R13 + 30u;
                // The third argument goes to SP+0, and the halfword taken from R0+8 (or 0) goes to
                // SP+8 in the local area.
                Memory.Write32(ctx.R13 + 0u, ctx.R2);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // State 9 goes directly to L0. Any other state is compared with 7: 7 also reaches
                // L0, and everything else is charged 22 cycles and tested against 10 and 8 at L1.
                uint _e2_11 = ctx.R1 - 9u;
                ctx.Z = _e2_11 == 0;
                ctx.R6 = ctx.R5;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.Z = ctx.R1 == 7u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto L1;
                    }
                }
L0:
                Scheduler.Cycles += 18;
                // Only Z of the comparison with 1 is used: when the word at R8+12 is 1, R6 becomes
                // 1, and any other value leaves R6 at 0.
                ctx.R0 = CPU.Loads.Word(ctx.R8 + 12u);
                uint R0_12 = ctx.R0;
                uint _e0_3 = 1u;
                uint _r0_3 = R0_12 - _e0_3;
                ctx.N = (int)(_r0_3) < 0;
                ctx.Z = _r0_3 == 0;
                ctx.C = R0_12 >= _e0_3;
                ctx.V = (int)((R0_12 ^ _e0_3) & (R0_12 ^ _r0_3)) < 0;
                if (ctx.Z) ctx.R6 = 1u;
                Scheduler.Cycles += 22;
                // FUN_027E52C0 runs as a tail call with this frame still allocated, and TailJump
                // then receives the R14 captured before the call together with the caller's
                // returnTarget.
                uint R14_13 = ctx.R14;
                Funcs.FUN_027E52C0(ctx);
                Recomp.TailJump(ctx, R14_13, returnTarget);
                return;
L1:
                Scheduler.Cycles += 8;
                // States 10 and 8 both continue at L2; any other value is charged 22 cycles and
                // leaves through static_2_027E528C as a tail call.
                uint R1_14 = ctx.R1;
                uint _e0_4 = 10u;
                uint _r0_4 = R1_14 - _e0_4;
                ctx.N = (int)(_r0_4) < 0;
                ctx.Z = _r0_4 == 0;
                ctx.C = R1_14 >= _e0_4;
                ctx.V = (int)((R1_14 ^ _e0_4) & (R1_14 ^ _r0_4)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    uint R1_15 = ctx.R1;
                    uint _e0_5 = 8u;
                    uint _r0_5 = R1_15 - _e0_5;
                    ctx.N = (int)(_r0_5) < 0;
                    ctx.Z = _r0_5 == 0;
                    ctx.C = R1_15 >= _e0_5;
                    ctx.V = (int)((R1_15 ^ _e0_5) & (R1_15 ^ _r0_5)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        uint R14_16 = ctx.R14;
                        Funcs.static_2_027E528C(ctx);
                        Recomp.TailJump(ctx, R14_16, returnTarget);
                        return;
                    }
                }
L2:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E51D4u;
                Recomp.PushActiveCall(0x027E51D4u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E51D4u)) return;
L3:
                Scheduler.Cycles += 22;
                ctx.R1 = ctx.R8 + 256u;
                // Reads the halfword at R8+386 (reached as 256 + 130). A nonzero value is charged
                // 22 cycles and hands off to static_2_027E5228, which clears this halfword.
                ctx.R1 = CPU.Loads.Halfword(ctx.R1 + 130u);
                // The R0 left by FUN_037FE584 is kept in R7, and on both paths it becomes the R0
                // given to FUN_037FE598: directly below, or through R7 in static_2_027E5228.
                ctx.R7 = ctx.R0;
                uint R1_24 = ctx.R1;
                uint _e0_7 = 0u;
                uint _r0_7 = R1_24 - _e0_7;
                ctx.N = (int)(_r0_7) < 0;
                ctx.Z = _r0_7 == 0;
                ctx.C = R1_24 >= _e0_7;
                ctx.V = (int)((R1_24 ^ _e0_7) & (R1_24 ^ _r0_7)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint R14_25 = ctx.R14;
                    Funcs.static_2_027E5228(ctx);
                    Recomp.TailJump(ctx, R14_25, returnTarget);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E51ECu;
                Recomp.PushActiveCall(0x027E51ECu);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E51ECu)) return;
L4:
                Scheduler.Cycles += 8;
                // A nonzero second argument, kept in R10 since entry, skips the record and
                // tail-calls FUN_027E5220; a zero argument builds the record first.
                uint R10_22 = ctx.R10;
                uint _e0_6 = 0u;
                uint _r0_6 = R10_22 - _e0_6;
                ctx.N = (int)(_r0_6) < 0;
                ctx.Z = _r0_6 == 0;
                ctx.C = R10_22 >= _e0_6;
                ctx.V = (int)((R10_22 ^ _e0_6) & (R10_22 ^ _r0_6)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint R14_23 = ctx.R14;
                    Funcs.FUN_027E5220(ctx);
                    Recomp.TailJump(ctx, R14_23, returnTarget);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E51F8u;
                Recomp.PushActiveCall(0x027E51F8u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E51F8u)) return;
L5:
                Scheduler.Cycles += 124;
                // The record at the base left by FUN_038050B8 holds 13 at +0, 3 at +2, zeros at
                // +4, +6 and +10, and R9 at +8.
                ctx.R1 = 13u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 0u, (ushort)(ctx.R1));
                ctx.R1 = 3u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                ctx.R1 = 0u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R9));
                Memory.Write16(ctx.R0 + 10u, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5220u;
                Recomp.PushActiveCall(0x027E5220u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5220u)) return;
                // Once FUN_0380506C returns, execution continues with the code at 027E5220, so
                // both ways out of L4 reach FUN_027E5220.
                Funcs.FUN_027E5220(ctx);
            }
        }
    }
}
