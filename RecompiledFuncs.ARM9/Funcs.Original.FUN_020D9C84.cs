/*
 * Calls FUN_0200A268 with a five-word stack argument block of 0, 0, 8, 10 and 1. It moves R2 to R0
 * and R3 to R2, and clears R3. Only R14 is pushed, so the epilogue drops the 20-byte block, pops
 * the return address and switches mode by its bit 0. An unwind that cannot resume here returns
 * immediately, and a pending resume at the return point runs only the epilogue.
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
    public static void FUN_020D9C84(RecompContext ctx) {
            NoteEntry(34446468u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446500u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446464u, 14, thumb:true) + CPUTiming.FetchCycles(34446496u, 2, thumb:true);
      NoteBlock(ctx, 34446468u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446468u);
      uint _tmp88 = ctx.R13;
      Memory.Write32(_tmp88 - 4u,ctx.R14);
      ctx.R13 = _tmp88 - 4u;
      ctx.R13 = ctx.R13 - 20u;
      ctx.R0 = 0u;
      Memory.Write32(ctx.R13,ctx.R0);
      Memory.Write32(ctx.R13 + 4u,ctx.R0);
      ctx.R0 = 8u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      ctx.R0 = 10u;
      Memory.Write32(ctx.R13 + 12u,ctx.R0);
      ctx.R0 = 1u;
      Memory.Write32(ctx.R13 + 16u,ctx.R0);
      ctx.R0 = ctx.R2;
      uint _tmp89 = ctx.R3;
      uint _tmp90 = 0u;
      uint _tmp91 = _tmp89 + _tmp90;
      // With 0 as the addend, the sum equals R3, so C and V are always cleared. Clearing R3
      // afterwards sets Z and clears N.
      ctx.C = _tmp91 < _tmp89;
      ctx.V = (int)((_tmp89 ^ _tmp91) & (_tmp90 ^ _tmp91)) < 0;
      ctx.R2 = _tmp91;
      uint _tmp;
      _tmp = 0u;
      ctx.N = (int)_tmp < 0;
      ctx.Z = _tmp == 0;
      ctx.R3 = _tmp;
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      // 34446501 is the resume address 34446500 with bit 0 set to mark a Thumb return.
      ctx.R14 = 34446501u;
            PushActiveCall(34446500u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446500u)) return ;
    }
      // Adding 20 undoes the argument block, so R13 points back at the saved R14.
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446496u, 2, thumb:true);
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base6 = ctx.R13;
      uint _reglist_address6 = _reglist_base6;
      uint _reglist_data6 = Memory.Read32(_reglist_address6);
      ctx.R13 = _reglist_base6 + 4u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data6, thumb:(_reglist_data6 & 1) != 0);
      // Only a return to the caller's target avoids the extra jump handling. An address inside
      // this method throws JumpError.
      if ((_reglist_data6 & ~1u) != _return_target) {
        if ((_reglist_data6 & ~1u) >= 34446470u && (_reglist_data6 & ~1u) <= 34446502u) throw JumpError("FUN_020D9C84", 34446502u, _reglist_data6);
        else {
          uint _link_address122 = ctx.R14;
          IndirectJump(ctx,_reglist_data6);
          TailJump(ctx,_link_address122,_return_target);
        }
      }
    // The T flag is set from bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data6 & 1u) << 5), 0xFF);
  }
  }
}
