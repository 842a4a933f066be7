/*
 * Four routines run guest ARM9 code against a shared RecompContext, moving registers and memory
 * while charging cycles to NTRModern.ARM9.Scheduler.Cycles and servicing events once Cycles
 * reaches NextEvent. They share a memory block at 34683360: FUN_02002290 stores a value at offset
 * 12 and a table-derived value at offset 8, and FUN_020022B0 reads offset 8. FUN_020022F8 passes
 * offset 12 to FUN_020026A0 and then zeroes offsets 12 and 8, while FUN_02002260 passes offset 20
 * to FUN_020025A4 and zeroes offsets 4, 20, 24 and 28. Three of them first test the word at
 * 34578020 against all-ones to choose a call path. Every call site is bracketed by PushActiveCall
 * and PopActiveCall and has a resume point that TakePendingResume can reach, so execution can pick
 * up again right after an unwound call.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Saves R4 and the link register and calls FUN_02005014 with the word at 34578020
            /// unless that word is all-ones. It then calls FUN_020025A4 with the word at offset 20
            /// of the shared block and clears four words of that block, restoring R4 from the stack
            /// before returning.
            /// </summary>
            public static void FUN_02002260(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33563232u);
                // The caller's return address with bit 0 cleared by the 4294967294 mask; the
                // epilogue compares the popped target against it to tell a plain return from a
                // redirected one.
                uint returnTarget = ctx.R14 & 4294967294u;
                // On a pending resume the prologue is skipped and execution lands right after the
                // matching call, so the stack frame pushed on the earlier entry must still be in
                // place for the epilogue to pop. Each address passed to TakePendingResume is the
                // one pushed by PushActiveCall at that call site.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563250u)) { goto L0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563258u)) { goto L1; }
                }
                // The cost of the first block is charged before the event check below, so that
                // check already sees this block's fetches.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563232u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33563232u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33563232u); }
                // R4 goes to the lower word and R14 to the word above it, the same layout the
                // epilogue reads back; SequentialSaving is then subtracted for the two-word
                // sequential store.
                uint stackTop = ctx.R13;
                uint frameBase = stackTop - 8u;
                NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frameBase + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                // R13 is lowered only after both stores, so the saved words sit at the new stack
                // pointer as on a full-descending stack.
                ctx.R13 = stackTop - 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563272u);
                // R1 becomes ~0, so the compare below sets Z only when the word loaded from
                // 34578020 is all-ones; in that case FUN_02005014 is skipped and only the branch
                // cost is charged.
                ctx.R0 = 34578020u;
                ctx.R1 = 0u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = ~ctx.R1;
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                // Flags follow an ARM compare. C means no borrow, which against all-ones happens
                // only when R0 is itself all-ones, and V is set when the operands differ in sign
                // and the result's sign differs from lhs.
                uint difference = (lhs - rhs);
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33563250u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563232u, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574932u, true);
                    // The link value is the resume address plus one, so bit 0 is set and marks a
                    // Thumb return. R0 still holds the loaded word and is the argument
                    // FUN_02005014 receives.
                    ctx.R14 = 33563251u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33563250u);
                    Funcs.FUN_02005014(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee started an unwind, this method returns and keeps unwinding
                    // unless TryResumeAt accepts this call site, in which case it carries on at
                    // L0.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563250u)) { return; }
                }
                // Reached after the optional call, after the skip branch, or straight from a
                // pending resume at the first call site.
                L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563232u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563276u);
                // R4 holds the shared block base across the call to FUN_020025A4, which is why R4
                // was saved in the prologue; the word at offset 20 is that call's argument.
                ctx.R4 = 34683360u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564068u, true);
                ctx.R14 = 33563259u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33563258u);
                Funcs.FUN_020025A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563258u)) { return; }
                // Resume point after FUN_020025A4. The flags then reflect a flag-setting move of
                // zero, so N ends clear and Z ends set.
                L1:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33563232u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33563264u, 3, true);
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
                // Zero is written to offsets 28, 24, 4 and 20 in that order, so R4 must still hold
                // the block base here, whether this point is reached by fall-through or by resume.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
                // R4 and the return target are read back from the same two words the prologue
                // stored, and R13 rises by eight to discard the frame.
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = savedStack + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to the entry link address is a normal return. A target equal to
                // the first resume address re-enters at L0. Any other target from 33563234 up to
                // FUN_02002290's entry address raises JumpError. Every remaining target goes
                // through IndirectJump and then TailJump, with the link value saved before the
                // jump.
                if((target & 4294967294u) != returnTarget) {
                    if((target & 4294967294u) == 33563250u) { goto L0; }
                    if((((target & 4294967294u) >= 33563234u) && ((target & 4294967294u) < 33563280u))) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002260", 33563268u, target);
                    }
                    uint linkValue = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address. Mask
                // 0xFFFFFFDF keeps every other bit.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (target & 1u) << 5, 255);
                return;
            }
            /// <summary>
            /// Calls FUN_02002880 and stores the R0 it leaves at offset 12 of the shared block.
            /// That value divided by 16 indexes a halfword table at 34479356, and the entry shifted
            /// left by 12 is stored at offset 8.
            /// </summary>
            public static void FUN_02002290(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33563280u);
                uint returnTarget = ctx.R14 & 4294967294u;
                // A pending resume at the only call site skips the prologue and the call and
                // continues with the table lookup; otherwise the whole first block runs.
                if(!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33563286u)) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563264u, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33563280u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33563280u); }
                    uint stackTop = ctx.R13;
                    uint frameBase = stackTop - 8u;
                    // R3 is pushed with R14 and popped back at the end, so the caller sees R3
                    // unchanged.
                    NTRModern.ARM9.Memory.Write32(frameBase, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(frameBase + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                    ctx.R13 = stackTop - 8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564800u, true);
                    ctx.R14 = 33563287u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33563286u);
                    Funcs.FUN_02002880(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563286u)) { return; }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33563264u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33563296u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563304u);
                ctx.R1 = 34683360u;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 12u, ctx.R0);
                // An arithmetic shift right by 4 followed by a shift left by 1 gives the byte
                // offset of a halfword entry. For example, R0 = 53 gives 53 >> 4 = 3 and R2 = 6,
                // which selects the fourth halfword.
                ctx.R0 = (uint)((int)ctx.R0 >> 4);
                ctx.R2 = ctx.R0 << 1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563308u);
                ctx.R0 = 34479356u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                // The entry is shifted left by 12 with flags set, so an entry of 5 stores 20480. C
                // takes bit 20 of the loaded value, the last bit shifted out.
                uint shifted = ctx.R0 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0u;
                ctx.C = (ctx.R0 & 1048576u) != 0u;
                ctx.R0 = shifted;
                // The scaled entry goes to offset 8, the word that FUN_020022B0 later adds to its
                // second argument.
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R0);
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = savedStack + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // The return check works as in FUN_02002260, but there is no label to re-enter:
                // any target from 33563282 up to FUN_020022B0's entry address raises JumpError.
                if((target & 4294967294u) != returnTarget) {
                    if((((target & 4294967294u) >= 33563282u) && ((target & 4294967294u) < 33563312u))) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02002290", 33563302u, target);
                    }
                    uint linkValue = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (target & 1u) << 5, 255);
                return;
            }
            /// <summary>
            /// Takes arguments in R0, R1 and R2. Depending on the word at 34578020, it either calls
            /// FUN_02004F68 with that word, four register arguments and three stack arguments, or
            /// calls FUN_01FF97E4 directly. Both paths pass R1 plus the word at offset 8 of the
            /// shared block.
            /// </summary>
            public static void FUN_020022B0(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33563312u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563360u)) { goto L0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563364u)) { goto L1; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563370u)) { goto L2; }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563296u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33563328u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33563312u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33563312u); }
                // Saves R4 to R7 and R14 as a five-word frame, then lowers R13 by a further 12
                // bytes for three outgoing stack arguments.
                uint stackTop = ctx.R13;
                uint frameBase = stackTop - 20u;
                NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frameBase + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(frameBase + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(frameBase + 12u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(frameBase + 16u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 5, true);
                ctx.R13 = stackTop - 20u;
                ctx.R13 = ctx.R13 - 12u;
                // The arguments are moved out of the low registers before those registers are
                // reused: R4 takes R1, R5 takes R0 and R7 takes R2. R3 receives the block word at
                // offset 8 and R6 the word at 34578020.
                ctx.R4 = ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563376u);
                ctx.R1 = 34683360u;
                ctx.R5 = ctx.R0;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563380u);
                ctx.R1 = 34578020u;
                ctx.R7 = ctx.R2;
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R1 = 0u;
                ctx.R1 = ~ctx.R1;
                uint difference = ctx.R6 - ctx.R1;
                // Only Z is computed here; an all-ones word at 34578020 sends control to L1 and
                // skips FUN_02004F68.
                ctx.Z = difference == 0u;
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33563364u, true);
                    goto L1;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563328u, 11, true);
                // The stack arguments are 0, 0 and 1, at R13, R13+4 and R13+8.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // Register arguments for FUN_02004F68: R0 is the word from 34578020, R1 the
                // original R0, R2 the original R1 plus the offset-8 word, and R3 the original R2.
                // With an offset-8 word of 20480 and R1 = 16, R2 becomes 20496.
                ctx.R2 = ctx.R3 + ctx.R4;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R5;
                uint argValue = ctx.R7;
                uint zeroValue = 0u;
                // Adding zero copies R7 into R3 while setting flags. N and Z follow the value, and
                // C and V both end false because sum equals argValue.
                uint sum = (argValue + zeroValue);
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < argValue;
                ctx.V = (int)((argValue ^ sum) & (zeroValue ^ sum)) < 0;
                ctx.R3 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574760u, true);
                ctx.R14 = 33563361u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33563360u);
                Funcs.FUN_02004F68(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563360u)) { return; }
                // Return path after FUN_02004F68: the 12-byte argument area is released first, so
                // the pop reads the frame the prologue built.
                L0:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33563360u, 2, true);
                ctx.R13 = ctx.R13 + 12u;
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
                uint target = NTRModern.ARM9.Memory.Read32(popBase + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = savedStack + 20u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if((target & 4294967294u) != returnTarget) {
                    if((target & 4294967294u) == 33563364u) { goto L1; }
                    // Unsigned subtraction tests the whole range in one comparison. Targets from
                    // 33563314 to 33563383 give differences from 0 to 69 and raise JumpError,
                    // while a lower target wraps to a huge value and fails the test.
                    if((target & 4294967294u) - 33563314u < 70u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020022B0", 33563362u, target);
                    }
                    uint linkValue = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (target & 1u) << 5, 255);
                return;
                // Reached when the word at 34578020 is all-ones, by resume, or by a popped target
                // equal to this address. On the fall-through path R0 and R2 still hold the
                // original arguments, and R1 becomes the offset-8 word plus the original R1.
                L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563360u, 3, true);
                uint lhs = ctx.R3;
                uint rhs = ctx.R4;
                uint total = lhs + rhs;
                ctx.N = (int)total < 0;
                ctx.Z = total == 0u;
                ctx.C = total < lhs;
                ctx.V = (int)((lhs ^ total) & (rhs ^ total)) < 0;
                ctx.R1 = total;
                // This call is charged a flat 2 cycles rather than a JumpCycles lookup.
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 33563371u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33563370u);
                Funcs.FUN_01FF97E4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563370u)) { return; }
                L2:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33563360u, 2, true);
                // Second epilogue with the same frame layout and range rules as the first,
                // reporting its own site address to JumpError.
                ctx.R13 = ctx.R13 + 12u;
                uint exitStack = ctx.R13;
                uint exitBase = exitStack;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(exitBase);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(exitBase + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(exitBase + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(exitBase + 12u);
                uint exitTarget = NTRModern.ARM9.Memory.Read32(exitBase + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(exitBase, 5, false);
                ctx.R13 = exitStack + 20u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(exitTarget, (exitTarget & 1u) != 0u);
                if((exitTarget & 4294967294u) != returnTarget) {
                    if((exitTarget & 4294967294u) == 33563364u) { goto L1; }
                    if((exitTarget & 4294967294u) - 33563314u < 70u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020022B0", 33563372u, exitTarget);
                    }
                    uint exitLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, exitTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, exitLink, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (exitTarget & 1u) << 5, 255);
                return;
            }
            /// <summary>
            /// Follows the same steps as FUN_02002260 with other offsets. After the same optional
            /// FUN_02005014 call, it passes the word at offset 12 of the shared block to
            /// FUN_020026A0 and then zeroes offsets 12 and 8, the two words FUN_02002290 sets.
            /// </summary>
            public static void FUN_020022F8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33563384u);
                uint returnTarget = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563402u)) { goto L0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33563410u)) { goto L1; }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563360u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33563392u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33563384u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33563384u); }
                uint stackTop = ctx.R13;
                uint frameBase = stackTop - 8u;
                NTRModern.ARM9.Memory.Write32(frameBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frameBase + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 2, true);
                ctx.R13 = stackTop - 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563420u);
                ctx.R0 = 34578020u;
                ctx.R1 = 0u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = ~ctx.R1;
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint difference = (lhs - rhs);
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                // The same all-ones test as in FUN_02002260; Z decides whether FUN_02005014 runs.
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33563402u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563392u, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574932u, true);
                    ctx.R14 = 33563403u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33563402u);
                    Funcs.FUN_02005014(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563402u)) { return; }
                }
                L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33563392u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33563424u);
                // R4 keeps the block base across the call, so the stores after L1 can reach
                // offsets 12 and 8.
                ctx.R4 = 34683360u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564320u, true);
                ctx.R14 = 33563411u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33563410u);
                Funcs.FUN_020026A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33563410u)) { return; }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33563392u, 4, true);
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
                // Offset 12 is cleared before offset 8.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R0);
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                uint target = NTRModern.ARM9.Memory.Read32(popBase + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 2, false);
                ctx.R13 = savedStack + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to the first resume address re-enters at L0; any other target
                // from 33563386 up to 33563427 raises JumpError.
                if((target & 4294967294u) != returnTarget) {
                    if((target & 4294967294u) == 33563402u) { goto L0; }
                    if((((target & 4294967294u) >= 33563386u) && ((target & 4294967294u) < 33563428u))) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020022F8", 33563416u, target);
                    }
                    uint linkValue = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, linkValue, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (target & 1u) << 5, 255);
                return;
            }
        }
    }
}
