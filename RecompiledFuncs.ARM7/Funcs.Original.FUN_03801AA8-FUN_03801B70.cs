/*
 * Emulates a group of ARM7 routines over one shared context of registers, flags and cycle count,
 * charging each block's cost and servicing scheduler events once Cycles reaches NextEvent.
 * FUN_03801AA8 builds a 40-byte stack frame and returns R0 = 0 when the item count is above four.
 * Otherwise it stores two entry arguments in 24-byte records, selected by an index word in a
 * pointed-to structure, then walks the items: FUN_03801B08 and static_1_03801AE8 call each other
 * once per item. FUN_03801B08 then advances the index modulo 16 and makes two calls, and
 * FUN_03801B2E pops the frame and returns. FUN_03801B4C wraps a call to FUN_03801B64, which jumps
 * to a target read from memory. FUN_03801B70 runs an endless call-and-dispatch loop, and several
 * methods check a pending resume on entry to continue just past a matching call site.
 */
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Scheduler;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calling the entry stack pointer S, it pushes R0–R3 to S-16..S-4 and then R3–R7 and R14
        /// to S-40..S-20. FUN_03801B2E must undo exactly this 40-byte frame. Resuming at either
        /// call site skips both pushes and relies on the stack and ctx already holding that frame.
        /// </summary>
        public static void FUN_03801AA8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727080u);
            // Bit 0 is cleared so the value compares equal to a popped return address in either
            // mode; it is handed to TailJump on both exits.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // While a resume is pending, a match on a call-site address jumps to the label just
            // after that call; no match falls through to a normal entry.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727100u)) goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727104u)) goto L1;
            }
            // The block's cost is added before the event check, so a block that crosses NextEvent
            // services events before any of its work runs.
            Cycles += 18L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727080u);
            if (Cycles >= NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727080u);
            uint stackPointer = ctx.R13;
            uint pushBase = stackPointer - 16u;
            Write32(pushBase, ctx.R0);
            Write32(pushBase + 4u, ctx.R1);
            Write32(pushBase + 8u, ctx.R2);
            Write32(pushBase + 12u, ctx.R3);
            Cycles -= SequentialSaving(pushBase, 4);
            ctx.R13 = stackPointer - 16u;
            uint innerStack = ctx.R13;
            uint innerBase = innerStack - 24u;
            Write32(innerBase, ctx.R3);
            Write32(innerBase + 4u, ctx.R4);
            Write32(innerBase + 8u, ctx.R5);
            Write32(innerBase + 12u, ctx.R6);
            Write32(innerBase + 16u, ctx.R7);
            Write32(innerBase + 20u, ctx.R14);
            Cycles -= SequentialSaving(innerBase, 6);
            ctx.R13 = innerStack - 24u;
            // R13 + 32 is S-8, the slot that received the entry R2; its halfword is the item count
            // tested below.
            ctx.R6 = ctx.R13 + 32u;
            ctx.R5 = ctx.R0;
            // R5 and R4 keep the entry R0 and R1 for the record stores after the call.
            ctx.R0 = Halfword(ctx.R6);
            ctx.R4 = ctx.R1;
            uint count = ctx.R0;
            uint limit = 4u;
            // Unsigned compare with 4. Count 4 sets Z and count 2 clears C, so both continue to
            // L0. Count 5 sets C with Z clear and takes the early exit.
            uint difference = count - limit;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = count >= limit;
            ctx.V = (int)((count ^ limit) & (count ^ difference)) < 0;

            if (!ctx.C || ctx.Z)
            {
                Cycles += 4L;
            }
            else
            {
                Cycles += 4L;
                // For a count above four, R0 becomes zero with N and Z updated, and FUN_03801B2E
                // pops the whole frame and returns.
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R0 = zero;
                Cycles += 4L;
                uint savedLink = ctx.R14;
                Funcs.FUN_03801B2E(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedLink, returnTarget);
                return;
            }
L0: ;
            Cycles += 4L;
            Cycles += 4L;
            // R14 gets the call-site address with bit 0 set; the return paths in this file copy
            // that bit into CPSR bit 5. The same site address is given to PushActiveCall and
            // TryResumeAt.
            ctx.R14 = 58727105u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727104u);
            Funcs.FUN_037FE740(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // During unwinding, execution goes on only if this site is the resume point; otherwise
            // the method returns at once and leaves the frame in place.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727104u))
                return;
L1: ;
            Cycles += 54L;
            // R7 keeps the call's R0 result until FUN_03801B08 passes it to FUN_037FE74C after the
            // item walk.
            ctx.R7 = ctx.R0;
            // R0 is a pointer read from a fixed word, and the word at its offset 12 is the record
            // index; it is read here, again below, and once more in each walk step.
            ctx.R0 = Word(58727224u);
            ctx.R1 = 24u;
            ctx.R2 = Word(ctx.R0 + 12u);
            ctx.R0 = ctx.R2;
            ctx.R2 = Word(58727228u);
            Cycles += Multiply(ctx.R0);
            uint firstProduct = ctx.R1 * ctx.R0;
            ctx.R0 = firstProduct;
            // Stores the entry R0 at the first table base plus 24 times the index; with index 3
            // that is base + 72.
            Write32(ctx.R2 + ctx.R0, ctx.R5);
            ctx.R0 = Word(58727224u);
            ctx.R5 = 0u;
            ctx.R0 = Word(ctx.R0 + 12u);
            Cycles += Multiply(ctx.R1);
            uint secondProduct = ctx.R0 * ctx.R1;
            ctx.R1 = secondProduct;
            ctx.R0 = Word(58727232u);
            // The entry R1 goes into a second table at the same 24-byte stride. R5 is cleared
            // first, so the item counter starts at zero.
            Write32(ctx.R0 + ctx.R1, ctx.R4);
            // This is S-8 again, masked to a word boundary. R4 = S-4 is the saved-R3 slot, so the
            // first item is the entry R3 and later items are the words at S, S+4 and upward.
            ctx.R1 = ctx.R13 + 32u;
            ctx.R0 = 3u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // R6 now holds the count itself, which FUN_03801B08 compares against the counter in
            // R5.
            ctx.R6 = Halfword(ctx.R6);
            uint alignedBase = ctx.R1;
            uint step = 4u;
            uint nextAddress = alignedBase + step;
            ctx.N = (int)nextAddress < 0;
            ctx.Z = nextAddress == 0u;
            ctx.C = nextAddress < alignedBase;
            ctx.V = (int)((alignedBase ^ nextAddress) & (step ^ nextAddress)) < 0;
            ctx.R4 = nextAddress;

            Cycles += 4L;
            uint returnLink = ctx.R14;
            // Starts the item walk. Each item adds one nested FUN_03801B08/static_1_03801AE8 pair,
            // and the walk ends in FUN_03801B2E.
            Funcs.FUN_03801B08(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, returnLink, returnTarget);
        }

        /// <summary>
        /// Copies one item word into the current record and bumps the counter, then calls
        /// FUN_03801B08 to test whether more remain. It expects R4 one word past the previous item,
        /// R5 the item number and R6 the count.
        /// </summary>
        public static void static_1_03801AE8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727144u);
            Cycles += 40L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727144u);
            if (Cycles >= NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727144u);
            // R4 is advanced first and the item is read at R4 - 4, so on exit R4 sits one word
            // past the item just copied.
            ctx.R4 = ctx.R4 + 4u;
            ctx.R0 = ctx.R4 - 4u;
            ctx.R3 = Word(ctx.R0);
            ctx.R0 = Word(58727224u);
            ctx.R1 = 24u;
            ctx.R0 = Word(ctx.R0 + 12u);
            ctx.R2 = ctx.R0;
            Cycles += Multiply(ctx.R2);
            uint product = ctx.R1 * ctx.R2;
            ctx.R2 = product;
            // The destination is the third table base + 24·index + 4·item + 788, where 788 is 197
            // shifted left by 2. For index 1 and item 2 that is base + 24 + 8 + 788 = base + 820.
            ctx.R0 = Word(58727236u);
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 197u;
            ctx.R0 = ctx.R0 << 2;
            Write32(ctx.R1 + ctx.R0, ctx.R3);
            // R5 + 1 is the next item number; FUN_03801B08's compare recomputes these flags before
            // they are tested.
            uint index = ctx.R5;
            uint increment = 1u;
            uint nextIndex = index + increment;
            ctx.N = (int)nextIndex < 0;
            ctx.Z = nextIndex == 0u;
            ctx.C = nextIndex < index;
            ctx.V = (int)((index ^ nextIndex) & (increment ^ nextIndex)) < 0;
            ctx.R5 = nextIndex;

            Funcs.FUN_03801B08(ctx);
        }

        /// <summary>
        /// Loop test and tail of the item walk. While R5 &lt; R6 it runs another item; otherwise it
        /// bumps the record index, makes two calls and leaves through FUN_03801B2E.
        /// </summary>
        public static void FUN_03801B08(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727176u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at the FUN_037FE74C call site skips the test and the index update,
            // and continues with R4 as ctx holds it.
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58727198u))
            {
                Cycles += 4L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727176u);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727176u);
                uint index = ctx.R5;
                uint count = ctx.R6;
                uint difference = index - count;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = index >= count;
                ctx.V = (int)((index ^ count) & (index ^ difference)) < 0;

                // N differing from V is the signed less-than result of R5 - R6. With count 2,
                // items 0 and 1 loop and item 2 falls through; count 0 falls through at once and
                // copies nothing.
                if (ctx.N != ctx.V)
                {
                    Cycles += 4L;
                    uint savedLink = ctx.R14;
                    Funcs.static_1_03801AE8(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, savedLink, returnTarget);
                    return;
                }
                Cycles += 22L;
                // R4 keeps the old index for the record address below. The stored index becomes
                // (old + 1) AND 15, so 15 wraps to 0 and the index stays within 0–15.
                ctx.R1 = Word(58727224u);
                ctx.R0 = 15u;
                ctx.R4 = Word(ctx.R1 + 12u);
                ctx.R2 = ctx.R4 + 1u;
                ctx.R0 = ctx.R0 & ctx.R2;
                Write32(ctx.R1 + 12u, ctx.R0);
                // R0 = R7 + 0, with flags set, passes the earlier FUN_037FE740 result to
                // FUN_037FE74C.
                uint value = ctx.R7;
                uint addend = 0u;
                uint sum = value + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;

                ctx.R0 = sum;
                Cycles += 4L;
                ctx.R14 = 58727199u;
                LibRecomp.ARM7.Recomp.PushActiveCall(58727198u);
                Funcs.FUN_037FE74C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727198u))
                    return;
            }
            // R1 = first table base + 24 × old index, the record that received the entry R0; with
            // index 15 it is base + 360. R0 comes from another fixed word and R2 is zero for
            // FUN_03801878.
            Cycles += 20L;
            ctx.R1 = 24u;
            ctx.R2 = Word(58727228u);
            Cycles += Multiply(ctx.R1);
            uint product = ctx.R4 * ctx.R1;
            ctx.R1 = product;
            uint tableBase = ctx.R2;
            uint offset = ctx.R1;
            uint entryAddress = tableBase + offset;
            ctx.C = entryAddress < tableBase;
            ctx.V = (int)((tableBase ^ entryAddress) & (offset ^ entryAddress)) < 0;

            ctx.R1 = entryAddress;
            ctx.R0 = Word(58727240u);
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R2 = zero;
            Cycles += 4L;
            ctx.R14 = 58727215u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727214u);
            Funcs.FUN_03801878(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727214u))
                return;
            // After a normal return from FUN_03801878, control passes straight to FUN_03801B2E,
            // which pops the frame built by FUN_03801AA8.
            Funcs.FUN_03801B2E(ctx);
        }

        /// <summary>
        /// With R13 = S-40, it restores R4–R7 from S-36..S-24 and takes the saved R14 at S-20 as
        /// the return address. The R3 read from S-40 is replaced by that address.
        /// </summary>
        public static void FUN_03801B2E(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727214u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 12L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727214u);
            if (Cycles >= NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727214u);
            uint stackPointer = ctx.R13;
            uint popBase = stackPointer;
            ctx.R3 = Read32(popBase);
            ctx.R4 = Read32(popBase + 4u);
            ctx.R5 = Read32(popBase + 8u);
            ctx.R6 = Read32(popBase + 12u);
            ctx.R7 = Read32(popBase + 16u);
            Cycles -= SequentialSaving(popBase, 5);
            ctx.R13 = stackPointer + 20u;
            uint returnStack = ctx.R13;
            uint returnSlot = returnStack;
            ctx.R3 = Read32(returnSlot);
            ctx.R13 = returnStack + 4u;
            // The extra 16 drops the R0–R3 area pushed first, which brings R13 back to S.
            ctx.R13 = ctx.R13 + 16u;
            uint target = ctx.R3;
            Cycles += JumpCycles(target, (target & 1u) != 0u);

            // A target equal to the caller's return address is a plain return. A target inside the
            // window checked next throws JumpError, and any other target goes through IndirectJump
            // and then TailJump.
            if ((target & 0xFFFFFFFEu) != returnTarget)
            {
                // The unsigned subtraction tests base ≤ t < base + 6 in one compare; a t two below
                // base wraps to 0xFFFFFFFE and fails.
                if ((target & 0xFFFFFFFEu) - 58727216u < 6u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801B2E", 58727220u, target);
                uint savedLink = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedLink, returnTarget);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address and all
            // other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Pushes R3 and R14, then calls FUN_03801B64 with R1 pointing at the saved R3 word and R2
        /// zero. It then pops both slots and returns to the saved R14.
        /// </summary>
        public static void FUN_03801B4C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727244u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58727256u))
            {
                Cycles += 14L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727244u);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727244u);
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 8u;
                Write32(pushBase, ctx.R3);
                Write32(pushBase + 4u, ctx.R14);
                Cycles -= SequentialSaving(pushBase, 2);
                ctx.R13 = stackPointer - 8u;
                ctx.R0 = Word(58727264u);
                ctx.R1 = ctx.R13;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R2 = zero;
                Cycles += 4L;
                ctx.R14 = 58727257u;
                LibRecomp.ARM7.Recomp.PushActiveCall(58727256u);
                Funcs.FUN_03801B64(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727256u))
                    return;
            }
            Cycles += 10L;
            // R3 first takes the lower slot and is then overwritten by the upper one, the saved
            // R14, which becomes the jump target; R13 rises by 8 in total.
            uint firstStack = ctx.R13;
            uint firstSlot = firstStack;
            ctx.R3 = Read32(firstSlot);
            ctx.R13 = firstStack + 4u;
            uint secondStack = ctx.R13;
            uint secondSlot = secondStack;
            ctx.R3 = Read32(secondSlot);
            ctx.R13 = secondStack + 4u;
            uint target = ctx.R3;
            Cycles += JumpCycles(target, (target & 1u) != 0u);

            if ((target & 0xFFFFFFFEu) != returnTarget)
            {
                // This is the same one-compare range test as in FUN_03801B2E, over a 16-byte
                // window.
                if ((target & 0xFFFFFFFEu) - 58727246u < 16u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801B4C", 58727260u, target);
                uint savedLink = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedLink, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Jumps to a target read from a fixed word; a target equal to the caller's return address
        /// counts as a plain return.
        /// </summary>
        public static void FUN_03801B64(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727268u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(58727272u))
            {
                Cycles += 2L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727268u);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727268u);
                Cycles += 4L;
            }
            uint target;
            while (true)
            {
                Cycles += 4L;
                target = Word(58727276u);
                Cycles += JumpCycles(target, false);

                if ((target & 0xFFFFFFFEu) != returnTarget)
                {
                    // A target equal to the loop's own resume point re-reads the word and charges
                    // the block again instead of jumping, so the loop repeats until the word holds
                    // another value.
                    if ((target & 0xFFFFFFFEu) == 58727272u) continue;
                    if ((target & 0xFFFFFFFEu) - 58727270u < 6u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03801B64", 58727272u, target);
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, savedLink, returnTarget);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Builds a 24-byte frame and then loops without end: each pass calls FUN_037FF51C, reads a
        /// type through the pointer in the top stack slot, and dispatches types 0–3. It leaves only
        /// through an unwinding return or a thrown error, so the frame is never popped here.
        /// </summary>
        public static void FUN_03801B70(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58727280u);
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727288u)) goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727298u)) goto L1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727322u)) goto L2;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727326u)) goto L3;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727328u)) goto L4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727332u)) goto L5;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727334u)) goto L6;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727338u)) goto L7;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727340u)) goto L8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(58727344u)) goto L9;
            }
            Cycles += 12L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727280u);
            if (Cycles >= NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727280u);
            // Pushes R2–R6 and R14 to S-24..S-4.
            uint stackPointer = ctx.R13;
            uint pushBase = stackPointer - 24u;
            Write32(pushBase, ctx.R2);
            Write32(pushBase + 4u, ctx.R3);
            Write32(pushBase + 8u, ctx.R4);
            Write32(pushBase + 12u, ctx.R5);
            Write32(pushBase + 16u, ctx.R6);
            Write32(pushBase + 20u, ctx.R14);
            Cycles -= SequentialSaving(pushBase, 6);
            ctx.R13 = stackPointer - 24u;
            // R4, R5 and R6 supply the call arguments on each pass. R5 points at the saved-R2
            // slot, which is read back as a pointer after the call.
            ctx.R4 = 58749152u;
            ctx.R5 = ctx.R13;
            ctx.R6 = 1u;
L0: ;
            Cycles += 10L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 58727288u);
            if (Cycles >= NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 58727288u);
            // R2 is set from R6 by adding zero, which also sets N, Z, C and V.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint flagValue = ctx.R6;
            uint addend = 0u;
            uint sum = flagValue + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < flagValue;
            ctx.V = (int)((flagValue ^ sum) & (addend ^ sum)) < 0;

            ctx.R2 = sum;
            Cycles += 4L;
            ctx.R14 = 58727299u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727298u);
            Funcs.FUN_037FF51C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727298u))
                return;
// Resuming at the FUN_037FF51C call site lands here, then reads the stack slot as a normal pass
// does.
L1: ;
            Cycles += 12L;
            // The top stack slot is read as a pointer, and the word it points to is the type.
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = Word(ctx.R0);
            uint messageType = ctx.R1;
            uint maxType = 3u;
            uint difference = messageType - maxType;
            ctx.Z = difference == 0u;
            ctx.C = messageType >= maxType;

            // Unsigned compare with 3: types 0–3 are dispatched, while 4 and anything larger,
            // including 0xFFFFFFFF, go straight back to the call.
            if (ctx.C && !ctx.Z)
            {
                Cycles += 4L;
                goto L0;
            }
            Cycles += 14L;
            uint index = ctx.R1;
            uint indexAddend = 0u;
            uint indexSum = index + indexAddend;
            ctx.V = (int)((index ^ indexSum) & (indexAddend ^ indexSum)) < 0;

            ctx.R1 = indexSum;
            ctx.R1 = ctx.R1 + 58727312u;
            // A byte is read at a fixed table address plus 6 plus the type. Shifting left 16 and
            // then arithmetically right 16 leaves the 8-bit value unchanged, because bit 15 is
            // zero after the left shift.
            ctx.R1 = Read8(ctx.R1 + 6u);
            ctx.R1 = ctx.R1 << 16;
            uint tableOffset = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)tableOffset < 0;
            ctx.Z = tableOffset == 0u;
            ctx.C = (ctx.R1 & 0x8000u) != 0u;
            ctx.R1 = tableOffset;
            // The case address is a fixed base plus that offset. With bit 0 cleared it must match
            // one of four case labels, and the split at the middle label cuts this to two compares
            // per side.
            uint jumpAddress = 58727320u + ctx.R1;
            Cycles += JumpCycles(jumpAddress, true);
            uint caseAddress = jumpAddress & 0xFFFFFFFEu;

            if (caseAddress <= 58727328u)
            {
                if (caseAddress == 58727322u) goto L2;
                if (caseAddress == 58727328u) goto L4;
            }
            else
            {
                if (caseAddress == 58727334u) goto L6;
                if (caseAddress == 58727340u) goto L8;
            }
            // Any other computed address throws SwitchError, so a byte value that leads outside
            // the four cases stops the loop.
            throw LibRecomp.ARM7.Recomp.SwitchError("FUN_03801B70", 58727316u, jumpAddress);
// Each case calls its handler with R0 still holding the pointer from the stack and R1 the table
// offset, then charges the return block and restarts at L0.
L2: ;
            Cycles += 4L;
            Cycles += 4L;
            ctx.R14 = 58727327u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727326u);
            Funcs.FUN_03802D34(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727326u))
                return;
L3: ;
            // The resume points after each handler call only charge the branch cost and loop back
            // to L0.
            Cycles += 2L;
            Cycles += 4L;
            goto L0;
L4: ;
            Cycles += 4L;
            Cycles += 4L;
            ctx.R14 = 58727333u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727332u);
            Funcs.FUN_038034AC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727332u))
                return;
L5: ;
            Cycles += 2L;
            Cycles += 4L;
            goto L0;
L6: ;
            Cycles += 4L;
            Cycles += 4L;
            ctx.R14 = 58727339u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727338u);
            Funcs.FUN_03801CD8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727338u))
                return;
L7: ;
            Cycles += 2L;
            Cycles += 4L;
            goto L0;
L8: ;
            Cycles += 4L;
            Cycles += 4L;
            ctx.R14 = 58727345u;
            LibRecomp.ARM7.Recomp.PushActiveCall(58727344u);
            Funcs.FUN_03802470(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58727344u))
                return;
L9: ;
            Cycles += 2L;
            Cycles += 4L;
            goto L0;
        }
    }
}
