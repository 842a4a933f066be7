/*
 * Emulated ARM9 routines that manage one record passed in R0, counting cycles, servicing scheduler
 * events and keeping register saves on the emulated stack as they run. FUN_0202613C fills the
 * record from a base address in R1 and counts in R2 and R3, then calls FUN_02026178, which
 * rewrites bits 8 and 9 in the first word of each 8-byte entry between the addresses at +0x0C and
 * +0x08 and resets the cursor at +0x10. FUN_02026200 hands out the cursor and advances it by 8.
 * FUN_020261A8 saves the cursor and the word at +0x1C into two arrays indexed by the count at +0,
 * and FUN_020261C4 restores them after rewriting the entries handed out since. FUN_02026124 and
 * FUN_02026130 keep R0 in R4 across a call and hand it back, and each function compares its final
 * return address with the entry R14 to choose between a normal return, an internal label,
 * JumpError or IndirectJump and TailJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_0202674C and returns the R0 it was given, holding it in R4 across the call; R4
        /// and the return address are saved in an 8-byte frame on the emulated stack and restored
        /// at the end.
        /// </summary>
        public static void FUN_02026124(RecompContext ctx) {
            NoteEntry(0x2026124);
            // Entry return address with bit 0 cleared; the popped return address is compared with
            // it to tell a plain return from a jump elsewhere.
            uint targetPC = ctx.R14 & ~1u;
            uint addend1, addend2, result;
            // A pending resume at 0x202612C, the address just after the call, skips the frame
            // setup and the call and goes straight to the restore and return.
            if (!HasPendingResume || !TakePendingResume(0x202612C)) {
                Scheduler.Cycles += FetchCycles(0x2026120, 4, true);
                NoteBlock(ctx, 0x2026124);
                // Events are serviced once the cycle count reaches the next scheduled event,
                // before this block touches registers or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2026124);
                uint stackPtr = ctx.R13;
                uint newStackPtr = stackPtr - 0x08u;
                // R4 goes at the lower address and R14 above it, the layout the epilogue reads
                // back at addr and addr + 4.
                Write32(newStackPtr, ctx.R4);
                Write32(newStackPtr + 0x04u, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(newStackPtr, 2, true);
                ctx.R13 = stackPtr - 0x08u;
                addend1 = ctx.R0;
                addend2 = 0u;
                // Adding zero copies R0 into R4 while setting flags: the result equals addend1, so
                // C and V always end clear and N and Z follow R0, e.g. R0 = 0x80000000 sets N and
                // clears Z.
                result = addend1 + addend2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < addend1;
                ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
                ctx.R4 = result;
                Scheduler.Cycles += JumpCycles(0x202674C, true);
                // Return address for the callee is the instruction after the call, with bit 0 set
                // so that the callee's return sets bit 5 of CPSR.
                ctx.R14 = 0x202612D;
                PushActiveCall(0x202612C);
                Funcs.FUN_0202674C(ctx);
                PopActiveCall();
                // If the callee is unwinding and the unwind does not stop at 0x202612C, this
                // function leaves at once without restoring R4 or R13.
                if (IsUnwinding && !TryResumeAt(0x202612C)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x2026120, 2, true);
            addend1 = ctx.R4;
            addend2 = 0u;
            result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R0 = result;
            uint addr = ctx.R13;
            // The pop restores the caller's R4 and fetches the saved return address; R13 goes back
            // up by 8 to its entry value.
            ctx.R4 = Read32(addr);
            uint returnPC = Read32(addr + 0x04u);
            Scheduler.Cycles -= SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 0x08u;
            Scheduler.Cycles += JumpCycles(returnPC, (returnPC & 1) != 0);
            if ((returnPC & ~1u) != targetPC) { // return
                // Unsigned subtraction makes this a range test: only 0x2026126 through 0x202612F
                // give a value below 10, since lower addresses wrap to huge numbers; these lie
                // inside this function, which has no label for them, so JumpError is raised.
                if ((returnPC & ~1u) - 0x2026126 < 10) {
                    throw JumpError("FUN_02026124", 0x202612E, returnPC);
                }
                uint returnAddr = ctx.R14;
                // Any address outside the function goes through IndirectJump, and TailJump is then
                // given the R14 read before that jump together with the entry target.
                IndirectJump(ctx, returnPC);
                TailJump(ctx, returnAddr, targetPC);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is taken from bit 0 of the return address so
            // the instruction set follows the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnPC & 1) << 5, 0xff);
        }

        /// <summary>
        /// Same shape as FUN_02026124 but calls FUN_02026730: R0 is held in R4 across the call and
        /// returned unchanged, and the resume point after the call is 0x2026138.
        /// </summary>
        public static void FUN_02026130(RecompContext ctx) {
            NoteEntry(0x2026130);
            uint targetPC = ctx.R14 & ~1u;
            uint addend1, addend2, result;
            if (!HasPendingResume || !TakePendingResume(0x2026138)) {
                Scheduler.Cycles += FetchCycles(0x2026120, 4, true);
                NoteBlock(ctx, 0x2026130);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2026130);
                uint stackPtr = ctx.R13;
                uint newStackPtr = stackPtr - 0x08u;
                Write32(newStackPtr, ctx.R4);
                Write32(newStackPtr + 0x04u, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(newStackPtr, 2, true);
                ctx.R13 = stackPtr - 0x08u;
                addend1 = ctx.R0;
                addend2 = 0u;
                result = addend1 + addend2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < addend1;
                ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
                ctx.R4 = result;
                Scheduler.Cycles += JumpCycles(0x2026730, true);
                ctx.R14 = 0x2026139;
                PushActiveCall(0x2026138);
                Funcs.FUN_02026730(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2026138)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x2026120, 2, true);
            addend1 = ctx.R4;
            addend2 = 0u;
            result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R0 = result;
            uint addr = ctx.R13;
            ctx.R4 = Read32(addr);
            uint returnPC = Read32(addr + 0x04u);
            Scheduler.Cycles -= SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 0x08u;
            Scheduler.Cycles += JumpCycles(returnPC, (returnPC & 1) != 0);
            if ((returnPC & ~1u) != targetPC) { // return
                // Addresses 0x2026132 through 0x202613B fall inside this function and raise
                // JumpError.
                if ((returnPC & ~1u) - 0x2026132 < 10) {
                    throw JumpError("FUN_02026130", 0x202613A, returnPC);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, returnPC);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnPC & 1) << 5, 0xff);
        }

        /// <summary>
        /// Sets up the record at R0 from base address R1 and counts R2 and R3, runs a bit-rewriting
        /// loop R2 times on the word at R1, then calls FUN_02026178 and returns the record pointer
        /// in R0; R3, R4, R5 and R14 are saved in a 16-byte frame.
        /// </summary>
        public static void FUN_0202613C(RecompContext ctx) {
            NoteEntry(0x202613C);
            uint targetPC = ctx.R14 & ~1u;
            uint addend1, addend2, result;
            // Three resume points map to the loop body, the loop test and the instruction after
            // the call, so an interrupted run re-enters at the matching label.
            if (HasPendingResume) {
                if (TakePendingResume(0x202615C)) goto loop;
                if (TakePendingResume(0x2026166)) goto loopCheck;
                if (TakePendingResume(0x2026170)) goto endLoop;
            }
            Scheduler.Cycles += FetchCycles(0x2026120, 2, true) + FetchCycles(0x2026140, 14, true);
            NoteBlock(ctx, 0x202613C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202613C);
            uint stackPtr = ctx.R13;
            uint newStackPtr = stackPtr - 0x10u;
            Write32(newStackPtr, ctx.R3);
            Write32(newStackPtr + 0x04u, ctx.R4);
            Write32(newStackPtr + 0x08u, ctx.R5);
            Write32(newStackPtr + 0x0cu, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(newStackPtr, 4, true);
            ctx.R13 = stackPtr - 0x10u;
            ctx.R5 = 1u;
            // R5 = 1 << 10 = 0x400; it gives the end offset stored at +0x08 and, halved, the bit
            // value 0x200 used in the loop.
            ctx.R5 = ctx.R5 << 10;
            ctx.R4 = ctx.R0;
            // For R1 = B the record gets +0x04 = B, +0x08 = B + 0x400, +0x0C = B + R2 * 8 and
            // +0x20 = B + R3 * 32; for example R2 = 4 and R3 = 2 store B + 0x20 at +0x0C and B +
            // 0x40 at +0x20.
            ctx.R0 = ctx.R1 + ctx.R5;
            Write32(ctx.R4 + 0x08u, ctx.R0);
            ctx.R0 = ctx.R2 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            Write32(ctx.R4 + 0x0cu, ctx.R0);
            ctx.R0 = ctx.R3 << 5;
            ctx.R0 = ctx.R1 + ctx.R0;
            Write32(ctx.R4 + 0x20u, ctx.R0);
            Write32(ctx.R4 + 0x04u, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x2026174);
            // 4294966527 is 0xFFFFFCFF, which clears bits 8 and 9; with R3 = 0x200 ORed in
            // afterwards, each rewritten word ends with bit 9 set and bit 8 clear, e.g. 0x123
            // becomes 0x223.
            ctx.R0 = 4294966527u;
            ctx.R3 = ctx.R5 >> 1;
            Scheduler.Cycles += JumpCycles(0x2026166, true);
            // The loop is entered at its test, so a starting R2 of 0 skips the body entirely.
            goto loopCheck;
        loop:
            Scheduler.Cycles += FetchCycles(0x2026140, 2, true) + FetchCycles(0x2026160, 3, true);
            NoteBlock(ctx, 0x202615C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x202615C);
            // Each pass reads the word at R1, decrements R2 and writes the rewritten value back.
            ctx.R5 = Word(ctx.R1);
            ctx.R2 = ctx.R2 - 1u;
            ctx.R5 &= ctx.R0;
            ctx.R5 |= ctx.R3;
            Write32(ctx.R1, ctx.R5);
        loopCheck:
            Scheduler.Cycles += FetchCycles(0x2026160, 2, true);
            // Z is taken from R2 after the decrement, so for a nonzero starting count the body
            // runs exactly R2 times.
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x202615C, true);
                goto loop;
            }
            Scheduler.Cycles += FetchCycles(0x2026160, 3, true);
            addend1 = ctx.R4;
            addend2 = 0u;
            // R0 gets the record pointer back from R4 for the call to FUN_02026178.
            result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += JumpCycles(0x2026178, true);
            ctx.R14 = 0x2026171;
            PushActiveCall(0x2026170);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            // An unwind that does not stop at 0x2026170 leaves with the 16-byte frame still on the
            // emulated stack.
            if (IsUnwinding && !TryResumeAt(0x2026170)) return;
        endLoop:
            Scheduler.Cycles += 1 + FetchCycles(0x2026160, 2, true);
            addend1 = ctx.R4;
            addend2 = 0u;
            result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R0 = result;
            uint addr = ctx.R13;
            ctx.R3 = Read32(addr);
            ctx.R4 = Read32(addr + 0x04u);
            ctx.R5 = Read32(addr + 0x08u);
            uint returnPC = Read32(addr + 0x0cu);
            Scheduler.Cycles -= SequentialSaving(addr, 4, false);
            ctx.R13 = addr + 0x10u;
            Scheduler.Cycles += JumpCycles(returnPC, (returnPC & 1) != 0);
            if ((returnPC & ~1u) != targetPC) { // return
                // Return addresses at the loop body or the loop test continue inside this function
                // instead of leaving it, with R3, R4 and R5 already restored from the frame and
                // R13 back at its entry value.
                switch (returnPC & ~1u) {
                case 0x202615C: goto loop;
                case 0x2026166: goto loopCheck;
                }
                // Any other address from 0x202613E to 0x2026177 is inside the function but has no
                // label, so JumpError is raised.
                if ((returnPC & ~1u) - 0x202613E < 0x3a) {
                    throw JumpError("FUN_0202613C", 0x2026172, returnPC);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, returnPC);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (returnPC & 1) << 5, 0xff);
        }

        /// <summary>
        /// Walks the 8-byte entries of the record at R0 from the address at +0x0C while below the
        /// address at +0x08, clearing bit 8 and setting bit 9 in the first word of each, then
        /// zeroes the count at +0, copies +0x0C into the cursor at +0x10 and +0x20 into +0x1C.
        /// </summary>
        public static void FUN_02026178(RecompContext ctx) {
            NoteEntry(0x2026178);
            uint targetPC = ctx.R14 & ~1u;
            uint lhs, rhs, result;
            if (HasPendingResume) {
                if (TakePendingResume(0x2026184)) goto loop;
                if (TakePendingResume(0x202618E)) goto loopCheck;
            }
            Scheduler.Cycles += FetchCycles(0x2026160, 4, true) + FetchCycles(0x2026180, 2, true);
            NoteBlock(ctx, 0x2026178);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2026178);
            uint stackPtr = ctx.R13;
            uint newStackPtr = stackPtr - 0x08u;
            Write32(newStackPtr, ctx.R4);
            Write32(newStackPtr + 0x04u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(newStackPtr, 2, true);
            ctx.R13 = stackPtr - 0x08u;
            ctx.R2 = 0x02u;
            // R4 starts at the first entry, the address at +0x0C that FUN_0202613C set to base +
            // R2 * 8.
            ctx.R4 = Word(ctx.R0 + 0x0cu);
            Scheduler.Cycles += ReadWordCycles(0x20261A4);
            ctx.R1 = 4294966527u;
            // R2 = 2 << 8 = 0x200 is the bit ORed into each entry, and R1 is the same 0xFFFFFCFF
            // mask as in FUN_0202613C.
            ctx.R2 = ctx.R2 << 8;
            Scheduler.Cycles += JumpCycles(0x202618E, true);
            // Entering at the test means that a start not below the end writes nothing.
            goto loopCheck;
        loop:
            Scheduler.Cycles += FetchCycles(0x2026180, 5, true);
            NoteBlock(ctx, 0x2026184);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2026184);
            ctx.R3 = Word(ctx.R4);
            ctx.R3 &= ctx.R1;
            ctx.R3 |= ctx.R2;
            Write32(ctx.R4, ctx.R3);
            // Steps to the next 8-byte entry; only its first word is touched.
            ctx.R4 += 0x8;
        loopCheck:
            Scheduler.Cycles += FetchCycles(0x2026180, 3, true);
            // The end is read again from +0x08 on each pass, and the loop goes on while R4 is
            // unsigned-below it, e.g. start B + 0x20 and end B + 0x400 give (0x400 - 0x20) / 8 =
            // 124 passes.
            ctx.R3 = Word(ctx.R0 + 0x08u);
            lhs = ctx.R4;
            rhs = ctx.R3;
            result = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += JumpCycles(0x2026184, true);
                goto loop;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x2026180, 6, true) + FetchCycles(0x20261A0, 1, true);
            // Resets the count at +0 to zero, the index FUN_020261A8 and FUN_020261C4 use for
            // their arrays.
            result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = Word(ctx.R0 + 0x0cu);
            // The cursor at +0x10, which FUN_02026200 hands out, restarts at the first entry.
            Write32(ctx.R0 + 0x10u, ctx.R1);
            ctx.R1 = Word(ctx.R0 + 0x20u);
            Write32(ctx.R0 + 0x1cu, ctx.R1);
            uint addr = ctx.R13;
            ctx.R4 = Read32(addr);
            uint returnPC = Read32(addr + 0x04u);
            Scheduler.Cycles -= SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 0x08u;
            Scheduler.Cycles += JumpCycles(returnPC, (returnPC & 1) != 0);
            if ((returnPC & ~1u) != targetPC) { // return
                // Returns into the loop body or test resume the walk, with R4 just restored from
                // the frame as the entry pointer.
                switch (returnPC & ~1u) {
                case 0x2026184: goto loop;
                case 0x202618E: goto loopCheck;
                }
                // Addresses 0x202617A through 0x20261A7 are inside this function without a label
                // and raise JumpError.
                if ((returnPC & ~1u) - 0x202617A < 0x2e) {
                    throw JumpError("FUN_02026178", 0x20261A0, returnPC);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, returnPC);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Saves the cursor at +0x10 and the word at +0x1C into word arrays at +0x14 and +0x24,
        /// indexed by the count at +0, then increments the count; it builds no frame and returns
        /// through R14. For count 1, +0x10 is stored at +0x18, +0x1C at +0x28, and the count
        /// becomes 2.
        /// </summary>
        public static void FUN_020261A8(RecompContext ctx) {
            NoteEntry(0x20261A8);
            uint targetPC = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x20261A0, 12, true) + FetchCycles(0x20261C0, 2, true);
            NoteBlock(ctx, 0x20261A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20261A8);
            ctx.R1 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R0 + 0x10u);
            // The count times 4 gives the byte offset of its slot in each array.
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            Write32(ctx.R1 + 0x14u, ctx.R2);
            // The count is read again because R1 now holds the slot address.
            ctx.R1 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R0 + 0x1cu);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            Write32(ctx.R1 + 0x24u, ctx.R2);
            ctx.R1 = Word(ctx.R0);
            uint addend1 = ctx.R1;
            uint addend2 = 1u;
            // Count + 1 with flags from the add, so a count of 0xFFFFFFFF wraps to 0 with C and Z
            // set.
            uint result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R1 = result;
            Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != targetPC) { // return
                // Addresses 0x20261AA through 0x20261C3 lie inside this function and raise
                // JumpError.
                if ((ctx.R14 & ~1u) - 0x20261AA < 0x1a) {
                    throw JumpError("FUN_020261A8", 0x20261C2, ctx.R14);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Reverses FUN_020261A8: decrements the count at +0, takes the saved cursor from the array
        /// at +0x14, rewrites the first word of each 8-byte entry from there up to and including
        /// the current cursor at +0x10, then restores +0x10 and +0x1C from the saved slots.
        /// </summary>
        public static void FUN_020261C4(RecompContext ctx) {
            NoteEntry(0x20261C4);
            uint targetPC = ctx.R14 & ~1u;
            uint lhs, rhs, addend1, addend2, result;
            if (HasPendingResume) {
                if (TakePendingResume(0x20261DA)) goto loop;
                if (TakePendingResume(0x20261E4)) goto loopCheck;
            }
            Scheduler.Cycles += FetchCycles(0x20261C0, 11, true);
            NoteBlock(ctx, 0x20261C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20261C4);
            uint stackPtr = ctx.R13;
            uint newStackPtr = stackPtr - 0x08u;
            Write32(newStackPtr, ctx.R4);
            Write32(newStackPtr + 0x04u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(newStackPtr, 2, true);
            ctx.R13 = stackPtr - 0x08u;
            ctx.R1 = Word(ctx.R0);
            ctx.R2 = 0x02u;
            // The decremented count is stored before use, so the slots read below are the ones
            // FUN_020261A8 filled last.
            ctx.R1 = ctx.R1 - 1u;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            // R4 starts at the cursor value saved by the matching FUN_020261A8 call.
            ctx.R4 = Word(ctx.R1 + 0x14u);
            Scheduler.Cycles += ReadWordCycles(0x20261FC);
            ctx.R1 = 4294966527u;
            ctx.R2 = ctx.R2 << 8;
            Scheduler.Cycles += JumpCycles(0x20261E4, true);
            goto loopCheck;
        loop:
            Scheduler.Cycles += FetchCycles(0x20261C0, 3, true) + FetchCycles(0x20261E0, 2, true);
            NoteBlock(ctx, 0x20261DA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20261DA);
            ctx.R3 = Word(ctx.R4);
            ctx.R3 &= ctx.R1;
            ctx.R3 |= ctx.R2;
            Write32(ctx.R4, ctx.R3);
            ctx.R4 += 0x8;
        loopCheck:
            Scheduler.Cycles += FetchCycles(0x20261E0, 3, true);
            ctx.R3 = Word(ctx.R0 + 0x10u);
            lhs = ctx.R4;
            rhs = ctx.R3;
            result = lhs - rhs;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            // The loop goes on while R4 is lower than or equal to the cursor, so the entry at the
            // cursor itself is rewritten too; for saved cursor A and current cursor A + 0x10,
            // entries A, A + 8 and A + 0x10 are rewritten and R4 stops at A + 0x18.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x20261DA, true);
                goto loop;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x20261E0, 8, true);
            // The count is read again from memory to rebuild the slot address in R2 for the two
            // restores.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            addend1 = ctx.R0;
            addend2 = ctx.R1;
            result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R2 = result;
            ctx.R1 = Word(ctx.R2 + 0x14u);
            // The saved cursor replaces the current one only after the loop, which used the
            // current cursor as its limit.
            Write32(ctx.R0 + 0x10u, ctx.R1);
            ctx.R1 = Word(ctx.R2 + 0x24u);
            Write32(ctx.R0 + 0x1cu, ctx.R1);
            uint addr = ctx.R13;
            ctx.R4 = Read32(addr);
            uint returnPC = Read32(addr + 0x04u);
            Scheduler.Cycles -= SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 0x08u;
            Scheduler.Cycles += JumpCycles(returnPC, (returnPC & 1) != 0);
            if ((returnPC & ~1u) != targetPC) { // return
                uint cmpVal = returnPC & ~1u;
                // Returns into the loop body or test continue the rewrite with R4 restored from
                // the frame.
                switch (cmpVal) {
                case 0x20261DA: goto loop;
                case 0x20261E4: goto loopCheck;
                }
                // Other addresses from 0x20261C6 to 0x20261FF lie inside this function and raise
                // JumpError.
                if (cmpVal - 0x20261C6 < 0x3a) {
                    throw JumpError("FUN_020261C4", 0x20261F8, returnPC);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, returnPC);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Returns the current cursor at +0x10 in R0 and advances it by 8, e.g. cursor X returns X
        /// and leaves X + 8; it builds no frame and returns through R14.
        /// </summary>
        public static void FUN_02026200(RecompContext ctx) {
            NoteEntry(0x2026200);
            uint targetPC = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x2026200, 6, true);
            NoteBlock(ctx, 0x2026200);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2026200);
            ctx.R2 = Word(ctx.R0 + 0x10u);
            ctx.R1 = ctx.R2;
            ctx.R1 += 0x8;
            Write32(ctx.R0 + 0x10u, ctx.R1);
            uint addend1 = ctx.R2;
            uint addend2 = 0u;
            // The old cursor reaches R0 through an add of zero, so C and V end clear and N and Z
            // follow the cursor value.
            uint result = addend1 + addend2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < addend1;
            ctx.V = (int)((addend1 ^ result) & (addend2 ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != targetPC) { // return
                // Addresses 0x2026202 through 0x202620B lie inside this function and raise
                // JumpError.
                if ((ctx.R14 & ~1u) - 0x2026202 < 10) {
                    throw JumpError("FUN_02026200", 0x202620A, ctx.R14);
                }
                uint returnAddr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, returnAddr, targetPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }
    }
}
