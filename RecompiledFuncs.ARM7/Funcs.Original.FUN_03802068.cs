/*
 * Shared exit that stores R4 to the address held in the literal word at 0x03802074, then pops the
 * saved R4 and a return address and returns there. A return address other than the one this call
 * came from is checked against this routine's own range and is otherwise dispatched indirectly.
 */
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Entry points: 03802068
        public static void FUN_03802068(RecompContext ctx) {
            Recomp.NoteEntry(0x03802068);
            uint originalReturnAddress = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 16L;
            Recomp.NoteBlock(ctx, 0x03802068);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802068); }
            ctx.R0 = Word(0x03802074);
            // At this point R4 still holds the caller's working value, such as the selector kept
            // by FUN_03802038, so it must be stored before the pop below replaces it.
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R4 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~(uint)1) != originalReturnAddress) {
                if ((ctx.R3 & ~(uint)1) >= 0x0380206A && (ctx.R3 & ~(uint)1) < 0x03802072) {
                     throw Recomp.JumpError("FUN_03802068", 0x03802070, ctx.R3);
                }
                uint __retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
