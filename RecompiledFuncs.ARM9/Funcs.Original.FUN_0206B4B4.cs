/*
 * Runs one ARM Thumb routine against the register context `ctx` and charges the cost of each
 * stretch of instructions to `Scheduler.Cycles`. The routine keeps R4 (the incoming R0) as a base
 * pointer and syncs several cached words at R4+44..+60 with values read through the pointer at
 * R4+8. When a cached value changes, it calls out to other `Funcs` routines. It then updates an
 * accumulator at R4+64/+68 and writes packed halfwords and scaled words into the block that R4+36
 * points to. Each call site is bracketed by `PushActiveCall`/`PopActiveCall` and has a label, so
 * an unwound run can re-enter at that label through the pending-resume dispatch at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_0206B4B4(RecompContext ctx)
    {
      Recomp.NoteEntry(0x0206B4B4u);
      // The caller's return address with the Thumb bit cleared. The epilogue compares the popped
      // PC against it to recognise a normal return.
      uint __target = (ctx.R14 & ~1u);
      // On a resumed run, `TakePendingResume` picks the label just after the call that was
      // interrupted. Execution continues there instead of redoing the prologue, so it relies on
      // the stack frame and R4 still holding what the first run left.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x0206B4C6u))
          goto L_0206B4C6;
        if (Recomp.TakePendingResume(0x0206B4C8u))
          goto L_0206B4C8;
        if (Recomp.TakePendingResume(0x0206B4F0u))
          goto L_0206B4F0;
        if (Recomp.TakePendingResume(0x0206B4F2u))
          goto L_0206B4F2;
        if (Recomp.TakePendingResume(0x0206B504u))
          goto L_0206B504;
        if (Recomp.TakePendingResume(0x0206B516u))
          goto L_0206B516;
        if (Recomp.TakePendingResume(0x0206B520u))
          goto L_0206B520;
        if (Recomp.TakePendingResume(0x0206B56Cu))
          goto L_0206B56C;
        if (Recomp.TakePendingResume(0x0206B57Au))
          goto L_0206B57A;
        if (Recomp.TakePendingResume(0x0206B57Cu))
          goto L_0206B57C;
        if (Recomp.TakePendingResume(0x0206B59Cu))
          goto L_0206B59C;
        if (Recomp.TakePendingResume(0x0206B59Eu))
          goto L_0206B59E;
        if (Recomp.TakePendingResume(0x0206B5A6u))
          goto L_0206B5A6;
        if (Recomp.TakePendingResume(0x0206B5B2u))
          goto L_0206B5B2;
        if (Recomp.TakePendingResume(0x0206B5C4u))
          goto L_0206B5C4;
        if (Recomp.TakePendingResume(0x0206B5DAu))
          goto L_0206B5DA;
        if (Recomp.TakePendingResume(0x0206B608u))
          goto L_0206B608;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4A0u, 5, true);
      Recomp.NoteBlock(ctx, 0x0206B4B4u);
      // Pending scheduler events are serviced once the cycle count reaches `NextEvent`, before any
      // of the routine's own work.
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x0206B4B4u);
      uint __sp = ctx.R13;
      // Pushes R3, R4, R5 and LR as a 16-byte frame below SP, lowest register at the lowest
      // address. The epilogue pops them in the same order.
      uint __sp_base = __sp - 0x10u;
      Memory.Write32(__sp_base + 0x00000000u, ctx.R3);
      Memory.Write32(__sp_base + 0x00000004u, ctx.R4);
      Memory.Write32(__sp_base + 0x00000008u, ctx.R5);
      Memory.Write32(__sp_base + 0x0000000Cu, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_base, 4, true);
      ctx.R13 = __sp - 0x10u;
      // R4 keeps the incoming R0 for the whole routine, and every field access below is an offset
      // from it.
      ctx.R4 = ctx.R0;
      ctx.R0 = Loads.Word((ctx.R4 + 20u));
      uint __a20Lhs = ctx.R0;
      uint __a20Rhs = 0u;
      uint __a20r = unchecked(__a20Lhs - __a20Rhs);
      ctx.N = (__a20r & 0x80000000u) != 0u;
      ctx.V = ((((__a20Lhs ^ __a20Rhs) & (__a20Lhs ^ __a20r)) & 0x80000000u) != 0u);
      // N==V after comparing with zero means the word at R4+20 is signed >= 0. Negative values
      // take the negate, shift, negate path instead.
      if (ctx.N == ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B4C6u, true);
        goto L_0206B4C6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4A0u, 1, true) + CPUTiming.FetchCycles(0x0206B4C0u, 3, true);
      // Negating around the arithmetic shift makes the division by 4096 round toward zero. For
      // example, -5000 gives -(5000>>12) = -1, whereas a plain `>>12` would give -2.
      ctx.R0 = unchecked(0u - ctx.R0);
      ctx.R0 = (uint)((int)ctx.R0 >> 12);
      ctx.R1 = unchecked(0u - ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B4C8u, true);
      goto L_0206B4C8;
      L_0206B4C6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4C0u, 1, true);
      ctx.R1 = (uint)((int)ctx.R0 >> 12);
      L_0206B4C8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4C0u, 10, true);
      ctx.R0 = 31u;
      // Keeps the low 5 bits of the quotient and adds 32, so the halfword stored at [R4+36]+86 is
      // always in the range 32..63.
      ctx.R1 = ctx.R1 & ctx.R0;
      ctx.R0 = Loads.Word((ctx.R4 + 36u));
      ctx.R1 = ctx.R1 + 32u;
      ctx.R0 = ctx.R0 + 86u;
      Memory.Write16(ctx.R0, (ushort)ctx.R1);
      ctx.R0 = Loads.Word((ctx.R4 + 40u));
      // Shifting left 31 and then right 31 isolates bit 0 of the flags word at R4+40. That bit
      // chooses between the single-value path (set) and the two-value path at L_0206B4F2 (clear).
      ctx.R0 = ctx.R0 << 31;
      uint __r20 = ctx.R0 >> 31;
      ctx.Z = __r20 == 0u;
      ctx.R0 = __r20;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B4F2u, true);
        goto L_0206B4F2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4C0u, 2, true) + CPUTiming.FetchCycles(0x0206B4E0u, 3, true);
      ctx.R0 = Loads.Word((ctx.R4 + 8u));
      ctx.R1 = Loads.Word((ctx.R0 + 12u));
      ctx.R0 = Loads.Word((ctx.R4 + 44u));
      uint __r21 = unchecked(ctx.R0 - ctx.R1);
      ctx.Z = __r21 == 0u;
      // If the cached word at R4+44 already equals the word at offset 12 of the object that R4+8
      // points to, nothing is refreshed and control goes straight to the R4+52 check.
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B520u, true);
        goto L_0206B520;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4E0u, 5, true);
      ctx.R0 = Loads.Word((ctx.R4 + 36u));
      // Stores the new value into the R4+44 cache before the call. R1 still holds that value as
      // the call's second argument, and R0 becomes [R4+36]+92.
      Memory.Write32((ctx.R4 + 44u), ctx.R1);
      uint __a35Lhs = ctx.R0;
      uint __a35Rhs = 92u;
      uint __a35r = unchecked(__a35Lhs + __a35Rhs);
      ctx.N = (__a35r & 0x80000000u) != 0u;
      ctx.Z = (__a35r == 0u);
      ctx.C = (__a35r < __a35Lhs);
      ctx.V = (((__a35Lhs ^ __a35r) & (__a35Rhs ^ __a35r) & 0x80000000u) != 0u);
      ctx.R0 = __a35r;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B614u, true);
      // LR is set to the resume address with bit 0 set, which marks a Thumb return. If the callee
      // is unwinding and `TryResumeAt` cannot continue here, this routine returns at once and
      // leaves its frame on the stack.
      ctx.R14 = 0x0206B4F1u;
      Recomp.PushActiveCall(0x0206B4F0u);
      Funcs.FUN_0206B614(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B4F0u))
        return;
      L_0206B4F0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4E0u, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B520u, true);
      goto L_0206B520;
      L_0206B4F2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4E0u, 5, true);
      ctx.R2 = Loads.Word((ctx.R4 + 8u));
      ctx.R1 = Loads.Word((ctx.R4 + 44u));
      ctx.R0 = Loads.Word((ctx.R2 + 12u));
      uint __r31 = unchecked(ctx.R1 - ctx.R0);
      ctx.Z = __r31 == 0u;
      uint __r30;
      // Both cached words have to match for the call to be skipped: R4+44 against source offset
      // 12, and R4+48 against source offset 32. A mismatch in either one falls through to
      // L_0206B504.
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B504u, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B4E0u, 2, true) + CPUTiming.FetchCycles(0x0206B500u, 2, true);
        ctx.R1 = Loads.Word((ctx.R4 + 48u));
        ctx.R0 = Loads.Word((ctx.R2 + 32u));
        __r30 = unchecked(ctx.R1 - ctx.R0);
        ctx.Z = __r30 == 0u;
        if (ctx.Z)
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B520u, true);
          goto L_0206B520;
        }
      }
      L_0206B504:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B500u, 8, true);
      // Refreshes both caches: R4+48 takes source offset 32 and R4+44 takes source offset 12. The
      // source pointer is re-read from R4+8 for the second value.
      ctx.R1 = Loads.Word((ctx.R2 + 32u));
      ctx.R0 = Loads.Word((ctx.R4 + 8u));
      Memory.Write32((ctx.R4 + 48u), ctx.R1);
      ctx.R0 = Loads.Word((ctx.R0 + 12u));
      ctx.R2 = 1u;
      Memory.Write32((ctx.R4 + 44u), ctx.R0);
      uint __r22 = ctx.R1;
      ctx.Z = __r22 == 0u;
      // R2 becomes a 0/1 argument for `FUN_0205F714`. It is 1 when the new offset-32 value is
      // nonzero and 0 when it is zero.
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B516u, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B500u, 1, true);
        ctx.R2 = 0u;
      }
      L_0206B516:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B500u, 5, true);
      ctx.R0 = Loads.Word((ctx.R4 + 36u));
      ctx.R1 = Loads.Word((ctx.R4 + 44u));
      uint __a62Lhs = ctx.R0;
      uint __a62Rhs = 92u;
      uint __a62r = unchecked(__a62Lhs + __a62Rhs);
      ctx.N = (__a62r & 0x80000000u) != 0u;
      ctx.Z = (__a62r == 0u);
      ctx.C = (__a62r < __a62Lhs);
      ctx.V = (((__a62Lhs ^ __a62r) & (__a62Rhs ^ __a62r) & 0x80000000u) != 0u);
      ctx.R0 = __a62r;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F714u, true);
      ctx.R14 = 0x0206B521u;
      Recomp.PushActiveCall(0x0206B520u);
      Funcs.FUN_0205F714(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B520u))
        return;
      L_0206B520:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B520u, 5, true);
      ctx.R0 = Loads.Word((ctx.R4 + 8u));
      ctx.R1 = Loads.Word((ctx.R0 + 36u));
      ctx.R0 = Loads.Word((ctx.R4 + 52u));
      uint __r32 = unchecked(ctx.R0 - ctx.R1);
      ctx.Z = __r32 == 0u;
      // The block below runs only when the word at offset 36 of the source object differs from the
      // R4+52 cache. The cache is then updated, and the block is skipped again if the new value is
      // zero.
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B57Cu, true);
        goto L_0206B57C;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B520u, 3, true);
      Memory.Write32((ctx.R4 + 52u), ctx.R1);
      uint __r23 = ctx.R1;
      ctx.Z = __r23 == 0u;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B57Cu, true);
        goto L_0206B57C;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B520u, 8, true) + CPUTiming.FetchCycles(0x0206B540u, 16, true) + CPUTiming.FetchCycles(0x0206B560u, 6, true);
      ctx.R1 = Loads.Word((ctx.R4 + 40u));
      ctx.R0 = 2u;
      // Sets bit 1 of the flags word at R4+40. That bit later enables the scaled writes at
      // L_0206B5DA, so taking this path also turns those writes on.
      ctx.R0 = ctx.R0 | ctx.R1;
      ctx.R1 = Loads.Word((ctx.R4 + 36u));
      Memory.Write32((ctx.R4 + 40u), ctx.R0);
      ctx.R2 = ctx.R1;
      ctx.R0 = Loads.Word((ctx.R1 + 108u));
      ctx.R2 = ctx.R2 + 148u;
      ctx.R3 = Loads.Word(ctx.R2);
      ctx.R2 = 1u;
      // Clears bit 0 and then ORs it back in, so the word at [R4+36]+148 ends up with bit 0 set.
      ctx.R3 = ctx.R3 & ~ctx.R2;
      ctx.R2 = 1u;
      ctx.R0 = Loads.Word((ctx.R0 + 28u));
      ctx.R3 = ctx.R3 | ctx.R2;
      ctx.R1 = ctx.R1 + 148u;
      Memory.Write32(ctx.R1, ctx.R3);
      ctx.R3 = Loads.Halfword((ctx.R0 + 6u));
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206B60Cu);
      ctx.R1 = 4294955007u;
      ctx.R5 = ctx.R2 << 12;
      // The mask 0xFFFFCFFF clears bits 12 and 13 of the halfword at offset 6. OR-ing in 3<<12
      // then sets both bits, and every other bit is kept.
      ctx.R3 = ctx.R3 & ctx.R1;
      ctx.R1 = 3u;
      ctx.R1 = ctx.R1 << 12;
      ctx.R1 = ctx.R1 | ctx.R3;
      Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R1);
      ctx.R1 = Loads.Word((ctx.R4 + 36u));
      // Adding zero copies R5 (1<<12 = 4096) into R0 and sets the flags. R0 = 4096 and R1 = a
      // halfword at offset 16 are the arguments, and the result is stored at R4+56.
      uint __a79Lhs = ctx.R5;
      uint __a79Rhs = 0u;
      uint __a79r = unchecked(__a79Lhs + __a79Rhs);
      ctx.N = (__a79r & 0x80000000u) != 0u;
      ctx.Z = (__a79r == 0u);
      ctx.C = (__a79r < __a79Lhs);
      ctx.V = (((__a79Lhs ^ __a79r) & (__a79Rhs ^ __a79r) & 0x80000000u) != 0u);
      ctx.R0 = __a79r;
      ctx.R1 = Loads.Word((ctx.R1 + 120u));
      ctx.R1 = Loads.Halfword((ctx.R1 + 16u));
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
      ctx.R14 = 0x0206B56Du;
      Recomp.PushActiveCall(0x0206B56Cu);
      Funcs.FUN_020185E8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B56Cu))
        return;
      L_0206B56C:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B560u, 7, true);
      Memory.Write32((ctx.R4 + 56u), ctx.R0);
      ctx.R1 = Loads.Word((ctx.R4 + 36u));
      // Makes the same call with 4096 and the halfword at offset 18, and stores that result at
      // R4+60. R5 is still 4096 here because nothing in between writes it.
      uint __a83Lhs = ctx.R5;
      uint __a83Rhs = 0u;
      uint __a83r = unchecked(__a83Lhs + __a83Rhs);
      ctx.N = (__a83r & 0x80000000u) != 0u;
      ctx.Z = (__a83r == 0u);
      ctx.C = (__a83r < __a83Lhs);
      ctx.V = (((__a83Lhs ^ __a83r) & (__a83Rhs ^ __a83r) & 0x80000000u) != 0u);
      ctx.R0 = __a83r;
      ctx.R1 = Loads.Word((ctx.R1 + 120u));
      ctx.R1 = Loads.Halfword((ctx.R1 + 18u));
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
      ctx.R14 = 0x0206B57Bu;
      Recomp.PushActiveCall(0x0206B57Au);
      Funcs.FUN_020185E8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B57Au))
        return;
      L_0206B57A:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B560u, 1, true);
      Memory.Write32((ctx.R4 + 60u), ctx.R0);
      L_0206B57C:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B560u, 2, true) + CPUTiming.FetchCycles(0x0206B580u, 2, true);
      ctx.R1 = Loads.Word((ctx.R4 + 8u));
      ctx.R0 = Loads.Word((ctx.R1 + 8u));
      uint __a86Lhs = ctx.R0;
      uint __a86Rhs = 28u;
      uint __a86r = unchecked(__a86Lhs - __a86Rhs);
      ctx.Z = (__a86r == 0u);
      ctx.V = (((__a86Lhs ^ __a86Rhs) & (__a86Lhs ^ __a86r) & 0x80000000u) != 0u);
      // The accumulator update runs only when the source object's word at offset 8 is 28 and its
      // word at offset 12 is 12. Any other pair skips to L_0206B5DA.
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B5DAu, true);
        goto L_0206B5DA;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B580u, 3, true);
      ctx.R0 = Loads.Word((ctx.R1 + 12u));
      uint __a84Lhs = ctx.R0;
      uint __a84Rhs = 12u;
      uint __a84r = unchecked(__a84Lhs - __a84Rhs);
      ctx.Z = (__a84r == 0u);
      ctx.V = (((__a84Lhs ^ __a84Rhs) & (__a84Lhs ^ __a84r) & 0x80000000u) != 0u);
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B5DAu, true);
        goto L_0206B5DA;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B580u, 5, true);
      // Adds the step at R4+68 to the accumulator at R4+64 and stores the sum. R5 then gets the
      // sum divided by 4096, rounded toward zero in the same way as at the start of the routine.
      ctx.R1 = Loads.Word((ctx.R4 + 64u));
      ctx.R0 = Loads.Word((ctx.R4 + 68u));
      uint __r24 = ctx.R1 + ctx.R0;
      ctx.N = (__r24 & 0x80000000u) != 0u;
      ctx.R0 = __r24;
      Memory.Write32((ctx.R4 + 64u), ctx.R0);
      if (!ctx.N)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B59Cu, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B580u, 4, true);
        ctx.R0 = unchecked(0u - ctx.R0);
        ctx.R0 = (uint)((int)ctx.R0 >> 12);
        ctx.R5 = unchecked(0u - ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B59Eu, true);
        goto L_0206B59E;
      }
      L_0206B59C:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B580u, 1, true);
      ctx.R5 = (uint)((int)ctx.R0 >> 12);
      L_0206B59E:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B580u, 1, true) + CPUTiming.FetchCycles(0x0206B5A0u, 1, true);
      uint __a70Lhs = ctx.R5;
      uint __a70Rhs = 31u;
      uint __a70r = unchecked(__a70Lhs - __a70Rhs);
      ctx.N = (__a70r & 0x80000000u) != 0u;
      ctx.V = (((__a70Lhs ^ __a70Rhs) & (__a70Lhs ^ __a70r) & 0x80000000u) != 0u);
      // If R5 >= 31 (signed), control goes to L_0206B5A6. If R5 is in 1..30, control goes to
      // L_0206B5C4 and the step update is skipped. If R5 <= 0, control falls into L_0206B5A6. So
      // the step changes only when the integer part leaves 1..30.
      if (ctx.N == ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B5A6u, true);
        goto L_0206B5A6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5A0u, 2, true);
      uint __a71Lhs = ctx.R5;
      uint __a71Rhs = 0u;
      uint __a71r = unchecked(__a71Lhs - __a71Rhs);
      ctx.N = (__a71r & 0x80000000u) != 0u;
      ctx.Z = (__a71r == 0u);
      ctx.V = (((__a71Lhs ^ __a71Rhs) & (__a71Lhs ^ __a71r) & 0x80000000u) != 0u);
      if (!ctx.Z)
      {
        if (ctx.N == ctx.V)
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B5C4u, true);
          goto L_0206B5C4;
        }
      }
      L_0206B5A6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5A0u, 6, true);
      ctx.R0 = Loads.Word((ctx.R4 + 68u));
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206B610u);
      // R0:R1 is the step at R4+68 sign-extended to 64 bits. R2:R3 is -4096 as a 64-bit pair:
      // 0xFFFFF000 in the low word and 0xFFFFFFFF in the high word, produced by the arithmetic
      // shift. C takes bit 11, the last bit shifted out.
      ctx.R2 = 4294963200u;
      ctx.R1 = (uint)((int)ctx.R0 >> 31);
      uint __r34 = (uint)((int)ctx.R2 >> 12);
      ctx.N = (__r34 & 0x80000000u) != 0u;
      ctx.Z = __r34 == 0u;
      ctx.C = ((ctx.R2 & 0x00000800u) != 0u);
      ctx.R3 = __r34;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
      ctx.R14 = 0x0206B5B3u;
      Recomp.PushActiveCall(0x0206B5B2u);
      Funcs.FUN_020185C8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B5B2u))
        return;
      L_0206B5B2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5A0u, 7, true) + CPUTiming.FetchCycles(0x0206B5C0u, 2, true);
      ctx.R2 = 2u;
      ctx.R3 = 0u;
      // Adds 2048 (2<<10) to the 64-bit result in R0:R1, carrying into R1. It then keeps bits
      // 12..43 as the new step, which rounds the shift by 12 to nearest. For example, 0x1800 +
      // 0x800 = 0x2000, which gives 2.
      ctx.R2 = ctx.R2 << 10;
      uint __a75Lhs = ctx.R0;
      uint __a75Rhs = ctx.R2;
      uint __a75r = unchecked(__a75Lhs + __a75Rhs);
      ctx.C = (__a75r < __a75Lhs);
      ctx.R2 = __a75r;
      ctx.R1 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u);
      ctx.R0 = ctx.R1 << 20;
      ctx.R1 = ctx.R2 >> 12;
      ctx.R1 = ctx.R1 | ctx.R0;
      Memory.Write32((ctx.R4 + 68u), ctx.R1);
      L_0206B5C4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5C0u, 11, true);
      // Packs three fields into the halfword at [R4+36]+88: R5 in the low bits, 0x3E0 (62<<4) in
      // bits 5..9, and 31-R5 from bit 10 up. With R5 = 10 this gives 10 | 0x3E0 | 0x5400 = 0x57EA.
      ctx.R0 = 62u;
      ctx.R0 = ctx.R0 << 4;
      ctx.R1 = ctx.R5;
      ctx.R1 = ctx.R1 | ctx.R0;
      ctx.R0 = 31u;
      ctx.R0 = unchecked(ctx.R0 - ctx.R5);
      ctx.R0 = ctx.R0 << 10;
      ctx.R1 = ctx.R1 | ctx.R0;
      ctx.R0 = Loads.Word((ctx.R4 + 36u));
      uint __a88Lhs = ctx.R0;
      uint __a88Rhs = 88u;
      uint __a88r = unchecked(__a88Lhs + __a88Rhs);
      ctx.V = (((__a88Lhs ^ __a88r) & (__a88Rhs ^ __a88r) & 0x80000000u) != 0u);
      ctx.R0 = __a88r;
      Memory.Write16(ctx.R0, (ushort)ctx.R1);
      L_0206B5DA:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5C0u, 3, true) + CPUTiming.FetchCycles(0x0206B5E0u, 1, true);
      ctx.R0 = Loads.Word((ctx.R4 + 40u));
      // Tests bit 1 of R4+40, the bit set by the block after the R4+52 check. When it is clear,
      // the routine goes straight to the epilogue.
      ctx.R0 = ctx.R0 << 30;
      uint __r26 = ctx.R0 >> 31;
      ctx.N = (__r26 & 0x80000000u) != 0u;
      ctx.Z = __r26 == 0u;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R0 = __r26;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B608u, true);
        goto L_0206B608;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B5E0u, 15, true) + CPUTiming.FetchCycles(0x0206B600u, 4, true);
      ctx.R0 = Loads.Word((ctx.R4 + 8u));
      ctx.R1 = Loads.Word((ctx.R4 + 56u));
      ctx.R0 = Loads.Word((ctx.R0 + 40u));
      ctx.R2 = ctx.R1;
      // The offset-40 word of the source object times the R4+56 result, plus 4096, is stored at
      // [R4+36]+132. The 32-bit multiply keeps only the low word of the product.
      uint __r41 = ctx.R0 * ctx.R2;
      ctx.R2 = __r41;
      ctx.R0 = 1u;
      ctx.R1 = Loads.Word((ctx.R4 + 36u));
      ctx.R0 = ctx.R0 << 12;
      ctx.R2 = ctx.R2 + ctx.R0;
      ctx.R1 = ctx.R1 + 132u;
      Memory.Write32(ctx.R1, ctx.R2);
      ctx.R1 = Loads.Word((ctx.R4 + 8u));
      ctx.R2 = Loads.Word((ctx.R4 + 60u));
      ctx.R1 = Loads.Word((ctx.R1 + 44u));
      // The R4+60 result times the source object's offset-44 word, plus the 4096 still in R0, is
      // stored at [R4+36]+136.
      uint __r35 = ctx.R2 * ctx.R1;
      ctx.R1 = __r35;
      ctx.R1 = ctx.R1 + ctx.R0;
      ctx.R0 = Loads.Word((ctx.R4 + 36u));
      uint __a96Lhs = ctx.R0;
      uint __a96Rhs = 136u;
      uint __a96r = unchecked(__a96Lhs + __a96Rhs);
      ctx.N = (__a96r & 0x80000000u) != 0u;
      ctx.Z = (__a96r == 0u);
      ctx.C = (__a96r < __a96Lhs);
      ctx.V = (((__a96Lhs ^ __a96r) & (__a96Rhs ^ __a96r) & 0x80000000u) != 0u);
      ctx.R0 = __a96r;
      Memory.Write32(ctx.R0, ctx.R1);
      L_0206B608:
      uint __spl0;
      do
      {
        // Pops R3, R4 and R5 and takes the saved LR as the new PC, then releases the 16-byte
        // frame.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206B600u, 1, true);
        uint __spm0 = ctx.R13;
        uint __spb0 = __spm0;
        ctx.R3 = Memory.Read32(__spb0 + 0x0u);
        ctx.R4 = Memory.Read32(__spb0 + 0x4u);
        ctx.R5 = Memory.Read32(__spb0 + 0x8u);
        __spl0 = Memory.Read32(__spb0 + 0xCu);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(__spb0, 4, false);
        ctx.R13 = __spm0 + 0x10u;
        Scheduler.Cycles += CPUTiming.JumpCycles(__spl0, (__spl0 & 1u) != 0u);
        // A popped address equal to the entry LR is an ordinary return. Addresses that match
        // labels inside this routine jump back into it.
        if ((__spl0 & ~1u) == __target) goto L_Exit;
        switch (__spl0 & ~1u)
        {
          case 0x0206B4C6u:
            goto L_0206B4C6;
          case 0x0206B4C8u:
            goto L_0206B4C8;
          case 0x0206B4F2u:
            goto L_0206B4F2;
          case 0x0206B504u:
            goto L_0206B504;
          case 0x0206B516u:
            goto L_0206B516;
          case 0x0206B520u:
            goto L_0206B520;
          case 0x0206B57Cu:
            goto L_0206B57C;
          case 0x0206B59Cu:
            goto L_0206B59C;
          case 0x0206B59Eu:
            goto L_0206B59E;
          case 0x0206B5A6u:
            goto L_0206B5A6;
          case 0x0206B5C4u:
            goto L_0206B5C4;
          case 0x0206B5DAu:
            goto L_0206B5DA;
          case 0x0206B608u:
            goto L_0206B608;
          default:
            // Any other address inside 0x0206B4B6..0x0206B613 (0x0206B4B6 + 0x15E is the routine's
            // end) has no label here and raises a jump error. Addresses outside the routine go
            // through `IndirectJump`, then `TailJump` with the saved R14 and the entry target.
            if ((__spl0 & ~1u) - 0x0206B4B6u < 0x15Eu)
              throw Recomp.JumpError("FUN_0206B4B4", 0x0206B608u, __spl0);
            {
              uint r14 = ctx.R14;
              Recomp.IndirectJump(ctx, __spl0);
              Recomp.TailJump(ctx, r14, __target);
            }
            goto L_Exit;
        }
      }
      while (true);
      // CPSR bit 5 (the Thumb bit) follows bit 0 of the return address.
      L_Exit:
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__spl0 & 0x00000001u) << 5), 255);
    }
  }
}
