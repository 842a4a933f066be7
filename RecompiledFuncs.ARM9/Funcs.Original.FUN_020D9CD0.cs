/*
 * Saves R3, R4 and R14, then calls FUN_0200A268 with a five-word stack block of 0, 0, 6, 1 and 0.
 * R1 goes to R0, R2 to R1 and R3 to R2, and R3 is cleared. The epilogue frees the block, restores
 * R3 and R4, and returns through the popped address with the mode taken from its bit 0. A pending
 * resume at the call's return point runs only the epilogue.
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
    public static void FUN_020D9CD0(RecompContext ctx) {
            NoteEntry(34446544u);
        uint _return_target = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(34446576u)) {
      Scheduler.Cycles += CPUTiming.FetchCycles(34446528u, 8, thumb:true) + CPUTiming.FetchCycles(34446560u, 8, thumb:true);
      NoteBlock(ctx, 34446544u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34446544u);
      uint _tmp144 = ctx.R13;
      uint _tmp148 = _tmp144 - 12u;
      Memory.Write32(_tmp148,ctx.R3);
      Memory.Write32(_tmp148 + 4u,ctx.R4);
      Memory.Write32(_tmp148 + 8u,ctx.R14);
      // The three-word push is one burst, so SequentialSaving is subtracted.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp148, 3, true);
      ctx.R13 = _tmp144 - 12u;
      ctx.R13 = ctx.R13 - 20u;
      // R4 is zeroed once and reused for slots 0, 4 and 16, which is why it had to be saved first.
      ctx.R4 = 0u;
      Memory.Write32(ctx.R13,ctx.R4);
      Memory.Write32(ctx.R13 + 4u,ctx.R4);
      ctx.R0 = 6u;
      Memory.Write32(ctx.R13 + 8u,ctx.R0);
      ctx.R0 = 1u;
      Memory.Write32(ctx.R13 + 12u,ctx.R0);
      // R0 takes R1 before R1 is overwritten with R2.
      ctx.R0 = ctx.R1;
      ctx.R1 = ctx.R2;
      uint _tmp145 = ctx.R3;
      uint _tmp146 = 0u;
      uint _tmp147 = _tmp145 + _tmp146;
      // The addend is 0, so C and V are always false. The later clearing of R3 leaves Z set and N
      // clear.
      ctx.C = _tmp147 < _tmp145;
      ctx.V = (int)((_tmp145 ^ _tmp147) & (_tmp146 ^ _tmp147)) < 0;
      ctx.R2 = _tmp147;
      uint _tmp;
      _tmp = 0u;
      ctx.N = (int)_tmp < 0;
      ctx.Z = _tmp == 0;
      ctx.R3 = _tmp;
      Memory.Write32(ctx.R13 + 16u,ctx.R4);
      Scheduler.Cycles += CPUTiming.JumpCycles(33596008u, thumb:true);
      // 34446577 is the resume address 34446576 with the Thumb bit set.
      ctx.R14 = 34446577u;
            PushActiveCall(34446576u);
      Funcs.FUN_0200A268(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(34446576u)) return ;
    }
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34446560u, 2, thumb:true);
      ctx.R13 = ctx.R13 + 20u;
      uint _reglist_base6 = ctx.R13;
      uint _reglist_address6 = _reglist_base6;
      // With the block released, R3, R4 and the return address come back in the order they were
      // pushed.
      ctx.R3 = Memory.Read32(_reglist_address6);
      ctx.R4 = Memory.Read32(_reglist_address6 + 4u);
      uint _reglist_data6 = Memory.Read32(_reglist_address6 + 8u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(_reglist_address6, 3, false);
      ctx.R13 = _reglist_base6 + 12u;
      Scheduler.Cycles += CPUTiming.JumpCycles(_reglist_data6, thumb:(_reglist_data6 & 1) != 0);
      if ((_reglist_data6 & ~1u) != _return_target) {
        // Returning into this method's own range throws JumpError. Other foreign addresses go
        // through IndirectJump and then TailJump.
        if ((_reglist_data6 & ~1u) >= 34446546u && (_reglist_data6 & ~1u) <= 34446578u) throw JumpError("FUN_020D9CD0", 34446578u, _reglist_data6);
        else {
          uint _link_address198 = ctx.R14;
          IndirectJump(ctx,_reglist_data6);
          TailJump(ctx,_link_address198,_return_target);
        }
      }
    // The T flag follows bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_reglist_data6 & 1u) << 5), 0xFF);
  }
  }
}
