/*
 * Three routines run ARM9 code against a RecompContext register file and charge CPU time to
 * Scheduler.Cycles as they go. FUN_020293E4 and FUN_0202940C share a signed halfword at
 * 34771552+4, each working on it between calls to FUN_02004984 and FUN_02004998. FUN_020293E4 sets
 * the halfword to 1 and returns 0 in R0 if it was zero, and otherwise returns all ones.
 * FUN_0202940C clears it. FUN_02029428 advances a 9-bit halfword counter at 34771552 unless the
 * word at 34771552+24 is nonzero, and returns in R0 an address built from the counter's earlier
 * value. Each routine saves two registers in an 8-byte stack frame, can restart part-way through
 * when a resume is pending, and compares the popped return address with the one it was entered
 * with.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    ///<summary>
    ///Generated functions.
    ///</summary>
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020293E4(RecompContext ctx)
            {
                Recomp.NoteEntry(33723364u);
                // Bit 0 is cleared so that the comparison at exit ignores the instruction-set bit
                // of the link value.
                uint returnAddress = ctx.R14 & 4294967294u;
                // stage numbers the blocks between calls: 0 starts at entry, 1 follows the
                // FUN_02004984 call, 2 is the join before FUN_02004998, and 3 is the epilogue.
                int stage = 0;
                // When a resume is pending, the first of the three addresses that
                // TakePendingResume accepts picks the block to restart from. If none is accepted,
                // execution starts at the entry block.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33723370u))
                    {
                        stage = 1;
                    }
                    else if (Recomp.TakePendingResume(33723390u))
                    {
                        stage = 2;
                    }
                    else if (Recomp.TakePendingResume(33723394u))
                    {
                        stage = 3;
                    }
                }
                uint target;
                while (true)
                {
                    if (stage == 0)
                    {
                        // Cycles are added for fetches, word reads and jumps, and reduced by
                        // SequentialSaving for the paired stack accesses. Pending events are
                        // serviced only at block entry, once the count reaches
                        // Scheduler.NextEvent.
                        Scheduler.Cycles += CPUTiming.FetchCycles(33723360u, 3, true);
                        Recomp.NoteBlock(ctx, 33723364u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 33723364u);
                        }
                        // Pushes R4 at SP-8 and the link register at SP-4. The epilogue reads them
                        // back in this same layout, so the two must change together.
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 8u;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                        ctx.R13 = stackPointer - 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
                        // The link value is the resume address plus one, so bit 0 is set, and the
                        // exits in this file turn a set bit 0 into Thumb state.
                        ctx.R14 = 33723371u;
                        Recomp.PushActiveCall(33723370u);
                        Funcs.FUN_02004984(ctx);
                        Recomp.PopActiveCall();
                        // If the callee leaves an unwind in progress that cannot resume at this
                        // return point, the routine returns at once and leaves its stack frame in
                        // place.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723370u))
                        {
                            return;
                        }
                        stage = 1;
                    }
                    if (stage == 1)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33723360u, 7, true);
                        ctx.R4 = 0u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33723400u);
                        ctx.R2 = 34771552u;
                        ctx.R1 = 4u;
                        // This is the sign-extended halfword at offset 4 from 34771552; only
                        // whether it is zero decides the branch.
                        ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                        // R4 becomes 0xFFFFFFFF here as the default result, and only the zero
                        // branch below replaces it.
                        ctx.R4 = ~ctx.R4;
                        // This compares with zero; only Z is tested below, and the other flags
                        // stay in ctx.
                        uint lhs = ctx.R1;
                        uint rhs = 0u;
                        uint difference = lhs - rhs;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33723390u, true);
                        }
                        else
                        {
                            // In the zero case the code stores 1 into the halfword and sets R4 to
                            // 0. Example: a halfword of 0 becomes 1 and R0 at exit is 0, while a
                            // halfword of 5 is left unchanged and R0 is 0xFFFFFFFF.
                            Scheduler.Cycles += CPUTiming.FetchCycles(33723360u, 3, true);
                            ctx.R1 = 1u;
                            Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R1);
                            uint result = 0u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.R4 = result;
                        }
                        stage = 2;
                    }
                    if (stage == 2)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33723360u, 1, true) + CPUTiming.FetchCycles(33723392u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
                        ctx.R14 = 33723395u;
                        Recomp.PushActiveCall(33723394u);
                        Funcs.FUN_02004998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723394u))
                        {
                            return;
                        }
                        stage = 3;
                    }
                    // R0 = R4 + 0 moves the result and sets all four flags from it. A result of 0
                    // sets Z; 0xFFFFFFFF sets N and leaves C and V clear.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33723392u, 2, true);
                    uint value = ctx.R4;
                    uint addend = 0u;
                    uint sum = value + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < value;
                    ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    // Pops R4 and the saved link value. Bit 0 of target selects the instruction
                    // set used on exit.
                    uint savedStackPointer = ctx.R13;
                    uint popAddress = savedStackPointer;
                    ctx.R4 = Memory.Read32(popAddress);
                    target = Memory.Read32(popAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = savedStackPointer + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // The branch target 33723390 re-enters at stage 2. Any other target inside
                    // this routine's range throws, and anything else is dispatched through
                    // IndirectJump and then TailJump.
                    if ((target & 4294967294u) != returnAddress)
                    {
                        if ((target & 4294967294u) == 33723390u)
                        {
                            stage = 2;
                            continue;
                        }
                        // Unsigned wraparound makes this one test a range check on [33723366,
                        // 33723404). Target 33723366 gives 0 and 33723403 gives 37, so both throw,
                        // while 33723360 wraps to near 2^32 and passes. The upper bound is
                        // FUN_0202940C's entry address.
                        if ((target & 4294967294u) - 33723366u < 38u)
                        {
                            throw Recomp.JumpError("FUN_020293E4", 33723396u, target);
                        }
                        // R14 is read before IndirectJump runs, so TailJump receives the link
                        // value from before that call.
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                // On exit the Thumb bit (CPSR bit 5) is copied from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }

            /// <summary>
            /// Clears the halfword at 34771552+4 that FUN_020293E4 sets, between the same two
            /// calls, and does not write R0 after FUN_02004998 returns.
            /// </summary>
            public static void FUN_0202940C(RecompContext ctx)
            {
                Recomp.NoteEntry(33723404u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // A resume at 33723410 restarts after the first call, and a resume at 33723424
                // restarts after the second call, which goes straight to the epilogue.
                int stage = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33723410u))
                    {
                        stage = 1;
                    }
                    else if (Recomp.TakePendingResume(33723424u))
                    {
                        stage = 2;
                    }
                }
                if (stage == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33723392u, 3, true);
                    Recomp.NoteBlock(ctx, 33723404u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 33723404u);
                    }
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 8u;
                    // R3 and the link register form the frame, and R3 is restored from it on exit.
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
                    ctx.R14 = 33723411u;
                    Recomp.PushActiveCall(33723410u);
                    Funcs.FUN_02004984(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723410u))
                    {
                        return;
                    }
                }
                // This block covers both a fresh run, where stage 0 falls through, and a resume
                // after the first call.
                if (stage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33723392u, 7, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33723428u);
                    ctx.R2 = 34771552u;
                    ctx.R1 = 4u;
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    // Zero is stored regardless of the loaded value, and N and Z are set from that
                    // zero.
                    uint cleared = 0u;
                    ctx.N = (int)cleared < 0;
                    ctx.Z = cleared == 0u;
                    ctx.R1 = cleared;
                    Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
                    ctx.R14 = 33723425u;
                    Recomp.PushActiveCall(33723424u);
                    Funcs.FUN_02004998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723424u))
                    {
                        return;
                    }
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33723424u, 1, true);
                uint savedStackPointer = ctx.R13;
                uint popAddress = savedStackPointer;
                ctx.R3 = Memory.Read32(popAddress);
                uint target = Memory.Read32(popAddress + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = savedStackPointer + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress)
                {
                    // The range [33723406, 33723432) ends at FUN_02029428's entry. Target 33723431
                    // gives 25 and throws, while 33723432 gives 26 and goes on to IndirectJump.
                    if ((target & 4294967294u) - 33723406u < 26u)
                    {
                        throw Recomp.JumpError("FUN_0202940C", 33723424u, target);
                    }
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (target & 1u) << 5, 255);
            }

            public static void FUN_02029428(RecompContext ctx)
            {
                Recomp.NoteEntry(33723432u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // The only resume point is 33723462, the join after the conditional update.
                // Resuming there skips the prologue and the update and runs the epilogue with
                // whatever R0, R1 and stack frame ctx already holds.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33723462u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33723424u, 9, true);
                    Recomp.NoteBlock(ctx, 33723432u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 33723432u);
                    }
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 8u;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33723468u);
                    ctx.R3 = 34771552u;
                    ctx.R0 = 24u;
                    // R4 holds the counter before any update, so the product and the returned
                    // address use the old value.
                    ctx.R4 = Loads.Halfword(ctx.R3);
                    ctx.R2 = Loads.Word(ctx.R3 + 24u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33723472u);
                    ctx.R1 = 34771584u;
                    // R0 = old counter × 24, the byte offset of element R4 in an array of 24-byte
                    // elements at R1 (34771584).
                    uint product = ctx.R4 * ctx.R0;
                    ctx.R0 = product;
                    // Only Z is set by this test. A nonzero word at 34771552+24 skips the update
                    // and leaves the counter unchanged.
                    uint flag = ctx.R2;
                    ctx.Z = flag == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33723462u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33723424u, 3, true) + CPUTiming.FetchCycles(33723456u, 3, true);
                        // Increment, store, reload and mask with 511 make the counter cycle
                        // through 0..511. Example: 511 becomes 512, is reloaded as 512 and stored
                        // back as 512 & 511 = 0, while 7 becomes 8.
                        ctx.R2 = ctx.R4 + 1u;
                        Memory.Write16(ctx.R3, (ushort)ctx.R2);
                        ctx.R4 = Loads.Halfword(ctx.R3);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33723476u);
                        ctx.R2 = 511u;
                        ctx.R2 = ctx.R2 & ctx.R4;
                        Memory.Write16(ctx.R3, (ushort)ctx.R2);
                    }
                }
                while (true)
                {
                    // R0 = R1 + R0 with flags gives the element address. Example: an old counter
                    // of 3 gives 34771584 + 72 = 34771656.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33723456u, 2, true);
                    uint baseAddress = ctx.R1;
                    uint offset = ctx.R0;
                    uint sum = baseAddress + offset;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < baseAddress;
                    ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                    ctx.R0 = sum;
                    uint savedStackPointer = ctx.R13;
                    uint popAddress = savedStackPointer;
                    ctx.R4 = Memory.Read32(popAddress);
                    uint target = Memory.Read32(popAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = savedStackPointer + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 4294967294u) != returnAddress)
                    {
                        // A popped target of 33723462 re-runs this epilogue. Other targets in
                        // [33723434, 33723480) throw, and anything else goes through IndirectJump
                        // and TailJump.
                        if ((target & 4294967294u) == 33723462u)
                        {
                            continue;
                        }
                        if ((target & 4294967294u) - 33723434u < 46u)
                        {
                            throw Recomp.JumpError("FUN_02029428", 33723464u, target);
                        }
                        uint linkRegister = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkRegister, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
