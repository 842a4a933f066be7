/*
 * Two stubs that branch to another routine without touching the stack. FUN_0200B064 sets R0 to
 * 0x021166b4 and jumps to 0x020090d9. FUN_0200B074 passes R0 to R2 through unchanged and jumps to
 * 0x02004c7d. Both charge fetch and literal-load cycles, service due events first, and write R3
 * with the Thumb-tagged target.
 */
using LibRecomp;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B064(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B064u);
            // The caller's return address without bit 0; the jump below is compared with it.
            uint lr_0 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b060, 3, true);
            Recomp.NoteBlock(ctx, 0x0200b064);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b064);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b06c);
            ctx.R0 = 0x021166b4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b070);
            ctx.R3 = 0x020090d9u;
            uint dest_3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_3, ((dest_3 & 1u) != 0));
            // A target in 0x0200b066 to 0x0200b073 would land inside this stub and raises
            // JumpError. Otherwise the target runs through IndirectJump and TailJump with the
            // caller's R14.
            if ((dest_3 & ~1u) != lr_0)
            {
                if ((dest_3 & ~1u) - (0x0200b066u) is >= 0x0u and < 0xEu)
                {
                    throw Recomp.JumpError("FUN_0200B064", 0x0200b068u, dest_3);
                }
                uint returnAddr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_3);
                Recomp.TailJump(ctx, returnAddr_2, lr_0);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Its Thumb-tagged address 0x0200b075 is the value FUN_0200B040 stores at 0x021166ac + 8.
        /// </summary>
        public static void FUN_0200B074(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B074u);
            uint lr_0 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b060, 2, true);
            Recomp.NoteBlock(ctx, 0x0200b074);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b074);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b078);
            // Only R3 is written, so the registers the caller set reach the target unchanged.
            ctx.R3 = 0x02004c7du;
            uint dest_2 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_2, ((dest_2 & 1u) != 0));
            if ((dest_2 & ~1u) != lr_0)
            {
                // The in-stub range here is 0x0200b076 to 0x0200b07b; any other target is
                // dispatched through IndirectJump and TailJump.
                if ((dest_2 & ~1u) - (0x0200b076u) is >= 0x0u and < 0x6u)
                {
                    throw Recomp.JumpError("FUN_0200B074", 0x0200b076u, dest_2);
                }
                uint returnAddr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_2);
                Recomp.TailJump(ctx, returnAddr_1, lr_0);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
