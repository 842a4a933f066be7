/*
 * Three routines run against an emulated ARM9 register file (ctx) and memory, charging
 * Scheduler.Cycles as they go. The first two pack several register and stack arguments into one
 * 32-bit word with shifts and ORs, then store it to a fixed address. The third sets up fields of
 * the object passed in R0, walks a counted table of entries calling a helper on each, then calls
 * three more helpers. Each routine saves registers on the emulated stack at entry and restores
 * them before returning. Control leaves through the restored return address, and the CPSR Thumb
 * bit is set from its low bit.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using ARM9 = NTRModern.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Caller puts four values in R0–R3 and two more on the stack. Writes R0 | R1&lt;&lt;4 |
    /// R2&lt;&lt;6 | R3&lt;&lt;24 | stack0&lt;&lt;16 | stack1 to 0x040004a4. For example, R0=1,
    /// R1=2, R2=3 and the rest zero give 0x000000E1.
    /// </summary>
    public static void FUN_0206CDBC(RecompContext ctx) {
      Recomp.NoteEntry(0x0206cdbc);
      // Entry return address with the Thumb bit cleared. The epilogue compares the popped return
      // address against it to decide between a plain return and an indirect jump.
      uint ret = unchecked(ctx.R14 & 0xFFFFFFFEu);
      unchecked {
        // Instruction fetch time for the whole routine is charged up front. The SequentialSaving
        // subtractions below then refund part of the multi-word transfer cost.
        ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206cda0, 2, true) + CPUTiming.FetchCycles(0x0206cdc0, 14, true);
        Recomp.NoteBlock(ctx, 0x0206cdbc);
      }
      // Pending scheduler events run before any guest state changes, so they see the registers
      // exactly as the caller left them.
      if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x0206cdbc);
      uint _sp = ctx.R13;
      {
        // Stores R3, R4, R5 and R14 at ascending addresses below SP, as a full-descending push
        // would. After SP drops by 16, the caller's stack arguments sit at SP+16 and SP+20.
        uint _addr = _sp - 16;
        ARM9.Memory.Write32(_addr, ctx.R3);
        ARM9.Memory.Write32(_addr + 4u, ctx.R4);
        ARM9.Memory.Write32(_addr + 8u, ctx.R5);
        ARM9.Memory.Write32(_addr + 12u, ctx.R14);
        unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true); }
      }
      ctx.R13 = _sp - 16;
      // Order matters here. R4 is shifted into R5 before R4 is reused for R3<<24, and R3 is only
      // overwritten by stack1 after its shifted copy exists. The add-with-zero leaves C and V
      // cleared, and the OR sets N and Z from the final word.
      unchecked { ctx.R4 = (uint)Loads.Word(ctx.R13 + 16); ctx.R1 = unchecked(ctx.R1 << 4); ctx.R5 = unchecked(ctx.R4 << 16); ctx.R4 = unchecked(ctx.R3 << 24); ctx.R0 = unchecked(ctx.R0 | ctx.R1); ctx.R2 = unchecked(ctx.R2 << 6); ctx.R3 = (uint)Loads.Word(ctx.R13 + 20); ctx.R0 = unchecked(ctx.R0 | ctx.R2); ctx.R0 = unchecked(ctx.R0 | ctx.R3); ctx.R0 = unchecked(ctx.R0 | ctx.R4); uint rn = ctx.R5; uint op2 = 0; uint sum = unchecked(rn + op2); ctx.C = sum < rn; ctx.V = ((int)(((rn ^ sum) & (op2 ^ sum)) & 0x80000000u)) < 0; ctx.R1 = sum; uint r = unchecked(ctx.R1 | ctx.R0); ctx.N = ((int)r) < 0; ctx.Z = r == 0; ctx.R1 = r; ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206cddc); ctx.R0 = 0x040004a4; ARM9.Memory.Write32(ctx.R0, ctx.R1); }
      uint _sp2 = ctx.R13;
      {
        uint _addr = _sp2;
        // Restores the saved registers from the same four slots written by the prologue. The
        // return address is held apart so it can be checked before use.
        ctx.R3 = unchecked((uint)ARM9.Memory.Read32(_addr));
        ctx.R4 = unchecked((uint)ARM9.Memory.Read32(_addr + 4u));
        ctx.R5 = unchecked((uint)ARM9.Memory.Read32(_addr + 8u));
        uint valueR14 = unchecked((uint)ARM9.Memory.Read32(_addr + 12u));
        unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); }
        ctx.R13 = _sp2 + 16;
        unchecked { ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(valueR14, (valueR14 & 1u) != 0); }
        // A popped address that differs from the entry return address is treated as a jump, not a
        // return.
        if ((valueR14 & 0xFFFFFFFEu) != ret) {
          // Targets inside this routine's own range cannot be reached by an indirect jump, so they
          // raise an error instead.
          if (((valueR14 & 0xFFFFFFFEu) >= 0x0206cdbe && (valueR14 & 0xFFFFFFFEu) <= 0x0206cddf)) { throw Recomp.JumpError("FUN_0206CDBC", 0x0206cdda, unchecked((uint)valueR14)); }
          uint _target = ctx.R14;
          Recomp.IndirectJump(ctx, valueR14);
          Recomp.TailJump(ctx, _target, ret);
        }
      }
      // Bit 5 of CPSR is the ARM Thumb state bit, copied from bit 0 of ctx.R14.
      unchecked { ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF); }
    }
    /// <summary>
    /// Takes R0–R3 plus four stack words. Writes (R0&lt;&lt;26) | (R1&lt;&lt;30) | (R2&lt;&lt;20) |
    /// (R3&lt;&lt;23) | (s0&lt;&lt;16) | (s1&lt;&lt;18) | (s2&lt;&lt;29) | (s3&gt;&gt;3) to
    /// 0x040004a8. For example, s3=0x18 contributes 3.
    /// </summary>
    public static void FUN_0206CDE0(RecompContext ctx) {
      Recomp.NoteEntry(0x0206cde0);
      uint ret = unchecked(ctx.R14 & 0xFFFFFFFEu);
      unchecked {
        ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206cde0, 16, true) + CPUTiming.FetchCycles(0x0206ce00, 11, true);
        Recomp.NoteBlock(ctx, 0x0206cde0);
      }
      if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x0206cde0);
      uint _sp = ctx.R13;
      {
        // Saves six registers (R3–R7 and R14), so the caller's stack words start at SP+24 once SP
        // is lowered.
        uint _addr = _sp - 24;
        ARM9.Memory.Write32(_addr, ctx.R3);
        ARM9.Memory.Write32(_addr + 4u, ctx.R4);
        ARM9.Memory.Write32(_addr + 8u, ctx.R5);
        ARM9.Memory.Write32(_addr + 12u, ctx.R6);
        ARM9.Memory.Write32(_addr + 16u, ctx.R7);
        ARM9.Memory.Write32(_addr + 20u, ctx.R14);
        unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true); }
      }
      ctx.R13 = _sp - 24;
      // Stack words are read at SP+24 through SP+36. Bits shifted past bit 31 are discarded, so
      // only the low 2 bits of R1 and the low 3 bits of s2 survive. The final R1 = R5 | R0 sets N
      // and Z as in the routine above.
      unchecked { ctx.R4 = (uint)ctx.R0; ctx.R0 = (uint)ctx.R1; ctx.R1 = (uint)Loads.Word(ctx.R13 + 32); ctx.R7 = (uint)Loads.Word(ctx.R13 + 36); ctx.R5 = unchecked(ctx.R1 << 29); ctx.R6 = (uint)ctx.R2; ctx.R1 = (uint)Loads.Word(ctx.R13 + 28); ctx.R7 = unchecked(ctx.R7 >> 3); ctx.R4 = unchecked(ctx.R4 << 26); ctx.R2 = unchecked(ctx.R1 << 18); ctx.R1 = (uint)Loads.Word(ctx.R13 + 24); ctx.R0 = unchecked(ctx.R0 << 30); ctx.R4 = unchecked(ctx.R4 | ctx.R7); ctx.R6 = unchecked(ctx.R6 << 20); ctx.R0 = unchecked(ctx.R0 | ctx.R4); ctx.R3 = unchecked(ctx.R3 << 23); ctx.R0 = unchecked(ctx.R0 | ctx.R6); ctx.R1 = unchecked(ctx.R1 << 16); ctx.R0 = unchecked(ctx.R0 | ctx.R3); ctx.R0 = unchecked(ctx.R0 | ctx.R1); ctx.R0 = unchecked(ctx.R0 | ctx.R2); uint rn = ctx.R5; uint op2 = 0; uint sum = unchecked(rn + op2); ctx.C = sum < rn; ctx.V = ((int)(((rn ^ sum) & (op2 ^ sum)) & 0x80000000u)) < 0; ctx.R1 = sum; uint r = unchecked(ctx.R1 | ctx.R0); ctx.N = ((int)r) < 0; ctx.Z = r == 0; ctx.R1 = r; ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206ce18); ctx.R0 = 0x040004a8; ARM9.Memory.Write32(ctx.R0, ctx.R1); }
      uint _sp2 = ctx.R13;
      {
        uint _addr = _sp2;
        ctx.R3 = unchecked((uint)ARM9.Memory.Read32(_addr));
        ctx.R4 = unchecked((uint)ARM9.Memory.Read32(_addr + 4u));
        ctx.R5 = unchecked((uint)ARM9.Memory.Read32(_addr + 8u));
        ctx.R6 = unchecked((uint)ARM9.Memory.Read32(_addr + 12u));
        ctx.R7 = unchecked((uint)ARM9.Memory.Read32(_addr + 16u));
        uint valueR14 = unchecked((uint)ARM9.Memory.Read32(_addr + 20u));
        unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false); }
        ctx.R13 = _sp2 + 24;
        unchecked { ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(valueR14, (valueR14 & 1u) != 0); }
        // Same return check as the routine above, over this routine's own address range.
        if ((valueR14 & 0xFFFFFFFEu) != ret) {
          if (((valueR14 & 0xFFFFFFFEu) >= 0x0206cde2 && (valueR14 & 0xFFFFFFFEu) <= 0x0206ce1b)) { throw Recomp.JumpError("FUN_0206CDE0", 0x0206ce14, unchecked((uint)valueR14)); }
          uint _target = ctx.R14;
          Recomp.IndirectJump(ctx, valueR14);
          Recomp.TailJump(ctx, _target, ret);
        }
      }
      unchecked { ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF); }
    }
    /// <summary>
    /// R0 is an object pointer that is kept in R5 throughout and returned in R0.
    /// </summary>
    public static void FUN_0206CE1C(RecompContext ctx) {
      Recomp.NoteEntry(0x0206ce1c);
      uint ret = unchecked(ctx.R14 & 0xFFFFFFFEu);
      unchecked {
        // A suspended call is resumed by jumping straight to the label for its address. This skips
        // the prologue, so ctx.R13 must still point at the frame saved on the first entry.
        if (Recomp.HasPendingResume) {
          if (Recomp.TakePendingResume(0x0206ce40)) goto L0;
          if (Recomp.TakePendingResume(0x0206ce4a)) goto L1;
          if (Recomp.TakePendingResume(0x0206ce50)) goto L2;
          if (Recomp.TakePendingResume(0x0206ce56)) goto L3;
          if (Recomp.TakePendingResume(0x0206ce5e)) goto L4;
          if (Recomp.TakePendingResume(0x0206ce66)) goto L5;
          if (Recomp.TakePendingResume(0x0206ce72)) goto L6;
        }
        unchecked {
          ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce00, 2, true) + CPUTiming.FetchCycles(0x0206ce20, 7, true);
          Recomp.NoteBlock(ctx, 0x0206ce1c);
        }
        if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
          Recomp.HandleEvents(ctx, 0x0206ce1c);
        uint _sp = ctx.R13;
        {
          uint _addr = _sp - 24;
          ARM9.Memory.Write32(_addr, ctx.R3);
          ARM9.Memory.Write32(_addr + 4u, ctx.R4);
          ARM9.Memory.Write32(_addr + 8u, ctx.R5);
          ARM9.Memory.Write32(_addr + 12u, ctx.R6);
          ARM9.Memory.Write32(_addr + 16u, ctx.R7);
          ARM9.Memory.Write32(_addr + 20u, ctx.R14);
          unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true); }
        }
        ctx.R13 = _sp - 24;
        // Keeping the pointer in callee-saved R5 lets it survive the helper calls below.
        ctx.R5 = (uint)ctx.R0;
        ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206ce78);
        // Fixed values are stored into the words at offsets 0 and 36 of the object.
        ctx.R0 = 0x02100dd8;
        ARM9.Memory.Write32(ctx.R5, ctx.R0);
        ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206ce7c);
        ctx.R0 = 0x02100e10;
        ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R0);
        ctx.R0 = (uint)Loads.Word(ctx.R5 + 60);
        uint rn = ctx.R0;
        ctx.Z = rn == 0;
        // The table walk runs only when the word at offset 60 is nonzero; otherwise control goes
        // straight to the helper calls at L3.
        if (ctx.Z) { ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ce56, true); goto L3; }
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce20, 9, true);
        // R4 = 1520 is the offset of a signed counter and R7 = 484 is the offset of a word table.
        // R6 keeps the counter's address for the loop test.
        ctx.R4 = unchecked(95 << 4);
        ctx.R0 = (uint)Loads.Word(ctx.R5 + ctx.R4);
        ctx.R7 = unchecked(121 << 2);
        // The counter is decremented once before the first test. A counter of 3 visits table
        // indices 2, 1 and 0 (offsets 492, 488, 484) and is left at -1.
        ctx.R0 = unchecked(ctx.R0 - 1);
        ARM9.Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
        ctx.R6 = ctx.R5 + ctx.R4;
        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ce50, true); goto L2;
        L0: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce40, 5, true);
        Recomp.NoteBlock(ctx, 0x0206ce40);
        if (ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent)
          Recomp.HandleEvents(ctx, 0x0206ce40);
        // R0 still holds the counter value loaded at L2, so the entry address is R5 + 484 +
        // 4·counter.
        ctx.R0 = unchecked(ctx.R0 << 2);
        uint rn2 = ctx.R5;
        uint op2 = ctx.R0;
        uint sum = unchecked(rn2 + op2);
        ctx.N = unchecked((int)sum) < 0; ctx.Z = sum == 0; ctx.C = sum < rn2; ctx.V = (int)((rn2 ^ sum) & (op2 ^ sum)) < 0;
        ctx.R0 = sum;
        ctx.R0 = (uint)Loads.Word(ctx.R0 + ctx.R7);
        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f0bc, true);
        // The return address has bit 0 set so the callee returns in Thumb state.
        ctx.R14 = 0x0206ce4b;
        Recomp.PushActiveCall(0x0206ce4a);
        Funcs.FUN_0206F0BC(ctx);
        Recomp.PopActiveCall();
        // If a callee is unwinding and this frame is not the resume point, the routine leaves at
        // once without restoring registers.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ce4a)) return;
        L1: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce40, 3, true);
        ctx.R0 = (uint)Loads.Word(ctx.R5 + ctx.R4);
        ctx.R0 = unchecked(ctx.R0 - 1);
        ARM9.Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
        L2: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce40, 3, true);
        ctx.R0 = (uint)Loads.Word(ctx.R6);
        uint op1 = ctx.R0;
        uint op2_2 = 0;
        uint nz = unchecked(op1 - op2_2);
        ctx.N = unchecked((int)nz) < 0; ctx.V = (int)((op1 ^ op2_2) & (op1 ^ nz)) < 0;
        // N == V after comparing with zero means the counter is signed >= 0, so the loop
        // continues; it stops once the counter goes negative.
        if (ctx.N == ctx.V) { ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ce40, true); goto L0; }
        L3: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce40, 4, true);
        // The three helpers receive R5+64, R5+36 and R5 in R0.
        ctx.R0 = ctx.R5;
        uint rn3 = ctx.R0;
        uint op2_3 = 64;
        uint sum3 = unchecked(rn3 + op2_3);
        ctx.N = unchecked((int)sum3) < 0; ctx.Z = sum3 == 0; ctx.C = sum3 < rn3; ctx.V = (int)((rn3 ^ sum3) & (op2_3 ^ sum3)) < 0;
        ctx.R0 = sum3;
        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202fa5c, true);
        ctx.R14 = 0x0206ce5f;
        Recomp.PushActiveCall(0x0206ce5e);
        Funcs.FUN_0202FA5C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ce5e)) return;
        L4: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce40, 1, true) + CPUTiming.FetchCycles(0x0206ce60, 3, true);
        ctx.R0 = ctx.R5;
        uint rn4 = ctx.R0;
        uint op2_4 = 36;
        uint sum4 = unchecked(rn4 + op2_4);
        ctx.N = unchecked((int)sum4) < 0; ctx.Z = sum4 == 0; ctx.C = sum4 < rn4; ctx.V = (int)((rn4 ^ sum4) & (op2_4 ^ sum4)) < 0;
        ctx.R0 = sum4;
        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b05c, true);
        ctx.R14 = 0x0206ce67;
        Recomp.PushActiveCall(0x0206ce66);
        Funcs.FUN_0202B05C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ce66)) return;
        L5: ;
        ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ce60, 6, true);
        // The word at offset 8 is used as a pointer, and a zero is stored through it.
        ctx.R0 = (uint)Loads.Word(ctx.R5 + 8);
        ctx.R1 = 0;
        ARM9.Memory.Write32(ctx.R0, ctx.R1);
        uint rn5 = ctx.R5;
        uint op2_5 = 0;
        uint sum5 = unchecked(rn5 + op2_5);
        ctx.N = unchecked((int)sum5) < 0; ctx.Z = sum5 == 0; ctx.C = sum5 < rn5; ctx.V = (int)((rn5 ^ sum5) & (op2_5 ^ sum5)) < 0;
        ctx.R0 = sum5;
        ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
        ctx.R14 = 0x0206ce73;
        Recomp.PushActiveCall(0x0206ce72);
        Funcs.FUN_0205799C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ce72)) return;
        L6: ;
        ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206ce60, 2, true);
        // R0 is set to the object pointer, so the caller gets back the same pointer it passed in.
        uint rn6 = ctx.R5;
        uint op2_6 = 0;
        uint sum6 = unchecked(rn6 + op2_6);
        ctx.N = unchecked((int)sum6) < 0; ctx.Z = sum6 == 0; ctx.C = sum6 < rn6; ctx.V = (int)((rn6 ^ sum6) & (op2_6 ^ sum6)) < 0;
        ctx.R0 = sum6;
        uint _sp2 = ctx.R13;
        uint valueR14 = 0;
        {
          uint _addr = _sp2;
          ctx.R3 = unchecked((uint)ARM9.Memory.Read32(_addr));
          ctx.R4 = unchecked((uint)ARM9.Memory.Read32(_addr + 4u));
          ctx.R5 = unchecked((uint)ARM9.Memory.Read32(_addr + 8u));
          ctx.R6 = unchecked((uint)ARM9.Memory.Read32(_addr + 12u));
          ctx.R7 = unchecked((uint)ARM9.Memory.Read32(_addr + 16u));
          valueR14 = unchecked((uint)ARM9.Memory.Read32(_addr + 20u));
          unchecked { ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false); }
          ctx.R13 = _sp2 + 24;
          unchecked { ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(valueR14, (valueR14 & 1u) != 0); }
          if ((valueR14 & 0xFFFFFFFEu) != ret) {
            // A popped address equal to one of the loop labels re-enters this routine at that
            // label rather than leaving it.
            switch (valueR14 & 0xFFFFFFFEu) {
              case 0x0206ce40: goto L0;
              case 0x0206ce56: goto L3;
              case 0x0206ce50: goto L2;
            }
            // Other targets inside the routine raise an error; targets outside it go through
            // IndirectJump and then TailJump.
            if (((valueR14 & 0xFFFFFFFEu) >= 0x0206ce1e && (valueR14 & 0xFFFFFFFEu) <= 0x0206ce7f)) { throw Recomp.JumpError("FUN_0206CE1C", 0x0206ce74, unchecked((uint)valueR14)); }
            uint _target = ctx.R14;
            Recomp.IndirectJump(ctx, valueR14);
            Recomp.TailJump(ctx, _target, ret);
          }
        }
        // Here the Thumb bit comes from the popped return address, unlike the first two routines,
        // which read it from ctx.R14.
        unchecked { ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (valueR14 & 1u) << 5, 0xFF); }
      }
    }
  }
}
