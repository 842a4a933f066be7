/*
 * Each method replays one guest ARM9 routine on a RecompContext. It adds instruction-fetch and
 * literal-load costs to Scheduler.Cycles, runs due scheduler events once on normal entry, and then
 * moves values between guest registers and emulated Memory. The first three methods fill fields of
 * a 48-byte record, chosen by the word at 0x021A47F0+108, in the array whose base pointer is held
 * at 0x0219E200. The fourth method writes a table entry chosen by R0, and the last steps two
 * halfword countdowns. Every exit compares the branch target with the caller's R14 and returns
 * normally only on a match.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs with no stack frame of its own, then pushes R3–R7 and R14. It stores (word at
        /// 0x021A47F0+48) + 1 into field +32 of the current record, and the bytes at 0x0219F7C0 and
        /// 0x0219F7C1 into fields +36 and +40. It returns through the pushed R14 and leaves NZCV
        /// set by the final address add.
        /// </summary>
        public static void FUN_02078FA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02078FA0u);
            // Bit 0 of R14 carries the caller's Thumb state, so it is cleared before any return
            // target is compared as an address.
            var returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L
                + CPUTiming.FetchCycles(0x02078FA0u, 16, true)
                + CPUTiming.FetchCycles(0x02078FC0u, 11, true);
            Recomp.NoteBlock(ctx, 0x02078FA0u);
            // Due events are handled here, before any guest state changes, so they see the
            // registers exactly as the caller left them.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02078FA0u);
            var stackPointer = ctx.R13;
            // Push layout follows ascending register order: R3 at the lowest address, then R4–R7,
            // with R14 at frame+20. The pop below reads the same offsets.
            var frame = stackPointer - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            // R13 is lowered only after all six words are stored, so the frame base comes from the
            // caller's stack pointer.
            ctx.R13 = stackPointer - 24u;
            // Charges the load of the literal word that supplies the constant assigned on the next
            // line; the constant itself is written in directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078FD8u);
            ctx.R4 = 0x021A47F0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078FDCu);
            ctx.R3 = 0x0219E200u;
            // Record address is base + 48 × index. For example, index 2 puts the record at
            // base+96, so field +32 lands at base+128.
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R5 = Loads.Word(ctx.R3);
            ctx.R6 = ctx.R0 + 1u;
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R1 = 48u;
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R0 = ctx.R5 + ctx.R2;
            Memory.Write32(ctx.R0 + 32u, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078FE0u);
            ctx.R2 = 0x0219F7C0u;
            // The index and the base pointer are reloaded after each store rather than kept, so a
            // store that overlaps either of them changes the next address.
            ctx.R5 = Loads.Word(ctx.R4 + 108u);
            ctx.R0 = Memory.Read8(ctx.R2);
            ctx.R6 = ctx.R5;
            ctx.R7 = Loads.Word(ctx.R3);
            ctx.R6 = ctx.R1 * ctx.R6;
            ctx.R5 = ctx.R7 + ctx.R6;
            Memory.Write32(ctx.R5 + 36u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R5 = Memory.Read8(ctx.R2 + 1u);
            ctx.R2 = Loads.Word(ctx.R3);
            ctx.R1 = ctx.R0 * ctx.R1;
            // This add sets flags. C is the unsigned carry-out (the sum wrapped below lhs), and V
            // is set when both operands share a sign that the sum lacks. These flags stay in ctx
            // after return.
            var lhs = ctx.R2;
            var rhs = ctx.R1;
            var sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            Memory.Write32(ctx.R0 + 40u, ctx.R5);
            // Restores R3–R7 from the frame and takes the saved R14 as the branch target instead
            // of reloading ctx.R14.
            var popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4u);
            ctx.R5 = Memory.Read32(popBase + 8u);
            ctx.R6 = Memory.Read32(popBase + 12u);
            ctx.R7 = Memory.Read32(popBase + 16u);
            var target = Memory.Read32(popBase + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24u;
            // Bit 0 of the target chooses Thumb timing for the jump cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // A target inside the routine body, 0x02078FA2 up to 66 bytes on, has no entry
                // here and throws. For example, 0x02078FC0 gives 0x1E, which is below 66. A target
                // below 0x02078FA2 wraps to a huge unsigned value and falls through to
                // IndirectJump.
                if ((target & ~1u) - 0x02078FA2u < 66u)
                    throw Recomp.JumpError("FUN_02078FA0", 0x02078FD4u, target);
                var link = ctx.R14;
                // The indirect jump runs the foreign target. TailJump then carries on from the
                // link held before the jump, toward the caller's returnAddress.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            // Copies R14 bit 0 into CPSR bit 5, the T flag. For example, R14 = 0x02001235 leaves
            // the caller running in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Same frame and record steps as FUN_02078FA0, but it copies three bytes, from 0x0219F7C5
        /// through 0x0219F7C7, into fields +36, +40 and +44. Its body guard spans 78 bytes.
        /// </summary>
        public static void FUN_02078FE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02078FE4u);
            var returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L
                + CPUTiming.FetchCycles(0x02078FE0u, 14, true)
                + CPUTiming.FetchCycles(0x02079000u, 16, true)
                + CPUTiming.FetchCycles(0x02079020u, 4, true);
            Recomp.NoteBlock(ctx, 0x02078FE4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02078FE4u);
            var stackPointer = ctx.R13;
            var frame = stackPointer - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = stackPointer - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079028u);
            ctx.R4 = 0x021A47F0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207902Cu);
            ctx.R3 = 0x0219E200u;
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R5 = Loads.Word(ctx.R3);
            ctx.R6 = ctx.R0 + 1u;
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R1 = 48u;
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R0 = ctx.R5 + ctx.R2;
            Memory.Write32(ctx.R0 + 32u, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079030u);
            // The three byte reads use this base with offsets 0, 1 and 2, and each value goes into
            // the next word field of the same record.
            ctx.R2 = 0x0219F7C5u;
            ctx.R5 = Loads.Word(ctx.R4 + 108u);
            ctx.R0 = Memory.Read8(ctx.R2);
            ctx.R6 = ctx.R5;
            ctx.R7 = Loads.Word(ctx.R3);
            ctx.R6 = ctx.R1 * ctx.R6;
            ctx.R5 = ctx.R7 + ctx.R6;
            Memory.Write32(ctx.R5 + 36u, ctx.R0);
            ctx.R5 = Loads.Word(ctx.R4 + 108u);
            ctx.R0 = Memory.Read8(ctx.R2 + 1u);
            ctx.R6 = ctx.R5;
            ctx.R7 = Loads.Word(ctx.R3);
            ctx.R6 = ctx.R1 * ctx.R6;
            ctx.R5 = ctx.R7 + ctx.R6;
            Memory.Write32(ctx.R5 + 40u, ctx.R0);
            // The final address add sets NZCV just as in FUN_02078FA0, and those flags remain set
            // after return.
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R5 = Memory.Read8(ctx.R2 + 2u);
            ctx.R2 = Loads.Word(ctx.R3);
            ctx.R1 = ctx.R0 * ctx.R1;
            var lhs = ctx.R2;
            var rhs = ctx.R1;
            var sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            Memory.Write32(ctx.R0 + 44u, ctx.R5);
            var popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4u);
            ctx.R5 = Memory.Read32(popBase + 8u);
            ctx.R6 = Memory.Read32(popBase + 12u);
            ctx.R7 = Memory.Read32(popBase + 16u);
            var target = Memory.Read32(popBase + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // Offsets below 78 from 0x02078FE6 fall inside this body and throw rather than
                // jump.
                if ((target & ~1u) - 0x02078FE6u < 78u)
                    throw Recomp.JumpError("FUN_02078FE4", 0x02079026u, target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// A leaf routine that pushes nothing and uses only R0–R3. It copies the byte at 0x0219F7B4
        /// into field +36 of the current 48-byte record and returns straight through R14, with NZCV
        /// taken from the address add.
        /// </summary>
        public static void FUN_02079034(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02079034u);
            var returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079020u, 6, true)
                + CPUTiming.FetchCycles(0x02079040u, 5, true);
            Recomp.NoteBlock(ctx, 0x02079034u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02079034u);
            // Three literal loads supply the byte's address, the array-pointer cell and the block
            // that holds the index at +108.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207904Cu);
            ctx.R0 = 0x0219F7B4u;
            ctx.R3 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079050u);
            ctx.R0 = 0x0219E200u;
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079054u);
            ctx.R0 = 0x021A47F0u;
            ctx.R1 = Loads.Word(ctx.R0 + 108u);
            ctx.R0 = 48u;
            ctx.R0 = ctx.R1 * ctx.R0;
            var lhs = ctx.R2;
            var rhs = ctx.R0;
            var sum = lhs + rhs;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < lhs;
            ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
            ctx.R0 = sum;
            Memory.Write32(ctx.R0 + 36u, ctx.R3);
            // No pop happens here; R14 itself is the branch target.
            var target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // The guard spans 34 bytes from 0x02079036, which covers this routine's body.
                if ((target & ~1u) - 0x02079036u < 34u)
                    throw Recomp.JumpError("FUN_02079034", 0x02079048u, target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Branches on R0 as a signed value. If R0 is 20 or more, it writes a halfword to slot
        /// R0-20 of the table at 0x0219F7E4 and returns. Otherwise, when R0 is not -1, it stores a
        /// byte into a 598-byte entry at 0x021A1B8C. Both values are (word at +48) + 9 × (word at
        /// +40).
        /// </summary>
        public static void FUN_02079058(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02079058u);
            var returnAddress = ctx.R14 & ~1u;
            // A pending resume at one of the two inner labels jumps straight there. That skips the
            // entry cycle charge and the event check.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02079072u))
                    goto L_02079072;
                if (Recomp.TakePendingResume(0x02079094u))
                    goto L_02079094;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079040u, 2, true);
            Recomp.NoteBlock(ctx, 0x02079058u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02079058u);
            var value = ctx.R0;
            var operand = 20u;
            // Only N and V are written by this compare; Z and C keep their earlier values. N != V
            // means R0 < 20 as a signed number, so negative R0 also takes the branch.
            var difference = value - operand;
            ctx.N = (int)difference < 0;
            ctx.V = (int)((value ^ operand) & (value ^ difference)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079072u, true);
                goto L_02079072;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079040u, 2, true)
                + CPUTiming.FetchCycles(0x02079060u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079098u);
            ctx.R1 = 0x021A47F0u;
            ctx.R0 = ctx.R0 - 20u;
            ctx.R2 = Loads.Word(ctx.R1 + 40u);
            ctx.R3 = Loads.Word(ctx.R1 + 48u);
            // (x << 3) + x gives 9x. For example, a word of 2 at +40 and 5 at +48 gives 5 + 18 =
            // 23.
            ctx.R1 = ctx.R2 << 3;
            ctx.R1 = ctx.R2 + ctx.R1;
            var baseIndex = ctx.R3;
            var offset = ctx.R1;
            var slot = baseIndex + offset;
            ctx.V = (int)((baseIndex ^ slot) & (offset ^ slot)) < 0;
            ctx.R2 = slot;
            // Shifting the index left by 1 scales it to halfword slots. C takes the bit shifted
            // out of R0. For example, R0 = 23 gives index 3 and byte offset 6, so 0x0219F7EA
            // receives 23 as a halfword.
            var shifted = ctx.R0 << 1;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 0x80000000u) != 0u;
            ctx.R1 = shifted;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207909Cu);
            ctx.R0 = 0x0219F7E4u;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
            var storeTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(storeTarget, (storeTarget & 1u) != 0u);
            if ((storeTarget & ~1u) != returnAddress)
            {
                // Returns that land on one of the routine's own labels resume inside this method
                // rather than throwing.
                switch (storeTarget & ~1u)
                {
                    case 0x02079072u: goto L_02079072;
                    case 0x02079094u: goto L_02079094;
                }
                if ((storeTarget & ~1u) - 0x0207905Au < 78u)
                    throw Recomp.JumpError("FUN_02079058", 0x02079070u, storeTarget);
                var storeLink = ctx.R14;
                Recomp.IndirectJump(ctx, storeTarget);
                Recomp.TailJump(ctx, storeLink, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            return;
        // Reached with R0 below 20, or by resume, with R0 unchanged.
        L_02079072:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079060u, 4, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            var compared = ctx.R0;
            var allOnes = ctx.R1;
            var remainder = compared - allOnes;
            ctx.N = (int)remainder < 0;
            ctx.Z = remainder == 0u;
            ctx.C = compared >= allOnes;
            ctx.V = (int)((compared ^ allOnes) & (compared ^ remainder)) < 0;
            // Comparing with 0xFFFFFFFF matches only R0 = -1, and that value skips the store.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079094u, true);
                goto L_02079094;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079060u, 3, true)
                + CPUTiming.FetchCycles(0x02079080u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079098u);
            ctx.R1 = 0x021A47F0u;
            ctx.R2 = Loads.Word(ctx.R1 + 40u);
            ctx.R3 = Loads.Word(ctx.R1 + 48u);
            ctx.R1 = ctx.R2 << 3;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790A0u);
            ctx.R1 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790A4u);
            ctx.R0 = 0x021A1B8Cu;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R2 = ctx.R0 + ctx.R2;
            // The subtraction sets flags and gives an in-entry offset of 598 − 7 = 591.
            var stride = ctx.R1;
            var adjustment = 7u;
            var entryOffset = stride - adjustment;
            ctx.N = (int)entryOffset < 0;
            ctx.Z = entryOffset == 0u;
            ctx.C = stride >= adjustment;
            ctx.V = (int)((stride ^ adjustment) & (stride ^ entryOffset)) < 0;
            ctx.R0 = entryOffset;
            // The stored value is truncated to its low byte. For example, R0 = 3 gives address
            // 0x021A1B8C + 1794 + 591 = 0x021A24DD.
            Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R3);
        // Both paths end here, whether R0 was -1 or the byte store just ran.
        L_02079094:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079080u, 1, true);
            var exitTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(exitTarget, (exitTarget & 1u) != 0u);
            if ((exitTarget & ~1u) != returnAddress)
            {
                switch (exitTarget & ~1u)
                {
                    case 0x02079072u: goto L_02079072;
                    case 0x02079094u: goto L_02079094;
                }
                if ((exitTarget & ~1u) - 0x0207905Au < 78u)
                    throw Recomp.JumpError("FUN_02079058", 0x02079094u, exitTarget);
                var exitLink = ctx.R14;
                Recomp.IndirectJump(ctx, exitTarget);
                Recomp.TailJump(ctx, exitLink, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Steps two halfword countdowns, at 0x0219F8FC and 0x0219F904. Each nonzero counter is
        /// decremented and written back, and a zero counter is left as it is. Whether each counter
        /// was nonzero is written as 1 or 0 to the halfwords at 0x021A47F0+4 and +10.
        /// </summary>
        public static void FUN_020790A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020790A8u);
            var returnAddress = ctx.R14 & ~1u;
            // Resumes at any of the four inner labels if one is pending, without charging entry
            // cycles.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020790B8u))
                    goto L_020790B8;
                if (Recomp.TakePendingResume(0x020790BAu))
                    goto L_020790BA;
                if (Recomp.TakePendingResume(0x020790CEu))
                    goto L_020790CE;
                if (Recomp.TakePendingResume(0x020790D0u))
                    goto L_020790D0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020790A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020790A8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790D8u);
            ctx.R0 = 0x0219F8FCu;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.Z = ctx.R1 == 0u;
            // A zero counter skips the write-back, so the counter never wraps below zero. For
            // example, 3 becomes 2 with flag 1, while 0 stays 0 with flag 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020790B8u, true);
                goto L_020790B8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790A0u, 4, true);
            ctx.R1 = ctx.R1 - 1u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // R1 changes from the decremented count to the flag, so +4 records whether a tick
            // happened, not the count that is left.
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020790BAu, true);
            goto L_020790BA;
        L_020790B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790A0u, 1, true);
            ctx.R1 = 0u;
        L_020790BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790A0u, 3, true)
                + CPUTiming.FetchCycles(0x020790C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790DCu);
            ctx.R0 = 0x021A47F0u;
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790E0u);
            ctx.R0 = 0x0219F904u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Comparing with zero sets C every time and never sets V. Z decides the branch.
            var counter = ctx.R1;
            var zero = 0u;
            var compared = counter - zero;
            ctx.Z = compared == 0u;
            ctx.C = counter >= zero;
            ctx.V = (int)((counter ^ zero) & (counter ^ compared)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020790CEu, true);
                goto L_020790CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790C0u, 4, true);
            var current = ctx.R1;
            var one = 1u;
            var decremented = current - one;
            ctx.C = current >= one;
            ctx.V = (int)((current ^ one) & (current ^ decremented)) < 0;
            ctx.R1 = decremented;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // The flag is set with flags updated: N becomes clear, Z becomes clear for 1 and set
            // for 0 at L_020790CE.
            var activeFlag = 1u;
            ctx.N = (int)activeFlag < 0;
            ctx.Z = activeFlag == 0u;
            ctx.R1 = activeFlag;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020790D0u, true);
            goto L_020790D0;
        L_020790CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790C0u, 1, true);
            var inactiveFlag = 0u;
            ctx.N = (int)inactiveFlag < 0;
            ctx.Z = inactiveFlag == 0u;
            ctx.R1 = inactiveFlag;
        L_020790D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020790C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020790DCu);
            ctx.R0 = 0x021A47F0u;
            // Shares this store with the inactive path, so +10 always receives the second
            // counter's flag before return.
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            var target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                switch (target & ~1u)
                {
                    case 0x020790B8u: goto L_020790B8;
                    case 0x020790BAu: goto L_020790BA;
                    case 0x020790CEu: goto L_020790CE;
                    case 0x020790D0u: goto L_020790D0;
                }
                // Any other target within 58 bytes of 0x020790AA is inside the body and throws.
                if ((target & ~1u) - 0x020790AAu < 58u)
                    throw Recomp.JumpError("FUN_020790A8", 0x020790D4u, target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
