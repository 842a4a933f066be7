/*
 * Emulates three guest routines at fixed ARM9 addresses as C# methods. Each method works on the
 * guest registers, flags and memory held in RecompContext, adds each basic block's cost to
 * Scheduler.Cycles, and calls HandleEvents once the count reaches Scheduler.NextEvent.
 * FUN_0200616C maps an index in R0 to 0 or 1. FUN_0200618C uses that result while it unlinks the
 * structure passed in R0 from a singly linked list and rewrites the structure's flag word.
 * FUN_020061F4, when R1 is 256, waits on bit 3 of that same flag word before returning another
 * word of the structure. Both larger routines hand FUN_02004984's result to FUN_02004998, and any
 * of the three can start partway through at a listed resume point.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Addresses where FUN_0200618C can pick up execution after a call or at a loop head.
        /// TakeResumePoint tests them in this order and starts at the first one accepted.
        /// 0x020061F0 has no case of its own, so it lands in the default epilogue.
        /// </summary>
        private static readonly uint[] ResumePoints_0200618C =
        {
            0x02006196, 0x020061A8, 0x020061B2, 0x020061BA, 0x020061BE,
            0x020061CC, 0x020061D8, 0x020061EA, 0x020061F0,
        };

        /// <summary>
        /// Resume addresses for FUN_020061F4, tested in the same way. 0x02006230 has no case of its
        /// own and falls into the default epilogue, which returns R1.
        /// </summary>
        private static readonly uint[] ResumePoints_020061F4 =
        {
            0x02006204, 0x02006214, 0x0200621A, 0x02006220, 0x02006226, 0x02006230,
        };

        private static void WriteThumbState(RecompContext ctx, uint returnTarget)
        {
            // Copies bit 0 of the return address into the CPSR T bit (bit 5), so execution
            // continues in the state that the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Returns the first point, in array order, that TakePendingResume accepts. It returns
        /// entry when no resume is pending or when none of the points matches, so a pending address
        /// outside the array leaves the routine starting at its entry.
        /// </summary>
        private static uint TakeResumePoint(uint[] resumePoints, uint entry)
        {
            if (Recomp.HasPendingResume)
            {
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        return point;
                    }
                }
            }
            return entry;
        }

        /* ================= FUN_0200616C (NITRO recomp) ================= */
        public static void FUN_0200616C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200616C);
            // Keeps the caller's return address with the Thumb bit cleared, so the exit can tell a
            // normal return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;

            // A pending resume at 0x02006182 skips the range check and goes straight to the shared
            // exit, using R3 as it currently stands in the context.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02006182))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006160, 4, true);
                Recomp.NoteBlock(ctx, 0x0200616C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200616C);
                }
                // Rebases the argument by 9. An input below 9 wraps, e.g. R0 = 8 gives 0xFFFFFFFF,
                // which the unsigned compare below treats as out of range.
                ctx.R0 = ctx.R0 - 9u;
                // R3 carries the result and stays 0 unless the bit test below succeeds.
                ctx.R3 = 0u;
                uint value = ctx.R0;
                uint limit = 26u;
                uint difference = value - limit;
                ctx.Z = difference == 0u;
                ctx.C = value >= limit;
                // Carry set with Z clear means the rebased value is unsigned higher than 26, so
                // such an index returns 0 without consulting the bit mask.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006182, true);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006160, 6, true);
                    ctx.R2 = 1u;
                    // Builds a one-bit mask from the rebased index. The index is at most 26 on
                    // this path, so the bit always fits in the word.
                    ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFFu);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006188);
                    ctx.R0 = 0x0400030F;
                    ctx.R1 = 1u;
                    // Tests the chosen bit of the constant. For R0 = 11 the index is 2, the mask
                    // is 4 and 0x0400030F & 4 = 4, so R3 becomes 1. For R0 = 13 the mask is 16,
                    // the AND gives 0 and R3 stays 0.
                    uint masked = ctx.R0 & ctx.R2;
                    ctx.Z = masked == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02006182, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006180, 1, true);
                        ctx.R3 = ctx.R1;
                    }
                }
            }

            // Shared exit: passes R3 through AddWithFlags with a zero addend into R0, then returns
            // through R14.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006180, 2, true);
                ctx.R0 = AddWithFlags(ctx, ctx.R3, 0u);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // Only an R14 that no longer matches the entry return address takes the other
                // paths. 0x02006182 re-enters this exit, and 0x0200616E..0x0200618B is rejected as
                // a jump into this routine. Lower addresses wrap past the range test, and
                // everything else goes through IndirectJump and TailJump.
                if ((target & ~1u) != returnAddress)
                {
                    if ((target & ~1u) == 0x02006182)
                    {
                        continue;
                    }
                    if ((target & ~1u) - 0x0200616Eu < 30u)
                    {
                        throw Recomp.JumpError("FUN_0200616C", 0x02006184, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                break;
            }
            WriteThumbState(ctx, ctx.R14);
        }

        /* ================= FUN_0200618C (NITRO recomp) ================= */
        public static void FUN_0200618C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200618C);
            uint returnAddress = ctx.R14 & ~1u;
            // Starts at the prologue unless a pending resume names one of the listed addresses;
            // that block then runs first with the registers as the context holds them.
            uint block = TakeResumePoint(ResumePoints_0200618C, 0x0200618C);

            // Each case emulates one basic block and sets block to its successor, and break leaves
            // the switch for the next dispatch. The default case holds the epilogue; the other
            // returns happen only when an unwind does not resume here.
            while (true)
            {
                switch (block)
                {
                    case 0x0200618C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006180, 5, true);
                        Recomp.NoteBlock(ctx, 0x0200618C);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x0200618C);
                        }
                        uint stack = ctx.R13;
                        uint frame = stack - 24u;
                        // Pushes R3-R7 and R14 into a 24-byte frame below SP, lowest register at
                        // the lowest address. The epilogue reads them back in the same order.
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stack - 24u;
                        // R5 keeps the structure pointer from R0 and R6 the second argument from
                        // R1 for the rest of the routine, since later calls overwrite R0 and R1.
                        ctx.R5 = ctx.R0;
                        ctx.R6 = AddWithFlags(ctx, ctx.R1, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                        // 0x02006197 has bit 0 set, marking a Thumb return to 0x02006196. That
                        // address is also the active call pushed here and the resume point checked
                        // afterwards.
                        ctx.R14 = 0x02006197;
                        Recomp.PushActiveCall(0x02006196);
                        Funcs.FUN_02004984(ctx);
                        Recomp.PopActiveCall();
                        // During an unwind that does not resume at 0x02006196, the method returns
                        // at once, leaving its frame and SP as they are.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006196))
                        {
                            return;
                        }
                        block = 0x02006196;
                        break;
                    }
                    case 0x02006196:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006180, 4, true);
                        // R4 is the list owner, read from offset 8 of the structure. When it is
                        // zero, the search and the clearing of [R5] are both skipped.
                        ctx.R4 = Loads.Word(ctx.R5 + 8u);
                        // Stores FUN_02004984's result at [SP], the slot that held the caller's
                        // R3. It is reloaded before FUN_02004998 runs.
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.Z = ctx.R4 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061BE, true);
                            block = 0x020061BE;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006180, 1, true) + CPUTiming.FetchCycles(0x020061A0, 4, true);
                        ctx.R0 = Loads.Word(ctx.R4 + 8u);
                        ctx.R1 = ctx.R4;
                        // R1 holds the address of the current link field, starting at owner + 8,
                        // and R0 the node it points to. An empty list goes straight to clearing
                        // the structure's own link.
                        ctx.R1 = ctx.R1 + 8u;
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061BA, true);
                            block = 0x020061BA;
                            break;
                        }
                        block = 0x020061A8;
                        break;
                    }
                    case 0x020061A8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061A0, 2, true);
                        Recomp.NoteBlock(ctx, 0x020061A8);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020061A8);
                        }
                        // A match means the current node is the structure itself. Its next pointer
                        // at [R5] is copied into the link field that pointed to it, removing it
                        // from the list.
                        uint difference = ctx.R0 - ctx.R5;
                        ctx.Z = difference == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061B2, true);
                            block = 0x020061B2;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061A0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R5);
                        Memory.Write32(ctx.R1, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020061BA, true);
                        block = 0x020061BA;
                        break;
                    }
                    case 0x020061B2:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061A0, 4, true);
                        // Steps forward: a node's next pointer sits at offset 0, so the node's
                        // address becomes the new link field. For a list A -> R5 -> B, R1 becomes
                        // A, the next load finds R5, and [A] is set to B.
                        ctx.R1 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R0);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061A8, true);
                            block = 0x020061A8;
                            break;
                        }
                        block = 0x020061BA;
                        break;
                    }
                    case 0x020061BA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061A0, 2, true);
                        // Clears the structure's own next pointer, whether or not the walk found
                        // it in the list.
                        ctx.R0 = 0u;
                        Memory.Write32(ctx.R5, ctx.R0);
                        block = 0x020061BE;
                        break;
                    }
                    case 0x020061BE:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061A0, 1, true) + CPUTiming.FetchCycles(0x020061C0, 6, true);
                        // Extracts bits 8-15 of the flag word at offset 12. For 0x0000A5C3 the
                        // steps give 0xA5, then 0xA5000000, then R7 = 0xA5.
                        ctx.R0 = Loads.Word(ctx.R5 + 12u);
                        ctx.R0 = ctx.R0 >> 8;
                        ctx.R0 = ctx.R0 << 24;
                        ctx.R7 = ctx.R0 >> 24;
                        ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200616C, true);
                        // FUN_0200616C writes only R0-R3, so the byte in R7, the owner in R4 and
                        // the arguments in R5 and R6 survive the call.
                        ctx.R14 = 0x020061CD;
                        Recomp.PushActiveCall(0x020061CC);
                        Funcs.FUN_0200616C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020061CC))
                        {
                            return;
                        }
                        block = 0x020061CC;
                        break;
                    }
                    case 0x020061CC:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061C0, 2, true);
                        // Only a zero result with a non-null owner stores the byte and R6 into the
                        // owner at offsets 24 and 28. A result of 1 or a missing owner skips the
                        // store.
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061D8, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020061C0, 2, true);
                            ctx.Z = ctx.R4 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020061D8, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020061C0, 2, true);
                                Memory.Write32(ctx.R4 + 24u, ctx.R7);
                                Memory.Write32(ctx.R4 + 28u, ctx.R6);
                            }
                        }
                        block = 0x020061D8;
                        break;
                    }
                    case 0x020061D8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061C0, 4, true) + CPUTiming.FetchCycles(0x020061E0, 5, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R0 = 0xCF;
                        // Clears the bits of 0xCF (bits 0-3, 6 and 7) in the flag word and keeps
                        // bits 4, 5 and 8 upward. This clears bit 3, the bit FUN_020061F4 waits
                        // on.
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        // Stores R6 at offset 20; FUN_020061F4 returns the word at this offset
                        // after its wait.
                        Memory.Write32(ctx.R5 + 20u, ctx.R6);
                        Memory.Write32(ctx.R5 + 12u, ctx.R1);
                        // R5 now points 24 bytes into the structure, and FUN_02003494 gets that
                        // pointer in R0. The epilogue later restores the caller's R5.
                        ctx.R5 = ctx.R5 + 24u;
                        ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003494, true);
                        ctx.R14 = 0x020061EB;
                        Recomp.PushActiveCall(0x020061EA);
                        Funcs.FUN_02003494(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020061EA))
                        {
                            return;
                        }
                        block = 0x020061EA;
                        break;
                    }
                    case 0x020061EA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061E0, 3, true);
                        // Reloads the saved FUN_02004984 result from [SP] as FUN_02004998's
                        // argument.
                        ctx.R0 = Loads.Word(ctx.R13);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                        ctx.R14 = 0x020061F1;
                        Recomp.PushActiveCall(0x020061F0);
                        Funcs.FUN_02004998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020061F0))
                        {
                            return;
                        }
                        block = 0x020061F0;
                        break;
                    }
                    default:
                    {
                        // Reached by falling out of 0x020061EA, by a resume at 0x020061F0, or by
                        // any block value no case matches.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020061E0, 1, true);
                        uint stack = ctx.R13;
                        uint frame = stack;
                        // Pops in push order. R3 receives what is now at [SP], the stored
                        // FUN_02004984 result, not the caller's R3.
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4u);
                        ctx.R5 = Memory.Read32(frame + 8u);
                        ctx.R6 = Memory.Read32(frame + 12u);
                        ctx.R7 = Memory.Read32(frame + 16u);
                        uint returnTarget = Memory.Read32(frame + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = stack + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                        uint target = returnTarget & ~1u;
                        // A popped address other than the caller's can still name a block of this
                        // routine, and the loop then continues there. Other addresses in
                        // 0x0200618E..0x020061F1 throw, and anything outside goes through
                        // IndirectJump and TailJump before the T bit is written.
                        if (target != returnAddress)
                        {
                            if (target == 0x020061A8 || target == 0x020061B2 || target == 0x020061BA
                                || target == 0x020061BE || target == 0x020061D8)
                            {
                                block = target;
                                break;
                            }
                            if (target - 0x0200618Eu < 100u)
                            {
                                throw Recomp.JumpError("FUN_0200618C", 0x020061F0, returnTarget);
                            }
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, returnTarget);
                            Recomp.TailJump(ctx, link, returnAddress);
                        }
                        WriteThumbState(ctx, returnTarget);
                        return;
                    }
                }
            }
        }

        /* ================= FUN_020061F4 (NITRO recomp) ================= */
        public static void FUN_020061F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020061F4);
            uint returnAddress = ctx.R14 & ~1u;
            // Starts at the prologue unless a pending resume matches one of the listed addresses.
            uint block = TakeResumePoint(ResumePoints_020061F4, 0x020061F4);

            while (true)
            {
                switch (block)
                {
                    case 0x020061F4:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020061E0, 6, true);
                        Recomp.NoteBlock(ctx, 0x020061F4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x020061F4);
                        }
                        uint stack = ctx.R13;
                        uint frame = stack - 24u;
                        // Same 24-byte frame as FUN_0200618C: R3-R7 and R14, with the lowest
                        // register at the lowest address.
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = stack - 24u;
                        // R5 keeps the structure pointer, and R1 is compared with 1 << 8 = 256.
                        // Only Z decides the branch, so any R1 other than 256 jumps to the
                        // epilogue and comes back unchanged in R0.
                        ctx.R5 = ctx.R0;
                        ctx.R0 = 1u;
                        ctx.R0 = ctx.R0 << 8;
                        uint left = ctx.R1;
                        uint right = ctx.R0;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006230, true);
                            block = 0x02006230;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006200, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                        ctx.R14 = 0x02006205;
                        Recomp.PushActiveCall(0x02006204);
                        Funcs.FUN_02004984(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006204))
                        {
                            return;
                        }
                        block = 0x02006204;
                        break;
                    }
                    case 0x02006204:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006200, 5, true);
                        // Holds FUN_02004984's result in R7 across the wait loop for the later
                        // FUN_02004998 call. R7 was pushed, so the epilogue restores the caller's
                        // value.
                        ctx.R7 = ctx.R0;
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R0 = 8u;
                        // If bit 3 of the flag word at offset 12 is already set, the wait loop is
                        // skipped.
                        uint masked = ctx.R0 & ctx.R1;
                        ctx.Z = masked == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006220, true);
                            block = 0x02006220;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006200, 3, true);
                        // Loop setup: R4 = structure + 24 is passed to FUN_02003460 on each pass,
                        // and R6 = 8 is the mask retested after each call.
                        ctx.R4 = ctx.R5;
                        ctx.R4 = ctx.R4 + 24u;
                        ctx.R6 = 8u;
                        block = 0x02006214;
                        break;
                    }
                    case 0x02006214:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006200, 3, true);
                        // Loop head, so the cycle count is checked against Scheduler.NextEvent on
                        // every pass.
                        Recomp.NoteBlock(ctx, 0x02006214);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x02006214);
                        }
                        ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460, true);
                        ctx.R14 = 0x0200621B;
                        Recomp.PushActiveCall(0x0200621A);
                        Funcs.FUN_02003460(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200621A))
                        {
                            return;
                        }
                        block = 0x0200621A;
                        break;
                    }
                    case 0x0200621A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006200, 3, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 12u);
                        // Rereads the flag word after each call and loops back while bit 3 is
                        // clear. The loop exits only once a reread shows the bit set.
                        uint masked = ctx.R0 & ctx.R6;
                        ctx.Z = masked == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006214, true);
                            block = 0x02006214;
                            break;
                        }
                        block = 0x02006220;
                        break;
                    }
                    case 0x02006220:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006220, 3, true);
                        // Passes the saved FUN_02004984 result to FUN_02004998.
                        ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                        ctx.R14 = 0x02006227;
                        Recomp.PushActiveCall(0x02006226);
                        Funcs.FUN_02004998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006226))
                        {
                            return;
                        }
                        block = 0x02006226;
                        break;
                    }
                    case 0x02006226:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02006220, 5, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        ctx.R0 = 8u;
                        // Clears only bit 3 of the flag word, e.g. 0x0000000C becomes 0x00000004,
                        // then loads offset 20 for the epilogue to return.
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        Memory.Write32(ctx.R5 + 12u, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R5 + 20u);
                        block = 0x02006230;
                        break;
                    }
                    default:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006220, 2, true);
                        // Moves R1 into R0 as the result: either the word from offset 20 after a
                        // wait, or the second argument when it was not 256.
                        ctx.R0 = AddWithFlags(ctx, ctx.R1, 0u);
                        uint stack = ctx.R13;
                        uint frame = stack;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4u);
                        ctx.R5 = Memory.Read32(frame + 8u);
                        ctx.R6 = Memory.Read32(frame + 12u);
                        ctx.R7 = Memory.Read32(frame + 16u);
                        uint returnTarget = Memory.Read32(frame + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = stack + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                        uint target = returnTarget & ~1u;
                        // A popped address that names 0x02006214, 0x02006220 or 0x02006230
                        // continues the loop there. Others in 0x020061F6..0x02006233 throw, and
                        // anything outside is dispatched through IndirectJump and TailJump.
                        if (target != returnAddress)
                        {
                            if (target == 0x02006214 || target == 0x02006220 || target == 0x02006230)
                            {
                                block = target;
                                break;
                            }
                            if (target - 0x020061F6u < 62u)
                            {
                                throw Recomp.JumpError("FUN_020061F4", 0x02006232, returnTarget);
                            }
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, returnTarget);
                            Recomp.TailJump(ctx, link, returnAddress);
                        }
                        WriteThumbState(ctx, returnTarget);
                        return;
                    }
                }
            }
        }
    }
}
