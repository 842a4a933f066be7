/*
 * Runs a guest ARM routine on the shared register context by switching on guest block addresses in
 * a loop, and charges the scheduler's cycle counter as each block runs. The routine reads a 3-byte
 * header and the 3-byte records after it through a pointer held in its input structure. It marks
 * each record's index in a bitset inside that structure and calls other guest routines for each
 * record. It treats each callee's R1:R0 result as a 64-bit value, shifts it right by 12 and adds
 * it into sums kept in its own stack frame. Every call goes through CallAndResume, so an unwinding
 * callee can end this routine early, and a later entry can restart it at a listed block. At the
 * end it advances the input's record pointer, pops the saved registers, and either returns or
 * follows the popped address.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to point at the input structure: its first word is the record pointer,
            /// its bitset starts at offset 236, and its word at +4 leads to a table. R4–R7 are
            /// restored before the final jump.
            /// </summary>
            public static void FUN_0201DB8C(LibRecomp.RecompContext ctx)
            {
                // Runs before the resume check, so it is recorded both on a fresh call and on a
                // resumed one.
                LibRecomp.ARM9.Recomp.NoteEntry(33676172u);
                // The entry R14 with bit 0 cleared. Bit 0 only selects Thumb state, so the end of
                // the routine compares cleared addresses to decide whether the popped target is a
                // plain return.
                uint _branch_target_interworking = ctx.R14 & ~1u;
                // A fresh call starts at the entry block. The resume check below may replace it.
                uint block = 33676172u;
                // When a resume is pending, the first listed address that TakePendingResume
                // accepts becomes the starting block, and every block before it is skipped. If
                // none is accepted, execution starts at the entry block.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each entry is a case label below. Every return address this routine passes
                    // to CallAndResume is listed, along with the loop and polling targets.
                    System.ReadOnlySpan<uint> resumePoints =
                    [
                        33676214u, 33676240u, 33676338u, 33676356u, 33676382u, 33676408u, 33676434u, 33676460u,
                        33676486u, 33676512u, 33676538u, 33676564u, 33676576u, 33676582u, 33676588u, 33676614u,
                        33676634u, 33676658u, 33676682u, 33676706u, 33676730u, 33676754u, 33676778u, 33676802u,
                        33676826u, 33676850u, 33676874u, 33676898u, 33676932u, 33676946u, 33676952u, 33676956u,
                        33676970u, 33676982u, 33677006u, 33677030u, 33677054u, 33677078u, 33677102u, 33677126u,
                        33677150u, 33677174u, 33677192u, 33677204u,
                    ];
                    // Scanned in order. The first accepted address wins and the scan stops.
                    foreach (uint resumePoint in resumePoints)
                    {
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Each case runs one block. It then either sets block and continues, or returns
                // because a call reported an unwind.
                while (true)
                {
                    switch (block)
                    {
                        case 33676172u:
                        {
                            // Each block first charges the fetch cost of its instructions. Only
                            // the entry block, the loop head and the two polling blocks also call
                            // NoteBlock and check for due events.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676160u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676192u, 11, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33676172u);
                            // Events run once the counter reaches NextEvent. Checking at loop
                            // targets lets scheduled work run during long record loops and polling
                            // loops.
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33676172u);
                            }
                            // Pushes R4–R7 and R14 as five words below SP, with the lowest
                            // register at the lowest address. SequentialSaving for the five
                            // consecutive stores is then subtracted from the counter.
                            uint r13_0 = ctx.R13;
                            uint _postidx_0 = r13_0 - 20u;
                            NTRModern.ARM9.Memory.Write32(_postidx_0, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(_postidx_0 + 4u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(_postidx_0 + 8u, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(_postidx_0 + 12u, ctx.R7);
                            NTRModern.ARM9.Memory.Write32(_postidx_0 + 16u, ctx.R14);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_postidx_0, 5, true);
                            // SP is lowered only after all five stores, ending at SP−20 just as a
                            // pre-decrement push would.
                            ctx.R13 = r13_0 - 20u;
                            // Reserves 116 bytes. Frame layout: +0 input pointer, +4 index×100, +8
                            // the record's bitset word masked, +12 index byte, +16 loop counter,
                            // +20 record cursor, +24 record count, +28 base address, +32..+76
                            // twelve sums, +80..+112 nine sums.
                            ctx.R13 = ctx.R13 - 116u;
                            // The input pointer lives at SP+0. R0 is reused right away, so every
                            // later access to the input structure reloads it from here.
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                            // Follows input+4 and then that object's +4 word to reach a table
                            // address in R1.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                            ctx.R2 = 84u;
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                            ctx.R6 = 0u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);
                            ctx.R4 = 0u;
                            // base = table address + the offset stored at table+16. Later blocks
                            // index it by index×84; for example, index 3 gives base+252.
                            ctx.R0 = ctx.R1 + ctx.R0;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
                            // R1 becomes the record pointer stored in the input's first word.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            // Header byte 2 is the record count, saved at SP+24. Records start
                            // right after the 3-byte header.
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 2u);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                            uint _entries_start = ctx.R1 + 3u;
                            // C and V mirror an ARM add of 3 to R1: C is the unsigned carry out
                            // and V the signed overflow.
                            ctx.C = _entries_start < ctx.R1;
                            ctx.V = (int)((ctx.R1 ^ _entries_start) & (3u ^ _entries_start)) < 0;
                            ctx.R0 = _entries_start;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                            // Flags now read as after a flag-setting move of 0: N clear, Z set.
                            ctx.N = false;
                            ctx.Z = true;
                            // Arguments for FUN_01FF9814 are R0 = 0, R1 = SP+32 and R2 = 84. The
                            // 84 bytes from SP+32 end exactly at the frame's top and cover both
                            // sum arrays.
                            ctx.R0 = 0u;
                            ctx.R1 = ctx.R13 + 32u;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            // On false the callee is unwinding and this routine is not where it
                            // resumes, so it returns at once without restoring SP or the saved
                            // registers.
                            if (!CallAndResume(ctx, 33676214u, Funcs.FUN_01FF9814))
                            {
                                return;
                            }
                            block = 33676214u;
                            continue;
                        }
                        case 33676214u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676192u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676224u, 7, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33676916u);
                            // Writes 0, 1 and 0 to the words at 67109952, +12 and +20, then 2 to
                            // the first word again. R6 is still 0 from the entry block.
                            ctx.R1 = 67109952u;
                            ctx.R0 = 1u;
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(ctx.R1 + 12u, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R1 + 20u, ctx.R6);
                            ctx.R0 = 2u;
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                            ctx.R0 = 0u;
                            // The loop counter at SP+16 starts at 0.
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                            // Z together with the forced C forms an unsigned "higher" test, which
                            // reduces to count != 0. With no records the loop is skipped and
                            // control goes straight to the final fold at 33676970.
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = true;
                            if (ctx.C && !ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676240u, true);
                                block = 33676240u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676224u, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676970u, true);
                            block = 33676970u;
                            continue;
                        }
                        case 33676240u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33676224u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676256u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676288u, 2, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33676240u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33676240u);
                            }
                            // Each record is 3 bytes. Byte 1 is an index, used here for the
                            // bitset, the 100-byte slots and the 84-byte base entries.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                            ctx.R2 = 31u;
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 1u);
                            ctx.R3 = 100u;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                            // The index splits into a bitset word offset (index>>5)×4 and a bit
                            // index&31. For example, index 37 gives offset 4 and mask 1<<5 = 0x20.
                            ctx.R0 = ctx.R0 >> 5;
                            uint _logical_op_result_0 = ctx.R0 << 2;
                            // C mimics the carry out of a left shift by 2, which is bit 30 of the
                            // value shifted.
                            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                            ctx.R1 = _logical_op_result_0;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                            ctx.R2 = ctx.R2 & ctx.R0;
                            ctx.R0 = 1u;
                            ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R2 & 255u);
                            // The bitset starts at input+236. SP+8 stores the masked word, which
                            // is nonzero when this index was marked by an earlier record or call.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R2 = ctx.R2 + ctx.R1;
                            ctx.R2 = ctx.R2 + 236u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            ctx.R2 = ctx.R2 & ctx.R0;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                            // index×100 is kept at SP+4. R5 = 34717132 + index×100 addresses this
                            // index's slot; index 2, for example, gives 34717332.
                            ctx.R3 = ctx.R2 * ctx.R3;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R3);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33676920u);
                            ctx.R3 = 34717132u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                            ctx.R5 = ctx.R3 + ctx.R2;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                            // An already-marked index skips the setup call and goes straight to
                            // the running-sum step.
                            ctx.Z = ctx.R2 == 0u;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676338u, true);
                                block = 33676338u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676288u, 14, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676320u, 9, true);
                            // Sets the index's bit by rereading the bitset word and OR-ing in the
                            // mask, so later records with the same index take the skip path.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R2 = ctx.R2 + ctx.R1;
                            ctx.R2 = ctx.R2 + 236u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            ctx.R0 = ctx.R0 | ctx.R2;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R1 = ctx.R2 + ctx.R1;
                            ctx.R1 = ctx.R1 + 236u;
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                            // Writes record byte 0 to the word at 67109968, then 1 to the word 16
                            // bytes below it.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33676924u);
                            ctx.R1 = 67109968u;
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                            ctx.R1 = ctx.R1 - 16u;
                            ctx.R0 = 1u;
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                            // R0 = base + index×84, set with add flags, is FUN_020018E8's
                            // argument. Index 3, for example, passes base+252.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                            ctx.R1 = 84u;
                            var _multiply_result_beaa4ac7 = ctx.R0 * ctx.R1;
                            ctx.R1 = _multiply_result_beaa4ac7;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                            ctx.R0 = AddWithFlags(ctx, ctx.R0, ctx.R1);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33560808u, true);
                            if (!CallAndResume(ctx, 33676338u, Funcs.FUN_020018E8))
                            {
                                return;
                            }
                            block = 33676338u;
                            continue;
                        }
                        case 33676338u:
                        {
                            // A nonzero counter means a previous pass ended by setting R7 and the
                            // R4:R6 pair for its record. Those are folded in here. On the first
                            // pass there is nothing to fold, so this is skipped.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676320u, 3, true);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676576u, true);
                                block = 33676576u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676320u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676352u, 2, true);
                            // The first word of R7's region starts a nine-call chain. Each later
                            // block folds the previous result into a sum and starts the next call.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                            if (!CallMultiply(ctx, 33676356u))
                            {
                                return;
                            }
                            block = 33676356u;
                            continue;
                        }
                        case 33676356u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676352u, 13, true);
                            // Folds the first result into SP+80 and calls for R7+4. The following
                            // blocks repeat this for SP+84..SP+108 with R7+8..R7+32.
                            if (!AccumulateAndMultiply(ctx, 80u, ctx.R7 + 4u, 33676382u))
                            {
                                return;
                            }
                            block = 33676382u;
                            continue;
                        case 33676382u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676352u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676384u, 12, true);
                            if (!AccumulateAndMultiply(ctx, 84u, ctx.R7 + 8u, 33676408u))
                            {
                                return;
                            }
                            block = 33676408u;
                            continue;
                        case 33676408u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676384u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676416u, 9, true);
                            if (!AccumulateAndMultiply(ctx, 88u, ctx.R7 + 12u, 33676434u))
                            {
                                return;
                            }
                            block = 33676434u;
                            continue;
                        case 33676434u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676416u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676448u, 6, true);
                            if (!AccumulateAndMultiply(ctx, 92u, ctx.R7 + 16u, 33676460u))
                            {
                                return;
                            }
                            block = 33676460u;
                            continue;
                        case 33676460u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676448u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676480u, 3, true);
                            if (!AccumulateAndMultiply(ctx, 96u, ctx.R7 + 20u, 33676486u))
                            {
                                return;
                            }
                            block = 33676486u;
                            continue;
                        case 33676486u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676480u, 13, true);
                            if (!AccumulateAndMultiply(ctx, 100u, ctx.R7 + 24u, 33676512u))
                            {
                                return;
                            }
                            block = 33676512u;
                            continue;
                        case 33676512u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676512u, 13, true);
                            if (!AccumulateAndMultiply(ctx, 104u, ctx.R7 + 28u, 33676538u))
                            {
                                return;
                            }
                            block = 33676538u;
                            continue;
                        case 33676538u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676512u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676544u, 10, true);
                            if (!AccumulateAndMultiply(ctx, 108u, ctx.R7 + 32u, 33676564u))
                            {
                                return;
                            }
                            block = 33676564u;
                            continue;
                        case 33676564u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676544u, 6, true);
                            // The ninth result only needs folding into SP+112. No call follows.
                            AddFixedProduct(ctx, 112u);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 112u, ctx.R0);
                            block = 33676576u;
                            continue;
                        case 33676576u:
                            // Records whose bit was already set skip the polling loop and the
                            // second setup call.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676576u, 3, true);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676614u, true);
                                block = 33676614u;
                                continue;
                            }
                            block = 33676582u;
                            continue;
                        case 33676582u:
                            // Polls FUN_02001B30 with R5 until it returns 0. Each pass re-enters
                            // this block, so due events are serviced between polls.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676576u, 3, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33676582u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33676582u);
                            }
                            // Adding 0 copies R5 into R0, sets N and Z from it, and leaves C and V
                            // clear.
                            ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561392u, true);
                            if (!CallAndResume(ctx, 33676588u, Funcs.FUN_02001B30))
                            {
                                return;
                            }
                            block = 33676588u;
                            continue;
                        case 33676588u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676576u, 2, true);
                            // A nonzero return repeats the poll.
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676582u, true);
                                block = 33676582u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676576u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676608u, 3, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33676916u);
                            // Writes 2 to the word at 67109952 before the second setup call.
                            ctx.R0 = 67109952u;
                            ctx.R1 = 2u;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            // The argument is base + index×84 + 48; index 3, for example, gives
                            // base+300.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                            ctx.R1 = 84u;
                            var _multiply_result_9c95c179 = ctx.R0 * ctx.R1;
                            ctx.R1 = _multiply_result_9c95c179;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                            ctx.R0 = ctx.R0 + ctx.R1;
                            ctx.R0 = AddWithFlags(ctx, ctx.R0, 48u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33560828u, true);
                            if (!CallAndResume(ctx, 33676614u, Funcs.FUN_020018FC))
                            {
                                return;
                            }
                            block = 33676614u;
                            continue;
                        }
                        case 33676614u:
                            // Starts a twelve-call chain over R5's slot. R4:R6 is record byte 2
                            // shifted left by 4 and sign-extended to 64 bits; for example, byte 2
                            // = 5 gives R6 = 80 and R4 = 0.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676608u, 10, true);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
                            // R3 is all ones when R2 is negative and zero otherwise, which makes
                            // R3:R2 a signed 64-bit value.
                            ctx.R3 = (uint)((int)ctx.R2 >> 31);
                            ctx.R6 = ctx.R0 << 4;
                            ctx.R4 = (uint)((int)ctx.R6 >> 31);
                            ctx.R0 = ctx.R6;
                            // Adding 0 copies R4 into R1 and sets N and Z, with C and V clear.
                            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                            if (!CallAndResume(ctx, 33676634u, Funcs.FUN_020185C8))
                            {
                                return;
                            }
                            block = 33676634u;
                            continue;
                        case 33676634u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676608u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676640u, 9, true);
                            // Folds the first result into SP+32 and calls for R5+4. Later blocks
                            // continue through SP+72. The source offsets skip R5+12, +28 and +44,
                            // so twelve of the slot's first fifteen words are read.
                            if (!AccumulateAndMultiply(ctx, 32u, ctx.R5 + 4u, 33676658u))
                            {
                                return;
                            }
                            block = 33676658u;
                            continue;
                        case 33676658u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676640u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676672u, 5, true);
                            if (!AccumulateAndMultiply(ctx, 36u, ctx.R5 + 8u, 33676682u))
                            {
                                return;
                            }
                            block = 33676682u;
                            continue;
                        case 33676682u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676672u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676704u, 1, true);
                            // The source jumps from R5+8 to R5+16 here, skipping R5+12.
                            if (!AccumulateAndMultiply(ctx, 40u, ctx.R5 + 16u, 33676706u))
                            {
                                return;
                            }
                            block = 33676706u;
                            continue;
                        case 33676706u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676704u, 12, true);
                            if (!AccumulateAndMultiply(ctx, 44u, ctx.R5 + 20u, 33676730u))
                            {
                                return;
                            }
                            block = 33676730u;
                            continue;
                        case 33676730u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676704u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676736u, 9, true);
                            if (!AccumulateAndMultiply(ctx, 48u, ctx.R5 + 24u, 33676754u))
                            {
                                return;
                            }
                            block = 33676754u;
                            continue;
                        case 33676754u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676736u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676768u, 5, true);
                            if (!AccumulateAndMultiply(ctx, 52u, ctx.R5 + 32u, 33676778u))
                            {
                                return;
                            }
                            block = 33676778u;
                            continue;
                        case 33676778u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676768u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676800u, 1, true);
                            if (!AccumulateAndMultiply(ctx, 56u, ctx.R5 + 36u, 33676802u))
                            {
                                return;
                            }
                            block = 33676802u;
                            continue;
                        case 33676802u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676800u, 12, true);
                            if (!AccumulateAndMultiply(ctx, 60u, ctx.R5 + 40u, 33676826u))
                            {
                                return;
                            }
                            block = 33676826u;
                            continue;
                        case 33676826u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676800u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676832u, 9, true);
                            if (!AccumulateAndMultiply(ctx, 64u, ctx.R5 + 48u, 33676850u))
                            {
                                return;
                            }
                            block = 33676850u;
                            continue;
                        case 33676850u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676832u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676864u, 5, true);
                            if (!AccumulateAndMultiply(ctx, 68u, ctx.R5 + 52u, 33676874u))
                            {
                                return;
                            }
                            block = 33676874u;
                            continue;
                        case 33676874u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676864u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676896u, 1, true);
                            if (!AccumulateAndMultiply(ctx, 72u, ctx.R5 + 56u, 33676898u))
                            {
                                return;
                            }
                            block = 33676898u;
                            continue;
                        case 33676898u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676896u, 9, true);
                            // The last fold, into SP+76, completes the twelve sums.
                            AddFixedProduct(ctx, 76u);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 76u, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33676928u);
                            // 34717196 is 64 more than 34717132, so the R7 computed in the next
                            // block lands 64 bytes past R5 for the same index.
                            ctx.R1 = 34717196u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676932u, true);
                            block = 33676932u;
                            continue;
                        case 33676932u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676928u, 7, true);
                            // Advances the cursor to the next 3-byte record and saves it.
                            ctx.R0 = ctx.R0 + 3u;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                            // R7 is consumed by the nine-call chain at the start of the next pass,
                            // or after the loop for the last record.
                            ctx.R7 = ctx.R1 + ctx.R0;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                            // Records marked before this pass skip the FUN_02001B54 polling loop.
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676956u, true);
                                block = 33676956u;
                                continue;
                            }
                            block = 33676946u;
                            continue;
                        case 33676946u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676928u, 3, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33676946u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33676946u);
                            }
                            // Polls FUN_02001B54 with R7 until it returns 0, servicing due events
                            // on each pass.
                            ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561428u, true);
                            if (!CallAndResume(ctx, 33676952u, Funcs.FUN_02001B54))
                            {
                                return;
                            }
                            block = 33676952u;
                            continue;
                        case 33676952u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676928u, 2, true);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676946u, true);
                                block = 33676946u;
                                continue;
                            }
                            block = 33676956u;
                            continue;
                        case 33676956u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676928u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676960u, 4, true);
                            // The counter is incremented and stored before the compare.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                            ctx.R1 = ctx.R0 + 1u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                            // The loop exits once counter ≥ count, unsigned. With count 2, passes
                            // run for counters 0 and 1, then 2 ≥ 2 exits.
                            ctx.C = ctx.R1 >= ctx.R0;
                            if (ctx.C)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676970u, true);
                                block = 33676970u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676960u, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33676240u, true);
                            block = 33676240u;
                            continue;
                        case 33676970u:
                            // Folds in the last record's values the same way the loop head does
                            // for earlier ones, using the R7 and R4:R6 left by the final pass.
                            // With count 3, for example, records 0 and 1 are folded at passes 1
                            // and 2, and record 2 here.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676960u, 6, true);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7);
                            if (!CallMultiply(ctx, 33676982u))
                            {
                                return;
                            }
                            block = 33676982u;
                            continue;
                        case 33676982u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676960u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33676992u, 7, true);
                            if (!AccumulateAndMultiply(ctx, 80u, ctx.R7 + 4u, 33677006u))
                            {
                                return;
                            }
                            block = 33677006u;
                            continue;
                        case 33677006u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33676992u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677024u, 3, true);
                            if (!AccumulateAndMultiply(ctx, 84u, ctx.R7 + 8u, 33677030u))
                            {
                                return;
                            }
                            block = 33677030u;
                            continue;
                        case 33677030u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677024u, 12, true);
                            if (!AccumulateAndMultiply(ctx, 88u, ctx.R7 + 12u, 33677054u))
                            {
                                return;
                            }
                            block = 33677054u;
                            continue;
                        case 33677054u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677024u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677056u, 11, true);
                            if (!AccumulateAndMultiply(ctx, 92u, ctx.R7 + 16u, 33677078u))
                            {
                                return;
                            }
                            block = 33677078u;
                            continue;
                        case 33677078u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677056u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677088u, 7, true);
                            if (!AccumulateAndMultiply(ctx, 96u, ctx.R7 + 20u, 33677102u))
                            {
                                return;
                            }
                            block = 33677102u;
                            continue;
                        case 33677102u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677088u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677120u, 3, true);
                            if (!AccumulateAndMultiply(ctx, 100u, ctx.R7 + 24u, 33677126u))
                            {
                                return;
                            }
                            block = 33677126u;
                            continue;
                        case 33677126u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677120u, 12, true);
                            if (!AccumulateAndMultiply(ctx, 104u, ctx.R7 + 28u, 33677150u))
                            {
                                return;
                            }
                            block = 33677150u;
                            continue;
                        case 33677150u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677120u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677152u, 11, true);
                            if (!AccumulateAndMultiply(ctx, 108u, ctx.R7 + 32u, 33677174u))
                            {
                                return;
                            }
                            block = 33677174u;
                            continue;
                        case 33677174u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677152u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677184u, 4, true);
                            // Same fold as AddFixedProduct into SP+112, but with flags set by the
                            // add.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 112u);
                            ctx.R1 = ctx.R1 << 20;
                            ctx.R0 = ctx.R0 >> 12;
                            ctx.R0 = ctx.R0 | ctx.R1;
                            ctx.R0 = AddWithFlags(ctx, ctx.R2, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 112u, ctx.R0);
                            // FUN_020018C0 is called on the nine sums at SP+80, then in the next
                            // block on the twelve sums at SP+32. 1 is written to the word at
                            // 67109952 between the two calls.
                            ctx.R0 = ctx.R13 + 80u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33560768u, true);
                            if (!CallAndResume(ctx, 33677192u, Funcs.FUN_020018C0))
                            {
                                return;
                            }
                            block = 33677192u;
                            continue;
                        case 33677192u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33677184u, 6, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33677244u);
                            ctx.R4 = 67109952u;
                            // N and Z are cleared, as a flag-setting move of a nonzero value would
                            // leave them.
                            ctx.N = false;
                            ctx.Z = false;
                            ctx.R5 = 1u;
                            // R4 = 67109952 and R5 = 1 are used again by the next block after the
                            // call.
                            ctx.R0 = ctx.R13 + 32u;
                            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R5);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33560768u, true);
                            if (!CallAndResume(ctx, 33677204u, Funcs.FUN_020018C0))
                            {
                                return;
                            }
                            block = 33677204u;
                            continue;
                        case 33677204u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33677184u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33677216u, 14, true);
                            // Writes 0, then 1 to the word 16 bytes above, then 2 to the word at
                            // R4, and then header byte 1 to R4+12.
                            ctx.R0 = 0u;
                            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R5);
                            ctx.R0 = 2u;
                            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 1u);
                            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R0);
                            // Advances the input's record pointer past the header and its records
                            // by 3 + 3×count bytes; count 2, for example, moves it 9 bytes.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R2 + 2u);
                            ctx.R1 = ctx.R0 + 1u;
                            ctx.R0 = ctx.R1 << 1;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            ctx.R1 = AddWithFlags(ctx, ctx.R2, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            // Releases the 116-byte frame, then pops R4–R7 and the return address
                            // in push order, leaving SP 20 higher.
                            ctx.R13 = ctx.R13 + 116u;
                            uint r13_1 = ctx.R13;
                            uint _postidx_1 = r13_1;
                            ctx.R4 = NTRModern.ARM9.Memory.Read32(_postidx_1);
                            ctx.R5 = NTRModern.ARM9.Memory.Read32(_postidx_1 + 4u);
                            ctx.R6 = NTRModern.ARM9.Memory.Read32(_postidx_1 + 8u);
                            ctx.R7 = NTRModern.ARM9.Memory.Read32(_postidx_1 + 12u);
                            uint _jump_target = NTRModern.ARM9.Memory.Read32(_postidx_1 + 16u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_postidx_1, 5, false);
                            ctx.R13 = r13_1 + 20u;
                            // Bit 0 of the popped address selects Thumb state for both the jump
                            // cost and the CPSR update below.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_jump_target, (_jump_target & 1u) != 0u);
                            // Popping the same address R14 held on entry, with bit 0 ignored, is
                            // the plain return.
                            if ((_jump_target & ~1u) != _branch_target_interworking)
                            {
                                uint _local_target = _jump_target & ~1u;
                                // A popped address that starts one of these blocks continues
                                // there.
                                if (_local_target is 33676240u or 33676338u or 33676576u or 33676582u or 33676614u
                                    or 33676932u or 33676946u or 33676956u or 33676970u)
                                {
                                    block = _local_target;
                                    continue;
                                }
                                // Any other address inside this routine's range starts no block,
                                // so it raises JumpError instead of entering mid-block.
                                if (_local_target >= 33676174u && _local_target < 33677248u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201DB8C", 33677242u, _jump_target);
                                }
                                // A target outside the routine runs through IndirectJump, then
                                // TailJump continues toward the saved return address.
                                uint _return_address = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jump_target);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, _return_address, _branch_target_interworking);
                            }
                            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped
                            // address before returning.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jump_target & 1u) << 5), 255);
                            return;
                        }
                    }
                }

                // Calls a guest routine with the call tracked on the active-call stack. Returns
                // true when the caller should continue at returnAddress: either no unwind is in
                // progress, or TryResumeAt accepted this address. False tells the caller to return
                // at once.
                static bool CallAndResume(LibRecomp.RecompContext ctx, uint returnAddress, System.Action<LibRecomp.RecompContext> callee)
                {
                    // Bit 0 set in R14 marks the return as a Thumb-state return.
                    ctx.R14 = returnAddress + 1u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(returnAddress);
                    callee(ctx);
                    // Runs whether or not the callee left an unwind in progress.
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    return !LibRecomp.ARM9.Recomp.IsUnwinding || LibRecomp.ARM9.Recomp.TryResumeAt(returnAddress);
                }

                // 32-bit add that sets N, Z, C and V as an ARM flag-setting add. For example,
                // 0xFFFFFFFF + 1 gives 0 with Z and C set and V clear.
                static uint AddWithFlags(LibRecomp.RecompContext ctx, uint left, uint right)
                {
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    // The sum wrapped exactly when it ends below left, which is the unsigned carry
                    // out.
                    ctx.C = sum < left;
                    // V is set when both operands share a sign that the sum lacks. For example,
                    // 0x7FFFFFFF + 1 gives 0x80000000 with V set.
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    return sum;
                }

                // Calls FUN_020185C8 with R1:R0 = R4:R6 and R3:R2 = R2 sign-extended. This routine
                // writes R4 and R6 only at entry, in the block at 33676614, and at the end.
                static bool CallMultiply(LibRecomp.RecompContext ctx, uint returnAddress)
                {
                    ctx.R0 = ctx.R6;
                    ctx.V = false;
                    ctx.R1 = ctx.R4;
                    // Flags mirror an arithmetic shift right by 31: N and Z come from the sign
                    // word, so Z is set for non-negative R2, C is bit 30 of R2, and V is cleared.
                    uint sign = (uint)((int)ctx.R2 >> 31);
                    ctx.N = (int)sign < 0;
                    ctx.Z = sign == 0u;
                    ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                    ctx.R3 = sign;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                    return CallAndResume(ctx, returnAddress, Funcs.FUN_020185C8);
                }

                // Treats R1:R0 as a 64-bit value, shifts it right by 12, keeps the low 32 bits and
                // adds the 32-bit sum at SP+sumOffset. The result stays in R0 and is not stored.
                // For example, R1 = 2 and R0 = 0x3000 contribute 0x200003.
                static void AddFixedProduct(LibRecomp.RecompContext ctx, uint sumOffset)
                {
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + sumOffset);
                    // The top 12 bits of the shifted value come from R1's low 12 bits; bits
                    // shifted past 32 are dropped.
                    ctx.R1 = ctx.R1 << 20;
                    ctx.R0 = ctx.R0 >> 12;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    ctx.R0 = ctx.R2 + ctx.R0;
                }

                // One step of a chain: folds the previous result into the sum at sumOffset, loads
                // the next source word into R2, stores the updated sum, and starts the next call.
                // Returns CallMultiply's continue flag.
                static bool AccumulateAndMultiply(LibRecomp.RecompContext ctx, uint sumOffset, uint nextSource, uint returnAddress)
                {
                    AddFixedProduct(ctx, sumOffset);
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(nextSource);
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + sumOffset, ctx.R0);
                    return CallMultiply(ctx, returnAddress);
                }
            }
        }
    }
}
