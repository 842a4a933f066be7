/*
 * Calls FUN_02098988 with the low byte of R0. If that call returns nonzero, R0 becomes the byte at
 * that value + 109; otherwise R0 is 0xFFFFFFFF. R3 and R14 are pushed in an 8-byte frame that both
 * exits pop, and the popped target decides between a plain return, re-entering L1, a JumpError, or
 * IndirectJump. TakePendingResume can enter at L0, right after the call, or at L1, the zero-result
 * exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0209A2B4(RecompContext ctx) {
      // Declared outside the blocks because the CPSR write after the while loop uses the target
      // popped inside it.
      uint _b;
      Recomp.NoteEntry(34185908u);
      uint returnAddress = ctx.R14 & ~1U;
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0209A2BEu)) {
          goto L0;
        }
        if (Recomp.TakePendingResume(0x0209A2C8u)) {
          goto L1;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A2A0u, 5, true);
      Recomp.NoteBlock(ctx, 0x0209A2B4u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0209A2B4u);
      }
      {
        uint ptr = ctx.R13;
        ctx.R13 = ptr - 8u;
        Memory.Write32(ctx.R13 + 0, ctx.R3);
        Memory.Write32(ctx.R13 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr - 8u, 2, true);
      }
      {
        // Shifting left then right by 24 keeps only the low byte: 0x1234 becomes 0x34000000 and
        // then 0x34. C is read from bit 23 of the already shifted value, which is always clear, so
        // C ends false.
        ctx.R0 = ctx.R0 << 24;
        uint _sum = ctx.R0 >> 24;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = (ctx.R0 & 0x800000u) != 0u;
        ctx.R0 = _sum;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
        ctx.R14 = 0x0209A2BFu;
        Recomp.PushActiveCall(0x0209A2BEu);
        Funcs.FUN_02098988(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A2BEu)) {
          return;
        }
      }

     L0: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A2A0u, 1, true) + CPUTiming.FetchCycles(0x0209A2C0u, 1, true);
        // Compares FUN_02098988's result with zero; a zero result leaves through L1.
        uint _x = ctx.R0;
        uint _y = 0u;
        uint _sum = _x - _y;
        ctx.Z = _sum == 0u;
        ctx.C = _x >= _y;
        ctx.V = (int)((_x ^ _y) & (_x ^ _sum)) < 0;
      }
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A2C8u, true);
      } else {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A2C0u, 3, true);
        // 109 is added to the nonzero result and one byte is read there, zero-extended into R0.
        // Example: a result of 0x02100000 reads the byte at 0x0210006D.
        uint _x = ctx.R0;
        uint _y = 109u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R0 = _sum;
        ctx.R0 = Memory.Read8(ctx.R0);
        uint ptr = ctx.R13;
        ctx.R3 = Memory.Read32(ptr + 0u);
        _b = Memory.Read32(ptr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr + 0u, 2, false);
        ctx.R13 = ptr + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
        // Same exit check as L1: 0x0209A2C8 re-enters L1, any other address from 0x0209A2B6 to
        // 0x0209A2CD throws, and outside addresses go through IndirectJump and TailJump.
        if ((_b & ~1U) != returnAddress) {
          switch (_b & ~1U) {
            case 0x0209A2C8: goto L1;
            case var _tgt when _tgt >= 0x0209A2B6U && _tgt < 0x0209A2CEU:
              throw Recomp.JumpError("FUN_0209A2B4", 0x0209A2C6u, _b);
            default:
              uint _retAddr = ctx.R14;
              Recomp.IndirectJump(ctx, _b);
              Recomp.TailJump(ctx, _retAddr, returnAddress);
              break;
          }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_b & 1u) << 5), 0xFF);
        return;
      }

     L1: ;
      // The loop lets a popped target of 0x0209A2C8 restart this block through continue; every
      // other outcome breaks out or throws.
      while (true) {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A2C0u, 3, true);
        ctx.R0 = 0u;
        // R0 = ~0 = 0xFFFFFFFF, so N is set and Z cleared before the frame is popped.
        ctx.R0 = ~ctx.R0;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0;
        uint ptr = ctx.R13;
        ctx.R3 = Memory.Read32(ptr + 0u);
        _b = Memory.Read32(ptr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr + 0u, 2, false);
        ctx.R13 = ptr + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
        if ((_b & ~1U) != returnAddress) {
          switch (_b & ~1U) {
            case 0x0209A2C8: continue;
            case var _tgt when _tgt >= 0x0209A2B6U && _tgt < 0x0209A2CEU:
              throw Recomp.JumpError("FUN_0209A2B4", 0x0209A2CCu, _b);
            default:
              uint _retAddr = ctx.R14;
              Recomp.IndirectJump(ctx, _b);
              Recomp.TailJump(ctx, _retAddr, returnAddress);
              break;
          }
        }
        break;
      }
      // CPSR bit 0x20 follows bit 0 of the return address.
      ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_b & 1u) << 5), 0xFF);
    }
  }
}
