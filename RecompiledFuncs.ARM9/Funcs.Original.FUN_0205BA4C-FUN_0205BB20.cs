/*
 * Three routines drive a shared emulated ARM register context and guest memory, charging fetch,
 * jump and memory cycles to Scheduler.Cycles and calling HandleEvents when a block starts at or
 * past Scheduler.NextEvent. FUN_0205BB20 lowers SP by 1072 bytes and passes FUN_02012270 a
 * 1024-byte local buffer, a count of 512, the word at its entry SP+4 and a pointer to the slot
 * after it. It then hands that buffer and its own entry registers to FUN_0205BA4C. FUN_0205BA4C
 * walks the buffer as zero-terminated halfwords. For each halfword other than 10 it calls
 * FUN_0205BAA8 and advances R5 by the result plus a per-object signed byte, while a 10 resets R5
 * and advances R7. FUN_0205BAA8 calls through a table entry of its R1 object, then makes one or
 * two calls through a pointer reached from its R0 object, calls FUN_02058A74, and returns a signed
 * byte. Each routine can be re-entered mid-body through pending resume points, and each ends by
 * comparing the popped return address with its caller's link register.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes R0 as an object pointer (kept in R6), R1, R2 and R3 as values kept across the
            /// loop, and two stack arguments: entry SP+0 is forwarded to each callee, and entry
            /// SP+4 points at the halfword array. Locals: SP+0 and SP+4 are outgoing stack
            /// arguments, SP+8 keeps R1, SP+12 holds the step added to R7, and SP+16 holds the
            /// starting R5.
            /// </summary>
            public static void FUN_0205BA4C(RecompContext ctx) {
                Recomp.NoteEntry(33929804u);
                // The caller's link register with the low bit masked off; at exit, a popped return
                // address equal to it counts as an ordinary return, and anything else goes through
                // the switch or an indirect jump.
                uint thumb_as = ctx.R14 & 4294967294U;
                // When a resume is pending, execution re-enters at the label whose address matches
                // and skips the prologue, so the frame must already be on the stack.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33929830U))
                        goto L0;
                    if (Recomp.TakePendingResume(33929846U))
                        goto L1;
                    if (Recomp.TakePendingResume(33929858U))
                        goto L2;
                    if (Recomp.TakePendingResume(33929874U))
                        goto L3;
                    if (Recomp.TakePendingResume(33929882U))
                        goto L4;
                    if (Recomp.TakePendingResume(33929884U))
                        goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33929792u, 10, true) + CPUTiming.FetchCycles(33929824u, 2, true);
                Recomp.NoteBlock(ctx, 33929804u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33929804u);
                // Pushes R4-R7 and the link register as five words below SP, lowest register at
                // the lowest address; the pop at exit reads them back in the same order.
                uint stackTop = ctx.R13;
                uint pushBase = stackTop - 20;
                Memory.Write32(pushBase, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R5);
                Memory.Write32(pushBase + 8, ctx.R6);
                Memory.Write32(pushBase + 12, ctx.R7);
                Memory.Write32(pushBase + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = stackTop - 20;
                // Reserves 20 more bytes for locals; SP now sits 40 below its entry value, which
                // is why entry SP+0 and SP+4 are read at SP+40 and SP+44.
                ctx.R13 -= 20U;
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 40U);
                ctx.R5 = ctx.R2;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R7 = ctx.R3;
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R13 + 44U);
                Memory.Write32(ctx.R13 + 16, ctx.R5);
                // If R1 is zero it stays zero for the load at L0; otherwise it becomes R1+4, so L0
                // reads the word at offset 4 of the R1 object.
                uint argPointer = ctx.R1;
                ctx.Z = argPointer == 0U;
                ctx.R0 = argPointer;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929830u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33929824u, 1, true);
                    ctx.R1 = ctx.R0 + 4U;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929824u, 8, true);
                // Follows two pointers from that word: first the word at +8 of what it points to,
                // then the byte at +1 of that. The step stored at SP+12 is the signed byte at
                // R6+29 plus that unsigned byte; for example, -2 and 16 give 14.
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R0 = 29U;
                ctx.R1 = Loads.Word(ctx.R1 + 8U);
                ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
                ctx.R1 = Memory.Read8(ctx.R1 + 1U);
                ctx.R0 += ctx.R1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                // Enters the loop at its test, so an array whose first halfword is 0 makes no
                // calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(33929884u, true);
                goto L5;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929824u, 2, true);
                Recomp.NoteBlock(ctx, 33929846u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33929846u);
                // A halfword of 10 makes no call: R7 grows by the step at SP+12, R5 returns to its
                // starting value at SP+16, and the pointer then advances.
                uint compareResult = (uint)(ctx.R2 - 10U);
                ctx.Z = compareResult == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929858u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33929824u, 3, true) + CPUTiming.FetchCycles(33929856u, 1, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 12U);
                    ctx.R5 = Loads.Word(ctx.R13 + 16U);
                    ctx.R7 += ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929882u, true);
                    goto L4;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929856u, 8, true);
                // Builds the callee's two stack arguments: SP+0 gets R7 and SP+4 the forwarded
                // entry stack word. In registers, R0 is the object, R1 the saved entry R1, R2 the
                // halfword still in R2, and R3 the running R5.
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = Loads.Word(ctx.R13 + 40U);
                ctx.R1 = Loads.Word(ctx.R13 + 8U);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R6;
                uint movSource = ctx.R5;
                uint movResult = (uint)((long)movSource + 0L);
                ctx.N = (int)movResult < 0;
                ctx.Z = movResult == 0U;
                ctx.C = movResult < movSource;
                ctx.V = (int)((movSource ^ movResult) & (0U ^ movResult)) < 0;
                ctx.R3 = movResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(33929896u, true);
                // The link value is the resume address plus one; the callee masks off the low bit
                // when comparing, and on return copies it into the CPSR Thumb bit.
                ctx.R14 = 33929875u;
                Recomp.PushActiveCall(33929874u);
                Funcs.FUN_0205BAA8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this address is not where it stops, the routine
                // leaves without popping its frame; L3 is among the pending-resume targets above.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33929874u)) {
                    return;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929856u, 4, true);
                ctx.R1 = 28U;
                // Advances R5 by the callee's R0 plus the signed byte at R6+28; for example, a
                // return of 8 and a byte of -1 add 7.
                ctx.R1 = (uint)(int)(sbyte)Memory.Read8(ctx.R6 + ctx.R1);
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R5 += ctx.R0;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929856u, 1, true);
                // Steps to the next halfword; this runs both after a call and after a value of 10.
                ctx.R4 += 2U;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929856u, 2, true) + CPUTiming.FetchCycles(33929888u, 1, true);
                // Loop test: a zero halfword ends the walk.
                ctx.R2 = Loads.Halfword(ctx.R4);
                uint cmpOperand = ctx.R2;
                uint cmpResult = (uint)((long)cmpOperand - (long)0U);
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0U;
                ctx.C = cmpOperand >= 0U;
                ctx.V = (int)((cmpOperand ^ 0U) & (cmpOperand ^ cmpResult)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929846u, true);
                    goto L1;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33929888u, 2, true);
                ctx.R13 += 20U;
                uint popStack = ctx.R13;
                uint popAddress = (uint)((long)popStack + 0L);
                ctx.R4 = Memory.Read32(popAddress);
                ctx.R5 = Memory.Read32(popAddress + 4);
                ctx.R6 = Memory.Read32(popAddress + 8);
                ctx.R7 = Memory.Read32(popAddress + 12);
                uint returnAddress = Memory.Read32(popAddress + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 5, false);
                ctx.R13 = popStack + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & 4294967294U) == thumb_as)
                    goto L6;
                // A return address that matches one of this function's labels continues at that
                // label.
                switch (returnAddress & 4294967294U) {
                    case 33929830:
                        goto L0;
                    case 33929846:
                        goto L1;
                    case 33929858:
                        goto L2;
                    case 33929882:
                        goto L4;
                    case 33929884:
                        goto L5;
                    default:
                        uint jumpTarget = returnAddress & 4294967294U;
                        // Unsigned subtraction lets one compare cover the range: a target 10 bytes
                        // past 33929806 gives 10, which is below 88, so it throws; a target below
                        // 33929806 wraps to a huge value and falls through to the indirect jump.
                        if (jumpTarget - (uint)33929806 < 88U)
                            throw Recomp.JumpError("FUN_0205BA4C", 33929892u, returnAddress);
                        // Any other target runs through IndirectJump, then TailJump with the
                        // current link register and the entry mask.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, linkRegister, thumb_as);
                        goto L6;
                }
            // Sets CPSR bit 5, the ARM Thumb state bit, to the low bit of the return address after
            // clearing it.
            L6:
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnAddress & 1U) << 5, 255);
            }
            /// <summary>
            /// Takes R0 as an object (kept in R5), R1 as an object or zero (kept in R4), R2 as a
            /// halfword value, R3 as a running offset (kept in R7), and two stack words, read at
            /// SP+296 and SP+300 once the 24-byte push and 272 bytes of locals are in place. The
            /// addresses of locals SP+8 and SP+16 go to the first callee in R1 and R3; the word at
            /// SP+8 is later used as a byte pointer both for the R7 adjustment and for the returned
            /// value.
            /// </summary>
            public static void FUN_0205BAA8(RecompContext ctx) {
                Recomp.NoteEntry(33929896u);
                uint thumb_as = ctx.R14 & 4294967294U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33929924u))
                        goto L0;
                    if (Recomp.TakePendingResume(33929946u))
                        goto L1;
                    if (Recomp.TakePendingResume(33929968u))
                        goto L2;
                    if (Recomp.TakePendingResume(33929974u))
                        goto L3;
                    if (Recomp.TakePendingResume(33929998u))
                        goto L4;
                    if (Recomp.TakePendingResume(33930004u))
                        goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33929888u, 12, true) + CPUTiming.FetchCycles(33929920u, 2, true);
                Recomp.NoteBlock(ctx, 33929896u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33929896u);
                // Pushes R3-R7 and the link register as six words; R3 is restored at exit along
                // with the others.
                uint stackTop = ctx.R13;
                uint pushBase = stackTop - 24;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R6);
                Memory.Write32(pushBase + 16, ctx.R7);
                Memory.Write32(pushBase + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = stackTop - 24;
                ctx.R13 -= 272U;
                ctx.R5 = ctx.R0;
                // Builds 1 << 8 = 256 as the first callee's stack argument.
                ctx.R0 = 1U;
                ctx.R4 = ctx.R1;
                ctx.R0 = ctx.R0 << 8;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                // Loads the first word of the R1 object, then the word at offset 12 of what that
                // points to. It calls that address with R0 = the R1 object, R1 = SP+8, R2
                // unchanged and R3 = SP+16.
                ctx.R6 = Loads.Word(ctx.R0);
                uint movSource = ctx.R3;
                uint movResult = (uint)((long)movSource + 0L);
                ctx.N = (int)movResult < 0;
                ctx.Z = movResult == 0U;
                ctx.C = movResult < movSource;
                ctx.V = (int)((movSource ^ movResult) & (0U ^ movResult)) < 0;
                ctx.R7 = movResult;
                ctx.R6 = Loads.Word(ctx.R6 + 12U);
                ctx.R1 = ctx.R13 + 8U;
                ctx.R3 = ctx.R13 + 16U;
                uint callTarget = ctx.R6;
                ctx.R14 = 33929925u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                ctx.R14 = 33929925u;
                // Indirect calls go through LookupFunc without an active-call push; the unwind
                // check after them works as for direct calls.
                Recomp.LookupFunc(callTarget).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33929924u)) {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929920u, 7, true);
                // R7 grows by the signed byte at the address stored in SP+8; for example, a byte
                // of 0xFE subtracts 2.
                ctx.R1 = Loads.Word(ctx.R13 + 8U);
                ctx.R0 = 0U;
                ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R7 += ctx.R0;
                // A zero halfword at offset 30 of the R0 object skips the second call.
                ctx.R0 = Loads.Halfword(ctx.R5 + 30U);
                uint halfwordValue = ctx.R0;
                ctx.Z = halfwordValue == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929968u, true);
                    goto L2;
                }
                // R1 becomes zero when R4 is zero, and R4+4 otherwise.
                Scheduler.Cycles += CPUTiming.FetchCycles(33929920u, 3, true);
                ctx.R1 = ctx.R4;
                uint pointerValue = ctx.R4;
                ctx.Z = pointerValue == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929946u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33929920u, 1, true);
                    ctx.R1 = ctx.R4 + 4U;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929920u, 3, true) + CPUTiming.FetchCycles(33929952u, 8, true);
                // Second call arguments: stack SP+0 = 15 and SP+4 = the address SP+8, R0 =
                // object+4, R1 as set above, R2 = R7+1 and R3 = first entry stack word +1. With R7
                // = 10 and that word 20, the callee gets 11 and 21.
                ctx.R0 = 15U;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 8U;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // The target is the word at the address stored at offset 24 of the R0 object; the
                // third call uses the same lookup.
                ctx.R6 = Loads.Word(ctx.R5 + 24U);
                ctx.R3 = Loads.Word(ctx.R13 + 296U);
                ctx.R6 = Loads.Word(ctx.R6);
                ctx.R0 = ctx.R5 + 4U;
                ctx.R2 = ctx.R7 + 1U;
                uint addSource = ctx.R3;
                uint addResult = (uint)((long)addSource + 1L);
                ctx.N = (int)addResult < 0;
                ctx.Z = addResult == 0U;
                ctx.C = addResult < addSource;
                ctx.V = (int)((addSource ^ addResult) & (1U ^ addResult)) < 0;
                ctx.R3 = addResult;
                uint secondCallTarget = ctx.R6;
                ctx.R14 = 33929969u;
                Scheduler.Cycles += CPUTiming.JumpCycles(secondCallTarget, (secondCallTarget & 1) != 0);
                ctx.R14 = 33929969u;
                Recomp.LookupFunc(secondCallTarget).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33929968u)) {
                    return;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929952u, 2, true);
                // Same zero test as before, but now R4 itself is updated for the third call.
                uint pointerCheck = ctx.R4;
                ctx.Z = pointerCheck == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33929974u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33929952u, 1, true);
                    ctx.R4 = ctx.R4 + 4U;
                }
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929952u, 5, true) + CPUTiming.FetchCycles(33929984u, 7, true);
                // The stack argument is the byte at the second entry stack word (SP+300). R2 and
                // R3 are R7 and the first entry stack word, without the +1 used by the second
                // call.
                ctx.R0 = ctx.R13 + 296U;
                ctx.R0 = Memory.Read8((uint)((long)ctx.R0 + 4L));
                ctx.R1 = ctx.R4;
                ctx.R3 = Loads.Word(ctx.R13 + 296U);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 8U;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R5 + 24U);
                ctx.R0 = ctx.R5 + 4U;
                ctx.R4 = Loads.Word(ctx.R4);
                uint secondMovSource = ctx.R7;
                uint secondMovResult = (uint)((long)secondMovSource + 0L);
                ctx.N = (int)secondMovResult < 0;
                ctx.Z = secondMovResult == 0U;
                ctx.C = secondMovResult < secondMovSource;
                ctx.V = (int)((secondMovSource ^ secondMovResult) & (0U ^ secondMovResult)) < 0;
                ctx.R2 = secondMovResult;
                uint thirdCallTarget = ctx.R4;
                ctx.R14 = 33929999u;
                Scheduler.Cycles += CPUTiming.JumpCycles(thirdCallTarget, (thirdCallTarget & 1) != 0);
                ctx.R14 = 33929999u;
                Recomp.LookupFunc(thirdCallTarget).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33929998u)) {
                    return;
                }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33929984u, 3, true);
                // R0 = object+4 for FUN_02058A74.
                uint secondAddSource = ctx.R5;
                uint secondAddResult = (uint)((long)secondAddSource + 4L);
                ctx.N = (int)secondAddResult < 0;
                ctx.Z = secondAddResult == 0U;
                ctx.C = secondAddResult < secondAddSource;
                ctx.V = (int)((secondAddSource ^ secondAddResult) & (4U ^ secondAddResult)) < 0;
                ctx.R0 = secondAddResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(33917556u, true);
                ctx.R14 = 33930005u;
                Recomp.PushActiveCall(33930004u);
                Funcs.FUN_02058A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930004u)) {
                    return;
                }
            L5:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33929984u, 5, true);
                // Return value: the signed byte at offset 2 of the pointer in SP+8; FUN_0205BA4C
                // adds it to its R5.
                ctx.R1 = Loads.Word(ctx.R13 + 8U);
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 2U;
                ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                // Frees the locals, then pops six words, restoring R3 as well.
                ctx.R13 += 272U;
                uint popStack = ctx.R13;
                uint popAddress = (uint)((long)popStack + 0L);
                ctx.R3 = Memory.Read32(popAddress);
                ctx.R4 = Memory.Read32(popAddress + 4);
                ctx.R5 = Memory.Read32(popAddress + 8);
                ctx.R6 = Memory.Read32(popAddress + 12);
                ctx.R7 = Memory.Read32(popAddress + 16);
                uint returnAddress = Memory.Read32(popAddress + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 6, false);
                ctx.R13 = popStack + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & 4294967294U) == thumb_as)
                    goto L6;
                switch (returnAddress & 4294967294U) {
                    case 33929924:
                        goto L0;
                    case 33929946:
                        goto L1;
                    case 33929968:
                        goto L2;
                    case 33929974:
                        goto L3;
                    case 33929998:
                        goto L4;
                    default:
                        uint jumpTarget = returnAddress & 4294967294U;
                        if (jumpTarget - (uint)33929898 < 116U)
                            throw Recomp.JumpError("FUN_0205BAA8", 33930012u, returnAddress);
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, linkRegister, thumb_as);
                        goto L6;
                }
            L6:
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnAddress & 1U) << 5, 255);
            }
            /// <summary>
            /// Saves entry R0-R3. Entry SP+4 and the slots after it feed FUN_02012270, and the byte
            /// at entry SP+0 goes on to FUN_0205BA4C with the entry registers and the buffer
            /// address.
            /// </summary>
            public static void FUN_0205BB20(RecompContext ctx) {
                Recomp.NoteEntry(33930016u);
                uint thumb_as = ctx.R14 & 4294967294U;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33930060u))
                        goto L0;
                    if (Recomp.TakePendingResume(33930084u))
                        goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33930016u, 16, true) + CPUTiming.FetchCycles(33930048u, 6, true);
                Recomp.NoteBlock(ctx, 33930016u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33930016u);
                uint stackTop = ctx.R13;
                // Stores R0-R3 just below the entry SP, so they sit directly under the caller's
                // stack arguments.
                uint argPushBase = stackTop - 16;
                Memory.Write32(argPushBase, ctx.R0);
                Memory.Write32(argPushBase + 4, ctx.R1);
                Memory.Write32(argPushBase + 8, ctx.R2);
                Memory.Write32(argPushBase + 12, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(argPushBase, 4, true);
                ctx.R13 = stackTop - 16;
                // Then pushes R4-R7 and the link register.
                uint savedStack = ctx.R13;
                uint pushBase = savedStack - 20;
                Memory.Write32(pushBase, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R5);
                Memory.Write32(pushBase + 8, ctx.R6);
                Memory.Write32(pushBase + 12, ctx.R7);
                Memory.Write32(pushBase + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = savedStack - 20;
                // Three subtractions reserve 1036 bytes of locals; with the 36 pushed bytes, SP
                // ends 1072 below its entry value.
                ctx.R13 -= 508U;
                ctx.R13 -= 508U;
                ctx.R13 -= 20U;
                ctx.R7 = ctx.R2;
                // The constants 1072 and 1076 are charged as literal loads; added to SP, they give
                // entry SP+0 and SP+4.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33930100u);
                ctx.R2 = 1072U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33930104u);
                ctx.R6 = 1076U;
                Memory.Write32(ctx.R13 + 8, ctx.R3);
                ctx.R2 += ctx.R13;
                ctx.R4 = ctx.R1;
                ctx.R1 = 2U;
                ctx.R5 = ctx.R0;
                // R6 = SP+1076 rounded down to a multiple of 4 by clearing its two low bits; R3
                // then points 4 past it, at entry SP+8.
                ctx.R6 += ctx.R13;
                ctx.R3 = 3U;
                ctx.R6 &= ~ctx.R3;
                ctx.R2 = Loads.Word(ctx.R2 + 4U);
                // R0 = SP+12 is the start of a 1024-byte local area running to SP+1036, and R1 = 2
                // << 8 = 512, the number of halfwords that area holds.
                ctx.R0 = ctx.R13 + 12U;
                ctx.R1 = ctx.R1 << 8;
                uint addSource = ctx.R6;
                uint addResult = (uint)((long)addSource + 4L);
                ctx.N = (int)addResult < 0;
                ctx.Z = addResult == 0U;
                ctx.C = addResult < addSource;
                ctx.V = (int)((addSource ^ addResult) & (4U ^ addResult)) < 0;
                ctx.R3 = addResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(33628784u, true);
                ctx.R14 = 33930061u;
                Recomp.PushActiveCall(33930060u);
                Funcs.FUN_02012270(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930060u)) {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33930048u, 10, true) + CPUTiming.FetchCycles(33930080u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33930100u);
                // Loads the byte at entry SP+0 as FUN_0205BA4C's first stack argument. The second
                // is the buffer at SP+12, which that routine walks as halfwords until it reaches a
                // zero.
                ctx.R0 = 1072U;
                ctx.R3 = Loads.Word(ctx.R13 + 8U);
                ctx.R0 += ctx.R13;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R2 = ctx.R7;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 12U;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // R0 gets the entry R0 back; R1, R2 and R3 come from R4, R7 and the slot at SP+8,
                // where they were kept.
                uint movSource = ctx.R5;
                uint movResult = (uint)((long)movSource + 0L);
                ctx.N = (int)movResult < 0;
                ctx.Z = movResult == 0U;
                ctx.C = movResult < movSource;
                ctx.V = (int)((movSource ^ movResult) & (0U ^ movResult)) < 0;
                ctx.R0 = movResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(33929804u, true);
                ctx.R14 = 33930085u;
                Recomp.PushActiveCall(33930084u);
                Funcs.FUN_0205BA4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930084u)) {
                    return;
                }
            L1:
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33930080u, 7, true);
                // Undoes the 1036 local bytes, then pops R4-R7.
                ctx.R13 += 508U;
                ctx.R13 += 508U;
                ctx.R13 += 20U;
                uint popStack = ctx.R13;
                uint popAddress = (uint)((long)popStack + 0L);
                ctx.R4 = Memory.Read32(popAddress);
                ctx.R5 = Memory.Read32(popAddress + 4);
                ctx.R6 = Memory.Read32(popAddress + 8);
                ctx.R7 = Memory.Read32(popAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
                ctx.R13 = popStack + 16;
                // The return address is popped into R3 instead of straight into the program
                // counter. The extra 16 bytes discard the saved R0-R3, bringing SP back to its
                // entry value.
                uint returnStack = ctx.R13;
                uint returnSlot = (uint)((long)returnStack + 0L);
                ctx.R3 = Memory.Read32(returnSlot);
                ctx.R13 = returnStack + 4;
                ctx.R13 += 16U;
                uint returnAddress = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // None of this function's labels are accepted as return targets, so a mismatch
                // goes straight to the range check and then the indirect jump.
                if ((returnAddress & 4294967294U) != thumb_as) {
                    uint jumpTarget = returnAddress & 4294967294U;
                    if (jumpTarget - (uint)33930018 < 90U)
                        throw Recomp.JumpError("FUN_0205BB20", 33930096u, returnAddress);
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, linkRegister, thumb_as);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (returnAddress & 1U) << 5, 255);
            }
        }
    }
}
