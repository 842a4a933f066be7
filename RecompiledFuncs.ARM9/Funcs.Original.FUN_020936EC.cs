/*
 * Puts a block back on the list that FUN_020936B4 takes from. Given a payload pointer in R0, it
 * steps back 16 bytes to the block and writes the current head (the word at 0x021a7514+0x14) into
 * the block's word at offset 4. It then makes the block the new head and raises the count at
 * 0x021a7514+8 by one. A zero R0 goes straight to the return and changes nothing. Otherwise R0
 * comes back holding the new count.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020936EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020936EC);
            uint __return = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02093700)) goto label_02093700;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936e0, 2, true);
            Recomp.NoteBlock(ctx, 0x020936ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020936EC);
            uint r0_020936ec = ctx.R0;
            uint diff_020936ee = r0_020936ec - 0x00000000u;
            ctx.N = diff_020936ee >> 31 != 0;
            ctx.Z = diff_020936ee == 0;
            ctx.C = r0_020936ec >= 0x00000000u;
            ctx.V = ((r0_020936ec ^ 0x00000000u) & (r0_020936ec ^ diff_020936ee)) >> 31 != 0;
            // Null pointer: nothing is linked and the count stays unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093700, true);
                goto label_02093700;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020936e0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093704);
            ctx.R1 = 0x021a7514;
            // For example, 0x02200010 becomes block 0x02200000, and the old head is written to
            // 0x02200004.
            ctx.R0 = ctx.R0 - 0x00000010u;
            ctx.R2 = Loads.Word(ctx.R1 + 0x00000014u);
            Memory.Write32(ctx.R0 + 0x00000004u, ctx.R2);
            Memory.Write32(ctx.R1 + 0x00000014u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000008u);
            uint r0_020936fe = ctx.R0;
            uint sum_020936fe = r0_020936fe + 0x00000001u;
            ctx.N = sum_020936fe >> 31 != 0;
            ctx.Z = sum_020936fe == 0;
            ctx.C = sum_020936fe < r0_020936fe;
            ctx.V = ((r0_020936fe ^ sum_020936fe) & (0x00000001u ^ sum_020936fe)) >> 31 != 0;
            ctx.R0 = sum_020936fe;
            Memory.Write32(ctx.R1 + 0x00000008u, ctx.R0);
        label_02093700:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093700, 1, true);
            uint r14_02093700 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_02093700, (r14_02093700 & 1u) != 0u);
            // A normal return happens when R14 still holds the entry return address. Otherwise
            // 0x02093700 loops, 0x020936ee to 0x02093707 is a jump error, and anything else goes
            // through IndirectJump and TailJump.
            if ((r14_02093700 & ~1u) != __return)
            {
                if ((r14_02093700 & ~1u) == 0x02093700u) goto label_02093700;
                if ((r14_02093700 & ~1u) - 0x020936eeu < 0x0000001au) throw Recomp.JumpError("FUN_020936EC", 0x02093700u, r14_02093700);
                uint r14_r14_02093700 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_02093700);
                Recomp.TailJump(ctx, r14_r14_02093700, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }
    }
}
