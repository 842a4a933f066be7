/*
 * Four methods run guest ARM Thumb routines against the registers in ctx and guest memory,
 * charging instruction fetch, load/store and branch costs to Scheduler.Cycles and calling
 * HandleEvents once Cycles reaches NextEvent. FUN_0202FDD4, FUN_0202FE58 and FUN_0202FE80 share
 * one shape: push R4 and R14, store 0x020FB05C into the first word of the object in R0, and, if
 * the word at offset 12 is nonzero, call FUN_0202FDF4 on the object and then FUN_02026CE8 with
 * that word. FUN_0202FE58 also calls FUN_0205799C before returning the object in R0. Each call is
 * wrapped in PushActiveCall/PopActiveCall and can be re-entered at its return label through the
 * TakePendingResume checks at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0202FDD4(RecompContext ctx) {
      NoteEntry(0x0202FDD4);
      // The entry R14 with its Thumb bit cleared identifies the caller's return point, so the
      // epilogue can tell a normal return from any other popped address; for example R14 =
      // 0x02001235 gives 0x02001234.
      var chunk_as = ctx.R14 & 0xFFFFFFFE;
      // When a resume is pending, control jumps straight to the return label of the call being
      // resumed, skipping the prologue whose stack frame already exists.
      if (HasPendingResume) {
        if (TakePendingResume(0x0202FDE6)) {
          goto L_0202FDE6;
        }
        if (TakePendingResume(0x0202FDEC)) {
          goto L_0202FDEC;
        }
      }
      // Charges the fetch cost of the entry block before any work, so the event check below sees
      // the cycles this block has used.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FDC0, 6, true) + CPUTiming.FetchCycles(0x0202FDE0, 1, true);
      NoteBlock(ctx, 0x0202FDD4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0202FDD4);
      }
      // Pushes R4 at the lower address and R14 just above it, 8 bytes in all; the epilogue pops
      // them in the same order and offsets.
      var old_sp = ctx.R13;
      var new_sp = old_sp - 8;
      Memory.Write32((uint)new_sp, ctx.R4);
      Memory.Write32((uint)(new_sp + 4), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)new_sp, 2, true);
      ctx.R13 = old_sp - 8;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FDF0);
      ctx.R1 = 0x020FB05C;
      // R4 keeps the object pointer across both calls, because the callees are free to change R0.
      ctx.R4 = ctx.R0;
      Memory.Write32(ctx.R4, ctx.R1);
      ctx.R1 = Loads.Word((ctx.R4 + 12));
      var v62627_tmp = ctx.R1;
      var v62628_tmp = 0u;
      var v62629_tmp = v62627_tmp - v62628_tmp;
      // Subtracting zero always leaves C set and V clear, so only Z and N depend on the loaded
      // word.
      ctx.N = (int)v62629_tmp < 0;
      ctx.Z = v62629_tmp == 0;
      ctx.C = v62627_tmp >= v62628_tmp;
      ctx.V = (int)((v62627_tmp ^ v62628_tmp) & (v62627_tmp ^ v62629_tmp)) < 0;
      // A zero word at offset 12 skips both calls and goes straight to the epilogue.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FDEC, true);
        goto L_0202FDEC;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FDE0, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FDF4, true);
      // The return address is the resume label with bit 0 set, marking a Thumb return, for example
      // 0x0202FDE6 | 1 = 0x0202FDE7.
      ctx.R14 = 0x0202FDE7;
      PushActiveCall(0x0202FDE6);
      Funcs.FUN_0202FDF4(ctx);
      PopActiveCall();
      // If an unwind is in progress and this return point cannot take it over, the method returns
      // at once and leaves the guest stack frame in place.
      if (IsUnwinding && !TryResumeAt(0x0202FDE6)) {
        return;
      }
      L_0202FDE6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FDE0, 3, true);
      // R0 is reloaded from offset 12 because FUN_0202FDF4 overwrites R0 and restores only R3 to
      // R7.
      ctx.R0 = Loads.Word((ctx.R4 + 12));
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
      ctx.R14 = 0x0202FDED;
      PushActiveCall(0x0202FDEC);
      Funcs.FUN_02026CE8(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FDEC)) {
        return;
      }
      L_0202FDEC:
      uint v62637_tmp;
      do {
        Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0202FDE0, 2, true);
        // Adding zero copies R4 into R0 so the object pointer becomes the return value; C and V
        // always end up clear.
        var v62640_tmp = ctx.R4;
        var v62642_tmp = 0u;
        var v62641_tmp = v62640_tmp + v62642_tmp;
        ctx.N = (int)v62641_tmp < 0;
        ctx.Z = v62641_tmp == 0;
        ctx.C = v62641_tmp < v62640_tmp;
        ctx.V = (int)((v62640_tmp ^ v62641_tmp) & (v62642_tmp ^ v62641_tmp)) < 0;
        ctx.R0 = v62641_tmp;
        var v62635_tmp = ctx.R13;
        var v62636_tmp = v62635_tmp;
        // Pops the saved R4 and the return address that the prologue pushed.
        ctx.R4 = Memory.Read32(v62636_tmp);
        v62637_tmp = Memory.Read32((v62636_tmp + 4));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(v62636_tmp, 2, false);
        ctx.R13 = v62635_tmp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(v62637_tmp, (v62637_tmp & 0x1) != 0);
        // A popped address equal to chunk_as is the normal return to the caller; any other address
        // needs dispatch.
        if ((v62637_tmp & 0xFFFFFFFE) != chunk_as) {
          if ((v62637_tmp & 0xFFFFFFFE) == 0x0202FDEC) {
            // A return into this method's own epilogue label reruns the pop on the next frame.
            continue;
          }
          else if ((v62637_tmp & 0xFFFFFFFE) >= 0x0202FDD6 && (v62637_tmp & 0xFFFFFFFE) <= 0x0202FDF2) {
            // Any other address inside this method's range has no label to enter, so it is
            // reported as an error.
            throw JumpError("FUN_0202FDD4", 0x0202FDEE, v62637_tmp);
          }
          var v62639_tmp = ctx.R14;
          // Addresses outside the method are run through IndirectJump, and TailJump then uses R14
          // as it was before that jump, together with chunk_as.
          IndirectJump(ctx, v62637_tmp);
          TailJump(ctx, v62639_tmp, chunk_as);
        }
        break;
      } while (true);
      // Bit 5 (T) takes bit 0 of the return address, so the processor state follows the return
      // address's mode.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v62637_tmp & 0x1) << 5, 0xFF);
    }
    /// <summary>
    /// Takes an object in R0 and ends with its halfword at offset 38 cleared, bit 0 of its halfword
    /// at offset 36 cleared and bit 3 set. The halfword at offset 0x19E of the block pointed to by
    /// the word at offset 4 chooses the path: if it equals 1, the word at offset 44 is zeroed and
    /// the five-slot loop is skipped; otherwise, for each slot index 0 to 4 whose bit is set in the
    /// signed halfword at offset 38, FUN_0201C300 runs with R0 = (word at offset 4) + 0xA4 and R1 =
    /// word at offset 16 + 4 × index, and offset 38 is then zeroed. Afterwards, if bit 0 of offset
    /// 38 is set, the halfword at 0x19C in the block is set to 1. R3 to R7 and the return address
    /// are saved in a 24-byte frame.
    /// </summary>
    public static void FUN_0202FDF4(RecompContext ctx) {
      NoteEntry(0x0202FDF4);
      var chunk_as = ctx.R14 & 0xFFFFFFFE;
      // Five resume points exist here, the labels the loop and the epilogue can branch to, not
      // only the return label of the single call.
      if (HasPendingResume) {
        if (TakePendingResume(0x0202FE08)) {
          goto L_0202FE08;
        }
        if (TakePendingResume(0x0202FE0E)) {
          goto L_0202FE0E;
        }
        if (TakePendingResume(0x0202FE26)) {
          goto L_0202FE26;
        }
        if (TakePendingResume(0x0202FE30)) {
          goto L_0202FE30;
        }
        if (TakePendingResume(0x0202FE52)) {
          goto L_0202FE52;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FDE0, 6, true) + CPUTiming.FetchCycles(0x0202FE00, 1, true);
      NoteBlock(ctx, 0x0202FDF4);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0202FDF4);
      }
      var old_sp = ctx.R13;
      var new_sp = old_sp - 24;
      Memory.Write32((uint)new_sp, ctx.R3);
      Memory.Write32((uint)(new_sp + 4), ctx.R4);
      Memory.Write32((uint)(new_sp + 8), ctx.R5);
      Memory.Write32((uint)(new_sp + 12), ctx.R6);
      Memory.Write32((uint)(new_sp + 16), ctx.R7);
      Memory.Write32((uint)(new_sp + 20), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)new_sp, 6, true);
      ctx.R13 = old_sp - 24;
      ctx.R5 = ctx.R0;
      ctx.R1 = Loads.Word((ctx.R5 + 4));
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FE54);
      ctx.R0 = 0x0000019E;
      // The offset 0x19E is built in R0 and added to the block pointer in R1, so this reads a
      // halfword from the block and not from the object itself.
      ctx.R0 = Loads.Halfword((ctx.R1 + ctx.R0));
      var v62668_tmp = ctx.R0;
      var v62669_tmp = 0x1u;
      var v62670_tmp = v62668_tmp - v62669_tmp;
      // This compare updates only Z, C and V; N keeps its earlier value.
      ctx.Z = v62670_tmp == 0;
      ctx.C = v62668_tmp >= v62669_tmp;
      ctx.V = (int)((v62668_tmp ^ v62669_tmp) & (v62668_tmp ^ v62670_tmp)) < 0;
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE08, true);
        goto L_0202FE08;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE00, 3, true);
      ctx.R0 = 0;
      Memory.Write32((ctx.R5 + 44), ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE30, true);
      goto L_0202FE30;
      L_0202FE08:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE00, 3, true);
      // R4 is the slot index, R6 the single bit to shift, and R7 the offset 0x26 (38) of the mask
      // halfword.
      ctx.R4 = 0;
      ctx.R6 = 0x1;
      ctx.R7 = 0x26;
      L_0202FE0E:
      Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0202FE00, 5, true);
      NoteBlock(ctx, 0x0202FE0E);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0202FE0E);
      }
      var v62651_tmp = ctx.R6;
      var v62653_tmp = 0u;
      var v62652_tmp = v62651_tmp + v62653_tmp;
      ctx.C = v62652_tmp < v62651_tmp;
      ctx.R0 = v62652_tmp;
      // The mask is read fresh on every pass, so a change that FUN_0201C300 makes to offset 38
      // affects the slots that follow.
      ctx.R1 = Loads.SignedHalfword((ctx.R5 + ctx.R7));
      // Shifting 1 left by the index gives the slot bit; for example R4 = 2 gives mask 4.
      ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFF);
      var v62654_tmp = ctx.R0 & ctx.R1;
      ctx.Z = v62654_tmp == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE26, true);
        goto L_0202FE26;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE00, 4, true) + CPUTiming.FetchCycles(0x0202FE20, 3, true);
      // The slot word sits at offset 16 + 4 × index; for example R4 = 3 reads offset 28.
      ctx.R1 = ctx.R4 << 0x2;
      ctx.R0 = Loads.Word((ctx.R5 + 4));
      ctx.R1 = ctx.R5 + ctx.R1;
      ctx.R1 = Loads.Word((ctx.R1 + 16));
      var v62658_tmp = ctx.R0;
      var v62659_tmp = 0xA4u;
      var v62660_tmp = v62658_tmp + v62659_tmp;
      ctx.N = (int)v62660_tmp < 0;
      ctx.Z = v62660_tmp == 0;
      ctx.C = v62660_tmp < v62658_tmp;
      ctx.V = (int)((v62658_tmp ^ v62660_tmp) & (v62659_tmp ^ v62660_tmp)) < 0;
      ctx.R0 = v62660_tmp;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C300, true);
      ctx.R14 = 0x0202FE27;
      PushActiveCall(0x0202FE26);
      Funcs.FUN_0201C300(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE26)) {
        return;
      }
      L_0202FE26:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE20, 3, true);
      // Unsigned R4 < 5 leaves C clear and loops again, so indexes 0 to 4 are visited, five
      // passes.
      ctx.R4 = ctx.R4 + 0x1;
      var v62663_tmp = ctx.R4;
      var v62664_tmp = 0x5u;
      var v62665_tmp = v62663_tmp - v62664_tmp;
      ctx.C = v62663_tmp >= v62664_tmp;
      ctx.V = (int)((v62663_tmp ^ v62664_tmp) & (v62663_tmp ^ v62665_tmp)) < 0;
      if (!ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE0E, true);
        goto L_0202FE0E;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE20, 2, true);
      ctx.R0 = 0;
      // Clearing the mask after the loop means the bit test at the join below sees zero on this
      // path.
      Memory.Write16((ctx.R5 + 38), (ushort)ctx.R0);
      L_0202FE30:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE20, 8, true) + CPUTiming.FetchCycles(0x0202FE40, 5, true);
      // Two read-modify-writes of offset 36: clear bit 0, then set bit 3; for example 0x0005
      // becomes 0x0004, then 0x000C.
      ctx.R1 = Loads.Halfword((ctx.R5 + 36));
      ctx.R0 = 0x1;
      ctx.R2 = 0x1;
      ctx.R1 = ctx.R1 & ~ctx.R0;
      Memory.Write16((ctx.R5 + 36), (ushort)ctx.R1);
      ctx.R1 = Loads.Halfword((ctx.R5 + 36));
      ctx.R0 = 0x8;
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write16((ctx.R5 + 36), (ushort)ctx.R0);
      ctx.R0 = 0x26;
      ctx.R0 = Loads.SignedHalfword((ctx.R5 + ctx.R0));
      // R2 still holds 1, so this tests bit 0 of the signed mask halfword; when it is clear the
      // final store is skipped.
      var v62682_tmp = ctx.R0 & ctx.R2;
      ctx.N = (int)v62682_tmp < 0;
      ctx.Z = v62682_tmp == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE52, true);
        goto L_0202FE52;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE40, 4, true);
      ctx.R0 = 0x67;
      ctx.R1 = Loads.Word((ctx.R5 + 4));
      // 0x67 shifted left by 2 is 0x19C; bit 30 of 0x67 is zero, so C ends up clear.
      var v62683_tmp = ctx.R0 << 0x2;
      ctx.N = (int)v62683_tmp < 0;
      ctx.Z = v62683_tmp == 0;
      ctx.C = (ctx.R0 & 0x40000000) != 0;
      ctx.R0 = v62683_tmp;
      // Stores the value 1 held in R2 as a halfword at block offset 0x19C.
      Memory.Write16((ctx.R1 + ctx.R0), (ushort)ctx.R2);
      L_0202FE52:
      uint v62679_tmp;
      do {
        Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0202FE40, 1, true);
        var v62672_tmp = ctx.R13;
        var v62673_tmp = v62672_tmp;
        // Pops the 24-byte frame in the order it was pushed: R3, R4, R5, R6, R7, then the return
        // address.
        ctx.R3 = Memory.Read32(v62673_tmp);
        ctx.R4 = Memory.Read32((v62673_tmp + 4));
        ctx.R5 = Memory.Read32((v62673_tmp + 8));
        ctx.R6 = Memory.Read32((v62673_tmp + 12));
        ctx.R7 = Memory.Read32((v62673_tmp + 16));
        v62679_tmp = Memory.Read32((v62673_tmp + 20));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(v62673_tmp, 6, false);
        ctx.R13 = v62672_tmp + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(v62679_tmp, (v62679_tmp & 0x1) != 0);
        // Besides the normal return, each resume label can be the popped target, and the method
        // re-enters there; other targets inside its range raise JumpError.
        if ((v62679_tmp & 0xFFFFFFFE) == chunk_as) {
          break;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) == 0x0202FE08) {
          goto L_0202FE08;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) == 0x0202FE0E) {
          goto L_0202FE0E;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) == 0x0202FE26) {
          goto L_0202FE26;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) == 0x0202FE30) {
          goto L_0202FE30;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) == 0x0202FE52) {
          goto L_0202FE52;
        }
        else if ((v62679_tmp & 0xFFFFFFFE) >= 0x0202FDF6 && (v62679_tmp & 0xFFFFFFFE) <= 0x0202FE56) {
          throw JumpError("FUN_0202FDF4", 0x0202FE52, v62679_tmp);
        }
        var v62681_tmp = ctx.R14;
        IndirectJump(ctx, v62679_tmp);
        TailJump(ctx, v62681_tmp, chunk_as);
        break;
      } while (true);
      // T takes bit 0 of the popped address, as in the other methods.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v62679_tmp & 0x1) << 5, 0xFF);
    }
    /// <summary>
    /// Follows the same steps as FUN_0202FDD4 on the object in R0, then also calls FUN_0205799C
    /// with the object before returning it in R0.
    /// </summary>
    public static void FUN_0202FE58(RecompContext ctx) {
      NoteEntry(0x0202FE58);
      var chunk_as = ctx.R14 & 0xFFFFFFFE;
      if (HasPendingResume) {
        if (TakePendingResume(0x0202FE6A)) {
          goto L_0202FE6A;
        }
        if (TakePendingResume(0x0202FE70)) {
          goto L_0202FE70;
        }
        if (TakePendingResume(0x0202FE76)) {
          goto L_0202FE76;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE40, 4, true) + CPUTiming.FetchCycles(0x0202FE60, 3, true);
      NoteBlock(ctx, 0x0202FE58);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0202FE58);
      }
      var old_sp = ctx.R13;
      var new_sp = old_sp - 8;
      Memory.Write32((uint)new_sp, ctx.R4);
      Memory.Write32((uint)(new_sp + 4), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)new_sp, 2, true);
      ctx.R13 = old_sp - 8;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FE7C);
      ctx.R1 = 0x020FB05C;
      ctx.R4 = ctx.R0;
      Memory.Write32(ctx.R4, ctx.R1);
      ctx.R1 = Loads.Word((ctx.R4 + 12));
      var v62689_tmp = ctx.R1;
      var v62690_tmp = 0u;
      var v62691_tmp = v62689_tmp - v62690_tmp;
      ctx.N = (int)v62691_tmp < 0;
      ctx.Z = v62691_tmp == 0;
      ctx.C = v62689_tmp >= v62690_tmp;
      ctx.V = (int)((v62689_tmp ^ v62690_tmp) & (v62689_tmp ^ v62691_tmp)) < 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE70, true);
        goto L_0202FE70;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE60, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FDF4, true);
      ctx.R14 = 0x0202FE6B;
      PushActiveCall(0x0202FE6A);
      Funcs.FUN_0202FDF4(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE6A)) {
        return;
      }
      L_0202FE6A:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE60, 3, true);
      ctx.R0 = Loads.Word((ctx.R4 + 12));
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
      ctx.R14 = 0x0202FE71;
      PushActiveCall(0x0202FE70);
      Funcs.FUN_02026CE8(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE70)) {
        return;
      }
      L_0202FE70:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE60, 3, true);
      // R0 is set back to the object pointer held in R4, since FUN_02026CE8 received the offset-12
      // word in R0 and may change R0.
      var v62692_tmp = ctx.R4;
      var v62693_tmp = 0u;
      var v62694_tmp = v62692_tmp + v62693_tmp;
      ctx.N = (int)v62694_tmp < 0;
      ctx.Z = v62694_tmp == 0;
      ctx.C = v62694_tmp < v62692_tmp;
      ctx.V = (int)((v62692_tmp ^ v62694_tmp) & (v62693_tmp ^ v62694_tmp)) < 0;
      ctx.R0 = v62694_tmp;
      // This call runs even when the offset-12 word is zero, because that case branches to this
      // label and not to the epilogue.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
      ctx.R14 = 0x0202FE77;
      PushActiveCall(0x0202FE76);
      Funcs.FUN_0205799C(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE76)) {
        return;
      }
      L_0202FE76:
      uint v62700_tmp;
      do {
        // Copies R4 back into R0 as the return value before the saved R4 is popped over it.
        Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0202FE60, 2, true);
        var v62695_tmp = ctx.R4;
        var v62696_tmp = 0u;
        var v62697_tmp = v62695_tmp + v62696_tmp;
        ctx.N = (int)v62697_tmp < 0;
        ctx.Z = v62697_tmp == 0;
        ctx.C = v62697_tmp < v62695_tmp;
        ctx.V = (int)((v62695_tmp ^ v62697_tmp) & (v62696_tmp ^ v62697_tmp)) < 0;
        ctx.R0 = v62697_tmp;
        var v62698_tmp = ctx.R13;
        var v62699_tmp = v62698_tmp;
        ctx.R4 = Memory.Read32(v62699_tmp);
        v62700_tmp = Memory.Read32((v62699_tmp + 4));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(v62699_tmp, 2, false);
        ctx.R13 = v62698_tmp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(v62700_tmp, (v62700_tmp & 0x1) != 0);
        if ((v62700_tmp & 0xFFFFFFFE) != chunk_as) {
          if ((v62700_tmp & 0xFFFFFFFE) == 0x0202FE70) {
            goto L_0202FE70;
          }
          else if ((v62700_tmp & 0xFFFFFFFE) >= 0x0202FE5A && (v62700_tmp & 0xFFFFFFFE) <= 0x0202FE7E) {
            throw JumpError("FUN_0202FE58", 0x0202FE78, v62700_tmp);
          }
          var v62702_tmp = ctx.R14;
          IndirectJump(ctx, v62700_tmp);
          TailJump(ctx, v62702_tmp, chunk_as);
        }
        break;
      } while (true);
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v62700_tmp & 0x1) << 5, 0xFF);
    }
    /// <summary>
    /// Performs the same steps as FUN_0202FDD4 at its own addresses: it stamps the first word of
    /// the object, calls FUN_0202FDF4 and then FUN_02026CE8 only when the word at offset 12 is
    /// nonzero, and returns the object in R0.
    /// </summary>
    public static void FUN_0202FE80(RecompContext ctx) {
      NoteEntry(0x0202FE80);
      var chunk_as = ctx.R14 & 0xFFFFFFFE;
      if (HasPendingResume) {
        if (TakePendingResume(0x0202FE92)) {
          goto L_0202FE92;
        }
        if (TakePendingResume(0x0202FE98)) {
          goto L_0202FE98;
        }
      }
      // The prologue here fetches seven instructions from a single block, where FUN_0202FDD4
      // charges its prologue over two.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE80, 7, true);
      NoteBlock(ctx, 0x0202FE80);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        HandleEvents(ctx, 0x0202FE80);
      }
      var old_sp = ctx.R13;
      var new_sp = old_sp - 8;
      Memory.Write32((uint)new_sp, ctx.R4);
      Memory.Write32((uint)(new_sp + 4), ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)new_sp, 2, true);
      ctx.R13 = old_sp - 8;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FE9C);
      ctx.R1 = 0x020FB05C;
      ctx.R4 = ctx.R0;
      Memory.Write32(ctx.R4, ctx.R1);
      ctx.R1 = Loads.Word((ctx.R4 + 12));
      var v62711_tmp = ctx.R1;
      var v62712_tmp = 0u;
      var v62713_tmp = v62711_tmp - v62712_tmp;
      ctx.N = (int)v62713_tmp < 0;
      ctx.Z = v62713_tmp == 0;
      ctx.C = v62711_tmp >= v62712_tmp;
      ctx.V = (int)((v62711_tmp ^ v62712_tmp) & (v62711_tmp ^ v62713_tmp)) < 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FE98, true);
        goto L_0202FE98;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE80, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FDF4, true);
      ctx.R14 = 0x0202FE93;
      PushActiveCall(0x0202FE92);
      Funcs.FUN_0202FDF4(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE92)) {
        return;
      }
      L_0202FE92:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FE80, 3, true);
      ctx.R0 = Loads.Word((ctx.R4 + 12));
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
      ctx.R14 = 0x0202FE99;
      PushActiveCall(0x0202FE98);
      Funcs.FUN_02026CE8(ctx);
      PopActiveCall();
      if (IsUnwinding && !TryResumeAt(0x0202FE98)) {
        return;
      }
      L_0202FE98:
      uint v62722_tmp;
      do {
        Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0202FE80, 2, true);
        var v62724_tmp = ctx.R4;
        var v62725_tmp = 0u;
        var v62726_tmp = v62724_tmp + v62725_tmp;
        ctx.N = (int)v62726_tmp < 0;
        ctx.Z = v62726_tmp == 0;
        ctx.C = v62726_tmp < v62724_tmp;
        ctx.V = (int)((v62724_tmp ^ v62726_tmp) & (v62725_tmp ^ v62726_tmp)) < 0;
        ctx.R0 = v62726_tmp;
        var v62720_tmp = ctx.R13;
        var v62721_tmp = v62720_tmp;
        ctx.R4 = Memory.Read32(v62721_tmp);
        v62722_tmp = Memory.Read32((v62721_tmp + 4));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(v62721_tmp, 2, false);
        ctx.R13 = v62720_tmp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(v62722_tmp, (v62722_tmp & 0x1) != 0);
        if ((v62722_tmp & 0xFFFFFFFE) != chunk_as) {
          if ((v62722_tmp & 0xFFFFFFFE) == 0x0202FE98) {
            goto L_0202FE98;
          }
          else if ((v62722_tmp & 0xFFFFFFFE) >= 0x0202FE82 && (v62722_tmp & 0xFFFFFFFE) <= 0x0202FE9E) {
            throw JumpError("FUN_0202FE80", 0x0202FE9A, v62722_tmp);
          }
          var v62727_tmp = ctx.R14;
          IndirectJump(ctx, v62722_tmp);
          TailJump(ctx, v62727_tmp, chunk_as);
        }
        break;
      } while (true);
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (v62722_tmp & 0x1) << 5, 0xFF);
    }
  }
}
