using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies R1, R2 and R3 into halfwords at R0+0x18, +0x1A and +0x1C, then copies three stack
        /// arguments: the halfword at [R13] to R0+0x1E, and the low bytes of [R13+4] and [R13+8] to
        /// R0+0x21 and R0+0x22. R13 itself is left unchanged.
        /// </summary>
        public static void FUN_0205CC04(RecompContext ctx)
        {
            // 0205CC04: entry for FUN_0205CC04
            Recomp.NoteEntry(0x0205CC04u);
            // Return target saved on entry: if R14 differs at the terminal `bx r14`,
            // the jump is dispatched through Recomp.TailJump.
            var returnTarget = ctx.R14 & ~1u;
            // Cycles are charged and pending events handled before any memory access, so event
            // handlers see the state from before the stores.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC00u, 14, true);
            Recomp.NoteBlock(ctx, 0x0205CC04u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205CC04u);
            }
            // 0205CC04: (R0 + 0x1A) = R2
            Memory.Write16((uint)(ctx.R0 + 0x1A), (ushort)ctx.R2);
            // 0205CC06: (R0 + 0x1C) = R3
            Memory.Write16((uint)(ctx.R0 + 0x1C), (ushort)ctx.R3);
            // 0205CC08: R2 = R13
            ctx.R2 = ctx.R13; // R13
            // 0205CC0A: (R0 + 0x18) = R1
            Memory.Write16((uint)(ctx.R0 + 0x18), (ushort)ctx.R1);
            // 0205CC0C: R1 = [R2 + 0x0]
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x0u);
            // 0205CC0E: (R0 + 0x1E) = R1
            Memory.Write16((uint)(ctx.R0 + 0x1E), (ushort)ctx.R1);
            // 0205CC10: R1 = R0
            ctx.R1 = ctx.R0;
            // 0205CC12: R3 = [R2 + 0x4]
            ctx.R3 = Memory.Read8((uint)(ctx.R2 + 0x4u));
            // 0205CC14: R1 = R1 + 0x21
            ctx.R1 = ctx.R1 + 0x21u;
            // 0205CC16: R0 = R0 + 0x22
            {
                var x = ctx.R0;
                var y = 0x00000022u;
                var result = x + y;
                // Only this add updates the flags, so on return the flags reflect R0+0x22.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >= 0x80000000u;
                ctx.R0 = result;
            }
            // 0205CC18: [R1 + 0x0] = R3
            Memory.Write8((uint)(ctx.R1 + 0x0u), (byte)ctx.R3);
            // 0205CC1A: R1 = [R2 + 0x8]
            ctx.R1 = Memory.Read8((uint)(ctx.R2 + 0x8u));
            // 0205CC1C: [R0 + 0x0] = R1
            Memory.Write8((uint)(ctx.R0 + 0x0u), (byte)ctx.R1);
            // 0205CC1E: bx r14
            {
                var targetT = (ctx.R14 & 1) != 0;
                var targetPC = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, targetT);
                // Bit 0 of R14 only selects the Thumb state, so it is masked off before comparing
                // with the entry value.
                if ((targetPC & ~1u) != returnTarget)
                {
                    // A target inside this function cannot be resumed here.
                    if ((targetPC & ~1u) - 0x0205CC06u < 0x1Au)
                        throw Recomp.JumpError("FUN_0205CC04", 0x0205CC1Eu, targetPC);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, targetPC);
                    Recomp.TailJump(ctx, lr, returnTarget);
                }
                // Bit 5 of CPSR is the Thumb bit, and it is taken from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
