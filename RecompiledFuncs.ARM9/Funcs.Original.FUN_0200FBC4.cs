/*
 * Forwards a variable-length argument list to FUN_0200FB88 with the largest possible size limit.
 * R0 to R3 are spilled so that the caller's R2, R3 and any stack arguments lie in consecutive
 * words. FUN_0200FB88 then gets R0 unchanged, size 0xFFFFFFFF in R1, the caller's R1 in R2, and
 * the address of the spilled R2 in R3. Its result comes back in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FBC4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FBC4);
            var retTarget = ctx.R14 & ~(1u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200FBDA))
                    goto L_0200FBDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBC0, 11, true);
            Recomp.NoteBlock(ctx, 0x0200FBC4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200FBC4); }
            var tmpu0 = ctx.R13;
            // The spilled R3 ends just below the caller's stack arguments, so the list stays
            // contiguous.
            ctx.R13 = tmpu0 - 16u;
            tmpu0 -= 16u;
            Memory.Write32(tmpu0, ctx.R0);
            Memory.Write32(tmpu0 + 4u, ctx.R1);
            Memory.Write32(tmpu0 + 8u, ctx.R2);
            Memory.Write32(tmpu0 + 12u, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpu0, 4, true);
            uint tmpu1;
            tmpu1 = ctx.R13;
            var tmpu2 = tmpu1 - 8u;
            // Save R4 and the link register below the spill. SP+8 then holds the spilled R0 and
            // SP+12 the spilled R1.
            Memory.Write32(tmpu2, ctx.R4);
            Memory.Write32(tmpu2 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpu2, 2, true);
            ctx.R13 = tmpu1 - 8u;
            ctx.R4 = ctx.R13 + 12u;
            ctx.R3 = 0x3u;
            ctx.R1 = 0u;
            // Clearing the low two bits rounds the address down to a word. Here it is already
            // aligned, so R4 stays at the spilled R1.
            ctx.R4 &= ~ctx.R3;
            ctx.R2 = Loads.Word(ctx.R13 + 12u);
            // ~0 gives 0xFFFFFFFF, so FUN_0200FB88 terminates at the returned count unless that
            // count reaches 0xFFFFFFFF.
            ctx.R1 = ~ctx.R1;
            uint tmpu3;
            tmpu3 = ctx.R4;
            var tmp9_2 = 0x4u;
            // R3 = R4 + 4 is the address of the spilled R2, where the remaining arguments begin.
            var tmp10_3 = tmpu3 + tmp9_2;
            ctx.N = (int)tmp10_3 < 0;
            ctx.Z = tmp10_3 == 0;
            ctx.C = tmp10_3 < tmpu3;
            ctx.V = (int)((tmpu3 ^ tmp10_3) & (tmp9_2 ^ tmp10_3)) < 0;
            ctx.R3 = tmp10_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FB88, true);
            ctx.R14 = 0x0200FBDB;
            Recomp.PushActiveCall(0x0200FBDA);
            Funcs.FUN_0200FB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FBDA))
                return;
            L_0200FBDA:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200FBC0, 3, true) + CPUTiming.FetchCycles(0x0200FBE0, 1, true);
            // Pop R4 and the saved return address into R3, then drop the 16 spilled bytes. R0
            // stays as FUN_0200FB88 left it.
            tmpu0 = ctx.R13;
            var tmpu4 = tmpu0;
            ctx.R4 = Memory.Read32(tmpu4);
            ctx.R13 += 4u;
            tmpu1 = ctx.R13;
            var tmpu5 = tmpu1;
            ctx.R3 = Memory.Read32(tmpu5);
            ctx.R13 += 4u;
            ctx.R13 += 16u;
            uint tmpu6;
            tmpu6 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpu6, (tmpu6 & 1u) != 0);
            // Return addresses from 0x0200FBC6 to 0x0200FBE1 raise a jump error; any other
            // mismatch becomes an indirect jump.
            if ((tmpu6 & ~1u) != retTarget)
            {
                if ((tmpu6 & ~1u) - 0x0200FBC6u < 0x1c)
                    throw Recomp.JumpError(nameof(FUN_0200FBC4), 0x0200FBE0, tmpu6);
                var tmpLR = ctx.R14;
                Recomp.IndirectJump(ctx, tmpu6);
                Recomp.TailJump(ctx, tmpLR, retTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | (tmpu6 & 0x1u) << 5, 0xFF);
        }

    }
}
