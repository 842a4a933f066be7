/*
 * Releases the slot of the 41-word table at 0x02273C24 whose index arrives in R0. A non-zero entry
 * is passed in R0 to FUN_020B5680 and the slot is then set to zero; an empty slot is left as it
 * is. R3, R4, R5 and the link register are pushed on entry and popped on exit, so the table base
 * in R4 and the byte offset in R5 survive the call. R0 is zero on return in both cases.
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
        public static void FUN_020CF308( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF308);
            uint returnAddress = ctx.R14 & ~1U;
            // These tokens are the decimal forms of 0x020CF318 and 0x020CF31C. Resuming at the
            // first runs the slot-clearing step with R4 and R5 as they stand.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34403096)) goto L020CF318; if (Recomp.TakePendingResume(34403100)) goto L020CF31C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF300, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF308);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF308);
            uint _add = ctx.R13;
            uint _ea = _add - 16;
            Memory.Write32(_ea, ctx.R3);
            Memory.Write32(_ea + 4, ctx.R4);
            Memory.Write32(_ea + 8, ctx.R5);
            Memory.Write32(_ea + 12, ctx.R14);
            // The four stores are charged as one sequential burst by subtracting the saving that
            // CPUTiming reports.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, (int)4, true);
            ctx.R13 = _add - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF320);
            ctx.R4 = 0x02273C24;
            // Index 5 gives offset 20, so the entry is read from 0x02273C38.
            ctx.R5 = ctx.R0 << 2;
            ctx.R0 = Word(ctx.R4 + ctx.R5);
            {
                var _a = ctx.R0;
                uint _b = 0;
                var _r32 = _a - _b;
                ctx.N = (int)_r32 < 0;
                ctx.Z = _r32 == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r32)) < 0;
            }
            // An empty slot skips both the call and the store and goes straight to the epilogue,
            // with R0 already zero from the load.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF31C, thumb: true);
                goto L020CF31C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF300, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5680, thumb: true);
            // 0x020CF318 with bit 0 set, so the callee returns in Thumb state to the step after
            // the call.
            ctx.R14 = 0x020CF319;
            Recomp.PushActiveCall(34403096);
            Funcs.FUN_020B5680(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and cannot resume here, the method returns at once,
            // leaving the slot uncleared and the saved registers on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403096)) return;
        L020CF318:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF300, 2, thumb: true);
            uint _d1 = 0;
            ctx.N = (int)_d1 < 0;
            ctx.Z = _d1 == 0;
            ctx.R0 = _d1;
            // The slot is cleared only after the callee returns, so the callee still finds it
            // filled.
            Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
        L020CF31C:
            uint _v3;
            while (true) {
              Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020CF300, 1, thumb: true));
              uint _add1 = ctx.R13;
              uint _addr1 = _add1;
              ctx.R3 = Memory.Read32(_addr1);
              ctx.R4 = Memory.Read32(_addr1 + 4);
              ctx.R5 = Memory.Read32(_addr1 + 8);
              // The popped link value becomes the branch target and is checked below against the
              // caller's address.
              _v3 = Memory.Read32(_addr1 + 12);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, (int)4, false);
              ctx.R13 = _add1 + 16;
              Scheduler.Cycles += CPUTiming.JumpCycles(_v3, (_v3 & 1) != 0);
              if ((_v3 & ~1U) != returnAddress) {
                  if ((_v3 & ~1U) == 34403100) goto L020CF31C;
                  // A target in 0x020CF30A..0x020CF323 that is not the resume label raises a jump
                  // error.
                  if ((_v3 & ~1U) - 0x020CF30A < 26) throw Recomp.JumpError("FUN_020CF308", 0x020CF31C, _v3);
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
