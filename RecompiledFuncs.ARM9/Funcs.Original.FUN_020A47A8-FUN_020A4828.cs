/*
 * Runs three ARM Thumb routines on an emulated register context. Each executed block's fetch, load
 * and branch cycles are charged to the scheduler, and due events are handled at block starts.
 * FUN_020A47A8 takes an object in R0 and gives -1 when two of its fields differ by less than 2 or
 * FUN_020A40B0 returns zero. Otherwise it copies an 8-byte record into its stack frame with
 * FUN_020A4810 and appends it through FUN_020A4828 to an array of 8-byte slots. That array's
 * header lies 24 bytes into a structure reached through a word FUN_020A40B0 fills in. The routines
 * keep saved registers on the emulated stack in memory, wrap nested calls in PushActiveCall and
 * PopActiveCall, and can be re-entered at a call's return label when a resume is pending.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Returns 0 in R0 after appending a record, or 0xFFFFFFFF on either failure path. The
            /// object pointer from R0 is kept in R5 from the prologue until the epilogue pops it.
            /// </summary>
            public static void FUN_020A47A8(RecompContext ctx) {
                NoteEntry(0x020A47A8);
                // Caller's return address with the Thumb bit cleared. A popped return address
                // equal to this ends the routine as a plain return to the caller rather than an
                // indirect jump.
                var tailTarget55 = ctx.R14 & ~1u;
                // When execution is being resumed, control jumps straight to the label just after
                // the matching call, so the prologue and earlier calls are not repeated.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020A47BE)) goto L_020A47BE;
                    if (TakePendingResume(0x020A47C4)) goto L_020A47C4;
                    if (TakePendingResume(0x020A47CC)) goto L_020A47CC;
                    if (TakePendingResume(0x020A47D2)) goto L_020A47D2;
                    if (TakePendingResume(0x020A47DC)) goto L_020A47DC;
                    if (TakePendingResume(0x020A47EA)) goto L_020A47EA;
                    if (TakePendingResume(0x020A47F4)) goto L_020A47F4;
                    if (TakePendingResume(0x020A47FA)) goto L_020A47FA;
                    if (TakePendingResume(0x020A4802)) goto L_020A4802;
                    if (TakePendingResume(0x020A4804)) goto L_020A4804;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47A0, 8);
                NoteBlock(ctx, 0x020A47A8);
                // Once the accumulated cycle count reaches the next scheduled event, events are
                // handled before this block's work runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A47A8);
                // Pushes R3-R6 and LR as five words at SP-20, lowest register at the lowest
                // address.
                var oldSp = ctx.R13;
                var pushBase = oldSp - 20;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R6);
                Memory.Write32(pushBase + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 -= 20;
                // Reserves a 12-byte local area, leaving the frame 32 bytes below the entry SP.
                // Bytes 0-7 receive the record copied by FUN_020A4810. Bytes 8-11 are the word
                // whose address goes to FUN_020A40B0 in R3 and is read back afterwards.
                ctx.R13 -= 12;
                ctx.R5 = ctx.R0;
                // Loads the words at offsets 36 and 40 of the object and keeps their difference in
                // R2.
                ctx.R3 = Word(ctx.R5 + 36);
                ctx.R2 = Word(ctx.R5 + 40);
                ctx.R2 = ctx.R3 - ctx.R2;
                // Signed compare of the difference with 2; N equal to V means greater than or
                // equal. For example, fields 5 and 4 give 1, and 1 - 2 = 0xFFFFFFFF sets N and
                // clears V, so the -1 path is taken. Fields 7 and 4 give 3 and branch on.
                var cmpLhs = ctx.R2;
                var cmpRhs = 2u;
                var cmpResult = cmpLhs - cmpRhs;
                ctx.N = (cmpResult & 0x80000000) != 0;
                ctx.Z = cmpResult == 0u;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = ((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) >> 31 != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A47C4);
                    goto L_020A47C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47A0, 3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A47E8);
                // On this path FUN_020B30B4 is called with this literal in R1 and R0 still holding
                // the object. Its result is then replaced by -1.
                ctx.R1 = 0x02108BCF;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4);
                // The return address written to LR has bit 0 set to mark a Thumb return to the
                // label after the call.
                ctx.R14 = 0x020A47BF;
                PushActiveCall(0x020A47BE); Funcs.FUN_020B30B4(ctx); PopActiveCall();
                // If the callee is unwinding and this routine cannot resume at the following
                // label, it returns at once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x020A47BE)) return;
            L_020A47BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47A0, 1) + CPUTiming.FetchCycles(0x020A47C0, 2);
                NoteBlock(ctx, 0x020A47BE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A47BE);
                // Builds 0xFFFFFFFF as NOT 0, the failure result, then shares the epilogue.
                // FUN_020A40B0 returning zero also lands here.
                ctx.R0 = 0u;
                var notZero = ~ctx.R0;
                ctx.N = (notZero & 0x80000000) != 0;
                ctx.Z = notZero == 0u;
                ctx.R0 = notZero;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4804);
                goto L_020A4804;
            L_020A47C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47C0, 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A47EC);
                // Calls FUN_020A40B0 with R0 and R1 as received, this constant in R2 and the
                // address of the local word at SP+8 in R3.
                ctx.R2 = 0x08000040;
                ctx.R3 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0);
                ctx.R14 = 0x020A47CD;
                PushActiveCall(0x020A47CC); Funcs.FUN_020A40B0(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A47CC)) return;
            L_020A47CC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47C0, 2);
                // Compares the result with zero. Nonzero continues at L_020A47D2, and zero goes to
                // the -1 path.
                var testLhs = ctx.R0;
                var testRhs = 0u;
                var testResult = testLhs - testRhs;
                ctx.Z = testResult == 0u;
                ctx.C = testLhs >= testRhs;
                ctx.V = ((testLhs ^ testRhs) & (testLhs ^ testResult)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A47D2);
                    goto L_020A47D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47C0, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A47BE);
                goto L_020A47BE;
            L_020A47D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47C0, 5);
                // Calls FUN_020B0028 with the object in R0 and 0xFFFFFFFF, built as NOT 0, in R1.
                // The additions of zero are flag-setting register copies.
                ctx.R1 = 0u;
                var thisPtr = ctx.R5;
                var zeroA = 0u;
                var thisCopy = thisPtr + zeroA;
                ctx.C = thisCopy < thisPtr;
                ctx.V = (~(thisPtr ^ zeroA) & (thisPtr ^ thisCopy)) >> 31 != 0;
                ctx.R0 = thisCopy;
                var allOnes = ~ctx.R1;
                ctx.N = (allOnes & 0x80000000) != 0;
                ctx.Z = allOnes == 0u;
                ctx.R1 = allOnes;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028);
                ctx.R14 = 0x020A47DD;
                PushActiveCall(0x020A47DC); Funcs.FUN_020B0028(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A47DC)) return;
            L_020A47DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47C0, 2) + CPUTiming.FetchCycles(0x020A47E0, 5);
                // The result of FUN_020B0028 becomes the source pointer for FUN_020A4810. The word
                // at SP+8 is followed to its field at offset 4, which is kept in R4 for the
                // append.
                ctx.R1 = ctx.R0;
                ctx.R0 = Word(ctx.R13 + 8);
                ctx.R6 = ctx.R13;
                ctx.R4 = Word(ctx.R0 + 4);
                // Passes the frame base SP as destination, so FUN_020A4810 copies the 8-byte
                // record into local bytes 0-7.
                var frameA = ctx.R6;
                var zeroB = 0u;
                var frameCopyA = frameA + zeroB;
                ctx.N = (frameCopyA & 0x80000000) != 0;
                ctx.Z = frameCopyA == 0u;
                ctx.C = frameCopyA < frameA;
                ctx.V = (~(frameA ^ zeroB) & (frameA ^ frameCopyA)) >> 31 != 0;
                ctx.R0 = frameCopyA;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4810);
                ctx.R14 = 0x020A47EB;
                PushActiveCall(0x020A47EA); Funcs.FUN_020A4810(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A47EA)) return;
            L_020A47EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47E0, 5);
                // Appends the local record to the array whose header is 24 bytes into the
                // structure in R4. The header goes in R0 and the record's stack address in R1.
                ctx.R4 = ctx.R4 + 24;
                ctx.R0 = ctx.R4;
                var frameB = ctx.R6;
                var zeroC = 0u;
                var frameCopyB = frameB + zeroC;
                ctx.N = (frameCopyB & 0x80000000) != 0;
                ctx.Z = frameCopyB == 0u;
                ctx.C = frameCopyB < frameB;
                ctx.V = (~(frameB ^ zeroC) & (frameB ^ frameCopyB)) >> 31 != 0;
                ctx.R1 = frameCopyB;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4828);
                ctx.R14 = 0x020A47F5;
                PushActiveCall(0x020A47F4); Funcs.FUN_020A4828(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A47F4)) return;
            L_020A47F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47E0, 3);
                // FUN_020A414C receives the address of the local record after the append.
                var frameC = ctx.R6;
                var zeroD = 0u;
                var frameCopyC = frameC + zeroD;
                ctx.N = (frameCopyC & 0x80000000) != 0;
                ctx.Z = frameCopyC == 0u;
                ctx.C = frameCopyC < frameC;
                ctx.V = (~(frameC ^ zeroD) & (frameC ^ frameCopyC)) >> 31 != 0;
                ctx.R0 = frameCopyC;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C);
                ctx.R14 = 0x020A47FB;
                PushActiveCall(0x020A47FA); Funcs.FUN_020A414C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A47FA)) return;
            L_020A47FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A47E0, 3) + CPUTiming.FetchCycles(0x020A4800, 1);
                // Calls FUN_020AFFE0 with the object in R0 and 1 in R1 before the routine reports
                // success.
                var thisPtrB = ctx.R5;
                var zeroE = 0u;
                var thisCopyB = thisPtrB + zeroE;
                ctx.C = thisCopyB < thisPtrB;
                ctx.V = (~(thisPtrB ^ zeroE) & (thisPtrB ^ thisCopyB)) >> 31 != 0;
                ctx.R0 = thisCopyB;
                var one = 1u;
                ctx.N = (one & 0x80000000) != 0;
                ctx.Z = one == 0u;
                ctx.R1 = one;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0);
                ctx.R14 = 0x020A4803;
                PushActiveCall(0x020A4802); Funcs.FUN_020AFFE0(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A4802)) return;
            L_020A4802:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4800, 1);
                // Success result 0. The -1 path joins just below at L_020A4804.
                var zeroResult = 0u;
                ctx.N = (zeroResult & 0x80000000) != 0;
                ctx.Z = zeroResult == 0u;
                ctx.R0 = zeroResult;
            L_020A4804:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4800, 2);
                // Releases the 12 local bytes and pops R3-R6 and the return address. SP ends at
                // its entry value: entry - 32 + 12 + 20.
                ctx.R13 += 12;
                var frameTop = ctx.R13;
                var popBase = frameTop;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                ctx.R6 = Memory.Read32(popBase + 12);
                var returnAddress = Memory.Read32(popBase + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = frameTop + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                // A return to the caller's own LR takes the plain return path. A target equal to
                // one of this routine's labels jumps there.
                if ((returnAddress & ~1u) == tailTarget55) goto tail55;
                var returnTarget = returnAddress & ~1u;
                switch (returnTarget) {
                    case 0x020A47BE: goto L_020A47BE;
                    case 0x020A47C4: goto L_020A47C4;
                    case 0x020A47D2: goto L_020A47D2;
                    case 0x020A4804: goto L_020A4804;
                    default: {
                        // Unsigned range check on the target. Other targets from 0x020A47AA up to
                        // 0x020A480F lie inside this routine but not at a listed label, so they
                        // raise JumpError. Targets below 0x020A47AA wrap to a large value and go
                        // to IndirectJump instead.
                        if (returnTarget - 0x020A47AA <= 0x65) throw JumpError("FUN_020A47A8", 0x020A4806, returnAddress);
                        var savedLr = ctx.R14;
                        IndirectJump(ctx, returnAddress);
                        TailJump(ctx, savedLr, tailTarget55);
                        break;
                    }
                }
            tail55:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Copies two words from the record at R1 to R0 and R0+4. When bit 27 of the first word
            /// is set, it also adds 1 to the word at offset 4 of the address held in the second
            /// word. It pushes nothing and returns through R14.
            /// </summary>
            public static void FUN_020A4810(RecompContext ctx) {
                NoteEntry(0x020A4810);
                var tailTarget112 = ctx.R14 & ~1u;
                if (HasPendingResume && TakePendingResume(0x020A4826)) goto L_020A4826;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4800, 8);
                NoteBlock(ctx, 0x020A4810);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A4810);
                // Both words are read before either store, so the copy holds even if the
                // destination overlaps the source.
                ctx.R3 = Word(ctx.R1);
                ctx.R2 = Word(ctx.R1 + 4);
                ctx.R1 = 2u;
                // R1 becomes 2 << 26 = 0x08000000, the bit-27 mask. The shifter carry is bit 6 of
                // 2, which is clear, so C is false.
                var shiftedMask = ctx.R1 << 26;
                ctx.C = (ctx.R1 & (1UL << 6)) != 0u;
                ctx.R1 = shiftedMask;
                Memory.Write32(ctx.R0, ctx.R3);
                Memory.Write32(ctx.R0 + 4, ctx.R2);
                // Tests the copied first word against the mask; when bit 27 is clear the increment
                // is skipped.
                var maskTest = ctx.R1 & ctx.R3;
                ctx.N = (maskTest & 0x80000000) != 0;
                ctx.Z = maskTest == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4826);
                    goto L_020A4826;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4820, 3);
                // Adds 1 to the count at offset 4 of the structure pointed to by the second word.
                // The addition wraps 0xFFFFFFFF to 0 and sets C.
                ctx.R1 = Word(ctx.R2 + 4);
                var count = ctx.R1;
                var increment = 1u;
                var newCount = count + increment;
                ctx.N = (newCount & 0x80000000) != 0;
                ctx.Z = newCount == 0u;
                ctx.C = newCount < count;
                ctx.V = (~(count ^ increment) & (count ^ newCount)) >> 31 != 0;
                ctx.R1 = newCount;
                Memory.Write32(ctx.R2 + 4, ctx.R1);
            L_020A4826:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4820, 1);
                // Returns through LR directly, since no registers were pushed. The checks below
                // follow FUN_020A47A8's return handling with this routine's own range, 0x020A4812
                // to 0x020A4827.
                var returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                if ((returnAddress & ~1u) == tailTarget112) goto tail112;
                var returnTarget = returnAddress & ~1u;
                switch (returnTarget) {
                    case 0x020A4826: goto L_020A4826;
                    default: {
                        if (returnTarget - 0x020A4812 <= 0x15) throw JumpError("FUN_020A4810", 0x020A4826, returnAddress);
                        var savedLr = ctx.R14;
                        IndirectJump(ctx, returnAddress);
                        TailJump(ctx, savedLr, tailTarget112);
                        break;
                    }
                }
            tail112:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Appends the 8-byte item at R1 to the array whose header is at R0: word 0 is the slot
            /// buffer, word 4 the used count and word 8 the capacity. It grows the array when not
            /// strictly below capacity, then claims the slot at index count and fills it through
            /// FUN_020A46E4.
            /// </summary>
            public static void FUN_020A4828(RecompContext ctx) {
                NoteEntry(0x020A4828);
                var tailTarget126 = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x020A483C)) goto L_020A483C;
                    if (TakePendingResume(0x020A4850)) goto L_020A4850;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4820, 7);
                NoteBlock(ctx, 0x020A4828);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A4828);
                // Saves R3-R5 and LR as four words at SP-16. The header stays in R5 and the item
                // pointer in R4 across the calls.
                var oldSp = ctx.R13;
                var pushBase = oldSp - 16;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
                ctx.R13 -= 16;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // Unsigned compare of capacity against the count; only a capacity strictly greater
                // skips growth. For example, capacity 4 with count 4 sets Z, so FUN_020A46C8 is
                // called.
                ctx.R2 = Word(ctx.R5 + 4);
                ctx.R1 = Word(ctx.R5 + 8);
                var capacity = ctx.R1;
                var used = ctx.R2;
                var cmpResult = capacity - used;
                ctx.Z = cmpResult == 0u;
                ctx.C = capacity >= used;
                ctx.V = ((capacity ^ used) & (capacity ^ cmpResult)) >> 31 != 0;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A483C);
                    goto L_020A483C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4820, 3);
                // Requests twice the count, so count 4 asks for 8, with R0 still holding the
                // header.
                var doubled = ctx.R2 << 1;
                ctx.N = (doubled & 0x80000000) != 0;
                ctx.Z = doubled == 0u;
                ctx.C = (ctx.R2 & (1UL << 31)) != 0u;
                ctx.R1 = doubled;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46C8);
                ctx.R14 = 0x020A483D;
                PushActiveCall(0x020A483C); Funcs.FUN_020A46C8(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A483C)) return;
            L_020A483C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4820, 2) + CPUTiming.FetchCycles(0x020A4840, 5);
                // Reloads buffer and count from the header after any growth, so values written by
                // FUN_020A46C8 are used. It stores count + 1 before the slot is filled.
                ctx.R2 = Word(ctx.R5 + 4);
                ctx.R1 = Word(ctx.R5);
                ctx.R0 = ctx.R2 + 1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                // Slot address is buffer + count * 8, so with count 3 the slot is at buffer + 24.
                ctx.R0 = ctx.R2 << 3;
                var bufferBase = ctx.R1;
                var offset = ctx.R0;
                var slotAddress = bufferBase + offset;
                ctx.N = (slotAddress & 0x80000000) != 0;
                ctx.Z = slotAddress == 0u;
                ctx.C = slotAddress < bufferBase;
                ctx.V = (~(bufferBase ^ offset) & (bufferBase ^ slotAddress)) >> 31 != 0;
                ctx.R0 = slotAddress;
                // When the slot address is zero the fill call is skipped, but the count has
                // already been incremented.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4850);
                    goto L_020A4850;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4840, 3);
                // FUN_020A46E4 gets the slot address in R0 and the item pointer in R1.
                ctx.R1 = ctx.R4;
                var zero = 0u;
                var itemPtr = ctx.R1 + zero;
                ctx.N = (itemPtr & 0x80000000) != 0;
                ctx.Z = itemPtr == 0u;
                ctx.C = itemPtr < ctx.R1;
                ctx.V = (~(ctx.R1 ^ zero) & (ctx.R1 ^ itemPtr)) >> 31 != 0;
                ctx.R1 = itemPtr;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4);
                ctx.R14 = 0x020A4851;
                PushActiveCall(0x020A4850); Funcs.FUN_020A46E4(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A4850)) return;
            L_020A4850:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4840, 1);
                var frameTop = ctx.R13;
                var popBase = frameTop;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                var returnAddress = Memory.Read32(popBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
                ctx.R13 = frameTop + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                if ((returnAddress & ~1u) == tailTarget126) goto tail126;
                var returnTarget = returnAddress & ~1u;
                switch (returnTarget) {
                    case 0x020A483C: goto L_020A483C;
                    case 0x020A4850: goto L_020A4850;
                    default: {
                        // Targets from 0x020A482A through 0x020A4851 lie inside this routine and
                        // raise JumpError. Other addresses leave through IndirectJump.
                        if (returnTarget - 0x020A482A <= 0x27) throw JumpError("FUN_020A4828", 0x020A4850, returnAddress);
                        var savedLr = ctx.R14;
                        IndirectJump(ctx, returnAddress);
                        TailJump(ctx, savedLr, tailTarget126);
                        break;
                    }
                }
            tail126:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
