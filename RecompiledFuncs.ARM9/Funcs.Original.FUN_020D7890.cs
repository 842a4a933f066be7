/*
 * Saves R3 and LR, then calls FUN_0200B6C4 with R0 holding the Thumb-tagged entry of FUN_020D78AC,
 * and branches on its result. A result of 2 returns 1. Any other result calls FUN_020D71AC and
 * returns 0. Both exits pop the saved R3 and the return address, so R13 must be back where the
 * prologue left it. Each call site has a resume label so an unwinding callee can re-enter this
 * frame after the call.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D7890(RecompContext ctx)
        {
            NoteEntry(0x020D7890);
            uint _return_addr = ctx.R14 & ~1u;
            // Resume points are tried in order; each one skips the prologue push, so the pops at
            // the exits read whatever pair sits at R13.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020d7898)) goto L_020d7898;
                if (TakePendingResume(0x020d78a0)) goto L_020d78a0;
                if (TakePendingResume(0x020d78a4)) goto L_020d78a4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7880, 4, true);
            NoteBlock(ctx, 0x020d7890);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020d7890);

            var _sp = ctx.R13;
            // PUSH {R3, LR} puts R3 at SP-8 and LR at SP-4, matching the two-word pop at each
            // exit. SequentialSaving is subtracted from the cycle count for the consecutive
            // stores.
            Memory.Write32(_sp - 8, ctx.R3);
            Memory.Write32(_sp - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 8, 2, true);
            ctx.R13 = _sp - 8;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d78a8);

            // 0x020d78ad is 0x020d78ac with bit 0 set, the Thumb form of FUN_020D78AC's entry.
            ctx.R0 = 0x020d78ad;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B6C4, true);
            // LR gets the odd address after the call so the callee returns in Thumb state to
            // 0x020d7898.
            ctx.R14 = 0x020D7899;
            PushActiveCall(0x020d7898);
            Funcs.FUN_0200B6C4(ctx);
            PopActiveCall();
            // If a callee is unwinding and this frame is not the resume point, returning at once
            // keeps the unwind propagating; otherwise execution continues at the label.
            if (IsUnwinding && !TryResumeAt(0x020d7898)) return;
        L_020d7898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7880, 2, true);
            uint _v15 = ctx.R0;
            const uint _v16 = 2;
            uint _v17 = _v15 - _v16;
            ctx.N = (int)_v17 < 0; ctx.Z = _v17 == 0; ctx.C = _v15 >= _v16; ctx.V = ((_v15 ^ _v16) & (_v15 ^ _v17)) >> 31 != 0;
            // A result equal to 2 branches to the exit that returns 1; for example 2 - 2 = 0 sets
            // Z.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78a4, true);
                goto L_020d78a4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7880, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = 0x020D78A1;
            PushActiveCall(0x020d78a0);
            Funcs.FUN_020D71AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d78a0)) return;
        L_020d78a0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d78a0, 2, true);

            // Any result other than 2 ends here with R0 = 0, whatever FUN_020D71AC left in R0.
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; // MOV updates flags

            _sp = ctx.R13;
            ctx.R3 = Memory.Read32(_sp);
            // The popped LR becomes the jump target, and its bit 0 later sets the Thumb bit.
            uint _target = Memory.Read32(_sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
            ctx.R13 = _sp + 8;

            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) != _return_addr)
            {
                if ((_target & ~1u) == 0x020d78a4) goto L_020d78a4;
                // A target from 0x020d7892 through 0x020d78ab that is not a known label has no
                // place to resume and raises JumpError.
                if ((_target & ~1u) >= 0x020d7892 && (_target & ~1u) < 0x020d78ac) throw JumpError("FUN_020D7890", 0x020d78a2, _target);
                var _ret = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _ret, _return_addr);
            }
            // The Thumb bit comes from the popped target here, not from R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xff);
            return;
        L_020d78a4:
            do
            {
                // Success exit: returns 1 and pops the same R3/LR pair as the other exit.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d78a0, 2, true);
                uint v8 = 1;
                ctx.N = (int)v8 < 0; ctx.Z = v8 == 0; // MOV updates flags

                ctx.R0 = v8;

                _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                _target = Memory.Read32(_sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _sp + 8;

                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _return_addr)
                {
                    // A target equal to this exit's own address re-runs the pop loop.
                    if ((_target & ~1u) == 0x020d78a4) continue;
                    if ((_target & ~1u) >= 0x020d7892 && (_target & ~1u) < 0x020d78ac) throw JumpError("FUN_020D7890", 0x020d78a6, _target);
                    var _ret = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _ret, _return_addr);
                }
                break;
            } while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xff);
        }
    }
}
