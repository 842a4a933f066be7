/*
 * Shared exit that returns 0 in R0, setting N and Z from it, then pops two words into R4 and R3
 * and returns to the address in R3. When the popped address is not the one this call came from,
 * control goes through the indirect-jump path instead of a plain return.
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
        // Entry points: 03802022
        public static void FUN_03802022(RecompContext ctx) {
            Recomp.NoteEntry(0x03802022);
            uint originalReturnAddress = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 0x03802022);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802022); }
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R4 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            ctx.R3 = Memory.Read32(ctx.R13); ctx.R13 += 4;
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // A popped target that lands inside this routine's own instructions is reported as a
            // jump error instead of being dispatched.
            if ((ctx.R3 & ~(uint)1) != originalReturnAddress) {
                if ((ctx.R3 & ~(uint)1) >= 0x03802024 && (ctx.R3 & ~(uint)1) < 0x0380202A) {
                     throw Recomp.JumpError("FUN_03802022", 0x03802028, ctx.R3);
                }
                uint __retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, __retTarget, originalReturnAddress);
            }
            // Bit 5 of CPSR is the Thumb state bit; here it is taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
