/*
 * Emulates the guest routine at 0x027E8BF0 (41847792), which reads the first halfword of a record
 * whose pointer lies at offset 1360 of a literal-loaded pointer. It calls FUN_038050B8, writes two
 * halfwords through the address that call returns in R0, and passes that same R0 on to
 * FUN_0380506C. The halfword chooses the values: a 1 leads to FUN_027E3D3C(1), clears the halfword
 * and writes 4 and 0, while any other value writes 4 and 3. Calls, resume labels, cycle charges
 * and the epilogue follow the same unwinding scheme as the routine above.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E8BF0(RecompContext ctx) {
            Recomp.NoteEntry(41847792);
            uint block_lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41847820)) { goto resume_41847820; }
                if (Recomp.TakePendingResume(41847840)) { goto resume_41847840; }
                if (Recomp.TakePendingResume(41847848)) { goto resume_41847848; }
                if (Recomp.TakePendingResume(41847860)) { goto resume_41847860; }
                if (Recomp.TakePendingResume(41847872)) { goto resume_41847872; }
                if (Recomp.TakePendingResume(41847876)) { goto resume_41847876; }
            }
            Scheduler.Cycles += 44;
            Recomp.NoteBlock(ctx, 41847792);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41847792); }
            // Pushes R3, R4, R5 and LR into a 16-byte frame at offsets 0, 4, 8 and 12, matching
            // the reload order at the end.
            uint _t41847792 = ctx.R13;
            uint _sp41847792 = _t41847792 - 16;
            Write32(_sp41847792, ctx.R3);
            Write32(_sp41847792 + 4, ctx.R4);
            Write32(_sp41847792 + 8, ctx.R5);
            Write32(_sp41847792 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp41847792, 4);
            ctx.R13 = _t41847792 - 16;
            ctx.R0 = Word(41847884u);
            ctx.R5 = Word(ctx.R0 + 1360u);
            // CMP of the record's first halfword with 1: equal branches to L_027E8C38, and any
            // other value, for example 0, takes the short path below.
            ctx.R0 = Halfword(ctx.R5);
            do { uint _dp = ctx.R0;
            uint _dr = _dp - 1;
            ctx.N = (int)_dr < 0; ctx.Z = _dr == 0;
            ctx.C = _dp >= 1; ctx.V = (int)((_dp ^ 1) & (_dp ^ _dr)) < 0;
            } while (false);
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L_027E8C38;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847820;
            Recomp.PushActiveCall(41847820);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847820)) { return; }
            resume_41847820:
            Scheduler.Cycles += 48;
            ctx.R1 = 4;
            Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            ctx.R1 = 3;
            Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            Scheduler.Cycles += 22;
            goto L_027E8C64;
// Branch target for the value-1 case; it also carries resume label 41847840 so that the epilogue
// switch can land here.
resume_41847840:
L_027E8C38:
            Scheduler.Cycles += 8;
            ctx.R0 = 1;
            Scheduler.Cycles += 22;
            ctx.R14 = 41847848;
            Recomp.PushActiveCall(41847848);
            Funcs.FUN_027E3D3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847848)) { return; }
            resume_41847848:
            Scheduler.Cycles += 26;
            ctx.R4 = 0;
            Write16(ctx.R5 + 0u, (ushort)ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 41847860;
            Recomp.PushActiveCall(41847860);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847860)) { return; }
            resume_41847860:
            Scheduler.Cycles += 40;
            ctx.R1 = 4;
            Write16(ctx.R0 + 0u, (ushort)ctx.R1);
            Write16(ctx.R0 + 2u, (ushort)ctx.R4);
// Common tail: the stores above leave R0 untouched, so it still holds FUN_038050B8's result and
// becomes the argument to FUN_0380506C.
resume_41847872:
L_027E8C64:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41847876;
            Recomp.PushActiveCall(41847876);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41847876)) { return; }
            resume_41847876:
            Scheduler.Cycles += 10;
            uint _sr = ctx.R13;
            var _lp = _sr;
            ctx.R3 = Read32(_lp);
            ctx.R4 = Read32(_lp + 4);
            ctx.R5 = Read32(_lp + 8);
            ctx.R14 = Read32(_lp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lp, 4);
            ctx.R13 = _sr + 16;
            // A popped LR other than block_lr re-enters at 41847840 or 41847872. Otherwise it
            // raises JumpError if it falls inside this routine (41847794–41847883), or leaves
            // through IndirectJump and TailJump.
            uint _rp = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rp, (_rp & 1) != 0);
            if ((_rp & ~1u) != block_lr) {
                switch (_rp & ~1u) {
                case 41847840u: goto resume_41847840;
                case 41847872u: goto resume_41847872;
                }
                if ((_rp & ~1u) - 41847794u < 90u) { throw Recomp.JumpError("FUN_027E8BF0", 41847880u, _rp); }
uint _retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _rp);
                Recomp.TailJump(ctx, _retAddr, block_lr);
            }
            // Thumb state is taken from bit 0 of the returned address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
