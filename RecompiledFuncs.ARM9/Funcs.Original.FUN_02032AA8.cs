/*
 * Reads bit 2 of the halfword at offset 36 of a structure, which is R2, or R0 when R2 is zero. It
 * then overwrites that bit with 1 when R1 is nonzero and with 0 otherwise, and returns the old bit
 * in R0 as 0 or 1. R4 and R14 are saved on the emulated stack at entry, and the function returns
 * by popping that saved link word. Labels let a pending resume or a popped address re-enter
 * partway through the body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02032AA8
        public static void FUN_02032AA8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2032AA8);
            // The caller's return address with bit 0 masked off; both exits compare the popped
            // address against it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1U;
            // A pending resume at one of these three addresses skips the prologue and continues at
            // that label; any other pending state falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2032AB0)) goto L_2032AB0;
                if (Recomp.TakePendingResume(0x2032ABE)) goto L_2032ABE;
                if (Recomp.TakePendingResume(0x2032AD8)) goto L_2032AD8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AA0, 3, true);
            Recomp.NoteBlock(ctx, 0x2032AA8);
            // Pending scheduler events are serviced before the body touches memory, once
            // accumulated cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2032AA8);
            uint stackTop = ctx.R13;
            // Pushes R4 and R14 as two words below the old stack pointer, with R4 at the lower
            // address, matching the two-word pop at both exits; SP is only lowered after both
            // writes.
            uint pushAddress = stackTop - 8U;
            M.Write32(pushAddress, ctx.R4);
            M.Write32(pushAddress + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = stackTop - 8U;
            uint target = ctx.R2;
            // A zero R2 means no structure was given, so R0 is used as the structure address
            // instead.
            ctx.Z = target == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032AB0, true);
                goto L_2032AB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AA0, 1, true);
            ctx.R2 = ctx.R0;
        L_2032AB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AA0, 6, true);
            ctx.R0 = Loads.Halfword((ctx.R2 + 36U));
            // R4 holds the new bit: it is 1 by default and reset to 0 only when R1 is zero, so any
            // nonzero R1 such as 5 counts as 1.
            ctx.R4 = 1U;
            // Shifting left 29 and then right 31 isolates bit 2 of the halfword as 0 or 1; for
            // example 0x0006 gives 1 and 0x0003 gives 0. This old value decides the return value.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            uint enable = ctx.R1;
            ctx.Z = enable == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032ABE, true);
                goto L_2032ABE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AA0, 1, true);
            ctx.R4 = 0U;
        L_2032ABE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032AA0, 1, true) + CPUTiming.FetchCycles(0x2032AC0, 10, true);
            ctx.R3 = Loads.Halfword((ctx.R2 + 36U));
            ctx.R1 = 4U;
            // Clears bit 2 in a fresh load of the halfword so the other bits survive the write
            // back.
            ctx.R3 = ctx.R3 & ~ctx.R1;
            // The four shifts keep only bit 0 of R4 and move it to bit 2: R4 = 1 gives 4, and R4 =
            // 0 gives 0.
            ctx.R1 = ctx.R4 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 29;
            ctx.R1 = ctx.R1 | ctx.R3;
            M.Write16((ctx.R2 + 36U), (ushort)ctx.R1);
            uint previous = ctx.R0;
            uint zero = 0U;
            // Compares the old bit with zero, setting Z, C and V as a subtract would, to pick
            // which result to return.
            uint difference = previous - zero;
            ctx.Z = difference == 0U;
            ctx.C = previous >= zero;
            ctx.V = (int)((previous ^ zero) & (previous ^ difference)) < 0;
            if (!ctx.Z)
            {
                // The old bit was set: R0 becomes 1, and R4 and the saved link word pushed at
                // entry are popped.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2032AC0, 2, true);
                uint result = 1U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.R0 = result;
                uint stackPointer = ctx.R13;
                uint popAddress = stackPointer;
                ctx.R4 = M.Read32(popAddress);
                uint jumpTarget = M.Read32((popAddress + 4U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);;
                ctx.R13 = stackPointer + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
                // When the popped address is not the caller's, a match with one of this body's
                // labels continues there; other addresses inside the body raise a jump error, and
                // anything outside runs as an indirect jump followed by a tail jump toward the
                // caller.
                if ((jumpTarget & ~1U) != returnAddress)
                {
                    uint thumbTarget = jumpTarget & ~1U;
                    switch (thumbTarget)
                    {
                    case 0x2032AB0: goto L_2032AB0;
                    case 0x2032ABE: goto L_2032ABE;
                    case 0x2032AD8: goto L_2032AD8;
                    }
            // The unsigned subtraction makes addresses below the start wrap to large values, so
            // only addresses from 0x2032AAA to 0x2032ADB fail here.
            if ((jumpTarget & ~1U) - 0x2032AAA < 50)
            {
                throw Recomp.JumpError("FUN_02032AA8", 0x2032AD6, jumpTarget);
            }
                    uint retTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, retTarget, returnAddress);
                }
                // Sets the CPSR Thumb bit (bit 5) from bit 0 of R14 before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032AD8, true);
            // The old bit was clear: this is the same pop-and-return path with R0 = 0; the loop
            // re-runs it when the popped address names this label itself.
            L_2032AD8:
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2032AC0, 2, true);
                uint result = 0U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.R0 = result;
                uint stackPointer = ctx.R13;
                uint popAddress = stackPointer;
                ctx.R4 = M.Read32(popAddress);
                uint jumpTarget = M.Read32((popAddress + 4U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);;
                ctx.R13 = stackPointer + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
                if ((jumpTarget & ~1U) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                    return;
                }
                uint thumbTarget = jumpTarget & ~1U;
                switch (thumbTarget)
                {
                case 0x2032AB0: goto L_2032AB0;
                case 0x2032ABE: goto L_2032ABE;
                case 0x2032AD8: continue;
                }
            if ((jumpTarget & ~1U) - 0x2032AAA < 50)
            {
                throw Recomp.JumpError("FUN_02032AA8", 0x2032ADA, jumpTarget);
            }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, retTarget, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
        }
    }
}
