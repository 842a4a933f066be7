/*
 * Stores the constant 0x020FFEA0 into the first word of the object in R0, passes the object and
 * that constant to one call, passes the object alone to a second call, and returns the object in
 * R0. R4 holds the object across both calls and is pushed with the return address in a two-word
 * frame. L0 and L1 are the re-entry points after each call when an unwind resumes.
 */
#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Function 0x02068610. (Default)
    /// Address range: 0x02068610 - 0x0206862C
    /// </summary>
    public static void FUN_02068610(LibRecomp.RecompContext ctx)
    {
      LibRecomp.ARM9.Recomp.NoteEntry(33981968);
      uint ret = ctx.R14 & ~(uint)1;
      if (LibRecomp.ARM9.Recomp.HasPendingResume)
      {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981980))
          goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981986))
          goto L1;
      }
      // Scheduler events are checked only here, after the first block's fetch cost is added.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981952, 6, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33981968);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33981968); }
      {
        uint esp = ctx.R13;
        uint saveAddr = esp - 8;
        NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R4);
        NTRModern.ARM9.Memory.Write32(saveAddr + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 2, true);
        ctx.R13 = esp - 8;
      }
      // Charges the word read from the literal pool at 33981992 that supplies the constant loaded
      // into R1.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33981992);
      ctx.R1 = 0x020FFEA0;
      {
        // R4 = R0 as an add of zero: C and V clear, and N and Z follow the object address.
        uint loopSteady = ctx.R0;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R4 = loopNext;
      }
      // The store uses R4, so R4 must be set from R0 first; the object's first word becomes the
      // constant.
      NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33956272, true);
      ctx.R14 = 33981981;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981980);
      // The call receives R0 = the object and R1 = the constant.
      FUN_020621B0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981980)) return;
      L0:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981952, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33981984, 1, true);
      {
        // R0 is reset to the object for FUN_0205799C, which FUN_020685E4 also calls with its
        // object in R0.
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
      ctx.R14 = 33981987;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981986);
      FUN_0205799C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981986)) return;
      L1:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981984, 2, true) + 1;
      {
        // Returns the object in R0, pops R4 and the return address, and raises R13 by 8.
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
        // Any popped target inside 33981970 to 33981995 throws JumpError; other targets that
        // differ from ret go through IndirectJump and TailJump.
        if ((restoredLR & ~(uint)1) != ret) { if ((restoredLR & ~(uint)1) is >= 33981970 and < 33981996) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02068610", 33981988, restoredLR); uint savedTarget = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, restoredLR); LibRecomp.ARM9.Recomp.TailJump(ctx, savedTarget, ret); }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (restoredLR & 1) << 5, 0xFF);
      }
    }
  }
}
