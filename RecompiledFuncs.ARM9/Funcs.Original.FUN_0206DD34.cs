/*
 * Runs one guest ARM routine. It takes an object pointer in R0, keeps it in R5 and stores a fixed
 * word into the object's first field. When the word at offset 36 is nonzero, it calls FUN_02026998
 * with -28 and then FUN_02026E04, and writes 28 and 1 into the record the second call returns. If
 * the first call returned nonzero, that result and the offset-36 word go to FUN_0206C8DC. Both
 * ways meet at L_0206dd64, which zeroes the word that offset 8 points at, calls FUN_0205799C on
 * the object and returns the object pointer in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206DD34(RecompContext ctx)
        {
            NoteEntry(0x206dd34);
            // The entry LR without bit 0, checked against the popped return address at exit.
            uint _caller = ctx.R14 & 4294967294;
            // Each label listed follows a call, so a pending resume re-enters just after the
            // interrupted call and reuses the existing frame.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x206dd4a)) goto L_0206dd4a;
                if (TakePendingResume(0x206dd50)) goto L_0206dd50;
                if (TakePendingResume(0x206dd64)) goto L_0206dd64;
                if (TakePendingResume(0x206dd70)) goto L_0206dd70;
            }
            Scheduler.Cycles += FetchCycles(0x206dd20, 6, true) + FetchCycles(0x206dd40, 1, true);
            NoteBlock(ctx, 0x206dd34);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x206dd34);
            {
            // Saves R3, R4, R5 and LR as a 16-byte frame; at exit R3 is reloaded from its slot
            // along with R4 and R5.
            uint _sp = ctx.R13;
            uint _ea = _sp - 16u;
            Write32(_ea, ctx.R3);
            Write32(_ea + 4, ctx.R4);
            Write32(_ea + 8, ctx.R5);
            Write32(_ea + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(_ea, 4, true);
            ctx.R13 = _sp - 16u;
            }
            // R5 keeps the object pointer across the calls below, which may overwrite R0–R3.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x206dd74);
            ctx.R0 = 34605992u;
            Write32(ctx.R5, ctx.R0);
            // A zero at offset 36 skips both calls and the record setup, going straight to
            // L_0206dd64.
            ctx.R0 = Word(ctx.R5 + 36);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a - _b;
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x206dd64, true);
                goto L_0206dd64;
            }
            Scheduler.Cycles += FetchCycles(0x206dd40, 4, true);
            }
            // FUN_02026998 receives ~27 = 0xFFFFFFE4, which is -28.
            ctx.R0 = 27u;
            {
            uint _t = ~(ctx.R0);
            ctx.N = (int)(_t) < 0;
            ctx.Z = _t == 0;
            ctx.R0 = _t;
            }
            Scheduler.Cycles += JumpCycles(0x2026998, true);
            // 34004299 is 0x206dd4b, the label address with bit 0 set for a Thumb return.
            ctx.R14 = 34004299u;
            PushActiveCall(0x206dd4a);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            // During unwinding, execution continues only if this label is the resume target;
            // otherwise the routine returns so the unwind reaches its caller.
            if (IsUnwinding && !TryResumeAt(0x206dd4a)) return;
            L_0206dd4a:
            Scheduler.Cycles += FetchCycles(0x206dd40, 3, true);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _a;
            ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
            ctx.R4 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x2026e04, true);
            ctx.R14 = 34004305u;
            PushActiveCall(0x206dd50);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dd50)) return;
            L_0206dd50:
            Scheduler.Cycles += FetchCycles(0x206dd40, 6, true);
            ctx.R1 = 28u;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Write32(ctx.R0 + 4, ctx.R1);
            {
            // A zero result from FUN_02026998 skips FUN_0206C8DC.
            uint _v = ctx.R4;
            ctx.Z = _v == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x206dd64, true);
                goto L_0206dd64;
            }
            Scheduler.Cycles += FetchCycles(0x206dd40, 2, true) + FetchCycles(0x206dd60, 2, true);
            }
            // FUN_0206C8DC receives the first result in R0 and the offset-36 word in R1.
            ctx.R1 = Word(ctx.R5 + 36);
            {
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _r = _a + _b;
            ctx.N = (int)(_r) < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _a;
            ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x206c8dc, true);
            ctx.R14 = 34004325u;
            PushActiveCall(0x206dd64);
            Funcs.FUN_0206C8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dd64)) return;
            L_0206dd64:
            Scheduler.Cycles += FetchCycles(0x206dd60, 6, true);
            // Zeroes the word that offset 8 points at before FUN_0205799C is called with the
            // object pointer.
            ctx.R0 = Word(ctx.R5 + 8);
            ctx.R1 = 0u;
            Write32(ctx.R0, ctx.R1);
            {
            uint _c = ctx.R5;
            uint _d = 0u;
            uint _r = _c + _d;
            ctx.N = (int)(_r) < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _c;
            ctx.V = (((_c ^ _r) & (_d ^ _r)) >> 31) != 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x205799c, true);
            ctx.R14 = 34004337u;
            PushActiveCall(0x206dd70);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dd70)) return;
            L_0206dd70:
            Scheduler.Cycles += 1 + FetchCycles(0x206dd60, 2, true);
            {
            // R0 is set to the object pointer again after FUN_0205799C, so the routine returns it.
            uint _c = ctx.R5;
            uint _d = 0u;
            uint _r = _c + _d;
            ctx.N = (int)(_r) < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _c;
            ctx.V = (((_c ^ _r) & (_d ^ _r)) >> 31) != 0;
            ctx.R0 = _r;
            }
            // Restores R3–R5 from the frame, takes the saved LR as the return target and lifts SP
            // by 16.
            uint _lksp = ctx.R13;
            uint _eabase = _lksp;
            ctx.R3 = Read32(_eabase);
            ctx.R4 = Read32(_eabase + 4);
            ctx.R5 = Read32(_eabase + 8);
            uint _tgt = Read32(_eabase + 12);
            Scheduler.Cycles -= SequentialSaving(_eabase, 4, false);
            ctx.R13 = _lksp + 16;
            Scheduler.Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            // A target equal to the entry LR is a plain return, and 0x206dd64 re-enters the tail.
            // Anything outside 0x206dd36–0x206dd77 goes through IndirectJump and TailJump. Any
            // other address inside that span throws.
            if ((_tgt & ~1u) != _caller)
            {
                if ((_tgt & ~1u) == 0x206dd64)
                    goto L_0206dd64;
                if ((_tgt & ~1u) - 0x206dd36 >= 0x42)
                {
                    uint _nl = ctx.R14;
                    IndirectJump(ctx, _tgt);
                    TailJump(ctx, _nl, _caller);
                }
                else
                {
                    throw JumpError("FUN_0206DD34", 0x206dd72, _tgt);
                }
            }
            // Sets the Thumb bit from bit 0 of the return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tgt & 1) << 5), 0xFF);
        }
    }
}
