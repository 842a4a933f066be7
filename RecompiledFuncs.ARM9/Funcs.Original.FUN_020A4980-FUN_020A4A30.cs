/*
 * Runs four ARM9 Thumb routines in C#. Each keeps its registers, flags and stack in a
 * RecompContext and charges each block's cycles to Scheduler.Cycles. FUN_020A4980 takes an address
 * in R0 and a count in R2, and passes the word at R0 + 140 to FUN_020A49D0, which sets up a block
 * obtained from FUN_020A8BA0. It then calls three routines once per count and ends with three
 * calls that share a stack buffer. FUN_020A49D0 uses FUN_020A4A24 to zero three words of the
 * block, while FUN_020A4A30 is not called here. Every call site follows one protocol: R14 holds
 * the Thumb return address, PushActiveCall and PopActiveCall bracket the call, and the method
 * returns early when an unwind cannot resume at that site.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

/// <summary>
/// Functions recompiled from ARM9.
/// </summary>
public static partial class Funcs
{
  /// <summary>
  /// Implementations of functions recompiled from ARM9.
  /// </summary>
  public static partial class Original
  {
    /// <summary>
    /// Expects R0 to hold an address whose word at +140 is passed on, R1 to go unchanged to
    /// FUN_020A49D0, and R2 to hold an unsigned loop count. On return, R0 is whatever FUN_020A414C
    /// leaves.
    /// </summary>
    public static void FUN_020A4980(RecompContext ctx)
    {
      // function prologue
      Recomp.NoteEntry(34228608);
      // Bit 0 of R14 only marks Thumb state, so it is cleared here and in every comparison against
      // a popped return address.
      uint entryLR = ctx.R14 & ~1U;
      uint pc = 0x020A4980;

      // re-entry after an unwinding longjmp — dispatch by the
      // pending resume target rather than re-falling through
      if (Recomp.HasPendingResume) {
        // Each resume id is the decimal form of the address that pc is set to; for example,
        // 34228622 is 0x020A498E. The first match is consumed, and the loop starts at that block.
        // 0x020A49CE matches no block, so it goes straight to the epilogue.
        if (Recomp.TakePendingResume(34228622)) pc = 0x020A498E;
        else if (Recomp.TakePendingResume(34228636)) pc = 0x020A499C;
        else if (Recomp.TakePendingResume(34228642)) pc = 0x020A49A2;
        else if (Recomp.TakePendingResume(34228650)) pc = 0x020A49AA;
        else if (Recomp.TakePendingResume(34228656)) pc = 0x020A49B0;
        else if (Recomp.TakePendingResume(34228658)) pc = 0x020A49B2;
        else if (Recomp.TakePendingResume(34228672)) pc = 0x020A49C0;
        else if (Recomp.TakePendingResume(34228680)) pc = 0x020A49C8;
        else if (Recomp.TakePendingResume(34228686)) pc = 0x020A49CE;
      }

      uint loadedLR;
      // Blocks are tested in address order, so a single pass falls through them like straight-line
      // code. The continue statements let the loop test branch back to 0x020A499C and let the
      // epilogue re-enter at a label.
      while (true) {
        if (pc == 0x020A4980) {
          // Each block first charges its fetch cycles. Once Scheduler.Cycles reaches NextEvent,
          // pending events run before the block does its work.
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4980, 7, true);
          Recomp.NoteBlock(ctx, 0x020A4980);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4980);

          // stmdb sp!,{R1..R7,R14}
          {
            uint v = ctx.R13;
            // The eight registers fill the 32 bytes below the old R13 in ascending register order.
            // R13 is lowered only after every write.
            uint addr = v - 32;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4, ctx.R2);
            Memory.Write32(addr + 8, ctx.R3);
            Memory.Write32(addr + 12, ctx.R4);
            Memory.Write32(addr + 16, ctx.R5);
            Memory.Write32(addr + 20, ctx.R6);
            Memory.Write32(addr + 24, ctx.R7);
            Memory.Write32(addr + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = v - 32;
          }
          // R5 keeps the incoming address for the loop body and for FUN_020B0008. R0 becomes the
          // word at offset 140, which is the first argument to FUN_020A49D0.
          ctx.R5 = ctx.R0;
          ctx.R0 = ctx.R0 + 140;
          ctx.R0 = Loads.Word(ctx.R0);
          {
            // Adding zero copies R2 into R6 while setting flags. Because b is 0, the result equals
            // a, so C and V always come out false and only N and Z reflect the value. The same
            // pattern appears for every flag-setting move below.
            uint a = ctx.R2;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R6 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A49D0, true);
          // The return address is 0x020A498E with bit 0 set. Push id 34228622 is that address in
          // decimal. If unwinding cannot resume there, the method returns at once without running
          // its epilogue.
          ctx.R14 = 0x020A498F;
          Recomp.PushActiveCall(34228622);
          Funcs.FUN_020A49D0(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228622)) return;
          pc = 0x020A498E;
        }
        if (pc == 0x020A498E) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4980, 7, true);
          // R7 holds the value FUN_020A49D0 returns. That is the block, or 0 when FUN_020A8BA0
          // gave 0.
          ctx.R7 = ctx.R0;
          ctx.R4 = 0;
          // The slot at R13, which the prologue filled with the saved R1, is reused as a local. It
          // ends up holding R7 + 40, which the loop reloads for FUN_020A4828, and the epilogue
          // pops it into R1.
          Memory.Write32(ctx.R13, ctx.R0);
          ctx.R0 = ctx.R0 + 40;
          Memory.Write32(ctx.R7 + 24, ctx.R4);
          Memory.Write32(ctx.R13, ctx.R0);
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A49B2, true);
          // The code jumps to the loop test first, so a count of zero runs the body no times.
          pc = 0x020A49B2;
        }
        // The loop body passes R5 to FUN_020B001C. Its result goes to FUN_020A4828 as R1,
        // alongside the stack local, and then R5 goes to FUN_020AFFCC.
        if (pc == 0x020A499C) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4980, 2, true) + CPUTiming.FetchCycles(0x020A49A0, 1, true);
          Recomp.NoteBlock(ctx, 0x020A499C);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A499C);
          {
            uint a = ctx.R5;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R0 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020B001C, true);
          ctx.R14 = 0x020A49A3;
          Recomp.PushActiveCall(34228642);
          Funcs.FUN_020B001C(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228642)) return;
          pc = 0x020A49A2;
        }
        if (pc == 0x020A49A2) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49A0, 4, true);
          {
            uint a = ctx.R0;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R1 = res;
            // The result of FUN_020B001C was moved into R1 before R0 is reloaded from the stack
            // local, so that result is not lost.
            ctx.R0 = Loads.Word(ctx.R13);
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4828, true);
          ctx.R14 = 0x020A49AB;
          Recomp.PushActiveCall(34228650);
          Funcs.FUN_020A4828(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228650)) return;
          pc = 0x020A49AA;
        }
        if (pc == 0x020A49AA) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49A0, 3, true);
          {
            uint a = ctx.R5;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R0 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFCC, true);
          ctx.R14 = 0x020A49B1;
          Recomp.PushActiveCall(34228656);
          Funcs.FUN_020AFFCC(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228656)) return;
          pc = 0x020A49B0;
        }
        if (pc == 0x020A49B0) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49A0, 1, true);
          // R4 counts iterations. It survives the three calls because callees preserve R4, as the
          // routines here do by pushing and popping it.
          ctx.R4 = ctx.R4 + 1;
          pc = 0x020A49B2;
        }
        if (pc == 0x020A49B2) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49A0, 2, true);
          {
            // This is an unsigned compare: C is set when R4 >= R6, which ends the loop. With R6 =
            // 3, the body runs for R4 = 0, 1 and 2. A count of 0xFFFFFFFF counts as 4294967295
            // iterations.
            uint a = ctx.R4;
            uint b = ctx.R6;
            ctx.C = a >= b;
          }
          if (!ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A499C, true);
            pc = 0x020A499C;
            continue;
          }
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49A0, 5, true);
          // R4 becomes R13 + 4, which covers the slots that held the saved R2 and R3. This buffer
          // goes to FUN_020A4A48 with R7, then to FUN_020B0008 with R5, and finally alone to
          // FUN_020A414C.
          ctx.R4 = ctx.R13 + 4;
          ctx.R0 = ctx.R4;
          {
            uint a = ctx.R7;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R1 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A48, true);
          ctx.R14 = 0x020A49C1;
          Recomp.PushActiveCall(34228672);
          Funcs.FUN_020A4A48(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228672)) return;
          pc = 0x020A49C0;
        }
        if (pc == 0x020A49C0) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49C0, 4, true);
          // R4 still equals R13 + 4 here, which relies on FUN_020A4A48 preserving R4.
          ctx.R0 = ctx.R5;
          {
            uint a = ctx.R4;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R1 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
          ctx.R14 = 0x020A49C9;
          Recomp.PushActiveCall(34228680);
          Funcs.FUN_020B0008(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228680)) return;
          pc = 0x020A49C8;
        }
        if (pc == 0x020A49C8) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49C0, 3, true);
          {
            uint a = ctx.R4;
            uint b = 0;
            uint res = a + b;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = res < a;
            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
            ctx.R0 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
          ctx.R14 = 0x020A49CF;
          Recomp.PushActiveCall(34228686);
          Funcs.FUN_020A414C(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228686)) return;
          pc = 0x020A49CE;
        }

        // ldmia sp!,{R1..R7,R14}
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A49C0, 1, true);
        {
          // This pops the same 32 bytes. R1 receives the stack local, and R2 and R3 receive
          // whatever the buffer holds after the calls, not the caller's values.
          uint addr = ctx.R13;
          ctx.R1 = Memory.Read32(addr);
          ctx.R2 = Memory.Read32(addr + 4);
          ctx.R3 = Memory.Read32(addr + 8);
          ctx.R4 = Memory.Read32(addr + 12);
          ctx.R5 = Memory.Read32(addr + 16);
          ctx.R6 = Memory.Read32(addr + 20);
          ctx.R7 = Memory.Read32(addr + 24);
          loadedLR = Memory.Read32(addr + 28);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
          ctx.R13 = addr + 32;
          Scheduler.Cycles += CPUTiming.JumpCycles(loadedLR, (loadedLR & 1) != 0);
          // A popped address equal to the entry R14 is a normal return. Otherwise, a loop label
          // re-enters the dispatch, and other addresses from 0x020A4982 through 0x020A49CF throw.
          // For example, 0x020A4990 gives 14, which is below 78. Lower addresses wrap to huge
          // unsigned values and do not throw. Everything else becomes an indirect jump followed by
          // a tail return.
          if ((loadedLR & ~1U) != entryLR) {
            uint dest = loadedLR & ~1U;
            if (dest == 0x020A499C || dest == 0x020A49B2) {
              pc = dest;
              continue;
            }
            if (dest - 34228610U < 78) {
              throw Recomp.JumpError("FUN_020A4980", 34228686, loadedLR);
            }
            uint oldLR = ctx.R14;
            Recomp.IndirectJump(ctx, loadedLR);
            Recomp.TailJump(ctx, oldLR, entryLR);
          }
        }
        break;
      }
      // CPSR bit 5, the Thumb-state bit, is set from bit 0 of the return address.
      ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((loadedLR & 1U) << 5), 255);
    }

    /// <summary>
    /// Takes an address in R0 and a value in R1. It obtains a block from FUN_020A8BA0 called with
    /// R0 = 72, fills in the block's fields, and returns the block in R0. It returns 0 when
    /// FUN_020A8BA0 returns 0.
    /// </summary>
    public static void FUN_020A49D0(RecompContext ctx)
    {
      // function prologue
      Recomp.NoteEntry(34228688);
      uint entryLR = ctx.R14 & ~1U;
      uint pc = 0x020A49D0;

      // re-entry after an unwinding longjmp — dispatch by the
      // pending resume target rather than re-falling through
      if (Recomp.HasPendingResume) {
        // Resume ids again equal the target address in decimal. For example, 34228758 is
        // 0x020A4A16, which skips every block and runs only the epilogue.
        if (Recomp.TakePendingResume(34228700)) pc = 0x020A49DC;
        else if (Recomp.TakePendingResume(34228708)) pc = 0x020A49E4;
        else if (Recomp.TakePendingResume(34228720)) pc = 0x020A49F0;
        else if (Recomp.TakePendingResume(34228728)) pc = 0x020A49F8;
        else if (Recomp.TakePendingResume(34228758)) pc = 0x020A4A16;
      }

      if (pc == 0x020A49D0) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49C0, 6, true);
        Recomp.NoteBlock(ctx, 0x020A49D0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A49D0);

        // stmdb sp!,{R4,R5,R6,R14}
        {
          uint v = ctx.R13;
          uint addr = v - 16;
          Memory.Write32(addr, ctx.R4);
          Memory.Write32(addr + 4, ctx.R5);
          Memory.Write32(addr + 8, ctx.R6);
          Memory.Write32(addr + 12, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
          ctx.R13 = v - 16;
        }
        // R5 keeps the incoming R0 and R6 keeps the incoming R1 across the allocation call,
        // because both are stored into the block later.
        ctx.R5 = ctx.R0;
        ctx.R0 = 72;
        {
          uint a = ctx.R1;
          uint b = 0;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R6 = res;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0, true);
        ctx.R14 = 0x020A49DD;
        Recomp.PushActiveCall(34228700);
        Funcs.FUN_020A8BA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228700)) return;
        pc = 0x020A49DC;
      }
      if (pc == 0x020A49DC) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49C0, 2, true);
        {
          uint a = ctx.R0;
          uint b = 0;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R4 = res;
        }
        // Z comes from the flag-setting copy of the returned R0 into R4. On zero, all setup is
        // skipped and the epilogue returns R4, which is 0.
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A16, true);
          pc = 0x020A4A16;
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49E0, 2, true);
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A450C, true);
          ctx.R14 = 0x020A49E5;
          Recomp.PushActiveCall(34228708);
          // FUN_020A450C receives the block in R0 as it was returned. R4 keeps a copy, because R0
          // is not assumed to survive the call.
          Funcs.FUN_020A450C(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228708)) return;
          pc = 0x020A49E4;
        }
      }
      if (pc == 0x020A49E4) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49E0, 6, true);
        // Charges a word read at 0x020A4A1C along with the constant loaded into R0.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4A1C);
        ctx.R0 = 0x02109E60;
        // The constant becomes the block's first word before FUN_020A4A24 and FUN_020A463C work on
        // offsets 28 and 40.
        Memory.Write32(ctx.R4, ctx.R0);
        ctx.R0 = ctx.R4;
        {
          uint a = ctx.R0;
          uint b = 28;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R0 = res;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A24, true);
        ctx.R14 = 0x020A49F1;
        Recomp.PushActiveCall(34228720);
        // Zeroes the words at block + 28, + 32 and + 36.
        Funcs.FUN_020A4A24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228720)) return;
        pc = 0x020A49F0;
      }
      if (pc == 0x020A49F0) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49E0, 4, true);
        ctx.R0 = ctx.R4;
        {
          uint a = ctx.R0;
          uint b = 40;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R0 = res;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A463C, true);
        ctx.R14 = 0x020A49F9;
        Recomp.PushActiveCall(34228728);
        Funcs.FUN_020A463C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228728)) return;
        pc = 0x020A49F8;
      }
      if (pc == 0x020A49F8) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A49E0, 4, true) + CPUTiming.FetchCycles(0x020A4A00, 11, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4A20);
        // The same constant goes to +52 and +64. Zero goes to +56, +68, +12 and +16. The incoming
        // R1 goes to +60, and the incoming R0 goes to +20.
        ctx.R1 = 16777217;
        ctx.R0 = 0;
        Memory.Write32(ctx.R4 + 52, ctx.R1);
        Memory.Write32(ctx.R4 + 56, ctx.R0);
        Memory.Write32(ctx.R4 + 64, ctx.R1);
        Memory.Write32(ctx.R4 + 68, ctx.R0);
        Memory.Write32(ctx.R4 + 60, ctx.R6);
        Memory.Write32(ctx.R4 + 12, ctx.R0);
        Memory.Write32(ctx.R4 + 16, ctx.R0);
        Memory.Write32(ctx.R4 + 20, ctx.R5);
        // FUN_020ABB24 receives the incoming R0 plus 68, along with the block. R5 is overwritten
        // here, but the epilogue restores it from the stack.
        ctx.R5 = ctx.R5 + 68;
        ctx.R0 = ctx.R5;
        {
          uint a = ctx.R4;
          uint b = 0;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R1 = res;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24, true);
        ctx.R14 = 0x020A4A17;
        Recomp.PushActiveCall(34228758);
        Funcs.FUN_020ABB24(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228758)) return;
      }

      uint loadedLR;
      while (true) {
        // ldmia sp!,{R4,R5,R6,R14}
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4A00, 2, true);
        {
          // The flag-setting copy of R4 into R0 is the return value: the block, or 0 on the early
          // branch. It happens before the pop restores the caller's R4.
          uint a = ctx.R4;
          uint b = 0;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R0 = res;
          uint addr = ctx.R13;
          ctx.R4 = Memory.Read32(addr);
          ctx.R5 = Memory.Read32(addr + 4);
          ctx.R6 = Memory.Read32(addr + 8);
          loadedLR = Memory.Read32(addr + 12);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
          ctx.R13 = addr + 16;
          Scheduler.Cycles += CPUTiming.JumpCycles(loadedLR, (loadedLR & 1) != 0);
          // If the popped address equals the entry R14, the method returns. 0x020A4A16 re-runs
          // this epilogue, and addresses from 0x020A49D2 through 0x020A4A23 throw. Anything else
          // becomes an indirect jump and a tail return.
          if ((loadedLR & ~1U) != entryLR) {
            uint dest = loadedLR & ~1U;
            if (dest == 0x020A4A16) {
              continue;
            }
            if (dest - 34228690U < 82) {
              throw Recomp.JumpError("FUN_020A49D0", 34228760, loadedLR);
            }
            uint oldLR = ctx.R14;
            Recomp.IndirectJump(ctx, loadedLR);
            Recomp.TailJump(ctx, oldLR, entryLR);
          }
        }
        break;
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((loadedLR & 1U) << 5), 255);
    }

    /// <summary>
    /// A leaf routine that zeroes three consecutive words starting at R0 and returns through R14
    /// with R1 = 0, Z set and N clear. It pushes nothing, so it has no resume dispatch.
    /// </summary>
    public static void FUN_020A4A24(RecompContext ctx)
    {
      // function prologue
      Recomp.NoteEntry(34228772);
      uint entryLR = ctx.R14 & ~1U;

      Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4A20, 5, true);
      Recomp.NoteBlock(ctx, 0x020A4A24);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4A24);
      ctx.R1 = 0;
      ctx.N = (int)ctx.R1 < 0;
      ctx.Z = ctx.R1 == 0;
      Memory.Write32(ctx.R0, ctx.R1);
      Memory.Write32(ctx.R0 + 4, ctx.R1);
      Memory.Write32(ctx.R0 + 8, ctx.R1);
      {
        uint t = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1U) != entryLR) {
          uint dest = t & ~1U;
          if (dest - 34228774U < 8) {
            throw Recomp.JumpError("FUN_020A4A24", 34228780, t);
          }
          uint oldLR = ctx.R14;
          Recomp.IndirectJump(ctx, t);
          Recomp.TailJump(ctx, oldLR, entryLR);
        }
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 255);
    }

    /// <summary>
    /// Takes an address in R0. If the word at +8 is non-zero, it calls FUN_020A8C00 with the word
    /// at +0 and that value times four. It always returns the same address in R0.
    /// </summary>
    public static void FUN_020A4A30(RecompContext ctx)
    {
      // function prologue
      Recomp.NoteEntry(34228784);
      uint entryLR = ctx.R14 & ~1U;

      // re-entry after an unwinding longjmp — dispatch by the
      // pending resume target rather than re-falling through
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34228802)) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4A20, 5, true);
        Recomp.NoteBlock(ctx, 0x020A4A30);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4A30);

        // stmdb sp!,{R4,R14}
        {
          uint v = ctx.R13;
          uint addr = v - 8;
          Memory.Write32(addr, ctx.R4);
          Memory.Write32(addr + 4, ctx.R14);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
          ctx.R13 = v - 8;
        }
        ctx.R4 = ctx.R0;
        ctx.R1 = Loads.Word(ctx.R4 + 8);
        {
          // Comparing with zero sets only Z and V, and Z decides whether the call is skipped.
          uint a = ctx.R1;
          uint b = 0;
          uint res = a - b;
          ctx.Z = res == 0;
          ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
        }
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A42, true);
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4A20, 3, true) + CPUTiming.FetchCycles(0x020A4A40, 1, true);
          ctx.R0 = Loads.Word(ctx.R4);
          {
            // flags from shift_imm=2, shift=LSL
            uint rm = ctx.R1;
            // LSL #2 multiplies by four, so 5 becomes 20. The carry is the last bit shifted out,
            // which is bit 30 of the original value.
            uint res = rm << 2;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0;
            ctx.C = (ctx.R1 & 0x40000000U) != 0;
            ctx.R1 = res;
          }
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00, true);
          ctx.R14 = 0x020A4A43;
          Recomp.PushActiveCall(34228802);
          Funcs.FUN_020A8C00(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34228802)) return;
        }
      }

      uint loadedLR;
      while (true) {
        // ldmia sp!,{R4,R14}
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4A40, 2, true);
        {
          // R0 takes the argument address kept in R4 before the pop restores the caller's R4, so
          // the method returns its argument.
          uint a = ctx.R4;
          uint b = 0;
          uint res = a + b;
          ctx.N = (int)res < 0;
          ctx.Z = res == 0;
          ctx.C = res < a;
          ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
          ctx.R0 = res;
          uint addr = ctx.R13;
          ctx.R4 = Memory.Read32(addr);
          loadedLR = Memory.Read32(addr + 4);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
          ctx.R13 = addr + 8;
          Scheduler.Cycles += CPUTiming.JumpCycles(loadedLR, (loadedLR & 1) != 0);
          // 0x020A4A42 re-runs this epilogue, and other addresses from 0x020A4A32 through
          // 0x020A4A45 throw. Anything else that differs from the entry R14 becomes an indirect
          // jump and a tail return.
          if ((loadedLR & ~1U) != entryLR) {
            uint dest = loadedLR & ~1U;
            if (dest == 0x020A4A42) {
              continue;
            }
            if (dest - 34228786U < 20) {
              throw Recomp.JumpError("FUN_020A4A30", 34228804, loadedLR);
            }
            uint oldLR = ctx.R14;
            Recomp.IndirectJump(ctx, loadedLR);
            Recomp.TailJump(ctx, oldLR, entryLR);
          }
        }
        break;
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((loadedLR & 1U) << 5), 255);
    }

  }

}
