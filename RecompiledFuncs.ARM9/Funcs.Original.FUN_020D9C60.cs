/*
 * Saves R3, R4 and R14, then builds a five-word argument block for FUN_0200A268: the caller's
 * second stacked word, then 1, 8, 10 and 1. R2 goes to R0, R3 goes to R2, and the caller's first
 * stacked word goes to R3. After the call it releases the block, restores R3 and R4, and returns
 * through the popped address. A pending resume at the call's return point skips straight to that
 * epilogue.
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
    public static void FUN_020D9C60(RecompContext ctx) {
            NoteEntry(34446432u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446464u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446432u, 16, thumb:true);
      NoteBlock(ctx, 34446432u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446432u);
      uint _tmp60 = ctx.R13;
      uint _tmp64 = _tmp60 - 12u;
      Memory.Write32(_tmp64,ctx.R3);
      Memory.Write32(_tmp64 + 4u,ctx.R4);
      Memory.Write32(_tmp64 + 8u,ctx.R14);
      // The three words are stored as one burst, so the SequentialSaving credit is subtracted from
      // the cycle count.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp64, 3, true);
      ctx.R13 = _tmp60 - 12u;
      ctx.R13 = ctx.R13 - 20u;
      // After the 12-byte push and the 20-byte reservation, R13 is 32 below its entry value.
      // Offset 36 therefore reads the word at entry SP + 4, and offset 32 reads the word at entry
      // SP.
      ctx.R0 = Loads.Word(ctx.R13 + 36u);
      ctx.R4 = 1u;
      Memory.Write32(ctx.R13,ctx.R0);
      Memory.Write32(ctx.R13 + 4u,ctx.R4);
      ctx.R0 = 8u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      ctx.R0 = 10u;
      Memory.Write32(ctx.R13 + 12u,ctx.R0);
      ctx.R0 = ctx.R2;
      uint _tmp61 = ctx.R3;
      uint _tmp62 = 0u;
      uint _tmp63 = _tmp61 + _tmp62;
      ctx.N = (int)_tmp63 < 0;
      ctx.Z = _tmp63 == 0;
      // N and Z follow R3's value. C and V are always false, because adding 0 cannot carry or
      // overflow.
      ctx.C = _tmp63 < _tmp61;
      ctx.V = (int)((_tmp61 ^ _tmp63) & (_tmp62 ^ _tmp63)) < 0;
      ctx.R2 = _tmp63;
      ctx.R3 = Loads.Word(ctx.R13 + 32u);
      // R4 still holds 1 here, so the fifth slot gets 1.
      Memory.Write32(ctx.R13 + 16u,ctx.R4);
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      ctx.R14 = 34446465u;
            PushActiveCall(34446464u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446464u)) return ;
    }
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446464u, 2, thumb:true);
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base6 = ctx.R13;
      uint _reglist_address6 = _reglist_base6;
      // Releasing the block leaves R13 at the saved R3, R4 and R14, which are read back in push
      // order.
      ctx.R3 = Memory.Read32(_reglist_address6);
      ctx.R4 = Memory.Read32(_reglist_address6 + 4u);
      uint _reglist_data6 = Memory.Read32(_reglist_address6 + 8u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_reglist_address6, 3, false);
      ctx.R13 = _reglist_base6 + 12u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data6, thumb:(_reglist_data6 & 1) != 0);
      if ((_reglist_data6 & ~1u) != _return_target) {
        // Returning into this method's own range is an error. Other foreign targets go through
        // IndirectJump and then TailJump.
        if ((_reglist_data6 & ~1u) >= 34446434u && (_reglist_data6 & ~1u) <= 34446466u) throw JumpError("FUN_020D9C60", 34446466u, _reglist_data6);
        else {
          uint _link_address90 = ctx.R14;
          IndirectJump(ctx,_reglist_data6);
          TailJump(ctx,_link_address90,_return_target);
        }
      }
    // Bit 0 of the popped address selects the T flag (0x20).
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data6 & 1u) << 5), 0xFF);
  }
  }
}
