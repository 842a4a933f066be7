/*
 * Runs an ARM9 routine on the emulated register state in ctx, reading and writing memory through
 * Memory and charging cycle costs to Scheduler. It saves R3–R7 and R14 on the emulated stack, then
 * branches on R2. A nonzero R2 is read as a pointer whose bytes, halfwords and first word fill
 * fields of the block at R1; a zero R2 clears those fields. Both paths call FUN_0206BF90 with R1's
 * block, fill fifteen 48-byte entries in the block it returns, set header fields, and store into
 * the word table at 34606336 at index R0. Each nested call is wrapped in
 * PushActiveCall/PopActiveCall so a pending resume can re-enter at the label just after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_020430C8(RecompContext ctx) {
      Recomp.NoteEntry(33829064u);
      // The caller's link register with bit 0 cleared; each epilogue compares the popped return
      // address against it to decide between a plain return and an internal or indirect jump.
      uint return_pc = ctx.R14 & ~1u;
      // On a resume, control skips the prologue and jumps to the label that follows the call being
      // resumed. Each resume address maps to the same label as the matching case in the epilogue
      // switches.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33829096u)) goto l_020430E0_0;
        if (Recomp.TakePendingResume(33829102u)) goto l_020430E6_1;
        if (Recomp.TakePendingResume(33829110u)) goto l_020430EE_2;
        if (Recomp.TakePendingResume(33829118u)) goto l_020430F6_3;
        if (Recomp.TakePendingResume(33829128u)) goto l_02043100_4;
        if (Recomp.TakePendingResume(33829144u)) goto l_02043110_5;
        if (Recomp.TakePendingResume(33829150u)) goto l_02043116_6;
        if (Recomp.TakePendingResume(33829188u)) goto l_0204313C_7;
        if (Recomp.TakePendingResume(33829204u)) goto l_0204314C_8;
        if (Recomp.TakePendingResume(33829210u)) goto l_02043152_9;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(33829056u, 5, true);
      Recomp.NoteBlock(ctx, 33829064u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 33829064u);
      }
      // Prologue: stores R3–R7 and R14 in a 24-byte frame below SP. The R3 slot at the new SP is
      // later reused as scratch for the first FUN_020185E8 result.
      uint sp_0 = ctx.R13;
      uint sp_8 = sp_0-24;
      Memory.Write32(sp_8, ctx.R3);
      Memory.Write32(sp_8+4, ctx.R4);
      Memory.Write32(sp_8+8, ctx.R5);
      Memory.Write32(sp_8+12, ctx.R6);
      Memory.Write32(sp_8+16, ctx.R7);
      Memory.Write32(sp_8+20, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_8, 6, true);
      ctx.R13 = sp_0-24;
      // R6 keeps the incoming R0, used later as the table index and header value. R5 keeps the
      // incoming R1, the block that is filled or cleared.
      ctx.R6 = ctx.R0;
      ctx.R5 = ctx.R1;
      uint r0 = ctx.R2;
      uint r1_0 = 0;
      uint result_0 = r0+r1_0;
      ctx.Z = result_0 == 0u;
      ctx.V = (int)((r0 ^ result_0) & (r1_0 ^ result_0)) < 0;
      ctx.R4 = result_0;
      // A zero R2 takes the clearing path at l_0204313C_7; otherwise R4 holds the source pointer.
      if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33829188u, true);
        goto l_0204313C_7;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(33829056u, 7, true) + CPUTiming.FetchCycles(33829088u, 4, true);
      ctx.R0 = Memory.Read8(ctx.R4+26);
      // 225 shifted left by 4 gives 3600, which stays in R1 as the second argument to
      // FUN_020187F4. The flag updates only mirror the shift's effect on N, Z and C.
      ctx.R1 = 225;
      uint result_1 = ctx.R1 << 4;
      ctx.N = (int)result_1 < 0;
      ctx.Z = result_1 == 0u;
      ctx.C = (ctx.R1 & 0x10000000u) != 0u;
      ctx.R1 = result_1;
      // Bytes at source offsets 26, 27 and 28 are widened to words at block offsets 32, 36 and 40.
      Memory.Write32(ctx.R5+32, ctx.R0);
      ctx.R0 = Memory.Read8(ctx.R4+27);
      Memory.Write32(ctx.R5+36, ctx.R0);
      ctx.R0 = Memory.Read8(ctx.R4+28);
      Memory.Write32(ctx.R5+40, ctx.R0);
      ctx.R0 = Word(ctx.R4);
      Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
      // The link value is the resume address plus 1; bit 0 marks Thumb state, as the epilogue's
      // CPSR write shows.
      ctx.R14 = 33829097;
      {
        Recomp.PushActiveCall(33829096u);
        FUN_020187F4(ctx);
        Recomp.PopActiveCall();
        // If a call unwinds, execution continues here only when this frame can take the resume;
        // otherwise the whole function returns at once.
        if (Recomp.IsUnwinding) {
          if (!Recomp.TryResumeAt(33829096u)) return;
        }
      }
      l_020430E0_0:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 2, true);
      // Clamps the result into 0..59999: a negative value becomes 0 here, and anything above 59999
      // becomes 59999 below. For example, 70000 becomes 59999 and -5 becomes 0.
      uint r2 = ctx.R0;
      ctx.N = (int)(r2) < 0;
      ctx.R7 = r2;
      if (!ctx.N) { Scheduler.Cycles += CPUTiming.JumpCycles(33829102u, true);
        goto l_020430E6_1;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 1, true);
      ctx.R7 = 0;
      l_020430E6_1:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33829248u);
      ctx.R0 = 59999;
      uint lhs = ctx.R7;
      uint rhs = ctx.R0;
      uint result_2 = lhs-rhs;
      ctx.N = (int)result_2 < 0;
      ctx.Z = result_2 == 0u;
      ctx.V = (int)((lhs ^ rhs) & (lhs ^ result_2)) < 0;
      bool le = ctx.Z || ctx.N != ctx.V;
      if (le) { Scheduler.Cycles += CPUTiming.JumpCycles(33829110u, true);
        goto l_020430EE_2;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 1, true);
      ctx.R7 = ctx.R0;
      l_020430EE_2:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 4, true);
      // The clamped value goes to FUN_020185E8 with 60 as the second argument; R7 stays unchanged
      // for the second call.
      r0 = ctx.R7;
      r1_0 = 0;
      result_0 = r0+r1_0;
      ctx.C = result_0 < r0;
      ctx.V = (int)((r0 ^ result_0) & (r1_0 ^ result_0)) < 0;
      ctx.R0 = result_0;
      uint r1_1 = 60;
      ctx.N = (int)r1_1 < 0;
      ctx.Z = r1_1 == 0u;
      ctx.R1 = r1_1;
      Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
      ctx.R14 = 33829119;
      {
        Recomp.PushActiveCall(33829118u);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding) {
          if (!Recomp.TryResumeAt(33829118u)) return;
        }
      }
      l_020430F6_3:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829088u, 1, true) + CPUTiming.FetchCycles(33829120u, 4, true);
      // The first call's R0 is kept in the stack slot because the second call overwrites R0 and
      // R1.
      Memory.Write32(ctx.R13, ctx.R0);
      r0 = ctx.R7;
      r1_0 = 0;
      result_0 = r0+r1_0;
      ctx.C = result_0 < r0;
      ctx.V = (int)((r0 ^ result_0) & (r1_0 ^ result_0)) < 0;
      ctx.R0 = result_0;
      uint r1_2 = 60;
      ctx.N = (int)r1_2 < 0;
      ctx.Z = r1_2 == 0u;
      ctx.R1 = r1_2;
      Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
      ctx.R14 = 33829129;
      {
        Recomp.PushActiveCall(33829128u);
        FUN_020185E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding) {
          if (!Recomp.TryResumeAt(33829128u)) return;
        }
      }
      l_02043100_4:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829120u, 8, true);
      // Block offset 44 gets the first call's R0 times 100 plus the second call's R1. For example,
      // 12 and 34 give 1234.
      ctx.R0 = Word(ctx.R13);
      ctx.R2 = 100;
      uint result_3 = ctx.R0*ctx.R2;
      ctx.R2 = result_3;
      ctx.R0 = ctx.R1+ctx.R2;
      Memory.Write32(ctx.R5+44, ctx.R0);
      r0 = ctx.R5;
      r1_0 = 0;
      result_0 = r0+r1_0;
      ctx.N = (int)result_0 < 0;
      ctx.Z = result_0 == 0u;
      ctx.C = result_0 < r0;
      ctx.V = (int)((r0 ^ result_0) & (r1_0 ^ result_0)) < 0;
      ctx.R0 = result_0;
      // FUN_0206BF90 receives the block pointer in R0, and its returned R0 is used as the base for
      // the entry loop.
      Scheduler.Cycles += CPUTiming.JumpCycles(33996688u, true);
      ctx.R14 = 33829145;
      {
        Recomp.PushActiveCall(33829144u);
        FUN_0206BF90(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding) {
          if (!Recomp.TryResumeAt(33829144u)) return;
        }
      }
      l_02043110_5:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829120u, 3, true);
      // Loop setup: the index starts at 1, the stored value is 0, and the stride is 48.
      ctx.R5 = 1;
      ctx.R3 = 0;
      ctx.R1 = 48;
      l_02043116_6:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829120u, 1, true) + CPUTiming.FetchCycles(33829152u, 6, true);
      // The loop head polls scheduler events on each iteration so long loops still deliver events
      // on time.
      Recomp.NoteBlock(ctx, 33829150u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 33829150u);
      }
      ctx.R2 = ctx.R5;
      uint result_4 = ctx.R1*ctx.R2;
      ctx.R2 = result_4;
      // Writes to base + index*48 + 16, so indices 1 through 15 cover offsets 64 through 736.
      // Entry 0 is never written.
      ctx.R2 = ctx.R0+ctx.R2;
      ctx.R5 = ctx.R5+1;
      Memory.Write32(ctx.R2+16, ctx.R3);
      uint lhs_1 = ctx.R5;
      uint rhs_1 = 16;
      uint result_5 = lhs_1-rhs_1;
      ctx.N = (int)result_5 < 0;
      ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ result_5)) < 0;
      bool lt = ctx.N != ctx.V;
      // A signed less-than test on index minus 16 stops the loop once the index reaches 16, after
      // 15 writes.
      if (lt) { Scheduler.Cycles += CPUTiming.JumpCycles(33829150u, true);
        goto l_02043116_6;
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33829152u, 10, true) + CPUTiming.FetchCycles(33829184u, 2, true);
      ctx.R1 = 26;
      Memory.Write32(ctx.R0+8, ctx.R1);
      // Halfwords at source offsets 24 and 10 go to offsets 60 and 108 of the returned block.
      ctx.R1 = Halfword(ctx.R4+24);
      Memory.Write32(ctx.R0+12, ctx.R6);
      Memory.Write32(ctx.R0+60, ctx.R1);
      ctx.R1 = Halfword(ctx.R4+10);
      uint r0_1 = ctx.R4;
      uint r1_3 = 12;
      // The address 12 bytes into the source is what ends up stored in the table.
      uint result_7 = r0_1 + r1_3;
      ctx.V = (int)((r0_1 ^ result_7) & (r1_3 ^ result_7)) < 0;
      ctx.R4 = result_7;
      Memory.Write32(ctx.R0+108, ctx.R1);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33829252u);
      ctx.R0 = 34606336;
      // R6 shifted left by 2 turns the saved R0 into a byte offset into the word table. For
      // example, index 3 writes at 34606336 + 12.
      uint result_6 = ctx.R6 << 2;
      ctx.N = (int)result_6 < 0;
      ctx.Z = result_6 == 0u;
      ctx.C = (ctx.R6 & 0x40000000u) != 0u;
      ctx.R1 = result_6;
      Memory.Write32(ctx.R0+ctx.R1, ctx.R4);
      sp_0 = ctx.R13;
      uint tmp_0 = sp_0;
      // Epilogue: restores R3–R7 from the frame and takes the saved link value as the return
      // target.
      ctx.R3 = Memory.Read32(tmp_0);
      ctx.R4 = Memory.Read32(tmp_0+4);
      ctx.R5 = Memory.Read32(tmp_0+8);
      ctx.R6 = Memory.Read32(tmp_0+12);
      ctx.R7 = Memory.Read32(tmp_0+16);
      uint tmp_1 = Memory.Read32(tmp_0+20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_0, 6, false);
      ctx.R13 = sp_0+24;
      Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1, (tmp_1 & 1u) != 0u);
      // Any target other than the caller's return address goes to an internal label if it matches
      // one. Otherwise a target inside this function's range is an error, and any other target is
      // run as an indirect jump followed by a tail jump.
      if ((tmp_1 & ~1u) != return_pc) {
        switch (tmp_1 & ~1u) {
          case 33829102: goto l_020430E6_1;
          case 33829110: goto l_020430EE_2;
          case 33829150: goto l_02043116_6;
          case 33829188: goto l_0204313C_7;
          case 33829210: goto l_02043152_9;
        }
        if ((tmp_1 & ~1u) - 0x20430cau < 0xc2u) throw Recomp.JumpError("FUN_020430C8", 33829186u, tmp_1);
        uint tail_lr = ctx.R14;
        Recomp.IndirectJump(ctx, tmp_1);
        Recomp.TailJump(ctx, tail_lr, return_pc);
      }
      // On a plain return, bit 0 of the return target becomes the CPSR Thumb bit (bit 5).
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_1 & 1u) << 5, 255);
      return;
      // Zero-source path: offsets 32 through 44 of the block are cleared instead of being copied
      // from a source.
      l_0204313C_7:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829184u, 8, true);
      ctx.R0 = 0;
      Memory.Write32(ctx.R5+32, ctx.R0);
      Memory.Write32(ctx.R5+36, ctx.R0);
      Memory.Write32(ctx.R5+40, ctx.R0);
      Memory.Write32(ctx.R5+44, ctx.R0);
      r0 = ctx.R5;
      r1_0 = 0;
      result_0 = r0+r1_0;
      ctx.N = (int)result_0 < 0;
      ctx.Z = result_0 == 0u;
      ctx.C = result_0 < r0;
      ctx.V = (int)((r0 ^ result_0) & (r1_0 ^ result_0)) < 0;
      ctx.R0 = result_0;
      Scheduler.Cycles += CPUTiming.JumpCycles(33996688u, true);
      ctx.R14 = 33829205;
      {
        Recomp.PushActiveCall(33829204u);
        FUN_0206BF90(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding) {
          if (!Recomp.TryResumeAt(33829204u)) return;
        }
      }
      l_0204314C_8:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829184u, 3, true);
      // Same 15-entry loop as the nonzero path, but R4 is the index and each entry's offset 16
      // gets 1 instead of 0.
      ctx.R4 = 1;
      ctx.R3 = 1;
      ctx.R1 = 48;
      l_02043152_9:
      Scheduler.Cycles += CPUTiming.FetchCycles(33829184u, 3, true) + CPUTiming.FetchCycles(33829216u, 4, true);
      Recomp.NoteBlock(ctx, 33829210u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 33829210u);
      }
      ctx.R2 = ctx.R4;
      result_4 = ctx.R1*ctx.R2;
      ctx.R2 = result_4;
      ctx.R2 = ctx.R0+ctx.R2;
      ctx.R4 = ctx.R4+1;
      Memory.Write32(ctx.R2+16, ctx.R3);
      lhs_1 = ctx.R4;
      rhs_1 = 16;
      result_5 = lhs_1-rhs_1;
      ctx.N = (int)result_5 < 0;
      ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ result_5)) < 0;
      lt = ctx.N != ctx.V;
      if (lt) { Scheduler.Cycles += CPUTiming.JumpCycles(33829210u, true);
        goto l_02043152_9;
      }
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33829216u, 11, true);
      ctx.R1 = 26;
      Memory.Write32(ctx.R0+8, ctx.R1);
      Memory.Write32(ctx.R0+12, ctx.R6);
      // On this path offsets 60 and 108 get 0, and the table slot gets the fixed value 34598116
      // instead of a source-derived address.
      ctx.R1 = 0;
      Memory.Write32(ctx.R0+60, ctx.R1);
      Memory.Write32(ctx.R0+108, ctx.R1);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33829256u);
      ctx.R2 = 34598116;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33829252u);
      ctx.R0 = 34606336;
      result_6 = ctx.R6 << 2;
      ctx.N = (int)result_6 < 0;
      ctx.Z = result_6 == 0u;
      ctx.C = (ctx.R6 & 0x40000000u) != 0u;
      ctx.R1 = result_6;
      Memory.Write32(ctx.R0+ctx.R1, ctx.R2);
      sp_0 = ctx.R13;
      tmp_0 = sp_0;
      ctx.R3 = Memory.Read32(tmp_0);
      ctx.R4 = Memory.Read32(tmp_0+4);
      ctx.R5 = Memory.Read32(tmp_0+8);
      ctx.R6 = Memory.Read32(tmp_0+12);
      ctx.R7 = Memory.Read32(tmp_0+16);
      uint tmp_2 = Memory.Read32(tmp_0+20);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_0, 6, false);
      ctx.R13 = sp_0+24;
      Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2, (tmp_2 & 1u) != 0u);
      // Same return dispatch as the nonzero path, using the return target popped on this path.
      if ((tmp_2 & ~1u) != return_pc) {
        switch (tmp_2 & ~1u) {
          case 33829102: goto l_020430E6_1;
          case 33829110: goto l_020430EE_2;
          case 33829150: goto l_02043116_6;
          case 33829188: goto l_0204313C_7;
          case 33829210: goto l_02043152_9;
        }
        if ((tmp_2 & ~1u) - 0x20430cau < 0xc2u) throw Recomp.JumpError("FUN_020430C8", 33829244u, tmp_2);
        uint tail_lr = ctx.R14;
        Recomp.IndirectJump(ctx, tmp_2);
        Recomp.TailJump(ctx, tail_lr, return_pc);
      }
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_2 & 1u) << 5, 255);
    }
  }
}
