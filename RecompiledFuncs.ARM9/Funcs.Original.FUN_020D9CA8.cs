/*
 * Saves R3, R4 and R14, then builds a five-word block for FUN_0200A268: the caller's second
 * stacked word, then 1, 6, 1 and 0. Arguments shift down one register, so R1 goes to R0, R2 to R1
 * and R3 to R2. R3 then takes the caller's first stacked word. After the call the block is freed,
 * R3 and R4 are restored, and control returns through the popped address. A pending resume at the
 * return point skips to that epilogue.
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
    public static void FUN_020D9CA8(RecompContext ctx) {
            NoteEntry(34446504u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446538u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446496u, 12, thumb:true) + CPUTiming.FetchCycles(34446528u, 5, thumb:true);
      NoteBlock(ctx, 34446504u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446504u);
      uint _tmp116 = ctx.R13;
      uint _tmp120 = _tmp116 - 12u;
      Memory.Write32(_tmp120,ctx.R3);
      Memory.Write32(_tmp120 + 4u,ctx.R4);
      Memory.Write32(_tmp120 + 8u,ctx.R14);
      // The three-register push is credited as one sequential burst.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp120, 3, true);
      ctx.R13 = _tmp116 - 12u;
      ctx.R13 = ctx.R13 - 20u;
      // R13 is now 32 below its entry value, so offset 36 is entry SP + 4 and offset 32 is entry
      // SP.
      ctx.R0 = Loads.Word(ctx.R13 + 36u);
      ctx.R4 = 1u;
      Memory.Write32(ctx.R13,ctx.R0);
      Memory.Write32(ctx.R13 + 4u,ctx.R4);
      ctx.R0 = 6u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      // R4 holds 1, which fills the fourth slot without reloading.
      Memory.Write32(ctx.R13 + 12u,ctx.R4);
      ctx.R0 = 0u;
      Memory.Write32(ctx.R13 + 16u,ctx.R0);
      // R1 must be copied into R0 before R1 is overwritten by R2.
      ctx.R0 = ctx.R1;
      ctx.R1 = ctx.R2;
      uint _tmp117 = ctx.R3;
      uint _tmp118 = 0u;
      uint _tmp119 = _tmp117 + _tmp118;
      ctx.N = (int)_tmp119 < 0;
      ctx.Z = _tmp119 == 0;
      // Adding 0 gives R3 unchanged, so N and Z reflect R3, while C and V are always false.
      ctx.C = _tmp119 < _tmp117;
      ctx.V = (int)((_tmp117 ^ _tmp119) & (_tmp118 ^ _tmp119)) < 0;
      ctx.R2 = _tmp119;
      ctx.R3 = Loads.Word(ctx.R13 + 32u);
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      ctx.R14 = 34446539u;
            PushActiveCall(34446538u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446538u)) return ;
    }
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446528u, 2, thumb:true);
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base6 = ctx.R13;
      uint _reglist_address6 = _reglist_base6;
      // The 20-byte block is gone at this point, and R3, R4 and the return address are read back
      // in push order.
      ctx.R3 = Memory.Read32(_reglist_address6);
      ctx.R4 = Memory.Read32(_reglist_address6 + 4u);
      uint _reglist_data6 = Memory.Read32(_reglist_address6 + 8u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_reglist_address6, 3, false);
      ctx.R13 = _reglist_base6 + 12u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data6, thumb:(_reglist_data6 & 1) != 0);
      if ((_reglist_data6 & ~1u) != _return_target) {
        // A popped address inside this method's range throws JumpError. Any other non-caller
        // target runs through IndirectJump and then TailJump.
        if ((_reglist_data6 & ~1u) >= 34446506u && (_reglist_data6 & ~1u) <= 34446540u) throw JumpError("FUN_020D9CA8", 34446540u, _reglist_data6);
        else {
          uint _link_address162 = ctx.R14;
          IndirectJump(ctx,_reglist_data6);
          TailJump(ctx,_link_address162,_return_target);
        }
      }
    // The T flag (0x20) comes from bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data6 & 1u) << 5), 0xFF);
  }
  }
}
