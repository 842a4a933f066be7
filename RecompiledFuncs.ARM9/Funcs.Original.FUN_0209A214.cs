/*
 * Calls FUN_0209A0DC with the incoming R0. If that R0 is nonzero, it then calls FUN_020187F4 with
 * the same value in R1 and returns with R0 set from R1 afterwards. A zero R0 returns straight
 * after the first call. R4 holds the incoming value across the calls and is saved with R14 in an
 * 8-byte frame that both exits pop. Each call records a return point, and labels L0–L3 sit right
 * after those points so that TakePendingResume can enter the method there instead of at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0209A214(RecompContext ctx) {
      // 34185748 is 0x0209A214 written in decimal, the same address passed to NoteBlock and
      // HandleEvents below.
      Recomp.NoteEntry(34185748u);
      // Bit 0 is cleared so the comparison with the popped target at each exit ignores the Thumb
      // bit; a match means a plain return to the caller.
      uint returnAddress = ctx.R14 & ~1U;
      // On a resume the prologue push is skipped, so the labelled code depends on R13 still
      // pointing at the frame saved by the earlier run.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0209A21Eu)) {
          goto L0;
        }
        if (Recomp.TakePendingResume(0x0209A220u)) {
          goto L1;
        }
        if (Recomp.TakePendingResume(0x0209A224u)) {
          goto L2;
        }
        if (Recomp.TakePendingResume(0x0209A22Au)) {
          goto L3;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A200u, 3, true);
      Recomp.NoteBlock(ctx, 0x0209A214u);
      // Scheduler events are checked once at entry, after the first block's fetch cost is added,
      // and not again inside the body.
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0209A214u);
      }
      {
        // Pushes R4 at the lower address and R14 at +4; the subtraction credits back the saving
        // from two sequential stores.
        uint ptr = ctx.R13;
        ctx.R13 = ptr - 8u;
        Memory.Write32(ctx.R13 + 0, ctx.R4);
        Memory.Write32(ctx.R13 + 4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr - 8u, 2, true);
      }
      {
        // Adding zero copies R0 into R4 and sets N and Z from it; with a zero addend C and V
        // always come out false. Example: R0 = 0 sets Z and takes the else branch.
        uint _x = ctx.R0;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R4 = _sum;
      }
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A220u, true);
        goto L1;
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A200u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A0DCu, true);
        // R14 gets 0x0209A21E with bit 0 set, so FUN_0209A0DC returns in Thumb state to the
        // address PushActiveCall records.
        ctx.R14 = 0x0209A21Fu;
        Recomp.PushActiveCall(0x0209A21Eu);
        Funcs.FUN_0209A0DC(ctx);
        Recomp.PopActiveCall();
        // When unwinding and this return point is not the resume target, the method returns with
        // its frame still pushed; otherwise it continues at L0.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A21Eu)) {
          return;
        }
      }

     L0: ;
      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A200u, 1, true);
        uint ptr = ctx.R13;
        // The return target is only read into _b; the checks below decide where control actually
        // goes.
        ctx.R4 = Memory.Read32(ptr + 0u);
        uint _b = Memory.Read32(ptr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr + 0u, 2, false);
        ctx.R13 = ptr + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
        // A target equal to the caller's address just returns. 0x0209A220 re-enters L1. Any other
        // address from 0x0209A216 to 0x0209A22D has no label and throws. Addresses outside go
        // through IndirectJump and then TailJump with the R14 read before the jump.
        if ((_b & ~1U) != returnAddress) {
          switch (_b & ~1U) {
            case 0x0209A220: goto L1;
            case var _tgt when _tgt >= 0x0209A216U && _tgt < 0x0209A22EU:
              throw Recomp.JumpError("FUN_0209A214", 0x0209A21Eu, _b);
            default:
              uint _retAddr = ctx.R14;
              Recomp.IndirectJump(ctx, _b);
              Recomp.TailJump(ctx, _retAddr, returnAddress);
              break;
          }
        }
        // CPSR bit 0x20 (Thumb) is set from bit 0 of the return address, and the other CPSR bits
        // are kept.
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_b & 1u) << 5), 0xFF);
        return;
      }

     L1: ;
      {
        // Reached when R0 was nonzero: FUN_0209A0DC is called with R0 unchanged and R4 still
        // holding the same value.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A220u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A0DCu, true);
        ctx.R14 = 0x0209A225u;
        Recomp.PushActiveCall(0x0209A224u);
        Funcs.FUN_0209A0DC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A224u)) {
          return;
        }
      }

     L2: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A220u, 3, true);
        // R1 = R4, the incoming value, as FUN_020187F4's second argument; R0 is whatever
        // FUN_0209A0DC left.
        uint _x = ctx.R4;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R1 = _sum;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4u, false);
        ctx.R14 = 0x0209A22Bu;
        Recomp.PushActiveCall(0x0209A22Au);
        Funcs.FUN_020187F4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A22Au)) {
          return;
        }
      }

     L3: ;
      {
        // R0 takes R1 as FUN_020187F4 left it, which becomes the result; the epilogue then matches
        // L0's, with 0x0209A22C reported on a bad target.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A220u, 2, true);
        uint _x = ctx.R1;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R0 = _sum;
        uint ptr = ctx.R13;
        ctx.R4 = Memory.Read32(ptr + 0u);
        uint _b = Memory.Read32(ptr + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr + 0u, 2, false);
        ctx.R13 = ptr + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
        if ((_b & ~1U) != returnAddress) {
          switch (_b & ~1U) {
            case 0x0209A220: goto L1;
            case var _tgt when _tgt >= 0x0209A216U && _tgt < 0x0209A22EU:
              throw Recomp.JumpError("FUN_0209A214", 0x0209A22Cu, _b);
            default:
              uint _retAddr = ctx.R14;
              Recomp.IndirectJump(ctx, _b);
              Recomp.TailJump(ctx, _retAddr, returnAddress);
              break;
          }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_b & 1u) << 5), 0xFF);
      }
    }
  }
}
