/*
 * Two recompiled Thumb routines that share the RecompContext registers, the memory helpers and the
 * Scheduler cycle count. The first loads three signed words through the pointers in R0 to R2. It
 * returns in R0 the first word clamped between the other two, whichever order those bounds are in.
 * The second copies a fixed-layout record from the source in R1 to the destination in R0 in
 * several runs, then calls FUN_02056E40 for the part at offset 592, and returns the destination.
 * Both start by handling pending resumes, charge cycles and poll events at block starts, and
 * return through a target checked against their own labels.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

/// <summary>Recompiled functions.</summary>
public static partial class Funcs
{
  /// <summary>Original versions of recompiled functions.</summary>
  public static partial class Original
  {
    /// <summary>
    /// 0x02043af4 - 0x02043b1c.<br />
    /// Size: 40 bytes.
    /// </summary>
    public static void FUN_02043AF4(RecompContext ctx)
    {
      Recomp.NoteEntry(0x2043af4U);
      // The entry link address with the Thumb bit cleared. A return target equal to it ends the
      // function with a plain return; any other target is dispatched below.
      uint __lr = ctx.R14 & ~1U;
      // When a resume is pending, execution re-enters at the label whose address TakePendingResume
      // accepts, which skips the loads and comparisons before it. If no address matches, the
      // function runs from the top.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x2043b06U))
          goto L0;
        if (Recomp.TakePendingResume(0x2043b0eU))
          goto L1;
        if (Recomp.TakePendingResume(0x2043b16U))
          goto L2;
        if (Recomp.TakePendingResume(0x2043b1cU))
          goto L3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043ae0U, 5, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043af4);
      // Events are handled only at block starts, once the accumulated cycles reach the next
      // scheduled event.
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043af4);
      // R0, R1 and R2 arrive as pointers, and each is replaced by the 32-bit word it points to. R0
      // is then the value, and R1 and R2 are the two bounds.
      ctx.R2 = Loads.Word(ctx.R2);
      ctx.R1 = Loads.Word(ctx.R1);
      {
        // This is a signed compare of R1 with R2: N equal to V means R1 >= R2. Only N and V are
        // set because only that test reads them.
        uint c_lhs = ctx.R1, c_rhs = ctx.R2;
        uint result = c_lhs - c_rhs;
        ctx.N = (int)result < 0; ctx.V = ((int)((c_lhs ^ c_rhs) & (c_lhs ^ result))) < 0;
      }
      ctx.R0 = Loads.Word(ctx.R0);
      // Bounds in descending order (R1 >= R2) go to L1. Otherwise R1 is the lower bound and R2 is
      // the upper bound.
      if (ctx.N == ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b0eU, thumb: true);
        goto L1;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043ae0U, 1, thumb: true) + CPUTiming.FetchCycles(0x2043b00U, 1, thumb: true);
      {
        // Signed compare of the value with the lower bound R1.
        uint c_lhs = ctx.R0, c_rhs = ctx.R1;
        uint result = c_lhs - c_rhs;
        ctx.N = (int)result < 0; ctx.V = ((int)((c_lhs ^ c_rhs) & (c_lhs ^ result))) < 0;
      }
      // A value at or above R1 falls through to L0 to check the upper bound; below it, R0 becomes
      // R1. Example: value 2 with bounds 3 and 10 returns 3.
      if (ctx.N == ctx.V)
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b06U, thumb: true);
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
        {
          // This is a flag-setting move: adding zero sets N and Z from the copied value and always
          // clears C and V.
          uint op = ctx.R1, add = 0; uint result = op + add;
          ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < op; ctx.V = ((int)((op ^ result) & (add ^ result))) < 0;
          ctx.R0 = result;
        }
        {
          // ARM bx lr: retarget.
          uint retarget = ctx.R14;
          // branch-idiom: bx/PopPC → final (no bail-check)
          Scheduler.Cycles += CPUTiming.JumpCycles(retarget, thumb: (retarget & 1U) != 0U);
          // A return target other than the entry link address is first matched against this
          // function's labels, so a target inside the function resumes at that label.
          if ((retarget & ~1U) != __lr)
          {
            switch (retarget & ~1U)
            {
              case 0x2043b06U: goto L0;
              case 0x2043b0eU: goto L1;
              case 0x2043b16U: goto L2;
              case 0x2043b1cU: goto L3;
            }

            // The unsigned subtraction wraps addresses below 0x2043af6 to large values. One
            // compare therefore catches any unlisted target in the 0x28 bytes starting at
            // 0x2043af6.
            if ((retarget & ~1U) - 0x2043af6U < 0x28U)
              throw Recomp.JumpError("FUN_02043AF4", 0x2043b04U, retarget);
            {
              // An outside target is reached through IndirectJump. TailJump then receives the R14
              // value read before that jump together with the entry link address.
              uint finalLr = ctx.R14;
              Recomp.IndirectJump(ctx, retarget);
              Recomp.TailJump(ctx, finalLr, __lr);
            }
          }
          // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of R14 so execution continues
          // in the mode the return address encodes.
          ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 0xff);
          return;
        }
      }
      // The bounds are ascending and the value is >= R1, so the value is now compared with the
      // upper bound R2.
      L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
      {
        uint c_lhs = ctx.R0, c_rhs = ctx.R2;
        uint result = c_lhs - c_rhs;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = c_lhs >= c_rhs; ctx.V = ((int)((c_lhs ^ c_rhs) & (c_lhs ^ result))) < 0;
      }
      // A value <= R2 (Z set, or N differs from V) returns unchanged through L3; above it, R0
      // becomes R2. Example: value 12 with bounds 3 and 10 returns 10.
      if (ctx.Z || ctx.N != ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b1cU, thumb: true);
        goto L3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
      {
        uint op = ctx.R2, add = 0; uint result = op + add;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < op; ctx.V = ((int)((op ^ result) & (add ^ result))) < 0;
        ctx.R0 = result;
      }
      {
        // ARM bx lr: retarget.
        uint retarget = ctx.R14;
        // branch-idiom: bx/PopPC → final (no bail-check)
        Scheduler.Cycles += CPUTiming.JumpCycles(retarget, thumb: (retarget & 1U) != 0U);
        if ((retarget & ~1U) != __lr)
        {
          switch (retarget & ~1U)
          {
            case 0x2043b06U: goto L0;
            case 0x2043b0eU: goto L1;
            case 0x2043b16U: goto L2;
            case 0x2043b1cU: goto L3;
          }

          if ((retarget & ~1U) - 0x2043af6U < 0x28U)
            throw Recomp.JumpError("FUN_02043AF4", 0x2043b0cU, retarget);
          {
            uint finalLr = ctx.R14;
            Recomp.IndirectJump(ctx, retarget);
            Recomp.TailJump(ctx, finalLr, __lr);
          }
        }
        ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 0xff);
        return;
      }
      // The bounds are descending, so R2 is the lower bound and a value below R2 returns R2.
      L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
      {
        uint c_lhs = ctx.R0, c_rhs = ctx.R2;
        uint result = c_lhs - c_rhs;
        ctx.N = (int)result < 0; ctx.V = ((int)((c_lhs ^ c_rhs) & (c_lhs ^ result))) < 0;
      }
      if (ctx.N == ctx.V)
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b16U, thumb: true);
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
        {
          uint op = ctx.R2, add = 0; uint result = op + add;
          ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < op; ctx.V = ((int)((op ^ result) & (add ^ result))) < 0;
          ctx.R0 = result;
        }
        {
          // ARM bx lr: retarget.
          uint retarget = ctx.R14;
          // branch-idiom: bx/PopPC → final (no bail-check)
          Scheduler.Cycles += CPUTiming.JumpCycles(retarget, thumb: (retarget & 1U) != 0U);
          if ((retarget & ~1U) != __lr)
          {
            switch (retarget & ~1U)
            {
              case 0x2043b06U: goto L0;
              case 0x2043b0eU: goto L1;
              case 0x2043b16U: goto L2;
              case 0x2043b1cU: goto L3;
            }

            if ((retarget & ~1U) - 0x2043af6U < 0x28U)
              throw Recomp.JumpError("FUN_02043AF4", 0x2043b14U, retarget);
            {
              uint finalLr = ctx.R14;
              Recomp.IndirectJump(ctx, retarget);
              Recomp.TailJump(ctx, finalLr, __lr);
            }
          }
          ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 0xff);
          return;
        }
      }
      // The value is >= R2 and is compared with the upper bound R1. A value <= R1 returns
      // unchanged; otherwise R0 becomes R1 and falls into L3. Example: value 5 with bounds 10 and
      // 3 returns 5.
      L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 2, thumb: true);
      {
        uint c_lhs = ctx.R0, c_rhs = ctx.R1;
        uint result = c_lhs - c_rhs;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = c_lhs >= c_rhs; ctx.V = ((int)((c_lhs ^ c_rhs) & (c_lhs ^ result))) < 0;
      }
      if (ctx.Z || ctx.N != ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b1cU, thumb: true);
        goto L3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 1, thumb: true);
      {
        uint op = ctx.R1, add = 0; uint result = op + add;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < op; ctx.V = ((int)((op ^ result) & (add ^ result))) < 0;
        ctx.R0 = result;
      }
      // Shared return point; R0 already holds the result.
      L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b00U, 1, thumb: true);
      {
        // ARM bx lr: retarget.
        uint retarget = ctx.R14;
        // branch-idiom: bx/PopPC → final (no bail-check)
        Scheduler.Cycles += CPUTiming.JumpCycles(retarget, thumb: (retarget & 1U) != 0U);
        if ((retarget & ~1U) != __lr)
        {
          switch (retarget & ~1U)
          {
            case 0x2043b06U: goto L0;
            case 0x2043b0eU: goto L1;
            case 0x2043b16U: goto L2;
            case 0x2043b1cU: goto L3;
          }

          if ((retarget & ~1U) - 0x2043af6U < 0x28U)
            throw Recomp.JumpError("FUN_02043AF4", 0x2043b1cU, retarget);
          {
            uint finalLr = ctx.R14;
            Recomp.IndirectJump(ctx, retarget);
            Recomp.TailJump(ctx, finalLr, __lr);
          }
        }
        ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1U) << 5), 0xff);
      }
    }

    /// <summary>
    /// 0x02043b20 - 0x02043b98.<br />
    /// Size: 120 bytes.
    /// </summary>
    public static void FUN_02043B20(RecompContext ctx)
    {
      Recomp.NoteEntry(0x2043b20U);
      // The entry link address with the Thumb bit cleared; the popped return address is compared
      // with it at the end.
      uint __lr = ctx.R14 & ~1U;
      // A pending resume enters one of the four copy loops or the point after the call. The setup
      // lines before that label are skipped, so the cursors and counts come from the resumed
      // context.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x2043b2aU))
          goto L0;
        if (Recomp.TakePendingResume(0x2043b48U))
          goto L1;
        if (Recomp.TakePendingResume(0x2043b5eU))
          goto L2;
        if (Recomp.TakePendingResume(0x2043b74U))
          goto L3;
        if (Recomp.TakePendingResume(0x2043ba0U))
          goto L4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b20U, 5, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043b20);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043b20);
      {
        // Pushes R3, R4, R5 and LR in full-descending order: 16 bytes below SP, lowest register at
        // the lowest address and LR at SP-4. SP is lowered after all four writes.
        uint addr1 = ctx.R13;
        uint addr = addr1 - 16U;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 4U, ctx.R4);
        Memory.Write32(addr + 8U, ctx.R5);
        Memory.Write32(addr + 12U, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
        ctx.R13 = addr1 - 16U;
      }
      // R4 keeps the destination base and R1 keeps the source base for the whole function. R5 and
      // R3 are the moving source and destination cursors, and R2 is the count.
      ctx.R4 = ctx.R0;
      ctx.R5 = ctx.R1;
      ctx.R3 = ctx.R4;
      ctx.R2 = 8;
      L0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b20U, 6, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043b2a);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043b2a);
      ctx.R0 = Loads.Halfword(ctx.R5);
      ctx.R5 = ctx.R5 + 2U;
      Memory.Write16(ctx.R3, (ushort)ctx.R0);
      ctx.R3 = ctx.R3 + 2U;
      {
        // The body runs before the test, so a count of 8 copies 8 halfwords (offsets 0 to 15). Z
        // set at zero ends the loop.
        uint result = ctx.R2 - 1;
        ctx.Z = result == 0U; ctx.R2 = result & 0xffffffffU;
      }
      if (ctx.Z == false)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b2aU, thumb: true);
        goto L0;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b20U, 5, thumb: true) + CPUTiming.FetchCycles(0x2043b40U, 4, thumb: true);
      // A single byte at offset 16 and a halfword at offset 18 are copied, both addressed from the
      // bases; offset 17 is not copied.
      ctx.R0 = Memory.Read8(ctx.R1 + 16U);
      ctx.R5 = ctx.R1;
      ctx.R3 = ctx.R4;
      Memory.Write8(ctx.R4 + 16U, (byte)ctx.R0);
      ctx.R0 = Loads.Halfword(ctx.R1 + 18U);
      // The cursors restart from the bases at offset 20. The next 90 halfwords cover offsets 20 to
      // 199.
      ctx.R5 = ctx.R5 + 20U;
      ctx.R3 = ctx.R3 + 20U;
      Memory.Write16(ctx.R4 + 18U, (ushort)ctx.R0);
      ctx.R2 = 90;
      L1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b40U, 6, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043b48);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043b48);
      ctx.R0 = Loads.Halfword(ctx.R5);
      ctx.R5 = ctx.R5 + 2U;
      Memory.Write16(ctx.R3, (ushort)ctx.R0);
      ctx.R3 = ctx.R3 + 2U;
      {
        uint result = ctx.R2 - 1;
        ctx.Z = result == 0U; ctx.R2 = result & 0xffffffffU;
      }
      if (ctx.Z == false)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b48U, thumb: true);
        goto L1;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b40U, 5, thumb: true);
      ctx.R5 = ctx.R1;
      ctx.R3 = ctx.R4;
      // The next run starts at offset 200; 180 halfwords cover offsets 200 to 559.
      ctx.R5 = ctx.R5 + 200U;
      ctx.R3 = ctx.R3 + 200U;
      ctx.R2 = 180;
      L2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b40U, 1, thumb: true) + CPUTiming.FetchCycles(0x2043b60U, 5, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043b5e);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043b5e);
      ctx.R0 = Loads.Halfword(ctx.R5);
      ctx.R5 = ctx.R5 + 2U;
      Memory.Write16(ctx.R3, (ushort)ctx.R0);
      ctx.R3 = ctx.R3 + 2U;
      {
        uint result = ctx.R2 - 1;
        ctx.Z = result == 0U; ctx.R2 = result & 0xffffffffU;
      }
      if (ctx.Z == false)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b5eU, thumb: true);
        goto L2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b60U, 5, thumb: true);
      // 35 << 4 = 560, so 28 bytes are copied one at a time, covering offsets 560 to 587.
      ctx.R0 = 35;
      ctx.R0 = ctx.R0 << 4;
      ctx.R5 = ctx.R1 + ctx.R0;
      ctx.R3 = ctx.R4 + ctx.R0;
      ctx.R2 = 28;
      L3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b60U, 6, thumb: true);
      Recomp.NoteBlock(ctx, 0x2043b74);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x2043b74);
      ctx.R0 = Memory.Read8(ctx.R5);
      ctx.R5 = ctx.R5 + 1U;
      Memory.Write8(ctx.R3, (byte)ctx.R0);
      ctx.R3 = ctx.R3 + 1U;
      {
        uint result = ctx.R2 - 1;
        ctx.Z = result == 0U; ctx.R2 = result & 0xffffffffU;
      }
      if (ctx.Z == false)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2043b74U, thumb: true);
        goto L3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2043b80U, 16, thumb: true);
      // 147 << 2 = 588, so the halfword at 588 and the bytes at 590 and 591 are copied.
      ctx.R2 = 147;
      ctx.R2 = ctx.R2 << 2;
      ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R2);
      Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R0);
      ctx.R0 = ctx.R2 + 2U;
      // The byte is sign-extended into R3, but only its low 8 bits are stored, so the destination
      // byte equals the source byte.
      ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R0));
      Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R3);
      ctx.R0 = ctx.R2 + 3U;
      ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R0));
      Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R3);
      // R2 becomes 592, and the call receives R0 = destination + 592, R1 = source + 592 and R2 =
      // 592.
      ctx.R0 = ctx.R2 + 4U;
      ctx.R2 = ctx.R2 + 4U;
      ctx.R0 = ctx.R4 + ctx.R0;
      {
        uint op = ctx.R1, add = ctx.R2; uint result = op + add;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < op; ctx.V = ((int)((op ^ result) & (add ^ result))) < 0;
        ctx.R1 = result;
      }
      Scheduler.Cycles += CPUTiming.JumpCycles(0x2056e40U, thumb: true);
      // The return address 0x2043ba0 has bit 0 set to mark Thumb. The active-call record lets an
      // unwind resume at L4.
      ctx.R14 = 0x2043ba1U;
      Recomp.PushActiveCall(0x2043ba0U);
      FUN_02056E40(ctx);
      Recomp.PopActiveCall();
      // When unwinding and this function cannot resume at 0x2043ba0, it returns at once without
      // running the pop below.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2043ba0U)) return;
      L4:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2043ba0U, 2, thumb: true);
      {
        // R0 = destination base + 0 is the return value; the flags are set as by a flag-setting
        // move.
        uint c_lhs = ctx.R4, c_rhs = 0;
        uint result = c_lhs + c_rhs;
        ctx.N = (int)result < 0; ctx.Z = result == 0U; ctx.C = result < c_lhs; ctx.V = ((int)((c_lhs ^ result) & (c_rhs ^ result))) < 0;
        ctx.R0 = result;
      }
      uint retarget;
      {
        // Pops R3, R4 and R5 in push order and takes the saved LR as the return target. SP rises
        // by 16 back to its entry value.
        uint ptr = ctx.R13;
        uint addr = ptr;
        ctx.R3 = Memory.Read32(addr);
        ctx.R4 = Memory.Read32(addr + 4U);
        ctx.R5 = Memory.Read32(addr + 8U);
        retarget = Memory.Read32(addr + 12U);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
        ctx.R13 = ptr + 16U;
      }
      {
        // Pop PC: retarget.
        // branch-idiom: bx/PopPC → final (no bail-check)
        Scheduler.Cycles += CPUTiming.JumpCycles(retarget, thumb: (retarget & 1U) != 0U);
        if ((retarget & ~1U) != __lr)
        {
          switch (retarget & ~1U)
          {
            case 0x2043b2aU: goto L0;
            case 0x2043b48U: goto L1;
            case 0x2043b5eU: goto L2;
            case 0x2043b74U: goto L3;
          }

          // Targets within the 0x82 bytes starting at 0x2043b22 that are not loop labels throw.
          // The unsigned subtraction lets one compare cover both ends of the range.
          if ((retarget & ~1U) - 0x2043b22U < 0x82U)
            throw Recomp.JumpError("FUN_02043B20", 0x2043ba2U, retarget);
          {
            uint finalLr = ctx.R14;
            Recomp.IndirectJump(ctx, retarget);
            Recomp.TailJump(ctx, finalLr, __lr);
          }
        }
        // Thumb state is taken from bit 0 of the popped address rather than R14, because the
        // return goes through the popped value.
        ctx.WriteCPSR((ctx.CPSR & ~32U) | ((retarget & 1U) << 5), 0xff);
        return;
      }
    }
  }
}
