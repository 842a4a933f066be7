/*
 * Recompiled ARM Thumb routines that run against the guest registers in RecompContext, guest
 * memory through M and the shared cycle counter S.Cycles. Each method records its entry, charges
 * fetch cycles, lets the scheduler run events once the deadline is reached, then executes the
 * guest instructions. It returns by comparing the popped or link-register target with the caller's
 * saved return address. Calls out are bracketed by PushActiveCall and PopActiveCall. During an
 * unwind a method either resumes at that call site through TryResumeAt or leaves, and on re-entry
 * TakePendingResume jumps straight back to the site. Three methods test a counter at offset 8
 * against a limit at offset 12 of the object in R0, one seeds a state block from a hashed buffer,
 * and FUN_02022768 stores parameters and tail-jumps into FUN_02022778, which threads a buffer into
 * a linked list.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_020226B0(RecompContext ctx) {
      Recomp.NoteEntry(33695408);
      // Bit 0, the Thumb flag, is cleared so later return checks compare plain addresses; a target
      // equal to this value is an ordinary return to the caller.
      uint savedLR = ctx.R14 & 4294967294;
      if (Recomp.HasPendingResume) {
        // On re-entry the resume id picks the block to continue in, skipping the prologue because
        // its pushes were already done on the first pass; 33695434 matches the id used around the
        // FUN_020185E8 call.
        if (Recomp.TakePendingResume(33695422)) goto label_loc_020226CE;
        if (Recomp.TakePendingResume(33695434)) goto label_loc_020226EA;
      }
      S.Cycles += CPUTiming.FetchCycles(33695392, 5, true);
      Recomp.NoteBlock(ctx, 33695408);
      // Events are handled only once the accumulated cycles reach the scheduler's next deadline,
      // and the check sits before any guest state changes.
      if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695408);}
      uint oldSp = ctx.R13;
      uint writeAddr = oldSp - 8;
      // Pushes R4 and the return address; both epilogues below read them back from these same two
      // slots.
      M.Write32(writeAddr, ctx.R4);
      M.Write32(writeAddr + 4, ctx.R14);
      S.Cycles -= CPUTiming.SequentialSaving(writeAddr, 2, true);
      ctx.R13 = oldSp - 8;
      ctx.R1 = Word(ctx.R0 + 12);
      ctx.R2 = Word(ctx.R0 + 8);
      uint left;
      uint rightVal;
      uint shiftedLocal;
      left = ctx.R2;
      rightVal = ctx.R1;
      shiftedLocal = left - rightVal;
      ctx.N = (Int32)shiftedLocal < 0;
      ctx.Z = shiftedLocal == 0;
      ctx.C = left >= rightVal;
      // Signed overflow of field8 - field12, combined with N below to form a signed less-than
      // test.
      ctx.V = (Int32)((left ^ rightVal) & (left ^ shiftedLocal)) < 0;
      // N != V means field8 < field12 as signed integers, so control goes to the scaling block;
      // otherwise field4 is returned unchanged. Example: field8 = 10 and field12 = 10 give N == V,
      // so the result is field4.
      if (ctx.N != ctx.V) {
        S.Cycles += CPUTiming.JumpCycles(33695422, true);
      } else {
        S.Cycles += 1 + CPUTiming.FetchCycles(33695392, 2, true);
        ctx.R0 = Word(ctx.R0 + 4);
        uint rfeBase5020;
        rfeBase5020 = ctx.R13;
        uint rfeNewBase5020;
        rfeNewBase5020 = rfeBase5020;
        ctx.R4 = M.Read32(rfeNewBase5020);
        uint rfeAddr5020;
        rfeAddr5020 = M.Read32(rfeNewBase5020 + 4);
        S.Cycles -= CPUTiming.SequentialSaving(rfeNewBase5020, 2, false);
        ctx.R13 = rfeBase5020 + 8;
        S.Cycles += CPUTiming.JumpCycles(rfeAddr5020, (rfeAddr5020 & 1) != 0);
        // The popped word carries the Thumb bit in bit 0; only the cleared address is compared
        // with savedLR.
        if ((rfeAddr5020 & 4294967294) != savedLR) {
          if ((rfeAddr5020 & 4294967294) == 33695422) goto label_loc_020226CE;
          // A target inside this method's own code that is not a known label cannot be continued
          // here, so it raises JumpError.
          if ((rfeAddr5020 & 4294967294) - 33695410 < 28) throw Recomp.JumpError("FUN_020226B0", 33695420, rfeAddr5020);
          uint tlrT5020;
          tlrT5020 = ctx.R14;
          // Any other target is dispatched as an indirect jump, followed by TailJump with the link
          // value and savedLR.
          Recomp.IndirectJump(ctx, rfeAddr5020);
          Recomp.TailJump(ctx, tlrT5020, savedLR);
        }
        // The Thumb bit (CPSR bit 5) follows bit 0 of the popped return address so the
        // caller resumes in the right instruction set.
        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((rfeAddr5020 & 1) << 5), (byte)(255));
        return;
      }
label_loc_020226CE:
      S.Cycles += CPUTiming.FetchCycles(33695392, 1, true) + CPUTiming.FetchCycles(33695424, 5, true);
      // R0 still points at the object because the taken branch left it untouched; R4 holds field0
      // across the call because the push above saved the caller's copy.
      ctx.R4 = Word(ctx.R0);
      ctx.R0 = Word(ctx.R0 + 4);
      left = ctx.R0;
      rightVal = ctx.R4;
      shiftedLocal = left - rightVal;
      ctx.C = left >= rightVal;
      ctx.V = (Int32)((left ^ rightVal) & (left ^ shiftedLocal)) < 0;
      ctx.R0 = shiftedLocal;
      uint resLocal;
      // Computes field8 * (field4 - field0) with 32-bit wrap. Example: field0 = 100, field4 = 200
      // and field8 = 3 give 3 * 100 = 300.
      resLocal = ctx.R2 * ctx.R0;
      ctx.R0 = resLocal;
      ctx.N = (Int32)resLocal < 0;
      ctx.Z = resLocal == 0;
      S.Cycles += CPUTiming.JumpCycles(33654248, false);
      // Odd return address: bit 0 marks Thumb state, and the even value is the call-site id pushed
      // next.
      ctx.R14 = 33695435;
      Recomp.PushActiveCall(33695434);
      // R1 still holds field12 from the first load, so FUN_020185E8 receives the product and
      // field12; its R0 result is added to field0 afterwards.
      Funcs.FUN_020185E8(ctx);
      Recomp.PopActiveCall();
      // If an unwind is passing through and this call site cannot be resumed, the method leaves at
      // once without running its epilogue.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695434)) return;
label_loc_020226EA:
      S.Cycles += 1 + CPUTiming.FetchCycles(33695424, 2, true);
      left = ctx.R4;
      rightVal = ctx.R0;
      // The final result is field0 plus the value FUN_020185E8 returned, left in R0 for the
      // caller.
      shiftedLocal = left + rightVal;
      ctx.N = (Int32)shiftedLocal < 0;
      ctx.Z = shiftedLocal == 0;
      ctx.C = shiftedLocal < left;
      ctx.V = (Int32)((left ^ shiftedLocal) & (rightVal ^ shiftedLocal)) < 0;
      ctx.R0 = shiftedLocal;
      uint rfeBase5036;
      rfeBase5036 = ctx.R13;
      uint rfeNewBase5036;
      rfeNewBase5036 = rfeBase5036;
      ctx.R4 = M.Read32(rfeNewBase5036);
      uint rfeAddr5036;
      rfeAddr5036 = M.Read32(rfeNewBase5036 + 4);
      S.Cycles -= CPUTiming.SequentialSaving(rfeNewBase5036, 2, false);
      ctx.R13 = rfeBase5036 + 8;
      S.Cycles += CPUTiming.JumpCycles(rfeAddr5036, (rfeAddr5036 & 1) != 0);
      if ((rfeAddr5036 & 4294967294) != savedLR) {
        if ((rfeAddr5036 & 4294967294) == 33695422) goto label_loc_020226CE;
        if ((rfeAddr5036 & 4294967294) - 33695410 < 28) throw Recomp.JumpError("FUN_020226B0", 33695436, rfeAddr5036);
        uint tlrT5036;
        tlrT5036 = ctx.R14;
        Recomp.IndirectJump(ctx, rfeAddr5036);
        Recomp.TailJump(ctx, tlrT5036, savedLR);
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((rfeAddr5036 & 1) << 5), (byte)(255));
    }

    public static void FUN_020226D0(RecompContext ctx) {
      Recomp.NoteEntry(33695440);
      uint savedLR = ctx.R14 & 4294967294;
      // Resuming at 33695452 lands on the return block, skipping the compare and increment.
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33695452)) {
        S.Cycles += CPUTiming.FetchCycles(33695424, 4, true);
        Recomp.NoteBlock(ctx, 33695440);
        if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695440);}
        ctx.R2 = Word(ctx.R0 + 8);
        ctx.R1 = Word(ctx.R0 + 12);
        uint left;
        uint rightVal;
        uint shiftedLocal;
        left = ctx.R2;
        rightVal = ctx.R1;
        shiftedLocal = left - rightVal;
        ctx.N = (Int32)shiftedLocal < 0;
        ctx.Z = shiftedLocal == 0;
        ctx.C = left >= rightVal;
        ctx.V = (Int32)((left ^ rightVal) & (left ^ shiftedLocal)) < 0;
        // When field8 >= field12 (signed) the counter is left alone; otherwise it is incremented
        // and written back. Repeated calls therefore count up to field12 and stop there. Example:
        // 4 and 5 store 5, and the next call sees 5 >= 5 and stores nothing.
        if (ctx.N == ctx.V) {
          S.Cycles += CPUTiming.JumpCycles(33695452, true);
        } else {
          S.Cycles += CPUTiming.FetchCycles(33695424, 2, true);
          left = ctx.R2;
          rightVal = 1;
          shiftedLocal = left + rightVal;
          ctx.N = (Int32)shiftedLocal < 0;
          ctx.Z = shiftedLocal == 0;
          ctx.C = shiftedLocal < left;
          ctx.V = (Int32)((left ^ shiftedLocal) & (rightVal ^ shiftedLocal)) < 0;
          ctx.R1 = shiftedLocal;
          // Only the word at offset 8 changes; field12 is only read.
          M.Write32(ctx.R0 + 8, ctx.R1);
        }
      }
      while (true) {
        S.Cycles += CPUTiming.FetchCycles(33695424, 1, true);
        uint rfeAddr5044;
        // Leaf method: it returns through the link register directly because nothing was pushed.
        rfeAddr5044 = ctx.R14;
        S.Cycles += CPUTiming.JumpCycles(rfeAddr5044, (rfeAddr5044 & 1) != 0);
        if ((rfeAddr5044 & 4294967294) != savedLR) {
          // A link value that points at this method's own return block just runs that block again.
          if ((rfeAddr5044 & 4294967294) == 33695452) continue;
          if ((rfeAddr5044 & 4294967294) - 33695442 < 12) throw Recomp.JumpError("FUN_020226D0", 33695452, rfeAddr5044);
          uint tlrT5044;
          tlrT5044 = ctx.R14;
          Recomp.IndirectJump(ctx, rfeAddr5044);
          Recomp.TailJump(ctx, tlrT5044, savedLR);
        }
        break;
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((ctx.R14 & 1) << 5), (byte)(255));
    }

    public static void FUN_020226E0(RecompContext ctx) {
      Recomp.NoteEntry(33695456);
      uint savedLR = ctx.R14 & 4294967294;
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33695468)) {
        S.Cycles += CPUTiming.FetchCycles(33695456, 4, true);
        Recomp.NoteBlock(ctx, 33695456);
        if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695456);}
        ctx.R1 = Word(ctx.R0 + 8);
        ctx.R0 = Word(ctx.R0 + 12);
        uint left;
        uint rightVal;
        uint shiftedLocal;
        left = ctx.R1;
        rightVal = ctx.R0;
        shiftedLocal = left - rightVal;
        ctx.N = (Int32)shiftedLocal < 0;
        ctx.C = left >= rightVal;
        ctx.V = (Int32)((left ^ rightVal) & (left ^ shiftedLocal)) < 0;
        // R0 becomes 1 when field8 >= field12 as signed integers and 0 otherwise, the same test
        // FUN_020226D0 uses to stop incrementing.
        if (ctx.N != ctx.V) {
          S.Cycles += CPUTiming.JumpCycles(33695468, true);
        } else {
          S.Cycles += CPUTiming.FetchCycles(33695456, 2, true);
          uint andVal;
          andVal = 1;
          ctx.N = (Int32)andVal < 0;
          ctx.Z = andVal == 0;
          ctx.R0 = andVal;
          uint resLocal;
          resLocal = ctx.R14;
          S.Cycles += CPUTiming.JumpCycles(resLocal, (resLocal & 1) != 0);
          if ((resLocal & 4294967294) != savedLR) {
            // A link value equal to the 0-returning block's address continues there instead of
            // leaving.
            if ((resLocal & 4294967294) == 33695468) goto label_loc_020226FC;
            if ((resLocal & 4294967294) - 33695458 < 14) throw Recomp.JumpError("FUN_020226E0", 33695466, resLocal);
            uint tlrT5060;
            tlrT5060 = ctx.R14;
            Recomp.IndirectJump(ctx, resLocal);
            Recomp.TailJump(ctx, tlrT5060, savedLR);
          }
          ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((ctx.R14 & 1) << 5), (byte)(255));
          return;
        }
      }
label_loc_020226FC:
      while (true) {
        S.Cycles += CPUTiming.FetchCycles(33695456, 2, true);
        uint rfeAddr5060;
        // Return value 0 for the field8 < field12 case; the flags follow this move.
        rfeAddr5060 = 0;
        ctx.N = (Int32)rfeAddr5060 < 0;
        ctx.Z = rfeAddr5060 == 0;
        ctx.R0 = rfeAddr5060;
        uint rfeAddr5064;
        rfeAddr5064 = ctx.R14;
        S.Cycles += CPUTiming.JumpCycles(rfeAddr5064, (rfeAddr5064 & 1) != 0);
        if ((rfeAddr5064 & 4294967294) != savedLR) {
          if ((rfeAddr5064 & 4294967294) == 33695468) continue;
          if ((rfeAddr5064 & 4294967294) - 33695458 < 14) throw Recomp.JumpError("FUN_020226E0", 33695470, rfeAddr5064);
          uint tlrT5064;
          tlrT5064 = ctx.R14;
          Recomp.IndirectJump(ctx, rfeAddr5064);
          Recomp.TailJump(ctx, tlrT5064, savedLR);
        }
        break;
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((ctx.R14 & 1) << 5), (byte)(255));
    }

    public static void FUN_020226F0(RecompContext ctx) {
      Recomp.NoteEntry(33695472);
      uint savedLR = ctx.R14 & 4294967294;
      if (Recomp.HasPendingResume) {
        // There is one resume id for each of the three calls below, and each one skips everything
        // before its call site.
        if (Recomp.TakePendingResume(33695484)) goto label_loc_02022710;
        if (Recomp.TakePendingResume(33695494)) goto label_loc_0202273C;
        if (Recomp.TakePendingResume(33695564)) goto label_loc_02022764;
      }
      S.Cycles += CPUTiming.FetchCycles(33695456, 6, true);
      Recomp.NoteBlock(ctx, 33695472);
      if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695472);}
      uint oldSp = ctx.R13;
      uint writeAddr = oldSp - 24;
      // Pushes R3 through R7 and the return address in a 24-byte frame that the epilogue pops in
      // the same order.
      M.Write32(writeAddr, ctx.R3);
      M.Write32(writeAddr + 4, ctx.R4);
      M.Write32(writeAddr + 8, ctx.R5);
      M.Write32(writeAddr + 12, ctx.R6);
      M.Write32(writeAddr + 16, ctx.R7);
      M.Write32(writeAddr + 20, ctx.R14);
      S.Cycles -= CPUTiming.SequentialSaving(writeAddr, 6, true);
      ctx.R13 = oldSp - 24;
      // Reserves 48 bytes of locals: a 16-byte area at SP and a 32-byte area at SP+16.
      ctx.R13 = ctx.R13 - 48;
      // R4 = SP+16 is the only argument to FUN_02004BD8 and stays in R4 for the next call.
      ctx.R4 = ctx.R13 + 16;
      uint left;
      uint rightVal;
      uint shiftedLocal;
      left = ctx.R4;
      rightVal = 0;
      shiftedLocal = left + rightVal;
      ctx.N = (Int32)shiftedLocal < 0;
      ctx.Z = shiftedLocal == 0;
      ctx.C = shiftedLocal < left;
      ctx.V = (Int32)((left ^ shiftedLocal) & (rightVal ^ shiftedLocal)) < 0;
      ctx.R0 = shiftedLocal;
      S.Cycles += CPUTiming.JumpCycles(33573848, true);
      ctx.R14 = 33695485;
      Recomp.PushActiveCall(33695484);
      Funcs.FUN_02004BD8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695484)) return;
label_loc_02022710:
      S.Cycles += CPUTiming.FetchCycles(33695456, 2, true) + CPUTiming.FetchCycles(33695488, 3, true);
      ctx.R0 = ctx.R13;
      left = ctx.R4;
      rightVal = 0;
      shiftedLocal = left + rightVal;
      ctx.C = shiftedLocal < left;
      ctx.V = (Int32)((left ^ shiftedLocal) & (rightVal ^ shiftedLocal)) < 0;
      ctx.R1 = shiftedLocal;
      uint andVal;
      andVal = 32;
      ctx.N = (Int32)andVal < 0;
      ctx.Z = andVal == 0;
      ctx.R2 = andVal;
      // FUN_0200CB6C is called with SP, SP+16 and 32; afterwards four words are read back from SP.
      S.Cycles += CPUTiming.JumpCycles(33606508, true);
      ctx.R14 = 33695495;
      Recomp.PushActiveCall(33695494);
      Funcs.FUN_0200CB6C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695494)) return;
label_loc_0202273C:
      S.Cycles += CPUTiming.FetchCycles(33695488, 13, true) + CPUTiming.FetchCycles(33695520, 16, true) + CPUTiming.FetchCycles(33695552, 6, true);
      ctx.R2 = Word(ctx.R13);
      ctx.R0 = Word(ctx.R13 + 8);
      ctx.R3 = Word(ctx.R13 + 4);
      // Folds the four words at SP by XOR: R2 = w0 ^ w2, and after the next loads R3 = w1 ^ w3.
      ctx.R2 = ctx.R2 ^ ctx.R0;
      ctx.R1 = Word(ctx.R13 + 12);
      ctx.R0 = 0;
      ctx.R3 = ctx.R3 ^ ctx.R1;
      ctx.R1 = 0;
      ctx.R0 = ctx.R0 | ctx.R3;
      ctx.R6 = ctx.R2;
      ctx.R1 = ctx.R1 | ctx.R2;
      ctx.R3 = ctx.R3 ^ ctx.R1;
      // R0 copied w1 ^ w3 and R1 copied w0 ^ w2, so after these two XORs both R3 and R6 hold w0 ^
      // w1 ^ w2 ^ w3.
      ctx.R6 = ctx.R6 ^ ctx.R0;
      S.Cycles += CPUTiming.ReadWordCycles(33695576);
      // Base of a state block in guest memory. Offsets 12 and 16 get the folded value, offsets 20,
      // 24 and 28 get literal constants, and offset 32 is zeroed.
      ctx.R4 = 34739484;
      S.Cycles += CPUTiming.ReadWordCycles(33695580);
      ctx.R0 = 1812433253;
      M.Write32(ctx.R4 + 12, ctx.R6);
      M.Write32(ctx.R4 + 16, ctx.R3);
      M.Write32(ctx.R4 + 20, ctx.R0);
      S.Cycles += CPUTiming.ReadWordCycles(33695584);
      ctx.R5 = 1566083941;
      S.Cycles += CPUTiming.ReadWordCycles(33695588);
      ctx.R7 = 2531011;
      M.Write32(ctx.R4 + 24, ctx.R5);
      ctx.R0 = 0;
      M.Write32(ctx.R4 + 28, ctx.R7);
      M.Write32(ctx.R4 + 32, ctx.R0);
      // R1:R0 is the 64-bit pair R3:R6 shifted right by 8, and R3:R2 is the same pair shifted
      // right by 12; these are FUN_020185C8's four argument words. Example: R6 = 0x12345678 and R3
      // = 0 give R0 = 0x00123456, R1 = 0, R2 = 0x00012345 and R3 = 0.
      ctx.R0 = ctx.R6 >> 8;
      ctx.R1 = ctx.R3 << 24;
      ctx.R0 = ctx.R0 | ctx.R1;
      ctx.R2 = ctx.R3 << 20;
      ctx.R6 = ctx.R6 >> 12;
      ctx.R6 = ctx.R6 | ctx.R2;
      ctx.R1 = ctx.R3 >> 8;
      ctx.R3 = ctx.R3 >> 12;
      left = ctx.R6;
      rightVal = 0;
      shiftedLocal = left + rightVal;
      ctx.N = (Int32)shiftedLocal < 0;
      ctx.Z = shiftedLocal == 0;
      ctx.C = shiftedLocal < left;
      ctx.V = (Int32)((left ^ shiftedLocal) & (rightVal ^ shiftedLocal)) < 0;
      ctx.R2 = shiftedLocal;
      S.Cycles += CPUTiming.JumpCycles(33654216, false);
      ctx.R14 = 33695565;
      Recomp.PushActiveCall(33695564);
      Funcs.FUN_020185C8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695564)) return;
label_loc_02022764:
      S.Cycles += 1 + CPUTiming.FetchCycles(33695552, 5, true);
      // This relies on R4, R5 and R7 surviving the call, as callee-saved registers under the ARM
      // calling convention. The call result goes to offset 0 and the two constants are repeated at
      // offsets 4 and 8.
      M.Write32(ctx.R4, ctx.R0);
      M.Write32(ctx.R4 + 4, ctx.R5);
      M.Write32(ctx.R4 + 8, ctx.R7);
      // The 48-byte locals are released before the pop so SP lands back on the pushed frame.
      ctx.R13 = ctx.R13 + 48;
      uint rfeBase5092;
      rfeBase5092 = ctx.R13;
      uint rfeNewBase5092;
      rfeNewBase5092 = rfeBase5092;
      ctx.R3 = M.Read32(rfeNewBase5092);
      ctx.R4 = M.Read32(rfeNewBase5092 + 4);
      ctx.R5 = M.Read32(rfeNewBase5092 + 8);
      ctx.R6 = M.Read32(rfeNewBase5092 + 12);
      ctx.R7 = M.Read32(rfeNewBase5092 + 16);
      uint rfeAddr5092;
      rfeAddr5092 = M.Read32(rfeNewBase5092 + 20);
      S.Cycles -= CPUTiming.SequentialSaving(rfeNewBase5092, 6, false);
      ctx.R13 = rfeBase5092 + 24;
      S.Cycles += CPUTiming.JumpCycles(rfeAddr5092, (rfeAddr5092 & 1) != 0);
      if ((rfeAddr5092 & 4294967294) != savedLR) {
        // Any popped address within this method's own code raises JumpError, since this method has
        // no internal label to continue at.
        if ((rfeAddr5092 & 4294967294) - 33695474 < 118) throw Recomp.JumpError("FUN_020226F0", 33695572, rfeAddr5092);
        uint tlrT5092;
        tlrT5092 = ctx.R14;
        Recomp.IndirectJump(ctx, rfeAddr5092);
        Recomp.TailJump(ctx, tlrT5092, savedLR);
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((rfeAddr5092 & 1) << 5), (byte)(255));
    }

    public static void FUN_02022768(RecompContext ctx) {
      Recomp.NoteEntry(33695592);
      uint savedLR = ctx.R14 & 4294967294;
      S.Cycles += CPUTiming.FetchCycles(33695584, 5, true);
      Recomp.NoteBlock(ctx, 33695592);
      if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695592);}
      // Stores R3 at offset 8, R2 at offset 0 and R1 at offset 12 of the object in R0, the stride,
      // count and buffer base that FUN_02022778 reads.
      M.Write32(ctx.R0 + 8, ctx.R3);
      S.Cycles += CPUTiming.ReadWordCycles(33695604);
      // This is 33695608, the entry FUN_02022778 notes, plus the Thumb bit. The method therefore
      // ends in a tail jump there with R0 unchanged and the caller's link register intact.
      ctx.R3 = 33695609;
      M.Write32(ctx.R0, ctx.R2);
      M.Write32(ctx.R0 + 12, ctx.R1);
      uint tailTarget594;
      tailTarget594 = ctx.R3;
      S.Cycles += CPUTiming.JumpCycles(tailTarget594, (tailTarget594 & 1) != 0);
      if ((tailTarget594 & 4294967294) != savedLR) {
        if ((tailTarget594 & 4294967294) - 33695594 < 14) throw Recomp.JumpError("FUN_02022768", 33695600, tailTarget594);
        uint tlrT594;
        tlrT594 = ctx.R14;
        Recomp.IndirectJump(ctx, tailTarget594);
        Recomp.TailJump(ctx, tlrT594, savedLR);
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((ctx.R14 & 1) << 5), (byte)(255));
    }

    public static void FUN_02022778(RecompContext ctx) {
      Recomp.NoteEntry(33695608);
      uint savedLR = ctx.R14 & 4294967294;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33695622)) goto label_loc_0202278C;
        if (Recomp.TakePendingResume(33695632)) goto label_loc_020227AC;
      }
      S.Cycles += CPUTiming.FetchCycles(33695584, 4, true) + CPUTiming.FetchCycles(33695616, 3, true);
      Recomp.NoteBlock(ctx, 33695608);
      if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695608);}
      uint oldSp = ctx.R13;
      uint writeAddr = oldSp - 8;
      M.Write32(writeAddr, ctx.R4);
      M.Write32(writeAddr + 4, ctx.R14);
      S.Cycles -= CPUTiming.SequentialSaving(writeAddr, 2, true);
      ctx.R13 = oldSp - 8;
      // R2 = field12, the first node, and R1 = field0, the node count; field16 receives the first
      // node as the list head.
      ctx.R2 = Word(ctx.R0 + 12);
      ctx.R1 = Word(ctx.R0);
      M.Write32(ctx.R0 + 16, ctx.R2);
      ctx.R3 = 0;
      // The loop runs field0 - 1 times, linking each node to the next; the compare below is
      // unsigned.
      ctx.R4 = ctx.R1 - 1;
      S.Cycles += CPUTiming.JumpCycles(33695632, true);
      goto label_loc_020227AC;
label_loc_0202278C:
      S.Cycles += CPUTiming.FetchCycles(33695616, 5, true);
      Recomp.NoteBlock(ctx, 33695622);
      if (S.Cycles >= S.NextEvent) {Recomp.HandleEvents(ctx, 33695622);}
      // Each pass advances by the stride at offset 8 and stores the next node's address in the
      // current node's word at +4. Example: base 0x1000, stride 0x20 and count 3 link 0x1000 to
      // 0x1020 to 0x1040.
      ctx.R1 = Word(ctx.R0 + 8);
      ctx.R3 = ctx.R3 + 1;
      ctx.R1 = ctx.R2 + ctx.R1;
      M.Write32(ctx.R2 + 4, ctx.R1);
      ctx.R2 = ctx.R1;
label_loc_020227AC:
      while (true) {
        S.Cycles += CPUTiming.FetchCycles(33695616, 2, true);
        uint left;
        uint rightVal;
        left = ctx.R3;
        rightVal = ctx.R4;
        uint shiftedLocal;
        shiftedLocal = left - rightVal;
        ctx.C = left >= rightVal;
        ctx.V = (Int32)((left ^ rightVal) & (left ^ shiftedLocal)) < 0;
        // The carry-clear branch loops while R3 < R4 unsigned; a count of 1 skips the loop and
        // only terminates the first node.
        if (!ctx.C) {
          S.Cycles += CPUTiming.JumpCycles(33695622, true);
          goto label_loc_0202278C;
        }
        S.Cycles += 1 + CPUTiming.FetchCycles(33695616, 5, true);
        uint orVal;
        orVal = 0;
        ctx.N = (Int32)orVal < 0;
        ctx.Z = orVal == 0;
        ctx.R1 = orVal;
        // The last node's link word is set to 0 to end the list, and field4 then receives the full
        // count from field0.
        M.Write32(ctx.R2 + 4, ctx.R1);
        ctx.R1 = Word(ctx.R0);
        M.Write32(ctx.R0 + 4, ctx.R1);
        uint rfeBase5146;
        rfeBase5146 = ctx.R13;
        uint rfeNewBase5146;
        rfeNewBase5146 = rfeBase5146;
        ctx.R4 = M.Read32(rfeNewBase5146);
        uint rfeAddr5146;
        rfeAddr5146 = M.Read32(rfeNewBase5146 + 4);
        S.Cycles -= CPUTiming.SequentialSaving(rfeNewBase5146, 2, false);
        ctx.R13 = rfeBase5146 + 8;
        S.Cycles += CPUTiming.JumpCycles(rfeAddr5146, (rfeAddr5146 & 1) != 0);
        // A cleared target equal to savedLR is the normal return, while targets matching the
        // loop's own labels re-enter the loop instead of leaving.
        if ((rfeAddr5146 & 4294967294) == savedLR) break;
        if ((rfeAddr5146 & 4294967294) == 33695622) goto label_loc_0202278C;
        if ((rfeAddr5146 & 4294967294) == 33695632) continue;
        if ((rfeAddr5146 & 4294967294) - 33695610 < 36) throw Recomp.JumpError("FUN_02022778", 33695644, rfeAddr5146);
        uint tlrT5146;
        tlrT5146 = ctx.R14;
        Recomp.IndirectJump(ctx, rfeAddr5146);
        Recomp.TailJump(ctx, tlrT5146, savedLR);
        break;
      }
      ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~32) | ((ctx.R14 & 1) << 5), (byte)(255));
    }
  }
}
