/*
 * Runs one guest ARM routine. It takes an object pointer in R0, keeps it in R5 and stores a fixed
 * word into the object's first field. If the word at offset 64 is nonzero, it calls FUN_02026998
 * with -28 and then FUN_02026E04, writes 28 and 1 into the record that FUN_02026E04 returns, and
 * passes a nonzero first result with the offset-64 word to FUN_0206D2C0. Otherwise the halfword at
 * offset 38 chooses between two paths. One sends the words at offsets 16 and 12, divided by 4096,
 * to FUN_0205221C; the other makes a call through a chain of pointers. All paths join to call
 * FUN_02023C4C on the object plus 328, zero the word that offset 8 points at, and return the
 * object pointer in R0.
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
        public static void FUN_0206DC98(RecompContext ctx)
        {
            NoteEntry(0x206dc98);
            // The return address with bit 0 cleared. At exit it is compared with the address
            // popped from the stack to choose between a plain return and a jump elsewhere.
            uint _caller = ctx.R14 & 4294967294;
            // A pending resume re-enters the body at an interrupted call site or branch target.
            // Jumping straight to that label skips the prologue, so the stack frame from the
            // interrupted run stays in use.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x206dcae)) goto L_0206dcae;
                if (TakePendingResume(0x206dcb4)) goto L_0206dcb4;
                if (TakePendingResume(0x206dcc8)) goto L_0206dcc8;
                if (TakePendingResume(0x206dcca)) goto L_0206dcca;
                if (TakePendingResume(0x206dce4)) goto L_0206dce4;
                if (TakePendingResume(0x206dce6)) goto L_0206dce6;
                if (TakePendingResume(0x206dcf4)) goto L_0206dcf4;
                if (TakePendingResume(0x206dcf6)) goto L_0206dcf6;
                if (TakePendingResume(0x206dd08)) goto L_0206dd08;
                if (TakePendingResume(0x206dd0a)) goto L_0206dd0a;
                if (TakePendingResume(0x206dd18)) goto L_0206dd18;
                if (TakePendingResume(0x206dd22)) goto L_0206dd22;
            }
            // The entry cost is charged before the event check, so pending scheduler events run
            // first whenever Cycles has reached NextEvent.
            Scheduler.Cycles += FetchCycles(0x206dc80, 4, true) + FetchCycles(0x206dca0, 3, true);
            NoteBlock(ctx, 0x206dc98);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x206dc98);
            {
            // Pushes R1–R5 and LR as a 24-byte frame, with the lowest register at the lowest
            // address. The R1 and R2 slots at the new SP are reused later for two outgoing stack
            // arguments.
            uint _sp = ctx.R13;
            uint _ea = _sp - 24u;
            Write32(_ea, ctx.R1);
            Write32(_ea + 4, ctx.R2);
            Write32(_ea + 8, ctx.R3);
            Write32(_ea + 12, ctx.R4);
            Write32(_ea + 16, ctx.R5);
            Write32(_ea + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(_ea, 6, true);
            ctx.R13 = _sp - 24u;
            }
            // R5 holds the object pointer for the rest of the routine, because under the ARM
            // calling convention the callees may overwrite R0–R3 but keep R4–R11.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x206dd2c);
            ctx.R0 = 34605948u;
            Write32(ctx.R5, ctx.R0);
            // A zero word at offset 64 skips the allocation calls and goes to the test on the
            // halfword at offset 38.
            ctx.R0 = Word(ctx.R5 + 64);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a - _b;
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x206dcca, true);
                goto L_0206dcca;
            }
            Scheduler.Cycles += FetchCycles(0x206dca0, 4, true);
            }
            // ~27 is 0xFFFFFFE4, so FUN_02026998 receives -28 in R0.
            ctx.R0 = 27u;
            {
            uint _t = ~(ctx.R0);
            ctx.N = (int)(_t) < 0;
            ctx.Z = _t == 0;
            ctx.R0 = _t;
            }
            Scheduler.Cycles += JumpCycles(0x2026998, true);
            // 34004143 is 0x206dcaf: the label below with bit 0 set, so a return through LR lands
            // in Thumb code there. PushActiveCall records the same site for resuming.
            ctx.R14 = 34004143u;
            PushActiveCall(0x206dcae);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            // While the scheduler is unwinding, execution continues here only if this site is the
            // resume target; otherwise the routine returns to pass the unwind upward.
            if (IsUnwinding && !TryResumeAt(0x206dcae)) return;
            L_0206dcae:
            Scheduler.Cycles += FetchCycles(0x206dca0, 3, true);
            {
            // Moves the result of FUN_02026998 into R4 so it survives the next call; the flags set
            // here are not read.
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
            ctx.R14 = 34004149u;
            PushActiveCall(0x206dcb4);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dcb4)) return;
            L_0206dcb4:
            Scheduler.Cycles += FetchCycles(0x206dca0, 6, true);
            ctx.R1 = 28u;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Write32(ctx.R0 + 4, ctx.R1);
            {
            // A zero result from FUN_02026998 skips FUN_0206D2C0 and goes straight to the common
            // tail at L_0206dd18.
            uint _v = ctx.R4;
            ctx.Z = _v == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x206dd18, true);
                goto L_0206dd18;
            }
            Scheduler.Cycles += FetchCycles(0x206dcc0, 4, true);
            }
            // FUN_0206D2C0 receives the first result in R0 and the offset-64 word in R1.
            ctx.R1 = Word(ctx.R5 + 64);
            {
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _a;
            ctx.V = (((_a ^ _r) & (_b ^ _r)) >> 31) != 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x206d2c0, true);
            ctx.R14 = 34004169u;
            PushActiveCall(0x206dcc8);
            Funcs.FUN_0206D2C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dcc8)) return;
            L_0206dcc8:
            Scheduler.Cycles += FetchCycles(0x206dcc0, 1, true);
            Scheduler.Cycles += JumpCycles(0x206dd18, true);
            goto L_0206dd18;
            L_0206dcca:
            Scheduler.Cycles += FetchCycles(0x206dcc0, 4, true);
            // The halfword at offset 38 is sign-extended. Zero selects the pointer-chain call at
            // L_0206dd0a; any other value is cleared to zero and the shift path runs.
            ctx.R0 = 38u;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a - _b;
            ctx.Z = _r == 0;
            ctx.C = _a >= _b;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x206dd0a, true);
                goto L_0206dd0a;
            }
            Scheduler.Cycles += FetchCycles(0x206dcc0, 5, true);
            }
            ctx.R0 = 0u;
            Write16(ctx.R5 + 38, (ushort)ctx.R0);
            // The signed word at offset 16 becomes R2 = value / 4096, rounded toward zero. A
            // negative value is negated, shifted and negated back, because an arithmetic shift
            // alone rounds toward minus infinity. For -5000, 5000 >> 12 = 1 gives R2 = -1, where
            // -5000 >> 12 would give -2.
            ctx.R0 = Word(ctx.R5 + 16);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a - _b;
            ctx.N = (int)(_r) < 0;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            // N == V after comparing with zero means the value is zero or positive, so the direct
            // shift is used; for 5000 it gives 1.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x206dce4, true);
                goto L_0206dce4;
            }
            Scheduler.Cycles += FetchCycles(0x206dcc0, 2, true) + FetchCycles(0x206dce0, 2, true);
            }
            ctx.R0 = 0u - ctx.R0;
            ctx.R0 = (uint)((int)(ctx.R0) >> 12);
            ctx.R2 = 0u - ctx.R0;
            Scheduler.Cycles += JumpCycles(0x206dce6, true);
            goto L_0206dce6;
            L_0206dce4:
            Scheduler.Cycles += FetchCycles(0x206dce0, 1, true);
            ctx.R2 = (uint)((int)(ctx.R0) >> 12);
            L_0206dce6:
            Scheduler.Cycles += FetchCycles(0x206dce0, 3, true);
            // The word at offset 12 goes into R1 through the same truncating division by 4096.
            ctx.R0 = Word(ctx.R5 + 12);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _r = _a - _b;
            ctx.N = (int)(_r) < 0;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x206dcf4, true);
                goto L_0206dcf4;
            }
            Scheduler.Cycles += FetchCycles(0x206dce0, 4, true);
            }
            ctx.R0 = 0u - ctx.R0;
            ctx.R0 = (uint)((int)(ctx.R0) >> 12);
            {
            uint _a = 0u;
            uint _b = ctx.R0;
            uint _r = _a - _b;
            ctx.C = _a >= _b;
            ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
            ctx.R1 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x206dcf6, true);
            goto L_0206dcf6;
            L_0206dcf4:
            Scheduler.Cycles += FetchCycles(0x206dce0, 1, true);
            {
            uint _v = (uint)((int)(ctx.R0) >> 12);
            // C receives bit 11, the last bit shifted out by the 12-bit arithmetic shift.
            ctx.C = (ctx.R0 & 2048) != 0;
            ctx.R1 = _v;
            }
            L_0206dcf6:
            Scheduler.Cycles += FetchCycles(0x206dce0, 5, true) + FetchCycles(0x206dd00, 4, true);
            // Stores two stack arguments for FUN_0205221C: the offset-60 word at SP and zero at
            // SP+4. These are the slots where R1 and R2 were saved on entry, and the final pop
            // reloads R1 and R2 from them.
            ctx.R0 = Word(ctx.R5 + 60);
            Write32(ctx.R13, ctx.R0);
            {
            uint _t = 0u;
            ctx.N = (int)(_t) < 0;
            ctx.Z = _t == 0;
            ctx.R0 = _t;
            }
            Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x206dd30);
            // R0 is loaded through the literal address plus 44 and R3 from offset 56. Together
            // with R1 and R2 from the shifts, these are the register arguments for FUN_0205221C.
            ctx.R0 = 34741492u;
            ctx.R3 = Word(ctx.R5 + 56);
            ctx.R0 = Word(ctx.R0 + 44);
            Scheduler.Cycles += JumpCycles(0x205221c, true);
            ctx.R14 = 34004233u;
            PushActiveCall(0x206dd08);
            Funcs.FUN_0205221C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dd08)) return;
            L_0206dd08:
            Scheduler.Cycles += FetchCycles(0x206dd00, 1, true);
            Scheduler.Cycles += JumpCycles(0x206dd18, true);
            goto L_0206dd18;
            L_0206dd0a:
            Scheduler.Cycles += FetchCycles(0x206dd00, 7, true);
            // R1 becomes zero. R0 ends as the word found through the literal address plus 28, then
            // plus 20, and the callee address is the word at offset 8 of the word R0 points at.
            Scheduler.Cycles += ReadWordCycles(0x206dd30);
            ctx.R0 = 34741492u;
            {
            uint _t = 0u;
            ctx.N = (int)(_t) < 0;
            ctx.Z = _t == 0;
            ctx.R1 = _t;
            }
            ctx.R0 = Word(ctx.R0 + 28);
            ctx.R0 = Word(ctx.R0 + 20);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 8);
            {
            // The target is resolved at run time through LookupFunc. No active call is pushed, and
            // the unwind check names the join label L_0206dd18 as its resume point.
            uint _tgt = ctx.R2;
            ctx.R14 = 34004249u;
            Scheduler.Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            ctx.R14 = 34004249u;
            LookupFunc(_tgt)(ctx);
            }
            if (IsUnwinding && !TryResumeAt(0x206dd18))
                return;
            L_0206dd18:
            Scheduler.Cycles += FetchCycles(0x206dd00, 4, true) + FetchCycles(0x206dd20, 1, true);
            // 82 << 2 is 328, so FUN_02023C4C receives the object address plus 328.
            ctx.R0 = 82u;
            ctx.R0 = ctx.R0 << 2;
            {
            uint _addr = ctx.R5;
            uint _off = ctx.R0;
            uint _r = _addr + _off;
            ctx.N = (int)(_r) < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _addr;
            ctx.V = (((_addr ^ _r) & (_off ^ _r)) >> 31) != 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(0x2023c4c, true);
            ctx.R14 = 34004259u;
            PushActiveCall(0x206dd22);
            Funcs.FUN_02023C4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206dd22)) return;
            L_0206dd22:
            Scheduler.Cycles += 1 + FetchCycles(0x206dd20, 5, true);
            // Zeroes the word that offset 8 points at, then puts the object pointer in R0 as the
            // return value; the pop below leaves R0 untouched.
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
            // Pops the entry frame. The saved LR goes into _tgt2 rather than R14, and SP rises by
            // 24.
            uint _lksp = ctx.R13;
            uint _eabase = _lksp;
            ctx.R1 = Read32(_eabase);
            ctx.R2 = Read32(_eabase + 4);
            ctx.R3 = Read32(_eabase + 8);
            ctx.R4 = Read32(_eabase + 12);
            ctx.R5 = Read32(_eabase + 16);
            uint _tgt2 = Read32(_eabase + 20);
            Scheduler.Cycles -= SequentialSaving(_eabase, 6, false);
            ctx.R13 = _lksp + 24;
            Scheduler.Cycles += JumpCycles(_tgt2, (_tgt2 & 1) != 0);
            // A popped address equal to the entry LR is an ordinary return. An address matching a
            // label here continues at that label. An address outside 0x206dc9a–0x206dd33 goes to
            // IndirectJump and TailJump; the unsigned subtraction wraps below the start, so the
            // single 0x9a bound checks both ends. Any other address in that range throws.
            if ((_tgt2 & ~1u) != _caller)
            {
                switch (_tgt2 & ~1u)
                {
                    case 0x206dcca: goto L_0206dcca;
                    case 0x206dce4: goto L_0206dce4;
                    case 0x206dce6: goto L_0206dce6;
                    case 0x206dcf4: goto L_0206dcf4;
                    case 0x206dcf6: goto L_0206dcf6;
                    case 0x206dd0a: goto L_0206dd0a;
                    case 0x206dd18: goto L_0206dd18;
                }
                if ((_tgt2 & ~1u) - 0x206dc9a >= 0x9a)
                {
                    uint _nl = ctx.R14;
                    IndirectJump(ctx, _tgt2);
                    TailJump(ctx, _nl, _caller);
                }
                else
                {
                    throw JumpError("FUN_0206DC98", 0x206dd2a, _tgt2);
                }
            }
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address, so execution
            // continues in the state that address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tgt2 & 1) << 5), 0xFF);
        }
    }
}
