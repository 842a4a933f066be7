/*
 * Works with a 160-byte stack buffer that FUN_0202DFB8 prepares at the start and FUN_0202E040
 * receives at the end on every path. FUN_0202D504 is called with the second argument and 0; only
 * if it returns non-zero is FUN_0202D894 called with the buffer, the second argument and 0. Only
 * if that also returns non-zero are FUN_0202E19C (buffer, 0x0219c050, 24) and FUN_020330B4
 * (0x0219c050, first argument, third argument) called. The three arguments arrive in R0–R2 and are
 * kept in R5, R4 and R6 across the calls, while R7 supplies the constant 0.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0205b368
        public static void FUN_0205B368(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205b368);
            var extLR = ctx.R14 & ~1u;
            // A pending resume jumps to the label after the call that was suspended; there is one
            // label per call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205b378))
                {
                    goto resume_0x0205b378;
                }
                if (Recomp.TakePendingResume(0x0205b382))
                {
                    goto resume_0x0205b382;
                }
                if (Recomp.TakePendingResume(0x0205b390))
                {
                    goto resume_0x0205b390;
                }
                if (Recomp.TakePendingResume(0x0205b3a0))
                {
                    goto resume_0x0205b3a0;
                }
                if (Recomp.TakePendingResume(0x0205b3aa))
                {
                    goto resume_0x0205b3aa;
                }
                if (Recomp.TakePendingResume(0x0205b3b0))
                {
                    goto resume_0x0205b3b0;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b360, 8, true);
            Recomp.NoteBlock(ctx, 0x0205b368);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205b368);
            }

            // Pushes R3–R7 and LR as 24 bytes, then reserves 160 more; the buffer starts at the
            // new SP. SP must be raised by exactly 160 before the pop, or the saved registers
            // would be read from the buffer.
            var _38 = ctx.R13;
            var _39 = _38 - 24u;
            Memory.Write32(_39, ctx.R3);
            Memory.Write32(_39 + 4u, ctx.R4);
            Memory.Write32(_39 + 8u, ctx.R5);
            Memory.Write32(_39 + 12u, ctx.R6);
            Memory.Write32(_39 + 16u, ctx.R7);
            Memory.Write32(_39 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_39, 6, true);
            ctx.R13 = _38 - 24u;
            ctx.R13 = (uint)(ctx.R13 - 160);
            // The arguments move to callee-saved registers: R5 = first, R4 = second, R6 = third.
            // R0 now points at the buffer for FUN_0202DFB8.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R13;
            var _40 = ctx.R2;
            var _41 = (uint)(0);
            var _42 = _40 + _41;
            ctx.N = (int)(_42) < 0;
            ctx.Z = _42 == 0;
            ctx.C = _42 < _40;
            ctx.V = ((int)((_40 ^ _42) & (_41 ^ _42)) < 0);
            ctx.R6 = _42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dfb8, true); ctx.R14 = 0x0205b379; Recomp.PushActiveCall(0x0205b378); Funcs.FUN_0202DFB8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b378)) return;
        resume_0x0205b378:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b354 + 12, 4, true) + CPUTiming.FetchCycles(0x0205b380, 1, true);
            // The flags come from two instructions: C and V from moving R4 into R0, and N and Z
            // from setting R7 to 0. Setting R7 is the last flag-setting step, so Z ends set.
            var _52 = ctx.R4;
            var _53 = (uint)(0);
            var _54 = _52 + _53;
            ctx.C = _54 < _52;
            ctx.V = ((int)((_52 ^ _54) & (_53 ^ _54)) < 0);
            ctx.R0 = _54;
            ctx.R1 = (uint)(0);
            var _55 = (uint)(0);
            ctx.N = (int)(_55) < 0;
            ctx.Z = _55 == 0;
            ctx.R7 = _55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d504, true); ctx.R14 = 0x0205b383; Recomp.PushActiveCall(0x0205b382); Funcs.FUN_0202D504(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b382)) return;
        resume_0x0205b382:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b380, 2, true);
            var _58 = ctx.R0;
            var _59 = (uint)(0);
            var _60 = _58 - _59;
            ctx.N = (int)(_60) < 0;
            ctx.Z = _60 == 0;
            ctx.C = _58 >= _59;
            ctx.V = ((int)((_58 ^ _59) & (_58 ^ _60)) < 0);
            // A zero result skips the fill and both later calls, but control still reaches the
            // FUN_0202E040 call at 0x0205b3aa.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b3aa, true);
                goto resume_0x0205b3aa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b380, 5, true);
            // FUN_0202D894 gets (buffer, second argument, 0), with R7 supplying the 0.
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R4;
            var _61 = ctx.R7;
            var _62 = (uint)(0);
            var _63 = _61 + _62;
            ctx.N = (int)(_63) < 0;
            ctx.Z = _63 == 0;
            ctx.C = _63 < _61;
            ctx.V = ((int)((_61 ^ _63) & (_62 ^ _63)) < 0);
            ctx.R2 = _63;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894, true); ctx.R14 = 0x0205b391; Recomp.PushActiveCall(0x0205b390); Funcs.FUN_0202D894(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b390)) return;
        resume_0x0205b390:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b380, 2, true);
            var _64 = ctx.R0;
            var _65 = (uint)(0);
            var _66 = _64 - _65;
            ctx.N = (int)(_66) < 0;
            ctx.Z = _66 == 0;
            ctx.C = _64 >= _65;
            ctx.V = ((int)((_64 ^ _65) & (_64 ^ _66)) < 0);
            // A zero result here also jumps to the shared FUN_0202E040 call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205b3aa, true);
                goto resume_0x0205b3aa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b380, 6, true);
            // The constant 0x0219c050 is read from the literal word at 0x0205b3b4, whose cost is
            // charged through ReadWordCycles. It replaces the second argument in R4, which is no
            // longer needed, so the value survives the next call.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205b3b4);
            ctx.R4 = (uint)(0x0219c050);
            ctx.R0 = ctx.R13;
            var _67 = ctx.R4;
            var _68 = (uint)(0);
            var _69 = _67 + _68;
            ctx.C = _69 < _67;
            ctx.V = ((int)((_67 ^ _69) & (_68 ^ _69)) < 0);
            ctx.R1 = _69;
            var _70 = (uint)(24);
            ctx.N = (int)(_70) < 0;
            ctx.Z = _70 == 0;
            // The third argument to FUN_0202E19C is the count 24, and R1 holds the constant
            // address.
            ctx.R2 = _70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19c, true); ctx.R14 = 0x0205b3a1; Recomp.PushActiveCall(0x0205b3a0); Funcs.FUN_0202E19C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b3a0)) return;
        resume_0x0205b3a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b3a0, 5, true);
            // FUN_020330B4 gets (0x0219c050, first argument, third argument) from R4, R5 and R6.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            var _71 = ctx.R6;
            var _72 = (uint)(0);
            var _73 = _71 + _72;
            ctx.N = (int)(_73) < 0;
            ctx.Z = _73 == 0;
            ctx.C = _73 < _71;
            ctx.V = ((int)((_71 ^ _73) & (_72 ^ _73)) < 0);
            ctx.R2 = _73;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020330b4, true); ctx.R14 = 0x0205b3ab; Recomp.PushActiveCall(0x0205b3aa); Funcs.FUN_020330B4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b3aa)) return;
        resume_0x0205b3aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b3a0, 3, true);
            // All three paths reach this point, so FUN_0202E040 always gets the buffer before the
            // frame is released.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040, true); ctx.R14 = 0x0205b3b1; Recomp.PushActiveCall(0x0205b3b0); Funcs.FUN_0202E040(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b3b0)) return;
        resume_0x0205b3b0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205b3a0, 2, true);
            // The 160-byte reservation is released first, so SP points at the saved R3 again for
            // the pop.
            ctx.R13 = (uint)(ctx.R13 + 160);
            var _74 = ctx.R13;
            var _75 = _74;
            ctx.R3 = Memory.Read32(_75);
            ctx.R4 = Memory.Read32(_75 + 4u);
            ctx.R5 = Memory.Read32(_75 + 8u);
            ctx.R6 = Memory.Read32(_75 + 12u);
            ctx.R7 = Memory.Read32(_75 + 16u);
            var _76 = Memory.Read32(_75 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_75, 6, false);
            ctx.R13 = _74 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_76, (_76 & 1) != 0);
            // A popped address equal to 0x0205b3aa re-enters at the buffer call label. Other
            // addresses in 0x0205b36a..0x0205b3b7 (under 78 after the unsigned subtract) raise a
            // JumpError. Addresses outside the function are dispatched and then tail-jumped.
            if ((_76 & ~1u) != extLR)
            {
                if ((_76 & ~1u) == 0x0205b3aa)
                {
                    goto resume_0x0205b3aa;
                }
                if ((_76 & ~1u) - 0x0205b36au < 78u)
                {
                    throw Recomp.JumpError("FUN_0205B368", 0x0205b3b2, _76);
                }
                var _77 = ctx.R14;
                Recomp.IndirectJump(ctx, _76);
                Recomp.TailJump(ctx, _77, extLR);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps all other
            // bits.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020) | (uint)((_76 & 1) << 5), 0xFF);
        }
    }
}
