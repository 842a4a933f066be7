/*
 * Emulates a three-instruction Thumb tail branch: r0 is advanced by 0x34, and control goes through
 * r3 to the fixed address 0x0203356D. r14 is left as it was on entry, so the branch target gets
 * the caller's link value.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069AB0(RecompContext ctx) {
            Recomp.NoteEntry(0x02069AB0);
            var __return = ctx.R14 & ~1u;

            // Block at 0x02069AB0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AA0, 0x3, true);
            Recomp.NoteBlock(ctx, 0x02069AB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069AB0);

            //  0x02069AB0: LDR          r3,[DAT_02069ab8]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069AB8);
            // The literal word is not read from memory. Its value is fixed here, and only the
            // read's cycle cost is charged. Bit 0 of 0x0203356D is set, so the branch stays in
            // Thumb state.
            ctx.R3 = 0x0203356Du;

            //  0x02069AB2: ADD          r0,r0,#0x34
            {
                uint op1 = ctx.R0;
                uint op2 = 52u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }

            //  0x02069AB4: BX           r3
            {
                uint newLr = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                // Unless the caller's return address equals the target, this path runs. Targets
                // inside this routine throw JumpError; others go through IndirectJump and then
                // TailJump with r14 and __return.
                if ((newLr & ~1u) != __return) {
                    if (((newLr & ~1u) >=  0x02069AB2u) & ((newLr & ~1u) <  0x02069ABCu))
                        throw Recomp.JumpError("FUN_02069AB0", 0x02069AB4u, newLr);
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // The Thumb bit is taken from r14 because this branch loaded no new link value.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
