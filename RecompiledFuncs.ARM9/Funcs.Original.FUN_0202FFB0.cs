/*
 * Runs one routine as a state machine over the ARM registers held in RecompContext: block holds
 * the address of the code block to run next, each switch case performs that block and sets the
 * following one, and normal paths end in the epilogue case that pops the saved registers and
 * leaves. The routine takes an object pointer in R0 and a second structure pointer in R1, finds a
 * table through them, and walks five slots indexed by R4. For each slot it calls helper routines,
 * runs one of two bitmap loops, and collects a slot mask; afterwards it calls one more helper and
 * rewrites bits 1 and 2 of the halfword at object offset 36. Every call goes through CallOut; when
 * that reports an unresolved unwind the method returns at once, and a later entry with a pending
 * resume point restarts at the matching block. A 40-byte stack area, twenty bytes of saved
 * registers and twenty of locals, stays live from the entry block to the epilogue, and the local
 * slots at SP+0 to SP+16 carry values between blocks.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to point at the object worked on (kept in R5 throughout), R1 at a
            /// structure whose fields at 148, 156, 160, 164 and 414 are read, R13 at the stack top
            /// and R14 at the return address; R4 to R7 are restored before a normal return.
            /// </summary>
            public static void FUN_0202FFB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202FFB0u);
                // Bit 0 of the link value only marks the instruction set, so it is dropped here;
                // the epilogue compares the popped return address with this tag to tell a plain
                // return to the caller from any other jump.
                uint returnTag = ctx.R14 & 0xFFFFFFFEu;
                uint block = 0x0202FFB0u;
                // A pending resume restarts the run inside this routine instead of at its entry;
                // the list holds every block label except the entry, and the first point in list
                // order that TakePendingResume accepts wins.
                if (Recomp.HasPendingResume)
                {
                    ReadOnlySpan<uint> resumePoints =
                    [
                        0x0202FFCCu, 0x0202FFCEu, 0x0202FFDCu, 0x02030014u, 0x0203002Cu,
                        0x0203004Eu, 0x0203005Eu, 0x0203007Cu, 0x0203007Eu, 0x02030088u,
                        0x0203008Cu, 0x020300AAu, 0x020300ACu, 0x020300B4u, 0x020300C8u,
                        0x020300CAu, 0x020300CEu, 0x020300D6u, 0x020300E0u, 0x020300EAu,
                        0x020300FAu, 0x020300FCu, 0x0203011Au, 0x0203011Cu, 0x0203012Eu,
                    ];
                    foreach (uint point in resumePoints)
                    {
                        if (Recomp.TakePendingResume(point))
                        {
                            block = point;
                            break;
                        }
                    }
                }

                // Each pass runs one block; blocks choose the next by setting block and using
                // continue, and leave the method through return or the thrown jump error.
                while (true)
                {
                    switch (block)
                    {
                        case 0x0202FFB0u:
                        {
                            // Cycle costs are added to Scheduler.Cycles as each block runs, so
                            // MarkBlock can compare them with Scheduler.NextEvent.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFA0u, 8, true) + CPUTiming.FetchCycles(0x0202FFC0u, 2, true);
                            MarkBlock(ctx, 0x0202FFB0u);
                            uint stackTop = ctx.R13;
                            // Pushes R4 to R7 and the link value as five words, lowest register at
                            // the lowest address; the epilogue pops them from the same layout, so
                            // the two orders must match.
                            uint frame = stackTop - 20u;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4u, ctx.R5);
                            Memory.Write32(frame + 8u, ctx.R6);
                            Memory.Write32(frame + 12u, ctx.R7);
                            Memory.Write32(frame + 16u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                            ctx.R13 = stackTop - 20u;
                            // Reserves 20 more bytes for locals: SP+0 holds the word at R1+148,
                            // SP+4 the word at R1+160, SP+8 the address R1+164, SP+12 the slot
                            // mask built in the loop and SP+16 the address of the selected table
                            // entry.
                            ctx.R13 = ctx.R13 - 20u;
                            // R5 keeps the object pointer for the whole routine because R0 is
                            // reused as scratch and as a call argument.
                            ctx.R5 = ctx.R0;
                            // The second argument is saved at object offset 4, and the block at
                            // 0x0202FFDC reads it back from there rather than from R1.
                            Memory.Write32(ctx.R5 + 4u, ctx.R1);
                            // Follows the word at offset 156 of the second structure to another
                            // structure, and caches that one's word at 8 in the object at offset
                            // 8; later blocks index this table pointer.
                            ctx.R1 = ctx.R1 + 156u;
                            ctx.R0 = Loads.Word(ctx.R1);
                            ctx.R2 = Loads.Word(ctx.R0 + 8u);
                            Memory.Write32(ctx.R5 + 8u, ctx.R2);
                            // A null table pointer skips all work: the routine goes straight to
                            // the epilogue through 0x0202FFCC.
                            CompareWithFlags(ctx, ctx.R2, 0u);
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FFCCu, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFC0u, 4, true);
                                // Shifting left 31 then right 31 isolates bit 0 of the halfword at
                                // offset 36; only with that bit set does work continue at
                                // 0x0202FFCE, otherwise the routine exits.
                                ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
                                ctx.R0 = ctx.R0 << 31;
                                uint bit = ctx.R0 >> 31;
                                ctx.N = (int)bit < 0;
                                ctx.Z = bit == 0u;
                                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                                ctx.R0 = bit;
                                if (!ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FFCEu, true);
                                    block = 0x0202FFCEu;
                                    continue;
                                }
                            }
                            block = 0x0202FFCCu;
                            continue;
                        }

                        // Exit path for a null table pointer or a clear bit 0 at offset 36; it
                        // charges its cycles and jumps to the epilogue.
                        case 0x0202FFCCu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFC0u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203012Eu, true);
                            block = 0x0203012Eu;
                            continue;

                        case 0x0202FFCEu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFC0u, 5, true);
                            ctx.R0 = 40u;
                            // R2 still holds the table pointer from the entry block, so the word
                            // at R2 is the table's entry count that bounds the index at offset 40.
                            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R2);
                            // The signed index is compared unsigned, so a negative index such as
                            // 0xFFFF, read as 0xFFFFFFFF, counts as out of range too; e.g. index 5
                            // with count 5 sets C and the index is reset to 0.
                            ctx.C = ctx.R1 >= ctx.R0;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FFDCu, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFC0u, 2, true);
                                ctx.R0 = 0u;
                                Memory.Write16(ctx.R5 + 40u, (ushort)ctx.R0);
                            }
                            block = 0x0202FFDCu;
                            continue;

                        case 0x0202FFDCu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FFC0u, 2, true) + CPUTiming.FetchCycles(0x0202FFE0u, 16, true) + CPUTiming.FetchCycles(0x02030000u, 9, true);
                            ctx.R0 = Loads.Word(ctx.R5 + 8u);
                            // Computes the selected entry's address as table + 4 + index * 20, so
                            // 20-byte entries follow the count word; e.g. table 0x1000 and index 2
                            // give 0x1000 + 4 + 40 = 0x102C.
                            ctx.R2 = ctx.R0 + 4u;
                            ctx.R0 = 40u;
                            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                            ctx.R0 = 20u;
                            ctx.R0 = ctx.R1 * ctx.R0;
                            ctx.R0 = ctx.R2 + ctx.R0;
                            Memory.Write32(ctx.R13 + 16u, ctx.R0);
                            // Reloads the second argument from offset 4 and copies three values
                            // from it into the local slots; SP+8 is written twice and keeps R0 +
                            // 164.
                            ctx.R0 = Loads.Word(ctx.R5 + 4u);
                            ctx.R1 = ctx.R0;
                            Memory.Write32(ctx.R13 + 8u, ctx.R1);
                            ctx.R1 = ctx.R1 + 164u;
                            Memory.Write32(ctx.R13 + 8u, ctx.R1);
                            ctx.R1 = ctx.R0;
                            ctx.R1 = ctx.R1 + 160u;
                            ctx.R1 = Loads.Word(ctx.R1);
                            Memory.Write32(ctx.R13 + 4u, ctx.R1);
                            ctx.R1 = ctx.R0;
                            ctx.R1 = ctx.R1 + 148u;
                            ctx.R1 = Loads.Word(ctx.R1);
                            Memory.Write32(ctx.R13, ctx.R1);
                            // The slot mask at SP+12 starts at zero and gains one bit for each
                            // slot whose entry word is nonzero.
                            ctx.R1 = 0u;
                            Memory.Write32(ctx.R13 + 12u, ctx.R1);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030134u);
                            // The halfword at offset 414 of the second structure gates the
                            // five-slot loop: exactly 1 skips to 0x020300E0 and leaves the mask at
                            // offset 38 unchanged, while any other value, 0 included, runs it.
                            ctx.R1 = 414u;
                            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                            uint count = ctx.R0;
                            ctx.Z = count - 1u == 0u;
                            ctx.C = count >= 1u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300E0u, true);
                                block = 0x020300E0u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030000u, 1, true);
                            // R4 is the slot index; it is loaded from the just-zeroed SP+12, so it
                            // starts at 0.
                            ctx.R4 = Loads.Word(ctx.R13 + 12u);
                            block = 0x02030014u;
                            continue;
                        }

                        case 0x02030014u:
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02030000u, 6, true);
                            // Marking the loop head lets pending events be handled once per slot.
                            MarkBlock(ctx, 0x02030014u);
                            ctx.R0 = 38u;
                            ctx.R6 = 1u;
                            // The signed halfword at offset 38 is the mask stored at the end of an
                            // earlier run; if bit R4 is set, FUN_0201C300 gets R0 = the address at
                            // SP+8 and R1 = the object's word at 16 + R4 * 4, e.g. R4 = 3 gives
                            // bit 8 and offset 28.
                            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                            // R6 = 1 << R4 is this slot's bit, reused below when the mask at SP+12
                            // is built.
                            ctx.R6 = Shifter.LSL(ctx.R6, ctx.R4 & 255u);
                            ctx.Z = (ctx.R0 & ctx.R6) == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203002Cu, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030020u, 6, true);
                                ctx.R1 = ctx.R4 << 2;
                                ctx.R1 = AddWithFlags(ctx, ctx.R5, ctx.R1);
                                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                                ctx.R1 = Loads.Word(ctx.R1 + 16u);
                                // A false result means an unwind is in progress that did not
                                // resume at this site, so the method returns at once without
                                // running its epilogue.
                                if (!CallOut(ctx, Funcs.FUN_0201C300, 0x0201C300u, 0x0203002Cu))
                                {
                                    return;
                                }
                            }
                            block = 0x0203002Cu;
                            continue;

                        case 0x0203002Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030020u, 5, true);
                            // Reads the entry's word at 4 * R4 from the address saved at SP+16; a
                            // zero word skips every call for this slot and goes to the increment
                            // at 0x020300D6, leaving its mask bit clear.
                            ctx.R1 = Loads.Word(ctx.R13 + 16u);
                            ctx.R0 = ctx.R4 << 2;
                            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
                            ctx.Z = ctx.R1 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300D6u, true);
                                block = 0x020300D6u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030020u, 5, true) + CPUTiming.FetchCycles(0x02030040u, 7, true);
                            // Shifting left 16 then arithmetically right 16 sign-extends the low
                            // half of the slot bit; for slots 0 to 4 the bit is at most 16, so R3
                            // equals R6.
                            ctx.R2 = ctx.R6 << 16;
                            ctx.R3 = (uint)((int)ctx.R2 >> 16);
                            ctx.R2 = Loads.Word(ctx.R13 + 12u);
                            uint baseAddress = ctx.R5;
                            uint offset = ctx.R0;
                            uint sum = baseAddress + offset;
                            ctx.C = sum < baseAddress;
                            ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                            // R7 = object + 4 * R4 stays set through the later blocks of this
                            // slot, which read the slot pointer from R7 + 16.
                            ctx.R7 = sum;
                            uint merged = ctx.R2 | ctx.R3;
                            ctx.N = (int)merged < 0;
                            ctx.Z = merged == 0u;
                            ctx.R2 = merged;
                            Memory.Write32(ctx.R13 + 12u, ctx.R2);
                            // Arguments for FUN_0201C0F8: R0 the slot pointer at R7 + 16, R1 the
                            // nonzero entry word, R2 the value at SP+4, R3 the word at offset 44
                            // of the structure saved at SP+0.
                            ctx.R3 = Loads.Word(ctx.R13);
                            ctx.R0 = Loads.Word(ctx.R7 + 16u);
                            ctx.R2 = Loads.Word(ctx.R13 + 4u);
                            ctx.R3 = Loads.Word(ctx.R3 + 44u);
                            if (!CallOut(ctx, Funcs.FUN_0201C0F8, 0x0201C0F8u, 0x0203004Eu))
                            {
                                return;
                            }
                            block = 0x0203004Eu;
                            continue;
                        }

                        case 0x0203004Eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030040u, 4, true);
                            // Shifting left 27 then right 31 isolates bit 4 of the halfword at 36;
                            // when set, both bitmap loops are skipped and the slot goes to
                            // 0x020300B4.
                            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
                            ctx.R0 = ctx.R0 << 27;
                            uint bit = ctx.R0 >> 31;
                            ctx.Z = bit == 0u;
                            ctx.R0 = bit;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300B4u, true);
                                block = 0x020300B4u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030040u, 2, true);
                            // Slots 0 and 1 use the bitmap at object offset 60 with the byte at 23
                            // as limit; slots 2 to 4 use offset 92 with the byte at 24.
                            ctx.C = ctx.R4 >= 2u;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030088u, true);
                                block = 0x02030088u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030040u, 2, true);
                            ctx.R6 = 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203007Eu, true);
                            block = 0x0203007Eu;
                            continue;
                        }

                        case 0x0203005Eu:
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02030040u, 1, true) + CPUTiming.FetchCycles(0x02030060u, 10, true);
                            MarkBlock(ctx, 0x0203005Eu);
                            // Index R6 selects word R6 >> 5 and bit R6 & 31 of the bitmap at
                            // object offset 60; e.g. R6 = 37 tests bit 5 of the word at offset 64.
                            ctx.R0 = 31u;
                            ctx.C = false;
                            ctx.R1 = ctx.R6;
                            ctx.R1 = ctx.R1 & ctx.R0;
                            ctx.R0 = 1u;
                            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 255u);
                            ctx.R1 = (uint)((int)ctx.R6 >> 5);
                            ctx.R1 = ctx.R1 << 2;
                            ctx.R1 = ctx.R5 + ctx.R1;
                            ctx.R1 = Loads.Word(ctx.R1 + 60u);
                            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                            // FUN_0201C15C is called only for indices whose bit is clear, with R0
                            // the slot pointer and R1 the index.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203007Cu, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030060u, 4, true);
                                ctx.R0 = Loads.Word(ctx.R7 + 16u);
                                // Adding 0 copies R6 and sets N and Z from it like a flag-setting
                                // move; C and V end clear.
                                ctx.R1 = AddWithFlags(ctx, ctx.R6, 0u);
                                if (!CallOut(ctx, Funcs.FUN_0201C15C, 0x0201C15Cu, 0x0203007Cu))
                                {
                                    return;
                                }
                            }
                            block = 0x0203007Cu;
                            continue;

                        case 0x0203007Cu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030060u, 1, true);
                            // The increment is its own block because both the bit-set branch and
                            // the call's return land here.
                            ctx.R6 = ctx.R6 + 1u;
                            block = 0x0203007Eu;
                            continue;

                        case 0x0203007Eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030060u, 1, true) + CPUTiming.FetchCycles(0x02030080u, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            // The limit is an unsigned byte, 0 to 255, at offset 23 of the
                            // structure saved at SP+4; with limit 0 the loop body never runs.
                            ctx.R0 = Memory.Read8(ctx.R0 + 23u);
                            uint index = ctx.R6;
                            uint limit = ctx.R0;
                            uint diff = index - limit;
                            ctx.N = (int)diff < 0;
                            ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
                            // N differing from V is a signed less-than, so the loop repeats while
                            // index < limit; e.g. index 3 with limit 3 gives diff 0, N and V
                            // clear, and the loop ends.
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203005Eu, true);
                                block = 0x0203005Eu;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030080u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020300B4u, true);
                            block = 0x020300B4u;
                            continue;
                        }

                        // Starts the second bitmap loop for slots 2 to 4 at index 0.
                        case 0x02030088u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030080u, 2, true);
                            ctx.R6 = 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020300ACu, true);
                            block = 0x020300ACu;
                            continue;

                        // Same scheme as the block at 0x0203005E, but with the bitmap at object
                        // offset 60 replaced by offset 92.
                        case 0x0203008Cu:
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02030080u, 10, true) + CPUTiming.FetchCycles(0x020300A0u, 1, true);
                            MarkBlock(ctx, 0x0203008Cu);
                            ctx.R0 = 31u;
                            ctx.C = false;
                            ctx.R1 = ctx.R6;
                            ctx.R1 = ctx.R1 & ctx.R0;
                            ctx.R0 = 1u;
                            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 255u);
                            ctx.R1 = (uint)((int)ctx.R6 >> 5);
                            ctx.R1 = ctx.R1 << 2;
                            ctx.R1 = ctx.R5 + ctx.R1;
                            ctx.R1 = Loads.Word(ctx.R1 + 92u);
                            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300AAu, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020300A0u, 4, true);
                                ctx.R0 = Loads.Word(ctx.R7 + 16u);
                                ctx.R1 = AddWithFlags(ctx, ctx.R6, 0u);
                                if (!CallOut(ctx, Funcs.FUN_0201C15C, 0x0201C15Cu, 0x020300AAu))
                                {
                                    return;
                                }
                            }
                            block = 0x020300AAu;
                            continue;

                        case 0x020300AAu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300A0u, 1, true);
                            ctx.R6 = ctx.R6 + 1u;
                            block = 0x020300ACu;
                            continue;

                        case 0x020300ACu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300A0u, 4, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            // The limit for this loop is the byte at offset 24 of the structure
                            // saved at SP+4.
                            ctx.R0 = Memory.Read8(ctx.R0 + 24u);
                            uint index = ctx.R6;
                            uint limit = ctx.R0;
                            uint diff = index - limit;
                            ctx.N = (int)diff < 0;
                            ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203008Cu, true);
                                block = 0x0203008Cu;
                                continue;
                            }
                            block = 0x020300B4u;
                            continue;
                        }

                        case 0x020300B4u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300A0u, 2, true);
                            // Only slot 3 chooses a constant to store in its slot structure; every
                            // other slot goes straight to 0x020300CE.
                            CompareWithFlags(ctx, ctx.R4, 3u);
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300CEu, true);
                                block = 0x020300CEu;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300A0u, 4, true) + CPUTiming.FetchCycles(0x020300C0u, 2, true);
                            ctx.R0 = Loads.Word(ctx.R13);
                            // 1 << 14 tests bit 14 (0x4000) of the halfword at offset 10 of the
                            // structure saved at SP+0; set selects 0x0202F73D and clear selects
                            // 0x0202F741.
                            ctx.R1 = Loads.Halfword(ctx.R0 + 10u);
                            ctx.R0 = 1u;
                            ctx.C = false;
                            ctx.R0 = ctx.R0 << 14;
                            uint masked = ctx.R0 & ctx.R1;
                            ctx.N = (int)masked < 0;
                            ctx.Z = masked == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300C8u, true);
                                block = 0x020300C8u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 2, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030138u);
                            ctx.R1 = 0x0202F73Du;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020300CAu, true);
                            block = 0x020300CAu;
                            continue;
                        }

                        case 0x020300C8u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 1, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203013Cu);
                            ctx.R1 = 0x0202F741u;
                            block = 0x020300CAu;
                            continue;

                        case 0x020300CAu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 2, true);
                            ctx.R0 = Loads.Word(ctx.R7 + 16u);
                            // Stores the chosen constant at offset 12 of the slot structure,
                            // reached through R7 + 16.
                            Memory.Write32(ctx.R0 + 12u, ctx.R1);
                            block = 0x020300CEu;
                            continue;

                        case 0x020300CEu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 4, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 8u);
                            ctx.R1 = Loads.Word(ctx.R7 + 16u);
                            // Each slot with a nonzero entry word reaches this call to
                            // FUN_0201C268, unless an earlier call unwinds, with R0 the address at
                            // SP+8 and R1 the slot pointer.
                            if (!CallOut(ctx, Funcs.FUN_0201C268, 0x0201C268u, 0x020300D6u))
                            {
                                return;
                            }
                            block = 0x020300D6u;
                            continue;

                        case 0x020300D6u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 3, true);
                            // Slots 0 to 4 are processed; at R4 = 5 the loop ends.
                            ctx.R4 = ctx.R4 + 1u;
                            ctx.C = ctx.R4 >= 5u;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030014u, true);
                                block = 0x02030014u;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300C0u, 2, true);
                            // Stores the mask at object offset 38, where the next run's loop reads
                            // it; e.g. nonzero entries in slots 0 and 3 give 1 | 8 = 9.
                            ctx.R0 = Loads.Word(ctx.R13 + 12u);
                            Memory.Write16(ctx.R5 + 38u, (ushort)ctx.R0);
                            block = 0x020300E0u;
                            continue;

                        case 0x020300E0u:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300E0u, 5, true);
                            // Reached whether or not the slot loop ran; FUN_02030140 gets R0 the
                            // object and R1 the object's address + 44.
                            ctx.R1 = ctx.R5;
                            ctx.R0 = ctx.R5;
                            ctx.R1 = AddWithFlags(ctx, ctx.R1, 44u);
                            if (!CallOut(ctx, Funcs.FUN_02030140, 0x02030140u, 0x020300EAu))
                            {
                                return;
                            }
                            block = 0x020300EAu;
                            continue;

                        case 0x020300EAu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300E0u, 6, true);
                            ctx.R0 = Loads.Word(ctx.R5 + 48u);
                            Memory.Write32(ctx.R5 + 48u, ctx.R0);
                            // Bit 1 of the halfword at 36 becomes R2 as 1 or 0 for the next block.
                            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
                            ctx.R0 = ctx.R0 << 30;
                            uint bit = ctx.R0 >> 31;
                            ctx.Z = bit == 0u;
                            ctx.R0 = bit;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020300FAu, true);
                                block = 0x020300FAu;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300E0u, 2, true);
                            ctx.R2 = 1u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020300FCu, true);
                            block = 0x020300FCu;
                            continue;
                        }

                        case 0x020300FAu:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300E0u, 1, true);
                            ctx.R2 = 0u;
                            block = 0x020300FCu;
                            continue;

                        case 0x020300FCu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020300E0u, 2, true) + CPUTiming.FetchCycles(0x02030100u, 11, true);
                            ctx.R1 = Loads.Halfword(ctx.R5 + 36u);
                            ctx.R0 = 2u;
                            // The <<16, >>16, <<31, >>30 chain turns R2 into (R2 & 1) << 1, that
                            // is 2 or 0, which replaces bit 1 after it is cleared.
                            ctx.R1 = ctx.R1 & ~ctx.R0;
                            ctx.R0 = ctx.R2 << 16;
                            ctx.R0 = ctx.R0 >> 16;
                            ctx.R0 = ctx.R0 << 31;
                            ctx.R0 = ctx.R0 >> 30;
                            ctx.R0 = ctx.R0 | ctx.R1;
                            Memory.Write16(ctx.R5 + 36u, (ushort)ctx.R0);
                            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
                            // Bit 2 of the refreshed halfword is read the same way into R2 as 1 or
                            // 0.
                            ctx.R0 = ctx.R0 << 29;
                            uint bit = ctx.R0 >> 31;
                            ctx.Z = bit == 0u;
                            ctx.R0 = bit;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203011Au, true);
                                block = 0x0203011Au;
                                continue;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030100u, 2, true);
                            ctx.R2 = 1u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203011Cu, true);
                            block = 0x0203011Cu;
                            continue;
                        }

                        case 0x0203011Au:
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030100u, 1, true);
                            ctx.R2 = 0u;
                            block = 0x0203011Cu;
                            continue;

                        case 0x0203011Cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030100u, 2, true) + CPUTiming.FetchCycles(0x02030120u, 7, true);
                            ctx.R1 = Loads.Halfword(ctx.R5 + 36u);
                            ctx.R0 = 4u;
                            // Shifting left 31 then right 29 yields (R2 & 1) << 2, that is 4 or 0,
                            // which replaces bit 2 after it is cleared; only the low 16 bits are
                            // stored.
                            ctx.R1 = ctx.R1 & ~ctx.R0;
                            ctx.R0 = ctx.R2 << 16;
                            ctx.R0 = ctx.R0 >> 16;
                            ctx.R0 = ctx.R0 << 31;
                            uint shifted = ctx.R0 >> 29;
                            ctx.C = (ctx.R0 & 0x10000000u) != 0u;
                            ctx.R0 = shifted;
                            uint merged = ctx.R0 | ctx.R1;
                            ctx.N = (int)merged < 0;
                            ctx.Z = merged == 0u;
                            ctx.R0 = merged;
                            Memory.Write16(ctx.R5 + 36u, (ushort)ctx.R0);
                            block = 0x0203012Eu;
                            continue;
                        }

                        case 0x0203012Eu:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02030120u, 2, true);
                            // Drops the 20 bytes of locals first, so SP points at the registers
                            // pushed by the entry block.
                            ctx.R13 = ctx.R13 + 20u;
                            uint frame = ctx.R13;
                            ctx.R4 = Memory.Read32(frame);
                            ctx.R5 = Memory.Read32(frame + 4u);
                            ctx.R6 = Memory.Read32(frame + 8u);
                            ctx.R7 = Memory.Read32(frame + 12u);
                            // The saved link value is popped as the return address rather than
                            // into R14, so R14 keeps its current value.
                            uint returnAddress = Memory.Read32(frame + 16u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                            ctx.R13 = frame + 20u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                            uint target = returnAddress & 0xFFFFFFFEu;
                            // Returning to the caller's address ends the run normally; the state
                            // bit comes from bit 0 of the popped address.
                            if (target == returnTag)
                            {
                                RestoreThumbState(ctx, returnAddress);
                                return;
                            }
                            // A popped address equal to one of this routine's block labels
                            // continues there instead of leaving; 0x0203004E and 0x020300EA are
                            // not in that set.
                            if (IsLocalTarget(target))
                            {
                                block = target;
                                continue;
                            }
                            // target - 0x0202FFB2 < 0x18E holds for 0x0202FFB2 through 0x0203013F,
                            // so an address inside this routine that is no block label raises
                            // JumpError; the entry address 0x0202FFB0 wraps to a huge difference
                            // and passes on.
                            if (target - 0x0202FFB2u < 0x18Eu)
                            {
                                throw Recomp.JumpError("FUN_0202FFB0", 0x02030130u, returnAddress);
                            }
                            // Any other address goes to Recomp.IndirectJump, then Recomp.TailJump
                            // gets the link value read before that jump together with returnTag.
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, linkRegister, returnTag);
                            RestoreThumbState(ctx, returnAddress);
                            return;
                        }
                    }
                }

                // Records the block with Recomp.NoteBlock and calls Recomp.HandleEvents once the
                // cycle count reaches the next scheduled event; it runs at the entry block and at
                // the heads of the three loops, so long loops still reach event handling.
                static void MarkBlock(RecompContext ctx, uint address)
                {
                    Recomp.NoteBlock(ctx, address);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, address);
                    }
                }

                // Adds with ARM flags: C is the unsigned carry and V the signed overflow; e.g.
                // 0xFFFFFFFF + 1 gives 0 with Z and C set, and 0x7FFFFFFF + 1 gives 0x80000000
                // with N and V set.
                static uint AddWithFlags(RecompContext ctx, uint left, uint right)
                {
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < left;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    return sum;
                }

                // Subtracts and keeps only the flags; C means no borrow (left >= right unsigned)
                // and V signed overflow; e.g. 3 against 3 sets Z and C, and 0 against 1 sets N
                // only.
                static void CompareWithFlags(RecompContext ctx, uint left, uint right)
                {
                    uint diff = left - right;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                }

                // Charges the jump, sets R14 to the return site with bit 0 set, which on ARM marks
                // Thumb code, wraps the call in PushActiveCall and PopActiveCall, and returns true
                // unless an unwind is in progress that TryResumeAt does not accept for this site.
                static bool CallOut(RecompContext ctx, Action<RecompContext> function, uint target, uint site)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                    ctx.R14 = site + 1u;
                    Recomp.PushActiveCall(site);
                    function(ctx);
                    Recomp.PopActiveCall();
                    return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
                }

                // Block labels the epilogue may jump to; it leaves out the entry address and the
                // call return sites 0x0203004E and 0x020300EA.
                static bool IsLocalTarget(uint target) => target is
                    0x0202FFCCu or 0x0202FFCEu or 0x0202FFDCu or 0x02030014u or 0x0203002Cu or
                    0x0203005Eu or 0x0203007Cu or 0x0203007Eu or 0x02030088u or 0x0203008Cu or
                    0x020300AAu or 0x020300ACu or 0x020300B4u or 0x020300C8u or 0x020300CAu or
                    0x020300CEu or 0x020300D6u or 0x020300E0u or 0x020300FAu or 0x020300FCu or
                    0x0203011Au or 0x0203011Cu or 0x0203012Eu;

                // Last step of both exits that return from the method, so the caller continues in
                // the state the popped address selects.
                static void RestoreThumbState(RecompContext ctx, uint returnAddress)
                {
                    // Clears CPSR bit 5, then sets it from bit 0 of the popped return address.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnAddress & 1u) << 5, 255);
                }
            }
        }
    }
}
