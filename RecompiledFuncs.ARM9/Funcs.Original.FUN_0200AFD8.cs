/*
 * Tests bit 0 of the halfword at the fixed address loaded into R2. When that bit is set, it clears
 * only that bit, writes the halfword back, and then returns through R14. Scheduler.Cycles is
 * charged for each fetch, read and jump, and pending events are handled once the count reaches
 * NextEvent. A pending resume taken at the branch-join address skips the test and goes straight to
 * the return logic.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
#pragma warning disable CS0162
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0200AFD8(RecompContext ctx) {
            NoteEntry(33599448u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(33599464u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(33599424u, 4, thumb:true) + CPUTiming.FetchCycles(33599456u, 1, thumb:true);
      NoteBlock(ctx, 33599448u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33599448u);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(33599468u);
      ctx.R2 = 50331542u;
      ctx.R0 = 1u;
      // ANDing the loaded halfword with 1 keeps only bit 0, so Z is set when that bit is clear and
      // the write-back below is skipped.
      ctx.R1 = Loads.Halfword(ctx.R2);
      uint _tmp6 = ctx.R0 & ctx.R1;
      ctx.N = (int)_tmp6 < 0;
      ctx.Z = _tmp6 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(33599464u, thumb:true);
      }
      else {
        Scheduler.Cycles += CPUTiming.FetchCycles(33599456u, 3, thumb:true) + CPUTiming.ReadWordCycles(33599472u);
        // 65534 masks off bit 0 alone. For example, a halfword of 5 becomes 4, and only the low 16
        // bits are stored back.
        ctx.R0 = 65534u;
        uint _tmp16 = ctx.R0 & ctx.R1;
        ctx.N = (int)_tmp16 < 0;
        ctx.Z = _tmp16 == 0;
        ctx.R0 = _tmp16;
        Memory.Write16(ctx.R2,(ushort)ctx.R0);
      }
    }
    while (true) {
      Scheduler.Cycles += CPUTiming.FetchCycles(33599456u, 1, thumb:true);
      uint _return_address22 = ctx.R14;
      Scheduler.Cycles += CPUTiming.JumpCycles(_return_address22, thumb:(_return_address22 & 1) != 0);
      // _return_target has bit 0 stripped, so a Thumb or ARM return to the caller both match and
      // leave the loop. A return to the join point loops again, a return elsewhere inside this
      // method's range is an error, and any other address runs through IndirectJump and then
      // TailJump back to the caller's target.
      if ((_return_address22 & ~1u) != _return_target) {
        if ((_return_address22 & ~1u) == 33599464u) {
                    continue;
        } else if ((_return_address22 & ~1u) >= 33599450u && (_return_address22 & ~1u) <= 33599474u) throw JumpError("FUN_0200AFD8", 33599464u, _return_address22);
        else {
          uint _link_address22 = ctx.R14;
          IndirectJump(ctx,_return_address22);
          TailJump(ctx,_link_address22,_return_target);
        }
      }
      break;
    }
    // Bit 0 of R14 sets the T flag, which is CPSR bit 5. A return address ending in 1 sets 0x20;
    // an even one clears it.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
  }
  }
}
