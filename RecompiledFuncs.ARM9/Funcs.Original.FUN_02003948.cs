/*
 * Runs a guest ARM9 routine that takes a value in R0 and waits until FUN_020039CC, called with
 * that value, returns nonzero. It first calls FUN_02004984, keeps the result in R7 and passes it
 * to FUN_02004998 before popping R3-R7 and the return address. Each time FUN_020039CC returns 0,
 * the value is written 0x84 bytes past the address read from 0x02113AA0+4, FUN_02003460 is called
 * with it, and that slot is set back to 0 before the next test.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003948(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02003948u);
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // On resume after an unwind, this jumps to the label that follows whichever guest call
            // was active, skipping the prologue and the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02003950u)) goto L_02003950;
                if (Recomp.TakePendingResume(0x02003958u)) goto L_02003958;
                if (Recomp.TakePendingResume(0x0200395eu)) goto L_0200395e;
                if (Recomp.TakePendingResume(0x0200396eu)) goto L_0200396e;
                if (Recomp.TakePendingResume(0x02003976u)) goto L_02003976;
                if (Recomp.TakePendingResume(0x0200397cu)) goto L_0200397c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003940u, 4, true);
            Recomp.NoteBlock(ctx, 0x02003948u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003948u);
            // Pushes R3-R7 and R14 as six words below SP, and SP drops by 24; the pop at the exit
            // reads them back in the same order.
            uint _r13 = ctx.R13;
            uint _a = (uint)(_r13 - 24u);
            Memory.Write32(_a, ctx.R3);
            Memory.Write32(_a + 4u, ctx.R4);
            Memory.Write32(_a + 8u, ctx.R5);
            Memory.Write32(_a + 12u, ctx.R6);
            Memory.Write32(_a + 16u, ctx.R7);
            Memory.Write32(_a + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 6, true);
            ctx.R13 = _r13 - 24u;
            // R5 keeps the incoming R0 across every call in the loop, and the add of 0 only sets N
            // and Z from it.
            uint _lhs = ctx.R0;
            uint _rhs = 0x00000000u;
            uint _add = (uint)(_lhs + _rhs);
            ctx.N = (int)_add < 0;
            ctx.Z = _add == 0u;
            ctx.C = _add < _lhs;
            ctx.V = (int)((_lhs ^ _add) & (_rhs ^ _add)) < 0;
            ctx.R5 = _add;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            ctx.R14 = 0x02003951u;
            Recomp.PushActiveCall(0x02003950u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003950u)) return;
L_02003950:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003940u, 4, true);
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003980u);
            // The word at 0x02113AA0+4 is read once, before the loop, so a change to it during the
            // loop is not seen. R6 = 0 is the value later used to clear the slot.
            ctx.R0 = 0x02113AA0u;
            ctx.R6 = 0x00000000u;
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
L_02003958:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003940u, 3, true);
            Recomp.NoteBlock(ctx, 0x02003958u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003958u);
            // Loop top: FUN_020039CC is called with the saved value in R0 each time round.
            uint _lhs2 = ctx.R5;
            uint _rhs2 = 0x00000000u;
            uint _add2 = (uint)(_lhs2 + _rhs2);
            ctx.N = (int)_add2 < 0;
            ctx.Z = _add2 == 0u;
            ctx.C = _add2 < _lhs2;
            ctx.V = (int)((_lhs2 ^ _add2) & (_rhs2 ^ _add2)) < 0;
            ctx.R0 = _add2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020039ccu, true);
            ctx.R14 = 0x0200395fu;
            Recomp.PushActiveCall(0x0200395eu);
            Funcs.FUN_020039CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200395eu)) return;
L_0200395e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003940u, 1, true) + CPUTiming.FetchCycles(0x02003960u, 1, true);
            // A nonzero result from FUN_020039CC ends the loop, and 0 goes on to the wait step.
            uint _and = ctx.R0;
            ctx.Z = _and == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003976u, true);
                goto L_02003976;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003960u, 6, true);
            // 0x84 is 132 bytes past R4. R5 stays there only while FUN_02003460 runs and is then
            // overwritten with R6, which is 0.
            ctx.R0 = ctx.R4;
            ctx.R0 += 0x00000084u;
            Memory.Write32(ctx.R0, ctx.R5);
            uint _lhs3 = ctx.R5;
            uint _rhs3 = 0x00000000u;
            uint _add3 = (uint)(_lhs3 + _rhs3);
            ctx.N = (int)_add3 < 0;
            ctx.Z = _add3 == 0u;
            ctx.C = _add3 < _lhs3;
            ctx.V = (int)((_lhs3 ^ _add3) & (_rhs3 ^ _add3)) < 0;
            ctx.R0 = _add3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460u, true);
            ctx.R14 = 0x0200396fu;
            Recomp.PushActiveCall(0x0200396eu);
            Funcs.FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200396eu)) return;
L_0200396e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003960u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 0x00000084u;
            Memory.Write32(ctx.R0, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003958u, true);
            goto L_02003958;
L_02003976:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003960u, 3, true);
            // Exit: the R7 saved from FUN_02004984 goes to FUN_02004998 before the pop.
            uint _lhs4 = ctx.R7;
            uint _rhs4 = 0x00000000u;
            uint _add4 = (uint)(_lhs4 + _rhs4);
            ctx.N = (int)_add4 < 0;
            ctx.Z = _add4 == 0u;
            ctx.C = _add4 < _lhs4;
            ctx.V = (int)((_lhs4 ^ _add4) & (_rhs4 ^ _add4)) < 0;
            ctx.R0 = _add4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200397du;
            Recomp.PushActiveCall(0x0200397cu);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200397cu)) return;
L_0200397c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003960u, 1, true);
            uint _r13_2 = ctx.R13;
            uint _a2 = _r13_2;
            ctx.R3 = Memory.Read32(_a2);
            ctx.R4 = Memory.Read32(_a2 + 4u);
            ctx.R5 = Memory.Read32(_a2 + 8u);
            ctx.R6 = Memory.Read32(_a2 + 12u);
            ctx.R7 = Memory.Read32(_a2 + 16u);
            uint _next_pc = Memory.Read32(_a2 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 6, false);
            ctx.R13 = _r13_2 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc, (_next_pc & 1u) != 0u);
            uint _tgt = _next_pc & 0xFFFFFFFEu;
            if (_tgt != lr) {
                switch (_tgt) {
                    case 0x02003958: goto L_02003958;
                    case 0x02003976: goto L_02003976;
                }
                // Addresses from 0x0200394a up to 0x02003983 (0x0200394a + 0x3A, exclusive) that
                // are not loop labels raise JumpError; the unsigned subtraction also puts lower
                // addresses outside the range.
                if (_tgt - 0x0200394au < 0x3Au) {
                    throw Recomp.JumpError("FUN_02003948", 0x0200397cu, _next_pc);
                }
                uint lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _next_pc);
                Recomp.TailJump(ctx, lr_, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_next_pc & 0x00000001u) << 5), 255);
        }
    }
}
