/*
 * Two routines run a caller-supplied callback over a run of equal-sized elements, converted from
 * ARM Thumb into C# against a shared register context. Each one saves callee-saved registers and
 * the return address on the emulated stack. It keeps the callback and other values in a frame
 * addressed through R7, then loops, calling the callback through LookupFunc with the element
 * address in R0. Cycle counts are added per block, and scheduler events are serviced whenever
 * Cycles reaches NextEvent. On exit each routine pops the saved registers and the return address,
 * and the popped address decides where control goes next.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS0219, CS1718

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Calls the callback held in R3 once per element, walking downward from R1 toward R0 in steps
    /// of R2. For example, with R0=100, R1=130 and R2=10, the callback receives 120, 110 and 100.
    /// Nothing is called when R1 is not above R0.
    /// </summary>
    public static void FUN_0201ABB8(LibRecomp.RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(33663928U);
      // The caller's return address with the Thumb bit cleared; at exit, a popped address equal to
      // it means a plain return.
      uint target = ctx.R14 & ~1U;
      // When the runtime holds a pending resume for one of this routine's block addresses, the
      // prologue is skipped and execution jumps straight into that block, reusing the frame
      // already on the stack.
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33663950U)) goto Lblk_0201AC0E;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33663958U)) goto Lblk_0201AC16;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33663978U)) goto Lblk_0201AC2A;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663904U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33663936U, 7, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663928U);
      // Events are handled only after the block's cycles are charged, so handlers see an
      // up-to-date count.
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663928U);
      {
        // Pushes R4–R7 and LR as five words below SP, lowest register at the lowest address; the
        // epilogue pops them in the same layout.
        uint oldSP = ctx.R13;
        uint addr = oldSP - 20U;
        NTRModern.ARM9.Memory.Write32(addr, ctx.R4);
        NTRModern.ARM9.Memory.Write32(addr + 4U, ctx.R5);
        NTRModern.ARM9.Memory.Write32(addr + 8U, ctx.R6);
        NTRModern.ARM9.Memory.Write32(addr + 12U, ctx.R7);
        NTRModern.ARM9.Memory.Write32(addr + 16U, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 5, true);
        ctx.R13 = oldSP-20U;
      }
      // Reserves 28 bytes of locals; R7 becomes the frame base that the loop and the epilogue use
      // to find SP again.
      ctx.R13 = ctx.R13-28U;
      ctx.R7 = ctx.R13;
      ctx.R5 = ctx.R0;
      ctx.R0 = ctx.R13;
      ctx.R4 = ctx.R1;
      ctx.R6 = ctx.R2;
      // The callback from R3 is kept at the frame base because R0–R3 are not preserved across
      // calls.
      NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R3);
      NTRModern.ARM9.Memory.Write32(ctx.R7+24U, ctx.R0);
    // Unsigned compare of the start (R4) against the lower bound (R5).
    uint tmp9 = ctx.R4;
    uint tmp10 = ctx.R5;
    uint tmp11 = tmp9 - tmp10;
    ctx.N = (int)tmp11 < 0;
    ctx.Z = tmp11 == 0U;
    ctx.C = tmp9 >= tmp10;
    ctx.V = ((((tmp9 ^ tmp10) & (tmp9 ^ tmp11))) >> 31) != 0;
      // Unsigned lower-or-same: when R1 <= R0, the loop is skipped and the routine goes straight
      // to its exit.
      if(!ctx.C || ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663978U, true);
      goto Lblk_0201AC2A;
      }
      // Loop head; the step is subtracted before the call, so the first element visited is R1 -
      // R2.
      Lblk_0201AC0E:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663936U, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663950U);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663950U);
      ctx.R4 = ctx.R4-ctx.R6;
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
    {
    // Adding zero copies R4 into R0 as the callback argument and sets N and Z from it; C and V
    // always come out false.
    uint tmp50 = ctx.R4;
    uint tmp51 = 0U;
    uint tmp52 = tmp50 + tmp51;
    ctx.N = (int)tmp52 < 0;
    ctx.Z = tmp52 == 0U;
    ctx.C = tmp52 < tmp50;
    ctx.V = ((((tmp50 ^ tmp52) & (tmp51 ^ tmp52))) >> 31) != 0;
    ctx.R0 = tmp52;
    }
    uint tmp54 = ctx.R1;
      // The resume address has bit 0 set so that the callee's return stays in Thumb state.
      ctx.R14 = 33663959U;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp54, (tmp54 & 1U) != 0U);
      ctx.R14 = 33663959U;
      LibRecomp.ARM9.Recomp.LookupFunc(tmp54)(ctx);
      // If the callee is unwinding and this routine cannot resume at the instruction after the
      // call, it returns at once without running its epilogue.
      if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33663958U)) return;
      Lblk_0201AC16:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663936U, 2, true);
    uint tmp61 = ctx.R4;
    uint tmp62 = ctx.R5;
    uint tmp63 = tmp61 - tmp62;
    ctx.N = (int)tmp63 < 0;
    ctx.Z = tmp63 == 0U;
    ctx.C = tmp61 >= tmp62;
    ctx.V = ((((tmp61 ^ tmp62) & (tmp61 ^ tmp63))) >> 31) != 0;
      // The loop continues only while R4 is still strictly above R5 (unsigned higher), so the
      // element equal to R0 is the last one visited.
      if(ctx.C && !ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663950U, true);
      goto Lblk_0201AC0E;
      }
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33663936U, 3, true);
      // Restores SP from the frame base, which discards the 28 bytes of locals no matter what SP
      // the callback left behind.
      ctx.R13 = ctx.R7;
      ctx.R13 = ctx.R13+28U;
      uint tmp69 = ctx.R13;
      uint tmp70 = tmp69;
      ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp70);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp70+4U);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(tmp70+8U);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(tmp70+12U);
      uint tmp71 = NTRModern.ARM9.Memory.Read32(tmp70+16U);
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp70, 5, false);
      ctx.R13 = tmp69+20U;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp71, (tmp71 & 1U) != 0U);
      // A popped address other than the caller's is treated as a computed jump: internal block
      // addresses are followed with goto.
      if((tmp71 & ~1U) != target){
      uint tmp72 = tmp71 & ~1U;
      switch(tmp72){
        case 33663950:
          goto Lblk_0201AC0E;
        case 33663958:
          goto Lblk_0201AC16;
        case 33663978:
          goto Lblk_0201AC2A;
        default:
        // The unsigned subtraction checks a closed range. An address below 33663930 wraps to a
        // huge value, so only 33663930..33663983 throw, and the entry address itself goes through
        // IndirectJump.
        if((tmp71 & ~1U) - 33663930U <= 53U){
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201ABB8", 33663966U, tmp71);
        }
      // For any other address, control passes to that code and then finishes as a tail jump back
      // toward the saved return.
      uint savedLR = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp71);
      LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, target);
      break;
      }
      }
      // Copies bit 0 of the popped address into CPSR bit 5, the Thumb state flag, matching how ARM
      // interworking returns select the instruction set.
      ctx.WriteCPSR((ctx.CPSR& ~ (1U<<5))| ((tmp71 & 1U)<<5), 255);
      return;
      // Second exit, used when the loop is skipped; it performs the same pop and dispatch as the
      // first.
      Lblk_0201AC2A:
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33663968U, 3, true);
      ctx.R13 = ctx.R7;
      ctx.R13 = ctx.R13+28U;
      uint tmp80 = ctx.R13;
      uint tmp81 = tmp80;
      ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp81);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp81+4U);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(tmp81+8U);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(tmp81+12U);
      uint tmp82 = NTRModern.ARM9.Memory.Read32(tmp81+16U);
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp81, 5, false);
      ctx.R13 = tmp80+20U;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp82, (tmp82 & 1U) != 0U);
      if((tmp82 & ~1U) != target){
      uint tmp83 = tmp82 & ~1U;
      switch(tmp83){
        case 33663950:
          goto Lblk_0201AC0E;
        case 33663958:
          goto Lblk_0201AC16;
        case 33663978:
          goto Lblk_0201AC2A;
        default:
        if((tmp82 & ~1U) - 33663930U <= 53U){
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201ABB8", 33663982U, tmp82);
        }
      uint savedLR = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp82);
      LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, target);
      break;
      }
      }
      ctx.WriteCPSR((ctx.CPSR& ~ (1U<<5))| ((tmp82 & 1U)<<5), 255);
      return;
    }
    /// <summary>
    /// Calls the callback in R3 for R1 elements, starting at R0 and stepping forward by R2. For
    /// example, with R0=200, R1=3 and R2=8, it calls with 200, 208 and 216. A zero callback or a
    /// zero count makes no calls.
    /// </summary>
    public static void FUN_0201ABF0(LibRecomp.RecompContext ctx) {
      LibRecomp.ARM9.Recomp.NoteEntry(33663984U);
      uint target = ctx.R14 & ~1U;
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664018U)) goto Lblk_0201AC3C;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664024U)) goto Lblk_0201AC40;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664068U)) goto Lblk_0201AC68;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664072U)) goto Lblk_0201AC70;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664078U)) goto Lblk_0201AC74;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33664086U)) goto Lblk_0201AC0C;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663968U, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33664000U, 1, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663984U);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663984U);
      {
        // Pushes R3–R7 and LR (six words); R3's slot is restored into R3 at exit.
        uint oldSP = ctx.R13;
        uint addr = oldSP - 24U;
        NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
        NTRModern.ARM9.Memory.Write32(addr + 4U, ctx.R4);
        NTRModern.ARM9.Memory.Write32(addr + 8U, ctx.R5);
        NTRModern.ARM9.Memory.Write32(addr + 12U, ctx.R6);
        NTRModern.ARM9.Memory.Write32(addr + 16U, ctx.R7);
        NTRModern.ARM9.Memory.Write32(addr + 20U, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
        ctx.R13 = oldSP-24U;
      }
      // Reserves 32 bytes; the stride goes to [R7] and the callback to [R7+4].
      ctx.R13 = ctx.R13-32U;
      ctx.R7 = ctx.R13;
      ctx.R5 = ctx.R0;
      ctx.R4 = ctx.R1;
      NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R2);
      NTRModern.ARM9.Memory.Write32(ctx.R7+4U, ctx.R3);
    uint tmp9 = ctx.R3;
    uint tmp10 = 0U;
    uint tmp11 = tmp9 - tmp10;
    ctx.N = (int)tmp11 < 0;
    ctx.Z = tmp11 == 0U;
    ctx.C = tmp9 >= tmp10;
    ctx.V = ((((tmp9 ^ tmp10) & (tmp9 ^ tmp11))) >> 31) != 0;
      // A zero callback skips every call and exits.
      if(ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664086U, true);
      goto Lblk_0201AC0C;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664000U, 3, true);
      // R7 sits 56 bytes below the entry SP (24 pushed plus 32 reserved), so this reads the first
      // argument the caller passed on its stack.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7+56U);
    uint tmp50 = ctx.R0;
    ctx.Z = tmp50 == 0U;
    // That stack argument selects which of two loops runs. Both make the same calls, but only the
    // non-zero path copies the start into R6 and records SP at [R7+28].
    if(ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664068U, true);
      goto Lblk_0201AC68;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664000U, 5, true);
      ctx.R0 = ctx.R13;
      ctx.R6 = ctx.R5;
      NTRModern.ARM9.Memory.Write32(ctx.R7+28U, ctx.R0);
    uint tmp59 = ctx.R4;
    uint tmp60 = 0U;
    uint tmp61 = tmp59 - tmp60;
    ctx.N = (int)tmp61 < 0;
    ctx.Z = tmp61 == 0U;
    ctx.C = tmp59 >= tmp60;
    ctx.V = ((((tmp59 ^ tmp60) & (tmp59 ^ tmp61))) >> 31) != 0;
      // A count of zero exits before the first call; without this check, the decrement-then-test
      // loop would wrap and run about four billion times.
      if(ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664086U, true);
      goto Lblk_0201AC0C;
      }
      // Loop head for the non-zero path, using R6 as the current element address.
      Lblk_0201AC3C:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664000U, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33664018U);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33664018U);
      // The callback is reloaded from the frame on each pass because the callee may clobber R1.
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7+4U);
    {
    uint tmp76 = ctx.R6;
    uint tmp77 = 0U;
    uint tmp78 = tmp76 + tmp77;
    ctx.N = (int)tmp78 < 0;
    ctx.Z = tmp78 == 0U;
    ctx.C = tmp78 < tmp76;
    ctx.V = ((((tmp76 ^ tmp78) & (tmp77 ^ tmp78))) >> 31) != 0;
    ctx.R0 = tmp78;
    }
    uint tmp80 = ctx.R1;
      ctx.R14 = 33664025U;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp80, (tmp80 & 1U) != 0U);
      ctx.R14 = 33664025U;
      LibRecomp.ARM9.Recomp.LookupFunc(tmp80)(ctx);
      if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33664024U)) return;
      Lblk_0201AC40:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664000U, 4, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
      // The stride is re-read from the frame too and added after the call, so each element is
      // visited before the address advances.
      ctx.R6 = ctx.R6+ctx.R0;
    uint tmp87 = ctx.R4;
    uint tmp88 = 1U;
    uint tmp89 = tmp87 - tmp88;
    ctx.N = (int)tmp89 < 0;
    ctx.Z = tmp89 == 0U;
    ctx.C = tmp87 >= tmp88;
    ctx.V = ((((tmp87 ^ tmp88) & (tmp87 ^ tmp89))) >> 31) != 0;
    ctx.R4 = tmp89;
      // A SUBS-style decrement whose Z flag ends the loop once R4 reaches zero.
      if(!ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664018U, true);
      goto Lblk_0201AC3C;
      }
      // Exit for the non-zero path; it matches the shared exit at Lblk_0201AC0C.
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33664032U, 3, true);
      ctx.R13 = ctx.R7;
      ctx.R13 = ctx.R13+32U;
      uint tmp95 = ctx.R13;
      uint tmp96 = tmp95;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(tmp96);
      ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp96+4U);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp96+8U);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(tmp96+12U);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(tmp96+16U);
      uint tmp97 = NTRModern.ARM9.Memory.Read32(tmp96+20U);
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp96, 6, false);
      ctx.R13 = tmp95+24U;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp97, (tmp97 & 1U) != 0U);
      if((tmp97 & ~1U) != target){
      uint tmp98 = tmp97 & ~1U;
      switch(tmp98){
        case 33664018:
          goto Lblk_0201AC3C;
        case 33664024:
          goto Lblk_0201AC40;
        case 33664068:
          goto Lblk_0201AC68;
        case 33664072:
          goto Lblk_0201AC70;
        case 33664078:
          goto Lblk_0201AC74;
        case 33664086:
          goto Lblk_0201AC0C;
        default:
        // Checks the range 33663986..33664091 inside this routine, using the same wrap-around test
        // as in the first routine.
        if((tmp97 & ~1U) - 33663986U <= 105U){
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201ABF0", 33664036U, tmp97);
        }
      uint savedLR = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp97);
      LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, target);
      break;
      }
      }
      ctx.WriteCPSR((ctx.CPSR& ~ (1U<<5))| ((tmp97 & 1U)<<5), 255);
      return;
      // Path taken when the stack argument is zero; it rechecks the count because this path skips
      // the earlier zero test.
      Lblk_0201AC68:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664064U, 2, true);
    uint tmp105 = ctx.R4;
    uint tmp106 = 0U;
    uint tmp107 = tmp105 - tmp106;
    ctx.N = (int)tmp107 < 0;
    ctx.Z = tmp107 == 0U;
    ctx.C = tmp105 >= tmp106;
    ctx.V = ((((tmp105 ^ tmp106) & (tmp105 ^ tmp107))) >> 31) != 0;
      if(ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664086U, true);
      goto Lblk_0201AC0C;
      }
      // Same loop as above, but it walks with R5 directly instead of a copy in R6.
      Lblk_0201AC70:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664064U, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33664072U);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33664072U);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7+4U);
    {
    uint tmp113 = ctx.R5;
    uint tmp114 = 0U;
    uint tmp115 = tmp113 + tmp114;
    ctx.N = (int)tmp115 < 0;
    ctx.Z = tmp115 == 0U;
    ctx.C = tmp115 < tmp113;
    ctx.V = ((((tmp113 ^ tmp115) & (tmp114 ^ tmp115))) >> 31) != 0;
    ctx.R0 = tmp115;
    }
    uint tmp117 = ctx.R1;
      ctx.R14 = 33664079U;
    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp117, (tmp117 & 1U) != 0U);
      ctx.R14 = 33664079U;
      LibRecomp.ARM9.Recomp.LookupFunc(tmp117)(ctx);
      if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33664078U)) return;
      Lblk_0201AC74:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33664064U, 4, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
      ctx.R5 = ctx.R5+ctx.R0;
    uint tmp124 = ctx.R4;
    uint tmp125 = 1U;
    uint tmp126 = tmp124 - tmp125;
    ctx.N = (int)tmp126 < 0;
    ctx.Z = tmp126 == 0U;
    ctx.C = tmp124 >= tmp125;
    ctx.V = ((((tmp124 ^ tmp125) & (tmp124 ^ tmp126))) >> 31) != 0;
    ctx.R4 = tmp126;
      if(!ctx.Z){
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33664072U, true);
      goto Lblk_0201AC70;
      }
      // Shared exit, reached from the zero-callback and zero-count checks and at the end of the
      // zero-argument loop.
      Lblk_0201AC0C:
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33664064U, 3, true);
      ctx.R13 = ctx.R7;
      ctx.R13 = ctx.R13+32U;
      uint tmp128 = ctx.R13;
      uint tmp129 = tmp128;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(tmp129);
      ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp129+4U);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp129+8U);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(tmp129+12U);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(tmp129+16U);
      uint tmp130 = NTRModern.ARM9.Memory.Read32(tmp129+20U);
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp129, 6, false);
      ctx.R13 = tmp128+24U;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp130, (tmp130 & 1U) != 0U);
      if((tmp130 & ~1U) != target){
      uint tmp131 = tmp130 & ~1U;
      switch(tmp131){
        case 33664018:
          goto Lblk_0201AC3C;
        case 33664024:
          goto Lblk_0201AC40;
        case 33664068:
          goto Lblk_0201AC68;
        case 33664072:
          goto Lblk_0201AC70;
        case 33664078:
          goto Lblk_0201AC74;
        case 33664086:
          goto Lblk_0201AC0C;
        default:
        if((tmp130 & ~1U) - 33663986U <= 105U){
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201ABF0", 33664090U, tmp130);
        }
      uint savedLR = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp130);
      LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, target);
      break;
      }
      }
      // Unlike the earlier exits, this one ends without an explicit return because it is the
      // method's last statement.
      ctx.WriteCPSR((ctx.CPSR& ~ (1U<<5))| ((tmp130 & 1U)<<5), 255);
    }
  }
}
