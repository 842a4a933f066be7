/*
 * Emulates an ARM routine that saves R4 and LR and keeps the R0 input in R4. It then branches on
 * whether R1 is negative as a signed value. A negative R1 calls FUN_020B0028 with R0 and R1
 * unchanged. Otherwise R1 becomes R1 plus the word at R4 + 40 minus 1, and FUN_020B0034 is called.
 * Both paths meet at a call to FUN_020B0008 with the input in R0 and the previous call's R0 in R1,
 * and that call's R0 is returned.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 is a pointer whose word at offset 40 feeds the non-negative path. R1 is a signed
        /// value chosen between the two paths. The result is whatever FUN_020B0008 leaves in R0.
        /// </summary>
        public static void FUN_020A5000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A5000);
            // This is the caller's return address without the Thumb bit, compared with the popped
            // LR at exit.
            uint entry_lr = ctx.R14 & ~1u;
            // A pending resume enters at its label and skips the two-word push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A5012)) goto L_020A5012;
                if (Recomp.TakePendingResume(0x020A5014)) goto L_020A5014;
                if (Recomp.TakePendingResume(0x020A5018)) goto L_020A5018;
                if (Recomp.TakePendingResume(0x020A5020)) goto L_020A5020;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5000, 4, true);

            Recomp.NoteBlock(ctx, 0x020A5000);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A5000);

            var _sp0 = ctx.R13;
            // Pushes R4 at SP-8 and LR at SP-4.
            var _sp1 = _sp0 - 8;
            Memory.Write32(_sp1 + 0, ctx.R4); // r4
            Memory.Write32(_sp1 + 4, ctx.R14); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp1, 2, true);
            ctx.R13 -= 8;
            ctx.R4 = ctx.R0;
            var _var0_hi = ctx.R1;
            var _var1_hi = 0u;
            // Compares R1 with 0. Since subtracting 0 never overflows, V is false and N != V holds
            // exactly when R1 is negative. For example, R1 = 0xFFFFFFFF (-1) gives N=1, V=0 and
            // branches, while R1 = 0 falls through.
            var _var2_hi = _var0_hi - _var1_hi;
            ctx.N = (int)_var2_hi < 0;
            ctx.Z = _var2_hi == 0;
            ctx.C = _var0_hi >= _var1_hi;
            ctx.V = (int)((_var0_hi ^ _var1_hi) & (_var0_hi ^ _var2_hi)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5014, true);
                goto L_020A5014;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5000, 5, true);
            // Computes R1 + word(R4 + 40) - 1, with flags from the subtraction. For example, R1 =
            // 3 and a stored 10 give 12, and R1 = 0 with a stored 0 gives 0xFFFFFFFF.
            ctx.R2 = Loads.Word(ctx.R4 + 40);
            ctx.R1 = ctx.R1 + ctx.R2;
            var _var0_3 = ctx.R1;
            var _var1_3 = 1u;
            var _var2_3 = _var0_3 - _var1_3;
            ctx.N = (int)_var2_3 < 0;
            ctx.Z = _var2_3 == 0;
            ctx.C = _var0_3 >= _var1_3;
            ctx.V = (int)((_var0_3 ^ _var1_3) & (_var0_3 ^ _var2_3)) < 0;
            ctx.R1 = _var2_3;
            // R0 still holds the input here, because only R4 was assigned from it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            ctx.R14 = 0x020A5013;
            Recomp.PushActiveCall(0x020A5012);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5012)) return;
        L_020A5012:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5000, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5018, true);
            goto L_020A5018;
        L_020A5014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5000, 2, true);
            // Reached only for negative R1. FUN_020B0028 receives the unchanged input and R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A5019;
            Recomp.PushActiveCall(0x020A5018);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5018)) return;
        L_020A5018:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5000, 4, true);
            // The value returned by either call moves to R1, and the input is reloaded from R4
            // into R0 with flags set.
            ctx.R1 = ctx.R0;
            var _var0_ = ctx.R4;
            var _var1_ = 0u;
            var _var2_ = _var0_ + _var1_;
            ctx.N = (int)_var2_ < 0;
            ctx.Z = _var2_ == 0;
            ctx.C = _var2_ < _var0_;
            ctx.V = (int)((_var0_ ^ _var2_) & (_var1_ ^ _var2_)) < 0;
            ctx.R0 = _var2_;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A5021;
            Recomp.PushActiveCall(0x020A5020);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5020)) return;
        L_020A5020:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5020, 1, true);
            var _sp5 = ctx.R13;
            var _sp6 = _sp5;
            // Restores R4, and pops LR at SP+4 to drive the return.
            ctx.R4 = Memory.Read32(_sp6 + 0); // r4
            var _ctx_lr = Memory.Read32(_sp6 + 4); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp6, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_lr, (_ctx_lr & 1u) != 0);
            // A mismatched LR jumps locally only for 0x020A5014 or 0x020A5018. Other addresses in
            // 0x020A5002 to 0x020A5021 throw JumpError, and outside addresses go through
            // IndirectJump, then TailJump.
            if ((_ctx_lr & ~1u) != entry_lr)
            {
                switch (_ctx_lr & ~1u)
                {
                    case 0x020A5014: goto L_020A5014;
                    case 0x020A5018: goto L_020A5018;
                }
                if ((_ctx_lr & ~1u) >= 0x020A5002 && (_ctx_lr & ~1u) <= 0x020A5021)
                    throw Recomp.JumpError(nameof(FUN_020A5000), 0x020A5020, _ctx_lr);
                var _ctx_lr_copy = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_lr);
                Recomp.TailJump(ctx, _ctx_lr_copy, entry_lr);
            }
            // Bit 5 of CPSR is set from bit 0 of the popped LR, so an odd return address resumes
            // in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_ctx_lr & 1u) << 5), 0xFF);
        }
    }
}
