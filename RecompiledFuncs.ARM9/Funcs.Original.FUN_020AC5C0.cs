/*
 * Recompiled Thumb routine that combines two operand records with a binary operation picked by R1,
 * then passes the result to a callee. It saves R2–R6 and LR and reads a fourth operand pointer
 * from the caller's stack. It then checks that the first words of the records at R3 and at that
 * pointer OR to 0x05000002. If they do and R1 is 0 to 6, a byte table in emulated memory picks
 * AND, OR, XOR, LSL, ASR, LSR or a FUN_020B30B4 path. A computed result goes with the original R2
 * to FUN_020A89F4 and the routine returns 1. Every other path reports through FUN_020B30B4 and
 * returns 0, while cycle counts, resumes and unwinding run through each call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using NTRModern.ARM9;

#region
#pragma warning disable IDE1006
#pragma warning disable IDE0059
#pragma warning disable IDE0060
#endregion
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
  public static partial class Original
  {
    public static void FUN_020AC5C0(RecompContext ctx)
    {
      Recomp.NoteEntry(0x020ac5c0u);
      // Entry return address with the Thumb bit cleared. Each epilogue compares the popped return
      // address against it to choose between a plain return and an indirect jump.
      uint __retaddr = ctx.R14 & ~1u;
      // When a resume is pending, control jumps straight to the first listed resume point that the
      // runtime accepts. These are the jump-table targets and the return points after each call,
      // so the prologue and the operand loads are skipped.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x020ac5f2)) goto L_020ac5f2;
        if (Recomp.TakePendingResume(0x020ac5f8)) goto L_020ac5f8;
        if (Recomp.TakePendingResume(0x020ac5fe)) goto L_020ac5fe;
        if (Recomp.TakePendingResume(0x020ac604)) goto L_020ac604;
        if (Recomp.TakePendingResume(0x020ac60a)) goto L_020ac60a;
        if (Recomp.TakePendingResume(0x020ac610)) goto L_020ac610;
        if (Recomp.TakePendingResume(0x020ac616)) goto L_020ac616;
        if (Recomp.TakePendingResume(0x020ac61e)) goto L_020ac61e;
        if (Recomp.TakePendingResume(0x020ac622)) goto L_020ac622;
        if (Recomp.TakePendingResume(0x020ac626)) goto L_020ac626;
        if (Recomp.TakePendingResume(0x020ac62e)) goto L_020ac62e;
        if (Recomp.TakePendingResume(0x020ac63a)) goto L_020ac63a;
        if (Recomp.TakePendingResume(0x020ac63e)) goto L_020ac63e;
        if (Recomp.TakePendingResume(0x020ac644)) goto L_020ac644;
      }
      // Charges the fetch cost of the first 11 instructions up front, then lets pending scheduler
      // events run before any state changes once the cycle budget is reached.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5c0, 11, true);
      Recomp.NoteBlock(ctx, 0x020ac5c0u);
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x020ac5c0u);
      // Push of R2–R6 and LR into 24 bytes below SP. All three epilogues read this block back in
      // the same order, so the layout must stay in step with them.
      uint __oldsp = ctx.R13;
      uint __sp = __oldsp - 24u;
      Memory.Write32(__sp, ctx.R2); Memory.Write32(__sp + 4u, ctx.R3); Memory.Write32(__sp + 8u, ctx.R4); Memory.Write32(__sp + 12u, ctx.R5); Memory.Write32(__sp + 16u, ctx.R6); Memory.Write32(__sp + 20u, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
      ctx.R13 = __oldsp - 24u;
      // The word just above the saved block is the caller's first stack argument, a pointer to the
      // second operand record.
      ctx.R4 = Loads.Word(ctx.R13 + 24);
      // R5 keeps the original R0 for the FUN_020B30B4 calls. R6 keeps the original R2, which
      // becomes FUN_020A89F4's first argument on the success path.
      ctx.R5 = ctx.R0;
      ctx.R0 = ctx.R3;
      ctx.R6 = ctx.R2;
      // ORs the first word of the record at R3 with the first word of the record at R4. Only an
      // exact 0x05000002 lets the operation run.
      ctx.R3 = Loads.Word(ctx.R0);
      ctx.R2 = Loads.Word(ctx.R4);
      ctx.R3 |= ctx.R2;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac648);
      ctx.R2 = 0x05000002;
      { uint __val = ctx.R3; uint __right = ctx.R2; uint __res = __val - __right; ctx.N = (int)__res < 0; ctx.Z = __res == 0; ctx.C = __val >= __right; ctx.V = (int)((__val ^ __right) & (__val ^ __res)) < 0; }
      // Any mismatch goes to the path that converts both records through FUN_020A8D40.
      if (!ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac622, true);
        goto L_020ac622;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5c0, 4, true);
      // Loads the second word of each record: R2 from the R3 record and R0 from the R4 record.
      // These are the two operands of the selected operation.
      ctx.R2 = Loads.Word(ctx.R0 + 4);
      ctx.R0 = Loads.Word(ctx.R4 + 4);
      { uint __val = ctx.R1; uint __right = 6; uint __res = __val - __right; ctx.Z = __res == 0; ctx.C = __val >= __right; }
      if (ctx.C && !ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac616, true);
        goto L_020ac616;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5c0, 1, true) + CPUTiming.FetchCycles(0x020ac5e0, 5, true);
      // Indexes a byte table at 0x020ac5ea + R1, so R1 = 2 reads the byte at 0x020ac5ec. The shift
      // pair sign-extends the low 16 bits, which leaves a 0–255 byte unchanged.
      ctx.R1 = ctx.R1 + 0x020ac5e4u;
      ctx.R1 = Memory.Read8(ctx.R1 + 6u);
      ctx.R1 = ctx.R1 << 16;
      ctx.R1 = (uint)(((int)ctx.R1) >> 16);
      var __swtarg = (0x020ac5ecu + ctx.R1);
      Scheduler.Cycles += CPUTiming.JumpCycles(__swtarg, true);
      // Bit 0 of the target is masked off before matching. Any target that is not one of the seven
      // labels throws with the dispatch site address.
      switch ((__swtarg & ~1u))
      {
        case 0x020ac5f2:
          goto L_020ac5f2;
        case 0x020ac5f8:
          goto L_020ac5f8;
        case 0x020ac5fe:
          goto L_020ac5fe;
        case 0x020ac604:
          goto L_020ac604;
        case 0x020ac60a:
          goto L_020ac60a;
        case 0x020ac610:
          goto L_020ac610;
        case 0x020ac616:
          goto L_020ac616;
        default: throw Recomp.SwitchError("FUN_020AC5C0", 0x020ac5e8u, __swtarg);
      }

      L_020ac5f2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5e0, 3, true);
      // AND of the two second words. It joins the other operations at the FUN_020A89F4 call with
      // the result in R1.
      ctx.R1 = ctx.R2;
      ctx.R1 &= ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac5f8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5e0, 3, true);
      ctx.R1 = ctx.R2;
      ctx.R1 |= ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac5fe:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac5e0, 1, true) + CPUTiming.FetchCycles(0x020ac600, 2, true);
      ctx.R1 = ctx.R2;
      ctx.R1 ^= ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac604:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac600, 3, true);
      // Copies R2 to R1 by adding 0. This clears C, because the sum never wraps.
      uint __val_229 = ctx.R2;
      uint __left_229 = 0;
      uint __res_229 = __val_229 + __left_229;
      ctx.C = __res_229 < __val_229;
      ctx.R1 = __res_229;
      // Only the low byte of R0 is used as the shift count, as with an ARM register-specified
      // shift.
      ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xff);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac60a:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac600, 3, true);
      uint __val_230 = ctx.R2;
      uint __left_230 = 0;
      uint __res_230 = __val_230 + __left_230;
      ctx.C = __res_230 < __val_230;
      ctx.R1 = __res_230;
      // Arithmetic shift, so the sign bit of R2 fills the vacated high bits.
      ctx.R1 = Shifter.ASR(ctx.R1, ctx.R0 & 0xff);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac610:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac600, 3, true);
      uint __val_231 = ctx.R2;
      uint __left_231 = 0;
      uint __res_231 = __val_231 + __left_231;
      ctx.C = __res_231 < __val_231;
      ctx.R1 = __res_231;
      // Logical shift, so zeros fill the vacated high bits.
      ctx.R1 = Shifter.LSR(ctx.R1, ctx.R0 & 0xff);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020ac63e, true);
      goto L_020ac63e;

      L_020ac616:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac600, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac64c);
      // Reached when R1 exceeds 6 or the table selects it. It calls FUN_020B30B4 with the original
      // R0 and the address 0x0210a14c, then returns 0.
      ctx.R1 = (uint)(0x0210a14c);
      uint __val_232 = ctx.R5;
      uint __left_232 = 0;
      uint __res_232 = __val_232 + __left_232;
      ctx.N = (int)__res_232 < 0; ctx.Z = __res_232 == 0; ctx.C = __res_232 < __val_232; ctx.V = (int)((__val_232 ^ __res_232) & (__left_232 ^ __res_232)) < 0;
      ctx.R0 = __res_232;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020b30b4, true);
      // LR gets the return address with bit 0 set so the callee returns in Thumb state. The pushed
      // active call marks where unwinding may resume.
      ctx.R14 = (uint)(0x020ac61f);
      Recomp.PushActiveCall(0x020ac61e);
      Funcs.FUN_020B30B4(ctx);
      Recomp.PopActiveCall();
      // If the callee is unwinding and this frame is not the resume target, the whole routine
      // exits without running its epilogue.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ac61e)) return;

      L_020ac61e:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac600, 1, true) + CPUTiming.FetchCycles(0x020ac620, 1, true);
      // Returns 0. The moves set N and Z from the constant as a flag-setting move does, then the
      // six saved words are reloaded and the stack is released.
      uint __val_233 = 0;
      { uint __res = __val_233; ctx.N = (int)__res < 0; ctx.Z = __res == 0; }
      ctx.R0 = __val_233;
      uint __sp_235 = ctx.R13;
      uint __lp_235 = __sp_235;
      ctx.R2 = Memory.Read32(__lp_235);
      ctx.R3 = Memory.Read32(__lp_235 + 4u);
      ctx.R4 = Memory.Read32(__lp_235 + 8u);
      ctx.R5 = Memory.Read32(__lp_235 + 12u);
      ctx.R6 = Memory.Read32(__lp_235 + 16u);
      uint __toPC_235 = Memory.Read32(__lp_235 + 20u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(__lp_235, 6, false);
      ctx.R13 = __sp_235 + 24u;
      Scheduler.Cycles += CPUTiming.JumpCycles(__toPC_235, (__toPC_235 & 1u) != 0);
      // The saved return slot no longer matches the entry LR, so the popped value is dispatched as
      // an indirect branch.
      if ((__toPC_235 & ~1u) != __retaddr)
      {
        __swtarg = __toPC_235;
        switch (__swtarg & ~1u)
        {
          case 0x020ac5f2:
            goto L_020ac5f2;
          case 0x020ac5f8:
            goto L_020ac5f8;
          case 0x020ac5fe:
            goto L_020ac5fe;
          case 0x020ac604:
            goto L_020ac604;
          case 0x020ac60a:
            goto L_020ac60a;
          case 0x020ac610:
            goto L_020ac610;
          case 0x020ac616:
            goto L_020ac616;
          case 0x020ac622:
            goto L_020ac622;
          case 0x020ac63e:
            goto L_020ac63e;
        }
        // Unsigned range test over this routine's body. 0x020ac5c2 + 146 is 0x020ac654, and
        // addresses below 0x020ac5c2 wrap to huge values and fail. An address inside the body that
        // is not a known label is an error; anything outside is handed to IndirectJump and
        // TailJump.
        if ((__swtarg & ~1u) - 0x020ac5c2u < 146u)
          throw Recomp.JumpError("FUN_020AC5C0", 0x020ac620u, __swtarg);
        uint __lr_235 = ctx.R14;
        Recomp.IndirectJump(ctx, __swtarg);
        Recomp.TailJump(ctx, __lr_235, __retaddr);
      }
      // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address so execution continues in
      // the matching instruction set.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__toPC_235 & 1u) << 5), 0xff);
      return;

      L_020ac622:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac620, 2, true);
      // Mismatch path. R0 still holds the original R3 record pointer, which is converted first by
      // FUN_020A8D40.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d40, true);
      ctx.R14 = (uint)(0x020ac627);
      Recomp.PushActiveCall(0x020ac626);
      Funcs.FUN_020A8D40(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ac626)) return;

      L_020ac626:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac620, 4, true);
      // The converted R3 record goes into R6. The R4 record is converted next and its result lands
      // in R3.
      ctx.R6 = ctx.R0;
      uint __val_237 = ctx.R4;
      uint __left_237 = 0;
      uint __res_237 = __val_237 + __left_237;
      ctx.N = (int)__res_237 < 0; ctx.Z = __res_237 == 0; ctx.C = __res_237 < __val_237; ctx.V = (int)((__val_237 ^ __res_237) & (__left_237 ^ __res_237)) < 0;
      ctx.R0 = __res_237;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d40, true);
      ctx.R14 = (uint)(0x020ac62f);
      Recomp.PushActiveCall(0x020ac62e);
      Funcs.FUN_020A8D40(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ac62e)) return;

      L_020ac62e:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac620, 6, true);
      ctx.R3 = ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ac650);
      // Calls FUN_020B30B4 with the original R0, the address 0x0210a170, and both converted values
      // in R2 and R3.
      ctx.R1 = (uint)(0x0210a170);
      ctx.R0 = ctx.R5;
      uint __val_239 = ctx.R6;
      uint __left_239 = 0;
      uint __res_239 = __val_239 + __left_239;
      ctx.N = (int)__res_239 < 0; ctx.Z = __res_239 == 0; ctx.C = __res_239 < __val_239; ctx.V = (int)((__val_239 ^ __res_239) & (__left_239 ^ __res_239)) < 0;
      ctx.R2 = __res_239;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020b30b4, true);
      ctx.R14 = (uint)(0x020ac63b);
      Recomp.PushActiveCall(0x020ac63a);
      Funcs.FUN_020B30B4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ac63a)) return;

      L_020ac63a:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac620, 2, true);
      // Failure return of 0, using the same unwind and indirect-return handling as the other
      // epilogues.
      uint __val_240 = 0;
      { uint __res = __val_240; ctx.N = (int)__res < 0; ctx.Z = __res == 0; }
      ctx.R0 = __val_240;
      uint __sp_238 = ctx.R13;
      uint __lp_238 = __sp_238;
      ctx.R2 = Memory.Read32(__lp_238);
      ctx.R3 = Memory.Read32(__lp_238 + 4u);
      ctx.R4 = Memory.Read32(__lp_238 + 8u);
      ctx.R5 = Memory.Read32(__lp_238 + 12u);
      ctx.R6 = Memory.Read32(__lp_238 + 16u);
      uint __toPC_238 = Memory.Read32(__lp_238 + 20u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(__lp_238, 6, false);
      ctx.R13 = __sp_238 + 24u;
      Scheduler.Cycles += CPUTiming.JumpCycles(__toPC_238, (__toPC_238 & 1u) != 0);
      if ((__toPC_238 & ~1u) != __retaddr)
      {
        __swtarg = __toPC_238;
        switch (__swtarg & ~1u)
        {
          case 0x020ac5f2:
            goto L_020ac5f2;
          case 0x020ac5f8:
            goto L_020ac5f8;
          case 0x020ac5fe:
            goto L_020ac5fe;
          case 0x020ac604:
            goto L_020ac604;
          case 0x020ac60a:
            goto L_020ac60a;
          case 0x020ac610:
            goto L_020ac610;
          case 0x020ac616:
            goto L_020ac616;
          case 0x020ac622:
            goto L_020ac622;
          case 0x020ac63e:
            goto L_020ac63e;
        }
        if ((__swtarg & ~1u) - 0x020ac5c2u < 146u)
          throw Recomp.JumpError("FUN_020AC5C0", 0x020ac63cu, __swtarg);
        uint __lr_238 = ctx.R14;
        Recomp.IndirectJump(ctx, __swtarg);
        Recomp.TailJump(ctx, __lr_238, __retaddr);
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__toPC_238 & 1u) << 5), 0xff);
      return;

      L_020ac63e:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020ac620, 1, true) + CPUTiming.FetchCycles(0x020ac640, 2, true);
      // R0 gets the original R2 and R1 carries the operation result into FUN_020A89F4.
      uint __val_242 = ctx.R6;
      uint __left_242 = 0;
      uint __res_242 = __val_242 + __left_242;
      ctx.N = (int)__res_242 < 0; ctx.Z = __res_242 == 0; ctx.C = __res_242 < __val_242; ctx.V = (int)((__val_242 ^ __res_242) & (__left_242 ^ __res_242)) < 0;
      ctx.R0 = __res_242;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a89f4, true);
      ctx.R14 = (uint)(0x020ac645);
      Recomp.PushActiveCall(0x020ac644);
      Funcs.FUN_020A89F4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ac644)) return;

      L_020ac644:
      Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ac640, 2, true);
      // Success return of 1. The epilogue mirrors the others, except for the error site address it
      // reports.
      uint __val_243 = 1;
      { uint __res = __val_243; ctx.N = (int)__res < 0; ctx.Z = __res == 0; }
      ctx.R0 = __val_243;
      uint __sp_241 = ctx.R13;
      uint __lp_241 = __sp_241;
      ctx.R2 = Memory.Read32(__lp_241);
      ctx.R3 = Memory.Read32(__lp_241 + 4u);
      ctx.R4 = Memory.Read32(__lp_241 + 8u);
      ctx.R5 = Memory.Read32(__lp_241 + 12u);
      ctx.R6 = Memory.Read32(__lp_241 + 16u);
      uint __toPC_241 = Memory.Read32(__lp_241 + 20u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(__lp_241, 6, false);
      ctx.R13 = __sp_241 + 24u;
      Scheduler.Cycles += CPUTiming.JumpCycles(__toPC_241, (__toPC_241 & 1u) != 0);
      if ((__toPC_241 & ~1u) != __retaddr)
      {
        __swtarg = __toPC_241;
        switch (__swtarg & ~1u)
        {
          case 0x020ac5f2:
            goto L_020ac5f2;
          case 0x020ac5f8:
            goto L_020ac5f8;
          case 0x020ac5fe:
            goto L_020ac5fe;
          case 0x020ac604:
            goto L_020ac604;
          case 0x020ac60a:
            goto L_020ac60a;
          case 0x020ac610:
            goto L_020ac610;
          case 0x020ac616:
            goto L_020ac616;
          case 0x020ac622:
            goto L_020ac622;
          case 0x020ac63e:
            goto L_020ac63e;
        }
        if ((__swtarg & ~1u) - 0x020ac5c2u < 146u)
          throw Recomp.JumpError("FUN_020AC5C0", 0x020ac646u, __swtarg);
        uint __lr_241 = ctx.R14;
        Recomp.IndirectJump(ctx, __swtarg);
        Recomp.TailJump(ctx, __lr_241, __retaddr);
      }
      // Bit 5 of CPSR takes bit 0 of the popped return address, so the caller resumes in the
      // matching instruction set.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__toPC_241 & 1u) << 5), 0xff);
    }
  }
}
