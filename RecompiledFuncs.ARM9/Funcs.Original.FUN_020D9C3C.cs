/*
 * Passes a five-word stack argument block (0, 0, 9, 1, 1) to FUN_0200A268, with R2 moved to R0, R3
 * moved to R2 and R3 cleared. Only R14 is saved, so after the call the 20-byte block and then the
 * 4-byte push are undone before returning through the popped address. If the callee is unwinding
 * and cannot resume here, the method returns at once. A pending resume at the return point skips
 * the setup and the call and runs only the epilogue.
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
    public static void FUN_020D9C3C(RecompContext ctx) {
            NoteEntry(34446396u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446426u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446368u, 2, thumb:true) + CPUTiming.FetchCycles(34446400u, 13, thumb:true);
      NoteBlock(ctx, 34446396u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446396u);
      uint _tmp17 = ctx.R13;
      Memory.Write32(_tmp17 - 4u,ctx.R14);
      ctx.R13 = _tmp17 - 4u;
      ctx.R13 = ctx.R13 - 20u;
      ctx.R0 = 0u;
      Memory.Write32(ctx.R13,ctx.R0);
      Memory.Write32(ctx.R13 + 4u,ctx.R0);
      ctx.R0 = 9u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      ctx.R0 = 1u;
      Memory.Write32(ctx.R13 + 12u,ctx.R0);
      Memory.Write32(ctx.R13 + 16u,ctx.R0);
      ctx.R0 = ctx.R2;
      uint _tmp18 = ctx.R3;
      uint _tmp19 = 0u;
      uint _tmp20 = _tmp18 + _tmp19;
      // Adding 0 can never carry or overflow, so C and V always end up false. The N and Z set just
      // below come from clearing R3, so Z is true and N is false.
      ctx.C = _tmp20 < _tmp18;
      ctx.V = (int)((_tmp18 ^ _tmp20) & (_tmp19 ^ _tmp20)) < 0;
      ctx.R2 = _tmp20;
      uint _tmp;
      _tmp = 0u;
      ctx.N = (int)_tmp < 0;
      ctx.Z = _tmp == 0;
      ctx.R3 = _tmp;
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      // The link value is the resume address 34446426 with bit 0 set, which marks a Thumb return.
      ctx.R14 = 34446427u;
            PushActiveCall(34446426u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446426u)) return ;
    }
      // Releasing the 20 bytes leaves R13 at the saved R14, which is popped as the return address.
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446400u, 2, thumb:true);
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base2 = ctx.R13;
      uint _reglist_address2 = _reglist_base2;
      uint _reglist_data2 = Memory.Read32(_reglist_address2);
      ctx.R13 = _reglist_base2 + 4u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data2, thumb:(_reglist_data2 & 1) != 0);
      // A popped address inside this method's own range throws JumpError. Any other address that
      // is not the caller's target goes through IndirectJump and then TailJump.
      if ((_reglist_data2 & ~1u) != _return_target) {
        if ((_reglist_data2 & ~1u) >= 34446398u && (_reglist_data2 & ~1u) <= 34446428u) throw JumpError("FUN_020D9C3C", 34446428u, _reglist_data2);
        else {
          uint _link_address42 = ctx.R14;
          IndirectJump(ctx,_reglist_data2);
          TailJump(ctx,_link_address42,_return_target);
        }
      }
    // The T flag (0x20) follows bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data2 & 1u) << 5), 0xFF);
  }
  }
}
