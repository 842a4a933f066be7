/*
 * Runs one guest Thumb routine against the CPU context. It takes a record pointer in R0 and keeps
 * it in R4, and it works on a fixed structure at 0x227b4c0, held in R6. Depending on halfwords in
 * the record and the word at +0x1c of that structure, it either calls helper routines and may
 * store 9 at +0x1c, or scans the record's table of entry pointers. The scan looks for the first
 * entry that passes a chain of field checks, hands it to FUN_01FF9A60, then runs an optional
 * callback and FUN_020D7890. Every exit pops the six words pushed on entry and then either
 * returns, continues at a label of this method, or hands off through IndirectJump and TailJump.
 * After each call, an unwind in progress ends the method unless TryResumeAt accepts the return
 * label, and a later entry with a pending resume jumps straight to that label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {

/*
 * Function: FUN_020D7770
 * Entry: 20d7770
 */
public static void FUN_020D7770(RecompContext ctx) {
  NoteEntry(0x20d7770);
  // The caller's return address with the Thumb bit cleared. Each exit compares the popped return
  // address against it to tell a plain return from a jump elsewhere.
  uint savedReg = ctx.R14 & 0xFFFFFFFE;
  // On re-entry after an unwind, TakePendingResume picks the label that matches the stored resume
  // address, so execution continues there and skips the prologue and its push.
  if (HasPendingResume) {
    if (TakePendingResume(0x20d7780)) goto L_20d7780;
    if (TakePendingResume(0x20d7786)) goto L_20d7786;
    if (TakePendingResume(0x20d7794)) goto L_20d7794;
    if (TakePendingResume(0x20d779e)) goto L_20d779e;
    if (TakePendingResume(0x20d77b8)) goto L_20d77b8;
    if (TakePendingResume(0x20d77c2)) goto L_20d77c2;
    if (TakePendingResume(0x20d77da)) goto L_20d77da;
    if (TakePendingResume(0x20d77ee)) goto L_20d77ee;
    if (TakePendingResume(0x20d7802)) goto L_20d7802;
    if (TakePendingResume(0x20d7826)) goto L_20d7826;
    if (TakePendingResume(0x20d782a)) goto L_20d782a;
    if (TakePendingResume(0x20d782c)) goto L_20d782c;
    if (TakePendingResume(0x20d7832)) goto L_20d7832;
    if (TakePendingResume(0x20d7842)) goto L_20d7842;
    if (TakePendingResume(0x20d784c)) goto L_20d784c;
    if (TakePendingResume(0x20d7856)) goto L_20d7856;
    if (TakePendingResume(0x20d785a)) goto L_20d785a;
    if (TakePendingResume(0x20d7862)) goto L_20d7862;
  }
  Scheduler.Cycles += FetchCycles(0x20d7760, 6, true);
  NoteBlock(ctx, 0x20d7770);
  // Events due by now are serviced before the block runs; the scan loop head at L_20d77c2 repeats
  // this check on every pass.
  if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d7770);
  // Pushes R3 to R7 and LR as six words below SP, lowest address first, then drops SP by 24. Every
  // epilogue reads them back from the same offsets.
  uint sp_100 = ctx.R13;
  uint pushBase_100 = sp_100 - 24;
  Memory.Write32(pushBase_100, ctx.R3);
  Memory.Write32(pushBase_100 + 4, ctx.R4);
  Memory.Write32(pushBase_100 + 8, ctx.R5);
  Memory.Write32(pushBase_100 + 12, ctx.R6);
  Memory.Write32(pushBase_100 + 16, ctx.R7);
  Memory.Write32(pushBase_100 + 20, ctx.R14);
  // SequentialSaving gives back part of the cycle charge for the six consecutive stores; each pop
  // uses it the same way with false.
  Scheduler.Cycles -= SequentialSaving(pushBase_100, 6, true);
  ctx.R13 = sp_100 - 24;
  // R4 keeps the caller's record pointer because R0 is reused for loads, indexes and call results;
  // L_20d7832 later replaces R4.
  ctx.R4 = ctx.R0;
  ctx.R0 = Loads.Halfword(ctx.R4 + 2);
  Scheduler.Cycles += ReadWordCycles(0x20d7864);
  ctx.R6 = 0x227b4c0;
  // Flags follow compare rules: N and Z come from the difference, C is set when there is no
  // borrow, and V is signed overflow. Comparing with 0 always leaves C set and V clear, since the
  // difference equals the input.
  uint tmp_100 = ctx.R0;
  uint alu_100 = 0;
  uint res_100 = tmp_100 - alu_100;
  ctx.N = (int)res_100 < 0;
  ctx.Z = res_100 == 0;
  ctx.C = tmp_100 >= alu_100;
  ctx.V = ((int) ((tmp_100 ^ alu_100) & (tmp_100 ^ res_100))) < 0;
  // A zero halfword at record+2 skips FUN_020D71AC and its store of 9, and goes straight to the
  // state check at L_20d7786.
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7786, true);
    goto L_20d7786;
  }
  Scheduler.Cycles += FetchCycles(0x20d7760, 2, true);
  Scheduler.Cycles += JumpCycles(0x20d71ac, true);
  // The odd return address 0x20d7781 marks a Thumb return. PushActiveCall records the label, and
  // after the call an active unwind returns from here unless TryResumeAt accepts that label.
  ctx.R14 = 0x20d7781;
  PushActiveCall(0x20d7780);
  Funcs.FUN_020D71AC(ctx);
  PopActiveCall();
  if (IsUnwinding && !TryResumeAt(0x20d7780)) return;
L_20d7780:
  Scheduler.Cycles += 1 + FetchCycles(0x20d7780, 3, true);
  uint tmpIR_603 = 9;
  ctx.N = (int)tmpIR_603 < 0;
  ctx.Z = tmpIR_603 == 0;
  ctx.R0 = tmpIR_603;
  // Stores 9 to +0x1c of the fixed structure, then falls into the first of four identical
  // epilogues.
  Memory.Write32(ctx.R6 + 0x1c, ctx.R0);
  // Pops the six entry words: saved R3 to R7 come back, and the stacked LR becomes the return
  // target in vif_163.
  uint m_104 = ctx.R13;
  uint ra_105 = m_104;
  ctx.R3 = Memory.Read32(ra_105);
  ctx.R4 = Memory.Read32(ra_105 + 4);
  ctx.R5 = Memory.Read32(ra_105 + 8);
  ctx.R6 = Memory.Read32(ra_105 + 12);
  ctx.R7 = Memory.Read32(ra_105 + 16);
  uint vif_163 = Memory.Read32(ra_105 + 20);
  Scheduler.Cycles -= SequentialSaving(ra_105, 6, false);
  ctx.R13 = m_104 + 24;
  Scheduler.Cycles += JumpCycles(vif_163, (vif_163 & 1) != 0);
  // A popped address equal to savedReg is an ordinary return. Any other value is a jump: known
  // labels here are taken directly, any other address inside this routine's range throws, and
  // addresses outside go through IndirectJump and then TailJump.
  if ((vif_163 & ~1U) != savedReg) {
    switch (vif_163 & ~1U) {
      case 0x20d7786: goto L_20d7786;
      case 0x20d779e: goto L_20d779e;
      case 0x20d77b8: goto L_20d77b8;
      case 0x20d77c2: goto L_20d77c2;
      case 0x20d77da: goto L_20d77da;
      case 0x20d77ee: goto L_20d77ee;
      case 0x20d7802: goto L_20d7802;
      case 0x20d782a: goto L_20d782a;
      case 0x20d782c: goto L_20d782c;
      case 0x20d7832: goto L_20d7832;
      case 0x20d7842: goto L_20d7842;
      case 0x20d7856: goto L_20d7856;
      case 0x20d7862: goto L_20d7862;
    }
    // The unsigned subtraction tests 0x20d7772 to 0x20d7873 in one compare, because addresses
    // below 0x20d7772 wrap to huge values. Example: 0x20d7790 gives 0x1E, which is under 258 and
    // not a listed label, so it throws.
    if ((vif_163 & ~1U) - 0x20d7772 < 258) throw JumpError("FUN_020D7770", 0x20d7784, vif_163);
    uint savedLR_673 = ctx.R14;
    IndirectJump(ctx, vif_163);
    TailJump(ctx, savedLR_673, savedReg);
  }
  // Bit 5 of CPSR is the Thumb state bit. It is replaced by bit 0 of the return address, and all
  // other bits are kept.
  ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((vif_163 & 1) << 5), 0xFF);
  return;
L_20d7786:
  Scheduler.Cycles += FetchCycles(0x20d7780, 3, true);
  // A word of 2 at +0x1c leads to the record checks at L_20d779e; any other value clears the
  // halfword at +0x10 and calls FUN_020D7890.
  ctx.R0 = Loads.Word(ctx.R6 + 0x1c);
  uint tmp_105 = ctx.R0;
  uint alu_112 = 2;
  uint res_112 = tmp_105 - alu_112;
  ctx.Z = res_112 == 0;
  ctx.C = tmp_105 >= alu_112;
  ctx.V = ((int) ((tmp_105 ^ alu_112) & (tmp_105 ^ res_112))) < 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d779e, true);
    goto L_20d779e;
  }
  Scheduler.Cycles += FetchCycles(0x20d7780, 4, true);
  uint tmpIR_606 = 0;
  ctx.N = (int)tmpIR_606 < 0;
  ctx.Z = tmpIR_606 == 0;
  ctx.R0 = tmpIR_606;
  Memory.Write16(ctx.R6 + 0x10, (ushort)ctx.R0);
  Scheduler.Cycles += JumpCycles(0x20d7890, true);
  ctx.R14 = 0x20d7795;
  PushActiveCall(0x20d7794);
  Funcs.FUN_020D7890(ctx);
  PopActiveCall();
  if (IsUnwinding && !TryResumeAt(0x20d7794)) return;
L_20d7794:
  Scheduler.Cycles += FetchCycles(0x20d7780, 2, true);
  uint tmp_106 = ctx.R0;
  uint alu_114 = 0;
  uint res_114 = tmp_106 - alu_114;
  ctx.N = (int)res_114 < 0;
  ctx.Z = res_114 == 0;
  ctx.C = tmp_106 >= alu_114;
  ctx.V = ((int) ((tmp_106 ^ alu_114) & (tmp_106 ^ res_114))) < 0;
  // A nonzero result from FUN_020D7890 exits through L_20d7862 without touching +0x1c; a zero
  // result stores 9 there and returns.
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7862, true);
    goto L_20d7862;
  }
  Scheduler.Cycles += 1 + FetchCycles(0x20d7780, 3, true);
  uint tmpIR_611 = 9;
  ctx.N = (int)tmpIR_611 < 0;
  ctx.Z = tmpIR_611 == 0;
  ctx.R0 = tmpIR_611;
  Memory.Write32(ctx.R6 + 0x1c, ctx.R0);
  uint m_108 = ctx.R13;
  uint ra_109 = m_108;
  ctx.R3 = Memory.Read32(ra_109);
  ctx.R4 = Memory.Read32(ra_109 + 4);
  ctx.R5 = Memory.Read32(ra_109 + 8);
  ctx.R6 = Memory.Read32(ra_109 + 12);
  ctx.R7 = Memory.Read32(ra_109 + 16);
  uint vif_167 = Memory.Read32(ra_109 + 20);
  Scheduler.Cycles -= SequentialSaving(ra_109, 6, false);
  ctx.R13 = m_108 + 24;
  Scheduler.Cycles += JumpCycles(vif_167, (vif_167 & 1) != 0);
  if ((vif_167 & ~1U) != savedReg) {
    switch (vif_167 & ~1U) {
      case 0x20d7786: goto L_20d7786;
      case 0x20d779e: goto L_20d779e;
      case 0x20d77b8: goto L_20d77b8;
      case 0x20d77c2: goto L_20d77c2;
      case 0x20d77da: goto L_20d77da;
      case 0x20d77ee: goto L_20d77ee;
      case 0x20d7802: goto L_20d7802;
      case 0x20d782a: goto L_20d782a;
      case 0x20d782c: goto L_20d782c;
      case 0x20d7832: goto L_20d7832;
      case 0x20d7842: goto L_20d7842;
      case 0x20d7856: goto L_20d7856;
      case 0x20d7862: goto L_20d7862;
    }
    // Each epilogue passes its own location to JumpError, so the four exits report different
    // addresses.
    if ((vif_167 & ~1U) - 0x20d7772 < 258) throw JumpError("FUN_020D7770", 0x20d779c, vif_167);
    uint savedLR_674 = ctx.R14;
    IndirectJump(ctx, vif_167);
    TailJump(ctx, savedLR_674, savedReg);
  }
  ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((vif_167 & 1) << 5), 0xFF);
  return;
L_20d779e:
  Scheduler.Cycles += FetchCycles(0x20d7780, 1, true) + FetchCycles(0x20d77a0, 2, true);
  // Only a halfword of 5 at record+8 continues toward the table scan. The value 4, and every other
  // value, goes to FUN_020D76B4 at L_20d7856.
  ctx.R0 = Loads.Halfword(ctx.R4 + 8);
  uint tmp_115 = ctx.R0;
  uint alu_116 = 4;
  uint res_116 = tmp_115 - alu_116;
  ctx.N = (int)res_116 < 0;
  ctx.Z = res_116 == 0;
  ctx.C = tmp_115 >= alu_116;
  ctx.V = ((int) ((tmp_115 ^ alu_116) & (tmp_115 ^ res_116))) < 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7856, true);
    goto L_20d7856;
  }
  Scheduler.Cycles += FetchCycles(0x20d77a0, 2, true);
  uint tmp_117 = ctx.R0;
  uint alu_118 = 5;
  uint res_118 = tmp_117 - alu_118;
  ctx.N = (int)res_118 < 0;
  ctx.Z = res_118 == 0;
  ctx.C = tmp_117 >= alu_118;
  ctx.V = ((int) ((tmp_117 ^ alu_118) & (tmp_117 ^ res_118))) < 0;
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7856, true);
    goto L_20d7856;
  }
  Scheduler.Cycles += FetchCycles(0x20d77a0, 3, true);
  // Record+14 is the entry count for the scan. When it is nonzero, FUN_02003B80 runs first with R0
  // = 0x227be40 and R1 = 1 << 10 = 1024.
  ctx.R0 = Loads.Halfword(ctx.R4 + 14);
  uint tmp_119 = ctx.R0;
  uint alu_120 = 0;
  uint res_120 = tmp_119 - alu_120;
  ctx.Z = res_120 == 0;
  ctx.V = ((int) ((tmp_119 ^ alu_120) & (tmp_119 ^ res_120))) < 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d77b8, true);
  } else {
    Scheduler.Cycles += FetchCycles(0x20d77a0, 5, true);
    ctx.R1 = 1;
    Scheduler.Cycles += ReadWordCycles(0x20d7868);
    ctx.R0 = 0x227be40;
    uint tmpIR_628 = ctx.R1 << 10;
    ctx.N = (int)tmpIR_628 < 0;
    ctx.Z = tmpIR_628 == 0;
    // The carry out of a left shift by 10 is bit 22 of the input (4194304 = 1 << 22); with R1 = 1
    // it is clear.
    ctx.C = (ctx.R1 & 4194304) != 0;
    ctx.R1 = tmpIR_628;
    Scheduler.Cycles += JumpCycles(0x2003b80, false);
    ctx.R14 = 0x20d77b9;
    PushActiveCall(0x20d77b8);
    Funcs.FUN_02003B80(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x20d77b8)) return;
  }
L_20d77b8:
  Scheduler.Cycles += FetchCycles(0x20d77a0, 4, true) + FetchCycles(0x20d77c0, 1, true);
  Scheduler.Cycles += ReadWordCycles(0x20d786c);
  // Sets up the scan. R1 = 0 means no entry has matched, R0 = 0 is the index, and R7 holds the
  // word at 0x227b580 + 8, which each entry's +0x44 word must equal.
  ctx.R2 = 0x227b580;
  ctx.R1 = 0;
  ctx.R0 = 0;
  ctx.R7 = Loads.Word(ctx.R2 + 8);
  Scheduler.Cycles += JumpCycles(0x20d782c, true);
  goto L_20d782c;
L_20d77c2:
  Scheduler.Cycles += FetchCycles(0x20d77c0, 9, true);
  NoteBlock(ctx, 0x20d77c2);
  if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20d77c2);
  // R2 becomes the word at record + 0x10 + index * 4, which is the entry pointer; index 3, for
  // example, reads record + 0x1C.
  ctx.R2 = ctx.R0 << 2;
  ctx.R2 = ctx.R4 + ctx.R2;
  ctx.R2 = Loads.Word(ctx.R2 + 0x10);
  ctx.R5 = 0;
  ctx.R3 = Loads.Halfword(ctx.R2 + 0x3c);
  ctx.R12 = ctx.R5;
  // [SP] is the slot the prologue filled with R3, reused here as a per-entry flag cleared to 0.
  // The R3 popped on exit is therefore the last flag value when the scan ran.
  Memory.Write32(ctx.R13, ctx.R5);
  uint tmp_124 = ctx.R3;
  uint alu_125 = 0x10;
  // R5 becomes 1 only when the entry's +0x3c halfword is from 0x10 to 0x80 inclusive. Values below
  // 0x10 fail the carry test and values above 0x80 fail the higher-than test, so 0x80 passes and
  // 0x81 does not.
  ctx.C = tmp_124 >= alu_125;
  if (!ctx.C) {
    Scheduler.Cycles += JumpCycles(0x20d77da, true);
  } else {
    Scheduler.Cycles += FetchCycles(0x20d77c0, 2, true);
    uint tmp_125 = ctx.R3;
    uint alu_126 = 0x80;
    uint res_126 = tmp_125 - alu_126;
    ctx.Z = res_126 == 0;
    ctx.C = tmp_125 >= alu_126;
    if (ctx.C && !ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x20d77da, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x20d77c0, 1, true);
      ctx.R5 = 1;
    }
  }
L_20d77da:
  Scheduler.Cycles += FetchCycles(0x20d77c0, 2, true);
  uint tmpIR_663 = ctx.R5;
  ctx.Z = tmpIR_663 == 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d77ee, true);
  } else {
    // Compares the +0x3c halfword with the byte at entry+74 plus 0x10; a byte of 3 needs a
    // halfword of 0x13. A match sets the [SP] flag to 1.
    Scheduler.Cycles += FetchCycles(0x20d77c0, 1, true) + FetchCycles(0x20d77e0, 5, true);
    ctx.R5 = ctx.R2;
    ctx.R5 = ctx.R5 + 74;
    ctx.R5 = Memory.Read8(ctx.R5);
    ctx.R5 = ctx.R5 + 0x10;
    uint tmp_129 = ctx.R3 - ctx.R5;
    ctx.Z = tmp_129 == 0;
    if (!ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x20d77ee, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x20d77e0, 2, true);
      ctx.R3 = 1;
      Memory.Write32(ctx.R13, ctx.R3);
    }
  }
L_20d77ee:
  Scheduler.Cycles += FetchCycles(0x20d77e0, 3, true);
  ctx.R3 = Loads.Word(ctx.R13);
  uint tmpIR_665 = ctx.R3;
  ctx.Z = tmpIR_665 == 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7802, true);
  } else {
    // With the [SP] flag set, R12 becomes 1 only if the entry's halfword at +64 equals 1.
    Scheduler.Cycles += FetchCycles(0x20d77e0, 5, true);
    ctx.R3 = ctx.R2;
    ctx.R3 = ctx.R3 + 64;
    ctx.R3 = Loads.Halfword(ctx.R3);
    uint res_134 = ctx.R3 - 1;
    ctx.Z = res_134 == 0;
    if (!ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x20d7802, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x20d77e0, 1, true) + FetchCycles(0x20d7800, 1, true);
      ctx.R3 = 1;
      ctx.R12 = ctx.R3;
    }
  }
L_20d7802:
  Scheduler.Cycles += FetchCycles(0x20d7800, 3, true);
  ctx.R3 = ctx.R12;
  uint tmpIR_667 = ctx.R3;
  ctx.Z = tmpIR_667 == 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d782a, true);
    goto L_20d782a;
  }
  // The remaining tests require the entry's +0x44 word to equal R7 and the low two bits of the
  // byte at +75 to be 1. Failing any test moves on to the next index.
  Scheduler.Cycles += FetchCycles(0x20d7800, 3, true);
  ctx.R3 = Loads.Word(ctx.R2 + 0x44);
  uint tmp_136 = ctx.R3 - ctx.R7;
  ctx.Z = tmp_136 == 0;
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d782a, true);
    goto L_20d782a;
  }
  Scheduler.Cycles += FetchCycles(0x20d7800, 7, true);
  ctx.R3 = ctx.R2;
  ctx.R3 = ctx.R3 + 75;
  ctx.R5 = Memory.Read8(ctx.R3);
  ctx.R3 = 3;
  ctx.R3 = ctx.R3 & ctx.R5;
  uint res_138 = ctx.R3 - 1;
  ctx.Z = res_138 == 0;
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d782a, true);
    goto L_20d782a;
  }
  Scheduler.Cycles += FetchCycles(0x20d7800, 2, true) + FetchCycles(0x20d7820, 3, true);
  Scheduler.Cycles += ReadWordCycles(0x20d7870);
  // On the first match, FUN_01FF9A60 runs with R0 = entry pointer, R1 = 0x227b620 and R2 = 192,
  // and the scan ends with R1 = 1.
  ctx.R1 = 0x227b620;
  uint src_139 = ctx.R2;
  uint op_139 = 0;
  uint res_139 = src_139 + op_139;
  // Adding 0 copies R2 into R0 and always leaves C and V clear.
  ctx.C = res_139 < src_139;
  ctx.V = ((int) ((src_139 ^ res_139) & (op_139 ^ res_139))) < 0;
  ctx.R0 = res_139;
  uint tmpIR_651 = 192;
  ctx.N = (int)tmpIR_651 < 0;
  ctx.Z = tmpIR_651 == 0;
  ctx.R2 = tmpIR_651;
  Scheduler.Cycles += 2;
  ctx.R14 = 0x20d7827;
  PushActiveCall(0x20d7826);
  Funcs.FUN_01FF9A60(ctx);
  PopActiveCall();
  if (IsUnwinding && !TryResumeAt(0x20d7826)) return;
L_20d7826:
  Scheduler.Cycles += FetchCycles(0x20d7820, 2, true);
  ctx.R1 = 1;
  Scheduler.Cycles += JumpCycles(0x20d7832, true);
  goto L_20d7832;
L_20d782a:
  Scheduler.Cycles += FetchCycles(0x20d7820, 1, true);
  // Advances to the next index.
  ctx.R0 = ctx.R0 + 1;
L_20d782c:
  Scheduler.Cycles += FetchCycles(0x20d7820, 3, true);
  // The count is reread from record+14 on every pass and compared as signed (N != V means
  // less-than). A count of 0 ends the scan at once with R1 = 0.
  ctx.R2 = Loads.Halfword(ctx.R4 + 14);
  uint tmp_140 = ctx.R0;
  uint alu_141 = ctx.R2;
  uint res_141 = tmp_140 - alu_141;
  ctx.N = (int)res_141 < 0;
  ctx.V = ((int) ((tmp_140 ^ alu_141) & (tmp_140 ^ res_141))) < 0;
  if (ctx.N != ctx.V) {
    Scheduler.Cycles += JumpCycles(0x20d77c2, true);
    goto L_20d77c2;
  }
L_20d7832:
  Scheduler.Cycles += FetchCycles(0x20d7820, 3, true);
  Scheduler.Cycles += ReadWordCycles(0x20d7864);
  // From here R4 holds the fixed structure address, the same one as R6, and no longer points to
  // the record.
  ctx.R4 = 0x227b4c0;
  uint tmp_142 = ctx.R1;
  uint alu_143 = 0;
  uint res_143 = tmp_142 - alu_143;
  ctx.N = (int)res_143 < 0;
  ctx.Z = res_143 == 0;
  ctx.C = tmp_142 >= alu_143;
  ctx.V = ((int) ((tmp_142 ^ alu_143) & (tmp_142 ^ res_143))) < 0;
  // R1 = 0 means the scan found no match, so control goes to FUN_020D76B4.
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7856, true);
    goto L_20d7856;
  }
  Scheduler.Cycles += FetchCycles(0x20d7820, 3, true);
  // A nonzero word at +0x38 is a code address. LookupFunc resolves it and invokes it with R0 =
  // 0x227b620.
  ctx.R1 = Loads.Word(ctx.R4 + 0x38);
  uint tmp_144 = ctx.R1;
  uint alu_145 = 0;
  uint res_145 = tmp_144 - alu_145;
  ctx.N = (int)res_145 < 0;
  ctx.Z = res_145 == 0;
  ctx.C = tmp_144 >= alu_145;
  ctx.V = ((int) ((tmp_144 ^ alu_145) & (tmp_144 ^ res_145))) < 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7842, true);
  } else {
    Scheduler.Cycles += FetchCycles(0x20d7820, 1, true) + FetchCycles(0x20d7840, 1, true);
    Scheduler.Cycles += ReadWordCycles(0x20d7870);
    ctx.R0 = 0x227b620;
    uint target_146 = ctx.R1;
    ctx.R14 = 0x20d7843;
    Scheduler.Cycles += JumpCycles(target_146, (target_146 & 1) != 0);
    ctx.R14 = 0x20d7843;
    LookupFunc(target_146).Invoke(ctx);
    if (IsUnwinding && !TryResumeAt(0x20d7842)) return;
  }
L_20d7842:
  Scheduler.Cycles += FetchCycles(0x20d7840, 3, true);
  // A zero halfword at +0x10 skips FUN_020D7890 and goes to FUN_020D76B4.
  ctx.R0 = Loads.Halfword(ctx.R4 + 0x10);
  uint tmp_147 = ctx.R0;
  uint alu_148 = 0;
  uint res_148 = tmp_147 - alu_148;
  ctx.N = (int)res_148 < 0;
  ctx.Z = res_148 == 0;
  ctx.C = tmp_147 >= alu_148;
  ctx.V = ((int) ((tmp_147 ^ alu_148) & (tmp_147 ^ res_148))) < 0;
  if (ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7856, true);
    goto L_20d7856;
  }
  Scheduler.Cycles += FetchCycles(0x20d7840, 2, true);
  Scheduler.Cycles += JumpCycles(0x20d7890, true);
  ctx.R14 = 0x20d784d;
  PushActiveCall(0x20d784c);
  Funcs.FUN_020D7890(ctx);
  PopActiveCall();
  if (IsUnwinding && !TryResumeAt(0x20d784c)) return;
L_20d784c:
  Scheduler.Cycles += FetchCycles(0x20d7840, 2, true);
  uint tmp_149 = ctx.R0;
  uint alu_150 = 0;
  uint res_150 = tmp_149 - alu_150;
  ctx.N = (int)res_150 < 0;
  ctx.Z = res_150 == 0;
  ctx.C = tmp_149 >= alu_150;
  ctx.V = ((int) ((tmp_149 ^ alu_150) & (tmp_149 ^ res_150))) < 0;
  // Uses the same exit rule as after the first FUN_020D7890 call. Here the 9 is stored through R4,
  // which now holds the same address as R6.
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7862, true);
    goto L_20d7862;
  }
  Scheduler.Cycles += 1 + FetchCycles(0x20d7840, 3, true);
  uint tmpIR_670 = 9;
  ctx.N = (int)tmpIR_670 < 0;
  ctx.Z = tmpIR_670 == 0;
  ctx.R0 = tmpIR_670;
  Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
  uint m_112 = ctx.R13;
  uint ra_113 = m_112;
  ctx.R3 = Memory.Read32(ra_113);
  ctx.R4 = Memory.Read32(ra_113 + 4);
  ctx.R5 = Memory.Read32(ra_113 + 8);
  ctx.R6 = Memory.Read32(ra_113 + 12);
  ctx.R7 = Memory.Read32(ra_113 + 16);
  uint vif_171 = Memory.Read32(ra_113 + 20);
  Scheduler.Cycles -= SequentialSaving(ra_113, 6, false);
  ctx.R13 = m_112 + 24;
  Scheduler.Cycles += JumpCycles(vif_171, (vif_171 & 1) != 0);
  if ((vif_171 & ~1U) != savedReg) {
    switch (vif_171 & ~1U) {
      case 0x20d7786: goto L_20d7786;
      case 0x20d779e: goto L_20d779e;
      case 0x20d77b8: goto L_20d77b8;
      case 0x20d77c2: goto L_20d77c2;
      case 0x20d77da: goto L_20d77da;
      case 0x20d77ee: goto L_20d77ee;
      case 0x20d7802: goto L_20d7802;
      case 0x20d782a: goto L_20d782a;
      case 0x20d782c: goto L_20d782c;
      case 0x20d7832: goto L_20d7832;
      case 0x20d7842: goto L_20d7842;
      case 0x20d7856: goto L_20d7856;
      case 0x20d7862: goto L_20d7862;
    }
    if ((vif_171 & ~1U) - 0x20d7772 < 258) throw JumpError("FUN_020D7770", 0x20d7854, vif_171);
    uint savedLR_675 = ctx.R14;
    IndirectJump(ctx, vif_171);
    TailJump(ctx, savedLR_675, savedReg);
  }
  ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((vif_171 & 1) << 5), 0xFF);
  return;
L_20d7856:
  Scheduler.Cycles += FetchCycles(0x20d7840, 2, true);
  // Reached for a record+8 value other than 5, a scan with no match, or a zero +0x10 halfword. A
  // zero result from FUN_020D76B4 stores 9 at +0x1c before the common exit.
  Scheduler.Cycles += JumpCycles(0x20d76b4, true);
  ctx.R14 = 0x20d785b;
  PushActiveCall(0x20d785a);
  Funcs.FUN_020D76B4(ctx);
  PopActiveCall();
  if (IsUnwinding && !TryResumeAt(0x20d785a)) return;
L_20d785a:
  Scheduler.Cycles += FetchCycles(0x20d7840, 2, true);
  uint tmp_151 = ctx.R0;
  uint alu_152 = 0;
  uint res_152 = tmp_151 - alu_152;
  ctx.N = (int)res_152 < 0;
  ctx.Z = res_152 == 0;
  ctx.C = tmp_151 >= alu_152;
  ctx.V = ((int) ((tmp_151 ^ alu_152) & (tmp_151 ^ res_152))) < 0;
  if (!ctx.Z) {
    Scheduler.Cycles += JumpCycles(0x20d7862, true);
  } else {
    Scheduler.Cycles += FetchCycles(0x20d7840, 1, true) + FetchCycles(0x20d7860, 1, true);
    uint tmpIR_672 = 9;
    ctx.N = (int)tmpIR_672 < 0;
    ctx.Z = tmpIR_672 == 0;
    ctx.R0 = tmpIR_672;
    Memory.Write32(ctx.R6 + 0x1c, ctx.R0);
  }
L_20d7862:
  Scheduler.Cycles += 1 + FetchCycles(0x20d7860, 1, true);
  uint m_116 = ctx.R13;
  uint ra_117 = m_116;
  ctx.R3 = Memory.Read32(ra_117);
  ctx.R4 = Memory.Read32(ra_117 + 4);
  ctx.R5 = Memory.Read32(ra_117 + 8);
  ctx.R6 = Memory.Read32(ra_117 + 12);
  ctx.R7 = Memory.Read32(ra_117 + 16);
  uint vif_175 = Memory.Read32(ra_117 + 20);
  Scheduler.Cycles -= SequentialSaving(ra_117, 6, false);
  ctx.R13 = m_116 + 24;
  Scheduler.Cycles += JumpCycles(vif_175, (vif_175 & 1) != 0);
  if ((vif_175 & ~1U) != savedReg) {
    switch (vif_175 & ~1U) {
      case 0x20d7786: goto L_20d7786;
      case 0x20d779e: goto L_20d779e;
      case 0x20d77b8: goto L_20d77b8;
      case 0x20d77c2: goto L_20d77c2;
      case 0x20d77da: goto L_20d77da;
      case 0x20d77ee: goto L_20d77ee;
      case 0x20d7802: goto L_20d7802;
      case 0x20d782a: goto L_20d782a;
      case 0x20d782c: goto L_20d782c;
      case 0x20d7832: goto L_20d7832;
      case 0x20d7842: goto L_20d7842;
      case 0x20d7856: goto L_20d7856;
      case 0x20d7862: goto L_20d7862;
    }
    if ((vif_175 & ~1U) - 0x20d7772 < 258) throw JumpError("FUN_020D7770", 0x20d7862, vif_175);
    uint savedLR_676 = ctx.R14;
    IndirectJump(ctx, vif_175);
    TailJump(ctx, savedLR_676, savedReg);
  }
  ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((vif_175 & 1) << 5), 0xFF);
}
}
}
