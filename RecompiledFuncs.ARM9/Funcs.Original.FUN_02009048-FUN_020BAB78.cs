/*
 * Implements five routines that work on a shared RecompContext register file, advance the global
 * Cycles counter and read and write emulated memory. Each method records its entry and may jump
 * straight to a resume label. It charges fetch cycles and services due events at block starts.
 * Methods that call out push registers below R13 and pop them at the end. Each exit compares the
 * popped address with the caller's return address and otherwise dispatches to an internal label or
 * an indirect jump. Two methods walk a singly linked list whose next pointer sits at offset 12:
 * one unlinks a given node and the other calls a function stored in each node.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Removes the node passed in R1 from a singly linked list whose head word sits at the
            /// address in R0. When R0 is zero it returns without touching memory or calling
            /// anything. Otherwise the search is bracketed by calls to FUN_02004984 and
            /// FUN_02004998. The second call also runs when the list is empty or the node is
            /// absent, and in that case nothing is written.
            /// </summary>
            public static void FUN_02009048(RecompContext ctx) {
                Recomp.NoteEntry(33591368u);
                uint __return = ctx.R14 & ~1u;
                // Resuming re-enters at the label after the pending call or branch target and
                // skips the prologue, so the frame pushed on the first entry is the one the
                // epilogue pops.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33591382u)) goto L0;
                    if (Recomp.TakePendingResume(33591390u)) goto L1;
                    if (Recomp.TakePendingResume(33591404u)) goto L2;
                    if (Recomp.TakePendingResume(33591408u)) goto L3;
                    if (Recomp.TakePendingResume(33591416u)) goto L4;
                    if (Recomp.TakePendingResume(33591420u)) goto L5;
                }
                // Fetch cycles are charged up front for the block, and events due by NextEvent are
                // handled before any guest state changes.
                Cycles += FetchCycles(33591360u, 5, true);
                Recomp.NoteBlock(ctx, 33591368u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33591368u); }
                uint t1_1 = ctx.R13;
                uint t0_1 = (uint)(t1_1 - 16);
                // Pushes R3, R4, R5 and the return address in ascending order below R13. The
                // epilogue reads them back from the same offsets, so the two must stay matched.
                // SequentialSaving refunds cycles for the burst transfer.
                Write32(t0_1, ctx.R3);
                Write32((uint)(t0_1 + 4), ctx.R4);
                Write32((uint)(t0_1 + 8), ctx.R5);
                Write32((uint)(t0_1 + 12), ctx.R14);
                Cycles -= SequentialSaving(t0_1, 4, true);
                ctx.R13 = t1_1 - 16;
                // R5 keeps the head address and R4 the node to remove, so both survive the calls
                // below.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                uint t1_0 = ctx.R5;
                uint t0_0 = 0;
                uint t2_0 = (uint)(t1_0 - t0_0);
                // Comparing against zero leaves C set and V clear in every case, because
                // subtracting zero cannot borrow or overflow; only Z decides the branch.
                ctx.N = ((int)(t2_0) < 0);
                ctx.Z = (t2_0 == 0);
                ctx.C = (t1_0 >= t0_0);
                ctx.V = ((int)((t1_0 ^ t0_0) & (t1_0 ^ t2_0)) < 0);
                if (ctx.Z) {
                    Cycles += JumpCycles(33591420u, true);
                    goto L5;
                }
                Cycles += FetchCycles(33591360u, 2, true);
                Cycles += JumpCycles(33573252u, false);
                // The return address is the resume point plus one. Bit 0 set marks Thumb state,
                // which the epilogue copies into CPSR bit 5.
                ctx.R14 = 33591383;
                Recomp.PushActiveCall(33591382u);
                FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and this frame is not the resume target, control
                // returns at once so the unwind continues in the callers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591382u)) return;
                L0:
                Cycles += FetchCycles(33591360u, 4, true);
                // R1 walks the list from the head and R2 trails it as the previous node. Both
                // start at the head, so a match on the first node shows up as R1 equal to R2.
                ctx.R1 = Word(ctx.R5);
                ctx.R2 = ctx.R1;
                uint t1_4 = ctx.R1;
                uint t0_4 = 0;
                uint t2_4 = (uint)(t1_4 - t0_4);
                ctx.N = ((int)(t2_4) < 0);
                ctx.Z = (t2_4 == 0);
                ctx.C = (t1_4 >= t0_4);
                ctx.V = ((int)((t1_4 ^ t0_4) & (t1_4 ^ t2_4)) < 0);
                if (ctx.Z) {
                    Cycles += JumpCycles(33591416u, true);
                    goto L4;
                }
                L1:
                Cycles += FetchCycles(33591360u, 1, true) + FetchCycles(33591392u, 1, true);
                Recomp.NoteBlock(ctx, 33591390u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33591390u); }
                // Only Z is updated here; N, C and V keep the values from the last full
                // comparison.
                uint t2_1 = (uint)(ctx.R1 - ctx.R4);
                ctx.Z = (t2_1 == 0);
                if (!(ctx.Z)) {
                    Cycles += JumpCycles(33591408u, true);
                    goto L3;
                }
                Cycles += FetchCycles(33591392u, 3, true);
                uint t1_2 = ctx.R1;
                uint t0_2 = ctx.R2;
                uint t2_2 = (uint)(t1_2 - t0_2);
                ctx.N = ((int)(t2_2) < 0);
                ctx.Z = (t2_2 == 0);
                ctx.C = (t1_2 >= t0_2);
                ctx.V = ((int)((t1_2 ^ t0_2) & (t1_2 ^ t2_2)) < 0);
                // The matched node's next pointer is loaded before either store, so it becomes the
                // new successor of whatever pointed at the match.
                ctx.R1 = Word((uint)(ctx.R1 + 12));
                if (!(ctx.Z)) {
                    Cycles += JumpCycles(33591404u, true);
                } else {
                    Cycles += FetchCycles(33591392u, 2, true);
                    // On a match at the head, the head word itself is replaced by the node's
                    // successor.
                    Write32(ctx.R5, ctx.R1);
                    Cycles += JumpCycles(33591416u, true);
                    goto L4;
                }
                L2:
                Cycles += FetchCycles(33591392u, 2, true);
                // On a match further down, the previous node's link at offset 12 is redirected.
                // Example with head→A→B→C, removing B: R1 moves from A to B while R2 becomes A, so
                // A+12 receives C.
                Write32((uint)(ctx.R2 + 12), ctx.R1);
                Cycles += JumpCycles(33591416u, true);
                goto L4;
                L3:
                Cycles += FetchCycles(33591392u, 4, true);
                // The current node becomes the previous one and its successor becomes current. A
                // null successor means the node was not found and ends the walk at L4.
                ctx.R2 = ctx.R1;
                ctx.R1 = Word((uint)(ctx.R1 + 12));
                uint t1_3 = ctx.R1;
                uint t0_3 = 0;
                uint t2_3 = (uint)(t1_3 - t0_3);
                ctx.N = ((int)(t2_3) < 0);
                ctx.Z = (t2_3 == 0);
                ctx.C = (t1_3 >= t0_3);
                ctx.V = ((int)((t1_3 ^ t0_3) & (t1_3 ^ t2_3)) < 0);
                if (!(ctx.Z)) {
                    Cycles += JumpCycles(33591390u, true);
                    goto L1;
                }
                L4:
                Cycles += FetchCycles(33591392u, 2, true);
                Cycles += JumpCycles(33573272u, false);
                ctx.R14 = 33591421;
                Recomp.PushActiveCall(33591420u);
                FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591420u)) return;
                L5:
                Cycles += 1 + FetchCycles(33591392u, 1, true);
                // Pops R3, R4, R5 and the saved return address, then releases the 16-byte frame.
                uint t0_5 = ctx.R13;
                uint t1_5 = t0_5;
                ctx.R3 = Read32(t1_5);
                ctx.R4 = Read32((uint)(t1_5 + 4));
                ctx.R5 = Read32((uint)(t1_5 + 8));
                uint t0_8 = Read32((uint)(t1_5 + 12));
                Cycles -= SequentialSaving(t1_5, 4, false);
                ctx.R13 = (uint)(t0_5 + 16);
                Cycles += JumpCycles(t0_8, (t0_8 & 1) != 0);
                // Returning to the address the caller supplied in R14 on entry is the normal exit;
                // any other popped address is treated as a jump.
                if ((t0_8 & ~1u) == (__return)) goto L6;
                uint t1_9 = (t0_8 & ~1u);
                switch (t1_9) {
                    case 33591390:
                            goto L1;
                    case 33591404:
                            goto L2;
                    case 33591408:
                            goto L3;
                    case 33591416:
                            goto L4;
                    case 33591420:
                            goto L5;
                    default:
                    // The unsigned subtraction wraps for addresses below the lower bound, so this
                    // one test covers 33591370 through 33591420 inclusive. A target in that range
                    // that is not a case label raises JumpError.
                    if ((uint)(((t0_8 & ~1u)) - 33591370u) <= (33591420u - 33591370u)) throw Recomp.JumpError("FUN_02009048", 33591420, t0_8);
                    uint t0_10 = ctx.R14;
                    // Targets outside the routine go through IndirectJump. TailJump then receives
                    // the R14 value captured before that jump together with this method's own
                    // return address.
                    Recomp.IndirectJump(ctx, t0_8);
                    Recomp.TailJump(ctx, t0_10, __return);
                    goto L6;
                }
                // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return address before
                // leaving.
                L6:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((t0_8) & 1) << 5), 255);
            }

            /// <summary>
            /// Walks the same list layout, starting at the node in R0. For each node it calls the
            /// function whose address is stored at offset 0, passing the word at offset 4 in R0. It
            /// then follows the link at offset 12 until it reads zero. A zero start returns at
            /// once.
            /// </summary>
            public static void FUN_02009080(RecompContext ctx) {
                Recomp.NoteEntry(33591424u);
                uint __return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33591430u)) goto L0;
                    if (Recomp.TakePendingResume(33591436u)) goto L1;
                    if (Recomp.TakePendingResume(33591442u)) goto L2;
                }
                Cycles += FetchCycles(33591424u, 3, true);
                Recomp.NoteBlock(ctx, 33591424u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33591424u); }
                uint t1_0 = ctx.R13;
                uint t0_0 = (uint)(t1_0 - 8);
                Write32(t0_0, ctx.R4);
                Write32((uint)(t0_0 + 4), ctx.R14);
                Cycles -= SequentialSaving(t0_0, 2, true);
                ctx.R13 = t1_0 - 8;
                // Adding zero copies R0 into R4 and sets the flags, so the null test and the move
                // happen in one step.
                uint t1_1 = ctx.R0;
                uint t0_1 = 0;
                uint t2_1 = (uint)(t1_1 + t0_1);
                ctx.N = ((int)(t2_1) < 0);
                ctx.Z = (t2_1 == 0);
                ctx.C = (t2_1 < t1_1);
                ctx.V = ((int)((t1_1 ^ t2_1) & (t0_1 ^ t2_1)) < 0);
                ctx.R4 = t2_1;
                if (ctx.Z) {
                    Cycles += JumpCycles(33591442u, true);
                    goto L2;
                }
                L0:
                Cycles += FetchCycles(33591424u, 3, true);
                Recomp.NoteBlock(ctx, 33591430u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33591430u); }
                // The callee receives the node's payload word in R0 and the target address in R1.
                ctx.R0 = Word((uint)(ctx.R4 + 4));
                ctx.R1 = Word(ctx.R4);
                uint t1_3 = ctx.R1;
                ctx.R14 = 33591437;
                Cycles += JumpCycles(t1_3, (t1_3 & 1) != 0);
                ctx.R14 = 33591437;
                {
                    // The target is resolved at run time through LookupFunc, so no PushActiveCall
                    // wraps this call. Resuming after an unwind uses the label just below.
                    Recomp.LookupFunc(t1_3)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591436u)) return;
                }
                L1:
                Cycles += FetchCycles(33591424u, 3, true);
                // The link is read from R4 only after the callback returns, so the loop relies on
                // R4 being unchanged by the callee.
                ctx.R4 = Word((uint)(ctx.R4 + 12));
                uint t1_4 = ctx.R4;
                uint t0_4 = 0;
                uint t2_4 = (uint)(t1_4 - t0_4);
                ctx.N = ((int)(t2_4) < 0);
                ctx.Z = (t2_4 == 0);
                ctx.C = (t1_4 >= t0_4);
                ctx.V = ((int)((t1_4 ^ t0_4) & (t1_4 ^ t2_4)) < 0);
                if (!(ctx.Z)) {
                    Cycles += JumpCycles(33591430u, true);
                    goto L0;
                }
                L2:
                Cycles += 1 + FetchCycles(33591424u, 1, true);
                uint t0_2 = ctx.R13;
                uint t1_2 = t0_2;
                ctx.R4 = Read32(t1_2);
                uint t0_5 = Read32((uint)(t1_2 + 4));
                Cycles -= SequentialSaving(t1_2, 2, false);
                ctx.R13 = (uint)(t0_2 + 8);
                Cycles += JumpCycles(t0_5, (t0_5 & 1) != 0);
                if ((t0_5 & ~1u) == (__return)) goto L3;
                uint t1_6 = (t0_5 & ~1u);
                switch (t1_6) {
                    case 33591430:
                            goto L0;
                    case 33591436:
                            goto L1;
                    case 33591442:
                            goto L2;
                    default:
                    // Addresses 33591426 through 33591442 belong to this routine; the wrap-around
                    // subtraction rejects anything below the first.
                    if ((uint)(((t0_5 & ~1u)) - 33591426u) <= (33591442u - 33591426u)) throw Recomp.JumpError("FUN_02009080", 33591442, t0_5);
                    uint t0_7 = ctx.R14;
                    Recomp.IndirectJump(ctx, t0_5);
                    Recomp.TailJump(ctx, t0_7, __return);
                    goto L3;
                }
                L3:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((t0_5) & 1) << 5), 255);
            }

            /// <summary>
            /// Forwards its argument to FUN_02008FF0 in R1, with a constant in R0, ~254 in R2 and 1
            /// in R3, then returns. It has a single call and so a single resume point, which skips
            /// the whole prologue and call when resuming there.
            /// </summary>
            public static void FUN_02009094(RecompContext ctx) {
                Recomp.NoteEntry(33591444u);
                uint __return = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33591460u)) {
                    Cycles += FetchCycles(33591424u, 6, true) + FetchCycles(33591456u, 2, true);
                    Recomp.NoteBlock(ctx, 33591444u);
                    if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33591444u); }
                    uint t1_0 = ctx.R13;
                    uint t0_0 = (uint)(t1_0 - 8);
                    Write32(t0_0, ctx.R3);
                    Write32((uint)(t0_0 + 4), ctx.R14);
                    Cycles -= SequentialSaving(t0_0, 2, true);
                    ctx.R13 = t1_0 - 8;
                    uint t1_1 = ctx.R0;
                    uint t0_1 = 0;
                    // This copy sets only C and V; N and Z are set by the move of 1 further down.
                    uint t2_1 = (uint)(t1_1 + t0_1);
                    ctx.C = (t2_1 < t1_1);
                    ctx.V = ((int)((t1_1 ^ t2_1) & (t0_1 ^ t2_1)) < 0);
                    ctx.R1 = t2_1;
                    // R2 is built as 254 and then inverted, giving 0xFFFFFF01 (4294967041).
                    ctx.R2 = 254;
                    // The constant is charged as a word read at a fixed address, even though its
                    // value is assigned directly.
                    Cycles += ReadWordCycles(33591464u);
                    ctx.R0 = 34692300u;
                    ctx.R2 = ~(ctx.R2);
                    uint t1_2 = 1;
                    uint t0_2 = 0;
                    uint t2_2 = (uint)(t1_2 - t0_2);
                    // Moving 1 leaves N and Z both false.
                    ctx.N = ((int)(t2_2) < 0);
                    ctx.Z = (t2_2 == 0);
                    ctx.R3 = t1_2;
                    Cycles += JumpCycles(33591280u, true);
                    ctx.R14 = 33591461;
                    Recomp.PushActiveCall(33591460u);
                    FUN_02008FF0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591460u)) return;
                }
                Cycles += 1 + FetchCycles(33591456u, 1, true);
                uint t0_3 = ctx.R13;
                uint t1_3 = t0_3;
                ctx.R3 = Read32(t1_3);
                uint t0_4 = Read32((uint)(t1_3 + 4));
                Cycles -= SequentialSaving(t1_3, 2, false);
                ctx.R13 = (uint)(t0_3 + 8);
                Cycles += JumpCycles(t0_4, (t0_4 & 1) != 0);
                if ((t0_4 & ~1u) == (__return)) goto L3;
                uint t1_4 = (t0_4 & ~1u);
                switch (t1_4) {
                    default:
                    // Rejects targets from 33591446 up to 33591467, the 22 addresses starting just
                    // past the entry.
                    if ((uint)(((t0_4 & ~1u)) - 33591446u) < 22u) throw Recomp.JumpError("FUN_02009094", 33591460, t0_4);
                    uint t0_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, t0_4);
                    Recomp.TailJump(ctx, t0_5, __return);
                    goto L3;
                }
                L3:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((t0_4) & 1) << 5), 255);
            }

            /// <summary>
            /// Returns straight to the address in R14 without touching registers or the stack. It
            /// only charges cycles and services pending events.
            /// </summary>
            public static void FUN_020BAB74(RecompContext ctx) {
                Recomp.NoteEntry(34319220u);
                uint __return = ctx.R14 & ~1u;
                Cycles += FetchCycles(34319200u, 1, true);
                Recomp.NoteBlock(ctx, 34319220u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 34319220u); }
                uint t0_0 = ctx.R14;
                Cycles += JumpCycles(t0_0, (t0_0 & 1) != 0);
                if ((t0_0 & ~1u) == (__return)) goto L0;
                uint t1_1 = (t0_0 & ~1u);
                switch (t1_1) {
                    default:
                    uint t0_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, t0_0);
                    Recomp.TailJump(ctx, t0_1, __return);
                    goto L0;
                }
                L0:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14) & 1) << 5), 255);
            }

            /// <summary>
            /// Keeps its argument in R4 and calls FUN_020261A8 with a constant in R0. It then calls
            /// FUN_020D0730 with the argument restored to R0 and a second constant in R1, and
            /// returns. Each call has its own resume label, so an unwind may re-enter after either
            /// one.
            /// </summary>
            public static void FUN_020BAB78(RecompContext ctx) {
                Recomp.NoteEntry(34319224u);
                uint __return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34319234u)) goto L0;
                    if (Recomp.TakePendingResume(34319242u)) goto L1;
                }
                Cycles += FetchCycles(34319200u, 4, true) + FetchCycles(34319232u, 1, true);
                Recomp.NoteBlock(ctx, 34319224u);
                if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 34319224u); }
                uint t1_0 = ctx.R13;
                uint t0_0 = (uint)(t1_0 - 8);
                Write32(t0_0, ctx.R4);
                Write32((uint)(t0_0 + 4), ctx.R14);
                Cycles -= SequentialSaving(t0_0, 2, true);
                ctx.R13 = t1_0 - 8;
                uint t1_1 = ctx.R0;
                uint t0_1 = 0;
                uint t2_1 = (uint)(t1_1 + t0_1);
                ctx.N = ((int)(t2_1) < 0);
                ctx.Z = (t2_1 == 0);
                ctx.C = (t2_1 < t1_1);
                ctx.V = ((int)((t1_1 ^ t2_1) & (t0_1 ^ t2_1)) < 0);
                // R4 holds the argument across the first call, which needs R0 for its constant.
                ctx.R4 = t2_1;
                Cycles += ReadWordCycles(34319244u);
                ctx.R0 = 35216216u;
                Cycles += JumpCycles(33710504u, true);
                ctx.R14 = 34319235;
                Recomp.PushActiveCall(34319234u);
                FUN_020261A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319234u)) return;
                L0:
                Cycles += FetchCycles(34319232u, 4, true);
                Cycles += ReadWordCycles(34319248u);
                ctx.R1 = 34541004u;
                uint t1_2 = ctx.R4;
                uint t0_2 = 0;
                uint t2_2 = (uint)(t1_2 + t0_2);
                ctx.N = ((int)(t2_2) < 0);
                ctx.Z = (t2_2 == 0);
                ctx.C = (t2_2 < t1_2);
                ctx.V = ((int)((t1_2 ^ t2_2) & (t0_2 ^ t2_2)) < 0);
                // The saved argument goes back into R0 for the second call.
                ctx.R0 = t2_2;
                Cycles += JumpCycles(34408240u, true);
                ctx.R14 = 34319243;
                Recomp.PushActiveCall(34319242u);
                FUN_020D0730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319242u)) return;
                L1:
                Cycles += 1 + FetchCycles(34319232u, 1, true);
                uint t0_3 = ctx.R13;
                uint t1_3 = t0_3;
                ctx.R4 = Read32(t1_3);
                uint t0_5 = Read32((uint)(t1_3 + 4));
                Cycles -= SequentialSaving(t1_3, 2, false);
                ctx.R13 = (uint)(t0_3 + 8);
                Cycles += JumpCycles(t0_5, (t0_5 & 1) != 0);
                if ((t0_5 & ~1u) == (__return)) goto L2;
                uint t1_6 = (t0_5 & ~1u);
                switch (t1_6) {
                    default:
                    // Targets from 34319226 up to 34319251 lie inside this routine but have no
                    // resume label here, so they raise JumpError.
                    if ((uint)(((t0_5 & ~1u)) - 34319226u) < 26u) throw Recomp.JumpError("FUN_020BAB78", 34319242, t0_5);
                    uint t0_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, t0_5);
                    Recomp.TailJump(ctx, t0_6, __return);
                    goto L2;
                }
                L2:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((t0_5) & 1) << 5), 255);
            }

        }
    }
}
