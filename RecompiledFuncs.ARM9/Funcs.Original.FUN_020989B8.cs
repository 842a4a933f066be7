/*
 * Runs a Thumb routine against the emulated CPU context, with a label loop whose switch cases are
 * its code blocks. It saves R4–R6 and the link register, then looks up a value from the byte at
 * offset 6 of the object passed in R0. The object's first byte and bytes 0 and 1 of a 176-byte
 * table record can replace that value with a second lookup. The same checks can also rewrite the
 * object's first byte. The value and the flag in R1 then pick one of four callees before the saved
 * registers are popped. Pending resume points let an unwound call re-enter at the block after that
 * call.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Each entry is the return site of a call or a block start, so a pending resume can re-enter the
/// function partway through.
/// </summary>
private static readonly uint[] ResumePoints_020989B8 = {
  0x020989C4, 0x020989CE, 0x020989D0, 0x02098A02, 0x02098A04, 0x02098A0E, 0x02098A34, 0x02098A36,
  0x02098A52, 0x02098A5C, 0x02098A6A, 0x02098A76, 0x02098A78, 0x02098A80, 0x02098A82, 0x02098A88
};

/// <summary>
/// Popped return addresses that match one of these are followed inside the switch rather than
/// treated as a jump out.
/// </summary>
private static readonly uint[] LocalTargets_020989B8 = {
  0x020989D0, 0x02098A04, 0x02098A0E, 0x02098A36, 0x02098A52, 0x02098A5C, 0x02098A78, 0x02098A82
};

public static void FUN_020989B8(LibRecomp.RecompContext ctx) {
  Recomp.NoteEntry(0x020989B8);
  // Bit 0 is cleared so this compares equal to a popped return address once that address is also
  // masked.
  uint callerReturn = ctx.R14 & 0xfffffffe;
  uint label = 0x020989B8;
  // Takes the first resume point that is pending; if none match, execution starts at the entry
  // block.
  if (Recomp.HasPendingResume) {
    foreach (uint point in ResumePoints_020989B8) {
      if (Recomp.TakePendingResume(point)) {
        label = point;
        break;
      }
    }
  }

  // Sets N and Z from the value and clears C and V, then returns the value unchanged.
  uint AddZero(uint value) {
    ctx.N = (int)value < 0;
    ctx.Z = value == 0;
    ctx.C = false;
    ctx.V = false;
    return value;
  }

  // Computes (byte at R5+6) + 4 truncated to 8 bits; for example 0xFE gives 0x102, and R0 becomes
  // 0x02. N is never set because the result is at most 255.
  void LoadSlotPlusFour() {
    uint value = Memory.Read8(ctx.R5 + 6);
    uint sum = value + 4;
    ctx.V = (int)((value ^ sum) & (4u ^ sum)) < 0;
    uint shifted = sum << 24;
    ctx.R0 = shifted >> 24;
    ctx.N = (int)ctx.R0 < 0;
    ctx.Z = ctx.R0 == 0;
    ctx.C = (shifted & 0x800000) != 0;
  }

  // The link register gets site + 1 so the return address carries the Thumb bit.
  bool Call(Action<LibRecomp.RecompContext> function, uint site) {
    ctx.R14 = site + 1;
    Recomp.PushActiveCall(site);
    function(ctx);
    Recomp.PopActiveCall();
    // Returns false only while unwinding and the unwind cannot resume at this site; the caller
    // then returns at once.
    return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
  }

  // Pops R4, R5, R6 and the return address that the entry block pushed. It returns a label to
  // continue at, or 0 once control has left the function.
  uint PopAndReturn(uint fetchBase, uint site) {
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(fetchBase, 1, true);
    uint sp = ctx.R13;
    ctx.R4 = Memory.Read32(sp);
    ctx.R5 = Memory.Read32(sp + 4);
    ctx.R6 = Memory.Read32(sp + 8);
    uint ret = Memory.Read32(sp + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
    ctx.R13 = sp + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
    uint target = ret & 0xfffffffe;
    // A target equal to the caller's return address skips this block and only restores the Thumb
    // bit.
    if (target != callerReturn) {
      if (Array.IndexOf(LocalTargets_020989B8, target) >= 0) {
        return target;
      }
      // The unsigned subtraction wraps for addresses below 0x020989BA, so this only catches
      // targets from 0x020989BA up to 0x02098A93 that are not local targets.
      if (target - 0x020989BA < 0xDA) {
        throw Recomp.JumpError("FUN_020989B8", site, ret);
      }
      // After the indirect jump, control continues at the caller, and execution still falls
      // through to restore the Thumb bit.
      uint link = ctx.R14;
      Recomp.IndirectJump(ctx, ret);
      Recomp.TailJump(ctx, link, callerReturn);
    }
    // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
    ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (ret & 1) << 5, 255);
    // No block starts at 0, so the switch cases can use 0 to mean return.
    return 0;
  }

  while (true) {
    switch (label) {
    case 0x020989B8: {
      Scheduler.Cycles += CPUTiming.FetchCycles(34179488, 4, true) + CPUTiming.FetchCycles(34179520, 2, true);
      Recomp.NoteBlock(ctx, 0x020989B8);
      // Pending scheduler events run before the block body whenever the cycle count has reached
      // the next event.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020989B8);
      }
      // Pushes R4, R5, R6 and LR in ascending order; PopAndReturn reads them back at the same
      // offsets.
      uint sp = ctx.R13 - 0x10;
      Memory.Write32(sp, ctx.R4);
      Memory.Write32(sp + 4, ctx.R5);
      Memory.Write32(sp + 8, ctx.R6);
      Memory.Write32(sp + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
      ctx.R13 = sp;
      // R5 keeps the object pointer and R6 keeps the second argument for the rest of the function.
      ctx.R5 = ctx.R0;
      ctx.R0 = Memory.Read8(ctx.R5 + 6);
      ctx.R6 = AddZero(ctx.R1);
      Scheduler.Cycles += CPUTiming.JumpCycles(34179464, true);
      if (!Call(Funcs.FUN_02098988, 0x020989C4)) {
        return;
      }
      label = 0x020989C4;
      continue;
    }
    // R4 holds the lookup result; when it is zero, FUN_020936EC is called with the object and the
    // function returns.
    case 0x020989C4:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179520, 2, true);
      ctx.Z = ctx.R0 == 0;
      ctx.R4 = ctx.R0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179536, true);
        label = 0x020989D0;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179520, 3, true);
      ctx.R0 = AddZero(ctx.R5);
      Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
      if (!Call(Funcs.FUN_020936EC, 0x020989CE)) {
        return;
      }
      label = 0x020989CE;
      continue;
    case 0x020989CE:
      label = PopAndReturn(34179520, 0x020989CE);
      if (label == 0) {
        return;
      }
      continue;
    // This extra lookup needs the object's first byte to be 5 and the halfword at offset 2 to be
    // 67.
    case 0x020989D0:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179520, 3, true);
      ctx.R0 = Memory.Read8(ctx.R5);
      ctx.Z = ctx.R0 - 5 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179588, true);
        label = 0x02098A04;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179520, 3, true);
      ctx.R0 = Loads.Halfword(ctx.R5 + 2);
      ctx.Z = ctx.R0 - 67 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179588, true);
        label = 0x02098A04;
        continue;
      }
      // The record offset is 176 × (byte at R4+109); for example, index 3 gives offset 528.
      Scheduler.Cycles += CPUTiming.FetchCycles(34179520, 2, true) + CPUTiming.FetchCycles(34179552, 7, true);
      ctx.R0 = ctx.R4;
      ctx.R0 = ctx.R0 + 109;
      ctx.R1 = Memory.Read8(ctx.R0);
      ctx.R0 = 176;
      ctx.R0 = ctx.R1 * ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34179724);
      // Reads byte 1 of the record, which must be zero to continue.
      ctx.R1 = 0x021A5EF5;
      ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
      ctx.Z = ctx.R1 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179588, true);
        label = 0x02098A04;
        continue;
      }
      // Byte 0 of the same record must be nonzero before R4 is replaced with the lookup for slot +
      // 4.
      Scheduler.Cycles += CPUTiming.FetchCycles(34179552, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34179728);
      ctx.R1 = 0x021A5EF4;
      ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
      ctx.Z = ctx.R0 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179588, true);
        label = 0x02098A04;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179552, 5, true) + CPUTiming.FetchCycles(34179584, 1, true);
      LoadSlotPlusFour();
      Scheduler.Cycles += CPUTiming.JumpCycles(34179464, true);
      if (!Call(Funcs.FUN_02098988, 0x02098A02)) {
        return;
      }
      label = 0x02098A02;
      continue;
    case 0x02098A02:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179584, 1, true);
      ctx.R4 = ctx.R0;
      label = 0x02098A04;
      continue;
    // First byte 2 or 6 goes on to the record checks at 0x02098A0E; any other value skips to
    // 0x02098A36.
    case 0x02098A04:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179584, 3, true);
      ctx.R0 = Memory.Read8(ctx.R5);
      ctx.Z = ctx.R0 - 2 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179598, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34179584, 2, true);
        ctx.Z = ctx.R0 - 6 == 0;
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(34179638, true);
          label = 0x02098A36;
          continue;
        }
      }
      label = 0x02098A0E;
      continue;
    // Same record lookup as above, but here byte 1 must be zero and byte 0 must equal 1.
    case 0x02098A0E:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179584, 9, true);
      ctx.R0 = ctx.R4;
      ctx.R0 = ctx.R0 + 109;
      ctx.R1 = Memory.Read8(ctx.R0);
      ctx.R0 = 176;
      ctx.R0 = ctx.R1 * ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34179724);
      ctx.R1 = 0x021A5EF5;
      ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
      ctx.Z = ctx.R1 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179638, true);
        label = 0x02098A36;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179616, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34179728);
      ctx.R1 = 0x021A5EF4;
      ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
      ctx.Z = ctx.R0 - 1 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179638, true);
        label = 0x02098A36;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179616, 6, true);
      LoadSlotPlusFour();
      Scheduler.Cycles += CPUTiming.JumpCycles(34179464, true);
      if (!Call(Funcs.FUN_02098988, 0x02098A34)) {
        return;
      }
      label = 0x02098A34;
      continue;
    case 0x02098A34:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179616, 1, true);
      ctx.R4 = ctx.R0;
      label = 0x02098A36;
      continue;
    // Only a first byte of 0 is rewritten from the record; otherwise execution goes straight to
    // dispatch.
    case 0x02098A36:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179616, 3, true);
      ctx.R0 = Memory.Read8(ctx.R5);
      ctx.Z = ctx.R0 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179676, true);
        label = 0x02098A5C;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179616, 2, true) + CPUTiming.FetchCycles(34179648, 7, true);
      ctx.R0 = ctx.R4;
      ctx.R0 = ctx.R0 + 109;
      ctx.R2 = Memory.Read8(ctx.R0);
      ctx.R0 = 176;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34179724);
      ctx.R1 = 0x021A5EF5;
      ctx.R0 = ctx.R2 * ctx.R0;
      ctx.R2 = Memory.Read8(ctx.R1 + ctx.R0);
      // Record byte 1 equal to 1 sets the object's first byte to 2.
      ctx.Z = ctx.R2 - 1 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179666, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34179648, 2, true);
        ctx.R2 = 2;
        Memory.Write8(ctx.R5, (byte)ctx.R2);
      }
      label = 0x02098A52;
      continue;
    // R1 and R0 still hold the record base and offset from the previous block, so this re-reads
    // record byte 1. A value of 2 sets the object's first byte to 1.
    case 0x02098A52:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179648, 3, true);
      ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
      ctx.Z = ctx.R0 - 2 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179676, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(34179648, 2, true);
        ctx.R0 = 1;
        Memory.Write8(ctx.R5, (byte)ctx.R0);
      }
      label = 0x02098A5C;
      continue;
    // Dispatch: a zero R4 goes to FUN_020936EC, and a zero R6 goes straight to FUN_0209B490.
    case 0x02098A5C:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179648, 2, true);
      ctx.Z = ctx.R4 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179714, true);
        label = 0x02098A82;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179680, 2, true);
      ctx.Z = ctx.R6 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179704, true);
        label = 0x02098A78;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179680, 3, true);
      ctx.R0 = AddZero(ctx.R4);
      Scheduler.Cycles += CPUTiming.JumpCycles(34179732, true);
      if (!Call(Funcs.FUN_02098A94, 0x02098A6A)) {
        return;
      }
      label = 0x02098A6A;
      continue;
    // A nonzero result from FUN_02098A94 goes to FUN_0209B490; zero calls FUN_0209B550 with R4 and
    // the object.
    case 0x02098A6A:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179680, 2, true);
      ctx.Z = ctx.R0 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34179704, true);
        label = 0x02098A78;
        continue;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34179680, 4, true);
      ctx.R0 = ctx.R4;
      ctx.R1 = AddZero(ctx.R5);
      Scheduler.Cycles += CPUTiming.JumpCycles(34190672, true);
      if (!Call(Funcs.FUN_0209B550, 0x02098A76)) {
        return;
      }
      label = 0x02098A76;
      continue;
    case 0x02098A76:
      label = PopAndReturn(34179680, 0x02098A76);
      if (label == 0) {
        return;
      }
      continue;
    // Both R4 and the object pointer are passed; after the call, PopAndReturn ends the function.
    case 0x02098A78:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179680, 4, true);
      ctx.R0 = ctx.R4;
      ctx.R1 = AddZero(ctx.R5);
      Scheduler.Cycles += CPUTiming.JumpCycles(34190480, true);
      if (!Call(Funcs.FUN_0209B490, 0x02098A80)) {
        return;
      }
      label = 0x02098A80;
      continue;
    case 0x02098A80:
      label = PopAndReturn(34179712, 0x02098A80);
      if (label == 0) {
        return;
      }
      continue;
    // Reached only when R4 is zero at dispatch, so only the object pointer is passed.
    case 0x02098A82:
      Scheduler.Cycles += CPUTiming.FetchCycles(34179712, 3, true);
      ctx.R0 = AddZero(ctx.R5);
      Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
      if (!Call(Funcs.FUN_020936EC, 0x02098A88)) {
        return;
      }
      label = 0x02098A88;
      continue;
    case 0x02098A88:
      label = PopAndReturn(34179712, 0x02098A88);
      if (label == 0) {
        return;
      }
      continue;
    }
  }
}
}
}
}
