/*
 * Three routines model guest ARM code on the ARM9 core. Each one works on the register file in a
 * RecompContext and on memory through NTRModern.ARM9.Memory, charges CPU cycles to Scheduler and
 * handles due events at the start of each block. FUN_0203D640 counts the values 0 to 11 that match
 * none of the four bytes at 0x0219F804 and for which FUN_0205E9E8 returns zero. FUN_0203D684 and
 * FUN_0203D6B4 each pick a record at 0x021A1B8C plus 0x256 times R0 and walk 20-byte entries
 * inside it. Each call out is wrapped by PushActiveCall and PopActiveCall, and the pending-resume
 * checks at entry let execution re-enter at the label after such a call. Returns pop the saved R14
 * into popDest and compare it with the caller's return address to choose between a plain return, a
 * jump to a local label, an error and an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the count of values from 0 to 11 that match none of bytes 0 to 3 of the
        /// table at 0x0219F804 and for which FUN_0205E9E8 returns zero; the incoming R0 is
        /// overwritten before use, and R3 to R7 are restored before returning.
        /// </summary>
        public static void FUN_0203D640(RecompContext ctx)
        {
            Recomp.NoteEntry(33805888); // 0x0203D640
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped R14 against it to recognize a plain return.
            uint _lastPc = ctx.R14 & ~1u;

            // When an unwind is resuming into this method, execution jumps straight to the
            // matching label, so the prologue's stack push and register setup are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D64A)) goto L_0203D64A;
                if (Recomp.TakePendingResume(0x0203D66E)) goto L_0203D66E;
                if (Recomp.TakePendingResume(0x0203D674)) goto L_0203D674;
            }

            // Fetch cycles for the block are charged before NoteBlock, and events due by
            // Scheduler.NextEvent are handled before any register in the block changes.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D640, 5, true);
            Recomp.NoteBlock(ctx, 0x0203D640);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D640);
            {
                // Pushes R3 to R7 and R14 as six words, lowest register at the lowest address, and
                // lowers SP by 0x18; the epilogue reads them back at the same offsets, so the two
                // layouts must stay in step.
                uint oldSp = ctx.R13;
                uint spAdjust = 0x00000018u;
                uint newSp = unchecked(oldSp - spAdjust);

                NTRModern.ARM9.Memory.Write32(newSp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000004u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000008u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(newSp + 0x0000000Cu, ctx.R6);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000010u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000014u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(newSp, 6, true);
                ctx.R13 = oldSp - 0x00000018u;
            }
            ctx.R4 = 0x00000000u;
            // The cycle cost of the literal load is charged even though the loaded value appears
            // as a constant on the next line.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203D680);
            ctx.R6 = 0x0219F804u;
            ctx.R5 = 0x00000000u;
            // R7 is copied from R4 while R4 is still zero and never changes afterwards, so the
            // first probe below reads byte 0 of the table.
            ctx.R7 = ctx.R4;

        L_0203D64A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D640, 3, true);
            Recomp.NoteBlock(ctx, 0x0203D64A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D64A);
            // Each byte is sign-extended before the compare, so a byte of 0x80 or above becomes a
            // negative word and can never equal the counter in R5, which stays between 0 and 11;
            // for example 0xFF reads as 0xFFFFFFFF.
            ctx.R0 = unchecked((uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R7));
            ctx.Z = unchecked(ctx.R5 - ctx.R0) == 0u;
            // A match on any of the four bytes skips both the call and the count for this R5 and
            // goes straight to the loop increment.
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D674, true);
                goto L_0203D674;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D640, 4, true);
            ctx.R0 = 0x00000001u;
            ctx.R0 = unchecked((uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0));
            ctx.Z = unchecked(ctx.R5 - ctx.R0) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D674, true);
                goto L_0203D674;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D640, 4, true);
            ctx.R0 = 0x00000002u;
            ctx.R0 = unchecked((uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0));
            ctx.Z = unchecked(ctx.R5 - ctx.R0) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D674, true);
                goto L_0203D674;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 4, true);
            ctx.R0 = 0x00000003u;
            ctx.R0 = unchecked((uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0));
            ctx.Z = unchecked(ctx.R5 - ctx.R0) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D674, true);
                goto L_0203D674;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 3, true);
            // The counter is passed to FUN_0205E9E8 in R0; the flags are those of a flag-setting
            // move.
            ctx.R0 = unchecked(ctx.R5 + 0u);
            ctx.N = (ctx.R0 >> 31) != 0u;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = ctx.R0 < ctx.R5;
            ctx.V = (((ctx.R5 ^ ctx.R0) & (0u ^ ctx.R0)) >> 31) != 0;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205E9E8, true);
            // R14 gets the resume address with bit 0 set for a Thumb return, and PushActiveCall
            // records the same address so an unwind can come back to L_0203D66E.
            ctx.R14 = 0x0203D66Fu;
            Recomp.PushActiveCall(0x0203D66E);
            Funcs.FUN_0205E9E8(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt declines this address, the
            // method returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D66E)) return;
        L_0203D66E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 2, true);
            // A zero result from FUN_0205E9E8 adds one to the count in R4; a nonzero result only
            // charges the branch cycles.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D674, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 1, true);
                ctx.R4 = unchecked(ctx.R4 + 1u);
            }
        L_0203D674:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 3, true);
            // The loop test is a signed less-than (N differs from V after R5 minus 12), so the
            // body runs for R5 = 0 through 11: when R5 reaches 12 the difference is 0, N and V are
            // both clear, and the loop ends.
            ctx.R5 = unchecked(ctx.R5 + 1u);
            uint loopDiff = unchecked(ctx.R5 - 0x0000000Cu);
            ctx.N = (loopDiff >> 31) != 0u;
            ctx.V = (((ctx.R5 ^ 0x0000000Cu) & (ctx.R5 ^ loopDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D64A, true);
                goto L_0203D64A;
            }
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D660, 2, true);
            // The count in R4 is copied to R0 as the return value, with the flags of a
            // flag-setting move.
            ctx.R0 = unchecked(ctx.R4 + 0u);
            ctx.N = (ctx.R0 >> 31) != 0u;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0)) >> 31) != 0;
            uint popDest;
            {
                // Restores R3 to R7 from the frame, reads the saved R14 into popDest instead of a
                // register, then releases the 0x18 bytes.
                uint sp = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 0x00000004u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 0x00000008u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 0x0000000Cu);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 0x00000010u);
                popDest = NTRModern.ARM9.Memory.Read32(sp + 0x00000014u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = unchecked(sp + 0x00000018u);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popDest, (popDest & 1u) != 0);
                // The usual case: the popped address equals the caller's return address, so the
                // method returns through L_return.
                if ((popDest & ~1u) == _lastPc) goto L_return;
                // A popped address that lands on one of this method's own labels continues
                // execution there.
                switch ((popDest & ~1u))
                {
                    case 0x0203D64A: goto L_0203D64A;
                    case 0x0203D674: goto L_0203D674;
                }
                // Unsigned wraparound makes this single compare a range test: addresses from
                // 0x0203D642 up to but not including 0x0203D684 lie inside this method but match
                // no known label, and raise JumpError; addresses below 0x0203D642 wrap to large
                // values and fail the test.
                if (((popDest & ~1u) - 0x0203D642u) < 0x42u)
                {
                    throw Recomp.JumpError("FUN_0203D640", 0x0203D67Cu, popDest);
                }
                // Any other address goes to IndirectJump, and TailJump then receives the R14 from
                // before that jump together with _lastPc.
                uint oldLR = ctx.R14;
                Recomp.IndirectJump(ctx, popDest);
                Recomp.TailJump(ctx, oldLR, _lastPc);
            }
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address, and clears it
        // when that bit is 0.
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((popDest & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes a record index in R0 and finds the record at 0x021A1B8C plus R0 times 0x256. For
        /// each of the record's nine 20-byte entries whose halfword at offset 0x14 is nonzero, it
        /// writes zero to the byte at offset 0x1A. Example: R0 = 1 gives the record at 0x021A1DE2.
        /// </summary>
        public static void FUN_0203D684(RecompContext ctx)
        {
            Recomp.NoteEntry(33805956); // 0x0203D684
            uint _lastPc = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D694)) goto L_0203D694;
                if (Recomp.TakePendingResume(0x0203D6A2)) goto L_0203D6A2;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D680, 8, true);
            Recomp.NoteBlock(ctx, 0x0203D684);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D684);
            {
                uint oldSp = ctx.R13;
                uint spAdjust = 0x00000010u;
                uint newSp = unchecked(oldSp - spAdjust);

                NTRModern.ARM9.Memory.Write32(newSp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000004u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000008u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(newSp + 0x0000000Cu, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(newSp, 4, true);
                ctx.R13 = oldSp - 0x00000010u;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203D6AC);
            ctx.R1 = 0x00000256u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203D6B0);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R1 = unchecked(ctx.R0 * ctx.R1);
            ctx.R4 = 0x00000000u;
            ctx.R5 = unchecked(ctx.R2 + ctx.R1);
            // R1 takes R4's zero and does not change inside the loop, so every store below writes
            // 0; R0 holds the entry stride 0x14.
            ctx.R1 = ctx.R4;
            ctx.R0 = 0x00000014u;

        L_0203D694:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D680, 6, true);
            Recomp.NoteBlock(ctx, 0x0203D694);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D694);
            ctx.R2 = ctx.R4;
            // The entry address is R5 plus 20 times R4. Example: R0 = 0 and R4 = 2 give entry
            // 0x021A1BB4; the halfword tested is at 0x021A1BC8 and, when it is nonzero, the byte
            // cleared is at 0x021A1BCE.
            ctx.R2 = unchecked(ctx.R0 * ctx.R2);
            ctx.R3 = unchecked(ctx.R5 + ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R3 + 0x00000014u);
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D6A2, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6A0, 1, true);
                NTRModern.ARM9.Memory.Write8(ctx.R3 + 0x0000001Au, (byte)(ctx.R1 & 0xFFu));
            }
        L_0203D6A2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6A0, 3, true);
            // Same signed less-than loop test as above, against 9, so R4 takes the values 0
            // through 8; Z and C are set as well, but only N and V are read here.
            ctx.R4 = unchecked(ctx.R4 + 1u);
            uint loopDiff = unchecked(ctx.R4 - 0x00000009u);
            ctx.N = (loopDiff >> 31) != 0u;
            ctx.Z = loopDiff == 0u;
            ctx.C = ctx.R4 >= 0x00000009u;
            ctx.V = (((ctx.R4 ^ 0x00000009u) & (ctx.R4 ^ loopDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D694, true);
                goto L_0203D694;
            }
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6A0, 1, true);
            {
                uint sp = ctx.R13;
                // Restores R3 to R5, reads the saved R14 into popDest and releases the 0x10-byte
                // frame; R0 is left at 0x14, not a computed result.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 0x00000004u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 0x00000008u);
                uint popDest = NTRModern.ARM9.Memory.Read32(sp + 0x0000000Cu);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = unchecked(sp + 0x00000010u);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popDest, (popDest & 1u) != 0);
                if ((popDest & ~1u) == _lastPc) goto L_return;
                switch ((popDest & ~1u))
                {
                    case 0x0203D694: goto L_0203D694;
                    case 0x0203D6A2: goto L_0203D6A2;
                }
                // Same range test as in FUN_0203D640, here covering 0x0203D686 up to but not
                // including 0x0203D6B4.
                if (((popDest & ~1u) - 0x0203D686u) < 0x2Eu)
                {
                    throw Recomp.JumpError("FUN_0203D684", 0x0203D6A8u, popDest);
                }
                uint oldLR = ctx.R14;
                Recomp.IndirectJump(ctx, popDest);
                Recomp.TailJump(ctx, oldLR, _lastPc);
            }
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes a record index in R0 and a limit in R1, and scans up to eighteen 20-byte entries
        /// that start at offset 0xC8 of the record. Each entry's first halfword is passed to
        /// FUN_0203C8C0 along with a buffer at SP+8. When that buffer's byte at offset 2 equals
        /// 0x1A, the method calls FUN_02076540 on the entry and counts it. Returns the count in R0,
        /// stopping once the count reaches the limit.
        /// </summary>
        public static void FUN_0203D6B4(RecompContext ctx)
        {
            Recomp.NoteEntry(33806004); // 0x0203D6B4
            uint _lastPc = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D6D0)) goto L_0203D6D0;
                if (Recomp.TakePendingResume(0x0203D6E2)) goto L_0203D6E2;
                if (Recomp.TakePendingResume(0x0203D6F2)) goto L_0203D6F2;
                if (Recomp.TakePendingResume(0x0203D6FC)) goto L_0203D6FC;
                if (Recomp.TakePendingResume(0x0203D6FE)) goto L_0203D6FE;
                if (Recomp.TakePendingResume(0x0203D702)) goto L_0203D702;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6A0, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6C0, 8, true);
            Recomp.NoteBlock(ctx, 0x0203D6B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D6B4);
            {
                uint oldSp = ctx.R13;
                uint spAdjust = 0x00000018u;
                uint newSp = unchecked(oldSp - spAdjust);

                NTRModern.ARM9.Memory.Write32(newSp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000004u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000008u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(newSp + 0x0000000Cu, ctx.R6);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000010u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(newSp + 0x00000014u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(newSp, 6, true);
                ctx.R13 = oldSp - 0x00000018u;
            }
            // Beyond the six saved registers, a further 0x18-byte local frame is opened: [SP]
            // holds the limit from R1, [SP+4] the address of entry 0, and the 16 bytes from SP+8
            // are the buffer whose address is handed to FUN_0203C8C0.
            ctx.R13 = unchecked(ctx.R13 - 0x00000018u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203D708);
            ctx.R1 = 0x00000256u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203D70C);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R1 = unchecked(ctx.R0 * ctx.R1);
            // Example: R0 = 1 gives R6 = 0x021A1DE2 and entry 0 at 0x021A1EAA.
            ctx.R6 = unchecked(ctx.R2 + ctx.R1);
            ctx.R0 = ctx.R6;
            // [SP+4] first receives the record address and is then overwritten with record plus
            // 0xC8, so only the latter is read back.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x00000004u, ctx.R0);
            ctx.R0 = unchecked(ctx.R0 + 0x000000C8u);
            ctx.R4 = 0x00000000u;
            ctx.R5 = 0x00000000u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x00000004u, ctx.R0);
            // The loop is entered at its test, so with R5 = 0 the first pass goes to L_0203D6D0.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D6FE, true);
            goto L_0203D6FE;

        L_0203D6D0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6C0, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 1, true);
            Recomp.NoteBlock(ctx, 0x0203D6D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D6D0);
            ctx.R0 = 0x00000014u;
            ctx.R7 = ctx.R5;
            // R7 keeps the entry offset, 20 times R5, for the second call. Example: R0 = 0 and R5
            // = 2 load the halfword at 0x021A1C7C.
            ctx.R7 = unchecked(ctx.R0 * ctx.R7);
            ctx.R1 = unchecked(ctx.R6 + ctx.R7);
            uint baseAddr = ctx.R1;
            ctx.R1 = unchecked(baseAddr + 0x000000C8u);
            ctx.N = (ctx.R1 >> 31) != 0u;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = ctx.R1 < baseAddr;
            ctx.V = (((baseAddr ^ ctx.R1) & (0x000000C8u ^ ctx.R1)) >> 31) != 0;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R0 = unchecked(ctx.R13 + 0x00000008u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C8C0, true);
            ctx.R14 = 0x0203D6E3u;
            Recomp.PushActiveCall(0x0203D6E2);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D6E2)) return;

        L_0203D6E2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 4, true);
            ctx.R0 = unchecked(ctx.R13 + 0x00000008u);
            // The byte at SP+10, offset 2 of the buffer whose address went to FUN_0203C8C0, is
            // compared with 0x1A; any other value skips to the next entry without counting.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0x00000002u);
            ctx.Z = unchecked(ctx.R0 - 0x0000001Au) == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D6FC, true);
                goto L_0203D6FC;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 4, true);
            // R0 becomes the entry address, [SP+4] plus the offset in R7, which is the same
            // address whose halfword was read above.
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000004u);
            uint entryBase = ctx.R0;
            ctx.R0 = unchecked(entryBase + ctx.R7);
            ctx.N = (ctx.R0 >> 31) != 0u;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = ctx.R0 < entryBase;
            ctx.V = (((entryBase ^ ctx.R0) & (ctx.R7 ^ ctx.R0)) >> 31) != 0;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076540, true);
            ctx.R14 = 0x0203D6F3u;
            Recomp.PushActiveCall(0x0203D6F2);
            Funcs.FUN_02076540(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D6F2)) return;
        L_0203D6F2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 4, true);
            // The count is checked after the increment, against the limit at [SP] compared as
            // signed. With a limit of 0 or below, the first match still calls FUN_02076540, gives
            // a count of 1 and ends the scan. With a limit of 3, the third match ends it.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R4 = unchecked(ctx.R4 + 1u);
            uint countDiff = unchecked(ctx.R4 - ctx.R0);
            ctx.N = (countDiff >> 31) != 0u;
            ctx.V = (((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ countDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D6FC, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D702, true);
                goto L_0203D702;
            }
        L_0203D6FC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 1, true);
            // R5 is the entry index; it advances after a non-matching entry or when the count is
            // still below the limit.
            ctx.R5 = unchecked(ctx.R5 + 1u);
        L_0203D6FE:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D6E0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D700, 1, true);
            // Signed less-than against 18, so indexes 0 through 17 are visited unless the limit
            // stops the scan first.
            uint indexDiff = unchecked(ctx.R5 - 0x00000012u);
            ctx.N = (indexDiff >> 31) != 0u;
            ctx.V = (((ctx.R5 ^ 0x00000012u) & (ctx.R5 ^ indexDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D6D0, true);
                goto L_0203D6D0;
            }
        L_0203D702:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203D700, 3, true);
            // The count becomes the return value in R0.
            ctx.R0 = unchecked(ctx.R4 + 0u);
            ctx.N = (ctx.R0 >> 31) != 0u;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = ctx.R0 < ctx.R4;
            ctx.V = (((ctx.R4 ^ ctx.R0) & (0u ^ ctx.R0)) >> 31) != 0;
            // Releases the local frame before the pop, so SP points at the six saved words again.
            ctx.R13 = unchecked(ctx.R13 + 0x00000018u);
            uint popDest;
            {
                uint sp = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 0x00000004u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 0x00000008u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 0x0000000Cu);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 0x00000010u);
                popDest = NTRModern.ARM9.Memory.Read32(sp + 0x00000014u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = unchecked(sp + 0x00000018u);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popDest, (popDest & 1u) != 0);
                if ((popDest & ~1u) == _lastPc) goto L_return;
                switch ((popDest & ~1u))
                {
                    case 0x0203D6D0: goto L_0203D6D0;
                    case 0x0203D6FC: goto L_0203D6FC;
                    case 0x0203D6FE: goto L_0203D6FE;
                    case 0x0203D702: goto L_0203D702;
                }
                // Range test covering 0x0203D6B6 up to but not including 0x0203D710.
                if (((popDest & ~1u) - 0x0203D6B6u) < 0x5Au)
                {
                    throw Recomp.JumpError("FUN_0203D6B4", 0x0203D706u, popDest);
                }
                uint oldLR = ctx.R14;
                Recomp.IndirectJump(ctx, popDest);
                Recomp.TailJump(ctx, oldLR, _lastPc);
            }
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((popDest & 1u) << 5), 0xFF);
            return;
        }
    }
}
