/*
 * Runs the Thumb routine at 0x020047A8 against the emulated registers and memory, and charges each
 * block's cycle cost to the scheduler. It saves R3–R7 and LR and reserves 8 bytes of locals. It
 * keeps its arguments R0–R3 in R5, R4, R6 and R7, then calls FUN_02004984, FUN_02004C7C,
 * FUN_02004948, FUN_02004704 and FUN_02004998 in that order, where FUN_02004C7C is skipped only
 * when R5 is nonzero but the word it points to is zero. Between calls it fills fields of the block
 * at R5 from the arguments, the call results, a halfword read from address 0x04000006 and a
 * stack-passed value. Each call site records a resume address, so an unwinding callee can re-enter
 * this method at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_020047A8(RecompContext ctx)
    {
      Recomp.NoteEntry(0x020047A8);
      // Caller's return address with bit 0 cleared; the epilogue compares the popped LR against it
      // to tell a plain return from a redirected one.
      uint targetAddress = ctx.R14 & ~1u;
      // On resume this jumps straight to the label after the matching call and skips the prologue,
      // so the stack frame pushed on the first entry must still be in place.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x020047B8)) goto L0;
        if (Recomp.TakePendingResume(0x020047C4)) goto L1;
        if (Recomp.TakePendingResume(0x020047C8)) goto L2;
        if (Recomp.TakePendingResume(0x020047D2)) goto L3;
        if (Recomp.TakePendingResume(0x020047E0)) goto L4;
        if (Recomp.TakePendingResume(0x020047F4)) goto L5;
        if (Recomp.TakePendingResume(0x020047FA)) goto L6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047A0, 8, true);
      Recomp.NoteBlock(ctx, 0x020047A8);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x020047A8);
      uint sp = ctx.R13;
      // Pushes six words (24 bytes), lowest register first: R3 goes to sp-24 and LR to sp-4.
      uint spAddress = sp - 24u;
      Memory.Write32(spAddress, ctx.R3);
      Memory.Write32(spAddress + 4u, ctx.R4);
      Memory.Write32(spAddress + 8u, ctx.R5);
      Memory.Write32(spAddress + 12u, ctx.R6);
      Memory.Write32(spAddress + 16u, ctx.R7);
      Memory.Write32(spAddress + 20u, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddress, 6, true);
      ctx.R13 = sp - 24u;
      // Reserves 8 bytes of locals: [sp] holds the FUN_02004984 result and [sp+4] holds the
      // halfword read from 0x04000006.
      ctx.R13 = ctx.R13 - 8u;
      ctx.R5 = ctx.R0;
      ctx.R4 = ctx.R1;
      ctx.R6 = ctx.R2;
      // Adds zero to R3 only to copy it into R7 with flags set; C and V always come out false, and
      // N and Z follow R3.
      uint _rsb_rd = ctx.R3;
      uint rsb_right = 0u;
      uint rsb_sum = _rsb_rd + rsb_right;
      ctx.N = (int)rsb_sum < 0;
      ctx.Z = rsb_sum == 0;
      ctx.C = rsb_sum < _rsb_rd;
      ctx.V = (int)((_rsb_rd ^ rsb_sum) & (rsb_right ^ rsb_sum)) < 0;
      ctx.R7 = rsb_sum;
      // The second argument is false here, unlike at the other calls; in the epilogue the same
      // argument is bit 0 of the target address.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
      // Return address 0x020047B8 with bit 0 set; the same push, pop and unwinding check surround
      // every call in this method.
      ctx.R14 = 0x020047B9;
      Recomp.PushActiveCall(0x020047B8);
      Funcs.FUN_02004984(ctx);
      Recomp.PopActiveCall();
      // If a callee is unwinding and the pending resume is not for this address, this returns at
      // once without restoring the frame.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020047B8))
        return;
L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047A0, 3, true);
      Memory.Write32(ctx.R13, ctx.R0);
      uint _cmp_lhs = ctx.R5;
      uint _cmp_rhs = 0u;
      uint _cmp_result = _cmp_lhs - _cmp_rhs;
      ctx.N = (int)_cmp_result < 0;
      ctx.Z = _cmp_result == 0;
      ctx.C = _cmp_lhs >= _cmp_rhs;
      ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
      uint ldr_tmp;
      uint cmp_b;
      uint cmp_sub;
      // When R5 is zero, control goes to L1 and FUN_02004C7C is called; otherwise the word at R5
      // is loaded, and only a zero word skips that call.
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020047C4, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020047A0, 1, true) + CPUTiming.FetchCycles(0x020047C0, 2, true);
        ctx.R0 = Loads.Word(ctx.R5);
        ldr_tmp = ctx.R0;
        cmp_b = 0u;
        cmp_sub = ldr_tmp - cmp_b;
        ctx.N = (int)cmp_sub < 0;
        ctx.Z = cmp_sub == 0;
        ctx.C = ldr_tmp >= cmp_b;
        ctx.V = (int)((ldr_tmp ^ cmp_b) & (ldr_tmp ^ cmp_sub)) < 0;
        if (ctx.Z)
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020047C8, true);
          goto L2;
        }
      }
L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047C0, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
      ctx.R14 = 0x020047C9;
      Recomp.PushActiveCall(0x020047C8);
      Funcs.FUN_02004C7C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020047C8))
        return;
L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047C0, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004800);
      ctx.R0 = 0x04000006;
      ctx.R0 = Loads.Halfword(ctx.R0);
      // Saves the halfword at [sp+4] so it survives the FUN_02004948 call and can be compared
      // afterwards.
      Memory.Write32(ctx.R13 + 4u, ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02004948, true);
      ctx.R14 = 0x020047D3;
      Recomp.PushActiveCall(0x020047D2);
      Funcs.FUN_02004948(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020047D2))
        return;
L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047C0, 6, true);
      ctx.R1 = 0u;
      Memory.Write32(ctx.R5 + 28u, ctx.R1);
      ctx.R1 = Loads.Word(ctx.R13 + 4u);
      Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R4);
      uint _cmp_lhs1 = ctx.R4;
      uint _cmp_rhs1 = ctx.R1;
      uint _cmp_result1 = _cmp_lhs1 - _cmp_rhs1;
      ctx.N = (int)_cmp_result1 < 0;
      ctx.Z = _cmp_result1 == 0;
      ctx.V = (int)((_cmp_lhs1 ^ _cmp_rhs1) & (_cmp_lhs1 ^ _cmp_result1)) < 0;
      // Signed greater-than: if R4 is above the saved halfword, R0 keeps the value FUN_02004948
      // returned, else R0 is incremented; for example, R4 = 5 and a halfword of 5 set Z, so R0
      // goes up by one.
      if (!ctx.Z && ctx.N == ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020047E0, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020047C0, 1, true);
        ctx.R0 = ctx.R0 + 1u;
      }
L4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047E0, 10, true);
      Memory.Write32(ctx.R5 + 12u, ctx.R0);
      // sp+32 lies just past the 8 bytes of locals and 24 pushed bytes, so this reads the first
      // word the caller left on its stack.
      ctx.R0 = Loads.Word(ctx.R13 + 32u);
      Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R6);
      Memory.Write32(ctx.R5 + 4u, ctx.R0);
      ctx.R0 = 0u;
      Memory.Write32(ctx.R5 + 36u, ctx.R0);
      uint _add_lhs = ctx.R5;
      uint _add_rhs = 0u;
      uint _add_result = _add_lhs + _add_rhs;
      ctx.N = (int)_add_result < 0;
      ctx.Z = _add_result == 0;
      ctx.C = _add_result < _add_lhs;
      ctx.V = (int)((_add_lhs ^ _add_result) & (_add_rhs ^ _add_result)) < 0;
      // R0 = R5 becomes the argument to FUN_02004704, and the block's first word is set to the
      // original R3 before the call.
      ctx.R0 = _add_result;
      Memory.Write32(ctx.R5, ctx.R7);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02004704, true);
      ctx.R14 = 0x020047F5;
      Recomp.PushActiveCall(0x020047F4);
      Funcs.FUN_02004704(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020047F4))
        return;
L5:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020047E0, 3, true);
      // Passes the FUN_02004984 result saved at [sp] to FUN_02004998.
      ctx.R0 = Loads.Word(ctx.R13);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
      ctx.R14 = 0x020047FB;
      Recomp.PushActiveCall(0x020047FA);
      Funcs.FUN_02004998(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020047FA))
        return;
L6:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020047E0, 2, true);
      // Drops the locals before popping the six saved words in push order.
      ctx.R13 = ctx.R13 + 8u;
      uint sp1 = ctx.R13;
      uint spAddress1 = sp1;
      ctx.R3 = Memory.Read32(spAddress1);
      ctx.R4 = Memory.Read32(spAddress1 + 4u);
      ctx.R5 = Memory.Read32(spAddress1 + 8u);
      ctx.R6 = Memory.Read32(spAddress1 + 12u);
      ctx.R7 = Memory.Read32(spAddress1 + 16u);
      uint loadedValue = Memory.Read32(spAddress1 + 20u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddress1, 6, false);
      ctx.R13 = sp1 + 24u;
      Scheduler.Cycles += CPUTiming.JumpCycles(loadedValue, (loadedValue & 1u) != 0u);
      // A popped LR that differs from the entry LR is dispatched: known labels in this method are
      // taken directly, so 0x020047C5, for example, clears to 0x020047C4 and goes to L1.
      if ((loadedValue & ~1u) != targetAddress)
      {
        switch (loadedValue & ~1u)
        {
          case 0x020047C4: goto L1;
          case 0x020047C8: goto L2;
          case 0x020047E0: goto L4;
        }
        // Any other target from 0x020047AA up to 0x02004803 lies inside this method but has no
        // label, so it throws; targets outside the method are jumped to indirectly, then TailJump
        // continues toward the entry return address.
        if (unchecked((loadedValue & ~1u) - 0x020047AA) < 0x5A)
        {
          throw Recomp.JumpError(nameof (FUN_020047A8), 0x020047FC, loadedValue);
        }
        else
        {
          uint returnAddress = ctx.R14;
          Recomp.IndirectJump(ctx, loadedValue);
          Recomp.TailJump(ctx, returnAddress, targetAddress);
        }
      }
      // Sets the Thumb bit (CPSR bit 5) from bit 0 of the popped return address.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedValue & 1u) << 5), 0xFF);
    }
  }
}
