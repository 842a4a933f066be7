/*
 * Clears a halfword and then runs a 32-pass loop that calls FUN_027EB86C on consecutive byte
 * addresses, charging scheduler cycles and checking for due events at the entry and at the loop
 * head. A pending resume re-enters at the loop head or just after the call, so earlier steps are
 * not repeated.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Zeroes the count at R8+0xA, then calls FUN_027EB86C(R8+0xC+i, 0) for i = 0 to 31, one
        /// byte step apart, and continues into FUN_027F3F8C.
        /// </summary>
        public static void static_2_027F3F68(RecompContext ctx)
        {
            NoteEntry(0x027F3F68);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F3F80)) goto resume_0x027F3F80;
                if (TakePendingResume(0x027F3F8C)) goto resume_0x027F3F8C;
            }
            Scheduler.Cycles += 26L;
            NoteBlock(ctx, 0x027F3F68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3F68);
            // R9 serves both as the zero stored below and as the loop index, so the store must
            // come after this assignment.
            ctx.R9 = 0x0;
            Memory.Write16(ctx.R8 + 0xA, (ushort)ctx.R9);
            // R5 stays fixed as the base, and each pass adds R9 to it. For example, pass 5 sends
            // R0 = R8 + 0x11.
            ctx.R5 = ctx.R8 + 0xC;
        resume_0x027F3F80:
            Scheduler.Cycles += 12L;
            NoteBlock(ctx, 0x027F3F80);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3F80);
            ctx.R1 = 0x0;
            ctx.R0 = ctx.R5 + ctx.R9;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3F8C;
            PushActiveCall(0x027F3F8C);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            // While unwinding, return unless 0x027F3F8C is the resume target.
            if (IsUnwinding) { if (!TryResumeAt(0x027F3F8C)) { return; } }
        resume_0x027F3F8C:
            Scheduler.Cycles += 12L;
            ctx.R9 = ctx.R9 + 1;
            {
                uint _a = ctx.R9, _b = 0x20u, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            // Carry clear means R9 is below 32, so the loop runs exactly 32 times and exits with
            // R9 = 32.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F3F80;
            }
            // Reached with R9 = 32 and with Z and C set by the final compare.
            Funcs.FUN_027F3F8C(ctx);
        }
    }
}
