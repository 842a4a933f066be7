/*
 * Runs five routines of ARM9 Thumb code against a RecompContext that holds the emulated registers
 * and flags. The routines read and write emulated memory through Loads and Memory, and charge
 * every fetch, jump and stack transfer to Scheduler.Cycles. Each method records its entry, keeps
 * the caller's return address as term, and lets the scheduler handle due events at the start of
 * each block. Three of the routines walk a singly linked list whose head is the word at R0+4; each
 * follows the word at offset 0xC of a node and calls through function pointers reached from the
 * node's first word. While Recomp is unwinding, a call may return early, and on re-entry a pending
 * resume point jumps straight to the matching label.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Returns zero in R0, with N cleared and Z set, and changes no other register or memory before
    /// returning through R14.
    /// </summary>
    public static void FUN_020BE6AC(RecompContext ctx) {
      Recomp.NoteEntry(0x020BE6AC);

      // This is the return address with the Thumb bit cleared. A later branch whose target equals
      // it is treated as a plain return from this method rather than a jump elsewhere.
      uint term = ctx.R14 & ~1U;
      {
        // Charges the block's fetch cost and records its start. Once the running cycle count
        // reaches the next scheduled event, the scheduler handles events before any instruction of
        // the block runs.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6A0, 2, true);
        Recomp.NoteBlock((ctx), 0x020BE6AC);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6AC);
        }
      }

      // mov r0, #0x0
      {
        unchecked {
          uint res = 0x0U;
          ctx.N = ((int)res) < 0;
          ctx.Z = res == 0;
          ctx.R0 = res;
        }
      }

      // bx lr
      {
        uint addr = ctx.R14;
        {
          uint dest2 = addr;
          Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
        }
        // Only a target other than term needs handling. An address inside this routine's own
        // window 0x020BE6AE..0x020BE6AF raises JumpError, and any other address is run through
        // IndirectJump, after which TailJump gets the link value and term.
        if ((addr & ~1U) != term) {
          if (((addr & ~1U) - 0x020BE6AEU < 2U)) {
            throw Recomp.JumpError("FUN_020BE6AC", 0x020BE6AE, addr);
          }

          uint termLink = ctx.R14;
          Recomp.IndirectJump(ctx, addr);
          Recomp.TailJump(ctx, termLink, term);
        }
        // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of R14, so
        // an odd return address such as 0x020BE6C3 keeps Thumb state and an even one clears it.
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0b11111111);
      }
    }

    /// <summary>
    /// Walks the list headed by the word at R0+4. For each non-null node it calls the function
    /// pointer at offset 0x2C of the table whose address is the node's first word, passing the node
    /// in R0 and the caller's R1 (kept in R5) in R1. An empty list makes no calls.
    /// </summary>
    public static void FUN_020BE6B0(RecompContext ctx) {
      Recomp.NoteEntry(0x020BE6B0);

      uint term = ctx.R14 & ~1U;
      // On re-entry after an unwind, jumps straight to the recorded resume label. This skips the
      // push and register setup, so execution relies on whatever registers and stack the context
      // holds at that point.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020BE6B8))
          goto L020BE6B8;
        if (Recomp.TakePendingResume(0x020BE6C2))
          goto L020BE6C2;
        if (Recomp.TakePendingResume(0x020BE6C4))
          goto L020BE6C4;
      }
      // push { r3, r4, r5, r14 }
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6A0, 4, true);
        Recomp.NoteBlock((ctx), 0x020BE6B0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6B0);
        }

        // Stores R3, R4, R5 and R14 at ascending addresses starting 16 bytes below SP (R3 at
        // SP-16, R14 at SP-4) and only then lowers R13. SequentialSaving credits back cycles for
        // the four back-to-back writes.
        uint sp = ctx.R13;
        uint addr = sp - 16;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 4, ctx.R4);
        Memory.Write32(addr + 8, ctx.R5);
        Memory.Write32(addr + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);

        ctx.R13 = sp - 16;
      }

      // mov  r5, r1
      {
        // R5 keeps the caller's R1 for the whole loop, because R1 is rewritten from R5 before each
        // call.
        ctx.R5 = ctx.R1;
      }

      // ldr  r4, [r0, #0x4]
      {
        unchecked {
          // R4 becomes the list head; if it is zero, the first compare exits the loop at once.
          ctx.R4 = Loads.Word((ctx.R0) + 0x4U);
        }
      }

      // b loc_020BE6C4
      {
        // Enters the loop at its test, so the body only runs for a non-null node.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6C4, true);
        goto L020BE6C4;
      }

      // loc_020BE6B8:
    L020BE6B8:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6A0, 4, true) + CPUTiming.FetchCycles(0x020BE6C0, 1, true);
        Recomp.NoteBlock((ctx), 0x020BE6B8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6B8);
        }

        // mov  r0, r4
        {
          ctx.R0 = ctx.R4;
        }

        // ldr  r2, [r0]
        {
          unchecked {
            ctx.R2 = Loads.Word((ctx.R0) + 0x0U);
          }
        }

        // add  r1, r5, #0x0
        {
          // Adding zero copies R5 into R1 and always leaves C and V false; only N and Z depend on
          // the value.
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R5;
            uint res = regOp + imm;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.R1 = res;
          }
        }

        // ldr  r2, [r2, #0x2c]
        {
          unchecked {
            ctx.R2 = Loads.Word((ctx.R2) + 0x2cU);
          }
        }

        // blx  r2
        {
          // R14 is set to 0x020BE6C3, which is the return site 0x020BE6C2 with bit 0 set to mark
          // Thumb state, before the function found by LookupFunc runs.
          uint jr = ctx.R2;
          uint tempRet = 0x020BE6C3;
          ctx.R14 = tempRet;
          {
            uint dest2 = jr;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
          }
          ctx.R14 = 0x020BE6C3;
          Recomp.LookupFunc(jr)(ctx);
          // If an unwind is in progress and cannot resume at 0x020BE6C2 here, the method returns
          // at once without popping its frame. Otherwise it goes on to advance to the next node.
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE6C2)) {
            return;
          }
        }
      }

      // loc_020BE6C2:
    L020BE6C2:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6C0, 1, true);
        // ldr r4, [r4, #0xc]
        {
          unchecked {
            // Follows the link at offset 0xC to the next node. The link is read from R4 after the
            // call, so it is whatever that word holds once the callee has returned.
            ctx.R4 = Loads.Word((ctx.R4) + 0xcU);
          }
        }
      }

      // loc_020BE6C4:
    L020BE6C4:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6C0, 2, true);
        // cmp r4, #0x0
        {
          // Compares with zero: C always ends true and V false, and Z is set only for a null node,
          // which ends the loop.
          unchecked {
            uint regOp = ctx.R4;
            uint imm = 0x0U;
            uint res = regOp - imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = regOp >= imm;
            ctx.V = (int)(((regOp ^ imm) & (regOp ^ res)) & 0x80000000) != 0;
          }
        }
      }

      // bne loc_020BE6B8
      if (ctx.Z == false) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6B8, true);
        goto L020BE6B8;
      }

      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE6C0, 1, true);
        unchecked {
          // pop { r3, r4, r5, r15 }
          {
            // Reloads R3 to R5 from the four words written by the push and reads the saved return
            // address, then raises R13 by 16 to release the frame.
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            uint value = Memory.Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;

            {
              uint term2 = value;
              uint dest;
              {
                dest = term2;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 0b1) != 0);
              }
              // A popped address that lands on one of this method's labels continues there. Any
              // other address inside 0x020BE6B2..0x020BE6C9 raises JumpError; the unsigned
              // subtraction makes addresses below 0x020BE6B2 wrap to huge values and fail the < 24
              // test. All remaining addresses go through IndirectJump and then TailJump.
              uint target = term2 & ~1U;
              if (target != term) {
                switch (target) {
                  case 0x020BE6B8:
                    goto L020BE6B8;
                  case 0x020BE6C2:
                    goto L020BE6C2;
                  case 0x020BE6C4:
                    goto L020BE6C4;
                }

                if ((target - 0x020BE6B2u < 24U)) {
                  throw Recomp.JumpError("FUN_020BE6B0", 0x020BE6C8, term2);
                }

                uint termLink = ctx.R14;
                Recomp.IndirectJump(ctx, term2);
                Recomp.TailJump(ctx, termLink, term);
              }
              // Sets the CPSR Thumb bit from bit 0 of the popped address, as the bx lr return does
              // from R14.
              ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((dest & 1) << 5), 0b11111111);
            }
          }
        }
      }
    }

    /// <summary>
    /// Only returns: it leaves R0 and the flags as they were and takes the same return path as the
    /// other routines' bx lr.
    /// </summary>
    public static void FUN_020BE6CC(RecompContext ctx) {
      Recomp.NoteEntry(0x020BE6CC);

      uint term = ctx.R14 & ~1U;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6C0, 1, true);
        Recomp.NoteBlock((ctx), 0x020BE6CC);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6CC);
        }

        // bx lr
        {
          unchecked {
            uint term2 = ctx.R14;
            {
              uint dest2 = term2;
              Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
            }
            // Unlike the other routines, this makes no JumpError range check; any target other
            // than term goes straight to IndirectJump and TailJump.
            if ((term2 & ~1U) != term) {
              uint termLink = ctx.R14;
              Recomp.IndirectJump(ctx, term2);
              Recomp.TailJump(ctx, termLink, term);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0b11111111);
          }
        }
      }
    }

    /// <summary>
    /// Walks the list headed by the word at R0+4 and handles each node according to bit 0 of the
    /// halfword at offset 0x24. When the bit is set, it calls slot 0x10 of the node's table with R1
    /// = 0 and then zeroes the word at node+0x10. When it is clear, it calls FUN_02026E04 on the
    /// node, runs an inner loop using a stride and count taken from the returned pointer, and then
    /// calls FUN_02026CE8 on the node.
    /// </summary>
    public static void FUN_020BE6D0(RecompContext ctx) {
      Recomp.NoteEntry(0x020BE6D0);

      uint term = ctx.R14 & ~1U;
      // Re-entry may resume at any of ten labels, including the points right after each of the
      // four calls: 0x020BE6E8, 0x020BE6F8, 0x020BE706 and 0x020BE712.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020BE6D6))
          goto L020BE6D6;
        if (Recomp.TakePendingResume(0x020BE6E8))
          goto L020BE6E8;
        if (Recomp.TakePendingResume(0x020BE6F0))
          goto L020BE6F0;
        if (Recomp.TakePendingResume(0x020BE6F8))
          goto L020BE6F8;
        if (Recomp.TakePendingResume(0x020BE6FC))
          goto L020BE6FC;
        if (Recomp.TakePendingResume(0x020BE706))
          goto L020BE706;
        if (Recomp.TakePendingResume(0x020BE708))
          goto L020BE708;
        if (Recomp.TakePendingResume(0x020BE712))
          goto L020BE712;
        if (Recomp.TakePendingResume(0x020BE716))
          goto L020BE716;
        if (Recomp.TakePendingResume(0x020BE718))
          goto L020BE718;
      }
      // push { r3, r4, r5, r6, r7, r14 }
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6C0, 3, true);
        Recomp.NoteBlock((ctx), 0x020BE6D0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6D0);
        }

        uint sp = ctx.R13;
        // Saves six registers in a 24-byte frame. The lowest slot, at the new SP, holds R3 and is
        // later reused to hold the next-node pointer.
        uint addr = sp - 24;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 4, ctx.R4);
        Memory.Write32(addr + 8, ctx.R5);
        Memory.Write32(addr + 12, ctx.R6);
        Memory.Write32(addr + 16, ctx.R7);
        Memory.Write32(addr + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);

        ctx.R13 = sp - 24;
      }

      // ldr  r4, [r0, #0x4]
      {
        unchecked {
          ctx.R4 = Loads.Word((ctx.R0) + 0x4U);
        }
      }

      // b loc_020BE718
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE718, true);
        goto L020BE718;
      }

      // loc_020BE6D6:
    L020BE6D6:
      // ldr  r0, [r4, #0xc]
      // str  r0, [sp]
      {
        unchecked {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6C0, 5, true) + CPUTiming.FetchCycles(0x020BE6E0, 1, true);
          Recomp.NoteBlock((ctx), 0x020BE6D6);
          if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents((ctx), 0x020BE6D6);
          }
          // The link at offset 0xC is read before the node is handled and parked in the word at
          // SP. This way the walk continues from the link as it stood before any call; L020BE716
          // reloads it from there.
          ctx.R0 = Loads.Word((ctx.R4) + 0xcU);
          Memory.Write32(ctx.R13, ctx.R0);
        }
      }

      // ldrh r0, [r4, #0x24]
      {
        unchecked {
          ctx.R0 = Loads.Halfword((ctx.R4) + 0x24U);
        }
      }

      // lsl  r0, r0, #0x1f
      // lsr  r0, r0, #0x1f
      {
        unchecked {
          // Shifting left 31 and then right 31 isolates bit 0 of the halfword: 0x0003 becomes
          // 0x80000000 and then 1, while 0x0002 becomes 0. Only Z is updated.
          ctx.R0 = ctx.R0 << 31;
          uint res = ctx.R0 >> 31;
          ctx.Z = res == 0;
          ctx.R0 = res;
        }
      }

      // bne loc_020BE708
      if (ctx.Z == false) {
        // A set bit 0 takes the table-call path at L020BE708; a clear bit 0 falls through to the
        // FUN_02026E04 path.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE708, true);
        goto L020BE708;
      }

      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6E0, 3, true);
        // add  r0, r4, #0x0
        {
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R4;
            uint res = regOp + imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.R0 = res;
          }
        }

        // bl FUN_02026E04
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
          // Direct calls record the return site with PushActiveCall and remove it once the callee
          // returns. R14 gets 0x020BE6E9, the odd Thumb form of 0x020BE6E8.
          ctx.R14 = 0x020BE6E9;
          Recomp.PushActiveCall(0x020BE6E8);
          Funcs.FUN_02026E04(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE6E8)) {
            return;
          }
        }
      }

      // loc_020BE6E8:
    L020BE6E8:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6E0, 4, true);
        // mov r6, r4
        {
          ctx.R6 = ctx.R4;
        }

        // ldr r7, [r0]
        {
          unchecked {
            // R0 is the pointer FUN_02026E04 left behind. Its first word becomes the stride R7 and
            // its second word the count R5, while R6 starts at the node itself.
            ctx.R7 = Loads.Word((ctx.R0) + 0x0U);
          }
        }

        // ldr r5, [r0, #0x4]
        {
          unchecked {
            ctx.R5 = Loads.Word((ctx.R0) + 0x4U);
          }
        }

        // b loc_020BE6FC
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6FC, true);
          goto L020BE6FC;
        }
      }

      // loc_020BE6F0:
    L020BE6F0:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6E0, 4, true);
        Recomp.NoteBlock((ctx), 0x020BE6F0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE6F0);
        }
        // add  r0, r6, #0x0
        {
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R6;
            uint res = regOp + imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.R0 = res;
          }
        }

        // ldr r1, [r0]
        {
          unchecked {
            // Calls the function whose address is the first word of the table pointed to by the
            // word at R6, passing R6 in R0.
            ctx.R1 = Loads.Word((ctx.R0) + 0x0U);
          }
        }

        // ldr r1, [r1]
        {
          unchecked {
            ctx.R1 = Loads.Word((ctx.R1) + 0x0U);
          }
        }

        // blx r1
        {
          uint jr = ctx.R1;
          uint tempRet = 0x020BE6F9;
          ctx.R14 = tempRet;
          {
            uint dest2 = jr;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
          }
          ctx.R14 = 0x020BE6F9;
          // Indirect calls through LookupFunc are not wrapped in PushActiveCall, unlike the direct
          // calls to FUN_02026E04 and FUN_02026CE8.
          Recomp.LookupFunc(jr)(ctx);
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE6F8)) {
            return;
          }
        }
      }

      // loc_020BE6F8:
    L020BE6F8:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6E0, 2, true);
        // add  r6, r6, r7
        {
          unchecked {
            // Advances R6 by the stride and counts down. For example, with stride 8 and count 3,
            // the calls use R4, R4+8 and R4+16 before R5 reaches 0. The count is tested before the
            // first call, so a count of 0 makes no calls.
            ctx.R6 = ctx.R6 + ctx.R7;
          }
        }

        // sub  r5, r5, #0x1
        {
          unchecked {
            ctx.R5 = ctx.R5 - 1U;
          }
        }
      }

      // loc_020BE6FC:
    L020BE6FC:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE6E0, 2, true);
        // cmp  r5, #0x0
        {
          // Only Z is computed for this compare, which is the only flag the following bne reads.
          uint res = ctx.R5;
          ctx.Z = res == 0;
        }
      }

      // bne  loc_020BE6F0
      if (ctx.Z == false) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6F0, true);
        goto L020BE6F0;
      }

      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 3, true);
        // add  r0, r4, #0x0
        {
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R4;
            uint res = regOp + imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.R0 = res;
          }
        }

        // bl FUN_02026CE8
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
          ctx.R14 = 0x020BE707;
          // Called with the node in R0 after the inner loop; both node paths then meet at
          // L020BE716.
          Recomp.PushActiveCall(0x020BE706);
          Funcs.FUN_02026CE8(ctx);
          Recomp.PopActiveCall();
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE706)) {
            return;
          }
        }
      }

      // loc_020BE706:
    L020BE706:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 1, true);
        // b loc_020BE716
        {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE716, true);
          goto L020BE716;
        }
      }

      // loc_020BE708:
    L020BE708:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 5, true);
        // add  r0, r4, #0x0
        {
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R4;
            uint res = regOp + imm;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.R0 = res;
          }
        }

        // ldr  r2, [r0]
        {
          unchecked {
            // Loads the node's table pointer. Slot 0x10 of that table is then called with R0 =
            // node and R1 = 0.
            ctx.R2 = Loads.Word((ctx.R0) + 0x0U);
          }
        }

        // mov  r1, #0x0
        {
          unchecked {
            uint res = 0x0U;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.R1 = res;
          }
        }

        // ldr  r2, [r2, #0x10]
        {
          unchecked {
            ctx.R2 = Loads.Word((ctx.R2) + 0x10U);
          }
        }

        // blx  r2
        {
          uint jr = ctx.R2;
          uint tempRet = 0x020BE713;
          ctx.R14 = tempRet;
          {
            uint dest2 = jr;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
          }
          ctx.R14 = 0x020BE713;
          Recomp.LookupFunc(jr)(ctx);
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE712)) {
            return;
          }
        }
      }

      // loc_020BE712:
    L020BE712:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 2, true);
        // mov  r0, #0x0
        {
          ctx.R0 = 0x0U;
        }

        // str  r0, [r4, #0x10]
        {
          unchecked {
            // Zeroes the word at offset 0x10 of the node after the table call returns.
            Memory.Write32((ctx.R4) + 0x10U, ctx.R0);
          }
        }
      }

      // loc_020BE716:
    L020BE716:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 1, true);
        // ldr  r4, [sp]
        {
          // Takes the next node from the stack slot filled at L020BE6D6 rather than from the node
          // itself.
          ctx.R4 = Loads.Word(ctx.R13);
        }
      }

      // loc_020BE718:
    L020BE718:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE700, 2, true);
        // cmp  r4, #0x0
        {
          unchecked {
            uint regOp = ctx.R4;
            uint imm = 0x0U;
            uint res = regOp - imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = regOp >= imm;
            ctx.V = (int)(((regOp ^ imm) & (regOp ^ res)) & 0x80000000) != 0;
          }
        }
      }

      // bne  loc_020BE6D6
      if (ctx.Z == false) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE6D6, true);
        goto L020BE6D6;
      }

      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE700, 1, true);
        unchecked {
          // pop  { r3, r4, r5, r6, r7, r15 }
          {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R6 = Memory.Read32(addr + 12);
            ctx.R7 = Memory.Read32(addr + 16);
            uint value = Memory.Read32(addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = sp + 24;

            {
              uint term2 = value;
              uint dest;
              {
                dest = term2;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 0b1) != 0);
              }
              // Dispatches the same way as the other epilogues, over this method's eight labels.
              // The JumpError window is 0x020BE6D2..0x020BE71D, which is 76 bytes.
              uint target = term2 & ~1U;
              if (target != term) {
                switch (target) {
                  case 0x020BE6D6:
                    goto L020BE6D6;
                  case 0x020BE6F0:
                    goto L020BE6F0;
                  case 0x020BE6F8:
                    goto L020BE6F8;
                  case 0x020BE6FC:
                    goto L020BE6FC;
                  case 0x020BE708:
                    goto L020BE708;
                  case 0x020BE712:
                    goto L020BE712;
                  case 0x020BE716:
                    goto L020BE716;
                  case 0x020BE718:
                    goto L020BE718;
                }

                if ((target - 0x020BE6D2u < 76U)) {
                  throw Recomp.JumpError("FUN_020BE6D0", 0x020BE71C, term2);
                }

                uint termLink = ctx.R14;
                Recomp.IndirectJump(ctx, term2);
                Recomp.TailJump(ctx, termLink, term);
              }
              ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((dest & 1) << 5), 0b11111111);
            }
          }
        }
      }
    }

    /// <summary>
    /// Walks the list headed by the word at R0+4. For each node whose halfword at offset 0x24 has
    /// bit 1 set, it calls slot 0x10 of the node's table with the node in R0 and the caller's R1
    /// (kept in R5) in R1; nodes with bit 1 clear are skipped.
    /// </summary>
    public static void FUN_020BE720(RecompContext ctx) {
      Recomp.NoteEntry(0x020BE720);

      uint term = ctx.R14 & ~1U;
      // The resume points are the loop body start, the point right after the table call, and the
      // loop test.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020BE728))
          goto L020BE728;
        if (Recomp.TakePendingResume(0x020BE73A))
          goto L020BE73A;
        if (Recomp.TakePendingResume(0x020BE73C))
          goto L020BE73C;
      }
      // push { r3, r4, r5, r14 }
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE720, 4, true);
        Recomp.NoteBlock((ctx), 0x020BE720);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
          Recomp.HandleEvents((ctx), 0x020BE720);
        }

        uint sp = ctx.R13;
        uint addr = sp - 16;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 4, ctx.R4);
        Memory.Write32(addr + 8, ctx.R5);
        Memory.Write32(addr + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);

        ctx.R13 = sp - 16;
      }

      // mov  r5, r1
      {
        ctx.R5 = ctx.R1;
      }

      // ldr  r4, [r0, #0x4]
      {
        unchecked {
          ctx.R4 = Loads.Word((ctx.R0) + 0x4U);
        }
      }

      // b loc_020BE73C
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE73C, true);
        goto L020BE73C;
      }

      // loc_020BE728:
    L020BE728:
      // ldrh r0, [r4, #0x24]
      {
        unchecked {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE720, 4, true);
          Recomp.NoteBlock((ctx), 0x020BE728);
          if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents((ctx), 0x020BE728);
          }
          ctx.R0 = Loads.Halfword((ctx.R4) + 0x24U);
        }
      }

      // lsl  r0, r0, #0x1e
      // lsr  r0, r0, #0x1f
      {
        unchecked {
          // Shifting left 30 and then right 31 isolates bit 1: 0x0002 becomes 0x80000000 and then
          // 1. By contrast, 0x0001 becomes 0x40000000 and then 0, which sets Z and skips the call.
          ctx.R0 = ctx.R0 << 30;
          uint res = ctx.R0 >> 31;
          ctx.Z = res == 0;
          ctx.R0 = res;
        }
      }

      // beq  loc_020BE73A
      if (ctx.Z == true) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE73A, true);
        goto L020BE73A;
      }

      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE720, 5, true);
        // mov  r0, r4
        {
          ctx.R0 = ctx.R4;
        }

        // ldr  r2, [r0]
        {
          unchecked {
            // R2 becomes the node's table pointer, from which slot 0x10 is loaded and called.
            ctx.R2 = Loads.Word((ctx.R0) + 0x0U);
          }
        }

        // add  r1, r5, #0x0
        {
          unchecked {
            uint imm = 0x0U;
            uint regOp = ctx.R5;
            uint res = regOp + imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = res < regOp;
            ctx.V = (int)(((regOp ^ res) & (imm ^ res)) & 0x80000000) != 0;
            ctx.R1 = res;
          }
        }

        // ldr  r2, [r2, #0x10]
        {
          unchecked {
            ctx.R2 = Loads.Word((ctx.R2) + 0x10U);
          }
        }

        // blx  r2
        {
          uint jr = ctx.R2;
          uint tempRet = 0x020BE73B;
          ctx.R14 = tempRet;
          {
            uint dest2 = jr;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest2, (dest2 & 0b1) != 0);
          }
          ctx.R14 = 0x020BE73B;
          Recomp.LookupFunc(jr)(ctx);
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE73A)) {
            return;
          }
        }
      }

      // loc_020BE73A:
    L020BE73A:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE720, 1, true);
        // ldr r4, [r4, #0xc]
        {
          unchecked {
            // The link is read from the node after any call, whereas FUN_020BE6D0 caches it before
            // handling the node.
            ctx.R4 = Loads.Word((ctx.R4) + 0xcU);
          }
        }
      }

      // loc_020BE73C:
    L020BE73C:
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE720, 2, true);
        // cmp r4, #0x0
        {
          unchecked {
            uint regOp = ctx.R4;
            uint imm = 0x0U;
            uint res = regOp - imm;
            ctx.N = ((int)res) < 0;
            ctx.Z = res == 0;
            ctx.C = regOp >= imm;
            ctx.V = (int)(((regOp ^ imm) & (regOp ^ res)) & 0x80000000) != 0;
          }
        }
      }

      // bne loc_020BE728
      if (ctx.Z == false) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE728, true);
        goto L020BE728;
      }

      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE740, 1, true);
        unchecked {
          // pop { r3, r4, r5, r15 }
          {
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            uint value = Memory.Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;

            {
              uint term2 = value;
              uint dest;
              {
                dest = term2;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 0b1) != 0);
              }
              uint target = term2 & ~1U;
              if (target != term) {
                switch (target) {
                  case 0x020BE728:
                    goto L020BE728;
                  case 0x020BE73A:
                    goto L020BE73A;
                  case 0x020BE73C:
                    goto L020BE73C;
                }

                // Rejects popped targets in 0x020BE722..0x020BE741 that are not one of this
                // method's three labels.
                if ((target - 0x020BE722u < 32U)) {
                  throw Recomp.JumpError("FUN_020BE720", 0x020BE740, term2);
                }

                uint termLink = ctx.R14;
                Recomp.IndirectJump(ctx, term2);
                Recomp.TailJump(ctx, termLink, term);
              }
              ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((dest & 1) << 5), 0b11111111);
            }
          }
        }
      }
    }
  }
}
