/*
 * Writes the byte in R0 to 32 consecutive bytes starting 0x1554 past a literal-addressed base,
 * then stores 0 into the word at +0x574 of a second literal-addressed base. That offset is the one
 * FUN_027E14F8 reads and wraps as its ring index. The loop checks scheduler events on every pass.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        // original(0x027E153c, 0x027e1574)
        public static void FUN_027E153C(RecompContext ctx)
        {
            NoteEntry(0x027E153C);
            uint LR_Next = ctx.R14 & ~1U;
            // A pending resume at the loop head skips setup, so R2 and R3 keep whatever values the
            // context already holds.
            if (!HasPendingResume || !TakePendingResume(0x027E1544))
            {
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x027E153C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x027E153C);
                ctx.R2 = Loads.Word(0x027E156C);
                ctx.R3 = 0x0;
            }
        blk_0x027E1544:
            Scheduler.Cycles += 38;
            NoteBlock(ctx, 0x027E1544);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027E1544);
            // The address is base+i+0x1000+0x554, that is base+0x1554+i, taken before i is
            // incremented.
            ctx.R1 = ctx.R2 + ctx.R3;
            ctx.R1 = ctx.R1 + 0x1000;
            ctx.R3 = ctx.R3 + 0x1;
            Memory.Write8((ctx.R1 + 0x554), (byte)ctx.R0);
            uint cmp_result = ctx.R3 - 0x20;
            ctx.N = (int)cmp_result < 0;
            ctx.Z = cmp_result == 0x0;
            ctx.C = ctx.R3 >= 0x20;
            ctx.V = (((ctx.R3 ^ 0x20) & (ctx.R3 ^ cmp_result)) & 0x80000000U) != 0;
            // A signed less-than on R3-0x20 loops while i < 32, so the writes run from base+0x1554
            // to base+0x1573.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 22;
                goto blk_0x027E1544;
            }
            Scheduler.Cycles += 32;
            ctx.R0 = Loads.Word(0x027E1570);
            ctx.R1 = 0x0;
            Memory.Write32((ctx.R0 + 0x574), (uint)ctx.R1);
            uint blx_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(blx_target, (blx_target & 1U) != 0);
            if ((blx_target & ~1U) == LR_Next)
                goto blx_exit;
            // A return address equal to the loop head re-enters the loop; other addresses follow
            // the usual dispatch.
            if ((blx_target & ~1U) == 0x027E1544)
            {
                goto blk_0x027E1544;
            }
            if ((blx_target & ~1U) >= 0x027E153E && (blx_target & ~1U) <= 0x027E156B)
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E153C", 0x027E1568, blx_target);
            uint blx_tmp = ctx.R14;
            IndirectJump(ctx, blx_target);
            TailJump(ctx, blx_tmp, LR_Next);
        blx_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
