/*
 * Two ARM9 routines run against an emulated register context, memory bus and cycle scheduler.
 * FUN_02033394 builds a 16-byte local record from an object and a call result and runs queries on
 * it to get a table and an index. If the table is nonzero and the index is in range, it passes
 * table, index and a 0/1 flag to FUN_02033404; a negative index sends the table to FUN_02033450
 * instead. FUN_02033404 reads an 8-byte table entry and passes two of its halfwords, in an order
 * chosen by the flag, to FUN_0203050C. Both methods add fetch and jump cycles to the shared
 * scheduler counter and check for due events only on entry. Every call is wrapped in
 * PushActiveCall/PopActiveCall, so an unwind can stop at that call site or return early, and a
 * later pending resume jumps straight to the label after it.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object address in R0 and leaves 0 in R0 whenever it reaches L9. Across calls,
        /// R4 holds the object, then the FUN_02032CE4 result, then the index. R5 holds the table,
        /// R6 the flag later passed in R2, and R7 points at the local record.
        /// </summary>
        public static void FUN_02033394(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33764244u);
            // Entry link register with bit 0 cleared; the epilogue compares the popped link
            // register against it to tell an ordinary return from any other target.
            uint returnTarget = ctx.R14 & 4294967294u;
            // Each TakePendingResume test names one call-site address; a match skips the prologue
            // and continues at the label just after that call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764254u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764272u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764284u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764292u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764302u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764326u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764332u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764342u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764344u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764350u)) goto L9;
            }
            // HandleEvents runs only here, at entry, and only once the counter has reached the
            // scheduler's next event time.
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764224u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33764244u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33764244u);
            uint stackTop = ctx.R13;
            uint frameBase = stackTop - 24u;
            // Prologue saves R3–R7 and the link register in 24 bytes below the incoming stack
            // pointer, lowest register at the lowest address; the exit at L9 reads them back in
            // the same layout.
            NTRModern.ARM9.Memory.Write32(frameBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frameBase + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frameBase + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frameBase + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frameBase + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 6, true);
            ctx.R13 = stackTop - 24u;
            // A further 16 bytes are reserved for the local record addressed through R7; the exit
            // releases them with the matching +16 before reading the saved registers.
            ctx.R13 = ctx.R13 - 16u;
            // R0 is copied to R4 by an add of zero, so the condition flags are written as that
            // instruction sets them; the same pattern recurs for every register copy below.
            uint objSrc = ctx.R0;
            uint objZero = 0u;
            uint objCopy = objSrc + objZero;
            ctx.N = (int)objCopy < 0;
            ctx.Z = objCopy == 0u;
            ctx.C = objCopy < objSrc;
            ctx.V = (int)((objSrc ^ objCopy) & (objZero ^ objCopy)) < 0;
            ctx.R4 = objCopy;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(34231084u, true);
            // The return address is the call-site address plus one, the set low bit marking a
            // Thumb-state return; PushActiveCall records the even call-site address, the same
            // value the entry test for L0 uses.
            ctx.R14 = 33764255u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764254u);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not stop it here, the
            // method returns at once without running its epilogue or restoring saved registers.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764254u)) return;
            L0:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (LibRecomp.ARM9.CPUTiming.FetchCycles(33764224u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33764256u, 8, true));
            // Local record layout at R7: offsets 0 and 8 hold the FUN_020A532C result and offsets
            // 4 and 12 hold the object. FUN_02032CE4 and each FUN_02032D04 call receive only the
            // record's address in R0 and a small selector in R1.
            ctx.R7 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            uint bufSrc0 = ctx.R7;
            uint bufZero0 = 0u;
            uint bufAddr0 = bufSrc0 + bufZero0;
            ctx.C = bufAddr0 < bufSrc0;
            ctx.V = (int)((bufSrc0 ^ bufAddr0) & (bufZero0 ^ bufAddr0)) < 0;
            ctx.R0 = bufAddr0;
            uint zeroArg = 0u;
            ctx.N = (int)zeroArg < 0;
            ctx.Z = zeroArg == 0u;
            ctx.R1 = zeroArg;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33762532u, true);
            ctx.R14 = 33764273u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764272u);
            Funcs.FUN_02032CE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764272u)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764256u, 6, true);
            // The FUN_02032CE4 result waits in R4 until it becomes the first argument of
            // FUN_020332BC.
            ctx.R4 = ctx.R0;
            uint bufSrc1 = ctx.R7;
            uint bufZero1 = 0u;
            uint bufAddr1 = bufSrc1 + bufZero1;
            ctx.C = bufAddr1 < bufSrc1;
            ctx.V = (int)((bufSrc1 ^ bufAddr1) & (bufZero1 ^ bufAddr1)) < 0;
            ctx.R0 = bufAddr1;
            ctx.R1 = 1u;
            uint oneValue = 1u;
            ctx.N = (int)oneValue < 0;
            ctx.Z = oneValue == 0u;
            // R6 = 1 is the default for the flag later passed in R2. R6 is preserved by callees
            // under the standard ARM calling convention, and only the zero-result case after L5
            // clears it.
            ctx.R6 = oneValue;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33764285u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764284u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764284u)) return;
            L2:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (LibRecomp.ARM9.CPUTiming.FetchCycles(33764256u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 2, true));
            // FUN_020332BC gets the FUN_02032CE4 result in R0 and the R1 = 1 query result in R1;
            // its return value, kept in R5, is the table checked and indexed below.
            ctx.R1 = ctx.R0;
            uint resultSrc = ctx.R4;
            uint resultZero = 0u;
            uint resultCopy = resultSrc + resultZero;
            ctx.N = (int)resultCopy < 0;
            ctx.Z = resultCopy == 0u;
            ctx.C = resultCopy < resultSrc;
            ctx.V = (int)((resultSrc ^ resultCopy) & (resultZero ^ resultCopy)) < 0;
            ctx.R0 = resultCopy;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764028u, true);
            ctx.R14 = 33764293u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764292u);
            Funcs.FUN_020332BC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764292u)) return;
            L3:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 5, true);
            ctx.R5 = ctx.R0;
            uint bufSrc2 = ctx.R7;
            uint bufZero2 = 0u;
            uint bufAddr2 = bufSrc2 + bufZero2;
            ctx.C = bufAddr2 < bufSrc2;
            ctx.V = (int)((bufSrc2 ^ bufAddr2) & (bufZero2 ^ bufAddr2)) < 0;
            ctx.R0 = bufAddr2;
            uint twoValue = 2u;
            ctx.N = (int)twoValue < 0;
            ctx.Z = twoValue == 0u;
            ctx.R1 = twoValue;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33764303u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764302u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764302u)) return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 3, true);
            // R4 now holds the R1 = 2 query result, used below as a signed index into the table in
            // R5.
            ctx.R4 = ctx.R0;
            uint tableBase = ctx.R5;
            uint tableZero = 0u;
            uint tableDiff = tableBase - tableZero;
            ctx.Z = tableDiff == 0u;
            ctx.C = tableBase >= tableZero;
            ctx.V = (int)((tableBase ^ tableZero) & (tableBase ^ tableDiff)) < 0;
            // A zero table address ends the routine at once through L9, returning 0 with no
            // further calls.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764350u, true); goto L9; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 3, true);
            // The byte at offset 2 of the table is read as its entry count, 0 to 255.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 2u);
            uint index = ctx.R4;
            uint count = ctx.R0;
            uint indexDiff = index - count;
            ctx.N = (int)indexDiff < 0;
            ctx.C = index >= count;
            ctx.V = (int)((index ^ count) & (index ^ indexDiff)) < 0;
            // N == V after index minus count is the signed greater-or-equal test, so an index at
            // or past the count skips to L9. For example, index 5 with count 5 gives 0, N = V = 0,
            // and branches.
            if (ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764350u, true); goto L9; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 2, true);
            uint indexSign = ctx.R4;
            uint signZero = 0u;
            uint signDiff = indexSign - signZero;
            ctx.N = (int)signDiff < 0;
            ctx.V = (int)((indexSign ^ signZero) & (indexSign ^ signDiff)) < 0;
            // Only a negative index is true here, since it already passed the signed below-count
            // test. Index -1 gives N = 1, V = 0 in both tests, so it branches to L8, which passes
            // just the table to FUN_02033450.
            if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764344u, true); goto L8; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (LibRecomp.ARM9.CPUTiming.FetchCycles(33764288u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 3, true));
            // A non-negative, in-range index leads to a fourth query with R1 = 3, whose result
            // decides the flag.
            uint bufSrc3 = ctx.R7;
            uint bufZero3 = 0u;
            uint bufAddr3 = bufSrc3 + bufZero3;
            ctx.C = bufAddr3 < bufSrc3;
            ctx.V = (int)((bufSrc3 ^ bufAddr3) & (bufZero3 ^ bufAddr3)) < 0;
            ctx.R0 = bufAddr3;
            uint threeValue = 3u;
            ctx.N = (int)threeValue < 0;
            ctx.Z = threeValue == 0u;
            ctx.R1 = threeValue;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33764327u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764326u);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764326u)) return;
            L5:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 2, true);
            uint lookupResult = ctx.R0;
            ctx.Z = lookupResult == 0u;
            // A nonzero result keeps R6 at 1; zero falls through and clears it, so the flag sent
            // to FUN_02033404 follows this query.
            if (ctx.Z == false) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764332u, true); goto L6; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 1, true);
            ctx.R6 = 0u;
            L6:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 5, true);
            // FUN_02033404 receives the table in R0, the index in R1 and the flag in R2, and
            // re-checks the index against the count byte itself.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint flagSrc = ctx.R6;
            uint flagZero = 0u;
            uint flagArg = flagSrc + flagZero;
            ctx.N = (int)flagArg < 0;
            ctx.Z = flagArg == 0u;
            ctx.C = flagArg < flagSrc;
            ctx.V = (int)((flagSrc ^ flagArg) & (flagZero ^ flagArg)) < 0;
            ctx.R2 = flagArg;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764356u, true);
            ctx.R14 = 33764343u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764342u);
            Funcs.FUN_02033404(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764342u)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 1, true);
            // This path then joins L9 instead of falling into L8, so FUN_02033450 runs only for a
            // negative index.
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764350u, true);
            goto L9;
            L8:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 3, true);
            uint releaseSrc = ctx.R5;
            uint releaseZero = 0u;
            uint releaseArg = releaseSrc + releaseZero;
            ctx.N = (int)releaseArg < 0;
            ctx.Z = releaseArg == 0u;
            ctx.C = releaseArg < releaseSrc;
            ctx.V = (int)((releaseSrc ^ releaseArg) & (releaseZero ^ releaseArg)) < 0;
            ctx.R0 = releaseArg;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764432u, true);
            ctx.R14 = 33764351u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764350u);
            Funcs.FUN_02033450(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764350u)) return;
            // Shared exit for every completed path: R0 is set to 0, the 16-byte record is
            // released, and the six saved words are read back from the frame.
            L9:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33764320u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33764352u, 2, true));
            uint returnValue = 0u;
            ctx.N = (int)returnValue < 0;
            ctx.Z = returnValue == 0u;
            ctx.R0 = returnValue;
            ctx.R13 = ctx.R13 + 16u;
            uint restoreTop = ctx.R13;
            uint restoreBase = restoreTop;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(restoreBase);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(restoreBase + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(restoreBase + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(restoreBase + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(restoreBase + 16);
            uint savedLr = NTRModern.ARM9.Memory.Read32(restoreBase + 20);
            // The popped link register goes to savedLr, not R14; R14 is left unchanged and is read
            // only on the indirect-jump path below.
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(restoreBase, 6, false);
            ctx.R13 = restoreTop + 24u;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
            // Ordinary return: if the popped value with bit 0 cleared equals the entry link
            // register, control goes to L10 and only the Thumb bit is updated.
            if ((savedLr & 4294967294u) == returnTarget) goto L10;
            uint savedTarget = savedLr & 4294967294u;
            // Otherwise a popped value naming one of this method's labels re-enters it there; for
            // example, a popped 33764351 masks to 33764350 and resumes at L9.
            if (savedTarget == 33764332) goto L6;
            if (savedTarget == 33764344) goto L8;
            if (savedTarget == 33764350) goto L9;
            // Because the subtraction is unsigned, values below 33764246 wrap to large numbers, so
            // only 33764246 through 33764355 raise JumpError. Other values are followed with
            // IndirectJump and then TailJump toward the entry return target, after which execution
            // falls into L10.
            if ((savedLr & 4294967294u) - 33764246u < 110u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02033394", 33764354u, savedLr);
            {
                uint callerLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, savedLr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, callerLr, returnTarget);
            }
            L10:
            ctx.WriteCPSR(ctx.CPSR & ~32u | (savedLr & 1u) << 5, 255);
        }
        /// <summary>
        /// Takes a table in R0, an index in R1 and a flag in R2. For an index below the count byte
        /// at table+2 (signed compare), it finds the 8-byte entry at index*8 past the array pointer
        /// at table+12. It then calls FUN_0203050C with the word at table+8, the entry's halfwords
        /// at +4 and +6, a 0 or 1 in R3 and a zero stack argument. A zero flag puts the +4 halfword
        /// in R1; a nonzero flag puts the +6 halfword there.
        /// </summary>
        public static void FUN_02033404(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33764356u);
            uint returnTarget = ctx.R14 & 4294967294u;
            // Resume targets include the branch labels L0, L1, L3, L4 and L5, not only the labels
            // after the two calls.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764386u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764388u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764402u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764404u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764414u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764416u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33764430u)) goto L6;
            }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764352u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33764356u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33764356u);
            uint stackTop = ctx.R13;
            uint frameBase = stackTop - 16u;
            // Prologue saves R2, R3, R4 and the link register in 16 bytes. The slot at the new
            // stack pointer, first holding R2, is later overwritten with the zero stack argument,
            // and R2 is restored from that slot.
            NTRModern.ARM9.Memory.Write32(frameBase, ctx.R2);
            NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frameBase + 8, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frameBase + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 4, true);
            ctx.R13 = stackTop - 16u;
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
            uint index = ctx.R1;
            uint count = ctx.R3;
            uint indexDiff = index - count;
            ctx.N = (int)indexDiff < 0;
            ctx.Z = indexDiff == 0u;
            ctx.C = index >= count;
            ctx.V = (int)((index ^ count) & (index ^ indexDiff)) < 0;
            // A signed index greater than or equal to the count goes straight to the L6 exit with
            // no call; for example, count 4 and index 4 give 0, N = V = 0.
            if (ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764430u, true); goto L6; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764352u, 6, true);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            // Entries are 8 bytes: index 3 shifts to 24, so R4 = the array pointer from table+12
            // plus 24.
            ctx.R1 = ctx.R1 << 3;
            ctx.R4 = ctx.R3 + ctx.R1;
            // The flag compare sets Z before R2 is reloaded with the entry halfword; that load
            // leaves the flags alone, so the branch below still tests the flag's entry value.
            uint mode = ctx.R2;
            uint modeZero = 0u;
            uint modeDiff = mode - modeZero;
            ctx.Z = modeDiff == 0u;
            ctx.C = mode >= modeZero;
            ctx.V = (int)((mode ^ modeZero) & (mode ^ modeDiff)) < 0;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
            // A zero flag branches to L3, where the two halfwords are passed in the opposite
            // order.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764404u, true); goto L3; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764352u, 3, true);
            ctx.R1 = 2u;
            // Bit 1 (mask 2) of the entry's first halfword becomes R3: clear gives 0 through L0,
            // set gives 1. The R1 = 2 is replaced before the call.
            uint flagBit0 = 2u & ctx.R2;
            ctx.Z = flagBit0 == 0u;
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764386u, true); goto L0; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (LibRecomp.ARM9.CPUTiming.FetchCycles(33764352u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 1, true));
            ctx.R3 = 1u;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764388u, true);
            goto L1;
            L0:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 1, true);
            ctx.R3 = 0u;
            L1:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 7, true);
            // Zero is stored at the stack pointer as the fifth, stack-passed argument. R1 then
            // takes the halfword at entry+6, R2 the halfword at entry+4, and R0 the word at
            // table+8.
            uint zeroArg0 = 0u;
            ctx.N = (int)zeroArg0 < 0;
            ctx.Z = zeroArg0 == 0u;
            ctx.R1 = zeroArg0;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 6u);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33752332u, true);
            ctx.R14 = 33764403u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764402u);
            Funcs.FUN_0203050C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764402u)) return;
            // Exit for the nonzero-flag path: pops R2, R3, R4 and the link register, then returns
            // or dispatches the same way FUN_02033394's exit does.
            L2:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 1, true));
            uint restoreTop0 = ctx.R13;
            uint restoreBase0 = restoreTop0;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(restoreBase0);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(restoreBase0 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(restoreBase0 + 8);
            uint savedLr0 = NTRModern.ARM9.Memory.Read32(restoreBase0 + 12);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(restoreBase0, 4, false);
            ctx.R13 = restoreTop0 + 16u;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(savedLr0, (savedLr0 & 1u) != 0u);
            // The label dispatch matches the L6 exit; here the JumpError site argument is this
            // path's call site.
            if ((savedLr0 & 4294967294u) != returnTarget) {
                uint savedTarget0 = savedLr0 & 4294967294u;
                if (savedTarget0 == 33764386) goto L0;
                if (savedTarget0 == 33764388) goto L1;
                if (savedTarget0 == 33764404) goto L3;
                if (savedTarget0 == 33764414) goto L4;
                if (savedTarget0 == 33764416) goto L5;
                if (savedTarget0 == 33764430) goto L6;
                // The unsigned wrap makes anything below 33764358 fall outside, so only 33764358
                // through 33764431 raise JumpError.
                if ((savedLr0 & 4294967294u) - 33764358u < 74u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02033404", 33764402u, savedLr0);
                {
                    uint callerLr0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, savedLr0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, callerLr0, returnTarget);
                }
            }
            // The method returns right after setting the Thumb bit, so the zero-flag path below
            // does not run after the nonzero-flag call.
            ctx.WriteCPSR(ctx.CPSR & ~32u | (savedLr0 & 1u) << 5, 255);
            return;
            // Zero-flag path: the same bit-1 test of the entry halfword sets R3 through L4 or L5.
            L3:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 3, true);
            ctx.R1 = 2u;
            uint flagBit1 = 2u & ctx.R2;
            ctx.Z = flagBit1 == 0u;
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764414u, true); goto L4; }
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 2, true);
            ctx.R3 = 1u;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33764416u, true);
            goto L5;
            L4:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764384u, 1, true);
            ctx.R3 = 0u;
            L5:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.FetchCycles(33764416u, 7, true);
            uint zeroArg1 = 0u;
            ctx.N = (int)zeroArg1 < 0;
            ctx.Z = zeroArg1 == 0u;
            ctx.R1 = zeroArg1;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            // R1 gets the halfword at entry+4 and R2 the halfword at entry+6, the reverse of the
            // nonzero-flag path; the rest of the call is the same.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4u);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 6u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(33752332u, true);
            ctx.R14 = 33764431u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33764430u);
            Funcs.FUN_0203050C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33764430u)) return;
            // Shared exit for an out-of-range index and for the zero-flag call. It uses the same
            // pop, Thumb-bit and dispatch logic, with the label search split at 33764404 into two
            // halves.
            L6:
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + (1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33764416u, 1, true));
            uint restoreTop1 = ctx.R13;
            uint restoreBase1 = restoreTop1;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(restoreBase1);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(restoreBase1 + 4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(restoreBase1 + 8);
            uint savedLr1 = NTRModern.ARM9.Memory.Read32(restoreBase1 + 12);
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles - LibRecomp.ARM9.CPUTiming.SequentialSaving(restoreBase1, 4, false);
            ctx.R13 = restoreTop1 + 16u;
            NTRModern.ARM9.Scheduler.Cycles = NTRModern.ARM9.Scheduler.Cycles + LibRecomp.ARM9.CPUTiming.JumpCycles(savedLr1, (savedLr1 & 1u) != 0u);
            if ((savedLr1 & 4294967294u) == returnTarget) goto L7;
            uint savedTarget1 = savedLr1 & 4294967294u;
            if (savedTarget1 <= 33764404) {
                if (savedTarget1 == 33764386) goto L0;
                if (savedTarget1 == 33764388) goto L1;
                if (savedTarget1 == 33764404) goto L3;
            }
            else {
                if (savedTarget1 == 33764414) goto L4;
                if (savedTarget1 == 33764416) goto L5;
                if (savedTarget1 == 33764430) goto L6;
            }
            if ((savedLr1 & 4294967294u) - 33764358u < 74u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02033404", 33764430u, savedLr1);
            {
                uint callerLr1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, savedLr1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, callerLr1, returnTarget);
            }
            L7:
            ctx.WriteCPSR(ctx.CPSR & ~32u | (savedLr1 & 1u) << 5, 255);
        }
    }
}
