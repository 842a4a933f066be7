/*
 * Three routines run on the shared RecompContext registers, with memory accessed through
 * NTRModern.ARM9.Memory and time counted in Scheduler.Cycles. The first calls FUN_02008A1C to fill
 * a stack halfword, then stores two 0-or-1 flags taken from it through two caller-supplied
 * pointers. The second calls FUN_02006050 repeatedly until it returns zero. The third walks four
 * table entries: it copies each entry's word and, depending on bits 27–29, either waits on a
 * word's top bit or calls FUN_02005014 or FUN_02005050 with the index. Every method has the same
 * structure: pending-resume dispatch at entry, a push of saved registers and R14, cycle charging
 * with HandleEvents once Cycles reaches NextEvent, PushActiveCall/PopActiveCall around each call,
 * and a pop whose return address selects a normal return, a jump back into the method, a JumpError
 * or an indirect jump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a first pointer in R0 and a second in R1 and calls FUN_02008A1C with R0 = 15, R1 =
        /// 3 and R2 = SP. If that call returns zero, it writes bit 3 of the halfword left at SP as
        /// 0 or 1 to the first pointer, then bit 2 to the second pointer. A null pointer skips its
        /// store. R0 comes back as the callee's status in every path.
        /// </summary>
        public static void FUN_02008B9C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33590172u);
            // The entry R14 with bit 0 cleared; the epilogue compares the popped return address
            // against it to tell a normal return from a jump elsewhere.
            uint funcStart = ctx.R14 & 4294967294u;
            // During a resume after an unwind, each TakePendingResume tests one address and jumps
            // to the label at that address, skipping the prologue; these are the addresses given
            // to PushActiveCall and used in the epilogue dispatch.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590188u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590210u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590212u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590214u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590232u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590234u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590236u)) goto L6;
            }
            // The block's cycles are charged before any work; once Cycles reaches NextEvent,
            // HandleEvents runs with this block's address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590144u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33590176u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590172u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590172u);
            // Stores R3, R4, R5 and R14 at ascending addresses below SP and then lowers SP by 16;
            // the epilogue reads them from the same offsets. The slot at the new SP holds R3 and
            // is the buffer passed in R2, so the pop reloads R3 with whatever the callee left
            // there.
            uint sp = ctx.R13;
            uint frame = sp - 16u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
            sp = sp - 16u;
            ctx.R13 = sp;
            // R5 keeps the first pointer and R4 the second, so both survive the call.
            ctx.R5 = ctx.R0;
            uint addend = ctx.R1;
            uint zero = 0u;
            // sum equals addend, so C and V always end false here.
            uint sum = addend + zero;
            ctx.C = sum < addend;
            ctx.V = ((addend ^ sum) & (zero ^ sum)) >> 31 != 0;
            ctx.R4 = sum;
            ctx.R0 = 15u;
            uint flagValue = 3u;
            ctx.N = ((int)flagValue) < 0;
            ctx.Z = flagValue == 0u;
            ctx.R1 = flagValue;
            ctx.R2 = sp;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33589788u, true);
            // 33590189 is the resume address 33590188 with bit 0 set; PushActiveCall registers the
            // same address so an unwind can re-enter at L0.
            ctx.R14 = 33590189u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33590188u);
            Funcs.FUN_02008A1C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the method returns at once
            // without popping its frame.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33590188u)) return;
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590176u, 2, true);
            uint status = ctx.R0;
            uint statusZero = 0u;
            uint statusDiff = status - statusZero;
            ctx.N = ((int)statusDiff) < 0;
            ctx.Z = statusDiff == 0u;
            // Against zero, C is always true and V always false, so only Z decides. A nonzero
            // status skips both stores and goes straight to the pop.
            ctx.C = status >= statusZero;
            ctx.V = ((status ^ statusZero) & (status ^ statusDiff)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590236u, true);
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590176u, 2, true);
            uint firstOut = ctx.R5;
            ctx.Z = firstOut == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590214u, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590176u, 5, true);
            ctx.R1 = ctx.R13;
            // Reads the halfword the callee stored at SP; mask 8 picks bit 3. Example: halfword
            // 0x000C yields 1 here and 1 for the mask-4 store below; 0x0008 yields 1 then 0.
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            ctx.R1 = 8u;
            uint firstBit = ctx.R1 & ctx.R2;
            ctx.Z = firstBit == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590210u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590176u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
                ctx.R1 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590212u, true);
                goto L2;
            }

            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
            ctx.R1 = 0u;
            L2: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
            // Writes a full word, 0 or 1, at the first pointer.
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R1);
            L3: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 2, true);
            uint secondOut = ctx.R4;
            uint secondZero = 0u;
            uint secondDiff = secondOut - secondZero;
            ctx.N = ((int)secondDiff) < 0;
            ctx.Z = secondDiff == 0u;
            ctx.C = secondOut >= secondZero;
            ctx.V = ((secondOut ^ secondZero) & (secondOut ^ secondDiff)) >> 31 != 0;
            // A null second pointer skips its store and goes to the pop.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590236u, true);
                goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 5, true);
            ctx.R1 = ctx.R13;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            ctx.R1 = 4u;
            uint secondBit = ctx.R1 & ctx.R2;
            ctx.Z = secondBit == 0u;
            uint bitValue;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590232u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 2, true);
                bitValue = 1u;
                ctx.N = ((int)bitValue) < 0;
                ctx.Z = bitValue == 0u;
                ctx.R1 = bitValue;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590234u, true);
                goto L5;
            }

            L4: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
            uint clearValue = 0u;
            bitValue = clearValue;
            ctx.N = ((int)bitValue) < 0;
            ctx.Z = bitValue == 0u;
            ctx.R1 = bitValue;
            L5: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
            // Writes a full word, 0 or 1 from bit 2 of the halfword, at the second pointer.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            L6: ;
            uint savedSp;
            uint frameBase;
            uint returnAddress;
            uint target;
            uint savedLr;
            // The pop runs inside a loop. A return address equal to funcStart ends at L8, a
            // matching label inside the method is jumped to, 33590236 reruns the pop, and any
            // other address leaves the loop for L7.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33590208u, 1, true);
                savedSp = ctx.R13;
                frameBase = savedSp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(frameBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(frameBase + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(frameBase + 8u);
                returnAddress = NTRModern.ARM9.Memory.Read32(frameBase + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 4, false);
                ctx.R13 = savedSp + 16u;
                // The second argument tells JumpCycles whether bit 0 of the return address is set,
                // which is the Thumb bit restored at L8.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                if ((returnAddress & 4294967294u) == funcStart) goto L8;
                target = returnAddress & 4294967294u;
                switch (target)
                {
                    case 33590210: goto L1;
                    case 33590211: goto L7;
                    case 33590212: goto L2;
                    case 33590213: goto L7;
                    case 33590214: goto L3;
                }
                switch (target)
                {
                    case 33590232: goto L4;
                    case 33590233: goto L7;
                    case 33590234: goto L5;
                    case 33590235: goto L7;
                    case 33590236: continue;
                }
                break;
            }
            while (true);
            L7: ;
            // Unmatched addresses from 33590174 to 33590237 raise JumpError. For example, 33590200
            // − 33590174 = 26 < 64 throws, while an address below 33590174 wraps to a large
            // unsigned value and passes. Other addresses run through IndirectJump, then TailJump
            // with the saved R14, and then fall into the CPSR write.
            if (((returnAddress & 4294967294u) - 33590174u) < 64u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02008B9C", 33590236u, returnAddress);
            savedLr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, funcStart);
            L8: ;
            // Mask 4294967263 clears only CPSR bit 5, the Thumb state bit, which is then refilled
            // from bit 0 of the popped return address.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((returnAddress & 1u) << 5)), 255);
        }

        /// <summary>
        /// Calls FUN_02006050 with R0 = 8, R1 = the caller's R0 and R2 = 0 over and over until it
        /// returns zero, then returns with R0 = 0. The loop block calls NoteBlock and HandleEvents
        /// on each pass, so scheduled events run between attempts.
        /// </summary>
        public static void FUN_02008BE0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33590240u);
            uint funcStart = ctx.R14 & 4294967294u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Resume targets are the loop head (L0) and the point after the call (L1).
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590248u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590258u)) goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590240u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590240u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590240u);
            uint sp = ctx.R13;
            uint frame = sp - 16u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
            sp = sp - 16u;
            ctx.R13 = sp;
            ctx.R5 = ctx.R0;
            // R4, R5 and R6 hold the three arguments for the loop; each pass copies them back into
            // R0–R2 because R0 returns holding the result.
            ctx.R4 = 8u;
            ctx.R6 = 0u;
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590240u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590248u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590248u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint addend = ctx.R6;
            uint zero = 0u;
            uint sum = addend + zero;
            ctx.N = ((int)sum) < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < addend;
            ctx.V = ((addend ^ sum) & (zero ^ sum)) >> 31 != 0;
            ctx.R2 = sum;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33579088u, true);
            // 33590259 is resume address 33590258 with bit 0 set, matching PushActiveCall and the
            // L1 resume check.
            ctx.R14 = 33590259u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33590258u);
            Funcs.FUN_02006050(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33590258u)) return;
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590240u, 2, true);
            uint status = ctx.R0;
            uint statusZero = 0u;
            uint statusDiff = status - statusZero;
            ctx.N = ((int)statusDiff) < 0;
            ctx.Z = statusDiff == 0u;
            ctx.C = status >= statusZero;
            ctx.V = ((status ^ statusZero) & (status ^ statusDiff)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590248u, true);
                goto L0;
            }
            // Reached only with a zero status; the pop restores R4–R6 and loads the return
            // address, releasing the 16-byte frame.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33590240u, 1, true);
            uint savedSp = ctx.R13;
            uint frameBase = savedSp;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(frameBase);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(frameBase + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(frameBase + 8u);
            uint returnAddress = NTRModern.ARM9.Memory.Read32(frameBase + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 4, false);
            ctx.R13 = savedSp + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // Same checks as the first method but without a loop: a return to funcStart goes
            // straight to the CPSR write, 33590248 re-enters at L0, 33590242 to 33590263 throw
            // JumpError, and anything else goes through IndirectJump and TailJump before the CPSR
            // write.
            if ((returnAddress & 4294967294u) != funcStart)
            {
                if ((returnAddress & 4294967294u) == 33590248u) goto L0;
                if (((returnAddress & 4294967294u) - 33590242u) < 22u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02008BE0", 33590262u, returnAddress);
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, funcStart);
            }
            // The same Thumb-bit update as at the first method's return.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((returnAddress & 1u) << 5)), 255);
        }

        /// <summary>
        /// Runs the block at L0 for indices 0 to 3 in R5. For each entry it copies the word at
        /// 67109048 + 12·index to 34692312 + 4·index and classifies its bits 27–29. Values
        /// 0x18000000 and 0x20000000 call FUN_02005014(index). 0x28000000 waits until bit 31 of the
        /// word at 67109284 clears. Any other value calls FUN_02005050(index) if bit 25 is set and
        /// FUN_02005014(index) otherwise.
        /// </summary>
        public static void FUN_02008BF8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33590264u);
            uint funcStart = ctx.R14 & 4294967294u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590272u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590320u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590328u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590334u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590336u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590346u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33590352u)) goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590240u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590264u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590264u);
            // Pushes R3–R7 and R14 into a 24-byte frame, popped in the same order at the end.
            uint sp = ctx.R13;
            uint frame = sp - 24u;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            sp = sp - 24u;
            ctx.R13 = sp;
            // Each constant is charged as a word read at 33590360 and 33590364. R4 is the word
            // polled at L1, R6 the output array base and R5 the index, starting at 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33590360u);
            ctx.R4 = 67109284u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33590364u);
            ctx.R6 = 34692312u;
            ctx.R5 = 0u;
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590272u, 15, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590272u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590272u);
            ctx.R0 = 12u;
            ctx.R3 = ctx.R5;
            // R3 = index × 12 is the entry's byte offset in the table at R1; R0 = index × 4 is the
            // offset in the output array. Example: index 2 reads 67109072 and stores at 34692320.
            uint product = ctx.R0 * ctx.R3;
            ctx.R3 = product;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33590368u);
            ctx.R1 = 67109048u;
            ctx.R0 = ctx.R5 << 2;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R0, ctx.R2);
            ctx.R0 = 14u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            // 14 << 26 = 0x38000000 keeps bits 27–29 of the entry; that field is then compared
            // with 0x18000000 (6 << 26) and 0x20000000 (2 << 28), and either match goes to L2.
            ctx.R0 = ctx.R0 << 26;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = 6u;
            ctx.R0 = ctx.R0 << 26;
            uint firstDiff = ctx.R2 - ctx.R0;
            ctx.Z = firstDiff == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590328u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590272u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 3, true);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 28;
            uint secondDiff = ctx.R2 - ctx.R0;
            ctx.Z = secondDiff == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590328u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 4, true);
            ctx.R7 = 10u;
            // 10 << 26 = 0x28000000; any other field value goes to L4.
            ctx.R7 = ctx.R7 << 26;
            uint thirdDiff = ctx.R2 - ctx.R7;
            ctx.Z = thirdDiff == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590336u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 1, true);
            // Shifting R7 = 0x28000000 left by 4 gives 0x280000000, which truncates to 0x80000000,
            // so L1 tests only bit 31.
            ctx.R0 = ctx.R7 << 4;
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590320u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590320u);
            // Spins while bit 31 of the word at R4 is set. NoteBlock and HandleEvents run on every
            // pass, so scheduled events can change that word between reads. When it clears, the
            // index goes on to L6.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            uint busyBits = ctx.R1 & ctx.R0;
            ctx.Z = busyBits == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590320u, true);
                goto L1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590352u, true);
            goto L6;
            L2: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33590328u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33590328u);
            uint index = ctx.R5;
            uint zero = 0u;
            uint argument = index + zero;
            ctx.N = ((int)argument) < 0;
            ctx.Z = argument == 0u;
            ctx.C = argument < index;
            ctx.V = ((index ^ argument) & (zero ^ argument)) >> 31 != 0;
            ctx.R0 = argument;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574932u, true);
            // 33590335 is resume address 33590334 with bit 0 set, matching PushActiveCall and the
            // L3 resume check.
            ctx.R14 = 33590335u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33590334u);
            Funcs.FUN_02005014(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33590334u)) return;
            L3: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590304u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590352u, true);
            goto L6;
            L4: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590336u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            // On the fall-through path R0 still holds 0x20000000, so R0 >> 4 is 0x02000000. Bit 25
            // of the entry, read a third time, picks the call: set goes to FUN_02005050 at L5,
            // clear to FUN_02005014 at L2.
            ctx.R0 = ctx.R0 >> 4;
            uint modeBits = ctx.R0 & ctx.R1;
            ctx.Z = modeBits == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590346u, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590336u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590328u, true);
            goto L2;
            L5: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590336u, 3, true);
            uint otherIndex = ctx.R5;
            uint otherZero = 0u;
            uint otherArgument = otherIndex + otherZero;
            ctx.N = ((int)otherArgument) < 0;
            ctx.Z = otherArgument == 0u;
            ctx.C = otherArgument < otherIndex;
            ctx.V = ((otherIndex ^ otherArgument) & (otherZero ^ otherArgument)) >> 31 != 0;
            ctx.R0 = otherArgument;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574992u, true);
            // 33590353 is resume address 33590352 with bit 0 set; resuming there lands at L6.
            ctx.R14 = 33590353u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33590352u);
            Funcs.FUN_02005050(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33590352u)) return;
            L6: ;
            uint counter;
            uint limit;
            uint counterDiff;
            uint savedSp;
            uint frameBase;
            uint returnAddress;
            uint savedLr;
            uint target;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33590336u, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                counter = ctx.R5;
                limit = 3u;
                counterDiff = counter - limit;
                ctx.N = ((int)counterDiff) < 0;
                ctx.Z = counterDiff == 0u;
                ctx.C = counter >= limit;
                ctx.V = ((counter ^ limit) & (counter ^ counterDiff)) >> 31 != 0;
                // !C || Z is unsigned lower-or-same, so the loop repeats while R5 ≤ 3 and
                // processes indices 0 to 3. Example: when R5 becomes 3, Z is set and the loop runs
                // again; when it becomes 4, C is set and Z is clear, so the pop follows.
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33590272u, true);
                    goto L0;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33590336u, 1, true);
                savedSp = ctx.R13;
                frameBase = savedSp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(frameBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(frameBase + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(frameBase + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(frameBase + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(frameBase + 16u);
                returnAddress = NTRModern.ARM9.Memory.Read32(frameBase + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 6, false);
                ctx.R13 = savedSp + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                if ((returnAddress & 4294967294u) == funcStart) goto L7;
                target = returnAddress & 4294967294u;
                // After the pop, a return to funcStart ends at L7. Targets up to 33590328 that
                // match no label leave the loop. Larger targets try L4 and L5, 33590352 reruns the
                // increment at L6, and the rest leave the loop.
                if (target <= 33590328u)
                {
                    switch (target)
                    {
                        case 33590272: goto L0;
                        case 33590320: goto L1;
                        case 33590328: goto L2;
                    }
                    break;
                }
                switch (target)
                {
                    case 33590336: goto L4;
                    case 33590346: goto L5;
                }
            }
            while (target == 33590352u);
            // 33590266 to 33590371 covers the body and the constant words it reads, so unmatched
            // returns there throw JumpError; other returns go through IndirectJump and TailJump,
            // then fall into the CPSR write.
            if (((returnAddress & 4294967294u) - 33590266u) < 106u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02008BF8", 33590358u, returnAddress);
            savedLr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, funcStart);
            L7: ;
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((returnAddress & 1u) << 5)), 255);
        }
    }
}
