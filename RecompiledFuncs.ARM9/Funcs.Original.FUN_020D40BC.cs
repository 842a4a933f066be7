/*
 * Reads the halfword at offset 58 of the structure in R0, uses it to pick a signed halfword from a
 * table, and returns that entry times four in R0. It returns through R14 and never touches the
 * stack.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// FUN_020d40bc @ 0x020d40bc
        /// </summary>
        public static void FUN_020D40BC(RecompContext ctx)
        {
            NoteEntry(0x020D40BCu);
            var return_address = ctx.R14 & ~1u;
            Cycles += FetchCycles(address: 0x020D40A0u, 2, true) + FetchCycles(address: 0x020D40C0u, 7, true);
            NoteBlock(ctx, 0x020D40BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D40BCu);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 58u);
            // Index = (h >> 4) * 2 + 1, then doubled into a byte offset. For example, h = 0x35
            // gives 3, then 7, then offset 14. The loaded halfword is zero-extended, so this
            // arithmetic shift acts as a logical one.
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            ctx.R0 <<= 1;
            var r0 = ctx.R0;
            var imm = 1u;
            var result = r0 + imm;
            ctx.V = ((r0 ^ result) & (imm ^ result)) >> 31 != 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R0 << 1;
            Cycles += ReadWordCycles(0x020D40D0u);
            ctx.R0 = 0x020DDBF8u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // The shift by 2 also sets N, Z and C.
            var shifted = ctx.R0 << 2;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 1073741824) >> 30 != 0;
            ctx.R0 = shifted;
            var target = ctx.R14;
            Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                // Targets from 0x020D40BE up to 0x020D40D4, inside this routine, throw.
                if ((target & ~1u) - 0x020D40BEu < 22u)
                    throw JumpError(nameof(FUN_020D40BC), 0x020D40CCu, target);
                var return_address_ = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, return_address_, return_address);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
