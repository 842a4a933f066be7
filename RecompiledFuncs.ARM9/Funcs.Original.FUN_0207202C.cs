/*
 * Compares a signed difference against a tolerance and returns -1, 0 or 1 in R0, emulating an ARM9
 * routine on the shared RecompContext registers and flags. The difference is d = word(R1+8) -
 * (word(R0+12) >> 4) - word(R0+4), and the tolerance is word(R0+12) >> 1. If |d| is below the
 * tolerance the result is 0; otherwise the sign of d decides between 1 and -1. Each path charges
 * cycles to the Scheduler and ends in the same return-dispatch sequence through R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

#pragma warning disable CS0219, CS1522

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    // ================================================================
    // Function FUN_0207202C @ 0207202C
    // ================================================================
    public static void FUN_0207202C(RecompContext ctx) {
      Recomp.NoteEntry(0x0207202Cu);
      // Bit 0 of R14 is cleared so the later return targets can be compared with this address to
      // detect an ordinary return to the caller.
      uint entryLink = ctx.R14 & 0xFFFFFFFEu;
      uint lhs, rhs, result, ret, target, link;

      // On a resumed call, control jumps to whichever label address TakePendingResume accepts
      // instead of starting from the top.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02072042u)) goto resume_02072042;
        if (Recomp.TakePendingResume(0x0207204Au)) goto resume_0207204a;
        if (Recomp.TakePendingResume(0x02072052u)) goto resume_02072052;
      }

      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072020u, 10, true);
      Recomp.NoteBlock(ctx, 0x0207202Cu);
      // Pending events are handled before any register is read, once the accumulated cycles reach
      // NextEvent.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0207202Cu);
      }
      // Example: if word(R0+12)=32, word(R0+4)=10 and word(R1+8)=20, then R1 becomes 2, d =
      // 20-2-10 = 8, and the tolerance in R1 is 16.
      ctx.R3 = Loads.Word(ctx.R0 + 12u);
      ctx.R2 = Loads.Word(ctx.R1 + 8u);
      ctx.R1 = (uint)((int)ctx.R3 >> 4);
      ctx.R0 = Loads.Word(ctx.R0 + 4u);
      ctx.R1 = ctx.R2 - ctx.R1;
      ctx.R0 = ctx.R1 - ctx.R0;
      ctx.R1 = (uint)((int)ctx.R3 >> 1);
      ctx.R2 = ctx.R0;

      // CMP R0, #0 ; RSBLT R2, R0, #0
      lhs = ctx.R0;
      rhs = 0u;
      result = lhs - rhs;
      ctx.N = (int)result < 0;
      ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
      // N equal to V means R0 is signed non-negative, so R2 keeps d; otherwise R2 becomes -d,
      // leaving |d| in R2.
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072042u, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 1, true);
        ctx.R2 = 0u - ctx.R0;
      }

    resume_02072042:
      // CMP R2, R1 ; BGE
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 2, true);
      lhs = ctx.R2;
      rhs = ctx.R1;
      result = lhs - rhs;
      ctx.N = (int)result < 0;
      ctx.C = lhs >= rhs;
      ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
      // This is a signed comparison of |d| against the tolerance. In the example, 8 < 16, so the
      // routine returns 0; with word(R1+8)=40, d=28 passes on to the sign test.
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207204Au, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 2, true);
        ctx.N = false;
        ctx.Z = true;
        ctx.R0 = 0u;
        ret = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
        target = ret & 0xFFFFFFFEu;
        // Only a target that differs from the entry link needs dispatch. A resume label is reached
        // directly, an address inside this routine's range raises a JumpError, and any other
        // address goes through IndirectJump and TailJump.
        if (target != entryLink) {
          switch (target) {
            case 0x02072042u: goto resume_02072042;
            case 0x0207204Au: goto resume_0207204a;
            case 0x02072052u: goto resume_02072052;
          }
          if (target - 0x0207202Eu < 42u) {
            throw Recomp.JumpError("FUN_0207202C", 0x02072048u, ret);
          }
          link = ctx.R14;
          Recomp.IndirectJump(ctx, ret);
          Recomp.TailJump(ctx, link, entryLink);
        }
        // CPSR bit 5 is set from bit 0 of R14, so the caller resumes in the instruction state its
        // return address encodes.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        return;
      }

    resume_0207204a:
      // CMP R0, #0 ; BLE
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 2, true);
      lhs = ctx.R0;
      rhs = 0u;
      result = lhs - rhs;
      ctx.N = (int)result < 0;
      ctx.Z = result == 0u;
      ctx.C = lhs >= rhs;
      ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
      // Z set or N not equal to V means d <= 0, which takes the -1 path; a positive d returns 1.
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02072052u, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 2, true);
        ctx.N = false;
        ctx.Z = false;
        ctx.R0 = 1u;
        ret = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
        target = ret & 0xFFFFFFFEu;
        if (target != entryLink) {
          switch (target) {
            case 0x02072042u: goto resume_02072042;
            case 0x0207204Au: goto resume_0207204a;
            case 0x02072052u: goto resume_02072052;
          }
          if (target - 0x0207202Eu < 42u) {
            throw Recomp.JumpError("FUN_0207202C", 0x02072050u, ret);
          }
          link = ctx.R14;
          Recomp.IndirectJump(ctx, ret);
          Recomp.TailJump(ctx, link, entryLink);
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        return;
      }

    resume_02072052:
      // MOV R0, #0 ; MVN R0, R0 ; BX LR
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02072040u, 3, true);
      ctx.R0 = 0u;
      // The complement of 0 is 0xFFFFFFFF, which is -1 as a signed result, so N is set and Z
      // cleared.
      result = ~ctx.R0;
      ctx.N = (int)result < 0;
      ctx.Z = result == 0u;
      ctx.R0 = result;
      ret = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
      target = ret & 0xFFFFFFFEu;
      if (target != entryLink) {
        switch (target) {
          case 0x02072042u: goto resume_02072042;
          case 0x0207204Au: goto resume_0207204a;
          case 0x02072052u: goto resume_02072052;
        }
        if (target - 0x0207202Eu < 42u) {
          throw Recomp.JumpError("FUN_0207202C", 0x02072056u, ret);
        }
        link = ctx.R14;
        Recomp.IndirectJump(ctx, ret);
        Recomp.TailJump(ctx, link, entryLink);
      }
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
    }
  }
}
