using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0203B038(RecompContext ctx) {
      Recomp.NoteEntry(0x0203b038u);
      // Clearing the Thumb bit of the return address lets the exit compare it against a popped PC
      // whatever state that PC encodes.
      uint _resumeAddr = ctx.R14 & ~1u;
      uint block = 0x0203b038u;
      // Resuming partially-executed recompiled function
      if (Recomp.HasPendingResume) {
        // Each candidate is a return point just after a call. Only the first pending one found is
        // taken, and execution restarts at that block with the registers as the callee left them.
        if (Recomp.TakePendingResume(0x0203b042u)) block = 0x0203b042u;
        else if (Recomp.TakePendingResume(0x0203b054u)) block = 0x0203b054u;
        else if (Recomp.TakePendingResume(0x0203b066u)) block = 0x0203b066u;
        else if (Recomp.TakePendingResume(0x0203b072u)) block = 0x0203b072u;
        else if (Recomp.TakePendingResume(0x0203b096u)) block = 0x0203b096u;
        else if (Recomp.TakePendingResume(0x0203b0b6u)) block = 0x0203b0b6u;
        else if (Recomp.TakePendingResume(0x0203b0bcu)) block = 0x0203b0bcu;
        else if (Recomp.TakePendingResume(0x0203b0dcu)) block = 0x0203b0dcu;
        else if (Recomp.TakePendingResume(0x0203b0fcu)) block = 0x0203b0fcu;
      }
      while (true) {
        switch (block) {
          case 0x0203b038u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b020u, 4, true) + CPUTiming.FetchCycles(0x0203b040u, 1, true);  // push { r4, r5, lr }
            Recomp.NoteBlock(ctx, 0x0203b038u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
              Recomp.HandleEvents(ctx, 0x0203b038u);
            }
            // R4, R5 and LR go at ascending addresses from sp-12. The pop in the last block reads
            // them back in the same order, so the two must stay paired.
            uint _orig_sp_0 = ctx.R13;
            uint _stackaddr_0 = _orig_sp_0 - 12u;
            NTRModern.ARM9.Memory.Write32(_stackaddr_0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_stackaddr_0 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_stackaddr_0 + 8u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackaddr_0, 3, true);
            ctx.R13 = _orig_sp_0 - 12u;
            // The 20-byte local area holds the stacked fifth argument for FUN_0203134C at sp+0 and
            // locals at sp+4 to sp+16. The pop restores sp by exactly these 20 plus 12 bytes.
            ctx.R13 -= 20u;  // sub sp, #0x14
            uint lhs = ctx.R0;
            uint sum = lhs + 0u;  // add r4, r0, #0
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & sum) < 0;
            ctx.R4 = sum;
            // bl FUN_020A532C
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
            // The return address has the low bit set, 0x0203b042 | 1, so a return through it
            // resumes in Thumb state.
            ctx.R14 = 0x0203b043u;
            Recomp.PushActiveCall(0x0203b042u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this return point, leaving at once
            // lets it propagate to the outer caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b042u)) return;
            block = 0x0203b042u;
            break;
          }
          case 0x0203b042u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b040u, 9, true);
            // R5 points at the local at sp+4 and is passed to FUN_02032D04 twice, first with R1 =
            // 0 and then with R1 = 1. R5 and R4 are callee-saved registers, so they survive the
            // calls.
            ctx.R5 = ctx.R13 + 4u;  // add r5, sp, #4
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            uint lhs = ctx.R5;
            uint sum = lhs + 0u;  // add r0, r5, #0
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & sum) < 0;
            ctx.R0 = sum;
            ctx.N = false;  // mov r1, #0
            ctx.Z = true;
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
            // bl FUN_02032D04
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203b055u;
            Recomp.PushActiveCall(0x0203b054u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b054u)) return;
            block = 0x0203b054u;
            break;
          }
          case 0x0203b054u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b040u, 6, true) + CPUTiming.FetchCycles(0x0203b060u, 3, true);
            // The two shifts zero-extend the low 16 bits, so 0x12345678 becomes 0x5678.
            ctx.R0 <<= 16;  // lsl r0, r0, #0x10
            ctx.R2 = ctx.R0 >> 16;  // lsr r2, r0, #0x10
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203b104u);
            ctx.R0 = 0x0219c0d0u;  // LoadLiteral: ldr r0, [pc]
            ctx.R1 = 66u;  // mov r1, #0x42
            ctx.R0 = Loads.Word(ctx.R0);  // ldr r0, [r0]
            // 66 << 6 gives 4224 (0x1080) as the second argument.
            ctx.R1 <<= 6;  // lsl r1, r1, #6
            uint lhs = ctx.R0;
            uint sum = lhs + 16u;  // add r0, r0, #0x10
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (16u ^ sum)) < 0;
            ctx.R0 = sum;
            // bl FUN_020BDC98
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdc98u, true);
            ctx.R14 = 0x0203b067u;
            Recomp.PushActiveCall(0x0203b066u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b066u)) return;
            block = 0x0203b066u;
            break;
          }
          case 0x0203b066u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b060u, 2, true);
            uint lhs = ctx.R0;
            uint sum = lhs + 0u;  // add r4, r0, #0
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & sum) < 0;
            ctx.R4 = sum;
            // Cond branch
            if (ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0fcu, true);
              block = 0x0203b0fcu;
              break;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b060u, 4, true);
            uint src = ctx.R5;
            uint copy = src + 0u;  // add r0, r5, #0
            ctx.C = copy < src;
            ctx.V = (int)((src ^ copy) & copy) < 0;
            ctx.R0 = copy;
            ctx.N = false;  // mov r1, #1
            ctx.Z = false;
            ctx.R1 = 1u;
            // bl FUN_02032D04
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
            ctx.R14 = 0x0203b073u;
            Recomp.PushActiveCall(0x0203b072u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b072u)) return;
            block = 0x0203b072u;
            break;
          }
          case 0x0203b072u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b060u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            // Cond branch
            if (!ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0bcu, true);
              block = 0x0203b0bcu;
              break;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b060u, 4, true);
            // Shifting left by 26 moves bit 5 of the halfword at +0x1e into bit 31, and the right
            // shift leaves it as 0 or 1. For example, 0x0020 gives 1.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x1eu);  // ldrh r0, [r4, #0x1e]
            ctx.R0 <<= 26;  // lsl r0, r0, #0x1a
            uint bit = ctx.R0 >> 31;  // lsr r0, r0, #0x1f
            ctx.Z = bit == 0u;
            ctx.R0 = bit;
            // Cond branch
            if (ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b096u, true);
            } else {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b060u, 1, true) + CPUTiming.FetchCycles(0x0203b080u, 11, true);
              ctx.R1 = Loads.Word(ctx.R4 + 0x68u);  // ldr r1, [r4, #0x68]
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203b108u);
              // 0xff9fffff clears bits 21-22. Shifting left by 9 and right by 30 pulls those two
              // bits out as a field, and clearing 2 drops bit 22. Field 3 becomes 1, so the net
              // effect only clears bit 22.
              ctx.R0 = 0xff9fffffu;  // ldr r0, [pc]
              ctx.R2 = Loads.Word(ctx.R1 + 0x10u);  // ldr r2, [r1, #0x10]
              ctx.R0 &= ctx.R2;  // and r0, r2
              ctx.R2 <<= 9;  // lsl r2, r2, #9
              ctx.R3 = ctx.R2 >> 30;  // lsr r3, r2, #0x1e
              ctx.R2 = 2u;  // mov r2, #2
              ctx.R3 &= ~ctx.R2;  // bic r3, r2
              ctx.R2 = ctx.R3 << 30;  // lsl r2, r3, #0x1e
              ctx.R2 >>= 9;  // lsr r2, r2, #9
              ctx.R0 |= ctx.R2;  // orr r0, r2
              NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x10u, ctx.R0);  // str r0, [r1, #0x10]
            }
            block = 0x0203b096u;
            break;
          }
          case 0x0203b096u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b080u, 5, true) + CPUTiming.FetchCycles(0x0203b0a0u, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50u);  // ldr r1, [r4, #0x50]
            ctx.R0 = Loads.Word(ctx.R4 + 0x64u);  // ldr r0, [r4, #0x64]
            // This takes back whatever amount +0x64 says was added to +0x50 earlier, and +0x64 is
            // then zeroed. So +0x64 always holds the offset currently applied.
            ctx.R0 = ctx.R1 - ctx.R0;  // sub r0, r1, r0
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x50u, ctx.R0);  // str r0, [r4, #0x50]
            ctx.R1 = Loads.Word(ctx.R4 + 0x68u);  // ldr r1, [r4, #0x68]
            uint value = ctx.R1;
            uint diff = value - 0u;  // cmp r1, #0
            ctx.Z = diff == 0u;
            ctx.C = value >= 0u;
            ctx.V = (int)(value & (value ^ diff)) < 0;
            // Cond branch
            if (ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0b6u, true);
            } else {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0a0u, 9, true);
              ctx.R0 = Loads.Word(ctx.R4 + 0x54u);  // ldr r0, [r4, #0x54]
              // The fifth argument travels on the stack at sp+0 because R0-R3 are already used. R3
              // is passed as +0x50 plus +0x60.
              NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);  // Store arg to stack
              ctx.R5 = Loads.Word(ctx.R4 + 0x50u);  // ldr r5, [r4, #0x50]
              ctx.R3 = Loads.Word(ctx.R4 + 0x60u);  // ldr r3, [r4, #0x60]
              ctx.R0 = Loads.Word(ctx.R4 + 0x10u);  // ldr r0, [r4, #0x10]
              ctx.R2 = Loads.Word(ctx.R4 + 0x4cu);  // ldr r2, [r4, #0x4c]
              uint lhs = ctx.R5;
              uint rhs = ctx.R3;
              uint sum = lhs + rhs;  // add r3, r5, r3
              ctx.N = (int)sum < 0;
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
              ctx.R3 = sum;
              // bl FUN_0203134C
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203134cu, false);
              ctx.R14 = 0x0203b0b7u;
              Recomp.PushActiveCall(0x0203b0b6u);
              Funcs.FUN_0203134C(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b0b6u)) return;
            }
            block = 0x0203b0b6u;
            break;
          }
          case 0x0203b0b6u: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0a0u, 3, true);
            ctx.R0 = 0u;  // mov r0, #0
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x64u, ctx.R0);  // str r0, [r4, #0x64]
            // Unconditional branch
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0fcu, true);
            block = 0x0203b0fcu;
            break;
          }
          case 0x0203b0bcu: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0a0u, 2, true) + CPUTiming.FetchCycles(0x0203b0c0u, 2, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x1eu);  // ldrh r1, [r4, #0x1e]
            ctx.R1 <<= 26;  // lsl r1, r1, #0x1a
            uint bit = ctx.R1 >> 31;  // lsr r1, r1, #0x1f
            ctx.Z = bit == 0u;
            ctx.R1 = bit;
            // Cond branch
            if (ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0dcu, true);
            } else {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0c0u, 12, true);
              ctx.R2 = Loads.Word(ctx.R4 + 0x68u);  // ldr r2, [r4, #0x68]
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203b108u);
              ctx.R1 = 0xff9fffffu;  // ldr r1, [pc]
              ctx.R3 = Loads.Word(ctx.R2 + 0x10u);  // ldr r3, [r2, #0x10]
              ctx.R1 &= ctx.R3;  // and r1, r3
              ctx.R3 <<= 9;  // lsl r3, r3, #9
              ctx.R5 = ctx.R3 >> 30;  // lsr r5, r3, #0x1e
              // Setting 2 turns on the high bit of the bits 21-22 field, so field 1 becomes 3.
              // This path only sets bit 22 and keeps bit 21.
              ctx.R3 = 2u;  // mov r3, #2
              ctx.R3 |= ctx.R5;  // orr r3, r5
              ctx.R3 <<= 30;  // lsl r3, r3, #0x1e
              ctx.R3 >>= 9;  // lsr r3, r3, #9
              ctx.R1 |= ctx.R3;  // orr r1, r3
              NTRModern.ARM9.Memory.Write32(ctx.R2 + 0x10u, ctx.R1);  // str r1, [r2, #0x10]
            }
            block = 0x0203b0dcu;
            break;
          }
          case 0x0203b0dcu: {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0c0u, 2, true) + CPUTiming.FetchCycles(0x0203b0e0u, 5, true);
            // R0 still holds the nonzero result of the second FUN_02032D04 call, because the bit
            // test above wrote R1. That amount is added to +0x50 and recorded in +0x64 so the
            // other path can subtract it later.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x64u, ctx.R0);  // str r0, [r4, #0x64]
            ctx.R1 = Loads.Word(ctx.R4 + 0x50u);  // ldr r1, [r4, #0x50]
            ctx.R0 = ctx.R1 + ctx.R0;  // add r0, r1
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x50u, ctx.R0);  // str r0, [r4, #0x50]
            ctx.R1 = Loads.Word(ctx.R4 + 0x68u);  // ldr r1, [r4, #0x68]
            uint value = ctx.R1;
            uint diff = value - 0u;  // cmp r1, #0
            ctx.Z = diff == 0u;
            ctx.C = value >= 0u;
            ctx.V = (int)(value & (value ^ diff)) < 0;
            // Cond branch
            if (ctx.Z) {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203b0fcu, true);
            } else {
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203b0e0u, 9, true);
              ctx.R0 = Loads.Word(ctx.R4 + 0x54u);  // ldr r0, [r4, #0x54]
              NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);  // Store arg to stack
              ctx.R5 = Loads.Word(ctx.R4 + 0x50u);  // ldr r5, [r4, #0x50]
              ctx.R3 = Loads.Word(ctx.R4 + 0x60u);  // ldr r3, [r4, #0x60]
              ctx.R0 = Loads.Word(ctx.R4 + 0x10u);  // ldr r0, [r4, #0x10]
              ctx.R2 = Loads.Word(ctx.R4 + 0x4cu);  // ldr r2, [r4, #0x4c]
              uint lhs = ctx.R5;
              uint rhs = ctx.R3;
              uint sum = lhs + rhs;  // add r3, r5, r3
              ctx.N = (int)sum < 0;
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
              ctx.R3 = sum;
              // bl FUN_0203134C
              NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203134cu, false);
              ctx.R14 = 0x0203b0fdu;
              Recomp.PushActiveCall(0x0203b0fcu);
              Funcs.FUN_0203134C(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203b0fcu)) return;
            }
            block = 0x0203b0fcu;
            break;
          }
          case 0x0203b0fcu: {
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203b0e0u, 2, true) + CPUTiming.FetchCycles(0x0203b100u, 1, true);
            ctx.N = false;  // mov r0, #0
            ctx.Z = true;
            ctx.R0 = 0u;
            ctx.R13 += 20u;  // add sp, #0x14
            uint popBase = ctx.R13;  // pop { r4, r5, pc }
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            uint newPc = NTRModern.ARM9.Memory.Read32(popBase + 8u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
            ctx.R13 = popBase + 12u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(newPc, (newPc & 1u) != 0u);
            uint target = newPc & ~1u;
            if (target == _resumeAddr) {
              // Bit 5 (0x20) of CPSR is the Thumb flag. It is rewritten from the low bit of the
              // return address and every other bit is kept.
              ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPc & 1u) << 5), 255);
              return;
            }
            // A popped PC that lands on one of this function's block entries continues inside the
            // loop instead of leaving.
            if (target == 0x0203b096u || target == 0x0203b0b6u || target == 0x0203b0bcu || target == 0x0203b0dcu || target == 0x0203b0fcu) {
              block = target;
              break;
            }
            // The unsigned subtraction also catches addresses below the function, which wrap to
            // huge values, so only targets in 0x0203b03a up to, but not including, 0x0203b10c
            // (0x0203b03a + 210) throw. A popped address inside this body that is not a block
            // entry cannot be resumed here.
            if (target - 0x0203b03au < 210u) {
              throw Recomp.JumpError("FUN_0203B038", 0x0203b100u, newPc);
            }
            // Any other target is run as a jump out of this function. The saved LR lets the tail
            // jump find its way back to the caller's return address.
            uint savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, newPc);
            Recomp.TailJump(ctx, savedLr, _resumeAddr);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPc & 1u) << 5), 255);
            return;
          }
        }
      }
    }
  }
}
