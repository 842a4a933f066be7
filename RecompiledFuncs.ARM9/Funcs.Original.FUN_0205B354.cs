/*
 * Takes an object pointer in R0, passes object+12 to FUN_0202FA5C and the object itself to
 * FUN_0205799C, and returns the same pointer in R0. R4 holds the pointer across both calls, and it
 * is restored from the stack on exit along with the return address.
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
        // 0x0205b354
        public static void FUN_0205B354(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205b354);
            // The caller's LR without the Thumb bit, kept for the final return-address comparison.
            var extLR = ctx.R14 & ~1u;
            // A pending resume re-enters just after whichever of the two calls was suspended.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205b35e))
                {
                    goto resume_0x0205b35e;
                }
                if (Recomp.TakePendingResume(0x0205b364))
                {
                    goto resume_0x0205b364;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b340, 5, true);
            Recomp.NoteBlock(ctx, 0x0205b354);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205b354);
            }

            // An 8-byte frame saves R4 and LR, which frees R4 to hold the argument across the
            // calls.
            var _15 = ctx.R13;
            var _16 = _15 - 8u;
            Memory.Write32(_16, ctx.R4);
            Memory.Write32(_16 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_16, 2, true);
            ctx.R13 = _15 - 8u;
            ctx.R4 = ctx.R0;
            var _17 = ctx.R0;
            var _18 = (uint)(12);
            var _19 = _17 + _18;
            ctx.N = (int)(_19) < 0;
            ctx.Z = _19 == 0;
            ctx.C = _19 < _17;
            ctx.V = ((int)((_17 ^ _19) & (_18 ^ _19)) < 0);
            ctx.R0 = _19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202fa5c, true); ctx.R14 = 0x0205b35f; Recomp.PushActiveCall(0x0205b35e); Funcs.FUN_0202FA5C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b35e)) return;
        resume_0x0205b35e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205b340, 1, true) + CPUTiming.FetchCycles(0x0205b360, 2, true);
            // Adding 0 acts as a flag-setting move: R0 = R4, N and Z come from the value, and C
            // and V always end clear.
            var _22 = ctx.R4;
            var _23 = (uint)(0);
            var _24 = _22 + _23;
            ctx.N = (int)(_24) < 0;
            ctx.Z = _24 == 0;
            ctx.C = _24 < _22;
            ctx.V = ((int)((_22 ^ _24) & (_23 ^ _24)) < 0);
            ctx.R0 = _24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true); ctx.R14 = 0x0205b365; Recomp.PushActiveCall(0x0205b364); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205b364)) return;
        resume_0x0205b364:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205b360, 2, true);
            // The same move puts the original pointer back in R0 as the return value, replacing
            // whatever FUN_0205799C left there.
            var _29 = ctx.R4;
            var _30 = (uint)(0);
            var _31 = _29 + _30;
            ctx.N = (int)(_31) < 0;
            ctx.Z = _31 == 0;
            ctx.C = _31 < _29;
            ctx.V = ((int)((_29 ^ _31) & (_30 ^ _31)) < 0);
            ctx.R0 = _31;
            var _32 = ctx.R13;
            var _33 = _32;
            ctx.R4 = Memory.Read32(_33);
            var _34 = Memory.Read32(_33 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_33, 2, false);
            ctx.R13 = _32 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_34, (_34 & 1) != 0);
            // A return address other than the caller's LR that falls in 0x0205b356..0x0205b367
            // lands mid-function with no label, so it raises a JumpError. Addresses elsewhere are
            // dispatched and then tail-jumped.
            if ((_34 & ~1u) != extLR)
            {
                if ((_34 & ~1u) - 0x0205b356u < 18u)
                {
                    throw Recomp.JumpError("FUN_0205B354", 0x0205b366, _34);
                }
                var _35 = ctx.R14;
                Recomp.IndirectJump(ctx, _34);
                Recomp.TailJump(ctx, _35, extLR);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x00000020) | (uint)((_34 & 1) << 5), 0xFF);
        }
    }
}
