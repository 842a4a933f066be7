/*
 * Runs the Thumb routine at 0x20D76B4 as a loop over numbered blocks, where each case does the
 * work up to the next branch or call and then sets `block` to the next case. It calls FUN_0200B20C
 * first and checks the value that comes back. If the value is 0x8000 or 0, it reports code 3 or 22
 * through FUN_020D71AC and returns 0. Otherwise it stores a one-bit mask at 0x227B5C0+6 and fills
 * more fields of the record at 0x227B5C0. It then calls FUN_01FF98E8 and FUN_0200B5F0, and returns
 * 1 only if the last call gives 2. The first block pushes r4-r6 and lr, and `ReturnFrom` pops
 * them. After every call, the unwinding check lets the routine stop there or pick up again.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      /// <summary>
      /// Entry state comes in through ctx. R0 holds the result on return. Cycles is charged as each
      /// block runs.
      /// </summary>
      public static void FUN_020D76B4(RecompContext ctx) {
        Recomp.NoteEntry(0x20D76B4);
        // Bit 0 of lr marks a Thumb return, so it is cleared here. `ReturnFrom` compares popped
        // targets against this value to spot a normal return.
        uint returnTarget = ctx.R14 & ~1u;
        uint block = 0x20D76B4;

        // When a run is being resumed, the first listed block address that TakePendingResume
        // accepts becomes the starting block. If none is accepted, execution starts at the entry.
        if (Recomp.HasPendingResume) {
          uint[] resumePoints = {
            0x20D76BA, 0x20D76CA, 0x20D76CE, 0x20D76D8, 0x20D76DC,
            0x20D76F2, 0x20D76FC, 0x20D7704, 0x20D7716, 0x20D7720,
            0x20D7724, 0x20D7744, 0x20D774C, 0x20D7754, 0x20D7758,
          };
          foreach (uint resume in resumePoints) {
            if (Recomp.TakePendingResume(resume)) {
              block = resume;
              break;
            }
          }
        }

        // Restores r4-r6 and the return address, then either leaves the function
        // (result 0) or names the block inside this function to continue at.
        uint ReturnFrom(uint jumpSite) {
          // Undoes the four-word push made in block 0x20D76B4. The frame holds r4, r5, r6 and then
          // the return address, so r13 must still point at that frame when this runs.
          uint frame = ctx.R13;
          ctx.R4 = Read32(frame);
          ctx.R5 = Read32(frame + 0x4);
          ctx.R6 = Read32(frame + 0x8);
          uint target = Read32(frame + 0xC);
          Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
          ctx.R13 = frame + 0x10;
          Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
          uint aligned = target & ~1u;
          // A popped target other than the caller's return address means the stack was redirected.
          // Listed block starts in this routine carry on in the dispatch loop.
          if (aligned != returnTarget) {
            switch (aligned) {
            case 0x20D76CE:
            case 0x20D76DC:
            case 0x20D76FC:
            case 0x20D7704:
            case 0x20D7716:
            case 0x20D7720:
            case 0x20D7758:
              return aligned;
            }
            // The unsigned subtraction wraps for addresses below 0x20D76B6. The test therefore
            // matches only 0x20D76B6 up to 0x20D776F, meaning inside the routine but not at a
            // known block, and that case is an error.
            if (aligned - 0x20D76B6 < 0xBA) {
              throw Recomp.JumpError("FUN_020D76B4", jumpSite, target);
            }
            // Any target outside the routine is followed as an indirect jump, using the saved lr
            // for the tail jump.
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, link, returnTarget);
          }
          // Copies bit 0 of the target into the CPSR Thumb bit (bit 5). A return value of 0 tells
          // the caller block to leave the function.
          ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5) /* Thumb */, 0xff);
          return 0;
        }

        // Each case ends by setting `block` and breaking, so the next pass of the loop runs that
        // block.
        while (true) {
          switch (block) {
          case 0x20D76B4: {
            // Runs pending scheduler events before the block body if the cycle count has reached
            // the next event.
            Cycles += CPUTiming.FetchCycles(0x20D76A0, 3, true);
            Recomp.NoteBlock(ctx, 0x20D76B4);
            if (Cycles >= NextEvent) {
              Recomp.HandleEvents(ctx, 0x20D76B4);
            }
            // Pushes r4, r5, r6 and lr into 16 bytes below the stack pointer, in the same order
            // that `ReturnFrom` reads them back.
            uint var_R13 = ctx.R13;
            uint frame = var_R13 - 0x10;
            Write32(frame, ctx.R4);
            Write32(frame + 0x4, ctx.R5);
            Write32(frame + 0x8, ctx.R6);
            Write32(frame + 0xC, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = var_R13 - 0x10;
            Cycles += CPUTiming.JumpCycles(0x200B20C, true);
            // The return address is the next block with bit 0 set, so the callee comes back in
            // Thumb state.
            ctx.R14 = 0x20D76BB;
            Recomp.PushActiveCall(0x20D76BA);
            Funcs.FUN_0200B20C(ctx);
            Recomp.PopActiveCall();
            // If the call left the context unwinding and this call site cannot be resumed, control
            // leaves at once without running later blocks.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D76BA)) {
              return;
            }
            block = 0x20D76BA;
            break;
          }
          case 0x20D76BA: {
            Cycles += CPUTiming.FetchCycles(0x20D76A0, 3, true) + CPUTiming.FetchCycles(0x20D76C0, 2, true);
            // r4 keeps the value returned by FUN_0200B20C for every later test in the routine.
            ctx.R4 = ctx.R0;
            ctx.R0 = 2;
            // 2 << 14 = 0x8000. The value 0x8000 alone takes the path that reports code 3.
            ctx.R0 = ctx.R0 << 14;
            uint var_R4 = ctx.R4;
            uint op_R0 = ctx.R0;
            uint result = var_R4 - op_R0;
            /* cmp r4, r0 */
            ctx.Z = result == 0;
            ctx.C = var_R4 >= op_R0;
            ctx.V = ((var_R4 ^ op_R0) & (var_R4 ^ result)) >> 31 != 0;
            if (!ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D76CE, true);
              block = 0x20D76CE;
              break;
            }
            Cycles += CPUTiming.FetchCycles(0x20D76C0, 3, true);
            // Code 3 goes in r0 as the argument to FUN_020D71AC, and the routine then returns 0.
            uint code = 3;
            ctx.N = code >> 31 != 0;
            ctx.Z = code == 0;
            ctx.R0 = code;
            Cycles += CPUTiming.JumpCycles(0x20D71AC, true);
            ctx.R14 = 0x20D76CB;
            Recomp.PushActiveCall(0x20D76CA);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D76CA)) {
              return;
            }
            block = 0x20D76CA;
            break;
          }
          case 0x20D76CA: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D76C0, 2, true);
            // The error path leaves with result 0 through the shared epilogue.
            uint zero = 0;
            /* mov r0, #0 */
            ctx.N = zero >> 31 != 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            uint next = ReturnFrom(0x20D76CC);
            if (next == 0) {
              return;
            }
            block = next;
            break;
          }
          case 0x20D76CE: {
            Cycles += CPUTiming.FetchCycles(0x20D76C0, 2, true);
            uint var_R4 = ctx.R4;
            uint op_R0 = 0;
            uint result = var_R4 - op_R0;
            /* cmp r4, #0 */
            ctx.Z = result == 0;
            ctx.C = var_R4 >= op_R0;
            ctx.V = ((var_R4 ^ op_R0) & (var_R4 ^ result)) >> 31 != 0;
            // A nonzero r4 goes on to the main path. A zero r4 reports code 22 instead and returns
            // 0.
            if (!ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D76DC, true);
              block = 0x20D76DC;
              break;
            }
            Cycles += CPUTiming.FetchCycles(0x20D76C0, 3, true);
            uint code = 22;
            ctx.N = code >> 31 != 0;
            ctx.Z = code == 0;
            ctx.R0 = code;
            Cycles += CPUTiming.JumpCycles(0x20D71AC, true);
            ctx.R14 = 0x20D76D9;
            Recomp.PushActiveCall(0x20D76D8);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D76D8)) {
              return;
            }
            block = 0x20D76D8;
            break;
          }
          case 0x20D76D8: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D76C0, 2, true);
            uint zero = 0;
            /* mov r0, #0 */
            ctx.N = zero >> 31 != 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            uint next = ReturnFrom(0x20D76DA);
            if (next == 0) {
              return;
            }
            block = next;
            break;
          }
          case 0x20D76DC: {
            Cycles += CPUTiming.FetchCycles(0x20D76C0, 2, true) + CPUTiming.FetchCycles(0x20D76E0, 2, true);
            // Reads the halfword at 0x227B4C0+0xA. If it is nonzero, block 0x20D7716 builds the
            // mask from that value and this search is skipped.
            Cycles += CPUTiming.ReadWordCycles(0x20D775C);
            ctx.R0 = 0x227B4C0;
            ctx.R0 = Halfword(ctx.R0 + 0xA);
            uint var_R0 = ctx.R0;
            /* cmp r0, #0 */
            ctx.Z = var_R0 == 0;
            if (!ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D7716, true);
              block = 0x20D7716;
              break;
            }
            Cycles += CPUTiming.FetchCycles(0x20D76E0, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x20D7760);
            ctx.R0 = 0x227B5C0;
            ctx.R0 = Halfword(ctx.R0 + 0x6);
            // With x as the halfword at 0x227B5C0+6, the next steps compute (x-1) & ~x. This sets
            // one bit for each trailing zero of x. For example, x = 8 gives 7 & ~8 = 7, and x = 1
            // gives 0.
            ctx.R1 = ~ctx.R0;
            uint op_R0 = ctx.R0;
            uint op_C = 1;
            uint result = op_R0 - op_C;
            /* sub r0, r0, #1 (S) */
            ctx.C = op_R0 >= op_C;
            ctx.V = ((op_R0 ^ op_C) & (op_R0 ^ result)) >> 31 != 0;
            ctx.R0 = result;
            uint masked = ctx.R0 & ctx.R1;
            /* and r0, r1 (S) */
            ctx.N = masked >> 31 != 0;
            ctx.Z = masked == 0;
            ctx.R0 = masked;
            // The callee is timed as an ARM-state entry. The return address still keeps bit 0 set
            // for Thumb.
            Cycles += CPUTiming.JumpCycles(0x200C6C0, false);
            ctx.R14 = 0x20D76F3;
            Recomp.PushActiveCall(0x20D76F2);
            Funcs.FUN_0200C6C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D76F2)) {
              return;
            }
            block = 0x20D76F2;
            break;
          }
          case 0x20D76F2: {
            Cycles += CPUTiming.FetchCycles(0x20D76E0, 5, true);
            // r5 = 32 - result + 1. For example, a result of 29 gives r0 = 3 and r5 = 4. r3 and r1
            // hold the constant 1 for the loop below.
            ctx.R1 = 32;
            /* sub r0, r1, r0 */
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R5 = ctx.R0 + 1;
            ctx.R3 = 1;
            ctx.R1 = 1;
            block = 0x20D76FC;
            break;
          }
          case 0x20D76FC: {
            Cycles += CPUTiming.FetchCycles(0x20D76E0, 2, true) + CPUTiming.FetchCycles(0x20D7700, 1, true);
            Recomp.NoteBlock(ctx, 0x20D76FC);
            if (Cycles >= NextEvent) {
              Recomp.HandleEvents(ctx, 0x20D76FC);
            }
            // Advances the candidate position. Passing 16 wraps r5 back to 1 (17 becomes 1), so
            // positions stay in 1..16.
            ctx.R5 = ctx.R5 + 1;
            uint op_R5 = ctx.R5;
            uint op_Limit = 16;
            uint cmp_tmp = op_R5 - op_Limit;
            /* cmp r5, #16 */
            ctx.Z = cmp_tmp == 0;
            ctx.C = op_R5 >= op_Limit;
            // C set with Z clear means r5 > 16 unsigned, and only then is r5 reset from r3.
            if (!ctx.C || ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D7704, true);
            } else {
              Cycles += CPUTiming.FetchCycles(0x20D7700, 1, true);
              ctx.R5 = ctx.R3;
            }
            block = 0x20D7704;
            break;
          }
          case 0x20D7704: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D7700, 6, true);
            // Builds r2 = 1 << (r5 - 1). For example, r5 = 4 gives the mask 8.
            ctx.R0 = ctx.R5 - 1;
            uint op_R1 = ctx.R1;
            uint op_Zero = 0;
            uint copy = op_R1 + op_Zero;
            /* add r2, r1, #0 */
            ctx.C = copy < op_R1;
            ctx.R2 = copy;
            ctx.R2 = LSL(ctx.R2, ctx.R0 & 0xFF);
            uint var_R4 = ctx.R4;
            uint op_Addend = 0;
            uint sum = var_R4 + op_Addend;
            /* add r0, r4, #0 (S) */
            ctx.C = sum < var_R4;
            ctx.V = ((var_R4 ^ sum) & (op_Addend ^ sum)) >> 31 != 0;
            ctx.R0 = sum;
            // Tests that bit in the value kept in r4. A clear bit loops back to try the next
            // position, so the first set bit after the starting position is found, wrapping past
            // 16.
            uint tested = ctx.R0 & ctx.R2;
            /* tst r0, r2 */
            ctx.N = tested >> 31 != 0;
            ctx.Z = tested == 0;
            if (ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D76FC, true);
              block = 0x20D76FC;
              break;
            }
            Cycles += CPUTiming.FetchCycles(0x20D7700, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x20D7760);
            ctx.R0 = 0x227B5C0;
            // Only the low 16 bits of the found one-bit mask are stored at 0x227B5C0+6.
            Write16(ctx.R0 + 0x6, (ushort)ctx.R2);
            Cycles += CPUTiming.JumpCycles(0x20D7720, true);
            block = 0x20D7720;
            break;
          }
          case 0x20D7716: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D7700, 5, true);
            // Here r0 still holds the nonzero halfword read from 0x227B4C0+0xA. The mask is 1 <<
            // (value - 1), so a value of 3 stores 4.
            ctx.R1 = 1;
            uint var_R0 = ctx.R0;
            uint op_One = 1;
            uint result = var_R0 - op_One;
            /* sub r0, r0, #1 (S) */
            ctx.C = var_R0 >= op_One;
            ctx.V = ((var_R0 ^ op_One) & (var_R0 ^ result)) >> 31 != 0;
            ctx.R0 = result;
            // The shift amount is taken from the low byte of r0, and the carry follows the shifter
            // rules for a register shift.
            uint shifted = LSL(ctx.R1, ctx.R0 & 0xFF);
            /* lsl r1, r0 (S) */
            ctx.N = shifted >> 31 != 0;
            ctx.Z = shifted == 0;
            ctx.C = LSLCarry(ctx.R1, ctx.R0 & 0xFF, ctx.C);
            ctx.R1 = shifted;
            Cycles += CPUTiming.ReadWordCycles(0x20D7760);
            ctx.R0 = 0x227B5C0;
            Write16(ctx.R0 + 0x6, (ushort)ctx.R1);
            block = 0x20D7720;
            break;
          }
          case 0x20D7720: {
            // On both paths into this block, r0 holds 0x227B5C0 when FUN_0200B2D0 is called.
            Cycles += CPUTiming.FetchCycles(0x20D7720, 2, true);
            Cycles += CPUTiming.JumpCycles(0x200B2D0, true);
            ctx.R14 = 0x20D7725;
            Recomp.PushActiveCall(0x20D7724);
            Funcs.FUN_0200B2D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7724)) {
              return;
            }
            block = 0x20D7724;
            break;
          }
          case 0x20D7724: {
            Cycles += CPUTiming.FetchCycles(0x20D7720, 14, true) + CPUTiming.FetchCycles(0x20D7740, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x20D7760);
            // From here, r4 stays as the base of the record at 0x227B5C0. r5 = 1 and r6 = 0 are
            // set up as the two possible results returned later.
            ctx.R4 = 0x227B5C0;
            /* mov r5, #1 */
            ctx.R5 = 1;
            // The result of FUN_0200B2D0 is stored as a halfword at offset 8 of the record.
            Write16(ctx.R4 + 0x8, (ushort)ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x20D7764);
            ctx.R0 = 0x227BE40;
            /* mov r6, #0 */
            ctx.R6 = 0;
            // Offset 0 of the record gets the word 0x227BE40.
            Write32(ctx.R4, ctx.R0);
            /* mov r0, #1 */
            ctx.R0 = 1;
            // 1 << 10 = 0x400 is stored at offset 4. The carry takes bit 22 of the unshifted 1,
            // which is clear.
            uint shifted = ctx.R0 << 10;
            /* lsl r0, #10 (S) */
            ctx.C = (ctx.R0 & 0x400000) != 0;
            ctx.R0 = shifted;
            Write16(ctx.R4 + 0x4, (ushort)ctx.R0);
            Write16(ctx.R4 + 0x10, (ushort)ctx.R5);
            Cycles += CPUTiming.ReadWordCycles(0x20D7768);
            // Sets up the arguments for FUN_01FF98E8: r0 = 0x227B5D4 (record base + 0x14), r1 =
            // 0xFF, r2 = 32.
            ctx.R0 = 0x227B5D4;
            /* mov r1, #255 */
            ctx.R1 = 0xFF;
            uint length = 32;
            /* mov r2, #32 */
            ctx.N = length >> 31 != 0;
            ctx.Z = length == 0;
            ctx.R2 = length;
            Write16(ctx.R4 + 0x12, (ushort)ctx.R6);
            // This call is charged a fixed 2 cycles instead of the jump timing used for the other
            // calls.
            Cycles += 2;
            ctx.R14 = 0x20D7745;
            Recomp.PushActiveCall(0x20D7744);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7744)) {
              return;
            }
            block = 0x20D7744;
            break;
          }
          case 0x20D7744: {
            Cycles += CPUTiming.FetchCycles(0x20D7740, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x20D776C);
            // r0 gets 0x20D7771, an address with bit 0 set, and r1 gets the record base. Both are
            // passed to FUN_0200B5F0.
            ctx.R0 = 0x20D7771;
            uint var_R4 = ctx.R4;
            uint op_Zero = 0;
            uint result = var_R4 + op_Zero;
            /* add r1, r4, #0 (S) */
            ctx.N = result >> 31 != 0;
            ctx.Z = result == 0;
            ctx.C = result < var_R4;
            ctx.V = ((var_R4 ^ result) & (op_Zero ^ result)) >> 31 != 0;
            ctx.R1 = result;
            Cycles += CPUTiming.JumpCycles(0x200B5F0, true);
            ctx.R14 = 0x20D774D;
            Recomp.PushActiveCall(0x20D774C);
            Funcs.FUN_0200B5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D774C)) {
              return;
            }
            block = 0x20D774C;
            break;
          }
          case 0x20D774C: {
            Cycles += CPUTiming.FetchCycles(0x20D7740, 2, true);
            uint var_R0 = ctx.R0;
            uint op_Two = 2;
            uint result = var_R0 - op_Two;
            /* cmp r0, #2 */
            ctx.N = result >> 31 != 0;
            ctx.Z = result == 0;
            ctx.C = var_R0 >= op_Two;
            ctx.V = ((var_R0 ^ op_Two) & (var_R0 ^ result)) >> 31 != 0;
            // A result of exactly 2 leads to block 0x20D7758, which returns r5 = 1. Any other
            // result is passed on in r0 to FUN_020D71AC, and the routine then returns r6 = 0.
            if (ctx.Z) {
              Cycles += CPUTiming.JumpCycles(0x20D7758, true);
              block = 0x20D7758;
              break;
            }
            Cycles += CPUTiming.FetchCycles(0x20D7740, 2, true);
            Cycles += CPUTiming.JumpCycles(0x20D71AC, true);
            ctx.R14 = 0x20D7755;
            Recomp.PushActiveCall(0x20D7754);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D7754)) {
              return;
            }
            block = 0x20D7754;
            break;
          }
          case 0x20D7754: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D7740, 2, true);
            // r6 was set to 0 in block 0x20D7724 and is unchanged by the blocks that follow it, so
            // this path returns 0.
            uint var_R6 = ctx.R6;
            uint op_Zero = 0;
            uint result = var_R6 + op_Zero;
            /* add r0, r6, #0 (S) */
            ctx.N = result >> 31 != 0;
            ctx.Z = result == 0;
            ctx.C = result < var_R6;
            ctx.V = ((var_R6 ^ result) & (op_Zero ^ result)) >> 31 != 0;
            ctx.R0 = result;
            uint next = ReturnFrom(0x20D7756);
            if (next == 0) {
              return;
            }
            block = next;
            break;
          }
          case 0x20D7758: {
            Cycles += 1 + CPUTiming.FetchCycles(0x20D7740, 2, true);
            // r5 was set to 1 in block 0x20D7724, so the path where FUN_0200B5F0 gives 2 returns
            // 1.
            uint var_R5 = ctx.R5;
            uint op_Zero = 0;
            uint result = var_R5 + op_Zero;
            /* add r0, r5, #0 (S) */
            ctx.N = result >> 31 != 0;
            ctx.Z = result == 0;
            ctx.C = result < var_R5;
            ctx.V = ((var_R5 ^ result) & (op_Zero ^ result)) >> 31 != 0;
            ctx.R0 = result;
            uint next = ReturnFrom(0x20D775A);
            if (next == 0) {
              return;
            }
            block = next;
            break;
          }
          }
        }
      }
    }
  }
}
