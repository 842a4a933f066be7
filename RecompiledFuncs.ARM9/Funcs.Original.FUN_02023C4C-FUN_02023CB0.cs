/*
 * Two routines at 0x02023C4C and 0x02023CB0 run here as state machines over a RecompContext: each
 * block of ARM code is one switch case keyed by its address, and a loop dispatches blocks until
 * the routine returns. Both take an object pointer in R0 and store a constant into its first word.
 * When the word at offset 4 is nonzero, they walk three singly linked lists hanging from offsets
 * 188, 192 and 172, pass each node to FUN_02026CE8, and then clear offset 4. Both then pass the
 * object address plus 12 to FUN_0202E040 and return the object pointer in R0; FUN_02023CB0 also
 * passes the object to FUN_0205799C before returning. Scheduler.Cycles is charged per block, and
 * pending events are handled at the entry and at each loop body. The Recomp resume and active-call
 * hooks let a run stop inside a call and later re-enter at the block after it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Addresses where a suspended run of FUN_02023C4C may re-enter. They are the
            /// branch-target blocks plus the block right after each of the four calls, such as
            /// 0x02023c6e after the first FUN_02026CE8 call. The entry block is absent, so a run
            /// with no matching point starts at the top.
            /// </summary>
            private static readonly uint[] ResumePoints_02023C4C =
            {
                0x02023c68u, 0x02023c6eu, 0x02023c70u, 0x02023c76u, 0x02023c7eu, 0x02023c80u,
                0x02023c86u, 0x02023c8cu, 0x02023c92u, 0x02023ca0u, 0x02023ca8u,
            };

            /// <summary>
            /// Same role for FUN_02023CB0. It has twelve entries because this routine makes a fifth
            /// call, to FUN_0205799C, whose return block 0x02023d12 is the last entry.
            /// </summary>
            private static readonly uint[] ResumePoints_02023CB0 =
            {
                0x02023cccu, 0x02023cd2u, 0x02023cd4u, 0x02023cdau, 0x02023ce2u, 0x02023ce4u,
                0x02023ceau, 0x02023cf0u, 0x02023cf6u, 0x02023d04u, 0x02023d0cu, 0x02023d12u,
            };

            /// <summary>
            /// Runs the routine at 0x02023C4C with the object pointer in R0 and returns that same
            /// pointer in R0. R4 to R6 serve as scratch and are restored from the frame pushed on
            /// entry, so on an ordinary return the caller sees them unchanged.
            /// </summary>
            public static void FUN_02023C4C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02023c4cu);
                // The caller's return address with the Thumb bit cleared; the final pop compares
                // against it to tell an ordinary return from a jump elsewhere. It is read before
                // any resume is chosen, so on re-entry it reflects R14 as the context holds it at
                // that moment.
                var returnTarget = ctx.R14 & ~1u;
                var block = 0x02023c4cu;
                // When a resume is pending, the first listed point that TakePendingResume accepts
                // becomes the starting block. A resumed run skips the entry block, so the push and
                // the R5 setup there do not run, and later blocks use R5 and the frame at R13 as
                // found in ctx.
                if (Recomp.HasPendingResume)
                {
                    foreach (var resumePoint in ResumePoints_02023C4C)
                    {
                        if (Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Each case sets block and breaks out of the switch, which loops back here. Only
                // the final case leaves normally, by return; the call blocks may also return early
                // while unwinding.
                while (true)
                {
                    switch (block)
                    {
                        case 0x02023c4cu:
                        {
                            // Charges the fetch of this block's instructions before anything runs,
                            // so the event check below already includes this block's cost.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c40u, 7, true);
                            Recomp.NoteBlock(ctx, 0x02023c4cu);
                            // Events are handled only in blocks that call NoteBlock: the entry and
                            // the three loop bodies. The compare and hand-off blocks run without a
                            // check, but each loop iteration still passes one check.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023c4cu); }
                            // push {r4, r5, r6, lr}
                            var r13 = ctx.R13;
                            // The four registers are stored at ascending addresses below the old
                            // stack pointer, R4 lowest and R14 highest, which is the layout the
                            // pop in the last block reads back. The sequential-access saving for
                            // the four writes is taken off the cycle count once.
                            var tmp = r13 - 16u;
                            Memory.Write32(tmp, ctx.R4);
                            Memory.Write32(tmp + 4u, ctx.R5);
                            Memory.Write32(tmp + 8u, ctx.R6);
                            Memory.Write32(tmp + 12u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, true);
                            ctx.R13 = r13 - 16u;
                            // R5 holds the object pointer for the rest of the routine; every field
                            // access and the returned R0 go through it.
                            ctx.R5 = ctx.R0;
                            // Charges a word read at 0x02023cac before the constant is put in R0
                            // and stored as the object's first word, overwriting whatever was
                            // there.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023cacu);
                            ctx.R0 = 0x020fa9fcu;
                            Memory.Write32(ctx.R5, ctx.R0);
                            // The word at offset 4 gates the cleanup. Zero skips all three list
                            // walks and goes straight to the call on offset 12, leaving offset 4
                            // unchanged.
                            ctx.R0 = Loads.Word(ctx.R5 + 4u);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023ca0u, true);
                                block = 0x02023ca0u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c40u, 3, true) + CPUTiming.FetchCycles(0x02023c60u, 4, true);
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R5;
                            // R0 gets the head of the list at offset 188 and R4 the head at offset
                            // 192. Both are walked to null, but in this routine only the head at
                            // offset 172 is ever written back.
                            ctx.R0 = ctx.R0 + 188u;
                            ctx.R1 = ctx.R1 + 192u;
                            ctx.R0 = Loads.Word(ctx.R0);
                            ctx.R4 = Loads.Word(ctx.R1);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c70u, true);
                            block = 0x02023c70u;
                            break;
                        }
                        case 0x02023c68u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 3, true);
                            Recomp.NoteBlock(ctx, 0x02023c68u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023c68u); }
                            // The link at offset 4 of the current node is saved in R6 before the
                            // node goes to FUN_02026CE8, so the walk continues from the value read
                            // before the call, whatever the call does to the node.
                            ctx.R6 = Loads.Word(ctx.R0 + 4u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            // R14 gets the Thumb return address, one more than the even address
                            // pushed as the active call; both name block 0x02023c6e.
                            ctx.R14 = 0x02023c6fu;
                            Recomp.PushActiveCall(0x02023c6eu);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            // If the call left the run unwinding and this site does not accept the
                            // resume, the routine exits at once without popping its frame.
                            // Otherwise execution continues in the block after the call.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023c6eu)) return;
                            block = 0x02023c6eu;
                            break;
                        }
                        case 0x02023c6eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 1, true);
                            // Makes the saved link the current node; a null link ends the walk at
                            // the next compare.
                            ctx.R0 = ctx.R6;
                            block = 0x02023c70u;
                            break;
                        }
                        case 0x02023c70u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 2, true);
                            // cmp r0, #0
                            var rn = ctx.R0;
                            // Comparing with zero sets Z when R0 is null. Because the subtrahend
                            // is zero, C always comes out set and V clear, and only Z decides the
                            // branch.
                            var shifter_operand = 0u;
                            uint result = rn - shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = rn >= shifter_operand;
                            ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                            // A nonzero R0 loops back to the body at 0x02023c68. A null ends the
                            // list from offset 188 and moves on to the list from offset 192 held
                            // in R4.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c68u, true);
                                block = 0x02023c68u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c80u, true);
                            block = 0x02023c80u;
                            break;
                        }
                        case 0x02023c76u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 4, true);
                            Recomp.NoteBlock(ctx, 0x02023c76u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023c76u); }
                            // adds r0, r4, #0
                            var rn = ctx.R4;
                            var shifter_operand = 0u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            // The second list links through offset 8 rather than 4; its next node
                            // is likewise saved in R6 before the call.
                            ctx.R6 = Loads.Word(ctx.R4 + 8u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            ctx.R14 = 0x02023c7fu;
                            Recomp.PushActiveCall(0x02023c7eu);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023c7eu)) return;
                            block = 0x02023c7eu;
                            break;
                        }
                        case 0x02023c7eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c60u, 1, true);
                            ctx.R4 = ctx.R6;
                            block = 0x02023c80u;
                            break;
                        }
                        case 0x02023c80u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 2, true);
                            // Z is set directly from R4, with no compare step. For example, R4 = 0
                            // on the first arrival means the list at offset 192 was empty, and
                            // control goes straight to the list at offset 172.
                            ctx.Z = ctx.R4 == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c76u, true);
                                block = 0x02023c76u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c92u, true);
                            block = 0x02023c92u;
                            break;
                        }
                        case 0x02023c86u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 3, true);
                            Recomp.NoteBlock(ctx, 0x02023c86u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023c86u); }
                            // The node in R0 comes from the head at offset 172 loaded in block
                            // 0x02023c92; its link at offset 4 is kept in R4 across the call.
                            ctx.R4 = Loads.Word(ctx.R0 + 4u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            ctx.R14 = 0x02023c8du;
                            Recomp.PushActiveCall(0x02023c8cu);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023c8cu)) return;
                            block = 0x02023c8cu;
                            break;
                        }
                        case 0x02023c8cu:
                        {
                            // After the call, the saved link becomes the new head at offset 172.
                            // The list is consumed one node per pass, and the head is reloaded
                            // from memory at 0x02023c92 rather than kept in a register.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 3, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 172u;
                            Memory.Write32(ctx.R0, ctx.R4);
                            block = 0x02023c92u;
                            break;
                        }
                        case 0x02023c92u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 5, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 172u;
                            // Each pass re-reads the head from the object. For example, a list of
                            // nodes A then B, with B's link null, takes two passes and ends with
                            // offset 172 at zero.
                            ctx.R0 = Loads.Word(ctx.R0);
                            // cmp r0, #0
                            var rn = ctx.R0;
                            var shifter_operand = 0u;
                            uint result = rn - shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = rn >= shifter_operand;
                            ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023c86u, true);
                                block = 0x02023c86u;
                                break;
                            }
                            // Once all three walks end, the word at offset 4 is cleared. That is
                            // the word tested on entry, so a later call on the same object skips
                            // the walks unless something sets it again.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023c80u, 2, true);
                            ctx.R0 = 0u;
                            Memory.Write32(ctx.R5 + 4u, ctx.R0);
                            block = 0x02023ca0u;
                            break;
                        }
                        case 0x02023ca0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ca0u, 4, true);
                            ctx.R0 = ctx.R5;
                            // adds r0, r0, #0xc
                            var rn = ctx.R0;
                            // R0 becomes the address of offset 12 for FUN_0202E040. C is set only
                            // if the addition wraps: R5 = 0xFFFFFFF8 gives R0 = 4 with C set. No
                            // flag is tested before the call.
                            var shifter_operand = 12u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040u, true);
                            ctx.R14 = 0x02023ca9u;
                            Recomp.PushActiveCall(0x02023ca8u);
                            Funcs.FUN_0202E040(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023ca8u)) return;
                            block = 0x02023ca8u;
                            break;
                        }
                        case 0x02023ca8u:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02023ca0u, 2, true);
                            // adds r0, r5, #0
                            var rn = ctx.R5;
                            var shifter_operand = 0u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            // pop {r4, r5, r6, pc}
                            var r13 = ctx.R13;
                            var tmp = r13;
                            ctx.R4 = Memory.Read32(tmp);
                            ctx.R5 = Memory.Read32(tmp + 4u);
                            ctx.R6 = Memory.Read32(tmp + 8u);
                            var returnAddress = Memory.Read32(tmp + 12u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, false);
                            ctx.R13 = r13 + 16u;
                            // The jump cost depends on whether the popped address is odd, that is,
                            // a return into Thumb code.
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                            var target = returnAddress & 0xFFFFFFFEu;
                            // A popped address equal to the entry's R14, ignoring bit 0, is an
                            // ordinary return and goes straight to the CPSR update.
                            if (target != returnTarget)
                            {
                                // A popped address that is one of this routine's branch-target
                                // blocks is followed by re-dispatching; continue restarts the
                                // while loop without leaving the method.
                                switch (target)
                                {
                                    case 0x02023c68u:
                                    case 0x02023c70u:
                                    case 0x02023c76u:
                                    case 0x02023c80u:
                                    case 0x02023c86u:
                                    case 0x02023c92u:
                                    case 0x02023ca0u:
                                        block = target;
                                        continue;
                                }
                                // Unsigned subtraction makes this a range check for 0x02023c4e
                                // through 0x02023caf. Any other address inside that range, such as
                                // the call return point 0x02023c6e (offset 0x20), is not a valid
                                // target and throws. An address below the start wraps to a huge
                                // value, so 0x02023c4c itself fails the test and is jumped to like
                                // outside code.
                                if (target - 0x02023c4eu < 0x62u)
                                {
                                    throw Recomp.JumpError("FUN_02023C4C", 0x02023caau, returnAddress);
                                }
                                // R14 is captured before IndirectJump runs code at the popped
                                // address, then handed to TailJump with the original return
                                // target; afterwards the method still sets CPSR and returns.
                                var a = ctx.R14;
                                Recomp.IndirectJump(ctx, returnAddress);
                                Recomp.TailJump(ctx, a, returnTarget);
                            }
                            // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from
                            // bit 0 of the return address, so an odd return address leaves
                            // Thumb state on and an even one leaves it off.
                            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((returnAddress & 1u) << 5), 0xFF);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Same flow as FUN_02023C4C on the object in R0, with one more call: after
            /// FUN_0202E040 on offset 12, it passes the object itself to FUN_0205799C. It still
            /// returns the object pointer in R0.
            /// </summary>
            public static void FUN_02023CB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02023cb0u);
                // Return target captured before a resume point is chosen, as in FUN_02023C4C, for
                // the comparison in the last block.
                var returnTarget = ctx.R14 & ~1u;
                var block = 0x02023cb0u;
                if (Recomp.HasPendingResume)
                {
                    foreach (var resumePoint in ResumePoints_02023CB0)
                    {
                        if (Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                while (true)
                {
                    switch (block)
                    {
                        case 0x02023cb0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ca0u, 7, true);
                            Recomp.NoteBlock(ctx, 0x02023cb0u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023cb0u); }
                            // push {r4, r5, r6, lr}
                            var r13 = ctx.R13;
                            var tmp = r13 - 16u;
                            Memory.Write32(tmp, ctx.R4);
                            Memory.Write32(tmp + 4u, ctx.R5);
                            Memory.Write32(tmp + 8u, ctx.R6);
                            Memory.Write32(tmp + 12u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, true);
                            ctx.R13 = r13 - 16u;
                            ctx.R5 = ctx.R0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02023d18u);
                            // Stores the same constant as FUN_02023C4C into the object's first
                            // word, after charging the word read at 0x02023d18.
                            ctx.R0 = 0x020fa9fcu;
                            Memory.Write32(ctx.R5, ctx.R0);
                            // A zero word at offset 4 skips to 0x02023d04, so FUN_0202E040 and
                            // FUN_0205799C still both run even when there is nothing to walk.
                            ctx.R0 = Loads.Word(ctx.R5 + 4u);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023d04u, true);
                                block = 0x02023d04u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ca0u, 1, true) + CPUTiming.FetchCycles(0x02023cc0u, 6, true);
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R5;
                            ctx.R0 = ctx.R0 + 188u;
                            ctx.R1 = ctx.R1 + 192u;
                            ctx.R0 = Loads.Word(ctx.R0);
                            // R0 gets the head at offset 188 for the loop at 0x02023cd4, and R4
                            // the head at offset 192 for the loop at 0x02023ce4.
                            ctx.R4 = Loads.Word(ctx.R1);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023cd4u, true);
                            block = 0x02023cd4u;
                            break;
                        }
                        case 0x02023cccu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023cc0u, 3, true);
                            Recomp.NoteBlock(ctx, 0x02023cccu);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023cccu); }
                            // The link at offset 4 is saved in R6 before the node is passed to
                            // FUN_02026CE8.
                            ctx.R6 = Loads.Word(ctx.R0 + 4u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            ctx.R14 = 0x02023cd3u;
                            Recomp.PushActiveCall(0x02023cd2u);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            // Same unwinding exit as the other call sites: leave without popping
                            // unless this site accepts the resume.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023cd2u)) return;
                            block = 0x02023cd2u;
                            break;
                        }
                        case 0x02023cd2u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023cc0u, 1, true);
                            ctx.R0 = ctx.R6;
                            block = 0x02023cd4u;
                            break;
                        }
                        case 0x02023cd4u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023cc0u, 2, true);
                            // cmp r0, #0
                            var rn = ctx.R0;
                            var shifter_operand = 0u;
                            uint result = rn - shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = rn >= shifter_operand;
                            ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                            // Nonzero continues with the next node from the list at offset 188;
                            // null falls through to the offset 192 walk.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023cccu, true);
                                block = 0x02023cccu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023cc0u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023ce4u, true);
                            block = 0x02023ce4u;
                            break;
                        }
                        case 0x02023cdau:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023cc0u, 3, true) + CPUTiming.FetchCycles(0x02023ce0u, 1, true);
                            Recomp.NoteBlock(ctx, 0x02023cdau);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023cdau); }
                            // adds r0, r4, #0
                            var rn = ctx.R4;
                            var shifter_operand = 0u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            // In the offset 192 list, each node's link is at offset 8 and is kept
                            // in R6 across the call.
                            ctx.R6 = Loads.Word(ctx.R4 + 8u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            ctx.R14 = 0x02023ce3u;
                            Recomp.PushActiveCall(0x02023ce2u);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023ce2u)) return;
                            block = 0x02023ce2u;
                            break;
                        }
                        case 0x02023ce2u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 1, true);
                            ctx.R4 = ctx.R6;
                            block = 0x02023ce4u;
                            break;
                        }
                        case 0x02023ce4u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 2, true);
                            // R4 = 0 means the offset 192 list is exhausted; control then moves to
                            // the head at offset 172.
                            ctx.Z = ctx.R4 == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023cdau, true);
                                block = 0x02023cdau;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023cf6u, true);
                            block = 0x02023cf6u;
                            break;
                        }
                        case 0x02023ceau:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 3, true);
                            Recomp.NoteBlock(ctx, 0x02023ceau);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02023ceau); }
                            // Takes the node at the head of the list at offset 172 and keeps its
                            // link in R4 for the write-back at 0x02023cf0.
                            ctx.R4 = Loads.Word(ctx.R0 + 4u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                            ctx.R14 = 0x02023cf1u;
                            Recomp.PushActiveCall(0x02023cf0u);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023cf0u)) return;
                            block = 0x02023cf0u;
                            break;
                        }
                        case 0x02023cf0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 3, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 172u;
                            // Because the link is written back only after the call, the head still
                            // names the current node while FUN_02026CE8 runs.
                            Memory.Write32(ctx.R0, ctx.R4);
                            block = 0x02023cf6u;
                            break;
                        }
                        case 0x02023cf6u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023ce0u, 5, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 172u;
                            ctx.R0 = Loads.Word(ctx.R0);
                            // cmp r0, #0
                            var rn = ctx.R0;
                            var shifter_operand = 0u;
                            uint result = rn - shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = rn >= shifter_operand;
                            ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023ceau, true);
                                block = 0x02023ceau;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d00u, 2, true);
                            ctx.R0 = 0u;
                            // Clears the gate word at offset 4 after the three walks, as
                            // FUN_02023C4C does.
                            Memory.Write32(ctx.R5 + 4u, ctx.R0);
                            block = 0x02023d04u;
                            break;
                        }
                        case 0x02023d04u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d00u, 4, true);
                            ctx.R0 = ctx.R5;
                            // adds r0, r0, #0xc
                            var rn = ctx.R0;
                            var shifter_operand = 12u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040u, true);
                            // R0 is the object plus 12 for FUN_0202E040; the flags from the add
                            // are not tested.
                            ctx.R14 = 0x02023d0du;
                            Recomp.PushActiveCall(0x02023d0cu);
                            Funcs.FUN_0202E040(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023d0cu)) return;
                            block = 0x02023d0cu;
                            break;
                        }
                        case 0x02023d0cu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023d00u, 3, true);
                            // adds r0, r5, #0
                            var rn = ctx.R5;
                            var shifter_operand = 0u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
                            ctx.R14 = 0x02023d13u;
                            Recomp.PushActiveCall(0x02023d12u);
                            Funcs.FUN_0205799C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023d12u)) return;
                            block = 0x02023d12u;
                            break;
                        }
                        case 0x02023d12u:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02023d00u, 2, true);
                            // adds r0, r5, #0
                            var rn = ctx.R5;
                            var shifter_operand = 0u;
                            uint result = rn + shifter_operand;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = result < rn;
                            ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                            ctx.R0 = result;
                            // pop {r4, r5, r6, pc}
                            var r13 = ctx.R13;
                            var tmp = r13;
                            ctx.R4 = Memory.Read32(tmp);
                            ctx.R5 = Memory.Read32(tmp + 4u);
                            ctx.R6 = Memory.Read32(tmp + 8u);
                            var returnAddress = Memory.Read32(tmp + 12u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, false);
                            ctx.R13 = r13 + 16u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                            var target = returnAddress & 0xFFFFFFFEu;
                            // A return address that does not match takes the same path as in
                            // FUN_02023C4C, using this routine's own block list.
                            if (target != returnTarget)
                            {
                                switch (target)
                                {
                                    case 0x02023cccu:
                                    case 0x02023cd4u:
                                    case 0x02023cdau:
                                    case 0x02023ce4u:
                                    case 0x02023ceau:
                                    case 0x02023cf6u:
                                    case 0x02023d04u:
                                        block = target;
                                        continue;
                                }
                                // Covers 0x02023cb2 through 0x02023d1b. For example, the call
                                // return point 0x02023cd2 gives 0x20, below 0x6a, and throws,
                                // while the entry 0x02023cb0 wraps and goes to IndirectJump.
                                if (target - 0x02023cb2u < 0x6au)
                                {
                                    throw Recomp.JumpError("FUN_02023CB0", 0x02023d14u, returnAddress);
                                }
                                var a = ctx.R14;
                                Recomp.IndirectJump(ctx, returnAddress);
                                Recomp.TailJump(ctx, a, returnTarget);
                            }
                            // Sets the Thumb bit from bit 0 of the popped address, as in the first
                            // routine's final block.
                            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((returnAddress & 1u) << 5), 0xFF);
                            return;
                        }
                    }
                }
            }
        }
    }
}
