/*
 * Six routines run guest machine code against the shared RecompContext registers, the emulated
 * Memory and the Scheduler cycle counter. Each is entered with a caller address in R14 and ends by
 * copying that address's low bit into CPSR bit 5. Two routines pack fields from halfwords reached
 * through R0 and store the result at a fixed address. A third reads signed halfwords and words
 * from a structure at R0, adds two packed offsets and streams fourteen words to one fixed address;
 * one calls a function pointer found through R0, and two jump to constant addresses. On a fresh
 * entry each charges its fetch cycles and runs due scheduler events before working, while a
 * matching pending resume skips the prologue and assumes the stack frame and registers are already
 * in place.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x202C0A0
        public static void FUN_0202C0A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C0A0U);
            // The low bit of R14 is dropped so that a popped return address, which may carry the
            // Thumb bit, still compares equal to the caller's address.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            bool resumeAtClear = false;
            bool resumeAtLoop = false;
            // A pending resume naming 0x202C0C2 or 0x202C0C4 enters after the prologue, so the
            // pushed frame and the value in R1 must already be there; neither is rebuilt on that
            // path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202C0C2U))
                    resumeAtClear = true;
                else if (Recomp.TakePendingResume(0x202C0C4U))
                    resumeAtLoop = true;
            }
            // Resuming at 0x202C0C2 runs the R3 = 0 step first; resuming at 0x202C0C4 keeps R3 as
            // the context holds it.
            bool clearR3 = resumeAtClear;
            if (!resumeAtClear && !resumeAtLoop)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202C0A0U, 7, true);
                Recomp.NoteBlock(ctx, 0x202C0A0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x202C0A0U);
                uint stackPointer = ctx.R13;
                // Pushes R3-R7 and R14 as six words below SP, lowest register at the lowest
                // address, then lowers SP by 24; the epilogue pops the same layout.
                uint saveBase = stackPointer - 24;
                Memory.Write32(saveBase + 0, ctx.R3);
                Memory.Write32(saveBase + 4, ctx.R4);
                Memory.Write32(saveBase + 8, ctx.R5);
                Memory.Write32(saveBase + 12, ctx.R6);
                Memory.Write32(saveBase + 16, ctx.R7);
                Memory.Write32(saveBase + 20, ctx.R14);
                // SequentialSaving is subtracted, so the cycles charged for these stores are
                // reduced by what sequential access saves.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 6, true);
                ctx.R13 = stackPointer - 24;
                ctx.R2 = Loads.Halfword(ctx.R0 + 6);
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
                // Shifting the halfword at R0+6 left 22 and then right 31 isolates its bit 9; e.g.
                // 0x0200 << 22 = 0x80000000, and >> 31 gives 1. R1 holds the halfword at R0+4
                // times 8.
                ctx.R2 = ctx.R2 << 22;
                ctx.R1 = ctx.R1 << 3;
                uint flagBit = ctx.R2 >> 31;
                ctx.Z = flagBit == 0;
                ctx.R2 = flagBit;
                // Bit 9 clear takes the branch to 0x202C0C2, which sets R3 = 0; bit 9 set loads R3
                // = 1 and branches to 0x202C0C4, so R3 ends as a copy of that bit.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202C0C2U, true);
                    clearR3 = true;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202C0A0U, 2, true);
                    ctx.R3 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202C0C4U, true);
                }
            }
            uint target;
            while (true)
            {
                // Runs for the bit-clear case, for a resume at 0x202C0C2 and for a loop back to
                // it; the flag is reset so later passes keep R3.
                if (clearR3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202C0A0U, 1, true);
                    ctx.R3 = 0;
                    clearR3 = false;
                }
                // The whole remaining run of fetches is charged at once, plus one cycle.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202C0A0U, 6, true) + CPUTiming.FetchCycles(0x202C0C0U, 16, true) + CPUTiming.FetchCycles(0x202C0E0U, 6, true);
                ctx.R4 = Loads.Halfword(ctx.R0 + 6);
                // R7 gets back the original halfword from R0+4: R1 was that value times 8, and a
                // 16-bit value shifted left by 3 loses no bits.
                ctx.R7 = ctx.R1 >> 3;
                ctx.R3 = ctx.R3 << 29;
                // Fields of the halfword at R0+6 are cut out by left-then-right shifts: bits 14-15
                // into R2, bits 6-8 into R6, bits 12-13 into R0, bits 3-5 into R5 and bits 0-2
                // into R4.
                ctx.R0 = ctx.R4 << 16;
                ctx.R2 = ctx.R0 >> 30;
                ctx.R5 = ctx.R4 << 23;
                ctx.R6 = ctx.R5 >> 29;
                ctx.R0 = ctx.R4 << 18;
                ctx.R5 = ctx.R4 << 26;
                ctx.R4 = ctx.R4 << 29;
                ctx.R4 = ctx.R4 >> 29;
                ctx.R5 = ctx.R5 >> 29;
                // The fields are rebuilt in one word: bits 0-2 move to bit 26, bits 3-5 to bit 20,
                // bits 6-8 to bit 23, bits 12-13 to bit 16, bits 14-15 to bit 18, the R0+4
                // halfword fills the low bits and R3 (0 or 1) sits at bit 29. Example: a halfword
                // of 0x0007 contributes 7 << 26 = 0x1C000000.
                ctx.R1 = ctx.R4 << 26;
                ctx.R0 = ctx.R0 >> 30;
                ctx.R5 = ctx.R5 << 20;
                ctx.R1 = ctx.R1 | ctx.R7;
                ctx.R6 = ctx.R6 << 23;
                ctx.R1 = ctx.R1 | ctx.R5;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R1 | ctx.R6;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R2 = ctx.R2 << 18;
                ctx.R0 = ctx.R0 | ctx.R2;
                // Adding zero leaves the value unchanged; it only clears C and V, since a sum with
                // zero can neither wrap nor overflow.
                uint addLhs = ctx.R3;
                uint addRhs = 0;
                uint addResult = addLhs + addRhs;
                ctx.C = addResult < addLhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R1 = addResult;
                // N and Z are set from the packed word before it is stored.
                uint orResult = ctx.R1 | ctx.R0;
                ctx.N = (int)orResult < 0;
                ctx.Z = orResult == 0;
                ctx.R1 = orResult;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C0ECU);
                // The packed word goes to a fixed address held as a constant.
                ctx.R0 = 67110056;
                Memory.Write32(ctx.R0, ctx.R1);
                // Pops the six words pushed by the prologue; the last one becomes the branch
                // target instead of going back into R14.
                uint stackTop = ctx.R13;
                uint loadBase = stackTop;
                ctx.R3 = Memory.Read32(loadBase + 0);
                ctx.R4 = Memory.Read32(loadBase + 4);
                ctx.R5 = Memory.Read32(loadBase + 8);
                ctx.R6 = Memory.Read32(loadBase + 12);
                ctx.R7 = Memory.Read32(loadBase + 16);
                target = Memory.Read32(loadBase + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 6, false);
                ctx.R13 = stackTop + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A popped target equal to the caller's address is a plain return, with CPSR bit 5
                // taken from the low bit of R14.
                if ((target & 0xFFFFFFFEU) == returnAddress)
                {
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
                    return;
                }
                uint branchTarget = target & 0xFFFFFFFEU;
                // Targets at 0x202C0C2 or 0x202C0C4 loop back inside this routine, and only the
                // first of them clears R3 again; any other target leaves the loop.
                if (branchTarget == 0x202C0C2U)
                {
                    clearR3 = true;
                    continue;
                }
                if (branchTarget != 0x202C0C4U)
                    break;
            }
            // Unsigned subtraction lets one compare test both bounds: any target from 0x202C0A2 up
            // to 0x202C0EF lies inside this routine without being a known label and raises a jump
            // error. The entry 0x202C0A0 wraps to 0xFFFFFFFE and passes.
            if ((target & 0xFFFFFFFEU) - 0x202C0A2U < 0x4EU)
                throw Recomp.JumpError("FUN_0202C0A0", 0x202C0EAU, target);
            {
                // Any other target runs through IndirectJump, and TailJump then gets the R14 saved
                // before that call together with this routine's caller address.
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, callerReturn, returnAddress);
            }
            // Clears CPSR bit 5 and sets it from the low bit of R14, the state the caller
            // continues in.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
        }

        // 0x202C0F0
        public static void FUN_0202C0F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C0F0U);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            // Only 0x202C10C can be resumed; a match skips straight to the loop below, with R1
            // taken from the context as it stands.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x202C10CU))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202C0E0U, 8, true) + CPUTiming.FetchCycles(0x202C100U, 1, true);
                Recomp.NoteBlock(ctx, 0x202C0F0U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x202C0F0U);
                // The halfword at R0+4 feeds both steps: its low 13 bits (<<19 >>19) are added to
                // R1, and its bit 13 picks the branch.
                ctx.R2 = Loads.Halfword(ctx.R0 + 4);
                ctx.R0 = ctx.R2 << 19;
                ctx.R0 = ctx.R0 >> 19;
                // This add updates only V, and the sum is then cut to 16 bits by <<16 >>16.
                // Example: R1 = 0xFFFF plus 1 gives 0x10000, which is kept as 0.
                uint addLhs = ctx.R1;
                uint addRhs = ctx.R0;
                uint addResult = addLhs + addRhs;
                ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
                ctx.R0 = addResult;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                // Bit 13 of the halfword comes out via <<18 >>31; clear sends control to
                // 0x202C10C, set continues inline.
                ctx.R0 = ctx.R2 << 18;
                uint flagBit = ctx.R0 >> 31;
                ctx.Z = flagBit == 0;
                ctx.R0 = flagBit;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202C10CU, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x202C100U, 5, true);
                    // Keeping the low 29 bits leaves the 16-bit sum unchanged, and C ends cleared
                    // because bit 2 of a value shifted left by 3 is always zero.
                    ctx.R0 = ctx.R1 << 3;
                    uint masked = ctx.R0 >> 3;
                    ctx.N = (int)masked < 0;
                    ctx.Z = masked == 0;
                    ctx.C = (ctx.R0 & 4U) != 0;
                    ctx.R1 = masked;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C118U);
                    // Stored at a fixed address different from the one FUN_0202C0A0 writes.
                    ctx.R0 = 67110060;
                    Memory.Write32(ctx.R0, ctx.R1);
                    // The jump target is R14 as received, so it normally equals the caller's
                    // address and the routine returns; only an R14 naming 0x202C10C enters the
                    // loop.
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    bool toLoop = (target & 0xFFFFFFFEU) != returnAddress && (target & 0xFFFFFFFEU) == 0x202C10CU;
                    if (!toLoop)
                    {
                        if ((target & 0xFFFFFFFEU) != returnAddress)
                        {
                            // Targets from 0x202C0F2 to 0x202C11B lie inside the routine and raise
                            // a jump error; any others are forwarded.
                            if ((target & 0xFFFFFFFEU) - 0x202C0F2U < 0x2AU)
                                throw Recomp.JumpError("FUN_0202C0F0", 0x202C10AU, target);
                            uint callerReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, callerReturn, returnAddress);
                        }
                        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
                        return;
                    }
                }
            }
            while (true)
            {
                // At 0x202C10C, R1 is masked to 28 bits instead of 29, and C is again cleared
                // because bit 3 of a value shifted left by 4 is zero.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202C100U, 5, true);
                ctx.R0 = ctx.R1 << 4;
                uint masked = ctx.R0 >> 4;
                ctx.N = (int)masked < 0;
                ctx.Z = masked == 0;
                ctx.C = (ctx.R0 & 8U) != 0;
                ctx.R1 = masked;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C118U);
                ctx.R0 = 67110060;
                Memory.Write32(ctx.R0, ctx.R1);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // The same exit rules as the inline path apply: the caller's address returns,
                // 0x202C10C repeats the loop, an inner address raises an error and anything else
                // is forwarded.
                if ((target & 0xFFFFFFFEU) != returnAddress)
                {
                    if ((target & 0xFFFFFFFEU) == 0x202C10CU)
                        continue;
                    if ((target & 0xFFFFFFFEU) - 0x202C0F2U < 0x2AU)
                        throw Recomp.JumpError("FUN_0202C0F0", 0x202C114U, target);
                    uint callerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerReturn, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
        }

        // 0x202C11C
        public static void FUN_0202C11C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C11CU);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            // This routine has no resume points, so all of its fetch cycles are charged at entry.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202C100U, 2, true) + CPUTiming.FetchCycles(0x202C120U, 16, true) + CPUTiming.FetchCycles(0x202C140U, 16, true) + CPUTiming.FetchCycles(0x202C160U, 16, true) + CPUTiming.FetchCycles(0x202C180U, 16, true) + CPUTiming.FetchCycles(0x202C1A0U, 16, true) + CPUTiming.FetchCycles(0x202C1C0U, 14, true);
            Recomp.NoteBlock(ctx, 0x202C11CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202C11CU);
            uint stackPointer = ctx.R13;
            uint saveBase = stackPointer - 24;
            Memory.Write32(saveBase + 0, ctx.R3);
            Memory.Write32(saveBase + 4, ctx.R4);
            Memory.Write32(saveBase + 8, ctx.R5);
            Memory.Write32(saveBase + 12, ctx.R6);
            Memory.Write32(saveBase + 16, ctx.R7);
            Memory.Write32(saveBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 6, true);
            ctx.R13 = stackPointer - 24;
            ctx.R3 = 8;
            ctx.R4 = 24;
            // R1 and R2 arrive as packed offsets: <<21 followed by an arithmetic >>16 keeps their
            // low 11 bits as a signed value times 32. Example: 1 gives 0x00200000 >> 16 = 32,
            // while 0x7FF gives 0xFFE00000 >> 16 = -32.
            ctx.R1 = ctx.R1 << 21;
            // The signed halfwords at R0+8 and R0+24 each get the R1 offset; each sum is cut to 16
            // bits and sign-extended, and the R0+24 result is parked in R12.
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R3 = ctx.R3 << 16;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R12 = ctx.R1;
            // The R2 offset is applied the same way to the signed halfwords at R0+10 (result in
            // R6) and R0+26 (result in R4).
            ctx.R1 = ctx.R2 << 21;
            ctx.R2 = 10;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C1DCU);
            // R5 holds one fixed address that every store below targets, so the order of the
            // writes is the order in which the data is delivered.
            ctx.R5 = 67109888;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R2 = ctx.R2 << 16;
            ctx.R6 = (uint)((int)ctx.R2 >> 16);
            ctx.R2 = 26;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R3 = (uint)((int)ctx.R3 >> 16);
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R4 = (uint)((int)ctx.R1 >> 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C1E0U);
            ctx.R1 = 572727872;
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R5, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R5, ctx.R1);
            // The words at R0 and R0+4 each yield bits 8-23, read as a signed 16-bit value and
            // then masked to 16 bits. R1 keeps the R0 field and R7 holds the R0+4 field in its
            // high half, and their OR is written.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 << 8;
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R7 = ctx.R2 << 16;
            uint addLhs = ctx.R1;
            uint addRhs = 0;
            uint addResult = addLhs + addRhs;
            ctx.V = (int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0;
            ctx.R2 = addResult;
            ctx.R2 = ctx.R2 | ctx.R7;
            Memory.Write32(ctx.R5, ctx.R2);
            // Writes the low 16 bits of the R0+26 sum in the high half and of the R0+8 sum in the
            // low half.
            ctx.R2 = ctx.R4 << 16;
            ctx.R4 = ctx.R2 >> 16;
            ctx.R2 = ctx.R3 << 16;
            ctx.R3 = ctx.R2 >> 16;
            ctx.R2 = ctx.R4 << 16;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R5, ctx.R2);
            ctx.R2 = 28;
            // R3 gets the signed halfword at R0+28 and is written sign-extended to 32 bits; after
            // that the R0 field is written with bits 8-23 of the word at R0+20 in the high half.
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0 + 20);
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 16;
            Memory.Write32(ctx.R5, ctx.R3);
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R5, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C1E4U);
            ctx.R1 = 572858919;
            Memory.Write32(ctx.R5, ctx.R1);
            // R6 is written as the halfword at R0+12 above the low 16 bits of the R0+10 sum; R2
            // then puts the R0+20 field above bits 8-23 of the word at R0+16.
            ctx.R1 = ctx.R6 << 16;
            ctx.R6 = Loads.Halfword(ctx.R0 + 12);
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            ctx.R1 = ctx.R1 >> 16;
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = ctx.R6 | ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R2 = ctx.R2 | ctx.R0;
            Memory.Write32(ctx.R5, ctx.R6);
            Memory.Write32(ctx.R5, ctx.R2);
            // Next come the low 16 bits of the R0+10 sum above those of the R0+24 sum, then the
            // R0+16 field below the R0+4 field.
            ctx.R2 = ctx.R12;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R5, ctx.R1);
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C1E8U);
            ctx.R0 = 16679;
            Memory.Write32(ctx.R5, ctx.R0);
            // The last data word puts the low 16 bits of the R0+28 halfword above the low 16 bits
            // of the R0+26 sum. C takes bit 16 of a 16-bit value and so ends cleared.
            ctx.R0 = ctx.R3 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint shifted = ctx.R0 << 16;
            ctx.C = (ctx.R0 & 65536U) != 0;
            ctx.R0 = shifted;
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write32(ctx.R5, ctx.R0);
            // A zero word closes the sequence, leaving N cleared and Z set; fourteen words go to
            // the R5 address in all.
            uint zero = 0;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            Memory.Write32(ctx.R5, ctx.R0);
            uint stackTop = ctx.R13;
            uint loadBase = stackTop;
            ctx.R3 = Memory.Read32(loadBase + 0);
            ctx.R4 = Memory.Read32(loadBase + 4);
            ctx.R5 = Memory.Read32(loadBase + 8);
            ctx.R6 = Memory.Read32(loadBase + 12);
            ctx.R7 = Memory.Read32(loadBase + 16);
            uint target = Memory.Read32(loadBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 6, false);
            ctx.R13 = stackTop + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Targets from 0x202C11E to 0x202C1EB lie inside the routine and raise a jump error;
            // the caller's address returns and any other target is forwarded.
            if ((target & 0xFFFFFFFEU) != returnAddress)
            {
                if ((target & 0xFFFFFFFEU) - 0x202C11EU < 0xCEU)
                    throw Recomp.JumpError("FUN_0202C11C", 0x202C1DAU, target);
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, callerReturn, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
        }

        // 0x202C1EC
        public static void FUN_0202C1EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C1ECU);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume at 0x202C1F4 means the call below has already run, so execution
            // continues after it with the two-word frame in place.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x202C1F4U))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202C1E0U, 4, true);
                Recomp.NoteBlock(ctx, 0x202C1ECU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x202C1ECU);
                uint stackPointer = ctx.R13;
                uint saveBase = stackPointer - 8;
                Memory.Write32(saveBase + 0, ctx.R3);
                Memory.Write32(saveBase + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 2, true);
                ctx.R13 = stackPointer - 8;
                // The callee is found through two loads, the word at R0 and then the word 40 bytes
                // past it; R0 itself is passed on unchanged.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 40);
                uint callee = ctx.R1;
                // R14 gets the address after the call with its low bit set, so the callee returns
                // in Thumb state.
                ctx.R14 = 0x202C1F5U;
                Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                ctx.R14 = 0x202C1F5U;
                Recomp.LookupFunc(callee).Invoke(ctx);
                // While unwinding, control leaves at once unless this routine can resume at
                // 0x202C1F4.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202C1F4U))
                    return;
            }
            uint target;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202C1E0U, 2, true);
                // The result is the word at R0+8, where R0 is whatever the callee left in it.
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                uint stackTop = ctx.R13;
                uint loadBase = stackTop;
                ctx.R3 = Memory.Read32(loadBase + 0);
                // The popped R14 becomes the branch target: 0x202C1F4 loops, an address from
                // 0x202C1EE to 0x202C1F7 raises an error and any other is forwarded.
                target = Memory.Read32(loadBase + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 2, false);
                ctx.R13 = stackTop + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFEU) != returnAddress)
                {
                    if ((target & 0xFFFFFFFEU) == 0x202C1F4U)
                        continue;
                    if ((target & 0xFFFFFFFEU) - 0x202C1EEU < 0xAU)
                        throw Recomp.JumpError("FUN_0202C1EC", 0x202C1F6U, target);
                    uint callerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerReturn, returnAddress);
                }
                break;
            }
            // Here CPSR bit 5 comes from the popped target's low bit rather than from R14.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((target & 1U) << 5), 0xFF);
        }

        // 0x202C1F8
        public static void FUN_0202C1F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C1F8U);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202C1E0U, 2, true);
            Recomp.NoteBlock(ctx, 0x202C1F8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202C1F8U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C1FCU);
            // The jump goes to a constant address whose low bit decides the state JumpCycles
            // charges for; unless it equals the caller's address, it is forwarded through
            // IndirectJump and TailJump.
            ctx.R3 = 33714541;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEU) != returnAddress)
            {
                // Only 0x202C1FA to 0x202C1FF counts as inside this routine.
                if ((target & 0xFFFFFFFEU) - 0x202C1FAU < 6U)
                    throw Recomp.JumpError("FUN_0202C1F8", 0x202C1FAU, target);
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, callerReturn, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
        }

        // 0x202C200
        public static void FUN_0202C200(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202C200U);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202C200U, 2, true);
            Recomp.NoteBlock(ctx, 0x202C200U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202C200U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202C204U);
            // Same pattern as FUN_0202C1F8 with a different constant target; here the inner range
            // is 0x202C202 to 0x202C207.
            ctx.R3 = 33714281;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEU) != returnAddress)
            {
                if ((target & 0xFFFFFFFEU) - 0x202C202U < 6U)
                    throw Recomp.JumpError("FUN_0202C200", 0x202C202U, target);
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, callerReturn, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (uint)((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
