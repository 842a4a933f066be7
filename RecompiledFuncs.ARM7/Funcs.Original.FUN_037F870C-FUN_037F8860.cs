/*
 * Emulated ARM7 routines that keep a doubly linked list of blocks, each with a 12-byte header:
 * link words at +0 and +4, a halfword at +8 matched against the list's halfword at +10, and a
 * halfword tag at +10. FUN_037F870C checks a node's tag and owner, then unlinks it and decrements
 * the list's halfword count at +8. FUN_037F8860 runs that check and unlink, then hands the node to
 * a routine chosen by a mode word at +380 of a global structure. FUN_037F87C8 gets a new block
 * through the same mode word, and control then falls into FUN_037F8828, which stamps the header
 * and passes list and block to FUN_037F894C. FUN_037F8824, FUN_037F8828 and static_1_037F8850 push
 * nothing; they pop the 16-byte frame FUN_037F87C8 pushed, so they are only valid as its
 * continuations.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 = list and R1 = node and returns a code in R0. It returns 0 after unlinking,
        /// and 1 if the node's tag at +10 differs from the word at 0x037F87C4. It returns 2 if the
        /// node's halfword at +8 differs from the list's at +10. A node that fails either check is
        /// left untouched.
        /// </summary>
        public static void FUN_037F870C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F870Cu);
            // Bit 0 (Thumb state) is dropped so the popped return address can be compared with
            // this value at exit; a mismatch means the stacked R14 was changed.
            uint expectedReturn = ctx.R14 & ~1U;
            // With a resume pending, control jumps straight to the label for the saved address
            // instead of rerunning the prologue, because the frame pushed earlier is still on the
            // emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F874Cu)) goto Resume_0;
                if (Recomp.TakePendingResume(0x037F87ACu)) goto Resume_1;
                if (Recomp.TakePendingResume(0x037F87B8u)) goto Resume_2;
                if (Recomp.TakePendingResume(0x037F87BCu)) goto Label_3;
            }
            // The block's cycle cost is charged before the event check, so an event that falls due
            // within this block is serviced at its start.
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x037F870Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F870Cu);
            }
            uint R13_2 = ctx.R13;
            // Pushes R4, R5, R6 and R14 as four words from R13-16 up to R13-4; the pop at Label_3
            // reads them back in the same order.
            uint addr6 = R13_2 - 16U;
            Memory.Write32(addr6, ctx.R4);
            Memory.Write32(addr6 + 4U, ctx.R5);
            Memory.Write32(addr6 + 8U, ctx.R6);
            Memory.Write32(addr6 + 12U, ctx.R14);
            // The four stores are consecutive words, so the saving reported by SequentialSaving is
            // taken back off the cycles charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr6, 4);
            ctx.R13 = R13_2 - 16;
            // R4 holds the node and R5 the list for the rest of the routine, because R0 to R2 are
            // reused for loads and for the calls.
            ctx.R4 = ctx.R1;
            ctx.R2 = Loads.Halfword(ctx.R4 + 10U);
            ctx.R1 = Loads.Word(0x037F87C4u);
            ctx.R5 = ctx.R0;
            {
                // Compare block: all four flags are stored in ctx, but only Z is tested here.
                uint tmp1 = ctx.R2;
                uint tmp2 = ctx.R1;
                uint result0 = tmp1 - tmp2;
                ctx.N = unchecked((int)result0) < 0;
                ctx.Z = result0 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result0))) < 0);
            }
            // -1 is written into link words below to mean no neighbour. R6 carries it across the
            // call because R6 was saved in the frame.
            ctx.R6 = unchecked((uint)-1);
            // Tag mismatch: returns 1 through the shared epilogue.
            if (!ctx.Z)
            {
                ctx.R0 = 1;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto Label_3;
            }
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword(ctx.R4 + 8U);
            ctx.R0 = Loads.Halfword(ctx.R5 + 10U);
            {
                uint tmp1 = ctx.R1;
                uint tmp2 = ctx.R0;
                uint result1 = tmp1 - tmp2;
                ctx.N = unchecked((int)result1) < 0;
                ctx.Z = result1 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result1))) < 0);
            }
            // Owner mismatch: the node's +8 halfword differs from the list's +10 halfword, so the
            // routine returns 2.
            if (!ctx.Z)
            {
                ctx.R0 = 2;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto Label_3;
            }
            Scheduler.Cycles += 4;
            // Argument 0x01000000 for FUN_037FBE0C. Its result stays in R0, which nothing below
            // overwrites before FUN_037FBDD4 is called.
            ctx.R0 = 16777216;
            Scheduler.Cycles += 4;
            // R14 is set to the return address as the ARM call would set it.
            ctx.R14 = 0x037F874Cu;
            Recomp.PushActiveCall(0x037F874Cu);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves the runtime unwinding and this address is not where it resumes,
            // the routine returns at once so the unwinding reaches an outer frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F874Cu)) return;
        Resume_0:            Scheduler.Cycles += 20;
            ctx.R1 = Loads.Halfword(ctx.R5 + 8U);
            // The count is 16-bit: the write keeps the low half, and the reload decides the
            // branch. For example, 1 becomes 0 and takes the empty-list branch, 3 becomes 2 and
            // takes the unlink branch, and 0 wraps to 0xFFFF, which is non-zero.
            ctx.R1 = ctx.R1 - 1U;
            Memory.Write16(ctx.R5 + 8U, (ushort) ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 8U);
            {
                uint tmp1 = ctx.R1;
                uint tmp2 = 0;
                uint result2 = tmp1 - tmp2;
                ctx.N = unchecked((int)result2) < 0;
                ctx.Z = result2 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result2))) < 0);
            }
            // The last node was removed, so head (+0) and tail (+4) both become -1; the node's own
            // links are not read.
            if (ctx.Z)
            {
                Memory.Write32(ctx.R5, ctx.R6);
            }
            if (ctx.Z)
            {
                Memory.Write32(ctx.R5 + 4U, ctx.R6);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 14;
                // The node is the head: its next link (+4) becomes the list head, and that node's
                // +0 link is set to -1.
                ctx.R1 = Loads.Word(ctx.R5);
                {
                    uint tmp1 = ctx.R4;
                    uint tmp2 = ctx.R1;
                    uint result3 = tmp1 - tmp2;
                    ctx.N = unchecked((int)result3) < 0;
                    ctx.Z = result3 == 0;
                    ctx.C = tmp1 >= tmp2;
                    ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result3))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Word(ctx.R4 + 4U);
                }
                if (ctx.Z)
                {
                    Memory.Write32(ctx.R5, ctx.R1);
                }
                if (ctx.Z)
                {
                    Memory.Write32(ctx.R1, ctx.R6);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 22;
                    // The node is the tail: its previous link (+0) becomes the tail, and that
                    // node's +4 link is set to -1.
                    ctx.R1 = Loads.Word(ctx.R5 + 4U);
                    {
                        uint tmp1 = ctx.R4;
                        uint tmp2 = ctx.R1;
                        uint result4 = tmp1 - tmp2;
                        ctx.N = unchecked((int)result4) < 0;
                        ctx.Z = result4 == 0;
                        ctx.C = tmp1 >= tmp2;
                        ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result4))) < 0);
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        ctx.R1 = Loads.Word(ctx.R4);
                    }
                    if (ctx.Z)
                    {
                        Memory.Write32(ctx.R5 + 4U, ctx.R1);
                    }
                    if (ctx.Z)
                    {
                        Memory.Write32(ctx.R1 + 4U, ctx.R6);
                    }
                    // Middle node: the next node's +0 takes this node's +0, and the previous
                    // node's +4 takes this node's +4, which joins the two neighbours.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        ctx.R2 = Loads.Word(ctx.R4);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        ctx.R1 = Loads.Word(ctx.R4 + 4U);
                    }
                    if (!ctx.Z)
                    {
                        Memory.Write32(ctx.R1, ctx.R2);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2;
                        uint addr7 = ctx.R4;
                        ctx.R1 = Memory.Read32(addr7);
                        ctx.R2 = Memory.Read32(addr7 + 4U);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr7, 2);
                    }
                    if (!ctx.Z)
                    {
                        Memory.Write32(ctx.R1 + 4U, ctx.R2);
                    }
                }
            }
        // Clears the node's +8 halfword. A second call with the same node therefore fails the
        // owner check with 2, unless the list's +10 is also 0.
        Resume_1:            Scheduler.Cycles += 6;
            ctx.R5 = 0;
            Memory.Write16(ctx.R4 + 8U, (ushort) ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037F87B8u;
            Recomp.PushActiveCall(0x037F87B8u);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F87B8u)) return;
        Resume_2:            Scheduler.Cycles += 2;
            // R5 was zeroed above, so the routine returns 0 for success.
            ctx.R0 = ctx.R5;
        Label_3:
            while (true)
            {
                Scheduler.Cycles += 6;
                uint R13_0 = ctx.R13;
                uint addr8 = R13_0;
                ctx.R4 = Memory.Read32(addr8);
                ctx.R5 = Memory.Read32(addr8 + 4U);
                ctx.R6 = Memory.Read32(addr8 + 8U);
                ctx.R14 = Memory.Read32(addr8 + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr8, 4);
                ctx.R13 = R13_0 + 16;
                uint retTarget9 = ctx.R14;
                // Charges the cycles for the branch back, with Thumb state taken from bit 0 of the
                // target.
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget9, (retTarget9 & 1) != 0);
                if ((retTarget9 & ~1U) != expectedReturn)
                {
                    switch (retTarget9 & ~1U)
                    {
                        case 0x037F87ACu:
                        {
                            goto Resume_1;
                        }

                        case 0x037F87BCu:
                        {
                            goto Label_3;
                        }

                        default:
                        {
                            break;
                        }
                    }
                    // The unsigned subtraction tests 0x037F870E <= target < 0x037F87C4 in a single
                    // compare; targets below the start wrap to large values and fail it.
                    if (unchecked((retTarget9 & ~1U) - 0x037F870EU) < 0xB6U)
                    {
                        throw Recomp.JumpError($"FUN_037F870C", 0x037F87C0U, retTarget9);
                    }
                    uint indirectTarget10 = ctx.R14;
                    // A return outside this routine goes to IndirectJump, and TailJump then
                    // continues from the saved R14 against expectedReturn.
                    Recomp.IndirectJump(ctx, retTarget9);
                    Recomp.TailJump(ctx, indirectTarget10, expectedReturn);
                }
                break;
            }
            // Sets the CPSR Thumb bit (0x20) from bit 0 of the return address, as an ARM BX return
            // does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R0 = list and R1 = a size. It returns 0 at once when R1 is 0; otherwise it
        /// continues into FUN_037F8828 with the new block in R6.
        /// </summary>
        public static void FUN_037F87C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F87C8u);
            uint expectedReturn = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F8800u)) goto Resume_0;
                if (Recomp.TakePendingResume(0x037F8810u)) goto Resume_1;
                if (Recomp.TakePendingResume(0x037F8814u)) goto Label_2;
                if (Recomp.TakePendingResume(0x037F8824u)) goto Label_3;
            }
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x037F87C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F87C8u);
            }
            uint R13_2 = ctx.R13;
            uint addr6 = R13_2 - 16U;
            Memory.Write32(addr6, ctx.R4);
            Memory.Write32(addr6 + 4U, ctx.R5);
            Memory.Write32(addr6 + 8U, ctx.R6);
            Memory.Write32(addr6 + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr6, 4);
            ctx.R13 = R13_2 - 16;
            // R2 is a literal pointer and R1 its target, the structure whose +380 word selects how
            // the block is obtained.
            ctx.R2 = Loads.Word(0x037F8858U);
            {
                // MOVS copies R1 to R3 and sets only N and Z; C and V keep their previous values.
                uint tmp1 = ctx.R1;
                uint result0 = tmp1;
                ctx.N = unchecked((int)result0) < 0;
                ctx.Z = result0 == 0;
                ctx.R3 = tmp1;
            }
            ctx.R1 = Loads.Word(ctx.R2);
            // R5 = 0 and R4 = list survive into FUN_037F8828, which writes R5 into the header and
            // passes R4 on.
            ctx.R5 = 0;
            ctx.R4 = ctx.R0;
            if (ctx.Z)
            {
                ctx.R0 = ctx.R5;
            }
            // Zero size: returns 0 by handing control to the bare epilogue at static_1_037F8850.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                uint indirectTarget11 = ctx.R14;
                Funcs.static_1_037F8850(ctx);
                Recomp.TailJump(ctx, indirectTarget11, expectedReturn);
                return;
            }
            Scheduler.Cycles += 8;
            // Mode word: 0 calls FUN_037FD380, 1 calls through the function pointer at +384, and
            // any other value goes straight to FUN_037F8828 with no call.
            ctx.R0 = Loads.Word(ctx.R1 + 380U);
            {
                uint tmp1 = ctx.R0;
                uint tmp2 = 0;
                uint result1 = tmp1 - tmp2;
                ctx.N = unchecked((int)result1) < 0;
                ctx.Z = result1 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result1))) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                {
                    uint tmp3 = ctx.R0;
                    uint tmp4 = 1;
                    uint result2 = tmp3 - tmp4;
                    ctx.N = unchecked((int)result2) < 0;
                    ctx.Z = result2 == 0;
                    ctx.C = tmp3 >= tmp4;
                    ctx.V = unchecked(((int)((tmp3 ^ tmp4) & (tmp3 ^ result2))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto Label_2;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                uint indirectTarget12 = ctx.R14;
                Funcs.FUN_037F8828(ctx);
                Recomp.TailJump(ctx, indirectTarget12, expectedReturn);
                return;
            }
        Resume_0:            Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R1 + 384U);
            ctx.R1 = Loads.Word(ctx.R1 + 388U);
            // The third argument is the size plus 12, room for the header at +0, +4, +8 and +10.
            // For example, a size of 20 passes 32.
            ctx.R2 = ctx.R3 + 12U;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037F8810u;
            Recomp.PushActiveCall(0x037F8810u);
            Funcs.FUN_037FD380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8810u)) return;
        Resume_1:            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto Label_3;
        Label_2:
            Scheduler.Cycles += 10;
            // Mode 1: the word at +384 is called as a function with R0 = size + 12. LookupFunc
            // maps that emulated address to its routine.
            ctx.R1 = Loads.Word(ctx.R1 + 384U);
            ctx.R0 = ctx.R3 + 12U;
            ctx.R14 = 0x037F8824u;
            uint branchReturn13 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchReturn13, (branchReturn13 & 1) != 0);
            ctx.R14 = 0x037F8824u;
            Recomp.LookupFunc(branchReturn13)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8824u)) return;
        Label_3:            Scheduler.Cycles += 2;
            // The obtained block in R0 moves to R6, which FUN_037F8828 tests and returns.
            ctx.R6 = ctx.R0;
            Funcs.FUN_037F8828(ctx);
        }

        /// <summary>
        /// Entry at 0x037F8824, the return point of the mode-1 call: it copies R0 into R6 and joins
        /// FUN_037F8828. It pushes nothing, so the frame of FUN_037F87C8 must still be on the
        /// stack.
        /// </summary>
        public static void FUN_037F8824(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8824u);
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 0x037F8824u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F8824u);
            }
            ctx.R6 = ctx.R0;
            Funcs.FUN_037F8828(ctx);
        }

        /// <summary>
        /// Finishes FUN_037F87C8 with R6 = block, R4 = list and R5 = 0 already set. It returns 0
        /// when the block is 0. Otherwise it writes the word from 0x037F885C to +10 and R5 to +8,
        /// calls FUN_037F894C(list, block) and returns the block.
        /// </summary>
        public static void FUN_037F8828(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8828u);
            uint expectedReturn = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F884Cu)) goto Resume_0;
                if (Recomp.TakePendingResume(0x037F8850u)) goto Label_1;
            }
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037F8828u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F8828u);
            }
            uint tmp110 = ctx.R6;
            uint tmp211 = 0;
            uint result5 = tmp110 - tmp211;
            ctx.N = unchecked((int)result5) < 0;
            ctx.Z = result5 == 0;
            ctx.C = tmp110 >= tmp211;
            ctx.V = unchecked(((int)((tmp110 ^ tmp211) & (tmp110 ^ result5))) < 0);
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto Label_1;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Word(0x037F885Cu);
            ctx.R1 = ctx.R6;
            // Halfword stores keep only the low 16 bits of each value.
            Memory.Write16(ctx.R6 + 10U, (ushort) ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write16(ctx.R6 + 8U, (ushort) ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037F884Cu;
            Recomp.PushActiveCall(0x037F884Cu);
            Funcs.FUN_037F894C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F884Cu)) return;
        Resume_0:            Scheduler.Cycles += 2;
            ctx.R0 = ctx.R6;
        Label_1:
            while (true)
            {
                Scheduler.Cycles += 6;
                uint R13_0 = ctx.R13;
                uint addr7 = R13_0;
                ctx.R4 = Memory.Read32(addr7);
                ctx.R5 = Memory.Read32(addr7 + 4U);
                ctx.R6 = Memory.Read32(addr7 + 8U);
                ctx.R14 = Memory.Read32(addr7 + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr7, 4);
                ctx.R13 = R13_0 + 16;
                uint retTarget8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget8, (retTarget8 & 1) != 0);
                if ((retTarget8 & ~1U) != expectedReturn)
                {
                    // 0x037F8850 is the start of this epilogue, so that target reruns the pop with
                    // the next frame on the stack.
                    if ((retTarget8 & ~1U) == 0x037F8850U)
                    {
                        continue;
                    }
                    // Targets from 0x037F882A to 0x037F8857 lie inside this code without being a
                    // resume point, so they throw.
                    if (unchecked((retTarget8 & ~1U) - 0x037F882AU) < 0x2EU)
                    {
                        throw Recomp.JumpError($"FUN_037F8828", 0x037F8854U, retTarget8);
                    }
                    uint indirectTarget9 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTarget8);
                    Recomp.TailJump(ctx, indirectTarget9, expectedReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Bare epilogue for the zero-size path of FUN_037F87C8. It pops that frame, routes a
        /// changed return address and restores the Thumb bit, leaving R0 as the caller set it.
        /// </summary>
        public static void static_1_037F8850(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8850u);
            uint expectedReturn = ctx.R14 & ~1U;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037F8850u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F8850u);
            }
            uint R13_0 = ctx.R13;
            uint addr6 = R13_0;
            ctx.R4 = Memory.Read32(addr6);
            ctx.R5 = Memory.Read32(addr6 + 4U);
            ctx.R6 = Memory.Read32(addr6 + 8U);
            ctx.R14 = Memory.Read32(addr6 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr6, 4);
            ctx.R13 = R13_0 + 16;
            uint retTarget7 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTarget7, (retTarget7 & 1) != 0);
            if ((retTarget7 & ~1U) != expectedReturn)
            {
                // Only targets 0x037F8852 to 0x037F8857 count as inside this epilogue.
                if (unchecked((retTarget7 & ~1U) - 0x037F8852U) < 6U)
                {
                    throw Recomp.JumpError($"static_1_037F8850", 0x037F8854U, retTarget7);
                }
                uint indirectTarget8 = ctx.R14;
                Recomp.IndirectJump(ctx, retTarget7);
                Recomp.TailJump(ctx, indirectTarget8, expectedReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R0 = list and R1 = node. It returns 1 if the node's tag at +10 differs from the
        /// word at 0x037F88DC; otherwise it returns whatever FUN_037F870C returns. The node is
        /// passed on only when that result is 0.
        /// </summary>
        public static void FUN_037F8860(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8860u);
            uint expectedReturn = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F8888u)) goto Resume_0;
                if (Recomp.TakePendingResume(0x037F88A8u)) goto Resume_1;
                if (Recomp.TakePendingResume(0x037F88B8u)) goto Resume_2;
                if (Recomp.TakePendingResume(0x037F88BCu)) goto Label_3;
                if (Recomp.TakePendingResume(0x037F88CCu)) goto Label_4;
                if (Recomp.TakePendingResume(0x037F88D0u)) goto Label_5;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x037F8860u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037F8860u);
            }
            uint R13_2 = ctx.R13;
            uint addr6 = R13_2 - 16U;
            Memory.Write32(addr6, ctx.R4);
            Memory.Write32(addr6 + 4U, ctx.R5);
            Memory.Write32(addr6 + 8U, ctx.R6);
            Memory.Write32(addr6 + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr6, 4);
            ctx.R13 = R13_2 - 16;
            ctx.R4 = ctx.R1;
            // R5 becomes the structure the word at 0x037F88D8 points to; its +380 word picks the
            // path taken after unlinking.
            ctx.R5 = Loads.Word(0x037F88D8u);
            ctx.R3 = Loads.Halfword(ctx.R4 + 10U);
            ctx.R2 = Loads.Word(0x037F88DCu);
            ctx.R5 = Loads.Word(ctx.R5);
            {
                uint tmp1 = ctx.R3;
                uint tmp2 = ctx.R2;
                uint result0 = tmp1 - tmp2;
                ctx.N = unchecked((int)result0) < 0;
                ctx.Z = result0 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result0))) < 0);
            }
            if (!ctx.Z)
            {
                ctx.R0 = 1;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto Label_5;
            }
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037F8888u;
            Recomp.PushActiveCall(0x037F8888u);
            // R0 still holds the list from entry, and R1 the node.
            Funcs.FUN_037F870C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8888u)) return;
        Resume_0:            Scheduler.Cycles += 4;
            // A non-zero result (1 or 2 from FUN_037F870C) is returned without passing the node
            // on.
            ctx.R6 = ctx.R0;
            {
                uint tmp7 = ctx.R0;
                uint result8 = tmp7;
                ctx.N = unchecked((int)result8) < 0;
                ctx.Z = result8 == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto Label_4;
            }
            Scheduler.Cycles += 8;
            // Mode 0 calls FUN_037FD494, mode 1 calls the function pointer at +388, and any other
            // value returns without a call. In each case the result is the 0 kept in R6.
            ctx.R0 = Loads.Word(ctx.R5 + 380U);
            {
                uint tmp1 = ctx.R0;
                uint tmp2 = 0;
                uint result1 = tmp1 - tmp2;
                ctx.N = unchecked((int)result1) < 0;
                ctx.Z = result1 == 0;
                ctx.C = tmp1 >= tmp2;
                ctx.V = unchecked(((int)((tmp1 ^ tmp2) & (tmp1 ^ result1))) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                {
                    uint tmp3 = ctx.R0;
                    uint tmp4 = 1;
                    uint result2 = tmp3 - tmp4;
                    ctx.N = unchecked((int)result2) < 0;
                    ctx.Z = result2 == 0;
                    ctx.C = tmp3 >= tmp4;
                    ctx.V = unchecked(((int)((tmp3 ^ tmp4) & (tmp3 ^ result2))) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto Label_3;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto Label_4;
            }
        Resume_1:            Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R5 + 384U);
            ctx.R1 = Loads.Word(ctx.R5 + 388U);
            // Same first two arguments as the mode-0 call in FUN_037F87C8, with the node in place
            // of a size.
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037F88B8u;
            Recomp.PushActiveCall(0x037F88B8u);
            Funcs.FUN_037FD494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F88B8u)) return;
        Resume_2:            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto Label_4;
        Label_3:
            Scheduler.Cycles += 10;
            // Mode 1 calls the pointer at +388 here, whereas obtaining a block in FUN_037F87C8
            // calls the one at +384.
            ctx.R1 = Loads.Word(ctx.R5 + 388U);
            ctx.R0 = ctx.R4;
            ctx.R14 = 0x037F88CCu;
            uint branchReturn9 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchReturn9, (branchReturn9 & 1) != 0);
            ctx.R14 = 0x037F88CCu;
            Recomp.LookupFunc(branchReturn9)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F88CCu)) return;
        // The return value of the call is dropped; R0 becomes the FUN_037F870C result kept in R6.
        Label_4:            Scheduler.Cycles += 2;
            ctx.R0 = ctx.R6;
        Label_5:
            while (true)
            {
                Scheduler.Cycles += 6;
                uint R13_0 = ctx.R13;
                uint addr10 = R13_0;
                ctx.R4 = Memory.Read32(addr10);
                ctx.R5 = Memory.Read32(addr10 + 4U);
                ctx.R6 = Memory.Read32(addr10 + 8U);
                ctx.R14 = Memory.Read32(addr10 + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr10, 4);
                ctx.R13 = R13_0 + 16;
                uint retTarget11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget11, (retTarget11 & 1) != 0);
                if ((retTarget11 & ~1U) != expectedReturn)
                {
                    switch (retTarget11 & ~1U)
                    {
                        case 0x037F88A8u:
                        {
                            goto Resume_1;
                        }

                        case 0x037F88BCu:
                        {
                            goto Label_3;
                        }

                        case 0x037F88CCu:
                        {
                            goto Label_4;
                        }

                        case 0x037F88D0u:
                        {
                            goto Label_5;
                        }

                        default:
                        {
                            break;
                        }
                    }
                    // Targets from 0x037F8862 to 0x037F88D7 that are not resume points throw.
                    if (unchecked((retTarget11 & ~1U) - 0x037F8862U) < 0x76U)
                    {
                        throw Recomp.JumpError($"FUN_037F8860", 0x037F88D4U, retTarget11);
                    }
                    uint indirectTarget12 = ctx.R14;
                    Recomp.IndirectJump(ctx, retTarget11);
                    Recomp.TailJump(ctx, indirectTarget12, expectedReturn);
                }
                break;
            }
            // Restores Thumb state from bit 0 of the popped R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
