// ============================================================
// FUN_02089dd8  (FUNC)
// Entry     : 02089dd8
// Exit      : 02089e7c
// Size      : 164 bytes
// Calls     : 0206b9a8, 0204a298, 020122d8, 02094104
// ============================================================
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
  /// <summary>FUN_02089dd8 — entry 02089dd8, exit 02089e7c, 164 bytes.</summary>
  // calls: 0206b9a8, 0204a298, 020122d8, 02094104
  public static void FUN_02089DD8(RecompContext ctx)
  {
    Recomp.NoteEntry(34119128U);
    // The caller's return address with bit 0 cleared; the epilogue compares the popped return
    // address against it to tell an ordinary return from a jump elsewhere.
    var __epilogue = ctx.R14 & ~1u;
    // With a resume pending, control skips the prologue and goes to the label whose address
    // matches the one taken. The five saved registers and the 244-byte frame must therefore
    // already be on the stack from the earlier run.
    if (Recomp.HasPendingResume)
    {
      if (Recomp.TakePendingResume(34119142U)) goto __r_02089de6;
      if (Recomp.TakePendingResume(34119164U)) goto __r_02089dfc;
      if (Recomp.TakePendingResume(34119178U)) goto __r_02089e0a;
      if (Recomp.TakePendingResume(34119180U)) goto __r_02089e0c;
      if (Recomp.TakePendingResume(34119192U)) goto __r_02089e18;
      if (Recomp.TakePendingResume(34119206U)) goto __r_02089e26;
      if (Recomp.TakePendingResume(34119208U)) goto __r_02089e28;
      if (Recomp.TakePendingResume(34119212U)) goto __r_02089e2c;
      if (Recomp.TakePendingResume(34119220U)) goto __r_02089e34;
      if (Recomp.TakePendingResume(34119228U)) goto __r_02089e3c;
      if (Recomp.TakePendingResume(34119232U)) goto __r_02089e40;
      if (Recomp.TakePendingResume(34119236U)) goto __r_02089e44;
      if (Recomp.TakePendingResume(34119238U)) goto __r_02089e46;
      if (Recomp.TakePendingResume(34119240U)) goto __r_02089e48;
      if (Recomp.TakePendingResume(34119244U)) goto __r_02089e4c;
      if (Recomp.TakePendingResume(34119274U)) goto __r_02089e6a;
      if (Recomp.TakePendingResume(34119276U)) goto __r_02089e6c;
    }
    // 02089dd8
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119104U, 4, true)
             + CPUTiming.FetchCycles(34119136U, 3, true);
    Recomp.NoteBlock(ctx, 34119128U);
    // Pending scheduler events run once Cycles reaches NextEvent. The same check is made at each
    // block start noted with NoteBlock.
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119128U);
    // sp is the stack pointer after the push. R13 itself moves only after the five stores: first
    // by 20 bytes, then by 244 more bytes of locals.
    var sp = ctx.R13 - 20u;
    // STMDB[R13!] regs=R4,R5,R6,R7,R14
    NTRModern.ARM9.Memory.Write32(sp, ctx.R4);
    NTRModern.ARM9.Memory.Write32(sp + 4u, ctx.R5);
    NTRModern.ARM9.Memory.Write32(sp + 8u, ctx.R6);
    NTRModern.ARM9.Memory.Write32(sp + 12u, ctx.R7);
    NTRModern.ARM9.Memory.Write32(sp + 16u, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
    ctx.R13 = ctx.R13 - 20u;
    // Frame layout: [sp] to [sp+8] hold outgoing stack arguments for FUN_02094104, [sp+12] keeps
    // the incoming R1, [sp+16] keeps the first chosen pointer, and two buffers start at sp+20 and
    // sp+132.
    ctx.R13 = ctx.R13 - 244u;
    // R6 keeps the incoming R0 for the whole method. It goes to FUN_0206B9A8 on every pass and,
    // cut to 16 bits, to FUN_02094104 at the end.
    ctx.R6 = ctx.R0;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R1);
    // R4 is the stop flag and becomes the return value; R5 is the entry index.
    ctx.R4 = 0u;
    ctx.R5 = 0u;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119240U, true);
    // Enters the loop at its test, so with R5 = 0 the body runs first for entry 0.
    goto __r_02089e48;
    __r_02089de6:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119136U, 7, true);
    Recomp.NoteBlock(ctx, 34119142U);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119142U);
    ctx.R0 = 6u;
    ctx.R7 = ctx.R5;
    // R7 = R5 * 6 is the offset of entry R5 in a table of 6-byte entries at 35282592; for R5 = 3
    // it is 18.
    ctx.R7 = ctx.R0 * ctx.R7;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34119284U);
    ctx.R0 = 35282592u;
    ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R7);
    ctx.Z = ctx.R0 == 0u;
    // A zero halfword in the entry ends the search at once with R4 = 1, by way of e44 and e40, and
    // no calls are made.
    if (ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119236U, true);
      goto __r_02089e44;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119136U, 4, true);
    // The flag-setting add only copies R6 into R1, so FUN_0206B9A8 gets R0 = the buffer at sp+20
    // and R1 = the incoming value.
    ctx.R0 = ctx.R13 + 20u;
    {
      var LHSu = ctx.R6;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R1 = (uint)Ru;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33995176U, true);
    // The return address is the call-site address plus 1, so bit 0 is set. PushActiveCall records
    // this site so that an unwind can resume at it.
    ctx.R14 = 34119165u;
    Recomp.PushActiveCall(34119164U);
    Funcs.FUN_0206B9A8(ctx);                                           /* 0206b9a8 */
    Recomp.PopActiveCall();
    // During an unwind that cannot resume at this call site, the method returns at once and leaves
    // the unwind to its callers.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119164U)) return;
    __r_02089dfc:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119136U, 2, true)
             + CPUTiming.FetchCycles(34119168U, 3, true);
    ctx.R0 = 1u;
    // sp+128 is 108 bytes into the buffer at sp+20, and ~1 is 0xFFFFFFFE.
    ctx.R1 = Loads.Word(ctx.R13 + 128u);
    ctx.R0 = ~ctx.R0;
    {
      var LHSu = ctx.R1;
      var RHSu = ctx.R0;
      var Ru = LHSu - RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = LHSu >= RHSu;
      ctx.V = (int)((LHSu ^ RHSu) & (LHSu ^ Ru)) < 0;
    }
    // If that word equals 0xFFFFFFFE, the pointer passed on is 0; otherwise it is sp+20.
    if (!ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119178U, true);
      goto __r_02089e0a;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119168U, 2, true);
    {
      ctx.N = (int)0u < 0;
      ctx.Z = 0u == 0u;
      ctx.R0 = 0u;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119180U, true);
    goto __r_02089e0c;
    __r_02089e0a:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119168U, 1, true);
    ctx.R0 = ctx.R13 + 20u;
    __r_02089e0c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119168U, 6, true);
    // The pointer is parked in [sp+16] because R0 is reused for the second buffer and the first
    // FUN_0204A298 call.
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34119284U);
    ctx.R1 = 35282592u;
    ctx.R0 = ctx.R13 + 132u;
    ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R7);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33995176U, true);
    ctx.R14 = 34119193u;
    Recomp.PushActiveCall(34119192U);
    Funcs.FUN_0206B9A8(ctx);                                           /* 0206b9a8 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119192U)) return;
    __r_02089e18:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119168U, 4, true)
             + CPUTiming.FetchCycles(34119200U, 1, true);
    ctx.R0 = 1u;
    // sp+240 is likewise 108 bytes into the buffer at sp+132, so both buffers get the same
    // 0xFFFFFFFE test.
    ctx.R1 = Loads.Word(ctx.R13 + 240u);
    ctx.R0 = ~ctx.R0;
    {
      var LHSu = ctx.R1;
      var RHSu = ctx.R0;
      var Ru = LHSu - RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = LHSu >= RHSu;
      ctx.V = (int)((LHSu ^ RHSu) & (LHSu ^ Ru)) < 0;
    }
    if (!ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119206U, true);
      goto __r_02089e26;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 2, true);
    {
      ctx.N = (int)0u < 0;
      ctx.Z = 0u == 0u;
      ctx.R0 = 0u;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119208U, true);
    goto __r_02089e28;
    __r_02089e26:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 1, true);
    ctx.R0 = ctx.R13 + 132u;
    __r_02089e28:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 2, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33858200U, true);
    ctx.R14 = 34119213u;
    Recomp.PushActiveCall(34119212U);
    // The second buffer's pointer, or 0, is converted first, and its result is kept in R7 across
    // the next call.
    Funcs.FUN_0204A298(ctx);                                           /* 0204a298 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119212U)) return;
    __r_02089e2c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 4, true);
    {
      var LHSu = ctx.R0;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R7 = (uint)Ru;
    }
    ctx.R0 = Loads.Word(ctx.R13 + 16u);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33858200U, true);
    ctx.R14 = 34119221u;
    Recomp.PushActiveCall(34119220U);
    // This converts the first buffer's pointer, loaded back from [sp+16]. Afterwards R1 gets this
    // result and R0 the earlier one for FUN_020122D8.
    Funcs.FUN_0204A298(ctx);                                           /* 0204a298 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119220U)) return;
    __r_02089e34:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 4, true);
    ctx.R1 = ctx.R0;
    {
      var LHSu = ctx.R7;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      ctx.R0 = (uint)Ru;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33628888U, true);
    ctx.R14 = 34119229u;
    Recomp.PushActiveCall(34119228U);
    Funcs.FUN_020122D8(ctx);                                           /* 020122d8 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119228U)) return;
    __r_02089e3c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119200U, 2, true);
    ctx.Z = ctx.R0 == 0u;
    // A nonzero result moves on to the next entry. A zero result falls into e40 and ends the
    // search with R4 = 1.
    if (!ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119238U, true);
      goto __r_02089e46;
    }
    __r_02089e40:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 2, true);
    Recomp.NoteBlock(ctx, 34119232U);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34119232U);
    // Both stop cases meet here and branch past the loop test to e4c.
    ctx.R4 = 1u;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119244U, true);
    goto __r_02089e4c;
    __r_02089e44:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 1, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119232U, true);
    goto __r_02089e40;
    __r_02089e46:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 1, true);
    // Only this path advances the index; the stop paths leave R5 at the entry that stopped the
    // search.
    ctx.R5 = ctx.R5 + 1u;
    __r_02089e48:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 2, true);
    {
      var LHSu = ctx.R5;
      var RHSu = 12u;
      var Ru = LHSu - RHSu;
      ctx.N = (int)Ru < 0;
      ctx.V = (int)((LHSu ^ RHSu) & (LHSu ^ Ru)) < 0;
    }
    // N != V is the signed less-than test, so entries 0 to 11 are checked. After the twelfth pass
    // R4 is still 0.
    if (ctx.N != ctx.V)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119142U, true);
      goto __r_02089de6;
    }
    __r_02089e4c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 2, true);
    {
      var LHSu = ctx.R4;
      var RHSu = 1u;
      var Ru = LHSu - RHSu;
      ctx.Z = Ru == 0u;
    }
    // FUN_02094104 is called only when R4 == 1; otherwise the method returns 0.
    if (!ctx.Z)
    {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119276U, true);
      goto __r_02089e6c;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119232U, 8, true)
             + CPUTiming.FetchCycles(34119264U, 5, true);
    ctx.R2 = 0u;
    ctx.R1 = Loads.Word(ctx.R13 + 12u);
    // [sp], [sp+4] and [sp+8] carry the fifth to seventh arguments: 0, 0xFFFFFFFF (0 - 1) and 0.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
    {
      var LHSu = ctx.R2;
      var RHSu = 1u;
      var Ru = LHSu - RHSu;
      ctx.V = (int)((LHSu ^ RHSu) & (LHSu ^ Ru)) < 0;
      ctx.R0 = (uint)Ru;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
    // R0 becomes R6 zero-extended from its low 16 bits, so 0x12345 becomes 0x2345. R1 becomes the
    // saved incoming R1 kept to its low 8 bits; C takes the last bit shifted out.
    ctx.R0 = ctx.R6 << 16;
    ctx.R1 = ctx.R1 << 24;
    ctx.R0 = ctx.R0 >> 16;
    {
      var Ru = ctx.R1 >> 24;
      ctx.C = (ctx.R1 & 8388608u) != 0u;
      ctx.R1 = Ru;
    }
    {
      ctx.N = (int)0u < 0;
      ctx.Z = 0u == 0u;
      ctx.R3 = 0u;
    }
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34160900U, true);
    ctx.R14 = 34119275u;
    Recomp.PushActiveCall(34119274U);
    Funcs.FUN_02094104(ctx);                                           /* 02094104 */
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119274U)) return;
    __r_02089e6a:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34119264U, 1, true);
    // The result of FUN_02094104 replaces the flag and becomes the return value.
    ctx.R4 = ctx.R0;
    __r_02089e6c:
    NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34119264U, 3, true);
    {
      var LHSu = ctx.R4;
      var RHSu = 0u;
      var Ru = LHSu + RHSu;
      ctx.N = (int)Ru < 0;
      ctx.Z = Ru == 0u;
      ctx.C = Ru < LHSu;
      ctx.V = (int)((LHSu ^ Ru) & (RHSu ^ Ru)) < 0;
      // The flag-setting add copies R4 into R0, which is the value returned.
      ctx.R0 = (uint)Ru;
    }
    // Frees the 244 bytes of locals so that the pop reads the five saved registers.
    ctx.R13 = ctx.R13 + 244u;
    // POP {R4,R5,R6,R7,R14}
    var spp0 = ctx.R13;
    var addPop0 = spp0;
    ctx.R4 = NTRModern.ARM9.Memory.Read32(addPop0);
    ctx.R5 = NTRModern.ARM9.Memory.Read32(addPop0 + 4u);
    ctx.R6 = NTRModern.ARM9.Memory.Read32(addPop0 + 8u);
    ctx.R7 = NTRModern.ARM9.Memory.Read32(addPop0 + 12u);
    var rpc0 = NTRModern.ARM9.Memory.Read32(addPop0 + 16u);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addPop0, 5, false);
    ctx.R13 = spp0 + 20u;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(rpc0, (rpc0 & 1u) != 0);
    // A popped address equal to the caller's return address is an ordinary return.
    if ((rpc0 & ~1u) == __epilogue) goto __return_02089e7c;
    // A popped address that is one of this method's labels continues at that label.
    switch (rpc0 & ~1u)
    {
      case 34119142U: goto __r_02089de6;
      case 34119178U: goto __r_02089e0a;
      case 34119180U: goto __r_02089e0c;
      case 34119206U: goto __r_02089e26;
      case 34119208U: goto __r_02089e28;
      case 34119232U: goto __r_02089e40;
      case 34119236U: goto __r_02089e44;
      case 34119238U: goto __r_02089e46;
      case 34119240U: goto __r_02089e48;
      case 34119244U: goto __r_02089e4c;
      case 34119276U: goto __r_02089e6c;
    }
    // Any other address inside this method's range is not a known label and raises JumpError.
    // Addresses outside the range are jumped to indirectly, and TailJump then carries on toward
    // the caller's return address.
    if ((rpc0 & ~1u) - 34119130U < 158U)
      throw Recomp.JumpError("FUN_02089DD8", 34119280U, rpc0);
    var __ra0 = ctx.R14;
    Recomp.IndirectJump(ctx, rpc0);
    Recomp.TailJump(ctx, __ra0, __epilogue);
    __return_02089e7c:
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (rpc0 & 1u) << 5, 255);
    // 02089e7c -> exit
  }
        }
    }
}
