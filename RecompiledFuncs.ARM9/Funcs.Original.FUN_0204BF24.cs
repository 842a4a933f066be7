/*
 * Emulates a guest Thumb routine at 0x0204BF24 by working on the registers and flags in a
 * RecompContext, on guest memory through Memory, and on a shared cycle count in Scheduler. It
 * saves R3–R7 and the link register in a 0x18-byte stack frame and keeps the argument from R0 in
 * R6. It calls a fixed set of guest routines through Funcs, passing values in R0–R3 and reading
 * their results from R0. The result of FUN_02041C18 picks one of three paths: an early exit on a
 * negative value, a special case on 0x63, or a slot in a table of 0x70-byte entries that is handed
 * to FUN_02025A28 and then polled through FUN_0203C2F8, looping back when the second poll does not
 * see 2. Both epilogues restore the saved registers, set R0 to 0 and continue at the popped return
 * address, which may lead back into the routine's own labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0204BF24(RecompContext ctx) {
      NoteEntry(0x0204BF24);
      // Bit 0 of the link register marks a Thumb return, so it is cleared here; both exits compare
      // popped targets against this cleared address.
      uint returnAddress = ctx.R14 & ~1u;
      // When a resume is pending, control continues at the first label whose guest address
      // TakePendingResume accepts; otherwise the routine starts from its entry block.
      if (HasPendingResume) {
        if (TakePendingResume(0x0204BF30)) goto loc_resume_0;
        if (TakePendingResume(0x0204BF32)) goto loc_resume_1;
        if (TakePendingResume(0x0204BF36)) goto loc_resume_2;
        if (TakePendingResume(0x0204BF38)) goto loc_resume_3;
        if (TakePendingResume(0x0204BF40)) goto loc_resume_4;
        if (TakePendingResume(0x0204BF50)) goto loc_resume_5;
        if (TakePendingResume(0x0204BF56)) goto loc_resume_6;
        if (TakePendingResume(0x0204BF62)) goto loc_resume_7;
        if (TakePendingResume(0x0204BF6A)) goto loc_resume_8;
        if (TakePendingResume(0x0204BF74)) goto loc_resume_9;
        if (TakePendingResume(0x0204BF80)) goto loc_resume_10;
        if (TakePendingResume(0x0204BF8C)) goto loc_resume_11;
        if (TakePendingResume(0x0204BF92)) goto loc_resume_12;
        if (TakePendingResume(0x0204BF96)) goto loc_resume_13;
        if (TakePendingResume(0x0204BFA0)) goto loc_resume_14;
        if (TakePendingResume(0x0204BFA4)) goto loc_resume_15;
        if (TakePendingResume(0x0204BFAE)) goto loc_resume_16;
        if (TakePendingResume(0x0204BFB2)) goto loc_resume_17;
        if (TakePendingResume(0x0204BFB8)) goto loc_resume_18;
        if (TakePendingResume(0x0204BFBE)) goto loc_resume_19;
        if (TakePendingResume(0x0204BFC0)) goto loc_resume_20;
        if (TakePendingResume(0x0204BFC4)) goto loc_resume_21;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 4, true);
      NoteBlock(ctx, 0x0204BF24);
      // Pending scheduler events run before the block once the accumulated cycle count has reached
      // the next event.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0204BF24);
      }
      uint stackTop = ctx.R13;
      // Frame layout: R3 at +0, R4 at +4, R5 at +8, R6 at +0xC, R7 at +0x10 and the link register
      // at +0x14; both epilogues read these same offsets, so the two must stay in step.
      uint frame = stackTop - 0x18;
      Memory.Write32(frame + 0x0, ctx.R3);
      Memory.Write32(frame + 0x4, ctx.R4);
      Memory.Write32(frame + 0x8, ctx.R5);
      Memory.Write32(frame + 0xC, ctx.R6);
      Memory.Write32(frame + 0x10, ctx.R7);
      Memory.Write32(frame + 0x14, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
      ctx.R13 = stackTop - 0x18;
      // R6 keeps the incoming R0 for the whole routine; the later mode tests read R6 because the
      // calls overwrite R0.
      ctx.R6 = ctx.R0;
      uint modeLhs = ctx.R6;
      uint modeDiff = modeLhs - 0x1;
      // Flags follow a compare of R6 with 1: for R6 = 0 the difference is 0xFFFFFFFF, giving N
      // set, Z clear and C clear, since C means no borrow.
      ctx.N = (int)modeDiff < 0;
      ctx.Z = modeDiff == 0;
      ctx.C = modeLhs >= 0x1;
      ctx.V = (int)((modeLhs ^ 0x1) & (modeLhs ^ modeDiff)) < 0;
      // A value of 1 loads one constant and skips ahead, and any other value falls into the next
      // block and loads the other constant, so FUN_0203C160 receives exactly one of the two in R0.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF30, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 2, true) + CPUTiming.ReadWordCycles(0x0204BFC8);
        ctx.R0 = 0xE161946C;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF32, true);
        goto loc_resume_1;
      }
      loc_resume_0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 1, true) + CPUTiming.ReadWordCycles(0x0204BFCC);
      ctx.R0 = 0x6066042F;
      loc_resume_1:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 2, true) + CPUTiming.JumpCycles(0x0203C160, true);
      // The return value is the call site plus 1, with bit 0 marking Thumb state.
      ctx.R14 = 0x0204BF37;
      PushActiveCall(0x0204BF36);
      {
      Funcs.FUN_0203C160(ctx);
      }
      PopActiveCall();
      // If an unwind is under way and TryResumeAt does not accept this call site, the routine
      // stops here without running an epilogue.
      if (IsUnwinding && !TryResumeAt(0x0204BF36)) return;
      loc_resume_2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 1, true) + CPUTiming.ReadWordCycles(0x0204BFD0);
      // R7 holds the base of the table that entries are later picked from; no instruction in this
      // routine changes it afterwards.
      ctx.R7 = 0x021A0BCC;
      // Head of the retry loop: a failed second poll of FUN_0203C2F8 branches back here, so R4 and
      // R5 are rebuilt on each pass.
      loc_resume_3:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 3, true);
      NoteBlock(ctx, 0x0204BF38);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0204BF38);
      }
      ctx.R4 = 0x1;
      // Only Z is updated here, so R4 becomes 1 just when R6 is 1 and 0 for any other value.
      ctx.Z = ctx.R6 - 0x1 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF40, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF20, 1, true);
        ctx.R4 = 0x0;
      }
      loc_resume_4:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF40, 3, true);
      ctx.R5 = 0x0;
      // With R4 = 0 the probe call is skipped and R5 stays 0.
      ctx.Z = ctx.R4 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF56, true);
        goto loc_resume_6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF40, 5, true);
      ctx.R0 = 0xCB;
      // 0xCB shifted left by 2 gives 0x32C.
      ctx.R0 <<= 2;
      uint moveSrc1 = ctx.R5;
      // Adding zero models a flag-setting move: the result equals the source, so C and V always
      // come out false while N and Z follow the value.
      uint moveRes1 = moveSrc1 + 0x0;
      ctx.N = (int)moveRes1 < 0;
      ctx.Z = moveRes1 == 0;
      ctx.C = moveRes1 < moveSrc1;
      ctx.V = (int)((moveSrc1 ^ moveRes1) & (0x0 ^ moveRes1)) < 0;
      ctx.R1 = moveRes1;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
      ctx.R14 = 0x0204BF51;
      PushActiveCall(0x0204BF50);
      {
      Funcs.FUN_020C9EE4(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF50)) return;
      loc_resume_5:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF40, 2, true);
      ctx.Z = ctx.R0 == 0;
      // R5 becomes 1 only when the probe returns 0; any nonzero result leaves it at 0.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF56, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF40, 1, true);
        ctx.R5 = 0x1;
      }
      loc_resume_6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF40, 5, true) + CPUTiming.FetchCycles(0x0204BF60, 1, true);
      ctx.R0 = ctx.R4;
      uint moveSrc2 = ctx.R5;
      uint moveRes2 = moveSrc2 + 0x0;
      ctx.C = moveRes2 < moveSrc2;
      ctx.V = (int)((moveSrc2 ^ moveRes2) & (0x0 ^ moveRes2)) < 0;
      ctx.R1 = moveRes2;
      ctx.R2 = 0x0;
      // N and Z come from setting R2 to zero, while C and V come from the R1 move above.
      ctx.N = false;
      ctx.Z = true;
      ctx.R3 = 0x0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02041C18, true);
      ctx.R14 = 0x0204BF63;
      PushActiveCall(0x0204BF62);
      {
      Funcs.FUN_02041C18(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF62)) return;
      loc_resume_7:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 2, true);
      uint moveSrc3 = ctx.R0;
      uint moveRes3 = moveSrc3 + 0x0;
      ctx.N = (int)moveRes3 < 0;
      ctx.Z = moveRes3 == 0;
      ctx.C = moveRes3 < moveSrc3;
      ctx.V = (int)((moveSrc3 ^ moveRes3) & (0x0 ^ moveRes3)) < 0;
      ctx.R5 = moveRes3;
      // A non-negative result goes on to the 0x63 check. A negative one loads the same literal
      // used before the second exit, jumps to the final FUN_0203C0D8 call, then returns 0.
      if (!ctx.N) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF6A, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 2, true) + CPUTiming.ReadWordCycles(0x0204BFD4);
        ctx.R0 = 0x8F9A2D96;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BFC0, true);
        goto loc_resume_20;
      }
      loc_resume_8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 2, true);
      // A result of 0x63 takes the FUN_0204BD3C branch; every other non-negative value is used as
      // a table index.
      ctx.Z = ctx.R5 - 0x63 == 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF80, true);
        goto loc_resume_10;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 3, true);
      uint moveSrc4 = ctx.R4;
      uint moveRes4 = moveSrc4 + 0x0;
      ctx.N = (int)moveRes4 < 0;
      ctx.Z = moveRes4 == 0;
      ctx.C = moveRes4 < moveSrc4;
      ctx.V = (int)((moveSrc4 ^ moveRes4) & (0x0 ^ moveRes4)) < 0;
      ctx.R0 = moveRes4;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BD3C, true);
      ctx.R14 = 0x0204BF75;
      PushActiveCall(0x0204BF74);
      {
      Funcs.FUN_0204BD3C(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF74)) return;
      loc_resume_9:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 5, true);
      ctx.R5 = ctx.R0;
      ctx.R0 = 0x0;
      // R0 becomes 0xFFFFFFFF, so Z is set only when FUN_0204BD3C returned that all-ones value.
      // That case goes straight to the epilogue, and any other value goes on to FUN_0203D848.
      ctx.R0 = ~ctx.R0;
      uint resultLhs = ctx.R5;
      uint resultRhs = ctx.R0;
      uint resultDiff = resultLhs - resultRhs;
      ctx.Z = resultDiff == 0;
      ctx.C = resultLhs >= resultRhs;
      ctx.V = (int)((resultLhs ^ resultRhs) & (resultLhs ^ resultDiff)) < 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BFC4, true);
        goto loc_resume_21;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF60, 1, true) + CPUTiming.JumpCycles(0x0204BFB8, true);
      goto loc_resume_18;
      loc_resume_10:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF80, 6, true);
      ctx.R1 = 0x70;
      // The entry address is R7 plus R5 × 0x70: for R5 = 3 the offset is 0x150 and R1 becomes
      // 0x021A0D1C.
      ctx.R1 = ctx.R5 * ctx.R1;
      ctx.R0 = 0xD;
      uint entryBase = ctx.R7;
      uint entryOffset = ctx.R1;
      uint entryAddress = entryBase + entryOffset;
      ctx.N = (int)entryAddress < 0;
      ctx.Z = entryAddress == 0;
      ctx.C = entryAddress < entryBase;
      ctx.V = (int)((entryBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
      ctx.R1 = entryAddress;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
      ctx.R14 = 0x0204BF8D;
      PushActiveCall(0x0204BF8C);
      {
      Funcs.FUN_02025A28(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF8C)) return;
      loc_resume_11:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF80, 3, true) + CPUTiming.ReadWordCycles(0x0204BFD8);
      ctx.R0 = 0xF0D919BE;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
      ctx.R14 = 0x0204BF93;
      PushActiveCall(0x0204BF92);
      {
      Funcs.FUN_0203C160(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF92)) return;
      loc_resume_12:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF80, 2, true) + CPUTiming.JumpCycles(0x0203C2F8, true);
      ctx.R14 = 0x0204BF97;
      PushActiveCall(0x0204BF96);
      {
      Funcs.FUN_0203C2F8(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BF96)) return;
      loc_resume_13:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF80, 2, true);
      // A first poll result other than 2 leaves through the FUN_0203C0D8 and FUN_0203D848 calls,
      // while 2 leads to a second round of FUN_0203C160 and FUN_0203C2F8.
      uint stateLhs1 = ctx.R0;
      uint stateDiff1 = stateLhs1 - 0x2;
      ctx.N = (int)stateDiff1 < 0;
      ctx.Z = stateDiff1 == 0;
      ctx.C = stateLhs1 >= 0x2;
      ctx.V = (int)((stateLhs1 ^ 0x2) & (stateLhs1 ^ stateDiff1)) < 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BFB2, true);
        goto loc_resume_17;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BF80, 3, true) + CPUTiming.ReadWordCycles(0x0204BFDC);
      ctx.R0 = 0x11FEB835;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
      ctx.R14 = 0x0204BFA1;
      PushActiveCall(0x0204BFA0);
      {
      Funcs.FUN_0203C160(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFA0)) return;
      loc_resume_14:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 2, true) + CPUTiming.JumpCycles(0x0203C2F8, true);
      ctx.R14 = 0x0204BFA5;
      PushActiveCall(0x0204BFA4);
      {
      Funcs.FUN_0203C2F8(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFA4)) return;
      loc_resume_15:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 2, true);
      uint stateLhs2 = ctx.R0;
      uint stateDiff2 = stateLhs2 - 0x2;
      ctx.N = (int)stateDiff2 < 0;
      ctx.Z = stateDiff2 == 0;
      ctx.C = stateLhs2 >= 0x2;
      ctx.V = (int)((stateLhs2 ^ 0x2) & (stateLhs2 ^ stateDiff2)) < 0;
      // On the second poll, a result other than 2 returns to the loop head with R6 unchanged; 2
      // ends with one FUN_0203C0D8 call and returns 0.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BF38, true);
        goto loc_resume_3;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 3, true) + CPUTiming.ReadWordCycles(0x0204BFD4);
      ctx.R0 = 0x8F9A2D96;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
      ctx.R14 = 0x0204BFAF;
      PushActiveCall(0x0204BFAE);
      {
      Funcs.FUN_0203C0D8(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFAE)) return;
      loc_resume_16:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BFA0, 2, true);
      // N and Z describe the zero moved into R0, which is the value both epilogues return.
      ctx.N = false;
      ctx.Z = true;
      ctx.R0 = 0x0;
      // Reloads the registers from the offsets written at entry and releases the 0x18-byte frame.
      uint restoreBase = ctx.R13;
      ctx.R3 = Memory.Read32(restoreBase + 0x0);
      ctx.R4 = Memory.Read32(restoreBase + 0x4);
      ctx.R5 = Memory.Read32(restoreBase + 0x8);
      ctx.R6 = Memory.Read32(restoreBase + 0xC);
      ctx.R7 = Memory.Read32(restoreBase + 0x10);
      uint returnTarget = Memory.Read32(restoreBase + 0x14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
      ctx.R13 = restoreBase + 0x18;
      Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
      // A popped target that differs from the caller's address is dispatched: addresses of this
      // routine's own labels continue there, and others go through IndirectJump.
      if ((returnTarget & ~1u) != returnAddress) {
        switch (returnTarget & ~1u) {
          default: {
            // Unsigned subtraction turns this into a range test for 0x0204BF26 up to 0x0204BFE7. A
            // target such as 0x0204BF44 throws because it is not a listed label, while 0x02000000
            // wraps to a large value and is jumped to.
            if ((returnTarget & ~1u) - 0x0204BF26 < 0xC2) {
              throw JumpError("FUN_0204BF24", 0x0204BFB0, returnTarget);
            }
            // The link value held before the jump is handed to TailJump together with
            // returnAddress.
            uint savedLr = ctx.R14;
            IndirectJump(ctx, returnTarget);
            TailJump(ctx, savedLr, returnAddress);
            break;
          }
          case 0x0204BF30: { goto loc_resume_0; }
          case 0x0204BF32: { goto loc_resume_1; }
          case 0x0204BF38: { goto loc_resume_3; }
          case 0x0204BF40: { goto loc_resume_4; }
          case 0x0204BF56: { goto loc_resume_6; }
          case 0x0204BF6A: { goto loc_resume_8; }
          case 0x0204BF80: { goto loc_resume_10; }
          case 0x0204BFB2: { goto loc_resume_17; }
          case 0x0204BFB8: { goto loc_resume_18; }
          case 0x0204BFC0: { goto loc_resume_20; }
          case 0x0204BFC4: { goto loc_resume_21; }
        }
      }
      // Copies bit 0 of the return address into CPSR bit 5, the T bit. All other CPSR bits keep
      // their value.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnTarget & 1u) << 5), 0xFF);
      return;
      // Reached when the first poll does not return 2; R5 still holds the table index, which
      // FUN_0203D848 then receives in R0.
      loc_resume_17:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 3, true) + CPUTiming.ReadWordCycles(0x0204BFE0);
      ctx.R0 = 0x66F988A3;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
      ctx.R14 = 0x0204BFB9;
      PushActiveCall(0x0204BFB8);
      {
      Funcs.FUN_0203C0D8(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFB8)) return;
      // Also the target for FUN_0204BD3C results other than 0xFFFFFFFF, in which case R5 holds
      // that result rather than a table index.
      loc_resume_18:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 3, true);
      uint moveSrc5 = ctx.R5;
      uint moveRes5 = moveSrc5 + 0x0;
      ctx.N = (int)moveRes5 < 0;
      ctx.Z = moveRes5 == 0;
      ctx.C = moveRes5 < moveSrc5;
      ctx.V = (int)((moveSrc5 ^ moveRes5) & (0x0 ^ moveRes5)) < 0;
      ctx.R0 = moveRes5;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D848, true);
      ctx.R14 = 0x0204BFBF;
      PushActiveCall(0x0204BFBE);
      {
      Funcs.FUN_0203D848(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFBE)) return;
      loc_resume_19:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFA0, 1, true) + CPUTiming.ReadWordCycles(0x0204BFE4);
      ctx.R0 = 0x87DE2928;
      // Shared final call: R0 holds whichever constant its path loaded, either the one just above
      // or the literal loaded on a negative FUN_02041C18 result.
      loc_resume_20:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BFC0, 2, true) + CPUTiming.JumpCycles(0x0203C0D8, true);
      ctx.R14 = 0x0204BFC5;
      PushActiveCall(0x0204BFC4);
      {
      Funcs.FUN_0203C0D8(ctx);
      }
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0204BFC4)) return;
      loc_resume_21:
      uint loopTarget;
      // Same restore as the first epilogue, but repeated only while the popped target is this
      // block's own address. Otherwise the loop ends by break, by a jump to a label, or by falling
      // out to the check below.
      do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BFC0, 2, true);
        ctx.N = false;
        ctx.Z = true;
        ctx.R0 = 0x0;
        uint loopBase = ctx.R13;
        ctx.R3 = Memory.Read32(loopBase + 0x0);
        ctx.R4 = Memory.Read32(loopBase + 0x4);
        ctx.R5 = Memory.Read32(loopBase + 0x8);
        ctx.R6 = Memory.Read32(loopBase + 0xC);
        ctx.R7 = Memory.Read32(loopBase + 0x10);
        loopTarget = Memory.Read32(loopBase + 0x14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(loopBase, 6, false);
        ctx.R13 = loopBase + 0x18;
        Scheduler.Cycles += CPUTiming.JumpCycles(loopTarget, (loopTarget & 1u) != 0);
        if ((loopTarget & ~1u) == returnAddress) {
          break;
        }
        switch (loopTarget & ~1u) {
          case 0x0204BF30: { goto loc_resume_0; }
          case 0x0204BF32: { goto loc_resume_1; }
          case 0x0204BF38: { goto loc_resume_3; }
          case 0x0204BF40: { goto loc_resume_4; }
          case 0x0204BF56: { goto loc_resume_6; }
          case 0x0204BF6A: { goto loc_resume_8; }
          case 0x0204BF80: { goto loc_resume_10; }
          case 0x0204BFB2: { goto loc_resume_17; }
          case 0x0204BFB8: { goto loc_resume_18; }
          case 0x0204BFC0: { goto loc_resume_20; }
        }
      } while ((loopTarget & ~1u) == 0x0204BFC4);
      if ((loopTarget & ~1u) != returnAddress) {
        // Same range test as the first epilogue: unlisted addresses inside the routine throw, and
        // outside ones are jumped to.
        if ((loopTarget & ~1u) - 0x0204BF26 < 0xC2) {
          throw JumpError("FUN_0204BF24", 0x0204BFC6, loopTarget);
        }
        uint savedLrLoop = ctx.R14;
        IndirectJump(ctx, loopTarget);
        TailJump(ctx, savedLrLoop, returnAddress);
      }
      // Reached after the break on the caller's address, and also after the IndirectJump and
      // TailJump branch returns.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((loopTarget & 1u) << 5), 0xFF);
    }
  }
}
