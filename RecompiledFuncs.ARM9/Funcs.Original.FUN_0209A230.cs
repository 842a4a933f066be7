/*
 * Reserves a 52-byte stack area and prepares SP+4 through FUN_01FF865C and FUN_01FF8764. It then
 * stores three words at SP+40..48, the first chosen by whether the incoming R1 is zero, and calls
 * FUN_02026998 and FUN_02026E04. It writes 188 and 1 into the first two words at the address
 * FUN_02026E04 returns. Only if FUN_02026998 returned nonzero are FUN_020936B4 and FUN_020C7238
 * called. FUN_020CCAA0 then runs on both paths before the frame is released. R5 keeps the incoming
 * R0, R6 first SP+4 and later 4096, and R4 first the incoming R1 and later FUN_02026998's result.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    public static void FUN_0209A230(RecompContext ctx) {
      Recomp.NoteEntry(34185776u);
      uint returnAddress = ctx.R14 & ~1U;
      // Seven of these addresses are the return points of the calls below; 0x0209A258 and
      // 0x0209A25C are instead the branch targets L2 and L3, which a popped target can also reach.
      if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0209A240u)) {
          goto L0;
        }
        if (Recomp.TakePendingResume(0x0209A250u)) {
          goto L1;
        }
        if (Recomp.TakePendingResume(0x0209A258u)) {
          goto L2;
        }
        if (Recomp.TakePendingResume(0x0209A25Cu)) {
          goto L3;
        }
        if (Recomp.TakePendingResume(0x0209A272u)) {
          goto L4;
        }
        if (Recomp.TakePendingResume(0x0209A278u)) {
          goto L5;
        }
        if (Recomp.TakePendingResume(0x0209A28Au)) {
          goto L6;
        }
        if (Recomp.TakePendingResume(0x0209A298u)) {
          goto L7;
        }
        if (Recomp.TakePendingResume(0x0209A2A6u)) {
          goto L8;
        }
      }
      Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A220u, 8, true);
      Recomp.NoteBlock(ctx, 0x0209A230u);
      if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0209A230u);
      }
      {
        // Pushes R3–R6 and R14 in register order into 20 bytes, R3 lowest and R14 at +16, matching
        // the pop at L8.
        uint ptr = ctx.R13;
        ctx.R13 = ptr - 20u;
        Memory.Write32(ctx.R13 + 0, ctx.R3);
        Memory.Write32(ctx.R13 + 4, ctx.R4);
        Memory.Write32(ctx.R13 + 8, ctx.R5);
        Memory.Write32(ctx.R13 + 12, ctx.R6);
        Memory.Write32(ctx.R13 + 16, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr - 20u, 5, true);
      }
      {
        // A further 52 bytes are reserved. R6 = SP+4 is passed to FUN_01FF865C as R0, while R5 and
        // R4 take the incoming R0 and R1, since R4–R6 are restored at exit.
        ctx.R13 = ctx.R13 - 52u;
        ctx.R6 = ctx.R13 + 4u;
        ctx.R5 = ctx.R0;
        ctx.R0 = ctx.R6;
        uint _x = ctx.R1;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R4 = _sum;
        Scheduler.Cycles += 2;
        ctx.R14 = 0x0209A241u;
        Recomp.PushActiveCall(0x0209A240u);
        Funcs.FUN_01FF865C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A240u)) {
          return;
        }
      }

     L0: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A240u, 8, true);
        // R0 gets SP+4 again and R6 is reused for 1 << 12 = 4096, so FUN_01FF8764 receives R1 = R2
        // = 4096 and R3 = 410; from here on R6 no longer holds SP+4.
        ctx.R0 = ctx.R6;
        ctx.R6 = 1u;
        ctx.R6 = ctx.R6 << 12;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209A2ACu);
        ctx.R3 = 410u;
        ctx.R1 = ctx.R6;
        uint _x = ctx.R6;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R2 = _sum;
        Scheduler.Cycles += 2;
        ctx.R14 = 0x0209A251u;
        Recomp.PushActiveCall(0x0209A250u);
        Funcs.FUN_01FF8764(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A250u)) {
          return;
        }
      }

     L1: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A240u, 2, true);
        // Compares the saved incoming R1 with zero; only Z and V are written, and Z picks the word
        // stored at SP+40.
        uint _x = ctx.R4;
        uint _y = 0u;
        uint _sum = _x - _y;
        ctx.Z = _sum == 0u;
        ctx.V = (int)((_x ^ _y) & (_x ^ _sum)) < 0;
      }
      // A nonzero R1 falls into L2, where R0 = 3 << 18 = 0xC0000. A zero R1 gives R0 = 4096 << 6 =
      // 0x40000 and jumps past L2 to L3.
      if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A258u, true);
      } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A240u, 2, true);
        ctx.R0 = ctx.R6 << 6;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A25Cu, true);
        goto L3;
      }

     L2: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A240u, 2, true);
        ctx.R0 = 3u;
        ctx.R0 = ctx.R0 << 18;
      }

     L3: ;
      {
        // Either way R0 goes to SP+40, then 6 << 16 = 0x60000 to SP+44 and 95 << 12 = 0x5F000 to
        // SP+48.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A240u, 2, true) + CPUTiming.FetchCycles(0x0209A260u, 9, true);
        Memory.Write32(ctx.R13 + 40u, ctx.R0);
        ctx.R0 = 6u;
        ctx.R0 = ctx.R0 << 16;
        Memory.Write32(ctx.R13 + 44u, ctx.R0);
        ctx.R0 = 95u;
        uint _shifted = ctx.R0 << 12;
        // The shift's carry is bit 20 of 95, which is clear, so C ends false.
        ctx.C = (ctx.R0 & 0x100000u) != 0u;
        ctx.R0 = _shifted;
        Memory.Write32(ctx.R13 + 48u, ctx.R0);
        ctx.R0 = 187u;
        // NOT of 187 is 0xFFFFFF44, which is negative, so N is set and Z cleared; this value is
        // FUN_02026998's R0.
        uint _inv = ~ctx.R0;
        ctx.N = (int)_inv < 0;
        ctx.Z = _inv == 0u;
        ctx.R0 = _inv;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
        ctx.R14 = 0x0209A273u;
        Recomp.PushActiveCall(0x0209A272u);
        Funcs.FUN_02026998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A272u)) {
          return;
        }
      }

     L4: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A260u, 3, true);
        // R4 now takes FUN_02026998's result, replacing the incoming R1 that the branch above
        // used; it is tested after FUN_02026E04 returns.
        uint _x = ctx.R0;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R4 = _sum;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
        ctx.R14 = 0x0209A279u;
        Recomp.PushActiveCall(0x0209A278u);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A278u)) {
          return;
        }
      }

     L5: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A260u, 4, true) + CPUTiming.FetchCycles(0x0209A280u, 2, true);
        ctx.R1 = 188u;
        // R0 is FUN_02026E04's result used as an address: 188 goes to its first word and 1 to the
        // word at +4, whatever R4 holds.
        Memory.Write32(ctx.R0, ctx.R1);
        ctx.R1 = 1u;
        Memory.Write32(ctx.R0 + 4u, ctx.R1);
        uint _x = ctx.R4;
        uint _y = 0u;
        uint _sum = _x - _y;
        ctx.Z = _sum == 0u;
        ctx.C = _x >= _y;
        ctx.V = (int)((_x ^ _y) & (_x ^ _sum)) < 0;
      }
      // A zero result from FUN_02026998 skips FUN_020936B4 and FUN_020C7238 and goes straight to
      // FUN_020CCAA0.
      if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A298u, true);
        goto L7;
      }
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A280u, 3, true);
        // The incoming R0, kept in R5 since entry, is FUN_020936B4's argument.
        uint _x = ctx.R5;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R0 = _sum;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4u, true);
        ctx.R14 = 0x0209A28Bu;
        Recomp.PushActiveCall(0x0209A28Au);
        Funcs.FUN_020936B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A28Au)) {
          return;
        }
      }

     L6: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A280u, 7, true);
        // FUN_020C7238 gets R0 = FUN_02026998's result, R1 = FUN_020936B4's result, R2 = SP+4 and
        // R3 = 0, plus a zero word at [SP], the first stack-argument slot in the ARM calling
        // convention.
        ctx.R1 = ctx.R0;
        ctx.R3 = 0u;
        uint _x = ctx.R4;
        uint _y = 0u;
        uint _sum = _x + _y;
        ctx.N = (int)_sum < 0;
        ctx.Z = _sum == 0u;
        ctx.C = _sum < _x;
        ctx.V = (int)((_x ^ _sum) & (_y ^ _sum)) < 0;
        ctx.R0 = _sum;
        ctx.R2 = ctx.R13 + 4u;
        Memory.Write32(ctx.R13, ctx.R3);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7238u, true);
        ctx.R14 = 0x0209A299u;
        Recomp.PushActiveCall(0x0209A298u);
        Funcs.FUN_020C7238(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A298u)) {
          return;
        }
      }

     L7: ;
      {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A280u, 4, true) + CPUTiming.FetchCycles(0x0209A2A0u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209A2B0u);
        // Reached on both paths: R0 = 323, R1 = R2 = 0, R3 = 16, and another zero at [SP] before
        // FUN_020CCAA0.
        ctx.R0 = 323u;
        ctx.R1 = 0u;
        ctx.R2 = 0u;
        uint _imm = 16u;
        ctx.N = (int)_imm < 0;
        ctx.Z = _imm == 0u;
        ctx.R3 = _imm;
        Memory.Write32(ctx.R13, ctx.R1);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
        ctx.R14 = 0x0209A2A7u;
        Recomp.PushActiveCall(0x0209A2A6u);
        Funcs.FUN_020CCAA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A2A6u)) {
          return;
        }
      }

     L8: ;
      {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A2A0u, 2, true);
        // Releasing the 52 bytes first puts R13 back on the five saved words, which are read back
        // in push order: R3–R6, then the return target into _b.
        ctx.R13 = ctx.R13 + 52u;
        uint ptr = ctx.R13;
        ctx.R3 = Memory.Read32(ptr + 0u);
        ctx.R4 = Memory.Read32(ptr + 4u);
        ctx.R5 = Memory.Read32(ptr + 8u);
        ctx.R6 = Memory.Read32(ptr + 12u);
        uint _b = Memory.Read32(ptr + 16u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr + 0u, 5, false);
        ctx.R13 = ptr + 20u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
        // Targets 0x0209A258, 0x0209A25C and 0x0209A298 re-enter L2, L3 and L7. Any other address
        // from 0x0209A232 to 0x0209A2B3 throws. Outside addresses go through IndirectJump and
        // TailJump.
        if ((_b & ~1U) != returnAddress) {
          switch (_b & ~1U) {
            case 0x0209A258: goto L2;
            case 0x0209A25C: goto L3;
            case 0x0209A298: goto L7;
            case var _tgt when _tgt >= 0x0209A232U && _tgt < 0x0209A2B4U:
              throw Recomp.JumpError("FUN_0209A230", 0x0209A2A8u, _b);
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
