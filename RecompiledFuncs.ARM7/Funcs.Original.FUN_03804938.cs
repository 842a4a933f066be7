/*
 * FUN_03804938 replaces bits 2–3 of the halfword reached through the pointer at 0x03804948 with R0
 * and returns through LR without using the stack. For R0 = 3 and a halfword of 0x0011, clearing
 * mask 0xC leaves 0x0011, and OR-ing 3 << 2 stores 0x001D.
 */
using LibRecomp;
using NTRModern.ARM7;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_03804938(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x03804938u);
            uint la3bc = ctx.R14 & ~1u;
            Scheduler.Cycles += 0x14L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804938u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804938u);
            ctx.R2 = Loads.Word((uint)(0x03804948u));
            ctx.R1 = 0xCu;
            ctx.R3 = Loads.Halfword(ctx.R2);
            // R0 is not masked, so only values 0 to 3 stay within bits 2–3; R0 = 5 would also set
            // bit 4. C takes bit 30, the last bit shifted out.
            uint la3d4 = ctx.R0 << 2;
            ctx.C = ((ctx.R0 & (1u << 30)) != 0);
            ctx.R0 = la3d4;
            ctx.R3 &= ~ctx.R1;
            uint la3e0 = ctx.R0 | ctx.R3;
            ctx.N = ((int)la3e0 < 0);
            ctx.Z = (la3e0 == 0x00000000u);
            ctx.R0 = la3e0;
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            uint la3e4 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(la3e4, (la3e4 & 1) != 0);
            // LR equal to the entry LR is a normal return; a target inside this method throws.
            if ((la3e4 & ~1u) == la3bc) { goto L_03804946; }
            if ((la3e4 & ~1u) is >= 0x0380493Au and < 0x03804948u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804938", 0x03804946u, la3e4);
            uint la3f0 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, la3e4);
            LibRecomp.ARM7.Recomp.TailJump(ctx, la3f0, la3bc);
L_03804946:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
