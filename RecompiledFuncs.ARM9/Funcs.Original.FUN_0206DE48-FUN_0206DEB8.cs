/*
 * Four ARM Thumb routines are emulated on a RecompContext. Registers, flags and R13 live in ctx,
 * and the emulated stack and objects are reached through Memory and Loads. Each method follows the
 * same pattern: record entry, choose a resume stage from any pending resume, push a frame, run
 * stages separated by calls, then pop the saved registers and return address. Blocks charge
 * Scheduler.Cycles through CPUTiming, and due events run before the body starts. The popped return
 * address picks the exit: a plain return to the caller, a jump back to one of the method's own
 * call sites, a JumpError for any other address inside the method, or an indirect jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Stores a fixed word at [R0]. If the word at offset 0x24 is nonzero, it calls
            /// FUN_02026998, keeps the result in R4 and calls FUN_02026E04. It then fills two words
            /// at the R0 that call returns, and calls FUN_0206C8DC when R4 is nonzero. Every path
            /// then clears the word that offset 8 points at and calls FUN_0205799C on the object,
            /// then returns the object in R0.
            /// </summary>
            public static void FUN_0206DE48(RecompContext ctx) {
                Recomp.NoteEntry(0x206DE48u);
                // Caller's return target with the Thumb bit cleared; the epilogue compares the
                // popped address against it to tell a plain return from any other jump.
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // A pending resume names the call site to continue after, and each site maps to
                // the stage that follows it. The prologue is then skipped and the frame already in
                // emulated memory is reused; with no match, stage stays 0.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206DE5Eu)) {
                        stage = 1;
                    } else if (Recomp.TakePendingResume(0x206DE64u)) {
                        stage = 2;
                    } else if (Recomp.TakePendingResume(0x206DE78u)) {
                        stage = 3;
                    } else if (Recomp.TakePendingResume(0x206DE84u)) {
                        stage = 4;
                    }
                }
                if (stage == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE40u, 7, true);
                    Recomp.NoteBlock(ctx, 0x206DE48u);
                    // Due scheduler events run once the cycle count reaches the next event, before
                    // this body changes any register or memory.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x206DE48u);
                    }
                    // push {r3-r5,lr}
                    uint stackPointer = ctx.R13;
                    // Four-word frame with R3 at the lowest address and the return address at the
                    // highest; for R13 = 0x02FE0000 the words land at 0x02FDFFF0, F4, F8 and FC.
                    uint frame = stackPointer - 16u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R4);
                    Memory.Write32(frame + 8u, ctx.R5);
                    Memory.Write32(frame + 12u, ctx.R14);
                    // A sequential multi-word store costs less than separate ones, so the saving
                    // is taken back from the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = stackPointer - 16u;
                    // mov r5, r0
                    ctx.R5 = ctx.R0;
                    // The constant comes from a literal word, so its read cost is charged before
                    // it is stored into the object's first word.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DE88u);
                    ctx.R0 = 0x2100BD4u;
                    Memory.Write32(ctx.R5, ctx.R0);
                    // ldr r0, [r5, #0x24]
                    ctx.R0 = Loads.Word(ctx.R5 + 36u);
                    // Compares the 0x24 word with zero without updating N; a zero word goes
                    // straight to stage 3 and skips both calls and the stores between them.
                    uint cmpValue = ctx.R0;
                    uint cmpOperand = 0u;
                    uint cmpResult = cmpValue - cmpOperand;
                    ctx.Z = cmpResult == 0u;
                    ctx.C = cmpValue >= cmpOperand;
                    ctx.V = (int)((cmpValue ^ cmpOperand) & (cmpValue ^ cmpResult)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206DE78u, true);
                        stage = 3;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE40u, 4, true);
                        // ~0x1B = 0xFFFFFFE4, which is -28 as a signed value, becomes the argument
                        // to FUN_02026998; only N and Z are set, as for a flag-setting MVN.
                        ctx.R0 = 0x1Bu;
                        uint inverted = ~ctx.R0;
                        ctx.N = (int)inverted < 0;
                        ctx.Z = inverted == 0u;
                        ctx.R0 = inverted;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                        // The return address is the call site plus 1, so the Thumb bit is set. The
                        // same site without the bit is registered as the active call, and
                        // TryResumeAt and the pending-resume check match against it.
                        ctx.R14 = 0x206DE5Fu;
                        Recomp.PushActiveCall(0x206DE5Eu);
                        Funcs.FUN_02026998(ctx);
                        Recomp.PopActiveCall();
                        // If the callee leaves an unwind that cannot resume at this site, the
                        // method returns at once without popping its frame.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DE5Eu)) {
                            return;
                        }
                        stage = 1;
                    }
                }
                if (stage == 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE40u, 1, true) + CPUTiming.FetchCycles(0x206DE60u, 2, true);
                    // Adding zero copies R0 to R4 while setting all four flags; C and V always
                    // come out clear because nothing can carry or overflow.
                    uint val_R0 = ctx.R0;
                    uint op2_R0 = 0u;
                    uint add_R0 = val_R0 + op2_R0;
                    ctx.N = (int)add_R0 < 0;
                    ctx.Z = add_R0 == 0u;
                    ctx.C = add_R0 < val_R0;
                    ctx.V = (int)((val_R0 ^ add_R0) & (op2_R0 ^ add_R0)) < 0;
                    // R4 carries the FUN_02026998 result across the FUN_02026E04 call, and stage 2
                    // tests it.
                    ctx.R4 = add_R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
                    ctx.R14 = 0x206DE65u;
                    Recomp.PushActiveCall(0x206DE64u);
                    Funcs.FUN_02026E04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DE64u)) {
                        return;
                    }
                    stage = 2;
                }
                if (stage == 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE60u, 6, true);
                    ctx.R1 = 0x1Cu;
                    // Writes 0x1C and then 1 into the two words at the address FUN_02026E04
                    // returned in R0, whether or not R4 is zero.
                    Memory.Write32(ctx.R0, ctx.R1);
                    ctx.R1 = 1u;
                    Memory.Write32(ctx.R0 + 4u, ctx.R1);
                    // Only Z is set from R4. When R4 is zero, the FUN_0206C8DC call is skipped and
                    // control moves on to stage 3.
                    ctx.Z = ctx.R4 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206DE78u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE60u, 4, true);
                        // The object's 0x24 word is loaded again into R1 and R4 is copied to R0;
                        // these are the two arguments for FUN_0206C8DC.
                        ctx.R1 = Loads.Word(ctx.R5 + 36u);
                        uint val_R4 = ctx.R4;
                        uint op2_R4 = 0u;
                        uint add_R4 = val_R4 + op2_R4;
                        ctx.N = (int)add_R4 < 0;
                        ctx.Z = add_R4 == 0u;
                        ctx.C = add_R4 < val_R4;
                        ctx.V = (int)((val_R4 ^ add_R4) & (op2_R4 ^ add_R4)) < 0;
                        ctx.R0 = add_R4;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206C8DCu, true);
                        ctx.R14 = 0x206DE79u;
                        Recomp.PushActiveCall(0x206DE78u);
                        Funcs.FUN_0206C8DC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DE78u)) {
                            return;
                        }
                    }
                    stage = 3;
                }
                uint returnAddress;
                // A loop lets a popped address equal to the FUN_0206C8DC return site re-enter
                // stage 3 with the registers just restored.
                while (true) {
                    // Reads the pointer at offset 8 of the object, writes zero to the word it
                    // points at, then calls FUN_0205799C with the object in R0.
                    if (stage == 3) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE60u, 4, true) + CPUTiming.FetchCycles(0x206DE80u, 2, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 8u);
                        ctx.R1 = 0u;
                        Memory.Write32(ctx.R0, ctx.R1);
                        uint val_R5 = ctx.R5;
                        uint op2_R5 = 0u;
                        uint add_R5 = val_R5 + op2_R5;
                        ctx.N = (int)add_R5 < 0;
                        ctx.Z = add_R5 == 0u;
                        ctx.C = add_R5 < val_R5;
                        ctx.V = (int)((val_R5 ^ add_R5) & (op2_R5 ^ add_R5)) < 0;
                        ctx.R0 = add_R5;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
                        ctx.R14 = 0x206DE85u;
                        Recomp.PushActiveCall(0x206DE84u);
                        Funcs.FUN_0205799C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DE84u)) {
                            return;
                        }
                        stage = 4;
                    }
                    // Stage 4, set after stage 3 or by a resume after FUN_0205799C, reaches this
                    // epilogue directly. Copying the object into R0 makes it the return value.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x206DE80u, 2, true);
                    uint val_Self = ctx.R5;
                    uint op2_Self = 0u;
                    uint add_Self = val_Self + op2_Self;
                    ctx.N = (int)add_Self < 0;
                    ctx.Z = add_Self == 0u;
                    ctx.C = add_Self < val_Self;
                    ctx.V = (int)((val_Self ^ add_Self) & (op2_Self ^ add_Self)) < 0;
                    ctx.R0 = add_Self;
                    // pop {r3-r5,pc}
                    uint popBase = ctx.R13;
                    uint popAddress = popBase;
                    ctx.R3 = Memory.Read32(popAddress);
                    ctx.R4 = Memory.Read32(popAddress + 4u);
                    ctx.R5 = Memory.Read32(popAddress + 8u);
                    // The saved return address is never written to R14; it only selects the exit
                    // below and, after the loop, the Thumb state.
                    returnAddress = Memory.Read32(popAddress + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
                    ctx.R13 = popBase + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    // A popped address equal to callerReturn breaks out of the loop as a plain
                    // return.
                    if ((returnAddress & 0xFFFFFFFEu) != callerReturn) {
                        if ((returnAddress & 0xFFFFFFFEu) == 0x206DE78u) {
                            stage = 3;
                            continue;
                        }
                        // The unsigned subtraction checks 0x206DE4A through 0x206DE8B in one test,
                        // since an address below the start wraps to a large value. Any address in
                        // that span other than the resume site raises JumpError.
                        if ((returnAddress & 0xFFFFFFFEu) - 0x206DE4Au < 0x42u) {
                            throw Recomp.JumpError("FUN_0206DE48", 0x206DE86u, returnAddress);
                        }
                        // Other targets go through IndirectJump. TailJump then receives the R14
                        // value read before that jump, together with callerReturn.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, linkRegister, callerReturn);
                    }
                    break;
                }
                // Sets CPSR bit 5 (T) from bit 0 of the popped return address. For example, an odd
                // return address gives T = 1.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Loads the word at offset 0x24 of the object in R0 and, if nonzero, makes one
            /// indirect call through a base read from that word's first word. Offset 44 of the base
            /// is called when the caller's R1 is nonzero, and offset 24 when R1 is zero. A zero
            /// 0x24 word returns with no call.
            /// </summary>
            public static void FUN_0206DE8C(RecompContext ctx) {
                Recomp.NoteEntry(0x206DE8Cu);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // Each of the three sites maps to the stage that starts there; with no match,
                // stage 0 runs the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206DE9Eu)) {
                        stage = 1;
                    } else if (Recomp.TakePendingResume(0x206DEA0u)) {
                        stage = 2;
                    } else if (Recomp.TakePendingResume(0x206DEA4u)) {
                        stage = 3;
                    }
                }
                uint poppedReturn;
                // A loop lets a popped address that matches one of the three sites restart at that
                // site's stage.
                while (true) {
                    if (stage == 0) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE80u, 4, true);
                        Recomp.NoteBlock(ctx, 0x206DE8Cu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x206DE8Cu);
                        }
                        // push {r3,lr}
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 8u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                        ctx.R13 = stackPointer - 8u;
                        // ldr r0, [r0, #0x24]
                        ctx.R0 = Loads.Word(ctx.R0 + 36u);
                        uint cmpValue = ctx.R0;
                        uint cmpOperand = 0u;
                        uint cmpResult = cmpValue - cmpOperand;
                        ctx.N = (int)cmpResult < 0;
                        ctx.Z = cmpResult == 0u;
                        ctx.C = cmpValue >= cmpOperand;
                        ctx.V = (int)((cmpValue ^ cmpOperand) & (cmpValue ^ cmpResult)) < 0;
                        // A zero 0x24 word goes straight to stage 3, whose epilogue pops the frame
                        // without any call.
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x206DEA4u, true);
                            stage = 3;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE80u, 3, true);
                        // R1 is compared before the load below overwrites it, so the branch tests
                        // the caller's R1 argument. The load leaves the flags unchanged.
                        uint cmpValueR1 = ctx.R1;
                        uint cmpOperandR1 = 0u;
                        uint cmpResultR1 = cmpValueR1 - cmpOperandR1;
                        ctx.N = (int)cmpResultR1 < 0;
                        ctx.Z = cmpResultR1 == 0u;
                        ctx.C = cmpValueR1 >= cmpOperandR1;
                        ctx.V = (int)((cmpValueR1 ^ cmpOperandR1) & (cmpValueR1 ^ cmpResultR1)) < 0;
                        // R1 receives the first word of the object loaded from offset 0x24, and
                        // both indirect calls use it as their base.
                        ctx.R1 = Loads.Word(ctx.R0);
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x206DEA0u, true);
                            stage = 2;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DE80u, 2, true);
                        // The call target is read from offset 44 of the base, and bit 0 of the
                        // target selects Thumb timing. LookupFunc maps the address to a method;
                        // this call is not registered with PushActiveCall.
                        ctx.R1 = Loads.Word(ctx.R1 + 44u);
                        uint callTarget = ctx.R1;
                        ctx.R14 = 0x206DE9Fu;
                        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                        ctx.R14 = 0x206DE9Fu;
                        Recomp.LookupFunc(callTarget)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DE9Eu)) {
                            return;
                        }
                        stage = 1;
                    }
                    // After the offset 44 call, this epilogue pops R3 and the return address;
                    // poppedReturn keeps the address for the CPSR write after the loop.
                    if (stage == 1) {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x206DE80u, 1, true);
                        // pop {r3,pc}
                        uint popBase = ctx.R13;
                        uint popAddress = popBase;
                        ctx.R3 = Memory.Read32(popAddress);
                        uint returnAddress = Memory.Read32(popAddress + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                        ctx.R13 = popBase + 8u;
                        poppedReturn = returnAddress;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                        if ((returnAddress & 0xFFFFFFFEu) != callerReturn) {
                            // A popped address at one of the method's three sites restarts that
                            // stage instead of returning.
                            switch (returnAddress & 0xFFFFFFFEu) {
                                case 0x206DE9Eu: stage = 1; continue;
                                case 0x206DEA0u: stage = 2; continue;
                                case 0x206DEA4u: stage = 3; continue;
                            }
                            // Covers 0x206DE8E through 0x206DEA5; an address below the start wraps
                            // and fails the test.
                            if ((returnAddress & 0xFFFFFFFEu) - 0x206DE8Eu < 0x18u) {
                                throw Recomp.JumpError("FUN_0206DE8C", 0x206DE9Eu, returnAddress);
                            }
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, linkRegister, callerReturn);
                        }
                        break;
                    }
                    // Reached when the caller's R1 was zero: calls the function at offset 24 of
                    // the same base, then falls into the second epilogue.
                    if (stage == 2) {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEA0u, 2, true);
                        ctx.R1 = Loads.Word(ctx.R1 + 24u);
                        uint callTarget2 = ctx.R1;
                        ctx.R14 = 0x206DEA5u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1u) != 0u);
                        ctx.R14 = 0x206DEA5u;
                        Recomp.LookupFunc(callTarget2)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DEA4u)) {
                            return;
                        }
                        stage = 3;
                    }
                    // Stage 3 ends in this second copy of the epilogue. It is reached after the
                    // offset 24 call, on a zero 0x24 word, or on a resume at 0x206DEA4.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x206DEA0u, 1, true);
                    // pop {r3,pc}
                    uint popBase2 = ctx.R13;
                    uint popAddress2 = popBase2;
                    ctx.R3 = Memory.Read32(popAddress2);
                    uint returnAddress2 = Memory.Read32(popAddress2 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress2, 2, false);
                    ctx.R13 = popBase2 + 8u;
                    poppedReturn = returnAddress2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress2, (returnAddress2 & 1u) != 0u);
                    if ((returnAddress2 & 0xFFFFFFFEu) != callerReturn) {
                        switch (returnAddress2 & 0xFFFFFFFEu) {
                            case 0x206DE9Eu: stage = 1; continue;
                            case 0x206DEA0u: stage = 2; continue;
                            case 0x206DEA4u: stage = 3; continue;
                        }
                        if ((returnAddress2 & 0xFFFFFFFEu) - 0x206DE8Eu < 0x18u) {
                            throw Recomp.JumpError("FUN_0206DE8C", 0x206DEA4u, returnAddress2);
                        }
                        uint linkRegister2 = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress2);
                        Recomp.TailJump(ctx, linkRegister2, callerReturn);
                    }
                    break;
                }
                // Copies bit 0 of the popped address into CPSR bit 5; for example, 0x206DE9F gives
                // T = 1.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((poppedReturn & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Calls FUN_0206B778 with R0 unchanged and R1 set to the word at offset 0x24 of the
            /// object in R0, but only when that word is nonzero, then returns.
            /// </summary>
            public static void FUN_0206DEA8(RecompContext ctx) {
                Recomp.NoteEntry(0x206DEA8u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // Short-circuit test: a pending resume at 0x206DEB4 skips the whole body and runs
                // only the epilogue. No pending resume, or one for another site, runs the body.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x206DEB4u)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEA0u, 4, true);
                    Recomp.NoteBlock(ctx, 0x206DEA8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x206DEA8u);
                    }
                    // push {r3,lr}
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 8u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // ldr r1, [r0, #0x24]
                    ctx.R1 = Loads.Word(ctx.R0 + 36u);
                    uint cmpValue = ctx.R1;
                    uint cmpOperand = 0u;
                    uint cmpResult = cmpValue - cmpOperand;
                    ctx.N = (int)cmpResult < 0;
                    ctx.Z = cmpResult == 0u;
                    ctx.C = cmpValue >= cmpOperand;
                    ctx.V = (int)((cmpValue ^ cmpOperand) & (cmpValue ^ cmpResult)) < 0;
                    // A zero 0x24 word skips the call and goes straight to the epilogue.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206DEB4u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEA0u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206B778u, true);
                        ctx.R14 = 0x206DEB5u;
                        Recomp.PushActiveCall(0x206DEB4u);
                        Funcs.FUN_0206B778(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DEB4u)) {
                            return;
                        }
                    }
                }
                uint returnAddress;
                // The epilogue repeats when the popped address is the FUN_0206B778 return site,
                // popping a further frame each time.
                while (true) {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x206DEA0u, 1, true);
                    // pop {r3,pc}
                    uint popBase = ctx.R13;
                    uint popAddress = popBase;
                    ctx.R3 = Memory.Read32(popAddress);
                    returnAddress = Memory.Read32(popAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = popBase + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & 0xFFFFFFFEu) != callerReturn) {
                        if ((returnAddress & 0xFFFFFFFEu) == 0x206DEB4u) {
                            continue;
                        }
                        // Covers 0x206DEAA through 0x206DEB5; any other address in that span
                        // raises JumpError.
                        if ((returnAddress & 0xFFFFFFFEu) - 0x206DEAAu < 0xCu) {
                            throw Recomp.JumpError("FUN_0206DEA8", 0x206DEB4u, returnAddress);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, linkRegister, callerReturn);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Follows the same steps as FUN_0206DE48 up to the FUN_0206C8DC call. The final block
            /// then only clears the word that offset 8 of the object points at, with no further
            /// call, and returns the object in R0.
            /// </summary>
            public static void FUN_0206DEB8(RecompContext ctx) {
                Recomp.NoteEntry(0x206DEB8u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // A resume at 0x206DEE8 sets stage 3, which no block tests, so control passes
                // stages 1 and 2 and falls into the loop.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206DECEu)) {
                        stage = 1;
                    } else if (Recomp.TakePendingResume(0x206DED4u)) {
                        stage = 2;
                    } else if (Recomp.TakePendingResume(0x206DEE8u)) {
                        stage = 3;
                    }
                }
                if (stage == 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEA0u, 4, true) + CPUTiming.FetchCycles(0x206DEC0u, 3, true);
                    Recomp.NoteBlock(ctx, 0x206DEB8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x206DEB8u);
                    }
                    // push {r3-r5,lr}
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 16u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R4);
                    Memory.Write32(frame + 8u, ctx.R5);
                    Memory.Write32(frame + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = stackPointer - 16u;
                    // mov r5, r0
                    ctx.R5 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206DEF4u);
                    ctx.R0 = 0x2100BD4u;
                    Memory.Write32(ctx.R5, ctx.R0);
                    // ldr r0, [r5, #0x24]
                    ctx.R0 = Loads.Word(ctx.R5 + 36u);
                    uint cmpValue = ctx.R0;
                    uint cmpOperand = 0u;
                    uint cmpResult = cmpValue - cmpOperand;
                    ctx.Z = cmpResult == 0u;
                    ctx.C = cmpValue >= cmpOperand;
                    ctx.V = (int)((cmpValue ^ cmpOperand) & (cmpValue ^ cmpResult)) < 0;
                    // A zero 0x24 word skips both calls and the stores, leaving stage 3 so that
                    // only the final block runs.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206DEE8u, true);
                        stage = 3;
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEC0u, 4, true);
                        ctx.R0 = 0x1Bu;
                        uint inverted = ~ctx.R0;
                        ctx.N = (int)inverted < 0;
                        ctx.Z = inverted == 0u;
                        ctx.R0 = inverted;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
                        ctx.R14 = 0x206DECFu;
                        Recomp.PushActiveCall(0x206DECEu);
                        Funcs.FUN_02026998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DECEu)) {
                            return;
                        }
                        stage = 1;
                    }
                }
                if (stage == 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEC0u, 3, true);
                    uint val_R0 = ctx.R0;
                    uint op2_R0 = 0u;
                    uint add_R0 = val_R0 + op2_R0;
                    ctx.N = (int)add_R0 < 0;
                    ctx.Z = add_R0 == 0u;
                    ctx.C = add_R0 < val_R0;
                    ctx.V = (int)((val_R0 ^ add_R0) & (op2_R0 ^ add_R0)) < 0;
                    ctx.R4 = add_R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
                    ctx.R14 = 0x206DED5u;
                    Recomp.PushActiveCall(0x206DED4u);
                    Funcs.FUN_02026E04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DED4u)) {
                        return;
                    }
                    stage = 2;
                }
                if (stage == 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEC0u, 6, true);
                    ctx.R1 = 0x1Cu;
                    Memory.Write32(ctx.R0, ctx.R1);
                    ctx.R1 = 1u;
                    Memory.Write32(ctx.R0 + 4u, ctx.R1);
                    // Only Z is set from R4; a zero R4 skips the FUN_0206C8DC call.
                    ctx.Z = ctx.R4 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206DEE8u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x206DEE0u, 4, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 36u);
                        uint val_R4 = ctx.R4;
                        uint op2_R4 = 0u;
                        uint add_R4 = val_R4 + op2_R4;
                        ctx.N = (int)add_R4 < 0;
                        ctx.Z = add_R4 == 0u;
                        ctx.C = add_R4 < val_R4;
                        ctx.V = (int)((val_R4 ^ add_R4) & (op2_R4 ^ add_R4)) < 0;
                        ctx.R0 = add_R4;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206C8DCu, true);
                        ctx.R14 = 0x206DEE9u;
                        Recomp.PushActiveCall(0x206DEE8u);
                        Funcs.FUN_0206C8DC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206DEE8u)) {
                            return;
                        }
                    }
                }
                uint returnAddress;
                // Each pass clears the word addressed by offset 8, sets R0 to the object and pops.
                // A popped address at the FUN_0206C8DC return site runs the whole pass again.
                while (true) {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x206DEE0u, 5, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 8u);
                    ctx.R1 = 0u;
                    Memory.Write32(ctx.R0, ctx.R1);
                    uint val_R5 = ctx.R5;
                    uint op2_R5 = 0u;
                    uint add_R5 = val_R5 + op2_R5;
                    ctx.N = (int)add_R5 < 0;
                    ctx.Z = add_R5 == 0u;
                    ctx.C = add_R5 < val_R5;
                    ctx.V = (int)((val_R5 ^ add_R5) & (op2_R5 ^ add_R5)) < 0;
                    ctx.R0 = add_R5;
                    // pop {r3-r5,pc}
                    uint popBase = ctx.R13;
                    uint popAddress = popBase;
                    ctx.R3 = Memory.Read32(popAddress);
                    ctx.R4 = Memory.Read32(popAddress + 4u);
                    ctx.R5 = Memory.Read32(popAddress + 8u);
                    returnAddress = Memory.Read32(popAddress + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
                    ctx.R13 = popBase + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    if ((returnAddress & 0xFFFFFFFEu) != callerReturn) {
                        if ((returnAddress & 0xFFFFFFFEu) == 0x206DEE8u) {
                            continue;
                        }
                        // Covers 0x206DEBA through 0x206DEF7; an address below the start wraps and
                        // fails the test.
                        if ((returnAddress & 0xFFFFFFFEu) - 0x206DEBAu < 0x3Eu) {
                            throw Recomp.JumpError("FUN_0206DEB8", 0x206DEF0u, returnAddress);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, linkRegister, callerReturn);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
            }
        }
    }
}
