/*
 * Runs a fixed sequence of calls on the object FUN_0200337C also uses, found through the pointer
 * at offset 8 of the structure at 0x2113A84. R4, saved with LR in an 8-byte frame, holds the
 * object through the first calls. One call, FUN_02003058, is skipped when the object's word at
 * offset 120 is zero. After writing 2 at offset 100, R4 moves to the field at offset 156, which is
 * passed to FUN_02003494. Three more calls follow, and then the frame is popped. The call order is
 * fixed and each resume point lands right after its call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020033A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20033A4);
            uint _entryLr = ctx.R14 & ~1u, _bLr;
            // There are eight resume points, one after each call site, including the optional
            // FUN_02003058 call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20033B0)) goto L0;
                if (Recomp.TakePendingResume(0x20033B6)) goto L1;
                if (Recomp.TakePendingResume(0x20033C2)) goto L2;
                if (Recomp.TakePendingResume(0x20033C8)) goto L3;
                if (Recomp.TakePendingResume(0x20033D4)) goto L4;
                if (Recomp.TakePendingResume(0x20033D8)) goto L5;
                if (Recomp.TakePendingResume(0x20033DC)) goto L6;
                if (Recomp.TakePendingResume(0x20033E0)) goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033A0, 6, true);
            Recomp.NoteBlock(ctx, 0x20033A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20033A4);
            uint _sp = ctx.R13, _a;
            _a = _sp - 8;
            Memory.Write32(_a, ctx.R4);
            Memory.Write32(_a + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true);
            ctx.R13 = _sp - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20033E4);
            ctx.R0 = 0x2113A84;
            {
                // R0 keeps the pointer loaded from offset 8 and becomes FUN_0200363C's argument.
                // R4 gets the object that pointer addresses.
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                ctx.R4 = Loads.Word(ctx.R0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200363C, true);
            ctx.R14 = 0x20033B0 | 1;
            Recomp.PushActiveCall(0x20033B0);
            Funcs.FUN_0200363C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033B0)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033A0, 3, true);
            {
                // Copies R4 to R0 with a flag-setting add of zero, so the object is FUN_02003990's
                // argument. C and V always come out clear.
                uint k = ctx.R4, n = 0u, r = k + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < k; ctx.V = (int)((k ^ r) & (n ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003990, true);
            ctx.R14 = 0x20033B6 | 1;
            Recomp.PushActiveCall(0x20033B6);
            Funcs.FUN_02003990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033B6)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033A0, 3, true);
            // Loads the word at offset 120. Only Z is computed from it, and only Z decides whether
            // FUN_02003058 runs.
            ctx.R0 = Loads.Word(ctx.R4 + 120);
            {
                uint _v = ctx.R0;
                ctx.Z = _v == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20033C2, true);
            }
            else
            {
                // When nonzero, FUN_02003058 is called with R0 still holding that word and R1 =
                // the object.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20033A0, 2, true) + CPUTiming.FetchCycles(0x20033C0, 1, true);
                {
                    uint d = ctx.R4, n = 0u, r = d + n;
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < d; ctx.V = (int)((d ^ r) & (n ^ r)) < 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003058, true);
                ctx.R14 = 0x20033C2 | 1;
                Recomp.PushActiveCall(0x20033C2);
                Funcs.FUN_02003058(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033C2)) return;
            }
            // Both branches meet here. The epilogue also comes here when the popped address equals
            // 0x20033C2.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033C0, 3, true);
            {
                uint k = ctx.R4, n = 0u, r = k + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < k; ctx.V = (int)((k ^ r) & (n ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20030EC, true);
            ctx.R14 = 0x20033C8 | 1;
            Recomp.PushActiveCall(0x20033C8);
            Funcs.FUN_020030EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033C8)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033C0, 6, true);
            // Writes 2 at offset 100 of the object.
            ctx.R0 = 0x2;
            Memory.Write32(ctx.R4 + 100, ctx.R0);
            // Then R4 moves to the field at offset 156. From here on R4 and FUN_02003494's R0
            // address that field, not the object start; an object at 0x02200000 gives 0x0220009C.
            ctx.R4 = ctx.R4 + 156;
            {
                uint k = ctx.R4, n = 0u, r = k + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < k; ctx.V = (int)((k ^ r) & (n ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003494, true);
            ctx.R14 = 0x20033D4 | 1;
            Recomp.PushActiveCall(0x20033D4);
            Funcs.FUN_02003494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033D4)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033C0, 2, true);
            // These three calls set no argument registers here. They get whatever R0–R3 the
            // previous callee left, with R4 still at the offset-156 field.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003660, true);
            ctx.R14 = 0x20033D8 | 1;
            Recomp.PushActiveCall(0x20033D8);
            Funcs.FUN_02003660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033D8)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003510, true);
            ctx.R14 = 0x20033DC | 1;
            Recomp.PushActiveCall(0x20033DC);
            Funcs.FUN_02003510(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033DC)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20033C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004C7C, true);
            ctx.R14 = 0x20033E0 | 1;
            Recomp.PushActiveCall(0x20033E0);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20033E0)) return;
            L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20033E0, 1, true);
            {
                uint _v = ctx.R13;
                uint _a2 = _v;
                // Restores the caller's R4, undoing both the object load and the +156 advance.
                ctx.R4 = Memory.Read32(_a2);
                _bLr = Memory.Read32(_a2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 2, false);
                ctx.R13 = _v + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_bLr, (_bLr & 1) != 0);
            if ((_bLr & ~1u) != _entryLr)
            {
                // 0x20033C2 is a join point inside the function, so a return there continues at L2
                // instead of raising an error.
                if ((_bLr & ~1u) == 0x20033C2u) goto L2;
                if ((_bLr & ~1u) >= 0x20033A6u && (_bLr & ~1u) <= 0x20033E7u)
                    throw Recomp.JumpError(nameof(FUN_020033A4), 0x20033E0u, _bLr);
                var _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _bLr);
                Recomp.TailJump(ctx, _retLr, _entryLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_bLr & 1) >> 0) << 5), 0xFF);
        }
    }
}
