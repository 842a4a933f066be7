/*
 * Compares two records addressed by r0 and r1 and leaves 1 in r0 when the first orders before the
 * second, otherwise 0. It runs as a state machine over the entry address and the 13 block
 * addresses listed in Blocks. The byte at offset 5 is checked first. If the first record has zero
 * there and the second does not, the result is 1; two zeros, or a nonzero first against a zero
 * second, give 0. Next the signed halfwords at offset 2 decide; on a tie, the bytes from offset 5
 * are compared unsigned up to the shorter offset-4 count, and then any nonzero leftover byte in
 * the second record gives 1. Every exit goes through PopAndReturn, which undoes the four-register
 * save made at entry.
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
            // 02012860
            public static void FUN_02012860(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02012860U);
                // The caller's lr with the Thumb bit cleared; PopAndReturn compares the final lr
                // against it to tell a plain return from a jump to somewhere else.
                uint retAddr = ctx.R14 & ~1U;
                uint block = 0x02012860U;
                // On resume, the first listed block that TakePendingResume accepts becomes the
                // start point; if none matches, execution starts at the entry, which is not itself
                // in Blocks.
                if (Recomp.HasPendingResume)
                {
                    foreach (uint address in Blocks())
                    {
                        if (Recomp.TakePendingResume(address))
                        {
                            block = address;
                            break;
                        }
                    }
                }

                while (true)
                {
                    // Each case stands for one emulated branch target: it charges its cycles,
                    // updates registers and flags, then either picks the next block or returns
                    // once PopAndReturn reports that control went back to the caller.
                    switch (block)
                    {
                        case 0x02012860U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012860U, 4, true);
                            Recomp.NoteBlock(ctx, 0x02012860U);
                            // The entry and the two loop heads (0x020128A2, 0x020128CC) let
                            // pending scheduler events run once the cycle count reaches NextEvent,
                            // so long loops cannot starve them.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x02012860U);
                            // Saves r4-r7 below sp with r4 at the lowest address, the same layout
                            // PopAndReturn reads back; sp is lowered only after all four stores.
                            uint sp = ctx.R13;
                            uint frame = sp - 16U;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4U, ctx.R5);
                            Memory.Write32(frame + 8U, ctx.R6);
                            Memory.Write32(frame + 12U, ctx.R7);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                            ctx.R13 = sp - 16U;
                            // A nonzero first-record byte at offset 5 goes to 0x0201287A; a zero
                            // one leaves the second record's byte to decide alone.
                            ctx.R2 = Memory.Read8(ctx.R0 + 5U);
                            ctx.Z = ctx.R2 == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201287AU, true);
                                block = 0x0201287AU;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012860U, 3, true);
                            // Compare against zero sets flags as an ARM CMP does; C is always set
                            // because any value is at least 0.
                            ctx.R0 = Memory.Read8(ctx.R1 + 5U);
                            uint lhs = ctx.R0;
                            const uint rhs = 0U;
                            uint val = unchecked(lhs - rhs);
                            ctx.Z = val == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012874U, true);
                                block = 0x02012874U;
                                continue;
                            }
                            // First byte zero and second nonzero: the first record orders first,
                            // so the result is 1.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012860U, 3, true);
                            SetResult(1U);
                            block = PopAndReturn(0x02012872U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x02012874U:
                        {
                            // Both offset-5 bytes are zero, so neither record orders first and the
                            // result is 0.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012860U, 3, true);
                            SetResult(0U);
                            block = PopAndReturn(0x02012878U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x0201287AU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012860U, 3, true);
                            // First record's offset-5 byte is nonzero here; a zero in the second
                            // record ends the comparison with 0 at 0x02012880.
                            ctx.R2 = Memory.Read8(ctx.R1 + 5U);
                            uint lhs = ctx.R2;
                            const uint rhs = 0U;
                            uint val = unchecked(lhs - rhs);
                            ctx.Z = val == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012886U, true);
                                block = 0x02012886U;
                                continue;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012880U, 3, true);
                            SetResult(0U);
                            block = PopAndReturn(0x02012884U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x02012886U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012880U, 5, true);
                            // r2 is set to 2 as an offset, so both loads read the sign-extended
                            // halfword at offset 2; only equality is tested here, and a difference
                            // is settled by signed order at 0x020128E8.
                            ctx.R2 = 2U;
                            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
                            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                            uint diff = unchecked(ctx.R2 - ctx.R3);
                            ctx.Z = diff == 0U;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128E8U, true);
                                block = 0x020128E8U;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012880U, 5, true);
                            // r4 becomes the smaller of the two offset-4 counts through a signed
                            // less-or-equal test (Z set, or N differs from V). For counts 3 and 5,
                            // 3 - 5 sets N and clears V, so r4 stays 3; for 5 and 3 it takes r5,
                            // giving 3.
                            ctx.R6 = Memory.Read8(ctx.R0 + 4U);
                            ctx.R5 = Memory.Read8(ctx.R1 + 4U);
                            ctx.R4 = ctx.R6;
                            uint lhs = ctx.R6;
                            uint rhs = ctx.R5;
                            uint val = unchecked(lhs - rhs);
                            ctx.N = (int)val < 0;
                            ctx.Z = val == 0U;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201289CU, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012880U, 1, true);
                                ctx.R4 = ctx.R5;
                            }
                            block = 0x0201289CU;
                            continue;
                        }
                        case 0x0201289CU:
                        {
                            // r3 is the byte index from 0; when the shorter count is 0 or less the
                            // byte loop is skipped and r3 stays 0.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012880U, 2, true) + CPUTiming.FetchCycles(0x020128A0U, 1, true);
                            ctx.R3 = 0U;
                            uint lhs = ctx.R4;
                            const uint rhs = 0U;
                            uint val = unchecked(lhs - rhs);
                            ctx.N = (int)val < 0;
                            ctx.Z = val == 0U;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128C4U, true);
                                block = 0x020128C4U;
                                continue;
                            }
                            block = 0x020128A2U;
                            continue;
                        }
                        case 0x020128A2U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128A0U, 6, true);
                            Recomp.NoteBlock(ctx, 0x020128A2U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020128A2U);
                            // Reads the bytes at offset 5 + r3 of both records and compares them
                            // unsigned, with C set when the first byte is at least the second. A
                            // smaller first byte ends with result 1.
                            ctx.R2 = unchecked(ctx.R1 + ctx.R3);
                            ctx.R7 = unchecked(ctx.R0 + ctx.R3);
                            ctx.R2 = Memory.Read8(ctx.R2 + 5U);
                            ctx.R7 = Memory.Read8(ctx.R7 + 5U);
                            uint lhs = ctx.R7;
                            uint rhs = ctx.R2;
                            uint val = unchecked(lhs - rhs);
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128B4U, true);
                                block = 0x020128B4U;
                                continue;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020128A0U, 3, true);
                            SetResult(1U);
                            block = PopAndReturn(0x020128B2U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x020128B4U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128A0U, 2, true);
                            // Reversing the operands catches the first byte being larger, which
                            // ends with 0; when both tests pass, the bytes are equal and the loop
                            // moves on.
                            uint lhs = ctx.R2;
                            uint rhs = ctx.R7;
                            uint val = unchecked(lhs - rhs);
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128BEU, true);
                                block = 0x020128BEU;
                                continue;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020128A0U, 3, true);
                            SetResult(0U);
                            block = PopAndReturn(0x020128BCU);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x020128BEU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128A0U, 1, true) + CPUTiming.FetchCycles(0x020128C0U, 2, true);
                            // Advances the index and loops while it is below the shorter count
                            // (signed less-than). With r4 = 3 the bytes at 5, 6 and 7 are compared
                            // and the loop leaves with r3 = 3.
                            ctx.R3 = unchecked(ctx.R3 + 1U);
                            uint lhs = ctx.R3;
                            uint rhs = ctx.R4;
                            uint val = unchecked(lhs - rhs);
                            ctx.N = (int)val < 0;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128A2U, true);
                                block = 0x020128A2U;
                                continue;
                            }
                            block = 0x020128C4U;
                            continue;
                        }
                        case 0x020128C4U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128C0U, 2, true);
                            // If the shorter count is not the first record's count, the second
                            // record is shorter and matched on every compared byte, so the result
                            // is 0.
                            uint lhs = ctx.R4;
                            uint rhs = ctx.R6;
                            uint val = unchecked(lhs - rhs);
                            ctx.Z = val == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128E2U, true);
                                block = 0x020128E2U;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128C0U, 2, true);
                            // When the counts are equal, r3 has reached the second count and the
                            // result is 0; otherwise the second record's leftover bytes are
                            // scanned from index r3.
                            uint index = ctx.R3;
                            uint count = ctx.R5;
                            uint rest = unchecked(index - count);
                            ctx.N = (int)rest < 0;
                            ctx.C = index >= count;
                            ctx.V = (int)((index ^ count) & (index ^ rest)) < 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128E2U, true);
                                block = 0x020128E2U;
                                continue;
                            }
                            block = 0x020128CCU;
                            continue;
                        }
                        case 0x020128CCU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128C0U, 4, true);
                            Recomp.NoteBlock(ctx, 0x020128CCU);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020128CCU);
                            // Any nonzero leftover byte in the second record makes the first
                            // record order first, so the result is 1; zero bytes are skipped.
                            ctx.R0 = unchecked(ctx.R1 + ctx.R3);
                            ctx.R0 = Memory.Read8(ctx.R0 + 5U);
                            uint lhs = ctx.R0;
                            const uint rhs = 0U;
                            uint val = unchecked(lhs - rhs);
                            ctx.Z = val == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128DAU, true);
                                block = 0x020128DAU;
                                continue;
                            }
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020128C0U, 3, true);
                            SetResult(1U);
                            block = PopAndReturn(0x020128D8U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x020128DAU:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128C0U, 3, true) + CPUTiming.FetchCycles(0x020128E0U, 1, true);
                            // Reloads the second record's offset-4 count from memory on each pass,
                            // clobbering r0, and loops until the index reaches that count; running
                            // out of bytes leads to result 0.
                            ctx.R0 = Memory.Read8(ctx.R1 + 4U);
                            ctx.R3 = unchecked(ctx.R3 + 1U);
                            uint lhs = ctx.R3;
                            uint rhs = ctx.R0;
                            uint val = unchecked(lhs - rhs);
                            ctx.N = (int)val < 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128CCU, true);
                                block = 0x020128CCU;
                                continue;
                            }
                            block = 0x020128E2U;
                            continue;
                        }
                        case 0x020128E2U:
                        {
                            // Shared exit for every path that finds the first record does not
                            // order first.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020128E0U, 3, true);
                            SetResult(0U);
                            block = PopAndReturn(0x020128E6U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                        case 0x020128E8U:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020128E0U, 3, true);
                            // r0 is preset to 1 and kept when the first halfword is signed-less
                            // than the second, leaving the flags from this compare; otherwise
                            // SetResult(0) overwrites it. For halfwords -1 and 2, 0xFFFFFFFF - 2
                            // sets N with V clear, so the result is 1, though unsigned they would
                            // order the other way.
                            ctx.R0 = 1U;
                            uint lhs = ctx.R2;
                            uint rhs = ctx.R3;
                            uint val = unchecked(lhs - rhs);
                            ctx.N = (int)val < 0;
                            ctx.Z = val == 0U;
                            ctx.C = lhs >= rhs;
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ val)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020128F0U, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020128E0U, 1, true);
                                SetResult(0U);
                            }
                            block = 0x020128F0U;
                            continue;
                        }
                        case 0x020128F0U:
                        {
                            // Common return reached from 0x020128E8 with r0 already set.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020128E0U, 2, true);
                            block = PopAndReturn(0x020128F2U);
                            if (block == 0U)
                                return;
                            continue;
                        }
                    }
                }

                // Mirrors a flag-setting move: N takes bit 31, Z is set only for zero, and C and V
                // keep their last values.
                void SetResult(uint value)
                {
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0U;
                    ctx.R0 = value;
                }

                // Restores r4-r7 and returns through lr; yields the block to continue at
                // when lr points back into this function, otherwise 0.
                uint PopAndReturn(uint site)
                {
                    // Reads r4-r7 back in the order the entry stored them, then raises sp by the
                    // same 16 bytes.
                    uint sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4U);
                    ctx.R6 = Memory.Read32(sp + 8U);
                    ctx.R7 = Memory.Read32(sp + 12U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 16U;
                    uint target = ctx.R14;
                    // Bit 0 of lr selects Thumb timing for the return jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                    if ((target & ~1U) != retAddr)
                    {
                        uint address = target & ~1U;
                        // A target that is one of this function's blocks is continued in place by
                        // the caller's loop.
                        if (Blocks().Contains(address))
                            return address;
                        // The unsigned subtraction covers 0x02012862 up to 0x020128F3, since
                        // 0x02012862 + 146 = 0x020128F4; inside that range a target that is not a
                        // listed block raises JumpError. Lower addresses wrap to large values and
                        // pass, so a jump back to the entry 0x02012860 is dispatched through
                        // IndirectJump.
                        if (address - 0x02012862U < 146U)
                            throw Recomp.JumpError("FUN_02012860", site, target);
                        // Captures lr before IndirectJump runs, then hands both it and the entry
                        // return address to TailJump.
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnAddress, retAddr);
                    }
                    // Sets CPSR bit 5, the Thumb state bit, from bit 0 of lr, as an ARM BX return
                    // does; this line is also reached after the TailJump call.
                    ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1U) << 5), 255);
                    return 0U;
                }

                // Internal branch targets used both for resuming and for spotting jumps that stay
                // inside this function; the entry address is deliberately not among them.
                static ReadOnlySpan<uint> Blocks() => new uint[]
                {
                    0x02012874U, 0x0201287AU, 0x02012886U, 0x0201289CU, 0x020128A2U,
                    0x020128B4U, 0x020128BEU, 0x020128C4U, 0x020128CCU, 0x020128DAU,
                    0x020128E2U, 0x020128E8U, 0x020128F0U,
                };
            }
        }
    }
}
