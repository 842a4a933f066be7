/*
 * Writes the constant 0x021129FC into the first word of the structure at R0 and calls FUN_020D08BC
 * with that structure. It then calls FUN_020CF344 to clear the table slot named by the structure's
 * offset-4 index and returns the structure pointer in R0. R4 carries the pointer across both
 * calls; it is pushed with the link register on entry and restored on exit. Resume tokens 34403204
 * and 34403210 are 0x020CF384 and 0x020CF38A in decimal, the points after each call.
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
        public static void FUN_020CF378( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF378);
            uint returnAddress = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34403204)) goto L020CF384; if (Recomp.TakePendingResume(34403210)) goto L020CF38A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF360, 4, thumb: true) + CPUTiming.FetchCycles(0x020CF380, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF378);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF378);
            uint _add = ctx.R13;
            uint _ea = _add - 8;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 4, ctx.R14);
            // The two stores are charged as one sequential burst through the subtracted saving.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, (int)2, true);
            ctx.R13 = _add - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF390);
            ctx.R1 = 0x021129FC;
            // Adding zero with flags copies R0 into R4. Under the ARM calling convention R4 is
            // callee-saved, so it still holds the pointer after the calls.
            uint _a1 = ctx.R0;
            uint _b3 = 0;
            uint _r31 = _a1 + _b3;
            ctx.N = (int)_r31 < 0;
            ctx.Z = _r31 == 0;
            ctx.C = _r31 < _a1;
            ctx.V = (int)((_a1 ^ _r31) & (_b3 ^ _r31)) < 0;
            ctx.R4 = _r31;
            // The constant is stored before FUN_020D08BC runs, so that callee already sees the new
            // first word.
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08BC, thumb: true);
            // 0x020CF384 with the Thumb bit set, so the callee returns to the next step.
            ctx.R14 = 0x020CF385;
            Recomp.PushActiveCall(34403204);
            Funcs.FUN_020D08BC(ctx);
            Recomp.PopActiveCall();
            // If unwinding cannot resume here, the method returns without making the second call
            // or popping R4 and the link register.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403204)) return;
        L020CF384:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF380, 3, thumb: true);
            uint _a2 = ctx.R4;
            uint _b4 = 0;
            uint _add1 = _a2 + _b4;
            ctx.N = (int)_add1 < 0;
            ctx.Z = _add1 == 0;
            ctx.C = _add1 < _a2;
            ctx.V = (int)((_a2 ^ _add1) & (_b4 ^ _add1)) < 0;
            // FUN_020CF344 expects the structure pointer in R0, so it is reloaded from R4 after
            // the first call.
            ctx.R0 = _add1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF344, thumb: true);
            ctx.R14 = 0x020CF38B;
            Recomp.PushActiveCall(34403210);
            // The slot is cleared only after FUN_020D08BC returns, using the offset-4 index as it
            // stands at that point.
            Funcs.FUN_020CF344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403210)) return;
        L020CF38A:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020CF380, 2, thumb: true));
            uint _a3 = ctx.R4;
            uint _b5 = 0;
            uint _add2 = _a3 + _b5;
            ctx.N = (int)_add2 < 0;
            ctx.Z = _add2 == 0;
            ctx.C = _add2 < _a3;
            ctx.V = (int)((_a3 ^ _add2) & (_b5 ^ _add2)) < 0;
            // The structure pointer becomes the return value.
            ctx.R0 = _add2;
            uint _add3 = ctx.R13;
            uint _addr2 = _add3;
            ctx.R4 = Memory.Read32(_addr2);
            uint _v7 = Memory.Read32(_addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, (int)2, false);
            ctx.R13 = _add3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v7, (_v7 & 1) != 0);
            if ((_v7 & ~1U) != returnAddress) {
                // This path checks no resume label, so any target in 0x020CF37A..0x020CF393 that
                // is not the caller's address raises a jump error.
                if ((_v7 & ~1U) - 0x020CF37A < 26) throw Recomp.JumpError("FUN_020CF378", 0x020CF38C, _v7);
                uint ___return = ctx.R14;
                Recomp.IndirectJump(ctx, _v7);
                Recomp.TailJump(ctx, ___return, returnAddress);
            }
            // Thumb state follows bit 0 of the popped return value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v7 & 1) << 5), 0xFF);
        }
    }
}
