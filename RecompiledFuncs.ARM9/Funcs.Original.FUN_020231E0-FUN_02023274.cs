/*
 * Four ARM9 Thumb routines run against a RecompContext register file, using emulated memory
 * through Memory and Loads, and counting cycles through Scheduler and CPUTiming. FUN_020231E0
 * decrements a count at offset 4 of an object. When the count falls to zero or below, it calls a
 * routine per element and then FUN_02026CE8. FUN_02023228 walks a list linked through offset 20
 * twice: first it calls a table entry on each node, then it calls FUN_02023218 on each node.
 * Afterwards it hands parts of the object to three more routines. Each routine builds its frame on
 * the emulated stack and checks for due scheduler events at block starts. The popped return
 * address is compared with the caller's R14, and labels after each call let an unwinding call
 * resume in the middle of a function.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Decrements the count at [R0+4] and returns the new value in R0. If the count is
            /// still above zero, nothing else happens. Otherwise FUN_02026E04 supplies a stride and
            /// a count, the first table entry of each element is called, and FUN_02026CE8 is called
            /// with the object.
            /// </summary>
            public static void FUN_020231E0(RecompContext ctx) {
                Recomp.NoteEntry(0x020231E0);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped LR against this value to tell a normal return from a jump elsewhere.
                uint expectedReturnAddress = ctx.R14 & ~1u;
                // When a resume is pending, execution restarts at the label just after the
                // matching call site instead of at the top, so the prologue is not run twice.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020231F4)) goto L_020231F4;
                    if (Recomp.TakePendingResume(0x020231FC)) goto L_020231FC;
                    if (Recomp.TakePendingResume(0x02023204)) goto L_02023204;
                    if (Recomp.TakePendingResume(0x02023208)) goto L_02023208;
                    if (Recomp.TakePendingResume(0x02023212)) goto L_02023212;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020231E0, 8, true);

                Recomp.NoteBlock(ctx, 0x020231E0);
                // Events are serviced only at block starts, once the cycle counter reaches the
                // next scheduled event.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020231E0);
                uint sp = ctx.R13;
                // PUSH {r3-r7, lr}: six words at sp-24, with r3 at the lowest address and LR at
                // +20.
                uint _stackBase = (uint)(sp - 24);
                Memory.Write32(_stackBase, ctx.R3);
                Memory.Write32((uint)(_stackBase + 4), ctx.R4);
                Memory.Write32((uint)(_stackBase + 8), ctx.R5);
                Memory.Write32((uint)(_stackBase + 12), ctx.R6);
                Memory.Write32((uint)(_stackBase + 16), ctx.R7);
                Memory.Write32((uint)(_stackBase + 20), ctx.R14);
                // A multi-word store is cheaper than separate accesses, so the sequential-access
                // saving is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 6, true);
                ctx.R13 = (uint)(sp - 24);
                // R5 keeps the object pointer because R0 is overwritten by every call below.
                ctx.R5 = ctx.R0;
                ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
                // Example: a count of 3 becomes 2. A count of 0 wraps to 0xFFFFFFFF.
                ctx.R1 = ctx.R1 - 1;
                // This stores into the slot that held the saved r3, so the epilogue pops the new
                // count into R0 as the return value, and r3 receives it too.
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32((uint)(ctx.R5 + 4), ctx.R1);
                // cmp_cpsr: CMP r1, #0x0
                uint value1 = ctx.R1; uint value2 = 0x0; uint result = value1 - value2; 
                ctx.N = (int)(result) < 0; ctx.Z = result == 0; ctx.C = value1 >= value2; 
                ctx.V = (int)((value1 ^ value2) & (value1 ^ result)) < 0;
                // Signed greater-than (N equals V and Z clear). A new count of 2 branches straight
                // to the epilogue. A count of 0 sets Z, and 0xFFFFFFFF sets N with V clear, so
                // both fall through to the teardown path.
                if (ctx.N == ctx.V && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02023212, true);
                    goto L_02023212;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020231E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                // The return address is 0x020231F4 with bit 0 set, which marks a Thumb return.
                ctx.R14 = 0x020231F5u;
                // The call site is recorded so an unwind can find it. After the call, if unwinding
                // is in progress and cannot resume here, the function returns so the unwind
                // continues upward.
                Recomp.PushActiveCall(0x020231F4);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020231F4)) return; }
                L_020231F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020231E0, 4, true);
                // R0 is now FUN_02026E04's result, which holds a stride at [R0] and an element
                // count at [R0+4]. R6 starts at the object itself. Example: with a stride of 16
                // and a count of 3, the calls receive R5, R5+16 and R5+32.
                ctx.R6 = ctx.R5;
                ctx.R7 = Loads.Word((uint)(ctx.R0));
                ctx.R4 = Loads.Word((uint)(ctx.R0 + 4));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023208, true);
                // Entering at the loop test means a count of 0 makes no calls.
                goto L_02023208;
                L_020231FC:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020231E0, 2, true) + CPUTiming.FetchCycles(0x02023200, 2, true);

                Recomp.NoteBlock(ctx, 0x020231FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020231FC);
                // Adding 0 with flags acts as a flag-setting move of the current element into R0,
                // which becomes the call argument.
                uint value1_1 = ctx.R6; uint value2_1 = 0x0; uint result_1 = value1_1 + value2_1; 
                ctx.N = (int)(result_1) < 0; ctx.Z = result_1 == 0; ctx.C = result_1 < value1_1; 
                ctx.V = (int)((value1_1 ^ result_1) & (value2_1 ^ result_1)) < 0; ctx.R0 = result_1;
                // Two loads: first the element's first word, then the word it points to. That word
                // is the call target.
                ctx.R1 = Loads.Word((uint)(ctx.R0));
                ctx.R1 = Loads.Word((uint)(ctx.R1));
                uint jumpTarget = (ctx.R1);
                ctx.R14 = 0x02023205;

                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                ctx.R14 = 0x02023205u;
                // LookupFunc maps the guest address to its C# function. The target's low bit
                // selects Thumb timing on the line above.
                Recomp.LookupFunc(jumpTarget)(ctx);
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023204)) return; }
                L_02023204:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023200, 2, true);
                // Steps to the next element by the stride and counts one down.
                ctx.R6 = ctx.R6 + ctx.R7;
                ctx.R4 = ctx.R4 - 1;
                L_02023208:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023200, 2, true);
                // Loops while elements remain. R4 and R6 survive the indirect call because the
                // callee is expected to preserve them.
                uint value1_2 = ctx.R4;
                ctx.Z = value1_2 == 0;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020231FC, true);
                    goto L_020231FC;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023200, 3, true);
                // Passes the object, still held in R5, to FUN_02026CE8 after all elements are
                // handled.
                uint value1_3 = ctx.R5; uint value2_3 = 0x0; uint result_3 = value1_3 + value2_3; 
                ctx.N = (int)(result_3) < 0; ctx.Z = result_3 == 0; ctx.C = result_3 < value1_3; 
                ctx.V = (int)((value1_3 ^ result_3) & (value2_3 ^ result_3)) < 0; ctx.R0 = result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x02023213u;

                Recomp.PushActiveCall(0x02023212);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023212)) return; }
                L_02023212:
                uint loadedR14;
                // POP {r3-r7, pc}. The loop repeats only when the popped address is this block's
                // own label, which replays the pop.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023200, 2, true);
                    // Reads the count saved at [sp] as the return value before the frame is
                    // popped.
                    ctx.R0 = Loads.Word((uint)(ctx.R13));
                    _stackBase = ctx.R13;
                    ctx.R3 = Memory.Read32(_stackBase);
                    ctx.R4 = Memory.Read32((uint)(_stackBase + 4));
                    ctx.R5 = Memory.Read32((uint)(_stackBase + 8));
                    ctx.R6 = Memory.Read32((uint)(_stackBase + 12));
                    ctx.R7 = Memory.Read32((uint)(_stackBase + 16));
                    loadedR14 = Memory.Read32((uint)(_stackBase + 20));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 6, false);
                    ctx.R13 = (uint)(ctx.R13 + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
                    if ((loadedR14 & ~1U) == expectedReturnAddress) break;
                    // If the popped address points back into this function, execution continues at
                    // the matching label rather than leaving.
                    switch (loadedR14 & ~1U) {
                        case 0x020231FC: goto L_020231FC;
                        case 0x02023204: goto L_02023204;
                        case 0x02023208: goto L_02023208;
                        case 0x02023212: continue;
                        default:
                            // Covers 0x020231E2 up to but not including 0x02023216, which is this
                            // function's body. Any address inside it without a label cannot be
                            // re-entered, so it raises a jump error.
                            if ((loadedR14 & ~1u) >= 0x020231E2 && (loadedR14 & ~1u) < 0x020231E2 + 52U) throw Recomp.JumpError("FUN_020231E0", 0x02023214u, loadedR14);
                            // Any address outside the function is treated as an indirect jump to
                            // that code, and TailJump then finishes the return toward the original
                            // caller.
                            uint tailcallReturnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, loadedR14);
                            Recomp.TailJump(ctx, tailcallReturnAddress, expectedReturnAddress);
                            break;
                    }
                } while ((loadedR14 & ~1U) == 0x02023212);

                // This sets the Thumb bit (CPSR bit 5) from bit 0 of the popped return
                // address. Example: a return address of 0x02023251 turns it on.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(loadedR14) & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Pushes r3 and LR and reads the word at [R0+24]. If that word is non-zero, it is
            /// passed to FUN_02023044, whose R0 is returned. Otherwise R0 returns as 0.
            /// </summary>
            public static void FUN_02023218(RecompContext ctx) {
                Recomp.NoteEntry(0x02023218);
                uint expectedReturnAddress = ctx.R14 & ~1u;
                // Resuming at 0x02023224 skips the whole body and goes straight to the epilogue,
                // because that label sits just before the pop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02023224)) {

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023200, 4, true);

                Recomp.NoteBlock(ctx, 0x02023218);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023218);
                uint sp = ctx.R13;
                // PUSH {r3, lr}: an 8-byte frame with LR at +4.
                uint _stackBase = (uint)(sp - 8);
                Memory.Write32(_stackBase, ctx.R3);
                Memory.Write32((uint)(_stackBase + 4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 2, true);
                ctx.R13 = (uint)(sp - 8);
                ctx.R0 = Loads.Word((uint)(ctx.R0 + 24));
                // cmp_cpsr: CMP r0, #0x0
                uint value1 = ctx.R0; uint value2 = 0x0; uint result = value1 - value2; 
                ctx.N = (int)(result) < 0; ctx.Z = result == 0; ctx.C = value1 >= value2; 
                ctx.V = (int)((value1 ^ value2) & (value1 ^ result)) < 0;
                // A zero field skips the call, and the 0 just loaded remains in R0 as the result.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02023224, true);
                } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023220, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023044, true);
                // The return address is 0x02023224 with the Thumb bit set.
                ctx.R14 = 0x02023225u;

                Recomp.PushActiveCall(0x02023224);
                Funcs.FUN_02023044(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023224)) return; }
                }
                }

                uint loadedR14;
                // POP {r3, pc}. The case 0x02023224 only leaves the switch, and the while
                // condition then repeats the pop for that address.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023220, 1, true);
                    uint _stackBase = ctx.R13;
                    ctx.R3 = Memory.Read32(_stackBase);
                    loadedR14 = Memory.Read32((uint)(_stackBase + 4));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 2, false);
                    ctx.R13 = (uint)(ctx.R13 + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
                    if ((loadedR14 & ~1U) == expectedReturnAddress) break;
                    switch (loadedR14 & ~1U) {
                        case 0x02023224: break;
                        default:
                            // The body spans 0x0202321A to 0x02023226, exclusive. A return into it
                            // at any address other than 0x02023224 is an error.
                            if ((loadedR14 & ~1U) >= 0x0202321A && (loadedR14 & ~1U) < 0x0202321A + 12U) throw Recomp.JumpError("FUN_02023218", 0x02023224u, loadedR14);
                            uint tailcallReturnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, loadedR14);
                            Recomp.TailJump(ctx, tailcallReturnAddress, expectedReturnAddress);
                            break;
                    }
                } while ((loadedR14 & ~1U) == 0x02023224);

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(loadedR14) & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Takes an object in R0 and returns that same pointer in R0. It stores a fixed word at
            /// the object's start and runs two passes over the list headed at [R0+8], linked
            /// through offset 20. It then passes [R0+20] if non-zero to FUN_02026CE8, R0+4 to
            /// FUN_02023160, and the object to FUN_0205799C.
            /// </summary>
            public static void FUN_02023228(RecompContext ctx) {
                Recomp.NoteEntry(0x02023228);
                uint expectedReturnAddress = ctx.R14 & ~1u;
                // Each resume label sits just after a call site or at a loop target, so an unwound
                // call can continue the list walk where it stopped.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02023234)) goto L_02023234;
                    if (Recomp.TakePendingResume(0x0202323C)) goto L_0202323C;
                    if (Recomp.TakePendingResume(0x0202323E)) goto L_0202323E;
                    if (Recomp.TakePendingResume(0x0202324A)) goto L_0202324A;
                    if (Recomp.TakePendingResume(0x02023250)) goto L_02023250;
                    if (Recomp.TakePendingResume(0x02023252)) goto L_02023252;
                    if (Recomp.TakePendingResume(0x02023256)) goto L_02023256;
                    if (Recomp.TakePendingResume(0x02023260)) goto L_02023260;
                    if (Recomp.TakePendingResume(0x02023266)) goto L_02023266;
                    if (Recomp.TakePendingResume(0x0202326C)) goto L_0202326C;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023220, 6, true);

                Recomp.NoteBlock(ctx, 0x02023228);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023228);
                uint sp = ctx.R13;
                // PUSH {r3, r4, r5, lr}: a 16-byte frame with LR at +12.
                uint _stackBase = (uint)(sp - 16);
                Memory.Write32(_stackBase, ctx.R3);
                Memory.Write32((uint)(_stackBase + 4), ctx.R4);
                Memory.Write32((uint)(_stackBase + 8), ctx.R5);
                Memory.Write32((uint)(_stackBase + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 4, true);
                ctx.R13 = (uint)(sp - 16);
                ctx.R5 = ctx.R0;
                // The constant comes from the literal pool at 0x02023270, so the read of that
                // address is charged as cycles.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023270);
                ctx.R0 = 0x20FA91Cu;
                // The object's first word is replaced before any node is visited.
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = Loads.Word((uint)(ctx.R5 + 8));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202323E, true);
                // Jumping to the test first means an empty list (a head of 0) skips the first
                // pass.
                goto L_0202323E;
                L_02023234:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023220, 4, true);

                Recomp.NoteBlock(ctx, 0x02023234);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023234);
                // Each node's first word points to a table, and the entry at offset 12 is called
                // with R0 set to the node.
                ctx.R1 = Loads.Word((uint)(ctx.R0));
                // The next pointer at +20 is taken into R4 before the call. The walk therefore
                // continues from the saved value, whatever the call does to the node.
                ctx.R4 = Loads.Word((uint)(ctx.R0 + 20));
                ctx.R1 = Loads.Word((uint)(ctx.R1 + 12));
                uint jumpTarget_1 = (ctx.R1);
                ctx.R14 = 0x0202323D;

                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_1, (jumpTarget_1 & 1) != 0);
                ctx.R14 = 0x0202323Du;
                Recomp.LookupFunc(jumpTarget_1)(ctx);
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202323C)) return; }
                L_0202323C:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023220, 1, true);
                // Advances to the saved next node. The test below ends the pass when it is 0.
                ctx.R0 = ctx.R4;
                L_0202323E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023220, 1, true) + CPUTiming.FetchCycles(0x02023240, 1, true);
                // cmp_cpsr: CMP r0, #0x0
                uint value1_2 = ctx.R0; uint value2_2 = 0x0; uint result_2 = value1_2 - value2_2; 
                ctx.N = (int)(result_2) < 0; ctx.Z = result_2 == 0; ctx.C = value1_2 >= value2_2; 
                ctx.V = (int)((value1_2 ^ value2_2) & (value1_2 ^ result_2)) < 0;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02023234, true);
                    goto L_02023234;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 3, true);
                // The list head is re-read from [R5+8] for the second pass, so any change made by
                // the first pass's calls is seen.
                ctx.R4 = Loads.Word((uint)(ctx.R5 + 8));
                uint value1_4 = ctx.R4;
                ctx.Z = value1_4 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02023256, true);
                    goto L_02023256;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023252, true);
                // Enters the second loop at its test. The head was just checked to be non-zero, so
                // the test passes on the first iteration.
                goto L_02023252;
                L_0202324A:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 3, true);

                Recomp.NoteBlock(ctx, 0x0202324A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202324A);
                // R0 is set to the current node, which FUN_02023218 checks at offset 24.
                uint value1_6 = ctx.R4; uint value2_6 = 0x0; uint result_6 = value1_6 + value2_6; 
                ctx.N = (int)(result_6) < 0; ctx.Z = result_6 == 0; ctx.C = result_6 < value1_6; 
                ctx.V = (int)((value1_6 ^ result_6) & (value2_6 ^ result_6)) < 0; ctx.R0 = result_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023218, true);
                ctx.R14 = 0x02023251u;

                Recomp.PushActiveCall(0x02023250);
                Funcs.FUN_02023218(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023250)) return; }
                L_02023250:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 1, true);
                // In this pass the next pointer is read after the call, so it reflects any change
                // the call made to the node.
                ctx.R4 = Loads.Word((uint)(ctx.R4 + 20));
                L_02023252:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 2, true);
                uint value1_5 = ctx.R4;
                ctx.Z = value1_5 == 0;
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202324A, true);
                    goto L_0202324A;
                }
                L_02023256:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 3, true);
                // The field at [R5+20] goes to FUN_02026CE8 only when it is non-zero.
                ctx.R0 = Loads.Word((uint)(ctx.R5 + 20));
                // cmp_cpsr: CMP r0, #0x0
                uint value1_7 = ctx.R0; uint value2_7 = 0x0; uint result_7 = value1_7 - value2_7; 
                ctx.N = (int)(result_7) < 0; ctx.Z = result_7 == 0; ctx.C = value1_7 >= value2_7; 
                ctx.V = (int)((value1_7 ^ value2_7) & (value1_7 ^ result_7)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02023260, true);
                    goto L_02023260;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023240, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x02023261u;

                Recomp.PushActiveCall(0x02023260);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023260)) return; }
                L_02023260:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023260, 3, true);
                // R0 is the address of the word at offset 4 inside the object, passed to
                // FUN_02023160.
                uint value1_8 = ctx.R5; uint value2_8 = 0x4; uint result_8 = value1_8 + value2_8; 
                ctx.N = (int)(result_8) < 0; ctx.Z = result_8 == 0; ctx.C = result_8 < value1_8; 
                ctx.V = (int)((value1_8 ^ result_8) & (value2_8 ^ result_8)) < 0; ctx.R0 = result_8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023160, true);
                ctx.R14 = 0x02023267u;

                Recomp.PushActiveCall(0x02023266);
                Funcs.FUN_02023160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02023266)) return; }
                L_02023266:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023260, 3, true);
                // The object pointer itself is passed to FUN_0205799C.
                uint value1_9 = ctx.R5; uint value2_9 = 0x0; uint result_9 = value1_9 + value2_9; 
                ctx.N = (int)(result_9) < 0; ctx.Z = result_9 == 0; ctx.C = result_9 < value1_9; 
                ctx.V = (int)((value1_9 ^ result_9) & (value2_9 ^ result_9)) < 0; ctx.R0 = result_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x0202326Du;

                Recomp.PushActiveCall(0x0202326C);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202326C)) return; }
                L_0202326C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023260, 2, true);
                // Copies the object pointer into R0 as the return value before the frame is
                // popped.
                uint value1_10 = ctx.R5; uint value2_10 = 0x0; uint result_10 = value1_10 + value2_10; 
                ctx.N = (int)(result_10) < 0; ctx.Z = result_10 == 0; ctx.C = result_10 < value1_10; 
                ctx.V = (int)((value1_10 ^ result_10) & (value2_10 ^ result_10)) < 0; ctx.R0 = result_10;
                _stackBase = ctx.R13;
                ctx.R3 = Memory.Read32(_stackBase);
                ctx.R4 = Memory.Read32((uint)(_stackBase + 4));
                ctx.R5 = Memory.Read32((uint)(_stackBase + 8));
                uint loadedR14 = Memory.Read32((uint)(_stackBase + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackBase, 4, false);
                ctx.R13 = (uint)(ctx.R13 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
                // A popped address other than the caller's is either a label in this function, or
                // it is handled by the range check and tail jump below.
                if ((loadedR14 & ~1U) != expectedReturnAddress) {
                    switch (loadedR14 & ~1U) {
                        case 0x02023234: goto L_02023234;
                        case 0x0202323C: goto L_0202323C;
                        case 0x0202323E: goto L_0202323E;
                        case 0x0202324A: goto L_0202324A;
                        case 0x02023252: goto L_02023252;
                        case 0x02023256: goto L_02023256;
                        case 0x02023260: goto L_02023260;
                        default:
                            // The body spans 0x0202322A to 0x02023274, exclusive. An address
                            // inside it that matches no case raises a jump error.
                            if ((loadedR14 & ~1u) >= 0x0202322A && (loadedR14 & ~1u) < 0x0202322A + 74U) throw Recomp.JumpError("FUN_02023228", 0x0202326Eu, loadedR14);
                            uint tailcallReturnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, loadedR14);
                            Recomp.TailJump(ctx, tailcallReturnAddress, expectedReturnAddress);
                            break;
                    }
                }

                // Bit 0 of the return address selects Thumb or ARM state for the caller. Example:
                // 0x0202326D sets the Thumb bit and 0x0202326C clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(loadedR14) & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns at once without a stack frame. It only charges fetch and branch cycles and
            /// services any due events.
            /// </summary>
            public static void FUN_02023274(RecompContext ctx) {
                Recomp.NoteEntry(0x02023274);
                uint expectedReturnAddress = ctx.R14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02023260, 1, true);

                Recomp.NoteBlock(ctx, 0x02023274);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02023274);
                // The return goes to R14 directly, because nothing was pushed.
                uint loadedR14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedR14, (loadedR14 & 1) != 0);
                // The branch runs only if R14 has changed since entry. In that case the return is
                // handled as an indirect jump followed by a tail jump to the original caller.
                if ((loadedR14 & ~1U) != expectedReturnAddress) {
                    uint tailcallReturnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, loadedR14);
                    Recomp.TailJump(ctx, tailcallReturnAddress, expectedReturnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(ctx.R14) & 1) << 5), 0xFF);
            }

        }
    }
}
