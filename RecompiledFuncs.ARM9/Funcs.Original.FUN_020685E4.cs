/*
 * Writes 0 to the word addressed by the pointer at offset 24 of the object in R0, makes two calls
 * with that object in R0, and returns the object in R0. R4 carries the object across both calls
 * and is restored, together with the return address, from a two-word frame. Labels L0 and L1 let
 * an unwinding run re-enter right after either call.
 */
#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Function 0x020685E4. (Default)
    /// Address range: 0x020685E4 - 0x020685FC
    /// </summary>
    public static void FUN_020685E4(LibRecomp.RecompContext ctx)
    {
      LibRecomp.ARM9.Recomp.NoteEntry(33981924);
      // Entry link value without the Thumb bit, checked against the popped return address at exit.
      uint ret = ctx.R14 & ~(uint)1;
      if (LibRecomp.ARM9.Recomp.HasPendingResume)
      {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981938))
          goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981944))
          goto L1;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981920, 7, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33981924);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33981924); }
      {
        // Pushes R4 and the link register, lowering R13 by 8; R4 must be saved because it holds
        // the object across both calls.
        uint esp = ctx.R13;
        uint saveAddr = esp - 8;
        NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R4);
        NTRModern.ARM9.Memory.Write32(saveAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 2, true);
        ctx.R13 = esp - 8;
      }
      {
        // R4 = R0 with only C and V updated; N and Z come from the zero move below before anything
        // reads them.
        uint loopSteady = ctx.R0;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R4 = loopNext;
      }
      // R1 is the pointer stored at offset 24 of the object; the store below writes 0 to the
      // address it holds.
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
      {
        uint loopSteady = 0;
        ctx.N = (int)(loopSteady) < 0;
        ctx.Z = loopSteady == 0;
        ctx.R2 = loopSteady;
      }
      NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156, true);
      ctx.R14 = 33981939;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981938);
      // First call receives R0 = the object, R1 = that pointer and R2 = 0.
      FUN_020250AC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981938)) return;
      L0:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981920, 3, true);
      {
        // R0 is reset from R4 because the first call's R0 result is not kept; the second call gets
        // the object again.
        uint loopSteady = ctx.R4;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R0 = loopNext;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244, true);
      ctx.R14 = 33981945;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981944);
      FUN_0205799C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981944)) return;
      L1:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981920, 2, true) + 1;
      {
        // Returns the object in R0, then pops R4 and the return address and raises R13 by 8.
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
        // A popped target inside 33981926 to 33981947 throws JumpError; any other target that
        // differs from ret is followed through IndirectJump and TailJump.
        if ((restoredLR & ~(uint)1) != ret) { if ((restoredLR & ~(uint)1) is >= 33981926 and < 33981948) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020685E4", 33981946, restoredLR); uint savedTarget = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, restoredLR); LibRecomp.ARM9.Recomp.TailJump(ctx, savedTarget, ret); }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (restoredLR & 1) << 5, 0xFF);
      }
    }
  }
}
