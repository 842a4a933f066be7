/*
 * Recompiled ARM7 code that works on two signed 64-bit values held in R1:R0 and R3:R2, plus two
 * entry points into its later stages. FUN_037FB344 restores stacked registers and returns when
 * R3:R2 is zero. When both pairs fit in 32 signed bits, it takes a short path through
 * FUN_037FB5AC. Otherwise it makes both pairs non-negative and shifts them left, counting the
 * shifts, then tail-calls FUN_037FB41C. static_1_037FB3A8 repeats the steps from the zero check of
 * R1:R0 onward, and static_1_037FB404 shifts a three-word value by one bit before passing it on.
 * All three charge Scheduler.Cycles per block and can run events mid-body, and the first two can
 * restart at resume labels.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

// ARM7 functions.

public static partial class Funcs
{
    public static partial class Original
    {

/// <summary>
/// On the long path this leaves R1:R0 and R3:R2 as shifted magnitudes, R5 and R6 as counts, and R7,
/// R11 and R12 cleared before control moves to FUN_037FB41C.
/// </summary>
public static void FUN_037FB344(RecompContext ctx) { Recomp.NoteEntry(0x037fb344);
    // This is the entry link with the Thumb bit cleared; each return path compares the popped R14
    // against it to choose between a plain return and a jump.
    uint _saved_lr = ctx.R14 & ~1u;
    uint _op1, _op2, _res, _carry, _ret;
    // Resume probes run before any cycle charge, so a resumed call re-enters its label without
    // paying the entry block cost again.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x037fb354))
            goto resume_0x037fb354;
        if (Recomp.TakePendingResume(0x037fb374))
            goto resume_0x037fb374;
        if (Recomp.TakePendingResume(0x037fb388))
            goto resume_0x037fb388;
        if (Recomp.TakePendingResume(0x037fb398))
            goto resume_0x037fb398;
        if (Recomp.TakePendingResume(0x037fb3a8))
            goto resume_0x037fb3a8;
        if (Recomp.TakePendingResume(0x037fb3c0))
            goto resume_0x037fb3c0;
        if (Recomp.TakePendingResume(0x037fb3d4))
            goto resume_0x037fb3d4;
        if (Recomp.TakePendingResume(0x037fb3dc))
            goto resume_0x037fb3dc;
        if (Recomp.TakePendingResume(0x037fb3f4))
            goto resume_0x037fb3f4;
    }
    Scheduler.Cycles += 4;
    Recomp.NoteBlock(ctx, 0x037fb344);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037fb344);

  // ORing the two words of R3:R2 sets Z only when the whole 64-bit value is zero.
  ctx.R5 = ctx.R3 | ctx.R2;
  ctx.N = (int)ctx.R5 < 0;
  ctx.Z = ctx.R5 == 0;
  if(!ctx.Z)
  {
    Scheduler.Cycles += 4;

  }
  else
  {
    Scheduler.Cycles += 6;
    // Reads seven words at R13 into R4–R7, R11, R12 and R14, then raises R13 by 28; the last word
    // becomes the return target.
    uint _ctmp; _ctmp = ctx.R13;
    uint r_addr = _ctmp;
    ctx.R4 = Memory.Read32(r_addr);
    ctx.R5 = Memory.Read32(r_addr + 4);
    ctx.R6 = Memory.Read32(r_addr + 8);
    ctx.R7 = Memory.Read32(r_addr + 12);
    ctx.R11 = Memory.Read32(r_addr + 16);
    ctx.R12 = Memory.Read32(r_addr + 20);
    ctx.R14 = Memory.Read32(r_addr + 24);
    // Sequential read (fewer waitstates than separate reads)
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r_addr, 7);
    ctx.R13 = (uint)(_ctmp + 28);
    uint jt = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(jt, (jt & 1) != 0);
    // A popped address that differs from the entry link is either one of this function's resume
    // points, taken by the switch, or an outside target reached through IndirectJump and TailJump.
    if ((jt & ~1u) != _saved_lr)
    {
      switch (jt & ~1u)
      {
        case 0x037fb354: goto resume_0x037fb354;
        case 0x037fb388: goto resume_0x037fb388;
        case 0x037fb398: goto resume_0x037fb398;
        case 0x037fb3a8: goto resume_0x037fb3a8;
        case 0x037fb3c0: goto resume_0x037fb3c0;
        case 0x037fb3d4: goto resume_0x037fb3d4;
        case 0x037fb3dc: goto resume_0x037fb3dc;
        case 0x037fb3f4: goto resume_0x037fb3f4;
      }
      // Other targets from 0x037fb346 up to 0x037fb41c (0x037fb346 + 0xD6) have no label to
      // continue from, so they raise an error; because the subtraction is unsigned, addresses
      // below the start wrap to large values and pass this test.
      if (((jt & ~1u) - 0x037fb346) < 0xD6)
        throw Recomp.JumpError("FUN_037FB344", 0x037fb350, jt);
      uint _loc = ctx.R14;
      Recomp.IndirectJump(ctx, jt);
      Recomp.TailJump(ctx, _loc, _saved_lr);
    }
    // On an ordinary return, bit 0 of R14 is copied into CPSR bit 5, the Thumb flag.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
    return;
  }
  resume_0x037fb354:
  Scheduler.Cycles += 12;
  // (R0 >> 31) + R1 is zero exactly when R1:R0 is the sign extension of R0. R1 = 0 with R0's top
  // bit clear gives 0. R1 = 0xFFFFFFFF with the top bit set gives 1 + 0xFFFFFFFF, which wraps to
  // 0. R6 applies the same test to R3:R2.
  ctx.R5 = ctx.R0 >> 31;
  ctx.R5 = ctx.R5 + ctx.R1;
  ctx.R6 = ctx.R2 >> 31;
  ctx.R6 = ctx.R6 + ctx.R3;
  // Only when both tests give zero is the 32-bit path taken, with R2 moved into R1 as the second
  // operand.
  ctx.R6 = ctx.R5 | ctx.R6;
  ctx.N = (int)ctx.R6 < 0;
  ctx.Z = ctx.R6 == 0;
  if(!ctx.Z)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb388;
  }
  Scheduler.Cycles += 4;
    ctx.R1 = ctx.R2;
  Scheduler.Cycles += 4;
    // If the call is unwinding and this return address cannot be resumed, the routine returns at
    // once instead of continuing.
    ctx.R14 = 0x037fb374; Recomp.PushActiveCall(0x037fb374);
  Funcs.FUN_037FB5AC(ctx);
    Recomp.PopActiveCall(); if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fb374)) return;
  resume_0x037fb374:
  Scheduler.Cycles += 12;
  // When bit 0 of R4 is set, the value FUN_037FB5AC left in R1 replaces R0 as the result.
  ctx.R4 = ctx.R4 & 1;
  ctx.N = (int)ctx.R4 < 0;
  ctx.Z = ctx.R4 == 0;
  if(!ctx.Z)
  {
    ctx.R0 = ctx.R1;

  }
  // R1 becomes 0 or 0xFFFFFFFF from R0's sign, which widens the 32-bit result to a 64-bit pair
  // before the same restore and return.
  ctx.R1 = /* asr */ (uint)((int)ctx.R0 >> 31);
    uint _ctmp2; _ctmp2 = ctx.R13;
  uint r2_addr = _ctmp2;
  ctx.R4 = Memory.Read32(r2_addr);
  ctx.R5 = Memory.Read32(r2_addr + 4);
  ctx.R6 = Memory.Read32(r2_addr + 8);
  ctx.R7 = Memory.Read32(r2_addr + 12);
  ctx.R11 = Memory.Read32(r2_addr + 16);
  ctx.R12 = Memory.Read32(r2_addr + 20);
  ctx.R14 = Memory.Read32(r2_addr + 24);
  // Sequential read (fewer waitstates than separate reads)
  Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_addr, 7);
  ctx.R13 = (uint)(_ctmp2 + 28);
  uint jt2 = ctx.R14;
  Scheduler.Cycles += CPUTiming.JumpCycles(jt2, (jt2 & 1) != 0);
  if ((jt2 & ~1u) != _saved_lr)
  {
    switch (jt2 & ~1u)
    {
      case 0x037fb354: goto resume_0x037fb354;
      case 0x037fb388: goto resume_0x037fb388;
      case 0x037fb398: goto resume_0x037fb398;
      case 0x037fb3a8: goto resume_0x037fb3a8;
      case 0x037fb3c0: goto resume_0x037fb3c0;
      case 0x037fb3d4: goto resume_0x037fb3d4;
      case 0x037fb3dc: goto resume_0x037fb3dc;
      case 0x037fb3f4: goto resume_0x037fb3f4;
    }
    if (((jt2 & ~1u) - 0x037fb346) < 0xD6)
      throw Recomp.JumpError("FUN_037FB344", 0x037fb384, jt2);
    uint _loc = ctx.R14;
    Recomp.IndirectJump(ctx, jt2);
    Recomp.TailJump(ctx, _loc, _saved_lr);
  }
  ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
  return;
  l_0x037fb388:
  resume_0x037fb388:
  Scheduler.Cycles += 4;
  _op1 = ctx.R1;
  _op2 = 0;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  // N equal to V after comparing R1 with zero means R1:R0 is non-negative; otherwise the pair is
  // negated.
  if(ctx.N == ctx.V)
  {
    Scheduler.Cycles += 4;
  }
  else
  {
    Scheduler.Cycles += 4;
    // This is a 64-bit negation: the high word subtracts one more when the low word borrows. For
    // example, 0xFFFFFFFF:0xFFFFFFFF (-1) gives R0 = 1 with a borrow, so R1 = 0 - 0xFFFFFFFF - 1 =
    // 0. The smallest 64-bit value negates to itself.
    _op1 = ctx.R0;
    _op2 = 0;
    _res = _op2 - _op1;
    ctx.C = _op2 >= _op1;
    ctx.R0 = _res;
    ctx.R1 = 0u - ctx.R1 - (!ctx.C ? 1u : 0);
  }
  resume_0x037fb398:
  Scheduler.Cycles += 4;
  _op1 = ctx.R3;
  _op2 = 0;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  if(ctx.N == ctx.V)
  {
    Scheduler.Cycles += 4;
  }
  else
  {
    Scheduler.Cycles += 4;
    // This applies the same negation to R3:R2.
    _op1 = ctx.R2;
    _op2 = 0;
    _res = _op2 - _op1;
    ctx.C = _op2 >= _op1;
    ctx.V = ((int)(((_op2 ^ _op1) & (_op2 ^ _res))) < 0);
    ctx.R2 = _res;
    ctx.R3 = 0u - ctx.R3 - (!ctx.C ? 1u : 0);
  }
  resume_0x037fb3a8:
  Scheduler.Cycles += 4;
  // A zero R1:R0 goes to static_1_037FB4CC instead of the shift loops.
  ctx.R5 = ctx.R1 | ctx.R0;
  ctx.N = (int)ctx.R5 < 0;
  ctx.Z = ctx.R5 == 0;
  if(ctx.Z)
  {
    Scheduler.Cycles += 4;
    _ret = ctx.R14; Funcs.static_1_037FB4CC(ctx); Recomp.TailJump(ctx, _ret, _saved_lr);
    return;
  }
  Scheduler.Cycles += 8;
  // R5 counts shifts of R3:R2 and R6 starts at 1; if R3's top bit is already set, no shift happens
  // and R6 stays 1.
  ctx.R5 = 0;
  ctx.R6 = 1;
  ctx.N = (int)ctx.R3 < 0;
  if(ctx.N)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3d4;

  }
  l_0x037fb3c0:
  resume_0x037fb3c0:
  Scheduler.Cycles += 8;
  Recomp.NoteBlock(ctx, 0x037fb3c0);
  if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 0x037fb3c0);

  // Each pass shifts R3:R2 left by one, carrying R2's top bit into R3, until bit 63 is set; R6
  // then becomes 1 plus the count. For example, 0:1 takes 63 passes, giving R5 = 63 and R6 = 64.
  ctx.R5 = ctx.R5 + 1;
  _op1 = ctx.R2;
  _op2 = ctx.R2;
  _res = _op1 + _op2;
  ctx.C = _res < _op1;
  ctx.R2 = _res;
  _res = ctx.R3 + ctx.R3 + (ctx.C ? 1u : 0);
  ctx.N = (int)_res < 0;
  ctx.R3 = _res;
  if(ctx.N)
  {
    Scheduler.Cycles += 2;
    ctx.R6 = ctx.R6 + ctx.R5;

  }
  else
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3c0;
  }
  l_0x037fb3d4:
  resume_0x037fb3d4:
  Scheduler.Cycles += 4;
  // A negative R1 means bit 63 of R1:R0 is already set, so the second loop is skipped.
  _op1 = ctx.R1;
  _op2 = 0;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  if(ctx.N != ctx.V)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3f4;

  }
  l_0x037fb3dc:
  resume_0x037fb3dc:
  Scheduler.Cycles += 4;
  Recomp.NoteBlock(ctx, 0x037fb3dc);
  if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 0x037fb3dc);

  // The loop stops when R6 reaches 1 or bit 63 becomes set, so R1:R0 shifts at most R6 - 1 times.
  // For example, R6 = 3 with 0:1 gives two passes, ending at 0:4 with R6 = 1.
  _op1 = ctx.R6;
  _op2 = 1;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  if(ctx.Z)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3f4;

  }
  Scheduler.Cycles += 8;
  ctx.R6 = ctx.R6 - 1;
  _op1 = ctx.R0;
  _op2 = ctx.R0;
  _res = _op1 + _op2;
  ctx.C = _res < _op1;
  ctx.R0 = _res;
  _op1 = ctx.R1;
  _op2 = ctx.R1;
  _carry = ctx.C ? 1u : 0;
  _res = _op1 + _op2 + _carry;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = (ulong)_op1 + (ulong)_op2 + _carry > 4294967295UL;
  ctx.V = ((int)(((_op1 ^ _res) & (_op2 ^ _res))) < 0);
  ctx.R1 = _res;
  // This exit on a set bit 63 skips the 4-cycle charge of the loop-back branch.
  if(ctx.N)
  {
    goto l_0x037fb3f4;

  }
  Scheduler.Cycles += 4;
  goto l_0x037fb3dc;

  l_0x037fb3f4:
  resume_0x037fb3f4:
  Scheduler.Cycles += 8;
  // FUN_037FB41C receives the shifted pairs, the counts in R5 and R6, and zeroed R7, R11 and R12.
  ctx.R7 = 0;
  ctx.R12 = 0;
  ctx.R11 = 0;
  Scheduler.Cycles += 4;
    _ret = ctx.R14; Funcs.FUN_037FB41C(ctx); Recomp.TailJump(ctx, _ret, _saved_lr);
    }

    /// <summary>
    /// This entry runs only the zero check and both shift loops of FUN_037FB344, taking R1:R0 and
    /// R3:R2 as given with no sign handling or 32-bit path.
    /// </summary>
    public static void static_1_037FB3A8(RecompContext ctx) { Recomp.NoteEntry(0x037fb3a8);
    uint _saved_lr = ctx.R14 & ~1u;
    uint _op1, _op2, _res, _carry, _ret;
    // Only labels from 0x037fb3c0 onward exist here, so these probes match no earlier address.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x037fb3c0))
            goto resume_0x037fb3c0;
        if (Recomp.TakePendingResume(0x037fb3d4))
            goto resume_0x037fb3d4;
        if (Recomp.TakePendingResume(0x037fb3dc))
            goto resume_0x037fb3dc;
        if (Recomp.TakePendingResume(0x037fb3f4))
            goto resume_0x037fb3f4;
    }
    Scheduler.Cycles += 4;
    Recomp.NoteBlock(ctx, 0x037fb3a8);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037fb3a8);

  // This is the same zero test of R1:R0 as above.
  ctx.R5 = ctx.R1 | ctx.R0;
  ctx.N = (int)ctx.R5 < 0;
  ctx.Z = ctx.R5 == 0;
  if(ctx.Z)
  {
    Scheduler.Cycles += 4;
    _ret = ctx.R14; Funcs.static_1_037FB4CC(ctx); Recomp.TailJump(ctx, _ret, _saved_lr);
    return;
  }
  Scheduler.Cycles += 8;
  ctx.R5 = 0;
  ctx.R6 = 1;
  ctx.N = (int)ctx.R3 < 0;
  if(ctx.N)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3d4;

  }
  l_0x037fb3c0:
  resume_0x037fb3c0:
  Scheduler.Cycles += 8;
  Recomp.NoteBlock(ctx, 0x037fb3c0);
  if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 0x037fb3c0);

  // This is the same normalising loop for R3:R2.
  ctx.R5 = ctx.R5 + 1;
  _op1 = ctx.R2;
  _op2 = ctx.R2;
  _res = _op1 + _op2;
  ctx.C = _res < _op1;
  ctx.R2 = _res;
  _res = ctx.R3 + ctx.R3 + (ctx.C ? 1u : 0);
  ctx.N = (int)_res < 0;
  ctx.R3 = _res;
  if(ctx.N)
  {
    Scheduler.Cycles += 2;
    ctx.R6 = ctx.R6 + ctx.R5;

  }
  else
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3c0;
  }
  l_0x037fb3d4:
  resume_0x037fb3d4:
  Scheduler.Cycles += 4;
  _op1 = ctx.R1;
  _op2 = 0;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  if(ctx.N != ctx.V)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3f4;

  }
  l_0x037fb3dc:
  resume_0x037fb3dc:
  Scheduler.Cycles += 4;
  Recomp.NoteBlock(ctx, 0x037fb3dc);
  if (Scheduler.Cycles >= Scheduler.NextEvent)
    Recomp.HandleEvents(ctx, 0x037fb3dc);

  // This is the same bounded loop for R1:R0.
  _op1 = ctx.R6;
  _op2 = 1;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  if(ctx.Z)
  {
    Scheduler.Cycles += 4;
    goto l_0x037fb3f4;

  }
  Scheduler.Cycles += 8;
  ctx.R6 = ctx.R6 - 1;
  _op1 = ctx.R0;
  _op2 = ctx.R0;
  _res = _op1 + _op2;
  ctx.C = _res < _op1;
  ctx.R0 = _res;
  _op1 = ctx.R1;
  _op2 = ctx.R1;
  _carry = ctx.C ? 1u : 0;
  _res = _op1 + _op2 + _carry;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = (ulong)_op1 + (ulong)_op2 + _carry > 4294967295UL;
  ctx.V = ((int)(((_op1 ^ _res) & (_op2 ^ _res))) < 0);
  ctx.R1 = _res;
  if(ctx.N)
  {
    goto l_0x037fb3f4;

  }
  Scheduler.Cycles += 4;
  goto l_0x037fb3dc;

  l_0x037fb3f4:
  resume_0x037fb3f4:
  Scheduler.Cycles += 8;
  ctx.R7 = 0;
  ctx.R12 = 0;
  ctx.R11 = 0;
  Scheduler.Cycles += 4;
    _ret = ctx.R14; Funcs.FUN_037FB41C(ctx); Recomp.TailJump(ctx, _ret, _saved_lr);
    }

    /// <summary>
    /// Sets bit 0 of R12 and decrements R6, then either leaves through static_1_037FB474 when R6
    /// reaches zero or shifts R7:R1:R0 left by one bit.
    /// </summary>
    public static void static_1_037FB404(RecompContext ctx) { Recomp.NoteEntry(0x037fb404);
    uint _saved_lr = ctx.R14 & ~1u;
    uint _op1, _op2, _res, _carry, _ret;
    Scheduler.Cycles += 6;
    Recomp.NoteBlock(ctx, 0x037fb404);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x037fb404);

  ctx.R12 = ctx.R12 | 1;
  _op1 = ctx.R6;
  _op2 = 1;
  _res = _op1 - _op2;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = _op1 >= _op2;
  ctx.V = ((int)(((_op1 ^ _op2) & (_op1 ^ _res))) < 0);
  ctx.R6 = _res;
  // With R6 = 1 on entry, the decrement gives zero and no shift happens.
  if(ctx.Z)
  {
    Scheduler.Cycles += 4;
    _ret = ctx.R14; Funcs.static_1_037FB474(ctx); Recomp.TailJump(ctx, _ret, _saved_lr);
    return;
  }
  Scheduler.Cycles += 6;
  // Carries chain through all three words: R0's top bit goes into R1, and R1's into R7. For
  // example, 0:0x80000000:0x80000000 becomes 1:1:0.
  _op1 = ctx.R0;
  _op2 = ctx.R0;
  _res = _op1 + _op2;
  ctx.C = _res < _op1;
  ctx.R0 = _res;
  _op1 = ctx.R1;
  _op2 = ctx.R1;
  _carry = ctx.C ? 1u : 0;
  _res = _op1 + _op2 + _carry;
  ctx.C = (ulong)_op1 + (ulong)_op2 + _carry > 4294967295UL;
  ctx.R1 = _res;
  _op1 = ctx.R7;
  _op2 = ctx.R7;
  _carry = ctx.C ? 1u : 0;
  _res = _op1 + _op2 + _carry;
  ctx.N = (int)_res < 0;
  ctx.Z = _res == 0;
  ctx.C = (ulong)_op1 + (ulong)_op2 + _carry > 4294967295UL;
  ctx.V = ((int)(((_op1 ^ _res) & (_op2 ^ _res))) < 0);
  ctx.R7 = _res;
  // Control continues in FUN_037FB41C with the shifted words and the reduced R6.
  Funcs.FUN_037FB41C(ctx);
    }
    }
}
