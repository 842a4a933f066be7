/*
 * Builds several packed fields in the structure at R0 (kept in R5) from a loop driven by a stacked
 * pointer. The pointer comes from the caller's fifth argument and sits in the stack slot [sp+8].
 * The loop runs while that slot is non-null and points at a nonzero halfword. Each pass calls
 * FUN_0201B728, keeps the signed maximum of its results in R6, and adds FUN_02023F14's byte plus
 * the entry R3 into R4. Afterwards, two FUN_02023F24 results become 3-bit fields in [R5], and the
 * words at +0x4 and +0xc and the halfwords at +0x10 and +0x12 are derived from R6, R4 and
 * FUN_02023F04. Each call site is bracketed by the Recomp active-call, unwinding and resume calls.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    // 0x02023E28
    public static void FUN_02023E28(RecompContext ctx) {
      Recomp.NoteEntry(33701416u);
      // The caller's return address with bit 0 (the Thumb flag) cleared; the epilogue compares the
      // popped address against it to tell a normal return from a redirected one.
      var uVar1 = ctx.R14 & 0xfffffffe;
      // While a suspended run is being resumed, each TakePendingResume tests one address inside
      // this function, and a match jumps straight to that label, skipping the prologue and any
      // setup above it.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33701438u)) goto L_0x02023e3e;
        if (Recomp.TakePendingResume(33701444u)) goto L_0x02023e44;
        if (Recomp.TakePendingResume(33701452u)) goto L_0x02023e4c;
        if (Recomp.TakePendingResume(33701460u)) goto L_0x02023e54;
        if (Recomp.TakePendingResume(33701466u)) goto L_0x02023e5a;
        if (Recomp.TakePendingResume(33701472u)) goto L_0x02023e60;
        if (Recomp.TakePendingResume(33701478u)) goto L_0x02023e66;
        if (Recomp.TakePendingResume(33701490u)) goto L_0x02023e72;
        if (Recomp.TakePendingResume(33701498u)) goto L_0x02023e7a;
        if (Recomp.TakePendingResume(33701522u)) goto L_0x02023e92;
        if (Recomp.TakePendingResume(33701542u)) goto L_0x02023ea6;
        if (Recomp.TakePendingResume(33701584u)) goto L_0x02023ed0;
        if (Recomp.TakePendingResume(33701608u)) goto L_0x02023ee8;
        if (Recomp.TakePendingResume(33701622u)) goto L_0x02023ef6;
      }
      // Charges the entry block's fetch time and lets due scheduler events run before any register
      // is changed.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e20, 11, true);
      Recomp.NoteBlock(ctx, 33701416u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33701416u);
      var uVar8 = ctx.R13;
      // Emulates a push of R1–R7 and LR: eight words, 0x20 bytes, below the old stack pointer,
      // with LR in the highest slot; SequentialSaving then takes back the sequential-access saving
      // for the eight-word burst.
      var uVar10 = uVar8 - 0x20;
      Memory.Write32(uVar10, ctx.R1);
      Memory.Write32(uVar10 + 0x4, ctx.R2);
      Memory.Write32(uVar10 + 0x8, ctx.R3);
      Memory.Write32(uVar10 + 0xc, ctx.R4);
      Memory.Write32(uVar10 + 0x10, ctx.R5);
      Memory.Write32(uVar10 + 0x14, ctx.R6);
      Memory.Write32(uVar10 + 0x18, ctx.R7);
      Memory.Write32(uVar10 + 0x1c, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar10, 8, true);
      ctx.R13 = uVar8 - 0x20;
      // R7 keeps the entry R1 and R5 the entry R0 across all calls below; R5 is the structure
      // written at the end.
      ctx.R7 = ctx.R1;
      ctx.R5 = ctx.R0;
      ctx.R6 = 0x00000000;
      var uVar2 = ctx.R7;
      var uVar4 = 0x00000000u;
      var uVar3 = uVar2 + uVar4;
      ctx.C = uVar3 < uVar2;
      ctx.V = ((uVar2 ^ uVar3) & (uVar4 ^ uVar3)) >> 0x1f != 0;
      ctx.R0 = uVar3;
      // The slots of the pushed R1 and R2 are reused as locals: [sp] holds the entry R2, [sp+4]
      // the entry R3, and [sp+8] later holds the cursor. Since the epilogue pops these slots,
      // R1–R3 come back holding these locals rather than their entry values.
      Memory.Write32(ctx.R13, ctx.R2);
      Memory.Write32(ctx.R13 + 0x4, ctx.R3);
      // R6 becomes 0xFFFFFFFF, which is −1 signed, the start value for the signed maximum; R4, the
      // running total, starts at zero.
      ctx.R6 = ctx.R6 ^ 0xffffffff;
      var uVar6 = 0x00000000u;
      ctx.N = (int)uVar6 < 0;
      ctx.Z = uVar6 == 0;
      ctx.R4 = uVar6;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f04, true);
      // The return address is set with bit 0 so the callee returns in Thumb state; if the callee
      // is unwinding, the function returns unless TryResumeAt picks up this label.
      ctx.R14 = 0x02023e3f;
      Recomp.PushActiveCall(0x02023e3e);
      Funcs.FUN_02023F04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023e3e)) return;
      L_0x02023e3e:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e20, 1, true) + CPUTiming.FetchCycles(0x02023e40, 2, true);
      // [sp+0x20] is the first word above the saved frame, the caller's stacked fifth argument; it
      // is stored as the cursor and control goes to the loop test first, so a null cursor or a
      // zero first halfword skips the body.
      ctx.R0 = Loads.Word(ctx.R13 + 0x20);
      Memory.Write32(ctx.R13 + 0x8, ctx.R0);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e66, true);
      goto L_0x02023e66;
      L_0x02023e44:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 3, true);
      // The loop head checks scheduler events on every pass, so long inputs still let events run.
      Recomp.NoteBlock(ctx, 33701444u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33701444u);
      // R0 is R7, or R7 + 4 when R7 is nonzero; a zero R7 is passed on unchanged.
      ctx.R0 = ctx.R7;
      var uVar2_2 = ctx.R7;
      var uVar4_0 = 0x00000000u;
      var uVar3_2 = uVar2_2 - uVar4_0;
      ctx.N = (int)uVar3_2 < 0;
      ctx.Z = uVar3_2 == 0;
      ctx.C = uVar2_2 >= uVar4_0;
      ctx.V = ((uVar2_2 ^ uVar4_0) & (uVar2_2 ^ uVar3_2)) >> 0x1f != 0;
      uint local_4;
      uint uVar2w_1;
      uint uVar3w_1;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e4c, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 1, true);
        uVar2w_1 = ctx.R7;
        uVar3w_1 = 0x00000004;
        local_4 = uVar2w_1 + uVar3w_1;
        ctx.N = (int)local_4 < 0;
        ctx.Z = local_4 == 0;
        ctx.C = local_4 < uVar2w_1;
        ctx.V = ((uVar2w_1 ^ local_4) & (uVar3w_1 ^ local_4)) >> 0x1f != 0;
        ctx.R0 = local_4;
      }
      L_0x02023e4c:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 4, true);
      // FUN_0201B728 receives R1 = entry R2, R2 = the cursor still loaded from [sp+8], and R3 =
      // the address of that slot. Nothing else in the loop writes the slot, so the loop's progress
      // depends on what the callee stores there.
      ctx.R1 = Loads.Word(ctx.R13);
      ctx.R3 = ctx.R13 + 0x8;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b728, true);
      ctx.R14 = 0x02023e55;
      Recomp.PushActiveCall(0x02023e54);
      Funcs.FUN_0201B728(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023e54)) return;
      L_0x02023e54:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 2, true);
      // Signed compare R6 − R0: R6 is kept when N == V (R6 ≥ R0), otherwise it takes R0, so R6
      // ends as the maximum, or −1 if the body never ran. Example: R6 = 5, R0 = 7 gives N ≠ V, so
      // R6 becomes 7.
      var uVar4_1 = ctx.R6;
      var uVar5 = ctx.R0;
      var uVar10_1 = uVar4_1 - uVar5;
      ctx.N = (int)uVar10_1 < 0;
      ctx.V = ((uVar4_1 ^ uVar5) & (uVar4_1 ^ uVar10_1)) >> 0x1f != 0;
      if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e5a, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 1, true);
        ctx.R6 = ctx.R0;
      }
      L_0x02023e5a:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e40, 3, true);
      // FUN_02023F14 gets the raw R7 because it applies the nonzero +4 step itself.
      var uVar4_2 = ctx.R7;
      var uVar5_2 = 0x00000000u;
      uint local_8;
      uint uVar4w_2;
      uint uVar5w_2;
      uVar4w_2 = uVar4_2;
      uVar5w_2 = uVar5_2;
      local_8 = uVar4w_2 + uVar5w_2;
      ctx.N = (int)local_8 < 0;
      ctx.Z = local_8 == 0;
      ctx.C = local_8 < uVar4_2;
      ctx.V = ((uVar4_2 ^ local_8) & (uVar5_2 ^ local_8)) >> 0x1f != 0;
      ctx.R0 = local_8;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f14, true);
      ctx.R14 = 0x02023e61;
      Recomp.PushActiveCall(0x02023e60);
      Funcs.FUN_02023F14(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023e60)) return;
      L_0x02023e60:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 3, true);
      // Each pass adds the returned byte plus the entry R3 to R4. Example: bytes 6 and 8 with R3 =
      // 2 give R4 = 8 + 10 = 18.
      ctx.R1 = Loads.Word(ctx.R13 + 0x4);
      ctx.R0 = ctx.R1 + ctx.R0;
      ctx.R4 = ctx.R4 + ctx.R0;
      L_0x02023e66:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 3, true);
      // Loop test: a null cursor ends the loop, a nonzero halfword at the cursor runs the body
      // again, and a zero halfword ends it.
      ctx.R2 = Loads.Word(ctx.R13 + 0x8);
      var uVar3_5 = ctx.R2;
      ctx.Z = uVar3_5 == 0;
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e72, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 3, true);
        ctx.R0 = Loads.Halfword(ctx.R2);
        var uVar1_2 = ctx.R0;
        ctx.Z = uVar1_2 == 0;
        if (!ctx.Z) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e44, true);
          goto L_0x02023e44;
        }
      }
      L_0x02023e72:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 2, true);
      // A positive R4 (signed test: not zero and N == V) has one entry-R3 step taken off,
      // cancelling the one added for the last pass; zero or negative totals stay. In the example
      // above, 18 − 2 = 16.
      var uVar4_5 = ctx.R4;
      var uVar5_5 = 0x00000000u;
      var uVar6_5 = uVar4_5 - uVar5_5;
      ctx.N = (int)uVar6_5 < 0;
      ctx.Z = uVar6_5 == 0;
      ctx.V = ((uVar4_5 ^ uVar5_5) & (uVar4_5 ^ uVar6_5)) >> 0x1f != 0;
      if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023e7a, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 2, true);
        ctx.R0 = Loads.Word(ctx.R13 + 0x4);
        ctx.R4 = ctx.R4 - ctx.R0;
      }
      L_0x02023e7a:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e60, 3, true) + CPUTiming.FetchCycles(0x02023e80, 9, true);
      // 0xFFFF83FF clears bits 10–14 of [R5], then bit 12 (0x1000) and bit 9 (0x1000 >> 3 = 0x200)
      // are set; all other bits are kept.
      ctx.R1 = Loads.Word(ctx.R5);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023efc);
      ctx.R0 = 0xffff83ff;
      ctx.R1 = ctx.R1 & ctx.R0;
      ctx.R0 = 0x00000001;
      ctx.R0 = ctx.R0 << 0xc;
      ctx.R1 = ctx.R1 | ctx.R0;
      ctx.R0 = ctx.R0 >> 0x3;
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write32(ctx.R5, ctx.R0);
      // FUN_02023F24 gets the maximum plus one, which is 0 when the loop never ran and R6 is still
      // −1.
      var uVar4_6 = ctx.R6;
      var uVar5_6 = 0x00000001u;
      uint local_c;
      uint uVar4w_6;
      uint uVar5w_6;
      uVar4w_6 = uVar4_6;
      uVar5w_6 = uVar5_6;
      local_c = uVar4w_6 + uVar5w_6;
      ctx.N = (int)local_c < 0;
      ctx.Z = local_c == 0;
      ctx.C = local_c < uVar4_6;
      ctx.V = ((uVar4_6 ^ local_c) & (uVar5_6 ^ local_c)) >> 0x1f != 0;
      ctx.R0 = local_c;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f24, true);
      ctx.R14 = 0x02023e93;
      Recomp.PushActiveCall(0x02023e92);
      Funcs.FUN_02023F24(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023e92)) return;
      L_0x02023e92:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023e80, 7, true) + CPUTiming.FetchCycles(0x02023ea0, 3, true);
      // Only the low 3 bits of the result are kept (left 29, right 26), placed at bits 3–5 of [R5]
      // after ~0x38 clears that field. Example: result 5 gives 0x28.
      ctx.R0 = ctx.R0 << 0x1d;
      ctx.R1 = Loads.Word(ctx.R5);
      ctx.R2 = 0x00000038;
      ctx.R1 = ctx.R1 & ~ctx.R2;
      ctx.R0 = ctx.R0 >> 0x1a;
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write32(ctx.R5, ctx.R0);
      // The second FUN_02023F24 call uses the adjusted total plus one.
      var uVar4_7 = ctx.R4;
      var uVar5_7 = 0x00000001u;
      uint local_10;
      uint uVar4w_7;
      uint uVar5w_7;
      uVar4w_7 = uVar4_7;
      uVar5w_7 = uVar5_7;
      local_10 = uVar4w_7 + uVar5w_7;
      ctx.N = (int)local_10 < 0;
      ctx.Z = local_10 == 0;
      ctx.C = local_10 < uVar4_7;
      ctx.V = ((uVar4_7 ^ local_10) & (uVar5_7 ^ local_10)) >> 0x1f != 0;
      ctx.R0 = local_10;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f24, true);
      ctx.R14 = 0x02023ea7;
      Recomp.PushActiveCall(0x02023ea6);
      Funcs.FUN_02023F24(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023ea6)) return;
      L_0x02023ea6:
      Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x02023ea0, 13, true) + CPUTiming.FetchCycles(0x02023ec0, 8, true);
      // Its low 3 bits go to bits 6–8 (left 29, right 23), and 0xFFFFFE3F clears that field in the
      // reloaded word first.
      ctx.R0 = ctx.R0 << 0x1d;
      ctx.R2 = Loads.Word(ctx.R5);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023f00);
      ctx.R1 = 0xfffffe3f;
      ctx.R0 = ctx.R0 >> 0x17;
      ctx.R1 = ctx.R1 & ctx.R2;
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write32(ctx.R5, ctx.R0);
      // The new bits 3–5 are read back (left 26, right 29) as a shift count, giving [R5+4] = (R4 +
      // 1) × (8 << field). Example: R4 = 16 and field 2 give 17 × 32 = 544.
      ctx.R0 = ctx.R0 << 0x1a;
      ctx.R2 = 0x00000008;
      ctx.R1 = ctx.R4 + 0x1;
      var uVar2_35 = ctx.R0 >> 0x1d;
      ctx.C = (ctx.R0 & 0x10000000) != 0;
      ctx.R0 = uVar2_35;
      {
        var v = ctx.R0 & 0xff;
        ctx.R2 = Shifter.LSL(ctx.R2, v);
      }
      ctx.R0 = ctx.R2;
      var uVar2_38 = ctx.R1 * ctx.R0;
      ctx.R0 = uVar2_38;
      Memory.Write32(ctx.R5 + 0x4, ctx.R0);
      // Halfword +0x10 gets the maximum plus one and +0x12 the total plus one, each truncated to
      // 16 bits.
      ctx.R0 = ctx.R6 + 0x1;
      Memory.Write16(ctx.R5 + 0x10, (ushort)ctx.R0);
      var uVar4_40 = ctx.R7;
      var uVar5_40 = 0x00000000u;
      uint local_14;
      uint uVar4w_40;
      uint uVar5w_40;
      uVar4w_40 = uVar4_40;
      uVar5w_40 = uVar5_40;
      local_14 = uVar4w_40 + uVar5w_40;
      ctx.N = (int)local_14 < 0;
      ctx.Z = local_14 == 0;
      ctx.C = local_14 < uVar4_40;
      ctx.V = ((uVar4_40 ^ local_14) & (uVar5_40 ^ local_14)) >> 0x1f != 0;
      ctx.R0 = local_14;
      Memory.Write16(ctx.R5 + 0x12, (ushort)ctx.R1);
      // FUN_02023F04 is called on R7 again, and this time its byte is stored at [R5+0xc].
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02023f04, true);
      ctx.R14 = 0x02023ed1;
      Recomp.PushActiveCall(0x02023ed0);
      Funcs.FUN_02023F04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023ed0)) return;
      L_0x02023ed0:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ec0, 4, true);
      Memory.Write32(ctx.R5 + 0xc, ctx.R0);
      // Unsigned compare with 2. Above 2 goes to L_0x02023ee8, which sets the low 3 bits of [R5]
      // to 3 and halves [R5+4]. For 0, 1 or 2 they become 2 and the size is quartered. Example:
      // 544 becomes 272 or 136.
      var uVar1_12 = ctx.R0;
      var uVar2_42 = 0x00000002u;
      var uVar3_12 = uVar1_12 - uVar2_42;
      ctx.Z = uVar3_12 == 0;
      ctx.C = uVar1_12 >= uVar2_42;
      ctx.V = ((uVar1_12 ^ uVar2_42) & (uVar1_12 ^ uVar3_12)) >> 0x1f != 0;
      ctx.R1 = Loads.Word(ctx.R5);
      if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023ee8, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ec0, 4, true) + CPUTiming.FetchCycles(0x02023ee0, 4, true);
        ctx.R0 = 0x00000007;
        ctx.R1 = ctx.R1 & ~ctx.R0;
        ctx.R0 = 0x00000002;
        ctx.R0 = ctx.R0 | ctx.R1;
        Memory.Write32(ctx.R5, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5 + 0x4);
        var uVar2_44 = ctx.R0 >> 0x2;
        ctx.N = (int)uVar2_44 < 0;
        ctx.Z = uVar2_44 == 0;
        ctx.C = (ctx.R0 & 0x00000002) != 0;
        ctx.R0 = uVar2_44;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02023ef6, true);
        goto L_0x02023ef6;
      }
      L_0x02023ee8:
      Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ee0, 7, true);
      ctx.R0 = 0x00000007;
      ctx.R1 = ctx.R1 & ~ctx.R0;
      ctx.R0 = 0x00000003;
      ctx.R0 = ctx.R0 | ctx.R1;
      Memory.Write32(ctx.R5, ctx.R0);
      ctx.R0 = Loads.Word(ctx.R5 + 0x4);
      var uVar2_51 = ctx.R0 >> 0x1;
      ctx.N = (int)uVar2_51 < 0;
      ctx.Z = uVar2_51 == 0;
      ctx.C = (ctx.R0 & 0x00000001) != 0;
      ctx.R0 = uVar2_51;
      // Both branches meet here to store the shifted size back into [R5+4].
      L_0x02023ef6:
      Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x02023ee0, 2, true);
      Memory.Write32(ctx.R5 + 0x4, ctx.R0);
      // Emulates the matching pop of R1–R7 and the saved LR from the 0x20-byte frame, then moves
      // the stack pointer back up.
      var uVar1_17 = ctx.R13;
      var uVar2_56 = uVar1_17;
      ctx.R1 = Memory.Read32(uVar2_56);
      ctx.R2 = Memory.Read32(uVar2_56 + 0x4);
      ctx.R3 = Memory.Read32(uVar2_56 + 0x8);
      ctx.R4 = Memory.Read32(uVar2_56 + 0xc);
      ctx.R5 = Memory.Read32(uVar2_56 + 0x10);
      ctx.R6 = Memory.Read32(uVar2_56 + 0x14);
      ctx.R7 = Memory.Read32(uVar2_56 + 0x18);
      var uVar1_18 = Memory.Read32(uVar2_56 + 0x1c);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2_56, 8, false);
      ctx.R13 = uVar1_17 + 0x20;
      Scheduler.Cycles += CPUTiming.JumpCycles(uVar1_18, (uVar1_18 & 1) != 0);
      // A popped address equal to the entry return address is a normal return, and at L_exit its
      // bit 0 sets CPSR bit 5 (Thumb state).
      if ((uVar1_18 & 0xfffffffe) == uVar1) goto L_exit;
      var uVar1_19 = uVar1_18 & 0xfffffffe;
      // Any other popped target that matches one of this function's labels continues there, as a
      // computed branch would.
      if (uVar1_19 <= (uint)0x02023e66) {
        if (uVar1_19 <= (uint)0x02023e4c) {
          switch (uVar1_19) {
            case (uint)0x02023e44: goto L_0x02023e44;
            case (uint)0x02023e4c: goto L_0x02023e4c;
          }
        } else {
          switch (uVar1_19) {
            case (uint)0x02023e5a: goto L_0x02023e5a;
            case (uint)0x02023e66: goto L_0x02023e66;
          }
        }
      } else {
        if (uVar1_19 <= (uint)0x02023e7a) {
          switch (uVar1_19) {
            case (uint)0x02023e72: goto L_0x02023e72;
            case (uint)0x02023e7a: goto L_0x02023e7a;
          }
        } else {
          switch (uVar1_19) {
            case (uint)0x02023ee8: goto L_0x02023ee8;
            case (uint)0x02023ef6: goto L_0x02023ef6;
          }
        }
      }
      // A target inside the function's span (0x02023e2a plus 0xda bytes) that is not a label
      // raises JumpError; anything else goes to IndirectJump, then TailJump with the saved R14 and
      // the entry return address.
      if ((uVar1_18 & 0xfffffffe) - 0x02023e2a < (uint)0x000000da)
        throw Recomp.JumpError("FUN_02023E28", (uint)0x02023ef8, uVar1_18);
      var uVar2_60 = ctx.R14;
      Recomp.IndirectJump(ctx, uVar1_18);
      Recomp.TailJump(ctx, uVar2_60, uVar1);
      L_exit:
      ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (uVar1_18 & 0x00000001) << 5, 0xff);
    }
  }
}
