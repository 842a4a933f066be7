/*
 * Three ARM9 Thumb routines run against a RecompContext. Each keeps guest registers and flags in
 * ctx, reads and writes guest memory through Memory and Loads, adds its instruction costs to
 * Scheduler.Cycles, and calls HandleEvents once Cycles reaches NextEvent. FUN_020D06E0 finds a
 * slot in a table reached through its first argument, passes any nonzero slot value to
 * FUN_020D0708, then stores its third argument in that slot. FUN_020D0708 calls FUN_02026E04, runs
 * a looked-up function for each record in a strided run that starts at its argument, and ends by
 * calling FUN_02026CE8. FUN_020D06AC tests and clears bit 0 of a halfword field and calls
 * FUN_020D03A0 unless a word field is all ones. Every method pushes a stack frame on entry and can
 * be entered again at a call's return point through the pending-resume calls. Its epilogue pops
 * the frame, then returns, loops back, jumps elsewhere or throws, depending on the popped target.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a structure pointer in R0. If bit 0 of the halfword at +20 is set, it clears that
        /// bit. Then, unless the word at +8 is 0xFFFFFFFF, it calls FUN_020D03A0 with R0 = word at
        /// +24, R1 = halfword from the table at 0x020F8F74 indexed by the word at +12, R2 = word at
        /// +8 and R3 = 0x80. R3 is saved and restored around the body.
        /// </summary>
        public static void FUN_020D06AC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D06ACu);
            // The Thumb bit is cleared here so the epilogue can compare the popped return address
            // against the caller's.
            uint returnAddress = ctx.R14 & ~1u;

            // A pending resume at 0x020D06D8, just after the FUN_020D03A0 call, skips the whole
            // body and goes straight to the epilogue, which pops the frame pushed on the earlier
            // entry. Any other pending state runs the body from the start.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020D06D8u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06A0u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D06ACu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D06ACu);
                }

                // The frame holds R3 at SP-8 and LR at SP-4. The epilogue reads both back at the
                // same offsets, so this layout must match it.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 8u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;

                // Adding zero copies R0 into R1. V comes out false because the sum equals the
                // operand.
                uint operand = ctx.R0;
                uint addend = 0u;
                uint sum = operand + addend;
                ctx.V = (int) ((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R1 = sum;

                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 20u);
                // Shifting left then right by 31 isolates bit 0 of the halfword: 0x0005 gives 1,
                // 0x0004 gives 0. N is always false. C is always false because bit 30 of R2 << 31
                // is zero. Z is set when the bit is clear.
                ctx.R0 = ctx.R2 << 31;
                uint flagBit = ctx.R0 >> 31;
                ctx.N = (int) flagBit < 0;
                ctx.Z = flagBit == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = flagBit;

                // When bit 0 is clear, nothing is written and the call is skipped.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D06D8u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06C0u, 4, true);
                    // With R0 = 1 only bit 0 is cleared, and the rest of the halfword is written
                    // back as it was, e.g. 0x0005 becomes 0x0004.
                    ctx.R0 = 1u;
                    ctx.R2 = ctx.R2 & ~ctx.R0;
                    NTRModern.ARM9.Memory.Write16(ctx.R1 + 20u, (ushort) ctx.R2);
                    ctx.R0 = 0u;
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
                    // ~0 gives 0xFFFFFFFF, the value the word at +8 is compared with. Equality
                    // skips the call.
                    ctx.R0 = ~ctx.R0;

                    uint minuend = ctx.R2;
                    uint subtrahend = ctx.R0;
                    uint difference = minuend - subtrahend;
                    ctx.N = (int) difference < 0;
                    ctx.Z = difference == 0u;
                    ctx.C = minuend >= subtrahend;
                    ctx.V = (int) ((minuend ^ subtrahend) & (minuend ^ difference)) < 0;

                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D06D8u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06C0u, 8, true);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                        // The word at +12 is doubled to become a byte offset into a halfword
                        // table: index 3 reads the halfword at 0x020F8F74 + 6. C takes bit 31 of
                        // the index, the bit the shift drops.
                        uint doubled = ctx.R1 << 1;
                        ctx.C = (ctx.R1 & 0x80000000u) != 0u;
                        ctx.R3 = doubled;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D06DCu);
                        ctx.R1 = 0x020F8F74u;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R3);
                        uint mask = 0x80u;
                        ctx.N = (int) mask < 0;
                        ctx.Z = mask == 0u;
                        ctx.R3 = mask;

                        // R0–R3 now hold the call's arguments. R14 gets the return point
                        // 0x020D06D8 with bit 0 set, and PushActiveCall/PopActiveCall bracket the
                        // call with that same address.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D03A0u, true);
                        ctx.R14 = 0x020D06D9u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D06D8u);
                        Funcs.FUN_020D03A0(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If an unwind is in progress and can't resume here, the method returns at
                        // once. Its frame stays on the stack and CPSR is left unchanged.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D06D8u))
                        {
                            return;
                        }
                    }
                }
            }

            // The loop repeats only when a popped target is this method's own return point
            // 0x020D06D8; then another 8-byte frame is popped.
            uint returnTarget;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06C0u, 1, true);
                uint stackPointer = ctx.R13;
                uint frame = stackPointer;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(frame);
                returnTarget = NTRModern.ARM9.Memory.Read32(frame + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, false);
                ctx.R13 = stackPointer + 8u;
                // Bit 0 of the target tells JumpCycles whether the return lands in Thumb code.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);

                uint target = returnTarget & ~1u;
                // A popped target that differs from the LR seen on entry is dispatched here
                // instead of returning plainly.
                if (target != returnAddress)
                {
                    if (target == 0x020D06D8u)
                    {
                        continue;
                    }
                    // The unsigned subtraction lets one compare cover a range. Targets from
                    // 0x020D06AE up to 0x020D06DF pass and throw. A lower target wraps to a huge
                    // value and fails, e.g. 0x020D06A0 - 0x020D06AE = 0xFFFFFFF2.
                    if (target - 0x020D06AEu < 50u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D06AC", 0x020D06D8u, returnTarget);
                    }
                    // Targets outside this method go through IndirectJump, then TailJump, which
                    // gets the LR held before that jump and the caller's return address.
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                break;
            }

            // This clears CPSR bit 5, the Thumb bit, and sets it again from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Takes R0 = an object whose word at +8 points to a table of words, R1 = an index and R2 =
        /// a value. If R2 is zero it only pushes and pops R4–R6 and LR. Otherwise it passes the
        /// table word at 4 + R1*4 to FUN_020D0708 when that word is nonzero, and then sets that
        /// word to R2.
        /// </summary>
        public static void FUN_020D06E0(RecompContext ctx)
        {
            // Block numbers for the dispatch loop. Each block after Entry starts at an address
            // that the resume check or the epilogue can route to.
            const int Entry = 0;
            const int ClearEntry = 1;
            const int StoreCount = 2;
            const int Epilogue = 3;

            LibRecomp.ARM9.Recomp.NoteEntry(0x020D06E0u);
            uint returnAddress = ctx.R14 & ~1u;

            int block = Entry;
            // Resume addresses map to blocks: 0x020D06F8 follows the FUN_020D0708 call, 0x020D0700
            // is the store and 0x020D0706 is the epilogue. If none matches, execution starts at
            // Entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D06F8u))
                {
                    block = ClearEntry;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0700u))
                {
                    block = StoreCount;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0706u))
                {
                    block = Epilogue;
                }
            }

            while (true)
            {
                switch (block)
                {
                    case Entry:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06E0u, 4, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D06E0u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D06E0u);
                        }

                        // The frame is four words: R4, R5, R6, then LR at SP-4. The epilogue reads
                        // them back at the same offsets.
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 16u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
                        ctx.R13 = stackPointer - 16u;

                        // R5 keeps the object and R6 the value through the call, while R0–R2 are
                        // reused below.
                        ctx.R5 = ctx.R0;
                        uint operand = ctx.R2;
                        uint addend = 0u;
                        uint sum = operand + addend;
                        ctx.N = (int) sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < operand;
                        ctx.V = (int) ((operand ^ sum) & (addend ^ sum)) < 0;
                        ctx.R6 = sum;
                        // A zero value skips both the lookup and the store, so the table is left
                        // untouched.
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0706u, true);
                            block = Epilogue;
                            continue;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06E0u, 6, true);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                        // R4 = index * 4 is the byte offset kept for the later stores. Index 3
                        // gives 12, so the slot is at table + 16, because every access adds 4.
                        ctx.R4 = ctx.R1 << 2;
                        ctx.R0 = ctx.R0 + ctx.R4;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                        uint entry = ctx.R0;
                        uint zero = 0u;
                        uint difference = entry - zero;
                        ctx.N = (int) difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = entry >= zero;
                        ctx.V = (int) ((entry ^ zero) & (entry ^ difference)) < 0;
                        // A zero slot skips the call and goes straight to storing the value.
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0700u, true);
                            block = StoreCount;
                            continue;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06E0u, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0708u, true);
                        // R0 still holds the slot's word, which is the argument FUN_020D0708
                        // receives.
                        ctx.R14 = 0x020D06F9u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D06F8u);
                        Funcs.FUN_020D0708(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D06F8u))
                        {
                            return;
                        }
                        block = ClearEntry;
                        continue;
                    }

                    case ClearEntry:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D06E0u, 4, true);
                        // The table pointer is reloaded from the object because the call overwrote
                        // R0. R4 comes back from FUN_020D0708's epilogue still holding the offset.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                        ctx.R1 = 0u;
                        ctx.R0 = ctx.R0 + ctx.R4;
                        // The slot is zeroed here, and StoreCount then writes R6 to the same word,
                        // so after this path the slot holds R6.
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                        block = StoreCount;
                        continue;
                    }

                    case StoreCount:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0700u, 3, true);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                        uint table = ctx.R0;
                        uint offset = ctx.R4;
                        // The flags follow this address sum. The store below writes R6 to slot +
                        // 4, the same word the lookup read.
                        uint slot = table + offset;
                        ctx.N = (int) slot < 0;
                        ctx.Z = slot == 0u;
                        ctx.C = slot < table;
                        ctx.V = (int) ((table ^ slot) & (offset ^ slot)) < 0;
                        ctx.R0 = slot;
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R6);
                        block = Epilogue;
                        continue;
                    }

                    default:
                    {
                        // The epilogue pops R4–R6 and the return target and raises SP by 16.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0700u, 1, true);
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(frame);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 4u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 8u);
                        uint returnTarget = NTRModern.ARM9.Memory.Read32(frame + 12u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, false);
                        ctx.R13 = stackPointer + 16u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);

                        uint target = returnTarget & ~1u;
                        // A popped target inside this method either re-enters the store block or
                        // pops another frame. Any other target from 0x020D06E2 to 0x020D0707
                        // throws, and targets outside the method go through IndirectJump and
                        // TailJump.
                        if (target != returnAddress)
                        {
                            if (target == 0x020D0700u)
                            {
                                block = StoreCount;
                                continue;
                            }
                            if (target == 0x020D0706u)
                            {
                                // Block stays Epilogue, so the loop pops a further 16-byte frame.
                                continue;
                            }
                            if (target - 0x020D06E2u < 38u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D06E0", 0x020D0706u, returnTarget);
                            }
                            uint linkRegister = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }

                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Takes R0 = the start of a run of records. It calls FUN_02026E04 with that address and
        /// reads a stride and a count from the two words the result points to. It then calls the
        /// function each record leads to, once per record, and finally calls FUN_02026CE8 with the
        /// start address. R3–R7 and LR are saved in a 24-byte frame.
        /// </summary>
        public static void FUN_020D0708(RecompContext ctx)
        {
            const int Entry = 0;
            const int LoadList = 1;
            const int LoopBody = 2;
            const int AfterCallback = 3;
            const int LoopTest = 4;
            const int Epilogue = 5;

            LibRecomp.ARM9.Recomp.NoteEntry(0x020D0708u);
            uint returnAddress = ctx.R14 & ~1u;

            int block = Entry;
            // In order, resume addresses 0x020D0710, 0x020D0718, 0x020D0720, 0x020D0724 and
            // 0x020D072E select the block that starts at each of them.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0710u))
                {
                    block = LoadList;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0718u))
                {
                    block = LoopBody;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0720u))
                {
                    block = AfterCallback;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D0724u))
                {
                    block = LoopTest;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D072Eu))
                {
                    block = Epilogue;
                }
            }

            while (true)
            {
                switch (block)
                {
                    case Entry:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0700u, 4, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D0708u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D0708u);
                        }

                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 24u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stackPointer - 24u;

                        // R7 keeps the start address. It is both the first record and the argument
                        // later given to FUN_02026CE8.
                        uint operand = ctx.R0;
                        uint addend = 0u;
                        uint sum = operand + addend;
                        ctx.N = (int) sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < operand;
                        ctx.V = (int) ((operand ^ sum) & (addend ^ sum)) < 0;
                        ctx.R7 = sum;

                        // R0 goes to FUN_02026E04 unchanged, and LoadList reads from the pointer
                        // the call leaves in R0.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04u, true);
                        ctx.R14 = 0x020D0711u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D0710u);
                        Funcs.FUN_02026E04(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D0710u))
                        {
                            return;
                        }
                        block = LoadList;
                        continue;
                    }

                    case LoadList:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0700u, 4, true);
                        // R4 walks the records, R6 is the byte stride and R5 the count. The count
                        // is tested before the first record, so a count of zero calls nothing.
                        ctx.R4 = ctx.R7;
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0724u, true);
                        block = LoopTest;
                        continue;
                    }

                    case LoopBody:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0700u, 4, true);
                        // Events are checked on each pass, so pending events are handled between
                        // records.
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D0718u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D0718u);
                        }

                        uint record = ctx.R4;
                        uint zero = 0u;
                        uint sum = record + zero;
                        ctx.N = (int) sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < record;
                        ctx.V = (int) ((record ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;
                        // This is a double load: the record's first word points to a table, and
                        // that table's first word is the function to call. The record itself is
                        // passed in R0.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                        uint callback = ctx.R1;
                        ctx.R14 = 0x020D0721u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(callback, (callback & 1u) != 0u);
                        ctx.R14 = 0x020D0721u;
                        // LookupFunc turns the guest address in R1 into a method and invokes it,
                        // with R14 set to the return point 0x020D0721.
                        LibRecomp.ARM9.Recomp.LookupFunc(callback).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D0720u))
                        {
                            return;
                        }
                        block = AfterCallback;
                        continue;
                    }

                    case AfterCallback:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0720u, 2, true);
                        // Move to the next record and count down. With stride 16 and count 3,
                        // callbacks run for the records at start, start+16 and start+32.
                        ctx.R4 = ctx.R4 + ctx.R6;
                        ctx.R5 = ctx.R5 - 1u;
                        block = LoopTest;
                        continue;
                    }

                    case LoopTest:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0720u, 2, true);
                        uint remaining = ctx.R5;
                        ctx.Z = remaining == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0718u, true);
                            block = LoopBody;
                            continue;
                        }

                        // After the last record, the saved start address goes back into R0 for
                        // FUN_02026CE8.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0720u, 3, true);
                        uint list = ctx.R7;
                        uint zero = 0u;
                        uint sum = list + zero;
                        ctx.N = (int) sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < list;
                        ctx.V = (int) ((list ^ sum) & (zero ^ sum)) < 0;
                        ctx.R0 = sum;

                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026CE8u, true);
                        ctx.R14 = 0x020D072Fu;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x020D072Eu);
                        Funcs.FUN_02026CE8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D072Eu))
                        {
                            return;
                        }
                        block = Epilogue;
                        continue;
                    }

                    default:
                    {
                        // The epilogue pops R3–R7 and the return target and raises SP by 24.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D0720u, 1, true);
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(frame);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(frame + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(frame + 16u);
                        uint returnTarget = NTRModern.ARM9.Memory.Read32(frame + 20u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = stackPointer + 24u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);

                        uint target = returnTarget & ~1u;
                        // A target at one of the loop's three blocks re-enters the loop. Any other
                        // target from 0x020D070A to 0x020D072F throws, 0x020D072E included.
                        // Targets outside go through IndirectJump and TailJump.
                        if (target != returnAddress)
                        {
                            if (target == 0x020D0718u)
                            {
                                block = LoopBody;
                                continue;
                            }
                            if (target == 0x020D0720u)
                            {
                                block = AfterCallback;
                                continue;
                            }
                            if (target == 0x020D0724u)
                            {
                                block = LoopTest;
                                continue;
                            }
                            if (target - 0x020D070Au < 38u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0708", 0x020D072Eu, returnTarget);
                            }
                            uint linkRegister = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }

                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }
    }
}
