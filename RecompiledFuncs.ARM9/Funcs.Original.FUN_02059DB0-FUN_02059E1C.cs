/*
 * Emulates four short routines on the ARM register state in RecompContext. Each block adds its
 * cost to Cycles through CPUTiming and checks for scheduler events at entry. FUN_02059DB0 reads
 * the halfword at R0+0x12 and multiplies it by a shift factor, adjusted by two three-bit fields of
 * the word at R0. FUN_02059E0C and FUN_02059E1C divide the halfword at R0+0x10 or R0+0x12 by 8,
 * rounding up. FUN_02059DFC calls through a word table at 0x020FF570 indexed by R0, keeping R3 and
 * R14 on the emulated stack across the call. Each routine returns by checking the link target
 * against the R14 seen at entry, then copies the target's low bit into CPSR bit 5.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Computes R0 from the object at R0 and the flag in R1. When R1 is non-zero, the
            /// halfword at +0x12 is first rounded up to a multiple of 8. It is then multiplied by 8
            /// &lt;&lt; (word bits 3..5) and shifted right by 2 or 1 when word bits 0..2 are 2 or
            /// 3. Example: halfword 13, R1 = 1, bits 3..5 = 1, bits 0..2 = 2 gives 16 * 16 &gt;&gt;
            /// 2 = 64.
            /// </summary>
            public static void FUN_02059DB0(RecompContext ctx) /* 0x02059DB0 */
            {
                NoteEntry(0x02059DB0u);
                // The caller's link with bit 0 cleared; a final target equal to this ends the
                // method as a normal return.
                uint returnAddress = ctx.R14 & ~1u;
                uint block = 0x02059DB0u;
                // When the scheduler holds a resume point inside this routine, execution restarts
                // at that block instead of the entry, so the registers must already hold what that
                // block expects.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02059DBEu)) block = 0x02059DBEu;
                    else if (TakePendingResume(0x02059DD4u)) block = 0x02059DD4u;
                    else if (TakePendingResume(0x02059DE4u)) block = 0x02059DE4u;
                    else if (TakePendingResume(0x02059DF2u)) block = 0x02059DF2u;
                    else if (TakePendingResume(0x02059DF8u)) block = 0x02059DF8u;
                }
                // Each case is one basic block; continue moves to the block held in block, and the
                // loop is left only once the return target has been resolved.
                while (true)
                {
                    switch (block)
                    {
                        case 0x02059DB0u:
                            // Cycles are charged before the event check, so HandleEvents sees a
                            // count that includes this block's fetch.
                            Cycles += CPUTiming.FetchCycles(0x02059DA0u, 2, true);
                            NoteBlock(ctx, 0x02059DB0u);
                            if (Cycles >= NextEvent)
                                HandleEvents(ctx, 0x02059DB0u);
                            // R1 = 0 skips the rounding and goes to the unrounded product at
                            // 0x02059DD4.
                            ctx.Z = ctx.R1 == 0u;
                            if (ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x02059DD4u, true);
                                block = 0x02059DD4u;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(0x02059DA0u, 4, true);
                            ctx.R2 = Loads.Halfword(ctx.R0 + 0x12u);
                            ctx.R1 = 7u;
                            // Adding 8 when any low bit is set, then clearing the low three bits
                            // in the next block, rounds up to a multiple of 8: 13 becomes 21 and
                            // then 16, while 16 stays 16.
                            ctx.Z = (ctx.R1 & ctx.R2) == 0u;
                            if (ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x02059DBEu, true);
                            }
                            else
                            {
                                Cycles += CPUTiming.FetchCycles(0x02059DA0u, 1, true);
                                ctx.R2 = ctx.R2 + 8u;
                            }
                            block = 0x02059DBEu;
                            continue;
                        case 0x02059DBEu:
                            // Reached from both branches of the entry block with the halfword,
                            // possibly already raised by 8, in R2.
                            Cycles += 1L + CPUTiming.FetchCycles(0x02059DA0u, 1, true) + CPUTiming.FetchCycles(0x02059DC0u, 10, true);
                            ctx.R1 = ctx.R2;
                            ctx.R2 = Loads.Word(ctx.R0);
                            ctx.R3 = 7u;
                            // Shifting left by 26 and then right by 29 extracts bits 3..5 of the
                            // word (0..7), so R3 becomes 8 << n, from 8 up to 1024; C takes bit 2
                            // of the word, the last bit shifted out.
                            ctx.R2 = ctx.R2 << 26;
                            ctx.R1 = ctx.R1 & ~ctx.R3;
                            ctx.R3 = 8u;
                            ctx.C = (ctx.R2 & 0x10000000u) != 0u;
                            ctx.R2 = ctx.R2 >> 29;
                            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R2 & 0xFFu);
                            ctx.R2 = ctx.R1;
                            // The product fits in 32 bits: the rounded halfword is at most 0x10000
                            // and the factor at most 1024.
                            ctx.R2 = ctx.R3 * ctx.R2;
                            Cycles += CPUTiming.JumpCycles(0x02059DE4u, true);
                            block = 0x02059DE4u;
                            continue;
                        case 0x02059DD4u:
                            Cycles += 1L + CPUTiming.FetchCycles(0x02059DC0u, 6, true) + CPUTiming.FetchCycles(0x02059DE0u, 2, true);
                            // Same field extraction as the other path, but the halfword is used as
                            // read; for example halfword 13 with bits 3..5 = 0 gives 13 * 8 = 104.
                            ctx.R1 = Loads.Word(ctx.R0);
                            ctx.R3 = 8u;
                            ctx.R1 = ctx.R1 << 26;
                            ctx.C = (ctx.R1 & 0x10000000u) != 0u;
                            ctx.R1 = ctx.R1 >> 29;
                            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 0xFFu);
                            ctx.R1 = Loads.Halfword(ctx.R0 + 0x12u);
                            ctx.R2 = ctx.R3;
                            ctx.R2 = ctx.R1 * ctx.R2;
                            block = 0x02059DE4u;
                            continue;
                        case 0x02059DE4u:
                            Cycles += CPUTiming.FetchCycles(0x02059DE0u, 5, true);
                            // R0 is overwritten here, after its last use as the object address.
                            // Bits 0..2 of the word choose the final step: 2 shifts R2 right by 2,
                            // 3 shifts it right by 1, and any other value leaves it unchanged.
                            ctx.R0 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R0 << 29;
                            ctx.R0 = ctx.R0 >> 29;
                            ctx.Z = ctx.R0 - 2u == 0u;
                            if (!ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x02059DF2u, true);
                                block = 0x02059DF2u;
                                continue;
                            }
                            Cycles += CPUTiming.FetchCycles(0x02059DE0u, 2, true);
                            ctx.R2 = ctx.R2 >> 2;
                            Cycles += CPUTiming.JumpCycles(0x02059DF8u, true);
                            block = 0x02059DF8u;
                            continue;
                        // Only reached when bits 0..2 are not 2.
                        case 0x02059DF2u:
                            Cycles += CPUTiming.FetchCycles(0x02059DE0u, 2, true);
                            ctx.Z = ctx.R0 - 3u == 0u;
                            if (!ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x02059DF8u, true);
                            }
                            else
                            {
                                Cycles += CPUTiming.FetchCycles(0x02059DE0u, 1, true);
                                ctx.R2 = ctx.R2 >> 1;
                            }
                            block = 0x02059DF8u;
                            continue;
                        case 0x02059DF8u:
                            Cycles += CPUTiming.FetchCycles(0x02059DE0u, 2, true);
                            // Moves R2 to R0 with flags set as for an add of zero: N and Z follow
                            // the result, while C and V always come out clear.
                            uint value = ctx.R2;
                            uint result = value + 0u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < value;
                            ctx.V = (int)((value ^ result) & (0u ^ result)) < 0;
                            ctx.R0 = result;
                            // The target is R14 as it stands now, compared with the entry value;
                            // equal means a normal return.
                            uint target = ctx.R14;
                            Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            uint targetBlock = target & ~1u;
                            if (targetBlock != returnAddress)
                            {
                                // A target on one of this routine's resumable blocks continues the
                                // loop at that block.
                                if (targetBlock == 0x02059DBEu || targetBlock == 0x02059DD4u || targetBlock == 0x02059DE4u
                                    || targetBlock == 0x02059DF2u || targetBlock == 0x02059DF8u)
                                {
                                    block = targetBlock;
                                    continue;
                                }
                                // The unsigned subtraction makes this a single range check: any
                                // other target from 0x02059DB2 to 0x02059DFB lands inside the
                                // routine and raises JumpError.
                                if (targetBlock - 0x02059DB2u < 0x4Au)
                                    throw JumpError("FUN_02059DB0", 0x02059DFAu, target);
                                // Targets outside the routine go through IndirectJump, and
                                // TailJump then receives the link as it stood and the entry return
                                // address.
                                uint link = ctx.R14;
                                IndirectJump(ctx, target);
                                TailJump(ctx, link, returnAddress);
                            }
                            break;
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, clearing it when that
                // bit is 0.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Calls the routine whose address is stored at 0x020FF570 + 4 * R0, keeping R3 and R14
            /// on the emulated stack across the call; the result is whatever the callee leaves in
            /// the registers. For R0 = 3, the entry at 0x020FF57C is used.
            /// </summary>
            public static void FUN_02059DFC(RecompContext ctx) /* 0x02059DFC */
            {
                NoteEntry(0x02059DFCu);
                uint returnAddress = ctx.R14 & ~1u;
                // A pending resume at 0x02059E06 skips the push and the call and goes straight to
                // the pop, so the saved frame must still be on the stack.
                if (!HasPendingResume || !TakePendingResume(0x02059E06u))
                {
                    Cycles += CPUTiming.FetchCycles(0x02059DE0u, 2, true) + CPUTiming.FetchCycles(0x02059E00u, 3, true);
                    NoteBlock(ctx, 0x02059DFCu);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x02059DFCu);
                    // Pushes R3 and then R14 into an 8-byte frame below SP, lowest address first;
                    // the pop reads them back in the same order.
                    uint stackPointer = ctx.R13;
                    uint frame = stackPointer - 8u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R14);
                    // The two stores are consecutive words, so CPUTiming's sequential saving is
                    // subtracted from Cycles.
                    Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // R0 << 2 is the byte offset into the table. C receives bit 30 of R0, the last
                    // bit shifted out, and an index of 0x40000000 or more wraps.
                    uint offset = ctx.R0 << 2;
                    ctx.N = (int)offset < 0;
                    ctx.Z = offset == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R1 = offset;
                    Cycles += CPUTiming.ReadWordCycles(0x02059E08u);
                    ctx.R0 = 0x020FF570u;
                    ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                    uint function = ctx.R0;
                    // R14 is set to 0x02059E07, the resume address with bit 0 marking Thumb, so
                    // the callee returns into the pop.
                    ctx.R14 = 0x02059E07u;
                    Cycles += CPUTiming.JumpCycles(function, (function & 1u) != 0u);
                    ctx.R14 = 0x02059E07u;
                    LookupFunc(function)(ctx);
                    // If the callee is unwinding and no resume point here can be taken, the method
                    // returns at once and leaves the frame on the stack.
                    if (IsUnwinding && !TryResumeAt(0x02059E06u))
                        return;
                }
                uint target;
                // Pops R3 and the saved link and frees 8 bytes; control goes to the popped link,
                // not to the current R14.
                while (true)
                {
                    Cycles += 1L + CPUTiming.FetchCycles(0x02059E00u, 1, true);
                    uint stackPointer = ctx.R13;
                    ctx.R3 = Memory.Read32(stackPointer);
                    target = Memory.Read32(stackPointer + 4u);
                    Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                    ctx.R13 = stackPointer + 8u;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetBlock = target & ~1u;
                    if (targetBlock != returnAddress)
                    {
                        // A popped target of 0x02059E06 repeats the pop on the next frame.
                        if (targetBlock == 0x02059E06u)
                            continue;
                        // Targets from 0x02059DFE to 0x02059E0B lie inside this routine and raise
                        // JumpError.
                        if (targetBlock - 0x02059DFEu < 14u)
                            throw JumpError("FUN_02059DFC", 0x02059E06u, target);
                        uint link = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, link, returnAddress);
                    }
                    break;
                }
                // The Thumb bit comes from the popped target rather than from R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Returns in R0 the halfword at R0+0x10 divided by 8 and rounded up: 13 gives 1 + 1 =
            /// 2, 16 gives 2, and 0 gives 0.
            /// </summary>
            public static void FUN_02059E0C(RecompContext ctx) /* 0x02059E0C */
            {
                NoteEntry(0x02059E0Cu);
                uint returnAddress = ctx.R14 & ~1u;
                if (!HasPendingResume || !TakePendingResume(0x02059E18u))
                {
                    Cycles += CPUTiming.FetchCycles(0x02059E00u, 5, true);
                    NoteBlock(ctx, 0x02059E0Cu);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x02059E0Cu);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 0x10u);
                    ctx.R1 = 7u;
                    // The halfword is zero-extended, so the signed shift by 3 brings in no sign
                    // bits; C gets bit 2, the last bit shifted out.
                    ctx.R0 = (uint)((int)ctx.R2 >> 3);
                    ctx.C = (ctx.R2 & 4u) != 0u;
                    uint masked = ctx.R1 & ctx.R2;
                    ctx.N = (int)masked < 0;
                    ctx.Z = masked == 0u;
                    // Only a non-zero remainder in the low three bits adds one to the quotient.
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x02059E18u, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x02059E00u, 1, true);
                        uint value = ctx.R0;
                        // The quotient is at most 0x1FFF, so adding 1 leaves C and V clear.
                        uint result = value + 1u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (1u ^ result)) < 0;
                        ctx.R0 = result;
                    }
                }
                // The return block also runs after a resume at 0x02059E18. A target equal to
                // 0x02059E18 repeats it, and one from 0x02059E0E to 0x02059E19 raises JumpError.
                while (true)
                {
                    Cycles += CPUTiming.FetchCycles(0x02059E00u, 1, true);
                    uint target = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetBlock = target & ~1u;
                    if (targetBlock != returnAddress)
                    {
                        if (targetBlock == 0x02059E18u)
                            continue;
                        if (targetBlock - 0x02059E0Eu < 12u)
                            throw JumpError("FUN_02059E0C", 0x02059E18u, target);
                        uint link = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, link, returnAddress);
                    }
                    break;
                }
                // Thumb state follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Applies the same rounding division as FUN_02059E0C to the halfword at R0+0x12, so R0
            /// becomes the halfword divided by 8 and rounded up; for example, 9 gives 2.
            /// </summary>
            public static void FUN_02059E1C(RecompContext ctx) /* 0x02059E1C */
            {
                NoteEntry(0x02059E1Cu);
                uint returnAddress = ctx.R14 & ~1u;
                // A pending resume at 0x02059E28 skips the computation, so R0 must already hold
                // the result.
                if (!HasPendingResume || !TakePendingResume(0x02059E28u))
                {
                    Cycles += CPUTiming.FetchCycles(0x02059E00u, 2, true) + CPUTiming.FetchCycles(0x02059E20u, 3, true);
                    NoteBlock(ctx, 0x02059E1Cu);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x02059E1Cu);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 0x12u);
                    ctx.R1 = 7u;
                    ctx.R0 = (uint)((int)ctx.R2 >> 3);
                    ctx.C = (ctx.R2 & 4u) != 0u;
                    uint masked = ctx.R1 & ctx.R2;
                    ctx.N = (int)masked < 0;
                    ctx.Z = masked == 0u;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x02059E28u, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x02059E20u, 1, true);
                        uint value = ctx.R0;
                        uint result = value + 1u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = result < value;
                        ctx.V = (int)((value ^ result) & (1u ^ result)) < 0;
                        ctx.R0 = result;
                    }
                }
                while (true)
                {
                    Cycles += CPUTiming.FetchCycles(0x02059E20u, 1, true);
                    uint target = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint targetBlock = target & ~1u;
                    if (targetBlock != returnAddress)
                    {
                        if (targetBlock == 0x02059E28u)
                            continue;
                        // Targets from 0x02059E1E to 0x02059E29 lie inside this routine and raise
                        // JumpError.
                        if (targetBlock - 0x02059E1Eu < 12u)
                            throw JumpError("FUN_02059E1C", 0x02059E28u, target);
                        uint link = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, link, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
