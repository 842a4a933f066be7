/*
 * Prepares the object passed in R0 when a word in the structure at 0x2113A84 is nonzero; otherwise
 * it goes straight to FUN_0200337C. After R3, R4, R5 and LR are pushed, R0 and R1 are held in R5
 * and R4 so they survive the calls. On the nonzero path it calls FUN_0200368C with FUN_0200337C's
 * Thumb address in R1. It then marks the object and passes it to FUN_02003744. Each path has its
 * own copy of the 16-byte pop and return checks.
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
        public static void FUN_02003340(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2003340);
            uint _entryLr = ctx.R14 & ~1u, _bLr;
            // There are four resume points, two on each path: one after each call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2003354)) goto L0;
                if (Recomp.TakePendingResume(0x2003368)) goto L1;
                if (Recomp.TakePendingResume(0x200336A)) goto L2;
                if (Recomp.TakePendingResume(0x2003370)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003340, 7, true);
            Recomp.NoteBlock(ctx, 0x2003340);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003340);
            uint _sp = ctx.R13, _a;
            // The 16-byte frame holds R3, R4, R5 and LR from low to high address.
            _a = _sp - 16;
            Memory.Write32(_a, ctx.R3);
            Memory.Write32(_a + 4, ctx.R4);
            Memory.Write32(_a + 8, ctx.R5);
            Memory.Write32(_a + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 4, true);
            ctx.R13 = _sp - 16;
            // R1 and R0 are copied into R4 and R5, which this frame saves, so both values outlive
            // the calls below.
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2003374);
            ctx.R1 = 0x2113A84;
            ctx.R5 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R1 + 20);
            {
                // Compares the word at offset 20 with 0 as CMP does. All four flags are set, but
                // only Z decides the branch.
                uint _a2 = ctx.R2, _b = 0u;
                uint _r = _a2 - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a2 >= _b; ctx.V = (int)((_a2 ^ _b) & (_a2 ^ _r)) < 0;
            }
            // Zero skips the setup and both calls on this path, going to 0x200336A with R4 still
            // holding the caller's R1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200336A, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003340, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2003378);
            // R1 gets 0x200337C with bit 0 set, the Thumb entry of FUN_0200337C, as FUN_0200368C's
            // second argument.
            ctx.R1 = 0x200337D | 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200368C, false);
            ctx.R14 = 0x2003354 | 1;
            Recomp.PushActiveCall(0x2003354);
            Funcs.FUN_0200368C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003354)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003340, 6, true) + CPUTiming.FetchCycles(0x2003360, 4, true);
            // Read-modify-write that ORs 0x80 into the object's first word and keeps its other
            // bits; for example 0x05 becomes 0x85.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = 0x80;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = 0x1;
            Memory.Write32(ctx.R5 + 100, ctx.R0);
            {
                // Copies R5 to R0 with a flag-setting add of zero, so the object becomes
                // FUN_02003744's argument. N and Z follow its value, and C and V always come out
                // clear.
                uint d = ctx.R5, n = 0u, r = d + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < d; ctx.V = (int)((d ^ r) & (n ^ r)) < 0;
                ctx.R0 = r;
            }
            // The caller's original R1, kept in R4, is stored at offset 4 of the object.
            Memory.Write32(ctx.R5 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003744, false);
            ctx.R14 = 0x2003368 | 1;
            Recomp.PushActiveCall(0x2003368);
            Funcs.FUN_02003744(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003368)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003360, 1, true);
            {
                uint _v = ctx.R13;
                uint _a2 = _v;
                ctx.R3 = Memory.Read32(_a2);
                ctx.R4 = Memory.Read32(_a2 + 4);
                ctx.R5 = Memory.Read32(_a2 + 8);
                _bLr = Memory.Read32(_a2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 4, false);
                ctx.R13 = _v + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_bLr, (_bLr & 1) != 0);
            if ((_bLr & ~1u) != _entryLr)
            {
                // 0x200336A lies inside this function's range but starts the other path, so a
                // return there continues at L2 instead of raising an error.
                if ((_bLr & ~1u) == 0x200336Au) goto L2;
                if ((_bLr & ~1u) >= 0x2003342u && (_bLr & ~1u) <= 0x200337Bu)
                    throw Recomp.JumpError(nameof(FUN_02003340), 0x2003368u, _bLr);
                var _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _bLr);
                Recomp.TailJump(ctx, _retLr, _entryLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_bLr & 1) >> 0) << 5), 0xFF);
            return;
            // Reached when the word at offset 20 was zero, or from the return checks. R0 gets the
            // caller's R1 for FUN_0200337C.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003360, 3, true);
            {
                uint k = ctx.R4, n = 0u, r = k + n;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < k; ctx.V = (int)((k ^ r) & (n ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200337C, true);
            ctx.R14 = 0x2003371 | 1;
            Recomp.PushActiveCall(0x2003370);
            Funcs.FUN_0200337C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003370)) return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003360, 1, true);
            {
                // This copy of the epilogue serves the zero path. It pops and checks the same way
                // but names 0x2003370 in its error.
                uint _v = ctx.R13;
                uint _a2 = _v;
                ctx.R3 = Memory.Read32(_a2);
                ctx.R4 = Memory.Read32(_a2 + 4);
                ctx.R5 = Memory.Read32(_a2 + 8);
                _bLr = Memory.Read32(_a2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 4, false);
                ctx.R13 = _v + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_bLr, (_bLr & 1) != 0);
            if ((_bLr & ~1u) != _entryLr)
            {
                if ((_bLr & ~1u) == 0x200336Au) goto L2;
                if ((_bLr & ~1u) >= 0x2003342u && (_bLr & ~1u) <= 0x200337Bu)
                    throw Recomp.JumpError(nameof(FUN_02003340), 0x2003370u, _bLr);
                var _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _bLr);
                Recomp.TailJump(ctx, _retLr, _entryLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_bLr & 1) >> 0) << 5), 0xFF);
        }
    }
}
