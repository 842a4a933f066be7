/*
 * Five guest routines run on an emulated ARM9 register context. Each charges fetch and memory
 * cycles to Scheduler.Cycles and services pending events at its entry block. Each finishes by
 * branching to an address taken from R14, the guest stack or a constant, and returns normally only
 * when that address equals the caller's return address. FUN_02001B30 and FUN_02001B54 test bit 27
 * of the word at a fixed address: they either return -1, or pass that address plus 64 or 128 and
 * the caller's R0 to a helper and return 0. FUN_02001B78 sets R1 and branches to a constant
 * target, while FUN_02001B88 packs R0, R1, R3 and a stacked flag into one word and stores it at a
 * fixed address. FUN_02001BAC chooses between two call sequences by whether a stored word is -1,
 * then writes zero to a fixed word 32 times; calls record their return point with PushActiveCall
 * so an unwind can re-enter there through TakePendingResume.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable disable
namespace RecompiledFuncs.ARM9
{
  public static partial class Funcs
  {
    public static partial class Original
    {
      /// <summary>
      /// Returns -1 in R0 when bit 27 of the word read from a fixed address is set. Otherwise it
      /// calls FUN_01FF98BC with R0 = that address + 64 and R1 = the caller's R0, then returns 0.
      /// R3 and the return address are saved on the guest stack and restored before either exit.
      /// </summary>
      public static void FUN_02001B30(RecompContext ctx)
      {
        Recomp.NoteEntry(33561392U);
        // Bit 0 is cleared so that comparing popped targets ignores the Thumb flag; for example,
        // R14 = 0x020001A5 gives returnAddr = 0x020001A4.
        uint returnAddr = ctx.R14 & 0xFFFFFFFE;
        bool resumed = false;
        bool skipCall = false;
        // A pending resume at 0x02001B46 re-enters at the call block. One at 0x02001B4C, the
        // call's return point, re-enters after the call so the call is not made a second time.
        if (Recomp.HasPendingResume)
        {
          if (Recomp.TakePendingResume(33561414U))
            resumed = true;
          else if (Recomp.TakePendingResume(33561420U))
            resumed = skipCall = true;
        }
        if (!resumed)
        {
          Scheduler.Cycles += CPUTiming.FetchCycles(33561376U, 8, true);
          Recomp.NoteBlock(ctx, 33561392U);
          // Pending events are serviced once the cycle count reaches the next scheduled event,
          // before the body touches guest memory.
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 33561392U);
          // Pushes R3 and then the return address, 8 bytes with R3 at the lower address; the pops
          // on both exit paths read them back from the same offsets.
          uint R13 = ctx.R13;
          uint r13 = R13 - 8U;
          // The saving for two consecutive stores is deducted from the cycles charged.
          Memory.Write32(r13, ctx.R3);
          Memory.Write32(r13 + 4U, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, true);
          ctx.R13 = R13 - 8U;
          // Adding 0 copies the caller's R0 into R1, the helper's second argument. Only V is
          // updated, and it is always false because source equals sum.
          uint source = ctx.R0;
          uint addend = 0;
          uint sum = source + addend;
          ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
          ctx.R1 = sum;
          Scheduler.Cycles += CPUTiming.ReadWordCycles(33561424U);
          // R0 is overwritten with the fixed address whose word goes into R3, and this R0 is the
          // base that the call block adds 64 to.
          ctx.R0 = 67110400U;
          ctx.R2 = 2U;
          ctx.R3 = Loads.Word(ctx.R0);
          // 2 << 26 is 0x08000000, so the test below checks bit 27 of the loaded word. C takes the
          // last bit shifted out, bit 6 of R2, which is 0 for R2 = 2.
          uint mask = ctx.R2 << 26;
          ctx.C = ((int) ctx.R2 & 64) != 0;
          ctx.R2 = mask;
          uint busy = ctx.R2 & ctx.R3;
          ctx.Z = (int) busy == 0;
          // When the bit is clear, control falls through to the call block at 0x02001B46 in the
          // loop below; when it is set, the routine returns -1.
          if (ctx.Z)
          {
            Scheduler.Cycles += CPUTiming.JumpCycles(33561414U, true);
          }
          else
          {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33561408U, 3, true);
            // ~0 = 0xFFFFFFFF, so R0 = -1, N is set and Z is cleared.
            ctx.R0 = 0U;
            uint failure = ~ctx.R0;
            ctx.N = ((int) failure) < 0;
            ctx.Z = (int) failure == 0;
            ctx.R0 = failure;
            uint sp = ctx.R13;
            uint address = sp;
            ctx.R3 = Memory.Read32(address);
            uint target = Memory.Read32(address + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 = sp + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, ((int) target & 1) != 0);
            bool retry = false;
            // A target of 0x02001B46 restarts at the call block. Any other target inside
            // 0x02001B32..0x02001B53 lands mid-body and throws, and every remaining target goes
            // through IndirectJump and TailJump.
            if (((int) target & -2) != (int) returnAddr)
            {
              if (((int) target & -2) == 33561414)
              {
                retry = true;
              }
              else
              {
                if ((target & 4294967294U) - 33561394U < 34U)
                  throw Recomp.JumpError("FUN_02001B30", 33561412U, target);
                // R14 is captured before IndirectJump so that TailJump receives its value from
                // before the jump.
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, r14, returnAddr);
              }
            }
            if (!retry)
            {
              // Masking with 0xFFFFFFDF clears bit 5, and bit 0 of the popped return address
              // is then copied into it. This leaves the Thumb state matching the address being
              // returned to.
              ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target & 1U) << 5, byte.MaxValue);
              return;
            }
          }
        }
        // The loop is entered by falling through from the bit-clear path, by a resume, or again
        // when a popped target lands on the call block.
        while (true)
        {
          if (!skipCall)
          {
            // On the fall-through path R0 still holds the fixed address, so the helper gets that
            // address + 64 in R0 and the caller's original R0 in R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33561408U, 3, true);
            uint baseAddr = ctx.R0;
            uint offset = 64U;
            uint dataAddr = baseAddr + offset;
            ctx.N = ((int) dataAddr) < 0;
            ctx.Z = (int) dataAddr == 0;
            ctx.C = dataAddr < baseAddr;
            ctx.V = ((int) ((baseAddr ^ dataAddr) & (offset ^ dataAddr))) < 0;
            ctx.R0 = dataAddr;
            Scheduler.Cycles += 2L;
            // 0x02001B4D is the return point 0x02001B4C with bit 0 set for Thumb state.
            // PushActiveCall records 0x02001B4C, the address a later resume uses with skipCall
            // set.
            ctx.R14 = 33561421U;
            Recomp.PushActiveCall(33561420U);
            ARM9.Funcs.FUN_01FF98BC(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress that cannot resume at 0x02001B4C, this
            // routine returns at once and skips its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561420U))
              return;
          }
          // Clearing skipCall makes any later pass through the loop perform the call again.
          skipCall = false;
          Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33561408U, 2, true);
          // Success path: R0 = 0 with Z set and N cleared, followed by the same pop and target
          // checks as the failure path.
          uint success = 0;
          ctx.N = ((int) success) < 0;
          ctx.Z = (int) success == 0;
          ctx.R0 = success;
          uint sp2 = ctx.R13;
          uint address1 = sp2;
          ctx.R3 = Memory.Read32(address1);
          uint target1 = Memory.Read32(address1 + 4U);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 2, false);
          ctx.R13 = sp2 + 8U;
          Scheduler.Cycles += CPUTiming.JumpCycles(target1, ((int) target1 & 1) != 0);
          if (((int) target1 & -2) != (int) returnAddr)
          {
            if (((int) target1 & -2) == 33561414)
              continue;
            if ((target1 & 4294967294U) - 33561394U < 34U)
              throw Recomp.JumpError("FUN_02001B30", 33561422U, target1);
            uint r14 = ctx.R14;
            Recomp.IndirectJump(ctx, target1);
            Recomp.TailJump(ctx, r14, returnAddr);
          }
          ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target1 & 1U) << 5, byte.MaxValue);
          return;
        }
      }

      /// <summary>
      /// Same shape as FUN_02001B30, with its own addresses, a base offset of 128 instead of 64,
      /// and FUN_01FF987C as the callee. It returns -1 when bit 27 of the fixed word is set, and
      /// otherwise calls the helper and returns 0.
      /// </summary>
      public static void FUN_02001B54(RecompContext ctx)
      {
        Recomp.NoteEntry(33561428U);
        uint returnAddr = ctx.R14 & 0xFFFFFFFE;
        bool resumed = false;
        bool skipCall = false;
        if (Recomp.HasPendingResume)
        {
          // Resume points are 0x02001B6A, the call block, and 0x02001B70, just after the call.
          if (Recomp.TakePendingResume(33561450U))
            resumed = true;
          else if (Recomp.TakePendingResume(33561456U))
            resumed = skipCall = true;
        }
        if (!resumed)
        {
          Scheduler.Cycles += CPUTiming.FetchCycles(33561408U, 6, true) + CPUTiming.FetchCycles(33561440U, 2, true);
          Recomp.NoteBlock(ctx, 33561428U);
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 33561428U);
          uint R13 = ctx.R13;
          uint r13 = R13 - 8U;
          Memory.Write32(r13, ctx.R3);
          Memory.Write32(r13 + 4U, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, true);
          ctx.R13 = R13 - 8U;
          uint source = ctx.R0;
          uint addend = 0;
          uint sum = source + addend;
          ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
          ctx.R1 = sum;
          Scheduler.Cycles += CPUTiming.ReadWordCycles(33561460U);
          ctx.R0 = 67110400U;
          ctx.R2 = 2U;
          ctx.R3 = Loads.Word(ctx.R0);
          // 2 << 26 = 0x08000000, the same bit 27 test; C gets bit 6 of R2, which is 0.
          uint mask = ctx.R2 << 26;
          ctx.C = ((int) ctx.R2 & 64) != 0;
          ctx.R2 = mask;
          uint busy = ctx.R2 & ctx.R3;
          ctx.Z = (int) busy == 0;
          if (ctx.Z)
          {
            Scheduler.Cycles += CPUTiming.JumpCycles(33561450U, true);
          }
          else
          {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33561440U, 3, true);
            ctx.R0 = 0U;
            uint failure = ~ctx.R0;
            ctx.N = ((int) failure) < 0;
            ctx.Z = (int) failure == 0;
            ctx.R0 = failure;
            uint sp = ctx.R13;
            uint address = sp;
            ctx.R3 = Memory.Read32(address);
            uint target = Memory.Read32(address + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 = sp + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, ((int) target & 1) != 0);
            bool retry = false;
            if (((int) target & -2) != (int) returnAddr)
            {
              // 0x02001B6A is the call block. Other targets inside 0x02001B56..0x02001B77 throw.
              if (((int) target & -2) == 33561450)
              {
                retry = true;
              }
              else
              {
                if ((target & 4294967294U) - 33561430U < 34U)
                  throw Recomp.JumpError("FUN_02001B54", 33561448U, target);
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, r14, returnAddr);
              }
            }
            if (!retry)
            {
              ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target & 1U) << 5, byte.MaxValue);
              return;
            }
          }
        }
        while (true)
        {
          if (!skipCall)
          {
            Scheduler.Cycles += CPUTiming.FetchCycles(33561440U, 3, true);
            uint baseAddr = ctx.R0;
            // On the fall-through path R0 + 128 is the fixed address + 128, and R1 still holds the
            // caller's R0.
            uint offset = 128U;
            uint dataAddr = baseAddr + offset;
            ctx.N = ((int) dataAddr) < 0;
            ctx.Z = (int) dataAddr == 0;
            ctx.C = dataAddr < baseAddr;
            ctx.V = ((int) ((baseAddr ^ dataAddr) & (offset ^ dataAddr))) < 0;
            ctx.R0 = dataAddr;
            Scheduler.Cycles += 2L;
            // 0x02001B71 is return point 0x02001B70 with the Thumb bit set.
            ctx.R14 = 33561457U;
            Recomp.PushActiveCall(33561456U);
            ARM9.Funcs.FUN_01FF987C(ctx);
            Recomp.PopActiveCall();
            // A pending unwind that cannot resume at 0x02001B70 returns immediately.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561456U))
              return;
          }
          skipCall = false;
          Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33561440U, 2, true);
          uint success = 0;
          ctx.N = ((int) success) < 0;
          ctx.Z = (int) success == 0;
          ctx.R0 = success;
          uint sp2 = ctx.R13;
          uint address1 = sp2;
          ctx.R3 = Memory.Read32(address1);
          uint target1 = Memory.Read32(address1 + 4U);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 2, false);
          ctx.R13 = sp2 + 8U;
          Scheduler.Cycles += CPUTiming.JumpCycles(target1, ((int) target1 & 1) != 0);
          if (((int) target1 & -2) != (int) returnAddr)
          {
            if (((int) target1 & -2) == 33561450)
              continue;
            if ((target1 & 4294967294U) - 33561430U < 34U)
              throw Recomp.JumpError("FUN_02001B54", 33561458U, target1);
            uint r14 = ctx.R14;
            Recomp.IndirectJump(ctx, target1);
            Recomp.TailJump(ctx, r14, returnAddr);
          }
          ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target1 & 1U) << 5, byte.MaxValue);
          return;
        }
      }

      /// <summary>
      /// Sets R1 to a fixed constant and branches to the constant loaded into R3, keeping the
      /// caller's R0, R2 and R14. The normal-return branch is taken only if that constant equals
      /// the caller's return address; otherwise the target is run through IndirectJump and
      /// TailJump.
      /// </summary>
      public static void FUN_02001B78(RecompContext ctx)
      {
        Recomp.NoteEntry(33561464U);
        uint returnAddr = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += CPUTiming.FetchCycles(33561440U, 3, true);
        Recomp.NoteBlock(ctx, 33561464U);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
          Recomp.HandleEvents(ctx, 33561464U);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33561472U);
        ctx.R1 = 67109728U;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33561476U);
        ctx.R3 = 33527904U;
        uint by = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(by, ((int) by & 1) != 0);
        if (((int) by & -2) != (int) returnAddr)
        {
          // Targets in 0x02001B7A..0x02001B87 would land inside this routine and throw.
          if ((by & 4294967294U) - 33561466U < 14U)
            throw Recomp.JumpError("FUN_02001B78", 33561468U, by);
          uint r14 = ctx.R14;
          Recomp.IndirectJump(ctx, by);
          Recomp.TailJump(ctx, r14, returnAddr);
        }
        // The Thumb bit here comes from R14, not from the branch target.
        ctx.WriteCPSR(ctx.CPSR & 4294967263U | (ctx.R14 & 1U) << 5, byte.MaxValue);
      }

      /// <summary>
      /// Builds R1 = (R3 &lt;&lt; 24) | (R1 &lt;&lt; 16) | R0 and sets bit 15 when the stacked
      /// argument at [R13] is nonzero. It then stores R1 at a fixed address and the low 16 bits of
      /// R2 four bytes above it. For example, R0 = 0x12, R1 = 0x34, R3 = 0x56 and a nonzero flag
      /// give 0x56348012.
      /// </summary>
      public static void FUN_02001B88(RecompContext ctx)
      {
        Recomp.NoteEntry(33561480U);
        uint returnAddr = ctx.R14 & 0xFFFFFFFE;
        // A pending resume at 0x02001B9E skips the packing and goes straight to the store with the
        // registers as they stand.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33561502U))
        {
          Scheduler.Cycles += CPUTiming.FetchCycles(33561472U, 8, true);
          Recomp.NoteBlock(ctx, 33561480U);
          if (Scheduler.Cycles >= Scheduler.NextEvent)
            Recomp.HandleEvents(ctx, 33561480U);
          // Each field stays in its own bits only if its input is narrow enough: R0 below 0x10000,
          // R1 below 0x100 and R3 below 0x100. Wider inputs overlap the neighbouring fields.
          ctx.R1 <<= 16;
          ctx.R3 <<= 24;
          ctx.R0 |= ctx.R1;
          ctx.R1 = ctx.R3;
          ctx.R1 |= ctx.R0;
          // Reads the first stacked argument; nothing was pushed here, so [R13] is still the
          // caller's stack top.
          ctx.R0 = Loads.Word(ctx.R13);
          uint flag = ctx.R0;
          uint zero = 0;
          uint difference = flag - zero;
          ctx.N = ((int) difference) < 0;
          ctx.Z = (int) difference == 0;
          ctx.C = flag >= zero;
          ctx.V = ((int) ((flag ^ zero) & (flag ^ difference))) < 0;
          // A zero flag leaves R1 as packed. A nonzero flag ORs in 2 << 14 = 0x8000, bit 15.
          if (ctx.Z)
          {
            Scheduler.Cycles += CPUTiming.JumpCycles(33561502U, true);
          }
          else
          {
            Scheduler.Cycles += CPUTiming.FetchCycles(33561472U, 3, true);
            ctx.R0 = 2U;
            uint bit = ctx.R0 << 14;
            // C receives bit 18 of R0, the last bit shifted out, which is 0 for R0 = 2.
            ctx.C = ((int) ctx.R0 & 262144) != 0;
            ctx.R0 = bit;
            uint value = ctx.R1 | ctx.R0;
            ctx.N = ((int) value) < 0;
            ctx.Z = (int) value == 0;
            ctx.R1 = value;
          }
        }
        // The body runs once on a normal return and repeats only when R14 points back at
        // 0x02001B9E.
        while (true)
        {
          Scheduler.Cycles += CPUTiming.FetchCycles(33561472U, 1, true) + CPUTiming.FetchCycles(33561504U, 3, true);
          Scheduler.Cycles += CPUTiming.ReadWordCycles(33561512U);
          // The 32-bit write lands at the fixed address and the 16-bit write of R2's low half at
          // that address + 4, with R0 left holding the address.
          ctx.R0 = 67109712U;
          Memory.Write32(ctx.R0, ctx.R1);
          Memory.Write16(ctx.R0 + 4U, (ushort) ctx.R2);
          uint by = ctx.R14;
          Scheduler.Cycles += CPUTiming.JumpCycles(by, ((int) by & 1) != 0);
          // The target comes straight from R14 because nothing was pushed. Targets in
          // 0x02001B8A..0x02001BAB other than 0x02001B9E throw.
          if (((int) by & -2) != (int) returnAddr)
          {
            if (((int) by & -2) == 33561502)
              continue;
            if ((by & 4294967294U) - 33561482U < 34U)
              throw Recomp.JumpError("FUN_02001B88", 33561508U, by);
            uint r14 = ctx.R14;
            Recomp.IndirectJump(ctx, by);
            Recomp.TailJump(ctx, r14, returnAddr);
          }
          break;
        }
        ctx.WriteCPSR(ctx.CPSR & 4294967263U | (ctx.R14 & 1U) << 5, byte.MaxValue);
      }

      /// <summary>
      /// Saves R3-R6 and the return address, reserves 12 more stack bytes, and reads the word at a
      /// fixed address kept in R6. If that word is -1, FUN_01FF97D0 is called twice with R0 = 0.
      /// Otherwise FUN_02004EC8 and then FUN_02004D50 are called with the word in R0. Each sequence
      /// passes R4 with 16 first, then R4 + 48 with 96.
      /// </summary>
      public static void FUN_02001BAC(RecompContext ctx)
      {
        Recomp.NoteEntry(33561516U);
        uint returnAddr = ctx.R14 & 0xFFFFFFFE;
        // block holds the guest address of the basic block to run next. Each break below leaves
        // only the switch, so the while loop dispatches the new block.
        uint block = 33561516U;
        // Resume targets are the four call return points (0x02001BD2, 0x02001BE2, 0x02001BEE,
        // 0x02001BFA) and two block starts (0x02001BE4, 0x02001C00).
        if (Recomp.HasPendingResume)
        {
          if (Recomp.TakePendingResume(33561554U))
            block = 33561554U;
          else if (Recomp.TakePendingResume(33561570U))
            block = 33561570U;
          else if (Recomp.TakePendingResume(33561572U))
            block = 33561572U;
          else if (Recomp.TakePendingResume(33561582U))
            block = 33561582U;
          else if (Recomp.TakePendingResume(33561594U))
            block = 33561594U;
          else if (Recomp.TakePendingResume(33561600U))
            block = 33561600U;
        }
        while (true)
        {
          switch (block)
          {
            case 33561516U:
            {
              Scheduler.Cycles += CPUTiming.FetchCycles(33561504U, 9, true);
              Recomp.NoteBlock(ctx, 33561516U);
              if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33561516U);
              uint R13 = ctx.R13;
              // Pushes R3, R4, R5, R6 and R14 from low to high, 20 bytes, then lowers R13 by 12
              // for stacked arguments at [R13], [R13+4] and [R13+8].
              uint r13 = R13 - 20U;
              Memory.Write32(r13, ctx.R3);
              Memory.Write32(r13 + 4U, ctx.R4);
              Memory.Write32(r13 + 8U, ctx.R5);
              Memory.Write32(r13 + 12U, ctx.R6);
              Memory.Write32(r13 + 16U, ctx.R14);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 5, true);
              ctx.R13 = R13 - 20U;
              ctx.R13 -= 12U;
              Scheduler.Cycles += CPUTiming.ReadWordCycles(33561612U);
              ctx.R6 = 34578020U;
              ctx.R1 = 0U;
              ctx.R0 = Loads.Word(ctx.R6);
              // R1 = ~0, so Z is set exactly when the loaded word is 0xFFFFFFFF (-1); only Z is
              // computed, and only Z is tested.
              ctx.R1 = ~ctx.R1;
              uint difference = ctx.R0 - ctx.R1;
              ctx.Z = (int) difference == 0;
              Scheduler.Cycles += CPUTiming.ReadWordCycles(33561616U);
              // R4 is loaded before the branch, so both sequences use the same fixed base.
              ctx.R4 = 67109680U;
              if (ctx.Z)
              {
                Scheduler.Cycles += CPUTiming.JumpCycles(33561572U, true);
                block = 33561572U;
                break;
              }
              // When the word is not -1, stacked arguments 0, 0, 1 and registers R0 = word, R1 =
              // R4, R2 = 0, R3 = 16 go to FUN_02004EC8; R5 = 1 stays live for the next block.
              Scheduler.Cycles += CPUTiming.FetchCycles(33561504U, 1, true) + CPUTiming.FetchCycles(33561536U, 9, true);
              ctx.R1 = 0U;
              Memory.Write32(ctx.R13, ctx.R1);
              Memory.Write32(ctx.R13 + 4U, ctx.R1);
              ctx.R5 = 1U;
              Memory.Write32(ctx.R13 + 8U, ctx.R5);
              uint source = ctx.R4;
              uint addend = 0;
              uint sum = source + addend;
              ctx.C = sum < source;
              ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
              ctx.R1 = sum;
              ctx.R2 = 0U;
              uint size = 16;
              ctx.N = ((int) size) < 0;
              ctx.Z = (int) size == 0;
              ctx.R3 = size;
              Scheduler.Cycles += CPUTiming.JumpCycles(33574600U, true);
              // 0x02001BD3 is return point 0x02001BD2 with the Thumb bit set.
              ctx.R14 = 33561555U;
              Recomp.PushActiveCall(33561554U);
              ARM9.Funcs.FUN_02004EC8(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561554U))
                return;
              block = 33561554U;
              break;
            }
            case 33561554U:
            {
              Scheduler.Cycles += CPUTiming.FetchCycles(33561536U, 7, true) + CPUTiming.FetchCycles(33561568U, 1, true);
              // Only [R13] is rewritten, to 1. The 0 at [R13+4] and the 1 at [R13+8] from the
              // previous block remain as FUN_02004D50's stacked arguments, and R0 is reloaded from
              // the fixed word.
              Memory.Write32(ctx.R13, ctx.R5);
              ctx.R4 += 48U;
              ctx.R0 = Loads.Word(ctx.R6);
              uint source = ctx.R4;
              uint addend = 0;
              uint sum = source + addend;
              ctx.C = sum < source;
              ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
              ctx.R1 = sum;
              ctx.R2 = 0U;
              uint size = 96;
              ctx.N = ((int) size) < 0;
              ctx.Z = (int) size == 0;
              ctx.R3 = size;
              Scheduler.Cycles += CPUTiming.JumpCycles(33574224U, true);
              ctx.R14 = 33561571U;
              Recomp.PushActiveCall(33561570U);
              ARM9.Funcs.FUN_02004D50(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561570U))
                return;
              block = 33561570U;
              break;
            }
            // After the second call this path joins the -1 path's tail at 0x02001BFA.
            case 33561570U:
              Scheduler.Cycles += CPUTiming.FetchCycles(33561568U, 1, true);
              Scheduler.Cycles += CPUTiming.JumpCycles(33561594U, true);
              block = 33561594U;
              break;
            case 33561572U:
            {
              // When the word is -1, FUN_01FF97D0 gets R0 = 0, R1 = R4 and R2 = 16; R3 and the
              // stack arguments are not set.
              Scheduler.Cycles += CPUTiming.FetchCycles(33561568U, 5, true);
              ctx.R0 = 0U;
              uint source = ctx.R4;
              uint addend = 0;
              uint sum = source + addend;
              ctx.C = sum < source;
              ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
              ctx.R1 = sum;
              uint size = 16;
              ctx.N = ((int) size) < 0;
              ctx.Z = (int) size == 0;
              ctx.R2 = size;
              Scheduler.Cycles += 2L;
              ctx.R14 = 33561583U;
              Recomp.PushActiveCall(33561582U);
              ARM9.Funcs.FUN_01FF97D0(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561582U))
                return;
              block = 33561582U;
              break;
            }
            case 33561582U:
            {
              Scheduler.Cycles += CPUTiming.FetchCycles(33561568U, 6, true);
              // The second call on this path uses R1 = R4 + 48 and R2 = 96, again with R0 = 0.
              ctx.R4 += 48U;
              ctx.R0 = 0U;
              uint source = ctx.R4;
              uint addend = 0;
              uint sum = source + addend;
              ctx.C = sum < source;
              ctx.V = ((int) ((source ^ sum) & (addend ^ sum))) < 0;
              ctx.R1 = sum;
              uint size = 96;
              ctx.N = ((int) size) < 0;
              ctx.Z = (int) size == 0;
              ctx.R2 = size;
              Scheduler.Cycles += 2L;
              ctx.R14 = 33561595U;
              Recomp.PushActiveCall(33561594U);
              ARM9.Funcs.FUN_01FF97D0(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33561594U))
                return;
              block = 33561594U;
              break;
            }
            case 33561594U:
              // Both paths meet here: R2 is a counter starting at 0, R0 the fixed target address
              // and R1 the value 0 to store.
              Scheduler.Cycles += CPUTiming.FetchCycles(33561568U, 3, true);
              ctx.R2 = 0U;
              Scheduler.Cycles += CPUTiming.ReadWordCycles(33561620U);
              ctx.R0 = 67110096U;
              ctx.R1 = ctx.R2;
              block = 33561600U;
              break;
            case 33561600U:
            {
              // As a loop head, this block checks events on every iteration. R2 is incremented
              // before the store and R0 never advances, so the same word receives 0 each pass.
              Scheduler.Cycles += CPUTiming.FetchCycles(33561600U, 4, true);
              Recomp.NoteBlock(ctx, 33561600U);
              if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33561600U);
              ++ctx.R2;
              Memory.Write32(ctx.R0, ctx.R1);
              uint count = ctx.R2;
              uint limit = 32;
              uint difference = count - limit;
              ctx.N = ((int) difference) < 0;
              ctx.Z = (int) difference == 0;
              ctx.C = count >= limit;
              ctx.V = ((int) ((count ^ limit) & (count ^ difference))) < 0;
              // N != V is a signed less-than, so the loop repeats while R2 < 32 and makes 32
              // stores. R2 = 31 gives 31 - 32 = -1 with N set and V clear, so it loops; R2 = 32
              // gives 0 and falls through.
              if (ctx.N != ctx.V)
              {
                Scheduler.Cycles += CPUTiming.JumpCycles(33561600U, true);
                // block still holds 0x02001C00, so leaving the switch runs the next iteration.
                break;
              }
              Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33561600U, 2, true);
              // Releases the 12-byte argument area, then pops R3-R6 and the return target from the
              // 20-byte save area at the offsets they were pushed to.
              ctx.R13 += 12U;
              uint sp = ctx.R13;
              uint address = sp;
              ctx.R3 = Memory.Read32(address);
              ctx.R4 = Memory.Read32(address + 4U);
              ctx.R5 = Memory.Read32(address + 8U);
              ctx.R6 = Memory.Read32(address + 12U);
              uint target = Memory.Read32(address + 16U);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, false);
              ctx.R13 = sp + 20U;
              Scheduler.Cycles += CPUTiming.JumpCycles(target, ((int) target & 1) != 0);
              if (((int) target & -2) == (int) returnAddr)
              {
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target & 1U) << 5, byte.MaxValue);
                return;
              }
              // 0x02001BE4, 0x02001BFA and 0x02001C00 are block starts and run in place. Other
              // targets in 0x02001BAE..0x02001C17 throw, and the rest go through IndirectJump and
              // TailJump.
              uint next = target & 4294967294U;
              if (next == 33561572U || next == 33561594U || next == 33561600U)
              {
                block = next;
                break;
              }
              if (next - 33561518U < 106U)
                throw Recomp.JumpError("FUN_02001BAC", 33561610U, target);
              uint r14 = ctx.R14;
              Recomp.IndirectJump(ctx, target);
              Recomp.TailJump(ctx, r14, returnAddr);
              ctx.WriteCPSR(ctx.CPSR & 4294967263U | (target & 1U) << 5, byte.MaxValue);
              return;
            }
          }
        }
      }
    }
  }
}
