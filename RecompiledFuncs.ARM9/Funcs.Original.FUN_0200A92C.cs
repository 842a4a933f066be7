/*
 * Returns in R0 the word at 0x021166A0 + 4, which FUN_0200A8D8 sets to 1 on its R1 & 63 == 17 path
 * and clears on its == 2 path. The routine uses no stack frame: the return address stays in R14
 * and is checked against savedThumbMode, and a mismatch either throws JumpError or is passed to
 * IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // original address: 0x0200A92C
        public static void FUN_0200A92C(RecompContext ctx) {
            Recomp.NoteEntry(0x0200A92C);
            uint savedThumbMode = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A920, 3, true);
            Recomp.NoteBlock(ctx, 0x0200A92C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0200A92C);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A934);
            ctx.R0 = 0x021166A0u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            uint r14_936 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_936, (r14_936 & 1u) != 0u);
            if ((r14_936 & ~1u) != savedThumbMode) {
                // Since 0x0200A92E + 10 = 0x0200A938, only addresses inside this short routine
                // throw; 0x0200A938 itself gives 10 and goes to IndirectJump.
                if ((r14_936 & ~1u) - 0x0200A92Eu < 10u) { throw Recomp.JumpError("FUN_0200A92C", 0x0200A930u, r14_936); }
                uint do_936 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_936);
                LibRecomp.ARM9.Recomp.TailJump(ctx, do_936, savedThumbMode);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
