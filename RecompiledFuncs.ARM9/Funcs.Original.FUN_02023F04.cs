/*
 * Returns in R0 a byte read through a pointer chain. When R0 is nonzero it is first advanced by 4,
 * then the word there is loaded, then the word at offset 8 from that, and finally the byte at
 * offset 6. FUN_02023E28 calls it twice on its entry R1 and stores the second result at [R5+0xc].
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    // 0x02023F04
    public static void FUN_02023F04(RecompContext ctx) {
      Recomp.NoteEntry(33701636u);
      // The entry return address with the Thumb bit cleared, compared against R14 at the end to
      // recognise a normal return.
      var uVar1 = ctx.R14 & 0xfffffffe;
      // A pending resume at 0x02023f0a skips the nonzero test and goes straight to the loads with
      // R0 as it stands.
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33701642u)) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023f00, 2, true);
        Recomp.NoteBlock(ctx, 33701636u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33701636u);
        var uVar2 = ctx.R0;
        var uVar3 = 0x00000000u;
        var uVar4 = uVar2 - uVar3;
        ctx.N = (int)uVar4 < 0;
        ctx.Z = uVar4 == 0;
        ctx.C = uVar2 >= uVar3;
        ctx.V = ((uVar2 ^ uVar3) & (uVar2 ^ uVar4)) >> 0x1f != 0;
        // Only a nonzero R0 gets the +4 step; zero reaches the loads unchanged.
        if (ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f0a, true);
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x02023f00, 1, true);
          var uVar1_1 = ctx.R0;
          var uVar2_1 = 0x00000004u;
          var uVar3_1 = uVar1_1 + uVar2_1;
          ctx.N = (int)uVar3_1 < 0;
          ctx.Z = uVar3_1 == 0;
          ctx.C = uVar3_1 < uVar1_1;
          ctx.V = ((uVar1_1 ^ uVar3_1) & (uVar2_1 ^ uVar3_1)) >> 0x1f != 0;
          ctx.R0 = uVar3_1;
        }
      }
      while (true) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023f00, 4, true);
        ctx.R0 = Loads.Word(ctx.R0);
        ctx.R0 = Loads.Word(ctx.R0 + 0x8);
        ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
        // At return, R14 equal to the entry address ends normally, 0x02023f0a reruns the loads on
        // the current R0, other targets in this span throw JumpError, and the rest go to
        // IndirectJump and TailJump.
        var uVar1_3 = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(uVar1_3, (uVar1_3 & 1) != 0);
        if ((uVar1_3 & 0xfffffffe) != uVar1) {
          if ((uVar1_3 & 0xfffffffe) == (uint)0x02023f0a) continue;
          if ((uVar1_3 & 0xfffffffe) - 0x02023f06 < (uint)0x0000000c)
            throw Recomp.JumpError("FUN_02023F04", (uint)0x02023f10, uVar1_3);
          var uVar2_1 = ctx.R14;
          Recomp.IndirectJump(ctx, uVar1_3);
          Recomp.TailJump(ctx, uVar2_1, uVar1);
        }
        break;
      }
      // CPSR bit 5 (Thumb state) is set from bit 0 of R14.
      ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (ctx.R14 & 0x00000001) << 5, 0xff);
    }
  }
}
