/*
 * Runs an emulated ARM routine that tears down an object whose address arrives in R0 and hands
 * that same address back in R0. If bit 0 of the word at offset 28 is set, it does the following in
 * order. It passes the word at offset 48 to FUN_02026CE8 when that word is non-zero. It walks a
 * two-level table at offset 52 and calls FUN_02070388 for each entry after the first in each row,
 * then passes the table's first element and the table itself to FUN_02026CE8. It passes the words
 * at offsets 40 and 36 to FUN_0202F6B4 and FUN_0202F410, then clears bit 0. FUN_020250AC runs on
 * the object in every case. Registers, flags and the stack live in the shared ctx, cycle costs
 * build up in Scheduler.Cycles, and pending-resume checks let the routine be entered again at any
 * call site.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to hold the object address and R13 a stack with room for 32 bytes; R14
            /// gives the return address, whose bit 0 picks Thumb state.
            /// </summary>
            public static void FUN_020701D4(RecompContext ctx) {
                Recomp.NoteEntry(34013652u);
                // The entry return address with bit 0 cleared is kept so the epilogue can tell an
                // ordinary return from a jump back into this routine.
                uint label_02070752_ra = ctx.R14 & 4294967294u;
                // When the runtime has a pending resume, the first site it accepts sends control
                // straight to that label, skipping the prologue, so the frame and registers must
                // already be in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34013678u)) {
                        goto label_02070766;
                    }
                    if (Recomp.TakePendingResume(34013694u)) {
                        goto label_0207077A;
                    }
                    if (Recomp.TakePendingResume(34013708u)) {
                        goto label_02070794;
                    }
                    if (Recomp.TakePendingResume(34013726u)) {
                        goto label_020707BE;
                    }
                    if (Recomp.TakePendingResume(34013728u)) {
                        goto label_020707C0;
                    }
                    if (Recomp.TakePendingResume(34013736u)) {
                        goto label_020707C8;
                    }
                    if (Recomp.TakePendingResume(34013750u)) {
                        goto label_020707DE;
                    }
                    if (Recomp.TakePendingResume(34013756u)) {
                        goto label_020707EC;
                    }
                    if (Recomp.TakePendingResume(34013762u)) {
                        goto label_020707FA;
                    }
                    if (Recomp.TakePendingResume(34013772u)) {
                        goto label_0207080E;
                    }
                    if (Recomp.TakePendingResume(34013780u)) {
                        goto label_0207081A;
                    }
                    if (Recomp.TakePendingResume(34013786u)) {
                        goto label_02070824;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34013632u, 6, true) + CPUTiming.FetchCycles(34013664u, 2, true);
                Recomp.NoteBlock(ctx, 34013652u);
                // Once the accumulated cycles reach the next scheduled event, pending events are
                // serviced before the block runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34013652u);
                }
                uint entrySp = ctx.R13;
                uint frame = entrySp - 32;
                // Pushes R1–R7 and R14 as eight words at 4-byte steps below the entry stack
                // pointer. The slots for R1 and R2 are reused later as loop counters, so when the
                // table walk runs, the popped R1 and R2 come back as the last counts.
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4, ctx.R2);
                Memory.Write32(frame + 8, ctx.R3);
                Memory.Write32(frame + 12, ctx.R4);
                Memory.Write32(frame + 16, ctx.R5);
                Memory.Write32(frame + 20, ctx.R6);
                Memory.Write32(frame + 24, ctx.R7);
                Memory.Write32(frame + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                // R13 is lowered only after all eight stores, so the frame is written relative to
                // the entry stack pointer.
                ctx.R13 = entrySp - 32;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34013792u);
                ctx.R0 = 34611476u;
                // Overwrites the object's first word with a fixed constant before any other field
                // is read.
                Memory.Write32(ctx.R5, ctx.R0);
                // Shifting left by 31 and back right by 31 keeps only bit 0; for a field holding 5
                // the result is 1, and for 4 it is 0, which skips straight to the final call.
                ctx.R0 = Loads.Word(ctx.R5 + 28);
                ctx.R0 <<= 31;
                uint activeBit = ctx.R0 >> 31;
                ctx.Z = activeBit == 0u;
                ctx.R0 = activeBit;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013780u, true);
                    goto label_0207081A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34013664u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48);
                uint tableA = ctx.R0;
                uint zeroA = 0u;
                uint diffA = tableA - zeroA;
                // Comparing with zero always leaves C set and V clear; only Z decides the branch.
                ctx.N = (int)diffA < 0;
                ctx.Z = diffA == 0u;
                ctx.C = tableA >= zeroA;
                ctx.V = (int)((tableA ^ zeroA) & (tableA ^ diffA)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013678u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34013664u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                    ctx.R14 = 34013679u;
                    Recomp.PushActiveCall(34013678u);
                    // R0 still holds the word from offset 48 and goes in as the argument. R14 is
                    // the call site plus one, marking a Thumb return.
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    // If the runtime is unwinding and does not resume at this site, the routine
                    // returns at once without popping its frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013678u)) {
                        return;
                    }
                }
                label_02070766:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013664u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                uint tableB = ctx.R0;
                uint zeroB = 0u;
                uint diffB = tableB - zeroB;
                ctx.N = (int)diffB < 0;
                ctx.Z = diffB == 0u;
                ctx.C = tableB >= zeroB;
                ctx.V = (int)((tableB ^ zeroB) & (tableB ^ diffB)) < 0;
                // A zero table pointer at offset 52 skips both loops and both calls that use it.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013756u, true);
                    goto label_020707EC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34013664u, 5, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R6 = 0u;
                // The outer count is the first word of the block pointed to by offset 40, and it
                // is kept at R13+4 across calls.
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34013736u, true);
                goto label_020707C8;
                label_0207077A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013664u, 1, true) + CPUTiming.FetchCycles(34013696u, 6, true);
                Recomp.NoteBlock(ctx, 34013694u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34013694u);
                }
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                // R7 is the row index times 4, the byte offset of the row pointer in the table.
                ctx.R7 = ctx.R6 << 2;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R7);
                ctx.R4 = 1u;
                // Each row's inner count is read from offset 4 of the row and stored at R13+0.
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34013728u, true);
                goto label_020707C0;
                label_02070794:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013696u, 9, true);
                Recomp.NoteBlock(ctx, 34013708u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34013708u);
                }
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = 80u;
                // Inner entries are 80 bytes apart from the row's base pointer at offset 8; for R4
                // = 2 the entry lies 160 bytes past that base.
                uint product = ctx.R4 * ctx.R0;
                ctx.R0 = product;
                uint entryBase = ctx.R1;
                uint entryOffset = ctx.R0;
                uint entryAddr = entryBase + entryOffset;
                ctx.N = (int)entryAddr < 0;
                ctx.Z = entryAddr == 0u;
                ctx.C = entryAddr < entryBase;
                ctx.V = (int)((entryBase ^ entryAddr) & (entryOffset ^ entryAddr)) < 0;
                ctx.R0 = entryAddr;
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(34014088u, true);
                ctx.R14 = 34013727u;
                Recomp.PushActiveCall(34013726u);
                // The argument is the word at offset 8 of the selected entry; R7 and R4 survive
                // the call only if the callee preserves them.
                Funcs.FUN_02070388(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013726u)) {
                    return;
                }
                label_020707BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013696u, 1, true);
                ctx.R4 += 1u;
                label_020707C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13);
                uint innerIndex = ctx.R4;
                uint innerCount = ctx.R0;
                // An unsigned test keeps looping while R4 is below the count. Since R4 starts at
                // 1, a row count of 0 or 1 makes no calls, and a count of 3 calls for entries 1
                // and 2.
                ctx.C = innerIndex >= innerCount;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013708u, true);
                    goto label_02070794;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 1, true);
                ctx.R6 += 1u;
                label_020707C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint outerIndex = ctx.R6;
                uint outerCount = ctx.R0;
                uint outerDiff = outerIndex - outerCount;
                ctx.N = (int)outerDiff < 0;
                ctx.Z = outerDiff == 0u;
                ctx.C = outerIndex >= outerCount;
                ctx.V = (int)((outerIndex ^ outerCount) & (outerIndex ^ outerDiff)) < 0;
                // The outer loop runs while R6 is below the count at R13+4; a count of 0 goes
                // straight to the calls that follow.
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013694u, true);
                    goto label_0207077A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                // The table's first element is passed to FUN_02026CE8 before the table pointer
                // itself is passed in the next block.
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34013751u;
                Recomp.PushActiveCall(34013750u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013750u)) {
                    return;
                }
                label_020707DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 52);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34013757u;
                Recomp.PushActiveCall(34013756u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013756u)) {
                    return;
                }
                label_020707EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013728u, 2, true) + CPUTiming.FetchCycles(34013760u, 1, true);
                // The word at offset 40 is passed to FUN_0202F6B4 whether or not the table at
                // offset 52 existed.
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(33748660u, true);
                ctx.R14 = 34013763u;
                Recomp.PushActiveCall(34013762u);
                Funcs.FUN_0202F6B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013762u)) {
                    return;
                }
                label_020707FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013760u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                uint handle = ctx.R0;
                uint zeroC = 0u;
                uint diffC = handle - zeroC;
                ctx.N = (int)diffC < 0;
                ctx.Z = diffC == 0u;
                ctx.C = handle >= zeroC;
                ctx.V = (int)((handle ^ zeroC) & (handle ^ diffC)) < 0;
                // FUN_0202F410 is called only for a non-zero word at offset 36.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34013772u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34013760u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33747984u, true);
                    ctx.R14 = 34013773u;
                    Recomp.PushActiveCall(34013772u);
                    Funcs.FUN_0202F410(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013772u)) {
                        return;
                    }
                }
                label_0207080E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013760u, 4, true);
                ctx.R1 = Loads.Word(ctx.R5 + 28);
                ctx.R0 = 1u;
                // Clears bit 0 and leaves the other bits of the field at offset 28 unchanged.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write32(ctx.R5 + 28, ctx.R1);
                label_0207081A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34013760u, 3, true);
                uint self = ctx.R5;
                uint zeroD = 0u;
                // Adding zero copies R5 into R0 and sets Z and N from it; C and V always end up
                // clear.
                uint selfCopy = self + zeroD;
                ctx.N = (int)selfCopy < 0;
                ctx.Z = selfCopy == 0u;
                ctx.C = selfCopy < self;
                ctx.V = (int)((self ^ selfCopy) & (zeroD ^ selfCopy)) < 0;
                ctx.R0 = selfCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
                ctx.R14 = 34013787u;
                Recomp.PushActiveCall(34013786u);
                // FUN_020250AC receives the object address on every path, including the one where
                // bit 0 was clear.
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013786u)) {
                    return;
                }
                label_02070824:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34013760u, 2, true);
                // The object address is copied to R0 as the return value before R5 is restored
                // from the frame.
                uint result = ctx.R5;
                uint zeroE = 0u;
                uint resultCopy = result + zeroE;
                ctx.N = (int)resultCopy < 0;
                ctx.Z = resultCopy == 0u;
                ctx.C = resultCopy < result;
                ctx.V = (int)((result ^ resultCopy) & (zeroE ^ resultCopy)) < 0;
                ctx.R0 = resultCopy;
                uint frameTop = ctx.R13;
                uint popBase = frameTop;
                ctx.R1 = Memory.Read32(popBase);
                ctx.R2 = Memory.Read32(popBase + 4);
                ctx.R3 = Memory.Read32(popBase + 8);
                ctx.R4 = Memory.Read32(popBase + 12);
                ctx.R5 = Memory.Read32(popBase + 16);
                ctx.R6 = Memory.Read32(popBase + 20);
                ctx.R7 = Memory.Read32(popBase + 24);
                // The saved R14 slot supplies the return address, and R13 is raised by 32 only
                // after all eight reads.
                uint returnTarget = Memory.Read32(popBase + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
                ctx.R13 = frameTop + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                uint target = returnTarget & 4294967294u;
                // A return address equal to the entry one is an ordinary return. Any other address
                // is matched against this routine's block starts first.
                if (target != label_02070752_ra) {
                    switch (target) {
                        case 34013678u:
                            goto label_02070766;
                        case 34013694u:
                            goto label_0207077A;
                        case 34013708u:
                            goto label_02070794;
                        case 34013728u:
                            goto label_020707C0;
                        case 34013736u:
                            goto label_020707C8;
                        case 34013756u:
                            goto label_020707EC;
                        case 34013772u:
                            goto label_0207080E;
                        case 34013780u:
                            goto label_0207081A;
                    }
                    // The unsigned subtraction turns the range test into one comparison, because
                    // addresses below the start wrap to large values. A target inside the range
                    // that matched no case cannot be entered, so an error is thrown.
                    if (target - 34013654u < 142u) {
                        throw Recomp.JumpError("FUN_020701D4", 34013788u, returnTarget);
                    }
                    // Targets outside this routine are dispatched through IndirectJump, and
                    // TailJump then gets the current R14 together with the entry return address.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, savedLr, label_02070752_ra);
                }
                // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return address,
                // so the state matches the mode of the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTarget & 1u) << 5, 255);
            }
        }
    }
