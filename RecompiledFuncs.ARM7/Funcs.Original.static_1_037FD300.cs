/*
 * Inserts the block in R1 between R12, the block to precede it, and R14, the block to follow it,
 * and merges it with either neighbour that touches it in memory. Headers use offset 0 for the
 * previous link, 4 for the next link and 8 for the size, as in the allocator routines. R0 returns
 * the block itself when there is no preceding block and is left as passed in otherwise. It has no
 * prologue and pops R3 and the link register from a frame pushed before this entry point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_1_037FD300(RecompContext ctx)
        {
            Recomp.NoteEntry(58708736u);
            uint code_0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58708796u)) goto L_37FD33C;
                if (Recomp.TakePendingResume(58708852u)) goto L_37FD374;
                if (Recomp.TakePendingResume(58708856u)) goto L_37FD378;
            }
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58708736u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58708736u); }
            uint t_base = ctx.R1;
            // Stores the previous link at +0 and the next link at +4 of the inserted block as one
            // two-word store.
            Write32(t_base, ctx.R12);
            Write32(t_base + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_base, 2);
            uint t_next = ctx.R14;
            ctx.Z = t_next == 0U;
            // Without a following block there is nothing to merge forward.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 12L;
                // The following block's previous link is set to R1, then R1's end address (R1 plus
                // its size at +8) is compared with the following block.
                Write32(ctx.R14, ctx.R1);
                ctx.R3 = Word(ctx.R1 + 8);
                ctx.R2 = ctx.R1 + ctx.R3;
                uint t_diff = ctx.R2 - ctx.R14;
                ctx.Z = t_diff == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    // Adjacent blocks merge: sizes add and R1 takes over the absorbed block's next
                    // link, so a 0x40-byte block at 0x1000 and a 0x60-byte block at 0x1040 become
                    // one 0xA0-byte block at 0x1000.
                    Scheduler.Cycles += 18L;
                    ctx.R2 = Word(ctx.R14 + 8);
                    ctx.R2 = ctx.R3 + ctx.R2;
                    Write32(ctx.R1 + 8, ctx.R2);
                    ctx.R14 = Word(ctx.R14 + 4);
                    Write32(ctx.R1 + 4, ctx.R14);
                    uint t_link = ctx.R14;
                    ctx.Z = t_link == 0U;
                    if (!ctx.Z)
                    {
                        Write32(ctx.R14, ctx.R1);
                    }
                }
            }
L_37FD33C:
            Scheduler.Cycles += 4L;
            // At this point R14 names the block after R1, merged or not, and that is what a
            // backward merge links to.
            uint t_0 = ctx.R12;
            uint t_1 = 0U;
            uint t_2 = t_0 - t_1;
            ctx.N = (int)t_2 < 0; ctx.Z = t_2 == 0U; ctx.C = t_0 >= t_1; ctx.V = (int)((t_0 ^ t_1) & (t_0 ^ t_2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 12L;
                // The preceding block's next link is set to R1; it merges backward only when its
                // end address equals R1.
                Write32(ctx.R12 + 4, ctx.R1);
                ctx.R2 = Word(ctx.R12 + 8);
                ctx.R3 = ctx.R12 + ctx.R2;
                uint t_3 = ctx.R3;
                uint t_4 = ctx.R1;
                uint t_5 = t_3 - t_4;
                ctx.N = (int)t_5 < 0; ctx.Z = t_5 == 0U; ctx.C = t_3 >= t_4; ctx.V = (int)((t_3 ^ t_4) & (t_3 ^ t_5)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L_37FD378;
                }
                Scheduler.Cycles += 16L;
                // R1 is folded into the preceding block: sizes add, its next link becomes R14, and
                // R14's previous link points back to it, using the null test on R14 made before R1
                // is overwritten.
                ctx.R1 = Word(ctx.R1 + 8);
                uint t_6 = ctx.R14;
                uint t_7 = 0U;
                uint t_8 = t_6 - t_7;
                ctx.N = (int)t_8 < 0; ctx.Z = t_8 == 0U; ctx.C = t_6 >= t_7; ctx.V = (int)((t_6 ^ t_7) & (t_6 ^ t_8)) < 0;
                ctx.R1 = ctx.R2 + ctx.R1;
                Write32(ctx.R12 + 8, ctx.R1);
                Write32(ctx.R12 + 4, ctx.R14);
                if (!ctx.Z)
                {
                    Write32(ctx.R14, ctx.R12);
                }
                Scheduler.Cycles += 4L;
                goto L_37FD378;
            }
L_37FD374:
            Scheduler.Cycles += 2L;
            // Reached only when there is no preceding block, so the inserted block becomes the
            // returned head.
            ctx.R0 = ctx.R1;
L_37FD378:
            Scheduler.Cycles += 6L;
            // Pops R3 and the link register from the frame pushed before this entry point.
            uint t_9 = ctx.R13;
            uint t_10 = t_9;
            ctx.R3 = Read32(t_10);
            ctx.R14 = Read32(t_10 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_10, 2);
            ctx.R13 = t_9 + 8;
            uint t_11 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_11, (t_11 & 1u) != 0U);
            if ((t_11 & ~1u) != code_0)
            {
                // A return address that matches one of this routine's labels jumps straight there;
                // any other target inside its range raises an error.
                switch (t_11 & ~1u)
                {
                    case 0x37FD33Cu: goto L_37FD33C;
                    case 0x37FD374u: goto L_37FD374;
                    case 0x37FD378u: goto L_37FD378;
                }
                if (((t_11 & ~1u) - 0x37FD302u) < 0x7Eu)
                    throw Recomp.JumpError("static_1_037FD300", 0x37FD37Cu, t_11);
                uint caller = ctx.R14;
                Recomp.IndirectJump(ctx, t_11);
                Recomp.TailJump(ctx, caller, code_0);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
