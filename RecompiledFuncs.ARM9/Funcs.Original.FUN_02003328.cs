/*
 * Runs two calls in a row as a Thumb routine. It saves R3 and LR in an 8-byte frame and calls
 * FUN_02004984. It then passes FUN_02003340 two values: R0, the word at offset 32 of the structure
 * at 0x2113A84, and R1 = 0. Finally it pops the frame and returns to the popped address, or
 * resumes after either call when a pending resume names that return point.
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
        public static void FUN_02003328(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2003328);
            // _entryLr is the caller's return address with bit 0 cleared. The epilogue compares
            // the popped address with it to tell a plain return from a redirected one.
            uint _entryLr = ctx.R14 & ~1u, _bLr;
            // While an unwind is being replayed, control jumps straight to the point after the
            // named call. This skips the prologue, so the frame is not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x200332E)) goto L0;
                if (Recomp.TakePendingResume(0x2003338)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003320, 3, true);
            Recomp.NoteBlock(ctx, 0x2003328);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2003328);
            uint _sp = ctx.R13, _a;
            // Pushes R3 at the lower address and LR above it, then lowers SP by 8 to match.
            _a = _sp - 8;
            Memory.Write32(_a, ctx.R3);
            Memory.Write32(_a + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true);
            ctx.R13 = _sp - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            ctx.R14 = 0x200332E | 1;
            Recomp.PushActiveCall(0x200332E);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, it returns at
            // once and leaves its frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200332E)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2003320, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200333C);
            ctx.R0 = 0x2113A84;
            {
                // Sets R1 to 0 and updates N and Z from it, as a flag-setting move does, so Z ends
                // up set.
                uint _v = 0u;
                ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2003340, true);
            ctx.R14 = 0x2003338 | 1;
            Recomp.PushActiveCall(0x2003338);
            Funcs.FUN_02003340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2003338)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2003320, 1, true);
            {
                uint _v = ctx.R13;
                uint _a2 = _v;
                ctx.R3 = Memory.Read32(_a2);
                // The saved LR goes into _bLr rather than a register, because it becomes the
                // return target.
                _bLr = Memory.Read32(_a2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 2, false);
                ctx.R13 = _v + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_bLr, (_bLr & 1) != 0);
            if ((_bLr & ~1u) != _entryLr)
            {
                // A popped address inside this function's own code cannot be followed here, so it
                // raises a jump error naming the call site.
                if ((_bLr & ~1u) >= 0x200332Au && (_bLr & ~1u) <= 0x200333Fu)
                    throw Recomp.JumpError(nameof(FUN_02003328), 0x2003338u, _bLr);
                var _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _bLr);
                Recomp.TailJump(ctx, _retLr, _entryLr);
            }
            // CPSR bit 5 is the Thumb bit; it is copied from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_bLr & 1) >> 0) << 5), 0xFF);
        }
    }
}
