  /*
   * Runs one ARM9 routine against the emulated register context ctx and NTRModern memory, charging
   * fetch and jump cycles to the scheduler as it goes. It takes an object pointer in R0 and gets a
   * second block from FUN_020281F0. It then forms three row values, each built from three
   * FUN_020185C8 results that pair a word of that block with one of the object's words at +448,
   * +452 and +456. Each row's three 64-bit results are summed and shifted right by 12. Two
   * FUN_01FF8F20 results and a constant land in the object's words at +416, +420 and +424, and
   * FUN_02030A40 then gets the object pointer + 28 and the incoming R1. Each call site has a label
   * after it, so a pending resume can re-enter there and an unwind can leave there; the epilogue
   * either returns or hands the popped address to IndirectJump.
   */
  namespace RecompiledFuncs.ARM9;
  public static partial class Funcs {
    public static partial class Original {
      public static void FUN_0206990C(LibRecomp.RecompContext ctx) {
        LibRecomp.ARM9.Recomp.NoteEntry(33986828u);
        // Bit 0 of the link value is cleared so the epilogue compares addresses only; a link of
        // 1001 would give 1000.
        uint returnTarget = ctx.R14 & 4294967294u;
        // With a resume pending, each call-site address is offered in turn, and the first one
        // TakePendingResume accepts jumps straight to the label after that call, skipping the
        // prologue, the event check and all earlier steps. These are the same addresses pushed
        // with PushActiveCall below.
        if (LibRecomp.ARM9.Recomp.HasPendingResume) {
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986850u)) {
            goto L0;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986902u)) {
            goto L1;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986918u)) {
            goto L2;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986934u)) {
            goto L3;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986978u)) {
            goto L4;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33986994u)) {
            goto L5;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987010u)) {
            goto L6;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987048u)) {
            goto L7;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987070u)) {
            goto L8;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987086u)) {
            goto L9;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987136u)) {
            goto L10;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987168u)) {
            goto L11;
          }
          if (LibRecomp.ARM9.Recomp.TakePendingResume(33987190u)) {
            goto L12;
          }
        }
        // The entry block's fetch cost is split over the two 32-byte-aligned ranges its code spans
        // (33986816 and 33986848 are 32 apart); every later label charges its block the same way.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986816u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33986848u, 1, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33986828u);
        // Pending scheduler events are serviced only here on a normal entry; the resume path above
        // jumps past this check.
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
          LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33986828u);
        }
        // Saves R3–R7 and R14 as six words just below the incoming stack pointer, lowest register
        // at the lowest address, which is the layout the epilogue reads back.
        uint sp/*r13*/ = ctx.R13;
        uint ea = sp/*r13*/ - 24u;
        NTRModern.ARM9.Memory.Write32(ea, ctx.R3);
        NTRModern.ARM9.Memory.Write32(ea + 4u, ctx.R4);
        NTRModern.ARM9.Memory.Write32(ea + 8u, ctx.R5);
        NTRModern.ARM9.Memory.Write32(ea + 12u, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ea + 16u, ctx.R7);
        NTRModern.ARM9.Memory.Write32(ea + 20u, ctx.R14);
        // The six stores are charged as one sequential burst, so the saving that SequentialSaving
        // reports comes off the cycle count.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 6, true);
        ctx.R13 = sp/*r13*/ - 24u;
        // Reserves 96 bytes of locals above the saved registers; every sp+N slot used below, from
        // sp+0 to sp+92, lies in this area.
        ctx.R13 = ctx.R13 - 96u;
        // R7 becomes 22 << 4 = 352, the base from which the object offsets 448, 452 and 456 are
        // formed below.
        ctx.R7 = 22u;
        // R5 keeps the incoming object pointer for the whole routine, and R6 becomes that pointer
        // + 28 + 352 = +380, the base for the three final stores.
        ctx.R5 = ctx.R0;
        ctx.R0 = ctx.R0 + 28u;
        ctx.R7 = ctx.R7 << 4;
        uint lhs0 = ctx.R0;
        uint rhs0 = ctx.R7;
        uint sum0 = lhs0 + rhs0;
        ctx.C = (sum0) < (lhs0);
        ctx.V = (int)((lhs0 ^ sum0) & (rhs0 ^ sum0)) < 0;
        ctx.R6 = sum0;
        // R0 is cleared as the only set-up argument of FUN_020281F0.
        uint result0 = 0u;
        ctx.N = (int)(result0) < 0;
        ctx.Z = result0 == 0u;
        ctx.R0 = result0;
        // The incoming R1 is parked at sp+0 and not read again until it is passed to FUN_02030A40
        // at the end.
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33718768u, false);
        // The link value is the call-site address 33986850 plus 1, with bit 0 set, the same bit
        // the epilogue copies into the T flag. PushActiveCall records the call site that
        // TakePendingResume and TryResumeAt test.
        ctx.R14 = 33986851u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986850u);
        Funcs.FUN_020281F0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // While an unwind is in progress and TryResumeAt does not accept this call site, the
        // routine returns at once. Its saved registers and locals stay on the emulated stack
        // untouched.
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986850u)) {
          return; 
        }
        L0:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986848u, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33986880u, 11, true);
        // FUN_020281F0's result is kept at sp+40 and, advanced by 168, in R4; all later block
        // words are read relative to R4.
        ctx.R4 = ctx.R0;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
        ctx.R0 = ctx.R7;
        ctx.R0 = ctx.R0 + 100u;
        // Each of the object words at +452, +448 and +456 is stored with its sign word (value >>
        // 31, arithmetic) in the next slot. This gives sign-extended 64-bit pairs: +452 at
        // sp+44/48, +448 at sp+52/56 and +456 at sp+60/64. A word of -5 pairs with -1 (all bits
        // set), a word of 5 with 0.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
        ctx.R4 = ctx.R4 + 168u;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
        ctx.R0 = (uint)((int)ctx.R0 >> 31);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
        ctx.R0 = ctx.R7;
        ctx.R0 = ctx.R0 + 96u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);
        // R2:R3 become the word at R4+36 sign-extended, the second 64-bit argument; R0:R1 is
        // reloaded from the +456 pair at sp+60/64.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
        ctx.R0 = (uint)((int)ctx.R0 >> 31);
        uint lhs1 = ctx.R7;
        uint rhs1 = 104u;
        uint sum1 = lhs1 + rhs1;
        ctx.V = (int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0;
        ctx.R7 = sum1;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R7);
        ctx.R3 = (uint)((int)ctx.R2 >> 31);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R0);
        uint sign0 = (uint)((int)ctx.R0 >> 31);
        ctx.N = (int)(sign0) < 0;
        ctx.Z = sign0 == 0u;
        ctx.C = (ctx.R0 & 0x40000000u) != 0;
        ctx.R0 = sign0;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 64u, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 60u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33986903u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986902u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986902u)) {
          return; 
        }
        L1:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986880u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33986912u, 3, true);
        // FUN_020185C8 returns a 64-bit pair in R0:R1; here the low word goes to sp+68 and the
        // high word to sp+32. The next call pairs the +448 value with R4+4.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 68u, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R1);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
        uint sign1 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign1) < 0;
        ctx.Z = sign1 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign1;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33986919u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986918u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986918u)) {
          return; 
        }
        L2:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986912u, 8, true);
        // Second result: the low word goes to sp+72 and the high word to R7, since adding 0 leaves
        // it unchanged. The next call pairs the +452 value with R4+20.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 72u, ctx.R0);
        uint lhs2 = ctx.R1;
        uint rhs2 = 0u;
        uint sum2 = lhs2 + rhs2;
        ctx.V = (int)((lhs2 ^ sum2) & (rhs2 ^ sum2)) < 0;
        ctx.R7 = sum2;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
        uint sign2 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign2) < 0;
        ctx.Z = sign2 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign2;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33986935u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986934u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986934u)) {
          return; 
        }
        L3:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986912u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33986944u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33986976u, 1, true);
        // Adds the first row's three 64-bit results with carry. Low words are sp+72 plus the third
        // result, then plus sp+68. High words are R7 plus the third high word plus carry, then
        // plus sp+32 plus carry, and the final high word is written back to sp+32.
        ctx.R3 = ctx.R0;
        ctx.R2 = ctx.R1;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 72u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 52u);
        uint lhs3 = ctx.R0;
        uint rhs3 = ctx.R3;
        uint sum3 = lhs3 + rhs3;
        ctx.C = (sum3) < (lhs3);
        ctx.R0 = sum3;
        ctx.R7 = ctx.R7 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68u);
        uint lhs4 = ctx.R2;
        uint rhs4 = ctx.R0;
        uint sum4 = lhs4 + rhs4;
        ctx.C = (sum4) < (lhs4);
        ctx.R0 = sum4;
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
        ctx.R2 = ctx.R2 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R2);
        // Takes bits 12..43 of the 64-bit sum as one word, the low word >> 12 joined with the high
        // word << 20. High 1 and low 0x3000 give 0x00100003. R4+52 is then added and the row value
        // kept at sp+36.
        ctx.R2 = ctx.R2 << 20;
        ctx.R0 = ctx.R0 >> 12;
        ctx.R0 = ctx.R0 | ctx.R2;
        uint lhs5 = ctx.R1;
        uint rhs5 = ctx.R0;
        uint sum5 = lhs5 + rhs5;
        ctx.V = (int)((lhs5 ^ sum5) & (rhs5 ^ sum5)) < 0;
        ctx.R0 = sum5;
        // The second row starts with the +456 pair and the word at R4+44.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 60u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
        uint sign3 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign3) < 0;
        ctx.Z = sign3 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign3;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33986979u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986978u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986978u)) {
          return; 
        }
        L4:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986976u, 8, true);
        // Results: low word to sp+76, high word to sp+24. The next call pairs the +448 value with
        // R4+12.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 76u, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R1);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
        uint sign4 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign4) < 0;
        ctx.Z = sign4 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign4;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33986995u;  LibRecomp.ARM9.Recomp.PushActiveCall(33986994u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33986994u)) {
          return; 
        }
        L5:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33986976u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33987008u, 1, true);
        // Results: low word to sp+80, high word to R7. The next call pairs the +452 value with
        // R4+28.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 80u, ctx.R0);
        uint lhs6 = ctx.R1;
        uint rhs6 = 0u;
        uint sum6 = lhs6 + rhs6;
        ctx.V = (int)((lhs6 ^ sum6) & (rhs6 ^ sum6)) < 0;
        ctx.R7 = sum6;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
        uint sign5 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign5) < 0;
        ctx.Z = sign5 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign5;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33987011u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987010u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987010u)) {
          return; 
        }
        L6:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987008u, 15, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33987040u, 4, true);
        // R4+60 is saved at sp+84 for both FUN_01FF8F20 calls. The second row's results are then
        // summed as in the first row, the high word going back to sp+24, and bits 12..43 are kept
        // in R7 with no block word added.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 60u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R2);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 80u);
        uint lhs7 = ctx.R2;
        uint rhs7 = ctx.R0;
        uint sum7 = lhs7 + rhs7;
        ctx.C = (sum7) < (lhs7);
        ctx.R2 = sum7;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 76u);
        ctx.R7 = ctx.R7 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
        uint lhs8 = ctx.R0;
        uint rhs8 = ctx.R2;
        uint sum8 = lhs8 + rhs8;
        ctx.C = (sum8) < (lhs8);
        ctx.R1 = sum8;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32u);
        uint lhs9 = ctx.R0;
        uint rhs9 = ctx.R7;
        uint carry9 = (uint)(ctx.C ? 1 : 0);
        uint sum9 = lhs9 + rhs9 + carry9;
        ctx.V = (int)((lhs9 ^ sum9) & (rhs9 ^ sum9)) < 0;
        ctx.R0 = sum9;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
        ctx.R7 = ctx.R1 >> 12;
        ctx.R0 = ctx.R0 << 20;
        ctx.R7 = ctx.R7 | ctx.R0;
        // The third row begins with the +456 pair and the word at R4+32 loaded just above.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 60u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
        uint sign6 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign6) < 0;
        ctx.Z = sign6 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign6;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33987049u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987048u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987048u)) {
          return; 
        }
        L7:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987040u, 11, true);
        // The previous result's low word goes to sp+88 and its high word to sp+16. sp+40 is
        // advanced by 168 and stored back, which equals R4, so the load reads R4+0 for the call
        // with the +448 pair.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 88u, ctx.R0);
        uint lhs10 = ctx.R2;
        uint rhs10 = 168u;
        uint sum10 = lhs10 + rhs10;
        ctx.V = (int)((lhs10 ^ sum10) & (rhs10 ^ sum10)) < 0;
        ctx.R2 = sum10;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R2);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
        uint sign7 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign7) < 0;
        ctx.Z = sign7 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign7;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33987071u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987070u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987070u)) {
          return; 
        }
        L8:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987040u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33987072u, 7, true);
        // Results: low word to sp+92, high word to sp+8. The last call of the row pairs the +452
        // value with R4+16.
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 92u, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
        uint sign8 = (uint)((int)ctx.R2 >> 31);
        ctx.N = (int)(sign8) < 0;
        ctx.Z = sign8 == 0u;
        ctx.C = (ctx.R2 & 0x40000000u) != 0;
        ctx.R3 = sign8;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
        ctx.R14 = 33987087u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987086u);
        Funcs.FUN_020185C8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987086u)) {
          return; 
        }
        L9:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987072u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33987104u, 16, true);
        // Sums the third row the same way, with the high word passing through sp+8. R4+48 is added
        // to bits 12..43 of the sum.
        ctx.R2 = ctx.R0;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 92u);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48u);
        uint lhs11 = ctx.R3;
        uint rhs11 = ctx.R2;
        uint sum11 = lhs11 + rhs11;
        ctx.C = (sum11) < (lhs11);
        ctx.R2 = sum11;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
        ctx.R3 = ctx.R3 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 88u);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R3);
        uint lhs12 = ctx.R1;
        uint rhs12 = ctx.R2;
        uint sum12 = lhs12 + rhs12;
        ctx.C = (sum12) < (lhs12);
        ctx.R1 = sum12;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
        ctx.R3 = ctx.R3 + ctx.R2 + (uint)(ctx.C ? 1 : 0);
        ctx.R2 = ctx.R3 << 20;
        ctx.R1 = ctx.R1 >> 12;
        ctx.R1 = ctx.R1 | ctx.R2;
        ctx.R0 = ctx.R0 + ctx.R1;
        // Computes (R0 << 8) / 2 rounded toward zero, because adding the sign bit before the
        // arithmetic shift corrects negative odd values. A shifted value of -3 becomes -2 >> 1 =
        // -1, where -3 >> 1 alone would give -2.
        ctx.R1 = ctx.R0 << 8;
        ctx.R0 = ctx.R1 >> 31;
        ctx.R0 = ctx.R1 + ctx.R0;
        // R1 becomes the word saved at sp+84 plus the second row value in R7, the second argument
        // for FUN_01FF8F20. The add also sets all four flags.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 84u);
        ctx.R0 = (uint)((int)ctx.R0 >> 1);
        uint lhs13 = ctx.R1;
        uint rhs13 = ctx.R7;
        uint sum13 = lhs13 + rhs13;
        ctx.N = (int)(sum13) < 0;
        ctx.Z = sum13 == 0u;
        ctx.C = (sum13) < (lhs13);
        ctx.V = (int)((lhs13 ^ sum13) & (rhs13 ^ sum13)) < 0;
        ctx.R1 = sum13;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R3);
        // This call is charged a fixed two cycles instead of a JumpCycles figure.
        NTRModern.ARM9.Scheduler.Cycles += 2L;
        ctx.R14 = 33987137u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987136u);
        Funcs.FUN_01FF8F20(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987136u)) {
          return; 
        }
        L10:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987136u, 16, true);
        // FUN_01FF8F20's result plus 2 << 18 = 524288 is stored at R6+36, the object's +416 word.
        ctx.R1 = 2u;
        ctx.R1 = ctx.R1 << 18;
        ctx.R0 = ctx.R0 + ctx.R1;
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 36u, ctx.R0);
        // Second FUN_01FF8F20 call. Its first argument is 192 times the negated first-row value
        // from sp+36, halved toward zero with the same sign-bit correction. R1 is again the sp+84
        // word plus R7.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
        ctx.R4 = 192u;
        ctx.R0 = 0u - ctx.R0;
        ctx.R1 = ctx.R0;
        uint product0 = ctx.R4 * ctx.R1;
        ctx.R1 = product0;
        ctx.R0 = ctx.R1 >> 31;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 84u);
        ctx.R0 = (uint)((int)ctx.R0 >> 1);
        uint lhs14 = ctx.R1;
        uint rhs14 = ctx.R7;
        uint sum14 = lhs14 + rhs14;
        ctx.N = (int)(sum14) < 0;
        ctx.Z = sum14 == 0u;
        ctx.C = (sum14) < (lhs14);
        ctx.V = (int)((lhs14 ^ sum14) & (rhs14 ^ sum14)) < 0;
        ctx.R1 = sum14;
        NTRModern.ARM9.Scheduler.Cycles += 2L;
        ctx.R14 = 33987169u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987168u);
        Funcs.FUN_01FF8F20(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987168u)) {
          return; 
        }
        L11:
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33987168u, 11, true);
        // R4 still holds the 192 set before the preceding call, so the offset is 192 << 11 =
        // 393216. The sum goes to R6+40 (+420), and the constant 15 << 12 = 61440 goes to R6+44
        // (+424).
        ctx.R1 = ctx.R4 << 11;
        ctx.R0 = ctx.R0 + ctx.R1;
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 40u, ctx.R0);
        ctx.R0 = 15u;
        ctx.R0 = ctx.R0 << 12;
        // FUN_02030A40 gets the object pointer + 28 in R0 and, in R1, the value parked at sp+0 at
        // entry.
        ctx.R5 = ctx.R5 + 28u;
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 44u, ctx.R0);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        uint lhs15 = ctx.R5;
        uint rhs15 = 0u;
        uint sum15 = lhs15 + rhs15;
        ctx.N = (int)(sum15) < 0;
        ctx.Z = sum15 == 0u;
        ctx.C = (sum15) < (lhs15);
        ctx.V = (int)((lhs15 ^ sum15) & (rhs15 ^ sum15)) < 0;
        ctx.R0 = sum15;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33753664u, true);
        ctx.R14 = 33987191u;  LibRecomp.ARM9.Recomp.PushActiveCall(33987190u);
        Funcs.FUN_02030A40(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33987190u)) {
          return; 
        }
        L12:
        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33987168u, 2, true);
        // Frees the 96-byte locals and pops the six saved words, the word saved from R14 becoming
        // the return target.
        ctx.R13 = ctx.R13 + 96u;
        uint frame/*r13*/ = ctx.R13;
        uint address = frame/*r13*/;
        ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(address + 4u);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 8u);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(address + 12u);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(address + 16u);
        uint target = NTRModern.ARM9.Memory.Read32(address + 20u);
        // The reload is charged as a sequential six-word burst, matching the prologue's store.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 6, false);
        ctx.R13 = frame/*r13*/ + 24u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
        // A target equal to the entry link address is a plain return. Otherwise a target inside
        // this routine's own code throws. The unsigned subtraction wraps for addresses below
        // 33986830, so only 33986830..33987193 throw; 33986850 gives 20 < 364. Any other target
        // goes to IndirectJump and then TailJump with the current R14 and the entry return
        // address.
        if ((target & ~1u) != returnTarget) {
          if ((target & ~1u) - 33986830u < 364u) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206990C", 33987192u, target);
          }
          uint returnLink/*r14*/ = ctx.R14;
          LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
          LibRecomp.ARM9.Recomp.TailJump(ctx, returnLink/*r14*/, returnTarget);
        }
        // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller continues in
        // the state that bit selects.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
      }
    }
  }
