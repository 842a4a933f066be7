/*
 * Returns in R0 the address of entry R0 in the 8-byte-per-entry table at 0x021AB81C, which
 * FUN_020CBB28, FUN_020CBB74 and FUN_020CBB94 also write. It computes 0x021AB81C + R0*8 with a
 * flag-setting add and returns through R14 without using the stack.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CBB88(RecompContext ctx) {
                Recomp.NoteEntry(34388872);
                uint ARM9_020CBB88_lr = ctx.R14 & 0xFFFFFFFE;
                ARM9_020CBB88_020CBB88:
                Scheduler.Cycles += CPUTiming.FetchCycles(34388864, 4, true);
                Recomp.NoteBlock(ctx, 34388872);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34388872);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34388880);
                ctx.R1 = 0x00000000 + 0x021AB81C;
                // Converts the index to a byte offset; for example, R0 = 3 gives 24, so the result
                // is 0x021AB834.
                ctx.R0 = ctx.R0 << 3;
                uint ARM9_020CBB88_index_mask_94 = ctx.R1;
                uint ARM9_020CBB88_95 = ctx.R0;
                uint ARM9_020CBB88_splat_line_97 = ARM9_020CBB88_index_mask_94 + ARM9_020CBB88_95;
                ctx.N = (int)(ARM9_020CBB88_splat_line_97) < 0;
                ctx.Z = (ARM9_020CBB88_splat_line_97) == 0;
                // C is set when the unsigned sum wraps past 0xFFFFFFFF, and V is set when the
                // signed sum overflows; both are left in ctx for the caller.
                ctx.C = (ARM9_020CBB88_splat_line_97) < ARM9_020CBB88_index_mask_94;
                ctx.V = ((int)((ARM9_020CBB88_index_mask_94 ^ ARM9_020CBB88_splat_line_97) & (ARM9_020CBB88_95 ^ ARM9_020CBB88_splat_line_97)) < 0);
                ctx.R0 = ARM9_020CBB88_splat_line_97;
                uint ARM9_020CBB88_100 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_020CBB88_100, (ARM9_020CBB88_100 & 1u) != 0);
                // A mismatched return target inside 0x020CBB8A-0x020CBB92 throws JumpError; any
                // other target is forwarded through IndirectJump and then TailJump.
                if ((ARM9_020CBB88_100 & ~1u) != ARM9_020CBB88_lr) {
                    if ((ARM9_020CBB88_100 & ~1u) >= 34388874 && (ARM9_020CBB88_100 & ~1u) <= 34388882) throw Recomp.JumpError("FUN_020CBB88", 34388878, ARM9_020CBB88_100);
                    uint ARM9_020CBB88_hijack_link_102 = ctx.R14;
                    Recomp.IndirectJump(ctx, ARM9_020CBB88_100);
                    Recomp.TailJump(ctx, ARM9_020CBB88_hijack_link_102, ARM9_020CBB88_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
