/*
 * Appends the byte in R0 to a 32-slot ring, whose index lives at +0x574 of a literal-addressed
 * base, and mixes R0 into a halfword at another literal address. It pushes no frame and makes no
 * calls, returning straight through the dispatch at the end.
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
        // original(0x027E14f8, 0x027e153c)
        public static void FUN_027E14F8(RecompContext ctx)
        {
            NoteEntry(0x027E14F8);
            uint LR_Next = ctx.R14 & ~1U;
            Scheduler.Cycles += 110;
            NoteBlock(ctx, 0x027E14F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x027E14F8);
            ctx.R1 = Loads.Word(0x027E1530);
            ctx.R3 = Loads.Word(0x027E1534);
            ctx.R12 = Loads.Word((ctx.R1 + 0x574));
            ctx.R2 = Loads.Word(0x027E1538);
            // The byte lands at table+index, then the index advances with &0x1F, so 31 wraps to 0.
            Memory.Write8((ctx.R3 + ctx.R12), (byte)ctx.R0);
            ctx.R3 = Loads.Word((ctx.R1 + 0x574));
            ctx.R3 = ctx.R3 + 0x1;
            ctx.R3 = ctx.R3 & 0x1F;
            Memory.Write32((ctx.R1 + 0x574), (uint)ctx.R3);
            ctx.R1 = Loads.Halfword((ctx.R2));
            // The new value is R0 XOR the old halfword shifted left, with bit 16 folded back in.
            // For example, old 0x8001 and R0 = 5 give 0x10002^5 = 0x10007, then ^1 = 0x10006,
            // stored as 0x0006.
            ctx.R0 = ctx.R0 ^ (ctx.R1 << 1);
            ctx.R0 = ctx.R0 ^ (ctx.R0 >> 16);
            Memory.Write16((ctx.R2), (ushort)ctx.R0);
            uint blx_target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(blx_target, (blx_target & 1U) != 0);
            if ((blx_target & ~1U) == LR_Next)
                goto blx_exit;
            if ((blx_target & ~1U) >= 0x027E14FA && (blx_target & ~1U) <= 0x027E152F)
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E14F8", 0x027E152C, blx_target);
            uint blx_tmp = ctx.R14;
            IndirectJump(ctx, blx_target);
            TailJump(ctx, blx_tmp, LR_Next);
        blx_exit:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
