/*
 * Two guest Thumb routines run against a shared RecompContext. Each charges fetch cycles to
 * Scheduler and services due events, then pushes registers and the return address through Memory.
 * It calls other Funcs with R14 set to an odd return address, pops the frame and returns through
 * the popped target. Each call is wrapped in PushActiveCall/PopActiveCall. A pending resume at a
 * call's return address lets a later entry skip straight past that call. If unwinding is underway
 * and TryResumeAt fails, the method returns at once and leaves its frame on the emulated stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_0205A234(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0205A234);
      // The caller's return address with bit 0 cleared. At exit it is compared with the popped
      // target to choose between a plain return and an indirect jump.
      var block0 = ctx.R14 & ~1U;
      // A resume pending at 0x0205A242 skips the prologue and the call and goes straight to the
      // epilogue with the current registers. TakePendingResume is only evaluated when
      // HasPendingResume is true.
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0205A242))
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A220, 6, true) + CPUTiming.FetchCycles(0x0205A240, 1, true);
        Recomp.NoteBlock(ctx, 0x0205A234);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
          Recomp.HandleEvents(ctx, 0x0205A234);
        }
        // Full-descending push. With SP 0x02100000, R4 goes to 0x020FFFF8, R14 goes to 0x020FFFFC,
        // and SP ends at 0x020FFFF8.
        var _p84 = ctx.R13;
        var _a85 = _p84 - 8;
        Memory.Write32(_a85, ctx.R4);
        Memory.Write32(_a85 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_a85, 2, true);
        ctx.R13 = _p84 - 8;
        // Adding zero is a flag-setting move. R4 takes R0, N and Z follow the value, and C and V
        // always come out false because the result equals the left operand.
        var _lhs0 = ctx.R0;
        var _rhs0 = 0x00000000U;
        var _res0 = (uint)(_lhs0 + _rhs0);
        ctx.N = (int)_res0 < 0;
        ctx.Z = _res0 == 0;
        ctx.C = _res0 < _lhs0;
        ctx.V = (int)((_lhs0 ^ _res0) & (_rhs0 ^ _res0)) < 0;
        ctx.R4 = _res0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A248);
        // The constant is stored into the first word at the argument pointer. The word at
        // pointer+4 becomes R0 for FUN_02026CE8, while R4 keeps the pointer across the call.
        ctx.R0 = 0x020FF660;
        Memory.Write32(ctx.R4, ctx.R0);
        ctx.R0 = Loads.Word((ctx.R4 + 0x00000004));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
        // Bit 0 of the return address marks the Thumb state to return in.
        ctx.R14 = 0x0205A243;
        Recomp.PushActiveCall(0x0205A242);
        Funcs.FUN_02026CE8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A242))
        {
          return;
        }
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A240, 2, true);
      // The function returns its incoming pointer in R0, again as a flag-setting move.
      var _lhs1 = ctx.R4;
      var _rhs1 = 0x00000000U;
      var _res1 = (uint)(_lhs1 + _rhs1);
      ctx.N = (int)_res1 < 0;
      ctx.Z = _res1 == 0;
      ctx.C = _res1 < _lhs1;
      ctx.V = (int)((_lhs1 ^ _res1) & (_rhs1 ^ _res1)) < 0;
      ctx.R0 = _res1;
      var _p87 = ctx.R13;
      var _a88 = _p87;
      ctx.R4 = Memory.Read32(_a88);
      var _t89 = Memory.Read32(_a88 + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_a88, 2, false);
      ctx.R13 = _p87 + 8;
      Scheduler.Cycles += CPUTiming.JumpCycles(_t89, (_t89 & 1) != 0);
      // The exit path is taken when the popped target differs from the entry return address.
      // Targets from 0x0205A236 to 0x0205A24B throw; for example 0x0205A240 gives 0x0A, which is
      // below 22. Lower addresses wrap to large unsigned values and do not throw.
      if ((_t89 & ~1U) != block0)
      {
        if (((_t89 & ~1U)-0x0205A236) < 22)
        {
          throw Recomp.JumpError("FUN_0205A234", 0x0205A244, _t89);
        }
        var _ret90 = ctx.R14;
        Recomp.IndirectJump(ctx, _t89);
        Recomp.TailJump(ctx, _ret90, block0);
      }
      // Bit 5 of CPSR (the T flag) is set from bit 0 of the target.
      ctx.WriteCPSR(ctx.CPSR & ~32U | (_t89 & 1) << 5, 255);
    }
    
    public static void FUN_0205A24C(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0205A24C);
      var block0 = ctx.R14 & ~1U;
      // Values 1 to 4 name the four call sites in order. Stage k runs only while resume < k, so
      // resume 3 runs only the FUN_0202674C call and the epilogue.
      var resume = 0;
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x0205A258))
        {
          resume = 1;
        }
        else if (Recomp.TakePendingResume(0x0205A25E))
        {
          resume = 2;
        }
        else if (Recomp.TakePendingResume(0x0205A268))
        {
          resume = 3;
        }
        else if (Recomp.TakePendingResume(0x0205A26E))
        {
          resume = 4;
        }
      }
      if (resume < 1)
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A240, 6, true);
        Recomp.NoteBlock(ctx, 0x0205A24C);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
          Recomp.HandleEvents(ctx, 0x0205A24C);
        }
        // R1-R3, R4, R5 and R14 are pushed, 24 bytes in all. SP then points at the saved R1 slot.
        var _p93 = ctx.R13;
        var _a94 = _p93 - 24;
        Memory.Write32(_a94, ctx.R1);
        Memory.Write32(_a94 + 4, ctx.R2);
        Memory.Write32(_a94 + 8, ctx.R3);
        Memory.Write32(_a94 + 12, ctx.R4);
        Memory.Write32(_a94 + 16, ctx.R5);
        Memory.Write32(_a94 + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_a94, 6, true);
        ctx.R13 = _p93 - 24;
        // R4 keeps the new SP, so the pushed R1-R3 slots act as a buffer passed in R0 to three of
        // the calls. R5 keeps the entry R0 for FUN_02059D94.
        ctx.R4 = ctx.R13;
        ctx.R5 = ctx.R0;
        var _lhs2 = ctx.R4;
        var _rhs2 = 0x00000000U;
        var _res2 = (uint)(_lhs2 + _rhs2);
        ctx.N = (int)_res2 < 0;
        ctx.Z = _res2 == 0;
        ctx.C = _res2 < _lhs2;
        ctx.V = (int)((_lhs2 ^ _res2) & (_rhs2 ^ _res2)) < 0;
        ctx.R0 = _res2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205860C, true);
        ctx.R14 = 0x0205A259;
        Recomp.PushActiveCall(0x0205A258);
        Funcs.FUN_0205860C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A258))
        {
          return;
        }
      }
      if (resume < 2)
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A240, 3, true);
        var _lhs3 = ctx.R5;
        var _rhs3 = 0x00000000U;
        var _res3 = (uint)(_lhs3 + _rhs3);
        ctx.N = (int)_res3 < 0;
        ctx.Z = _res3 == 0;
        ctx.C = _res3 < _lhs3;
        ctx.V = (int)((_lhs3 ^ _res3) & (_rhs3 ^ _res3)) < 0;
        ctx.R0 = _res3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D94, true);
        ctx.R14 = 0x0205A25F;
        Recomp.PushActiveCall(0x0205A25E);
        Funcs.FUN_02059D94(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A25E))
        {
          return;
        }
      }
      if (resume < 3)
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A240, 1, true) + CPUTiming.FetchCycles(0x0205A260, 4, true);
        // The word at offset 8 of the pointer returned by FUN_02059D94 is the second argument to
        // FUN_020586E0.
        ctx.R1 = ctx.R0;
        ctx.R1 = Loads.Word((ctx.R1 + 0x00000008));
        var _lhs4 = ctx.R4;
        var _rhs4 = 0x00000000U;
        var _res4 = (uint)(_lhs4 + _rhs4);
        ctx.N = (int)_res4 < 0;
        ctx.Z = _res4 == 0;
        ctx.C = _res4 < _lhs4;
        ctx.V = (int)((_lhs4 ^ _res4) & (_rhs4 ^ _res4)) < 0;
        ctx.R0 = _res4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020586E0, true);
        ctx.R14 = 0x0205A269;
        Recomp.PushActiveCall(0x0205A268);
        Funcs.FUN_020586E0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A268))
        {
          return;
        }
      }
      if (resume < 4)
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A260, 3, true);
        var _lhs5 = ctx.R4;
        var _rhs5 = 0x00000000U;
        var _res5 = (uint)(_lhs5 + _rhs5);
        ctx.N = (int)_res5 < 0;
        ctx.Z = _res5 == 0;
        ctx.C = _res5 < _lhs5;
        ctx.V = (int)((_lhs5 ^ _res5) & (_rhs5 ^ _res5)) < 0;
        ctx.R0 = _res5;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202674C, true);
        ctx.R14 = 0x0205A26F;
        Recomp.PushActiveCall(0x0205A26E);
        Funcs.FUN_0202674C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A26E))
        {
          return;
        }
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A260, 1, true);
      var _p96 = ctx.R13;
      var _a97 = _p96;
      // R1-R3 are reloaded from the same slots the callees received through R4.
      ctx.R1 = Memory.Read32(_a97);
      ctx.R2 = Memory.Read32(_a97 + 4);
      ctx.R3 = Memory.Read32(_a97 + 8);
      ctx.R4 = Memory.Read32(_a97 + 12);
      ctx.R5 = Memory.Read32(_a97 + 16);
      var _t98 = Memory.Read32(_a97 + 20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_a97, 6, false);
      ctx.R13 = _p96 + 24;
      Scheduler.Cycles += CPUTiming.JumpCycles(_t98, (_t98 & 1) != 0);
      // The range check covers 0x0205A24E through 0x0205A26F, which is 34 bytes.
      if ((_t98 & ~1U) != block0)
      {
        if (((_t98 & ~1U)-0x0205A24E) < 34)
        {
          throw Recomp.JumpError("FUN_0205A24C", 0x0205A26E, _t98);
        }
        var _ret99 = ctx.R14;
        Recomp.IndirectJump(ctx, _t98);
        Recomp.TailJump(ctx, _ret99, block0);
      }
      ctx.WriteCPSR(ctx.CPSR & ~32U | (_t98 & 1) << 5, 255);
    }
  }
}
