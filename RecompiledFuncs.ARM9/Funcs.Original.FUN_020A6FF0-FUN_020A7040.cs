/*
 * Two Thumb routines run here as C# against the emulated ARM9 register context. Each charges fetch
 * cycles to the scheduler and keeps its guest stack frame in emulated memory. FUN_020A6FF0 takes
 * an object in R0 and gets a value from FUN_020B0034 using the word at offset 0x28. It then passes
 * an 8-byte stack buffer and the result of FUN_020A675C to FUN_020A67B4, and tests the sign of
 * FUN_020A6F44: it returns -1 when that result is negative and 1 otherwise, calling FUN_020B0008
 * only on the second path and FUN_020A414C on the buffer on both. FUN_020A7040 starts the same way
 * but returns -1 or 0 from that sign, and each normal exit checks the popped return address first.
 */
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
 // Function: FUN_020A6FF0
 // Address: 0x020a6ff0 - 0x020a7040

 public static void FUN_020A6FF0(LibRecomp.RecompContext ctx)
 {
  LibRecomp.ARM9.Recomp.NoteEntry(0x020a6ff0);
  // Bit 0 is cleared so a Thumb return address (odd) compares equal to the same address without
  // the Thumb bit when the popped return address is checked at exit.
  uint entry_lr = ctx.R14 & 0xfffffffe;
  // Each TakePendingResume address is the return point of one call below; a match jumps to the
  // label after that call, skipping the prologue and earlier steps, so the code relies on
  // registers and the stack frame being as they were at that call.
  if (LibRecomp.ARM9.Recomp.HasPendingResume)
  {
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a6ffa))
          goto label_20a6ffa;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a700a))
          goto label_20a700a;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a7014))
          goto label_20a7014;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a701e))
          goto label_20a701e;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a7028))
          goto label_20a7028;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a702e))
          goto label_20a702e;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a7036))
          goto label_20a7036;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a703c))
          goto label_20a703c;
  }
  // The block address argument is 0x020a6ff0 rounded down to a 32-byte boundary; later charges
  // split at the next boundary, 0x020a7000.
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a6fe0, 5, true);
  LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a6ff0);
  // Due scheduler events are serviced once per entry, before the frame is built.
  if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a6ff0); }
  // R2, R3, R4, R5, R6 and R14 are pushed as one 24-byte frame; the R2 and R3 slots at SP and SP+4
  // then serve as an 8-byte local buffer.
  uint sp4030 = ctx.R13;
  ctx.R13 = sp4030 - 0x0018;
  NTRModern.ARM9.Memory.Write32(sp4030 - 0x18, ctx.R2);
  NTRModern.ARM9.Memory.Write32(sp4030 - 0x14, ctx.R3);
  NTRModern.ARM9.Memory.Write32(sp4030 - 0x10, ctx.R4);
  NTRModern.ARM9.Memory.Write32(sp4030 - 0xc, ctx.R5);
  NTRModern.ARM9.Memory.Write32(sp4030 - 0x8, ctx.R6);
  NTRModern.ARM9.Memory.Write32(sp4030 - 0x4, ctx.R14);
  // The six-word push is credited back through SequentialSaving with true; the pops at exit make
  // the same adjustment with false.
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp4030 - 0x18, 6, true);
  // Adding zero is a flag-setting move: N and Z follow the value, while C and V always end clear
  // because sum equals r12 and (r12 ^ sum) is zero. R5 keeps the object pointer for the rest of
  // the routine.
  uint r12_250 = ctx.R0;
  uint r3_250 = 0x00000000;
  uint sum_250 = r12_250 + r3_250;
  ctx.N = (int)sum_250 < 0;
  ctx.Z = sum_250 == 0x00000000;
  ctx.C = sum_250 < r12_250;
  ctx.V = ((int)((r12_250 ^ sum_250) & (r3_250 ^ sum_250))) < 0;
  ctx.R5 = sum_250;
  // The word at object+0x28 goes in R1, with the object still in R0, for FUN_020B0034.
  ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x28);
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0034, true);
  // The return address is the call's resume point with bit 0 set for Thumb; PushActiveCall and
  // PopActiveCall bracket the call with the same point.
  ctx.R14 = 0x020a6ffb;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a6ffa);
  Funcs.FUN_020B0034(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  // If the runtime is unwinding and cannot resume at this call site, the routine returns at once,
  // leaving its frame pushed and skipping the epilogue.
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a6ffa)) { return; }
  label_20a6ffa:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a6fe0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7000, 5, true);
  // R4 keeps the FUN_020B0034 result. Its word at +0x4 is dereferenced at +0x1c to form R1, while
  // R0 becomes the word at object+0x8c.
  ctx.R4 = ctx.R0;
  ctx.R0 = ctx.R5;
  ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4);
  uint r12_260 = ctx.R0;
  uint r3_260 = 0x0000008c;
  uint sum_260 = r12_260 + r3_260;
  ctx.N = (int)sum_260 < 0;
  ctx.Z = sum_260 == 0x00000000;
  ctx.C = sum_260 < r12_260;
  ctx.V = ((int)((r12_260 ^ sum_260) & (r3_260 ^ sum_260))) < 0;
  ctx.R0 = sum_260;
  ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
  ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x1c);
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a675c, true);
  ctx.R14 = 0x020a700b;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a700a);
  Funcs.FUN_020A675C(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a700a)) { return; }
  label_20a700a:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7000, 5, true);
  // R6 holds the buffer address at SP, used as R0 here and again for FUN_020B0008 and
  // FUN_020A414C; R1 is the FUN_020A675C result.
  ctx.R6 = ctx.R13;
  ctx.R1 = ctx.R0;
  uint r12_270 = ctx.R6;
  uint r3_270 = 0x00000000;
  uint sum_270 = r12_270 + r3_270;
  ctx.N = (int)sum_270 < 0;
  ctx.Z = sum_270 == 0x00000000;
  ctx.C = sum_270 < r12_270;
  ctx.V = ((int)((r12_270 ^ sum_270) & (r3_270 ^ sum_270))) < 0;
  ctx.R0 = sum_270;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a67b4, true);
  ctx.R14 = 0x020a7015;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a7014);
  Funcs.FUN_020A67B4(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a7014)) { return; }
  label_20a7014:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7000, 5, true);
  // FUN_020A6F44 gets the buffer's second word (SP+4), the word at +0x4 of the FUN_020B0034
  // result, and the object.
  ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4);
  ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4);
  uint r12_280 = ctx.R5;
  uint r3_280 = 0x00000000;
  uint sum_280 = r12_280 + r3_280;
  ctx.N = (int)sum_280 < 0;
  ctx.Z = sum_280 == 0x00000000;
  ctx.C = sum_280 < r12_280;
  ctx.V = ((int)((r12_280 ^ sum_280) & (r3_280 ^ sum_280))) < 0;
  ctx.R2 = sum_280;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6f44, true);
  ctx.R14 = 0x020a701f;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a701e);
  Funcs.FUN_020A6F44(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a701e)) { return; }
  label_20a701e:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7000, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 1, true);
  // This compares R0 with zero. With r3 zero, V is always false, so N == V reduces to R0 being
  // non-negative as a signed value: R0 = 0xFFFFFFFF sets N and falls through to the -1 path, while
  // R0 = 0 or 5 jumps to label_20a702e.
  uint r12_290 = ctx.R0;
  uint r3_290 = 0x00000000;
  uint diff_290 = r12_290 - r3_290;
  ctx.N = (int)diff_290 < 0;
  ctx.V = ((int)((r12_290 ^ r3_290) & (r12_290 ^ diff_290))) < 0;
  if (ctx.N == ctx.V)
  {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a702e, true);
      goto label_20a702e;
  }
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 3, true);
  // On the negative path FUN_020A414C is called on the buffer, then the routine returns -1.
  uint r12_300 = ctx.R6;
  uint r3_300 = 0x00000000;
  uint sum_300 = r12_300 + r3_300;
  ctx.N = (int)sum_300 < 0;
  ctx.Z = sum_300 == 0x00000000;
  ctx.C = sum_300 < r12_300;
  ctx.V = ((int)((r12_300 ^ sum_300) & (r3_300 ^ sum_300))) < 0;
  ctx.R0 = sum_300;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
  ctx.R14 = 0x020a7029;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a7028);
  Funcs.FUN_020A414C(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a7028)) { return; }
  label_20a7028:
  NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 3, true);
  ctx.R0 = 0x00000000;
  // ~0 gives 0xFFFFFFFF, the -1 return value; N is set and Z cleared, while C and V are left
  // unchanged.
  uint r0_310 = ~ctx.R0;
  ctx.N = ((int)r0_310) < 0;
  ctx.Z = r0_310 == 0x00000000;
  ctx.R0 = r0_310;
  // R2 and R3 are reloaded from the buffer slots, so they come back holding whatever those slots
  // contain now rather than the caller's values.
  uint sp4600 = ctx.R13;
  ctx.R2 = NTRModern.ARM9.Memory.Read32(sp4600);
  ctx.R3 = NTRModern.ARM9.Memory.Read32(sp4600 + 0x4);
  ctx.R4 = NTRModern.ARM9.Memory.Read32(sp4600 + 0x8);
  ctx.R5 = NTRModern.ARM9.Memory.Read32(sp4600 + 0xc);
  ctx.R6 = NTRModern.ARM9.Memory.Read32(sp4600 + 0x10);
  uint lr_200 = NTRModern.ARM9.Memory.Read32(sp4600 + 0x14);
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp4600, 6, false);
  ctx.R13 = sp4600 + 0x18;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr_200, (lr_200 & 0x1) != 0);
  // A popped return address that differs from the entry one is resolved here: label_20a702e
  // resumes inside this routine, any other address inside it raises JumpError, and an outside
  // address goes through IndirectJump and then TailJump.
  if ((lr_200 & 0xfffffffe) != entry_lr)
  {
      if ((lr_200 & 0xfffffffe) == 0x020a702e)
          goto label_20a702e;
      // Unsigned subtraction tests 0x020a6ff2 <= address < 0x020a7040 in one compare, since an
      // address below the start wraps to a large value. For 0x020a7000 the difference is 0xE,
      // under 0x4E, so it throws.
      if ((lr_200 & 0xfffffffe) - 0x020a6ff2 < (0x020a7040 - 0x020a6ff2))
      {
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6FF0", 0x020a702c, lr_200);
      }
      // R14 is captured before IndirectJump runs and is passed with entry_lr to TailJump.
      uint temp_lr = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr_200);
      LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr, entry_lr);
  }
  // Bit 0 of the return address is copied into the CPSR T bit (bit 5), leaving the other bits as
  // they were.
  ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)lr_200 & 1) << 5), 0xFF);
  return;
  // On the non-negative path FUN_020B0008 gets the object and the buffer, FUN_020A414C then gets
  // the buffer, and the routine returns 1.
  label_20a702e:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 4, true);
  ctx.R0 = ctx.R5;
  uint r12_320 = ctx.R6;
  uint r3_320 = 0x00000000;
  uint sum_320 = r12_320 + r3_320;
  ctx.N = (int)sum_320 < 0;
  ctx.Z = sum_320 == 0x00000000;
  ctx.C = sum_320 < r12_320;
  ctx.V = ((int)((r12_320 ^ sum_320) & (r3_320 ^ sum_320))) < 0;
  ctx.R1 = sum_320;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0008, true);
  ctx.R14 = 0x020a7037;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a7036);
  Funcs.FUN_020B0008(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a7036)) { return; }
  label_20a7036:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 3, true);
  uint r12_330 = ctx.R6;
  uint r3_330 = 0x00000000;
  uint sum_330 = r12_330 + r3_330;
  ctx.N = (int)sum_330 < 0;
  ctx.Z = sum_330 == 0x00000000;
  ctx.C = sum_330 < r12_330;
  ctx.V = ((int)((r12_330 ^ sum_330) & (r3_330 ^ sum_330))) < 0;
  ctx.R0 = sum_330;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
  ctx.R14 = 0x020a703d;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a703c);
  Funcs.FUN_020A414C(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a703c)) { return; }
  label_20a703c:
  NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7020, 2, true);
  // Loading 1 clears N and Z and leaves C and V unchanged.
  uint r0_340 = 0x00000001;
  ctx.N = ((int)r0_340) < 0;
  ctx.Z = r0_340 == 0x00000000;
  ctx.R0 = r0_340;
  // This epilogue matches the -1 path, including the buffer reload into R2 and R3 and the
  // return-address check.
  uint sp4814 = ctx.R13;
  ctx.R2 = NTRModern.ARM9.Memory.Read32(sp4814);
  ctx.R3 = NTRModern.ARM9.Memory.Read32(sp4814 + 0x4);
  ctx.R4 = NTRModern.ARM9.Memory.Read32(sp4814 + 0x8);
  ctx.R5 = NTRModern.ARM9.Memory.Read32(sp4814 + 0xc);
  ctx.R6 = NTRModern.ARM9.Memory.Read32(sp4814 + 0x10);
  uint lr_210 = NTRModern.ARM9.Memory.Read32(sp4814 + 0x14);
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp4814, 6, false);
  ctx.R13 = sp4814 + 0x18;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr_210, (lr_210 & 0x1) != 0);
  if ((lr_210 & 0xfffffffe) != entry_lr)
  {
      if ((lr_210 & 0xfffffffe) == 0x020a702e)
          goto label_20a702e;
      if ((lr_210 & 0xfffffffe) - 0x020a6ff2 < (0x020a7040 - 0x020a6ff2))
      {
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6FF0", 0x020a703e, lr_210);
      }
      uint temp_lr = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr_210);
      LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr, entry_lr);
  }
  ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)lr_210 & 1) << 5), 0xFF);
 }

 // Function: FUN_020A7040
 // Address: 0x020a7040 - 0x020a7062

 public static void FUN_020A7040(LibRecomp.RecompContext ctx)
 {
  LibRecomp.ARM9.Recomp.NoteEntry(0x020a7040);
  uint entry_lr = ctx.R14 & 0xfffffffe;
  if (LibRecomp.ARM9.Recomp.HasPendingResume)
  {
      // Resume points here are the two call sites plus label_20a705c and label_20a705e, which the
      // sign branches below also reach.
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a704a))
          goto label_20a704a;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a7054))
          goto label_20a7054;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a705c))
          goto label_20a705c;
      if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a705e))
          goto label_20a705e;
  }
  // Entry mirrors FUN_020A6FF0: charge the fetch, note the block, service due events.
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 5, true);
  LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a7040);
  if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a7040); }
  // Only R4 and R14 are pushed, an 8-byte frame, and R4 keeps the object pointer across both
  // calls.
  uint sp4770 = ctx.R13;
  ctx.R13 = sp4770 - 0x0008;
  NTRModern.ARM9.Memory.Write32(sp4770 - 0x8, ctx.R4);
  NTRModern.ARM9.Memory.Write32(sp4770 - 0x4, ctx.R14);
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp4770 - 0x8, 2, true);
  uint r12_440 = ctx.R0;
  uint r3_440 = 0x00000000;
  uint sum_440 = r12_440 + r3_440;
  ctx.N = (int)sum_440 < 0;
  ctx.Z = sum_440 == 0x00000000;
  ctx.C = sum_440 < r12_440;
  ctx.V = ((int)((r12_440 ^ sum_440) & (r3_440 ^ sum_440))) < 0;
  ctx.R4 = sum_440;
  ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x28);
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0034, true);
  ctx.R14 = 0x020a704b;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a704a);
  Funcs.FUN_020B0034(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a704a)) { return; }
  label_20a704a:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 5, true);
  // R0 and R1 both become the word at +0x4 of the FUN_020B0034 result, and R2 the object, for
  // FUN_020A6F44.
  ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
  ctx.R2 = ctx.R4;
  uint r12_450 = ctx.R0;
  uint r3_450 = 0x00000000;
  uint sum_450 = r12_450 + r3_450;
  ctx.N = (int)sum_450 < 0;
  ctx.Z = sum_450 == 0x00000000;
  ctx.C = sum_450 < r12_450;
  ctx.V = ((int)((r12_450 ^ sum_450) & (r3_450 ^ sum_450))) < 0;
  ctx.R1 = sum_450;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6f44, true);
  ctx.R14 = 0x020a7055;
  LibRecomp.ARM9.Recomp.PushActiveCall(0x020a7054);
  Funcs.FUN_020A6F44(ctx);
  LibRecomp.ARM9.Recomp.PopActiveCall();
  if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a7054)) { return; }
  label_20a7054:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 2, true);
  // This is the same sign test as in FUN_020A6FF0: a non-negative result goes to label_20a705c and
  // loads 0, and a negative one loads 1.
  uint r12_460 = ctx.R0;
  uint r3_460 = 0x00000000;
  uint diff_460 = r12_460 - r3_460;
  ctx.N = (int)diff_460 < 0;
  ctx.V = ((int)((r12_460 ^ r3_460) & (r12_460 ^ diff_460))) < 0;
  if (ctx.N == ctx.V)
  {
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a705c, true);
      goto label_20a705c;
  }
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 2, true);
  ctx.R0 = 0x00000001;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a705e, true);
  goto label_20a705e;
  label_20a705c:
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 1, true);
  ctx.R0 = 0x00000000;
  label_20a705e:
  NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7040, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a7060, 1, true);
  // Negation maps 0 to 0 and 1 to 0xFFFFFFFF, so the routine returns 0 when FUN_020A6F44 is
  // non-negative and -1 otherwise. C is set only for 0, where 0 >= R0 holds, and V stays clear in
  // both cases.
  uint r12_470 = 0x00000000;
  uint r3_470 = ctx.R0;
  uint r0_470 = r12_470 - r3_470;
  ctx.N = (int)r0_470 < 0;
  ctx.Z = r0_470 == 0x00000000;
  ctx.C = r12_470 >= r3_470;
  ctx.V = ((int)((r12_470 ^ r3_470) & (r12_470 ^ r0_470))) < 0;
  ctx.R0 = r0_470;
  uint sp4914 = ctx.R13;
  // R4 is restored and the return address read from the two-word frame.
  ctx.R4 = NTRModern.ARM9.Memory.Read32(sp4914);
  uint lr_220 = NTRModern.ARM9.Memory.Read32(sp4914 + 0x4);
  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp4914, 2, false);
  ctx.R13 = sp4914 + 0x8;
  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr_220, (lr_220 & 0x1) != 0);
  // Both branch labels are accepted as return addresses; any other address from 0x020a7042 up to
  // 0x020a7062 raises JumpError.
  if ((lr_220 & 0xfffffffe) != entry_lr)
  {
      if ((lr_220 & 0xfffffffe) == 0x020a705c)
          goto label_20a705c;
      if ((lr_220 & 0xfffffffe) == 0x020a705e)
          goto label_20a705e;
      if ((lr_220 & 0xfffffffe) - 0x020a7042 < (0x020a7062 - 0x020a7042))
      {
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7040", 0x020a7060, lr_220);
      }
      uint temp_lr = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr_220);
      LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr, entry_lr);
  }
  ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)lr_220 & 1) << 5), 0xFF);
 }

    }
}
