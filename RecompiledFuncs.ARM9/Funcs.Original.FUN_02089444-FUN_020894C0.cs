/*
 * Scans a 17-entry table of 0xb0-byte records at 0x21a5ee8 in emulated ARM9 memory and, depending
 * on what it finds, may OR one bit into the word at 0x21a5c98 + 0x74. FUN_02089444 sets bit 0 of
 * that word only when no record passes its test and bit 3 is clear. FUN_020894C0 sets bit 2 or bit
 * 1 only when no record passes its test and the word is not exactly 8; bit 2 of the byte at
 * 0x21a5c98 + 7 decides which. Both keep their working state in the RecompContext registers and
 * guest memory, saving the registers they overwrite plus R14 on the emulated stack and popping
 * them before leaving. Each block adds its cost to Scheduler.Cycles, and the loop head runs
 * pending events, so the scheduler still advances during a scan.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Returns early, leaving the status word unchanged, once a record passes the test for its
    /// kind; otherwise it scans all 17 records and then sets bit 0 of the status word unless bit 3
    /// is already set.
    /// </summary>
    public static void FUN_02089444(LibRecomp.RecompContext ctx)
    {
      uint return_address;

      Recomp.NoteEntry(0x2089444);

      // Bit 0 of R14 carries the Thumb state, so it is masked off here, and every popped return
      // address is masked the same way before being compared with this value.
      return_address = ctx.R14 & 0xfffffffe;

      // When a resume is pending, each block address is offered to Recomp.TakePendingResume in
      // turn, and the first one accepted becomes the entry point, skipping the prologue.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x2089454)) {
          goto LAB_02089454;
        }

        if (Recomp.TakePendingResume(0x2089470)) {
          goto LAB_02089470;
        }

        if (Recomp.TakePendingResume(0x2089484)) {
          goto LAB_02089484;
        }

        if (Recomp.TakePendingResume(0x208949a)) {
          goto LAB_0208949a;
        }

        if (Recomp.TakePendingResume(0x208949c)) {
          goto LAB_0208949c;
        }

        if (Recomp.TakePendingResume(0x20894b0)) {
          goto LAB_020894b0;
        }
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089440, 8, true);

      Recomp.NoteBlock(ctx, 0x2089444);

      if (Scheduler.Cycles >= Scheduler.NextEvent)
      {
        Recomp.HandleEvents(ctx, 0x2089444);
      }

      // Emulates a four-register push: R4, R5, R6 and R14 go to the 16 bytes below R13 in
      // ascending order, and R13 is lowered only after the stores, as on a full-descending stack.
      var pushBase = ctx.R13 - 0x10;
      Memory.Write32(pushBase, ctx.R4);
      Memory.Write32(pushBase + 0x4, ctx.R5);
      Memory.Write32(pushBase + 0x8, ctx.R6);
      Memory.Write32(pushBase + 0xc, ctx.R14);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);

      ctx.R13 = pushBase;
      // R3 becomes 2 << 22 = 0x800000, the bit tested for kind 3 and 4 records. R1 is the record
      // index and starts at 0.
      ctx.R3 = 0x2;
      ctx.R1 = 0x0;

      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20894b4);

      // R0 is the table base, R5 the mask for kind 0 records and R6 the 0xb0 record stride; none
      // of the three change inside the loop.
      ctx.R0 = 0x21a5ee8;
      ctx.R3 = ctx.R3 << 0x16;

      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20894b8);

      ctx.R5 = 0x10000043;
      ctx.R6 = 0xb0;

      Scheduler.Cycles += CPUTiming.JumpCycles(0x208949c, true);

      // Jumping straight to the bound check means index 0 goes through the same test as every
      // later index before any record is read.
      goto LAB_0208949c;

    // Loop head: each pass checks the scheduler, so events can run between records.
    LAB_02089454:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089440, 6, true);

      Recomp.NoteBlock(ctx, 0x2089454);

      if (Scheduler.Cycles >= Scheduler.NextEvent)
      {
        Recomp.HandleEvents(ctx, 0x2089454);
      }

      // Record address is base + index * 0xb0. For index 2 this gives 0x21a5ee8 + 0x160 =
      // 0x21a6048, and index 16 gives 0x21a69e8.
      ctx.R2 = ctx.R1;
      ctx.R2 = ctx.R6 * ctx.R2;
      ctx.R2 = ctx.R0 + ctx.R2;
      ctx.R4 = Memory.Read8(ctx.R2 + 0xe);

      // Only records whose byte at +0xe equals 1 are examined further; any other value moves on to
      // the next index.
      var stateMinusOne = ctx.R4 - 0x1;
      ctx.Z = stateMinusOne == 0x0;
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);

        goto LAB_0208949a;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 3, true);

      // The byte at +0xd selects the test. A value of 0 goes to the mask test at LAB_02089470, 3
      // and 4 share the test at LAB_02089484, and every other value skips the record.
      ctx.R4 = Memory.Read8(ctx.R2 + 0xd);

      var kind = ctx.R4;
      ctx.Z = kind == 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089470, true);

        goto LAB_02089470;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 2, true);

      var kindMinusThree = ctx.R4 - 0x3;
      ctx.Z = kindMinusThree == 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089484, true);

        goto LAB_02089484;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 2, true);

      var kindMinusFour = ctx.R4 - 0x4;
      ctx.Z = kindMinusFour == 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089484, true);

        goto LAB_02089484;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 1, true);

      Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);

      goto LAB_0208949a;

    // Kind 0 test: the record passes when byte +6 is nonzero, byte +0xf is not 0xf and the word at
    // +8 shares no bit with 0x10000043.
    LAB_02089470:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 3, true);

      ctx.R4 = Memory.Read8(ctx.R2 + 0x6);

      var enabledByte = ctx.R4;

      ctx.Z = enabledByte == 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);

        goto LAB_0208949a;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 3, true);

      ctx.R4 = Memory.Read8(ctx.R2 + 0xf);

      var limitLhs = ctx.R4;
      uint limitRhs = 0xf;
      var limitDiff = limitLhs - limitRhs;

      ctx.Z = limitDiff == 0x0;

      // C and V are set so the emulated flags match what a CMP leaves behind, even though only Z
      // decides this branch.
      ctx.C = limitLhs >= limitRhs;
      ctx.V = ((limitLhs ^ limitRhs) & (limitLhs ^ limitDiff) & 0x80000000) != 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);

        goto LAB_0208949a;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089460, 2, true);

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 1, true);

      ctx.R2 = Loads.Word(ctx.R2 + 0x8);
      // Any bit in common with the mask means the record fails, and the scan continues.
      var maskTest = ctx.R2 & ctx.R5;
      ctx.N = (int)maskTest < 0;

      ctx.Z = maskTest == 0x0;
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);

        goto LAB_0208949a;
      }

      Scheduler.Cycles += 0x1;

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 1, true);

      // A passing kind 0 record ends the function at once: the saved registers are popped and the
      // status word at 0x21a5c98 + 0x74 is left untouched.
      var popBase = ctx.R13;
      ctx.R4 = Memory.Read32(popBase);
      ctx.R5 = Memory.Read32(popBase + 0x4);
      ctx.R6 = Memory.Read32(popBase + 0x8);

      var popReturn = Memory.Read32(popBase + 0xc);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);

      ctx.R13 = popBase + 0x10;

      Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, popReturn % 2 != 0);

      // A popped address equal to the one captured at entry is a normal return. Anything else
      // jumps to a label in this method, throws if it lands elsewhere inside the method, or leaves
      // through an indirect jump.
      if ((popReturn & 0xfffffffe) != return_address)
      {
        var popTarget = popReturn & 0xfffffffe;

        switch (popTarget)
        {
          case 0x2089454: goto LAB_02089454;
          case 0x2089470: goto LAB_02089470;
          case 0x2089484: goto LAB_02089484;
          case 0x208949a: goto LAB_0208949a;
          case 0x208949c: goto LAB_0208949c;
          case 0x20894b0: goto LAB_020894b0;
        }

        // Unsigned subtraction makes the range test a single compare: targets from 0x2089446 up to
        // 0x20894bf pass, while lower addresses wrap to large values and fail.
        if ((popReturn & 0xfffffffe) - 0x2089446 < 0x7a)
        {
          throw Recomp.JumpError("FUN_02089444", 0x2089482, popReturn);
        }

        var r14Backup = ctx.R14;

        Recomp.IndirectJump(ctx, popReturn);
        Recomp.TailJump(ctx, r14Backup, return_address);

      }

      // CPSR bit 5, the Thumb bit, is set from bit 0 of R14 and all other bits are kept, so the
      // state on return follows the caller's link address.
      ctx.WriteCPSR((ctx.CPSR & 0xffffffDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
      return;

    // Kind 3 and 4 test: byte +0x2d equal to 8 ends the function without touching the status word.
    // Otherwise, a record with byte +6 nonzero and bit 0x800000 clear in its word at +8 also ends
    // it, and every other case moves on.
    LAB_02089484:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 5, true);

      ctx.R4 = ctx.R2;
      ctx.R4 = ctx.R4 + 0x2d;
      ctx.R4 = Memory.Read8(ctx.R4);

      var modeLhs = ctx.R4;
      uint modeRhs = 0x8;
      var modeDiff = modeLhs - modeRhs;

      ctx.N = (int)modeDiff < 0;

      ctx.Z = modeDiff == 0x0;

      ctx.C = modeLhs >= modeRhs;
      ctx.V = ((modeLhs ^ modeRhs) & (modeLhs ^ modeDiff) & 0x80000000) != 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894b0, true);

        goto LAB_020894b0;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 3, true);

      ctx.R4 = Memory.Read8(ctx.R2 + 0x6);

      var activeLhs = ctx.R4;
      uint activeRhs = 0x0;
      var activeDiff = activeLhs - activeRhs;

      ctx.Z = activeDiff == 0x0;

      ctx.C = activeLhs >= activeRhs;
      ctx.V = ((activeLhs ^ activeRhs) & (activeLhs ^ activeDiff) & 0x80000000) != 0x0;
      // With byte +6 zero, only the branch cost is added here, and control falls through to the
      // next-index block, the same place the taken branch reaches.
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208949a, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 3, true);

        ctx.R2 = Loads.Word(ctx.R2 + 0x8);
        var typeTest = ctx.R2 & ctx.R3;
        ctx.N = (int)typeTest < 0;

        ctx.Z = typeTest == 0x0;

        if (ctx.Z)
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x20894b0, true);

          goto LAB_020894b0;
        }
      }

    // Skip path: advance the index, then fall into the bound check shared with the entry block.
    LAB_0208949a:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 1, true);

      ctx.R1 = ctx.R1 + 0x1;
    LAB_0208949c:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089480, 2, true);

      // The loop runs while index < 17 as a signed compare (N != V). At index 16 the difference is
      // -1 with no overflow, so it loops; at 17 the difference is 0 and the scan ends.
      var countLhs = ctx.R1;
      uint countRhs = 0x11;
      var countDiff = countLhs - countRhs;

      ctx.N = (int)countDiff < 0;

      ctx.C = countLhs >= countRhs;
      ctx.V = ((countLhs ^ countRhs) & (countLhs ^ countDiff) & 0x80000000) != 0x0;
      if (ctx.N != ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089454, true);

        goto LAB_02089454;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894a0, 5, true);

      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20894bc);

      // Reached only when all 17 records were skipped. A set bit 3 in the word at 0x21a5c98 + 0x74
      // blocks the update; otherwise bit 0 is ORed in, so 0x4 becomes 0x5 while 0xc is left as is.
      ctx.R1 = 0x21a5c98;
      ctx.R0 = 0x8;

      ctx.R2 = Loads.Word(ctx.R1 + 0x74);
      var statusTest = ctx.R0 & ctx.R2;
      ctx.N = (int)statusTest < 0;

      ctx.Z = statusTest == 0x0;
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894b0, true);
      }
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20894a0, 3, true);

        ctx.R0 = 0x1;
        var statusValue = ctx.R0 | ctx.R2;
        ctx.N = (int)statusValue < 0;

        ctx.Z = statusValue == 0x0;
        ctx.R0 = statusValue;
        Memory.Write32(ctx.R1 + 0x74, ctx.R0);
      }
    // Shared exit for a record that passed the kind 3/4 test, for a set bit 3 and for the bit 0
    // write. It restores R4–R6 and pops the return address the same way as the early exit above.
    LAB_020894b0:
      Scheduler.Cycles += 0x1;

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894a0, 1, true);

      var exitBase = ctx.R13;
      ctx.R4 = Memory.Read32(exitBase);
      ctx.R5 = Memory.Read32(exitBase + 0x4);
      ctx.R6 = Memory.Read32(exitBase + 0x8);

      var exitReturn = Memory.Read32(exitBase + 0xc);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 4, false);

      ctx.R13 = exitBase + 0x10;

      Scheduler.Cycles += CPUTiming.JumpCycles(exitReturn, exitReturn % 2 != 0);

      if ((exitReturn & 0xfffffffe) == return_address)
      {
        goto function_exit;
      }

      var exitTarget = exitReturn & 0xfffffffe;
      switch (exitTarget)
      {
        case 0x2089454: goto LAB_02089454;
        case 0x2089470: goto LAB_02089470;
        case 0x2089484: goto LAB_02089484;
        case 0x208949a: goto LAB_0208949a;
        case 0x208949c: goto LAB_0208949c;
        case 0x20894b0: goto LAB_020894b0;
      }

      // 0x2089446 + 0x7a = 0x20894c0, so any target inside this method that has no matching label
      // raises JumpError.
      if ((exitReturn & 0xfffffffe) - 0x2089446 < 0x7a)
      {
        throw Recomp.JumpError("FUN_02089444", 0x20894b0, exitReturn);
      }

      var exitR14Backup = ctx.R14;

      Recomp.IndirectJump(ctx, exitReturn);
      Recomp.TailJump(ctx, exitR14Backup, return_address);

    function_exit:
      ctx.WriteCPSR((ctx.CPSR & 0xffffffDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
    }

    /// <summary>
    /// Returns early, without writing, once a record passes the test below; otherwise it scans all
    /// 17 records and then ORs bit 2 or bit 1 into the word at 0x21a5c98 + 0x74.
    /// </summary>
    public static void FUN_020894C0(LibRecomp.RecompContext ctx)
    {
      uint return_address;

      Recomp.NoteEntry(0x20894c0);

      return_address = ctx.R14 & 0xfffffffe;

      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x20894cc)) {
          goto LAB_020894cc;
        }
        if (Recomp.TakePendingResume(0x20894f0)) {
          goto LAB_020894f0;
        }
        if (Recomp.TakePendingResume(0x20894f2)) {
          goto LAB_020894f2;
        }
        if (Recomp.TakePendingResume(0x208950c)) {
          goto LAB_0208950c;
        }
        if (Recomp.TakePendingResume(0x2089512)) {
          goto LAB_02089512;
        }
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894c0, 6, true);

      Recomp.NoteBlock(ctx, 0x20894c0);

      if (Scheduler.Cycles >= Scheduler.NextEvent)
      {
        Recomp.HandleEvents(ctx, 0x20894c0);
      }

      // R3–R5 are saved because the loop overwrites them, and they are restored on both exits;
      // R0–R2 are left holding their final loop and status values.
      var pushBase = ctx.R13 - 0x10;
      Memory.Write32(pushBase, ctx.R3);
      Memory.Write32(pushBase + 0x4, ctx.R4);
      Memory.Write32(pushBase + 0x8, ctx.R5);
      Memory.Write32(pushBase + 0xc, ctx.R14);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);

      ctx.R13 = pushBase;
      // R2 is the record index, R0 the table base, R3 the mask 3 and R4 the 0xb0 stride.
      ctx.R2 = 0x0;

      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089514);

      ctx.R0 = 0x21a5ee8;
      ctx.R3 = 0x3;
      ctx.R4 = 0xb0;

      Scheduler.Cycles += CPUTiming.JumpCycles(0x20894f2, true);

      goto LAB_020894f2;

    LAB_020894cc:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894c0, 6, true);

      Recomp.NoteBlock(ctx, 0x20894cc);

      if (Scheduler.Cycles >= Scheduler.NextEvent)
      {
        Recomp.HandleEvents(ctx, 0x20894cc);
      }

      ctx.R1 = ctx.R2;
      // Same record layout as in FUN_02089444: index 5 lands at 0x21a5ee8 + 0x370 = 0x21a6258.
      var slotOffset = ctx.R4 * ctx.R1;
      ctx.R1 = slotOffset;
      ctx.R1 = ctx.R0 + ctx.R1;
      // A record is a candidate only when byte +6 is nonzero, byte +0xe is zero, byte +0xd is zero
      // and byte +0xf is not 0xf; failing any of these moves on to the next index.
      ctx.R5 = Memory.Read8(ctx.R1 + 0x6);

      var enabledByte = ctx.R5;
      ctx.Z = enabledByte == 0x0;

      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894f0, true);

        goto LAB_020894f0;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894c0, 3, true);

      ctx.R5 = Memory.Read8(ctx.R1 + 0xe);

      var stateByte = ctx.R5;
      ctx.Z = stateByte == 0x0;

      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894f0, true);

        goto LAB_020894f0;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894c0, 1, true);

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 2, true);

      ctx.R5 = Memory.Read8(ctx.R1 + 0xd);

      var kind = ctx.R5;
      ctx.Z = kind == 0x0;

      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894f0, true);

        goto LAB_020894f0;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 3, true);

      ctx.R5 = Memory.Read8(ctx.R1 + 0xf);

      var limitLhs = ctx.R5;
      uint limitRhs = 0xf;
      var limitDiff = limitLhs - limitRhs;

      ctx.Z = limitDiff == 0x0;

      ctx.C = limitLhs >= limitRhs;
      ctx.V = ((limitLhs ^ limitRhs) & (limitLhs ^ limitDiff) & 0x80000000) != 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894f0, true);

        goto LAB_020894f0;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 3, true);

      ctx.R1 = Loads.Word(ctx.R1 + 0x8);
      // A candidate whose word at +8 has neither bit 0 nor bit 1 set ends the function with the
      // status word unchanged; a candidate with either bit set is passed over.
      var maskTest = ctx.R1 & ctx.R3;
      ctx.N = (int)maskTest < 0;

      ctx.Z = maskTest == 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089512, true);

        goto LAB_02089512;
      }

    // Skip path advances the index and falls into the signed index < 17 check also used on entry.
    LAB_020894f0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 1, true);

      ctx.R2 = ctx.R2 + 0x1;
    LAB_020894f2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 2, true);

      var countLhs = ctx.R2;
      uint countRhs = 0x11;
      var countDiff = countLhs - countRhs;

      ctx.N = (int)countDiff < 0;

      ctx.V = ((countLhs ^ countRhs) & (countLhs ^ countDiff) & 0x80000000) != 0x0;
      if (ctx.N != ctx.V)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894cc, true);

        goto LAB_020894cc;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 4, true);

      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089518);

      // Reached only after all 17 records. A value of exactly 8 in the word at 0x21a5c98 + 0x74
      // skips the update; this is an equality compare, unlike the bit test in FUN_02089444, so 0x9
      // or 0xc still proceed.
      ctx.R1 = 0x21a5c98;
      ctx.R3 = Loads.Word(ctx.R1 + 0x74);

      var statusLhs = ctx.R3;
      uint statusRhs = 0x8;

      var statusDiff = statusLhs - statusRhs;

      ctx.N = (int)statusDiff < 0;

      ctx.Z = statusDiff == 0x0;
      ctx.C = statusLhs >= statusRhs;
      ctx.V = ((statusLhs ^ statusRhs) & (statusLhs ^ statusDiff) & 0x80000000) != 0x0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089512, true);

        goto LAB_02089512;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x20894e0, 1, true);

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089500, 3, true);

      // Bit 2 of the byte at 0x21a5c98 + 7 chooses the bit to OR in. If it is set, the word gets
      // bit 2 (0x10 becomes 0x14); if it is clear, it gets bit 1 at LAB_0208950c (0x10 becomes
      // 0x12).
      ctx.R2 = Memory.Read8(ctx.R1 + 0x7);
      ctx.R0 = 0x4;

      var optionTest = ctx.R2 & ctx.R0;
      ctx.Z = optionTest == 0x0;

      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x208950c, true);

        goto LAB_0208950c;
      }

      Scheduler.Cycles += 0x1;

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089500, 3, true);

      var optionValue = ctx.R0 | ctx.R3;
      ctx.N = (int)optionValue < 0;

      ctx.Z = optionValue == 0x0;
      ctx.R0 = optionValue;
      Memory.Write32(ctx.R1 + 0x74, ctx.R0);

      // This path writes and returns in one step, so it pops the saved registers itself instead of
      // going through LAB_02089512.
      var popBase = ctx.R13;
      ctx.R3 = Memory.Read32(popBase);
      ctx.R4 = Memory.Read32(popBase + 0x4);
      ctx.R5 = Memory.Read32(popBase + 0x8);

      var popReturn = Memory.Read32(popBase + 0xc);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);

      ctx.R13 = popBase + 0x10;

      Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, popReturn % 2 != 0);

      // Same return check as the shared exit: a matching address returns, a labelled block in this
      // method is jumped to, any other target from 0x20894c2 to 0x208951b throws, and anything
      // else goes through IndirectJump and TailJump.
      if ((popReturn & 0xfffffffe) != return_address)
      {
        var popTarget = popReturn & 0xfffffffe;

        switch (popTarget)
        {
          case 0x20894cc: goto LAB_020894cc;
          case 0x20894f0: goto LAB_020894f0;
          case 0x20894f2: goto LAB_020894f2;
          case 0x208950c: goto LAB_0208950c;
          case 0x2089512: goto LAB_02089512;
        }

        if ((popReturn & 0xfffffffe) - 0x20894c2 < 0x5a)
        {
          throw Recomp.JumpError("FUN_020894C0", 0x208950a, popReturn);
        }

        var r14Backup = ctx.R14;

        Recomp.IndirectJump(ctx, popReturn);
        Recomp.TailJump(ctx, r14Backup, return_address);

      }

      ctx.WriteCPSR((ctx.CPSR & 0xffffffDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
      return;

    // Bit 1 path: R0 ends up holding the stored word, then control falls into the shared exit.
    LAB_0208950c:

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089500, 3, true);

      ctx.R0 = 0x2;

      var fallbackValue = ctx.R0 | ctx.R3;
      ctx.N = (int)fallbackValue < 0;

      ctx.Z = fallbackValue == 0x0;
      ctx.R0 = fallbackValue;
      Memory.Write32(ctx.R1 + 0x74, ctx.R0);
    // Shared exit for a passing record, for a status word of exactly 8 and for the bit 1 write.
    LAB_02089512:
      Scheduler.Cycles += 0x1;

      Scheduler.Cycles += CPUTiming.FetchCycles(0x2089500, 1, true);

      var exitBase = ctx.R13;
      ctx.R3 = Memory.Read32(exitBase);
      ctx.R4 = Memory.Read32(exitBase + 0x4);
      ctx.R5 = Memory.Read32(exitBase + 0x8);

      var exitReturn = Memory.Read32(exitBase + 0xc);

      Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 4, false);

      ctx.R13 = exitBase + 0x10;

      Scheduler.Cycles += CPUTiming.JumpCycles(exitReturn, exitReturn % 2 != 0);

      if ((exitReturn & 0xfffffffe) == return_address)
      {
        goto function_exit;
      }

      var exitTarget = exitReturn & 0xfffffffe;
      switch (exitTarget)
      {
        case 0x20894cc: goto LAB_020894cc;
        case 0x20894f0: goto LAB_020894f0;
        case 0x20894f2: goto LAB_020894f2;
        case 0x208950c: goto LAB_0208950c;
        case 0x2089512: goto LAB_02089512;
      }

      // 0x20894c2 + 0x5a = 0x208951c, so any target inside this method that has no label falls in
      // the range and raises JumpError.
      if ((exitReturn & 0xfffffffe) - 0x20894c2 < 0x5a)
      {
        throw Recomp.JumpError("FUN_020894C0", 0x2089512, exitReturn);
      }

      var exitR14Backup = ctx.R14;

      Recomp.IndirectJump(ctx, exitReturn);
      Recomp.TailJump(ctx, exitR14Backup, return_address);

    function_exit:
      ctx.WriteCPSR((ctx.CPSR & 0xffffffDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
    }
  }
}
