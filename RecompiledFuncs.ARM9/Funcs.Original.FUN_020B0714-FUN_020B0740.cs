/*
 * Two routines run ARM code against a RecompContext. FUN_020B0714 fills a record at R0: a
 * literal-pool constant at offset 0, the R1 argument at offsets 4 and 8, zero at 12,
 * FUN_020A6258's result at 16 and the byte 1 at 20. It then returns the record pointer.
 * FUN_020B0740 asks FUN_020A52C4 to fill a stack local, calls FUN_02057980 with 24, and builds a
 * record from that result through FUN_020B0714. It then chains table and direct calls on the
 * record and the R0 argument, returning -1, 0 or FUN_020A5B64's result. Both charge cycles per
 * block, run scheduler events once Scheduler.Cycles reaches NextEvent, and check IsUnwinding and
 * TryResumeAt after every call so an unwind can re-enter at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Expects R0 to point at a writable record of at least 21 bytes and R1 to hold a value.
    /// Returns the record pointer in R0 and restores R3 to R5.
    /// </summary>
    public static void FUN_020B0714(RecompContext ctx) {
      Recomp.NoteEntry(34277140);  // 0x020B0714
      // Return address with bit 0, the Thumb flag, cleared; the epilogue compares the popped LR
      // against it. Example: FUN_020B0740 sets R14 to 34277239 before calling here, so savedLr is
      // 34277238.
      uint savedLr = ctx.R14 & 4294967294u;
      // When a pending resume names one of this method's call sites, execution jumps to the label
      // after that call, skipping the prologue and any earlier calls.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34277158)) goto L_020B0726;
        if (Recomp.TakePendingResume(34277170)) goto L_020B0732;
      }
      // The entry block's cycle cost is charged before anything runs, so events due by then are
      // handled before any register or memory change.
      Scheduler.Cycles += CPUTiming.FetchCycles(34277120, 6, true) + CPUTiming.FetchCycles(34277152, 3, true);
      Recomp.NoteBlock(ctx, (uint)34277140);  // 0x020B0714
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, (uint)34277140);  // 0x020B0714
      // Push of R3, R4, R5 and LR: four words stored from SP-16 upward, lowest register at the
      // lowest address, in the same order the epilogue reads them back.
      uint fEC = ctx.R13;
      uint fF0 = fEC - 16;
      Memory.Write32(fF0, ctx.R3);
      Memory.Write32(fF0 + 4, ctx.R4);
      Memory.Write32(fF0 + 8, ctx.R5);
      Memory.Write32(fF0 + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(fF0, 4, true);
      ctx.R13 = fEC - 16;
      // R4 keeps the record pointer across both calls, since R0 is overwritten by the constant and
      // by return values.
      ctx.R4 = ctx.R0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34277180);
      // Constant read from the literal-pool word at 34277180 (read cost charged just above), then
      // stored as the record's first word.
      ctx.R0 = 34646084;
      Memory.Write32(ctx.R4 + 4, ctx.R1);
      Memory.Write32(ctx.R4, ctx.R0);
      // Flag-setting move of R1 into R0: adding zero can never carry or overflow, so C and V end
      // false. N and Z come from R1; for example, R1 = 0 sets Z and R1 = 0x80000000 sets N.
      uint f1400 = ctx.R1;
      uint f1404 = 0;
      uint f1408 = f1400 + f1404;
      ctx.N = (int)f1408 < 0;
      ctx.Z = f1408 == 0;
      ctx.C = f1408 < f1400;
      ctx.V = (int)((f1400 ^ f1408) & (f1404 ^ f1408)) < 0;
      ctx.R0 = f1408;
      Memory.Write32(ctx.R4 + 8, ctx.R1);
      Scheduler.Cycles += CPUTiming.JumpCycles(34234968, true);
      // R14 is the call site plus one, so bit 0 marks a Thumb return. The active-call stack
      // records the even address, which is also the resume key.
      ctx.R14 = 34277159;
      Recomp.PushActiveCall(34277158);
      Funcs.FUN_020A6258(ctx);
      Recomp.PopActiveCall();
      // During an unwind that does not target this call site, the method returns at once without
      // running the rest of its body.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277158)) return;
      // After FUN_020A6258, its R0 result is stored at offset 16 and stays in R0 for FUN_0200E480,
      // with R1 = 0 and R2 = the word at offset 4.
      L_020B0726: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277152, 6, true);
        ctx.R2 = Loads.Word(ctx.R4 + 4);
        ctx.R1 = 0;
        Memory.Write32(ctx.R4 + 16, ctx.R0);
        uint f1420 = 0;
        ctx.N = (int)f1420 < 0;
        ctx.Z = f1420 == 0;
        ctx.R5 = f1420;
        Scheduler.Cycles += CPUTiming.JumpCycles(33612928, true);
        ctx.R14 = 34277171;
        Recomp.PushActiveCall(34277170);
        Funcs.FUN_0200E480(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277170)) return;
      }
      // FUN_0200E480's return value is discarded because R0 is replaced by the record pointer
      // below.
      L_020B0732: {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277152, 5, true);
        ctx.R0 = 1;
        // Only the low byte is written, so offset 20 gets 1 while bytes 21 to 23 are left as they
        // were.
        Memory.Write8(ctx.R4 + 20, (byte)ctx.R0);
        Memory.Write32(ctx.R4 + 12, ctx.R5);
        uint f1440 = ctx.R4;
        uint f1460 = 0;
        uint f1448 = f1440 + f1460;
        ctx.N = (int)f1448 < 0;
        ctx.Z = f1448 == 0;
        ctx.C = f1448 < f1440;
        ctx.V = (int)((f1440 ^ f1448) & (f1460 ^ f1448)) < 0;
        ctx.R0 = f1448;
        // Pop of R3, R4, R5 and the saved LR from the same four words, then SP moves up 16, back
        // to its value on entry.
        uint eik = ctx.R13;
        uint eil = eik;
        ctx.R3 = Memory.Read32(eil);
        ctx.R4 = Memory.Read32(eil + 4);
        ctx.R5 = Memory.Read32(eil + 8);
        uint eiG = Memory.Read32(eil + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(eil, 4, false);
        ctx.R13 = eik + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(eiG, (eiG & 1) != 0);
        // A popped address other than the entry LR means the stack was redirected. Targets inside
        // this body (34277142 to 34277183) throw because no label here accepts them. Any other
        // target runs through IndirectJump and then TailJump toward savedLr.
        if ((eiG & ~1u) != savedLr) {
          if ((eiG & ~1u) >= 34277142 && (eiG & ~1u) <= 34277183) throw Recomp.JumpError("FUN_020B0714", 34277178, eiG);
          uint eiH = ctx.R14;
          Recomp.IndirectJump(ctx, eiG);
          Recomp.TailJump(ctx, eiH, savedLr);
        }
        // Thumb state (CPSR bit 5) is taken from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eiG & 1u) << 5), 0xFF);
      }
    }
    /// <summary>
    /// Keeps its R0 argument in R5 throughout. Returns -1 if FUN_020A52C4 gives a negative result,
    /// 0 after the FUN_020A5CF0 path, or FUN_020A5B64's result on the remaining path.
    /// </summary>
    public static void FUN_020B0740(RecompContext ctx) {
      Recomp.NoteEntry(34277184);  // 0x020B0740
      uint savedLr = ctx.R14 & 4294967294u;
      // Thirteen keys map saved addresses to labels: the return addresses of the ten call sites
      // plus three branch targets.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34277204)) goto L_020B0748;
        if (Recomp.TakePendingResume(34277212)) goto L_020B074E;
        if (Recomp.TakePendingResume(34277218)) goto L_020B075A;
        if (Recomp.TakePendingResume(34277230)) goto L_020B075C;
        if (Recomp.TakePendingResume(34277238)) goto L_020B0764;
        if (Recomp.TakePendingResume(34277240)) goto L_020B0766;
        if (Recomp.TakePendingResume(34277254)) goto L_020B0770;
        if (Recomp.TakePendingResume(34277264)) goto L_020B0774;
        if (Recomp.TakePendingResume(34277276)) goto L_020B077E;
        if (Recomp.TakePendingResume(34277292)) goto L_020B0784;
        if (Recomp.TakePendingResume(34277300)) goto L_020B078C;
        if (Recomp.TakePendingResume(34277302)) goto L_020B077C;
        if (Recomp.TakePendingResume(34277312)) goto L_020B076C;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(34277184, 10, true);
      Recomp.NoteBlock(ctx, (uint)34277184);  // 0x020B0740
      if (Scheduler.Cycles >= Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, (uint)34277184);  // 0x020B0740
      // Push of R3 to R7 and LR into 24 bytes below SP. The slot that held R3, at the new SP, is
      // then reused as a local.
      uint fF4 = ctx.R13;
      uint fF8 = fF4 - 24;
      Memory.Write32(fF8, ctx.R3);
      Memory.Write32(fF8 + 4, ctx.R4);
      Memory.Write32(fF8 + 8, ctx.R5);
      Memory.Write32(fF8 + 12, ctx.R6);
      Memory.Write32(fF8 + 16, ctx.R7);
      Memory.Write32(fF8 + 20, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(fF8, 6, true);
      ctx.R13 = fF4 - 24;
      ctx.R1 = 0;
      // Zeroes the local at [SP]. Its address goes to FUN_020A52C4 in R2, and the word left there
      // is read back later as an object pointer.
      Memory.Write32(ctx.R13, ctx.R1);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(34277316);
      // Arguments to FUN_020A52C4: R0 = caller's R0, R1 = 2, R2 = address of the local, R3 = the
      // constant read from the literal pool at 34277316.
      ctx.R3 = 2147483650;
      ctx.R1 = 2;
      ctx.R2 = ctx.R13;
      // Flag-setting copy of R0 into R5; the following move then sets N and Z from the constant 2
      // placed in R4.
      uint f1100 = ctx.R0;
      uint f1104 = 0;
      uint f1108 = f1100 + f1104;
      ctx.C = f1108 < f1100;
      ctx.V = (int)((f1100 ^ f1108) & (f1104 ^ f1108)) < 0;
      ctx.R5 = f1108;
      uint f110C = 2;
      ctx.N = (int)f110C < 0;
      ctx.Z = f110C == 0;
      ctx.R4 = f110C;
      Scheduler.Cycles += CPUTiming.JumpCycles(34230980, true);
      ctx.R14 = 34277205;
      Recomp.PushActiveCall(34277204);
      Funcs.FUN_020A52C4(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277204)) return;
      // Signed test of the result against zero using N == V (greater or equal); Z is not updated
      // here. Example: R0 = 5 continues at L_020B074E, while R0 = -3 sets N alone and falls
      // through to the failure return.
      L_020B0748: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277184, 2, true);
        uint f14D0 = ctx.R0;
        uint f14F0 = 0;
        uint f14D8 = f14D0 - f14F0;
        ctx.N = (int)f14D8 < 0;
        ctx.C = f14D0 >= f14F0;
        ctx.V = (int)((f14D0 ^ f14F0) & (f14D0 ^ f14D8)) < 0;
        if (ctx.N == ctx.V) {
          Scheduler.Cycles += CPUTiming.JumpCycles(34277212, true);
          goto L_020B074E;
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277184, 2, true);
        uint ei14 = ctx.R4;
        uint ei15 = 3;
        // R4 still holds 2 from before the call (callee-saved under the ARM calling convention),
        // so R0 = 2 - 3 = 0xFFFFFFFF, which is -1.
        uint ei16 = ei14 - ei15;
        ctx.N = (int)ei16 < 0;
        ctx.Z = ei16 == 0;
        ctx.C = ei14 >= ei15;
        ctx.V = (int)((ei14 ^ ei15) & (ei14 ^ ei16)) < 0;
        ctx.R0 = ei16;
        uint ei17 = ctx.R13;
        uint ei18 = ei17;
        ctx.R3 = Memory.Read32(ei18);
        ctx.R4 = Memory.Read32(ei18 + 4);
        ctx.R5 = Memory.Read32(ei18 + 8);
        ctx.R6 = Memory.Read32(ei18 + 12);
        ctx.R7 = Memory.Read32(ei18 + 16);
        uint ei19 = Memory.Read32(ei18 + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ei18, 6, false);
        ctx.R13 = ei17 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(ei19, (ei19 & 1) != 0);
        // A popped address matching one of six in-method targets re-enters this method at that
        // label. Other addresses in 34277186 to 34277327 throw, and everything else jumps out.
        if ((ei19 & ~1u) != savedLr) {
          switch (ei19 & ~1u) {
            case 34277212: goto L_020B074E;
            case 34277230: goto L_020B075C;
            case 34277240: goto L_020B0766;
            case 34277254: goto L_020B0770;
            case 34277292: goto L_020B0784;
            case 34277302: goto L_020B077C;
            default: break;
          }
          if ((ei19 & ~1u) >= 34277186 && (ei19 & ~1u) <= 34277327) throw Recomp.JumpError("FUN_020B0740", 34277210, ei19);
          uint ei1A = ctx.R14;
          Recomp.IndirectJump(ctx, ei19);
          Recomp.TailJump(ctx, ei1A, savedLr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ei19 & 1u) << 5), 0xFF);
        return;
      }
      // Calls FUN_02057980 with R0 = 24; its R0 result becomes R4 in the next block.
      L_020B074E: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277184, 2, true) + CPUTiming.FetchCycles(34277216, 1, true);
        uint ei1B = 24;
        ctx.N = (int)ei1B < 0;
        ctx.Z = ei1B == 0;
        ctx.R0 = ei1B;
        Scheduler.Cycles += CPUTiming.JumpCycles(33913216, true);
        ctx.R14 = 34277219;
        Recomp.PushActiveCall(34277218);
        Funcs.FUN_02057980(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277218)) return;
      }
      // A zero result from FUN_02057980 skips both the table call and FUN_020B0714, entering
      // L_020B0766 with R4 = 0.
      L_020B075A: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277216, 2, true);
        uint ei24 = ctx.R0;
        uint ei25 = 0;
        uint ei26 = ei24 + ei25;
        ctx.N = (int)ei26 < 0;
        ctx.Z = ei26 == 0;
        ctx.C = ei26 < ei24;
        ctx.V = (int)((ei24 ^ ei26) & (ei25 ^ ei26)) < 0;
        ctx.R4 = ei26;
        if (ctx.Z == true) {
          Scheduler.Cycles += CPUTiming.JumpCycles(34277240, true);
          goto L_020B0766;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34277216, 4, true);
        // Indirect call: the object pointer stored in the local is read, its first word gives a
        // table, and the word at table offset 16 is looked up and invoked with R0 = that object.
        ctx.R0 = Loads.Word(ctx.R13);
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 16);
        uint ei27 = ctx.R1;
        ctx.R14 = 34277231;
        Scheduler.Cycles += CPUTiming.JumpCycles(ei27, (ei27 & 1) != 0);
        ctx.R14 = 34277231;
        Recomp.LookupFunc(ei27).Invoke(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277230)) return;
      }
      // The indirect call's result becomes R1 and the FUN_02057980 result becomes R0, so
      // FUN_020B0714 fills that block and returns it.
      L_020B075C: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277216, 4, true);
        ctx.R1 = ctx.R0;
        uint ei28 = ctx.R4;
        uint ei29 = 0;
        uint ei30 = ei28 + ei29;
        ctx.N = (int)ei30 < 0;
        ctx.Z = ei30 == 0;
        ctx.C = ei30 < ei28;
        ctx.V = (int)((ei28 ^ ei30) & (ei29 ^ ei30)) < 0;
        ctx.R0 = ei30;
        Scheduler.Cycles += CPUTiming.JumpCycles(34277140, true);
        ctx.R14 = 34277239;
        Recomp.PushActiveCall(34277238);
        Funcs.FUN_020B0714(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277238)) return;
      }
      // R4 takes the record pointer returned by FUN_020B0714.
      L_020B0764: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277216, 1, true);
        ctx.R4 = ctx.R0;
      }
      // Reads word 16 of the record into R6 and word 16 of the local object into R7, both held
      // across the next call. Then it calls the record's own table entry at offset 16 with R0 =
      // record.
      L_020B0766: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277216, 4, true) + CPUTiming.FetchCycles(34277248, 3, true);
        ctx.R0 = Loads.Word(ctx.R13);
        ctx.R6 = Loads.Word(ctx.R4 + 16);
        ctx.R7 = Loads.Word(ctx.R0 + 16);
        uint ei31 = ctx.R4;
        uint ei32 = 0;
        uint ei33 = ei31 + ei32;
        ctx.N = (int)ei33 < 0;
        ctx.Z = ei33 == 0;
        ctx.C = ei33 < ei31;
        ctx.V = (int)((ei31 ^ ei33) & (ei32 ^ ei33)) < 0;
        ctx.R0 = ei33;
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 16);
        uint ei34 = ctx.R1;
        ctx.R14 = 34277255;
        Scheduler.Cycles += CPUTiming.JumpCycles(ei34, (ei34 & 1) != 0);
        ctx.R14 = 34277255;
        Recomp.LookupFunc(ei34).Invoke(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277254)) return;
      }
      // Calls FUN_0200E468 with R0 = record word 16, R1 = local object word 16 and R2 = the
      // indirect call's result.
      L_020B0770: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277248, 5, true);
        ctx.R2 = ctx.R0;
        ctx.R0 = ctx.R6;
        uint ei35 = ctx.R7;
        uint ei36 = 0;
        uint ei37 = ei35 + ei36;
        ctx.N = (int)ei37 < 0;
        ctx.Z = ei37 == 0;
        ctx.C = ei37 < ei35;
        ctx.V = (int)((ei35 ^ ei37) & (ei36 ^ ei37)) < 0;
        ctx.R1 = ei37;
        Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
        ctx.R14 = 34277265;
        Recomp.PushActiveCall(34277264);
        Funcs.FUN_0200E468(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277264)) return;
      }
      // Calls FUN_020A5288 with R0 = the original argument, R1 = 1 and R2 = the record. R6 is set
      // to 1 here for the later FUN_020A5CF0 call.
      L_020B0774: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277248, 6, true);
        ctx.R0 = ctx.R5;
        ctx.R1 = 1;
        uint ei3A = ctx.R4;
        uint ei3B = 0;
        uint ei3C = ei3A + ei3B;
        ctx.C = ei3C < ei3A;
        ctx.V = (int)((ei3A ^ ei3C) & (ei3B ^ ei3C)) < 0;
        ctx.R2 = ei3C;
        uint ei3D = 1;
        ctx.N = (int)ei3D < 0;
        ctx.Z = ei3D == 0;
        ctx.R6 = ei3D;
        Scheduler.Cycles += CPUTiming.JumpCycles(34230920, true);
        ctx.R14 = 34277277;
        Recomp.PushActiveCall(34277276);
        Funcs.FUN_020A5288(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277276)) return;
      }
      // Signed test of FUN_020A5288's result: zero or positive goes to L_020B077C and ends by
      // returning 0, while a negative result falls into the path below.
      L_020B077E: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277248, 2, true);
        uint ei3E = ctx.R0;
        uint ei3F = 0;
        uint ei40 = ei3E - ei3F;
        ctx.N = (int)ei40 < 0;
        ctx.V = (int)((ei3E ^ ei3F) & (ei3E ^ ei40)) < 0;
        if (ctx.N == ctx.V) {
          Scheduler.Cycles += CPUTiming.JumpCycles(34277302, true);
          goto L_020B077C;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34277280, 2, true);
        uint ei41 = ctx.R4;
        // When the record pointer is nonzero, its table entry at offset 36 is called with R0 =
        // record; a zero R4 skips that call.
        ctx.Z = ei41 == 0;
        if (ctx.Z == true) {
          Scheduler.Cycles += CPUTiming.JumpCycles(34277292, true);
        } else {
          Scheduler.Cycles += CPUTiming.FetchCycles(34277280, 4, true);
          uint ei42 = ctx.R4;
          uint ei43 = 0;
          uint ei44 = ei42 + ei43;
          ctx.N = (int)ei44 < 0;
          ctx.Z = ei44 == 0;
          ctx.C = ei44 < ei42;
          ctx.V = (int)((ei42 ^ ei44) & (ei43 ^ ei44)) < 0;
          ctx.R0 = ei44;
          ctx.R1 = Loads.Word(ctx.R0);
          ctx.R1 = Loads.Word(ctx.R1 + 36);
          uint ei45 = ctx.R1;
          ctx.R14 = 34277293;
          Scheduler.Cycles += CPUTiming.JumpCycles(ei45, (ei45 & 1) != 0);
          ctx.R14 = 34277293;
          Recomp.LookupFunc(ei45).Invoke(ctx);
          if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277292)) return;
        }
      }
      // Calls FUN_020A5B64 with R0 = the original argument and R1 = the constant read from the
      // literal pool at 34277320. Its R0 result is what the caller receives.
      L_020B0784: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277280, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34277320);
        ctx.R1 = 34646048;
        uint ei46 = ctx.R5;
        uint ei47 = 0;
        uint ei48 = ei46 + ei47;
        ctx.N = (int)ei48 < 0;
        ctx.Z = ei48 == 0;
        ctx.C = ei48 < ei46;
        ctx.V = (int)((ei46 ^ ei48) & (ei47 ^ ei48)) < 0;
        ctx.R0 = ei48;
        Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
        ctx.R14 = 34277301;
        Recomp.PushActiveCall(34277300);
        Funcs.FUN_020A5B64(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277300)) return;
      }
      // Epilogue for the negative FUN_020A5288 path: restores R3 to R7, drops the 24-byte frame
      // and returns FUN_020A5B64's value.
      L_020B078C: {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277280, 1, true);
        uint ei49 = ctx.R13;
        uint ei4A = ei49;
        ctx.R3 = Memory.Read32(ei4A);
        ctx.R4 = Memory.Read32(ei4A + 4);
        ctx.R5 = Memory.Read32(ei4A + 8);
        ctx.R6 = Memory.Read32(ei4A + 12);
        ctx.R7 = Memory.Read32(ei4A + 16);
        uint ei4B = Memory.Read32(ei4A + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ei4A, 6, false);
        ctx.R13 = ei49 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(ei4B, (ei4B & 1) != 0);
        if ((ei4B & ~1u) != savedLr) {
          switch (ei4B & ~1u) {
            case 34277212: goto L_020B074E;
            case 34277230: goto L_020B075C;
            case 34277240: goto L_020B0766;
            case 34277254: goto L_020B0770;
            case 34277292: goto L_020B0784;
            case 34277302: goto L_020B077C;
            default: break;
          }
          if ((ei4B & ~1u) >= 34277186 && (ei4B & ~1u) <= 34277327) throw Recomp.JumpError("FUN_020B0740", 34277300, ei4B);
          uint ei4C = ctx.R14;
          Recomp.IndirectJump(ctx, ei4B);
          Recomp.TailJump(ctx, ei4C, savedLr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ei4B & 1u) << 5), 0xFF);
        return;
      }
      // Calls FUN_020A5CF0 with R0 = the original argument, R1 = R6 (1 on the straight path) and
      // R2 = the constant read from the literal pool at 34277324.
      L_020B077C: {
        Scheduler.Cycles += CPUTiming.FetchCycles(34277280, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34277324);
        ctx.R2 = 34276969;
        ctx.R0 = ctx.R5;
        uint ei4D = ctx.R6;
        uint ei4E = 0;
        uint ei4F = ei4D + ei4E;
        ctx.N = (int)ei4F < 0;
        ctx.Z = ei4F == 0;
        ctx.C = ei4F < ei4D;
        ctx.V = (int)((ei4D ^ ei4F) & (ei4E ^ ei4F)) < 0;
        ctx.R1 = ei4F;
        Scheduler.Cycles += CPUTiming.JumpCycles(34233584, true);
        ctx.R14 = 34277313;
        Recomp.PushActiveCall(34277312);
        Funcs.FUN_020A5CF0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34277312)) return;
      }
      // Final epilogue: R0 = 0 is returned after R3 to R7 are restored and the frame is dropped.
      L_020B076C: {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34277312, 2, true);
        uint ei50 = 0;
        ctx.N = (int)ei50 < 0;
        ctx.Z = ei50 == 0;
        ctx.R0 = ei50;
        uint ei51 = ctx.R13;
        uint ei52 = ei51;
        ctx.R3 = Memory.Read32(ei52);
        ctx.R4 = Memory.Read32(ei52 + 4);
        ctx.R5 = Memory.Read32(ei52 + 8);
        ctx.R6 = Memory.Read32(ei52 + 12);
        ctx.R7 = Memory.Read32(ei52 + 16);
        uint ei53 = Memory.Read32(ei52 + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ei52, 6, false);
        ctx.R13 = ei51 + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(ei53, (ei53 & 1) != 0);
        if ((ei53 & ~1u) != savedLr) {
          switch (ei53 & ~1u) {
            case 34277212: goto L_020B074E;
            case 34277230: goto L_020B075C;
            case 34277240: goto L_020B0766;
            case 34277254: goto L_020B0770;
            case 34277292: goto L_020B0784;
            case 34277302: goto L_020B077C;
            default: break;
          }
          if ((ei53 & ~1u) >= 34277186 && (ei53 & ~1u) <= 34277327) throw Recomp.JumpError("FUN_020B0740", 34277314, ei53);
          uint ei54 = ctx.R14;
          Recomp.IndirectJump(ctx, ei53);
          Recomp.TailJump(ctx, ei54, savedLr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ei53 & 1u) << 5), 0xFF);
      }
    }
  }
}
