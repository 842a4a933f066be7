/*
 * Implements three Thumb routines as C# methods over a shared RecompContext, the emulated memory
 * and a cycle scheduler. FUN_020CBA8C uses FUN_020CBA58 to scan a ten-entry table of 12-byte
 * records at 0x020f9034 for the record whose signed halfwords at offsets 2 and 4 bracket a key. It
 * then calls one of two routines, depending on whether the record's halfword at offset 10 is -1,
 * and returns 1 or 0. FUN_020CBA28 passes its argument to FUN_020A532C, conditionally calls
 * FUN_02032D04 and then FUN_02086B54, and always returns 0. Each method charges cycles per block,
 * can be re-entered at a saved resume label, and checks the popped return address before leaving.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    // 0x020cba28
    public static void FUN_020CBA28(RecompContext ctx) {
      Recomp.NoteEntry(0x020cba28);
      // __ret is the caller's return address with the Thumb bit cleared; the epilogue compares the
      // popped return address against it to tell a plain return from a jump elsewhere.
      uint __ret = ctx.R14 & ~(uint)1;
      // When a suspended run is resumed, each TakePendingResume checks one resume point of this
      // method, and the first match jumps straight to its label, skipping the prologue and every
      // step before that point.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020cba32)) goto L20cba32;
        if (Recomp.TakePendingResume(0x020cba4a)) goto L20cba4a;
        if (Recomp.TakePendingResume(0x020cba4c)) goto L20cba4c;
        if (Recomp.TakePendingResume(0x020cba4e)) goto L20cba4e;
        if (Recomp.TakePendingResume(0x020cba52)) goto L20cba52;
      }
      // Charges the fetch cost of the first block, then runs any scheduler events whose deadline
      // has already passed before the block's work starts.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba20, 5, true);
      Recomp.NoteBlock(ctx, 0x020cba28);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020cba28);
      }
      // Pushes R4 and the return address into the 8 bytes below SP, then reserves 16 more bytes
      // for locals; the epilogue undoes both steps in reverse order.
      uint sp_3d0 = ctx.R13;
      uint r13_18 = sp_3d0 - 8;
      Memory.Write32(r13_18, ctx.R4);
      Memory.Write32(r13_18+4, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_18, 2, true);
      ctx.R13 = (sp_3d0 - 8);
      ctx.R13 = (ctx.R13 - 16);
      // Adding zero copies the incoming R0 into R4 and sets flags; R4 is callee-saved under the
      // ARM calling convention, so the argument survives the calls below.
      uint op1_54 = ctx.R0;
      uint op2_54 = 0x0;
      uint result_54 = op1_54 + op2_54;
      ctx.N = ((int)result_54) < 0;
      ctx.Z = result_54 == 0;
      ctx.C = result_54 < op1_54;
      ctx.V = (((int)((op1_54 ^ result_54) & (op2_54 ^ result_54)) < 0));
      ctx.R4 = result_54;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
      // The return address 0x020cba33 has bit 0 set to mark Thumb; if an unwind is in progress and
      // this call site is not the resume target, the method returns at once.
      ctx.R14 = 0x020cba33;
      Recomp.PushActiveCall(0x020cba32);
      FUN_020A532C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cba32)) return;
      L20cba32:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba20, 7, true) + CPUTiming.FetchCycles(0x020cba40, 1, true);
      // Fills the 16-byte local block with the call result at offsets 0 and 8 and the original
      // argument at offsets 4 and 12; R1 is left pointing at that block.
      Memory.Write32(ctx.R13 + 8, ctx.R0);
      Memory.Write32(ctx.R13, ctx.R0);
      ctx.R0 = (ctx.R0 - 0x1);
      Memory.Write32(ctx.R13 + 12, ctx.R4);
      ctx.R1 = ctx.R13;
      Memory.Write32(ctx.R13 + 4, ctx.R4);
      // Compares result minus one with zero and takes the branch on signed less-or-equal, so
      // results of 1 or below skip FUN_02032D04; for example, 1 gives 0 (Z set) and skips, while 5
      // gives 4 and continues.
      uint op1_84 = ctx.R0;
      uint op2_84 = 0x0;
      uint result_84 = op1_84 - op2_84;
      ctx.N = ((int)result_84) < 0;
      ctx.Z = result_84 == 0;
      ctx.C = op1_84 >= op2_84;
      ctx.V = (((int)((op1_84 ^ op2_84) & (op1_84 ^ result_84)) < 0));
      if(ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba4c, true);
        goto L20cba4c;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba40, 4, true);
      // Passes the stack block in R0 and zero in R1 to FUN_02032D04.
      uint op1_90 = ctx.R1;
      uint op2_90 = 0x0;
      uint result_90 = op1_90 + op2_90;
      ctx.C = result_90 < op1_90;
      ctx.V = (((int)((op1_90 ^ result_90) & (op2_90 ^ result_90)) < 0));
      ctx.R0 = result_90;
      uint result_92 = 0x0;
      ctx.N = ((int)result_92) < 0;
      ctx.Z = result_92 == 0;
      ctx.R1 = result_92;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
      ctx.R14 = 0x020cba4b;
      Recomp.PushActiveCall(0x020cba4a);
      FUN_02032D04(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cba4a)) return;
      L20cba4a:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba40, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba4e, true);
      goto L20cba4e;
      // On the skipped path, FUN_02086B54 receives 0 in R0 instead of a result from FUN_02032D04.
      L20cba4c:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba40, 1, true);
      uint result_100 = 0x0;
      ctx.N = ((int)result_100) < 0;
      ctx.Z = result_100 == 0;
      ctx.R0 = result_100;
      // Both paths meet here, with R0 holding either FUN_02032D04's result or 0 as the argument to
      // FUN_02086B54.
      L20cba4e:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba40, 2, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x02086b54, true);
      ctx.R14 = 0x020cba53;
      Recomp.PushActiveCall(0x020cba52);
      FUN_02086B54(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cba52)) return;
      L20cba52:;
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cba40, 3, true);
      // The return value is 0 whatever the called routines produced.
      uint result_108 = 0x0;
      ctx.N = ((int)result_108) < 0;
      ctx.Z = result_108 == 0;
      ctx.R0 = result_108;
      // Frees the 16 bytes of locals, then pops R4 and the saved return address.
      ctx.R13 = (ctx.R13 + 16);
      uint sp_3fc = ctx.R13;
      uint r13_364 = sp_3fc;
      ctx.R4 = Memory.Read32(r13_364);
      uint lr_364 = Memory.Read32(r13_364+4);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_364, 2, false);
      ctx.R13 = (sp_3fc + 8);
      Scheduler.Cycles += CPUTiming.JumpCycles(lr_364, (lr_364 & 1) != 0);
      // A popped address other than the entry one is matched against this method's own labels
      // first. The unsigned subtraction wraps addresses below 0x020cba2a to large values, so only
      // 0x020cba2a through 0x020cba57 raise JumpError. Any other address goes through IndirectJump
      // and then TailJump.
      if ((lr_364 & ~(uint)1) != __ret) {
        switch (lr_364 & ~(uint)1) {
          case 0x020cba4c: goto L20cba4c;
          case 0x020cba4e: goto L20cba4e;
        }
        if ((lr_364 & ~(uint)1) - 0x020cba2a < 0x2e) {
          throw Recomp.JumpError("FUN_020CBA28", 0x020cba56, lr_364);
        }
        uint temp = ctx.R14;
        Recomp.IndirectJump(ctx, lr_364);
        Recomp.TailJump(ctx, temp, __ret);
      }
      // Copies bit 0 of the return address into CPSR bit 5, the Thumb flag.
      ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (lr_364 & 1) << 5, 255);
    }

    // 0x020cba58
    public static void FUN_020CBA58(RecompContext ctx) {
      Recomp.NoteEntry(0x020cba58);
      uint __ret = ctx.R14 & ~(uint)1;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020cba66)) goto L20cba66;
        if (Recomp.TakePendingResume(0x020cba7c)) goto L20cba7c;
        if (Recomp.TakePendingResume(0x020cba7e)) goto L20cba7e;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba40, 4, true) + CPUTiming.FetchCycles(0x020cba60, 3, true);
      Recomp.NoteBlock(ctx, 0x020cba58);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020cba58);
      }
      // Saves R3 through R7 and the return address in a 24-byte frame; every exit path restores
      // all six before returning.
      uint sp_434 = ctx.R13;
      uint r13_40 = sp_434 - 24;
      Memory.Write32(r13_40, ctx.R3);
      Memory.Write32(r13_40+4, ctx.R4);
      Memory.Write32(r13_40+8, ctx.R5);
      Memory.Write32(r13_40+12, ctx.R6);
      Memory.Write32(r13_40+16, ctx.R7);
      Memory.Write32(r13_40+20, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_40, 6, true);
      ctx.R13 = (sp_434 - 24);
      // Sets up the loop: R3 is the index from 0, R1 is the table base loaded from the literal at
      // 0x020cba88, R5 is the 12-byte stride, and R6 and R4 are the field offsets 2 and 4. Control
      // enters at the loop test.
      ctx.R3 = 0x0;
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cba88);
      ctx.R1 = 0x020f9034;
      ctx.R4 = 0x4;
      ctx.R5 = 0xc;
      ctx.R6 = 0x2;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba7e, true);
      goto L20cba7e;
      // Loop body; it repeats NoteBlock and the event check on each pass, so scheduler events that
      // fall due during the scan run between entries.
      L20cba66:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba60, 6, true);
      Recomp.NoteBlock(ctx, 0x020cba66);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020cba66);
      }
      // R2 is the entry address, base plus index times 12; index 3 gives 0x020f9034 + 36 =
      // 0x020f9058.
      ctx.R2 = ctx.R3;
      uint op2_74 = ctx.R5;
      uint result_74 = op2_74 * ctx.R2;
      ctx.R2 = result_74;
      uint op1_78 = ctx.R1;
      uint op2_78 = ctx.R2;
      uint result_78 = op1_78 + op2_78;
      ctx.R2 = result_78;
      // Reads the signed halfword at entry+2 and skips the entry when it is greater than the key
      // in R0 (signed greater-than).
      ctx.R7 = Loads.SignedHalfword(ctx.R2 + ctx.R6);
      uint op1_88 = ctx.R7;
      uint op2_88 = ctx.R0;
      uint result_88 = op1_88 - op2_88;
      ctx.N = ((int)result_88) < 0;
      ctx.Z = result_88 == 0;
      ctx.V = (((int)((op1_88 ^ op2_88) & (op1_88 ^ result_88)) < 0));
      if(!ctx.Z && ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba7c, true);
        goto L20cba7c;
      }
      else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba60, 3, true);
        // Reads the signed halfword at entry+4 and skips the entry when the key is greater than or
        // equal to it, so a match needs field2 <= key < field4.
        ctx.R7 = Loads.SignedHalfword(ctx.R2 + ctx.R4);
        uint op1_96 = ctx.R0;
        uint op2_96 = ctx.R7;
        uint result_96 = op1_96 - op2_96;
        ctx.N = ((int)result_96) < 0;
        ctx.V = (((int)((op1_96 ^ op2_96) & (op1_96 ^ result_96)) < 0));
        if(ctx.N == ctx.V) {
          Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba7c, true);
          goto L20cba7c;
        }
        else {
          // On a match, returns the entry address in R0 and restores the saved registers.
          Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cba60, 2, true);
          uint op1_100 = ctx.R2;
          uint op2_100 = 0x0;
          uint result_100 = op1_100 + op2_100;
          ctx.N = ((int)result_100) < 0;
          ctx.Z = result_100 == 0;
          ctx.C = result_100 < op1_100;
          ctx.V = (((int)((op1_100 ^ result_100) & (op2_100 ^ result_100)) < 0));
          ctx.R0 = result_100;
          uint sp_4fc = ctx.R13;
          uint r13_4b8 = sp_4fc;
          ctx.R3 = Memory.Read32(r13_4b8);
          ctx.R4 = Memory.Read32(r13_4b8+4);
          ctx.R5 = Memory.Read32(r13_4b8+8);
          ctx.R6 = Memory.Read32(r13_4b8+12);
          ctx.R7 = Memory.Read32(r13_4b8+16);
          uint lr_4b8 = Memory.Read32(r13_4b8+20);
          Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4b8, 6, false);
          ctx.R13 = (sp_4fc + 24);
          Scheduler.Cycles += CPUTiming.JumpCycles(lr_4b8, (lr_4b8 & 1) != 0);
          // Uses the same return check as the other exits; only 0x020cba5a through 0x020cba8b
          // count as in-method addresses for JumpError.
          if ((lr_4b8 & ~(uint)1) != __ret) {
            switch (lr_4b8 & ~(uint)1) {
              case 0x020cba66: goto L20cba66;
              case 0x020cba7c: goto L20cba7c;
              case 0x020cba7e: goto L20cba7e;
            }
            if ((lr_4b8 & ~(uint)1) - 0x020cba5a < 0x32) {
              throw Recomp.JumpError("FUN_020CBA58", 0x020cba7a, lr_4b8);
            }
            uint temp = ctx.R14;
            Recomp.IndirectJump(ctx, lr_4b8);
            Recomp.TailJump(ctx, temp, __ret);
          }
          ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (ctx.R14 & 1) << 5, 255);
          return;
        }
      }
      L20cba7c:;
      // Moves to the next entry.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba60, 1, true);
      ctx.R3 = (ctx.R3 + 0x1);
      L20cba7e:;
      // The loop continues while R3 is below 10 (signed), so at most entries 0 through 9 are
      // examined; the first match wins.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba60, 1, true) + CPUTiming.FetchCycles(0x020cba80, 1, true);
      uint op1_174 = ctx.R3;
      uint op2_174 = 0xa;
      uint result_174 = op1_174 - op2_174;
      ctx.N = ((int)result_174) < 0;
      ctx.C = op1_174 >= op2_174;
      ctx.V = (((int)((op1_174 ^ op2_174) & (op1_174 ^ result_174)) < 0));
      if(ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba66, true);
        goto L20cba66;
      }
      else {
        // No entry matched, so the method returns 0.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cba80, 2, true);
        uint result_176 = 0x0;
        ctx.N = ((int)result_176) < 0;
        ctx.Z = result_176 == 0;
        ctx.R0 = result_176;
        uint sp_57c = ctx.R13;
        uint r13_534 = sp_57c;
        ctx.R3 = Memory.Read32(r13_534);
        ctx.R4 = Memory.Read32(r13_534+4);
        ctx.R5 = Memory.Read32(r13_534+8);
        ctx.R6 = Memory.Read32(r13_534+12);
        ctx.R7 = Memory.Read32(r13_534+16);
        uint lr_534 = Memory.Read32(r13_534+20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_534, 6, false);
        ctx.R13 = (sp_57c + 24);
        Scheduler.Cycles += CPUTiming.JumpCycles(lr_534, (lr_534 & 1) != 0);
        if ((lr_534 & ~(uint)1) != __ret) {
          switch (lr_534 & ~(uint)1) {
            case 0x020cba66: goto L20cba66;
            case 0x020cba7c: goto L20cba7c;
            case 0x020cba7e: goto L20cba7e;
          }
          if ((lr_534 & ~(uint)1) - 0x020cba5a < 0x32) {
            throw Recomp.JumpError("FUN_020CBA58", 0x020cba84, lr_534);
          }
          uint temp = ctx.R14;
          Recomp.IndirectJump(ctx, lr_534);
          Recomp.TailJump(ctx, temp, __ret);
        }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (ctx.R14 & 1) << 5, 255);
      }
    }

    // 0x020cba8c
    public static void FUN_020CBA8C(RecompContext ctx) {
      Recomp.NoteEntry(0x020cba8c);
      uint __ret = ctx.R14 & ~(uint)1;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020cba96)) goto L20cba96;
        if (Recomp.TakePendingResume(0x020cbaae)) goto L20cbaae;
        if (Recomp.TakePendingResume(0x020cbab4)) goto L20cbab4;
        if (Recomp.TakePendingResume(0x020cbabe)) goto L20cbabe;
        if (Recomp.TakePendingResume(0x020cbac2)) goto L20cbac2;
        if (Recomp.TakePendingResume(0x020cbac4)) goto L20cbac4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba80, 5, true);
      Recomp.NoteBlock(ctx, 0x020cba8c);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020cba8c);
      }
      uint sp_53c = ctx.R13;
      // Saves R3, R4, R5 and the return address in a 16-byte frame.
      uint r13_54c = sp_53c - 16;
      Memory.Write32(r13_54c, ctx.R3);
      Memory.Write32(r13_54c+4, ctx.R4);
      Memory.Write32(r13_54c+8, ctx.R5);
      Memory.Write32(r13_54c+12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_54c, 4, true);
      ctx.R13 = (sp_53c - 16);
      // R5 keeps the incoming R0 for the table lookups below; FUN_020CBA58 restores R5 from its
      // own frame, so the value survives that call. R4 starts at 0 as the default result.
      uint op1_562 = ctx.R0;
      uint op2_562 = 0x0;
      uint result_562 = op1_562 + op2_562;
      ctx.C = result_562 < op1_562;
      ctx.V = (((int)((op1_562 ^ result_562) & (op2_562 ^ result_562)) < 0));
      ctx.R5 = result_562;
      uint result_568 = 0x0;
      ctx.N = ((int)result_568) < 0;
      ctx.Z = result_568 == 0;
      ctx.R4 = result_568;
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020cba58, true);
      ctx.R14 = 0x020cba97;
      Recomp.PushActiveCall(0x020cba96);
      // FUN_020CBA58 searches its table using this method's own R0 as the key.
      FUN_020CBA58(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cba96)) return;
      L20cba96:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba80, 2, true);
      // A zero result means no entry matched, so the method returns R4, which is still 0.
      uint op1_594 = ctx.R0;
      uint op2_594 = 0x0;
      uint result_594 = op1_594 - op2_594;
      ctx.Z = result_594 == 0;
      if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbac4, true);
        goto L20cbac4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cba80, 3, true) + CPUTiming.FetchCycles(0x020cbaa0, 2, true);
      // Loads the signed halfword at entry+10; R1 becomes 10 - 11 = 0xFFFFFFFF, so the test is
      // against -1, and equality goes to L20cbab4.
      ctx.R1 = 0xa;
      ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
      ctx.R1 = (ctx.R1 - 0xb);
      uint op1_608 = ctx.R0;
      uint op2_608 = ctx.R1;
      uint result_608 = op1_608 - op2_608;
      ctx.Z = result_608 == 0;
      ctx.V = (((int)((op1_608 ^ op2_608) & (op1_608 ^ result_608)) < 0));
      if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbab4, true);
        goto L20cbab4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbaa0, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cbac8);
      // R1 is the signed halfword from the table at 0x020f922c indexed by R5 times 2 (R5 = 3 reads
      // 0x020f9232). R0 still holds the entry+10 value, and both go to FUN_0201F934.
      ctx.R1 = 0x020f922c;
      uint op2_616 = ctx.R5;
      uint result_616 = op2_616 << 1;
      ctx.N = ((int)result_616) < 0;
      ctx.Z = result_616 == 0;
      ctx.C = ((op2_616 & (1 << 31)) != 0);
      ctx.R2 = result_616;
      ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f934, true);
      ctx.R14 = 0x020cbaaf;
      Recomp.PushActiveCall(0x020cbaae);
      FUN_0201F934(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cbaae)) return;
      L20cbaae:;
      // A zero result returns 0; otherwise control goes to L20cbac2 to set the success flag.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbaa0, 2, true);
      uint op1_624 = ctx.R0;
      uint op2_624 = 0x0;
      uint result_624 = op1_624 - op2_624;
      ctx.Z = result_624 == 0;
      if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbac4, true);
        goto L20cbac4;
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbaa0, 1, true);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbac2, true);
      goto L20cbac2;
      L20cbab4:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbaa0, 5, true);
      Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cbac8);
      // In the -1 case, the same 0x020f922c table value becomes the only argument to FUN_0201F900.
      ctx.R0 = 0x020f922c;
      uint op2_640 = ctx.R5;
      uint result_640 = op2_640 << 1;
      ctx.N = ((int)result_640) < 0;
      ctx.Z = result_640 == 0;
      ctx.C = ((op2_640 & (1 << 31)) != 0);
      ctx.R1 = result_640;
      ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
      Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f900, true);
      ctx.R14 = 0x020cbabf;
      Recomp.PushActiveCall(0x020cbabe);
      FUN_0201F900(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cbabe)) return;
      L20cbabe:;
      // A zero result returns 0; otherwise control falls through into L20cbac2.
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbaa0, 1, true) + CPUTiming.FetchCycles(0x020cbac0, 1, true);
      uint op1_648 = ctx.R0;
      uint op2_648 = 0x0;
      uint result_648 = op1_648 - op2_648;
      ctx.Z = result_648 == 0;
      if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbac4, true);
        goto L20cbac4;
      }
      L20cbac2:;
      Scheduler.Cycles += CPUTiming.FetchCycles(0x020cbac0, 1, true);
      // Both successful call paths set R4 to 1 here.
      ctx.R4 = 0x1;
      L20cbac4:;
      Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cbac0, 2, true);
      // Copies R4 into R0, so the method returns 1 on success and 0 otherwise.
      uint op1_656 = ctx.R4;
      uint op2_656 = 0x0;
      uint result_656 = op1_656 + op2_656;
      ctx.N = ((int)result_656) < 0;
      ctx.Z = result_656 == 0;
      ctx.C = result_656 < op1_656;
      ctx.V = (((int)((op1_656 ^ result_656) & (op2_656 ^ result_656)) < 0));
      ctx.R0 = result_656;
      uint sp_5bc = ctx.R13;
      uint r13_570 = sp_5bc;
      ctx.R3 = Memory.Read32(r13_570);
      ctx.R4 = Memory.Read32(r13_570+4);
      ctx.R5 = Memory.Read32(r13_570+8);
      uint lr_570 = Memory.Read32(r13_570+12);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_570, 4, false);
      ctx.R13 = (sp_5bc + 16);
      Scheduler.Cycles += CPUTiming.JumpCycles(lr_570, (lr_570 & 1) != 0);
      // Uses the same return check as the other methods; here 0x020cba8e through 0x020cbacb are
      // the in-method addresses that raise JumpError.
      if ((lr_570 & ~(uint)1) != __ret) {
        switch (lr_570 & ~(uint)1) {
          case 0x020cbab4: goto L20cbab4;
          case 0x020cbac2: goto L20cbac2;
          case 0x020cbac4: goto L20cbac4;
        }
        if ((lr_570 & ~(uint)1) - 0x020cba8e < 0x3e) {
          throw Recomp.JumpError("FUN_020CBA8C", 0x020cbac6, lr_570);
        }
        uint temp = ctx.R14;
        Recomp.IndirectJump(ctx, lr_570);
        Recomp.TailJump(ctx, temp, __ret);
      }
      ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (lr_570 & 1) << 5, 255);
    }
  }
}
