/*
 * Works on the same structure at 0x0227b4c0 as FUN_020D7874, using the word at offset 28, the
 * halfword at offset 16 and the word at offset 52. A nonzero halfword at R0+2 of the incoming
 * pointer hands off to FUN_020D71AC and returns its R0 unchanged. Otherwise offset 28 is set to 1.
 * If the halfword at 16 is zero, the function returns 0. If not, it clears that halfword and calls
 * FUN_020D78F0 when offset 52 is nonzero or FUN_020D7958 when it is zero. A zero result from
 * either call stores 9 at offset 28 and returns 9; a nonzero result is returned as is.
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
        public static void FUN_020D78AC(RecompContext ctx)
        {
            NoteEntry(0x020D78AC);
            uint _return_addr = ctx.R14 & ~1u;
            // Six resume points, one after each of the three calls and three at branch targets.
            // Each skips the prologue, so the stack pair is expected to still be pushed.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020d78b8)) goto L_020d78b8;
                if (TakePendingResume(0x020d78ba)) goto L_020d78ba;
                if (TakePendingResume(0x020d78d4)) goto L_020d78d4;
                if (TakePendingResume(0x020d78de)) goto L_020d78de;
                if (TakePendingResume(0x020d78e2)) goto L_020d78e2;
                if (TakePendingResume(0x020d78ea)) goto L_020d78ea;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78a0, 4, true);
            NoteBlock(ctx, 0x020d78ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020d78ac);

            var _sp = ctx.R13;
            // PUSH {R4, LR}: R4 is freed to carry the structure base across calls, and every exit
            // pops both back.
            Memory.Write32(_sp - 8, ctx.R4);
            Memory.Write32(_sp - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 8, 2, true);
            ctx.R13 = _sp - 8;

            // The incoming R0 is a pointer; its halfword at +2 replaces it and chooses the path.
            ctx.R0 = Halfword(ctx.R0 + 2);
            {
                uint _v18 = ctx.R0;
                const uint _v19 = 0;
                uint _v20 = _v18 - _v19;
                // Compare with 0: Z is set only for 0, and C is always set because every unsigned
                // value is >= 0.
                ctx.N = _v20 >> 31 != 0; ctx.Z = _v20 == 0; ctx.C = _v18 >= _v19; ctx.V = ((_v18 ^ _v19) & (_v18 ^ _v20)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78ba, true);
                goto L_020d78ba;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78a0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            // Odd LR value returns the callee in Thumb state to 0x020d78b8.
            ctx.R14 = 0x020D78B9;
            PushActiveCall(0x020d78b8);
            Funcs.FUN_020D71AC(ctx);
            PopActiveCall();
            // Stop here while unwinding unless this frame is where the resume belongs.
            if (IsUnwinding && !TryResumeAt(0x020d78b8)) return;
        L_020d78b8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d78a0, 1, true);
            _sp = ctx.R13;
            ctx.R4 = Memory.Read32(_sp);
            uint _target = Memory.Read32(_sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
            ctx.R13 = _sp + 8;

            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // A mismatched return target may land on any of three in-function labels; other
            // addresses from 0x020d78ae through 0x020d78ef raise JumpError, and outside ones run
            // as an indirect jump then a tail return.
            if ((_target & ~1u) != _return_addr)
            {
                if ((_target & ~1u) == 0x020d78ba) goto L_020d78ba;
                if ((_target & ~1u) == 0x020d78de) goto L_020d78de;
                if ((_target & ~1u) == 0x020d78ea) goto L_020d78ea;
                if ((_target & ~1u) >= 0x020d78ae && (_target & ~1u) < 0x020d78f0) throw JumpError("FUN_020D78AC", 0x020d78b8, _target);
                var _ret = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _ret, _return_addr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xff);
            return;
        L_020d78ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78a0, 3, true) + CPUTiming.FetchCycles(0x020d78c0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d78ec);

            // Structure base, reached from a zero halfword at R0+2 or from a resume or jump to
            // 0x020d78ba.
            ctx.R4 = 0x0227b4c0;
            ctx.R0 = 1;
            // Offset 28 becomes 1 before anything else is checked, so even the return-0 path below
            // leaves it at 1.
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 16);
            {
                uint _v21 = ctx.R0;
                const uint _v22 = 0;
                uint _v23 = _v21 - _v22;
                ctx.N = _v23 >> 31 != 0; ctx.Z = _v23 == 0; ctx.C = _v21 >= _v22; ctx.V = ((_v21 ^ _v22) & (_v21 ^ _v23)) >> 31 != 0;
            }
            // A zero halfword at offset 16 returns at once, and R0 holds that 0 as the result.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78ea, true);
                goto L_020d78ea;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78c0, 5, true);
            ctx.R0 = 0;
            // Offset 16 is cleared before either call runs.
            Memory.Write16(ctx.R4 + 16, (ushort)ctx.R0);
            // Offset 52 picks the callee: nonzero calls FUN_020D78F0, zero calls FUN_020D7958.
            ctx.R0 = Word(ctx.R4 + 52);
            {
                uint _v24 = ctx.R0;
                const uint _v25 = 0;
                uint _v26 = _v24 - _v25;
                ctx.N = _v26 >> 31 != 0; ctx.Z = _v26 == 0; ctx.C = _v24 >= _v25; ctx.V = ((_v24 ^ _v25) & (_v24 ^ _v26)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78de, true);
                goto L_020d78de;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78c0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D78F0, true);
            ctx.R14 = 0x020D78D5;
            PushActiveCall(0x020d78d4);
            Funcs.FUN_020D78F0(ctx);
            PopActiveCall();
            // The result check that follows uses R0 from FUN_020D78F0.
            if (IsUnwinding && !TryResumeAt(0x020d78d4)) return;
        L_020d78d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78c0, 2, true);
            {
                uint _v27 = ctx.R0;
                const uint _v28 = 0;
                uint _v29 = _v27 - _v28;
                ctx.N = _v29 >> 31 != 0; ctx.Z = _v29 == 0; ctx.C = _v27 >= _v28; ctx.V = ((_v27 ^ _v28) & (_v27 ^ _v29)) >> 31 != 0;
            }
            // A nonzero result skips the store and is returned unchanged; only a zero result
            // records 9.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78ea, true);
                goto L_020d78ea;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d78c0, 3, true);
            // 9 is both stored and returned. For example, a zero result from FUN_020D78F0 leaves 9
            // at 0x0227b4dc (0x0227b4c0 + 28) and R0 = 9.
            ctx.R0 = 9;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; // MOV updates flags
            // Relies on R4 still holding the structure base after the call.
            Memory.Write32(ctx.R4 + 28, ctx.R0);

            _sp = ctx.R13;
            // Pops R4 back to the caller's value and takes the return target, just as the other
            // exits do.
            ctx.R4 = Memory.Read32(_sp);
            _target = Memory.Read32(_sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
            ctx.R13 = _sp + 8;

            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) != _return_addr)
            {
                if ((_target & ~1u) == 0x020d78ba) goto L_020d78ba;
                if ((_target & ~1u) == 0x020d78de) goto L_020d78de;
                if ((_target & ~1u) == 0x020d78ea) goto L_020d78ea;
                if ((_target & ~1u) >= 0x020d78ae && (_target & ~1u) < 0x020d78f0) throw JumpError("FUN_020D78AC", 0x020d78dc, _target);
                var _ret = ctx.R14;
                IndirectJump(ctx, _target);
                TailJump(ctx, _ret, _return_addr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xff);
            return;
        L_020d78de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78c0, 1, true) + CPUTiming.FetchCycles(0x020d78e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7958, true);
            ctx.R14 = 0x020D78E3;
            PushActiveCall(0x020d78e2);
            // Reached when offset 52 is zero, or by a resume or jump to 0x020d78de, which skips
            // the offset 28 and offset 16 updates.
            Funcs.FUN_020D7958(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d78e2)) return;
        L_020d78e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78e0, 2, true);
            {
                uint _v30 = ctx.R0;
                const uint _v31 = 0;
                uint _v32 = _v30 - _v31;
                ctx.N = _v32 >> 31 != 0; ctx.Z = _v32 == 0; ctx.C = _v30 >= _v31; ctx.V = ((_v30 ^ _v31) & (_v30 ^ _v32)) >> 31 != 0;
            }
            // Same rule as after FUN_020D78F0: a nonzero result goes to the shared exit unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d78ea, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d78e0, 2, true);
                // A zero result stores 9 at offset 28 and falls through to the shared exit with R0
                // = 9.
                ctx.R0 = 9;
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; // MOV updates flags
                Memory.Write32(ctx.R4 + 28, ctx.R0);
            }
        // Shared exit, reached from the zero-halfword branch, both nonzero-result branches and the
        // fall-through after storing 9. It pops R4 and the return address.
        L_020d78ea:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d78e0, 1, true);
                _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                _target = Memory.Read32(_sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _sp + 8;

                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _return_addr)
                {
                    if ((_target & ~1u) == 0x020d78ba) goto L_020d78ba;
                    if ((_target & ~1u) == 0x020d78de) goto L_020d78de;
                    // A target equal to this exit's address re-runs the pop loop, while the two
                    // other labels jump back into the body.
                    if ((_target & ~1u) == 0x020d78ea) continue;
                    if ((_target & ~1u) >= 0x020d78ae && (_target & ~1u) < 0x020d78f0) throw JumpError("FUN_020D78AC", 0x020d78ea, _target);
                    var _ret = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _ret, _return_addr);
                }
                break;
            } while (true);
            // Thumb state follows bit 0 of the popped target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xff);
        }
    }
}
