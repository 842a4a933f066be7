/*
 * When the word at R0 is nonzero, it is used as an address: zero is written there first and then
 * to R0's word. When the word is zero, nothing is written. The function then returns through LR.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F8F0(RecompContext ctx) {
            Recomp.NoteEntry(0x0201f8f0);
            uint ret = ctx.R14 & ~1u;
            // Resuming at 0x0201f8fe, the return step, skips the body and goes straight to the
            // return loop.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201f8fe))) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8e0, 3, true);
            Recomp.NoteBlock(ctx, 0x0201f8f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f8f0);
            ctx.R1 = Loads.Word(ctx.R0);
            uint op0 = ctx.R1, op1 = 0x0u, res2 = op0 - op1;
            ctx.N = (res2 >> 31) != 0u; ctx.Z = res2 == 0u; ctx.C = op0 >= op1;
            ctx.V = ((op0 ^ op1) & (op0 ^ res2)) >> 31 != 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8fe, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8e0, 4, true);
                // Reloads the stored address and, with R2 = 0, clears its target before clearing
                // the word at R0.
                ctx.R1 = Loads.Word(ctx.R0);
                uint result3 = 0x0u; ctx.N = (result3 >> 31) != 0u; ctx.Z = result3 == 0u;
                ctx.R2 = result3;
                Memory.Write32(ctx.R1, ctx.R2);
                Memory.Write32(ctx.R0, ctx.R2);
            }
            }
            // Models the closing branch to LR. If LR equals 0x0201f8fe, that branch re-enters this
            // same return step, so the loop charges the branch again instead of throwing.
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8e0, 1, true);
                uint addr4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr4, (addr4 & 1u) != 0);
                if ((addr4 & ~1u) != ret) {
                    if ((addr4 & ~1u) == 0x0201f8feu) continue;
                    // Other addresses in 0x0201f8f2..0x0201f8ff throw JumpError.
                    if ((addr4 & ~1u) - 0x0201f8f2u <= 13u) throw Recomp.JumpError(nameof(FUN_0201F8F0), 0x0201f8fe, addr4);
                    uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr4); Recomp.TailJump(ctx, saved, ret);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
