/*
 * Emulates a stretch of ARM7 Thumb code as C# methods that share the RecompContext registers and
 * flags, the global Scheduler cycle count, and emulated memory. FUN_03804438 saves R3–R5 and LR on
 * the emulated stack, then tests one bit in a word reached through the pointer stored at
 * 0x03807480. A clear bit stores 3 through that pointer and returns. A set bit calls FUN_03804540
 * and FUN_0380454C, clears the word, and picks a handler from a halfword offset table using an
 * index below 16; it then calls FUN_03804558 and FUN_03804564. The three short methods each load a
 * word from a fixed address and branch to it. Every call site checks IsUnwinding, and the
 * TakePendingResume tests at the top of each method let execution re-enter at a labelled point.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 0x03804438
        /// </summary>
        public static void FUN_03804438(RecompContext ctx) {
      Recomp.NoteEntry(0x03804438);
      // Keeps the caller's return address with bit 0 cleared, so the epilogue can tell a return to
      // the caller from a jump anywhere else.
      uint r14_31 = ctx.R14 & ~1u;
      // When a resume is pending, each resume address is offered in turn, and the first one
      // TakePendingResume accepts jumps straight to its label. This skips the prologue and the bit
      // test; if none is accepted, the normal entry path runs.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x03804452)) { goto L0; }
        if (Recomp.TakePendingResume(0x03804456)) { goto L1; }
        if (Recomp.TakePendingResume(0x03804460)) { goto L2; }
        if (Recomp.TakePendingResume(0x0380449A)) { goto L3; }
        if (Recomp.TakePendingResume(0x0380449E)) { goto L4; }
        if (Recomp.TakePendingResume(0x038044A0)) { goto L5; }
        if (Recomp.TakePendingResume(0x038044A4)) { goto L6; }
        if (Recomp.TakePendingResume(0x038044AA)) { goto L7; }
        if (Recomp.TakePendingResume(0x038044AC)) { goto L8; }
        if (Recomp.TakePendingResume(0x038044B8)) { goto L9; }
        if (Recomp.TakePendingResume(0x038044BA)) { goto L10; }
        if (Recomp.TakePendingResume(0x038044C6)) { goto L11; }
        if (Recomp.TakePendingResume(0x038044C8)) { goto L12; }
        if (Recomp.TakePendingResume(0x038044D4)) { goto L13; }
        if (Recomp.TakePendingResume(0x038044D6)) { goto L14; }
        if (Recomp.TakePendingResume(0x038044E2)) { goto L15; }
        if (Recomp.TakePendingResume(0x038044E4)) { goto L16; }
        if (Recomp.TakePendingResume(0x038044EE)) { goto L17; }
        if (Recomp.TakePendingResume(0x038044F0)) { goto L18; }
        if (Recomp.TakePendingResume(0x038044FA)) { goto L19; }
        if (Recomp.TakePendingResume(0x038044FC)) { goto L20; }
        if (Recomp.TakePendingResume(0x03804500)) { goto L21; }
        if (Recomp.TakePendingResume(0x03804502)) { goto L22; }
        if (Recomp.TakePendingResume(0x03804506)) { goto L23; }
        if (Recomp.TakePendingResume(0x0380450E)) { goto L24; }
        if (Recomp.TakePendingResume(0x03804518)) { goto L25; }
        if (Recomp.TakePendingResume(0x0380451A)) { goto L26; }
        if (Recomp.TakePendingResume(0x03804520)) { goto L27; }
        if (Recomp.TakePendingResume(0x03804526)) { goto L28; }
        if (Recomp.TakePendingResume(0x0380452C)) { goto L29; }
      }
      // Charges the entry block's cycles first, then lets the scheduler handle any event whose
      // time has come before guest state changes.
      Scheduler.Cycles += 36;
      Recomp.NoteBlock(ctx, 0x03804438);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x03804438);
      }
      // Pushes R3, R4, R5 and LR as four words, lowest address first; the epilogue at L29 pops the
      // same layout and uses the LR slot at R13+12 as its branch target.
      ctx.R13 -= 0x10;
      Memory.Write32(ctx.R13, ctx.R3);
      Memory.Write32(ctx.R13 + 4, ctx.R4);
      Memory.Write32(ctx.R13 + 8, ctx.R5);
      Memory.Write32(ctx.R13 + 12, ctx.R14);
      Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
      // R4 holds the fixed address 0x03807480 for the whole routine; the handlers read the pointer
      // stored there to reach the block whose fields at +0, +8, +12, +16, +20 and +88 are used
      // below.
      ctx.R4 = 0x03807480;
      ctx.R2 = 0x03807900;
      ctx.R1 = Loads.Word(ctx.R4);
      ctx.R2 = Loads.Word(ctx.R2 + 104u);
      ctx.R3 = 1;
      ctx.R0 = Loads.Word(ctx.R1 + 88u);
      // Builds a one-bit mask from the low byte of the word at 0x03807900+104; for example, a
      // value of 5 gives R3 = 1 << 5 = 0x20, which is tested against the block's word at +88.
      uint shifted_32 = Shifter.LSL(ctx.R3, ctx.R2 & 0xFF);
      ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R2 & 0xFF, ctx.C);
      ctx.R3 = shifted_32;
      uint alu_33 = ctx.R0 & ctx.R3;
      ctx.N = (int)(alu_33) < 0;
      ctx.Z = alu_33 == 0;
      // A set bit goes on to the calls and dispatch; a clear bit stores 3 into the block's first
      // word and skips to the epilogue without any call.
      if (!ctx.Z) {
        Scheduler.Cycles += 4;
      } else {
        Scheduler.Cycles += 6;
        uint r3_40 = 3;
        ctx.N = (int)(r3_40) < 0;
        ctx.Z = r3_40 == 0;
        ctx.R0 = r3_40;
        Memory.Write32(ctx.R1, ctx.R0);
        Scheduler.Cycles += 4;
        goto L29;
      }
      L0:;
      Scheduler.Cycles += 4;
      Scheduler.Cycles += 4;
      // R14 gets the return address with bit 0 set, which marks a return into Thumb code; every
      // call site below follows the same pattern.
      ctx.R14 = 0x03804457; // Return to 03804456
      Recomp.PushActiveCall(0x03804456); // Call FUN_03804540
      Funcs.FUN_03804540(ctx);
      Recomp.PopActiveCall();
      // If the callee is unwinding and this address does not claim the resume, the method returns
      // at once without running its epilogue; otherwise it carries on at the label after the call.
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804456)) { return; }
      L1:;
      Scheduler.Cycles += 10;
      // Keeps only the low 16 bits of FUN_03804540's result in R5, so 0x12345678 becomes 0x5678;
      // R5 outlives the later calls and is passed again at L27 and L28.
      ctx.R0 = ctx.R0 << 16;
      ctx.R5 = ctx.R0 >> 16;
      uint op1_91 = ctx.R5;
      uint op2_91 = 0;
      // Adding zero is a flag-setting move: R0 = R5, N and Z follow the value, and C and V always
      // come out false.
      uint add_91 = op1_91 + op2_91;
      ctx.N = (int)(add_91) < 0;
      ctx.Z = add_91 == 0;
      ctx.C = add_91 < op1_91;
      ctx.V = (int)((op1_91 ^ add_91) & (op2_91 ^ add_91)) < 0;
      ctx.R0 = add_91;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x03804461; // Return to 03804460
      Recomp.PushActiveCall(0x03804460); // Call FUN_0380454C
      Funcs.FUN_0380454C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804460)) { return; }
      L2:;
      Scheduler.Cycles += 22;
      // Clears the block's first word before dispatch; every path through L26 later overwrites it
      // with 3.
      ctx.R0 = Loads.Word(ctx.R4);
      ctx.R1 = 0;
      Memory.Write32(ctx.R0, ctx.R1);
      // The unsigned compare sends any index above 15 to L26, so only 0 through 15 reach the
      // table; 15 itself stays in range because Z is set for it.
      ctx.R0 = Loads.Word(ctx.R4 + 0x4E8u);
      uint op1_109 = ctx.R0;
      uint op2_109 = 15;
      uint sub_109 = op1_109 - op2_109;
      ctx.Z = sub_109 == 0;
      ctx.C = op1_109 >= op2_109;
      if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += 4;
        goto L26;
      }
      Scheduler.Cycles += 14;
      uint op1_120 = ctx.R0;
      uint op2_120 = ctx.R0;
      // Doubles the index to step over halfword entries and adds the table base; for example,
      // index 3 gives 6 + 0x03804474 + 6, which reads the halfword at 0x03804480.
      uint add_120 = op1_120 + op2_120;
      ctx.V = (int)((op1_120 ^ add_120) & (op2_120 ^ add_120)) < 0;
      ctx.R0 = add_120;
      ctx.R0 = ctx.R0 + 0x03804474u;
      ctx.R0 = Loads.Halfword(ctx.R0 + 6);
      ctx.R0 = ctx.R0 << 16;
      // Sign-extends the entry so offsets can be negative; the carry takes bit 15, the last bit an
      // arithmetic shift right by 16 moves out.
      uint shifted_126 = (uint) ((int) ctx.R0 >> 16);
      ctx.N = (int)(shifted_126) < 0;
      ctx.Z = shifted_126 == 0;
      ctx.C = (ctx.R0 & 0x8000) > 0;
      ctx.R0 = shifted_126;
      // The target is 0x0380447C plus the signed offset, matched with bit 0 ignored. Fourteen
      // handler addresses are listed for sixteen indexes, so some indexes share a handler, and any
      // unlisted target throws SwitchError.
      uint target_127 = 0x0380447C + ctx.R0;
      Scheduler.Cycles += CPUTiming.JumpCycles(target_127, true);
      switch (target_127 & ~1u) {
        case 0x0380449A: goto L3;
        case 0x038044A0: goto L5;
        case 0x038044AA: goto L7;
        case 0x038044AC: goto L8;
        case 0x038044BA: goto L10;
        case 0x038044C8: goto L12;
        case 0x038044D6: goto L14;
        case 0x038044E4: goto L16;
        case 0x038044F0: goto L18;
        case 0x038044FC: goto L20;
        case 0x03804502: goto L22;
        case 0x0380450E: goto L24;
        case 0x0380451A: goto L26;
        case 0x03804520: goto L27;
        default: throw Recomp.SwitchError(nameof(FUN_03804438), 0x03804478, target_127);
      }
      L3:;
      Scheduler.Cycles += 4;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x0380449F; // Return to 0380449E
      Recomp.PushActiveCall(0x0380449E); // Call FUN_03804034
      Funcs.FUN_03804034(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380449E)) { return; }
      L4:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L5:;
      Scheduler.Cycles += 4;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044A5; // Return to 038044A4
      Recomp.PushActiveCall(0x038044A4); // Call FUN_038043DC
      Funcs.FUN_038043DC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044A4)) { return; }
      L6:;
      Scheduler.Cycles += 8;
      // Stores FUN_038043DC's result into the block's word at +8.
      ctx.R1 = Loads.Word(ctx.R4);
      Memory.Write32(ctx.R1 + 8, ctx.R0);
      Scheduler.Cycles += 4;
      goto L27;
      L7:;
      // This table target does no work of its own; it only goes to L26 and stores 3.
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L26;
      L8:;
      // Passes the block's words at +12, +16 and +20 in R0, R1 and R2; the next three handlers
      // pass the same words but swap the first two, with +16 in R0 and +12 in R1.
      Scheduler.Cycles += 20;
      ctx.R2 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R2 + 12);
      ctx.R1 = Loads.Word(ctx.R2 + 16);
      ctx.R2 = Loads.Word(ctx.R2 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044B9; // Return to 038044B8
      Recomp.PushActiveCall(0x038044B8); // Call FUN_0380406C
      Funcs.FUN_0380406C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044B8)) { return; }
      L9:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L10:;
      Scheduler.Cycles += 20;
      ctx.R2 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R2 + 16);
      ctx.R1 = Loads.Word(ctx.R2 + 12);
      ctx.R2 = Loads.Word(ctx.R2 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044C7; // Return to 038044C6
      Recomp.PushActiveCall(0x038044C6); // Call FUN_03804130
      Funcs.FUN_03804130(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044C6)) { return; }
      L11:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L12:;
      Scheduler.Cycles += 20;
      ctx.R2 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R2 + 16);
      ctx.R1 = Loads.Word(ctx.R2 + 12);
      ctx.R2 = Loads.Word(ctx.R2 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044D5; // Return to 038044D4
      Recomp.PushActiveCall(0x038044D4); // Call FUN_038040B0
      Funcs.FUN_038040B0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044D4)) { return; }
      L13:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L14:;
      Scheduler.Cycles += 20;
      ctx.R2 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R2 + 16);
      ctx.R1 = Loads.Word(ctx.R2 + 12);
      ctx.R2 = Loads.Word(ctx.R2 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044E3; // Return to 038044E2
      Recomp.PushActiveCall(0x038044E2); // Call FUN_038041B0
      Funcs.FUN_038041B0(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044E2)) { return; }
      L15:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L16:;
      // Two-argument form shared with L18: R0 gets the word at +16 and R1 the word at +20.
      Scheduler.Cycles += 16;
      ctx.R1 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R1 + 16);
      ctx.R1 = Loads.Word(ctx.R1 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044EF; // Return to 038044EE
      Recomp.PushActiveCall(0x038044EE); // Call FUN_0380420C
      Funcs.FUN_0380420C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044EE)) { return; }
      L17:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L18:;
      Scheduler.Cycles += 16;
      ctx.R1 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R1 + 16);
      ctx.R1 = Loads.Word(ctx.R1 + 20);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x038044FB; // Return to 038044FA
      Recomp.PushActiveCall(0x038044FA); // Call FUN_0380426C
      Funcs.FUN_0380426C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038044FA)) { return; }
      L19:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L20:;
      Scheduler.Cycles += 4;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x03804501; // Return to 03804500
      Recomp.PushActiveCall(0x03804500); // Call FUN_038042CC
      Funcs.FUN_038042CC(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804500)) { return; }
      L21:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L22:;
      Scheduler.Cycles += 4;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x03804507; // Return to 03804506
      Recomp.PushActiveCall(0x03804506); // Call FUN_03803D98
      Funcs.FUN_03803D98(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804506)) { return; }
      L23:;
      Scheduler.Cycles += 12;
      // Writes the low byte of FUN_03803D98's result to the address held in the block's word at
      // +16.
      ctx.R1 = Loads.Word(ctx.R4);
      ctx.R1 = Loads.Word(ctx.R1 + 16);
      Memory.Write8(ctx.R1, (byte)ctx.R0);
      Scheduler.Cycles += 4;
      goto L27;
      L24:;
      Scheduler.Cycles += 16;
      // Reads one byte through the address held at +12 and passes that byte to FUN_0380430C in R0.
      ctx.R0 = Loads.Word(ctx.R4);
      ctx.R0 = Loads.Word(ctx.R0 + 12);
      ctx.R0 = Memory.Read8(ctx.R0);
      Scheduler.Cycles += 4;
      ctx.R14 = 0x03804519; // Return to 03804518
      Recomp.PushActiveCall(0x03804518); // Call FUN_0380430C
      Funcs.FUN_0380430C(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804518)) { return; }
      L25:;
      Scheduler.Cycles += 2;
      Scheduler.Cycles += 4;
      goto L27;
      L26:;
      // Stores 3 into the block's first word, then falls into L27 like the handlers that jump
      // there.
      Scheduler.Cycles += 8;
      ctx.R0 = Loads.Word(ctx.R4);
      ctx.R1 = 3;
      Memory.Write32(ctx.R0, ctx.R1);
      L27:;
      // All handler paths meet here. R5's 16-bit value goes to FUN_03804558, then is copied into
      // R0 again for FUN_03804564 because the first call may have changed R0.
      Scheduler.Cycles += 6;
      uint op1_213 = ctx.R5;
      uint op2_213 = 0;
      uint r5_213 = op1_213 + op2_213;
      ctx.N = (int)(r5_213) < 0;
      ctx.Z = r5_213 == 0;
      ctx.C = r5_213 < op1_213;
      ctx.V = (int)((op1_213 ^ r5_213) & (op2_213 ^ r5_213)) < 0;
      ctx.R0 = r5_213;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x03804527; // Return to 03804526
      Recomp.PushActiveCall(0x03804526); // Call FUN_03804558
      Funcs.FUN_03804558(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804526)) { return; }
      L28:;
      Scheduler.Cycles += 6;
      uint op1_217 = ctx.R5;
      uint op2_217 = 0;
      uint r5_217 = op1_217 + op2_217;
      ctx.N = (int)(r5_217) < 0;
      ctx.Z = r5_217 == 0;
      ctx.C = r5_217 < op1_217;
      ctx.V = (int)((op1_217 ^ r5_217) & (op2_217 ^ r5_217)) < 0;
      ctx.R0 = r5_217;
      Scheduler.Cycles += 4;
      ctx.R14 = 0x0380452D; // Return to 0380452C
      Recomp.PushActiveCall(0x0380452C); // Call FUN_03804564
      Funcs.FUN_03804564(ctx);
      Recomp.PopActiveCall();
      if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380452C)) { return; }
      L29:;
      uint target_313;
      do {
        Scheduler.Cycles += 10;
        // Pops the saved R3, R4 and R5, then pops the saved LR into R3 as the branch target, so R3
        // ends up holding the return address, not its saved value.
        uint r13_319 = ctx.R13;
        uint r13_306 = r13_319;
        ctx.R3 = Memory.Read32(r13_306);
        ctx.R4 = Memory.Read32(r13_306 + 4u);
        ctx.R5 = Memory.Read32(r13_306 + 8u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_306, 3);
        ctx.R13 = r13_319 + 12u;
        uint r13_312 = ctx.R13;
        uint r13_309 = r13_312;
        ctx.R3 = Memory.Read32(r13_309);
        ctx.R13 = r13_312 + 4u;
        target_313 = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(target_313, (target_313 & 1) != 0);
        // A target equal to the caller's return address ends the method. Targets at this routine's
        // labels jump there, and 0x0380452C, the point just after the last call, repeats the pop.
        if ((target_313 & ~1u) == r14_31) { goto L30; }
        switch (target_313 & ~1u) {
          case 0x03804452: goto L0;
          case 0x0380449A: goto L3;
          case 0x038044A0: goto L5;
          case 0x038044AA: goto L7;
          case 0x038044AC: goto L8;
          case 0x038044BA: goto L10;
          case 0x038044C8: goto L12;
          case 0x038044D6: goto L14;
          case 0x038044E4: goto L16;
          case 0x038044F0: goto L18;
          case 0x038044FC: goto L20;
          case 0x03804502: goto L22;
          case 0x0380450E: goto L24;
          case 0x0380451A: goto L26;
          case 0x03804520: goto L27;
        }
      } while ((target_313 & ~1u) == 0x0380452C);
      // Other targets from 0x0380443A up to 0x0380453F (0x106 bytes) fall inside this routine
      // without a label and throw JumpError. Targets outside that range go to IndirectJump, then
      // TailJump with the R14 read before the jump and the entry return address.
      if ((target_313 & ~1u) - 0x0380443A < 0x106) { throw Recomp.JumpError(nameof(FUN_03804438), 0x03804530, target_313); }
      uint r14_314 = ctx.R14;
      Recomp.IndirectJump(ctx, target_313);
      Recomp.TailJump(ctx, r14_314, r14_31);
      L30:;
      // Sets the Thumb state bit, CPSR bit 5, from bit 0 of the return address, as an interworking
      // branch would.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target_313 & 1u) << 5, 0xFF);
      }

        /// <summary>
        /// Entry: 0x03804540
        /// </summary>
        public static void FUN_03804540(RecompContext ctx) {
      Recomp.NoteEntry(0x03804540);
      uint r14_31 = ctx.R14 & ~1u;
      // Unless a resume at 0x03804544 is pending and taken, charges the entry cycles and handles
      // any due events; a taken resume goes straight to the branch.
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03804544)) {
      Scheduler.Cycles += 2;
      Recomp.NoteBlock(ctx, 0x03804540);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x03804540);
      }
      Scheduler.Cycles += 4;
      }
      while (true) {
      Scheduler.Cycles += 4;
      // The branch target is the word read from 0x03804548, not R14, so the method returns
      // normally only when that word, with bit 0 ignored, equals the caller's return address.
      uint r14_23 = Loads.Word(0x03804548);
      Scheduler.Cycles += CPUTiming.JumpCycles(r14_23, false);
      if ((r14_23 & ~1u) == r14_31) { break; }
      // A target of 0x03804544, this branch's own resume point, reads the word again. Targets from
      // 0x03804542 to 0x03804547 throw, and all others go through IndirectJump and TailJump.
      if ((r14_23 & ~1u) == 0x03804544) { continue; }
      if ((r14_23 & ~1u) - 0x03804542 < 6) { throw Recomp.JumpError(nameof(FUN_03804540), 0x03804544, r14_23); }
      uint r14_26 = ctx.R14;
      Recomp.IndirectJump(ctx, r14_23);
      Recomp.TailJump(ctx, r14_26, r14_31);
      break;
      }
      // Thumb state comes from bit 0 of R14 as it stands after the loop, not from the loaded
      // target.
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
      }

        /// <summary>
        /// Entry: 0x0380454C
        /// </summary>
        public static void FUN_0380454C(RecompContext ctx) {
      Recomp.NoteEntry(0x0380454C);
      uint r14_31 = ctx.R14 & ~1u;
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03804550)) {
      Scheduler.Cycles += 2;
      Recomp.NoteBlock(ctx, 0x0380454C);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0380454C);
      }
      Scheduler.Cycles += 4;
      }
      while (true) {
      Scheduler.Cycles += 4;
      // Same shape as FUN_03804540: the target word is read from 0x03804554, 0x03804550 reads it
      // again, and 0x0380454E to 0x03804553 throws.
      uint r14_23 = Loads.Word(0x03804554);
      Scheduler.Cycles += CPUTiming.JumpCycles(r14_23, false);
      if ((r14_23 & ~1u) == r14_31) { break; }
      if ((r14_23 & ~1u) == 0x03804550) { continue; }
      if ((r14_23 & ~1u) - 0x0380454E < 6) { throw Recomp.JumpError(nameof(FUN_0380454C), 0x03804550, r14_23); }
      uint r14_26 = ctx.R14;
      Recomp.IndirectJump(ctx, r14_23);
      Recomp.TailJump(ctx, r14_26, r14_31);
      break;
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
      }

        /// <summary>
        /// Entry: 0x03804558
        /// </summary>
        public static void FUN_03804558(RecompContext ctx) {
      Recomp.NoteEntry(0x03804558);
      uint r14_31 = ctx.R14 & ~1u;
      if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0380455C)) {
      Scheduler.Cycles += 2;
      Recomp.NoteBlock(ctx, 0x03804558);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x03804558);
      }
      Scheduler.Cycles += 4;
      }
      while (true) {
      Scheduler.Cycles += 4;
      // Same shape again: the target word is at 0x03804560, 0x0380455C reads it again, and
      // 0x0380455A to 0x0380455F throws.
      uint r14_23 = Loads.Word(0x03804560);
      Scheduler.Cycles += CPUTiming.JumpCycles(r14_23, false);
      if ((r14_23 & ~1u) == r14_31) { break; }
      if ((r14_23 & ~1u) == 0x0380455C) { continue; }
      if ((r14_23 & ~1u) - 0x0380455A < 6) { throw Recomp.JumpError(nameof(FUN_03804558), 0x0380455C, r14_23); }
      uint r14_26 = ctx.R14;
      Recomp.IndirectJump(ctx, r14_23);
      Recomp.TailJump(ctx, r14_26, r14_31);
      break;
      }
      ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
      }

    }
}
