/*
 * Two guest routines run against a RecompContext register set and emulated memory, charging fetch,
 * jump and memory cycles to the hardware scheduler as they go. FUN_0203C45C keeps its argument and
 * calls FUN_020A532C for a count. It fills a 68-byte frame buffer with one word per index from
 * FUN_02032CE4, hands the buffer to FUN_0203C204, passes that result with the kept argument to
 * FUN_020A4490, and returns 1. FUN_0203C4BC returns 0 when its second argument equals any of four
 * signed bytes in a fixed table; otherwise, after calling FUN_020326DC, it returns 1 if
 * FUN_02030D38 gives nonzero and 0 if not. Both use one call protocol: each call sets R14 to a
 * return point with bit 0 set, brackets the callee with PushActiveCall and PopActiveCall, and on
 * re-entry with a pending resume jumps straight past the matching call.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using HWScheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

/// <summary>
/// Contains the original individual function recompilations,
/// named after what was inferred to be their function in the original binary.
/// Usually we can figure out what callers call these functions.
/// </summary>
public static partial class Funcs {
  /// <summary>
  ///   <para>
  ///     This class aggregates the recompilations of compiled functions
  ///     together.
  ///     They are mostly named after what function they are in the original
  ///     source.
  ///     However, we reconstruct the original source from the binary so the
  ///     recompilations here do not necessarily have the same name as the
  ///     functions in the original source.
  ///     The name of the function in the original game source is
  ///     mentioned at the top of each recompilation.
  ///   </para>
  ///   <para>
  ///     These functions should be canonical in how they are formatted and
  ///     written in code, but do not use them directly.
  ///     Instead, use them through the <c>Recomp.Exports</c> class which
  ///     denotes which functions are allowed to be called from modding code.
  ///   </para>
  /// </summary>
  public static partial class Original {
    /// <summary>
    /// <para>
    ///   Original Name        : FUN_0203C45C
    ///   Adjusted Start       : 0x0203C458
    ///   Adjusted End         : 0x0203C4B4
    ///   Callees              : FUN_020A532C, FUN_02019D10, FUN_02032CE4, FUN_02032D04, FUN_0203C204, FUN_020A4490
    /// </para>
    /// </summary>
    public static void FUN_0203C45C(RecompContext ctx) {
      NoteEntry(33801308u);
      // The caller's return address is kept with bit 0 cleared so the epilogue can tell a plain
      // return from a jump by comparing the popped address against it.
      uint returnAddress_FUN_0203C45C = ctx.R14 & ~1u;
      // Each checked address is a call site's return point, which is the R14 value set before that
      // call minus bit 0 (33801319 gives 33801318). The jump lands just after that call, with the
      // stack frame still in place from the first entry.
      if (HasPendingResume) {
        if (TakePendingResume(33801318u)) {
          goto L0;
        }
        if (TakePendingResume(33801338u)) {
          goto L1;
        }
        if (TakePendingResume(33801342u)) {
          goto L2;
        }
        if (TakePendingResume(33801350u)) {
          goto L3;
        }
        if (TakePendingResume(33801360u)) {
          goto L4;
        }
        if (TakePendingResume(33801376u)) {
          goto L5;
        }
        if (TakePendingResume(33801388u)) {
          goto L6;
        }
        if (TakePendingResume(33801396u)) {
          goto L7;
        }
      }
      // The entry block's fetch cost is charged first, and pending scheduler events are serviced
      // once Cycles reaches NextEvent, before any register or memory changes.
      HWScheduler.Cycles += FetchCycles(33801280u, 2, true) + FetchCycles(33801312u, 3, true);
      NoteBlock(ctx, 33801308u);
      if (HWScheduler.Cycles >= HWScheduler.NextEvent) {
        HandleEvents(ctx, 33801308u);
      }
      // R3–R6 and R14 are pushed as five words below the incoming sp, lowest address first. This
      // matches the order the epilogue reloads them from once the 84-byte frame is released.
      uint sp = ctx.R13;
      uint temp_r13_FUN_0203C45C = sp - 20u;
      Memory.Write32(temp_r13_FUN_0203C45C, ctx.R3);
      Memory.Write32(temp_r13_FUN_0203C45C + 4u, ctx.R4);
      Memory.Write32(temp_r13_FUN_0203C45C + 8u, ctx.R5);
      Memory.Write32(temp_r13_FUN_0203C45C + 12u, ctx.R6);
      Memory.Write32(temp_r13_FUN_0203C45C + 16u, ctx.R14);
      // The five stores are charged as one burst, so the saving reported by the helper is taken
      // off the cycle count.
      HWScheduler.Cycles -= SequentialSaving(temp_r13_FUN_0203C45C, 5, true);
      ctx.R13 = sp - 20u;
      // Reserves 84 bytes of locals. With the 20-byte save area, sp ends 104 bytes below its value
      // on entry.
      ctx.R13 = ctx.R13 - 84u;
      uint temp_r0_FUN_0203C45C = ctx.R0;
      uint temp_r1_FUN_0203C45C = 0u;
      // Adding zero copies R0 into R5 while setting N and Z from it; C and V always come out
      // false. R5 holds the argument across the next call.
      uint temp_r0_FUN_0203C45C_1 = temp_r0_FUN_0203C45C + temp_r1_FUN_0203C45C;
      ctx.N = (int)temp_r0_FUN_0203C45C_1 < 0;
      ctx.Z = temp_r0_FUN_0203C45C_1 == 0u;
      ctx.C = temp_r0_FUN_0203C45C_1 < temp_r0_FUN_0203C45C;
      ctx.V = ((int)((temp_r0_FUN_0203C45C ^ temp_r0_FUN_0203C45C_1) & (temp_r1_FUN_0203C45C ^ temp_r0_FUN_0203C45C_1)) < 0);
      ctx.R5 = temp_r0_FUN_0203C45C_1;
      HWScheduler.Cycles += JumpCycles(34231084u, true);
      // Bit 0 of the return point selects Thumb state on return. If the callee is unwinding and
      // this site is not where it resumes, the function returns at once without popping its frame.
      ctx.R14 = 33801319u;
      PushActiveCall(33801318u);
      Funcs.FUN_020A532C(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801318u)) {
        return;
      }
      L0:;
      HWScheduler.Cycles += FetchCycles(33801312u, 10, true);
      // R6 points at the 68 bytes from sp+16 to the end of the frame. FUN_020A532C's result goes
      // to sp+0 and sp+8, and the argument kept in R5 goes to sp+4 and sp+12.
      ctx.R6 = ctx.R13 + 16u;
      Memory.Write32(ctx.R13 + 8u, ctx.R0);
      Memory.Write32(ctx.R13, ctx.R0);
      uint temp_r0_FUN_0203C45C_2 = ctx.R6;
      uint temp_r1_FUN_0203C45C_1 = 0u;
      uint temp_r0_FUN_0203C45C_3 = temp_r0_FUN_0203C45C_2 + temp_r1_FUN_0203C45C_1;
      ctx.C = temp_r0_FUN_0203C45C_3 < temp_r0_FUN_0203C45C_2;
      ctx.V = ((int)((temp_r0_FUN_0203C45C_2 ^ temp_r0_FUN_0203C45C_3) & (temp_r1_FUN_0203C45C_1 ^ temp_r0_FUN_0203C45C_3)) < 0);
      ctx.R0 = temp_r0_FUN_0203C45C_3;
      uint temp_r1_FUN_0203C45C_2 = 68u;
      ctx.N = (int)temp_r1_FUN_0203C45C_2 < 0;
      ctx.Z = temp_r1_FUN_0203C45C_2 == 0u;
      ctx.R1 = temp_r1_FUN_0203C45C_2;
      Memory.Write32(ctx.R13 + 12u, ctx.R5);
      ctx.R4 = ctx.R13;
      Memory.Write32(ctx.R13 + 4u, ctx.R5);
      // FUN_02019D10 receives the buffer address in R0 and 68 in R1. R4 keeps sp for the loop
      // calls that follow.
      HWScheduler.Cycles += JumpCycles(33660176u, true);
      ctx.R14 = 33801339u;
      PushActiveCall(33801338u);
      Funcs.FUN_02019D10(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801338u)) {
        return;
      }
      L1:;
      HWScheduler.Cycles += FetchCycles(33801312u, 2, true);
      // The index starts at 1 and control enters at the bound test, so the loop body may run zero
      // times.
      ctx.R5 = 1u;
      HWScheduler.Cycles += JumpCycles(33801360u, true);
      goto L4;
      L2:;
      HWScheduler.Cycles += FetchCycles(33801312u, 1, true) + FetchCycles(33801344u, 3, true);
      NoteBlock(ctx, 33801342u);
      if (HWScheduler.Cycles >= HWScheduler.NextEvent) {
        HandleEvents(ctx, 33801342u);
      }
      // Loop body: FUN_02032CE4 gets the frame base (R4, equal to sp) in R0 and the current index
      // in R1.
      ctx.R0 = ctx.R4;
      uint temp_r0_FUN_0203C45C_4 = ctx.R5;
      uint temp_r1_FUN_0203C45C_3 = 0u;
      uint temp_r0_FUN_0203C45C_5 = temp_r0_FUN_0203C45C_4 + temp_r1_FUN_0203C45C_3;
      ctx.N = (int)temp_r0_FUN_0203C45C_5 < 0;
      ctx.Z = temp_r0_FUN_0203C45C_5 == 0u;
      ctx.C = temp_r0_FUN_0203C45C_5 < temp_r0_FUN_0203C45C_4;
      ctx.V = ((int)((temp_r0_FUN_0203C45C_4 ^ temp_r0_FUN_0203C45C_5) & (temp_r1_FUN_0203C45C_3 ^ temp_r0_FUN_0203C45C_5)) < 0);
      ctx.R1 = temp_r0_FUN_0203C45C_5;
      HWScheduler.Cycles += JumpCycles(33762532u, true);
      ctx.R14 = 33801351u;
      PushActiveCall(33801350u);
      Funcs.FUN_02032CE4(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801350u)) {
        return;
      }
      L3:;
      HWScheduler.Cycles += FetchCycles(33801344u, 5, true);
      // Stores the callee's result at R6 + (index − 1) * 4, so index 1 fills sp+16 and index 2
      // fills sp+20, then advances the index.
      ctx.R1 = ctx.R5 << 2;
      ctx.R1 = ctx.R6 + ctx.R1;
      ctx.R1 = ctx.R1 - 4u;
      Memory.Write32(ctx.R1, ctx.R0);
      ctx.R5 = ctx.R5 + 1u;
      L4:;
      HWScheduler.Cycles += FetchCycles(33801344u, 4, true);
      // The bound is re-read from sp+0 on every test, so a change a callee makes to that word
      // moves it. For example, a word of 4 gives bound 3, indices 1 and 2 run, and two slots are
      // written. A word of 2 or less, including 0, which becomes −1, runs nothing.
      ctx.R0 = Word(ctx.R13);
      ctx.R0 = ctx.R0 - 1u;
      uint temp_r5_FUN_0203C45C_1 = ctx.R5;
      uint temp_r0_FUN_0203C45C_6 = ctx.R0;
      uint temp_v6_FUN_0203C45C = temp_r5_FUN_0203C45C_1 - temp_r0_FUN_0203C45C_6;
      ctx.N = (int)temp_v6_FUN_0203C45C < 0;
      ctx.C = temp_r5_FUN_0203C45C_1 >= temp_r0_FUN_0203C45C_6;
      ctx.V = ((int)((temp_r5_FUN_0203C45C_1 ^ temp_r0_FUN_0203C45C_6) & (temp_r5_FUN_0203C45C_1 ^ temp_v6_FUN_0203C45C)) < 0);
      // N differing from V after the subtraction is the signed test that the index is less than
      // the bound.
      if (ctx.N != ctx.V) {
        HWScheduler.Cycles += JumpCycles(33801342u, true);
        goto L2;
      }
      HWScheduler.Cycles += FetchCycles(33801344u, 4, true);
      // After the loop, FUN_02032D04 is called with the frame base in R0 and 0 in R1.
      ctx.R0 = ctx.R13;
      uint temp_r1_FUN_0203C45C_4 = 0u;
      ctx.N = (int)temp_r1_FUN_0203C45C_4 < 0;
      ctx.Z = temp_r1_FUN_0203C45C_4 == 0u;
      ctx.R1 = temp_r1_FUN_0203C45C_4;
      HWScheduler.Cycles += JumpCycles(33762564u, true);
      ctx.R14 = 33801377u;
      PushActiveCall(33801376u);
      Funcs.FUN_02032D04(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801376u)) {
        return;
      }
      L5:;
      HWScheduler.Cycles += FetchCycles(33801376u, 6, true);
      // FUN_02032D04's result moves to R1. FUN_0203C204 then gets the buffer at sp+16 in R0 and
      // zeros in R2 and R3.
      uint temp_r0_FUN_0203C45C_7 = ctx.R0;
      uint temp_r1_FUN_0203C45C_5 = 0u;
      uint temp_r0_FUN_0203C45C_8 = temp_r0_FUN_0203C45C_7 + temp_r1_FUN_0203C45C_5;
      ctx.C = temp_r0_FUN_0203C45C_8 < temp_r0_FUN_0203C45C_7;
      ctx.V = ((int)((temp_r0_FUN_0203C45C_7 ^ temp_r0_FUN_0203C45C_8) & (temp_r1_FUN_0203C45C_5 ^ temp_r0_FUN_0203C45C_8)) < 0);
      ctx.R1 = temp_r0_FUN_0203C45C_8;
      ctx.R0 = ctx.R13 + 16u;
      ctx.R2 = 0u;
      uint temp_r3_FUN_0203C45C = 0u;
      ctx.N = (int)temp_r3_FUN_0203C45C < 0;
      ctx.Z = temp_r3_FUN_0203C45C == 0u;
      ctx.R3 = temp_r3_FUN_0203C45C;
      HWScheduler.Cycles += JumpCycles(33800708u, true);
      ctx.R14 = 33801389u;
      PushActiveCall(33801388u);
      Funcs.FUN_0203C204(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801388u)) {
        return;
      }
      L6:;
      HWScheduler.Cycles += FetchCycles(33801376u, 4, true);
      // FUN_0203C204's result goes to R1, and R0 is reloaded from sp+4 with the argument the
      // function was called with, for FUN_020A4490.
      uint temp_r0_FUN_0203C45C_9 = ctx.R0;
      uint temp_r1_FUN_0203C45C_6 = 0u;
      uint temp_r0_FUN_0203C45C_10 = temp_r0_FUN_0203C45C_9 + temp_r1_FUN_0203C45C_6;
      ctx.N = (int)temp_r0_FUN_0203C45C_10 < 0;
      ctx.Z = temp_r0_FUN_0203C45C_10 == 0u;
      ctx.C = temp_r0_FUN_0203C45C_10 < temp_r0_FUN_0203C45C_9;
      ctx.V = ((int)((temp_r0_FUN_0203C45C_9 ^ temp_r0_FUN_0203C45C_10) & (temp_r1_FUN_0203C45C_6 ^ temp_r0_FUN_0203C45C_10)) < 0);
      ctx.R1 = temp_r0_FUN_0203C45C_10;
      ctx.R0 = Word(ctx.R13 + 4u);
      HWScheduler.Cycles += JumpCycles(34227344u, true);
      ctx.R14 = 33801397u;
      PushActiveCall(33801396u);
      Funcs.FUN_020A4490(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801396u)) {
        return;
      }
      L7:;
      HWScheduler.Cycles += 1L + FetchCycles(33801376u, 3, true);
      // The result is 1 on this path. The 84-byte frame is then released and the five saved words
      // reloaded, the last being the return address.
      uint temp_r0_FUN_0203C45C_11 = 1u;
      ctx.N = (int)temp_r0_FUN_0203C45C_11 < 0;
      ctx.Z = temp_r0_FUN_0203C45C_11 == 0u;
      ctx.R0 = temp_r0_FUN_0203C45C_11;
      ctx.R13 = ctx.R13 + 84u;
      uint PC_copy = ctx.R13;
      uint memAddr = PC_copy;
      ctx.R3 = Memory.Read32(memAddr);
      ctx.R4 = Memory.Read32(memAddr + 4);
      ctx.R5 = Memory.Read32(memAddr + 8);
      ctx.R6 = Memory.Read32(memAddr + 12);
      uint temp_r15_FUN_0203C45C = Memory.Read32(memAddr + 16);
      // The five loads are charged as one burst, so the helper's saving is subtracted.
      HWScheduler.Cycles -= SequentialSaving(memAddr, 5, false);
      ctx.R13 = PC_copy + 20u;
      HWScheduler.Cycles += JumpCycles(temp_r15_FUN_0203C45C, (temp_r15_FUN_0203C45C & 1) != 0);
      // A popped address equal to the entry return address is a plain return and goes straight to
      // the Thumb-bit update.
      if ((temp_r15_FUN_0203C45C & ~1u) == returnAddress_FUN_0203C45C) {
        goto jumpReturn;
      }
      // A popped address that is one of this function's own labels continues execution there
      // instead of leaving.
      switch (temp_r15_FUN_0203C45C & ~1u) {
        case 33801342u: goto L2;
        case 33801360u: goto L4;
      }
      // Any other address inside the function's span has no label to land on, so it raises
      // JumpError.
      if ((temp_r15_FUN_0203C45C & ~1u) >= 33801310 && (temp_r15_FUN_0203C45C & ~1u) <= 33801400) {
        throw JumpError("FUN_0203C45C", 33801400, temp_r15_FUN_0203C45C);
      }
      // Otherwise, this is not a tail jump, but rather returning to somewhere else with a different thumb state.
      uint temp_r14_FUN_0203C45C = ctx.R14;
      // An address outside the function is entered through IndirectJump. TailJump then uses the
      // R14 value read just before, together with the entry return address.
      IndirectJump(ctx, temp_r15_FUN_0203C45C);
      TailJump(ctx, temp_r14_FUN_0203C45C, returnAddress_FUN_0203C45C);
      // Bit 5 of CPSR is the Thumb state bit. It is rewritten from bit 0 of the return address on
      // every exit path.
      jumpReturn:
      ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_r15_FUN_0203C45C & 1u) << 5), 0xFF);
    }

    /// <summary>
    /// <para>
    ///   Original Name        : FUN_0203C4BC
    ///   Adjusted Start       : 0x0203C4B8
    ///   Adjusted End         : 0x0203C50C
    ///   Callers              : FUN_020A53F0
    ///   Callees              : FUN_020326DC, FUN_02030D38
    ///   Literal Values       : 0x0219F804, 0x0219C0D0, 0x0219CEAC, 0x020FCE14
    /// </para>
    /// </summary>
    public static void FUN_0203C4BC(RecompContext ctx) {
      NoteEntry(33801404u);
      // The caller's return address, bit 0 cleared, is compared with the popped address in the
      // epilogue.
      uint returnAddress_FUN_0203C4BC = ctx.R14 & ~1u;
      // Besides the return points of the two calls, the resume list includes the branch targets
      // L0, L1, L4 and L5, so a resume can land at any of them.
      if (HasPendingResume) {
        if (TakePendingResume(33801446u)) {
          goto L0;
        }
        if (TakePendingResume(33801450u)) {
          goto L1;
        }
        if (TakePendingResume(33801472u)) {
          goto L2;
        }
        if (TakePendingResume(33801494u)) {
          goto L3;
        }
        if (TakePendingResume(33801500u)) {
          goto L4;
        }
        if (TakePendingResume(33801502u)) {
          goto L5;
        }
      }
      // The entry block's fetch cost is charged, and scheduler events are serviced once Cycles
      // reaches NextEvent.
      HWScheduler.Cycles += FetchCycles(33801376u, 2, true) + FetchCycles(33801408u, 7, true);
      NoteBlock(ctx, 33801404u);
      if (HWScheduler.Cycles >= HWScheduler.NextEvent) {
        HandleEvents(ctx, 33801404u);
      }
      // R4–R6 and R14 are pushed as 16 bytes, then a 40-byte frame is reserved. The epilogue
      // undoes both in reverse.
      uint sp = ctx.R13;
      uint temp_r13_FUN_0203C4BC = sp - 16u;
      Memory.Write32(temp_r13_FUN_0203C4BC, ctx.R4);
      Memory.Write32(temp_r13_FUN_0203C4BC + 4u, ctx.R5);
      Memory.Write32(temp_r13_FUN_0203C4BC + 8u, ctx.R6);
      Memory.Write32(temp_r13_FUN_0203C4BC + 12u, ctx.R14);
      // The four stores are charged as one burst, so the helper's saving is subtracted.
      HWScheduler.Cycles -= SequentialSaving(temp_r13_FUN_0203C4BC, 4, true);
      ctx.R13 = sp - 16u;
      ctx.R13 = ctx.R13 - 40u;
      // The first argument moves to R3 and the second to R5. R0 is the fixed table address, and R6
      // is 0, which later serves as the failure result.
      ctx.R3 = ctx.R0;
      HWScheduler.Cycles += ReadWordCycles(33801508u);
      ctx.R0 = 35256324u;
      ctx.R6 = 0u;
      ctx.R5 = ctx.R1;
      // Each table byte is read sign-extended and compared with R5 as a full word, so a byte with
      // all bits set matches only an argument of 0xFFFFFFFF.
      ctx.R1 = (uint) ((sbyte) Memory.Read8(ctx.R0 + ctx.R6));
      uint temp_r1_FUN_0203C4BC = ctx.R1;
      uint temp_r0_FUN_0203C4BC = ctx.R5;
      uint temp_r2_FUN_0203C4BC = temp_r1_FUN_0203C4BC - temp_r0_FUN_0203C4BC;
      ctx.Z = temp_r2_FUN_0203C4BC == 0u;
      ctx.C = temp_r1_FUN_0203C4BC >= temp_r0_FUN_0203C4BC;
      ctx.V = ((int)((temp_r1_FUN_0203C4BC ^ temp_r0_FUN_0203C4BC) & (temp_r1_FUN_0203C4BC ^ temp_r2_FUN_0203C4BC)) < 0);
      // A match at offset 0, 1, 2 or 3 goes to L0 and returns 0. Control reaches L1 only when all
      // four bytes differ.
      if (ctx.Z) {
        HWScheduler.Cycles += JumpCycles(33801446u, true);
      } else {
        HWScheduler.Cycles += FetchCycles(33801408u, 4, true);
        // R4 = 1 also serves as the success result that L4 returns when FUN_02030D38 gives
        // nonzero.
        ctx.R4 = 1u;
        ctx.R1 = (uint) ((sbyte) Memory.Read8(ctx.R0 + ctx.R4));
        uint temp_r1_FUN_0203C4BC_1 = ctx.R1;
        uint temp_r0_FUN_0203C4BC_1 = ctx.R5;
        uint temp_r2_FUN_0203C4BC_1 = temp_r1_FUN_0203C4BC_1 - temp_r0_FUN_0203C4BC_1;
        ctx.Z = temp_r2_FUN_0203C4BC_1 == 0u;
        ctx.C = temp_r1_FUN_0203C4BC_1 >= temp_r0_FUN_0203C4BC_1;
        ctx.V = ((int)((temp_r1_FUN_0203C4BC_1 ^ temp_r0_FUN_0203C4BC_1) & (temp_r1_FUN_0203C4BC_1 ^ temp_r2_FUN_0203C4BC_1)) < 0);
        if (ctx.Z) {
          HWScheduler.Cycles += JumpCycles(33801446u, true);
        } else {
          HWScheduler.Cycles += FetchCycles(33801408u, 4, true);
          ctx.R2 = 2u;
          ctx.R1 = (uint) ((sbyte) Memory.Read8(ctx.R0 + ctx.R2));
          uint temp_r1_FUN_0203C4BC_2 = ctx.R1;
          uint temp_r0_FUN_0203C4BC_2 = ctx.R5;
          uint temp_r2_FUN_0203C4BC_2 = temp_r1_FUN_0203C4BC_2 - temp_r0_FUN_0203C4BC_2;
          ctx.Z = temp_r2_FUN_0203C4BC_2 == 0u;
          ctx.C = temp_r1_FUN_0203C4BC_2 >= temp_r0_FUN_0203C4BC_2;
          ctx.V = ((int)((temp_r1_FUN_0203C4BC_2 ^ temp_r0_FUN_0203C4BC_2) & (temp_r1_FUN_0203C4BC_2 ^ temp_r2_FUN_0203C4BC_2)) < 0);
          if (ctx.Z) {
            HWScheduler.Cycles += JumpCycles(33801446u, true);
          } else {
            HWScheduler.Cycles += FetchCycles(33801408u, 1, true) + FetchCycles(33801440u, 3, true);
            ctx.R1 = 3u;
            // The last byte is loaded into R0, so on the direct path into L1, R1 still holds 3 and
            // R2 holds 2 from the table offsets.
            ctx.R0 = (uint) ((sbyte) Memory.Read8(ctx.R0 + ctx.R1));
            uint temp_r0_FUN_0203C4BC_3 = ctx.R0;
            uint temp_r1_FUN_0203C4BC_3 = ctx.R5;
            uint temp_r0_FUN_0203C4BC_4 = temp_r0_FUN_0203C4BC_3 - temp_r1_FUN_0203C4BC_3;
            ctx.Z = temp_r0_FUN_0203C4BC_4 == 0u;
            ctx.C = temp_r0_FUN_0203C4BC_3 >= temp_r1_FUN_0203C4BC_3;
            ctx.V = ((int)((temp_r0_FUN_0203C4BC_3 ^ temp_r1_FUN_0203C4BC_3) & (temp_r0_FUN_0203C4BC_3 ^ temp_r0_FUN_0203C4BC_4)) < 0);
            if (!ctx.Z) {
              HWScheduler.Cycles += JumpCycles(33801450u, true);
              goto L1;
            }
          }
        }
      }
      L0:;
      // A table match returns 0 by jumping straight to the epilogue.
      HWScheduler.Cycles += FetchCycles(33801440u, 2, true);
      uint temp_r0_FUN_0203C4BC_5 = 0u;
      ctx.N = (int)temp_r0_FUN_0203C4BC_5 < 0;
      ctx.Z = temp_r0_FUN_0203C4BC_5 == 0u;
      ctx.R0 = temp_r0_FUN_0203C4BC_5;
      HWScheduler.Cycles += JumpCycles(33801502u, true);
      goto L5;
      L1:;
      HWScheduler.Cycles += FetchCycles(33801440u, 11, true);
      // On the direct path the word written to sp+0 is 3, the offset left in R1.
      Memory.Write32(ctx.R13, ctx.R1);
      HWScheduler.Cycles += ReadWordCycles(33801512u);
      // R1 is built from two loads: the word at the fixed address, then the word 12 bytes past the
      // address it holds, plus 164.
      ctx.R1 = 35242192u;
      // Shifting left then right by 16 keeps only the low 16 bits of the first argument,
      // zero-extended.
      ctx.R3 = ctx.R3 << 16;
      ctx.R1 = Word(ctx.R1);
      ctx.R0 = ctx.R13 + 4u;
      ctx.R1 = Word(ctx.R1 + 12u);
      // On the direct path R2 is 2, so this gives 4096.
      ctx.R2 = ctx.R2 << 11;
      uint temp_r0_FUN_0203C4BC_6 = ctx.R1;
      uint temp_r1_FUN_0203C4BC_4 = 164u;
      uint temp_r0_FUN_0203C4BC_7 = temp_r0_FUN_0203C4BC_6 + temp_r1_FUN_0203C4BC_4;
      ctx.V = ((int)((temp_r0_FUN_0203C4BC_6 ^ temp_r0_FUN_0203C4BC_7) & (temp_r1_FUN_0203C4BC_4 ^ temp_r0_FUN_0203C4BC_7)) < 0);
      ctx.R1 = temp_r0_FUN_0203C4BC_7;
      uint temp_r3_FUN_0203C4BC = ctx.R3 >> 16;
      ctx.N = (int)temp_r3_FUN_0203C4BC < 0;
      ctx.Z = temp_r3_FUN_0203C4BC == 0u;
      ctx.C = (ctx.R3 & 0x8000u) != 0;
      ctx.R3 = temp_r3_FUN_0203C4BC;
      // The call target is entered in ARM state, since this jump passes false where the epilogue
      // passes the Thumb bit. The return point keeps bit 0 set, so execution comes back in Thumb
      // state.
      HWScheduler.Cycles += JumpCycles(33760988u, false);
      ctx.R14 = 33801473u;
      PushActiveCall(33801472u);
      Funcs.FUN_020326DC(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801472u)) {
        return;
      }
      L2:;
      HWScheduler.Cycles += FetchCycles(33801472u, 11, true);
      // (R5 + R5 * 4) << 6 is R5 * 320, added to the fixed base with 68 and then 48. For example,
      // R5 = 2 puts R1 at base + 756.
      ctx.R2 = ctx.R5 << 2;
      ctx.R2 = ctx.R5 + ctx.R2;
      HWScheduler.Cycles += ReadWordCycles(33801516u);
      ctx.R1 = 35245740u;
      ctx.R2 = ctx.R2 << 6;
      ctx.R1 = ctx.R1 + ctx.R2;
      ctx.R1 = ctx.R1 + 68u;
      // R0 comes from sp+36, the last word of the 40-byte frame, which this function does not
      // write itself. R2 is a fixed address.
      ctx.R0 = Word(ctx.R13 + 36u);
      HWScheduler.Cycles += ReadWordCycles(33801520u);
      ctx.R2 = 34590228u;
      uint temp_r0_FUN_0203C4BC_8 = ctx.R1;
      uint temp_r1_FUN_0203C4BC_5 = 48u;
      uint temp_r0_FUN_0203C4BC_9 = temp_r0_FUN_0203C4BC_8 + temp_r1_FUN_0203C4BC_5;
      ctx.N = (int)temp_r0_FUN_0203C4BC_9 < 0;
      ctx.Z = temp_r0_FUN_0203C4BC_9 == 0u;
      ctx.C = temp_r0_FUN_0203C4BC_9 < temp_r0_FUN_0203C4BC_8;
      ctx.V = ((int)((temp_r0_FUN_0203C4BC_8 ^ temp_r0_FUN_0203C4BC_9) & (temp_r1_FUN_0203C4BC_5 ^ temp_r0_FUN_0203C4BC_9)) < 0);
      ctx.R1 = temp_r0_FUN_0203C4BC_9;
      HWScheduler.Cycles += JumpCycles(33754424u, false);
      ctx.R14 = 33801495u;
      PushActiveCall(33801494u);
      Funcs.FUN_02030D38(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(33801494u)) {
        return;
      }
      L3:;
      HWScheduler.Cycles += FetchCycles(33801472u, 2, true);
      // A nonzero result from FUN_02030D38 leaves R4 at 1. Zero replaces it with R6, which is 0.
      uint temp_r0_FUN_0203C4BC_10 = ctx.R0;
      ctx.Z = temp_r0_FUN_0203C4BC_10 == 0u;
      if (!ctx.Z) {
        HWScheduler.Cycles += JumpCycles(33801500u, true);
      } else {
        HWScheduler.Cycles += FetchCycles(33801472u, 1, true);
        ctx.R4 = ctx.R6;
      }
      L4:;
      HWScheduler.Cycles += FetchCycles(33801472u, 1, true);
      // R4 becomes the return value in R0, with N and Z set from it.
      uint temp_r0_FUN_0203C4BC_11 = ctx.R4;
      uint temp_r1_FUN_0203C4BC_6 = 0u;
      uint temp_r0_FUN_0203C4BC_12 = temp_r0_FUN_0203C4BC_11 + temp_r1_FUN_0203C4BC_6;
      ctx.N = (int)temp_r0_FUN_0203C4BC_12 < 0;
      ctx.Z = temp_r0_FUN_0203C4BC_12 == 0u;
      ctx.C = temp_r0_FUN_0203C4BC_12 < temp_r0_FUN_0203C4BC_11;
      ctx.V = ((int)((temp_r0_FUN_0203C4BC_11 ^ temp_r0_FUN_0203C4BC_12) & (temp_r1_FUN_0203C4BC_6 ^ temp_r0_FUN_0203C4BC_12)) < 0);
      ctx.R0 = temp_r0_FUN_0203C4BC_12;
      L5:;
      // Releases the 40-byte frame and reloads R4–R6 and the return address from the save area.
      HWScheduler.Cycles += 1L + FetchCycles(33801472u, 1, true) + FetchCycles(33801504u, 1, true);
      ctx.R13 = ctx.R13 + 40u;
      uint PC_copy = ctx.R13;
      uint memAddr = PC_copy;
      ctx.R4 = Memory.Read32(memAddr);
      ctx.R5 = Memory.Read32(memAddr + 4);
      ctx.R6 = Memory.Read32(memAddr + 8);
      uint temp_r15_FUN_0203C4BC = Memory.Read32(memAddr + 12);
      // The four loads are charged as one burst, so the helper's saving is subtracted.
      HWScheduler.Cycles -= SequentialSaving(memAddr, 4, false);
      ctx.R13 = PC_copy + 16u;
      HWScheduler.Cycles += JumpCycles(temp_r15_FUN_0203C4BC, (temp_r15_FUN_0203C4BC & 1) != 0);
      // A popped address equal to the entry return address is a plain return.
      if ((temp_r15_FUN_0203C4BC & ~1u) == returnAddress_FUN_0203C4BC) {
        goto jumpReturn;
      }
      // A popped address matching one of this function's labels continues execution there.
      switch (temp_r15_FUN_0203C4BC & ~1u) {
        case 33801446u: goto L0;
        case 33801450u: goto L1;
                case 33801500u: goto L4;
        case 33801502u: goto L5;
      }
      // Any other address within the function's span has no label, so it raises JumpError.
      if ((temp_r15_FUN_0203C4BC & ~1u) >= 33801406 && (temp_r15_FUN_0203C4BC & ~1u) <= 33801523) {
        throw JumpError("FUN_0203C4BC", 33801504u, temp_r15_FUN_0203C4BC);
      }
      // Otherwise, this is not a tail jump, but rather returning to somewhere else with a different thumb state.
      uint temp_r14_FUN_0203C4BC = ctx.R14;
      // Addresses outside the function go through IndirectJump, then TailJump with the R14 read
      // just before and the entry return address.
      IndirectJump(ctx, temp_r15_FUN_0203C4BC);
      TailJump(ctx, temp_r14_FUN_0203C4BC, returnAddress_FUN_0203C4BC);
      // Bit 5 of CPSR is the Thumb state bit, taken from bit 0 of the return address on every exit
      // path.
      jumpReturn:
      ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_r15_FUN_0203C4BC & 1u) << 5), 0xFF);
    }
  }
}
