/*
 * Runs three small routines as state machines over ARM9 register state. The first compares two
 * zero-terminated strings of 16-bit units and returns the difference of the first unequal pair, or
 * 0. The second finds a 16-bit value in such a string and returns its address. The third inspects
 * one byte of a byte array and returns 1 or -1. Each routine starts at its entry block or at a
 * block named by a pending resume, then loops through a switch whose cases charge cycles to
 * Scheduler.Cycles, update ctx registers and flags, and name the next block. Exits go through a
 * local helper that returns to the caller's R14, continues at a block of the same routine, or
 * hands control to another address.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Walks the two strings at R0 and R1 in step, one halfword at a time. Example: units
        /// {0x41,0x42,0} and {0x41,0x43,0} match at the first pair, so block 0x20122EE loads 0x42
        /// and 0x43; they differ, and 0x20122FA returns 0x42 - 0x43, which is 0xFFFFFFFF. Identical
        /// strings end in block 0x20122E6 with R0 = 0.
        /// </summary>
        public static void FUN_020122D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20122D8u);
            // Captured before any block runs, so the exit helper can tell a normal return from a
            // jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 0x20122D8u;
            // When a resume is pending, the first block address for which TakePendingResume
            // returns true, checked in this order, replaces the entry block; if none does, the
            // entry block runs.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20122E6u)) block = 0x20122E6u;
                else if (Recomp.TakePendingResume(0x20122EEu)) block = 0x20122EEu;
                else if (Recomp.TakePendingResume(0x20122FAu)) block = 0x20122FAu;
            }

            while (true)
            {
                switch (block)
                {
                    case 0x20122D8u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20122C0u, 4, true) + CPUTiming.FetchCycles(0x20122E0u, 3, true);
                        // Events are polled only at the entry and at the loop head 0x20122E6, so a
                        // long compare still reaches HandleEvents once per unit pair.
                        Recomp.NoteBlock(ctx, 0x20122D8u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20122D8u);
                        // R2 and R3 take the addresses of the next units of the second and first
                        // strings before R0 and R1 are overwritten with the loaded values; later
                        // blocks read only through R2 and R3.
                        ctx.R2 = ctx.R1;
                        ctx.R3 = ctx.R0 + 2u;
                        ctx.R1 = Loads.Halfword(ctx.R1);
                        ctx.R0 = Loads.Halfword(ctx.R0);
                        ctx.R2 = ctx.R2 + 2u;
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x20122FAu, true);
                            block = 0x20122FAu;
                        }
                        else
                        {
                            block = 0x20122E6u;
                        }
                        break;

                    case 0x20122E6u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20122E0u, 2, true);
                        Recomp.NoteBlock(ctx, 0x20122E6u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20122E6u);
                        // Reached only after R0 equalled R1, so a zero here means both strings
                        // ended together and the result is 0.
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x20122EEu, true);
                            block = 0x20122EEu;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20122E0u, 2, true);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0u;
                        // A zero from the helper means control went back to the caller, so the
                        // method exits; any other value is the next block to run.
                        block = ReturnOrResume(0x20122ECu);
                        if (block == 0u) return;
                        break;

                    case 0x20122EEu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20122E0u, 6, true);
                        // R2 walks the second string and R3 the first, so R0 - R1 keeps the sign
                        // of first minus second.
                        ctx.R1 = Loads.Halfword(ctx.R2);
                        ctx.R0 = Loads.Halfword(ctx.R3);
                        ctx.R2 = ctx.R2 + 2u;
                        ctx.R3 = ctx.R3 + 2u;
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x20122E6u, true);
                            block = 0x20122E6u;
                        }
                        else
                        {
                            block = 0x20122FAu;
                        }
                        break;

                    case 0x20122FAu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20122E0u, 2, true);
                        // Returns first unit minus second unit with full subtract flags; a
                        // negative difference wraps as an unsigned value, e.g. 0x42 - 0x43 gives
                        // 0xFFFFFFFF with N set and C clear.
                        uint left = ctx.R0;
                        uint right = ctx.R1;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        ctx.R0 = difference;
                        block = ReturnOrResume(0x20122FCu);
                        if (block == 0u) return;
                        break;
                    }
                }
            }

            // Ends the routine at the address in R14. If it matches the entry return address, the
            // Thumb bit is restored into CPSR and 0 is returned. If it equals one of this
            // routine's block starts, that block is returned so the loop continues. Any other
            // address inside the routine's code throws. An address outside it is run through
            // IndirectJump and then TailJump to the original return address.
            uint ReturnOrResume(uint site)
            {
                uint target = ctx.R14;
                // Bit 0 of the target selects Thumb state for the jump cost, as with an ARM BX.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & ~1u;
                if (address != returnAddress)
                {
                    switch (address)
                    {
                        case 0x20122E6u:
                        case 0x20122EEu:
                        case 0x20122FAu:
                            return address;
                    }
                    // The unsigned subtraction wraps for addresses below 0x20122DA, so one compare
                    // covers 0x20122DA through 0x20122FD. The entry 0x20122D8 itself gives
                    // 0xFFFFFFFE and falls through to IndirectJump.
                    if (address - 0x20122DAu < 36u)
                    {
                        throw Recomp.JumpError("FUN_020122D8", site, target);
                    }
                    // R14 is copied before IndirectJump runs, so TailJump gets the value R14 held
                    // at this exit.
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                // Clears CPSR bit 5, the Thumb flag, and sets it from bit 0 of R14, so the caller
                // resumes in the state its return address names.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return 0u;
            }
        }

        /// <summary>
        /// Scans the string at R0 for the 16-bit value in R1. R0 becomes the address of the first
        /// matching unit. If nothing matches, R0 becomes 0, unless R1 is 0, in which case it
        /// becomes the terminator's address. Example: units {0x61,0x62,0} at 0x1000 with R1 = 0x62
        /// load 0x61 (no match), then 0x62 with R2 at 0x1004, so R0 = 0x1002.
        /// </summary>
        public static void FUN_02012300(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2012300u);
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 0x2012300u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2012308u)) block = 0x2012308u;
                else if (Recomp.TakePendingResume(0x2012310u)) block = 0x2012310u;
                else if (Recomp.TakePendingResume(0x2012318u)) block = 0x2012318u;
                else if (Recomp.TakePendingResume(0x2012320u)) block = 0x2012320u;
            }

            while (true)
            {
                switch (block)
                {
                    case 0x2012300u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 4, true);
                        Recomp.NoteBlock(ctx, 0x2012300u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2012300u);
                        // R2 always points one unit past the value held in R0, which is why a
                        // found or terminator address is R2 - 2.
                        ctx.R2 = ctx.R0 + 2u;
                        ctx.R0 = Loads.Halfword(ctx.R0);
                        // An empty string skips the compare loop and goes straight to the
                        // not-found handling.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012318u, true);
                            block = 0x2012318u;
                        }
                        else
                        {
                            block = 0x2012308u;
                        }
                        break;

                    case 0x2012308u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 2, true);
                        Recomp.NoteBlock(ctx, 0x2012308u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2012308u);
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012310u, true);
                            block = 0x2012310u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 2, true);
                        uint pointer = ctx.R2;
                        uint found = pointer - 2u;
                        ctx.N = (int)found < 0;
                        ctx.Z = found == 0u;
                        ctx.C = pointer >= 2u;
                        ctx.V = (int)((pointer ^ 2u) & (pointer ^ found)) < 0;
                        ctx.R0 = found;
                        block = ReturnOrResume(0x201230Eu);
                        if (block == 0u) return;
                        break;
                    }

                    case 0x2012310u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 4, true);
                        ctx.R0 = Loads.Halfword(ctx.R2);
                        ctx.R2 = ctx.R2 + 2u;
                        // A zero unit ends the scan without reaching the compare in 0x2012308,
                        // which is why 0x2012318 handles a zero R1 separately.
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012308u, true);
                            block = 0x2012308u;
                        }
                        else
                        {
                            block = 0x2012318u;
                        }
                        break;

                    case 0x2012318u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 3, true);
                        // The not-found result is 0 by default; only a zero R1, which the loop
                        // never matches, turns it into the terminator's address.
                        ctx.R0 = 0u;
                        uint wanted = ctx.R1;
                        ctx.N = (int)wanted < 0;
                        ctx.Z = wanted == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012320u, true);
                            block = 0x2012320u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012300u, 1, true);
                        uint pointer = ctx.R2;
                        uint terminator = pointer - 2u;
                        ctx.N = (int)terminator < 0;
                        ctx.Z = terminator == 0u;
                        ctx.C = pointer >= 2u;
                        ctx.V = (int)((pointer ^ 2u) & (pointer ^ terminator)) < 0;
                        ctx.R0 = terminator;
                        // Falls into the shared exit block instead of returning directly.
                        block = 0x2012320u;
                        break;
                    }

                    case 0x2012320u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012320u, 1, true);
                        block = ReturnOrResume(0x2012320u);
                        if (block == 0u) return;
                        break;
                }
            }

            // Follows the same exit rules as the first routine's helper, using this routine's
            // block starts. The wrapped compare below guards 0x2012302 through 0x2012321.
            uint ReturnOrResume(uint site)
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & ~1u;
                if (address != returnAddress)
                {
                    switch (address)
                    {
                        case 0x2012308u:
                        case 0x2012310u:
                        case 0x2012318u:
                        case 0x2012320u:
                            return address;
                    }
                    if (address - 0x2012302u < 32u)
                    {
                        throw Recomp.JumpError("FUN_02012300", site, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return 0u;
            }
        }

        /// <summary>
        /// Decides a direction from a byte array whose length is the byte at R0 + 4 and whose data
        /// starts at R0 + 5, using index R1. A byte above 5 gives 1, and a byte below 5 gives -1
        /// (0xFFFFFFFF). A byte equal to 5 gives 1 if any later byte up to the array's end is
        /// nonzero. Otherwise the byte at index R1 - 1 decides: odd gives 1, even gives -1. R4 and
        /// R5 are saved on the stack and restored by the exit helper.
        /// </summary>
        public static void FUN_02012324(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2012324u);
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 0x2012324u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2012336u)) block = 0x2012336u;
                else if (Recomp.TakePendingResume(0x2012340u)) block = 0x2012340u;
                else if (Recomp.TakePendingResume(0x201234Au)) block = 0x201234Au;
                else if (Recomp.TakePendingResume(0x2012356u)) block = 0x2012356u;
                else if (Recomp.TakePendingResume(0x201235Cu)) block = 0x201235Cu;
                else if (Recomp.TakePendingResume(0x201236Au)) block = 0x201236Au;
            }

            while (true)
            {
                switch (block)
                {
                    case 0x2012324u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012320u, 6, true);
                        Recomp.NoteBlock(ctx, 0x2012324u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2012324u);
                        uint stack = ctx.R13;
                        uint frame = stack - 8u;
                        // R4 goes to the lower word and R5 above it, the layout
                        // PopAndReturnOrResume reads back. SP is lowered only after both writes,
                        // mirroring a push.
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4u, ctx.R5);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                        ctx.R13 = stack - 8u;
                        // R3 holds the data start and R4 the address of the byte at index R1; both
                        // stay live for the scan below.
                        ctx.R3 = ctx.R0 + 5u;
                        ctx.R2 = Memory.Read8(ctx.R3 + ctx.R1);
                        ctx.R4 = ctx.R3 + ctx.R1;
                        uint marker = ctx.R2;
                        uint difference = marker - 5u;
                        ctx.Z = difference == 0u;
                        ctx.C = marker >= 5u;
                        ctx.V = (int)((marker ^ 5u) & (marker ^ difference)) < 0;
                        // This is an unsigned lower-or-same test: a byte of 5 or less branches,
                        // and only a byte above 5 returns 1 here.
                        if (!ctx.C || ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012336u, true);
                            block = 0x2012336u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2012320u, 3, true);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R0 = 1u;
                        block = PopAndReturnOrResume(0x2012334u);
                        if (block == 0u) return;
                        break;
                    }

                    case 0x2012336u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012320u, 1, true);
                        // C still holds the compare from the entry block. Together with the
                        // lower-or-same branch, a set C means the byte equals 5, and a clear C
                        // means it was below 5.
                        if (ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012340u, true);
                            block = 0x2012340u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2012320u, 4, true);
                        ctx.R0 = 0u;
                        // Inverting 0 yields 0xFFFFFFFF, the -1 result for a byte below 5.
                        uint inverted = ~ctx.R0;
                        ctx.N = (int)inverted < 0;
                        ctx.Z = inverted == 0u;
                        ctx.R0 = inverted;
                        block = PopAndReturnOrResume(0x201233Eu);
                        if (block == 0u) return;
                        break;
                    }

                    case 0x2012340u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012340u, 5, true);
                        // No block on this path writes R0, so it is still the array base and this
                        // reads the length byte.
                        ctx.R2 = Memory.Read8(ctx.R0 + 4u);
                        // R5 is the end address, one past the last data byte, and R3 starts one
                        // byte after index R1. Example: length 4 and R1 = 2 give an end of R0 + 9
                        // and a start of R0 + 8, so one byte is scanned.
                        ctx.R5 = ctx.R3 + ctx.R2;
                        ctx.R3 = ctx.R4 + 1u;
                        ctx.C = ctx.R3 >= ctx.R5;
                        // When index R1 is the last byte, nothing follows it, so the scan is
                        // skipped and the tie goes straight to the parity check.
                        if (ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201235Cu, true);
                            block = 0x201235Cu;
                        }
                        else
                        {
                            block = 0x201234Au;
                        }
                        break;

                    case 0x201234Au:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012340u, 3, true);
                        Recomp.NoteBlock(ctx, 0x201234Au); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x201234Au);
                        // Any nonzero byte after the 5 settles the result as 1 at once.
                        ctx.R2 = Memory.Read8(ctx.R3);
                        ctx.Z = ctx.R2 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x2012356u, true);
                            block = 0x2012356u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2012340u, 3, true);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R0 = 1u;
                        block = PopAndReturnOrResume(0x2012354u);
                        if (block == 0u) return;
                        break;

                    case 0x2012356u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012340u, 3, true);
                        ctx.R3 = ctx.R3 + 1u;
                        ctx.C = ctx.R3 >= ctx.R5;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201234Au, true);
                            block = 0x201234Au;
                        }
                        else
                        {
                            block = 0x201235Cu;
                        }
                        break;

                    case 0x201235Cu:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012340u, 2, true) + CPUTiming.FetchCycles(0x2012360u, 4, true);
                        // R0 + (R1 - 1) + 5 addresses the byte just before index R1; with R1 = 0
                        // this lands on R0 + 4. Example: bytes {1,2,5,0} with R1 = 2 reach here
                        // with only a zero after the 5, read the 2, and return -1; with {1,3,5,0}
                        // the odd 3 returns 1.
                        ctx.R1 = ctx.R1 - 1u;
                        uint baseAddress = ctx.R0;
                        uint offset = ctx.R1;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = Memory.Read8(ctx.R0 + 5u);
                        ctx.R0 = 1u;
                        // R0 is set to 1 first, so the same register serves as the mask and, when
                        // the bit is set, as the result.
                        uint masked = ctx.R1 & ctx.R0;
                        ctx.N = (int)masked < 0;
                        ctx.Z = masked == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x201236Au, true);
                            block = 0x201236Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2012360u, 1, true);
                        uint value = ctx.R0;
                        // An even byte turns the 1 into 1 - 2, giving 0xFFFFFFFF.
                        uint result = value - 2u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = value >= 2u;
                        ctx.V = (int)((value ^ 2u) & (value ^ result)) < 0;
                        ctx.R0 = result;
                        block = 0x201236Au;
                        break;
                    }

                    case 0x201236Au:
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2012360u, 2, true);
                        block = PopAndReturnOrResume(0x201236Cu);
                        if (block == 0u) return;
                        break;
                }
            }

            // Restores R4 and R5 from the two words the entry block pushed and raises SP by 8
            // before checking R14. Every exit, including a continuation at one of this routine's
            // blocks, therefore happens with the frame already popped. The remaining rules match
            // the other helpers, with a guarded range of 0x2012326 through 0x201236D.
            uint PopAndReturnOrResume(uint site)
            {
                uint stack = ctx.R13;
                ctx.R4 = Memory.Read32(stack);
                ctx.R5 = Memory.Read32(stack + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 2, false);
                ctx.R13 = stack + 8u;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & ~1u;
                if (address != returnAddress)
                {
                    switch (address)
                    {
                        case 0x2012336u:
                        case 0x2012340u:
                        case 0x201234Au:
                        case 0x2012356u:
                        case 0x201235Cu:
                        case 0x201236Au:
                            return address;
                    }
                    if (address - 0x2012326u < 72u)
                    {
                        throw Recomp.JumpError("FUN_02012324", site, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return 0u;
            }
        }
    }
}
