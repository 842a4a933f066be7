/*
 * Emulates a guest ARM9 Thumb routine on the shared register context `ctx`, keeping the
 * scheduler's cycle count in step as it runs. It saves R3–R7 and LR, opens a 16-byte frame and
 * calls FUN_020A532C. It then fills the frame with that result and the incoming R0, and reads four
 * values from it through FUN_02032D04 with selectors 0 to 3. It passes the first two values, as
 * low bytes, to a function pointer fetched from memory; that call yields an object in R5.
 * Depending on the other two values it sets or clears the word at R5+24 and drives FUN_02033404,
 * sometimes polling FUN_0203356C until it reports nonzero. Every path through the shared epilogue
 * returns 0 in R0.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// R0 is the only input read before the first call. Callers must honour the resume and unwind
    /// protocol of LibRecomp.ARM9.Recomp: when an unwind is under way, the method can return early
    /// at any call site.
    /// </summary>
    public static void FUN_02036B78(RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(0x02036B78u);
      // Bit 0 of LR only marks a Thumb return, so it is cleared here. The epilogue can then
      // compare the popped PC against this value to spot an ordinary return.
      uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
      // Resuming goes straight to the label that follows the call or branch whose address matches,
      // skipping the prologue. The registers and stack are expected to already hold what they held
      // at that point.
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036B82u)) {
          goto L0;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036B94u)) {
          goto L1;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BA0u)) {
          goto L2;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BB6u)) {
          goto L3;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BC0u)) {
          goto L4;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BCAu)) {
          goto L5;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BDCu)) {
          goto L6;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BF0u)) {
          goto L7;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036BF2u)) {
          goto L8;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C00u)) {
          goto L9;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C08u)) {
          goto L10;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C0Au)) {
          goto L11;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C0Eu)) {
          goto L12;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C14u)) {
          goto L13;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C18u)) {
          goto L14;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C1Eu)) {
          goto L15;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C2Cu)) {
          goto L16;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C36u)) {
          goto L17;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C38u)) {
          goto L18;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C3Cu)) {
          goto L19;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C42u)) {
          goto L20;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C4Au)) {
          goto L21;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C4Cu)) {
          goto L22;
        }
        if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02036C50u)) {
          goto L23;
        }
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036B60u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036B80u, 1, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02036B78u);
      // Pending scheduler events are serviced before the prologue once the accumulated cycles
      // reach NextEvent.
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02036B78u);
      }
      uint stackPointer = ctx.R13;
      // The six pushed words sit just below SP, in this order: R3 at +0, R4, R5, R6, R7, then LR
      // at +20. The epilogue reads them back in the same order.
      uint pushBase = stackPointer - 24u;
      NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
      NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R4);
      NTRModern.ARM9.Memory.Write32(pushBase + 8u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(pushBase + 12u, ctx.R6);
      NTRModern.ARM9.Memory.Write32(pushBase + 16u, ctx.R7);
      NTRModern.ARM9.Memory.Write32(pushBase + 20u, ctx.R14);
      // The six stores are charged as one sequential burst, so the saving is subtracted from the
      // cycle count.
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 6, true);
      ctx.R13 = stackPointer - 24u;
      // These 16 bytes form a local four-word buffer at the new SP; its address is later kept in
      // R6.
      ctx.R13 -= 16u;
      uint addSrc0 = ctx.R0;
      uint addImm0 = 0u;
      // Adding 0 acts as a flag-setting move: C and V always come out clear, and N and Z follow
      // the value, here the incoming R0.
      uint addRes0 = addSrc0 + addImm0;
      ctx.N = (int)addRes0 < 0;
      ctx.Z = addRes0 == 0u;
      ctx.C = addRes0 < addSrc0;
      ctx.V = (int)((addSrc0 ^ addRes0) & (addImm0 ^ addRes0)) < 0;
      ctx.R4 = addRes0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532Cu, true);
      // The return address is the call site plus 1. The set low bit marks Thumb state for the
      // callee's return.
      ctx.R14 = 0x02036B83u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036B82u);
      FUN_020A532C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      // If an unwind is in progress and TryResumeAt does not accept this call site, the method
      // returns at once and leaves the unwind to its own caller.
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036B82u)) {
        return;
      }
L0:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036B80u, 9, true);
      // R6 holds the buffer address until the fourth FUN_02032D04 result replaces it.
      ctx.R6 = ctx.R13;
      // Buffer contents: words 0 and 2 get the FUN_020A532C result, and words 1 and 3 (stored
      // below) get the incoming R0.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      uint addSrc1 = ctx.R6;
      uint addImm1 = 0u;
      uint addRes1 = addSrc1 + addImm1;
      ctx.C = addRes1 < addSrc1;
      ctx.V = (int)((addSrc1 ^ addRes1) & (addImm1 ^ addRes1)) < 0;
      ctx.R0 = addRes1;
      uint movVal0 = 0u;
      ctx.N = (int)movVal0 < 0;
      ctx.Z = movVal0 == 0u;
      ctx.R1 = movVal0;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R4);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
      // FUN_02032D04 is called four times, always with the buffer in R0 and selector 0, 1, 2 or 3
      // in R1.
      ctx.R14 = 0x02036B95u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036B94u);
      FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036B94u)) {
        return;
      }
L1:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036B80u, 6, true);
      // R4 keeps the selector-0 result until the indirect call below.
      ctx.R4 = ctx.R0;
      uint addSrc2 = ctx.R6;
      uint addImm2 = 0u;
      uint addRes2 = addSrc2 + addImm2;
      ctx.C = addRes2 < addSrc2;
      ctx.V = (int)((addSrc2 ^ addRes2) & (addImm2 ^ addRes2)) < 0;
      ctx.R0 = addRes2;
      ctx.R1 = 1u;
      uint movVal1 = 1u;
      ctx.N = (int)movVal1 < 0;
      ctx.Z = movVal1 == 0u;
      // R7 is set to 1 here and is not written again before L7, so it still holds 1 there unless
      // the word at R5+24 was nonzero.
      ctx.R7 = movVal1;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
      ctx.R14 = 0x02036BA1u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036BA0u);
      FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036BA0u)) {
        return;
      }
L2:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BA0u, 11, true);
      uint addSrc3 = ctx.R0;
      uint addImm3 = 0u;
      uint addRes3 = addSrc3 + addImm3;
      ctx.V = (int)((addSrc3 ^ addRes3) & (addImm3 ^ addRes3)) < 0;
      ctx.R3 = addRes3;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02036C58u);
      ctx.R0 = 35242192u;
      // Shifting left then right by 24 keeps the low byte. For example, 0x1234 becomes 0x34 in R2,
      // and the selector-1 result gets the same treatment in R3.
      ctx.R2 = ctx.R4 << 24;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
      ctx.R3 = ctx.R3 << 24;
      // Two loads follow a pointer chain: the word at the fixed address gives an object in R0.
      // That object's first word points to a table whose entry at offset 44 becomes the call
      // target.
      ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
      // The call receives the object in R0, 76 in R1 and the two low bytes in R2 and R3.
      ctx.R1 = 76u;
      ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
      ctx.R2 = ctx.R2 >> 24;
      uint shiftRes0 = ctx.R3 >> 24;
      ctx.N = (int)shiftRes0 < 0;
      ctx.Z = shiftRes0 == 0u;
      // For a logical right shift by 24 the carry is the last bit shifted out, bit 23 of the value
      // before the shift.
      ctx.C = (ctx.R3 & (1u << 23)) != 0u;
      ctx.R3 = shiftRes0;
      uint callTarget0 = ctx.R4;
      ctx.R14 = 0x02036BB7u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget0, (callTarget0 & 1u) != 0u);
      ctx.R14 = 0x02036BB7u;
      // The target is looked up at run time, so a Thumb or ARM target both work. Unwinding is
      // checked without the PushActiveCall bookkeeping used for direct calls.
      LibRecomp.ARM9.Recomp.LookupFunc(callTarget0)(ctx);
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036BB6u)) {
        return;
      }
L3:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BA0u, 5, true);
      // R5 now holds the result of the indirect call and is the object used for the rest of the
      // routine.
      ctx.R5 = ctx.R0;
      uint addSrc4 = ctx.R6;
      uint addImm4 = 0u;
      uint addRes4 = addSrc4 + addImm4;
      ctx.C = addRes4 < addSrc4;
      ctx.V = (int)((addSrc4 ^ addRes4) & (addImm4 ^ addRes4)) < 0;
      ctx.R0 = addRes4;
      uint movVal2 = 2u;
      ctx.N = (int)movVal2 < 0;
      ctx.Z = movVal2 == 0u;
      ctx.R1 = movVal2;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
      ctx.R14 = 0x02036BC1u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036BC0u);
      FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036BC0u)) {
        return;
      }
L4:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BC0u, 5, true);
      // R4 gets the selector-2 value, which decides below whether the word at R5+24 is set or
      // cleared.
      ctx.R4 = ctx.R0;
      uint addSrc5 = ctx.R6;
      uint addImm5 = 0u;
      uint addRes5 = addSrc5 + addImm5;
      ctx.C = addRes5 < addSrc5;
      ctx.V = (int)((addSrc5 ^ addRes5) & (addImm5 ^ addRes5)) < 0;
      ctx.R0 = addRes5;
      uint movVal3 = 3u;
      ctx.N = (int)movVal3 < 0;
      ctx.Z = movVal3 == 0u;
      ctx.R1 = movVal3;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
      ctx.R14 = 0x02036BCBu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036BCAu);
      FUN_02032D04(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036BCAu)) {
        return;
      }
L5:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BC0u, 3, true);
      // R6 now holds the selector-3 value. Zero here selects the paths that poll FUN_0203356C
      // before the final FUN_02033404 call.
      ctx.R6 = ctx.R0;
      uint cmpLhs0 = ctx.R5;
      uint cmpRhs0 = 0u;
      uint cmpRes0 = cmpLhs0 - cmpRhs0;
      ctx.Z = cmpRes0 == 0u;
      ctx.C = cmpLhs0 >= cmpRhs0;
      ctx.V = (int)((cmpLhs0 ^ cmpRhs0) & (cmpLhs0 ^ cmpRes0)) < 0;
      // A null R5 skips all remaining work and goes to the epilogue, which returns 0.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C50u, true);
        goto L23;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BC0u, 6, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02036C58u);
      ctx.R0 = 35242192u;
      uint addSrc6 = ctx.R5;
      uint addImm6 = 0u;
      uint addRes6 = addSrc6 + addImm6;
      ctx.N = (int)addRes6 < 0;
      ctx.Z = addRes6 == 0u;
      ctx.C = addRes6 < addSrc6;
      ctx.V = (int)((addSrc6 ^ addRes6) & (addImm6 ^ addRes6)) < 0;
      ctx.R1 = addRes6;
      // The same object and table are read again, this time calling the entry at offset 32 with R5
      // in R1. A zero result also leads straight to the epilogue.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 32u);
      uint callTarget1 = ctx.R2;
      ctx.R14 = 0x02036BDDu;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1u) != 0u);
      ctx.R14 = 0x02036BDDu;
      LibRecomp.ARM9.Recomp.LookupFunc(callTarget1)(ctx);
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036BDCu)) {
        return;
      }
L6:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BC0u, 2, true);
      uint cmpLhs1 = ctx.R0;
      uint cmpRhs1 = 0u;
      uint cmpRes1 = cmpLhs1 - cmpRhs1;
      ctx.Z = cmpRes1 == 0u;
      ctx.C = cmpLhs1 >= cmpRhs1;
      ctx.V = (int)((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpRes1)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C50u, true);
        goto L23;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 4, true);
      ctx.R0 = 3u;
      // 3 − 4 wraps to 0xFFFFFFFF, so R4 is compared against −1.
      ctx.R0 = ctx.R0 - 4u;
      uint cmpRes2 = ctx.R4 - ctx.R0;
      ctx.Z = cmpRes2 == 0u;
      // Any selector-2 value other than −1 is used as is. −1 means: take the opposite of the
      // current word at R5+24.
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036BF2u, true);
        goto L8;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 3, true);
      // If R5+24 is zero, R7 keeps its 1, so R4 becomes 1. If it is nonzero, R7 is cleared, so R4
      // becomes 0.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
      uint testVal0 = ctx.R0;
      ctx.Z = testVal0 == 0u;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036BF0u, true);
      }
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 1, true);
        ctx.R7 = 0u;
      }
L7:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 1, true);
      ctx.R4 = ctx.R7;
L8:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 2, true);
      uint testVal1 = ctx.R4;
      ctx.Z = testVal1 == 0u;
      // Zero in R4 leads to L15, which clears R5+24. Any other value stores 1 there.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C1Eu, true);
        goto L15;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 4, true);
      ctx.R1 = 1u;
      NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R1);
      uint testVal2 = ctx.R6;
      ctx.Z = testVal2 == 0u;
      // A nonzero selector-3 value skips the start-and-poll sequence and goes straight to the
      // final FUN_02033404 call with R1 = 2.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C00u, true);
      }
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036BE0u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C18u, true);
        goto L14;
      }
L9:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 4, true);
      uint addSrc7 = ctx.R5;
      uint addImm7 = 0u;
      uint addRes7 = addSrc7 + addImm7;
      ctx.C = addRes7 < addSrc7;
      ctx.V = (int)((addSrc7 ^ addRes7) & (addImm7 ^ addRes7)) < 0;
      ctx.R0 = addRes7;
      uint movVal4 = 0u;
      ctx.N = (int)movVal4 < 0;
      ctx.Z = movVal4 == 0u;
      // R1 still holds the 1 just stored, so this calls FUN_02033404 with R5, 1 and 0.
      ctx.R2 = movVal4;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033404u, true);
      ctx.R14 = 0x02036C09u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C08u);
      FUN_02033404(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C08u)) {
        return;
      }
L10:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C0Eu, true);
      goto L12;
L11:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02036C0Au);
      // Each pass of the polling loop gives the scheduler a chance to run pending events before
      // calling FUN_020249A8.
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02036C0Au);
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8u, true);
      ctx.R14 = 0x02036C0Fu;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C0Eu);
      FUN_020249A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C0Eu)) {
        return;
      }
L12:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 3, true);
      // The word at R5+8 is passed to FUN_0203356C. A zero result loops back to L11 to call
      // FUN_020249A8 and ask again.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203356Cu, true);
      ctx.R14 = 0x02036C15u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C14u);
      FUN_0203356C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C14u)) {
        return;
      }
L13:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 2, true);
      uint cmpLhs2 = ctx.R0;
      uint cmpRhs2 = 0u;
      uint cmpRes3 = cmpLhs2 - cmpRhs2;
      ctx.N = (int)cmpRes3 < 0;
      ctx.Z = cmpRes3 == 0u;
      ctx.C = cmpLhs2 >= cmpRhs2;
      ctx.V = (int)((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpRes3)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C0Au, true);
        goto L11;
      }
L14:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 3, true);
      uint addSrc8 = ctx.R5;
      uint addImm8 = 0u;
      uint addRes8 = addSrc8 + addImm8;
      ctx.C = addRes8 < addSrc8;
      ctx.V = (int)((addSrc8 ^ addRes8) & (addImm8 ^ addRes8)) < 0;
      ctx.R0 = addRes8;
      // Both the direct path and the polling path end in FUN_02033404 with R5, 2 and 0; R2 is
      // zeroed at L21.
      ctx.R1 = 2u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C4Au, true);
      goto L21;
L15:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C00u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 3, true);
      ctx.R1 = 0u;
      // The clear path stores 0 at R5+24. R1 stays 0, so with a nonzero selector-3 value it calls
      // FUN_02033404 with R5, 0 and 0.
      NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R1);
      uint testVal3 = ctx.R6;
      ctx.Z = testVal3 == 0u;
      uint addSrc9;
      uint addImm9;
      uint addRes9;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C2Cu, true);
      }
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 3, true);
        ctx.R0 = ctx.R5;
        addSrc9 = ctx.R1;
        addImm9 = 0u;
        addRes9 = addSrc9 + addImm9;
        ctx.N = (int)addRes9 < 0;
        ctx.Z = addRes9 == 0u;
        ctx.C = addRes9 < addSrc9;
        ctx.V = (int)((addSrc9 ^ addRes9) & (addImm9 ^ addRes9)) < 0;
        // Adding 0 to R1, which is 0, gives R2 = 0 and sets Z; then the code jumps past L21 into
        // L22.
        ctx.R2 = addRes9;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C4Cu, true);
        goto L22;
      }
L16:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 5, true);
      uint addSrc10 = ctx.R5;
      uint addImm10 = 0u;
      uint addRes10 = addSrc10 + addImm10;
      ctx.C = addRes10 < addSrc10;
      ctx.V = (int)((addSrc10 ^ addRes10) & (addImm10 ^ addRes10)) < 0;
      ctx.R0 = addRes10;
      ctx.R1 = 1u;
      uint movVal5 = 1u;
      ctx.N = (int)movVal5 < 0;
      ctx.Z = movVal5 == 0u;
      // With selector-3 zero, the clear path first calls FUN_02033404 with R5, 1 and 1, then polls
      // the same way as the set path.
      ctx.R2 = movVal5;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033404u, true);
      ctx.R14 = 0x02036C37u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C36u);
      FUN_02033404(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C36u)) {
        return;
      }
L17:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C3Cu, true);
      goto L19;
L18:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02036C38u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02036C38u);
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8u, true);
      ctx.R14 = 0x02036C3Du;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C3Cu);
      FUN_020249A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C3Cu)) {
        return;
      }
L19:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C20u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 1, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203356Cu, true);
      ctx.R14 = 0x02036C43u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C42u);
      FUN_0203356C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C42u)) {
        return;
      }
L20:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 2, true);
      uint cmpLhs3 = ctx.R0;
      uint cmpRhs3 = 0u;
      uint cmpRes4 = cmpLhs3 - cmpRhs3;
      ctx.N = (int)cmpRes4 < 0;
      ctx.Z = cmpRes4 == 0u;
      ctx.C = cmpLhs3 >= cmpRhs3;
      ctx.V = (int)((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpRes4)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02036C38u, true);
        goto L18;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 2, true);
      uint addSrc11 = ctx.R5;
      uint addImm11 = 0u;
      uint addRes11 = addSrc11 + addImm11;
      ctx.C = addRes11 < addSrc11;
      ctx.V = (int)((addSrc11 ^ addRes11) & (addImm11 ^ addRes11)) < 0;
      ctx.R0 = addRes11;
      // After polling, the clear path ends with FUN_02033404 called with R5, 0 and 0.
      ctx.R1 = 0u;
L21:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 1, true);
      uint movVal6 = 0u;
      ctx.N = (int)movVal6 < 0;
      ctx.Z = movVal6 == 0u;
      ctx.R2 = movVal6;
L22:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033404u, true);
      ctx.R14 = 0x02036C51u;
      LibRecomp.ARM9.Recomp.PushActiveCall(0x02036C50u);
      FUN_02033404(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02036C50u)) {
        return;
      }
L23:
      do {
        // One extra cycle is charged on top of the fetch, for the multi-register load in the
        // epilogue.
        NTRModern.ARM9.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02036C40u, 3, true);
        uint movVal7 = 0u;
        ctx.N = (int)movVal7 < 0;
        ctx.Z = movVal7 == 0u;
        // The return value is always 0 on this path, whatever the earlier calls returned.
        ctx.R0 = movVal7;
        // Releasing the 16-byte buffer first leaves SP pointing at the six saved words.
        ctx.R13 += 16u;
        uint popSp = ctx.R13;
        uint popBase = popSp;
        ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
        uint popPc = NTRModern.ARM9.Memory.Read32(popBase + 20u);
        // As with the push, the six loads are charged as one sequential burst.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
        ctx.R13 = popSp + 24u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0u);
        // An ordinary return, to the address the caller put in LR, only needs the Thumb state
        // updated at L24.
        if ((popPc & ~1u) == returnAddress) {
          goto L24;
        }
        // A popped PC pointing back into this routine, at a known label, continues there.
        switch (popPc & ~1u) {
          case 0x02036BB6u:
            goto L3;
          case 0x02036BDCu:
            goto L6;
          case 0x02036BF0u:
            goto L7;
          case 0x02036BF2u:
            goto L8;
          case 0x02036C00u:
            goto L9;
          case 0x02036C0Au:
            goto L11;
          case 0x02036C0Eu:
            goto L12;
          case 0x02036C18u:
            goto L14;
          case 0x02036C1Eu:
            goto L15;
          case 0x02036C2Cu:
            goto L16;
          case 0x02036C38u:
            goto L18;
          case 0x02036C3Cu:
            goto L19;
          case 0x02036C4Au:
            goto L21;
          case 0x02036C4Cu:
            goto L22;
          case 0x02036C50u:
            goto L23;
        }
        // Unsigned wrap makes this a range test: only targets from 0x02036B7A up to 0x02036C5B
        // give a difference below 226. For example, 0x02036B80 gives 6, an address inside the
        // routine with no label, so the code throws.
        if ((popPc & ~1u) - 0x02036B7Au < 226u) {
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_02036B78", 0x02036C54u, popPc);
        }
        // Any other target is run through IndirectJump. TailJump then gets the LR saved beforehand
        // together with this call's own return address.
        uint savedLr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, popPc);
        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnAddress);
// Bit 5 of CPSR is the Thumb flag. The mask clears it, and it is set again from bit 0 of the
// popped PC, with all control bytes written.
L24:
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popPc & 1u) << 5), 0xFF);
      } while(false);
    }
  }
}
