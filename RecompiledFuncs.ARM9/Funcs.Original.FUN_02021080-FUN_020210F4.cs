/*
 * Four routines replay ARM9 Thumb code as C# on a shared RecompContext. Each one pushes registers
 * onto the emulated stack, moves its arguments into callee-saved registers, makes calls in a fixed
 * order, then pops the frame and returns through the popped value. FUN_02021080 is the shared
 * core: the other three pass their own R0, R2 and R3 to it as its R0, R1 and R2. They then call
 * FUN_0200561C, FUN_02005634 or FUN_0200564C with their original R0 and the sum of their original
 * R0 and R1. Each call records an even resume address, so an unwound run can later restart at the
 * stage after that call, and cycle costs are added to the shared Cycles counter as the code runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Saves R3–R7 and LR and keeps R0, R1 and R2 in R5, R4 and R6; a zero R1 goes straight
            /// to the epilogue. Otherwise it keeps the FUN_02004984 result in R7 and stores the
            /// result of FUN_020205AC(R1) in R4. It then calls FUN_02020918(R2), and calls
            /// FUN_02020938 with R2 and 0 only when that result equals the original R0. Last it
            /// calls FUN_020205AC(R4) and FUN_02004998(R7), returning with R0 as FUN_02004998 left
            /// it.
            /// </summary>
            public static void FUN_02021080(RecompContext ctx) {
                NoteEntry(0x02021080u);
                // Bit 0 of LR marks a Thumb return and is stripped so the popped PC can be
                // compared as an address; for example LR 0x020210CB from FUN_020210BC gives
                // 0x020210CA.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // Stage names the block to run next: 0 is entry, 1 to 5 each start after a call,
                // and 6 is the epilogue.
                int stage = 0;
                // Each recorded resume address maps to the stage just after its call, and the
                // first TakePendingResume that matches picks the stage, so the prologue is skipped
                // and the registers in ctx are used as they stand.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02021090u)) stage = 1;
                    else if (TakePendingResume(0x02021098u)) stage = 2;
                    else if (TakePendingResume(0x020210A0u)) stage = 3;
                    else if (TakePendingResume(0x020210ACu)) stage = 4;
                    else if (TakePendingResume(0x020210B2u)) stage = 5;
                    else if (TakePendingResume(0x020210B8u)) stage = 6;
                }

                uint target;
                // The loop lets a popped PC that lands on this method's own labels 0x020210AC or
                // 0x020210B8 re-enter at stage 4 or 6 instead of leaving.
                while (true) {
                    if (stage == 0) {
                        Cycles += CPUTiming.FetchCycles(0x02021080u, 6, true);
                        NoteBlock(ctx, 0x02021080u);
                        // Due events are handled at entry, before any register is saved.
                        if (Cycles >= NextEvent) {
                            HandleEvents(ctx, 0x02021080u);
                        }
                        // Builds a 24-byte frame below SP, lowest address first: R3, R4, R5, R6,
                        // R7, then LR at frame + 20, which the epilogue reads back as the return
                        // PC.
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        Write32(frame, ctx.R3); // push r3
                        Write32(frame + 4u, ctx.R4); // push r4
                        Write32(frame + 8u, ctx.R5); // push r5
                        Write32(frame + 12u, ctx.R6); // push r6
                        Write32(frame + 16u, ctx.R7); // push r7
                        Write32(frame + 20u, ctx.R14); // push lr
                        // The six stores are sequential, so the amount SequentialSaving returns
                        // for them is taken back off the cost.
                        Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        // Arguments move to callee-saved registers so they outlast the calls: R1
                        // to R4, R0 to R5, R2 to R6.
                        ctx.R4 = ctx.R1;
                        ctx.R5 = ctx.R0;
                        ctx.R6 = ctx.R2;

                        // cmp r4, #0
                        uint value = ctx.R4;
                        // Comparing with zero subtracts nothing, so there is no borrow: C is set,
                        // V cleared, and N and Z come from R4 itself.
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.C = true;
                        ctx.V = false;

                        // A zero R1 skips every call, so the method returns with R0 unchanged from
                        // entry.
                        if (ctx.Z) {
                            Cycles += CPUTiming.JumpCycles(0x020210B8u, true);
                            stage = 6;
                        }
                        else {
                            Cycles += CPUTiming.FetchCycles(0x02021080u, 2, true);
                            Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                            // LR gets the return address with bit 0 set for Thumb, while
                            // PushActiveCall and TryResumeAt use the even form.
                            ctx.R14 = 0x02021091u;
                            PushActiveCall(0x02021090u);
                            Funcs.FUN_02004984(ctx);
                            PopActiveCall();
                            // During an unwind this returns at once unless TryResumeAt accepts the
                            // address; the frame stays on the emulated stack, and a resumed run
                            // pops it in the epilogue.
                            if (IsUnwinding && !TryResumeAt(0x02021090u)) {
                                return;
                            }
                            stage = 1;
                        }
                    }

                    if (stage == 1) {
                        Cycles += CPUTiming.FetchCycles(0x02021080u, 4, true);
                        // R7 keeps the FUN_02004984 result until stage 5 passes it to
                        // FUN_02004998.
                        ctx.R7 = ctx.R0;
                        ctx.R0 = ctx.R4;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        Cycles += CPUTiming.JumpCycles(0x020205ACu, true);
                        ctx.R14 = 0x02021099u;
                        PushActiveCall(0x02021098u);
                        Funcs.FUN_020205AC(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02021098u)) {
                            return;
                        }
                        stage = 2;
                    }

                    if (stage == 2) {
                        Cycles += CPUTiming.FetchCycles(0x02021080u, 4, true);
                        // R4 now holds the FUN_020205AC result in place of the original R1, and
                        // stage 4 passes it back to FUN_020205AC.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = ctx.R6;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        Cycles += CPUTiming.JumpCycles(0x02020918u, true);
                        ctx.R14 = 0x020210A1u;
                        PushActiveCall(0x020210A0u);
                        Funcs.FUN_02020918(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x020210A0u)) {
                            return;
                        }
                        stage = 3;
                    }

                    if (stage == 3) {
                        Cycles += CPUTiming.FetchCycles(0x020210A0u, 2, true);
                        // Compares the FUN_02020918 result with the original R0 in R5. For example
                        // R5 = 0x10 and R0 = 0x10 give zero, so FUN_02020938 runs with the
                        // original R2 and R1 = 0; any difference jumps to 0x020210AC, which is
                        // stage 4.
                        ctx.Z = ctx.R5 - ctx.R0 == 0u;
                        if (!ctx.Z) {
                            Cycles += CPUTiming.JumpCycles(0x020210ACu, true);
                        }
                        else {
                            Cycles += CPUTiming.FetchCycles(0x020210A0u, 4, true);
                            ctx.R0 = ctx.R6;
                            ctx.C = false;
                            ctx.V = false;
                            // Z set and N cleared match the flags of loading zero into R1.
                            ctx.R1 = 0u;
                            ctx.N = false;
                            ctx.Z = true;
                            Cycles += CPUTiming.JumpCycles(0x02020938u, true);
                            ctx.R14 = 0x020210ADu;
                            PushActiveCall(0x020210ACu);
                            Funcs.FUN_02020938(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020210ACu)) {
                                return;
                            }
                        }
                        // Both paths meet here, and a resume at 0x020210AC also lands on stage 4.
                        stage = 4;
                    }

                    if (stage == 4) {
                        Cycles += CPUTiming.FetchCycles(0x020210A0u, 3, true);
                        ctx.R0 = ctx.R4;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        Cycles += CPUTiming.JumpCycles(0x020205ACu, true);
                        ctx.R14 = 0x020210B3u;
                        PushActiveCall(0x020210B2u);
                        Funcs.FUN_020205AC(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x020210B2u)) {
                            return;
                        }
                        stage = 5;
                    }

                    if (stage == 5) {
                        Cycles += CPUTiming.FetchCycles(0x020210A0u, 3, true);
                        // The FUN_02004984 result saved in R7 goes to FUN_02004998, and its return
                        // value stays in R0 through the epilogue.
                        ctx.R0 = ctx.R7;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                        ctx.R14 = 0x020210B9u;
                        PushActiveCall(0x020210B8u);
                        Funcs.FUN_02004998(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x020210B8u)) {
                            return;
                        }
                        stage = 6;
                    }

                    // Epilogue, stage 6: restores R3–R7 from the frame, takes the saved LR as the
                    // PC and releases the 24 bytes.
                    Cycles += 1L + CPUTiming.FetchCycles(0x020210A0u, 1, true);
                    uint stackPointer = ctx.R13;
                    ctx.R3 = Read32(stackPointer); // pop r3
                    ctx.R4 = Read32(stackPointer + 4u); // pop r4
                    ctx.R5 = Read32(stackPointer + 8u); // pop r5
                    ctx.R6 = Read32(stackPointer + 12u); // pop r6
                    ctx.R7 = Read32(stackPointer + 16u); // pop r7
                    target = Read32(stackPointer + 20u); // pop pc
                    Cycles -= CPUTiming.SequentialSaving(stackPointer, 6, false);
                    ctx.R13 = stackPointer + 24u;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);

                    uint address = target & 0xFFFFFFFEu;
                    // Normal return: the popped LR matches the caller's return address.
                    if (address == returnAddress) {
                        break;
                    }
                    if (address == 0x020210ACu) {
                        stage = 4;
                        continue;
                    }
                    if (address == 0x020210B8u) {
                        stage = 6;
                        continue;
                    }
                    // Unsigned subtraction maps the body 0x02021082 to 0x020210B9 onto 0 to 0x37,
                    // and lower addresses wrap to large values. For example 0x02021090 gives 0xE
                    // and throws, while the entry 0x02021080 wraps to 0xFFFFFFFE and goes on to
                    // IndirectJump.
                    if (address - 0x02021082u < 0x38u) {
                        throw JumpError("FUN_02021080", 0x020210B8u, target);
                    }
                    // Any other target leaves through IndirectJump, and TailJump gets the LR read
                    // before that jump along with this method's return address.
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, linkRegister, returnAddress);
                    break;
                }

                // Clears CPSR bit 5, the Thumb bit, then sets it from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves R3, R4, R5 and LR, then calls FUN_02021080 with its own R0, R2 and R3 as R0,
            /// R1 and R2. Next it calls FUN_0200561C with the original R0 and R0 + R1, and pops
            /// back; the FUN_02021080 result in R0 is overwritten unused.
            /// </summary>
            public static void FUN_020210BC(RecompContext ctx) {
                NoteEntry(0x020210BCu);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // Resume addresses 0x020210CA and 0x020210D2 give stages 1 and 2, and the stage <
                // n tests then skip every block up to that call.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020210CAu)) stage = 1;
                    else if (TakePendingResume(0x020210D2u)) stage = 2;
                }

                if (stage < 1) {
                    Cycles += CPUTiming.FetchCycles(0x020210A0u, 2, true) + CPUTiming.FetchCycles(0x020210C0u, 5, true);
                    NoteBlock(ctx, 0x020210BCu);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x020210BCu);
                    }
                    // Builds a 16-byte frame: R3, R4, R5, then LR at frame + 12.
                    uint sp = ctx.R13;
                    uint frame = sp - 16u;
                    Write32(frame, ctx.R3); // push r3
                    Write32(frame + 4u, ctx.R4); // push r4
                    Write32(frame + 8u, ctx.R5); // push r5
                    Write32(frame + 12u, ctx.R14); // push lr
                    Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = sp - 16u;
                    // R1 and R0 go to R4 and R5 for use after the call, while R2 and R3 shift down
                    // to R1 and R2, so FUN_02021080 tests this method's R2 for zero.
                    ctx.R4 = ctx.R1;
                    ctx.R1 = ctx.R2;
                    ctx.R5 = ctx.R0;
                    ctx.R2 = ctx.R3;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    Cycles += CPUTiming.JumpCycles(0x02021080u, true);
                    ctx.R14 = 0x020210CBu;
                    PushActiveCall(0x020210CAu);
                    Funcs.FUN_02021080(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020210CAu)) {
                        return;
                    }
                }

                if (stage < 2) {
                    Cycles += CPUTiming.FetchCycles(0x020210C0u, 4, true);
                    ctx.R0 = ctx.R5;
                    // R1 = original R0 + R1, wrapping at 32 bits. C marks an unsigned wrap, and V
                    // marks a signed overflow where both inputs share a sign the sum lacks; for
                    // example 0xFFFFFFF0 + 0x20 gives 0x10 with C set and V clear.
                    uint left = ctx.R5;
                    uint right = ctx.R4;
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < left;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    ctx.R1 = sum;
                    Cycles += CPUTiming.JumpCycles(0x0200561Cu, true);
                    ctx.R14 = 0x020210D3u;
                    PushActiveCall(0x020210D2u);
                    Funcs.FUN_0200561C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020210D2u)) {
                        return;
                    }
                }

                // Epilogue: pops R3–R5 and the saved LR as PC, then releases the 16 bytes.
                Cycles += 1L + CPUTiming.FetchCycles(0x020210C0u, 1, true);
                uint stackPointer = ctx.R13;
                ctx.R3 = Read32(stackPointer); // pop r3
                ctx.R4 = Read32(stackPointer + 4u); // pop r4
                ctx.R5 = Read32(stackPointer + 8u); // pop r5
                uint target = Read32(stackPointer + 12u); // pop pc
                Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, false);
                ctx.R13 = stackPointer + 16u;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A popped PC other than the caller's return throws inside the body, 0x020210BE to
                // 0x020210D3, and otherwise leaves through IndirectJump and TailJump.
                if ((target & 0xFFFFFFFEu) != returnAddress) {
                    if ((target & 0xFFFFFFFEu) - 0x020210BEu < 0x16u) {
                        throw JumpError("FUN_020210BC", 0x020210D2u, target);
                    }
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                // As in FUN_02021080, the CPSR Thumb bit follows bit 0 of the popped PC.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Uses the same frame and FUN_02021080 call as FUN_020210BC. It then calls
            /// FUN_02005634 with the original R0 and R0 + R1, and FUN_02005D5C with the original R0
            /// alone, which R5 keeps in this method.
            /// </summary>
            public static void FUN_020210D4(RecompContext ctx) {
                NoteEntry(0x020210D4u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                // Three resume points, one after each call, give stages 1 to 3.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020210E2u)) stage = 1;
                    else if (TakePendingResume(0x020210EAu)) stage = 2;
                    else if (TakePendingResume(0x020210F0u)) stage = 3;
                }

                if (stage < 1) {
                    Cycles += CPUTiming.FetchCycles(0x020210C0u, 6, true) + CPUTiming.FetchCycles(0x020210E0u, 1, true);
                    NoteBlock(ctx, 0x020210D4u);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x020210D4u);
                    }
                    uint sp = ctx.R13;
                    uint frame = sp - 16u;
                    Write32(frame, ctx.R3); // push r3
                    Write32(frame + 4u, ctx.R4); // push r4
                    Write32(frame + 8u, ctx.R5); // push r5
                    Write32(frame + 12u, ctx.R14); // push lr
                    Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = sp - 16u;
                    ctx.R4 = ctx.R1;
                    ctx.R1 = ctx.R2;
                    ctx.R5 = ctx.R0;
                    ctx.R2 = ctx.R3;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    Cycles += CPUTiming.JumpCycles(0x02021080u, true);
                    ctx.R14 = 0x020210E3u;
                    PushActiveCall(0x020210E2u);
                    Funcs.FUN_02021080(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020210E2u)) {
                        return;
                    }
                }

                // R1 is the sum of the original R0 and R1, and R0 is the original R0 again.
                if (stage < 2) {
                    Cycles += CPUTiming.FetchCycles(0x020210E0u, 4, true);
                    ctx.R0 = ctx.R5;
                    uint left = ctx.R5;
                    uint right = ctx.R4;
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < left;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    ctx.R1 = sum;
                    Cycles += CPUTiming.JumpCycles(0x02005634u, true);
                    ctx.R14 = 0x020210EBu;
                    PushActiveCall(0x020210EAu);
                    Funcs.FUN_02005634(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020210EAu)) {
                        return;
                    }
                }

                if (stage < 3) {
                    // R0 is reloaded from R5, so the FUN_02005634 result is not passed on.
                    Cycles += CPUTiming.FetchCycles(0x020210E0u, 3, true);
                    ctx.R0 = ctx.R5;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    Cycles += CPUTiming.JumpCycles(0x02005D5Cu, true);
                    ctx.R14 = 0x020210F1u;
                    PushActiveCall(0x020210F0u);
                    Funcs.FUN_02005D5C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020210F0u)) {
                        return;
                    }
                }

                Cycles += 1L + CPUTiming.FetchCycles(0x020210E0u, 1, true);
                uint stackPointer = ctx.R13;
                ctx.R3 = Read32(stackPointer); // pop r3
                ctx.R4 = Read32(stackPointer + 4u); // pop r4
                ctx.R5 = Read32(stackPointer + 8u); // pop r5
                uint target = Read32(stackPointer + 12u); // pop pc
                Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, false);
                ctx.R13 = stackPointer + 16u;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 0xFFFFFFFEu) != returnAddress) {
                    // The range 0x020210D6 to 0x020210F1 covers this body, and a popped PC there
                    // throws.
                    if ((target & 0xFFFFFFFEu) - 0x020210D6u < 0x1Cu) {
                        throw JumpError("FUN_020210D4", 0x020210F0u, target);
                    }
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Mirrors FUN_020210D4, with FUN_0200564C taking the original R0 and R0 + R1, and
            /// FUN_02005DB0 taking the original R0.
            /// </summary>
            public static void FUN_020210F4(RecompContext ctx) {
                NoteEntry(0x020210F4u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                int stage = 0;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02021102u)) stage = 1;
                    else if (TakePendingResume(0x0202110Au)) stage = 2;
                    else if (TakePendingResume(0x02021110u)) stage = 3;
                }

                if (stage < 1) {
                    Cycles += CPUTiming.FetchCycles(0x020210E0u, 6, true) + CPUTiming.FetchCycles(0x02021100u, 1, true);
                    NoteBlock(ctx, 0x020210F4u);
                    if (Cycles >= NextEvent) {
                        HandleEvents(ctx, 0x020210F4u);
                    }
                    uint sp = ctx.R13;
                    uint frame = sp - 16u;
                    Write32(frame, ctx.R3); // push r3
                    Write32(frame + 4u, ctx.R4); // push r4
                    Write32(frame + 8u, ctx.R5); // push r5
                    Write32(frame + 12u, ctx.R14); // push lr
                    Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                    ctx.R13 = sp - 16u;
                    ctx.R4 = ctx.R1;
                    ctx.R1 = ctx.R2;
                    ctx.R5 = ctx.R0;
                    ctx.R2 = ctx.R3;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    Cycles += CPUTiming.JumpCycles(0x02021080u, true);
                    ctx.R14 = 0x02021103u;
                    PushActiveCall(0x02021102u);
                    Funcs.FUN_02021080(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02021102u)) {
                        return;
                    }
                }

                if (stage < 2) {
                    Cycles += CPUTiming.FetchCycles(0x02021100u, 4, true);
                    ctx.R0 = ctx.R5;
                    uint left = ctx.R5;
                    uint right = ctx.R4;
                    // For example R0 = 0x7FFFFFFF and R1 = 1 give 0x80000000, with N and V set and
                    // C clear.
                    uint sum = left + right;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < left;
                    ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    ctx.R1 = sum;
                    Cycles += CPUTiming.JumpCycles(0x0200564Cu, true);
                    ctx.R14 = 0x0202110Bu;
                    PushActiveCall(0x0202110Au);
                    Funcs.FUN_0200564C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0202110Au)) {
                        return;
                    }
                }

                if (stage < 3) {
                    Cycles += CPUTiming.FetchCycles(0x02021100u, 3, true);
                    // As in FUN_020210D4, the previous call's R0 is dropped and the original R0 is
                    // passed again.
                    ctx.R0 = ctx.R5;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    Cycles += CPUTiming.JumpCycles(0x02005DB0u, true);
                    ctx.R14 = 0x02021111u;
                    PushActiveCall(0x02021110u);
                    Funcs.FUN_02005DB0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02021110u)) {
                        return;
                    }
                }

                Cycles += 1L + CPUTiming.FetchCycles(0x02021100u, 1, true);
                uint stackPointer = ctx.R13;
                ctx.R3 = Read32(stackPointer); // pop r3
                ctx.R4 = Read32(stackPointer + 4u); // pop r4
                ctx.R5 = Read32(stackPointer + 8u); // pop r5
                uint target = Read32(stackPointer + 12u); // pop pc
                Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, false);
                ctx.R13 = stackPointer + 16u;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 0xFFFFFFFEu) != returnAddress) {
                    // The range 0x020210F6 to 0x02021111 covers this body; a popped PC there
                    // throws instead of jumping.
                    if ((target & 0xFFFFFFFEu) - 0x020210F6u < 0x1Cu) {
                        throw JumpError("FUN_020210F4", 0x02021110u, target);
                    }
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
            }
        }
    }
}
