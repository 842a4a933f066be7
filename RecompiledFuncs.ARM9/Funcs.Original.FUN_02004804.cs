/*
 * Runs the Thumb routine at 0x02004804, which saves R4 and LR, keeps its argument R0 in R4 and
 * makes three calls in order. It calls FUN_02002B40 with R0 = 4 and R1 = 0x02004835, then
 * FUN_02001728 with the signed halfword at R4+16, then FUN_02002C20 with R0 = 4. Between the last
 * two calls it sets bit 0x20 of the halfword at address 0x04000004 by read-modify-write. As in
 * FUN_020047A8, resume points after each call let an unwinding callee re-enter at the following
 * label, and the epilogue checks the popped return address against the entry LR.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_02004804(RecompContext ctx)
    {
      Recomp.NoteEntry(0x02004804);
      uint targetAddress = ctx.R14 & ~1u;
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x02004810)) goto L0;
        if (Recomp.TakePendingResume(0x02004818)) goto L1;
        if (Recomp.TakePendingResume(0x02004828)) goto L2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02004800, 6, true);
      Recomp.NoteBlock(ctx, 0x02004804);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x02004804);
      uint sp = ctx.R13;
      uint spAddress = sp - 8u;
      Memory.Write32(spAddress, ctx.R4);
      Memory.Write32(spAddress + 4u, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddress, 2, true);
      ctx.R13 = sp - 8u;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200482C);
      // Constant loaded from the literal at 0x0200482C and passed to FUN_02002B40 as R1.
      ctx.R1 = 0x02004835;
      // Adding zero copies R0 into R4 and clears C and V; the move of 4 that follows then sets N
      // and Z, both false.
      uint add_lhs = ctx.R0;
      uint add_rhs = 0u;
      uint add_sum = add_lhs + add_rhs;
      ctx.C = add_sum < add_lhs;
      ctx.V = (int)((add_lhs ^ add_sum) & (add_rhs ^ add_sum)) < 0;
      ctx.R4 = add_sum;
      uint mov__wb = 4u;
      ctx.N = (int)mov__wb < 0;
      ctx.Z = mov__wb == 0;
      ctx.R0 = mov__wb;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B40, true);
      ctx.R14 = 0x02004811;
      Recomp.PushActiveCall(0x02004810);
      Funcs.FUN_02002B40(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004810))
        return;
L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02004800, 4, true);
      uint VTable_Impl_imm = 16u;
      ctx.N = (int)VTable_Impl_imm < 0;
      ctx.Z = VTable_Impl_imm == 0;
      ctx.R0 = VTable_Impl_imm;
      // Sign-extends the halfword at R4+16; if R4 points to a block set up by FUN_020047A8, this
      // is where that method stored its second argument.
      ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02001728, true);
      ctx.R14 = 0x02004819;
      Recomp.PushActiveCall(0x02004818);
      Funcs.FUN_02001728(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004818))
        return;
L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02004800, 4, true) + CPUTiming.FetchCycles(0x02004820, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004830);
      ctx.R2 = 0x04000004;
      ctx.R0 = 32u;
      ctx.R1 = Loads.Halfword(ctx.R2);
      // ORing keeps the other bits of the halfword at 0x04000004 and only sets 0x20.
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write16(ctx.R2, (ushort)ctx.R0);
      uint add_lhs1 = 4u;
      ctx.N = (int)add_lhs1 < 0;
      ctx.Z = add_lhs1 == 0;
      ctx.R0 = add_lhs1;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02002C20, true);
      ctx.R14 = 0x02004829;
      Recomp.PushActiveCall(0x02004828);
      Funcs.FUN_02002C20(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004828))
        return;
L2:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02004820, 1, true);
      uint sp1 = ctx.R13;
      uint spAddress1 = sp1;
      ctx.R4 = Memory.Read32(spAddress1);
      uint loadedValue = Memory.Read32(spAddress1 + 4u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddress1, 2, false);
      ctx.R13 = sp1 + 8u;
      Scheduler.Cycles += CPUTiming.JumpCycles(loadedValue, (loadedValue & 1u) != 0u);
      // With no labels to reach, a mismatched return address from 0x02004806 to 0x02004833 throws,
      // and any other target goes through IndirectJump and then TailJump.
      if ((loadedValue & ~1u) != targetAddress)
      {
        if (unchecked((loadedValue & ~1u) - 0x02004806) < 0x2E)
        {
          throw Recomp.JumpError(nameof (FUN_02004804), 0x02004828, loadedValue);
        }
        else
        {
          uint returnAddress = ctx.R14;
          Recomp.IndirectJump(ctx, loadedValue);
          Recomp.TailJump(ctx, returnAddress, targetAddress);
        }
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedValue & 1u) << 5), 0xFF);
    }
  }
}
