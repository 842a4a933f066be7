global using static RecompiledFuncs.ARM9.Funcs;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects r0 to be a structure base and r1 a selector. A nonzero r1 sets bit 0x20 of
            /// the halfword at r0+148 and leaves bit 0x08 as it is. A zero r1 clears 0x20 and then
            /// sets 0x08. Returns r0 = base + 148, with all four flags taken from that add.
            /// </summary>
            public static void FUN_02036FB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02036FB0);
                uint __return_addr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Resume addresses pair with L0 (0x02036FBE) and L1 (0x02036FD6).
                    if (Recomp.TakePendingResume(0x02036FBEU)) goto L0;
                    if (Recomp.TakePendingResume(0x02036FD6U)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FA0u, 2, true);
                Recomp.NoteBlock(ctx, 0x02036FB0); // 2 instructions
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036FB0);
                uint cmpValue = ctx.R1; // cmp r1, #0
                ctx.Z = cmpValue == 0;
                // Only r1 == 0 goes to L0; every nonzero value takes the set-0x20 path.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036FBEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FA0u, 5, true);
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                    ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                    // The 32 is ORed into the loaded halfword at L1. Because this path skips L0,
                    // bit 0x08 is not touched.
                    ctx.R1 = 32U; // mov r1, #32
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036FD6u, true);
                    goto L1;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FA0u, 1, true) + CPUTiming.FetchCycles(0x02036FC0u, 11, true);
                ctx.R1 = ctx.R0; // mov r1, r0
                ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                ctx.R1 = 32U; // mov r1, #32
                // Clears bit 0x20, e.g. 0x0031 becomes 0x0011.
                ctx.R2 = ctx.R2 & ~ctx.R1; // bic r2, r2, r1
                ctx.R1 = ctx.R0; // mov r1, r0
                ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                Memory.Write16(ctx.R1, (ushort)ctx.R2); // strh r2, [r1]
                ctx.R1 = ctx.R0; // mov r1, r0
                ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                ctx.R1 = 8U; // mov r1, #8
            // On arrival, r1 holds the bit to set (8 or 32) and r2 the current halfword; both
            // paths must keep that.
            L1:
                uint curPC, target;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FC0u, 4, true);
                    ctx.R1 = ctx.R1 | ctx.R2; // orr r1, r1, r2
                    uint addBase = ctx.R0; // adds r0, r0, #148
                    uint addImm = 148;
                    uint addResult = addBase + addImm;
                    ctx.N = (int)(addResult) < 0;
                    ctx.Z = addResult == 0;
                    ctx.C = addResult < addBase;
                    ctx.V = (int)((addBase ^ addResult) & (addImm ^ addResult)) < 0;
                    ctx.R0 = addResult;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1); // strh r1, [r0]
                    curPC = ctx.R14; // bx lr
                    Scheduler.Cycles += CPUTiming.JumpCycles(curPC, (curPC & 1) != 0);
                    if ((curPC & ~1u) == __return_addr) goto ret_0x2036FB0;
                    target = curPC & ~1u;
                    if (target == 0x02036FBEU) goto L0;
                }
                while (target == 0x02036FD6U);
                // Unsigned wraparound makes this test 0x02036FB2 <= target < 0x02036FDE; targets
                // below the start wrap large and go to the indirect jump.
                if ((curPC & ~1u) - 0x02036FB2u < 0x2Cu)
                    throw Recomp.JumpError("FUN_02036FB0", 0x02036FDCu, curPC);
                uint __saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, curPC);
                Recomp.TailJump(ctx, __saved_lr, __return_addr);
            ret_0x2036FB0:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            } // end of FUN_02036FB0
        } // end of class Original
    } // end of class funcs
} // end of namespace RecompiledFuncs
