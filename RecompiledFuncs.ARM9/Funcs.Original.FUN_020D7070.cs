/*
 * Runs a guest routine that, when the word at 0x0227B474 + 0x2C is nonzero, scans a 32-entry table
 * of words starting at offset 0x2C of the object passed in R0, and returns 1 or 0 in R0. If every
 * entry is zero, it first calls FUN_020D70E4 with R0 = 0x0227AE74 and R1 = the caller's R1, and
 * returns 1 at once if that call yields nonzero. Otherwise it fills the first zero entry with the
 * result of FUN_02026998, passes that value to FUN_0200E468, and returns 1. If no entry is zero,
 * it returns 0. Guest R3–R7 and LR live in a 24-byte stack frame that is restored in each of the
 * three return blocks, and every block charges its cycles to the scheduler.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original: FUN_020D7070
        /// </summary>
        public static void FUN_020D7070(RecompContext ctx)
        {

            // _returnAddress is the entry LR with the Thumb bit cleared. Each return block
            // compares the popped target against it to tell a plain return from a jump elsewhere.
            Recomp.NoteEntry(0x020D7070u);
            var _link = ctx.R14;
            var _returnAddress = _link & ~1u;
            // When a resume is pending, the first address that TakePendingResume accepts picks the
            // block to re-enter. That skips the prologue and every step before that block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7084u)) goto loc_020D7084;
                if (Recomp.TakePendingResume(0x020D7090u)) goto loc_020D7090;
                if (Recomp.TakePendingResume(0x020D7094u)) goto loc_020D7094;
                if (Recomp.TakePendingResume(0x020D70A2u)) goto loc_020D70A2;
                if (Recomp.TakePendingResume(0x020D70AAu)) goto loc_020D70AA;
                if (Recomp.TakePendingResume(0x020D70AEu)) goto loc_020D70AE;
                if (Recomp.TakePendingResume(0x020D70C2u)) goto loc_020D70C2;
                if (Recomp.TakePendingResume(0x020D70CCu)) goto loc_020D70CC;
                if (Recomp.TakePendingResume(0x020D70D0u)) goto loc_020D70D0;
                if (Recomp.TakePendingResume(0x020D70D2u)) goto loc_020D70D2;
                if (Recomp.TakePendingResume(0x020D70D8u)) goto loc_020D70D8;
            }


            // Each block charges its fetch cycles first. Once the running count reaches the next
            // scheduled event, pending events run before any guest state in the block changes.
            loc_020D7070:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7060u, 8, true));
            Recomp.NoteBlock(ctx, 0x020D7070u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D7070u);
            }

            // Pushes six words below SP, so after SP drops by 24 the frame holds R3 at [SP] up to
            // LR at [SP+20]. The pop blocks read these same offsets back. The cycle count is then
            // reduced by what SequentialSaving gives for a six-word store.
            var _base = ctx.R13;
            var _addr = _base - 24u;
            Memory.Write32(_addr, ctx.R3);
            Memory.Write32(_addr + 4, ctx.R4);
            Memory.Write32(_addr + 8, ctx.R5);
            Memory.Write32(_addr + 12, ctx.R6);
            Memory.Write32(_addr + 16, ctx.R7);
            Memory.Write32(_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, count: 6, true);

            ctx.R13 = _base - 24u;
            // R7 keeps the caller's R1 and R5 keeps the caller's R0, the object whose table is
            // scanned. R0–R2 are reused as scratch and argument registers for the calls below.
            ctx.R7 = ctx.R1;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D70DCu);
            // The gate word is read from 0x0227B474 + 0x2C. R0 is set to 0 before the test, so the
            // zero case can jump straight to the exit that returns 0.
            ctx.R1 = 0x0227B474u;
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1 + 0x2Cu);
            ctx.R0 = 0u;
            // Compares the gate word with zero. Only Z decides the branch, but N, C and V are
            // written too. Because the subtrahend is 0, C always ends up set and V always clear.
            var _cmp = ctx.R1;
            var _val = 0u;
            var _diff = _cmp - _val;
            ctx.N = (int)(_diff) < 0;
            ctx.Z = _diff == 0u;
            ctx.C = _cmp >= _val;
            ctx.V = (int)((_cmp ^ _val) & (_cmp ^ _diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70D8u, true));
                goto loc_020D70D8;
            }
            // R2 becomes the scan index, starting at 0 (copied from R0). Control enters the loop
            // at its bound test, so the test runs before the first entry is read.
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 2, true));
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D7090u, true));
            goto loc_020D7090;

            loc_020D7084:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 5, true));
            Recomp.NoteBlock(ctx, 0x020D7084u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D7084u);
            }
            // Reads entry R2 at R5 + 0x2C + 4*R2; for R2 = 3 that is R5 + 0x38. A nonzero entry
            // ends the scan with R2 still pointing at it. A zero entry advances R2.
            ctx.R1 = ctx.R2 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 0x2Cu);
            var _case = ctx.R1;
            ctx.Z = _case == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D7094u, true));
                goto loc_020D7094;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 1, true));
            ctx.R2 = ctx.R2 + 0x1u;

            loc_020D7090:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 2, true));
            // Signed less-than test of R2 against 32, taken when N differs from V. R2 = 5 gives 5
            // − 32 = −27, N set and V clear, so the loop goes on. R2 = 32 gives 0 and ends it.
            // Indices 0–31 cover offsets 0x2C through 0xA8.
            var _cmp0 = ctx.R2;
            var _subtrahend = 0x20u;
            var _subtract = _cmp0 - _subtrahend;
            ctx.N = (int)(_subtract) < 0;
            ctx.V = (int)((_cmp0 ^ _subtrahend) & (_cmp0 ^ _subtract)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D7084u, true));
                goto loc_020D7084;
            }

            loc_020D7094:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 2, true));
            // R2 equals 32 only when all 32 entries were zero. Any smaller index means a nonzero
            // entry was found. That jump reaches 0x020D70A2 with R0 still 0, which routes it to
            // the second scan.
            var _cmp1 = ctx.R2 - 0x20u;
            ctx.Z = _cmp1 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70A2u, true));
                goto loc_020D70A2;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D7080u, 4, true) + CPUTiming.FetchCycles(0x020D70A0u, 1, true));
            // Sets up the call to FUN_020D70E4: R2 = halfword at R5 + 0x2A, R0 = 0x0227AE74, and
            // R1 = the caller's R1 from R7. The add of zero copies R7 and sets flags; C and V come
            // out clear.
            ctx.R2 = Loads.Halfword(ctx.R5 + 0x2Au);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x020D70E0u));
            ctx.R0 = 0x0227AE74u;
            var _lhs = ctx.R7;
            var _rhs = 0u;
            var _sum = _lhs + _rhs;
            ctx.N = (int)(_sum) < 0;
            ctx.Z = _sum == 0u;
            ctx.C = _sum < _lhs;
            ctx.V = (int)((_lhs ^ _sum) & (_rhs ^ _sum)) < 0;
            ctx.R1 = _sum;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70E4u, true));
            // LR is 0x020D70A2 with bit 0 set, marking a Thumb return point. If the runtime is
            // still unwinding after the call and cannot resume here, this function returns at once
            // and skips its epilogue.
            ctx.R14 = 0x020D70A3u;
            Recomp.PushActiveCall(0x020D70A2u);
            Funcs.FUN_020D70E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D70A2u))
                return;

            loc_020D70A2:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70A0u, 2, true));
            // A nonzero R0 from FUN_020D70E4 returns 1 straight away. A zero R0, including the 0
            // carried in from the first scan, goes to the second scan.
            var _value = ctx.R0;
            var _zero = 0u;
            var _result = _value - _zero;
            ctx.Z = _result == 0u;
            ctx.C = _value >= _zero;
            ctx.V = (int)((_value ^ _zero) & (_value ^ _result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70AAu, true));
                goto loc_020D70AA;
            }
            Scheduler.Cycles += (long)(1) + (long)(CPUTiming.FetchCycles(0x020D70A0u, 2, true));
            var _result0 = 1u;
            ctx.N = (int)_result0 < 0;
            ctx.Z = _result0 == 0u;
            ctx.R0 = _result0;
            // Epilogue: restores R3–R7 from the frame, takes the saved LR as the branch target and
            // raises SP by 24.
            var _sp = ctx.R13;
            var _addr0 = _sp;
            ctx.R3 = Memory.Read32(_addr0);
            ctx.R4 = Memory.Read32(_addr0 + 4);
            ctx.R5 = Memory.Read32(_addr0 + 8);
            ctx.R6 = Memory.Read32(_addr0 + 12);
            ctx.R7 = Memory.Read32(_addr0 + 16);
            var _load = Memory.Read32(_addr0 + 20);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr0, count: 6, false);
            ctx.R13 = _sp + 24u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_load, (_load & 1u) != 0u));
            // jump out of function
            if ((_load & ~1u) != _returnAddress)
            {
                // A popped target that differs from the entry LR is first matched against this
                // function's own blocks. The blocks are split into three address ranges, so only
                // one small switch is searched.
                var _target = _load & ~1u;
                if (_target <= 0x020D70A2u) {
                    switch (_target) {
                    case 0x020D7084u: goto loc_020D7084;
                    case 0x020D7090u: goto loc_020D7090;
                    case 0x020D7094u: goto loc_020D7094;
                    case 0x020D70A2u: goto loc_020D70A2;
                    }
                } else if (_target <= 0x020D70AEu) {
                    switch (_target) {
                    case 0x020D70AAu: goto loc_020D70AA;
                    case 0x020D70AEu: goto loc_020D70AE;
                    }
                } else {
                    switch (_target) {
                    case 0x020D70D0u: goto loc_020D70D0;
                    case 0x020D70D2u: goto loc_020D70D2;
                    case 0x020D70D8u: goto loc_020D70D8;
                    }
                }

                // Unmatched targets inside this function's span, 0x020D7072 up to but not
                // including 0x020D70E4, throw. A target below 0x020D7072 wraps to a huge unsigned
                // value and fails the < 0x72 test. For example, 0x020D70B0 − 0x020D7072 = 0x3E
                // throws.
                if ((_load & ~1u) - 0x020D7072u < 0x72u) {
                    throw Recomp.JumpError("FUN_020D7070", 0x020D70A8u, _load);
                }
                // R14 is captured before IndirectJump runs. It is then passed to TailJump together
                // with the entry return address.
                var _savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, _load);
                Recomp.TailJump(ctx, _savedReturn, _returnAddress);
            }
            // CPSR bit 5 is the Thumb bit and is copied from bit 0 of the return address: a
            // return address ending in 1 sets it, one ending in 0 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_load & 1u /* thumb */) << 5), 0xFF);
            return;

            loc_020D70AA:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70A0u, 2, true));
            // Second scan: R1 is the index from 0, and control enters at the bound test at
            // 0x020D70D2.
            ctx.R1 = 0u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70D2u, true));
            goto loc_020D70D2;

            loc_020D70AE:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70A0u, 5, true));
            Recomp.NoteBlock(ctx, 0x020D70AEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020D70AEu);
            }
            // R6 keeps the byte offset 4*R1, so the result can be stored back into the same entry
            // after the call. A nonzero entry skips to the increment; a zero entry gets filled.
            ctx.R6 = ctx.R1 << 2;
            ctx.R0 = ctx.R5 + ctx.R6;
            ctx.R0 = Loads.Word(ctx.R0 + 0x2Cu);
            var _case0 = ctx.R0;
            ctx.Z = _case0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70D0u, true));
                goto loc_020D70D0;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70A0u, 4, true) + CPUTiming.FetchCycles(0x020D70C0u, 1, true));
            // Sets up the call to FUN_02026998: R0 = halfword at R5 + 0x2A and R1 = the free
            // index. R4 = R5 + 0x2C is the table base, so that R4 + R6 addresses the chosen entry
            // after the call.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x2Au);
            ctx.R4 = ctx.R5;
            var _lhs0 = ctx.R4;
            var _rhs0 = 0x2Cu;
            var _sum0 = (unchecked(_lhs0 + _rhs0));
            ctx.N = (int)(_sum0) < 0;
            ctx.Z = _sum0 == 0u;
            ctx.C = _sum0 < _lhs0;
            ctx.V = (int)((_lhs0 ^ _sum0) & (_rhs0 ^ _sum0)) < 0;
            ctx.R4 = _sum0;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02026998u, true));
            ctx.R14 = 0x020D70C3u;
            Recomp.PushActiveCall(0x020D70C2u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D70C2u))
                return;

            loc_020D70C2:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70C0u, 5, true));
            // Stores the returned R0 into the chosen entry. R0 still holds that value as the first
            // argument to FUN_0200E468, with R1 = the caller's R1 and R2 = the halfword at R5 +
            // 0x2A, re-read after the call.
            Memory.Write32(ctx.R4 + ctx.R6, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R5 + 0x2Au);
            var _lhs1 = ctx.R7;
            var _rhs1 = 0u;
            var _sum1 = (unchecked(_lhs1 + _rhs1));
            ctx.N = (int)(_sum1) < 0;
            ctx.Z = _sum1 == 0u;
            ctx.C = _sum1 < _lhs1;
            ctx.V = (int)((_lhs1 ^ _sum1) & (_rhs1 ^ _sum1)) < 0;
            ctx.R1 = _sum1;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0200E468u, true));
            ctx.R14 = 0x020D70CDu;
            Recomp.PushActiveCall(0x020D70CCu);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D70CCu))
                return;

            loc_020D70CC:
            Scheduler.Cycles += (long)(1 /* ALU */ + CPUTiming.FetchCycles(0x020D70C0u, 2, true));
            // After an entry is filled the function returns 1. The same pop and target dispatch
            // follow, with their own throw site.
            var _result1 = 1u;
            ctx.N = (int)_result1 < 0;
            ctx.Z = _result1 == 0u;
            ctx.R0 = _result1;
            var _sp0 = ctx.R13;
            var _addr1 = _sp0;
            ctx.R3 = Memory.Read32(_addr1);
            ctx.R4 = Memory.Read32(_addr1 + 4);
            ctx.R5 = Memory.Read32(_addr1 + 8);
            ctx.R6 = Memory.Read32(_addr1 + 12);
            ctx.R7 = Memory.Read32(_addr1 + 16);
            var _load0 = Memory.Read32(_addr1 + 20);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr1, count: 6, false);
            ctx.R13 = _sp0 + 24u;
            Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_load0, (_load0 & 1u) != 0u));
            // jump out of function
            if ((_load0 & ~1u) != _returnAddress)
            {
                var _target0 = _load0 & ~1u;
                if (_target0 <= 0x020D70A2u) {
                    switch (_target0) {
                    case 0x020D7084u: goto loc_020D7084;
                    case 0x020D7090u: goto loc_020D7090;
                    case 0x020D7094u: goto loc_020D7094;
                    case 0x020D70A2u: goto loc_020D70A2;
                    }
                } else if (_target0 <= 0x020D70AEu) {
                    switch (_target0) {
                    case 0x020D70AAu: goto loc_020D70AA;
                    case 0x020D70AEu: goto loc_020D70AE;
                    }
                } else {
                    switch (_target0) {
                    case 0x020D70D0u: goto loc_020D70D0;
                    case 0x020D70D2u: goto loc_020D70D2;
                    case 0x020D70D8u: goto loc_020D70D8;
                    }
                }

                if ((_load0 & ~1u) - 0x020D7072u < 0x72u) {
                    throw Recomp.JumpError("FUN_020D7070", 0x020D70CEu, _load0);
                }
                var _savedReturn0 = ctx.R14;
                Recomp.IndirectJump(ctx, _load0);
                Recomp.TailJump(ctx, _savedReturn0, _returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_load0 & 1u /* thumb */) << 5), 0xFF);
            return;

            loc_020D70D0:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70C0u, 1, true));
            ctx.R1 = ctx.R1 + 0x1u;

            loc_020D70D2:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70C0u, 2, true));
            // Same signed bound as the first loop: R1 = 31 gives −1 and one more pass, while R1 =
            // 32 ends the scan. Falling through means no entry was zero, so R0 = 0 is returned.
            var _cmp2 = ctx.R1;
            var _subtrahend0 = 0x20u;
            var _subtract0 = (unchecked(_cmp2 - _subtrahend0));
            ctx.N = (int)(_subtract0) < 0;
            ctx.C = _cmp2 >= _subtrahend0;
            ctx.V = (int)((_cmp2 ^ _subtrahend0) & (_cmp2 ^ _subtract0)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020D70AEu, true));
                goto loc_020D70AE;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D70C0u, 1, true));
            var _result2 = 0u;
            ctx.N = (int)_result2 < 0;
            ctx.Z = _result2 == 0u;
            ctx.R0 = _result2;

            loc_020D70D8:
            do
            {
                // The final epilogue is wrapped in do/while(false). It restores the same six frame
                // words and SP as the other return blocks.
                Scheduler.Cycles += (long)(1 /* ALU */ + CPUTiming.FetchCycles(0x020D70C0u, 1, true));
                var _sp1 = ctx.R13;
                var _addr2 = _sp1;
                ctx.R3 = Memory.Read32(_addr2);
                ctx.R4 = Memory.Read32(_addr2 + 4);
                ctx.R5 = Memory.Read32(_addr2 + 8);
                ctx.R6 = Memory.Read32(_addr2 + 12);
                ctx.R7 = Memory.Read32(_addr2 + 16);
                var _load1 = Memory.Read32(_addr2 + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr2, count: 6, false);
                ctx.R13 = _sp1 + 24u;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(_load1, (_load1 & 1u) != 0u));
                // jump out of function
                if ((_load1 & ~1u) != _returnAddress)
                {
                    var _target1 = _load1 & ~1u;
                    if (_target1 <= 0x020D70A2u) {
                        switch (_target1) {
                        case 0x020D7084u: goto loc_020D7084;
                        case 0x020D7090u: goto loc_020D7090;
                        case 0x020D7094u: goto loc_020D7094;
                        case 0x020D70A2u: goto loc_020D70A2;
                        }
                    } else if (_target1 <= 0x020D70AEu) {
                        switch (_target1) {
                        case 0x020D70AAu: goto loc_020D70AA;
                        case 0x020D70AEu: goto loc_020D70AE;
                        }
                    } else {
                        switch (_target1) {
                        case 0x020D70D0u: goto loc_020D70D0;
                        case 0x020D70D2u: goto loc_020D70D2;
                        }
                    }

                    // A target equal to this very block is matched separately. It re-enters the
                    // epilogue and pops another 24-byte frame.
                    if (_target1 == 0x020D70D8u)
                        goto loc_020D70D8;

                    if ((_load1 & ~1u) - 0x020D7072u < 0x72u) {
                        throw Recomp.JumpError("FUN_020D7070", 0x020D70D8u, _load1);
                    }
                    var _savedReturn1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _load1);
                    Recomp.TailJump(ctx, _savedReturn1, _returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_load1 & 1u /* thumb */) << 5), 0xFF);
            } while (false);
            return;
        }
    }
}
