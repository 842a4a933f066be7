/*
 * Runs a guest ARM9 Thumb routine on the emulated registers in ctx. It takes a pointer in R0, a
 * word to store in R1 and a flag word in R2, and returns 1 in R0 after storing the word or 0 if it
 * gives up. It first calls FUN_02004984 and keeps the result in R7, and both exits pass that R7 to
 * FUN_02004998 before popping the saved registers. The word is stored once the word at R0+20 is
 * signed-greater than the word at R0+28. Otherwise, if bit 0 of R2 is set, it calls FUN_02003460
 * and tests again, and if that bit is clear it returns 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020038CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020038ccu);
            // lr is the caller's return address with the Thumb bit cleared; each exit compares the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind stopped inside one of this routine's guest calls, TakePendingResume
            // matches the return point of that call and execution jumps straight to the label
            // after it, skipping the prologue and the register push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020038d8u)) goto L_020038d8;
                if (Recomp.TakePendingResume(0x020038e6u)) goto L_020038e6;
                if (Recomp.TakePendingResume(0x020038f0u)) goto L_020038f0;
                if (Recomp.TakePendingResume(0x020038f4u)) goto L_020038f4;
                if (Recomp.TakePendingResume(0x020038fau)) goto L_020038fa;
                if (Recomp.TakePendingResume(0x02003902u)) goto L_02003902;
                if (Recomp.TakePendingResume(0x0200390cu)) goto L_0200390c;
                if (Recomp.TakePendingResume(0x02003922u)) goto L_02003922;
                if (Recomp.TakePendingResume(0x02003928u)) goto L_02003928;
            }
            // Each block adds its fetch cost to Scheduler.Cycles; once the total reaches
            // NextEvent, HandleEvents runs before the block's own work, so timed events are
            // handled between guest blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038c0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020038ccu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020038ccu);
            // Emulates a push of R3-R7 and R14: six words go below SP, lowest address first, and
            // SP drops by 24. Each exit pops them back in the same order and takes the saved R14
            // as the return address.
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
            // R4 and R6 hold the pointer and the word across the guest calls below, because those
            // calls return their results in R0.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            // Adding 0 copies R2 into R5 while setting flags. The sum equals the input, so C and V
            // always come out clear and only N and Z follow the value; the same pattern recurs
            // below for other flag-setting moves.
            uint _lhs0 = ctx.R2;
            uint _rhs0 = 0x00000000u;
            uint _add0 = (uint)(_lhs0 + _rhs0);
            ctx.N = (int)_add0 < 0;
            ctx.Z = _add0 == 0u;
            ctx.C = _add0 < _lhs0;
            ctx.V = (int)((_lhs0 ^ _add0) & (_rhs0 ^ _add0)) < 0;
            ctx.R5 = _add0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            // 0x020038d9 is the return point 0x020038d8 with bit 0 set, which marks a Thumb
            // return. PushActiveCall records the same point, so an unwind through the call can
            // resume at L_020038d8; if TryResumeAt refuses, this routine returns at once.
            ctx.R14 = 0x020038d9u;
            Recomp.PushActiveCall(0x020038d8u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038d8u)) return;
L_020038d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038c0u, 4, true) + CPUTiming.FetchCycles(0x020038e0u, 1, true);
            ctx.R7 = ctx.R0;
            // Compares the word at R4+20 with the word at R4+28, and the branch takes the signed
            // greater-than case (Z clear, N equal to V). For example, 8 and 3 give 5 and jump to
            // the store at L_02003902, while 3 and 3 set Z and fall through.
            ctx.R1 = Loads.Word(ctx.R4 + 20u);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            uint _lhs = ctx.R1;
            uint _rhs = ctx.R0;
            uint _sub = (uint)(_lhs - _rhs);
            ctx.N = (int)_sub < 0;
            ctx.Z = _sub == 0u;
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _sub)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003902u, true);
                goto L_02003902;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038e0u, 2, true);
            ctx.R0 = 0x00000001u;
            // Only bit 0 of the flag word is kept; it decides below whether to wait and retry or
            // give up.
            ctx.R5 &= 0x00000001u;
L_020038e6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038e0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020038e6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020038e6u);
            // This is the retry point, reached after the first failed test and again after each
            // wait whose recheck still fails.
            uint _and = ctx.R5;
            ctx.Z = _and == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020038f4u, true);
                goto L_020038f4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038e0u, 3, true);
            // Give-up path: R0 gets the R7 saved from FUN_02004984 for FUN_02004998, then the
            // routine returns 0.
            uint _lhs2 = ctx.R7;
            uint _rhs2 = 0x00000000u;
            uint _add = (uint)(_lhs2 + _rhs2);
            ctx.N = (int)_add < 0;
            ctx.Z = _add == 0u;
            ctx.C = _add < _lhs2;
            ctx.V = (int)((_lhs2 ^ _add) & (_rhs2 ^ _add)) < 0;
            ctx.R0 = _add;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020038f1u;
            Recomp.PushActiveCall(0x020038f0u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038f0u)) return;
L_020038f0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020038e0u, 2, true);
            // MOVS 0 makes R0 the return value 0 with Z set and N clear, and leaves C and V as
            // they were.
            uint _mov = 0x00000000u;
            ctx.N = (int)_mov < 0;
            ctx.Z = _mov == 0u;
            ctx.R0 = _mov;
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
            // A popped address that differs from the entry R14 is treated as a jump; the labels
            // inside this routine that can be jump targets are followed directly.
            if (_tgt != lr) {
                switch (_tgt) {
                    case 0x020038e6: goto L_020038e6;
                    case 0x020038f4: goto L_020038f4;
                    case 0x02003902: goto L_02003902;
                }
                // Any other address from 0x020038ce up to 0x0200392b (0x020038ce + 0x5E,
                // exclusive) raises JumpError. Addresses below 0x020038ce wrap in the unsigned
                // subtraction to large values, so they, like those above the range, go through
                // IndirectJump and TailJump.
                if (_tgt - 0x020038ceu < 0x5Eu) {
                    throw Recomp.JumpError("FUN_020038CC", 0x020038f2u, _next_pc);
                }
                uint lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _next_pc);
                Recomp.TailJump(ctx, lr_, lr);
            }
            // Bit 0 of the return address sets the T bit (CPSR bit 5), so the state after return
            // matches the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_next_pc & 0x00000001u) << 5), 255);
            return;
L_020038f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038e0u, 3, true);
            // Wait path: calls FUN_02003460 with the pointer from R4 in R0, then rereads both
            // words and repeats the test.
            uint _lhs3 = ctx.R4;
            uint _rhs3 = 0x00000000u;
            uint _add2 = (uint)(_lhs3 + _rhs3);
            ctx.N = (int)_add2 < 0;
            ctx.Z = _add2 == 0u;
            ctx.C = _add2 < _lhs3;
            ctx.V = (int)((_lhs3 ^ _add2) & (_rhs3 ^ _add2)) < 0;
            ctx.R0 = _add2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460u, true);
            ctx.R14 = 0x020038fbu;
            Recomp.PushActiveCall(0x020038fau);
            Funcs.FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038fau)) return;
L_020038fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038e0u, 3, true) + CPUTiming.FetchCycles(0x02003900u, 1, true);
            ctx.R1 = Loads.Word(ctx.R4 + 20u);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            uint _lhs4 = ctx.R1;
            uint _rhs4 = ctx.R0;
            uint _sub2 = (uint)(_lhs4 - _rhs4);
            ctx.N = (int)_sub2 < 0;
            ctx.Z = _sub2 == 0u;
            ctx.V = (int)((_lhs4 ^ _rhs4) & (_lhs4 ^ _sub2)) < 0;
            // This is the inverse of the first test. Signed less-or-equal (Z set, or N differs
            // from V) goes back to L_020038e6 to check bit 0 again, and greater-than falls into
            // the store path.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020038e6u, true);
                goto L_020038e6;
            }
L_02003902:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003900u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            ctx.R0 += ctx.R1;
            uint _lhs5 = ctx.R0;
            uint _rhs5 = 0x00000001u;
            uint _sub3 = (uint)(_lhs5 - _rhs5);
            ctx.N = (int)_sub3 < 0;
            ctx.Z = _sub3 == 0u;
            // C is set when no borrow occurs, that is when R0 is at least 1 before the
            // subtraction.
            ctx.C = _lhs5 >= _rhs5;
            ctx.V = (int)((_lhs5 ^ _rhs5) & (_lhs5 ^ _sub3)) < 0;
            ctx.R0 = _sub3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
            ctx.R14 = 0x0200390du;
            Recomp.PushActiveCall(0x0200390cu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200390cu)) return;
L_0200390c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003900u, 10, true) + CPUTiming.FetchCycles(0x02003920u, 1, true);
            // The R1 left by FUN_020185E8 is written to R4+24 and used as a word index. R6 is
            // stored at the address read from R4+16 plus R1*4, so index 4 lands 16 bytes in, and
            // then the word at R4+28 is incremented.
            ctx.R2 = Loads.Word(ctx.R4 + 16u);
            Memory.Write32(ctx.R4 + 24u, ctx.R1);
            ctx.R0 = ctx.R1 << 2;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            ctx.R0 += 0x00000001u;
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            // R4+8 is passed in R0 to FUN_02003494 after the store and the increment.
            ctx.R4 += 0x00000008u;
            uint _lhs6 = ctx.R4;
            uint _rhs6 = 0x00000000u;
            uint _add3 = (uint)(_lhs6 + _rhs6);
            ctx.N = (int)_add3 < 0;
            ctx.Z = _add3 == 0u;
            ctx.C = _add3 < _lhs6;
            ctx.V = (int)((_lhs6 ^ _add3) & (_rhs6 ^ _add3)) < 0;
            ctx.R0 = _add3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003494u, true);
            ctx.R14 = 0x02003923u;
            Recomp.PushActiveCall(0x02003922u);
            Funcs.FUN_02003494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003922u)) return;
L_02003922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003920u, 3, true);
            // Success path: R7 goes to FUN_02004998 as on the give-up path, then the routine
            // returns 1.
            uint _lhs7 = ctx.R7;
            uint _rhs7 = 0x00000000u;
            uint _add4 = (uint)(_lhs7 + _rhs7);
            ctx.N = (int)_add4 < 0;
            ctx.Z = _add4 == 0u;
            ctx.C = _add4 < _lhs7;
            ctx.V = (int)((_lhs7 ^ _add4) & (_rhs7 ^ _add4)) < 0;
            ctx.R0 = _add4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x02003929u;
            Recomp.PushActiveCall(0x02003928u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003928u)) return;
L_02003928:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003920u, 2, true);
            // MOVS 1 leaves R0 = 1 with both Z and N clear.
            uint _mov2 = 0x00000001u;
            ctx.N = (int)_mov2 < 0;
            ctx.Z = _mov2 == 0u;
            ctx.R0 = _mov2;
            uint _r13_3 = ctx.R13;
            uint _a3 = _r13_3;
            ctx.R3 = Memory.Read32(_a3);
            ctx.R4 = Memory.Read32(_a3 + 4u);
            ctx.R5 = Memory.Read32(_a3 + 8u);
            ctx.R6 = Memory.Read32(_a3 + 12u);
            ctx.R7 = Memory.Read32(_a3 + 16u);
            uint _next_pc_2 = Memory.Read32(_a3 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a3, 6, false);
            ctx.R13 = _r13_3 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc_2, (_next_pc_2 & 1u) != 0u);
            uint _tgt_2 = _next_pc_2 & 0xFFFFFFFEu;
            // This uses the same return check as the give-up exit, except that JumpError reports
            // 0x0200392a as the site.
            if (_tgt_2 != lr) {
                switch (_tgt_2) {
                    case 0x020038e6: goto L_020038e6;
                    case 0x020038f4: goto L_020038f4;
                    case 0x02003902: goto L_02003902;
                }
                if (_tgt_2 - 0x020038ceu < 0x5Eu) {
                    throw Recomp.JumpError("FUN_020038CC", 0x0200392au, _next_pc_2);
                }
                uint lr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, _next_pc_2);
                Recomp.TailJump(ctx, lr_2, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_next_pc_2 & 0x00000001u) << 5), 255);
        }
    }
}
