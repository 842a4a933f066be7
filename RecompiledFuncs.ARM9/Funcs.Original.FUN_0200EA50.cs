/*
 * Converts a 64-bit integer held in R0 (low word) and R1 (high word) into text, written backwards
 * into memory so that it ends just below the address in R2, and returns in R0 the address of its
 * first character, or 0 when the length check fails. The prologue saves the four argument
 * registers and copies single bytes of the saved R3 and words from the caller's stack into locals.
 * A conversion character then selects base 8, 10 or 16, or a signed decimal path that records a
 * minus flag and negates. A digit loop calls two external routines per digit, then the text gets
 * zero padding to a minimum count, an optional "0" or "0x"/"0X" prefix and an optional '-', '+' or
 * ' ' sign. Timing is charged to Scheduler.Cycles throughout, and events are checked at the entry,
 * the digit loop and the padding loop; every exit pops the saved registers and dispatches on the
 * popped return address.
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
        /// Takes all inputs and results through ctx registers and the emulated stack at R13: R0:R1
        /// the value, R2 the end of the output area, R3 packed option bytes, plus three caller
        /// stack words. It returns the text start in R0 and leaves R13 back where the caller had
        /// it.
        /// </summary>
        public static void FUN_0200EA50(RecompContext ctx)
        {
            // Reports entry at this function's start address before any resume handling or timing
            // is charged.
            Recomp.NoteEntry(0x200EA50u);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here and the
            // cleared value is compared against each popped return target in the epilogues.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each address that can be resumed is offered to
            // TakePendingResume in turn, and the first one it accepts makes control jump straight
            // to that label, skipping the prologue and all work before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x200EAA6u))
                    goto L_0200EAA6;
                if (Recomp.TakePendingResume(0x200EAB2u))
                    goto L_0200EAB2;
                if (Recomp.TakePendingResume(0x200EAC2u))
                    goto L_0200EAC2;
                if (Recomp.TakePendingResume(0x200EAC8u))
                    goto L_0200EAC8;
                if (Recomp.TakePendingResume(0x200EAD0u))
                    goto L_0200EAD0;
                if (Recomp.TakePendingResume(0x200EAE0u))
                    goto L_0200EAE0;
                if (Recomp.TakePendingResume(0x200EB0Eu))
                    goto L_0200EB0E;
                if (Recomp.TakePendingResume(0x200EB14u))
                    goto L_0200EB14;
                if (Recomp.TakePendingResume(0x200EB18u))
                    goto L_0200EB18;
                if (Recomp.TakePendingResume(0x200EB1Cu))
                    goto L_0200EB1C;
                if (Recomp.TakePendingResume(0x200EB1Eu))
                    goto L_0200EB1E;
                if (Recomp.TakePendingResume(0x200EB28u))
                    goto L_0200EB28;
                if (Recomp.TakePendingResume(0x200EB34u))
                    goto L_0200EB34;
                if (Recomp.TakePendingResume(0x200EB42u))
                    goto L_0200EB42;
                if (Recomp.TakePendingResume(0x200EB4Eu))
                    goto L_0200EB4E;
                if (Recomp.TakePendingResume(0x200EB58u))
                    goto L_0200EB58;
                if (Recomp.TakePendingResume(0x200EB5Au))
                    goto L_0200EB5A;
                if (Recomp.TakePendingResume(0x200EB98u))
                    goto L_0200EB98;
                if (Recomp.TakePendingResume(0x200EBB0u))
                    goto L_0200EBB0;
                if (Recomp.TakePendingResume(0x200EBB6u))
                    goto L_0200EBB6;
                if (Recomp.TakePendingResume(0x200EBD2u))
                    goto L_0200EBD2;
                if (Recomp.TakePendingResume(0x200EBECu))
                    goto L_0200EBEC;
                if (Recomp.TakePendingResume(0x200EBF6u))
                    goto L_0200EBF6;
                if (Recomp.TakePendingResume(0x200EC06u))
                    goto L_0200EC06;
                if (Recomp.TakePendingResume(0x200EC28u))
                    goto L_0200EC28;
                if (Recomp.TakePendingResume(0x200EC34u))
                    goto L_0200EC34;
                if (Recomp.TakePendingResume(0x200EC40u))
                    goto L_0200EC40;
                if (Recomp.TakePendingResume(0x200EC48u))
                    goto L_0200EC48;
                if (Recomp.TakePendingResume(0x200EC4Au))
                    goto L_0200EC4A;
            }
            // Charges the instruction fetch cost of the entry block: 8, 16 and 10 fetches counted
            // from three aligned addresses.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EA40u, 8, true) + CPUTiming.FetchCycles(0x200EA60u, 16, true) + CPUTiming.FetchCycles(0x200EA80u, 10, true);
            Recomp.NoteBlock(ctx, 0x200EA50u);
            // Once the accumulated cycles reach the next scheduled event, pending events are
            // handled before any register or memory state is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x200EA50u);
            // Stores the four argument registers below the incoming stack pointer so that the R3
            // bytes can later be read back from memory as single bytes.
            uint argSave = ctx.R13 - 16u;
            Memory.Write32(argSave, ctx.R0);
            Memory.Write32(argSave + 4u, ctx.R1);
            Memory.Write32(argSave + 8u, ctx.R2);
            Memory.Write32(argSave + 12u, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(argSave, 4, true);
            ctx.R13 = argSave;
            // Pushes R3 to R7 and the link register. Every epilogue below reads them back in the
            // same order, and reads the saved R14 as its branch target.
            uint pushBase = ctx.R13 - 24u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4u, ctx.R4);
            Memory.Write32(pushBase + 8u, ctx.R5);
            Memory.Write32(pushBase + 12u, ctx.R6);
            Memory.Write32(pushBase + 16u, ctx.R7);
            Memory.Write32(pushBase + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = pushBase;
            // Reserves 40 bytes of locals. From here, sp+0x28 holds the pushed registers, sp+0x40
            // to sp+0x4F hold the saved R0 to R3, and sp+0x50 is where the caller's stack
            // arguments begin.
            ctx.R13 = ctx.R13 - 40u;
            // R6:R7 becomes the working 64-bit value that the digit loop reduces. R0 is reused
            // right after to fetch the third caller stack word into the local at sp+0x14, which
            // serves as the minimum digit count.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x58u);
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = ctx.R13 + 0x4Cu;
            ctx.R0 = ctx.R0 + 0x3u;
            // Takes the top byte of the saved R3 into sp+4. This byte is the flag tested before
            // adding a leading '0' for base 8 or the "0x" prefix for base 16.
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R7 = ctx.R1;
            ctx.R1 = 0x0u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = ctx.R13 + 0x50u;
            // Takes the second byte of the first caller stack word into sp+8. This is the
            // conversion character that every later branch on letters reads.
            ctx.R0 = Memory.Read8(ctx.R0 + 0x1u);
            ctx.R4 = ctx.R4 - 0x1u;
            ctx.R1 ^= ctx.R7;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            // The second caller stack word goes to sp+0xC. It is copied over the minimum count
            // only when the low byte of the saved R3 equals 2.
            ctx.R0 = Loads.Word(ctx.R13 + 0x54u);
            // Keeps the buffer end at sp+0 so the final length can be measured as buffer end minus
            // current write pointer.
            Memory.Write32(ctx.R13, ctx.R2);
            Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
            ctx.R0 = ctx.R13 + 0x4Cu;
            ctx.R0 = ctx.R0 + 0x1u;
            // Takes the second byte of the saved R3 into sp+0x10 as the sign mode: 1 adds '+' and
            // 2 adds ' ' before a non-negative result.
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
            ctx.R0 = 0x0u;
            // sp+0x18 is the negative flag and sp+0x1C the count of characters written, both
            // starting at zero.
            Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
            // R4 is the write pointer. It starts one byte below the buffer end, where a zero
            // terminator is stored, and every character after it is stored one byte lower.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
            ctx.R0 = 0x0u;
            // ORs the low word with the high word, so the result is zero only when the whole
            // 64-bit value is zero.
            ctx.R0 ^= ctx.R6;
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAB2u, true);
                goto L_0200EAB2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EA80u, 3, true);
            // A zero value with a nonzero minimum count still goes through the digit loop, which
            // always emits at least one digit.
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAB2u, true);
                goto L_0200EAB2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EA80u, 3, true);
            // For a zero value with a zero minimum count, the text stays empty unless the prefix
            // flag is set and the conversion is 'o' (0x6F). That case still produces a single "0".
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAA6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAA0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                ctx.Z = ctx.R0 - 0x6Fu == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAB2u, true);
                    goto L_0200EAB2;
                }
            }
        // Returns the address of the terminator itself, which is an empty string. The
        // adds-with-zero sets N and Z from R4 and always clears C and V, because adding 0 can
        // neither carry nor overflow.
        L_0200EAA6:
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x200EAA0u, 6, true);
            ctx.R13 = ctx.R13 + 40u;
            uint emptyResult = ctx.R4 + 0u;
            ctx.N = (int)emptyResult < 0;
            ctx.Z = emptyResult == 0u;
            ctx.C = emptyResult < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ emptyResult) & (0u ^ emptyResult)) < 0;
            ctx.R0 = emptyResult;
            // Pops R3 to R7, then reads the saved link into R3 as the branch target, and finally
            // drops the 16-byte area that held the saved arguments.
            uint emptyPopBase = ctx.R13;
            ctx.R3 = Memory.Read32(emptyPopBase);
            ctx.R4 = Memory.Read32(emptyPopBase + 4u);
            ctx.R5 = Memory.Read32(emptyPopBase + 8u);
            ctx.R6 = Memory.Read32(emptyPopBase + 12u);
            ctx.R7 = Memory.Read32(emptyPopBase + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(emptyPopBase, 5, false);
            ctx.R13 = emptyPopBase + 20u;
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint emptyTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(emptyTarget, (emptyTarget & 1u) != 0u);
            // A target equal to the caller's return address is a normal return. Any other target
            // is matched against this function's own labels first.
            if ((emptyTarget & ~1u) != returnAddress)
            {
                switch (emptyTarget & ~1u)
                {
                    case 0x200EAA6:
                        goto L_0200EAA6;
                    case 0x200EAB2:
                        goto L_0200EAB2;
                    case 0x200EAC2:
                        goto L_0200EAC2;
                    case 0x200EAC8:
                        goto L_0200EAC8;
                    case 0x200EAD0:
                        goto L_0200EAD0;
                    case 0x200EAE0:
                        goto L_0200EAE0;
                    case 0x200EB0E:
                        goto L_0200EB0E;
                    case 0x200EB14:
                        goto L_0200EB14;
                    case 0x200EB18:
                        goto L_0200EB18;
                    case 0x200EB1C:
                        goto L_0200EB1C;
                    case 0x200EB1E:
                        goto L_0200EB1E;
                    case 0x200EB28:
                        goto L_0200EB28;
                    case 0x200EB4E:
                        goto L_0200EB4E;
                    case 0x200EB58:
                        goto L_0200EB58;
                    case 0x200EB5A:
                        goto L_0200EB5A;
                    case 0x200EB98:
                        goto L_0200EB98;
                    case 0x200EBB0:
                        goto L_0200EBB0;
                    case 0x200EBB6:
                        goto L_0200EBB6;
                    case 0x200EBD2:
                        goto L_0200EBD2;
                    case 0x200EBEC:
                        goto L_0200EBEC;
                    case 0x200EBF6:
                        goto L_0200EBF6;
                    case 0x200EC06:
                        goto L_0200EC06;
                    case 0x200EC28:
                        goto L_0200EC28;
                    case 0x200EC34:
                        goto L_0200EC34;
                    case 0x200EC40:
                        goto L_0200EC40;
                    case 0x200EC48:
                        goto L_0200EC48;
                    case 0x200EC4A:
                        goto L_0200EC4A;
                }
                // The unsigned subtraction maps the range 0x200EA52 to 0x200EC5B onto 0 to 0x209.
                // A target inside that range with no matching label raises a jump error, while a
                // target outside it is run through IndirectJump and then TailJump.
                if ((emptyTarget & ~1u) - 0x200EA52u < 0x20Au)
                    throw Recomp.JumpError("FUN_0200EA50", 0x200EAB0u, emptyTarget);
                uint emptyLink = ctx.R14;
                Recomp.IndirectJump(ctx, emptyTarget);
                Recomp.TailJump(ctx, emptyLink, returnAddress);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped
            // return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (emptyTarget & 0x1u) << 5, 255);
            return;
        // Classifies the conversion character with signed compares against 'i' (0x69). Greater
        // than 'i' goes on to 'o', 'u' and 'x'. Because the second test runs on the same flags
        // after "greater" has failed, N==V there means exactly equal to 'i', which takes the
        // signed decimal path.
        L_0200EAB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAA0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
            uint diffI = ctx.R0 - 0x69u;
            ctx.N = (int)diffI < 0;
            ctx.Z = diffI == 0u;
            ctx.V = (int)((ctx.R0 ^ 0x69u) & (ctx.R0 ^ diffI)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAC8u, true);
                goto L_0200EAC8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAA0u, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAE0u, true);
                goto L_0200EAE0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAA0u, 2, true);
            // Below 'i', the character is compared with 'X' (0x58): equal selects base 16, above
            // goes to the 'd' test, and below reaches the digit loop without storing a base.
            uint diffUpperX = ctx.R0 - 0x58u;
            ctx.N = (int)diffUpperX < 0;
            ctx.Z = diffUpperX == 0u;
            ctx.V = (int)((ctx.R0 ^ 0x58u) & (ctx.R0 ^ diffUpperX)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAC2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAA0u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB1Cu, true);
                    goto L_0200EB1C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
        // 'd' (0x64) shares the signed decimal path with 'i'. Any other letter between 'X' and 'i'
        // goes straight to the digit loop.
        L_0200EAC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 2, true);
            ctx.Z = ctx.R0 - 0x64u == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAE0u, true);
                goto L_0200EAE0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
            goto L_0200EB28;
        // 'o' (0x6F) selects base 8. Letters between 'i' and 'o' fall to the digit loop, and
        // letters above 'o' are tested against 'u' and 'x'.
        L_0200EAC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 2, true);
            uint diffO = ctx.R0 - 0x6Fu;
            ctx.N = (int)diffO < 0;
            ctx.Z = diffO == 0u;
            ctx.V = (int)((ctx.R0 ^ 0x6Fu) & (ctx.R0 ^ diffO)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EAD0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB14u, true);
                    goto L_0200EB14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
        // Letters above 'x' (0x78) and letters below 'u' (0x75) skip the base setup. 'u' selects
        // base 10 and 'x' base 16.
        L_0200EAD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 2, true);
            uint diffX = ctx.R0 - 0x78u;
            ctx.N = (int)diffX < 0;
            ctx.Z = diffX == 0u;
            ctx.V = (int)((ctx.R0 ^ 0x78u) & (ctx.R0 ^ diffX)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 2, true);
            uint diffU = ctx.R0 - 0x75u;
            ctx.N = (int)diffU < 0;
            ctx.Z = diffU == 0u;
            ctx.V = (int)((ctx.R0 ^ 0x75u) & (ctx.R0 ^ diffU)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB18u, true);
                goto L_0200EB18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 2, true);
            ctx.Z = ctx.R0 - 0x78u == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB1Cu, true);
                goto L_0200EB1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
            goto L_0200EB28;
        // Signed path: stores 10 as a 64-bit base in sp+0x20/0x24, then tests the sign of R6:R7
        // with a subtract of 0 and a subtract with carry.
        L_0200EAE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAE0u, 11, true);
            ctx.R0 = 0xAu;
            Memory.Write32(ctx.R13 + 0x20u, ctx.R0);
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
            ctx.R1 = 0x0u;
            ctx.R0 = 0x0u;
            // Subtracting 0 always leaves C set, so the high-word step subtracts nothing. N==V
            // then just means bit 31 of R7 is clear. For example, R7 = 0xFFFFFFFF gives N=1, V=0,
            // which is negative.
            uint lowDiff = ctx.R6 - ctx.R1;
            ctx.C = ctx.R6 >= ctx.R1;
            ctx.R1 = lowDiff;
            ctx.R12 = ctx.R7;
            ctx.R1 = ctx.R12;
            uint highMinuend = ctx.R1;
            uint highDiff = highMinuend - ctx.R0 - (ctx.C ? 0u : 1u);
            ctx.N = (int)highDiff < 0;
            ctx.V = (int)((highMinuend ^ ctx.R0) & (highMinuend ^ highDiff)) < 0;
            ctx.R1 = highDiff;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EAE0u, 5, true) + CPUTiming.FetchCycles(0x200EB00u, 2, true);
            // 2<<30 is 0x80000000. This test matches only the value 0x80000000_00000000, whose
            // two's-complement negation gives the same bits, so the negation is skipped for it.
            ctx.R1 = 0x2u;
            ctx.R1 = ctx.R1 << 30;
            ctx.R0 = 0x0u;
            ctx.R1 ^= ctx.R7;
            ctx.R0 ^= ctx.R6;
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB0Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
                // Negates the 64-bit value as 0 minus low, then 0 minus high minus borrow. For -1
                // (0xFFFFFFFF:0xFFFFFFFF), the low word becomes 1 with a borrow and the high word
                // becomes 0 - 0xFFFFFFFF - 1 = 0.
                uint negatedLow = ctx.R0 - ctx.R6;
                ctx.C = ctx.R0 >= ctx.R6;
                ctx.R6 = negatedLow;
                ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
                ctx.R0 = ctx.R0 - ctx.R7 - (ctx.C ? 0u : 1u);
                ctx.R7 = ctx.R0;
            }
        // Sets the negative flag that later adds '-' and reduces the width-derived minimum count.
        L_0200EB0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 3, true);
            ctx.R0 = 0x1u;
            Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
            goto L_0200EB28;
        // 'o' lands here with base 8, 'u' with 10 and 'x'/'X' with 16. All three share the store
        // below.
        L_0200EB14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 2, true);
            ctx.R0 = 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB1Eu, true);
            goto L_0200EB1E;
        L_0200EB18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 2, true);
            ctx.R0 = 0xAu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB1Eu, true);
            goto L_0200EB1E;
        L_0200EB1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 1, true);
            ctx.R0 = 0x10u;
        // Stores the chosen base as a 64-bit value and clears the sign mode, so an unsigned
        // conversion never gets a '+' or ' ' prefix.
        L_0200EB1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB00u, 1, true) + CPUTiming.FetchCycles(0x200EB20u, 4, true);
            Memory.Write32(ctx.R13 + 0x20u, ctx.R0);
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
        // Head of the digit loop. Events are checked on every pass, so converting a long value
        // still lets scheduled events run.
        L_0200EB28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB20u, 6, true);
            Recomp.NoteBlock(ctx, 0x200EB28u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x200EB28u);
            // Passes the value in R0:R1 and the base in R2:R3. The low result word of the first
            // call becomes the digit in R5, and the 64-bit result of the second call replaces
            // R6:R7.
            ctx.R2 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R3 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R0 = ctx.R6;
            uint modHigh = ctx.R7;
            uint modSum = modHigh + 0u;
            ctx.N = (int)modSum < 0;
            ctx.Z = modSum == 0u;
            ctx.C = modSum < modHigh;
            ctx.V = (int)((modHigh ^ modSum) & (0u ^ modSum)) < 0;
            ctx.R1 = modSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201858Cu, false);
            // The link is set to the address after the call with bit 0 set for Thumb state. If the
            // runtime is unwinding and cannot resume at this address, the function returns at
            // once.
            ctx.R14 = 0x200EB35u;
            Recomp.PushActiveCall(0x200EB34u);
            Funcs.static_0_0201858C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200EB34u))
                return;
        // A resume entry point. The value and base are reloaded because the registers set before
        // the first call may have changed.
        L_0200EB34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB20u, 6, true) + CPUTiming.FetchCycles(0x200EB40u, 1, true);
            ctx.R5 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R3 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R0 = ctx.R6;
            uint divHigh = ctx.R7;
            uint divSum = divHigh + 0u;
            ctx.N = (int)divSum < 0;
            ctx.Z = divSum == 0u;
            ctx.C = divSum < divHigh;
            ctx.V = (int)((divHigh ^ divSum) & (0u ^ divSum)) < 0;
            ctx.R1 = divSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018580u, false);
            ctx.R14 = 0x200EB43u;
            Recomp.PushActiveCall(0x200EB42u);
            Funcs.FUN_02018580(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200EB42u))
                return;
        L_0200EB42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 4, true);
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R1;
            // A signed compare with 10 splits numeric digits from letters.
            uint digit = ctx.R5;
            uint digitDiff = digit - 0xAu;
            ctx.N = (int)digitDiff < 0;
            ctx.V = (int)((digit ^ 0xAu) & (digit ^ digitDiff)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB4Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 2, true);
                // Digits below 10 get '0' (0x30) added, so a digit of 7 is stored as 0x37.
                ctx.R5 = ctx.R5 + 0x30u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB5Au, true);
                goto L_0200EB5A;
            }
        // Only a lowercase 'x' conversion gets lowercase letters: 11 + 0x57 = 0x62, 'b'.
        L_0200EB4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
            ctx.Z = ctx.R0 - 0x78u == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB58u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 2, true);
                ctx.R5 = ctx.R5 + 0x57u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB5Au, true);
                goto L_0200EB5A;
            }
        L_0200EB58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 1, true);
            // Every other conversion gets uppercase letters, for example 11 + 0x37 = 0x42, 'B'.
            ctx.R5 = ctx.R5 + 0x37u;
        // Counts the character and stores it one byte lower. The loop repeats while R6:R7 is
        // nonzero, so it is a do-while that always writes at least one character.
        L_0200EB5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB40u, 3, true) + CPUTiming.FetchCycles(0x200EB60u, 8, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
            ctx.R1 = 0x0u;
            ctx.R0 = ctx.R0 + 0x1u;
            Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
            ctx.R0 = 0x0u;
            ctx.R4 = ctx.R4 - 0x1u;
            ctx.R1 ^= ctx.R7;
            ctx.R0 ^= ctx.R6;
            Memory.Write8(ctx.R4, (byte)ctx.R5);
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB28u, true);
                goto L_0200EB28;
            }
            // XOR-ing the base with 8 and OR-ing in the high word gives zero only when the base is
            // exactly 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB60u, 8, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R1 = 0x0u;
            ctx.R1 ^= ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R2 = 0x8u;
            ctx.R0 ^= ctx.R2;
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB98u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB80u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB98u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB80u, 3, true);
                    // R4 points at the most significant digit written so far. A '0' is added in
                    // front only if the flag is set and that digit is not already '0', and the
                    // added '0' counts as a character.
                    ctx.R0 = Memory.Read8(ctx.R4);
                    ctx.Z = ctx.R0 - 0x30u == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x200EB98u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB80u, 6, true);
                        ctx.R4 = ctx.R4 - 0x1u;
                        ctx.R0 = 0x30u;
                        Memory.Write8(ctx.R4, (byte)ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
                        ctx.R0 = ctx.R0 + 0x1u;
                        Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
                    }
                }
            }
        // The low byte of the saved R3 equal to 2 turns the second stack word into the minimum
        // count. One is taken off for a sign, either negative or with a nonzero sign mode, and two
        // more for a base-16 prefix.
        L_0200EB98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EB80u, 4, true);
            ctx.R0 = ctx.R13 + 0x4Cu;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 - 0x2u == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBD2u, true);
                goto L_0200EBD2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBA0u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBB0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBA0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBB6u, true);
                    goto L_0200EBB6;
                }
            }
        L_0200EBB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBA0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            ctx.R0 = ctx.R0 - 0x1u;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
        L_0200EBB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBA0u, 5, true) + CPUTiming.FetchCycles(0x200EBC0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R1 = 0x0u;
            ctx.R1 ^= ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R2 = 0x10u;
            ctx.R0 ^= ctx.R2;
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBD2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBC0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBD2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBC0u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
                    ctx.R0 = ctx.R0 - 0x2u;
                    Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                }
            }
        L_0200EBD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBC0u, 7, true);
            ctx.R0 = Loads.Word(ctx.R13);
            // The buffer end minus R4 counts the characters written plus the terminator; the
            // minimum count is added to that. For example, 3 digits with a minimum of 5 gives 4 +
            // 5 = 9.
            ctx.R1 = ctx.R0 - ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            ctx.R1 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200EC58u);
            ctx.R0 = 0x1FDu;
            uint lengthValue = ctx.R1;
            uint lengthLimit = ctx.R0;
            uint lengthDiff = lengthValue - lengthLimit;
            ctx.N = (int)lengthDiff < 0;
            ctx.Z = lengthDiff == 0u;
            ctx.C = lengthValue >= lengthLimit;
            ctx.V = (int)((lengthValue ^ lengthLimit) & (lengthValue ^ lengthDiff)) < 0;
            // The signed "less than or equal" test lets lengths up to 0x1FD continue. A longer
            // result frees the frame and returns 0 instead of a text pointer.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBECu, true);
            }
            else
            {
                // The frame is released with the same pop and dispatch sequence as the other
                // exits, but R0 is 0 and Z is set.
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x200EBE0u, 6, true);
                ctx.R13 = ctx.R13 + 40u;
                ctx.N = (int)0u < 0;
                ctx.Z = true;
                ctx.R0 = 0x0u;
                uint overflowPopBase = ctx.R13;
                ctx.R3 = Memory.Read32(overflowPopBase);
                ctx.R4 = Memory.Read32(overflowPopBase + 4u);
                ctx.R5 = Memory.Read32(overflowPopBase + 8u);
                ctx.R6 = Memory.Read32(overflowPopBase + 12u);
                ctx.R7 = Memory.Read32(overflowPopBase + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(overflowPopBase, 5, false);
                ctx.R13 = overflowPopBase + 20u;
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 4u;
                ctx.R13 = ctx.R13 + 16u;
                uint overflowTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(overflowTarget, (overflowTarget & 1u) != 0u);
                if ((overflowTarget & ~1u) != returnAddress)
                {
                    switch (overflowTarget & ~1u)
                    {
                        case 0x200EAA6:
                            goto L_0200EAA6;
                        case 0x200EAB2:
                            goto L_0200EAB2;
                        case 0x200EAC2:
                            goto L_0200EAC2;
                        case 0x200EAC8:
                            goto L_0200EAC8;
                        case 0x200EAD0:
                            goto L_0200EAD0;
                        case 0x200EAE0:
                            goto L_0200EAE0;
                        case 0x200EB0E:
                            goto L_0200EB0E;
                        case 0x200EB14:
                            goto L_0200EB14;
                        case 0x200EB18:
                            goto L_0200EB18;
                        case 0x200EB1C:
                            goto L_0200EB1C;
                        case 0x200EB1E:
                            goto L_0200EB1E;
                        case 0x200EB28:
                            goto L_0200EB28;
                        case 0x200EB4E:
                            goto L_0200EB4E;
                        case 0x200EB58:
                            goto L_0200EB58;
                        case 0x200EB5A:
                            goto L_0200EB5A;
                        case 0x200EB98:
                            goto L_0200EB98;
                        case 0x200EBB0:
                            goto L_0200EBB0;
                        case 0x200EBB6:
                            goto L_0200EBB6;
                        case 0x200EBD2:
                            goto L_0200EBD2;
                        case 0x200EBEC:
                            goto L_0200EBEC;
                        case 0x200EBF6:
                            goto L_0200EBF6;
                        case 0x200EC06:
                            goto L_0200EC06;
                        case 0x200EC28:
                            goto L_0200EC28;
                        case 0x200EC34:
                            goto L_0200EC34;
                        case 0x200EC40:
                            goto L_0200EC40;
                        case 0x200EC48:
                            goto L_0200EC48;
                        case 0x200EC4A:
                            goto L_0200EC4A;
                    }
                    if ((overflowTarget & ~1u) - 0x200EA52u < 0x20Au)
                        throw Recomp.JumpError("FUN_0200EA50", 0x200EBEAu, overflowTarget);
                    uint overflowLink = ctx.R14;
                    Recomp.IndirectJump(ctx, overflowTarget);
                    Recomp.TailJump(ctx, overflowLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (overflowTarget & 0x1u) << 5, 255);
                return;
            }
        // When the character count already meets the minimum, no padding is added. Otherwise R2 is
        // loaded with '0' for the padding loop.
        L_0200EBEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBE0u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 0x1Cu);
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            uint padCount = ctx.R1;
            uint padWidth = ctx.R0;
            uint padDiff = padCount - padWidth;
            ctx.N = (int)padDiff < 0;
            ctx.V = (int)((padCount ^ padWidth) & (padCount ^ padDiff)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC06u, true);
                goto L_0200EC06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBE0u, 1, true);
            ctx.R2 = 0x30u;
        // Stores one '0' below the text per pass until the count reaches the minimum: a count of 2
        // with a minimum of 5 adds three zeros. Events are checked on each pass.
        L_0200EBF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EBE0u, 5, true) + CPUTiming.FetchCycles(0x200EC00u, 3, true);
            Recomp.NoteBlock(ctx, 0x200EBF6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x200EBF6u);
            ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
            ctx.R4 = ctx.R4 - 0x1u;
            ctx.R1 = ctx.R0 + 0x1u;
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            Memory.Write8(ctx.R4, (byte)ctx.R2);
            Memory.Write32(ctx.R13 + 0x1Cu, ctx.R1);
            uint loopCount = ctx.R1;
            uint loopWidth = ctx.R0;
            uint loopDiff = loopCount - loopWidth;
            ctx.N = (int)loopDiff < 0;
            ctx.V = (int)((loopCount ^ loopWidth) & (loopCount ^ loopDiff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EBF6u, true);
                goto L_0200EBF6;
            }
        // For base 16 with the flag set, the conversion character goes one byte below R4 and '0'
        // two below it, so "0x" or "0X" leads the digits and R4 ends on the '0'.
        L_0200EC06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC00u, 8, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x24u);
            ctx.R1 = 0x0u;
            ctx.R1 ^= ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R2 = 0x10u;
            ctx.R0 ^= ctx.R2;
            ctx.R0 |= ctx.R1;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC28u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC00u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC28u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC00u, 2, true) + CPUTiming.FetchCycles(0x200EC20u, 4, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                    ctx.R1 = ctx.R4 - 0x1u;
                    Memory.Write8(ctx.R1, (byte)ctx.R0);
                    ctx.R4 = ctx.R4 - 0x2u;
                    ctx.R0 = 0x30u;
                    Memory.Write8(ctx.R4, (byte)ctx.R0);
                }
            }
        // The minus sign takes priority. A '+' (0x2B) or ' ' (0x20) is added only when the
        // negative flag is clear, chosen by sign mode 1 or 2.
        L_0200EC28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC20u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC34u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC20u, 3, true);
                ctx.R4 = ctx.R4 - 0x1u;
                ctx.R0 = 0x2Du;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC48u, true);
                goto L_0200EC48;
            }
        L_0200EC34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC20u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            ctx.Z = ctx.R0 - 0x1u == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC40u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC20u, 3, true);
                ctx.R4 = ctx.R4 - 0x1u;
                ctx.R0 = 0x2Bu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC48u, true);
                goto L_0200EC48;
            }
        L_0200EC40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC40u, 2, true);
            // R0 still holds the sign mode loaded in the block above, so this compares it with 2
            // without reloading it.
            ctx.Z = ctx.R0 - 0x2u == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200EC4Au, true);
                goto L_0200EC4A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC40u, 2, true);
            ctx.R4 = ctx.R4 - 0x1u;
            ctx.R0 = 0x20u;
        L_0200EC48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200EC40u, 1, true);
            Memory.Write8(ctx.R4, (byte)ctx.R0);
        // Returns R4, the first character of the finished text, then releases the frame and
        // dispatches on the popped return address as in the other exits.
        L_0200EC4A:
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x200EC40u, 6, true);
            uint textStart = ctx.R4;
            uint finalResult = textStart + 0u;
            ctx.N = (int)finalResult < 0;
            ctx.Z = finalResult == 0u;
            ctx.C = finalResult < textStart;
            ctx.V = (int)((textStart ^ finalResult) & (0u ^ finalResult)) < 0;
            ctx.R0 = finalResult;
            ctx.R13 = ctx.R13 + 40u;
            uint finalPopBase = ctx.R13;
            ctx.R3 = Memory.Read32(finalPopBase);
            ctx.R4 = Memory.Read32(finalPopBase + 4u);
            ctx.R5 = Memory.Read32(finalPopBase + 8u);
            ctx.R6 = Memory.Read32(finalPopBase + 12u);
            ctx.R7 = Memory.Read32(finalPopBase + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalPopBase, 5, false);
            ctx.R13 = finalPopBase + 20u;
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint finalTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalTarget, (finalTarget & 1u) != 0u);
            if ((finalTarget & ~1u) != returnAddress)
            {
                switch (finalTarget & ~1u)
                {
                    case 0x200EAA6:
                        goto L_0200EAA6;
                    case 0x200EAB2:
                        goto L_0200EAB2;
                    case 0x200EAC2:
                        goto L_0200EAC2;
                    case 0x200EAC8:
                        goto L_0200EAC8;
                    case 0x200EAD0:
                        goto L_0200EAD0;
                    case 0x200EAE0:
                        goto L_0200EAE0;
                    case 0x200EB0E:
                        goto L_0200EB0E;
                    case 0x200EB14:
                        goto L_0200EB14;
                    case 0x200EB18:
                        goto L_0200EB18;
                    case 0x200EB1C:
                        goto L_0200EB1C;
                    case 0x200EB1E:
                        goto L_0200EB1E;
                    case 0x200EB28:
                        goto L_0200EB28;
                    case 0x200EB4E:
                        goto L_0200EB4E;
                    case 0x200EB58:
                        goto L_0200EB58;
                    case 0x200EB5A:
                        goto L_0200EB5A;
                    case 0x200EB98:
                        goto L_0200EB98;
                    case 0x200EBB0:
                        goto L_0200EBB0;
                    case 0x200EBB6:
                        goto L_0200EBB6;
                    case 0x200EBD2:
                        goto L_0200EBD2;
                    case 0x200EBEC:
                        goto L_0200EBEC;
                    case 0x200EBF6:
                        goto L_0200EBF6;
                    case 0x200EC06:
                        goto L_0200EC06;
                    case 0x200EC28:
                        goto L_0200EC28;
                    case 0x200EC34:
                        goto L_0200EC34;
                    case 0x200EC40:
                        goto L_0200EC40;
                    case 0x200EC48:
                        goto L_0200EC48;
                    case 0x200EC4A:
                        goto L_0200EC4A;
                }
                if ((finalTarget & ~1u) - 0x200EA52u < 0x20Au)
                    throw Recomp.JumpError("FUN_0200EA50", 0x200EC54u, finalTarget);
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalTarget);
                Recomp.TailJump(ctx, finalLink, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (finalTarget & 0x1u) << 5, 255);
        }
    }
}
