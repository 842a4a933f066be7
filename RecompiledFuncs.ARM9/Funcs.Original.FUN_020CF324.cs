/*
 * Walks all 41 slots of the table at 0x02273C24, index 0 through 40, and passes each non-zero
 * entry in R0 to FUN_020B5680; the slots themselves are not changed. R4 holds the index and R5 the
 * table base. Both are pushed with R3 and the link register on entry, so they survive each call
 * and are restored before the return. Resume tokens 34403114 and 34403126 are 0x020CF32A and
 * 0x020CF336 in decimal: the loop body and the step after the call. An unwound call can therefore
 * re-enter mid-loop.
 */
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF324( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF324);
            uint returnAddress = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34403114)) goto L020CF32A; if (Recomp.TakePendingResume(34403126)) goto L020CF336; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF320, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF324);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF324);
            uint _add = ctx.R13;
            uint _ea = _add - 16;
            Memory.Write32(_ea, ctx.R3);
            Memory.Write32(_ea + 4, ctx.R4);
            Memory.Write32(_ea + 8, ctx.R5);
            Memory.Write32(_ea + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, (int)4, true);
            ctx.R13 = _add - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF340);
            ctx.R5 = 0x02273C24;
            // R4 is a slot counter, not a byte offset; scaling happens inside the loop.
            ctx.R4 = 0;
        L020CF32A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF320, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF32A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF32A);
            // Index 10 scales to offset 40, so the word read is at 0x02273C4C.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R5 + ctx.R0);
            {
                var _a = ctx.R0;
                uint _b = 0;
                var _r32 = _a - _b;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r32)) < 0;
            }
            // An empty slot only pays the branch cost and falls through to the increment.
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF336, thumb: true);
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF320, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5680, thumb: true);
                // 0x020CF336 with the Thumb bit set, so the callee returns to the increment step.
                ctx.R14 = 0x020CF337;
                Recomp.PushActiveCall(34403126);
                Funcs.FUN_020B5680(ctx);
                Recomp.PopActiveCall();
                // While unwinding, a failed resume here leaves the method early, with the
                // remaining slots unvisited and the saved registers still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403126)) return;
            }
        L020CF336:
            uint _v3;
            while (true) {
              Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF320, 3, thumb: true);
              ctx.R4 = ctx.R4 + 1;
              {
                  var _a = ctx.R4;
                  var _b = 41;
                  var _r32 = _a - _b;
                  ctx.N = (int)_r32 < 0;
                  ctx.Z = _r32 == 0;
                  ctx.C = _a >= _b;
                  ctx.V = (int)((_a ^ _b) & (_a ^ _r32)) < 0;
              }
              // Signed less-than on R4 - 41. At R4 = 40 the result is -1 and another pass runs; at
              // 41 the result is zero and control falls to the epilogue after 41 slots.
              if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF32A, thumb: true); goto L020CF32A; }
              Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020CF320, 1, thumb: true));
              uint _add1 = ctx.R13;
              uint _addr1 = _add1;
              // Restores R3, R4 and R5 and pops the saved link value as the return target, so R4
              // and R5 get back the caller's values.
              ctx.R3 = Memory.Read32(_addr1);
              ctx.R4 = Memory.Read32(_addr1 + 4);
              ctx.R5 = Memory.Read32(_addr1 + 8);
              _v3 = Memory.Read32(_addr1 + 12);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, (int)4, false);
              ctx.R13 = _add1 + 16;
              Scheduler.Cycles += CPUTiming.JumpCycles(_v3, (_v3 & 1) != 0);
              if ((_v3 & ~1U) != returnAddress) {
                  // A target equal to either resume label re-enters the loop there. Any other
                  // address in 0x020CF326..0x020CF343 raises a jump error.
                  if ((_v3 & ~1U) == 34403114) goto L020CF32A;
                  if ((_v3 & ~1U) == 34403126) goto L020CF336;
                  if ((_v3 & ~1U) - 0x020CF326 < 30) throw Recomp.JumpError("FUN_020CF324", 0x020CF33C, _v3);
                  uint ___return = ctx.R14;
                  Recomp.IndirectJump(ctx, _v3);
                  Recomp.TailJump(ctx, ___return, returnAddress);
              }
              break;
            }
            // Thumb state follows bit 0 of the popped return value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v3 & 1) << 5), 0xFF);
        }
    }
}
