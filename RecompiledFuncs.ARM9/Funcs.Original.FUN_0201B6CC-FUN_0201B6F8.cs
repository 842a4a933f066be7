/*
 * Two ARM9 routines, each taking in R0 the address of a word that points to an object, and a key
 * in R1. Each walks a singly linked list of nodes whose first two halfwords give an inclusive key
 * range. FUN_0201B6CC takes the list head at object offset 16 and next pointers at node offset 8;
 * on a match it calls FUN_0201B654, otherwise it returns 65535 in R0. FUN_0201B6F8 takes the head
 * at offset 12 and next pointers at offset 4; it returns the address of a 3-byte entry in the
 * matching node, or the object address plus 4. Both charge Scheduler.Cycles per block, service due
 * events, keep a two-word frame on the emulated stack and can re-enter mid-body through the
 * pending-resume calls.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Searches the range list for the first node with lo &lt;= R1 &lt;= hi and hands that
            /// node, still in R0, to FUN_0201B654 with R1 unchanged and R2 holding hi; returns
            /// 65535 when the list is empty or nothing matches.
            /// </summary>
            public static void FUN_0201B6CC(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33666764u);
                // Bit 0 of a return address marks Thumb state, so it is masked off here and on
                // every popped address; the exit code compares against this value to tell a plain
                // return from a jump elsewhere.
                uint caller = ctx.R14 & 4294967294u;
                // When a resume is pending, each TakePendingResume tests one resume point of this
                // body, and the first match jumps straight to its label, so the prologue's stack
                // push is not repeated.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666774u)) {
                        goto L_0201B696;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666790u)) {
                        goto L_0201B6B6;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666792u)) {
                        goto L_0201B6B8;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666798u)) {
                        goto L_0201B6BE;
                    }
                }

                // The five prologue instructions are charged before they run, and events due by
                // the new cycle count are handled before any memory is touched.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666752u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33666764u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33666764u);
                }

                // Pushes R3 at sp-8 and the link register at sp-4, matching the two reads at each
                // exit; the sequential second access is credited back through SequentialSaving.
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8u;
                // Two dependent loads: the word at R0 gives the object, and the word at object+16
                // gives the first list node.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 16u);
                uint r0 = ctx.R0;
                uint r1 = 0u;
                uint diff = r0 - r1;
                // Comparing against zero always leaves C set and V clear, so only Z matters: a
                // null head goes straight to the not-found exit.
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = r0 >= r1;
                ctx.V = (int)((r0 ^ r1) & (r0 ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666798u, true);
                    goto L_0201B6BE;
                }

                // Loop head; each pass tests one node in R0 against the key in R1.
                L_0201B696:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666752u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33666774u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33666774u);
                }

                // Lower bound is the halfword at node+0. C && !Z is the unsigned "higher" test, so
                // the node is skipped when lo > key: lo=10, key=5 gives 5 with C set and Z clear;
                // lo=5, key=5 sets Z and falls through.
                ctx.R2 = Loads.Halfword(ctx.R0);
                r0 = ctx.R2;
                r1 = ctx.R1;
                uint lowDiff = r0 - r1;
                ctx.Z = lowDiff == 0u;
                ctx.C = r0 >= r1;
                if (ctx.C && !ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666792u, true);
                    goto L_0201B6B8;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666752u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 1, true);
                // Upper bound is the halfword at node+2, and the node is skipped when key > hi, so
                // a node matches only for lo <= key <= hi.
                ctx.R2 = Loads.Halfword(ctx.R0 + 2u);
                r0 = ctx.R1;
                r1 = ctx.R2;
                diff = r0 - r1;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = r0 >= r1;
                ctx.V = (int)((r0 ^ r1) & (r0 ^ diff)) < 0;
                if (ctx.C && !ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666792u, true);
                    goto L_0201B6B8;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666644u, true);
                // The link register is pointed at the L_0201B6B6 resume point with bit 0 set for
                // Thumb, and PushActiveCall/PopActiveCall bracket the call so the active-call
                // record names this site while FUN_0201B654 runs.
                ctx.R14 = 33666791u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33666790u);
                Funcs.FUN_0201B654(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and this site is not the resume target, the method
                // returns at once without popping its frame, letting the unwind continue outward.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33666790u)) {
                    return;
                }

                // Match epilogue: R0 is left as FUN_0201B654 set it; R3 and the saved return
                // address are popped from the frame built in the prologue.
                L_0201B6B6:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 1, true);
                uint top = ctx.R13;
                uint stack = top;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(stack);
                uint r14 = NTRModern.ARM9.Memory.Read32(stack + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack, 2, false);
                ctx.R13 = top + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
                // A popped address other than the entry caller is dispatched: a block start in
                // this method jumps to that label, and anything else leaves through the default
                // branch.
                if ((r14 & 4294967294u) != caller) {
                    switch (r14 & 4294967294u) {
                        case 33666774u:
                            goto L_0201B696;

                        case 33666792u:
                            goto L_0201B6B8;

                        case 33666798u:
                            goto L_0201B6BE;

                        default:
                            // Unsigned subtraction makes addresses below the method start wrap to
                            // large values, so one compare catches any address inside the method's
                            // 42 bytes that is not a known block start.
                            if ((r14 & 4294967294u) - 33666766u < 42u) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201B6CC", 33666790u, r14);
                            }

                            // The current link register is captured before IndirectJump runs the
                            // target, and TailJump receives it together with the entry caller.
                            uint callback = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, callback, caller);
                            break;
                    }
                }

                // Clears CPSR bit 5 (Thumb) and sets it from bit 0 of the return address, so the
                // caller resumes in the instruction set its return address encodes.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (r14 & 1u) << 5, 255);
                return;

                // Advances to the next node through the pointer at node+8; a nonzero pointer
                // re-enters the loop, while null falls into the not-found exit.
                L_0201B6B8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 3, true);
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                r0 = ctx.R0;
                r1 = 0u;
                diff = r0 - r1;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = r0 >= r1;
                ctx.V = (int)((r0 ^ r1) & (r0 ^ diff)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666774u, true);
                    goto L_0201B696;
                }

                // Not-found exit, reached from an empty list or the end of the chain;
                // ReadWordCycles charges a word read at 33666804 for the constant, whose value is
                // written directly.
                L_0201B6BE:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33666804u);
                ctx.R0 = 65535u;
                sp = ctx.R13;
                stack = sp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(stack);
                uint target = NTRModern.ARM9.Memory.Read32(stack + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack, 2, false);
                ctx.R13 = sp + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // Same return dispatch as the match epilogue, but reporting 33666800 as the jump
                // site.
                if ((target & 4294967294u) != caller) {
                    switch (target & 4294967294u) {
                        case 33666774u:
                            goto L_0201B696;

                        case 33666792u:
                            goto L_0201B6B8;

                        case 33666798u:
                            goto L_0201B6BE;

                        default:
                            if ((target & 4294967294u) - 33666766u < 42u) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201B6CC", 33666800u, target);
                            }

                            uint callback = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, callback, caller);
                            break;
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }

            /// <summary>
            /// Searches the list for the first node with lo &lt;= R1 &lt;= hi and returns in R0 the
            /// address node + 8 + 3*(key - lo); with an empty list or no match it returns the
            /// object address plus 4. It pushes R3 and R4 rather than the link register, so its
            /// return uses the live R14.
            /// </summary>
            public static void FUN_0201B6F8(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33666808u);
                uint caller = ctx.R14 & 4294967294u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666818u)) {
                        goto L_0201B702;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666844u)) {
                        goto L_0201B71C;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33666850u)) {
                        goto L_0201B722;
                    }
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666784u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33666816u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33666808u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33666808u);
                }

                // The frame holds R3 and R4; R4 is restored at each exit because it is used here
                // to keep the object address.
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8u;
                // R4 keeps the object address for the whole search because the fallback result is
                // computed from it.
                ctx.R4 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R4 + 12u);
                uint r3 = ctx.R3;
                // Only Z is updated, and a null head branches directly to the fallback exit.
                ctx.Z = r3 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666850u, true);
                    goto L_0201B722;
                }

                L_0201B702:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666816u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33666818u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33666818u);
                }

                // The local named r14 is a scratch copy of the lower bound, not the link register;
                // a node is skipped when lo > key.
                ctx.R2 = Loads.Halfword(ctx.R3);
                uint r14 = ctx.R2;
                uint r1 = ctx.R1;
                uint lowDiff = r14 - r1;
                ctx.Z = lowDiff == 0u;
                ctx.C = r14 >= r1;
                if (ctx.C && !ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666844u, true);
                    goto L_0201B71C;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666816u, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R3 + 2u);
                r14 = ctx.R1;
                uint r0 = ctx.R0;
                uint highDiff = r14 - r0;
                ctx.Z = highDiff == 0u;
                ctx.C = r14 >= r0;
                // Skips the node when key is above the upper bound held in R0, so a match again
                // means lo <= key <= hi.
                if (ctx.C && !ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666844u, true);
                    goto L_0201B71C;
                }

                // Computes node + 8 + 3*(key - lo) as (key-lo) + 2*(key-lo) added to node+8. For
                // node N, lo=32 and key=35: R1=3, R0=6, then 9, and the result is N+17.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33666816u, 7, true);
                ctx.R1 = ctx.R1 - ctx.R2;
                ctx.R0 = ctx.R1 << 1;
                ctx.R3 = ctx.R3 + 8u;
                ctx.R0 = ctx.R1 + ctx.R0;
                r1 = ctx.R3;
                r0 = ctx.R0;
                r3 = r1 + r0;
                // Flags follow an ADDS of R3 and R0, with C as the unsigned carry out (sum smaller
                // than the first operand).
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0u;
                ctx.C = r3 < r1;
                ctx.V = (int)((r1 ^ r3) & (r0 ^ r3)) < 0;
                ctx.R0 = r3;
                uint top = ctx.R13;
                uint stack = top;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(stack);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(stack + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack, 2, false);
                ctx.R13 = top + 8u;
                // The return address is read from the live link register, since this method never
                // saved it on the stack.
                r14 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
                if ((r14 & 4294967294u) != caller) {
                    switch (r14 & 4294967294u) {
                        case 33666818u:
                            goto L_0201B702;

                        case 33666844u:
                            goto L_0201B71C;

                        case 33666850u:
                            goto L_0201B722;

                        default:
                            if ((r14 & 4294967294u) - 33666810u < 46u) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201B6F8", 33666842u, r14);
                            }

                            uint callback = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, callback, caller);
                            break;
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;

                // In these nodes the next pointer is at offset 4, not 8 as in FUN_0201B6CC; null
                // ends the search and falls into the fallback.
                L_0201B71C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33666816u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33666848u, 1, true);
                ctx.R3 = Loads.Word(ctx.R3 + 4u);
                uint next = ctx.R3;
                ctx.Z = next == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666818u, true);
                    goto L_0201B702;
                }

                // Fallback exit returns the object address plus 4 with ADDS flags, so an object at
                // 1000 yields 1004; R3 and R4 are then restored from the frame.
                L_0201B722:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33666848u, 3, true);
                uint ip = ctx.R4;
                uint step = 4u;
                r14 = ip + step;
                ctx.N = (int)r14 < 0;
                ctx.Z = r14 == 0u;
                ctx.C = r14 < ip;
                ctx.V = (int)((ip ^ r14) & (step ^ r14)) < 0;
                ctx.R0 = r14;
                uint exitTop = ctx.R13;
                uint exitStack = exitTop;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(exitStack);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(exitStack + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(exitStack, 2, false);
                ctx.R13 = exitTop + 8u;
                uint lr = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr, (lr & 1u) != 0u);
                if ((lr & 4294967294u) != caller) {
                    switch (lr & 4294967294u) {
                        case 33666818u:
                            goto L_0201B702;

                        case 33666844u:
                            goto L_0201B71C;

                        case 33666850u:
                            goto L_0201B722;

                        default:
                            // Addresses inside the method's 46 bytes that are not block starts
                            // raise JumpError, here reporting 33666854 as the jump site.
                            if ((lr & 4294967294u) - 33666810u < 46u) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201B6F8", 33666854u, lr);
                            }

                            uint callback = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, callback, caller);
                            break;
                    }
                }

                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
