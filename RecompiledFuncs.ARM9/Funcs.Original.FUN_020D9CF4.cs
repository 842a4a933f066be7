/*
 * Saves only R14, then builds a five-word block for FUN_0200A268: the caller's second stacked
 * word, then 1, 7, 10 and 2. R2 goes to R0, R3 goes to R2, and the caller's first stacked word
 * goes to R3. After the call the 20-byte block and the saved R14 are popped, and control returns
 * through that address. An unwind that cannot resume here returns at once, and a pending resume at
 * the return point runs only the epilogue.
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
    public static void FUN_020D9CF4(RecompContext ctx) {
            NoteEntry(34446580u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446614u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446560u, 6, thumb:true) + CPUTiming.FetchCycles(34446592u, 11, thumb:true);
      NoteBlock(ctx, 34446580u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446580u);
      uint _tmp172 = ctx.R13;
      Memory.Write32(_tmp172 - 4u,ctx.R14);
      ctx.R13 = _tmp172 - 4u;
      ctx.R13 = ctx.R13 - 20u;
      // The 4-byte push plus the 20-byte block leave R13 24 below its entry value. Offset 28 is
      // entry SP + 4, and offset 24, read below, is entry SP.
      ctx.R0 = Loads.Word(ctx.R13 + 28u);
      Memory.Write32(ctx.R13,ctx.R0);
      ctx.R0 = 1u;
      Memory.Write32(ctx.R13 + 4u,ctx.R0);
      ctx.R0 = 7u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      ctx.R0 = 10u;
      Memory.Write32(ctx.R13 + 12u,ctx.R0);
      ctx.R0 = 2u;
      Memory.Write32(ctx.R13 + 16u,ctx.R0);
      ctx.R0 = ctx.R2;
      uint _tmp173 = ctx.R3;
      uint _tmp174 = 0u;
      uint _tmp175 = _tmp173 + _tmp174;
      ctx.N = (int)_tmp175 < 0;
      ctx.Z = _tmp175 == 0;
      // Adding 0 leaves R3 unchanged, so N and Z follow R3, while C and V are always false.
      ctx.C = _tmp175 < _tmp173;
      ctx.V = (int)((_tmp173 ^ _tmp175) & (_tmp174 ^ _tmp175)) < 0;
      ctx.R2 = _tmp175;
      ctx.R3 = Loads.Word(ctx.R13 + 24u);
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      // The link value is 34446614 with bit 0 set for a Thumb return.
      ctx.R14 = 34446615u;
            PushActiveCall(34446614u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446614u)) return ;
    }
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446592u, 2, thumb:true);
      // Releasing the block leaves R13 at the saved R14.
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base4 = ctx.R13;
      uint _reglist_address4 = _reglist_base4;
      uint _reglist_data4 = Memory.Read32(_reglist_address4);
      ctx.R13 = _reglist_base4 + 4u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data4, thumb:(_reglist_data4 & 1) != 0);
      if ((_reglist_data4 & ~1u) != _return_target) {
        // Any return address inside this method's range throws JumpError. Other non-caller targets
        // take IndirectJump and then TailJump.
        if ((_reglist_data4 & ~1u) >= 34446582u && (_reglist_data4 & ~1u) <= 34446616u) throw JumpError("FUN_020D9CF4", 34446616u, _reglist_data4);
        else {
          uint _link_address218 = ctx.R14;
          IndirectJump(ctx,_reglist_data4);
          TailJump(ctx,_link_address218,_return_target);
        }
      }
    // The T flag (0x20) is set or cleared by bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data4 & 1u) << 5), 0xFF);
  }
  }
}
