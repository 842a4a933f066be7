/*
 * Three routines share one object layout: sixteen 48-byte records starting at offset 36, a
 * current-record pointer at offset 32, and a word at offset 804 just past the table. FUN_020DB084
 * walks the records in a circle from a given record. It returns the next record whose word at +4
 * equals a key, or differs from it when R3 is zero, or 0 if none does. FUN_020DB0DC picks a record
 * by matching a key read from its argument, calls slot +8 of that record's function table, and on
 * a nonzero result stores the record at offset 32 and the key at offset 804. FUN_020DB0D0 forwards
 * a call to slot +4 of the table of the record stored at offset 32. Each routine emulates Thumb
 * code one block at a time, charges cycles to the scheduler, can resume mid-function after an
 * unwind, and returns through the popped or linked address.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // rom: ARM9.bin from 0211A400-02133DA4
            public static void FUN_020DB084(RecompContext ctx)
            {
                // The entry is noted before the resume check, so fresh calls and resumed calls are
                // both recorded.
                Recomp.NoteEntry(0x20db084u);
                // funcExit is the caller's return address with the Thumb bit cleared; the final
                // dispatch compares against it to tell a normal return from a jump elsewhere.
                uint funcExit = ctx.R14 & ~1u;
                uint block = 0x20db084u;
                // When an unwind left a resume point inside this function, execution restarts at
                // that block instead of the entry; TakePendingResume is tried for each resumable
                // block address in turn, and the first match wins.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20db090u))
                        block = 0x20db090u;
                    else if (Recomp.TakePendingResume(0x20db09eu))
                        block = 0x20db09eu;
                    else if (Recomp.TakePendingResume(0x20db0a6u))
                        block = 0x20db0a6u;
                    else if (Recomp.TakePendingResume(0x20db0b0u))
                        block = 0x20db0b0u;
                    else if (Recomp.TakePendingResume(0x20db0b2u))
                        block = 0x20db0b2u;
                    else if (Recomp.TakePendingResume(0x20db0bau))
                        block = 0x20db0bau;
                    else if (Recomp.TakePendingResume(0x20db0c2u))
                        block = 0x20db0c2u;
                    else if (Recomp.TakePendingResume(0x20db0c8u))
                        block = 0x20db0c8u;
                }

                // Each case emulates one basic block and sets block to its successor; 0 ends the
                // loop.
                while (block != 0)
                {
                    switch (block)
                    {
                        case 0x20db084u:
                        {
                            // Block: 020db084
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db080u, 3, true);
                            // Only this entry and the loop head at 0x20db09e note the block and
                            // check events, so a long scan still yields to due events once per
                            // record visited.
                            Recomp.NoteBlock(ctx, 0x20db084u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db084u);
                            // Pushes R4-R7 as a descending four-word block; block 0x20db0c8 pops
                            // them in the same order.
                            uint stackBase = ctx.R13 - 16;
                            Memory.Write32(stackBase, ctx.R4);
                            Memory.Write32(stackBase + 4, ctx.R5);
                            Memory.Write32(stackBase + 8, ctx.R6);
                            Memory.Write32(stackBase + 12, ctx.R7);
                            // The four consecutive stores get the SequentialSaving credit
                            // subtracted, instead of being charged as four separate accesses.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 4, true);
                            ctx.R13 = stackBase;
                            // R1 is the record to start after; when it is 0 it becomes R0 + 0xbd*4
                            // = R0 + 756, the last record (36 + 15*48), so the first advance wraps
                            // to R0 + 36 and the scan covers every record, ending with the last.
                            ctx.Z = ctx.R1 == 0;
                            // A taken branch is charged JumpCycles; the fall-through path is
                            // charged instead for fetching the extra instructions it runs. Both
                            // paths continue at 0x20db090.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db090u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db080u, 3, true);
                                ctx.R1 = 0xbdu;
                                ctx.R1 = ctx.R1 << 2;
                                ctx.R1 = ctx.R0 + ctx.R1;
                            }
                            block = 0x20db090u;
                            break;
                        }

                        case 0x20db090u:
                        {
                            // Block: 020db090
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db080u, 7, true);
                            // Loop setup: R6 = R0 + 0xc9*4 = R0 + 804 is the end of the table (36
                            // + 16*48), R4 = R0 + 36 is the first record, R5 walks from R1, and R7
                            // holds 1 as the match flag.
                            ctx.R6 = 0xc9u;
                            ctx.R4 = ctx.R0;
                            ctx.R6 = ctx.R6 << 2;
                            ctx.R5 = ctx.R1;
                            ctx.R4 = ctx.R4 + 36;
                            ctx.R7 = 0x1u;
                            ctx.R6 = ctx.R0 + ctx.R6;
                            block = 0x20db09eu;
                            break;
                        }

                        case 0x20db09eu:
                        {
                            // Block: 020db09e
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db080u, 1, true) + CPUTiming.FetchCycles(0x20db0a0u, 2, true);
                            Recomp.NoteBlock(ctx, 0x20db09eu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db09eu);
                            // Steps to the next 48-byte record; an unsigned result at or past R6
                            // wraps to the first record, so R0 + 756 + 48 = R0 + 804 goes to R0 +
                            // 36.
                            ctx.R5 = ctx.R5 + 48;
                            ctx.C = ctx.R5 >= ctx.R6;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0a6u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 1, true);
                                ctx.R5 = ctx.R4;
                            }
                            block = 0x20db0a6u;
                            break;
                        }

                        case 0x20db0a6u:
                        {
                            // Block: 020db0a6
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 3, true);
                            // R0 becomes 1 when the record's word at +4 equals the key in R2, or 0
                            // by way of block 0x20db0b0.
                            ctx.R0 = Loads.Word(ctx.R5 + 4);
                            ctx.Z = ctx.R0 - ctx.R2 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0b0u, true);
                                block = 0x20db0b0u;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 2, true);
                                ctx.R0 = ctx.R7;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0b2u, true);
                                block = 0x20db0b2u;
                            }
                            break;
                        }

                        case 0x20db0b0u:
                        {
                            // Block: 020db0b0
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 1, true);
                            ctx.R0 = 0x0u;
                            block = 0x20db0b2u;
                            break;
                        }

                        case 0x20db0b2u:
                        {
                            // Block: 020db0b2
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 2, true);
                            // Blocks 0x20db0b2 and 0x20db0ba return the current record in two
                            // cases: R3 is nonzero and the record matched, or R3 is zero and it
                            // did not match. All other cases go on to the stop test at 0x20db0c2.
                            ctx.Z = ctx.R3 == 0;
                            block = 0x20db0bau;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0bau, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 2, true);
                                ctx.Z = ctx.R0 == 0;
                                if (!ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0c8u, true);
                                    block = 0x20db0c8u;
                                }
                            }
                            break;
                        }

                        case 0x20db0bau:
                        {
                            // Block: 020db0ba
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 2, true);
                            // Reached either with R3 zero, or with R3 nonzero and no match; this
                            // second R3 test separates the two.
                            ctx.Z = ctx.R3 == 0;
                            block = 0x20db0c2u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0c2u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0a0u, 1, true) + CPUTiming.FetchCycles(0x20db0c0u, 1, true);
                                ctx.Z = ctx.R0 == 0;
                                if (ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20db0c8u, true);
                                    block = 0x20db0c8u;
                                }
                            }
                            break;
                        }

                        case 0x20db0c2u:
                        {
                            // Block: 020db0c2
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0c0u, 2, true);
                            // The scan ends after checking the start record R1 itself; R5 is then
                            // cleared so 0 is returned. Example: R1 = R0+132 checks R0+180 through
                            // R0+756, wraps to R0+36, and stops after R0+132. R1 must be 0 or one
                            // of the record addresses for this equality ever to hold.
                            ctx.Z = ctx.R5 - ctx.R1 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db09eu, true);
                                block = 0x20db09eu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0c0u, 1, true);
                            ctx.R5 = 0x0u;
                            block = 0x20db0c8u;
                            break;
                        }

                        case 0x20db0c8u:
                        {
                            // Block: 020db0c8
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20db0c0u, 3, true);
                            // Moves R5 into R0 with flags, so N and Z describe the returned
                            // pointer; 0 means no record was found.
                            uint value = ctx.R5;
                            uint result = value + 0;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < value;
                            ctx.V = ((value ^ result) & (0 ^ result)) >> 31 != 0;
                            ctx.R0 = result;
                            // Pops R4-R7 saved at entry, then returns through R14, which this
                            // function never changes.
                            uint stackTop = ctx.R13;
                            ctx.R4 = Memory.Read32(stackTop);
                            ctx.R5 = Memory.Read32(stackTop + 4);
                            ctx.R6 = Memory.Read32(stackTop + 8);
                            ctx.R7 = Memory.Read32(stackTop + 12);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 4, false);
                            ctx.R13 = stackTop + 16;
                            uint returnAddress = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                            uint target = returnAddress & ~1u;
                            // A return to the caller's own address ends the loop normally.
                            if (target == funcExit)
                            {
                                block = 0;
                                break;
                            }

                            // A return address that starts one of this function's blocks continues
                            // here. One inside the function's address range but not on a block
                            // start raises JumpError. Any other address goes through IndirectJump,
                            // then TailJump with the original link register.
                            switch (target)
                            {
                                case 0x20db090u:
                                case 0x20db09eu:
                                case 0x20db0a6u:
                                case 0x20db0b0u:
                                case 0x20db0b2u:
                                case 0x20db0bau:
                                case 0x20db0c2u:
                                case 0x20db0c8u:
                                    block = target;
                                    break;

                                default:
                                    if (target >= 0x20db086u && target <= 0x20db0cdu)
                                        throw Recomp.JumpError("FUN_020DB084", 0x20db0ccu, returnAddress);
                                    uint savedLr = ctx.R14;
                                    Recomp.IndirectJump(ctx, returnAddress);
                                    Recomp.TailJump(ctx, savedLr, funcExit);
                                    block = 0;
                                    break;
                            }
                            break;
                        }
                    }
                }

                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and
                // leaves the other bits as they were, so execution continues in the instruction
                // set that address names.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0b11111111);
            }

            // rom: ARM9.bin from 0211A400-02133DA4
            public static void FUN_020DB0D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20db0d0u);
                uint funcExit = ctx.R14 & ~1u;
                // The only resume point is the instruction after the call, so a pending resume
                // there skips the push and the call and goes straight to the pop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20db0dau))
                {
                    // Block: 020db0d0
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0c0u, 5, true);
                    Recomp.NoteBlock(ctx, 0x20db0d0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db0d0u);
                    // Pushes R3 and R14 as a two-word block; the pop reads the saved R14 back as
                    // the return address, and R3 is restored unchanged.
                    uint stackBase = ctx.R13 - 8;
                    Memory.Write32(stackBase, ctx.R3);
                    Memory.Write32(stackBase + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 2, true);
                    ctx.R13 = stackBase;
                    // Follows three words: R0+32 gives the current record, its +12 gives a
                    // function table, and slot +4 of that table gives the target. R0 and R1 reach
                    // the callee unchanged, and R2 also holds the target.
                    ctx.R2 = Loads.Word(ctx.R0 + 32);
                    ctx.R2 = Loads.Word(ctx.R2 + 12);
                    ctx.R2 = Loads.Word(ctx.R2 + 4);
                    uint callTarget = ctx.R2;
                    // The link value is the address after the call with bit 0 set, which marks a
                    // Thumb return.
                    ctx.R14 = 0x20db0dbu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                    Recomp.LookupFunc(callTarget)(ctx);
                    // If the callee started an unwind that cannot resume at 0x20db0da, this frame
                    // is left at once, with its two pushed words still on the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20db0dau))
                        return;
                }

                uint returnAddress;
                // The callee's R0 is left as this function's result; the pop touches only R3, SP
                // and the return address.
                while (true)
                {
                    // Block: 020db0da
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20db0c0u, 1, true);
                    uint stackTop = ctx.R13;
                    ctx.R3 = Memory.Read32(stackTop);
                    returnAddress = Memory.Read32(stackTop + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 2, false);
                    ctx.R13 = stackTop + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                    uint target = returnAddress & ~1u;
                    if (target != funcExit)
                    {
                        // A popped address equal to the pop block itself runs the pop again
                        // instead of leaving.
                        if (target == 0x20db0dau)
                            continue;
                        // Any other address inside this function's range is not a valid target and
                        // raises JumpError; addresses outside it go through IndirectJump and
                        // TailJump.
                        if (target >= 0x20db0d2u && target <= 0x20db0dbu)
                            throw Recomp.JumpError("FUN_020DB0D0", 0x20db0dau, returnAddress);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, savedLr, funcExit);
                    }
                    break;
                }

                // The Thumb bit comes from the popped return address, not from R14, because the
                // return goes through the saved value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnAddress & 1u) << 5, 0b11111111);
            }

            // rom: ARM9.bin from 0211A400-02133DA4
            public static void FUN_020DB0DC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20db0dcu);
                uint funcExit = ctx.R14 & ~1u;
                uint block = 0x20db0dcu;
                if (Recomp.HasPendingResume)
                {
                    // Resume points include 0x20db154, the instruction after the table call, as
                    // well as the loop blocks.
                    if (Recomp.TakePendingResume(0x20db102u))
                        block = 0x20db102u;
                    else if (Recomp.TakePendingResume(0x20db112u))
                        block = 0x20db112u;
                    else if (Recomp.TakePendingResume(0x20db124u))
                        block = 0x20db124u;
                    else if (Recomp.TakePendingResume(0x20db130u))
                        block = 0x20db130u;
                    else if (Recomp.TakePendingResume(0x20db132u))
                        block = 0x20db132u;
                    else if (Recomp.TakePendingResume(0x20db136u))
                        block = 0x20db136u;
                    else if (Recomp.TakePendingResume(0x20db13cu))
                        block = 0x20db13cu;
                    else if (Recomp.TakePendingResume(0x20db142u))
                        block = 0x20db142u;
                    else if (Recomp.TakePendingResume(0x20db154u))
                        block = 0x20db154u;
                    else if (Recomp.TakePendingResume(0x20db166u))
                        block = 0x20db166u;
                }

                // Initialised so the read after the loop compiles; every path that reaches block 0
                // from the loop first assigns it in block 0x20db166.
                uint returnAddress = 0;
                while (block != 0)
                {
                    switch (block)
                    {
                        case 0x20db0dcu:
                        {
                            // Block: 020db0dc
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0c0u, 2, true) + CPUTiming.FetchCycles(0x20db0e0u, 8, true);
                            Recomp.NoteBlock(ctx, 0x20db0dcu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db0dcu);
                            // Pushes R3-R7 and R14, then opens a 16-byte frame: [sp] holds the
                            // object from R0, [sp+4] the argument R1, [sp+8] the chosen record
                            // (starts at 0), and [sp+12] the record under test.
                            uint stackBase = ctx.R13 - 24;
                            Memory.Write32(stackBase, ctx.R3);
                            Memory.Write32(stackBase + 4, ctx.R4);
                            Memory.Write32(stackBase + 8, ctx.R5);
                            Memory.Write32(stackBase + 12, ctx.R6);
                            Memory.Write32(stackBase + 16, ctx.R7);
                            Memory.Write32(stackBase + 20, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 6, true);
                            ctx.R13 = stackBase;
                            ctx.R13 = ctx.R13 - 16;
                            Memory.Write32(ctx.R13, ctx.R0);
                            // R12 carries the return value and starts at 0, so every exit that
                            // skips the call returns 0.
                            ctx.R0 = 0x0u;
                            ctx.R12 = ctx.R0;
                            ctx.R0 = ctx.R1;
                            // The key R4 is the argument's word at +68; a zero key jumps straight
                            // to the exit and returns 0.
                            ctx.R4 = Loads.Word(ctx.R0 + 68);
                            Memory.Write32(ctx.R13 + 4, ctx.R1);
                            uint value = ctx.R4;
                            uint result = value - 0;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = value >= 0;
                            ctx.V = ((value ^ 0) & (value ^ result)) >> 31 != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db166u, true);
                                block = 0x20db166u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db0e0u, 8, true) + CPUTiming.FetchCycles(0x20db100u, 1, true);
                            // R7 = 2 << 30 = 0x80000000, the high bit. R6 keeps only the key's
                            // high bit, R2 is the record index starting at 0, and R1 = object + 36
                            // is the first record.
                            ctx.R7 = 0x2u;
                            ctx.R1 = Loads.Word(ctx.R13);
                            ctx.R0 = ctx.R12;
                            ctx.R7 = ctx.R7 << 30;
                            ctx.R6 = ctx.R4;
                            Memory.Write32(ctx.R13 + 8, ctx.R0);
                            ctx.R2 = ctx.R12;
                            ctx.R6 = ctx.R6 & ctx.R7;
                            ctx.R1 = ctx.R1 + 36;
                            block = 0x20db102u;
                            break;
                        }

                        case 0x20db102u:
                        {
                            // Block: 020db102
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db100u, 7, true);
                            Recomp.NoteBlock(ctx, 0x20db102u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db102u);
                            // Record address = base + index*48; for example, index 3 gives object
                            // + 36 + 144 = object + 180. A word at +4 equal to the key picks this
                            // record at once, by way of 0x20db132.
                            ctx.R0 = 0x30u;
                            uint product = ctx.R2 * ctx.R0;
                            ctx.R0 = product;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            ctx.R3 = Loads.Word(ctx.R0 + 4);
                            Memory.Write32(ctx.R13 + 12, ctx.R0);
                            ctx.Z = ctx.R3 - ctx.R4 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db112u, true);
                                block = 0x20db112u;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db100u, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db132u, true);
                                block = 0x20db132u;
                            }
                            break;
                        }

                        case 0x20db112u:
                        {
                            // Block: 020db112
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db100u, 2, true);
                            // Without an exact match, a record is considered only when both the
                            // key and the record's word have the high bit set. R5 becomes 1 when
                            // the record's word is exactly 0x80000000.
                            ctx.Z = ctx.R6 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db13cu, true);
                                block = 0x20db13cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db100u, 3, true);
                            ctx.R0 = ctx.R3;
                            ctx.Z = (ctx.R0 & ctx.R7) == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db13cu, true);
                                block = 0x20db13cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db100u, 2, true) + CPUTiming.FetchCycles(0x20db120u, 1, true);
                            ctx.R5 = 0x1u;
                            ctx.Z = ctx.R3 - ctx.R7 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db124u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 1, true);
                                ctx.R5 = 0x0u;
                            }
                            block = 0x20db124u;
                            break;
                        }

                        case 0x20db124u:
                        {
                            // Block: 020db124
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 3, true);
                            // Charges the word read at 0x20db16c that supplies the constant
                            // compared with the key.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20db16cu);
                            ctx.R0 = 0x80400120u;
                            // For key 0x80400120, a high-bit record whose word is not exactly
                            // 0x80000000 is picked, and its word replaces R4. For any other
                            // high-bit key, only a record whose word is exactly 0x80000000 is
                            // picked, and R4 keeps the key.
                            ctx.Z = ctx.R4 - ctx.R0 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db136u, true);
                                block = 0x20db136u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 2, true);
                            ctx.Z = ctx.R5 == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db13cu, true);
                                block = 0x20db13cu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 1, true);
                            // R4 now holds the picked record's word, which block 0x20db154 writes
                            // to object+804 if the call succeeds.
                            ctx.R4 = ctx.R3;
                            block = 0x20db130u;
                            break;
                        }

                        case 0x20db130u:
                        {
                            // Block: 020db130
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 1, true);
                            Recomp.NoteBlock(ctx, 0x20db130u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20db130u);
                            // Reloads the record under test from [sp+12]; the exact-match path
                            // already has it in R0 and enters at 0x20db132 instead.
                            ctx.R0 = Loads.Word(ctx.R13 + 12);
                            block = 0x20db132u;
                            break;
                        }

                        case 0x20db132u:
                        {
                            // Block: 020db132
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 2, true);
                            // Storing the pick at [sp+8] ends the search, so the first qualifying
                            // record in index order wins.
                            Memory.Write32(ctx.R13 + 8, ctx.R0);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x20db142u, true);
                            block = 0x20db142u;
                            break;
                        }

                        case 0x20db136u:
                        {
                            // Block: 020db136
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 2, true);
                            ctx.Z = ctx.R5 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db13cu, true);
                                block = 0x20db13cu;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db130u, true);
                                block = 0x20db130u;
                            }
                            break;
                        }

                        case 0x20db13cu:
                        {
                            // Block: 020db13c
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db120u, 2, true) + CPUTiming.FetchCycles(0x20db140u, 1, true);
                            // The signed less-than test on index - 16 (N != V) keeps looping for
                            // indices 0 through 15. After sixteen records with no pick, [sp+8] is
                            // still 0.
                            ctx.R2 = ctx.R2 + 1;
                            uint value = ctx.R2;
                            uint result = value - 16;
                            ctx.N = (int)result < 0;
                            ctx.V = ((value ^ 16) & (value ^ result)) >> 31 != 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db102u, true);
                                block = 0x20db102u;
                                break;
                            }
                            block = 0x20db142u;
                            break;
                        }

                        case 0x20db142u:
                        {
                            // Block: 020db142
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db140u, 3, true);
                            // With no record picked, the function returns 0 in R12 and skips the
                            // call.
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            uint value = ctx.R0;
                            uint result = value - 0;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = value >= 0;
                            ctx.V = ((value ^ 0) & (value ^ result)) >> 31 != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db166u, true);
                                block = 0x20db166u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db140u, 6, true);
                            // Calls slot +8 of the function table at +12 of the picked record,
                            // passing the object in R0 and the original argument in R1; R2 also
                            // holds the target.
                            ctx.R2 = Loads.Word(ctx.R13 + 8);
                            ctx.R0 = Loads.Word(ctx.R13);
                            ctx.R2 = Loads.Word(ctx.R2 + 12);
                            ctx.R1 = Loads.Word(ctx.R13 + 4);
                            ctx.R2 = Loads.Word(ctx.R2 + 8);
                            uint callTarget = ctx.R2;
                            // The link value is the address after the call with bit 0 set, marking
                            // a Thumb return into block 0x20db154.
                            ctx.R14 = 0x20db155u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                            Recomp.LookupFunc(callTarget)(ctx);
                            // An unwind that cannot resume at 0x20db154 leaves this frame with its
                            // 16-byte locals and saved registers still on the stack.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20db154u))
                                return;
                            block = 0x20db154u;
                            break;
                        }

                        case 0x20db154u:
                        {
                            // Block: 020db154
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x20db140u, 3, true);
                            // The call's R0 becomes the return value. Only a nonzero result
                            // commits the pick: object+32 gets the record, and object+804 gets R4,
                            // which holds the key, or the picked record's word for the special
                            // key.
                            ctx.R12 = ctx.R0;
                            uint value = ctx.R0;
                            uint result = value - 0;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = value >= 0;
                            ctx.V = ((value ^ 0) & (value ^ result)) >> 31 != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x20db166u, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x20db140u, 3, true) + CPUTiming.FetchCycles(0x20db160u, 3, true);
                                ctx.R1 = Loads.Word(ctx.R13 + 8);
                                ctx.R0 = Loads.Word(ctx.R13);
                                Memory.Write32(ctx.R0 + 32, ctx.R1);
                                ctx.R1 = 0xc9u;
                                // Shifting left by two with flags gives 0xc9*4 = 804; C takes bit
                                // 30 of 0xc9, which is 0, and the flags are not read before the
                                // exit.
                                uint shifted = ctx.R1 << 2;
                                ctx.N = (int)shifted < 0;
                                ctx.Z = shifted == 0;
                                ctx.C = (ctx.R1 & (1u << (32 - 2))) != 0;
                                ctx.R1 = shifted;
                                Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
                            }
                            block = 0x20db166u;
                            break;
                        }

                        case 0x20db166u:
                        {
                            // Block: 020db166
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20db160u, 3, true);
                            // R12 becomes R0, the 16-byte frame is dropped, and then R3-R7 and the
                            // return address pushed at entry are popped in the same order.
                            ctx.R0 = ctx.R12;
                            ctx.R13 = ctx.R13 + 16;
                            uint stackTop = ctx.R13;
                            ctx.R3 = Memory.Read32(stackTop);
                            ctx.R4 = Memory.Read32(stackTop + 4);
                            ctx.R5 = Memory.Read32(stackTop + 8);
                            ctx.R6 = Memory.Read32(stackTop + 12);
                            ctx.R7 = Memory.Read32(stackTop + 16);
                            returnAddress = Memory.Read32(stackTop + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 6, false);
                            ctx.R13 = stackTop + 24;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                            uint target = returnAddress & ~1u;
                            if (target == funcExit)
                            {
                                block = 0;
                                break;
                            }

                            // Uses the same dispatch as the other routines: this function's block
                            // starts continue here, other addresses inside its range raise
                            // JumpError, and outside addresses go through IndirectJump and
                            // TailJump.
                            switch (target)
                            {
                                case 0x20db102u:
                                case 0x20db112u:
                                case 0x20db124u:
                                case 0x20db130u:
                                case 0x20db132u:
                                case 0x20db136u:
                                case 0x20db13cu:
                                case 0x20db142u:
                                case 0x20db154u:
                                case 0x20db166u:
                                    block = target;
                                    break;

                                default:
                                    if (target >= 0x20db0deu && target <= 0x20db16fu)
                                        throw Recomp.JumpError("FUN_020DB0DC", 0x20db16au, returnAddress);
                                    uint savedLr = ctx.R14;
                                    Recomp.IndirectJump(ctx, returnAddress);
                                    Recomp.TailJump(ctx, savedLr, funcExit);
                                    block = 0;
                                    break;
                            }
                            break;
                        }
                    }
                }

                // CPSR bit 5 is set from bit 0 of the popped return address; all other CPSR bits
                // keep their values.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnAddress & 1u) << 5, 0b11111111);
            }
        }
    }
}
