/*
 * Emulates three ARM9 Thumb routines against a shared RecompContext, charging Scheduler.Cycles for
 * fetches, memory accesses and jumps and servicing due events at each entry. FUN_020985FC calls a
 * function taken from the table addressed by an object's first word. It then writes two fields of
 * the returned structure, each divided by 4096 toward zero, as two 16-bit values to the buffer
 * passed in R0. FUN_0209863C first runs FUN_020986D8 on the same object, then overwrites its first
 * word, stores its arguments, clamps one value to 48..200, derives further fields through three
 * more calls, and returns the object in R0. Each routine pushes registers to an emulated stack in
 * Memory and pops them on exit; it returns when the popped address is the caller's, otherwise
 * re-enters a matching label, throws JumpError for other addresses in its own range, or passes the
 * address to IndirectJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// R0 is the output buffer that receives two halfwords; R1 is the object whose first word
        /// points at a table of function addresses, and slot 0x10 of that table is called with the
        /// object in R0.
        /// </summary>
        public static void FUN_020985FC(RecompContext ctx) {
          NoteEntry(34178556);

          // The caller's return address without the Thumb bit; the epilogue compares the popped
          // link register against it to decide whether this is a plain return.
          uint returnAddress = ctx.R14 & 0xFFFFFFFE;
          uint sp, frame, lhs, rhs, result, returnTarget, target, savedLr;
          // When a suspended call is being resumed, jump straight to the label whose id matches,
          // skipping the prologue so the frame already on the emulated stack is reused. Ids are
          // the decimal form of the label addresses, e.g. 34178568 is 0x02098608.
          if (HasPendingResume) {
            if (TakePendingResume(34178568)) goto L_0x02098608; // 34178568
            if (TakePendingResume(34178582)) goto L_0x02098616; // 34178582
            if (TakePendingResume(34178584)) goto L_0x02098618; // 34178584
            if (TakePendingResume(34178602)) goto L_0x0209862A; // 34178602
            if (TakePendingResume(34178604)) goto L_0x0209862C; // 34178604
          }
          Scheduler.Cycles += FetchCycles(0x020985e0, 2, true) + FetchCycles(0x02098600, 4, true);
          NoteBlock(ctx, 34178556);
          // Pending scheduler events are serviced at block entry once the accumulated cycle count
          // reaches NextEvent.
          if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 34178556);
          }
          // Push R2, R3, R4 and LR as a 16-byte frame below SP; the R2 and R3 slots also serve as
          // scratch space for staging the two result halfwords at the end.
          sp = ctx.R13;
          frame = sp - 0x10;
          Memory.Write32(frame, ctx.R2);
          Memory.Write32(frame + 4, ctx.R3);
          Memory.Write32(frame + 8, ctx.R4);
          Memory.Write32(frame + 0xc, ctx.R14);
          Scheduler.Cycles -= SequentialSaving(frame, 4, true);
          ctx.R13 = sp - 0x10;
          ctx.R4 = ctx.R0;
          // Moving R1 into R0 is done as an add of zero, so N and Z reflect the value while C and
          // V always end false.
          lhs = ctx.R1;
          rhs = 0;
          result = lhs + rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R0 = result;
          // Load the function table from the object's first word, then its entry at offset 0x10,
          // and call it through LookupFunc with LR set to the resume label 0x02098609, whose bit 0
          // marks Thumb.
          ctx.R1 = Word(ctx.R0);
          ctx.R1 = Word(ctx.R1 + 0x10);
          ctx.R14 = 0x02098609;
          Scheduler.Cycles += JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
          ctx.R14 = 0x02098609;
          LookupFunc(ctx.R1)(ctx);
          // If the callee began unwinding and this frame cannot resume here, return at once so the
          // unwind propagates to this function's own caller.
          if (IsUnwinding && !TryResumeAt(34178568)) return; // 34178568
        L_0x02098608: // 34178568
          Scheduler.Cycles += FetchCycles(0x02098600, 3, true);
          // The value at offset 0x28 of the structure returned in R0 is divided by 4096 with
          // rounding toward zero: non-negative values take a plain arithmetic shift, negative ones
          // are negated, shifted and negated back, so -6144 gives -1 instead of the -2 a direct
          // shift yields.
          ctx.R1 = Word(ctx.R0 + 0x28);
          lhs = ctx.R1;
          rhs = 0;
          result = lhs - rhs;
          ctx.N = (int)result < 0;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          // N equal to V after subtracting zero means the value is non-negative as a signed word.
          if (ctx.N == ctx.V) {
            Scheduler.Cycles += JumpCycles(0x02098616, true);
          }
          else {
            Scheduler.Cycles += FetchCycles(0x02098600, 4, true);
            ctx.R1 = 0u - ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 0xc);
            ctx.R1 = 0u - ctx.R1;
            Scheduler.Cycles += JumpCycles(0x02098618, true);
            goto L_0x02098618;
          }
        L_0x02098616: // 34178582
          Scheduler.Cycles += FetchCycles(0x02098600, 1, true);
          ctx.R1 = (uint)((int)ctx.R1 >> 0xc);
        L_0x02098618: // 34178584
          Scheduler.Cycles += FetchCycles(0x02098600, 4, true) + FetchCycles(0x02098620, 1, true);
          // The field at offset 0x24 gets the same toward-zero division by 4096 into R2, so 0x3000
          // gives 3 and -0x3000 gives -3; the negative path ends with a flag-setting negate, the
          // positive one with a flag-setting shift whose carry is bit 11, the last bit shifted
          // out.
          ctx.R0 = Word(ctx.R0 + 0x24);
          // Shifting left then arithmetically right by 16 keeps the low 16 bits sign-extended,
          // e.g. a quotient of 0x12345 becomes 0x2345 and 0x18000 becomes -0x8000.
          ctx.R1 = ctx.R1 << 16;
          ctx.R1 = (uint)((int)ctx.R1 >> 0x10);
          lhs = ctx.R0;
          rhs = 0;
          result = lhs - rhs;
          ctx.N = (int)result < 0;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          if (ctx.N == ctx.V) {
            Scheduler.Cycles += JumpCycles(0x0209862A, true);
          }
          else {
            Scheduler.Cycles += FetchCycles(0x02098620, 4, true);
            ctx.R0 = 0u - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 0xc);
            rhs = ctx.R0;
            lhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R2 = result;
            Scheduler.Cycles += JumpCycles(0x0209862C, true);
            goto L_0x0209862C;
          }
        L_0x0209862A: // 34178602
          Scheduler.Cycles += FetchCycles(0x02098620, 1, true);
          result = (uint)((int)ctx.R0 >> 0xc);
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = (ctx.R0 & 0x800) != 0;
          ctx.R2 = result;
        L_0x0209862C: // 34178604
          do {
            // Stage the results as halfwords at SP (the offset 0x24 result) and SP+2 (the offset
            // 0x28 result), read them back and copy them to R4 and R4+2, where R4 is the buffer
            // pointer taken from R0 on entry.
            Scheduler.Cycles += FetchCycles(0x02098620, 8, true) + 1;
            ctx.R0 = ctx.R13;
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R0);
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            ctx.R0 = Halfword(ctx.R0 + 2);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            // Pop the frame; because staging overwrote the saved R2 slot, the R2 restored here
            // holds the two staged halfwords rather than the R2 the caller passed.
            sp = ctx.R13;
            frame = sp;
            ctx.R2 = Memory.Read32(frame);
            ctx.R3 = Memory.Read32(frame + 4);
            ctx.R4 = Memory.Read32(frame + 8);
            returnTarget = Memory.Read32(frame + 12);
            Scheduler.Cycles -= SequentialSaving(frame, 4, false);
            ctx.R13 = sp + 0x10;
            Scheduler.Cycles += JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // Returning to the caller: set the Thumb bit (CPSR bit 5) from bit 0 of the popped
            // return address.
            if ((returnTarget & 0xfffffffe) == returnAddress) {
              ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 255);
              return;
            }
            // A popped address that is not the caller's return address is matched against this
            // function's labels and re-entered there; the loop condition covers 0x0209862C, which
            // is the head of this loop.
            target = returnTarget & 0xfffffffe;
            if (target <= 0x02098616) {
              if (target == 0x02098608) goto L_0x02098608; // 34178568
              if (target == 0x02098616) goto L_0x02098616; // 34178582
              break;
            }
            if (target == 0x02098618) goto L_0x02098618; // 34178584
            if (target == 0x0209862A) goto L_0x0209862A; // 34178602
          } while (target == 0x0209862C);
          // Any other address from 0x020985FE up to 0x0209863B lies inside this routine without a
          // label and raises JumpError; an address outside that range goes to IndirectJump,
          // followed by TailJump with the saved LR and the entry return address.
          if ((returnTarget & 0xfffffffe) - 0x020985FE < 0x3e) {
            throw JumpError("FUN_020985FC", 34178618, returnTarget);
          }
          savedLr = ctx.R14;
          IndirectJump(ctx, returnTarget);
          TailJump(ctx, savedLr, returnAddress);
          ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// R0 is the object being set up; R1 is stored at offset 0x1c, the low byte of R3 at 0x18,
        /// and R2 drives the values at 0x50, 0x54 and 0x58; the object is returned in R0.
        /// </summary>
        public static void FUN_0209863C(RecompContext ctx) {
          NoteEntry(34178620);

          uint returnAddress = ctx.R14 & 0xFFFFFFFE;
          uint sp, frame, lhs, rhs, result, returnTarget, target, savedLr;
          if (HasPendingResume) {
            if (TakePendingResume(34178634)) goto L_0x0209864A;
            if (TakePendingResume(34178660)) goto L_0x02098664;
            if (TakePendingResume(34178666)) goto L_0x0209866A;
            if (TakePendingResume(34178668)) goto L_0x0209866C;
            if (TakePendingResume(34178680)) goto L_0x02098678;
            if (TakePendingResume(34178694)) goto L_0x02098686;
            if (TakePendingResume(34178708)) goto L_0x02098694;
            if (TakePendingResume(34178750)) goto L_0x020986BE;
          }
          Scheduler.Cycles += FetchCycles(0x02098620, 2, true) + FetchCycles(0x02098640, 5, true);
          NoteBlock(ctx, 34178620);
          if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 34178620);
          }
          // Push R3 to R7 and LR as a 24-byte frame, then keep the arguments in R4 to R7 so they
          // survive the calls below.
          sp = ctx.R13;
          frame = sp - 0x18;
          Memory.Write32(frame, ctx.R3);
          Memory.Write32(frame + 4, ctx.R4);
          Memory.Write32(frame + 8, ctx.R5);
          Memory.Write32(frame + 0xc, ctx.R6);
          Memory.Write32(frame + 0x10, ctx.R7);
          Memory.Write32(frame + 0x14, ctx.R14);
          Scheduler.Cycles -= SequentialSaving(frame, 6, true);
          ctx.R13 = sp - 0x18;
          ctx.R5 = ctx.R0;
          ctx.R6 = ctx.R1;
          ctx.R4 = ctx.R2;
          lhs = ctx.R3;
          rhs = 0;
          result = lhs + rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R7 = result;
          // FUN_020986D8 runs first on the same object, since R0 still holds it, bracketed by
          // PushActiveCall and PopActiveCall with its resume id.
          Scheduler.Cycles += JumpCycles(0x020986D8, true);
          ctx.R14 = 0x0209864B;
          PushActiveCall(34178634);
          Funcs.FUN_020986D8(ctx);
          PopActiveCall();
          if (IsUnwinding && !TryResumeAt(34178634)) return;
        L_0x0209864A: // 34178634
          Scheduler.Cycles += FetchCycles(0x02098640, 11, true);
          Scheduler.Cycles += ReadWordCycles(0x020986C4);
          // This fixed word replaces the one FUN_020986D8 just stored at offset 0 of the object.
          ctx.R0 = 34635732;
          // The halfword at 0x50 gets R2 shifted left by 4 before any clamping, truncated to 16
          // bits, e.g. R2 = 100 stores 1600.
          ctx.R1 = ctx.R4 << 4;
          Memory.Write32(ctx.R5, ctx.R0);
          ctx.R0 = ctx.R5;
          ctx.R0 = ctx.R0 + 0x50;
          Memory.Write32(ctx.R5 + 0x1c, ctx.R6);
          Memory.Write8(ctx.R5 + 0x18, (byte)ctx.R7);
          Memory.Write32(ctx.R5 + 0x54, ctx.R4);
          Memory.Write16(ctx.R0, (ushort)ctx.R1);
          // Clamp the value at 0x54 to 48..200 as signed words: R2 = 30 stores 48 and R2 = 250
          // stores 200, while 0x50 keeps 480 or 4000; values in range stay as stored.
          lhs = ctx.R4;
          rhs = 0x30;
          result = lhs - rhs;
          ctx.N = (int)result < 0;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          if (ctx.N == ctx.V) {
            Scheduler.Cycles += JumpCycles(0x02098664, true);
          }
          else {
            Scheduler.Cycles += FetchCycles(0x02098660, 2, true);
            ctx.R0 = 48;
            Scheduler.Cycles += JumpCycles(0x0209866A, true);
            goto L_0x0209866A;
          }
        L_0x02098664: // 34178660
          Scheduler.Cycles += FetchCycles(0x02098660, 2, true);
          lhs = ctx.R4;
          rhs = 200;
          result = lhs - rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          // Z set or N different from V after subtracting 200 means R4 is at most 200, so the
          // value already stored is kept.
          if (ctx.Z || ctx.N != ctx.V) {
            Scheduler.Cycles += JumpCycles(0x0209866C, true);
            goto L_0x0209866C;
          }
          Scheduler.Cycles += FetchCycles(0x02098660, 1, true);
          ctx.R0 = 200;
        L_0x0209866A: // 34178666
          Scheduler.Cycles += FetchCycles(0x02098660, 1, true);
          Memory.Write32(ctx.R5 + 0x54, ctx.R0);
        L_0x0209866C: // 34178668
          Scheduler.Cycles += FetchCycles(0x02098660, 6, true);
          // FUN_020185E8 gets R0 = 200 minus the clamped value and R1 = 13; with a clamped value
          // of 48, R0 is 152. The returned R0 plus 5 is stored at 0x58.
          ctx.R1 = Word(ctx.R5 + 0x54);
          ctx.R0 = 200;
          lhs = ctx.R0;
          rhs = ctx.R1;
          result = lhs - rhs;
          ctx.C = lhs >= rhs;
          ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
          ctx.R0 = result;
          result = 0xd;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.R1 = result;
          Scheduler.Cycles += JumpCycles(0x020185E8, false);
          ctx.R14 = 0x02098679;
          PushActiveCall(34178680);
          FUN_020185E8(ctx);
          PopActiveCall();
          if (IsUnwinding && !TryResumeAt(34178680)) return;
        L_0x02098678: // 34178680
          Scheduler.Cycles += FetchCycles(0x02098660, 4, true) + FetchCycles(0x02098680, 1, true);
          ctx.R0 = ctx.R0 + 5;
          Memory.Write32(ctx.R5 + 0x58, ctx.R0);
          // When the byte at 0x18, the low byte of the R3 argument, is zero, 0x58 is overwritten
          // with 12 whatever the call returned.
          ctx.R0 = Memory.Read8(ctx.R5 + 0x18);
          result = ctx.R0;
          ctx.Z = result == 0;
          if (!ctx.Z) {
            Scheduler.Cycles += JumpCycles(0x02098686, true);
            goto L_0x02098686;
          }
          Scheduler.Cycles += FetchCycles(0x02098680, 2, true);
          ctx.R0 = 12;
          Memory.Write32(ctx.R5 + 0x58, ctx.R0);
        L_0x02098686: // 34178694
          Scheduler.Cycles += FetchCycles(0x02098680, 7, true);
          Scheduler.Cycles += ReadWordCycles(0x020986C8);
          // FUN_020234A0 is called with R0 and R4 set to one fixed word, R1 to another, R2 = 1 and
          // R3 = 0; R4 keeps its fixed word for the later call to FUN_020339F4.
          ctx.R4 = 35288448;
          Scheduler.Cycles += ReadWordCycles(0x020986CC);
          ctx.R1 = 34635520;
          lhs = ctx.R4;
          rhs = 0;
          result = lhs + rhs;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R0 = result;
          ctx.R2 = 1;
          result = 0;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.R3 = result;
          Scheduler.Cycles += JumpCycles(0x020234A0, true);
          ctx.R14 = 0x02098695;
          PushActiveCall(34178708);
          FUN_020234A0(ctx);
          PopActiveCall();
          if (IsUnwinding && !TryResumeAt(34178708)) return;
        L_0x02098694: // 34178708
          Scheduler.Cycles += FetchCycles(0x02098680, 6, true) + FetchCycles(0x020986A0, 15, true);
          // The returned pointer is stored at 0x5c; the halfword at offset 6 of the structure
          // addressed by its word at 0x1c then gets bits 12 and 13 set, and in a second
          // read-modify-write bits 14 and 15, so bits 12 to 15 all end set while the others are
          // kept.
          Memory.Write32(ctx.R5 + 0x5c, ctx.R0);
          ctx.R0 = Word(ctx.R0 + 0x1c);
          Scheduler.Cycles += ReadWordCycles(0x020986D0);
          ctx.R1 = 0xffffcfff;
          ctx.R2 = Halfword(ctx.R0 + 6);
          ctx.R2 = ctx.R2 & ctx.R1;
          ctx.R1 = 3;
          ctx.R1 = ctx.R1 << 12;
          ctx.R2 = ctx.R2 | ctx.R1;
          Memory.Write16(ctx.R0 + 6, (ushort)ctx.R2);
          ctx.R0 = Word(ctx.R5 + 0x5c);
          Scheduler.Cycles += ReadWordCycles(0x020986D4);
          ctx.R2 = 0xffff3fff;
          ctx.R0 = Word(ctx.R0 + 0x1c);
          // R1 still holds 0x3000 from the first update, so shifting it left by 2 gives 0xC000 for
          // bits 14 and 15.
          ctx.R1 = ctx.R1 << 2;
          ctx.R3 = Halfword(ctx.R0 + 6);
          ctx.R2 = ctx.R2 & ctx.R3;
          ctx.R1 = ctx.R1 | ctx.R2;
          Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
          lhs = ctx.R4;
          rhs = 0;
          result = lhs + rhs;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R0 = result;
          result = 0;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.R1 = result;
          // FUN_020339F4 gets the fixed word still held in R4 and R1 = 0.
          Scheduler.Cycles += JumpCycles(0x020339F4, true);
          ctx.R14 = 0x020986BF;
          PushActiveCall(34178750);
          FUN_020339F4(ctx);
          PopActiveCall();
          if (IsUnwinding && !TryResumeAt(34178750)) return;
        L_0x020986BE: // 34178750
          Scheduler.Cycles += 1 + FetchCycles(0x020986A0, 1, true) + FetchCycles(0x020986C0, 1, true);
          // Return the object in R0 through a flag-setting add of zero, then pop R3 to R7 and the
          // return address.
          lhs = ctx.R5;
          rhs = 0;
          result = lhs + rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R0 = result;
          sp = ctx.R13;
          frame = sp;
          ctx.R3 = Memory.Read32(frame);
          ctx.R4 = Memory.Read32(frame + 4);
          ctx.R5 = Memory.Read32(frame + 8);
          ctx.R6 = Memory.Read32(frame + 12);
          ctx.R7 = Memory.Read32(frame + 16);
          returnTarget = Memory.Read32(frame + 20);
          Scheduler.Cycles -= SequentialSaving(frame, 6, false);
          ctx.R13 = sp + 0x18;
          Scheduler.Cycles += JumpCycles(returnTarget, (returnTarget & 1) != 0);
          // A popped address other than the caller's is matched against the four branch targets
          // inside this routine; any other address from 0x0209863E up to 0x020986D7 raises
          // JumpError, and one outside goes to IndirectJump then TailJump.
          if ((returnTarget & 0xfffffffe) != returnAddress) {
            target = returnTarget & 0xfffffffe;
            if (target <= 0x0209866A) {
              if (target == 0x02098664) goto L_0x02098664; // 34178660
              if (target == 0x0209866A) goto L_0x0209866A; // 34178666
            }
            else {
              if (target == 0x0209866C) goto L_0x0209866C; // 34178668
              if (target == 0x02098686) goto L_0x02098686; // 34178694
            }
            if ((returnTarget & 0xfffffffe) - 0x0209863E < 0x9a) {
              throw JumpError("FUN_0209863C", 34178752, returnTarget);
            }
            savedLr = ctx.R14;
            IndirectJump(ctx, returnTarget);
            TailJump(ctx, savedLr, returnAddress);
          }
          ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Keeps the object from R0 in R4 across a call to FUN_0202B040, then stores a fixed word
        /// at offset 0 and returns the object in R0.
        /// </summary>
        public static void FUN_020986D8(RecompContext ctx) {
          NoteEntry(34178776);

          uint returnAddress = ctx.R14 & 0xFFFFFFFE;
          uint sp, frame, lhs, rhs, result, returnTarget, savedLr;
          // A pending resume with id 34178784, which is 0x020986E0, skips the prologue and the
          // call and continues after it; otherwise the body runs from the start.
          if (!HasPendingResume || !TakePendingResume(34178784)) {
            Scheduler.Cycles += FetchCycles(0x020986C0, 4, true);
            NoteBlock(ctx, 34178776);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
              HandleEvents(ctx, 34178776);
            }
            sp = ctx.R13;
            frame = sp - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 2, true);
            ctx.R13 = sp - 8;
            lhs = ctx.R0;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += JumpCycles(0x0202B040, true);
            ctx.R14 = 0x020986E1;
            PushActiveCall(34178784);
            FUN_0202B040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34178784)) return;
          }
          Scheduler.Cycles += 1 + FetchCycles(0x020986E0, 4, true);
          Scheduler.Cycles += ReadWordCycles(0x020986E8);
          ctx.R0 = 34635788;
          Memory.Write32(ctx.R4, ctx.R0);
          lhs = ctx.R4;
          rhs = 0;
          result = lhs + rhs;
          ctx.N = (int)result < 0;
          ctx.Z = result == 0;
          ctx.C = result < lhs;
          ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
          ctx.R0 = result;
          sp = ctx.R13;
          frame = sp;
          ctx.R4 = Memory.Read32(frame);
          returnTarget = Memory.Read32(frame + 4);
          Scheduler.Cycles -= SequentialSaving(frame, 2, false);
          ctx.R13 = sp + 8;
          Scheduler.Cycles += JumpCycles(returnTarget, (returnTarget & 1) != 0);
          if ((returnTarget & 0xfffffffe) != returnAddress) {
            // Addresses from 0x020986DA up to 0x020986EB lie inside this routine but none can be
            // re-entered, so they raise JumpError.
            if ((returnTarget & 0xfffffffe) - 0x020986DA < 18) {
              throw JumpError("FUN_020986D8", 34178790, returnTarget);
            }
            savedLr = ctx.R14;
            IndirectJump(ctx, returnTarget);
            TailJump(ctx, savedLr, returnAddress);
          }
          ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 255);
        }
    }
}
