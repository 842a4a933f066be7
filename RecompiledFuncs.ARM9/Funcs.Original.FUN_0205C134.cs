/*
 * Stores four 16-bit values into consecutive halfwords from R0 + 0x18 to R0 + 0x1E. The first
 * three are the low halves of R1, R2 and R3, and the fourth is the halfword at the stack pointer
 * R13. R0 is left unchanged, still pointing at the structure.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      public static void FUN_0205C134(RecompContext ctx) {
        Recomp.NoteEntry(0x0205C134u);
        var ReturnAddress = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C120u, 6, true) + CPUTiming.FetchCycles(0x0205C140u, 1, true);
        Recomp.NoteBlock(ctx, 0x0205C134u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C134u);
        Memory.Write16(ctx.R0 + 0x18u, (ushort)ctx.R1);
        Memory.Write16(ctx.R0 + 0x1Au, (ushort)ctx.R2);
        Memory.Write16(ctx.R0 + 0x1Cu, (ushort)ctx.R3);
        // The fourth value is taken from the caller's stack at R13, not from a register, and only
        // its low 16 bits are stored.
        ctx.R1 = ctx.R13;
        ctx.R1 = Loads.Halfword(ctx.R1);
        Memory.Write16(ctx.R0 + 0x1Eu, (ushort)ctx.R1);
        var jumpAddress = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1u) != 0u);
        if ((jumpAddress & ~1u) != ReturnAddress) {
          // This catches targets from 0x0205C136 to 0x0205C141, which lie inside this function but
          // have no label to jump to.
          if ((jumpAddress & ~1u) - 0x0205C136u < 0x000000Cu) throw Recomp.JumpError("FUN_0205C134", 0x0205C140u, jumpAddress);
          var returnAddress = ctx.R14;
          Recomp.IndirectJump(ctx, jumpAddress);
          Recomp.TailJump(ctx, returnAddress, ReturnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
      }
    }
  }
}
