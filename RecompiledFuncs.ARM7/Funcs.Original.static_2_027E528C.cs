/*
 * Sends an optional record and then finishes through FUN_027E5220. When R10 is zero, FUN_038050B8
 * supplies a record pointer in R0, six halfwords are written into it, and FUN_0380506C takes the
 * record. A nonzero R10 goes straight to the finish. Labels L0 and L1 sit right after each call,
 * so a resumed run re-enters past that call without paying its earlier cycle charges again.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Entry 027E528C. Function ends at 027E52C0. Original name: static_2_027E528C.
            public static void static_2_027E528C(RecompContext ctx)
            {
                // Continues FUN_027E5158 for states other than 7–10. It relies on R10 = second
                // argument, R5 = 0 and R9 = low halfword of argument+4.
                Recomp.NoteEntry(0x027E528Cu);
                // Caller's return address with the Thumb bit cleared. TailJump checks the final
                // R14 against it.
                uint returnTarget = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E5298u)) goto L0;
                    if (Recomp.TakePendingResume(0x027E52BCu)) goto L1;
                }

                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E528Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E528Cu);
                uint R10_31 = ctx.R10;
                uint _e0_14 = 0u;
                // Compares R10 with zero the way ARM would. Only Z is read afterwards.
                uint _r0_14 = R10_31 - _e0_14;
                ctx.N = (int)(_r0_14) < 0;
                ctx.Z = _r0_14 == 0;
                ctx.C = R10_31 >= _e0_14;
                ctx.V = (int)((R10_31 ^ _e0_14) & (R10_31 ^ _r0_14)) < 0;
                // A nonzero R10 skips the record.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    // Jumping to L1 also skips FUN_0380506C and lands on the same finish the send
                    // path reaches.
                    goto L1;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E5298u;
                Recomp.PushActiveCall(0x027E5298u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and this call site does not take over, the routine
                // returns with no record written.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5298u)) return;
L0:
                Scheduler.Cycles += 120;
                // Same record as the send in FUN_027E5158: halfword 0 = 13, 2 = 3, 4/6/10 = R5
                // (0), 8 = R9.
                ctx.R1 = 13u & 0xFFFFu;
                // R0 is the pointer FUN_038050B8 returned. Masking 13 and 3 with 0xFFFF leaves
                // them unchanged.
                Memory.Write16(ctx.R0 + 0u, (ushort)(ctx.R1));
                ctx.R1 = 3u & 0xFFFFu;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R5));
                Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R9));
                Memory.Write16(ctx.R0 + 10u, (ushort)(ctx.R5));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E52BCu;
                Recomp.PushActiveCall(0x027E52BCu);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E52BCu)) return;
L1:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // R14 is captured just before the tail call and handed to TailJump together with
                // returnTarget.
                uint R14_33 = ctx.R14;
                // Ends through FUN_027E5220, so the result is 0 whether or not a record was sent.
                Funcs.FUN_027E5220(ctx);
                Recomp.TailJump(ctx, R14_33, returnTarget);
            }
        }
    }
}
