/*
 * Runs a fixed sequence of five calls on the emulated ARM9, using two words of its own stack frame
 * as scratch slots: the first call gets their addresses in R1 and R2, and their contents are read
 * back to set up the third call. The second call's R0 result is kept in R4 and passed to the
 * third, fourth and fifth calls. Each call is bracketed so that an unwinding run can stop here and
 * later re-enter just after that call through labels L0 to L4. The epilogue pops R1 to R5 and the
 * return address from the six-word frame built at entry.
 */
#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    /// <summary>
    /// Function 0x020685A8. (Default)
    /// Address range: 0x020685A8 - 0x020685E4
    /// </summary>
    public static void FUN_020685A8(LibRecomp.RecompContext ctx)
    {
      LibRecomp.ARM9.Recomp.NoteEntry(33981864);
      // Entry link value with the Thumb bit cleared, compared with the popped return address at
      // exit; for example a link value of 33981877 gives 33981876.
      uint ret = ctx.R14 & ~(uint)1;
      // Each address checked here is also a call site given to PushActiveCall below, so a pending
      // resume at that site jumps straight past its call and skips the prologue and every earlier
      // call.
      if (LibRecomp.ARM9.Recomp.HasPendingResume)
      {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981876))
          goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981886))
          goto L1;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981902))
          goto L2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981910))
          goto L3;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33981916))
          goto L4;
      }
      // The first block's fetch cost is added before the check below, so HandleEvents sees it;
      // scheduler events are checked only at entry, and later blocks only add cycles.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981856, 6, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33981864);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33981864); }
      {
        // Pushes R1 to R5 and the link register as six words, lowest address first, then lowers
        // R13 by 24; the epilogue reads the same layout back.
        uint esp = ctx.R13;
        uint saveAddr = esp - 24;
        NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R1);
        NTRModern.ARM9.Memory.Write32(saveAddr + 4, ctx.R2);
        NTRModern.ARM9.Memory.Write32(saveAddr + 8, ctx.R3);
        NTRModern.ARM9.Memory.Write32(saveAddr + 12, ctx.R4);
        NTRModern.ARM9.Memory.Write32(saveAddr + 16, ctx.R5);
        NTRModern.ARM9.Memory.Write32(saveAddr + 20, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 6, true);
        ctx.R13 = esp - 24;
      }
      {
        // R0 = 0 with N and Z set as a flags-setting move does; C and V keep their earlier values.
        uint loopSteady = 0;
        ctx.N = (int)(loopSteady) < 0;
        ctx.Z = loopSteady == 0;
        ctx.R0 = loopSteady;
      }
      // R1 and R2 point at the frame words at offsets 8 and 4, which hold the pushed R3 and R2
      // until something overwrites them; both words are read back after the second call.
      ctx.R1 = ctx.R13 + 8;
      ctx.R2 = ctx.R13 + 4;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712112, true);
      // The return address is the call site plus one, bit 0 marking Thumb state; the call site
      // value 33981876 is also the resume key for L0.
      ctx.R14 = 33981877;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981876);
      FUN_020267F0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      // While an unwind is in progress and this call site cannot resume, the method returns at
      // once without popping its frame.
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981876)) return;
      L0:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981856, 5, true);
      // Builds 512 in R5 as 2 shifted left by 8; R5 is used again to derive the third call's R1.
      ctx.R5 = 2;
      ctx.R5 = ctx.R5 << 8;
      {
        // Copies R5 into R0 as an add of zero, so C and V clear and N and Z follow the value: 512
        // gives N=0 and Z=0.
        uint loopSteady = ctx.R5;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R0 = loopNext;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536, true);
      ctx.R14 = 33981887;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981886);
      FUN_02026998(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981886)) return;
      L1:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981856, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33981888, 7, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
      // Charges the word read from the literal pool at 33981920 that supplies the constant loaded
      // into R2.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33981920);
      ctx.R2 = 0x02100304;
      // Storing the offset-4 word at offset 0 overwrites the pushed R1, so the epilogue restores
      // R1 to this word rather than to the value R1 had at entry.
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
      ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
      ctx.R4 = ctx.R0;
      {
        // R1 = R5 - 1 = 511, with subtract flags: C set because 512 >= 1, V clear.
        uint loopSteady = ctx.R5;
        uint val = 1;
        uint loopNext = loopSteady - val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopSteady >= val;
        ctx.V = (int)((loopSteady ^ val) & (loopSteady ^ loopNext)) < 0;
        ctx.R1 = loopNext;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33628756, true);
      ctx.R14 = 33981903;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981902);
      // Third call: R0 = second call's result, R1 = 511, R2 = the constant, R3 = the word at frame
      // offset 8, and the top of the frame holds the word from offset 4.
      FUN_02012254(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981902)) return;
      L2:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981888, 4, true);
      // Fourth call gets R0 = 0 and R1 = the second call's result saved in R4.
      ctx.R0 = 0;
      {
        uint loopSteady = ctx.R4;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R1 = loopNext;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33934968, true);
      ctx.R14 = 33981911;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981910);
      FUN_0205CE78(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981910)) return;
      L3:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981888, 3, true);
      {
        // Fifth call gets the saved result in R0.
        uint loopSteady = ctx.R4;
        uint val = 0;
        uint loopNext = loopSteady + val;
        ctx.N = (int)(loopNext) < 0;
        ctx.Z = loopNext == 0;
        ctx.C = loopNext < loopSteady;
        ctx.V = (int)((loopSteady ^ loopNext) & (val ^ loopNext)) < 0;
        ctx.R0 = loopNext;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384, true);
      ctx.R14 = 33981917;
      LibRecomp.ARM9.Recomp.PushActiveCall(33981916);
      FUN_02026CE8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33981916)) return;
      L4:
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981888, 1, true) + 1;
      {
        uint esp = ctx.R13;
        uint loadAddr = esp;
        // Pops the six-word frame into R1 to R5 and a local return address, raising R13 by 24 to
        // its value at entry.
        ctx.R1 = NTRModern.ARM9.Memory.Read32(loadAddr);
        ctx.R2 = NTRModern.ARM9.Memory.Read32(loadAddr + 4);
        ctx.R3 = NTRModern.ARM9.Memory.Read32(loadAddr + 8);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(loadAddr + 12);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(loadAddr + 16);
        uint restoredLR = NTRModern.ARM9.Memory.Read32(loadAddr + 20);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(loadAddr, 6, false);
        ctx.R13 = esp + 24;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(restoredLR, (restoredLR & 1) != 0);
        // When the popped address differs from ret, a target inside this function past its first
        // instruction (33981866 to 33981923) throws JumpError; any other target is followed
        // through IndirectJump and then TailJump toward ret.
        if ((restoredLR & ~(uint)1) != ret) { if ((restoredLR & ~(uint)1) is >= 33981866 and < 33981924) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020685A8", 33981916, restoredLR); uint savedTarget = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, restoredLR); LibRecomp.ARM9.Recomp.TailJump(ctx, savedTarget, ret); }
        // CPSR bit 5 is the Thumb state bit, taken here from bit 0 of the return address.
        ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (restoredLR & 1) << 5, 0xFF);
      }
    }
  }
}
