/*
 * Two translated ARM7 routines that end the same way. The first builds a 16-bit value in R0 from
 * R1 shifted left by amounts taken from R0, R12 and sometimes R14. Each routine charges its cycles
 * to Scheduler and handles due events first. Each then pops R4–R6 and the return address and
 * either returns to the caller, raises an error for a target inside itself, or jumps indirectly
 * and then tail-jumps back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_1_038051B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038051B8);

            // Bit 0 of the entry link value is the Thumb flag, so it is cleared to compare return
            // targets by address alone.
            uint returnMask = ctx.R14 & ~1u;

            Scheduler.Cycles += 32;
            Recomp.NoteBlock(ctx, 0x038051B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x038051B8);
            // The flags from comparing R12 - R14 with 5 choose the path below; N == V means signed
            // greater than or equal.
            ctx.R2 = ctx.R12 - ctx.R14;
            {
                uint left = ctx.R2;
                uint right = 0x5u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                ctx.R2 = ctx.R14 - ctx.R0;
            }
            // This second comparison only runs if the first one passed. So the three-bit path
            // needs both R12 - R14 and R14 - R0 to be at least 5. Example: R0=0, R14=5, R12=12,
            // R1=1 gives differences 7 and 5, so R0 becomes 0x20 | 0x1000 | 0x1 = 0x1021.
            if (ctx.N == ctx.V)
            {
                uint left = ctx.R2;
                uint right = 0x5u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // If either comparison failed, only the R12 and R0 shifts are combined. With R14=3 in
            // that example, R0 becomes 0x400 | 0x1 = 0x401. Each shift amount is the low byte of
            // its register.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R2 = Shifter.LSL(ctx.R1, ctx.R12 & 0xFF);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = ctx.R2 | Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R2 = Shifter.LSL(ctx.R1, ctx.R14 & 0xFF);
            }
            // Shifting left and then right by 16 keeps only the low 16 bits of R0.
            if (ctx.N != ctx.V)
            {
                ctx.R0 = ctx.R0 << 16;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 | Shifter.LSL(ctx.R1, ctx.R12 & 0xFF);
            }
            if (ctx.N != ctx.V)
            {
                ctx.R0 = ctx.R0 >> 16;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = ctx.R2 | Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if (ctx.N == ctx.V)
            {
                ctx.R0 = ctx.R0 << 16;
            }
            if (ctx.N == ctx.V)
            {
                ctx.R0 = ctx.R0 >> 16;
            }

            uint stackBase = ctx.R13;
            uint address = stackBase;
            {
                ctx.R4 = Memory.Read32(address);
                ctx.R5 = Memory.Read32(address + 4);
                ctx.R6 = Memory.Read32(address + 8);
                ctx.R14 = Memory.Read32(address + 12);
                // Four consecutive word reads cost less than four separate reads, so the
                // difference is refunded.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4);
            }
            ctx.R13 = stackBase + 16u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the entry link address is a plain return. Any other target inside
            // this routine's own range is reported as an error rather than followed.
            if ((target & ~1u) != returnMask)
            {
                if (((target & ~1u) - 0x038051BA) < 0x3A)
                    throw Recomp.JumpError("static_1_038051B8", 0x038051F0, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnMask);
            }
            // Thumb state is set from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~0x20) | (ctx.R14 & 0x1u) << 5, 0xFF); // CPSR.T
        }

        public static void static_1_038051EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038051EC);

            uint returnMask = ctx.R14 & ~1u;

            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x038051EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x038051EC);
            uint stackBase = ctx.R13;
            uint address = stackBase;
            {
                ctx.R4 = Memory.Read32(address);
                ctx.R5 = Memory.Read32(address + 4);
                ctx.R6 = Memory.Read32(address + 8);
                ctx.R14 = Memory.Read32(address + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4);
            }
            ctx.R13 = stackBase + 16u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != returnMask)
            {
                // The same check as in the first routine, over this routine's own small range.
                if (((target & ~1u) - 0x038051EE) < 6)
                    throw Recomp.JumpError("static_1_038051EC", 0x038051F0, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnMask);
            }
            ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~0x20) | (ctx.R14 & 0x1u) << 5, 0xFF); // CPSR.T
        }
    }
}
