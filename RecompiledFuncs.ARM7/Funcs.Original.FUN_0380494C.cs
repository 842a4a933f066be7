/*
 * FUN_0380494C replaces bit 4 of the halfword reached through the pointer at 0x0380495C with R0
 * and returns through LR without using the stack. For R0 = 1 and a halfword of 0x000C, clearing
 * mask 0x10 leaves 0x000C, and OR-ing 1 << 4 stores 0x001C; R0 = 0 clears the bit.
 */
using LibRecomp;
using NTRModern.ARM7;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0380494C(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x0380494Cu);
            uint la3f4 = ctx.R14 & ~1u;
            Scheduler.Cycles += 0x14L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x0380494Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x0380494Cu);
            ctx.R2 = Loads.Word((uint)(0x0380495Cu));
            ctx.R1 = 0x10u;
            ctx.R3 = Loads.Halfword(ctx.R2);
            // R0 is not masked, so only 0 and 1 stay within bit 4; R0 = 2 would set bit 5 instead.
            // C takes bit 28, the last bit shifted out.
            uint la40c = ctx.R0 << 4;
            ctx.C = ((ctx.R0 & (1u << 28)) != 0);
            ctx.R0 = la40c;
            ctx.R3 &= ~ctx.R1;
            uint la418 = ctx.R0 | ctx.R3;
            ctx.N = ((int)la418 < 0);
            ctx.Z = (la418 == 0x00000000u);
            ctx.R0 = la418;
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            uint la41c = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(la41c, (la41c & 1) != 0);
            // LR equal to the entry LR is a normal return; a target inside this method throws.
            if ((la41c & ~1u) == la3f4) { goto L_0380495A; }
            if ((la41c & ~1u) is >= 0x0380494Eu and < 0x0380495Cu) throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380494C", 0x0380495Au, la41c);
            uint la428 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, la41c);
            LibRecomp.ARM7.Recomp.TailJump(ctx, la428, la3f4);
L_0380495A:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
