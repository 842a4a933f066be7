/*
 * Five ARM9 guest routines run against one shared RecompContext, which holds registers R0 to R14
 * and the N, Z, C and V flags. As each block runs, its cost is added to the scheduler's cycle
 * count, and pending events are handled once that count reaches NextEvent. Each routine saves the
 * caller's return target, pushes R4 (plus R3 and R5 to R7 in the first routine) and R14 to guest
 * memory, works through calls into other Funcs routines, then pops the frame and leaves through
 * the popped return address. At entry, a pending resume is matched against the routine's resume
 * points to pick where execution starts; after each call, an unwind that does not resume there
 * makes the routine return at once. FUN_020B24F0 walks a table of 16-byte entries until it finds a
 * zero word, making five calls per entry; the other four routines write a fixed word into an
 * object at R0, call one or two helpers, and return the object in R0.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Walks a table of 16-byte entries from index 0 and stops at the first entry whose
            /// first word is zero. For each live entry it makes five calls, each with R0 set to the
            /// caller's R0, which is kept in R6. The stage variable marks where in the loop body
            /// execution starts, so a resumed call can continue right after its own call site. R0
            /// is set to 1 before the frame is popped.
            /// </summary>
            public static void FUN_020B24F0(RecompContext ctx) {
                // NoteEntry receives this routine's entry address; the later NoteBlock,
                // PushActiveCall and TakePendingResume calls use addresses of points inside the
                // routine.
                LibRecomp.ARM9.Recomp.NoteEntry(34284784u);
                // Captured before the body overwrites R14 for its calls. Bit 0 is dropped so that
                // the exit can compare this value with the popped return address, which also has
                // bit 0 cleared.
                uint returnTarget = ctx.R14 & ~1u;
                int stage = 0;
                // The known resume points are tried, in order, only when a resume is pending, and
                // the first one TakePendingResume accepts picks the stage. If none match, stage
                // stays 0 and the routine runs from its entry.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34284796u)) {
                        // Loop head: restart the loop body before its first call.
                        stage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284806u)) {
                        // Resume right after the first call returns; the R14 set for that call,
                        // 34284807, is this address with bit 0 set.
                        stage = 2;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284816u)) {
                        stage = 3;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284826u)) {
                        stage = 4;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284838u)) {
                        stage = 5;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284848u)) {
                        stage = 6;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284850u)) {
                        // Loop test: go straight to the table check, the same point the entry
                        // block jumps to.
                        stage = 7;
                    }
                }
                // Fresh entry: charge the prologue's fetch cost, let scheduler events run once
                // Cycles has reached NextEvent, then build the frame.
                if (stage == 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284768u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284784u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284784u);
                    }
                    // Pushes R3 to R7 and R14 as six words below SP, with the lowest register at
                    // the lowest address, which matches the read order at exit; SP is lowered by
                    // 24 only after the stores.
                    uint stackPointer = ctx.R13;
                    uint frameBase = stackPointer - 24u;
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frameBase + 8, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(frameBase + 12, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(frameBase + 16, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(frameBase + 20, ctx.R14);
                    // The value from SequentialSaving is subtracted from the cycle count charged
                    // through the six separate writes.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 6, true);
                    ctx.R13 = stackPointer - 24u;
                    // R4 is the entry index and starts at 0; R6 keeps the caller's R0 for every
                    // call in the loop.
                    ctx.R4 = 0u;
                    ctx.R6 = ctx.R0;
                    // R0 becomes 0 - 1 = 0xFFFFFFFF, and R7 becomes 0xFFFFFFFF - 2 = 0xFFFFFFFD.
                    // R7 is later passed as R1 to the fifth call. This R0 value is overwritten by
                    // the loop test before any use.
                    ctx.R0 = ctx.R4 - 1u;
                    ctx.R7 = ctx.R0 - 2u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284850u, true);
                    // Skip all body blocks and begin at the loop test, so a table whose first
                    // entry starts with a zero word makes no calls.
                    stage = 7;
                }
                uint returnAddress;
                while (true) {
                    // Each block runs when stage is at or below its number, so starting at stage k
                    // falls through every later block in order. A resumed stage enters partway
                    // through the body and then continues normally.
                    if (stage <= 1) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284768u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34284800u, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284796u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284796u);
                        }
                        // Call 1 arguments: R0 = R6, R1 = the nonzero first word of the current
                        // entry (left there by the loop test), and R2 = ~0 = 0xFFFFFFFF. The flag
                        // updates model flag-setting moves and leave N set and Z clear.
                        ctx.R2 = 0u;
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint inverted = ~ctx.R2;
                        ctx.N = (int)inverted < 0;
                        ctx.Z = inverted == 0u;
                        ctx.R2 = inverted;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227288u, true);
                        // R14 is the return point with bit 0 set, and PushActiveCall records the
                        // same point without that bit. For example, 34284807 & ~1 = 34284806,
                        // which is the address that TryResumeAt and TakePendingResume check.
                        ctx.R14 = 34284807u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34284806u);
                        Funcs.FUN_020A4458(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If the callee started an unwind and this call site is not where
                        // execution should resume, the routine returns at once, leaving its frame
                        // and registers as they are. Otherwise execution continues with the next
                        // block.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284806u)) {
                            return;
                        }
                    }
                    if (stage <= 2) {
                        // Call 2: R0 = R6, R1 = the word at entry + 4, R2 = 0. R5 is read after
                        // call 1, so this code relies on R5 still pointing at the current entry.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284800u, 5, true);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R2 = cleared;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228608u, true);
                        ctx.R14 = 34284817u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34284816u);
                        Funcs.FUN_020A4980(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284816u)) {
                            return;
                        }
                    }
                    if (stage <= 3) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284800u, 5, true);
                        // Call 3: R1 = the word at entry + 8, R2 = the word at entry + 12, and R0
                        // = R6, with flags set from that move.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228980u, true);
                        ctx.R14 = 34284827u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34284826u);
                        Funcs.FUN_020A4AF4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284826u)) {
                            return;
                        }
                    }
                    if (stage <= 4) {
                        // Call 4: R1 = ~0 = 0xFFFFFFFF, R2 = the entry's first word at entry + 0,
                        // and R0 = R6.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284800u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34284832u, 3, true);
                        ctx.R1 = 0u;
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint inverted = ~ctx.R1;
                        ctx.N = (int)inverted < 0;
                        ctx.Z = inverted == 0u;
                        ctx.R1 = inverted;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228872u, true);
                        ctx.R14 = 34284839u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34284838u);
                        Funcs.FUN_020A4A88(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284838u)) {
                            return;
                        }
                    }
                    if (stage <= 5) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284832u, 5, true);
                        // Call 5: R0 = R6, R1 = R7 (0xFFFFFFFD from the prologue), and R2 = 0. R7
                        // is not changed anywhere in the loop, so every entry gets the same R1.
                        ctx.R0 = ctx.R6;
                        uint lhs = ctx.R7;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R2 = cleared;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231252u, true);
                        ctx.R14 = 34284849u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34284848u);
                        Funcs.FUN_020A53D4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284848u)) {
                            return;
                        }
                    }
                    // Advance to the next entry. This is reached after call 5, or directly when
                    // resuming at this point.
                    if (stage <= 6) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284832u, 1, true);
                        ctx.R4 = ctx.R4 + 1u;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284832u, 6, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284868u);
                    // Loop test: R5 = base + R4 * 16, and R1 = the first word there. For R4 = 3
                    // the offset is 3 << 4 = 48, so R5 = 34648260 + 48. R5 stays at this entry for
                    // the following body blocks.
                    ctx.R0 = 34648260u;
                    ctx.R1 = ctx.R4 << 4;
                    ctx.R5 = ctx.R0 + ctx.R1;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                    uint compared = ctx.R1;
                    uint zero = 0u;
                    // Compares with zero; only Z decides the branch. C always comes out set,
                    // because every unsigned value is >= 0.
                    uint difference = compared - zero;
                    ctx.Z = difference == 0u;
                    ctx.C = compared >= zero;
                    ctx.V = (int)((compared ^ zero) & (compared ^ difference)) < 0;
                    // A nonzero first word marks a live entry, so control goes back to the loop
                    // head with R5 pointing at it.
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284796u, true);
                        stage = 1;
                        continue;
                    }
                    // Exit path: charge one extra cycle plus fetch costs, set R0 to 1, then read
                    // back the six pushed words in push order. The saved R14 becomes the return
                    // address.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34284832u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34284864u, 1, true);
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.R0 = result;
                    uint stackTop = ctx.R13;
                    uint popBase = stackTop;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                    returnAddress = NTRModern.ARM9.Memory.Read32(popBase + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
                    ctx.R13 = stackTop + 24u;
                    // The jump cost depends on whether the popped address has bit 0 set.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    // Normal case: the popped address equals the caller's R14 with bit 0 cleared,
                    // so the loop ends and the function returns.
                    if ((returnAddress & ~1u) == returnTarget) {
                        break;
                    }
                    uint target = returnAddress & ~1u;
                    // A popped address equal to the loop head or the loop test re-enters the loop
                    // at that stage instead of leaving.
                    if (target == 34284796u) {
                        stage = 1;
                        continue;
                    }
                    if (target == 34284850u) {
                        stage = 7;
                        continue;
                    }
                    // Unsigned wraparound makes this a single range check: an address below
                    // 34284786 wraps to a huge value and fails it. Any address within the 86 bytes
                    // from 34284786 that was not matched above has no stage to land on, so it
                    // raises JumpError.
                    if ((returnAddress & ~1u) - 34284786u < 86u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B24F0", 34284864u, returnAddress);
                    }
                    // Any address outside the routine is followed through IndirectJump. TailJump
                    // then receives R14 as read before that jump, together with returnTarget.
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
                    // Leave the loop so that the Thumb state is set from the popped return address
                    // below.
                    break;
                }
                // Bit 5 of CPSR is the ARM Thumb state bit. It is cleared and then set from bit 0
                // of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xff);
            }

            /// <summary>
            /// Stores the fixed word 34648412 into the first word of the object at R0, calls
            /// FUN_020A5B54 with R0 pointing 4 bytes into that object, and returns the object
            /// pointer in R0. R4 carries the pointer across the call and is restored from the stack
            /// at exit.
            /// </summary>
            public static void FUN_020B2548(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34284872u);
                uint returnTarget = ctx.R14 & ~1u;
                uint stackPointer;
                uint frameBase;
                uint lhs;
                uint rhs;
                uint sum;
                // The whole body runs when no resume is pending or when the pending one is not
                // this routine's single call site. If the resume does match, the body is skipped
                // and execution goes straight to the epilogue, as if the call had just returned.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34284886u)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284864u, 7, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284872u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284872u);
                    }
                    stackPointer = ctx.R13;
                    // Pushes R4 and R14 as two words, with R4 at the lower address, then lowers SP
                    // by 8.
                    frameBase = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // R4 keeps the object pointer so that it is available after the call and can
                    // be returned.
                    ctx.R4 = ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284892u);
                    ctx.R0 = 34648412u;
                    // The constant is written before the call, so the callee already finds it in
                    // the object's first word.
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                    lhs = ctx.R4;
                    rhs = 4u;
                    // R0 = object + 4 is the callee's argument. The add sets flags as a
                    // flag-setting add would; for example, a pointer of 0xFFFFFFFE gives 2 with C
                    // set.
                    sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233172u, true);
                    ctx.R14 = 34284887u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284886u);
                    Funcs.FUN_020A5B54(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284886u)) {
                        return;
                    }
                }
                // Epilogue: R0 = R4 (the object pointer) with flags from that move; then R4 and
                // the return address are popped and SP moves back up by 8.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34284864u, 2, true);
                uint source = ctx.R4;
                uint addend = 0u;
                uint moved = source + addend;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0u;
                ctx.C = moved < source;
                ctx.V = (int)((source ^ moved) & (addend ^ moved)) < 0;
                ctx.R0 = moved;
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint returnAddress = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackTop + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // If the popped address is not the caller's return target, any address within the
                // 22 bytes from 34284874 raises JumpError, and any other address is followed
                // through IndirectJump and TailJump.
                if ((returnAddress & ~1u) != returnTarget) {
                    if ((returnAddress & ~1u) - 34284874u < 22u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2548", 34284888u, returnAddress);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
                }
                // Reached on both exits, including after TailJump returns.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xff);
            }

            /// <summary>
            /// Writes 34648412 into the first word of the object at R0, passes the same pointer to
            /// FUN_020B25F4, and returns that pointer in R0. Unlike FUN_020B2548, the callee gets
            /// the object's own address rather than address + 4.
            /// </summary>
            public static void FUN_020B2560(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34284896u);
                uint returnTarget = ctx.R14 & ~1u;
                uint stackPointer;
                uint frameBase;
                uint lhs;
                uint rhs;
                uint sum;
                // A pending resume at this routine's single call site skips straight to the
                // epilogue; any other case runs the full body.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34284908u)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284896u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284896u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284896u);
                    }
                    stackPointer = ctx.R13;
                    frameBase = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284912u);
                    // R1 holds the constant and R4 the object pointer, copied from R0 by a
                    // flag-setting move. The store at [R4] comes after that copy.
                    ctx.R1 = 34648412u;
                    lhs = ctx.R0;
                    rhs = 0u;
                    sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R4 = sum;
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285044u, true);
                    // R0 still holds the incoming object pointer here, so the callee receives it
                    // unchanged.
                    ctx.R14 = 34284909u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284908u);
                    Funcs.FUN_020B25F4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284908u)) {
                        return;
                    }
                }
                // Epilogue: R0 is reloaded from R4 instead of being taken from whatever the call
                // left, and then the frame is popped.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34284896u, 2, true);
                uint source = ctx.R4;
                uint addend = 0u;
                uint moved = source + addend;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0u;
                ctx.C = moved < source;
                ctx.V = (int)((source ^ moved) & (addend ^ moved)) < 0;
                ctx.R0 = moved;
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint returnAddress = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackTop + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // If the return target is not matched, any address within the 18 bytes from
                // 34284898 raises JumpError; any other address is followed through IndirectJump
                // and TailJump.
                if ((returnAddress & ~1u) != returnTarget) {
                    if ((returnAddress & ~1u) - 34284898u < 18u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2560", 34284910u, returnAddress);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
                }
                // Reached on both exits, including after TailJump returns.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xff);
            }

            /// <summary>
            /// Same prologue, store and first call as FUN_020B2560, followed by a second call to
            /// FUN_0205799C with R0 = the object pointer; returns that pointer in R0.
            /// </summary>
            public static void FUN_020B2574(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34284916u);
                uint returnTarget = ctx.R14 & ~1u;
                // Two resume points: 34284928 follows the first call and starts at the second
                // call's block, and 34284934 follows the second call and goes to the epilogue.
                int stage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34284928u)) {
                        stage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284934u)) {
                        stage = 2;
                    }
                }
                if (stage == 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284896u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284916u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284916u);
                    }
                    uint stackPointer = ctx.R13;
                    uint frameBase = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284940u);
                    ctx.R1 = 34648412u;
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R4 = sum;
                    // The object's first word is set before FUN_020B25F4 runs and before
                    // FUN_0205799C runs.
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285044u, true);
                    ctx.R14 = 34284929u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284928u);
                    Funcs.FUN_020B25F4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284928u)) {
                        return;
                    }
                }
                if (stage <= 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284928u, 3, true);
                    // The second call's R0 is taken from R4, so this code does not depend on R0
                    // surviving the first call.
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34284935u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284934u);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284934u)) {
                        return;
                    }
                }
                // Epilogue: R0 = R4 (the object pointer), then R4 and the return address are
                // popped.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34284928u, 2, true);
                uint source = ctx.R4;
                uint addend = 0u;
                uint moved = source + addend;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0u;
                ctx.C = moved < source;
                ctx.V = (int)((source ^ moved) & (addend ^ moved)) < 0;
                ctx.R0 = moved;
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint returnAddress = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackTop + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // If the return target is not matched, any address within the 26 bytes from
                // 34284918 raises JumpError; any other address is followed through IndirectJump
                // and TailJump.
                if ((returnAddress & ~1u) != returnTarget) {
                    if ((returnAddress & ~1u) - 34284918u < 26u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2574", 34284936u, returnAddress);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
                }
                // Reached on both exits, including after TailJump returns.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xff);
            }

            /// <summary>
            /// Takes an object pointer in R0 and a second pointer in R1. It writes 34648412 into
            /// the object's first word and calls FUN_020B25B8 with R0 = object + 4 and R1 =
            /// incoming R1 + 4. It then calls FUN_020A43FC with R0 = the word read from address
            /// 35289072 and R1 = object + 4, and returns the object pointer in R0.
            /// </summary>
            public static void FUN_020B2590(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34284944u);
                uint returnTarget = ctx.R14 & ~1u;
                int stage = 0;
                // Resume points: 34284960 follows the first call and starts at the second call's
                // block, and 34284970 follows the second call and goes to the epilogue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34284960u)) {
                        stage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34284970u)) {
                        stage = 2;
                    }
                }
                if (stage == 0) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284928u, 8, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34284944u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34284944u);
                    }
                    uint stackPointer = ctx.R13;
                    uint frameBase = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    ctx.R4 = ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284976u);
                    ctx.R0 = 34648412u;
                    // R1 is advanced by 4 before the call; for example, an incoming R1 of 0x100
                    // reaches the callee as 0x104.
                    ctx.R1 = ctx.R1 + 4u;
                    // The constant goes into the object's first word before either call, and R0 is
                    // then replaced by object + 4 as the first call's argument.
                    NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                    uint lhs = ctx.R4;
                    uint rhs = 4u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284984u, true);
                    ctx.R14 = 34284961u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284960u);
                    Funcs.FUN_020B25B8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284960u)) {
                        return;
                    }
                }
                if (stage <= 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34284960u, 5, true);
                    // The second call's R0 is the value stored at 35289072, not that address. R1
                    // is recomputed as object + 4 from R4, so this block does not depend on R0 or
                    // R1 surviving the first call.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34284980u);
                    ctx.R0 = 35289072u;
                    uint lhs = ctx.R4;
                    uint rhs = 4u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227196u, true);
                    ctx.R14 = 34284971u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34284970u);
                    Funcs.FUN_020A43FC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34284970u)) {
                        return;
                    }
                }
                // Epilogue: R0 = R4 (the object pointer) with flags from that move, then the
                // two-word frame is popped.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34284960u, 2, true);
                uint source = ctx.R4;
                uint addend = 0u;
                uint moved = source + addend;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0u;
                ctx.C = moved < source;
                ctx.V = (int)((source ^ moved) & (addend ^ moved)) < 0;
                ctx.R0 = moved;
                uint stackTop = ctx.R13;
                uint popBase = stackTop;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint returnAddress = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = stackTop + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // If the return target is not matched, any address within the 38 bytes from
                // 34284946 raises JumpError; any other address is followed through IndirectJump
                // and TailJump.
                if ((returnAddress & ~1u) != returnTarget) {
                    if ((returnAddress & ~1u) - 34284946u < 38u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2590", 34284972u, returnAddress);
                    }
                    uint linkRegister = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
                }
                // Reached on both exits, including after TailJump returns.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 0xff);
            }
        }
    }
}
