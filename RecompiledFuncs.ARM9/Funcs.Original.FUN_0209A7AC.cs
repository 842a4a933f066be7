/*
 * Reads the signed word at R0+76 and returns in R0 the low 32 bits of that value times 128,
 * without touching the stack. The value is sign-extended to 64 bits in R3:R2, shifted left 19,
 * increased by 0x800 with carry into the high word, and shifted right 12. Because the low 19 bits
 * are zero before the add, the 0x800 never reaches the result. The routine returns through R14
 * directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A7AC(RecompContext ctx) {
            Recomp.NoteEntry(0x209A7AC);

            uint caller = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a7a0, 10, true) + CPUTiming.FetchCycles(0x209a7c0, 5, true);
            Recomp.NoteBlock(ctx, 0x209a7ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x209a7ac);
            }
            ctx.R2 = Loads.Word(ctx.R0 + 76);
            // R1 is the sign, 0 or 0xFFFFFFFF, and R3 gets the high word of the 64-bit left shift
            // by 19.
            ctx.R1 = (uint)((int)ctx.R2 >> 31);
            ctx.R0 = ctx.R2 >> 13;
            uint left = ctx.R1;
            uint right = ctx.R0;
            uint sum = left << 19;
            ctx.R3 = sum | right;
            ctx.R0 = 2;
            ctx.R2 = ctx.R2 << 19;
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 << 10;
            uint summand1 = ctx.R2;
            uint summand2 = ctx.R0;
            // Adding 0x800 to a value whose low 19 bits are zero cannot carry, so the add with
            // carry leaves R3 unchanged.
            uint result = summand1 + summand2;
            ctx.C = result < summand1;
            ctx.R0 = result;
            uint summand3 = ctx.R3;
            uint summand4 = ctx.R1;
            uint summand5 = ctx.C ? 1u : 0u;
            uint result2 = summand3 + summand4 + summand5;
            ctx.V = ((summand3 ^ result2) & (summand4 ^ result2) & 0x80000000u) != 0;
            ctx.R3 = result2;
            // The right shift by 12 joins both words. For 3 the sum is 0x180800 and the result is
            // 0x180, or 384. For -1 the result is 0xFFFFFF80, or -128.
            ctx.R1 = ctx.R3 << 20;
            uint summand6 = ctx.R0;
            uint result3 = summand6 >> 12;
            ctx.C = (summand6 & 0x800u) != 0;
            ctx.R0 = result3;
            uint summand8 = ctx.R0;
            uint summand9 = ctx.R1;
            uint sum2 = summand8 | summand9;
            ctx.N = (sum2 & 0x80000000u) != 0;
            ctx.Z = sum2 == 0;
            ctx.R0 = sum2;
            uint retAddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
            // A return other than to the caller goes through IndirectJump and TailJump, except
            // that addresses 0x209A7AE up to 0x209A7C9 raise a jump error.
            if ((retAddr & ~1u) != caller) {
                if (((retAddr & ~1u) - 0x209a7ae) < 0x1c)
                    throw Recomp.JumpError("FUN_0209A7AC", 0x209A7C8, retAddr);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, linkReg, caller);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
