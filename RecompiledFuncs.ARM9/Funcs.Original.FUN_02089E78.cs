// ============================================================
// FUN_02089e78  (FUNC)
// Entry     : 02089e78
// Exit      : 02089f94
// Size      : 284 bytes
// Calls     : 02089dd8, 02087204, 02094104
// ============================================================
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
  /// <summary>FUN_02089e78 — entry 02089e78, exit 02089f94, 284 bytes.</summary>
  // calls: 02089dd8, 02087204, 02094104
  public static void FUN_02089E78(RecompContext ctx)
  {
    Recomp.NoteEntry(34119288U);
    // The caller's return address without bit 0, used after the pop to detect an ordinary return.
    var __epilogue = ctx.R14 & ~1u;
    // A pending resume jumps straight to the matching call-site label, bypassing the push and the
    // 16-byte frame.
    if (Recomp.HasPendingResume)
    {
      if (Recomp.TakePendingResume(34119310U)) goto __r_02089e8e;
      if (Recomp.TakePendingResume(34119324U)) goto __r_02089e9c;
      if (Recomp.TakePendingResume(34119346U)) goto __r_02089eb2;
      if (Recomp.TakePendingResume(34119360U)) goto __r_02089ec0;
    }
    // 02089e78
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119264U, 4, true)
             + CPUTiming.FetchCycles(34119296U, 7, true);
    Recomp.NoteBlock(ctx, 34119288U);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119288U);
    var sp = ctx.R13 - 24u;
    // STMDB[R13!] regs=R3,R4,R5,R6,R7,R14
    NTRModern.ARM9.Memory.Write32(sp, ctx.R3);
    NTRModern.ARM9.Memory.Write32(sp + 4u, ctx.R4);
    NTRModern.ARM9.Memory.Write32(sp + 8u, ctx.R5);
    NTRModern.ARM9.Memory.Write32(sp + 12u, ctx.R6);
    NTRModern.ARM9.Memory.Write32(sp + 16u, ctx.R7);
    NTRModern.ARM9.Memory.Write32(sp + 20u, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
    ctx.R13 = ctx.R13 - 24u;
    // The 16 bytes of locals hold FUN_02094104's three stack arguments at [sp] to [sp+8] and the
    // byte it hands back at [sp+12].
    ctx.R13 = ctx.R13 - 16u;
    // R5 keeps the incoming index, and R4 becomes index * 176, the offset of its 176-byte record;
    // for index 2 that is 352.
    ctx.R5 = ctx.R0;
    ctx.R0 = 176u;
    {
      var LHSu = ctx.R5;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R4 = (uint)Ru;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34119364U);
    ctx.R7 = 35282666u;
    ctx.R4 = ctx.R0 * ctx.R4;
    // A signed halfword from the record at 35282666 + R4 is passed with R1 = 1 to FUN_02089DD8,
    // which keeps that 1 for its final call.
    ctx.R0 = Loads.SignedHalfword(ctx.R7 + ctx.R4);
    {
      ctx.N = (int)1u < 0;
      ctx.Z = 1u == 0u;
      ctx.R1 = 1u;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119128U, true);
    ctx.R14 = 34119311u;
    Recomp.PushActiveCall(34119310U);
    Funcs.FUN_02089DD8(ctx);                                           /* 02089dd8 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119310U)) return;
    __r_02089e8e:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119296U, 2, true);
    {
      var LHSu = ctx.R0;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R6 = (uint)Ru;
    }
    // A zero result skips all further work, and since R0 is still that zero, the method returns 0.
    if (ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119360U, true);
      goto __r_02089ec0;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119296U, 5, true);
    {
      var LHSu = ctx.R5;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R0 = (uint)Ru;
      ctx.R1 = 1u;
      ctx.N = (int)38u < 0;
      ctx.Z = 38u == 0u;
      ctx.R2 = 38u;
    }
    // FUN_02087204 gets R0 = the index, R1 = 1 and R2 = 38.
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107908U, true);
    ctx.R14 = 34119325u;
    Recomp.PushActiveCall(34119324U);
    Funcs.FUN_02087204(ctx);                                           /* 02087204 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119324U)) return;
    __r_02089e9c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119296U, 2, true)
             + CPUTiming.FetchCycles(34119328U, 9, true);
    ctx.R0 = 0u;
    // The stack arguments are 0, the index and 0.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R5);
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
    // R1 is the low byte of FUN_02089DD8's result, and R0 is the same record halfword reread
    // unsigned. R3 points at sp+12, where the call leaves a byte.
    ctx.R1 = ctx.R6 << 24;
    ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R4);
    {
      var Ru = ctx.R1 >> 24;
      ctx.C = (ctx.R1 & 8388608u) != 0u;
      ctx.R1 = Ru;
    }
    {
      ctx.N = (int)0u < 0;
      ctx.Z = 0u == 0u;
      ctx.R2 = 0u;
    }
    ctx.R3 = ctx.R13 + 12u;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34160900U, true);
    ctx.R14 = 34119347u;
    Recomp.PushActiveCall(34119346U);
    Funcs.FUN_02094104(ctx);                                           /* 02094104 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119346U)) return;
    __r_02089eb2:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119328U, 7, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34119368U);
    ctx.R3 = 35282736u;
    ctx.R0 = ctx.R13 + 12u;
    // The byte written at sp+12 chooses the destination record; a byte of 3 gives offset 528.
    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
    ctx.R0 = 176u;
    ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R4);
    ctx.R0 = ctx.R1 * ctx.R0;
    {
      ctx.N = (int)ctx.R0 < 0;
      ctx.Z = ctx.R0 == 0u;
    }
    // Copies the halfword at this offset in record R5 into the record chosen by that byte. R0
    // keeps the destination offset, which this path returns.
    NTRModern.ARM9.Memory.Write16(ctx.R3 + ctx.R0, (ushort)ctx.R2);
    __r_02089ec0:
    uint rpc0;
    // The epilogue runs again when the popped address is this epilogue's own start, popping one
    // more frame.
    while (true)
    {
      NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34119360U, 2, true);
      ctx.R13 = ctx.R13 + 16u;
      var spp0 = ctx.R13;
      // POP {R3,R4,R5,R6,R7,R14}
      var addPop0 = spp0;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(addPop0);
      ctx.R4 = NTRModern.ARM9.Memory.Read32(addPop0 + 4u);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(addPop0 + 8u);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(addPop0 + 12u);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(addPop0 + 16u);
      rpc0 = NTRModern.ARM9.Memory.Read32(addPop0 + 20u);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addPop0, 6, false);
      ctx.R13 = spp0 + 24u;
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(rpc0, (rpc0 & 1u) != 0);
      // Any popped address other than the caller's return address needs handling before the CPSR
      // update.
      if ((rpc0 & ~1u) != __epilogue)
      {
        if ((rpc0 & ~1u) == 34119360U) continue;
        // Addresses inside this method that are not its epilogue raise JumpError. Addresses
        // outside are jumped to indirectly, and TailJump then continues toward the caller's return
        // address.
        if ((rpc0 & ~1u) - 34119290U < 82U)
          throw Recomp.JumpError("FUN_02089E78", 34119362U, rpc0);
        var __ra0 = ctx.R14;
        Recomp.IndirectJump(ctx, rpc0);
        Recomp.TailJump(ctx, __ra0, __epilogue);
      }
      break;
    }
    // Bit 0 of the return address selects Thumb state on return, through CPSR bit 5.
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (rpc0 & 1u) << 5, 255);
    // 02089f94 -> exit
  }
        }
    }
}
