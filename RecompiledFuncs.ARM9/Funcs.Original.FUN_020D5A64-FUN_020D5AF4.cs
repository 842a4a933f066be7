/*
 * FUN_020D5A64 takes an object pointer in R0 and chooses work by the word at offset 4. Values 13
 * to 17 go through a byte jump table. One target checks the slot byte at 0xD5 + 0x7A*index for
 * index 1 against R1's low byte. On a match it decrements the count at 0xB9, marks the slot 0xFF,
 * copies the count to offset 8 of the object pointed to by 0xC4, and calls FUN_020D7264. The other
 * target clears bit 3 of the halfword at 0xAC. FUN_020D5AF4 forwards to code at 0x020D5B08 with a
 * global word in R0 and the caller's R0 in R1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
  public static partial class Original {
    // 0x020D5A64
    public static void FUN_020D5A64(RecompContext ctx) {
      // The caller's return address is kept with the Thumb bit masked off. Each exit compares the
      // popped return address to it to tell a normal return from a redirected jump.
      Recomp.NoteEntry(0x020d5a64);
      uint r14 = ctx.R14 & ~1u;
      // When execution resumes after an unwind, control jumps straight to the recorded label
      // instead of running the prologue again.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020d5a82)) goto label_020D5A82;
        if (Recomp.TakePendingResume(0x020d5a8c)) goto label_020D5A8C;
        if (Recomp.TakePendingResume(0x020d5acc)) goto label_020D5ACC;
        if (Recomp.TakePendingResume(0x020d5ad6)) goto label_020D5AD6;
        if (Recomp.TakePendingResume(0x020d5ad8)) goto label_020D5AD8;
        if (Recomp.TakePendingResume(0x020d5ade)) goto label_020D5ADE;
        if (Recomp.TakePendingResume(0x020d5ae4)) goto label_020D5AE4;
        if (Recomp.TakePendingResume(0x020d5af2)) goto label_020D5AF2;
      }
      // Cycles are charged per fetched block. Pending scheduler events run once the running total
      // reaches NextEvent.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5a60u, 6, true);
      Recomp.NoteBlock(ctx, 0x020d5a64);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020d5a64);
      }
      // Pushes R3, R4, R5 and LR as four words, lowest address first. Every epilogue below pops
      // them in the same order and adds 16 back to SP.
      uint sp = ctx.R13;
      sp -= 16;
      Memory.Write32(sp + 0, ctx.R3);
      Memory.Write32(sp + 4, ctx.R4);
      Memory.Write32(sp + 8, ctx.R5);
      Memory.Write32(sp + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
      ctx.R13 = sp;
      // R3 holds the object pointer for the rest of the function. The helper call at 0x020D5ACC
      // overwrites R3 with the 0xC4 field address, but it is never read as the object again after
      // that.
      ctx.R3 = ctx.R0;
      ctx.R0 = Word(ctx.R3 + 4);
      ctx.R0 = ctx.R0 - 13;
      // This is an unsigned compare against 4. A field value below 13 wraps to a large number, so
      // only 13..17 (R0 = 0..4) reach the table. For example, 20 gives R0 = 7, which exits.
      uint v__020d5a70 = ctx.R0; uint v__020d5a6e = v__020d5a70 - 4;
      ctx.N = (int) v__020d5a6e < 0; ctx.Z = v__020d5a6e == 0; ctx.C = v__020d5a70 >= 4; ctx.V = (int) ((v__020d5a70 ^ 4) & (v__020d5a70 ^ v__020d5a6e)) < 0;
      if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5af2u, true);
        goto label_020D5AF2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5a60u, 6, true);
      // The table byte for index R0 is read at 0x020D5A7C + R0. For example, R0 = 2 reads
      // 0x020D5A7E.
      ctx.R0 = ctx.R0 + 0x020D5A76;
      ctx.R0 = Memory.Read8(ctx.R0 + 6);
      ctx.R0 <<= 16;
      // Shifting left and then arithmetically right by 16 sign-extends the low halfword. A byte
      // read always stays in the range 0..255.
      ctx.R0 = (uint) (((int) ctx.R0) >> 16);
      uint jtAddr = 0x020D5A7E + ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(jtAddr, true);
      // Only two targets are recognised. Any other table value raises a SwitchError.
      switch (jtAddr & ~1u) {
        case 0x020d5a82: goto label_020D5A82;
        case 0x020d5ae4: goto label_020D5AE4;
        default: throw Recomp.SwitchError("FUN_020D5A64", 0x020d5a7au, jtAddr);
      }
      label_020D5A82:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5a80u, 5, true);
      // Keeps only the low byte of R1 as the slot id to match. R4 = 0x7A is the stride between
      // slots.
      ctx.R0 = ctx.R1 << 24;
      // The index starts at 1 and the loop bound at 0x020D5ADE is 2, so only slot 1 is examined.
      // Its byte is at object + 0x7A + 0xD5 = object + 0x14F.
      ctx.R2 = 1;
      ctx.R1 = ctx.R0 >> 24;
      ctx.R4 = 0x7a;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5ade, true);
      goto label_020D5ADE;
      label_020D5A8C:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5a80u, 7, true);
      Recomp.NoteBlock(ctx, 0x020d5a8c);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020d5a8c);
      }
      ctx.R0 = ctx.R2;
      uint r0b = ctx.R0;
      ctx.R0 = r0b * ctx.R4;
      {
        // The slot byte address is object + index*0x7A + 0xD5. It is compared against the id only
        // to set Z.
        ctx.R5 = ctx.R3 + ctx.R0;
        ctx.R5 = ctx.R5 + 0xD5;
        ctx.R5 = Memory.Read8(ctx.R5);
        uint failedCond = ctx.R1 - ctx.R5;
        ctx.Z = failedCond == 0;
      }
      // A mismatch increments the index (masked to a byte) and re-tests the bound. With index 1
      // that becomes 2 and the function exits.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5ad8u, true);
        goto label_020D5AD8;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5a80u, 3, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5aa0u, 16, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ac0u, 5, true);
      ctx.R1 = ctx.R3;
      ctx.R1 = ctx.R1 + 0xB9;
      ctx.R1 = Memory.Read8(ctx.R1);
      ctx.R0 = ctx.R3 + ctx.R0;
      ctx.R0 = ctx.R0 + 0xD5;
      // The byte count is decremented with no check for zero. A count of 0 wraps to 0xFF when
      // stored as a byte.
      ctx.R2 = ctx.R1 - 1;
      ctx.R1 = ctx.R3;
      ctx.R1 = ctx.R1 + 0xB9;
      Memory.Write8(ctx.R1, (byte) ctx.R2);
      ctx.R1 = 0xff;
      // Writing 0xFF marks the matched slot as free.
      Memory.Write8(ctx.R0, (byte) ctx.R1);
      ctx.R0 = ctx.R3;
      ctx.R0 = ctx.R0 + 0xB9;
      ctx.R1 = Memory.Read8(ctx.R0);
      ctx.R0 = ctx.R3;
      ctx.R0 = ctx.R0 + 0xC4;
      ctx.R0 = Word(ctx.R0);
      ctx.R2 = 1;
      // The updated count is re-read and stored as a halfword at offset 8 of the structure whose
      // address is the word at object + 0xC4.
      Memory.Write16(ctx.R0 + 8, (ushort) ctx.R1);
      ctx.R0 = ctx.R3;
      ctx.R0 = ctx.R0 + 0xB9;
      ctx.R0 = Memory.Read8(ctx.R0);
      uint v__020d5ac2 = ctx.R0;
      // R2 becomes the third argument for the call: 1 when the new count is 0 or 1, and 0 when it
      // is 2 or more.
      ctx.C = v__020d5ac2 >= 2;
      if (!ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5accu, true);
      } else {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ac0u, 1, true);
      ctx.R2 = 0;
      }
      label_020D5ACC:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ac0u, 5, true);
      uint r3c0 = ctx.R3;
      uint r3d = r3c0 + 0xC4;
      ctx.C = r3d < r3c0;
      ctx.V = (int) ((r3c0 ^ r3d) & (0xC4u ^ r3d)) < 0;
      ctx.R3 = r3d;
      ctx.R0 = Word(ctx.R3);
      // FUN_020D7264 receives R0 = the pointer from offset 0xC4, R1 = 0x70 and R2 = the flag. LR
      // is set to 0x020D5AD7 so the call returns to the Thumb code at 0x020D5AD6.
      uint r1c = 0x70;
      ctx.N = (int) r1c < 0; ctx.Z = r1c == 0;
      ctx.R1 = r1c;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7264u, true);
      ctx.R14 = 0x020d5ad7;
      Recomp.PushActiveCall(0x020d5ad6);
      Funcs.FUN_020D7264(ctx);
      Recomp.PopActiveCall();
      // If the call is unwinding and cannot resume at this return point, the function exits at
      // once without restoring the stack.
      if (Recomp.IsUnwinding &&
          !Recomp.TryResumeAt(0x020d5ad6)) return;
      label_020D5AD6:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5ac0u, 1, true);
      uint onStack = ctx.R13;
      ctx.R3 = Memory.Read32(onStack + 0);
      ctx.R4 = Memory.Read32(onStack + 4);
      ctx.R5 = Memory.Read32(onStack + 8);
      uint r14b = Memory.Read32(onStack + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(onStack, 4, false);
      ctx.R13 = onStack + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(r14b, (r14b & 1u) != 0);
      // A popped address equal to the entry LR is an ordinary return. Otherwise the address is
      // matched to a local label, or it is an error if it falls inside this function's range.
      if ((r14b & ~1u) != r14) {
        switch (r14b & ~1u) {
          case 0x020d5a82: goto label_020D5A82;
          case 0x020d5a8c: goto label_020D5A8C;
          case 0x020d5acc: goto label_020D5ACC;
          case 0x020d5ad8: goto label_020D5AD8;
          case 0x020d5ade: goto label_020D5ADE;
          case 0x020d5ae4: goto label_020D5AE4;
          case 0x020d5af2: goto label_020D5AF2;
        }
        // The range covers 0x020D5A66 up to but not including 0x020D5AF4. Any address in it that
        // is not a label cannot be re-entered.
        if ((r14b & ~1u) - 0x020d5a66u < 0x8Eu) throw Recomp.JumpError("FUN_020D5A64", 0x020d5ad6u, r14b);
        uint r14Saved = ctx.R14;
        // Addresses outside the function go to Recomp.IndirectJump, followed by TailJump back
        // toward the original caller.
        Recomp.IndirectJump(ctx, r14b);
        Recomp.TailJump(ctx, r14Saved, r14);
      }
      // CPSR bit 5 (Thumb) is taken from bit 0 of the return address.
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14b & 1u) << 5), 255);
      return;
      label_020D5AD8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ac0u, 3, true);
      ctx.R0 = ctx.R2 + 1;
      ctx.R0 = ctx.R0 << 24;
      ctx.R2 = ctx.R0 >> 24;
      label_020D5ADE:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ac0u, 1, true);
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ae0u, 1, true);
      // Compares the slot index with 2. Only an index below 2 loops back to 0x020D5A8C.
      uint vCmp5ace0 = ctx.R2;
      uint vCmp5ace1 = vCmp5ace0 - 2;
      ctx.N = (int) vCmp5ace1 < 0;
      ctx.Z = vCmp5ace1 == 0;
      ctx.C = vCmp5ace0 >= 2; ctx.V = (int) ((vCmp5ace0 ^ 2) & (vCmp5ace0 ^ vCmp5ace1)) < 0;
      if (!ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5a8c, true);
        goto label_020D5A8C;
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5ae0u, 1, true);
      uint onStackc = ctx.R13;
      ctx.R3 = Memory.Read32(onStackc + 0);
      ctx.R4 = Memory.Read32(onStackc + 4);
      ctx.R5 = Memory.Read32(onStackc + 8);
      uint r14c = Memory.Read32(onStackc + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(onStackc, 4, false);
      ctx.R13 = onStackc + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(r14c, (r14c & 1u) != 0);
      if ((r14c & ~1u) != r14) {
        switch (r14c & ~1u) {
          case 0x020d5a82: goto label_020D5A82;
          case 0x020d5a8c: goto label_020D5A8C;
          case 0x020d5acc: goto label_020D5ACC;
          case 0x020d5ad8: goto label_020D5AD8;
          case 0x020d5ade: goto label_020D5ADE;
          case 0x020d5ae4: goto label_020D5AE4;
          case 0x020d5af2: goto label_020D5AF2;
        }
        if ((r14c & ~1u) - 0x020d5a66u < 0x8Eu) throw Recomp.JumpError("FUN_020D5A64", 0x020d5ae2u, r14c);
        uint r14Savedc = ctx.R14;
        Recomp.IndirectJump(ctx, r14c);
        Recomp.TailJump(ctx, r14Savedc, r14);
      }
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14c & 1u) << 5), 255);
      return;
      label_020D5AE4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ae0u, 7, true);
      // Reads the halfword at object + 0xAC, clears bit 3 (mask 8) and writes it back. For
      // example, 0x000F becomes 0x0007.
      ctx.R0 = ctx.R3;
      ctx.R0 = ctx.R0 + 0xAC;
      ctx.R1 = Halfword(ctx.R0);
      ctx.R0 = 8;
      uint r3e0 = ctx.R3;
      uint r3fc = r3e0 + 0xAC;
      ctx.C = r3fc < r3e0;
      ctx.V = (int) ((r3e0 ^ r3fc) & (0xacu ^ r3fc)) < 0;
      ctx.R3 = r3fc;
      uint r1d = ctx.R1 & ~ctx.R0;
      ctx.N = (int) r1d < 0; ctx.Z = r1d == 0;
      ctx.R1 = r1d;
      Memory.Write16(ctx.R3, (ushort) ctx.R1);
      label_020D5AF2:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5ae0u, 1, true);
      var r13f = ctx.R13;
      var r13g = r13f;
      ctx.R3 = Memory.Read32(r13g);
      ctx.R4 = Memory.Read32(r13g + 4);
      ctx.R5 = Memory.Read32(r13g + 8);
      var r14h = Memory.Read32(r13g + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13g, 4, false);
      ctx.R13 = r13f + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(r14h, (r14h & 1u) != 0);
      // As in the other epilogues, a match with the entry return address leaves through the CPSR
      // update. Local labels or Recomp handle any other address.
      if ((r14h & ~1u) == r14) goto pcOutsideFunction;
      switch (r14h & ~1u) {
        case 0x020d5a82: goto label_020D5A82;
        case 0x020d5a8c: goto label_020D5A8C;
        case 0x020d5acc: goto label_020D5ACC;
        case 0x020d5ad8: goto label_020D5AD8;
        case 0x020d5ade: goto label_020D5ADE;
        case 0x020d5ae4: goto label_020D5AE4;
        case 0x020d5af2: goto label_020D5AF2;
      }
      if ((r14h & ~1u) - 0x020d5a66u < 0x8Eu) throw Recomp.JumpError("FUN_020D5A64", 0x020d5af2u, r14h);
      var r14i = ctx.R14;
      Recomp.IndirectJump(ctx, r14h);
      Recomp.TailJump(ctx, r14i, r14);
      pcOutsideFunction:
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r14h & 1u) << 5), 255);
    }
    // 0x020D5AF4
    public static void FUN_020D5AF4(RecompContext ctx) {
      Recomp.NoteEntry(0x020d5af4);
      uint r14 = ctx.R14 & ~1u;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5ae0u, 5, true);
      Recomp.NoteBlock(ctx, 0x020d5af4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020d5af4);
      }
      // Adding 0 copies R0 into R1 and sets N and Z from it. C and V always end up false.
      uint r0b = ctx.R0;
      uint r1a = 0;
      uint rdAddr = r0b + r1a;
      ctx.N = (int) rdAddr < 0; ctx.Z = rdAddr == 0; ctx.C = rdAddr < r0b; ctx.V = (int) ((r0b ^ rdAddr) & (r1a ^ rdAddr)) < 0;
      ctx.R1 = rdAddr;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d5b00u);
      // R0 is replaced by the word stored at address 0x0227AE64 before the branch.
      ctx.R0 = 0x0227AE64;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d5b04u);
      // Bit 0 of 0x020D5B09 selects Thumb state for the target 0x020D5B08.
      ctx.R3 = 0x020d5b09;
      ctx.R0 = Word(ctx.R0);
      uint dest = ctx.R3;
      Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1u) != 0);
      // Jumping to the caller's own return address is treated as a return. Any other target
      // outside this 0x12-byte function goes through IndirectJump and TailJump.
      if ((dest & ~1u) != r14) {
        if ((dest & ~1u) - 0x020d5af6u < 0x12u) throw Recomp.JumpError("FUN_020D5AF4", 0x020d5afcu, dest);
        var r14i = ctx.R14;
        Recomp.IndirectJump(ctx, dest);
        Recomp.TailJump(ctx, r14i, r14);
      }
      // Thumb state is restored from bit 0 of R14 because no register was popped here.
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
    }
  }
}
