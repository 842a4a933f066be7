/*
 * Emulates an ARM routine that takes a pointer in R0, keeps it in R4, and reserves an 8-byte block
 * on the emulated stack beside saved R4 and LR. It calls FUN_020B0028 with R1 = 0xFFFFFFFF, copies
 * the two words at the address that call leaves in R0 into that block, and tests the first word
 * against 0x0A000020 and 0x01000001. On either match it calls FUN_020A4350 with (input + 0x30,
 * block address), then FUN_020AFFCC with the input, and returns 0. Otherwise it calls FUN_020A5B64
 * with the input and 0x02108CD6 and returns what that call leaves in R0. Each call is followed by
 * a label that a pending resume or an unwind can re-enter at.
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
        /// ctx holds the emulated registers and NZCV flags. R0 is the input pointer on entry and
        /// the result on exit. R4 carries the input across the three calls because each callee may
        /// overwrite R0 to R3.
        /// </summary>
        public static void FUN_020A4F70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A4F70);
            // This is the caller's return address with the Thumb bit cleared. Both exits compare
            // the popped LR against it to choose between a plain return and a local or indirect
            // jump.
            uint entry_lr = ctx.R14 & ~1u;
            // On a pending resume, control jumps to the first label that TakePendingResume
            // accepts. This skips the cycle charge, the event check and the stack push for that
            // pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A4F7C)) goto L_020A4F7C;
                if (Recomp.TakePendingResume(0x020A4F90)) goto L_020A4F90;
                if (Recomp.TakePendingResume(0x020A4F9A)) goto L_020A4F9A;
                if (Recomp.TakePendingResume(0x020A4FA0)) goto L_020A4FA0;
                if (Recomp.TakePendingResume(0x020A4FA4)) goto L_020A4FA4;
                if (Recomp.TakePendingResume(0x020A4FAC)) goto L_020A4FAC;
            }
            // The prologue's fetch cycles are charged before the event check. An event that falls
            // due within them is therefore serviced before any emulated memory is written.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4F60, 6, true);

            Recomp.NoteBlock(ctx, 0x020A4F70);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A4F70);

            var _sp0 = ctx.R13;
            // Pushes four words below SP: R2, R3, R4, LR at offsets 0, 4, 8, 12. For example, SP
            // 0x027E3F00 gives writes at 0x027E3EF0 through 0x027E3EFC and a new SP of 0x027E3EF0.
            var _sp1 = _sp0 - 16;
            Memory.Write32(_sp1 + 0, ctx.R2); // r2
            Memory.Write32(_sp1 + 4, ctx.R3); // r3
            Memory.Write32(_sp1 + 8, ctx.R4); // r4
            Memory.Write32(_sp1 + 12, ctx.R14); // lr
            // The charge for the four sequential stores is a saving, so it is subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp1, 4, true);
            ctx.R13 -= 16;
            ctx.R1 = 0xFFFFFFFF;
            // Adding zero copies R0 into R4 and sets the flags. N and Z follow the value, and C
            // and V always come out false because x + 0 can neither carry nor overflow. For
            // example, R0 = 0x80000000 gives N=1, Z=0, C=0, V=0.
            var _var0_hi = ctx.R0;
            var _var1_hi = 0u;
            var _var2_hi = _var0_hi + _var1_hi;
            ctx.N = (int)_var2_hi < 0;
            ctx.Z = _var2_hi == 0;
            ctx.C = _var2_hi < _var0_hi;
            ctx.V = (int)((_var0_hi ^ _var2_hi) & (_var1_hi ^ _var2_hi)) < 0;
            ctx.R4 = _var2_hi;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            // The return address has bit 0 set, which marks Thumb state. The matching resume label
            // uses the same address with that bit clear.
            ctx.R14 = 0x020A4F7D;
            Recomp.PushActiveCall(0x020A4F7C);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this returns at once unless TryResumeAt claims this
            // address. In that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4F7C)) return;
        L_020A4F7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4F60, 2, true) + CPUTiming.FetchCycles(0x020A4F80, 5, true);
            // Loads the first and second words at the address that FUN_020B0028 returned.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            // The words go to sp+4 and sp+0, overwriting the slots pushed for R3 and R2. The pair
            // at SP becomes the two-word block whose address FUN_020A4350 receives. It is also
            // what R2 and R3 get back on exit.
            Memory.Write32(ctx.R13 + 4, ctx.R0); // r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4FB0);
            ctx.R0 = 0x0A000020;
            Memory.Write32(ctx.R13 + 0, ctx.R1); // r1
            var _var0_ = ctx.R1;
            var _var1_ = ctx.R0;
            var _var2_ = _var0_ - _var1_;
            // Only Z is updated by these comparisons. A first word equal to either constant
            // reaches L_020A4F90. For example, 0x01000001 fails the first test, passes the second
            // and falls through, while any other value goes to L_020A4FA4.
            ctx.Z = _var2_ == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F90, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4F80, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4FB4);
                ctx.R0 = 0x01000001;
                var _var0_3 = ctx.R1;
                var _var1_3 = ctx.R0;
                var _var2_3 = _var0_3 - _var1_3;
                ctx.Z = _var2_3 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4FA4, true);
                    goto L_020A4FA4;
                }
            }
        L_020A4F90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4F80, 5, true);
            // R0 becomes the input plus 0x30, with flags set. For example, an input of 0x02200000
            // passes 0x02200030.
            ctx.R0 = ctx.R4;
            var _var0_6 = ctx.R0;
            var _var1_6 = 0x30u;
            var _var2_6 = _var0_6 + _var1_6;
            ctx.N = (int)_var2_6 < 0;
            ctx.Z = _var2_6 == 0;
            ctx.C = _var2_6 < _var0_6;
            ctx.V = (int)((_var0_6 ^ _var2_6) & (_var1_6 ^ _var2_6)) < 0;
            ctx.R0 = _var2_6;
            // R1 points at the two-word block stored at SP.
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4350, true);
            ctx.R14 = 0x020A4F9B;
            Recomp.PushActiveCall(0x020A4F9A);
            Funcs.FUN_020A4350(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4F9A)) return;
        L_020A4F9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4F80, 3, true);
            // Passes the input again, this time to FUN_020AFFCC, setting the flags the same way as
            // at entry.
            var _var0_4 = ctx.R4;
            var _var1_4 = 0u;
            var _var2_4 = _var0_4 + _var1_4;
            ctx.N = (int)_var2_4 < 0;
            ctx.Z = _var2_4 == 0;
            ctx.C = _var2_4 < _var0_4;
            ctx.V = (int)((_var0_4 ^ _var2_4) & (_var1_4 ^ _var2_4)) < 0;
            ctx.R0 = _var2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFCC, true);
            ctx.R14 = 0x020A4FA1;
            Recomp.PushActiveCall(0x020A4FA0);
            Funcs.FUN_020AFFCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FA0)) return;
        L_020A4FA0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4FA0, 2, true);
            // The return value is 0. This sets Z and clears N, and leaves C and V as FUN_020AFFCC
            // left them.
            var _var0_1 = 0u;
            ctx.N = (int)_var0_1 < 0;
            ctx.Z = _var0_1 == 0;
            ctx.R0 = _var0_1;
            var _sp5 = ctx.R13;
            var _sp6 = _sp5;
            // The pop restores R4 and LR but loads R2 and R3 from the overwritten slots. Their
            // exit values are the two copied words, not the caller's.
            ctx.R2 = Memory.Read32(_sp6 + 0); // r2
            ctx.R3 = Memory.Read32(_sp6 + 4); // r3
            ctx.R4 = Memory.Read32(_sp6 + 8); // r4
            var _ctx_lr = Memory.Read32(_sp6 + 12); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp6, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_lr, (_ctx_lr & 1u) != 0);
            // The popped LR normally equals entry_lr. If it does not, the two label addresses jump
            // locally, any other address inside 0x020A4F72 to 0x020A4FBB throws JumpError, and an
            // outside address is run through IndirectJump and then TailJump with the R14 seen
            // before that jump.
            if ((_ctx_lr & ~1u) != entry_lr)
            {
                switch (_ctx_lr & ~1u)
                {
                    case 0x020A4F90: goto L_020A4F90;
                    case 0x020A4FA4: goto L_020A4FA4;
                }
                if ((_ctx_lr & ~1u) >= 0x020A4F72 && (_ctx_lr & ~1u) <= 0x020A4FBB)
                    throw Recomp.JumpError(nameof(FUN_020A4F70), 0x020A4FA2, _ctx_lr);
                var _ctx_lr_copy = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_lr);
                Recomp.TailJump(ctx, _ctx_lr_copy, entry_lr);
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the popped LR. A return to an
            // odd address therefore continues in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_ctx_lr & 1u) << 5), 0xFF);
            // This return keeps the success path from falling into the L_020A4FA4 block.
            return;
        L_020A4FA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FA0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4FB8);
            // R1 = 0x02108CD6 goes with the input in R0 to FUN_020A5B64.
            ctx.R1 = 0x02108CD6;
            var _var0_2 = ctx.R4;
            var _var1_2 = 0u;
            var _var2_2 = _var0_2 + _var1_2;
            ctx.N = (int)_var2_2 < 0;
            ctx.Z = _var2_2 == 0;
            ctx.C = _var2_2 < _var0_2;
            ctx.V = (int)((_var0_2 ^ _var2_2) & (_var1_2 ^ _var2_2)) < 0;
            ctx.R0 = _var2_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020A4FAD;
            Recomp.PushActiveCall(0x020A4FAC);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FAC)) return;
        L_020A4FAC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4FA0, 1, true);
            // Same epilogue as the success path, except R0 is left holding whatever FUN_020A5B64
            // returned.
            var _sp7 = ctx.R13;
            var _sp8 = _sp7;
            ctx.R2 = Memory.Read32(_sp8 + 0); // r2
            ctx.R3 = Memory.Read32(_sp8 + 4); // r3
            ctx.R4 = Memory.Read32(_sp8 + 8); // r4
            var _ctx_lr3 = Memory.Read32(_sp8 + 12); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp8, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_lr3, (_ctx_lr3 & 1u) != 0);
            if ((_ctx_lr3 & ~1u) != entry_lr)
            {
                switch (_ctx_lr3 & ~1u)
                {
                    case 0x020A4F90: goto L_020A4F90;
                    case 0x020A4FA4: goto L_020A4FA4;
                }
                if ((_ctx_lr3 & ~1u) >= 0x020A4F72 && (_ctx_lr3 & ~1u) <= 0x020A4FBB)
                    throw Recomp.JumpError(nameof(FUN_020A4F70), 0x020A4FAC, _ctx_lr3);
                var _ctx_lr3_copy = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_lr3);
                Recomp.TailJump(ctx, _ctx_lr3_copy, entry_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_ctx_lr3 & 1u) << 5), 0xFF);
        }
    }
}
