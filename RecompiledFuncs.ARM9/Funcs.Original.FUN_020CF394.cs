/*
 * Writes the constant 0x021129FC into the first word of the structure at R0. It then calls
 * FUN_020D08BC, calls FUN_020CF344 to clear the structure's table slot, and calls FUN_0205799C,
 * each with the same pointer, before returning that pointer in R0. R4 holds the pointer across all
 * three calls and is pushed with the link register on entry and restored at the end. Each call
 * sets R14 to the address after it with bit 0 set, and after each call an unwinding runtime that
 * cannot resume at that site ends the method early.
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
        public static void FUN_020CF394( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF394);
            uint returnAddress = ctx.R14 & ~1U;
            // Tokens 34403232, 34403238 and 34403244 are 0x020CF3A0, 0x020CF3A6 and 0x020CF3AC in
            // decimal, the points right after each call, so a resume skips every call already
            // finished.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34403232)) goto L020CF3A0; if (Recomp.TakePendingResume(34403238)) goto L020CF3A6; if (Recomp.TakePendingResume(34403244)) goto L020CF3AC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF380, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF394);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF394);
            uint _add = ctx.R13;
            uint _ea = _add - 8;
            Memory.Write32(_ea, ctx.R4);
            Memory.Write32(_ea + 4, ctx.R14);
            // The two stores are charged as one sequential burst through the subtracted saving.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, (int)2, true);
            ctx.R13 = _add - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF3B0);
            ctx.R1 = 0x021129FC;
            uint _a1 = ctx.R0;
            uint _b3 = 0;
            uint _r31 = _a1 + _b3;
            ctx.N = (int)_r31 < 0;
            ctx.Z = _r31 == 0;
            ctx.C = _r31 < _a1;
            ctx.V = (int)((_a1 ^ _r31) & (_b3 ^ _r31)) < 0;
            // R4 keeps the structure pointer through all three calls because it is callee-saved;
            // R0 is reloaded from it before each later call.
            ctx.R4 = _r31;
            // The first word is written before FUN_020D08BC runs, so that callee sees the
            // constant.
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08BC, thumb: true);
            ctx.R14 = 0x020CF3A1;
            Recomp.PushActiveCall(34403232);
            Funcs.FUN_020D08BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403232)) return;
        L020CF3A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3A0, 3, thumb: true);
            uint _a2 = ctx.R4;
            uint _b4 = 0;
            uint _add1 = _a2 + _b4;
            ctx.N = (int)_add1 < 0;
            ctx.Z = _add1 == 0;
            ctx.C = _add1 < _a2;
            ctx.V = (int)((_a2 ^ _add1) & (_b4 ^ _add1)) < 0;
            ctx.R0 = _add1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF344, thumb: true);
            ctx.R14 = 0x020CF3A7;
            Recomp.PushActiveCall(34403238);
            // Clears the slot named by the index at offset 4, reading it after FUN_020D08BC has
            // run.
            Funcs.FUN_020CF344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403238)) return;
        L020CF3A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3A0, 3, thumb: true);
            uint _a3 = ctx.R4;
            uint _b5 = 0;
            uint _add2 = _a3 + _b5;
            ctx.N = (int)_add2 < 0;
            ctx.Z = _add2 == 0;
            ctx.C = _add2 < _a3;
            ctx.V = (int)((_a3 ^ _add2) & (_b5 ^ _add2)) < 0;
            ctx.R0 = _add2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, thumb: true);
            ctx.R14 = 0x020CF3AD;
            Recomp.PushActiveCall(34403244);
            // FUN_0205799C runs last and receives the same pointer after the table slot is already
            // zero.
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34403244)) return;
        L020CF3AC:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020CF3A0, 2, thumb: true));
            uint _a4 = ctx.R4;
            uint _b6 = 0;
            uint _add3 = _a4 + _b6;
            ctx.N = (int)_add3 < 0;
            ctx.Z = _add3 == 0;
            ctx.C = _add3 < _a4;
            ctx.V = (int)((_a4 ^ _add3) & (_b6 ^ _add3)) < 0;
            // The structure pointer is the return value.
            ctx.R0 = _add3;
            uint _add4 = ctx.R13;
            uint _addr2 = _add4;
            ctx.R4 = Memory.Read32(_addr2);
            uint _v9 = Memory.Read32(_addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, (int)2, false);
            ctx.R13 = _add4 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v9, (_v9 & 1) != 0);
            if ((_v9 & ~1U) != returnAddress) {
                // A target in 0x020CF396..0x020CF3B3 that is not the caller's address raises a
                // jump error. Other targets run as an indirect jump followed by a tail jump.
                if ((_v9 & ~1U) - 0x020CF396 < 30) throw Recomp.JumpError("FUN_020CF394", 0x020CF3AE, _v9);
                uint ___return = ctx.R14;
                Recomp.IndirectJump(ctx, _v9);
                Recomp.TailJump(ctx, ___return, returnAddress);
            }
            // Thumb state follows bit 0 of the popped return value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v9 & 1) << 5), 0xFF);
        }
    }
}
