/*
 * Calls a code address stored in an object once, then runs two follow-up calls. The object is
 * found by loading the pointer at offset 8 of the structure at 0x2113A84 and reading the word it
 * points to. If the word at offset 180 of that object is nonzero, it is cleared and then called
 * through Recomp.LookupFunc, and FUN_02004984 follows. If the word is zero, both are skipped.
 * FUN_020033A4 runs on both paths, and then the saved R3 and LR are popped to return.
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
        public static void FUN_0200337C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200337C);
            uint _entryLr = ctx.R14 & ~1u, _bLr;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2003396)) goto L0;
                if (Recomp.TakePendingResume(0x200339A)) goto L1;
                if (Recomp.TakePendingResume(0x200339E)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003360, 2, true) + CPUTiming.FetchCycles(0x2003380, 7, true);
            Recomp.NoteBlock(ctx, 0x200337C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200337C);
            uint _sp = ctx.R13, _a;
            _a = _sp - 8;
            Memory.Write32(_a, ctx.R3);
            Memory.Write32(_a + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true);
            ctx.R13 = _sp - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20033A0);
            ctx.R1 = 0x2113A84;
            {
                // Double indirection: R1 becomes the word at 0x2113A84+8, and R3 becomes the word
                // at that address. R3 is the object used below.
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R3 = Loads.Word(ctx.R1);
                ctx.R1 = ctx.R3;
                // R1 points at the slot at offset 180, and R2 takes its value for the comparison
                // with zero.
                ctx.R1 = ctx.R1 + 180;
                ctx.R2 = Loads.Word(ctx.R1);
                uint _v = ctx.R2;
                {
                    uint _b = 0u, _r = _v - _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _v >= _b; ctx.V = (int)((_v ^ _b) & (_v ^ _r)) < 0;
                }
            }
            // An empty slot skips the indirect call and FUN_02004984 and continues at the
            // FUN_020033A4 call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200339A, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003380, 4, true);
            ctx.R1 = 0;
            {
                // R3 is advanced to the slot address, object + 180, so the zero in R1 can be
                // written there.
                uint d = ctx.R3, n = 180u, r = d + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < d; ctx.V = (int)((d ^ r) & (n ^ r)) < 0;
                ctx.R3 = r;
            }
            // The slot is cleared before the call. A stored address therefore runs once, and later
            // passes find zero unless something stores a new one.
            Memory.Write32(ctx.R3, ctx.R1);
            {
                uint _v = ctx.R2;
                // The target is a runtime value, so LookupFunc resolves it. Unlike the direct
                // calls, it is not wrapped in PushActiveCall and PopActiveCall.
                ctx.R14 = 0x2003396 | 1;
                uint _t = _v;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                ctx.R14 = 0x2003396 | 1;
                Recomp.LookupFunc(_t)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003396)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003380, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            ctx.R14 = 0x200339A | 1;
            Recomp.PushActiveCall(0x200339A);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200339A)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003380, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20033A4, true);
            ctx.R14 = 0x200339E | 1;
            Recomp.PushActiveCall(0x200339E);
            Funcs.FUN_020033A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200339E)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003380, 1, true);
            {
                uint _v = ctx.R13;
                uint _a2 = _v;
                ctx.R3 = Memory.Read32(_a2);
                _bLr = Memory.Read32(_a2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 2, false);
                ctx.R13 = _v + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_bLr, (_bLr & 1) != 0);
            if ((_bLr & ~1u) != _entryLr)
            {
                // Popped addresses equal to an internal return point resume there. For example,
                // 0x200339A continues at the FUN_020033A4 call.
                switch (_bLr & ~1u)
                {
                    case 0x2003396: goto L0;
                    case 0x200339A: goto L1;
                }
                if ((_bLr & ~1u) >= 0x200337Eu && (_bLr & ~1u) <= 0x20033A3u)
                    throw Recomp.JumpError(nameof(FUN_0200337C), 0x200339Eu, _bLr);
                var _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _bLr);
                Recomp.TailJump(ctx, _retLr, _entryLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_bLr & 1) >> 0) << 5), 0xFF);
        }
    }
}
