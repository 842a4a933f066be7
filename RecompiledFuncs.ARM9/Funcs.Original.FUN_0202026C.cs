/*
 * Stores zero to the fixed words at 0x0211F9B0 and 0x0211F9F8 and returns through R14, with no
 * stack frame, no calls and no resume labels. Each address load is charged as a word read at
 * 0x02020278 and 0x0202027C.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0202026C(RecompContext ctx) {
                Recomp.NoteEntry(0x0202026C);
                uint __returnAddrMasked = ctx.R14 & ~(uint)1; // captured for TailJump "bx lr" identification

                Scheduler.Cycles += FetchCycles(0x02020260, 6, true);

                Recomp.NoteBlock(ctx, 0x0202026C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202026C);
                Scheduler.Cycles += ReadWordCycles(0x02020278);
                ctx.R0 = 0x0211F9B0;
                // One zero in R1 serves both stores; setting flags from it leaves N false and Z
                // true.
                uint var_quick2__val = 0;
                ctx.N = (int)var_quick2__val < 0;
                ctx.Z = var_quick2__val == 0;
                ctx.R1 = var_quick2__val;
                Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += ReadWordCycles(0x0202027C);
                ctx.R0 = 0x0211F9F8;
                Write32(ctx.R0, ctx.R1);
                // With no frame, the return goes through R14 directly. If R14 differs from the
                // value captured on entry, an address inside this routine throws JumpError, and
                // any other address is followed with IndirectJump and then TailJump.
                uint var0_tail_call = ctx.R14;
                Scheduler.Cycles += JumpCycles(var0_tail_call, (var0_tail_call & 1) != 0);
                if ((var0_tail_call & ~(uint)1) != __returnAddrMasked) {
                    if ((var0_tail_call & ~(uint)1) >= 0x0202026E && (var0_tail_call & ~(uint)1) <= 0x0202027F) { throw Recomp.JumpError("FUN_0202026C", 0x02020276, var0_tail_call); }
                    uint var0__savedReturn = ctx.R14; Recomp.IndirectJump(ctx, var0_tail_call); Recomp.TailJump(ctx, var0__savedReturn, __returnAddrMasked);
                }
                // The Thumb bit in CPSR is set from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
