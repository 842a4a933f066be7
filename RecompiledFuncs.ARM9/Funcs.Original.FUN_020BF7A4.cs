/*
 * Emulates one ARM routine that advances a state object whose address arrives in R0 and stays in
 * R4 throughout, together with a second object reached through the word at offset 48 of it. When
 * bit 0 of the halfword flags at offset 34 is set, it repeats a batch of calls until FUN_020BF3BC
 * returns 4, clears that bit, stores an indirect call's result at offset 36 and returns early.
 * Otherwise it steps an 8-byte entry table and a list of 4-byte records, tests bytes 12 to 15 of
 * the object, makes further direct and indirect calls and updates status bits in the flags before
 * returning. Registers live in ctx, data in emulated memory, each block adds its cost to
 * Scheduler.Cycles, and each loop head gives HandleEvents a chance to run. Calls are bracketed by
 * PushActiveCall/PopActiveCall, and both exits pop the six-word frame the prologue pushed, jumping
 * inside this method when the popped return value does not match the caller's.
 */
namespace RecompiledFuncs.ARM9
{
  public static partial class Funcs
  {
    public static partial class Original
    {
      /// <summary>
      /// Takes all input from ctx and emulated memory: R0 holds the object address and R14 the
      /// caller's return value. On a normal exit R3 to R7 are reloaded from the stack frame and R13
      /// is back at its entry value. Other registers keep whatever the last block or callee left in
      /// them.
      /// </summary>
      public static void FUN_020BF7A4(LibRecomp.RecompContext ctx)
      {
        // Records entry at this routine's own address. This is the same address that the first
        // block checks for HandleEvents, and the address the out-of-range test at both exits is
        // measured from.
        LibRecomp.ARM9.Recomp.NoteEntry(34338724u);
        // Bit 0 is cleared so the comparison is made on the address alone. Both exits compare the
        // popped return value, also masked, against this to choose between a plain return and a
        // jump.
        uint returnAddress = ctx.R14 & 4294967294U;
        // A pending resume skips the prologue and lands directly in the block whose address
        // TakePendingResume accepts. Candidates are tried in ascending order and the first match
        // wins, so the frame on the stack and the values R4 to R7 hold must already be what that
        // block expects. With no match, control falls through to the normal entry below.
        if (LibRecomp.ARM9.Recomp.HasPendingResume)
        {
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338744U))
            goto Block_020BF7B8;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338764U))
            goto Block_020BF7CC;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338776U))
            goto Block_020BF7D8;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338808U))
            goto Block_020BF7F8;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338812U))
            goto Block_020BF7FC;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338818U))
            goto Block_020BF802;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338838U))
            goto Block_020BF816;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338842U))
            goto Block_020BF81A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338876U))
            goto Block_020BF83C;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338884U))
            goto Block_020BF844;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338898U))
            goto Block_020BF852;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338908U))
            goto Block_020BF85C;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338918U))
            goto Block_020BF866;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338932U))
            goto Block_020BF874;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338944U))
            goto Block_020BF880;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338954U))
            goto Block_020BF88A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338960U))
            goto Block_020BF890;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338966U))
            goto Block_020BF896;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34338992U))
            goto Block_020BF8B0;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339004U))
            goto Block_020BF8BC;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339030U))
            goto Block_020BF8D6;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339044U))
            goto Block_020BF8E4;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339058U))
            goto Block_020BF8F2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339070U))
            goto Block_020BF8FE;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339074U))
            goto Block_020BF902;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339092U))
            goto Block_020BF914;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339104U))
            goto Block_020BF920;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339108U))
            goto Block_020BF924;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339120U))
            goto Block_020BF930;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339152U))
            goto Block_020BF950;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339154U))
            goto Block_020BF952;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339156U))
            goto Block_020BF954;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339190U))
            goto Block_020BF976;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339194U))
            goto Block_020BF97A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339196U))
            goto Block_020BF97C;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339210U))
            goto Block_020BF98A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339226U))
            goto Block_020BF99A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339230U))
            goto Block_020BF99E;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339234U))
            goto Block_020BF9A2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339260U))
            goto Block_020BF9BC;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339264U))
            goto Block_020BF9C0;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339266U))
            goto Block_020BF9C2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339280U))
            goto Block_020BF9D0;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339282U))
            goto Block_020BF9D2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339288U))
            goto Block_020BF9D8;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339330U))
            goto Block_020BFA02;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339342U))
            goto Block_020BFA0E;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339354U))
            goto Block_020BFA1A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339370U))
            goto Block_020BFA2A;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339398U))
            goto Block_020BFA46;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339412U))
            goto Block_020BFA54;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339424U))
            goto Block_020BFA60;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339456U))
            goto Block_020BFA80;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339462U))
            goto Block_020BFA86;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339468U))
            goto Block_020BFA8C;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339494U))
            goto Block_020BFAA6;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339506U))
            goto Block_020BFAB2;
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34339532U))
            goto Block_020BFACC;
        }
        // Every block opens by adding its instruction-fetch cost to Scheduler.Cycles. Blocks that
        // a loop can return to also call NoteBlock, and they call HandleEvents once Cycles has
        // reached NextEvent, so pending events run before the block's work rather than after a
        // long loop.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338720U, 6, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34338724U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34338724U);
        // Builds the six-word frame below the incoming R13: saved R3 at SP-24, then R4, R5, R6, R7
        // and R14 at SP-4. Both epilogues read the same layout back from the new R13.
        uint savedSp = ctx.R13;
        uint pushAddress = savedSp - 24U;
        NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R3);
        NTRModern.ARM9.Memory.Write32(pushAddress + 4U, ctx.R4);
        NTRModern.ARM9.Memory.Write32(pushAddress + 8U, ctx.R5);
        NTRModern.ARM9.Memory.Write32(pushAddress + 12U, ctx.R6);
        NTRModern.ARM9.Memory.Write32(pushAddress + 16U, ctx.R7);
        NTRModern.ARM9.Memory.Write32(pushAddress + 20U, ctx.R14);
        // The six stores are consecutive words, so the helper's saving for a sequential run is
        // taken back off the cycle count after the writes.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 6, true);
        // R13 is lowered only after all six writes. The lowest slot, which holds the saved R3, is
        // later reused as an outgoing stack argument before FUN_020CCAA0 is called.
        ctx.R13 = savedSp - 24U;
        // Copies R0 into R4 by adding zero. Adding zero cannot overflow, so the expression below
        // always stores false.
        uint selfArg = ctx.R0;
        uint selfOffset = 0U;
        uint selfPtr = selfArg + selfOffset;
        ctx.V = (int) ((selfArg ^ selfPtr) & (selfOffset ^ selfPtr)) < 0;
        ctx.R4 = selfPtr;
        // R2 receives the 16-bit flags at offset 34 and is not reloaded before Block_020BF81A
        // tests bit 2 of it and Block_020BF844 ORs bit 2 into it. Any change that clobbers R2 on
        // that path would corrupt those tests.
        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        // Shifting left by 31 and then right by 31 isolates bit 0. For example, flags 0x0005 give
        // 1 and enter the repeat path, while 0x0004 gives 0 and branch to Block_020BF81A.
        ctx.R1 = ctx.R2 << 31;
        uint startBit = ctx.R1 >> 31;
        ctx.Z = startBit == 0U;
        ctx.R1 = startBit;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338842U, true);
          goto Block_020BF81A;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338720U, 4, true);
        // R0 = 1 makes the comparison with 4 at Block_020BF802 fail, so the first pass enters
        // Block_020BF7B8 without FUN_020BF3BC having been called yet.
        ctx.R0 = 1U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34339436U);
        // R6 and R7 receive two fixed base addresses, each fetched as a word, which is why
        // ReadWordCycles is charged. The per-slot calls below index from them in 320-byte steps.
        ctx.R6 = 35244460U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34339440U);
        ctx.R7 = 35245740U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338818U, true);
        goto Block_020BF802;
Block_020BF7B8:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338720U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338752U, 2, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34338744U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34338744U);
        // Loads the pointer at offset 48 into R2 and builds 256 in R0 as 1 shifted left by 8. The
        // slot calls are made only when the halfword at offset 32 of that object equals 256.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R0 = 1U;
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 32U);
        ctx.R0 = ctx.R0 << 8;
        uint lhs7B8 = ctx.R1;
        uint rhs7B8 = ctx.R0;
        uint diff7B8 = lhs7B8 - rhs7B8;
        ctx.N = (int) diff7B8 < 0;
        ctx.Z = diff7B8 == 0U;
        ctx.C = lhs7B8 >= rhs7B8;
        ctx.V = (int) ((lhs7B8 ^ rhs7B8) & (lhs7B8 ^ diff7B8)) < 0;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338808U, true);
          goto Block_020BF7F8;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338752U, 3, true);
        // The halfword at offset 34 of the same object must also be zero; any other value skips
        // straight to FUN_020249A8 at Block_020BF7F8.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 34U);
        uint lhs7C4 = ctx.R0;
        uint rhs7C4 = 0U;
        uint diff7C4 = lhs7C4 - rhs7C4;
        ctx.N = (int) diff7C4 < 0;
        ctx.Z = diff7C4 == 0U;
        ctx.C = lhs7C4 >= rhs7C4;
        ctx.V = (int) ((lhs7C4 ^ rhs7C4) & (lhs7C4 ^ diff7C4)) < 0;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338808U, true);
          goto Block_020BF7F8;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338752U, 1, true);
        // The slot index starts at 1, so the base in R6 itself (slot 0) is not passed.
        ctx.R5 = 1U;
Block_020BF7CC:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338752U, 6, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34338764U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34338764U);
        // Computes R6 + R5 * 320: R5 shifted left by 2 plus R5 gives 5 * R5, and shifting that
        // left by 6 multiplies by 64. For example, R5 = 2 gives 10, then 640. The flag values
        // computed here are not read before they are overwritten.
        ctx.R0 = ctx.R5 << 2;
        ctx.R0 = ctx.R5 + ctx.R0;
        ctx.R0 = ctx.R0 << 6;
        uint base7CC = ctx.R6;
        uint offset7CC = ctx.R0;
        uint sum7CC = base7CC + offset7CC;
        ctx.N = (int) sum7CC < 0;
        ctx.Z = sum7CC == 0U;
        ctx.C = sum7CC < base7CC;
        ctx.V = (int) ((base7CC ^ sum7CC) & (offset7CC ^ sum7CC)) < 0;
        ctx.R0 = sum7CC;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34350872U, true);
        // Stores the call-site address plus one as the return value, the same convention as every
        // other call in this method. Bit 0 of such a value is what the exits copy into CPSR.
        ctx.R14 = 34338777U;
        // The call is bracketed by PushActiveCall and PopActiveCall at this site's address. If the
        // runtime is unwinding afterwards, execution continues here only when TryResumeAt accepts
        // this address; otherwise the method returns at once, leaving its frame on the stack.
        LibRecomp.ARM9.Recomp.PushActiveCall(34338776U);
        Funcs.FUN_020C2718(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338776U))
          return;
Block_020BF7D8:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338752U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338784U, 1, true);
        // Increments R5 and sign-extends it from 8 bits by shifting left 24 and then
        // arithmetic-right 24, so it stays within -128 to 127.
        ctx.R0 = ctx.R5 + 1U;
        ctx.R0 = ctx.R0 << 24;
        ctx.R5 = (uint) ((int) ctx.R0 >> 24);
        // The branch back is taken when the sign of R5 - 4 differs from the overflow computed for
        // that subtraction, which means R5 < 4 as signed numbers. The loop therefore calls
        // FUN_020C2718 for R5 = 1, 2 and 3, and falls through at 4.
        uint lhs7D8 = ctx.R5;
        uint rhs7D8 = 4U;
        uint diff7D8 = lhs7D8 - rhs7D8;
        ctx.N = (int) diff7D8 < 0;
        ctx.V = (int) ((lhs7D8 ^ rhs7D8) & (lhs7D8 ^ diff7D8)) < 0;
        if (ctx.N != ctx.V)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338764U, true);
          goto Block_020BF7CC;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338784U, 5, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34339444U);
        // Reads the signed byte at a fixed address plus 3. A negative value skips the extra call.
        // A value of 0 or more, for example 2, calls FUN_020C2718 with R7 + 640.
        ctx.R1 = 35256324U;
        ctx.R0 = 3U;
        ctx.R1 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
        uint lhs7E8 = ctx.R1;
        uint rhs7E8 = 0U;
        uint diff7E8 = lhs7E8 - rhs7E8;
        ctx.N = (int) diff7E8 < 0;
        ctx.Z = diff7E8 == 0U;
        ctx.C = lhs7E8 >= rhs7E8;
        ctx.V = (int) ((lhs7E8 ^ rhs7E8) & (lhs7E8 ^ diff7E8)) < 0;
        if (ctx.N != ctx.V)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338808U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338784U, 6, true);
          // Uses the same 5 * 64 stride as the loop above, but from the base in R7 and with the
          // byte just read as the index.
          ctx.R0 = ctx.R1 << 2;
          ctx.R0 = ctx.R1 + ctx.R0;
          ctx.R0 = ctx.R0 << 6;
          uint base7EC = ctx.R7;
          uint offset7EC = ctx.R0;
          uint sum7EC = base7EC + offset7EC;
          ctx.N = (int) sum7EC < 0;
          ctx.Z = sum7EC == 0U;
          ctx.C = sum7EC < base7EC;
          ctx.V = (int) ((base7EC ^ sum7EC) & (offset7EC ^ sum7EC)) < 0;
          ctx.R0 = sum7EC;
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34350872U, true);
          ctx.R14 = 34338809U;
          LibRecomp.ARM9.Recomp.PushActiveCall(34338808U);
          Funcs.FUN_020C2718(ctx);
          LibRecomp.ARM9.Recomp.PopActiveCall();
          if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338808U))
            return;
        }
Block_020BF7F8:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338784U, 2, true);
        // FUN_020249A8 receives whatever registers the preceding path left. Nothing is set up for
        // it here apart from R14.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360U, true);
        ctx.R14 = 34338813U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34338812U);
        Funcs.FUN_020249A8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338812U))
          return;
Block_020BF7FC:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338784U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338816U, 1, true);
        // FUN_020BF3BC is given the object at offset 48. Its R0 result is compared with 4 at
        // Block_020BF802.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34337724U, true);
        ctx.R14 = 34338819U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34338818U);
        Funcs.FUN_020BF3BC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338818U))
          return;
Block_020BF802:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338816U, 2, true);
        // Until FUN_020BF3BC returns 4, control goes back to Block_020BF7B8 and the whole batch of
        // calls repeats. This code places no limit on the number of passes.
        uint lhs802 = ctx.R0;
        uint rhs802 = 4U;
        uint diff802 = lhs802 - rhs802;
        ctx.Z = diff802 == 0U;
        ctx.C = lhs802 >= rhs802;
        ctx.V = (int) ((lhs802 ^ rhs802) & (lhs802 ^ diff802)) < 0;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338744U, true);
          goto Block_020BF7B8;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338816U, 8, true);
        // Clears bit 0 of the flags at offset 34, so a later call of this method goes straight to
        // Block_020BF81A. R0 is loaded from offset 48 before the store, because the store uses R1
        // and R0 is needed as the call argument.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R0 = 1U;
        uint clearedFlags = ctx.R1 & ~ctx.R0;
        ctx.N = (int) clearedFlags < 0;
        ctx.Z = clearedFlags == 0U;
        ctx.R1 = clearedFlags;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 34U, (ushort) ctx.R1);
        // Indirect call: reads the table address stored at the start of the object at offset 48,
        // then the function address 28 bytes into that table. LookupFunc resolves it, and
        // JumpCycles takes bit 0 of the target into account. The same table slot is used again at
        // Block_020BFA1A.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 28U);
        uint callTarget802 = ctx.R1;
        ctx.R14 = 34338839U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget802, (callTarget802 & 1U) != 0U);
        ctx.R14 = 34338839U;
        LibRecomp.ARM9.Recomp.LookupFunc(callTarget802).Invoke(ctx);
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338838U))
          return;
Block_020BF816:
        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34338816U, 2, true);
        // The indirect call's result is kept at offset 36. This is the value that Block_020BF930
        // later passes to FUN_02032ADC.
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 36U, ctx.R0);
        // Early exit: pops the frame in the prologue's order, keeping the popped return value in a
        // local. R13 rises by 24, back to its value at entry.
        uint earlySp = ctx.R13;
        uint earlyPopAddress = earlySp;
        ctx.R3 = NTRModern.ARM9.Memory.Read32(earlyPopAddress);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(earlyPopAddress + 4U);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(earlyPopAddress + 8U);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(earlyPopAddress + 12U);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(earlyPopAddress + 16U);
        uint earlyReturn = NTRModern.ARM9.Memory.Read32(earlyPopAddress + 20U);
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(earlyPopAddress, 6, false);
        ctx.R13 = earlySp + 24U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(earlyReturn, (earlyReturn & 1U) != 0U);
        uint earlyCallerR14, resumeTarget;
        // A popped value that differs from the caller's return address is treated as a jump
        // target. Targets matching a block start in this method continue there, grouped into
        // switches by address range to narrow the search.
        if ((earlyReturn & 4294967294U) != returnAddress)
        {
          resumeTarget = earlyReturn & 4294967294U;
          if (resumeTarget <= 34339120U)
          {
            switch (resumeTarget)
            {
              case 34338744:
                goto Block_020BF7B8;
              case 34338764:
                goto Block_020BF7CC;
              case 34338808:
                goto Block_020BF7F8;
              case 34338818:
                goto Block_020BF802;
              case 34338838:
                goto Block_020BF816;
              case 34338842:
                goto Block_020BF81A;
              case 34338884:
                goto Block_020BF844;
              case 34338898:
                goto Block_020BF852;
              case 34338908:
                goto Block_020BF85C;
              case 34338918:
                goto Block_020BF866;
              case 34338932:
                goto Block_020BF874;
              case 34338944:
                goto Block_020BF880;
              case 34338954:
                goto Block_020BF88A;
              case 34338960:
                goto Block_020BF890;
              case 34338966:
                goto Block_020BF896;
              case 34338992:
                goto Block_020BF8B0;
              case 34339004:
                goto Block_020BF8BC;
              case 34339030:
                goto Block_020BF8D6;
              case 34339044:
                goto Block_020BF8E4;
              case 34339058:
                goto Block_020BF8F2;
              case 34339070:
                goto Block_020BF8FE;
              case 34339074:
                goto Block_020BF902;
              case 34339092:
                goto Block_020BF914;
              case 34339104:
                goto Block_020BF920;
              case 34339108:
                goto Block_020BF924;
              case 34339120:
                goto Block_020BF930;
            }
          }
          else if (resumeTarget <= 34339288U)
          {
            switch (resumeTarget)
            {
              case 34339154:
                goto Block_020BF952;
              case 34339156:
                goto Block_020BF954;
              case 34339190:
                goto Block_020BF976;
              case 34339194:
                goto Block_020BF97A;
              case 34339196:
                goto Block_020BF97C;
              case 34339210:
                goto Block_020BF98A;
              case 34339230:
                goto Block_020BF99E;
              case 34339234:
                goto Block_020BF9A2;
              case 34339260:
                goto Block_020BF9BC;
              case 34339264:
                goto Block_020BF9C0;
              case 34339266:
                goto Block_020BF9C2;
              case 34339282:
                goto Block_020BF9D2;
              case 34339288:
                goto Block_020BF9D8;
            }
          }
          else if (resumeTarget <= 34339412U)
          {
            switch (resumeTarget)
            {
              case 34339330:
                goto Block_020BFA02;
              case 34339342:
                goto Block_020BFA0E;
              case 34339354:
                goto Block_020BFA1A;
              case 34339370:
                goto Block_020BFA2A;
              case 34339398:
                goto Block_020BFA46;
              case 34339412:
                goto Block_020BFA54;
            }
          }
          else if (resumeTarget <= 34339462U)
          {
            switch (resumeTarget)
            {
              case 34339424:
                goto Block_020BFA60;
              case 34339456:
                goto Block_020BFA80;
              case 34339462:
                goto Block_020BFA86;
            }
          }
          else if (resumeTarget <= 34339494U)
          {
            switch (resumeTarget)
            {
              case 34339468:
                goto Block_020BFA8C;
              case 34339494:
                goto Block_020BFAA6;
            }
          }
          else
          {
            switch (resumeTarget)
            {
              case 34339506:
                goto Block_020BFAB2;
              case 34339532:
                goto Block_020BFACC;
            }
          }
          // Unsigned subtraction makes this true only for addresses from two bytes past the entry
          // up to 34339533. A matching address that is not a listed block start raises JumpError.
          // Lower addresses wrap around and fail the test: the entry address 34338724 itself gives
          // a huge difference and is passed on to IndirectJump.
          if ((earlyReturn & 4294967294U) - 34338726U < 808U)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BF7A4", 34338840U, earlyReturn);
          // R14 is read before IndirectJump runs, and TailJump gets both that value and the
          // caller's return address.
          earlyCallerR14 = ctx.R14;
          LibRecomp.ARM9.Recomp.IndirectJump(ctx, earlyReturn);
          LibRecomp.ARM9.Recomp.TailJump(ctx, earlyCallerR14, returnAddress);
        }
        // The mask 4294967263 clears bit 5 of CPSR, and bit 0 of the return address is shifted into
        // it. The pop above fills a local, not the return address, so the bit follows whatever the
        // return address holds at this point.
        ctx.WriteCPSR(ctx.CPSR & 4294967263U | (earlyReturn & 1U) << 5, 255);
        return;
Block_020BF81A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338816U, 3, true);
        // Tests bit 2 of the flags still held in R2 since the start. When it is set, the table
        // step is skipped and control goes to Block_020BF852.
        ctx.R1 = ctx.R2 << 29;
        uint pendingBit = ctx.R1 >> 31;
        ctx.Z = pendingBit == 0U;
        ctx.R1 = pendingBit;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338898U, true);
          goto Block_020BF852;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338848U, 8, true);
        // Entries are 8 bytes each: R1 = base at offset 16 + index at offset 30 × 8. For example,
        // index 3 gives base + 24. R1 keeps this entry address for Block_020BF844, and bit 0 of
        // the entry's first word chooses between the two branches.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 30U);
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16U);
        ctx.R5 = ctx.R1 << 3;
        ctx.R1 = ctx.R3 + ctx.R5;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R5);
        ctx.R3 = ctx.R3 << 31;
        uint entryBit = ctx.R3 >> 31;
        ctx.Z = entryBit == 0U;
        ctx.R3 = entryBit;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338884U, true);
          goto Block_020BF844;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338848U, 4, true);
        // Compares the entry's halfword at offset 6 with the counter at offset 32. The branch is
        // taken when carry is set and the result is non-zero, that is, when the entry value is
        // higher unsigned. For example, entry 10 with counter 7 skips the step, while counter 10
        // or more proceeds.
        ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6U);
        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 32U);
        uint lhs830 = ctx.R3;
        uint rhs830 = ctx.R2;
        uint diff830 = lhs830 - rhs830;
        ctx.N = (int) diff830 < 0;
        ctx.Z = diff830 == 0U;
        ctx.C = lhs830 >= rhs830;
        ctx.V = (int) ((lhs830 ^ rhs830) & (lhs830 ^ diff830)) < 0;
        if (ctx.C && !ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338898U, true);
          goto Block_020BF852;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338848U, 2, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34340220U, true);
        ctx.R14 = 34338877U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34338876U);
        // On this path R0 still holds the object address that came in, with R1 holding the entry
        // address, R2 the counter and R3 the entry's halfword at offset 6.
        Funcs.FUN_020BFD7C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34338876U))
          return;
Block_020BF83C:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338848U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 2, true);
        // Advances the table index at offset 30 by one and stores the low 16 bits, so 0xFFFF wraps
        // to 0. The overflow value computed here is not tested.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 30U);
        uint base83C = ctx.R0;
        uint step83C = 1U;
        uint sum83C = base83C + step83C;
        ctx.V = (int) ((base83C ^ sum83C) & (step83C ^ sum83C)) < 0;
        ctx.R0 = sum83C;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 30U, (ushort) ctx.R0);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338898U, true);
        goto Block_020BF852;
Block_020BF844:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 4, true);
        // Same comparison for an entry whose bit 0 is set. Once the counter has reached the entry
        // value, bit 2 is ORed into the flags from R2 and written back, which makes later passes
        // skip the table at Block_020BF81A.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6U);
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 32U);
        uint lhs844 = ctx.R1;
        uint rhs844 = ctx.R0;
        uint diff844 = lhs844 - rhs844;
        ctx.Z = diff844 == 0U;
        ctx.C = lhs844 >= rhs844;
        ctx.V = (int) ((lhs844 ^ rhs844) & (lhs844 ^ diff844)) < 0;
        if (ctx.C && !ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338898U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 3, true);
          ctx.R0 = 4U;
          ctx.R0 = ctx.R0 | ctx.R2;
          NTRModern.ARM9.Memory.Write16(ctx.R4 + 34U, (ushort) ctx.R0);
        }
Block_020BF852:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 4, true);
        // Bit 1 of the flags (shift left 30, then right 31) sends control straight to
        // Block_020BFAB2. That skips the record scans, the byte tests, the indirect calls and the
        // countdown at offset 14.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R0 = ctx.R0 << 30;
        uint skipBit852 = ctx.R0 >> 31;
        ctx.Z = skipBit852 == 0U;
        ctx.R0 = skipBit852;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338908U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 1, true);
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339506U, true);
          goto Block_020BFAB2;
        }
Block_020BF85C:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338880U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 2, true);
        // Bit 2 of byte 13 sends control to Block_020BF902. When it is clear, the record scan is
        // skipped for now and the test chain at Block_020BF8BC runs first.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
        ctx.R0 = ctx.R0 << 29;
        uint modeBit85C = ctx.R0 >> 31;
        ctx.Z = modeBit85C == 0U;
        ctx.R0 = modeBit85C;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339074U, true);
          goto Block_020BF902;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339004U, true);
        goto Block_020BF8BC;
Block_020BF866:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 7, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34338918U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34338918U);
        // Advances the record index at offset 28 before scanning. R2 keeps the index's address for
        // Block_020BF890, and R7 = 2 is the offset Block_020BF880 reads from.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 28U);
        ctx.R2 = ctx.R4;
        ctx.R2 = ctx.R2 + 28U;
        ctx.R0 = ctx.R0 + 1U;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 28U, (ushort) ctx.R0);
        ctx.R7 = 2U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338966U, true);
        goto Block_020BF896;
Block_020BF874:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 3, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34338932U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34338932U);
        // Byte 1 of the current record chooses the action: 0 goes to Block_020BF880, 1 to
        // Block_020BF88A, and any other value only advances the index.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1U);
        uint entryKind874 = ctx.R0;
        ctx.Z = entryKind874 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338944U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 2, true);
          uint kindDiff874 = ctx.R0 - 1U;
          ctx.Z = kindDiff874 == 0U;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338954U, true);
            goto Block_020BF88A;
          }
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338912U, 1, true);
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338960U, true);
          goto Block_020BF890;
        }
Block_020BF880:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338944U, 5, true);
        // Stores the signed halfword at record + 2 (R7 holds 2) as a full word at offset 140 of
        // the object at offset 48.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R7);
        ctx.R0 = ctx.R0 + 140U;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338960U, true);
        goto Block_020BF890;
Block_020BF88A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338944U, 3, true);
        ctx.R0 = 2U;
        // Stores the signed halfword at record + 2 as a word at offset 20. Block_020BF902 passes
        // this value to FUN_020BF104.
        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 20U, ctx.R0);
Block_020BF890:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338944U, 3, true);
        // Increments the 16-bit index through the address kept in R2 since Block_020BF866. A
        // resume into this block therefore relies on R2 still pointing at offset 28.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
        ctx.R0 = ctx.R0 + 1U;
        NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort) ctx.R0);
Block_020BF896:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338944U, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34338976U, 3, true);
        // Records are 4 bytes each: R6 = word at offset 8 + index × 4. For example, index 5 gives
        // base + 20. R5 and R3 keep the base and the scaled index for the call at Block_020BF8B0,
        // and bit 2 of byte 1 ends the scan.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 28U);
        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8U);
        ctx.R3 = ctx.R0 << 2;
        ctx.R6 = ctx.R5 + ctx.R3;
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1U);
        ctx.R0 = ctx.R0 << 29;
        uint endBit896 = ctx.R0 >> 31;
        ctx.Z = endBit896 == 0U;
        ctx.R0 = endBit896;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338992U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338976U, 5, true);
          // Builds 0 - 99, which wraps to the 32-bit form of -99 and so matches a sign-extended
          // byte. Only a record whose byte 0 is -99 is processed at Block_020BF874; any other
          // value ends the scan.
          ctx.R0 = 0U;
          ctx.R1 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
          ctx.R0 = ctx.R0 - 99U;
          uint markerDiff8A6 = ctx.R1 - ctx.R0;
          ctx.Z = markerDiff8A6 == 0U;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338932U, true);
            goto Block_020BF874;
          }
        }
Block_020BF8B0:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338976U, 6, true);
        // The record that ended the scan, at R5 + R3, goes in R0, the object's offset 12 in R1 and
        // 4 in R2. Bytes 12 to 15 are the same range that the tests below read.
        ctx.R1 = ctx.R4;
        ctx.R0 = ctx.R5 + ctx.R3;
        uint base8B0 = ctx.R1;
        uint offset8B0 = 12U;
        uint sum8B0 = base8B0 + offset8B0;
        ctx.C = sum8B0 < base8B0;
        ctx.V = (int) ((base8B0 ^ sum8B0) & (offset8B0 ^ sum8B0)) < 0;
        ctx.R1 = sum8B0;
        uint copyLength8B0 = 4U;
        ctx.N = (int) copyLength8B0 < 0;
        ctx.Z = copyLength8B0 == 0U;
        ctx.R2 = copyLength8B0;
        // A fixed 2 cycles are charged for this call instead of asking JumpCycles.
        NTRModern.ARM9.Scheduler.Cycles += 2L;
        ctx.R14 = 34339005U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339004U);
        Funcs.FUN_01FF9A60(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339004U))
          return;
Block_020BF8BC:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34338976U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339008U, 6, true);
        // R0 to R3 are cleared and then set to 1 in turn, each only when the previous one was set
        // and its own test passes. R3 becomes 1 only when the signed byte at offset 12 is zero and
        // bit 0 of byte 13 is clear.
        ctx.R5 = 12U;
        ctx.R5 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R5);
        ctx.R0 = 0U;
        ctx.R1 = 0U;
        ctx.R2 = 0U;
        ctx.R3 = 0U;
        uint value8BC = ctx.R5;
        ctx.Z = value8BC == 0U;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339030U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339008U, 4, true);
          ctx.R5 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
          ctx.R5 = ctx.R5 << 31;
          uint flagBit8CC = ctx.R5 >> 31;
          ctx.Z = flagBit8CC == 0U;
          ctx.R5 = flagBit8CC;
          if (!ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339030U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339008U, 1, true);
            ctx.R3 = 1U;
          }
        }
Block_020BF8D6:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339008U, 2, true);
        uint value8D6 = ctx.R3;
        ctx.Z = value8D6 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339044U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339008U, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 1, true);
          ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
          ctx.R3 = ctx.R3 << 30;
          uint flagBit8DA = ctx.R3 >> 31;
          ctx.Z = flagBit8DA == 0U;
          ctx.R3 = flagBit8DA;
          if (!ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339044U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 1, true);
            ctx.R2 = 1U;
          }
        }
Block_020BF8E4:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 2, true);
        uint value8E4 = ctx.R2;
        ctx.Z = value8E4 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339058U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 4, true);
          ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
          ctx.R2 = ctx.R2 << 29;
          uint flagBit8E8 = ctx.R2 >> 31;
          ctx.Z = flagBit8E8 == 0U;
          ctx.R2 = flagBit8E8;
          if (!ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339058U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 1, true);
            ctx.R1 = 1U;
          }
        }
Block_020BF8F2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 2, true);
        uint value8F2 = ctx.R1;
        ctx.Z = value8F2 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339070U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 3, true);
          ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14U);
          uint delay8F6 = ctx.R1;
          ctx.Z = delay8F6 == 0U;
          if (!ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339070U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 1, true);
            ctx.R0 = 1U;
          }
        }
Block_020BF8FE:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339040U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339072U, 1, true);
        // A non-zero R0 goes back to Block_020BF866, which advances to the next record, scans,
        // calls FUN_01FF9A60 and runs the tests again. The loop ends only once one of the tests
        // fails.
        uint lhs8FE = ctx.R0;
        uint rhs8FE = 0U;
        uint diff8FE = lhs8FE - rhs8FE;
        ctx.Z = diff8FE == 0U;
        ctx.V = (int) ((lhs8FE ^ rhs8FE) & (lhs8FE ^ diff8FE)) < 0;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338918U, true);
          goto Block_020BF866;
        }
Block_020BF902:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339072U, 4, true);
        // When bit 0 of byte 13 is set, calls FUN_020BF104 with the address 68 bytes into the
        // object at offset 48 and the word stored at offset 20.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
        ctx.R0 = ctx.R0 << 31;
        uint flagBit902 = ctx.R0 >> 31;
        ctx.Z = flagBit902 == 0U;
        ctx.R0 = flagBit902;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339092U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339072U, 5, true);
          ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
          ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20U);
          uint base90A = ctx.R0;
          uint offset90A = 68U;
          uint sum90A = base90A + offset90A;
          ctx.N = (int) sum90A < 0;
          ctx.Z = sum90A == 0U;
          ctx.C = sum90A < base90A;
          ctx.V = (int) ((base90A ^ sum90A) & (offset90A ^ sum90A)) < 0;
          ctx.R0 = sum90A;
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34337028U, true);
          ctx.R14 = 34339093U;
          LibRecomp.ARM9.Recomp.PushActiveCall(34339092U);
          Funcs.FUN_020BF104(ctx);
          LibRecomp.ARM9.Recomp.PopActiveCall();
          if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339092U))
            return;
        }
Block_020BF914:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339072U, 4, true);
        // Bit 1 of byte 13 selects the third argument for the next call: a constant fetched as a
        // word when the bit is set, and 1 shifted left by 12, which is 4096, when it is clear. The
        // carry value stored is bit 30 of the shifted byte, which the next step does not read.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
        ctx.R0 = ctx.R0 << 30;
        uint flagBit914 = ctx.R0 >> 31;
        ctx.Z = flagBit914 == 0U;
        ctx.C = (ctx.R0 & 1073741824U) != 0U;
        ctx.R0 = flagBit914;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339104U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339072U, 2, true);
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34339448U);
          ctx.R2 = 5325U;
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339108U, true);
          goto Block_020BF924;
        }
Block_020BF920:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339104U, 2, true);
        ctx.R2 = 1U;
        uint shifted920 = ctx.R2 << 12;
        ctx.C = (ctx.R2 & 1048576U) != 0U;
        ctx.R2 = shifted920;
Block_020BF924:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339104U, 6, true);
        // Indirect call through the function address 56 bytes into the table at the start of the
        // object at offset 48. It receives that object, the signed byte at offset 12 and the R2
        // chosen above. R5 = 12 is kept for the re-read of that byte afterwards.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        uint fieldOffset924 = 12U;
        ctx.N = (int) fieldOffset924 < 0;
        ctx.Z = fieldOffset924 == 0U;
        ctx.R5 = fieldOffset924;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        ctx.R1 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R5);
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 56U);
        uint callTarget924 = ctx.R3;
        ctx.R14 = 34339121U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget924, (callTarget924 & 1U) != 0U);
        ctx.R14 = 34339121U;
        LibRecomp.ARM9.Recomp.LookupFunc(callTarget924).Invoke(ctx);
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339120U))
          return;
Block_020BF930:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339104U, 7, true);
        // Stores the call's result at offset 252 of the object at offset 48. Block_020BF954 reads
        // it back from there.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R1 = ctx.R1 + 252U;
        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
        // Bit 6 of the flags (shift left 25, then right 31) skips the offset-36 update and goes to
        // Block_020BF954.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R0 = ctx.R0 << 25;
        uint flagBit930 = ctx.R0 >> 31;
        ctx.Z = flagBit930 == 0U;
        ctx.R0 = flagBit930;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339156U, true);
          goto Block_020BF954;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339104U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339136U, 3, true);
        // R5 becomes 12 - 13, which wraps to the 32-bit form of -1. A byte at offset 12 that is
        // not -1 is stored sign-extended at offset 36. A byte equal to -1 calls FUN_02032ADC
        // instead, with the address 68 bytes into the object at offset 48 and the current word at
        // offset 36.
        ctx.R0 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R5);
        ctx.R5 = ctx.R5 - 13U;
        uint diff940 = ctx.R0 - ctx.R5;
        ctx.Z = diff940 == 0U;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339154U, true);
          goto Block_020BF952;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339136U, 5, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36U);
        uint base946 = ctx.R0;
        uint offset946 = 68U;
        uint sum946 = base946 + offset946;
        ctx.N = (int) sum946 < 0;
        ctx.Z = sum946 == 0U;
        ctx.C = sum946 < base946;
        ctx.V = (int) ((base946 ^ sum946) & (offset946 ^ sum946)) < 0;
        ctx.R0 = sum946;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762012U, true);
        ctx.R14 = 34339153U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339152U);
        Funcs.FUN_02032ADC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339152U))
          return;
Block_020BF950:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339136U, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339156U, true);
        goto Block_020BF954;
Block_020BF952:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339136U, 1, true);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 36U, ctx.R0);
Block_020BF954:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339136U, 6, true);
        // Only the result value 8, stored at offset 252, continues; any other value goes to the
        // countdown at Block_020BFA0E.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R0 = ctx.R1;
        ctx.R0 = ctx.R0 + 252U;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        uint diff954 = ctx.R0 - 8U;
        ctx.Z = diff954 == 0U;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339342U, true);
          goto Block_020BFA0E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339168U, 6, true);
        // R7 = the object at offset 48 + 280 (70 shifted left by 2). If the word at R7 + 16 is
        // zero, R5 becomes 0 and the lookup is skipped. R7 is read again at Block_020BFA02.
        ctx.R0 = 70U;
        ctx.R0 = ctx.R0 << 2;
        ctx.R7 = ctx.R1 + ctx.R0;
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16U);
        uint lhs966 = ctx.R1;
        uint rhs966 = 0U;
        uint diff966 = lhs966 - rhs966;
        ctx.N = (int) diff966 < 0;
        ctx.Z = diff966 == 0U;
        ctx.C = lhs966 >= rhs966;
        ctx.V = (int) ((lhs966 ^ rhs966) & (lhs966 ^ diff966)) < 0;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339194U, true);
          goto Block_020BF97A;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339168U, 5, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34339452U);
        // Indirect call through the function address 36 bytes into the table of the object whose
        // address is stored at a fixed location. R1 still holds the non-zero word from R7 + 16,
        // and the call's R0 result becomes R5.
        ctx.R0 = 35242192U;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 36U);
        uint callTarget96A = ctx.R2;
        ctx.R14 = 34339191U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTarget96A, (callTarget96A & 1U) != 0U);
        ctx.R14 = 34339191U;
        LibRecomp.ARM9.Recomp.LookupFunc(callTarget96A).Invoke(ctx);
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339190U))
          return;
Block_020BF976:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339168U, 2, true);
        ctx.R5 = ctx.R0;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339196U, true);
        goto Block_020BF97C;
Block_020BF97A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339168U, 1, true);
        ctx.R5 = 0U;
Block_020BF97C:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339168U, 2, true);
        // A zero R5 ends this branch. Otherwise the halfword at R5 + 4 must be 68 or 85 for
        // control to continue at Block_020BF98A.
        uint found97C = ctx.R5;
        ctx.Z = found97C == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339342U, true);
          goto Block_020BFA0E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 4U);
        uint diff980 = ctx.R0 - 68U;
        ctx.Z = diff980 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339210U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 2, true);
          uint diff986 = ctx.R0 - 85U;
          ctx.Z = diff986 == 0U;
          if (!ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339342U, true);
            goto Block_020BFA0E;
          }
        }
Block_020BF98A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 3, true);
        // When byte 2 of the R5 object is zero, control goes to the OR loop at Block_020BF9D2.
        // Otherwise FUN_02033404 is called with R5, 1 and 0.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 2U);
        uint state98A = ctx.R0;
        ctx.Z = state98A == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339282U, true);
          goto Block_020BF9D2;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 5, true);
        // Adding zero leaves the address unchanged, and moving 0 stores zero. None of the flag
        // values computed here is read before the call.
        uint base990 = ctx.R5;
        uint offset990 = 0U;
        uint sum990 = base990 + offset990;
        ctx.C = sum990 < base990;
        ctx.V = (int) ((base990 ^ sum990) & (offset990 ^ sum990)) < 0;
        ctx.R0 = sum990;
        ctx.R1 = 1U;
        uint zero990 = 0U;
        ctx.N = (int) zero990 < 0;
        ctx.Z = zero990 == 0U;
        ctx.R2 = zero990;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33764356U, true);
        ctx.R14 = 34339227U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339226U);
        Funcs.FUN_02033404(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339226U))
          return;
Block_020BF99A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 2, true);
        // R6 = 1 is the value Block_020BF9BC copies into R0 to leave the wait loop. A resume
        // straight into Block_020BF9A2 finds R6 as it was left.
        ctx.R6 = 1U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339234U, true);
        goto Block_020BF9A2;
Block_020BF99E:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339200U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339232U, 1, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34339230U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34339230U);
        // Loop body: calls FUN_020249A8, after the event check above, between each retest of the
        // status halfword.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360U, true);
        ctx.R14 = 34339235U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339234U);
        Funcs.FUN_020249A8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339234U))
          return;
Block_020BF9A2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339232U, 6, true);
        // Reads the halfword at offset 36 of the object whose address is at R5 + 8. Bit 3 or bit 2
        // set ends the wait through Block_020BF9BC. With both clear, bit 0 set keeps waiting and
        // bit 0 clear ends the wait. For example, 0x0001 waits, while 0x0009 and 0x0000 continue.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8U);
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 36U);
        ctx.R0 = ctx.R1 << 28;
        ctx.R0 = ctx.R0 >> 31;
        uint diff9A2 = ctx.R0 - 1U;
        ctx.Z = diff9A2 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339260U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339232U, 4, true);
          ctx.R0 = ctx.R1 << 29;
          ctx.R0 = ctx.R0 >> 31;
          uint diff9B0 = ctx.R0 - 1U;
          ctx.Z = diff9B0 == 0U;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339260U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339232U, 3, true);
            ctx.R0 = ctx.R1 << 31;
            uint busyBit9B8 = ctx.R0 >> 31;
            ctx.Z = busyBit9B8 == 0U;
            ctx.R0 = busyBit9B8;
            if (!ctx.Z)
            {
              NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339264U, true);
              goto Block_020BF9C0;
            }
          }
        }
Block_020BF9BC:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339232U, 2, true);
        ctx.R0 = ctx.R6;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339266U, true);
        goto Block_020BF9C2;
Block_020BF9C0:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 1, true);
        ctx.R0 = 0U;
Block_020BF9C2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 2, true);
        // R0 = 0 means keep waiting, so control goes back to Block_020BF99E. This code places no
        // limit on the number of rounds.
        uint lhs9C2 = ctx.R0;
        uint rhs9C2 = 0U;
        uint diff9C2 = lhs9C2 - rhs9C2;
        ctx.N = (int) diff9C2 < 0;
        ctx.Z = diff9C2 == 0U;
        ctx.C = lhs9C2 >= rhs9C2;
        ctx.V = (int) ((lhs9C2 ^ rhs9C2) & (lhs9C2 ^ diff9C2)) < 0;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339230U, true);
          goto Block_020BF99E;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 5, true);
        // After the wait, calls FUN_02033404 with R5, 2 and 0, then goes on to set bit 20 at
        // Block_020BFA02.
        uint base9C6 = ctx.R5;
        uint offset9C6 = 0U;
        uint sum9C6 = base9C6 + offset9C6;
        ctx.C = sum9C6 < base9C6;
        ctx.V = (int) ((base9C6 ^ sum9C6) & (offset9C6 ^ sum9C6)) < 0;
        ctx.R0 = sum9C6;
        ctx.R1 = 2U;
        uint zero9C6 = 0U;
        ctx.N = (int) zero9C6 < 0;
        ctx.Z = zero9C6 == 0U;
        ctx.R2 = zero9C6;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33764356U, true);
        ctx.R14 = 34339281U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339280U);
        Funcs.FUN_02033404(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339280U))
          return;
Block_020BF9D0:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339330U, true);
        goto Block_020BFA02;
Block_020BF9D2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 3, true);
        // R3 = the word at R5 + 8 and R6 = the word at R3 + 4. R5 is reused as the loop index
        // starting at 0.
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8U);
        ctx.R5 = 0U;
        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 4U);
Block_020BF9D8:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339264U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339296U, 10, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34339288U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34339288U);
        // For each i, ORs the word at R3 + 60 + i × 4 into the word at R6 + 320 + i × 4. The 320
        // is rebuilt as 5 shifted left by 6 because R0 was overwritten by the load. For example, i
        // = 2 ORs R3 + 68 into R6 + 328.
        ctx.R2 = ctx.R5 << 2;
        ctx.R0 = 5U;
        ctx.R1 = ctx.R6 + ctx.R2;
        ctx.R0 = ctx.R0 << 6;
        ctx.R2 = ctx.R3 + ctx.R2;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 60U);
        ctx.R5 = ctx.R5 + 1U;
        ctx.R2 = ctx.R2 | ctx.R0;
        ctx.R0 = 5U;
        ctx.R0 = ctx.R0 << 6;
        NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
        // Signed test of the incremented index against 8, so exactly eight words are combined, for
        // i from 0 to 7.
        uint loopIndex = ctx.R5;
        uint loopLimit = 8U;
        uint loopDiff = loopIndex - loopLimit;
        ctx.N = (int) loopDiff < 0;
        ctx.C = loopIndex >= loopLimit;
        ctx.V = (int) ((loopIndex ^ loopLimit) & (loopIndex ^ loopDiff)) < 0;
        if (ctx.N != ctx.V)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339288U, true);
          goto Block_020BF9D8;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339296U, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339328U, 1, true);
        // Calls FUN_020CCAA0 with 45, 0, 0 and 16, plus a zero written at R13. That slot holds the
        // saved R3, so the epilogue reloads R3 from whatever the slot then contains.
        ctx.R1 = 0U;
        ctx.R0 = 45U;
        ctx.R2 = 0U;
        uint argSixteen = 16U;
        ctx.N = (int) argSixteen < 0;
        ctx.Z = argSixteen == 0U;
        ctx.R3 = argSixteen;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736U, true);
        ctx.R14 = 34339331U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339330U);
        Funcs.FUN_020CCAA0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339330U))
          return;
Block_020BFA02:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339328U, 6, true);
        // Sets bit 20 (1 shifted left by 20) in the word at offset 16 of the object whose address
        // is stored at R7 + 16. R7 was set at Block_020BF954 on every path that reaches here.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16U);
        ctx.R0 = 1U;
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 16U);
        ctx.R0 = ctx.R0 << 20;
        ctx.R0 = ctx.R0 | ctx.R1;
        NTRModern.ARM9.Memory.Write32(ctx.R2 + 16U, ctx.R0);
Block_020BFA0E:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339328U, 3, true);
        // A non-zero halfword at offset 14 is decremented and stored, for example 3 becomes 2, and
        // control skips to Block_020BFAB2. Only a zero value goes on to Block_020BFA1A.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14U);
        uint lhsA0E = ctx.R0;
        uint rhsA0E = 0U;
        uint diffA0E = lhsA0E - rhsA0E;
        ctx.Z = diffA0E == 0U;
        ctx.V = (int) ((lhsA0E ^ rhsA0E) & (lhsA0E ^ diffA0E)) < 0;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339354U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339328U, 3, true);
          ctx.R0 = ctx.R0 - 1U;
          NTRModern.ARM9.Memory.Write16(ctx.R4 + 14U, (ushort) ctx.R0);
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339506U, true);
          goto Block_020BFAB2;
        }
Block_020BFA1A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339328U, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339360U, 1, true);
        // When bit 2 of byte 13 is clear, the second record scan at Block_020BFA46 runs. When it
        // is set, the indirect call through table offset 28 is made on the object at offset 48.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13U);
        ctx.R0 = ctx.R0 << 29;
        uint flagBitA1A = ctx.R0 >> 31;
        ctx.N = (int) flagBitA1A < 0;
        ctx.Z = flagBitA1A == 0U;
        ctx.C = (ctx.R0 & 1073741824U) != 0U;
        ctx.R0 = flagBitA1A;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339398U, true);
          goto Block_020BFA46;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339360U, 4, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 28U);
        uint callTargetA24 = ctx.R1;
        ctx.R14 = 34339371U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callTargetA24, (callTargetA24 & 1U) != 0U);
        ctx.R14 = 34339371U;
        LibRecomp.ARM9.Recomp.LookupFunc(callTargetA24).Invoke(ctx);
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339370U))
          return;
Block_020BFA2A:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339360U, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339392U, 3, true);
        // Keeps the low 16 bits of the result, then moves its low 3 bits to bits 3 to 5 by
        // shifting left 29 and right 26. For example, a result of 6 becomes 48. Masking with ~56
        // clears bits 3 to 5 of the flags before they are merged in.
        ctx.R0 = ctx.R0 << 16;
        ctx.R0 = ctx.R0 >> 16;
        ctx.R0 = ctx.R0 << 29;
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R2 = 56U;
        ctx.R0 = ctx.R0 >> 26;
        ctx.R1 = ctx.R1 & ~ctx.R2;
        ctx.R0 = ctx.R0 | ctx.R1;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 34U, (ushort) ctx.R0);
        // Re-reads the flags and sets bit 1. Later passes then branch at Block_020BF852 straight
        // to Block_020BFAB2.
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R0 = 2U;
        ctx.R0 = ctx.R0 | ctx.R1;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 34U, (ushort) ctx.R0);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339506U, true);
        goto Block_020BFAB2;
Block_020BFA46:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339392U, 7, true);
        // Same index advance as Block_020BF866, but this copy of the scan ends at Block_020BFAA6
        // and not at the test chain.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 28U);
        ctx.R2 = ctx.R4;
        ctx.R2 = ctx.R2 + 28U;
        ctx.R0 = ctx.R0 + 1U;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 28U, (ushort) ctx.R0);
        ctx.R7 = 2U;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339468U, true);
        goto Block_020BFA8C;
Block_020BFA54:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339392U, 3, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34339412U);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34339412U);
        // Same per-record dispatch on byte 1 as Block_020BF874: 0, 1, or any other value.
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1U);
        uint entryKindA54 = ctx.R0;
        ctx.Z = entryKindA54 == 0U;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339424U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339392U, 2, true);
          uint kindDiffA5A = ctx.R0 - 1U;
          ctx.Z = kindDiffA5A == 0U;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339456U, true);
            goto Block_020BFA80;
          }
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339392U, 1, true);
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339462U, true);
          goto Block_020BFA86;
        }
Block_020BFA60:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339424U, 5, true);
        // Stores the signed halfword at record + 2 as a word at offset 140 of the object at offset
        // 48, as at Block_020BF880.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
        ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R7);
        ctx.R0 = ctx.R0 + 140U;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339462U, true);
        goto Block_020BFA86;
Block_020BFA80:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339456U, 3, true);
        ctx.R0 = 2U;
        // Stores the signed halfword at record + 2 at offset 20, as at Block_020BF88A.
        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 20U, ctx.R0);
Block_020BFA86:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339456U, 3, true);
        // Increments the record index through the offset-28 address kept in R2 by Block_020BFA46.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
        ctx.R0 = ctx.R0 + 1U;
        NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort) ctx.R0);
Block_020BFA8C:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339456U, 8, true);
        // Scans from the current index as at Block_020BF896. Processing continues while bit 2 of
        // byte 1 is clear and byte 0 is -99.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 28U);
        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8U);
        ctx.R3 = ctx.R0 << 2;
        ctx.R6 = ctx.R5 + ctx.R3;
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1U);
        ctx.R0 = ctx.R0 << 29;
        uint endBitA8C = ctx.R0 >> 31;
        ctx.Z = endBitA8C == 0U;
        ctx.R0 = endBitA8C;
        if (!ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339494U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339456U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34339488U, 3, true);
          ctx.R0 = 0U;
          ctx.R1 = (uint) (sbyte) NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
          ctx.R0 = ctx.R0 - 99U;
          uint markerDiffA9C = ctx.R1 - ctx.R0;
          ctx.Z = markerDiffA9C == 0U;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339412U, true);
            goto Block_020BFA54;
          }
        }
Block_020BFAA6:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339488U, 6, true);
        // Passes the record that ended the scan, the object's offset 12 and 4 to FUN_01FF9A60,
        // with the same fixed 2-cycle charge as before.
        ctx.R1 = ctx.R4;
        ctx.R0 = ctx.R5 + ctx.R3;
        uint baseAA6 = ctx.R1;
        uint offsetAA6 = 12U;
        uint sumAA6 = baseAA6 + offsetAA6;
        ctx.C = sumAA6 < baseAA6;
        ctx.V = (int) ((baseAA6 ^ sumAA6) & (offsetAA6 ^ sumAA6)) < 0;
        ctx.R1 = sumAA6;
        uint copyLengthAA6 = 4U;
        ctx.N = (int) copyLengthAA6 < 0;
        ctx.Z = copyLengthAA6 == 0U;
        ctx.R2 = copyLengthAA6;
        NTRModern.ARM9.Scheduler.Cycles += 2L;
        ctx.R14 = 34339507U;
        LibRecomp.ARM9.Recomp.PushActiveCall(34339506U);
        Funcs.FUN_01FF9A60(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339506U))
          return;
Block_020BFAB2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339488U, 7, true);
        // Increments the counter at offset 32, which Block_020BF81A and Block_020BF844 compare
        // against each entry's halfword at offset 6. This runs on every path that reaches
        // Block_020BFAB2.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 32U);
        uint baseAB2 = ctx.R0;
        uint stepAB2 = 1U;
        uint sumAB2 = baseAB2 + stepAB2;
        ctx.V = (int) ((baseAB2 ^ sumAB2) & (stepAB2 ^ sumAB2)) < 0;
        ctx.R0 = sumAB2;
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 32U, (ushort) ctx.R0);
        // FUN_020BF77C is called with the object in R0 only when flag bits 1 and 2 are both set.
        // For example, flags 0x0006 call it, while 0x0002 or 0x0004 skip it.
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 34U);
        ctx.R1 = ctx.R0 << 30;
        uint skipBitAB2 = ctx.R1 >> 31;
        ctx.N = (int) skipBitAB2 < 0;
        ctx.Z = skipBitAB2 == 0U;
        ctx.C = (ctx.R1 & 1073741824U) != 0U;
        ctx.R1 = skipBitAB2;
        if (ctx.Z)
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339532U, true);
        }
        else
        {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339520U, 3, true);
          ctx.R0 = ctx.R0 << 29;
          uint pendingBitAC0 = ctx.R0 >> 31;
          ctx.N = (int) pendingBitAC0 < 0;
          ctx.Z = pendingBitAC0 == 0U;
          ctx.C = (ctx.R0 & 1073741824U) != 0U;
          ctx.R0 = pendingBitAC0;
          if (ctx.Z)
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34339532U, true);
          }
          else
          {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34339520U, 3, true);
            uint baseAC6 = ctx.R4;
            uint offsetAC6 = 0U;
            uint sumAC6 = baseAC6 + offsetAC6;
            ctx.N = (int) sumAC6 < 0;
            ctx.Z = sumAC6 == 0U;
            ctx.C = sumAC6 < baseAC6;
            ctx.V = (int) ((baseAC6 ^ sumAC6) & (offsetAC6 ^ sumAC6)) < 0;
            ctx.R0 = sumAC6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34338684U, true);
            ctx.R14 = 34339533U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34339532U);
            Funcs.FUN_020BF77C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34339532U))
              return;
          }
        }
Block_020BFACC:
        uint finalSp, finalPopAddress, finalReturn;
        // Final epilogue. Pops the frame and exits when the popped value, with bit 0 cleared,
        // equals the caller's return address. Any other value is matched against block starts. The
        // address of this block itself repeats the pop, and Block_020BFAB2's address is checked
        // separately at the bottom.
        do
        {
          NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34339520U, 1, true);
          finalSp = ctx.R13;
          finalPopAddress = finalSp;
          ctx.R3 = NTRModern.ARM9.Memory.Read32(finalPopAddress);
          ctx.R4 = NTRModern.ARM9.Memory.Read32(finalPopAddress + 4U);
          ctx.R5 = NTRModern.ARM9.Memory.Read32(finalPopAddress + 8U);
          ctx.R6 = NTRModern.ARM9.Memory.Read32(finalPopAddress + 12U);
          ctx.R7 = NTRModern.ARM9.Memory.Read32(finalPopAddress + 16U);
          finalReturn = NTRModern.ARM9.Memory.Read32(finalPopAddress + 20U);
          NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(finalPopAddress, 6, false);
          ctx.R13 = finalSp + 24U;
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(finalReturn, (finalReturn & 1U) != 0U);
          if ((finalReturn & 4294967294U) == returnAddress)
            goto ExitToCaller;
          resumeTarget = finalReturn & 4294967294U;
          if (resumeTarget <= 34339120U)
          {
            if (resumeTarget <= 34338954U)
            {
              if (resumeTarget <= 34338842U)
              {
                if (resumeTarget <= 34338808U)
                {
                  switch (resumeTarget)
                  {
                    case 34338744:
                      goto Block_020BF7B8;
                    case 34338764:
                      goto Block_020BF7CC;
                    case 34338808:
                      goto Block_020BF7F8;
                  }
                  // A value that falls in a range but matches none of its cases leaves the
                  // do-while here, and so reaches the JumpError test below.
                  break;
                }
                switch (resumeTarget)
                {
                  case 34338818:
                    goto Block_020BF802;
                  case 34338838:
                    goto Block_020BF816;
                  case 34338842:
                    goto Block_020BF81A;
                }
                break;
              }
              if (resumeTarget <= 34338908U)
              {
                switch (resumeTarget)
                {
                  case 34338884:
                    goto Block_020BF844;
                  case 34338898:
                    goto Block_020BF852;
                  case 34338908:
                    goto Block_020BF85C;
                }
                break;
              }
              if (resumeTarget <= 34338932U)
              {
                switch (resumeTarget)
                {
                  case 34338918:
                    goto Block_020BF866;
                  case 34338932:
                    goto Block_020BF874;
                }
                break;
              }
              switch (resumeTarget)
              {
                case 34338944:
                  goto Block_020BF880;
                case 34338954:
                  goto Block_020BF88A;
              }
              break;
            }
            if (resumeTarget <= 34339044U)
            {
              if (resumeTarget <= 34338992U)
              {
                switch (resumeTarget)
                {
                  case 34338960:
                    goto Block_020BF890;
                  case 34338966:
                    goto Block_020BF896;
                  case 34338992:
                    goto Block_020BF8B0;
                }
                break;
              }
              switch (resumeTarget)
              {
                case 34339004:
                  goto Block_020BF8BC;
                case 34339030:
                  goto Block_020BF8D6;
                case 34339044:
                  goto Block_020BF8E4;
              }
              break;
            }
            if (resumeTarget <= 34339074U)
            {
              switch (resumeTarget)
              {
                case 34339058:
                  goto Block_020BF8F2;
                case 34339070:
                  goto Block_020BF8FE;
                case 34339074:
                  goto Block_020BF902;
              }
              break;
            }
            if (resumeTarget <= 34339104U)
            {
              switch (resumeTarget)
              {
                case 34339092:
                  goto Block_020BF914;
                case 34339104:
                  goto Block_020BF920;
              }
              break;
            }
            switch (resumeTarget)
            {
              case 34339108:
                goto Block_020BF924;
              case 34339120:
                goto Block_020BF930;
            }
            break;
          }
          if (resumeTarget <= 34339288U)
          {
            if (resumeTarget <= 34339210U)
            {
              if (resumeTarget <= 34339190U)
              {
                switch (resumeTarget)
                {
                  case 34339154:
                    goto Block_020BF952;
                  case 34339156:
                    goto Block_020BF954;
                  case 34339190:
                    goto Block_020BF976;
                }
                break;
              }
              switch (resumeTarget)
              {
                case 34339194:
                  goto Block_020BF97A;
                case 34339196:
                  goto Block_020BF97C;
                case 34339210:
                  goto Block_020BF98A;
              }
              break;
            }
            if (resumeTarget <= 34339260U)
            {
              switch (resumeTarget)
              {
                case 34339230:
                  goto Block_020BF99E;
                case 34339234:
                  goto Block_020BF9A2;
                case 34339260:
                  goto Block_020BF9BC;
              }
              break;
            }
            if (resumeTarget <= 34339266U)
            {
              switch (resumeTarget)
              {
                case 34339264:
                  goto Block_020BF9C0;
                case 34339266:
                  goto Block_020BF9C2;
              }
              break;
            }
            switch (resumeTarget)
            {
              case 34339282:
                goto Block_020BF9D2;
              case 34339288:
                goto Block_020BF9D8;
            }
            break;
          }
          if (resumeTarget <= 34339412U)
          {
            if (resumeTarget <= 34339354U)
            {
              switch (resumeTarget)
              {
                case 34339330:
                  goto Block_020BFA02;
                case 34339342:
                  goto Block_020BFA0E;
                case 34339354:
                  goto Block_020BFA1A;
              }
              break;
            }
            switch (resumeTarget)
            {
              case 34339370:
                goto Block_020BFA2A;
              case 34339398:
                goto Block_020BFA46;
              case 34339412:
                goto Block_020BFA54;
            }
            break;
          }
          if (resumeTarget <= 34339462U)
          {
            switch (resumeTarget)
            {
              case 34339424:
                goto Block_020BFA60;
              case 34339456:
                goto Block_020BFA80;
              case 34339462:
                goto Block_020BFA86;
            }
            break;
          }
          if (resumeTarget <= 34339494U)
          {
            switch (resumeTarget)
            {
              case 34339468:
                goto Block_020BFA8C;
              case 34339494:
                goto Block_020BFAA6;
            }
            break;
          }
          // The only block start above the ranges handled by the switches, apart from this
          // epilogue's own address, which the while condition tests.
          if (resumeTarget == 34339506U)
            goto Block_020BFAB2;
        }
        while (resumeTarget == 34339532U);
        // Same range test as the early exit, but reporting this epilogue's address. Out-of-range
        // values go to IndirectJump and TailJump with R14 captured before the jump.
        if ((finalReturn & 4294967294U) - 34338726U < 808U)
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BF7A4", 34339532U, finalReturn);
        uint finalCallerR14 = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, finalReturn);
        LibRecomp.ARM9.Recomp.TailJump(ctx, finalCallerR14, returnAddress);
// Reached after a matching return and also after TailJump returns. Bit 0 of the last popped value
// goes into CPSR bit 5, in the same way as at the early exit.
ExitToCaller:
        ctx.WriteCPSR(ctx.CPSR & 4294967263U | (finalReturn & 1U) << 5, 255);
      }
    }
  }
}
