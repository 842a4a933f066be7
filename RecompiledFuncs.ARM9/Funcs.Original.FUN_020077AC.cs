/*
 * Copies three fields of the record in r0 into a second set and returns 0: offset 0x30 goes to
 * both 0x24 and 0x2c, 0x34 to 0x28, and 0x38 to 0x20. It saves no registers and returns straight
 * through LR.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020077AC(RecompContext ctx) {
            Recomp.NoteEntry(0x020077ACu);
            var __retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020077A0u, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x020077ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020077ACu);
            ctx.R1 = Loads.Word(ctx.R0 + 48); // ldr r1, [r0, #0x30];
            Memory.Write32(ctx.R0 + 36, ctx.R1); // str r1, [r0, #0x24];
            Memory.Write32(ctx.R0 + 44, ctx.R1); // str r1, [r0, #0x2c];
            ctx.R1 = Loads.Word(ctx.R0 + 52); // ldr r1, [r0, #0x34];
            Memory.Write32(ctx.R0 + 40, ctx.R1); // str r1, [r0, #0x28];
            ctx.R1 = Loads.Word(ctx.R0 + 56); // ldr r1, [r0, #0x38];
            Memory.Write32(ctx.R0 + 32, ctx.R1); // str r1, [r0, #0x20];
            ctx.N = (int)(ctx.R0 = 0) < 0; // mov r0, #0x0;
            ctx.Z = (ctx.R0 = 0) == 0; // r0 = 0;
            // Returns by bx lr, so the target is the unchanged LR; on a normal call it equals
            // __retAddr and dispatch is skipped.
            var __oldLR = ctx.R14; var __tgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0u);
            if ((__tgt & ~1u) == __retAddr) goto __done;
            switch (__tgt) {
                default: {
                    if ((__tgt & ~1u) >= 0x020077acu + 1u &&
                        (__tgt & ~1u) <= 0x020077bcu + 1u)
                        throw Recomp.JumpError("FUN_020077AC", 0x020077bcu, __tgt);
                    Recomp.IndirectJump(ctx, __tgt); Recomp.TailJump(ctx, __oldLR, __retAddr); break;
                }
            }
            __done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
