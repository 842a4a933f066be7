/*
 * Clears the 41-word table at 0x02273C24 by storing zero into every slot, index 0 through 40, and
 * then returns through the link register. Each block charges its cycles to the scheduler and
 * handles pending events before it runs, and this happens on every loop pass.
 */
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF2F0( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF2F0);
            // Caller's return address without the Thumb bit; the exit path compares the branch
            // target against it to tell a normal return from any other jump.
            uint returnAddress = ctx.R14 & ~1U;
            // 34403062 is 0x020CF2F6 in decimal, the loop head, so a resumed call skips setup and
            // continues with whatever R0, R2 and R3 hold.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34403062)) goto L020CF2F6;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2E0, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF2F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF2F0);
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF304);
            ctx.R0 = 0x02273C24;
            // R2 stays zero for the whole loop and is the value stored into each slot.
            ctx.R2 = ctx.R3;
        L020CF2F6:
            while (true) {
              Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2E0, 5, thumb: true);
              Recomp.NoteBlock(ctx, 0x020CF2F6);
              if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF2F6);
              // The offset is taken before R3 is incremented, so the first pass writes offset 0
              // and the last pass (R3 = 40) writes offset 160, at 0x02273CC4.
              ctx.R1 = ctx.R3 << 2;
              ctx.R3 = ctx.R3 + 1;
              Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
              {
                  var _a = ctx.R3;
                  var _b = 41;
                  var _r32 = _a - _b;
                  ctx.N = (int)_r32 < 0;
                  ctx.Z = _r32 == 0;
                  ctx.C = _a >= _b;
                  ctx.V = (int)((_a ^ _b) & (_a ^ _r32)) < 0;
              }
              // N != V is a signed less-than on R3 - 41. At R3 = 40 the result is -1, N is set and
              // V is clear, so the loop repeats; at 41 the result is zero and the loop ends after
              // 41 stores.
              if (ctx.N != ctx.V) {
                  Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2F6, thumb: true);
                  goto L020CF2F6;
              } else {
                  Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF300, 1, thumb: true);
                  {
                      uint _t = ctx.R14;
                      Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                      // If the target is not the caller's address, the loop head restarts the
                      // loop, another address in 0x020CF2F2..0x020CF307 raises a jump error, and
                      // anything else runs as an indirect jump and then a tail jump.
                      if ((_t & ~1U) != returnAddress) {
                          if ((_t & ~1U) == 0x020CF2F6) {
                              goto L020CF2F6;
                          }
                          if ((_t & ~1U) - 0x020CF2F2 < 22) throw Recomp.JumpError("FUN_020CF2F0", 0x020CF300, _t);
                          uint ___return = ctx.R14;
                          Recomp.IndirectJump(ctx, _t);
                          Recomp.TailJump(ctx, ___return, returnAddress);
                      }
                  }
                  break;
              }
            }
            // The Thumb state bit (CPSR bit 5) follows bit 0 of R14, as an interworking return
            // does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
