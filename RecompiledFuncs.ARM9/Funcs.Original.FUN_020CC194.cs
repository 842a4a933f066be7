/*
 * Runs the Thumb routine at 0x020CC194. It writes R1's low byte at R0+0x11 and reloads that byte
 * sign-extended into R1. It then jumps to the Thumb address 0x0201F981 through IndirectJump and
 * TailJump, leaving R0 as passed. It saves nothing on the stack.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CC194(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CC194u);
            uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
            // cycles: block
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC180u, 5, true);
            Recomp.NoteBlock(ctx, 0x020CC194u);
            // cycles: block boundary
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020CC194u); }
            // [020cc194] strb r1, [r0, #0x11]
            Memory.Write8((ctx.R0 + 17u), (byte)(ctx.R1));
            // movs r1, #0x11 then ldrsb: R1 = 0x1FF on entry stores 0xFF, and R1 ends as
            // 0xFFFFFFFF.
            uint cc33 = 0x11u;
            ctx.N = ((int)cc33 < 0);
            ctx.Z = (cc33 == 0);
            ctx.R1 = cc33;
            // [020cc198] ldrsb r1, [r0, r1]
            ctx.R1 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
            // cycles: pool/literal fetch ldr .literal_20cc1a0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC1A0u);
            // [020cc19a] ldr r3, [pc, #0x4]
            ctx.R3 = 0x0201F981u;
            // [020cc19c] bx r3
            uint cc35 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(cc35, (cc35 & 1) != 0);
            if ((cc35 & 0xFFFFFFFEu) != entryReturn)
            {
                // Targets 0x020CC196 to 0x020CC1A3 (0x020CC196 + 14 = 0x020CC1A4) fall inside this
                // routine and throw; 0x0201F980 lies outside that range.
                if ((cc35 & 0xFFFFFFFEu) - 0x020CC196u < 14u)
                {
                    throw Recomp.JumpError("FUN_020CC194", 0x020CC19Cu, cc35);
                }
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, cc35);
                Recomp.TailJump(ctx, callerReturn, entryReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 255);
        }
    }
}
