/*
 * Two ARM9 Thumb routines run against a RecompContext that holds the guest registers and flags.
 * Guest memory is reached through Memory and Loads, and each block adds its fetch, load and jump
 * time to Scheduler.Cycles. Each guest call sets R14 to a return address with bit 0 set and
 * brackets the callee with PushActiveCall and PopActiveCall. The caller stops early if the runtime
 * is unwinding and does not resume at that call site. Labels named after guest addresses let a
 * pending resume or a popped return address re-enter a routine partway through. FUN_02008810 runs
 * a guarded setup sequence that passes FUN_0200886C's Thumb address to FUN_02005FE0, and both
 * routines touch the memory block at 0x02115CBC.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs its body only while the halfword at 0x02115CBC reads zero, and sets that halfword
        /// to 1 on the way through. It clears two words, calls FUN_02005F30, and retries
        /// FUN_0200602C(8, 1) with a FUN_0200056A(100) call between attempts until the result is
        /// nonzero. It then calls FUN_02005FE0(8, 0x0200886D) and copies the word at 0x02FFFC3C
        /// into offsets 4 and 8 of the block. Every path ends in the shared pop-and-return sequence
        /// at 0x0200885E.
        /// </summary>
        public static void FUN_02008810(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008810u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped address against it to tell a normal return from a jump elsewhere.
            uint returnTarget = ctx.R14 & ~1u;
            // A pending resume jumps straight to the matching label, so the prologue is skipped
            // and the stack frame pushed on the earlier run is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008828u)) goto resume_02008828;
                if (Recomp.TakePendingResume(0x02008830u)) goto resume_02008830;
                if (Recomp.TakePendingResume(0x0200883Au)) goto block_0200883A;
                if (Recomp.TakePendingResume(0x02008840u)) goto resume_02008840;
                if (Recomp.TakePendingResume(0x02008848u)) goto resume_02008848;
                if (Recomp.TakePendingResume(0x0200884Cu)) goto block_0200884C;
                if (Recomp.TakePendingResume(0x02008854u)) goto resume_02008854;
                if (Recomp.TakePendingResume(0x0200885Eu)) goto block_0200885E;
            }
            // Fetch time for the entry block is charged first, so due scheduler events run before
            // any guest register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008800u, 5, true);
            Recomp.NoteBlock(ctx, 0x02008810u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02008810u);
            // Pushes R4, R5, R6 and R14 as a 16-byte descending frame with R4 at the lowest
            // address, and credits back the sequential-access saving for the four stores.
            uint r13 = ctx.R13;
            uint stack1 = r13 - 0x10;
            Memory.Write32(stack1, ctx.R4);
            Memory.Write32(stack1 + 4, ctx.R5);
            Memory.Write32(stack1 + 8, ctx.R6);
            Memory.Write32(stack1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack1, 4, true);
            ctx.R13 = r13 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008860u);
            ctx.R0 = 0x02115CBC;
            ctx.R1 = Loads.Halfword(ctx.R0);
            uint r1 = ctx.R1;
            uint r0 = 0x00000000;
            // These flags mirror a compare of R1 against zero. C is always set because any
            // unsigned value is at least zero.
            uint result = r1 - r0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = r1 >= r0;
            ctx.V = (int)((r1 ^ r0) & (r1 ^ result)) < 0;
            // Any nonzero flag skips the whole body and goes directly to the pop-and-return at
            // 0x0200885E.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200885Eu, true);
                goto block_0200885E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008800u, 3, true) + CPUTiming.FetchCycles(0x02008820u, 4, true);
            // Writing 1 means a later call finds the flag nonzero and takes the early exit, unless
            // other code clears it.
            ctx.R1 = 1;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // A zero move sets only N and Z. The same zero is stored to the words at offsets 0x2C
            // and 0x30 of the block.
            r0 = 0x00000000;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R1 = r0;
            Memory.Write32(ctx.R0 + 0x2C, ctx.R1);
            Memory.Write32(ctx.R0 + 0x30, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005F30u, true);
            // The return address 0x02008828 is given with bit 0 set to mark Thumb state. The same
            // pattern applies before every call in this file.
            ctx.R14 = 0x02008829;
            Recomp.PushActiveCall(0x02008828u);
            Funcs.FUN_02005F30(ctx);
            Recomp.PopActiveCall();
            // When a callee is unwinding and this call site is not the resume point, the method
            // returns at once and leaves the unwind to its callers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008828u))
                return;
        resume_02008828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008820u, 4, true);
            // Sets up the first FUN_0200602C call with R0 = 8 and R1 = 1.
            ctx.R0 = 0x00000008;
            r1 = 0x00000001;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.R1 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200602Cu, true);
            ctx.R14 = 0x02008831;
            Recomp.PushActiveCall(0x02008830u);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008830u))
                return;
        resume_02008830:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008820u, 2, true);
            r0 = ctx.R0;
            r1 = 0x00000000;
            result = r0 - r1;
            ctx.Z = result == 0;
            ctx.C = r0 >= r1;
            ctx.V = (int)((r0 ^ r1) & (r0 ^ result)) < 0;
            // A nonzero result from FUN_0200602C skips the retry loop and goes straight to the
            // registration step at 0x0200884C.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200884Cu, true);
                goto block_0200884C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008820u, 3, true);
            // The loop constants sit in R4 to R6, which this routine saved at entry, so they
            // survive the calls. R5 = 100 feeds FUN_0200056A, and R4/R6 reproduce the 8, 1
            // arguments.
            ctx.R5 = 0x00000064;
            ctx.R4 = 0x00000008;
            ctx.R6 = 0x00000001;
        // This is the retry loop head. The event check on every pass lets scheduler events run
        // while the loop keeps waiting.
        block_0200883A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008820u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200883Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200883Au);
            r1 = ctx.R5;
            r0 = 0x00000000;
            // Adding zero acts as a flag-setting move of R5 into R0, so C and V always come out
            // clear.
            result = r1 + r0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < r1;
            ctx.V = (int)((r1 ^ result) & (r0 ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200056Au, true);
            ctx.R14 = 0x02008841;
            Recomp.PushActiveCall(0x02008840u);
            Funcs.FUN_0200056A(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008840u))
                return;
        // R0 is reloaded from R4 because FUN_0200056A may have changed R0 and R1.
        resume_02008840:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008840u, 4, true);
            ctx.R0 = ctx.R4;
            r1 = ctx.R6;
            r0 = 0x00000000;
            result = r1 + r0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < r1;
            ctx.V = (int)((r1 ^ result) & (r0 ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200602Cu, true);
            ctx.R14 = 0x02008849;
            Recomp.PushActiveCall(0x02008848u);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008848u))
                return;
        resume_02008848:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008840u, 2, true);
            r0 = ctx.R0;
            r1 = 0x00000000;
            result = r0 - r1;
            ctx.Z = result == 0;
            ctx.C = r0 >= r1;
            ctx.V = (int)((r0 ^ r1) & (r0 ^ result)) < 0;
            // A zero result repeats the loop. For example, two zero results mean FUN_0200056A runs
            // twice before a third FUN_0200602C attempt succeeds.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200883Au, true);
                goto block_0200883A;
            }
        block_0200884C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008840u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008864u);
            // 0x0200886D is FUN_0200886C's entry with the Thumb bit set. It is passed in R1 with
            // R0 = 8.
            ctx.R1 = 0x0200886D;
            r0 = 0x00000008;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005FE0u, true);
            ctx.R14 = 0x02008855;
            Recomp.PushActiveCall(0x02008854u);
            Funcs.FUN_02005FE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008854u))
                return;
        resume_02008854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008840u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008868u);
            // Copies the word at 0x02FFFC3C into offsets 8 and 4 of the block at 0x02115CBC.
            ctx.R0 = 0x02FFFC3C;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008860u);
            ctx.R0 = 0x02115CBC;
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            uint frameTop, frameBase, savedReturn, target;
        // This epilogue pops R4, R5, R6 and the return address from the frame at R13, then
        // releases the 16 bytes.
        block_0200885E:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008840u, 1, true);
                frameTop = ctx.R13;
                frameBase = frameTop;
                ctx.R4 = Memory.Read32(frameBase);
                ctx.R5 = Memory.Read32(frameBase + 4);
                ctx.R6 = Memory.Read32(frameBase + 8);
                savedReturn = Memory.Read32(frameBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 4, false);
                ctx.R13 = frameTop + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(savedReturn, (savedReturn & 1u) != 0u);
                // A popped address equal to the caller's return address leaves the method
                // normally.
                if ((savedReturn & ~1u) == returnTarget)
                    goto returnToCaller;
                target = savedReturn & ~1u;
                // A popped address inside this routine continues at that block. The address
                // 0x0200885E runs the epilogue again against the next frame.
                switch (target)
                {
                    case 0x0200883Au:
                        goto block_0200883A;
                    case 0x0200884Cu:
                        goto block_0200884C;
                }
            } while (target == 0x0200885Eu);
            // Any other address from 0x02008812 up to 0x0200886B has no matching block and throws.
            // For example, 0x02008850 - 0x02008812 = 0x3E, which is less than 0x5A. An address
            // below the range wraps to a large unsigned difference and is not caught.
            if ((savedReturn & ~1u) - 0x02008812u < 0x5Au)
                throw Recomp.JumpError("FUN_02008810", 0x0200885Eu, savedReturn);
            // An address outside the routine is executed through IndirectJump, then TailJump
            // receives the R14 captured beforehand and the caller's return target.
            uint returnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, savedReturn);
            Recomp.TailJump(ctx, returnAddress, returnTarget);
        // CPSR bit 5 holds the Thumb state. The mask clears it, and bit 0 of the popped address
        // sets it again, so 0x02008829 selects Thumb and an even address selects ARM.
        returnToCaller:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (savedReturn & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Splits R1 into a 7-bit value from bits 8 to 14 and a low byte. When R2 is nonzero,
        /// FUN_020087D8 is called with R0 = 1 for the values 0x61 and 0x62 and with R0 = 2
        /// otherwise. When R2 is zero, values 0x60 to 0x63 index a halfword offset table. The
        /// chosen case either stores the low byte through a pointer, sets a word to 1, or passes 0
        /// or the low byte to FUN_020087D8. Both paths end in the same pop of R3 and the return
        /// address.
        /// </summary>
        public static void FUN_0200886C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200886Cu);
            // The caller's return address with the Thumb bit cleared, matched against the address
            // popped at exit.
            uint returnTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200888Cu)) goto block_0200888C;
                if (Recomp.TakePendingResume(0x02008890u)) goto block_02008890;
                if (Recomp.TakePendingResume(0x02008892u)) goto block_02008892;
                if (Recomp.TakePendingResume(0x02008896u)) goto resume_02008896;
                if (Recomp.TakePendingResume(0x02008898u)) goto block_02008898;
                if (Recomp.TakePendingResume(0x020088B2u)) goto block_020088B2;
                if (Recomp.TakePendingResume(0x020088BCu)) goto block_020088BC;
                if (Recomp.TakePendingResume(0x020088C0u)) goto block_020088C0;
                if (Recomp.TakePendingResume(0x020088C2u)) goto block_020088C2;
                if (Recomp.TakePendingResume(0x020088C8u)) goto block_020088C8;
                if (Recomp.TakePendingResume(0x020088CCu)) goto resume_020088CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008860u, 10, true) + CPUTiming.FetchCycles(0x02008880u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200886Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200886Cu);
            // Pushes R3 and R14 as an 8-byte frame, with R3 at the lower address.
            uint r13 = ctx.R13;
            uint stack1 = r13 - 0x8;
            Memory.Write32(stack1, ctx.R3);
            Memory.Write32(stack1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack1, 2, true);
            ctx.R13 = r13 - 0x8;
            // R3 receives bits 8 to 14 of R1. For example, R1 = 0x1234 gives 0x1200 after the
            // mask, 0x120000 after the shift, and R3 = 0x12.
            ctx.R0 = 0x7F;
            ctx.R0 = ctx.R0 << 0x8;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 0x8;
            ctx.R3 = ctx.R0 >> 0x10;
            // R0 receives the low byte of R1, such as 0x34 for R1 = 0x1234. The second shift pair
            // leaves it unchanged because the upper bits are already zero.
            ctx.R0 = ctx.R1 << 0x18;
            ctx.R0 = ctx.R0 >> 0x18;
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R0 = ctx.R0 >> 0x10;
            uint r2 = ctx.R2;
            // R2 = 0 selects the table-driven path at 0x02008898. A nonzero R2 goes through the
            // two comparisons.
            ctx.Z = r2 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008898u, true);
                goto block_02008898;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 2, true);
            uint r0 = ctx.R3;
            uint r1 = 0x00000061;
            uint result = r0 - r1;
            ctx.Z = result == 0;
            ctx.C = r0 >= r1;
            ctx.V = (int)((r0 ^ r1) & (r0 ^ result)) < 0;
            // An R3 of 0x61 jumps to the R0 = 1 block. An R3 of 0x62 falls into that same block,
            // and any other value reaches the R0 = 2 block.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200888Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 2, true);
                r0 = ctx.R3;
                r1 = 0x00000062;
                result = r0 - r1;
                ctx.Z = result == 0;
                ctx.C = r0 >= r1;
                ctx.V = (int)((r0 ^ r1) & (r0 ^ result)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02008890u, true);
                    goto block_02008890;
                }
            }
        block_0200888C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 2, true);
            r1 = 0x00000001;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.R0 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008892u, true);
            goto block_02008892;
        block_02008890:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 1, true);
            r1 = 0x00000002;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.R0 = r1;
        // FUN_020087D8 is called with R0 set to 1 or 2, while R1, R2 and R3 keep the values they
        // had.
        block_02008892:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020087D8u, true);
            ctx.R14 = 0x02008897;
            Recomp.PushActiveCall(0x02008896u);
            Funcs.FUN_020087D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008896u))
                return;
        // Pops R3 and the return address from the entry frame. One cycle is added for this exit
        // path.
        resume_02008896:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008880u, 1, true);
            r13 = ctx.R13;
            uint stack2 = r13;
            ctx.R3 = Memory.Read32(stack2);
            uint stack3 = Memory.Read32(stack2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack2, 2, false);
            ctx.R13 = r13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(stack3, (stack3 & 1u) != 0u);
            uint target;
            // Only a return address other than the caller's is dispatched. The range tests narrow
            // the target before each small switch.
            if ((stack3 & ~1u) != returnTarget)
            {
                target = stack3 & ~1u;
                if (target <= 0x02008898u)
                {
                    switch (target)
                    {
                        case 0x0200888Cu:
                            goto block_0200888C;
                        case 0x02008890u:
                            goto block_02008890;
                        case 0x02008892u:
                            goto block_02008892;
                        case 0x02008898u:
                            goto block_02008898;
                    }
                }
                else if (target <= 0x020088BCu)
                {
                    switch (target)
                    {
                        case 0x020088B2u:
                            goto block_020088B2;
                        case 0x020088BCu:
                            goto block_020088BC;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 0x020088C0u:
                            goto block_020088C0;
                        case 0x020088C2u:
                            goto block_020088C2;
                        case 0x020088C8u:
                            goto block_020088C8;
                    }
                }
                // An address from 0x0200886E to 0x020088D3 with no matching block throws. Anything
                // outside that range is treated as a jump out of the routine.
                if ((stack3 & ~1u) - 0x0200886Eu < 0x66u)
                    throw Recomp.JumpError("FUN_0200886C", 0x02008896u, stack3);
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, stack3);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
            }
            // The Thumb bit comes from bit 0 of the popped address, as in FUN_02008810.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (stack3 & 1u) << 5, 0xFF);
            return;
        // After 0x60 is subtracted, the unsigned compare with 3 keeps only 0x60 to 0x63 as indexes
        // 0 to 3. Any other value goes straight to 0x020088C8 with R0 still holding the low byte.
        // A value below 0x60 wraps to a large number, so it also fails the test.
        block_02008898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 3, true);
            ctx.R3 = ctx.R3 - 0x60;
            r0 = ctx.R3;
            r1 = 0x00000003;
            result = r0 - r1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = r0 >= r1;
            ctx.V = (int)((r0 ^ r1) & (r0 ^ result)) < 0;
            // C set with Z clear is an unsigned higher-than test: the index is greater than 3.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020088C8u, true);
                goto block_020088C8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008880u, 1, true) + CPUTiming.FetchCycles(0x020088A0u, 5, true);
            // The entry address is index × 2 + 0x020088A4 + 6, so index 0 reads the halfword at
            // 0x020088AA and index 2 reads 0x020088AE.
            r1 = ctx.R3;
            r0 = ctx.R3;
            result = r1 + r0;
            ctx.V = (int)((r1 ^ result) & (r0 ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = ctx.R1 + 0x020088A4;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x6);
            // Shifting left then arithmetic-shifting right by 16 sign-extends the halfword, so the
            // table can hold a backward offset.
            ctx.R1 = ctx.R1 << 0x10;
            r1 = (uint)((int)ctx.R1 >> 0x10);
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = r1;
            // The branch target is 0x020088AC plus the signed offset. For example, an offset of 6
            // lands on 0x020088B2.
            uint switchTarget = 0x020088ACu + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
            target = switchTarget & ~1u;
            // Only four targets are accepted. Any other computed address throws SwitchError.
            if (target <= 0x020088C0u)
            {
                switch (target)
                {
                    case 0x020088B2u:
                        goto block_020088B2;
                    case 0x020088C0u:
                        goto block_020088C0;
                }
            }
            else
            {
                switch (target)
                {
                    case 0x020088C2u:
                        goto block_020088C2;
                    case 0x020088C8u:
                        goto block_020088C8;
                }
            }
            throw Recomp.SwitchError("FUN_0200886C", 0x020088A8u, switchTarget);
        // Loads the pointer at offset 0x38 of the block. A nonzero pointer receives the low 16
        // bits of R0, the byte taken from R1, and a zero pointer skips the store.
        block_020088B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020088A0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020088D0u);
            ctx.R1 = 0x02115CBC;
            ctx.R1 = Loads.Word(ctx.R1 + 0x38);
            r1 = ctx.R1;
            r0 = 0x00000000;
            result = r1 - r0;
            ctx.Z = result == 0;
            ctx.C = r1 >= r0;
            ctx.V = (int)((r1 ^ r0) & (r1 ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020088BCu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020088A0u, 1, true);
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            }
        // This shared block checks for events, then calls FUN_020087D8 with R0 cleared to 0.
        block_020088BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020088A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020088BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020088BCu);
            r0 = 0x00000000;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020088C8u, true);
            goto block_020088C8;
        // Adds one fetch and reaches the R0 = 0 block through a jump.
        block_020088C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020088C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020088BCu, true);
            goto block_020088BC;
        // Sets the word at offset 0xC of the block to 1. R0 keeps the low byte and flows into the
        // call.
        block_020088C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020088C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020088D0u);
            ctx.R1 = 0x02115CBC;
            r2 = 0x00000001;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0;
            ctx.R2 = r2;
            Memory.Write32(ctx.R1 + 0xC, ctx.R2);
        // The common call site passes whatever R0 holds here: 0, or the low byte of the entry R1.
        block_020088C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020088C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020087D8u, true);
            ctx.R14 = 0x020088CD;
            Recomp.PushActiveCall(0x020088CCu);
            Funcs.FUN_020087D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020088CCu))
                return;
        // This second exit is the same as the one at 0x02008896. It pops the frame pushed at entry
        // and returns, re-enters, or leaves by the popped address.
        resume_020088CC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020088C0u, 1, true);
            r13 = ctx.R13;
            uint stack4 = r13;
            ctx.R3 = Memory.Read32(stack4);
            uint stack5 = Memory.Read32(stack4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack4, 2, false);
            ctx.R13 = r13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(stack5, (stack5 & 1u) != 0u);
            if ((stack5 & ~1u) != returnTarget)
            {
                target = stack5 & ~1u;
                if (target <= 0x02008898u)
                {
                    if (target <= 0x02008890u)
                    {
                        switch (target)
                        {
                            case 0x0200888Cu:
                                goto block_0200888C;
                            case 0x02008890u:
                                goto block_02008890;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x02008892u:
                                goto block_02008892;
                            case 0x02008898u:
                                goto block_02008898;
                        }
                    }
                }
                else if (target <= 0x020088BCu)
                {
                    switch (target)
                    {
                        case 0x020088B2u:
                            goto block_020088B2;
                        case 0x020088BCu:
                            goto block_020088BC;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 0x020088C0u:
                            goto block_020088C0;
                        case 0x020088C2u:
                            goto block_020088C2;
                        case 0x020088C8u:
                            goto block_020088C8;
                    }
                }
                // Uses the same range test as the first exit: an address between 0x0200886E and
                // 0x020088D3 with no matching block is an error.
                if ((stack5 & ~1u) - 0x0200886Eu < 0x66u)
                    throw Recomp.JumpError("FUN_0200886C", 0x020088CCu, stack5);
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, stack5);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
            }
            // Restores the Thumb state from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (stack5 & 1u) << 5, 0xFF);
        }
    }
}
