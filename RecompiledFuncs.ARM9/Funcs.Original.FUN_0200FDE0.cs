/*
 * Appends the zero-terminated string at R1 to the end of the string at R0 and leaves R0 unchanged
 * as the result. R3 and R4 are spilled 8 bytes below R13 and reloaded before return, so the caller
 * sees both unchanged. R3 first scans past the destination's terminator and is stepped back onto
 * it. It then serves as the write pointer of a copy loop that stops after writing the source's
 * terminator.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FDE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FDE0u);
            // Link address at entry without its Thumb bit, compared against R14 at the exit.
            uint ReturnTarget = ctx.R14 & ~1u;
            // A pending resume at either block address jumps straight into the scan or the copy
            // loop, skipping the spill.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200FDE4u)) goto L_0200FDE4;
                if (Recomp.TakePendingResume(0x0200FDEEu)) goto L_0200FDEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDE0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200FDE0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDE0u);
            uint entrySp = ctx.R13;
            uint saveArea = entrySp - 0x00000008u;
            Write32(saveArea + 0x00000000u, ctx.R3);
            Write32(saveArea + 0x00000004u, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveArea, 2, true);
            ctx.R13 = entrySp - 0x00000008u;
            // R3 walks the destination, so R0 is never written and stays the return value.
            ctx.R3 = ctx.R0;
        L_0200FDE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDE0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0200FDE4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDE4u);
            // Post-increment scan: when the zero is read, R3 is already one past it. Example:
            // destination "hi" leaves R3 at R0 + 3.
            ctx.R2 = Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 0x00000001u;
            uint scanned = ctx.R2;
            ctx.Z = scanned == 0x00000000u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDE4u, true);
                goto L_0200FDE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDE0u, 1, true);
            // Puts R3 back on the terminator so the first copied byte overwrites it; in the
            // example, R3 becomes R0 + 2.
            ctx.R3 = ctx.R3 - 0x00000001u;
        L_0200FDEE:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDE0u, 8, true);
                Recomp.NoteBlock(ctx, 0x0200FDEEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDEEu);
                // Copies one byte and keeps its destination address in R4, so the loop tests the
                // byte read back from memory.
                ctx.R2 = Read8(ctx.R1);
                ctx.R4 = ctx.R3;
                ctx.R1 = ctx.R1 + 0x00000001u;
                Write8(ctx.R3, (byte)(ctx.R2));
                ctx.R2 = Read8(ctx.R4);
                ctx.R3 = ctx.R3 + 0x00000001u;
                uint copied = ctx.R2;
                uint zero = 0x00000000u;
                uint copiedDiff = copied - zero;
                ctx.N = (int)(copiedDiff) < 0;
                ctx.Z = copiedDiff == 0u;
                ctx.C = copied >= zero;
                ctx.V = (uint)(((copied ^ zero) & (copied ^ copiedDiff)) >> 31) != 0u;
                // Repeats until a zero byte has been written, so the joined string ends with a
                // terminator.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDEEu, true);
                    continue;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FDE0u, 1, true)
                          + CPUTiming.FetchCycles(0x0200FE00u, 1, true);
                // Reloads R3 and R4 from the spill area and pops 8 bytes.
                uint restoreSp = ctx.R13;
                ctx.R3 = Read32(restoreSp + 0x00000000u);
                ctx.R4 = Read32(restoreSp + 0x00000004u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreSp, 2, false);
                ctx.R13 = restoreSp + 0x00000008u;
                uint returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // An address matching a block label resumes there, and L_0200FDEE sits just before
                // the loop, so re-entry starts a fresh pass. Any other address inside the function
                // raises JumpError, and an outside one goes through IndirectJump and then
                // TailJump.
                if ((returnAddress & ~1u) != ReturnTarget)
                {
                    switch (returnAddress & ~1u)
                    {
                        case 0x0200FDE4u: goto L_0200FDE4;
                        case 0x0200FDEEu: goto L_0200FDEE;
                        default:
                            var __unhandled = returnAddress & ~1u;
                            if (__unhandled >= 0x0200FDE2u && __unhandled < 0x0200FE02u)
                                throw Recomp.JumpError("FUN_0200FDE0", 0x0200FE00u, returnAddress);
                            var __next = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, __next, ReturnTarget);
                            break;
                    }
                }
                // Sets the Thumb state bit (CPSR bit 5) from bit 0 of R14 before returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
