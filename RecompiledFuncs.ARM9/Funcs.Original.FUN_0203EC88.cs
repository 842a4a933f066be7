/*
 * Builds an array of 24-byte records from a table chosen by the record passed in R1, and stores
 * its pointer at offset 72 of the fixed State block. The function runs as one switch loop over
 * block addresses. Each case charges cycles to Scheduler.Cycles, works on the fields of ctx and on
 * a 32-byte local area under the stack, and sets `block` to the next case. After the fill, an
 * outer loop keeps only the table entries that pass a series of calls and value checks, and writes
 * one record for each into the array. It then stores counts derived from the number kept into
 * State, writes three fixed words, and returns through the popped link value.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0203EC88, Thumb, frame=24, regs=[r3, r4, r5, r6, r7, lr], locals=32
        public static void FUN_0203EC88(RecompContext ctx)
        {
            // Fixed base whose words at offsets 16, 20, 36 and 72 are written here; offset 72
            // holds the array pointer, and every record access reloads it from there.
            const uint State = 0x021324D0u;

            Recomp.NoteEntry(0x0203EC88u);
            // The Thumb bit is cleared so that it can be compared with the popped target at the
            // end; a target equal to this value is an ordinary return.
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 0x0203EC88u;

            // When a resume is pending, the first point that TakePendingResume accepts becomes the
            // starting block and the prologue is skipped. The list holds every call return site
            // and the branch targets.
            if (Recomp.HasPendingResume)
            {
                ReadOnlySpan<uint> resumePoints =
                [
                    0x0203EC98u, 0x0203ECB2u, 0x0203ECBEu, 0x0203ECD0u, 0x0203ECE2u, 0x0203ECE6u,
                    0x0203ECFCu, 0x0203ED02u, 0x0203ED12u, 0x0203ED1Cu, 0x0203ED26u, 0x0203ED2Eu,
                    0x0203ED38u, 0x0203ED40u, 0x0203ED4Au, 0x0203ED52u, 0x0203ED5Cu, 0x0203ED98u,
                    0x0203EDA2u, 0x0203EDA4u, 0x0203EDB6u, 0x0203EDC0u, 0x0203EDC2u, 0x0203EDD8u,
                    0x0203EDE2u, 0x0203EDEAu, 0x0203EDF8u,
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

            // Each case handles one block, sets `block` to its successor and breaks out of the
            // switch. Only the epilogue case returns normally; a Call that returns false leaves
            // the function at once.
            while (true)
            {
                switch (block)
                {
                    case 0x0203EC88u:
                    {
                        // Pushes r3–r7 and lr into the 24 bytes below SP, with lr highest at
                        // frame+20. This matches the read order of the pop in the epilogue.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EC80u, 8, true);
                        Tick(0x0203EC88u);
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        // Reserves 32 bytes of locals. The code uses offset 0 for the current
                        // first halfword, 4 for the count, 8 for the table pointer and 12 for the
                        // FUN_020C9E24 result. It also uses a buffer at 16, whose byte at 18 and
                        // word at 20 are read later, and a word at 28.
                        ctx.R13 = frame - 32u;
                        // R4 keeps the incoming R1 as the input record pointer. AddCV with 0 also
                        // clears C and V.
                        ctx.R4 = AddCV(ctx.R1, 0u);
                        ctx.R0 = 0u;
                        ctx.R1 = 0u;
                        ctx.N = false;
                        ctx.Z = true;
                        // R7 counts the records written to the array. Its starting value of 0 also
                        // produces the 0xFF fill byte below.
                        ctx.R7 = 0u;
                        if (!Call(Funcs.FUN_020C9E24, 0x020C9E24u, 0x0203EC98u, true)) return;
                        block = 0x0203EC98u;
                        break;
                    }

                    case 0x0203EC98u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EC80u, 4, true) + CPUTiming.FetchCycles(0x0203ECA0u, 9, true);
                        // The first call's result stays at sp+12; the filters for second-halfword
                        // values 6, 7 and 8 compare it with 0, 1 and 2.
                        Memory.Write32(ctx.R13 + 12u, ctx.R0);
                        // The halfword at R4+8, multiplied by 4, indexes a word table at
                        // 0x020E35F8. For example, 3 gives 0x020E3604, which is stored at sp+8 as
                        // the base of the entries to scan.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE10u);
                        ctx.R1 = 0x020E35F8u;
                        ctx.R0 = ctx.R0 << 2;
                        ctx.R0 = AddCV(ctx.R1, ctx.R0);
                        Memory.Write32(ctx.R13 + 8u, ctx.R0);
                        // The halfword at R4+10 is the entry count. It is kept at sp+4 and
                        // reloaded for every loop test and for the final State write.
                        ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 4u);
                        // The allocation size is count × 24 bytes, passed in R0 to FUN_02026998; a
                        // count of 5 requests 120 bytes.
                        ctx.R0 = ctx.R1 * 24u;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        if (!Call(Funcs.FUN_02026998, 0x02026998u, 0x0203ECB2u, true)) return;
                        block = 0x0203ECB2u;
                        break;

                    case 0x0203ECB2u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECA0u, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R3 = State;
                        ctx.R2 = 0u;
                        // The returned pointer becomes the array base at State+72.
                        Memory.Write32(ctx.R3 + 72u, ctx.R0);
                        // Because R7 is still 0, R0 becomes 0xFFFFFFFF, so each byte written in
                        // the fill loop is 0xFF. R6 holds the 24-byte stride. The loop jumps to
                        // its test first, so a count of 0 writes nothing.
                        ctx.R0 = ctx.R7 - 1u;
                        ctx.R6 = 24u;
                        block = Branch(0x0203ECD0u);
                        break;

                    case 0x0203ECBEu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECA0u, 1, true) + CPUTiming.FetchCycles(0x0203ECC0u, 8, true);
                        Tick(0x0203ECBEu);
                        ctx.R1 = ctx.R2;
                        // Record i starts at base + i × 24; for i = 2 that is base+48. Bytes 16
                        // and 17 of it are set to 0xFF, and the base is reloaded from State+72
                        // before each write.
                        ctx.R5 = Loads.Word(ctx.R3 + 72u);
                        ctx.R1 = ctx.R6 * ctx.R1;
                        ctx.R5 = ctx.R5 + ctx.R1;
                        Memory.Write8(ctx.R5 + 16u, (byte)ctx.R0);
                        ctx.R5 = Loads.Word(ctx.R3 + 72u);
                        ctx.R2 = ctx.R2 + 1u;
                        ctx.R1 = ctx.R5 + ctx.R1;
                        Memory.Write8(ctx.R1 + 17u, (byte)ctx.R0);
                        block = 0x0203ECD0u;
                        break;

                    case 0x0203ECD0u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECC0u, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 4u);
                        // LessThan gives a signed comparison of the index with the count.
                        if (LessThan(ctx.R2, ctx.R1))
                        {
                            block = Branch(0x0203ECBEu);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECC0u, 3, true);
                        ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
                        // Only when the halfword at R4+4 equals 11 is 100 written to the word at
                        // 0x020FCDEC+20. On the other path Branch only charges jump cycles, and
                        // its result is discarded.
                        ctx.Z = ctx.R0 == 11u;
                        if (!ctx.Z)
                        {
                            Branch(0x0203ECE2u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECC0u, 2, true) + CPUTiming.FetchCycles(0x0203ECE0u, 1, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE18u);
                            ctx.R0 = 0x020FCDECu;
                            ctx.R1 = 100u;
                            Memory.Write32(ctx.R0 + 20u, ctx.R1);
                        }
                        block = 0x0203ECE2u;
                        break;

                    case 0x0203ECE2u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECE0u, 2, true);
                        // R6 indexes the entries at sp+8. Control goes to the test at 0x0203EDC2
                        // first, so a count of 0 runs no iteration.
                        ctx.R6 = 0u;
                        block = Branch(0x0203EDC2u);
                        break;

                    case 0x0203ECE6u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECE0u, 11, true);
                        Tick(0x0203ECE6u);
                        ctx.R0 = 0u;
                        // The word at sp+28 is cleared on every iteration, before FUN_0203C8C0
                        // receives the buffer at sp+16.
                        Memory.Write32(ctx.R13 + 28u, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 8u);
                        ctx.R1 = ctx.R6 << 2;
                        // R4 now points at entry R6 (the base at sp+8 plus R6 × 4) and no longer
                        // at the input record. Its first halfword goes to sp+0 and is passed to
                        // FUN_0203C8C0 together with R0 = sp+16.
                        ctx.R4 = AddCV(ctx.R0, ctx.R1);
                        ctx.N = (int)ctx.R4 < 0;
                        ctx.Z = ctx.R4 == 0u;
                        ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R13 + 16u;
                        if (!Call(Funcs.FUN_0203C8C0, 0x0203C8C0u, 0x0203ECFCu, true)) return;
                        block = 0x0203ECFCu;
                        break;

                    case 0x0203ECFCu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ECE0u, 2, true) + CPUTiming.FetchCycles(0x0203ED00u, 1, true);
                        ctx.R0 = Loads.Word(ctx.R13);
                        // FUN_0203E628 gets the first halfword. A zero result sends control to
                        // 0x0203EDC0, which skips the entry.
                        if (!Call(Funcs.FUN_0203E628, 0x0203E628u, 0x0203ED02u, true)) return;
                        block = 0x0203ED02u;
                        break;

                    case 0x0203ED02u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            block = Branch(0x0203EDC0u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 3, true);
                        // The entry's second halfword is held in R1. A value of 6 passes only when
                        // sp+12 is 0, 7 only when it is 1 and 8 only when it is 2; all other
                        // values pass these three checks.
                        ctx.R1 = Loads.Halfword(ctx.R4 + 2u);
                        ctx.Z = ctx.R1 == 6u;
                        if (!ctx.Z)
                        {
                            Branch(0x0203ED12u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 12u);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED12u;
                        break;

                    case 0x0203ED12u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 2, true);
                        ctx.Z = ctx.R1 == 7u;
                        if (!ctx.Z)
                        {
                            Branch(0x0203ED1Cu);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 12u);
                            ctx.Z = ctx.R0 == 1u;
                            if (!ctx.Z)
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED1Cu;
                        break;

                    case 0x0203ED1Cu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED00u, 2, true);
                        if (!Matches(ctx.R1, 8u))
                        {
                            Branch(0x0203ED26u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED20u, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 12u);
                            if (!Matches(ctx.R0, 2u))
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED26u;
                        break;

                    case 0x0203ED26u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED20u, 4, true);
                        ctx.R0 = 19u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R1 = 0u;
                        // If FUN_020C9E64(19, 0) returns zero, entries whose second halfword is 3
                        // are dropped. The next two blocks do the same with (19, 0) for value 4
                        // and (54, 0) for value 5. The call is repeated each time because R0 was
                        // overwritten.
                        if (!Call(Funcs.FUN_020C9E64, 0x020C9E64u, 0x0203ED2Eu, true)) return;
                        block = 0x0203ED2Eu;
                        break;

                    case 0x0203ED2Eu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED20u, 2, true);
                        if (!Matches(ctx.R0, 0u))
                        {
                            Branch(0x0203ED38u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED20u, 3, true);
                            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
                            if (Matches(ctx.R0, 3u))
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED38u;
                        break;

                    case 0x0203ED38u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED20u, 4, true);
                        ctx.R0 = 19u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R1 = 0u;
                        if (!Call(Funcs.FUN_020C9E64, 0x020C9E64u, 0x0203ED40u, true)) return;
                        block = 0x0203ED40u;
                        break;

                    case 0x0203ED40u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 2, true);
                        if (!Matches(ctx.R0, 0u))
                        {
                            Branch(0x0203ED4Au);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 3, true);
                            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
                            if (Matches(ctx.R0, 4u))
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED4Au;
                        break;

                    case 0x0203ED4Au:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 4, true);
                        ctx.R0 = 54u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R1 = 0u;
                        if (!Call(Funcs.FUN_020C9E64, 0x020C9E64u, 0x0203ED52u, true)) return;
                        block = 0x0203ED52u;
                        break;

                    case 0x0203ED52u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Branch(0x0203ED5Cu);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 3, true);
                            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
                            ctx.Z = ctx.R0 == 5u;
                            if (ctx.Z)
                            {
                                block = Branch(0x0203EDC0u);
                                break;
                            }
                        }
                        block = 0x0203ED5Cu;
                        break;

                    case 0x0203ED5Cu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED40u, 2, true) + CPUTiming.FetchCycles(0x0203ED60u, 16, true) + CPUTiming.FetchCycles(0x0203ED80u, 8, true);
                        // An entry that passes every check gets record R7 at byte offset R5 = R7 ×
                        // 24; the third kept entry (R7 = 2) lands at offset 48.
                        ctx.R0 = 24u;
                        ctx.R5 = ctx.R7;
                        ctx.R5 = ctx.R0 * ctx.R5;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        ctx.R0 = Loads.Word(ctx.R0 + 72u);
                        ctx.R1 = ctx.R0 + ctx.R5;
                        ctx.R0 = 0u;
                        // Fills the record: byte 16 is 0, byte 17 is the low byte of the table
                        // index R6, halfword 18 is the entry's second halfword, and word 0 is the
                        // byte at sp+18 from the buffer.
                        Memory.Write8(ctx.R1 + 16u, (byte)ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R1 = State;
                        ctx.R0 = Loads.Word(ctx.R0 + 72u);
                        ctx.R0 = ctx.R0 + ctx.R5;
                        Memory.Write8(ctx.R0 + 17u, (byte)ctx.R6);
                        ctx.R1 = Loads.Word(ctx.R1 + 72u);
                        ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
                        ctx.R1 = ctx.R1 + ctx.R5;
                        Memory.Write16(ctx.R1 + 18u, (ushort)ctx.R0);
                        ctx.R0 = ctx.R13 + 16u;
                        ctx.R1 = Memory.Read8(ctx.R0 + 2u);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        ctx.R0 = Loads.Word(ctx.R0 + 72u);
                        Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
                        ctx.R0 = ctx.R13 + 16u;
                        ctx.R0 = Memory.Read8(ctx.R0 + 2u);
                        // A word-0 value of 4 is rewritten as 5, and 5 as 4; other values stay as
                        // they are. Both rewrite paths reach 0x0203EDA2 with R1 = array base and
                        // R0 = the new value.
                        ctx.Z = ctx.R0 == 4u;
                        if (!ctx.Z)
                        {
                            block = Branch(0x0203ED98u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED80u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        ctx.R1 = Loads.Word(ctx.R0 + 72u);
                        ctx.R0 = 5u;
                        block = Branch(0x0203EDA2u);
                        break;

                    case 0x0203ED98u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED80u, 2, true);
                        ctx.Z = ctx.R0 == 5u;
                        if (!ctx.Z)
                        {
                            block = Branch(0x0203EDA4u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203ED80u, 2, true) + CPUTiming.FetchCycles(0x0203EDA0u, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        ctx.R1 = Loads.Word(ctx.R0 + 72u);
                        ctx.R0 = 4u;
                        block = 0x0203EDA2u;
                        break;

                    case 0x0203EDA2u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDA0u, 1, true);
                        Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
                        block = 0x0203EDA4u;
                        break;

                    case 0x0203EDA4u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDA0u, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R0 = State;
                        ctx.R0 = Loads.Word(ctx.R0 + 72u);
                        // Word 4 gets the first halfword saved at sp+0. FUN_0203D0CC is then
                        // called with R0 = the word at sp+20 and R1 = the second halfword.
                        ctx.R1 = AddCV(ctx.R0, ctx.R5);
                        ctx.N = (int)ctx.R1 < 0;
                        ctx.Z = ctx.R1 == 0u;
                        ctx.R0 = Loads.Word(ctx.R13);
                        Memory.Write32(ctx.R1 + 4u, ctx.R0);
                        ctx.R1 = Loads.Halfword(ctx.R4 + 2u);
                        ctx.R0 = Loads.Word(ctx.R13 + 20u);
                        if (!Call(Funcs.FUN_0203D0CC, 0x0203D0CCu, 0x0203EDB6u, true)) return;
                        block = 0x0203EDB6u;
                        break;

                    case 0x0203EDB6u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDA0u, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R1 = State;
                        // The call's result fills word 8. R7 advances only here, so the count
                        // covers only the entries that reached this point.
                        ctx.R7 = ctx.R7 + 1u;
                        ctx.R1 = Loads.Word(ctx.R1 + 72u);
                        ctx.R1 = ctx.R1 + ctx.R5;
                        Memory.Write32(ctx.R1 + 8u, ctx.R0);
                        block = 0x0203EDC0u;
                        break;

                    case 0x0203EDC0u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDC0u, 1, true);
                        // 0x0203EDC0 is the shared target for skipped entries as well as kept
                        // ones, and it moves R6 to the next table entry.
                        ctx.R6 = ctx.R6 + 1u;
                        block = 0x0203EDC2u;
                        break;

                    case 0x0203EDC2u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDC0u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 4u);
                        if (LessThan(ctx.R6, ctx.R0))
                        {
                            block = Branch(0x0203ECE6u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDC0u, 8, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                        ctx.R5 = State;
                        ctx.R6 = 0u;
                        // On loop exit, R0 still holds the count from sp+4, which is written to
                        // State+36. State+16 is cleared, and FUN_020185E8 is called with R0 =
                        // number kept and R1 = 6.
                        Memory.Write32(ctx.R5 + 36u, ctx.R0);
                        ctx.R0 = AddCV(ctx.R7, 0u);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 6u;
                        Memory.Write32(ctx.R5 + 16u, ctx.R6);
                        if (!Call(Funcs.FUN_020185E8, 0x020185E8u, 0x0203EDD8u, false)) return;
                        block = 0x0203EDD8u;
                        break;

                    case 0x0203EDD8u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDC0u, 3, true);
                        // State+20 gets the result minus 1, clamped to 0 when that is negative as
                        // signed. A result of 0 gives 0xFFFFFFFF, so 0 is stored and R4 becomes 0.
                        ctx.R4 = ctx.R0 - 1u;
                        ctx.N = (int)ctx.R4 < 0;
                        Memory.Write32(ctx.R5 + 20u, ctx.R4);
                        if (!ctx.N)
                        {
                            Branch(0x0203EDE2u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDC0u, 1, true) + CPUTiming.FetchCycles(0x0203EDE0u, 1, true);
                            ctx.R4 = ctx.R6;
                            Memory.Write32(ctx.R5 + 20u, ctx.R6);
                        }
                        block = 0x0203EDE2u;
                        break;

                    case 0x0203EDE2u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDE0u, 4, true);
                        ctx.R0 = AddCV(ctx.R7, 0u);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 6u;
                        // The same call is made again with the same arguments. Only its R1 result
                        // is tested next.
                        if (!Call(Funcs.FUN_020185E8, 0x020185E8u, 0x0203EDEAu, false)) return;
                        block = 0x0203EDEAu;
                        break;

                    case 0x0203EDEAu:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDE0u, 2, true);
                        // State+20 becomes R4 + 1 only when R1 is nonzero and R7 is greater than 6
                        // as signed. R7 = 6 makes Z true and skips the write, while R7 = 7 passes.
                        if (Matches(ctx.R1, 0u))
                        {
                            Branch(0x0203EDF8u);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDE0u, 2, true);
                            uint diff = ctx.R7 - 6u;
                            ctx.N = (int)diff < 0;
                            ctx.Z = diff == 0u;
                            ctx.C = ctx.R7 >= 6u;
                            ctx.V = (int)((ctx.R7 ^ 6u) & (ctx.R7 ^ diff)) < 0;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Branch(0x0203EDF8u);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EDE0u, 3, true);
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE14u);
                                ctx.R0 = State;
                                ctx.R4 = AddCV(ctx.R4, 1u);
                                Memory.Write32(ctx.R0 + 20u, ctx.R4);
                            }
                        }
                        block = 0x0203EDF8u;
                        break;

                    case 0x0203EDF8u:
                    {
                        // The epilogue stores 89, 16 and 0 into three fixed words before restoring
                        // registers.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203EDE0u, 4, true) + CPUTiming.FetchCycles(0x0203EE00u, 7, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE1Cu);
                        ctx.R0 = 0x021A4868u;
                        ctx.R1 = 89u;
                        Memory.Write32(ctx.R0, ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE20u);
                        ctx.R0 = 0x021A4838u;
                        ctx.R1 = 16u;
                        Memory.Write32(ctx.R0, ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EE24u);
                        ctx.R1 = 0x021A4820u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0u;
                        Memory.Write32(ctx.R1, ctx.R0);

                        // pop {r3-r7, pc}
                        ctx.R13 = ctx.R13 + 32u;
                        // Once the 32 bytes of locals are dropped, the six saved words are read
                        // back in the order they were pushed, with the return target last.
                        uint sp = ctx.R13;
                        ctx.R3 = Memory.Read32(sp);
                        ctx.R4 = Memory.Read32(sp + 4u);
                        ctx.R5 = Memory.Read32(sp + 8u);
                        ctx.R6 = Memory.Read32(sp + 12u);
                        ctx.R7 = Memory.Read32(sp + 16u);
                        uint target = Memory.Read32(sp + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                        ctx.R13 = sp + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);

                        uint destination = target & ~1u;
                        // A target other than the caller's return address is handled here.
                        // Addresses in this list are blocks of this function, so execution
                        // continues in the switch loop.
                        if (destination != returnAddress)
                        {
                            if (destination is 0x0203ECBEu or 0x0203ECD0u or 0x0203ECE2u or 0x0203ECE6u
                                or 0x0203ED12u or 0x0203ED1Cu or 0x0203ED26u or 0x0203ED38u
                                or 0x0203ED4Au or 0x0203ED5Cu or 0x0203ED98u or 0x0203EDA2u
                                or 0x0203EDA4u or 0x0203EDC0u or 0x0203EDC2u or 0x0203EDE2u
                                or 0x0203EDF8u)
                            {
                                block = destination;
                                break;
                            }
                            // The unsigned subtraction tests 0x0203EC8A ≤ destination <
                            // 0x0203EE28, and any address in that range that is not in the list
                            // throws. The entry address 0x0203EC88 wraps to a large value and so
                            // takes the indirect path.
                            if (destination - 0x0203EC8Au < 0x19Eu)
                            {
                                throw Recomp.JumpError("FUN_0203EC88", 0x0203EE0Cu, target);
                            }
                            // Any other target goes through IndirectJump, and then TailJump with
                            // the link register captured before the jump.
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        // CPSR bit 5 is the Thumb state bit, and it is replaced with bit 0 of the popped target.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                        return;
                    }
                }
            }

            // Records the block and runs pending events once Cycles reaches NextEvent. It is
            // called at the entry and at the body of each loop, so events can run during long
            // loops.
            void Tick(uint address)
            {
                Recomp.NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, address);
                }
            }

            // Charges jump cycles and returns the target so that the caller can assign it to
            // `block`. Several sites ignore the return value and use the call only for its cycle
            // charge.
            uint Branch(uint target)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                return target;
            }

            // Sets R14 to site + 1, so the low bit marks a Thumb return, and brackets the call
            // with PushActiveCall and PopActiveCall. It returns false only while unwinding when
            // TryResumeAt(site) fails; the caller then returns without running the epilogue.
            bool Call(Action<RecompContext> function, uint address, uint site, bool thumb)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(address, thumb);
                ctx.R14 = site + 1u;
                Recomp.PushActiveCall(site);
                function(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
            }

            // C is set on unsigned carry (sum < left) and V on signed overflow; N and Z are left
            // for callers to set afterwards. With right = 0 the sum equals left, so both C and V
            // become false.
            uint AddCV(uint left, uint right)
            {
                uint sum = left + right;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                return sum;
            }

            // Sets N and V from left − right and reports N ≠ V, which is a signed less-than; Z and
            // C are left unchanged. For left = 0x80000000 and right = 1, diff = 0x7FFFFFFF, N is
            // false and V is true, so the result is true.
            bool LessThan(uint left, uint right)
            {
                uint diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                return ctx.N != ctx.V;
            }

            // Sets Z, C and V from left − right, returns Z (equality) and leaves N unchanged.
            bool Matches(uint left, uint right)
            {
                uint diff = left - right;
                ctx.Z = diff == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                return ctx.Z;
            }
        }
    }
}
