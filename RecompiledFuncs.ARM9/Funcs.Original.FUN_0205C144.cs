/*
 * Returns in R0 the sum of a signed byte and an unsigned byte, each reached through pointers in
 * the structure at R0. The signed byte is at offset 0x1D of the object whose address is stored at
 * R0 + 0x14. The unsigned byte is found by taking the word at R0 + 0x10, adding 4, reading the
 * word at that address and then the word at +8 from it, and reading offset 1 of the result. For
 * example, a signed byte 0xFF (−1) plus an unsigned byte 3 gives 2.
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
      public static void FUN_0205C144(RecompContext ctx) {
        Recomp.NoteEntry(0x0205C144u);
        var ReturnAddress = ctx.R14 & ~1u;
        // A resume at 0x0205C14C skips the pointer setup, so R2 keeps whatever value the context
        // holds.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0205C14Cu)) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C140u, 3, true);
          Recomp.NoteBlock(ctx, 0x0205C144u);
          if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C144u);
          ctx.R2 = Loads.Word(ctx.R0 + 0x10u);
          var r21 = ctx.R2;
          ctx.Z = r21 == 0;
          // A zero word at R0 + 0x10 is kept as zero instead of being offset by 4.
          if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C14Cu, true);
            goto L_0205C14C;
          } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C140u, 1, true);
            ctx.R2 = ctx.R2 + 0x4u;
          }
        }
L_0205C14C:
        while (true) {
          Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C140u, 8, true);
          ctx.R1 = Loads.Word(ctx.R0 + 0x14u);
          ctx.R0 = 0x1Du;
          // R0 briefly holds the offset 0x1D before it is overwritten, and the cast through sbyte
          // sign-extends the byte.
          ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
          ctx.R0 = Loads.Word(ctx.R2);
          ctx.R0 = Loads.Word(ctx.R0 + 0x8u);
          ctx.R0 = Memory.Read8(ctx.R0 + 0x1u);
          var r1 = ctx.R1;
          var r0 = ctx.R0;
          var r = r1 + r0;
          ctx.N = (int)r < 0;
          ctx.Z = r == 0u;
          ctx.C = r < r1;
          ctx.V = (int)((r1 ^ r) & (r0 ^ r)) < 0;
          ctx.R0 = r;
          var jumpAddress = ctx.R14;
          Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1u) != 0u);
          if ((jumpAddress & ~1u) == ReturnAddress) break;
          // A jump back to 0x0205C14C reruns the loading block with the registers as they are now.
          if ((jumpAddress & ~1u) == 0x0205C14Cu) continue;
          // This catches targets from 0x0205C146 to 0x0205C15B, which lie inside this function but
          // are neither the return address nor the loop label.
          if ((jumpAddress & ~1u) - 0x0205C146u < 0x0000016u) throw Recomp.JumpError("FUN_0205C144", 0x0205C15Au, jumpAddress);
          var returnAddress = ctx.R14;
          Recomp.IndirectJump(ctx, jumpAddress);
          Recomp.TailJump(ctx, returnAddress, ReturnAddress);
          break;
        };
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
      }
    }
  }
}
