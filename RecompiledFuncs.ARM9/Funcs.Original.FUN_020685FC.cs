/*
 * Writes 0 to the word addressed by the pointer at offset 24 of the object in R0, makes one call,
 * and returns the object in R0. It follows the opening of FUN_020685E4 without the second call, so
 * a single resume check covers re-entry after the call.
 */
#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Function 0x020685FC. (Default)
    /// Address range: 0x020685FC - 0x02068610
    /// </summary>
    public static void FUN_020685FC(LibRecomp.RecompContext ctx)
    {
      LibRecomp.ARM9.Recomp.NoteEntry(33981948);
      uint ret = ctx.R14 & ~(uint)1;
      // The prologue and call run unless a pending resume targets call site 33981962; in that case
      // execution goes straight to the epilogue, which works from the current R4 and R13.
      if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33981962))
      {
        // The block starts at 33981948, before 33981952, so fetch cycles are charged at two base
        // addresses, 33981920 and 33981952.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981920, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33981952, 5, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33981948);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33981948); }
        {
          uint esp = ctx.R13;
          uint saveAddr = esp - 8;
          NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R4);
          NTRModern.ARM9.Memory.Write32(saveAddr + 4, ctx.R14);
          NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 2, true);
          ctx.R13 = esp - 8;
        }
        {
          // R4 = R0 with only C and V updated; N and Z are set by the zero move that follows.
          uint loopSteady = ctx.R0;
          uint val = 0;
          uint loopNext = loopSteady + val;
          ctx.C = loopNext < loopSteady;
          ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
          ctx.R4 = loopNext;
        }
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
        {
          uint loopSteady = 0;
          ctx.N = (int)(loopSteady) < 0;
          ctx.Z = loopSteady == 0;
          ctx.R2 = loopSteady;
        }
        // Writes 0 to the address held at offset 24 of the object, before the call receives R0 =
        // the object, R1 = that address and R2 = 0.
        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156, true);
        ctx.R14 = 33981963;
        LibRecomp.ARM9.Recomp.PushActiveCall(33981962);
        FUN_020250AC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981962)) return;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981952, 2, true) + 1;
      {
        // Returns the object in R0 and pops R4 and the return address, restoring R13 to its entry
        // value.
        uint loopSteady = ctx.R4;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R0 = loopNext;
        uint esp = ctx.R13;
        uint loadAddr = esp;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(loadAddr);
        uint restoredLR = NTRModern.ARM9.Memory.Read32(loadAddr + 4);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(loadAddr, 2, false);
        ctx.R13 = esp + 8;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(restoredLR, (restoredLR & 1) != 0);
        // The error range 33981950 to 33981965 covers this function past its first instruction;
        // other mismatched targets are followed through IndirectJump and TailJump.
        if ((restoredLR & ~(uint)1) != ret) { if ((restoredLR & ~(uint)1) is >= 33981950 and < 33981966) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020685FC", 33981964, restoredLR); uint savedTarget = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, restoredLR); LibRecomp.ARM9.Recomp.TailJump(ctx, savedTarget, ret); }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (restoredLR & 1) << 5, 0xFF);
      }
    }
  }
}
