/*
 * Runs a stretch of guest Thumb code against the register context in ctx, one switch case per
 * basic block, and charges scheduler cycles for every fetch, load and branch. R0 points to an
 * outer record, R1 holds an index and R2 is passed on to a call. Through a pointer chain from R0
 * it reaches a state record; if the index is below that record's count and its bit in the record's
 * bitmap is clear, it sets the bit and decrements the counter at +12, calling FUN_01FF9A60 first
 * when the word at R0+16 is nonzero. When the counter reaches zero it stores 4 in the byte at +1.
 * Otherwise it scans circularly for the next index whose bit is clear and that is not in the
 * two-halfword list at +364, then pushes that index to the front of the list. Every exit pops the
 * saved frame and returns through the popped address or jumps to it.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Entry: 20DCF64
            /// </summary>
            public static void FUN_020DCF64(LibRecomp.RecompContext ctx)
            {
                // Reports entry at this function's own block address, which is also the value that
                // case 0 reports through NoteBlock.
                Recomp.NoteEntry(34459492);
                // Captures the caller's return address before the push, with bit 0 (the Thumb
                // marker) cleared. Both exit blocks compare the popped return address against this
                // to decide between a plain return and a jump.
                uint returnTarget = ctx.R14 & ~1u;
                // Start addresses of every block other than the entry block. These serve as switch
                // labels, as places to resume after an unwind, and as targets that a popped return
                // address may land on.
                ReadOnlySpan<uint> resumePoints = [34459556u, 34459572u, 34459594u, 34459610u, 34459616u, 34459624u, 34459634u, 34459658u, 34459674u, 34459678u, 34459686u, 34459710u];
                // Zero selects the entry block. Unless a resume is pending, execution always
                // starts here.
                uint block = 0u;
                if (Recomp.HasPendingResume)
                {
                    // The first listed point that TakePendingResume accepts becomes the starting
                    // block. If none is accepted, execution starts at block 0.
                    foreach (uint point in resumePoints)
                    {
                        if (Recomp.TakePendingResume(point))
                        {
                            block = point;
                            break;
                        }
                    }
                }
                // Each case sets block to its successor and breaks out of the switch. The only
                // ways out of this loop are a return or a throw.
                while (true)
                {
                    switch (block)
                    {
                        case 0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459488, 10, thumb: true);
                            Recomp.NoteBlock(ctx, 34459492);
                            // Lets pending scheduler events run once the cycle count reaches the
                            // next event, before this block touches any state. The loop heads at
                            // 34459616, 34459658 and 34459686 make the same check, so long scans
                            // still service events.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34459492);
                            }
                            // Pushes R3 through R7 and LR as six words, 24 bytes below the old
                            // stack pointer. Both exit blocks pop them in the same order from the
                            // same slots.
                            uint stackTop = ctx.R13;
                            uint frame = stackTop - 24u;
                            Memory.Write32(frame, ctx.R3);
                            Memory.Write32(frame + 4u, ctx.R4);
                            Memory.Write32(frame + 8u, ctx.R5);
                            Memory.Write32(frame + 12u, ctx.R6);
                            Memory.Write32(frame + 16u, ctx.R7);
                            Memory.Write32(frame + 20u, ctx.R14);
                            // Credits back the cycles saved by a sequential multi-word store,
                            // which FetchCycles does not cover.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                            ctx.R13 = stackTop - 24u;
                            // Moves the arguments around: R3 keeps the outer record, R0 becomes
                            // the index and R12 keeps the third argument for the later call.
                            ctx.R3 = ctx.R0;
                            ctx.R0 = ctx.R1;
                            // Pointer chain: the word at outer+32, then the word at that address
                            // +12, then the word at that address +36, gives the state record in
                            // R4. Its word at +8 is the count.
                            ctx.R1 = Loads.Word(ctx.R3 + 32u);
                            ctx.R12 = ctx.R2;
                            ctx.R1 = Loads.Word(ctx.R1 + 12u);
                            ctx.R4 = Loads.Word(ctx.R1 + 36u);
                            ctx.R1 = Loads.Word(ctx.R4 + 8u);
                            uint index = ctx.R0;
                            uint count = ctx.R1;
                            uint difference = index - count;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0;
                            // The carry means index >= count as an unsigned comparison. An index
                            // that reads as negative, such as 0xFFFFFFFF, therefore also takes the
                            // early exit.
                            ctx.C = index >= count;
                            ctx.V = (int)((index ^ count) & (index ^ difference)) < 0;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459710, thumb: true);
                                block = 34459710u;
                                break;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459488, 4, thumb: true) + CPUTiming.FetchCycles(34459520, 9, thumb: true);
                            // Splits the index into a word and a bit. For index 37, R1 = 37 >> 5 =
                            // 1 and R6 = 1 << 2 = 4, a byte offset into the bitmap. Below, R2 = 37
                            // & 31 = 5 and the mask R1 = 1 << 5 = 32.
                            ctx.R1 = (uint)((int)ctx.R0 >> 5);
                            ctx.R5 = ctx.R4;
                            ctx.R6 = ctx.R1 << 2;
                            ctx.R1 = 31u;
                            uint source = ctx.R0;
                            // Adding zero only copies R0 into R2, and it always clears the carry
                            // because the sum can never wrap.
                            uint addend = 0u;
                            uint sum = source + addend;
                            ctx.C = sum < source;
                            ctx.R2 = sum;
                            ctx.R2 = ctx.R2 & ctx.R1;
                            ctx.R1 = 1u;
                            ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R2 & 255u);
                            // R5 becomes the bitmap base at state+16, so R5+R6 addresses the
                            // bitmap word that holds this index's bit.
                            uint tableBase = ctx.R5;
                            uint offset = 16u;
                            uint tableAddress = tableBase + offset;
                            ctx.C = tableAddress < tableBase;
                            ctx.V = (int)((tableBase ^ tableAddress) & (offset ^ tableAddress)) < 0;
                            ctx.R5 = tableAddress;
                            ctx.R2 = Loads.Word(ctx.R5 + ctx.R6);
                            // Stores the mask in the lowest slot of the pushed frame. Block
                            // 34459572 reloads it from there, and the exit pop later loads this
                            // mask into R3.
                            Memory.Write32(ctx.R13, ctx.R1);
                            uint bits = ctx.R1 & ctx.R2;
                            ctx.N = (int)bits < 0;
                            ctx.Z = bits == 0;
                            // If the index's bit is already set, nothing is changed and the
                            // function exits.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459710, thumb: true);
                                block = 34459710u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459520, 7, thumb: true) + CPUTiming.FetchCycles(34459552, 1, thumb: true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459712);
                            ctx.R1 = 362u;
                            ctx.R2 = ctx.R0;
                            // R1 becomes the slice size, the halfword at state+362. R0 becomes the
                            // total length, the word at outer+20, and R2 becomes this index's
                            // starting offset, size * index.
                            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R1);
                            ctx.R0 = Loads.Word(ctx.R3 + 20u);
                            uint product = ctx.R1 * ctx.R2;
                            ctx.R2 = product;
                            // The remaining length after the offset is clamped to at most one
                            // slice. With total 1000 and size 256, index 3 gives 1000 - 768 = 232,
                            // which stays as it is, while index 1 gives 744, which is clamped to
                            // 256.
                            ctx.R7 = ctx.R0 - ctx.R2;
                            uint remaining = ctx.R7;
                            uint limit = ctx.R1;
                            uint excess = remaining - limit;
                            ctx.Z = excess == 0;
                            ctx.C = remaining >= limit;
                            // C && !Z is the unsigned "higher" test, so R7 is replaced only when
                            // it is strictly greater than the slice size. If the offset exceeds
                            // the total, the subtraction wraps to a large value and R7 is clamped
                            // to the slice size.
                            if (ctx.C && !ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34459552, 1, thumb: true);
                                ctx.R7 = ctx.R1;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459556, thumb: true);
                            }
                            block = 34459556u;
                            break;
                        }
                        case 34459556u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459552, 3, thumb: true);
                            // When the word at outer+16 is zero, the call is skipped and execution
                            // falls straight through to setting the bit.
                            ctx.R1 = Loads.Word(ctx.R3 + 16u);
                            uint callback = ctx.R1;
                            ctx.Z = callback == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459572, thumb: true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34459552, 5, thumb: true);
                                // Call arguments: R0 is the saved third argument, R1 is the word
                                // at outer+16 plus this slice's offset, and R2 is the clamped
                                // length in R7.
                                ctx.R1 = ctx.R1 + ctx.R2;
                                ctx.R0 = ctx.R12;
                                uint length = ctx.R7;
                                uint zero = 0u;
                                uint total = length + zero;
                                ctx.N = (int)total < 0;
                                ctx.Z = total == 0;
                                ctx.C = total < length;
                                ctx.V = (int)((length ^ total) & (zero ^ total)) < 0;
                                ctx.R2 = total;
                                Scheduler.Cycles += 2;
                                // The return address is the next block's start plus 1, so bit 0
                                // marks it as a Thumb address.
                                ctx.R14 = 34459573u;
                                Recomp.PushActiveCall(34459572);
                                Funcs.FUN_01FF9A60(ctx);
                                Recomp.PopActiveCall();
                                // If the callee started an unwind, execution continues only when
                                // TryResumeAt accepts the next block. Otherwise this function
                                // returns at once without popping its frame.
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34459572)) return;
                            }
                            block = 34459572u;
                            break;
                        }
                        case 34459572u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459552, 6, thumb: true) + CPUTiming.FetchCycles(34459584, 2, thumb: true);
                            // Sets this index's bit by ORing the mask, reloaded from the stack
                            // slot, into the bitmap word. Both the call path and the skip path
                            // pass through here.
                            ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
                            ctx.R0 = Loads.Word(ctx.R13);
                            ctx.R0 = ctx.R0 | ctx.R1;
                            Memory.Write32(ctx.R5 + ctx.R6, ctx.R0);
                            // Decrements the counter at state+12 and stores it back. The Z flag
                            // from this subtraction picks the branch, so a counter of 1 ends the
                            // work here. A counter of 0 wraps to 0xFFFFFFFF and takes the scan
                            // path.
                            ctx.R0 = Loads.Word(ctx.R4 + 12u);
                            uint pending = ctx.R0;
                            uint one = 1u;
                            uint left = pending - one;
                            ctx.Z = left == 0;
                            ctx.C = pending >= one;
                            ctx.V = (int)((pending ^ one) & (pending ^ left)) < 0;
                            ctx.R0 = left;
                            Memory.Write32(ctx.R4 + 12u, ctx.R0);
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459594, thumb: true);
                                block = 34459594u;
                                break;
                            }
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459584, 3, thumb: true);
                            uint state = 4u;
                            ctx.N = (int)state < 0;
                            ctx.Z = state == 0;
                            ctx.R0 = state;
                            // Counter reached zero: the byte at state+1 is set to 4 and the
                            // function returns without scanning.
                            Memory.Write8(ctx.R4 + 1u, (byte)ctx.R0);
                            uint frame = ctx.R13;
                            uint address = frame;
                            // Pops the six words pushed at entry. The slot that held R3 now holds
                            // the stored mask, which therefore ends up in R3.
                            ctx.R3 = Memory.Read32(address);
                            ctx.R4 = Memory.Read32(address + 4u);
                            ctx.R5 = Memory.Read32(address + 8u);
                            ctx.R6 = Memory.Read32(address + 12u);
                            ctx.R7 = Memory.Read32(address + 16u);
                            uint target = Memory.Read32(address + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                            ctx.R13 = frame + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
                            // A popped address that differs from the caller's return address is
                            // routed elsewhere: to a listed block, to an error, or to an indirect
                            // jump.
                            if ((target & ~1u) != returnTarget)
                            {
                                uint local = target & ~1u;
                                if (resumePoints.Contains(local))
                                {
                                    block = local;
                                    break;
                                }
                                // The unsigned subtraction accepts only addresses from 34459494 up
                                // to 34459719, because lower ones wrap to large values. A target
                                // in that span that is not a listed block start raises JumpError
                                // instead of being followed.
                                if (local - 34459494 < 226)
                                {
                                    throw Recomp.JumpError("FUN_020DCF64", 34459592, target);
                                }
                                uint linkRegister = ctx.R14;
                                // Passes control to code outside this function, then hands
                                // TailJump the LR value and the caller's return address.
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, linkRegister, returnTarget);
                            }
                            // Bit 5 of CPSR is the Thumb state bit. It is rewritten from bit 0 of
                            // the return address before returning to the caller.
                            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1) << 5), 255);
                            return;
                        }
                        case 34459594u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459584, 7, thumb: true);
                            // 91 << 2 = 364, the offset of the two-halfword list. The halfword
                            // there becomes the scan's starting index R3.
                            ctx.R0 = 91u;
                            ctx.R0 = ctx.R0 << 2;
                            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
                            ctx.R6 = Loads.Word(ctx.R4 + 8u);
                            ctx.R5 = ctx.R3;
                            uint current = ctx.R3;
                            uint size = ctx.R6;
                            // If the starting index is at or beyond the count, the stop marker R5
                            // becomes count - 1; otherwise R5 equals the start. Since the scan
                            // increments before it checks, this makes the scan stop after one full
                            // lap.
                            ctx.C = current >= size;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459610, thumb: true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34459584, 1, thumb: true);
                                ctx.R5 = ctx.R6 - 1;
                            }
                            block = 34459610u;
                            break;
                        }
                        case 34459610u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459584, 3, thumb: true);
                            // Sets up constants that stay fixed through the scan: R0 = 364, the
                            // list offset, and R1 = 1, the bit to shift into a mask.
                            ctx.R0 = 91u;
                            ctx.R1 = 1u;
                            ctx.R0 = ctx.R0 << 2;
                            block = 34459616u;
                            break;
                        }
                        case 34459616u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459616, 3, thumb: true);
                            Recomp.NoteBlock(ctx, 34459616);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34459616);
                            }
                            // Advances the candidate index and wraps it to 0 when it reaches the
                            // count. With count 4 and start 2, the scan visits 3, 0, 1 and then 2
                            // again.
                            ctx.R3 = ctx.R3 + 1;
                            uint next = ctx.R3;
                            uint size = ctx.R6;
                            ctx.C = next >= size;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459624, thumb: true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34459616, 1, thumb: true);
                                ctx.R3 = 0u;
                            }
                            block = 34459624u;
                            break;
                        }
                        case 34459624u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459616, 2, thumb: true);
                            // Getting back to the stop marker means no candidate qualified. R3
                            // then takes the list's second entry, the halfword at state+366, and
                            // the list update runs with that value.
                            uint difference = ctx.R3 - ctx.R5;
                            ctx.Z = difference == 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459634, thumb: true);
                                block = 34459634u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459616, 3, thumb: true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459716);
                            ctx.R0 = 366u;
                            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R0);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34459678, thumb: true);
                            block = 34459678u;
                            break;
                        }
                        case 34459634u:
                        {
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459616, 7, thumb: true) + CPUTiming.FetchCycles(34459648, 4, thumb: true);
                            // Builds the mask 1 << (R3 & 31) and loads the bitmap word (R3 >> 5) *
                            // 4 bytes past state+16, using the same layout as the entry block.
                            ctx.R2 = 31u;
                            ctx.R7 = ctx.R3;
                            ctx.R7 = ctx.R7 & ctx.R2;
                            uint source = ctx.R1;
                            uint addend = 0u;
                            uint mask = source + addend;
                            ctx.C = mask < source;
                            ctx.R2 = mask;
                            ctx.R2 = LibRecomp.Shifter.LSL(ctx.R2, ctx.R7 & 255u);
                            ctx.R7 = (uint)((int)ctx.R3 >> 5);
                            ctx.R7 = ctx.R7 << 2;
                            ctx.R7 = ctx.R4 + ctx.R7;
                            ctx.R7 = Loads.Word(ctx.R7 + 16u);
                            uint used = ctx.R2 & ctx.R7;
                            ctx.Z = used == 0;
                            // Candidates whose bit is already set are skipped, and the scan moves
                            // on to the next index.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459616, thumb: true);
                                block = 34459616u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459648, 1, thumb: true);
                            // R2 indexes the two list entries, starting from the first.
                            ctx.R2 = 0u;
                            block = 34459658u;
                            break;
                        }
                        case 34459658u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459648, 5, thumb: true);
                            Recomp.NoteBlock(ctx, 34459658);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34459658);
                            }
                            ctx.R7 = ctx.R2 << 1;
                            ctx.R7 = ctx.R4 + ctx.R7;
                            // Compares the candidate with list entry R2, the halfword at state +
                            // 364 + R2 * 2. A match ends the inner loop early with R2 still below
                            // 2.
                            ctx.R7 = Loads.Halfword(ctx.R7 + ctx.R0);
                            uint match = ctx.R3 - ctx.R7;
                            ctx.Z = match == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459674, thumb: true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34459648, 3, thumb: true);
                                ctx.R2 = ctx.R2 + 1;
                                uint slot = ctx.R2;
                                uint slots = 2u;
                                uint rest = slot - slots;
                                ctx.N = (int)rest < 0;
                                ctx.V = (int)((slot ^ slots) & (slot ^ rest)) < 0;
                                // N != V is the signed "less than" test, so the inner loop
                                // continues while R2 < 2 and checks both entries at most.
                                if (ctx.N != ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34459658, thumb: true);
                                    block = 34459658u;
                                    break;
                                }
                            }
                            block = 34459674u;
                            break;
                        }
                        case 34459674u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459648, 2, thumb: true);
                            uint slot = ctx.R2;
                            uint slots = 2u;
                            uint rest = slot - slots;
                            ctx.N = (int)rest < 0;
                            ctx.V = (int)((slot ^ slots) & (slot ^ rest)) < 0;
                            // R2 below 2 means the candidate matched a list entry, so it is
                            // rejected and the scan resumes. R2 equal to 2 means it matched
                            // neither entry and is accepted.
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459616, thumb: true);
                                block = 34459616u;
                                break;
                            }
                            block = 34459678u;
                            break;
                        }
                        case 34459678u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459648, 1, thumb: true) + CPUTiming.FetchCycles(34459680, 3, thumb: true);
                            ctx.R0 = 2u;
                            // R6 = 1 is the highest list slot. R0 = 362 and R1 = 364 are the read
                            // and write bases, so each step copies entry R6-1 into entry R6.
                            ctx.R6 = ctx.R0 - 1;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459712);
                            ctx.R0 = 362u;
                            ctx.R1 = ctx.R0 + 2;
                            block = 34459686u;
                            break;
                        }
                        case 34459686u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459680, 7, thumb: true);
                            Recomp.NoteBlock(ctx, 34459686);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 34459686);
                            }
                            ctx.R2 = ctx.R6 << 1;
                            ctx.R5 = ctx.R4 + ctx.R2;
                            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R0);
                            // The counter drops from 1 to 0, which sets Z and ends the loop after
                            // a single pass. That pass moves the halfword at +364 to +366.
                            ctx.R6 = ctx.R6 - 1;
                            uint counter = ctx.R6;
                            uint zero = 0u;
                            uint remaining = counter - zero;
                            ctx.N = (int)remaining < 0;
                            ctx.Z = remaining == 0;
                            ctx.V = (int)((counter ^ zero) & (counter ^ remaining)) < 0;
                            // The halfword store happens before the branch, so the shift is
                            // performed even on the pass that ends the loop.
                            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
                            // !Z && N == V is the signed "greater than" test, so the loop repeats
                            // only while the decremented counter is positive.
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34459686, thumb: true);
                                block = 34459686u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34459680, 5, thumb: true);
                            ctx.R0 = 91u;
                            uint r = (ctx.R0 << 2);
                            ctx.N = (int)r < 0;
                            ctx.Z = r == 0;
                            ctx.C = (ctx.R0 & 0x40000000u) != 0;
                            ctx.R0 = r;
                            // Puts the chosen index at the front of the list at +364. The value is
                            // read back as a halfword, so only its low 16 bits are copied to the
                            // halfword at state+2.
                            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R3);
                            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
                            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                            block = 34459710u;
                            break;
                        }
                        case 34459710u:
                        {
                            // Common exit for an index out of range, a bit that is already set,
                            // and a finished list update. It pops the frame the same way as the
                            // zero-counter exit.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459680, 1, thumb: true);
                            uint frame = ctx.R13;
                            uint address = frame;
                            ctx.R3 = Memory.Read32(address);
                            ctx.R4 = Memory.Read32(address + 4u);
                            ctx.R5 = Memory.Read32(address + 8u);
                            ctx.R6 = Memory.Read32(address + 12u);
                            ctx.R7 = Memory.Read32(address + 16u);
                            uint target = Memory.Read32(address + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                            ctx.R13 = frame + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
                            if ((target & ~1u) != returnTarget)
                            {
                                uint local = target & ~1u;
                                // A popped address that is a listed block start continues inside
                                // this function instead of returning.
                                if (resumePoints.Contains(local))
                                {
                                    block = local;
                                    break;
                                }
                                if (local - 34459494 < 226)
                                {
                                    throw Recomp.JumpError("FUN_020DCF64", 34459710, target);
                                }
                                uint linkRegister = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, linkRegister, returnTarget);
                            }
                            // Returns to the caller once the Thumb bit in CPSR has been updated to
                            // match bit 0 of the popped return address.
                            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
