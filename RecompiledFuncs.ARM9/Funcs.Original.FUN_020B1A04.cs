/*
 * Runs one ARM Thumb routine against the emulated CPU state in ctx, adding its cost to
 * Scheduler.Cycles as it goes. It saves R3–R5 and LR in a 16-byte stack frame, zeroes the frame's
 * first word, and passes that word's address to FUN_020A52C4 together with the incoming R0. On a
 * negative result, or when the object left in that word returns zero from the entry at offset 24
 * of its table, it calls FUN_020A5B64 with the saved R0 and a constant, then returns. Otherwise it
 * passes the result of the table entry at offset 16 to FUN_020A4490 and returns R4. Every call
 * site can be re-entered through the pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_020B1A04(RecompContext ctx) {
      Recomp.NoteEntry(34281988);
      // Kept for each exit, where it tells a normal return apart from a saved LR that was changed
      // on the stack.
      uint callerReturn = ctx.R14 & ~1u;
      // When a resume is pending, the prologue is skipped and control jumps to the label whose
      // address was taken; each address here is one of this routine's own labels.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34282010)) goto label_20b1a1a;
        if (Recomp.TakePendingResume(34282022)) goto label_20b1a26;
        if (Recomp.TakePendingResume(34282024)) goto label_20b1a28;
        if (Recomp.TakePendingResume(34282032)) goto label_20b1a30;
        if (Recomp.TakePendingResume(34282044)) goto label_20b1a3c;
        if (Recomp.TakePendingResume(34282046)) goto label_20b1a3e;
        if (Recomp.TakePendingResume(34282054)) goto label_20b1a46;
        if (Recomp.TakePendingResume(34282062)) goto label_20b1a4e;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34281984, 11, true);
      Recomp.NoteBlock(ctx, 34281988);
      // Once the cycle count reaches the next scheduled event, pending events are handled before
      // the body runs.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34281988);
      var reg_13 = ctx.R13;
      // The four words are written lowest address first as R3, R4, R5, LR, which is the order
      // every exit path reads them back in.
      var t0_addr = reg_13 - 16;
      Memory.Write32(t0_addr, ctx.R3);
      Memory.Write32(t0_addr + 4, ctx.R4);
      Memory.Write32(t0_addr + 8, ctx.R5);
      Memory.Write32(t0_addr + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t0_addr, 4, true);
      ctx.R13 = reg_13 - 16;
      ctx.R1 = 0x0;
      ctx.R3 = 0x2;
      // Zeroes the slot at the new SP. Its address goes to FUN_020A52C4 in R2, and label_20b1a28
      // later reads it back as an object pointer.
      Memory.Write32(ctx.R13, ctx.R1);
      ctx.R1 = 0x1;
      ctx.R2 = ctx.R13;
      // 2 << 30 leaves 0x80000000 in R3.
      ctx.R3 <<= 30;
      uint t0 = ctx.R0;
      uint t1 = 0x0;
      uint t2 = t0 + t1;
      ctx.C = t2 < t0;
      ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
      // R5 keeps the incoming R0 across the calls and becomes R0 again before each later direct
      // call.
      ctx.R5 = t2;
      uint t3 = 0x1;
      ctx.N = (int)t3 < 0;
      ctx.Z = t3 == 0x0;
      // R4 = 1 is the value handed back on the path that reaches FUN_020A4490.
      ctx.R4 = t3;
      Scheduler.Cycles += CPUTiming.JumpCycles(34230980, true);
      // The return address has bit 0 set, which marks Thumb state.
      ctx.R14 = 0x020b1a1b;
      Recomp.PushActiveCall(34282010);
      Funcs.FUN_020A52C4(ctx);
      Recomp.PopActiveCall();
      // If an unwind is in progress and cannot resume at this point, the routine leaves at once
      // without popping its frame.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282010)) {
        return;
      }
      label_20b1a1a:
      Scheduler.Cycles += CPUTiming.FetchCycles(34281984, 2, true);
      uint t4 = ctx.R0;
      uint t5 = 0x0;
      uint t6 = t4 - t5;
      ctx.N = (int)t6 < 0;
      ctx.Z = t6 == 0x0;
      ctx.C = t4 >= t5;
      ctx.V = (int)((t4 ^ t5) & (t4 ^ t6)) < 0;
      // After comparing with 0, N == V means R0 is signed non-negative. For example, R0 =
      // 0xFFFFFFFF sets N and clears V, so control falls through to the FUN_020A5B64 path.
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34282024, true);
        goto label_20b1a28;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34281984, 1, true) + CPUTiming.FetchCycles(34282016, 3, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34282068);
      // A constant from the literal pool becomes the second argument, and the saved argument in R5
      // becomes the first.
      ctx.R1 = 34647288;
      uint t8 = ctx.R5;
      uint t9 = 0x0;
      uint t10 = t8 + t9;
      ctx.N = (int)t10 < 0;
      ctx.Z = t10 == 0x0;
      ctx.C = t10 < t8;
      ctx.V = (int)((t8 ^ t10) & (t9 ^ t10)) < 0;
      ctx.R0 = t10;
      Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
      ctx.R14 = 0x020b1a27;
      Recomp.PushActiveCall(34282022);
      Funcs.FUN_020A5B64(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282022)) {
        return;
      }
      label_20b1a26:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34282016, 1, true);
      // Restores R3–R5 and takes the saved LR as the return target. R0 still holds FUN_020A5B64's
      // result.
      var t12 = ctx.R13;
      var t13 = t12;
      ctx.R3 = Memory.Read32(t13);
      ctx.R4 = Memory.Read32(t13 + 4);
      ctx.R5 = Memory.Read32(t13 + 8);
      var t14 = Memory.Read32(t13 + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t13, 4, false);
      ctx.R13 = t12 + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(t14, (t14 & 1u) != 0);
      // A saved LR that no longer matches the caller is treated as a jump. Known labels inside
      // this routine are entered directly.
      if ((t14 & ~1u) != callerReturn) {
        var t15 = t14 & ~1u;
        if (t15 == 34282024) goto label_20b1a28;
        if (t15 == 34282032) goto label_20b1a30;
        if (t15 == 34282046) goto label_20b1a3e;
        if (t15 == 34282054) goto label_20b1a46;
        // The unsigned subtraction accepts only 0x020B1A06 through 0x020B1A5B, because lower
        // addresses wrap to large values. A target inside this routine that is not one of the four
        // labels therefore throws.
        if ((t14 & ~1u) - 0x020b1a06u < 0x56) throw Recomp.JumpError("FUN_020B1A04", 34282022, t14);
        var target_return = ctx.R14;
        // Any other target goes through IndirectJump, then TailJump using the R14 value read
        // before the jump.
        Recomp.IndirectJump(ctx, t14);
        Recomp.TailJump(ctx, target_return, callerReturn);
      }
      // The Thumb flag in the CPSR is set from bit 0 of the return address.
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t14 & 0x1u) << 5, 0xFF);
      return;
      label_20b1a28:
      Scheduler.Cycles += CPUTiming.FetchCycles(34282016, 4, true);
      // Reloads the slot at SP, reads the object's first word as a table, and fetches the entry at
      // byte offset 24. That entry is called with R0 still holding the object.
      ctx.R0 = Loads.Word(ctx.R13);
      ctx.R1 = Loads.Word(ctx.R0);
      ctx.R1 = Loads.Word(ctx.R1 + 24);
      var t16 = ctx.R1;
      ctx.R14 = 0x020b1a31;
      Scheduler.Cycles += CPUTiming.JumpCycles(t16, (t16 & 1u) != 0);
      ctx.R14 = 0x020b1a31;
      Recomp.LookupFunc(t16)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282032)) {
        return;
      }
      label_20b1a30:
      Scheduler.Cycles += CPUTiming.FetchCycles(34282016, 2, true);
      uint t18 = ctx.R0;
      uint t19 = 0x0;
      uint t20 = t18 - t19;
      ctx.N = (int)t20 < 0;
      ctx.Z = t20 == 0x0;
      ctx.C = t18 >= t19;
      ctx.V = (int)((t18 ^ t19) & (t18 ^ t20)) < 0;
      // A nonzero result continues at label_20b1a3e. Zero takes the second FUN_020A5B64 path with
      // a different constant.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(34282046, true);
        goto label_20b1a3e;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34282016, 4, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34282072);
      ctx.R1 = 34647305;
      uint t22 = ctx.R5;
      uint t23 = 0x0;
      uint t24 = t22 + t23;
      ctx.N = (int)t24 < 0;
      ctx.Z = t24 == 0x0;
      ctx.C = t24 < t22;
      ctx.V = (int)((t22 ^ t24) & (t23 ^ t24)) < 0;
      ctx.R0 = t24;
      Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
      ctx.R14 = 0x020b1a3d;
      Recomp.PushActiveCall(34282044);
      Funcs.FUN_020A5B64(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282044)) {
        return;
      }
      label_20b1a3c:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34282016, 1, true);
      var t26 = ctx.R13;
      var t27 = t26;
      ctx.R3 = Memory.Read32(t27);
      ctx.R4 = Memory.Read32(t27 + 4);
      ctx.R5 = Memory.Read32(t27 + 8);
      var t28 = Memory.Read32(t27 + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t27, 4, false);
      ctx.R13 = t26 + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(t28, (t28 & 1u) != 0);
      if ((t28 & ~1u) != callerReturn) {
        var t29 = t28 & ~1u;
        if (t29 == 34282024) goto label_20b1a28;
        if (t29 == 34282032) goto label_20b1a30;
        if (t29 == 34282046) goto label_20b1a3e;
        if (t29 == 34282054) goto label_20b1a46;
        if ((t28 & ~1u) - 0x020b1a06u < 0x56) throw Recomp.JumpError("FUN_020B1A04", 34282044, t28);
        var target_return = ctx.R14;
        Recomp.IndirectJump(ctx, t28);
        Recomp.TailJump(ctx, target_return, callerReturn);
      }
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t28 & 0x1u) << 5, 0xFF);
      return;
      label_20b1a3e:
      Scheduler.Cycles += CPUTiming.FetchCycles(34282016, 1, true) + CPUTiming.FetchCycles(34282048, 3, true);
      ctx.R0 = Loads.Word(ctx.R13);
      ctx.R1 = Loads.Word(ctx.R0);
      // Same object and table as before, but this time the entry at offset 16.
      ctx.R1 = Loads.Word(ctx.R1 + 16);
      var t30 = ctx.R1;
      ctx.R14 = 0x020b1a47;
      Scheduler.Cycles += CPUTiming.JumpCycles(t30, (t30 & 1u) != 0);
      ctx.R14 = 0x020b1a47;
      Recomp.LookupFunc(t30)(ctx);
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282054)) {
        return;
      }
      label_20b1a46:
      Scheduler.Cycles += CPUTiming.FetchCycles(34282048, 4, true);
      // The offset-16 entry's result becomes R1, and the saved argument becomes R0, for
      // FUN_020A4490.
      ctx.R1 = ctx.R0;
      uint t32 = ctx.R5;
      uint t33 = 0x0;
      uint t34 = t32 + t33;
      ctx.N = (int)t34 < 0;
      ctx.Z = t34 == 0x0;
      ctx.C = t34 < t32;
      ctx.V = (int)((t32 ^ t34) & (t33 ^ t34)) < 0;
      ctx.R0 = t34;
      Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
      ctx.R14 = 0x020b1a4f;
      Recomp.PushActiveCall(34282062);
      Funcs.FUN_020A4490(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34282062)) {
        return;
      }
      label_20b1a4e:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34282048, 2, true);
      uint t36 = ctx.R4;
      uint t37 = 0x0;
      uint t38 = t36 + t37;
      ctx.N = (int)t38 < 0;
      ctx.Z = t38 == 0x0;
      ctx.C = t38 < t36;
      ctx.V = (int)((t36 ^ t38) & (t37 ^ t38)) < 0;
      // Returns R4, set to 1 in the prologue, in R0 and discards FUN_020A4490's result before the
      // frame is popped.
      ctx.R0 = t38;
      var t39 = ctx.R13;
      var t40 = t39;
      ctx.R3 = Memory.Read32(t40);
      ctx.R4 = Memory.Read32(t40 + 4);
      ctx.R5 = Memory.Read32(t40 + 8);
      var t41 = Memory.Read32(t40 + 12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(t40, 4, false);
      ctx.R13 = t39 + 16;
      Scheduler.Cycles += CPUTiming.JumpCycles(t41, (t41 & 1u) != 0);
      if ((t41 & ~1u) != callerReturn) {
        var t42 = t41 & ~1u;
        if (t42 == 34282024) goto label_20b1a28;
        if (t42 == 34282032) goto label_20b1a30;
        if (t42 == 34282046) goto label_20b1a3e;
        if (t42 == 34282054) goto label_20b1a46;
        if ((t41 & ~1u) - 0x020b1a06u < 0x56) throw Recomp.JumpError("FUN_020B1A04", 34282064, t41);
        var target_return = ctx.R14;
        Recomp.IndirectJump(ctx, t41);
        Recomp.TailJump(ctx, target_return, callerReturn);
      }
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t41 & 0x1u) << 5, 0xFF);
    }
  }
}
