/*
 * FUN_03804908 saves two fields of the halfword reached through the pointer at 0x03804934 into two
 * words at the address in R0: bits 2–3 as 0 to 3 at [R0], and bit 4 as 0 or 1 at [R0+4]. It then
 * sets new values by calling FUN_03804938 with 3 and FUN_0380494C with 0. R3 and LR are pushed
 * before the calls and popped after them, and the popped LR is the return target.
 */
using LibRecomp;
using NTRModern.ARM7;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_03804908(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x03804908u);
            uint la350 = ctx.R14 & ~1u;
            // A pending resume enters at one of the two call-return points instead of the start.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804926u)) goto L_03804926;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380492Cu)) goto L_0380492C;
            }
            Scheduler.Cycles += 0x24L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804908u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804908u);
            uint la354 = ctx.R13;
            uint la358 = la354 - 8u;
            Memory.Write32(la358, ctx.R3);
            Memory.Write32(la358 + 4u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(la358, 2);
            ctx.R13 = la354 - 8u;
            ctx.R3 = Loads.Word((uint)(0x03804934u));
            // For a halfword of 0x001C, 0x1C & 0xC is 0xC and the shift stores 3 at [R0]. The
            // masked value is at most 0xC, so the arithmetic shift acts as a logical one.
            ctx.R1 = 0xCu;
            ctx.R2 = Loads.Halfword(ctx.R3);
            ctx.R1 &= ctx.R2;
            ctx.R1 = (uint)((int)ctx.R1 >> 2);
            Memory.Write32(ctx.R0, ctx.R1);
            // The halfword is read again rather than reused. For 0x001C, 0x001C & 0x10 gives 0x10,
            // stored as 1 at [R0+4].
            ctx.R2 = Loads.Halfword(ctx.R3);
            ctx.R1 = 0x10u;
            ctx.R1 &= ctx.R2;
            uint la384 = (uint)((int)ctx.R1 >> 4);
            // C gets the last bit shifted out, bit 3 of the masked value, which the 0x10 mask
            // always leaves 0.
            ctx.C = ((ctx.R1 & (1u << 3)) != 0);
            ctx.R1 = la384;
            Memory.Write32(ctx.R0 + 0x00000004u, ctx.R1);
            // 3 is the new bits 2–3 value for FUN_03804938; the 0 loaded below is the new bit 4
            // for FUN_0380494C.
            uint la388 = 0x3u;
            ctx.N = ((int)la388 < 0);
            ctx.Z = (la388 == 0x00000000u);
            ctx.R0 = la388;
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x03804927*/ ctx.R14 = 0x03804927u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x03804926u);
            FUN_03804938(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03804926u)) return;
L_03804926:
            Scheduler.Cycles += 0x6L;
            uint la390 = 0x00000000u;
            ctx.N = ((int)la390 < 0);
            ctx.Z = (la390 == 0x00000000u);
            ctx.R0 = la390;
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x0380492D*/ ctx.R14 = 0x0380492Du;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380492Cu);
            FUN_0380494C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380492Cu)) return;
L_0380492C:
            Scheduler.Cycles += 0xAL;
            uint la39c = ctx.R13;
            uint la3a0 = la39c;
            // Pops R3, then pops the saved LR into R3 as the return target.
            ctx.R3 = Memory.Read32(la3a0);
            ctx.R13 = la39c + 0x00000004u;
            uint la3a4 = ctx.R13;
            uint la3a8 = la3a4;
            ctx.R3 = Memory.Read32(la3a8);
            ctx.R13 = la3a4 + 0x00000004u;
            uint la3ac = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(la3ac, (la3ac & 1) != 0);
            // A match with the caller's return address is a normal return. A target inside this
            // method throws, and any other goes through IndirectJump and TailJump.
            if ((la3ac & ~1u) == la350) { goto L_03804930; }
            if ((la3ac & ~1u) is >= 0x0380490Au and < 0x03804932u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804908", 0x03804930u, la3ac);
            uint la3b8 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, la3ac);
            LibRecomp.ARM7.Recomp.TailJump(ctx, la3b8, la350);
L_03804930:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((la3ac & 1u) << 5), 0xFF);
        }
    }
}
