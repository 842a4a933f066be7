/*
 * Runs one guest routine against the register file in RecompContext, with R0 pointing at a record
 * and R1 holding a word to store in it. If the word at R0+204 is nonzero and bit 9 of the halfword
 * flags at R0+172 is clear, it sets that bit, stores R1 at R0+1584 and writes 8 to R0+4. Otherwise
 * it stores R1 in the same slot, clears flag bit 3, zeroes R0+8, sets the four-bit field at bits
 * 10-13 to 1 if it is zero, and writes 18 to R0+4. Every block adds its cycle cost to
 * Scheduler.Cycles, and both exits return through the link register and restore Thumb state from
 * its low bit.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D6E70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020D6E70); // 20d6e70
                // Bit 0 of the link register marks Thumb state, so it is cleared to get the plain
                // address that a BX LR must match to count as a normal return.
                uint return_addr = ctx.R14 & ~1U;

                // A pending resume re-enters the routine at one of its two inner block starts, so
                // that call skips the entry cycle charge and the event check.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020D6EA4)) goto bb_20d6ea4;
                    if (Recomp.TakePendingResume(0x020D6EDC)) goto bb_20d6edc;
                }

                // The first block's cycles are charged before the event check, so a block that
                // pushes the count to NextEvent lets events run before any of its memory accesses.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E60, 5, true);

                Recomp.NoteBlock(ctx, 0x020D6E70); // 20d6e70
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020D6E70); // 20d6e70
                }
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 204;
                // A zero word at R0+204 sends control to the second path, which ends by writing 18
                // to R0+4.
                ctx.R2 = Loads.Word(ctx.R2);
                uint cmpValue = ctx.R2;
                ctx.Z = cmpValue == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6EA4, true);
                    goto bb_20d6ea4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E60, 3, true) + CPUTiming.FetchCycles(0x020D6E80, 3, true);

                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 172;
                ctx.R2 = Loads.Halfword(ctx.R2);
                // Shifting left 22 and then right 31 isolates bit 9 of the halfword. For flags
                // 0x0208 the result is 1 and the branch is taken, and for 0x0008 it is 0.
                ctx.R2 = ctx.R2 << 22;
                uint shifted = ctx.R2 >> 31;
                ctx.Z = shifted == 0;
                ctx.R2 = shifted;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6EA4, true);
                    goto bb_20d6ea4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6E80, 13, true) + CPUTiming.FetchCycles(0x020D6EA0, 2, true);

                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 172;
                ctx.R3 = Loads.Halfword(ctx.R2);
                // 2 << 8 is 0x200, the same bit 9 just tested, so this path sets it. Flags 0x0008
                // become 0x0208.
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 8;
                ctx.R3 = ctx.R3 | ctx.R2;
                ctx.R2 = ctx.R0;
                uint addLhs = ctx.R2;
                uint addRhs = 172;
                uint addResult = addLhs + addRhs;
                // V is set as for an ARM add: the result's sign differs from the sign of both
                // operands.
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R2 = addResult;
                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                ctx.R2 = 99;
                // 99 << 4 gives the byte offset 1584 for the R1 slot. C takes bit 28, the last bit
                // shifted out.
                uint lslResult = ctx.R2 << 4;
                ctx.C = (ctx.R2 & 0x10000000U) != 0;
                ctx.R2 = lslResult;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                uint movValue = 8;
                ctx.N = (int)movValue < 0;
                ctx.Z = movValue == 0;
                ctx.R1 = movValue;
                Memory.Write32(ctx.R0 + 4, ctx.R1);

                // BX LR
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A link target other than the entry return address goes back into this routine if
                // it names a block start. It raises an error if it lands elsewhere inside the
                // routine's range, and otherwise it runs as an indirect jump followed by a tail
                // jump.
                if ((target & ~1U) != return_addr)
                {
                    switch (target & ~1U)
                    {
                        case 0x020D6EA4: goto bb_20d6ea4;
                        case 0x020D6EDC: goto bb_20d6edc;
                    }
                    if ((target & ~1U) >= 0x020D6E72 && (target & ~1U) < 0x020D6EE8)
                    {
                        throw Recomp.JumpError("FUN_020D6E70", 0x020D6EA2, target);
                    }
                    uint _tail_call_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _tail_call_return_addr, return_addr);
                }
                // Restore Thumb state
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((ctx.R14 & 1) << 5), 0xFF);
                return;

            bb_20d6ea4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6EA0, 14, true) + CPUTiming.FetchCycles(0x020D6EC0, 7, true);

                // The R1 store is repeated here because this path is reached without passing
                // through the first path's store.
                ctx.R2 = 99;
                ctx.R2 = ctx.R2 << 4;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 172;
                ctx.R3 = Loads.Halfword(ctx.R2);
                ctx.R2 = 8;
                ctx.R1 = 0;
                // Clearing with mask 8 drops flag bit 3, so 0x3C08 becomes 0x3C00.
                ctx.R3 = ctx.R3 & ~ctx.R2;
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 172;
                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 172;
                ctx.R2 = Loads.Halfword(ctx.R2);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                ctx.R1 = ctx.R0;
                // Shifting left 18 and then right 28 extracts the field at bits 10-13. For 0x3C00
                // it is 15, which is nonzero, so the field is kept and control skips ahead.
                ctx.R2 = ctx.R2 << 18;
                addLhs = ctx.R1;
                addRhs = 172;
                addResult = addLhs + addRhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R1 = addResult;
                uint lsrResult = ctx.R2 >> 28;
                ctx.Z = lsrResult == 0;
                ctx.C = (ctx.R2 & 0x08000000U) != 0;
                ctx.R2 = lsrResult;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D6EDC, true);
                    goto bb_20d6edc;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6EC0, 7, true);

                ctx.R3 = Loads.Halfword(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D6EE4);
                // The mask clears bits 10-13, and 1 << 10 puts the value 1 in that field, so flags
                // 0x0000 become 0x0400.
                ctx.R2 = 0xFFFFC3FFU;
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = 1;
                lslResult = ctx.R2 << 10;
                ctx.C = (ctx.R2 & 0x00400000U) != 0;
                ctx.R2 = lslResult;
                ctx.R2 = ctx.R2 | ctx.R3;
                // No branch follows this store, so execution falls through into the shared exit
                // block.
                Memory.Write16(ctx.R1, (ushort)ctx.R2);

            bb_20d6edc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D6EC0, 2, true) + CPUTiming.FetchCycles(0x020D6EE0, 1, true);

                movValue = 18;
                ctx.N = (int)movValue < 0;
                ctx.Z = movValue == 0;
                ctx.R1 = movValue;
                // Both ways into this block end with 18 at R0+4, while the first path exits with
                // 8.
                Memory.Write32(ctx.R0 + 4, ctx.R1);

                // BX LR
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // This is the same return check as the first exit; only the location reported for
                // a bad jump differs.
                if ((target & ~1U) != return_addr)
                {
                    switch (target & ~1U)
                    {
                        case 0x020D6EA4: goto bb_20d6ea4;
                        case 0x020D6EDC: goto bb_20d6edc;
                    }
                    if ((target & ~1U) >= 0x020D6E72 && (target & ~1U) < 0x020D6EE8)
                    {
                        throw Recomp.JumpError("FUN_020D6E70", 0x020D6EE0, target);
                    }
                    uint _tail_return_addr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _tail_return_addr, return_addr);
                }
                // Restore Thumb state
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
