/*
 * Two Thumb routines run against a shared RecompContext and charge their timing to
 * Scheduler.Cycles as they go. FUN_0203FB7C picks a 24-byte table entry using the word at
 * 0x21A4820 and derives an address from three fields of that entry. FUN_0203FBD0 compares that
 * same word with a copy kept at 0x20FCDEC+32, and only when they differ does it make its calls and
 * then store the new value as the copy. Each routine first honours a pending resume by jumping
 * straight to a saved label. Each returns through the link value, dispatching back into its own
 * labels, raising a jump error for other addresses inside its body, or handing off indirectly.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
  public static partial class Funcs
  {
    public static partial class Original
    {
    /// <summary>
    /// Recompiled from 0x203FB7C to 0x203FBD0.
    /// </summary>
    public static void FUN_0203FB7C(LibRecomp.RecompContext ctx)
    {
      Recomp.NoteEntry(0x203FB7Cu);
      // ret is the caller's link address with the Thumb bit cleared; at exit it tells a plain
      // return apart from a jump anywhere else.
      uint ret = ctx.R14 & ~1u;
      // When a resume is pending, execution restarts at the matching label instead of the top;
      // only these two labels are accepted here.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x203FBAEu)) goto L_0x203FBAE;
        if (Recomp.TakePendingResume(0x203FBB6u)) goto L_0x203FBB6;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FB60u, 2, thumb: true) + CPUTiming.FetchCycles(0x203FB80u, 16, thumb: true) + CPUTiming.FetchCycles(0x203FBA0u, 2, thumb: true);
      Recomp.NoteBlock(ctx, 0x203FB7Cu);
      // Events due by now are handled before the block's loads run, so they see state as of this
      // cycle count.
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203FB7Cu);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FBC0u);
      ctx.R1 = 0x21324D0u;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FBC4u);
      ctx.R0 = 0x21A4820u;
      // R3 becomes (word at 0x21A4820 + 6 × word at R1+16) × 24, a byte offset into 24-byte
      // entries whose base is the word at R1+72; values 1 and 2 give (1 + 12) × 24 = 312.
      ctx.R2 = Loads.Word(ctx.R1 + 16u);
      ctx.R3 = Loads.Word(ctx.R0);
      ctx.R0 = 6u;
      ctx.R2 = ctx.R2 * ctx.R0;
      ctx.R0 = ctx.R2;
      ctx.R2 = ctx.R3 + ctx.R0;
      ctx.R3 = ctx.R2;
      ctx.R0 = 24u;
      ctx.R3 = ctx.R0 * ctx.R3;
      ctx.R0 = Loads.Word(ctx.R1 + 72u);
      ctx.R2 = 16u;
      ctx.R3 = ctx.R0 + ctx.R3;
      ctx.R0 = 17u;
      // From the chosen entry, the signed byte at +16 picks the branch, and the halfword at +18
      // and the signed byte at +17 become the two multipliers used below.
      ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R3 + ctx.R2));
      ctx.R1 = Loads.Halfword(ctx.R3 + 18u);
      ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R3 + ctx.R0));
      uint temp_0 = ctx.R2;
      ctx.Z = temp_0 == 0u;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FBC8u);
      // R2 is set to 598 before the branch because both paths multiply the halfword by it.
      ctx.R2 = 598u;
      // A zero byte at +16 adds 20 to the base plus halfword × 598, and any other value adds 200
      // instead.
      if (!(ctx.Z))
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FBAEu, true);
      else
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBA0u, 5, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FBCCu);
        ctx.R3 = 35_265_420u;
        ctx.R2 = ctx.R1 * ctx.R2;
        ctx.R2 = ctx.R2;
        ctx.R2 = ctx.R3 + ctx.R2;
        ctx.R2 = ctx.R2 + 20u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FBB6u, true);
        goto L_0x203FBB6;
      }
      L_0x203FBAE:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBA0u, 4, thumb: true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FBCCu);
      ctx.R3 = 35_265_420u;
      ctx.R2 = ctx.R1 * ctx.R2;
      ctx.R2 = ctx.R2;
      ctx.R2 = ctx.R3 + ctx.R2;
      ctx.R2 = ctx.R2 + 200u;
      L_0x203FBB6:
      do
      {
        // The result R0 is R2 + 20 × the byte at +17. With halfword 2, byte +17 = 3 and byte +16 =
        // 0, this is base + 1196 + 20 + 60 = base + 1276, or base + 1456 when byte +16 is nonzero.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBA0u, 4, thumb: true);
        ctx.R1 = 20u;
        ctx.R1 = ctx.R0 * ctx.R1;
        ctx.R1 = ctx.R1;
        uint temp_1 = ctx.R2;
        uint temp_2 = ctx.R1;
        uint temp_3 = temp_1 + temp_2;
        ctx.N = (int)(temp_3) < 0;
        ctx.Z = temp_3 == 0u;
        ctx.C = temp_3 < temp_1;
        ctx.V = (int)((temp_1 ^ temp_3) & (temp_2 ^ temp_3)) < 0;
        ctx.R0 = temp_3;
        // The return target is R14 as it stands, which the code here only reads.
        uint dest = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1u) != 0u);
        if ((dest & ~1u) != ret)
        switch (dest & ~1u)
        {
          case 0x203FBAEu: goto L_0x203FBAE;
          case 0x203FBB6u: goto L_0x203FBB6;
          default:
            // The unsigned subtraction wraps addresses below 0x203FB7E to large values, so only
            // targets from 0x203FB7E to 0x203FBCF that are not labels throw.
            if ((dest & ~1u) - 0x203FB7Eu < 82u) throw Recomp.JumpError("FUN_0203FB7C", 0x203FBBCu, dest);
            uint link = ctx.R14;
            // Any other target runs through IndirectJump, and TailJump then continues with the
            // saved link and ret.
            Recomp.IndirectJump(ctx, dest);
            Recomp.TailJump(ctx, link, ret);
            break;
        }
      }
      while (false);
      // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address.
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
    }


    /// <summary>
    /// Recompiled from 0x203FBD0 to 0x203FC2C.
    /// Reconstructed call/resume boundaries: 0x203FBF2 CALL FUN_020739D4 [resumes 0x203FBF6];
    /// 0x203FC04 CALL FUN_020744D0 [resumes 0x203FC08];
    /// 0x203FC10 CALL FUN_020739E0 [resumes 0x203FC14].
    /// </summary>
    public static void FUN_0203FBD0(LibRecomp.RecompContext ctx)
    {
      Recomp.NoteEntry(0x203FBD0u);
      // As above, ret lets the exits tell a return to the caller from a jump elsewhere.
      uint ret = ctx.R14 & ~1u;
      // Six labels can be resumed, matching the three call-return points and the branch targets.
      if (Recomp.HasPendingResume)
      {
        if (Recomp.TakePendingResume(0x203FBE2u)) goto L_0x203FBE2;
        if (Recomp.TakePendingResume(0x203FBF6u)) goto L_0x203FBF6;
        if (Recomp.TakePendingResume(0x203FC08u)) goto L_0x203FC08;
        if (Recomp.TakePendingResume(0x203FC0Au)) goto L_0x203FC0A;
        if (Recomp.TakePendingResume(0x203FC14u)) goto L_0x203FC14;
        if (Recomp.TakePendingResume(0x203FC20u)) goto L_0x203FC20;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBC0u, 7, thumb: true);
      Recomp.NoteBlock(ctx, 0x203FBD0u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203FBD0u);
      // R4, R5, R6 and R14 are pushed into 16 bytes below SP with the lowest register at the
      // lowest address; every exit below pops exactly this layout.
      uint temp_0 = ctx.R13;
      uint addr = temp_0 - 16u;
      Memory.Write32(addr, ctx.R4);
      Memory.Write32(addr + 4u, ctx.R5);
      Memory.Write32(addr + 8u, ctx.R6);
      Memory.Write32(addr + 12u, ctx.R14);
      // SequentialSaving credits back cycles for the four sequential word transfers.
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
      ctx.R13 = temp_0 - 16u;
      // R5 keeps the first argument and R4 the second for use after the calls, and R0 becomes
      // 0xFFFFFFFF for the comparison.
      ctx.R5 = ctx.R0;
      ctx.R0 = 0u;
      ctx.R0 = ~ctx.R0;
      ctx.R4 = ctx.R1;
      uint temp_1 = ctx.R5;
      uint temp_2 = ctx.R0;
      uint temp_3 = temp_1 - temp_2;
      ctx.Z = temp_3 == 0u;
      ctx.C = temp_1 >= temp_2;
      ctx.V = (int)((temp_1 ^ temp_2) & (temp_1 ^ temp_3)) < 0;
      // A first argument equal to 0xFFFFFFFF returns 0 after restoring the pushed registers.
      if (!(ctx.Z))
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FBE2u, true);
      else
      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203FBC0u, 1, thumb: true) + CPUTiming.FetchCycles(0x203FBE0u, 1, thumb: true);
        ctx.R0 = 0u;
        uint temp_4 = ctx.R0;
        ctx.N = (int)(temp_4) < 0;
        ctx.Z = temp_4 == 0u;
        ctx.R0 = temp_4;
        temp_0 = ctx.R13;
        addr = temp_0;
        ctx.R4 = Memory.Read32(addr);
        ctx.R5 = Memory.Read32(addr + 4u);
        ctx.R6 = Memory.Read32(addr + 8u);
        uint temp_5 = Memory.Read32(addr + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
        ctx.R13 = temp_0 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(temp_5, (temp_5 & 1u) != 0u);
        if ((temp_5 & ~1u) != ret)
        switch (temp_5 & ~1u)
        {
          case 0x203FBE2u: goto L_0x203FBE2;
          case 0x203FC0Au: goto L_0x203FC0A;
          case 0x203FC14u: goto L_0x203FC14;
          case 0x203FC20u: goto L_0x203FC20;
          default:
            if ((temp_5 & ~1u) - 0x203FBD2u < 90u) throw Recomp.JumpError("FUN_0203FBD0", 0x203FBE0u, temp_5);
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, temp_5);
            Recomp.TailJump(ctx, link, ret);
            break;
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_5 & 1u) << 5, 255);
        return;
      }
      L_0x203FBE2:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBE0u, 6, thumb: true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FC24u);
      // The current word at 0x21A4820 is compared with the copy at 0x20FCDEC+32, and if they are
      // equal the routine returns 0 without making any call.
      ctx.R0 = 0x21A4820u;
      ctx.R1 = Loads.Word(ctx.R0);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FC28u);
      ctx.R0 = 0x20FCDECu;
      ctx.R0 = Loads.Word(ctx.R0 + 32u);
      uint temp_6 = ctx.R1;
      uint temp_7 = ctx.R0;
      uint temp_8 = temp_6 - temp_7;
      ctx.Z = temp_8 == 0u;
      ctx.C = temp_6 >= temp_7;
      ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC20u, true);
        goto L_0x203FC20;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBE0u, 4, thumb: true);
      // R6 is zeroed here and later passed as R2 to FUN_020744D0, and R0 = 0 is the argument to
      // FUN_020739D4.
      ctx.R0 = 0u;
      uint temp_9 = 0u;
      ctx.N = (int)(temp_9) < 0;
      ctx.Z = temp_9 == 0u;
      ctx.R6 = temp_9;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20739D4u, true);
      // R14 holds the resume address with bit 0 set for Thumb, and the push/pop pair records where
      // an unwind may resume; if unwinding and the resume is not here, the routine returns without
      // running the rest.
      ctx.R14 = 0x203FBF7u;
      Recomp.PushActiveCall(0x203FBF6u);
      Funcs.FUN_020739D4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203FBF6u))
        return;
      L_0x203FBF6:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBE0u, 2, thumb: true);
      // A nonzero first argument leads to FUN_020739E0(1, first argument, 0).
      uint temp_10 = ctx.R5;
      ctx.Z = temp_10 == 0u;
      if (!(ctx.Z))
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC0Au, true);
        goto L_0x203FC0A;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBE0u, 2, thumb: true);
      uint temp_11 = ctx.R4;
      ctx.Z = temp_11 == 0u;
      // If both arguments are zero, the same call is made with R1 = 0; a nonzero second argument
      // with a zero first goes instead to FUN_020744D0(1, second argument, R6).
      if (ctx.Z)
      {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC0Au, true);
        goto L_0x203FC0A;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FBE0u, 1, thumb: true) + CPUTiming.FetchCycles(0x203FC00u, 4, thumb: true);
      ctx.R0 = 1u;
      ctx.R1 = ctx.R4;
      uint temp_12 = ctx.R6;
      uint temp_13 = 0u;
      uint temp_14 = temp_12 + temp_13;
      ctx.N = (int)(temp_14) < 0;
      ctx.Z = temp_14 == 0u;
      ctx.C = temp_14 < temp_12;
      ctx.V = (int)((temp_12 ^ temp_14) & (temp_13 ^ temp_14)) < 0;
      ctx.R2 = temp_14;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20744D0u, true);
      ctx.R14 = 0x203FC09u;
      Recomp.PushActiveCall(0x203FC08u);
      Funcs.FUN_020744D0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203FC08u))
        return;
      L_0x203FC08:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FC00u, 1, thumb: true);
      // After FUN_020744D0, the tail is reached without calling FUN_020739E0.
      Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC14u, true);
      goto L_0x203FC14;
      L_0x203FC0A:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x203FC00u, 5, thumb: true);
      ctx.R0 = 1u;
      uint temp_15 = ctx.R5;
      uint temp_16 = 0u;
      uint temp_17 = temp_15 + temp_16;
      ctx.C = temp_17 < temp_15;
      ctx.V = (int)((temp_15 ^ temp_17) & (temp_16 ^ temp_17)) < 0;
      ctx.R1 = temp_17;
      uint temp_18 = 0u;
      ctx.N = (int)(temp_18) < 0;
      ctx.Z = temp_18 == 0u;
      ctx.R2 = temp_18;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x20739E0u, true);
      ctx.R14 = 0x203FC15u;
      Recomp.PushActiveCall(0x203FC14u);
      Funcs.FUN_020739E0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203FC14u))
        return;
      L_0x203FC14:
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203FC00u, 6, thumb: true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FC24u);
      ctx.R0 = 0x21A4820u;
      ctx.R1 = Loads.Word(ctx.R0);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203FC28u);
      ctx.R0 = 0x20FCDECu;
      // Storing the current word as the copy makes the next call see them equal and return 0 at
      // the early check unless the word changes.
      Memory.Write32(ctx.R0 + 32u, ctx.R1);
      uint temp_19 = 1u;
      ctx.N = (int)(temp_19) < 0;
      ctx.Z = temp_19 == 0u;
      // This path returns 1, the only path here that does.
      ctx.R0 = temp_19;
      temp_0 = ctx.R13;
      addr = temp_0;
      ctx.R4 = Memory.Read32(addr);
      ctx.R5 = Memory.Read32(addr + 4u);
      ctx.R6 = Memory.Read32(addr + 8u);
      uint temp_20 = Memory.Read32(addr + 12u);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
      ctx.R13 = temp_0 + 16u;
      Scheduler.Cycles += CPUTiming.JumpCycles(temp_20, (temp_20 & 1u) != 0u);
      // Return dispatch as in the other exits; the range check covers 0x203FBD2 to 0x203FC2B.
      if ((temp_20 & ~1u) != ret)
      switch (temp_20 & ~1u)
      {
        case 0x203FBE2u: goto L_0x203FBE2;
        case 0x203FC0Au: goto L_0x203FC0A;
        case 0x203FC14u: goto L_0x203FC14;
        case 0x203FC20u: goto L_0x203FC20;
        default:
          if ((temp_20 & ~1u) - 0x203FBD2u < 90u) throw Recomp.JumpError("FUN_0203FBD0", 0x203FC1Eu, temp_20);
          uint link = ctx.R14;
          Recomp.IndirectJump(ctx, temp_20);
          Recomp.TailJump(ctx, link, ret);
          break;
      }
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_20 & 1u) << 5, 255);
      return;
      L_0x203FC20:
      uint temp_22;
      do
      {
        // Reached when the word matches its copy, this exit returns 0 after the same register
        // restore.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203FC20u, 2, thumb: true);
        ctx.R0 = 0u;
        uint temp_21 = 0u;
        ctx.N = (int)(temp_21) < 0;
        ctx.Z = temp_21 == 0u;
        ctx.R0 = temp_21;
        temp_0 = ctx.R13;
        addr = temp_0;
        ctx.R4 = Memory.Read32(addr);
        ctx.R5 = Memory.Read32(addr + 4u);
        ctx.R6 = Memory.Read32(addr + 8u);
        temp_22 = Memory.Read32(addr + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
        ctx.R13 = temp_0 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(temp_22, (temp_22 & 1u) != 0u);
        if ((temp_22 & ~1u) != ret)
        switch (temp_22 & ~1u)
        {
          case 0x203FBE2u: goto L_0x203FBE2;
          case 0x203FC0Au: goto L_0x203FC0A;
          case 0x203FC14u: goto L_0x203FC14;
          case 0x203FC20u: goto L_0x203FC20;
          default:
            if ((temp_22 & ~1u) - 0x203FBD2u < 90u) throw Recomp.JumpError("FUN_0203FBD0", 0x203FC22u, temp_22);
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, temp_22);
            Recomp.TailJump(ctx, link, ret);
            break;
        }
      }
      while (false);
      ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_22 & 1u) << 5, 255);
    }

    }
  }
}
