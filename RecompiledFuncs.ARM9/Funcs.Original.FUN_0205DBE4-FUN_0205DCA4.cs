/*
 * Runs two ARM9 Thumb routines against the register context ctx, guest memory and the scheduler's
 * cycle counter, charging each instruction group to ARM9Sched.Cycles as it goes. FUN_0205DBE4
 * first finds a handle, either R1 itself or a pointer reached from the object in R0. A five-bit
 * field in the handle's word at offset 184 then selects a halfword value, and that value decides
 * how bits 0 and 1 of the halfword at R0+148 are rewritten. FUN_0205DCA4 tests one bit of the byte
 * at R0 and returns 1 in R0 when the bit is clear and 0 when it is set. Both routines finish by
 * comparing the link value they return through with the R14 seen at entry, and decimal constants
 * are the guest addresses of the labels with matching hex names, so 33938418 is 0x0205DBF2.
 */
using System.Runtime.CompilerServices;
using LibRecomp;

using ARM9Mem = NTRModern.ARM9.Memory;
using ARM9Sched = NTRModern.ARM9.Scheduler;

using Loads9 = LibRecomp.ARM9.Loads;
using CPUTiming9 = LibRecomp.ARM9.CPUTiming;
using Recomp9 = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry for guest address 0x0205DBE4. R0 is an object base and R1 an optional handle. R3,
        /// R4 and R5 come back from a 16-byte frame, while R0 to R2 and the flags may change.
        /// Effect on the halfword at R0+148: no handle leaves it alone; a value below 4 sets bit 1;
        /// 4 to 7 clears bits 0 and 1; 8 or more sets bit 0 and sets bit 1 only when the field is 1
        /// and the byte at offset 16 of the pointer at handle+208 is above 1.
        /// </summary>
        public static void FUN_0205DBE4(RecompContext ctx)
        {
            Recomp9.NoteEntry(33938404u);
            // Bit 0 of R14 marks Thumb state, so it is masked off here; each exit compares its
            // popped link value with this to tell a plain return from a branch elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the cycle charge, event check and stack push: execution
            // continues at the first block address, tried in ascending order, for which
            // TakePendingResume returns true.
            if (Recomp9.HasPendingResume)
            {
                if (Recomp9.TakePendingResume(33938418u))
                {
                    goto L_0205DBF2;
                }
                if (Recomp9.TakePendingResume(33938444u))
                {
                    goto L_0205DC0C;
                }
                if (Recomp9.TakePendingResume(33938450u))
                {
                    goto L_0205DC12;
                }
                if (Recomp9.TakePendingResume(33938454u))
                {
                    goto L_0205DC16;
                }
                if (Recomp9.TakePendingResume(33938456u))
                {
                    goto L_0205DC18;
                }
                if (Recomp9.TakePendingResume(33938476u))
                {
                    goto L_0205DC2C;
                }
                if (Recomp9.TakePendingResume(33938484u))
                {
                    goto L_0205DC34;
                }
                if (Recomp9.TakePendingResume(33938548u))
                {
                    goto L_0205DC74;
                }
                if (Recomp9.TakePendingResume(33938556u))
                {
                    goto L_0205DC7C;
                }
                if (Recomp9.TakePendingResume(33938558u))
                {
                    goto L_0205DC7E;
                }
                if (Recomp9.TakePendingResume(33938584u))
                {
                    goto L_0205DC98;
                }
                if (Recomp9.TakePendingResume(33938592u))
                {
                    goto L_0205DCA0;
                }
            }
            // The event check below runs once per entry, after the first group is charged; later
            // labels never call HandleEvents.
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938400u, 3, true);
            Recomp9.NoteBlock(ctx, 33938404u);
            if (ARM9Sched.Cycles >= ARM9Sched.NextEvent)
            {
                Recomp9.HandleEvents(ctx, 33938404u);
            }
            // Pushes R3, R4, R5 and R14 as four words from sp-16 upward, lowest register at the
            // lowest address, then lowers SP; each exit reads them back in this layout.
            uint sp = ctx.R13;
            uint frame = sp - 16;
            ARM9Mem.Write32(frame, ctx.R3);
            ARM9Mem.Write32(frame + 4, ctx.R4);
            ARM9Mem.Write32(frame + 8, ctx.R5);
            ARM9Mem.Write32(frame + 12, ctx.R14);
            ARM9Sched.Cycles -= CPUTiming9.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            // A nonzero R1 is the handle as given; with R1 zero the handle is the word at offset
            // 68 of the pointer at R0+104, and a null pointer there leaves R1 zero so the routine
            // exits without writing.
            uint argument = ctx.R1;
            ctx.Z = argument == 0;
            if (!ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938418u, true);
                goto L_0205DBF2;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938400u, 3, true);
            ctx.R2 = Loads9.Word(ctx.R0 + 104);
            uint owner = ctx.R2;
            ctx.Z = owner == 0;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938418u, true);
                goto L_0205DBF2;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938400u, 1, true);
            ctx.R1 = Loads9.Word(ctx.R2 + 68);
        L_0205DBF2:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938400u, 2, true);
            // CMP R1,#0: against zero C is always set and V always clear, so only Z matters; a
            // null handle goes straight to the common exit at 0x0205DCA0.
            uint handle = ctx.R1;
            uint zero = 0u;
            uint handleDiff = handle - zero;
            ctx.N = (int)handleDiff < 0;
            ctx.Z = handleDiff == 0;
            ctx.C = handle >= zero;
            ctx.V = (int)((handle ^ zero) & (handle ^ handleDiff)) < 0;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938592u, true);
                goto L_0205DCA0;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938400u, 5, true);
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 3, true);
            // Takes bits 10 to 14 of the word at handle+184: shifting left 17 puts bit 14 at bit
            // 31, and shifting right 27 keeps the top five bits, so 0x00001400 gives 5. R3 is
            // zeroed first so any field other than 1 or 5 reaches the comparison as 0.
            ctx.R2 = ctx.R1;
            ctx.R2 += 184;
            ctx.R2 = Loads9.Word(ctx.R2);
            ctx.R3 = 0u;
            ctx.R2 = ctx.R2 << 17;
            ctx.R2 = ctx.R2 >> 27;
            uint kindMinusOne = ctx.R2 - 1u;
            ctx.Z = kindMinusOne == 0u;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938444u, true);
                goto L_0205DC0C;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 2, true);
            uint kindMinusFive = ctx.R2 - 5;
            ctx.Z = kindMinusFive == 0;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938450u, true);
                goto L_0205DC12;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 1, true);
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938456u, true);
            goto L_0205DC18;
        // Field 1 reads the halfword at handle+206 and field 5 the one at handle+204; both join at
        // the shared load into R3.
        L_0205DC0C:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 3, true);
            ctx.R2 = ctx.R1;
            ctx.R2 += 206;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938454u, true);
            goto L_0205DC16;
        L_0205DC12:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 2, true);
            ctx.R2 = ctx.R1;
            ctx.R2 += 204;
        L_0205DC16:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 1, true);
            ctx.R3 = Loads9.Halfword(ctx.R2);
        L_0205DC18:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938432u, 2, true);
            // Signed GE test against 4 (N equal to V). R3 is a zero-extended halfword or 0, so no
            // overflow occurs and this is a plain R3 >= 4 test; with 3 the difference is
            // 0xFFFFFFFF, N is 1, V is 0, and execution falls through.
            uint count = ctx.R3;
            uint four = 4u;
            uint countDiff = count - four;
            ctx.N = (int)countDiff < 0;
            ctx.V = (int)((count ^ four) & (count ^ countDiff)) < 0;
            if (ctx.N == ctx.V)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938476u, true);
                goto L_0205DC2C;
            }
            // Values below 4 set bit 1 of the halfword at R0+148, keeping bit 0 and the rest; R0
            // is left pointing at that halfword.
            ARM9Sched.Cycles += 1 + CPUTiming9.FetchCycles(33938432u, 2, true);
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938464u, 6, true);
            ctx.R1 = ctx.R0;
            ctx.R1 += 148;
            ctx.R2 = Loads9.Halfword(ctx.R1);
            ctx.R1 = 2u;
            // These flags follow ADDS then ORRS and stay in ctx for the caller; no branch in this
            // routine reads them.
            uint objectBase = ctx.R0;
            uint flagsOffset = 148u;
            uint flagsAddress = objectBase + flagsOffset;
            ctx.C = flagsAddress < objectBase;
            ctx.V = (int)((objectBase ^ flagsAddress) & (flagsOffset ^ flagsAddress)) < 0;
            ctx.R0 = flagsAddress;
            uint setFlags = ctx.R1 | ctx.R2;
            ctx.N = (int)setFlags < 0;
            ctx.Z = setFlags == 0;
            ctx.R1 = setFlags;
            ARM9Mem.Write16(ctx.R0, (ushort)ctx.R1);
            // Pops the frame into R3 to R5 and the saved link word, raising SP by 16 only after
            // the reads.
            uint restoreSp1 = ctx.R13;
            uint popAddress1 = restoreSp1;
            ctx.R3 = ARM9Mem.Read32(popAddress1);
            ctx.R4 = ARM9Mem.Read32(popAddress1 + 4);
            ctx.R5 = ARM9Mem.Read32(popAddress1 + 8);
            uint savedLr1 = ARM9Mem.Read32(popAddress1 + 12);
            ARM9Sched.Cycles -= CPUTiming9.SequentialSaving(popAddress1, 4, false);
            ctx.R13 = restoreSp1 + 16;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(savedLr1, (savedLr1 & 1) != 0);
            // A popped link value other than the entry R14 is a branch: block addresses in this
            // routine jump to their labels, grouped into three switches by address range, and all
            // other targets are checked below.
            if ((savedLr1 & 0xFFFFFFFEu) != returnAddress)
            {
                uint target1 = savedLr1 & 0xFFFFFFFEu;
                if (target1 <= 33938476u)
                {
                    switch (target1)
                    {
                    case 33938418u:
                        goto L_0205DBF2;
                    case 33938444u:
                        goto L_0205DC0C;
                    case 33938450u:
                        goto L_0205DC12;
                    case 33938454u:
                        goto L_0205DC16;
                    case 33938456u:
                        goto L_0205DC18;
                    case 33938476u:
                        goto L_0205DC2C;
                    }
                }
                else if (target1 <= 33938556u)
                {
                    switch (target1)
                    {
                    case 33938484u:
                        goto L_0205DC34;
                    case 33938548u:
                        goto L_0205DC74;
                    case 33938556u:
                        goto L_0205DC7C;
                    }
                }
                else
                {
                    switch (target1)
                    {
                    case 33938558u:
                        goto L_0205DC7E;
                    case 33938584u:
                        goto L_0205DC98;
                    case 33938592u:
                        goto L_0205DCA0;
                    }
                }
                // Unsigned range test: 33938406 to 33938593 lies inside this routine, so a value
                // there that matched no label throws; lower values wrap to large numbers and fail
                // the test, and anything outside goes to IndirectJump then TailJump with the R14
                // read beforehand.
                if ((savedLr1 & 0xFFFFFFFEu) - 33938406 < 188)
                {
                    throw Recomp9.JumpError("FUN_0205DBE4", 33938474u, savedLr1);
                }
                uint link1 = ctx.R14;
                Recomp9.IndirectJump(ctx, savedLr1);
                Recomp9.TailJump(ctx, link1, returnAddress);
            }
            // Normal return: bit 5 of CPSR, the Thumb bit, is set from bit 0 of R14 while the
            // other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
            return;
        // Values of 4 and up arrive here; R5 becomes the new bit 0, which is 1 for 8 or more and 0
        // for 4 to 7, again by a signed compare on a value that cannot overflow.
        L_0205DC2C:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938464u, 3, true);
            ctx.R5 = 1u;
            uint limitValue = ctx.R3;
            uint eight = 8u;
            uint limitDiff = limitValue - eight;
            ctx.N = (int)limitDiff < 0;
            ctx.V = (int)((limitValue ^ eight) & (limitValue ^ limitDiff)) < 0;
            if (ctx.N == ctx.V)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938484u, true);
            }
            else
            {
                ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938464u, 1, true);
                ctx.R5 = 0u;
            }
        // Replaces bit 0 of the halfword at R0+148 with bit 0 of R5 after cutting R5 to 16 bits,
        // keeping the other bits. The halfword is read back and its bit 0 picks the path: 4 to 7
        // go on to clear bit 1, while 8 and up compute a new bit 1.
        L_0205DC34:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938464u, 6, true);
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938496u, 15, true);
            ctx.R2 = ctx.R0;
            ctx.R2 += 148;
            ctx.R2 = Loads9.Halfword(ctx.R2);
            ctx.R4 = 1u;
            ctx.R3 = ctx.R0;
            ctx.R2 = ctx.R2 & ~ctx.R4;
            ctx.R4 = ctx.R5 << 16;
            ctx.R5 = ctx.R4 >> 16;
            ctx.R4 = 1u;
            ctx.R4 = ctx.R4 & ctx.R5;
            ctx.R4 = ctx.R4 | ctx.R2;
            ctx.R2 = ctx.R0;
            ctx.R2 += 148;
            ARM9Mem.Write16(ctx.R2, (ushort)ctx.R4);
            ctx.R2 = ctx.R0;
            ctx.R2 += 148;
            ctx.R2 = Loads9.Halfword(ctx.R2);
            // R3 keeps the halfword's address for the store at 0x0205DC98; only V is set from this
            // add.
            uint statusBase = ctx.R3;
            uint statusOffset = 148u;
            uint statusAddress = statusBase + statusOffset;
            ctx.V = (int)((statusBase ^ statusAddress) & (statusOffset ^ statusAddress)) < 0;
            ctx.R3 = statusAddress;
            // LSLS #31 then LSRS #31 isolates bit 0; C takes bit 30 of the shifted value, the last
            // bit shifted out.
            ctx.R2 = ctx.R2 << 31;
            uint lowBit = ctx.R2 >> 31;
            ctx.Z = lowBit == 0;
            ctx.C = (ctx.R2 & 0x40000000u) != 0;
            ctx.R2 = lowBit;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938584u, true);
                goto L_0205DC98;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938496u, 1, true);
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938528u, 7, true);
            // Re-reads the five-bit field at handle+184 through R1, which still holds the handle.
            // Only field 1 loads a level, the byte at offset 16 of the pointer at handle+208;
            // other fields use a level of 0.
            ctx.R2 = ctx.R1;
            ctx.R2 += 184;
            ctx.R2 = Loads9.Word(ctx.R2);
            ctx.R3 = 0u;
            ctx.R2 = ctx.R2 << 17;
            ctx.R2 = ctx.R2 >> 27;
            uint modeMinusOne = ctx.R2 - 1u;
            ctx.Z = modeMinusOne == 0u;
            if (!ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938548u, true);
                goto L_0205DC74;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938528u, 3, true);
            ctx.R1 += 208;
            ctx.R1 = Loads9.Word(ctx.R1);
            ctx.R3 = ARM9Mem.Read8(ctx.R1 + 16);
        L_0205DC74:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938528u, 2, true);
            // Signed LE test against 1: levels 0 and 1 give 0, larger levels give 1. A level of 2
            // yields a difference of 1 with Z, N and V clear, so R3 becomes 1. Byte loads stay
            // within 0 to 255, so the compare never sees a negative value.
            uint level = ctx.R3;
            uint one = 1u;
            uint levelDiff = level - one;
            ctx.N = (int)levelDiff < 0;
            ctx.Z = levelDiff == 0;
            ctx.V = (int)((level ^ one) & (level ^ levelDiff)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938556u, true);
                goto L_0205DC7C;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938528u, 2, true);
            ctx.R3 = 1u;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938558u, true);
            goto L_0205DC7E;
        L_0205DC7C:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938528u, 1, true);
            ctx.R3 = 0u;
        // Clears bit 1 of the halfword at R0+148 and ORs in bit 0 of R3 shifted to bit 1: R3 of 1
        // adds 2, R3 of 0 leaves it clear. R0 ends pointing at the halfword.
        L_0205DC7E:
            ARM9Sched.Cycles += 1 + CPUTiming9.FetchCycles(33938528u, 1, true);
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938560u, 12, true);
            ctx.R1 = ctx.R0;
            ctx.R1 += 148;
            ctx.R2 = Loads9.Halfword(ctx.R1);
            ctx.R1 = 2u;
            uint entryBase = ctx.R0;
            uint entryOffset = 148u;
            uint entryAddress = entryBase + entryOffset;
            ctx.V = (int)((entryBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
            ctx.R0 = entryAddress;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R3 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            uint shiftedBit = ctx.R1 >> 30;
            ctx.C = (ctx.R1 & 0x20000000u) != 0;
            ctx.R1 = shiftedBit;
            uint combined = ctx.R1 | ctx.R2;
            ctx.N = (int)combined < 0;
            ctx.Z = combined == 0;
            ctx.R1 = combined;
            ARM9Mem.Write16(ctx.R0, (ushort)ctx.R1);
            // Second exit, with the same frame layout and link-value dispatch as the first but its
            // own reported address in the error.
            uint restoreSp2 = ctx.R13;
            uint popAddress2 = restoreSp2;
            ctx.R3 = ARM9Mem.Read32(popAddress2);
            ctx.R4 = ARM9Mem.Read32(popAddress2 + 4);
            ctx.R5 = ARM9Mem.Read32(popAddress2 + 8);
            uint savedLr2 = ARM9Mem.Read32(popAddress2 + 12);
            ARM9Sched.Cycles -= CPUTiming9.SequentialSaving(popAddress2, 4, false);
            ctx.R13 = restoreSp2 + 16;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(savedLr2, (savedLr2 & 1) != 0);
            if ((savedLr2 & 0xFFFFFFFEu) != returnAddress)
            {
                uint target2 = savedLr2 & 0xFFFFFFFEu;
                if (target2 <= 33938476u)
                {
                    switch (target2)
                    {
                    case 33938418u:
                        goto L_0205DBF2;
                    case 33938444u:
                        goto L_0205DC0C;
                    case 33938450u:
                        goto L_0205DC12;
                    case 33938454u:
                        goto L_0205DC16;
                    case 33938456u:
                        goto L_0205DC18;
                    case 33938476u:
                        goto L_0205DC2C;
                    }
                }
                else if (target2 <= 33938556u)
                {
                    switch (target2)
                    {
                    case 33938484u:
                        goto L_0205DC34;
                    case 33938548u:
                        goto L_0205DC74;
                    case 33938556u:
                        goto L_0205DC7C;
                    }
                }
                else
                {
                    switch (target2)
                    {
                    case 33938558u:
                        goto L_0205DC7E;
                    case 33938584u:
                        goto L_0205DC98;
                    case 33938592u:
                        goto L_0205DCA0;
                    }
                }
                if ((savedLr2 & 0xFFFFFFFEu) - 33938406 < 188)
                {
                    throw Recomp9.JumpError("FUN_0205DBE4", 33938582u, savedLr2);
                }
                uint link2 = ctx.R14;
                Recomp9.IndirectJump(ctx, savedLr2);
                Recomp9.TailJump(ctx, link2, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
            return;
        // Reached for values 4 to 7 once bit 0 is cleared: clears bit 1 through the address kept
        // in R3, then falls into the common exit.
        L_0205DC98:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938560u, 4, true);
            ctx.R1 = Loads9.Halfword(ctx.R3);
            ctx.R0 = 2u;
            uint clearedFlags = ctx.R1 & ~ctx.R0;
            ctx.N = (int)clearedFlags < 0;
            ctx.Z = clearedFlags == 0;
            ctx.R1 = clearedFlags;
            ARM9Mem.Write16(ctx.R3, (ushort)ctx.R1);
        // Common exit, also reached directly for a null handle; restores R3 to R5, then returns or
        // dispatches on the popped link value.
        L_0205DCA0:
            ARM9Sched.Cycles += 1 + CPUTiming9.FetchCycles(33938592u, 1, true);
            uint restoreSp3 = ctx.R13;
            uint popAddress3 = restoreSp3;
            ctx.R3 = ARM9Mem.Read32(popAddress3);
            ctx.R4 = ARM9Mem.Read32(popAddress3 + 4);
            ctx.R5 = ARM9Mem.Read32(popAddress3 + 8);
            uint savedLr3 = ARM9Mem.Read32(popAddress3 + 12);
            ARM9Sched.Cycles -= CPUTiming9.SequentialSaving(popAddress3, 4, false);
            ctx.R13 = restoreSp3 + 16;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(savedLr3, (savedLr3 & 1) != 0);
            if ((savedLr3 & 0xFFFFFFFEu) != returnAddress)
            {
                uint target3 = savedLr3 & 0xFFFFFFFEu;
                if (target3 <= 33938476u)
                {
                    switch (target3)
                    {
                    case 33938418u:
                        goto L_0205DBF2;
                    case 33938444u:
                        goto L_0205DC0C;
                    case 33938450u:
                        goto L_0205DC12;
                    case 33938454u:
                        goto L_0205DC16;
                    case 33938456u:
                        goto L_0205DC18;
                    case 33938476u:
                        goto L_0205DC2C;
                    }
                }
                else if (target3 <= 33938556u)
                {
                    switch (target3)
                    {
                    case 33938484u:
                        goto L_0205DC34;
                    case 33938548u:
                        goto L_0205DC74;
                    case 33938556u:
                        goto L_0205DC7C;
                    }
                }
                else
                {
                    switch (target3)
                    {
                    case 33938558u:
                        goto L_0205DC7E;
                    case 33938584u:
                        goto L_0205DC98;
                    case 33938592u:
                        goto L_0205DCA0;
                    }
                }
                if ((savedLr3 & 0xFFFFFFFEu) - 33938406 < 188)
                {
                    throw Recomp9.JumpError("FUN_0205DBE4", 33938592u, savedLr3);
                }
                uint link3 = ctx.R14;
                Recomp9.IndirectJump(ctx, savedLr3);
                Recomp9.TailJump(ctx, link3, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Entry for 0x0205DCA4, which builds no stack frame: R0 is a byte address and R1 a bit
        /// number, and R0 returns 1 when that bit is clear and 0 when it is set. Only the low eight
        /// bits of the shifted mask are kept, so bit numbers 8 to 31 test nothing and give 1.
        /// </summary>
        public static void FUN_0205DCA4(RecompContext ctx)
        {
            Recomp9.NoteEntry(33938596u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point is the return at 0x0205DCB6, taken with R0 as it stands.
            if (Recomp9.HasPendingResume && Recomp9.TakePendingResume(33938614u))
            {
                goto L_0205DCB6;
            }
            ARM9Sched.Cycles += 1 + CPUTiming9.FetchCycles(33938592u, 8, true);
            Recomp9.NoteBlock(ctx, 33938596u);
            if (ARM9Sched.Cycles >= ARM9Sched.NextEvent)
            {
                Recomp9.HandleEvents(ctx, 33938596u);
            }
            ctx.R2 = 1u;
            // Shifts 1 left by the low byte of R1, then keeps the low byte of the result as the
            // mask, so R1 = 3 gives 0x08; C takes bit 23 of the value shifted left 24.
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 0xFFu);
            ctx.R3 = ARM9Mem.Read8(ctx.R0);
            ctx.R1 = ctx.R2 << 24;
            uint mask = ctx.R1 >> 24;
            ctx.C = (ctx.R1 & 0x800000u) != 0;
            ctx.R1 = mask;
            // R0 starts at 1 and becomes 0 only when the tested bit is set: for R1 = 3 and a byte
            // of 0x0A, 0x08 & 0x0A is nonzero, so 0 is returned; with 0x02 the result stays 1.
            ctx.R0 = 1u;
            uint tested = ctx.R1 & ctx.R3;
            ctx.N = (int)tested < 0;
            ctx.Z = tested == 0;
            if (ctx.Z)
            {
                ARM9Sched.Cycles += CPUTiming9.JumpCycles(33938614u, true);
                goto L_0205DCB6;
            }
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938592u, 1, true);
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            goto L_0205DCB6;
        // Returns through R14 directly with no pop: a target equal to this label loops back here,
        // other addresses from 0x0205DCA6 to 0x0205DCB7 throw, and outside targets go to
        // IndirectJump then TailJump.
        L_0205DCB6:
            ARM9Sched.Cycles += CPUTiming9.FetchCycles(33938592u, 1, true);
            uint target = ctx.R14;
            ARM9Sched.Cycles += CPUTiming9.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                if ((target & 0xFFFFFFFEu) == 33938614u)
                {
                    goto L_0205DCB6;
                }
                if ((target & 0xFFFFFFFEu) - 33938598 < 18)
                {
                    throw Recomp9.JumpError("FUN_0205DCA4", 33938614u, target);
                }
                uint link = ctx.R14;
                Recomp9.IndirectJump(ctx, target);
                Recomp9.TailJump(ctx, link, returnAddress);
            }
            // Sets the CPSR Thumb bit from bit 0 of R14 before returning to the C# caller.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
