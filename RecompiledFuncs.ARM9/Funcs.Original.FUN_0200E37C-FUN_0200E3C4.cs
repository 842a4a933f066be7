/*
 * Four guest routines run as block dispatch loops over a shared RecompContext, moving between
 * addresses in a switch until a return leaves the function. Each public method notes its entry and
 * picks its starting block through ResumeBlock. Each block adds its fetch and branch cycles to the
 * ARM9 scheduler before it reads or writes guest registers and memory. The flag helpers change
 * only the CPSR bits that a given step needs. ReturnThumb settles every exit: it continues at
 * listed in-function targets, throws for other targets inside the function, and hands outside
 * targets to the runtime's indirect and tail jumps.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// These are the block addresses for each function. ResumeBlock tries them in array
            /// order when a resume is pending. ReturnThumb treats an address found in the array as
            /// a branch that stays inside the function's switch.
            /// </summary>
            private static readonly uint[] Blocks0200E37C = { 0x0200E384u, 0x0200E38Eu, 0x0200E396u, 0x0200E3A0u };
            private static readonly uint[] Blocks0200E3A4 = { 0x0200E3ACu };
            private static readonly uint[] Blocks0200E3B4 = { 0x0200E3BEu };
            /// <summary>
            /// These are the resume points for FUN_0200E3C4: the block list plus 0x0200E3D2 and
            /// 0x0200E3F0, the addresses right after its two calls, so an interrupted call can
            /// continue at its return point. Blocks0200E3C4 leaves those two out, and they lie
            /// inside the function's range, so ReturnThumb would throw for them.
            /// </summary>
            private static readonly uint[] Resume0200E3C4 = { 0x0200E3D2u, 0x0200E3E0u, 0x0200E3F0u, 0x0200E3FCu, 0x0200E402u, 0x0200E408u, 0x0200E412u, 0x0200E414u };
            private static readonly uint[] Blocks0200E3C4 = { 0x0200E3E0u, 0x0200E3FCu, 0x0200E402u, 0x0200E408u, 0x0200E412u, 0x0200E414u };

            // Returns the first block a pending resume asks for, or the entry block.
            private static uint ResumeBlock(uint entry, uint[] blocks)
            {
                // With no pending resume, the search is skipped. Otherwise each block is offered
                // to TakePendingResume in order, and the first one accepted is used; if none is
                // accepted, the entry block is used.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    foreach (uint block in blocks)
                    {
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(block))
                        {
                            return block;
                        }
                    }
                }
                return entry;
            }

            private static void EnterBlock(LibRecomp.RecompContext ctx, uint address)
            {
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, address);
                // Events are serviced only here, at block entry, once the cycle counter has
                // reached the next scheduled event. FUN_0200E3C4 also calls this at its loop head,
                // so the check runs on every pass.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, address);
                }
            }

            private static uint JumpTo(uint target)
            {
                // This adds the branch cost with the Thumb flag set, then returns the target for
                // the dispatch loop to switch on.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, true);
                return target;
            }

            /// <summary>
            /// Sets the flags as for a compare of value against zero: subtracting zero never
            /// borrows, so C is set, and it never overflows, so V is cleared. N is left unchanged,
            /// so the block at 0x0200E3F0 sets it itself afterwards.
            /// </summary>
            private static void CompareZero(LibRecomp.RecompContext ctx, uint value)
            {
                ctx.Z = value == 0u;
                ctx.C = true;
                ctx.V = false;
            }

            /// <summary>
            /// Writes a result to R0 and sets N and Z from it. C and V keep whatever the previous
            /// step left in them.
            /// </summary>
            private static void MoveResult(LibRecomp.RecompContext ctx, uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
            }

            /// <summary>
            /// Sets the flags for adding zero to value: N and Z follow the value, and C and V are
            /// cleared. The value is returned, so the caller chooses the destination register, as
            /// the calls in FUN_0200E3C4 do.
            /// </summary>
            private static uint AddZero(LibRecomp.RecompContext ctx, uint value)
            {
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                return value;
            }

            // Restores r3-r7 from the stack frame and returns the saved return address.
            private static uint PopR3ToR7(LibRecomp.RecompContext ctx)
            {
                // Reads six consecutive words in the layout FUN_0200E3C4 stores: R3 to R7 at
                // offsets 0 to 16 and the return address at offset 20. The stack pointer then
                // moves up 24 bytes, and cycles are reduced by SequentialSaving for six words.
                uint sp = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 16u);
                uint target = NTRModern.ARM9.Memory.Read32(sp + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24u;
                return target;
            }

            // Branches to a return address. Yields the block to continue at when the
            // target lies inside the function, otherwise 0 once control has left it.
            private static uint ReturnThumb(LibRecomp.RecompContext ctx, uint target, uint caller, uint[] blocks, string name, uint site, uint start, uint length)
            {
                // The branch cost uses bit 0 of the target as the Thumb flag. That bit is then
                // cleared to give the address that is compared.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & 0xFFFFFFFEu;
                // A target equal to the caller's address is a plain return, so it goes straight to
                // the CPSR update and returns 0.
                if (address != caller)
                {
                    if (Array.IndexOf(blocks, address) >= 0)
                    {
                        return address;
                    }
                    // This is an unsigned range check: an address below start wraps to a large
                    // value and fails the test. For FUN_0200E37C, start 0x0200E37E with length 38
                    // covers 0x0200E37E through 0x0200E3A3, so an unlisted target there throws.
                    if (address - start < length)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError(name, site, target);
                    }
                    // R14 is captured before IndirectJump runs, so TailJump receives the link
                    // value as it was at the moment of the branch.
                    uint link = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, link, caller);
                }
                // Clears bit 5 of CPSR (the ARM Thumb state bit) and copies bit 0 of the target
                // into it. Because & binds tighter than |, target = 0x0200E3D3 sets the bit and an
                // even target clears it.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                return 0u;
            }

            // Converts one byte of a narrow string into a wide character.
            public static void FUN_0200E37C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0200E37Cu);
                // This is the return address with the Thumb bit cleared. ReturnThumb compares
                // against it to recognise a plain return to the caller.
                uint caller = ctx.R14 & 0xFFFFFFFEu;
                uint pc = ResumeBlock(0x0200E37Cu, Blocks0200E37C);
                // Each case sets pc to the next block, and the loop ends when ReturnThumb yields
                // 0.
                while (pc != 0u)
                {
                    switch (pc)
                    {
                        case 0x0200E37Cu:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E360u, 2, true);
                            EnterBlock(ctx, 0x0200E37Cu);
                            // Traced through the blocks: a zero R1 returns 0, and a zero R2
                            // returns -1. Otherwise, when R0 is nonzero, the byte at R1 is stored
                            // as a halfword at R0. The result is then 1 if the byte at R1 is
                            // nonzero and 0 if it is zero.
                            CompareZero(ctx, ctx.R1);
                            if (!ctx.Z)
                            {
                                pc = JumpTo(0x0200E384u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 2, true);
                            MoveResult(ctx, 0u);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E37C, "FUN_0200E37C", 0x0200E382u, 0x0200E37Eu, 38u);
                            continue;

                        case 0x0200E384u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 2, true);
                            CompareZero(ctx, ctx.R2);
                            if (!ctx.Z)
                            {
                                pc = JumpTo(0x0200E38Eu);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 3, true);
                            MoveResult(ctx, 0xFFFFFFFFu);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E37C, "FUN_0200E37C", 0x0200E38Cu, 0x0200E37Eu, 38u);
                            continue;

                        case 0x0200E38Eu:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 2, true);
                            // Only Z is updated here. A zero R0 skips the store, but the 0 or 1
                            // result is still computed from the byte at R1.
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                pc = JumpTo(0x0200E396u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 2, true);
                            // The byte is zero-extended, so a byte of 0xC3 is written as the
                            // halfword 0x00C3.
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
                            pc = 0x0200E396u;
                            continue;

                        case 0x0200E396u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 3, true);
                            // The byte at R1 is read again rather than taken from R2, because R2
                            // holds it only on the store path.
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                            CompareZero(ctx, ctx.R0);
                            if (!ctx.Z)
                            {
                                pc = JumpTo(0x0200E3A0u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E380u, 2, true);
                            MoveResult(ctx, 0u);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E37C, "FUN_0200E37C", 0x0200E39Eu, 0x0200E37Eu, 38u);
                            continue;

                        case 0x0200E3A0u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 2, true);
                            MoveResult(ctx, 1u);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E37C, "FUN_0200E37C", 0x0200E3A2u, 0x0200E37Eu, 38u);
                            continue;
                    }
                }
            }

            // Stores a wide character as a single byte.
            public static void FUN_0200E3A4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0200E3A4u);
                uint caller = ctx.R14 & 0xFFFFFFFEu;
                uint pc = ResumeBlock(0x0200E3A4u, Blocks0200E3A4);
                while (pc != 0u)
                {
                    switch (pc)
                    {
                        case 0x0200E3A4u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 2, true);
                            EnterBlock(ctx, 0x0200E3A4u);
                            // A zero R0 returns 0 with nothing written. Otherwise the low byte of
                            // R1 is written at R0 and the result is 1; for example, R1 = 0x1234
                            // stores 0x34.
                            CompareZero(ctx, ctx.R0);
                            if (!ctx.Z)
                            {
                                pc = JumpTo(0x0200E3ACu);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 2, true);
                            MoveResult(ctx, 0u);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E3A4, "FUN_0200E3A4", 0x0200E3AAu, 0x0200E3A6u, 12u);
                            continue;

                        case 0x0200E3ACu:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 3, true);
                            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                            MoveResult(ctx, 1u);
                            pc = ReturnThumb(ctx, ctx.R14, caller, Blocks0200E3A4, "FUN_0200E3A4", 0x0200E3B0u, 0x0200E3A6u, 12u);
                            continue;
                    }
                }
            }

            // Calls the routine held in the runtime table.
            public static void FUN_0200E3B4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0200E3B4u);
                uint caller = ctx.R14 & 0xFFFFFFFEu;
                uint pc = ResumeBlock(0x0200E3B4u, Blocks0200E3B4);
                while (pc != 0u)
                {
                    switch (pc)
                    {
                        case 0x0200E3B4u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 5, true);
                            EnterBlock(ctx, 0x0200E3B4u);
                            // Saves R3 and R14 in an 8-byte frame below the stack pointer, with R3
                            // in the lower word, and then lowers the stack pointer. The block at
                            // 0x0200E3BE reads the frame back in the same layout.
                            uint sp = ctx.R13;
                            uint frame = sp - 8u;
                            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                            ctx.R13 = sp - 8u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200E3C0u);
                            // Follows a two-step pointer chain: the word at 0x020FA260 + 8, and
                            // then the word 4 bytes past that address, gives the routine to call.
                            // R0 and R1 reach it unchanged, while R2 is overwritten with the
                            // target.
                            ctx.R2 = 0x020FA260u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8u);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
                            uint target = ctx.R2;
                            // The odd value marks a Thumb return, and its even half, 0x0200E3BE,
                            // is the block that runs after the call.
                            ctx.R14 = 0x0200E3BFu;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                            // While unwinding, execution continues at the return block only if
                            // TryResumeAt accepts it. Otherwise the method returns at once,
                            // without popping the 8-byte frame.
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200E3BEu))
                            {
                                return;
                            }
                            pc = 0x0200E3BEu;
                            continue;
                        }

                        case 0x0200E3BEu:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3A0u, 1, true);
                            // Restores R3 and returns through the saved return address rather than
                            // the current R14, which was overwritten for the call. The stack
                            // pointer moves back up 8 bytes. The range passed to ReturnThumb,
                            // 0x0200E3B6 plus 14, spans 0x0200E3B6 to 0x0200E3C3.
                            uint sp = ctx.R13;
                            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                            uint target = NTRModern.ARM9.Memory.Read32(sp + 4u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                            ctx.R13 = sp + 8u;
                            pc = ReturnThumb(ctx, target, caller, Blocks0200E3B4, "FUN_0200E3B4", 0x0200E3BEu, 0x0200E3B6u, 14u);
                            continue;
                        }
                    }
                }
            }

            // Converts a narrow string into at most n wide characters and returns the count, or -1 on a bad character.
            public static void FUN_0200E3C4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0200E3C4u);
                uint caller = ctx.R14 & 0xFFFFFFFEu;
                uint pc = ResumeBlock(0x0200E3C4u, Resume0200E3C4);
                while (pc != 0u)
                {
                    switch (pc)
                    {
                        case 0x0200E3C4u:
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3C0u, 7, true);
                            EnterBlock(ctx, 0x0200E3C4u);
                            // Saves R3 to R7 and R14 in a 24-byte frame, in the layout that
                            // PopR3ToR7 reads back on both exits.
                            uint sp = ctx.R13;
                            uint frame = sp - 24u;
                            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                            NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
                            NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
                            ctx.R13 = sp - 24u;
                            // R4 becomes the source pointer, taken from R1, and R5 the destination
                            // pointer, taken from R0. R0 receives the source as the argument for
                            // FUN_0200FD20.
                            ctx.R4 = ctx.R1;
                            ctx.R5 = ctx.R0;
                            ctx.R0 = AddZero(ctx, ctx.R4);
                            // The limit passed in R2 overwrites the frame slot that held R3. It
                            // stays at [sp] for the whole loop, and PopR3ToR7 loads it into R3 on
                            // exit.
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD20u, true);
                            // The return address 0x0200E3D3, with the Thumb bit set, leads back to
                            // block 0x0200E3D2. PushActiveCall and PopActiveCall bracket the
                            // direct call with that return point.
                            ctx.R14 = 0x0200E3D3u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200E3D2u);
                            Funcs.FUN_0200FD20(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200E3D2u))
                            {
                                return;
                            }
                            pc = 0x0200E3D2u;
                            continue;
                        }

                        case 0x0200E3D2u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3C0u, 3, true);
                            // The result of FUN_0200FD20 stays in R6 and is passed as R2 to every
                            // FUN_0200E36C call. A zero destination returns 0 without reading any
                            // byte, and so does a limit of zero.
                            ctx.R6 = ctx.R0;
                            ctx.Z = ctx.R5 == 0u;
                            if (ctx.Z)
                            {
                                pc = JumpTo(0x0200E412u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3C0u, 4, true);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            // R7 counts the loop passes that got a positive result, and it becomes
                            // the return value.
                            ctx.R7 = 0u;
                            ctx.Z = ctx.R0 == 0u;
                            ctx.C = true;
                            if (ctx.Z)
                            {
                                pc = JumpTo(0x0200E414u);
                                continue;
                            }
                            pc = 0x0200E3E0u;
                            continue;

                        case 0x0200E3E0u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3E0u, 3, true);
                            // This is the loop head, so EnterBlock runs on every pass and pending
                            // scheduler events are handled between characters.
                            EnterBlock(ctx, 0x0200E3E0u);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4);
                            // A zero source byte ends the loop: a 16-bit zero is written at the
                            // current destination and the current count in R7 is returned.
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                pc = JumpTo(0x0200E402u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3E0u, 5, true);
                            // These are the arguments for FUN_0200E36C: destination R5, source R4
                            // and the remaining value R6. Its R0 result decides the next step.
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R4;
                            ctx.R2 = AddZero(ctx, ctx.R6);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E36Cu, true);
                            ctx.R14 = 0x0200E3F1u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x0200E3F0u);
                            Funcs.FUN_0200E36C(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200E3F0u))
                            {
                                return;
                            }
                            pc = 0x0200E3F0u;
                            continue;

                        case 0x0200E3F0u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3E0u, 3, true);
                            // The destination moves past one halfword before the result is
                            // checked, so it advances on the failing path too.
                            ctx.R5 = ctx.R5 + 2u;
                            CompareZero(ctx, ctx.R0);
                            ctx.N = (int)ctx.R0 < 0;
                            // CompareZero cleared V, so N != V means R0 is negative. Together with
                            // Z, any result of zero or below, read as signed, goes to the -1 exit;
                            // 0xFFFFFFFF fails, and 2 continues.
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                pc = JumpTo(0x0200E3FCu);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3E0u, 3, true);
                            // A positive result moves the source on and reduces the remaining
                            // value. For example, R0 = 2 advances R4 by 2 bytes and lowers R6 by
                            // 2.
                            ctx.R4 = ctx.R4 + ctx.R0;
                            ctx.R6 = ctx.R6 - ctx.R0;
                            pc = JumpTo(0x0200E408u);
                            continue;

                        case 0x0200E3FCu:
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E3E0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 1, true);
                            // The -1 result is returned after the frame is popped. The pop loads
                            // R3 from the limit slot and restores R4 to R7 to the caller's values.
                            MoveResult(ctx, 0xFFFFFFFFu);
                            pc = ReturnThumb(ctx, PopR3ToR7(ctx), caller, Blocks0200E3C4, "FUN_0200E3C4", 0x0200E400u, 0x0200E3C6u, 82u);
                            continue;

                        case 0x0200E402u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 3, true);
                            ctx.R0 = 0u;
                            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
                            pc = JumpTo(0x0200E414u);
                            continue;

                        case 0x0200E408u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 4, true);
                            // The limit is reloaded from [sp] on every pass and compared unsigned
                            // with R7. With a limit of 3 and no zero byte or failure, R7 goes 1,
                            // 2, 3, and the function returns 3.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                            ctx.R7 = ctx.R7 + 1u;
                            ctx.C = ctx.R7 >= ctx.R0;
                            if (!ctx.C)
                            {
                                pc = JumpTo(0x0200E3E0u);
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 1, true);
                            pc = JumpTo(0x0200E414u);
                            continue;

                        case 0x0200E412u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 1, true);
                            // This block is reached only when the destination is zero. R7 is
                            // cleared so that the common exit returns 0.
                            ctx.R7 = 0u;
                            pc = 0x0200E414u;
                            continue;

                        case 0x0200E414u:
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200E400u, 2, true);
                            // At the common exit, the count in R7 becomes R0 with N and Z set from
                            // it. The frame is then popped, and control returns through the saved
                            // R14; the function's range runs from 0x0200E3C6 to 0x0200E417.
                            ctx.R0 = AddZero(ctx, ctx.R7);
                            pc = ReturnThumb(ctx, PopR3ToR7(ctx), caller, Blocks0200E3C4, "FUN_0200E3C4", 0x0200E416u, 0x0200E3C6u, 82u);
                            continue;
                    }
                }
            }
        }
    }
}
