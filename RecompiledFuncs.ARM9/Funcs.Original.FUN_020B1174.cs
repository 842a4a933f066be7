using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b1174: push { r3, lr }
            // 020b1178: mov r1, r0
            // 020b117c: mov r2, #0
            // 020b1180: strb r2, [r1, #72]
            public static void FUN_020B1174(RecompContext ctx) {
                // Writes a zero byte at offset 72 of the object in R0 and returns. R1 ends as R0
                // and R2 as 0.
                Recomp.NoteEntry(34279796);
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                Scheduler.Cycles += CPUTiming.FetchCycles(34279776u, 5, true);
                // push { r3, lr }
                Recomp.NoteBlock(ctx, 34279796);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34279796);
                }
                // mov r1, r0
                ctx.R1 = ctx.R0;
                // mov r2, #0
                ctx.R2 = (uint)(0);
                // strb r2, [r1, #72]
                // pop { r3, pc }
                uint a_3_unseq_7 = ctx.R1;
                // For example, an object at 0x02100000 gives the byte address 0x02100048.
                uint b_3_unseq_7 = (uint)(72);
                uint r_3_unseq_7 = a_3_unseq_7 + b_3_unseq_7;
                Memory.Write8(r_3_unseq_7, (byte)ctx.R2);
                // The push and pop only save and restore R3 and LR. No stack memory is touched
                // here, and the return goes straight to R14.
                uint t15p39 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t15p39, (t15p39 & 1u) != 0u);
                if ((t15p39 & 0xFFFFFFFEu) != tailTarget) {
                    // Addresses 0x020B1176 to 0x020B117D lie inside this function, so a jump there
                    // throws.
                    if ((t15p39 & 0xFFFFFFFEu) - 34279798u < 8u) {
                        throw Recomp.JumpError("FUN_020B1174", 34279804, t15p39);
                    }
                    {
                        uint tailLink = ctx.R14;
                        Recomp.IndirectJump(ctx, t15p39);
                        Recomp.TailJump(ctx, tailLink, tailTarget);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
