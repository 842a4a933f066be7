/*
 * Two ARM9 Thumb-style routines run against a RecompContext. Each one pushes R4 and R14 onto the
 * emulated stack and copies the R0 argument into R4. It then calls one or two other routines,
 * returns the preserved value in R0, restores R4 and returns to the popped address. Cycle costs go
 * into Scheduler.Cycles, and pending events are handled once that count reaches
 * Scheduler.NextEvent. A pending resume for a call's return address skips the blocks that already
 * ran, so execution continues right after that call.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
#pragma warning disable CS0162
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
  public static partial class Original {
    // Function: FUN_020c8fb8@0x020c8fb8
    public static void FUN_020C8FB8(RecompContext ctx) {
      Recomp.NoteEntry(0x020C8FB8u);
      // Bit 0, the Thumb flag, is cleared so that the final comparison with the popped return
      // address ignores the instruction-set bit.
      uint entryReturn = ctx.R14 & ~1U;
      // l0x020c8fb8
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C8FC0u)) {
      // This block runs only when no pending resume for 0x020C8FC0 was taken; otherwise control
      // goes straight to the epilogue.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FA0u, 4, true);
      Recomp.NoteBlock(ctx, 0x020C8FB8u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
      Recomp.HandleEvents(ctx, 0x020C8FB8u); }
      uint sp = ctx.R13;
      uint frame = sp - 8U;
      // R4 goes at the lower word and R14 four bytes above it, which matches the order the
      // epilogue reads them back.
      Memory.Write32(frame, ctx.R4);
      Memory.Write32(frame + 4, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
      ctx.R13 = sp - 8U;
      uint src = ctx.R0;
      uint zero = 0x00000000U;
      uint sum = src + zero;
      // Adding zero sets flags like a move: C and V are always false, and N and Z follow the
      // value, so R0 = 0 gives Z = true.
      ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < src; ctx.V = (int)((src ^ sum) & (zero ^ sum)) < 0;
      ctx.R4 = sum;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
      // The return address has bit 0 set, marking Thumb state at 0x020C8FC0.
      ctx.R14 = 0x020C8FC1u;
      Recomp.PushActiveCall(0x020C8FC0u);
      FUN_020C4FE8(ctx);
      Recomp.PopActiveCall();
      // While unwinding, the routine returns at once unless the resume targets this call site,
      // leaving the pushed frame in place.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8FC0u)) return; }
      // l0x020c8fc0
      Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x020C8FC0u, 2, true);
      uint saved = ctx.R4;
      uint zeroOut = 0x00000000U;
      uint result = saved + zeroOut;
      ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < saved; ctx.V = (int)((saved ^ result) & (zeroOut ^ result)) < 0;
      ctx.R0 = result;
      uint spOut = ctx.R13;
      uint frameOut = spOut;
      ctx.R4 = Memory.Read32(frameOut);
      uint target = Memory.Read32(frameOut + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(frameOut, 2, false);
      ctx.R13 = spOut + 8U;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
    // The unsigned subtraction wraps for lower addresses, so only targets from 0x020C8FBA to
    // 0x020C8FC3 raise the error. For example, 0x020C8FC1 masks to 0x020C8FC0, which gives 6 < 10.
    // Any other mismatched target is run as an indirect jump followed by a tail jump.
    if ((target & ~1U) != entryReturn) { if ((target & ~1U) - 0x020C8FBAU < 0x0000000AU) throw Recomp.JumpError("FUN_020C8FB8", 0x020C8FC2u, target); uint retAddr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retAddr, entryReturn); }
    // CPSR bit 5 (Thumb state) is copied from bit 0 of the return address.
    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((target & 1U) << 5), 0x000000FFU);
    }
    // Function: FUN_020c8fc4@0x020c8fc4
    public static void FUN_020C8FC4(RecompContext ctx) {
      Recomp.NoteEntry(0x020C8FC4u);
      uint entryReturn = ctx.R14 & ~1U;
      // l0x020c8fc4
      int resumePoint = 0;
      // Resume point 1 continues after the first call and point 2 after the second. Point 0 means
      // the routine starts from the beginning.
      if (Recomp.HasPendingResume) {
      if (Recomp.TakePendingResume(0x020C8FCCu)) resumePoint = 1;
      else if (Recomp.TakePendingResume(0x020C8FD2u)) resumePoint = 2; }
      if (resumePoint == 0) {
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FC0u, 4, true);
      Recomp.NoteBlock(ctx, 0x020C8FC4u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
      Recomp.HandleEvents(ctx, 0x020C8FC4u); }
      uint sp = ctx.R13;
      uint frame = sp - 8U;
      Memory.Write32(frame, ctx.R4);
      Memory.Write32(frame + 4, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
      ctx.R13 = sp - 8U;
      uint src = ctx.R0;
      uint zero = 0x00000000U;
      uint sum = src + zero;
      ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < src; ctx.V = (int)((src ^ sum) & (zero ^ sum)) < 0;
      ctx.R4 = sum;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8u, true);
      ctx.R14 = 0x020C8FCDu;
      Recomp.PushActiveCall(0x020C8FCCu);
      FUN_020C4FE8(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8FCCu)) return; }
      // l0x020c8fcc
      if (resumePoint <= 1) {
      // This block runs on a fresh entry or when resuming after the first call, and passes the
      // saved R4 back in R0 to the second routine.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8FC0u, 3, true);
      uint saved = ctx.R4;
      uint zeroArg = 0x00000000U;
      uint arg = saved + zeroArg;
      ctx.N = (int)arg < 0; ctx.Z = arg == 0; ctx.C = arg < saved; ctx.V = (int)((saved ^ arg) & (zeroArg ^ arg)) < 0;
      ctx.R0 = arg;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
      ctx.R14 = 0x020C8FD3u;
      Recomp.PushActiveCall(0x020C8FD2u);
      FUN_0205799C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8FD2u)) return; }
      // l0x020c8fd2
      Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x020C8FC0u, 2, true);
      uint savedOut = ctx.R4;
      uint zeroOut = 0x00000000U;
      uint result = savedOut + zeroOut;
      ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < savedOut; ctx.V = (int)((savedOut ^ result) & (zeroOut ^ result)) < 0;
      ctx.R0 = result;
      uint spOut = ctx.R13;
      uint frameOut = spOut;
      ctx.R4 = Memory.Read32(frameOut);
      uint target = Memory.Read32(frameOut + 4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(frameOut, 2, false);
      ctx.R13 = spOut + 8U;
      Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
    // This error range covers 0x020C8FC6 through 0x020C8FD5 and so spans this routine's body.
    if ((target & ~1U) != entryReturn) { if ((target & ~1U) - 0x020C8FC6U < 0x00000010U) throw Recomp.JumpError("FUN_020C8FC4", 0x020C8FD4u, target); uint retAddr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retAddr, entryReturn); }
    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((target & 1U) << 5), 0x000000FFU);
    }
  }
}
